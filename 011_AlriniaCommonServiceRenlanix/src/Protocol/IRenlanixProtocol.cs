/*
 * Extends IServiceProtocol with a settable service ident, whose type is nested in
 * RenlanixProtocol, and a call that returns response values as a list of strings.
 */
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.Common.Service.Renlanix.Protocol
{
    public interface IRenlanixProtocol : IServiceProtocol
    {
        RenlanixProtocol.ServiceIdent AlriniaServiceId { get; set; }
        List<string> GetResponseValues();
    }
}
