/*
 * Drives the game's scripts through Host.Execute and checks, to the frame, what they print. Each
 * test starts from scene 0 at time scale 1, adds behaviours whose unset public references
 * Host.Make fills, advances game time with wait in 0.02 s frames, and reads state back with print,
 * whose lines come from Host.Show. A wait of 0.98 followed by one of 0.02 pins an event to the
 * 50th frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the game's scripts through the host example's commands, in game time.
/// </summary>
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this clears what a previous test left: a
	/// paused time scale, a quit flag that stops Host.Main, and, through the scene load, every
	/// behaviour, coroutine and tween.
	/// </summary>
	public GameTests ()
	{
		Time.timeScale = 1;
		Engine.quitted = false;
		Run ("scene 0");
	}

	static string Run (params string[] lines)
	{
		return Output (() => Array.ForEach (lines, Host.Execute));
	}

	static string Output (Action action)
	{
		// Console.Out is put back in finally, so an exception from a script or a reflection call
		// does not leave later output going to this writer.
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	[Fact]
	public void TitleEntersThenLoadsSceneOneAfterOneSecond ()
	{
		// The one frame after add runs Start and the first Update, and together they print only
		// the transition enter.
		Assert.Equal ("transition enter\n", Run ("add t Title", "wait 0.02"));
		// The click prints the exit at once; 49 frames later no scene has loaded, and the 50th
		// frame, one second after the click, loads scene 1.
		Assert.Equal ("transition exit\n", Run ("click t.Button_Mulai", "wait 0.98"));
		Assert.Equal ("scene 1 loaded\n", Run ("wait 0.02"));
	}

	[Fact]
	public void MainMenuMovesEachPanelAndQuits ()
	{
		// Set to 0 first, so the check below shows that the menu's first frame puts the time scale
		// back to 1.
		Time.timeScale = 0;
		Run ("add b ButtonManager", "wait 0.02");
		Assert.Equal (1, Time.timeScale);
		// No frame runs between these clicks and the print, and a stub tween applies nothing
		// before its first frame, so the positions checked below are the ones the click handlers
		// set directly.
		string opened = Run ("click b.Information_Button_Open", "click b.HighScore_Button_Open", "click b.Setting_Button_Open", "click b.Exit_Button_Open", "click b.About_Button_Open", "print b.Menu_Image");
		Assert.Contains ("Menu_Image[0] (-5, 5) none 1 active\nMenu_Image[1] (3, 0.0003) none 1 active\nMenu_Image[2] (-3, 2) none 1 active\nMenu_Image[3] (1, -3) none 1 active\nMenu_Image[4] (-4, 5) none 1 active\nMenu_Image[5] (0, 0)", opened);
		string closed = Run ("click b.Information_Button_Closed", "click b.HighScore_Button_Closed", "click b.Setting_Button_Closed", "click b.Exit_Button_Closed", "click b.About_Button_Closed", "print b.Menu_Image");
		Assert.Contains ("Menu_Image[0] (1269, 5) none 1 active\nMenu_Image[1] (-883, 0.0003) none 1 active\nMenu_Image[2] (-1783, 2) none 1 active\nMenu_Image[3] (-2692, -3) none 1 active\nMenu_Image[4] (1118, 5) none 1 active\n", closed);
		Assert.Equal ("quit\n", Run ("click b.Actually_exit"));
	}

	[Fact]
	public void LoadingPlacesSeventeenBitsThenLoadsSceneTwo ()
	{
		Run ("add l Loading", "click l.Start_Loading");
		Assert.Contains ("BG_Loading (1, 2)", Run ("print l.BG_Loading"));
		// Twelve frames leave bit 0 at (0, 0); the 13th frame, 0.26 s after Start_Loading, places
		// it, and bit 1 follows 13 frames later.
		Assert.Contains ("jumlahLoading[0] (0, 0)", Run ("wait 0.24", "print l.jumlahLoading"));
		string first = Run ("wait 0.02", "print l.jumlahLoading");
		Assert.Contains ("jumlahLoading[0] (-229.2, -22)", first);
		Assert.Contains ("jumlahLoading[1] (0, 0)", first);
		string second = Run ("wait 0.26", "print l.jumlahLoading");
		Assert.Contains ("jumlahLoading[1] (-201.7, -22)", second);
		Assert.Contains ("jumlahLoading[2] (0, 0)", second);
		// The load of scene 2 clears Engine's behaviours, but Host's object table still holds l,
		// so its fields can still be printed and ResetLoading clicked afterwards.
		string last = Run ("wait 5.5", "print l.jumlahLoading");
		Assert.StartsWith ("transition exit\nscene 2 loaded\n", last);
		Assert.Contains ("jumlahLoading[15] (195.5, -22)", last);
		Assert.Contains ("jumlahLoading[16] (224.5, -22)", last);
		string reset = Run ("click l.ResetLoading", "print l.jumlahLoading");
		Assert.Contains ("jumlahLoading[16] (224.5, -22) none 1 inactive", reset);
		// Each reset line ends in " inactive", which does not contain " active" with its leading
		// space, so this fails if any of the 17 bits stays active.
		Assert.DoesNotContain (" active", reset);
	}

	[Fact]
	public void MusicManagerTogglesEachIconAndFlag ()
	{
		Run ("add mm MusicManager", "wait 0.02");
		// Make names each sprite after its array slot, so a printed sprite name such as
		// musicUI_arr[1] tells which element an icon shows.
		Assert.Equal ("music_UI (0, 0) musicUI_arr[1] 1 active\nsoundFX_UI (0, 0) soundFXUI_arr[1] 1 active\n", Run ("print mm.music_UI", "print mm.soundFX_UI"));
		Assert.Equal ("music_UI (0, 0) musicUI_arr[0] 1 active\nFalse\nsoundFX_UI (0, 0) soundFXUI_arr[1] 1 active\nTrue\n", Run ("click mm.Music_Click", "print mm.music_UI", "print mm.music_Bool", "print mm.soundFX_UI", "print mm.soundFX_Bool"));
		Assert.Equal ("soundFX_UI (0, 0) soundFXUI_arr[0] 1 active\nFalse\nmusic_UI (0, 0) musicUI_arr[0] 1 active\n", Run ("click mm.soundFX_Click", "print mm.soundFX_UI", "print mm.soundFX_Bool", "print mm.music_UI"));
		Assert.Equal ("music_UI (0, 0) musicUI_arr[1] 1 active\nTrue\nsoundFX_UI (0, 0) soundFXUI_arr[1] 1 active\nTrue\n", Run ("click mm.Music_Click", "click mm.soundFX_Click", "print mm.music_UI", "print mm.music_Bool", "print mm.soundFX_UI", "print mm.soundFX_Bool"));
	}

	[Fact]
	public void LevelWalksToEachFireAndLoadsTheNextScene ()
	{
		Run ("scene 3", "add m Move", "set m.jumlahLevel 2", "set m.levelBerapa 3");
		Move level = (Move)UnityEngine.Object.FindObjectOfType (typeof (Move));
		// Every target is made at (0, 0, 0); moving the second to x 50 separates the two stages,
		// and the player ends 3 left of each: -3 after the intro, 47 after the first correct
		// answer.
		level.Target_Image [1].transform.position = new Vector3 (50, 0, 0);
		string intro = Run ("wait 10.3", "print m.transform", "print m.Chooser_Image");
		Assert.Contains ("m (-3, 0, 0) active", intro);
		Assert.Contains ("Chooser_Image[0] (-327, 23)", intro);
		string first = Run ("click m.Stage_1_Correct", "wait 3.3", "print m.Api_Image");
		Assert.StartsWith ("sound played: SuaraButuh[2]\nsound stopped: SuaraButuh[2]\ntransition enter\nsound played: SuaraButuh[0]\n", first);
		Assert.Contains ("Api_Image[0] (0, 100, 0)", first);
		Assert.Contains ("Api_Image[1] (0, 0, 0)", first);
		string second = Run ("wait 6.1", "print m.transform", "print m.Chooser_Image");
		Assert.Contains ("m (47, 0, 0) active", second);
		Assert.Contains ("Chooser_Image[0] (-525, 23)", second);
		Assert.Contains ("Chooser_Image[1] (-327, 23)", second);
		string end = Run ("click m.Stage_2_Correct", "wait 5.2", "print m.Api_Image");
		Assert.StartsWith ("sound played: SuaraButuh[2]\nsound stopped: SuaraButuh[2]\ntransition enter\nsound played: SuaraButuh[0]\ntransition exit\n", end);
		Assert.Contains ("Api_Image[1] (0, 100, 0)", end);
		Assert.Equal ("scene 4 loaded\n", Run ("wait 0.1"));
	}

	// A scene's Target_Image holds one target a stage; the last level goes back to scene 1.
	[Theory]
	[InlineData (1, 8, "scene 1 loaded")]
	[InlineData (3, 3, "scene 4 loaded")]
	[InlineData (7, 3, "scene 4 loaded")]
	[InlineData (8, 3, "scene 4 loaded")]
	[InlineData (9, 3, "scene 4 loaded")]
	public void LevelLeavesAfterItsLastStage (int stages, int levelBerapa, string loaded)
	{
		Run ("scene " + levelBerapa, "add m Move", "set m.jumlahLevel " + stages, "set m.levelBerapa " + levelBerapa);
		Move level = (Move)UnityEngine.Object.FindObjectOfType (typeof (Move));
		// Make gives Target_Image 17 elements; cutting it to the stage count keeps its length
		// equal to jumlahLevel.
		Array.Resize (ref level.Target_Image, stages);
		Run ("wait 10.3");
		for (int stage = 1; stage < stages; stage++) {
			Run ("click m.Stage_" + stage + "_Correct", "wait 8.4");
		}
		Assert.EndsWith ("transition exit\n" + loaded + "\n", Run ("click m.Stage_" + stages + "_Correct", "wait 4.4"));
	}

	[Fact]
	public void ThreeWrongAnswersReloadTheLevel ()
	{
		Run ("scene 3", "add m Move", "wait 10.3");
		string wrong = Run ("click m.Stage_1_Wrong", "print m.Heart_Image", "print m.UI_Benar");
		Assert.StartsWith ("sound played: SuaraButuh[1]\nshake 0\nHeart_Image[0] (-51.5, -480) none 1 active\nHeart_Image[1] (-2, -16.9) none 1 active\nHeart_Image[2] (48.2, -16.9) none 1 active\n", wrong);
		Assert.Contains ("UI_Benar (250, 28) UI_Benar_Image[1]", wrong);
		// The wrong sign stays up for 74 frames and moves down on the 75th, 1.5 s after the click.
		Assert.Contains ("UI_Benar (250, 28)", Run ("wait 1.48", "print m.UI_Benar"));
		Assert.Contains ("UI_Benar (250, -357)", Run ("wait 0.02", "print m.UI_Benar"));
		string second = Run ("click m.Stage_1_Wrong", "print m.Heart_Image");
		Assert.Contains ("Heart_Image[0] (-51.5, -480) none 1 active\nHeart_Image[1] (-2, -481) none 1 active\nHeart_Image[2] (48.2, -16.9) none 1 active\n", second);
		string third = Run ("click m.Stage_1_Wrong", "print m.Heart_Image", "wait 0.98");
		Assert.Contains ("transition exit\nHeart_Image[0] (-51.5, -480) none 1 active\nHeart_Image[1] (-2, -481) none 1 active\nHeart_Image[2] (48.2, -480) none 1 active\n", third);
		Assert.DoesNotContain ("scene", third);
		Assert.Equal ("scene 3 loaded\n", Run ("wait 0.02"));
	}

	[Fact]
	public void PauseAndAparPanelsFreezeTheStage ()
	{
		Run ("scene 3", "add m Move", "wait 0.5");
		string before = Run ("print m.UI_Stage");
		// With time scale 0, Engine gives every frame a deltaTime of 0, so no WaitForSeconds
		// counts down and no stub tween moves; five seconds of frames leave UI_Stage unchanged.
		Assert.Contains ("UI_Paused (1, -7.2)", Run ("click m.Pause_Button_Open", "wait 5", "print m.UI_Paused"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (before, Run ("print m.UI_Stage"));
		Assert.Contains ("UI_Paused (839, -7.2)", Run ("click m.Pause_Button_Closed", "wait 2.48", "print m.UI_Paused"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("UI_Stage (147, 11) none 1 active\n", Run ("print m.UI_Stage"));
		Assert.Contains ("UI_APAR (1, -7.2)", Run ("click m.APAR_Button_Open", "wait 1", "print m.UI_APAR"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("UI_Stage (147, 11) none 1 active\n", Run ("print m.UI_Stage"));
		Assert.Contains ("UI_APAR (839, -7.2)", Run ("click m.APAR_Button_Closed", "wait 0.04", "print m.UI_APAR"));
		Assert.Equal ("UI_Stage (147, 11) UI_Stage_Image[7] 1 active\n", Run ("print m.UI_Stage"));
		Assert.Equal ("scene 1 loaded\n", Run ("click m.Pause_Button_Exit"));
	}

	[Fact]
	public void BonusPiecesSnapAndBringTheNextButton ()
	{
		// set on an array field takes one value a word, a Vector3 written as x,y,z. The next
		// button goes to the first position once both pieces are placed and to the second
		// otherwise.
		Run ("scene 7", "add bg Bonus_Gameplay", "set bg.Posisi_Benar false false", "set bg.Posisi_Next 10,20,0 900,20,0", "add d1 Bonus_Drag", "add d2 Bonus_Drag", "set d2.index 1");
		Assert.Equal ("transition enter\n", Run ("wait 0.02"));
		// A GameObject prints as its transform position, sprite and Image alpha. The placed piece
		// and its Tujuan both stand at x -222.7, and Tujuan's alpha becomes 200.
		string one = Run ("mouse -220 3", "click d1.OnDrag", "wait 0.02", "print d1.transform", "print d1.Tujuan", "print bg.tombol_Next");
		Assert.Equal ("d1 (-222.7, 0, 0) active\nTujuan (-222.7, 0, 0) none 200 active\ntombol_Next (900, 20) none 1 active\n", one);
		Assert.Contains ("tombol_Next (10, 20)", Run ("mouse -200 -2", "click d2.OnDrag", "wait 0.02", "print bg.tombol_Next"));
		string left = Run ("mouse 0 0", "click d1.OnDrag", "wait 0.02", "print d1.Tujuan", "print bg.tombol_Next");
		Assert.Equal ("Tujuan (-490, 0, 0) none 0 active\ntombol_Next (900, 20) none 1 active\n", left);
		Assert.Contains ("UI_Paused (-8, -7.2)", Run ("click bg.Paused_Open", "print bg.UI_Paused"));
		Assert.Contains ("UI_Paused (971, -7.2)", Run ("click bg.Paused_Closed", "print bg.UI_Paused"));
	}

	[Theory]
	[InlineData (0, "sound played: none\ntransition enter\ntransition exit\n", "scene 5 loaded\n")]
	[InlineData (1, "sound played: none\ntransition enter\ntransition exit\n", "scene 8 loaded\n")]
	[InlineData (2, "transition enter\n", "")]
	public void NextButtonLoadsTheBonusScene (int bonus, string first, string last)
	{
		Run ("add bg Bonus_Gameplay", "set bg.Bonus_Berapa " + bonus);
		// After 99 frames, bonus 0 and 1 have printed the sound and both transitions without
		// loading, then load scene 5 or 8 within two frames. Bonus 2 prints only the enter.
		Assert.Equal (first, Run ("click bg.Next_Button", "wait 1.98"));
		Assert.Equal (last, Run ("wait 0.04"));
	}

	/// <summary>
	/// Each window reaches 50 either side of the slot in x and 6 in y, edges included: bonus 0
	/// snaps at x -272.7 and -172.7 around -222.7 but not 0.1 beyond, nor at y 6.1; bonus 1 does
	/// the same around 246.6.
	/// </summary>
	[Theory]
	[InlineData (0, -272.7, -6, "-222.7", 200)]
	[InlineData (0, -172.7, 6, "-222.7", 200)]
	[InlineData (0, -272.8, 0, "-490", 0)]
	[InlineData (0, -172.6, 0, "-490", 0)]
	[InlineData (0, -222.7, 6.1, "-490", 0)]
	[InlineData (1, 196.6, 6, "246.6", 200)]
	[InlineData (1, 296.6, -6, "246.6", 200)]
	[InlineData (1, 196.5, 0, "524", 0)]
	[InlineData (1, 296.7, 0, "524", 0)]
	[InlineData (1, 246.6, -6.1, "524", 0)]
	public void BonusWindowsEndAtTheirEdges (int bonus, double x, double y, string slot, int alpha)
	{
		// Invariant formatting keeps the decimal point that Host.Number parses, whatever the
		// current culture.
		Run ("add bg Bonus_Gameplay", "set bg.Bonus_Berapa " + bonus, "add d Bonus_Drag", FormattableString.Invariant ($"mouse {x} {y}"), "click d.OnDrag", "wait 0.02");
		Assert.Equal ("Tujuan (" + slot + ", 0, 0) none " + alpha + " active\n", Run ("print d.Tujuan"));
	}

	[Fact]
	public void TouchPlaysTheSoundOnlyForTheOwnSlot ()
	{
		Run ("add bg Bonus_Gameplay", "add d Bonus_Drag", "mouse 40 50", "click d.OnDrag");
		Bonus_Drag piece = (Bonus_Drag)UnityEngine.Object.FindObjectOfType (typeof (Bonus_Drag));
		// A collider on another object only logs Masuk sini. Through enter, Host gives Tujuan a
		// Collider2D if it has none, and the piece then plays its sound and moves to (0, 0, 0).
		Collider2D other = new GameObject ("other").AddComponent<Collider2D> ();
		Assert.Equal ("Masuk sini\n", Output (() => piece.OnTriggerEnter2D (other)));
		Assert.Equal ("Masuk sini\nsound played: none\nd (0, 0, 0) active\n", Run ("enter d.Tujuan", "print d.transform"));
	}

	[Fact]
	public void LevelEndsAtItsLastStage ()
	{
		Run ("add m Move", "set m.jumlahLevel 3");
		Move level = (Move)UnityEngine.Object.FindObjectOfType (typeof (Move));
		// Called with no frame run, so Start has not run: with three stages, 2 is reported as the
		// end and 1 is not.
		Assert.False (level.CheckIFEndLevel (1));
		Assert.True (level.CheckIFEndLevel (2));
	}

	[Fact]
	public void PlayerPassesFiveCheckpointsTwoSecondsApart ()
	{
		Run ("add p Play_Manager");
		// Start! and the player's first x come in the first frame; nothing changes for 1.98 s,
		// Pass_1 comes 2 s after Start, and the other passes and End follow within 8 s.
		Assert.Equal ("Start!\nPlayer (560.94, 0, 0) none 1 active\n", Run ("wait 0.02", "print p.Player"));
		Assert.Equal ("Player (560.94, 0, 0) none 1 active\n", Run ("wait 1.98", "print p.Player"));
		Assert.Equal ("Pass_1!\nPlayer (589.9, 0, 0) none 1 active\n", Run ("wait 0.02", "print p.Player"));
		Assert.Equal ("Pass_2!\nPass_3!\nPass_4!\nEnd!\nPlayer (743.5, 0, 0) none 1 active\n", Run ("wait 8", "print p.Player"));
	}
}
