using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Compiler
{
    /// <summary>
    /// C# CodeDom provider whose compiler is Roslyn: on .NET (Core) the CodeDom C# provider no
    /// longer compiles (PlatformNotSupportedException), so scripts are compiled in process.
    /// </summary>
    public class RoslynCodeProvider : CodeDomProvider
    {
        private readonly Microsoft.CSharp.CSharpCodeProvider _generatorProvider = new Microsoft.CSharp.CSharpCodeProvider();

        public override string FileExtension => "cs";

#pragma warning disable CS0618, CS0672
        public override ICodeCompiler CreateCompiler() => new RoslynCompiler(_generatorProvider);

        public override ICodeGenerator CreateGenerator() => _generatorProvider.CreateGenerator();
#pragma warning restore CS0618, CS0672

        private class RoslynCompiler : ICodeCompiler
        {
            private readonly CodeDomProvider _generator;

            public RoslynCompiler(CodeDomProvider generator)
            {
                _generator = generator;
            }

            public CompilerResults CompileAssemblyFromDom(CompilerParameters options, CodeCompileUnit compilationUnit)
                => CompileAssemblyFromDomBatch(options, new[] { compilationUnit });

            public CompilerResults CompileAssemblyFromDomBatch(CompilerParameters options, CodeCompileUnit[] compilationUnits)
            {
                var sources = compilationUnits.Select(unit =>
                {
                    var writer = new StringWriter();
                    _generator.GenerateCodeFromCompileUnit(unit, writer, new CodeGeneratorOptions());
                    return writer.ToString();
                }).ToArray();
                return CompileAssemblyFromSourceBatch(options, sources);
            }

            public CompilerResults CompileAssemblyFromFile(CompilerParameters options, string fileName)
                => CompileAssemblyFromFileBatch(options, new[] { fileName });

            public CompilerResults CompileAssemblyFromFileBatch(CompilerParameters options, string[] fileNames)
                => CompileAssemblyFromSourceBatch(options, fileNames.Select(File.ReadAllText).ToArray());

            public CompilerResults CompileAssemblyFromSource(CompilerParameters options, string source)
                => CompileAssemblyFromSourceBatch(options, new[] { source });

            /// <summary>
            /// Compiles against the runtime's platform assemblies (the compiler's default set) plus
            /// each referenced assembly, found as a file, as a loaded assembly or beside the
            /// application; an unknown reference is error CS0006 like the command line compiler.
            /// </summary>
            public CompilerResults CompileAssemblyFromSourceBatch(CompilerParameters options, string[] sources)
            {
                var results = new CompilerResults(options.TempFiles ?? new TempFileCollection());
                var references = new Dictionary<string, MetadataReference>(StringComparer.OrdinalIgnoreCase);
                var platform = ((AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES") as string) ?? string.Empty)
                    .Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var path in platform)
                {
                    references[path] = MetadataReference.CreateFromFile(path);
                }

                foreach (string name in options.ReferencedAssemblies)
                {
                    var path = ResolveReference(name, platform);
                    if (path == null)
                    {
                        results.Errors.Add(new CompilerError(string.Empty, 0, 0, "CS0006", $"Metadata file '{name}' could not be found"));
                        continue;
                    }
                    references[path] = MetadataReference.CreateFromFile(path);
                }
                if (results.Errors.Count > 0)
                {
                    return results;
                }

                var trees = sources.Select(s => CSharpSyntaxTree.ParseText(s)).ToArray();
                var compilation = CSharpCompilation.Create(
                    string.IsNullOrEmpty(options.OutputAssembly) ? "Script_" + Guid.NewGuid().ToString("N") : Path.GetFileNameWithoutExtension(options.OutputAssembly),
                    trees,
                    references.Values,
                    new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, optimizationLevel: options.IncludeDebugInformation ? OptimizationLevel.Debug : OptimizationLevel.Release));

                using (var peStream = new MemoryStream())
                {
                    var emit = compilation.Emit(peStream);
                    foreach (var diagnostic in emit.Diagnostics.Where(d => d.Severity >= DiagnosticSeverity.Warning))
                    {
                        var span = diagnostic.Location.GetLineSpan();
                        results.Errors.Add(new CompilerError(span.Path, span.StartLinePosition.Line + 1, span.StartLinePosition.Character + 1,
                            diagnostic.Id, diagnostic.GetMessage())
                        {
                            IsWarning = diagnostic.Severity == DiagnosticSeverity.Warning
                        });
                    }
                    if (!emit.Success)
                    {
                        return results;
                    }
                    var image = peStream.ToArray();
                    if (options.GenerateInMemory || string.IsNullOrEmpty(options.OutputAssembly))
                    {
                        results.CompiledAssembly = Assembly.Load(image);
                    }
                    else
                    {
                        File.WriteAllBytes(options.OutputAssembly, image);
                        results.PathToAssembly = options.OutputAssembly;
                    }
                }
                return results;
            }

            private static string ResolveReference(string name, string[] platform)
            {
                if (File.Exists(name))
                {
                    return Path.GetFullPath(name);
                }
                var simpleName = name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)
                    ? Path.GetFileNameWithoutExtension(name)
                    : name;
                var loaded = AppDomain.CurrentDomain.GetAssemblies()
                    .FirstOrDefault(a => !a.IsDynamic && !string.IsNullOrEmpty(a.Location)
                                         && string.Equals(a.GetName().Name, simpleName, StringComparison.OrdinalIgnoreCase));
                if (loaded != null)
                {
                    return loaded.Location;
                }
                var fromPlatform = platform.FirstOrDefault(p => string.Equals(Path.GetFileNameWithoutExtension(p), simpleName, StringComparison.OrdinalIgnoreCase));
                if (fromPlatform != null)
                {
                    return fromPlatform;
                }
                var besideApp = Path.Combine(AppContext.BaseDirectory, simpleName + ".dll");
                return File.Exists(besideApp) ? besideApp : null;
            }
        }
    }
}
