/*
 * Drives power-ups and class abilities in the built scene and checks Cred's stats, the objects
 * they spawn and their timers, frame by frame. Each test starts from a fresh world, switches on
 * what it needs, calls StartPlaying and then steps frames. At 150 frames to three seconds, 50
 * frames make one second.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PowerUpTests : SceneTest
{
    [Fact]
    public void StatPowerUpsAddTheirBonusForTheirLifetimeAndCoolDown()
    {
        // These objects are switched on before StartPlaying, so they are active when the level
        // begins.
        string[] chosen = { "PowerUps/healthDefenseSpeedPlus", "PowerUps/miningPlus", "PowerUps/speedJumpPlus", "ClassAbilities/invulnerability" };
        foreach (string path in chosen)
        {
            Find(path).SetActive(true);
        }
        StartPlaying();
        Frames(1);
        // This multiplier is set before any power-up is activated, so the drop rate of 2 asserted
        // below is read with it in place.
        Get<PowerUp>("PowerUps/miningPlus").powerUpMultiplier = 2;

        // attackPlus through a touch on its button, the others as their buttons' clicks.
        Input.SetTouch(Find("PowerUps/attackPlus").transform.position);
        Frames(1);
        // Clearing the touch keeps it from being held over the following frames.
        Input.SetTouch(null);
        foreach (string path in chosen)
        {
            Get<PowerUp>(path).ActivatePowerUp();
        }
        Get<PowerUp>("PowerUps/attackPlus").ActivatePowerUp();
        Frames(1);

        // The before and after values give each bonus: attack goes from 5 to 10, health from 100
        // to 105, speed from 5 to 5.8, capped velocity from 1 to 1.4 and jump from 2.5 to 3.3.
        Assert.Equal(10, Cred.attackDamage);
        Assert.Equal((105f, 105f), (Cred.maxHealth, Cred.currentHealth));
        Assert.Equal(100005f, Cred.armor);
        Assert.Equal(5.8f, Cred.speed, 4);
        Assert.Equal(1.4f, Cred.cappedVelocity, 4);
        Assert.Equal(3.3f, Get<AButton>("AButton").jumpForce, 4);
        Assert.Equal((2, true), (Cred.dropRate, Cred.increaseDropRate));
        Text coolDown = Get<Text>("PowerUps/attackPlus/CoolDown");
        Assert.True(coolDown.gameObject.activeSelf);
        Assert.Equal("4s", coolDown.text);

        // Three seconds on, every bonus is given back and the cool-down shows its last second.
        Frames(150);
        Assert.Equal(5, Cred.attackDamage);
        Assert.Equal((100f, 100f, 0f), (Cred.maxHealth, Cred.currentHealth, Cred.armor));
        Assert.Equal(5f, Cred.speed, 4);
        Assert.Equal(1f, Cred.cappedVelocity, 4);
        Assert.Equal(2.5f, Get<AButton>("AButton").jumpForce, 4);
        Assert.Equal((1, false), (Cred.dropRate, Cred.increaseDropRate));
        Assert.Equal("1s", coolDown.text);

        // 100 more frames are two seconds, past the cool-down's last second, so its label object
        // is switched off.
        Frames(100);
        Assert.False(coolDown.gameObject.activeSelf);
    }

    [Fact]
    public void FireballAndBombLeaveTheWayCredFaces()
    {
        Find("PowerUps/fireball").SetActive(true);
        Find("ClassAbilities/bomb").SetActive(true);
        StartPlaying();
        Frames(20);

        Get<PowerUp>("PowerUps/fireball").ActivatePowerUp();
        // After twenty frames and with no turn yet, Cred faces right and the fireball flies at (2,
        // 0).
        Assert.Equal(new Vector2(2, 0), GameObject.Find("FireBall(Clone)").GetComponent<Projectile>().dir);
        // Destroying the first fireball lets the later Find return only the second one.
        Object.Destroy(GameObject.Find("FireBall(Clone)"));
        Frames(260);

        // Moving left turns Cred, and the jump gives an upward speed for the bomb's throw to
        // inherit.
        Cred.MovePlayer(new Vector2(-1, 0));
        Cred.Jump(2);
        Get<PowerUp>("PowerUps/fireball").ActivatePowerUp();
        Get<PowerUp>("ClassAbilities/bomb").ActivatePowerUp();

        Assert.Equal(new Vector2(-2, 0), GameObject.Find("FireBall(Clone)").GetComponent<Projectile>().dir);
        GameObject bomb = GameObject.Find("Bomb(Clone)");
        // The bomb appears 0.1 behind Cred's x on the side Cred now faces and is thrown left at
        // 1.25.
        Assert.Equal(Cred.transform.position.x - 0.1f, bomb.transform.position.x, 4);
        Assert.Equal(-1.25f, bomb.GetComponent<Rigidbody2D>().velocity.x, 4);
        // Cred's upward speed adds to the throw's arc, as when facing right.
        Assert.Equal(3f, bomb.GetComponent<Rigidbody2D>().velocity.y, 4);
    }

    [Fact]
    public void SuperSlashStunsAndHitsTheEnemyInRangeOnceAndBreaksTheBlockBelow()
    {
        StartPlaying();
        Frames(20);
        Vector3 at = Cred.transform.position;
        // Two orcs stand 0.3 to either side and a zombie 1 to the right, so only the near pair is
        // within the slash's reach.
        Enemy orc = Object.Instantiate(Get<Enemy>("Prefabs/Orc"), at + new Vector3(0.3f, 0.1f), Quaternion.identity);
        Enemy far = Object.Instantiate(Get<Enemy>("Prefabs/Zombie"), at + new Vector3(1, 0.1f), Quaternion.identity);
        Enemy twin = Object.Instantiate(Get<Enemy>("Prefabs/Orc"), at + new Vector3(-0.3f, 0.1f), Quaternion.identity);
        // A 0.2 ray straight down from Cred picks the block Cred stands on.
        Block below = Physics2D.Raycast(at, Vector2.down, 0.2f).collider.GetComponent<Block>();

        Get<PowerUp>("ClassAbilities/superSlash").ActivatePowerUp();

        // Damage is the attack plus the level.
        Assert.Equal(25 - 6, orc.currentHealth);
        Assert.True(orc.isStunned);
        // The same name is no sign of the same enemy.
        Assert.Equal((25 - 6, true), (twin.currentHealth, twin.isStunned));
        Assert.Equal(Find("ClassAbilities/superSlash"), orc.lastHit);
        Assert.Equal("6", GameObject.Find("PopUpText(Clone)").GetComponent<TextMeshPro>().text);
        Assert.Equal((50, false), (far.currentHealth, far.isStunned));
        // While it lasts, the slash raises Cred's attack force and stun time to 3.
        Assert.Equal((3f, 3f), (Cred.attackForce, Cred.stunForceTime));
        Frames(1);
        // Unity removes a destroyed object only after the frame, so the block is checked one frame
        // later, with Unity's == null check.
        Assert.True(below == null);
        Assert.NotNull(GameObject.Find("AbilityEffect(Clone)"));
    }

    [Fact]
    public void EnemiesBreakAtNoHealthAndTheSlashStunLastsThreeTimesLonger()
    {
        StartPlaying();
        Frames(20);
        Vector3 at = Cred.transform.position;
        Enemy weak = Object.Instantiate(Get<Enemy>("Prefabs/Orc"), at + new Vector3(-0.3f, 0.1f), Quaternion.identity);
        // Health equal to the slash's 6 damage brings this orc to 0.
        weak.currentHealth = 6;
        Enemy strong = Object.Instantiate(Get<Enemy>("Prefabs/Zombie"), at + new Vector3(0.3f, 0.1f), Quaternion.identity);

        Get<PowerUp>("ClassAbilities/superSlash").ActivatePowerUp();
        Frames(1);

        Assert.True(weak == null);
        Assert.Equal(50 - 6, strong.currentHealth);
        // The zombie is still stunned 141 frames on and free by 161, so the stun lasts about 150
        // frames, three seconds, which is three times the stun time of 1 restored below.
        Frames(140);
        Assert.True(strong.isStunned);
        Frames(20);
        Assert.False(strong.isStunned);
        // At expiry the slash gives back its bonuses and releases the A button.
        Assert.Equal((1f, 1f, 5), (Cred.attackForce, Cred.stunForceTime, Cred.attackDamage));
        Assert.DoesNotContain("no receiver", log.ToString());
    }

    [Fact]
    public void DamageNumbersRiseAndVanishAfterASecondAndEffectsAfterTheirTime()
    {
        StartPlaying();
        // The pop-up is spawned at a 30 degree tilt to check that it straightens.
        GameObject popUp = Object.Instantiate(Find("Prefabs/PopUpText"), new Vector3(0, 1), Quaternion.Euler(0, 0, 30));
        GameObject effect = Object.Instantiate(Find("Prefabs/FireBallEffect"), new Vector3(0, 1), Quaternion.identity);

        Frames(10);
        // Ten frames lift it from 1 to 1.05, which is 0.005 a frame.
        Assert.Equal(1.05f, popUp.transform.position.y, 4);
        Assert.True(popUp.transform.eulerAngles == Vector3.zero);
        Frames(16);
        Assert.True(effect == null);
        Frames(19);
        // The pop-up is still there at 45 frames and gone by 55, which is one second of 50 frames.
        Assert.False(popUp == null);
        Frames(10);
        Assert.True(popUp == null);
    }
}
