/*
 * Chooses and plays the keeper's dive. Jump first calls KeeperProgression, which may replace
 * MyBall.instance.jumpDir with another direction, then plays the clip mapped to the final
 * direction and sets the jump flag a quarter second later. The chance of a replacement starts at
 * 80 in 100 and drops as the player's goal count grows, so the incoming jumpDir is kept more
 * often. The static instance is assigned in Start, so callers must not use it before then.
 */
using UnityEngine;

public class JumpForce : MonoBehaviour 
{
    /// <summary>
    /// Null until this component's Start has run.
    /// </summary>
    public static JumpForce instance;
    bool jump = false ;
    /// <summary>
    /// Percent chance that KeeperProgression replaces jumpDir; it never falls below 20.
    /// </summary>
    int prob = 80;
    /// <summary>
    /// Amount taken from prob each time the goal-count check passes.
    /// </summary>
    int progValue = 20;
    /// <summary>
    /// prob is lowered when the goal count is a nonzero multiple of this.
    /// </summary>
    int modValue = 3;

	void Start () {
        instance = this;
   }
    void Update()
    {
       
    }
    public void KeeperProgression()
    {
        // The integer overload excludes the upper bound, so random is 1 to 100 inclusive.
        int random =  Random.Range(1,101);


        // The check runs on every call, not once per goal: with 3 goals, each keeper jump before
        // the fourth goal lowers prob again, 80 to 60 to 40 to 20, where it stays.
        if (MyBall.instance.playerGoalCounter != 0 && MyBall.instance.playerGoalCounter % modValue == 0)
        {
            prob -= progValue;
            if (prob <= 20)
            {
                prob = 20;
            }
        }
        Debug.Log("Dir = "+MyBall.instance.jumpDir);
        Debug.Log("Random Number = "+random);
        Debug.Log("Prob Number = " + prob);

        
        // random is 1 to 100, so the redirect happens for prob of 100 values.
        if (random <= prob)
        {
          // The upper bound 5 is excluded, so ranNumber is 1 to 4 and the final else takes 4.
          int ranNumber = Random.Range(1, 5);

          // No case maps a direction to itself, so a replacement always changes the dive. In the
          // RIGHT and BOTTOM_RIGHT cases one target appears twice and is picked half the time.
          // Example: jumpDir UPPER_LEFT with ranNumber 2 becomes STREIGHT. A value not listed here
          // is left unchanged.
          switch (MyBall.instance.jumpDir)
          {
              case JumpDirection.UPPER_LEFT:
                  if (ranNumber == 1) MyBall.instance.jumpDir = JumpDirection.LEFT;
                  else if (ranNumber == 2) MyBall.instance.jumpDir = JumpDirection.STREIGHT;
                  else if (ranNumber == 3) MyBall.instance.jumpDir = JumpDirection.RIGHT;
                  else MyBall.instance.jumpDir = JumpDirection.BOTTOM_LEFT;
                  break;

              case JumpDirection.LEFT:
                  if (ranNumber == 1) MyBall.instance.jumpDir = JumpDirection.UPPER_LEFT;
                  else if (ranNumber == 2) MyBall.instance.jumpDir = JumpDirection.RIGHT;
                  else if (ranNumber == 3) MyBall.instance.jumpDir = JumpDirection.BOTTOM_RIGHT;
                  else MyBall.instance.jumpDir = JumpDirection.BOTTOM_LEFT;
                  break;

              case JumpDirection.BOTTOM_LEFT:
                  if (ranNumber == 1) MyBall.instance.jumpDir = JumpDirection.UPPER_LEFT;
                  else if (ranNumber == 2) MyBall.instance.jumpDir = JumpDirection.LEFT;
                  else if (ranNumber == 3) MyBall.instance.jumpDir = JumpDirection.RIGHT;
                  else MyBall.instance.jumpDir = JumpDirection.Up;
                  break;

              case JumpDirection.Up:
                  if (ranNumber == 1) MyBall.instance.jumpDir = JumpDirection.STREIGHT;
                  else if (ranNumber == 2) MyBall.instance.jumpDir = JumpDirection.LEFT;
                  else if (ranNumber == 3) MyBall.instance.jumpDir = JumpDirection.RIGHT;
                  else MyBall.instance.jumpDir = JumpDirection.BOTTOM;
                  break;

              case JumpDirection.STREIGHT:
                  if (ranNumber == 1) MyBall.instance.jumpDir = JumpDirection.BOTTOM;
                  else if (ranNumber == 2) MyBall.instance.jumpDir = JumpDirection.LEFT;
                  else if (ranNumber == 3) MyBall.instance.jumpDir = JumpDirection.UPPER_RIGHT;
                  else MyBall.instance.jumpDir = JumpDirection.RIGHT;
                  break;

              case JumpDirection.BOTTOM:
                 if(ranNumber == 1) MyBall.instance.jumpDir = JumpDirection.BOTTOM_RIGHT;
                 else if (ranNumber == 2) MyBall.instance.jumpDir = JumpDirection.LEFT;
                 else if (ranNumber == 3) MyBall.instance.jumpDir = JumpDirection.BOTTOM_LEFT;
                 else MyBall.instance.jumpDir = JumpDirection.Up;
                 break;

              case JumpDirection.UPPER_RIGHT:
                 if(ranNumber == 1) MyBall.instance.jumpDir = JumpDirection.RIGHT;
                 else if(ranNumber == 2) MyBall.instance.jumpDir = JumpDirection.LEFT;
                 else if(ranNumber == 3) MyBall.instance.jumpDir = JumpDirection.BOTTOM_RIGHT;
                 else MyBall.instance.jumpDir = JumpDirection.BOTTOM_LEFT;
                 break;

              case JumpDirection.RIGHT:
                 if(ranNumber == 1) MyBall.instance.jumpDir = JumpDirection.UPPER_RIGHT;
                 else if(ranNumber == 2) MyBall.instance.jumpDir = JumpDirection.LEFT;
                 else if (ranNumber == 3) MyBall.instance.jumpDir = JumpDirection.UPPER_RIGHT;
                 else MyBall.instance.jumpDir = JumpDirection.BOTTOM_RIGHT;
                 break;
              
              case JumpDirection.BOTTOM_RIGHT:
                 if (ranNumber == 1) MyBall.instance.jumpDir = JumpDirection.RIGHT;
                 else if (ranNumber == 2) MyBall.instance.jumpDir = JumpDirection.LEFT;
                 else if (ranNumber == 3) MyBall.instance.jumpDir = JumpDirection.RIGHT;
                 else MyBall.instance.jumpDir = JumpDirection.UPPER_RIGHT;
                 break;
          }
        }
        Debug.Log("End of progress method");
    }

