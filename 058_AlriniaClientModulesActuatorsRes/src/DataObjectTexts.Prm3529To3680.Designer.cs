namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class DataObjectTexts {

		 public static string PRM_3529_2 {
            get {
                return ResourceManager.GetString("PRM_3529_2", resourceCulture);
            }
        }
		 public static string PRM_3530_1 {
            get {
                return ResourceManager.GetString("PRM_3530_1", resourceCulture);
            }
        }
		 public static string PRM_3530_2 {
            get {
                return ResourceManager.GetString("PRM_3530_2", resourceCulture);
            }
        }
		 public static string PRM_3531_1 {
            get {
                return ResourceManager.GetString("PRM_3531_1", resourceCulture);
            }
        }
		 public static string PRM_3531_2 {
            get {
                return ResourceManager.GetString("PRM_3531_2", resourceCulture);
            }
        }
		 public static string PRM_3532_1 {
            get {
                return ResourceManager.GetString("PRM_3532_1", resourceCulture);
            }
        }
		 public static string PRM_3532_2 {
            get {
                return ResourceManager.GetString("PRM_3532_2", resourceCulture);
            }
        }
		 public static string PRM_3533_1 {
            get {
                return ResourceManager.GetString("PRM_3533_1", resourceCulture);
            }
        }
		 public static string PRM_3533_2 {
            get {
                return ResourceManager.GetString("PRM_3533_2", resourceCulture);
            }
        }
		 public static string PRM_3534_1 {
            get {
                return ResourceManager.GetString("PRM_3534_1", resourceCulture);
            }
        }
		 public static string PRM_3534_2 {
            get {
                return ResourceManager.GetString("PRM_3534_2", resourceCulture);
            }
        }
		 public static string PRM_3535_1 {
            get {
                return ResourceManager.GetString("PRM_3535_1", resourceCulture);
            }
        }
		 public static string PRM_3535_2 {
            get {
                return ResourceManager.GetString("PRM_3535_2", resourceCulture);
            }
        }
		 public static string PRM_3536_1 {
            get {
                return ResourceManager.GetString("PRM_3536_1", resourceCulture);
            }
        }
		 public static string PRM_3536_2 {
            get {
                return ResourceManager.GetString("PRM_3536_2", resourceCulture);
            }
        }
		 public static string PRM_3537_1 {
            get {
                return ResourceManager.GetString("PRM_3537_1", resourceCulture);
            }
        }
		 public static string PRM_3537_2 {
            get {
                return ResourceManager.GetString("PRM_3537_2", resourceCulture);
            }
        }
		 public static string PRM_3538_1 {
            get {
                return ResourceManager.GetString("PRM_3538_1", resourceCulture);
            }
        }
		 public static string PRM_3538_2 {
            get {
                return ResourceManager.GetString("PRM_3538_2", resourceCulture);
            }
        }
		 public static string PRM_3541_1 {
            get {
                return ResourceManager.GetString("PRM_3541_1", resourceCulture);
            }
        }
		 public static string PRM_3541_2 {
            get {
                return ResourceManager.GetString("PRM_3541_2", resourceCulture);
            }
        }
		 public static string PRM_3542_1 {
            get {
                return ResourceManager.GetString("PRM_3542_1", resourceCulture);
            }
        }
		 public static string PRM_3542_2 {
            get {
                return ResourceManager.GetString("PRM_3542_2", resourceCulture);
            }
        }
		 public static string PRM_3543_1 {
            get {
                return ResourceManager.GetString("PRM_3543_1", resourceCulture);
            }
        }
		 public static string PRM_3543_2 {
            get {
                return ResourceManager.GetString("PRM_3543_2", resourceCulture);
            }
        }
		 public static string PRM_3544_1 {
            get {
                return ResourceManager.GetString("PRM_3544_1", resourceCulture);
            }
        }
		 public static string PRM_3544_2 {
            get {
                return ResourceManager.GetString("PRM_3544_2", resourceCulture);
            }
        }
		 public static string PRM_3546_1 {
            get {
                return ResourceManager.GetString("PRM_3546_1", resourceCulture);
            }
        }
		 public static string PRM_3546_2 {
            get {
                return ResourceManager.GetString("PRM_3546_2", resourceCulture);
            }
        }
		 public static string PRM_3547_1 {
            get {
                return ResourceManager.GetString("PRM_3547_1", resourceCulture);
            }
        }
		 public static string PRM_3547_2 {
            get {
                return ResourceManager.GetString("PRM_3547_2", resourceCulture);
            }
        }
		 public static string PRM_3548_1 {
            get {
                return ResourceManager.GetString("PRM_3548_1", resourceCulture);
            }
        }
		 public static string PRM_3548_2 {
            get {
                return ResourceManager.GetString("PRM_3548_2", resourceCulture);
            }
        }
		 public static string PRM_3549_1 {
            get {
                return ResourceManager.GetString("PRM_3549_1", resourceCulture);
            }
        }
		 public static string PRM_3549_2 {
            get {
                return ResourceManager.GetString("PRM_3549_2", resourceCulture);
            }
        }
		 public static string PRM_3552_1 {
            get {
                return ResourceManager.GetString("PRM_3552_1", resourceCulture);
            }
        }
		 public static string PRM_3552_2 {
            get {
                return ResourceManager.GetString("PRM_3552_2", resourceCulture);
            }
        }
		 public static string PRM_3553_1 {
            get {
                return ResourceManager.GetString("PRM_3553_1", resourceCulture);
            }
        }
		 public static string PRM_3553_2 {
            get {
                return ResourceManager.GetString("PRM_3553_2", resourceCulture);
            }
        }
		 public static string PRM_3554_1 {
            get {
                return ResourceManager.GetString("PRM_3554_1", resourceCulture);
            }
        }
		 public static string PRM_3554_2 {
            get {
                return ResourceManager.GetString("PRM_3554_2", resourceCulture);
            }
        }
		 public static string PRM_3555_1 {
            get {
                return ResourceManager.GetString("PRM_3555_1", resourceCulture);
            }
        }
		 public static string PRM_3555_2 {
            get {
                return ResourceManager.GetString("PRM_3555_2", resourceCulture);
            }
        }
		 public static string PRM_3556_1 {
            get {
                return ResourceManager.GetString("PRM_3556_1", resourceCulture);
            }
        }
		 public static string PRM_3556_2 {
            get {
                return ResourceManager.GetString("PRM_3556_2", resourceCulture);
            }
        }
		 public static string PRM_3557_1 {
            get {
                return ResourceManager.GetString("PRM_3557_1", resourceCulture);
            }
        }
		 public static string PRM_3558_1 {
            get {
                return ResourceManager.GetString("PRM_3558_1", resourceCulture);
            }
        }
		 public static string PRM_3561_1 {
            get {
                return ResourceManager.GetString("PRM_3561_1", resourceCulture);
            }
        }
		 public static string PRM_3561_2 {
            get {
                return ResourceManager.GetString("PRM_3561_2", resourceCulture);
            }
        }
		 public static string PRM_3562_1 {
            get {
                return ResourceManager.GetString("PRM_3562_1", resourceCulture);
            }
        }
		 public static string PRM_3562_2 {
            get {
                return ResourceManager.GetString("PRM_3562_2", resourceCulture);
            }
        }
		 public static string PRM_3563_1 {
            get {
                return ResourceManager.GetString("PRM_3563_1", resourceCulture);
            }
        }
		 public static string PRM_3563_2 {
            get {
                return ResourceManager.GetString("PRM_3563_2", resourceCulture);
            }
        }
		 public static string PRM_3564_1 {
            get {
                return ResourceManager.GetString("PRM_3564_1", resourceCulture);
            }
        }
		 public static string PRM_3564_2 {
            get {
                return ResourceManager.GetString("PRM_3564_2", resourceCulture);
            }
        }
		 public static string PRM_3565_1 {
            get {
                return ResourceManager.GetString("PRM_3565_1", resourceCulture);
            }
        }
		 public static string PRM_3565_2 {
            get {
                return ResourceManager.GetString("PRM_3565_2", resourceCulture);
            }
        }
		 public static string PRM_3566_1 {
            get {
                return ResourceManager.GetString("PRM_3566_1", resourceCulture);
            }
        }
		 public static string PRM_3566_2 {
            get {
                return ResourceManager.GetString("PRM_3566_2", resourceCulture);
            }
        }
		 public static string PRM_3567_1 {
            get {
                return ResourceManager.GetString("PRM_3567_1", resourceCulture);
            }
        }
		 public static string PRM_3567_2 {
            get {
                return ResourceManager.GetString("PRM_3567_2", resourceCulture);
            }
        }
		 public static string PRM_3568_1 {
            get {
                return ResourceManager.GetString("PRM_3568_1", resourceCulture);
            }
        }
		 public static string PRM_3568_2 {
            get {
                return ResourceManager.GetString("PRM_3568_2", resourceCulture);
            }
        }
		 public static string PRM_3571_1 {
            get {
                return ResourceManager.GetString("PRM_3571_1", resourceCulture);
            }
        }
		 public static string PRM_3571_2 {
            get {
                return ResourceManager.GetString("PRM_3571_2", resourceCulture);
            }
        }
		 public static string PRM_3572_1 {
            get {
                return ResourceManager.GetString("PRM_3572_1", resourceCulture);
            }
        }
		 public static string PRM_3572_2 {
            get {
                return ResourceManager.GetString("PRM_3572_2", resourceCulture);
            }
        }
		 public static string PRM_3573_1 {
            get {
                return ResourceManager.GetString("PRM_3573_1", resourceCulture);
            }
        }
		 public static string PRM_3573_2 {
            get {
                return ResourceManager.GetString("PRM_3573_2", resourceCulture);
            }
        }
		 public static string PRM_3576_1 {
            get {
                return ResourceManager.GetString("PRM_3576_1", resourceCulture);
            }
        }
		 public static string PRM_3576_2 {
            get {
                return ResourceManager.GetString("PRM_3576_2", resourceCulture);
            }
        }
		 public static string PRM_3577_1 {
            get {
                return ResourceManager.GetString("PRM_3577_1", resourceCulture);
            }
        }
		 public static string PRM_3577_2 {
            get {
                return ResourceManager.GetString("PRM_3577_2", resourceCulture);
            }
        }
		 public static string PRM_3578_1 {
            get {
                return ResourceManager.GetString("PRM_3578_1", resourceCulture);
            }
        }
		 public static string PRM_3578_2 {
            get {
                return ResourceManager.GetString("PRM_3578_2", resourceCulture);
            }
        }
		 public static string PRM_3579_1 {
            get {
                return ResourceManager.GetString("PRM_3579_1", resourceCulture);
            }
        }
		 public static string PRM_3579_2 {
            get {
                return ResourceManager.GetString("PRM_3579_2", resourceCulture);
            }
        }
		 public static string PRM_3580_1 {
            get {
                return ResourceManager.GetString("PRM_3580_1", resourceCulture);
            }
        }
		 public static string PRM_3580_2 {
            get {
                return ResourceManager.GetString("PRM_3580_2", resourceCulture);
            }
        }
		 public static string PRM_3581_1 {
            get {
                return ResourceManager.GetString("PRM_3581_1", resourceCulture);
            }
        }
		 public static string PRM_3581_2 {
            get {
                return ResourceManager.GetString("PRM_3581_2", resourceCulture);
            }
        }
		 public static string PRM_3582_1 {
            get {
                return ResourceManager.GetString("PRM_3582_1", resourceCulture);
            }
        }
		 public static string PRM_3582_2 {
            get {
                return ResourceManager.GetString("PRM_3582_2", resourceCulture);
            }
        }
		 public static string PRM_3583_1 {
            get {
                return ResourceManager.GetString("PRM_3583_1", resourceCulture);
            }
        }
		 public static string PRM_3583_2 {
            get {
                return ResourceManager.GetString("PRM_3583_2", resourceCulture);
            }
        }
		 public static string PRM_3584_1 {
            get {
                return ResourceManager.GetString("PRM_3584_1", resourceCulture);
            }
        }
		 public static string PRM_3584_2 {
            get {
                return ResourceManager.GetString("PRM_3584_2", resourceCulture);
            }
        }
		 public static string PRM_3585_1 {
            get {
                return ResourceManager.GetString("PRM_3585_1", resourceCulture);
            }
        }
		 public static string PRM_3585_2 {
            get {
                return ResourceManager.GetString("PRM_3585_2", resourceCulture);
            }
        }
		 public static string PRM_3586_1 {
            get {
                return ResourceManager.GetString("PRM_3586_1", resourceCulture);
            }
        }
		 public static string PRM_3586_2 {
            get {
                return ResourceManager.GetString("PRM_3586_2", resourceCulture);
            }
        }
		 public static string PRM_3587_1 {
            get {
                return ResourceManager.GetString("PRM_3587_1", resourceCulture);
            }
        }
		 public static string PRM_3587_2 {
            get {
                return ResourceManager.GetString("PRM_3587_2", resourceCulture);
            }
        }
		 public static string PRM_3588_1 {
            get {
                return ResourceManager.GetString("PRM_3588_1", resourceCulture);
            }
        }
		 public static string PRM_3588_2 {
            get {
                return ResourceManager.GetString("PRM_3588_2", resourceCulture);
            }
        }
		 public static string PRM_3589_1 {
            get {
                return ResourceManager.GetString("PRM_3589_1", resourceCulture);
            }
        }
		 public static string PRM_3589_2 {
            get {
                return ResourceManager.GetString("PRM_3589_2", resourceCulture);
            }
        }
		 public static string PRM_3590_1 {
            get {
                return ResourceManager.GetString("PRM_3590_1", resourceCulture);
            }
        }
		 public static string PRM_3590_2 {
            get {
                return ResourceManager.GetString("PRM_3590_2", resourceCulture);
            }
        }
		 public static string PRM_3592_1 {
            get {
                return ResourceManager.GetString("PRM_3592_1", resourceCulture);
            }
        }
		 public static string PRM_3592_2 {
            get {
                return ResourceManager.GetString("PRM_3592_2", resourceCulture);
            }
        }
		 public static string PRM_3593_1 {
            get {
                return ResourceManager.GetString("PRM_3593_1", resourceCulture);
            }
        }
		 public static string PRM_3593_2 {
            get {
                return ResourceManager.GetString("PRM_3593_2", resourceCulture);
            }
        }
		 public static string PRM_3594_1 {
            get {
                return ResourceManager.GetString("PRM_3594_1", resourceCulture);
            }
        }
		 public static string PRM_3594_2 {
            get {
                return ResourceManager.GetString("PRM_3594_2", resourceCulture);
            }
        }
		 public static string PRM_3595_1 {
            get {
                return ResourceManager.GetString("PRM_3595_1", resourceCulture);
            }
        }
		 public static string PRM_3595_2 {
            get {
                return ResourceManager.GetString("PRM_3595_2", resourceCulture);
            }
        }
		 public static string PRM_3596_1 {
            get {
                return ResourceManager.GetString("PRM_3596_1", resourceCulture);
            }
        }
		 public static string PRM_3596_2 {
            get {
                return ResourceManager.GetString("PRM_3596_2", resourceCulture);
            }
        }
		 public static string PRM_3598_1 {
            get {
                return ResourceManager.GetString("PRM_3598_1", resourceCulture);
            }
        }
		 public static string PRM_3598_2 {
            get {
                return ResourceManager.GetString("PRM_3598_2", resourceCulture);
            }
        }
		 public static string PRM_3599_1 {
            get {
                return ResourceManager.GetString("PRM_3599_1", resourceCulture);
            }
        }
		 public static string PRM_3599_2 {
            get {
                return ResourceManager.GetString("PRM_3599_2", resourceCulture);
            }
        }
		 public static string PRM_3600_1 {
            get {
                return ResourceManager.GetString("PRM_3600_1", resourceCulture);
            }
        }
		 public static string PRM_3600_2 {
            get {
                return ResourceManager.GetString("PRM_3600_2", resourceCulture);
            }
        }
		 public static string PRM_3601_1 {
            get {
                return ResourceManager.GetString("PRM_3601_1", resourceCulture);
            }
        }
		 public static string PRM_3601_2 {
            get {
                return ResourceManager.GetString("PRM_3601_2", resourceCulture);
            }
        }
		 public static string PRM_3602_1 {
            get {
                return ResourceManager.GetString("PRM_3602_1", resourceCulture);
            }
        }
		 public static string PRM_3602_2 {
            get {
                return ResourceManager.GetString("PRM_3602_2", resourceCulture);
            }
        }
		 public static string PRM_3603_1 {
            get {
                return ResourceManager.GetString("PRM_3603_1", resourceCulture);
            }
        }
		 public static string PRM_3603_2 {
            get {
                return ResourceManager.GetString("PRM_3603_2", resourceCulture);
            }
        }
		 public static string PRM_3604_1 {
            get {
                return ResourceManager.GetString("PRM_3604_1", resourceCulture);
            }
        }
		 public static string PRM_3604_2 {
            get {
                return ResourceManager.GetString("PRM_3604_2", resourceCulture);
            }
        }
		 public static string PRM_3605_1 {
            get {
                return ResourceManager.GetString("PRM_3605_1", resourceCulture);
            }
        }
		 public static string PRM_3605_2 {
            get {
                return ResourceManager.GetString("PRM_3605_2", resourceCulture);
            }
        }
		 public static string PRM_3606_1 {
            get {
                return ResourceManager.GetString("PRM_3606_1", resourceCulture);
            }
        }
		 public static string PRM_3606_2 {
            get {
                return ResourceManager.GetString("PRM_3606_2", resourceCulture);
            }
        }
		 public static string PRM_3607_1 {
            get {
                return ResourceManager.GetString("PRM_3607_1", resourceCulture);
            }
        }
		 public static string PRM_3607_2 {
            get {
                return ResourceManager.GetString("PRM_3607_2", resourceCulture);
            }
        }
		 public static string PRM_3608_1 {
            get {
                return ResourceManager.GetString("PRM_3608_1", resourceCulture);
            }
        }
		 public static string PRM_3608_2 {
            get {
                return ResourceManager.GetString("PRM_3608_2", resourceCulture);
            }
        }
		 public static string PRM_3609_1 {
            get {
                return ResourceManager.GetString("PRM_3609_1", resourceCulture);
            }
        }
		 public static string PRM_3609_2 {
            get {
                return ResourceManager.GetString("PRM_3609_2", resourceCulture);
            }
        }
		 public static string PRM_3610_1 {
            get {
                return ResourceManager.GetString("PRM_3610_1", resourceCulture);
            }
        }
		 public static string PRM_3610_2 {
            get {
                return ResourceManager.GetString("PRM_3610_2", resourceCulture);
            }
        }
		 public static string PRM_3611_1 {
            get {
                return ResourceManager.GetString("PRM_3611_1", resourceCulture);
            }
        }
		 public static string PRM_3611_2 {
            get {
                return ResourceManager.GetString("PRM_3611_2", resourceCulture);
            }
        }
		 public static string PRM_3613_1 {
            get {
                return ResourceManager.GetString("PRM_3613_1", resourceCulture);
            }
        }
		 public static string PRM_3613_2 {
            get {
                return ResourceManager.GetString("PRM_3613_2", resourceCulture);
            }
        }
		 public static string PRM_3614_1 {
            get {
                return ResourceManager.GetString("PRM_3614_1", resourceCulture);
            }
        }
		 public static string PRM_3614_2 {
            get {
                return ResourceManager.GetString("PRM_3614_2", resourceCulture);
            }
        }
		 public static string PRM_3615_1 {
            get {
                return ResourceManager.GetString("PRM_3615_1", resourceCulture);
            }
        }
		 public static string PRM_3615_2 {
            get {
                return ResourceManager.GetString("PRM_3615_2", resourceCulture);
            }
        }
		 public static string PRM_3616_1 {
            get {
                return ResourceManager.GetString("PRM_3616_1", resourceCulture);
            }
        }
		 public static string PRM_3616_2 {
            get {
                return ResourceManager.GetString("PRM_3616_2", resourceCulture);
            }
        }
		 public static string PRM_3617_1 {
            get {
                return ResourceManager.GetString("PRM_3617_1", resourceCulture);
            }
        }
		 public static string PRM_3617_2 {
            get {
                return ResourceManager.GetString("PRM_3617_2", resourceCulture);
            }
        }
		 public static string PRM_3618_1 {
            get {
                return ResourceManager.GetString("PRM_3618_1", resourceCulture);
            }
        }
		 public static string PRM_3618_2 {
            get {
                return ResourceManager.GetString("PRM_3618_2", resourceCulture);
            }
        }
		 public static string PRM_3619_1 {
            get {
                return ResourceManager.GetString("PRM_3619_1", resourceCulture);
            }
        }
		 public static string PRM_3619_2 {
            get {
                return ResourceManager.GetString("PRM_3619_2", resourceCulture);
            }
        }
		 public static string PRM_3621_1 {
            get {
                return ResourceManager.GetString("PRM_3621_1", resourceCulture);
            }
        }
		 public static string PRM_3621_2 {
            get {
                return ResourceManager.GetString("PRM_3621_2", resourceCulture);
            }
        }
		 public static string PRM_3624_1 {
            get {
                return ResourceManager.GetString("PRM_3624_1", resourceCulture);
            }
        }
		 public static string PRM_3624_2 {
            get {
                return ResourceManager.GetString("PRM_3624_2", resourceCulture);
            }
        }
		 public static string PRM_3625_1 {
            get {
                return ResourceManager.GetString("PRM_3625_1", resourceCulture);
            }
        }
		 public static string PRM_3625_2 {
            get {
                return ResourceManager.GetString("PRM_3625_2", resourceCulture);
            }
        }
		 public static string PRM_3626_1 {
            get {
                return ResourceManager.GetString("PRM_3626_1", resourceCulture);
            }
        }
		 public static string PRM_3626_2 {
            get {
                return ResourceManager.GetString("PRM_3626_2", resourceCulture);
            }
        }
		 public static string PRM_3627_1 {
            get {
                return ResourceManager.GetString("PRM_3627_1", resourceCulture);
            }
        }
		 public static string PRM_3627_2 {
            get {
                return ResourceManager.GetString("PRM_3627_2", resourceCulture);
            }
        }
		 public static string PRM_3628_1 {
            get {
                return ResourceManager.GetString("PRM_3628_1", resourceCulture);
            }
        }
		 public static string PRM_3628_2 {
            get {
                return ResourceManager.GetString("PRM_3628_2", resourceCulture);
            }
        }
		 public static string PRM_3629_1 {
            get {
                return ResourceManager.GetString("PRM_3629_1", resourceCulture);
            }
        }
		 public static string PRM_3629_2 {
            get {
                return ResourceManager.GetString("PRM_3629_2", resourceCulture);
            }
        }
		 public static string PRM_3630_1 {
            get {
                return ResourceManager.GetString("PRM_3630_1", resourceCulture);
            }
        }
		 public static string PRM_3630_2 {
            get {
                return ResourceManager.GetString("PRM_3630_2", resourceCulture);
            }
        }
		 public static string PRM_3631_1 {
            get {
                return ResourceManager.GetString("PRM_3631_1", resourceCulture);
            }
        }
		 public static string PRM_3631_2 {
            get {
                return ResourceManager.GetString("PRM_3631_2", resourceCulture);
            }
        }
		 public static string PRM_3632_1 {
            get {
                return ResourceManager.GetString("PRM_3632_1", resourceCulture);
            }
        }
		 public static string PRM_3632_2 {
            get {
                return ResourceManager.GetString("PRM_3632_2", resourceCulture);
            }
        }
		 public static string PRM_3633_1 {
            get {
                return ResourceManager.GetString("PRM_3633_1", resourceCulture);
            }
        }
		 public static string PRM_3633_2 {
            get {
                return ResourceManager.GetString("PRM_3633_2", resourceCulture);
            }
        }
		 public static string PRM_3635_1 {
            get {
                return ResourceManager.GetString("PRM_3635_1", resourceCulture);
            }
        }
		 public static string PRM_3635_2 {
            get {
                return ResourceManager.GetString("PRM_3635_2", resourceCulture);
            }
        }
		 public static string PRM_3636_1 {
            get {
                return ResourceManager.GetString("PRM_3636_1", resourceCulture);
            }
        }
		 public static string PRM_3636_2 {
            get {
                return ResourceManager.GetString("PRM_3636_2", resourceCulture);
            }
        }
		 public static string PRM_3637_1 {
            get {
                return ResourceManager.GetString("PRM_3637_1", resourceCulture);
            }
        }
		 public static string PRM_3637_2 {
            get {
                return ResourceManager.GetString("PRM_3637_2", resourceCulture);
            }
        }
		 public static string PRM_3638_1 {
            get {
                return ResourceManager.GetString("PRM_3638_1", resourceCulture);
            }
        }
		 public static string PRM_3638_2 {
            get {
                return ResourceManager.GetString("PRM_3638_2", resourceCulture);
            }
        }
		 public static string PRM_3640_1 {
            get {
                return ResourceManager.GetString("PRM_3640_1", resourceCulture);
            }
        }
		 public static string PRM_3640_2 {
            get {
                return ResourceManager.GetString("PRM_3640_2", resourceCulture);
            }
        }
		 public static string PRM_3641_1 {
            get {
                return ResourceManager.GetString("PRM_3641_1", resourceCulture);
            }
        }
		 public static string PRM_3641_2 {
            get {
                return ResourceManager.GetString("PRM_3641_2", resourceCulture);
            }
        }
		 public static string PRM_3644_1 {
            get {
                return ResourceManager.GetString("PRM_3644_1", resourceCulture);
            }
        }
		 public static string PRM_3644_2 {
            get {
                return ResourceManager.GetString("PRM_3644_2", resourceCulture);
            }
        }
		 public static string PRM_3645_1 {
            get {
                return ResourceManager.GetString("PRM_3645_1", resourceCulture);
            }
        }
		 public static string PRM_3645_2 {
            get {
                return ResourceManager.GetString("PRM_3645_2", resourceCulture);
            }
        }
		 public static string PRM_3646_1 {
            get {
                return ResourceManager.GetString("PRM_3646_1", resourceCulture);
            }
        }
		 public static string PRM_3646_2 {
            get {
                return ResourceManager.GetString("PRM_3646_2", resourceCulture);
            }
        }
		 public static string PRM_3647_1 {
            get {
                return ResourceManager.GetString("PRM_3647_1", resourceCulture);
            }
        }
		 public static string PRM_3647_2 {
            get {
                return ResourceManager.GetString("PRM_3647_2", resourceCulture);
            }
        }
		 public static string PRM_3648_1 {
            get {
                return ResourceManager.GetString("PRM_3648_1", resourceCulture);
            }
        }
		 public static string PRM_3648_2 {
            get {
                return ResourceManager.GetString("PRM_3648_2", resourceCulture);
            }
        }
		 public static string PRM_3649_1 {
            get {
                return ResourceManager.GetString("PRM_3649_1", resourceCulture);
            }
        }
		 public static string PRM_3649_2 {
            get {
                return ResourceManager.GetString("PRM_3649_2", resourceCulture);
            }
        }
		 public static string PRM_3650_1 {
            get {
                return ResourceManager.GetString("PRM_3650_1", resourceCulture);
            }
        }
		 public static string PRM_3650_2 {
            get {
                return ResourceManager.GetString("PRM_3650_2", resourceCulture);
            }
        }
		 public static string PRM_3652_1 {
            get {
                return ResourceManager.GetString("PRM_3652_1", resourceCulture);
            }
        }
		 public static string PRM_3652_2 {
            get {
                return ResourceManager.GetString("PRM_3652_2", resourceCulture);
            }
        }
		 public static string PRM_3653_1 {
            get {
                return ResourceManager.GetString("PRM_3653_1", resourceCulture);
            }
        }
		 public static string PRM_3653_2 {
            get {
                return ResourceManager.GetString("PRM_3653_2", resourceCulture);
            }
        }
		 public static string PRM_3654_1 {
            get {
                return ResourceManager.GetString("PRM_3654_1", resourceCulture);
            }
        }
		 public static string PRM_3654_2 {
            get {
                return ResourceManager.GetString("PRM_3654_2", resourceCulture);
            }
        }
		 public static string PRM_3655_1 {
            get {
                return ResourceManager.GetString("PRM_3655_1", resourceCulture);
            }
        }
		 public static string PRM_3655_2 {
            get {
                return ResourceManager.GetString("PRM_3655_2", resourceCulture);
            }
        }
		 public static string PRM_3656_1 {
            get {
                return ResourceManager.GetString("PRM_3656_1", resourceCulture);
            }
        }
		 public static string PRM_3656_2 {
            get {
                return ResourceManager.GetString("PRM_3656_2", resourceCulture);
            }
        }
		 public static string PRM_3657_1 {
            get {
                return ResourceManager.GetString("PRM_3657_1", resourceCulture);
            }
        }
		 public static string PRM_3657_1_PF {
            get {
                return ResourceManager.GetString("PRM_3657_1_PF", resourceCulture);
            }
        }
		 public static string PRM_3657_2 {
            get {
                return ResourceManager.GetString("PRM_3657_2", resourceCulture);
            }
        }
		 public static string PRM_3657_2_PF {
            get {
                return ResourceManager.GetString("PRM_3657_2_PF", resourceCulture);
            }
        }
		 public static string PRM_3660_1 {
            get {
                return ResourceManager.GetString("PRM_3660_1", resourceCulture);
            }
        }
		 public static string PRM_3660_2 {
            get {
                return ResourceManager.GetString("PRM_3660_2", resourceCulture);
            }
        }
		 public static string PRM_3661_1 {
            get {
                return ResourceManager.GetString("PRM_3661_1", resourceCulture);
            }
        }
		 public static string PRM_3661_2 {
            get {
                return ResourceManager.GetString("PRM_3661_2", resourceCulture);
            }
        }
		 public static string PRM_3662_1 {
            get {
                return ResourceManager.GetString("PRM_3662_1", resourceCulture);
            }
        }
		 public static string PRM_3662_2 {
            get {
                return ResourceManager.GetString("PRM_3662_2", resourceCulture);
            }
        }
		 public static string PRM_3663_1 {
            get {
                return ResourceManager.GetString("PRM_3663_1", resourceCulture);
            }
        }
		 public static string PRM_3663_2 {
            get {
                return ResourceManager.GetString("PRM_3663_2", resourceCulture);
            }
        }
		 public static string PRM_3664_1 {
            get {
                return ResourceManager.GetString("PRM_3664_1", resourceCulture);
            }
        }
		 public static string PRM_3664_2 {
            get {
                return ResourceManager.GetString("PRM_3664_2", resourceCulture);
            }
        }
		 public static string PRM_3665_1 {
            get {
                return ResourceManager.GetString("PRM_3665_1", resourceCulture);
            }
        }
		 public static string PRM_3665_2 {
            get {
                return ResourceManager.GetString("PRM_3665_2", resourceCulture);
            }
        }
		 public static string PRM_3666_1 {
            get {
                return ResourceManager.GetString("PRM_3666_1", resourceCulture);
            }
        }
		 public static string PRM_3666_2 {
            get {
                return ResourceManager.GetString("PRM_3666_2", resourceCulture);
            }
        }
		 public static string PRM_3667_1 {
            get {
                return ResourceManager.GetString("PRM_3667_1", resourceCulture);
            }
        }
		 public static string PRM_3667_1_PF {
            get {
                return ResourceManager.GetString("PRM_3667_1_PF", resourceCulture);
            }
        }
		 public static string PRM_3667_2 {
            get {
                return ResourceManager.GetString("PRM_3667_2", resourceCulture);
            }
        }
		 public static string PRM_3667_2_PF {
            get {
                return ResourceManager.GetString("PRM_3667_2_PF", resourceCulture);
            }
        }
		 public static string PRM_3676_1 {
            get {
                return ResourceManager.GetString("PRM_3676_1", resourceCulture);
            }
        }
		 public static string PRM_3676_2 {
            get {
                return ResourceManager.GetString("PRM_3676_2", resourceCulture);
            }
        }
		 public static string PRM_3677_1 {
            get {
                return ResourceManager.GetString("PRM_3677_1", resourceCulture);
            }
        }
		 public static string PRM_3677_2 {
            get {
                return ResourceManager.GetString("PRM_3677_2", resourceCulture);
            }
        }
		 public static string PRM_3678_1 {
            get {
                return ResourceManager.GetString("PRM_3678_1", resourceCulture);
            }
        }
		 public static string PRM_3678_2 {
            get {
                return ResourceManager.GetString("PRM_3678_2", resourceCulture);
            }
        }
		 public static string PRM_3680_1 {
            get {
                return ResourceManager.GetString("PRM_3680_1", resourceCulture);
            }
        }
	}
}
