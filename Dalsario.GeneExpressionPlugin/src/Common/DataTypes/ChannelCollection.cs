/*
 * An observable collection of channels that can check every channel's validity in one call.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.GeneExpressionPlugin.Common.DataTypes
{
    public class ChannelCollection : ObservableCollection<Channel>
    {
        public virtual bool IsAllValid()
        {
            // An empty collection returns true, because All holds on no items.
            return Items.All(x => x.IsValid());
        }
    }
}
