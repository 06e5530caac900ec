using System.Windows;

namespace RememberGame
{
    public class App : Application
    {
        /// <summary>
        /// The game's name: logged at start and the prefix of each leaderboard's key.
        /// </summary>
        public const string APLICATION_NAME = "RememberGame";

        public App()
        {
            this.Startup += this.Application_Startup;
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }
    }
}
