/*
 * Toggles two on/off flags, music and sound effects, and swaps each button image's sprite to
 * match. Start sets both flags on, and each public click method flips one flag.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MusicManager : MonoBehaviour
{
    /// <summary>
    /// Each array needs at least two sprites: index 0 shows off, index 1 shows on.
    /// </summary>
    public Sprite[] musicUI_arr, soundFXUI_arr;

    public Image music_UI, soundFX_UI;
    public bool music_Bool, soundFX_Bool;

    // Start is called before the first frame update
    void Start()
    {
        music_Bool = true;
        soundFX_Bool = true;
        
        // Index 1 matches the true flags set just above.
        music_UI.sprite = musicUI_arr[1];
        soundFX_UI.sprite = soundFXUI_arr[1];

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Music_Click()
    {
        // True switches to sprite 0 and sets false; false restores sprite 1 and sets true.
        if (music_Bool == true)
        {
            music_UI.sprite = musicUI_arr[0];
            music_Bool = false;
        }
        else if (music_Bool == false)
        {
            music_UI.sprite = musicUI_arr[1];
            music_Bool = true;
        }
    }

    public void soundFX_Click()
    {
        if (soundFX_Bool == true)
        {
            soundFX_UI.sprite = soundFXUI_arr[0];
            soundFX_Bool = false;
        }
        else if (soundFX_Bool == false)
        {
            soundFX_UI.sprite = soundFXUI_arr[1];
            soundFX_Bool = true;
        }
    }

}
