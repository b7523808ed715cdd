using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.Common.DataTypes
{
    /// <summary>
    /// Wraps an entity for a view: reads come from the entity, writes go through the analysis controller,
    /// and changes the controller reports are passed on to the view with <see cref="RaisePropertiesChanged"/>.
    /// </summary>
    /// <typeparam name="TEntity">The type of the wrapped entity.</typeparam>
    /// <typeparam name="TController">The type of the analysis controller.</typeparam>
    public abstract class ContainerBase<TEntity, TController> : ObjectModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerBase{TEntity, TController}"/> class.
        /// </summary>
        /// <param name="entity">The wrapped entity.</param>
        /// <param name="analysisController">The analysis controller that changes the entity.</param>
        protected ContainerBase(TEntity entity, TController analysisController)
        {
            this.Entities = new List<TEntity> { entity };
            this.AnalysisController = analysisController;
        }

        /// <summary>
        /// Gets the wrapped entities.
        /// </summary>
        public IList<TEntity> Entities { get; private set; }

        /// <summary>
        /// Gets the analysis controller that changes the entity.
        /// </summary>
        protected TController AnalysisController { get; private set; }

        /// <summary>
        /// Raises a property change for each name (the container's properties carry the entity's property names).
        /// </summary>
        /// <param name="propertyNames">The names of the changed properties.</param>
        public void RaisePropertiesChanged(IEnumerable<string> propertyNames)
        {
            foreach (var propertyName in propertyNames)
            {
                this.OnPropertyChanged(propertyName);
            }
        }
    }
}
