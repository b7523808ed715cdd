namespace Dalsario.Process.Resources
{
	public partial class Labels
	{
		public static string StatusBar_LogoutButtonTooltip_lbl
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("StatusBar_LogoutButtonTooltip_lbl", _resourceCulture);
			}
		}


		public static string StepMarker_Analysis
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("StepMarker_Analysis", _resourceCulture);
			}
		}


		public static string StepMarker_ExperimentSettings
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("StepMarker_ExperimentSettings", _resourceCulture);
			}
		}


		public static string StepMarker_Run
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("StepMarker_Run", _resourceCulture);
			}
		}


		public static string StepMarker_RunProfile
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("StepMarker_RunProfile", _resourceCulture);
			}
		}


		public static string StepMarker_SampleLayout
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("StepMarker_SampleLayout", _resourceCulture);
			}
		}


		public static string StopRun_ConfirmationDialog_Body_lbl
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("StopRun_ConfirmationDialog_Body_lbl", _resourceCulture);
			}
		}


		public static string StopRun_ConfirmationDialog_Header_lbl
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("StopRun_ConfirmationDialog_Header_lbl", _resourceCulture);
			}
		}


		public static string TargetsTable_AddTarget
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("TargetsTable_AddTarget", _resourceCulture);
			}
		}


		public static string TemperatureChart_DefaultScale
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("TemperatureChart_DefaultScale", _resourceCulture);
			}
		}


		public static string TemperatureCurve_YAxisLabel
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("TemperatureCurve_YAxisLabel", _resourceCulture);
			}
		}


		public static string TemperatureCurveView_lbl
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("TemperatureCurveView_lbl", _resourceCulture);
			}
		}


		public static string TemperatureCurveView_lblChartTitle
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("TemperatureCurveView_lblChartTitle", _resourceCulture);
			}
		}


		public static string TubeSelector_DeselectAll
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("TubeSelector_DeselectAll", _resourceCulture);
			}
		}


		public static string TubeSelector_SelectAll
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("TubeSelector_SelectAll", _resourceCulture);
			}
		}


		public static string TubeSelector_TableName
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("TubeSelector_TableName", _resourceCulture);
			}
		}


		public static string TubeSelector_TableTube
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("TubeSelector_TableTube", _resourceCulture);
			}
		}


		public static string TubeSelector_TableType
		{
			get
			{
				return global::Dalsario.Process.Resources.Labels.ResourceManager.GetString("TubeSelector_TableType", _resourceCulture);
			}
		}
	}

}
