/*
 * A templated drop-down control for choosing a line style image from a palette shown in a popup.
 * OnApplyTemplate looks up the toggle button, popup and palette by part name. Checking the toggle
 * opens the popup, and the popup closing unchecks it. Each opening hooks the palette's selection
 * events, and the first of them unhooks both and closes the popup; a new selection also stores
 * SelectedLineStyle and raises SelectedLineStyleChanged. Setting SelectedLineStyle from outside
 * copies it into the palette under the _internalUpdate flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Ralsatra.Theme.Controls;

namespace Dalsario.Controls.StylePicker
{
    /// <summary>
    /// Fields stay null when the template lacks a part or the part has another type, because the
    /// lookups cast with "as".
    /// </summary>
    [TemplatePartAttribute(Name = PART_ToggleButton, Type = typeof(ToggleButton))]
    [TemplatePartAttribute(Name = PART_Popup, Type = typeof(Popup))]
    [TemplatePartAttribute(Name = PART_Root, Type = typeof(Grid))]
    [TemplatePartAttribute(Name = PART_Palette, Type = typeof(PickerPalette))]
    [ExcludeFromCodeCoverage]
    public class LineStylePicker : Control
    {
        #region Constants and Fields

        /// <summary>
        /// These must match the x:Name values in the control template.
        /// </summary>
        private const string PART_ToggleButton = "PART_ToggleButton";
        private const string PART_Popup = "PART_Popup";
        private const string PART_Root = "PART_Root";
        private const string PART_Palette = "PART_Palette";
        ToggleButton _toggleButton;
        private Popup _popup;
        /// <summary>
        /// True only while OnSelectedLineStylePropertyChanged writes into the palette, so a
        /// selection event from that write does not assign SelectedLineStyle again.
        /// </summary>
        private bool _internalUpdate;
        PickerPalette _palette;

        /// <summary>
        /// Identifies the <see cref="SelectedLineStyle"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedLineStyleProperty =
                    DependencyProperty.Register("SelectedLineStyle",
                                                typeof(ImageSource),
                                                typeof(LineStylePicker),
                                                new FrameworkPropertyMetadata(null,
                                                        FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                        OnSelectedLineStylePropertyChanged));

        /// <summary>
        /// Identifies the <see cref="AvailableLineStyles"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AvailableLineStylesProperty =
                    DependencyProperty.Register("AvailableLineStyles",
                                                typeof(IList<ImageSource>), typeof(LineStylePicker));

        /// <summary>
        /// Identifies the <see cref="SelectedLineStyleChanged"/> routed event.
        /// </summary>
        public static readonly RoutedEvent SelectedLineStyleChangedEvent =
                    EventManager.RegisterRoutedEvent(
                                "SelectedLineStyleChanged",
                                RoutingStrategy.Direct,
                                typeof(RoutedEventHandler),
                                typeof(LineStylePicker));

        #endregion

        #region Construction

        /// <summary>
        /// Points the default style key at this type so that WPF applies the theme style written
        /// for LineStylePicker, which supplies the template parts.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810", Justification = "Required to define dependency property.")]
        static LineStylePicker()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
            typeof(LineStylePicker),
            new FrameworkPropertyMetadata(typeof(LineStylePicker)));
        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Binds two-way by default, so a palette pick reaches a bound source; every change runs
        /// OnSelectedLineStylePropertyChanged.
        /// </summary>
        public ImageSource SelectedLineStyle
        {
            get { return (ImageSource)GetValue(SelectedLineStyleProperty); }
            set { SetValue(SelectedLineStyleProperty, value); }
        }

        /// <summary>
        /// Has no change callback, and no code in this class reads it.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227", Justification = "Required to define dependency property.")]
        public IList<ImageSource> AvailableLineStyles
        {
            get { return (IList<ImageSource>)GetValue(AvailableLineStylesProperty); }
            set { SetValue(AvailableLineStylesProperty, value); }
        }


        #endregion

        #region Routed events

        /// <summary>
        /// Occurs when the <see cref="SelectedLineStyle"/> property has been changed.
        /// </summary>
        public event RoutedEventHandler SelectedLineStyleChanged
        { add { AddHandler(SelectedLineStyleChangedEvent, value); } remove { RemoveHandler(SelectedLineStyleChangedEvent, value); } }

        /// <summary>
        /// Raises the <see cref="SelectedLineStyleChanged"/> event.
        /// </summary>
        protected virtual void OnSelectedLineStyleChanged()
        {
            // Direct routing: only handlers attached to this control receive the event.
            RaiseEvent(new RoutedEventArgs(SelectedLineStyleChangedEvent, this));
        }

        #endregion

        #region Template

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // OnApplyTemplate can run again when the template is replaced, so the handlers on the
            // old parts are removed first; otherwise the old parts would still call into this
            // control.
            if (_toggleButton != null)
            {
                _toggleButton.Checked -= ToggleButton_Checked;
                _toggleButton.Unchecked -= ToggleButton_Unchecked;
            }

            _toggleButton = this.GetTemplateChild(PART_ToggleButton) as ToggleButton;

            if (_toggleButton != null)
            {
                _toggleButton.Checked += ToggleButton_Checked;
                _toggleButton.Unchecked += ToggleButton_Unchecked;
            }

            // The palette's events are hooked on each popup opening, not here.
            _palette = this.GetTemplateChild(PART_Palette) as PickerPalette;

            if (_popup != null)
            {
                _popup.Opened -= Popup_Opened;
                _popup.Closed -= Popup_Closed;
            }

            _popup = this.GetTemplateChild(PART_Popup) as Popup;

            if (_popup != null)
            {
                // With StaysOpen false, a click outside closes the popup, which raises Closed and
                // so unchecks the toggle button.
                _popup.StaysOpen = false;
                _popup.Opened += Popup_Opened;
                _popup.Closed += Popup_Closed;
            }
        }

        private void Popup_Closed(object sender, EventArgs e)
        {
            // Keeps the toggle in step when the popup closes by itself, such as on an outside
            // click or after a pick.
            _toggleButton.IsChecked = false;
        }

        private void Popup_Opened(object sender, EventArgs e)
        {
            // Removing before adding keeps a single subscription for each event across repeated
            // openings; a handler added twice would run twice.
            _palette.SelectionChanged -= Palette_SelectedColorChanged;
            _palette.SelectionMaintained -= Palette_SelectionMaintained;
            _palette.SelectionChanged += Palette_SelectedColorChanged;
            _palette.SelectionMaintained += Palette_SelectionMaintained;
        }

        private void Palette_SelectionMaintained(object sender, RoutedEventArgs e)
        {
            // No value is stored here; both handlers go whichever event fires, so only the first
            // event after an opening is handled.
            _palette.SelectionMaintained -= Palette_SelectionMaintained;
            _palette.SelectionChanged -= Palette_SelectedColorChanged;
            _popup.IsOpen = false;
        }

        private void Palette_SelectedColorChanged(object sender, SelectionChangedEventArgs e)
        {
            _palette.SelectionMaintained -= Palette_SelectionMaintained;
            _palette.SelectionChanged -= Palette_SelectedColorChanged;
            // AddedItems is empty when a change only removed the selection.
            if (e.AddedItems.Count > 0 && !_internalUpdate)
            {
                SelectedLineStyle = (ImageSource)e.AddedItems[0];
            }

            _popup.IsOpen = false;
            // Raised after the popup closes, even when no new value was stored.
            OnSelectedLineStyleChanged();

            // Clears the palette so that picking the same style on the next opening is again a
            // change from no selection; the handlers are already removed, so this change is not
            // handled here.
            _palette.SelectedIndex = -1;
        }

        private void ToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            // The toggle button drives the popup in both directions through these two handlers.
            _popup.IsOpen = true;
        }

        private void ToggleButton_Unchecked(object sender, RoutedEventArgs e)
        {
            _popup.IsOpen = false;
        }

        /// <summary>
        /// Forwards focus to the toggle button, making it focusable only for that time and giving
        /// it this control's TabIndex in the tab order.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            _toggleButton.Focusable = true;
            _toggleButton.Focus();
            _toggleButton.TabIndex = TabIndex;
            _toggleButton.LostFocus += ToggleButton_LostFocus;
        }

        private void ToggleButton_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Removing the handler here means each OnGotFocus adds one handler that lasts until
            // the next focus loss.
            _toggleButton.Focusable = false;
            _toggleButton.LostFocus -= ToggleButton_LostFocus;
        }
        #endregion

        #region Event Processing Methods

        private static void OnSelectedLineStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static, so the instance comes from d.
            LineStylePicker currentControl = d as LineStylePicker;

            // Before the template is applied there is no palette, and the value is only held by
            // the property.
            if (currentControl != null && currentControl._palette != null)
            {
                // The flag is set around the write so Palette_SelectedColorChanged ignores the
                // selection it causes.
                currentControl._internalUpdate = true;
                currentControl._palette.SelectedItem = e.NewValue;
                currentControl._internalUpdate = false;
            }
        }

        #endregion
    }
}
