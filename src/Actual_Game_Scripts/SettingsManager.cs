/*
 * Runs a settings screen. On start it restores the music and sound sliders from PlayerPrefs, or
 * seeds both to 1 until the saved flag exists. The toggle handlers flip each slider between 0 and
 * 1, and the music and sound handlers save the result under the same keys. Escape or Back loads
 * the main menu, and Back also sets the flag that later starts check. Link handlers open social
 * pages, and on Android they first check whether the app package is installed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsManager : MonoBehaviour
{
    public GameObject BACKPART;

    public Slider musicSlider;
    public Slider soundSlider;
    public Slider notifSlider;

    public AudioSource backSound;
    
    /// <summary>
    /// Set true after the first call, so the back sound plays at most once for the life of this
    /// component.
    /// </summary>
    public bool playingSoundOnce;
    public void playSoundOnce()
    {
        if (!playingSoundOnce)
        {
            backSound.Play();
        }

        playingSoundOnce = true;
    }

    void Start()
    {
        // Resets the time scale to 1 so this scene runs at normal speed, even if an earlier scene
        // left the time scale at 0.
        Time.timeScale = 1;

        // GetInt returns 0 for a missing key, so the flag stays 0 until Back is pressed once, and
        // until then both settings are stored as 1 (on).
        if (PlayerPrefs.GetInt("SettingSoundtoZero") == 1)
        {
            soundSlider.value = PlayerPrefs.GetInt("SoundSettings");
            musicSlider.value = PlayerPrefs.GetInt("MusicSettings");
        }
        else
        {
            PlayerPrefs.SetInt("MusicSettings", 1);
            PlayerPrefs.SetInt("SoundSettings", 1);
            
            soundSlider.value = PlayerPrefs.GetInt("SoundSettings");
            musicSlider.value = PlayerPrefs.GetInt("MusicSettings");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            playSoundOnce();
            SceneManager.LoadScene("Main Menu 2");
        }

        // Moves BACKPART to the end of its parent's children every frame, so in UI it draws above
        // its siblings.
        BACKPART.transform.SetAsLastSibling();
    }

    public void privacyPolicy()
    {
        Application.OpenURL("https://glidy-vinny.example/privacy-policy");
    }

    public void Back()
    {
        SceneManager.LoadScene("Main Menu 2");
        PlayerPrefs.SetInt("SettingSoundtoZero", 1);
    }

    /// <summary>
    /// Walks the installed packages through Android's PackageManager and returns true on an exact,
    /// case-sensitive name match, or false if there is none.
    /// </summary>
    bool checkPackageAppIsPresent(string package)
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject appList = packageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
        int size = appList.Call<int>("size");
        for (int i = 0; i < size; i++)
        {
            AndroidJavaObject appInfo = appList.Call<AndroidJavaObject>("get", i);
            string packageNew = appInfo.Get<string>("packageName");

            if (packageNew.CompareTo(package) == 0)
            {
                return true;
            }
        }
        return false;
    }

    public void FBConnect()
    {
        // Opens the app link when the app is installed, and the web page otherwise.
        if (checkPackageAppIsPresent("com.facebook.katana"))
        {
            Application.OpenURL("fb://page/000000000000000");
        }
        else
        {
            Application.OpenURL("https://www.facebook.com/valnotia/");
        }
    }

    public void InstaConnet()
    {
        Application.OpenURL("instagram://user?username=valnotia");

        if (checkPackageAppIsPresent("com.instagram.android"))
        {
            Application.OpenURL("instagram://user?username=valnotia");
        }
        else
        {
            Application.OpenURL("https://www.instagram.com/valnotia/");
        }
    }

    public void RateUS()
    {
        
    }

    public void LikeUS()
    {
        
    }

    public void MusicButton()
    {
        // Any value other than exactly 1 counts as off, so a slider at 0.5 becomes 1 and 1 is
        // saved.
        if (musicSlider.value != 1)
        {
            musicSlider.value = 1;
            PlayerPrefs.SetInt("MusicSettings",1);         
        }
        else
        {
            musicSlider.value = 0;
            PlayerPrefs.SetInt("MusicSettings",0);
        }
    }

    public void SoundButton()
    {
        if (soundSlider.value != 1)
        {
            soundSlider.value = 1;
            PlayerPrefs.SetInt("SoundSettings",1);         
        }
        else
        {
            soundSlider.value = 0;
            PlayerPrefs.SetInt("SoundSettings",0);
        }
    }

    /// <summary>
    /// Unlike the music and sound toggles, this value is not written to PlayerPrefs.
    /// </summary>
    public void NotifButton()
    {
        if (notifSlider.value != 1)
        {
            notifSlider.value = 1;        
        }
        else
        {
            notifSlider.value = 0;
        }
    }
}
