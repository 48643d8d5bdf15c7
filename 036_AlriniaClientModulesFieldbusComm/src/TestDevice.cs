/*
 * Simulates a fieldbus device for testing: it answers a fixed set of parameter reads with canned
 * data, echoes service requests and, while cyclic exchange is on, feeds the input process image
 * from a background loop. State changes go through InternChangeCyclicStateAsync into
 * StartCyclicTask, which starts the loop or blocks until it has ended. The caller's thread and the
 * loop share the two private flags: the loop reads the stop flag, and it clears the running flag
 * when it exits. Reads build fixed-width 20-byte ASCII text through GetTextArray, partly from the
 * device's address-derived variant and ident code.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus
{
  public class TestDevice : DeviceBase
  {
    #region Properties

    /// <summary>
    /// Static, so one setting applies to every TestDevice; it only affects the PRM_5066 read.
    /// </summary>
    public static bool EnableVariantMpv { get; set; } = false;

    /// <summary>
    /// Set by the caller on start and cleared by the loop when it exits; stopping waits on it.
    /// </summary>
    private bool _cyclicTaskIsRunning = false;
    /// <summary>
    /// Read by the loop on each cycle; setting it makes the loop exit after its current delay.
    /// </summary>
    private bool _stopCyclicTask = false;

    #endregion

    #region Constructor

    public TestDevice(IAdapter parent) : base(parent)
    {
    }

    public TestDevice(IAdapter parent, string name, string address, int identCode = 0) : base(parent, name, address, identCode)
    {
    }

    /// <summary>
    /// Registers the display texts for the counter items under their keys, then returns a result
    /// bound to this device.
    /// </summary>
    protected override Result InternGetDeviceDescription()
    {
      Localization.Add("T_Testbus_EnableInc", "Aktiviere Zaehler", "Activate Counter");
      Localization.Add("T_Testbus_InData1", "Zaehler", "Counter");

      return new Result(this);
    }

    protected override void InternGetDeviceDescriptionInfo(DeviceDescription.DevDescParams devDescParams)
    {
      // Any address other than the three below keeps variant 0 and leaves VariantDescription
      // unchanged.
      int variant = 0;

      if (Address.Equals("14"))
      {
        variant = 7; // iMatic
        VariantDescription = "iMatic";
      }
      else if (Address.Equals("24"))
      {
        variant = 20; // Rotork
        VariantDescription = "Rotork";
      }
      else if (Address.Equals("91"))
      {
        variant = 3261; // DPV2
        VariantDescription = "DPV2";
      }

      devDescParams.Variant = (Fieldbus.DemoFieldbusType, variant);
    }

    #endregion

    protected override async Task InternChangeCyclicStateAsync(ResultCyclicState result)
    {
      // Optimistically reports the requested state; the default branch and the catch block
      // overwrite it.
      result.ChangedState = result.NewState;

      try
      {
        switch (result.NewState)
        {
          case CyclicState.Off:
          // AcyclicOnly is handled the same way as Off and Stop: the loop is stopped.
          case CyclicState.Stop:
            StartCyclicTask(doStart: false);
            break;
          case CyclicState.AcyclicOnly:
            StartCyclicTask(doStart: false);
            break;
          case CyclicState.Clear:
          case CyclicState.Operate:
            StartCyclicTask(doStart: true);
            break;
          default:
            // An unrecognised state is not applied, so the current state is reported back.
            result.ChangedState = CyclicState;
            break;
        }
      }
      catch (Exception)
      {
        // The stop attempt may throw again; the result still reports Off.
        try
        {
          StartCyclicTask(doStart: false);
        }
        catch (Exception)
        {
          // ignored
        }

        // Any failure while switching is reported as Off, whatever state was requested.
        result.ChangedState = CyclicState.Off;
      }
    }

    protected override async Task InternReadDataObjectAsync(ResultDataObject result)
    {
      var parameter = result.Identifier;

      switch (parameter)
      {
        // Ident code of the connected device
        case "PRM_1759":
          // Maps the device's ident code to a version text; unlisted codes fall to the default
          // text.
          switch (DeviceValues.IdentCode.Number)
          {
            case 0: result.ResponseData = GetTextArray("02.02"); break;
            case 1: result.ResponseData = GetTextArray("06.05.05-82176"); break;
            case 2: result.ResponseData = GetTextArray("03.02.01-80079"); break;
            case 14: result.ResponseData = GetTextArray("01-01.03.00-82933"); break;
            case 15: result.ResponseData = GetTextArray("01-01.01.01-CL-80964"); break;
            case 75:
            case 90:
              result.ResponseData = GetTextArray("01.01");
              break;
            default: result.ResponseData = GetTextArray("05.10.00-64475"); break;
          }

          break;

        // Customer designation
        case "PRM_1165":
          string variant;

          // VariantDescription is only set for addresses 14, 24 and 91; otherwise the fieldbus
          // type name is used.
          if (String.IsNullOrEmpty(VariantDescription))
            variant = Fieldbus.DemoFieldbusType.ToString();
          else
            variant = VariantDescription;

          // For example, device type value "X", Id 3 and variant "DPV2" give "X3 DPV2", padded to
          // 20 bytes.
          result.ResponseData = GetTextArray($"{DeviceValues.DeviceType.Value}{Id} {variant}");
          break;

        // Service designation
        case "PRM_1762":
          result.ResponseData = GetTextArray($"SN 12345678-{Id}");
          break;

        // Actuator operation mode
        case "PRM_3633":
          result.ResponseData = [0, 1];
          break;

        // Actuator operation mode 2
        case "PRM_5066":
          result.ResponseData = [0, 0];
          // The second byte becomes 3 only when the static switch is on and the ident code number
          // is 1; otherwise both bytes stay 0.
          if (EnableVariantMpv)
          {
            if (DeviceValues.IdentCode.Number == 1)
            {
              result.ResponseData[1] = 3;
            }
          }
          break;

        // Actuator module type
        case "PRM_5154":
          result.ResponseData = [65, 85, 77, 65, 32, 83, 87, 82, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32];
          break;

        default:
          // Unknown identifiers return no data and add an error naming the identifier.
          result.ResponseData = null;
          result.AddError(ErrorId.NoMemory, $"Reading DataObject ({result.Identifier}) failed");
          break;
      }
    }

    private byte[] GetTextArray(string input)
    {
      // Cuts to 20 characters, then pads with spaces, so the result is always 20 bytes; "02.02"
      // becomes those five characters plus 15 spaces.
      var text = input.Length > 20 ? input.Substring(0, 20) : input;
      text = text.PadRight(20);
      return Encoding.ASCII.GetBytes(text);
    }


    #region Service

    public override async Task InternFlashLeds(Result result)
    {
      // The cast throws if the fieldbus settings are not a TestSettings instance.
      var setting = ((TestSettings) Fieldbus.Settings).ParameterData;
      Logger.WriteInfo(this, "Flashing LEDs");
      Logger.WriteInfo(this, setting.Name + " = " + BitConverter.ToString(setting.Value));

      // The configured parameter value is returned unchanged as the response.
      result.ResponseData = setting.Value;
    }


    protected override async Task InternWriteServiceTelegramAsync(Result result)
    {
      // Runs at most five one-second steps and stops early once the result has an error, so a call
      // takes up to about five seconds.
      for (var i = 0; i < 5 && !result.HasError; i++)
      {
        await Task.Delay(1000);
        Logger.WriteInfo(this, $"Loop {i}: {result.RequestData}");
      }

      // The request is echoed back even if an error ended the loop early.
      result.ResponseData = result.RequestData;
    }

    #endregion


    #region Cyclic Data

    /// <summary>
    /// Starting when already running, or stopping when already stopped, returns at once.
    /// </summary>
    private void StartCyclicTask(bool doStart)
    {
      // Test, if loop is running. Start if neccesary.
      if (doStart && _cyclicTaskIsRunning) return;

      // Test, if loop is running. Start if neccesary.
      if (!doStart && !_cyclicTaskIsRunning) return;

      // Variablen setzen
      if (doStart) _cyclicTaskIsRunning = true;
      // Cleared on start so that a loop started after an earlier stop does not exit on its first
      // check.
      _stopCyclicTask = !doStart;

      // Block in case of stop, otherwise Black will deliver wrong values.
      if (!doStart)
      {
        // Stopping blocks the calling thread, polling every 200 ms, until the loop has cleared the
        // running flag.
        while (_cyclicTaskIsRunning)
        {
          System.Threading.Thread.Sleep(200);
        }

        return;
      }

      // Neuen Task starten
      Task.Run(async () =>
      {
        Logger.WriteInfo(this, "Task Running Loop startet");

        var outputImage = DeviceDescription.OutputImage;
        var inputImage = DeviceDescription.InputImage;

        // Binding for closing loop
        var delay = Adapter.Settings.InputCycleTime.Value;
        // Never written after allocation, so every cycle pushes an all-zero buffer of the image's
        // length.
        byte[] inputData = new byte[inputImage.ByteCount];

        while (!_stopCyclicTask)
        {
          // Update Input Process Image with fixed data
          inputImage.UpdateImage(inputData);

          // The cycle time is read once at start; later changes to the setting take effect only
          // after a restart.
          await Task.Delay(delay);
        }

        _cyclicTaskIsRunning = false;

        Logger.WriteInfo(this, "Task Running Loop finished");
      }).ContinueWith(t => _cyclicTaskIsRunning = false, TaskContinuationOptions.OnlyOnFaulted);
    }

    private void StartCyclicTaskObsolete(bool doStart)
    {
      // Test, if loop is running. Start if neccesary.
      if (doStart && _cyclicTaskIsRunning) return;

      // Test, if loop is running. Start if neccesary.
      if (!doStart && !_cyclicTaskIsRunning) return;

      // Variablen setzen
      _cyclicTaskIsRunning = doStart;
      _stopCyclicTask = !doStart;

      // Block in case of stop, otherwise Black will deliver wrong values.
      if (!doStart)
      {
        while (_cyclicTaskIsRunning)
        {
          System.Threading.Thread.Sleep(200);
        }

        return;
      }

      // Neuen Task starten
      Task.Run(async () =>
      {
        Logger.WriteInfo(this, "Task Running Loop startet");

        var outputImage = DeviceDescription.OutputImage;
        var inputImage = DeviceDescription.InputImage;

        // Variablen im OutputImage (für diese Demo)
        var outEnableInc = outputImage.GetBitItem("EnableInc");
        var outData2 = outputImage.GetDataItem("OutData2");

        // Variablen im InputImage (für diese Demo)
        var inData1 = inputImage.GetDataItem("InData1");
        var inData2 = inputImage.GetDataItem("InData2");

        // Binding für das schließen der Schleife
        var delay = Adapter.Settings.InputCycleTime.Value;

        // On each cycle the counter input is incremented while the EnableInc bit is nonzero, and
        // OutData2 is copied into InData2; items missing from an image are skipped.
        while (!_stopCyclicTask)
        {
          if (outEnableInc != null && inData1 != null)
          {
            if (outEnableInc.Value > 0)
            {
              inData1.Value++; // Increment and set Property Change
            }
          }

          if (outData2 != null && inData2 != null)
          {
            inData2.Value = outData2.Value;
          }

          await Task.Delay(delay);
        }

        _cyclicTaskIsRunning = false;

        Logger.WriteInfo(this, "Task Running Loop finished");
      });
    }

    #endregion
  }
}
