/*
 * Code-behind for a score entry view that only loads its markup components.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RememberGame
{
    public partial class ItemScore : UserControl
    {
        public ItemScore()
        {
            InitializeComponent();
        }

    }
}
