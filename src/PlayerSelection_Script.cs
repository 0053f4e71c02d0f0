/*
 * Drives a character selection screen in which Next and Previous step a static index through three
 * models and their labels, while Update keeps only the selected model visible and shows the coin
 * total from PlayerPrefs. UI buttons call BtnController with a name string, which moves the label
 * cursor Z and the model index BIKEIndex in step. The Play button's action is chosen by comparing
 * its current label text. Buying either deducts from the TotalCoins preference directly or opens
 * success and failure popups, and an ad callback relabels the second option.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PlayerSelection_Script : MonoBehaviour
{
	public GameObject buyButton;

	public GameObject playButton;

	public GameObject dogSelection;

	public GameObject buyPopUpSuccess;

	public GameObject buyPopUpFailed;

	public GameObject levelSelection;

	public GameObject MyCamera;

	public string animation_name;

	public GameObject[] BIKEMeshObjs;

	public Text BIKEPriceDisplayText;

	public Text headingText;

	public Text totalScore;

	public Text speed;

	public GameObject loading;

	public GameObject mainmenu;

	public GameObject camera1;

	public GameObject VideoADLevel;

	public GameObject NotEnough;

	/// <summary>
	/// Button labels indexed by Z; Play compares PlayBtn.text against these entries, so they must
	/// match its literal strings exactly.
	/// </summary>
	public string[] BtnTxt;

	public string[] PriceTxt;

	/// <summary>
	/// Label cursor, wrapped to 0..2 regardless of how many models exist; being static, it keeps
	/// its value when the screen is disabled and re-enabled.
	/// </summary>
	public static int Z;

	public Text Price;

	public Text PlayBtn;

	/// <summary>
	/// Index of the shown model, wrapped by BIKEMeshObjs.Length rather than by 2, so Z and this
	/// only stay aligned while the array holds three models.
	/// </summary>
	public static int BIKEIndex = 0;

	private void Start()
	{
		Time.timeScale = 1f;
	}

	private void OnEnable()
	{
		MyCamera.SetActive(true);
		// Update tests dogSelection.activeSelf, so pointing it at this object ties model
		// visibility to this screen being active.
		dogSelection = gameObject;
		// Only a non-default index carried over from an earlier visit shows the play button and
		// its model here; Update handles visibility on later frames.
		if (BIKEIndex != 0)
		{

			playButton.SetActive(true);
			if (BIKEIndex == 0)
			{
				BIKEMeshObjs[0].SetActive(true);
				BIKEMeshObjs[1].SetActive(false);
				BIKEMeshObjs[2].SetActive(false);
			}
			else if (BIKEIndex == 1)
			{
				BIKEMeshObjs[0].SetActive(false);
				BIKEMeshObjs[1].SetActive(true);
				BIKEMeshObjs[2].SetActive(false);
			}
			else if (BIKEIndex == 2)
			{
				BIKEMeshObjs[0].SetActive(false);
				BIKEMeshObjs[1].SetActive(false);
				BIKEMeshObjs[2].SetActive(true);
			}
		}
	}

	private void Update()
	{
		totalScore.text = "拥有金币: " + PlayerPrefs.GetInt("TotalCoins") + " 金币";
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			LevelSelection_Script.loadedLevelName = "Menu";
			loading.SetActive(true);
		}
		// Every frame, model visibility is resynchronised with BIKEIndex, which also hides the
		// model left active by showNextBIKE or showPreviousBIKE.
		if (dogSelection.activeSelf)
		{

            if (BIKEIndex == 0)
            {
                BIKEMeshObjs[0].SetActive(true);
                BIKEMeshObjs[1].SetActive(false);
                BIKEMeshObjs[2].SetActive(false);
            }
            else if (BIKEIndex == 1)
            {
                BIKEMeshObjs[0].SetActive(false);
                BIKEMeshObjs[1].SetActive(true);
                BIKEMeshObjs[2].SetActive(false);
            }
            else if (BIKEIndex == 2)
            {
                BIKEMeshObjs[0].SetActive(false);
                BIKEMeshObjs[1].SetActive(false);
                BIKEMeshObjs[2].SetActive(true);
            }
        }
		else
		{
			BIKEMeshObjs[0].SetActive(false);
			BIKEMeshObjs[1].SetActive(false);
			BIKEMeshObjs[2].SetActive(false);
		}
	}

	public void BtnController(string btnName)
	{
		switch (btnName)
		{
			case "Next":
			{
				Z++;
				// Wraps forward, for example Z = 2 becomes 3 and then 0.
				if (Z > 2)
				{
					Z = 0;
				}
				PlayBtn.text = BtnTxt[Z];
				if (Z == 0)
				{
					Price.text = "默认";
					PlayBtn.GetComponentInParent<Button>().interactable = true;
				}
				if (Z == 1)
				{
					Price.text = "可选择";
					PlayBtn.GetComponentInParent<Button>().interactable = true;
				}
				if (Z == 2)
				{
					// Only the third option shows a price, taken from PriceTxt[2].
					Price.text = "价值: " + PriceTxt[2] + " 金币";
				}

				showNextBIKE();
				break;
			}
			case "Previous":
			{
				Z--;
				if (Z < 0)
				{
					Z = 2;
				}
				PlayBtn.text = BtnTxt[Z];
				if (Z == 0)
				{
					Price.text = "默认";
					PlayBtn.GetComponentInParent<Button>().interactable = true;
				}
				if (Z == 1)
				{
					Price.text = "可选择";
					PlayBtn.GetComponentInParent<Button>().interactable = true;
				}
				if (Z == 2)
				{
					Price.text = "价值: " + PriceTxt[2] + " 金币";
				}

				showPreviousBIKE();
				break;
			}
			case "Play":
			{

				if (PlayBtn.text == "开始")
				{
					levelSelection.SetActive(true);
					gameObject.SetActive(false);
					// Num is compared as a string, and only "2" shows VideoADLevel.
					if (Admanager.Instance.Num == "2")
						{
							VideoADLevel.SetActive(true);
							print("关卡界面");
						}
				}
				if (PlayBtn.text == "观看完整视频免费领取")
				{
					Admanager.Instance.WolfVideoAD();
					print("视频广告请求!!!!!!!!!"); 
				}
				if (PlayBtn.text == "购买") {
					// Both checks read the stored total; with 9000 coins only the first runs, and
					// with 12000 the second leaves 2000.
					if (PlayerPrefs.GetInt ("TotalCoins") < 10000) {
						print ("金币不足不能购买");
								NotEnough.SetActive (true);
					}
					if (PlayerPrefs.GetInt ("TotalCoins") >= 10000) {
						print ("金币足够");
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 10000);
						PlayBtn.text = "开始";
						// Updating BtnTxt[2] keeps the start label when the player cycles away and
						// back to this option.
						BtnTxt [2] = "开始";
					}
				}
				break;
			}
			case "Buy":
			{
				purchaseBIKEs();
				break;
			}
			case "buyBack":
			{
				buyPopUpFailed.SetActive(false);
				dogSelection.SetActive(true);
				break;
			}
			case "Back":
			{
				gameObject.SetActive(false);
				mainmenu.SetActive(true);
				camera1.SetActive(true);
				MyCamera.SetActive(false);
				//广告部分
				Admanager.Instance.ShowAD();
				loading.SetActive(true);
				break;
			}
		}
	}

	private void showNextBIKE()
	{
		// With three models, index 2 becomes 3 and wraps to 0.
		BIKEIndex++;
		if (BIKEIndex > BIKEMeshObjs.Length - 1)
		{
			BIKEIndex = 0;
		}
		for (int i = 0; i <= BIKEMeshObjs.Length - 1; i++)
		{
		}
		BIKEMeshObjs[BIKEIndex].SetActive(true);
		showBIKEINFO();
	}

	private void showPreviousBIKE()
	{
		BIKEIndex--;
		if (BIKEIndex < 0)
		{
			BIKEIndex = BIKEMeshObjs.Length - 1;
		}
		for (int i = 0; i <= BIKEMeshObjs.Length - 1; i++)
		{
		}
		BIKEMeshObjs[BIKEIndex].SetActive(true);
		showBIKEINFO();
	}

	private void showBIKEINFO()
	{
		switch (BIKEIndex)
		{
			case 0:
			{
				animation_name = "dog1";
				headingText.text = "狼崽";
				speed.text = "慢";
				// Only index 0 writes the price text, so the other options leave whatever it held
				// before.
				BIKEPriceDisplayText.text = "价格  :       免费 ";
				playButton.SetActive(true);
				break;
			}
			case 1:
			{
				animation_name = "dog2";
				headingText.text = "黄狼";
				speed.text = "一般";
				playButton.SetActive(true);
				break;
			}
			case 2:
			{
				animation_name = "dog3";
				headingText.text = "狼王";
				speed.text = "快";
				playButton.SetActive(true);
				break;
			}
		}
	}

	private void purchaseBIKEs()
	{
		Debug.Log("purchaseDog Index:" + BIKEIndex);
		// Thresholds are 3000, 5000 and 10000 coins for indexes 1, 2 and 3; index 0 matches no
		// case and does nothing. The chosen cost goes to buyPopUP.BIKECost before the popup opens.
		switch (BIKEIndex)
		{
			case 1:
			{
				if (PlayerPrefs.GetInt("TotalCoins") >= 3000)
				{
					buyPopUP.BIKECost = 3000;
					buyPopUpSuccess.SetActive(true);
					dogSelection.SetActive(false);
				}
				else
				{
					buyPopUpFailed.SetActive(true);
					dogSelection.SetActive(false);
				}
				break;
			}
			case 2:
			{
				if (PlayerPrefs.GetInt("TotalCoins") >= 5000)
				{
					buyPopUP.BIKECost = 5000;
					buyPopUpSuccess.SetActive(true);
					dogSelection.SetActive(false);
				}
				else
				{
					buyPopUpFailed.SetActive(true);
					dogSelection.SetActive(false);
				}
				break;
			}
			case 3:
			{
				if (PlayerPrefs.GetInt("TotalCoins") >= 10000)
				{
					buyPopUP.BIKECost = 10000;
					buyPopUpSuccess.SetActive(true);
					dogSelection.SetActive(false);
				}
				else
				{
					buyPopUpFailed.SetActive(true);
					dogSelection.SetActive(false);
				}
				break;
			}
		}
	}

	private void OnDisable()
	{
		MyCamera.SetActive(true);
		// Hides all three models so none stays visible while the screen is off.
		BIKEMeshObjs[0].SetActive(false);
		BIKEMeshObjs[1].SetActive(false);
		BIKEMeshObjs[2].SetActive(false);
	}

	//广告部分
	//广告回调方法
	public void WolfVideoAD_CallBack()
	{
		// Only the stored label changes; PlayBtn shows it the next time Next or Previous lands on
		// Z = 1.
		BtnTxt [1] = "开始";
	}
}
