/*
 * Each test plays a scene of four cards with scores 5, 3, 7 and 2 through Scene commands, then
 * checks the cards, the score, the drawing panel and its strokes.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests never share the scene at the same time.
public class JobTests
{
    static Scene Play(params string[] lines)
    {
        var scene = new Scene(5, 3, 7, 2);
        foreach (var line in lines) scene.Act(line);
        return scene;
    }

    [Fact]
    public void FirstPickHidesTheCardKeepsItsScoreAndOpensTheDrawing()
    {
        var scene = Play("click 0");
        Assert.False(scene.cards[0].root.activeSelf);
        Assert.Equal(5, scene.engine.CurrentScore);
        Assert.True(scene.draw.gameObject.activeSelf);
    }

    [Fact]
    public void SecondPickScoresThePairUnlessTheCountdownRanOut()
    {
        // Back closes the drawing with 60 seconds left, which is more than one, so card 0's 5
        // counts when card 1 completes the pair.
        var scene = Play("click 0", "back", "click 1");
        Assert.Equal(0, scene.engine.CountClick);
        Assert.DoesNotContain(scene.cards[1].root, GameObject.scene);
        Assert.Equal("5", scene.engine.textScore.text);
        // Card 2's 7 is not added: 59 seconds into the countdown the drawing closes at one second,
        // and GameManager needs more than one.
        scene.Act("click 2").Act("down").Act("wait 59").Act("click 3");
        Assert.Equal("5", scene.engine.textScore.text);
    }

    [Fact]
    public void StrokeStoresEachNewPointOnceInOrder()
    {
        // The repeated (30 40) and the return to (10 20) are both dropped.
        var scene = Play("click 0", "down", "drag 10 20", "drag 30 40", "drag 30 40", "drag 10 20", "drag 50 60");
        Assert.Equal(new[] { new Vector3(10, 20, 0), new Vector3(30, 40, 0), new Vector3(50, 60, 0) }, scene.Points(0));
        // A hundred more up and down pairs give 101 strokes, one more than the 100 allLine slots
        // that Scene makes.
        for (int i = 0; i < 100; i++) scene.Act("up").Act("down");
        Assert.Equal(101, scene.draw.countLine);
    }

    [Fact]
    public void CountdownStartsWithATouchAndClosesTheDrawingAtOneSecond()
    {
        var scene = Play("click 0", "wait 30");
        Assert.Equal("60", scene.draw.textTimer.text);
        // After the touch, 58.5 seconds leave 1.5 of 60, so the drawing stays open; the next 0.5
        // reaches one second and closes it.
        scene.Act("down").Act("drag 10 20").Act("wait 58.5");
        Assert.True(scene.draw.gameObject.activeSelf);
        var stroke = scene.draw.allLine[0].gameObject;
        scene.Act("wait 0.5");
        Assert.False(scene.draw.gameObject.activeSelf);
        Assert.DoesNotContain(stroke, GameObject.scene);
        Assert.Equal("60", scene.draw.textTimer.text);
    }

    [Fact]
    public void BackKeepsTheSecondsLeftAndClearsTheDrawing()
    {
        var scene = Play("click 0", "down", "drag 10 20", "wait 10");
        var stroke = scene.draw.allLine[0].gameObject;
        scene.Act("back");
        // Ten seconds into a countdown of 60, back stores the 50 that remain.
        Assert.Equal(50f, scene.engine.TimeLeft);
        Assert.DoesNotContain(stroke, GameObject.scene);
        Assert.Equal("60", scene.draw.textTimer.text);
    }
}
