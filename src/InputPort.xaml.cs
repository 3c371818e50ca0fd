using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace FenveLia.FSAndTBC.GpioEditor
{
    /// <summary>
    /// One input row: the port label and four ComboBoxes, each listing the children of the item
    /// chosen in the one before it.
    /// </summary>
    public partial class InputPort : UserControl
    {
        #region DependencyProperties

        /// <summary>
        /// Shown through PortNameConverter as "Port N".
        /// </summary>
        public static readonly DependencyProperty PortProperty =
            DependencyProperty.Register("Port", typeof(int), typeof(InputPort),
                new UIPropertyMetadata(1));

        [Bindable(true)]
        public int Port
        {
            get { return (int)GetValue(PortProperty); }
            set { SetValue(PortProperty, value); }
        }

        /// <summary>
        /// The Input.Level1 list of a version in the input table.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(InputPort),
                new UIPropertyMetadata(null));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Chosen index at each level; the default of -1 is ComboBox "no selection".
        /// </summary>
        public static readonly DependencyProperty Level1Property =
            DependencyProperty.Register("Level1", typeof(int), typeof(InputPort),
                new UIPropertyMetadata(-1));

        [Bindable(true)]
        public int Level1
        {
            get { return (int)GetValue(Level1Property); }
            set { SetValue(Level1Property, value); }
        }

        public static readonly DependencyProperty Level2Property =
            DependencyProperty.Register("Level2", typeof(int), typeof(InputPort),
                new UIPropertyMetadata(-1));

        [Bindable(true)]
        public int Level2
        {
            get { return (int)GetValue(Level2Property); }
            set { SetValue(Level2Property, value); }
        }

        public static readonly DependencyProperty Level3Property =
            DependencyProperty.Register("Level3", typeof(int), typeof(InputPort),
                new UIPropertyMetadata(-1));

        [Bindable(true)]
        public int Level3
        {
            get { return (int)GetValue(Level3Property); }
            set { SetValue(Level3Property, value); }
        }

        public static readonly DependencyProperty Level4Property =
            DependencyProperty.Register("Level4", typeof(int), typeof(InputPort),
                new UIPropertyMetadata(-1));

        [Bindable(true)]
        public int Level4
        {
            get { return (int)GetValue(Level4Property); }
            set { SetValue(Level4Property, value); }
        }

        public InputPort()
        {
            InitializeComponent();
        }

        #endregion
    }
}
