/*
 * Groups compensated tubes under one key. The key and the collection instance are fixed at
 * construction and exposed read-only, though the items in the collection can still change.
 * ChannelTubesPair keys the pair by channel and clones by cloning every tube into a new pair with
 * the same key.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    [Serializable]
    public abstract class CompensatedTubesPair<TKey> : ObjectModelBase
    {
        private readonly TKey key;
        private readonly ObservableCollection<CompensatedTube> compensatedTubes;

        public abstract CompensatedTubesPair<TKey> DeepClone();

        public abstract CompensatedTubesPair<TKey> DeepCloneWithoutPersistenceInformation();

        protected CompensatedTubesPair(TKey key)
        {
            this.key = key;
            this.compensatedTubes = new ObservableCollection<CompensatedTube>();
        }

        protected CompensatedTubesPair(TKey key, IEnumerable<CompensatedTube> tubes)
        {
            this.key = key;
            // The given sequence is copied into a new collection, so later changes to that
            // sequence do not reach Tubes, and a null sequence throws ArgumentNullException.
            this.compensatedTubes = new ObservableCollection<CompensatedTube>(tubes);
        }

        public TKey Key
        {
            get { return this.key; }
        }

        public ObservableCollection<CompensatedTube> Tubes
        {
            get { return this.compensatedTubes; }
        }
    }

    [Serializable]
    public class ChannelTubesPair : CompensatedTubesPair<Channel>
    {
        public ChannelTubesPair(Channel key)
            : base(key)
        {
        }

        public ChannelTubesPair(Channel key, IEnumerable<CompensatedTube> tubes)
            : base(key, tubes)
        {
        }

        public override CompensatedTubesPair<Channel> DeepClone()
        {
            var clonedTubes = new List<CompensatedTube>();
            // Each tube's own DeepClone supplies a fresh copy, so editing the clone's tubes leaves
            // this pair's tubes untouched, while the key is shared.
            this.Tubes.ForEach(x => clonedTubes.Add(x.DeepClone()));

            return new ChannelTubesPair(this.Key, clonedTubes);
        }

        public override CompensatedTubesPair<Channel> DeepCloneWithoutPersistenceInformation()
        {
            // Gives exactly the same result as DeepClone for channel-keyed pairs.
            return DeepClone();
        }
    }
}
