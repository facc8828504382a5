/*
 * Pages through this object's child objects as slides, keeping only the child at currentSlide
 * active.
 */
using UnityEngine;

public class TutorialWindow : MonoBehaviour
{

    public int maxSlides = 4;
    public int currentSlide;

    // Start is called before the first frame update
    void Start()
    {
      
    }

    public void IncrementSlide()
    {
        // With maxSlides 4, moving forward stops at index 3, so GetChild never goes past the
        // fourth child.
        if (currentSlide+1 < maxSlides)
        {
            transform.GetChild(currentSlide).gameObject.SetActive(false);
            currentSlide++;
            transform.GetChild(currentSlide).gameObject.SetActive(true);
        }
    }

    public void DecrementSlide()
    {
        // Stops at slide 0. The old child is hidden before the index moves and the new one is
        // shown after.
        if (currentSlide - 1 >= 0)
        {
            transform.GetChild(currentSlide).gameObject.SetActive(false);
            currentSlide--;
            transform.GetChild(currentSlide).gameObject.SetActive(true);
        }
    }
}
