/*
 * Presents one tube, with its position and sample details, for selection within a crosstalk tube
 * pair, and forwards selection changes to the settings controller. Position, SampleType and
 * SampleName are read through the tube and its sample on each access rather than copied. Setting
 * IsSelected to a new value stores it, raises the change notification, then asks the controller to
 * record the selection for this tube within its pair.
 */
using System;

using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Controller;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject
{
    public class TubeContainer : ObjectModelBase
    {
        #region Fields
        private readonly ICrosstalkSettingsController m_controller;
        private readonly CrosstalkTubesPair m_crosstalkTubesPair;
        private readonly Tube m_tube;
        private bool m_isSelected;
        #endregion Fields

        #region Properties
        #region Checked
        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                if (m_isSelected != value)
                {
                    m_isSelected = value;
                    OnPropertyChanged("IsSelected");
                    
                    // Runs after the notification and only on an actual change, so reassigning the
                    // same value never reaches the controller.
                    m_controller.SetTubeSelection(m_crosstalkTubesPair, m_tube, value);
                }
            }
        }      
        #endregion Checked
        #region Position
        public int Position
        {
            get { return m_tube.Position; }
        } 
        #endregion Position
        #region SampleType
        public SampleType SampleType
        {
            // Reads through Sample on every access, so the tube must have a sample whenever these
            // properties are read.
            get { return m_tube.Sample.SampleType; }
        } 
        #endregion SampleType
        #region SampleName
        public String SampleName
        {
            get { return m_tube.Sample.Name; }
        } 
        #endregion SampleName






        #endregion Properties

        #region Constructor
        public TubeContainer(ICrosstalkSettingsController controller, CrosstalkTubesPair crosstalkTubesPair, Tube tube, bool state)
        {
            this.m_tube = tube;
            this.m_controller = controller;
            this.m_crosstalkTubesPair = crosstalkTubesPair;
            // The initial state is written straight to the field, bypassing the setter, so
            // construction neither raises a notification nor calls the controller.
            this.m_isSelected = state;
        }
        #endregion Constructor
    }
}
