/*
 * Turns a click on this card into one step of a two-click turn that is counted on the shared
 * GameEngine. The first click stores this card's score and shows the timer. The second click
 * resets the count, calls GameManager and destroys the card.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardinDesk : MonoBehaviour
{
    GameEngine engine;
    public Button yourButton;
    public int score;
    public GameObject root;
    // Start is called before the first frame update
    void Start()
    {
        yourButton.onClick.AddListener(TaskOnClick);
        // An object tagged Engine that carries a GameEngine must exist when Start runs.
        engine = GameObject.FindGameObjectWithTag("Engine").GetComponent<GameEngine>();
    }

    void TaskOnClick()
    {
        engine.CountClick++; //Count Card 
        root.gameObject.SetActive(false);
        if (engine.CountClick == 1) //Select first
        {
            engine.CurrentScore = score;
        }
        if (engine.CountClick == 2)
        {
            engine.CountClick = 0;
            engine.GameManager();
            Destroy(root);
        }
        else
        {
            engine.ShowTimer();
        }

    }
}
