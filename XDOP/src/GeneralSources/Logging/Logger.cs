using System;
using log4net;
using log4net.Config;

namespace GeneralSources.Logging
{
    /// <summary>
    /// Hands the library's loggers on to log4net.
    /// </summary>
    public static class Logger
    {
        public static ILog GetLogger(Type type)
        {
            return LogManager.GetLogger(type);
        }

        public static ILog GetLogger(string name)
        {
            return LogManager.GetLogger(typeof(Logger).Assembly, name);
        }
    }

    /// <summary>
    /// Configures log4net once from the application's configuration file (its log4net section).
    /// </summary>
    public static class LoggerConfig
    {
        private static readonly object SyncObject = new object();
        private static bool configured;

        public static void configLogger()
        {
            lock (SyncObject)
            {
                if (configured)
                    return;
                configured = true;
                if (!LogManager.GetRepository(typeof(LoggerConfig).Assembly).Configured)
                    XmlConfigurator.Configure(LogManager.GetRepository(typeof(LoggerConfig).Assembly));
            }
        }
    }
}
