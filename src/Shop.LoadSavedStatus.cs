/*
 * Rebuilds saved equipment by replaying purchases and upgrades through the shop's own Buy and
 * Upgrade methods. For each of five slots, in the order helm, chest plate, pants, sword, pickaxe,
 * a string switch maps the saved item name to a child index under a container looked up by name.
 * Each matched case grants blocks of one matter type through playerScript.AddBlocks, buys that
 * child unless it is the default item, then grants and upgrades once per saved upgrade. The
 * per-upgrade grant starts at the purchase grant divided by 1.5 and shrinks by that factor on each
 * pass, but not below 10.
 */
using UnityEngine;

public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// Parameters pair up by slot: each name selects which item to rebuild, and the matching int is
    /// how many upgrades to replay on it. The parent object is made active before any lookup
    /// because GameObject.Find only returns active objects, so any container that sits under that
    /// parent can only be found while it is on; the parent is switched off again after the pickaxe
    /// switch. A null or unrecognised name matches no case and leaves that slot untouched, and its
    /// upgrade count is then not read at all.
    /// </summary>
    public void LoadSavedStatus(string currentHelm, string currentChestplate, string currentPants, string currentSword, string currentPickaxe, 
    int helmUpgrade, int chestPlateUpgrade, int pantsUpgrade, int swordUpgrade, int pickaxeUpgrade)
    {
        // Enable Shop Panel
        transform.parent.gameObject.SetActive(true);
        //Helms
        switch (currentHelm)
        {
            // default Helm
            case "Grey_Helm":
                // The default helm is matched without a "(Clone)" suffix and has no purchase step,
                // only upgrades. Its per-upgrade grant is a flat 10 Grey_Matter that does not
                // decay, so a helmUpgrade of 3 grants 30 in total across three UpgradeHelm calls;
                // zero or a negative count skips the loop.
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    // The grant comes before the upgrade call, so the blocks are already on the
                    // player when UpgradeHelm runs.
                    playerScript.AddBlocks("Grey_Matter", 10);
                    // GameObject.Find runs again on every pass and returns null when no active
                    // object is named Helms, in which case reading transform throws. GetChild(0)
                    // selects by sibling order, so the default helm must stay the first child of
                    // Helms.
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(0).gameObject);
                    // One log line per replayed upgrade, so the number of lines in the console
                    // equals helmUpgrade for the default helm.
                    Debug.Log("Helm Upgraded");
                }
                break;
            // Green Helm
            case "Green_Helm(Clone)":
                // Bought items get two kinds of grant: one sized for the purchase, given just
                // before BuyHelm, and one per upgrade inside the loop. For the Green helm the
                // purchase grant is 25 Green_Matter.
                playerScript.AddBlocks("Green_Matter", 25);
                // Index 1 ties this case to a fixed sibling position under Helms; the bought cases
                // use indices 1 up to 17 in case order, so reordering those children changes which
                // helm each saved name buys. Transform.GetChild throws if Helms has fewer children
                // than the index needs.
                BuyHelm(GameObject.Find("Helms").transform.GetChild(1).gameObject);

                // The first upgrade grant is the purchase grant over 1.5, truncated: 25 / 1.5 =
                // 16.67 gives 16. The same relation holds for every bought case in the method, for
                // example 50 gives 33, 1750 gives 1166 and 10000 gives 6666.
                int greenPrice = 16;

                // greenPrice is declared inside this case, so it restarts at 16 on every call of
                // LoadSavedStatus and carries no value over from an earlier load.
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    // The grant uses the current greenPrice, and only afterwards is the value
                    // shrunk for the next pass, so the first upgrade gets the full 16.
                    playerScript.AddBlocks("Green_Matter", greenPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(1).gameObject);
                    // Dividing by 1.5f makes the arithmetic float, and the cast to int then
                    // truncates. If the quotient is not above 10, the next grant is set to 10
                    // instead. Green runs 16, then 16 / 1.5 = 10.67 truncates to 10, then 10 / 1.5
                    // = 6.67 falls back to 10, so five upgrades grant 16 + 10 + 10 + 10 + 10 = 56
                    // Green_Matter on top of the 25 for the purchase.
                    greenPrice = greenPrice / 1.5f > 10 ? (int)(greenPrice / 1.5f) : 10;
                }
                break;
            // Yellow Helm
            case "Yellow_Helm(Clone)":
                // Same pattern with Yellow_Matter and child index 2: 50 for the purchase, and a
                // first upgrade grant of 33 derived from it.
                playerScript.AddBlocks("Yellow_Matter", 50);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(2).gameObject);

                int yellowPrice = 33;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(2).gameObject);
                    // Trace: 33 / 1.5 = 22; 22 / 1.5 = 14.67 truncates to 14; 14 / 1.5 = 9.33 is
                    // not above 10, so the fourth and later upgrades each grant 10. Three upgrades
                    // grant 33 + 22 + 14 = 69.
                    yellowPrice = yellowPrice / 1.5f > 10 ? (int)(yellowPrice / 1.5f) : 10;
                }
                break;
            // Orange Helm
            case "Orange_Helm(Clone)":
                // Orange grants 100 Orange_Matter before buying child 3.
                playerScript.AddBlocks("Orange_Matter", 100);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(3).gameObject);

                int orangePrice = 66;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangePrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(3).gameObject);
                    // The sequence here is 66, 44, 29, 19, 12, and then 12 / 1.5 = 8 drops under
                    // the floor, so every further grant is 10. The floor is reached on the sixth
                    // upgrade.
                    orangePrice = orangePrice / 1.5f > 10 ? (int)(orangePrice / 1.5f) : 10;
                }
                break;
            // Red Helm
            case "Red_Helm(Clone)":
                // Red: 200 Red_Matter before buying child 4, with a first upgrade grant of 133.
                playerScript.AddBlocks("Red_Matter", 200);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(4).gameObject);

                int redPrice = 133;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(4).gameObject);
                    // Trace from 133: 88 (88.67 truncated), 58, 38, 25, 16, then 10. Because
                    // truncation happens on every pass, the values fall slightly faster than
                    // repeated exact division by 1.5 would give.
                    redPrice = redPrice / 1.5f > 10 ? (int)(redPrice / 1.5f) : 10;
                }
                break;
            // Dragon Helm
            case "Dragon_Helm(Clone)":
                // Dragon uses Dragon_Matter for child 5, granting 250 before the purchase.
                playerScript.AddBlocks("Dragon_Matter", 250);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(5).gameObject);

                int dragonPrice = 166;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(5).gameObject);
                    // From 166 the grants run 110, 73, 48, 32, 21, 14, then 10, so the eighth
                    // upgrade is the first at the floor.
                    dragonPrice = dragonPrice / 1.5f > 10 ? (int)(dragonPrice / 1.5f) : 10;
                }
                break;
            // Diamond Helm
            case "Diamond_Helm(Clone)":
                // Diamond at child 6: 500 Diamond_Matter for the purchase, 333 for the first
                // upgrade.
                playerScript.AddBlocks("Diamond_Matter", 500);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(6).gameObject);

                int diamondPrice = 333;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(6).gameObject);
                    // 333, 222, 148, 98, 65, 43, 28, 18, 12, then the floor of 10 from the tenth
                    // upgrade on.
                    diamondPrice = diamondPrice / 1.5f > 10 ? (int)(diamondPrice / 1.5f) : 10;
                }
                break;
            // White Helm
            case "White_Helm(Clone)":
                // White at child 7 takes 750 White_Matter before BuyHelm.
                playerScript.AddBlocks("White_Matter", 750);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(7).gameObject);

                int whitePrice = 500;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whitePrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(7).gameObject);
                    // 500 divides to 333.33, truncated to 333, after which this sequence is the
                    // Diamond one shifted by a pass: 222, 148, 98 and so on down to 10.
                    whitePrice = whitePrice / 1.5f > 10 ? (int)(whitePrice / 1.5f) : 10;
                }
                break;
            // Black Helm
            case "Black_Helm(Clone)":
                // Black at child 8 takes 1000 Black_Matter up front; it is the last of the
                // single-colour bought helms before the Full_ cases start at index 9.
                playerScript.AddBlocks("Black_Matter", 1000);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(8).gameObject);

                int blackPrice = 666;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(8).gameObject);
                    // 666 gives 444, 296, 197, 131, 87, 58, 38, 25, 16 and then 10, so the floor
                    // arrives on the eleventh upgrade.
                    blackPrice = blackPrice / 1.5f > 10 ? (int)(blackPrice / 1.5f) : 10;
                }
                break;
            // Full Grey Helm
            case "Full_Grey_Helm(Clone)":
                // Full_Grey draws on Grey_Matter, the same matter the default helm's upgrades use,
                // but with the Black amounts: 1000 before buying child 9 and 666 for the first
                // upgrade.
                playerScript.AddBlocks("Grey_Matter", 1000);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(9).gameObject);

                int greyPrice = 666;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", greyPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(9).gameObject);
                    // greyPrice therefore follows the same 666, 444, 296 sequence as blackPrice in
                    // the Black case, only granted as Grey_Matter.
                    greyPrice = greyPrice / 1.5f > 10 ? (int)(greyPrice / 1.5f) : 10;
                }
                break;
            // Full Green Helm
            case "Full_Green_Helm(Clone)":
                // Full_Green at child 10 grants 1250 Green_Matter, fifty times the 25 of the plain
                // Green case.
                playerScript.AddBlocks("Green_Matter", 1250);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(10).gameObject);

                // All sections of one switch statement share a single declaration space in C#, so
                // this case cannot declare another greenPrice; hence fullGreenPrice. The short
                // names can be reused in the next switch, which is a separate block.
                int fullGreenPrice = 833;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", fullGreenPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(10).gameObject);
                    // 833, 555, 370, 246, 164, 109, 72, 48, 32, 21, 14, then 10 from the twelfth
                    // upgrade.
                    fullGreenPrice = fullGreenPrice / 1.5f > 10 ? (int)(fullGreenPrice / 1.5f) : 10;
                }
                break;
            // Full Yellow Helm
            case "Full_Yellow_Helm(Clone)":
                // Full_Yellow at child 11: 1500 Yellow_Matter up front, then 1000 for the first
                // upgrade.
                playerScript.AddBlocks("Yellow_Matter", 1500);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(11).gameObject);

                // yellowFullPrice only has to differ from yellowPrice, declared in the Yellow case
                // of this same switch.
                int yellowFullPrice = 1000;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowFullPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(11).gameObject);
                    // 1000 gives 666 (666.67 truncated), 444, 296, 197, and from there the same
                    // values as the Black sequence.
                    yellowFullPrice = yellowFullPrice / 1.5f > 10 ? (int)(yellowFullPrice / 1.5f) : 10;
                }
                break;
            // Full Orange Helm
            case "Full_Orange_Helm(Clone)":
                // Full_Orange at child 12 with 1750 Orange_Matter before the purchase.
                playerScript.AddBlocks("Orange_Matter", 1750);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(12).gameObject);

                int orangeFullPrice = 1166;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeFullPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(12).gameObject);
                    // 1166, 777, 518, 345, 230, 153, 102, 68, 45, 30, 20, 13, then 13 / 1.5 = 8.67
                    // falls to the floor of 10.
                    orangeFullPrice = orangeFullPrice / 1.5f > 10 ? (int)(orangeFullPrice / 1.5f) : 10;
                }
                break;
            // Full Red Helm
            case "Full_Red_Helm(Clone)":
                // Full_Red at child 13 with 2000 Red_Matter before BuyHelm.
                playerScript.AddBlocks("Red_Matter", 2000);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(13).gameObject);

                int redFullPrice = 1333;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redFullPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(13).gameObject);
                    // 1333, 888, 592, 394, 262, 174, 116, 77, 51, 34, 22, 14, 10: the floor
                    // arrives on the thirteenth upgrade.
                    redFullPrice = redFullPrice / 1.5f > 10 ? (int)(redFullPrice / 1.5f) : 10;
                }
                break;
            // Full Dragon Helm
            case "Full_Dragon_Helm(Clone)":
                // Full_Dragon at child 14 with 2500 Dragon_Matter.
                playerScript.AddBlocks("Dragon_Matter", 2500);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(14).gameObject);

                int dragonFullPrice = 1666;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonFullPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(14).gameObject);
                    // 1666, 1110, 740, 493, 328, 218, 145, 96, 64, 42, 28, 18, 12, then 10; at 12,
                    // the quotient 8 is what triggers the floor.
                    dragonFullPrice = dragonFullPrice / 1.5f > 10 ? (int)(dragonFullPrice / 1.5f) : 10;
                }
                break;
            // Full Diamond Helm
            case "Full_Diamond_Helm(Clone)":
                // Full_Diamond at child 15 with 5000 Diamond_Matter, ten times the plain Diamond
                // purchase grant.
                playerScript.AddBlocks("Diamond_Matter", 5000);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(15).gameObject);

                int diamondFullPrice = 3333;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondFullPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(15).gameObject);
                    // 3333, 2222, 1481, 987, 658 and onward; a helmUpgrade of 2 grants 3333 + 2222
                    // = 5555 Diamond_Matter besides the 5000 for the purchase.
                    diamondFullPrice = diamondFullPrice / 1.5f > 10 ? (int)(diamondFullPrice / 1.5f) : 10;
                }
                break;
            // Full White Helm
            case "Full_White_Helm(Clone)":
                // Full_White at child 16 with 7500 White_Matter.
                playerScript.AddBlocks("White_Matter", 7500);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(16).gameObject);

                int whiteFullPrice = 5000;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteFullPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(16).gameObject);
                    // 5000 divides to 3333.33, truncated to 3333, so from the second upgrade this
                    // follows the Full_Diamond sequence.
                    whiteFullPrice = whiteFullPrice / 1.5f > 10 ? (int)(whiteFullPrice / 1.5f) : 10;
                }
                break;
            // Full Black Helm
            case "Full_Black_Helm(Clone)":
                // Full_Black uses child 17, the highest index in the helm switch, so Helms needs
                // at least 18 children for this case to work.
                playerScript.AddBlocks("Black_Matter", 10000);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(17).gameObject);

                int blackFullPrice = 6666;

                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackFullPrice);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(17).gameObject);
                    // 6666 divides exactly to 4444, then 2962, 1974, 1316, 877, 584, 389, 259,
                    // 172, 114, 76, 50, 33, 22, 14, and reaches 10 on the seventeenth upgrade;
                    // every grant after that is 10.
                    blackFullPrice = blackFullPrice / 1.5f > 10 ? (int)(blackFullPrice / 1.5f) : 10;
                }
                break;
        };

        // Chest Plate
        Debug.Log(currentChestplate);

        // This switch has the same eighteen cases, child indices, matter types and amounts as the
        // helm switch, with ChestPlates, BuyChestPlate and UpgradeChestPlate in place of the helm
        // versions. The amounts are separate literals, so a change to one table is not picked up
        // by the other. The name was logged just before, so an unmatched value still shows in the
        // console.
        switch (currentChestplate)
        {
            // default ChestPlate
            case "Grey_ChestPlate":
                // Default chest plate: upgrades only, 10 Grey_Matter per pass; with
                // chestPlateUpgrade 4, UpgradeChestPlate on child 0 runs four times after grants
                // totalling 40.
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", 10);
                    // ChestPlates is found by exact, case-sensitive object name, as the other
                    // containers are.
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(0).gameObject);
                    Debug.Log("ChestPlate Upgraded");
                }
                break;
            // Green ChestPlate
            case "Green_ChestPlate(Clone)":
                // In each bought case BuyChestPlate is called on a child before any
                // UpgradeChestPlate call on that same child.
                playerScript.AddBlocks("Green_Matter", 25);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(1).gameObject);

                // This greenPrice is a new variable; the helm switch's greenPrice belonged to that
                // switch's block and is out of scope here.
                int greenPrice = 16;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(1).gameObject);
                    // Same decay as the helm case: 16, then 10 for every later upgrade.
                    greenPrice = greenPrice / 1.5f > 10 ? (int)(greenPrice / 1.5f) : 10;
                }
                break;
            // Yellow ChestPlate
            case "Yellow_ChestPlate(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 50);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(2).gameObject);

                int yellowPrice = 33;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(2).gameObject);
                    yellowPrice = yellowPrice / 1.5f > 10 ? (int)(yellowPrice / 1.5f) : 10;
                }
                break;
            // Orange ChestPlate
            case "Orange_ChestPlate(Clone)":
                // Orange chest plate: 100 Orange_Matter for child 3, upgrades from 66 down through
                // 44, 29, 19, 12 to 10.
                playerScript.AddBlocks("Orange_Matter", 100);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(3).gameObject);

                int orangePrice = 66;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangePrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(3).gameObject);
                    orangePrice = orangePrice / 1.5f > 10 ? (int)(orangePrice / 1.5f) : 10;
                }
                break;
            // Red ChestPlate
            case "Red_ChestPlate(Clone)":
                playerScript.AddBlocks("Red_Matter", 200);
                // Child 4 under ChestPlates; 200 Red_Matter before the purchase.
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(4).gameObject);

                int redPrice = 133;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(4).gameObject);
                    redPrice = redPrice / 1.5f > 10 ? (int)(redPrice / 1.5f) : 10;
                }
                break;
            // Dragon ChestPlate
            case "Dragon_ChestPlate(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 250);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(5).gameObject);

                int dragonPrice = 166;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(5).gameObject);
                    dragonPrice = dragonPrice / 1.5f > 10 ? (int)(dragonPrice / 1.5f) : 10;
                }
                break;
            // Diamond ChestPlate
            case "Diamond_ChestPlate(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 500);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(6).gameObject);

                int diamondPrice = 333;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(6).gameObject);
                    // Diamond upgrades run 333, 222, 148 and on, ten passes before reaching 10.
                    diamondPrice = diamondPrice / 1.5f > 10 ? (int)(diamondPrice / 1.5f) : 10;
                }
                break;
            // White ChestPlate
            case "White_ChestPlate(Clone)":
                playerScript.AddBlocks("White_Matter", 750);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(7).gameObject);

                int whitePrice = 500;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whitePrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(7).gameObject);
                    whitePrice = whitePrice / 1.5f > 10 ? (int)(whitePrice / 1.5f) : 10;
                }
                break;
            // Black ChestPlate
            case "Black_ChestPlate(Clone)":
                playerScript.AddBlocks("Black_Matter", 1000);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(8).gameObject);

                int blackPrice = 666;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(8).gameObject);
                    blackPrice = blackPrice / 1.5f > 10 ? (int)(blackPrice / 1.5f) : 10;
                }
                break;
            // Full Grey ChestPlate
            case "Full_Grey_ChestPlate(Clone)":
                playerScript.AddBlocks("Grey_Matter", 1000);
                // As with the helm, the Full_Grey chest plate grants Grey_Matter in the Black
                // amounts, 1000 then 666 decaying.
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(9).gameObject);

                int greyPrice = 666;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", greyPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(9).gameObject);
                    greyPrice = greyPrice / 1.5f > 10 ? (int)(greyPrice / 1.5f) : 10;
                }
                break;
            // Full Green ChestPlate
            case "Full_Green_ChestPlate(Clone)":
                playerScript.AddBlocks("Green_Matter", 1250);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(10).gameObject);

                int fullGreenPrice = 833;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", fullGreenPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(10).gameObject);
                    fullGreenPrice = fullGreenPrice / 1.5f > 10 ? (int)(fullGreenPrice / 1.5f) : 10;
                }
                break;
            // Full Yellow ChestPlate
            case "Full_Yellow_ChestPlate(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 1500);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(11).gameObject);

                int yellowFullPrice = 1000;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowFullPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(11).gameObject);
                    yellowFullPrice = yellowFullPrice / 1.5f > 10 ? (int)(yellowFullPrice / 1.5f) : 10;
                }
                break;
            // Full Orange ChestPlate
            case "Full_Orange_ChestPlate(Clone)":
                playerScript.AddBlocks("Orange_Matter", 1750);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(12).gameObject);

                // Starting value 1166 is 1750 / 1.5 truncated; twelve upgrades grant values above
                // 10 before the floor.
                int orangeFullPrice = 1166;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeFullPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(12).gameObject);
                    orangeFullPrice = orangeFullPrice / 1.5f > 10 ? (int)(orangeFullPrice / 1.5f) : 10;
                }
                break;
            // Full Red ChestPlate
            case "Full_Red_ChestPlate(Clone)":
                playerScript.AddBlocks("Red_Matter", 2000);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(13).gameObject);

                int redFullPrice = 1333;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redFullPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(13).gameObject);
                    redFullPrice = redFullPrice / 1.5f > 10 ? (int)(redFullPrice / 1.5f) : 10;
                }
                break;
            // Full Dragon ChestPlate
            case "Full_Dragon_ChestPlate(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 2500);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(14).gameObject);

                int dragonFullPrice = 1666;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonFullPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(14).gameObject);
                    dragonFullPrice = dragonFullPrice / 1.5f > 10 ? (int)(dragonFullPrice / 1.5f) : 10;
                }
                break;
            // Full Diamond ChestPlate
            case "Full_Diamond_ChestPlate(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 5000);
                // Full_Diamond chest plate at child 15 with 5000 Diamond_Matter up front.
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(15).gameObject);

                int diamondFullPrice = 3333;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondFullPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(15).gameObject);
                    diamondFullPrice = diamondFullPrice / 1.5f > 10 ? (int)(diamondFullPrice / 1.5f) : 10;
                }
                break;
            // Full White ChestPlate
            case "Full_White_ChestPlate(Clone)":
                playerScript.AddBlocks("White_Matter", 7500);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(16).gameObject);

                int whiteFullPrice = 5000;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteFullPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(16).gameObject);
                    whiteFullPrice = whiteFullPrice / 1.5f > 10 ? (int)(whiteFullPrice / 1.5f) : 10;
                }
                break;
            // Full Black ChestPlate
            case "Full_Black_ChestPlate(Clone)":
                // Child 17 again, so ChestPlates also needs at least 18 children.
                playerScript.AddBlocks("Black_Matter", 10000);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(17).gameObject);

                int blackFullPrice = 6666;

                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackFullPrice);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(17).gameObject);
                    // Trace for three upgrades: 6666 + 4444 + 2962 = 14072 Black_Matter, plus
                    // 10000 for the purchase, 24072 granted for this slot.
                    blackFullPrice = blackFullPrice / 1.5f > 10 ? (int)(blackFullPrice / 1.5f) : 10;
                }
                break;
        };

        // Pants
        switch (currentPants)
        {
            // default Pants
            case "Grey_Pants":
                // Pants have nine cases, indices 0 to 8 under Pants; a saved name with no case
                // here, such as a Full_ name like those used by the other slots, leaves pants
                // untouched and pantsUpgrade unread.
                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    // Flat grant of 10 Grey_Matter per default pants upgrade, with no purchase
                    // before the loop.
                    playerScript.AddBlocks("Grey_Matter", 10);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(0).gameObject);
                    Debug.Log("Pants Upgraded");
                }
                break;
            // Green Pants
            case "Green_Pants(Clone)":
                playerScript.AddBlocks("Green_Matter", 25);
                // Child 1 under Pants, bought after a grant of 25 Green_Matter.
                BuyPants(GameObject.Find("Pants").transform.GetChild(1).gameObject);

                int greenPrice = 16;

                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenPrice);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(1).gameObject);
                    // 16, then 10 for every further pants upgrade.
                    greenPrice = greenPrice / 1.5f > 10 ? (int)(greenPrice / 1.5f) : 10;
                }
                break;
            // Yellow Pants
            case "Yellow_Pants(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 50);
                BuyPants(GameObject.Find("Pants").transform.GetChild(2).gameObject);

                int yellowPrice = 33;

                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowPrice);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(2).gameObject);
                    yellowPrice = yellowPrice / 1.5f > 10 ? (int)(yellowPrice / 1.5f) : 10;
                }
                break;
            // Orange Pants
            case "Orange_Pants(Clone)":
                playerScript.AddBlocks("Orange_Matter", 100);
                // Orange pants at child 3, with 100 Orange_Matter granted first.
                BuyPants(GameObject.Find("Pants").transform.GetChild(3).gameObject);

                int orangePrice = 66;

                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangePrice);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(3).gameObject);
                    // 66, 44, 29, 19, 12, then 10.
                    orangePrice = orangePrice / 1.5f > 10 ? (int)(orangePrice / 1.5f) : 10;
                }
                break;
            // Red Pants
            case "Red_Pants(Clone)":
                playerScript.AddBlocks("Red_Matter", 200);
                BuyPants(GameObject.Find("Pants").transform.GetChild(4).gameObject);

                int redPrice = 133;

                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redPrice);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(4).gameObject);
                    redPrice = redPrice / 1.5f > 10 ? (int)(redPrice / 1.5f) : 10;
                }
                break;
            // Dragon Pants
            case "Dragon_Pants(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 250);
                BuyPants(GameObject.Find("Pants").transform.GetChild(5).gameObject);

                int dragonPrice = 166;

                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonPrice);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(5).gameObject);
                    dragonPrice = dragonPrice / 1.5f > 10 ? (int)(dragonPrice / 1.5f) : 10;
                }
                break;
            // Diamond Pants
            case "Diamond_Pants(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 500);
                // Diamond pants at child 6, 500 Diamond_Matter up front.
                BuyPants(GameObject.Find("Pants").transform.GetChild(6).gameObject);

                int diamondPrice = 333;

                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondPrice);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(6).gameObject);
                    diamondPrice = diamondPrice / 1.5f > 10 ? (int)(diamondPrice / 1.5f) : 10;
                }
                break;
            // White Pants
            case "White_Pants(Clone)":
                playerScript.AddBlocks("White_Matter", 750);
                BuyPants(GameObject.Find("Pants").transform.GetChild(7).gameObject);

                int whitePrice = 500;

                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whitePrice);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(7).gameObject);
                    // 500, 333, 222, 148, 98 and on down to 10.
                    whitePrice = whitePrice / 1.5f > 10 ? (int)(whitePrice / 1.5f) : 10;
                }
                break;
            // Black Pants
            case "Black_Pants(Clone)":
                playerScript.AddBlocks("Black_Matter", 1000);
                // Child 8 is the last pants index, so Pants needs at least nine children.
                BuyPants(GameObject.Find("Pants").transform.GetChild(8).gameObject);

                int blackPrice = 666;

                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackPrice);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(8).gameObject);
                    // With pantsUpgrade 2 this grants 666 then 444 Black_Matter, after the 1000
                    // for the purchase.
                    blackPrice = blackPrice / 1.5f > 10 ? (int)(blackPrice / 1.5f) : 10;
                }
                break;
        };

        // Swords
        switch (currentSword)
        {
            // default Sword
            case "Grey_Sword":
                // Default sword: upgrades only, a flat 10 Grey_Matter per pass on child 0 of
                // Swords.
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", 10);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(0).gameObject);
                    Debug.Log("Sword Upgraded");
                }
                break;
            // Green Sword
            case "Green_Sword(Clone)":
                // Green sword at child 1: 25 Green_Matter for the purchase, 16 for the first
                // upgrade.
                playerScript.AddBlocks("Green_Matter", 25);
                BuySword(GameObject.Find("Swords").transform.GetChild(1).gameObject);

                int greenPrice = 16;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(1).gameObject);
                    greenPrice = greenPrice / 1.5f > 10 ? (int)(greenPrice / 1.5f) : 10;
                }
                break;
            // Yellow Sword
            case "Yellow_Sword(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 50);
                BuySword(GameObject.Find("Swords").transform.GetChild(2).gameObject);

                int yellowPrice = 33;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(2).gameObject);
                    // 33, 22, 14, then 10 from the fourth sword upgrade.
                    yellowPrice = yellowPrice / 1.5f > 10 ? (int)(yellowPrice / 1.5f) : 10;
                }
                break;
            // Orange Sword
            case "Orange_Sword(Clone)":
                playerScript.AddBlocks("Orange_Matter", 100);
                BuySword(GameObject.Find("Swords").transform.GetChild(3).gameObject);

                int orangePrice = 66;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangePrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(3).gameObject);
                    orangePrice = orangePrice / 1.5f > 10 ? (int)(orangePrice / 1.5f) : 10;
                }
                break;
            // Red Sword
            case "Red_Sword(Clone)":
                playerScript.AddBlocks("Red_Matter", 200);
                BuySword(GameObject.Find("Swords").transform.GetChild(4).gameObject);

                int redPrice = 133;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(4).gameObject);
                    // 133, 88, 58, 38, 25, 16, then 10.
                    redPrice = redPrice / 1.5f > 10 ? (int)(redPrice / 1.5f) : 10;
                }
                break;
            // Dragon Sword
            case "Dragon_Sword(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 250);
                BuySword(GameObject.Find("Swords").transform.GetChild(5).gameObject);

                int dragonPrice = 166;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(5).gameObject);
                    dragonPrice = dragonPrice / 1.5f > 10 ? (int)(dragonPrice / 1.5f) : 10;
                }
                break;
            // Diamond Sword
            case "Diamond_Sword(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 500);
                BuySword(GameObject.Find("Swords").transform.GetChild(6).gameObject);

                int diamondPrice = 333;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(6).gameObject);
                    diamondPrice = diamondPrice / 1.5f > 10 ? (int)(diamondPrice / 1.5f) : 10;
                }
                break;
            // White Sword
            case "White_Sword(Clone)":
                playerScript.AddBlocks("White_Matter", 750);
                // White sword at child 7 with 750 White_Matter.
                BuySword(GameObject.Find("Swords").transform.GetChild(7).gameObject);

                int whitePrice = 500;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whitePrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(7).gameObject);
                    whitePrice = whitePrice / 1.5f > 10 ? (int)(whitePrice / 1.5f) : 10;
                }
                break;
            // Black Sword
            case "Black_Sword(Clone)":
                playerScript.AddBlocks("Black_Matter", 1000);
                BuySword(GameObject.Find("Swords").transform.GetChild(8).gameObject);

                int blackPrice = 666;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(8).gameObject);
                    // Black sword grants run 666, 444, 296, 197 and on, reaching 10 on the
                    // eleventh upgrade.
                    blackPrice = blackPrice / 1.5f > 10 ? (int)(blackPrice / 1.5f) : 10;
                }
                break;
            // Full Grey Sword
            case "Grey_Sword_2(Clone)":
                // Swords name their indices 9 to 17 with a _2 suffix where helms and chest plates
                // use a Full_ prefix; the matter types and amounts match the Full_ helm cases, so
                // the saved name must use this form to match.
                playerScript.AddBlocks("Grey_Matter", 1000);
                BuySword(GameObject.Find("Swords").transform.GetChild(9).gameObject);

                // Grey_Matter in the Black amounts, as in the Full_Grey helm case.
                int greyPrice = 666;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", greyPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(9).gameObject);
                    greyPrice = greyPrice / 1.5f > 10 ? (int)(greyPrice / 1.5f) : 10;
                }
                break;
            // Full Green Sword
            case "Green_Sword_2(Clone)":
                playerScript.AddBlocks("Green_Matter", 1250);
                BuySword(GameObject.Find("Swords").transform.GetChild(10).gameObject);

                int fullGreenPrice = 833;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", fullGreenPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(10).gameObject);
                    // 833, 555, 370, 246, 164 and on, with the floor on the twelfth upgrade.
                    fullGreenPrice = fullGreenPrice / 1.5f > 10 ? (int)(fullGreenPrice / 1.5f) : 10;
                }
                break;
            // Full Yellow Sword
            case "Yellow_Sword_2(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 1500);
                BuySword(GameObject.Find("Swords").transform.GetChild(11).gameObject);

                int yellowFullPrice = 1000;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowFullPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(11).gameObject);
                    // 1000, 666, 444, 296, 197 and then the Black sequence.
                    yellowFullPrice = yellowFullPrice / 1.5f > 10 ? (int)(yellowFullPrice / 1.5f) : 10;
                }
                break;
            // Full Orange Sword
            case "Orange_Sword_2(Clone)":
                playerScript.AddBlocks("Orange_Matter", 1750);
                BuySword(GameObject.Find("Swords").transform.GetChild(12).gameObject);

                int orangeFullPrice = 1166;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeFullPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(12).gameObject);
                    orangeFullPrice = orangeFullPrice / 1.5f > 10 ? (int)(orangeFullPrice / 1.5f) : 10;
                }
                break;
            // Full Red Sword
            case "Red_Sword_2(Clone)":
                playerScript.AddBlocks("Red_Matter", 2000);
                BuySword(GameObject.Find("Swords").transform.GetChild(13).gameObject);

                int redFullPrice = 1333;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redFullPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(13).gameObject);
                    // 1333, 888, 592, 394, 262 and on; thirteen upgrades before the floor.
                    redFullPrice = redFullPrice / 1.5f > 10 ? (int)(redFullPrice / 1.5f) : 10;
                }
                break;
            // Full Dragon Sword
            case "Dragon_Sword_2(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 2500);
                BuySword(GameObject.Find("Swords").transform.GetChild(14).gameObject);

                int dragonFullPrice = 1666;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonFullPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(14).gameObject);
                    // 1666, 1110, 740, 493, 328 and on, down to 10 at the fourteenth upgrade.
                    dragonFullPrice = dragonFullPrice / 1.5f > 10 ? (int)(dragonFullPrice / 1.5f) : 10;
                }
                break;
            // Full Diamond Sword
            case "Diamond_Sword_2(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 5000);
                BuySword(GameObject.Find("Swords").transform.GetChild(15).gameObject);

                int diamondFullPrice = 3333;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondFullPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(15).gameObject);
                    // 3333, 2222, 1481, 987, 658 and on.
                    diamondFullPrice = diamondFullPrice / 1.5f > 10 ? (int)(diamondFullPrice / 1.5f) : 10;
                }
                break;
            // Full White Sword
            case "White_Sword_2(Clone)":
                playerScript.AddBlocks("White_Matter", 7500);
                BuySword(GameObject.Find("Swords").transform.GetChild(16).gameObject);

                int whiteFullPrice = 5000;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteFullPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(16).gameObject);
                    // 5000, 3333, 2222, 1481 and then the Diamond_2 sequence.
                    whiteFullPrice = whiteFullPrice / 1.5f > 10 ? (int)(whiteFullPrice / 1.5f) : 10;
                }
                break;
            // Full Black Sword
            case "Black_Sword_2(Clone)":
                playerScript.AddBlocks("Black_Matter", 10000);
                // Child 17 is the last sword index, so Swords needs at least 18 children for this
                // case.
                BuySword(GameObject.Find("Swords").transform.GetChild(17).gameObject);

                int blackFullPrice = 6666;

                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackFullPrice);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(17).gameObject);
                    // 6666, 4444, 2962, 1974 and on, reaching 10 on the seventeenth upgrade.
                    blackFullPrice = blackFullPrice / 1.5f > 10 ? (int)(blackFullPrice / 1.5f) : 10;
                }
                break;
        };

        // Pickaxes
        switch (currentPickaxe)
        {
            // default Pickaxe
            case "Grey_Pickaxe":
                // Default pickaxe: upgrades only, a flat 10 Grey_Matter per pass on child 0 of
                // Pickaxes.
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", 10);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(0).gameObject);
                    Debug.Log("Pickaxe Upgraded");
                }
                break;
            // Green Pickaxe
            case "Green_Pickaxe(Clone)":
                // Green pickaxe at child 1 with 25 Green_Matter before BuyPickaxe.
                playerScript.AddBlocks("Green_Matter", 25);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(1).gameObject);

                int greenPrice = 16;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(1).gameObject);
                    greenPrice = greenPrice / 1.5f > 10 ? (int)(greenPrice / 1.5f) : 10;
                }
                break;
            // Yellow Pickaxe
            case "Yellow_Pickaxe(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 50);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(2).gameObject);

                int yellowPrice = 33;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(2).gameObject);
                    yellowPrice = yellowPrice / 1.5f > 10 ? (int)(yellowPrice / 1.5f) : 10;
                }
                break;
            // Orange Pickaxe
            case "Orange_Pickaxe(Clone)":
                playerScript.AddBlocks("Orange_Matter", 100);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(3).gameObject);

                int orangePrice = 66;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangePrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(3).gameObject);
                    // 66, 44, 29, 19, 12, then 10 for each further pickaxe upgrade.
                    orangePrice = orangePrice / 1.5f > 10 ? (int)(orangePrice / 1.5f) : 10;
                }
                break;
            // Red Pickaxe
            case "Red_Pickaxe(Clone)":
                playerScript.AddBlocks("Red_Matter", 200);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(4).gameObject);

                int redPrice = 133;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(4).gameObject);
                    // 133, 88, 58, 38, 25, 16, then 10.
                    redPrice = redPrice / 1.5f > 10 ? (int)(redPrice / 1.5f) : 10;
                }
                break;
            // Dragon Pickaxe
            case "Dragon_Pickaxe(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 250);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(5).gameObject);

                int dragonPrice = 166;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(5).gameObject);
                    dragonPrice = dragonPrice / 1.5f > 10 ? (int)(dragonPrice / 1.5f) : 10;
                }
                break;
            // Diamond Pickaxe
            case "Diamond_Pickaxe(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 500);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(6).gameObject);

                int diamondPrice = 333;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(6).gameObject);
                    diamondPrice = diamondPrice / 1.5f > 10 ? (int)(diamondPrice / 1.5f) : 10;
                }
                // 333, 222, 148, 98, 65, 43, 28, 18, 12, then 10.
                break;
            // White Pickaxe
            case "White_Pickaxe(Clone)":
                playerScript.AddBlocks("White_Matter", 750);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(7).gameObject);

                int whitePrice = 500;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whitePrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(7).gameObject);
                    whitePrice = whitePrice / 1.5f > 10 ? (int)(whitePrice / 1.5f) : 10;
                }
                break;
            // Black Pickaxe
            case "Black_Pickaxe(Clone)":
                playerScript.AddBlocks("Black_Matter", 1000);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(8).gameObject);

                int blackPrice = 666;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(8).gameObject);
                    blackPrice = blackPrice / 1.5f > 10 ? (int)(blackPrice / 1.5f) : 10;
                }
                break;
            // Full Grey Pickaxe
            case "Grey_Pickaxe_2(Clone)":
                // Pickaxes use the same _2 naming as swords for indices 9 to 17; Grey_Pickaxe_2
                // grants Grey_Matter in the Black amounts.
                playerScript.AddBlocks("Grey_Matter", 1000);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(9).gameObject);

                int greyPrice = 666;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", greyPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(9).gameObject);
                    greyPrice = greyPrice / 1.5f > 10 ? (int)(greyPrice / 1.5f) : 10;
                }
                break;
            // Full Green Pickaxe
            case "Green_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Green_Matter", 1250);
                // Green_Pickaxe_2 at child 10 with 1250 Green_Matter up front.
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(10).gameObject);

                int fullGreenPrice = 833;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", fullGreenPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(10).gameObject);
                    fullGreenPrice = fullGreenPrice / 1.5f > 10 ? (int)(fullGreenPrice / 1.5f) : 10;
                }
                break;
            // Full Yellow Pickaxe
            case "Yellow_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 1500);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(11).gameObject);

                int yellowFullPrice = 1000;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowFullPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(11).gameObject);
                    yellowFullPrice = yellowFullPrice / 1.5f > 10 ? (int)(yellowFullPrice / 1.5f) : 10;
                }
                break;
            // Full Orange Pickaxe
            case "Orange_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Orange_Matter", 1750);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(12).gameObject);

                int orangeFullPrice = 1166;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeFullPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(12).gameObject);
                    // 1166, 777, 518, 345, 230 and on; the floor follows 13, whose quotient 8.67
                    // is not above 10.
                    orangeFullPrice = orangeFullPrice / 1.5f > 10 ? (int)(orangeFullPrice / 1.5f) : 10;
                }
                break;
            // Full Red Pickaxe
            case "Red_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Red_Matter", 2000);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(13).gameObject);

                int redFullPrice = 1333;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redFullPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(13).gameObject);
                    redFullPrice = redFullPrice / 1.5f > 10 ? (int)(redFullPrice / 1.5f) : 10;
                }
                break;
            // Full Dragon Pickaxe
            case "Dragon_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 2500);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(14).gameObject);

                int dragonFullPrice = 1666;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonFullPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(14).gameObject);
                    // 1666, 1110, 740, 493 and on, down to 10.
                    dragonFullPrice = dragonFullPrice / 1.5f > 10 ? (int)(dragonFullPrice / 1.5f) : 10;
                }
                break;
            // Full Diamond Pickaxe
            case "Diamond_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 5000);
                // Child 15 with 5000 Diamond_Matter before BuyPickaxe.
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(15).gameObject);

                int diamondFullPrice = 3333;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondFullPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(15).gameObject);
                    diamondFullPrice = diamondFullPrice / 1.5f > 10 ? (int)(diamondFullPrice / 1.5f) : 10;
                }
                break;
            // Full White Pickaxe
            case "White_Pickaxe_2(Clone)":
                playerScript.AddBlocks("White_Matter", 7500);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(16).gameObject);

                int whiteFullPrice = 5000;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteFullPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(16).gameObject);
                    // 5000 truncates to 3333 on the first division, then follows the Diamond_2
                    // sequence.
                    whiteFullPrice = whiteFullPrice / 1.5f > 10 ? (int)(whiteFullPrice / 1.5f) : 10;
                }
                break;
            // Full Black Pickaxe
            case "Black_Pickaxe_2(Clone)":
                // Child 17, the last pickaxe index, so Pickaxes needs at least 18 children for
                // this case.
                playerScript.AddBlocks("Black_Matter", 10000);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(17).gameObject);

                int blackFullPrice = 6666;

                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackFullPrice);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(17).gameObject);
                    // Last grant step in the method; after this switch the parent is switched off,
                    // so a later GameObject.Find for any container under it returns null until it
                    // is made active again.
                    blackFullPrice = blackFullPrice / 1.5f > 10 ? (int)(blackFullPrice / 1.5f) : 10;
                }
                break;
        };

        //Disable Shop Panel
        transform.parent.gameObject.SetActive(false);
    }   
}
