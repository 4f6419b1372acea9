/*
 * Checks the game's scripts against the in-memory engine by creating objects, attaching the
 * scripts, setting PlayerPrefs, Time.deltaTime or Input.held directly, and then calling methods or
 * sending messages before asserting on names, positions, rotations, text or activeSelf. xUnit
 * builds a new GameTests for every test, so the constructor clears the shared scene list each
 * time. PlayerPrefs, Input.held and Application.quitting are static and are not reset, so each
 * test sets whatever values it reads.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Each test starts from an empty scene, builds the few objects it needs and sends the engine's
// messages as the host does.
public class GameTests
{
    public GameTests() => SceneManager.LoadScene("Game");

    /// <summary>
    /// The GameObject constructor adds the object to the scene, so the returned component's object
    /// is live.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    [Fact]
    public void CarSpawnPlacesTheSelectedCarAndRespawnLiftsItForward()
    {
        var cars = Add<CarScripts>("Canvas");
        for (int i = 0; i < 4; i++)
            cars.Vehicle[i] = new GameObject("Car" + i);
        PlayerPrefs.SetInt("SelectedCar", 2);

        cars.CarSpawn();
        // Instantiate appends the clone after the four templates, so it is the last object.
        var car = GameObject.scene.Last();
        Assert.Equal("Car2(Clone)", car.name);
        // The position is compared as a string, which rounds each axis to two decimals instead of
        // matching floats exactly.
        Assert.Equal("(3885.47, -2019.34, -4633.81)", car.transform.position.ToString());
        Assert.Equal(Quaternion.Euler(0, 90, 0), car.transform.rotation);

        cars.CarReSpawn(new Vector3(1, 2, 3));
        car = GameObject.scene.Last();
        Assert.Equal("Car2(Clone)", car.name);
        // Respawning at (1, 2, 3) gives (1, 3, 4): the y and z values each grow by one.
        Assert.Equal(new Vector3(1, 3, 4), car.transform.position);
        Assert.Equal(Quaternion.identity, car.transform.rotation);
    }

    [Fact]
    public void CollectingACoinScoresItAndRemovesIt()
    {
        var canvas = new GameObject("Canvas") { tag = "Canvas" };
        var score = canvas.AddComponent<ScoreUpdater>().ScoreText = canvas.AddComponent<Text>();
        var car = Add<CoinCollector>("PlayerCar").gameObject;
        var obstacle = Add<Collider>("Obstacle");
        var coin = Add<Collider>("Coin1");
        coin.gameObject.tag = "Coin";
        // Start reaches CoinCollector before any trigger, as the engine would order them.
        car.SendMessage("Start");

        car.SendMessage("OnTriggerEnter", obstacle);
        // The obstacle neither scores nor is removed, so the text is still unset.
        Assert.Null(score.text);
        Assert.Contains(obstacle.gameObject, GameObject.scene);
        car.SendMessage("OnTriggerEnter", coin);
        Assert.Equal("1", score.text);
        Assert.DoesNotContain(coin.gameObject, GameObject.scene);
    }

    [Fact]
    public void CoinSpinsSixtyDegreesASecondAboutY()
    {
        var coin = Add<CoinRotation>("Coin1");
        // Two frames of 0.5 seconds make one second, which should give 60 degrees about y.
        Time.deltaTime = 0.5f;
        coin.gameObject.SendMessage("Update");
        coin.gameObject.SendMessage("Update");
        Assert.Equal(Quaternion.Euler(0, 60, 0), coin.transform.rotation);
    }

    [Fact]
    public void ControlTypeCyclesAndShowsOnlyTheChosenButton()
    {
        var control = Add<ControlType>("Canvas");
        control.Panel = new GameObject("SettingPanel");
        control.ControlButton = new[] { new GameObject("UI"), new GameObject("Accelerometer"), new GameObject("Steering") };
        // The buttons start hidden, so whatever shows afterward was chosen by Start.
        foreach (var button in control.ControlButton)
            button.SetActive(false);
        string Shown() => string.Join(" ", control.ControlButton.Where(b => b.activeSelf).Select(b => b.name));

        PlayerPrefs.SetInt("ControlType", 1);
        control.gameObject.SendMessage("Start");
        Assert.Equal("Accelerometer", Shown());
        // From 1, two steps forward wrap round through 2 to 0, and one step back from 0 wraps to
        // 2, which is saved back.
        control.NextControl();
        control.NextControl();
        Assert.Equal("UI", Shown());
        control.Privious();
        Assert.Equal("Steering", Shown());
        Assert.Equal(2, PlayerPrefs.GetInt("ControlType"));

        control.ShowSettingPanel();
        Assert.True(control.Panel.activeSelf);
        control.BackToMain();
        Assert.False(control.Panel.activeSelf);
    }

    [Fact]
    public void EscapeOpensTheExitPanelOnceAndYesQuits()
    {
        var exit = Add<ExitPanelMain>("Canvas");
        exit.ExitPanel = new GameObject("ExitPanel");
        exit.ExitPanel.SetActive(false);
        Input.held.Add(KeyCode.Escape);

        exit.gameObject.SendMessage("Update");
        // A second frame with Escape still held leaves the panel open instead of toggling it shut.
        exit.gameObject.SendMessage("Update");
        Assert.True(exit.ExitPanel.activeSelf);
        exit.NoButtonClick();
        Assert.False(exit.ExitPanel.activeSelf);
        // After No closes the panel, Escape opens it again.
        exit.gameObject.SendMessage("Update");
        Assert.True(exit.ExitPanel.activeSelf);
        Input.held.Clear();

        bool quit = false;
        Application.quitting += () => quit = true;
        exit.YesButtonClick();
        Assert.True(quit);
    }

    [Fact]
    public void DropdownsShowTheSavedControlAndTheSettingsBehaviour()
    {
        Dropdown Show(RCC_Useless.Useless useless)
        {
            // Both dropdowns get the behaviour names as options; the object is named after the
            // enum value, as in the start example.
            var dropdown = Add<Dropdown>(useless.ToString());
            dropdown.options = Enum.GetNames<RCC_Settings.BehaviorType>().Select(t => new Dropdown.OptionData(t)).ToList();
            dropdown.captionText = dropdown.gameObject.AddComponent<Text>();
            dropdown.gameObject.AddComponent<RCC_Useless>().useless = useless;
            dropdown.gameObject.SendMessage("Awake");
            return dropdown;
        }
        PlayerPrefs.SetInt("ControlType", 1);
        RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Drift;

        // The Controller dropdown takes the saved ControlType index as its value.
        Assert.Equal(1, Show(RCC_Useless.Useless.Controller).value);
        Assert.Equal("Drift", Show(RCC_Useless.Useless.Behavior).captionText.text);
    }
}
