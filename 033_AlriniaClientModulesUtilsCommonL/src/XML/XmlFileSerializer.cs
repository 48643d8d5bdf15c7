namespace Alrinia.Client.Modules.Utils.Common.Logic.XML;

using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Static helpers that turn objects into XML (files, streams, Base64 strings) and back with
/// XmlSerializer.
/// </summary>
public static class XmlFileSerializer
{
    /// <summary>
    /// Writes obj as UTF-8 XML to fileName, replacing an existing file. Null namespaces keep the
    /// serializer's default xsi/xsd declarations.
    /// </summary>
    public static void SerializeToFile<T>(T obj, string fileName, XmlSerializerNamespaces namespaces = null, bool omitXmlDeclaration = false)
    {
        var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), OmitXmlDeclaration = omitXmlDeclaration };
        using (var writer = XmlWriter.Create(fileName, settings))
        {
            new XmlSerializer(typeof(T)).Serialize(writer, obj, namespaces);
        }
    }

    public static T DeserializeFile<T>(string fileName)
    {
        using (var stream = File.OpenRead(fileName))
        {
            return DeserializeStream<T>(stream);
        }
    }

    /// <summary>
    /// Like DeserializeFile, but line breaks inside text are kept as written ("\r\n" stays
    /// "\r\n") instead of being normalised to "\n".
    /// </summary>
    public static T DeserializeFileWithCR<T>(string fileName)
    {
        using (var reader = new XmlTextReader(fileName) { Normalization = false, DtdProcessing = DtdProcessing.Prohibit })
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }

    /// <summary>
    /// Reads from the stream's current position; the stream stays open.
    /// </summary>
    public static T DeserializeStream<T>(Stream stream)
    {
        return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
    }

    public static string SerializeToBase64String<T>(this T obj)
    {
        using (var stream = new MemoryStream())
        {
            new XmlSerializer(typeof(T)).Serialize(stream, obj);
            return Convert.ToBase64String(stream.ToArray());
        }
    }

    /// <summary>
    /// A null or empty string gives default(T), so callers can fall back with ??.
    /// </summary>
    public static T DeserializeBase64String<T>(this string base64)
    {
        if (string.IsNullOrEmpty(base64))
        {
            return default;
        }

        using (var stream = new MemoryStream(Convert.FromBase64String(base64)))
        {
            return DeserializeStream<T>(stream);
        }
    }
}
