/*
 * Builds and splits resource keys for software, release and help texts. A key is a data object id
 * followed by a text-type suffix ("_1" or "_2") and, for TIGRON, PROFOX or RSTX100 texts, a
 * product suffix. GetResourceKey appends these suffixes, and GetTextTypesFromResourceKey reads
 * them back by splitting on underscores.
 */
using System;
using System.Linq;

namespace Alrinia.Common.General.Text
{
	public static class TextTypeExtensions
	{
		private const string SoftwareTextPostFix = "_1"; // according to the norm, software-texts shall have the  ending number 1
		private const string HelpTextPostFix = "_2"; // according to the norm, help-texts shall have the  ending number 2

		private const string ProfoxPostFix = "_PF";
		private const string TigronPostFix = "_TR";
	    private const string RSTXPostFix = "_RS";

        /// <summary>
        /// Release texts share the software suffix, so a key built for Release reads back as
        /// Software. Example: Help with Tigron gives "_2_TR", and Software with Base gives "_1".
        /// </summary>
        public static string GetResxPostfix(this TextType textType, AlternativeTextType alternativeTextType)
		{
			string fixForTextType;
			switch (textType)
			{
				case TextType.Software:
				case TextType.Release:
					fixForTextType = SoftwareTextPostFix;
					break;
				case TextType.Help:
					fixForTextType = HelpTextPostFix;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(textType), textType, null);
			}

			string fixForAlternativeTextType;
			switch (alternativeTextType)
			{
				case AlternativeTextType.Base:
					fixForAlternativeTextType = string.Empty;
					break;
				case AlternativeTextType.Tigron:
					fixForAlternativeTextType = TigronPostFix;
					break;
				case AlternativeTextType.Profox:
					fixForAlternativeTextType = ProfoxPostFix;
					break;
				case AlternativeTextType.RSTX100:
					fixForAlternativeTextType = RSTXPostFix;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(alternativeTextType), alternativeTextType, null);
			}

			// The text-type suffix always comes first, which is the order
			// GetTextTypesFromResourceKey expects.
			return fixForTextType + fixForAlternativeTextType;
		}

		/// <summary>
		/// This converts Resource Key from DataObject-Ids from a ResourceFile (App.ResX) into a Resource-key for 
		/// e.g. a Software-Data-Description-Release-Text (App_1.ResX)
		/// </summary>
		public static string GetResourceKey(this TextType textType, string dataObjectId, AlternativeTextType alternativeTextType)
		{
			return dataObjectId + textType.GetResxPostfix(alternativeTextType);
		}

		/// <summary>
		/// Assumes the id contains exactly one underscore: parts 0 and 1 form the id, part 2 the
		/// text type and part 3 the product. Example: "Obj_42_2_TR" gives ("Obj_42", Help, Tigron).
		/// </summary>
		public static (string resourceKey, TextType textType, AlternativeTextType alternativeTextType) GetTextTypesFromResourceKey(string resourceKey)
		{
			TextType textType = TextType.Software;
			AlternativeTextType alternativeTextType = AlternativeTextType.Base;

			var splittedResourceKey = resourceKey.Split('_');
			// With fewer than three parts, the defaults Software and Base stand. An unknown
			// text-type part throws. An empty part, as in "A_B__TR", matches "_1" because every
			// string ends with the empty string, so it gives Software.
			if (splittedResourceKey.Length >= 3)
			{
				switch (splittedResourceKey[2])
				{
					case string postfixForSoftwareTexts when SoftwareTextPostFix.EndsWith(postfixForSoftwareTexts):
						textType = TextType.Software;
						break;
					case string postfixForHelpTexts when HelpTextPostFix.EndsWith(postfixForHelpTexts):
						textType = TextType.Help;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}

			// An unrecognised product part falls back to Base rather than throwing, and parts
			// after the fourth are ignored. An empty fourth part matches the first case, Tigron,
			// for the same empty-string reason.
			if (splittedResourceKey.Length >= 4)
			{
				switch (splittedResourceKey[3])
				{
					case string postfixForTigronTexts when TigronPostFix.EndsWith(postfixForTigronTexts):
						alternativeTextType = AlternativeTextType.Tigron;
						break;
					case string postfixForProfoxTexts when ProfoxPostFix.EndsWith(postfixForProfoxTexts):
						alternativeTextType = AlternativeTextType.Profox;
						break;
					case string postfixForRSTXTexts when RSTXPostFix.EndsWith(postfixForRSTXTexts):
						alternativeTextType = AlternativeTextType.RSTX100;
						break;
					default:
						alternativeTextType = AlternativeTextType.Base;
						break;

				}
			}

			// A key with no underscore returns the whole key as the id.
			return (string.Join("_", splittedResourceKey.Take(2)), textType, alternativeTextType);
		}
	}
}
