/*
 * Rates A key presses against a looping audio clip. Awake sets per-song timing in checkSong, which
 * starts the trigger coroutine. In each cycle the coroutine advances a counter one step per fixed
 * update through five back-to-back windows and rates a press by the window it falls in. It then
 * shows the time the cycle ended and repeats forever.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof(AudioSource))]
public class BPM : MonoBehaviour {
    int bpm;
    int clicks;
    float milli;
    public Text bpmtext, clicktext, stateText, logtext;
    AudioSource audio;
    AudioClip clip;
    float bpmAdder = 0.11f;
    int tick = 1;
    /// <summary>
    /// Upper bounds of the five consecutive windows, measured in step-counter units rather than
    /// seconds.
    /// </summary>
    float[] bpmValue = { 0.30f, 0.90f, 1.5f, 2.1f, 2.7f };
    public int songNumber = 2;
	// Use this for initialization
	void Awake () {
        audio = GetComponent<AudioSource>();
        checkSong(songNumber);
    }
	
	void Start () {
        stateText.text = string.Empty;
        bpmtext.text = audio.clip.length.ToString() + " s";

    }
    /// <summary>
    /// Song 1 changes only bpm and the step size, so it keeps the window bounds from the field
    /// initializer. Any other number keeps all defaults but still plays the clip and starts the
    /// loop.
    /// </summary>
    void checkSong(int n) {
        switch (n) {
            case 1:
                bpm = 80;
                bpmAdder = 0.073f;
                bpmtext.text = audio.clip.length.ToString() + " s";
                tick = 60 / bpm;
                audio.Play();
                break;
            case 2:
                bpm = 120;
                bpmAdder = 0.11f;
                bpmValue[0] = 0.30f;
                bpmValue[1] = 0.90f;
                bpmValue[2] = 1.5f;
                bpmValue[3] = 2.1f;
                bpmValue[4] = 2.7f;
                bpmtext.text = audio.clip.length.ToString() + " s";
                tick = 60 / bpm;
                audio.Play();
                break;
            default:
                break;
        }
        audio.Play();
        audio.loop = true;
        StartCoroutine(trigger(bpmAdder, bpmValue)); 
    }
    /// <summary>
    /// Song 2 example: with adding at 0.11, window 0 covers t = 0, 0.11 and 0.22 (three fixed
    /// updates) before 0.33 passes 0.30. Window 1 then covers 0.33 through 0.88.
    /// </summary>
    IEnumerator trigger(float adding, float[] finish) {
        audio.Play();
        while (true) {
            float t = 0;
            // t is not reset between windows, so each bound counts from the start of the cycle.
            for (int i = 0; i < finish.Length; i++) {
                while (t <= finish[i]) {
                    if (Input.GetKeyDown(KeyCode.A)) {
                        if (i == 0) {
                            stateText.text = "FAILURE";
                        }
                        else if (i == 1) {
                            stateText.text = "GOOD";
                        }
                        else if (i == 2) {
                            stateText.text = "SUPER HIT";
                        }
                        else if (i == 3) {
                            stateText.text = "GOOD";
                        }
                        else if (i == 4) {
                            stateText.text = "FAILURE";
                        }
                        yield return new WaitForFixedUpdate();
                    }
                    else yield return new WaitForFixedUpdate();
                    t += adding;
                }
            }
            stateText.text = " --- ";
            logtext.text = Time.time.ToString();
        }
    }
}
