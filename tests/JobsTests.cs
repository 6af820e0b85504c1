// One test a job of ../shared/JOBS.md, through the example's scenes and the player loop.
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test begins with Program.Main, whose Engine.Reset clears the static state the previous
/// test left.
/// </summary>
public class JobsTests {

	/// <summary>
	/// Returns the first object of that name, active or not, or null if there is none.
	/// </summary>
	static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

	/// <summary>
	/// Debug.Log and print write to Console.Error, so this captures what the scripts log from now
	/// on. The redirection is left in place afterwards.
	/// </summary>
	static StringWriter Log() {
		var log = new StringWriter();
		Console.SetError(log);
		return log;
	}

	[Theory]
	[InlineData("Jump", "Game_Jump")]
	[InlineData("Memorama", "1_home_memorama")]
	[InlineData("Sopa", "menu")]
	[InlineData("Monedas", "Monedas")]
	[InlineData("JumpMain", "Game_Jump")]
	[InlineData("SopaMain", "menu")]
	[InlineData("MemoMain", "1_home_memorama")]
	[InlineData("CoinMain", "Monedas")]
	[InlineData("Slider", "Home_Master")]
	public void HubButtonOrIconLoadsItsScene(string button, string scene) {
		Program.Main(new[] { "click:" + button });
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void UnmatchedHubButtonLoadsNothingAndLogsItsAnimation() {
		Program.Main(new string[0]);
		// After the rename the click still reaches the button's script, but no scene is expected
		// to load.
		Find("Jump").name = "Other";
		var log = Log();
		Program.Act("click:Other");
		Assert.Equal("Home_Master", Application.loadedLevelName);
		// Splitting on "False" gives one more part than there are matches: "aFalsebFalse" splits
		// into 3 parts, which counts 2.
		Assert.Equal(8, log.ToString().Split("False").Length - 1);
	}

	[Fact]
	public void AnimalsCycleAndRestartWhileALevelLoads() {
		// After Settle come 6 frames of 0.1 second; each later wait:3.2 adds 32 frames.
		Program.Main(new[] { "wait:0.6" });
		var animal = Find("Animals").GetComponent<SpriteRenderer>();
		foreach (var name in new[] { "grillo", "pata", "puerco", "raton", "grillo", "pata" }) {
			Assert.Equal(name, animal.sprite.name);
			Program.Act("wait:3.2");
		}
		// Clicking a game button is expected to send the animal back to the first sprite.
		Program.Act("click:Sopa");
		Assert.Equal("grillo", animal.sprite.name);
	}

	[Fact]
	public void SlideshowGoesRound() {
		Program.Main(new[] { "wait:3" });
		var slide = Find("Slide").GetComponent<Renderer>();
		foreach (var name in new[] { "figure_4", "figure_2", "figure_3", "figure_1", "figure_4", "figure_4", "figure_2" }) {
			Assert.Equal(name, slide.material.name);
			Program.Act("wait:6");
		}
	}

	[Theory]
	[InlineData("facil", 1, "GUIFacil")]
	[InlineData("medio", 2, "GUIMedio")]
	[InlineData("dificil", 3, "GUIDificil")]
	public void LevelButtonChoosesTheLevel(string button, int level, string scene) {
		// click:Pausa activates Menu_Pausa, as PauseStopsTime checks, so the level buttons under
		// it can be clicked again below.
		Program.Main(new[] { "click:Sopa", "click:" + button, "click:Pausa" });
		var click = Find(button).GetComponent<AudioSource>();
		var sound = Find("Score").GetComponent<AudioSource>();
		// These values are set for the click to overwrite, so the checks below see only what the
		// click itself wrote.
		PlayerPrefs.SetInt("Sopa Nivel", 0);
		PlayerPrefs.SetInt("Fin del juego", 1);
		Engine.Click(button);
		Assert.Equal(level, PlayerPrefs.GetInt("Sopa Nivel"));
		Assert.Equal(0, PlayerPrefs.GetInt("Fin del juego"));
		Assert.Equal("boton", PlayerPrefs.GetString("Ambiente"));
		Assert.Equal(11, PlayerPrefs.GetInt("Encontrados"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(click.isPlaying);
		// Update runs before the pending load, so the old Score object's clip changes before the
		// level scene replaces it.
		Engine.Frame(0);
		Assert.Equal("boton", sound.clip.name);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("facil", 60, 10)]
	[InlineData("medio", 45, 20)]
	[InlineData("dificil", 30, 30)]
	public void BoardHasTheLevelsLetters(string button, int time, int count) {
		Program.Main(new[] { "click:Sopa", "click:" + button });
		Assert.Equal(time, PlayerPrefs.GetInt("Tiempo"));
		var letters = Engine.objects.FindAll(o => o.GetComponent<Letras>() != null);
		Assert.Equal(count, letters.Count);
		foreach (var letter in letters) {
			// Each letter's name has to parse as an integer in range and match the name of its
			// sprite.
			Assert.InRange(int.Parse(letter.name), 10, 34);
			Assert.Equal(letter.name, letter.GetComponent<SpriteRenderer>().sprite.name);
			Assert.InRange(letter.transform.position.x, -14.3f, 14.3f);
			Assert.InRange(letter.transform.position.y, -26.7f, 10.5f);
		}
	}

	[Fact]
	public void NoLevelChosenGivesNoClone() {
		Program.Main(new string[0]);
		// The level loads with no level chosen. Of the two frames, the first carries out the load
		// and the second runs Start.
		Application.LoadLevel("GUIFacil");
		Program.Act("wait:0.2");
		Assert.Single(Engine.objects.FindAll(o => o.GetComponent<Letras>() != null));
	}

	[Theory]
	[InlineData("facil", 60, "Nivel1")]
	[InlineData("medio", 22.5, "Nivel2")]
	[InlineData("dificil", 10, "Nivel3")]
	public void TimeBarRunsOut(string button, double seconds, string sprite) {
		// For medio this is wait:11.25, which rounds to 112 frames, so the bar should be at half
		// width to one decimal place.
		Program.Main(new[] { "click:Sopa", "click:" + button, "wait:" + seconds / 2 });
		var bar = Find("Tiempo").transform;
		var end = Find("Main Camera").GetComponent<Findeljuego>();
		Assert.Equal(sprite, bar.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0.5, bar.localScale.x, 1);
		var log = Log();
		// Stopping 0.3 seconds short leaves the bar almost empty while the game is not yet over;
		// the next 0.5 seconds cross the end.
		Program.Act("wait:" + (seconds / 2 - 0.3));
		Assert.InRange(bar.localScale.x, 0, 0.05f);
		Assert.Equal(0, PlayerPrefs.GetInt("Fin del juego"));
		Program.Act("wait:0.5");
		Assert.Equal(1, PlayerPrefs.GetInt("Fin del juego"));
		Assert.Contains("Fin del Juego", log.ToString());
		Assert.True(end.bandera_final);
		Assert.Equal(1.95f, bar.localScale.x);
	}

	[Fact]
	public void GameEndsWhenTheBarRunsOut() {
		Program.Main(new[] { "click:Sopa", "click:dificil" });
		var score = Find("Score");
		Assert.Equal("perder", PlayerPrefs.GetString("fin"));
		var log = Log();
		Program.Act("wait:10.5");
		Assert.Equal("ganar", PlayerPrefs.GetString("fin"));
		Assert.Equal("win_lose", Application.loadedLevelName);
		Assert.False(score.activeSelf);
		// The log must hold a line that is exactly "0", not merely a line containing it.
		Assert.Contains("0", log.ToString().Split('\n'));
	}

	[Fact]
	public void ScoreShowsAndSoundsPlayOnce() {
		// The score is saved as the int 7 before the level loads.
		Program.Main(new[] { "Marcador Sopa=7", "click:Sopa", "click:facil" });
		var sound = Find("Score").GetComponent<AudioSource>();
		var music = Find("Main Camera").GetComponent<AudioSource>();
		Assert.Equal("Score: 7", Find("Score").GetComponent<GUIText>().text);
		Assert.Equal("encontrar1", sound.clip.name);
		Assert.Equal(0.2f, music.volume);
		Program.Act("wait:1.1");
		Assert.False(sound.isPlaying);
		// The clip lasts one second, so 1.1 seconds later the effect has stopped and the music is
		// expected back at full volume.
		Assert.Equal(1, music.volume);
		PlayerPrefs.SetString("Ambiente", "boton");
		Program.Act("wait:0.1");
		Assert.Equal("boton", sound.clip.name);
		Assert.Equal("null", PlayerPrefs.GetString("Ambiente"));
		Program.Act("wait:1.1");
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void PauseStopsTime() {
		Program.Main(new[] { "click:Sopa", "click:medio", "wait:5" });
		var menu = Find("Menu_Pausa");
		var bar = Find("Tiempo").transform;
		var width = bar.localScale.x;
		Assert.False(menu.activeSelf);
		Program.Act("click:Pausa");
		Assert.True(menu.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("Main Camera").GetComponent<RandomGen>().pausa);
		Assert.True(Find("Pausa").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("pausa", Find("Score").GetComponent<AudioSource>().clip.name);
		// Time.timeScale is 0, so game time stays at 5 and the bar keeps its width. The pause
		// sound still plays, because AudioSource counts real time.
		Program.Act("wait:5");
		Assert.Equal(5, Time.time, 1);
		Assert.Equal(width, bar.localScale.x);
	}

	[Fact]
	public void BackdropIsHalfGrey() {
		Program.Main(new[] { "click:Sopa", "click:facil" });
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), Find("Menu_Pausa").GetComponent<GUITexture>().color);
	}

	[Theory]
	[InlineData(4000, 5, 0.18039216f)]
	[InlineData(3999, 9, 0.45882353f)]
	public void CoinsAddUpAndTheTotalFadesIn(int sopa, int part, float red) {
		// A total of 15000 is expected to get font size 1170 / 5 = 234, and one of 14999 gets 1170
		// / 9 = 130.
		Program.Main(new[] { "monedas=6000", "Jumper=5000", "Monedas Sopa=" + sopa, "click:Monedas" });
		var total = Find("total").GetComponent<GUIText>();
		foreach (var (name, coins) in new[] { ("memorama", 6000), ("jumper", 5000), ("sopa", sopa) }) {
			Assert.Equal(coins.ToString(), Find(name).GetComponent<GUIText>().text);
			// 1170 / 13 = 90 for each game's count.
			Assert.Equal(Screen.width / 13, Find(name).GetComponent<GUIText>().fontSize);
		}
		Assert.Equal((11000 + sopa).ToString(), total.text);
		Assert.Equal(11000 + sopa, PlayerPrefs.GetInt("Monedas Total"));
		Assert.Equal(Screen.width / part, total.fontSize);
		Assert.Equal(red, total.color.r);
		Program.Act("wait:2");
		// The total's alpha is expected to reach 0.5 after 2 seconds and 1 after 4.
		Assert.Equal(0.5, total.color.a, 2);
		Program.Act("wait:2");
		Assert.Equal(1, total.color.a);
	}

	[Fact]
	public void ReturnGoesBackToTheHub() {
		Program.Main(new[] { "click:Monedas", "click:Return" });
		Assert.Equal("Home_Master", Application.loadedLevelName);
	}
}
