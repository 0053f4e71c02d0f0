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

	[Fact]
	public void G1_TheSelectedLevelIsSetUpAndTheIntroHandsOverToThePlayer()
	{
		PlayerSelection_Script.Z = 2;
		ActiveObjects level = Level(1, out _);
		level.player.AddComponent<Renderer>();
		level.player.AddComponent<gamePlaySelecctedWolf>();
		Host.Frame(0.05f);
		Assert.Equal(new[] { "Level2" }, level.startScene.Where(s => s.activeSelf).Select(s => s.name));
		Assert.Equal(130, BombDisposeTimer.activationTime);
		Assert.Equal((1f, 1f), (level.player.transform.position.x, level.initialCamera.transform.position.x));
		Assert.Equal("wolfTex_02", level.player.GetComponent<Renderer>().material.mainTexture.name);
		Assert.True(level.initialCamera.activeSelf);
		Assert.False(level.player.activeSelf || level.gamePlay.activeSelf);
		Run(3.1f);
		Assert.False(level.initialCamera.activeSelf);
		Assert.True(level.player.activeSelf && level.gamePlay.activeSelf && GuiController.findkutta);
	}

	[Fact]
	public void ActiveObjects_EachLevelSetsItsCountdownAndShowsOnlyItsScene()
	{
		int[] seconds = { 35, 130, 50, 60, 50, 60, 75, 90, 50, 100, 100, 100 };
		for (int i = 0; i < 12; i++)
		{
			Host.Reset();
			ActiveObjects level = Level(i, out _);
			Host.Frame(0.05f);
			Assert.Equal(seconds[i], BombDisposeTimer.activationTime);
			Assert.Equal(new[] { "Level" + (i + 1) }, level.startScene.Where(s => s.activeSelf).Select(s => s.name));
		}
	}

	[Fact]
	public void TheCountdownAndTheJoystickTimerStopAtGameOverOrMissionComplete()
	{
		Level(0, out Text countdown);
		Add<TimerForJoystick>("JoystickTimer");
		Run(5);
		JoystickEvent.joyStickPressed = true;
		GuiController.missionComplete = true;
		Run(3);
		Assert.Equal("33s", countdown.text);
		Assert.Equal(10, TimerForJoystick.timer);
		GuiController.missionComplete = false;
		GuiController.gameOver = true;
		Run(3);
		Assert.Equal("33s", countdown.text);
		Assert.Equal(10, TimerForJoystick.timer);
	}

	[Fact]
	public void G3_TheMissionClockShowsTheSecondsAndFreezesTimeAtTheLimit()
	{
		var clock = Add<TimerScript>("Clock");
		clock.ShowTimeText = Add<Text>("ClockText");
		clock.MissionOver = Obj("MissionOver", false);
		Host.Frame(0.05f);
		Assert.Contains(TimerScript.timeover, new[] { 60, 68, 75, 80, 90 });
		TimerScript.timeover = 5;
		Run(3.1f);
		Assert.Equal("3", clock.ShowTimeText.text);
		Assert.False(clock.MissionOver.activeSelf);
		Run(2);
		Assert.True(clock.MissionOver.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Run(2);
		Assert.Equal("5", clock.ShowTimeText.text);
	}

	[Fact]
	public void G4_TheJoystickDrivesItsTimerAndSwapsTheCameras()
	{
		Add<AttackRabbit>("Player").deadRabbit = new GameObject[0];
		GameObject dogCamera = Obj("DogCamera", x: 4);
		var idle = Add<CameraDogIdle>("IdleCamera");
		idle.dogMoveCamera = Obj("DogMoveCamera", false);
		var joystick = Add<JoystickEvent>("Joystick");
		Add<TimerForJoystick>("JoystickTimer");
		var off = Add<offthings>("Off", false);
		off.joystick = joystick.gameObject;
		off.radar = Obj("Radar");
		Host.Frame(0.05f);
		Assert.Equal(10, TimerForJoystick.timer);
		Assert.Equal(4, idle.transform.position.x);
		Assert.True(idle.dogMoveCamera.activeSelf);
		Assert.False(dogCamera.activeSelf);
		joystick.OnPointerDown(new UnityEngine.EventSystems.PointerEventData());
		Run(1);
		Assert.Equal(9, TimerForJoystick.timer, 1);
		Assert.True(dogCamera.activeSelf);
		Assert.False(idle.dogMoveCamera.activeSelf);
		joystick.OnPointerUp(new UnityEngine.EventSystems.PointerEventData());
		Host.Frame(0.05f);
		Assert.Equal(10, TimerForJoystick.timer);
		Assert.False(dogCamera.activeSelf);
		off.gameObject.SetActive(true);
		Assert.False(joystick.gameObject.activeSelf || off.radar.activeSelf);
	}
}
