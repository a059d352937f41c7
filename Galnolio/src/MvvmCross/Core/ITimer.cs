/*
 * Timer with Interval and OnTick; it is not IDisposable, so using won't accept it.
 */
namespace Galnolio.MvvmCross.Core
{
    using System;

    public interface ITimer
    {
        double Interval { get; set; }

        Action OnTick { get; set; }

        void Start();

        void Stop();

        void Dispose();
    }
}
