using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnitySampleAssets.CrossPlatformInput;

public class Joystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    public float MovementRange = 100;
    public bool      IsJoystickMode=false;
    public string horizontalAxisName = "Horizontal";            // The name given to the horizontal axis for the cross platform input
    public string verticalAxisName = "Vertical";                // The name given to the vertical axis for the cross platform input
    public float HorizontalInput;
    public float posy;
    public float  sizex;
    public float  sizey;   

    public float ExtraXValue;
    public enum AxisOption
    {
        // Options for which axes to use
        Both, // Use both
        OnlyHorizontal, // Only horizontal
        OnlyVertical // Only vertical
    }
    public GameObject helicopta;
    public AxisOption axesToUse = AxisOption.Both;              // The options for the joystick's axes, whether it uses both, or just horizontal or just vertical

    Vector3 m_StartPos;
    public bool useX;                                           // Toggle for using the x axis
    public bool useY;                                           // Toggle for using the Y axis
    CrossPlatformInputManager.VirtualAxis m_HorizontalVirtualAxis; // Reference to the joystick in the cross platform input
    CrossPlatformInputManager.VirtualAxis m_VerticalVirtualAxis; // Reference to the joystick in the cross platform input

    void Awake()
    {
        // Update needs an object named Helicopter that carries a HeliController.
        helicopta = GameObject.Find("Helicopter");


    }
    void Update() {

        if (IsJoystickMode == true) {
            if (posy > 0.5) {  helicopta.GetComponent<HeliController>().forwardsa();}
            if (posy < -0.5) { helicopta.GetComponent<HeliController>().backwardsa();}
            if (HorizontalInput < -0.5) { 
                helicopta.GetComponent<HeliController>().rightsa(); }
            if (HorizontalInput > 0.5) { helicopta.GetComponent<HeliController>().leftsa(); }

            // A value of exactly ±0.5 neither starts nor stops movement, so the previous state
            // holds.
            if (posy > -0.5 & posy < 0.5) { helicopta.GetComponent<HeliController>().unforwardsa(); helicopta.GetComponent<HeliController>().unbackwardsa(); }
            if (HorizontalInput > -0.5 & HorizontalInput < 0.5) { helicopta.GetComponent<HeliController>().unleftsa(); helicopta.GetComponent<HeliController>().unrightsa(); }

        }
        // In this mode only posy is read, for climbing and descending.
        if (IsJoystickMode == false)
        {
            if (posy > 0.5) { helicopta.GetComponent<HeliController>().upsa(); }
            if (posy < -0.5) { helicopta.GetComponent<HeliController>().downsa(); }
            if (posy > -0.5 & posy < 0.5) { helicopta.GetComponent<HeliController>().unupsa(); helicopta.GetComponent<HeliController>().undownsa(); }
        }
        sizex = Screen.width;
        sizey = Screen.height;
        // This overwrites the inspector value every frame. A 1080-pixel-high screen gives a radius
        // of about 174.8.
        MovementRange = (Screen.height) / 6.18f;
    }

    void Start()
    {
        m_StartPos = transform.position;
        CreateVirtualAxes();
    }


    void UpdateVirtualAxes(Vector3 value)
    {
        // Subtracting from the start negates x, so dragging right gives negative HorizontalInput.
        // Flipping y back makes up positive. With MovementRange 100, a knob at start+(50,80) gives
        // HorizontalInput -0.5 and posy 0.8.
        var delta = m_StartPos - value;
        delta.y = -delta.y;
        delta /= MovementRange;
        HorizontalInput = delta.x;
        posy = delta.y;

    }


    void CreateVirtualAxes()
    {
        // set axes to use
        useX = (axesToUse == AxisOption.Both || axesToUse == AxisOption.OnlyHorizontal);
        useY = (axesToUse == AxisOption.Both || axesToUse == AxisOption.OnlyVertical);

        // create new axes based on axes to use
        if (useX)
        {
            m_HorizontalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(horizontalAxisName);
        }
        if (useY)
        {
            m_VerticalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(verticalAxisName);
        }
    }
    public void OnDrag(PointerEventData data)
    {
        Vector3 newPos = Vector3.zero;

        if (useX)
        {
            // The int cast truncates toward zero. A disabled axis stays 0.
            int delta = (int)(data.position.x - m_StartPos.x);
            newPos.x = delta;
        }

        if (useY)
        {
            int delta = (int)(data.position.y - m_StartPos.y);
            newPos.y = delta;
        }
        // Clamping keeps the knob within a circle of radius MovementRange, so each input stays
        // within -1 to 1.
        transform.position = Vector3.ClampMagnitude(newPos, MovementRange) + m_StartPos;
        UpdateVirtualAxes(transform.position);
    }


    public void OnPointerUp(PointerEventData data)
    {
        transform.position = m_StartPos;
        // Zeroing both inputs makes the next Update call the stop methods.
        UpdateVirtualAxes(m_StartPos);
    }


    /// <summary>
    /// Implementing the down handler lets this object receive the matching pointer-up.
    /// </summary>
    public void OnPointerDown(PointerEventData data) { }

    void OnDisable()
    {
        // remove the joysticks from the cross platform input
        if (useX)
        {
            m_HorizontalVirtualAxis.Remove();
        }
        if (useY)
        {
            m_VerticalVirtualAxis.Remove();
        }
    }
}
