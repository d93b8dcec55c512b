// The start: does the engine player's part for F16 Shooting. It registers the five scenes with the
// engine stand-in, each built from the project's components, loads Title, runs frames at 60 a
// second from typed commands and prints what the screen shows. Textures, clips and prefabs are
// blank placeholders named after the fields they fill.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes {
	public static void Register() {
		Engine.scenes["Title"] = () => Add<GUI_Title>(Sounding("Title"));
		Engine.scenes["Tutorial"] = () => {
			var tutorial = Sounding("Tutorial");
			Add<Tutorial>(tutorial);
			Add<GUI_Fade>(tutorial);
			Hud<GUI_Tutorial>();
		};
		Engine.scenes["GameOver"] = () => Add<GameOver>(new GameObject("GameOver"));
		Engine.scenes["Highscore"] = () => { };
		Engine.scenes["Main"] = Play;
	}

	private static void Play() {
		var player = Sounding("Main Camera");
		player.tag = "MainCamera";
		player.AddComponent<Camera>();
		player.AddComponent<SphereCollider>().radius = 1;
		Add<MainCameraMove>(player);
		var shooter = Add<Player_Bullet>(player);
		shooter.bulletPrefab = Prefab("Bullet", 0.5f, true);
		shooter.bulletPrefab.tag = "bullet";
		shooter.bulletPrefab.AddComponent<Bullet>();
		shooter.bulletEmitter = Prefab("Flash01");
		Add<Player_Status>(player);
		Add<Audio>(player);
		Add<GUI_Fade>(player).fadeTime = 3;
		Hud<GUI_health>();
		Hud<GUI_Warning>();
		Hud<a_up>();
		Hud<a_left>();
		Hud<a_right>();

		// Each point lies 60 units out on the line that the camera looks along from one mouse position.
		var explosion = Prefab("Explosion01a");
		RespawnPoint<AI_Left_Enemy>("Enemy_left", new Vector3(-60, 0, 0), player, explosion);
		RespawnPoint<AI_Center_Enemy>("Enemy_center", new Vector3(-42.43f, 0, 42.43f), player, explosion);
		RespawnPoint<AI_Right_Enemy>("Enemy_right", new Vector3(0, 0, 60), player, explosion);
		RespawnPoint<AI_Enemy>("Enemy_center", new Vector3(-30, -42.43f, 30), player, explosion);

		var gun = new GameObject("Enemy Gun");
		gun.transform.position = new Vector3(40, 0, 40);
		var spawnPoint = new GameObject("spawnPoint");
		spawnPoint.transform.position = new Vector3(38, 0, 38);
		spawnPoint.transform.parent = gun.transform;
		var aim = Add<Enemy_Bullet>(gun);
		aim.LookAtTarget = player.transform;
		aim.bullitPrefab = Prefab("Enemy Bullet", 0.5f, true).transform;
		aim.bullitPrefab.gameObject.AddComponent<Enemy_Bullet>();
	}

	private static void RespawnPoint<T>(string tag, Vector3 at, GameObject player, GameObject explosion) where T : MonoBehaviour, new() {
		var enemy = Prefab(typeof(T).Name, 1, false);
		enemy.tag = tag;
		dynamic ai = Add<T>(enemy);
		ai.target = player.transform;
		ai.explosion = explosion;
		Add<GUI_Enemy>(enemy);
		Add<Enemy_Bullet>(enemy);
		var point = new GameObject(typeof(T).Name + " point");
		point.transform.position = at;
		Add<Enemy_RespawnPoint>(point).enemyPrefab = enemy;
	}

	// A prefab is an object kept out of the scene, to be cloned by Instantiate.
	private static GameObject Prefab(string name, float radius = 0, bool body = false) {
		var prefab = new GameObject(name);
		Engine.objects.Remove(prefab);
		if (body) prefab.AddComponent<Rigidbody>();
		if (radius > 0) prefab.AddComponent<SphereCollider>().radius = radius;
		return prefab;
	}

	private static GameObject Sounding(string name) {
		var o = new GameObject(name);
		o.AddComponent<AudioSource>();
		return o;
	}

	private static T Hud<T>() where T : MonoBehaviour, new() {
		var o = new GameObject(typeof(T).Name);
		o.AddComponent<GUITexture>();
		return Add<T>(o);
	}

	// Adds the script and fills its texture and clip fields with placeholders named after them.
	private static T Add<T>(GameObject o) where T : MonoBehaviour, new() {
		var script = o.AddComponent<T>();
		foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(Texture2D) || f.FieldType == typeof(AudioClip))) {
			var asset = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
			asset.name = f.Name;
			f.SetValue(script, asset);
		}
		return script;
	}
}

public static class Program {
	public static void Main() {
		Scenes.Register();
		Engine.Load("Title");
		Engine.Frame();
		Show();
		for (string line; (line = Console.ReadLine()) != null;) {
			var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 3 && (word[0] == "mouse" || word[0] == "click")) {
				Input.mousePosition = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0);
				Engine.Frame(word[0] == "click");
			}
			else if (word.Length == 2 && word[0] == "wait") {
				for (var frames = Math.Round(double.Parse(word[1]) * 60); frames > 0; frames--) Engine.Frame();
			}
			else {
				Console.WriteLine("commands: mouse X Y, click X Y, wait SECONDS (mouse pixels from the bottom left of 800x600)");
				continue;
			}
			Show();
		}
	}

	// The scene, what the last frame drew, each GUITexture's texture, then sounds and loads since the last print.
	private static void Show() {
		Console.WriteLine($"== {Engine.scene} at {Time.time:0.00} s");
		foreach (var d in Engine.drawn) Console.WriteLine("  " + d);
		foreach (var o in Engine.objects) {
			if (o.GetComponent<GUITexture>() is GUITexture g && g.texture) Console.WriteLine($"  {o.name}: {g.texture.name}");
			if (o.GetComponent<Camera>()) Console.WriteLine($"  camera looks along {o.transform.forward}");
		}
		foreach (var l in Engine.log) Console.WriteLine("  > " + l);
		Engine.log.Clear();
	}
}
