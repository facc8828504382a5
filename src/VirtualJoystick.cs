using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

public class VirtualJoystick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{

    [Header("Logic")]
    private Image container;
    private Image joystick;

    private Vector3 direction;
    public Vector3 Direction => direction;

    [Header("Tweaks")]
    [SerializeField]
    private float joystickVisualDistance = 100.0f; //How far the joystick should be dragged

    // Start is called before the first frame update
    void Start()
    {
        // Relies on order: the first Image is the background and the second is the knob, so at
        // least two are needed.
        Image[] images = GetComponentsInChildren<Image>();

        container = images[0];
        joystick = images[1];
    }

    public virtual void OnDrag(PointerEventData ped)
    {
        //Getting direction where the joystick is pointing at
        Vector2 pos = Vector2.zero;
        // If the point can't be mapped, direction keeps its previous value.
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(container.rectTransform, ped.position, ped.pressEventCamera, out pos))
        {
            //Normalize the pos using the container size
            pos.x = pos.x / container.rectTransform.sizeDelta.x;
            pos.y = pos.y / container.rectTransform.sizeDelta.y;

            //Get joystick exact position from the center
            Vector2 pivotCorrection = container.rectTransform.pivot;
            // Moves the origin to the container centre. With pivot (0,0) and a box 200 wide, x 100
            // gives 0.5 - 0.5 = 0.
            pos.x = pos.x + (pivotCorrection.x - 0.5f);
            pos.y = pos.y + (pivotCorrection.y - 0.5f);

            //Need to limit: -1 < x < 1 & -1 < y < 1
            var x = Mathf.Clamp(pos.x, -1.0f, 1.0f);
            var y = Mathf.Clamp(pos.y, -1.0f, 1.0f);

            //Get 3D representations for Game world movement
            direction = new Vector3(x, 0, y).normalized; 

            joystick.rectTransform.anchoredPosition = new Vector3(direction.x * joystickVisualDistance, direction.z * joystickVisualDistance); //This is the visual representation of the joystick movement and distance

        };


    }


  

    public virtual void OnPointerDown(PointerEventData ped)
    {
        OnDrag(ped); //we can pass through the same object with the same data (PED), which is then passed into drag. Clicking on the joystick is the same as dragging it just without the movement
    }

    

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        direction = Vector3.zero;
        joystick.rectTransform.anchoredPosition = Vector3.zero;
    }

   
}
