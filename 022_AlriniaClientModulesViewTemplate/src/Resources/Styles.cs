/*
 * Exposes the ZoomSlider data template from a resource dictionary through a static property,
 * backed by one instance that the static constructor creates and fills via InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public partial class Styles : ResourceDictionary
{
    private static readonly ResourceDictionary _instance;

    static Styles() => _instance = new Styles();

    public Styles() =>
        InitializeComponent();

    #region ResourceKey

    public static string ZoomSliderKey = "ZoomSlider";
    /// <summary>
    /// A missing entry casts to null rather than throwing.
    /// </summary>
    public static DataTemplate ZoomSliderTemplate => (DataTemplate)_instance[ZoomSliderKey];
    #endregion
}
