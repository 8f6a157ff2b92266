/*
 * Drives the project's scripts through Host and checks what they leave behind: logged lines, saved
 * prefs, tags, positions, shown or hidden renderers and destroyed flags. Each Host.Load resets the
 * static scene, log, coroutines, prefs and clock, so each run starts from nothing. Run hands the
 * whole step list to Host.Run, which applies prefs and tags first, then calls Start, then the rest
 * in order. Start applies only setup steps and calls Start, leaving the test to call Do between
 * assertions while the clock moves.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene, clock and prefs are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// Host.Run returns 1 for an unknown script or any step outside the step grammar, so a typo
	/// fails here.
	/// </summary>
	static void Run(params string[] args)
	{
		Assert.Equal(0, Host.Run(args));
	}

	/// <summary>
	/// Load gives null for a name that is not a MonoBehaviour type in the project. Do does not
	/// check the grammar: a step that matches nothing prints its line and changes nothing.
	/// </summary>
	static Host Start(string script, params string[] setup)
	{
		Host host = Host.Load(script);
		foreach (string step in setup)
		{
			host.Do(step);
		}
		host.Begin();
		return host;
	}

	/// <summary>
	/// Counts exact, whole-line matches in this run's log, so an action done twice counts 2.
	/// </summary>
	static int Said(string line)
	{
		return Engine.lines.Count(l => l == line);
	}

	/// <summary>
	/// Find returns the first object with that name, destroyed or not; this reads only the Renderer
	/// flag, which Place and the host's own object always have.
	/// </summary>
	static bool Shown(string name)
	{
		return Host.Find(name).GetComponent<Renderer>().enabled;
	}

	[Fact]
	public void MenuStartsAnUnlockedLevel()
	{
		// The rank=2 setup step is applied before Start wherever it sits in the list. A click
		// lands on the named object's position; placeholders sit 2 apart on x and a ray hits
		// within 0.5, so only that object is hit.
		Run("menuIntro", "rank=2", "click:start2");
		Assert.Equal("start2", Host.Find("needRankC").tag);
		Assert.Equal(2, PlayerPrefs.GetInt("fase"));
		Assert.Equal(Host.Find("posicaoPortaACW").transform.position, Host.Find("portaAk(Clone)").transform.position);
		Assert.Equal(1, Said("LoadLevelAsync cenario2"));
	}

	[Theory]
	[InlineData(0, false)]
	[InlineData(1, true)]
	[InlineData(2, false)]
	public void MenuCountsLaunchesAndAsksForARatingOnTheSecond(int launches, bool prompt)
	{
		Run("menuIntro", "start=" + launches);
		Assert.Equal(launches + 1, PlayerPrefs.GetInt("start"));
		// Rows 0, 1 and 2 become saved counts 1, 2 and 3; only the second launch keeps the prompt
		// objects alive.
		Assert.All(new[] { "rate", "yes", "NoButton" }, name => Assert.Equal(!prompt, Host.Find(name).destroyed));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void MenuShowsRanksAndUnlocksLevelsByTheSavedRank(int rank)
	{
		Run("menuIntro", "rank=" + rank);
		string[] tiers = { "D", "C", "B", "A" };
		for (int tier = 0; tier < 4; tier++)
		{
			foreach (string marker in new[] { "rank", "rank" + tiers[tier], "rank" + tiers[tier] + tiers[tier] })
			{
				// Markers per tier are rankX, rankXX and rankXXX. For rank 2, tiers D and C are
				// shown and B and A hidden.
				Assert.Equal(rank > tier, Shown(marker + tiers[tier]));
			}
		}
		Assert.Equal(rank >= 2, Shown("start2"));
		// With &&, an unlocked level needs only one of the two lock signs hidden.
		Assert.Equal(rank < 2, Shown("needRankC") && Shown("proibido2"));
		Assert.Equal(rank >= 3, Shown("start3"));
		Assert.Equal(rank < 3, Shown("needRankB") && Shown("proibido3"));
	}

	[Fact]
	public void MenuLockedLevelSignStartsNothing()
	{
		// At rank 2, the level-3 sign and button start nothing. The level-2 sign, retagged start2
		// as the first test shows, starts level 2 once, two seconds after the earlier clicks.
		Run("menuIntro", "rank=2", "click:needRankB", "click:start3", "wait:2", "click:needRankC");
		Assert.Equal(2, PlayerPrefs.GetInt("fase"));
		Assert.Equal(0, Said("LoadLevel cenario3"));
		Assert.Equal(1, Said("LoadLevelAsync cenario2"));
	}

	[Fact]
	public void MenuPlayTap()
	{
		Run("menuIntro", "click:play");
		Assert.Equal(1, Said("PlayOneShot select"));
		Assert.Equal(1, Said("Animation.Play PlayToAk (animacao1)"));
	}

	[Theory]
	[InlineData("yes", "yes", 1)]
	[InlineData("NoButton", "no", 0)]
	public void MenuRatingAnswerClosesThePrompt(string button, string tag, int storePages)
	{
		// Start=1 makes the prompt appear. The tag step retags the button before Start, so the
		// script sees that tag on the click.
		Run("menuIntro", "start=1", "tag:" + button + "=" + tag, "click:" + button);
		Assert.Equal(storePages, Said("OpenURL market://details?id=com.examplestudio.war.shooter"));
		Assert.All(new[] { "rate", "yes", "NoButton" }, name => Assert.True(Host.Find(name).destroyed));
	}

	[Theory]
	[InlineData("b1", "BackAnimation1", 0)]
	[InlineData("f1", "ForwardAnimation1", 0)]
	[InlineData("f2", "ForwardAnimation2", 0)]
	[InlineData("b2", "BackAnimation2", 0)]
	[InlineData("b3", "BackAnimation3", 0)]
	[InlineData("credit", "credit", 1)]
	[InlineData("exitCredit", "exitCredit", 1)]
	public void MenuTapPlaysItsAnimation(string tag, string clip, int sounds)
	{
		// A clicked name with no object in the scene gets a fresh placeholder tagged with that
		// name.
		Run("menuIntro", "click:" + tag);
		Assert.Equal(1, Said("Animation.Play " + tag + " (" + clip + ")"));
		Assert.Equal(sounds, Said("PlayOneShot select"));
	}

	[Theory]
	[InlineData("start1", 1, "posicaoPortaAk", "cenario1")]
	[InlineData("start3", 3, "posicaoPortaMP", "cenario3")]
	public void MenuStartsLevelsOneAndThreeAfterTwoSeconds(string button, int level, string door, string scene)
	{
		Host host = Start("menuIntro", "rank=3");
		host.Do("click:" + button);
		Assert.Equal(level, PlayerPrefs.GetInt("fase"));
		Assert.Equal(1, Said("PlayOneShot porta"));
		Assert.Equal(Host.Find(door).transform.position, Host.Find("portaAk(Clone)").transform.position);
		// The click happens at 0 s and the load is due at 2 s: nothing at 1.9 s, once at 2.9 s.
		host.Do("wait:1.9");
		Assert.Equal(0, Said("LoadLevel " + scene));
		host.Do("wait:1");
		Assert.Equal(1, Said("LoadLevel " + scene));
	}

	[Theory]
	[InlineData("pontosFase1", 5, 0, "rankC", 2)]
	[InlineData("pontosFase1", 4, 0, "rankD", 1)]
	[InlineData("pontosFase1", 5, 4, "rankC", 4)]
	[InlineData("pontosFase2", 7, 0, "rankB", 3)]
	[InlineData("pontosFase2", 5, 0, "rankC", 2)]
	[InlineData("pontosFase2", 4, 0, "rankD", 1)]
	[InlineData("pontosFase2", 7, 4, "rankB", 4)]
	[InlineData("pontosFase3", 10, 0, "rankA", 4)]
	[InlineData("pontosFase3", 7, 0, "rankB", 3)]
	[InlineData("pontosFase3", 5, 0, "rankC", 2)]
	[InlineData("pontosFase3", 4, 0, "rankD", 1)]
	[InlineData("pontosFase3", 4, 2, "rankD", 2)]
	public void ScoreScreenShowsTheLinesThenTheRankByKeys(string screen, int keys, int savedRank, string shown, int rank)
	{
		// Setup prefs are saved before Start, so the script reads them there.
		Host host = Start(screen, "chave=" + keys, "inimigoM=9", "rank=" + savedRank);
		GUIText[] lines = { Host.Find("chaves").GetComponent<GUIText>(), Host.Find("inimigos").GetComponent<GUIText>(), Host.Find("arma").GetComponent<GUIText>() };
		for (int shownLines = 0; shownLines <= 3; shownLines++)
		{
			// One line appears each 0.5 s: 0 at 0 s, then 1, 2 and 3 by 1.5 s. The loop ends with
			// the clock at 2 s.
			Assert.Equal(shownLines, lines.Count(line => line.text != null));
			host.Do("wait:0.5");
		}
		Assert.Equal("Keys : " + keys, lines[0].text);
		Assert.Equal("Enemies Defeated : 9", lines[1].text);
		Assert.StartsWith("Weapon : ", lines[2].text);
		// Exactly one rank object is shown; names that a screen lacks are skipped.
		Assert.Equal(new[] { "rankA", "rankB", "rankC", "rankD" }.Where(r => Host.Find(r) != null && Shown(r)), new[] { shown });
		// The saved rank only rises. Five keys show C on screen 1 but leave a saved 4; four keys
		// on screen 3 show D and keep a saved 2.
		Assert.Equal(rank, PlayerPrefs.GetInt("rank"));
	}

	[Theory]
	[InlineData("pontosFase1", "cenario1")]
	[InlineData("pontosFase2", "cenario2")]
	[InlineData("pontosFase3", "cenario3")]
	public void ScoreScreenButtons(string screen, string level)
	{
		// The two-second wait lets all three lines appear before the buttons are clicked.
		Run(screen, "wait:2", "click:retry", "click:menu", "click:exit");
		Assert.All(new[] { "chaves", "inimigos", "arma" }, name => Assert.Equal("", Host.Find(name).GetComponent<GUIText>().text));
		Assert.Equal(2, Said("PlayOneShot somPorta"));
		Assert.Equal(2, Engine.objects.Count(o => o.name == "porta(Clone)" && o.transform.position.Equals(Host.Find("posicaoPorta").transform.position)));
		Assert.Equal(1, Said("LoadLevelAsync " + level));
		Assert.Equal(1, Said("LoadLevelAsync intro"));
		Assert.Equal(1, Said("PlayOneShot select"));
		Assert.Equal(1, Said("Quit"));
	}

	[Theory]
	[InlineData("danoHeroi2", "pontosFase2")]
	[InlineData("danoHeroi3", "pontosFase3")]
	public void PlayerLosesLivesAndEndsTheLevelOnTheHundredAndFirstBullet(string script, string scores)
	{
		Host host = Start(script, "vida=2", "chave=4", "inimigoM=3");
		// Start resets lives to 5 and keys and kills to 0, overriding the setup values.
		Assert.Equal(new[] { 5, 0, 0 }, new[] { "vida", "chave", "inimigoM" }.Select(PlayerPrefs.GetInt));
		// Key entries never cost a life. Bullets 1 to 11 do no harm; the 12th takes a life and
		// shows the damage screen for under 0.3 s.
		host.Do("enter:key*101");
		host.Do("enter:bala*11");
		Assert.Equal(5, PlayerPrefs.GetInt("vida"));
		Assert.False(Shown("telaDano"));
		host.Do("enter:bala");
		Assert.Equal(4, PlayerPrefs.GetInt("vida"));
		Assert.True(Shown("telaDano"));
		host.Do("wait:0.3");
		Assert.False(Shown("telaDano"));
		int hits = 12;
		foreach (var (bullet, lives) in new[] { (32, 3), (52, 2), (72, 1), (100, 1) })
		{
			// Each pass sends only the difference, so the total reaches 32, 52, 72 and 100. After
			// 100, lives are still 1.
			host.Do("enter:bala*" + (bullet - hits));
			hits = bullet;
			Assert.Equal(lives, PlayerPrefs.GetInt("vida"));
		}
		Assert.Equal(0, Said("LoadLevel " + scores));
		// Five more bullets, 105 in all, end with 0 lives and one load of the score screen.
		host.Do("enter:bala*5");
		Assert.Equal(0, PlayerPrefs.GetInt("vida"));
		Assert.Equal(1, Said("LoadLevel " + scores));
	}

	[Fact]
	public void EnemyDiesOnTheFourthBullet()
	{
		Host host = Start("danoInimigo", "inimigoM=2");
		// Six bullets in two batches of three: alive after 3 and destroyed after 6. The kill count
		// rises once, from 2 to 3.
		host.Do("enter:bala*3");
		Assert.False(Host.Find("danoInimigo").destroyed);
		host.Do("enter:bala*3");
		Assert.True(Host.Find("danoInimigo").destroyed);
		Assert.Equal(Host.Find("posicaoColider").transform.position, Host.Find("inimigoMorto(Clone)").transform.position);
		Assert.Equal(3, PlayerPrefs.GetInt("inimigoM"));
	}

	[Theory]
	[InlineData("SoldierGroup1Trigger")]
	[InlineData("SoldierGroup4Trigger")]
	[InlineData("SoldierGroup7Trigger")]
	[InlineData("SoldierGroup9Trigger")]
	[InlineData("SoldierGroup12Trigger")]
	[InlineData("SoldierGroup16Trigger")]
	[InlineData("SoldierGroup18Trigger")]
	[InlineData("SoldierGroup22Trigger")]
	[InlineData("SoldierGroup25Trigger")]
	[InlineData("SoldierGroup32Trigger")]
	[InlineData("SoldierGroup34Trigger")]
	[InlineData("SoldierGroup37Trigger")]
	public void SpawnZoneMakesEachSoldierAtItsPointOnce(string zone)
	{
		Host host = Start(zone);
		// An entry tagged other than Player spawns nothing.
		host.Do("enter:inimigo");
		Assert.DoesNotContain(Engine.objects, o => o.name.EndsWith("(Clone)"));
		host.Do("enter:Player*2");
		string[] soldiers = host.script.GetType().GetFields().Select(f => f.Name).Where(n => n.StartsWith("soldado")).ToArray();
		// Two Player entries still give one clone per soldier field, so a zone spawns only once.
		Assert.Equal(soldiers.Length, Engine.objects.Count(o => o.name.EndsWith("(Clone)")));
		foreach (string soldier in soldiers)
		{
			// Each soldier field is paired with its spawn point by the number after the prefix.
			Vector3 point = Host.Find("SpawnPoint" + soldier.Substring("soldado".Length)).transform.position;
			Assert.Equal(point, Host.Find(soldier + "(Clone)").transform.position);
		}
	}

	[Fact]
	public void RadioPlaysOnEveryPlayerEntry()
	{
		Run("radio1", "enter:Player*3", "enter:inimigo");
		Assert.Equal(3, Said("PlayOneShot Som"));
	}

	[Theory]
	[InlineData("musicaIntro")]
	[InlineData("musicafase")]
	public void MusicPlaysOnceAtStart(string script)
	{
		Run(script, "wait:10");
		Assert.Equal(1, Said("PlayOneShot musica"));
	}

	[Fact]
	public void TimedObjects()
	{
		// Every Start resets the scene, so each Find sees only the newest script's objects. The
		// three scripts act between 1.7 and 1.9 s, 0.4 and 0.6 s, and 19 and 20 s.
		Host host = Start("morteefeito");
		Assert.Equal(1, Said("PlayOneShot somMorte"));
		host.Do("wait:1.7");
		Assert.False(Host.Find("morteefeito").destroyed);
		host.Do("wait:0.2");
		Assert.True(Host.Find("morteefeito").destroyed);

		host = Start("destroiObjeto");
		host.Do("wait:0.4");
		Assert.False(Host.Find("destroiObjeto").destroyed);
		host.Do("wait:0.2");
		Assert.True(Host.Find("destroiObjeto").destroyed);

		host = Start("liberarlevel");
		host.Do("wait:19");
		Assert.False(Shown("liberarlevel"));
		host.Do("wait:1");
		Assert.True(Shown("liberarlevel"));
	}

	[Theory]
	[InlineData("loadLevel1", "LoadLevelAsync cenario1")]
	[InlineData("exit", "Quit")]
	[InlineData("morePromotion", "MoreGamers.banner Tiny: ad stand-in, no ad is shown")]
	public void ScriptActsAtStart(string script, string line)
	{
		Run(script);
		Assert.Equal(1, Said(line));
	}

	[Theory]
	[InlineData("golf", "market://details?id=com.seltavex.golf")]
	[InlineData("arma3d", "market://details?id=com.seltavex.armas3dgunshot")]
	[InlineData("shooter2", "market://details?id=com.seltavex.sniper.shooting")]
	[InlineData("formiga", "market://details?id=com.fenbedex.antsmasher")]
	[InlineData("menu", null)]
	public void PromoTapOpensItsStorePage(string tag, string url)
	{
		Run("selecionarAds", "click:" + tag);
		// A tap that opens a store page saves banner as 1; the menu tag opens nothing and leaves
		// 0.
		Assert.Equal(url == null ? 0 : 1, PlayerPrefs.GetInt("banner"));
		Assert.Equal(url == null ? new string[0] : new[] { "OpenURL " + url }, Engine.lines.Where(l => l.StartsWith("OpenURL")));
	}
}
