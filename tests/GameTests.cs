/*
 * Drives the example's registered scenes through Engine one frame at a time and checks what a
 * player would see: drawn labels and textures, logged sounds and loads, scene changes, saved
 * PlayerPrefs and object positions. Start prepares each test with its own prefs file, the clock
 * and the shared statics reset, and then loads a scene. Run and Click advance frames, and Player,
 * Status and Texture read the live objects. Engine keeps all its state in statics, which is why
 * the assembly turns off parallel tests.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays one job through the example's own scenes, a frame at a time.
public class GameTests {
	static GameTests() {
		// Engine.Load looks scene names up in Engine.scenes, so the scenes are registered once,
		// before any test loads one.
		Scenes.Register();
	}

	// A fresh PlayerPrefs file (with a saved highScore unless it is null), the clock at 0 and the
	// shared statics as a new game has them, then the scene.
	private static void Start(string scene, int? highScore = 0) {
		// GetTempFileName creates an empty file, and the new path makes PlayerPrefs reread, so the
		// test begins with no keys apart from the highScore set below.
		PlayerPrefs.path = Path.GetTempFileName();
		if (highScore != null) PlayerPrefs.SetInt("highScore", highScore.Value);
		Time.time = 0;
		// Scenes change these statics and keep them across loads, so each test starts from the
		// values a new game has.
		AI_Center_Enemy.speed = AI_Left_Enemy.speed = AI_Right_Enemy.speed = 20;
		GUI_health.LIVES = 6;
		GUI_Tutorial.COUNT = 0;
		Engine.Load(scene);
		// Clears the "load" entry so that assertions on Engine.log see only what the test itself
		// caused.
		Engine.log.Clear();
	}

	private static void Run(float seconds) {
		// Runs round(seconds × 60) frames: 0.2 s gives 12 and 1.05 s gives 63.
		for (var i = System.Math.Round(seconds * 60); i > 0; i--) Engine.Frame();
	}

	private static void Click(float x, float y) {
		Input.mousePosition = new Vector3(x, y, 0);
		Engine.Frame(true);
	}

	/// <summary>
	/// Scenes.Play tags the camera object MainCamera.
	/// </summary>
	private static GameObject Player => GameObject.FindWithTag("MainCamera");
	private static Player_Status Status => Player.GetComponent<Player_Status>();
	private static string Texture(string hud) => GameObject.Find(hud).GetComponent<GUITexture>().texture.name;

	[Fact]
	public void FirstRunSeedsPrefsAndOpensTutorialLaterRunsStayOnTitle() {
		// A null high score leaves no highScore key, so this is the first run.
		Start("Title", null);
		Engine.Frame();
		Assert.Equal("Tutorial", Engine.scene);
		Assert.Equal(0, PlayerPrefs.GetInt("highScore"));
		Assert.True(PlayerPrefs.HasKey("rankingFlag"));
		Engine.Load("Title");
		Engine.Frame();
		Assert.Equal("Title", Engine.scene);
	}

	[Fact]
	public void TitleShowsHighScoreBlinksAndAClickAnywhereStartsMain() {
		Start("Title", 40);
		Engine.Frame();
		Assert.Equal(new[] { "label \"F16 Shooting\"", "label \"HighScore : 40\"", "label \"Touch Screen\"" }, Engine.drawn.Take(3));
		Run(1.05f);
		Assert.DoesNotContain("label \"Touch Screen\"", Engine.drawn);
		Click(600, 500);
		Assert.Equal(new[] { "play OkSound", "load Main" }, Engine.log);
	}

	[Fact]
	public void TutorialPromptYesNoAndHighscoreButtonOnlyWhileClosed() {
		Start("Title");
		// Button compares against rects from the top left, so mouse y 160 becomes GUI y 600 − 160
		// = 440.
		Click(50, 160);
		Assert.Contains("label \"Tutorial?\"", Engine.drawn);
		// With the prompt open, this click on the Highscore button's spot must not load anything.
		Click(150, 160);
		Click(540, 270);
		Engine.Frame();
		Assert.DoesNotContain("label \"Tutorial?\"", Engine.drawn);
		Assert.Equal("Title", Engine.scene);
		Engine.log.Clear();
		Click(150, 160);
		Assert.Equal(new[] { "play OkSound", "load Highscore" }, Engine.log);
		Start("Title");
		Click(50, 160);
		Click(260, 270);
		Assert.Equal("Tutorial", Engine.scene);
	}

	[Fact]
	public void TutorialTypesEachLineAdvancesPerTapAndFadesBackToTitle() {
		Start("Tutorial");
		Run(0.5f);
		Assert.Contains("label \"ようこそ,チュートリ\"", Engine.drawn);
		Assert.Contains("label \"Touch Screen\"", Engine.drawn);
		Click(0, 0);
		Click(0, 0);
		Assert.Equal("count2", Texture("GUI_Tutorial"));
		Run(0.2f);
		Assert.Contains("label \"始めに,\"", Engine.drawn);
		for (var tap = 3; tap <= 11; tap++) Click(0, 0);
		Assert.Equal(Enumerable.Repeat("play OkSound", 11), Engine.log);
		Assert.Equal(0, GUI_Tutorial.COUNT);
		Run(1);
		// Tutorial's fade keeps the default fadeTime of 2, so alpha rises by (1/60)/2 = 1/120 each
		// frame and reaches 0.5 after 60 frames.
		Assert.Contains(Engine.drawn, d => d.StartsWith("texture black alpha 0.5"));
		Run(1.1f);
		Assert.Equal("Title", Engine.scene);
	}

	[Fact]
	public void GameOverShowsTheScoreThenTitleShowsTheBeatenHighScore() {
		Start("GameOver", 70);
		PlayerPrefs.SetInt("Score", 70);
		Engine.Frame();
		Assert.Contains("label \"今回のスコア：70\"", Engine.drawn);
		Run(2.9f);
		Assert.Equal("GameOver", Engine.scene);
		Run(0.2f);
		// A load runs at the end of a frame, so Title's labels are drawn only in the frame after
		// it.
		Engine.Frame();
		Assert.Contains("label \"HighScore : 70\"", Engine.drawn);
	}

	[Fact]
	public void DeathFadesSavesTheScoreAndResetsLivesAndSpeedsForGameOver() {
		Start("Main", 30);
		PlayerPrefs.SetInt("rankingFlag", 1);
		AI_Left_Enemy.speed = 50;
		Player.SendMessage("AddScore", 40);
		Status.health = 1;
		Player.SendMessage("ApplyDamage", 1);
		Player.SendMessage("ApplyDamage", 1);
		Engine.Frame();
		Player.SendMessage("AddScore", 10);
		Engine.Frame();
		Assert.Equal(40, PlayerPrefs.GetInt("Score"));
		Assert.Equal(40, PlayerPrefs.GetInt("highScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("rankingFlag"));
		Run(1.5f);
		// Main's fade uses fadeTime 3, giving 1/180 per frame, so 90 frames (1.5 s) reach 0.5.
		Assert.Contains(Engine.drawn, d => d.StartsWith("texture black alpha 0.5"));
		Run(1.6f);
		Assert.Equal("GameOver", Engine.scene);
		Assert.Equal(6, GUI_health.LIVES);
		Assert.Equal(20, AI_Left_Enemy.speed);
	}

	[Fact]
	public void MouseTurnsTheCamera() {
		Start("Main");
		Input.mousePosition = new Vector3(0, 600, 0);
		Engine.Frame();
		Assert.Equal(-1, Player.transform.forward.x, 3);
		Input.mousePosition = new Vector3(800, 300, 0);
		Engine.Frame();
		Assert.Equal(-0.707f, Player.transform.forward.y, 3);
	}

	[Fact]
	public void ClickFiresABulletWithSoundAndFlashAndTheBulletEndsPast30() {
		Start("Main");
		Click(200, 450);
		var bullet = GameObject.Find("Bullet(Clone)");
		// The Rigidbody moves the bullet 20/60 units per frame. After the click, 7 and 76 frames
		// (about 28 units) it is still alive. After 12 more (about 32 units) it is gone.
		Assert.Equal(0, (bullet.rigidbody.velocity - Player.transform.forward * 20).magnitude, 3);
		Assert.Contains("play gunSound", Engine.log);
		Assert.True(GameObject.Find("Flash01(Clone)"));
		Run(0.12f);
		Assert.False(GameObject.Find("Flash01(Clone)"));
		Run(1.27f);
		Assert.True(bullet);
		Run(0.2f);
		Assert.False(bullet);
	}

	[Fact]
	public void EachPointKeepsOneEnemyFlyingAtThePlayer() {
		Start("Main");
		Run(1.05f);
		var left = GameObject.Find("AI_Left_Enemy(Clone)");
		Assert.Equal(60 - 62 * 20 / 60f, left.transform.position.magnitude, 2);	// 62 frames at the shared speed 20
		// Unlike the other three enemy types, this speed is read from the instance rather than
		// from a shared static.
		Assert.Equal(11, GameObject.Find("AI_Enemy(Clone)").GetComponent<AI_Enemy>().speed);
		Object.Destroy(left);
		// Three frames are enough for the point to put a new clone back 60 units out, and Single
		// rules out a second clone.
		Run(0.05f);
		Assert.Equal(60, GameObject.Find("AI_Left_Enemy(Clone)").transform.position.magnitude, 0);
		Assert.Single(Engine.objects, o => o.name == "AI_Left_Enemy(Clone)");
	}

	[Fact]
	public void WarningsBlinkWhileEnemiesAreNear() {
		Start("Main");
		Run(0.5f);
		Assert.Equal("texture2", Texture("a_left"));
		Run(0.3f);
		Assert.True(a_left.key);
		// Collecting 30 frames catches both states of the blink.
		var seen = Enumerable.Range(0, 30).Select(_ => { Engine.Frame(); return Texture("a_left") + Texture("GUI_Warning"); }).ToList();
		Assert.Contains("textureLefttexture2", seen);
		Assert.Contains("texture2texture2", seen);
		Run(0.5f);
		var warned = Enumerable.Range(0, 30).Select(_ => { Engine.Frame(); return Engine.drawn.Contains("label \"WARNING!!\""); }).ToList();
		Assert.Contains(true, warned);
		Assert.Contains(false, warned);
		Run(0.9f);
		Assert.Contains("textureUp", Enumerable.Range(0, 15).Select(_ => { Engine.Frame(); return Texture("GUI_Warning"); }));
	}

	[Fact]
	public void BulletHitScoresAndExplodesAndARamCostsHealthWithItsSound() {
		Start("Main");
		Run(0.5f);
		Click(0, 600);
		Run(1.3f);
		Assert.Contains("label \"SCORE : 10\"", Engine.drawn);
		Assert.False(GameObject.Find("Bullet(Clone)"));
		Assert.True(GameObject.Find("Explosion01a(Clone)"));
		Run(0.5f);
		Assert.False(GameObject.Find("Explosion01a(Clone)"));
		Engine.log.Clear();
		Run(1.2f);
		Assert.Equal(new[] { "play deathSound1", "play deathSound2" }, Engine.log);
		Assert.Equal(4, Status.health);
	}

	[Fact]
	public void TheGunFiresInOddSecondsAndAHitCostsHealthAndLives() {
		Start("Main");
		// Taking the enemies out of Engine.objects stops their frames without a Destroy, which
		// leaves the gun as the only shooter.
		Engine.objects.RemoveAll(o => o.name.StartsWith("AI_"));
		Run(1.5f);
		var gun = GameObject.Find("Enemy Gun").transform;
		// The player sits at the origin, so a gun aimed at it faces −position.normalized, about
		// (−0.707, 0, −0.707).
		Assert.Equal(0, (gun.forward + gun.position.normalized).magnitude, 3);
		Assert.Single(Engine.objects, o => o.name == "Enemy Bullet(Clone)");
		Run(1);
		Assert.Single(Engine.objects, o => o.name == "Enemy Bullet(Clone)");
		Run(1.3f);
		Assert.Equal(5, Status.health);
		Assert.Equal(5, GUI_health.LIVES);
		Assert.Equal("health5", Texture("GUI_health"));
	}

	[Fact]
	public void EveryTenSecondsTheLevelAndSharedSpeedsRise() {
		Start("Main");
		// Keeps the player alive through all 603 frames.
		Status.health = 1000;
		var speeds = new[] { AI_Center_Enemy.speed, AI_Left_Enemy.speed, AI_Right_Enemy.speed };
		Run(10.05f);
		Assert.Contains("label \"LEVEL : 1\"", Engine.drawn);
		Assert.Equal(speeds.Select(s => s + 10), new[] { AI_Center_Enemy.speed, AI_Left_Enemy.speed, AI_Right_Enemy.speed });
	}
}
