// Plays the host's part, as Unity and a player would: lays out the objects that the Menu and
// GamePlay scene files would hold, presses the buttons the UI wires to the scripts, runs frames
// on the engine stand-in and prints what the player would see. Every result comes from the scripts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// ---- Menu scene, on a fresh install ----
GameObject Obj(string name, bool active = true, GameObject parent = null)
{
	// Each object is made active and then set to the state asked for, so one created with active
	// false is already off when the first frame runs.
	var o = new GameObject(name);
	o.SetActive(active);
	if (parent != null) o.transform.parent = parent.transform;
	return o;
}
Text Label(string name, GameObject parent = null) => Obj(name, true, parent).AddComponent<Text>();

Obj("Canvas").AddComponent<GuiController>();
var ads = Obj("Admanager").AddComponent<Admanager>();
ads.VideoPanel = Obj("VideoPanel", false);
ads.VideoPanelBlack = Obj("VideoPanelBlack", false);
Obj("MainCamera");

var wolves = Obj("WolfSelection").AddComponent<PlayerSelection_Script>();
wolves.MyCamera = Obj("WolfCamera");
wolves.mainmenu = Obj("MainMenu", false);
wolves.camera1 = Obj("MenuCamera", false);
// All three meshes start hidden; Press later reads the one active mesh with Single, which throws
// unless exactly one is active after the scripts have run.
wolves.BIKEMeshObjs = new[] { Obj("WolfMesh1", false), Obj("WolfMesh2", false), Obj("WolfMesh3", false) };
wolves.BIKEPriceDisplayText = Label("PriceDisplay");
wolves.headingText = Label("Heading");
wolves.totalScore = Label("TotalCoins");
wolves.speed = Label("Speed");
wolves.Price = Label("Price");
wolves.buyButton = Obj("BuyButton");
wolves.playButton = Obj("PlayButton");
wolves.playButton.AddComponent<Button>();
wolves.PlayBtn = Label("PlayLabel", wolves.playButton);
wolves.BtnTxt = new[] { "开始", "观看完整视频免费领取", "购买" };
wolves.PriceTxt = new[] { "0", "0", "10000" };
wolves.PlayBtn.text = wolves.BtnTxt[0];
wolves.NotEnough = Obj("NotEnough", false);
wolves.VideoADLevel = Obj("VideoADLevel", false);
wolves.buyPopUpFailed = Obj("BuyFailedPopup", false);
var popup = Obj("BuySuccessPopup", false).AddComponent<buyPopUP>();
popup.dogSelection = wolves.gameObject;
popup.dogPriceText = Label("PopupPrice");
wolves.buyPopUpSuccess = popup.gameObject;

var levels = Obj("LevelSelection", false).AddComponent<LevelSelection_Script>();
levels.GiftButton = Obj("GiftButton", false);
// Twelve open and twelve locked buttons, where index i stands for level i + 1.
levels.UnLockedButton = Enumerable.Range(1, 12).Select(i => Obj("Level" + i)).ToArray();
levels.LockedButton = Enumerable.Range(1, 12).Select(i => Obj("Level" + i + " locked")).ToArray();
levels.Menu = wolves.mainmenu;
wolves.levelSelection = levels.gameObject;
levels.loading = wolves.loading = Obj("Loading", false);
wolves.loading.AddComponent<Loading>();

void Press(string button)
{
	Console.WriteLine($"> {button}");
	// While level selection is active it takes every press; otherwise the wolf selection does.
	if (levels.gameObject.activeSelf) levels.BtnController(button); else wolves.BtnController(button);
	// One 0.05 s frame lets the scripts react before the state is printed.
	Host.Frame(0.05f);
	if (wolves.gameObject.activeSelf)
		Console.WriteLine($"  wolf: {wolves.headingText.text} ({wolves.BIKEMeshObjs.Single(m => m.activeSelf).name}), speed {wolves.speed.text}, {wolves.Price.text}; " +
			$"button {wolves.PlayBtn.text}; {wolves.totalScore.text}; not enough coins shown: {wolves.NotEnough.activeSelf}");
	if (levels.gameObject.activeSelf)
		Console.WriteLine("  level selection: " + string.Join(" ", levels.UnLockedButton.Select((b, i) => $"{i + 1}:{(b.activeSelf ? "open" : "locked")}")));
	if (Host.SceneAsked != null) Console.WriteLine($"  scene asked: {Host.SceneAsked}");
}

