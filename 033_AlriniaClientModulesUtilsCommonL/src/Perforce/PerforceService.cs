/*
 * Wraps the p4 command-line client by building argument strings and running each one through
 * ProcessService.ExecuteProcess, which returns a (success, output) pair. The instance keeps three
 * pieces of state that later calls read: the executable path, the client name set by
 * ChangeWorkspace, and CurrentChangelist. CurrentChangelist starts as "default" and is replaced by
 * CreateNewChangeList, so the usual order is to create a list, then add, edit or delete files,
 * then submit. A few methods parse p4 text output with regular expressions to get a client root, a
 * changelist number or local file paths.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Alrinia.Client.Modules.Utils.Common.Logic.Process;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Perforce
{
    [PublicAPI]
    public class PerforceService
    {
        /// <summary>
        /// Passed as the executable to every ProcessService call; the default "p4" has no directory
        /// part.
        /// </summary>
        [PublicAPI]
        public string PerforcePath { get; set; } = "p4";
        /// <summary>
        /// Every method whose changelist argument is left null falls back to this value, which is
        /// the literal "default" until CreateNewChangeList stores a number.
        /// </summary>
        [PublicAPI]
        public string CurrentChangelist { get; set; } = "default";
        /// <summary>
        /// Passed to every ProcessService call. When true, any nonzero p4 exit code calls
        /// Environment.Exit(-1) before the method returns, so the methods' failure branches are
        /// reached only when this is false.
        /// </summary>
        [PublicAPI]
        public bool ExitOnError { get; set; } = true;

        /// <summary>
        /// Set only when ChangeWorkspace succeeds, so it stays null after either parameterless
        /// constructor until that call is made.
        /// </summary>
        [PublicAPI]
        public string CurrentClient { get; private set; }

        [PublicAPI]
        public PerforceService(string perforcePath, string p4Client, bool exitOnError = true)
        {
            if (string.IsNullOrEmpty(perforcePath))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(perforcePath));
            }

            PerforcePath = perforcePath;
            ExitOnError = exitOnError;

            // Runs p4 during construction; with exitOnError true, a failed "set" ends the process
            // here.
            ChangeWorkspace(p4Client);
        }

        [PublicAPI]
        public PerforceService(bool exitOnError)
        {
            ExitOnError = exitOnError;
        }

        [PublicAPI]
        public PerforceService()
        {
        }

        [PublicAPI]
        public bool CheckLoginStatus()
        {
            var result = ProcessService.ExecuteProcess(PerforcePath, "login -s", ExitOnError);
            if (!result.success)
            {
                return false;
            }

            // ToLower makes the check case-insensitive, because this text can appear in output
            // that still counts as a success.
            if (result.message.ToLower().Contains("(p4passwd) invalid"))
            {
                return false;
            }
            return true;
        }

        [PublicAPI]
        public (bool success, string message) ChangeWorkspace(string p4Client)
        {
            var result = ProcessService.ExecuteProcess(PerforcePath, $"set P4CLIENT={p4Client}", ExitOnError);
            if (result.success)
            {
                CurrentClient = p4Client;
            }

            return result;
        }

        [PublicAPI]
        public PerforceUserInfos GetCurrentUserInfo()
        {
            var result = ProcessService.ExecuteProcess(PerforcePath, "info", ExitOnError);
            if (!result.success)
            {
                return null;
            }

            // Splitting on each character separately turns CRLF output into empty entries between
            // lines; the prefix searches below simply skip them.
            var lines = result.message.Split(new[]
            {
                '\r',
                '\n'
            });
            return new PerforceUserInfos
            {
                Client = lines.FirstOrDefault(x => x.StartsWith("Client name:"))?.Replace("Client name: ", ""),
                RootPath = lines.FirstOrDefault(x => x.StartsWith("Client root:"))?.Replace("Client root: ", "")
            };
        }

        [PublicAPI]
        public (bool success, string message) CreateNewChangeList(string description)
        {
            // First step prints a change spec with the Files field emptied and the description
            // overridden, without creating anything; the description is escaped because it sits
            // inside double quotes on the command line.
            var result = ProcessService.ExecuteProcess(PerforcePath, $"--field Files= --field Description=\"{EscapeQuotedArgument(description)}\" change -o", ExitOnError);
            if (!result.success)
            {
                return result;
            }

            // Second step feeds that spec back on stdin, so p4 creates a new numbered changelist
            // from it.
            var createResult = ProcessService.ExecuteProcess(PerforcePath, "change -i", ExitOnError, stdInput: result.message);
            if (!createResult.success)
            {
                return createResult;
            }

            // Group 2 is the number; for the output "Change 1234 created." it yields "1234", which
            // then becomes CurrentChangelist.
            var regex = new Regex("(Change)\\s(\\d*)\\s(created)");
            var match = regex.Match(createResult.message);
            if (!match.Success)
            {
                return (false, "unable to create new perforce change list");
            }

            CurrentChangelist = match.Groups[2].Value;
            // On success only an empty message is returned, not the p4 output.
            return (true, "");
        }

        [PublicAPI]
        public string GetChanglistNumberByDescription(string description)
        {
            Console.WriteLine($"Try to find change with description '{description}'");
            // Lists the pending changes of CurrentClient, one per line.
            var result = ProcessService.ExecuteProcess(PerforcePath, $"changes -c {CurrentClient} -s pending", ExitOnError);
            if (!result.success)
            {
                return null;
            }

            Console.WriteLine($"Changes returned '{result.message}'");
            var lines = Regex.Split(result.message, Environment.NewLine).Where(x => !string.IsNullOrWhiteSpace(x)).ToList();
            foreach (var line in lines)
            {
                Console.WriteLine($"Try to find description match with ''(.*)'' on '{line}'");
                // The greedy pattern captures everything between the first and the last apostrophe
                // on the line, so a description that itself contains apostrophes is still taken
                // whole.
                var descriptionMatch = Regex.Matches(line, @"'(.*)'");
                Console.WriteLine($"Match value is '{descriptionMatch[0].Groups[1].Value.Trim()}'");
                // Comparison is exact and case-sensitive after trimming; the first matching line
                // wins.
                if (description == descriptionMatch[0].Groups[1].Value.Trim())
                {
                    Console.WriteLine($"Try to find changelist number with 'Change (.*) on' match on '{line}'");
                    // The lazy pattern stops at the first " on", so a line such as "Change 1234 on
                    // ... 'Build update'" yields "1234".
                    var changelistNumber = Regex.Matches(line, @"Change (.*?) on");
                    Console.WriteLine($"Match value is '{changelistNumber[0].Groups[1].Value.Trim()}'");
                    return changelistNumber[0].Groups[1].Value.Trim();
                }
            }

            return null;
        }

        [PublicAPI]
        public (bool success, string message) Submit(string changelist = null)
        {
            // "-f revertunchanged" has p4 revert files that are unchanged instead of submitting
            // them.
            return ProcessService.ExecuteProcess(PerforcePath, $"submit -c {changelist ?? CurrentChangelist} --parallel=0 -f revertunchanged -i", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) MarkForAdd(string path, string changelist = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(path));
            }

            return ProcessService.ExecuteProcess(PerforcePath, $"add -c {changelist ?? CurrentChangelist} {path}", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) MarkForAdd(string path, string fileType, string modifier, string changelist = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(path));
            }

            // fileType and modifier are joined with no separator, so "binary" and "+l" give "-t
            // binary+l".
            return ProcessService.ExecuteProcess(PerforcePath, $"add -c {changelist ?? CurrentChangelist} -t {fileType}{modifier} {path}", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) MarkForDelete(string path, string changelist = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(path));
            }

            return ProcessService.ExecuteProcess(PerforcePath, $"delete -c {changelist ?? CurrentChangelist} {path}", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) Checkout(string path, string changelist = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(path));
            }

            return ProcessService.ExecuteProcess(PerforcePath, $"edit -c {changelist ?? CurrentChangelist} {path}", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) RevertUnchanged(string changelist = null)
        {
            return ProcessService.ExecuteProcess(PerforcePath, $"revert -a -c {changelist ?? CurrentChangelist}", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) ForceRevert(string changelist = null)
        {
            // The depot-wide "//..." path reverts every file open in that changelist, changed or
            // not.
            return ProcessService.ExecuteProcess(PerforcePath, $"revert -c {changelist ?? CurrentChangelist} //...", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) Opened(string changelist = null)
        {
            return ProcessService.ExecuteProcess(PerforcePath, $"opened -c {changelist ?? CurrentChangelist}", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) RevertUnchanged(string file, string changelist)
        {
            return ProcessService.ExecuteProcess(PerforcePath, $"revert -a -c {changelist ?? CurrentChangelist} {file}", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) RemoveChangeList(string changelist = null)
        {
            // The guard tests CurrentChangelist and stops before running p4 when it is "default".
            if (CurrentChangelist != "default")
            {
                return ProcessService.ExecuteProcess(PerforcePath, $"change -d {changelist ?? CurrentChangelist}", ExitOnError);
            }
            return (false, "'default' changelist cannot be removed!");
        }

        [PublicAPI]
        public (bool success, string message) GetLatestRevision(string path)
        {
            return ProcessService.ExecuteProcess(PerforcePath, $"sync {path}#head", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) Clean(string path)
        {
            return ProcessService.ExecuteProcess(PerforcePath, $"clean {path}", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) GetShotDescription(string changeList)
        {
            return ProcessService.ExecuteProcess(PerforcePath, $"describe -s {changeList}", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) GetPaths(string depotFilePath)
        {
            return ProcessService.ExecuteProcess(PerforcePath, $"where {depotFilePath}", ExitOnError);
        }

        [PublicAPI]
        public (bool success, string message) GetDirs(string depotFilePath)
        {
            return ProcessService.ExecuteProcess(PerforcePath, $"dirs {depotFilePath}", ExitOnError);
        }

        /// <summary>
        /// Returns local paths for files that the described changelist adds, edits or branches; any
        /// failure gives an empty list.
        /// </summary>
        [PublicAPI]
        public (bool success, List<string> files) GetAddedOrEditFiles(string changeList)
        {
            var files = new List<string>();
            var result = GetShotDescription(changeList);
            if (!result.success)
            {
                return (false, files);
            }
            files = GetMatches(result.message);
            return (true, files);
        }

        /// <summary>
        /// Results are concatenated in the order add, edit, branch, and each found file costs one
        /// extra "p4 where" run.
        /// </summary>
        [PublicAPI]
        public List<string> GetMatches(string descr)
        {
            var matchesResult = new List<string>();
            matchesResult.AddRange(GetMatches("add", descr));
            matchesResult.AddRange(GetMatches("edit", descr));
            matchesResult.AddRange(GetMatches("branch", descr));
            return matchesResult;
        }

        private List<string> GetMatches(string end, string descr)
        {
            var matchesResult = new List<string>();
            // Finds file lines of "describe -s" output, such as "... //depot/a.txt#3 edit", which
            // end with the given action word.
            var matches = Regex.Matches(descr, $"... (?<key1>.*?) {end}");
            foreach (var match in matches)
            {
                // Takes the depot path between the leading "... " and the "#" before the revision,
                // e.g. "//depot/a.txt".
                var key = Regex.Matches(match.ToString(), "... (?<key>.*?)#")
                    .Cast<Match>()
                    .Select(x => x.Groups["key"].Value)
                    .First();

                var pathResult = GetPaths(key);
                if (pathResult.success)
                {
                    // "p4 where" prints the depot, client and local paths separated by spaces.
                    var splittedPaths = pathResult.message.Split(' ');
                    if (splittedPaths.Length == 0)
                    {
                        continue;
                    }
                    // The local path is chosen as the first token whose second character is a
                    // colon, a drive-letter path such as "C:\ws\a.txt"; trailing line breaks are
                    // trimmed off.
                    var localResult = splittedPaths.FirstOrDefault(x => x.Length > 1 && x[1] == ':')?.Trim(new[]
                    {
                        '\n',
                        '\r'
                    }).Trim();
                    // Files with no such token, for example when the output holds no drive-letter
                    // path, are skipped.
                    if (localResult == null)
                    {
                        continue;
                    }

                    matchesResult.Add(localResult);
                }
            }
            return matchesResult;
        }

        /// <summary>
        /// Makes a value fit inside a double-quoted Windows command-line argument.
        /// </summary>
        private static string EscapeQuotedArgument(string value)
        {
            if (value == null)
            {
                return null;
            }
            // Backslashes before a quote are doubled and the quote is escaped, so a\" becomes
            // a\\\" and say "hi" becomes say \"hi\".
            var escaped = Regex.Replace(value, "(\\\\*)\"", "$1$1\\\"");
            // Trailing backslashes are doubled so they do not escape the closing quote added
            // around the value: C:\dir\ becomes C:\dir\\.
            return Regex.Replace(escaped, "(\\\\+)\\z", "$1$1");
        }
    }

    /// <summary>
    /// Holds the two values GetCurrentUserInfo reads from "p4 info".
    /// </summary>
    [PublicAPI]
    public class PerforceUserInfos
    {
        [PublicAPI]
        public string Client { get; set; }

        [PublicAPI]
        public string RootPath { get; set; }
    }
}
