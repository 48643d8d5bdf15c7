/*
 * Holds one entry of the input signal list: its parameter and process-data ids, its place in the
 * image by byte number, bit number and bit size, and the DataObject that HartService creates and
 * fills for it. Changes to ProcData, PrzId, ByteNumber, BitSize and BitNumber raise
 * PropertyChanged for bound views, while changes to PrmId and Position do not.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart;

namespace Alrinia.FX.App.Common.CS2.Core.HART
{
    public class PbInSign : INotifyPropertyChanged
    {
        private DataObject _procdata;
        public DataObject ProcData
        {
            get => _procdata;
            set
            {
                _procdata = value;
                OnPropertyChanged(nameof(ProcData));
            }
        }

        public string PrmId { get; set; }

        private string _przId;
        public string PrzId
        {
            get => _przId;
            set
            {
                _przId = value;
                OnPropertyChanged(nameof(PrzId));
            }
        }

        public int Position { get; set; }


        private int _byteNumber;
        public int ByteNumber
        {
            get => _byteNumber;
            set
            {
                _byteNumber = value;
                OnPropertyChanged(nameof(ByteNumber));
            }
        }

        private int _bitSize;
        public int BitSize
        {
            get => _bitSize;
            set
            {
                _bitSize = value;
                OnPropertyChanged(nameof(BitSize));
            }
        }

        private int _bitNumber;
        public int BitNumber
        {
            get => _bitNumber;
            set
            {
                _bitNumber = value;
                OnPropertyChanged(nameof(BitNumber));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter that calls this raises the event even when the new value equals the old
        /// one.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
