namespace Dalsario.Process.Resources
{
    /// <summary>
    /// The icons of the curve styles offered in the sample table, which the designer part did not declare.
    /// </summary>
    public partial class IconPaths
    {
        /// <summary>
        /// Gets the path of the icon "LineStyleThickDashed".
        /// </summary>
        public static string LineStyleThickDashed
        {
            get { return ResourceManager.GetString("LineStyleThickDashed", _resourceCulture); }
        }

        /// <summary>
        /// Gets the path of the icon "LineStyleThickDotted".
        /// </summary>
        public static string LineStyleThickDotted
        {
            get { return ResourceManager.GetString("LineStyleThickDotted", _resourceCulture); }
        }

        /// <summary>
        /// Gets the path of the icon "LineStyleThickSolid".
        /// </summary>
        public static string LineStyleThickSolid
        {
            get { return ResourceManager.GetString("LineStyleThickSolid", _resourceCulture); }
        }

        /// <summary>
        /// Gets the path of the icon "LineStyleThinDashed".
        /// </summary>
        public static string LineStyleThinDashed
        {
            get { return ResourceManager.GetString("LineStyleThinDashed", _resourceCulture); }
        }

        /// <summary>
        /// Gets the path of the icon "LineStyleThinDotted".
        /// </summary>
        public static string LineStyleThinDotted
        {
            get { return ResourceManager.GetString("LineStyleThinDotted", _resourceCulture); }
        }

        /// <summary>
        /// Gets the path of the icon "LineStyleThinSolid".
        /// </summary>
        public static string LineStyleThinSolid
        {
            get { return ResourceManager.GetString("LineStyleThinSolid", _resourceCulture); }
        }
    }
}
