/*
 * Runs XSLT transforms with XslCompiledTransform, taking the input XML as a path or stream and the
 * stylesheet as a file path, a stream or a compiled stylesheet type. ToFile writes indented UTF-8
 * XML with a declaration to a target file. ToTextFile writes the transform output through a
 * StreamWriter. ToStream and TransformStream write into a MemoryStream that is rewound and
 * returned. Each call builds and loads a new transformer, and nothing is cached between calls.
 * Only the Type-based TransformStream makes callers wait on a shared lock.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.XML;

using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

public sealed class XmlFileTransformer
{
    /// <summary>
    /// Shared by all threads in the process. Only TransformStream with a compiled type takes it, so
    /// the other methods can run at the same time.
    /// </summary>
    private static readonly object locker = new object();

    public static void ToFile(string source, string target, string xslFile, XsltArgumentList xslArg)
    {
        var transformer = new XslCompiledTransform();
        transformer.Load(xslFile);

        // The target file is created or overwritten by the XmlTextWriter; Encoding.UTF8 also
        // writes a byte order mark at its start.
        var xmlOut = new XmlTextWriter(target, System.Text.Encoding.UTF8);
        xmlOut.Formatting = Formatting.Indented;
        // WriteStartDocument emits the XML declaration before any transform output, so the result
        // begins with it.
        xmlOut.WriteStartDocument();

        transformer.Transform(source, xslArg, xmlOut);
        // Closing flushes buffered output to the target file and releases it.
        xmlOut.Close();
    }

    public static void ToFile(string source, string target, Type xslFile, XsltArgumentList xslArg)
    {
        var transformer = new XslCompiledTransform();
        // This overload loads a stylesheet compiled ahead of time into a class instead of parsing
        // XSLT text.
        transformer.Load(xslFile);

        var xmlOut = new XmlTextWriter(target, System.Text.Encoding.UTF8);
        xmlOut.Formatting = Formatting.Indented;
        xmlOut.WriteStartDocument();

        transformer.Transform(source, xslArg, xmlOut);
        xmlOut.Close();
    }

    public static void ToFile(Stream source, string target, string xslFile, XsltArgumentList xslArg)
    {
        // Stream input is wrapped in an XmlReader, so the source is read from its current
        // position.
        var reader = XmlReader.Create(source);

        var transformer = new XslCompiledTransform();
        transformer.Load(xslFile);

        var xmlOut = new XmlTextWriter(target, System.Text.Encoding.UTF8);
        xmlOut.Formatting = Formatting.Indented;
        xmlOut.WriteStartDocument();

        transformer.Transform(reader, xslArg, xmlOut);
        xmlOut.Close();
    }

    public static void ToFile(Stream source, string target, Stream xslFile, XsltArgumentList xslArg)
    {
        var reader = XmlReader.Create(source);

        var transformer = new XslCompiledTransform();

        // The stylesheet stream is likewise read through an XmlReader, from its current position.
        transformer.Load(XmlReader.Create(xslFile));

        var xmlOut = new XmlTextWriter(target, System.Text.Encoding.UTF8);
        xmlOut.Formatting = Formatting.Indented;
        xmlOut.WriteStartDocument();

        transformer.Transform(reader, xslArg, xmlOut);
        xmlOut.Close();
    }

    public static void ToFile(Stream source, string target, Type xslFile, XsltArgumentList xslArg)
    {
        var reader = XmlReader.Create(source);

        var transformer = new XslCompiledTransform();

        transformer.Load(xslFile);

        var xmlOut = new XmlTextWriter(target, System.Text.Encoding.UTF8);
        xmlOut.Formatting = Formatting.Indented;
        xmlOut.WriteStartDocument();

        transformer.Transform(reader, xslArg, xmlOut);
        xmlOut.Close();
    }

    public static void ToTextFile(Stream source, string target, Type xslFile, XsltArgumentList xslArg)
    {
        var reader = XmlReader.Create(source);

        var transformer = new XslCompiledTransform();
        transformer.Load(xslFile);

        // A plain StreamWriter is used instead of an XmlTextWriter, so no declaration or
        // indentation is added here. Its default encoding is UTF-8 without a byte order mark.
        var xmlOut = new StreamWriter(target);

        transformer.Transform(reader, xslArg, xmlOut);
        xmlOut.Close();
    }

    public static void ToTextFile(Stream source, string target, Stream xslFile, XsltArgumentList xslArg)
    {
        var reader = XmlReader.Create(source);

        var transformer = new XslCompiledTransform();

        transformer.Load(XmlReader.Create(xslFile));

        var xmlOut = new StreamWriter(target);

        transformer.Transform(reader, xslArg, xmlOut);
        xmlOut.Close();
    }

    public static Stream ToStream(string source, string xslFile, XsltArgumentList xslArg)
    {
        var transformer = new XslCompiledTransform();

        transformer.Load(xslFile);

        MemoryStream ms = new ();
        // The writer is left open here, because closing an XmlTextWriter also closes the
        // MemoryStream under it.
        XmlTextWriter xmlOut = new (ms, System.Text.Encoding.UTF8)
        {
            Formatting = Formatting.Indented
        };
        xmlOut.WriteStartDocument();

        transformer.Transform(source, xslArg, xmlOut);

        // Rewinding lets the caller read from the beginning without seeking first.
        ms.Position = 0;
        return ms;
    }

    public static Stream ToStream(string source, Type xslStylesheet, XsltArgumentList xslArg)
    {
        var transformer = new XslCompiledTransform();

        transformer.Load(xslStylesheet);

        MemoryStream ms = new ();
        XmlTextWriter xmlOut = new (ms, System.Text.Encoding.UTF8)
        {
            Formatting = Formatting.Indented
        };
        xmlOut.WriteStartDocument();

    transformer.Transform(source, xslArg, xmlOut);

    ms.Position = 0;

        return ms;
    }

    /// <summary>
    /// Transformiert den übergebene XML-Stream mittels XSL-Datei und gibt in einen neuen Stream zurück.
    /// </summary>
    /// <remarks>Im Erfolgsfall hat der Client anschließend die Verantwortung, den Stream zu entsorgen.</remarks>
    public static Stream TransformStream(Stream source, string xslFile, XsltArgumentList xslArg)
    {
        // The source stream is read from its current position, and neither it nor the reader is
        // closed here.
        var reader = XmlReader.Create(source);

        var transformer = new XslCompiledTransform();

        transformer.Load(xslFile);

        MemoryStream ms = new ();
        XmlTextWriter xmlOut = new (ms, System.Text.Encoding.UTF8)
        {
            Formatting = Formatting.Indented
        };
        xmlOut.WriteStartDocument();

        transformer.Transform(reader, xslArg, xmlOut);

        ms.Position = 0;

        return ms;
    }

    /// <summary>
    /// Transformiert den übergebene XML-Stream mittels XSL-Stream und gibt in einen neuen Stream zurück.
    /// </summary>
    /// <remarks>Im Erfolgsfall hat der Client anschließend die Verantwortung, den Stream zu entsorgen.</remarks>
    public static Stream TransformStream(Stream source, Stream xslFile, XsltArgumentList xslArg)
    {
        var reader = XmlReader.Create(source);

        var transformer = new XslCompiledTransform();

        transformer.Load(XmlReader.Create(xslFile));

        MemoryStream ms = new ();
        XmlTextWriter xmlOut = new (ms, System.Text.Encoding.UTF8)
        {
            Formatting = Formatting.Indented
        };
        xmlOut.WriteStartDocument();

        transformer.Transform(reader, xslArg, xmlOut);

        ms.Position = 0;

        return ms;
    }

    /// <summary>
    /// Transformiert den übergebene XML-Stream mittels XSLT-Typ und gibt in einen neuen Stream zurück.
    /// </summary>
    /// <remarks>Im Erfolgsfall hat der Client anschließend die Verantwortung, den Stream zu entsorgen.</remarks>
    public static Stream TransformStream(Stream source, Type compiledXsltFile, XsltArgumentList xslArg)
    {
        // "XslCompiledTransform" ist zwar  threadsicher, aber die Implementierung noch nicht optimal (erlaubt wohl noch Exceptions).
        // Bis zur Umstellung auf .NET Core/.NET5 wird also hier der Aufruf sequenziell gelockt
        lock (locker)
            {
            // Loading the compiled type and transforming both run inside the lock, so concurrent
            // callers wait for each other. Each call still gets its own MemoryStream.
            var reader = XmlReader.Create(source);

            var transformer = new XslCompiledTransform();

            transformer.Load(compiledXsltFile);

            MemoryStream ms = new ();
            XmlTextWriter xmlOut = new (ms, System.Text.Encoding.UTF8)
            {
                Formatting = Formatting.Indented
            };
            xmlOut.WriteStartDocument();

            transformer.Transform(reader, xslArg, xmlOut);

            ms.Position = 0;

            return ms;
        }
    }
}
