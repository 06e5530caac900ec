/*
 * Collects a player name and sends it, with the tap count, the elapsed time and a key built from
 * the theme and board size, to a remote score service. Each property raises PropertyChanged so the
 * bound view updates. The caller must set Theme, MapX, MapY, Taps and Time before the button is
 * clicked, because the key and payload are read at click time. A send disables the button. A
 * successful reply starts the unload animation, and that animation's Completed handler re-enables
 * the button and raises GameScoreAdded.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RememberGame.GameScoreService;

namespace RememberGame
{
    public partial class AddScore : UserControl, INotifyPropertyChanged
    {
        #region eventos
        /// <summary>
        /// Raised only when the unload animation finishes, which happens only after a successful
        /// send, not when the service reply arrives.
        /// </summary>
        public event RoutedEventHandler GameScoreAdded;
        
        public event PropertyChangedEventHandler PropertyChanged;
        private void FirePropertyChanged(string propertyName)
        {
            // Raising with no subscribers would throw a NullReferenceException, so this check
            // makes the event optional.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Properties
        private int taps;
        public int Taps
        {
            get { return taps; }
            set
            {
                taps = value;
                FirePropertyChanged("Taps");
            }
        }

        private TimeSpan time;
        public TimeSpan Time
        {
            get { return time; }
            set
            {
                time = value;
                FirePropertyChanged("Time");
            }
        }

        #region Visibility
        /// <summary>
        /// These getters are derived from Theme and have no setters. For Theme None or any other
        /// value, all three are Collapsed.
        /// </summary>
        public Visibility OnePieceVisible
        {
            get { return this.Theme == eCardType.OnePiece ? Visibility.Visible : Visibility.Collapsed; }
        }
        public Visibility RebornVisible
        {
            get { return this.Theme == eCardType.Reborn ? Visibility.Visible : Visibility.Collapsed; }
        }
        public Visibility NarutoVisible
        {
            get { return this.Theme == eCardType.Naruto ? Visibility.Visible : Visibility.Collapsed; }
        }
        #endregion

        #region mantenho para garantir compatibilidade com o que já está pronto
        private eCardType theme;
        public eCardType Theme
        {
            get { return this.theme; }
            set
            {
                this.theme = value;
                // The three visibility names are raised here because their getters read Theme;
                // without these calls, the bound visibility would never refresh after a theme
                // change.
                FirePropertyChanged("Theme");
                FirePropertyChanged("OnePieceVisible");
                FirePropertyChanged("RebornVisible");
                FirePropertyChanged("NarutoVisible");
            }
        }

        private int mapX;
        public int MapX
        {
            get { return this.mapX; }
            set
            {
                this.mapX = value;
                FirePropertyChanged("MapX");
            }
        }

        private int mapY;
        public int MapY
        {
            get { return this.mapY; }
            set
            {
                this.mapY = value;
                FirePropertyChanged("MapY");
            }
        }
        #endregion
        #endregion

        public AddScore()
        {
            InitializeComponent();

            // Subscribed once here so the completion handler is not attached again on each send.
            this.onUnloadAnimation.Completed += new System.EventHandler(onUnloadAnimation_Completed);

            // Lets the markup bindings resolve against this control's own properties, such as
            // Taps, Time and the visibility flags.
            this.DataContext = this;
        }

        private void onUnloadAnimation_Completed(object sender, System.EventArgs e)
        {
            this.btnAddScore.IsEnabled = true;
            if (this.GameScoreAdded != null)
                this.GameScoreAdded(this, new RoutedEventArgs());
        }

        private void btnAddScore_Click(object sender, RoutedEventArgs e)
        {
            // An enum value concatenates as its name, so Theme Naruto with a 5 by 4 board gives
            // APLICATION_NAME + "_Naruto_5X4".
            string apName = string.Concat(App.APLICATION_NAME, "_", this.Theme, "_", this.MapX, "X", this.MapY);
            // The name is normalized to trimmed upper case, and a blank entry is stored as UNKNOWN
            // rather than empty.
            string name = tbxName.Text.Trim().ToUpper();
            
            if (string.IsNullOrWhiteSpace(name))
            {
                name = "UNKNOWN";
            }

            // A new client is created per click, so each completion handler is attached to a fresh
            // instance and handlers never pile up on one client.
            GameScoreServiceClient client = new GameScoreServiceClient();
            client.AddScoreCompleted += new System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(client_AddScoreCompleted);
            // Disabled before the asynchronous call starts, so repeat clicks cannot send
            // duplicates while the request is pending.
            this.btnAddScore.IsEnabled = false;
            client.AddScoreAsync(apName, name, this.Taps, this.Time);
        }

        /// <summary>
        /// The button comes back at once after a failed send, so it can be tried again; success
        /// fades the panel out, and the button comes back once the fade ends.
        /// </summary>
        void client_AddScoreCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.btnAddScore.IsEnabled = e.Error != null;
            if (e.Error == null)
            {
                this.onUnloadAnimation.Begin();
            }
        }
    }
}
