// Stand-in for the vendor's colour picker: a WPF ComboBox of the named colours whose choice sets Color and raises ColorChanged.
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Syncfusion.Windows.Shared
{
    public class ColorPicker : ComboBox
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register(
            "Color", typeof(Color), typeof(ColorPicker),
            new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnColorChanged));

        public event PropertyChangedCallback ColorChanged;

        public ColorPicker()
        {
            // Only the named colours of Colors are offered; the vendor's picker also lets the user
            // choose any colour from a spectrum.
            foreach (PropertyInfo p in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                var c = (Color)p.GetValue(null);
                var swatch = new StackPanel { Orientation = Orientation.Horizontal };
                swatch.Children.Add(new Rectangle { Width = 14, Height = 14, Margin = new Thickness(0, 0, 4, 0), Fill = new SolidColorBrush(c), Stroke = System.Windows.Media.Brushes.Gray });
                swatch.Children.Add(new TextBlock { Text = p.Name });
                Items.Add(new ComboBoxItem { Content = swatch, Tag = c });
            }
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItem is ComboBoxItem item) Color = (Color)item.Tag;
        }

        private static void OnColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (ColorPicker)d;
            picker.ColorChanged?.Invoke(d, e);
        }
    }
}
