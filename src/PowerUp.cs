/*
 * Runs one of several timed player abilities, chosen by powerUpType. ActivatePowerUp applies the
 * ability to the player object found by name at start, marks it active and starts a cooldown.
 * Update then counts the active time and the cooldown down each frame. When the active time runs
 * out, DeactivatePowerUp undoes the stat changes made by the matching activation case, and the
 * active time is refilled for the next use. Some cases spawn projectiles or hit nearby enemies and
 * blocks at once instead of changing stats. Start must run before any activation, because every
 * case reads the player reference it sets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PowerUp : MonoBehaviour
{
    /// <summary>
    /// Set only in Start by looking up the object named "Cred", so it is null until Start has run.
    /// Every Player, Rigidbody2D and transform access below goes through it.
    /// </summary>
    GameObject player;

    /// <summary>
    /// Receives touch-release messages when superSlash ends. It is separate from the Player's own
    /// aButton, whose jumpForce the speed cases change.
    /// </summary>
    public AButton aButton;
    public bool abilityActive;
    /// <summary>
    /// Seconds left before ActivatePowerUp accepts another use; any value above zero blocks it.
    /// </summary>
    public float cooldown;
    public float maxCoolDown;
    /// <summary>
    /// Counts down only while abilityActive is true and is refilled from maxAbilityLifeTime after
    /// each deactivation, so each use lasts maxAbilityLifeTime seconds of active time.
    /// </summary>
    public float abilityLifeTime;
    public float maxAbilityLifeTime;
    public Text coolDownText;

    public GameObject cdEffect;

    public GameObject abilityParticleEffect;
    public GameObject bomb;
    public GameObject popUpText;

    /// <summary>
    /// Scales the flat bonuses; for example, 2 makes attackPlus add 10 attackDamage. Activation and
    /// deactivation both read it, so changing it while an ability is active makes the amount
    /// removed differ from the amount added.
    /// </summary>
    public int powerUpMultiplier = 1;

    /// <summary>
    /// Picks which case of ActivatePowerUp and DeactivatePowerUp runs for this component.
    /// </summary>
    public enum PowerUpType
    {
        attackPlus,
        healthDefenseSpeedPlus,
        slowMotion,
        miningPlus,
        flameBurst,
        fireball,
        speedJumpPlus,
        iceball,
        iceBurst,
        bomb,
        shield,
        superSlash,
        invulnerability
    }

    public PowerUpType powerUpType;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Cred");
    }

    // Update is called once per frame
    void Update()
    {
        if (abilityActive)
        {
            abilityLifeTime -= Time.deltaTime;
        }

        if (cooldown > 0)
        {
            cooldown -= Time.deltaTime;
            coolDownText.gameObject.SetActive(true);
            // The cast truncates toward zero, so 3.7 seconds left shows as "3s" and the last
            // fraction of a second shows "0s".
            coolDownText.text = ((int)cooldown) + "s";
        }

        else if (cooldown <= 0)
        {
            coolDownText.gameObject.SetActive(false);
        }

        // When the active time reaches zero, the reversal runs and the timer is refilled right
        // away, so while maxAbilityLifeTime is positive this branch is not taken again on the next
        // frame.
        if (abilityLifeTime <= 0)
        {
            DeactivatePowerUp();
            abilityLifeTime = maxAbilityLifeTime;

            // Any exception from hiding cdEffect, such as when no object is assigned, is swallowed
            // so the timers keep running.
            try
            {
                cdEffect.SetActive(false);
            }
            catch (System.Exception)
            {

            }
        }
    }

    public void ActivatePowerUp()
    {
        // Uses while the cooldown is running do nothing. Every case that runs ends by setting
        // cooldown to maxCoolDown.
        if (cooldown <= 0)
        {

            try
            {
                cdEffect.SetActive(true);
            }
            catch (System.Exception)
            {

            }

            switch (powerUpType)
            {
                case PowerUpType.attackPlus:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        // Deactivation subtracts the same 5 × multiplier, so the bonus is removed
                        // in full.
                        player.GetComponent<Player>().attackDamage += 5 * powerUpMultiplier;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.healthDefenseSpeedPlus:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        // With multiplier 1 this adds 5 to health, max health and armor, 0.4 to
                        // speed and jump force, and 0.2 to the velocity cap. Deactivation
                        // subtracts each of these amounts, including the current-health part.
                        player.GetComponent<Player>().currentHealth += 5 * powerUpMultiplier;
                        player.GetComponent<Player>().maxHealth += 5 * powerUpMultiplier;
                        player.GetComponent<Player>().armor += 5 * powerUpMultiplier;
                        player.GetComponent<Player>().speed += 0.4f * powerUpMultiplier;
                        player.GetComponent<Player>().aButton.GetComponent<AButton>().jumpForce += 0.4f * powerUpMultiplier;
                        player.GetComponent<Player>().cappedVelocity += 0.2f * powerUpMultiplier;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.slowMotion:
                    // slowMotion, flameBurst, iceball, iceBurst and shield only mark the ability
                    // active and start the cooldown. No effect of theirs is applied in this
                    // component.
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.miningPlus:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        // Sets dropRate to the multiplier rather than adding to it. Deactivation
                        // resets it to 1, not to the value it had before.
                        player.GetComponent<Player>().dropRate = (1 * powerUpMultiplier);
                        player.GetComponent<Player>().increaseDropRate = true;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.flameBurst:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.fireball:
                    // The fireball spawns at the player with the player's rotation, and a separate
                    // effect spawns at the same spot.
                    GameObject fBall = Instantiate(player.GetComponent<Player>().fireBall, player.transform.position, Quaternion.Euler(player.transform.eulerAngles));
                    Instantiate(player.GetComponent<Player>().fireBallPowerEffect, player.transform.position, Quaternion.identity);

                    // The prefab's direction is kept only when all of the player's Euler angles
                    // are zero. Any rotation, such as a 180-degree turn to face left, reverses it.
                    fBall.GetComponent<Projectile>().dir = player.transform.eulerAngles == Vector3.zero ? fBall.GetComponent<Projectile>().dir: fBall.GetComponent<Projectile>().dir * -1;

                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.speedJumpPlus:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        player.GetComponent<Player>().speed += 0.4f * powerUpMultiplier;
                        player.GetComponent<Player>().aButton.GetComponent<AButton>().jumpForce += 0.4f * powerUpMultiplier;
                        player.GetComponent<Player>().cappedVelocity += 0.2f * powerUpMultiplier;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.iceball:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.iceBurst:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.bomb:

                    // A y rotation of 0 counts as facing right, so the bomb starts 0.1 units to
                    // the right of the player; otherwise it starts 0.1 units to the left.
                    GameObject newBomb = Instantiate(bomb, player.transform.eulerAngles.y == 0 ? player.transform.position + new Vector3(0.1f, 0, 0) : player.transform.position + new Vector3(-0.1f, 0, 0), Quaternion.Euler(player.transform.eulerAngles));
                    // The impulse adds the player's velocity, so a moving player throws farther.
                    // Facing right with velocity (-2, 1) gives (0.25, 1) + (2, 1) = (2.25, 2).
                    // Mathf.Abs keeps the horizontal part pointing the way the player faces.
                    newBomb.GetComponent<Rigidbody2D>().AddForce(player.transform.eulerAngles.y == 0 ? new Vector2(0.25f, 1) + new Vector2(Mathf.Abs(player.GetComponent<Rigidbody2D>().velocity.x), player.GetComponent<Rigidbody2D>().velocity.y) : new Vector2(-0.25f, 1) + new Vector2(-Mathf.Abs(player.GetComponent<Rigidbody2D>().velocity.x), player.GetComponent<Rigidbody2D>().velocity.y), ForceMode2D.Impulse);

                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.shield:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.superSlash:
                    // These boosts are applied before the hits below, so each hit uses the tripled
                    // force and stun time and the raised damage. Deactivation divides and
                    // subtracts them back.
                    player.GetComponent<Player>().attackForce *= 3;
                    // Damage rises by the level number read from the object named GameManager.
                    player.GetComponent<Player>().attackDamage += GameObject.Find("GameManager").GetComponent<GameManager>().currentLevel;
                    player.GetComponent<Player>().stunForceTime *= 3;

                    
                    // Enemies are searched within a 0.4 radius and blocks within a slightly
                    // smaller 0.35 radius around the player.
                    Collider2D[] enemies = Physics2D.OverlapCircleAll(player.transform.position, 0.4f);
                    Collider2D[] blocks = Physics2D.OverlapCircleAll(player.transform.position, 0.35f);

                    // Holds the enemy objects already damaged in this slash.
                    List<GameObject> enemiesHit = new List<GameObject>();

                    foreach (Collider2D c in enemies)
                    {
                        bool hasTakenDmg = false;
                        if (c.gameObject.GetComponent<Enemy>())
                        {
                            foreach (GameObject e in enemiesHit)
                            {
                                // An enemy with several colliders is hit only once.
                                if (e == c.gameObject)
                                {
                                    hasTakenDmg = true;
                                    Debug.Log("HasTakenDamage");
                                }
                            }

                            if (!hasTakenDmg)
                            {
                                GameObject newEnemy = c.gameObject;

                                newEnemy.GetComponent<Enemy>().Stun(player.GetComponent<Player>().stunForceTime);
                                Vector2 dir = (newEnemy.transform.position - player.transform.position).normalized;
                                // The impulse is the horizontal part of the unit direction away
                                // from the player, plus a fixed upward 1.
                                newEnemy.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2((1 * player.transform.position.x < newEnemy.transform.position.x ? dir.x : dir.x), 1), ForceMode2D.Impulse);
                                // Damage is passed to SetHealth as a negative amount, and the
                                // popup below shows the same boosted number.
                                newEnemy.GetComponent<Enemy>().SetHealth(-player.GetComponent<Player>().attackDamage);

                                GameObject newPopUpText = Instantiate(popUpText, newEnemy.transform.position, Quaternion.Euler(newEnemy.transform.eulerAngles));

                                newPopUpText.GetComponent<TMPro.TextMeshPro>().text = player.GetComponent<Player>().attackDamage + "";

                                // Records the power-up's own object, not the player, as the last
                                // hitter.
                                newEnemy.GetComponent<Enemy>().lastHit = this.gameObject;

                                enemiesHit.Add(newEnemy);
                            }
                        }

                    }

                    foreach (Collider2D c in blocks)
                    {
                        if (c.gameObject.GetComponent<Block>())
                        {
                            // Each block in range loses its whole current health in one call, with
                            // the player passed in.
                            c.gameObject.GetComponent<Block>().SetHealth(-c.gameObject.GetComponent<Block>().health, player);
                        }
                    }

                    // The spawn point needs the player to have at least five children, the fifth
                    // having a child of its own. The Destroy component on the spawned effect is
                    // switched on afterward.
                    GameObject abilityParticle = Instantiate(abilityParticleEffect, player.transform.GetChild(4).GetChild(0).position, abilityParticleEffect.transform.rotation);
                    abilityParticle.GetComponent<Destroy>().enabled = true;
   
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }

                    break;
                case PowerUpType.invulnerability:
                    // A large flat armor bonus, which deactivation subtracts again.
                    player.GetComponent<Player>().armor += 100000;
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }

                    break;
                default:
                    break;
            }
        }

    }

    /// <summary>
    /// Called from Update when the active time runs out. Each case undoes the stat changes of the
    /// matching activation case, where there were any, and clears abilityActive.
    /// </summary>
    void DeactivatePowerUp()
    {
        switch (powerUpType)
        {
            case PowerUpType.attackPlus:
                player.GetComponent<Player>().attackDamage -= 5 * powerUpMultiplier;
                abilityActive = false;
                break;
            case PowerUpType.healthDefenseSpeedPlus:
                player.GetComponent<Player>().currentHealth -= 5 * powerUpMultiplier;
                player.GetComponent<Player>().maxHealth -= 5 * powerUpMultiplier;
                player.GetComponent<Player>().armor -= 5 * powerUpMultiplier;
                player.GetComponent<Player>().speed -= 0.4f * powerUpMultiplier;
                player.GetComponent<Player>().aButton.GetComponent<AButton>().jumpForce -= 0.4f * powerUpMultiplier;
                player.GetComponent<Player>().cappedVelocity -= 0.2f * powerUpMultiplier;
                abilityActive = false;
                break;
            case PowerUpType.slowMotion:
                abilityActive = false;
                break;
            case PowerUpType.miningPlus:
                player.GetComponent<Player>().dropRate = 1;
                player.GetComponent<Player>().increaseDropRate = false;
                abilityActive = false;
                break;
            case PowerUpType.flameBurst:
                abilityActive = false;
                break;
            case PowerUpType.fireball:
                abilityActive = false;
                break;
            case PowerUpType.speedJumpPlus:
                player.GetComponent<Player>().speed -= 0.4f * powerUpMultiplier;
                player.GetComponent<Player>().aButton.GetComponent<AButton>().jumpForce -= 0.4f * powerUpMultiplier;
                player.GetComponent<Player>().cappedVelocity -= 0.2f * powerUpMultiplier;
                abilityActive = false;
                break;
            case PowerUpType.iceball:
                abilityActive = false;
                break;
            case PowerUpType.iceBurst:
                abilityActive = false;
                break;
            case PowerUpType.bomb:
                abilityActive = false;
                break;
            case PowerUpType.shield:
                abilityActive = false;
                break;
            case PowerUpType.superSlash:
                player.GetComponent<Player>().attackForce /= 3;
                player.GetComponent<Player>().attackDamage -= GameObject.Find("GameManager").GetComponent<GameManager>().currentLevel;
                player.GetComponent<Player>().stunForceTime /= 3;

                // SendMessage calls OnTouchUp and then OnTouchExit, with a zero vector, on every
                // script on the button's object, as if a touch had lifted and left it.
                aButton.SendMessage("OnTouchUp", new Vector3(0, 0, 0));
                aButton.SendMessage("OnTouchExit", new Vector3(0, 0, 0));

                abilityActive = false;
                break;
            case PowerUpType.invulnerability:
                player.GetComponent<Player>().armor -= 100000;
                abilityActive = false;
                break;
            default:
                break;
        }
    }
}