Console.WriteLine("== Menu scene, fresh install");
Host.Frame(0.05f);
// Next twice and Play, then Previous twice and Play, then the first level's button; each printed
// line shows the state one frame after that press.
Press("Next");
Press("Next");
Press("Play");
Press("Previous");
Press("Previous");
Press("Play");
Press("LevelSelection1");
// Exits with code 1 unless the menu asked for the GamePlay scene.
if (Host.SceneAsked != "GamePlay") return 1;

// ---- GamePlay scene, the level chosen above ----
Console.WriteLine($"== GamePlay scene, level {PlayerPrefs.GetInt("SelectLevel") + 1}");
// Cleared so that the menu's request is not taken for one made in this scene.
Host.SceneAsked = null;
// A new GuiController, whose Start resets the static flags that the menu scene left set.
Obj("Canvas").AddComponent<GuiController>();
var setup = Obj("ActiveObjects").AddComponent<ActiveObjects>();
setup.delayTime = 3;
setup.startScene = Enumerable.Range(1, 12).Select(i => Obj("Level" + i + " scene")).ToArray();
setup.playerPos = Enumerable.Range(1, 12).Select(i => Obj("PlayerPoint" + i)).ToArray();
setup.initCamPos = Enumerable.Range(1, 12).Select(i => Obj("CameraPoint" + i)).ToArray();
// Player points sit 10 units apart along x: level 1's at (0, 0, 5), level 3's at (20, 0, 5).
for (int i = 0; i < 12; i++) setup.playerPos[i].transform.position = new Vector3(10 * i, 0, 5);
setup.initialCamera = Obj("IntroCamera");
setup.gamePlay = Obj("GamePlayUI", false);
setup.player = Obj("Player");
// Tagged so that GuiController's FindGameObjectWithTag finds it, which happens only while the
// player is active.
setup.player.tag = "Player";
setup.player.AddComponent<SniffingDetection>();
setup.player.AddComponent<Animation>();
setup.player.AddComponent<Renderer>();
setup.player.AddComponent<gamePlaySelecctedWolf>();
var timer = Obj("Timer").AddComponent<BombDisposeTimer>();
timer.gameObject.AddComponent<AudioSource>();
timer.sound = new AudioClip { name = "beep" };
timer.countdownTotalText = Label("Countdown");

Host.Frame(0.05f);
Console.WriteLine($"  level shown: {setup.startScene.Single(s => s.activeSelf).name}; intro camera: {setup.initialCamera.activeSelf}; player: {setup.player.activeSelf}");
Console.WriteLine($"  wolf texture: {setup.player.GetComponent<Renderer>().material.mainTexture?.name}");
float shown = 0;
// Runs until game over or 300 s of scaled level time; at timeScale 1 and 0.05 s a frame, that is
// at most 6000 frames.
while (!GuiController.gameOver && Time.timeSinceLevelLoad < 300)
{
	Host.Frame(0.05f);
	// shown holds the last 5 s mark printed, so the first frame at or past 5 s prints 5, and the
	// loop then waits for 10.
	if (Time.timeSinceLevelLoad >= shown + 5)
	{
		shown += 5;
		Console.WriteLine($"  {shown,3} s: countdown {timer.countdownTotalText.text ?? "-"}; player in play: {setup.player.activeSelf}");
	}
}
Console.WriteLine($"  game over: {GuiController.gameOver}, reason: {GuiController.strGameOverReason}");
// Exit code 0 only when the game ended; reaching the 300 s limit gives 1.
return GuiController.gameOver ? 0 : 1;
