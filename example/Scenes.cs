// The host's part: makes each scene of the example in code, as Unity's scene files would, from the game's own
// scripts with their public fields set. Art is placeholder sprites and clips named after what they show.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds every scene in code by making GameObjects and adding the game's scripts with their public
/// fields wired to one another. Host calls Build through its SceneBuilder each time a level is
/// opened or loaded, after it has cleared the previous scene's objects.
/// </summary>
public static class Scenes
{
    // Centres of the grid's columns and rows, as OnMove places the cables in cells 1 to 50.
    static readonly float[] Columns = { -1.7995f, -0.9225f, -0.0455f, 0.8315f, 1.7085f };
    /// <summary>
    /// Columns are 0.877 units apart and rows 0.843 apart, so cell 1 is at the top left and cell 50
    /// at the bottom right.
    /// </summary>
    static readonly float[] Rows = { 3.7615f, 2.9185f, 2.0755f, 1.2325f, 0.3895f, -0.4535f, -1.2965f, -2.1395f, -2.9825f, -3.8255f };

    // The levels on the menu's level page; 16 counts time.
    static readonly int[] Levels = { 1, 2, 3, 4, 5, 16 };

    /// <summary>
    /// Level 0 is the menu and each listed level gets the grid scene. Every other index gets the
    /// note scene: for example 6, which the win panel's continue button on level 5 asks for, or 17
    /// from level 16.
    /// </summary>
    public static void Build(int level)
    {
        if (level == 0)
        {
            Menu();
        }
        else if (Levels.Contains(level))
        {
            Level(level);
        }
        else
        {
            NotHere(level);
        }
    }

    // A level that is not in the example: a note and a way back to the menu, by click or by Escape.
    static void NotHere(int level)
    {
        // Each scene makes its own Main Camera at z -10, because loading clears all objects of the
        // scene before.
        var camera = Make("Main Camera", 0, 0, -10);
        camera.AddComponent<Camera>();
        Text("Note", 0, 1, $"Level {level} is not in this example");
        // The collider is 1.6 by 0.8 around (0, -3) and the camera sits at x 0, so a click between
        // x -0.8 and 0.8 and between y -3.4 and -2.6 reaches this button.
        var back = Clickable("Back", 0, -3, 0, "Back", 1.6f, 0.8f).AddComponent<ButtonClickScript>();
        back.LevelLoad = 0;
        back.Click = Sound("click", 0.2f);
        back.ClickedSprite = Art("Back_Clicked");
        back.Prec = true;
        back.Camera_Transform = camera.transform;
    }

    static Sprite Art(string name)
    {
        // A sprite is no more than its name, and that name is what the printed screen shows, so a
        // change of sprite appears as a changed name.
        return new Sprite { name = name };
    }

    static AudioClip Sound(string name, float seconds)
    {
        // The length is given in samples at 44100 per second, mono. Sound("click", 0.2f) makes
        // 8820 samples, which is a clip 0.2 s long.
        return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
    }

