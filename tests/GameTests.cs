/*
 * Runs the game end to end on a temporary working folder. The constructor points the working
 * directory at the folder, silences the debug log, collects sounds and opened addresses in
 * reports, and builds the scene with one frame. Each test then drives play through Host.Run
 * commands and checks what the last frame drew, which objects are in the scene, and the static
 * fields of the game's scripts. Throw and Die wrap the command sequences for throwing balls and
 * losing every life. The working directory and all that state are process-wide statics, so tests
 * must run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts and the stand-in keep their state in statics: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Plays the game through the example's scene and typed commands, in a temporary folder.</summary>
public class GameTests : IDisposable
{
	/// <summary>
	/// Engine.Report feeds this list, so every "sound: …" and "open: …" line can be asserted in
	/// order.
	/// </summary>
	readonly List<string> reports = new List<string> ();
	readonly string home = Directory.GetCurrentDirectory ();
	/// <summary>
	/// A fresh unique folder per test, so save files from one test never reach another.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory ().FullName;

	public GameTests ()
	{
		// This must come before Start, because Build derives dataPath and persistentDataPath from
		// the current directory.
		Directory.SetCurrentDirectory (folder);
		// Debug.Log writes to standard error, which is discarded here.
		Console.SetError (TextWriter.Null);
		Engine.Report = reports.Add;
		Start ();
	}

	public void Dispose ()
	{
		// The process leaves the folder first, so the folder is no longer the working directory
		// when it is deleted.
		Directory.SetCurrentDirectory (home);
		Directory.Delete (folder, true);
	}

	/// <summary>
	/// Builds a new scene and runs one frame, so Start has run and the first OnGUI is recorded
	/// before any click.
	/// </summary>
	static void Start (string platform = null)
	{
		Host.Build (platform);
		Engine.Frame ();
	}

	static void Do (params string[] lines)
	{
		foreach (string line in lines) {
			Host.Run (line);
		}
	}

	static void Throw (int balls)
	{
		for (; balls > 0; balls--) {
			// With a 640 wide and 960 high screen, the pad maps x 320 to (0.5 − 0.9) / 0.1 = −4,
			// outside its −1..1 range, so the tap reaches the game and not the view pad.
			Do ("tap 320 600");
		}
	}

	static void Die ()
	{
		// The life count is read once, so the loop sends exactly as many enemy hits as there are
		// lives left.
		for (int lives = _LifeLeft.lifeLeft; lives > 0; lives--) {
			Do ("hit Main Camera spere_2(Clone)");
		}
	}

	static shoot Game => GameObject.Find ("Main Camera").GetComponent<shoot> ();
	static bool Shown (string style) => Engine.drawn.Any (d => d.style == style);
	/// <summary>
	/// Last throws when nothing with that style was drawn in the last frame.
	/// </summary>
	static string Text (string style) => Engine.drawn.Last (d => d.style == style).text;
	/// <summary>
	/// Find skips inactive objects, so this throws if the background object is inactive.
	/// </summary>
	static string Background => GameObject.Find ("bg").renderer.material.mainTexture.name;
	static int Count (string name) => Engine.scene.Count (o => o.name == name);

	[Fact]
	public void MainMenuOpensItsPagesAndMusicOffMutesTheClicks ()
	{
		Do ("click Menu2");
		Assert.True (Shown ("scoreRank") && Shown ("Info") && Shown ("Howtoplay"));
		Assert.Equal (new[] { "sound: click" }, reports);
		Do ("click Info");
		Assert.Equal ("info", Background);
		Do ("click goBack");
		Assert.Equal ("menu", Background);
		Do ("click Howtoplay");
		Assert.Equal ("how to play", Background);
		Do ("click goBack", "click music");
		Assert.True (Shown ("noSOUND"));
		// From here the clicks should report nothing while the music is off.
		reports.Clear ();
		Do ("click Info", "click goBack");
		Assert.Empty (reports);
		Do ("click music", "click Menu");
		Assert.Equal (new[] { "sound: click" }, reports);
		Assert.False (Shown ("scoreRank"));
	}

	[Fact]
	public void LevelChoiceSetsTheBackgroundAndPlayWithNoChoiceKeepsLevelOne ()
	{
		Do ("click levelC", "click Play");
		Assert.True (Game.scene1);
		Assert.Equal ("level 3", Background);
		Assert.NotNull (GameObject.Find ("bg_boy"));
		Assert.NotNull (GameObject.Find ("bg_girl"));
		// Rebuilds the scene, so Play now runs with no level chosen.
		Start ();
		Do ("click Play");
		Assert.Equal ("level 1", Background);
		Assert.Null (GameObject.Find ("bg_boy"));
		Assert.True (GameObject.Find ("Level2").transform.position.y > 0);
	}

	[Fact]
	public void TapsInThePlayAreaThrowABallAndScoreAPointAndEveryFifthBallIsRed ()
	{
		Do ("click Play");
		// Five throws give four green balls and one red one.
		Throw (5);
		Assert.Equal (5, shoot.Score);
		Assert.Equal (4, Count ("spere(Clone)"));
		Assert.Equal (1, Count ("cube2(Clone)"));
		// These taps fall outside the play area, so the score stays the same.
		Do ("tap 320 230", "tap 60 600", "tap 580 600");
		Assert.Equal (5, shoot.Score);
	}

	[Fact]
	public void HoldingAndMovingOnThePadTurnsTheViewAndATapThereThrowsNothing ()
	{
		// The pad maps (600, 96) to x = (0.9375 − 0.9) / 0.1 = 0.375 and y = (0.1 − 0.1) / 0.05 =
		// 0, which is inside it, so no ball is thrown.
		Do ("click Play", "tap 600 96");
		Assert.Equal (0, shoot.Score);
		Transform view = GameObject.Find ("Main Camera").transform;
		Do ("hold 600 96", "wait 2");
		float yaw = view.eulerAngles.y;
		// x 630 maps to 0.84 on the pad, right of its centre, so holding there turns the view
		// further.
		Do ("hold 630 96", "wait 2");
		Assert.True (view.eulerAngles.y > yaw);
		yaw = view.eulerAngles.y;
		// Once released, the pad's position is zero and the yaw holds.
		Do ("release", "wait 2");
		Assert.Equal (yaw, view.eulerAngles.y);
		Throw (1);
		Assert.Equal (1, shoot.Score);
	}

	[Fact]
	public void EnemyHitsCostALifeAndAPointUntilTheGameIsOver ()
	{
		Do ("click Play");
		Throw (5);
		// A green ball hitting the camera leaves lives and score unchanged; the red ball on the
		// next line costs one of each.
		Do ("hit Main Camera spere(Clone)");
		Assert.Equal ((10, 5), (_LifeLeft.lifeLeft, shoot.Score));
		Do ("hit Main Camera cube2(Clone)");
		Assert.Equal ((9, 4), (_LifeLeft.lifeLeft, shoot.Score));
		Assert.True (Shown ("_LifeLeft9"));
		Assert.Contains ("sound: hit", reports);
		Do ("hit Main Camera spere_2(Clone)");
		Assert.Equal ((8, 3), (_LifeLeft.lifeLeft, shoot.Score));
		Assert.True (Shown ("_LifeLeft8"));
		Die ();
		Assert.True (Shown ("SCORE_over"));
		Assert.Contains ("sound: game over", reports);
	}

	[Fact]
	public void GameOverKeepsTheHighestScoreAndItsButtonsWork ()
	{
		Do ("click Play");
		Throw (12);
		Die ();
		// The expected texts depend on exactly twelve and then eleven throws; change those counts
		// and these values change with them.
		Assert.Equal ("2", Text ("HighestScore"));
		Do ("click F1");
		Assert.Contains ("open: http://203.0.113.10/facebook/index.php", reports);
		Do ("click reSet");
		Assert.True (Game.scene1 && !_LifeLeft.isDead);
		Assert.Equal (0, shoot.Score);
		Throw (11);
		Die ();
		Assert.Equal ("1", Text ("SUMScore"));
		Assert.Equal ("2", Text ("HighestScore"));
		Do ("click scoreRank2");
		Assert.False (Game.scene1);
		Assert.Equal ("ranking", Background);
		Do ("click goBack2", "click Play");
		Die ();
		Do ("click goHome");
		Assert.False (Game.scene1);
		Assert.Equal ("menu", Background);
	}

	[Fact]
	public void ARoundsScoreEntersTheSavedListOnlyByBeatingItsLowestEntry ()
	{
		// Seeds the save file with nine descending entries before Start, so the game loads them.
		File.WriteAllText ("SaveData2.xml", "<UserData><_iUser><EQMStoreData>"
			+ string.Concat (new[] { 9, 8, 7, 6, 5, 4, 3, 2, 2 }.Select (n => $"<int>{n}</int>")) + "</EQMStoreData></_iUser></UserData>");
		Start ();
		Do ("click Play");
		Throw (11);
		Die ();
		// Eleven throws do not beat the lowest entry, 2, so the list is unchanged; thirteen throws
		// replace one 2 with 3 and keep the list in descending order.
		Assert.Equal (new[] { 9, 8, 7, 6, 5, 4, 3, 2, 2 }, shoot.ScoreList);
		Do ("click reSet");
		Throw (13);
		Die ();
		Do ("wait 2");
		Assert.Equal (new[] { 9, 8, 7, 6, 5, 4, 3, 3, 2 }, shoot.ScoreList);
		// A fresh build reads the list back from the file, which shows that it was saved.
		Start ();
		Do ("click Menu2", "click scoreRank");
		Assert.Equal (new[] { "9", "8", "7", "6", "5", "4", "3", "3", "2" }, Engine.drawn.Where (d => d.style == "ScoreList").Select (d => d.text));
	}

	[Fact]
	public void R2RestartsInPlayAndR1GoesHome ()
	{
		Do ("click levelC", "click Play");
		Throw (3);
		// R2 puts score and lives back to 0 and 10 but keeps the chosen level, so bg_boy remains.
		Do ("hit Main Camera spere_2(Clone)", "click R2");
		Assert.True (Game.scene1);
		Assert.Equal ((0, 10), (shoot.Score, _LifeLeft.lifeLeft));
		Assert.NotNull (GameObject.Find ("bg_boy"));
		Do ("click R1");
		Assert.False (Game.scene1);
		Assert.Equal ("menu", Background);
		Assert.Null (GameObject.Find ("bg_boy"));
	}

	[Fact]
	public void ContactsHingeColourAndParentTheBodies ()
	{
		Do ("click Play");
		Throw (5);
		GameObject green = GameObject.Find ("spere(Clone)"), red = GameObject.Find ("cube2(Clone)"), cube = GameObject.Find ("cube(Clone)");
		Do ("hit spere(Clone) cube2(Clone)", "hit spere(Clone) cube2(Clone)", "hit spere(Clone) cube2(Clone)");
		HingeJoint[] hinges = green.components.OfType<HingeJoint> ().ToArray ();
		// Three hits leave only two hinges, so the third adds none.
		Assert.Equal (2, hinges.Length);
		Assert.All (hinges, h => Assert.Equal ((red.GetComponent<Rigidbody> (), -10f, 10f, true), (h.connectedBody, h.limits.min, h.limits.max, h.useLimits)));
		// The engine removes a hinge that breaks; a later hit then finds none to retarget.
		green.components.RemoveAll (c => c is HingeJoint);
		Do ("hit spere(Clone) cube2(Clone)");
		Throw (5);
		Do ("hit cube2(Clone) cube2(Clone)", "hit cube2(Clone) cube2(Clone)");
		Assert.All (red.components.OfType<HingeJoint> (), h => Assert.Equal ((red.GetComponent<Rigidbody> (), true), (h.connectedBody, h.useLimits)));
		Do ("hit spere_2(Clone) spere(Clone)", "hit spere_2(Clone) spere(Clone)");
		GameObject target = GameObject.Find ("spere_2(Clone)");
		HingeJoint hinge = Assert.Single (target.components.OfType<HingeJoint> ());
		Assert.Equal ((green.GetComponent<Rigidbody> (), -45f, 45f, true), (hinge.connectedBody, hinge.limits.min, hinge.limits.max, hinge.useLimits));
		target.components.Remove (hinge);
		Do ("hit spere_2(Clone) spere(Clone)");
		// The red ball touching the cube turns the cube red, sets its drag to 50 and makes the
		// cube the ball's parent.
		Do ("hit cube2(Clone) cube(Clone)");
		Assert.Equal (Color.red, cube.renderer.material.color);
		Assert.Equal (50, cube.GetComponent<Rigidbody> ().drag);
		Assert.Same (cube.transform, red.transform.parent);
		Do ("hit cube(Clone) spere(Clone)");
		Assert.Equal (100, green.GetComponent<Rigidbody> ().drag);
		Assert.Same (green.transform, cube.transform.parent);
	}

	[Fact]
	public void BallsAreClearedOnResetAndAfterFalling ()
	{
		Do ("click Play");
		Throw (2);
		Do ("click R2");
		Assert.Equal (0, Count ("spere(Clone)"));
		Throw (1);
		// At 1/60 s a frame, the ball is still there after half a second and gone after 1.5 s in
		// all.
		Do ("wait 30");
		Assert.Equal (1, Count ("spere(Clone)"));
		Do ("wait 60");
		Assert.Equal (0, Count ("spere(Clone)"));
	}

	[Fact]
	public void EscapeQuitsOnAndroidOnlyAndTheSaveFileGoesWhereThePlatformKeepsIt ()
	{
		Do ("key Escape");
		Assert.False (Engine.quit);
		Start ("Android");
		Do ("key Escape");
		Assert.True (Engine.quit);
		Die ();
		// The platform decides both where the save file goes and its name: files/SaveData2.xml on
		// Android, Documents/SaveData.xml on iPhone.
		Assert.True (File.Exists (Path.Combine (folder, "files/SaveData2.xml")));
		Start ("IPhonePlayer");
		Die ();
		Assert.True (File.Exists (Path.Combine (folder, "Documents/SaveData.xml")));
	}
}
