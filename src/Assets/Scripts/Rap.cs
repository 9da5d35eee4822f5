using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]

public class Rap : MonoBehaviour
{

    public bool recording = false; // a variable boolean is true or false.
                                   // This one is false to begin with
    public bool ism = false;

    public GameObject off; // a game object is a GameObject
    public GameObject on;
    public GameObject email;

    public AudioSource audio1; //declares audio variable that can play sounds from other objects
    public AudioSource audio2;
    public AudioSource audio3;
    public AudioSource audio4;
    public AudioSource audio5;
    public AudioSource audio6;
    public AudioSource audio7;
    public AudioSource audio8;
    public AudioSource audio9;
    public AudioSource audio10;

    public Text time; // a text display element
    public Text title;
    public Text counter;
    /// <summary>
    /// Runs as a coroutine: a five-second countdown, then the chosen beat and the microphone start
    /// together.
    /// </summary>
    public virtual IEnumerator Start()
    {

        /*
        Start is fired on the first frame of the gameobject that it is attached to.
        */

        AudioSource aud = GetComponent<AudioSource>(); // Declare aud as a variable that is an audio source

        // gets the component for getting audio

        on.SetActive(false);
        email.SetActive(false); // sets whether an object is active or not active.

        title.text = "R E C O R D I N G  I N";
        yield return new WaitForSeconds(1);

        counter.text = "4";
        yield return new WaitForSeconds(1);

        counter.text = "3";
        yield return new WaitForSeconds(1);

        counter.text = "2";
        yield return new WaitForSeconds(1);

        counter.text = "1";
        yield return new WaitForSeconds(1);

        counter.text = string.Empty;
        recording = true;
        title.text = "S T A R T  R A P I N G !";



        // If the stored name matches none of these, no beat or microphone starts, but the screen
        // still switches to recording.
        if (PlayerPrefs.GetString("Beat") == "audio1")
        {

            audio1.Play(); // plays current audio source
            // Null picks the default microphone. The clip loops over a buffer of the given seconds
            // at 44100 Hz, so a longer take overwrites its start.
            aud.clip = Microphone.Start(null, true, 371, 44100);
        }
        else if (PlayerPrefs.GetString("Beat") == "audio2")
        {

            audio2.Play();
            aud.clip = Microphone.Start(null, true, 205, 44100);
        }
        else if (PlayerPrefs.GetString("Beat") == "audio3")
        {

            audio3.Play();
            aud.clip = Microphone.Start(null, true, 229, 44100);
        }
        else if (PlayerPrefs.GetString("Beat") == "audio4")
        {

            audio4.Play();
            aud.clip = Microphone.Start(null, true, 156, 44100);
        }
        else if (PlayerPrefs.GetString("Beat") == "audio5")
        {

            audio5.Play();
            aud.clip = Microphone.Start(null, true, 262, 44100);
        }
        else if (PlayerPrefs.GetString("Beat") == "audio6")
        {

            audio6.Play();
            aud.clip = Microphone.Start(null, true, 166, 44100);
        }
        else if (PlayerPrefs.GetString("Beat") == "audio7")
        {

            audio7.Play();
            aud.clip = Microphone.Start(null, true, 201, 44100);
        }
        else if (PlayerPrefs.GetString("Beat") == "audio8")
        {

            audio8.Play();
            aud.clip = Microphone.Start(null, true, 265, 44100);
        }
        else if (PlayerPrefs.GetString("Beat") == "audio9")
        {

            audio9.Play();
            aud.clip = Microphone.Start(null, true, 178, 44100);
        }
        else if (PlayerPrefs.GetString("Beat") == "audio10")
        {

            audio10.Play();
            aud.clip = Microphone.Start(null, true, 229, 44100);
        }



        on.SetActive(true);
        off.SetActive(false);



        // ism stays false through the countdown, so Record() ignores presses until the microphone
        // has started.
        ism = true;

    }

    public virtual void Update()
    {
        /* Called every frame */

        if (recording == true) // if recording variable is true where we are saying this in the inspector already
                               // so compare something is HAPPENING
        {

            // The countdown waits five seconds in total, so the timer reads about zero when
            // recording begins. At 7.5 seconds after load it shows 2.5.
            time.text = "" + (Time.timeSinceLevelLoad - 5);

        }
        else// already defined to be false so that means show "Not Recording" in the text display
        {

            time.text = "Not Recording";

        } // {}  this is a code block

    }

    public virtual void Record()
    {

        AudioSource aud = GetComponent<AudioSource>(); // Our source of sound (a microphone)

        if (ism == true)
        {

            if (recording == false)
            {

                // Pressing again after a take reloads the scene for a fresh countdown.
                Application.LoadLevel("Rap");
            }

            else if (recording == true)
            {

                off.SetActive(true);
                on.SetActive(false);
                email.SetActive(true);

                // Now false, so the next press takes the reload branch above.
                recording = !recording; // reverse value of recording.

                pause();
                Microphone.End(null); // the take is over: release the microphone
                aud.Play(); // play the audio

            }

        }



    }

    public virtual void Download()
    {

        AudioSource aud = GetComponent<AudioSource>();

        Application.OpenURL("mailto:rapper@mail.example?subject=Email&body=from Unity&attachment=" + aud.clip.name);
    }


    /// <summary>
    /// Stop rewinds the beats, unlike the Pause used on the beat selection screen.
    /// </summary>
    public virtual void pause()
    {

        audio1.Stop();
        audio2.Stop();
        audio3.Stop();
        audio4.Stop();
        audio5.Stop();
        audio6.Stop();
        audio7.Stop();
        audio8.Stop();
        audio9.Stop();
        audio10.Stop();

    }

    public virtual void Back()
    {

        // Release the microphone even if leaving mid-take.
        Microphone.End(null);
        Application.LoadLevel("Create");


    }


}
