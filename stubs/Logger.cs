// Stand-in for the outside logging library: a console logger.
namespace com.pelvevel.biz.legacy
{
    public class GlobalInitializer
    {
        private static readonly Logger logger = new Logger();

        public static Logger getLogger() => logger;
    }

    public class Logger
    {
        public int Level;

        public void DebugLvl(string function, int level, string message)
        {
            if (level <= Level)
            {
                Console.WriteLine(function + ": " + message);
            }
        }

        public void logException(string function, Exception ex)
        {
            Console.WriteLine(function + ": " + ex);
        }
    }
}
