/*
 * Binds the window to itself, seeds the grid with two rows, and routes a focus event through a
 * reactive command to debug output telling a focused ComboBox from anything else.
 */
using Reactive.Bindings;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace CategoryOnGrid
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public ObservableCollection<GridItem> TestSource { get; set; } = new();
        public ReactiveCommand<RoutedEventArgs> ComboBoxFocus { get; } = new();

        public MainWindow()
        {
            InitializeComponent();
            // Lets XAML bindings find TestSource and ComboBoxFocus on the window itself.
            DataContext = this;

            ComboBoxFocus.Subscribe(x => MethodComboBoxFocus(x));

            TestSource.Add(new GridItem { Id = 1 });
            TestSource.Add(new GridItem { Id = 2 });
        }

        private void MethodComboBoxFocus(RoutedEventArgs e)
        {
            // This is an exact type match, so a ComboBox subclass or any other source, not only a
            // ComboBoxItem, takes the else branch.
            if (e.OriginalSource.GetType() == typeof(ComboBox))
            {
                Debug.WriteLine("Grid ComboBox Focusd");
            }
            else
            {
                Debug.WriteLine("Grid ComboBoxItem Focusd");
            }
        }

        public class GridItem
        {
            public int Id { get; set; }
        }
    }
}
