/*
 * Offers three UI hook methods, Next, Prev and SetSkin, whose bodies do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomizationMenu : MonoBehaviour {

	
    public void Next()
    {

    }

    public void Prev()
    {

    }

    public void SetSkin()
    {

    }
}
