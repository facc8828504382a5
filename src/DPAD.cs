/*
 * Turns keyboard input and touch points into player movement, jumps, a down flag and power-up
 * activation. FixedUpdate reads the Horizontal and Vertical axes and the LeftShift and F keys. The
 * touch handlers compare each touch against a band 0.35 units above and below the pad.
 * downArrowPressed and upArrowPressed are public flags for other components to read, and both
 * release handlers return the pad to its starting position and clear them.
 */
using UnityEngine;

public class DPAD : MonoBehaviour
{   
    public GameObject player;
    public GameObject dPad;
    Vector2 ogTouch;
    Vector2 ogPos;
    public bool upArrowPressed;
    public bool downArrowPressed;
    public float jumpForce = .1f;
    public Vector3 ogPos1;

    public GameObject p1;
    public GameObject p2;
    // Start is called before the first frame update
    void Start()
    {
        ogPos = transform.position;
    }

    private void FixedUpdate()
    {

        player.GetComponent<Player>().MovePlayer(new Vector2(Input.GetAxis("Horizontal"), 0));
        if (Input.GetAxis("Horizontal") == 0)
        {
            player.GetComponent<Player>().anim.SetBool("Walking", false);
        }
        if (Input.GetAxis("Vertical") > 0)
        {
            player.GetComponent<Player>().Jump(jumpForce);
            // The separate if/else that follows leaves the flag false here, because a positive
            // axis is neither negative nor zero.
            downArrowPressed = false;
        } if (Input.GetAxis("Vertical") < 0)
        {
            downArrowPressed = true;
        }
        else if (Input.GetAxis("Vertical") == 0)
        {
            downArrowPressed = false;
        }

        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            // Only active children of p1 fire their PowerUp, and p2 is handled the same way with
            // the F key.
            foreach (Transform child in p1.transform)
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.GetComponent<PowerUp>().ActivatePowerUp();
                }
            }
        }
        if (Input.GetKeyDown(KeyCode.F))
        {
            foreach (Transform child in p2.transform)
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.GetComponent<PowerUp>().ActivatePowerUp();
                }
            }
        }
    }
    void OnTouchDown(Vector3 point)
    {
        ogTouch = point;
        if (point.y < transform.position.y - .35f)
        {
            downArrowPressed= true;
        }
        // Jump(0) is called only for its bool result, which gates the real jump made with
        // jumpForce.
        if (point.y > transform.position.y + .35f && player.GetComponent<Player>().Jump(0))
        {
            ogPos1 = player.transform.position;
            upArrowPressed = true;
            player.GetComponent<Player>().Jump(jumpForce);
        }
        
    }
    void OnTouchUp()
    {
        player.GetComponent<Player>().anim.SetBool("Walking", false);
        transform.position = ogPos;
        downArrowPressed = false;
        upArrowPressed = false;
        ogPos1 = new Vector2(0, -40);

    }
    void OnTouchStay(Vector3 point)
    {
        // A touch off the rest x and within 0.35 of the rest y steers the player instead. For
        // example, with the pad at (0, 0), a touch at (0.5, 0.1) passes (0.5, 0.1) to MovePlayer
        // and returns before the jump and down checks run.
        if (point.x < ogPos.x || point.x > ogPos.x)
        {
            if (point.y < ogPos.y + .35f && point.y > ogPos.y - .35f)
            {
                Vector2 pos = (point - transform.position);
                player.GetComponent<Player>().MovePlayer(pos);
                return;
            }   
        } 
       if (point.y > transform.position.y + .35f)
        {
            player.GetComponent<Player>().Jump(jumpForce);
            Debug.Log("jump");
        }
       if (point.y < transform.position.y - .35f)
        {
            downArrowPressed = true;
        }
    }
    void OnTouchExit()
    {

        player.GetComponent<Player>().anim.SetBool("Walking", false);
        transform.position = ogPos;
        downArrowPressed = false;
        upArrowPressed = false;
        // Unlike OnTouchUp, leaving the pad also clears the player's canJump.
        player.GetComponent<Player>().canJump = false;
        ogPos1 = new Vector2(0, -40);
    }
}
