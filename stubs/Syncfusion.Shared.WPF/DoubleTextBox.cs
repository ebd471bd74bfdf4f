// Stand-in for the vendor's DoubleTextBox: a WPF TextBox whose Value follows the typed text and back; as the vendor's box with its null option off, it starts at 0 and a cleared box holds 0.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Shared
{
    public class DoubleTextBox : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double?), typeof(DoubleTextBox),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        private bool syncing;

        public DoubleTextBox()
        {
            Text = "0";
        }

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (DoubleTextBox)d;
            if (box.syncing) return;
            box.syncing = true;
            box.Text = box.Value?.ToString();
            box.syncing = false;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (syncing) return;
            syncing = true;
            if (string.IsNullOrWhiteSpace(Text))
            {
                Value = 0;
                Text = "0";
                SelectAll();
            }
            else if (double.TryParse(Text, out double v)) Value = v;
            syncing = false;
        }
    }
}
