/*
 * Tints the jump button image, with Pressed applying pressedColor and UnPressed restoring
 * defaultColor.
 */
using UnityEngine;
using UnityEngine.UI;

public class JumpButtonController : MonoBehaviour {

    public Color defaultColor;
    public Color pressedColor;
    public Image button;

    public void Pressed()
    {
        button.color = pressedColor;
    }

    public void UnPressed()
    {
        button.color = defaultColor;
    }

}
