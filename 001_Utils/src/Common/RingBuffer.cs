/*
 * Keeps the most recent Capacity items in a fixed array and overwrites the oldest once it is full.
 * head marks the newest slot and tail the oldest. Both being null means empty, so a full buffer
 * and a one-item buffer stay distinct without a separate count. Indexing and enumeration run from
 * tail forward, so index 0 is the oldest item, and PopBack drops items from that oldest end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Utils.Common
{
	public sealed class RingBuffer<T> : IEnumerable<T>
	{
		private readonly T[] buffer;
		private int? head;
		private int? tail;

		public int Count
		{
			get
			{
				if (!head.HasValue || !tail.HasValue)
					return 0;
				// Example: capacity 4, tail 3 and head 1 give (1+4-3)%4+1 = 3 items, in slots 3, 0
				// and 1.
				return (head.Value + Capacity - tail.Value)%Capacity + 1;
			}
		}

		public int Capacity => buffer.Length;

		public bool IsEmpty => !head.HasValue || !tail.HasValue;

		public T this[int index]
		{
			get
			{
				var correctIndex = CorrectIndex(index);
				return buffer[correctIndex];
			}
			set
			{
				var correctIndex = CorrectIndex(index);
				buffer[correctIndex] = value;
			}
		}

		public RingBuffer(int capacity)
			: this(capacity, Enumerable.Empty<T>())
		{
		}

		public RingBuffer(int capacity, IEnumerable<T> items)
		{
			if (capacity < 1)
				throw new ArgumentException("Invalid capacity", nameof(capacity));
			if (items == null)
				throw new ArgumentNullException(nameof(items));

			this.buffer = new T[capacity];
			this.Put(items);
		}

		public void Put(T item)
		{
			head = head.HasValue ? (head.Value + 1)%Capacity : 0;
			buffer[head.Value] = item;

			// The first item sets tail to 0. Afterwards, a new head that lands on tail means the
			// buffer was full, so tail moves on and the oldest item is overwritten.
			if (!tail.HasValue)
				tail = 0;
			else if (head.Value == tail.Value)
				tail = (tail.Value + 1)%Capacity;
		}

		public void Put(IEnumerable<T> items)
		{
			if (items == null)
				throw new ArgumentNullException(nameof(items));

			foreach (var item in items)
				Put(item);
		}

		public void PopBack()
		{
			if (!head.HasValue || !tail.HasValue)
				throw new InvalidOperationException();

			// With a single item left, moving tail past head would corrupt Count, so both markers
			// are reset instead.
			if (head.Value == tail.Value)
			{
				Clear();
				return;
			}

			tail = (tail + 1)%Capacity;
		}

		public void PopBack(int count)
		{
			if (count > Count || count <= 0)
				throw new ArgumentException(nameof(count));

			if (count == Count)
			{
				Clear();
				return;
			}

			// Example: capacity 5, tail 3 and count 3 move tail to (3+3)%5 = 1.
			tail = (tail.Value + count)%Capacity;
		}

		public void Clear()
		{
			tail = head = null;
		}

		private int CorrectIndex(int index)
		{
			if (!tail.HasValue || index < 0 || index > Count - 1)
				throw new IndexOutOfRangeException();

			return (tail.Value + index)%Capacity;
		}

		public IEnumerator<T> GetEnumerator()
		{
			return new Enumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return new Enumerator(this);
		}

		private sealed class Enumerator : IEnumerator<T>
		{
			private readonly RingBuffer<T> source;
			private int? currentIndex;

			public T Current
			{
				get
				{
					if (!currentIndex.HasValue)
						throw new IndexOutOfRangeException();

					return source.buffer[currentIndex.Value];
				}
			}

			object IEnumerator.Current => Current;

			public Enumerator(RingBuffer<T> source)
			{
				this.source = source;
			}

			public bool MoveNext()
			{
				// Stopping once currentIndex reaches head visits each stored item once, and the
				// first call starts at tail.
				var notFinished = source.head.HasValue && source.tail.HasValue && currentIndex != source.head;
				if (!notFinished)
					return false;

				currentIndex = currentIndex.HasValue
					? (currentIndex.Value + 1)%source.Capacity
					: source.tail.Value;

				return notFinished;
			}

			public void Reset()
			{
				currentIndex = null;
			}

			void IDisposable.Dispose()
			{
			}
		}
	}
}
