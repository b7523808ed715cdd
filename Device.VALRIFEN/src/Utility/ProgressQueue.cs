using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Utility
{
    /// <summary>
    /// Defines a thread-safe progress queue.
    /// </summary>
    /// <typeparam name="T">The type of the element.</typeparam>
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "MR: The suffix is correct")]
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "MR: The suffix is correct.")]
    public class ProgressQueue<T> : IEnumerable<T>
	{
        #region Private fields

        /// <summary>
        /// Steps are stored in order; the head is always index 0, so Dequeue removes from the front
        /// and EnqueueAfterStep inserts by position.
        /// </summary>
        private readonly List<T> queue;
        private readonly object dataLock;
        /// <summary>
        /// CurrentLength counts elements still waiting; FinalLength counts every element ever added
        /// since the last Reset and never drops on Dequeue.
        /// </summary>
        private int currentLength;
        private int finalLength;
        /// <summary>
        /// Starts at -1 so the first counted Dequeue moves it to 0, the index of that step among
        /// the counted steps.
        /// </summary>
        private int currentPosition;
        private T lastDeqeueued;

        #endregion

		/// <summary>
		/// Initializes a new instance of the ProgressQueue class.
		/// </summary>
		public ProgressQueue()
		{
			// The lock object is created before anything else and exposed through DataLock so
			// callers can hold it across several calls.
			dataLock = new object();
			currentPosition = -1;
			queue = new List<T>();
		}

		/// <summary>
        /// Gets the current length of the queue.
		/// </summary>
		public int CurrentLength
		{
			get
			{
				lock (dataLock)
				{
                    return this.currentLength;
				}
			}
		}

		/// <summary>
        /// Gets the final length of the queue.
		/// </summary>
		public int FinalLength
		{
			get
			{
				lock (dataLock)
				{
                    return this.finalLength;
				}
			}
		}

		/// <summary>
        /// Gets the position of the last element dequeued from the queue.
		/// </summary>
		public int CurrentPosition
		{
			get
			{
				lock (dataLock)
				{
                    return this.currentPosition;
				}
			}
		}

		/// <summary>
        /// Gets the lock for the queue.
		/// </summary>
		public object DataLock
		{
			get
			{
				// Callers that enumerate the queue should hold this lock, since GetEnumerator does
				// not take it.
				return dataLock;
			}
		}

		/// <summary>
		/// Gets or sets the last element dequeued from the queue.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dequeued", Justification = "MR: The spelling is correct.")]
		public T LastDequeued
		{
			get
			{
                return this.lastDeqeueued;
			}
            set
            {
                this.lastDeqeueued = value;
            }
		}

		/// <summary>
		/// Gets the element at the given index.
		/// </summary>
		/// <param name="i">The index of the element to get.</param>
		/// <returns>The element at the index.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "i", Justification = "MR: The spelling is correct.")]
		public T this [int i]
		{
			get
			{
				lock (dataLock)
				{
					return queue [i];
				}
			}
		}

		/// <summary>
		/// Adds a list of steps to the end of the queue.
		/// </summary>
		/// <param name="steps">The list of elements to add to the end of the queue.</param>
		public void Enqueue(List<T> steps)
		{
			lock (dataLock)
			{
				queue.AddRange(steps);
				currentLength += steps.Count();
				finalLength += steps.Count();
			}
		}

		/// <summary>
		/// Adds an element to the end of the queue.
		/// </summary>
		/// <param name="step">The element to add to the end of the queue.</param>
		public void Enqueue(T step)
		{
			lock (dataLock)
			{
				queue.Add(step);
				currentLength++;
				finalLength++;
			}
		}

		/// <summary>
		/// Inserts an element into the queue just after the designated element.
		/// </summary>
		/// <param name="positionStep">The element for the insertion position.</param>
		/// <param name="insertionStep">The element to insert.</param>
		/// <exception cref="System.ArgumentException">
		/// 'positionStep' is not currently in the queue.
		/// </exception>
		public void EnqueueAfterStep(T positionStep, T insertionStep)
		{
			lock (dataLock)
			{
				// IndexOf finds the first equal element, so with duplicates the insertion goes
				// after the earliest match.
				var position = queue.IndexOf(positionStep);
				if (position == -1)
				{
					throw new ArgumentException("The positionStep is not present in the queue.");
				}

				// Inserting at position + 1 puts the new step directly behind the marker; if the
				// marker is the head, the new step is dequeued next.
				queue.Insert(position + 1, insertionStep);
				currentLength++;
				finalLength++;
			}
		}

		/// <summary>
		/// Inserts a list of elements into the queue just after the designated element.
		/// </summary>
		/// <param name="positionStep">The element for the insertion position.</param>
		/// <param name="insertionStep">The element to insert.</param>
		/// <exception cref="System.ArgumentException">
		/// 'positionStep' is not currently in the queue.
		/// </exception>
		public void EnqueueAfterStep(T positionStep, List<T> insertionStep)
		{
			lock (dataLock)
			{
				var position = queue.IndexOf(positionStep);
				if (position == -1)
				{
					throw new ArgumentException("The positionStep is not present in the queue.");
				}

				queue.InsertRange(position + 1, insertionStep);
				currentLength += insertionStep.Count();
				finalLength += insertionStep.Count();
			}
		}

		/// <summary>
		/// Retrieves the element at the head of the queue.
		/// </summary>
		/// <returns>Returns the element at the head of the queue.</returns>
		public T Dequeue()
		{
			lock (dataLock)
			{
				// On an empty queue this returns default(T) and leaves the position, length and
				// LastDequeued unchanged.
				if (queue.Count == 0)
				{
					return default(T);
				}

				var toReturn = queue.First();
				// Remove deletes the first equal element, which is the head just read, so
				// duplicates later in the queue stay.
				queue.Remove(toReturn);
				// T must be a Steps.Step here; generated steps are not counted in CurrentPosition,
				// so with steps A, generated G, B the positions after each Dequeue are 0, 0, 1.
				if (((object)toReturn as Steps.Step).Generated == false)
				{
					this.currentPosition++;
				}
				this.currentLength--;
				this.LastDequeued = toReturn;
				return toReturn;
			}
		}

		/// <summary>
		/// Resets the queue.
		/// </summary>
		public void Reset()
		{
			lock (dataLock)
			{
				queue.Clear();
				currentLength = 0;
				finalLength = 0;
				// Position goes back to -1 to match the constructor, so the next counted Dequeue
				// reports 0 again.
				currentPosition = -1;
			}
		}

		/// <summary>
		/// Returns an enumerator that iterates through the queue.
		/// </summary>
		/// <returns>An enumerator for the queue.</returns>
		public IEnumerator<T> GetEnumerator()
		{
			// This enumerator is taken outside the lock; changing the queue while enumerating
			// makes the list enumerator throw.
			return queue.GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through the queue.
		/// </summary>
		/// <returns>An enumerator for the queue.</returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
