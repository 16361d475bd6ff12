/*
 * Each frame, picks the sprite for the first true power-up flag on the linked TTMRPB and writes it
 * to both this object's Image and the assigned image.
 */
using UnityEngine;
using UnityEngine.UI;

public class TTMRadialPUImage : MonoBehaviour
{
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;
    public TTMRPB theTTMRPB;
    public UnityEngine.UI.Image image;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The checks go double coin, ordinary shield, golden shield; if no flag is set, both
        // images keep their last sprite.
        if (theTTMRPB.Coinx2Power == true)
        {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }

        else if (theTTMRPB.ShieldPower == true)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }

        else if (theTTMRPB.GoldenShieldPower == true)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }

    }
}
