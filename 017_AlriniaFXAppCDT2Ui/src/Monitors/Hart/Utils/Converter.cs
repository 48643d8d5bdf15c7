namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Utils
{
	/// <summary>
	/// Helpers for hex formatting of integers.
	/// </summary>
	public static class Converter
	{
		/// <summary>
		/// Converts integer to hex integer
		/// </summary>
		/// <param name="input">number to convert</param>
		/// <returns>hex number</returns>
		public static string IntToHex(int input)
		{
			// Uppercase hex without padding, for example 255 gives "FF" and 4096 gives "1000".
			return input.ToString("X");
		}

		/// <summary>
		/// Converting Little Endian string to Big Endian string
		/// </summary>
		/// <param name="input">Little Endian string</param>
		/// <returns>Big Endian string</returns>
		public static string LittleToBigEndian(string input)
		{
			// Parses a decimal string, writes it as hex and reverses the byte pairs; for example
			// "4660" is 0x1234 and gives "3412".
			string bigEndian = "";
			string inputString = "";
			char[] inputArray;
			int value = 0;

			if (string.IsNullOrEmpty(input))
			{
				// Empty or null input gives "0"; text that is not a valid int gives an empty
				// string.
				return "0";
			}
			if (int.TryParse(input, out value))
			{
				inputString = value.ToString("X");
				inputString = inputString.PadLeft(inputString.Length + inputString.Length % 2, '0');
			}
			inputArray = inputString.ToCharArray();

			// Walks back two digits at a time; an odd digit count is first padded with a leading
			// zero, so "291" (0x123) gives "2301".
			for (int i = inputString.Length - 1; i >= 0; i = i - 2)
			{
				if (i > 0)
				{
					bigEndian = bigEndian + inputArray[i - 1];
				}
				bigEndian = bigEndian + inputArray[i];
			}
			return bigEndian;
		}
	}
}
