/*
 * Checks world building through Manager. It covers the grid, HUD, matter and enemy budget after
 * the first build, then the tint, hand-made levels and block health that later builds choose. It
 * also covers resuming, the grid's climb toward the wave handle, and scene loading with the level
 * text. Tests either step one frame to get the first build or call BuildWorld again, setting
 * currentLevel or difficultyLevel beforehand to reach a given level. The asserts read the scene's
 * objects by their paths.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void FirstBuildFillsTheGridGrantsMatterAndPauses()
    {
        Frames(1);

        // Win, CustomLevels, the block cleaner, then one object for every cell from (1, 1).
        Assert.Equal(3 + (Scene.MapWidth - 1) * (Scene.MapHeight - 1), Find("GameManager").transform.childCount);
        Assert.Equal("1", Get<TextMeshPro>("HUD/LevelText").text);
        Assert.Equal(3, Cred.blocks["White_Matter"]);
        Assert.Equal(3, Cred.blocks["Black_Matter"]);
        Assert.Equal("x 3", Get<UnityEngine.UI.Text>("HUD/WhiteMatter").text);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Find("PowerUpsUI").activeSelf);
        // The enemies placed spent the level's budget of 50.
        int spent = Manager.GetComponentsInChildren<Enemy>().Sum(e => e.enemyCost);
        // The costs placed plus what is left in enemyThreshold must come back to 50, so no cost is
        // lost or counted twice.
        Assert.Equal(50, spent + Manager.enemyThreshold);

        Manager.BuildWorld();

        Assert.Equal("2", Get<TextMeshPro>("HUD/LevelText").text);
        // A build grants matter on top of what Cred already holds rather than replacing it: 3 from
        // the first build plus 6.
        Assert.Equal(3 + 6, Cred.blocks["White_Matter"]);
    }

    [Fact]
    public void BuildsTintByBandAndPlaceTheHandMadeLevelsOnFiveAndTen()
    {
        Frames(1);
        Manager.BuildWorld();
        Manager.BuildWorld();

        // The third build has difficulty 2: red and blue at a half.
        Color tint = Get<SpriteRenderer>("Background/Sky").color;
        Assert.Equal((0.5f, 1f, 0.5f), (tint.r, tint.g, tint.b));
        Assert.Equal(tint, Get<SpriteRenderer>("LeftBorder").color);

        // Each build raises the level by one (text 1, then 2), so setting 4 makes this build level
        // 5. At level 5 the grid holds CustomLevel_2 and no generated Tile_ blocks.
        Manager.currentLevel = 4;
        Manager.BuildWorld();
        Frames(1);
        Assert.NotNull(Find("GameManager/CustomLevels/CustomLevel_2(Clone)"));
        Assert.DoesNotContain(Manager.GetComponentsInChildren<Block>(), b => b.name.StartsWith("Tile_"));

        // At level 10 the earlier hand-made level must be gone, so custom levels are replaced
        // rather than stacked.
        Manager.currentLevel = 9;
        Manager.BuildWorld();
        Frames(1);
        Assert.Null(Find("GameManager/CustomLevels/CustomLevel_2(Clone)"));
        Assert.NotNull(Find("GameManager/CustomLevels/CustomLevel_3(Clone)"));
    }

    [Fact]
    public void TheTwentyFirstBuildGivesBlocksTheirAmplifiedHealth()
    {
        Frames(1);
        // These settings make this build level 21 with an amplifier of 900. Each block's max
        // health is then its prefab's plus 900, so a prefab of 100 would give 1000, and each block
        // starts at full health.
        Manager.currentLevel = 20;
        Manager.difficultyLevel = 19;
        Manager.BuildWorld();
        Frames(1);

        Assert.Equal(900, Manager.blockHealthAmplifier);
        Block[] blocks = Manager.GetComponentsInChildren<Block>();
        Assert.NotEmpty(blocks);
        foreach (Block block in blocks)
        {
            // A clone is matched to its prefab under Prefabs by stripping "(Clone)" from its name.
            int prefabHealth = Get<Block>("Prefabs/" + block.name.Replace("(Clone)", "")).maxHealth;
            Assert.Equal(prefabHealth + 900, block.maxHealth);
            Assert.Equal(block.maxHealth, block.health);
        }
    }

    [Fact]
    public void ResumeHidesThePowerUpScreenAndLetsTimeRun()
    {
        Frames(1);

        // The first build left time at 0 and the power-up screen open, which is what resuming must
        // undo.
        Manager.ResumeGame();

        Assert.False(Find("PowerUpsUI").activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TheGridRisesTowardTheWaveHandleAsItStepsUp()
    {
        StartPlaying();
        Transform handle = Find("WaveHandle").transform;

        // After the first wait of 4 s the handle, level with the grid, steps up one row once the
        // grid has settled on it.
        Frames(260);
        // A handle y of 0.25 is one step up, while the grid is still at 0 to three places.
        Assert.Equal(0.25f, handle.position.y, 4);
        Assert.Equal(0f, Find("GameManager").transform.position.y, 3);

        // After the next wait the grid closes in on it.
        Frames(240);
        float y = Find("GameManager").transform.position.y;
        // The grid must be closing in on the handle without passing it, so it lies between 0.2 and
        // 0.25.
        Assert.InRange(y, 0.2f, 0.25f);
        Assert.Equal(0.25f, handle.position.y, 4);
    }

    [Fact]
    public void LoadSceneRecordsTheSceneAndTheLevelTextIsSetAndRead()
    {
        Frames(1);

        // SceneManager here only records the name, so no objects are replaced and the level text
        // set next is still there to read.
        Manager.LoadScene("MainMenu");
        Manager.SetLevelText("Boss");

        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Equal("Boss", Manager.GetLevelText().text);
    }
}
