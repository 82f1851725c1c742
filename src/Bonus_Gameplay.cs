/*
 * Runs a bonus stage by keeping one correctness flag per draggable piece. The next button moves on
 * or off screen as the flags change. Pause handling and scene changes run behind a camera
 * transition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;

public class Bonus_Gameplay : MonoBehaviour {

	public AudioSource Suara;
	public bool[] Posisi_Benar;
	public Image UI_Paused;
	public ProCamera2DTransitionsFX efekTransisi;
	public Image tombol_Next;
	public Vector3[] Posisi_Next;
	public int Bonus_Berapa;
	// Use this for initialization
	void Start () 
	{
		efekTransisi.TransitionEnter();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	public void UpdateBool (int index, bool jawaban)
	{
		Posisi_Benar[index] = jawaban;
		// Posisi_Next[0] is used once every flag is true, and Posisi_Next[1] otherwise. An empty
		// Posisi_Benar counts as all true.
		if (Check_Benar_Semua())
		{
			tombol_Next.rectTransform.anchoredPosition = Posisi_Next[0];
		}
		else if (!Check_Benar_Semua())
		{
			tombol_Next.rectTransform.anchoredPosition = Posisi_Next[1];
		}
	}
	public bool Check_Benar_Semua()
	{
		for (int i = 0; i <Posisi_Benar.Length;i++)
		{
			if (Posisi_Benar[i] ==false)
			{
				return false;
			}
		}
		return true;
	}
	public void Next_Button()
	{
		// Stage 0 leads to scene 5 and stage 1 to scene 8, while other values start nothing.
		if (Bonus_Berapa == 0)
		{
			StartCoroutine(nextLevel(5));
		}
		else if (Bonus_Berapa ==1)
		{
			StartCoroutine(nextLevel(8));
		}
	}
	IEnumerator nextLevel(int index)
	{
		Suara.Play();
		// The one-second waits let the sound and then the exit transition play before the scene is
		// replaced. These waits are scaled by Time.timeScale.
		yield return new WaitForSeconds(1f);
		efekTransisi.TransitionExit();
		yield  return new WaitForSeconds(1f);
		Application.LoadLevel(index);
	}
	public void Paused_Open ()
	{
		UI_Paused.rectTransform.anchoredPosition = new Vector3 (-8f,-7.2f,0);
	}
	public void Paused_Closed ()
	{
		UI_Paused.rectTransform.anchoredPosition = new Vector3 (971,-7.2f,0);
	}
	public void Paused_Exit()
	{
		Application.LoadLevel(1);
	}
}
