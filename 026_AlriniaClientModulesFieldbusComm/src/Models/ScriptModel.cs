/*
 * Holds a script's source, state and host callbacks, and runs the script's own public methods by
 * name through reflection, recording any failure as a ScriptError instead of throwing.
 * InvokeMethodAsync and InvokeMethod find a method with GetMethod, run it and report success as
 * the absence of Error. Error persists between runs, and GetMethod and GetProperty fail while it
 * is set, so Clear must be called before reuse; Clear also chooses the token that IsCanceled and
 * WaitAsync watch. Host code observes the script through CmdCallbackAsync, MessageCallback and
 * SetCallback, and Get/Set keep property values in UserValues.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices; 
using System.Threading;
using System.Threading.Tasks;
using System.Text;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models
{
    public class ScriptModel
    {
        /// <summary>
        /// Shared by every instance and bumped in the constructor, so IdNumber starts at 1 and each
        /// new object gets the next number.
        /// </summary>
        private static int _idCounter = 0;
        /// <summary>
        /// Step size of WaitAsync in milliseconds; waits are rounded down to whole steps and
        /// cancellation is checked once per step.
        /// </summary>
        private readonly int _waitTimeIncremental = 100;
        private readonly Stopwatch _stopwatch = new Stopwatch();

        private CancellationTokenSource _cancelSource = null;
        private bool _isCanceled = false;
        
        public string ScriptPath { get; set; } = null;
        public string ScriptContent { get; set; } = null;
        public string ScriptSignature { get; set; } = null;
        public string[] ScriptLines { get; set; } = null;

        public object InputValue { get; set; } = null;

        public Dictionary<string, object> UserValues { get; set; } = new Dictionary<string, object>();

        public Func<ScriptModel, string, Task<bool>> CmdCallbackAsync { get; set; } = null;
        public Func<ScriptModel, object, bool> MessageCallback { get; set; } = null;
        /// <summary>
        /// SetCallback(this, "property", value);
        /// </summary>
        public Func<ScriptModel, string, object, object> SetCallback { get; set; } = null;

        public bool IsResource { get; set; } = false;

        public bool IsSignatureValid { get; set; } = false;

        public bool IsLanguageGerman { get; set; } = false;

        public string DefaultMethodName => "Main";

        public int IdNumber { get; } = 0;

        public string Name { get; } = null;

        public object OutputValue { get; protected set; } = null;

        public ScriptError Error { get; protected set; } = null;

        public bool HasError => Error != null;

        public long TimerValue => _stopwatch.ElapsedMilliseconds;

        /// <summary>
        /// CancelToken is default until Clear assigns it, and a default token never reports
        /// cancellation, so before that only Cancel's flag counts.
        /// </summary>
        public bool IsCanceled => CancelToken.IsCancellationRequested || _isCanceled;

        public bool IsRunning { get; set; } = false;

        public CancellationToken CancelToken { get; private set; }
                
        public long SplitTimerValue { get; set; } = 0;

        public ScriptModel()
        {
            IdNumber = ++_idCounter;
            // ToString gives the full type name, and GetExtension keeps the text after the last
            // dot, e.g. "A.B.MyScript" becomes "MyScript".
            Name = GetType().ToString();
            if (Name.Contains("."))
            {
                Name = Path.GetExtension(Name).TrimStart('.');
            }
            DebugWrite($"({IdNumber}) SCRIPT-CONSTRUCTOR - {Name}");
        }

        ~ScriptModel()
        {
            DebugWrite($"({IdNumber}) SCRIPT-DESTRUCTOR - {Name}");
        }

        public virtual void PreInit()
        {
        }

        public async Task<bool> MainAsync()
        {
            return await InvokeMethodAsync("Main");
        }

        public async Task<bool> InvokeMethodAsync(string methodName, params object[] parameters)
        {
            try
            {
                if (!GetMethod(methodName, out MethodInfo m))
                {
                    return false;
                }

                IsRunning = true;
                // The found method must return a Task; the result is cast and awaited, and any
                // exception thrown through reflection lands in the catch below.
                await (Task)m.Invoke(this, parameters);
                // A run also counts as failed when the script recorded an error through AddError
                // without throwing.
                return !HasError;
            }
            catch (Exception ex)
            {
                AddError(ScriptErrorId.RuntimeError, ex);
                return false;
            }
            finally
            {
                IsRunning = false;
            }
        }

        public bool InvokeMethod(string methodName, params object[] parameters)
        {
            try
            {
                if (!GetMethod(methodName, out MethodInfo m))
                {
                    return false;
                }

                IsRunning = true;
                // The method's return value is ignored; success depends only on Error being unset.
                m.Invoke(this, parameters);
                return !HasError;
            }
            catch (Exception ex)
            {
                AddError(ScriptErrorId.RuntimeError, ex);
                return false;
            }
            finally
            {
                IsRunning = false;
            }
        }

        /// <summary>
        /// clear cancel token
        /// </summary>
        /// <param name="token">use token or next line (useInternCancelToken = true) for 'Cancel()'</param>
        public void Clear(CancellationToken? token = null, bool useInternCancelToken = false)
        {
            // Resets the error and the cancel flag so the lookups in GetMethod and GetProperty can
            // succeed again.
            Error = null;
            _isCanceled = false;
            if (_cancelSource != null)
            {
                // The internal source is disposed before a new token is chosen; with neither a
                // token nor useInternCancelToken, CancelToken keeps its previous value.
                _cancelSource.Dispose();
                _cancelSource = null;
            }
            if (token != null)
            {
                // use given Token
                CancelToken = (CancellationToken)token;
            } 
            else if (useInternCancelToken)
            {
                _cancelSource = new CancellationTokenSource();
                CancelToken = _cancelSource.Token;
            }
        }

        public virtual void Dispose()
        {
            // Cancel runs first so any internal source is signalled before Clear disposes it.
            Cancel();
            Clear();
            ResetTimer();
        }

        public void Cancel()
        {
            _isCanceled = true;
            _cancelSource?.Cancel();
        }

        public void DebugWrite(string message, bool withLineEnd, [CallerMemberName] string callerMethod = "")
        {
            // Each line carries the time, the instance number and name, and the calling member
            // taken from CallerMemberName.
            var text = $"[{DateTime.Now:HH:mm:ss.fff}] [{IdNumber}:{Name}.{callerMethod}] {message}";
            if (withLineEnd)
            {
                Info.WriteLine(text);
                return;
            }
            Info.Write(text);
        }

        public void DebugWrite(string message, [CallerMemberName] string callerMethod = "")
        {
            DebugWrite(message, true, callerMethod);
        }

        public string GetErrorText()
        {
            var text = new StringBuilder();
            // Walks the chain of errors through InnerError, and for each one the chain of
            // exceptions, e.g. " ==> RuntimeError:  -> msg" for one error whose line and column
            // are both 0.
            for (var error = Error; error != null; error = error.InnerError)
            {
                text.Append($" ==> {error.Id}: ");
                if (error.ScriptLine > 0 || error.ScriptColumn > 0)
                {
                    text.Append($"({error.ScriptLine},{error.ScriptColumn}): ");
                }

                for (var ex = error.Exception; ex != null; ex = ex.InnerException)
                {
                    text.Append(" -> " + ex.Message);
                }
            }
            return text.ToString();
        }

        public string GetErrorLine(ScriptError error = null)
        {
            if (error == null)
            {
                error = Error;
            }

            if (error == null || ScriptLines == null)
            {
                return string.Empty;
            }

            if (error.ScriptLine > ScriptLines.Length || error.ScriptLine < 1)
            {
                return string.Empty;
            }
            return ScriptLines[error.ScriptLine - 1];
        }

        public void AddError(ScriptError err)
        {
            // The first error is stored as given; when one already exists, the new value is built
            // from the existing Error through the one-argument constructor.
            Error = Error == null ? err : new ScriptError(Error);
        }

        public void AddError(ScriptErrorId errId, Exception ex)
        {
            AddError(new ScriptError(errId, ex, 0, 0));
        }

        public async Task<bool> WaitAsync(int milliseconds, Func<bool> breakCondition = null, int startCondition = 0)
        {
            // Example: 1000 ms with startCondition 300 gives 10 steps, and breakCondition is only
            // consulted from the fourth step, so it is ignored for the first 300 ms.
            var cnt = milliseconds / _waitTimeIncremental;
            var cntBreak = startCondition / _waitTimeIncremental;
            // Set before the loop so that a wait shorter than one step, where cnt is 0, still
            // returns false when already canceled.
            var doBreak = IsCanceled;

            for (var i = 0; i < cnt && !IsCanceled; i++)
            {
                if (i >= cntBreak)
                {
                    doBreak = IsCanceled || breakCondition != null && breakCondition();
                }
                else
                {
                    doBreak = IsCanceled;
                }

                if (doBreak)
                {
                    break;
                }

                await Task.Delay(_waitTimeIncremental);
            }

            // True only if the full time passed without the break condition or a cancel.
            return !doBreak && !IsCanceled;
        }

        public async Task<bool> WaitAsync(int milliseconds, string message)
        {
            // Returns before sending the message, so a canceled script posts nothing.
            if (IsCanceled)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(message))
            {
                SendMessage(message);
            }
            return await WaitAsync(milliseconds);
        }

        public void Delay(int milliseconds)
        {
            // Blocks the calling thread and does not watch cancellation, unlike WaitAsync.
            Thread.Sleep(milliseconds);
        }

        public void StartTimer()
        {
            // Resumes without zeroing, so elapsed time adds up across Start and Stop pairs.
            _stopwatch.Start();
        }

        public void RestartTimer()
        {
            SplitTimerValue = 0;
            _stopwatch.Restart();
        }

        public void ResetTimer()
        {
            SplitTimerValue = 0;
            _stopwatch.Reset();
        }

        public void StopTimer()
        {
            _stopwatch.Stop();
        }

        public async Task<bool> SendCmdAsync(string cmd)
        {
            // Without a registered callback the command counts as not sent.
            return CmdCallbackAsync != null && await CmdCallbackAsync(this, cmd);
        }

        public void SendMessage(object message, [CallerMemberName] string callerMethod = "")
        {
            DebugWrite($"[SendMessage] {message}", true, callerMethod);
            MessageCallback?.Invoke(this, message);
        }

        public bool GetPropertyValue(string name, out object value, bool ignoreError = false)
        {
            value = null;
            if (!GetProperty(name, out PropertyInfo prop, ignoreError))
            {
                return false;
            }

            // Only reached when GetProperty succeeded, so prop is not null here.
            value = prop.GetValue(this);
            return true;
        }

        public bool SetPropertyValue(string name, ref object value)
        {
            return ScriptHelper.SetPropertyValue(this, name, ref value);
        }

        public bool SetPropertyValue(string name, object value)
        {
            return SetPropertyValue(name, ref value);
        }

        /// <summary>
        /// get value (and create on demand)
        /// </summary>
        protected object Get([CallerMemberName] string propertyName = null)
        {
            // A cached value wins, so the reflection lookup below happens only on the first read
            // of each name.
            if (UserValues.ContainsKey(propertyName))
            {
                return UserValues[propertyName];
            }

            object value = null;
            if (!GetProperty(propertyName, out PropertyInfo prop, true))
            {
                // When the name matches no public property the integer 0 is returned and nothing
                // is cached.
                return 0;
            }

            // Value types get their default, e.g. 0 for int, so an unset numeric property reads as
            // 0; reference types stay null.
            if (prop.PropertyType.IsValueType)
            {
                // create on demand
                value = Activator.CreateInstance(prop.PropertyType);
            }

            // Going through Set caches the created value and also fires SetCallback on first read.
            return Set(value, propertyName);
        }

        /// <summary>
        /// set value
        /// </summary>
        protected object Set(object value, [CallerMemberName] string propertyName = null)
        {
            UserValues[propertyName] = value;
            // SetCallback's return value is discarded; the stored value is what the caller gets
            // back.
            SetCallback?.Invoke(this, propertyName, value);
            return value;
        }

        private bool GetMethod(string methodName, out MethodInfo methodInfo)
        {
            // set default
            if (string.IsNullOrEmpty(methodName))
            {
                // An empty name falls back to Main.
                methodName = DefaultMethodName;
            }

            // get detail
            var t = GetType();
            // Only public methods are found; an overloaded name makes GetMethod throw, which the
            // invoking method catches and records.
            methodInfo = t.GetMethod(methodName);
            if (methodInfo == null)
            {
                AddError(ScriptErrorId.RuntimeError, new InvalidOperationException(GetText(Text.NotFound) + ": '" + methodName + "'"));
            }
            // Returns false if any error is set, including one left from an earlier run, not only
            // when this lookup failed.
            return !HasError;
        }

        public bool GetProperty(string name, out PropertyInfo info, bool ignoreError = false)
        {
            var t = GetType();
            info = t.GetProperty(name);
            if (ignoreError)
            {
                // With ignoreError the result depends only on the lookup and no error is recorded.
                return info != null;
            }

            if (info == null)
            {
                AddError(ScriptErrorId.RuntimeError, new InvalidOperationException(GetText(Text.NotFound) + ": '" + name + "'"));
            }
            return !HasError;
        }

        protected class TextKeys
        {
            /// <summary>
            /// Each entry pairs a German and an English text; GetText picks one by
            /// IsLanguageGerman.
            /// </summary>
            public TxDef NotFound = new TxDef("Nicht gefunden", "Not found");
            public TxDef Device = new TxDef("Steuerung", "Device");
            public TxDef Address = new TxDef("Adresse", "Address");
            public TxDef Stop = new TxDef("Stopp", "Stop");
        }

        protected class TxDef
        {
            public TxDef(string germanText, string englishText)
            {
                de = germanText;
                en = englishText;
            }

            public string de;
            public string en;
        }

        protected TextKeys Text = new TextKeys();

        protected string GetText(object textId, object alternativeText = null)
        {
            if (textId == null)
            {
                return null;
            }

            if (textId is TxDef txDef)
            {
                return IsLanguageGerman ? txDef.de : txDef.en;
            }

            // Any other object is used through ToString, so plain strings pass through unchanged.
            var result = textId.ToString();
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            // Falls back to alternativeText only when the text is empty; a null alternative ends
            // the recursion with null.
            return GetText(alternativeText); // rekursiv
        }
    }
}
