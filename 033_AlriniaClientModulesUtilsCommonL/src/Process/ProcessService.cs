using System;
using System.Diagnostics;
using System.IO;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Process
{
    public static class ProcessService
    {
        /// <summary>
        /// Runs a program and waits for it. Success means exit code 0 and no timeout. A negative
        /// exit code gives false with nothing written to the console.
        /// </summary>
        public static (bool success, string message) ExecuteProcess(string command, string parameters, bool exitOnError = false, int timeout = 60*1000, string stdInput = null)
        {
            if (string.IsNullOrEmpty(command))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(command));
            }
            // Empty parameters are rejected, so a program cannot be run without arguments.
            if (string.IsNullOrEmpty(parameters))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(parameters));
            }

            // process object, use filename and args as process start parameters
            var proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = command;
            proc.StartInfo.Arguments = parameters;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.RedirectStandardInput = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.UseShellExecute = false;
            proc.Start();
            var errorTask = proc.StandardError.ReadToEndAsync();

            // The stream is closed after writing so the child process sees end of input.
            if (stdInput != null)
            {
                StreamWriter sw = proc.StandardInput;
                sw.Write(stdInput);
                sw.Close();
            }
            else
            {
                proc.StandardInput.Close();
            }

            // get output here, it is synchronized on this thread. Delays and waits will occur. For Async use events to handle this
            var output = proc.StandardOutput.ReadToEnd();
            // ReadToEnd returns only when the process closes stdout, so the timeout covers only
            // the time after that.
            if (!proc.HasExited)
            {
                proc.Refresh();
                if (!proc.WaitForExit(timeout))
                {
                    return (false, output);
                }
            }

            // look for success
            var isSuccess = proc.ExitCode >= 0;
            // Any output added here is what was written after the first read; the combined text is
            // echoed to the console.
            if (proc.ExitCode == 0)
            {
                output += proc.StandardOutput.ReadToEnd();
                Console.WriteLine(output);
            }
            if (proc.ExitCode > 0)
            {
                // Stderr is collected in the background while stdout is read, so neither pipe
                // can fill up and block the child.
                output += errorTask.Result;
                Console.Error.WriteLine(output);
                isSuccess = false;
            }

            if (exitOnError && (proc.ExitCode != 0))
            {
                // Ends the whole host process, not just this call.
                Environment.Exit(-1);
            }

            return (isSuccess, output);
        }
    }
}
