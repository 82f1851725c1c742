/*
 * Lets a UI piece be dragged with the pointer and checks every frame whether it sits in the answer
 * band for the current bonus stage. The result is reported to BG under this piece's index. Tujuan,
 * the target, is moved into view and shown on a hit, or moved aside and hidden on a miss.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Bonus_Drag : MonoBehaviour {
	public RectTransform transformRect;
	public Bonus_Gameplay BG;
	public GameObject Tujuan;
	public string nama_tujuan;
	public int index;
	
	public Bonus_Gameplay LevelBerapa;
	void Start ()
	{
		
	}
	void Update ()
	{
		// Only stages 0 and 1 are handled, and any other Bonus_Berapa value skips the check.
		// Because UpdateBool runs every frame, BG's flag follows the piece as it moves.
		if (LevelBerapa.Bonus_Berapa ==0)
		{
			// A hit means x lies within 50 units of -222.7 and y lies within 6 of Tujuan's y. For
			// example, local (-200, 50) with Tujuan at y 53 passes and snaps.
			if(transform.localPosition.x >=-272.7f && transform.localPosition.x <=-172.7f && transform.localPosition.y>= Tujuan.transform.localPosition.y-6 && transform.localPosition.y<=Tujuan.transform.localPosition.y+6)
			
				{	
				     Tujuan.transform.localPosition = new Vector3(-222.7f,Tujuan.transform.localPosition.y,0);
					 transform.position = Tujuan.transform.position;
					 BG.UpdateBool(index,true);
					 Color C = Tujuan.GetComponent<Image>().color;
					 C.a = 200;
					 Tujuan.GetComponent<Image>().color = C;
				}
				else
				{
					// On a miss, Tujuan is parked off to the side, made transparent and the piece
					// counts as wrong.
					Tujuan.transform.localPosition = new Vector3(-490,Tujuan.transform.localPosition.y, 0);
					BG.UpdateBool(index,false);
					Color C = Tujuan.GetComponent<Image>().color;
					C.a = 0;
					Tujuan.GetComponent<Image>().color = C;
				}
		}
		else if (LevelBerapa.Bonus_Berapa == 1)
		{
			// Same test as stage 0, with the band centred on x 246.6.
			if(transform.localPosition.x >=196.6f && transform.localPosition.x <=296.6f && transform.localPosition.y>= Tujuan.transform.localPosition.y-6 && transform.localPosition.y<=Tujuan.transform.localPosition.y+6)
			
				{	
				     Tujuan.transform.localPosition = new Vector3(246.6f,Tujuan.transform.localPosition.y,0);
					 transform.position = Tujuan.transform.position;
					 BG.UpdateBool(index,true);
					 Color C = Tujuan.GetComponent<Image>().color;
					 C.a = 200;
					 Tujuan.GetComponent<Image>().color = C;
				}
				else
				{
					Tujuan.transform.localPosition = new Vector3(524f,Tujuan.transform.localPosition.y, 0);
					BG.UpdateBool(index,false);
					Color C = Tujuan.GetComponent<Image>().color;
					C.a = 0;
					Tujuan.GetComponent<Image>().color = C;
				}
		}
	}
	public void OnDrag ()
	{
			// The pointer's screen-pixel position is used directly as the piece's world position.
			transform.position = Input.mousePosition;	
	}
	public void OnDrop ()
	{
		
	}
	public void OnPosition ()
	{
	}
	public void OnTriggerEnter2D (Collider2D other)
	{
		Debug.Log("Masuk sini");
		if(other.gameObject == Tujuan)
		{
			BG.Suara.Play();
			transform.position = Tujuan.transform.position;
		}
	}
}
