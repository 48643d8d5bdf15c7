/*
 * Contract for types that fill themselves from a Stream; the int result's meaning is up to
 * implementers.
 */
using System.IO;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api
{
    public interface IProfinetDeserialize
    {
        int Deserialize(Stream buffer);
    }
}
