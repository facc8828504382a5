/*
 * Keeps running counts of mined matter and a tier per matter kind, reachable from other scripts
 * through a static reference that Start assigns. Callers report mining, kills and upgrades by
 * passing string names that the methods switch on; a name matching no case is ignored. For grey
 * matter, each report adds to the count and may raise the tier by one step.
 */
using UnityEngine;

public class AchievementSystem : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it stays null until this component's Start has run; if several instances
    /// exist, the one whose Start runs last is kept.
    /// </summary>
    public static AchievementSystem achieve;
    public GameObject[] achievementList;

    public int totalMatterMined;
    public int greyMatterMined;
    public int greenMatterMined;
    public int yellowMatterMined;
    public int orangeMatterMined;
    public int redMatterMined;
    public int dragonMatterMined;
    public int whiteMatterMined;
    public int blackMatterMined;

    /// <summary>
    /// Tiers start at 0; the grey tier climbs to at most 5, one step per qualifying call to
    /// MatterMined.
    /// </summary>
    public int greyMatterTier;
    public int greenMatterTier;
    public int yellowMatterTier;
    public int orangeMatterTier;
    public int redMatterTier;
    public int dragonMatterTier;
    public int diamondMatterTier;
    public int whiteMatterTier;
    public int blackMatterTier;

    public void Start()
    {
        achieve = this;
    }

    /// <summary>
    /// The matter name must equal a case label exactly, including letter case. The overall total is
    /// raised only by a separate call with "All_Matter_Drop", not by the per-kind cases.
    /// </summary>
    public void MatterMined(string matter, int amount)
    {
        switch (matter)
        {

            case "Stone_Gray_Drop":

                greyMatterMined += amount;
                // The chain tests the highest threshold first, but each branch also requires a
                // specific current tier, so one call raises the tier by at most one. Example: at
                // tier 0, adding 300 at once gives a count of 300. Only the >50 branch matches, so
                // the tier becomes 1, and the 100 and 250 steps are taken on later calls. The
                // thresholds are strict: a count of exactly 50 leaves the tier at 0.
                if (greyMatterMined > 1000 && greyMatterTier == 4)
                {
                    greyMatterTier += 1;

                }
                else if (greyMatterMined > 500 && greyMatterTier == 3)
                {
                    greyMatterTier += 1;

                }
                else if (greyMatterMined > 250 && greyMatterTier == 2)
                {
                    greyMatterTier += 1;

                }
                else if (greyMatterMined > 100 && greyMatterTier == 1)
                {
                    greyMatterTier += 1;

                }
                else if (greyMatterMined > 50 && greyMatterTier == 0)
                {
                    greyMatterTier += 1;

                }
                break;

            case "Stone_Green_Drop":

                break;
            case "Stone_Yellow_Drop":

                break;
            case "Stone_Orange_Drop":

                break;
            case "Stone_Red_Drop":

                break;
            case "Stone_Dragon_Drop":
                break;
            case "Diamond_Matter_Drop":
                break;
            case "White_Matter_Drop":
                break;
            case "Black_Matter_Drop":
                break;
            case "All_Matter_Drop":
                totalMatterMined += amount;
                break;
        }

    }

    public void EnemiesKilled(string enemy, int amount)
    {
        switch (enemy)
        {
            case "Orc":
                break;
            case "Zombie":
                break;
            case "Side_Miner":
                break;
            case "Red_Dragon":
                break;
            case "Purple_Dragon":
                break;
            case "All_Enemies":
                break;
        }
    
    
    }

    public void EquipmentUpgraded(string equipmentType, string equipment)
    {
        switch (equipmentType)
        {
            case "Helm":
                switch (equipment)
                {
                    case "Grey_Matter":
                        break;
                    case "Green_Matter":
                        break;
                    case "Yellow_Matter":
                        break;
                    case "Orange_Matter":
                        break;
                    case "Red_Matter":
                        break;
                    case "Dragon_Matter":
                        break;
                    case "Diamond_Matter":
                        break;
                    case "White_Matter":
                        break;
                    case "Black_Matter":
                        break;
                }
                break;
            case "ChestPlate":
                break;
            case "Pants":
                break;
            case "Pickaxe":
                break;
            case "Sword":
                break;
        }
    }


    public void LoadAchievementStates()
    {

    }
}
