// One test a job of the game (shared/JOBS.md), each through the scene that the example makes, with the rules
// that the jobs rest on grouped beside them. The tests share the scripts' statics, so they stay in this one
// class, which xunit runs one test at a time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    readonly StringWriter log = new StringWriter();

    /// <summary>
    /// The scripts keep static state that outlives a scene, so it is reset here, before MakeScene,
    /// because each AddComponent there calls Awake at once and those calls should see the reset
    /// values; Console.SetOut sends sound lines and logs into log for Times to read.
    /// </summary>
    public GameTests()
    {
        Kkamang_Move.onHit = 0;
        Kkamang_Move.isDied = false;
        SoundManager.instance = null;
        AutoMobile_Sound.instance = null;
        BGMManager.instance = null;
        Input.key = '\0';
        Input.acceleration = default;
        Console.SetOut(log);
        Program.MakeScene();
    }

    /// <summary>
    /// Each Engine.Frame advances Time.time by 1/60 s, so Step(60) is one second.
    /// </summary>
    static void Step(int frames)
    {
        for (int i = 0; i < frames; i++)
            Engine.Frame();
    }

    /// <summary>
    /// Throws if the player object has been destroyed, since Find then gives null.
    /// </summary>
    static float PlayerX => GameObject.Find("KKAMANG").transform.position.x;

    /// <summary>
    /// Runs the frames and gives the time of each frame in which the console got that line.
    /// </summary>
    List<float> Times(string line, int frames)
    {
        // Each frame is timed by Time.time read before Frame increments the counter, so the first
        // frame reports 0, not 1/60.
        var times = new List<float>();
        var text = log.GetStringBuilder();
        for (int i = 0; i < frames; i++) {
            // Only text appended during this frame is searched, so an earlier line is never
            // counted twice.
            int from = text.Length;
            float now = Time.time;
            Engine.Frame();
            // Appending the newline makes the match end at the line's end; a frame that logs the
            // line twice is still one entry.
            if (text.ToString(from, text.Length - from).Contains(line + Environment.NewLine))
                times.Add(now);
        }
        return times;
    }

    /// <summary>
    /// Consecutive differences: times 0, 2, 4 give gaps 2, 2.
    /// </summary>
    static IEnumerable<float> Gaps(IEnumerable<float> times) => times.Zip(times.Skip(1), (a, b) => b - a);

    /// <summary>
    /// The copy gets Awake now, but Start and Update only on the next Frame.
    /// </summary>
    static GameObject Drop(GameObject prefab) => UnityEngine.Object.Instantiate(prefab, default, Quaternion.identity);

    /// <summary>
    /// This is the prefab, outside the scene, so Find("METEOR") sees only its copies.
    /// </summary>
    static GameObject Meteor => GameObject.Find("Meteor_Spawner").GetComponent<Meteor_Spawner>().METEOR;

    static GameObject Automobile => GameObject.Find("AutoMobile_Spawner").GetComponent<AutoMobile_Spawner>().AUTOMOBILE;

    // 1. Move

    [Fact]
    public void D_moves_the_player_right_and_A_left()
    {
        // Lowercase works because GetKey upper-cases the key; one frame moves 0.15 right, then two
        // frames of 'a' move 0.3 left, from 0.15 to -0.15.
        Input.key = 'd';
        Step(1);
        Assert.Equal(0.15, PlayerX, 4);
        Input.key = 'a';
        Step(2);
        Assert.Equal(-0.15, PlayerX, 4);
    }

    [Fact]
    public void Held_at_either_edge_the_player_stays_inside_6_95()
    {
        Input.key = 'd';
        // 100 frames at 0.15 would reach 15, so landing in the range shows the clamp.
        Step(100);
        Assert.InRange(PlayerX, 6.8f, 6.95f);
        Input.key = 'a';
        Step(200);
        Assert.InRange(PlayerX, -6.95f, -6.8f);
    }

    [Fact]
    public void A_tilt_beyond_0_5_moves_the_player_like_a_key()
    {
        // A tilt of -0.6 on x moves right like 'd', and +0.6 moves left like 'a'.
        Input.acceleration = new Vector3(-0.6f, 0, 0);
        Step(1);
        Assert.Equal(0.15, PlayerX, 4);
        Input.acceleration = new Vector3(0.6f, 0, 0);
        Step(2);
        Assert.Equal(-0.15, PlayerX, 4);
    }

    // 2. Fireballs

    [Fact]
    public void A_fireball_falls_every_2_s_for_20_s_then_every_1_s_with_its_sound()
    {
        // 1400 frames are about 23.3 s; Prepend(0f) makes the first gap run from scene start, and
        // the 0.02 slack is about one frame.
        var times = Times("sound: meteor", 1400);
        Assert.Equal(new[] { 9, 4 }, new[] { times.Count(t => t <= 20), times.Count(t => t > 20) });
        Assert.All(Gaps(times.Where(t => t <= 20).Prepend(0f)), gap => Assert.InRange(gap, 2f, 2.02f));
        Assert.All(Gaps(times.Where(t => t > 20)), gap => Assert.InRange(gap, 1f, 1.02f));
        Assert.NotNull(GameObject.Find("METEOR"));
    }

    // 3. Cars

    [Fact]
    public void Cars_come_after_30_s_every_3_s_then_after_50_s_every_1_5_s_with_their_sound()
    {
        // 3300 frames are 55 s.
        var times = Times("sound: automobile", 3300);
        Assert.InRange(times[0], 30f, 30.02f);
        Assert.Equal(4, times.Count(t => t > 50));
        Assert.All(Gaps(times.Where(t => t <= 50)), gap => Assert.InRange(gap, 3f, 3.02f));
        Assert.All(Gaps(times.Where(t => t > 50)), gap => Assert.InRange(gap, 1.5f, 1.52f));
        Assert.NotNull(GameObject.Find("AUTOMOBILE"));
    }

    // 4. Falling and hits

    [Fact]
    public void A_fireball_within_2_5_and_a_car_within_3_4_of_the_player_count_a_hit_each_and_go()
    {
        // The fireball sits on the player at (0, -10), and the car 3 away, inside its 3.4 reach.
        Drop(Meteor).GetComponent<Fireball_Fall>().SetPosition(0, -10, 0);
        Drop(Automobile).GetComponent<AutoMobile_Fall>().SetPosition(3, -10, 0);
        Step(1);
        Assert.Equal(2, Kkamang_Move.onHit);
        Assert.Null(GameObject.Find("METEOR"));
        Assert.Null(GameObject.Find("AUTOMOBILE"));
        Assert.Contains("충돌", log.ToString());
    }

    [Fact]
    public void What_misses_the_player_falls_by_its_speed_until_it_is_removed_below_minus_15()
    {
        // In x and y the fireball is 3 away (beyond 2.5) and the car 4 away (beyond 3.4), so
        // neither counts as a hit.
        Drop(Meteor).GetComponent<Fireball_Fall>().SetPosition(3, -10, 1);
        Drop(Automobile).GetComponent<AutoMobile_Fall>().SetPosition(-4, -10, 1);
        Step(5);
        Assert.Equal(-14f, GameObject.Find("METEOR").transform.position.y);
        Assert.Equal(-14f, GameObject.Find("AUTOMOBILE").transform.position.y);
        Step(1);
        Assert.Null(GameObject.Find("METEOR"));
        Assert.Null(GameObject.Find("AUTOMOBILE"));
        Assert.Equal(0, Kkamang_Move.onHit);
    }

    // 5. Hearts

    [Fact]
    public void The_heart_shows_the_next_sprite_after_hits_1_2_and_3()
    {
        var heart = GameObject.Find("Heart").GetComponent<Image>();
        Step(1);
        Assert.Equal("heart 1", heart.sprite.name);
        foreach (var (hits, sprite) in new[] { (1, "heart 2"), (2, "heart 3"), (3, "heart 4") }) {
            Kkamang_Move.onHit = hits;
            Step(1);
            Assert.Equal(sprite, heart.sprite.name);
        }
    }

    // 6. Death and score

    [Fact]
    public void At_4_hits_the_player_dies_and_the_time_survived_is_saved_as_the_score()
    {
        // Deleting first makes sure the file read below comes from this run's Save.
        File.Delete("PlayerPrefs.txt");
        Kkamang_Move.onHit = 3;
        Step(100);
        Assert.False(Kkamang_Move.isDied);
        Kkamang_Move.onHit = 4;
        // Read before the frame that sees 4 hits, so it equals that frame's time.
        float died = Time.time;
        Step(1);
        Assert.True(Kkamang_Move.isDied);
        Assert.Equal("score=" + died.ToString(CultureInfo.InvariantCulture), File.ReadAllText("PlayerPrefs.txt").Trim());
    }

    // 7. Game over

    [Fact]
    public void On_death_the_banner_drops_to_0_and_the_game_quits_5_s_later()
    {
        Step(60);
        Kkamang_Move.onHit = 4;
        float died = Time.time;
        Step(3);
        Assert.Equal(19.5f, GameObject.Find("GameOver").transform.position.y);
        // The 10 s bound stops the loop if quitting never happens.
        while (Engine.Frame() && Time.time < 10) { }
        // 0.05 s of slack is three frames.
        Assert.InRange(Time.time - died, 5f, 5.05f);
        Assert.Equal(0f, GameObject.Find("GameOver").transform.position.y);
        Assert.Contains("Game Terminate", log.ToString());
    }

    // 8. Music

    [Fact]
    public void The_music_starts_on_the_first_frame_once()
    {
        // Across ten frames the music line appears once, at time 0.
        Assert.Equal(new List<float> { 0f }, Times("sound: background music", 10));
    }
}
