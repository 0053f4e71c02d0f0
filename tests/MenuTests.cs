/*
 * Exercises the menu scripts on a Menu scene built by hand: Menu wires the wolf selection, the
 * level selection, Admanager and their panels, and passes the same main menu and Loading object to
 * both selection scripts. Each test then drives the scripts through button names, SendMessage
 * callbacks or direct calls, running 0.05-second frames between them. It checks active flags,
 * label texts, PlayerPrefs, statics, the scene Host was asked to load, and the calls recorded on
 * AndroidActivity. The ads, wolves and levels fields are set only by Menu, so any test using them
 * must call Menu first; M12 and M13 build their own objects instead.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Inherits World, whose constructor clears Host, PlayerPrefs and the scripts' statics before each
/// test, so values such as coins, purchases and LevelNum never carry over between tests.
/// </summary>
public class MenuTests : World
{
	Admanager ads;
	PlayerSelection_Script wolves;
	LevelSelection_Script levels;

	/// <summary>The Menu scene: the Canvas, Admanager, the wolf selection and the level selection.</summary>
	void Menu(bool wolvesShown = true)
	{
		// Nothing references this camera here; M7 finds it by name and checks where the level
		// selection's Back moves it.
		Obj("MainCamera");
		Add<GuiController>("Canvas").giftPanel = Obj("GiftPanel", false);
		ads = Add<Admanager>("Admanager");
		ads.VideoPanel = Obj("VideoPanel", false);
		ads.VideoPanelBlack = Obj("VideoPanelBlack", false);
		// wolvesShown picks which selection starts active; the level selection always gets the
		// opposite flag.
		wolves = Add<PlayerSelection_Script>("WolfSelection", wolvesShown);
		wolves.MyCamera = Obj("WolfCamera");
		wolves.mainmenu = Obj("MainMenu", false);
		wolves.camera1 = Obj("MenuCamera", false);
		// Three meshes, Wolf1 to Wolf3, indexed like BtnTxt and PriceTxt; World resets BIKEIndex
		// to 0, so browsing starts on the first.
		wolves.BIKEMeshObjs = Many("Wolf", 3);
		wolves.BIKEPriceDisplayText = Add<Text>("PriceDisplay");
		wolves.headingText = Add<Text>("Heading");
		wolves.totalScore = Add<Text>("Coins");
		wolves.speed = Add<Text>("Speed");
		wolves.Price = Add<Text>("Price");
		wolves.playButton = Obj("PlayButton");
		// Starts non-interactable so M1 can show that a press makes it interactable.
		wolves.playButton.AddComponent<Button>().interactable = false;
		wolves.PlayBtn = Add<Text>("PlayLabel");
		wolves.PlayBtn.transform.parent = wolves.playButton.transform;
		wolves.PlayBtn.text = "开始";
		// One entry per wolf: the first is free, the second is unlocked by a video, the third is
		// bought for 10000 coins.
		wolves.BtnTxt = new[] { "开始", "观看完整视频免费领取", "购买" };
		wolves.PriceTxt = new[] { "0", "0", "10000" };
		wolves.NotEnough = Obj("NotEnough", false);
		wolves.VideoADLevel = Obj("VideoADLevel", false);
		wolves.buyPopUpFailed = Obj("BuyFailed", false);
		// Starts hidden; it holds the wolf selection object so that M3 can see it reactivated
		// after Yes or No.
		var popup = Add<buyPopUP>("BuySuccess", false);
		popup.dogSelection = wolves.gameObject;
		popup.dogPriceText = Add<Text>("PopupPrice");
		wolves.buyPopUpSuccess = popup.gameObject;
		levels = Add<LevelSelection_Script>("LevelSelection", !wolvesShown);
		levels.GiftButton = Obj("GiftButton", false);
		// Many defaults to 12, giving Level1 to Level12 and Locked1 to Locked12, the same length
		// Open relies on.
		levels.UnLockedButton = Many("Level");
		levels.LockedButton = Many("Locked");
		levels.Menu = wolves.mainmenu;
		wolves.levelSelection = levels.gameObject;
		// The chained assignment gives both scripts the same hidden Loading object.
		levels.loading = wolves.loading = Add<Loading>("Loading", false).gameObject;
		Host.Frame(0.05f);
	}

	void Press(string button)
	{
		// Calls BtnController with the button's name rather than clicking a UI Button, then runs a
		// frame so per-frame label and mesh updates land before the asserts.
		wolves.BtnController(button);
		Host.Frame(0.05f);
	}

	/// <summary>
	/// One character per level: 'o' when the unlocked button is active and its locked overlay is
	/// not, else 'x'; "oxoxxxxxxxxx" means only levels 1 and 3 are open.
	/// </summary>
	string Open() => string.Concat(levels.UnLockedButton.Select((b, i) => b.activeSelf && !levels.LockedButton[i].activeSelf ? 'o' : 'x'));

	[Fact]
	public void M1_BrowsingShowsOneWolfWithItsLabelsAndTheCoinTotal()
	{
		Menu();
		// Coins are set after Menu, so the total shown can only come from the press's frame.
		PlayerPrefs.SetInt("TotalCoins", 1234);
		Press("Next");
		Assert.Equal(new[] { false, true, false }, wolves.BIKEMeshObjs.Select(m => m.activeSelf));
		Assert.Equal(("黄狼", "一般", "可选择", "观看完整视频免费领取"), (wolves.headingText.text, wolves.speed.text, wolves.Price.text, wolves.PlayBtn.text));
		Assert.True(wolves.playButton.GetComponent<Button>().interactable);
		Assert.Equal("拥有金币: 1234 金币", wolves.totalScore.text);
	}

	[Fact]
	public void PlayerSelection_NextAndPreviousWrapRoundBothEnds()
	{
		Menu();
		// Previous from the first wolf wraps to the third; the following Next wraps back to the
		// first.
		Press("Previous");
		Assert.Equal(("狼王", "价值: 10000 金币", "购买"), (wolves.headingText.text, wolves.Price.text, wolves.PlayBtn.text));
		Assert.True(wolves.BIKEMeshObjs[2].activeSelf);
		Press("Next");
		Assert.Equal(("狼崽", "默认", "开始"), (wolves.headingText.text, wolves.Price.text, wolves.PlayBtn.text));
		Assert.Equal(new[] { true, false, false }, wolves.BIKEMeshObjs.Select(m => m.activeSelf));
	}

	[Fact]
	public void M2_PlayBuysTheThirdWolfForTenThousandCoinsOnlyWhenThereAreEnough()
	{
		Menu();
		Press("Previous");
		// One coin short of the 10000 price: NotEnough shows, and both coins and the label stay as
		// they were.
		PlayerPrefs.SetInt("TotalCoins", 9999);
		Press("Play");
		Assert.True(wolves.NotEnough.activeSelf);
		Assert.Equal((9999, "购买"), (PlayerPrefs.GetInt("TotalCoins"), wolves.PlayBtn.text));
		// Exactly the price is enough: 10000 − 10000 leaves 0 and the label turns to the start
		// label.
		PlayerPrefs.SetInt("TotalCoins", 10000);
		Press("Play");
		Assert.Equal((0, "开始"), (PlayerPrefs.GetInt("TotalCoins"), wolves.PlayBtn.text));
		// Leaving and returning to the third wolf shows that the purchase persists.
		Press("Next");
		Press("Previous");
		Assert.Equal("开始", wolves.PlayBtn.text);
	}

	[Fact]
	public void M3_BuyOpensThePopupThatTakesThePriceOrTheFailedPopup()
	{
		Menu();
		Press("Next");
		// With no coins, Buy hides the selection behind the failed popup, and buyBack reverses
		// both.
		Press("Buy");
		Assert.True(wolves.buyPopUpFailed.activeSelf);
		Assert.False(wolves.gameObject.activeSelf);
		Press("buyBack");
		Assert.True(wolves.gameObject.activeSelf);
		Assert.False(wolves.buyPopUpFailed.activeSelf);
		PlayerPrefs.SetInt("TotalCoins", 3500);
		Press("Buy");
		var popup = wolves.buyPopUpSuccess.GetComponent<buyPopUP>();
		// The popup asks 3000 for this wolf: 3500 − 3000 leaves 500, and isBIKE1Purchased goes
		// from 0 to 1 only on Yes.
		Assert.Equal("价值: 3000 金币", popup.dogPriceText.text);
		popup.BtnController("No");
		Assert.True(wolves.gameObject.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("isBIKE1Purchased"));
		Press("Buy");
		popup.BtnController("Yes");
		Assert.Equal((500, 1), (PlayerPrefs.GetInt("TotalCoins"), PlayerPrefs.GetInt("isBIKE1Purchased")));
		Assert.True(wolves.gameObject.activeSelf);
		Assert.False(popup.gameObject.activeSelf);
	}

	[Fact]
	public void M4_TheVideoUnlocksTheSecondWolfThroughTheActivity()
	{
		Menu();
		Press("Next");
		Press("Play");
		// Play on the video wolf records the WolfVideoAD request and does not open the levels
		// until the callback arrives.
		Assert.Equal(new[] { "WolfVideoAD" }, AndroidActivity.Calls);
		Assert.False(levels.gameObject.activeSelf);
		wolves.gameObject.SendMessage("WolfVideoAD_CallBack");
		Press("Next");
		Press("Previous");
		Assert.Equal("开始", wolves.PlayBtn.text);
		Press("Play");
		Assert.True(levels.gameObject.activeSelf);
	}

	[Fact]
	public void M5_PlayOpensLevelsBackReturnsToTheMenuAndEscapeLoadsMenu()
	{
		Menu();
		// Num "2" makes Play show VideoADLevel along with the levels; M6 sends "0" and gets the
		// gift button instead.
		ads.gameObject.SendMessage("GetNum_CallBack", "2");
		Press("Play");
		Assert.True(levels.gameObject.activeSelf && wolves.VideoADLevel.activeSelf);
		Assert.False(wolves.gameObject.activeSelf);
		// Play hid the selection, so it is shown again before Back is pressed.
		wolves.gameObject.SetActive(true);
		Press("Back");
		Assert.True(wolves.mainmenu.activeSelf && wolves.camera1.activeSelf && wolves.loading.activeSelf);
		Assert.False(wolves.gameObject.activeSelf || wolves.MyCamera.activeSelf);
		// The Play made no call; only Back recorded ShowAD.
		Assert.Equal(new[] { "ShowAD" }, AndroidActivity.Calls);
		wolves.loading.SetActive(false);
		wolves.gameObject.SetActive(true);
		Host.Key(KeyCode.Escape, false);
		Host.Frame(0.05f);
		Assert.Equal("Menu", Host.SceneAsked);
	}

	[Fact]
	public void M6_LevelsOpenByFlagAndByLevelNumAndTheGiftShowsForNumZero()
	{
		// Level3 set to 1 opens level 3, while Level4 set to 2 leaves level 4 locked; level 1 is
		// open with LevelNum 0.
		PlayerPrefs.SetInt("Level3", 1);
		PlayerPrefs.SetInt("Level4", 2);
		Menu();
		ads.gameObject.SendMessage("GetNum_CallBack", "0");
		Press("Play");
		Assert.True(levels.GiftButton.activeSelf);
		Assert.Equal("oxoxxxxxxxxx", Open());
		// Setting the static and running one frame opens levels 1 to 5, so the buttons follow
		// LevelNum every frame.
		Admanager.LevelNum = 5;
		Host.Frame(0.05f);
		Assert.Equal("oooooxxxxxxx", Open());
	}

	[Fact]
	public void M7_ALevelButtonStoresTheLevelAndLoadsGamePlay()
	{
		Menu(false);
		// Back from the levels shows the menu and places MainCamera at (3.7, 18, 51.6) facing yaw
		// 180.
		levels.BtnController("Back");
		Assert.True(levels.Menu.activeSelf);
		Assert.False(levels.gameObject.activeSelf);
		Transform camera = GameObject.Find("MainCamera").transform;
		Assert.Equal(new Vector3(3.7f, 18f, 51.6f), camera.position);
		Assert.Equal(180, camera.eulerAngles.y, 3);
		levels.Back();
		Assert.Equal("Menu", Host.SceneAsked);
		Assert.Equal(new[] { "ShowAD" }, AndroidActivity.Calls);
		// The number in the button name is one-based and stored zero-based: "LevelSelection12"
		// stores 11.
		levels.BtnController("LevelSelection12");
		Assert.Equal(11, PlayerPrefs.GetInt("SelectLevel"));
		Assert.Equal("GamePlay", Host.SceneAsked);
		Host.Frame(0.05f);
		Assert.Null(GameObject.Find("Loading"));
		// Cleared so that the next assert can only pass if GamePlayLoading itself asks for
		// GamePlay.
		Host.SceneAsked = null;
		Add<GamePlayLoading>("GamePlayLoading");
		Host.Frame(0.05f);
		Assert.Equal("GamePlay", Host.SceneAsked);
	}

	[Fact]
	public void M8_TheStoreNeverPaysButItsCallbackUnlocksAllLevels()
	{
		Menu(false);
		var unlock = Add<UnlockPanelView>("UnlockPanel");
		unlock.OnClickBtn();
		// After a second the panel is hidden with AndroidPay recorded, but no level opens until
		// AndroidPay_CallBack, which opens all 12 and sets LevelNum to 12.
		Run(1);
		Assert.Equal(new[] { "AndroidPay" }, AndroidActivity.Calls);
		Assert.False(unlock.gameObject.activeSelf);
		Assert.Equal("oxxxxxxxxxxx", Open());
		ads.gameObject.SendMessage("AndroidPay_CallBack");
		Host.Frame(0.05f);
		Assert.Equal("oooooooooooo", Open());
		Assert.Equal((1, 12), (PlayerPrefs.GetInt("Level12"), Admanager.LevelNum));
	}

	[Fact]
	public void M9_AdRequestsHideTheirPanelAndCallTheActivityAndCloseOnlyHides()
	{
		Menu();
		ads.ShowAD();
		ads.ShowVideoAD();
		ads.ShowPauseAD();
		ads.WolfVideoAD();
		var coin = Add<AddCoinPanelView>("AddCoinPanel");
		var ten = Add<TenRewardPanelView>("TenRewardPanel");
		var video = Add<VideoPanelView>("VideoPanel");
		coin.VideoBtnClick();
		ten.VideoBtnClick();
		video.VideoBtn();
		// Calls keep request order; VideoPanelView.VideoBtn records ShowVideoAD, the same call as
		// ads.ShowVideoAD.
		Assert.Equal(new[] { "ShowAD", "ShowVideoAD", "ShowPauseAD", "WolfVideoAD", "VideoADMainMenu", "TenRewardVideoAD", "ShowVideoAD" }, AndroidActivity.Calls);
		Assert.False(coin.gameObject.activeSelf || ten.gameObject.activeSelf || video.gameObject.activeSelf);
		var unlock = Add<UnlockPanelView>("UnlockPanel");
		coin.gameObject.SetActive(true);
		video.gameObject.SetActive(true);
		// Cleared so Assert.Empty covers only the close methods, which hide their panels without
		// any call.
		AndroidActivity.Calls.Clear();
		coin.CloseBtnClick();
		video.CloseBtn();
		unlock.ClosePanel();
		Assert.Empty(AndroidActivity.Calls);
		Assert.False(coin.gameObject.activeSelf || video.gameObject.activeSelf || unlock.gameObject.activeSelf);
	}

	[Fact]
	public void M10_AdRewardCallbacks()
	{
		Menu();
		GameObject host = ads.gameObject;
		PlayerPrefs.SetInt("TotalCoins", 200);
		host.SendMessage("MenuAddCoin");
		// MenuAddCoin adds 500 (200 to 700) and AddTimeVideoAD adds 100000 (60 to 100060).
		Assert.Equal(700, PlayerPrefs.GetInt("TotalCoins"));
		TimerScript.timeover = 60;
		host.SendMessage("AddTimeVideoAD_CallBack");
		Assert.Equal(100060, TimerScript.timeover);
		GuiController.RewordCoin = 50;
		host.SendMessage("TenRewardVideoAD_CallBack");
		// RewordCoin goes from 50 to 100.
		Assert.Equal(100, GuiController.RewordCoin);
		host.SendMessage("GetNum_CallBack", "7");
		Assert.Equal("7", ads.Num);
		// "1" hides both panels, "0" shows only VideoPanel, "2" shows the black one.
		host.SendMessage("ShowVideoPanel", "1");
		Assert.False(ads.VideoPanel.activeSelf || ads.VideoPanelBlack.activeSelf);
		host.SendMessage("ShowVideoPanel", "0");
		Assert.True(ads.VideoPanel.activeSelf);
		Assert.False(ads.VideoPanelBlack.activeSelf);
		host.SendMessage("ShowVideoPanel", "2");
		Assert.True(ads.VideoPanelBlack.activeSelf);
		var addTimer = Add<AddtimerBtnView>("AddTimerButton");
		addTimer.VideoADTime = Obj("VideoADTime", false);
		addTimer.AddBtnClick();
		Assert.True(addTimer.VideoADTime.activeSelf);
	}

	[Fact]
	public void M11_HostOpensTheGiftAndTipsPanelsAndJumpsToTheMainScene()
	{
		Menu();
		GameObject tipsPanel = Add<TipsPanelView>("TipsPanel", false).gameObject;
		// TipsPanel starts hidden under Tips, and a frame runs before the messages are sent.
		tipsPanel.transform.parent = Add<Tips>("Tips").transform;
		Host.Frame(0.05f);
		ads.gameObject.SendMessage("ShowGiftPanel");
		Assert.True(GameObject.Find("Canvas").GetComponent<GuiController>().giftPanel.activeSelf);
		ads.gameObject.SendMessage("ShowTipsPanel");
		Assert.True(tipsPanel.activeSelf);
		tipsPanel.GetComponent<TipsPanelView>().OnClick();
		Assert.False(tipsPanel.activeSelf);
		ads.gameObject.SendMessage("JumpMianScene");
		// JumpMianScene asks for the scene named "1".
		Assert.Equal("1", Host.SceneAsked);
	}

	[Fact]
	public void M12_VolumePausesAllAudioAndASecondPressResumes()
	{
		// Needs no Menu: Change toggles AudioListener.pause and swaps which of On and Off is
		// active.
		var volume = Add<Volume>("Volume");
		volume.On = Obj("On");
		volume.Off = Obj("Off", false);
		volume.Change();
		Assert.True(AudioListener.pause && volume.Off.activeSelf);
		Assert.False(volume.On.activeSelf);
		volume.Change();
		Assert.False(AudioListener.pause || volume.Off.activeSelf);
		Assert.True(volume.On.activeSelf);
	}

	[Fact]
	public void M13_ModeSelectionRaycastsReleasesOnAModeAndPressesOnBack()
	{
		var sound = Add<SoundController>("Sound");
		sound.gameObject.AddComponent<AudioSource>();
		sound.clickSound = new AudioClip();
		var modes = Add<mode_Selection>("ModeSelection");
		modes.uiCamera = Add<Camera>("UICamera");
		modes.levelSelection = Obj("LevelSelection", false);
		modes.LadingSpin = Obj("Spinner", false);
		// BACK and OneWay sit 3 units left and right of centre, 10 units ahead of the UI camera,
		// with colliders for the raycast.
		Obj("BACK", x: -3, z: 10).AddComponent<BoxCollider>();
		Obj("OneWay", x: 3, z: 10).AddComponent<BoxCollider>();
		// 3 units right of the centre: 324 pixels on a 1080-pixel-high screen.
		Host.SetMouse(new Vector3(960 + 324, 540, 0));
		Host.Key(KeyCode.Mouse0, false);
		Host.Frame(0.05f);
		// Releasing over OneWay stores its name in mode_Name, shows the spinner and hides the mode
		// selection.
		Assert.Equal("OneWay", mode_Selection.mode_Name);
		Assert.True(modes.LadingSpin.activeSelf);
		Assert.False(modes.gameObject.activeSelf);
		// The release hid the selection, so it is shown again for the BACK press.
		modes.gameObject.SetActive(true);
		Host.SetMouse(new Vector3(960 - 324, 540, 0));
		Host.Key(KeyCode.Mouse0, true);
		Host.Frame(0.05f);
		Assert.True(modes.levelSelection.activeSelf);
		Assert.False(modes.gameObject.activeSelf);
		// The BACK press also sets the click sound as the AudioSource's clip.
		Assert.Same(sound.clickSound, sound.GetComponent<AudioSource>().clip);
	}
}
