/*
 * Supplies fixed defaults and limits for configuration: number format, decimal counts, optics
 * setting, UI culture, report area sizes and maximum name and serial lengths. Each is a read-only
 * static property with no shared state, so callers may read them in any order.
 */
using Dalsario.ObjectModel.Datatypes;
using System.Globalization;
using System.Windows.Forms;

namespace Dalsario.Configuration.Resources
{
    [Dalsario.TargetDetectionPlugin.Common.CustomAttributes.RalsatraExcludeFromCodeCoverage("Constants: not required to unit test constants properties", ApprovedBy = "Sam Sample", ApprovedOn = "2017-09-06")]
    public static class ConstantValues
    {
        public static FloatingNumberFormat DefaultFloatingNumberFormat
        {
            get
            {
                return FloatingNumberFormat.Decimal;
            }
        }

        public static int DefaultNumberOfDecimals
        {
            get
            {
                return 2;
            }
        }

        public static int DefaultOpticsConfiguration
        {
            get
            {
                return 5;
            }
        }

        public static int DefaultScientificNumberOfDecimals
        {
            get
            {
                return 3;
            }
        }

        public static CultureInfo DefaultUICulture
        {
            get
            {
                // Unlike the other getters, this one does work on every read: it looks up the
                // culture name in the string table, and GetCultureInfo returns a read-only culture
                // or throws if the name is unknown.
                return CultureInfo.GetCultureInfo(IntegrityChecker.StringTable.GetString(2762));
            }
        }

        public static int MaxCyclerNameLength
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// Both report areas share a width limit of 1900.0 but differ in height, 828.0 versus
        /// 300.0.
        /// </summary>
        public static double MaximumHeightForReportConcluding
        {
            get
            {
                return 828.0;
            }
        }

        public static double MaximumHeightForReportPageHeader
        {
            get
            {
                return 300.0;
            }
        }

        public static double MaximumWidthForReportConcluding
        {
            get
            {
                return 1900.0;
            }
        }

        public static double MaximumWidthForReportPageHeader
        {
            get
            {
                return 1900.0;
            }
        }

        /// <summary>
        /// Nothing here enforces this limit; callers must compare against it themselves.
        /// </summary>
        public static int MaxSerialNumberLength
        {
            get
            {
                return 10;
            }
        }
    }
}
