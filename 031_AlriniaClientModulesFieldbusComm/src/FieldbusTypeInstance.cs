/*
 * Manages the plug-in for one fieldbus type: it locates and loads the bus library, creates the bus
 * object from it, tries to create a matching API object from a shared API library, and then
 * initializes and registers the bus. Create is the entry point. It returns the first registered
 * instance if one exists; otherwise it runs CreateAssembly and then CreateInit. Both assemblies
 * are cached on the instance, so later creations skip loading them again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class FieldbusTypeInstance
    {
        public FieldbusType FieldbusType { get; internal set; } = FieldbusType.ModbusRtu;
        public FieldbusSettings Settings { get; set; } = null;
        public List<IAdapter> Adapters { get; } = new List<IAdapter>();
        /// <summary>
        /// Registered buses in the order they were created; Create hands out index 0 whenever the
        /// list is not empty.
        /// </summary>
        internal List<IFieldbus> Instances { get; } = new List<IFieldbus>();
        public string DriverInfo { get; set; }
        public bool IsDriverValid { get; set; }

        // library loading
        public bool IsLibraryLoaded => LoadedAssembly != null;
        internal Assembly LoadedAssembly { get; private set; } = null;
        internal Assembly ApiAssembly = null;

        public FieldbusTypeInstance( FieldbusType fbType )
        {
            FieldbusType = fbType;
        }

        /// <summary>
        /// Once any bus is registered, returns true with Instances[0] instead of building a new
        /// object.
        /// </summary>
        internal bool Create( out IFieldbus fieldbus, out FieldbusException exception )
        {
            fieldbus = null;
            exception = null;

            if (Instances.Count > 0)
            {
                fieldbus = Instances[0];
                return true;
            }

            if (!CreateAssembly(out fieldbus, out object apiInstance, out exception))
                return false;

            return CreateInit(fieldbus, apiInstance, out exception);
        }

        bool CreateAssembly(out IFieldbus fieldbus, out object apiClass, out FieldbusException exception)
        {
            fieldbus = null;
            apiClass = null;
            exception = null;

            // GetFileNameWithoutExtension drops the last dot segment of the assembly name. For an
            // assembly named A.B.C with ModbusTcp, the base is A.B, the library A.B.ModbusTcp.dll
            // and the class A.B.ModbusTcp.ModbusTcp.
            var baseName = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().GetName().Name);
            var libFilename = $"{baseName}.{FieldbusType}.dll";
            var instancename = $"{baseName}.{FieldbusType}.{FieldbusType}";
            var binfolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            if (!IsLibraryLoaded)
            {
                // Note: 
                // LabView Fieldbus client binaries are located in <ProgramData_folder>\Alrinia\Fieldbus), 
                // C# Fieldbus client binaries are located in the same folder as application!

                var limpFolder = Fieldbus.FieldbusFolderForLabview;
                var limpPathBin   = Path.Combine(binfolder, libFilename);
                var limpPathLabV  = Path.Combine(limpFolder, libFilename);
                
                // Search order is the application folder, then the LabView folder, then the bare
                // file name passed on unchanged. binfolder switches to the LabView folder as soon
                // as the first file is missing, and CreateApi later looks for the API library
                // there.
                var assemblyFilePath = limpPathBin;
                if (!File.Exists(assemblyFilePath))
                {
                    assemblyFilePath = limpPathLabV;
                    binfolder = limpFolder;
                }
                if (!File.Exists(assemblyFilePath))
                {
                    assemblyFilePath = libFilename;
                }

                Logger.WriteInfo(null, $"Fieldbus: {FieldbusType} DLL loading from: ({assemblyFilePath})");
                LoadedAssembly = Helper.Assembly.LoadAssembly(assemblyFilePath);
                if (LoadedAssembly == null)
                {
                    exception = new FieldbusException(ErrorId.LoadLibraryFailed, $"Fieldbus: {FieldbusType} DLL ({libFilename}) not loaded from '{assemblyFilePath}'");
                    return false;
                }
            }

            // Runs on every call, including when the library was loaded earlier; the object must
            // both implement IFieldbus and derive from FieldbusBase.
            var classInstance = Helper.Assembly.GetClassInstanz(LoadedAssembly, instancename);
            fieldbus = classInstance as IFieldbus;
            if (fieldbus == null || !(fieldbus is FieldbusBase))
            {
                exception = new FieldbusException(ErrorId.LoadLibraryFailed, $"Fieldbus: {FieldbusType} DLL ({libFilename}) not loaded.");
                return false;
            }

            // A missing API object is only logged, not treated as a failure: the method still
            // returns true and passes a null apiClass on.
            apiClass = CreateApi(binfolder, out FieldbusException fErr);
            if (apiClass == null)
                Logger.WriteInfo(null, "Exception can be ignored because of not using an external API-Class by this fieldbustype");
            
            return true;
        }

        internal bool CreateInit( IFieldbus fieldbus, object apiClass, out FieldbusException exception)
        {
            exception = null;

            var fInst = fieldbus as FieldbusBase;
            if (fieldbus == null || fInst  == null )
            {
                exception = new FieldbusException(ErrorId.LoadLibraryFailed, $"Fieldbus: {FieldbusType} DLL () not loaded.");
                return false;
            }

            // The back reference and InitApi come before registration. InitFirst runs only while
            // the list is still empty, that is, for the first bus of this type.
            fInst.FieldbusTypeInstance = this;
            fInst.InitApi(apiClass);

            if (Instances.Count == 0)
                fInst.InitFirst();

            // Pre-increments the shared counter, so every bus gets a new id one higher than the
            // previous one.
            fInst.Id = ++Fieldbus.IdCounter;
            Instances.Add(fieldbus);

            return true;
        }

        internal object CreateApi( string pathBase, out FieldbusException exception )
        {
            exception = null;

            // Fixed name, independent of the executing assembly, unlike the bus library name.
            var baseName       = "Alrinia.Client.Modules.Fieldbus.FX.Logic";  //soll immer so bleiben!!!
            var APILibFilename = $"{baseName}.dll";
            var instancename   = $"{baseName}.{FieldbusType}.{FieldbusType}";
            var folder         = pathBase;
            
            // Loaded once and cached; with a null folder and nothing cached, no load is attempted.
            if (ApiAssembly == null && folder != null)
            {
                ApiAssembly = Helper.Assembly.LoadAssembly(Path.Combine(folder, APILibFilename));
                if (ApiAssembly == null)
                {
                    Logger.WriteInfo(null, "Loading API-Assembly '" + APILibFilename + "' failed from folder '" + folder + "'");
                    exception = new FieldbusException(ErrorId.LoadLibraryFailed, $"Fieldbus API-Lib: {FieldbusType} DLL ({APILibFilename}) not loaded.");
                    return null;
                }
            }

            var classInstance = Helper.Assembly.GetClassInstanz(ApiAssembly, instancename);
            if (classInstance == null)
            {
                exception = new FieldbusException(ErrorId.LoadLibraryFailed, $"Fieldbus API-Lib: {FieldbusType} DLL ({APILibFilename}) not loaded.");
                return null;
            }
            return classInstance;
        }
    }
}
