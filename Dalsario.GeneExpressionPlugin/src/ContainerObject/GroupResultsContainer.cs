namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Microsoft.Practices.ObjectBuilder2;

    using Ralsatra.ApplicationFramework.Foundation.Model;

    using Dalsario.GeneExpressionPlugin.Controller;
    using Dalsario.GeneExpressionPlugin.Dialogs;

    /// <summary>
    /// The group results container.
    /// </summary>
    public class GroupResultsContainer : ObjectModelBase, IDisposable
    {
        #region Fields

        /// <summary>
        /// The controller.
        /// </summary>
        private readonly IAggregatedResultsController controller;

        /// <summary>
        /// The is disposed flag.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// The group results.
        /// </summary>
        private ObservableCollection<AggregatedGroupDetailsContainer> groupResults;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupResultsContainer"/> class.
        /// </summary>
        /// <param name="controller">
        /// The controller.
        /// </param>
        /// <param name="groupDetailsContainers">
        /// The group details containers.
        /// </param>
        public GroupResultsContainer(IAggregatedResultsController controller, IEnumerable<AggregatedGroupDetailsContainer> groupDetailsContainers)
        {
            this.controller = controller;
            // The incoming sequence is copied into a new collection, so later changes to the
            // caller's sequence are not seen here.
            GroupResults = new ObservableCollection<AggregatedGroupDetailsContainer>(groupDetailsContainers);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the display name.
        /// </summary>
        public string SampleGroup
        {
            get
            {
                if (this.isDisposed)
                {
                    return string.Empty;
                }

                // Takes the name from the first group result, so an empty collection throws here;
                // the disposed check above stops the read after the collection is set to null.
                return GroupResults[0].SampleGroupName;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the well is selected.
        /// </summary>
        public bool? IsSelected
        {
            get
            {
                if (this.isDisposed)
                {
                    return null;
                }

                // Folds the children's states into one tri-state value: all true gives true, all
                // false gives false, any mix or any null gives null. Aggregate with no seed throws
                // when the collection is empty.
                return GroupResults.Select(x => x.IsSelected).Aggregate((x, y) => (x == y) ? x : null);
            }

            set
            {
                if (this.isDisposed)
                {
                    return;
                }

                foreach (var groupResult in GroupResults)
                {
                    // Selection goes through the controller for each group rather than being set
                    // on the children directly.
                    this.controller.SetSelectionState(groupResult.AssociatedGroupDetails, value);
                }

                // The notification is raised even when the value is unchanged, because the getter
                // recomputes its result from the children.
                this.OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Gets or sets the group results.
        /// </summary>
        public ObservableCollection<AggregatedGroupDetailsContainer> GroupResults
        {
            get
            {
                return this.groupResults;
            }

            private set
            {
                this.groupResults = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            // The flag is set first, so the getters return their disposed defaults instead of
            // touching the collection being torn down.
            this.isDisposed = true;
            GroupResults.ForEach(x => x.Dispose());
            GroupResults.Clear();
            // After this line, any member that reads GroupResults without checking the flag will
            // fail.
            GroupResults = null;
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
