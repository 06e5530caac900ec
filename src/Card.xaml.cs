/*
 * Displays one memory card. FaceUpCard, FaceDownCard and ExcludeCard start the flip, return and
 * fade storyboards. Each storyboard's Completed handler raises OnCardFaceUp, OnCardFaceDown or
 * OnCardDestroyed. The owner sets the picture and Valor and reacts to those events, so the card
 * never decides anything about matching. IsFaceDown reads the back side's current projection
 * rather than a stored flag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using RememberGame.Resources;

namespace RememberGame
{
    public partial class Card : UserControl
    {
        private eCardType _cardType;

        public event EventHandler OnCardDestroyed;
        public event EventHandler OnCardFaceUp;
        public event EventHandler OnCardFaceDown;

        public ImageSource ImageCardSet
        {
            set { this.ImageCard.Source = value; }
        }

        public int Valor { get; set; }

        public bool IsFaceDown
        {
            get
            {
                PlaneProjection pj = this.BackSide.Projection as PlaneProjection;

                // True only when BackSide has a PlaneProjection at exactly 180 degrees on Y. A
                // missing projection, or any other angle including values in mid-animation, gives
                // false.
                return pj != null && pj.RotationY == 180;
            }
        }

        public Card(eCardType cardType)
        {
            _cardType = cardType;

            InitializeComponent();
            this.borderCard.Source = ImageManager.BorderCard;
            // A theme outside these three cases leaves the back image unset.
            switch (_cardType)
            {
                case eCardType.OnePiece:
                    this.backCard.Source = ImageManager.BackCardOnePiece;
                    break;
                case eCardType.Naruto:
                    this.backCard.Source = ImageManager.BackCardNaruto;
                    break;
                case eCardType.Reborn:
                    this.backCard.Source = ImageManager.BackCardReborn;
                    break;
            }

            // These subscriptions are made once here, so every later Begin of a storyboard ends in
            // its matching event.
            this.InvisibleAnimation.Completed += new EventHandler(InvisibleAnimation_Completed);
            this.FlipAnimation.Completed += new EventHandler(FlipAnimation_Completed);
            this.ReturnAnimation.Completed += new EventHandler(ReturnAnimation_Completed);
        }

        private void FlipAnimation_Completed(object sender, EventArgs e)
        {
            if (OnCardFaceUp != null) OnCardFaceUp(this, EventArgs.Empty);
        }

        private void ReturnAnimation_Completed(object sender, EventArgs e)
        {
            if (OnCardFaceDown != null) OnCardFaceDown(this, EventArgs.Empty);
        }

        private void InvisibleAnimation_Completed(object sender, EventArgs e)
        {
            if (OnCardDestroyed != null) OnCardDestroyed(this, null);
        }

        public void FaceUpCard()
        {
            this.FlipAnimation.Begin();
        }

        public void FaceDownCard()
        {
            this.ReturnAnimation.Begin();
        }

        public void ExcludeCard()
        {
            // The fade starts only while both sides are fully opaque. Otherwise the call does
            // nothing and raises no OnCardDestroyed.
            if (this.FrontSide.Opacity == 1f && this.BackSide.Opacity == 1f)
                this.InvisibleAnimation.Begin();
        }

        private void LayoutRoot_MouseEnter(object sender, MouseEventArgs e)
        {
            this.overBorder.BorderThickness = new Thickness(2);
        }

        private void LayoutRoot_MouseLeave(object sender, MouseEventArgs e)
        {
            this.overBorder.BorderThickness = new Thickness(0);
        }
    }
}
