/*
 * String constants that name two regions by value, one for kit selection and one for selected
 * kits.
 */
namespace Dalsario.Process.Dialogs.RalsatraKits
{
    public static class RalsatraKitsRegionNames
    {
        public const string KitSelectionRegion = "KitSelectionRegion";
        public const string SelectedKitsRegion = "SelectedKitsnRegion";
    }
}
