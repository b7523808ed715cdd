/*
 * Extends a crosstalk pair of affected and origin channels with a selection flag, plus an enabled
 * state, factor and tooltip that are fixed at construction. Selection changes are reported twice:
 * first to the listener passed in, then to this object's own property-changed subscribers. Only
 * IsSelected can change after the constructor runs.
 */
using System.Windows;
using System.Windows.Controls;

using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Cycler;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.ObjectModel.Experiment;

using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources;
using Dalsario.Common.Crosstalk.ContainerObject;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject
{
    public class SelectableCrosstalkPairContainer : CrosstalkPairContainer
    {
        #region Fields
        /// <summary>
        /// Has no setter, so a pair built disabled stays disabled for its lifetime.
        /// </summary>
        private readonly bool m_isEnabled;
        private bool m_isSelected;
        /// <summary>
        /// Shared listener that learns about selection changes in addition to normal binding
        /// subscribers.
        /// </summary>
        private readonly IContainerPropertyChangedListener m_containerChangedListener;
        /// <summary>
        /// Stored exactly as passed in and exposed read-only through Factor.
        /// </summary>
        private readonly double m_factor;
        private readonly string m_tooltip;

        #endregion Fields
        #region Properties
        #region IsSelected
        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                if (m_isSelected != value)
                {
                    m_isSelected = value;
                    // The listener is notified before this object's own subscribers; assigning the
                    // current value notifies neither.
                    m_containerChangedListener.NotifyPropertyChanged("IsSelected");                    
                    OnPropertyChanged("IsSelected");
                }
            }
        } 
        #endregion IsSelected

        #region IsEnabled
        public bool IsEnabled
        {
            get { return m_isEnabled; }          
        } 
        #endregion IsEnabled

        #region Factor
        public double Factor
        {
            get { return m_factor; }
        } 
        #endregion Factor

        #region Tooltip
        public string Tooltip
        {
            get { return m_tooltip; }
        } 
        #endregion Tooltip

        #endregion Properties

        #region Constructor
        public SelectableCrosstalkPairContainer(IContainerPropertyChangedListener listener, Channel affectedChannel, Channel originChannel,
            bool isEnabled, double factor)
            : base(affectedChannel, originChannel)
        {
            this.m_containerChangedListener = listener;

            this.m_isEnabled = isEnabled;
            this.m_factor = factor;

            // Only disabled pairs get the explanatory message; enabled pairs keep a null Tooltip.
            if (!isEnabled)
                m_tooltip = Messages.SelectableCrosstalkPairContainer_Disable_tooltip;
        }
        #endregion Constructor
    }
}
