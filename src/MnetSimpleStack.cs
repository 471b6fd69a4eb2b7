/*
 * Provides a lock-protected last-in-first-out pool of objects. When no object is stored, Pop
 * returns whatever the subclass's OnNewStackItem creates. Push puts objects back at the front, so
 * the most recently returned one is reused first. MnetExampleStack is a subclass that creates
 * MnetTestObject instances.
 */
using System;
using System.Collections.Generic;

namespace PelnoVo
{
	public abstract class MnetSimpleStack
	{
		private Object _lock = new Object();
		private LinkedList<Object> _list = new LinkedList<Object>();

		public MnetSimpleStack()
		{
		}

		public override String ToString()
		{
			return String.Format("SimpleStack: Count {0}",_list.Count.ToString());
		}

		///////////////////////////////////////////////////////////
		// Abstract function
		protected abstract Object OnNewStackItem();

		public Object Pop()
		{
			Object o = null;
			lock (_lock)
			{
				if (_list.Count == 0)
				{
					// The factory runs inside the lock, serialized with other Pop and Push calls.
					o = OnNewStackItem();
				}
				else
				{
					var first = _list.First;
					o = first.Value;
					_list.RemoveFirst();
				}
			}
			return o;
		}

		public void Push(Object obj)
		{
			lock (_lock)
			{
				_list.AddFirst(obj);
			}
		}
	}

	public class MnetTestObject
	{
		public int _id;
		public String _testData;
		public override String ToString()
		{
			return String.Format("id:{0}, name:{1}",_id.ToString(),_testData);
		}
	}

	public class MnetExampleStack : MnetSimpleStack
	{
		public MnetExampleStack()
		{
		}

		///////////////////////////////////////////////////////////
		// Abstract function
		protected override Object OnNewStackItem()
		{
			return new MnetTestObject();
		}
	}
}
