/*
 * Plays the level scenes through the Game helpers and checks, by sprites, shown renderers, enabled
 * colliders, animator bools and saved preferences, that cables select, move, count moves and carry
 * power to bulbs, controllers and a battery. It also covers bombs, losing on moves or time,
 * winning with the scores kept, and pausing. Every time-based check waits game time through
 * Host.Wait, and its numbers set the delays: a check placed just before a delay passes asserts the
 * old state and one just after asserts the new.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
    /// <summary>
    /// A lost game disables the grid and pause colliders and enables the lose panel's replay and
    /// menu buttons; passing false checks every part the other way round.
    /// </summary>
    static void AssertLost(bool lost)
    {
        Assert.Equal(!lost, Live("Grid"));
        Assert.Equal(lost, Live("PerduReplay"));
        Assert.Equal(lost, Live("PerduMenu"));
        Assert.Equal(!lost, Live("Pause"));
        Assert.Equal(lost, Shown("Perdu"));
        Assert.Equal(lost, Shown("PerduMenu"));
        Assert.Equal(lost, Anim("Perdu3", "Perdu"));
        Assert.Equal(lost, Of<Moves_Left>("Moves").YouLose);
    }

    [Fact]
    public void ClickedCableIsTheSelectedOne()
    {
        Open(3);
        // In level 3, cable 1 lies at about (3.4, 3) and cable 2 at (3.4, 1.5); clicking one
        // deselects the other.
        Click(3.4f, 3);
        Assert.Equal("Cable_Select_B", Sprite("Cable1"));
        Assert.Equal("Cable_Notselect_B", Sprite("Cable2"));
        Click(3.4f, 1.5f);
        Assert.Equal("Cable_Notselect_B", Sprite("Cable1"));
        Assert.Equal("Cable_Select_B", Sprite("Cable2"));
        // A cable's select field holds its own id while it is selected and 0 otherwise.
        Assert.Equal(2, Cable(2).select);
        Assert.Equal(0, Cable(1).select);
    }

    [Fact]
    public void SelectedCableJumpsToItsCellAndCountsAMove()
    {
        Open(1);
        Place(2, 13);
        Assert.True(Cable(2).Placed);
        Assert.Equal(Scenes.Cell(13).x, Cable(2).transform.position.x);
        Assert.Equal(Scenes.Cell(13).y, Cable(2).transform.position.y);
        Assert.Equal("Cable_Placed_A", Sprite("Cable2"));
        // Only the click on the cell counts a move, not the click that selects: level 1 starts at
        // four moves, so one placement leaves "Moves:3".
        Assert.Equal("Moves:3", Of<TextMesh>("Moves").text);
    }

    [Fact]
    public void WrongCellLeavesTheCableFreeAndClicksOffTheGridMoveNothing()
    {
        Open(1);
        // With nothing selected, this click on cell 13 moves nothing.
        Click(13);
        Place(1, 12);
        // Cell 12 is not cable 1's cell, so it moves there but stays unplaced; cell 8 is its cell.
        Assert.False(Cable(1).Placed);
        Assert.Equal(Scenes.Cell(12).x, Cable(1).transform.position.x);
        Click(4.5f, -4);
        Assert.Equal(Scenes.Cell(12).x, Cable(1).transform.position.x);
        Place(1, 8);
        Assert.True(Cable(1).Placed);
        Click(13);
        Assert.Equal(Scenes.Cell(8).y, Cable(1).transform.position.y);
        Click(Cable(1).transform.position.x, Cable(1).transform.position.y);
        Click(13);
        // The first click on cell 13, the off-grid click and the clicks after cable 1 is placed
        // leave Count_Moves where the two moves to cells 12 and 8 put it.
        Assert.Equal(2, Of<OnMove>("Grid").Count_Moves);
    }

    [Fact]
    public void PowerRunsThroughPlacedCablesToTheBulb()
    {
        Open(1);
        Place(2, 13);
        // Power spreads in game time, so each check waits 0.1 s; cable 2 alone stays unlinked, and
        // only once cable 1 is placed too do both link and the bulb lights.
        Wait(0.1f);
        Assert.False(Cable(2).Linked);
        Place(1, 8);
        Wait(0.1f);
        Assert.True(Cable(1).Linked);
        Assert.True(Cable(2).Linked);
        Assert.Equal("Cable_Linked_A", Sprite("Cable2"));
        Assert.True(Shown("Cable2Electricity"));
        Assert.True(Anim("Cable2Electricity", "On"));
        Assert.Equal("Ampoule_On", Sprite("Ampoule"));
        Assert.True(Of<AmpouleCollision>("Ampoule").Win);
        Assert.False(Shown("Lv"));
    }

    [Fact]
    public void ControllersPassThePowerOn()
    {
        Open(2);
        Place(2, 18);
        Wait(0.1f);
        Assert.False(Anim("Controller", "Set"));
        Place(1, 8);
        Wait(0.1f);
        Assert.True(Anim("Controller", "Set"));
        Assert.True(Of<ControllerScript>("Controller").Linked);
        Assert.True(Cable(2).Linked);
        Assert.True(Of<AmpouleCollision>("Ampoule").Win);

        // The same test reopens level 3, where power must reach both plates before Out links and
        // the bulb wins; one plate alone is not enough.
        Open(3);
        Place(1, 2);
        Wait(0.1f);
        Assert.True(Of<ControllerTwoIn>("PlateLeft").IN);
        Assert.False(Of<ControllerTwoIn>("PlateRight").IN);
        Assert.False(Anim("Out", "Set"));
        Assert.False(Of<AmpouleCollision>("Ampoule").Win);
        Place(2, 4);
        Wait(0.1f);
        Assert.True(Anim("Out", "Set"));
        Assert.True(Of<ControllerOut>("Out").Linked);
        Assert.True(Of<AmpouleCollision>("Ampoule").Win);
    }

    [Fact]
    public void BombExplodesWhenItsControllerIsNotLinkedInTime()
    {
        Open(2);
        // The bomb goes off 20 s in: at 19.9 s nothing has exploded, and at 20.0 s Boom5 animates
        // and the controller's boom is set. At 20.9 s the bomb is hidden, at 21.6 s Moves has
        // Boom, and at 22.7 s the game is lost.
        Wait(19.9f);
        Assert.False(Anim("Boom1", "Boom"));
        Wait(0.1f);
        Assert.True(Anim("Boom5", "Boom"));
        Assert.True(Of<ControllerScript>("Controller").boom);
        Wait(0.9f);
        Assert.False(Shown("Bomb"));
        Assert.True(Anim("Controller", "Boom"));
        Assert.True(Anim("Smoke", "Boom"));
        Wait(0.7f);
        Assert.True(Of<Moves_Left>("Moves").Boom);
        Wait(1.1f);
        AssertLost(true);
    }

    [Fact]
    public void BombHidesOnceItsControllerIsLinked()
    {
        Open(3);
        Place(1, 2);
        Place(2, 4);
        Wait(0.1f);
        Assert.False(Shown("Bomb"));
        // Once both plates are linked, 25 s pass without any explosion or loss.
        Wait(25);
        Assert.False(Anim("Boom1", "Boom"));
        Assert.False(Anim("Out", "Boom"));
        Assert.False(Of<Moves_Left>("Moves").Boom);
        Assert.False(Shown("Perdu"));
    }

    [Fact]
    public void EachWireCountsOnceOnTheBattery()
    {
        Open(4);
        var counter = Of<Wire_Counter>("Battery");
        Place(1, 2);
        // The half-second wait with the count still 1 shows that a wire touching the battery for a
        // while is counted only once.
        Wait(0.5f);
        Assert.Equal(1, counter.number);
        Assert.Equal("Battery1", Sprite("Battery"));
        Assert.True(Shown("Wire1Light"));
        Assert.True(Anim("Wire1Spark", "Linked"));
        Assert.False(Shown("Wire2Light"));
        Place(2, 4);
        Wait(0.1f);
        Assert.Equal("Battery2", Sprite("Battery"));
        Place(3, 8);
        Wait(0.1f);
        Assert.Equal(3, counter.number);
        Assert.Equal("BatteryFull", Sprite("Battery"));
        // The battery's Win is still false 0.1 s after the third wire and true 0.2 s later.
        Assert.False(Of<AmpouleCollision>("Battery").Win);
        Wait(0.2f);
        Assert.True(Of<AmpouleCollision>("Battery").Win);
    }

    [Fact]
    public void NoMovesLeftWithACableUnplacedLoses()
    {
        Open(1);
        // Cell 46 and the next ones are not cable 1's cell, so each placement there spends a move
        // without placing it: three leave "Moves:1" with no loss yet.
        Place(1, 46);
        Place(1, 47);
        Place(1, 48);
        Assert.Equal("Moves:1", Of<TextMesh>("Moves").text);
        AssertLost(false);
        Place(1, 49);
        Assert.Equal("Moves:0", Of<TextMesh>("Moves").text);
        // The grid stops taking clicks at once, but the lose panel waits until 1.1 s later.
        Assert.False(Live("Grid"));
        Wait(1.1f);
        AssertLost(true);
        Assert.False(Of<AudioSource>("Moves").isPlaying);
        Assert.False(Of<AudioSource>("Main Camera").isPlaying);
    }

    [Fact]
    public void NoMovesLeftWithEveryCablePlacedIsNoLoss()
    {
        // Two wrong cells plus the two right ones use all four moves of level 1, yet with every
        // cable placed reaching zero is no loss.
        Win(1, 46, 47);
        Wait(2);
        Assert.Equal("Moves:0", Of<TextMesh>("Moves").text);
        Assert.False(Shown("Perdu"));
        Assert.True(Of<AmpouleCollision>("Ampoule").Win);
    }

    [Fact]
    public void TimerCountsDownStopsWhilePausedAndLosesAtZero()
    {
        Open(16);
        var text = Of<TextMesh>("Timer");
        // Level 16 counts down from 30 s, and the text fits the time left rounded up: 30 − 1.1 =
        // 28.9 shows "29s" and 30 − 21.1 = 8.9 shows "09s".
        Wait(1.1f);
        Assert.Equal("29s", text.text);
        Wait(20);
        Assert.Equal("09s", text.text);
        // Clicking (-3.3, 3.5) pauses, so 5 s pass with the text unchanged; after Escape resumes,
        // 1.4 s more bring it to "08s", and 9 s more reach "00s" and a loss.
        Click(-3.3f, 3.5f);
        Wait(5);
        Assert.Equal("09s", text.text);
        Host.Escape();
        Wait(1.4f);
        Assert.Equal("08s", text.text);
        Wait(9);
        Assert.Equal("00s", text.text);
        AssertLost(true);
    }

    [Fact]
    public void TimerStandsStillOnceWon()
    {
        Win(16);
        Wait(10);
        // Winning within 0.1 s leaves the timer at 30s; it keeps that value, stores 30 as level
        // 16's score and shows all three stars.
        Assert.Equal("30s", Of<TextMesh>("Timer").text);
        Assert.Equal(30, PlayerPrefs.GetInt("16"));
        Assert.True(Shown("Star3"));
    }

    // Level 1's layout: cable 1 first to the wrong cells given, then both cables to their cells.
    static void Win(int level, params int[] wrongCells)
    {
        // Each wrong cell given costs one move before the winning placements, so it lowers the
        // score kept.
        Open(level);
        foreach (var cell in wrongCells)
        {
            Place(1, cell);
        }
        Place(1, 8);
        Place(2, 13);
        Wait(0.1f);
    }

    [Fact]
    public void WinningShowsThePanelAndKeepsTheBestScore()
    {
        PlayerPrefs.SetInt("Levels", 4);
        Win(1);
        Assert.False(Live("Pause"));
        Assert.Equal(4, PlayerPrefs.GetInt("Levels"));
        // "Levels" stays 4 when level 1 is won; its score of 2 equals the moves left, four less
        // the two placements.
        Assert.Equal(2, PlayerPrefs.GetInt("1"));
        Assert.False(Shown("Gagne"));
        // The win panel appears 1 s after the win, its stars in turn until the third by 4 s; its
        // continue button at (1.5, -2) loads level 2 within 0.4 s.
        Wait(1);
        Assert.True(Shown("Gagne"));
        Assert.True(Live("GagneContinue"));
        Assert.True(Anim("Gagne12", "Gagne"));
        Assert.True(Shown("Star1"));
        Wait(3);
        Assert.True(Shown("Star3"));
        Click(1.5f, -2);
        Wait(0.4f);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void WinningRaisesLevelsOnlyFromTheFurthestAndKeepsOnlyBetterScores()
    {
        PlayerPrefs.SetInt("Levels", 5);
        PlayerPrefs.SetInt("5", 1);
        Win(5, 47);
        Wait(5);
        // Winning level 5 when "Levels" is 5 raises it to 6, while winning level 1 later leaves it
        // at 6.
        Assert.Equal(6, PlayerPrefs.GetInt("Levels"));
        Assert.True(Shown("Star2"));
        Assert.False(Shown("Star3"));

        PlayerPrefs.SetInt("1", 3);
        Win(1);
        Assert.Equal(6, PlayerPrefs.GetInt("Levels"));
        // A stored score of 3 beats the new 2 and is kept.
        Assert.Equal(3, PlayerPrefs.GetInt("1"));

        Win(5, 47, 48);
        Wait(5);
        // The weaker run leaves the stored 1 in place, yet the panel shows this run's single star.
        Assert.Equal(1, PlayerPrefs.GetInt("5"));
        Assert.True(Shown("Star1"));
        Assert.False(Shown("Star2"));
    }

    static void AssertPaused(bool paused)
    {
        Assert.Equal(paused, Shown("PauseBlur"));
        Assert.Equal(!paused, Live("Grid"));
        Assert.Equal(!paused, Live("Pause"));
        Assert.Equal(paused, Live("PauseReturn"));
        Assert.Equal(paused, Live("PauseMenu"));
        Assert.Equal(paused, Anim("Pause4", "Pause"));
        Assert.Equal(!paused, Anim("PauseReturn", "QuitPause"));
        // Moves_Left.YouLose is expected to be set while paused as well as when lost.
        Assert.Equal(paused, Of<Moves_Left>("Moves").YouLose);
    }

    [Fact]
    public void PauseAndResumeByButtonOrEscape()
    {
        Open(16);
        // Pausing by the button at (-3.3, 3.5) or by Escape, and resuming by Escape or the button
        // at (1.5, -1); each change is checked 0.3 s later.
        Click(-3.3f, 3.5f);
        Wait(0.3f);
        AssertPaused(true);
        Assert.True(Of<TimerScript>("Timer").TimeOff);
        Host.Escape();
        Wait(0.3f);
        AssertPaused(false);
        Assert.False(Of<TimerScript>("Timer").TimeOff);
        Host.Escape();
        Wait(0.3f);
        AssertPaused(true);
        Click(1.5f, -1);
        Wait(0.3f);
        AssertPaused(false);
    }
}
