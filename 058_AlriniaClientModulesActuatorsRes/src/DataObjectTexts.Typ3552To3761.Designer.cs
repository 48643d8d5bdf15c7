namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class DataObjectTexts {

        public static string TYP_3552_1 {
            get {
                return ResourceManager.GetString("TYP_3552_1", resourceCulture);
            }
        }
        
        public static string TYP_3553_1 {
            get {
                return ResourceManager.GetString("TYP_3553_1", resourceCulture);
            }
        }
        
        public static string TYP_3554_1 {
            get {
                return ResourceManager.GetString("TYP_3554_1", resourceCulture);
            }
        }
        
        public static string TYP_3555_1 {
            get {
                return ResourceManager.GetString("TYP_3555_1", resourceCulture);
            }
        }
        
        public static string TYP_3556_1 {
            get {
                return ResourceManager.GetString("TYP_3556_1", resourceCulture);
            }
        }
        
        public static string TYP_3557_1 {
            get {
                return ResourceManager.GetString("TYP_3557_1", resourceCulture);
            }
        }
        
        public static string TYP_3558_1 {
            get {
                return ResourceManager.GetString("TYP_3558_1", resourceCulture);
            }
        }
        
        public static string TYP_3559_1 {
            get {
                return ResourceManager.GetString("TYP_3559_1", resourceCulture);
            }
        }
        
        public static string TYP_3560_1 {
            get {
                return ResourceManager.GetString("TYP_3560_1", resourceCulture);
            }
        }
        
        public static string TYP_3561_1 {
            get {
                return ResourceManager.GetString("TYP_3561_1", resourceCulture);
            }
        }
        
        public static string TYP_3562_1 {
            get {
                return ResourceManager.GetString("TYP_3562_1", resourceCulture);
            }
        }
        
        public static string TYP_3563_1 {
            get {
                return ResourceManager.GetString("TYP_3563_1", resourceCulture);
            }
        }
        
        public static string TYP_3564_1 {
            get {
                return ResourceManager.GetString("TYP_3564_1", resourceCulture);
            }
        }
        
        public static string TYP_3565_1 {
            get {
                return ResourceManager.GetString("TYP_3565_1", resourceCulture);
            }
        }
        
        public static string TYP_3566_1 {
            get {
                return ResourceManager.GetString("TYP_3566_1", resourceCulture);
            }
        }
        
        public static string TYP_3567_1 {
            get {
                return ResourceManager.GetString("TYP_3567_1", resourceCulture);
            }
        }
        
        public static string TYP_3568_1 {
            get {
                return ResourceManager.GetString("TYP_3568_1", resourceCulture);
            }
        }
        
        public static string TYP_3569_1 {
            get {
                return ResourceManager.GetString("TYP_3569_1", resourceCulture);
            }
        }
        
        public static string TYP_3570_1 {
            get {
                return ResourceManager.GetString("TYP_3570_1", resourceCulture);
            }
        }
        
        public static string TYP_3571_1 {
            get {
                return ResourceManager.GetString("TYP_3571_1", resourceCulture);
            }
        }
        
        public static string TYP_3572_1 {
            get {
                return ResourceManager.GetString("TYP_3572_1", resourceCulture);
            }
        }
        
        public static string TYP_3573_1 {
            get {
                return ResourceManager.GetString("TYP_3573_1", resourceCulture);
            }
        }
        
        public static string TYP_3574_1 {
            get {
                return ResourceManager.GetString("TYP_3574_1", resourceCulture);
            }
        }
        
        public static string TYP_3575_1 {
            get {
                return ResourceManager.GetString("TYP_3575_1", resourceCulture);
            }
        }
        
        public static string TYP_3576_1 {
            get {
                return ResourceManager.GetString("TYP_3576_1", resourceCulture);
            }
        }
        
        public static string TYP_3577_1 {
            get {
                return ResourceManager.GetString("TYP_3577_1", resourceCulture);
            }
        }
        
        public static string TYP_3578_1 {
            get {
                return ResourceManager.GetString("TYP_3578_1", resourceCulture);
            }
        }
        
        public static string TYP_3578_2 {
            get {
                return ResourceManager.GetString("TYP_3578_2", resourceCulture);
            }
        }
        
        public static string TYP_3579_1 {
            get {
                return ResourceManager.GetString("TYP_3579_1", resourceCulture);
            }
        }
        
        public static string TYP_3579_2 {
            get {
                return ResourceManager.GetString("TYP_3579_2", resourceCulture);
            }
        }
        
        public static string TYP_358_1 {
            get {
                return ResourceManager.GetString("TYP_358_1", resourceCulture);
            }
        }
        
        public static string TYP_3580_1 {
            get {
                return ResourceManager.GetString("TYP_3580_1", resourceCulture);
            }
        }
        
        public static string TYP_3580_2 {
            get {
                return ResourceManager.GetString("TYP_3580_2", resourceCulture);
            }
        }
        
        public static string TYP_3581_1 {
            get {
                return ResourceManager.GetString("TYP_3581_1", resourceCulture);
            }
        }
        
        public static string TYP_3581_2 {
            get {
                return ResourceManager.GetString("TYP_3581_2", resourceCulture);
            }
        }
        
        public static string TYP_3582_1 {
            get {
                return ResourceManager.GetString("TYP_3582_1", resourceCulture);
            }
        }
        
        public static string TYP_3582_2 {
            get {
                return ResourceManager.GetString("TYP_3582_2", resourceCulture);
            }
        }
        
        public static string TYP_3584_1 {
            get {
                return ResourceManager.GetString("TYP_3584_1", resourceCulture);
            }
        }
        
        public static string TYP_3584_2 {
            get {
                return ResourceManager.GetString("TYP_3584_2", resourceCulture);
            }
        }
        
        public static string TYP_3585_1 {
            get {
                return ResourceManager.GetString("TYP_3585_1", resourceCulture);
            }
        }
        
        public static string TYP_3586_1 {
            get {
                return ResourceManager.GetString("TYP_3586_1", resourceCulture);
            }
        }
        
        public static string TYP_3588_1 {
            get {
                return ResourceManager.GetString("TYP_3588_1", resourceCulture);
            }
        }
        
        public static string TYP_3589_1 {
            get {
                return ResourceManager.GetString("TYP_3589_1", resourceCulture);
            }
        }
        
        public static string TYP_359_1 {
            get {
                return ResourceManager.GetString("TYP_359_1", resourceCulture);
            }
        }
        
        public static string TYP_3590_1 {
            get {
                return ResourceManager.GetString("TYP_3590_1", resourceCulture);
            }
        }
        
        public static string TYP_3591_1 {
            get {
                return ResourceManager.GetString("TYP_3591_1", resourceCulture);
            }
        }
        
        public static string TYP_3592_1 {
            get {
                return ResourceManager.GetString("TYP_3592_1", resourceCulture);
            }
        }
        
        public static string TYP_3593_1 {
            get {
                return ResourceManager.GetString("TYP_3593_1", resourceCulture);
            }
        }
        
        public static string TYP_3594_1 {
            get {
                return ResourceManager.GetString("TYP_3594_1", resourceCulture);
            }
        }
        
        public static string TYP_3595_1 {
            get {
                return ResourceManager.GetString("TYP_3595_1", resourceCulture);
            }
        }
        
        public static string TYP_3596_1 {
            get {
                return ResourceManager.GetString("TYP_3596_1", resourceCulture);
            }
        }
        
        public static string TYP_3597_1 {
            get {
                return ResourceManager.GetString("TYP_3597_1", resourceCulture);
            }
        }
        
        public static string TYP_3598_1 {
            get {
                return ResourceManager.GetString("TYP_3598_1", resourceCulture);
            }
        }
        
        public static string TYP_3599_1 {
            get {
                return ResourceManager.GetString("TYP_3599_1", resourceCulture);
            }
        }
        
        public static string TYP_360_1 {
            get {
                return ResourceManager.GetString("TYP_360_1", resourceCulture);
            }
        }
        
        public static string TYP_3600_1 {
            get {
                return ResourceManager.GetString("TYP_3600_1", resourceCulture);
            }
        }
        
        public static string TYP_3601_1 {
            get {
                return ResourceManager.GetString("TYP_3601_1", resourceCulture);
            }
        }
        
        public static string TYP_3602_1 {
            get {
                return ResourceManager.GetString("TYP_3602_1", resourceCulture);
            }
        }
        
        public static string TYP_3603_1 {
            get {
                return ResourceManager.GetString("TYP_3603_1", resourceCulture);
            }
        }
        
        public static string TYP_3604_1 {
            get {
                return ResourceManager.GetString("TYP_3604_1", resourceCulture);
            }
        }
        
        public static string TYP_3605_1 {
            get {
                return ResourceManager.GetString("TYP_3605_1", resourceCulture);
            }
        }
        
        public static string TYP_3606_1 {
            get {
                return ResourceManager.GetString("TYP_3606_1", resourceCulture);
            }
        }
        
        public static string TYP_3607_1 {
            get {
                return ResourceManager.GetString("TYP_3607_1", resourceCulture);
            }
        }
        
        public static string TYP_3608_1 {
            get {
                return ResourceManager.GetString("TYP_3608_1", resourceCulture);
            }
        }
        
        public static string TYP_3609_1 {
            get {
                return ResourceManager.GetString("TYP_3609_1", resourceCulture);
            }
        }
        
        public static string TYP_3610_1 {
            get {
                return ResourceManager.GetString("TYP_3610_1", resourceCulture);
            }
        }
        
        public static string TYP_3611_1 {
            get {
                return ResourceManager.GetString("TYP_3611_1", resourceCulture);
            }
        }
        
        public static string TYP_3612_1 {
            get {
                return ResourceManager.GetString("TYP_3612_1", resourceCulture);
            }
        }
        
        public static string TYP_3613_1 {
            get {
                return ResourceManager.GetString("TYP_3613_1", resourceCulture);
            }
        }
        
        public static string TYP_3614_1 {
            get {
                return ResourceManager.GetString("TYP_3614_1", resourceCulture);
            }
        }
        
        public static string TYP_3615_1 {
            get {
                return ResourceManager.GetString("TYP_3615_1", resourceCulture);
            }
        }
        
        public static string TYP_3616_1 {
            get {
                return ResourceManager.GetString("TYP_3616_1", resourceCulture);
            }
        }
        
        public static string TYP_3617_1 {
            get {
                return ResourceManager.GetString("TYP_3617_1", resourceCulture);
            }
        }
        
        public static string TYP_3618_1 {
            get {
                return ResourceManager.GetString("TYP_3618_1", resourceCulture);
            }
        }
        
        public static string TYP_3619_1 {
            get {
                return ResourceManager.GetString("TYP_3619_1", resourceCulture);
            }
        }
        
        public static string TYP_362_1 {
            get {
                return ResourceManager.GetString("TYP_362_1", resourceCulture);
            }
        }
        
        public static string TYP_3620_1 {
            get {
                return ResourceManager.GetString("TYP_3620_1", resourceCulture);
            }
        }
        
        public static string TYP_3620_2 {
            get {
                return ResourceManager.GetString("TYP_3620_2", resourceCulture);
            }
        }
        
        public static string TYP_3621_1 {
            get {
                return ResourceManager.GetString("TYP_3621_1", resourceCulture);
            }
        }
        
        public static string TYP_3621_2 {
            get {
                return ResourceManager.GetString("TYP_3621_2", resourceCulture);
            }
        }
        
        public static string TYP_3622_1 {
            get {
                return ResourceManager.GetString("TYP_3622_1", resourceCulture);
            }
        }
        
        public static string TYP_3622_2 {
            get {
                return ResourceManager.GetString("TYP_3622_2", resourceCulture);
            }
        }
        
        public static string TYP_3623_1 {
            get {
                return ResourceManager.GetString("TYP_3623_1", resourceCulture);
            }
        }
        
        public static string TYP_3623_2 {
            get {
                return ResourceManager.GetString("TYP_3623_2", resourceCulture);
            }
        }
        
        public static string TYP_3624_1 {
            get {
                return ResourceManager.GetString("TYP_3624_1", resourceCulture);
            }
        }
        
        public static string TYP_3624_2 {
            get {
                return ResourceManager.GetString("TYP_3624_2", resourceCulture);
            }
        }
        
        public static string TYP_3625_1 {
            get {
                return ResourceManager.GetString("TYP_3625_1", resourceCulture);
            }
        }
        
        public static string TYP_3625_2 {
            get {
                return ResourceManager.GetString("TYP_3625_2", resourceCulture);
            }
        }
        
        public static string TYP_3626_1 {
            get {
                return ResourceManager.GetString("TYP_3626_1", resourceCulture);
            }
        }
        
        public static string TYP_3626_2 {
            get {
                return ResourceManager.GetString("TYP_3626_2", resourceCulture);
            }
        }
        
        public static string TYP_3627_1 {
            get {
                return ResourceManager.GetString("TYP_3627_1", resourceCulture);
            }
        }
        
        public static string TYP_3627_2 {
            get {
                return ResourceManager.GetString("TYP_3627_2", resourceCulture);
            }
        }
        
        public static string TYP_3628_1 {
            get {
                return ResourceManager.GetString("TYP_3628_1", resourceCulture);
            }
        }
        
        public static string TYP_3628_2 {
            get {
                return ResourceManager.GetString("TYP_3628_2", resourceCulture);
            }
        }
        
        public static string TYP_3629_1 {
            get {
                return ResourceManager.GetString("TYP_3629_1", resourceCulture);
            }
        }
        
        public static string TYP_3629_2 {
            get {
                return ResourceManager.GetString("TYP_3629_2", resourceCulture);
            }
        }
        
        public static string TYP_363_1 {
            get {
                return ResourceManager.GetString("TYP_363_1", resourceCulture);
            }
        }
        
        public static string TYP_3631_1 {
            get {
                return ResourceManager.GetString("TYP_3631_1", resourceCulture);
            }
        }
        
        public static string TYP_3632_1 {
            get {
                return ResourceManager.GetString("TYP_3632_1", resourceCulture);
            }
        }
        
        public static string TYP_3633_1 {
            get {
                return ResourceManager.GetString("TYP_3633_1", resourceCulture);
            }
        }
        
        public static string TYP_3634_1 {
            get {
                return ResourceManager.GetString("TYP_3634_1", resourceCulture);
            }
        }
        
        public static string TYP_3634_2 {
            get {
                return ResourceManager.GetString("TYP_3634_2", resourceCulture);
            }
        }
        
        public static string TYP_3635_1 {
            get {
                return ResourceManager.GetString("TYP_3635_1", resourceCulture);
            }
        }
        
        public static string TYP_3636_1 {
            get {
                return ResourceManager.GetString("TYP_3636_1", resourceCulture);
            }
        }
        
        public static string TYP_3637_1 {
            get {
                return ResourceManager.GetString("TYP_3637_1", resourceCulture);
            }
        }
        
        public static string TYP_3638_1 {
            get {
                return ResourceManager.GetString("TYP_3638_1", resourceCulture);
            }
        }
        
        public static string TYP_3639_1 {
            get {
                return ResourceManager.GetString("TYP_3639_1", resourceCulture);
            }
        }
        
        public static string TYP_3640_1 {
            get {
                return ResourceManager.GetString("TYP_3640_1", resourceCulture);
            }
        }
        
        public static string TYP_3640_2 {
            get {
                return ResourceManager.GetString("TYP_3640_2", resourceCulture);
            }
        }
        
        public static string TYP_3641_1 {
            get {
                return ResourceManager.GetString("TYP_3641_1", resourceCulture);
            }
        }
        
        public static string TYP_3641_2 {
            get {
                return ResourceManager.GetString("TYP_3641_2", resourceCulture);
            }
        }
        
        public static string TYP_3642_1 {
            get {
                return ResourceManager.GetString("TYP_3642_1", resourceCulture);
            }
        }
        
        public static string TYP_3642_2 {
            get {
                return ResourceManager.GetString("TYP_3642_2", resourceCulture);
            }
        }
        
        public static string TYP_3643_1 {
            get {
                return ResourceManager.GetString("TYP_3643_1", resourceCulture);
            }
        }
        
        public static string TYP_3643_2 {
            get {
                return ResourceManager.GetString("TYP_3643_2", resourceCulture);
            }
        }
        
        public static string TYP_3644_1 {
            get {
                return ResourceManager.GetString("TYP_3644_1", resourceCulture);
            }
        }
        
        public static string TYP_3644_2 {
            get {
                return ResourceManager.GetString("TYP_3644_2", resourceCulture);
            }
        }
        
        public static string TYP_3646_1 {
            get {
                return ResourceManager.GetString("TYP_3646_1", resourceCulture);
            }
        }
        
        public static string TYP_3647_1 {
            get {
                return ResourceManager.GetString("TYP_3647_1", resourceCulture);
            }
        }
        
        public static string TYP_3648_1 {
            get {
                return ResourceManager.GetString("TYP_3648_1", resourceCulture);
            }
        }
        
        public static string TYP_3649_1 {
            get {
                return ResourceManager.GetString("TYP_3649_1", resourceCulture);
            }
        }
        
        public static string TYP_365_1 {
            get {
                return ResourceManager.GetString("TYP_365_1", resourceCulture);
            }
        }
        
        public static string TYP_3650_1 {
            get {
                return ResourceManager.GetString("TYP_3650_1", resourceCulture);
            }
        }
        
        public static string TYP_3651_1 {
            get {
                return ResourceManager.GetString("TYP_3651_1", resourceCulture);
            }
        }
        
        public static string TYP_3652_1 {
            get {
                return ResourceManager.GetString("TYP_3652_1", resourceCulture);
            }
        }
        
        public static string TYP_3653_1 {
            get {
                return ResourceManager.GetString("TYP_3653_1", resourceCulture);
            }
        }
        
        public static string TYP_3654_1 {
            get {
                return ResourceManager.GetString("TYP_3654_1", resourceCulture);
            }
        }
        
        public static string TYP_3655_1 {
            get {
                return ResourceManager.GetString("TYP_3655_1", resourceCulture);
            }
        }
        
        public static string TYP_3656_1 {
            get {
                return ResourceManager.GetString("TYP_3656_1", resourceCulture);
            }
        }
        
        public static string TYP_3657_1 {
            get {
                return ResourceManager.GetString("TYP_3657_1", resourceCulture);
            }
        }
        
        public static string TYP_3658_1 {
            get {
                return ResourceManager.GetString("TYP_3658_1", resourceCulture);
            }
        }
        
        public static string TYP_3659_1 {
            get {
                return ResourceManager.GetString("TYP_3659_1", resourceCulture);
            }
        }
        
        public static string TYP_366_1 {
            get {
                return ResourceManager.GetString("TYP_366_1", resourceCulture);
            }
        }
        
        public static string TYP_3661_1 {
            get {
                return ResourceManager.GetString("TYP_3661_1", resourceCulture);
            }
        }
        
        public static string TYP_3662_1 {
            get {
                return ResourceManager.GetString("TYP_3662_1", resourceCulture);
            }
        }
        
        public static string TYP_3663_1 {
            get {
                return ResourceManager.GetString("TYP_3663_1", resourceCulture);
            }
        }
        
        public static string TYP_3665_1 {
            get {
                return ResourceManager.GetString("TYP_3665_1", resourceCulture);
            }
        }
        
        public static string TYP_3666_1 {
            get {
                return ResourceManager.GetString("TYP_3666_1", resourceCulture);
            }
        }
        
        public static string TYP_3667_1 {
            get {
                return ResourceManager.GetString("TYP_3667_1", resourceCulture);
            }
        }
        
        public static string TYP_3668_1 {
            get {
                return ResourceManager.GetString("TYP_3668_1", resourceCulture);
            }
        }
        
        public static string TYP_3669_1 {
            get {
                return ResourceManager.GetString("TYP_3669_1", resourceCulture);
            }
        }
        
        public static string TYP_367_1 {
            get {
                return ResourceManager.GetString("TYP_367_1", resourceCulture);
            }
        }
        
        public static string TYP_3670_1 {
            get {
                return ResourceManager.GetString("TYP_3670_1", resourceCulture);
            }
        }
        
        public static string TYP_3671_1 {
            get {
                return ResourceManager.GetString("TYP_3671_1", resourceCulture);
            }
        }
        
        public static string TYP_3672_1 {
            get {
                return ResourceManager.GetString("TYP_3672_1", resourceCulture);
            }
        }
        
        public static string TYP_3673_1 {
            get {
                return ResourceManager.GetString("TYP_3673_1", resourceCulture);
            }
        }
        
        public static string TYP_3674_1 {
            get {
                return ResourceManager.GetString("TYP_3674_1", resourceCulture);
            }
        }
        
        public static string TYP_3675_1 {
            get {
                return ResourceManager.GetString("TYP_3675_1", resourceCulture);
            }
        }
        
        public static string TYP_3676_1 {
            get {
                return ResourceManager.GetString("TYP_3676_1", resourceCulture);
            }
        }
        
        public static string TYP_3677_1 {
            get {
                return ResourceManager.GetString("TYP_3677_1", resourceCulture);
            }
        }
        
        public static string TYP_3679_1 {
            get {
                return ResourceManager.GetString("TYP_3679_1", resourceCulture);
            }
        }
        
        public static string TYP_368_1 {
            get {
                return ResourceManager.GetString("TYP_368_1", resourceCulture);
            }
        }
        
        public static string TYP_3680_1 {
            get {
                return ResourceManager.GetString("TYP_3680_1", resourceCulture);
            }
        }
        
        public static string TYP_3683_1 {
            get {
                return ResourceManager.GetString("TYP_3683_1", resourceCulture);
            }
        }
        
        public static string TYP_3684_1 {
            get {
                return ResourceManager.GetString("TYP_3684_1", resourceCulture);
            }
        }
        
        public static string TYP_3687_1 {
            get {
                return ResourceManager.GetString("TYP_3687_1", resourceCulture);
            }
        }
        
        public static string TYP_3688_1 {
            get {
                return ResourceManager.GetString("TYP_3688_1", resourceCulture);
            }
        }
        
        public static string TYP_3689_1 {
            get {
                return ResourceManager.GetString("TYP_3689_1", resourceCulture);
            }
        }
        
        public static string TYP_3690_1 {
            get {
                return ResourceManager.GetString("TYP_3690_1", resourceCulture);
            }
        }
        
        public static string TYP_3691_1 {
            get {
                return ResourceManager.GetString("TYP_3691_1", resourceCulture);
            }
        }
        
        public static string TYP_3692_1 {
            get {
                return ResourceManager.GetString("TYP_3692_1", resourceCulture);
            }
        }
        
        public static string TYP_3693_1 {
            get {
                return ResourceManager.GetString("TYP_3693_1", resourceCulture);
            }
        }
        
        public static string TYP_3693_2 {
            get {
                return ResourceManager.GetString("TYP_3693_2", resourceCulture);
            }
        }
        
        public static string TYP_3694_1 {
            get {
                return ResourceManager.GetString("TYP_3694_1", resourceCulture);
            }
        }
        
        public static string TYP_3695_1 {
            get {
                return ResourceManager.GetString("TYP_3695_1", resourceCulture);
            }
        }
        
        public static string TYP_3696_1 {
            get {
                return ResourceManager.GetString("TYP_3696_1", resourceCulture);
            }
        }
        
        public static string TYP_3697_1 {
            get {
                return ResourceManager.GetString("TYP_3697_1", resourceCulture);
            }
        }
        
        public static string TYP_3698_1 {
            get {
                return ResourceManager.GetString("TYP_3698_1", resourceCulture);
            }
        }
        
        public static string TYP_3699_1 {
            get {
                return ResourceManager.GetString("TYP_3699_1", resourceCulture);
            }
        }
        
        public static string TYP_3699_2 {
            get {
                return ResourceManager.GetString("TYP_3699_2", resourceCulture);
            }
        }
        
        public static string TYP_370_1 {
            get {
                return ResourceManager.GetString("TYP_370_1", resourceCulture);
            }
        }
        
        public static string TYP_3700_1 {
            get {
                return ResourceManager.GetString("TYP_3700_1", resourceCulture);
            }
        }
        
        public static string TYP_3700_2 {
            get {
                return ResourceManager.GetString("TYP_3700_2", resourceCulture);
            }
        }
        
        public static string TYP_3701_1 {
            get {
                return ResourceManager.GetString("TYP_3701_1", resourceCulture);
            }
        }
        
        public static string TYP_3701_2 {
            get {
                return ResourceManager.GetString("TYP_3701_2", resourceCulture);
            }
        }
        
        public static string TYP_3702_1 {
            get {
                return ResourceManager.GetString("TYP_3702_1", resourceCulture);
            }
        }
        
        public static string TYP_3703_1 {
            get {
                return ResourceManager.GetString("TYP_3703_1", resourceCulture);
            }
        }
        
        public static string TYP_3704_1 {
            get {
                return ResourceManager.GetString("TYP_3704_1", resourceCulture);
            }
        }
        
        public static string TYP_3705_1 {
            get {
                return ResourceManager.GetString("TYP_3705_1", resourceCulture);
            }
        }
        
        public static string TYP_3706_1 {
            get {
                return ResourceManager.GetString("TYP_3706_1", resourceCulture);
            }
        }
        
        public static string TYP_3707_1 {
            get {
                return ResourceManager.GetString("TYP_3707_1", resourceCulture);
            }
        }
        
        public static string TYP_3709_1 {
            get {
                return ResourceManager.GetString("TYP_3709_1", resourceCulture);
            }
        }
        
        public static string TYP_3710_1 {
            get {
                return ResourceManager.GetString("TYP_3710_1", resourceCulture);
            }
        }
        
        public static string TYP_3711_1 {
            get {
                return ResourceManager.GetString("TYP_3711_1", resourceCulture);
            }
        }
        
        public static string TYP_3712_1 {
            get {
                return ResourceManager.GetString("TYP_3712_1", resourceCulture);
            }
        }
        
        public static string TYP_3713_1 {
            get {
                return ResourceManager.GetString("TYP_3713_1", resourceCulture);
            }
        }
        
        public static string TYP_3714_1 {
            get {
                return ResourceManager.GetString("TYP_3714_1", resourceCulture);
            }
        }
        
        public static string TYP_3715_1 {
            get {
                return ResourceManager.GetString("TYP_3715_1", resourceCulture);
            }
        }
        
        public static string TYP_3717_1 {
            get {
                return ResourceManager.GetString("TYP_3717_1", resourceCulture);
            }
        }
        
        public static string TYP_3718_1 {
            get {
                return ResourceManager.GetString("TYP_3718_1", resourceCulture);
            }
        }
        
        public static string TYP_3719_1 {
            get {
                return ResourceManager.GetString("TYP_3719_1", resourceCulture);
            }
        }
        
        public static string TYP_372_1 {
            get {
                return ResourceManager.GetString("TYP_372_1", resourceCulture);
            }
        }
        
        public static string TYP_372_2 {
            get {
                return ResourceManager.GetString("TYP_372_2", resourceCulture);
            }
        }
        
        public static string TYP_3720_1 {
            get {
                return ResourceManager.GetString("TYP_3720_1", resourceCulture);
            }
        }
        
        public static string TYP_3721_1 {
            get {
                return ResourceManager.GetString("TYP_3721_1", resourceCulture);
            }
        }
        
        public static string TYP_3722_1 {
            get {
                return ResourceManager.GetString("TYP_3722_1", resourceCulture);
            }
        }
        
        public static string TYP_3723_1 {
            get {
                return ResourceManager.GetString("TYP_3723_1", resourceCulture);
            }
        }
        
        public static string TYP_3724_1 {
            get {
                return ResourceManager.GetString("TYP_3724_1", resourceCulture);
            }
        }
        
        public static string TYP_3725_1 {
            get {
                return ResourceManager.GetString("TYP_3725_1", resourceCulture);
            }
        }
        
        public static string TYP_3726_1 {
            get {
                return ResourceManager.GetString("TYP_3726_1", resourceCulture);
            }
        }
        
        public static string TYP_3727_1 {
            get {
                return ResourceManager.GetString("TYP_3727_1", resourceCulture);
            }
        }
        
        public static string TYP_3728_1 {
            get {
                return ResourceManager.GetString("TYP_3728_1", resourceCulture);
            }
        }
        
        public static string TYP_3729_1 {
            get {
                return ResourceManager.GetString("TYP_3729_1", resourceCulture);
            }
        }
        
        public static string TYP_3729_2 {
            get {
                return ResourceManager.GetString("TYP_3729_2", resourceCulture);
            }
        }
        
        public static string TYP_373_1 {
            get {
                return ResourceManager.GetString("TYP_373_1", resourceCulture);
            }
        }
        
        public static string TYP_373_2 {
            get {
                return ResourceManager.GetString("TYP_373_2", resourceCulture);
            }
        }
        
        public static string TYP_3730_1 {
            get {
                return ResourceManager.GetString("TYP_3730_1", resourceCulture);
            }
        }
        
        public static string TYP_3731_1 {
            get {
                return ResourceManager.GetString("TYP_3731_1", resourceCulture);
            }
        }
        
        public static string TYP_3732_1 {
            get {
                return ResourceManager.GetString("TYP_3732_1", resourceCulture);
            }
        }
        
        public static string TYP_3732_2 {
            get {
                return ResourceManager.GetString("TYP_3732_2", resourceCulture);
            }
        }
        
        public static string TYP_3733_1 {
            get {
                return ResourceManager.GetString("TYP_3733_1", resourceCulture);
            }
        }
        
        public static string TYP_3734_1 {
            get {
                return ResourceManager.GetString("TYP_3734_1", resourceCulture);
            }
        }
        
        public static string TYP_3735_1 {
            get {
                return ResourceManager.GetString("TYP_3735_1", resourceCulture);
            }
        }
        
        public static string TYP_3736_1 {
            get {
                return ResourceManager.GetString("TYP_3736_1", resourceCulture);
            }
        }
        
        public static string TYP_3737_1 {
            get {
                return ResourceManager.GetString("TYP_3737_1", resourceCulture);
            }
        }
        
        public static string TYP_3739_1 {
            get {
                return ResourceManager.GetString("TYP_3739_1", resourceCulture);
            }
        }
        
        public static string TYP_374_1 {
            get {
                return ResourceManager.GetString("TYP_374_1", resourceCulture);
            }
        }
        
        public static string TYP_374_2 {
            get {
                return ResourceManager.GetString("TYP_374_2", resourceCulture);
            }
        }
        
        public static string TYP_3740_1 {
            get {
                return ResourceManager.GetString("TYP_3740_1", resourceCulture);
            }
        }
        
        public static string TYP_3741_1 {
            get {
                return ResourceManager.GetString("TYP_3741_1", resourceCulture);
            }
        }
        
        public static string TYP_3742_1 {
            get {
                return ResourceManager.GetString("TYP_3742_1", resourceCulture);
            }
        }
        
        public static string TYP_3743_1 {
            get {
                return ResourceManager.GetString("TYP_3743_1", resourceCulture);
            }
        }
        
        public static string TYP_3744_1 {
            get {
                return ResourceManager.GetString("TYP_3744_1", resourceCulture);
            }
        }
        
        public static string TYP_3745_1 {
            get {
                return ResourceManager.GetString("TYP_3745_1", resourceCulture);
            }
        }
        
        public static string TYP_3746_1 {
            get {
                return ResourceManager.GetString("TYP_3746_1", resourceCulture);
            }
        }
        
        public static string TYP_3747_1 {
            get {
                return ResourceManager.GetString("TYP_3747_1", resourceCulture);
            }
        }
        
        public static string TYP_3749_1 {
            get {
                return ResourceManager.GetString("TYP_3749_1", resourceCulture);
            }
        }
        
        public static string TYP_3750_1 {
            get {
                return ResourceManager.GetString("TYP_3750_1", resourceCulture);
            }
        }
        
        public static string TYP_3751_1 {
            get {
                return ResourceManager.GetString("TYP_3751_1", resourceCulture);
            }
        }
        
        public static string TYP_3752_1 {
            get {
                return ResourceManager.GetString("TYP_3752_1", resourceCulture);
            }
        }
        
        public static string TYP_3753_1 {
            get {
                return ResourceManager.GetString("TYP_3753_1", resourceCulture);
            }
        }
        
        public static string TYP_3754_1 {
            get {
                return ResourceManager.GetString("TYP_3754_1", resourceCulture);
            }
        }
        
        public static string TYP_3755_1 {
            get {
                return ResourceManager.GetString("TYP_3755_1", resourceCulture);
            }
        }
        
        public static string TYP_3757_1 {
            get {
                return ResourceManager.GetString("TYP_3757_1", resourceCulture);
            }
        }
        public static string TYP_3758_1 {
            get {
                return ResourceManager.GetString("TYP_3758_1", resourceCulture);
            }
        }
        public static string TYP_3759_1 {
            get {
                return ResourceManager.GetString("TYP_3759_1", resourceCulture);
            }
        }
        public static string TYP_376_1 {
            get {
                return ResourceManager.GetString("TYP_376_1", resourceCulture);
            }
        }
        public static string TYP_3760_1 {
            get {
                return ResourceManager.GetString("TYP_3760_1", resourceCulture);
            }
        }
        public static string TYP_3761_1 {
            get {
                return ResourceManager.GetString("TYP_3761_1", resourceCulture);
            }
        }
    }
}
