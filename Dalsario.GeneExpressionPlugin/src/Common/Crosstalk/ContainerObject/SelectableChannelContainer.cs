/*
 * Wraps a cycler channel for a selection list and derives whether it may be picked from three
 * blocking flags. Each flag setter raises a change notification for IsSelectable rather than for
 * the flag itself, so bindings on IsSelectable refresh whenever a flag is set. Tooltip is
 * independent of the flags and raises its own notification.
 */
using System;

using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject
{
    public class SelectableChannelContainer : ObjectModelBase
    {
        #region Fields
        private readonly Channel m_channel;
        
        /// <summary>
        /// True blocks selection; its setter notifies only when the stored value actually changes.
        /// </summary>
        private bool m_hasMultipleAcquisitions;
        private bool m_differentCyclingStepSelected;
        private bool m_sameChannelSelected;
        private string m_tooltip;

        #endregion Fields
        #region Properties
        #region CorrespondingChannel
        public Channel Channel
        {
            get { return m_channel; }           
        }
        #endregion CorrespondingChannel

        #region HasMultipleAcquisitions
        public bool HasMultipleAcquisitions
        {
            get { return m_hasMultipleAcquisitions; }
            set
            {
                if (m_hasMultipleAcquisitions != value)
                {
                    m_hasMultipleAcquisitions = value;
                    OnPropertyChanged("IsSelectable");
                }
            }
        } 
        #endregion HasMultipleAcquisitions        

        #region CyclingStep
        public bool DifferentCyclingStepSelected
        {
            get { return m_differentCyclingStepSelected; }
            // Unlike HasMultipleAcquisitions, this setter raises the IsSelectable notification on
            // every assignment, even when the value is unchanged.
            set
            {
                m_differentCyclingStepSelected = value;
                OnPropertyChanged("IsSelectable");
            }
        } 
        #endregion CyclingStep

        #region IsOriginDuplicate
        public bool SameChannelSelected
        {
            get { return m_sameChannelSelected; }
            // Also notifies on every assignment, whether or not the value differs.
            set
            {
                m_sameChannelSelected = value;
                OnPropertyChanged("IsSelectable");
            }
        } 
        #endregion IsOriginDuplicate

        #region IsSelectable
        public bool IsSelectable
        {
            // Any single true flag blocks selection: false, false, true gives false; only all
            // three false gives true.
            get { return !HasMultipleAcquisitions && !DifferentCyclingStepSelected && !SameChannelSelected; }
           
        } 
        #endregion IsSelectable

        #region Tooltip
        public string Tooltip
        {
            get { return m_tooltip; }
            set
            {
                // Ordinary string comparison, so assigning equal text raises nothing.
                if (m_tooltip != value)
                {
                    m_tooltip = value;
                    OnPropertyChanged("Tooltip");
                }
            }
        } 
        #endregion Tooltip
        #endregion Properties

        #region Constructor
        public SelectableChannelContainer(Channel channel)
        {
            this.m_channel = channel;
            this.m_differentCyclingStepSelected = false;
            // The tooltip starts as an empty string rather than null, so a first assignment of
            // empty text raises no notification.
            this.m_tooltip = String.Empty;
        }
        #endregion Constructor
    }
}
