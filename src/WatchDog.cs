/*
 * One-shot timeout built on System.Timers.Timer that starts counting as soon as it is constructed.
 * If it fires while still enabled, it disables itself and then either runs the supplied callback
 * or shows the message and kills the process. Restart pushes the deadline back by reassigning
 * Interval, and Stop disables it.
 */
using System;
using System.Timers;
using System.Windows.Forms;

namespace PelnoVo
{
    class WatchDog : System.Timers.Timer
    {
        public WatchDogCallback  timeoutCallback;
        public delegate void WatchDogCallback();

        private double           _timeout;
        private string           _timeoutMessage = "WATCHDOG TimedOut";

        public WatchDog()
        {
            throw new SystemException("WatchDog requires an argument");
        }

        public WatchDog(string timeOutMessage, double intervalInMilliseconds)
            : base(intervalInMilliseconds)
        {
            timeoutCallback = null;

            _timeout        = intervalInMilliseconds;
            _timeoutMessage = timeOutMessage;

            this.Elapsed += new ElapsedEventHandler(WatchDog_Elapsed);
            this.Enabled = true;
        }

        public WatchDog(string timeOutMessage, double intervalInMilliseconds, WatchDogCallback callback)
            : base(intervalInMilliseconds)
        {
            timeoutCallback += callback;

            _timeout = intervalInMilliseconds;
            _timeoutMessage = timeOutMessage;

            this.Elapsed += new ElapsedEventHandler(WatchDog_Elapsed);
            this.Enabled = true;
        }

        /// <summary>
        /// Reassigning Interval resets the countdown, but it does not re-enable a watchdog that has
        /// been stopped or has already fired.
        /// </summary>
        public void Restart()
        {
            this.Interval = _timeout;
        }

        public void Stop()
        {
            this.Enabled = false;
        }

        /// <summary>
        /// Raised on a thread-pool thread because no SynchronizingObject is set, so the callback
        /// and the message box do not run on the UI thread.
        /// </summary>
        void WatchDog_Elapsed(Object sender, ElapsedEventArgs e)
        {
            if (Enabled)
            {
                if (timeoutCallback == null)
                {
                    Enabled = false;
                    MessageBox.Show(_timeoutMessage);
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                else
                {
                    Enabled = false;
                    this.timeoutCallback();
				}
           }
        }
    }
}
