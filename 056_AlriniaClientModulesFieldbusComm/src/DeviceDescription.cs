/*
 * Loads a device description from XML, taken from an embedded assembly resource or from a disk
 * file, and merges an optional settings description into the process-image description. It then
 * lays the result out for runtime use. ReadXml deserializes both parts, and CombineDescriptions
 * merges them. InitFromXml resolves text identifiers, fills the German and English text tables,
 * picks the input and output images, gives each data item a byte offset and each bit a width, and
 * builds maps from byte counts to item counts. SetConfiguration and GetConfigMapping use those
 * maps to turn configured byte counts into item counts, and UpdateText switches displayed texts
 * between the two languages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
    /// <summary>
    /// Beschreibung der Datenbytes und der gültigen Parameter
    /// </summary>
    public class DeviceDescription
    {
        /// <summary>
        /// Source of embedded XML resources for ReadObject. ReadXml fills it from DevDescParams or
        /// by loading this library's own assembly.
        /// </summary>
        [XmlIgnore]
        public Assembly LoadedAssembly;

        /// <summary>
        /// Read by ConvertDisplayMode. For the MPV_Bits8 display name, 0 selects the full variant,
        /// 8 or more selects MPV_Bits8, and other values select MPV_Bits2.
        /// </summary>
        [XmlIgnore]
        public int IntermediatePositions;

        /// <summary>
        /// Only an output image whose Channel equals this string can become OutputImage. Images
        /// without a channel count as channel "1".
        /// </summary>
        [XmlIgnore]
        public string Channel;

        public Profile Profile { get; set; }

        public MetaData MetaData { get; set; }

        public ProcessImage[] ProcessImageList { get; set; }

        public SettingItem[] SettingList { get; set; }

        public Language[] TextList { get; set; }
        #region read only fields

        [XmlIgnore]
        public bool IsBigEndian { get; set; } = true;

        [XmlIgnore]
        public ProcessImage InputImage { get; set; }

        [XmlIgnore]
        public ProcessImage OutputImage { get; set; }

        [XmlIgnore]
        public string Filename { get; set; }

        /// <summary>
        /// Filled by InitFromXml from the language named "de" in any case, keyed by the resolved
        /// TextId. TextEn collects every other language.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> TextDe { get; set; } = new Dictionary<string, string>();

        [XmlIgnore]
        public Dictionary<string, string> TextEn { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// optional: the key is the configdatas as text, the value is the byte count
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> ConfigList { get; set; }

        /// <summary>
        /// -1 or not defined: all
        /// </summary>
        [XmlIgnore]
        public int ConfigIndex { get; set; }

        /// <summary>
        /// The second ';'-separated part of the selected ConfigList value. It is null when that
        /// value has no ';' or when no entry is selected.
        /// </summary>
        [XmlIgnore]
        public string ConfigData { get; private set; }

        /// <summary>
        /// Zyklische Eingangsdaten
        /// </summary>
        [XmlIgnore]
        public int ConfigInputBytesMax { get; set; }

        /// <summary>
        /// Default: ConfigInputBytesMax, else smaller
        /// </summary>
        [XmlIgnore]
        public int ConfigInputBytes { get; private set; }

        /// <summary>
        /// Number of input data items that correspond to ConfigInputBytes, as looked up by
        /// GetConfigMapping inside SetConfiguration.
        /// </summary>
        [XmlIgnore]
        public int ConfigInputItems { get; private set; }

        /// <summary>
        /// Zyklische Ausgangsdaten
        /// </summary>
        [XmlIgnore]
        public int ConfigOutputBytesMax { get; set; }

        /// <summary>
        /// Default: ConfigOutputBytesMax, else smaller
        /// </summary>
        [XmlIgnore]
        public int ConfigOutputBytes { get; private set; }

        [XmlIgnore]
        public int ConfigOutputItems { get; private set; }

        [XmlIgnore]
        public int Id { get; set; }

        [XmlIgnore]
        public bool IsValid { get; set; }

        /// <summary>
        /// Each key is the byte position where a data item ends (Offset + ByteSize), and its value
        /// is the number of items up to and including that item. Both maps are rebuilt on each
        /// InitFromXml run over a valid description.
        /// </summary>
        private readonly Dictionary<uint, uint> _configInputMapping = new Dictionary<uint, uint>();
        private readonly Dictionary<uint, uint> _configOutputMapping = new Dictionary<uint, uint>();

        #endregion read only fields

        #region public methods

        /// <summary>
        /// The image description is required and the settings description is optional. A settings
        /// file on disk that cannot be read is ignored, but a failure reading the image file from
        /// disk propagates. With ignoreInit, the objects come back as deserialized, with no layout,
        /// text tables or mappings built.
        /// </summary>
        public static DeviceDescription ReadXml(DevDescParams ddParams, bool ignoreInit = false)
        {
            if (ddParams.LoadedAssembly == null)
            {
                ddParams.LoadedAssembly = GetMyAssembly();
            }

            // The boolean result is not checked. An image resource that cannot be found leaves
            // descImages null, and CombineDescriptions then returns the settings description
            // alone.
            ReadObject(ddParams.ImageFilepath, out DeviceDescription descImages, ddParams.LoadedAssembly);
            DeviceDescription descSettings = null;
            try
            {
                ReadObject(ddParams.SettingsFilepath, out descSettings, ddParams.LoadedAssembly);
            }
            catch (FileNotFoundException)
            {
                descSettings = null;
            }
            
            // Null only when neither part could be read.
            DeviceDescription deviceDescription = CombineDescriptions(descSettings, descImages);

            if (deviceDescription == null)
            {
                return null;
            }

            // These must be set before InitFromXml, which reads Channel directly and
            // IntermediatePositions through ConvertDisplayMode.
            deviceDescription.LoadedAssembly = ddParams.LoadedAssembly;
            deviceDescription.Filename = ddParams.ImageFilepath;
            deviceDescription.Channel = ddParams.Channel;
            deviceDescription.IntermediatePositions = ddParams.IntermediatePositions;

            if (ignoreInit == false)
            {
                deviceDescription.InitFromXml();
            }

            return deviceDescription;
        }

        public static void WriteXml(string filePath, DeviceDescription devDesc)
        {
            WriteObject(filePath, devDesc);
        }

        /// <summary>
        /// InputImage and OutputImage stay referenced but are cleared, and the list becomes an
        /// empty array. A later InitFromXml therefore skips the whole process-image block.
        /// </summary>
        public void Clear()
        {
            InputImage?.Clear();
            OutputImage?.Clear();
            ProcessImageList = new ProcessImage[0];
            IsValid = false;
        }

        /// <summary>
        /// Order matters here. Text identifiers are resolved first so that dictionary keys and
        /// names are final. Each data item then gets its size before its display type, offset and
        /// bit widths, because all three read ByteSize.
        /// </summary>
        private void InitFromXml()
        {
            // Text
            foreach (Language language in TextList)
            {
                // Language names are compared case-insensitively. "de" fills TextDe, and every
                // other name, not only English, fills TextEn.
                var textDict = language.Name.ToLower() == "de" ? TextDe : TextEn;

                foreach (ValueItem valueItem in language.ValueList)
                {
                    UpdateTextIdent(valueItem, Profile.TextIdPrefix);
                    // The key is the TextId after UpdateTextIdent, so a value that has only a Name
                    // is stored under prefix + Name. A TextId repeated within one language makes
                    // Add throw.
                    textDict.Add(valueItem.TextId, valueItem.Value);
                }
            }

            // Settings
            foreach (SettingItem setting in SettingList)
            {
                UpdateTextIdent(setting, Profile.TextIdPrefix);

                if (setting.ValueList != null)
                {
                    foreach (ValueItem valueItem in setting.ValueList)
                    {
                        UpdateTextIdent(valueItem, Profile.TextIdPrefix);
                    }
                }
            }

            //process images
            if (ProcessImageList != null && ProcessImageList.Length > 1)
            {
                // Cleared so that a repeated run picks its images afresh from the current list.
                InputImage = OutputImage = null;

                foreach (ProcessImage imageDesc in ProcessImageList)
                {
                    // A Category starting with "in" in any case, such as "Input", marks an input
                    // image. Everything else, such as "Output", is an output image.
                    imageDesc.IsInput = imageDesc.Category.ToLower().StartsWith("in");

                    if (string.IsNullOrEmpty(imageDesc.Channel))
                    {
                        imageDesc.Channel = "1";
                    }

                    // The first input image wins whatever its channel. An output image must also
                    // match Channel, so with Channel null no output image matches.
                    if (InputImage == null && imageDesc.IsInput == true)
                    {
                        InputImage = imageDesc;
                    }

                    if (OutputImage == null && imageDesc.IsInput == false && imageDesc.Channel.Equals(Channel))
                    {
                        OutputImage = imageDesc;
                    }
                }

                // The fallback images created here are not in ProcessImageList, so the layout loop
                // below never sizes them.
                if (InputImage == null)
                {
                    InputImage = new ProcessImage(this, true);
                }

                if (OutputImage == null)
                {
                    OutputImage = new ProcessImage(this, true);
                }

                // Every image in the list is laid out, not only the two chosen ones. Offsets and
                // indices restart at 0 for each image.
                for (int n = 0; n < ProcessImageList.Length; n++)
                {
                    ProcessImage imageDesc = ProcessImageList[n];

                    imageDesc.Parent = this;
                    ushort nextOffset = 0;
                    uint index = 0;

                    foreach (DataItem dataItem in imageDesc.DataList)
                    {
                        UpdateTextIdent(dataItem, Profile.TextIdPrefix);

                        // ByteSize must be settled here, because the display type, the offset and
                        // the bit widths below all depend on it.
                        dataItem.UpdateMissing();
                        dataItem.DisplayType = ConvertDisplayMode(dataItem);
                        dataItem.Parent = imageDesc;
                        dataItem.Index = index++;
                        // Items are packed back to back in list order. Sizes 2, 1 and 2 give
                        // offsets 0, 2 and 3, and a five-byte image.
                        dataItem.Offset = nextOffset;
                        nextOffset += dataItem.ByteSize;
                        // Width of the whole item in bits, 8 for one byte or 16 for two. Bit
                        // widths below are measured from this value.
                        byte bitSize = (byte)(dataItem.ByteSize * 8);

                        if (dataItem.BitList?.Length > 0)
                        {
                            // With several bits, each bit's width is the gap between its offset
                            // and the next higher bit's offset. The top bit is measured from the
                            // item width.
                            if (dataItem.BitList.Length > 1)
                            {
                                // redo the offset
                                var offset = bitSize;
                                var revList = dataItem.BitList;
                                int size = dataItem.BitList.Length;
                                BitItem[] reversed = new BitItem[size];

                                foreach (BitItem item in dataItem.BitList)
                                {
                                    reversed[--size] = item;
                                }

                                // Only the first two offsets decide the order. If they ascend, the
                                // loop walks the reversed copy and BitList keeps its order. If
                                // they descend, BitList is replaced by the reversed copy and the
                                // loop walks the original. For a list sorted either way, the loop
                                // visits bits from the highest offset down and BitList ends up
                                // ascending.
                                if (dataItem.BitList[0].Offset < dataItem.BitList[1].Offset)
                                {
                                    revList = reversed;
                                }
                                else
                                {
                                    dataItem.BitList = reversed;
                                }

                                foreach (BitItem bitItem in revList)
                                {
                                    UpdateTextIdent(bitItem, Profile.TextIdPrefix);
                                    bitItem.Parent = dataItem;

                                    // For an 8-bit item with bits at offsets 5, 3 and 0, visited
                                    // in that order, the widths are 8-5 = 3, 5-3 = 2 and 3-0 = 3.
                                    // Two bits at the same offset would give 0, which is raised to
                                    // 1.
                                    bitItem.BitSize = (byte)Math.Abs(offset - bitItem.Offset);
                                    if (bitItem.BitSize < 1)
                                    {
                                        bitItem.BitSize = 1;
                                    }
                                    offset = bitItem.Offset;

                                    if (bitItem.ValueList != null)
                                    {
                                        foreach (ValueItem valueItem in bitItem.ValueList)
                                        {
                                            valueItem.DevDesc = this;
                                            UpdateTextIdent(valueItem, Profile.TextIdPrefix);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A single listed bit spans the whole item, whatever its Offset.
                                var bitItem = dataItem.BitList[0];
                                UpdateTextIdent(bitItem, Profile.TextIdPrefix);

                                bitItem.Parent = dataItem;
                                bitItem.BitSize = bitSize;

                                if (bitItem.ValueList != null)
                                {
                                    foreach (ValueItem valueItem in bitItem.ValueList)
                                    {
                                        valueItem.DevDesc = this;
                                        UpdateTextIdent(valueItem, Profile.TextIdPrefix);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // not defined details for bits, init default bit list with one bit
                            var singleBit = dataItem.BitItem;

                            // The BitItem attribute becomes the only entry if present. Otherwise a
                            // bit is made from the item's Name and TextId. Either way it starts at
                            // offset 0 and covers the full item width.
                            dataItem.BitList = new BitItem[1];
                            if (singleBit == null)
                            {
                                singleBit = new BitItem();
                                singleBit.Name = dataItem.Name;
                                singleBit.TextId = dataItem.TextId;
                            }
                            dataItem.BitList[0] = singleBit;
                            singleBit.Parent = dataItem;
                            singleBit.Offset = 0;
                            singleBit.BitSize = bitSize;
                        }
                    }

                    // A new zeroed byte array of the packed size replaces any earlier image
                    // contents.
                    imageDesc.ByteCount = nextOffset;
                    imageDesc.Image = new byte[imageDesc.ByteCount];
                }

                // Both chosen images must hold at least one byte. Otherwise everything is cleared
                // below and no mapping is built.
                IsValid = InputImage.ByteCount > 0 && OutputImage.ByteCount > 0;

                // Mapping for dynamic config data
                _configInputMapping.Clear();
                _configOutputMapping.Clear();

                if (IsValid == true)
                {
                    foreach (DataItem dataItem in InputImage.DataList)
                    {
                        // Input sizes 2, 2 and 1 give the map {2: 1, 4: 2, 5: 3}, so 4 configured
                        // bytes correspond to 2 items.
                        _configInputMapping[(uint)dataItem.Offset + dataItem.ByteSize] = dataItem.Index + 1;
                    }

                    foreach (DataItem dataItem in OutputImage.DataList)
                    {
                        _configOutputMapping[(uint)dataItem.Offset + dataItem.ByteSize] = dataItem.Index + 1;
                    }

                    // An EBitItemId whose name starts with "IN_" in any case is looked up in the
                    // input image, and every other one in the output image. A bit that is found is
                    // tagged with that Id.
                    foreach (EBitItemId eid in Enum.GetValues(typeof(EBitItemId)))
                    {
                        BitItem bitItem;
                        string name = Enum.GetName(typeof(EBitItemId), eid);
                        if (!string.IsNullOrEmpty(name))
                        {
                            if (name.ToUpper().StartsWith("IN_"))
                            {
                                bitItem = InputImage.GetBitItem(eid);
                            }
                            else
                            {
                                bitItem = OutputImage.GetBitItem(eid);
                            }

                            if (bitItem != null)
                            {
                                bitItem.Id = eid;
                            }
                        }
                    }
                }
                else
                {
                    Clear();
                }
            }
        }

        /// <summary>
        /// An exact end position returns its item count. Any other byte count, such as 3 with the
        /// map {2: 1, 4: 2, 5: 3}, takes the value of the last entry the dictionary enumerates
        /// instead of rounding down. An output stays 0 when its map is empty, as before InitFromXml
        /// or after a run that found the description invalid.
        /// </summary>
        public void GetConfigMapping(uint inputBytes, uint outputBytes, out uint inputRegs, out uint outputRegs)
        {
            outputRegs = inputRegs = 0;

            if (_configInputMapping?.Count > 0)
            {
                if (_configInputMapping.ContainsKey(inputBytes) == true)
                {
                    inputRegs = _configInputMapping[inputBytes];
                }
                else
                {
                    inputRegs = _configInputMapping.LastOrDefault().Value;
                }
            }

            if (_configOutputMapping?.Count > 0)
            {
                if (_configOutputMapping.ContainsKey(outputBytes) == true)
                {
                    outputRegs = _configOutputMapping[outputBytes];
                }
                else
                {
                    outputRegs = _configOutputMapping.LastOrDefault().Value;
                }
            }
        }

        /// <summary>
        /// Needs InputImage and OutputImage, so InitFromXml must have chosen them first.
        /// </summary>
        public void UpdateText(bool toGerman)
        {
            var translations = toGerman ? TextDe : TextEn;
            UpdateTextInDataList(translations, InputImage.DataList);
            UpdateTextInDataList(translations, OutputImage.DataList);
        }

        private void UpdateTextInDataList(Dictionary<string, string> dict, DataItem[] dataList)
        {
            foreach (DataItem item in dataList)
            {
                if (string.IsNullOrEmpty(item.TextId) == false)
                {
                    // A missing translation shows the TextId itself. Bits are visited only for
                    // items that have a TextId, and values only for bits that have one.
                    item.Text = dict.ContainsKey(item.TextId) ? dict[item.TextId] : item.TextId;

                    foreach (BitItem subItem in item.BitList)
                    {
                        if (string.IsNullOrEmpty(subItem.TextId) == false)
                        {
                            subItem.Text = dict.ContainsKey(subItem.TextId) ? dict[subItem.TextId] : subItem.TextId;

                            if (subItem.ValueList != null)
                            {
                                foreach (ValueItem valueItem in subItem.ValueList)
                                {
                                    if (string.IsNullOrEmpty(valueItem.TextId) == false)
                                    {
                                        valueItem.Text = dict.ContainsKey(valueItem.TextId) ? dict[valueItem.TextId] : valueItem.TextId;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves TextId, Name and TextShadow against each other in priority order: an existing
        /// TextId wins, then TextShadow, then Name.
        /// </summary>
        public static void UpdateTextIdent(ITextIdent item, string prefix)
        {
            if (string.IsNullOrEmpty(item.TextId) == false)
            {
                if (string.IsNullOrEmpty(item.TextId) == false)
                {
                    string[] segments = item.TextId.Split('_');
                    // Name becomes the last '_'-separated segment, so "DEV_Motor_Speed" gives
                    // "Speed". Text is cleared so that UpdateText can refill it from the language
                    // tables.
                    item.Name = segments[segments.Length - 1];
                    item.Text = null;
                }
            }
            else if (string.IsNullOrEmpty(item.TextShadow) == false)
            {
                // An empty TextId is set to null. An empty Name is built from the shadow with
                // spaces replaced, so "Motor speed" becomes "Motor_speed".
                item.TextId = null;

                if (string.IsNullOrEmpty(item.Name))
                {
                    item.Name = item.TextShadow.Replace(" ", "_");
                }
            }
            else if (string.IsNullOrEmpty(item.Name) == false)
            {
                // With only a Name, the TextId is built from it: prefix "DEV_" and Name "Speed"
                // give "DEV_Speed". A later call would take the first branch and map this back to
                // Name "Speed".
                item.TextId = prefix + item.Name;
            }
        }

        #endregion public methods

        /// <summary>
        /// optional: settings for configuration, can be changed at any time like text list
        /// </summary>
        /// <param name="configIndex">-1 for all, else a index of "ConfigList"</param>
        /// <param name="configList">optional: configdatas as text and byte count, default = null</param>
        public void SetConfiguration(int configIndex, Dictionary<string, string> configList = null)
        {
            // A list passed in replaces ConfigList; null keeps the current one.
            if (configList != null)
            {
                ConfigList = configList;
            }

            // Every call starts from the maximums, with no items and no selected entry. An invalid
            // description returns with these defaults.
            ConfigInputBytes = ConfigInputBytesMax;
            ConfigOutputBytes = ConfigOutputBytesMax;
            ConfigInputItems = ConfigOutputItems = 0;
            ConfigIndex = -1;
            ConfigData = null;

            if (IsValid == false)
            {
                return;
            }

            if (ConfigList != null && ConfigList.Count > 0)
            {
                // A negative or too large index selects the last entry.
                if (configIndex < 0)
                {
                    configIndex = ConfigList.Count - 1;
                }

                if (configIndex >= ConfigList.Count)
                {
                    configIndex = ConfigList.Count - 1;
                }

                ConfigIndex = configIndex;

                // Entries are chosen by their position in the dictionary's enumeration. A value
                // such as "4,2;ABC" gives 4 input bytes, 2 output bytes and ConfigData "ABC".
                string[] parts = ConfigList.Values.ElementAt(configIndex).Split(';');

                if (parts.Length > 1)
                {
                    ConfigData = parts[1];
                }

                string[] segments = parts[0].Split(',');

                // A first part without a comma leaves both byte counts at their maximums and marks
                // no entry as selected. A number that does not parse leaves only its own side at
                // the maximum.
                if (segments.Length > 1)
                {
                    if (int.TryParse(segments[0], out int value) == true)
                    {
                        ConfigInputBytes = value;
                    }

                    if (int.TryParse(segments[1], out value) == true)
                    {
                        ConfigOutputBytes = value;
                    }
                }
                else
                {
                    ConfigIndex = -1;
                }
            }

            // The requested bytes are capped by the laid-out image size, and then by the maximum
            // when it is positive. A maximum of 0 imposes no cap at that step.
            if (ConfigInputBytes > (uint)InputImage.ByteCount)
            {
                ConfigInputBytes = InputImage.ByteCount;
            }

            if (ConfigOutputBytes > (uint)OutputImage.ByteCount)
            {
                ConfigOutputBytes = OutputImage.ByteCount;
            }

            // assert max
            if (ConfigInputBytesMax > 0 && ConfigInputBytes > ConfigInputBytesMax)
            {
                ConfigInputBytes = ConfigInputBytesMax;
            }

            if (ConfigOutputBytesMax > 0 && ConfigOutputBytes > ConfigOutputBytesMax)
            {
                ConfigOutputBytes = ConfigOutputBytesMax;
            }

            // Turns the final byte counts into item counts through the end-position maps built by
            // InitFromXml.
            GetConfigMapping((uint)ConfigInputBytes, (uint)ConfigOutputBytes, out uint inputRegs, out uint outputRegs);
            ConfigInputItems = (int)inputRegs;
            ConfigOutputItems = (int)outputRegs;
        }

        /// <summary>
        /// convert string "DisplayName" to DisplayType
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        protected DisplayType ConvertDisplayMode(DataItem dataItem)
        {
            // Must run after UpdateMissing, because the generic names and the fallback choose the
            // 8- or 16-bit variant from ByteSize. An empty DisplayName is the only way to get
            // Undefined, and unknown names fall back to Bits16 or Bits8.
            if (string.IsNullOrEmpty(dataItem.DisplayName))
            {
                return DisplayType.Undefined;
            }

            // normalize
            switch (dataItem.DisplayName)
            {
                // Names without a size are rewritten in DisplayName itself, so the item keeps the
                // size-specific name afterwards.
                case "ValueStepSlideOk0_Bits":               // old displaytype name, 
                    if (dataItem.ByteSize > 1)
                    {
                        dataItem.DisplayName = "ValueStepSlideOk0_Bits16";
                    }
                    else
                    {
                        dataItem.DisplayName = "ValueStepSlideOk0_Bits8";
                    }
                    break;

                // For example, MPV_Bits on a two-byte item with IntermediatePositions 0 becomes
                // "MPV_Bits16Full", which the second switch maps to DisplayType.MPV_Bits16Full.
                case "MPV_Bits":               // old displaytype name, must convert
                    if (IntermediatePositions <= 0)
                    {
                        dataItem.DisplayName = dataItem.ByteSize > 1 ? "MPV_Bits16Full" : "MPV_Bits8Full";
                    }
                    else
                    {
                        dataItem.DisplayName = dataItem.ByteSize > 1 ? "MPV_Bits16" : "MPV_Bits8";
                    }
                    break;

                default:
                    break;
            }

            //convert
            switch (dataItem.DisplayName)
            {
                case "ValueStepSlideOk0_Bits8":
                    return DisplayType.Value0To100WithSliderDigits0_Bits8;

                case "ValueStepSlideOk0_Bits16":
                    return DisplayType.Value0To100WithSliderDigits0_Bits16;

                case "ValueStepOk1":
                    return DisplayType.Value0To1000Digits1;

                case "ValueStepSlideOk1":
                    return DisplayType.Value0To1000Digits1WithSlider;

                // Only this name checks IntermediatePositions again: 0 gives the full variant, 8
                // or more gives MPV_Bits8, and any other value, including a negative one, gives
                // MPV_Bits2.
                case "MPV_Bits8":
                    if (IntermediatePositions == 0)
                    {
                        return DisplayType.MPV_Bits8Full;
                    }
                    else
                    {
                        if (IntermediatePositions >= 8)
                        {
                            return DisplayType.MPV_Bits8;
                        }
                        else
                        {
                            return DisplayType.MPV_Bits2;
                        }
                    }

                case "MPV_Bits8Full":
                    return DisplayType.MPV_Bits8Full;

                case "MPV_Bits16":
                    return DisplayType.MPV_Bits16;

                case "MPV_Bits16Full":
                    return DisplayType.MPV_Bits16Full;

                case "Bits16":
                    return DisplayType.Bits16;

                case "Bits8":
                    return DisplayType.Bits8;

                case "Constant0":
                    return DisplayType.U16Constant0;

                case "ValueSlideS1":
                    return DisplayType.TorqueWithSlider;

                case "Value0":  // new 07.2021
                    return DisplayType.ValueDigits0;

                default:
                    if (dataItem.ByteSize > 1)
                    {
                        return DisplayType.Bits16;
                    }
                    else
                    {
                        return DisplayType.Bits8;
                    }
            }
        }

        /// <summary>
        /// The target shares the same profile and arrays rather than copies of them. Runtime state
        /// such as images, text tables and configuration is not carried over.
        /// </summary>
        public void CopyTo(DeviceDescription item)
        {
            item.Profile = Profile;
            item.ProcessImageList = ProcessImageList;
            item.SettingList = SettingList;
            item.TextList = TextList;
        }

        /// <summary>
        /// Items without a TextId show their shadow text; the others yield their TextId with "#."
        /// in front.
        /// </summary>
        [XmlIgnore]
        public Func<ITextIdent, string> GetTextFunc = (ITextIdent i) => string.IsNullOrEmpty(i.TextId) ? i.TextShadow : "#." + i.TextId;

        #region private methods

        /// <summary>
        /// When an assembly is given, a path with no ':' and no double backslash is taken as an
        /// embedded resource name; anything else is read from disk. Returns false only when the
        /// resource is not found, leaving content at its default.
        /// </summary>
        private static bool ReadObject<T>(string filePath, out T content, Assembly assembly = null)
        {
            content = default;
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            if (assembly != null && filePath != null && filePath.Contains(":") == false && filePath.Contains(@"\\") == false) // not filepath
            {
                if (GetTextContent(assembly, filePath, out string xmlString))
                {
                    using (StringReader reader = new StringReader(xmlString))
                    {
                        content = (T)serializer.Deserialize(reader);
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                try
                {
                    using (StreamReader reader = new StreamReader(filePath)) // for test
                    {
                        content = (T)serializer.Deserialize(reader);
                    }
                }
                catch (Exception ex)
                {
                    // Every failure reading from disk, including malformed XML, surfaces as
                    // FileNotFoundException. ReadXml catches this only for the settings file.
                    throw new FileNotFoundException("This error can be ignored because external device description is optional and only for test: " + ex.Message);
                }
            }

            return true;
        }

        /// <summary>
        /// Writes indented XML, creating or overwriting the file at filePath.
        /// </summary>
        private static void WriteObject<T>(string filePath, T content)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };

            using (XmlWriter writer = XmlWriter.Create(filePath, settings))
            {
                serializer.Serialize(writer, content);
            }
        }

        private static bool GetTextContent(Assembly assembly, string fileName, out string content)
        {
            content = null;
            // Matches by suffix, so "Device.xml" finds a resource such as "Namespace.Device.xml".
            // The first matching name is used.
            string fullName = assembly.GetManifestResourceNames().FirstOrDefault(item => item.EndsWith(fileName));

            if (string.IsNullOrEmpty(fullName))
            {
                return false;
            }

            using (Stream resourceStream = assembly.GetManifestResourceStream(fullName))
            {
                if (resourceStream == null)
                {
                    return false;
                }

                using (StreamReader reader = new StreamReader(resourceStream))
                {
                    content = reader.ReadToEnd();
                }
            }

            return true;
        }

        /// <summary>
        /// Loads this library's own file from the directory of the running assembly. If that file
        /// does not exist there, it falls back to the bare file name, resolved against the current
        /// directory.
        /// </summary>
        private static Assembly GetMyAssembly()
        {
            string name = Assembly.GetExecutingAssembly().GetName().Name + ".dll";
            string filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\" + name;

            if (!File.Exists(filePath))
            {
                filePath = name;
            }

            return Assembly.LoadFrom(filePath);
        }

        /// <summary>
        /// merge both reads to one description
        /// </summary>
        /// <param name="descSettings"></param>
        /// <param name="descImages"></param>
        /// <returns></returns>
        private static DeviceDescription CombineDescriptions(DeviceDescription descSettings, DeviceDescription descImages)
        {
            // Returns whichever part exists. When both exist, the image description is the result
            // and is modified in place.
            if (descSettings == null)
                return descImages;

            if (descImages == null)
                return descSettings;

            // The settings profile is used only when the images part has none.
            if (descImages.Profile == null)
                descImages.Profile = descSettings.Profile;

            SettingItem[] allSettings = descSettings.SettingList;
            // Settings from the settings description come first, then those from the images part.
            // If the images part has none, the settings list is taken alone.
            if (descImages.SettingList?.Length > 0)
            {
                List<SettingItem> list = new List<SettingItem>();
                list.AddRange(descSettings.SettingList);
                list.AddRange(descImages.SettingList);
                allSettings = list.ToArray();
            }
            descImages.SettingList = allSettings;

            return descImages;
        }

        #endregion private methods
    }
}
