/*
 * Turns the main-menu music object on or off once, at scene start. It is turned off only when
 * SettingSoundtoZero is 1 and MusicSettings is 0; absent keys read as 0, so music plays by
 * default.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    public GameObject mainMenuMusic;

    void Start()
    {
        if (PlayerPrefs.GetInt("SettingSoundtoZero") == 1)
        {
            if (PlayerPrefs.GetInt("MusicSettings") == 0)
            {
                mainMenuMusic.SetActive(false);
            }
            else
            {
                mainMenuMusic.SetActive(true);
            }
        }
        else
        {
            mainMenuMusic.SetActive(true);
        }

    }

    void Update()
    {
       
    }
}
