/*
 * Plays a timed loading sequence and then changes scene. Start_Loading shows the background, then
 * places seventeen bar segments from jumlahLoading one after another. The last steps run the
 * camera exit transition and load scene 2. ResetLoading hides the segments.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;
using DG.Tweening.Plugins.Options;

public class Loading : MonoBehaviour 
{
	public Image BG_Loading;
	public Image[] jumlahLoading;
	public ProCamera2DTransitionsFX efekTransisi;
	private int index;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	public void Start_Loading()
	{
		StartCoroutine(LoadingStarted());
	}
	public IEnumerator LoadingStarted()
	{
		BG_Loading.rectTransform.anchoredPosition = new Vector3 (1f,2f,0);
		yield return new WaitForSeconds(0.25f);
		// Each segment lands about 28 units right of the previous one, from -229.2 to 224.5 at y
		// -22. With 17 steps of 0.25 s plus the final 1 s, scene 2 loads about 5.25 s after
		// Start_Loading.
		StartCoroutine(LoadingBit(0,new Vector3(-229.2f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(1,new Vector3(-201.7f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(2,new Vector3(-174.7f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(3,new Vector3(-146.6f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(4,new Vector3(-118.8f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(5,new Vector3(-90.7f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(6,new Vector3(-62.6f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(7,new Vector3(-34.6f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(8,new Vector3(-6.1f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(9,new Vector3(21.9f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(10,new Vector3(50.4f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(11,new Vector3(79.3f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(12,new Vector3(108.7f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(13,new Vector3(138.1f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(14,new Vector3(167,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(15,new Vector3(195.5f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(LoadingBit(16,new Vector3(224.5f,-22,0)));
		yield return new WaitForSeconds(0.25f);
		// The exit transition gets one second to play before the scene is replaced.
		efekTransisi.TransitionExit();
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(2);
		yield return null;

	}
	public void ResetLoading ()
	{
		// Segments are only deactivated, not moved back, so they keep their placed positions.
		for (int i = 0; i < jumlahLoading.Length;i++)
		{
			jumlahLoading[i].gameObject.SetActive(false);
		}
	}
	public IEnumerator LoadingBit (int index,Vector3 tujuan)
	{
		// The index must be within jumlahLoading, which therefore needs at least 17 entries for
		// the full sequence.
		jumlahLoading[index].rectTransform.anchoredPosition = tujuan;
		yield return new WaitForSeconds(1f);
	}
}
