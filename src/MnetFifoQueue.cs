/*
 * Holds a bounded, lock-protected FIFO of arbitrary objects, together with the plain data types
 * carried through such queues: commands with a string argument, timed packets and image packets.
 * Producers call Add, which refuses items once the length cap is reached. Consumers wait on the
 * event from Subscribe and then call Get. The event is set on each accepted Add and reset under
 * the lock once the list empties, so a waiter woken late may see null from Get.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace PelnoVo
{

	public class MnetFifoQueue
	{
		private Object _lock = new Object();
		private int _maxQueueLength = Int32.MaxValue;
		private ManualResetEvent _gotData = new ManualResetEvent(false);
		private LinkedList<Object> _list = new LinkedList<Object>();

		public MnetFifoQueue()
		{
		}

		public MnetFifoQueue(int a_maxQLen)
		{
			_maxQueueLength = a_maxQLen;
		}

		public override String ToString()
		{
			return String.Format("FifoQueue: Count {0}",_list.Count.ToString());
		}
		
		public int Length
		{  // note: not locked
			get
			{
				return _list.Count;
			}
		}
		
		public ManualResetEvent Subscribe()
		{
			return _gotData;
		}

		public Boolean Add(Object obj)
		{
			Boolean bAccepted = true;
			lock (_lock)
            {
                // A refused item is not stored, so the caller must handle false; with a cap of 2,
                // a third Add returns false until a Get removes one.
                if (_list.Count >= _maxQueueLength)
                {
                    bAccepted = false;
                }
                else
                {
                    _list.AddLast(obj);
                    _gotData.Set();
                }
            }

			return bAccepted;
		}

		public Object Get()
		{
			Object o = null;
			lock (_lock)
			{
				if (_list.Count > 0)
				{
					var first = _list.First;
					o = first.Value;
					_list.RemoveFirst();
				}
				// This is checked after the removal, so taking the last item also clears the
				// signal.
				if (_list.Count == 0)
				{
					_gotData.Reset();
				}
			}
			return o;
		}

		public void Clear()
		{
			lock (_lock)
			{
				_list.Clear();
				_gotData.Reset();
			}
		}
	}

	public class MnetCommand
	{
		public MnetQueueCommand _command;
		public String _argument;

		public MnetCommand(MnetQueueCommand aCmd, String aArg)
		{
			_command = aCmd;
			_argument = aArg;
		}
	}

	public class MnetPacket
	{
		public int flags;
		public UInt64 startTime;
		public UInt64 stopTime;
		public Object data;

		public MnetPacket(int aFlags, UInt64 aStart, UInt64 aStop, Object aBytes)
		{
			flags = aFlags;
			startTime = aStart;
			stopTime = aStop;
			data = aBytes;
		}
	}

	public class MnetImagePacket
	{
		public bool bTakeStill;
		public String szStillFilename;
		public Object imageData;
		public Object imageHeader;

		public MnetImagePacket(bool aTakeStill, String aFilename, Object aBytes)
		{
			bTakeStill = aTakeStill;
			szStillFilename = aFilename;
			imageData = aBytes;
			imageHeader = null;
		}
	}
}
