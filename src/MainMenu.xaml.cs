/*
 * Runs a two-step menu: a first panel with play and score buttons, and a selection panel for theme
 * and board size. Play opens the selection panel, prefilled from remembered values. Start checks
 * the selection and raises OnPlayClick. The Theme, MapX and MapY getters read the selection
 * control and also cache what they read, so the next prefill reuses the last values read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RememberGame
{
    public partial class MainMenu : UserControl
    {
        #region events

        public event RoutedEventHandler OnPlayClick;

        public event RoutedEventHandler OnScoreClick;

        #endregion

        #region properties

        /// <summary>
        /// This cache is updated only when the Theme getter runs, not when a radio button changes.
        /// </summary>
        eCardType _theme;
        public eCardType Theme
        {
            get
            {
                _theme = gameSelection.Theme;

                return _theme;
            }
        }

        int _mapX;
        public int MapX
        {
            get
            {
                _mapX = gameSelection.MapX;

                return _mapX;
            }
        }

        int _mapY;
        public int MapY
        {
            get
            {
                _mapY = gameSelection.MapY;

                return _mapY;
            }
        }

        #endregion
        public MainMenu()
        {
            InitializeComponent();

            // These defaults, OnePiece on a 4 by 3 board, prefill the selection panel until a
            // getter has been read.
            _theme = eCardType.OnePiece;
            _mapX = 4;
            _mapY = 3;
        }

        #region Functions
        public void Initialize()
        {
            this.stackMenu.Visibility = Visibility.Visible;
            this.borderSelectMode.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region events
        private void btnPlayGame_Click(object sender, RoutedEventArgs e)
        {
            this.stackMenu.Visibility = Visibility.Collapsed;
            // Prefills from the cached fields, not from the control's current state.
            this.gameSelection.SelectOption(_theme, _mapX, _mapY);
            this.borderSelectMode.Visibility = Visibility.Visible;
        }

        private void btnScore_Click(object sender, RoutedEventArgs e)
        {
            if (OnScoreClick != null)
                OnScoreClick(this, new RoutedEventArgs());
        }

        private void btnStartNewGame_Click(object sender, RoutedEventArgs e)
        {
            // Start does nothing unless a theme and both dimensions are chosen, and the selection
            // panel then stays open.
            if (this.gameSelection.Theme != eCardType.None
                && this.gameSelection.MapX != 0
                && this.gameSelection.MapY != 0)
            {
                // Resets to the first panel before raising the event, so the menu shows its
                // buttons the next time it becomes visible.
                this.Initialize();

                if (this.OnPlayClick != null)
                    this.OnPlayClick(this, new RoutedEventArgs());
            }
        }

        private void btnVoltar_Click(object sender, RoutedEventArgs e)
        {
            this.Initialize();
        }
        #endregion
    }
}
