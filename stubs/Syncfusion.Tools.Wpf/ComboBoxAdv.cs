// Stand-in for the vendor's ComboBoxAdv and its item types: plain WPF ComboBox and ComboBoxItem.
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class ComboBoxAdv : ComboBox
    {
    }

    public class ComboBoxItemAdv : ComboBoxItem
    {
    }

    public class ComboBoxAdvItem : ComboBoxItem
    {
    }
}