    /// <summary>
    /// Only a sprite name adds a SpriteRenderer. An object made without one has no renderer, and
    /// the printout skips it unless it is given another renderer.
    /// </summary>
    static GameObject Make(string name, float x, float y, float z, string sprite = null, Transform parent = null)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, z);
        made.transform.parent = parent;
        if (sprite != null)
        {
            made.AddComponent<SpriteRenderer>().sprite = Art(sprite);
        }
        return made;
    }

    // A clickable object, with its collider and sound.
    static GameObject Clickable(string name, float x, float y, float z, string sprite, float width, float height)
    {
        // The box is centred on the object and its size is the full width and height, so a click
        // counts within half of each on either side.
        var made = Make(name, x, y, z, sprite);
        made.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        made.AddComponent<AudioSource>();
        return made;
    }

    static GameObject Text(string name, float x, float y, string text)
    {
        var made = Make(name, x, y, 0);
        // The printout lists every enabled Renderer and shows a non-sprite one as its TextMesh
        // text in quotes, so turning this renderer off hides the text.
        made.AddComponent<Renderer>();
        made.AddComponent<TextMesh>().text = text;
        return made;
    }

    static GameObject Animated(string name, float x, float y, float z, string sprite = null, Transform parent = null)
    {
        var made = Make(name, x, y, z, sprite, parent);
        made.AddComponent<Animator>();
        return made;
    }

    // A button of a panel, hidden and its collider off until the panel is shown; it loads a scene unless told -1.
    static GameObject Button(string name, float x, float y, int loads = -1)
    {
        // z -4 puts panel buttons in front of every other object. While their colliders are on, a
        // click over them reaches the button, because the object with the lowest z wins the click.
        var button = Clickable(name, x, y, -4, name, 1.2f, 0.6f);
        button.AddComponent<Animator>();
        button.renderer.enabled = false;
        button.GetComponent<BoxCollider2D>().enabled = false;
        // PauseReturn is the only button made with -1. It gets Pause_Return instead of
        // ButtonClickScript.
        if (loads < 0)
        {
            return button;
        }
        var script = button.AddComponent<ButtonClickScript>();
        script.LevelLoad = loads;
        script.Click = Sound("click", 0.2f);
        // The clicked sprite is the button's own name followed by _Clicked, for example
        // PerduMenu_Clicked.
        script.ClickedSprite = Art(name + "_Clicked");
        return button;
    }

    /// <summary>
    /// The menu has two pages: the main page around x 0 and the level page around x 10. Play and
    /// Back each get a ScrollCamera whose x is the page it leads to.
    /// </summary>
    static void Menu()
    {
        var camera = Make("Main Camera", 0, 0, -10);
        camera.AddComponent<Camera>();
        var music = Make("Music", 0, 0, 0);
        music.AddComponent<AudioSource>().Play();
        music.AddComponent<VolumeOnOff>();

        var play = Clickable("Play", 0, 2.2f, 0, "Play", 2, 0.8f).AddComponent<ScrollCamera>();
        play.Click = Sound("click", 0.2f);
        play.ClickedSprite = Art("Play_Clicked");
        play.NotClickedSprite = Art("Play");
        play.Camera_Transform = camera.transform;
        play.x = 10;

        // QuitGameMenu and QuitGameNo both get this one array, so the order of its parts is shared
        // by both: index 0 is the dialog panel, 3 is Yes and 4 is No.
        var dialog = new[]
        {
            Make("QuitDialog", 0, 0, -1, "QuitDialog"),
            Animated("QuitShade", 0, 0, -1),
            Animated("QuitFrame", 0, 0, -1),
            Clickable("QuitYes", -1, -0.5f, -2, "Yes", 1.2f, 0.6f),
            Clickable("QuitNo", 1, -0.5f, -2, "No", 1.2f, 0.6f),
            Animated("QuitText", 0, 0.8f, -2, "QuitText"),
            Animated("QuitIcon", 0, 1.5f, -2),
        };
        // The panel's renderer starts off. Its 6 by 4 collider at z -1 sits in front of the page's
        // buttons at z 0.
        dialog[0].renderer.enabled = false;
        dialog[0].AddComponent<BoxCollider2D>().size = new Vector2(6, 4);
        // Yes and No are made by Clickable to get their collider and sound, so their animators are
        // added here.
        dialog[3].AddComponent<Animator>();
        dialog[4].AddComponent<Animator>();
        var yes = dialog[3].AddComponent<ButtonClickScript>();
        yes.Quit = true;
        yes.Click = Sound("click", 0.2f);
        yes.ClickedSprite = Art("Yes_Clicked");
        var no = dialog[4].AddComponent<QuitGameNo>();
        no.Quit = dialog;
        no.QuitClick = Sound("click", 0.2f);
        no.QuitSprite = Art("No_Clicked");
        no.QuitSpriteOff = Art("No");
        var quit = Clickable("Quit", 0, 1, 0, "Quit", 2, 0.8f).AddComponent<QuitGameMenu>();
        quit.Quit = dialog;
        quit.QuitClick = Sound("click", 0.2f);
        quit.QuitSprite = Art("Quit_Clicked");
        quit.QuitSpriteOff = Art("Quit");

        var sound = Clickable("Sound", -2.5f, -1, 0, "Sound_On", 1.6f, 0.8f).AddComponent<VolumeScript>();
        sound.OFF = Art("Sound_Off");
        sound.ON = Art("Sound_On");
        sound.TextOff = Art("SoundText_Off");
        sound.TextOn = Art("SoundText_On");
        // The sound label is a separate object 0.8 below the button, and the script gets it as
        // Text.
        sound.Text = Make("SoundText", -2.5f, -1.8f, 0, "SoundText_On");
        sound.VolumeSound = Sound("volume", 0.2f);

        var reset = Clickable("Reset", 0, -1, 0, "Reset", 1.6f, 0.8f).AddComponent<RestGame>();
        reset.Click = Sound("click", 0.2f);
        reset.ClickedSprite = Art("Reset_Clicked");
        reset.NotClickedSprite = Art("Reset");

        var video = Clickable("Video", 2.5f, -1, 0, "Video", 1.6f, 0.8f).AddComponent<PlayVideo>();
        video.video = "intro.mp4";
        video.Click = Sound("click", 0.2f);
        video.ClickedSprite = Art("Video_Clicked");
        video.NotClickSprite = Art("Video");

        var hand = Animated("HintHand", 0, 3.3f, 0);
        // The hand has an Animator but no sprite, so only its child Hint is drawn.
        Make("Hint", 0, 3.3f, 0, "Hint", hand.transform).AddComponent<Point>();

        // The level page, at x 10.
        for (int i = 0; i < Levels.Length; i++)
        {
            int level = Levels[i];
            // Two rows of three, with x at 8, 10 and 12. i 0 to 2 sit at y 2 and i 3 to 5 at y
            // -0.5, so i 4, which is level 5, is at (10, -0.5).
            float x = 8 + 2 * (i % 3), y = i < 3 ? 2 : -0.5f;
            // Every button starts drawn as Locked. AccesSprite holds the level's own picture.
            var button = Clickable("Level" + level, x, y, 0, "Locked", 1.2f, 1.2f);
            var cliked = button.AddComponent<LevelCliked>();
            cliked.LevelLoad = level;
            cliked.Click = Sound("click", 0.2f);
            cliked.ClickedSprite = Art("Level_Clicked");
            cliked.AccesSprite = Art("Level" + level);
            var stars = button.AddComponent<Stars>();
            // Three stars 0.4 apart, centred 0.9 below the button. For level 1 at (8, 2) they sit
            // at x 7.6, 8 and 8.4, y 1.1. Stars is given their renderers, not the objects.
            stars.Sprite_Rendrer = Enumerable.Range(0, 3)
                .Select(k => Make("Level" + level + "Star" + (k + 1), x - 0.4f + 0.4f * k, y - 0.9f, 0, "Star").GetComponent<SpriteRenderer>())
                .ToArray();
            stars.LevelNumber = level.ToString();
            stars.TimeOn = level == 16;
            // These are the same thresholds the level's WinningScript is given, from the same two
            // methods.
            stars.First = StarOne(level);
            stars.Second = StarTwo(level);
            stars.WinStage = level + 1;
        }
        var back = Clickable("Back", 10, -3, 0, "Back", 1.6f, 0.8f).AddComponent<ScrollCamera>();
        back.Click = Sound("click", 0.2f);
        back.ClickedSprite = Art("Back_Clicked");
        back.NotClickedSprite = Art("Back");
        back.Camera_Transform = camera.transform;
        back.x = 0;
        back.Prec = true;
    }

    // Best moves left (time left in level 16) for three and for two stars.
    static int StarOne(int level)
    {
        // Untimed levels start with 4 or 5 moves. Level 16 starts a 30-second timer, so 20 left
        // means 10 seconds used.
        return level == 16 ? 20 : 2;
    }

    static int StarTwo(int level)
    {
        return level == 16 ? 10 : 1;
    }

    public static Vector3 Cell(int cell)
    {
        // Cells run row by row. For cell 18, (18-1)%5 = 2 picks column x -0.0455 and (18-1)/5 = 3
        // picks row y 1.2325. A cell below 1 or above 50 indexes past an array and throws.
        return new Vector3(Columns[(cell - 1) % 5], Rows[(cell - 1) / 5], 0);
    }

    // A piece that sits in a grid cell: reactor, controller, plate, wire or bulb.
    static GameObject Piece(string name, int cell, string sprite)
    {
        var p = Cell(cell);
        // A 0.85 square collider, about one cell.
        return Clickable(name, p.x, p.y, 0, sprite, 0.85f, 0.85f);
    }

    // Category A is an upright tube, B a level one. Each waits beside the grid until it is placed.
    static GameObject Cable(int id, string category, int cell, GameObject camera)
    {
        // Waiting cables stack at x 3.4, right of the grid, 1.5 apart: id 1 at y 3, id 2 at 1.5
        // and id 3 at 0.
        float y = 4.5f - 1.5f * id;
        // An A collider is 0.3 wide and 1 tall, and a B collider is 1 wide and 0.3 tall. At z -1 a
        // cable is in front of the grid at z 1, so a click on it reaches the cable.
        var made = Clickable("Cable" + id, 3.4f, y, -1, "Cable_Notselect_" + category, category == "A" ? 0.3f : 1, category == "A" ? 1 : 0.3f);
        made.tag = "Cable";
        var cable = made.AddComponent<Cable>();
        cable.select_ID = id;
        cable.camera_select = camera;
        // Electricity starts at the cable's spot, just in front of it at z -1.1, and is then made
        // the cable's child.
        cable.Electricity = Animated("Cable" + id + "Electricity", 3.4f, y, -1.1f, "Electricity");
        cable.Electricity.transform.parent = made.transform;
        cable.Cases = new[] { cell };
        cable.Categorie = category;
        cable.Sprite_Placed_A = Art("Cable_Placed_A");
        cable.Sprite_Placed_B = Art("Cable_Placed_B");
        cable.Selected_Audio = Sound("select", 0.2f);
        cable.Linked_Audio = Sound("linked", 0.5f);
        var collisions = made.AddComponent<CableCollisions>();
        collisions.Cable_Object = made;
        CableArt(collisions);
        return made;
    }

    // CableCollisions and Selected hold the cables' eight sprites in fields of the same names.
    static void CableArt(MonoBehaviour script)
    {
        // Reflection sets each public field whose name starts with texture_, so a field texture_X
        // gets the sprite Cable_X. A field with that prefix is filled with no change here, and one
        // without it gets nothing.
        foreach (var field in script.GetType().GetFields().Where(f => f.Name.StartsWith("texture_")))
        {
            field.SetValue(script, Art("Cable_" + field.Name.Substring("texture_".Length)));
        }
    }

    static GameObject Bulb(int cell, GameObject lv)
    {
        // The bulb starts drawn as Ampoule_Off. Lv is the level's title text.
        var bulb = Piece("Ampoule", cell, "Ampoule_Off");
        var collision = bulb.AddComponent<AmpouleCollision>();
        collision.Ampoule_On = Art("Ampoule_On");
        collision.Lv = lv;
        return bulb;
    }

    // A controller in cell 13, tagged, named and drawn as what it is, with the animator it switches on.
    static GameObject Controller(string kind)
    {
        // Cell 13 is the third column and the third row, below the reactor at 3 and the cell 8
        // under it.
        var controller = Piece(kind, 13, kind);
        controller.tag = kind;
        controller.AddComponent<Animator>();
        return controller;
    }

    // A controller's bomb, with its five boom animations and the smoke.
    static void Bomb(GameObject controller, bool isOut, GameObject moves)
    {
        var p = controller.transform.position;
        // The bomb is the controller's child and sits slightly in front of it at z -0.5. Smoke and
        // the five booms are not children.
        var bomb = Animated("Bomb", p.x, p.y, -0.5f, "Bomb", controller.transform);
        bomb.AddComponent<AudioSource>();
        var boom = bomb.AddComponent<Boom>();
        boom.waitTime = 20;
        boom.AnimatorSpeed = 1;
        boom.ControllerCollision = controller;
        boom.bOOmSound = Sound("boom", 1);
        boom.Smokes = Animated("Smoke", p.x, p.y, -0.6f);
        boom.Left = moves;
        boom.Out = isOut;
        boom.boomObjects = Enumerable.Range(1, 5).Select(k => Animated("Boom" + k, p.x, p.y, -0.6f, "Boom")).ToArray();
        // The five booms start hidden.
        foreach (var shown in boom.boomObjects)
        {
            shown.renderer.enabled = false;
        }
    }

    static void Level(int level)
    {
        // Only level 16 is timed. Levels 1, 5 and 16 all take the two-cable layout of the last
        // branch.
        bool timed = level == 16;
        var camera = Make("Main Camera", 0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        // Its 4.385 by 8.43 box is exactly five columns of 0.877 and ten rows of 0.843 around the
        // cell centres. At z 1 it lies behind every piece, so a click on an empty cell reaches the
        // grid.
        var grid = Clickable("Grid", -0.0455f, -0.032f, 1, "Grid", 4.385f, 8.43f);
        var lv = Text("Lv", -1.5f, 4.5f, "Level " + level);
        var moves = Text("Moves", 1.2f, 4.6f, "");
        moves.AddComponent<AudioSource>();
        // Pause is not a Clickable. It gets a circle collider of radius 0.4 and its own
        // AudioSource.
        var pause = Make("Pause", -3.3f, 3.5f, 0, "Pause");
        pause.AddComponent<CircleCollider2D>().radius = 0.4f;
        pause.AddComponent<AudioSource>();

        // Cell 3 is the middle of the top row, at (-0.0455, 3.7615).
        var reactor = Piece("Reactor", 3, "Reactor");
        reactor.tag = "Reactor";
        var cables = new List<GameObject>();
        GameObject winner;
        if (level == 2)
        {
            // Reactor, cable, controller with its bomb, cable, bulb.
            cables.Add(Cable(1, "A", 8, camera));
            cables.Add(Cable(2, "A", 18, camera));
            // Reactor 3, cables 8 and 18, controller 13 and bulb 23: every piece sits in the
            // middle column, one row apart.
            var controller = Controller("Controller");
            var script = controller.AddComponent<ControllerScript>();
            script.Controller = controller;
            script.ControllerOn = Sound("controller", 0.5f);
            Bomb(controller, false, moves);
            winner = Bulb(23, lv);
        }
        else if (level == 3)
        {
            // Two paths from the reactor into two plates; their Out plate lights the bulb beside it.
            cables.Add(Cable(1, "B", 2, camera));
            cables.Add(Cable(2, "B", 4, camera));
            // Plates in cells 1 and 5 take the ends of the top row, one beyond each level cable at
            // 2 and 4.
            var plates = new[] { Piece("PlateLeft", 1, "Plate"), Piece("PlateRight", 5, "Plate") };
            plates[0].AddComponent<ControllerTwoIn>();
            plates[1].AddComponent<ControllerTwoIn>();
            // The Out controller takes cell 13, and the bulb takes cell 18, the next row down in
            // the same column.
            var output = Controller("Out");
            var script = output.AddComponent<ControllerOut>();
            script.Controller = output;
            script.ControllerObject1 = plates[0];
            script.ControllerObject2 = plates[1];
            script.ControllerOn = Sound("controller", 0.5f);
            Bomb(output, true, moves);
            winner = Bulb(18, lv);
        }
        else if (level == 4)
        {
            // Three paths from the reactor to the three wires of a battery.
            cables.Add(Cable(1, "B", 2, camera));
            cables.Add(Cable(2, "B", 4, camera));
            cables.Add(Cable(3, "A", 8, camera));
            // The battery sits off the grid at (-3.4, -2). As the winner, it carries the win
            // panel's script, as the bulbs do.
            winner = Make("Battery", -3.4f, -2, 0, "Battery0");
            winner.AddComponent<AudioSource>();
            var collision = winner.AddComponent<AmpouleCollision>();
            collision.Ampoule_On = Art("Battery_On");
            collision.Lv = lv;
            var counter = winner.AddComponent<Wire_Counter>();
            counter.size = 3;
            counter.BatterySprite = new[] { Art("Battery1"), Art("Battery2"), Art("Battery3"), Art("BatteryFull") };
            // Wires 1 and 2 sit at the ends of the top row. Wire 3 is in cell 13, the middle
            // column's third row.
            int[] wireCells = { 1, 5, 13 };
            for (int k = 1; k <= 3; k++)
            {
                var wire = Piece("Wire" + k, wireCells[k - 1], "Wire").AddComponent<Wire>();
                var p = wire.transform.position;
                wire.Battery = winner;
                wire.LightCable = Animated("Wire" + k + "Light", p.x, p.y, -0.2f, "WireLight");
                wire.Spark = Animated("Wire" + k + "Spark", p.x, p.y, -0.3f, "Spark");
            }
        }
        else
        {
            // Reactor, two cables, bulb.
            cables.Add(Cable(1, "A", 8, camera));
            cables.Add(Cable(2, "A", 13, camera));
            winner = Bulb(18, lv);
        }

        // OnMove and Selected each get their own array of the same cables in id order, with Size
        // as their count.
        var onMove = grid.AddComponent<OnMove>();
        onMove.tube = cables.ToArray();
        onMove.Main_Camera = camera;
        onMove.Size = cables.Count;
        onMove.Placed_Audio = Sound("placed", 0.3f);

        // Selected sits on the camera, which is the object each Cable was given as camera_select.
        var selected = camera.AddComponent<Selected>();
        selected.cable = cables.ToArray();
        selected.Size = cables.Count;
        selected.Left = moves;
        CableArt(selected);

        // The lose panel: its panel, six animations, replay and menu.
        var perdu = new List<GameObject> { Make("Perdu", 0, 0.5f, -2, "Perdu") };
        perdu.AddRange(Enumerable.Range(1, 6).Select(k => Animated("Perdu" + k, -1.5f + 0.6f * k, 1.5f, -3, "Perdu" + k)));
        perdu.Add(Button("PerduReplay", -0.8f, -1, level));
        perdu.Add(Button("PerduMenu", 0.8f, -1, 0));
        // All nine start hidden. Their order matters: index 7 is replay and 8 is menu, which are
        // handed on below as Rejouer and Menu.
        perdu.ForEach(o => o.renderer.enabled = false);

        var left = moves.AddComponent<Moves_Left>();
        // Moves start at two more than the number of cables: 4 on two-cable levels and 5 on level
        // 4. Level 16 gets 99, hides the moves text and counts time instead.
        left.Count = timed ? 99 : cables.Count + 2;
        left.Grid = grid;
        left.Perdu = perdu.ToArray();
        left.Ampoule = winner;
        left.Paused = pause;
        left.TimeOn = timed;
        left.Rejouer = perdu[7];
        left.Menu = perdu[8];
        left.Lose = Sound("lose", 1);
        if (timed)
        {
            moves.renderer.enabled = false;
            // The timer text takes the moves text's place at (1.2, 4.6). TimerScript is given the
            // same panel, winner, pause and buttons as Moves_Left.
            left.TimerObject = Text("Timer", 1.2f, 4.6f, "");
            left.TimerObject.AddComponent<AudioSource>();
            var timer = left.TimerObject.AddComponent<TimerScript>();
            timer.time = 30;
            timer.Grid = grid;
            timer.Perdu = left.Perdu;
            timer.Ampoule = winner;
            timer.Paused = pause;
            timer.Rejouer = perdu[7];
            timer.Menu = perdu[8];
            timer.CountDown = Sound("countdown", 5);
            timer.Lose = left.Lose;
            timer.Left = moves;
        }

        // The pause panel: blurred background, four animations, replay, menu and return.
        var paused = new List<GameObject> { Make("PauseBlur", 0, 0, -3, "Blur") };
        // Only the blur is hidden here. Pause1 to Pause4 have no sprite and so no renderer, and
        // Button already hides the three buttons.
        paused[0].renderer.enabled = false;
        paused.AddRange(Enumerable.Range(1, 4).Select(k => Animated("Pause" + k, 0, 1, -3)));
        paused.Add(Button("PauseReplay", -1.5f, -1, level));
        paused.Add(Button("PauseMenu", 0, -1, 0));
        paused.Add(Button("PauseReturn", 1.5f, -1));
        var pausing = pause.AddComponent<Pause>();
        pausing.PauseClicked = Art("Pause_Clicked");
        pausing.PauseNotClick = Art("Pause");
        pausing.Left = moves;
        pausing.Grid = grid;
        pausing.Pause_Object = paused.ToArray();
        pausing.Pause_Audio = Sound("pause", 0.3f);
        // Index 0 is the blur, 1 to 4 are the animations, 5 is replay, 6 is menu and 7 is return.
        var back = paused[7].AddComponent<Pause_Return>();
        back.Return_Click = Art("Return_Clicked");
        back.Return_NotClick = Art("Return");
        back.Left = moves;
        back.Grid = grid;
        back.Pause = pause;
        // Pause and Pause_Return hold the same array object.
        back.Pause_Object = pausing.Pause_Object;
        back.Click = Sound("click", 0.2f);

        // The win panel: its panel, continue, menu and replay, nine animations and the three stars.
        var win = new List<GameObject> { Make("Gagne", 0, 0.5f, -2, "Gagne") };
        win.Add(Button("GagneContinue", 1.5f, -2, level + 1));
        win.Add(Button("GagneMenu", 0, -2, 0));
        win.Add(Button("GagneReplay", -1.5f, -2, level));
        // Range(4, 9) yields 4 to 12, so Gagne4 to Gagne12 follow the three buttons at indexes 1
        // to 3. They run from x -2 to 2 in steps of 0.5.
        win.AddRange(Enumerable.Range(4, 9).Select(k => Animated("Gagne" + k, -2 + 0.5f * (k - 4), 2.5f, -3, "Gagne" + k)));
        // The stars sit at x -1, 0 and 1, with the middle one raised to y 1.3.
        win.AddRange(Enumerable.Range(1, 3).Select(k => Animated("Star" + k, k - 2, k == 2 ? 1.3f : 1, -3, "Star")));
        var winning = winner.AddComponent<WinningScript>();
        winning.MovesLeft = moves;
        // This is null on untimed levels, because TimerObject is only set for level 16.
        winning.Timer = left.TimerObject;
        winning.Win_Audio = Sound("win", 1);
        winning.Win = win.ToArray();
        winning.Gagne_Audio = Sound("gagne", 1);
        winning.Stars_Audio = Sound("star", 0.5f);
        winning.StarOne = StarOne(level);
        winning.StarTwo = StarTwo(level);
        winning.Paused = pause;
    }
}
