using UnityEngine;

public class Trigger : MonoBehaviour
{

     public int numberOfTimes;
     public bool isColliding;
     public SpinWheelManager theSpinWheelManager;
     // Start is called before the first frame update
     void Start()
     {
        
     }

     // Update is called once per frame
     void Update()
     {
        isColliding = false;
     }

     public void OnTriggerEnter2D(Collider2D other)
     {
         if(other.tag == "noOfRotation")
         {
             if(isColliding)
         {
             return;
         }
             isColliding = true;

          
             numberOfTimes++;
         }
         
     }

     public void anotherTry()
     {
         numberOfTimes = 0;
     }
}
