/*
 * Implements the MvvmCross trace interface with overloads that, as shown, return without writing
 * the message. A FormatException caught in the formatted overload is passed to the string overload
 * and to Logger.Instance.
 */
using System;
using Galnolio.MvvmCross.Logger;
using MvvmCross.Logging;

namespace Belvarel.Droid
{
    public class DebugTrace
        : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            try
            {
            }
            catch (FormatException)
            {
                Trace(MvxTraceLevel.Error, tag,
                    "Exception during trace of {0} {1}", level, message);
                Logger.Instance.Error(string.Format("Exception during trace of {0} {1}", level, message));
            }
        }
    }
}
