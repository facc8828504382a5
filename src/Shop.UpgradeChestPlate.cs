/*
 * Spends one kind of matter from the player's block counts to raise armor by one per chest plate
 * upgrade, allowing up to ten purchases counted in currentChestUpgrade. After each attempt it
 * refreshes that matter's on-screen counter. It also toggles children 2 and 4 of the shop entries
 * listed before a given item.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public partial class Shop : MonoBehaviour
{
    public void SetPreviousButtons(GameObject item, bool val)
    {
        foreach (Transform child in item.transform.parent)
        {
            // Stops at the item itself, so only siblings earlier in the hierarchy are changed.
            if(child.gameObject.name == item.name){return;}
            child.GetChild(2).gameObject.SetActive(val);
            child.GetChild(4).gameObject.SetActive(val);
        }
    }

    public void UpgradeChestPlate(GameObject item)
    {
        string curItemName = item.name;
        // The price comes from child 3's text minus its first character, so "x 30" parses as 30.
        int cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));
        if(curItemName.Contains("_2"))//stoping it from doing the same thing as grey matter
        {
            // Cuts the name at "_2" and trims trailing spaces, so "Grey_Matter_2" becomes the key
            // "Grey_Matter".
            curItemName = curItemName.Remove(curItemName.IndexOf("_2")).TrimEnd();
        }

        if(cost <= playerScript.blocks[curItemName])
        {
            // Values 0 through 9 pass, allowing ten purchases.
            if(currentChestUpgrade <= 9)
            {
                playerScript.blocks[curItemName] -= cost;
                playerScript.armor += 1;
                // The next price is the current one divided by 1.5, truncated, with a floor of 10:
                // 30 becomes 20, and 12 becomes 10.
                item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)((cost / 1.5f) > 10f ? (cost / 1.5f) : 10f);
                // Raises the bonus label by one, so "+ 3" becomes "+ 4".
                item.transform.GetChild(1).gameObject.GetComponent<Text>().text = "+ " +(int.Parse(item.transform.GetChild(1).gameObject.GetComponent<Text>().text.Substring(1)) + 1);
                currentChestUpgrade++;
                // After the tenth purchase, child 4 is hidden.
                if(currentChestUpgrade > 9)
                {
                    item.transform.GetChild(4).gameObject.SetActive(false);
                }
            }
        }

        // The counter is refreshed even when the purchase did not happen.
        switch (curItemName)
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
