/*
 * Trigger and collision callbacks that write shot state into the shared MyBall.instance: entering
 * a tagged trigger raises one of two flags, and hitting a Goal-tagged collider while a shot is
 * pending plays the win sound and bumps the goal count and score text.
 */
using UnityEngine;

public class BallDetector : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.CompareTag("Collider1"))
        {
            MyBall.instance.isCollider1Trigger = true;
        }
        else if (otherObj.CompareTag("Collider2"))
        {
          MyBall.instance.isCollider2Trigger = true;
        }
    }
    void OnCollisionEnter(Collision otherObj)
    {

      Debug.Log("Ball Collided With Net");
      if (MyBall.instance.isReadyForNextShot && otherObj.collider.CompareTag("Goal"))
        {
         MyBall.instance.audio.PlayOneShot(MyBall.instance.winSound);
         // Clearing the flag before counting means further contacts with the goal during the same
         // shot add nothing.
         MyBall.instance.isReadyForNextShot = false;
         Debug.Log("MyBall.instance.isPlayerTurn =" + MyBall.instance.isPlayerTurn);
         MyBall.instance.playerGoalCounter++;
         MyBall.instance.Score.text = MyBall.instance.playerGoalCounter.ToString();
        }
    }
  }
