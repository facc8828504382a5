/*
 * When an object named Cred hits this one, opens the shop, saves through GameController and pauses
 * the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class Win : MonoBehaviour
{

    public GameObject shop;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Cred")
        {
            shop.SetActive(true);
            GameController.control.Save();

            if (shop.activeSelf)
            {
                FreezeGame();
            }

        }
        
    }

    public void FreezeGame()
    {
        // A time scale of 0 halts physics and scaled time until it is set back.
        Time.timeScale = 0f;
    }
}
