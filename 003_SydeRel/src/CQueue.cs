/*
 * A FIFO queue backed by a public List. Enqueue appends, while Dequeue and Peek read index 0, so
 * each Dequeue shifts the remaining items. Count, Clear, Enqueue, Contains and Delete treat a null
 * buffer as empty.
 */
using System.Collections.Generic;

namespace SydeRel {
        public class CQueue<T> {
		public List<T> buffer;

		//コンストラクタ
		public CQueue() {
			buffer = new List<T>();
		}
		//プロパティ
		public int Count {
			get {
				if(buffer == null) { 
					return 0; 
				}
				return buffer.Count;
			}
		}
		//メソッド
		public void Clear() {
			if(buffer == null) { return; }
			buffer.Clear();
		}
		
		public void Enqueue(T obj) {
			if(buffer == null) { return; }
			buffer.Add(obj);
		}
		
		/// <summary>
		/// On an empty queue, the list indexer throws ArgumentOutOfRangeException, so check Count
		/// first.
		/// </summary>
		public T Dequeue() {
			T obj = buffer[0];
			buffer.RemoveAt(0);
			return obj;
		}
		
		public T Peek() {
			T obj = buffer[0];
			return obj;
		}
		
		public bool Contains(T obj) {
			if(buffer == null) { return false; }
			if (buffer.Contains(obj)) {
				return true;
			}
			return false;
		}

		public void Delete(int index) {
			if(buffer == null) { return; }
			buffer.RemoveAt(index);
		}

		/// <summary>
		/// Yields the items from front to back and reads Count again on each step.
		/// </summary>
		public IEnumerator<T> GetEnumerator() {
			for (var i = 0; i < Count; ++i) {
				yield return buffer[i];
			}
		}
	}
}
