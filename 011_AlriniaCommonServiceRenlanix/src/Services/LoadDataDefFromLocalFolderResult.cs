#region Using Statement

#endregion

namespace Alrinia.Common.Service.Renlanix.Services
{
	/// <summary>
	/// The result of reading data definition from target. Also check the crc value of data definition, and compare if it's same with the one
	/// exists in local folder.
	/// </summary>
	public enum LoadDataDefFromLocalFolderResult
	{
		/// <summary>
		/// The undefined.
		/// </summary>
		Undefined = 0,

		/// <summary>
		/// Read data definition successfully.
		/// </summary>
		OK = 1,

		/// <summary>
		/// The fail to read crc file from target.
		/// </summary>
		CrcReadNotSupported = 2,

		/// <summary>
		/// Open file failed for some reason.
		/// </summary>
		DirectoryReadError = 3,

		/// <summary>
		/// The localized file doesn't exist locally.
		/// </summary>
		DatedefLocalNotAvailable = 4,

		/// <summary>
		/// The target doesn't has the localized data definition file.
		/// </summary>
		DatedefDeviceNotAvailable = 5,

		/// <summary>
		/// The firmware version not match.
		/// </summary>
		FirmwareVersionNotValid = 6,

		/// <summary>
		/// The data def version not match.
		/// </summary>
		DatadefVersionNotValid = 7
	}
}
