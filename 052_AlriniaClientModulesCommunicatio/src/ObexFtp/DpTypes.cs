/*
 * Describes data objects and keeps them in lists that can be searched by object id.
 * DataDefinitionBase holds an object's id, data type, read and write levels, unit, scaling factor,
 * range limits and a result code, and DataDefinition adds a text number, value list, check list
 * and flags. DataDefsXml keeps a version, a definition count and a list of base definitions.
 * DataDefs derives from it and adds a second, separate list of full definitions under its own
 * lock. Both lookups walk their list from the start and return the first entry whose ObjectId
 * matches, or null.
 */
using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
    /// <summary>
    /// Data definition list
    /// </summary>
    public class DataDefs : DataDefsXml
    {
        /// <summary>
        /// This is a different object from the base class's private lock, so access to this list
        /// does not wait on the base class's properties, and the reverse.
        /// </summary>
        private object _Locker;
        private System.Collections.Generic.List<DataDefinition> _DefinitionList;

        #region Constructors
        public DataDefs()
            : base()
        {
            _Locker = new object();
            _DefinitionList = new System.Collections.Generic.List<DataDefinition>();
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// Hides the base property of the same name instead of overriding it. Code holding a
        /// DataDefsXml reference sees the list of base definitions, and code holding a DataDefs
        /// reference sees this list. The lock only guards reading or swapping the reference; adding
        /// to or iterating the returned list happens outside it.
        /// </summary>
        public System.Collections.Generic.List<DataDefinition> DataDefinitionList
        {
            get
            {
                lock (_Locker)
                {
                    return _DefinitionList;
                }
            }
            set
            {
                lock (_Locker)
                {
                    _DefinitionList = value;
                }
            }
        }
        /// <summary>
        /// Also hides the base method and searches only this class's list of full definitions,
        /// never the base list. With duplicate ids the first one in list order wins. If the list
        /// was set to null, the foreach throws NullReferenceException.
        /// </summary>
        public DataDefinition GetDataDefinition(uint objId)
        {
            foreach (DataDefinition dat in DataDefinitionList)
            {
                if (dat.ObjectId == objId)
                {
                    return dat;
                }
            }
            return null;
        }
        #endregion
    } // Class DataDefs

    /// <summary>
    /// XML Data definition
    /// </summary>
    public class DataDefsXml
    {
        private object _Locker;
        private ushort _Version;
        /// <summary>
        /// Stored exactly as callers set it; nothing here keeps it equal to the list's Count.
        /// </summary>
        private ushort _NumOfDefinitions;
        private System.Collections.Generic.List<DataDefinitionBase> _DefinitionList;

        #region Constructors
        public DataDefsXml()
        {
            _Locker = new object();
            _Version = 0;
            _NumOfDefinitions = 0;
            _DefinitionList = new System.Collections.Generic.List<DataDefinitionBase>();
        }
        #endregion
        #region Public Functions
        public ushort Version
        {
            get
            {
                lock (_Locker)
                {
                    return _Version;
                }
            }
            set
            {
                lock (_Locker)
                {
                    _Version = value;
                }
            }
        }
        public ushort NumOfDefinitions
        {
            get
            {
                lock (_Locker)
                {
                    return _NumOfDefinitions;
                }
            }
            set
            {
                lock (_Locker)
                {
                    _NumOfDefinitions = value;
                }
            }
        }
        public System.Collections.Generic.List<DataDefinitionBase> DataDefinitionList
        {
            get
            {
                lock (_Locker)
                {
                    return _DefinitionList;
                }
            }
            set
            {
                lock (_Locker)
                {
                    _DefinitionList = value;
                }
            }
        }
        /// <summary>
        /// Linear search over all DataDefinitionBase entries that returns the first match by
        /// ObjectId, or null if no entry has that id.
        /// </summary>
        public DataDefinitionBase GetDataDefinition(uint objId)
        {
            foreach (DataDefinitionBase dat in DataDefinitionList)
            {
                if (dat.ObjectId == objId)
                {
                    return dat;
                }
            }
            return null;
        }
        #endregion
    } // Class DataDefsXML

    /// <summary>
    /// Data defintion class
    /// </summary>
    public class DataDefinition : DataDefinitionBase
    {
        #region Constructors
        /// <summary>
        /// Sets only the fields this class adds; the base constructor has already run and reset the
        /// id, type, levels, unit, scaling and limits.
        /// </summary>
        public DataDefinition() : base()
        {
            TextNr = 0;
            DefFlags = 0;
            ValueList = 0;
            CheckList = 0;
        }
        #endregion

        #region Public Functions
        public ushort TextNr { get; set; }
        public ushort ValueList { get; set; }
        public uint CheckList { get; set; }
        public uint DefFlags { get; set; }
        #endregion Public Functions
    } // Class DataDefinition

    /// <summary>
    /// Data definition base
    /// </summary>
    public class DataDefinitionBase
    {
        #region Constructors
        public DataDefinitionBase()
        {
            ObjectId = 0;
            // Every new definition starts as FwDataType.I8 with all numeric fields zero until a
            // caller fills it in.
            DataType = FwDataType.I8;
            ReadLevel = 0;
            WriteLevel = 0;
            Unit = 0;
            ScalFactor = 0;
            Min = 0;
            Max = 0;
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Not set by the constructor, so it keeps the enum's default value until assigned.
        /// </summary>
        public Ac2ResultCode AcResult { get; set; }
        public uint ObjectId { get; set; }
        public FwDataType DataType { get; set; }
        public ushort ReadLevel { get; set; }
        public ushort WriteLevel { get; set; }
        public ushort Unit { get; set; }
        public ushort ScalFactor { get; set; }
        public uint Min { get; set; }
        public uint Max { get; set; }
        #endregion Public Functions
    } // Class DataDefinitionBase
} // Namespace
