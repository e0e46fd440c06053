/*
 * Gives a XAML layout two string dependency properties, Label and Text, both null by default, for
 * binding a caption and its value. It holds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Countdown.Client.Views.UserControls
{
    public partial class LabelDockPanel
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
            "Label", typeof(string), typeof(LabelDockPanel), new PropertyMetadata(default(string)));

        /// <summary>
        /// Text has no change callback or validation.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(LabelDockPanel), new PropertyMetadata(default(string)));

        public LabelDockPanel()
        {
            InitializeComponent();
        }

        public string Label
        {
            get { return (string) GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public string Text
        {
            get { return (string) GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
