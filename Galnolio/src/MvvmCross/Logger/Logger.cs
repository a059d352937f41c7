/*
 * Writes leveled log lines to standard output through one shared instance; each line holds the
 * local time to the millisecond, the level in brackets and the message.
 */
namespace Galnolio.MvvmCross.Logger
{
    using System;

    public class Logger
    {
        public static Logger Instance { get; } = new Logger();

        public void Info(string message)
        {
            this.Write("INFO", message);
        }

        public void Warning(string message)
        {
            this.Write("WARNING", message);
        }

        public void Error(string message)
        {
            this.Write("ERROR", message);
        }

        private void Write(string level, string message)
        {
            // For example "14:03:07.042 [INFO] started".
            Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} [{level}] {message}");
        }
    }
}
