namespace Dalsario.AnalysisLibrary.Resources
{
    using Ralsatra.ApplicationFramework.Internationalization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    public class IconPaths
    {
        private static System.Resources.ResourceManager resourceMan;

        private static object internalSyncObject;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public IconPaths()
        {
        }

        public static object InternalSyncObject
        {
            get
            {
                if (object.ReferenceEquals(internalSyncObject, null))
                {
                    System.Threading.Interlocked.CompareExchange(ref internalSyncObject, new object(), null);
                }
                return internalSyncObject;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(resourceMan, null))
                        {
                            System.Threading.Interlocked.Exchange(ref resourceMan, new global::System.Resources.ResourceManager("Dalsario.AnalysisLibrary.Resources.IconPaths", typeof(IconPaths).Assembly));
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }

                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string arrow_left_enabled
        {
            get
            {
                return ResourceManager.GetString("arrow_left_enabled", resourceCulture);
            }
        }

        public static string arrow_right_enabled
        {
            get
            {
                return ResourceManager.GetString("arrow_right_enabled", resourceCulture);
            }
        }

        public static string curves_deselect_disabled
        {
            get
            {
                return ResourceManager.GetString("curves_deselect_disabled", resourceCulture);
            }
        }

        public static string curves_deselect_enabled
        {
            get
            {
                return ResourceManager.GetString("curves_deselect_enabled", resourceCulture);
            }
        }

        public static string curves_full_screen_active
        {
            get
            {
                return ResourceManager.GetString("curves_full_screen_active", resourceCulture);
            }
        }

        public static string curves_full_screen_disabled
        {
            get
            {
                return ResourceManager.GetString("curves_full_screen_disabled", resourceCulture);
            }
        }

        public static string curves_full_screen_enabled
        {
            get
            {
                return ResourceManager.GetString("curves_full_screen_enabled", resourceCulture);
            }
        }

        public static string curves_linear_disabled
        {
            get
            {
                return ResourceManager.GetString("curves_linear_disabled", resourceCulture);
            }
        }

        public static string curves_linear_enabled
        {
            get
            {
                return ResourceManager.GetString("curves_linear_enabled", resourceCulture);
            }
        }

        public static string curves_logarithmic_disabled
        {
            get
            {
                return ResourceManager.GetString("curves_logarithmic_disabled", resourceCulture);
            }
        }

        public static string curves_logarithmic_enabled
        {
            get
            {
                return ResourceManager.GetString("curves_logarithmic_enabled", resourceCulture);
            }
        }

        public static string curves_move_disabled
        {
            get
            {
                return ResourceManager.GetString("curves_move_disabled", resourceCulture);
            }
        }

        public static string curves_move_enabled
        {
            get
            {
                return ResourceManager.GetString("curves_move_enabled", resourceCulture);
            }
        }

        public static string curves_scaling_xy_disabled
        {
            get
            {
                return ResourceManager.GetString("curves_scaling_xy_disabled", resourceCulture);
            }
        }

        public static string curves_scaling_xy_enabled
        {
            get
            {
                return ResourceManager.GetString("curves_scaling_xy_enabled", resourceCulture);
            }
        }

        public static string curves_scaling_y_disabled
        {
            get
            {
                return ResourceManager.GetString("curves_scaling_y_disabled", resourceCulture);
            }
        }

        public static string curves_scaling_y_enabled
        {
            get
            {
                return ResourceManager.GetString("curves_scaling_y_enabled", resourceCulture);
            }
        }

        public static string curves_select_disabled
        {
            get
            {
                return ResourceManager.GetString("curves_select_disabled", resourceCulture);
            }
        }

        public static string curves_select_enabled
        {
            get
            {
                return ResourceManager.GetString("curves_select_enabled", resourceCulture);
            }
        }

        public static string curves_zoom_enabled
        {
            get
            {
                return ResourceManager.GetString("curves_zoom_enabled", resourceCulture);
            }
        }

        public static string Duplicate13_Enabled
        {
            get
            {
                return ResourceManager.GetString("Duplicate13_Enabled", resourceCulture);
            }
        }

        public static string replicate_mean_disabled
        {
            get
            {
                return ResourceManager.GetString("replicate_mean_disabled", resourceCulture);
            }
        }

        public static string replicate_mean_enabled
        {
            get
            {
                return ResourceManager.GetString("replicate_mean_enabled", resourceCulture);
            }
        }

        public class ResourceNames
        {
            public const string arrow_left_enabled = "arrow_left_enabled";
            public const string arrow_right_enabled = "arrow_right_enabled";
            public const string curves_deselect_disabled = "curves_deselect_disabled";
            public const string curves_deselect_enabled = "curves_deselect_enabled";
            public const string curves_full_screen_active = "curves_full_screen_active";
            public const string curves_full_screen_disabled = "curves_full_screen_disabled";
            public const string curves_full_screen_enabled = "curves_full_screen_enabled";
            public const string curves_linear_disabled = "curves_linear_disabled";
            public const string curves_linear_enabled = "curves_linear_enabled";
            public const string curves_logarithmic_disabled = "curves_logarithmic_disabled";
            public const string curves_logarithmic_enabled = "curves_logarithmic_enabled";
            public const string curves_move_disabled = "curves_move_disabled";
            public const string curves_move_enabled = "curves_move_enabled";
            public const string curves_scaling_xy_disabled = "curves_scaling_xy_disabled";
            public const string curves_scaling_xy_enabled = "curves_scaling_xy_enabled";
            public const string curves_scaling_y_disabled = "curves_scaling_y_disabled";
            public const string curves_scaling_y_enabled = "curves_scaling_y_enabled";
            public const string curves_select_disabled = "curves_select_disabled";
            public const string curves_select_enabled = "curves_select_enabled";
            public const string curves_zoom_enabled = "curves_zoom_enabled";
            public const string Duplicate13_Enabled = "Duplicate13_Enabled";
            public const string replicate_mean_disabled = "replicate_mean_disabled";
            public const string replicate_mean_enabled = "replicate_mean_enabled";
        }

        public class MessageKeys
        {
            private static MessageKey arrow_left_enabled_local = new MessageKey(IconPaths.ResourceManager, "arrow_left_enabled", 20053032);
            private static MessageKey arrow_right_enabled_local = new MessageKey(IconPaths.ResourceManager, "arrow_right_enabled", 20053033);
            private static MessageKey curves_deselect_disabled_local = new MessageKey(IconPaths.ResourceManager, "curves_deselect_disabled", 20053000);
            private static MessageKey curves_deselect_enabled_local = new MessageKey(IconPaths.ResourceManager, "curves_deselect_enabled", 20053001);
            private static MessageKey curves_full_screen_active_local = new MessageKey(IconPaths.ResourceManager, "curves_full_screen_active", 20053002);
            private static MessageKey curves_full_screen_disabled_local = new MessageKey(IconPaths.ResourceManager, "curves_full_screen_disabled", 20053003);
            private static MessageKey curves_full_screen_enabled_local = new MessageKey(IconPaths.ResourceManager, "curves_full_screen_enabled", 20053004);
            private static MessageKey curves_linear_disabled_local = new MessageKey(IconPaths.ResourceManager, "curves_linear_disabled", 20053006);
            private static MessageKey curves_linear_enabled_local = new MessageKey(IconPaths.ResourceManager, "curves_linear_enabled", 20053007);
            private static MessageKey curves_logarithmic_disabled_local = new MessageKey(IconPaths.ResourceManager, "curves_logarithmic_disabled", 20053009);
            private static MessageKey curves_logarithmic_enabled_local = new MessageKey(IconPaths.ResourceManager, "curves_logarithmic_enabled", 20053010);
            private static MessageKey curves_move_disabled_local = new MessageKey(IconPaths.ResourceManager, "curves_move_disabled", 20053031);
            private static MessageKey curves_move_enabled_local = new MessageKey(IconPaths.ResourceManager, "curves_move_enabled", 20053030);
            private static MessageKey curves_scaling_xy_disabled_local = new MessageKey(IconPaths.ResourceManager, "curves_scaling_xy_disabled", 20053012);
            private static MessageKey curves_scaling_xy_enabled_local = new MessageKey(IconPaths.ResourceManager, "curves_scaling_xy_enabled", 20053013);
            private static MessageKey curves_scaling_y_disabled_local = new MessageKey(IconPaths.ResourceManager, "curves_scaling_y_disabled", 20053015);
            private static MessageKey curves_scaling_y_enabled_local = new MessageKey(IconPaths.ResourceManager, "curves_scaling_y_enabled", 20053016);
            private static MessageKey curves_select_disabled_local = new MessageKey(IconPaths.ResourceManager, "curves_select_disabled", 20053017);
            private static MessageKey curves_select_enabled_local = new MessageKey(IconPaths.ResourceManager, "curves_select_enabled", 20053018);
            private static MessageKey curves_zoom_enabled_local = new MessageKey(IconPaths.ResourceManager, "curves_zoom_enabled", 20053019);
            private static MessageKey Duplicate13_Enabled_local = new MessageKey(IconPaths.ResourceManager, "Duplicate13_Enabled", 20053029);
            private static MessageKey replicate_mean_disabled_local = new MessageKey(IconPaths.ResourceManager, "replicate_mean_disabled", 20053020);
            private static MessageKey replicate_mean_enabled_local = new MessageKey(IconPaths.ResourceManager, "replicate_mean_enabled", 20053021);

            public static MessageKey arrow_left_enabled
            {
                get
                {
                    return arrow_left_enabled_local;
                }
            }

            public static MessageKey arrow_right_enabled
            {
                get
                {
                    return arrow_right_enabled_local;
                }
            }

            public static MessageKey curves_deselect_disabled
            {
                get
                {
                    return curves_deselect_disabled_local;
                }
            }

            public static MessageKey curves_deselect_enabled
            {
                get
                {
                    return curves_deselect_enabled_local;
                }
            }

            public static MessageKey curves_full_screen_active
            {
                get
                {
                    return curves_full_screen_active_local;
                }
            }

            public static MessageKey curves_full_screen_disabled
            {
                get
                {
                    return curves_full_screen_disabled_local;
                }
            }

            public static MessageKey curves_full_screen_enabled
            {
                get
                {
                    return curves_full_screen_enabled_local;
                }
            }

            public static MessageKey curves_linear_disabled
            {
                get
                {
                    return curves_linear_disabled_local;
                }
            }

            public static MessageKey curves_linear_enabled
            {
                get
                {
                    return curves_linear_enabled_local;
                }
            }

            public static MessageKey curves_logarithmic_disabled
            {
                get
                {
                    return curves_logarithmic_disabled_local;
                }
            }

            public static MessageKey curves_logarithmic_enabled
            {
                get
                {
                    return curves_logarithmic_enabled_local;
                }
            }

            public static MessageKey curves_move_disabled
            {
                get
                {
                    return curves_move_disabled_local;
                }
            }

            public static MessageKey curves_move_enabled
            {
                get
                {
                    return curves_move_enabled_local;
                }
            }

            public static MessageKey curves_scaling_xy_disabled
            {
                get
                {
                    return curves_scaling_xy_disabled_local;
                }
            }

            public static MessageKey curves_scaling_xy_enabled
            {
                get
                {
                    return curves_scaling_xy_enabled_local;
                }
            }

            public static MessageKey curves_scaling_y_disabled
            {
                get
                {
                    return curves_scaling_y_disabled_local;
                }
            }

            public static MessageKey curves_scaling_y_enabled
            {
                get
                {
                    return curves_scaling_y_enabled_local;
                }
            }

            public static MessageKey curves_select_disabled
            {
                get
                {
                    return curves_select_disabled_local;
                }
            }

            public static MessageKey curves_select_enabled
            {
                get
                {
                    return curves_select_enabled_local;
                }
            }

            public static MessageKey curves_zoom_enabled
            {
                get
                {
                    return curves_zoom_enabled_local;
                }
            }

            public static MessageKey Duplicate13_Enabled
            {
                get
                {
                    return Duplicate13_Enabled_local;
                }
            }

            public static MessageKey replicate_mean_disabled
            {
                get
                {
                    return replicate_mean_disabled_local;
                }
            }

            public static MessageKey replicate_mean_enabled
            {
                get
                {
                    return replicate_mean_enabled_local;
                }
            }
        }
    }
}
