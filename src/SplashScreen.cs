/*
 * Shows a full-screen splash texture, starts the handheld activity indicator, and after five
 * seconds loads the scene at build index 1.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SplashScreen : MonoBehaviour
{
    public Texture splashTexture;

    public virtual void Start()
    {
        StartCoroutine(Load());
        // A missing key reads as an empty string, so volume stays 1 unless SoundOn is exactly
        // "False".
        AudioListener.volume = PlayerPrefs.GetString("SoundOn") == "False" ? 0f : 1f;
    }

    public virtual void OnGUI()
    {
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), splashTexture);
        // OnGUI runs every frame, so this schedules a call by name on each pass.
        Invoke("LoadMenueScene", 5f);
    }

    public virtual void LoadMenueScene()
    {
        AudioListener.volume = PlayerPrefs.GetString("SoundOn") == "False" ? 0f : 1f;
        Application.LoadLevel(1);
    }

    public virtual IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }

}
