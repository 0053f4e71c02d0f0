using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : World
{
	/// <summary>The GamePlay scene's level set-up: the Canvas, ActiveObjects, the player and the countdown.</summary>
	static ActiveObjects Level(int selectLevel, out Text countdown)
	{
		PlayerPrefs.SetInt("SelectLevel", selectLevel);
		Add<GuiController>("Canvas");
		var level = Add<ActiveObjects>("ActiveObjects");
		level.delayTime = 3;
		level.startScene = Many("Level");
		level.playerPos = Many("PlayerPoint");
		level.initCamPos = Many("CameraPoint");
		level.initialCamera = Obj("IntroCamera");
		level.gamePlay = Obj("GamePlay", false);
		level.player = Obj("Player", tag: "Player");
		level.player.AddComponent<SniffingDetection>();
		var timer = Add<BombDisposeTimer>("Timer");
		timer.gameObject.AddComponent<AudioSource>();
		countdown = timer.countdownTotalText = Add<Text>("Countdown");
		return level;
	}

	[Fact]
	public void G2_CountdownRunsFromTheLevelsTimeToTimeOverAndGameOver()
	{
		Level(0, out Text countdown);
		Run(3);
		Assert.Null(countdown.text);
		Run(1);
		Assert.Equal("34s", countdown.text);
		Run(20);
		Assert.Equal("14s", countdown.text);
		Run(15);
		Assert.Equal("Time Over!", GuiController.strGameOverReason);
		Assert.False(GuiController.gameOver);
		Run(2.1f);
		Assert.True(GuiController.gameOver);
	}
}
