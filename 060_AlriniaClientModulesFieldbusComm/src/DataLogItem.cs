/*
 * One bindable row of a communication log, holding an id, a time stamp, a command number, mode and
 * result text, and the data bytes as hex. The constructor takes each id from the shared static
 * IdCounter and formats the data through Converter.StrFromBytes, which applies the same count and
 * offset clipping.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public class DataLogItem : INotifyPropertyChanged
    {
        /// <summary>
        /// The first item gets id 0 and each later one the next value. The field is public and
        /// static, so any code can reset it.
        /// </summary>
        public static int IdCounter = 0;

        public event PropertyChangedEventHandler PropertyChanged;


        private int _id;
        private string _time;
        private int _cmd;
        private string _mode;
        private string _result;
        private string _data;

        public int Id
        {
            get => _id;
            set => OnPropertyChanged(ref _id, value);
        }

        public string Time
        {
            get => _time;
            set => OnPropertyChanged(ref _time, value);
        }

        public int Cmd
        {
            get => _cmd;
            set => OnPropertyChanged(ref _cmd, value);
        }

        public string Mode
        {
            get => _mode;
            set => OnPropertyChanged(ref _mode, value);
        }

        public string Result
        {
            get => _result;
            set => OnPropertyChanged(ref _result, value);
        }

        public string Data
        {
            get => _data;
            set => OnPropertyChanged(ref _data, value);
        }


        public DataLogItem(int cmd, string mode, string result, byte[] data, int count = -1, int offset = 0)
        {
            Id = IdCounter++;
            // Local time with milliseconds, for example 14:03:07.125.
            Time = DateTime.Now.ToString("HH:mm:ss.fff");
            Cmd = cmd;
            Mode = mode;
            Result = result;
            Data = Converter.StrFromBytes(data, count, offset);
        }

        protected virtual void OnPropertyChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Equals(object, object) boxes value types. When the value is unchanged, no assignment
            // happens and no event is raised.
            if (!Equals(field, value))
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
