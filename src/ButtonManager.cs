/*
 * Drives the main menu by sliding panels instead of activating them. Each Open method moves one
 * Menu_Image panel near the centre, and its Closed method moves the panel back off screen to one
 * side. The scene starts with the camera enter transition.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using DG.Tweening.Plugins.Options;
using Com.LuisPedroFonseca.ProCamera2D;

public class ButtonManager : MonoBehaviour 
{
	public Image[] Menu_Image;
	public Image[] Menu_Button;
	public ProCamera2DTransitionsFX efekTransisi;
	// Use this for initialization
	void Start ()
	{
		// Time scale persists across scene loads, so resetting it here lets scaled timers and
		// animations run at normal speed.
		Time.timeScale = 1;
		efekTransisi.TransitionEnter();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	public void Actually_exit()
	{
		Application.Quit();
	}
	/// <summary>
	/// Menu_Image is indexed 0 information, 1 high score, 2 setting, 3 exit and 4 about, so it
	/// needs at least five entries.
	/// </summary>
	public void Information_Button_Open ()
	{
		Menu_Image[0].rectTransform.anchoredPosition = new Vector3 (-5f,5,0);
	}
	public void Information_Button_Closed ()
	{
		Menu_Image[0].rectTransform.anchoredPosition = new Vector3 (1269f,5,0);
	}
	public void HighScore_Button_Open ()
	{
		Menu_Image[1].rectTransform.anchoredPosition = new Vector3 (3f,0.0003f,0);
	}
	public void HighScore_Button_Closed ()
	{
		// Closed panels move left for high score, setting and exit, and right for information and
		// about.
		Menu_Image[1].rectTransform.anchoredPosition = new Vector3 (-883f,0.0003f,0);
	}
	public void Play_Button ()
	{
		
	}
	
	public void Exit_Button_Open ()
	{
		Menu_Image[3].rectTransform.anchoredPosition = new Vector3 (1f,-3f,0);
	}
	public void Exit_Button_Closed ()
	{
		Menu_Image[3].rectTransform.anchoredPosition = new Vector3 (-2692f,-3f,0);
	}
	public void Setting_Button_Open ()
	{
		Menu_Image[2].rectTransform.anchoredPosition = new Vector3 (-3f,2f,0);
	}
	public void Setting_Button_Closed ()
	{
		Menu_Image[2].rectTransform.anchoredPosition = new Vector3 (-1783f,2f,0);
	}
	public void About_Button_Open ()
	{
		Menu_Image[4].rectTransform.anchoredPosition = new Vector3 (-4f,5f,0);
	}
	public void About_Button_Closed ()
	{
		Menu_Image[4].rectTransform.anchoredPosition = new Vector3 (1118f,5f,0);
	}
}
