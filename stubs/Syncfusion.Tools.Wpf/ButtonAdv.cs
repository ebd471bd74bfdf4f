// Stand-in for the vendor's ButtonAdv: a WPF Button whose Label is shown as its content.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public enum SizeMode
    {
        Normal
    }

    public class ButtonAdv : Button
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
            "Label", typeof(string), typeof(ButtonAdv), new PropertyMetadata(null, (d, e) => ((ButtonAdv)d).Content = e.NewValue));

        /// <summary>
        /// Stored only; the vendor's button uses it to size its icon and label.
        /// </summary>
        public static readonly DependencyProperty SizeModeProperty = DependencyProperty.Register(
            "SizeMode", typeof(SizeMode), typeof(ButtonAdv), new PropertyMetadata(SizeMode.Normal));

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public SizeMode SizeMode
        {
            get { return (SizeMode)GetValue(SizeModeProperty); }
            set { SetValue(SizeModeProperty, value); }
        }
    }
}
