/*
 * Exposes one read-only DisposeOnHide flag for whatever code checks it.
 */
namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;

public interface IDisposeOnHide
{
    bool DisposeOnHide { get; }
}
