using UnityEngine;

/// <summary>
/// bh marks the next checkpoint; passed ones go back to white.
/// </summary>
public class coloro : MonoBehaviour
{
    public static Color bh = new Color(0, 1, 0);
}
