/*
 * Wraps one host Screen running a fresh App and gives the tests typed helpers over its text
 * commands. The service hosts sit in one static field shared by every session, and the assembly
 * runs its tests one at a time.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Controls;
using SilverlightHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RememberGame.Tests
{
    // The game started as the host starts it, driven through the host's commands.
    sealed class Session
    {
        /// <summary>
        /// Null while the services are stopped; Services starts or closes them only when this
        /// changes, so repeated calls do nothing.
        /// </summary>
        static ServiceHost[] services;

        public readonly Screen Screen;

        public Session(bool servicesRunning = true)
        {
            Services(servicesRunning);
            Screen = new Screen(() => new App());
        }

        public static void Services(bool running)
        {
            if (running && services == null)
                services = GameServices.Services.Start();
            if (!running && services != null)
            {
                foreach (var host in services) host.Close();
                services = null;
            }
        }

        public string Do(string command) { return Screen.Do(command); }

        public T Ui<T>(Func<T> f) { return Screen.Dispatcher.Invoke(f); }

        /// <summary>
        /// Checks the condition on the UI thread every 50 ms and fails with the screen dump when a
        /// false check comes after the deadline; a condition already true returns at once.
        /// </summary>
        public void WaitFor(Func<bool> condition, double seconds = 10)
        {
            var deadline = DateTime.Now.AddSeconds(seconds);
            while (!Ui(condition))
            {
                Assert.True(DateTime.Now < deadline, "timed out; the screen:\n" + Do("show"));
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The tests treat index N in this array as gameCanvas/N in click and hover commands.
        /// </summary>
        public Card[] Cards { get { return Ui(() => ((Canvas)Screen.Find("gameCanvas")).Children.Cast<Card>().ToArray()); } }

        public void StartGame(string theme, string size)
        {
            Do("click btnPlayGame");
            Do("click " + theme);
            Do("click " + size);
            Do("click btnStartNewGame");
        }

        public void EndPreview() { WaitFor(() => Screen.Find("gameCanvas").IsHitTestVisible, 7); }

        // Clicks each pair in turn until the board is empty.
        public void ClearBoard()
        {
            for (var cards = Cards; cards.Length > 0; cards = Cards)
            {
                // Searches from index 1 for card 0's partner; the wait below lasts until card 0
                // leaves the canvas, so 12 cards take 6 rounds.
                int pair = Array.FindIndex(cards, 1, c => c.Valor == cards[0].Valor);
                Do("click gameCanvas/0");
                Do("click gameCanvas/" + pair);
                WaitFor(() => !Cards.Contains(cards[0]));
            }
        }
    }
}
