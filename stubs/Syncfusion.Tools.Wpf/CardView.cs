// Stand-in for the vendor's CardView: a WPF ListBox of cards.
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class CardView : ListBox
    {
    }
}
