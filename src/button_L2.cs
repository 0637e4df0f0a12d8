/*
 * Button handler that toggles l2 against the character's body and clothing. If l2 is on, a push
 * hides l2 and l1 and shows body. Otherwise it shows l2 and hides l1, body and all four clothing
 * pieces. The parent is hidden either way.
 */
using UnityEngine;

public class button_L2 : MonoBehaviour {

    public GameObject l2;
    public GameObject l1;
    public GameObject body;
    public GameObject uniform;
    public GameObject shirt;
    public GameObject skirt;
    public GameObject pants;

    private GameObject _parent;

    void Start()
    {
        _parent = transform.parent.gameObject;
    }

    public void ButtonPush () {
        if (l2.activeSelf) {
            l2.SetActive (false);
            l1.SetActive (false);
            // The clothing objects are left as they are; only body is shown again.
            body.SetActive(true);
            _parent.SetActive(false);
        } else {
            l2.SetActive (true);
            l1.SetActive (false);
            uniform.SetActive(false);
            shirt.SetActive(false);
            skirt.SetActive(false);
            pants.SetActive(false);
            body.SetActive(false);
            _parent.SetActive(false);
		}
    }
}
