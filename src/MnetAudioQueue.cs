/*
 * Buffers audio packets in a bounded, lock-protected FIFO that holds output back until a byte
 * threshold is queued. Producers call Add with each packet's byte count. Consumers wait on the
 * event from Subscribe and then call Get, which returns null while the queue is empty or below the
 * delay set by SetDelay. The event is set and reset under the same lock as the list, so it tracks
 * whether Get can yield a packet.
 */
using System;
using System.Threading;
using System.Collections.Generic;

namespace PelnoVo
{
	public class MnetAudioQueue
	{
		private int _queueDelayBytes;
		private Int64 _queueSizeBytes;
		private Object _lock = new Object();
		private int _maxQueueLength = Int32.MaxValue;
		private ManualResetEvent _gotData = new ManualResetEvent(false);
		private LinkedList<MnetPacket> _list = new LinkedList<MnetPacket>();

		public MnetAudioQueue()
		{
		}

		public MnetAudioQueue(int a_maxQLen)
		{
			_maxQueueLength = a_maxQLen;
		}

		public override String ToString()
		{
			return String.Format("AQ: Count {0}", _list.Count.ToString());
		}

		public int Length
		{  // note: not locked
			get
			{
				return _list.Count;
			}
		}

		public Int64 Size
		{  // note: not locked
			get
			{
				return _queueSizeBytes;
			}
		}

		public ManualResetEvent Subscribe()
		{
			return _gotData;
		}

		public Boolean Add(MnetPacket obj, int nBytes)
		{
			Boolean bAccepted = true;
			lock (_lock)
			{
				if (_list.Count >= _maxQueueLength)
				{
					bAccepted = false;
				}
				else
				{
					_list.AddLast(obj);
					_queueSizeBytes += nBytes;
					// With the default delay of zero, every accepted packet signals the event.
					if (_queueSizeBytes >= _queueDelayBytes)
					{
						_gotData.Set();
					}
				}
			}

			return bAccepted;
		}

		public MnetPacket Get()
		{
			MnetPacket o = null;
			lock (_lock)
			{
				if (_list.Count > 0 && _queueSizeBytes >= _queueDelayBytes)
				{
					var first = _list.First;
					o = first.Value;
					// The packet's data must be a byte[] here or the cast throws, and its length
					// is what leaves the running total.
					_queueSizeBytes -= ((byte[])o.data).Length;
					_list.RemoveFirst();
				}
				if (_list.Count == 0 || _queueSizeBytes < _queueDelayBytes)
				{
					_gotData.Reset();
				}
			}
			return o;
		}

		public void SetDelay(int aDelayInBytes)
		{
			_queueDelayBytes = aDelayInBytes;
		}

		public int GetDelay()
		{
			return _queueDelayBytes;
		}

		public void Clear()
		{
			lock (_lock)
			{
				_list.Clear();
				_queueSizeBytes = 0;
				_gotData.Reset();
			}
		}
	}
}
