/*
 * Draws an immediate-mode menu with play, help, music, sound and quit buttons, and stores the
 * music and sound choices in PlayerPrefs as the strings "True" and "False". Start normalises both
 * keys and loads textures from Resources before the first OnGUI pass needs menuTex and texQuit.
 * Update switches MenuAudio on or off every frame from the stored MusicOn string, so the saved
 * value, not only the click handler, decides whether menu music plays. OnGUI redraws every button
 * each frame and paints the quit dialog and the full-screen help image on top, driven by the
 * isQuit and help flags.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class HelpAndQuitMenu : MonoBehaviour
{
    private Texture2D mainMenuBtnBG;

    private Texture missionBtn;

    private Texture settingBtn;

    private Texture settingTex;

    private Texture startBtn;

    private Texture instructionBG;

    private Texture backText;

    private Texture musicOnText;

    private Texture musicOffText;

    private Texture texShare;

    private Texture texApp;

    private Texture texSoundOn;

    private Texture texSoundOff;

    private Texture texTitle;

    private Texture texBG;

    private Texture texQuit;

    private Texture texTryMe;

    private Texture menuTex;

    public Texture okTex;

    public AudioClip buttonClick;

    public GameObject MenuAudio;

    /// <summary>
    /// Set by the quit button and cleared by the dialog's second button; while true, OnGUI draws
    /// the quit dialog.
    /// </summary>
    private bool isQuit;

    /// <summary>
    /// While true, OnGUI covers the screen with helptex and a full-screen button that clears this
    /// flag.
    /// </summary>
    private bool help;

    public Texture helptex;

    private bool Setting;

    private bool istexTryMe;

    public GUISkin mySkin;

    /// <summary>
    /// Captured once in Start; most button rects in OnGUI are fractions of SW and SH, so at 1280 by
    /// 720 the play button sits at x 896, y 180 with size 256 by 72.
    /// </summary>
    private float SW;

    private float SH;

    /// <summary>
    /// Square whose side is 0.256 of screen height, anchored bottom-left; at height 720 its side is
    /// 184.32 and its top is at y 535.68.
    /// </summary>
    private Rect rectTryMe;

    public HelpAndQuitMenu()
    {
        this.istexTryMe = true;
    }

    public virtual void Start()
    {
        this.SW = Screen.width;
        this.SH = Screen.height;
        this.rectTryMe = new Rect(0f, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
        // GetString returns an empty string for a missing key, which fails this test, so a first
        // run falls to the else branch and enables music.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
            this.MenuAudio.SetActive(false);
        }
        else
        {
            // Rewriting the key turns any value other than "False" into the exact "True" that
            // Update and OnGUI compare against.
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
            this.MenuAudio.SetActive(true);
        }
        // Same normalisation for SoundOn: only an exact "False" survives, everything else becomes
        // "True".
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        // Global volume is set to full regardless of SoundOn; click sounds are gated separately in
        // PlayButtonSound.
        AudioListener.volume = 1f;
        this.LoadMyResources();
    }

    public virtual void OnBannerClicked()
    {
        Debug.Log("Clicked!\n");
    }

    public virtual void OnBannerLoaded()
    {
        Debug.Log("Loaded!\n");
    }

    /// <summary>
    /// Both tests compare exact strings, so a value other than "True" or "False" leaves MenuAudio
    /// as it is.
    /// </summary>
    public virtual void Update()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            this.MenuAudio.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            this.MenuAudio.gameObject.SetActive(false);
        }
    }

    public virtual void OnGUI()
    {
        GUI.skin = this.mySkin;
        GUI.DrawTexture(new Rect(0f, 0f, this.SW, this.SH), this.menuTex);
        // The buttons have empty content and take their look from mySkin.customStyles by index, so
        // each index used here must exist in that array.
        if (GUI.Button(new Rect(this.SW * 0.7f, this.SH * 0.25f, this.SW * 0.2f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[0]))
        {
            this.PlayButtonSound();
            // Loads the scene at build index 2; the click sound is requested first but plays only
            // when SoundOn is "True".
            Application.LoadLevel(2);
        }
        if (GUI.Button(new Rect(this.SW * 0.75f, this.SH * 0.5f, this.SW * 0.08f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[11]))
        {
            this.help = true;
        }
        // Only one music button is drawn per frame, chosen from the stored value: style 1 while
        // music is on, style 2 while off, and a click flips the setting.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            if (GUI.Button(new Rect(this.SW * 0.7f, this.SH * 0.38f, this.SW * 0.08f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[1]))
            {
                this.MenuAudio.SetActive(false);
                PlayerPrefs.SetString("MusicOn", "False");
                PlayerPrefs.Save();
            }
        }
        else if (GUI.Button(new Rect(this.SW * 0.7f, this.SH * 0.38f, this.SW * 0.08f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[2]))
        {
            this.MenuAudio.SetActive(true);
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
        // The sound toggle only writes the preference; nothing here changes volume,
        // PlayButtonSound reads it at click time.
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            if (GUI.Button(new Rect(this.SW * 0.8f, this.SH * 0.38f, this.SW * 0.08f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[3]))
            {
                PlayerPrefs.SetString("SoundOn", "False");
                PlayerPrefs.Save();
            }
        }
        else if (GUI.Button(new Rect(this.SW * 0.8f, this.SH * 0.38f, this.SW * 0.08f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[4]))
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        if (GUI.Button(new Rect(this.SW * 0.01f, this.SH * 0.82f, this.SW * 0.07f, this.SH * 0.1f), string.Empty, this.mySkin.customStyles[5]))
        {
            this.isQuit = true;
        }
        // Drawn after the menu buttons so the dialog paints over them.
        if (this.isQuit)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.3f, Screen.width * 0.5f, Screen.height * 0.421f), this.texQuit);
            // Width and height scale with screen height while x scales with width; at 1280 by 720
            // this button is at x 332.8, y 417.6, size 180 by 93.6.
            if (GUI.Button(new Rect(Screen.width * 0.26f, Screen.height * 0.3f + Screen.height * 0.28f, Screen.height * 0.25f, Screen.height * 0.13f), string.Empty, this.mySkin.customStyles[10]))
            {
                Application.Quit();
            }
            // Same row, shifted right by 0.335 of screen width, so x becomes 761.6 at width 1280.
            if (GUI.Button(new Rect(Screen.width * 0.26f + Screen.width * 0.335f, Screen.height * 0.3f + Screen.height * 0.28f, Screen.height * 0.25f, Screen.height * 0.13f), string.Empty, this.mySkin.customStyles[10]))
            {
                this.isQuit = false;
            }
        }
        // Drawn last so the help image covers everything, including an open quit dialog.
        if (this.help)
        {
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.helptex);
            // The button spans the whole screen, so a click anywhere dismisses help.
            if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), this.okTex, this.mySkin.customStyles[10]))
            {
                this.help = false;
            }
        }
    }

    /// <summary>
    /// Uses the AudioSource on this GameObject and plays buttonClick only while SoundOn is exactly
    /// "True".
    /// </summary>
    public virtual void PlayButtonSound()
    {
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            this.audio.PlayOneShot(this.buttonClick, 1f);
        }
    }

    /// <summary>
    /// Resources.Load yields null when no asset of that name is found, and the as cast yields null
    /// for a wrong type, so such a field stays null. okTex and helptex are public fields and are
    /// not set here.
    /// </summary>
    public virtual void LoadMyResources()
    {
        this.mainMenuBtnBG = Resources.Load("buttonsBg", typeof(Texture2D)) as Texture2D;
        this.missionBtn = Resources.Load("Play_Btn", typeof(Texture)) as Texture;
        this.settingBtn = Resources.Load("Setting_Btn", typeof(Texture)) as Texture;
        this.settingTex = Resources.Load("Setting_Bg", typeof(Texture)) as Texture;
        this.instructionBG = Resources.Load("instructionBG", typeof(Texture)) as Texture;
        this.musicOnText = Resources.Load("Music_on_Btn", typeof(Texture)) as Texture;
        this.musicOffText = Resources.Load("Music_off_Btn", typeof(Texture)) as Texture;
        this.texShare = Resources.Load("Share_Btn", typeof(Texture)) as Texture;
        this.texApp = Resources.Load("More_Apps_Btn", typeof(Texture)) as Texture;
        this.texSoundOn = Resources.Load("Sound_on_Btn", typeof(Texture)) as Texture;
        this.texSoundOff = Resources.Load("Sound_off_Btn", typeof(Texture)) as Texture;
        this.texTitle = Resources.Load("texTitle", typeof(Texture)) as Texture;
        this.texBG = Resources.Load("texBG", typeof(Texture)) as Texture;
        this.texQuit = Resources.Load("texQuit", typeof(Texture)) as Texture;
        this.texTryMe = Resources.Load("texTryMe", typeof(Texture)) as Texture;
        this.menuTex = Resources.Load("Menu_final-", typeof(Texture)) as Texture;
    }

    /// <summary>
    /// Sets the large indicator style, starts the handheld activity indicator and yields a
    /// zero-second wait so a coroutine caller resumes on a later frame.
    /// </summary>
    public virtual IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }

}
