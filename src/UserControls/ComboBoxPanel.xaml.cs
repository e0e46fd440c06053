/*
 * Wraps a labelled ComboBox that takes its items and selection through dependency properties, and
 * tries to keep a selection when the item list is replaced. Each item the combo box reports as
 * selected is remembered. When ItemsSource changes, an equal item is reselected if one is still
 * present; otherwise the first item is chosen later on the dispatcher. The combo box is disabled
 * when it holds fewer than two items.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Client.GUI.Base.Extensions;
using NLog;

namespace Countdown.Client.Views.UserControls
{
    public partial class ComboBoxPanel
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
            "Label", typeof(string), typeof(ComboBoxPanel), new PropertyMetadata(default(string)));

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(ComboBoxPanel), new PropertyMetadata(default(IEnumerable)));

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            "SelectedItem", typeof(object), typeof(ComboBoxPanel), new PropertyMetadata(default(object)));

        public static readonly DependencyProperty ComboBoxWidthProperty = DependencyProperty.Register(
            "ComboBoxWidth", typeof(int), typeof(ComboBoxPanel), new PropertyMetadata(default(int)));

        /// <summary>
        /// Holds the last item the combo box selected. It survives ItemsSource changes and is
        /// matched by Equals, not by reference.
        /// </summary>
        private object _previousSelectedItem;
        private Logger _logger = LogManager.GetLogger("ComboBoxPanel");

        public ComboBoxPanel()
        {
            InitializeComponent();

            ComboBoxWidth = 160;

            ItemsSourceProperty.AddValueChangedHandler(this, ItemsSourceChanged);
            ComboBox.SelectionChanged += ComboBoxOnSelectionChanged;

            Loaded += OnLoaded;
        }

        public string Label
        {
            get { return (string) GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable) GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public int ComboBoxWidth
        {
            get { return (int)GetValue(ComboBoxWidthProperty); }
            set { SetValue(ComboBoxWidthProperty, value); }
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // The logger is replaced once Name is known, so messages logged before Loaded use the
            // plain name.
            _logger = LogManager.GetLogger("ComboBoxPanel " + Name);
        }

        private void ComboBoxOnSelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            // Clearing the selection raises an event with no added items, which leaves the
            // remembered item in place.
            if (args.AddedItems.Count > 0)
                _previousSelectedItem = args.AddedItems[0];
        }

        private void ItemsSourceChanged(object sender, EventArgs eventArgs)
        {
            if (ItemsSource == null) return;

            _logger.Debug("Items: " + string.Join(", ", ItemsSource.Cast<object>()));
            SelectSomething();
            // The count is taken before the deferred first-item selection runs, so a single item
            // shows selected but cannot be changed.
            ComboBox.IsEnabled = ComboBox.Items.Count > 1;
        }

        private void SelectSomething()
        {
            if (_previousSelectedItem != null)
            {
                var sameItem = ComboBox.Items.Cast<object>().FirstOrDefault(_previousSelectedItem.Equals);
                if (sameItem != null)
                {
                    // Setting null first forces a change even when an equal item is already
                    // selected, so SelectionChanged fires again.
                    ComboBox.SelectedItem = null;
                    ComboBox.SelectedItem = sameItem;
                }
            }

            if (ComboBox.SelectedIndex == -1 && ComboBox.Items.Count > 0)
            {
                _logger.Debug("Selecting first item");
                // This is deferred to the dispatcher and picks the first item as the list stands
                // when the callback runs. It sets this control's SelectedItem, not the combo box's
                // own.
                this.Dispatcher.BeginInvoke(new Action(() => {
                    SelectedItem = ComboBox.Items.Cast<object>().First();
                }));
            }
        }
    }
}
