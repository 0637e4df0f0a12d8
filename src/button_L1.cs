/*
 * Button handler that toggles l1 against the character's body and clothing. If l1 is on, a push
 * hides l1 and l2 and shows body. Otherwise it shows l1 and hides l2, body and all four clothing
 * pieces. The parent is hidden either way.
 */
using UnityEngine;

public class button_L1 : MonoBehaviour {

    public GameObject l1;
    public GameObject l2;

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
        if (l1.activeSelf) {
            l1.SetActive (false);
            l2.SetActive (false);
            // The clothing objects are left as they are; only body is shown again.
            body.SetActive(true);
            _parent.SetActive(false);
        } else {
            l1.SetActive (true);
            l2.SetActive (false);
            uniform.SetActive(false);
            shirt.SetActive(false);
            skirt.SetActive(false);
            pants.SetActive(false);
            body.SetActive(false);
            _parent.SetActive(false);
		}
    }
}
