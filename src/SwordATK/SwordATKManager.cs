/*
 * Drives a ten-level upgrade screen for the sword ATK duration, with all lasting state kept in
 * PlayerPrefs rather than in the component. Every frame, Update reads the saved level, lights the
 * matching number of level markers, shows the description and the price of the next step, and
 * writes the resulting duration to ATKLength. clickUpgradeLevel is public and takes no arguments,
 * so it can be bound to a UI button; it charges the price for the current level from the saved
 * coin balance and saves the level one higher. The two methods share the cannotUpLevel flag: a
 * failed purchase sets it and only Update clears it, so the screen and the flag catch up on a
 * later Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwordATKManager : MonoBehaviour
{
    /// <summary>
    /// Ten pairs of markers, one pair per level. For saved level L, Update turns on the Yes object
    /// of pairs 1 to L and the No object of the rest, so exactly one object of each pair is
    /// visible; level 3, for example, shows Yes for pairs 1 to 3 and No for pairs 4 to 10.
    /// </summary>
    public GameObject Level1No, Level1Yes;

    public GameObject Level2No, Level2Yes;

    public GameObject Level3No, Level3Yes;

    public GameObject Level4No, Level4Yes;

    public GameObject Level5No, Level5Yes;

    public GameObject Level6No, Level6Yes;

    public GameObject Level7No, Level7Yes;

    public GameObject Level8No, Level8Yes;

    public GameObject Level9No, Level9Yes;

    public GameObject Level10No, Level10Yes;

    /// <summary>
    /// Working copy of the saved CoinHolder balance, loaded at each click; the saved value is what
    /// both reads and writes go through.
    /// </summary>
    public int coinAvailable;
    /// <summary>
    /// Working copy of the saved SwordATKLevel, overwritten from PlayerPrefs at the start of both
    /// Update and clickUpgradeLevel, so a value set here from elsewhere is replaced on the next
    /// read.
    /// </summary>
    public int currentLevel;

    /// <summary>
    /// Shows the coin cost of going from the current level to the next, the same amount
    /// clickUpgradeLevel checks for that level, or MAX at level 10.
    /// </summary>
    public Text currentPriceTag;

    public Text currentDescription;

    /// <summary>
    /// Warning object shown when a purchase cannot be paid; this class only turns it on and nothing
    /// here hides it again.
    /// </summary>
    public GameObject NotEnoughCoin;
    /// <summary>
    /// Set by a failed price check so clickUpgradeLevel skips the level increase; it is cleared
    /// only by Update, not by clickUpgradeLevel itself.
    /// </summary>
    public bool cannotUpLevel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // PlayerPrefs.GetInt returns 0 when the key is missing, so before any level has been
        // saved, or for any value outside 1 to 10, no branch below matches and the markers, texts
        // and ATKLength stay as they were.
        currentLevel = PlayerPrefs.GetInt("SwordATKLevel");
        // Clearing the flag each frame lets the player retry after a failed purchase; without it,
        // one shortage would block every later upgrade for as long as this component lives.
        cannotUpLevel = false;
        // The branches differ only in how many Yes markers are on and in the three values set at
        // the end; the duration follows 10 + 2 × level seconds, so level 1 gives 12 and level 10
        // gives 30.
        if(currentLevel == 1)
        {
            Level1No.SetActive(false);
            Level1Yes.SetActive(true);

            Level2No.SetActive(true);
            Level2Yes.SetActive(false);

            Level3No.SetActive(true);
            Level3Yes.SetActive(false);

            Level4No.SetActive(true);
            Level4Yes.SetActive(false);

            Level5No.SetActive(true);
            Level5Yes.SetActive(false);

            Level6No.SetActive(true);
            Level6Yes.SetActive(false);

            Level7No.SetActive(true);
            Level7Yes.SetActive(false);

            Level8No.SetActive(true);
            Level8Yes.SetActive(false);

            Level9No.SetActive(true);
            Level9Yes.SetActive(false);

            Level10No.SetActive(true);
            Level10Yes.SetActive(false);

            currentDescription.text = "Sword ATK lasts for 12 seconds";
            // Price of the step from level 1 to level 2; clickUpgradeLevel checks the same 1000 at
            // level 1.
            currentPriceTag.text = "1000";
            // Written every frame rather than only on change, so ATKLength stays in step with the
            // saved level whenever one of the ten branches runs.
            PlayerPrefs.SetInt("ATKLength", 12);
        }
        else if(currentLevel == 2)
        {
            Level1No.SetActive(false);
            Level1Yes.SetActive(true);

            Level2No.SetActive(false);
            Level2Yes.SetActive(true);

            Level3No.SetActive(true);
            Level3Yes.SetActive(false);

            Level4No.SetActive(true);
            Level4Yes.SetActive(false);

            Level5No.SetActive(true);
            Level5Yes.SetActive(false);

            Level6No.SetActive(true);
            Level6Yes.SetActive(false);

            Level7No.SetActive(true);
            Level7Yes.SetActive(false);

            Level8No.SetActive(true);
            Level8Yes.SetActive(false);

            Level9No.SetActive(true);
            Level9Yes.SetActive(false);

            Level10No.SetActive(true);
            Level10Yes.SetActive(false);

            currentDescription.text = "Sword ATK lasts for 14 seconds";
            currentPriceTag.text = "2000";
            PlayerPrefs.SetInt("ATKLength", 14);
        }
        else if(currentLevel == 3)
        {
            Level1No.SetActive(false);
            Level1Yes.SetActive(true);

            Level2No.SetActive(false);
            Level2Yes.SetActive(true);

            Level3No.SetActive(false);
            Level3Yes.SetActive(true);

            Level4No.SetActive(true);
            Level4Yes.SetActive(false);

            Level5No.SetActive(true);
            Level5Yes.SetActive(false);

            Level6No.SetActive(true);
            Level6Yes.SetActive(false);

            Level7No.SetActive(true);
            Level7Yes.SetActive(false);

            Level8No.SetActive(true);
            Level8Yes.SetActive(false);

            Level9No.SetActive(true);
            Level9Yes.SetActive(false);

            Level10No.SetActive(true);
            Level10Yes.SetActive(false);

            currentDescription.text = "Sword ATK lasts for 16 seconds";
            currentPriceTag.text = "4000";
            PlayerPrefs.SetInt("ATKLength", 16);
        }
        else if(currentLevel == 4)
        {
            Level1No.SetActive(false);
            Level1Yes.SetActive(true);

            Level2No.SetActive(false);
            Level2Yes.SetActive(true);

            Level3No.SetActive(false);
            Level3Yes.SetActive(true);

            Level4No.SetActive(false);
            Level4Yes.SetActive(true);

            Level5No.SetActive(true);
            Level5Yes.SetActive(false);

            Level6No.SetActive(true);
            Level6Yes.SetActive(false);

            Level7No.SetActive(true);
            Level7Yes.SetActive(false);

            Level8No.SetActive(true);
            Level8Yes.SetActive(false);

            Level9No.SetActive(true);
            Level9Yes.SetActive(false);

            Level10No.SetActive(true);
            Level10Yes.SetActive(false);

            currentDescription.text = "Sword ATK lasts for 18 seconds";
            currentPriceTag.text = "8000";
            PlayerPrefs.SetInt("ATKLength", 18);
        }
        else if(currentLevel == 5)
        {
            Level1No.SetActive(false);
            Level1Yes.SetActive(true);

            Level2No.SetActive(false);
            Level2Yes.SetActive(true);

            Level3No.SetActive(false);
            Level3Yes.SetActive(true);

            Level4No.SetActive(false);
            Level4Yes.SetActive(true);

            Level5No.SetActive(false);
            Level5Yes.SetActive(true);

            Level6No.SetActive(true);
            Level6Yes.SetActive(false);

            Level7No.SetActive(true);
            Level7Yes.SetActive(false);

            Level8No.SetActive(true);
            Level8Yes.SetActive(false);

            Level9No.SetActive(true);
            Level9Yes.SetActive(false);

            Level10No.SetActive(true);
            Level10Yes.SetActive(false);

            currentDescription.text = "Sword ATK lasts for 20 seconds";
            currentPriceTag.text = "10000";
            PlayerPrefs.SetInt("ATKLength", 20);
        }
        else if(currentLevel == 6)
        {
            Level1No.SetActive(false);
            Level1Yes.SetActive(true);

            Level2No.SetActive(false);
            Level2Yes.SetActive(true);

            Level3No.SetActive(false);
            Level3Yes.SetActive(true);

            Level4No.SetActive(false);
            Level4Yes.SetActive(true);

            Level5No.SetActive(false);
            Level5Yes.SetActive(true);

            Level6No.SetActive(false);
            Level6Yes.SetActive(true);

            Level7No.SetActive(true);
            Level7Yes.SetActive(false);

            Level8No.SetActive(true);
            Level8Yes.SetActive(false);

            Level9No.SetActive(true);
            Level9Yes.SetActive(false);

            Level10No.SetActive(true);
            Level10Yes.SetActive(false);

            currentDescription.text = "Sword ATK lasts for 22 seconds";
            currentPriceTag.text = "20000";
            PlayerPrefs.SetInt("ATKLength", 22);
        }
        else if(currentLevel == 7)
        {
            Level1No.SetActive(false);
            Level1Yes.SetActive(true);

            Level2No.SetActive(false);
            Level2Yes.SetActive(true);

            Level3No.SetActive(false);
            Level3Yes.SetActive(true);

            Level4No.SetActive(false);
            Level4Yes.SetActive(true);

            Level5No.SetActive(false);
            Level5Yes.SetActive(true);

            Level6No.SetActive(false);
            Level6Yes.SetActive(true);

            Level7No.SetActive(false);
            Level7Yes.SetActive(true);

            Level8No.SetActive(true);
            Level8Yes.SetActive(false);

            Level9No.SetActive(true);
            Level9Yes.SetActive(false);

            Level10No.SetActive(true);
            Level10Yes.SetActive(false);

            currentDescription.text = "Sword ATK lasts for 24 seconds";
            currentPriceTag.text = "40000";
            PlayerPrefs.SetInt("ATKLength", 24);
        }
        else if(currentLevel == 8)
        {
            Level1No.SetActive(false);
            Level1Yes.SetActive(true);

            Level2No.SetActive(false);
            Level2Yes.SetActive(true);

            Level3No.SetActive(false);
            Level3Yes.SetActive(true);

            Level4No.SetActive(false);
            Level4Yes.SetActive(true);

            Level5No.SetActive(false);
            Level5Yes.SetActive(true);

            Level6No.SetActive(false);
            Level6Yes.SetActive(true);

            Level7No.SetActive(false);
            Level7Yes.SetActive(true);

            Level8No.SetActive(false);
            Level8Yes.SetActive(true);

            Level9No.SetActive(true);
            Level9Yes.SetActive(false);

            Level10No.SetActive(true);
            Level10Yes.SetActive(false);

            currentDescription.text = "Sword ATK lasts for 26 seconds";
            currentPriceTag.text = "80000";
            PlayerPrefs.SetInt("ATKLength", 26);
        }
        else if(currentLevel == 9)
        {
            Level1No.SetActive(false);
            Level1Yes.SetActive(true);

            Level2No.SetActive(false);
            Level2Yes.SetActive(true);

            Level3No.SetActive(false);
            Level3Yes.SetActive(true);

            Level4No.SetActive(false);
            Level4Yes.SetActive(true);

            Level5No.SetActive(false);
            Level5Yes.SetActive(true);

            Level6No.SetActive(false);
            Level6Yes.SetActive(true);

            Level7No.SetActive(false);
            Level7Yes.SetActive(true);

            Level8No.SetActive(false);
            Level8Yes.SetActive(true);

            Level9No.SetActive(false);
            Level9Yes.SetActive(true);

            Level10No.SetActive(true);
            Level10Yes.SetActive(false);

            currentDescription.text = "Sword ATK lasts for 28 seconds";
            currentPriceTag.text = "90000";
            PlayerPrefs.SetInt("ATKLength", 28);
        }
        else if(currentLevel == 10)
        {
            Level1No.SetActive(false);
            Level1Yes.SetActive(true);

            Level2No.SetActive(false);
            Level2Yes.SetActive(true);

            Level3No.SetActive(false);
            Level3Yes.SetActive(true);

            Level4No.SetActive(false);
            Level4Yes.SetActive(true);

            Level5No.SetActive(false);
            Level5Yes.SetActive(true);

            Level6No.SetActive(false);
            Level6Yes.SetActive(true);

            Level7No.SetActive(false);
            Level7Yes.SetActive(true);

            Level8No.SetActive(false);
            Level8Yes.SetActive(true);

            Level9No.SetActive(false);
            Level9Yes.SetActive(true);

            Level10No.SetActive(false);
            Level10Yes.SetActive(true);

            currentDescription.text = "Sword ATK lasts for 30 seconds";
            // No further step exists, so MAX replaces the price, and clickUpgradeLevel has no
            // price branch for this level.
            currentPriceTag.text = "MAX";
            PlayerPrefs.SetInt("ATKLength", 30);
        }
    }

    /// <summary>
    /// Reads the level and balance fresh from PlayerPrefs, so it does not depend on Update having
    /// run since the last change. Costs by current level are 1000, 2000, 4000, 8000, 10000, 20000,
    /// 40000, 80000 and 90000 for levels 1 to 9. Example: at level 3 with 5000 coins, 5000 is not
    /// below 4000, so 1000 coins and level 4 are saved; the next Update shows four Yes markers,
    /// price 8000 and ATKLength 18.
    /// </summary>
    public void clickUpgradeLevel()
    {
        currentLevel = PlayerPrefs.GetInt("SwordATKLevel");
        coinAvailable = PlayerPrefs.GetInt("CoinHolder");
        // Only levels 1 to 9 have a price branch. Any other saved value, including the 0 returned
        // when no level has been saved, matches none of them, so no coins are checked or taken and
        // the code below still adds one level unless cannotUpLevel is already true.
        if(currentLevel == 1)
        {
            // A balance exactly equal to the price passes the check and leaves 0 coins; 999 coins
            // at level 1 fails and shows the warning.
            if(coinAvailable < 1000)
            {
                cannotUpLevel = true;
                NotEnoughCoin.SetActive(true);
            }
            else
            {
                coinAvailable = coinAvailable - 1000;
                // The new balance is saved here, before the level, which is only saved at the end
                // of the method.
                PlayerPrefs.SetInt("CoinHolder", coinAvailable);
            }
        }
        else if(currentLevel == 2)
        {
            if(coinAvailable < 2000)
            {
                cannotUpLevel = true;
                NotEnoughCoin.SetActive(true);
            }
            else
            {
                coinAvailable = coinAvailable - 2000;
                PlayerPrefs.SetInt("CoinHolder", coinAvailable);
            }
        }
        else if(currentLevel == 3)
        {
            if(coinAvailable < 4000)
            {
                cannotUpLevel = true;
                NotEnoughCoin.SetActive(true);
            }
            else
            {
                coinAvailable = coinAvailable - 4000;
                PlayerPrefs.SetInt("CoinHolder", coinAvailable);
            }
        }
        else if(currentLevel == 4)
        {
            if(coinAvailable < 8000)
            {
                cannotUpLevel = true;
                NotEnoughCoin.SetActive(true);
            }
            else
            {
                coinAvailable = coinAvailable - 8000;
                PlayerPrefs.SetInt("CoinHolder", coinAvailable);
            }
        }
        else if(currentLevel == 5)
        {
            if(coinAvailable < 10000)
            {
                cannotUpLevel = true;
                NotEnoughCoin.SetActive(true);
            }
            else
            {
                coinAvailable = coinAvailable - 10000;
                PlayerPrefs.SetInt("CoinHolder", coinAvailable);
            }
        }
        else if(currentLevel == 6)
        {
            if(coinAvailable < 20000)
            {
                cannotUpLevel = true;
                NotEnoughCoin.SetActive(true);
            }
            else
            {
                coinAvailable = coinAvailable - 20000;
                PlayerPrefs.SetInt("CoinHolder", coinAvailable);
            }
        }
        else if(currentLevel == 7)
        {
            if(coinAvailable < 40000)
            {
                cannotUpLevel = true;
                NotEnoughCoin.SetActive(true);
            }
            else
            {
                coinAvailable = coinAvailable - 40000;
                PlayerPrefs.SetInt("CoinHolder", coinAvailable);
            }
        }
        else if(currentLevel == 8)
        {
            if(coinAvailable < 80000)
            {
                cannotUpLevel = true;
                NotEnoughCoin.SetActive(true);
            }
            else
            {
                coinAvailable = coinAvailable - 80000;
                PlayerPrefs.SetInt("CoinHolder", coinAvailable);
            }
        }
        else if(currentLevel == 9)
        {
            if(coinAvailable < 90000)
            {
                cannotUpLevel = true;
                NotEnoughCoin.SetActive(true);
            }
            else
            {
                coinAvailable = coinAvailable - 90000;
                PlayerPrefs.SetInt("CoinHolder", coinAvailable);
            }
        }

        // Level 10 is the cap: it is saved back unchanged and no coins are taken for it.
        if(currentLevel == 10)
        {
            currentLevel = 10;
        }
        else
        {
            // A failed price check leaves the level where it is; coins are deducted only on the
            // branch that passed.
            if(!cannotUpLevel)
            {
                currentLevel = currentLevel + 1;
            }
        }

        
        // Saved even when unchanged; Update picks the new value up from PlayerPrefs on its next
        // run, which is how the markers, price and description change after a click.
        PlayerPrefs.SetInt("SwordATKLevel", currentLevel);
    }
}
