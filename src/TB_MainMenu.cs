/*
 * Runs the title menu as one sliding transform whose x position picks the panel in view, turning
 * pointer presses into button actions. Update raycasts each touch or mouse phase, tracks which
 * object was pressed, and routes through Button_Down, Button_Cancel and Button_Up; a release
 * counts only if it ends on the same object it began on. Button_Up either slides the menu, opens a
 * store page, shows the scoreboard, or hands off to the selection screen through shared TBState
 * fields and destroys the menu.
 */
using UnityEngine;
[System.Serializable]
public class TB_MainMenu : MonoBehaviour
{
    public GameObject OBJ_B_MM_HIGH_SCORES;
    public GameObject OBJ_B_MM_GET_GOBBLEGATOR;
    public GameObject OBJ_B_MM_PLAY;
    public GameObject OBJ_B_HS_BACK_TO_MAIN;
    public GameObject OBJ_B_PM_SOLO_GAME;
    public GameObject OBJ_B_PM_VS_CPU;
    public GameObject OBJ_B_PM_VS_PLAYER;
    public GameObject OBJ_B_PM_BACK_TO_MAIN;
    public GameObject OBJ_B_VP_2_PLAYERS;
    public GameObject OBJ_B_VP_3_PLAYERS;
    public GameObject OBJ_B_VP_4_PLAYERS;
    public GameObject OBJ_B_VP_BACK_TO_PLAY;
    private Transform MENU_TRANSFORM;
    /// <summary>
    /// Panel offsets applied to the menu's local x. MAIN_MENU_POS_X has no initializer, so it keeps
    /// the float default.
    /// </summary>
    private float HIGHSCORE_MENU_POS_X = -6;
    private float MAIN_MENU_POS_X;
    private float PLAY_MENU_POS_X = 3;
    private float VSPLAYER_MENU_POS_X = -3;
    /// <summary>
    /// Set by Button_Cancel and cleared by Button_Down. It keeps a drag off the pressed button from
    /// cancelling more than once per exit.
    /// </summary>
    private bool m_original_button_cancelled;
    /// <summary>
    /// Object hit when the current press began, compared against later hits to tell a tap from a
    /// drag away.
    /// </summary>
    private GameObject m_down_button;
    public virtual void Awake()
    {
        // Clears TBState's statics before this instance registers itself, so the reference set on
        // the next line is not wiped.
        TBState.Reset_Static_Vars();
        TBState.tb_main_menu_script = this;
        MENU_TRANSFORM = this.transform;
    }
    public virtual void Update()
    {
        if (InputTools.Get_Touch_Count() > 0)
        {
            Touch touch = default(Touch);
            // With a mouse the touch stays default; InputTools supplies position and phase in both
            // cases.
            if (!InputTools.is_using_mouse)
            {
                touch = Input.GetTouch(0);
            }
            // Rays reach at most 100 units. A phase whose ray hits nothing is ignored, so it
            // neither presses, releases nor cancels.
            Ray ray = Camera.main.ScreenPointToRay(InputTools.Get_Position(touch));
            RaycastHit raycastHit;
            GameObject touched_object;
            if (InputTools.Phase_is_Began(touch))
            { //first phase
                if (Physics.Raycast(ray, out raycastHit, 100.0f))
                { //only consider a raycast hits
                    touched_object = raycastHit.collider.gameObject;
                    m_down_button = touched_object;
                    Button_Down(touched_object);
                }
            }
            else if (InputTools.Phase_is_Ended(touch))
            { //last phase
                if (Physics.Raycast(ray, out raycastHit, 100.0f))
                { //only consider a raycast hits
                    touched_object = raycastHit.collider.gameObject;
                    //if it's still on the original object
                    if (touched_object == m_down_button)
                    {
                        Button_Up(touched_object);
                    }
                    else
                    {
                        // Releasing over another collider only cancels the first press; neither
                        // object's action runs.
                        Button_Cancel(m_down_button);
                    }
                }
            }
            else
            { //inbetween
                if (Physics.Raycast(ray, out raycastHit, 100.0f))
                { //only consider a raycast hits
                    touched_object = raycastHit.collider.gameObject;
                    //not at original touch point
                    if (touched_object != m_down_button)
                    {
                        // Dragging off the pressed object cancels it once; further moves off it do
                        // nothing until it is re-armed.
                        if (!m_original_button_cancelled)
                        {
                            Button_Cancel(m_down_button);
                        }
                    }
                    else
                    {
                        if (m_original_button_cancelled)
                        {
                            // Dragging back onto the original object re-arms it, so a release
                            // there still triggers its action.
                            Button_Down(touched_object);
                        }
                    }
                }
            }
        }
    }
    public virtual void Close_Menus_And_Start(string game_type, int num_of_players)
    {
        TBState.game_type = game_type;
        TBState.number_of_players = num_of_players;
        // Mode and player count are stored in TBState before the selection screen starts, then
        // this menu's GameObject is destroyed and stops reading input.
        TBState.TB_selection_screen_script.Start_Selection_Screen();
        Object.Destroy(this.gameObject);
    }
    /// <summary>
    /// Clears the cancel flag when a press starts; Button_Cancel sets it. It lets a drag back
    /// onto the pressed button re-arm it.
    /// </summary>
    public virtual void Button_Down(GameObject touched_object)
    {
        m_original_button_cancelled = false;
    }
    public virtual void Button_Up(GameObject touched_object)
    {
        // Sets the cancel flag before any action, so it is set whichever branch runs, including
        // ones that destroy the menu.
        Button_Cancel(touched_object);
        if (touched_object == this.OBJ_B_MM_HIGH_SCORES)
        {
            //move main menu to left
            // Only x changes. It picks the panel in view: -6 high scores, 0 main, 3 play modes, -3
            // player count.
            Vector3 new_position = MENU_TRANSFORM.localPosition;
            new_position.x = HIGHSCORE_MENU_POS_X;
            MENU_TRANSFORM.localPosition = new_position;
            //tell scoreboard to show up
            TBState.tb_game_script.S_SCOREBOARD_TOOL.StartCoroutine_Auto(
                TBState.tb_game_script.S_SCOREBOARD_TOOL.Display_Scoreboard());
        }
        else if (touched_object == this.OBJ_B_MM_GET_GOBBLEGATOR)
        {
            //point browser to apple site
            Application.OpenURL("http://itunes.apple.com/us/app/gobblegator/idYOUR_APP_ID?mt=8");
        }
        else if (touched_object == this.OBJ_B_MM_PLAY)
        {
            Vector3 new_position = MENU_TRANSFORM.localPosition;
            new_position.x = PLAY_MENU_POS_X;
            MENU_TRANSFORM.localPosition = new_position;
        }
        else if (touched_object == this.OBJ_B_HS_BACK_TO_MAIN || touched_object == this.OBJ_B_PM_BACK_TO_MAIN)
        {
            //move main menu back to main position
            Vector3 new_position = MENU_TRANSFORM.localPosition;
            new_position.x = MAIN_MENU_POS_X;
            MENU_TRANSFORM.localPosition = new_position;
        }
        else if (touched_object == this.OBJ_B_PM_SOLO_GAME)
        {
            // Solo and vs-CPU both pass one player; only the vs-player buttons pass a count above
            // one.
            Close_Menus_And_Start("solo", 1);
        }
        else if (touched_object == this.OBJ_B_PM_VS_CPU)
        {
            Close_Menus_And_Start("vs_cpu", 1);
        }
        else if (touched_object == this.OBJ_B_PM_VS_PLAYER)
        {
            //move current menu to left
            Vector3 new_position = MENU_TRANSFORM.localPosition;
            new_position.x = VSPLAYER_MENU_POS_X;
            MENU_TRANSFORM.localPosition = new_position;
        }
        else if (touched_object == this.OBJ_B_VP_2_PLAYERS)
        {
            // The 2, 3 and 4 buttons pass their own count with the same "vs_player" mode.
            Close_Menus_And_Start("vs_player", 2);
        }
        else if (touched_object == this.OBJ_B_VP_3_PLAYERS)
        {
            Close_Menus_And_Start("vs_player", 3);
        }
        else if (touched_object == this.OBJ_B_VP_4_PLAYERS)
        {
            Close_Menus_And_Start("vs_player", 4);
        }
        else if (touched_object == this.OBJ_B_VP_BACK_TO_PLAY)
        {
            // Returning from the player-count panel goes to the play-mode panel at x 3, not to the
            // main panel.
            Vector3 new_position = MENU_TRANSFORM.localPosition;
            new_position.x = PLAY_MENU_POS_X;
            MENU_TRANSFORM.localPosition = new_position;
        }
    }
    public virtual void Button_Cancel(GameObject touched_object)
    {
        m_original_button_cancelled = true;
    }
}
