using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models;
using Xunit;

namespace Alrinia.Tests.FieldbusBus
{
    public class ScriptCompilerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "fbscript_" + Guid.NewGuid().ToString("N"));
        private static readonly string[] Assemblies = { "System.dll", "netstandard.dll", ScriptHelper.FieldbusNamespace + ".Script.dll" };

        public ScriptCompilerTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        private string Write(string name, string code)
        {
            var path = Path.Combine(_dir, name + ".cs");
            File.WriteAllText(path, code);
            return path;
        }

        private const string Script = @"//#Signature = none
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models;

namespace Tests.Scripts
{
    public class Square : ScriptModel
    {
        public async Task Main(int value)
        {
            await Task.Yield();
            OutputValue = value * value;
            SendMessage(""done"");
        }
    }
}";

        [Fact]
        public async Task CompiledScript_RunsMain()
        {
            var script = ScriptHelper.CompileFile<ScriptModel>(null, Write("Square", Script), Assemblies, true);
            var messages = new List<object>();
            script.MessageCallback = (s, m) => { messages.Add(m); return true; };

            Assert.False(script.HasError, script.GetErrorText());
            Assert.True(await script.InvokeMethodAsync("Main", 7));
            Assert.Equal(49, script.OutputValue);
            Assert.Equal(new object[] { "done" }, messages);
            Assert.False(script.IsSignatureValid);
        }

        [Fact]
        public async Task CompilerWarning_StillCompiles()
        {
            var script = ScriptHelper.CompileFile<ScriptModel>(null, Write("Square", Script.Replace("await Task.Yield();", "await Task.Yield(); int unused = 1;")), Assemblies, true);

            Assert.False(script.HasError, script.GetErrorText());
            Assert.True(await script.InvokeMethodAsync("Main", 3));
            Assert.Equal(9, script.OutputValue);
        }

        [Fact]
        public void SyntaxError_GivesCompilationErrorWithLine()
        {
            var script = ScriptHelper.CompileFile<ScriptModel>(null, Write("Square", Script.Replace("value * value;", "value * ;")), Assemblies, true);

            Assert.Equal(ScriptErrorId.CompilationError, script.Error.Id);
            Assert.Contains("value * ;", script.GetErrorLine());
        }

        [Fact]
        public void InvalidSignature_IsRefusedUnlessIgnored()
        {
            var script = ScriptHelper.CompileFile<ScriptModel>(null, Write("Square", Script), Assemblies, false);

            Assert.Equal(ScriptErrorId.CompilationError, script.Error.Id);
            Assert.Contains("Signatur", script.GetErrorText());
        }

        [Fact]
        public void MissingFile_IsScriptNotFound()
        {
            var script = ScriptHelper.CompileFile<ScriptModel>(null, Path.Combine(_dir, "nothing.cs"), Assemblies, true);

            Assert.Equal(ScriptErrorId.ScriptNotFound, script.Error.Id);
        }

        [Fact]
        public async Task WaitAsync_CancelledDuringWait_ReturnsFalse()
        {
            var script = new ScriptModel();
            var wait = script.WaitAsync(3000);
            await Task.Delay(250);
            script.Cancel();

            Assert.False(await wait);
        }

        [Fact]
        public async Task MissingMethod_IsRuntimeError()
        {
            var script = ScriptHelper.CompileFile<ScriptModel>(null, Write("Square", Script), Assemblies, true);

            Assert.False(await script.InvokeMethodAsync("Run"));
            Assert.Equal(ScriptErrorId.RuntimeError, script.Error.Id);
        }
    }
}
