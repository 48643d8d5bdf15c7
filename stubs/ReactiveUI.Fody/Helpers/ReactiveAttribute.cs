// Stand-in for ReactiveUI.Fody: marks an auto-property whose setter the ReactiveUI.Fody weaver rewrites to RaiseAndSetIfChanged.
using System;

namespace ReactiveUI.Fody.Helpers
{
    /// <summary>
    /// Marks an auto-property of a ReactiveObject (IReactiveObject); at build time the weaver
    /// rewrites its setter to <c>this.RaiseAndSetIfChanged(ref backingField, value, "Name")</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ReactiveAttribute : Attribute
    {
    }
}
