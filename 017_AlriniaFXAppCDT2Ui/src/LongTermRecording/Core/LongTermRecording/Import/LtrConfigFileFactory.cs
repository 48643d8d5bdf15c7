using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    public static class LtrConfigFileFactory
    {
        /// <summary>The format version new configuration files are written in.</summary>
        public static readonly Version CurrentVersion = new Version(1, 0);

        public static LtrConfigFile Create(IEnumerable<LtrConfigFileAction> actions)
        {
            return new LtrConfigFile
            {
                Version = CurrentVersion,
                Actions = actions.ToArray()
            };
        }
    }
}
