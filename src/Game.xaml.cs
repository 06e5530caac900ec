/*
 * Runs one round of the memory game on a canvas. CreateMap lays out a shuffled grid of card pairs,
 * shows the cards face up for five seconds, then turns them down, enables clicks and starts a
 * one-second game clock. Clicks fill firstCard and then secondCard. When their flips finish,
 * c_OnCardFaceUp either fades both out on equal Valor or turns them back. Each faded card leaves
 * Cards and the canvas, and when none remain the congratulation overlay and then the score form
 * run before GameEnded is raised. LimparCartas resets the shared cards, selections and clock
 * before each map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using RememberGame.Resources;

namespace RememberGame
{
    public partial class Game : UserControl, INotifyPropertyChanged
    {
        #region Constants
        private const int FIELD_WIDTH = 640;
        private const int FIELD_HEIGHT = 480;
        private const int CARD_WIDTH = 75;
        private const int CARD_HEIGHT = 100;
        private const int CARD_SPACING = 10;
        #endregion

        #region Fields
        private int qtdXGame;
        private int qtdYGame;
        private eCardType cardTheme;
        private List<Card> Cards;
        private Card firstCard;
        private Card secondCard;
        private DispatcherTimer timer;
        private DispatcherTimer timerGame;
        #endregion

        #region Properties
        public int MapX { get { return qtdXGame; } }
        public int MapY { get { return qtdYGame; } }
        public eCardType Theme { get { return cardTheme; } }
        #endregion

        #region Public Members
        public Game()
        {
            InitializeComponent();
            // Makes this control the binding source; Flips and TimeGame raise PropertyChanged so
            // bound values update.
            this.DataContext = this;

            this.timerGame = new DispatcherTimer();
            this.timerGame.Interval = new TimeSpan(0, 0, 1);
            this.timerGame.Tick += new EventHandler(timerGame_Tick);
            this.timerGame.Stop();

            this.congratulations.CongratulationEnded += new RoutedEventHandler(congratulations_CongratulationEnded);
            this.addScore.GameScoreAdded += new RoutedEventHandler(addScore_GameScoreAdded);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event RoutedEventHandler GameEnded;

        private int _flips;
        public int Flips
        {
            get { return _flips; }
            set { _flips = value; FirePropertyChanged("Flips"); }
        }

        private TimeSpan _timeGame;
        public TimeSpan TimeGame
        {
            get { return _timeGame; }
            set { _timeGame = value; FirePropertyChanged("TimeGame"); }
        }
        #endregion

        #region Private Members
        private void timerGame_Tick(object sender, EventArgs e)
        {
            TimeGame += new TimeSpan(TimeSpan.TicksPerSecond); //um segundo
        }

        private void FirePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void CreateMap(int qtdX, int qtdY, eCardType cardType)
        {
            // An odd cell count cannot be split into pairs, so the call then does nothing and the
            // previous map stays.
            if ((qtdX * qtdY) % 2 == 0)
            {
                LimparCartas();

                cardTheme = cardType;

                switch (cardTheme)
                {
                    case eCardType.OnePiece:
                        this.backgroundImage.Source = ImageManager.BackGameOnePiece;
                        break;
                    case eCardType.Naruto:
                        this.backgroundImage.Source = ImageManager.BackGameNaruto;
                        break;
                    case eCardType.Reborn:
                        this.backgroundImage.Source = ImageManager.BackGameReborn;
                        break;
                }
                
                qtdXGame = qtdX;
                qtdYGame = qtdY;

                int qtdPares = (qtdX * qtdY) / 2;

                /*Setar as quantidades de cada carta*/
                int[] qtdCartas = new int[qtdPares];

                Random r = new Random((int)DateTime.Now.Ticks);

                // Centers the grid. For 4 by 4, the width is 75*4+10*3 = 330, so sX = (640-330)/2
                // = 155. The height is 100*4+10*3 = 430, so sY = (480-430)/2 = 25. A grid larger
                // than the field gets negative offsets.
                double sX = (FIELD_WIDTH - (CARD_WIDTH * qtdX + CARD_SPACING * (qtdX - 1))) * 0.5f;
                double sY = (FIELD_HEIGHT - (CARD_HEIGHT * qtdY + CARD_SPACING * (qtdY - 1))) * 0.5f;

                for (int i = 0; i < qtdY; i++)
                    for (int t = 0; t < qtdX; t++)
                    {
                        // Picks a random pair index. If that pair already has both cards placed,
                        // it walks forward with wraparound to the next pair below two. With three
                        // pairs and counts {2,1,2}, a draw of 0 moves to 1, which is used. The
                        // grid has exactly two cells per pair, so a free pair always exists within
                        // qtdPares steps.
                        int indiceCarta = r.Next(qtdPares);

                        for (int k = 0; k < qtdPares; k++)
                        {
                            if (qtdCartas[indiceCarta] < 2)
                                break;

                            indiceCarta++;

                            if (indiceCarta >= qtdPares)
                                indiceCarta = 0;
                        }

                        qtdCartas[indiceCarta]++;

                        Card c = new Card(cardTheme);
                        // The theme's image array is indexed by pair number, so it needs at least
                        // qtdPares entries.
                        switch (cardTheme)
                        {
                            case eCardType.OnePiece:
                                c.ImageCardSet = ImageManager.CardsOnePiece[indiceCarta];
                                break;
                            case eCardType.Naruto:
                                c.ImageCardSet = ImageManager.CardsNaruto[indiceCarta];
                                break;
                            case eCardType.Reborn:
                                c.ImageCardSet = ImageManager.CardsReborn[indiceCarta];
                                break;
                        }
                        
                        c.SetValue(Canvas.LeftProperty, sX + t * (CARD_WIDTH + CARD_SPACING));
                        c.SetValue(Canvas.TopProperty, sY + i * (CARD_HEIGHT + CARD_SPACING));
                        // Valor, not the image, is what c_OnCardFaceUp compares to decide a match.
                        c.Valor = indiceCarta;

                        c.MouseLeftButtonUp += new MouseButtonEventHandler(c_MouseLeftButtonUp);
                        c.OnCardFaceUp += new EventHandler(c_OnCardFaceUp);
                        c.OnCardDestroyed += new EventHandler(c_OnCardDestroyed);

                        Cards.Add(c);
                        gameCanvas.Children.Add(c);
                    }

                //Esconder as cartas
                gameCanvas.IsHitTestVisible = false;
                // Clicks stay disabled while every card is shown for the preview. With no
                // selection set, the resulting OnCardFaceUp events change nothing.
                FaceUpAllCards();

                // A preview still pending from an earlier CreateMap is stopped, so its tick cannot
                // turn down the new cards.
                if (timer != null)
                    timer.Stop();
                timer = new DispatcherTimer();
                timer.Interval = new TimeSpan(0, 0, 5);
                timer.Tick += new EventHandler(timer_Tick);
                timer.Start();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The preview timer fires once: it is stopped, unhooked and cleared, so CreateMap sees
            // no pending preview.
            timer.Stop();
            timer.Tick -= timer_Tick;
            timer = null;

            FaceDownAllCards();
            gameCanvas.IsHitTestVisible = true;

            // The clock starts only after the preview, so the memorising time is not counted.
            timerGame.Start();
        }

        private void FaceUpAllCards()
        {
            foreach (Card c in Cards)
                c.FaceUpCard();
        }

        private void FaceDownAllCards()
        {
            foreach (Card c in Cards)
                c.FaceDownCard();
        }

        void c_OnCardDestroyed(object sender, EventArgs e)
        {
            RemoveCard(sender as Card);

            // Matched cards fade out in pairs, so the list empties when the last pair's second
            // card is removed.
            if (Cards.Count == 0)
                Congratulations();
        }

        void c_OnCardFaceUp(object sender, EventArgs e)
        {
            // Flip completions with no selection, as in the preview, are ignored. Each completion
            // while a selection exists counts one flip, so a full pair attempt adds 2.
            if (firstCard != null || secondCard != null)
            {
                Flips++;
                // The pair is judged only when both selections are set and both report IsFaceDown,
                // so the first card's completion alone falls through. Clearing both afterwards
                // lets the next click start a new pair.
                if (firstCard != null && secondCard != null && firstCard.IsFaceDown && secondCard.IsFaceDown)
                {
                    if (firstCard.Valor == secondCard.Valor)
                    {
                        firstCard.ExcludeCard();
                        secondCard.ExcludeCard();
                    }
                    else
                    {
                        firstCard.FaceDownCard();
                        secondCard.FaceDownCard();
                    }

                    firstCard = null;
                    secondCard = null;
                }
            }
        }

        void c_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Card selectedCard = sender as Card;

            // The second selection must be a different card. Clicks made once both are set are
            // ignored until c_OnCardFaceUp clears them.
            if (firstCard == null)
            {
                firstCard = selectedCard;
                firstCard.FaceUpCard();
            }
            else if (secondCard == null && firstCard != selectedCard)
            {
                secondCard = selectedCard;
                secondCard.FaceUpCard();
            }
        }

        private void LimparCartas()
        {
            firstCard = null;
            secondCard = null;

            // On the first call Cards is still null and is created; later calls empty it in place.
            if (Cards != null)
            {
                // Walks backwards because RemoveCard deletes from Cards while the loop runs.
                for (int i = Cards.Count - 1; i >= 0; i--)
                    RemoveCard(Cards[i]);
            }
            else
                Cards = new List<Card>();

            // Resetting through the properties notifies bindings, so the counters show zero for
            // the new map.
            this.Flips = 0;
            this.TimeGame = TimeSpan.Zero;

            if (this.timerGame != null)
                this.timerGame.Stop();
        }

        private void RemoveCard(Card c)
        {
            if (c != null)
            {
                // New delegate instances unsubscribe correctly because delegates compare by target
                // and method. After this, the card no longer reaches the game's handlers.
                c.MouseLeftButtonUp -= new MouseButtonEventHandler(c_MouseLeftButtonUp);
                c.OnCardFaceUp -= new EventHandler(c_OnCardFaceUp);
                c.OnCardDestroyed -= new EventHandler(c_OnCardDestroyed);

                Cards.Remove(c);
                gameCanvas.Children.Remove(c);
                c = null;
            }
        }

        private void Congratulations()
        {
            // Stopping the clock first fixes TimeGame before it is copied into the score form.
            this.timerGame.Stop();

            this.congratulations.Visibility = Visibility.Visible;
            this.congratulations.animateCongratulation.Begin();
        }

        private void congratulations_CongratulationEnded(object sender, RoutedEventArgs e)
        {
            this.congratulations.Visibility = Visibility.Collapsed;

            // The score form receives the round's theme, grid size, flips and time before its load
            // animation starts.
            this.addScore.Theme = this.cardTheme;
            this.addScore.MapX = this.qtdXGame;
            this.addScore.MapY = this.qtdYGame;
            this.addScore.Taps = this.Flips;
            this.addScore.Time = this.TimeGame;

            this.addScore.onLoadAnimation.Begin();
            this.addScore.Visibility = Visibility.Visible;
        }

        private void addScore_GameScoreAdded(object sender, RoutedEventArgs e)
        {
            this.addScore.Visibility = Visibility.Collapsed;
            if (GameEnded != null)
                GameEnded(this, new RoutedEventArgs());
        }
        #endregion
    }
}
