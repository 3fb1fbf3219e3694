using UnityEngine;
using UnityEngine.UI;

public class GameEngine : MonoBehaviour
{
    public int CountClick;
    public int CurrentScore;
    public int TotalScore;
    public float TimeLeft;
    public GameObject drawPanel;
    public Text textScore;

    // Opens the drawing after the first pick of a pair.
    public void ShowTimer()
    {
        drawPanel.SetActive(true);
    }

    // Closes the drawing and keeps the seconds it had left.
    public void HideTimer(float time)
    {
        TimeLeft = time;
        drawPanel.SetActive(false);
    }

    // Scores the pair: the first card's score counts only when the drawing ended with more than one second left.
    public void GameManager()
    {
        if (TimeLeft > 1f)
        {
            TotalScore += CurrentScore;
        }
        textScore.text = "" + TotalScore;
    }
}
