namespace Alrinia.Client.Modules.Utils.Common.Logic.Language
{
    /// <summary>
    /// Language IDs.
    /// </summary>
    public enum EnumLangId
    {
        /// <summary>
        /// Unknown language.
        /// </summary>
        Unknown = 0,


        /// <summary>
        /// Doors language definition.
        /// Because Doors has an invalid language ID! lauguageV2.xsd allows only a range from 1 to 65535.
        /// </summary>
        Doors = 1,


        /// <summary>
        /// 0x0401, Arabic - Brivatia Arabia,Standard (Regular).
        /// </summary>
        Arabic = 1025,


        /// <summary>
        ///0x042D, Basque.
        /// 0x042D, Basque (Basque), Basque (Spanish Alphabet).
        /// </summary>
        Basque = 1069,


        /// <summary>
        /// 0x0402, Bulgarian,Standard.
        ///  0x0402, Bulgarian.
        /// </summary>
        Bulgarian = 1026,


        /// <summary>
        ///0x0403, Catalan, Standard.
        /// </summary>
        Catalan = 1027,


        /// <summary>
        /// 0x0804, Chinese _ Simplified, People's Republic of China, Standard.
        /// 0x0C04, Chinese _ Simplified, Hong Kong SAR PRC, Hong Kong.
        /// </summary>
        Chinese_Simplified = 2052,


        /// <summary>
        /// 0x0404, Chinese _ Traditional, Taiwan(MS), General (standard).
        /// 0x0C04, Chinese _ Traditional, China, Hong Kong, Hong Kong Supplementary Character Set (HKSCS, Extended Traditional), Big5-2003.
        /// </summary>
        Chinese_Traditional = 1028,


        /// <summary>
        /// 0x041A, Croatian.
        /// 0x041A, Croatian, Croatian alphabet.
        /// 0x041A, Croatian, Latin alphabet.
        /// </summary>
        Croatian = 1050,


        /// <summary>
        /// 0x0405, Czech, Czech.
        /// </summary>
        Czech = 1029,


        /// <summary>
        /// 0x0406, Danish, Danish.
        /// </summary>
        Danish = 1030,


        /// <summary>
        /// 0x0813, Dutch, Belgian, Standard.
        /// 0x0413, Dutch, Netherlands.
        /// </summary>
        Dutch = 1043,


        /// <summary>
        /// 0x0809, English, United Kingdom, Standard.
        /// 0x0C09, English, Australia.
        /// 0x1409, English, New Zealand.
        /// 0x1809, English, Ireland.
        /// </summary>
        English_GB = 2057,


        /// <summary>
        /// 0x0409, English, United States (TNR).
        /// 0x0409, English, United States.
        /// 0x0C09, English, Australian.
        /// 0x2009, English, Belize.
        /// 0x2809, English, Belize.
        /// 0x2409, English, Caribbean.
        /// 0x1009, English, Canada.
        /// 0x2009, English, Caribbean.
        /// 0x1C09, English, South Africa.
        /// 0x2009, English, Trinidad.
        /// </summary>
        English_US = 1033,


        /// <summary>
        /// 0x0425, Estonian, Estonian.
        /// </summary>
        Estonian = 1061,


        /// <summary>
        /// 0x0429, Farsi, Farsi.
        /// </summary>
        Farsi = 1065,


        /// <summary>
        /// 0x040B, Finnish, Finland, Standard.
        /// </summary>
        Finnish = 1035,


        /// <summary>
        /// 0x0C0C, French, Canadian, Standard.
        /// 0x040C, French, France (TNR).
        /// </summary>
        French = 1036,


        /// <summary>
        /// 0x0407, German, Germany (TNR).
        /// 0x0807, German, Swiss, Swiss German.
        /// </summary>
        German = 1031,


        /// <summary>
        /// 0x0408, Greek, Greek.
        /// </summary>
        Greek = 1032,


        /// <summary>
        /// 0xF40D, Hebrew.
        /// 0x040D, Hebrew, Standard.
        /// </summary>
        Hebrew = 1037,


        /// <summary>
        /// 0x040E, Hungarian, Standard.
        /// 0x040F, Hungarian, Technical.
        /// </summary>
        Hungarian = 1038,


        /// <summary>
        /// 0x0421, Indonesian, Standard.
        /// </summary>
        Indonesian = 1057,


        /// <summary>
        /// 0x0410, Italian, Standard.
        /// 0x0810, Italian, Switzerland.
        /// </summary>
        Italian = 1040,


        /// <summary>
        /// 0x0411, Japanese.
        /// </summary>
        Japanese = 1041,


        /// <summary>
        /// 0x0412, Korean, Wansung.
        /// 0x0812, Korean (Johab)
        /// </summary>
        Korean = 1042,


        /// <summary>
        /// 043f, Kazak.
        /// </summary>
        Kazakh = 1087,


        /// <summary>
        /// 0x0426, Latvian, Latvian
        /// </summary>
        Latvian = 1062,


        /// <summary>
        /// 0x0427, Lithuanian.
        /// </summary>
        Lithuanian = 1063,


        /// <summary>
        /// 042f, Macedonian (Former Yugoslav Republic of Macedonia).
        /// </summary>
        Macedonian = 1071,


        /// <summary>
        /// 0x0414, Norwegian (Bokmål).
        /// </summary>
        Norwegian = 1044,


        /// <summary>
        /// 0x0415, Polish.
        /// </summary>
        Polish = 1045,


        /// <summary>
        /// 0x0816, Portuguese, Portugal.
        /// </summary>
        Portuguese = 2070,


        /// <summary>
        /// 0x0416, Portuguese, Brazilian, Standard.
        /// </summary>
        Portuguese_Brazil = 1046,


        /// <summary>
        /// 0x0418, Romanian, Romanian.
        /// </summary>
        Romanian = 1048,


        /// <summary>
        /// 0x0419, Russian.
        /// </summary>
        Russian = 1049,


        /// <summary>
        /// 0x0C1A, Serbian_Cyrillic, SERBIAN.
        /// </summary>
        Serbian_Cyrillic = 3098,


        /// <summary>
        /// 0x241A, Serbian_Latin, Serbia.
        /// </summary>
        Serbian_Latin = 9242,


        /// <summary>
        /// 0x041B, Slovak, Standard.
        /// </summary>
        Slovak = 1051,


        /// <summary>
        /// 0x0424, Slovenian, Standard.
        /// </summary>
        Slovenian = 1060,


        /// <summary>
        /// 0x040A, Spanish, Modern Sort, Spain.
        /// </summary>
        Spanish_tradnl = 1034,


        /// <summary>
        /// 0x041D, Swedish.
        /// 0x081D, Swedish, Finland, Standard.
        /// </summary>
        Swedish = 1053,


        /// <summary>
        /// 0x041E, Thai, Thailand.
        /// </summary>
        Thai = 1054,


        /// <summary>
        /// 0x041F, Turkish.
        /// </summary>
        Turkish = 1055,


        /// <summary>
        /// 0x042A, Vietnamese.
        /// </summary>
        Vietnamese = 1066,
    }
}
