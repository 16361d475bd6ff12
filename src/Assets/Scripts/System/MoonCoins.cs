using UnityEngine;

public class MoonCoins : MonoBehaviour
{
    private PlayerController thePlayerController;
    public MoonScoreManager theMoonScoreManager;
    public GameObject thePlayer;

    public int valueOfCoins;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
         
       }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood")
        {
            theMoonScoreManager.AddedCoins(valueOfCoins);
            gameObject.SetActive(false);

        }

    }
    
}
