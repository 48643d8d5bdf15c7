namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {

        public static string PRM_4781_1 {
            get {
                return ResourceManager.GetString("PRM_4781_1", resourceCulture);
            }
        }
        
        public static string PRM_4781_2 {
            get {
                return ResourceManager.GetString("PRM_4781_2", resourceCulture);
            }
        }
        
        public static string PRM_4782_1 {
            get {
                return ResourceManager.GetString("PRM_4782_1", resourceCulture);
            }
        }
        
        public static string PRM_4782_2 {
            get {
                return ResourceManager.GetString("PRM_4782_2", resourceCulture);
            }
        }
        
        public static string PRM_4783_1 {
            get {
                return ResourceManager.GetString("PRM_4783_1", resourceCulture);
            }
        }
        
        public static string PRM_4784_1 {
            get {
                return ResourceManager.GetString("PRM_4784_1", resourceCulture);
            }
        }
        
        public static string PRM_4785_1 {
            get {
                return ResourceManager.GetString("PRM_4785_1", resourceCulture);
            }
        }
        
        public static string PRM_4785_2 {
            get {
                return ResourceManager.GetString("PRM_4785_2", resourceCulture);
            }
        }
        
        public static string PRM_4786_1 {
            get {
                return ResourceManager.GetString("PRM_4786_1", resourceCulture);
            }
        }
        
        public static string PRM_4786_2 {
            get {
                return ResourceManager.GetString("PRM_4786_2", resourceCulture);
            }
        }
        
        public static string PRM_4787_1 {
            get {
                return ResourceManager.GetString("PRM_4787_1", resourceCulture);
            }
        }
        
        public static string PRM_4787_2 {
            get {
                return ResourceManager.GetString("PRM_4787_2", resourceCulture);
            }
        }
        
        public static string PRM_4788_1 {
            get {
                return ResourceManager.GetString("PRM_4788_1", resourceCulture);
            }
        }
        
        public static string PRM_4788_2 {
            get {
                return ResourceManager.GetString("PRM_4788_2", resourceCulture);
            }
        }
        
        public static string PRM_4789_1 {
            get {
                return ResourceManager.GetString("PRM_4789_1", resourceCulture);
            }
        }
        
        public static string PRM_479_1 {
            get {
                return ResourceManager.GetString("PRM_479_1", resourceCulture);
            }
        }
        
        public static string PRM_479_2 {
            get {
                return ResourceManager.GetString("PRM_479_2", resourceCulture);
            }
        }
        
        public static string PRM_4790_1 {
            get {
                return ResourceManager.GetString("PRM_4790_1", resourceCulture);
            }
        }
        
        public static string PRM_4791_1 {
            get {
                return ResourceManager.GetString("PRM_4791_1", resourceCulture);
            }
        }
        
        public static string PRM_4792_1 {
            get {
                return ResourceManager.GetString("PRM_4792_1", resourceCulture);
            }
        }
        
        public static string PRM_4793_1 {
            get {
                return ResourceManager.GetString("PRM_4793_1", resourceCulture);
            }
        }
        
        public static string PRM_4794_1 {
            get {
                return ResourceManager.GetString("PRM_4794_1", resourceCulture);
            }
        }
        
        public static string PRM_4795_1 {
            get {
                return ResourceManager.GetString("PRM_4795_1", resourceCulture);
            }
        }
        
        public static string PRM_4796_1 {
            get {
                return ResourceManager.GetString("PRM_4796_1", resourceCulture);
            }
        }
        
        public static string PRM_4797_1 {
            get {
                return ResourceManager.GetString("PRM_4797_1", resourceCulture);
            }
        }
        
        public static string PRM_4798_1 {
            get {
                return ResourceManager.GetString("PRM_4798_1", resourceCulture);
            }
        }
        
        public static string PRM_4799_1 {
            get {
                return ResourceManager.GetString("PRM_4799_1", resourceCulture);
            }
        }
        
        public static string PRM_4799_2 {
            get {
                return ResourceManager.GetString("PRM_4799_2", resourceCulture);
            }
        }
        
        public static string PRM_480_1 {
            get {
                return ResourceManager.GetString("PRM_480_1", resourceCulture);
            }
        }
        
        public static string PRM_480_2 {
            get {
                return ResourceManager.GetString("PRM_480_2", resourceCulture);
            }
        }
        
        public static string PRM_4800_1 {
            get {
                return ResourceManager.GetString("PRM_4800_1", resourceCulture);
            }
        }
        
        public static string PRM_4800_2 {
            get {
                return ResourceManager.GetString("PRM_4800_2", resourceCulture);
            }
        }
        
        public static string PRM_4802_1 {
            get {
                return ResourceManager.GetString("PRM_4802_1", resourceCulture);
            }
        }
        
        public static string PRM_4802_2 {
            get {
                return ResourceManager.GetString("PRM_4802_2", resourceCulture);
            }
        }
        
        public static string PRM_4803_1 {
            get {
                return ResourceManager.GetString("PRM_4803_1", resourceCulture);
            }
        }
        
        public static string PRM_4803_2 {
            get {
                return ResourceManager.GetString("PRM_4803_2", resourceCulture);
            }
        }
        
        public static string PRM_4804_1 {
            get {
                return ResourceManager.GetString("PRM_4804_1", resourceCulture);
            }
        }
        
        public static string PRM_4804_2 {
            get {
                return ResourceManager.GetString("PRM_4804_2", resourceCulture);
            }
        }
        
        public static string PRM_4805_1 {
            get {
                return ResourceManager.GetString("PRM_4805_1", resourceCulture);
            }
        }
        
        public static string PRM_4806_1 {
            get {
                return ResourceManager.GetString("PRM_4806_1", resourceCulture);
            }
        }
        
        public static string PRM_4807_1 {
            get {
                return ResourceManager.GetString("PRM_4807_1", resourceCulture);
            }
        }
        
        public static string PRM_4808_1 {
            get {
                return ResourceManager.GetString("PRM_4808_1", resourceCulture);
            }
        }
        
        public static string PRM_4808_2 {
            get {
                return ResourceManager.GetString("PRM_4808_2", resourceCulture);
            }
        }
        
        public static string PRM_4809_1 {
            get {
                return ResourceManager.GetString("PRM_4809_1", resourceCulture);
            }
        }
        
        public static string PRM_4809_2 {
            get {
                return ResourceManager.GetString("PRM_4809_2", resourceCulture);
            }
        }
        
        public static string PRM_4810_1 {
            get {
                return ResourceManager.GetString("PRM_4810_1", resourceCulture);
            }
        }
        
        public static string PRM_4811_1 {
            get {
                return ResourceManager.GetString("PRM_4811_1", resourceCulture);
            }
        }
        
        public static string PRM_4811_2 {
            get {
                return ResourceManager.GetString("PRM_4811_2", resourceCulture);
            }
        }
        
        public static string PRM_4812_1 {
            get {
                return ResourceManager.GetString("PRM_4812_1", resourceCulture);
            }
        }
        
        public static string PRM_4812_2 {
            get {
                return ResourceManager.GetString("PRM_4812_2", resourceCulture);
            }
        }
        
        public static string PRM_4813_1 {
            get {
                return ResourceManager.GetString("PRM_4813_1", resourceCulture);
            }
        }
        
        public static string PRM_4813_2 {
            get {
                return ResourceManager.GetString("PRM_4813_2", resourceCulture);
            }
        }
        
        public static string PRM_4814_1 {
            get {
                return ResourceManager.GetString("PRM_4814_1", resourceCulture);
            }
        }
        
        public static string PRM_4815_1 {
            get {
                return ResourceManager.GetString("PRM_4815_1", resourceCulture);
            }
        }
        
        public static string PRM_4815_2 {
            get {
                return ResourceManager.GetString("PRM_4815_2", resourceCulture);
            }
        }
        
        public static string PRM_4816_1 {
            get {
                return ResourceManager.GetString("PRM_4816_1", resourceCulture);
            }
        }
        
        public static string PRM_4816_2 {
            get {
                return ResourceManager.GetString("PRM_4816_2", resourceCulture);
            }
        }
        
        public static string PRM_4817_1 {
            get {
                return ResourceManager.GetString("PRM_4817_1", resourceCulture);
            }
        }
        
        public static string PRM_4817_2 {
            get {
                return ResourceManager.GetString("PRM_4817_2", resourceCulture);
            }
        }
        
        public static string PRM_4818_1 {
            get {
                return ResourceManager.GetString("PRM_4818_1", resourceCulture);
            }
        }
        
        public static string PRM_4818_2 {
            get {
                return ResourceManager.GetString("PRM_4818_2", resourceCulture);
            }
        }
        
        public static string PRM_4819_1 {
            get {
                return ResourceManager.GetString("PRM_4819_1", resourceCulture);
            }
        }
        
        public static string PRM_4819_1_PF {
            get {
                return ResourceManager.GetString("PRM_4819_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_4819_1_TR {
            get {
                return ResourceManager.GetString("PRM_4819_1_TR", resourceCulture);
            }
        }
        
        public static string PRM_4819_2 {
            get {
                return ResourceManager.GetString("PRM_4819_2", resourceCulture);
            }
        }
        
        public static string PRM_4819_2_PF {
            get {
                return ResourceManager.GetString("PRM_4819_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_4819_2_TR {
            get {
                return ResourceManager.GetString("PRM_4819_2_TR", resourceCulture);
            }
        }
        
        public static string PRM_482_1 {
            get {
                return ResourceManager.GetString("PRM_482_1", resourceCulture);
            }
        }
        
        public static string PRM_482_2 {
            get {
                return ResourceManager.GetString("PRM_482_2", resourceCulture);
            }
        }
        
        public static string PRM_4820_1 {
            get {
                return ResourceManager.GetString("PRM_4820_1", resourceCulture);
            }
        }
        
        public static string PRM_4820_2 {
            get {
                return ResourceManager.GetString("PRM_4820_2", resourceCulture);
            }
        }
        
        public static string PRM_4821_1 {
            get {
                return ResourceManager.GetString("PRM_4821_1", resourceCulture);
            }
        }
        
        public static string PRM_4822_1 {
            get {
                return ResourceManager.GetString("PRM_4822_1", resourceCulture);
            }
        }
        
        public static string PRM_4823_1 {
            get {
                return ResourceManager.GetString("PRM_4823_1", resourceCulture);
            }
        }
        
        public static string PRM_4824_1 {
            get {
                return ResourceManager.GetString("PRM_4824_1", resourceCulture);
            }
        }
        
        public static string PRM_4825_1 {
            get {
                return ResourceManager.GetString("PRM_4825_1", resourceCulture);
            }
        }
        
        public static string PRM_4826_1 {
            get {
                return ResourceManager.GetString("PRM_4826_1", resourceCulture);
            }
        }
        
        public static string PRM_4827_1 {
            get {
                return ResourceManager.GetString("PRM_4827_1", resourceCulture);
            }
        }
        
        public static string PRM_4828_1 {
            get {
                return ResourceManager.GetString("PRM_4828_1", resourceCulture);
            }
        }
        
        public static string PRM_4829_1 {
            get {
                return ResourceManager.GetString("PRM_4829_1", resourceCulture);
            }
        }
        
        public static string PRM_483_1 {
            get {
                return ResourceManager.GetString("PRM_483_1", resourceCulture);
            }
        }
        
        public static string PRM_483_2 {
            get {
                return ResourceManager.GetString("PRM_483_2", resourceCulture);
            }
        }
        
        public static string PRM_4832_1 {
            get {
                return ResourceManager.GetString("PRM_4832_1", resourceCulture);
            }
        }
        
        public static string PRM_4835_1 {
            get {
                return ResourceManager.GetString("PRM_4835_1", resourceCulture);
            }
        }
        
        public static string PRM_4836_1 {
            get {
                return ResourceManager.GetString("PRM_4836_1", resourceCulture);
            }
        }
        
        public static string PRM_4837_1 {
            get {
                return ResourceManager.GetString("PRM_4837_1", resourceCulture);
            }
        }
        
        public static string PRM_4838_1 {
            get {
                return ResourceManager.GetString("PRM_4838_1", resourceCulture);
            }
        }
        
        public static string PRM_4839_1 {
            get {
                return ResourceManager.GetString("PRM_4839_1", resourceCulture);
            }
        }
        
        public static string PRM_484_1 {
            get {
                return ResourceManager.GetString("PRM_484_1", resourceCulture);
            }
        }
        
        public static string PRM_484_2 {
            get {
                return ResourceManager.GetString("PRM_484_2", resourceCulture);
            }
        }
        
        public static string PRM_4841_1 {
            get {
                return ResourceManager.GetString("PRM_4841_1", resourceCulture);
            }
        }
        
        public static string PRM_4842_1 {
            get {
                return ResourceManager.GetString("PRM_4842_1", resourceCulture);
            }
        }
        
        public static string PRM_4843_1 {
            get {
                return ResourceManager.GetString("PRM_4843_1", resourceCulture);
            }
        }
        
        public static string PRM_4844_1 {
            get {
                return ResourceManager.GetString("PRM_4844_1", resourceCulture);
            }
        }
        
        public static string PRM_4845_1 {
            get {
                return ResourceManager.GetString("PRM_4845_1", resourceCulture);
            }
        }
        
        public static string PRM_4846_1 {
            get {
                return ResourceManager.GetString("PRM_4846_1", resourceCulture);
            }
        }
        
        public static string PRM_4846_2 {
            get {
                return ResourceManager.GetString("PRM_4846_2", resourceCulture);
            }
        }
        
        public static string PRM_4847_1 {
            get {
                return ResourceManager.GetString("PRM_4847_1", resourceCulture);
            }
        }
        
        public static string PRM_4849_1 {
            get {
                return ResourceManager.GetString("PRM_4849_1", resourceCulture);
            }
        }
        
        public static string PRM_4849_2 {
            get {
                return ResourceManager.GetString("PRM_4849_2", resourceCulture);
            }
        }
        
        public static string PRM_4850_1 {
            get {
                return ResourceManager.GetString("PRM_4850_1", resourceCulture);
            }
        }
        
        public static string PRM_4850_2 {
            get {
                return ResourceManager.GetString("PRM_4850_2", resourceCulture);
            }
        }
        
        public static string PRM_4851_1 {
            get {
                return ResourceManager.GetString("PRM_4851_1", resourceCulture);
            }
        }
        
        public static string PRM_4852_1 {
            get {
                return ResourceManager.GetString("PRM_4852_1", resourceCulture);
            }
        }
        
        public static string PRM_4853_1 {
            get {
                return ResourceManager.GetString("PRM_4853_1", resourceCulture);
            }
        }
        
        public static string PRM_4854_1 {
            get {
                return ResourceManager.GetString("PRM_4854_1", resourceCulture);
            }
        }
        
        public static string PRM_4855_1 {
            get {
                return ResourceManager.GetString("PRM_4855_1", resourceCulture);
            }
        }
        
        public static string PRM_4856_1 {
            get {
                return ResourceManager.GetString("PRM_4856_1", resourceCulture);
            }
        }
        
        public static string PRM_4857_1 {
            get {
                return ResourceManager.GetString("PRM_4857_1", resourceCulture);
            }
        }
        
        public static string PRM_4858_1 {
            get {
                return ResourceManager.GetString("PRM_4858_1", resourceCulture);
            }
        }
        
        public static string PRM_4859_1 {
            get {
                return ResourceManager.GetString("PRM_4859_1", resourceCulture);
            }
        }
        
        public static string PRM_486_1 {
            get {
                return ResourceManager.GetString("PRM_486_1", resourceCulture);
            }
        }
        
        public static string PRM_486_2 {
            get {
                return ResourceManager.GetString("PRM_486_2", resourceCulture);
            }
        }
        
        public static string PRM_4862_1 {
            get {
                return ResourceManager.GetString("PRM_4862_1", resourceCulture);
            }
        }
        
        public static string PRM_4863_1 {
            get {
                return ResourceManager.GetString("PRM_4863_1", resourceCulture);
            }
        }
        
        public static string PRM_4864_1 {
            get {
                return ResourceManager.GetString("PRM_4864_1", resourceCulture);
            }
        }
        
        public static string PRM_4865_1 {
            get {
                return ResourceManager.GetString("PRM_4865_1", resourceCulture);
            }
        }
        
        public static string PRM_4868_1 {
            get {
                return ResourceManager.GetString("PRM_4868_1", resourceCulture);
            }
        }
        
        public static string PRM_4869_1 {
            get {
                return ResourceManager.GetString("PRM_4869_1", resourceCulture);
            }
        }
        
        public static string PRM_487_1 {
            get {
                return ResourceManager.GetString("PRM_487_1", resourceCulture);
            }
        }
        
        public static string PRM_487_2 {
            get {
                return ResourceManager.GetString("PRM_487_2", resourceCulture);
            }
        }
        
        public static string PRM_4870_1 {
            get {
                return ResourceManager.GetString("PRM_4870_1", resourceCulture);
            }
        }
        
        public static string PRM_4871_1 {
            get {
                return ResourceManager.GetString("PRM_4871_1", resourceCulture);
            }
        }
        
        public static string PRM_4872_1 {
            get {
                return ResourceManager.GetString("PRM_4872_1", resourceCulture);
            }
        }
        
        public static string PRM_4873_1 {
            get {
                return ResourceManager.GetString("PRM_4873_1", resourceCulture);
            }
        }
        
        public static string PRM_4874_1 {
            get {
                return ResourceManager.GetString("PRM_4874_1", resourceCulture);
            }
        }
        
        public static string PRM_4875_1 {
            get {
                return ResourceManager.GetString("PRM_4875_1", resourceCulture);
            }
        }
        
        public static string PRM_4877_1 {
            get {
                return ResourceManager.GetString("PRM_4877_1", resourceCulture);
            }
        }
        
        public static string PRM_4878_1 {
            get {
                return ResourceManager.GetString("PRM_4878_1", resourceCulture);
            }
        }
        
        public static string PRM_4879_1 {
            get {
                return ResourceManager.GetString("PRM_4879_1", resourceCulture);
            }
        }
        
        public static string PRM_488_1 {
            get {
                return ResourceManager.GetString("PRM_488_1", resourceCulture);
            }
        }
        
        public static string PRM_488_2 {
            get {
                return ResourceManager.GetString("PRM_488_2", resourceCulture);
            }
        }
        
        public static string PRM_4880_1 {
            get {
                return ResourceManager.GetString("PRM_4880_1", resourceCulture);
            }
        }
        
        public static string PRM_4881_1 {
            get {
                return ResourceManager.GetString("PRM_4881_1", resourceCulture);
            }
        }
        
        public static string PRM_4881_2 {
            get {
                return ResourceManager.GetString("PRM_4881_2", resourceCulture);
            }
        }
        
        public static string PRM_4882_1 {
            get {
                return ResourceManager.GetString("PRM_4882_1", resourceCulture);
            }
        }
        
        public static string PRM_4883_1 {
            get {
                return ResourceManager.GetString("PRM_4883_1", resourceCulture);
            }
        }
        
        public static string PRM_4884_1 {
            get {
                return ResourceManager.GetString("PRM_4884_1", resourceCulture);
            }
        }
        
        public static string PRM_4885_1 {
            get {
                return ResourceManager.GetString("PRM_4885_1", resourceCulture);
            }
        }
        
        public static string PRM_4886_1 {
            get {
                return ResourceManager.GetString("PRM_4886_1", resourceCulture);
            }
        }
        
        public static string PRM_4887_1 {
            get {
                return ResourceManager.GetString("PRM_4887_1", resourceCulture);
            }
        }
        
        public static string PRM_4888_1 {
            get {
                return ResourceManager.GetString("PRM_4888_1", resourceCulture);
            }
        }
        
        public static string PRM_4889_1 {
            get {
                return ResourceManager.GetString("PRM_4889_1", resourceCulture);
            }
        }
        
        public static string PRM_4890_1 {
            get {
                return ResourceManager.GetString("PRM_4890_1", resourceCulture);
            }
        }
        
        public static string PRM_4891_1 {
            get {
                return ResourceManager.GetString("PRM_4891_1", resourceCulture);
            }
        }
        
        public static string PRM_4892_1 {
            get {
                return ResourceManager.GetString("PRM_4892_1", resourceCulture);
            }
        }
        
        public static string PRM_4893_1 {
            get {
                return ResourceManager.GetString("PRM_4893_1", resourceCulture);
            }
        }
        
        public static string PRM_4893_2 {
            get {
                return ResourceManager.GetString("PRM_4893_2", resourceCulture);
            }
        }
        
        public static string PRM_4896_1 {
            get {
                return ResourceManager.GetString("PRM_4896_1", resourceCulture);
            }
        }
        
        public static string PRM_4896_2 {
            get {
                return ResourceManager.GetString("PRM_4896_2", resourceCulture);
            }
        }
        
        public static string PRM_4897_1 {
            get {
                return ResourceManager.GetString("PRM_4897_1", resourceCulture);
            }
        }
        
        public static string PRM_4897_2 {
            get {
                return ResourceManager.GetString("PRM_4897_2", resourceCulture);
            }
        }
        
        public static string PRM_4899_1 {
            get {
                return ResourceManager.GetString("PRM_4899_1", resourceCulture);
            }
        }
        
        public static string PRM_4899_2 {
            get {
                return ResourceManager.GetString("PRM_4899_2", resourceCulture);
            }
        }
        
        public static string PRM_490_1 {
            get {
                return ResourceManager.GetString("PRM_490_1", resourceCulture);
            }
        }
        
        public static string PRM_490_2 {
            get {
                return ResourceManager.GetString("PRM_490_2", resourceCulture);
            }
        }
        
        public static string PRM_4901_1 {
            get {
                return ResourceManager.GetString("PRM_4901_1", resourceCulture);
            }
        }
        
        public static string PRM_4902_1 {
            get {
                return ResourceManager.GetString("PRM_4902_1", resourceCulture);
            }
        }
        
        public static string PRM_4902_2 {
            get {
                return ResourceManager.GetString("PRM_4902_2", resourceCulture);
            }
        }
        
        public static string PRM_4904_1 {
            get {
                return ResourceManager.GetString("PRM_4904_1", resourceCulture);
            }
        }
        
        public static string PRM_4904_2 {
            get {
                return ResourceManager.GetString("PRM_4904_2", resourceCulture);
            }
        }
        
        public static string PRM_4905_1 {
            get {
                return ResourceManager.GetString("PRM_4905_1", resourceCulture);
            }
        }
        
        public static string PRM_4905_2 {
            get {
                return ResourceManager.GetString("PRM_4905_2", resourceCulture);
            }
        }
        
        public static string PRM_4906_1 {
            get {
                return ResourceManager.GetString("PRM_4906_1", resourceCulture);
            }
        }
        
        public static string PRM_4906_2 {
            get {
                return ResourceManager.GetString("PRM_4906_2", resourceCulture);
            }
        }
        
        public static string PRM_4907_1 {
            get {
                return ResourceManager.GetString("PRM_4907_1", resourceCulture);
            }
        }
        
        public static string PRM_4907_2 {
            get {
                return ResourceManager.GetString("PRM_4907_2", resourceCulture);
            }
        }
        
        public static string PRM_4908_1 {
            get {
                return ResourceManager.GetString("PRM_4908_1", resourceCulture);
            }
        }
        
        public static string PRM_4908_2 {
            get {
                return ResourceManager.GetString("PRM_4908_2", resourceCulture);
            }
        }
        
        public static string PRM_4909_1 {
            get {
                return ResourceManager.GetString("PRM_4909_1", resourceCulture);
            }
        }
        
        public static string PRM_4909_2 {
            get {
                return ResourceManager.GetString("PRM_4909_2", resourceCulture);
            }
        }
        
        public static string PRM_491_1 {
            get {
                return ResourceManager.GetString("PRM_491_1", resourceCulture);
            }
        }
        
        public static string PRM_491_2 {
            get {
                return ResourceManager.GetString("PRM_491_2", resourceCulture);
            }
        }
        
        public static string PRM_4910_1 {
            get {
                return ResourceManager.GetString("PRM_4910_1", resourceCulture);
            }
        }
        
        public static string PRM_4910_2 {
            get {
                return ResourceManager.GetString("PRM_4910_2", resourceCulture);
            }
        }
        
        public static string PRM_4911_1 {
            get {
                return ResourceManager.GetString("PRM_4911_1", resourceCulture);
            }
        }
        
        public static string PRM_4911_2 {
            get {
                return ResourceManager.GetString("PRM_4911_2", resourceCulture);
            }
        }
        
        public static string PRM_4912_1 {
            get {
                return ResourceManager.GetString("PRM_4912_1", resourceCulture);
            }
        }
        
        public static string PRM_4912_2 {
            get {
                return ResourceManager.GetString("PRM_4912_2", resourceCulture);
            }
        }
        
        public static string PRM_4913_1 {
            get {
                return ResourceManager.GetString("PRM_4913_1", resourceCulture);
            }
        }
        
        public static string PRM_4913_2 {
            get {
                return ResourceManager.GetString("PRM_4913_2", resourceCulture);
            }
        }
        
        public static string PRM_4914_1 {
            get {
                return ResourceManager.GetString("PRM_4914_1", resourceCulture);
            }
        }
        
        public static string PRM_4914_2 {
            get {
                return ResourceManager.GetString("PRM_4914_2", resourceCulture);
            }
        }
        
        public static string PRM_4915_1 {
            get {
                return ResourceManager.GetString("PRM_4915_1", resourceCulture);
            }
        }
        
        public static string PRM_4916_1 {
            get {
                return ResourceManager.GetString("PRM_4916_1", resourceCulture);
            }
        }
        
        public static string PRM_4916_2 {
            get {
                return ResourceManager.GetString("PRM_4916_2", resourceCulture);
            }
        }
        
        public static string PRM_4917_1 {
            get {
                return ResourceManager.GetString("PRM_4917_1", resourceCulture);
            }
        }
        
        public static string PRM_4917_2 {
            get {
                return ResourceManager.GetString("PRM_4917_2", resourceCulture);
            }
        }
        
        public static string PRM_4918_1 {
            get {
                return ResourceManager.GetString("PRM_4918_1", resourceCulture);
            }
        }
        
        public static string PRM_4918_2 {
            get {
                return ResourceManager.GetString("PRM_4918_2", resourceCulture);
            }
        }
        
        public static string PRM_4919_1 {
            get {
                return ResourceManager.GetString("PRM_4919_1", resourceCulture);
            }
        }
        
        public static string PRM_4919_2 {
            get {
                return ResourceManager.GetString("PRM_4919_2", resourceCulture);
            }
        }
        
        public static string PRM_492_1 {
            get {
                return ResourceManager.GetString("PRM_492_1", resourceCulture);
            }
        }
        
        public static string PRM_492_2 {
            get {
                return ResourceManager.GetString("PRM_492_2", resourceCulture);
            }
        }
        
        public static string PRM_4920_1 {
            get {
                return ResourceManager.GetString("PRM_4920_1", resourceCulture);
            }
        }
        
        public static string PRM_4921_1 {
            get {
                return ResourceManager.GetString("PRM_4921_1", resourceCulture);
            }
        }
        
        public static string PRM_4921_2 {
            get {
                return ResourceManager.GetString("PRM_4921_2", resourceCulture);
            }
        }
        
        public static string PRM_4922_1 {
            get {
                return ResourceManager.GetString("PRM_4922_1", resourceCulture);
            }
        }
        
        public static string PRM_4922_2 {
            get {
                return ResourceManager.GetString("PRM_4922_2", resourceCulture);
            }
        }
        
        public static string PRM_4923_1 {
            get {
                return ResourceManager.GetString("PRM_4923_1", resourceCulture);
            }
        }
        
        public static string PRM_4923_2 {
            get {
                return ResourceManager.GetString("PRM_4923_2", resourceCulture);
            }
        }
        
        public static string PRM_4924_1 {
            get {
                return ResourceManager.GetString("PRM_4924_1", resourceCulture);
            }
        }
        
        public static string PRM_4924_2 {
            get {
                return ResourceManager.GetString("PRM_4924_2", resourceCulture);
            }
        }
        
        public static string PRM_4925_1 {
            get {
                return ResourceManager.GetString("PRM_4925_1", resourceCulture);
            }
        }
        
        public static string PRM_4925_2 {
            get {
                return ResourceManager.GetString("PRM_4925_2", resourceCulture);
            }
        }
        
        public static string PRM_4926_1 {
            get {
                return ResourceManager.GetString("PRM_4926_1", resourceCulture);
            }
        }
        
        public static string PRM_4926_2 {
            get {
                return ResourceManager.GetString("PRM_4926_2", resourceCulture);
            }
        }
        
        public static string PRM_4927_1 {
            get {
                return ResourceManager.GetString("PRM_4927_1", resourceCulture);
            }
        }
        
        public static string PRM_4927_2 {
            get {
                return ResourceManager.GetString("PRM_4927_2", resourceCulture);
            }
        }
        
        public static string PRM_4928_1 {
            get {
                return ResourceManager.GetString("PRM_4928_1", resourceCulture);
            }
        }
        
        public static string PRM_4928_2 {
            get {
                return ResourceManager.GetString("PRM_4928_2", resourceCulture);
            }
        }
        
        public static string PRM_4929_1 {
            get {
                return ResourceManager.GetString("PRM_4929_1", resourceCulture);
            }
        }
        
        public static string PRM_4930_1 {
            get {
                return ResourceManager.GetString("PRM_4930_1", resourceCulture);
            }
        }
        
        public static string PRM_4930_2 {
            get {
                return ResourceManager.GetString("PRM_4930_2", resourceCulture);
            }
        }
        
        public static string PRM_4931_1 {
            get {
                return ResourceManager.GetString("PRM_4931_1", resourceCulture);
            }
        }
        
        public static string PRM_4931_2 {
            get {
                return ResourceManager.GetString("PRM_4931_2", resourceCulture);
            }
        }
        
        public static string PRM_4932_1 {
            get {
                return ResourceManager.GetString("PRM_4932_1", resourceCulture);
            }
        }
        
        public static string PRM_4932_2 {
            get {
                return ResourceManager.GetString("PRM_4932_2", resourceCulture);
            }
        }
        
        public static string PRM_4933_1 {
            get {
                return ResourceManager.GetString("PRM_4933_1", resourceCulture);
            }
        }
        
        public static string PRM_4933_2 {
            get {
                return ResourceManager.GetString("PRM_4933_2", resourceCulture);
            }
        }
        
        public static string PRM_4934_1 {
            get {
                return ResourceManager.GetString("PRM_4934_1", resourceCulture);
            }
        }
        
        public static string PRM_4934_2 {
            get {
                return ResourceManager.GetString("PRM_4934_2", resourceCulture);
            }
        }
        
        public static string PRM_4935_1 {
            get {
                return ResourceManager.GetString("PRM_4935_1", resourceCulture);
            }
        }
        
        public static string PRM_4935_2 {
            get {
                return ResourceManager.GetString("PRM_4935_2", resourceCulture);
            }
        }
        
        public static string PRM_4936_1 {
            get {
                return ResourceManager.GetString("PRM_4936_1", resourceCulture);
            }
        }
        
        public static string PRM_4936_2 {
            get {
                return ResourceManager.GetString("PRM_4936_2", resourceCulture);
            }
        }
        
        public static string PRM_4937_1 {
            get {
                return ResourceManager.GetString("PRM_4937_1", resourceCulture);
            }
        }
        
        public static string PRM_4937_2 {
            get {
                return ResourceManager.GetString("PRM_4937_2", resourceCulture);
            }
        }
        
        public static string PRM_4938_1 {
            get {
                return ResourceManager.GetString("PRM_4938_1", resourceCulture);
            }
        }
        
        public static string PRM_4938_2 {
            get {
                return ResourceManager.GetString("PRM_4938_2", resourceCulture);
            }
        }
        
        public static string PRM_4939_1 {
            get {
                return ResourceManager.GetString("PRM_4939_1", resourceCulture);
            }
        }
        
        public static string PRM_4939_2 {
            get {
                return ResourceManager.GetString("PRM_4939_2", resourceCulture);
            }
        }
        
        public static string PRM_4942_1 {
            get {
                return ResourceManager.GetString("PRM_4942_1", resourceCulture);
            }
        }
        
        public static string PRM_4942_2 {
            get {
                return ResourceManager.GetString("PRM_4942_2", resourceCulture);
            }
        }
        
        public static string PRM_4944_1 {
            get {
                return ResourceManager.GetString("PRM_4944_1", resourceCulture);
            }
        }
        
        public static string PRM_4944_2 {
            get {
                return ResourceManager.GetString("PRM_4944_2", resourceCulture);
            }
        }
        
        public static string PRM_4945_1 {
            get {
                return ResourceManager.GetString("PRM_4945_1", resourceCulture);
            }
        }
        
        public static string PRM_4946_1 {
            get {
                return ResourceManager.GetString("PRM_4946_1", resourceCulture);
            }
        }
        
        public static string PRM_4948_1 {
            get {
                return ResourceManager.GetString("PRM_4948_1", resourceCulture);
            }
        }
    }
}
