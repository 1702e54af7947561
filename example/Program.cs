// The engine's part: builds the menu and the Soccer level and sends them what Unity would,
// Start, Update frames, the tap, the kick clip's event, triggers and collisions.
// Arguments: frames before the tap (60), frames from the tap to the kick (40).
using System;
using UnityEngine;

public class Program
{
    static void Main(string[] args)
    {
        // The defaults give one second of aiming and two thirds of a second of run-up at the 1/60
        // s frame that Frames sets; a non-numeric argument makes int.Parse throw.
        int aimFrames = args.Length > 0 ? int.Parse(args[0]) : 60;
        int runUpFrames = args.Length > 1 ? int.Parse(args[1]) : 40;

        GameObject menu = Menu();
        // Start goes first, as Unity would send it; SoundManager.Start sets the static instance
        // that is read after Play.
        menu.SendMessage("Start");
        menu.SendMessage("Score");
        menu.SendMessage("Play");
        Console.WriteLine("Music on: " + SoundManager.instance.audio[0].GetComponent<AudioSource>().enabled);

        // Play loads the Soccer level, which empties GameObject.scene, so the level is built only
        // now; built earlier, its objects would be gone and Find would return null.
        GameObject[] level = Soccer();
        Send(level, "Start");
        Frames(level, aimFrames);
        GameObject ball = GameObject.Find("Ball");
        // The tap also sets the kicker Animator's shoot flag; no animation runs here, so the kick
        // clip's event is sent by hand after the run-up.
        ball.SendMessage("OnMouseDown");
        Frames(level, runUpFrames);
        ball.SendMessage("ShootOut");
        // Each trigger is followed by a frame because MyBall acts on its flags only in Update:
        // Collider1 arms the shot for scoring, and Collider2 makes the keeper dive toward the
        // arrow's goalDir.
        ball.SendMessage("OnTriggerEnter", GameObject.Find("Collider1").GetComponent<Collider>());
        Frames(level, 1);
        ball.SendMessage("OnTriggerEnter", GameObject.Find("Collider2").GetComponent<Collider>());
        Frames(level, 1);
        RaycastHit hit;
        // The ray follows the kick's velocity from the ball for up to 300 and meets only the goal
        // parts' boxes; a shot that misses all nine sends no collision, so the score stays as it
        // was.
        if (Physics.Raycast(ball.transform.position, ball.rigidbody.velocity, out hit, 300))
            ball.SendMessage("OnCollisionEnter", new Collision { collider = hit.collider });
        Console.WriteLine("Aimed at: " + MyBall.instance.arrow.goalDir);
        Console.WriteLine("Ball velocity: " + ball.rigidbody.velocity);
        Console.WriteLine("Score: " + MyBall.instance.Score.text);
        // Hitting Respawn reloads the level, which ends its objects, so the ball can no longer be
        // found afterwards.
        ball.SendMessage("OnCollisionEnter", new Collision { collider = GameObject.Find("Respawn").GetComponent<Collider>() });
        menu.SendMessage("Quit");
    }

    public static GameObject Menu()
    {
        GameObject music = new GameObject("Music");
        music.AddComponent<AudioSource>().enabled = false;
        GameObject menu = new GameObject("Menu");
        menu.AddComponent<Menu>();
        menu.AddComponent<SoundManager>().audio = new[] { music };
        return menu;
    }

    // Load "Soccer" first: this only builds the level's objects. Returns those with scripts.
    public static GameObject[] Soccer()
    {
        GameObject arrow = new GameObject("Arrow");
        // With yaw 180, TransformDirection turns Point's local (0, 0, -1) into (0, 0, 1), so Point
        // sits one unit from the arrow toward the goal at z = 11.
        arrow.transform.eulerAngles = new Vector3(0, 180, 0);
        GameObject point = new GameObject("Point");
        point.transform.parent = arrow.transform;
        point.transform.localPosition = -Vector3.forward;
        GameObject kicker = new GameObject("Kicker");
        GameObject keeper = new GameObject("Keeper");
        keeper.AddComponent<JumpForce>();
        keeper.AddComponent<Animation>();

        GameObject ball = new GameObject("Ball");
        MyBall myBall = ball.AddComponent<MyBall>();
        ball.AddComponent<BallDetector>();
        Football football = ball.AddComponent<Football>();
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<AudioSource>();
        myBall.Score = ball.AddComponent<GUIText>();
        myBall.winSound = new AudioClip { name = "win" };
        myBall.arrow = arrow.AddComponent<MoveArrow>();
        football.location1 = point.transform;
        football.force = 20;
        football.player = kicker.AddComponent<Animator>();
        football.football = ball;

        foreach (string name in new[] { "Collider1", "Collider2", "Respawn" })
        {
            GameObject trigger = new GameObject(name);
            trigger.tag = name;
            trigger.AddComponent<Collider>();
        }
        // The goal's nine parts, 7.32 by 2.44, named after the JumpDirection members:
        // left column x < 0, then right, then middle; each from the top down.
        foreach (JumpDirection name in Enum.GetValues(typeof(JumpDirection)))
        {
            GameObject part = new GameObject(name.ToString());
            part.tag = "Goal";
            // For example, member 4 is in column 4 / 3 = 1, so x = 2.44, and in row 4 % 3 = 1, so
            // y = 0.813 × 1.5 ≈ 1.22; together the columns span -3.66 to 3.66 and the rows span 0
            // to 2.44.
            part.transform.localPosition = new Vector3(new[] { -2.44f, 2.44f, 0 }[(int)name / 3], 2.44f / 3 * (2.5f - (int)name % 3), 11);
            part.AddComponent<BoxCollider>().size = new Vector3(2.44f, 2.44f / 3, 0.2f);
        }
        // Only these three objects receive Start and Update from Send; the Ball carries MyBall,
        // BallDetector and Football.
        return new[] { arrow, keeper, ball };
    }

    public static void Send(GameObject[] level, string methodName)
    {
        foreach (GameObject gameObject in level)
            gameObject.SendMessage(methodName);
    }

    public static void Frames(GameObject[] level, int count)
    {
        Time.deltaTime = 1 / 60f;
        for (int i = 0; i < count; i++)
            Send(level, "Update");
    }
}
