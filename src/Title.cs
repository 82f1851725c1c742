using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Com.LuisPedroFonseca.ProCamera2D;

/// <summary>
/// Plays the entry transition on load and the exit transition before switching scenes.
/// </summary>
public class Title : MonoBehaviour
{
    public ProCamera2DTransitionsFX efekTransisi;

    // Start is called before the first frame update
    void Start()
    {
        efekTransisi.TransitionEnter();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Meant to be wired to the start button's click event.
    /// </summary>
    public void Button_Mulai()
    {
        StartCoroutine(Transisi_Mulai());
    }

    public IEnumerator Transisi_Mulai()
    {
        efekTransisi.TransitionExit();

        // The one-second wait lets the exit transition play before the scene is replaced.
        yield return new WaitForSeconds(1f);
        // Loads build index 1, so the level must sit at that slot in Build Settings.
        SceneManager.LoadScene(1);
    }
}
