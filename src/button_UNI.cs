/*
 * Button handler that turns uniform and shirt on or off together and hides this button's parent.
 */
using UnityEngine;

public class button_UNI : MonoBehaviour
{
    public GameObject uniform;
    public GameObject shirt;

    private GameObject _parent;

    void Start()
    {
        _parent = transform.parent.gameObject;
    }

    public void ButtonPush()
    {
        // Only uniform's state is read. If shirt was on while uniform was off, a push turns both
        // on.
        if (uniform.activeSelf)
        {
            uniform.SetActive(false);
            shirt.SetActive(false);
            _parent.SetActive(false);
        }

        else
        {
            uniform.SetActive(true);
            shirt.SetActive(true);
            _parent.SetActive(false);
        }
    }
}
