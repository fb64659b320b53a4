// Does Unity's part on the console.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Program {
    /// <summary>
    /// The Text outputs and songNumber are set before Awake and then Start run by name, so both
    /// methods already see them; the AudioSource with its 3 s clip is added first.
    /// </summary>
    public static BPM Game(int songNumber = 2) {
        GameObject song = new GameObject();
        song.AddComponent<AudioSource>().clip = new AudioClip { length = 3f };
        BPM bpm = song.AddComponent<BPM>();
        bpm.bpmtext = new Text();
        bpm.stateText = new Text();
        bpm.logtext = new Text();
        bpm.songNumber = songNumber;
        bpm.SendMessage("Awake");
        bpm.SendMessage("Start");
        return bpm;
    }

    static void Main() {
        Loader loader = new GameObject().AddComponent<Loader>();
        GameObject panel = new GameObject();
        panel.transform.localScale = new Vector3(0f, 0f, 0f);
        BPM bpm = null;
        string line;
        // Until a game exists, "panel" and "play" drive the loader and the panel's x scale is
        // printed; after that each line is one frame, with "a" pressing A and any other line
        // pressing nothing.
        while ((line = Console.ReadLine()) != null) {
            if (bpm == null) {
                if (line == "panel") loader.setScale(panel);
                if (line == "play") loader.loadLevel();
                Console.WriteLine("panel scale " + panel.transform.localScale.x);
                // The game starts on the same line as "play" and uses the default song 2.
                if (Application.loadedLevel == 1) bpm = Game();
            }
            else {
                MonoBehaviour.Frame(line == "a" ? KeyCode.A : null);
                Console.WriteLine($"{bpm.bpmtext.text} | {bpm.stateText.text} | {bpm.logtext.text}");
            }
        }
    }
}
