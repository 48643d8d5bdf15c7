/*
 * Contract for objects that hold a settable reference to a WPF Window.
 */
using System.Windows;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

public interface IView
    {
        Window View { get; set; }
    }
