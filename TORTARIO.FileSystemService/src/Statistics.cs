using System;
using System.Collections.Generic;
using System.Threading;

namespace TORTARIO.FileSystemService
{
	/// <summary>
	/// Collection of statistics.
	/// </summary>
	public class Statistics
	{
		private DurationList durations = new DurationList();

		/// <summary>
		/// Average of operation durations in milliseconds.
		/// </summary>
		/// <returns></returns>
		public int GetAverageDuration()
		{
			// Every method locks on the Statistics type itself, so all instances and the expiry
			// timers share a single lock.
			Monitor.Enter(typeof(Statistics));
			try
			{
				int iDur;
				TimeSpan tDur = new TimeSpan();
				foreach (TimeSpan t in durations)
				{
					tDur = tDur.Add(t);
				}
				// With no samples the average is 5000 ms; it is capped at 5000 and non-positive
				// results also fall back to 5000.
				if (durations.Count == 0) iDur = 5000;
				else iDur = (int)tDur.TotalMilliseconds / durations.Count > 5000 ? 5000 : (int)tDur.TotalMilliseconds / durations.Count;
				if(iDur <= 0) iDur = 5000;
				return iDur;
			}
			finally
			{
				Monitor.Exit(typeof(Statistics));
			}
		}

		/// <summary>
		/// Inserts TimeSpan value.
		/// </summary>
		/// <param name="t">The TimeSpan value.</param>
		public void Insert(TimeSpan t)
		{
			Monitor.Enter(typeof(Statistics));
			try
			{
				durations.Insert(t);
			}
			finally
			{
				Monitor.Exit(typeof(Statistics));
			}

		}

		/// <summary>
		/// Gets the retry interval in milliseconds.
		/// </summary>
		/// <returns>The retry interval.</returns>
		public int GetRetryInterval()
		{
			Monitor.Enter(typeof(Statistics));
			try
			{
				int iRet = 5000;
				// Example: 60 samples averaging 4000 ms gives 60/30 + 2000 = 2002, which is raised
				// to 5000; the result is therefore never below 5000.
				iRet = durations.Count / 30 + (int)(0.5 * GetAverageDuration());
				if (iRet <= 5000 || iRet >= Int32.MaxValue) iRet = 5000;
				return iRet;
			}
			finally
			{
				Monitor.Exit(typeof(Statistics));
			}
		}
	}

	/// <summary>
	/// Shadow class for statistics.
	/// </summary>
	class DurationList : List<TimeSpan>
	{
		/// <summary>
		/// Inserts TimeSpan value.
		/// </summary>
		/// <param name="t">The TimeSpan value.</param>
		public new void Insert(TimeSpan t)
		{
			// Each sample lives for ten minutes; a one-shot timer removes it again and is kept in
			// Service.Timers until it fires.
			base.Insert(0, t);
			TimerCallback callback = new TimerCallback(t,this);
			Timer timer = new Timer(callback.TimerStateCallback, null, (int)new TimeSpan(0, 10, 0).TotalMilliseconds, -1); //default is 10 minutes
			callback.timer = timer;
			Service.Timers.Add(timer);
		}

		class TimerCallback
		{
			public Timer timer;
			public DurationList durations;
			public TimeSpan t;
			public TimerCallback(TimeSpan t, DurationList durations)
			{
				this.t = t;
				this.durations = durations;
				this.timer = null;
			}
			public void TimerStateCallback(Object state)
			{
				Monitor.Enter(typeof(Statistics));
				try
				{
					// This runs on a timer thread, so it takes the same lock as the readers before
					// removing the sample.
					durations.Remove(t);
					Service.Timers.Remove(timer);
					if (timer != null)
						timer.Dispose();
				}
				finally
				{
					Monitor.Exit(typeof(Statistics));
				}
			}
		}
	}
}
