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
        Assert.Equal(50, spent + Manager.enemyThreshold);

        Manager.BuildWorld();

        Assert.Equal("2", Get<TextMeshPro>("HUD/LevelText").text);
        Assert.Equal(3 + 6, Cred.blocks["White_Matter"]);
    }
}
