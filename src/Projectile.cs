using UnityEngine;

public class Projectile : MonoBehaviour
{
    public Vector2 dir;

    // Update is called once per frame
    void Update()
    {
        // Flies along dir, dir's length being its speed in units per second.
        transform.position += (Vector3)(dir * Time.deltaTime);
    }
}
