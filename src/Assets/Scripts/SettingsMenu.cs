/*
 * Applies a slider-controlled font size to every active Text found at start, and saves the size in
 * PlayerPrefs when asked.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsMenu : MonoBehaviour {

    public Text[] myTexts;
    public Slider sliderText;

    void Start () {
        myTexts = FindObjectsOfType<Text> ();
        sliderText = FindObjectOfType<Slider> ();

        // The saved size overrides the slider. If no size is stored, the slider's current value is
        // kept.
        sliderText.value = PlayerPrefs.GetFloat ("size", sliderText.value);
    }

    public void Update () {
        foreach (Text text in myTexts) {
            // The size is reapplied every frame, so slider changes show up immediately.
            text.fontSize = (int) sliderText.value;
        }
    }

    public void SaveChanges () {
        PlayerPrefs.SetFloat ("size", sliderText.value);
        Debug.Log ("O tamanho da fonte foi salvo.");
    }
}
