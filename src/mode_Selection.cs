/*
 * Handles taps on a 3D menu by casting a ray from uiCamera, up to 500 units, on mouse press and on
 * release, and switching on the name of the collider hit. A press plays the click sound for any
 * hit and handles BACK, which returns to levelSelection. A release handles OneWay and TwoWay,
 * which store the choice in the static mode_Name and show LadingSpin.
 */
using UnityEngine;

public class mode_Selection : MonoBehaviour
{

    /// <summary>
    /// Both handlers share this field, and each raycast overwrites it.
    /// </summary>
    public RaycastHit hit;

    public Camera uiCamera;

    public static string mode_Name;
    public GameObject levelSelection;
    public GameObject LadingSpin;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Mouse0))
        {

            MouseDown(Input.mousePosition);

        }

        if (Input.GetKeyUp(KeyCode.Mouse0))
        {

            MouseUp(Input.mousePosition);
        }


    }


    /// <summary>
    /// The mode is chosen by whatever is under the pointer at release, wherever the press started.
    /// </summary>
    void MouseUp(Vector3 a)
    {
        Ray uiRay = uiCamera.ScreenPointToRay(a);


        if (Physics.Raycast(uiRay, out hit, 500))
        {

            switch (hit.collider.name)
            {

                case "BACK":

                    break;

                case "OneWay":

                    mode_Name = "OneWay";

                    LadingSpin.SetActive(true);
                    this.gameObject.SetActive(false);

                    break;

                case "TwoWay":

                    mode_Name = "TwoWay";
                    LadingSpin.SetActive(true);
                    this.gameObject.SetActive(false);

                    break;
                default:
                    break;
            }
        }


    }

    void MouseDown(Vector3 a)
    {
        Ray uiRay = uiCamera.ScreenPointToRay(a);


        if (Physics.Raycast(uiRay, out hit, 500))
        {

            SoundController.Static.PlayClickSound();


            switch (hit.collider.name)
            {

                case "BACK":

                    levelSelection.SetActive(true);
                    // Hiding this panel on the press stops its Update, so this script never sees
                    // the matching release.
                    this.gameObject.SetActive(false);

                    break;

                case "OneWay":


                    break;

                case "TwoWay":



                    break;
                default:
                    break;
            }
        }

    }

}
