// Stands in for MvvmCross.Base's main-thread dispatcher: there is one thread here, so the action runs inline.
using System;

namespace MvvmCross.Base
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action, bool maskExceptions = true);
    }

    public class MvxMainThreadDispatcher : IMvxMainThreadDispatcher
    {
        public bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            try
            {
                action();
            }
            catch (Exception e) when (maskExceptions)
            {
                Console.Error.WriteLine("Exception masked in main thread action: " + e);
            }
            return true;
        }
    }
}
