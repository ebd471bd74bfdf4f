// Stand-in for the vendor's IntegerTextBox: a WPF TextBox whose Value follows the typed text and is held within MinValue..MaxValue; as the vendor's box with its null option off, it starts at 0 and a cleared box holds 0.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Shared
{
    public class IntegerTextBox : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(long?), typeof(IntegerTextBox),
            new FrameworkPropertyMetadata(0L, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));

        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(
            "MinValue", typeof(long), typeof(IntegerTextBox), new PropertyMetadata(long.MinValue, OnRangeChanged));

        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(
            "MaxValue", typeof(long), typeof(IntegerTextBox), new PropertyMetadata(long.MaxValue, OnRangeChanged));

        private bool syncing;

        public IntegerTextBox()
        {
            ShowValue();
        }

        public long? Value
        {
            get { return (long?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public long MinValue
        {
            get { return (long)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public long MaxValue
        {
            get { return (long)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        private static object CoerceValue(DependencyObject d, object value)
        {
            var box = (IntegerTextBox)d;
            if (value is long v)
            {
                if (v > box.MaxValue) v = box.MaxValue;
                if (v < box.MinValue) v = box.MinValue;
                return v;
            }
            return value;
        }

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(ValueProperty);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (IntegerTextBox)d;
            if (box.syncing) return;
            box.ShowValue();
        }

        private void ShowValue()
        {
            syncing = true;
            Text = Value?.ToString();
            syncing = false;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (syncing) return;
            syncing = true;
            if (string.IsNullOrWhiteSpace(Text))
            {
                Value = 0;
                ShowValue();
                SelectAll();
            }
            else if (long.TryParse(Text, out long v)) Value = v;
            syncing = false;
        }

        // A typed number outside the range is held at the bound; the text shows that bound once the box is left.
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            ShowValue();
        }
    }
}
