// The start: makes the game's scene in code, as the editor's scene does, and runs its frames until the game quits.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Makes the scene: the player, the three spawners with their prefabs, the sound holders and the heart.
    /// A scene made again replaces the last one.
    /// </summary>
    public static void MakeScene()
    {
        Engine.NewScene();
        var player = new GameObject("KKAMANG");
        player.transform.position = new Vector3(0, -10, 0);
        // Turned 180 degrees about y, so that a move by -x in its own axes goes right on screen.
        player.transform.rotation = new Quaternion(0, 1, 0, 0);
        player.AddComponent<Kkamang_Move>();

        new GameObject("Meteor_Spawner").AddComponent<Meteor_Spawner>().METEOR = Prefab<Fireball_Fall>("METEOR");
        new GameObject("AutoMobile_Spawner").AddComponent<AutoMobile_Spawner>().AUTOMOBILE = Prefab<AutoMobile_Fall>("AUTOMOBILE");
        new GameObject("GameOver_Spawner").AddComponent<GameOver_Spawner>().GameOver = Prefab<Game_Over>("GameOver");

        SoundHolder<SoundManager>("SoundManager").soundMeteor = new AudioClip { name = "meteor" };
        SoundHolder<AutoMobile_Sound>("AutoMobile_Sound").soundAutomobile = new AudioClip { name = "automobile" };
        SoundHolder<BGMManager>("BGMManager").BackgroundMusic = new AudioClip { name = "background music" };

        var heart = new GameObject("Heart");
        var hearts = heart.AddComponent<Heart1_Controller>();
        hearts.Home1 = heart.AddComponent<Image>();
        hearts.Home1.sprite = new Sprite { name = "heart 1" };
        hearts.Home2 = new Sprite { name = "heart 2" };
        hearts.Home3 = new Sprite { name = "heart 3" };
        hearts.Home4 = new Sprite { name = "heart 4" };
    }

    static GameObject Prefab<T>(string name) where T : Component, new()
    {
        var prefab = Engine.Prefab(name);
        prefab.AddComponent<T>();
        return prefab;
    }

    static T SoundHolder<T>(string name) where T : Component, new()
    {
        var holder = new GameObject(name);
        holder.AddComponent<AudioSource>();
        return holder.AddComponent<T>();
    }

    /// <summary>
    /// Plays at 60 frames a second of real time; each key typed or piped in is held for one frame, in order.
    /// </summary>
    static void Main()
    {
        var typed = new BlockingCollection<char>(1);
        new Thread(() => {
            int key;
            while ((key = System.Console.IsInputRedirected ? System.Console.In.Read() : System.Console.ReadKey(true).KeyChar) >= 0)
                typed.Add((char)key);
        }) { IsBackground = true }.Start();

        MakeScene();
        var clock = Stopwatch.StartNew();
        do {
            Input.key = typed.TryTake(out char key) ? key : '\0';
            int wait = (int)(Time.time * 1000 - clock.ElapsedMilliseconds);
            if (wait > 0)
                Thread.Sleep(wait);
        } while (Engine.Frame());
    }
}
