using UnityEngine;
using UnityEngine.SceneManagement;

public class buttontitle : MonoBehaviour {

    public FadeScript _toClass;

    public void ButtonPush()
    {
        _toClass.Invoke("FadeIn", 0f);
        // The title scene loads once the fade has had three seconds.
        Invoke("title", 3f);
    }

    void title()
    {
        SceneManager.LoadScene("title");
    }
}
