namespace Dalsario.Controls.Resources
{
    using System.ComponentModel;
    using System.Resources;
    using System.Reflection;
    using System.Globalization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;

    [GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0"),
     SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces"),
     DebuggerNonUserCode(), 
     ExcludeFromCodeCoverage()]
    public class IconPaths
    {
        #region ResourceManager and Culture

        private static ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static CultureInfo _resourceCulture;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public IconPaths()
        {
        }

        public static object InternalSyncObject
        {
            get
            {
                if (object.ReferenceEquals(_internalSyncObject, null))
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                return _internalSyncObject;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                            System.Threading.Interlocked.Exchange(ref _resourceManager, 
                                new ResourceManager(typeof(IconPaths).FullName, 
                                    typeof(IconPaths).Assembly));
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        #endregion

        #region Resource Names

        public class ResourceNames
        {
            public const string CameraActive = "CameraActive";
            public const string CameraDisabled = "CameraDisabled";
            public const string CameraEnabled = "CameraEnabled";
            public const string CameraReadOnly = "CameraReadOnly";
            public const string Curves_Deselect_Disabled = "Curves_Deselect_Disabled";
            public const string Curves_Deselect_Enabled = "Curves_Deselect_Enabled";
            public const string Curves_Move_Enabled = "Curves_Move_Enabled";
            public const string Curves_Select_Disabled = "Curves_Select_Disabled";
            public const string Curves_Select_Enabled = "Curves_Select_Enabled";
            public const string Curves_Zoom_Disabled = "Curves_Zoom_Disabled";
            public const string Curves_Zoom_Enabled = "Curves_Zoom_Enabled";
            public const string Decrease = "Decrease";
            public const string DecreaseDisabled = "DecreaseDisabled";
            public const string DecreaseInvalid = "DecreaseInvalid";
            public const string DeletePhase = "DeletePhase";
            public const string DragHint = "DragHint";
            public const string Duplicate13_Disabled = "Duplicate13_Disabled";
            public const string Duplicate13_Enabled = "Duplicate13_Enabled";
            public const string Edit_disabled = "Edit_disabled";
            public const string Edit_enabled = "Edit_enabled";
            public const string Increase = "Increase";
            public const string IncreaseDisabled = "IncreaseDisabled";
            public const string IncreaseInvalid = "IncreaseInvalid";
            public const string LeftThresholdMarker = "LeftThresholdMarker";
            public const string Phase_2step_cycling_enabled_initial = "Phase-2step-cycling_enabled-initial";
            public const string Phase_3step_cycling_enabled_initial = "Phase-3step-cycling_enabled-initial";
            public const string Phase_hold_enabled_initial = "Phase-hold_enabled-initial";
            public const string Phase_HRM_enabled_initial = "Phase-HRM_enabled-initial";
            public const string Phase_HRM_hyb_enabled_initial = "Phase-HRM-hyb_enabled-initial";
            public const string Phase_hybridization_enabled_initial = "Phase-hybridization_enabled-initial";
            public const string Phase_melt_enabled_initial = "Phase-melt_enabled-initial";
            public const string Preview_Cycling_Three_Step = "Preview_Cycling_Three_Step";
            public const string Preview_Cycling_Two_Step = "Preview_Cycling_Two_Step";
            public const string Preview_Hold = "Preview_Hold";
            public const string Preview_HRM = "Preview_HRM";
            public const string Preview_HRM_Hybrid = "Preview_HRM_Hybrid";
            public const string Preview_Hybrid = "Preview_Hybrid";
            public const string Preview_Melt = "Preview_Melt";
            public const string Remove_Disabled = "Remove_Disabled";
            public const string Remove_Enabled = "Remove_Enabled";
            public const string Remove19_Disabled = "Remove19_Disabled";
            public const string Remove19_Enabled = "Remove19_Enabled";
            public const string Search_Disabled = "Search_Disabled";
            public const string Search_Enabled = "Search_Enabled";
            public const string ThresholdMarker = "ThresholdMarker";
            public const string Transfer_Channel_Up_Disabled = "Transfer_Channel_Up_Disabled";
            public const string Transfer_Channel_Up_Enabled = "Transfer_Channel_Up_Enabled";
        }

        #endregion

        #region Resource Strings

        public static string CameraActive
        {
            get { return ResourceManager.GetString("CameraActive", _resourceCulture); }
        }

        public static string CameraDisabled
        {
            get { return ResourceManager.GetString("CameraDisabled", _resourceCulture); }
        }

        public static string CameraEnabled
        {
            get { return ResourceManager.GetString("CameraEnabled", _resourceCulture); }
        }

        public static string CameraReadOnly
        {
            get { return ResourceManager.GetString("CameraReadOnly", _resourceCulture); }
        }

        public static string Curves_Deselect_Disabled
        {
            get { return ResourceManager.GetString("Curves_Deselect_Disabled", _resourceCulture); }
        }

        public static string Curves_Deselect_Enabled
        {
            get { return ResourceManager.GetString("Curves_Deselect_Enabled", _resourceCulture); }
        }

        public static string Curves_Move_Enabled
        {
            get { return ResourceManager.GetString("Curves_Move_Enabled", _resourceCulture); }
        }

        public static string Curves_Select_Disabled
        {
            get { return ResourceManager.GetString("Curves_Select_Disabled", _resourceCulture); }
        }

        public static string Curves_Select_Enabled
        {
            get { return ResourceManager.GetString("Curves_Select_Enabled", _resourceCulture); }
        }

        public static string Curves_Zoom_Disabled
        {
            get { return ResourceManager.GetString("Curves_Zoom_Disabled", _resourceCulture); }
        }

        public static string Curves_Zoom_Enabled
        {
            get { return ResourceManager.GetString("Curves_Zoom_Enabled", _resourceCulture); }
        }

        public static string Decrease
        {
            get { return ResourceManager.GetString("Decrease", _resourceCulture); }
        }

        public static string DecreaseDisabled
        {
            get { return ResourceManager.GetString("DecreaseDisabled", _resourceCulture); }
        }

        public static string DecreaseInvalid
        {
            get { return ResourceManager.GetString("DecreaseInvalid", _resourceCulture); }
        }

        public static string DeletePhase
        {
            get { return ResourceManager.GetString("DeletePhase", _resourceCulture); }
        }

        public static string DragHint
        {
            get { return ResourceManager.GetString("DragHint", _resourceCulture); }
        }

        public static string Duplicate13_Disabled
        {
            get { return ResourceManager.GetString("Duplicate13_Disabled", _resourceCulture); }
        }

        public static string Duplicate13_Enabled
        {
            get { return ResourceManager.GetString("Duplicate13_Enabled", _resourceCulture); }
        }

        public static string Edit_disabled
        {
            get { return ResourceManager.GetString("Edit_disabled", _resourceCulture); }
        }

        public static string Edit_enabled
        {
            get { return ResourceManager.GetString("Edit_enabled", _resourceCulture); }
        }

        public static string Increase
        {
            get { return ResourceManager.GetString("Increase", _resourceCulture); }
        }

        public static string IncreaseDisabled
        {
            get { return ResourceManager.GetString("IncreaseDisabled", _resourceCulture); }
        }

        public static string IncreaseInvalid
        {
            get { return ResourceManager.GetString("IncreaseInvalid", _resourceCulture); }
        }

        public static string LeftThresholdMarker
        {
            get { return ResourceManager.GetString("LeftThresholdMarker", _resourceCulture); }
        }

        public static string Phase_2step_cycling_enabled_initial
        {
            get { return ResourceManager.GetString("Phase-2step-cycling_enabled-initial", _resourceCulture); }
        }

        public static string Phase_3step_cycling_enabled_initial
        {
            get { return ResourceManager.GetString("Phase-3step-cycling_enabled-initial", _resourceCulture); }
        }

        public static string Phase_hold_enabled_initial
        {
            get { return ResourceManager.GetString("Phase-hold_enabled-initial", _resourceCulture); }
        }

        public static string Phase_HRM_enabled_initial
        {
            get { return ResourceManager.GetString("Phase-HRM_enabled-initial", _resourceCulture); }
        }

        public static string Phase_HRM_hyb_enabled_initial
        {
            get { return ResourceManager.GetString("Phase-HRM-hyb_enabled-initial", _resourceCulture); }
        }

        public static string Phase_hybridization_enabled_initial
        {
            get { return ResourceManager.GetString("Phase-hybridization_enabled-initial", _resourceCulture); }
        }

        public static string Phase_melt_enabled_initial
        {
            get { return ResourceManager.GetString("Phase-melt_enabled-initial", _resourceCulture); }
        }

        public static string Preview_Cycling_Three_Step
        {
            get { return ResourceManager.GetString("Preview_Cycling_Three_Step", _resourceCulture); }
        }

        public static string Preview_Cycling_Two_Step
        {
            get { return ResourceManager.GetString("Preview_Cycling_Two_Step", _resourceCulture); }
        }

        public static string Preview_Hold
        {
            get { return ResourceManager.GetString("Preview_Hold", _resourceCulture); }
        }

        public static string Preview_HRM
        {
            get { return ResourceManager.GetString("Preview_HRM", _resourceCulture); }
        }

        public static string Preview_HRM_Hybrid
        {
            get { return ResourceManager.GetString("Preview_HRM_Hybrid", _resourceCulture); }
        }

        public static string Preview_Hybrid
        {
            get { return ResourceManager.GetString("Preview_Hybrid", _resourceCulture); }
        }

        public static string Preview_Melt
        {
            get { return ResourceManager.GetString("Preview_Melt", _resourceCulture); }
        }

        public static string Remove_Disabled
        {
            get { return ResourceManager.GetString("Remove_Disabled", _resourceCulture); }
        }

        public static string Remove_Enabled
        {
            get { return ResourceManager.GetString("Remove_Enabled", _resourceCulture); }
        }

        public static string Remove19_Disabled
        {
            get { return ResourceManager.GetString("Remove19_Disabled", _resourceCulture); }
        }

        public static string Remove19_Enabled
        {
            get { return ResourceManager.GetString("Remove19_Enabled", _resourceCulture); }
        }

        public static string Search_Disabled
        {
            get { return ResourceManager.GetString("Search_Disabled", _resourceCulture); }
        }

        public static string Search_Enabled
        {
            get { return ResourceManager.GetString("Search_Enabled", _resourceCulture); }
        }

        public static string ThresholdMarker
        {
            get { return ResourceManager.GetString("ThresholdMarker", _resourceCulture); }
        }

        public static string Transfer_Channel_Up_Disabled
        {
            get { return ResourceManager.GetString("Transfer_Channel_Up_Disabled", _resourceCulture); }
        }

        public static string Transfer_Channel_Up_Enabled
        {
            get { return ResourceManager.GetString("Transfer_Channel_Up_Enabled", _resourceCulture); }
        }

        #endregion

        #region Resource Message Keys

        public class MessageKeys
        {
            #region MessageKeys Constructor

            static MessageKeys()
            {
                #region MessageKeys Fields Constructor

                CameraActiveField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "CameraActive", 1500008);
                CameraDisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "CameraDisabled", 1500009);
                CameraEnabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "CameraEnabled", 1500010);
                CameraReadOnlyField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "CameraReadOnly", 1500069);
                Curves_Deselect_DisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Curves_Deselect_Disabled", 1500061);
                Curves_Deselect_EnabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Curves_Deselect_Enabled", 1500051);
                Curves_Move_EnabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Curves_Move_Enabled", 1500060);
                Curves_Select_DisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Curves_Select_Disabled", 1500052);
                Curves_Select_EnabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Curves_Select_Enabled", 1500053);
                Curves_Zoom_DisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Curves_Zoom_Disabled", 1500054);
                Curves_Zoom_EnabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Curves_Zoom_Enabled", 1500055);
                DecreaseField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Decrease", 1500014);
                DecreaseDisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "DecreaseDisabled", 1500015);
                DecreaseInvalidField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "DecreaseInvalid", 1500024);
                DeletePhaseField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "DeletePhase", 1500000);
                DragHintField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "DragHint", 1500070);
                Duplicate13_DisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Duplicate13_Disabled", 1500043);
                Duplicate13_EnabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Duplicate13_Enabled", 1500044);
                Edit_disabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Edit_disabled", 1500034);
                Edit_enabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Edit_enabled", 1500035);
                IncreaseField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Increase", 1500016);
                IncreaseDisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "IncreaseDisabled", 1500017);
                IncreaseInvalidField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "IncreaseInvalid", 1500025);
                LeftThresholdMarkerField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "LeftThresholdMarker", 1500048);
                Phase_2step_cycling_enabled_initialField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Phase-2step-cycling_enabled-initial", 1500062);
                Phase_3step_cycling_enabled_initialField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Phase-3step-cycling_enabled-initial", 1500063);
                Phase_hold_enabled_initialField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Phase-hold_enabled-initial", 1500064);
                Phase_HRM_enabled_initialField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Phase-HRM_enabled-initial", 1500066);
                Phase_HRM_hyb_enabled_initialField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Phase-HRM-hyb_enabled-initial", 1500065);
                Phase_hybridization_enabled_initialField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Phase-hybridization_enabled-initial", 1500067);
                Phase_melt_enabled_initialField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Phase-melt_enabled-initial", 1500068);
                Preview_Cycling_Three_StepField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Preview_Cycling_Three_Step", 1500001);
                Preview_Cycling_Two_StepField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Preview_Cycling_Two_Step", 1500002);
                Preview_HoldField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Preview_Hold", 1500003);
                Preview_HRMField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Preview_HRM", 1500004);
                Preview_HRM_HybridField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Preview_HRM_Hybrid", 1500005);
                Preview_HybridField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Preview_Hybrid", 1500006);
                Preview_MeltField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Preview_Melt", 1500007);
                Remove_DisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Remove_Disabled", 1500056);
                Remove_EnabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Remove_Enabled", 1500057);
                Remove19_DisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Remove19_Disabled", 1500059);
                Remove19_EnabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Remove19_Enabled", 1500058);
                Search_DisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Search_Disabled", 1500045);
                Search_EnabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Search_Enabled", 1500046);
                ThresholdMarkerField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "ThresholdMarker", 1500047);
                Transfer_Channel_Up_DisabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Transfer_Channel_Up_Disabled", 1500041);
                Transfer_Channel_Up_EnabledField = new Ralsatra.ApplicationFramework.Internationalization.MessageKey(IconPaths.ResourceManager, "Transfer_Channel_Up_Enabled", 1500040);
                #endregion

            }

            #endregion

            #region Resource Message Key Fields

            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey CameraActiveField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey CameraDisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey CameraEnabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey CameraReadOnlyField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Deselect_DisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Deselect_EnabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Move_EnabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Select_DisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Select_EnabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Zoom_DisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Zoom_EnabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey DecreaseField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey DecreaseDisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey DecreaseInvalidField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey DeletePhaseField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey DragHintField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Duplicate13_DisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Duplicate13_EnabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Edit_disabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Edit_enabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey IncreaseField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey IncreaseDisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey IncreaseInvalidField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey LeftThresholdMarkerField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_2step_cycling_enabled_initialField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_3step_cycling_enabled_initialField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_hold_enabled_initialField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_HRM_enabled_initialField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_HRM_hyb_enabled_initialField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_hybridization_enabled_initialField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_melt_enabled_initialField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_Cycling_Three_StepField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_Cycling_Two_StepField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_HoldField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_HRMField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_HRM_HybridField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_HybridField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_MeltField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Remove_DisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Remove_EnabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Remove19_DisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Remove19_EnabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Search_DisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Search_EnabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey ThresholdMarkerField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Transfer_Channel_Up_DisabledField;
            private static Ralsatra.ApplicationFramework.Internationalization.MessageKey Transfer_Channel_Up_EnabledField;

            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CameraActive { get { return CameraActiveField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CameraDisabled { get { return CameraDisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CameraEnabled { get { return CameraEnabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey CameraReadOnly { get { return CameraReadOnlyField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Deselect_Disabled { get { return Curves_Deselect_DisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Deselect_Enabled { get { return Curves_Deselect_EnabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Move_Enabled { get { return Curves_Move_EnabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Select_Disabled { get { return Curves_Select_DisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Select_Enabled { get { return Curves_Select_EnabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Zoom_Disabled { get { return Curves_Zoom_DisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Curves_Zoom_Enabled { get { return Curves_Zoom_EnabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Decrease { get { return DecreaseField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DecreaseDisabled { get { return DecreaseDisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DecreaseInvalid { get { return DecreaseInvalidField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DeletePhase { get { return DeletePhaseField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey DragHint { get { return DragHintField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Duplicate13_Disabled { get { return Duplicate13_DisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Duplicate13_Enabled { get { return Duplicate13_EnabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Edit_disabled { get { return Edit_disabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Edit_enabled { get { return Edit_enabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Increase { get { return IncreaseField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey IncreaseDisabled { get { return IncreaseDisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey IncreaseInvalid { get { return IncreaseInvalidField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey LeftThresholdMarker { get { return LeftThresholdMarkerField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_2step_cycling_enabled_initial { get { return Phase_2step_cycling_enabled_initialField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_3step_cycling_enabled_initial { get { return Phase_3step_cycling_enabled_initialField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_hold_enabled_initial { get { return Phase_hold_enabled_initialField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_HRM_enabled_initial { get { return Phase_HRM_enabled_initialField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_HRM_hyb_enabled_initial { get { return Phase_HRM_hyb_enabled_initialField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_hybridization_enabled_initial { get { return Phase_hybridization_enabled_initialField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Phase_melt_enabled_initial { get { return Phase_melt_enabled_initialField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_Cycling_Three_Step { get { return Preview_Cycling_Three_StepField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_Cycling_Two_Step { get { return Preview_Cycling_Two_StepField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_Hold { get { return Preview_HoldField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_HRM { get { return Preview_HRMField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_HRM_Hybrid { get { return Preview_HRM_HybridField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_Hybrid { get { return Preview_HybridField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Preview_Melt { get { return Preview_MeltField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Remove_Disabled { get { return Remove_DisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Remove_Enabled { get { return Remove_EnabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Remove19_Disabled { get { return Remove19_DisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Remove19_Enabled { get { return Remove19_EnabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Search_Disabled { get { return Search_DisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Search_Enabled { get { return Search_EnabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ThresholdMarker { get { return ThresholdMarkerField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Transfer_Channel_Up_Disabled { get { return Transfer_Channel_Up_DisabledField; } }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Transfer_Channel_Up_Enabled { get { return Transfer_Channel_Up_EnabledField; } }

            #endregion
        }

        #endregion
    } 
} 
