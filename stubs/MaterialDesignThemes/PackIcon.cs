// Stand-in for MaterialDesignThemes: an icon control that draws the path data of its Kind.
using System.Windows;
using System.Windows.Controls;

namespace MaterialDesignThemes.Wpf
{
    /// <summary>The icons the project names.</summary>
    public enum PackIconKind
    {
        FactoryOutline,
        File,
        MemoryArrowDown,
        Warehouse,
        Worker,
        ArrowExpandVertical,
        ChevronUp,
        ChevronDown,
        ArrowCollapseVertical,
        AlertCircleOutline,
        ArrowCollapseAll,
        ArrowExpandAll,
        BluetoothConnect,
        CheckCircleOutline,
        ConsoleNetwork,
        ContentSave,
        DataMatrixPlus,
        DataMatrixRefresh,
        DebugStepInto,
        DownloadNetwork,
        ErrorRemoveOne,
        EventNote,
        EyeRemoveOutline,
        FileCompare,
        FileDownload,
        FilePdfBox,
        Filter,
        Firmware,
        FlagCheckeredOutline,
        Gauge,
        GetAppOutline,
        Hammer,
        Magnify,
        PadlockOutline,
        PhoneKey,
        Printer,
        PrinterSettings,
        ReceiveConfigurationChains,
        RemoteDesktop,
        TableRefresh,
        Toggle,
        Tune,
        Update,
        Upload,
        UploadAccessNetwork,
        VariableBox,
        Wrap,
        Alert,
        AlertCircle,
        Information
    }

    /// <summary>
    /// Draws the 24x24 path data of its Kind, filled with Foreground. The icon artwork is not part
    /// of this stand-in: every kind gets the same blank placeholder frame.
    /// </summary>
    public class PackIcon : Control
    {
        /// <summary>Placeholder path: the outline of the 24x24 icon box.</summary>
        private const string PlaceholderData = "M0,0 H24 V24 H0 Z M2,2 V22 H22 V2 Z";

        public static readonly DependencyProperty KindProperty =
            DependencyProperty.Register(nameof(Kind), typeof(PackIconKind), typeof(PackIcon),
                new PropertyMetadata(default(PackIconKind), (d, e) => ((PackIcon)d).UpdateData()));

        private static readonly DependencyPropertyKey DataPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(Data), typeof(string), typeof(PackIcon), new PropertyMetadata(PlaceholderData));

        public static readonly DependencyProperty DataProperty = DataPropertyKey.DependencyProperty;

        static PackIcon()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PackIcon), new FrameworkPropertyMetadata(typeof(PackIcon)));
        }

        public PackIcon()
        {
            UpdateData();
        }

        public PackIconKind Kind
        {
            get => (PackIconKind)GetValue(KindProperty);
            set => SetValue(KindProperty, value);
        }

        /// <summary>Path markup (24x24 box) of the icon of Kind.</summary>
        public string Data
        {
            get => (string)GetValue(DataProperty);
            private set => SetValue(DataPropertyKey, value);
        }

        private void UpdateData()
        {
            Data = PlaceholderData;
        }
    }
}
