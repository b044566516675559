/*
 * Checks that player settings saved by the player command come back at the next Load, that a fresh
 * prefs file keeps the defaults, and that reset restores the game values but keeps the players.
 */
using Xunit;

public class SettingsTests
{
    public SettingsTests() => Scene.Start();

    [Fact]
    public void Saved_player_settings_come_back_at_the_next_start()
    {
        Scene.Type("player 2 1 0 1");
        // Changed after the save and never saved, so Load brings back team 1 for player 2.
        State.ipad_player_team_numbers[1] = 5;
        Program.Load();
        Assert.EndsWith(" team=1,1,0,0 active=1,0,1,1 cpu=1,1,0,0", Scene.Type("wait 0"));
    }

    [Fact]
    public void Without_saved_settings_the_defaults_stay()
    {
        Assert.EndsWith(" team=1,2,0,0 active=1,1,1,1 cpu=1,0,0,0", Scene.Type("wait 0"));
    }

    [Fact]
    public void Reset_puts_the_game_values_back_and_keeps_the_players()
    {
        State.duck_win_icons_per_player[0] = 2;
        Scene.Type("player 1 2 1 0", "munch 1", "mode 2", "ball 1 1");
        // Player 1 set to team 2 and not cpu survives the reset, while mode and game over return
        // to 1 and False.
        Assert.Contains(" balls=0 score=1 mode=1 over=False team=2,2,0,0 active=1,1,1,1 cpu=0,0,0,0", Scene.Type("reset"));
        Assert.Equal(0, State.duck_win_icons_per_player[0]);
    }
}
