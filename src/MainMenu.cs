/*
 * Draws a two-view main menu: a home view with play and settings buttons, and a settings view that
 * toggles music and sound stored in PlayerPrefs as "True" or "False". Start normalises both keys,
 * sets MenuAudio to match and loads every texture from Resources, which OnGUI then draws each
 * frame. The Setting flag picks the view OnGUI draws; the settings button sets it and the ok
 * button clears it. Update keeps MenuAudio active or inactive from the stored MusicOn string on
 * every frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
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

    private Texture okTex;

    public AudioClip buttonClick;

    public GameObject MenuAudio;

    /// <summary>
    /// False shows the home view, true shows the settings panel; OnGUI reads it each pass, so a
    /// change appears on the next redraw.
    /// </summary>
    private bool Setting;

    private bool istexTryMe;

    public GUISkin mySkin;

    /// <summary>
    /// At 1280 by 720 the settings panel rect becomes x 309.76, y 180, size 640 by 360.
    /// </summary>
    private float SW;

    private float SH;

    private Rect rectTryMe;

    public MainMenu()
    {
        this.istexTryMe = true;
    }

    public virtual void Start()
    {
        // Screen size is read once, at Start, so the layout does not follow later resolution or
        // orientation changes.
        this.SW = Screen.width;
        this.SH = Screen.height;
        this.rectTryMe = new Rect(0f, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
        // A missing key reads as an empty string, which is not "False", so music defaults to on.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
            this.MenuAudio.SetActive(false);
        }
        else
        {
            // Rewriting makes any non-"False" value the exact "True" string that Update and OnGUI
            // compare.
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
            this.MenuAudio.SetActive(true);
        }
        // Only an exact "False" keeps sound off; anything else, including no key, becomes "True".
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
        // Global volume is forced to full here; SoundOn only gates the click sound.
        AudioListener.volume = 1f;
        // Must run before OnGUI draws, since every button and panel texture comes from these
        // fields.
        this.LoadMyResources();
    }

    public virtual void Update()
    {
        // Exact string tests: a value other than "True" or "False" leaves MenuAudio unchanged.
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
        if (!this.Setting)
        {
            // Home-view buttons draw their loaded textures with customStyles[0], so mySkin needs
            // at least one custom style.
            if (GUI.Button(new Rect(this.SW * 0.7f, this.SH * 0.25f, this.SW * 0.2f, this.SH * 0.1f), this.missionBtn, this.mySkin.customStyles[0]))
            {
                this.PlayButtonSound();
                // Loads the scene at build index 2 right after requesting the click sound.
                Application.LoadLevel(2);
            }
            if (GUI.Button(new Rect(this.SW * 0.7f, this.SH * 0.4f, this.SW * 0.2f, this.SH * 0.1f), this.settingBtn, this.mySkin.customStyles[0]))
            {
                this.PlayButtonSound();
                // Only flips the flag; the settings view appears on the next OnGUI pass.
                this.Setting = true;
            }
        }
        else if (this.Setting)
        {
            // Full-screen texBG hides the menu art before the centred settings panel is drawn over
            // it.
            GUI.DrawTexture(new Rect(0f, 0f, this.SW, this.SH), this.texBG);
            GUI.DrawTexture(new Rect(this.SW * 0.242f, this.SH * 0.25f, this.SW * 0.5f, this.SH * 0.5f), this.settingTex);
            // One music button per frame, its texture chosen from the stored value; a click writes
            // the opposite value and sets MenuAudio to match.
            if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                if (GUI.Button(new Rect(this.SW * 0.35f, this.SH * 0.37f, this.SW * 0.31f, this.SH * 0.1f), this.musicOnText, this.mySkin.customStyles[0]))
                {
                    this.MenuAudio.SetActive(false);
                    PlayerPrefs.SetString("MusicOn", "False");
                    PlayerPrefs.Save();
                }
            }
            else if (GUI.Button(new Rect(this.SW * 0.35f, this.SH * 0.37f, this.SW * 0.31f, this.SH * 0.1f), this.musicOffText, this.mySkin.customStyles[0]))
            {
                this.MenuAudio.SetActive(true);
                PlayerPrefs.SetString("MusicOn", "True");
                PlayerPrefs.Save();
            }
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                // y is 0.4852 of screen height, 349.344 at height 720, placing the sound row just
                // below the music row.
                if (GUI.Button(new Rect(this.SW * 0.35f, this.SH * 0.4852f, this.SW * 0.31f, this.SH * 0.1f), this.texSoundOn, this.mySkin.customStyles[0]))
                {
                    PlayerPrefs.SetString("SoundOn", "False");
                    PlayerPrefs.Save();
                }
            }
            else if (GUI.Button(new Rect(this.SW * 0.35f, this.SH * 0.4852f, this.SW * 0.31f, this.SH * 0.1f), this.texSoundOff, this.mySkin.customStyles[0]))
            {
                PlayerPrefs.SetString("SoundOn", "True");
                PlayerPrefs.Save();
            }
            // okTex is loaded in LoadMyResources; this button plays the click and returns to the
            // home view.
            if (GUI.Button(new Rect(this.SW * 0.432f, this.SH * 0.6f, this.SW * 0.15f, this.SH * 0.1f), this.okTex, this.mySkin.customStyles[0]))
            {
                this.PlayButtonSound();
                this.Setting = false;
            }
        }
    }

    /// <summary>
    /// Plays buttonClick on this GameObject's AudioSource only while SoundOn is exactly "True".
    /// </summary>
    public virtual void PlayButtonSound()
    {
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            this.audio.PlayOneShot(this.buttonClick, 1f);
        }
    }

    /// <summary>
    /// Resources.Load yields null for a name it cannot find, and the as cast yields null for a
    /// wrong type, leaving that field null.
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
        this.okTex = Resources.Load("ok_Btn", typeof(Texture)) as Texture;
    }

    /// <summary>
    /// Sets the large indicator style, starts the handheld activity indicator and yields a
    /// zero-second wait.
    /// </summary>
    public virtual IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }

}
