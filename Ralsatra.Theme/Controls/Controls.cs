namespace Ralsatra.Theme.Controls
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// The frame of a dialog: a header with an image above the content. Its style is given by the
    /// theme (RalsatraDialogFrameStyle...); the template is in Themes/Generic.xaml.
    /// </summary>
    public class DialogFrame : HeaderedContentControl
    {
        /// <summary>
        /// The image shown beside the header.
        /// </summary>
        public static readonly DependencyProperty HeaderImageSourceProperty = DependencyProperty.Register(
            "HeaderImageSource", typeof(ImageSource), typeof(DialogFrame), new PropertyMetadata(null));

        /// <summary>
        /// The brush behind the frame, covering the window while the dialog is shown.
        /// </summary>
        public static readonly DependencyProperty TransparentBackgroundProperty = DependencyProperty.Register(
            "TransparentBackground", typeof(Brush), typeof(DialogFrame), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(128, 0, 0, 0))));

        static DialogFrame()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DialogFrame), new FrameworkPropertyMetadata(typeof(DialogFrame)));
        }

        /// <summary>Gets or sets the image shown beside the header.</summary>
        public ImageSource HeaderImageSource
        {
            get { return (ImageSource)this.GetValue(HeaderImageSourceProperty); }
            set { this.SetValue(HeaderImageSourceProperty, value); }
        }

        /// <summary>Gets or sets the brush behind the frame.</summary>
        public Brush TransparentBackground
        {
            get { return (Brush)this.GetValue(TransparentBackgroundProperty); }
            set { this.SetValue(TransparentBackgroundProperty, value); }
        }
    }

    /// <summary>
    /// A rich text box that shows a bindable text, one paragraph per line.
    /// </summary>
    public class RalsatraRichTextBox : RichTextBox
    {
        /// <summary>
        /// The text shown.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(RalsatraRichTextBox), new PropertyMetadata(null, OnTextChanged));

        /// <summary>Gets or sets the text shown.</summary>
        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var document = new FlowDocument();
            foreach (var line in ((string)e.NewValue ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
            {
                document.Blocks.Add(new Paragraph(new Run(line)));
            }

            ((RalsatraRichTextBox)d).Document = document;
        }
    }

    /// <summary>
    /// The list of a picker's popup. Besides the selection change it reports, as
    /// <see cref="SelectionMaintained"/>, a click on the item that is selected already.
    /// </summary>
    public class PickerPalette : ListBox
    {
        /// <summary>
        /// Raised when the user clicks the selected item, keeping the selection.
        /// </summary>
        public static readonly RoutedEvent SelectionMaintainedEvent = EventManager.RegisterRoutedEvent(
            "SelectionMaintained", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PickerPalette));

        private bool selectionChangedByClick;

        /// <summary>
        /// Raised when the user clicks the selected item, keeping the selection.
        /// </summary>
        public event RoutedEventHandler SelectionMaintained
        {
            add { this.AddHandler(SelectionMaintainedEvent, value); }
            remove { this.RemoveHandler(SelectionMaintainedEvent, value); }
        }

        /// <summary>
        /// Notes a selection change caused by the click in progress.
        /// </summary>
        /// <param name="e">The change.</param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            this.selectionChangedByClick = true;
            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// Starts watching a click for a selection change.
        /// </summary>
        /// <param name="e">The mouse event.</param>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            this.selectionChangedByClick = false;
            base.OnPreviewMouseLeftButtonDown(e);
        }

        /// <summary>
        /// Raises <see cref="SelectionMaintained"/> when the click on an item left the selection as it was.
        /// </summary>
        /// <param name="e">The mouse event.</param>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            var item = ItemsControl.ContainerFromElement(this, e.OriginalSource as DependencyObject) as ListBoxItem;
            if (item != null && item.IsSelected && !this.selectionChangedByClick)
            {
                this.RaiseEvent(new RoutedEventArgs(SelectionMaintainedEvent, this));
            }
        }
    }

    /// <summary>
    /// A text box that accepts only the characters of a decimal number (digits, the decimal
    /// separator of the current culture and a sign).
    /// </summary>
    public class FixedDigitsNumericTextBox : TextBox
    {
        /// <summary>
        /// Rejects typed text that is not part of a number.
        /// </summary>
        /// <param name="e">The typed text.</param>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            var format = CultureInfo.CurrentCulture.NumberFormat;
            if (!e.Text.All(c => char.IsDigit(c) || format.NumberDecimalSeparator.IndexOf(c) >= 0 || format.NegativeSign.IndexOf(c) >= 0))
            {
                e.Handled = true;
            }

            base.OnPreviewTextInput(e);
        }
    }

    /// <summary>
    /// The check box of the theme.
    /// </summary>
    public class RalsatraCheckBox : CheckBox
    {
    }

    /// <summary>
    /// The radio button of the theme.
    /// </summary>
    public class RalsatraRadioButton : RadioButton
    {
    }

    /// <summary>
    /// A framed tile with a header above its content (the home screen tiles).
    /// </summary>
    public class HeaderFooterContainer : HeaderedContentControl
    {
        static HeaderFooterContainer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HeaderFooterContainer), new FrameworkPropertyMetadata(typeof(HeaderFooterContainer)));
        }
    }
}
