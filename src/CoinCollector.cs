using UnityEngine;

public class CoinCollector : MonoBehaviour
{
    ScoreUpdater scoreU; //To Update score, when coin collected
    public GameObject OtherObject; //For Getting "ScroeUpdater Script" object

    // Start is called before the first frame update
    void Start()
    {
        // Needs an object tagged Canvas with ScoreUpdater, or Start or coin collection throws.
        OtherObject = GameObject.FindGameObjectWithTag("Canvas");
        scoreU = OtherObject.GetComponent<ScoreUpdater>();
    }


    private void OnTriggerEnter(Collider other)//Use for Getting Collided object
    {
        if(other.gameObject.tag == "Coin")
        {
            scoreU.UpdateScore();
            // The coin is destroyed once it has been scored.
            Destroy(other.gameObject);
        }
    }
}
