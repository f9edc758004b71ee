/*
 * Wraps one log4net logger so callers pass a MessageStatus and text, and Update maps that status
 * to the matching log4net level. The constructor loads log4net settings before fetching the
 * logger, so the logger is ready as soon as construction returns.
 */
namespace ProcessLogTargets
{
    public class ProcessLogToLog4Net
    {
        log4net.ILog L4NLog = null;
        public ProcessLogToLog4Net(byte LogID = 0)
        {
            // Reads log4net settings from the application's configuration file, and does so again
            // for every new instance.
            log4net.Config.XmlConfigurator.Configure();
            L4NLog = log4net.LogManager.GetLogger("");
        }

        public void Close()
        {
        }

        public void Update(MessageStatus status, string messageText)
        {
            switch (status) {
                case MessageStatus.Info:
                    L4NLog.Info(messageText);
                    break;
                case MessageStatus.Debug:
                    L4NLog.Debug(messageText);
                    break;
                case MessageStatus.Error:
                    L4NLog.Error(messageText);
                    break;
                case MessageStatus.Warn:
                    L4NLog.Warn(messageText);
                    break;
                // Any status without its own case is logged at Info.
                default:
                    L4NLog.Info(messageText);
                    break;
            }
        }
    }
}
