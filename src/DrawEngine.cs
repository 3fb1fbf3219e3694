/*
 * Runs a timed drawing round. TouchDown spawns and records a DrawLine, and Update feeds the
 * dragged pointer position into that line and counts down the timer. The back button or the timer
 * running out destroys every recorded line and resets the timer to 60.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrawEngine : MonoBehaviour
{

    public float TimerSetting = 60f;
    public Text textTimer;
    bool trig;
    public GameEngine game;
    public Draggable drag;
   public Vector3 myPos;
    public GameObject inst;
    public Button back;
    public DrawLine CurrentLine;
    public DrawLine[] allLine;
    public int countLine;
    public void TouchDown()
    {
        trig = true;
        CurrentLine = Instantiate(inst).GetComponent<DrawLine>();
        // The array grows by one only when it is full. After ClearPaint sets countLine to 0, new
        // lines overwrite the slots from the start.
        if (countLine == allLine.Length) System.Array.Resize(ref allLine, countLine + 1);
        allLine[countLine] = CurrentLine;
        countLine++;
    }
    // Start is called before the first frame update
    void Start()
    {
        // Listeners run in the order they were added, so HideTimer receives the remaining time
        // before ButtonBackPress resets it.
        back.onClick.AddListener(delegate
        {
            game.HideTimer(TimerSetting);
        });
        back.onClick.AddListener(delegate
        {
            ButtonBackPress();
        });
    }

    // Update is called once per frame
    void Update()
    {
        if (CurrentLine != null)
        {
           myPos = drag.myPos;
            CurrentLine.touch = true;
            CurrentLine.myPos = myPos;
        }
        if (isActiveAndEnabled && trig) {
            TimerSetting -= Time.deltaTime;
            textTimer.text = "" + TimerSetting;
            // The round ends at 1 second rather than 0, so the text never shows a value below that
            // before it resets.
            if (TimerSetting <= 1f)
            {
                ClearPaint();
                game.HideTimer(TimerSetting);
                trig = false;
                TimerSetting = 60f;
                textTimer.text = "" + TimerSetting;
            }
       
        }
    }

    public void ButtonBackPress()
    {
        ClearPaint();
        trig = false;
        TimerSetting = 60f;
        textTimer.text = "" + TimerSetting;
    }

    public void TouchUP()
    {
        myPos = Vector3.zero;
        CurrentLine = null;
    }

    public void ClearPaint()
    {
        for(int i = 0; i < allLine.Length; i++)
        {
            if (allLine[i] != null)
            {
                allLine[i].Destroyer();
            }
        }
        countLine = 0;
    }
}
