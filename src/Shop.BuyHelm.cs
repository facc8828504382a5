/*
 * Buys a helm for a shop entry. The entry passed in names the offer and holds the price label, and
 * the purchase goes ahead only when the player's block count for that colour covers the price. A
 * successful branch updates the shop entry's children, recomputes maxHealth and currentHealth from
 * the chosen helm prefab's Armor.health and the player's class, and replaces the helm object under
 * the player's first child. It then spends the blocks, refreshes the player's counter label,
 * rewrites the entry's price label and resets currentHelmUpgrade. Names ending in _2 equip later
 * entries of helms but spend the base colour's stock. All shared state lives on playerScript, the
 * helms array and currentHelmUpgrade.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// Takes the shop entry GameObject as its only input, and the entry's name alone picks the
    /// branch. Renaming an entry in the scene changes which helm it sells. A name that matches no
    /// case parses the price and then does nothing else. Each branch equips a fixed index of helms:
    /// helms[1] to helms[8] for the plain colours in case order, then helms[9] to helms[17] for the
    /// _2 names in case order. helms[0] is never read here.
    /// </summary>
    public void BuyHelm(GameObject item){
        // Kept in a local so the _2 cases can swap it for the base colour key after the switch has
        // already chosen them.
        string itemName = item.name;
        // The price comes from the Text on child 3 of the entry, with its first character dropped
        // before parsing. After a purchase this same label is rewritten as "x N", so the next call
        // parses " N", which int.Parse accepts with the leading space. For example, "x 20" becomes
        // " 20" and then 20. If the remainder is not an integer, int.Parse throws before any state
        // is touched.
        int cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));
        // Cases differ only in the helms index, the stock key and counter label, which earlier
        // siblings are cleared, and how the new helm is positioned. Any change to the purchase
        // steps has to be repeated in every case.
        switch(itemName){
            // First-tier Green offer, which equips helms[1] and spends Green_Matter.
            case "Green_Matter":
                // If the price is larger than the stock, the whole branch is skipped, nothing
                // changes and no message is shown. With 30 Green_Matter, a price of 30 passes and
                // a price of 31 does not.
                if(cost <= playerScript.blocks[itemName]) {
                    // Child 2 of the bought entry is hidden here and child 4 is shown below.
                    // Children 2 and 4 of each earlier sibling are also hidden: Green clears
                    // sibling 0 only, Yellow clears siblings 0 and 1, and each later plain colour
                    // clears one more.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Sibling order under the shared parent matters, because siblings are reached
                    // by index and not by name. Reordering entries in the hierarchy changes which
                    // ones get cleared.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    // Shown only after the sibling children have been hidden. If the bought entry
                    // is itself among the cleared siblings, this line still leaves its child 4
                    // visible.
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // maxHealth is replaced, not added to, so helm bonuses never stack: it is
                    // always 100 plus this helm's bonus. The bonus is Armor.health plus, for
                    // classes other than MAGE and ASSASSIN, Armor.health times
                    // playerClassMultiplier with any fraction dropped by the int cast. For health
                    // 20 and a multiplier of 0.5, a non-mage gets 20 + 10 = 30 and a max of 130,
                    // while a mage gets 20 and a max of 120.
                    playerScript.maxHealth = 100 + helms[1].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[1].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    // currentHealth gains the same bonus but is capped at the new maxHealth. With
                    // a bonus of 30 and a max of 130, current 90 becomes 120 and current 125
                    // becomes 130. The cap can also lower health: a player at 130 who buys a helm
                    // with bonus 10 gets max 110, and 140 is clamped to 110.
                    playerScript.currentHealth = playerScript.currentHealth + helms[1].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[1].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[1].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[1].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    // Removes whatever is the first child of the player's first child, which is
                    // where the worn helm is kept. Unity's Destroy takes effect at the end of the
                    // frame. Until then the old object is still GetChild(0), and the new instance
                    // below is appended after it.
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // The new helm is parented to the same anchor and placed at the anchor's world
                    // position. Its rotation copies only the player's yaw, so pitch and roll are
                    // zero whatever the player's tilt.
                    Instantiate(helms[1],playerScript.gameObject.transform.GetChild(0).position,Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0));
                    // Stock is deducted only after health and the worn helm have changed. For "_2"
                    // names, itemName has already been switched to the base key, so both tiers
                    // draw on one count.
                    playerScript.blocks[itemName]-=cost;
                    // The label always reads the literal Green_Matter key, so it shows the count
                    // after subtraction.
                    playerScript.GreenMatter.text = "x "+playerScript.blocks["Green_Matter"];
                    // The next price shown is the paid price divided by 1.5, truncated, but never
                    // less than 10. Worked examples: 30 gives 20, 20 gives 13 from 13.33, 15 gives
                    // 10 because 10.0 is not above 10, and a price of 6 gives 10, which is higher
                    // than before.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    // Reset after every successful purchase in every case. A failed stock check
                    // leaves it unchanged.
                    currentHelmUpgrade = 0;
                }
                // Each case ends in break. A failed stock check also reaches this line, so the
                // method exits without trying another offer.
                break;

            // Second plain colour, which equips helms[2] and spends Yellow_Matter stock.
            case "Yellow_Matter":
                // Same check as the Green case, against this colour's own count.
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    // This case adds sibling 1 to the cleared range, so siblings 0 and 1 lose
                    // children 2 and 4.
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula as the Green case, using helms[2]. The previous helm's
                    // bonus is dropped because the base is reset to 100.
                    playerScript.maxHealth = 100 + helms[2].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[2].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    // Clamps to the maxHealth just computed on the line above, so the two lines
                    // must stay in this order.
                    playerScript.currentHealth = playerScript.currentHealth + helms[2].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[2].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[2].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[2].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    // Removes the current helm before the new one is added, matching the Green
                    // case.
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    Instantiate(helms[2],playerScript.gameObject.transform.GetChild(0).position,Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0));
                    playerScript.blocks[itemName]-=cost;
                    // Refreshes the Yellow counter after the subtraction above.
                    playerScript.YellowMatter.text = "x "+playerScript.blocks["Yellow_Matter"];
                    // Same price formula as before; for example, a paid price of 45 becomes "x
                    // 30".
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[3] and spends Orange_Matter.
            case "Orange_Matter":
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    // The cleared range grows to siblings 0 through 2.
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[3]. A player class other than MAGE or
                    // ASSASSIN again adds the scaled bonus.
                    playerScript.maxHealth = 100 + helms[3].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[3].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[3].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[3].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[3].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[3].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    // Logs only the class part of the bonus, before the int cast, so a fractional
                    // value such as 10.5 can appear here while the health lines use 10. Only this
                    // case logs it.
                    Debug.Log((playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[3].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0));
                    // Replaces the worn helm as in the other cases, with the same end-of-frame
                    // removal.
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    Instantiate(helms[3],playerScript.gameObject.transform.GetChild(0).position,Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0));
                    playerScript.blocks[itemName]-=cost;
                    // Counter label for Orange, refreshed after spending.
                    playerScript.OrangeMatter.text = "x "+playerScript.blocks["Orange_Matter"];
                    // Rewrites the price label in the "x N" form that the parse at the top of the
                    // method reads back.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[4] and spends Red_Matter.
            case "Red_Matter":
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    // The cleared range grows to siblings 0 through 3.
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[4]. A mage or assassin gets exactly
                    // Armor.health on top of 100.
                    playerScript.maxHealth = 100 + helms[4].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[4].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    // Capped at the new max, which can fall below the old one when this helm has a
                    // smaller bonus.
                    playerScript.currentHealth = playerScript.currentHealth + helms[4].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[4].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[4].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[4].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Spawned at the anchor position with yaw-only rotation, as in the earlier
                    // cases.
                    Instantiate(helms[4],playerScript.gameObject.transform.GetChild(0).position,Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0));                
                    playerScript.blocks[itemName]-=cost;
                    // Red counter label, read from the dictionary after the subtraction.
                    playerScript.RedMatter.text = "x "+playerScript.blocks["Red_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[5] and spends Dragon_Matter.
            case "Dragon_Matter":
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    // The cleared range grows to siblings 0 through 4.
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[5].
                    playerScript.maxHealth = 100 + helms[5].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[5].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    // Same cap rule: for example, current 100 with bonus 50 and max 150 becomes
                    // 150, and current 120 also becomes 150 after the cap.
                    playerScript.currentHealth = playerScript.currentHealth + helms[5].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[5].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[5].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[5].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // This helm is spawned 0.015 world units above the anchor's position. It is
                    // the only plain-colour case that offsets the spawn point.
                    Instantiate(helms[5],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y+0.015f,playerScript.gameObject.transform.GetChild(0).position.z),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0));
                    playerScript.blocks[itemName]-=cost;
                    // Dragon counter label.
                    playerScript.DragonMatter.text = "x "+playerScript.blocks["Dragon_Matter"];
                    // Same next-price rule; a paid price of 100 becomes "x 66".
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[6] and spends Diamond_Matter.
            case "Diamond_Matter":
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    // The cleared range grows to siblings 0 through 5.
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[6].
                    playerScript.maxHealth = 100 + helms[6].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[6].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[6].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[6].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[6].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[6].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // The Vector3 rebuilt from the anchor's x, y and z equals the anchor position,
                    // so placement matches the Green to Red cases.
                    Instantiate(helms[6],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.z),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0));
                    playerScript.blocks[itemName]-=cost;
                    // Diamond counter label.
                    playerScript.DiamondMatter.text = "x "+playerScript.blocks["Diamond_Matter"];
                    // Next price rule; a paid price of 12 becomes 8, which is raised to 10.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[7] and spends White_Matter.
            case "White_Matter":
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    // The last explicit sibling, so siblings 0 through 6 have child 2 hidden.
                    item.transform.parent.GetChild(6).GetChild(2).gameObject.SetActive(false);

                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    // Child 4 of siblings 0 through 6 is hidden, mirroring the block above.
                    item.transform.parent.GetChild(6).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[7].
                    playerScript.maxHealth = 100 + helms[7].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[7].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[7].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[7].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[7].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[7].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Placed at the anchor's own position, as in the Diamond case.
                    Instantiate(helms[7],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.z),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0));
                    playerScript.blocks[itemName]-=cost;
                    // White counter label.
                    playerScript.WhiteMatter.text = "x "+playerScript.blocks["White_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[8] and spends Black_Matter.
            case "Black_Matter":
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Where the earlier cases list each sibling by index, this case and every _2
                    // case call SetPreviousButtons with the entry and false instead.
                    SetPreviousButtons(item,false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[8].
                    playerScript.maxHealth = 100 + helms[8].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[8].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[8].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[8].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[8].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[8].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Placed at the anchor's own position with yaw-only rotation.
                    Instantiate(helms[8],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.z),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0));
                    playerScript.blocks[itemName]-=cost;
                    // Black counter label.
                    playerScript.BlackMatter.text = "x "+playerScript.blocks["Black_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[9].
            case "Grey_Matter_2":
                // itemName is rewritten to the base key before the stock check. The second-tier
                // Grey offer therefore checks, spends and reports Grey_Matter stock. The switch has
                // already matched on the original item.name, so this reassignment does not affect
                // case selection.
                itemName = "Grey_Matter";
                // The check runs against the shared Grey_Matter count set on the line above.
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Clears earlier entries through SetPreviousButtons, as in the Black case.
                    SetPreviousButtons(item,false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[9].
                    playerScript.maxHealth = 100 + helms[9].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[9].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[9].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[9].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[9].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[9].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // The world position passed to Instantiate is overwritten straight away:
                    // localPosition becomes (-0.008, 0.024, 0), since the two-argument Vector3
                    // sets z to 0. The final offset is fixed relative to the anchor, whatever the
                    // player's position, and every _2 case places its helm this way.
                    Instantiate(helms[9],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.y),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0)).gameObject.transform.localPosition = new Vector3(-0.008f,0.024f);
                    playerScript.blocks[itemName]-=cost;
                    // Shows the shared Grey count.
                    playerScript.GreyMatter.text = "x "+playerScript.blocks["Grey_Matter"];
                    // Next price rule; the Grey label is the one on this entry only, so the price
                    // of any other entry using Grey stock keeps its own value.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[10].
            case "Green_Matter_2":
                // As with Grey, itemName becomes the base key, so the second-tier Green offer spends
                // from the same Green_Matter count as the first-tier Green offer. It also refreshes
                // the same GreenMatter label.
                itemName = "Green_Matter";
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Clears earlier entries through SetPreviousButtons.
                    SetPreviousButtons(item,false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[10].
                    playerScript.maxHealth = 100 + helms[10].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[10].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[10].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[10].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[10].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[10].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Same placement as the Grey case: parented to the anchor, then moved to the
                    // fixed local offset.
                    Instantiate(helms[10],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.y),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0)).gameObject.transform.localPosition = new Vector3(-0.008f,0.024f);
                    playerScript.blocks[itemName]-=cost;
                    playerScript.GreenMatter.text = "x "+playerScript.blocks["Green_Matter"];
                    // Next price rule applies to this entry's own label.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[11]. The key swap on the next line makes it spend Yellow_Matter, as the
            // first-tier Yellow offer does.
            case "Yellow_Matter_2":
                itemName = "Yellow_Matter";
                // Checked against the Yellow_Matter count after the key swap.
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Clears earlier entries through SetPreviousButtons.
                    SetPreviousButtons(item,false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[11].
                    playerScript.maxHealth = 100 + helms[11].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[11].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[11].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[11].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[11].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[11].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Fixed local offset after spawning, as in the other _2 cases.
                    Instantiate(helms[11],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.y),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0)).gameObject.transform.localPosition = new Vector3(-0.008f,0.024f);
                    playerScript.blocks[itemName]-=cost;
                    // Refreshes the same Yellow label the first-tier Yellow offer uses.
                    playerScript.YellowMatter.text = "x "+playerScript.blocks["Yellow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[12] and, after the key swap, spends Orange_Matter.
            case "Orange_Matter_2":
                itemName = "Orange_Matter";
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Clears earlier entries through SetPreviousButtons.
                    SetPreviousButtons(item,false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[12].
                    playerScript.maxHealth = 100 + helms[12].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[12].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[12].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[12].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[12].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[12].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Fixed local offset after spawning.
                    Instantiate(helms[12],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.y),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0)).gameObject.transform.localPosition = new Vector3(-0.008f,0.024f);
                    playerScript.blocks[itemName]-=cost;
                    // Shared Orange counter label.
                    playerScript.OrangeMatter.text = "x "+playerScript.blocks["Orange_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[13] and, after the key swap, spends Red_Matter.
            case "Red_Matter_2":
                itemName = "Red_Matter";
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Clears earlier entries through SetPreviousButtons.
                    SetPreviousButtons(item,false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[13].
                    playerScript.maxHealth = 100 + helms[13].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[13].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[13].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[13].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[13].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[13].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Fixed local offset after spawning.
                    Instantiate(helms[13],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.y),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0)).gameObject.transform.localPosition = new Vector3(-0.008f,0.024f);
                    playerScript.blocks[itemName]-=cost;
                    // Shared Red counter label.
                    playerScript.RedMatter.text = "x "+playerScript.blocks["Red_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[14] and, after the key swap, spends Dragon_Matter.
            case "Dragon_Matter_2":
                itemName = "Dragon_Matter";
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Clears earlier entries through SetPreviousButtons.
                    SetPreviousButtons(item,false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[14].
                    playerScript.maxHealth = 100 + helms[14].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[14].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[14].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[14].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[14].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[14].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Fixed local offset after spawning. Unlike the first-tier Dragon case, there
                    // is no extra 0.015 vertical shift.
                    Instantiate(helms[14],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.y),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0)).gameObject.transform.localPosition = new Vector3(-0.008f,0.024f);
                    playerScript.blocks[itemName]-=cost;
                    // Shared Dragon counter label.
                    playerScript.DragonMatter.text = "x "+playerScript.blocks["Dragon_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[15] and, after the key swap, spends Diamond_Matter.
            case "Diamond_Matter_2":
                itemName = "Diamond_Matter";
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Clears earlier entries through SetPreviousButtons.
                    SetPreviousButtons(item,false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[15].
                    playerScript.maxHealth = 100 + helms[15].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[15].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[15].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[15].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[15].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[15].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Fixed local offset after spawning.
                    Instantiate(helms[15],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.y),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0)).gameObject.transform.localPosition = new Vector3(-0.008f,0.024f);
                    playerScript.blocks[itemName]-=cost;
                    // Shared Diamond counter label.
                    playerScript.DiamondMatter.text = "x "+playerScript.blocks["Diamond_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[16] and, after the key swap, spends White_Matter.
            case "White_Matter_2":
                itemName = "White_Matter";
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Clears earlier entries through SetPreviousButtons.
                    SetPreviousButtons(item,false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[16].
                    playerScript.maxHealth = 100 + helms[16].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[16].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    playerScript.currentHealth = playerScript.currentHealth + helms[16].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[16].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[16].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[16].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Fixed local offset after spawning.
                    Instantiate(helms[16],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.y),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0)).gameObject.transform.localPosition = new Vector3(-0.008f,0.024f);
                    playerScript.blocks[itemName]-=cost;
                    // Shared White counter label.
                    playerScript.WhiteMatter.text = "x "+playerScript.blocks["White_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    currentHelmUpgrade = 0;
                }
                break;

            // Equips helms[17], the highest index used, and after the key swap spends
            // Black_Matter.
            case "Black_Matter_2":
                itemName = "Black_Matter";
                // Checked against the Black_Matter count after the key swap.
                if(cost <= playerScript.blocks[itemName]) {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Clears earlier entries through SetPreviousButtons.
                    SetPreviousButtons(item,false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Same health formula with helms[17].
                    playerScript.maxHealth = 100 + helms[17].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[17].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0);
                    // Same cap rule: a player at 100 with bonus 40 and max 140 ends at 140, and
                    // one at 130 is also capped at 140.
                    playerScript.currentHealth = playerScript.currentHealth + helms[17].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[17].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) <= playerScript.maxHealth ? playerScript.currentHealth + helms[17].GetComponent<Armor>().health + (int)(playerScript.playerClass != Player.PlayerClass.MAGE && playerScript.playerClass != Player.PlayerClass.ASSASSIN ? helms[17].GetComponent<Armor>().health * playerScript.playerClassMultiplier : 0) : playerScript.maxHealth;
                    
                    Destroy(playerScript.gameObject.transform.GetChild(0).GetChild(0).gameObject);
                    // Fixed local offset after spawning, as in every _2 case.
                    Instantiate(helms[17],new Vector3(playerScript.gameObject.transform.GetChild(0).position.x,playerScript.gameObject.transform.GetChild(0).position.y,playerScript.gameObject.transform.GetChild(0).position.y),Quaternion.Euler(0,playerScript.gameObject.transform.eulerAngles.y,0),playerScript.gameObject.transform.GetChild(0)).gameObject.transform.localPosition = new Vector3(-0.008f,0.024f);
                    playerScript.blocks[itemName]-=cost;
                    // Shared Black counter label.
                    playerScript.BlackMatter.text = "x "+playerScript.blocks["Black_Matter"];
                    // Next price rule; a paid price of 90 becomes "x 60".
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x "+(int)((cost/1.5f)>10 ? cost/1.5f:10);
                    // Reset as in every successful branch.
                    currentHelmUpgrade = 0;
                }
                break;
        }        
    }
}
