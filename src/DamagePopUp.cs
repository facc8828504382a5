/*
 * Drifts upward 0.005 units per frame, held unrotated, and is scheduled for destruction after one
 * second.
 */
using UnityEngine;

public class DamagePopUp : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y + 0.005f, transform.position.z);
        transform.eulerAngles = new Vector3(0, 0, 0);
        Destroy(gameObject, 1);
    }
}
