/*
 * Runs a level as a chain of timed stages built from coroutines. Start begins Stage_1_Entered, and
 * each Stage_N_Entered moves this object to the next target and slides a chooser panel into view.
 * The public Stage_N_Correct and Stage_N_Wrong methods respond to the player's pick. A correct
 * pick runs Stage_N_Completed, which plays the completion sequence and then either starts the next
 * stage or, once CheckIFEndLevel reports the last stage, leaves through Transition_Exit. A wrong
 * pick costs one Heart, and Refresh_Heart reloads the current scene at zero. The stages share
 * Heart, the jawaban flags and Time.timeScale, which the pause and APAR panels set to 0 and
 * Transition_Exit resets to 1.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;

/// <summary>
/// Nothing in this class fills the public arrays, so every index used below (up to 9 for stage
/// arrays, 7 for banner sprites) must already exist in the serialized data.
/// </summary>
public class Move : MonoBehaviour {
	/// <summary>
	/// Holds one flag per stage, indexed by stage number minus 1, so Stage_3 writes jawaban[2].
	/// Correct sets it true and Wrong sets it false; nothing in this class reads it.
	/// </summary>
	public bool[] jawaban;
	/// <summary>
	/// Clips loaded into Semprot: index 1 on a wrong pick, index 2 during the three-second
	/// completion sequence, and index 0 once a stage is cleared.
	/// </summary>
	public AudioClip[] SuaraButuh;
	/// <summary>
	/// One source is reused for every cue, so assigning a new clip and calling Play replaces
	/// whatever was playing.
	/// </summary>
	public AudioSource Semprot;
	/// <summary>
	/// Per-stage anchors whose x alone is used. Target x minus 3 is where this object stops, and
	/// target x plus 12 is where Player_Object[0] runs on the last stage.
	/// </summary>
	public GameObject[] Target_Image;
	/// <summary>
	/// Three life icons, hidden from index 0 upward as Heart falls.
	/// </summary>
	public Image[] Heart_Image;
	/// <summary>
	/// Per-stage choice panels, shown at anchored x -327 and hidden at x -525.
	/// </summary>
	public Image[] Chooser_Image;
	/// <summary>
	/// Per-stage objects, sent to world position (0, 100, 0) when their stage is cleared.
	/// </summary>
	public GameObject[] Api_Image;
	/// <summary>
	/// Two objects whose local positions swap between Posisi_Player[0] and [1] during each
	/// completion sequence and swap back before the next stage.
	/// </summary>
	public GameObject[] Player_Object;
	/// <summary>
	/// Banner sprites. Indexes 7 and 6 are shown in turn at level start, and index 5 at level end.
	/// </summary>
	public Sprite[] UI_Stage_Image;
	/// <summary>
	/// Result sprites: index 0 marks a cleared stage and index 1 a wrong pick.
	/// </summary>
	public Sprite[] UI_Benar_Image;
	public Image UI_Stage;
	public Image UI_Score;
	public Image UI_Benar;
	public Image UI_Paused;
	public Image UI_APAR;
	/// <summary>
	/// Number of stages in this scene. CheckIFEndLevel treats stage index jumlahLevel-1 as the last
	/// one.
	/// </summary>
	public int jumlahLevel;
	/// <summary>
	/// Scene index of this level, used by Transition_Exit to pick the scene that follows.
	/// </summary>
	public int levelBerapa;
	public Vector3[] Posisi_Player;

	GameObject temp_Object;
	/// <summary>
	/// Remaining lives. Start sets it to 3 and each Stage_N_Wrong lowers it by one; Refresh_Heart
	/// only acts on values 0 to 3.
	/// </summary>
	public int Heart;
	public Text textScore;
	public int Score;


	public ProCamera2DTransitionsFX efek_Transisi;
	public ProCamera2DShake efek_Shake;

	/// <summary>
	/// Cleared in Start and not read anywhere in this class.
	/// </summary>
	public bool paused_Index;

	// Use this for initialization
	void Start () {
		paused_Index = false;
		StartCoroutine (Move_Camera());
		// Lives are reset before the first Refresh_Heart call, so all three icons start at their
		// visible positions.
		Heart = 3;
		Refresh_Heart ();
		// The entry effect plays while Stage_1_Entered's banner tween is already running.
		efek_Transisi.TransitionEnter ();
		StartCoroutine(Move_Camera ());
		Score = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Starts Stage_1_Entered as a separate coroutine and finishes after one frame, so the stage
	/// timing does not depend on this wrapper.
	/// </summary>
	IEnumerator Move_Camera (){
		StartCoroutine(Stage_1_Entered());
		yield return null;
	}

	/// <summary>
	/// Shows lives by moving icons rather than toggling them. A visible icon sits at y -16.9 and a
	/// lost one drops to about y -480, lowest index first, so with Heart 1 only Heart_Image[2]
	/// stays in view. Heart 0 also starts the reload, and any other value leaves the icons
	/// unchanged.
	/// </summary>
	public void Refresh_Heart(){
		if (Heart == 3) {
			Heart_Image [0].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-51.5f, -16.9f, 0);
			Heart_Image [1].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-2f, -16.9f, 0);
			Heart_Image [2].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (48.2f, -16.9f, 0);

		} else if (Heart == 2) {
			Heart_Image [0].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-51.5f, -480f, 0);
			Heart_Image [1].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-2f, -16.9f, 0);
			Heart_Image [2].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (48.2f, -16.9f, 0);
		} else if (Heart == 1) {
			Heart_Image [0].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-51.5f, -480f, 0);
			Heart_Image [1].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-2f, -481f, 0);
			Heart_Image [2].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (48.2f, -16.9f, 0);
		} else if (Heart == 0) {
			Heart_Image [0].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-51.5f, -480f, 0);
			Heart_Image [1].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-2f, -481f, 0);
			Heart_Image [2].GetComponent<RectTransform> ().anchoredPosition = new Vector3 (48.2f, -480f, 0);
			// Reaching zero lives restarts the current level through transisi_Exit instead of
			// advancing.
			LoseAllHeart ();
		}
	}

	public void LoseAllHeart(){
		StartCoroutine (transisi_Exit());
	}

	/// <summary>
	/// Plays the exit effect, waits one second of scaled time so the effect is visible, and then
	/// reloads the currently loaded scene.
	/// </summary>
	IEnumerator transisi_Exit (){
		efek_Transisi.TransitionExit ();
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(Application.loadedLevel);
	}

	//Level 1
	IEnumerator Stage_1_Entered(){
		// The banner slides in over 1 s and holds for 3 s. It then shows sprite 7 and sprite 6 for
		// 1.5 s each before sliding up out of view over 0.5 s.
		UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
		yield return new WaitForSeconds (3f);
		UI_Stage.sprite = UI_Stage_Image [7];
		yield return new WaitForSeconds (1.5f);
		UI_Stage.sprite = UI_Stage_Image [6];
		yield return new WaitForSeconds (1.5f);
		UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 327f), 0.5f, false);
		yield return new WaitForSeconds (0.25f);
		// After a 0.25 s overlap with the banner exit, the score panel slides in while this object
		// travels over 3 s to 3 units left of the first target.
		UI_Score.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (26f, 179f), 1, false);
		transform.DOMoveX (Target_Image [0].transform.position.x - 3f, 3f, false);
		yield return new WaitForSeconds (3f);
		// The chooser only appears after the 3 s move ends, so no answer can be given while the
		// object is travelling.
		Chooser_Image [0].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-327f, 23f), 1, false);
	}

	/// <summary>
	/// Slides the chooser out, records a correct answer for stage index 0 and starts the completion
	/// sequence.
	/// </summary>
	public void Stage_1_Correct(){
		Chooser_Image [0].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-525f, 23f), 1, false);
		jawaban [0] = true;
		StartCoroutine (Stage_1_Completed());
	}
	/// <summary>
	/// Costs one life: the wrong-answer clip plays, the camera shakes, the flag is cleared, Heart
	/// drops and is redrawn, and the wrong sprite flashes. The chooser stays in place, so the stage
	/// can be answered again until Heart reaches 0.
	/// </summary>
	public void Stage_1_Wrong(){
		Semprot.clip = SuaraButuh [1];
		Semprot.Play ();
		efek_Shake.Shake (0);
		jawaban [0] = false;
		Heart -= 1;
		Refresh_Heart ();
		StartCoroutine (Wrong_UI ());
	}
	/// <summary>
	/// Shows the wrong-answer sprite at (250, 28) for 1.5 s and then returns the panel to its
	/// hidden spot at y -357.
	/// </summary>
	IEnumerator Wrong_UI (){
		UI_Benar.sprite = UI_Benar_Image [1];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		yield return new WaitForSeconds (1.5f);
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, -357, 0);
	}

	/// <summary>
	/// The players swap places while clip 2 plays for 3 s. Then the entry effect runs, this stage's
	/// Api_Image is moved away, and after 0.25 s the success clip and sprite appear. The branch at
	/// the end either closes the level or hands control to the next Entered coroutine, which hides
	/// the success sprite.
	/// </summary>
	IEnumerator Stage_1_Completed(){
		Player_Object [0].transform.localPosition = Posisi_Player [1];
		Player_Object [1].transform.localPosition = Posisi_Player [0];
		Semprot.clip = SuaraButuh [2];
		Semprot.Play ();
		yield return new WaitForSeconds (3f);
		Semprot.Stop ();
		efek_Transisi.TransitionEnter ();
		Api_Image [0].transform.position = new Vector3 (0, 100f, 0);
		yield return new WaitForSeconds (0.25f);
		Semprot.clip = SuaraButuh [0];
		Semprot.Play ();
		UI_Benar.sprite = UI_Benar_Image [0];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		// Last stage: the players return to their usual spots, Player_Object[0] runs 12 units past
		// the target over 3 s, banner sprite 5 slides in, and the scene exit starts without
		// waiting for either tween.
		if (CheckIFEndLevel (0) == true) {
			Player_Object [0].transform.localPosition = Posisi_Player [0];
			Player_Object [1].transform.localPosition = Posisi_Player [1];
			Player_Object [0].transform.DOMoveX (Target_Image [0].transform.position.x + 12f, 3f, false);
			UI_Stage.sprite = UI_Stage_Image [5];
			UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
			StartCoroutine (Transition_Exit ());
		} else {
			// Control moves to the next stage here; the success sprite is still shown and
			// Stage_2_Entered removes it.
			StartCoroutine(Stage_2_Entered());
		}


	}


	/// <summary>
	/// Every later Stage_N_Entered follows this pattern. It restores the players, keeps the success
	/// sprite up for 2 s, hides it, moves this object over 3 s to 3 units left of this stage's
	/// target, and only then shows the chooser.
	/// </summary>
	IEnumerator Stage_2_Entered(){
		Player_Object [0].transform.localPosition = Posisi_Player [0];
		Player_Object [1].transform.localPosition = Posisi_Player [1];
		yield return new WaitForSeconds (2f);
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, -357, 0);
		transform.DOMoveX (Target_Image [1].transform.position.x - 3f, 3f, false);
		yield return new WaitForSeconds (3f);
		Chooser_Image [1].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-327f, 23f), 1, false);
	}
	/// <summary>
	/// Same as Stage_1_Correct, for stage index 1.
	/// </summary>
	public void Stage_2_Correct(){
		Chooser_Image [1].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-525f, 23f), 1, false);
		jawaban [1] = true;
		StartCoroutine (Stage_2_Completed());
	}
	/// <summary>
	/// Same life cost as Stage_1_Wrong, for stage index 1. If Heart reaches 0, the reload already
	/// started in Refresh_Heart loads the scene after 1 s, while Wrong_UI is still in its 1.5 s
	/// wait.
	/// </summary>
	public void Stage_2_Wrong(){
		Semprot.clip = SuaraButuh [1];
		Semprot.Play ();
		jawaban [1] = false;
		Heart -= 1;
		Refresh_Heart ();
		efek_Shake.Shake (0);
		StartCoroutine (Wrong_UI ());
	}
	/// <summary>
	/// Same completion sequence as stage 1, except that Api_Image[1] moves after the 0.25 s wait.
	/// </summary>
	IEnumerator Stage_2_Completed(){
		Player_Object [0].transform.localPosition = Posisi_Player [1];
		Player_Object [1].transform.localPosition = Posisi_Player [0];
		Semprot.clip = SuaraButuh [2];
		Semprot.Play ();
		yield return new WaitForSeconds (3f);
		Semprot.Stop ();
		efek_Transisi.TransitionEnter ();
		yield return new WaitForSeconds (0.25f);
		UI_Benar.sprite = UI_Benar_Image [0];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		Api_Image [1].transform.position = new Vector3 (0, 100f, 0);
		Semprot.clip = SuaraButuh [0];
		Semprot.Play ();
		if (CheckIFEndLevel (1) == true) {
			Player_Object [0].transform.localPosition = Posisi_Player [0];
			Player_Object [1].transform.localPosition = Posisi_Player [1];
			Player_Object [0].transform.DOMoveX (Target_Image [1].transform.position.x + 12f, 3f, false);
			// On the last stage, the success sprite stays for one second while the final run
			// starts. It is then parked at (999, 999) before the banner appears.
			yield return new WaitForSeconds (1f);
			UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (999, 999, 0);
			UI_Stage.sprite = UI_Stage_Image [5];
			UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
			StartCoroutine (Transition_Exit ());
		} else {
			// Not the last stage, so stage 3 starts while the success sprite is still shown.
			StartCoroutine(Stage_3_Entered());
		}
		yield return null;
	}


	/// <summary>
	/// Stage 3 entry: the same steps as Stage_2_Entered, using Target_Image[2] and
	/// Chooser_Image[2].
	/// </summary>
	IEnumerator Stage_3_Entered(){
		Player_Object [0].transform.localPosition = Posisi_Player [0];
		Player_Object [1].transform.localPosition = Posisi_Player [1];
		yield return new WaitForSeconds (2f);
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, -357, 0);
		transform.DOMoveX (Target_Image [2].transform.position.x - 3f, 3f, false);
		yield return new WaitForSeconds (3f);
		Chooser_Image [2].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-327f, 23f), 1, false);
	}
	/// <summary>
	/// Records a correct answer for stage index 2 and starts its completion.
	/// </summary>
	public void Stage_3_Correct(){
		Chooser_Image [2].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-525f, 23f), 1, false);
		jawaban [2] = true;
		StartCoroutine (Stage_3_Completed());
	}
	/// <summary>
	/// Wrong pick for stage index 2, with the same life cost and feedback as earlier stages.
	/// </summary>
	public void Stage_3_Wrong(){
		Semprot.clip = SuaraButuh [1];
		Semprot.Play ();
		jawaban [2] = false;
		Heart -= 1;
		Refresh_Heart ();
		efek_Shake.Shake (0);
		StartCoroutine (Wrong_UI ());
	}
	/// <summary>
	/// Completion for stage index 2. CheckIFEndLevel(2) is true when jumlahLevel is 3 or less.
	/// </summary>
	IEnumerator Stage_3_Completed(){
		Player_Object [0].transform.localPosition = Posisi_Player [1];
		Player_Object [1].transform.localPosition = Posisi_Player [0];
		Semprot.clip = SuaraButuh [2];
		Semprot.Play ();
		yield return new WaitForSeconds (3f);
		Semprot.Stop ();
		efek_Transisi.TransitionEnter ();
		yield return new WaitForSeconds (0.25f);
		UI_Benar.sprite = UI_Benar_Image [0];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		Api_Image [2].transform.position = new Vector3 (0, 100f, 0);
		Semprot.clip = SuaraButuh [0];
		Semprot.Play ();
		if (CheckIFEndLevel (2) == true) {
			Player_Object [0].transform.localPosition = Posisi_Player [0];
			Player_Object [1].transform.localPosition = Posisi_Player [1];
			Player_Object [0].transform.DOMoveX (Target_Image [2].transform.position.x + 12f, 3f, false);
			UI_Stage.sprite = UI_Stage_Image [5];
			UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
			StartCoroutine (Transition_Exit ());
		} else {
			StartCoroutine(Stage_4_Entered());
		}
		yield return null;
	}


	/// <summary>
	/// Stage 4 entry, using index 3 for the target and the chooser.
	/// </summary>
	IEnumerator Stage_4_Entered(){
		Player_Object [0].transform.localPosition = Posisi_Player [0];
		Player_Object [1].transform.localPosition = Posisi_Player [1];
		yield return new WaitForSeconds (2f);
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, -357, 0);
		transform.DOMoveX (Target_Image [3].transform.position.x - 3f, 3f, false);
		yield return new WaitForSeconds (3f);
		Chooser_Image [3].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-327f, 23f), 1, false);
	}
	/// <summary>
	/// Records a correct answer for stage index 3 and starts its completion.
	/// </summary>
	public void Stage_4_Correct(){
		Chooser_Image [3].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-525f, 23f), 1, false);
		jawaban [3] = true;
		StartCoroutine (Stage_4_Completed());
	}
	/// <summary>
	/// Wrong pick for stage index 3; lowers Heart and redraws the icons.
	/// </summary>
	public void Stage_4_Wrong(){
		Semprot.clip = SuaraButuh [1];
		Semprot.Play ();
		jawaban [3] = false;
		Heart -= 1;
		Refresh_Heart ();
		efek_Shake.Shake (0);
		StartCoroutine (Wrong_UI ());
	}
	/// <summary>
	/// Completion for stage index 3. This stage ends the level when jumlahLevel is 4 or less.
	/// </summary>
	IEnumerator Stage_4_Completed(){
		Player_Object [0].transform.localPosition = Posisi_Player [1];
		Player_Object [1].transform.localPosition = Posisi_Player [0];
		Semprot.clip = SuaraButuh [2];
		Semprot.Play ();
		yield return new WaitForSeconds (3f);
		Semprot.Stop ();
		efek_Transisi.TransitionEnter ();
		yield return new WaitForSeconds (0.25f);
		UI_Benar.sprite = UI_Benar_Image [0];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		Api_Image [3].transform.position = new Vector3 (0, 100f, 0);
		Semprot.clip = SuaraButuh [0];
		Semprot.Play ();
		if (CheckIFEndLevel (3) == true) {
			Player_Object [0].transform.localPosition = Posisi_Player [0];
			Player_Object [1].transform.localPosition = Posisi_Player [1];
			Player_Object [0].transform.DOMoveX (Target_Image [3].transform.position.x + 12f, 3f, false);
			UI_Stage.sprite = UI_Stage_Image [5];
			UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
			StartCoroutine (Transition_Exit ());
		} else {
			StartCoroutine(Stage_5_Entered());
		}
		yield return null;
	}


	/// <summary>
	/// Stage 5 entry, using index 4 for the target and the chooser.
	/// </summary>
	IEnumerator Stage_5_Entered(){
		Player_Object [0].transform.localPosition = Posisi_Player [0];
		Player_Object [1].transform.localPosition = Posisi_Player [1];
		yield return new WaitForSeconds (2f);
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, -357, 0);
		transform.DOMoveX (Target_Image [4].transform.position.x - 3f, 3f, false);
		yield return new WaitForSeconds (3f);
		Chooser_Image [4].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-327f, 23f), 1, false);
	}
	/// <summary>
	/// Records a correct answer for stage index 4 and starts its completion.
	/// </summary>
	public void Stage_5_Correct(){
		Chooser_Image [4].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-525f, 23f), 1, false);
		jawaban [4] = true;
		StartCoroutine (Stage_5_Completed());
	}
	/// <summary>
	/// Wrong pick for stage index 4. The shake runs before Heart is lowered, as in stage 1.
	/// </summary>
	public void Stage_5_Wrong(){
		Semprot.clip = SuaraButuh [1];
		Semprot.Play ();
		efek_Shake.Shake (0);
		jawaban [4] = false;
		Heart -= 1;
		Refresh_Heart ();
		StartCoroutine (Wrong_UI ());
	}
	/// <summary>
	/// Completion for stage index 4. Api_Image[4] moves before the 0.25 s wait. On the last stage,
	/// the banner appears one second after the final run starts.
	/// </summary>
	IEnumerator Stage_5_Completed(){
		Player_Object [0].transform.localPosition = Posisi_Player [1];
		Player_Object [1].transform.localPosition = Posisi_Player [0];
		Semprot.clip = SuaraButuh [2];
		Semprot.Play ();
		yield return new WaitForSeconds (3f);
		Semprot.Stop ();
		efek_Transisi.TransitionEnter ();
		Api_Image [4].transform.position = new Vector3 (0, 100f, 0);
		yield return new WaitForSeconds (0.25f);
		UI_Benar.sprite = UI_Benar_Image [0];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		Semprot.clip = SuaraButuh [0];
		Semprot.Play ();
		if (CheckIFEndLevel (4) == true) {
			Player_Object [0].transform.localPosition = Posisi_Player [0];
			Player_Object [1].transform.localPosition = Posisi_Player [1];
			Player_Object [0].transform.DOMoveX (Target_Image [4].transform.position.x + 12f, 3f, false);
			yield return new WaitForSeconds (1f);
			UI_Stage.sprite = UI_Stage_Image [5];
			UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
			StartCoroutine (Transition_Exit ());
		} else {
			StartCoroutine(Stage_6_Entered());
		}
		yield return null;
	}

	/// <summary>
	/// Stage 6 entry, using index 5 for the target and the chooser.
	/// </summary>
	IEnumerator Stage_6_Entered(){
		Player_Object [0].transform.localPosition = Posisi_Player [0];
		Player_Object [1].transform.localPosition = Posisi_Player [1];
		yield return new WaitForSeconds (2f);
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, -357, 0);
		transform.DOMoveX (Target_Image [5].transform.position.x - 3f, 3f, false);
		yield return new WaitForSeconds (3f);
		Chooser_Image [5].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-327f, 23f), 1, false);
	}
	/// <summary>
	/// Records a correct answer for stage index 5 and starts its completion.
	/// </summary>
	public void Stage_6_Correct(){
		Chooser_Image [5].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-525f, 23f), 1, false);
		jawaban [5] = true;
		StartCoroutine (Stage_6_Completed());
	}
	/// <summary>
	/// Wrong pick for stage index 5; lowers Heart and redraws the icons.
	/// </summary>
	public void Stage_6_Wrong(){
		Semprot.clip = SuaraButuh [1];
		Semprot.Play ();
		jawaban [5] = false;
		Heart -= 1;
		Refresh_Heart ();
		efek_Shake.Shake (0);
		StartCoroutine (Wrong_UI ());
	}
	/// <summary>
	/// Completion for stage index 5. Its last-stage branch parks the success sprite at (999, 999)
	/// after one second, as stage 2 does.
	/// </summary>
	IEnumerator Stage_6_Completed(){
		Player_Object [0].transform.localPosition = Posisi_Player [1];
		Player_Object [1].transform.localPosition = Posisi_Player [0];
		Semprot.clip = SuaraButuh [2];
		Semprot.Play ();
		yield return new WaitForSeconds (3f);
		Semprot.Stop ();
		efek_Transisi.TransitionEnter ();
		Api_Image [5].transform.position = new Vector3 (0, 100f, 0);
		yield return new WaitForSeconds (0.25f);
		UI_Benar.sprite = UI_Benar_Image [0];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		Semprot.clip = SuaraButuh [0];
		Semprot.Play ();
		if (CheckIFEndLevel (5) == true) {
			Player_Object [0].transform.localPosition = Posisi_Player [0];
			Player_Object [1].transform.localPosition = Posisi_Player [1];
			Player_Object [0].transform.DOMoveX (Target_Image [5].transform.position.x + 12f, 3f, false);
			yield return new WaitForSeconds (1f);
			UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (999, 999, 0);
			UI_Stage.sprite = UI_Stage_Image [5];
			UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
			StartCoroutine (Transition_Exit ());
		} else {
			StartCoroutine(Stage_7_Entered());
		}
	}


	/// <summary>
	/// Stage 7 entry, using index 6 for the target and the chooser.
	/// </summary>
	IEnumerator Stage_7_Entered(){
		Player_Object [0].transform.localPosition = Posisi_Player [0];
		Player_Object [1].transform.localPosition = Posisi_Player [1];
		yield return new WaitForSeconds (2f);
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, -357, 0);
		transform.DOMoveX (Target_Image [6].transform.position.x - 3f, 3f, false);
		yield return new WaitForSeconds (3f);
		Chooser_Image [6].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-327f, 23f), 1, false);
	}
	/// <summary>
	/// Records a correct answer for stage index 6 and starts its completion.
	/// </summary>
	public void Stage_7_Correct(){
		Chooser_Image [6].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-525f, 23f), 1, false);
		jawaban [6] = true;
		StartCoroutine (Stage_7_Completed());
	}
	/// <summary>
	/// Wrong pick for stage index 6; lowers Heart and redraws the icons.
	/// </summary>
	public void Stage_7_Wrong(){
		Semprot.clip = SuaraButuh [1];
		Semprot.Play ();
		jawaban [6] = false;
		Heart -= 1;
		Refresh_Heart ();
		efek_Shake.Shake (0);
		StartCoroutine (Wrong_UI ());
	}
	/// <summary>
	/// Completion for stage index 6. This stage ends the level when jumlahLevel is 7 or less.
	/// </summary>
	IEnumerator Stage_7_Completed(){
		Player_Object [0].transform.localPosition = Posisi_Player [1];
		Player_Object [1].transform.localPosition = Posisi_Player [0];
		Semprot.clip = SuaraButuh [2];
		Semprot.Play ();
		yield return new WaitForSeconds (3f);
		Semprot.Stop ();
		efek_Transisi.TransitionEnter ();
		Api_Image [6].transform.position = new Vector3 (0, 100f, 0);
		yield return new WaitForSeconds (0.25f);
		UI_Benar.sprite = UI_Benar_Image [0];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		Semprot.clip = SuaraButuh [0];
		Semprot.Play ();
		if (CheckIFEndLevel (6) == true) {
			Player_Object [0].transform.localPosition = Posisi_Player [0];
			Player_Object [1].transform.localPosition = Posisi_Player [1];
			Player_Object [0].transform.DOMoveX (Target_Image [6].transform.position.x + 12f, 3f, false);
			UI_Stage.sprite = UI_Stage_Image [5];
			UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
			StartCoroutine (Transition_Exit ());
		} else {
			StartCoroutine(Stage_8_Entered());
		}

	}


	/// <summary>
	/// Stage 8 entry, using index 7 for the target and the chooser.
	/// </summary>
	IEnumerator Stage_8_Entered(){
		Player_Object [0].transform.localPosition = Posisi_Player [0];
		Player_Object [1].transform.localPosition = Posisi_Player [1];
		yield return new WaitForSeconds (2f);
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, -357, 0);
		transform.DOMoveX (Target_Image [7].transform.position.x - 3f, 3f, false);
		yield return new WaitForSeconds (3f);
		Chooser_Image [7].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-327f, 23f), 1, false);
	}
	/// <summary>
	/// Records a correct answer for stage index 7 and starts its completion.
	/// </summary>
	public void Stage_8_Correct(){
		Chooser_Image [7].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-525f, 23f), 1, false);
		jawaban [7] = true;
		StartCoroutine (Stage_8_Completed());
	}
	/// <summary>
	/// Wrong pick for stage index 7; lowers Heart and redraws the icons.
	/// </summary>
	public void Stage_8_Wrong(){
		Semprot.clip = SuaraButuh [1];
		Semprot.Play ();
		jawaban [7] = false;
		Heart -= 1;
		Refresh_Heart ();
		efek_Shake.Shake (0);
		StartCoroutine (Wrong_UI ());
	}
	/// <summary>
	/// Completion for stage index 7. This stage ends the level when jumlahLevel is 8 or less.
	/// </summary>
	IEnumerator Stage_8_Completed(){
		Player_Object [0].transform.localPosition = Posisi_Player [1];
		Player_Object [1].transform.localPosition = Posisi_Player [0];
		Semprot.clip = SuaraButuh [2];
		Semprot.Play ();
		yield return new WaitForSeconds (3f);
		Semprot.Stop ();
		efek_Transisi.TransitionEnter ();
		Api_Image [7].transform.position = new Vector3 (0, 100f, 0);
		yield return new WaitForSeconds (0.25f);
		UI_Benar.sprite = UI_Benar_Image [0];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		Semprot.clip = SuaraButuh [0];
		Semprot.Play ();
		if (CheckIFEndLevel (7) == true) {
			Player_Object [0].transform.localPosition = Posisi_Player [0];
			Player_Object [1].transform.localPosition = Posisi_Player [1];
			Player_Object [0].transform.DOMoveX (Target_Image [7].transform.position.x + 12f, 3f, false);
			UI_Stage.sprite = UI_Stage_Image [5];
			UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
			StartCoroutine (Transition_Exit ());
		} else {
			StartCoroutine(Stage_9_Entered());
		}
	}


	/// <summary>
	/// Stage 9 entry, using index 8 for the target and the chooser.
	/// </summary>
	IEnumerator Stage_9_Entered(){
		Player_Object [0].transform.localPosition = Posisi_Player [0];
		Player_Object [1].transform.localPosition = Posisi_Player [1];
		yield return new WaitForSeconds (2f);
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, -357, 0);
		transform.DOMoveX (Target_Image [8].transform.position.x - 3f, 3f, false);
		yield return new WaitForSeconds (3f);
		Chooser_Image [8].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-327f, 23f), 1, false);
	}
	/// <summary>
	/// Records a correct answer for stage index 8 and starts its completion.
	/// </summary>
	public void Stage_9_Correct(){
		Chooser_Image [8].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-525f, 23f), 1, false);
		jawaban [8] = true;
		StartCoroutine (Stage_9_Completed());
	}
	/// <summary>
	/// Wrong pick for stage index 8; lowers Heart and redraws the icons.
	/// </summary>
	public void Stage_9_Wrong(){
		Semprot.clip = SuaraButuh [1];
		Semprot.Play ();
		jawaban [8] = false;
		Heart -= 1;
		Refresh_Heart ();
		efek_Shake.Shake (0);
		StartCoroutine (Wrong_UI ());
	}
	/// <summary>
	/// Completion for stage index 8. This stage ends the level when jumlahLevel is 9 or less.
	/// </summary>
	IEnumerator Stage_9_Completed(){
		Player_Object [0].transform.localPosition = Posisi_Player [1];
		Player_Object [1].transform.localPosition = Posisi_Player [0];
		Semprot.clip = SuaraButuh [2];
		Semprot.Play ();
		yield return new WaitForSeconds (3f);
		Semprot.Stop ();
		efek_Transisi.TransitionEnter ();
		Api_Image [8].transform.position = new Vector3 (0, 100f, 0);
		yield return new WaitForSeconds (0.25f);
		UI_Benar.sprite = UI_Benar_Image [0];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		Semprot.clip = SuaraButuh [0];
		Semprot.Play ();
		if (CheckIFEndLevel (8) == true) {
			Player_Object [0].transform.localPosition = Posisi_Player [0];
			Player_Object [1].transform.localPosition = Posisi_Player [1];
			Player_Object [0].transform.DOMoveX (Target_Image [8].transform.position.x + 12f, 3f, false);
			UI_Stage.sprite = UI_Stage_Image [5];
			UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
			StartCoroutine (Transition_Exit ());
		} else {
			StartCoroutine(Stage_10_Entered());
		}
	}


	/// <summary>
	/// Stage 10 entry, using index 9, the highest index any stage array needs.
	/// </summary>
	IEnumerator Stage_10_Entered(){
		Player_Object [0].transform.localPosition = Posisi_Player [0];
		Player_Object [1].transform.localPosition = Posisi_Player [1];
		yield return new WaitForSeconds (2f);
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, -357, 0);
		transform.DOMoveX (Target_Image [9].transform.position.x - 3f, 3f, false);
		yield return new WaitForSeconds (3f);
		Chooser_Image [9].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-327f, 23f), 1, false);
	}
	/// <summary>
	/// Records a correct answer for stage index 9 and starts its completion.
	/// </summary>
	public void Stage_10_Correct(){
		Chooser_Image [9].GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-525f, 23f), 1, false);
		jawaban [9] = true;
		StartCoroutine (Stage_10_Completed());
	}
	/// <summary>
	/// Wrong pick for stage index 9; lowers Heart and redraws the icons.
	/// </summary>
	public void Stage_10_Wrong(){
		Semprot.clip = SuaraButuh [1];
		Semprot.Play ();
		jawaban [9] = false;
		Heart -= 1;
		Refresh_Heart ();
		efek_Shake.Shake (0);
		StartCoroutine (Wrong_UI ());
	}
	/// <summary>
	/// Completion for stage index 9. When it is the last stage it waits longer than earlier ones:
	/// 1.5 s before parking the success sprite and another 3 s with the banner shown before
	/// leaving.
	/// </summary>
	IEnumerator Stage_10_Completed(){
		Player_Object [0].transform.localPosition = Posisi_Player [1];
		Player_Object [1].transform.localPosition = Posisi_Player [0];
		Semprot.clip = SuaraButuh [2];
		Semprot.Play ();
		yield return new WaitForSeconds (3f);
		Semprot.Stop ();
		efek_Transisi.TransitionEnter ();
		Api_Image [9].transform.position = new Vector3 (0, 100f, 0);
		yield return new WaitForSeconds (0.25f);
		UI_Benar.sprite = UI_Benar_Image [0];
		UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (250, 28, 0);
		Semprot.clip = SuaraButuh [0];
		Semprot.Play ();
		if (CheckIFEndLevel (9) == true) {
			Player_Object [0].transform.localPosition = Posisi_Player [0];
			Player_Object [1].transform.localPosition = Posisi_Player [1];
			Player_Object [0].transform.DOMoveX (Target_Image [9].transform.position.x + 12f, 3f, false);
			yield return new WaitForSeconds (1.5f);
			UI_Benar.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (999, 999, 0);
			UI_Stage.sprite = UI_Stage_Image [5];
			UI_Stage.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (147f, 11f), 1, false);
			yield return new WaitForSeconds (3f);
			StartCoroutine (Transition_Exit ());
		} else {
			StartCoroutine(Stage_11_Entered());
		}
	}


	IEnumerator Stage_11_Entered(){
		yield return null;
	}

	//Utilities
	public bool CheckIFEndLevel (int index){
		// Compares a zero-based stage index with the last one. With jumlahLevel 5, index 4 returns
		// true and index 3 false; with jumlahLevel 1 or less, stage 1 already ends the level.
		if (index >= jumlahLevel-1) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Shows the pause panel at (1, -7.2) and sets timeScale to 0. That also halts every
	/// WaitForSeconds in the stage coroutines until Pause_Button_Closed restores 1.
	/// </summary>
	public void Pause_Button_Open(){
		UI_Paused.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (1, -7.2f, 0);
		Time.timeScale = 0;
	}

	public void Pause_Button_Closed(){
		// Hides the panel by moving it to x 839 and lets scaled time run again.
		UI_Paused.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (839, -7.2f, 0);
		Time.timeScale = 1;

	}

	public void Pause_Button_Exit(){
		// Loads scene index 1, the same scene Transition_Exit falls back to after level 8.
		Application.LoadLevel (1);
	}

	/// <summary>
	/// Uses the same show-and-freeze pattern as the pause panel, for the UI_APAR panel.
	/// </summary>
	public void APAR_Button_Open(){
		UI_APAR.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (1, -7.2f, 0);
		Time.timeScale = 0;
	}

	/// <summary>
	/// Hides the UI_APAR panel at x 839 and resumes scaled time.
	/// </summary>
	public void APAR_Button_Closed(){
		UI_APAR.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (839, -7.2f, 0);
		Time.timeScale = 1;

	}

	IEnumerator Transition_Exit(){
		// Resets timeScale to 1 first, so the one-second wait below completes even if a panel had
		// frozen time.
		Time.timeScale = 1;
		efek_Transisi.TransitionExit ();
		yield return new WaitForSeconds (1f);
		// For example, levelBerapa 3 loads scene 4, while levelBerapa 8 or more goes back to scene
		// 1.
		if (levelBerapa < 8) {
			Application.LoadLevel (levelBerapa + 1);
		} else {
			Application.LoadLevel(1);
		}
	}

}
