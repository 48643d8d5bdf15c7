namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class DataObjectTexts {
        
        public static string PZD_994_1 {
            get {
                return ResourceManager.GetString("PZD_994_1", resourceCulture);
            }
        }
        
        public static string PZD_994_2 {
            get {
                return ResourceManager.GetString("PZD_994_2", resourceCulture);
            }
        }

        public static string PZD_995_1 {
            get {
                return ResourceManager.GetString("PZD_995_1", resourceCulture);
            }
        }

        public static string PZD_995_2 {
            get {
                return ResourceManager.GetString("PZD_995_2", resourceCulture);
            }
        }

        public static string PZD_996_1 {
            get {
                return ResourceManager.GetString("PZD_996_1", resourceCulture);
            }
        }

        public static string PZD_996_2 {
            get {
                return ResourceManager.GetString("PZD_996_2", resourceCulture);
            }
        }

        public static string PZD_997_1 {
            get {
                return ResourceManager.GetString("PZD_997_1", resourceCulture);
            }
        }

        public static string PZD_997_2 {
            get {
                return ResourceManager.GetString("PZD_997_2", resourceCulture);
            }
        }

        public static string PZD_998_1 {
            get {
                return ResourceManager.GetString("PZD_998_1", resourceCulture);
            }
        }

        public static string PZD_998_2 {
            get {
                return ResourceManager.GetString("PZD_998_2", resourceCulture);
            }
        }

        public static string PZD_999_1 {
            get {
                return ResourceManager.GetString("PZD_999_1", resourceCulture);
            }
        }

        public static string PZD_999_2 {
            get {
                return ResourceManager.GetString("PZD_999_2", resourceCulture);
            }
        }

        public static string TXT_1_1 {
            get {
                return ResourceManager.GetString("TXT_1_1", resourceCulture);
            }
        }

        public static string TXT_10_1 {
            get {
                return ResourceManager.GetString("TXT_10_1", resourceCulture);
            }
        }

        public static string TXT_10_2 {
            get {
                return ResourceManager.GetString("TXT_10_2", resourceCulture);
            }
        }

        public static string TXT_100_1 {
            get {
                return ResourceManager.GetString("TXT_100_1", resourceCulture);
            }
        }

        public static string TXT_100_2 {
            get {
                return ResourceManager.GetString("TXT_100_2", resourceCulture);
            }
        }

        public static string TXT_101_1 {
            get {
                return ResourceManager.GetString("TXT_101_1", resourceCulture);
            }
        }

        public static string TXT_101_2 {
            get {
                return ResourceManager.GetString("TXT_101_2", resourceCulture);
            }
        }

        public static string TXT_102_1 {
            get {
                return ResourceManager.GetString("TXT_102_1", resourceCulture);
            }
        }

        public static string TXT_102_2 {
            get {
                return ResourceManager.GetString("TXT_102_2", resourceCulture);
            }
        }

        public static string TXT_103_1 {
            get {
                return ResourceManager.GetString("TXT_103_1", resourceCulture);
            }
        }

        public static string TXT_103_2 {
            get {
                return ResourceManager.GetString("TXT_103_2", resourceCulture);
            }
        }

        public static string TXT_104_1 {
            get {
                return ResourceManager.GetString("TXT_104_1", resourceCulture);
            }
        }

        public static string TXT_104_2 {
            get {
                return ResourceManager.GetString("TXT_104_2", resourceCulture);
            }
        }

        public static string TXT_105_1 {
            get {
                return ResourceManager.GetString("TXT_105_1", resourceCulture);
            }
        }

        public static string TXT_105_2 {
            get {
                return ResourceManager.GetString("TXT_105_2", resourceCulture);
            }
        }

        public static string TXT_106_1 {
            get {
                return ResourceManager.GetString("TXT_106_1", resourceCulture);
            }
        }

        public static string TXT_106_2 {
            get {
                return ResourceManager.GetString("TXT_106_2", resourceCulture);
            }
        }

        public static string TXT_107_1 {
            get {
                return ResourceManager.GetString("TXT_107_1", resourceCulture);
            }
        }

        public static string TXT_107_2 {
            get {
                return ResourceManager.GetString("TXT_107_2", resourceCulture);
            }
        }

        public static string TXT_108_1 {
            get {
                return ResourceManager.GetString("TXT_108_1", resourceCulture);
            }
        }

        public static string TXT_108_2 {
            get {
                return ResourceManager.GetString("TXT_108_2", resourceCulture);
            }
        }

        public static string TXT_109_1 {
            get {
                return ResourceManager.GetString("TXT_109_1", resourceCulture);
            }
        }

        public static string TXT_109_2 {
            get {
                return ResourceManager.GetString("TXT_109_2", resourceCulture);
            }
        }

        public static string TXT_11_1 {
            get {
                return ResourceManager.GetString("TXT_11_1", resourceCulture);
            }
        }

        public static string TXT_11_2 {
            get {
                return ResourceManager.GetString("TXT_11_2", resourceCulture);
            }
        }

        public static string TXT_110_1 {
            get {
                return ResourceManager.GetString("TXT_110_1", resourceCulture);
            }
        }

        public static string TXT_110_2 {
            get {
                return ResourceManager.GetString("TXT_110_2", resourceCulture);
            }
        }

        public static string TXT_111_1 {
            get {
                return ResourceManager.GetString("TXT_111_1", resourceCulture);
            }
        }

        public static string TXT_111_2 {
            get {
                return ResourceManager.GetString("TXT_111_2", resourceCulture);
            }
        }

        public static string TXT_112_1 {
            get {
                return ResourceManager.GetString("TXT_112_1", resourceCulture);
            }
        }

        public static string TXT_112_2 {
            get {
                return ResourceManager.GetString("TXT_112_2", resourceCulture);
            }
        }

        public static string TXT_113_1 {
            get {
                return ResourceManager.GetString("TXT_113_1", resourceCulture);
            }
        }

        public static string TXT_113_2 {
            get {
                return ResourceManager.GetString("TXT_113_2", resourceCulture);
            }
        }

        public static string TXT_114_1 {
            get {
                return ResourceManager.GetString("TXT_114_1", resourceCulture);
            }
        }

        public static string TXT_114_2 {
            get {
                return ResourceManager.GetString("TXT_114_2", resourceCulture);
            }
        }

        public static string TXT_115_1 {
            get {
                return ResourceManager.GetString("TXT_115_1", resourceCulture);
            }
        }

        public static string TXT_115_2 {
            get {
                return ResourceManager.GetString("TXT_115_2", resourceCulture);
            }
        }

        public static string TXT_116_1 {
            get {
                return ResourceManager.GetString("TXT_116_1", resourceCulture);
            }
        }

        public static string TXT_116_2 {
            get {
                return ResourceManager.GetString("TXT_116_2", resourceCulture);
            }
        }

        public static string TXT_117_1 {
            get {
                return ResourceManager.GetString("TXT_117_1", resourceCulture);
            }
        }

        public static string TXT_117_2 {
            get {
                return ResourceManager.GetString("TXT_117_2", resourceCulture);
            }
        }

        public static string TXT_118_1 {
            get {
                return ResourceManager.GetString("TXT_118_1", resourceCulture);
            }
        }

        public static string TXT_118_2 {
            get {
                return ResourceManager.GetString("TXT_118_2", resourceCulture);
            }
        }

        public static string TXT_119_1 {
            get {
                return ResourceManager.GetString("TXT_119_1", resourceCulture);
            }
        }

        public static string TXT_119_2 {
            get {
                return ResourceManager.GetString("TXT_119_2", resourceCulture);
            }
        }

        public static string TXT_12_1 {
            get {
                return ResourceManager.GetString("TXT_12_1", resourceCulture);
            }
        }

        public static string TXT_12_2 {
            get {
                return ResourceManager.GetString("TXT_12_2", resourceCulture);
            }
        }

        public static string TXT_120_1 {
            get {
                return ResourceManager.GetString("TXT_120_1", resourceCulture);
            }
        }

        public static string TXT_120_2 {
            get {
                return ResourceManager.GetString("TXT_120_2", resourceCulture);
            }
        }

        public static string TXT_121_1 {
            get {
                return ResourceManager.GetString("TXT_121_1", resourceCulture);
            }
        }

        public static string TXT_121_2 {
            get {
                return ResourceManager.GetString("TXT_121_2", resourceCulture);
            }
        }

        public static string TXT_122_1 {
            get {
                return ResourceManager.GetString("TXT_122_1", resourceCulture);
            }
        }

        public static string TXT_122_2 {
            get {
                return ResourceManager.GetString("TXT_122_2", resourceCulture);
            }
        }

        public static string TXT_123_1 {
            get {
                return ResourceManager.GetString("TXT_123_1", resourceCulture);
            }
        }

        public static string TXT_123_2 {
            get {
                return ResourceManager.GetString("TXT_123_2", resourceCulture);
            }
        }

        public static string TXT_124_1 {
            get {
                return ResourceManager.GetString("TXT_124_1", resourceCulture);
            }
        }

        public static string TXT_124_2 {
            get {
                return ResourceManager.GetString("TXT_124_2", resourceCulture);
            }
        }

        public static string TXT_125_1 {
            get {
                return ResourceManager.GetString("TXT_125_1", resourceCulture);
            }
        }

        public static string TXT_125_2 {
            get {
                return ResourceManager.GetString("TXT_125_2", resourceCulture);
            }
        }

        public static string TXT_126_1 {
            get {
                return ResourceManager.GetString("TXT_126_1", resourceCulture);
            }
        }

        public static string TXT_127_1 {
            get {
                return ResourceManager.GetString("TXT_127_1", resourceCulture);
            }
        }

        public static string TXT_127_2 {
            get {
                return ResourceManager.GetString("TXT_127_2", resourceCulture);
            }
        }

        public static string TXT_128_1 {
            get {
                return ResourceManager.GetString("TXT_128_1", resourceCulture);
            }
        }

        public static string TXT_128_2 {
            get {
                return ResourceManager.GetString("TXT_128_2", resourceCulture);
            }
        }

        public static string TXT_129_1 {
            get {
                return ResourceManager.GetString("TXT_129_1", resourceCulture);
            }
        }

        public static string TXT_129_2 {
            get {
                return ResourceManager.GetString("TXT_129_2", resourceCulture);
            }
        }

        public static string TXT_13_1 {
            get {
                return ResourceManager.GetString("TXT_13_1", resourceCulture);
            }
        }

        public static string TXT_13_2 {
            get {
                return ResourceManager.GetString("TXT_13_2", resourceCulture);
            }
        }

        public static string TXT_130_1 {
            get {
                return ResourceManager.GetString("TXT_130_1", resourceCulture);
            }
        }

        public static string TXT_130_2 {
            get {
                return ResourceManager.GetString("TXT_130_2", resourceCulture);
            }
        }

        public static string TXT_131_1 {
            get {
                return ResourceManager.GetString("TXT_131_1", resourceCulture);
            }
        }

        public static string TXT_131_2 {
            get {
                return ResourceManager.GetString("TXT_131_2", resourceCulture);
            }
        }

        public static string TXT_132_1 {
            get {
                return ResourceManager.GetString("TXT_132_1", resourceCulture);
            }
        }

        public static string TXT_132_2 {
            get {
                return ResourceManager.GetString("TXT_132_2", resourceCulture);
            }
        }

        public static string TXT_133_1 {
            get {
                return ResourceManager.GetString("TXT_133_1", resourceCulture);
            }
        }

        public static string TXT_133_2 {
            get {
                return ResourceManager.GetString("TXT_133_2", resourceCulture);
            }
        }

        public static string TXT_134_1 {
            get {
                return ResourceManager.GetString("TXT_134_1", resourceCulture);
            }
        }

        public static string TXT_134_2 {
            get {
                return ResourceManager.GetString("TXT_134_2", resourceCulture);
            }
        }

        public static string TXT_135_1 {
            get {
                return ResourceManager.GetString("TXT_135_1", resourceCulture);
            }
        }

        public static string TXT_135_2 {
            get {
                return ResourceManager.GetString("TXT_135_2", resourceCulture);
            }
        }

        public static string TXT_136_1 {
            get {
                return ResourceManager.GetString("TXT_136_1", resourceCulture);
            }
        }

        public static string TXT_136_2 {
            get {
                return ResourceManager.GetString("TXT_136_2", resourceCulture);
            }
        }

        public static string TXT_137_1 {
            get {
                return ResourceManager.GetString("TXT_137_1", resourceCulture);
            }
        }

        public static string TXT_137_2 {
            get {
                return ResourceManager.GetString("TXT_137_2", resourceCulture);
            }
        }

        public static string TXT_138_1 {
            get {
                return ResourceManager.GetString("TXT_138_1", resourceCulture);
            }
        }

        public static string TXT_139_1 {
            get {
                return ResourceManager.GetString("TXT_139_1", resourceCulture);
            }
        }

        public static string TXT_139_2 {
            get {
                return ResourceManager.GetString("TXT_139_2", resourceCulture);
            }
        }

        public static string TXT_14_1 {
            get {
                return ResourceManager.GetString("TXT_14_1", resourceCulture);
            }
        }

        public static string TXT_14_2 {
            get {
                return ResourceManager.GetString("TXT_14_2", resourceCulture);
            }
        }

        public static string TXT_140_1 {
            get {
                return ResourceManager.GetString("TXT_140_1", resourceCulture);
            }
        }

        public static string TXT_141_1 {
            get {
                return ResourceManager.GetString("TXT_141_1", resourceCulture);
            }
        }

        public static string TXT_141_2 {
            get {
                return ResourceManager.GetString("TXT_141_2", resourceCulture);
            }
        }

        public static string TXT_142_1 {
            get {
                return ResourceManager.GetString("TXT_142_1", resourceCulture);
            }
        }

        public static string TXT_143_1 {
            get {
                return ResourceManager.GetString("TXT_143_1", resourceCulture);
            }
        }

        public static string TXT_144_1 {
            get {
                return ResourceManager.GetString("TXT_144_1", resourceCulture);
            }
        }

        public static string TXT_144_2 {
            get {
                return ResourceManager.GetString("TXT_144_2", resourceCulture);
            }
        }

        public static string TXT_145_1 {
            get {
                return ResourceManager.GetString("TXT_145_1", resourceCulture);
            }
        }

        public static string TXT_145_2 {
            get {
                return ResourceManager.GetString("TXT_145_2", resourceCulture);
            }
        }

        public static string TXT_146_1 {
            get {
                return ResourceManager.GetString("TXT_146_1", resourceCulture);
            }
        }

        public static string TXT_147_1 {
            get {
                return ResourceManager.GetString("TXT_147_1", resourceCulture);
            }
        }

        public static string TXT_148_1 {
            get {
                return ResourceManager.GetString("TXT_148_1", resourceCulture);
            }
        }

        public static string TXT_149_1 {
            get {
                return ResourceManager.GetString("TXT_149_1", resourceCulture);
            }
        }

        public static string TXT_149_2 {
            get {
                return ResourceManager.GetString("TXT_149_2", resourceCulture);
            }
        }

        public static string TXT_15_1 {
            get {
                return ResourceManager.GetString("TXT_15_1", resourceCulture);
            }
        }

        public static string TXT_15_2 {
            get {
                return ResourceManager.GetString("TXT_15_2", resourceCulture);
            }
        }

        public static string TXT_150_1 {
            get {
                return ResourceManager.GetString("TXT_150_1", resourceCulture);
            }
        }

        public static string TXT_150_2 {
            get {
                return ResourceManager.GetString("TXT_150_2", resourceCulture);
            }
        }

        public static string TXT_151_1 {
            get {
                return ResourceManager.GetString("TXT_151_1", resourceCulture);
            }
        }

        public static string TXT_151_2 {
            get {
                return ResourceManager.GetString("TXT_151_2", resourceCulture);
            }
        }

        public static string TXT_152_1 {
            get {
                return ResourceManager.GetString("TXT_152_1", resourceCulture);
            }
        }

        public static string TXT_152_2 {
            get {
                return ResourceManager.GetString("TXT_152_2", resourceCulture);
            }
        }

        public static string TXT_153_1 {
            get {
                return ResourceManager.GetString("TXT_153_1", resourceCulture);
            }
        }

        public static string TXT_153_2 {
            get {
                return ResourceManager.GetString("TXT_153_2", resourceCulture);
            }
        }

        public static string TXT_154_1 {
            get {
                return ResourceManager.GetString("TXT_154_1", resourceCulture);
            }
        }

        public static string TXT_154_2 {
            get {
                return ResourceManager.GetString("TXT_154_2", resourceCulture);
            }
        }

        public static string TXT_155_1 {
            get {
                return ResourceManager.GetString("TXT_155_1", resourceCulture);
            }
        }

        public static string TXT_155_2 {
            get {
                return ResourceManager.GetString("TXT_155_2", resourceCulture);
            }
        }

        public static string TXT_157_1 {
            get {
                return ResourceManager.GetString("TXT_157_1", resourceCulture);
            }
        }

        public static string TXT_157_2 {
            get {
                return ResourceManager.GetString("TXT_157_2", resourceCulture);
            }
        }

        public static string TXT_159_1 {
            get {
                return ResourceManager.GetString("TXT_159_1", resourceCulture);
            }
        }

        public static string TXT_16_1 {
            get {
                return ResourceManager.GetString("TXT_16_1", resourceCulture);
            }
        }

        public static string TXT_16_2 {
            get {
                return ResourceManager.GetString("TXT_16_2", resourceCulture);
            }
        }

        public static string TXT_160_1 {
            get {
                return ResourceManager.GetString("TXT_160_1", resourceCulture);
            }
        }

        public static string TXT_160_2 {
            get {
                return ResourceManager.GetString("TXT_160_2", resourceCulture);
            }
        }

        public static string TXT_161_1 {
            get {
                return ResourceManager.GetString("TXT_161_1", resourceCulture);
            }
        }

        public static string TXT_162_1 {
            get {
                return ResourceManager.GetString("TXT_162_1", resourceCulture);
            }
        }

        public static string TXT_163_1 {
            get {
                return ResourceManager.GetString("TXT_163_1", resourceCulture);
            }
        }

        public static string TXT_163_2 {
            get {
                return ResourceManager.GetString("TXT_163_2", resourceCulture);
            }
        }

        public static string TXT_164_1 {
            get {
                return ResourceManager.GetString("TXT_164_1", resourceCulture);
            }
        }

        public static string TXT_164_2 {
            get {
                return ResourceManager.GetString("TXT_164_2", resourceCulture);
            }
        }

        public static string TXT_165_1 {
            get {
                return ResourceManager.GetString("TXT_165_1", resourceCulture);
            }
        }

        public static string TXT_165_2 {
            get {
                return ResourceManager.GetString("TXT_165_2", resourceCulture);
            }
        }

        public static string TXT_166_1 {
            get {
                return ResourceManager.GetString("TXT_166_1", resourceCulture);
            }
        }

        public static string TXT_166_2 {
            get {
                return ResourceManager.GetString("TXT_166_2", resourceCulture);
            }
        }

        public static string TXT_167_1 {
            get {
                return ResourceManager.GetString("TXT_167_1", resourceCulture);
            }
        }

        public static string TXT_167_2 {
            get {
                return ResourceManager.GetString("TXT_167_2", resourceCulture);
            }
        }

        public static string TXT_168_1 {
            get {
                return ResourceManager.GetString("TXT_168_1", resourceCulture);
            }
        }

        public static string TXT_168_2 {
            get {
                return ResourceManager.GetString("TXT_168_2", resourceCulture);
            }
        }

        public static string TXT_169_1 {
            get {
                return ResourceManager.GetString("TXT_169_1", resourceCulture);
            }
        }

        public static string TXT_169_2 {
            get {
                return ResourceManager.GetString("TXT_169_2", resourceCulture);
            }
        }

        public static string TXT_17_1 {
            get {
                return ResourceManager.GetString("TXT_17_1", resourceCulture);
            }
        }

        public static string TXT_17_2 {
            get {
                return ResourceManager.GetString("TXT_17_2", resourceCulture);
            }
        }

        public static string TXT_170_1 {
            get {
                return ResourceManager.GetString("TXT_170_1", resourceCulture);
            }
        }

        public static string TXT_170_2 {
            get {
                return ResourceManager.GetString("TXT_170_2", resourceCulture);
            }
        }

        public static string TXT_171_1 {
            get {
                return ResourceManager.GetString("TXT_171_1", resourceCulture);
            }
        }

        public static string TXT_171_2 {
            get {
                return ResourceManager.GetString("TXT_171_2", resourceCulture);
            }
        }

        public static string TXT_172_1 {
            get {
                return ResourceManager.GetString("TXT_172_1", resourceCulture);
            }
        }

        public static string TXT_172_2 {
            get {
                return ResourceManager.GetString("TXT_172_2", resourceCulture);
            }
        }

        public static string TXT_173_1 {
            get {
                return ResourceManager.GetString("TXT_173_1", resourceCulture);
            }
        }

        public static string TXT_173_2 {
            get {
                return ResourceManager.GetString("TXT_173_2", resourceCulture);
            }
        }

        public static string TXT_174_1 {
            get {
                return ResourceManager.GetString("TXT_174_1", resourceCulture);
            }
        }

        public static string TXT_174_2 {
            get {
                return ResourceManager.GetString("TXT_174_2", resourceCulture);
            }
        }

        public static string TXT_175_1 {
            get {
                return ResourceManager.GetString("TXT_175_1", resourceCulture);
            }
        }

        public static string TXT_175_2 {
            get {
                return ResourceManager.GetString("TXT_175_2", resourceCulture);
            }
        }

        public static string TXT_176_1 {
            get {
                return ResourceManager.GetString("TXT_176_1", resourceCulture);
            }
        }

        public static string TXT_176_2 {
            get {
                return ResourceManager.GetString("TXT_176_2", resourceCulture);
            }
        }

        public static string TXT_177_1 {
            get {
                return ResourceManager.GetString("TXT_177_1", resourceCulture);
            }
        }

        public static string TXT_177_2 {
            get {
                return ResourceManager.GetString("TXT_177_2", resourceCulture);
            }
        }

        public static string TXT_178_1 {
            get {
                return ResourceManager.GetString("TXT_178_1", resourceCulture);
            }
        }

        public static string TXT_178_2 {
            get {
                return ResourceManager.GetString("TXT_178_2", resourceCulture);
            }
        }

        public static string TXT_179_1 {
            get {
                return ResourceManager.GetString("TXT_179_1", resourceCulture);
            }
        }

        public static string TXT_179_2 {
            get {
                return ResourceManager.GetString("TXT_179_2", resourceCulture);
            }
        }

        public static string TXT_18_1 {
            get {
                return ResourceManager.GetString("TXT_18_1", resourceCulture);
            }
        }

        public static string TXT_180_1 {
            get {
                return ResourceManager.GetString("TXT_180_1", resourceCulture);
            }
        }

        public static string TXT_180_2 {
            get {
                return ResourceManager.GetString("TXT_180_2", resourceCulture);
            }
        }

        public static string TXT_181_1 {
            get {
                return ResourceManager.GetString("TXT_181_1", resourceCulture);
            }
        }

        public static string TXT_181_2 {
            get {
                return ResourceManager.GetString("TXT_181_2", resourceCulture);
            }
        }

        public static string TXT_182_1 {
            get {
                return ResourceManager.GetString("TXT_182_1", resourceCulture);
            }
        }

        public static string TXT_182_2 {
            get {
                return ResourceManager.GetString("TXT_182_2", resourceCulture);
            }
        }

        public static string TXT_183_1 {
            get {
                return ResourceManager.GetString("TXT_183_1", resourceCulture);
            }
        }

        public static string TXT_183_2 {
            get {
                return ResourceManager.GetString("TXT_183_2", resourceCulture);
            }
        }

        public static string TXT_184_1 {
            get {
                return ResourceManager.GetString("TXT_184_1", resourceCulture);
            }
        }

        public static string TXT_184_2 {
            get {
                return ResourceManager.GetString("TXT_184_2", resourceCulture);
            }
        }

        public static string TXT_185_1 {
            get {
                return ResourceManager.GetString("TXT_185_1", resourceCulture);
            }
        }

        public static string TXT_185_2 {
            get {
                return ResourceManager.GetString("TXT_185_2", resourceCulture);
            }
        }

        public static string TXT_186_1 {
            get {
                return ResourceManager.GetString("TXT_186_1", resourceCulture);
            }
        }

        public static string TXT_186_2 {
            get {
                return ResourceManager.GetString("TXT_186_2", resourceCulture);
            }
        }

        public static string TXT_187_1 {
            get {
                return ResourceManager.GetString("TXT_187_1", resourceCulture);
            }
        }

        public static string TXT_187_2 {
            get {
                return ResourceManager.GetString("TXT_187_2", resourceCulture);
            }
        }

        public static string TXT_188_1 {
            get {
                return ResourceManager.GetString("TXT_188_1", resourceCulture);
            }
        }

        public static string TXT_188_2 {
            get {
                return ResourceManager.GetString("TXT_188_2", resourceCulture);
            }
        }

        public static string TXT_189_1 {
            get {
                return ResourceManager.GetString("TXT_189_1", resourceCulture);
            }
        }

        public static string TXT_189_2 {
            get {
                return ResourceManager.GetString("TXT_189_2", resourceCulture);
            }
        }

        public static string TXT_19_1 {
            get {
                return ResourceManager.GetString("TXT_19_1", resourceCulture);
            }
        }

        public static string TXT_190_1 {
            get {
                return ResourceManager.GetString("TXT_190_1", resourceCulture);
            }
        }

        public static string TXT_190_2 {
            get {
                return ResourceManager.GetString("TXT_190_2", resourceCulture);
            }
        }

        public static string TXT_191_1 {
            get {
                return ResourceManager.GetString("TXT_191_1", resourceCulture);
            }
        }

        public static string TXT_191_2 {
            get {
                return ResourceManager.GetString("TXT_191_2", resourceCulture);
            }
        }

        public static string TXT_192_1 {
            get {
                return ResourceManager.GetString("TXT_192_1", resourceCulture);
            }
        }

        public static string TXT_192_2 {
            get {
                return ResourceManager.GetString("TXT_192_2", resourceCulture);
            }
        }

        public static string TXT_193_1 {
            get {
                return ResourceManager.GetString("TXT_193_1", resourceCulture);
            }
        }

        public static string TXT_193_2 {
            get {
                return ResourceManager.GetString("TXT_193_2", resourceCulture);
            }
        }

        public static string TXT_194_1 {
            get {
                return ResourceManager.GetString("TXT_194_1", resourceCulture);
            }
        }

        public static string TXT_194_2 {
            get {
                return ResourceManager.GetString("TXT_194_2", resourceCulture);
            }
        }

        public static string TXT_195_1 {
            get {
                return ResourceManager.GetString("TXT_195_1", resourceCulture);
            }
        }

        public static string TXT_195_2 {
            get {
                return ResourceManager.GetString("TXT_195_2", resourceCulture);
            }
        }

        public static string TXT_196_1 {
            get {
                return ResourceManager.GetString("TXT_196_1", resourceCulture);
            }
        }

        public static string TXT_196_2 {
            get {
                return ResourceManager.GetString("TXT_196_2", resourceCulture);
            }
        }

        public static string TXT_197_1 {
            get {
                return ResourceManager.GetString("TXT_197_1", resourceCulture);
            }
        }

        public static string TXT_197_2 {
            get {
                return ResourceManager.GetString("TXT_197_2", resourceCulture);
            }
        }

        public static string TXT_198_1 {
            get {
                return ResourceManager.GetString("TXT_198_1", resourceCulture);
            }
        }

        public static string TXT_198_2 {
            get {
                return ResourceManager.GetString("TXT_198_2", resourceCulture);
            }
        }

        public static string TXT_199_1 {
            get {
                return ResourceManager.GetString("TXT_199_1", resourceCulture);
            }
        }

        public static string TXT_199_2 {
            get {
                return ResourceManager.GetString("TXT_199_2", resourceCulture);
            }
        }

        public static string TXT_2_1 {
            get {
                return ResourceManager.GetString("TXT_2_1", resourceCulture);
            }
        }

        public static string TXT_2_2 {
            get {
                return ResourceManager.GetString("TXT_2_2", resourceCulture);
            }
        }

        public static string TXT_20_1 {
            get {
                return ResourceManager.GetString("TXT_20_1", resourceCulture);
            }
        }

        public static string TXT_20_2 {
            get {
                return ResourceManager.GetString("TXT_20_2", resourceCulture);
            }
        }

        public static string TXT_200_1 {
            get {
                return ResourceManager.GetString("TXT_200_1", resourceCulture);
            }
        }

        public static string TXT_200_2 {
            get {
                return ResourceManager.GetString("TXT_200_2", resourceCulture);
            }
        }

        public static string TXT_201_1 {
            get {
                return ResourceManager.GetString("TXT_201_1", resourceCulture);
            }
        }

        public static string TXT_201_2 {
            get {
                return ResourceManager.GetString("TXT_201_2", resourceCulture);
            }
        }

        public static string TXT_202_1 {
            get {
                return ResourceManager.GetString("TXT_202_1", resourceCulture);
            }
        }

        public static string TXT_202_2 {
            get {
                return ResourceManager.GetString("TXT_202_2", resourceCulture);
            }
        }

        public static string TXT_203_1 {
            get {
                return ResourceManager.GetString("TXT_203_1", resourceCulture);
            }
        }

        public static string TXT_203_2 {
            get {
                return ResourceManager.GetString("TXT_203_2", resourceCulture);
            }
        }

        public static string TXT_204_1 {
            get {
                return ResourceManager.GetString("TXT_204_1", resourceCulture);
            }
        }

        public static string TXT_204_2 {
            get {
                return ResourceManager.GetString("TXT_204_2", resourceCulture);
            }
        }

        public static string TXT_205_1 {
            get {
                return ResourceManager.GetString("TXT_205_1", resourceCulture);
            }
        }

        public static string TXT_205_2 {
            get {
                return ResourceManager.GetString("TXT_205_2", resourceCulture);
            }
        }

        public static string TXT_206_1 {
            get {
                return ResourceManager.GetString("TXT_206_1", resourceCulture);
            }
        }

        public static string TXT_206_2 {
            get {
                return ResourceManager.GetString("TXT_206_2", resourceCulture);
            }
        }

        public static string TXT_207_1 {
            get {
                return ResourceManager.GetString("TXT_207_1", resourceCulture);
            }
        }

        public static string TXT_207_2 {
            get {
                return ResourceManager.GetString("TXT_207_2", resourceCulture);
            }
        }

        public static string TXT_208_1 {
            get {
                return ResourceManager.GetString("TXT_208_1", resourceCulture);
            }
        }

        public static string TXT_208_2 {
            get {
                return ResourceManager.GetString("TXT_208_2", resourceCulture);
            }
        }

        public static string TXT_209_1 {
            get {
                return ResourceManager.GetString("TXT_209_1", resourceCulture);
            }
        }

        public static string TXT_209_2 {
            get {
                return ResourceManager.GetString("TXT_209_2", resourceCulture);
            }
        }

        public static string TXT_21_1 {
            get {
                return ResourceManager.GetString("TXT_21_1", resourceCulture);
            }
        }

        public static string TXT_21_2 {
            get {
                return ResourceManager.GetString("TXT_21_2", resourceCulture);
            }
        }

        public static string TXT_210_1 {
            get {
                return ResourceManager.GetString("TXT_210_1", resourceCulture);
            }
        }

        public static string TXT_210_2 {
            get {
                return ResourceManager.GetString("TXT_210_2", resourceCulture);
            }
        }

        public static string TXT_211_1 {
            get {
                return ResourceManager.GetString("TXT_211_1", resourceCulture);
            }
        }

        public static string TXT_211_2 {
            get {
                return ResourceManager.GetString("TXT_211_2", resourceCulture);
            }
        }

        public static string TXT_212_1 {
            get {
                return ResourceManager.GetString("TXT_212_1", resourceCulture);
            }
        }
    }
}
