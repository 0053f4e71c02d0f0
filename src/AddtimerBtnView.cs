/*
 * Button handler that shows the VideoADTime object when clicked.
 */
using UnityEngine;

public class AddtimerBtnView : MonoBehaviour {
	public GameObject VideoADTime;
	public void AddBtnClick()
	{
		print ("1111111111111111111111");
		VideoADTime.SetActive (true);
	}

}
