/*
 * Base for background pollers. Start launches one STA thread that calls the subclass's Monitor,
 * then waits for PollingInterval (30 seconds by default) or until Signal, and repeats while
 * _continue is true. Stop clears the flag, signals the wait and joins the thread. Signal and Stop
 * use the event and thread created in StartInternal, so Start must run first.
 */
using System;
using System.Threading;
using TalraLio.NetCommon;

namespace TalraLio.Core
{
	public abstract class MonitorThreadBase : IMonitorThreadBase
    {
		#region Member variables

		private Thread _monitoringThread;

		/// <summary>
		/// Volatile so the monitoring thread sees the false written by Stop.
		/// </summary>
		protected volatile bool _continue;
		private AutoResetEvent _monitorEvent;

		#endregion

		public TimeSpan PollingInterval { get { return _pollingInterval; } }

		protected bool Continue
		{
			get { return _continue; }
		}

		private TimeSpan _pollingInterval = TimeSpan.FromSeconds(30);
 
		protected MonitorThreadBase()
		{

		}

		protected MonitorThreadBase(int pollingIntervalInSeconds)
		{
			_pollingInterval = TimeSpan.FromSeconds(pollingIntervalInSeconds);
		}

		public abstract void Monitor();

		public virtual void Start()
		{
			_continue = true;

			StartInternal();
		}

	    protected virtual void StartInternal()
		{
			_monitorEvent = new AutoResetEvent(false);
            _monitoringThread = new Thread(new ThreadStart(ThreadProcess));
            _monitoringThread.SetApartmentState(ApartmentState.STA);
            _monitoringThread.Start();
		}

		public virtual void Stop()
		{
			_continue = false;
			
			StopInternal();
		}

		protected virtual void StopInternal()
		{
			// Signalling first ends a pending wait at once, so Join only waits for a Monitor call
			// already in progress.
			Signal();
			_monitoringThread.Join();
		}

		public virtual void Signal()
		{
			_monitorEvent.Set();
		}

        public void SetPollingInterval(TimeSpan pollingInterval)
        {
            if (_continue)
            {
                throw new Exception("Cannot set polling interval when the thread is running");
            }
            _pollingInterval = pollingInterval;
        }

        /// <summary>
        /// If Monitor throws, the exception is logged and the loop and the thread end.
        /// </summary>
        private void ThreadProcess()
        {
            try
            {
                while (_continue == true)
                {
                    if (_continue == true)
                    {
                        Monitor();
                    }

                    if (_continue == true)
                    {
                        _monitorEvent.WaitOne(_pollingInterval, false);
                    }
                }
            }
            catch (Exception ex)
            {
                CalriNor.Exception(ex);
            }
        }
	}
}
