/*
 * Runs movement tests against a fieldbus device inside a script model. Test routines are
 * registered with AddFunction as delegate keys mapped to localized descriptions, and callers look
 * them up by position through GetFunctionItem, GetFunctionName and GetFunctionDescription.
 * InitAsync and DeInitAsync bracket a session: the first restarts the timer, takes the device and
 * sends the start command, and the second sends the off command and stops the timer. Info texts
 * and bit-item write texts both pass through ToInfo, which adds the info prefix.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Scripts
{
    public class MoveTestModel : ScriptFieldbusModel
    {
        /// <summary>
        /// Keyed by delegate, so registering the same function again replaces its description
        /// instead of adding an entry; the positions used by GetFunctionItem come from the
        /// dictionary's enumeration order.
        /// </summary>
        public Dictionary<Func<Task>, string> TestFunctions { get; set; } = new Dictionary<Func<Task>, string>();
        public string TestDescription { get; set; }
        public int TestNumber { get; set; }
        public Func<Task> TestFunction { get; set; }
        public int Counter { get; set; }
        public int[] SetpointList { get; set; }
        public int[] SpeedList { get; set; }
        /// <summary>
        /// These properties keep their values in the base model's store through Get and Set, unlike
        /// the auto-properties above, which hold plain values.
        /// </summary>
        public int RepetitionDelay { get => (int)Get(); set => Set(value); }
        public int Repetitions { get => (int)Get(); set => Set(value); }
        public int Speed { get => (int)Get(); set => Set(value); }
        public int SampleRate { get => (int)Get(); set => Set(value); }
        public int SetpointIncrement { get => (int)Get(); set => Set(value); }
        public int SampleRateForList { get => (int)Get(); set => Set(value); }
        public string SetpointValues { get => (string)Get(); set => Set(value); }
        public string SpeedValues { get => (string)Get(); set => Set(value); }
        public string ProcessImagesOUT { get => (string)Get(); set => Set(value); }
        public string ProcessImagesIN { get => (string)Get(); set => Set(value); }

        /// <summary>
        /// Each TxDef holds a German and an English text for the same message; these extend the
        /// keys inherited from the base TextKeys.
        /// </summary>
        protected class TextKeys : ScriptFieldbusModel.TextKeys
        {
            public TxDef FinishMoveTest = new TxDef("Fahrtest beenden, Steuerung trennen", "Finish Movetest, disconnect device");
            public TxDef TestDemoDescription = new TxDef("0. Demo (Beispiel)", "1. Demo (Example)");
            public TxDef Test1Description = new TxDef("1. Fahre über Fahrbefehle", "1. Move via move commands");
            public TxDef Test2Description = new TxDef("2. Schrittweise Sollwertfahrt", "2. Move stepwise Setpoint");
            public TxDef Test3Description = new TxDef("3. Tabellengeführte Sollwertfahrt", "3. Move to setpoints via table");
            public TxDef Repetition = new TxDef("Wiederholung", "Repetition");
            public TxDef Pass = new TxDef("Durchlauf", "Pass");
        }
        protected TextKeys Text = new TextKeys();

        public MoveTestModel(): base(){
        }
        public override void PreInit()
        {
            base.PreInit();
        }
        /// <summary>
        /// The final state message reads the Device property rather than the device parameter, so
        /// it relies on TakeDevice having run first.
        /// </summary>
        public virtual async Task InitAsync(IDevice device)
        {
            RestartTimer();
            SendMessage(GetText(Text.Device) + " = " + device.Name + ", " + GetText(Text.Address) + " = " + device.Address, "InitAsync");
            TakeDevice(device);
            SendInfoText(GetText(Text.StartCyclicOperation) + " ...");
            await SetDeviceToOperate();
            SendMessage(GetText(Text.DeviceState) + ": " + Device.CyclicState, "InitAsync");
        }

        public virtual async Task DeInitAsync()
        {
            SendMessage(GetText(Text.FinishMoveTest) + " ...", "DeInitAsync");
            await SetDeviceToOff();
            StopTimer();
        }
        /// <summary>
        /// Callers resume only after the command has been sent and a fixed 100 ms pause has passed;
        /// SetDeviceToOff below follows the same pattern.
        /// </summary>
        public async Task SetDeviceToOperate()
        {
            await SendCmdAsync("#comstart");
            await Task.Delay(100);
        }
        public async Task SetDeviceToOff()
        {
            await SendCmdAsync("#comoff");
            await Task.Delay(100);
        }

        /// <summary>
        /// Both write overrides convert the text id through ToInfo before delegating, so the text
        /// gains the info prefix, and an empty text is passed on as null.
        /// </summary>
        public override bool WriteBitItem(BitItem bitItem, int value, object textId)
        {
            return base.WriteBitItem(bitItem, value, ToInfo(textId));
        }
        public override async Task<bool> WriteBitItemAsync(BitItem bitItem, int value, object textId, int milliseconds)
        {
            return await base.WriteBitItemAsync(bitItem, value, ToInfo(textId), milliseconds);
        }
        protected void AddFunction(Func<Task> function, TxDef descriptionId)
        {
            TestFunctions[function] = GetText(descriptionId);
        }
        /// <summary>
        /// An index below zero or at or above Count yields a pair with a null key and false; with
        /// three registered functions, index 3 returns false. ElementAt walks the dictionary up to
        /// the requested position.
        /// </summary>
        public bool GetFunctionItem(int index, out KeyValuePair<Func<Task>, string> fnItem)
        {
            if (index < 0 || index >= TestFunctions.Count)
            {
                fnItem = new KeyValuePair<Func<Task>, string>(null, string.Empty);
                return false;
            }
            fnItem = TestFunctions.ElementAt(index);
            return true;
        }
        /// <summary>
        /// The name is the delegate's target method name; an out-of-range index leaves it null and
        /// returns false.
        /// </summary>
        public bool GetFunctionName(int index, out string name)
        {
            name = null;
            if (GetFunctionItem(index, out KeyValuePair<Func<Task>, string> item))
            {
                name = item.Key.Method.Name;
            }
            return name != null;
        }
        /// <summary>
        /// Returns true for any in-range index whose stored description is not null.
        /// </summary>
        public bool GetFunctionDescription(int index, out string description)
        {
            description = null;
            if (GetFunctionItem(index, out KeyValuePair<Func<Task>, string> item))
            {
                description = item.Value;
            }
            return description != null;
        }
        public async Task PauseAsync(int milliseconds)
        {
            SendInfoText(string.Format("Pause ({0} ms)", milliseconds));
            await WaitAsync(milliseconds);
        }
        /// <summary>
        /// Once the script is canceled nothing is sent, and the false result lets the caller stop.
        /// </summary>
        public bool SendInfoText(object text)
        {
            if (IsCanceled)
            {
                return false;
            }
            SendMessage(ToInfo(text), "SendInfoText");
            return true;
        }
        /// <summary>
        /// A null or empty resolved text returns null instead of a bare prefix; any other resolved
        /// text X becomes "#newinfo|X".
        /// </summary>
        public string ToInfo(object textId)
        {
            string text = GetText(textId);
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            return "#newinfo|" + text;
        }
    }
}
