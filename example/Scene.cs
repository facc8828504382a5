/*
 * Creates the whole scene in code when Build runs, parenting and placing each object through Make
 * and giving colliders through Box. Values go straight into public fields, and Set writes private
 * ones by reflection. The nine matter names and the price table drive the shop: Offers builds one
 * row per tier, and Items builds one prefab per tier, with a stats rule of the tier index k. Find
 * resolves a slash path from a root object, which is how Program addresses everything Build made.
 */
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

/// <summary>
/// The scene, built in code since scenes are not written here: every object that the scripts look
/// up or are handed, wired as the inspector would. Art is blank: plain colours and empty sprites.
/// Prefabs wait under the inactive "Prefabs" object. Creation order is the order in which the
/// engine stand-in calls the scripts and GameObject.Find looks, so the shop's "Pants" comes before
/// Cred's "Pants" slot, and the D-pad before TouchInput.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Map size in tiles; tiles are 0.25 units wide, so the map spans 3 by 2.5 units, which places
    /// the win zone and the right border.
    /// </summary>
    public const int MapWidth = 12;
    public const int MapHeight = 10;
    /// <summary>
    /// Tier k uses Matters[k % 9], so tiers 9 to 17 repeat the nine names with a "Full_" or "_2"
    /// mark; each name plus "Matter" must also be a public Text field on Player.
    /// </summary>
    static readonly string[] Matters = { "Grey", "Green", "Yellow", "Orange", "Red", "Dragon", "Diamond", "White", "Black" };
    /// <summary>
    /// One price per offer index: 18 offers read the whole table, the nine pants offers only the
    /// first nine.
    /// </summary>
    static readonly int[] Prices = { 10, 25, 50, 100, 200, 250, 500, 750, 1000, 1000, 1250, 1500, 1750, 2000, 2500, 5000, 7500, 10000 };

    public static void Build()
    {
        // The tag lets Camera.main find this camera, which Program hands to pointer events.
        Make("Main Camera", null, Vector3.zero, typeof(Camera)).tag = "MainCamera";
        Transform prefabs = Make("Prefabs", null, Vector3.zero).transform;
        // Prefab templates are made under this inactive parent, so none of them is active in the
        // hierarchy.
        prefabs.gameObject.SetActive(false);

        // The shop panel, closed, with the five kinds of offers in tier order.
        GameObject shopPanel = Make("ShopPanel", null, Vector3.zero);
        shopPanel.SetActive(false);
        Shop shop = Make("Shop", shopPanel.transform, Vector3.zero, typeof(Shop)).GetComponent<Shop>();
        foreach (string kind in new[] { "Helms", "ChestPlates", "Pants", "Swords", "Pickaxes" })
        {
            // Pants get nine offers and the other kinds eighteen, matching the item counts given
            // to Items below.
            Offers(shopPanel.transform, kind, kind == "Pants" ? 9 : 18);
        }
        // For example, k = 10 gives "Full_Green_Helm" with health 100.
        shop.helms = Items<Armor>(prefabs, 18, k => (k < 9 ? "" : "Full_") + Matters[k % 9] + "_Helm", (a, k) => a.health = 10 * k);
        shop.chestPlates = Items<Armor>(prefabs, 18, k => (k < 9 ? "" : "Full_") + Matters[k % 9] + "_ChestPlate", (a, k) => a.defense = 5 * k);
        shop.pants = Items<Armor>(prefabs, 9, k => Matters[k] + "_Pants", (a, k) => a.speed = 0.5f * k);
        // For example, k = 9 gives "Grey_Sword_2" with attackDamage 5 + 45 = 50.
        shop.swords = Items<Sword>(prefabs, 18, k => Matters[k % 9] + "_Sword" + (k < 9 ? "" : "_2"), (s, k) => s.attackDamage = 5 + 5 * k);
        // For example, k = 17 gives "Black_Pickaxe_2" with miningAmplifier 1 + 8.5 = 9.5.
        shop.pickaxes = Items<Pickaxe>(prefabs, 18, k => Matters[k % 9] + "_Pickaxe" + (k < 9 ? "" : "_2"), (p, k) => p.miningAmplifier = 1 + 0.5f * k);
        // Listed in the same order as Player.PlayerClass: warrior, mage, tank, assassin.
        shop.classSwords = new[] { new Sprite { name = "Warrior_Sword" }, new Sprite { name = "Mage_Staff" }, new Sprite { name = "Tank_Mace" }, new Sprite { name = "Assassin_Dagger" } };

        // The HUD: matter counters, health bar, equipped sword and pickaxe, cool-down labels.
        Transform hud = Make("HUD", null, new Vector3(0, 5)).transform;
        shop.hud_Sword = Make("HUD_Sword", hud, Vector3.zero, typeof(SpriteRenderer));
        shop.hud_Pickaxe = Make("HUD_Pickaxe", hud, Vector3.zero, typeof(SpriteRenderer));

        // Cred, with the five equipment slots, each holding its grey item.
        GameObject cred = Make("Cred", null, new Vector3(1.5f, 0.1f), typeof(Player), typeof(Rigidbody2D), typeof(Animator));
        cred.tag = "Player";
        // A solid box, so contacts reach Player.OnCollisionStay2D, which sets canJump.
        Box(cred, 0.2f, 0.2f, false);
        Player player = cred.GetComponent<Player>();
        shop.playerScript = player;
        player.playerClass = Player.PlayerClass.WARRIOR;
        player.playerClassMultiplier = 0.5f;
        // The chained assignment starts Cred at full health.
        player.maxHealth = player.currentHealth = 100;
        player.speed = 5;
        // MovePlayer clamps speed times dir.x to this: with speed 5, dir.x = 0.1 gives 0.5, and
        // anything above 0.2 gives 1.
        player.cappedVelocity = 1;
        player.attackForce = 1;
        player.stunForceTime = 1;
        player.attackDamage = 5;
        player.miningAmplifier = 1;
        player.anim = cred.GetComponent<Animator>();
        // Slot order fixes child indices 0 to 4; the GetChild calls below and GameController.Save
        // address slots by these indices.
        string[] slots = { "Helm", "ChestPlate", "Pants", "Pickaxe", "Sword" };
        Type[] slotTypes = { typeof(Armor), typeof(Armor), typeof(Armor), typeof(Pickaxe), typeof(Sword) };
        for (int k = 0; k < slots.Length; k++)
        {
            // Slots step down 0.025 each: y = 0.05, 0.025, 0, -0.025, -0.05.
            Transform slot = Make(slots[k], cred.transform, new Vector3(0, 0.05f - 0.025f * k)).transform;
            // Each slot starts with one grey item, e.g. "Grey_Sword", whose name is what Save
            // stores.
            Make("Grey_" + slots[k], slot, Vector3.zero, slotTypes[k], typeof(SpriteRenderer));
        }
        // Child 4 is the sword slot and child 3 the pickaxe slot; these values equal tier 0 in the
        // shop: 5 + 5 × 0 and 1 + 0.5 × 0.
        cred.transform.GetChild(4).GetChild(0).GetComponent<Sword>().attackDamage = 5;
        cred.transform.GetChild(3).GetChild(0).GetComponent<Pickaxe>().miningAmplifier = 1;
        // "Grey" maps to the field GreyMatter, and so on for all nine names.
        FieldInfo[] counters = Array.ConvertAll(Matters, m => typeof(Player).GetField(m + "Matter"));
        foreach (FieldInfo counter in counters)
        {
            // Each label is named after its field and starts at "x 0", the same format AddBlocks
            // writes.
            counter.SetValue(player, Label(counter.Name, hud, "x 0"));
        }
        player.fireBall = Make("FireBall", prefabs, Vector3.zero, typeof(Projectile));
        player.fireBall.GetComponent<Projectile>().dir = new Vector2(2, 0);
        player.fireBallPowerEffect = Make("FireBallEffect", prefabs, Vector3.zero, typeof(Destroy));
        player.fireBallPowerEffect.GetComponent<Destroy>().destroyAfter = 0.5f;

        // The level: the grid builder, with the win zone at the grid's foot as its child 0 and the
        // three hand-made levels under its child 1.
        GameObject gameManager = Make("GameManager", null, Vector3.zero, typeof(GameManager));
        GameManager manager = gameManager.GetComponent<GameManager>();
        manager.mapWidth = MapWidth;
        manager.mapHeight = MapHeight;
        // Vector3 is a struct, so the start keeps (1.5, 0.1) even after Cred moves.
        manager.playerStart = cred.transform.position;
        // x = 0.25 × 12 / 2 = 1.5 centres it under the grid and y = 0.25 × -10 = -2.5; the box
        // below is the full 3-unit width.
        GameObject win = Make("Win", gameManager.transform, new Vector3(0.25f * MapWidth / 2, -0.25f * MapHeight), typeof(Win));
        Box(win, 0.25f * MapWidth, 0.25f, false);
        win.GetComponent<Win>().shop = shopPanel;
        Transform levels = Make("CustomLevels", gameManager.transform, Vector3.zero).transform;
        var customLevels = new GameObject[3];
        for (int k = 0; k < customLevels.Length; k++)
        {
            customLevels[k] = Make("CustomLevel_" + (k + 1), levels, Vector3.zero);
            // All three levels start inactive.
            customLevels[k].SetActive(false);
            for (int i = 1; i < MapWidth; i++)
            {
                // Columns 1 to 11 at x = 0.25 × i, column 0 left open; rows at y = -0.5, -1.0 and
                // -1.5 for the three levels, each block with 50 health.
                Tile("Custom_Block", customLevels[k].transform, new Vector3(0.25f * i, -0.25f * (2 + 2 * k)), 50);
            }
        }
        var tiles = new GameObject[20];
        for (int k = 0; k < tiles.Length; k++)
        {
            // Health rises by tier: Tile_0 has 10, Tile_19 has 200.
            tiles[k] = Tile("Tile_" + k, prefabs, Vector3.zero, 10 * (k + 1));
        }
        GameObject loot = Make("Matter_Drop", prefabs, Vector3.zero, typeof(ItemDrop), typeof(Rigidbody2D));
        loot.GetComponent<ItemDrop>().lootValue = 30;
        Box(loot, 0.1f, 0.1f, false);
        var chests = new GameObject[2];
        for (int k = 0; k < chests.Length; k++)
        {
            // Chest gives 100 cash and Golden_Chest 200, both with trigger boxes and the one loot
            // prefab.
            chests[k] = Make(k == 0 ? "Chest" : "Golden_Chest", prefabs, Vector3.zero, typeof(Chest));
            Box(chests[k], 0.25f, 0.25f, true);
            Chest chest = chests[k].GetComponent<Chest>();
            chest.loot = new[] { loot };
            chest.lootCash = 100 * (k + 1);
            // Written out in full because System.Collections.Generic is not imported here.
            chest.lootCache = new System.Collections.Generic.List<GameObject>();
        }
        // attackDamage is cost / 5 and health equals cost: Orc 5 and 25, Zombie 10 and 50.
        GameObject[] enemies = { EnemyPrefab("Orc", prefabs, 25), EnemyPrefab("Zombie", prefabs, 50) };
        GameObject background = Make("Background", null, Vector3.zero);
        Make("Sky", background.transform, Vector3.zero, typeof(SpriteRenderer));
        Make("Rock", background.transform, Vector3.zero, typeof(SpriteRenderer));
        GameObject leftBorder = Make("LeftBorder", null, new Vector3(0, -5), typeof(SpriteRenderer));
        // Borders stand at x = 0 and x = 3, the map's edges; their 20-high boxes around y = -5
        // span -15 to 5.
        GameObject rightBorder = Make("RightBorder", null, new Vector3(0.25f * MapWidth, -5), typeof(SpriteRenderer));
        Box(leftBorder, 0.25f, 20, false);
        Box(rightBorder, 0.25f, 20, false);
        GameObject powerUpsUI = Make("PowerUpsUI", null, Vector3.zero);
        powerUpsUI.SetActive(false);
        // These names must match private fields on GameManager exactly; GetField returns null for
        // any other name.
        Set(manager, "tiles", tiles);
        Set(manager, "enemies", enemies);
        Set(manager, "customLevels", customLevels);
        Set(manager, "chests", chests);
        Set(manager, "waveHandle", Make("WaveHandle", null, Vector3.zero));
        Set(manager, "player", cred);
        Set(manager, "powerUpsUI", powerUpsUI);
        Set(manager, "backGround", background);
        Set(manager, "leftBorder", leftBorder);
        Set(manager, "rightBorder", rightBorder);
        Set(manager, "levelText", Make("LevelText", hud, Vector3.zero, typeof(TextMeshPro)).GetComponent<TextMeshPro>());

        // The controls, away from the level, with trigger boxes that touches find.
        GameObject dPad = Make("DPAD", null, new Vector3(-8, -8), typeof(DPAD));
        GameObject arrows = Make("UpDownArrows", null, new Vector3(-6, -8), typeof(UpDownArrows));
        GameObject aButton = Make("AButton", null, new Vector3(-4, -8), typeof(AButton));
        Box(dPad, 1.2f, 1.2f, true);
        Box(arrows, 1.2f, 1.2f, true);
        Box(aButton, 0.5f, 0.5f, true);
        DPAD pad = dPad.GetComponent<DPAD>();
        // All three controls drive the same Cred object, each with a jumpForce of 2.5.
        pad.player = arrows.GetComponent<UpDownArrows>().player = aButton.GetComponent<AButton>().player = cred;
        pad.dPad = dPad;
        pad.jumpForce = arrows.GetComponent<UpDownArrows>().jumpForce = aButton.GetComponent<AButton>().jumpForce = 2.5f;
        player.upButton = dPad;
        player.aButton = aButton;
        // p1 holds the power-up buttons and p2 the class abilities; the UI handler gets both.
        pad.p1 = Make("PowerUps", null, new Vector3(-10, -10));
        pad.p2 = Make("ClassAbilities", null, new Vector3(-10, -11));
        GameObject popUpText = Make("PopUpText", prefabs, Vector3.zero, typeof(TextMeshPro), typeof(DamagePopUp));
        GameObject effect = Make("AbilityEffect", prefabs, Vector3.zero, typeof(Destroy));
        // The effect template's timer is off, leaving destroyAfter unused until something enables
        // it.
        effect.GetComponent<Destroy>().enabled = false;
        effect.GetComponent<Destroy>().destroyAfter = 0.5f;
        GameObject bomb = Make("Bomb", prefabs, Vector3.zero, typeof(Rigidbody2D));
        Box(bomb, 0.1f, 0.1f, false);
        // One button per PowerUpType: the first seven under PowerUps, the rest under
        // ClassAbilities, at x = 0.5 × (k % 7); k = 8 lands second under ClassAbilities at x =
        // 0.5.
        var types = (PowerUp.PowerUpType[])Enum.GetValues(typeof(PowerUp.PowerUpType));
        for (int k = 0; k < types.Length; k++)
        {
            // The player's choice: attackPlus fires with Shift, superSlash with F.
            GameObject button = Make(types[k].ToString(), (k < 7 ? pad.p1 : pad.p2).transform, new Vector3(0.5f * (k % 7), 0), typeof(PowerUp), typeof(PowerUpTouch));
            button.SetActive(types[k] == PowerUp.PowerUpType.attackPlus || types[k] == PowerUp.PowerUpType.superSlash);
            Box(button, 0.4f, 0.4f, true);
            PowerUp powerUp = button.GetComponent<PowerUp>();
            powerUp.powerUpType = types[k];
            powerUp.maxCoolDown = 5;
            // Lifetime starts full, equal to its maximum of 3, with a 5-second cooldown.
            powerUp.maxAbilityLifeTime = powerUp.abilityLifeTime = 3;
            powerUp.aButton = aButton.GetComponent<AButton>();
            powerUp.popUpText = popUpText;
            powerUp.abilityParticleEffect = effect;
            powerUp.bomb = bomb;
            // Each button carries its own empty cooldown label.
            powerUp.coolDownText = Label("CoolDown", button.transform, "");
        }
        Make("TouchInput", null, Vector3.zero, typeof(TouchInput));

        UIHandler ui = Make("UIHandler", null, Vector3.zero, typeof(UIHandler)).GetComponent<UIHandler>();
        ui.shopPanel = shopPanel;
        ui.dPad = dPad;
        ui.ABButton = aButton;
        ui.powerUps = pad.p1;
        ui.classAbilities = pad.p2;
        ui.healthBar = Make("HealthBar", hud, Vector3.zero);
        ui.coolDownText1 = Make("CoolDownText1", hud, Vector3.zero);
        ui.coolDownText2 = Make("CoolDownText2", hud, Vector3.zero);
        Make("GameController", null, Vector3.zero, typeof(GameController)).GetComponent<GameController>().shop = shop;
        Make("AchievementSystem", null, Vector3.zero, typeof(AchievementSystem));
        GameObject tutorial = Make("Tutorial", null, Vector3.zero, typeof(TutorialWindow));
        for (int k = 1; k <= 4; k++)
        {
            // Only Slide_1 starts shown.
            Make("Slide_" + k, tutorial.transform, Vector3.zero).SetActive(k == 1);
        }

        // The dragon's cave: a tilemap of rock with a box, the dragon resting on its top.
        GameObject cave = Make("DragonCave", null, new Vector3(20, 0), typeof(Tilemap));
        Box(cave, 6, 6, false);
        var rock = new TileBase { name = "Rock" };
        // Cells -3 to 2 on both axes give 36 rock tiles.
        for (int x = -3; x < 3; x++)
        {
            for (int y = -3; y < 3; y++)
            {
                cave.GetComponent<Tilemap>().SetTile(new Vector3Int(x, y, 0), rock);
            }
        }
        GameObject dragon = Make("RedDragon", cave.transform, new Vector3(0, 3.2f), typeof(Dragon), typeof(Enemy), typeof(Rigidbody2D));
        Box(dragon, 1, 1, false);
        // No gravity, so the dragon stays where it is placed.
        dragon.GetComponent<Rigidbody2D>().gravityScale = 0;
        // Health starts full at 500.
        dragon.GetComponent<Enemy>().maxHealth = dragon.GetComponent<Enemy>().currentHealth = 500;
        Dragon dragonScript = dragon.GetComponent<Dragon>();
        dragonScript.projectile = Make("DragonFire", prefabs, Vector3.zero, typeof(Projectile));
        dragonScript.projectileSpawn = Make("ProjectileSpawn", dragon.transform, Vector3.zero).transform;
        Make("Muzzle", dragonScript.projectileSpawn, new Vector3(0, 0.6f));

        // The towers and the virtual joystick, whose body walks into the ice tower's trigger.
        GameObject shot = Make("TowerShot", prefabs, Vector3.zero);
        // Both towers share the one TowerShot template and have 3D trigger boxes, unlike the 2D
        // colliders elsewhere.
        TowerAt("IceTower", new Vector3(42, 0, 0), Tower.TowerType.IceTower, shot);
        TowerAt("FireTower", new Vector3(46, 0, 0), Tower.TowerType.FireTower, shot);
        GameObject stick = Make("VirtualJoystick", null, new Vector3(30, 0), typeof(RectTransform), typeof(Image), typeof(VirtualJoystick));
        ((RectTransform)stick.transform).sizeDelta = new Vector2(200, 200);
        Make("Knob", stick.transform, Vector3.zero, typeof(RectTransform), typeof(Image));
        GameObject body = Make("JoystickBody", null, new Vector3(40, 0, 0), typeof(Rigidbody), typeof(BoxCollider), typeof(VirtualJoystickTest));
        // inputSource is private, so Set links the body to the joystick.
        Set(body.GetComponent<VirtualJoystickTest>(), "inputSource", stick.GetComponent<VirtualJoystick>());

        Make("Ads", null, Vector3.zero, typeof(BannerAd), typeof(UnityAds));
    }

    /// <summary>The object at the path of names from a root object, active or not.</summary>
    public static GameObject Find(string path)
    {
        // The first segment names a root object, and the rest goes to Transform.Find, which walks
        // any further slashes: "Cred/Sword/Grey_Sword" looks up "Sword/Grey_Sword" under Cred.
        string[] parts = path.Split('/', 2);
        // When roots share a name, the first in GetRootGameObjects wins.
        GameObject root = Array.Find(UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects(), go => go.name == parts[0]);
        // Null when the root or any child on the path is missing; Program turns that into an
        // error.
        return parts.Length == 1 || root == null ? root : root.transform.Find(parts[1])?.gameObject;
    }

    static GameObject Make(string name, Transform parent, Vector3 localPosition, params Type[] components)
    {
        var go = new GameObject(name, components);
        // worldPositionStays is false, so the position set next is relative to the parent; a null
        // parent makes a root object.
        go.transform.SetParent(parent, false);
        go.transform.localPosition = localPosition;
        return go;
    }

    static void Box(GameObject go, float width, float height, bool trigger)
    {
        // Each call adds a new collider, so calling Box twice gives two boxes.
        BoxCollider2D box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
    }

    static Text Label(string name, Transform parent, string text)
    {
        Text label = Make(name, parent, Vector3.zero, typeof(Text)).GetComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>What the inspector does for a private serialized field.</summary>
    static void Set(object target, string field, object value)
    {
        // Only non-public instance fields declared on the object's own type are found.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>One offer: 0 icon, 1 bonus, 2 buy button, 3 price, 4 upgrade button; the first is owned.</summary>
    static void Offers(Transform panel, string kind, int count)
    {
        Transform container = Make(kind, panel, Vector3.zero).transform;
        for (int k = 0; k < count; k++)
        {
            // Offers are named "Grey_Matter" to "Black_Matter", then again with "_2"; children are
            // added in the order the summary numbers them.
            Transform offer = Make(Matters[k % 9] + "_Matter" + (k < 9 ? "" : "_2"), container, Vector3.zero).transform;
            Make("Icon", offer, Vector3.zero, typeof(SpriteRenderer));
            Label("Bonus", offer, "+ 0");
            // Buy shows on every offer but the first, and Upgrade only on the first, the owned
            // one.
            Make("Buy", offer, Vector3.zero).SetActive(k > 0);
            // Prices read "x 10", "x 25" and so on by offer index.
            Label("Price", offer, "x " + Prices[k]);
            Make("Upgrade", offer, Vector3.zero).SetActive(k == 0);
        }
    }

    static T[] Items<T>(Transform prefabs, int count, Func<int, string> name, Action<T, int> stats) where T : Component
    {
        var items = new T[count];
        for (int k = 0; k < count; k++)
        {
            GameObject item = Make(name(k), prefabs, Vector3.zero, typeof(T), typeof(SpriteRenderer));
            // Colour runs from (0, 0.5, 1) at k = 0 to (1, 0.5, 0) at k = 17; the nine pants stop
            // at 8/17.
            item.GetComponent<SpriteRenderer>().color = new Color(k / 17f, 0.5f, 1 - k / 17f, 1);
            items[k] = item.GetComponent<T>();
            // The stats rule runs after the item exists, with the same k that named it.
            stats(items[k], k);
        }
        return items;
    }

    static GameObject Tile(string name, Transform parent, Vector3 localPosition, int health)
    {
        GameObject tile = Make(name, parent, localPosition, typeof(Block), typeof(SpriteRenderer));
        tile.layer = LayerMask.NameToLayer("Ground");
        Box(tile, 0.25f, 0.25f, false);
        // Blocks start at full health.
        tile.GetComponent<Block>().maxHealth = tile.GetComponent<Block>().health = health;
        return tile;
    }

    static GameObject EnemyPrefab(string name, Transform prefabs, int cost)
    {
        GameObject enemy = Make(name, prefabs, Vector3.zero, typeof(Enemy), typeof(Rigidbody2D));
        Box(enemy, 0.2f, 0.2f, false);
        Enemy stats = enemy.GetComponent<Enemy>();
        stats.enemyCost = cost;
        // Integer division: 25 gives 5 and 50 gives 10.
        stats.attackDamage = cost / 5;
        stats.maxHealth = stats.currentHealth = cost;
        return enemy;
    }

    static void TowerAt(string name, Vector3 position, Tower.TowerType type, GameObject projectile)
    {
        GameObject go = Make(name, null, position, typeof(Tower), typeof(BoxCollider));
        go.GetComponent<BoxCollider>().isTrigger = true;
        Tower tower = go.GetComponent<Tower>();
        tower.towerType = type;
        tower.maxSlowTime = 1;
        // Towers slow for 1 second and wait 2 between abilities.
        tower.maxAbilityCoolDown = 2;
        tower.projectile = projectile;
    }
}
