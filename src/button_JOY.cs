/*
 * Button handler that switches the view between the main camera and the control camera. Start
 * fills the list in a fixed order (main, control, mouse, orbit), and ButtonPush reaches entries 0
 * and 1 by index, so that order must hold. Each push turns all four cameras off, turns one back
 * on, moves the shared Canvas under it, and then hides main and this button's parent.
 */
using UnityEngine;
using System.Collections.Generic;

public class button_JOY : MonoBehaviour {

    // 表示・非表示にしたいカメラをアタッチする
    public GameObject mainCamera;
    public GameObject controlCamera;
    public GameObject mouseCamera;
    public GameObject orbitcamera;

    public GameObject target;

    // カメラをリストに登録していく
    List<GameObject> cameras = new List<GameObject>();
    /// <summary>
    /// Static, so every instance shares one object, the one found by the name Canvas in whichever
    /// Start ran last.
    /// </summary>
    static GameObject canvas;

    public GameObject main;

    private GameObject _parent;

    /// <summary>
    /// Use this for initialization.</summary>
    void Start () 
	{
        // 表示・非表示にしたいカメラをリストの追加
        cameras.Add(mainCamera);
        cameras.Add(controlCamera);
        cameras.Add(mouseCamera);
        cameras.Add(orbitcamera);
        canvas = GameObject.Find("Canvas");

        _parent = transform.parent.gameObject;
    }

    public void ButtonPush (){

        // カメラ１（前操作モード）がアクティブでなければ始めにすべてのカメラを非アクティブにして
        // カメラ１番目をアクティブに

        if (!cameras[1].activeSelf) {
            for (int i = 0; i < cameras.Count; ++i) {
                cameras [i].SetActive (false);
            }

            canvas.transform.SetParent (cameras [1].transform);

            cameras [0].SetActive (false);
            cameras [1].SetActive (true);

        } else {
            for (int i = 0; i < cameras.Count; ++i) {
                cameras [i].SetActive (false);
            }

            // The canvas moves back under the main camera, which is the only one active again.
            canvas.transform.SetParent (cameras [0].transform);

            cameras [1].SetActive (false);
            cameras[0].SetActive(true);
        }
        // This runs after either branch, so main and the parent close on every push.
        main.SetActive(false);
        _parent.SetActive(false);
    }
}
