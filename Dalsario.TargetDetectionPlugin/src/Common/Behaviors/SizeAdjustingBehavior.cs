namespace Dalsario.TargetDetectionPlugin.Common.Behaviors
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Interactivity;
    using Ralsatra.ApplicationFramework.Presentation.Utility;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    /// <summary>
    /// A behavior that adjusts the size of the element it is attached to according to the size of a given parent element.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("Behavior: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public class SizeAdjustingBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// The parent element.
        /// </summary>
        private FrameworkElement parent;

        /// <summary>
        /// A value indicating whether to adjust the height.
        /// </summary>
        private bool adjustHeight;

        /// <summary>
        /// A value indicating whether to adjust the width.
        /// </summary>
        private bool adjustWidth;

        /// <summary>
        /// The margin that should be deducted from the calculated size.
        /// </summary>
        private Thickness margin;

        /// <summary>
        /// The name of the parent element.
        /// </summary>
        private string parentName;

        /// <summary>
        /// Gets or sets a value indicating whether to adjust the height.
        /// </summary>
        public bool AdjustHeight
        {
            get
            {
                return this.adjustHeight;
            }

            set
            {
                this.adjustHeight = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to adjust the width.
        /// </summary>
        public bool AdjustWidth
        {
            get
            {
                return this.adjustWidth;
            }

            set
            {
                this.adjustWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the margin that should be deducted from the calculated size.
        /// </summary>
        public Thickness Margin
        {
            get
            {
                return this.margin;
            }

            set
            {
                this.margin = value;
            }
        }

        /// <summary>
        /// Gets or sets the parent element.
        /// </summary>
        private FrameworkElement Parent
        {
            get
            {
                return this.parent;
            }

            set
            {
                // Detach from the previous parent first so that a replaced or cleared parent no
                // longer drives this element's size.
                if (this.parent != null)
                {
                    this.parent.SizeChanged -= this.ParentOnSizeChanged;
                }

                this.parent = value;

                if (this.parent != null)
                {
                    this.parent.SizeChanged += this.ParentOnSizeChanged;
                    // Sizes the element at once, because the parent may already have its final
                    // size and raise no further SizeChanged.
                    this.AdjustSize();
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the parent element.
        /// If set to null or String.Empty, the direct visual tree parent of a given type will be used as parent element.
        /// </summary>
        public string ParentName
        {
            get
            {
                return this.parentName;
            }

            set
            {
                this.parentName = value;
            }
        }

        /// <summary>
        /// Called when the associated element is loaded.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">A structure that contains the event data.</param>
        private void AssociatedObjectOnLoaded(object sender, RoutedEventArgs e)
        {
            // The search waits for Loaded because the visual tree is only connected then. With no
            // ParentName the nearest FrameworkElement ancestor is taken; if none matches, Parent
            // becomes null and no handler is attached.
            this.Parent = (FrameworkElement)VisualTreeUtils.FindParent(this.AssociatedObject, p => p is FrameworkElement && (string.IsNullOrEmpty(this.ParentName) || ((FrameworkElement)p).Name == this.ParentName));
        }

        /// <summary>
        /// Called when the size of the <see cref="Parent"/> is changed.
        /// </summary>
        /// <param name="sender">The signaling object.</param>
        /// <param name="sizeChangedEventArgs">The original event arguments.</param>
        private void ParentOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            this.AdjustSize();
        }

        /// <summary>
        /// Called when the behavior is appended to the associated element.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            // Only Loaded is hooked here; the parent is resolved later, when the element joins the
            // tree.
            this.AssociatedObject.Loaded += this.AssociatedObjectOnLoaded;
        }

        /// <summary>
        /// Called when the behavior is detached from the associated element.
        /// </summary>
        protected override void OnDetaching()
        {
            this.AssociatedObject.Loaded -= this.AssociatedObjectOnLoaded;
            // Setting Parent to null unsubscribes from the parent's SizeChanged event, so the
            // parent no longer holds a reference to this behavior.
            this.Parent = null;
            base.OnDetaching();
        }

        /// <summary>
        /// Adjusts the size of the associated element.
        /// </summary>
        private void AdjustSize()
        {
            // A NaN or zero width means the parent is not laid out yet; the element keeps its
            // current width until a real size arrives.
            if (this.AdjustWidth && !double.IsNaN(this.Parent.ActualWidth) && this.Parent.ActualWidth > 0)
            {
                // The margin is subtracted and the result clamped at zero, e.g. parent 100 with
                // margins 60 and 60 gives 0 rather than -20.
                this.AssociatedObject.Width = Math.Max(this.Parent.ActualWidth - this.Margin.Left - this.Margin.Right, 0);
            }

            if (this.AdjustHeight && !double.IsNaN(this.Parent.ActualHeight) && this.Parent.ActualHeight > 0)
            {
                this.AssociatedObject.Height = Math.Max(this.Parent.ActualHeight - this.Margin.Top - this.Margin.Bottom, 0);
            }
        }
    }
}
