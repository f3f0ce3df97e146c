namespace Zentevik.GALNENIA.SpeechExec {
    /// <summary>
    /// Writes a line to System.Diagnostics.Trace for each method entered.
    /// </summary>
    public static class Trace {
        /// <summary>
        /// Writes the class and the method entered.
        /// </summary>
        public static void LogEnter(string className, string methodName) {
            System.Diagnostics.Trace.WriteLine(className + "." + methodName);
        }

        /// <summary>
        /// Writes the class and the method entered, with the arguments formatted by <paramref name="format"/>.
        /// </summary>
        public static void LogEnter(string className, string methodName, string format, params object[] args) {
            System.Diagnostics.Trace.WriteLine(className + "." + methodName + "(" + string.Format(format, args) + ")");
        }
    }
}
