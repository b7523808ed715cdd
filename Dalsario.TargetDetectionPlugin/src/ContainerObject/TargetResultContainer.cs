/*
 * Presents one target result of one tube for display, turning its flags into a single string that
 * is shown only while the tube is selected. The constructor subscribes to the tube's property
 * changes, so a change of IsSelected raises a change notification for Flags. Dispose removes that
 * subscription, so each instance should be disposed to stop the tube from holding it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;

using ObjectBase = Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    [Serializable]
    public class TargetResultContainer : ContainerBase, IDisposable
    {
        #region Fields

        private readonly TargetResult targetResult;
        private readonly Tube tube;
        private bool disposed;

        private string emptySymbol;

        #endregion

        #region Constructors and destructor

        public TargetResultContainer(TargetResult targetResult, Tube tube)
        {
            this.targetResult = targetResult;
            this.tube = tube;

            // The tube must not be null here, and the handler added now stays attached until
            // Dispose(true) runs.
            this.tube.PropertyChanged += OnTube_PropertyChanged;
        }
        #endregion
        #region Properties

        public string EmptySymbol
        {
            get { return emptySymbol; }
            set { emptySymbol = value;  }
        }

        public Tube Tube
        {
            get { return tube; }
        }

        public TargetResult TargetResult
        {
            get { return targetResult; }
        }

        /// <summary>
        /// Blank entries are dropped before joining, so flags {"A", " ", "B"} give "A", the comma
        /// separator, then "B". A list of only blank entries falls back to the empty symbol, as a
        /// null list, an empty list or an unselected tube does.
        /// </summary>
        public string Flags
        {
            get
            {
                if (Tube.IsSelected
                    && TargetResult.Flags != null
                    && TargetResult.Flags.Any())
                {
                    var flags = string.Join(Resources.Labels.CommaSeparator,
                        TargetResult.Flags.Where(x => !string.IsNullOrWhiteSpace(x)));

                    if (!string.IsNullOrWhiteSpace(flags))
                    {
                        return flags;
                    }
                }

                return Resources.Labels.EmptySymbol;
            }
        }

        /// <summary>
        /// A new empty list is built on each read, so nothing added to it is kept.
        /// </summary>
        public override IList<ObjectBase> Entities
        {
            get { return new List<ObjectBase>(); }
        }

        #endregion

        #region Event handling

        private void OnTube_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsSelected affects Flags, so changes to other tube properties raise nothing.
            if (e.PropertyName == "IsSelected")
            {
                OnPropertyChanged("Flags");
            }
        }

        #endregion

        #region IDisposable members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls do nothing, and the tube is detached only on the
            // Dispose() path, never from the finalizer.
            if (!disposed)
            {
                if (disposing)
                {
                    tube.PropertyChanged -= OnTube_PropertyChanged;
                }

                disposed = true;
            }
        }

        ~TargetResultContainer()
        {
            Dispose(false);
        }

        #endregion
    }
}
