/*
 * Holds inspector-set stat values and a slot type for one armor piece.
 */
using UnityEngine;

public class Armor : MonoBehaviour
{
    public float health;
    public float defense;
    public float speed;
    public float block;
    public enum ArmorType { HELM, CHEST, PANTS, SHIELD}
    public ArmorType armorType;
}
