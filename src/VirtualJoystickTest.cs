using UnityEngine;
using UnityEngine.UI;

public class VirtualJoystickTest : MonoBehaviour
{
    [SerializeField]
    private VirtualJoystick inputSource;
    private Rigidbody rigid;
    // Start is called before the first frame update
    void Start()
    {
        rigid = GetComponent<Rigidbody>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Replaces the whole velocity. Direction has y 0, so vertical speed is zeroed every frame
        // and speed never goes above 1.
        rigid.velocity = inputSource.Direction; //the output from the grab of direction relieves in a extrmly tiny speed, because the movement is not enough, so the input from the dragging of the joystick needs to be highered
    }
}
