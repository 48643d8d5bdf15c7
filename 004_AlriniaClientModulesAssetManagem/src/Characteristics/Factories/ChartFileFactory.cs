/*
 * Builds chart file objects from files on disk. Create reads the header through CreateHeader
 * unless the caller passes one, picks the ChartFile subclass matching the header's FileType, and
 * then reads the values. Header and value read failures are logged and reported as null, while an
 * unknown file type throws. GetSerialAndOrderNumber reuses CreateHeader to read only the
 * identifying fields.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Exceptions;
using System;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.Logger.Common.Logic;


namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Factories
{
    public static class ChartFileFactory
    {
        #region methods

        /// <summary>
        /// There are three outcomes: a filled ChartFile, null when the header or the values could
        /// not be read, or FileNotValidException for an unhandled FileType. A supplied header is
        /// used as it is and is not read again.
        /// </summary>
        public static ChartFile Create(string fileName, ChartFileHeader header = null)
        {
            // If header was not created before, do so now
            if (header == null)
            {
                var successful = CreateHeader(fileName, out var headerTmp);
                if (!successful)
                {
                    return null;
                }

                header = headerTmp;
            }

            // Use header to create proper file instance
            ChartFile file;
            switch (header.FileType)
            {
                // Both torque-position types build the same class and differ only in moving
                // direction: the Open file is travel from close to open, the Close file from open
                // to close.
                case ChartFileType.TorquePositionOpen:
                    file = new ChartFileTorquePosition(TorquePositionMovingType.FromCloseToOpen, header);
                    break;

                case ChartFileType.TorquePositionClose:
                    file = new ChartFileTorquePosition(TorquePositionMovingType.FromOpenToClose, header);
                    break;

                case ChartFileType.RuntimePosition:
                    file = new ChartFileRuntimePosition(header);
                    break;

                case ChartFileType.RuntimeTemperature:
                    file = new ChartFileRuntimeTemperature(header);
                    break;

                case ChartFileType.TemperatureTime:
                    file = new ChartFileTemperatureTime(header);
                    break;

                case ChartFileType.HumidityTime:
                    file = new ChartFileHumidityTime(header);
                    break;

                case ChartFileType.PositionTime:
                    file = new ChartFilePositionTime(header);
                    break;

                case ChartFileType.RuntimeTorque:
                    file = new ChartFileRuntimeTorque(header);
                    break;

                case ChartFileType.PressureTime:
                    file = new ChartFilePressureTime(header);
                    break;

                case ChartFileType.TurnsTorque:
                    file = new ChartFileTurnsTorque(header);
                    break;

                case ChartFileType.FrequencyAcceleration:
                    file = new ChartFileFrequencyAcceleration(header);
                    break;

                default:
                    // Thrown outside the try below, so it reaches the caller instead of becoming
                    // null.
                    throw new FileNotValidException();
            }

            // Read values
            try
            {
                // Any exception from reading is logged and turned into null, since a file without
                // its values is of no use.
                file.ReadValues();
            }
            catch (Exception exc)
            {
                Log.Error(exc);

                // Return null, because file will be useless if read values threw exception
                return null;
            }

            return file;
        }

        public static bool CreateHeader(string fileName, out ChartFileHeader header)
        {
            // Create header
            header = new ChartFileHeader(fileName);
            try
            {
                header.Read();
            }
            catch (Exception exc)
            {
                Log.Error(exc);
                return false;
            }

            return true;
        }

        public static bool GetSerialAndOrderNumber(
            string fileName,
            out string serialNumber,
            out string orderNumber)
        {
            serialNumber = null;
            orderNumber = null;

            var successful = CreateHeader(fileName, out var header);
            if (!successful)
            {
                return false;
            }

            serialNumber = header.SerialNumber;
            // The order number is taken from the header's CommissionNumber; on failure both
            // outputs stay null.
            orderNumber = header.CommissionNumber;
            return true;
        }

        #endregion
    }
}
