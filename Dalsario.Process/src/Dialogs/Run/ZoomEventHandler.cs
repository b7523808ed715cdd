namespace Dalsario.Process.Dialogs.Run
{
    using System;

    /// <summary>
    /// Zooms the time axis of the temperature chart to a range.
    /// </summary>
    /// <param name="minValue">The start of the range.</param>
    /// <param name="maxValue">The end of the range.</param>
    public delegate void ZoomEventHandler(DateTime minValue, DateTime maxValue);
}
