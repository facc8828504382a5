/*
 * Runs a chest-plate purchase from a shop entry. The clicked entry's name picks one of seventeen
 * cases, and each case is tied to a fixed prefab index from 1 to 17 in chestPlates and to a key in
 * playerScript.blocks. The price is read back from the entry's own price label. A case acts only
 * when the player holds at least that many blocks of its key. A successful purchase toggles UI
 * children on the entry and on sibling entries before it, overwrites playerScript.armor, swaps the
 * plate model under the player's child 1, deducts blocks, refreshes the matching counter label,
 * rewrites the price label and sets currentChestUpgrade to 0. Names ending in _2 spend the
 * resource named without that suffix.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public partial class Shop : MonoBehaviour {

    /// <summary>
    /// item is the shop entry GameObject. Its name selects the case, and its children are reached
    /// by index: children 2 and 4 are toggled, and child 3 holds the price Text. Nothing is
    /// returned. A purchase that fails the balance test, or a name with no case, changes no state
    /// at all.
    /// </summary>
    public void BuyChestPlate(GameObject item) {
        string itemName = item.name;
        // The price is parsed before the switch, so every call needs child 3 to carry a Text whose
        // text, after its first character, is an integer; otherwise int.Parse throws before any
        // case is reached. Substring(1) drops exactly one leading character. This method later
        // writes labels such as "x 20", and Substring(1) then yields " 20", which int.Parse
        // accepts because its default style allows leading white space.
        int itemcost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));
        // There is no default branch, so a name that matches no case falls through and the call
        // ends after the parse.
        switch (itemName) {
            // Green_Matter is the lowest base tier. It uses chestPlates[1] and clears children 2
            // and 4 of sibling 0 only. Each later base tier up to White_Matter widens that
            // clearing by one more sibling index.
            case "Green_Matter":
                // The affordability test is inclusive. Holding exactly the price is enough and
                // leaves a balance of 0.
                if (itemcost <= playerScript.blocks[itemName]) {
                    // The entry's own child 2 is hidden and its child 4 shown. Children 2 and 4 of
                    // the listed earlier siblings are hidden as well. Sibling entries past the
                    // listed indices are not touched, so their children keep whatever state they
                    // had.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Armor is assigned, not added, so the previous plate's value is replaced
                    // outright. The class bonus is defense times playerClassMultiplier, cast to
                    // int, which truncates; it is 0 for MAGE and ASSASSIN. With defense 10 and a
                    // multiplier of 0.5, a WARRIOR-style class gets 10 + 5 = 15, while a mage gets
                    // 10.
                    playerScript.armor = chestPlates[1].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[1].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    // Unity's Destroy is deferred to the end of the frame, so the old plate
                    // remains child 0 of the slot until then, and the new copy is added after it.
                    // The slot (player child 1) must already hold at least one child, or
                    // GetChild(0) throws.
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    // The copy is parented to the player's child 1 and placed at that slot's world
                    // position. Its rotation keeps only the player's yaw (eulerAngles.y), so any
                    // pitch or roll of the player is not applied to the plate.
                    Instantiate(chestPlates[1], playerScript.gameObject.transform.GetChild(1).position, Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1));
                   
                    // Blocks are deducted only after the model swap. The counter label on the next
                    // line reads the dictionary again, so it shows the balance after the
                    // deduction.
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"];
                    // The price label is rebuilt from the price just paid: cost / 1.5, truncated,
                    // with a floor of 10. A cost of 30 becomes 20. A cost of 15 gives exactly
                    // 10.0, which fails the strict > test and yields 10. A cost of 12 gives 8 and
                    // is raised to 10.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    // currentChestUpgrade is set to 0 after every successful purchase, in every
                    // case of this switch.
                    currentChestUpgrade = 0;

                }
                break;
            // Yellow_Matter repeats the Green_Matter steps with chestPlates[2] and clears children
            // 2 and 4 on siblings 0 and 1.
            case "Yellow_Matter":
                // The lookup and the deduction use the entry name unchanged, so the key checked is
                // Yellow_Matter.
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same armor rule as the first tier, with the defense read from
                    // chestPlates[2]; the value replaces whatever armor the player had.
                    playerScript.armor = chestPlates[2].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[2].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    Instantiate(chestPlates[2], playerScript.gameObject.transform.GetChild(1).position, Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1));
                    playerScript.blocks[itemName] -= itemcost;
                    // Only the YellowMatter counter is refreshed; other resource labels are left
                    // as they were.
                    playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Orange_Matter uses chestPlates[3] and clears siblings 0 to 2 before showing its own
            // child 4.
            case "Orange_Matter":
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // The defense is read twice from the prefab's Armor component, once as the
                    // base and once for the class bonus. The prefab must carry an Armor component
                    // for this line to run.
                    playerScript.armor = chestPlates[3].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[3].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    Instantiate(chestPlates[3], playerScript.gameObject.transform.GetChild(1).position, Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1));
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"];
                    // The new price label derives from the cost paid here, not from the current
                    // balance. A cost of 45 becomes "x 30".
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Red_Matter uses chestPlates[4] and clears siblings 0 to 3.
            case "Red_Matter":
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[4].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[4].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    Instantiate(chestPlates[4], playerScript.gameObject.transform.GetChild(1).position, Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1));
                    // The deduction happens only inside the affordability branch, so the balance
                    // cannot go below 0 through this case.
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Dragon_Matter uses chestPlates[5] and clears siblings 0 to 4.
            case "Dragon_Matter":
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[5].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[5].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    // Dragon_Matter is the only base tier that offsets the spawn point, adding
                    // 0.015 to the slot's world x. Because this is a world-axis shift rather than
                    // a shift along the slot's own axis, where it lands relative to the player
                    // depends on the player's facing at purchase time.
                    Instantiate(chestPlates[5], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x + 0.015f, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1));
                    playerScript.blocks[itemName] -= itemcost;
                    // Refreshes the DragonMatter counter from the post-deduction balance.
                    playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Diamond_Matter uses chestPlates[6] and clears siblings 0 to 5.
            case "Diamond_Matter":
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[6].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[6].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    // The Vector3 is rebuilt from the slot's world position with no offset, so
                    // this plate spawns exactly at the slot, as in the first four tiers.
                    Instantiate(chestPlates[6], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1));
                    playerScript.blocks[itemName] -= itemcost;
                    // Refreshes the DiamondMatter counter from the post-deduction balance.
                    playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // White_Matter uses chestPlates[7] and clears siblings 0 to 6, the widest explicit
            // clearing in the switch.
            case "White_Matter":
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(6).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(6).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[7].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[7].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    // Like the Diamond tier, this spawns at the slot's unshifted world position.
                    Instantiate(chestPlates[7], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1));
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    // The reset happens even when this tier was already owned, since nothing here
                    // checks prior ownership.
                    currentChestUpgrade = 0;
                }
                break;
            // Black_Matter uses chestPlates[8] and is the first case that does not list its
            // earlier siblings one by one.
            case "Black_Matter":
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // SetPreviousButtons is called with the entry and false where the earlier
                    // cases hide sibling children directly. Sibling 7's child 4 is then hidden
                    // explicitly on the following line.
                    SetPreviousButtons(item, false);
                    item.transform.parent.GetChild(7).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // The rule is the same as the earlier tiers: base defense plus the class
                    // bonus, except for MAGE and ASSASSIN.
                    playerScript.armor = chestPlates[8].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[8].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    // Spawns at the slot's world position with no offset, as the Diamond and White
                    // tiers do.
                    Instantiate(chestPlates[8], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1));
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"];
                    // Same price rewrite as every case: a cost of 60 becomes "x 40".
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // The _2 cases form a second run that uses chestPlates[9] through chestPlates[17].
            // Each remaps itemName to its base key before the lookup, so Grey_Matter_2 checks and
            // spends Grey_Matter blocks and refreshes the GreyMatter label. Only the local
            // variable changes; the GameObject's name stays as it was.
            case "Grey_Matter_2":
                itemName = "Grey_Matter";
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Earlier entries are handled only through SetPreviousButtons here. No sibling
                    // child is cleared directly, unlike the Black_Matter case.
                    SetPreviousButtons(item, false);

                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[9].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[9].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    // The world position passed to Instantiate is overridden right away by setting
                    // localPosition to (0.016, 0, 0). The final place is therefore 0.016 along the
                    // slot's own x axis and at its origin on y and z, whatever the player's
                    // facing. Instantiate returns the new copy, which is what the chained
                    // .gameObject.transform reaches.
                    Instantiate(chestPlates[9], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x + 0.016f, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1)).gameObject.transform.localPosition = new Vector3(0.016f, 0,0);
                    playerScript.blocks[itemName] -= itemcost;
                    // Because itemName was remapped, the Grey_Matter key is read for the label as
                    // well as for the deduction.
                    playerScript.GreyMatter.text = "x " + playerScript.blocks["Grey_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Green_Matter_2 remaps to Green_Matter, so it draws on the same balance and updates
            // the same counter label as the first-tier Green_Matter case, but it spawns
            // chestPlates[10].
            case "Green_Matter_2":
                itemName = "Green_Matter";
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);

                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[10].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[10].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    // The same localPosition override as the Grey tier places this plate at 0.016
                    // on the slot's local x.
                    Instantiate(chestPlates[10], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x + 0.016f, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1)).gameObject.transform.localPosition = new Vector3(0.016f, 0, 0);
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Yellow_Matter_2 remaps to Yellow_Matter and uses chestPlates[11].
            case "Yellow_Matter_2":
                itemName = "Yellow_Matter";
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);

                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Uses the same armor rule as every tier; only the prefab index differs, here
                    // 11.
                    playerScript.armor = chestPlates[11].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[11].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    Instantiate(chestPlates[11], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x + 0.016f, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1)).gameObject.transform.localPosition = new Vector3(0.016f, 0, 0);
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Orange_Matter_2 remaps to Orange_Matter and uses chestPlates[12].
            case "Orange_Matter_2":
                itemName = "Orange_Matter";
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);

                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[12].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[12].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    Instantiate(chestPlates[12], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x + 0.016f, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1)).gameObject.transform.localPosition = new Vector3(0.016f, 0, 0);
                    // The deduction comes from the shared Orange_Matter balance, so buying this
                    // entry lowers what is left for the first-tier Orange entry as well.
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Red_Matter_2 remaps to Red_Matter and uses chestPlates[13].
            case "Red_Matter_2":
                itemName = "Red_Matter";
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);

                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[13].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[13].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    // The local offset of (0.016, 0, 0) is applied after parenting, so it is
                    // measured in the slot's space.
                    Instantiate(chestPlates[13], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x + 0.016f, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1)).gameObject.transform.localPosition = new Vector3(0.016f, 0, 0);
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Dragon_Matter_2 remaps to Dragon_Matter and uses chestPlates[14]. Unlike the base
            // Dragon tier's world-x shift, its offset is set in local space.
            case "Dragon_Matter_2":
                itemName = "Dragon_Matter";
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);

                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[14].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[14].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    Instantiate(chestPlates[14], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x + 0.016f, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1)).gameObject.transform.localPosition = new Vector3(0.016f, 0, 0);
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Diamond_Matter_2 remaps to Diamond_Matter and uses chestPlates[15].
            case "Diamond_Matter_2":
                itemName = "Diamond_Matter";
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);

                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[15].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[15].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    Instantiate(chestPlates[15], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x + 0.016f, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1)).gameObject.transform.localPosition = new Vector3(0.016f, 0, 0);
                    playerScript.blocks[itemName] -= itemcost;
                    // Refreshes the shared DiamondMatter counter after the deduction.
                    playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // White_Matter_2 remaps to White_Matter and uses chestPlates[16].
            case "White_Matter_2":
                itemName = "White_Matter";
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);

                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[16].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[16].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    Instantiate(chestPlates[16], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x + 0.016f, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1)).gameObject.transform.localPosition = new Vector3(0.016f, 0, 0);
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"];
                    // The price rewrite only touches this entry's label; the White_Matter entry in
                    // the first run keeps its own price.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    currentChestUpgrade = 0;
                }
                break;
            // Black_Matter_2 remaps to Black_Matter and uses chestPlates[17], the highest prefab
            // index this method reads, so chestPlates needs at least 18 elements for this case.
            case "Black_Matter_2":
                itemName = "Black_Matter";
                if (itemcost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);

                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.armor = chestPlates[17].GetComponent<Armor>().defense + (int)(playerScript.playerClass == Player.PlayerClass.MAGE || playerScript.playerClass == Player.PlayerClass.ASSASSIN ? 0 : chestPlates[17].GetComponent<Armor>().defense * playerScript.playerClassMultiplier);
                    GameObject.Destroy(playerScript.gameObject.transform.GetChild(1).GetChild(0).gameObject);
                    Instantiate(chestPlates[17], new Vector3(playerScript.gameObject.transform.GetChild(1).position.x + 0.016f, playerScript.gameObject.transform.GetChild(1).position.y, playerScript.gameObject.transform.GetChild(1).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(1)).gameObject.transform.localPosition = new Vector3(0.016f, 0, 0);
                    // This deduction comes from the Black_Matter balance that is shared with the
                    // first-tier Black entry.
                    playerScript.blocks[itemName] -= itemcost;
                    playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((itemcost / 1.5 > 10) ? (int)(itemcost / 1.5) : 10);
                    // Like every case, this ends with currentChestUpgrade at 0 and then leaves the
                    // switch.
                    currentChestUpgrade = 0;
                }
                break;
        }
    }
}
