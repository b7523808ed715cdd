/*
 * Observable list of Channel items that can report whether every item is valid; an empty
 * collection reports true.
 */
namespace Dalsario.TargetDetectionPlugin.Common.DataTypes
{
    using System.Collections.ObjectModel;
    using Dalsario.ObjectModel.Cycler;
    using System.Linq;
    
    public class ChannelCollection : ObservableCollection<Channel>
    {
        public ChannelCollection()
        {
        }

        public virtual bool IsAllValid()
        {
            return Items.All(x => x.IsValid());
        }
    }
}
