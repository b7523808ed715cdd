using System;

namespace Dalsario.ObjectModel.Cycler
{
    /// <summary>
    /// CustomChannel represents the combination of a specific emitter-detector pair and has user defined parameters.
    /// </summary>
    [Serializable]
    public class CustomChannel : Channel
    {
    }
}
