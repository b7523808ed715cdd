namespace Dalsario.ObjectModel.Experiment.Run
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Media;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// This class describes a rectangle for the run progress bar. The width of the rectangle reflects the time in
    /// seconds for that step (or the overall cycle time). The gradient defines the target temperature of the step
    /// or cycle. When creating the object with no color or the same colors for gradientStart and gradientStop the
    /// rectangle will be filled with a solid color.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RunProgressRect : ObjectModelBase
    {
        /// <summary>
        /// Internal storage for the GradientStart.
        /// </summary>
        private Color gradientStart;

        /// <summary>
        /// Internal storage for the GradientStop.
        /// </summary>
        private Color gradientStop;

        /// <summary>
        /// Internal storage for the Rect.
        /// </summary>
        private Rect rect;

        /// <summary>
        /// Internal storage for the Skipped.
        /// </summary>
        private bool skipped;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunProgressRect"/> class.
        /// </summary>
        /// <param name="rect">Sets the Rect property.</param>
        public RunProgressRect(Rect rect)
        {
            // Written to the field directly so construction raises no Rect notification; the
            // gradient colours stay at default(Color) here.
            this.rect = rect;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RunProgressRect"/> class.
        /// </summary>
        /// <param name="rect">Sets the Rect property.</param>
        /// <param name="skipped">Sets the Skipped property.</param>
        public RunProgressRect(Rect rect, bool skipped)
            : this(rect)
        {
            // Skipped has only a private setter, so it is fixed at construction and never raises a
            // change notification.
            this.Skipped = skipped;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RunProgressRect"/> class.
        /// </summary>
        /// <param name="rect">Sets the Rect property.</param>
        /// <param name="skipped">Sets the Skipped property.</param>
        /// <param name="color">Fill color for the rectangle.</param>
        public RunProgressRect(Rect rect, bool skipped, Color color)
            : this(rect, skipped)
        {
            // Start and stop get the same colour, so the gradient renders as a solid fill.
            this.gradientStart = color;
            this.gradientStop = color;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RunProgressRect"/> class.
        /// </summary>
        /// <param name="rect">Sets the Rect property.</param>
        /// <param name="skipped">Sets the Skipped property.</param>
        /// <param name="gradientStart">GradientStart color.</param>
        /// <param name="gradientStop">GradientStop color.</param>
        public RunProgressRect(Rect rect, bool skipped, Color gradientStart, Color gradientStop)
            : this(rect, skipped)
        {
            // Equal start and stop colours give a solid fill, just like the single-colour
            // constructor.
            this.gradientStart = gradientStart;
            this.gradientStop = gradientStop;
        }

        /// <summary>
        /// Gets or sets start of the color gradient.
        /// </summary>
        public Color GradientStart
        {
            get
            {
                return this.gradientStart;
            }

            set
            {
                // Color equality compares channel values, so reassigning the same colour does not
                // notify.
                if (this.gradientStart != value)
                {
                    this.gradientStart = value;
                    this.OnPropertyChanged("GradientStart");
                }
            }
        }

        /// <summary>
        /// Gets or sets end of the color gradient.
        /// </summary>
        public Color GradientStop
        {
            get
            {
                return this.gradientStop;
            }

            set
            {
                if (this.gradientStop != value)
                {
                    this.gradientStop = value;
                    this.OnPropertyChanged("GradientStop");
                }
            }
        }

        /// <summary>
        /// Gets or sets rectangle definition.
        /// </summary>
        public Rect Rect
        {
            get
            {
                return this.rect;
            }

            set
            {
                // Rect is a struct compared by value, so assigning an identical rectangle raises
                // no notification.
                if (this.rect != value)
                {
                    this.rect = value;
                    this.OnPropertyChanged("Rect");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether phase was skipped.
        /// </summary>
        public bool Skipped
        {
            get
            {
                return this.skipped;
            }

            private set
            {
                this.skipped = value;
            }
        }
    }
}
