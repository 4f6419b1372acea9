using UnityEngine;
using UnityEngine.UI;

public class ScoreUpdater : MonoBehaviour
{
    public Text ScoreText; //Shows the score
    int score; //Coins collected

    // Called by CoinCollector for each coin collected
    public void UpdateScore()
    {
        score++;
        ScoreText.text = score.ToString();
    }
}
