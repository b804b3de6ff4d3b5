// Replaces the logging, registry and start-up parts of the LotusAPI library, which can't be had.
using System.Collections.Generic;

namespace LotusAPI
{
    public enum LogLevel { Debug, Info, Warn, Error }

    public interface ILogger
    {
        void Write(LogLevel level, string message);
    }

    // Hands each message to every added logger.
    public static class Logger
    {
        static readonly List<ILogger> loggers = new List<ILogger>();

        public static void Add(ILogger logger)
        {
            lock (loggers) loggers.Add(logger);
        }

        public static void Debug(string message) => Write(LogLevel.Debug, message);
        public static void Info(string message) => Write(LogLevel.Info, message);
        public static void Warn(string message) => Write(LogLevel.Warn, message);
        public static void Error(string message) => Write(LogLevel.Error, message);

        static void Write(LogLevel level, string message)
        {
            ILogger[] all;
            lock (loggers) all = loggers.ToArray();
            foreach (var logger in all) logger.Write(level, message);
        }
    }

    public static class Library
    {
        // Nothing in this replacement needs setting up before use.
        public static void Initialize()
        {
        }
    }

    public static class Registry
    {
        // The key under HKCU\Software that holds this application's settings.
        public static string ApplicationName { get; private set; } = "LotusAPI";

        public static void SetApplicationName(string name)
        {
            ApplicationName = name;
        }
    }
}
