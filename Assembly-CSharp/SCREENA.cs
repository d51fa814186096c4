using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SCREENA : MonoBehaviour
{
    public float size = 0.0f;

    // Update is called once per frame
    public void Update ()
    {
        // Read every frame, so the text follows window resizes.
        size = Screen.width;
        guiText.text = size.ToString ();
    }
}
