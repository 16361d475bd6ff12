/*
 * Deactivates an attack coin when it drops lower than PlayerDestroyPoint or touches an object
 * tagged "BOSS", so the pool can hand it out again.
 */
using UnityEngine;

public class Level70CoinsATKDestroyer : MonoBehaviour
{
    public Transform PlayerDestroyPoint;

    // Update is called once per frame
    void Update()
    {
        if(transform.position.y < PlayerDestroyPoint.position.y){
            gameObject.SetActive(false);
        }
    }

    void OnTriggerEnter2D(Collider2D other){
        if (other.tag == "BOSS"){
            gameObject.SetActive(false);
        }
    }
}
