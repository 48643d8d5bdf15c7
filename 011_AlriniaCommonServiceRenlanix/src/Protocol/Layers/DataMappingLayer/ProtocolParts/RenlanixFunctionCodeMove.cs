namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts
{
    /// <summary>
    /// Values start at 1 with no zero member, so default(RenlanixFunctionCodeMove) is not a named
    /// code.
    /// </summary>
    public enum RenlanixFunctionCodeMove // Class: FCO_MOVE
    {
        ReqLp = 1     /*Request local operation*/
        , GetmMtionStatus = 2      /*Get motion status*/
        , RelLp = 3     /*Release local operation*/
        , Open = 4 /* move to open position */
        , Close = 5 /* move to temporary close position */
        , Stop = 6  /* move to temporary stop position */
        , Reset = 7 /* move to temporary reset mid position */
    }
}
