using System;

namespace DiagnosticLog
{
    /// <summary>
    /// Writes diagnostic lines with a time stamp to the error output. Level 1 marks an error.
    /// </summary>
    public class Logger
    {
        private static Logger instance;

        public static Logger GetInstance()
        {
            if (instance == null)
            {
                instance = new Logger();
            }
            return instance;
        }

        public void WriteLog(string message, int level)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + (level == 1 ? "ERROR " : "") + message);
        }
    }
}
