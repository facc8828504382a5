/*
 * Sells sword upgrades for mined material blocks and keeps the shop button and the player's
 * material counters in step. UpgradeSword reads the price from the clicked item's child labels and
 * spends from the player's block count for the material named by the item. It then raises
 * attackDamage, rewrites the price and bonus labels and refreshes the matching counter on the
 * player. SetSwordSprite picks a sword sprite by the player's class.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour
{
    //player
    /// <summary>
    /// This must be assigned, since every purchase reads and writes the player's blocks, stats,
    /// labels and model slot through it.
    /// </summary>
    public Player playerScript;

    //level to purchase
    public Sword[] swords;
    public Armor[] helms;
    public Armor[] chestPlates;
    public Armor[] pants;
    public Pickaxe[] pickaxes;

    public GameObject hud_Pickaxe;
    public GameObject hud_Sword;

    public Sprite[] classSwords;
    public Sprite[] allClassWeapons;

    public int currentHelmUpgrade;
    public int currentChestUpgrade;
    public int currentPantsUpgrade;
    /// <summary>
    /// These count purchases per slot and start at 0; UpgradeSword only sells while
    /// currentSwordUpgrade is at most 9, so the sword can be upgraded ten times.
    /// </summary>
    public int currentSwordUpgrade;
    public int currentPickUpgrade;

    void Start()
    {
        switch (playerScript.playerClass)
        {
            case Player.PlayerClass.WARRIOR:
                return;
            case Player.PlayerClass.MAGE:
                return;
            case Player.PlayerClass.TANK:
                return;
            case Player.PlayerClass.ASSASSIN:
                return;
        }
    }

    /// <summary>
    /// The class order WARRIOR, MAGE, TANK, ASSASSIN selects classSwords index 0 to 3, so the array
    /// needs at least four sprites; any other class leaves the sprite unchanged.
    /// </summary>
    public void SetSwordSprite(Sword sword)
    {
        //Depending on what class the player is playing, the sprite that is shown will have to be brough from the appropriate folder
        switch (playerScript.playerClass)
        {
            case Player.PlayerClass.WARRIOR:
                sword.gameObject.GetComponent<SpriteRenderer>().sprite = classSwords[0];
                return;
            case Player.PlayerClass.MAGE:
                sword.gameObject.GetComponent<SpriteRenderer>().sprite = classSwords[1];
                return;
            case Player.PlayerClass.TANK:
                sword.gameObject.GetComponent<SpriteRenderer>().sprite = classSwords[2];
                return;
            case Player.PlayerClass.ASSASSIN:
                sword.gameObject.GetComponent<SpriteRenderer>().sprite = classSwords[3];
                return;
        }
    }


    public void UpgradeSword(GameObject item)
    {
        string itemName = item.name;
        // Child 3 is the price label: Substring(1) drops the first character and int.Parse accepts
        // the leading space left behind, so "x 15" yields 15.
        int cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));
        string name;
        // Names containing "_2" are cut at that point and trimmed, so "Red_Matter_2" spends from
        // the same "Red_Matter" entry as the plain name.
        if (!itemName.Contains("_2"))
            name = itemName;
        else
            name = (itemName = itemName.Remove(itemName.IndexOf("_2")).TrimEnd());
        if (cost <= playerScript.blocks[name] && currentSwordUpgrade <= 9)
        {
            playerScript.blocks[name] -= cost;
            playerScript.attackDamage++;
            // The next price is two thirds of the old one, truncated, but never below 10: 30
            // becomes "x 20", 12 becomes "x 10", and the "x " prefix keeps the parse above working
            // next time.
            item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? (cost / 1.5f) : 10);
            // Child 1 shows the bonus as "+ n"; it is parsed the same way and raised by one, so "+
            // 3" becomes "+ 4", in step with attackDamage.
            item.transform.GetChild(1).gameObject.GetComponent<Text>().text = "+ " + ((float.Parse(item.transform.GetChild(1).gameObject.GetComponent<Text>().text.Substring(1)) + 1).ToString());
            currentSwordUpgrade++;
                // After the tenth purchase child 4 is hidden, and the counter check above already
                // refuses further buys.
                if (currentSwordUpgrade >9)
                {
                item.transform.GetChild(4).gameObject.SetActive(false);
                }
   
        }
        // This runs whether or not the purchase happened and refreshes the player's counter for
        // that material; a name with no case updates no label.
        switch (name)
        {

            case "Grey_Matter":
                playerScript.GreyMatter.text = "x " + playerScript.blocks["Grey_Matter"];
                break;
            case "Green_Matter":
                playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"];
                break;
            case "Yellow_Matter":
                playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"];
                break;
            case "Orange_Matter":
                playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"];
                break;
            case "Red_Matter":
                playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"];
                break;
            case "Dragon_Matter":
                playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"];
                break;
            case "Diamond_Matter":
                playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"];
                break;
            case "White_Matter":
                playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"];
                break;
            case "Black_Matter":
                playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"];
                break;
        }
    }

   

}
