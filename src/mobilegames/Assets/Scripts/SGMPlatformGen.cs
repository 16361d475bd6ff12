/*
 * Spawns a downward column of pooled building platforms, coin patterns and power-ups for the level
 * stored in PlayerPrefs "LevelSelector". Each frame, Update checks whether the generator has risen
 * above rightGenerationPoint. If so, it steps itself down by one platform height, picks a platform
 * index (forced to 3 while objCountDown is positive, when objectiveChecker shows the objective
 * panel), activates that pooled platform, may call PowerUpGeneration, then calls XoinGeneration.
 * buildingSwitchSides is chosen in Update and read by XoinGeneration, so each coin group faces the
 * same way as its platform. Start must run first to set rightPlatformWidth, which every spawn
 * offset uses.
 */
using UnityEngine;
using UnityEngine.UI;


public class SGMPlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;

    /// <summary>
    /// Set once in Start from the collider's local y size, so it is a height even though named
    /// width; it is the vertical step between spawns and the coin offset above a platform.
    /// </summary>
    private float rightPlatformWidth;

    /// <summary>
    /// Index into theRightPoolings; levels outside 61–69 and 71–79 never reassign it after the
    /// countdown, so the previous pick is reused.
    /// </summary>
    public int rightPlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;
    /// <summary>
    /// 0 means spawned objects get the flipped rotation, 1 means they copy the generator's
    /// rotation; written in Update before XoinGeneration reads it.
    /// </summary>
    public int buildingSwitchSides;
   public Slider slider;
   public Text Objective1Text;

    /// <summary>
    /// Indexed directly by rightPlatformSelector, which can reach 11, so this array needs at least
    /// 12 entries for levels 61–79; theXoinPoolings needs at least 10 because index 9 is used
    /// explicitly.
    /// </summary>
    public RightPooling[] theRightPoolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;
    public SGMPowerUpManager theSGMPowerUpManager;
    public GameObject objScreen;

    public float ObjectiveBeginTime;
    /// <summary>
    /// Decremented each frame in Update; while it is above 0 every spawned platform is index 3 and
    /// the objective panel is refreshed.
    /// </summary>
    public float objCountDown;
    /// <summary>
    /// Random roll in [0,1]; at or below 0.35 the wider platform set, including indices 10 and 11
    /// where allowed, is used.
    /// </summary>
    public float rightPlatformPossibility;

    public int previousValue;
    public int previousBuildingValue;
    public bool ranOnceFirst;
    public bool ranOnceSecond;
    public bool ranOnceThird;
    public bool ranOnceFourth;
    public bool ranOnceFifth;
    public bool ranOnceSixth;
    public bool buildingRanOnce;
    
    public bool Testy;
    
    /// <summary>
    /// 1 switches the shield power-up from pool 3 to pool 4 in PowerUpGeneration.
    /// </summary>
    public int boughtGoldenShield;
    
    /// <summary>
    /// Scratch array refilled by every XoinGeneration call with all objects tagged "Xoinny".
    /// </summary>
    public GameObject[] objs;

   public SGMPlayerController theTTMPlayer;

  

    /// <summary>
    /// For each level from 61 to 69 and 71 to 79, sets slider.maxValue to three times the objective
    /// target and shows objScreen with the objective text only while slider.value is below that
    /// target. Levels outside this set leave the slider and panel unchanged. It is called from
    /// Update only during the countdown, and Update hides the panel again once the countdown ends.
    /// </summary>
    public void objectiveChecker()
   {
    // Example: level 61 sets maxValue 1200; with slider.value 350 the panel shows, and at 400 it
    // hides.
    if(PlayerPrefs.GetInt("LevelSelector")==61)
    {
        slider.maxValue = 1200;
        if(slider.value < 400)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Glide 400 Meters";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

     else if(PlayerPrefs.GetInt("LevelSelector")==62)
    {
        slider.maxValue = 1200;
        if(slider.value < 400)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Collect 400 Coins With Shield";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==63)
    {
        slider.maxValue = 1200;
        if(slider.value < 400)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Collect 400 Coins With Coin Spinner";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==64)
    {
        // Level 64 uses a much smaller scale: target 60, max 180.
        slider.maxValue = 180;
        if(slider.value < 60)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Don't Collect Coins For 1m";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==65)
    {
        slider.maxValue = 1050;
        if(slider.value < 350)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Glide For 350s";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==66)
    {
        slider.maxValue = 3600;
        if(slider.value < 1200)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Collect 1200 Coins";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==67)
    {
        slider.maxValue = 540;
        if(slider.value < 180)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Don't Use Power Ups For 3m";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==68)
    {
        slider.maxValue = 1200;
        if(slider.value < 400)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Use Double Coin 4 Times";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==69)
    {
        slider.maxValue = 720;
        if(slider.value < 240)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Don't Use Power Ups For 4m";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==71)
    {
        slider.maxValue = 1350;
        if(slider.value < 450)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Glide 450 Meters";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==72)
    {
        slider.maxValue = 1200;
        if(slider.value < 400)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Collect 400 Coins With Double Coin";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==73)
    {
        slider.maxValue = 1350;
        if(slider.value < 450)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Collect 450 Coins With Shield";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==74)
    {
        slider.maxValue = 1200;
        if(slider.value < 400)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Glide For 400s";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==75)
    {
        slider.maxValue = 810;
        if(slider.value < 270)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Don't Use Power Ups For 4m 30s";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==76)
    {
        slider.maxValue = 1350;
        if(slider.value < 450)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Collect 450 Coins With Coin Spinner";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==77)
    {
        slider.maxValue = 1500;
        if(slider.value < 500)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Glide For 500s";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==78)
    {
        slider.maxValue = 1800;
        if(slider.value < 600)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Use Double Coin With 6 Times";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }

    else if(PlayerPrefs.GetInt("LevelSelector")==79)
    {
        slider.maxValue = 6000;
        if(slider.value < 2000)
        {
            objScreen.SetActive(true);
            Objective1Text.text = "Collect 2000 Coins";
        }
        else
        {
            objScreen.SetActive(false);
        }
    }



}

    // Start is called before the first frame update
    void Start()
    {
        // Requires theRightPlatform to carry a BoxCollider2D, otherwise GetComponent returns null
        // and this line throws.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
        // A missing key falls back to 0, meaning no golden shield.
        if(PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else
        {
            boughtGoldenShield = 0;
        }
    }

    // Update is called once per frame

    public void Update()
    {

      
        

      // Stops counting once it drops below -1, so the value settles between -1 and -1 minus one
      // frame's deltaTime, e.g. -0.98 minus 0.03 gives -1.01 and it stays there.
      if(objCountDown >= -1)
      {
       objCountDown = objCountDown - Time.deltaTime;
       

      }

        // Spawning happens only after something outside this code has moved the generator above
        // the generation point, so at most one platform spawns per frame.
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            
            // Moves the generator down by the platform height less 0.05, e.g. height 4 puts the
            // next spawn 3.95 lower, so neighbouring platforms overlap slightly.
            transform.position = new Vector3(transform.position.x, transform.position.y- rightPlatformWidth+0.05f,transform.position.z);
            // The platform index is random only after the objective countdown has run out; before
            // that the else branch pins it to 3.
            if( objCountDown <= 0)
            {
                objScreen.SetActive(false);
                rightPlatformPossibility =  UnityEngine.Random.value;
                // About 35% of spawns draw from the wider set of indices.
                if(rightPlatformPossibility <= 0.35)
                {
                    if(PlayerPrefs.GetInt("LevelSelector") <= 65 && PlayerPrefs.GetInt("LevelSelector") >= 61)
                    {
                     // Range's int upper bound is exclusive: 0–4 are kept (5/7 chance in total), 5
                     // maps to pool 10 and 6 maps to pool 11, each 1/7.
                     int anOut = UnityEngine.Random.Range(0, 7);

                     if(anOut <= 4)
                     {
                         rightPlatformSelector = anOut;
                     }

                     else if(anOut == 5)
                     {
                         rightPlatformSelector = 10;
                     }

                     else
                     {
                        rightPlatformSelector = 11;
                     }

                    }

                    else if(PlayerPrefs.GetInt("LevelSelector") <= 69 && PlayerPrefs.GetInt("LevelSelector") >= 66)
                    {
                     // 0–6 are kept, 7 maps to 10 and 8 maps to 11, each outcome with probability
                     // 1/9.
                     int anOut = UnityEngine.Random.Range(0, 9);

                     if(anOut <= 6)
                     {
                         rightPlatformSelector = anOut;
                     }

                     else if(anOut == 7)
                     {
                         rightPlatformSelector = 10;
                     }

                     else
                     {
                        rightPlatformSelector = 11;
                     }

                    }

                    else if(PlayerPrefs.GetInt("LevelSelector") <= 79 && PlayerPrefs.GetInt("LevelSelector") >= 71)
                    {
                      // Levels 71–79 can get any pool from 0 to 11 with equal odds.
                      rightPlatformSelector = UnityEngine.Random.Range(0, 12);
                    }
                }
                else
                {
                    // The other 65% of spawns use only the lower pools: 0–4, 0–6 or 0–9, depending
                    // on the level band.
                    if(PlayerPrefs.GetInt("LevelSelector") <= 65 && PlayerPrefs.GetInt("LevelSelector") >= 61)
                    {
                    rightPlatformSelector = UnityEngine.Random.Range(0, 5);
                    }

                    else if(PlayerPrefs.GetInt("LevelSelector") <= 69 && PlayerPrefs.GetInt("LevelSelector") >= 66)
                    {
                     rightPlatformSelector = UnityEngine.Random.Range(0, 7);
                    }

                    else if(PlayerPrefs.GetInt("LevelSelector") <= 79 && PlayerPrefs.GetInt("LevelSelector") >= 71)
                    {
                    rightPlatformSelector = UnityEngine.Random.Range(0, 10);
                    }
                }
            }

            

            else
            {
                // During the countdown every platform uses pool 3, and the objective panel is
                // updated on each spawn.
                rightPlatformSelector = 3;
                objectiveChecker();
                
               
            }
            
            
            
            // The pooled object is moved to the generator's new, already lowered position before
            // it is activated.
            GameObject newPlatformRight = theRightPoolings[rightPlatformSelector].GetPooledObject();
            newPlatformRight.transform.position = transform.position;
            // A fair coin flip decides the facing of both this platform and the coins that
            // XoinGeneration places on it.
            buildingSwitchSides = UnityEngine.Random.Range(0, 2);
            if(buildingSwitchSides == 0)
            {
               
                // Builds Euler angles from the generator rotation's quaternion components, adding
                // 180 to y; with an identity rotation this is a 180-degree turn about y.
                newPlatformRight.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y+180f, transform.rotation.z);
            }

            else
            {
             newPlatformRight.transform.rotation = transform.rotation;
            }
            
            newPlatformRight.SetActive(true);
            
            

            
           
            
            // Levels 61, 64, 65, 71, 74 and 77 never spawn power-ups from here.
            if(PlayerPrefs.GetInt("LevelSelector") != 61 && PlayerPrefs.GetInt("LevelSelector") != 64 && PlayerPrefs.GetInt("LevelSelector") != 71 && PlayerPrefs.GetInt("LevelSelector") != 65 && PlayerPrefs.GetInt("LevelSelector") != 71 && PlayerPrefs.GetInt("LevelSelector") != 74 && PlayerPrefs.GetInt("LevelSelector") != 77)
            {
            // Power-ups can appear only on platforms from pools 0, 2 and 3.
            if( rightPlatformSelector == 3 || rightPlatformSelector == 0 || rightPlatformSelector == 2)
            {
              float powerUpSpawn = UnityEngine.Random.value;
              // Per-spawn chances are 0.075 for levels 61–65, 0.067 for 66–69 and 0.06 for 71–79.
              if(PlayerPrefs.GetInt("LevelSelector") <= 65 && PlayerPrefs.GetInt("LevelSelector") >= 61)
              {
               if(powerUpSpawn <= (0.15/2))
               {
                PowerUpGeneration();
               }
              }

              else if(PlayerPrefs.GetInt("LevelSelector") <= 69 && PlayerPrefs.GetInt("LevelSelector") >= 66)
              {
               if(powerUpSpawn <= (0.134/2))
               {
                PowerUpGeneration();
               }
              }

              else if(PlayerPrefs.GetInt("LevelSelector") <= 79 && PlayerPrefs.GetInt("LevelSelector") >= 71)
              {
               if(powerUpSpawn <= (0.12/2))
               {
                PowerUpGeneration();
               }
              }
            }
            }



            // Runs for every spawn after the platform and any power-up, using the
            // buildingSwitchSides value set above.
            XoinGeneration(rightPlatformSelector);
            


            
            
        }


    

        
    }

    /// <summary>
    /// Picks a coin pattern pool from the platform index, places it one platform height above the
    /// generator and 2 units further in z, and matches the platform's facing. It then syncs the
    /// normal/double coin display on every "Xoinny" object with the double-coin power-up state.
    /// Level 64 takes its own branch.
    /// </summary>
    public void XoinGeneration(int rightPlatformSelection)
    {
        

       // Every level except 64 gets coins on each platform type handled below.
       if(PlayerPrefs.GetInt("LevelSelector") != 64)
       {
        

       // Open platforms 0, 2 and 3 may use any coin pool.
       if(rightPlatformSelection == 0 ||rightPlatformSelection == 2 || rightPlatformSelection == 3)
       {
        xoinSelector = UnityEngine.Random.Range(0, theXoinPoolings.Length);
       }

       else if(rightPlatformSelection == 1  || rightPlatformSelection == 8 || rightPlatformSelection == 6 || rightPlatformSelection == 4)
       {
           // Platforms 1, 4, 6 and 8 always use coin pool 8.
           xoinSelector = 8;
       }

       else if(rightPlatformSelection == 7)
       {
           // Platform 7 picks evenly from coin pools 0, 1, 5, 7 and 9.
           PreXoinSelector = UnityEngine.Random.Range(0, 5);
           
           if(PreXoinSelector == 0)
           {
           xoinSelector = 0;
           }

           else if(PreXoinSelector == 1)
           {
           xoinSelector = 1;
           }

           else if(PreXoinSelector == 2)
           {
           xoinSelector = 5;
           }

           else if(PreXoinSelector == 3)
           {
           xoinSelector = 7;
           }

           else if(PreXoinSelector == 4)
           {
           xoinSelector = 9;
           }
       }

       else if(rightPlatformSelection == 9)
       {
           // Platform 9 picks from 0, 2, 3, 5, 7 and 9; values 5 and 6 both fall to the last
           // branch, so pool 9 gets 2/7 of the picks and the others 1/7 each.
           PreXoinSelector = UnityEngine.Random.Range(0, 7);

           if(PreXoinSelector == 0)
           {
           xoinSelector = 0;
           }

           else if(PreXoinSelector == 1)
           {
           xoinSelector = 2;
           }

           else if(PreXoinSelector == 2)
           {
           xoinSelector = 3;
           }

           else if(PreXoinSelector == 3)
           {
           xoinSelector = 5;
           }

           else if(PreXoinSelector == 4)
           {
           xoinSelector = 7;
           }

           else
           {
           xoinSelector = 9;
           }

       }

       else if(rightPlatformSelection == 5)
       {
           // No case matches platforms 10 and 11, so for them xoinSelector keeps its previous
           // value.
           xoinSelector = 9;
       }


        GameObject newXoinRight = theXoinPoolings[xoinSelector].GetPooledXoins();
        // Same x as the platform, one platform height higher, and pushed 2 units in z.
        newXoinRight.transform.position = new Vector3(transform.position.x, transform.position.y+ rightPlatformWidth, transform.position.z+2f);
        if(buildingSwitchSides == 0)
        {
        newXoinRight.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y+180f, transform.rotation.z);
        }

        else
        {
         newXoinRight.transform.rotation = transform.rotation;
        }


        
        newXoinRight.SetActive(true);
        // Each coin prefab is expected to hold the normal coins under child 0 and the doubled
        // coins under child 1; GetChild throws if either is missing.
        Transform child = newXoinRight.transform.GetChild(0);
        Transform child2 = newXoinRight.transform.GetChild(1);

        
        


        


        // While the double-coin power-up is active, every coin object in the scene switches to
        // child 1, and the new one does too.
        if(theSGMPowerUpManager.Coinx2Active)
        {
            // The tag search also returns the object just activated, so each tagged object needs
            // at least two children.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach(GameObject obj in objs)
            {
                Transform child1 = obj.transform.GetChild(0);
                Transform child3 = obj.transform.GetChild(1);
                child3.gameObject.SetActive(true);
                child1.gameObject.SetActive(false);
            }
      
         child.gameObject.SetActive(false);
         child2.gameObject.SetActive(true);
         // Reactivates every direct child of the shown group, so a reused pooled object shows its
         // full set again.
         foreach(Transform subX2 in child2)
        {
            subX2.gameObject.SetActive(true);
        }
       
      
          
          

          
           

        }

       else
       {
           // Without the double-coin power-up, every tagged object is switched back to child 0.
           objs = GameObject.FindGameObjectsWithTag("Xoinny");
           foreach(GameObject obj in objs)
            {
                Transform child1 = obj.transform.GetChild(0);
                Transform child3 = obj.transform.GetChild(1);
                child3.gameObject.SetActive(false);
                child1.gameObject.SetActive(true);
            }
       
         child.gameObject.SetActive(true);
         child2.gameObject.SetActive(false);
         foreach(Transform sub in child)
        {
            sub.gameObject.SetActive(true);
        }
       
      
       
        

      

      }

       }

       else
       {
          // In level 64, only platforms 0 and 3 get coins, always from pool 9; the placement and
          // display logic below mirrors the branch above.
          if(rightPlatformSelection == 0 || rightPlatformSelection == 3)
          {
        GameObject newXoinRight = theXoinPoolings[9].GetPooledXoins();
        newXoinRight.transform.position = new Vector3(transform.position.x, transform.position.y+ rightPlatformWidth, transform.position.z+2f);
        if(buildingSwitchSides == 0)
        {
        newXoinRight.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y+180f, transform.rotation.z);
        }

        else
        {
         newXoinRight.transform.rotation = transform.rotation;
        }


        
        newXoinRight.SetActive(true);
        Transform child = newXoinRight.transform.GetChild(0);
        Transform child2 = newXoinRight.transform.GetChild(1);

        
        


        


        if(theSGMPowerUpManager.Coinx2Active)
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach(GameObject obj in objs)
            {
                Transform child1 = obj.transform.GetChild(0);
                Transform child3 = obj.transform.GetChild(1);
                child3.gameObject.SetActive(true);
                child1.gameObject.SetActive(false);
            }
      
         child.gameObject.SetActive(false);
         child2.gameObject.SetActive(true);
         foreach(Transform subX2 in child2)
        {
            subX2.gameObject.SetActive(true);
        }
       
      
          
          

          
           

        }

       else
       {
           objs = GameObject.FindGameObjectsWithTag("Xoinny");
           foreach(GameObject obj in objs)
            {
                Transform child1 = obj.transform.GetChild(0);
                Transform child3 = obj.transform.GetChild(1);
                child3.gameObject.SetActive(false);
                child1.gameObject.SetActive(true);
            }
       
         child.gameObject.SetActive(true);
         child2.gameObject.SetActive(false);
         foreach(Transform sub in child)
        {
            sub.gameObject.SetActive(true);
        }
       
      
       
        

      

      }
          }
       }

        
    }

    /// <summary>
    /// Chooses a power-up pool from the level, then spawns one at x 0, one step below the
    /// generator's current height. Levels not listed keep the previous PowerUpSelector.
    /// </summary>
    public void PowerUpGeneration()
    {

        
        // These levels always get power-up pool 0.
        if(PlayerPrefs.GetInt("LevelSelector") == 64 || PlayerPrefs.GetInt("LevelSelector") == 68 || PlayerPrefs.GetInt("LevelSelector") == 66 || PlayerPrefs.GetInt("LevelSelector") == 72 || PlayerPrefs.GetInt("LevelSelector") == 78 || PlayerPrefs.GetInt("LevelSelector") == 79)
        {
            PowerUpSelector = 0;
        }

       

        else if(PlayerPrefs.GetInt("LevelSelector") == 63 || PlayerPrefs.GetInt("LevelSelector") == 76)
        {
            PowerUpSelector = 1;
        }


        else if(PlayerPrefs.GetInt("LevelSelector") == 62 || PlayerPrefs.GetInt("LevelSelector") == 73)
        {
            // Shield levels: pool 4 if the golden shield was bought, otherwise pool 3.
            if(boughtGoldenShield == 1)
            {
                PowerUpSelector = 4;
            }
            else
            {
            PowerUpSelector = 3;
            }
        }

        else if(PlayerPrefs.GetInt("LevelSelector") == 67 || PlayerPrefs.GetInt("LevelSelector") == 69 || PlayerPrefs.GetInt("LevelSelector") == 75)
        {

            // Each of the three pools has a 1/3 chance: 0, 1, and then 4 with the golden shield or
            // 3 without it.
            if(boughtGoldenShield == 1)
            {
               int anTyp = UnityEngine.Random.Range(0,3);
               if(anTyp == 0)
               {
                PowerUpSelector = 0;
               }

               else if(anTyp == 1)
               {
                PowerUpSelector = 1;
               }

               else if(anTyp == 2)
               {
                PowerUpSelector = 4;
               }
            }
            
            else
            {

            int anTy = UnityEngine.Random.Range(0,3);
            if(anTy == 0)
            {
                PowerUpSelector = 0;
            }

            else if(anTy == 1)
            {
                PowerUpSelector = 1;
            }

            else if(anTy == 2)
            {
                PowerUpSelector = 3;
            }
            }
        }

        GameObject newPowerUp = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // x is fixed at 0 rather than the generator's x, and y repeats the step offset, e.g.
        // generator y 10 with height 4 gives 6.05.
        newPowerUp.transform.position = new Vector3(0, transform.position.y-rightPlatformWidth+0.05f, transform.position.z);
        newPowerUp.transform.rotation = transform.rotation;
        newPowerUp.SetActive(true);
    }
}
