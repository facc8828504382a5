/*
 * Handles buying one tier of pants from a shop row. The clicked row's GameObject name picks both
 * the material currency and the pants prefab, and its price is read from a text label on the row.
 * When the player holds enough of that material, the method hides the buy and equip controls on
 * the row and on earlier sibling rows, then shows the row's own equip control. It then recomputes
 * the player's movement stats from the prefab's Armor speed, swaps the worn pants model, deducts
 * the cost, refreshes the currency counter and writes a lower price back onto the row. The method
 * relies on a fixed child layout in each row (child 2 buy control, child 3 price label, child 4
 * equip control) and shares playerScript, the pants prefab array and currentPantsUpgrade with the
 * rest of Shop.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// Expects item to be a shop row whose name is one of the eight material keys below. If the
    /// name matches none of them, or the balance is too low, nothing changes and no feedback is
    /// given.
    /// </summary>
    public void BuyPants(GameObject item)
    {
        // The row's name serves as the key into playerScript.blocks, and the switch uses it to
        // pick the prefab index.
        string currentMaterial = item.name;
        // Substring(1) drops the first character of the price label, and int.Parse with its
        // default style accepts leading whitespace. So a label of "x 45", the format this method
        // writes back, becomes " 45" and then 45. A label with nothing numeric after its first
        // character makes int.Parse throw before any state changes.
        int cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));

        // Each case maps a material to a pants index: Green 1, Yellow 2, Orange 3, Red 4, Dragon
        // 5, Diamond 6, White 7, Black 8. pants[0] is not used here. The same index sets how many
        // sibling rows, counted from position 0, get their controls hidden.
        switch (currentMaterial)
        {

            // Green tier uses pants[1] and touches only sibling row 0 besides the row itself.
            case "Green_Matter":
                // A price equal to the balance passes and leaves exactly 0 after the deduction.
                // For example, with cost 45, a balance of 45 passes and 44 does not.
                if (cost <= playerScript.blocks[currentMaterial])
                {
                    //Disable BUY Option
                    item.transform.GetChild(2).gameObject.SetActive(false);

                    // Hides the buy control (child 2) of the sibling row at position 0 under the
                    // same parent. Higher tiers widen this range to every earlier position.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);

                    // Hides the equip control (child 4) of row 0 as well. The only equip control
                    // switched on by this branch is the bought row's own.
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);

                    //Enable Option to Equip
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // All three stats are assigned outright, not added to, so they reflect only
                    // the new pants on top of the fixed bases 5, 2 and 0.5. Assassins add the
                    // prefab speed scaled by playerClassMultiplier. With an Armor speed of 4 and a
                    // multiplier of 1, an assassin gets speed 5+4+4 = 13 and any other class gets
                    // 9.
                    playerScript.speed = 5 + pants[1].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[1].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    // Jump force lives on the DPAD component of the player's up button and has a
                    // base of 2. With the same numbers it becomes 2+4+4 = 10 for an assassin and 6
                    // otherwise.
                    playerScript.upButton.GetComponent<DPAD>().jumpForce = 2 + pants[1].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[1].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    // Capped velocity uses half the prefab speed in both terms. With speed 4 and
                    // multiplier 1, an assassin gets 0.5+2+2 = 4.5 and any other class gets 2.5.
                    playerScript.cappedVelocity = 0.5f + pants[1].GetComponent<Armor>().speed / 2 + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[1].GetComponent<Armor>().speed / 2 * playerScript.playerClassMultiplier : 0);
                    
                    //Change model
                    Destroy(playerScript.gameObject.transform.GetChild(2).GetChild(0).gameObject);

                    // Unity defers the Destroy above until the end of the frame, so the old model
                    // still sits at child 0 of the player's child 2 for the rest of this frame.
                    // The new instance is parented under that same child 2 at its world position.
                    // Only the player's yaw is copied, so the model stands upright and faces the
                    // player's direction.
                    Instantiate(pants[1], playerScript.gameObject.transform.GetChild(2).position, Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(2));

                    // The cost is taken only after the stats and model have changed. By the
                    // earlier check the balance cannot go negative here.
                    playerScript.blocks[currentMaterial] -= cost;

                    // The counter uses the literal key, which matches this case's material. The
                    // price rewrite that follows divides the old price by 1.5, floors the result
                    // at 10 and truncates to int. For example, 45 becomes "x 30", and 12 gives 8,
                    // so it is raised to "x 10". The label parsed at the top is overwritten, so
                    // the next click reads the reduced price.
                    playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"].ToString();

                    //Price New Item
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)((cost / 1.5f > 10) ? cost / 1.5f : 10);
                    // This reset happens after every successful purchase in every case. A purchase
                    // that cannot be afforded leaves currentPantsUpgrade as it was.
                    currentPantsUpgrade = 0;
                }
                // Ends the Green case whether or not the purchase went through.
                break;

            // Yellow tier uses pants[2].
            case "Yellow_Matter":
                // Checks against the Yellow_Matter balance only; no other material can pay for
                // this row.
                if (cost <= playerScript.blocks[currentMaterial])
                {
                    //Disable BUY Option
                    item.transform.GetChild(2).gameObject.SetActive(false);

                    // Hides the buy controls on sibling rows 0 and 1.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    // Row 1 is the second earlier row, which the Yellow case adds over Green.
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);

                    // Hides the equip controls of the same two earlier rows.
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    // After these steps, only the bought row offers equip among positions 0 to 1
                    // and itself.
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);

                    //Enable Option to Equip
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // Same speed formula as the Green case, read from pants[2]'s Armor.
                    playerScript.speed = 5 + pants[2].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[2].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    // Jump force again starts from 2 and uses the same class bonus.
                    playerScript.upButton.GetComponent<DPAD>().jumpForce = 2 + pants[2].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[2].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    // Again uses half the Armor speed, for both the base term and the assassin
                    // term.
                    playerScript.cappedVelocity = 0.5f + pants[2].GetComponent<Armor>().speed / 2 + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[2].GetComponent<Armor>().speed / 2 * playerScript.playerClassMultiplier : 0);

                    //Change model
                    Destroy(playerScript.gameObject.transform.GetChild(2).GetChild(0).gameObject);

                    // Swaps in pants[2] under the player's child 2, as in the Green case.
                    Instantiate(pants[2], playerScript.gameObject.transform.GetChild(2).position, Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(2));

                    // Deducts from Yellow_Matter.
                    playerScript.blocks[currentMaterial] -= cost;

                    // Updates the Yellow counter; the price label is rewritten next with the 1.5
                    // divisor and the floor of 10.
                    playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"].ToString();

                    //Price New Item
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)((cost / 1.5f > 10) ? cost / 1.5f : 10);
                    // Resets currentPantsUpgrade only on success.
                    currentPantsUpgrade = 0;
                }
                // Ends the Yellow case.
                break;

            // Orange tier uses pants[3] and clears rows 0 to 2.
            case "Orange_Matter":
                // Checks against the Orange_Matter balance.
                if (cost <= playerScript.blocks[currentMaterial])
                {
                    //Disable BUY Option
                    item.transform.GetChild(2).gameObject.SetActive(false);

                    // From here to row 2, each earlier row loses its buy control.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);

                    // Then the same three rows lose their equip controls.
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);

                    //Enable Option to Equip
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // Stats come from pants[3]'s Armor speed and use the same bases.
                    playerScript.speed = 5 + pants[3].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[3].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.upButton.GetComponent<DPAD>().jumpForce = 2 + pants[3].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[3].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.cappedVelocity = 0.5f + pants[3].GetComponent<Armor>().speed / 2 + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[3].GetComponent<Armor>().speed / 2 * playerScript.playerClassMultiplier : 0);

                    //Change model
                    Destroy(playerScript.gameObject.transform.GetChild(2).GetChild(0).gameObject);

                    // Parents the pants[3] instance under the player's child 2.
                    Instantiate(pants[3], playerScript.gameObject.transform.GetChild(2).position, Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(2));

                    // Deducts from Orange_Matter.
                    playerScript.blocks[currentMaterial] -= cost;

                    // Updates the Orange counter before the price is rewritten.
                    playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"].ToString();

                    //Price New Item
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)((cost / 1.5f > 10) ? cost / 1.5f : 10);
                    // Resets currentPantsUpgrade.
                    currentPantsUpgrade = 0;
                }
                // Ends the Orange case.
                break;

            // Red tier uses pants[4] and clears rows 0 to 3.
            case "Red_Matter":
                // Checks against the Red_Matter balance.
                if (cost <= playerScript.blocks[currentMaterial])
                {
                    //Disable BUY Option
                    item.transform.GetChild(2).gameObject.SetActive(false);

                    // Buy controls are hidden on four earlier rows here.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);

                    // Equip controls are hidden on the same four rows.
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);

                    //Enable Option to Equip
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // Stats come from pants[4]'s Armor speed.
                    playerScript.speed = 5 + pants[4].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[4].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.upButton.GetComponent<DPAD>().jumpForce = 2 + pants[4].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[4].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.cappedVelocity = 0.5f + pants[4].GetComponent<Armor>().speed / 2 + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[4].GetComponent<Armor>().speed / 2 * playerScript.playerClassMultiplier : 0);

                    //Change model
                    Destroy(playerScript.gameObject.transform.GetChild(2).GetChild(0).gameObject);

                    // Parents the pants[4] instance under the player's child 2.
                    Instantiate(pants[4], playerScript.gameObject.transform.GetChild(2).position, Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(2));

                    // Deducts from Red_Matter.
                    playerScript.blocks[currentMaterial] -= cost;

                    // Updates the Red counter.
                    playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"].ToString();

                    //Price New Item
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)((cost / 1.5f > 10) ? cost / 1.5f : 10);
                    // Resets currentPantsUpgrade.
                    currentPantsUpgrade = 0;
                }
                // Ends the Red case.
                break;

            // Dragon tier uses pants[5] and clears rows 0 to 4.
            case "Dragon_Matter":
                // Checks against the Dragon_Matter balance.
                if (cost <= playerScript.blocks[currentMaterial])
                {
                    //Disable BUY Option
                    item.transform.GetChild(2).gameObject.SetActive(false);

                    // Buy controls are hidden on five earlier rows.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);

                    // Equip controls are hidden on those five rows.
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);

                    //Enable Option to Equip
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // Stats come from pants[5]'s Armor speed.
                    playerScript.speed = 5 + pants[5].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[5].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.upButton.GetComponent<DPAD>().jumpForce = 2 + pants[5].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[5].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.cappedVelocity = 0.5f + pants[5].GetComponent<Armor>().speed / 2 + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[5].GetComponent<Armor>().speed / 2 * playerScript.playerClassMultiplier : 0);

                    //Change model
                    Destroy(playerScript.gameObject.transform.GetChild(2).GetChild(0).gameObject);

                    // The new Vector3 is built from the x, y and z of the same child's position,
                    // so it places the model exactly where the earlier cases do.
                    Instantiate(pants[5], new Vector3(playerScript.gameObject.transform.GetChild(2).position.x, playerScript.gameObject.transform.GetChild(2).position.y, playerScript.gameObject.transform.GetChild(2).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(2));

                    // Deducts from Dragon_Matter.
                    playerScript.blocks[currentMaterial] -= cost;

                    // Updates the Dragon counter.
                    playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"].ToString();

                    //Price New Item
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)((cost / 1.5f > 10) ? cost / 1.5f : 10);
                    // Resets currentPantsUpgrade.
                    currentPantsUpgrade = 0;
                }
                // Ends the Dragon case.
                break;

            // Diamond tier uses pants[6] and clears rows 0 to 5.
            case "Diamond_Matter":
                // Checks against the Diamond_Matter balance.
                if (cost <= playerScript.blocks[currentMaterial])
                {
                    //Disable BUY Option
                    item.transform.GetChild(2).gameObject.SetActive(false);

                    // Buy controls are hidden on six earlier rows.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);

                    // Equip controls are hidden on those six rows.
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(4).gameObject.SetActive(false);

                    //Enable Option to Equip
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // Stats come from pants[6]'s Armor speed.
                    playerScript.speed = 5 + pants[6].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[6].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.upButton.GetComponent<DPAD>().jumpForce = 2 + pants[6].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[6].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.cappedVelocity = 0.5f + pants[6].GetComponent<Armor>().speed / 2 + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[6].GetComponent<Armor>().speed / 2 * playerScript.playerClassMultiplier : 0);

                    //Change model
                    Destroy(playerScript.gameObject.transform.GetChild(2).GetChild(0).gameObject);

                    // Places the model at the same position as the Dragon case, copied component
                    // by component.
                    Instantiate(pants[6], new Vector3(playerScript.gameObject.transform.GetChild(2).position.x, playerScript.gameObject.transform.GetChild(2).position.y, playerScript.gameObject.transform.GetChild(2).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(2));

                    // Deducts from Diamond_Matter.
                    playerScript.blocks[currentMaterial] -= cost;

                    // Updates the Diamond counter.
                    playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"].ToString();

                    //Price New Item
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)((cost / 1.5f > 10) ? cost / 1.5f : 10);
                    // Resets currentPantsUpgrade.
                    currentPantsUpgrade = 0;
                }
                // Ends the Diamond case.
                break;

            // White tier uses pants[7] and clears rows 0 to 6.
            case "White_Matter":
                // Checks against the White_Matter balance.
                if (cost <= playerScript.blocks[currentMaterial])
                {
                    //Disable BUY Option
                    item.transform.GetChild(2).gameObject.SetActive(false);

                    // Buy controls are hidden on seven earlier rows.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(6).GetChild(2).gameObject.SetActive(false);

                    // Equip controls are hidden on those seven rows.
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(6).GetChild(4).gameObject.SetActive(false);

                    //Enable Option to Equip
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // Stats come from pants[7]'s Armor speed.
                    playerScript.speed = 5 + pants[7].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[7].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.upButton.GetComponent<DPAD>().jumpForce = 2 + pants[7].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[7].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.cappedVelocity = 0.5f + pants[7].GetComponent<Armor>().speed / 2 + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[7].GetComponent<Armor>().speed / 2 * playerScript.playerClassMultiplier : 0);

                    //Change model
                    Destroy(playerScript.gameObject.transform.GetChild(2).GetChild(0).gameObject);

                    // Parents the pants[7] instance under the player's child 2.
                    Instantiate(pants[7], new Vector3(playerScript.gameObject.transform.GetChild(2).position.x, playerScript.gameObject.transform.GetChild(2).position.y, playerScript.gameObject.transform.GetChild(2).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(2));

                    // Deducts from White_Matter.
                    playerScript.blocks[currentMaterial] -= cost;

                    // Updates the White counter.
                    playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"].ToString();

                    //Price New Item
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)((cost / 1.5f > 10) ? cost / 1.5f : 10);
                    // Resets currentPantsUpgrade.
                    currentPantsUpgrade = 0;
                }
                // Ends the White case.
                break;

            // Black tier uses pants[8], the highest index read here, and needs at least eight
            // sibling rows under the parent for the GetChild calls below.
            case "Black_Matter":
                // Checks against the Black_Matter balance.
                if (cost <= playerScript.blocks[currentMaterial])
                {
                    //Disable BUY Option
                    item.transform.GetChild(2).gameObject.SetActive(false);

                    // Buy controls are hidden on all rows from 0 to 7.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(6).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(7).GetChild(2).gameObject.SetActive(false);

                    // Equip controls are hidden on rows 0 to 7.
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(6).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(7).GetChild(4).gameObject.SetActive(false);

                    //Enable Option to Equip
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // Stats come from pants[8]'s Armor speed.
                    playerScript.speed = 5 + pants[8].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[8].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.upButton.GetComponent<DPAD>().jumpForce = 2 + pants[8].GetComponent<Armor>().speed + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[8].GetComponent<Armor>().speed * playerScript.playerClassMultiplier : 0);
                    playerScript.cappedVelocity = 0.5f + pants[8].GetComponent<Armor>().speed / 2 + ((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[8].GetComponent<Armor>().speed / 2 * playerScript.playerClassMultiplier : 0);

                    // Logs the assassin bonus term of cappedVelocity, or 0 for other classes. It
                    // changes no state.
                    Debug.Log((playerScript.playerClass == Player.PlayerClass.ASSASSIN) ? pants[8].GetComponent<Armor>().speed / 2 * playerScript.playerClassMultiplier : 0);

                    //Change model
                    Destroy(playerScript.gameObject.transform.GetChild(2).GetChild(0).gameObject);

                    // Parents the pants[8] instance under the player's child 2.
                    Instantiate(pants[8], new Vector3(playerScript.gameObject.transform.GetChild(2).position.x, playerScript.gameObject.transform.GetChild(2).position.y, playerScript.gameObject.transform.GetChild(2).position.z), Quaternion.Euler(0, playerScript.gameObject.transform.eulerAngles.y, 0), playerScript.gameObject.transform.GetChild(2));

                    // Deducts from Black_Matter.
                    playerScript.blocks[currentMaterial] -= cost;

                    // Updates the Black counter.
                    playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"].ToString();

                    //Price New Item
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)((cost / 1.5f > 10) ? cost / 1.5f : 10);
                    // Resets currentPantsUpgrade.
                    currentPantsUpgrade = 0;
                }
                // Ends the Black case.
                break;

            // Names outside the eight keys land here, and playerScript.blocks is never read for
            // them.
            default:
                break;
        }
    }
}
