/*
 * Drives the menu and the Soccer level through the stub engine the way Program does, then checks
 * the arrow's sweep, the kick, the keeper's dive, scoring once, the reload and the keeper's random
 * dive changes. The constructor gives every test a fresh level: it sends Debug.Log output to a
 * per-test StringWriter, empties the static scene list by loading Soccer, and builds the objects
 * again. Static instances, the scene list, Time and the Random seed are shared between tests, so
 * they must not run in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The scripts keep static instances.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    StringWriter log = new StringWriter();
    GameObject[] level;

    // Each test starts in an empty Soccer level, built as the start builds it.
    public GameTests()
    {
        Console.SetOut(log);
        // Without this, an earlier test's objects stay in the static scene list and Find could
        // return that test's Ball.
        Application.LoadLevel("Soccer");
        level = Program.Soccer();
    }

    [Fact]
    public void MenuShowsLeaderboardPlaysAndQuits()
    {
        GameObject menu = Program.Menu();
        // Not signed in yet: Score signs in first.
        PlayGamesPlatform.Activate();
        menu.SendMessage("Score");
        Assert.True(Social.localUser.authenticated);
        Assert.Contains("Leaderboard LEADERBOARD_ID_PLACEHOLDER", log.ToString());

        menu.SendMessage("Start");
        menu.SendMessage("Play");
        Assert.True(SoundManager.instance.audio[0].GetComponent<AudioSource>().enabled);
        // Loading "Soccer" ends the level that the constructor built.
        Assert.Null(GameObject.Find("Ball"));
        menu.SendMessage("Quit");
        Assert.EndsWith("Quit" + Environment.NewLine, log.ToString());
    }

    [Fact]
    public void ArrowSweepsSidewaysThenUp()
    {
        Transform arrow = GameObject.Find("Arrow").transform;
        Program.Send(level, "Start");
        Program.Frames(level, 1);
        Assert.Equal("BOTTOM", MyBall.instance.arrow.goalDir);
        // 210 frames of 1/6 degree reach yaw 215; the sweep turns back after it.
        Program.Frames(level, 220);
        Assert.InRange(arrow.eulerAngles.y, 213f, 215f);
        Assert.Equal("BOTTOM_RIGHT", MyBall.instance.arrow.goalDir);

        MyBall.instance.arrow.ChangeDirection();
        Program.Frames(level, 60);
        // 60 frames at 1/6 degree each give a pitch of 10 degrees, while the yaw stays where the
        // side was fixed.
        Assert.InRange(arrow.eulerAngles.x, 9.9f, 10.1f);
        Assert.InRange(arrow.eulerAngles.y, 213f, 215f);
    }

    [Fact]
    public void ShotKicksDivesScoresOnceAndReloads()
    {
        GameObject ball = GameObject.Find("Ball");
        Transform arrow = GameObject.Find("Arrow").transform;
        // The arrow sits on the ball, one metre short of the world origin.
        ball.transform.localPosition = arrow.localPosition = new Vector3(0, 0, -1);
        // Zero here checks that Start puts the time scale back to 1.
        Time.timeScale = 0;
        Program.Send(level, "Start");
        Assert.Equal(1f, Time.timeScale);
        Program.Frames(level, 60);
        ball.SendMessage("OnMouseDown");
        Assert.True(GameObject.Find("Kicker").GetComponent<Animator>().GetBool("shoot"));
        Program.Frames(level, 40);
        // 40 run-up frames at 1/6 degree each give 40 / 6 ≈ 6.67 degrees of pitch.
        Assert.InRange(arrow.eulerAngles.x, 6.6f, 6.7f);
        ball.SendMessage("ShootOut");
        // The stub's AddForce adds straight to velocity, so the velocity equals the arrow's back
        // direction, turned by its angles, times force.
        Assert.Equal(arrow.TransformDirection(-Vector3.forward) * ball.GetComponent<Football>().force, ball.rigidbody.velocity);

        // As an earlier shot leaves it: Collider1 makes this shot count.
        MyBall.instance.isReadyForNextShot = false;
        ball.SendMessage("OnTriggerEnter", GameObject.Find("Collider1").GetComponent<Collider>());
        Program.Frames(level, 1);
        ball.SendMessage("OnTriggerEnter", GameObject.Find("Collider2").GetComponent<Collider>());
        Program.Frames(level, 1);
        Assert.Contains("Play Animation = " + MyBall.instance.arrow.goalDir, log.ToString());
        // These clip names are indexed by the JumpDirection value, so their order must follow the
        // enum's.
        string[] clips = { "right_high", "Right_mid", "Right_low", "Left_high", "left_mid", "left_low", "high", "Mid", "Low" };
        Assert.True(GameObject.Find("Keeper").GetComponent<Animation>().IsPlaying(clips[(int)MyBall.instance.jumpDir]));

        Collision net = new Collision { collider = GameObject.Find("RIGHT").GetComponent<Collider>() };
        ball.SendMessage("OnCollisionEnter", net);
        Assert.Equal("1", MyBall.instance.Score.text);
        // A second hit by the same shot must not count again.
        ball.SendMessage("OnCollisionEnter", net);
        Assert.Equal(1, MyBall.instance.playerGoalCounter);

        ball.SendMessage("OnCollisionEnter", new Collision { collider = GameObject.Find("Respawn").GetComponent<Collider>() });
        Assert.Null(GameObject.Find("Ball"));
    }

    // The dives KeeperProgression leaves from UPPER_LEFT, one a call.
    static List<JumpDirection> Dives(int calls)
    {
        List<JumpDirection> dives = new List<JumpDirection>();
        for (int i = 0; i < calls; i++)
        {
            // jumpDir is reset on each call, so each entry is one step from UPPER_LEFT rather than
            // a chain of changes.
            MyBall.instance.jumpDir = JumpDirection.UPPER_LEFT;
            JumpForce.instance.KeeperProgression();
            dives.Add(MyBall.instance.jumpDir);
        }
        return dives;
    }

    [Fact]
    public void KeeperChangesDiveToEachOfFourOthers()
    {
        // A fixed seed makes the Random.Range draws repeatable, and so the set of dives.
        UnityEngine.Random.seed = 1;
        Program.Send(level, "Start");
        JumpDirection[] expected = { JumpDirection.UPPER_LEFT, JumpDirection.LEFT, JumpDirection.BOTTOM_LEFT, JumpDirection.RIGHT, JumpDirection.STREIGHT };
        Assert.Equal(expected, Dives(200).Distinct().OrderBy(d => d));
    }

    [Fact]
    public void KeeperChangeChanceFallsToItsFloor()
    {
        UnityEngine.Random.seed = 1;
        Program.Send(level, "Start");
        MyBall.instance.playerGoalCounter = 1;
        // At this goal count about 80% of the 1000 calls change the dive.
        Assert.InRange(Dives(1000).Count(d => d != JumpDirection.UPPER_LEFT), 760, 840);
        // Each call at a multiple of three goals lowers the chance: 60, 40, then held at 20.
        MyBall.instance.playerGoalCounter = 3;
        Dives(3);
        // After the three lowering calls the chance stays at 20%, which is about 200 of 1000.
        Assert.InRange(Dives(1000).Count(d => d != JumpDirection.UPPER_LEFT), 160, 240);
    }
}
