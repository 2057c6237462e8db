/*
 * Drives the game through the same commands the host reads, and checks the scene's objects after
 * each step. Play resets the static state, reloads a scene and runs lines, Then continues in the
 * same scene, and Get and At read active objects by name. Parallel test runs are turned off
 * because the scene, the input and the managers' instances are all static.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>Starts the game afresh in the named scene, then plays the typed commands.</summary>
    static void Play(string scene, params string[] lines)
    {
        // SMInstance is static and outlives a scene load, so its object is removed and the field
        // cleared to keep one test's state out of the next.
        if (SManager.SMInstance != null) UnityEngine.Object.Destroy(SManager.SMInstance.gameObject);
        SManager.SMInstance = null;
        // A key held down in an earlier test would otherwise go on moving the character.
        Input.axes.Clear();
        Game.Register();
        SceneManager.LoadScene(scene);
        Then(lines);
    }

    static void Then(params string[] lines)
    {
        // Each line must be accepted; the line itself is the failure message.
        foreach (string line in lines) Assert.True(Game.Do(line), line);
    }

    /// <summary>
    /// A name that is missing or inactive makes this throw rather than return null.
    /// </summary>
    static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    static Vector3 At(string name) => GameObject.Find(name).transform.position;

    [Fact]
    public void StartLoadsTheWordPicker()
    {
        Play("StartScene", "click Start");
        Assert.All(Enumerable.Range(1, 40), n => Assert.NotNull(Get<Button>("Word" + n)));
        Assert.Null(GameObject.Find("Start"));
    }

    [Fact]
    public void TwoDifferentWordsMakeTheTheme()
    {
        Play("Merry", "click Word1");
        // Word3 is never clicked, so its label keeps the plain colour.
        Color plain = Get<Button>("Word3").GetComponentInChildren<Text>().color;
        Assert.NotEqual(plain, Get<Button>("Word1").GetComponentInChildren<Text>().color);
        Then("click Word1");
        Assert.Null(GameObject.Find("OK"));
        Then("click Word2", "click Word3");
        Assert.Equal(plain, Get<Button>("Word3").GetComponentInChildren<Text>().color);
        Then("click OK");
        Assert.Equal("sea sky", Get<Text>("Theme").text);
    }

    [Fact]
    public void ThemeWithoutWordsKeepsTheScenesText()
    {
        // "wait 0" runs a single frame.
        Play("Main", "wait 0");
        Assert.Equal("house", Get<Text>("Theme").text);
    }

    [Fact]
    public void RoundEndsWhenTheTimerReachesZero()
    {
        // 60 − 30.5 = 29.5 seconds remain, which shows as 00:29; after 29 more, 0.5 seconds remain
        // and the timer already shows 00:00.
        Play("Main", "wait 30.5");
        Assert.Equal("00:29", Get<Text>("Timer").text);
        Then("wait 29");
        Assert.Equal("00:00", Get<Text>("Timer").text);
        Assert.Null(GameObject.Find("End"));
        Then("wait 1");
        Assert.NotNull(GameObject.Find("End"));
    }

    [Fact]
    public void EndButtonsReplayWithNewWordsOrReturnToTitle()
    {
        Play("Merry", "click Word1", "click Word2", "click OK", "wait 61", "click Replay");
        Then("click Word3", "click Word4", "click OK");
        Assert.Equal("forest city", Get<Text>("Theme").text);
        Then("wait 61", "click Title");
        Assert.NotNull(Get<Button>("Start"));
    }

    [Fact]
    public void CharacterWalksAndKeepsItsFacing()
    {
        Play("Main", "key 1");
        var sprite = Get<SpriteRenderer>("Chara");
        // One frame at speed 3 moves the character 3 / 60 = 0.05 units.
        Assert.Equal(3f / 60f, At("Chara").x, 4);
        Assert.True(sprite.flipX);
        Then("key 0");
        Assert.True(sprite.flipX);
        Then("key -1");
        Assert.False(sprite.flipX);
        Assert.Equal(0f, At("Chara").x, 4);
        Assert.Equal((0f, 0f), (At("Chara").y, At("Chara").z));
    }

    [Fact]
    public void PlayerCarriesWhatItTouches()
    {
        Play("Main", "key 1");
        Assert.Equal(5f, Get<Rigidbody2D>("Player").velocity.x);
        Then("touch Player Sofa");
        Assert.Same(GameObject.Find("Player").transform, GameObject.Find("Sofa").transform.parent);
        float sofaX = At("Sofa").x;
        Then("wait 1");
        // 60 frames at 5 units per second carry the Sofa 5 units with the Player.
        Assert.Equal(sofaX + 5f, At("Sofa").x, 3);
    }

    [Fact]
    public void PickingFollowsTheMouseUpToTheStockLimit()
    {
        Play("Main", "mouse 700 300", "tap Sofa");
        // Mouse 700,300 is world (5, 0).
        Assert.Equal(5f, At("Sofa").x, 4);
        Assert.Equal((0f, 0f), (At("Sofa").y, At("Sofa").z));
        Then("tap Sofa", "mouse 100 300");
        Assert.Equal(5f, At("Sofa").x, 4);
        // The picks are Sofa, Lamp, Table, Chara and Sofa again, which makes 5; the second tap on
        // Sofa earlier only put it down.
        Then("tap Lamp", "tap Table", "tap Chara", "tap Sofa");
        Assert.Equal(5, Get<StockManager>("Stock").stock);
        Vector3 lamp = At("Lamp");
        // With the stock full, the Lamp is not picked, and the still-held Sofa follows the mouse
        // to y = (450 − 300) × 10 / 600 = 2.5.
        Then("tap Lamp", "mouse 400 450");
        Assert.Equal(5, Get<StockManager>("Stock").stock);
        Assert.Equal(lamp, At("Lamp"));
        Assert.Equal(2.5f, At("Sofa").y, 4);
    }

    [Fact]
    public void PaintColoursOnlyTheHouse()
    {
        Play("Main", "touch BluePaint Sofa");
        Assert.NotNull(GameObject.Find("BluePaint"));
        Assert.Equal(new Color(0.6f, 0.4f, 0.2f), Get<SpriteRenderer>("Sofa").color);
        Then("touch RedPaint House");
        Assert.Null(GameObject.Find("RedPaint"));
        Assert.Equal(new Color(1f, 0f, 0f), Get<SpriteRenderer>("House").color);
    }

    [Fact]
    public void RatingShowsTheValueAndTheResult()
    {
        Play("Main", "wait 61", "slide 42.9");
        // 42.9 shows as 42%.
        Assert.Equal("42%", Get<Text>("SliderText").text);
        Then("click Result");
        Assert.Null(GameObject.Find("SliderPanel"));
        Assert.Equal("42%", Get<Text>("ResultText").text);
    }
}
