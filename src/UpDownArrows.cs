/*
 * Turns touches on this arrow control into player jumps. Touches more than 0.35 units above its
 * centre act as the up arrow and start or extend a jump, and touches that far below set the down
 * flag. ogPos holds where the current jump began, and touch up or exit parks it at y = -40.
 */
using UnityEngine;

public class UpDownArrows : MonoBehaviour
{
    public GameObject player;
    public float jumpForce = 0.1f;
    public bool upArrowPressed;
    public bool downArrowPressed;
    public Vector3 ogPos;
    Vector2 ogTouch;

    void FixedUpdate()
    {
        

        


    }

    void OnTouchDown(Vector3 point)
    {
        ogTouch = point;
       
        if (point.y < transform.position.y - 0.35f)
        {
            downArrowPressed = true;
        }

        // Jump(0) is called first as a test. The real jump with jumpForce only happens when that
        // call returns true.
        if (point.y > transform.position.y + 0.35f && player.GetComponent<Player>().Jump(0))
        {
            ogPos = player.transform.position; 
            upArrowPressed = true;
            player.GetComponent<Player>().Jump(jumpForce);
        }
    }

    void OnTouchUp()
    {
        downArrowPressed = false;

        upArrowPressed = false;

        ogPos = new Vector2(0, -40);
       
    }

    void OnTouchStay(Vector3 point)
    {
        
        if (point.y > transform.position.y + 0.35f)
        {

            // The push continues only while the player is at or above the start point and within 2
            // units of it, so from y 0 it stops once the player is past y 2. If the player has
            // dropped below the start, the start point moves to them and the push begins again.
            if (player.transform.position.y >= ogPos.y && Vector2.Distance(player.transform.position, ogPos) <= 2)
            { player.GetComponent<Player>().Jump(jumpForce); Debug.Log("jump"); }
            else if (player.transform.position.y <= ogPos.y)
            {
                ogPos = player.transform.position;
                player.GetComponent<Player>().Jump(jumpForce);

            }
            
            upArrowPressed = true;
        }
        
    }

    void OnTouchExit()
    {
        downArrowPressed = false;

        upArrowPressed = false;

        // Unlike touch up, exiting also clears the player's canJump flag.
        player.GetComponent<Player>().canJump = false;
        ogPos = new Vector2(0, -40);

    }

}
