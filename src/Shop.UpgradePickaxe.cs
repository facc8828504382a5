/*
 * Spends one matter type from the player's inventory to raise the pickaxe mining multiplier by
 * 0.5, while the upgrade count is 9 or lower. The item's children hold its UI: child 3 is the
 * price, child 1 the bonus and child 4 is hidden at the cap. The inventory label for that matter
 * is refreshed afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Tilemaps;
using System;
using System.Collections.Generic;

public partial class Shop : MonoBehaviour
{
    public void UpgradePickaxe(GameObject item)
    {
        string blockTheme = item.name;
        // The first character of the price text is dropped before parsing, so "x 30" becomes "
        // 30", which int.Parse accepts.
        int cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));

        if (blockTheme.Contains("_2"))
        {
            // Cuts "_2" and everything after it, so "Red_Matter_2" spends from the "Red_Matter"
            // key.
            blockTheme = blockTheme.Remove(blockTheme.IndexOf("_2")).TrimEnd();
        }

        if (cost <= playerScript.blocks[blockTheme] && currentPickUpgrade <= 9)
        {
            playerScript.blocks[blockTheme] -= cost;
            playerScript.miningAmplifier += 0.5f;
            // The next price is cost / 1.5 truncated but never below 10: 30 gives 20, while 12
            // gives 10 because 8 is under the floor.
            item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10f ? cost / 1.5f : 10f);
            // The bonus label grows by 0.5 per purchase, so "+ 1" becomes "+ 1.5".
            item.transform.GetChild(1).gameObject.GetComponent<Text>().text = "+ " + (float.Parse(item.transform.GetChild(1).gameObject.GetComponent<Text>().text.Substring(1)) + 0.5f);
            currentPickUpgrade++;

            if (currentPickUpgrade > 9)
            {
                item.transform.GetChild(4).gameObject.SetActive(false);
            }
        }

        // This runs even when the purchase was refused, and a name without a case updates no
        // label.
        switch (blockTheme)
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
