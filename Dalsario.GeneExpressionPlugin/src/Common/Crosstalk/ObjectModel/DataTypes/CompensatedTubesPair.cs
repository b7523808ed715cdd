/*
 * Abstract base pairing a key of any type with an observable tube collection, leaving subclasses
 * to decide how copies are made.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Model;


namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{

	/// <summary>
	/// Collection of the tubes information per color
	/// </summary>
	[Serializable]
	public abstract class CompensatedTubesPair<TKey> : ObjectModelBase
	{
		/// <summary>
		/// Both fields are readonly, so the key and the collection instance are fixed at
		/// construction and only the collection's contents can change.
		/// </summary>
		private readonly TKey key;
		private readonly ObservableCollection<CompensatedTube> compensatedTubes;

		public abstract CompensatedTubesPair<TKey> DeepClone();

		public abstract CompensatedTubesPair<TKey> DeepCloneWithoutPersistenceInformation();

		protected CompensatedTubesPair(TKey key)
		{
			this.key = key;
			compensatedTubes = new ObservableCollection<CompensatedTube>();
		}

		protected CompensatedTubesPair(TKey key, IEnumerable<CompensatedTube> tubes)
		{
			this.key = key;
			// Copies the given sequence into a new collection, so later changes to the caller's
			// source do not reach Tubes; a null sequence throws.
			compensatedTubes = new ObservableCollection<CompensatedTube>(tubes);
		}

		public TKey Key
		{
			get { return key; }
		}

        public ObservableCollection<CompensatedTube> Tubes
		{
			get { return compensatedTubes; }
		}
	}
}
