using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public GameObject ButtonClickSound;
    // Start is called before the first frame update
    void Start()
    {
         if(PlayerPrefs.GetInt("SettingSoundtoZero")==1)
         {
             if(PlayerPrefs.GetInt("SoundSettings")== 0)
             {
                 ButtonClickSound.SetActive(false);
             }

             else
             {
                 ButtonClickSound.SetActive(true);
             }
         }

         else
         {
             ButtonClickSound.SetActive(true);
         }


    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
