/*
 * Button handler that toggles menu on and off. The show object is hidden on every push, whichever
 * way menu goes.
 */
using UnityEngine;

public class button_MENU : MonoBehaviour {
    public GameObject menu;
    public GameObject show;

    // Use this for initialization
    void Start () {        
    }

    public void ButtonPush()
    {
        if (menu.activeSelf)
        {
            menu.SetActive(false);
            show.SetActive(false);
        }
        else
        {
            menu.SetActive(true);
            show.SetActive(false);
        }
    }
}
