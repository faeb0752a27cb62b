/*
 * Wraps a WPF ComboBox, Combo, in a user control whose items are RichComboBoxItem objects with
 * text, a background brush and a separator flag. The constructor sets Combo.ItemsSource to the
 * Items collection, so adding or removing entries there updates the list. SelectedIndex and
 * SelectedValue pass straight through to Combo. Two converters turn the separator flag into a
 * bottom border and a row height, and Item_Selected moves the selection to index 0 whenever a
 * separator is chosen.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace BriraZo.NET
{
    /// <summary>
    /// Interaction logic for RichComboBox.xaml
    /// </summary>
    public partial class RichComboBox : UserControl
    {
        /// <summary>
        /// Combo is bound only to the collection created in the constructor; assigning a new
        /// collection here does not reach Combo.
        /// </summary>
        public ObservableCollection<RichComboBoxItem> Items { get; set; }

        /// <summary>
        /// SeperatorHeightConvertor returns the same 16 as a literal for ordinary rows.
        /// </summary>
        public const int DefaultItemHeight = 16;

        public RichComboBox()
        {
            InitializeComponent();

            Items = new ObservableCollection<RichComboBoxItem>();
            Combo.ItemsSource = Items;
        }

        public int SelectedIndex
        {
            get
            {
                return Combo.SelectedIndex;
            }

            set
            {
                Combo.SelectedIndex = value;
            }
        }

        public string SelectedValue
        {
            get
            {
                // Returns null when nothing is selected, because SelectedValue is then null.
                return Combo.SelectedValue == null ? null : Combo.SelectedValue.ToString();
            }
            set
            {
                Combo.SelectedValue = value;
            }
        }

        /// <summary>
        /// sender must be a ComboBoxItem whose DataContext is a RichComboBoxItem, or the casts
        /// throw; choosing a separator moves the selection to index 0, so a separator does not stay
        /// selected.
        /// </summary>
        void Item_Selected(object sender, RoutedEventArgs e)
        {
            if (((RichComboBoxItem)((ComboBoxItem)sender).DataContext).IsSeperator)
            {
                Combo.SelectedIndex = 0;
            }
        }
    }

    public class ComboBoxItemBorderThicknessConvertor : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must be a boxed bool or the cast throws; a separator gets a 1-pixel bottom
            // border, any other item gets none.
            bool seperator = (bool)value;
            if (seperator)
            {
                return new Thickness(0, 0, 0, 1);
            }
            return new Thickness(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way binding is supported; a write-back throws.
            throw new NotSupportedException();
        }
    }
    public class SeperatorHeightConvertor : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Separators are 1 pixel tall and other rows 16; the result is a boxed int.
            if ((bool)value)
            {
                return 1;
            }
            return 16;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class RichComboBoxItem
    {
        public string Text { get; set; }

        public SolidColorBrush BackgroudColor { get; set; }

        public bool IsSeperator { get; set; }

        public RichComboBoxItem()
        {
            // A new item starts with a transparent background until a caller sets another brush.
            BackgroudColor = Brushes.Transparent;
        }
    }
}
