/*
 * Holds a drop's loot value, which Scene sets to 30 on Matter_Drop.
 */
using UnityEngine;

public class ItemDrop : MonoBehaviour
{
    public int lootValue;
}
