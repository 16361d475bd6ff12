using UnityEngine;

//---------------------------------
//This class is for level 70/80: the power ups (Coin x2, ATK, the blue and the golden shield) and their countdowns
//---------------------------------
public class Level70PowerUpManager : MonoBehaviour
{
    public Level70LevelManager theLevel70LevelManager;
    public Level70PlayerController theLevel70Player;

    public bool Coinx2Active;
    public float x2CoinCountdown;

    public float NormalShieldCountdown;

    public float ATKCountdown;

    public bool shieldPowerActive;
    public bool goldenShieldPowerActive;
    public bool ATKPowerActive;

    public GameObject playerBlueShield;
    public GameObject playerGoldenShield;

    // Update is called once per frame
    void Update()
    {
        //The Coin x2 and the ATK powers hold while the player is not reviving
        if (Coinx2Active && !theLevel70LevelManager.Reviving)
        {
            x2CoinCountdown -= Time.deltaTime;
            if (x2CoinCountdown <= 0)
            {
                Coinx2Active = false;
            }
        }
        else if (ATKPowerActive && !theLevel70LevelManager.Reviving)
        {
            ATKCountdown -= Time.deltaTime;
            if (ATKCountdown <= 0)
            {
                ATKPowerActive = false;
            }
        }

        if (shieldPowerActive)
        {
            shieldPowerActive = ShieldHolds(playerBlueShield, "BlueShieldMode");
        }

        if (goldenShieldPowerActive)
        {
            goldenShieldPowerActive = ShieldHolds(playerGoldenShield, "GodMood");
        }
    }

    //A shield shows on the player and gives its tag until its countdown runs out or the player is reviving; then the player is back to "Player"
    bool ShieldHolds(GameObject shield, string shieldTag)
    {
        NormalShieldCountdown -= Time.deltaTime;
        bool holds = NormalShieldCountdown > 0 && !theLevel70LevelManager.Reviving;
        shield.SetActive(holds);
        theLevel70Player.tag = holds ? shieldTag : "Player";
        return holds;
    }

    //The length of a power: the one bought in the store, else 10 seconds
    float PowerLength(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetInt(key);
        }
        return 10;
    }

    //One power at a time: the powers running end (a shield with its look and tag) before a new one starts
    void EndPowers()
    {
        Coinx2Active = false;
        ATKPowerActive = false;
        NormalShieldCountdown = 0;
        Update();
    }

    public void Coinx2PowerUp(float x2CoinDuration)
    {
        EndPowers();
        Coinx2Active = true;
        x2CoinCountdown = PowerLength("DoubleCoinLength");
    }

    public void ShieldPowerUp(float shieldDuration)
    {
        EndPowers();
        shieldPowerActive = true;
        NormalShieldCountdown = PowerLength("BlueShieldLength");
        Update();
    }

    public void ATKPowerUp(float ATKDuration)
    {
        EndPowers();
        ATKPowerActive = true;
        ATKCountdown = PowerLength("ATKLength");
    }

    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        EndPowers();
        goldenShieldPowerActive = true;
        NormalShieldCountdown = PowerLength("BlueShieldLength");
        Update();
    }
}
