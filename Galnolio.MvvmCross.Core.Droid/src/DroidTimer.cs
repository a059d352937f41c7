using System;
using System.Timers;

namespace Galnolio.MvvmCross.Core.Droid
{
	/// <summary>
	/// Interval is in milliseconds; OnTick runs on a pool thread.
	/// </summary>
	public class DroidTimer : ITimer
	{
		readonly Timer timer = new Timer();

		public DroidTimer()
		{
			timer.Elapsed += (sender, e) => OnTick?.Invoke();
		}

		public double Interval
		{
			get => timer.Interval;
			set => timer.Interval = value;
		}

		public Action OnTick { get; set; }

		public void Start() => timer.Start();

		public void Stop() => timer.Stop();

		public void Dispose() => timer.Dispose();
	}
}
