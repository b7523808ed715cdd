namespace Dalsario.Process.Controller
{
    /// <summary>
    /// The names of the properties of a kit, as the columns of the kit catalogue are named.
    /// </summary>
    public static class RalsatraKitPropertyNames
    {
        /// <summary>The application of the kit.</summary>
        public const string APPLICATION = "Application";

        /// <summary>The catalogue number of the kit.</summary>
        public const string CATALOGNUMBER = "CatalogNumber";

        /// <summary>The material number of the kit.</summary>
        public const string MATERIALNUMBER = "MaterialNumber";

        /// <summary>The name of the kit.</summary>
        public const string KITNAME = "KitName";

        /// <summary>The reagent type of the kit.</summary>
        public const string REAGENTTYPE = "ReagentType";

        /// <summary>The start material of the kit.</summary>
        public const string STARTMATERIAL = "StartMaterial";
    }
}
