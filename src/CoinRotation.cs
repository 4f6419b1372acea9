using UnityEngine;

public class CoinRotation : MonoBehaviour
{
    

    // Update is called once per frame
    void Update()
    {
        // 30 × 2 gives 60 degrees per second about y, independent of frame rate.
        transform.Rotate(new Vector3(0, 30, 0) * Time.deltaTime * 2);//Coin Ratation left side
    }
}
