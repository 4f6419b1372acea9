/*
 * On Awake, sets the Dropdown on the same GameObject to the option index that matches the current
 * settings: the vehicle behavior type when useless is Behavior, otherwise the control type.
 */
using UnityEngine;

public class RCC_Useless : MonoBehaviour {

    public enum Useless { Controller, Behavior }
    /// <summary>
    /// Picks which setting the dropdown reflects; any value other than Behavior takes the
    /// control-type branch.
    /// </summary>
    public Useless useless;

    void Awake() {

        int selected = 0;

        if (useless == Useless.Behavior) {

            // Maps each behavior type to a fixed index in the listed order, so Drift selects
            // option 3; an unmatched value leaves 0.
            switch (RCC_Settings.Instance.behaviorType) {

                case RCC_Settings.BehaviorType.Simulator:

                    selected = 0;

                    break;

                case RCC_Settings.BehaviorType.Racing:

                    selected = 1;

                    break;

                case RCC_Settings.BehaviorType.SemiArcade:

                    selected = 2;

                    break;

                case RCC_Settings.BehaviorType.Drift:

                    selected = 3;

                    break;

                case RCC_Settings.BehaviorType.Fun:

                    selected = 4;

                    break;

                case RCC_Settings.BehaviorType.Custom:

                    selected = 5;

                    break;

            }

        } else {

            if (!RCC_Settings.Instance.useAccelerometerForSteering && !RCC_Settings.Instance.useSteeringWheelForSteering)
                selected = 0;

            if (RCC_Settings.Instance.useAccelerometerForSteering)
                selected = 1;

            if (RCC_Settings.Instance.useSteeringWheelForSteering)
                selected = 2;

            // The saved control type wins; if the key was never saved, GetInt returns 0.
            selected = PlayerPrefs.GetInt("ControlType");

        }

        GetComponent<UnityEngine.UI.Dropdown>().value = selected;
        // Redraws the caption so it shows the option now at value.
        GetComponent<UnityEngine.UI.Dropdown>().RefreshShownValue();

    }

}
