/*
 * Hosts a WPF control that exposes a polarity flag, a selected index, a port number and an item
 * source as bindable dependency properties. Only Polarity has a change callback, which copies each
 * new value onto the btnPolarity toggle button.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace FenveLia.FSAndTBC.GpioEditor
{
    public partial class OutputPort : UserControl
    {
        #region DependencyProperties
        
        /// <summary>
        /// Registered as an attached property but also wrapped by an instance property. It defaults
        /// to false, and each change runs OnPolarityChanged.
        /// </summary>
        public static readonly DependencyProperty PolarityProperty =
            DependencyProperty.RegisterAttached("Polarity", typeof(bool), typeof(OutputPort),
                new FrameworkPropertyMetadata(false, OnPolarityChanged));

        [Bindable(true)]
        public bool Polarity
        {
            get { return (bool)GetValue(PolarityProperty); }
            set { SetValue(PolarityProperty, value); }
        }

        static void OnPolarityChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // The cast skips other objects that carry the attached property, so only OutputPort
            // instances update a button.
            var userControl = obj as OutputPort;

            if (userControl != null)
            {
                // A boxed bool becomes a non-null bool?, so the toggle is set to checked or
                // unchecked, never indeterminate.
                userControl.btnPolarity.IsChecked = e.NewValue as bool?;
            }
        }

        /// <summary>
        /// Defaults to -1.
        /// </summary>
        public static readonly DependencyProperty SelectedProperty =
            DependencyProperty.Register("Selected", typeof(int), typeof(OutputPort),
                new UIPropertyMetadata(-1));

        [Bindable(true)]
        public int Selected
        {
            get { return (int)GetValue(SelectedProperty); }
            set { SetValue(SelectedProperty, value); }
        }

        /// <summary>
        /// Defaults to 1.
        /// </summary>
        public static readonly DependencyProperty PortProperty =
            DependencyProperty.Register("Port", typeof(int), typeof(OutputPort), 
                new UIPropertyMetadata(1));

        [Bindable(true)]
        public int Port
        {
            get { return (int)GetValue(PortProperty); }
            set { SetValue(PortProperty, value); }
        }

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof (IEnumerable), typeof (OutputPort),
                new UIPropertyMetadata(null));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public OutputPort()
        {
            // This builds the markup that supplies the btnPolarity field used by the polarity
            // callback.
            InitializeComponent();
        }

        #endregion


    }
}
