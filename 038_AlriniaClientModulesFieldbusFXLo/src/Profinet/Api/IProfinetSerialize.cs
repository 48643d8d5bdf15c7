/*
 * Contract for types that write themselves to a Stream; the int result's meaning is up to
 * implementers.
 */
using System.IO;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api
{
    public interface IProfinetSerialize
    {
        int Serialize(Stream buffer);
    }
}
