/*
 * Shows the exit panel when Escape is pressed and quits the application on Yes, with a flag
 * blocking repeated Escape presses until No is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ExitPanelMain : MonoBehaviour {

    public GameObject ExitPanel;
    bool EscapeButtonClick;
    //To call Exit Panel
    private void ExitPanelCall()
    {
        ExitPanel.SetActive(!EscapeButtonClick);
    }

    public void NoButtonClick()
    {
        // The panel is hidden here because the flag is still true when read, so it must be reset
        // only after this call.
        ExitPanelCall();
        EscapeButtonClick = false;
    }
    public void YesButtonClick()
    {
        Application.Quit();
    }
    // Update is called once per frame
    void Update()
    {
        if (!EscapeButtonClick && Input.GetKey(KeyCode.Escape))
        {
            ExitPanelCall();
            EscapeButtonClick = true;
        }
        
    }
}
