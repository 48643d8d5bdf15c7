using System;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    /// <summary>
    /// Long-term recording configuration (DiagCfg.bin / DiagCfg.ltr): the format version and the
    /// recorded data objects in recording order.
    /// </summary>
    public class LtrConfigFile
    {
        public Version Version { get; set; }

        public LtrConfigFileAction[] Actions { get; set; } = Array.Empty<LtrConfigFileAction>();
    }
}
