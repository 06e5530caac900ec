/*
 * Drives whole games through the host's text commands and checks both the screen dump and the Game
 * control's Flips counter. One test plays a Reborn 4x3 board from the deal to the score panel. The
 * other checks re-dealing, a mismatch, a third click, the hover outline and a refused odd board.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace RememberGame.Tests
{
    public class GameTests
    {
        [Fact]
        public void PlaysA4x3BoardToTheScorePanel()
        {
            var session = new Session();
            session.StartGame("rbReborn", "rb4x3");

            var cards = session.Cards;
            Assert.Equal(12, cards.Length);
            // Each face value occurs exactly twice, so 12 cards make 6 pairs.
            Assert.All(cards.GroupBy(c => c.Valor), face => Assert.Equal(2, face.Count()));
            session.WaitFor(() => cards.All(c => c.IsFaceDown));
            var preview = session.Do("show");
            Assert.Contains("backgroundImage: backgame_reborn.jpg", preview);
            Assert.Equal(12, preview.Split('\n').Count(l => l.Contains("ImageCard: card_")));

            var game = session.Ui(() => (Game)session.Screen.Find("game"));
            // This click lands while the canvas still ignores input, so Flips must still be 0 once
            // the preview ends.
            session.Do("click gameCanvas/0");
            session.EndPreview();
            session.WaitFor(() => cards.All(c => !c.IsFaceDown));
            Assert.Equal(0, game.Flips);
            Assert.Contains("backCard: backcard_reborn.png", session.Do("show"));

            session.ClearBoard();
            session.WaitFor(() => session.Do("show").Contains("btnAddScore: [OK]"), 5);
            var panel = session.Do("show");
            // Six pairs at two clicks each give 12 flips.
            Assert.Equal(12, game.Flips);
            Assert.Contains("imgGameReborn: image", panel);
            Assert.DoesNotContain("imgGameOnePiece", panel);
            // The panel lists width, the x, height, flips and time as consecutive quoted lines.
            Assert.Contains("\"4\"\n\"x\"\n\"3\"\n\"12\"\n\"" + game.TimeGame + "\"", panel);
        }

        [Fact]
        public void MismatchTurnsBackAThirdClickWaitsAndAnOddBoardIsRefused()
        {
            var session = new Session();
            session.StartGame("rbOnePiece", "rb4x3");
            var game = session.Ui(() => (Game)session.Screen.Find("game"));
            session.Do("wait 2");
            // Re-deals the same board 2 s into the preview; 3.5 s later, 5.5 s in all, the canvas
            // must still ignore input.
            session.Ui(() => { game.CreateMap(4, 3, eCardType.OnePiece); return 0; });
            session.Do("wait 3.5");
            Assert.False(session.Ui(() => session.Screen.Find("gameCanvas").IsHitTestVisible));
            session.EndPreview();
            var cards = session.Cards;
            // other is the first card whose face differs from card 0; third is card 0's partner,
            // clicked as a third card so it must not turn.
            int other = cards.ToList().FindIndex(c => c.Valor != cards[0].Valor);
            int third = cards.ToList().FindIndex(c => c.Valor == cards[0].Valor && c != cards[0]);

            session.WaitFor(() => cards.All(c => !c.IsFaceDown));
            session.Do("click gameCanvas/0");
            session.Do("click gameCanvas/" + other);
            session.Do("click gameCanvas/" + third);
            session.WaitFor(() => game.Flips == 2);
            // After the mismatch both cards go back to the IsFaceDown state they had after the
            // preview, and no pair is removed.
            session.WaitFor(() => !cards[0].IsFaceDown && !cards[other].IsFaceDown);
            Assert.False(cards[third].IsFaceDown);
            Assert.Equal(12, session.Cards.Length);
            Assert.Equal(2, game.Flips);

            session.Do("hover gameCanvas/1");
            Assert.Matches("gameCanvas/1\n(  .*\n)*  overBorder: outline", session.Do("show"));
            session.Do("hover gameCanvas/2");
            Assert.Matches("gameCanvas/1\n(  .*\n)*gameCanvas/2\n(  .*\n)*  overBorder: outline", session.Do("show"));
            // Exactly one outline in the dump shows card 1 lost it when card 2 was hovered.
            Assert.Single(Regex.Matches(session.Do("show"), "outline"));

            session.Ui(() => { game.CreateMap(3, 3, eCardType.Naruto); return 0; });
            // The odd 3x3 board is refused, so the same card instances and the old theme remain.
            Assert.Equal(cards, session.Cards);
            Assert.Equal(eCardType.OnePiece, game.Theme);
        }
    }
}
