// Stand-in for the Boo runtime's generator base classes (Boo.Lang.GenericGenerator<T>,
// Boo.Lang.GenericGeneratorEnumerator<T>) that compiled UnityScript coroutines derive from.
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// The compiled MoveNext switches on _state: Yield(state, value) sets it and Current and answers
	/// true; YieldDefault(state) sets it and answers false.
	/// </summary>
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected int _state;
		T _current;

		public T Current { get { return _current; } }

		object IEnumerator.Current { get { return _current; } }

		public abstract bool MoveNext();

		public void Reset() { _state = 0; }

		public void Dispose() { }

		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		protected bool YieldDefault(int state)
		{
			_state = state;
			_current = default(T);
			return false;
		}
	}
}
