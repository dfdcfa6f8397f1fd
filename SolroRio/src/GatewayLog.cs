/*
 * Maps each GatewayLogLevels value to the NLog method of matching severity, so callers log through
 * Instance.DataLog without handling NLog themselves, although the logger field is public and can
 * be used directly as well.
 */
using NLog;

namespace SolroRio
{
    /// <summary>
    /// The gateway's log: one instance, writing through NLog (logger "SolroRio").
    /// </summary>
    public class GatewayLog
    {
        private static readonly GatewayLog instance = new GatewayLog();

        public readonly Logger logger = LogManager.GetLogger("SolroRio");

        private GatewayLog()
        {
        }

        public static GatewayLog Instance
        {
            get { return instance; }
        }

        public void DataLog(GatewayLogLevels level, string message)
        {
            switch (level)
            {
                case GatewayLogLevels.errFatal:
                    logger.Fatal(message);
                    break;
                case GatewayLogLevels.errError:
                    logger.Error(message);
                    break;
                case GatewayLogLevels.errWarn:
                    logger.Warn(message);
                    break;
                case GatewayLogLevels.logInfo:
                    logger.Info(message);
                    break;
                case GatewayLogLevels.logDebug:
                    logger.Debug(message);
                    break;
                // Any level value not matched above goes to Trace, the lowest NLog level, so an
                // unknown level is still logged rather than dropped.
                default:
                    logger.Trace(message);
                    break;
            }
        }
    }
}
