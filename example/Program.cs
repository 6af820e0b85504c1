// The start: it does the engine's part. It builds each scene in code, as the engine would load it,
// with placeholder art named after the field it fills, and passes the player's clicks and time to
// the scripts. Arguments: click:NAME, wait:SECONDS and KEY=VALUE (a saved PlayerPrefs value).
using System;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Main starts from a fresh engine and registers every scene builder. It then stores the
	/// KEY=VALUE arguments as saved values, loads Home_Master and replays every argument through
	/// Act in order. An argument such as "a=b" matches neither prefix in Act, so it only counts as
	/// a saved value.
	/// </summary>
	public static void Main(string[] args) {
		// Tests call Main again and again in one process, so the objects, coroutines, saved values
		// and clock left by the last call have to be cleared first.
		Engine.Reset();
		// Scene only registers a builder: nothing is built until a load takes effect at the end of
		// Engine.Frame.
		Scene("Home_Master", Hub);
		// The menu scene builds its level buttons with no parent, so they sit at the top level and
		// stay active.
		Scene("menu", () => Levels(null));
		Scene("GUIFacil", Level);
		Scene("GUIMedio", Level);
		Scene("GUIDificil", Level);
		Scene("Monedas", Coins);
		// These scenes load but build nothing, so after one of them Show prints only the action
		// line.
		foreach (var name in new[] { "win_lose", "Game_Jump", "1_home_memorama" })
			Scene(name, () => { });

		// Values an earlier play saved.
		foreach (var a in args) {
			// The count of 2 keeps any later '=' in the value: "a=b=c" gives key "a" and value
			// "b=c".
			var kv = a.Split('=', 2);
			if (kv.Length < 2)
				continue;
			// Digits are stored as an int, so "Marcador Sopa=7" is read back by GetInt as 7, while
			// GetString on that key gives "".
			if (int.TryParse(kv[1], out var i))
				PlayerPrefs.SetInt(kv[0], i);
			else
				PlayerPrefs.SetString(kv[0], kv[1]);
		}
		// LoadLevel only marks the load as pending; Settle's frames carry it out.
		Application.LoadLevel("Home_Master");
		Settle("start");
		foreach (var a in args)
			Act(a);
	}

	// click:NAME or wait:SECONDS, then what the screen holds.
	public static void Act(string a) {
		if (a.StartsWith("click:")) {
			Engine.Click(a.Substring(6));
			Settle(a);
		}
		else if (a.StartsWith("wait:")) {
			// Waits run in 0.1 second frames, rounded to the nearest even count on a tie:
			// "wait:0.6" gives 6 frames, "wait:0.25" gives 2 and "wait:0.04" gives none. A value
			// that isn't a number makes float.Parse throw.
			for (var n = Math.Round(float.Parse(a.Substring(5)) * 10); n > 0; n--)
				Engine.Frame(0.1f);
			Show(a);
		}
	}

	// The rest of the frame the click came in, where a load takes effect, and the next one.
	static void Settle(string action) {
		// Both frames are zero-length, so game time stays put. The first runs Start and Update and
		// carries out any load the click queued. The second runs Start and Update on the objects
		// of the new scene.
		Engine.Frame(0);
		Engine.Frame(0);
		Show(action);
	}

	/// <summary>
	/// Only objects active in the hierarchy are printed, in the order they were created, each with
	/// the text, art, colour and sound it has.
	/// </summary>
	static void Show(string action) {
		Console.WriteLine("> " + action);
		foreach (var o in Engine.objects) {
			if (!o.activeInHierarchy)
				continue;
			var s = "  " + o.name;
			var text = o.GetComponent<GUIText>();
			if (text != null)
				s += $" \"{text.text}\" size {text.fontSize} {text.color}";
			var r = o.GetComponent<Renderer>();
			// SpriteRenderer derives from Renderer, so it has to be tested first, or its sprite
			// would never be printed.
			if (r is SpriteRenderer sprite)
				s += $" sprite {sprite.sprite?.name} width {o.transform.localScale.x} at ({o.transform.position.x}, {o.transform.position.y})";
			else if (r != null)
				s += " material " + r.material?.name;
			var texture = o.GetComponent<GUITexture>();
			if (texture != null)
				s += " " + texture.color;
			var audio = o.GetComponent<AudioSource>();
			if (audio != null)
				s += (audio.isPlaying ? " playing " + audio.clip.name : "") + " volume " + audio.volume;
			Console.WriteLine(s);
		}
	}

	static void Scene(string name, Action build) {
		// Each load prints the scene's name before building it. Registering a name again replaces
		// its builder.
		Engine.scenes[name] = () => {
			Console.WriteLine("Scene " + name);
			build();
		};
	}

	/// <summary>
	/// The placeholder sprites and materials are named after the field they fill, so Show and the
	/// tests can tell them apart by name.
	/// </summary>
	static void Hub() {
		foreach (var name in new[] { "Jump", "Memorama", "Sopa", "Monedas" }) {
			var button = new GameObject(name);
			button.AddComponent<Animation>();
			button.AddComponent<MasterButton>();
		}
		foreach (var name in new[] { "JumpMain", "SopaMain", "MemoMain", "CoinMain", "Slider" })
			new GameObject(name).AddComponent<IconMaster>();
		var animals = new GameObject("Animals");
		animals.AddComponent<SpriteRenderer>();
		var menu = animals.AddComponent<MenuMaster>();
		menu.grillo = new Sprite { name = "grillo" };
		menu.pata = new Sprite { name = "pata" };
		menu.puerco = new Sprite { name = "puerco" };
		menu.raton = new Sprite { name = "raton" };
		var slides = new GameObject("Slide");
		slides.AddComponent<Renderer>();
		var show = slides.AddComponent<slide>();
		show.figure_1 = new Material { name = "figure_1" };
		show.figure_2 = new Material { name = "figure_2" };
		show.figure_3 = new Material { name = "figure_3" };
		show.figure_4 = new Material { name = "figure_4" };
	}

	static void Levels(GameObject parent) {
		foreach (var name in new[] { "facil", "medio", "dificil" }) {
			var button = new GameObject(name);
			// With no parent, transform.parent stays null. With one, the button is active only
			// while its parent is.
			button.transform.parent = parent?.transform;
			Audio(button);
			button.AddComponent<Botones_level>();
		}
	}

	static void Level() {
		var camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		Audio(camera);
		var board = camera.AddComponent<Repetidor>();
		var end = camera.AddComponent<Findeljuego>();
		camera.AddComponent<RandomGen>();
		var score = new GameObject("Score");
		var counter = score.AddComponent<Contador>();
		counter.monedas_sopa = score.AddComponent<GUIText>();
		// The score's own sound source becomes num, the same source the tests read as Score's
		// AudioSource.
		counter.num = Audio(score);
		end.ScoreSopa = score;
		var letter = new GameObject("Letra");
		letter.AddComponent<SpriteRenderer>();
		letter.AddComponent<Letras>();
		// The Letra object stays in the scene as the template itself, so it counts among the
		// objects that hold Letras.
		board.clones = letter;
		var bar = new GameObject("Tiempo");
		bar.AddComponent<SpriteRenderer>();
		bar.AddComponent<Color_Delta_T>();
		var menu = new GameObject("Menu_Pausa");
		menu.AddComponent<GUITexture>();
		menu.AddComponent<BackSopa>();
		// Under Menu_Pausa, the level buttons can be clicked only while the menu is active, since
		// Engine.Click skips inactive objects.
		Levels(menu);
		var pause = new GameObject("Pausa");
		Audio(pause);
		pause.AddComponent<Pausa>().Menu_Pausa = menu;
	}

	static void Coins() {
		var memorama = new GameObject("memorama").AddComponent<GUIText>();
		var jumper = new GameObject("jumper").AddComponent<GUIText>();
		var sopa = new GameObject("sopa").AddComponent<GUIText>();
		var total = new GameObject("total").AddComponent<GUIText>();
		var coins = new GameObject("Coins").AddComponent<ScoreMonedas>();
		coins.memorama = memorama;
		coins.jumper = jumper;
		coins.sopa = sopa;
		coins.total = total;
		new GameObject("Return").AddComponent<ReturnMonedas>();
	}

	static AudioSource Audio(GameObject o) {
		// Each clip is one second long, so Play keeps isPlaying true for one second of real time.
		var audio = o.AddComponent<AudioSource>();
		audio.clip = new AudioClip { name = "clip" };
		return audio;
	}
}
