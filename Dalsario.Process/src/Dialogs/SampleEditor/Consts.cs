namespace Dalsario.Process.Dialogs.SampleEditor
{
    /// <summary>
    /// The names the sample table builds its acquisition columns with: the binding paths of the
    /// columns (formats taking the index of the acquisition information) and the keys of the
    /// templates and styles of SampleDetailsView.xaml.
    /// </summary>
    public static class Consts
    {
        /// <summary>The title of the merged header over the fixed columns.</summary>
        public const string FixedColumnsTitle = "Samples";

        /// <summary>The field name of the merged fixed columns.</summary>
        public const string FixedColumnsFieldName = "FixedColumns";

        /// <summary>The title of an acquisition's merged column.</summary>
        public const string AcquisitionColumnTitle = "Acquisition";

        /// <summary>The path of the auto-gain selection of acquisition information {0}.</summary>
        public const string AcquisitionAutoGainPropertyNameFormat = "Tube.AcquisitionInformations[{0}].SelectedForAutoGain";

        /// <summary>The path of the target of acquisition information {0}.</summary>
        public const string AcquisitionTargetPropertyNameFormat = "Tube.AcquisitionInformations[{0}].Target";

        /// <summary>The path the target column writes to (pasting a target).</summary>
        public const string TargetPropertyNameFormat = "Tube.AcquisitionInformations[{0}].Target";

        /// <summary>The path of the concentration of acquisition information {0}.</summary>
        public const string ConcentrationPropertyNameFormat = "Tube.AcquisitionInformations[{0}].Concentration";

        /// <summary>The part of a field name that marks a concentration column.</summary>
        public const string ConcentrationPropertyNameFormatRegEx = ".Concentration";

        /// <summary>The path of the concentration unit of the target of acquisition information {0}.</summary>
        public const string ConcentrationUnitNamePropertyNameFormat = "Tube.AcquisitionInformations[{0}].Target.ConcentrationUnit";

        /// <summary>The path of the validity of acquisition information {0}.</summary>
        public const string IsValidPropertyNameFormat = "Tube.AcquisitionInformations[{0}].IsValid";

        /// <summary>The field name of the sample name column.</summary>
        public const string NamePropertyName = "Name";

        /// <summary>The command of the view model selecting the tubes for the auto gain.</summary>
        public const string SampleDetailsViewModelSelectAutogainCommand = "SelectAcquisitionsForAutogainCommand";

        /// <summary>The command of the view model deselecting the tubes for the auto gain.</summary>
        public const string SampleDetailsViewModelDeselectAutogainCommand = "DeselectAcquisitionsForAutogainCommand";

        /// <summary>The key of the template of the merged header of the fixed columns.</summary>
        public const string ColumnMergedCellTemplate = "ColumnMergedCellTemplate";

        /// <summary>The key of the template of an acquisition's merged header.</summary>
        public const string ColumnMergedHeaderTemplate = "ColumnMergedHeaderTemplate";

        /// <summary>The key of the template of a column title.</summary>
        public const string DataGridColumnTitleTemplateKey = "DataGridColumnTitleTemplate";

        /// <summary>The key of the template of an auto-gain cell.</summary>
        public const string DataGridColumnAutoGainCellContentTemplateKey = "DataGridColumnAutoGainCellContentTemplate";

        /// <summary>The key of the template of a target cell.</summary>
        public const string DataGridColumnTargetCellContentTemplateKey = "DataGridColumnTargetCellContentTemplate";

        /// <summary>The key of the template of a concentration unit cell.</summary>
        public const string ColumnUnitDataTemplateKey = "ColumnUnitDataTemplate";

        /// <summary>The key of the template editing a concentration.</summary>
        public const string DataGridConcentrationDataTemplateKey = "DataGridConcentrationDataTemplate";

        /// <summary>The key of the element holding the sample group resources.</summary>
        public const string SampleGroupResourcesKey = "SampleGroupResources";

        /// <summary>The key of the style of a sample group menu item.</summary>
        public const string SampleGroupMenuItemResourcesKey = "SampleGroupMenuItemStyle";

        /// <summary>The key of the style of a sample type menu item.</summary>
        public const string SampleTypeMenuItemResourceKey = "SampleTypeMenuItemStyle";

        /// <summary>The key of the style of a concentration unit menu item.</summary>
        public const string ConcentrationUnitMenuItemResourceKey = "ConcentrationUnitMenuItemStyle";

        /// <summary>The key of the style of a target menu item.</summary>
        public const string TargetMenuItemResourceKey = "TargetMenuItemStyle";
    }
}
