/*
 * Loads, signature-checks and compiles C# script files into ScriptModel instances at runtime, with
 * a few file and reflection helpers. CompileFile resolves the path with CheckFilePath (script
 * folder, full path or embedded resource), reads non-empty lines with GetInputCode, checks the
 * signature with ExchangeSignature and hands the lines to CompileCode, which reads //# header
 * directives, compiles in memory and creates the class named namespace.filename. Compile failures
 * are not thrown but returned as a new T carrying a ScriptError, so callers test HasError.
 * OpenScriptForEdit relies on the ScriptPath, ScriptContent, IsResource and IsSignatureValid
 * values CompileFile stores.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script
{
    public static class ScriptHelper
    {
        /// <summary>
        /// _signatureKey marks the signature line: GetInputCode reads the value after it and
        /// ExchangeSignature rewrites lines with it as prefix. _suaheli is put in place of the
        /// signature before hashing, and _signatureCode prefixes every accepted signature.
        /// </summary>
        static string _signatureKey = "//#Signature = ";
        static string _suaheli = "SIGNATURE_SALT_PLACEHOLDER";
        static string _signatureCode = "FB2305";


        public static string DefaultFolderFieldbusScriptPath
        {
            // Scripts given by bare file name are resolved against this folder by CheckFilePath,
            // OpenScriptForEdit and CopyFileToDefaultFolder.
            get => Path.Combine(Fieldbus.Fieldbus.DefaultFolderFieldbusPath, "Scripts");
        }

        public static string ApplicationFolderFieldbusScriptPath
        {
            get => Path.Combine(AppContext.BaseDirectory, "Scripts");
        }

        public static string FieldbusNamespace
        {
            get => "Alrinia.Client.Modules.Fieldbus.Common.Logic";
        }

        /// <summary>
        /// Compiles the lines into an in-memory library and creates the class named instanceName,
        /// which must derive from T. classInstance is never null on return, because each failure
        /// path puts a new T with the error there; the result is true only if that instance has no
        /// error.
        /// </summary>
        public static bool CompileCode<T>(List<string> codeLines, out T classInstance, string instanceName, string[] assemblies) where T : ScriptModel, new()
        {
            classInstance = null;

            var codeProvider = new Compiler.RoslynCodeProvider(); // CodeDom C# compiling is not supported on .NET
            var parameters = new CompilerParameters();
            try
            {
                // Directives are read only from the leading comment block: the first non-empty
                // line not starting with // ends the scan, so //# lines after code are not seen.
                // Example: "//#Assembly = System.Runtime.Serialization" splits on '=' and adds
                // "System.Runtime.Serialization". //#ClearAssemblies drops the caller's list
                // wherever it appears, while references from the header stay.
                foreach (var item in codeLines)
                {
                    string line = item.Trim();
                    if (!string.IsNullOrEmpty(line))
                    {
                        if (line.StartsWith("//#Assembly"))
                        {
                            var h = line.Split(new char[] { '=' });
                            if (h.Length >= 2)
                                parameters.ReferencedAssemblies.Add(h[1].Trim());
                        }
                        else if (line.StartsWith("//#ClearAssemblies"))
                        {
                            assemblies = null;
                        }
                        else if (!line.StartsWith("//"))
                            break;
                    }

                }
                // Set defined assemblies
                if (assemblies != null)
                {
                    foreach (var assembly in assemblies)
                    {
                        parameters.ReferencedAssemblies.Add(assembly);
                    }
                }
            }
            catch (Exception)
            { }

            try
            {
                // "/t:library" builds a library, so the script needs no entry point;
                // GenerateInMemory asks for an in-memory assembly.
                parameters.CompilerOptions = "/t:library";
                parameters.GenerateInMemory = true;

                // GetInputCode drops blank lines, so compiler line numbers count only the
                // non-empty lines, not the lines of the file on disk.
                var code = string.Join("\n", codeLines);
                // Compile code
                var result = codeProvider.CompileAssemblyFromSource(parameters, code);

                if (result.Errors.HasErrors)
                {
                    // Each non-warning error wraps the previous one through InnerError, so the
                    // last error reported is the outer one and the first is innermost.
                    ScriptError error = null;
                    foreach (CompilerError item in result.Errors)
                    {
                        if (item.IsWarning)
                            continue;
                        error = new ScriptError(ScriptErrorId.CompilationError, new InvalidOperationException(item.ErrorText), item.Line, item.Column)
                        {
                            InnerError = error
                        };
                    }
                    classInstance = GetNewInstance<T>(error);
                    // This throw only jumps to the catch; classInstance is already set there, so
                    // the catch keeps this instance with its line and column instead of replacing
                    // it.
                    throw new Exception("dummy");
                }
                var assembly = result.CompiledAssembly;
                if (assembly == null)
                    throw new InvalidOperationException("Compile error");

                // Create instance
                object classobj = assembly.CreateInstance(instanceName);
                // CreateInstance returns null when no public type has exactly this name, for
                // example when class and file name differ.
                if (classobj == null)
                    throw new InvalidOperationException("Can't create assembly instance");

                // check for T derived class
                classInstance = classobj as T;

                // The class exists but does not derive from T; the catch then builds a plain T
                // holding this ArgumentException.
                if (classInstance == null)
                    throw new ArgumentException(string.Format("Class '{0}' is not dervied from '{1}'", classobj.GetType(), typeof(T)));
            }
            catch (Exception ex)
            {
                if (classInstance == null)
                {
                    classInstance = GetNewInstance<T>(ScriptErrorId.CompilationError, ex);
                }
            }
            // ScriptLines is set on every outcome, error instances included, so the source stays
            // available.
            classInstance.ScriptLines = codeLines.ToArray();
            return !classInstance.HasError;
        }

        /// <summary>
        /// Compile the file of 'filePath'
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="dirPath"></param>
        /// <param name="fileName"></param>
        /// <param name="assemblies"></param>
        /// <param name="ignoreSignature"></param>
        /// <returns></returns>
        public static T CompileFile<T>(Assembly assembly, string dirPath, string fileName, string[] assemblies, bool ignoreSignature) where T : ScriptModel, new()
        {
            // Order: resolve the path, read lines, check the signature, compile, then attach
            // metadata. Resource scripts and ignoreSignature skip the signature enforcement, but
            // IsSignatureValid still records the result. Errors are read from the instance, not
            // from CompileCode's return value; ScriptPath is set except when CheckFilePath fails.
            T classInstance; // Script instance
            if (!CheckFilePath<T>(assembly, dirPath, fileName, out string fullPath, out bool isResource, out T errorInstance))
                return errorInstance;

            fileName = Path.GetFileName(fullPath);
            // A resource keeps only its name and a null directory, so GetInputCode looks it up in
            // the assembly instead of on disk.
            dirPath = isResource ? null : Path.GetDirectoryName(fullPath);

            try
            {
                // load statements
                var code = GetInputCode(assembly, dirPath, fileName, isResource, out string nameSpace, out string contents, out string signature);

                // Check signature
                contents = ExchangeSignature(contents, signature, out bool signatureOk);
                if (!isResource && !ignoreSignature && !signatureOk)
                    throw new InvalidOperationException("Ungueltige Signatur in der Skriptdatei: " + fullPath);

                var filename = Path.GetFileNameWithoutExtension(fileName);
                // Example: FieldbusDemoScript.cs with "namespace Fieldbus.ScriptCompiler" gives
                // "Fieldbus.ScriptCompiler.FieldbusDemoScript". Without a namespace line nameSpace
                // is null and the name starts with ".".
                var instanceName = nameSpace + "." + filename;

                CompileCode(code, out classInstance, instanceName, assemblies);
                classInstance.ScriptContent = contents;
                classInstance.ScriptSignature = signature;
                classInstance.IsSignatureValid = signatureOk;
                classInstance.IsResource = isResource;
            }
            catch (Exception ex)
            {
                classInstance = GetNewInstance<T>(ScriptErrorId.CompilationError, ex);
            }
            classInstance.ScriptPath = fullPath;
            return classInstance;
        }

        /// <summary>
        /// Compile the 'filePath'
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="filePath"></param>
        /// <param name="assemblies"></param>
        /// <param name="ignoreSignature"></param>
        /// <returns></returns>
        public static T CompileFile<T>(Assembly assembly, string filePath, string[] assemblies, bool ignoreSignature) where T : ScriptModel, new()
        {
            // Passing filePath as fileName with a null directory lets CheckFilePath decide between
            // a bare name and a full path.
            return CompileFile<T>(assembly, null, filePath, assemblies, ignoreSignature);
        }

        /// <summary>
        /// Compile the file of 'filePath' async
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="dirOrFilePath"></param>
        /// <param name="filePathOrName"></param>
        /// <param name="assemblies"></param>
        /// <param name="ignoreSignature"></param>
        /// <returns></returns>
        public static async Task<T> CompileFileAsync<T>(Assembly assembly, string dirOrFilePath, string filePathOrName, string[] assemblies, bool ignoreSignature) where T : ScriptModel, new()
        {
            // Runs the synchronous compile on a thread-pool thread so reading and compiling do not
            // block the caller; the result is the instance CompileFile returns.
            T classInstance = null;
            await Task.Run(() =>
            {
                classInstance = CompileFile<T>(assembly, dirOrFilePath, filePathOrName, assemblies, ignoreSignature);
            });
            return classInstance;
        }



        public static List<string> GetInputCode(Assembly assembly, string fileDirectory, string fileName, bool isResource, out string nameSpace, out string contents, out string signature)
        {
            // Passing a null list sets getName, so namespace, contents and signature are extracted
            // too.
            return GetInputCode(assembly, fileDirectory, fileName, isResource, out nameSpace, null, out contents, out signature);
        }

        static List<string> GetInputCode(Assembly assembly, string fileDirectory, string fileName, bool isResource, out string nameSpace, List<string> sb, out string contents, out string signature)
        {
            // getName is true only when no list is passed; a passed list gets lines appended while
            // namespace and signature stay unset.
            bool getName = sb == null;
            nameSpace = null;
            contents = null;
            signature = string.Empty;

            if (getName)
                sb = new List<string>();

            var path = fileDirectory == null ? fileName : Path.Combine(fileDirectory, fileName);
            // A missing resource gives an empty string and so an empty list, while a missing file
            // on disk throws from File.ReadAllText to the caller.
            var text = isResource ? GetTextFromResource(assembly, path) : File.ReadAllText(path);

            using (StringReader sr = new StringReader(text))
            {
                try
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        var s = line.Trim();
                        if (!string.IsNullOrEmpty(s))
                        {
                            if (getName)
                            {
                                // NameSpace
                                if (s.StartsWith("namespace"))
                                {
                                    // Example: "namespace Fieldbus.ScriptCompiler" splits on
                                    // spaces into two parts, giving "Fieldbus.ScriptCompiler";
                                    // with several namespace lines the last one wins.
                                    var data = s.Split(new char[] { ' ' });
                                    if (data.Length < 2)
                                        continue;
                                    nameSpace = data[1].Trim();
                                }
                                else if (s.StartsWith(_signatureKey))
                                {
                                    // The value is the text between the first and second '=',
                                    // trimmed.
                                    var data = s.Split(new char[] { '=' });
                                    if (data.Length >= 2)
                                        signature = data[1].Trim();
                                }
                                // contents is the full original text with blank lines, and stays
                                // null if the text has no non-empty line.
                                contents = text;
                            }
                            // Lines are kept untrimmed, but blank and whitespace-only lines are
                            // dropped.
                            sb.Add(line);
                        }
                    }
                }
                catch (Exception)
                { }

                return sb;
            }
        }

        /// <summary>
        /// Returns the params array as is, so callers can write a list of arguments where an
        /// object[] is needed.
        /// </summary>
        public static object[] GetParameters(params object[] parameters)
        {
            return parameters;
        }


        /// <summary>
        /// Returns null on success, or a ScriptError when the file can't be written or the editor
        /// can't start. Resource scripts are edited as a file of the same name in the default
        /// script folder.
        /// </summary>
        public static ScriptError OpenScriptForEdit(ScriptModel script, string openWith = null)
        {
            string path = script.ScriptPath;
            if (script.IsResource)
            {
                path = Path.Combine(DefaultFolderFieldbusScriptPath, script.ScriptPath);
            }

            try
            {
                // create file
                if (!File.Exists(path) || !script.IsSignatureValid)
                {
                    // The file is written from ScriptContent when missing or when the signature
                    // was not valid; ScriptContent then holds the text ExchangeSignature returned,
                    // with the computed value in the signature line.
                    if (script.ScriptContent == null)
                        return new ScriptError(ScriptErrorId.ScriptNotFound, new InvalidOperationException(path), 0, 0);
                    File.WriteAllText(path, script.ScriptContent);
                }

                // Without openWith the shell opens the file with its associated program; otherwise
                // openWith is started with the quoted path as argument.
                if (string.IsNullOrEmpty(openWith))
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path) { UseShellExecute = true });
                else
                    System.Diagnostics.Process.Start(openWith, "\"" + path + "\"");
            }
            catch (Exception ex)
            {
                return new ScriptError(ScriptErrorId.RuntimeError, ex, 0, 0);
            }
            return null;
        }

        public static void CopyFileToDefaultFolder(string filePath)
        {
            // Only the file name is kept, so the copy overwrites a same-named script in the
            // default folder; exceptions are not caught here.
            var destFile = Path.Combine(DefaultFolderFieldbusScriptPath, Path.GetFileName(filePath));

            File.Copy(filePath, destFile, true);
        }

        public static bool WriteToFile(string filePath, string content)
        {
            try
            {
                // GetDirectoryName gives null for a null or root path; for a bare file name it
                // gives an empty string, so CreateDirectory throws and the method returns false.
                var path = Path.GetDirectoryName(filePath);
                if (path == null)
                    return false;

                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                File.WriteAllText(filePath, content);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Value-type properties yield their default, e.g. 0 for int or false for bool; a missing
        /// or reference-type property yields boxed int 0.
        /// </summary>
        public static object GetDefaultPropertyValue(Type classType, string propertyName)
        {
            var p = classType.GetProperty(propertyName);
            if (p != null && p.PropertyType.IsValueType)
            {
                return Activator.CreateInstance(p.PropertyType);
            }
            return 0;
        }
        /// <summary>
        /// value is passed by ref so the caller gets back the converted value that was stored;
        /// false when the property is missing or conversion fails.
        /// </summary>
        public static bool SetPropertyValue(object srcClass, string propertyName, ref object value)
        {
            var p = srcClass.GetType().GetProperty(propertyName);
            if (p == null)
                return false;

            // converte value
            if (!ConvertValue(p.PropertyType, ref value))
                return false;

            p.SetValue(srcClass, value);
            return true;
        }

        /// <summary>
        /// Converts value in place by destinationType's TypeCode; value must not be null, as its
        /// type is read first. Example: Int32 with "42" gives 42, while "abc" raises
        /// FormatException, caught as false. Types without a case, such as Char, DateTime or SByte,
        /// also give false.
        /// </summary>
        public static bool ConvertValue(Type destinationType, ref object value)
        {
            if (destinationType == value.GetType())
                return true; // already ok

            if (destinationType != value.GetType())
            {
                try
                {
                    switch (Type.GetTypeCode(destinationType))
                    {
                        case TypeCode.String: value = Convert.ToString(value); break;
                        case TypeCode.Boolean: value = Convert.ToBoolean(value); break;

                        case TypeCode.Byte: value = Convert.ToByte(value); break;
                        case TypeCode.Int16: value = Convert.ToInt16(value); break;
                        case TypeCode.Int32: value = Convert.ToInt32(value); break;
                        case TypeCode.Int64: value = Convert.ToInt64(value); break;
                        case TypeCode.UInt16: value = Convert.ToUInt16(value); break;
                        case TypeCode.UInt32: value = Convert.ToUInt32(value); break;
                        case TypeCode.UInt64: value = Convert.ToUInt64(value); break;

                        case TypeCode.Double: value = Convert.ToDouble(value); break;
                        case TypeCode.Decimal: value = Convert.ToDecimal(value); break;
                        case TypeCode.Single: value = Convert.ToSingle(value); break;

                        default: return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        // PRIVATE

        static T GetNewInstance<T>(ScriptError error) where T : ScriptModel, new()
        {
            // The new() constraint lets an error-carrying T be built through its parameterless
            // constructor.
            var script = new T();
            script.AddError(error);
            return script;
        }
        /// <summary>
        /// Defaults give a CompilationError with no exception at position 0,0.
        /// </summary>
        static T GetNewInstance<T>(ScriptErrorId error = ScriptErrorId.CompilationError, Exception ex = null) where T : ScriptModel, new()
        {
            return GetNewInstance<T>(new ScriptError(error, ex, 0, 0));
        }

        /// <summary>
        /// FilePath and filename might be full path or only filename or only path
        /// if only filename, then it will be combined with default script path.
        /// After that it will be checked whether it's a designated file path or assembly resource path
        /// </summary>
        /// <param name="assembly">null or assebmly object</param>
        /// <param name="filePath">full file path or path</param>
        /// <param name="fileName"></param>
        /// <param name="fullPath">full file path</param>
        /// <param name="isResource">TRUE, if path is assembly path</param>
        /// <param name="script">error script, when method return FALSE</param>
        /// <returns>TRUE: If file path is valid</returns>
        static bool CheckFilePath<T>(Assembly assembly, string filePath, string fileName, out string fullPath, out bool isResource, out T script) where T : ScriptModel, new()
        {
            // If both parts are set they are combined; otherwise the non-empty one is used, and
            // both empty end in ScriptNotFound.
            var path = string.Empty;
            fullPath = string.Empty;
            bool isValid = false;
            isResource = false;
            script = null;

            if (!string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(fileName))
                path = Path.Combine(filePath, fileName);
            else if (string.IsNullOrEmpty(filePath))
                path = fileName;
            else if (string.IsNullOrEmpty(fileName))
                path = filePath;

            if (!string.IsNullOrEmpty(path))
            {
                fullPath = path;
                // A path without '\' or '/' is a bare name, looked up first in the default script
                // folder and then among resource names. Example: "FieldbusDemoScript.cs" absent
                // from the folder but embedded keeps fullPath "FieldbusDemoScript.cs" and sets
                // isResource.
                if (!path.Contains("\\") && !path.Contains("/"))
                {
                    // only filename
                    fullPath = Path.Combine(DefaultFolderFieldbusScriptPath, path);
                    isValid = File.Exists(fullPath);
                    if (!isValid && assembly != null)
                    {
                        // Matching is by suffix, so "Demo.cs" also matches a resource ending in
                        // "MyDemo.cs"; the first match counts.
                        isValid = !string.IsNullOrEmpty(assembly.GetManifestResourceNames().FirstOrDefault(item => item.EndsWith(path)));
                        isResource = isValid;
                        if (isValid)
                            fullPath = path;
                    }
                }
                else
                {
                    // assume full path
                    isValid = File.Exists(fullPath);
                }
            }
            // The error message carries fullPath, which is empty when both inputs were empty.
            if (!isValid)
                script = GetNewInstance<T>(ScriptErrorId.ScriptNotFound, new FileNotFoundException("Invalid script path: " + fullPath));
            return isValid;
        }

        /// <summary>
        /// The hash covers the whole text with the signature value swapped for _suaheli, so the
        /// signature never hashes itself. Valid means the signature equals _signatureCode followed
        /// by the 32 hex digits of that MD5 hash. Valid contents come back unchanged; otherwise
        /// each occurrence of the old signature line is replaced by one with the computed value.
        /// </summary>
        static string ExchangeSignature(string contents, string signature, out bool isValid)
        {
            var s = _signatureKey + signature;
            var s2 = _signatureKey + _suaheli;
            var newContent = contents.Replace(s, s2);
            var s3 = _signatureCode + GetHashString(newContent);

            // The comparison is case-sensitive and the hash is uppercase hex, so a lowercase
            // signature fails.
            isValid = signature.Equals(s3);
            newContent = contents;
            if (!isValid)
                newContent = contents.Replace(s, _signatureKey + s3);
            return newContent;
        }


        static string GetHashString(string text)
        {
            var bytes = StringToByteArray(text);
            // ASCII encoding turns every non-ASCII character into '?' before hashing, so
            // exchanging one such character for another leaves the hash unchanged.
            return ByteArrayToString(new MD5CryptoServiceProvider().ComputeHash(bytes));
        }
        static byte[] StringToByteArray(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        static string ByteArrayToString(byte[] arrInput)
        {
            int i;
            StringBuilder sOutput = new StringBuilder(arrInput.Length);
            for (i = 0; i < arrInput.Length; i++)
            {
                // Each byte becomes two uppercase hex digits, e.g. 10 gives "0A", so MD5's 16
                // bytes give 32 characters.
                sOutput.Append(arrInput[i].ToString("X2"));
            }
            return sOutput.ToString();
        }
        public static string GetTextFromResource(Assembly assembly, string fileName)
        {
            var contents = string.Empty;

            // Load file from resources
            var file = assembly.GetManifestResourceNames().FirstOrDefault(item => item.EndsWith(fileName));
            // An empty string comes back when no resource name ends with fileName or the stream
            // can't be opened.
            if (string.IsNullOrEmpty(file))
                return contents;

            using (var stream = assembly.GetManifestResourceStream(file))
            {
                if (stream == null)
                    return contents;

                using (StreamReader reader = new StreamReader(stream))
                {
                    contents = reader.ReadToEnd();
                }
            }
            return contents;
        }
    }
}
