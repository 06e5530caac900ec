/*
 * Checks the opening menu and the move to the game-choice screen and back, comparing the host's
 * text dump of the screen.
 */
using Xunit;

namespace RememberGame.Tests
{
    public class MenuTests
    {
        [Fact]
        public void StartShowsTheMenuAndLogsTheLoad()
        {
            // Loads is shared static state, so it is cleared under its lock before the new session
            // logs its load.
            lock (GameServices.GameLogService.Loads) GameServices.GameLogService.Loads.Clear();
            var session = new Session();

            Assert.Equal("btnPlayGame: [Play]\nbtnScore: [Score]\n", session.Do("show"));
            session.WaitFor(() => GameServices.GameLogService.Loads.Contains("RememberGame"));
        }

        [Fact]
        public void PlayShowsTheChoiceWithTheLastOneCheckedAndBackReturns()
        {
            var session = new Session();

            session.Do("click btnPlayGame");
            var choice = session.Do("show");
            // (x) marks a checked radio button.
            Assert.Contains("rbOnePiece: (x) One Piece", choice);
            Assert.Contains("rb4x3: (x) 4x3", choice);
            Assert.DoesNotContain("btnPlayGame", choice);

            session.Do("click btnVoltar");
            Assert.Equal("btnPlayGame: [Play]\nbtnScore: [Score]\n", session.Do("show"));
        }
    }
}
