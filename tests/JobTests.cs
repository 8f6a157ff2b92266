using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene, clock and prefs are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	static void Run(params string[] args)
	{
		Assert.Equal(0, Host.Run(args));
	}

	static int Said(string line)
	{
		return Engine.lines.Count(l => l == line);
	}

	[Fact]
	public void MenuStartsAnUnlockedLevel()
	{
		Run("menuIntro", "rank=2", "click:start2");
		Assert.Equal("start2", Host.Find("needRankC").tag);
		Assert.Equal(2, PlayerPrefs.GetInt("fase"));
		Assert.False(Host.Find("portaAk(Clone)").destroyed);
		Assert.Equal(1, Said("LoadLevelAsync cenario2"));
	}
}
