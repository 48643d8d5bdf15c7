/*
 * Declares an internal class with no members, so it adds no behaviour.
 */
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.ResponseCheckLayer
{
    internal class LogMessageMapper
    {

    }
}
