using System;
using UnityEngine;

public class MyBall : MonoBehaviour {
    public static MyBall instance;
    public bool isCollider1Trigger;
    public bool isCollider2Trigger;
    public bool isReadyForNextShot = true;
    public bool isPlayerTurn = true;
    public int playerGoalCounter;
    public JumpDirection jumpDir;
    public AudioClip winSound;
    public GUIText Score;
    public MoveArrow arrow;

	// Use this for initialization
	void Start () {
        instance = this;
	}
	
	// Update is called once per frame
	void Update () {
        // The ball of a new shot has left the spot: this shot can score once.
        if (isCollider1Trigger)
        {
            isCollider1Trigger = false;
            isReadyForNextShot = true;
        }
        // The ball reaches the keeper: the goal's parts are named after the JumpDirection members.
        if (isCollider2Trigger)
        {
            isCollider2Trigger = false;
            jumpDir = (JumpDirection)Enum.Parse(typeof(JumpDirection), arrow.goalDir);
            JumpForce.instance.Jump();
        }
	}

    // The tap on the ball fixes the side; the kicker's run-up leaves time to aim up.
    void OnMouseDown()
    {
        if (!arrow.GetDirection())
        {
            arrow.ChangeDirection();
        }
    }
}
