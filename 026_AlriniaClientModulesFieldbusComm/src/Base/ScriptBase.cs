/*
 * Base class for scripts that run their own methods by name through reflection. InvokeMethod and
 * InvokeMethodAsync look up a public method, defaulting to "Main", and call it on the instance.
 * Any lookup failure or exception is stored in Error rather than thrown. Clear resets the error
 * and the cancellation state, and Cancel, IsCanceled and WaitAsync let a running script be stopped
 * cooperatively. A stopwatch started at construction, trace output tagged with the instance id,
 * and an optional message callback let a host follow each script.
 */
using System;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.IO;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Base
{
    /// <summary>
    /// A pending Error makes both invoke methods and GetMethod return false, so a host must call
    /// Clear before running a script again after a failure.
    /// </summary>
    public class ScriptBase
    {
        //---------------------------------------------------------------------------------------------------

        private readonly int _waitTimeIncremental = 100;
        /// <summary>
        /// Started in the constructor, so TimerValue counts from the moment the script is created
        /// until it is reset or restarted.
        /// </summary>
        private readonly Stopwatch _stopwatch = new Stopwatch();
        /// <summary>
        /// Static, so ids are shared by all script types: the first instance gets 1, the next 2,
        /// and so on.
        /// </summary>
        private static int _idCounter;

        public string ScriptPath { get; set; }
        public string[] ScriptLines { get; set; }
        public Func<ScriptBase, object, bool> MessageCallback { get; set; }
        public string DefaultMethodName => "Main";

        public int IdNumber { get; }
        public string Name { get; }
        public object Result { get; protected set; }
        public ScriptError Error { get; protected set; }
        public bool HasError => Error != null;
        public long TimerValue => _stopwatch.ElapsedMilliseconds;

        /// <summary>
        /// Either a cancelled token, external or internal, or a direct Cancel call counts as
        /// cancelled.
        /// </summary>
        public bool IsCanceled => CancelToken.IsCancellationRequested || _isCanceled;
        public CancellationToken CancelToken { get; private set; }
        private CancellationTokenSource _cancelSource;
        private bool _isCanceled;

        //---------------------------------------------------------------------------------------------------

        public ScriptBase()
        {
            _stopwatch.Start();

            IdNumber = _idCounter = _idCounter + 1;
            // GetType().ToString() gives the full name, for example "A.B.MyScript", and the
            // extension of that string is ".MyScript", which becomes "MyScript" once the dot is
            // trimmed.
            Name = GetType().ToString();
            if(Name.Contains(".")) {
                // .NETCore version shows full 'ScriptName' name
                Name = Path.GetExtension(Name).TrimStart('.');
            }

            DebugWrite($"({IdNumber}) SCRIPT-CONSTRUCTOR - {Name}");  // important to control how many scripts we create and don't delete
        }

        ~ScriptBase()
        {
            DebugWrite($"({IdNumber}) SCRIPT-DESTRUCTOR - {Name}");   // important to control how many scripts we create and don't delete
        }

        public async Task<bool> InvokeMethodAsync(string methodName, params object[] parameters)
        {
            try {
                // The lookup fails both when the method is missing and when an earlier error is
                // still set.
                if(!GetMethod(methodName, out MethodInfo info)) {
                    return false;
                }
                // The target must return a Task: a void method yields null and awaiting it throws,
                // which the catch records as a RuntimeError.
                await (Task)info.Invoke(this, parameters);

                return !HasError;

            } catch(Exception ex) {
                AddError(ScriptErrorId.RuntimeError, ex);
                return false;
            }
        }

        public bool InvokeMethod(string methodName, params object[] parameters)
        {
            try {
                if(!GetMethod(methodName, out MethodInfo info)) {
                    return false;
                }
                info.Invoke(this, parameters);

            } catch(Exception ex) {
                AddError(ScriptErrorId.RuntimeError, ex);
            }

            return !HasError;
        }

        /// <summary>
        /// If no token is given and useInternCancelToken is false, CancelToken keeps its previous
        /// value, while any internal source is disposed.
        /// </summary>
        public void Clear(CancellationToken? token = null, bool useInternCancelToken = false)
        {
            Error = null;
            _isCanceled = false;
            if(_cancelSource != null) {
                _cancelSource.Dispose();
                _cancelSource = null;
            }
            if(token.HasValue) {
                CancelToken = token.Value;
            }
            else if(useInternCancelToken) {
                _cancelSource = new CancellationTokenSource();
                CancelToken = _cancelSource.Token;
            }
        }

        /// <summary>
        /// Sets the flag even without an internal source, so IsCanceled turns true even when the
        /// script runs on an external token.
        /// </summary>
        public void Cancel()
        {
            _isCanceled = true;
            if(_cancelSource != null) {
                _cancelSource.Cancel();
            }
        }

        public void DebugWrite(string message, bool withLineEnd, [CallerMemberName] string callerMethod = "")
        {
            var text = $"[{DateTime.Now:HH:mm:ss.fff}] " +
                        $"[{IdNumber}:{Name}.{callerMethod}] " +
                        $"{message}";

            if(withLineEnd) {
                Trace.WriteLine(text);
            }
            else {
                Trace.Write(text);
            }
        }

        /// <summary>
        /// Forwards callerMethod explicitly, so the trace shows the script's caller and not this
        /// overload.
        /// </summary>
        public void DebugWrite(string message, [CallerMemberName] string callerMethod = "")
        {
            DebugWrite(message, true, callerMethod);
        }

        public string GetErrorText()
        {
            var sb = new StringBuilder();

            // Walks the chain of errors and, for each one, its exception chain. For example, a
            // missing method gives " ==> RuntimeError:  -> 'Main' not found".
            for(var err = Error; err != null; err = err.InnerError) {
                sb.Append($" ==> {err.Id}: ");

                // The position is added only when one is set, because errors made through
                // AddError(errId, ex) carry line and column 0.
                if(err.ScriptLine > 0 || err.ScriptColumn > 0) {
                    sb.Append($"({err.ScriptLine},{err.ScriptColumn}): ");
                }

                for(var ex = err.Exception; ex != null; ex = ex.InnerException) {
                    sb.Append(" -> " + ex.Message);
                }
            }

            return sb.ToString();
        }

        public string GetErrorLine(ScriptError error = null)
        {
            if(error == null) {
                error = Error;
            }
            if(error == null || ScriptLines == null) {
                return string.Empty;
            }

            if(error.ScriptLine > ScriptLines.Length || error.ScriptLine < 1) {
                return string.Empty;
            }
            else {
                return ScriptLines[error.ScriptLine - 1];
            }
        }

        public void AddError(ScriptError err)
        {
            Error = Error == null ? err : new ScriptError(Error);
        }

        public void AddError(ScriptErrorId errId, Exception ex)
        {
            AddError(new ScriptError(errId, ex, 0, 0));
        }

        /// <summary>
        /// Waiting happens in 100 ms steps, and milliseconds is rounded down: 250 gives 2 steps of
        /// about 200 ms, and anything below 100 returns true at once unless cancelled. breakCondition
        /// is checked only after startCondition ms, for example 300 means from the fourth step on.
        /// </summary>
        public async Task<bool> WaitAsync(int milliseconds, Func<bool> breakCondition = null, int startCondition = 0)
        {
            var cnt = milliseconds / _waitTimeIncremental;
            var cntBreak = startCondition / _waitTimeIncremental;

            var doBreak = false;
            for(var i = 0; (i < cnt) && !IsCanceled; i++) {
                // With startCondition 0 the condition is already checked before the first delay.
                // For milliseconds 250 it is checked at about 0 and 100 ms; a true result on the
                // second check returns false after about 100 ms.
                if(i >= cntBreak) {
                    doBreak = IsCanceled || (breakCondition?.Invoke() ?? false);
                }
                else {
                    doBreak = IsCanceled;
                }

                if(doBreak) {
                    break;
                }

                await Task.Delay(_waitTimeIncremental);
            }

            // Returns false if the wait was cut short by the condition or by cancellation.
            // Cancellation before the first step, or between steps, also returns false.
            return !doBreak && !IsCanceled;
        }

        /// <summary>
        /// Blocks the calling thread for the full time and ignores cancellation, unlike WaitAsync.
        /// </summary>
        public void Delay(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Resumes the stopwatch without zeroing it, whereas RestartTimer zeroes and runs it, and
        /// ResetTimer zeroes and stops it.
        /// </summary>
        public void SartTimer()
        {
            _stopwatch.Start();
        }

        public void RestartTimer()
        {
            _stopwatch.Restart();
        }

        public void ResetTimer()
        {
            _stopwatch.Reset();
        }

        public void StopTimer()
        {
            _stopwatch.Stop();
        }

        public void SendMessage(object message, [CallerMemberName] string callerMethod = "")
        {
            DebugWrite($"[SendMessage] {message}", true, callerMethod);
            // The callback's bool result is ignored, and with no callback the message only goes to
            // the trace.
            MessageCallback?.Invoke(this, message);
        }

        private bool GetMethod(string methodName, out MethodInfo methodInfo)
        {
            if(string.IsNullOrEmpty(methodName)) {
                methodName = DefaultMethodName;
            }

            Type type = GetType();
            // Type.GetMethod finds only public methods and throws AmbiguousMatchException for
            // overloaded names, which the invoke methods catch as a RuntimeError.
            methodInfo = type.GetMethod(methodName);
            if(methodInfo == null) {
                AddError(ScriptErrorId.RuntimeError, new InvalidOperationException("'" + methodName + "' not found"));
            }

            return !HasError;
        }

        /// <summary>
        /// Unlike GetMethod it has no default name, and it is not wrapped in a try, so a lookup
        /// exception reaches the caller.
        /// </summary>
        public bool GetProperty(string name, out PropertyInfo info)
        {
            Type type = GetType();
            info = type.GetProperty(name);
            if(info == null) {
                AddError(ScriptErrorId.RuntimeError, new InvalidOperationException("'" + name + "' not found"));
            }

            return !HasError;
        }
    }
}
