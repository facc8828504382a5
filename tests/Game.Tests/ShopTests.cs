/*
 * Exercises the shop's buy and upgrade actions on each equipment row and checks Cred's stats, the
 * equipped models, the matter counts and the offer labels and buttons. Offer children are read by
 * index: child 1 shows the upgrade bonus, child 3 the next cost, child 2 is shown while the offer
 * can be bought and child 4 while it can be upgraded. Cred's children 0 to 4 hold the helm, chest
 * plate, pants, pickaxe and sword. The constructor runs one frame, so start-up has run before any
 * purchase.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : SceneTest
{
    static Shop Shop => Get<Shop>("ShopPanel/Shop");

    static GameObject Offer(string path) => Find("ShopPanel/" + path);

    static string Label(GameObject offer, int child) => offer.transform.GetChild(child).GetComponent<Text>().text;

    static bool Shown(GameObject offer, int child) => offer.transform.GetChild(child).gameObject.activeSelf;

    /// <summary>
    /// This helper comma-joins the model names under one of Cred's slots. A bought model carries
    /// the (Clone) suffix and a starting one does not.
    /// </summary>
    static string Equipped(int slot) => string.Join(",", Cred.transform.GetChild(slot).Cast<Transform>().Select(t => t.name));

    public ShopTests()
    {
        Frames(1);
    }

    [Fact]
    public void BuyingAHelmSetsHealthWithTheClassBonusSwapsTheModelAndPays()
    {
        GameObject green = Offer("Helms/Green_Matter");
        Cred.AddBlocks("Green_Matter", 20);
        Shop.BuyHelm(green);
        // With 20 of the 25 green matter needed, the purchase is refused, and health, matter, the
        // 25 cost label and the buy child all stay as they were.
        Assert.Equal((100f, 20, "x 25", true), (Cred.maxHealth, Cred.blocks["Green_Matter"], Label(green, 3), Shown(green, 2)));

        Cred.AddBlocks("Green_Matter", 5);
        Shop.BuyHelm(green);
        Frames(1);

        // 100 + 10, and the warrior's half of it again.
        Assert.Equal((115f, 115f), (Cred.maxHealth, Cred.currentHealth));
        Assert.Equal("Green_Helm(Clone)", Equipped(0));
        // The 25 are spent and the HUD count follows, and the cost label now reads 16, the price
        // of the first upgrade, as the save test's 25 + 16 shows.
        Assert.Equal((0, "x 0"), (Cred.blocks["Green_Matter"], Cred.GreenMatter.text));
        Assert.Equal("x 16", Label(green, 3));
        // Once owned, the offer hides its buy child and shows its upgrade child, while the grey
        // offer before it shows neither.
        Assert.Equal((false, true), (Shown(green, 2), Shown(green, 4)));
        GameObject grey = Offer("Helms/Grey_Matter");
        Assert.Equal((false, false), (Shown(grey, 2), Shown(grey, 4)));

        // A second-row helm raises current health by its class bonus too.
        Cred.currentHealth = 50;
        Cred.AddBlocks("Grey_Matter", 1000);
        Shop.BuyHelm(Offer("Helms/Grey_Matter_2"));
        // 235 is 100 plus the helm's 135 with the bonus, and current health climbs from 50 by the
        // same 135 to 185 instead of being refilled.
        Assert.Equal((235f, 185f), (Cred.maxHealth, Cred.currentHealth));
        Frames(1);

        // The first-row Diamond helm sits at the anchor's depth.
        Cred.AddBlocks("Diamond_Matter", 500);
        Shop.BuyHelm(Offer("Helms/Diamond_Matter"));
        Frames(1);
        // After the frame the old model is gone, so index 0 under slot 0 is the new one.
        Assert.Equal(("Diamond_Helm(Clone)", 0f), (Equipped(0), Cred.transform.GetChild(0).GetChild(0).localPosition.z));
    }

    [Fact]
    public void BuyingASecondRowChestPlateHidesEveryOfferBeforeIt()
    {
        GameObject offer = Offer("ChestPlates/Grey_Matter_2");
        Cred.AddBlocks("Grey_Matter", 1000);

        Shop.BuyChestPlate(offer);
        Frames(1);

        // 45 + (int)22.5
        Assert.Equal(67f, Cred.armor);
        Assert.Equal("Full_Grey_ChestPlate(Clone)", Equipped(1));
        Assert.True(new Vector3(0.016f, 0, 0) == Cred.transform.GetChild(1).GetChild(0).localPosition);
        // Spending all 1000 leaves the HUD at 0, and the cost label shows 666 for the next
        // upgrade.
        Assert.Equal((0, "x 0", "x 666"), (Cred.blocks["Grey_Matter"], Cred.GreyMatter.text, Label(offer, 3)));
        Transform row = offer.transform.parent;
        // Offers 0 to 8 in the row lose both controls, while offer 10 can still be bought.
        Assert.All(Enumerable.Range(0, 9), i => Assert.False(Shown(row.GetChild(i).gameObject, 2) || Shown(row.GetChild(i).gameObject, 4)));
        Assert.True(Shown(row.GetChild(10).gameObject, 2));
        // A new purchase restarts the chest upgrade count at 0.
        Assert.Equal(0, Shop.currentChestUpgrade);
    }

    [Fact]
    public void BuyingPantsRebuildsSpeedJumpAndCap()
    {
        GameObject offer = Offer("Pants/Green_Matter");
        Cred.AddBlocks("Green_Matter", 25);

        Shop.BuyPants(offer);
        Frames(1);

        Assert.Equal((5.5f, 2.5f, 0.75f), (Cred.speed, Get<DPAD>("DPAD").jumpForce, Cred.cappedVelocity));
        Assert.Equal("Green_Pants(Clone)", Equipped(2));
        Assert.Equal((0, "x 16"), (Cred.blocks["Green_Matter"], Label(offer, 3)));
    }

    [Fact]
    public void BuyingASwordSetsDamageTheClassSpriteAndTheHudTint()
    {
        GameObject offer = Offer("Swords/Yellow_Matter");
        Cred.AddBlocks("Yellow_Matter", 50);

        Shop.BuySword(offer);
        Frames(1);

        // 15 + (int)7.5
        Assert.Equal(22, Cred.attackDamage);
        Assert.Equal("Yellow_Sword(Clone)", Equipped(4));
        Transform sword = Cred.transform.GetChild(4).GetChild(0);
        // The model takes the warrior's sword sprite and sits at y -0.09.
        Assert.Equal("Warrior_Sword", sword.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(-0.09f, sword.localPosition.y, 4);
        // The HUD sword icon takes the tint of the bought sword's prefab.
        Assert.Equal(Find("Prefabs/Yellow_Sword").GetComponent<SpriteRenderer>().color, Find("HUD/HUD_Sword").GetComponent<SpriteRenderer>().color);
        Assert.Equal((0, "x 33"), (Cred.blocks["Yellow_Matter"], Label(offer, 3)));
        // The earlier green offer loses both controls, and the bought one shows its upgrade child.
        Assert.Equal((false, false, true), (Shown(Offer("Swords/Green_Matter"), 2), Shown(Offer("Swords/Green_Matter"), 4), Shown(offer, 4)));
    }

    [Fact]
    public void BuyingAPickaxeSetsMiningAndTheHudTint()
    {
        GameObject offer = Offer("Pickaxes/Green_Matter_2");
        Cred.AddBlocks("Green_Matter", 1250);

        Shop.BuyPickaxe(offer);
        Frames(1);

        Assert.Equal(6f, Cred.miningAmplifier);
        Assert.Equal("Green_Pickaxe_2(Clone)", Equipped(3));
        Assert.Equal(Find("Prefabs/Green_Pickaxe_2").GetComponent<SpriteRenderer>().color, Find("HUD/HUD_Pickaxe").GetComponent<SpriteRenderer>().color);
        // All 1250 are spent, and the next upgrade costs 833.
        Assert.Equal((0, "x 833"), (Cred.blocks["Green_Matter"], Label(offer, 3)));
        Assert.False(Shown(Offer("Pickaxes/Black_Matter"), 2));
    }

    [Fact]
    public void ClassBonusesGoToTheirClassesOnly()
    {
        Cred.AddBlocks("Green_Matter", 100);

        Cred.playerClass = Player.PlayerClass.MAGE;
        Shop.BuyHelm(Offer("Helms/Green_Matter"));
        // A mage gets the plain 10 on top of 100, where the warrior got 115.
        Assert.Equal(110f, Cred.maxHealth);

        Cred.playerClass = Player.PlayerClass.TANK;
        Shop.BuySword(Offer("Swords/Green_Matter"));
        Assert.Equal(10, Cred.attackDamage);
        // No frame has passed, so the old model is still child 0 and the new one is child 1. For a
        // tank the sprite is the mace.
        Assert.Equal("Tank_Mace", Cred.transform.GetChild(4).GetChild(1).GetComponent<SpriteRenderer>().sprite.name);

        Cred.playerClass = Player.PlayerClass.ASSASSIN;
        Shop.BuyChestPlate(Offer("ChestPlates/Green_Matter"));
        Shop.BuyPants(Offer("Pants/Green_Matter"));
        Assert.Equal(5f, Cred.armor);
        // The chest plate gives the assassin no bonus at 5, while the pants read 5.75, 2.75 and
        // 0.875 against the warrior's 5.5, 2.5 and 0.75.
        Assert.Equal((5.75f, 2.75f, 0.875f), (Cred.speed, Get<DPAD>("DPAD").jumpForce, Cred.cappedVelocity));
    }

    /// <summary>Grants 10 grey matter and upgrades the owned grey offer, eleven times.</summary>
    static GameObject UpgradeGreyEleventimes(string kind, Action<GameObject> upgrade)
    {
        // Eleven rounds grant 110 grey matter. Ten upgrades at 10 each spend 100, and the eleventh
        // spends nothing.
        GameObject grey = Offer(kind + "/Grey_Matter");
        for (int i = 0; i < 11; i++)
        {
            Cred.AddBlocks("Grey_Matter", 10);
            upgrade(grey);
        }
        // The eleventh is refused: its matter stays, and the button went after the tenth.
        Assert.Equal((10, "x 10", "x 10"), (Cred.blocks["Grey_Matter"], Cred.GreyMatter.text, Label(grey, 3)));
        Assert.False(Shown(grey, 4));
        return grey;
    }

    [Fact]
    public void HelmUpgradesStopAtTen()
    {
        GameObject grey = UpgradeGreyEleventimes("Helms", Shop.UpgradeHelm);
        // Health is 100 plus 1 for each upgrade.
        Assert.Equal((110f, 110f, 10), (Cred.maxHealth, Cred.currentHealth, Shop.currentHelmUpgrade));
        Assert.Equal("+ 10", Label(grey, 1));
    }

    [Fact]
    public void ChestPlateUpgradesStopAtTen()
    {
        GameObject grey = UpgradeGreyEleventimes("ChestPlates", Shop.UpgradeChestPlate);
        Assert.Equal((10f, 10), (Cred.armor, Shop.currentChestUpgrade));
        Assert.Equal("+ 10", Label(grey, 1));
    }

    [Fact]
    public void PantsUpgradesStopAtTen()
    {
        GameObject grey = UpgradeGreyEleventimes("Pants", Shop.UpgradePants);
        // Ten upgrades raise capped velocity from 1 to 1.2 and jump from 2.5 to 2.7, 0.02 each,
        // and the label shows the total of 0.2.
        Assert.Equal(1.2f, Cred.cappedVelocity, 4);
        Assert.Equal(2.7f, Get<DPAD>("DPAD").jumpForce, 4);
        Assert.Equal((10, "+ 0.2"), (Shop.currentPantsUpgrade, Label(grey, 1)));
    }

    [Fact]
    public void SwordUpgradesStopAtTen()
    {
        GameObject grey = UpgradeGreyEleventimes("Swords", Shop.UpgradeSword);
        Assert.Equal((15, 10, "+ 10"), (Cred.attackDamage, Shop.currentSwordUpgrade, Label(grey, 1)));
    }

    [Fact]
    public void PickaxeUpgradesStopAtTen()
    {
        GameObject grey = UpgradeGreyEleventimes("Pickaxes", Shop.UpgradePickaxe);
        // The label's + 5 is ten steps of 0.5, and the amplifier of 6 is that amount on top of 1.
        Assert.Equal((6f, 10, "+ 5"), (Cred.miningAmplifier, Shop.currentPickUpgrade, Label(grey, 1)));
    }

    [Fact]
    public void PreviousButtonsAreOnlyThoseOfTheOffersBeforeTheItem()
    {
        // Passing true shows the upgrade children of the offers before Red_Matter in the row.
        Shop.SetPreviousButtons(Offer("Swords/Red_Matter"), true);

        Transform row = Find("ShopPanel/Swords").transform;
        Assert.All(Enumerable.Range(0, 4), i => Assert.True(Shown(row.GetChild(i).gameObject, 4)));
        // Range(4, 14) covers children 4 to 17, and none of them may show it.
        Assert.All(Enumerable.Range(4, 14), i => Assert.False(Shown(row.GetChild(i).gameObject, 4)));
    }

    [Fact]
    public void ReachingTheWinZoneOpensTheShopSavesAndFreezes()
    {
        Manager.ResumeGame();
        // Mine out Cred's column down to the zone at the grid's foot.
        foreach (Transform cell in Find("GameManager").transform)
        {
            if (cell.name != "Win" && Mathf.Abs(cell.position.x - Cred.transform.position.x) < 0.01f)
            {
                UnityEngine.Object.Destroy(cell.gameObject);
            }
        }

        // Sixty frames give the fall time to reach the zone.
        Frames(60);

        Assert.True(Find("ShopPanel").activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // The starting grey helm is saved under the Helm key, and the prefs file set up for this
        // test now exists.
        Assert.Equal("Grey_Helm", PlayerPrefs.GetString("Helm"));
        Assert.True(System.IO.File.Exists(prefsFile));
    }

    [Fact]
    public void SavedEquipmentAndUpgradesComeBackInAFreshScene()
    {
        // This is enough for the green helm's 25 and one upgrade at 16, and the 20 grey pay for
        // two pickaxe upgrades at 10 each.
        Cred.AddBlocks("Green_Matter", 25 + 16);
        Shop.BuyHelm(Offer("Helms/Green_Matter"));
        Shop.UpgradeHelm(Offer("Helms/Green_Matter"));
        Cred.AddBlocks("Yellow_Matter", 50);
        Shop.BuySword(Offer("Swords/Yellow_Matter"));
        Cred.AddBlocks("Grey_Matter", 20);
        Shop.UpgradePickaxe(Offer("Pickaxes/Grey_Matter"));
        Shop.UpgradePickaxe(Offer("Pickaxes/Grey_Matter"));
        Frames(1);
        Manager.SaveGame();
        var saved = (Cred.maxHealth, Cred.attackDamage, Cred.miningAmplifier);

        // A fresh world and scene are built after the save, and the asserts below expect the saved
        // state to come back.
        Engine.Reset();
        Scene.Build();
        Frames(1);

        // Only the bought helm and sword carry (Clone), and the other slots keep their starting
        // models.
        Assert.Equal(("Green_Helm(Clone)", "Grey_ChestPlate", "Grey_Pants", "Grey_Pickaxe", "Yellow_Sword(Clone)"), (Equipped(0), Equipped(1), Equipped(2), Equipped(3), Equipped(4)));
        Assert.Equal((1, 0, 0, 0, 2), (Shop.currentHelmUpgrade, Shop.currentChestUpgrade, Shop.currentPantsUpgrade, Shop.currentSwordUpgrade, Shop.currentPickUpgrade));
        Assert.Equal(saved, (Cred.maxHealth, Cred.attackDamage, Cred.miningAmplifier));
        // The rebuilt scene starts with the shop closed.
        Assert.False(Find("ShopPanel").activeSelf);
    }
}
