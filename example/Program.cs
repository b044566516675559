// The start: it plays the engine's part for the game scripts and no more. It builds the scenes,
// wires the inspector fields and calls Awake, then runs one frame per line read (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Every object Make creates; Load destroys these before building anew, which also takes their
    /// colliders out of the next raycast.
    /// </summary>
    static readonly List<GameObject> scene = new List<GameObject>();
    static TB_MainMenu menu;
    static GameObject scoreboard, selection_screen;
    static iPadCrocHead head;
    /// <summary>
    /// The latest ball's collider, null until the first ball command, so Status can tell none from
    /// eaten.
    /// </summary>
    static Collider ball;

    /// <summary>
    /// Load runs once; each input line is then one frame, and its status line is printed until
    /// input ends.
    /// </summary>
    public static void Main()
    {
        Load();
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Frame(line));
    }

    /// <summary>
    /// The position is relative to the parent when one is given: a child's world position is its
    /// parent's plus this.
    /// </summary>
    static GameObject Make(float x, float y, float z, Transform parent = null)
    {
        var made = new GameObject();
        made.transform.localPosition = new Vector3(x, y, z);
        made.transform.parent = parent;
        scene.Add(made);
        return made;
    }

    /// <summary>
    /// Buttons are children of the menu, so moving the menu moves them. A tap at x 0 hits a panel-p
    /// button only while the menu sits at x -p, e.g. panel -3 once the menu is at 3.
    /// </summary>
    static GameObject Button(float panel, float row) => Make(panel, row, 0, menu.transform).AddComponent<BoxCollider>().gameObject;

    // Loads the scenes; all that an earlier load made is gone.
    public static void Load()
    {
        scene.ForEach(UnityEngine.Object.Destroy);
        scene.Clear();
        // The camera sits 10 units before z 0, so a tap at (x, y) casts from (x, y, -10) toward
        // the buttons.
        Camera.main = Make(0, 0, -10).AddComponent<Camera>();
        menu = Make(0, 0, 0).AddComponent<TB_MainMenu>();
        menu.OBJ_B_MM_HIGH_SCORES = Button(0, 1);
        menu.OBJ_B_MM_GET_GOBBLEGATOR = Button(0, 0);
        menu.OBJ_B_MM_PLAY = Button(0, -1);
        menu.OBJ_B_HS_BACK_TO_MAIN = Button(6, -1);
        menu.OBJ_B_PM_SOLO_GAME = Button(-3, 1);
        menu.OBJ_B_PM_VS_CPU = Button(-3, 0);
        menu.OBJ_B_PM_VS_PLAYER = Button(-3, -1);
        menu.OBJ_B_PM_BACK_TO_MAIN = Button(-3, -2);
        menu.OBJ_B_VP_2_PLAYERS = Button(3, 1);
        menu.OBJ_B_VP_3_PLAYERS = Button(3, 0);
        menu.OBJ_B_VP_4_PLAYERS = Button(3, -1);
        menu.OBJ_B_VP_BACK_TO_PLAY = Button(3, -2);
        var tb_game = Make(0, 0, 0).AddComponent<TB_Game>();
        tb_game.S_SCOREBOARD_TOOL = tb_game.gameObject.AddComponent<ScoreboardTool>();
        tb_game.S_SCOREBOARD_TOOL.OBJ_SCOREBOARD = scoreboard = Make(0, 0, 0);
        Make(0, 0, 0).AddComponent<TB_SelectionScreen>().OBJ_SELECTION_SCREEN = selection_screen = Make(0, 0, 0);
        scoreboard.SetActive(false);
        selection_screen.SetActive(false);

        // The game scene stands apart from the menu, out of its rays.
        var game = Make(100, 0, 0);
        game.AddComponent<iPadGame>();
        game.AddComponent<AudioSource>();
        // play_character_sfx matches clips by name, so this name is what shows in the PlayOneShot
        // line.
        game.AddComponent<Sound>().m_character_sfx = new[] { new AudioClip { name = "chomp" } };
        head = game.AddComponent<iPadCrocHead>();
        head.m_button_script = game.AddComponent<iPadPlayerButton>();
        head.S_MY_SCOREBOARD = game.AddComponent<iPadScoreboard>();
        ball = null;

        // Each script's public Awake is called by reflection, objects in creation order; scripts
        // with no public Awake are skipped by the null check.
        foreach (var made in scene)
        {
            foreach (var script in made.GetComponents(typeof(MonoBehaviour)))
            {
                script.GetType().GetMethod("Awake")?.Invoke(script, null);
            }
        }
        State.Load_Prefs();
    }

    // One frame: the line's input or command, then the menu's Update; returns the status line.
    public static string Frame(string line)
    {
        // Repeated spaces give no empty words; a blank line leaves only the menu update.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Invariant culture makes 0.3 parse alike everywhere; a missing or bad argument throws out
        // of Frame.
        float Number(int index) => float.Parse(words[index], CultureInfo.InvariantCulture);
        void Press(TouchPhase phase)
        {
            // Mouse and touch get the same point, so the frame reads alike whichever way
            // InputTools takes input.
            var at = new Vector2(Number(1), Number(2));
            Input.mousePosition = at;
            Input.touches = new[] { new Touch { position = at, phase = phase } };
        }
        // Input is cleared each frame, so a press lasts one frame and lines such as wait are
        // frames with nothing held.
        Input.touches = new Touch[0];
        Input.mouseDown = Input.mouseHeld = Input.mouseUp = false;
        switch (words.Length > 0 ? words[0] : "")
        {
            case "down": Press(TouchPhase.Began); Input.mouseDown = Input.mouseHeld = true; break;
            case "drag": Press(TouchPhase.Moved); Input.mouseHeld = true; break;
            case "up": Press(TouchPhase.Ended); Input.mouseUp = true; break;
            // Frame advances Time.time only here, so ball and hit lines in a row share one moment.
            case "wait": Time.time += Number(1); break;
            case "mode": State.game_mode = (int)Number(1); break;
            case "munch": head.m_button_script.m_munching = Number(1) == 1; break;
            case "ball":
                var made = Make(100, 0, 0);
                made.AddComponent<Ball>();
                made.AddComponent<Rigidbody>().velocity = new Vector3(Number(1), 0, Number(2));
                ball = made.AddComponent<BoxCollider>();
                State.balls_in_the_game += 1;
                // The new ball's own trigger entry fires in the frame it is made.
                head.OnTriggerEnter(ball);
                break;
            // Reuses the latest ball; before any ball is made this passes null.
            case "hit": head.OnTriggerEnter(ball); break;
            case "stay": head.OnTriggerStay(ball); break;
            case "player":
                var player = (int)Number(1) - 1;
                State.ipad_player_team_numbers[player] = (int)Number(2);
                State.ipad_players_active[player] = (int)Number(3);
                State.ipad_cpu_or_player[player] = (int)Number(4);
                State.Save_Prefs();
                break;
            case "reset": State.Reset_Static_Vars(); State.Reset_Duck_Win_Icons(); break;
        }
        // The implicit bool turns false once the menu object is destroyed, and frames then skip
        // its Update.
        if (menu)
            menu.Update();
        return Status();
    }

    /// <summary>
    /// Adding 0f turns -0 into 0, so a negated zero component prints as 0, as in (-3.03, 0, -4.04).
    /// </summary>
    static string Text(float value) => (value + 0f).ToString(CultureInfo.InvariantCulture);

    static string Status()
    {
        var v = ball ? ball.rigidbody.velocity : new Vector3();
        return $"menu={(menu ? Text(menu.transform.localPosition.x) : "gone")} scoreboard={scoreboard.activeSelf}"
            + $" selection={selection_screen.activeSelf} game_type={TBState.game_type} players={TBState.number_of_players}"
            + $" ball={(ball == null ? "none" : ball ? $"({Text(v.x)}, {Text(v.y)}, {Text(v.z)})" : "eaten")}"
            + $" balls={State.balls_in_the_game} score={head.S_MY_SCOREBOARD.m_score} mode={State.game_mode} over={State.game_over}"
            + $" team={string.Join(",", State.ipad_player_team_numbers)} active={string.Join(",", State.ipad_players_active)}"
            + $" cpu={string.Join(",", State.ipad_cpu_or_player)}";
    }
}
