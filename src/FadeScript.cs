using UnityEngine;
using UnityEngine.UI;

public class FadeScript : MonoBehaviour {

    // The full-screen image that covers the view while it fades.
    public Image image;

    private bool _fadeIn;

    /// <summary>
    /// The screen fades in: the image turns opaque, then clears over the next frames.
    /// </summary>
    void FadeIn () {
        SetAlpha(1f);
    }

    void Update () {
        if (_fadeIn) {
            SetAlpha(image.color.a - Time.deltaTime);
        }
    }

    void SetAlpha (float alpha) {
        Color color = image.color;
        color.a = alpha > 0f ? alpha : 0f;
        image.color = color;
        _fadeIn = alpha > 0f;
    }
}
