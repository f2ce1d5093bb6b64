/*
 * Keeps the no-ads button clickable only while no-ads is unowned. MainMenu calls Refresh when the
 * panel opens, and the OnAds subscription updates the button after a purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsController : MonoBehaviour {

    public Button buyADS;
    public Button buyNinja;

    private void OnEnable()
    {
        GameManager.OnAds += Refresh;
    }

    private void OnDisable()
    {
        GameManager.OnAds -= Refresh;
    }



    public void Refresh()
    {
        

        if (GameManager.instance.NoADsMode)
        {
            buyADS.interactable = false;
        }
        else
        {
            buyADS.interactable = true;
        }
    }

}
