using UnityEngine;

/// <summary>
/// The helicopter's controls, switched on and off by the on-screen Joystick; Update moves the
/// helicopter while a control is on.
/// </summary>
public class HeliController : MonoBehaviour
{
    public float forwardSpeed = 30;
    public float turnSpeed = 60;
    public float climbSpeed = 10;
    public bool forward;
    public bool backward;
    public bool left;
    public bool right;
    public bool up;
    public bool down;

    public void forwardsa() { forward = true; }
    public void unforwardsa() { forward = false; }
    public void backwardsa() { backward = true; }
    public void unbackwardsa() { backward = false; }
    public void leftsa() { left = true; }
    public void unleftsa() { left = false; }
    public void rightsa() { right = true; }
    public void unrightsa() { right = false; }
    public void upsa() { up = true; }
    public void unupsa() { up = false; }
    public void downsa() { down = true; }
    public void undownsa() { down = false; }

    void Update()
    {
        // Forwards and backwards follow the facing, left and right turn it, up and down change
        // the height.
        if (forward) transform.position += transform.forward * (forwardSpeed * Time.deltaTime);
        if (backward) transform.position -= transform.forward * (forwardSpeed * Time.deltaTime);
        if (left) transform.Rotate(0, -turnSpeed * Time.deltaTime, 0);
        if (right) transform.Rotate(0, turnSpeed * Time.deltaTime, 0);
        if (up) transform.position += new Vector3(0, climbSpeed * Time.deltaTime, 0);
        if (down) transform.position -= new Vector3(0, climbSpeed * Time.deltaTime, 0);
    }
}
