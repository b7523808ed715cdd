namespace Dalsario.ObjectModel.DataTypes
{
    using System;
    using System.Globalization;

    /// <summary>
    /// A color as red, green, blue and alpha bytes. It carries no WPF type, so the object model
    /// stays usable without PresentationCore; views turn it into their own color type.
    /// </summary>
    [Serializable]
    public class RgbColor : ICloneable
    {
        private byte red;
        private byte green;
        private byte blue;
        private byte alpha;

        /// <summary>
        /// Initializes a new instance of the <see cref="RgbColor"/> class as opaque black.
        /// </summary>
        public RgbColor()
        {
            this.alpha = byte.MaxValue;
        }

        /// <summary>
        /// Initializes a new opaque instance of the <see cref="RgbColor"/> class.
        /// </summary>
        /// <param name="red">The red part.</param>
        /// <param name="green">The green part.</param>
        /// <param name="blue">The blue part.</param>
        public RgbColor(byte red, byte green, byte blue)
            : this(byte.MaxValue, red, green, blue)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RgbColor"/> class.
        /// </summary>
        /// <param name="alpha">The alpha (opacity) part.</param>
        /// <param name="red">The red part.</param>
        /// <param name="green">The green part.</param>
        /// <param name="blue">The blue part.</param>
        public RgbColor(byte alpha, byte red, byte green, byte blue)
        {
            this.alpha = alpha;
            this.red = red;
            this.green = green;
            this.blue = blue;
        }

        /// <summary>
        /// Gets or sets the red part.
        /// </summary>
        public byte Red
        {
            get { return this.red; }
            set { this.red = value; }
        }

        /// <summary>
        /// Gets or sets the green part.
        /// </summary>
        public byte Green
        {
            get { return this.green; }
            set { this.green = value; }
        }

        /// <summary>
        /// Gets or sets the blue part.
        /// </summary>
        public byte Blue
        {
            get { return this.blue; }
            set { this.blue = value; }
        }

        /// <summary>
        /// Gets or sets the alpha (opacity) part; 255 is opaque.
        /// </summary>
        public byte Alpha
        {
            get { return this.alpha; }
            set { this.alpha = value; }
        }

        /// <summary>
        /// Compares two colors by their parts.
        /// </summary>
        public static bool operator ==(RgbColor left, RgbColor right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        /// <summary>
        /// Compares two colors by their parts.
        /// </summary>
        public static bool operator !=(RgbColor left, RgbColor right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Creates a copy of this color.
        /// </summary>
        /// <returns>A new color with the same parts.</returns>
        public RgbColor DeepClone()
        {
            return new RgbColor(this.alpha, this.red, this.green, this.blue);
        }

        /// <summary>
        /// Creates a copy of this color.
        /// </summary>
        /// <returns>A new color with the same parts.</returns>
        object ICloneable.Clone()
        {
            return this.DeepClone();
        }

        /// <summary>
        /// Determines whether the given object is a color with the same parts.
        /// </summary>
        /// <param name="obj">The object to compare with.</param>
        /// <returns><c>true</c> if all four parts are equal.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as RgbColor;
            return other != null
                && this.alpha == other.alpha
                && this.red == other.red
                && this.green == other.green
                && this.blue == other.blue;
        }

        /// <summary>
        /// Returns a hash code built from the four parts.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return (this.alpha << 24) | (this.red << 16) | (this.green << 8) | this.blue;
        }

        /// <summary>
        /// Returns the color as #AARRGGBB, the form WPF colors print.
        /// </summary>
        /// <returns>The color as text.</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", this.alpha, this.red, this.green, this.blue);
        }
    }
}
