namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration
{
    public enum TabItemType
    {
        Undefined,
        BasicInfo,
        Topology,
        Proxies,
        Commands,
        SingleBitCommands,
        NumericCommands,
        Indications,
        SingleBitIndications,
        NumericIndications,
        Read,
        Read2Ind,
        Write,
        Write2Cmd,
    }
}
