/*
 * Button handler that shows or hides the bg object, flipping its current state, and hides this
 * button's parent object on every push.
 */
using UnityEngine;

public class button_BG : MonoBehaviour {
    public GameObject bg;
    private GameObject _parent;

    void Start()
    {
        _parent = transform.parent.gameObject;     
    }

    public void ButtonPush () {
        if (bg.activeSelf) {
            bg.SetActive(false);
            _parent.SetActive(false);
        } else {
            bg.SetActive(true);
            _parent.SetActive(false);
		}
    }
}
