/*
 * Button handler that toggles the pants object on or off and hides this button's parent after
 * every push.
 */
using UnityEngine;

public class button_PA : MonoBehaviour
{
    public GameObject pants;

    private GameObject _parent;

    void Start()
    {
        // Cached once in Start and used by ButtonPush on every press.
        _parent = transform.parent.gameObject;
    }

    public void ButtonPush()
    {
        if (pants.activeSelf)
        {
            pants.SetActive(false);
            _parent.SetActive(false);
        }
        else
        {
            pants.SetActive(true);
            _parent.SetActive(false);
        }
    }
}
