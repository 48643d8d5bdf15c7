using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
  /// <summary>
  /// Describes an Input or Output process image.
  /// </summary>
  public class ProcessImage
  {
    #region Xml Members
    /// <summary>
    /// Category for grouping.
    /// </summary>
    [XmlAttribute]
    public string Category { get; set; }

    /// <summary>
    /// Channel of PDO.
    /// </summary>
    [XmlAttribute]
    public string Channel { get; set; }

    /// <summary>
    /// Comment above.
    /// </summary>
    [XmlAttribute]
    public string Comment { get; set; }

    #endregion Xml Members

    #region Shadow Members

    /// <summary>
    /// Device description which contains the process image.
    /// </summary>
    [XmlIgnore]
    public DeviceDescription Parent { get; set; }

    /// <summary>
    /// Process image-raw data array describes the current state of the to corresponding <see cref="DataItem"/>s.
    /// </summary>
    [XmlIgnore]
    public byte[] Image { get; set; }

    /// <summary>
    /// Copy of the raw data from process image (e.g. read from PDO).
    /// </summary>
    [XmlIgnore]
    public byte[] ShadowImage { get; set; }

    /// <summary>
    /// Image size in bytes.
    /// </summary>
    [XmlIgnore]
    public int ByteCount { get; set; }

    /// <summary>
    /// Counter who is increased when there is write access to the process image ("DataItems").
    /// </summary>
    [XmlIgnore]
    public uint UpdateCounter { get; set; }

    /// <summary>
    /// Value of <see cref="UpdateCounter"/> at the time of the last copy into <see cref="ShadowImage"/>.
    /// </summary>
    private uint ShadowSaveCounter = 0;

    /// <summary>
    /// Value of <see cref="UpdateCounter"/> at the time of the last read via <see cref="GetImage"/>.
    /// </summary>
    [XmlIgnore]
    public uint LastUpdateCounterRead { get; set; } = 0;

    /// <summary>
    /// Gets or sets a value indicating whether "Input" or "Output" <see cref="ProcessImage"/>.
    /// </summary>
    [XmlIgnore]
    public bool IsInput { get; set; } = false;

    /// <summary>
    /// Helper to prevent double negation.
    /// Just returns the opposite of <see cref="IsInput"/>.
    /// </summary>
    [XmlIgnore]
    public bool IsOutput { get { return !IsInput; } }   

    /// <summary>
    /// Gets a value indicating whether the parent device description uses big endian byte order.
    /// </summary>
    [XmlIgnore]
    public bool IsBigEndian { get { return Parent.IsBigEndian; } }
    #endregion Shadow Members

    /// <summary>
    /// Copies the data list, category and comment to the given process image.
    /// </summary>
    /// <param name="item">Target process image.</param>
    public void CopyTo(ProcessImage item)
    {
      // DataList is assigned by reference, so both process images share one DataItem array
      // afterwards. Changing an element through one image shows in the other. Channel and the
      // buffers are not copied.
      item.DataList = DataList;
      item.Category = Category;
      item.Comment = Comment;
    }

    #region Public Member

    /// <summary>
    /// List of data items within device description. Describes the different process input or output data ("Raw Read Values").
    /// </summary>
    public DataItem[] DataList { get; set; } = new DataItem[0];

    #endregion Public Member

    #region Private Member      

    /// <summary>
    /// Object for locking access to <see cref="Image"/> and <see cref="ShadowImage"/>.
    /// </summary>
    private object _lockImage = new object();

    /// <summary>
    /// Bit sized mask in ushort for quick lookups inside a ushort.
    /// </summary>
    private readonly ushort[] BitMaskForSize = new ushort[] { 0, 1, 3, 7, 15, 31, 63, 127, 255,
                                                              511, 1023, 2047, 4095, 8191, 16383, 32767, 65535 };

    /// <summary>
    /// Mappings for <see cref="EBitItemId"/> to offset value. <br />
    /// <b>MANUAL MAPPING</b>.
    /// </summary>
    private readonly Dictionary<EBitItemId, (int byte_offset, int bit_offset)> BitMapping =
      new Dictionary<EBitItemId, (int, int)>()
      {
        {EBitItemId.UNDEFINED                         , (  0,  0)},

        {EBitItemId.OUT_OPEN                          , (  0,  0)},
        {EBitItemId.OUT_CLOSE                         , (  0,  1)},
        {EBitItemId.OUT_SETPOINT                      , (  0,  2)},
        {EBitItemId.OUT_RESET                         , (  0,  3)},
        {EBitItemId.OUT_SPEED                         , (  1,  0)},
        {EBitItemId.OUT_SETPOINT_VALUE                , (  2,  0)},

        {EBitItemId.OUT_ENABLE_LOCAL                  , (  4,  0)},
        {EBitItemId.OUT_ENABLE_OPEN                   , (  4,  1)},
        {EBitItemId.OUT_ENABLE_CLOSE                  , (  4,  2)},
        {EBitItemId.OUT_CHANNEL_1                     , (  4,  4)},
        {EBitItemId.OUT_CHANNEL_2                     , (  4,  5)},
        {EBitItemId.OUT_EMERGENCY                     , (  4,  6)},
        {EBitItemId.OUT_PVST                          , (  4,  7)},

        {EBitItemId.OUT_INTERMEDIATE_POSITIONS        , (  5,  0)},

        {EBitItemId.OUT_DOUT_1                        , (  7,  0)},
        {EBitItemId.OUT_DOUT_2                        , (  7,  1)},
        {EBitItemId.OUT_DOUT_3                        , (  7,  2)},
        {EBitItemId.OUT_DOUT_4                        , (  7,  3)},
        {EBitItemId.OUT_DOUT_5                        , (  7,  4)},
        {EBitItemId.OUT_DOUT_6                        , (  7,  5)},

        {EBitItemId.OUT_ACTUAL_PROCESS_VALUE          , (  8,  0)},

        {EBitItemId.OUT_AOUT_1                        , ( 10,  0)},
        {EBitItemId.OUT_AOUT_2                        , ( 12,  0)},

        {EBitItemId.IN_END_POSITION_OPEN              , (  0,  0)},
        {EBitItemId.IN_END_POSITION_CLOSE             , (  0,  1)},
        {EBitItemId.IN_SETPOINT_REACHED               , (  0,  2)},
        {EBitItemId.IN_NOT_READY_REMOTE               , (  0,  3)},
        {EBitItemId.IN_RUNNING_OPEN                   , (  0,  4)},
        {EBitItemId.IN_RUNNING_CLOSE                  , (  0,  5)},
        {EBitItemId.IN_WARNINGS                       , (  0,  6)},
        {EBitItemId.IN_FAULT                          , (  0,  7)},

        {EBitItemId.IN_THERMAL_FAULT                  , (  1,  0)},
        {EBitItemId.IN_PHASE_FAILURE                  , (  1,  1)},
        {EBitItemId.IN_SELECTOR_SWITCH_REMOTE         , (  1,  2)},
        {EBitItemId.IN_SELECTOR_SWITCH_LOCAL          , (  1,  3)},
        {EBitItemId.IN_LIMIT_SWITCH_OPEN              , (  1,  4)},
        {EBitItemId.IN_LIMIT_SWITCH_CLOSE             , (  1,  5)},
        {EBitItemId.IN_TORQUE_SWITCH_OPEN             , (  1,  6)},
        {EBitItemId.IN_TORQUE_SWITCH_CLOSE            , (  1,  7)},

        {EBitItemId.IN_ACTUAL_POSITION                , (  2,  0)},

        {EBitItemId.IN_NOT_READY_REMOTE2              , (  4,  0)},
        {EBitItemId.IN_WARNINGS2                      , (  4,  1)},
        {EBitItemId.IN_FAULT2                         , (  4,  2)},
        {EBitItemId.IN_MAINTENANCE_REQUIRED           , (  4,  3)},
        {EBitItemId.IN_OUT_OF_SPECIFICFICATION        , (  4,  4)},
        {EBitItemId.IN_FUNCTION_CHECK                 , (  4,  5)},
        {EBitItemId.IN_FAILURE                        , (  4,  6)},
        {EBitItemId.IN_DEVICE_OK                      , (  4,  7)},

        {EBitItemId.IN_OPERATION_PAUSE_ACTIVE         , (  5,  0)},
        {EBitItemId.IN_IN_INTERMEDIDATE_POSITION      , (  5,  1)},
        {EBitItemId.IN_START_STEPPING_MODE            , (  5,  2)},
        {EBitItemId.IN_ACTUATOR_RUNNING               , (  5,  4)},
        {EBitItemId.IN_HANDWHEEL_OPERATION            , (  5,  5)},
        {EBitItemId.IN_RUNNING_REMOTE                 , (  5,  6)},
        {EBitItemId.IN_RUNNING_LOCAL                  , (  5,  7)},

        {EBitItemId.IN_INTERMEDIATE_POSITION_0        , (  6,  0)},
        {EBitItemId.IN_INTERMEDIATE_POSITION_1        , (  6,  1)},
        {EBitItemId.IN_INTERMEDIATE_POSITION_2        , (  6,  2)},
        {EBitItemId.IN_INTERMEDIATE_POSITION_3        , (  6,  3)},
        {EBitItemId.IN_INTERMEDIATE_POSITION_4        , (  6,  4)},
        {EBitItemId.IN_INTERMEDIATE_POSITION_5        , (  6,  5)},
        {EBitItemId.IN_INTERMEDIATE_POSITION_6        , (  6,  6)},
        {EBitItemId.IN_INTERMEDIATE_POSITION_7        , (  6,  7)},

        {EBitItemId.IN_INPUT_DIN_1                    , (  7,  0)},
        {EBitItemId.IN_INPUT_DIN_2                    , (  7,  1)},
        {EBitItemId.IN_INPUT_DIN_3                    , (  7,  2)},
        {EBitItemId.IN_INPUT_DIN_4                    , (  7,  3)},
        {EBitItemId.IN_INPUT_DIN_5                    , (  7,  4)},
        {EBitItemId.IN_INPUT_DIN_6                    , (  7,  5)},

        {EBitItemId.IN_INPUT_AIN_1                    , (  8,  0)},
        {EBitItemId.IN_TORQUE                         , ( 10,  0)},

        {EBitItemId.IN_WRONG_OPERATION_COMMAND        , ( 12,  0)},
        {EBitItemId.IN_SELECTOR_SWITCH_NOT_REMOTE     , ( 12,  1)},
        {EBitItemId.IN_INTERLOCK_ACTIVE               , ( 12,  2)},
        {EBitItemId.IN_LOCAL_STOP                     , ( 12,  3)},
        {EBitItemId.IN_EMCY_STOP_ACTIVE               , ( 12,  4)},
        {EBitItemId.IN_EMCY_BEHAVIOR_ACTIVE           , ( 12,  5)},
        {EBitItemId.IN_FAIL_SAFE                      , ( 12,  6)},
        {EBitItemId.IN_IO_INTERFACE                   , ( 12,  7)},

        {EBitItemId.IN_SIL_FUNCTION_ACTIVE            , ( 13,  2)},
        {EBitItemId.IN_DISABLED                       , ( 13,  3)},
        {EBitItemId.IN_INTERLOCK_BYPASS               , ( 13,  4)},
        {EBitItemId.IN_PVST_ACTIVE                    , ( 13,  5)},
        {EBitItemId.IN_SERVICE_ACTIVE                 , ( 13,  6)},
        {EBitItemId.IN_HANDWHEEL_ACTIVE               , ( 13,  7)},

        {EBitItemId.IN_CONFIGURATION_ERROR            , ( 14,  0)},
        {EBitItemId.IN_MAINS_QUALITY                  , ( 14,  1)},
        {EBitItemId.IN_THERMAL_FAULT2                 , ( 14,  2)},
        {EBitItemId.IN_PHASE_FAILURE2                 , ( 14,  3)},
        {EBitItemId.IN_TORQUE_FAULT_OPEN              , ( 14,  4)},
        {EBitItemId.IN_TORQUE_FAULT_CLOSE             , ( 14,  5)},
        {EBitItemId.IN_INTERNAL_FAULT                 , ( 14,  6)},
        {EBitItemId.IN_NO_REACTION                    , ( 14,  7)},

        {EBitItemId.IN_CONFIGURATION_ERROR_REMOTE     , ( 15,  6)},
        {EBitItemId.IN_INCORRECT_PHASE_SEQUENCE       , ( 15,  7)},

        {EBitItemId.IN_TORQUE_WARNING_CLOSE           , ( 16,  4)},
        {EBitItemId.IN_TORQUE_WARNING_OPEN            , ( 16,  5)},
        {EBitItemId.IN_SIL_FAULT                      , ( 16,  6)},
        {EBitItemId.IN_WARNING_NO_REACTION            , ( 16,  7)},

        {EBitItemId.IN_WARNING_CONTROLS_TEMPERATURE   , ( 17,  0)},
        {EBitItemId.IN_24V_DC_EXTERNAL                , ( 17,  3)},
        {EBitItemId.IN_RTC_BUTTON_CELL                , ( 17,  5)},
        {EBitItemId.IN_RTC_NOT_SET                    , ( 17,  6)},
        {EBitItemId.IN_CONFIGURATION_WARNING          , ( 17,  7)},

        {EBitItemId.IN_WARNING_FO_CABLE_BUDGET        , ( 18,  0)},
        {EBitItemId.IN_WARNING_FOC                    , ( 18,  1)},
        {EBitItemId.IN_WARNING_INPUT_AIN_2            , ( 18,  2)},
        {EBitItemId.IN_WARNING_INPUT_AIN_1            , ( 18,  3)},
        {EBitItemId.IN_INTERNAL_WARNING               , ( 18,  4)},
        {EBitItemId.IN_WARNING_ON_TIME_STARTS         , ( 18,  5)},
        {EBitItemId.IN_WARNING_ON_TIME_RUNNING        , ( 18,  6)},
        {EBitItemId.IN_OPERATION_TIME_WARNING         , ( 18,  7)},

        {EBitItemId.IN_WARNING_SETPOINT_POSITION      , ( 19,  2)},
        {EBitItemId.IN_PVST_REQUIRED                  , ( 19,  3)},
        {EBitItemId.IN_WARNING_FOC_CONNECTION         , ( 19,  4)},
        {EBitItemId.IN_FAILURE_BEHAVIOUR_ACTIVE       , ( 19,  5)},
        {EBitItemId.IN_PVST_ABORT                     , ( 19,  6)},
        {EBitItemId.IN_PVST_FAULT                     , ( 19,  7)},

        {EBitItemId.IN_INPUT_AIN_2                    , ( 20,  0)},

        {EBitItemId.IN_FAULT3                         , ( 22,  7)},

        {EBitItemId.IN_MAINTENANCE_MECHANICS          , ( 23,  0)},
        {EBitItemId.IN_MAINTENANCE_SEALS              , ( 23,  1)},
        {EBitItemId.IN_MAINTENANCE_LUBRICANT          , ( 23,  2)},
        {EBitItemId.IN_MAINTENANCE_CONTACTORS         , ( 23,  3)},
        {EBitItemId.IN_MAINTENANCE_INTERVAL           , ( 23,  4)},

        {EBitItemId.IN_TORQUE_WARNING_CLOSE2          , ( 24,  4)},
        {EBitItemId.IN_TORQUE_WARNING_OPEN2           , ( 24,  5)},
        {EBitItemId.IN_SIL_FAULT2                     , ( 24,  6)},
        {EBitItemId.IN_WARNING_NO_REACTION2           , ( 24,  7)},

        {EBitItemId.IN_WARNING_CONTROLS_TEMPERATURE2  , ( 25,  0)},
        {EBitItemId.IN_24_V_DC_EXTERNAL2              , ( 25,  3)},
        {EBitItemId.IN_RTC_BUTTON_CELL2               , ( 25,  5)},
        {EBitItemId.IN_RTC_NOT_SET2                   , ( 25,  6)},
        {EBitItemId.IN_CONFIGURATION_WARNING2         , ( 25,  7)},

        {EBitItemId.IN_WARNING_FO_CABLE_BUDGET2       , ( 26,  0)},
        {EBitItemId.IN_WARNING_FOC2                   , ( 26,  1)},
        {EBitItemId.IN_WARNING_INPUT_AIN_22           , ( 26,  2)},
        {EBitItemId.IN_WARNING_INPUT_AIN_12           , ( 26,  3)},
        {EBitItemId.IN_INTERNAL_WARNING2              , ( 26,  4)},
        {EBitItemId.IN_WARNING_ON_TIME_STARTS2        , ( 26,  5)},
        {EBitItemId.IN_WARNING_ON_TIME_RUNNING2       , ( 26,  6)},
        {EBitItemId.IN_OPERATION_TIME_WARNING2        , ( 26,  7)},

        {EBitItemId.IN_WARNING_SETPOINT_POSITION2     , ( 27,  2)},
        {EBitItemId.IN_PVST_REQUIRED2                 , ( 27,  3)},
        {EBitItemId.IN_WARNING_FOC_CONNECTION2        , ( 27,  4)},
        {EBitItemId.IN_FAILURE_BEHAVIOUR_ACTIVE2      , ( 27,  5)},
        {EBitItemId.IN_PVST_ABORT2                    , ( 27,  6)},
        {EBitItemId.IN_PVST_FAULT2                    , ( 27,  7)},

        {EBitItemId.IN_LOCAL_STOP2                    , ( 28,  0)},
        {EBitItemId.IN_SELECTOR_SWITCH_NOT_REMOTE2    , ( 28,  1)},
        {EBitItemId.IN_SERVICE_ACTIVE2                , ( 28,  2)},
        {EBitItemId.IN_HANDWHEEL_ACTIVE2              , ( 28,  3)},
        {EBitItemId.IN_EMERGENCY_STOP_ACTIVE          , ( 28,  4)},
        {EBitItemId.IN_PVST_ACTIVE2                   , ( 28,  5)},

        {EBitItemId.IN_CHANNEL_1_ACTIVE               , ( 30,  0)},
        {EBitItemId.IN_CHANNEL_2_ACTIVE               , ( 30,  1)},
        {EBitItemId.IN_CHANNEL_1_DATAEX               , ( 30,  2)},
        {EBitItemId.IN_CHANNEL_2_DATAEX               , ( 30,  3)},
        {EBitItemId.IN_CHANNEL_1_FAILSAFE             , ( 30,  4)},
        {EBitItemId.IN_CHANNEL_2_FAILSAFE             , ( 30,  5)},
        {EBitItemId.IN_CHANNEL_1_ACTIVITY             , ( 30,  6)},
        {EBitItemId.IN_CHANNEL_2_ACTIVITY             , ( 30,  7)},

        {EBitItemId.IN_SAFE_ESD                       , ( 31,  0)},
        {EBitItemId.IN_SAFE_STOP                      , ( 31,  1)},
        {EBitItemId.IN_SIL_FAULT3                     , ( 31,  2)},
        {EBitItemId.IN_SIL_FUNCTION_ACTIVE2           , ( 31,  3)},

        {EBitItemId.IN_RESERVED_INPUT                 , ( 32,  0)}
      };
    #endregion Private Member


    /// <summary>
    /// Empty Konstruktor
    /// </summary>
    public ProcessImage() { }

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="parent">Corresponding Devicedescription.</param>
    /// <param name="isInput">Is this an Input or Output process image.</param>
    public ProcessImage(DeviceDescription parent, bool isInput)
    {
      // Parent must be set before Clear, the word-sized UpdateImage or any two-byte GetValue runs,
      // because those read Parent directly.
      Parent = parent;
      IsInput = isInput;
    }

    /// <summary>
    /// Clears this process image.
    /// </summary>
    public void Clear()
    {
      // Parent must not be null here, since IsValid is set on it. ShadowImage is left as it is.
      UpdateCounter = 0;
      ByteCount = 0;
      DataList = new DataItem[0];
      Image = new byte[0];
      Parent.IsValid = false;
    }

    /// <summary>
    /// Clears the Image buffer.
    /// </summary>
    public void ClearImage()
    {
      // When Image is null, the lifted comparison is false and the loop does not run.
      for (int i = 0; i < Image?.Length; i++)
      {
        Image[i] = 0;
      }
      // The counters are reset and then raised to 1, and the shadow copy is forced. This makes
      // ShadowImage match the zeroed Image whatever the counters held before.
      LastUpdateCounterRead = ShadowSaveCounter = 0;
      UpdateCounter = 0;
      UpdateCounter++;
      CheckShadow(forceUpdate: true);
    }

    /// <summary>
    /// Clears selected byte positions in Image buffer.
    /// </summary>
    /// <param name="indexStartByte">Start index.</param>
    /// <param name="indexEndByte">End index.</param>
    public void ClearBytes(int indexStartByte, int indexEndByte)
    {
      // Both bounds are inclusive, so (2, 3) clears two bytes. An index outside Image throws
      // IndexOutOfRangeException.
      for (int i = indexStartByte; i <= indexEndByte; i++)
      {
        Image[i] = 0;
      }
      // The same counter reset and forced shadow copy as in ClearImage keep ShadowImage in step
      // with the cleared bytes.
      LastUpdateCounterRead = ShadowSaveCounter = 0;
      UpdateCounter = 0;
      UpdateCounter++;
      CheckShadow(forceUpdate: true);
    }

    /// <summary>
    /// Updates the process image with new data.
    /// </summary>
    /// <param name="data">Data array.</param>
    /// <param name="index">Index inside data array.</param>
    /// <param name="count">Number of elements.</param>
    public void UpdateImage(byte[] data, int index = 0, int count = 0)
    {
      // Null or empty input is ignored, and UpdateCounter is not raised, so readers see no change.
      if (Image == null || data == null || data.Length == 0)
      {
        return;
      }

      // Determine of there is enough data in data array which can be copied to Image array.
      if (count == 0 || count > data.Length - index)
      {
        count = data.Length - index;
      }
      if (count > Image.Length)
      {
        count = Image.Length;
      }

      // The copy always starts at Image[0]. The counter is raised inside the same lock, so
      // CheckShadow never sees a new counter value before the data has been written.
      lock (_lockImage)
      {
        System.Array.Copy(data, index, Image, 0, count);
        UpdateCounter++;
      }
    }

    /// <summary>
    /// Gets a copy of the (process) image.
    /// </summary>
    /// <param name="maxLength">
    /// Maximum allowed length for copied array.
    /// This is a helper to cut possbile zeros on the end of arrays.
    /// </param>
    /// <returns>Copy of Image array.</returns>
    public byte[] GetImage(int maxLength = 0)
    {
      // The shadow is refreshed first, and the caller receives a separate array. Changes to the
      // returned bytes never reach ShadowImage or Image.
      CheckShadow();
      LastUpdateCounterRead = UpdateCounter;
      // A maxLength of 0, or one not below the shadow length, returns the whole shadow. For
      // example, maxLength 4 on 8 bytes returns the first 4.
      byte[] data = new byte[(maxLength > 0 && maxLength < ShadowImage.Length) ? maxLength : ShadowImage.Length];
      System.Array.Copy(ShadowImage, data, data.Length);
      return data;
    }

    /// <summary>
    /// Gets the <see cref="DataItem"/> by name or textId.
    /// </summary>
    /// <param name="nameOrTextId">Name or text id of <see cref="DataItem"/></param>
    /// <returns>Found <see cref="DataItem"/> or null.</returns>

    public DataItem GetDataItem(string nameOrTextId)
    {
      // A key containing '_' is treated as a text id. Each item is matched by TextId, and falls
      // back to Name only when its TextId is null. A key without '_' is compared to Name only. A
      // null key throws.
      if (nameOrTextId.Contains('_'))
      {
        return DataList.FirstOrDefault(x => x.TextId?.Equals(nameOrTextId) ?? x.Name.Equals(nameOrTextId));
      }
      else
      {
        // An item with a null Name throws NullReferenceException here.
        return DataList.FirstOrDefault(x => x.Name.Equals(nameOrTextId));
      }
    }

    /// <summary>
    /// Gets the <see cref="BitItem"/> by name or textId.
    /// </summary>
    /// <param name="nameOrTextId">Name or text id of <see cref="BitItem"/></param>
    /// <returns>Found <see cref="BitItem"/> or null.</returns>
    public BitItem GetBitItem(string nameOrTextId)
    {
      // DataList is searched in order and the first matching bit wins. Items whose BitList is null
      // are skipped.
      var isTextId = nameOrTextId.Contains('_');
      foreach (var item in DataList)
      {
        BitItem result;
        if (isTextId)
        {
          result = item.BitList?.FirstOrDefault(x => x.TextId?.Equals(nameOrTextId) ?? x.Name.Equals(nameOrTextId));
        }
        else
        {
          result = item.BitList?.FirstOrDefault(x => x.Name.Equals(nameOrTextId));
        }
        if (result != null)
        {
          return result;
        }
      }
      return null;
    }

    /// <summary>
    /// Gets the <see cref="BitItem"/> by textId referring to a mapping.
    /// </summary>
    /// <param name="textId">Specific <see cref="EBitItemId"/>.</param>
    /// <returns>Found <see cref="BitItem"/> or null.</returns>
    public BitItem GetBitItem(EBitItemId textId)
    {
      // An id missing from BitMapping throws instead of returning null. New EBitItemId values need
      // an entry in the table.
      if (!BitMapping.ContainsKey(textId))
      {
        throw new System.InvalidOperationException($"Following BitItem-ID is not defined in Mapping: {textId}");
      }

      var mapping = BitMapping[textId];
      foreach (var item in DataList)
      {
        // An item with more than 8 bits spans two bytes, so byteIndex becomes its last byte. The
        // loop returns from the first item whose last byte reaches the mapped byte, so DataList
        // must be ordered by ascending Offset.
        if (item.BitList == null)
        {
          continue;
        }
        var sixteenBit = item.BitList.Length > 8;
        var byteIndex = item.Offset;
        if (sixteenBit)
        {
          byteIndex += 1;
        }
        if (byteIndex >= mapping.byte_offset)
        {
          int bitoffset = mapping.bit_offset;
          // For a two-byte item, a bit in its first byte is looked up 8 higher. For example, an
          // item at Offset 12 with 16 bits and mapping (12, 1) searches for the BitItem with
          // Offset 9.
          if (sixteenBit && mapping.byte_offset == item.Offset)
          {
            bitoffset += 8;
          }
          return item.BitList.FirstOrDefault(x => x.Offset == bitoffset);
        }
      }

      // Reached when no item ends at or after the mapped byte.
      return null;
    }

    #region Internal Helper

    /// <summary>
    /// Gets a (raw) value from the (process) image.
    /// </summary>
    /// <param name="byteOffset">Byte offset.</param>
    /// <param name="byteSize">Byte size (max 2 bytes).</param>
    /// <param name="fromImage">True reads from <see cref="Image"/>, false reads from <see cref="ShadowImage"/>.</param>
    /// <returns>The (raw) value in ushort (could be 1 or 2 bytes).</returns>
    internal ushort GetValue(int byteOffset, int byteSize, bool fromImage = false)
    {
      // With fromImage, the live Image is read under the lock. Otherwise the shadow is refreshed
      // first and read without the lock.
      ushort result = 0;
      if(fromImage)
      {
        lock (_lockImage)
        {
          result = GetValue(Image, byteOffset, byteSize);
        }
      }
      else
      {
        CheckShadow();
        result = GetValue(ShadowImage, byteOffset, byteSize);
      }
      return result;
    }

    /// <summary>
    /// Gets a bit value from the (process) image.
    /// </summary>
    /// <param name="byteOffset">Byte offset.</param>
    /// <param name="byteSize">Byte size (max 2 bytes).</param>
    /// <param name="bitOffset">Bit offset (max position 15).</param>
    /// <param name="bitSize">(max position 15).</param>
    /// <param name="fromImage">True reads from <see cref="Image"/>, false reads from <see cref="ShadowImage"/>.</param>
    /// <returns>The (raw) bit value in ushort (could be 1 or 2 bytes).</returns>
    internal ushort GetValue(ushort byteOffset, ushort byteSize, ushort bitOffset, ushort bitSize, bool fromImage = false)
    {
      // bitSize must be 0 to 16, or the lookup throws. For example, a raw value 0x00F0 with
      // bitOffset 4 and bitSize 3 shifts to 0x000F and masks to 7.
      var mask = this.BitMaskForSize[bitSize];
      var savedata = this.GetValue(byteOffset, byteSize, fromImage);
      savedata >>= bitOffset;
      savedata &= mask;
      return savedata;
    }

    /// <summary>
    /// Sets a (raw) value to the (process) image.
    /// </summary>
    /// <param name="value">New value.</param>
    /// <param name="offset">Byte offset.</param>
    /// <param name="byteSize">Byte size (max 2 bytes).</param>
    internal void UpdateImage(ushort value, uint offset, uint byteSize)
    {
      // A write that would run past the end of Image is dropped without notice, and UpdateCounter
      // stays unchanged. A null Image throws here.
      if (Image.Length < offset + byteSize)
      {
        return;
      }

      if (byteSize > 1)
      {
        byte most = (byte)((value >> 8) & 0xff);
        byte least = (byte)(value & 0xff);
        lock (_lockImage)
        {
          // For example, the value 0x1234 is stored as 12 34 in big endian order and as 34 12 in
          // little endian order.
          if (Parent.IsBigEndian)
          {
            this.Image[(int)offset] = most;
            this.Image[(int)offset + 1] = least;
          }
          else
          {
            this.Image[(int)offset] = least;
            this.Image[(int)offset + 1] = most;
          }
          // Raising the counter marks ShadowImage as stale, so the next shadow read copies again.
          UpdateCounter++;
        }
      }
      else
      {
        lock (_lockImage)
        {
          // With one byte, the high byte of value is discarded.
          this.Image[(int)offset] = (byte)(value & 0xff);
          UpdateCounter++;
        }
      }
    }

    /// <summary>
    /// Sets a bit value to the (process) image.
    /// </summary>
    /// <param name="bitValue">New bit value.</param>
    /// <param name="byteOffset">Byte offset.</param>
    /// <param name="byteSize">Byte size (max 2 bytes).</param>
    /// <param name="bitOffset">Bit offset (max position 15).</param>
    /// <param name="bitSize">(max position 15).</param>
    internal void UpdateImage(ushort bitValue, ushort byteOffset, ushort byteSize, ushort bitOffset, ushort bitSize)
    {
      var mask = this.BitMaskForSize[bitSize];
      var newData = (ushort)((bitValue & mask) << bitOffset);
      // This is a read-modify-write on the live Image, and bits outside the mask are kept. For
      // example, current byte 0xFF with bitOffset 2, bitSize 2 and value 1 gives mask 3, which is
      // cleared to 0xF3 and then ORed with 0x04 to make 0xF7.
      ushort value = (ushort)((this.GetValue(byteOffset, byteSize, fromImage: true) & ~(mask << bitOffset)) | newData);
      UpdateImage(value, byteOffset, byteSize);
    }

    #endregion Internal Helper

    #region Private Helper

    /// <summary>
    /// Determines if <see cref="UpdateCounter"/> and <see cref="ShadowSaveCounter"/> are different and copies from <see cref="Image"/> to <see cref="ShadowImage"/>.
    /// </summary>
    private void CheckShadow(bool forceUpdate = false)
    {
      // The shadow is created lazily, and again whenever Image changes length, and the copy after
      // that is forced. Image must not be null at this point.
      if (ShadowImage == null || ShadowImage.Length != Image.Length)
      {
        ShadowImage = new byte[Image.Length];
        forceUpdate = true;
      }

      // Staleness is detected only by the counter values differing. Writes that do not raise
      // UpdateCounter are not copied.
      if (forceUpdate || UpdateCounter != ShadowSaveCounter)
      {
        lock (_lockImage)
        {
          System.Array.Copy(Image, ShadowImage, ShadowImage.Length);
          ShadowSaveCounter = UpdateCounter;
        }
      }
    }

    /// <summary>
    /// Gets a value from the process image. <br />
    /// <b>IMPORTANT</b>: Caller must use lock for thread safety!!
    /// </summary>
    /// <param name="mem">Byte array as reference.</param>
    /// <param name="byteOffset">Byte offset.</param>
    /// <param name="byteSize">Byte size (max 2 bytes).</param>
    /// <returns>The (raw) value in ushort (could be 1 or 2 bytes).</returns>
    private ushort GetValue(byte[] mem, int byteOffset, int byteSize)
    {
      // An out-of-range or null buffer yields 0, which cannot be told apart from a stored zero.
      if (mem == null || mem.Length < (byteOffset + byteSize))
      {
        return 0;
      }

      ushort value = mem[byteOffset];
      if (byteSize > 1)
      {
        // combine both bytes according to the byte order
        if (IsBigEndian)
        {
          // For example, bytes 12 34 read as 0x1234 in big endian order and as 0x3412 in little
          // endian order.
          value = (ushort)((value << 8) + mem[byteOffset + 1]);
        }
        else
        {
          value = (ushort)((mem[byteOffset + 1] << 8) + value);
        }
      }
      return value;
    }

    #endregion Private Helper
  }
}
