using UnityEngine;

/// <summary>
/// Keeps the equipped items and their upgrades in PlayerPrefs, and restores them through the shop
/// at start.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController control;
    public Shop shop;

    void Awake()
    {
        control = this;
    }

    void Start()
    {
        if (PlayerPrefs.HasKey("Helm"))
        {
            shop.LoadSavedStatus(PlayerPrefs.GetString("Helm"), PlayerPrefs.GetString("ChestPlate"), PlayerPrefs.GetString("Pants"),
                PlayerPrefs.GetString("Sword"), PlayerPrefs.GetString("Pickaxe"), PlayerPrefs.GetInt("HelmUpgrade"),
                PlayerPrefs.GetInt("ChestPlateUpgrade"), PlayerPrefs.GetInt("PantsUpgrade"), PlayerPrefs.GetInt("SwordUpgrade"),
                PlayerPrefs.GetInt("PickaxeUpgrade"));
        }
    }

    public void Save()
    {
        // The equipped item is the first child of each of the player's slots: helm 0, chest plate
        // 1, pants 2, pickaxe 3, sword 4.
        Transform player = shop.playerScript.transform;
        PlayerPrefs.SetString("Helm", player.GetChild(0).GetChild(0).name);
        PlayerPrefs.SetString("ChestPlate", player.GetChild(1).GetChild(0).name);
        PlayerPrefs.SetString("Pants", player.GetChild(2).GetChild(0).name);
        PlayerPrefs.SetString("Pickaxe", player.GetChild(3).GetChild(0).name);
        PlayerPrefs.SetString("Sword", player.GetChild(4).GetChild(0).name);
        PlayerPrefs.SetInt("HelmUpgrade", shop.currentHelmUpgrade);
        PlayerPrefs.SetInt("ChestPlateUpgrade", shop.currentChestUpgrade);
        PlayerPrefs.SetInt("PantsUpgrade", shop.currentPantsUpgrade);
        PlayerPrefs.SetInt("SwordUpgrade", shop.currentSwordUpgrade);
        PlayerPrefs.SetInt("PickaxeUpgrade", shop.currentPickUpgrade);
        PlayerPrefs.Save();
    }
}
