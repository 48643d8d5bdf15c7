/*
 * Holds one configuration parameter. The Gen2 subclass checks key formats and converts between the
 * two key forms, deriving whichever one is missing from the other.
 */
using System;
using System.Text.RegularExpressions;

#pragma warning disable CS1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete
{
	public class ERPConfigParameter
	{
		public virtual string Key { get; set; }

		public virtual string ActuatorKey { get; set; }

		public string Value { get; set; }

		/// <summary>
		/// True whenever ErrorText holds any text.
		/// </summary>
		public bool Error => !string.IsNullOrEmpty(ErrorText);

		public string ErrorText { get; set; }
	}

	public class ERPConfigParameterGen2 : ERPConfigParameter
	{
		private string _key;
		private string _actuatorKey;

		/// <summary>
		/// A prm key in ERP format: "PRM_1" or "PRM_1000"
		/// </summary>
		private const string ActuatorKeyFormatRegex = @"^PRM_\d{1,4}$";

		/// <summary>
		/// A key in ERP format: "a00001" to a09999 
		/// </summary> 
		private const string KeyFormatRegex = @"^a{1}\d{5}$";

		/// <summary>
		/// Remove leading zeros after the prefix "a"
		/// a000001-a000099
		/// </summary>
		private const string PrefixRegex = @"^a0*";

		/// <summary>
		/// a00001-a000099 => "PRM_1" or "PRM_1000"
		/// </summary>
		private const string ActuatorPrefix = "PRM_";

		public override string Key
		{
			get
			{
				return _key;
			}
			set
			{
				// Null and empty values skip the check, so Key can be cleared; any other value
				// must be an 'a' followed by exactly five digits.
				if (!string.IsNullOrEmpty(value))
					KeyFormatCheck(value);

				_key = value;
			}
		}

		public override string ActuatorKey
		{
			get
			{
				// Derived once and then cached: Key a00099 loses the 'a' and its leading zeros,
				// giving PRM_99. A later change to Key does not refresh it.
				if (string.IsNullOrEmpty(_actuatorKey))
				{
					_actuatorKey = Regex.Replace(Key, PrefixRegex, ActuatorPrefix);
				}
				return _actuatorKey;
			}
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					ActuatorKeyFormatCheck(value);

					//PRM_99 -> 00099
					var valueNumeric = value.Replace(ActuatorPrefix, "");
					// PRM_99 with no Key yet gives 99, padded to 00099, so Key becomes a00099; an
					// existing Key is left alone.
					if (string.IsNullOrEmpty(Key) && int.TryParse(valueNumeric, out var intValue))
					{
						valueNumeric = intValue.ToString("D5");
						Key = $"a{valueNumeric}";
					}
				}

				_actuatorKey = value;
			}
		}


		private void ActuatorKeyFormatCheck(string value)
		{
			if (Regex.IsMatch(value, ActuatorKeyFormatRegex) == false)
				throw new FormatException("Invalid key format!");
		}

		private void KeyFormatCheck(string value)
		{
			if (Regex.IsMatch(value, KeyFormatRegex) == false)
				throw new FormatException("Invalid key format!");
		}
	}
}
