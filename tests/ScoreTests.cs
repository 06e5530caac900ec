/*
 * Checks score sending and the ranking screen against the in-process score service, whose Scores
 * list is cleared and seeded directly under its lock. One test sends a score after a real game,
 * one checks ordering and filtering by theme and size, and one sends from a hand-built panel while
 * the services are down.
 */
using System;
using System.Linq;
using System.Windows;
using RememberGame.GameScoreService;
using Xunit;

namespace RememberGame.Tests
{
    public class ScoreTests
    {
        /// <summary>
        /// The game key is RememberGame_, the theme, then the size as WxH with a capital X, the
        /// same form the panel sends (RememberGame_Reborn_5X4 below).
        /// </summary>
        static void Seed(string game, string player, int points, int seconds)
        {
            lock (GameServices.GameScoreService.Scores)
                GameServices.GameScoreService.Scores.Add(new GameScore { NomeGame = game, Jogador = player, Pontos = points, Tempo = TimeSpan.FromSeconds(seconds) });
        }

        static void Clear()
        {
            lock (GameServices.GameScoreService.Scores) GameServices.GameScoreService.Scores.Clear();
        }

        [Fact]
        public void AScoreEnteredAfterAGameIsRankedOnTheScoreScreenThatOpens()
        {
            Clear();
            Seed("RememberGame_Naruto_4X3", "SLOW", 99, 500);
            var session = new Session();
            session.StartGame("rbNaruto", "rb4x3");
            session.EndPreview();
            session.ClearBoard();
            session.WaitFor(() => session.Do("show").Contains("btnAddScore: [OK]"), 5);

            // The name is padded and lower case; the ranking shows ANA, so it is trimmed and
            // upper-cased before it is shown.
            session.Do("type tbxName  ana ");
            session.Do("click btnAddScore");
            session.WaitFor(() => session.Do("show").Contains("itensScore/1"));

            var screen = session.Do("show");
            Assert.DoesNotContain("btnAddScore", screen);
            Assert.DoesNotContain("btnPlayGame", screen);
            Assert.Contains("rbNaruto: (x) Naruto", screen);
            Assert.Contains("rb4x3: (x) 4x3", screen);
            // ANA with 12 points ranks above SLOW with 99, so fewer points rank higher.
            Assert.Matches("itensScore/0\n    \"1\"\n    \"ANA\"\n    \"12\"", screen);
            Assert.Matches("itensScore/1\n    \"2\"\n    \"SLOW\"", screen);
        }

        [Fact]
        public void TheScoreScreenRanksByPointsThenTimeAndListsOnlyTheChosenGame()
        {
            Clear();
            // Expected order is CAU (3 points, 50 s), BIA (3 points, 70 s), ANA (5 points, 40 s):
            // fewest points first, ties broken by shorter time; DUDA belongs to another game and
            // must not appear.
            Seed("RememberGame_OnePiece_4X3", "ANA", 5, 40);
            Seed("RememberGame_OnePiece_4X3", "BIA", 3, 70);
            Seed("RememberGame_OnePiece_4X3", "CAU", 3, 50);
            Seed("RememberGame_Naruto_4X3", "DUDA", 7, 30);
            var session = new Session();

            session.Do("click btnScore");
            session.WaitFor(() => session.Do("show").Contains("itensScore/2"));
            var ranking = session.Do("show");
            Assert.Contains("rbOnePiece: (x) One Piece", ranking);
            Assert.DoesNotContain("btnPlayGame", ranking);
            Assert.Contains("rb4x3: (x) 4x3", ranking);
            Assert.Matches("\"1\"\n    \"CAU\"(.|\n)*\"2\"\n    \"BIA\"(.|\n)*\"3\"\n    \"ANA\"", ranking);

            // Changing the theme reloads the list to the one Naruto score; no 4x4 scores exist, so
            // that list is empty.
            session.Do("click rbNaruto");
            session.WaitFor(() => !session.Do("show").Contains("itensScore/1"));
            Assert.Matches("itensScore/0\n    \"1\"\n    \"DUDA\"", session.Do("show"));
            session.Do("click rb4x4");
            session.WaitFor(() => !session.Do("show").Contains("itensScore/0"));

            session.Do("click btnMenuPrincipal");
            session.WaitFor(() => session.Do("show") == "btnPlayGame: [Play]\nbtnScore: [Score]\n");
        }

        [Fact]
        public void ABlankNameIsSentAsUnknownAndAFailedSendKeepsThePanel()
        {
            Clear();
            // Starts with the services closed so the first send fails.
            var session = new Session(servicesRunning: false);
            session.Ui(() =>
            {
                // The panel is filled in by hand on the UI thread instead of by playing a game:
                // theme, 5x4 size and 30 taps.
                var game = (Game)((FrameworkElement)session.Screen.Application.RootVisual).FindName("game");
                var addScore = (AddScore)game.FindName("addScore");
                addScore.Theme = eCardType.Reborn;
                addScore.MapX = 5;
                addScore.MapY = 4;
                addScore.Taps = 30;
                game.Visibility = addScore.Visibility = Visibility.Visible;
                return 0;
            });

            session.Do("type tbxName    ");
            session.Do("click btnAddScore");
            // Right after the click the button shows (off); once the failed send returns it reads
            // plain [OK] again and the panel stays.
            Assert.Contains("btnAddScore: [OK] (off)", session.Do("show"));
            session.WaitFor(() => session.Do("show").Contains("btnAddScore: [OK]\n"));

            // Restarting the services lets the same click succeed and close the panel.
            Session.Services(true);
            session.Do("click btnAddScore");
            session.WaitFor(() => !session.Do("show").Contains("btnAddScore"));
            var sent = GameServices.GameScoreService.Scores.Single();
            Assert.Equal("RememberGame_Reborn_5X4", sent.NomeGame);
            Assert.Equal("UNKNOWN", sent.Jogador);
            Assert.Equal(30, sent.Pontos);
        }
    }
}
