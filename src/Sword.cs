using UnityEngine;

public class Sword : MonoBehaviour
{
    public int attackDamage;
}
