/*
 * Defines four explicitly numbered status values, with None first.
 */
namespace Dalsario.ObjectModel.Datatypes
{
    public enum UpstreamStatus
    {
        /// <summary>
        /// Zero, so an unset field of this type reads as None.
        /// </summary>
        None = 0,
        Valid = 1,
        Unclear = 2,
        Invalid = 3,
    }
}
