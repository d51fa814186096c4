using UnityEngine;

/// <summary>
/// The window that GameManager puts up from preCloseScreen on Escape; preCloseResume destroys
/// selfWindow.
/// </summary>
public class preCloseWindow : MonoBehaviour
{
    public static preCloseWindow Instance;
    public GameObject selfWindow;

    void Awake()
    {
        Instance = this;
        selfWindow = gameObject;
    }
}
