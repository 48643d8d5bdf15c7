/*
 * Exposes the images and geometries held in one resource dictionary as static members, and builds
 * images from Material Design pack icons. A single Drawings instance, created by the static
 * constructor, loads its resources through InitializeComponent and backs every static lookup. Each
 * key field holds a resource key, and the property paired with it casts the dictionary entry under
 * that key to ImageSource. FromKey serves entries that may be either geometries or images,
 * painting geometries with a brush. PackIcon turns an icon kind's path data into a filled
 * DrawingImage.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ColorConverter = System.Windows.Media.ColorConverter;
using Path = System.Windows.Shapes.Path;
using MaterialDesignThemes.Wpf;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public partial class Drawings : ResourceDictionary
{
    /// <summary>
    /// Shared dictionary behind every static property and FromKey; only the static constructor
    /// assigns it, so the resources are loaded once for the type.
    /// </summary>
    private static readonly Drawings _instance;

    /// <summary>
    /// A static constructor runs before any static member of Drawings is first used, so even the
    /// first property read finds the dictionary filled.
    /// </summary>
    static Drawings() => _instance = new Drawings();

    /// <summary>
    /// Each instance built through this constructor runs InitializeComponent and holds its own set
    /// of resources, apart from the static _instance that the static members read.
    /// </summary>
    public Drawings() => InitializeComponent();

    /// <summary>
    /// Gets a image from a resource key
    /// </summary>
    /// <param name="key"></param>
    /// <param name="brush"></param>
    /// <returns></returns>
    public static ImageSource FromKey(string key, Brush? brush = null) => _instance[key] switch
    {
        Geometry g => new DrawingImage{Drawing = new GeometryDrawing{Geometry = g, Brush = brush ?? Brushes.Black}},
        ImageSource i => i,
        _ => throw new Exception("ResourceKey in Drawings.xaml not found!")
    };

    /// <summary>
    /// Gets a image by PackIconKind
    /// </summary>
    /// <param name="kind"></param>
    /// <param name="brush"></param>
    /// <returns></returns>
    public static ImageSource PackIcon(PackIconKind kind, Brush? brush = null) =>
        Convert(kind, brush ?? Brushes.Black);

    /// <summary>
    /// ImageSourceConverter turns a string such as a file path or pack URI into an image; the as
    /// cast yields null when the converted object is not an ImageSource.
    /// </summary>
    private static ImageSource? ConvertToImageSource(string path) =>
        new ImageSourceConverter().ConvertFromString(path) as ImageSource;

    /// <summary>
    /// Builds new objects on every call and caches nothing, so two calls with the same kind return
    /// two separate DrawingImage instances.
    /// </summary>
    private static DrawingImage Convert(PackIconKind packIconKind, Brush foregroundBrush)
    {
        // The PackIcon control is created only to read the path markup string that its Kind maps
        // to through Data; being a WPF control, it has to be constructed on an STA thread.
        var icon = new PackIcon {Kind = packIconKind};
        
        // Geometry.Parse reads the path mini-language string into a geometry; the brush fills its
        // interior, and the zero-width pen adds no visible outline, so the shape is drawn by its
        // fill alone.
        var geometryDrawing = new GeometryDrawing
        {
            Geometry = Geometry.Parse(icon.Data),
            Brush = foregroundBrush,
            Pen = new Pen(foregroundBrush, 0)
        };

        // A DrawingImage sizes itself from its drawing's bounds; with one child and a zero-width
        // pen, those bounds are the geometry's own bounds.
        var drawingGroup = new DrawingGroup {Children = {geometryDrawing}};

        return new DrawingImage {Drawing = drawingGroup};
    }


    #region ResourceKey

    /// <summary>
    /// Each key field holds the string under which an entry is stored in the dictionary, and the
    /// matching property reads that field on every access.
    /// </summary>
    public static string SearchActuatorsDrawingImageKey = "SearchActuatorsDrawingImageKey";
    /// <summary>
    /// The ResourceDictionary indexer yields null for an absent key, and the cast lets null
    /// through, so a missing entry reads as null here; an entry of another type throws
    /// InvalidCastException instead.
    /// </summary>
    public static ImageSource SearchActuatorsDrawingImage => (ImageSource)_instance[SearchActuatorsDrawingImageKey];

    public static string SearchActuatorsDrawingImageBlackKey = "SearchActuatorsDrawingImageBlackKey";
    public static ImageSource SearchActuatorsDrawingImageBlack => (ImageSource)_instance[SearchActuatorsDrawingImageBlackKey];

    public static string ConnectDrawingImageBlackKey = "ConnectDrawingImageBlackKey";
    public static ImageSource ConnectDrawingImageBlack => (ImageSource)_instance[ConnectDrawingImageBlackKey];

    public static string ConnectNoArrowsDrawingImageBlackKey = "ConnectNoArrowsDrawingImageBlackKey";
    public static ImageSource ConnectNoArrowsDrawingImageBlack => (ImageSource)_instance[ConnectNoArrowsDrawingImageBlackKey];

    public static string DisconnectDrawingImageBlackKey = "DisconnectDrawingImageBlackKey";
    public static ImageSource DisconnectDrawingImageBlack => (ImageSource)_instance[DisconnectDrawingImageBlackKey];

    public static string DisconnectNoArrowsDrawingImageBlackKey = "DisconnectNoArrowsDrawingImageBlackKey";
    public static ImageSource DisconnectNoArrowsDrawingImageBlack => (ImageSource)_instance[DisconnectNoArrowsDrawingImageBlackKey];
    
    public static string ConnectDrawingImageKey = "ConnectDrawingImageKey";
    public static ImageSource ConnectDrawingImage => (ImageSource)_instance[ConnectDrawingImageKey];

    public static string ConnectNoArrowsDrawingImageKey = "ConnectNoArrowsDrawingImageKey";
    public static ImageSource ConnectNoArrowsDrawingImage => (ImageSource)_instance[ConnectNoArrowsDrawingImageKey];

    public static string DisconnectDrawingImageKey = "DisconnectDrawingImageKey";
    public static ImageSource DisconnectDrawingImage => (ImageSource)_instance[DisconnectDrawingImageKey];

    public static string DisconnectNoArrowsDrawingImageKey = "DisconnectNoArrowsDrawingImageKey";
    public static ImageSource DisconnectNoArrowsDrawingImage => (ImageSource)_instance[DisconnectNoArrowsDrawingImageKey];
    //------ Geometries
    public static string AC2SimpleGeometryKey = "AC2SimpleGeometryKey";
    /// <summary>
    /// No property is paired with the keys in this group; within this class, only FromKey turns
    /// them into images, wrapping a Geometry entry in a DrawingImage painted with the given brush,
    /// or black when none is passed.
    /// </summary>
    public static string AC2GeometryKey = "AC2GeometryKey";
    public static string AC2FqmGeometryKey = "AC2FqmGeometryKey";

    public static string SGxGeometryKey = "SGxGeometryKey";

    public static string ProfoxGeometryKey = "ProfoxGeometryKey";
    public static string TigronGeometryKey = "TigronGeometryKey";

    public static string MEC3GeometryKey = "MEC3GeometryKey";

    public static string IMaticGeometryKey = "IMaticGeometryKey";

    // -----Logos
    public static string AlriniaLogoNoBorderKey = "AlriniaLogoNoBorderKey";
    /// <summary>
    /// FromKey also accepts these keys; an entry that is already an ImageSource is returned as it
    /// is, and any brush passed is ignored.
    /// </summary>
    public static ImageSource AlriniaLogoNoBorder => (ImageSource)_instance[AlriniaLogoNoBorderKey];
    public static string PridatraLogoNoBorderKey = "PridatraLogoNoBorderKey";
    public static ImageSource PridatraLogoNoBorder => (ImageSource)_instance[PridatraLogoNoBorderKey];

    public static string SevenLogoNoBorderKey = "SevenLogoNoBorderKey";
    public static ImageSource SevenLogoNoBorder => (ImageSource)_instance[SevenLogoNoBorderKey];

    // ----- Splashscreen Images
    public static string SplashScreenImageAlriniaKey = "SplashScreenImageAlriniaKey";
    /// <summary>
    /// These properties rely on the entries being ImageSource objects such as a DrawingImage or a
    /// bitmap; a Geometry stored under one of these keys would make the cast throw on access.
    /// </summary>
    public static ImageSource SplashScreenImageAlrinia => (ImageSource)_instance[SplashScreenImageAlriniaKey];

    public static string SplashScreenImagePridatraKey = "SplashScreenImagePridatraKey";
    public static ImageSource SplashScreenImagePridatra => (ImageSource)_instance[SplashScreenImagePridatraKey];

    public static string SplashScreenImagePrisaniaKey = "SplashScreenImagePrisaniaKey";
    public static ImageSource SplashScreenImagePrisania => (ImageSource)_instance[SplashScreenImagePrisaniaKey];

    //      ----------------- Flags ------------------------------
    public static string FlagArKey = "FlagArKey";
    /// <summary>
    /// FromKey(FlagDeKey) and FlagDe reach the same entry; they differ only when it is missing
    /// (exception versus null) or is a Geometry (coloured image versus InvalidCastException).
    /// </summary>
    public static ImageSource FlagAr => (ImageSource)_instance[FlagArKey];

    public static string FlagBgKey = "FlagBgKey";
    public static ImageSource FlagBg => (ImageSource)_instance[FlagBgKey];

    public static string FlagCsKey = "FlagCsKey";
    public static ImageSource FlagCs => (ImageSource)_instance[FlagCsKey];

    public static string FlagDaKey = "FlagDaKey";
    public static ImageSource FlagDa => (ImageSource)_instance[FlagDaKey];

    public static string FlagDeKey = "FlagDeKey";
    public static ImageSource FlagDe => (ImageSource)_instance[FlagDeKey];

    public static string FlagElKey = "FlagElKey";
    public static ImageSource FlagEl => (ImageSource)_instance[FlagElKey];

    public static string FlagEnKey = "FlagEnKey";
    public static ImageSource FlagEn => (ImageSource)_instance[FlagEnKey];

    public static string FlagEsKey = "FlagEsKey";
    public static ImageSource FlagEs => (ImageSource)_instance[FlagEsKey];

    public static string FlagEtKey = "FlagEtKey";
    public static ImageSource FlagEt => (ImageSource)_instance[FlagEtKey];

    public static string FlagFiKey = "FlagFiKey";
    public static ImageSource FlagFi => (ImageSource)_instance[FlagFiKey];

    public static string FlagFrKey = "FlagFrKey";
    public static ImageSource FlagFr => (ImageSource)_instance[FlagFrKey];

    public static string FlagHrKey = "FlagHrKey";
    public static ImageSource FlagHr => (ImageSource)_instance[FlagHrKey];

    public static string FlagHuKey = "FlagHuKey";
    public static ImageSource FlagHu => (ImageSource)_instance[FlagHuKey];

    public static string FlagIdKey = "FlagIdKey";
    public static ImageSource FlagId => (ImageSource)_instance[FlagIdKey];

    public static string FlagIrKey = "FlagIrKey";
    public static ImageSource FlagIr => (ImageSource)_instance[FlagIrKey];

    public static string FlagItKey = "FlagItKey";
    public static ImageSource FlagIt => (ImageSource)_instance[FlagItKey];

    public static string FlagJaKey = "FlagJaKey";
    public static ImageSource FlagJa => (ImageSource)_instance[FlagJaKey];

    public static string FlagKoKey = "FlagKoKey";
    public static ImageSource FlagKo => (ImageSource)_instance[FlagKoKey];

    public static string FlagLtKey = "FlagLtKey";
    public static ImageSource FlagLt => (ImageSource)_instance[FlagLtKey];

    public static string FlagLvKey = "FlagLvKey";
    public static ImageSource FlagLv => (ImageSource)_instance[FlagLvKey];

    public static string FlagMkKey = "FlagMkKey";
    public static ImageSource FlagMk => (ImageSource)_instance[FlagMkKey];

    public static string FlagNlKey = "FlagNlKey";
    public static ImageSource FlagNl => (ImageSource)_instance[FlagNlKey];

    public static string FlagNoKey = "FlagNoKey";
    public static ImageSource FlagNo => (ImageSource)_instance[FlagNoKey];

    public static string FlagPlKey = "FlagPlKey";
    public static ImageSource FlagPl => (ImageSource)_instance[FlagPlKey];

    public static string FlagPtKey = "FlagPtKey";
    public static ImageSource FlagPt => (ImageSource)_instance[FlagPtKey];

    public static string FlagRoKey = "FlagRoKey";
    public static ImageSource FlagRo => (ImageSource)_instance[FlagRoKey];

    public static string FlagRuKey = "FlagRuKey";
    public static ImageSource FlagRu => (ImageSource)_instance[FlagRuKey];

    public static string FlagSkKey = "FlagSkKey";
    public static ImageSource FlagSk => (ImageSource)_instance[FlagSkKey];

    public static string FlagSlKey = "FlagSlKey";
    public static ImageSource FlagSl => (ImageSource)_instance[FlagSlKey];

    public static string FlagSrKey = "FlagSrKey";
    public static ImageSource FlagSr => (ImageSource)_instance[FlagSrKey];

    public static string FlagSvKey = "FlagSvKey";
    public static ImageSource FlagSv => (ImageSource)_instance[FlagSvKey];

    public static string FlagThKey = "FlagThKey";
    public static ImageSource FlagTh => (ImageSource)_instance[FlagThKey];

    public static string FlagTrKey = "FlagTrKey";
    public static ImageSource FlagTr => (ImageSource)_instance[FlagTrKey];

    public static string FlagUnknownKey = "FlagUnknownKey";
    public static ImageSource FlagUnknown => (ImageSource)_instance[FlagUnknownKey];

    public static string FlagVnKey = "FlagVnKey";
    public static ImageSource FlagVn => (ImageSource)_instance[FlagVnKey];

    public static string FlagZhKey = "FlagZhKey";
    /// <summary>
    /// Adding an image needs both a key and property here and an entry with the same key in the
    /// dictionary's resources; without the entry, the property reads null.
    /// </summary>
    public static ImageSource FlagZh => (ImageSource)_instance[FlagZhKey];
    
    #endregion
}
