/*
 * Acts as the root view and switches between the menu, the game and the score panel by changing
 * their visibility. At construction it reports the load to a log service, loads the images and
 * listens for the game's end. The game starts with the menu's choices. Both a finished game and
 * the score button lead to the score panel, preselected to a theme and board size.
 */
using System.Windows;
using System.Windows.Controls;
using RememberGame.GameLogService;

namespace RememberGame
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            GameLogServiceClient client = new GameLogServiceClient();
            // No completion handler is attached, so the outcome of this call is never observed.
            client.GameLoadedAsync(App.APLICATION_NAME);

            ImageManager.LoadAllImages();
            this.game.GameEnded += new RoutedEventHandler(game_GameEnded);
        }

        private void mainMenu_OnPlayClick(object sender, RoutedEventArgs e)
        {
            this.mainMenu.Visibility = Visibility.Collapsed;
            this.score.Visibility = Visibility.Collapsed;

            this.game.Visibility = Visibility.Visible;

            // Reading the menu properties here also refreshes the menu's cached choice, which its
            // next prefill uses.
            this.game.CreateMap(this.mainMenu.MapX, this.mainMenu.MapY, this.mainMenu.Theme);
        }

        private void game_GameEnded(object sender, RoutedEventArgs e)
        {
            this.ShowScore(game.Theme, game.MapX, game.MapY);
        }

        private void mainMenu_OnScoreClick(object sender, RoutedEventArgs e)
        {
            // Always opens on OnePiece with a 4 by 3 board, whatever the menu currently holds.
            this.ShowScore(eCardType.OnePiece, 4, 3);
        }

        private void score_MenuPrincipalCalled(object sender, RoutedEventArgs e)
        {
            this.game.Visibility = Visibility.Collapsed;
            this.score.Visibility = Visibility.Collapsed;
            this.mainMenu.Visibility = Visibility.Visible;
        }

        private void ShowScore(eCardType theme, int mapX, int mapY)
        {
            this.mainMenu.Visibility = Visibility.Collapsed;
            this.game.Visibility = Visibility.Collapsed;

            // The selection is set before the animation and visibility change, so the panel first
            // appears already on the right board.
            this.score.gameSelection.SelectOption(theme, mapX, mapY);
            this.score.onLoadAnimation.Begin();

            this.score.Visibility = Visibility.Visible;
        }
    }
}
