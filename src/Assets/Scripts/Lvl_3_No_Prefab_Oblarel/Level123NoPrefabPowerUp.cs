/*
 * A power-up pickup: when a collider tagged Player, GodMood or BlueShieldMode touches it, it plays
 * the pickup sound, calls the manager method chosen by its own tag, then deactivates itself.
 */
using UnityEngine;

public class Level123NoPrefabPowerUp : MonoBehaviour
{
    public Level123PowerUpManager theLevel123PowerUpManager;

    public int coinValue;
    public bool isCollidingDesu;

    public float x2CoinLength;
    public float normalShieldLength;
    public float goldenShieldLength;
    public float magnetLength;
    public float coinSpinnerLength;
    public float heavensCoinsLength;
    public float arcadeLength;

    public AudioSource PUpickUp;

    private void Update()
    {
        // The flag is cleared every frame, so the guard below only stops repeat pickups within a
        // single frame.
        isCollidingDesu = false;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "GodMood" || other.tag == "BlueShieldMode")
        {

            if (isCollidingDesu)
            {
                return;
            }

            isCollidingDesu = true;

            PUpickUp.Play();

            // The pickup's own tag chooses the effect, and every branch passes arcadeLength. Any
            // other tag still plays the sound and deactivates the pickup.
            if (gameObject.tag == "Power Up Score x2")
            {
                theLevel123PowerUpManager.scorex2PowerUp(arcadeLength);
            }



            else if (gameObject.tag == "Power Up LR Flip")
            {
                theLevel123PowerUpManager.LRFlipPowerUp(arcadeLength);
            }

            else if (gameObject.tag == "Power Up Speed Up")
            {
                theLevel123PowerUpManager.speedUpPowerUp(arcadeLength);
            }

            else if (gameObject.tag == "Power Up Ship")
            {
                theLevel123PowerUpManager.shipPowerUp(arcadeLength);
            }

            
            gameObject.SetActive(false);
        }

    }

   
}
