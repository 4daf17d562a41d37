/*
 * Drives the mini-game with keys held for a counted number of frames, then reads back the floats
 * the scripts wrote into the ground and parallax materials and the player's animator. Expected
 * values are the per-frame step of 0.01 summed over the frames run, added to each material's
 * starting position. Followers, the camera, birds, hearts, score and the tutorial are checked the
 * same way after set frames. Frame order matters: the followers' fixed step reads the total
 * position from the frame before, and PlayerPrefs carries the high score and the first-time flag
 * from one load to the next.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MiniGameTests
{
    [Fact]
    public void WMovesUpSWinsOverWDAndAMoveSidewaysAndNoKeyStops()
    {
        MiniGameScene game = Play.MiniGame();
        StandIn.Hold("w");
        StandIn.RunFrames(10);
        Assert.Equal(0.1f, game.ground.GetFloat("_VerticalTotalPosition"), 4);
        // The vertical position starts at -0.4425806, so ten steps of 0.01 bring it to -0.3425806.
        Assert.Equal(-0.3425806f, game.ground.GetFloat("_VerticalPosition"), 4);
        Assert.Equal(0.01f, game.ground.GetFloat("_VerticalSpeed"));
        // Holding only w leaves the horizontal position exactly at its start.
        Assert.Equal(0.2520446f, game.ground.GetFloat("_HorizontalPosition"));
        Assert.Equal(0.75f, game.playerAnimator.GetFloat("Velocita"));
        Assert.Equal(1, game.playerAnimator.GetFloat("MoveY"));
        Assert.True(game.playerAnimator.GetBool("PlayerMoving"));

        // With w and s both held, s wins: five frames take 0.05 back off the total, leaving 0.05,
        // and MoveY turns to -1.
        StandIn.Hold("w", "s");
        StandIn.RunFrames(5);
        Assert.Equal(0.05f, game.ground.GetFloat("_VerticalTotalPosition"), 4);
        Assert.Equal(-1, game.playerAnimator.GetFloat("MoveY"));

        StandIn.Hold("d");
        StandIn.RunFrames(10);
        // Ten frames of d add 0.1 to the horizontal position, from 0.2520446 to 0.3520446.
        Assert.Equal(0.3520446f, game.ground.GetFloat("_HorizontalPosition"), 4);
        Assert.Equal(0.01f, game.ground.GetFloat("_HorizontalSpeed"));
        Assert.Equal(1, game.playerAnimator.GetFloat("MoveX"));
        StandIn.Hold("a");
        StandIn.RunFrames(5);
        // Five frames of a take 0.05 back off the horizontal position while the vertical total
        // stays at 0.05.
        Assert.Equal(0.3020446f, game.ground.GetFloat("_HorizontalPosition"), 4);
        Assert.Equal(0.05f, game.ground.GetFloat("_VerticalTotalPosition"), 4);

        // With no key held the speeds return to zero, and LastMoveX keeps -1 from the last key, a.
        StandIn.Hold();
        StandIn.RunFrames(5);
        Assert.Equal(0.05f, game.ground.GetFloat("_VerticalTotalPosition"), 4);
        Assert.Equal(0, game.ground.GetFloat("_VerticalSpeed"));
        Assert.Equal(0, game.playerAnimator.GetFloat("MoveY"));
        Assert.Equal(0, game.playerAnimator.GetFloat("LastMoveY"));
        Assert.Equal(-1, game.playerAnimator.GetFloat("LastMoveX"));
        Assert.False(game.playerAnimator.GetBool("PlayerMoving"));
    }

    [Fact]
    public void GroundTakesAnExistingSortingLayerAndWrapsItsScroll()
    {
        MiniGameScene game = Play.MiniGame();
        StandIn.Hold("w");
        StandIn.RunFrames(49);
        Assert.Equal("Ground", game.groundRenderer.sortingLayerName);
        Assert.Equal(2, game.groundRenderer.sortingOrder);
        // After 49 steps the position is -0.4425806 + 0.49, or 0.0474; one more step would give
        // 0.0574, which wraps down by 0.5 to -0.4426.
        Assert.Equal(0.0474f, game.ground.GetFloat("_VerticalPosition"), 4);
        StandIn.RunFrames(1);
        Assert.Equal(-0.44258f, game.ground.GetFloat("_VerticalPosition"), 5);

        game = Play.MiniGame();
        // The layers are replaced after the scene has loaded, and the next frame falls back to
        // Default at order 0 because no Ground layer exists.
        SortingLayer.layers = new[] { new SortingLayer { name = "Default" } };
        StandIn.RunFrames(1);
        Assert.Equal("Default", game.groundRenderer.sortingLayerName);
        Assert.Equal(0, game.groundRenderer.sortingOrder);
    }

    [Fact]
    public void ParallaxLayerFollowsTheMainMaterialTimesSmooth()
    {
        MiniGameScene game = Play.MiniGame();
        StandIn.Hold("w");
        StandIn.RunFrames(20);

        foreach (string value in new[] { "_VerticalPosition", "_VerticalTotalPosition", "_VerticalSpeed", "_HorizontalPosition" })
            Assert.Equal(game.ground.GetFloat(value) * 0.5f, game.parallax.GetFloat(value));
    }

    [Fact]
    public void FollowersRideTheCurveAsTheTotalPositionGrows()
    {
        MiniGameScene game = Play.MiniGame();
        StandIn.Hold("w");
        // The fixed step reads the total position the frame before left: 55 steps of 0.01 give
        // 0.55, half of the 0..1.1 range.
        StandIn.RunFrames(56);

        foreach (BezierFollow follower in game.followers)
        {
            // At a total of 0.55 every follower sits at (4, 3), with a scale equal to the total.
            Assert.Equal(4f, follower.transform.position.x, 3);
            Assert.Equal(3f, follower.transform.position.y, 3);
            Assert.Equal(0.55f, follower.transform.localScale.x, 3);
        }
    }

    [Fact]
    public void FollowersShrinkPastTheirPeakAndHideBelowTheirThresholds()
    {
        MiniGameScene game = Play.MiniGame();
        StandIn.RunFrames(1);
        // The three followers show the three kinds of renderer that the hiding threshold treats
        // differently: sprite, mesh and UI image.
        BezierFollow tree = game.followers[0], rock = game.followers[1], sign = game.followers[2];

        // Past 0.8 the scale is 0.8 less the relative change since the step before: 1.0 after
        // 10/11 is a change of 0.1, so 0.7 x 1.1.
        SetTotal(game, 1.0f);
        SetTotal(game, 1.1f);
        Assert.Equal(0.77f, tree.transform.localScale.x, 3);
        // At the top of the range, 1.1, the tree reaches x 8.
        Assert.Equal(8f, tree.transform.position.x, 3);

        // A scale of 0.055 hides sprites and images but not meshes; 0.0055 hides meshes too.
        SetTotal(game, 0.055f);
        Assert.False(tree.GetComponent<SpriteRenderer>().enabled);
        Assert.False(sign.GetComponent<Image>().enabled);
        Assert.True(rock.GetComponent<MeshRenderer>().enabled);
        SetTotal(game, 0.0055f);
        Assert.False(rock.GetComponent<MeshRenderer>().enabled);

        // Raising the total back to 0.55 shows all three again, so hiding is undone once the scale
        // rises.
        SetTotal(game, 0.55f);
        Assert.True(tree.GetComponent<SpriteRenderer>().enabled);
        Assert.True(sign.GetComponent<Image>().enabled);
        Assert.True(rock.GetComponent<MeshRenderer>().enabled);
    }

    // The followers' fixed step reads the value before the player's Update writes its own.
    static void SetTotal(MiniGameScene game, float total)
    {
        game.ground.SetFloat("_VerticalTotalPosition", total);
        StandIn.RunFrames(1);
    }

    [Fact]
    public void CameraStartsOnTheTargetAndClosesAnEighthOfTheGapPerStep()
    {
        MiniGameScene game = Play.MiniGame();
        StandIn.RunFrames(1);
        // The camera keeps z at -10 while following the target.
        Assert.Equal(new Vector3(0, 1, -10), game.cameraFollow.transform.position);

        game.player.transform.position = new Vector3(8, 8, 5);
        StandIn.RunFrames(1);

        // x closes an eighth of the way from 0 to 8, reaching 1; y reaches 2, an eighth of the way
        // from 1 to 9, one unit above the player's 8; the player's z of 5 is ignored.
        Assert.Equal(new Vector3(1, 2, -10), game.cameraFollow.transform.position);
    }

    [Fact]
    public void BirdsPlayAfterTheirOwnShortDelay()
    {
        MiniGameScene game = Play.MiniGame();
        StandIn.RunFrames(1);
        // After one frame no bird has started playing yet, and after 50 more frames each one plays
        // its animation.
        Assert.All(game.birds, b => Assert.Null(b.state));

        StandIn.RunFrames(50);

        Assert.All(game.birds, b => Assert.Equal("bird", b.state));
    }

    [Fact]
    public void HeartsShowTheLivesLeftAndTheLastSavesAHigherScore()
    {
        MiniGameScene game = Play.MiniGame();
        StandIn.RunFrames(1);
        game.hearts.LoseHeart();
        Assert.Equal(2, game.hearts.hearts.Count(h => h.activeSelf));
        // AddHeart returns true when it restores a lost heart and false when all three are already
        // shown.
        Assert.True(game.hearts.AddHeart());
        Assert.False(game.hearts.AddHeart());
        Assert.Equal(3, game.hearts.hearts.Count(h => h.activeSelf));

        PlayerPrefs.SetInt("highScore", 2);
        scoreManager.AddScore();
        scoreManager.AddScore();
        scoreManager.AddScore();
        for (int i = 0; i < 3; i++)
            game.hearts.LoseHeart();
        // Three points beat the stored 2, so losing the last heart saves 3, and the next frame
        // loads scene 0.
        Assert.Equal(3, PlayerPrefs.GetInt("highScore"));
        StandIn.RunFrames(1);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);

        game = Play.MiniGame();
        StandIn.RunFrames(1);
        scoreManager.AddScore();
        for (int i = 0; i < 3; i++)
            game.hearts.LoseHeart();
        // The new game counts from zero, so its single point is lower than the stored 3, which is
        // kept.
        Assert.Equal(3, PlayerPrefs.GetInt("highScore"));
    }

    [Fact]
    public void ScoreShowsTheCountFromZeroInEachLevel()
    {
        MiniGameScene game = Play.MiniGame();
        StandIn.RunFrames(1);
        Assert.Equal("Score: 0", game.score.text);
        scoreManager.AddScore();
        scoreManager.IncrementScore();
        StandIn.RunFrames(1);
        // AddScore and IncrementScore each add one, and the text shows the new count only after a
        // frame.
        Assert.Equal("Score: 2", game.score.text);
        scoreManager.ResetScore();
        StandIn.RunFrames(1);
        Assert.Equal("Score: 0", game.score.text);

        scoreManager.AddScore();
        game = Play.MiniGame();
        StandIn.RunFrames(1);
        // A point added before reloading is gone in the new level.
        Assert.Equal("Score: 0", game.score.text);
    }

    [Fact]
    public void TutorialShowsAndStopsTimeOnTheFirstStartOnly()
    {
        // firstTime true stores 0 under the firstTime key before loading, which makes this the
        // first start.
        MiniGameScene game = Play.MiniGame(firstTime: true);
        StandIn.RunFrames(1);
        Assert.True(game.tutorialPanel.activeSelf);
        Assert.False(game.pauseButton.enabled);
        Assert.Equal(0, Time.timeScale);

        Time.timeScale = 1;
        // The scene is loaded directly rather than through Play.MiniGame so that the flag is left
        // as the first start wrote it, and the time scale is reset first because the tutorial had
        // stopped it.
        SceneManager.LoadScene(1);
        StandIn.RunFrames(2);
        Assert.False(Scenes.MiniGame.tutorialPanel.activeSelf);
        Assert.True(Scenes.MiniGame.pauseButton.enabled);
        Assert.Equal(1, Time.timeScale);
    }
}
