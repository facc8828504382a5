/*
 * Triggers the sibling PowerUp's activation on touch down; other touch messages do nothing.
 */
using UnityEngine;

public class PowerUpTouch : MonoBehaviour
{
    void OnTouchDown(Vector3 point)
    {
        GetComponent<PowerUp>().ActivatePowerUp();
    }

    void OnTouchUp()
    {

    }

    void OnTouchStay(Vector3 point)
    {

    }

    void OnTouchExit()
    {

    }
}
