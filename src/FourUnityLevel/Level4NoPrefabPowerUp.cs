/*
 * Grants a timed power-up when a body tagged Player or GodMood enters this trigger. This object's
 * own tag picks which Level4PowerUpManager call runs and which length field it gets; then the
 * pick-up sound plays and the object deactivates itself.
 */
using UnityEngine;

public class Level4NoPrefabPowerUp : MonoBehaviour
{
    public Level4PowerUpManager theLevel4PowerUpManager;
    public bool isCollidingDesu;

    public float x2CoinLength;
    public float normalShieldLength;
    public float goldenShieldLength;
    public AudioSource PUpickUp;

    void Update()
    {
        // Cleared every frame, so the guard below only blocks repeat trigger entries that arrive
        // before the next Update.
        isCollidingDesu = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood")
        {
            if (isCollidingDesu)
            {
                return;
            }
            isCollidingDesu = true;
            PUpickUp.Play();

            if (gameObject.tag == "Power Up Coin x2")
            {
                theLevel4PowerUpManager.Coinx2PowerUp(x2CoinLength);
            }
            else if (gameObject.tag == "Power Up Normal Shield")
            {
                theLevel4PowerUpManager.ShieldPowerUp(normalShieldLength);
            }
            else if (gameObject.tag == "Power Up Golden Shield")
            {
                theLevel4PowerUpManager.goldenShieldPowerUp(goldenShieldLength);
            }
            gameObject.SetActive(false);
        }
    }
}
