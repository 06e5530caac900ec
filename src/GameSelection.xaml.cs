/*
 * Reads the chosen theme and board size from radio buttons and can set them back. Theme, MapX and
 * MapY store nothing: they are recomputed from the checked states on every read. When nothing is
 * checked they return None or 0, which the menu uses to refuse starting a game. SelectOption
 * pushes values the other way, and OnGameSelectedChanged relays a change to listeners.
 */
using System.Windows;
using System.Windows.Controls;

namespace RememberGame
{
    public partial class GameSelection : UserControl
    {
        #region events
        public event RoutedEventHandler GameSelectedChanged;
        #endregion

        #region properties
        public eCardType Theme
        {
            get
            {
                // IsChecked is nullable, so GetValueOrDefault(false) treats an indeterminate state
                // as unchecked. The first checked button in this order wins.
                if (this.rbOnePiece.IsChecked.GetValueOrDefault(false))
                    return eCardType.OnePiece;
                else if (this.rbNaruto.IsChecked.GetValueOrDefault(false))
                    return eCardType.Naruto;
                else if (this.rbReborn.IsChecked.GetValueOrDefault(false))
                    return eCardType.Reborn;
                return eCardType.None;
            }
        }

        public int MapX
        {
            get
            {
                // The 4x3 and 4x4 boards share width 4, so both map to the same MapX.
                if (this.rb4x3.IsChecked.GetValueOrDefault(false) ||
                    this.rb4x4.IsChecked.GetValueOrDefault(false))
                {
                    return 4;
                }
                else if (this.rb5x4.IsChecked.GetValueOrDefault(false))
                {
                    return 5;
                }
                else if (this.rb6x4.IsChecked.GetValueOrDefault(false))
                {
                    return 6;
                }

                // Zero means no size is chosen. MapY follows the same rule, so a valid selection
                // always has both values above zero.
                return 0;
            }
        }

        public int MapY
        {
            get
            {
                // For example, with rb5x4 checked, MapX gives 5 and MapY gives 4.
                if (this.rb4x3.IsChecked.GetValueOrDefault(false))
                {
                    return 3;
                }
                else if (this.rb4x4.IsChecked.GetValueOrDefault(false) ||
                    this.rb5x4.IsChecked.GetValueOrDefault(false) ||
                    this.rb6x4.IsChecked.GetValueOrDefault(false))
                {
                    return 4;
                }

                return 0;
            }
        }
        #endregion

        public GameSelection()
        {
            InitializeComponent();
        }

        #region functions
        public void SelectOption(eCardType theme, int mapX, int mapY)
        {
            // A theme not listed here, such as None, leaves the theme buttons exactly as they
            // were.
            switch (theme)
            {
                case eCardType.OnePiece:
                    this.rbOnePiece.IsChecked = true;
                    break;
                case eCardType.Naruto:
                    this.rbNaruto.IsChecked = true;
                    break;
                case eCardType.Reborn:
                    this.rbReborn.IsChecked = true;
                    break;
            }
            
            // The width and height are joined into a single key, so mapX 6 and mapY 4 give "6x4".
            // Any unlisted size changes nothing.
            switch (string.Format("{0}x{1}", mapX, mapY))
            {
                case "4x3":
                    this.rb4x3.IsChecked = true;
                    break;
                case "4x4":
                    this.rb4x4.IsChecked = true;
                    break;
                case "5x4":
                    this.rb5x4.IsChecked = true;
                    break;
                case "6x4":
                    this.rb6x4.IsChecked = true;
                    break;
            }
        }
        #endregion

        #region eventos
        private void OnGameSelectedChanged(object sender, RoutedEventArgs e)
        {
            // The event is re-raised with this control as the sender and fresh arguments, so
            // listeners see the selection control rather than the button that changed.
            if (this.GameSelectedChanged != null)
                GameSelectedChanged(this, new RoutedEventArgs());
        }
        #endregion
    }
}
