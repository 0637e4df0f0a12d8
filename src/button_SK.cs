/*
 * Button handler that toggles the skirt object on or off and hides this button's parent after
 * every push.
 */
using UnityEngine;

public class button_SK : MonoBehaviour {
    public GameObject skirt;

    private GameObject _parent;

    void Start()
    {
        // Cached once in Start and used by ButtonPush on every press.
        _parent = transform.parent.gameObject;
    }

    public void ButtonPush()
    {
        if (skirt.activeSelf)
        {
            skirt.SetActive(false);
            _parent.SetActive(false);
        }
        else
        {
            skirt.SetActive(true);
            _parent.SetActive(false);

        }
    }

}
