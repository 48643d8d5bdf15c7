// Stand-in for ReactiveUI.Fody: weaver that turns each [Reactive] auto-property setter into RaiseAndSetIfChanged.
using System.Collections.Generic;
using System.Linq;
using Fody;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Rocks;

namespace ReactiveUI.Fody
{
    /// <summary>
    /// Fody weaver (named "ReactiveUI" in the weaver configuration): for each auto-property marked
    /// <c>[ReactiveUI.Fody.Helpers.Reactive]</c> in a class that is an <c>IReactiveObject</c> (e.g. derives
    /// from <c>ReactiveObject</c>) the setter becomes
    /// <c>IReactiveObjectExtensions.RaiseAndSetIfChanged(this, ref backingField, value, "Name")</c>.
    /// </summary>
    public class ModuleWeaver : BaseModuleWeaver
    {
        private const string ReactiveAttributeName = "ReactiveUI.Fody.Helpers.ReactiveAttribute";
        private const string ReactiveObjectInterfaceName = "ReactiveUI.IReactiveObject";
        private const string ReactiveObjectName = "ReactiveUI.ReactiveObject";

        public override IEnumerable<string> GetAssembliesForScanning()
        {
            yield return "ReactiveUI";
            yield return "ReactiveUI.Core";
        }

        // The [Reactive] attributes stay on the properties, so the reference to ReactiveUI.Fody.Helpers stays too.
        public override bool ShouldCleanReference => false;

        public override void Execute()
        {
            var targets = ModuleDefinition.GetTypes()
                .Where(t => t.IsClass && !t.IsInterface)
                .SelectMany(t => t.Properties.Where(IsMarkedReactive).Select(p => new { Type = t, Property = p }))
                .ToList();
            if (targets.Count == 0)
                return;

            var raiseAndSetIfChanged = ModuleDefinition.ImportReference(FindRaiseAndSetIfChanged());

            foreach (var target in targets)
            {
                var type = target.Type;
                var property = target.Property;
                var name = type.FullName + "." + property.Name;

                if (!IsReactiveObject(type))
                {
                    // RaiseAndSetIfChanged needs an IReactiveObject: such a property stays a plain auto-property.
                    WriteWarning($"ReactiveUI.Fody: {name} is marked [Reactive] but {type.FullName} is not an IReactiveObject; not woven.");
                    continue;
                }
                var setter = property.SetMethod;
                if (setter == null)
                {
                    WriteWarning($"ReactiveUI.Fody: {name} is marked [Reactive] but has no setter; not woven.");
                    continue;
                }
                if (setter.IsStatic)
                {
                    WriteWarning($"ReactiveUI.Fody: {name} is marked [Reactive] but is static; not woven.");
                    continue;
                }
                var backingField = type.Fields.FirstOrDefault(f => f.Name == "<" + property.Name + ">k__BackingField");
                if (backingField == null)
                {
                    // A property with its own getter/setter body raises its change itself: left as written.
                    WriteWarning($"ReactiveUI.Fody: {name} is marked [Reactive] but is not an auto-property; not woven.");
                    continue;
                }

                WeaveSetter(type, property, setter, backingField, raiseAndSetIfChanged);
                WriteDebug($"ReactiveUI.Fody: woven {name}");
            }
        }

        private static bool IsMarkedReactive(PropertyDefinition property) =>
            property.CustomAttributes.Any(a => a.AttributeType.FullName == ReactiveAttributeName);

        /// <summary>IReactiveObjectExtensions.RaiseAndSetIfChanged&lt;TObj, TRet&gt;(TObj, ref TRet, TRet, string).</summary>
        private MethodDefinition FindRaiseAndSetIfChanged()
        {
            var extensions = FindTypeDefinition("ReactiveUI.IReactiveObjectExtensions");
            var method = extensions.Methods.FirstOrDefault(m =>
                m.Name == "RaiseAndSetIfChanged" && m.IsStatic && m.GenericParameters.Count == 2 &&
                m.Parameters.Count == 4 && m.Parameters[1].ParameterType.IsByReference &&
                m.Parameters[3].ParameterType.FullName == "System.String");
            if (method == null)
                throw new WeavingException("ReactiveUI.Fody: ReactiveUI.IReactiveObjectExtensions.RaiseAndSetIfChanged<TObj, TRet>(TObj, ref TRet, TRet, string) not found.");
            return method;
        }

        private static void WeaveSetter(TypeDefinition type, PropertyDefinition property, MethodDefinition setter,
            FieldDefinition backingField, MethodReference raiseAndSetIfChanged)
        {
            // Inside a generic class, 'this' and the field are those of the class instantiated over its own parameters.
            TypeReference self = type;
            FieldReference field = backingField;
            if (type.HasGenericParameters)
            {
                var instance = new GenericInstanceType(type);
                foreach (var parameter in type.GenericParameters)
                    instance.GenericArguments.Add(parameter);
                self = instance;
                field = new FieldReference(backingField.Name, backingField.FieldType, instance);
            }

            var call = new GenericInstanceMethod(raiseAndSetIfChanged);
            call.GenericArguments.Add(self);
            call.GenericArguments.Add(backingField.FieldType);

            var body = setter.Body;
            body.Instructions.Clear();
            body.Variables.Clear();
            body.ExceptionHandlers.Clear();
            setter.DebugInformation.SequencePoints.Clear();
            setter.DebugInformation.Scope = null;

            var il = body.GetILProcessor();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldflda, field);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Ldstr, property.Name);
            il.Emit(OpCodes.Call, call);
            il.Emit(OpCodes.Pop);
            il.Emit(OpCodes.Ret);
            body.OptimizeMacros();
        }

        private static bool IsReactiveObject(TypeDefinition type)
        {
            var current = type;
            while (current != null)
            {
                if (current.FullName == ReactiveObjectName || current.Interfaces.Any(i => IsReactiveInterface(i.InterfaceType)))
                    return true;
                current = Resolve(current.BaseType);
            }
            return false;
        }

        private static bool IsReactiveInterface(TypeReference interfaceType)
        {
            if (interfaceType.FullName == ReactiveObjectInterfaceName)
                return true;
            var definition = Resolve(interfaceType);
            return definition != null && definition.Interfaces.Any(i => IsReactiveInterface(i.InterfaceType));
        }

        private static TypeDefinition Resolve(TypeReference reference)
        {
            if (reference == null)
                return null;
            try
            {
                return reference.Resolve();
            }
            catch (AssemblyResolutionException)
            {
                return null;
            }
        }
    }
}
