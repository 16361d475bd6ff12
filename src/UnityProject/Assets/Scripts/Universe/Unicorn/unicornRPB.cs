/*
 * Drains a radial bar from full: the amount starts at ten times the saved HeavensCoinsLength, or
 * 100 if it is unset, and falls by speed per second. The fill is the amount over that same
 * maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class unicornRPB : MonoBehaviour
{
    public Transform LoadingBar;
    public Transform PowerUpImage;
    public UnicornScoreManager theUnicornScoreManager;
    public float currentAmount;
    public float speed;
    public int division;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("HeavensCoinsLength"))
        {
            // With HeavensCoinsLength 5, the bar starts at 50 and empties in 5 seconds at speed
            // 10.
            currentAmount = PlayerPrefs.GetInt("HeavensCoinsLength")*10;
        }
        else
        {
            currentAmount = 100;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        currentAmount -= speed * Time.deltaTime;
        if (PlayerPrefs.HasKey("HeavensCoinsLength"))
        {
            division = PlayerPrefs.GetInt("HeavensCoinsLength") * 10;
        }
        else
        {
            division = 100;
        }
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount / division;
    }
}
