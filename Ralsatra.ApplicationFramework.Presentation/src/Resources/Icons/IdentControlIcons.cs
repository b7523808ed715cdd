/*
 * Static access to icon images stored as resources in the Presentation.Icons assembly. Each
 * private Uri is a relative pack path into that assembly's Resources folder. Each public property
 * builds a new BitmapImage from one of those paths on every read, so callers never share an
 * instance and nothing is cached. The six properties map one to one onto the six paths.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Ralsatra.ApplicationFramework.Presentation.Resources.Icons
{
    public static class IdentControlIcons
    {
        /// <summary>
        /// This path and ConfigurationEditEnabledIconPath name the same file, so the button-down
        /// and enabled edit icons look identical.
        /// </summary>
        private static readonly Uri ConfigurationEditButtonDownIconPath =
            new Uri("/Presentation.Icons;component/Resources/edit_icon_bodel.png", UriKind.Relative);

        private static readonly Uri ConfigurationEditDisabledIconPath =
            new Uri("/Presentation.Icons;component/Resources/edit_icon_grey_out.png", UriKind.Relative);

        private static readonly Uri ConfigurationEditEnabledIconPath =
            new Uri("/Presentation.Icons;component/Resources/edit_icon_bodel.png", UriKind.Relative);

        private static readonly Uri ConfigurationDeactivatedGridIconPath =
            new Uri("/Presentation.Icons;component/Resources/red_x.png", UriKind.Relative);

        private static readonly Uri ConfigurationValidGridIconPath =
            new Uri("/Presentation.Icons;component/Resources/configuration_valid.png", UriKind.Relative);

        private static readonly Uri DeleteEnabledIconPath =
      new Uri("/Presentation.Icons;component/Resources/delete_icon_green.png", UriKind.Relative);

        /// <summary>
        /// Each get allocates a fresh BitmapImage; callers that read this often should keep the
        /// returned image rather than re-reading the property.
        /// </summary>
        public static ImageSource EditDisabledIconUri
        {
            get { return new BitmapImage(ConfigurationEditDisabledIconPath); }
        }

        public static ImageSource EditEnabledIconUri
        {
            get { return new BitmapImage(ConfigurationEditEnabledIconPath); }
        }

        public static ImageSource DeleteEnabledIconUri
        {
            get { return new BitmapImage(DeleteEnabledIconPath); }
        }

        public static ImageSource EditButtonDownIconUri
        {
            get { return new BitmapImage(ConfigurationEditButtonDownIconPath); }
        }

        /// <summary>
        /// The deactivated state is shown with the red_x image, and the valid state with
        /// configuration_valid.
        /// </summary>
        public static ImageSource ConfigurationDeactivatedGridIconUri
        {
            get { return new BitmapImage(ConfigurationDeactivatedGridIconPath); }
        }

        public static ImageSource ConfigurationValidGridIconUri
        {
            get { return new BitmapImage(ConfigurationValidGridIconPath); }
        }
    } 

}
