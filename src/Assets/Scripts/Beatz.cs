/*
 * Lets the player preview ten backing beats and pick one before moving on to the recording scene.
 * Each beatz method pauses every source, plays its own, and saves its name under the "Beat"
 * PlayerPrefs key. Start clears that key, and forward only loads "Rap" once a beat has been
 * chosen. Rap.Start reads the same key to decide which track to play.
 */
using UnityEngine;


[System.Serializable]
public class Beatz : MonoBehaviour
{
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

    /* Actual Beat Code */

    public virtual void Start()
    {

        // Clearing the key when the scene opens stops a choice saved in an earlier session from
        // letting forward skip the selection.
        PlayerPrefs.SetString("Beat", string.Empty);

    }

    public virtual void beatz1()
    {

        // Pausing all ten sources first means only one preview can be heard at a time.
        pause();
        audio1.Play(); // plays sound
        // This string must match the one Rap.Start compares against exactly, or no beat and no
        // microphone clip are started there.
        PlayerPrefs.SetString("Beat", "audio1");

    }

    public virtual void beatz2()
    {


        pause();

        audio2.Play();


        PlayerPrefs.SetString("Beat", "audio2");



    }

    public virtual void beatz3()
    {

        pause();
        audio3.Play(); // plays sound
        PlayerPrefs.SetString("Beat", "audio3");


    }

    public virtual void beatz4()
    {

        pause();
        audio4.Play(); // plays sound
        PlayerPrefs.SetString("Beat", "audio4");




    }
    public virtual void beatz5()
    {

        pause();
        audio5.Play(); // plays sound

        PlayerPrefs.SetString("Beat", "audio5");




    }
    public virtual void beatz6()
    {

        pause();
        audio6.Play(); // plays sound

        PlayerPrefs.SetString("Beat", "audio6");



    }
    public virtual void beatz7()
    {

        pause();
        audio7.Play(); // plays sound

        PlayerPrefs.SetString("Beat", "audio7");




    }
    public virtual void beatz8()
    {

        pause();
        audio8.Play(); // plays sound

        PlayerPrefs.SetString("Beat", "audio8");





    }
    public virtual void beatz9()
    {

        pause();
        audio9.Play(); // plays sound

        PlayerPrefs.SetString("Beat", "audio9");





    }
    public virtual void beatz10()
    {

        pause();
        audio10.Play(); // plays sound

        PlayerPrefs.SetString("Beat", "audio10");





    }

    public virtual void pause()
    {

        audio1.Pause();
        audio2.Pause();
        audio3.Pause();
        audio4.Pause();
        audio5.Pause();
        audio6.Pause();
        audio7.Pause();
        audio8.Pause();
        audio9.Pause();
        audio10.Pause();



    }

    public virtual void forward()
    {

        // An empty value means no beatz method has run since Start, so the button does nothing.
        if (PlayerPrefs.GetString("Beat") != string.Empty)
        {
            Application.LoadLevel("Rap");
        }

    }

    public virtual void home()
    {

        Application.LoadLevel("MainMenu");

    }




}