    public void Jump()
    {
        Debug.Log("Play Animation = " + MyBall.instance.jumpDir);
        // Progression runs before the switch, so the clip played matches the possibly replaced
        // direction, while the log above shows the direction before it.
        KeeperProgression();

        Debug.Log("Jumb Method proceed");
        // LEFT directions play right-side clips and RIGHT directions play left-side clips.
        switch (MyBall.instance.jumpDir)
        {
            case JumpDirection.UPPER_LEFT:                
                // animation is the legacy Animation component on this GameObject; Play starts the
                // clip with that name.
                animation.Play("right_high");
                break;

            case JumpDirection.LEFT:
                animation.Play("Right_mid");
                break;

            case JumpDirection.BOTTOM_LEFT:
                animation.Play("Right_low");
                break;

            case JumpDirection.Up:
                animation.Play("high");
                break;

            case JumpDirection.STREIGHT:
                animation.Play("Mid");
                break;

            case JumpDirection.BOTTOM:
                animation.Play("Low");
                break;

            case JumpDirection.UPPER_RIGHT:
                animation.Play("Left_high");
                break;

            case JumpDirection.RIGHT:
                animation.Play("left_mid");
                break;

            case JumpDirection.BOTTOM_RIGHT:
                animation.Play("left_low");
                break;
        }
        // Invoke finds SaveTopLeft by name after 0.25 seconds of scaled time, so renaming that
        // method breaks this call without a compile error.
        Invoke("SaveTopLeft", 0.25f);
    }
    void SaveTopLeft()
    {
        jump = true;
    }

}
