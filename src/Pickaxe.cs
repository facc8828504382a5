/*
 * Holds a pickaxe's mining factor, set per tier as 1 + 0.5 × k.
 */
using UnityEngine;

public class Pickaxe : MonoBehaviour
{
    public float miningAmplifier;
}
