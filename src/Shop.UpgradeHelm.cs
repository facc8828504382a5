/*
 * Handles a helm upgrade purchase from a shop item. It reads the price from the item's UI, spends
 * that many of the matching material from the player's block counts, and raises max and current
 * health by one. It then rewrites the item's price and bonus labels and refreshes the player's
 * on-screen material counter.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Tilemaps;
using System.Linq;
using UnityEngine.EventSystems;
using System;

public partial class Shop : MonoBehaviour
{
    public void UpgradeHelm(GameObject item)
    {
        var itemName = item.name;

        // The price label's first character is dropped before parsing, so a label like "x 15"
        // parses as 15.
        var cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));

        // The ternary also reassigns itemName, so a name like "Grey_Matter_2" becomes
        // "Grey_Matter" for both the affordability check and the deduction and switch below.
        var matName = itemName.Contains("_2") ? itemName = itemName.Remove(itemName.IndexOf("_2")).TrimEnd() : itemName;

        // The dictionary indexer throws KeyNotFoundException if the material name is not a key.
        if (cost <= playerScript.blocks[matName] && currentHelmUpgrade <= 9)
        {
            playerScript.blocks[itemName] -= cost;
            playerScript.maxHealth++;
            playerScript.currentHealth++;
            // The new price is cost/1.5, floored at 10 and truncated: 30 becomes 20, and 12
            // becomes 10.
            item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? (cost / 1.5f) : 10);
            item.transform.GetChild(1).gameObject.GetComponent<Text>().text = "+ " + (int.Parse(item.transform.GetChild(1).gameObject.GetComponent<Text>().text.Substring(1)) + 1);
            currentHelmUpgrade++;

            // Once the counter passes 9, further purchases are refused, and the item's fifth child
            // object is hidden.
            if (currentHelmUpgrade > 9)
            {
                item.transform.GetChild(4).gameObject.SetActive(false);
            }
        }

        // This refresh runs even when the purchase was refused. Names with no matching case update
        // no label.
        switch (itemName)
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
            case "Full_Grey_Matter":
                playerScript.GreyMatter.text = "x " + playerScript.blocks["Grey_Matter"];
                break;
        }
    }
}
