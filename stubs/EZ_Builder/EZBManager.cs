// Stand-in for EZ_Builder, the robot host program, which no registry serves: only the log that the
// Textop plug-in writes to.
namespace EZ_Builder
{
    using System;

    public static class EZBManager
    {
        /// <summary>
        /// Writes the formatted line to the console, where the host would show it in its log.
        /// </summary>
        public static void Log(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }
}
