/*
 * Handles buying a pickaxe in the shop. The clicked shop entry's name picks one of seventeen
 * cases. Each case is tied to one resource count in playerScript.blocks and one prefab in
 * pickaxes, at indices 1 to 17. The price is read from the entry's own label and checked against
 * the player's stock. Only when the player can afford it does the case update the shop UI, replace
 * the pickaxe under the player's child 3, and copy the prefab's mining amplifier and colour onto
 * the player and HUD. It then deducts the resource and writes a lower price back into the same
 * label, so each purchase changes what the next call on that entry parses.
 */
using UnityEngine.UI;
using UnityEngine;
using TMPro;

public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// Called with the shop entry GameObject that was clicked. It reads the entry's name and price
    /// label, and on an affordable purchase changes the entry's children, the earlier entries under
    /// the same parent, the player's held pickaxe, the player's resource counts and labels, the HUD
    /// sprite colour and currentPickUpgrade. Every case runs the same steps in the same order and
    /// differs only in the resource key, the counter label and the pickaxes index. A failed check
    /// leaves everything unchanged and gives no feedback.
    /// </summary>
    public void BuyPickaxe(GameObject item)
    {
        // The GameObject name is the only key for choosing a case. It must match a case label
        // exactly, including upper and lower case and any "_2" suffix, or the call does nothing
        // after parsing the price.
        string itemName = item.name;
        // The price comes from the Text on the entry's child 3, minus its first character. After
        // one purchase the label reads like "x 20", so " 20" is parsed, which int.Parse accepts
        // because its default style allows leading whitespace. If the rest of the label is not an
        // integer, int.Parse throws here, before any state is touched, even for names that match
        // no case.
        int cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));

        // No default branch, so a name outside the seventeen labels falls through with no change.
        // Each case reads and charges a single resource, so prices in different resources never
        // mix.
        switch (itemName)
        {
            #region Bronze
            // First of eight cases that hide the earlier entries inline. This one uses pickaxes[1]
            // and clears only sibling 0, since it is the lowest of these eight.
            case "Green_Matter":
                // The check allows an exact match: with a cost of 20 and 20 in stock it passes and
                // leaves the count at 0. With 19 in stock nothing below runs.
                if (cost <= playerScript.blocks["Green_Matter"])
                {
                    // Child 2 of the bought entry is hidden so it stops showing as something to
                    // buy. Child 4, switched on a few steps later, takes its place.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Children 2 and 4 of each earlier sibling are hidden. These two lines are the
                    // whole list for this case, because sibling 0 is the only entry that comes
                    // before it.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    // Showing child 4 marks this entry as the one now in use, while the same child
                    // on the earlier siblings was just turned off.
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // The amplifier is read from the prefab asset in the pickaxes array, not from
                    // the copy spawned below. This means the value is set even if the spawned copy
                    // changes its own component later.
                    playerScript.miningAmplifier = pickaxes[1].GetComponent<Pickaxe>().miningAmplifier;
                    // Unity's Destroy is deferred to the end of the frame, so the old pickaxe is
                    // still child 0 while the new one is added after it. Once the frame ends the
                    // new one becomes child 0, which is what the next purchase destroys.
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    // The new pickaxe is placed at the holder's world position, turned 45 degrees
                    // about z, and made a child of the holder. This way it moves with the player
                    // and can be found at GetChild(0) next time.
                    Instantiate(pickaxes[1], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    // The resource is taken only after the swap has been made. Together with the
                    // earlier check, this keeps the count from going below zero through this
                    // method.
                    playerScript.blocks["Green_Matter"] -= cost;
                    // The counter label is rebuilt after the subtraction, so it shows the new
                    // balance. Writing it before the subtraction would show the old count.
                    playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"];
                    // The next price is the old one divided by 1.5, truncated, with a floor of 10.
                    // For example, 30 gives 20 and 100 gives 66.67, which becomes 66. 15 gives
                    // exactly 10, which is not greater than 10, so 10 is used. 12 gives 8, so 10
                    // is used. The "x " prefix is what the Substring(1) on the next parse skips,
                    // together with the space that follows.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    // The HUD pickaxe sprite takes the colour of the prefab's SpriteRenderer, so
                    // the HUD icon matches the pickaxe just equipped.
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[1].GetComponent<SpriteRenderer>().color;
                    // Every successful purchase in all seventeen cases sets currentPickUpgrade
                    // back to 0.
                    currentPickUpgrade = 0;
                }
                // Execution leaves the case whether or not the purchase went through.
                break;
            #endregion

            #region Irin
            // Uses pickaxes[2] and the Yellow_Matter count, and hides children on siblings 0 and
            // 1.
            case "Yellow_Matter":
                // A cost of 45 against 44 Yellow_Matter fails, so no child, resource or label
                // changes.
                if (cost <= playerScript.blocks["Yellow_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    // Each step up the first tier adds one more sibling to these hide lines. The
                    // pattern is indices 0 up to the case's pickaxes index minus one.
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.miningAmplifier = pickaxes[2].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[2], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    // The same Yellow_Matter count is also charged by the Yellow_Matter_2 case
                    // further down, so both purchases draw from one stock.
                    playerScript.blocks["Yellow_Matter"] -= cost;
                    playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"];
                    // With a cost of 45 this writes "x 30", and a later purchase of this entry
                    // would then parse 30.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[2].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region Gümüş
            // Uses pickaxes[3] and Orange_Matter, and clears siblings 0 to 2.
            case "Orange_Matter":
                if (cost <= playerScript.blocks["Orange_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // The amplifier index matches the Instantiate index and the colour index in
                    // this case, all 3. An edit to one has to be copied to the other two.
                    playerScript.miningAmplifier = pickaxes[3].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[3], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    playerScript.blocks["Orange_Matter"] -= cost;
                    playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"];
                    // A cost of 90 becomes "x 60" here, and a cost of 14 becomes "x 10" because
                    // 9.33 is below the floor.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[3].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region Asil
            // Uses pickaxes[4] and Red_Matter, and clears siblings 0 to 3.
            case "Red_Matter":
                if (cost <= playerScript.blocks["Red_Matter"])
                {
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
                    playerScript.miningAmplifier = pickaxes[4].GetComponent<Pickaxe>().miningAmplifier;
                    // Destroy of GetChild(0) assumes the holder has at least one child. Every case
                    // here adds one right after destroying one, so each purchase keeps one held
                    // pickaxe in place.
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[4], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    playerScript.blocks["Red_Matter"] -= cost;
                    playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[4].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region Ejder
            // Uses pickaxes[5] and Dragon_Matter, and clears siblings 0 to 4.
            case "Dragon_Matter":
                if (cost <= playerScript.blocks["Dragon_Matter"])
                {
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
                    playerScript.miningAmplifier = pickaxes[5].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[5], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    // Dragon_Matter is also charged by Dragon_Matter_2 below, so buying here
                    // lowers the stock that case checks.
                    playerScript.blocks["Dragon_Matter"] -= cost;
                    playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[5].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region Efsunlu Altin
            // Uses pickaxes[6] and Diamond_Matter, and clears siblings 0 to 5.
            case "Diamond_Matter":
                if (cost <= playerScript.blocks["Diamond_Matter"])
                {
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
                    playerScript.miningAmplifier = pickaxes[6].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[6], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    playerScript.blocks["Diamond_Matter"] -= cost;
                    playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"];
                    // A cost of 200 becomes "x 133" here, since 133.33 is truncated.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[6].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region Altin
            // Uses pickaxes[7] and White_Matter, and clears siblings 0 to 6.
            case "White_Matter":
                if (cost <= playerScript.blocks["White_Matter"])
                {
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
                    playerScript.miningAmplifier = pickaxes[7].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[7], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    playerScript.blocks["White_Matter"] -= cost;
                    // The label is the player's WhiteMatter text, the same one the White_Matter_2
                    // case rewrites.
                    playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[7].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region Karanlik
            // Last of the inline cases: pickaxes[8] with Black_Matter, clearing siblings 0 to 7.
            // This is the longest hide list in the method.
            case "Black_Matter":
                if (cost <= playerScript.blocks["Black_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(6).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(7).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(6).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(7).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.miningAmplifier = pickaxes[8].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[8], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    // As in each case, the deduction comes after the swap and before the counter
                    // label is rebuilt.
                    playerScript.blocks["Black_Matter"] -= cost;
                    playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[8].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
                #endregion

            #region  Kolemkan_Jelatini
            // First of nine cases whose entry names end in "_2". They use pickaxes 9 to 17 and
            // charge the resource named without the suffix, so this one checks and takes
            // Grey_Matter. No case in this method handles a plain "Grey_Matter" entry name.
            case "Grey_Matter_2":
                if (cost <= playerScript.blocks["Grey_Matter"]) // mining Amounts
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Where the first eight cases hide the earlier siblings' children line by
                    // line, these cases hand the entry to SetPreviousButtons with false.
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.miningAmplifier = pickaxes[9].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[9], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    // The key is "Grey_Matter", not the entry name "Grey_Matter_2", so this stock
                    // is separate from the entry's name.
                    playerScript.blocks["Grey_Matter"] -= cost;
                    playerScript.GreyMatter.text = "x " + playerScript.blocks["Grey_Matter"];
                    // Prices here follow the same rule as the first tier. For example, 60 becomes
                    // "x 40".
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[9].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region  Yesil_Buyuzu
            // Uses pickaxes[10], but checks and charges the same Green_Matter count as the first
            // Green_Matter case.
            case "Green_Matter_2":
                if (cost <= playerScript.blocks["Green_Matter"]) // mining Amounts
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.miningAmplifier = pickaxes[10].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[10], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    // Spending Green_Matter here lowers the count the first-tier Green case
                    // checks, and the reverse, because both share one stock.
                    playerScript.blocks["Green_Matter"] -= cost;
                    playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[10].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region  Sari_Asa
            // Uses pickaxes[11] and the shared Yellow_Matter count.
            case "Yellow_Matter_2":
                if (cost <= playerScript.blocks["Yellow_Matter"]) // mining Amounts
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.miningAmplifier = pickaxes[11].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[11], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    playerScript.blocks["Yellow_Matter"] -= cost;
                    playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"];
                    // A cost of 75 becomes "x 50" after this purchase.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[11].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region  Turuncu_Gram
            // Uses pickaxes[12] and the shared Orange_Matter count.
            case "Orange_Matter_2":
                if (cost <= playerScript.blocks["Orange_Matter"]) // mining Amounts
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.miningAmplifier = pickaxes[12].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[12], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    // The shared stock means a player who just bought the first Orange pickaxe may
                    // no longer pass this check.
                    playerScript.blocks["Orange_Matter"] -= cost;
                    playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[12].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region  Alev_Tasi
            // Uses pickaxes[13] and the shared Red_Matter count.
            case "Red_Matter_2":
                if (cost <= playerScript.blocks["Red_Matter"]) // mining Amounts
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // The prefab index is 13 in all three places in this case, the amplifier, the
                    // spawn and the HUD colour, and they have to stay in step.
                    playerScript.miningAmplifier = pickaxes[13].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[13], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    playerScript.blocks["Red_Matter"] -= cost;
                    playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[13].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region  Ejderha_Benegi
            // Uses pickaxes[14] and the shared Dragon_Matter count.
            case "Dragon_Matter_2":
                if (cost <= playerScript.blocks["Dragon_Matter"]) // mining Amounts
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.miningAmplifier = pickaxes[14].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[14], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    playerScript.blocks["Dragon_Matter"] -= cost;
                    playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"];
                    // A cost of 150 becomes "x 100" after this purchase.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[14].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region  Yidu_Parcasi
            // Uses pickaxes[15] and the shared Diamond_Matter count.
            case "Diamond_Matter_2":
                if (cost <= playerScript.blocks["Diamond_Matter"]) // mining Amounts
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.miningAmplifier = pickaxes[15].GetComponent<Pickaxe>().miningAmplifier;
                    // The new pickaxe is added while the old one is still waiting for its deferred
                    // Destroy, as in every case.
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[15], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    playerScript.blocks["Diamond_Matter"] -= cost;
                    playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[15].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region  Mars_Tasi
            // Uses pickaxes[16] and the shared White_Matter count.
            case "White_Matter_2":
                if (cost <= playerScript.blocks["White_Matter"]) // mining Amounts
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.miningAmplifier = pickaxes[16].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[16], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    playerScript.blocks["White_Matter"] -= cost;
                    playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[16].GetComponent<SpriteRenderer>().color;
                    // Like every other case, this sets currentPickUpgrade back to 0 after the
                    // purchase.
                    currentPickUpgrade = 0;
                }
                break;
            #endregion

            #region  Karanlik_Enerjisi
            // The last case. It uses pickaxes[17], the highest index any case reads, and the
            // shared Black_Matter count.
            case "Black_Matter_2":
                if (cost <= playerScript.blocks["Black_Matter"]) // mining Amounts
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    playerScript.miningAmplifier = pickaxes[17].GetComponent<Pickaxe>().miningAmplifier;
                    Destroy(playerScript.gameObject.transform.GetChild(3).GetChild(0).gameObject);
                    Instantiate(pickaxes[17], playerScript.gameObject.transform.GetChild(3).position,
                        Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(3));
                    // The Black_Matter stock is charged by both this case and the first-tier
                    // Black_Matter case, and the label rewritten just after shows the combined
                    // balance.
                    playerScript.blocks["Black_Matter"] -= cost;
                    playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5f > 10 ? cost / 1.5f : 10);
                    hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxes[17].GetComponent<SpriteRenderer>().color;
                    currentPickUpgrade = 0;
                }
                // After the last case the switch ends and the method returns with nothing to
                // report.
                break;
                #endregion
        }
    }
}
