/*
 * Runs a daily prize wheel: Spin picks a prize angle at random, then Update spins the wheel fast
 * and slowing while a Trigger counts its passes, eases it onto the chosen angle, shows the prize
 * and pays it once through ActiveOnce. Progress is kept across scenes in PlayerPrefs, where
 * "ClickedSpinButton" and "RelaxTimeNeg3Yes" both at 1 mark a finished spin and start a countdown
 * from the UTC time saved in "TimeOnQuit1". Once 23 hours have passed since that save, Update
 * clears both keys, zeroes the Trigger count and shows the spin button again. Coin and token
 * totals live in "CoinHolder" and "TokenHolder" and are redrawn every frame.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpinWheelManager : MonoBehaviour
{
     public Text storeCoinText;
     public Text storeTokenText;
     public Text congratsText;
     public Text countDownTimerText;

     /// <summary>
     /// Counts the wheel's passes; Update reads its numberOfTimes and calls anotherTry to zero it
     /// when the cooldown ends.
     /// </summary>
     public Trigger theTrigger;

      public GameObject SpinnyBoi;

      public float rotationDeg;
      public float rotSpeed;

      /// <summary>
      /// False while the wheel free-spins, and true once the Trigger count reaches 13 and the wheel
      /// is being eased onto targetAngle.
      /// </summary>
      public bool rotating;

      /// <summary>
      /// Set by Spin and cleared after the payout; all wheel motion in Update runs only while it is
      /// true.
      /// </summary>
      public bool BEGINSPIN;
      public bool clickedSpinButton;

      /// <summary>
      /// Guards the payout block so ActiveOnce and the time save run once per spin; cleared again
      /// when the cooldown expires.
      /// </summary>
      public bool updateOnce;

      public int t;

      public int secondPreDeterminer;

      /// <summary>
      /// Progress of the speed ramp, raised by deltaTime/duration each frame; with duration 9.5 it
      /// reaches 1 after about 9.5 seconds of free spin.
      /// </summary>
      public float lerp;
      public float duration;

      /// <summary>
      /// Final wheel angle in degrees chosen by Spin; the prize text in Update and the payout in
      /// ActiveOnce both branch on its exact value, so the three angle tables must stay in step.
      /// </summary>
      public float targetAngle;

      public float preAngleDeterminer;

      /// <summary>
      /// Seconds left in the settle phase: Spin sets it to 4, it counts down while the wheel eases,
      /// the prize shows between 0 and -3 and the payout happens at -3 or below; the cooldown
      /// branch also holds it at -3.
      /// </summary>
      public float relaxTime;

      /// <summary>
      /// Second random draw, made only when the angle is 180, that picks among that slot's four
      /// prizes.
      /// </summary>
      public float mysteryValue;

      public GameObject CongratsScreen;
      public GameObject SpinButton;
      public GameObject countDownTimer;

      public GameObject gratsCoins;
      public GameObject gratsTokens;


      public  int coinCount;
      public int tokenCount;


      public string date;
      public string prevTime;
      public string prevTime1;

      public TimeSpan diff1;

      public DateTime PrevTiming;
      public DateTime PrevTiming1;

      public int clickedLerMa;

      public int relaxTimeNeg3Yes;


     public Text testText;

     public GameObject backButton;
     public GameObject storeButton;



     public AudioSource spinningBoi;
     public AudioSource spinningBoiFadeOut;
     public AudioSource Congrats;

     public bool soundOnce;
     public bool gratsSoundOnce;

     public AudioSource backSound;
  

    public bool playingSoundOnce;

    /// <summary>
    /// Plays the back sound on the first call only; nothing here clears the flag, so later calls do
    /// nothing.
    /// </summary>
    public void playBackSoundOnce() {
           if(!playingSoundOnce) {
               backSound.Play();
           } 
           playingSoundOnce = true;
    }

     void Start()
     {
        // Sets timeScale to 1 so the deltaTime-driven wheel motion and settle timer advance.
        Time.timeScale = 1f;
        prevTime1 = PlayerPrefs.GetString("TimeOnQuit1");
        // Parses the saved payout time; the cooldown branch in Update parses it again every frame
        // while it runs.
        PrevTiming1 = Convert.ToDateTime(prevTime1);
     }


     void Update()
     {  

        // Redrawn every frame so totals changed by ActiveOnce show at once; "N0" adds group
        // separators, so 12500 shows as 12,500 in an English culture.
        storeCoinText.text = PlayerPrefs.GetInt("CoinHolder").ToString("N0");
        storeTokenText.text = PlayerPrefs.GetInt("TokenHolder").ToString("N0");

        testText.text = "clickedSpinButton = " + clickedSpinButton + "PPclickspin= " + PlayerPrefs.GetInt("ClickedSpinButton") + "BEGINSPIN= " + BEGINSPIN + "rotating= " + rotating + "clickedLerMa= " + clickedLerMa + "relaxTimeNeg3Yes= " +  relaxTimeNeg3Yes;



        
    
       

      // Both keys at 1 mean the last spin fully settled and was paid, so the countdown branch runs
      // instead of offering the spin button.
      clickedLerMa = PlayerPrefs.GetInt("ClickedSpinButton");
      relaxTimeNeg3Yes = PlayerPrefs.GetInt("RelaxTimeNeg3Yes");

      if(clickedLerMa ==1 && relaxTimeNeg3Yes == 1)
      {
        


          if (Input.GetKeyDown(KeyCode.Escape)) { 
                playBackSoundOnce();
            SceneManager.LoadScene("Main Menu 2"); 
          }

        clickedSpinButton = true;

        // Holding relaxTime at -3 keeps the settle phase from showing the prize screen again
        // during the cooldown.
        relaxTime = -3;
        SpinButton.SetActive(false);

        prevTime1 = PlayerPrefs.GetString("TimeOnQuit1");

        PrevTiming1 = Convert.ToDateTime(prevTime1);
      
        diff1 = DateTime.UtcNow.Subtract(PrevTiming1);

  
         
        
       countDownTimer.SetActive(true);
       // Shows the time left to the 23-hour mark; for example, 1 h 30 min 15 s elapsed gives 23-1,
       // 59-30 and 59-15, displayed as 22:29:44.
       countDownTimerText.text = string.Format ("{0:D2}:{1:D2}:{2:D2}",(23 - diff1.Hours ) , (59 - diff1.Minutes), (59 - diff1.Seconds));
      

       // 82800 seconds is 23 hours; past it the cooldown ends, both keys are cleared, the Trigger
       // count returns to zero and relaxTime goes back to 4.
       if(diff1.TotalSeconds >= 82800)
       {
           countDownTimer.SetActive(false);
             clickedSpinButton = false;

          PlayerPrefs.SetInt("ClickedSpinButton",0);
          PlayerPrefs.SetInt("RelaxTimeNeg3Yes",0);

          theTrigger.anotherTry();
          updateOnce = false;
           relaxTime = 4;
            SpinButton.SetActive(true);
          rotating = false;
       }

      }

        // Mirrors the in-memory flag into PlayerPrefs every frame, so a press of Spin survives
        // leaving the scene and the button stays hidden.
        if(clickedSpinButton) {

            PlayerPrefs.SetInt("ClickedSpinButton",1);
            SpinButton.SetActive(false);
             

        }

       // Escape leaves the scene from here only while no spin has been started; during a spin the
       // back button is hidden as well.
       if(!clickedSpinButton) {

           PlayerPrefs.SetInt("ClickedSpinButton",0);
            SpinButton.SetActive(true);

              if (Input.GetKeyDown(KeyCode.Escape)) { 
                playBackSoundOnce();
              SceneManager.LoadScene("Main Menu 2"); 
               }
        }

        if(BEGINSPIN)
        {
          
          // Copies the number of passes the Trigger has counted; 13 or more ends the free spin.
          t = theTrigger.numberOfTimes;


          backButton.SetActive(false);
          storeButton.SetActive(false);

   

    if(t >= 13)
    {
        rotating = true;

        PlaySoundOnce();

    }

    else if(t <13)
    {
        rotating = false;

        // Clears the finished mark while the wheel is still free-spinning, so the cooldown branch
        // cannot start mid-spin.
        PlayerPrefs.SetInt("RelaxTimeNeg3Yes", 0);
    }


        
       
      if(!rotating)
      {
      
      // Phase one: speed falls linearly from 950 to 200 degrees per second as lerp goes from 0 to
      // 1; Mathf.Lerp clamps, so after that the wheel keeps turning at 200 until the pass count
      // reaches 13.
      lerp += Time.deltaTime/duration;
         rotSpeed = Mathf.Lerp(950f, 200, lerp);
          rotationDeg += rotSpeed * Time.deltaTime;

          SpinnyBoi.transform.rotation = Quaternion.Euler(this.transform.rotation.x, this.transform.rotation.y,this.transform.rotation.z + rotationDeg);

         
      
       }

    

     else if(rotating)
     { 

        Vector3 targetRotation = new Vector3(0,0,targetAngle);
       
       
        
           // Phase two continues while the wheel is more than 0.01 from the target or relaxTime is
           // still above -3, so the prize screen gets its full window even after the wheel has
           // arrived.
           if(Vector3.Distance(SpinnyBoi.transform.eulerAngles,targetRotation) > 0.01f || relaxTime > -3)
           {
         
               // Moves a deltaTime fraction of the remaining gap each frame, which slows the wheel
               // as it nears the target; at 60 frames per second that is about one sixtieth of the
               // gap.
               SpinnyBoi.transform.eulerAngles = Vector3.Lerp(SpinnyBoi.transform.rotation.eulerAngles,targetRotation,Time.deltaTime ); 

            // Stops counting once below -4, so relaxTime settles just under -4 and the -3 payout
            // check keeps holding.
            if(relaxTime >= -4)
            {
               
                 relaxTime -= Time.deltaTime;
                 
            }



            // For about three seconds, from relaxTime 0 down to -3, the prize screen is shown with
            // text that must match what ActiveOnce pays for the same targetAngle.
            if(relaxTime <= 0 && relaxTime > -3)        
            {
              PlayGratsSoundOnce();
        

                CongratsScreen.SetActive(true);

                   
                   if(targetAngle == 215)
                   {
                       congratsText.text = "You just won 50 coins!!";
                       gratsCoins.SetActive(true);
                       gratsTokens.SetActive(false);
                      
                   }

                   else if(targetAngle == 275)
                   {
                       congratsText.text = "You just won 10 tokens!!";
                       gratsCoins.SetActive(false);
                       gratsTokens.SetActive(true);
                      
                   }

                   else if(targetAngle == 315)
                   {
                       congratsText.text = "You just won 100 coins!!";
                       gratsCoins.SetActive(true);
                       gratsTokens.SetActive(false);
                       
                   }

                   else if(targetAngle == 355)
                   {
                       congratsText.text = "You just won 1000 coins!!";
                       gratsCoins.SetActive(true);
                       gratsTokens.SetActive(false);
                       
                   }

                   else if(targetAngle == 42)
                   {
                       congratsText.text = "You just won 500 coins!!";
                       gratsCoins.SetActive(true);
                       gratsTokens.SetActive(false);
                       
                   }

                     else if(targetAngle == 90)
                   {
                       congratsText.text = "You just won 5000 coins!!";
                       gratsCoins.SetActive(true);
                       gratsTokens.SetActive(false);
                       
                   }

                     else if(targetAngle == 135)
                   {
                       congratsText.text = "You just won 5 tokens!!";
                       gratsCoins.SetActive(false);
                       gratsTokens.SetActive(true);
                       
                   }

                    else if(targetAngle == 180)
                   {
                        // Uses the second draw: 0.3 and above gives 10 coins, 0.1 up to 0.3 gives
                        // 800 coins, 0.05 up to 0.09 gives 50 tokens, and any other value, such as
                        // 0.02 or 0.095, gives 600 coins.
                        if(mysteryValue >= 0.3)
                        {
                            
                            congratsText.text = "You just won 10 coins!!";
                            gratsCoins.SetActive(true);
                            gratsTokens.SetActive(false);
                            
                        }

                        else if(mysteryValue >= 0.1 && mysteryValue < 0.3)
                        {
                          
                            congratsText.text = "You just won 800 coins!!";
                            gratsCoins.SetActive(true);
                            gratsTokens.SetActive(false);
                            
                        }

                        else if(mysteryValue >= 0.05 && mysteryValue < 0.09)
                        {
                           
                            congratsText.text = "You just won 50 tokens!!";
                            gratsCoins.SetActive(false);
                            gratsTokens.SetActive(true);
                            
                        }

                        else
                        {
                            gratsCoins.SetActive(true);
                            gratsTokens.SetActive(false);
                            congratsText.text = "You just won 600 coins!!";
                            
                        }
                        
                   }
                  
             }

            if(relaxTime <= -3)
            {
          

               // Marks the spin as finished; with ClickedSpinButton also at 1, the following
               // frames run the cooldown branch.
               PlayerPrefs.SetInt("RelaxTimeNeg3Yes", 1);


                CongratsScreen.SetActive(false);
                   
                   // Keeps this block to a single frame, so the reward and the saved time are
                   // written once per spin although this check repeats every frame.
                   if(!updateOnce)
                   {
                       ActiveOnce();
                       DateTime Now1 = DateTime.UtcNow;

            // Saves the payout moment in UTC as a 24-hour timestamp; Start and the cooldown branch
            // parse it back to measure the 23 hours.
            PlayerPrefs.SetString("TimeOnQuit1", Now1.ToString("yyyy-MM-dd HH:mm:ss"));
                       


                       storeButton.SetActive(true);
                        backButton.SetActive(true);

                         BEGINSPIN = false;

                         updateOnce = true;


               if (Input.GetKeyDown(KeyCode.Escape)) { 
                playBackSoundOnce();
                SceneManager.LoadScene("Main Menu 2"); 
                }
                   }
                 
                    
            
            }
          
           
          
          }

         else
         {
             
            // Reached once the wheel is within 0.01 of the target and relaxTime is -3 or below;
            // snaps the wheel exactly onto targetAngle.
            SpinnyBoi.transform.eulerAngles = targetRotation;
              rotating = false;
              

                
              if (Input.GetKeyDown(KeyCode.Escape)) { 
                playBackSoundOnce();
                SceneManager.LoadScene("Main Menu 2"); 
            }

         
         }


     }
     

        }



     }

     /// <summary>
     /// Spin button handler: starts the spin sound, sets clickedSpinButton so Update persists it
     /// and hides the button, arms the settle timer and ramp duration, then picks targetAngle
     /// before setting BEGINSPIN.
     /// </summary>
     public void Spin()
     {       
            spinningBoi.Play();
             clickedSpinButton = true;
            

             relaxTime = 4;
             duration = 9.5f;


              

             // First draw picks a band: 0.45 and above, about 55 percent, gives 42, 315 or 215;
             // 0.25 up to 0.45 gives 355 or 90; 0.1 up to 0.2 gives 135; 0.05 up to 0.1 gives 275;
             // remaining values, such as 0.22 or 0.03, give 180.
             preAngleDeterminer = UnityEngine.Random.value;

             
             
             
              //target angle 42 = 500 coins 
              //target angle 315 = 100 coins 
              //target angle 215 = 50 coins 
              //target angle 355 = 1000 coins
              //target angle 135 = 5 tokens
              //target angle 90 = 5000 coins
              //target angle 180 = random reward => 0.3 high chance = 10 , < 0.3 > 0.1 mid chance = 800 ,<0.09 > 0.05 low chance = 50 tokens, otherwise 600
              //target angle 275 = 10 tokens 
              
              if(preAngleDeterminer >= 0.45f)
              {
                  // Random.Range with int arguments excludes the upper bound, so this yields 0, 1
                  // or 2 with equal chance.
                  secondPreDeterminer = UnityEngine.Random.Range(0,3);

                  if(secondPreDeterminer == 0)
                  {
                        targetAngle = 42;
                  }

                   else if(secondPreDeterminer == 1)
                  {
                        targetAngle = 315;
                  }

                  else
                  {
                       targetAngle = 215;
                  }

                   
              }

              else if(preAngleDeterminer >= 0.25f && preAngleDeterminer < 0.45f)
              {
                 // Yields 0 or 1, an even split between 355 and 90.
                 secondPreDeterminer = UnityEngine.Random.Range(0,2);

                 if(secondPreDeterminer == 0) {
                     targetAngle = 355;
                 }

                 else 
                 {
                     targetAngle = 90;
                 }
              }

              else if(preAngleDeterminer >= 0.1f && preAngleDeterminer < 0.2f)
              {
                      targetAngle = 135;
              }

               else if(preAngleDeterminer >= 0.05f && preAngleDeterminer < 0.1f)
              {
                      targetAngle = 275;
              }

              else 
              {
                    mysteryValue = UnityEngine.Random.value;
                    targetAngle = 180;
              }


             
              

              Debug.Log(""+targetAngle);
              
              BEGINSPIN = true;
         
     }

     /// <summary>
     /// Switches from the spin sound to the fade-out clip on the first frame of phase two; the flag
     /// keeps later frames from restarting it.
     /// </summary>
     public void PlaySoundOnce() {
            
            if(! soundOnce) {

                 spinningBoi.Stop();

                spinningBoiFadeOut.Play();
            }

            soundOnce = true;
        }

     /// <summary>
     /// Plays the congratulations clip on the first frame of the prize window only.
     /// </summary>
     public void PlayGratsSoundOnce() {

         if(! gratsSoundOnce) {

             Congrats.Play();
            
         }
            

            gratsSoundOnce = true;
        }



/// <summary>
/// Pays the prize for targetAngle by reading the stored total, adding the amount and writing it
/// back; for example 42 adds 500 to CoinHolder, and 180 uses the same mysteryValue bands as the
/// prize text.
/// </summary>
public void ActiveOnce()
{
    countDownTimer.SetActive(true);

     if(targetAngle == 215)
                   {
                  
                       coinCount = PlayerPrefs.GetInt("CoinHolder");
                       coinCount += 50;
                       PlayerPrefs.SetInt("CoinHolder", coinCount);
                      
                   }

                   else if(targetAngle == 275)
                   {
                  
                       tokenCount = PlayerPrefs.GetInt("TokenHolder");
                      tokenCount += 10;
                      PlayerPrefs.SetInt("TokenHolder", tokenCount);
                      
                   }

                   else if(targetAngle == 315)
                   {
                     
                       coinCount = PlayerPrefs.GetInt("CoinHolder");
                       coinCount += 100;
                       PlayerPrefs.SetInt("CoinHolder", coinCount);
                       
                   }

                   else if(targetAngle == 355)
                   {
                    
                       coinCount = PlayerPrefs.GetInt("CoinHolder");
                       coinCount += 1000;
                       PlayerPrefs.SetInt("CoinHolder", coinCount);
                       
                   }

                   else if(targetAngle == 42)
                   {
                      
                       coinCount = PlayerPrefs.GetInt("CoinHolder");
                       coinCount += 500;
                       PlayerPrefs.SetInt("CoinHolder", coinCount);
                       
                   }

                     else if(targetAngle == 90)
                   {
                    
                       coinCount = PlayerPrefs.GetInt("CoinHolder");
                       coinCount += 5000;
                       PlayerPrefs.SetInt("CoinHolder", coinCount);
                       
                   }

                     else if(targetAngle == 135)
                   {
                      
                       tokenCount = PlayerPrefs.GetInt("TokenHolder");
                       tokenCount += 5;
                       PlayerPrefs.SetInt("TokenHolder", tokenCount);
                       
                   }

                    else if(targetAngle == 180)
                   {
                        if(mysteryValue >= 0.3)
                        {
                     
                            coinCount = PlayerPrefs.GetInt("CoinHolder");
                            coinCount += 10;
                            PlayerPrefs.SetInt("CoinHolder", coinCount);
                            
                        }

                        else if(mysteryValue >= 0.1 && mysteryValue < 0.3)
                        {
                           coinCount = PlayerPrefs.GetInt("CoinHolder");
                            coinCount += 800;
                           PlayerPrefs.SetInt("CoinHolder", coinCount);
                            
                        }

                        else if(mysteryValue >= 0.05 && mysteryValue < 0.09)
                        {
                          
                            tokenCount = PlayerPrefs.GetInt("TokenHolder");
                           tokenCount += 50;
                            PlayerPrefs.SetInt("TokenHolder", tokenCount);
                            
                        }

                        else
                        {
                            
                           coinCount = PlayerPrefs.GetInt("CoinHolder");
                           coinCount += 600;
                            PlayerPrefs.SetInt("CoinHolder", coinCount);
                            
                        }

                   
                   }

                  updateOnce = true;
}

      /// <summary>
      /// Saves the current UTC time under "TimeOnQuit" in 12-hour form before loading the store
      /// scene; this key is separate from "TimeOnQuit1", which the countdown reads.
      /// </summary>
      public void Store()
        {
            Debug.Log("Application ending after store ");

            DateTime Now = DateTime.UtcNow;

            PlayerPrefs.SetString("TimeOnQuit", Now.ToString("hh:mm:ss"));



            SceneManager.LoadScene("Store");
        }

     /// <summary>
     /// Same time save as Store, then returns to the main menu scene.
     /// </summary>
     public void BACK()
        {
            Debug.Log("Application ending after back ");
             DateTime Now = DateTime.UtcNow;

            PlayerPrefs.SetString("TimeOnQuit", Now.ToString("hh:mm:ss"));
            SceneManager.LoadScene("Main Menu 2");

           
        }
   


     
}
