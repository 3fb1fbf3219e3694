// The start: plays the Unity engine's part, as scenes are not written. Builds the scene, runs Start, then a frame an action.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Drives the game scripts from text commands: the constructor wires one GameEngine, one DrawEngine
/// and one CardinDesk per score into the shared scene, and each Act applies one command and then
/// runs one Update frame.
/// </summary>
public class Scene
{
    public GameEngine engine;
    public DrawEngine draw;
    public CardinDesk[] cards;

    public Scene(params int[] scores)
    {
        // The scene list is static, so clearing it keeps objects from an earlier Scene out of this
        // one's frames.
        GameObject.scene.Clear();
        engine = new GameObject { tag = "Engine" }.AddComponent<GameEngine>();
        engine.textScore = new Text { text = "0" };
        draw = new GameObject().AddComponent<DrawEngine>();
        draw.textTimer = new Text { text = "60" };
        draw.drag = draw.gameObject.AddComponent<Draggable>();
        draw.back = draw.gameObject.AddComponent<Button>();
        draw.inst = new GameObject();
        draw.inst.AddComponent<DrawLine>();
        draw.allLine = new DrawLine[100];
        draw.game = engine;
        engine.drawPanel = draw.gameObject;
        cards = scores.Select(score =>
        {
            var card = new GameObject().AddComponent<CardinDesk>();
            card.score = score;
            card.root = card.gameObject;
            card.yourButton = card.gameObject.AddComponent<Button>();
            return card;
        }).ToArray();
        // The drawing panel is still active at this point, so it gets Start too; it is hidden only
        // afterwards, and Frame sends nothing to inactive objects.
        Frame("Start");
        draw.gameObject.SetActive(false);
    }

    /// <summary>
    /// An object is live only while active and still in the scene list, so hidden objects and
    /// destroyed (removed) ones both get no messages.
    /// </summary>
    static bool Live(GameObject gameObject) => gameObject.activeSelf && GameObject.scene.Contains(gameObject);

    void Frame(string message)
    {
        // Loops over a copy so that handlers may add or remove objects; Where is checked lazily
        // per object, so one destroyed earlier in the same frame is skipped, and one created
        // during it waits for the next frame.
        foreach (var gameObject in GameObject.scene.ToList().Where(Live)) gameObject.SendMessage(message);
    }

    public Scene Act(string line)
    {
        var word = line.Split();
        var drawing = Live(draw.gameObject);
        // A command whose guard fails, or any other word such as wait, does nothing here but still
        // runs one frame.
        switch (word[0])
        {
            // Clicks on a hidden or destroyed card are ignored; an index outside the cards throws.
            case "click" when Live(cards[int.Parse(word[1])].root): cards[int.Parse(word[1])].yourButton.onClick.Invoke(); break;
            case "down" when drawing: draw.TouchDown(); break;
            case "drag" when drawing: draw.drag.OnDrag(new PointerEventData { position = new Vector2(float.Parse(word[1]), float.Parse(word[2])) }); break;
            case "up" when drawing: draw.drag.OnEndDrag(new PointerEventData()); draw.TouchUP(); break;
            case "back" when drawing: draw.back.onClick.Invoke(); break;
        }
        // Only wait moves time: "wait 59" gives this Update a deltaTime of 59 seconds, and every
        // other command gives 0.
        Time.deltaTime = word[0] == "wait" ? float.Parse(word[1]) : 0f;
        Frame("Update");
        return this;
    }

    /// <summary>
    /// The stroke must be below countLine and its allLine slot filled, otherwise this throws.
    /// </summary>
    public Vector3[] Points(int stroke)
    {
        var line = draw.allLine[stroke].GetComponent<LineRenderer>();
        return Enumerable.Range(0, line.positionCount).Select(line.GetPosition).ToArray();
    }

    /// <summary>
    /// A card is hidden while inactive but still in the scene, and gone once destroyed.
    /// </summary>
    public override string ToString() =>
        string.Join(", ", cards.Select((card, i) => $"card {i} " + (Live(card.root) ? "shown" : GameObject.scene.Contains(card.root) ? "hidden" : "gone")))
        + $"; picks {engine.CountClick}, score {engine.textScore.text}; drawing {(Live(draw.gameObject) ? "open" : "closed")}, timer {draw.textTimer.text}"
        + string.Concat(Enumerable.Range(0, draw.countLine).Select(i => $"\n  stroke {i}: " + string.Join(" ", Points(i))));

    /// <summary>
    /// Command-line arguments are the card scores; each input line is one Act, echoed with the
    /// state after it.
    /// </summary>
    static void Main(string[] args)
    {
        var scene = new Scene(args.Select(int.Parse).ToArray());
        Console.WriteLine(scene);
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine($"> {line}\n{scene.Act(line)}");
    }
}
