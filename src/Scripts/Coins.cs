using UnityEngine;

public class Coins : MonoBehaviour
{

    public LevelManager theLevelManager;

    public int coinValue;


    void Start()
    {
        theLevelManager = FindObjectOfType<LevelManager>();
    }

    void OnEnable()
    {
        SpriteRenderer sr = GetComponent<SpriteRenderer>();
        if (sr)
        {
            sr.enabled = true;
        }
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player" || other.tag == "GodMood")
        {
            theLevelManager.AddCoins(coinValue);
            if(!gameObject.GetComponent<SpriteRenderer>()){
                gameObject.SetActive(false);
            }else
            {
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.SetActive(false);
            }
        }
    }
}
