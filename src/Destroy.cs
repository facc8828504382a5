using UnityEngine;

public class Destroy : MonoBehaviour
{
    public float destroyAfter = 1;
    // Start is called before the first frame update
    void Start()
    {
        // Removes this object destroyAfter seconds after Start; the value is set per instance.
        Destroy(this.gameObject, destroyAfter);
    }
}
