using UnityEngine;

public class AButton : MonoBehaviour
{
    public float jumpForce = 0.1f;
    public GameObject player;

    void OnTouchDown(Vector3 point)
    {
        // Jump(0) asks whether the player stands on something, and only then does it push.
        if (player.GetComponent<Player>().Jump(0))
        {
            player.GetComponent<Player>().Jump(jumpForce);
        }
    }

    // A jump is one push, so lifting or leaving the button has nothing to undo; the two take the
    // release that PowerUp sends.
    void OnTouchUp()
    {

    }

    void OnTouchExit()
    {

    }
}
