namespace Device.Infrastructure.ObjectModel
{
    /// <summary>
    /// A 16-bit value of the cycler protocol, with access to its low and high byte. Converts implicitly
    /// to <see cref="ushort"/>.
    /// </summary>
    public struct Word
    {
        /// <summary>
        /// The 16-bit value.
        /// </summary>
        private ushort value;

        /// <summary>
        /// Initializes a new instance of the <see cref="Word"/> struct from a 16-bit value.
        /// </summary>
        /// <param name="value">The value.</param>
        public Word(ushort value)
        {
            this.value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Word"/> struct from its two bytes.
        /// </summary>
        /// <param name="highByte">The high (most significant) byte.</param>
        /// <param name="lowByte">The low (least significant) byte.</param>
        public Word(byte highByte, byte lowByte)
        {
            this.value = (ushort)((highByte << 8) | lowByte);
        }

        /// <summary>
        /// Gets or sets the low (least significant) byte; setting it keeps the high byte.
        /// </summary>
        public byte LowByte
        {
            get { return (byte)(this.value & 0xFF); }
            set { this.value = (ushort)((this.value & 0xFF00) | value); }
        }

        /// <summary>
        /// Gets or sets the high (most significant) byte; setting it keeps the low byte.
        /// </summary>
        public byte HighByte
        {
            get { return (byte)(this.value >> 8); }
            set { this.value = (ushort)((value << 8) | (this.value & 0x00FF)); }
        }

        /// <summary>
        /// Converts a <see cref="Word"/> to its 16-bit value.
        /// </summary>
        /// <param name="word">The word.</param>
        /// <returns>The 16-bit value.</returns>
        public static implicit operator ushort(Word word)
        {
            return word.value;
        }

        /// <summary>
        /// Returns the value as four hexadecimal digits.
        /// </summary>
        /// <returns>The value, e.g. "0x1A2B".</returns>
        public override string ToString()
        {
            return "0x" + this.value.ToString("X4", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
