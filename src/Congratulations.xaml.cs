/*
 * Plays a congratulation animation defined in markup and relays its completion as
 * CongratulationEnded, so a parent can continue only after the animation finishes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RememberGame
{
    public partial class Congratulations : UserControl
    {
        #region events
        public event RoutedEventHandler CongratulationEnded;
        #endregion

        public Congratulations()
        {
            InitializeComponent();

            this.animateCongratulation.Completed += new System.EventHandler(animateCongratulation_Completed);
        }

        private void animateCongratulation_Completed(object sender, System.EventArgs e)
        {
            if (CongratulationEnded != null)
                CongratulationEnded(this, new RoutedEventArgs());
        }
    }
}
