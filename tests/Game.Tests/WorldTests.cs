/*
 * Checks world objects in the built scene: chests handing out loot, the dragon in its tilemap
 * cave, towers and their shots, the banner ad, the tutorial slides and the achievement tiers.
 * Tests step frames and read results through spawned object names, counts of objects under the
 * GameManager and the text the scripts wrote to the captured log. SceneRoots finds only parentless
 * objects, such as tower shots.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.Tilemaps;
using Xunit;

public class WorldTests : SceneTest
{
    static int CountOf(string name) => Manager.GetComponentsInChildren<Transform>().Count(t => t.name == name);

    [Fact]
    public void AChestHeldDownOnGivesItsLootOneItemAFifthOfASecond()
    {
        StartPlaying();
        Frames(20);
        // The chest is placed where Cred stands, under GameManager.blockCleaner.
        GameObject chest = Object.Instantiate(Find("Prefabs/Chest"), Cred.transform.position, Quaternion.identity, GameManager.blockCleaner.transform);
        Frames(1);
        // 100 cash in items of 30: 70, 40, 10, then -20.
        Assert.Equal(4, chest.GetComponent<Chest>().lootCache.Count);

        Input.SetAxis("Vertical", -1);
        Frames(1);
        // Holding down gives one drop at once, a second 10 frames later and the last two within 30
        // more, one every 10 frames, which is a fifth of a second at 50 frames a second.
        Assert.Equal(1, CountOf("Matter_Drop(Clone)"));
        Frames(10);
        Assert.Equal(2, CountOf("Matter_Drop(Clone)"));
        Frames(30);
        Assert.Equal(4, CountOf("Matter_Drop(Clone)"));
        Assert.Empty(chest.GetComponent<Chest>().lootCache);

        // Drops worth half the cash: after one, every draw would leave exactly 0, so it stops.
        Get<ItemDrop>("Prefabs/Matter_Drop").lootValue = 50;
        chest = Object.Instantiate(Find("Prefabs/Chest"), Cred.transform.position, Quaternion.identity, GameManager.blockCleaner.transform);
        Frames(1);
        Assert.Equal(50, chest.GetComponent<Chest>().lootCash);
    }

    [Fact]
    public void AChestWithNoGroundBelowIsGoneTheNextFrame()
    {
        StartPlaying();
        GameObject chest = Object.Instantiate(Find("Prefabs/Chest"), new Vector3(1.5f, 3), Quaternion.identity);

        Frames(1);

        Assert.True(chest == null);
    }

    [Fact]
    public void TheDragonClearsTheCellItTouchesThenChargesAndShootsAtCred()
    {
        StartPlaying();
        Frames(1);
        Tilemap cave = Get<Tilemap>("DragonCave");
        // Only the cave cell at (0, 2) is cleared, and the cells below and beside it remain.
        Assert.Null(cave.GetTile(new Vector3Int(0, 2, 0)));
        Assert.NotNull(cave.GetTile(new Vector3Int(0, 1, 0)));
        Assert.NotNull(cave.GetTile(new Vector3Int(1, 2, 0)));

        GameObject shot = null;
        // The loop polls for up to 300 frames for the first shot.
        for (int i = 0; i < 300 && shot == null; i++)
        {
            Frames(1);
            shot = GameObject.Find("DragonFire(Clone)");
        }
        Transform dragon = Find("DragonCave/RedDragon").transform;
        Vector2 toCred = ((Vector2)(Cred.transform.position - dragon.position)).normalized;
        // The dragon is charging left at more than 0.4.
        Assert.True(dragon.GetComponent<Rigidbody2D>().velocity.x < -0.4f);
        Assert.True(Vector2.Distance(toCred, shot.GetComponent<Projectile>().dir) < 1e-4f);
        // It leaves from the muzzle, turned toward Cred, and without a parent.
        Assert.True(Vector2.Distance(dragon.position + (Vector3)toCred * 0.6f, shot.transform.position) < 1e-4f);
        Assert.Null(shot.transform.parent);

        Vector3 from = shot.transform.position;
        Frames(10);
        // Ten frames move the shot 0.2 along the same line, 0.02 a frame.
        Assert.True(Vector2.Distance(from + (Vector3)toCred * 0.2f, shot.transform.position) < 1e-4f);
    }

    [Fact]
    public void AStunnedDragonHoldsItsFireUntilTheStunEnds()
    {
        StartPlaying();
        // At 50 frames a second, a stun of 6 covers 300 frames, and the fire comes within the 210
        // after that.
        Get<Enemy>("DragonCave/RedDragon").Stun(6);

        Frames(300);
        Assert.Null(GameObject.Find("DragonFire(Clone)"));

        Frames(210);
        Assert.NotNull(GameObject.Find("DragonFire(Clone)"));
    }

    [Fact]
    public void TowersShootOnTheirCoolDownFreezeAndSeeTheJoystickBodyEnter()
    {
        StartPlaying();
        Frames(105);
        // One shot is out by 105 frames and a second by 205.
        Assert.Single(SceneRoots("TowerShot(Clone)"));
        Frames(100);
        Assert.Equal(2, SceneRoots("TowerShot(Clone)").Length);
        Assert.Contains("Unit Froze", log.ToString());

        VirtualJoystick stick = Get<VirtualJoystick>("VirtualJoystick");
        // The press lands 100 to the right of the stick's centre. Nothing is logged as triggered
        // within 40 frames, and it is logged exactly once by 60.
        stick.OnPointerDown(new PointerEventData { position = (Vector2)stick.transform.position + new Vector2(100, 0), pressEventCamera = Camera.main });
        Frames(40);
        Assert.DoesNotContain("triggered", log.ToString());
        Frames(20);
        Assert.Equal(1, Count(log.ToString(), "triggered"));
    }

    [Fact]
    public void TheIceTowerFreezesOnceInItsSlowTime()
    {
        StartPlaying();
        Frames(49);

        Assert.Equal(1, Count(log.ToString(), "Unit Froze"));
    }

    static GameObject[] SceneRoots(string name) => UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects().Where(go => go.name == name).ToArray();

    [Fact]
    public void TheBannerShowsAtTheBottomOnceTheAdsAreReadyAndHidesOnRequest()
    {
        // The banner is hidden before any frame, and one frame initializes the ads and shows it at
        // the bottom.
        Assert.False(Advertisement.Banner.isShown);
        Frames(1);

        Assert.True(Advertisement.isInitialized);
        Assert.True(Advertisement.Banner.isShown);
        Assert.Equal(BannerPosition.BOTTOM_CENTER, Advertisement.Banner.position);

        Get<BannerAd>("Ads").ShowAd(false);
        Frames(1);
        Assert.False(Advertisement.Banner.isShown);
    }

    [Fact]
    public void TutorialSlidesStepAndStopAtBothEnds()
    {
        Frames(1);
        TutorialWindow tutorial = Get<TutorialWindow>("Tutorial");

        for (int i = 0; i < 5; i++)
        {
            tutorial.IncrementSlide();
        }
        // Five steps over four slides stop at the last one, index 3, with only it active, and five
        // steps back stop at 0.
        Assert.Equal(3, tutorial.currentSlide);
        Assert.Equal(new[] { false, false, false, true }, tutorial.transform.Cast<Transform>().Select(s => s.gameObject.activeSelf));

        for (int i = 0; i < 5; i++)
        {
            tutorial.DecrementSlide();
        }
        Assert.Equal(0, tutorial.currentSlide);
        Assert.Equal(new[] { true, false, false, false }, tutorial.transform.Cast<Transform>().Select(s => s.gameObject.activeSelf));
    }

    [Fact]
    public void GreyMatterOpensOneTierACallAndOnlyTheTotalCountsAllMatter()
    {
        Frames(1);
        AchievementSystem achieve = AchievementSystem.achieve;

        achieve.MatterMined("Stone_Gray_Drop", 300);
        // 300 grey matter opens only tier 1 in the first call.
        Assert.Equal(1, achieve.greyMatterTier);
        achieve.MatterMined("Stone_Gray_Drop", 0);
        achieve.MatterMined("Stone_Gray_Drop", 0);
        achieve.MatterMined("Stone_Gray_Drop", 0);
        // Calls with nothing mined still open one more tier each, to 2 and then 3, and the third
        // call leaves it at 3.
        Assert.Equal(3, achieve.greyMatterTier);

        achieve.MatterMined("Stone_Green_Drop", 60);
        achieve.MatterMined("All_Matter_Drop", 360);
        // The 60 green add nothing to the grey count or to the total, which the All_Matter_Drop
        // call alone sets to 360, and they open no green tier.
        Assert.Equal((300, 360, 0), (achieve.greyMatterMined, achieve.totalMatterMined, achieve.greenMatterTier));
    }
}
