/*
 * Drives the game scene through Program's commands and reads balls, score, mode and game over from
 * the status line. A closed head bounces a ball, and a munching head eats it.
 */
using Xunit;

public class CrocHeadTests
{
    public CrocHeadTests() => Scene.Start();

    [Fact]
    public void A_ball_bounces_off_a_closed_head_once_per_fifth_of_a_second()
    {
        // No time passes between the entry and the hit, so the ball bounces once: 3 and 4 times
        // -1.01 give -3.03 and -4.04.
        Assert.Contains(" ball=(-3.03, 0, -4.04) ", Scene.Type("wait 1", "ball 3 4", "hit"));
        Assert.Contains(" ball=(3.0602999, 0, 4.0804) ", Scene.Type("wait 0.3", "hit"));
    }

    [Fact]
    public void A_munching_head_eats_a_ball_once_and_ends_the_game()
    {
        Assert.Contains("PlayOneShot chomp", Scene.Printed("munch 1", "mode 2", "ball 3 4"));
        Assert.Contains(" ball=eaten balls=0 score=1 mode=2 over=True ", Scene.Type("stay", "hit"));
    }

    [Fact]
    public void Only_modes_2_and_3_score_and_the_game_goes_on_while_a_ball_is_left()
    {
        Assert.Contains(" ball=eaten balls=1 score=0 mode=1 over=False ", Scene.Type("ball 1 1", "ball 2 2", "munch 1", "stay"));
    }
}
