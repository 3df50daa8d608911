/*
 * Writes timestamped error lines tagged with the name given at construction to standard error.
 */
using System;

namespace Common.Logger
{
    public class LoggerCenter
    {
        private readonly string m_szName;
        public LoggerCenter(string name)
        {
            m_szName = name;
        }
        /// <summary>
        /// Each line reads as time to the millisecond, then [ERROR], the name and the message.
        /// </summary>
        public void Error(string message)
        {
            Console.Error.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [ERROR] {m_szName}: {message}");
        }
    }
}
