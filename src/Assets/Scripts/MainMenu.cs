using UnityEngine;

[System.Serializable]


public class MainMenu : MonoBehaviour
{

    /* Main menu code */


    public virtual void Create()
    {


        // The scene name must match a scene added to the build settings.
        Application.LoadLevel("Create"); // when you click on the create button it will change to Create.unity

    }

    public virtual void QuitGame()
    {


        Debug.Log("Game is exiting..."); // a message is logged to the console
        Application.Quit();

    }




}
