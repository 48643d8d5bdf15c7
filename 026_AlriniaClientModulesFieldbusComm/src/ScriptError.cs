/*
 * Holds one script error: its kind, the exception behind it and the source position. Errors can be
 * chained through InnerError, and ToString gives "Id: message".
 */
using System;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script
{
    public class ScriptError
    {
        public ScriptErrorId Id { get; set; }
        /// <summary>
        /// Zero when no position is known. Compile errors fill in the compiler's line and column.
        /// </summary>
        public int ScriptLine { get; set; }
        public int ScriptColumn { get; set; }
        public Exception Exception { get; set; }
        /// <summary>
        /// Link to the previous error in a chain, so one error can carry a whole list of compiler
        /// messages.
        /// </summary>
        public ScriptError InnerError { get; set; }

        public ScriptError(ScriptErrorId id, Exception ex, int line = 0, int column = 0)
        {
            Id = id;
            Exception = ex;
            ScriptLine = line;
            ScriptColumn = column;
        }

        public ScriptError(ScriptError innerError = null)
        {
            InnerError = innerError;
        }

        public ScriptError() { }

        public override string ToString()
        {
            // For example, CompilationError with the message "x" gives "CompilationError: x". A
            // null Exception gives "CompilationError: ".
            return string.Format("{0}: {1}", Id, Exception?.Message);
        }
    }
}
