/*
 * Runs the game scripts as a console program. Command-line arguments seed PlayerPrefs, and each
 * script gets Awake and Start once. After that, each input line calls one method on one script,
 * followed by an Update pass and a status line of saved ints and component flags. The scripts see
 * harness state only through PlayerPrefs and the UI objects built here.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part: loads the scene, calls Awake, Start and Update, and delivers clicks and ad events.
class Program
{
    /// <summary>
    /// NonPublic is included so reflection also finds private Unity messages such as Awake and
    /// Update.
    /// </summary>
    const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    static void Main(string[] args)
    {
        foreach (string arg in args)
        {
            // Each argument must be key=value with an integer value, such as Coins=2000.
            string[] pair = arg.Split('=', 2);
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        }

        var ads = new AdsButton { adImage = new Image(), On = new Sprite(), Off = new Sprite() };
        var level2 = new level2CoinUnlock { level2Button = new Button(), unlock2Image = new Image(), unlock2Text = new Text() };
        var level3 = new Level3CoinUnlock { level3Button = new Button(), unlock3Image = new Image() };
        var level4 = new level4CoinUnlock { level4Button = new Button(), unlock4Image = new Image(), unlock4Text = new Text() };
        var badge = new characterPurchased { coin = new Image() };
        var label = new characterPurchased2Text { text = new Text() };
        MonoBehaviour[] scene = { ads, new AppLovinAdEventListener(), level2, level3, level4, badge, label };

        Send(scene, "Awake");
        Send(scene, "Start");
        Frame();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Input takes the form "TypeName Method argument". The limit of three parts keeps any
            // spaces inside the argument.
            string[] words = line.Split(' ', 3);
            MonoBehaviour script = scene.FirstOrDefault(s => s.GetType().Name == words[0]);
            MethodInfo method = words.Length > 1 ? script?.GetType().GetMethod(words[1], AnyMethod) : null;
            // A method with parameters gets the third word as its one string argument, or "" when
            // there is none. An unknown type or method only prints a notice.
            if (method == null)
                Console.WriteLine($"No receiver for '{line}'; skipped");
            else
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { words.Length > 2 ? words[2] : "" });
            // This runs for skipped lines too, so every input line gives one Update pass and one
            // status line.
            Frame();
        }

        void Frame()
        {
            Send(scene, "Update");
            // ads shows Off only when the image holds the exact Off sprite instance.
            Console.WriteLine($"Coins={PlayerPrefs.GetInt("Coins")} adControl={PlayerPrefs.GetInt("adControl")}"
                + $" level2Unlocked={PlayerPrefs.GetInt("level2Unlocked")} level3Unlocked={PlayerPrefs.GetInt("level3Unlocked")} level4Unlocked={PlayerPrefs.GetInt("level4Unlocked")}"
                + $" level2Button={level2.level2Button.enabled} unlock2Image={level2.unlock2Image.enabled}"
                + $" level3Button={level3.level3Button.enabled} unlock3Image={level3.unlock3Image.enabled}"
                + $" level4Button={level4.level4Button.enabled} unlock4Image={level4.unlock4Image.enabled}"
                + $" ads={(ads.adImage.sprite == ads.Off ? "Off" : "On")} coin={badge.coin.enabled} text={label.text.enabled}");
        }
    }

    static void Send(MonoBehaviour[] scene, string message)
    {
        // Scripts without the message are passed over, and calls follow the order of the scene
        // array.
        foreach (MonoBehaviour script in scene)
            script.GetType().GetMethod(message, AnyMethod)?.Invoke(script, null);
    }
}
