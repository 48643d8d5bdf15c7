namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string TYP_4073_2 {
            get {
                return ResourceManager.GetString("TYP_4073_2", resourceCulture);
            }
        }
        
        public static string TYP_4074_1 {
            get {
                return ResourceManager.GetString("TYP_4074_1", resourceCulture);
            }
        }
        
        public static string TYP_4074_2 {
            get {
                return ResourceManager.GetString("TYP_4074_2", resourceCulture);
            }
        }
        
        public static string TYP_4075_1 {
            get {
                return ResourceManager.GetString("TYP_4075_1", resourceCulture);
            }
        }
        
        public static string TYP_4077_1 {
            get {
                return ResourceManager.GetString("TYP_4077_1", resourceCulture);
            }
        }
        
        public static string TYP_4078_1 {
            get {
                return ResourceManager.GetString("TYP_4078_1", resourceCulture);
            }
        }
        
        public static string TYP_4079_1 {
            get {
                return ResourceManager.GetString("TYP_4079_1", resourceCulture);
            }
        }
        
        public static string TYP_408_1 {
            get {
                return ResourceManager.GetString("TYP_408_1", resourceCulture);
            }
        }
        
        public static string TYP_4080_1 {
            get {
                return ResourceManager.GetString("TYP_4080_1", resourceCulture);
            }
        }
        
        public static string TYP_4081_1 {
            get {
                return ResourceManager.GetString("TYP_4081_1", resourceCulture);
            }
        }
        
        public static string TYP_4082_1 {
            get {
                return ResourceManager.GetString("TYP_4082_1", resourceCulture);
            }
        }
        
        public static string TYP_4083_1 {
            get {
                return ResourceManager.GetString("TYP_4083_1", resourceCulture);
            }
        }
        
        public static string TYP_4087_1 {
            get {
                return ResourceManager.GetString("TYP_4087_1", resourceCulture);
            }
        }
        
        public static string TYP_4088_1 {
            get {
                return ResourceManager.GetString("TYP_4088_1", resourceCulture);
            }
        }
        
        public static string TYP_4089_1 {
            get {
                return ResourceManager.GetString("TYP_4089_1", resourceCulture);
            }
        }
        
        public static string TYP_4089_2 {
            get {
                return ResourceManager.GetString("TYP_4089_2", resourceCulture);
            }
        }
        
        public static string TYP_409_1 {
            get {
                return ResourceManager.GetString("TYP_409_1", resourceCulture);
            }
        }
        
        public static string TYP_4090_1 {
            get {
                return ResourceManager.GetString("TYP_4090_1", resourceCulture);
            }
        }
        
        public static string TYP_4091_1 {
            get {
                return ResourceManager.GetString("TYP_4091_1", resourceCulture);
            }
        }
        
        public static string TYP_4093_1 {
            get {
                return ResourceManager.GetString("TYP_4093_1", resourceCulture);
            }
        }
        
        public static string TYP_4094_1 {
            get {
                return ResourceManager.GetString("TYP_4094_1", resourceCulture);
            }
        }
        
        public static string TYP_4095_1 {
            get {
                return ResourceManager.GetString("TYP_4095_1", resourceCulture);
            }
        }
        
        public static string TYP_4096_1 {
            get {
                return ResourceManager.GetString("TYP_4096_1", resourceCulture);
            }
        }
        
        public static string TYP_4097_1 {
            get {
                return ResourceManager.GetString("TYP_4097_1", resourceCulture);
            }
        }
        
        public static string TYP_4098_1 {
            get {
                return ResourceManager.GetString("TYP_4098_1", resourceCulture);
            }
        }
        
        public static string TYP_4099_1 {
            get {
                return ResourceManager.GetString("TYP_4099_1", resourceCulture);
            }
        }
        
        public static string TYP_410_1 {
            get {
                return ResourceManager.GetString("TYP_410_1", resourceCulture);
            }
        }
        
        public static string TYP_4100_1 {
            get {
                return ResourceManager.GetString("TYP_4100_1", resourceCulture);
            }
        }
        
        public static string TYP_4101_1 {
            get {
                return ResourceManager.GetString("TYP_4101_1", resourceCulture);
            }
        }
        
        public static string TYP_4103_1 {
            get {
                return ResourceManager.GetString("TYP_4103_1", resourceCulture);
            }
        }
        
        public static string TYP_4104_1 {
            get {
                return ResourceManager.GetString("TYP_4104_1", resourceCulture);
            }
        }
        
        public static string TYP_4105_1 {
            get {
                return ResourceManager.GetString("TYP_4105_1", resourceCulture);
            }
        }
        
        public static string TYP_4106_1 {
            get {
                return ResourceManager.GetString("TYP_4106_1", resourceCulture);
            }
        }
        
        public static string TYP_4107_1 {
            get {
                return ResourceManager.GetString("TYP_4107_1", resourceCulture);
            }
        }
        
        public static string TYP_4108_1 {
            get {
                return ResourceManager.GetString("TYP_4108_1", resourceCulture);
            }
        }
        
        public static string TYP_4109_1 {
            get {
                return ResourceManager.GetString("TYP_4109_1", resourceCulture);
            }
        }
        
        public static string TYP_4109_2 {
            get {
                return ResourceManager.GetString("TYP_4109_2", resourceCulture);
            }
        }
        
        public static string TYP_411_1 {
            get {
                return ResourceManager.GetString("TYP_411_1", resourceCulture);
            }
        }
        
        public static string TYP_4110_1 {
            get {
                return ResourceManager.GetString("TYP_4110_1", resourceCulture);
            }
        }
        
        public static string TYP_4110_2 {
            get {
                return ResourceManager.GetString("TYP_4110_2", resourceCulture);
            }
        }
        
        public static string TYP_4111_1 {
            get {
                return ResourceManager.GetString("TYP_4111_1", resourceCulture);
            }
        }
        
        public static string TYP_4111_2 {
            get {
                return ResourceManager.GetString("TYP_4111_2", resourceCulture);
            }
        }
        
        public static string TYP_4112_1 {
            get {
                return ResourceManager.GetString("TYP_4112_1", resourceCulture);
            }
        }
        
        public static string TYP_4112_2 {
            get {
                return ResourceManager.GetString("TYP_4112_2", resourceCulture);
            }
        }
        
        public static string TYP_4113_1 {
            get {
                return ResourceManager.GetString("TYP_4113_1", resourceCulture);
            }
        }
        
        public static string TYP_4113_2 {
            get {
                return ResourceManager.GetString("TYP_4113_2", resourceCulture);
            }
        }
        
        public static string TYP_4114_1 {
            get {
                return ResourceManager.GetString("TYP_4114_1", resourceCulture);
            }
        }
        
        public static string TYP_4114_2 {
            get {
                return ResourceManager.GetString("TYP_4114_2", resourceCulture);
            }
        }
        
        public static string TYP_4116_1 {
            get {
                return ResourceManager.GetString("TYP_4116_1", resourceCulture);
            }
        }
        
        public static string TYP_4117_1 {
            get {
                return ResourceManager.GetString("TYP_4117_1", resourceCulture);
            }
        }
        
        public static string TYP_4119_1 {
            get {
                return ResourceManager.GetString("TYP_4119_1", resourceCulture);
            }
        }
        
        public static string TYP_412_1 {
            get {
                return ResourceManager.GetString("TYP_412_1", resourceCulture);
            }
        }
        
        public static string TYP_4120_1 {
            get {
                return ResourceManager.GetString("TYP_4120_1", resourceCulture);
            }
        }
        
        public static string TYP_4121_1 {
            get {
                return ResourceManager.GetString("TYP_4121_1", resourceCulture);
            }
        }
        
        public static string TYP_4122_1 {
            get {
                return ResourceManager.GetString("TYP_4122_1", resourceCulture);
            }
        }
        
        public static string TYP_4123_1 {
            get {
                return ResourceManager.GetString("TYP_4123_1", resourceCulture);
            }
        }
        
        public static string TYP_4124_1 {
            get {
                return ResourceManager.GetString("TYP_4124_1", resourceCulture);
            }
        }
        
        public static string TYP_4125_1 {
            get {
                return ResourceManager.GetString("TYP_4125_1", resourceCulture);
            }
        }
        
        public static string TYP_4125_2 {
            get {
                return ResourceManager.GetString("TYP_4125_2", resourceCulture);
            }
        }
        
        public static string TYP_4127_1 {
            get {
                return ResourceManager.GetString("TYP_4127_1", resourceCulture);
            }
        }
        
        public static string TYP_4128_1 {
            get {
                return ResourceManager.GetString("TYP_4128_1", resourceCulture);
            }
        }
        
        public static string TYP_413_1 {
            get {
                return ResourceManager.GetString("TYP_413_1", resourceCulture);
            }
        }
        
        public static string TYP_4130_1 {
            get {
                return ResourceManager.GetString("TYP_4130_1", resourceCulture);
            }
        }
        
        public static string TYP_4131_1 {
            get {
                return ResourceManager.GetString("TYP_4131_1", resourceCulture);
            }
        }
        
        public static string TYP_4132_1 {
            get {
                return ResourceManager.GetString("TYP_4132_1", resourceCulture);
            }
        }
        
        public static string TYP_4133_1 {
            get {
                return ResourceManager.GetString("TYP_4133_1", resourceCulture);
            }
        }
        
        public static string TYP_4134_1 {
            get {
                return ResourceManager.GetString("TYP_4134_1", resourceCulture);
            }
        }
        
        public static string TYP_4135_1 {
            get {
                return ResourceManager.GetString("TYP_4135_1", resourceCulture);
            }
        }
        
        public static string TYP_4136_1 {
            get {
                return ResourceManager.GetString("TYP_4136_1", resourceCulture);
            }
        }
        
        public static string TYP_4137_1 {
            get {
                return ResourceManager.GetString("TYP_4137_1", resourceCulture);
            }
        }
        
        public static string TYP_4137_2 {
            get {
                return ResourceManager.GetString("TYP_4137_2", resourceCulture);
            }
        }
        
        public static string TYP_4138_1 {
            get {
                return ResourceManager.GetString("TYP_4138_1", resourceCulture);
            }
        }
        
        public static string TYP_4139_1 {
            get {
                return ResourceManager.GetString("TYP_4139_1", resourceCulture);
            }
        }
        
        public static string TYP_414_1 {
            get {
                return ResourceManager.GetString("TYP_414_1", resourceCulture);
            }
        }
        
        public static string TYP_4140_1 {
            get {
                return ResourceManager.GetString("TYP_4140_1", resourceCulture);
            }
        }
        
        public static string TYP_4142_1 {
            get {
                return ResourceManager.GetString("TYP_4142_1", resourceCulture);
            }
        }
        
        public static string TYP_4143_1 {
            get {
                return ResourceManager.GetString("TYP_4143_1", resourceCulture);
            }
        }
        
        public static string TYP_4144_1 {
            get {
                return ResourceManager.GetString("TYP_4144_1", resourceCulture);
            }
        }
        
        public static string TYP_4145_1 {
            get {
                return ResourceManager.GetString("TYP_4145_1", resourceCulture);
            }
        }
        
        public static string TYP_4146_1 {
            get {
                return ResourceManager.GetString("TYP_4146_1", resourceCulture);
            }
        }
        
        public static string TYP_4147_1 {
            get {
                return ResourceManager.GetString("TYP_4147_1", resourceCulture);
            }
        }
        
        public static string TYP_4148_1 {
            get {
                return ResourceManager.GetString("TYP_4148_1", resourceCulture);
            }
        }
        
        public static string TYP_415_1 {
            get {
                return ResourceManager.GetString("TYP_415_1", resourceCulture);
            }
        }
        
        public static string TYP_4150_1 {
            get {
                return ResourceManager.GetString("TYP_4150_1", resourceCulture);
            }
        }
        
        public static string TYP_4151_1 {
            get {
                return ResourceManager.GetString("TYP_4151_1", resourceCulture);
            }
        }
        
        public static string TYP_4152_1 {
            get {
                return ResourceManager.GetString("TYP_4152_1", resourceCulture);
            }
        }
        
        public static string TYP_4153_1 {
            get {
                return ResourceManager.GetString("TYP_4153_1", resourceCulture);
            }
        }
        
        public static string TYP_4154_1 {
            get {
                return ResourceManager.GetString("TYP_4154_1", resourceCulture);
            }
        }
        
        public static string TYP_4156_1 {
            get {
                return ResourceManager.GetString("TYP_4156_1", resourceCulture);
            }
        }
        
        public static string TYP_4157_1 {
            get {
                return ResourceManager.GetString("TYP_4157_1", resourceCulture);
            }
        }
        
        public static string TYP_4158_1 {
            get {
                return ResourceManager.GetString("TYP_4158_1", resourceCulture);
            }
        }
        
        public static string TYP_4159_1 {
            get {
                return ResourceManager.GetString("TYP_4159_1", resourceCulture);
            }
        }
        
        public static string TYP_416_1 {
            get {
                return ResourceManager.GetString("TYP_416_1", resourceCulture);
            }
        }
        
        public static string TYP_4160_1 {
            get {
                return ResourceManager.GetString("TYP_4160_1", resourceCulture);
            }
        }
        
        public static string TYP_4161_1 {
            get {
                return ResourceManager.GetString("TYP_4161_1", resourceCulture);
            }
        }
        
        public static string TYP_4162_1 {
            get {
                return ResourceManager.GetString("TYP_4162_1", resourceCulture);
            }
        }
        
        public static string TYP_4163_1 {
            get {
                return ResourceManager.GetString("TYP_4163_1", resourceCulture);
            }
        }
        
        public static string TYP_4164_1 {
            get {
                return ResourceManager.GetString("TYP_4164_1", resourceCulture);
            }
        }
        
        public static string TYP_4166_1 {
            get {
                return ResourceManager.GetString("TYP_4166_1", resourceCulture);
            }
        }
        
        public static string TYP_4167_1 {
            get {
                return ResourceManager.GetString("TYP_4167_1", resourceCulture);
            }
        }
        
        public static string TYP_4168_1 {
            get {
                return ResourceManager.GetString("TYP_4168_1", resourceCulture);
            }
        }
        
        public static string TYP_4169_1 {
            get {
                return ResourceManager.GetString("TYP_4169_1", resourceCulture);
            }
        }
        
        public static string TYP_417_1 {
            get {
                return ResourceManager.GetString("TYP_417_1", resourceCulture);
            }
        }
        
        public static string TYP_4170_1 {
            get {
                return ResourceManager.GetString("TYP_4170_1", resourceCulture);
            }
        }
        
        public static string TYP_4171_1 {
            get {
                return ResourceManager.GetString("TYP_4171_1", resourceCulture);
            }
        }
        
        public static string TYP_4172_1 {
            get {
                return ResourceManager.GetString("TYP_4172_1", resourceCulture);
            }
        }
        
        public static string TYP_4173_1 {
            get {
                return ResourceManager.GetString("TYP_4173_1", resourceCulture);
            }
        }
        
        public static string TYP_4174_1 {
            get {
                return ResourceManager.GetString("TYP_4174_1", resourceCulture);
            }
        }
        
        public static string TYP_4175_1 {
            get {
                return ResourceManager.GetString("TYP_4175_1", resourceCulture);
            }
        }
        
        public static string TYP_4176_1 {
            get {
                return ResourceManager.GetString("TYP_4176_1", resourceCulture);
            }
        }
        
        public static string TYP_4177_1 {
            get {
                return ResourceManager.GetString("TYP_4177_1", resourceCulture);
            }
        }
        
        public static string TYP_4178_1 {
            get {
                return ResourceManager.GetString("TYP_4178_1", resourceCulture);
            }
        }
        
        public static string TYP_4179_1 {
            get {
                return ResourceManager.GetString("TYP_4179_1", resourceCulture);
            }
        }
        
        public static string TYP_418_1 {
            get {
                return ResourceManager.GetString("TYP_418_1", resourceCulture);
            }
        }
        
        public static string TYP_4180_1 {
            get {
                return ResourceManager.GetString("TYP_4180_1", resourceCulture);
            }
        }
        
        public static string TYP_4181_1 {
            get {
                return ResourceManager.GetString("TYP_4181_1", resourceCulture);
            }
        }
        
        public static string TYP_4181_2 {
            get {
                return ResourceManager.GetString("TYP_4181_2", resourceCulture);
            }
        }
        
        public static string TYP_4182_1 {
            get {
                return ResourceManager.GetString("TYP_4182_1", resourceCulture);
            }
        }
        
        public static string TYP_4184_1 {
            get {
                return ResourceManager.GetString("TYP_4184_1", resourceCulture);
            }
        }
        
        public static string TYP_4185_1 {
            get {
                return ResourceManager.GetString("TYP_4185_1", resourceCulture);
            }
        }
        
        public static string TYP_4186_1 {
            get {
                return ResourceManager.GetString("TYP_4186_1", resourceCulture);
            }
        }
        
        public static string TYP_4187_1 {
            get {
                return ResourceManager.GetString("TYP_4187_1", resourceCulture);
            }
        }
        
        public static string TYP_4188_1 {
            get {
                return ResourceManager.GetString("TYP_4188_1", resourceCulture);
            }
        }
        
        public static string TYP_419_1 {
            get {
                return ResourceManager.GetString("TYP_419_1", resourceCulture);
            }
        }
        
        public static string TYP_4190_1 {
            get {
                return ResourceManager.GetString("TYP_4190_1", resourceCulture);
            }
        }
        
        public static string TYP_4191_1 {
            get {
                return ResourceManager.GetString("TYP_4191_1", resourceCulture);
            }
        }
        
        public static string TYP_4192_1 {
            get {
                return ResourceManager.GetString("TYP_4192_1", resourceCulture);
            }
        }
        
        public static string TYP_4193_1 {
            get {
                return ResourceManager.GetString("TYP_4193_1", resourceCulture);
            }
        }
        
        public static string TYP_4194_1 {
            get {
                return ResourceManager.GetString("TYP_4194_1", resourceCulture);
            }
        }
        
        public static string TYP_4196_1 {
            get {
                return ResourceManager.GetString("TYP_4196_1", resourceCulture);
            }
        }
        
        public static string TYP_4197_1 {
            get {
                return ResourceManager.GetString("TYP_4197_1", resourceCulture);
            }
        }
        
        public static string TYP_4199_1 {
            get {
                return ResourceManager.GetString("TYP_4199_1", resourceCulture);
            }
        }
        
        public static string TYP_420_1 {
            get {
                return ResourceManager.GetString("TYP_420_1", resourceCulture);
            }
        }
        
        public static string TYP_4200_1 {
            get {
                return ResourceManager.GetString("TYP_4200_1", resourceCulture);
            }
        }
        
        public static string TYP_4202_1 {
            get {
                return ResourceManager.GetString("TYP_4202_1", resourceCulture);
            }
        }
        
        public static string TYP_4203_1 {
            get {
                return ResourceManager.GetString("TYP_4203_1", resourceCulture);
            }
        }
        
        public static string TYP_4205_1 {
            get {
                return ResourceManager.GetString("TYP_4205_1", resourceCulture);
            }
        }
        
        public static string TYP_4206_1 {
            get {
                return ResourceManager.GetString("TYP_4206_1", resourceCulture);
            }
        }
        
        public static string TYP_4207_1 {
            get {
                return ResourceManager.GetString("TYP_4207_1", resourceCulture);
            }
        }
        
        public static string TYP_4209_1 {
            get {
                return ResourceManager.GetString("TYP_4209_1", resourceCulture);
            }
        }
        
        public static string TYP_421_1 {
            get {
                return ResourceManager.GetString("TYP_421_1", resourceCulture);
            }
        }
        
        public static string TYP_4210_1 {
            get {
                return ResourceManager.GetString("TYP_4210_1", resourceCulture);
            }
        }
        
        public static string TYP_4212_1 {
            get {
                return ResourceManager.GetString("TYP_4212_1", resourceCulture);
            }
        }
        
        public static string TYP_4213_1 {
            get {
                return ResourceManager.GetString("TYP_4213_1", resourceCulture);
            }
        }
        
        public static string TYP_4214_1 {
            get {
                return ResourceManager.GetString("TYP_4214_1", resourceCulture);
            }
        }
        
        public static string TYP_4215_1 {
            get {
                return ResourceManager.GetString("TYP_4215_1", resourceCulture);
            }
        }
        
        public static string TYP_4217_1 {
            get {
                return ResourceManager.GetString("TYP_4217_1", resourceCulture);
            }
        }
        
        public static string TYP_4218_1 {
            get {
                return ResourceManager.GetString("TYP_4218_1", resourceCulture);
            }
        }
        
        public static string TYP_422_1 {
            get {
                return ResourceManager.GetString("TYP_422_1", resourceCulture);
            }
        }
        
        public static string TYP_4220_1 {
            get {
                return ResourceManager.GetString("TYP_4220_1", resourceCulture);
            }
        }
        
        public static string TYP_4221_1 {
            get {
                return ResourceManager.GetString("TYP_4221_1", resourceCulture);
            }
        }
        
        public static string TYP_4222_1 {
            get {
                return ResourceManager.GetString("TYP_4222_1", resourceCulture);
            }
        }
        
        public static string TYP_4223_1 {
            get {
                return ResourceManager.GetString("TYP_4223_1", resourceCulture);
            }
        }
        
        public static string TYP_4224_1 {
            get {
                return ResourceManager.GetString("TYP_4224_1", resourceCulture);
            }
        }
        
        public static string TYP_4225_1 {
            get {
                return ResourceManager.GetString("TYP_4225_1", resourceCulture);
            }
        }
        
        public static string TYP_4225_2 {
            get {
                return ResourceManager.GetString("TYP_4225_2", resourceCulture);
            }
        }
        
        public static string TYP_4227_1 {
            get {
                return ResourceManager.GetString("TYP_4227_1", resourceCulture);
            }
        }
        
        public static string TYP_4228_1 {
            get {
                return ResourceManager.GetString("TYP_4228_1", resourceCulture);
            }
        }
        
        public static string TYP_4229_1 {
            get {
                return ResourceManager.GetString("TYP_4229_1", resourceCulture);
            }
        }
        
        public static string TYP_423_1 {
            get {
                return ResourceManager.GetString("TYP_423_1", resourceCulture);
            }
        }
        
        public static string TYP_4230_1 {
            get {
                return ResourceManager.GetString("TYP_4230_1", resourceCulture);
            }
        }
        
        public static string TYP_4231_1 {
            get {
                return ResourceManager.GetString("TYP_4231_1", resourceCulture);
            }
        }
        
        public static string TYP_4232_1 {
            get {
                return ResourceManager.GetString("TYP_4232_1", resourceCulture);
            }
        }
        
        public static string TYP_4233_1 {
            get {
                return ResourceManager.GetString("TYP_4233_1", resourceCulture);
            }
        }
        
        public static string TYP_4234_1 {
            get {
                return ResourceManager.GetString("TYP_4234_1", resourceCulture);
            }
        }
        
        public static string TYP_4235_1 {
            get {
                return ResourceManager.GetString("TYP_4235_1", resourceCulture);
            }
        }
        
        public static string TYP_4236_1 {
            get {
                return ResourceManager.GetString("TYP_4236_1", resourceCulture);
            }
        }
        
        public static string TYP_4237_1 {
            get {
                return ResourceManager.GetString("TYP_4237_1", resourceCulture);
            }
        }
        
        public static string TYP_4238_1 {
            get {
                return ResourceManager.GetString("TYP_4238_1", resourceCulture);
            }
        }
        
        public static string TYP_4239_1 {
            get {
                return ResourceManager.GetString("TYP_4239_1", resourceCulture);
            }
        }
        
        public static string TYP_424_1 {
            get {
                return ResourceManager.GetString("TYP_424_1", resourceCulture);
            }
        }
        
        public static string TYP_4240_1 {
            get {
                return ResourceManager.GetString("TYP_4240_1", resourceCulture);
            }
        }
        
        public static string TYP_4241_1 {
            get {
                return ResourceManager.GetString("TYP_4241_1", resourceCulture);
            }
        }
        
        public static string TYP_4242_1 {
            get {
                return ResourceManager.GetString("TYP_4242_1", resourceCulture);
            }
        }
        
        public static string TYP_4243_1 {
            get {
                return ResourceManager.GetString("TYP_4243_1", resourceCulture);
            }
        }
        
        public static string TYP_4244_1 {
            get {
                return ResourceManager.GetString("TYP_4244_1", resourceCulture);
            }
        }
        
        public static string TYP_4245_1 {
            get {
                return ResourceManager.GetString("TYP_4245_1", resourceCulture);
            }
        }
        
        public static string TYP_4246_1 {
            get {
                return ResourceManager.GetString("TYP_4246_1", resourceCulture);
            }
        }
        
        public static string TYP_4247_1 {
            get {
                return ResourceManager.GetString("TYP_4247_1", resourceCulture);
            }
        }
        
        public static string TYP_4248_1 {
            get {
                return ResourceManager.GetString("TYP_4248_1", resourceCulture);
            }
        }
        
        public static string TYP_4249_1 {
            get {
                return ResourceManager.GetString("TYP_4249_1", resourceCulture);
            }
        }
        
        public static string TYP_425_1 {
            get {
                return ResourceManager.GetString("TYP_425_1", resourceCulture);
            }
        }
        
        public static string TYP_4250_1 {
            get {
                return ResourceManager.GetString("TYP_4250_1", resourceCulture);
            }
        }
        
        public static string TYP_4251_1 {
            get {
                return ResourceManager.GetString("TYP_4251_1", resourceCulture);
            }
        }
        
        public static string TYP_4252_1 {
            get {
                return ResourceManager.GetString("TYP_4252_1", resourceCulture);
            }
        }
        
        public static string TYP_4253_1 {
            get {
                return ResourceManager.GetString("TYP_4253_1", resourceCulture);
            }
        }
        
        public static string TYP_4254_1 {
            get {
                return ResourceManager.GetString("TYP_4254_1", resourceCulture);
            }
        }
        
        public static string TYP_4255_1 {
            get {
                return ResourceManager.GetString("TYP_4255_1", resourceCulture);
            }
        }
        
        public static string TYP_4256_1 {
            get {
                return ResourceManager.GetString("TYP_4256_1", resourceCulture);
            }
        }
        
        public static string TYP_4258_1 {
            get {
                return ResourceManager.GetString("TYP_4258_1", resourceCulture);
            }
        }
        
        public static string TYP_4259_1 {
            get {
                return ResourceManager.GetString("TYP_4259_1", resourceCulture);
            }
        }
        
        public static string TYP_426_1 {
            get {
                return ResourceManager.GetString("TYP_426_1", resourceCulture);
            }
        }
        
        public static string TYP_4260_1 {
            get {
                return ResourceManager.GetString("TYP_4260_1", resourceCulture);
            }
        }
        
        public static string TYP_4262_1 {
            get {
                return ResourceManager.GetString("TYP_4262_1", resourceCulture);
            }
        }
        
        public static string TYP_4263_1 {
            get {
                return ResourceManager.GetString("TYP_4263_1", resourceCulture);
            }
        }
        
        public static string TYP_4265_1 {
            get {
                return ResourceManager.GetString("TYP_4265_1", resourceCulture);
            }
        }
        
        public static string TYP_4266_1 {
            get {
                return ResourceManager.GetString("TYP_4266_1", resourceCulture);
            }
        }
        
        public static string TYP_4267_1 {
            get {
                return ResourceManager.GetString("TYP_4267_1", resourceCulture);
            }
        }
        
        public static string TYP_4269_1 {
            get {
                return ResourceManager.GetString("TYP_4269_1", resourceCulture);
            }
        }
        
        public static string TYP_4269_2 {
            get {
                return ResourceManager.GetString("TYP_4269_2", resourceCulture);
            }
        }
        
        public static string TYP_427_1 {
            get {
                return ResourceManager.GetString("TYP_427_1", resourceCulture);
            }
        }
        
        public static string TYP_4270_1 {
            get {
                return ResourceManager.GetString("TYP_4270_1", resourceCulture);
            }
        }
        
        public static string TYP_4270_2 {
            get {
                return ResourceManager.GetString("TYP_4270_2", resourceCulture);
            }
        }
        
        public static string TYP_4271_1 {
            get {
                return ResourceManager.GetString("TYP_4271_1", resourceCulture);
            }
        }
        
        public static string TYP_4271_2 {
            get {
                return ResourceManager.GetString("TYP_4271_2", resourceCulture);
            }
        }
        
        public static string TYP_4273_1 {
            get {
                return ResourceManager.GetString("TYP_4273_1", resourceCulture);
            }
        }
        
        public static string TYP_4274_1 {
            get {
                return ResourceManager.GetString("TYP_4274_1", resourceCulture);
            }
        }
        
        public static string TYP_4276_1 {
            get {
                return ResourceManager.GetString("TYP_4276_1", resourceCulture);
            }
        }
        
        public static string TYP_4277_1 {
            get {
                return ResourceManager.GetString("TYP_4277_1", resourceCulture);
            }
        }
        
        public static string TYP_4278_1 {
            get {
                return ResourceManager.GetString("TYP_4278_1", resourceCulture);
            }
        }
        
        public static string TYP_428_1 {
            get {
                return ResourceManager.GetString("TYP_428_1", resourceCulture);
            }
        }
        
        public static string TYP_4280_1 {
            get {
                return ResourceManager.GetString("TYP_4280_1", resourceCulture);
            }
        }
        
        public static string TYP_4281_1 {
            get {
                return ResourceManager.GetString("TYP_4281_1", resourceCulture);
            }
        }
        
        public static string TYP_4282_1 {
            get {
                return ResourceManager.GetString("TYP_4282_1", resourceCulture);
            }
        }
        
        public static string TYP_4283_1 {
            get {
                return ResourceManager.GetString("TYP_4283_1", resourceCulture);
            }
        }
        
        public static string TYP_4284_1 {
            get {
                return ResourceManager.GetString("TYP_4284_1", resourceCulture);
            }
        }
        
        public static string TYP_4285_1 {
            get {
                return ResourceManager.GetString("TYP_4285_1", resourceCulture);
            }
        }
        
        public static string TYP_4287_1 {
            get {
                return ResourceManager.GetString("TYP_4287_1", resourceCulture);
            }
        }
        
        public static string TYP_4288_1 {
            get {
                return ResourceManager.GetString("TYP_4288_1", resourceCulture);
            }
        }
        
        public static string TYP_429_1 {
            get {
                return ResourceManager.GetString("TYP_429_1", resourceCulture);
            }
        }
        
        public static string TYP_4290_1 {
            get {
                return ResourceManager.GetString("TYP_4290_1", resourceCulture);
            }
        }
        
        public static string TYP_4291_1 {
            get {
                return ResourceManager.GetString("TYP_4291_1", resourceCulture);
            }
        }
        
        public static string TYP_4292_1 {
            get {
                return ResourceManager.GetString("TYP_4292_1", resourceCulture);
            }
        }
        
        public static string TYP_4293_1 {
            get {
                return ResourceManager.GetString("TYP_4293_1", resourceCulture);
            }
        }
        
        public static string TYP_4294_1 {
            get {
                return ResourceManager.GetString("TYP_4294_1", resourceCulture);
            }
        }
        
        public static string TYP_430_1 {
            get {
                return ResourceManager.GetString("TYP_430_1", resourceCulture);
            }
        }
        
        public static string TYP_4309_1 {
            get {
                return ResourceManager.GetString("TYP_4309_1", resourceCulture);
            }
        }
        
        public static string TYP_431_1 {
            get {
                return ResourceManager.GetString("TYP_431_1", resourceCulture);
            }
        }
        
        public static string TYP_4310_1 {
            get {
                return ResourceManager.GetString("TYP_4310_1", resourceCulture);
            }
        }
        
        public static string TYP_4311_1 {
            get {
                return ResourceManager.GetString("TYP_4311_1", resourceCulture);
            }
        }
        
        public static string TYP_4312_1 {
            get {
                return ResourceManager.GetString("TYP_4312_1", resourceCulture);
            }
        }
        
        public static string TYP_4313_1 {
            get {
                return ResourceManager.GetString("TYP_4313_1", resourceCulture);
            }
        }
        
        public static string TYP_4314_1 {
            get {
                return ResourceManager.GetString("TYP_4314_1", resourceCulture);
            }
        }
        
        public static string TYP_4316_1 {
            get {
                return ResourceManager.GetString("TYP_4316_1", resourceCulture);
            }
        }
        
        public static string TYP_4316_2 {
            get {
                return ResourceManager.GetString("TYP_4316_2", resourceCulture);
            }
        }
        
        public static string TYP_4317_1 {
            get {
                return ResourceManager.GetString("TYP_4317_1", resourceCulture);
            }
        }
        
        public static string TYP_4317_2 {
            get {
                return ResourceManager.GetString("TYP_4317_2", resourceCulture);
            }
        }
        
        public static string TYP_432_1 {
            get {
                return ResourceManager.GetString("TYP_432_1", resourceCulture);
            }
        }
        
        public static string TYP_433_1 {
            get {
                return ResourceManager.GetString("TYP_433_1", resourceCulture);
            }
        }
    }
}
