/*
 * Buys a sword from a shop entry. The entry's GameObject name picks one of seventeen cases, the
 * number in its price label is the cost, and the matching balance in playerScript.blocks must
 * cover it. A successful purchase updates child objects in the shop row, recomputes
 * playerScript.attackDamage from a prefab in swords, and replaces the object under the player's
 * child 4 with a new instance. It then charges the resource, refreshes the resource and price
 * labels, tints hud_Sword and resets currentSwordUpgrade. An unaffordable or unrecognised entry
 * changes nothing. Names without a suffix use prefabs 1 to 8, and names ending in _2 use prefabs 9
 * to 17.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour
{

    /// <summary>
    /// Takes a shop entry whose children at indices 2, 3 and 4 are all touched. Entries without a
    /// suffix also rely on their parent's leading children having the same layout. Every successful
    /// case runs the same sequence of steps. Changing one step usually means repeating the change
    /// in all seventeen cases, because no step is shared through a helper except SetSwordSprite and
    /// SetPreviousButtons.
    /// </summary>
    public void BuySword(GameObject item)
    {
        // The case is chosen by the GameObject's name, not by any component value. If an entry in
        // the scene is renamed, the switch matches nothing and the click does nothing, with no
        // error.
        string itemName = item.name;
        // Child 3 holds the price Text, and its first character is dropped before parsing. After a
        // purchase this method writes labels such as "x 20". Substring(1) turns that into " 20",
        // and int.Parse accepts the leading space, so the label parses again on the next call. An
        // empty label throws ArgumentOutOfRangeException and non-numeric text throws
        // FormatException. Both happen before any state has changed.
        int cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));

        // There is no default branch, so any name not listed falls straight through and nothing
        // happens.
        switch(itemName)
        {
            // Pays in Green_Matter and equips swords[1]. This case resets only the parent's child
            // 0. Each later case without a suffix resets one more leading sibling.
            case "Green_Matter":
                // The check is inclusive. With a balance of 20, a cost of 20 buys and leaves 0,
                // while a cost of 21 skips the whole block without feedback.
                if(cost <= playerScript.blocks["Green_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Sibling indices are fixed numbers, not derived from item's own position.
                    // Moving entries within the row in the hierarchy changes which objects these
                    // lines reach.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    // Child 4 is switched on after the sibling resets. So even if item is itself
                    // one of the listed siblings, its child 4 ends up on, and each other listed
                    // sibling ends with child 4 off.
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // Damage is replaced, not added to: it is the prefab's base plus (int)(base ×
                    // playerClassMultiplier), and a TANK gets no bonus. For example, base 12 with
                    // multiplier 0.25 gives 12 + 3 = 15 for any other class and 12 for a TANK. The
                    // cast truncates, so base 10 × 0.25 = 2.5 adds only 2.
                    playerScript.attackDamage = swords[1].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[1].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));

                    // Removes child 0 of the player's child 4, the object this method replaces on
                    // every purchase. Unity defers Destroy until after the current update loop, so
                    // the old object is still in the hierarchy when the clone is appended. If the
                    // holder has no children, GetChild(0) throws. The row's UI and attackDamage
                    // have already changed by then, and nothing is charged.
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    // Because a parent is passed, the spawn position and the 45° Z rotation are
                    // given in world space, and the clone becomes the last child of the player's
                    // child 4. The position used is the holder's, raised 0.02 in world y for a
                    // MAGE.
                    Sword newSword = Instantiate(swords[1], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    // Rewrites the local offset under the holder. The x from the spawn is kept, z
                    // becomes 0, and y becomes 0 for a MAGE or -0.09 for every other class.
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    // SetSwordSprite receives the placed instance, not the prefab in swords[1].
                    SetSwordSprite(newSword);
                    // The charge comes only after the sword swap. Here itemName is "Green_Matter",
                    // the same key the check read, so the balance tested is the balance reduced.
                    playerScript.blocks[itemName] -= cost;
                    // The counter uses the "x N" form. For example, a balance of 45 minus a cost
                    // of 30 shows "x 15".
                    playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"];
                    // The next price is two thirds of the price paid, truncated, with a floor of
                    // 10. A cost of 30 gives 20. A cost of 16 gives 10.67, truncated to 10. A cost
                    // of 12 gives 8, which takes the floor of 10. A cost of 15 gives exactly 10,
                    // which is not greater than 10, so it also takes the floor branch. The leading
                    // "x" is the character the parse step drops.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The colour is read from the prefab's SpriteRenderer in swords[1], not from
                    // the new instance.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[1].GetComponent<SpriteRenderer>().color;
                    // currentSwordUpgrade returns to 0 on every successful purchase, whatever was
                    // held before.
                    currentSwordUpgrade = 0;
                }
            // Reached whether or not the purchase went through.
            break;
            // Pays in Yellow_Matter and equips swords[2]. Siblings 0 and 1 have their children 2
            // and 4 turned off.
            case "Yellow_Matter":
                // The same inclusive check, against the Yellow_Matter balance only.
                if(cost <= playerScript.blocks["Yellow_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    // Sibling 1 is added to the reset list here. Inserting a new entry before this
                    // one in the hierarchy would shift which objects indices 0 and 1 reach.
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    // Switched on last, as in every case, so this entry keeps child 4 active.
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    
                    // The same damage rule with swords[2]. For example, base 20 with multiplier
                    // 0.3 gives 20 + 6 = 26, and a TANK gets 20.
                    playerScript.attackDamage = swords[2].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[2].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));

                    // Destroys the held object before spawning the new one; the same
                    // deferred-destroy timing as the Green case applies.
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[2], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    // The final local offset depends only on the class, so every sword sits at the
                    // same height under the holder.
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    SetSwordSprite(newSword);
                    // itemName is "Yellow_Matter", which is also the key checked above.
                    playerScript.blocks[itemName] -= cost;
                    // Only the Yellow counter label is refreshed; other resource labels keep their
                    // text.
                    playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"];
                    // The price steps down the same way. For example, 45 becomes 30 and then 20,
                    // after which any cost of 15 or less prints "x 10".
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The HUD tint comes from swords[2].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[2].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays in Orange_Matter and equips swords[3]. Siblings 0 to 2 are reset.
            case "Orange_Matter":
                if(cost <= playerScript.blocks["Orange_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    // Sibling 2 joins the reset list.
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    // Damage comes from swords[3]. In this case there is no blank line before the
                    // Debug.Log, but the order of steps is the same as elsewhere.
                    playerScript.attackDamage = swords[3].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[3].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    // Logs the class bonus before the int cast. For example, base 9 with
                    // multiplier 0.5 prints 4.5 while attackDamage gains 4, and a TANK prints 0.
                    // It does not change any state.
                    Debug.Log((playerScript.playerClass == Player.PlayerClass.TANK ? 0 : swords[3].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    // Removal and spawn follow, with the held object replaced by a clone of
                    // swords[3].
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[3], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    SetSwordSprite(newSword);
                    // Charges Orange_Matter, the same key as itemName.
                    playerScript.blocks[itemName] -= cost;
                    // Refreshes only the Orange counter.
                    playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"];
                    // Writes the reduced price, never below 10.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The HUD tint is taken from swords[3].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[3].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays in Red_Matter and equips swords[4]. Siblings 0 to 3 are reset.
            case "Red_Matter":
                if(cost <= playerScript.blocks["Red_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    // Sibling 3 is reset here, in addition to the earlier ones.
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    // Activated after all eight deactivations above.
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    
                    // Damage comes from swords[4]. For example, base 30 with multiplier 0.5 gives
                    // 45, and a TANK gets 30.
                    playerScript.attackDamage = swords[4].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[4].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));

                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    // The clone of swords[4] is parented to the player's child 4 with the
                    // world-space 45° tilt.
                    Sword newSword = Instantiate(swords[4], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    SetSwordSprite(newSword);
                    // The charge reads itemName, which matches the Red_Matter key.
                    playerScript.blocks[itemName] -= cost;
                    // Refreshes only the Red counter.
                    playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"];
                    // For example, a cost of 60 becomes 40 on the label.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The HUD tint is taken from swords[4].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[4].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays in Dragon_Matter and equips swords[5]. Siblings 0 to 4 are reset.
            case "Dragon_Matter":
                if(cost <= playerScript.blocks["Dragon_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    // Sibling 4 is reset here.
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                                        
                    // Damage comes from swords[5], replacing whatever value the previous sword
                    // set.
                    playerScript.attackDamage = swords[5].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[5].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    
                    // The old held object is destroyed before the swords[5] clone is created.
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[5], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    SetSwordSprite(newSword);
                    // Charges Dragon_Matter.
                    playerScript.blocks[itemName] -= cost;
                    // Refreshes only the Dragon counter.
                    playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The HUD tint is taken from swords[5].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[5].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays in Diamond_Matter and equips swords[6]. Siblings 0 to 5 are reset.
            case "Diamond_Matter":
                if(cost <= playerScript.blocks["Diamond_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    // Sibling 5 is reset here.
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    
                    // Damage comes from swords[6]. For example, base 50 with multiplier 0.15 adds
                    // 7 (7.5 truncated) for classes other than TANK.
                    playerScript.attackDamage = swords[6].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[6].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    // The swords[6] clone is spawned under the holder.
                    Sword newSword = Instantiate(swords[6], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    SetSwordSprite(newSword);
                    // Charges Diamond_Matter.
                    playerScript.blocks[itemName] -= cost;
                    // Refreshes only the Diamond counter.
                    playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The HUD tint is taken from swords[6].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[6].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays in White_Matter and equips swords[7]. Siblings 0 to 6 are reset.
            case "White_Matter":
                if(cost <= playerScript.blocks["White_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    // Sibling 6 is reset here.
                    item.transform.parent.GetChild(6).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    item.transform.parent.GetChild(6).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Damage comes from swords[7].
                    playerScript.attackDamage = swords[7].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[7].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));

                    
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    // The rotation passed here is world space, and the next two lines then fix the
                    // local pose.
                    Sword newSword = Instantiate(swords[7], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    // From this case on, the tilt is also set as localRotation. The 45° given to
                    // Instantiate is world space, so under a rotated holder it is not 45° relative
                    // to the holder. This line makes it 45° relative to the holder. The cases
                    // above this one keep only the world-space value.
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Charges White_Matter.
                    playerScript.blocks[itemName] -= cost;
                    // Refreshes only the White counter.
                    playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"];
                    // The price step is the same, with a floor of 10.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);
                    // The HUD tint is taken from swords[7].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[7].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays in Black_Matter and equips swords[8], the last prefab used by names without a
            // suffix. Siblings 0 to 7 are reset, so the parent needs at least eight children or
            // GetChild throws.
            case "Black_Matter":
                if(cost <= playerScript.blocks["Black_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(1).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(6).GetChild(2).gameObject.SetActive(false);
                    // Sibling 7 is reset here, the highest sibling index this method touches.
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
                    // Damage comes from swords[8].
                    playerScript.attackDamage = swords[8].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[8].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[8], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    // The tilt is pinned relative to the holder, as in the White case.
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Charges Black_Matter.
                    playerScript.blocks[itemName] -= cost;
                    // Refreshes only the Black counter.
                    playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The HUD tint is taken from swords[8].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[8].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // The _2 names check and charge the resource named without the suffix and equip
            // prefabs 9 to 17. Grey_Matter_2 pays Grey_Matter and equips swords[9]. No case
            // without a suffix spends Grey_Matter.
            case "Grey_Matter_2":
                // The key is written out because itemName ends in _2 and would not name a balance.
                if(cost <= playerScript.blocks["Grey_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // This runs between hiding this entry's child 2 and showing its child 4. The
                    // _2 cases call it where the cases without a suffix list sibling indices by
                    // hand.
                    SetPreviousButtons(item, false);
                    // Switched on after SetPreviousButtons, so child 4 of this entry is active
                    // once the call returns.
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // Damage comes from swords[9], with the same TANK rule and truncation.
                    playerScript.attackDamage = swords[9].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[9].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));

                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[9], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    // The tilt is set relative to the holder, as in every _2 case.
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Charges by the literal key, since blocks[itemName] would look up
                    // "Grey_Matter_2".
                    playerScript.blocks["Grey_Matter"] -= cost;
                    // Refreshes only the Grey counter.
                    playerScript.GreyMatter.text = "x " + playerScript.blocks["Grey_Matter"];
                    // The price label is rewritten with the two-thirds step.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The HUD tint is taken from swords[9].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[9].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays Green_Matter, the same balance the Green_Matter entry draws on, and equips
            // swords[10].
            case "Green_Matter_2":
                if(cost <= playerScript.blocks["Green_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    
                    // Damage comes from swords[10].
                    playerScript.attackDamage = swords[10].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[10].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));

                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[10], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Both Green entries reduce this one balance.
                    playerScript.blocks["Green_Matter"] -= cost;
                    playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"];
                    // Only this entry's label changes; the Green_Matter entry keeps its own price.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The HUD tint is taken from swords[10].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[10].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays Yellow_Matter and equips swords[11].
            case "Yellow_Matter_2":
                if(cost <= playerScript.blocks["Yellow_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);

                    // Damage comes from swords[11].
                    playerScript.attackDamage = swords[11].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[11].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));

                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[11], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Charges the shared Yellow_Matter balance.
                    playerScript.blocks["Yellow_Matter"] -= cost;
                    playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The HUD tint is taken from swords[11].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[11].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays Orange_Matter and equips swords[12].
            case "Orange_Matter_2":
                if(cost <= playerScript.blocks["Orange_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    
                    // Damage comes from swords[12].
                    playerScript.attackDamage = swords[12].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[12].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[12], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Charges the shared Orange_Matter balance.
                    playerScript.blocks["Orange_Matter"] -= cost;
                    playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);
                    
                    // The HUD tint is taken from swords[12].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[12].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays Red_Matter and equips swords[13].
            case "Red_Matter_2":
                if(cost <= playerScript.blocks["Red_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    
                    // Damage comes from swords[13].
                    playerScript.attackDamage = swords[13].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[13].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[13], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Charges the shared Red_Matter balance.
                    playerScript.blocks["Red_Matter"] -= cost;
                    playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);

                    // The HUD tint is taken from swords[13].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[13].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays Dragon_Matter and equips swords[14].
            case "Dragon_Matter_2":
                if(cost <= playerScript.blocks["Dragon_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    
                    // Damage comes from swords[14].
                    playerScript.attackDamage = swords[14].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[14].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[14], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Charges the shared Dragon_Matter balance.
                    playerScript.blocks["Dragon_Matter"] -= cost;
                    playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);
                    
                    // The HUD tint is taken from swords[14].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[14].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays Diamond_Matter and equips swords[15].
            case "Diamond_Matter_2":
                if(cost <= playerScript.blocks["Diamond_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    
                    // Damage comes from swords[15].
                    playerScript.attackDamage = swords[15].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[15].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[15], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Charges the shared Diamond_Matter balance.
                    playerScript.blocks["Diamond_Matter"] -= cost;
                    playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);
                    
                    // The HUD tint is taken from swords[15].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[15].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays White_Matter and equips swords[16].
            case "White_Matter_2":
                if(cost <= playerScript.blocks["White_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    
                    // Damage comes from swords[16].
                    playerScript.attackDamage = swords[16].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[16].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[16], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Charges the shared White_Matter balance.
                    playerScript.blocks["White_Matter"] -= cost;
                    playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);
                    
                    // The HUD tint is taken from swords[16].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[16].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
            break;
            // Pays Black_Matter and equips swords[17], the highest index used here. swords needs
            // at least 18 entries or this case throws when reached.
            case "Black_Matter_2":
                if(cost <= playerScript.blocks["Black_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    
                    // Damage comes from swords[17]. For example, base 100 with multiplier 0.2
                    // gives 120, and a TANK gets 100.
                    playerScript.attackDamage = swords[17].GetComponent<Sword>().attackDamage + (playerScript.playerClass == Player.PlayerClass.TANK ? 0 : (int)(swords[17].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier));
                    
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword newSword = Instantiate(swords[17], playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position, Quaternion.Euler(0, 0, 45), playerScript.gameObject.transform.GetChild(4));
                    newSword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(newSword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(newSword.gameObject.transform.localPosition.x, -0.09f, 0);
                    newSword.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 45);
                    SetSwordSprite(newSword);
                    // Charges the shared Black_Matter balance.
                    playerScript.blocks["Black_Matter"] -= cost;
                    // Refreshes the Black counter.
                    playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"];
                    // The price label is rewritten, with a floor of 10.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(cost / 1.5 > 10 ? cost / 1.5 : 10);
                    
                    // The HUD tint is taken from swords[17].
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[17].GetComponent<SpriteRenderer>().color;
                    // The upgrade counter is reset, as in every successful case.
                    currentSwordUpgrade = 0;
                }
            break;
        }
    }
}
