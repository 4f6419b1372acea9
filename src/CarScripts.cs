/*
 * Spawns the car prefab whose index is saved under "SelectedCar" in PlayerPrefs, either at a fixed
 * start point facing 90 degrees or near a given position.
 */
using UnityEngine;

public class CarScripts : MonoBehaviour {
    public GameObject[] Vehicle=new GameObject[4];

    public void CarSpawn()
    {
        int selectedCar = PlayerPrefs.GetInt("SelectedCar");
        Instantiate(Vehicle[selectedCar], new Vector3( 3885.47f,-2019.342f,-4633.811f), Quaternion.Euler(0, 90, 0));
    }

    public void CarReSpawn(Vector3 lastPosition)
    {
       
        // The respawn point is lifted and pushed one unit on y and z from the last position.
        lastPosition.y = lastPosition.y + 1;
        lastPosition.z = lastPosition.z + 1;
        int selectedCar = PlayerPrefs.GetInt("SelectedCar");
        Instantiate(Vehicle[selectedCar], lastPosition, Quaternion.identity);
    }
}
