using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Snapshot
{
    /// <summary>
    /// Name and version of the app as written into snapshots.
    /// </summary>
    public class SnapshotAppDescription
    {
        #region Private fields

        private const int AndroidOrWinVersionFieldCount = 4;
        private const int iOsVersionFieldCount = 3;
        private const int MajorMinorVersionFieldCount = 2;

        #endregion Private fields


        #region Properties

        public string Name { get; }
        
        public Version Version { get; }

        #endregion Properties


        #region Constructor

        public SnapshotAppDescription(string name, Version version)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Version = version ?? throw new ArgumentNullException(nameof(version));
        }

        #endregion Constructor
        

        #region Public Methods

        public override string ToString()
        {
            return Name + " - " + Version.ToString(GetFieldCount());
        }

        #endregion Public Methods


        #region Private methods

        /// <summary>
        /// Two fields when no build is set, three fields when no revision is set, since ToString
        /// with more fields would throw in those cases.
        /// </summary>
        private int GetFieldCount()
        {
            if (Version.Build <= -1)
                return MajorMinorVersionFieldCount;

            // According to the docs: Revision: Returns -1 in property value if no revision number is defined.
            return Version.Revision <= -1 ? iOsVersionFieldCount : AndroidOrWinVersionFieldCount;
        }

        #endregion Private methods
    }
}
