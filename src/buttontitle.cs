using UnityEngine;
using UnityEngine.SceneManagement;

public class buttontitle : MonoBehaviour {

    public FadeScript _toClass;

    public void ButtonPush()
    {
        SceneManager.LoadScene("title");
        _toClass.Invoke("FadeIn", 0f);
        // This reload runs only if the object is still alive three seconds after the LoadScene
        // call above.
        Invoke("title", 3f);
    }

    void title()
    {
        SceneManager.LoadScene("title");
    }
}
