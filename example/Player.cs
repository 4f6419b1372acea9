// Start example: does the Unity player's part. It builds the game's one scene in code and wires it as
// the scene would, sends the engine's messages and plays one line of input a frame (see README).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Each argument is read as "key=value" with an integer value, such as "SelectedCar=2", and stored
// before the scene is built; an argument without '=' or with a non-integer value throws.
foreach (var arg in args)
{
    var pref = arg.Split('=');
    PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
}
// Loading empties the scene list, so every object below is built from scratch, while the
// preferences set above are kept.
SceneManager.LoadScene("Game");

GameObject Make(string name, bool active = true, string tag = "Untagged")
{
    var o = new GameObject(name) { tag = tag };
    o.SetActive(active);
    return o;
}
void SendAll(string message)
{
    // The ToList snapshot lets handlers add or destroy objects during the loop without changing
    // the list being enumerated; only objects active at the time of the snapshot get the message.
    foreach (var o in GameObject.scene.Where(o => o.activeSelf).ToList())
        o.SendMessage(message);
}
void MakeDropdown(RCC_Useless.Useless useless, params string[] options)
{
    var o = Make(useless.ToString());
    var dropdown = o.AddComponent<Dropdown>();
    dropdown.options = options.Select(t => new Dropdown.OptionData(t)).ToList();
    dropdown.captionText = o.AddComponent<Text>();
    o.AddComponent<RCC_Useless>().useless = useless;
}

var canvas = Make("Canvas", tag: "Canvas");
var score = Make("Score").AddComponent<Text>();
score.text = "0";
canvas.AddComponent<ScoreUpdater>().ScoreText = score;
var control = canvas.AddComponent<ControlType>();
control.Panel = Make("SettingPanel", false);
// The buttons' order matches the saved ControlType index: 0 touch, 1 accelerometer, 2 steering
// wheel.
control.ControlButton = new[] { Make("UIButtons", false), Make("AccelerometerButton", false), Make("SteeringButton", false) };
canvas.AddComponent<ExitPanelMain>().ExitPanel = Make("ExitPanel", false);
var cars = canvas.AddComponent<CarScripts>();
for (int i = 0; i < 4; i++)
{
    cars.Vehicle[i] = Make("Car" + i);
    GameObject.Destroy(cars.Vehicle[i]); // A prefab is an asset, not in the scene
}
// The option order follows the same ControlType index as the buttons above.
MakeDropdown(RCC_Useless.Useless.Controller, "UI / touch", "Accelerometer", "Steering wheel");
MakeDropdown(RCC_Useless.Useless.Behavior, Enum.GetNames<RCC_Settings.BehaviorType>());
for (int i = 1; i <= 3; i++)
{
    var coin = Make("Coin" + i, tag: "Coin");
    // Coins lie ahead on the z axis at 10, 20 and 30.
    coin.transform.position = new Vector3(0, 0, 10 * i);
    coin.AddComponent<Collider>();
    coin.AddComponent<CoinRotation>();
}
Make("Obstacle").AddComponent<Collider>();
var car = Make("PlayerCar");
car.AddComponent<CoinCollector>();
// Every active object gets Awake before any object gets Start.
SendAll("Awake");
SendAll("Start");

bool quit = false;
Application.quitting += () => quit = true;
// A fixed step of one sixtieth of a second per input line, so a spin of 60 degrees a second turns
// 1 degree a frame.
Time.deltaTime = 1f / 60;
string line;
// The loop ends at the end of input or once Application.Quit raises quitting.
while (!quit && (line = Console.ReadLine()) != null)
{
    // An empty line plays a bare frame, "Escape" holds that key, "hit Name" fires the car's
    // trigger, and any other word is sent to the canvas, as in "CarReSpawn 1 2 3".
    var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Keys last one frame only, because the set is cleared before each line is read.
    Input.held.Clear();
    if (w.Length == 0) { }
    else if (w[0] == "Escape")
        Input.held.Add(KeyCode.Escape);
    else if (w[0] == "hit")
    {
        // The search also finds inactive objects.
        var target = GameObject.scene.Find(o => o.name == w[1]);
        if (target != null)
            car.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
    }
    else
        canvas.SendMessage(w[0], w.Length == 4 ? new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3])) : null);
    // Update runs after the line's input is applied.
    SendAll("Update");
    // Text objects print their text, while coins and spawned clones print their position and Euler
    // angles.
    Console.WriteLine(line + " => " + string.Join("; ", GameObject.scene.Where(o => o.activeSelf).Select(o =>
        o.GetComponent<Text>() is Text t ? o.name + "=" + t.text
        : o.tag == "Coin" || o.name.EndsWith("(Clone)") ? o.name + " " + o.transform.position + " " + o.transform.rotation.eulerAngles
        : o.name)));
}
