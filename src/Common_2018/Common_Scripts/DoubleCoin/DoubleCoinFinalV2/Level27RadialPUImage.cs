/*
 * Each frame copies a power-up sprite, chosen from flags on theLevel27RPB, to this object's Image
 * and to the assigned image; with no flag set, both keep their last sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level27RadialPUImage : MonoBehaviour {
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;
    public Level27RPB theLevel27RPB;
    public Image image;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Order sets priority: double coin beats ordinary shield, which beats golden shield.
        if (theLevel27RPB.Coinx2Power) {
            gameObject.GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        } else if (theLevel27RPB.ShieldPower) {
            gameObject.GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        } else if (theLevel27RPB.GoldenShieldPower) {
            gameObject.GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
    }
}
