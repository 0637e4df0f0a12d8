/*
 * Title-scene controller. Start logs the VR device when one is present, and Update polls keys each
 * frame to toggle the menu, quit, or recenter VR tracking.
 */
using UnityEngine;
using UnityEngine.VR;
using UnityEngine.SceneManagement;

public class title : MonoBehaviour {

    public FadeScript _toClass;
    public GameObject menu;

    // Use this for initialization
    void Start () {

        if (VRDevice.isPresent)
        {
            Debug.Log(" Riftあり");
            // 1行目にはVRに使われている装置、2行目はDK何とか
            Debug.Log("VRDevice.family = " + VRDevice.family);
            Debug.Log("VRDevice.model = " + VRDevice.model);
        }
    }
	
	// Update is called once per frame
	void Update () {
        // F1キーかジョイスティックのボタンが押されたら、表示・非表示
        if (Input.GetKeyDown(KeyCode.F1) || Input.GetKeyUp(KeyCode.Joystick1Button6))
        {
            // F1 acts on the frame it goes down, but the joystick button acts on release, so each
            // gives one toggle per press.
            if (menu.activeSelf)
            {
                menu.SetActive(false);
            }

            else
            {
                menu.SetActive(true);
            }
        }

        // ESCキーが押されたらゲームを終了する
		if (Input.GetKey(KeyCode.Escape)) {
			Application.Quit ();
		}

        // Rキーかジョイスティックのボタンが押されたら視点をリセットする
        if (Input.GetKeyDown(KeyCode.R) || Input.GetKey(KeyCode.Joystick1Button7))
        {
            // Joystick button 7 uses GetKey, so holding it recenters on every frame, while R
            // recenters once per press.
            InputTracking.Recenter();
        }
    }
}
