/*
 * Spawns moon coins on a fixed timer, using a counter to pick the pool each coin comes from. Start
 * schedules BeginMoonCoin every 0.1 s after 0.5 s. Each call maps MoonSelection to a pool index in
 * steps of ten, spawns one coin from that pool and then advances the counter. The counter wraps
 * from 91 back to 0, giving a 92-tick cycle, and values 81 to 90 add a burst of one coin from
 * every pool.
 */
using UnityEngine;

public class MoonCoinGenerator : MonoBehaviour
{

    public MoonCoinPooling[] theMoonCoinPoolings;
    public int MoonCoinSelector;
    public int StyleVariation;
    public int MoonSelection;

    public AudioSource bubblePopv1, bubblePopv2;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("BeginMoonCoin", 0.5f, 0.1f);

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void BeginMoonCoin()
    {
        if (MoonSelection <= 10)
        {
            MoonCoinSelector = 0;
        } else if (MoonSelection <= 20 && MoonSelection > 10)
        {
            MoonCoinSelector = 1;
        }
        else if (MoonSelection <= 30 && MoonSelection > 20)
        {
            MoonCoinSelector = 2;
        }
        else if (MoonSelection <= 40 && MoonSelection > 30)
        {
            MoonCoinSelector = 3;
        }
        else if (MoonSelection <= 50 && MoonSelection > 40)
        {
            MoonCoinSelector = 4;
        }
        else if (MoonSelection <= 60 && MoonSelection > 50)
        {
            MoonCoinSelector = 5;
        }
        else if (MoonSelection <= 70 && MoonSelection > 60)
        {
            MoonCoinSelector = 6;
        }
        else if (MoonSelection <= 80 && MoonSelection > 70)
        {
            MoonCoinSelector = 7;
        }else if (MoonSelection <= 90 && MoonSelection > 80)
        {
            // In the burst branch each pool gives one coin and plays its own pop sound.
            // MoonCoinSelector keeps its last value, 7, so the single spawn below still runs as
            // well.
            for (int i = 0; i < theMoonCoinPoolings.Length; i++)
            {
                GameObject newMoonCoin = theMoonCoinPoolings[i].GetPooledMoonCoins();

                newMoonCoin.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 2);
                newMoonCoin.transform.rotation = transform.rotation;

                newMoonCoin.GetComponent<SpriteRenderer>().enabled = true;

                newMoonCoin.SetActive(true);
                bubblePopv2.Play();

            }

        }



        MoonSelection = MoonSelection + 1;

        if (MoonSelection > 91)
        {
            MoonSelection = 0;
        }

        // At least eight pools are needed, since indices 0 to 7 can be chosen. At MoonSelection 91
        // no branch matches, so the previous index is reused.
        GameObject moonCoin = theMoonCoinPoolings[MoonCoinSelector].GetPooledMoonCoins();

        moonCoin.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 2);
        moonCoin.transform.rotation = transform.rotation;
        moonCoin.GetComponent<SpriteRenderer>().enabled = true;

        moonCoin.SetActive(true);

        // This is tested after the increment, so a call that enters with 80 spawns from pool 7 but
        // plays no sound.
        if (MoonSelection <= 80)
        {
            bubblePopv1.Play();
        }
    }


}
