using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// Expects the item's children in fixed order: 1 the bonus label, 3 the cost label, 4 the part
    /// hidden at the cap.
    /// </summary>
    public void UpgradePants(GameObject item)
    {
        // The item's name must match a blocks key exactly, or the lookup below throws.
        string key = item.name;
        // Substring(1) drops the leading "x"; int.Parse accepts the space left behind. After a
        // purchase the next price is this divided by 1.5 and floored at 10: 30 becomes 20, 12
        // becomes 10.
        int cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));

        //Checks if the player has at least as much matter as the upgrade cost
        if (cost <= playerScript.blocks[key] && currentPantsUpgrade <= 9)
        {
            Debug.Log(key);
            //Removes matter upgrade cost from the users amount of matter
            playerScript.blocks[key] -= cost;
            //Increases the maximum velocity
            playerScript.cappedVelocity += .02f;
            //Button jump force increases so the user can reach greater heigths
            playerScript.upButton.GetComponent<DPAD>().jumpForce += .02f;
            //Stat of new cost to next upgrade is calculated and displayed
            item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + Mathf.Max((int)(cost / 1.5f), 10);
            //Display's the stat the player has now obtained and is reflected in game
            item.transform.GetChild(1).gameObject.GetComponent<Text>().text =  "+ " + System.Math.Round(float.Parse(item.transform.GetChild(1).gameObject.GetComponent<Text>().text.Substring(1)) + .02f, 2);
            // Purchases are allowed while the counter is 0 to 9, so ten at most.
            currentPantsUpgrade++;
            if(currentPantsUpgrade > 9)
                //Locks the upgrade as the user has reached the max
                item.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Runs even when the purchase was refused; a key with no case leaves every counter
        // unchanged.
        switch (key)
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
            default:
                break;
        }
    }
}
