/*
 * Taps screen points through Program and checks the menu's x, the scoreboard and the selection
 * state. With the camera at the origin, one tap point walks the panels.
 */
using Xunit;

public class MainMenuTests
{
    public MainMenuTests() => Scene.Start();

    [Fact]
    public void Buttons_move_the_menu_to_their_panels()
    {
        // Play moves the menu to 3, vs player to -3, back to 3 and back to 0.
        Assert.StartsWith("menu=3 ", Scene.Tap(0, -1));
        Assert.StartsWith("menu=-3 ", Scene.Tap(0, -1));
        Assert.StartsWith("menu=3 ", Scene.Tap(0, -2));
        Assert.StartsWith("menu=0 ", Scene.Tap(0, -2));
    }

    [Fact]
    public void High_scores_show_the_scoreboard()
    {
        // The high-scores panel sits at x 6, so its back button is reached with the menu at -6.
        Assert.StartsWith("menu=-6 scoreboard=True ", Scene.Tap(0, 1));
        Assert.StartsWith("menu=0 ", Scene.Tap(0, -1));
    }

    [Fact]
    public void Get_opens_the_store_address()
    {
        // The Get button at row 0 of the main panel yields the stub's OpenURL line.
        Assert.Contains("OpenURL http://itunes.apple.com/us/app/gobblegator/idYOUR_APP_ID?mt=8", Scene.Printed("down 0 0", "up 0 0"));
    }

    [Fact]
    public void A_player_count_starts_the_game_and_closes_the_menu()
    {
        Scene.Tap(0, -1);
        Scene.Tap(0, -1);
        var started = Scene.Tap(0, 0);
        // The 3-players button sets the game type and count, shows the selection screen and
        // destroys the menu.
        Assert.StartsWith("menu=gone scoreboard=False selection=True game_type=vs_player players=3 ", started);
        // With the menu gone, Frame skips its Update, so a further tap changes nothing.
        Assert.Equal(started, Scene.Tap(0, 1));
    }

    [Fact]
    public void A_press_counts_only_when_released_on_its_button()
    {
        // A release on another button, a tap on empty space, and a drag off and back before
        // release.
        Assert.StartsWith("menu=0 ", Scene.Type("down 0 -1", "up 0 1"));
        Assert.StartsWith("menu=0 ", Scene.Type("down 5 5", "up 5 5"));
        Assert.StartsWith("menu=3 ", Scene.Type("down 0 -1", "drag 0 0", "drag 0 -1", "up 0 -1"));
    }

    [Fact]
    public void Touches_work_as_the_mouse_does()
    {
        // With the mouse off, InputTools reads the touch that Press sets.
        InputTools.is_using_mouse = false;
        Assert.StartsWith("menu=3 ", Scene.Tap(0, -1));
    }
}
