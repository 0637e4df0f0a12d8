/*
 * Button handler that toggles the show object and hides main on every push.
 */
using UnityEngine;

public class button_SHOW : MonoBehaviour
{
    public GameObject show;

    public GameObject main;

    private GameObject _parent;

    // Use this for initialization
    void Start()
    {
        _parent = transform.parent.gameObject;
    }

    public void ButtonPush()
    {
        if (show.activeSelf)
        {
            show.SetActive(false);
            main.SetActive(false);
        }
        else
        {
            show.SetActive(true);
            main.SetActive(false);
            // The parent is hidden only when show is turned on. Turning show off leaves the parent
            // as it was.
            _parent.SetActive(false);
        }
    }
}
