using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level buttons of the play window, one for each entry of MainMenu.levels at the same index.
/// </summary>
public class ButtonsController : MonoBehaviour {

    public MainMenu menu;
    public List<Button> buttons = new List<Button>();

    public void Refresh()
    {
        int s = StarManager.instance.stars;

        for (int i = 0; i < buttons.Count; i++)
        {
            buttons[i].interactable = s >= menu.levels[i].starsRequire;
        }
    }
}
