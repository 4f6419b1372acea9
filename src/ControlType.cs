using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ControlType pref: 0 UI buttons, 1 accelerometer, 2 steering. ControlButton entries must follow
/// that order.
/// </summary>
public class ControlType : MonoBehaviour {

    public GameObject Panel; //For Panel
    public GameObject[] ControlButton= new GameObject[3]; //For array of buttons

    public void NextControl()
    {
        // Cycles 0→1→2→0. Any other stored value just increments and then matches no control.
        if (PlayerPrefs.GetInt("ControlType") == 2)
        {
            PlayerPrefs.SetInt("ControlType", 0);
        }
        else
        {
            PlayerPrefs.SetInt("ControlType", PlayerPrefs.GetInt("ControlType") + 1);
        }
        changeControl();
    }
    public void Privious()
    {
        // Steps 2→1→0→2.
        if (PlayerPrefs.GetInt("ControlType") == 0)
        {
            PlayerPrefs.SetInt("ControlType", 2);
        }
        else
        {
            PlayerPrefs.SetInt("ControlType", PlayerPrefs.GetInt("ControlType") - 1);
        }
        changeControl();
    }

    /// <summary>
    /// Each branch saves the same value again and shows only the matching button.
    /// </summary>
    void changeControl()
    {
        if (PlayerPrefs.GetInt("ControlType") == 0)
        {
            UIcontrol();
        }
        else if (PlayerPrefs.GetInt("ControlType") == 1)
        {
            AccelrometerControl();
        }
        else if (PlayerPrefs.GetInt("ControlType") == 2)
        {
            SteeringControl();
        }
    }

    //To Overcome control change issue, When enter the game using scene-change by teacking "true"
    private void Start()
    {
        // Only turns the saved control on and hides none. Buttons must start inactive in the
        // scene, or several show at once.
        if (PlayerPrefs.GetInt("ControlType") == 0)
        {
            ControlButton[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("ControlType") == 1)
        {
            ControlButton[1].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("ControlType") == 2)
        {
            ControlButton[2].SetActive(true);
        }

    }

    public void UIcontrol()
    {
        PlayerPrefs.SetInt("ControlType", 0); //PlayerPrefs for getting ControlType from another Scene [MainMenu]
        ControlButton[0].SetActive(true); //Set true UIbutton For control
        ControlButton[1].SetActive(false); //Set false AccelerometerButton
        ControlButton[2].SetActive(false); //Set false SteeringButton

    }

    public void AccelrometerControl()
    {
        PlayerPrefs.SetInt("ControlType", 1); //PlayerPrefs for getting ControlType from another Scene [MainMenu]
        ControlButton[1].SetActive(true); //Set true AccelerometerButton For control
        ControlButton[0].SetActive(false); //Set false UIButton
        ControlButton[2].SetActive(false); //Set false SteeringButton
    }

    public void SteeringControl()
    {
        PlayerPrefs.SetInt("ControlType", 2); //PlayerPrefs for getting ControlType from another Scene [MainMenu]
        ControlButton[2].SetActive(true); //Set true SteeringButton For control
        ControlButton[1].SetActive(false); //Set false AccelerometerButton
        ControlButton[0].SetActive(false); //Set false UIButton

    }

    public void BackToMain()
    {
        Panel.SetActive(false); //Deactivate settingPanel

    }

    public void ShowSettingPanel()
    {
        Panel.SetActive(true); //ActivateSettingPanel
        
    }


}
