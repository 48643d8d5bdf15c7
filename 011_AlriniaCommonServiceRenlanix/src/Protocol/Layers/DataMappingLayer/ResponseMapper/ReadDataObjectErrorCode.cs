
/*
 * Codes for reading a data object; each error carries a TextId naming its display text, and
 * PARAM_OK 0 carries none.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper
{
    enum ReadDataObjectErrorCode
    {
        PARAM_OK = 0,
        [TextId("TXT_45")]
        PARAM_ERR_SOURCE = 1,
        [TextId("APP_177")]
        PARAM_ERR_LEVEL = 2,
        [TextId("TXT_48")]
        PARAM_ERR_NR = 3,
        /// <summary>
        /// Codes 3 to 9 all share TXT_48, so that text alone does not tell them apart.
        /// </summary>
        [TextId("TXT_48")]
        PARAM_ERR_INDEX = 4,
        [TextId("TXT_48")]
        PARAM_ERR_PWD = 5,
        [TextId("TXT_48")]
        PARAM_ERR_RANGE = 6,
        [TextId("TXT_48")]
        PARAM_ERR_CONS = 7,
        [TextId("TXT_48")]
        PARAM_ERR_BUSY = 8,
        [TextId("TXT_48")]
        PARAM_ERR_UNDEF = 9,
    }
}
