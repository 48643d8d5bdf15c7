/*
 * Validates XML against XSD schemas given as paths, streams, a single XmlSchema or an
 * XmlSchemaSet. Path overloads open the XML file read-only and pass the stream on. Stream
 * overloads build XmlReaderSettings with schema validation, attach one of two callbacks and read
 * the document to its end. The mode set in the constructor decides what happens on error. By
 * default the first schema error or malformed markup ends validation with an XmlException. In
 * collection mode schema errors are gathered as XmlValidationIssue objects and reading continues,
 * while an exception from the reader is recorded once and stops the read.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.XML;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

/// <summary>
/// Diese Klasse validiert ihr gereichte XML-Dateien.
/// </summary>
public class XmlValidator
{
    /// <summary>
    /// Fixed at construction. It selects the callback and decides whether caught exceptions are
    /// rethrown or recorded.
    /// </summary>
    private readonly bool _errorCollectionMode;

    private List<XmlValidationIssue> _xmlValidationIssues;

    /// <summary>
    /// Readable only in collection mode, where the constructor creates the list. Issues add up
    /// across Validate calls on one instance, since nothing here clears them.
    /// </summary>
    public List<XmlValidationIssue> XmlValidationIssues
    {
        get
        {
            if (!_errorCollectionMode)
            {
                throw new InvalidOperationException("ErrorCollectionMode erforderlich.");
            }
            return _xmlValidationIssues;
        }
        set => _xmlValidationIssues = value;
    }

    /// <summary>
    /// Signalisiert, ob die Validierung fehlerfrei abgeschlossen wurde.
    /// </summary>
    public bool HasXmlValidationIssues
    {
        get
        {
            if (!_errorCollectionMode)
            {
                throw new InvalidOperationException("ErrorCollectionMode erforderlich.");
            }
            return XmlValidationIssues.Any();
        }
    }
    /// <summary>
    /// Der Konstruktor.
    /// </summary>
    /// <param name="errorCollectionMode">Gibt an, wie Fehler bei der Validierung behandelt werden.
    /// False (Standard): Sobald der erste Validierungsfehler gefunden wird, wird eine Exception geworfen.
    /// True: Fehler bei der Validierung werden in der internen XmlValidationIssues-Liste hinterlegt. Das Property HasXmlValidationIssues
    /// kann dann genutzt werden, um nach Fehlern bei der Validierung zu suchen.</param>
    public XmlValidator(bool errorCollectionMode = false)
    {
        _errorCollectionMode = errorCollectionMode;

        if (errorCollectionMode)
        {
            XmlValidationIssues = new List<XmlValidationIssue>();
        }
    }

    public void Validate(string xmlFilePath, string xsdFilePath)
    {
        // The using block disposes the FileStream after validation, also when validation throws.
        using (FileStream? xmlStream = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
        {
            Validate(xmlStream, xsdFilePath);
        }
    }

    public void Validate(string xmlFilePath, Stream xsdStream)
    {
        using (FileStream? xmlStream = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
        {
            Validate(xmlStream, xsdStream);
        }
    }

    public void Validate(Stream xmlStream, string xsdFilePath)
    {
        // The schema file is parsed before the reader is built. With no handler passed, a
        // malformed XSD throws here, before any callback is attached.
        XmlSchema? schema = XmlSchema.Read(new XmlTextReader(xsdFilePath), null);

        XmlReaderSettings? settings = new XmlReaderSettings {ValidationType = ValidationType.Schema};
        if (!string.IsNullOrWhiteSpace(xsdFilePath))
        {
            settings.Schemas.Add(schema);
        }

        if (!_errorCollectionMode)
        {
            // With a handler attached, schema errors and warnings arrive as events instead of
            // exceptions; both callbacks ignore warnings.
            settings.ValidationEventHandler += ValidationCallBack;
        }
        else
        {
            settings.ValidationEventHandler += ValidationErrorCollectionModeCallBack;
        }

        XmlReader? reader;
        try
        {
            reader = XmlReader.Create(xmlStream, settings);
        }
        catch (XmlException e)
        {
            // Only the message is carried into the new exception, so the original line number and
            // position are not kept.
            throw new XmlException(e.Message);
        }
        try
        {
            // Reading every node to the end is what drives validation; the loop body needs
            // nothing.
            while (reader.Read())
            {
                ;
            }
        }
        catch (XmlException e)
        {
            // In collection mode an XmlException thrown by the reader itself, such as for
            // malformed markup, is recorded and swallowed. Reading stops at that point, so later
            // content is not checked.
            if (!_errorCollectionMode)
            {
                throw new XmlException(e.Message);
            }
            XmlValidationIssues.Add(new XmlValidationIssue(e));
        }
        finally
        {
            reader.Close();
        }
    }

    /// <summary>
    /// Takes an already parsed schema, so unlike the path and stream overloads nothing is read
    /// before validation.
    /// </summary>
    public void Validate(Stream xmlStream, XmlSchema xsdSchema)
    {
        XmlReaderSettings? settings = new XmlReaderSettings {ValidationType = ValidationType.Schema};
        settings.Schemas.Add(xsdSchema);

        if (!_errorCollectionMode)
        {
            settings.ValidationEventHandler += ValidationCallBack;
        }
        else
        {
            settings.ValidationEventHandler += ValidationErrorCollectionModeCallBack;
        }

        XmlReader? reader;
        try
        {
            reader = XmlReader.Create(xmlStream, settings);
        }
        catch (XmlException e)
        {
            throw new XmlException(e.Message);
        }
        try
        {
            while (reader.Read())
            {
                ;
            }
        }
        catch (XmlException e)
        {
            if (!_errorCollectionMode)
            {
                throw new XmlException(e.Message);
            }
            XmlValidationIssues.Add(new XmlValidationIssue(e));
        }
        finally
        {
            reader.Close();
        }
    }

    public void Validate(Stream xmlStream, Stream xsdStream)
    {
        // The XSD stream is parsed from its current position before the XML reader is created.
        XmlSchema? schema = XmlSchema.Read(new XmlTextReader(xsdStream), null);

        XmlReaderSettings? settings = new XmlReaderSettings {ValidationType = ValidationType.Schema};
        settings.Schemas.Add(schema);

        if (!_errorCollectionMode)
        {
            settings.ValidationEventHandler += ValidationCallBack;
        }
        else
        {
            settings.ValidationEventHandler += ValidationErrorCollectionModeCallBack;
        }

        XmlReader? reader;
        try
        {
            reader = XmlReader.Create(xmlStream, settings);
        }
        catch (XmlException e)
        {
            throw new XmlException(e.Message);
        }
        try
        {
            while (reader.Read())
            {
                ;
            }
        }
        catch (XmlException e)
        {
            if (!_errorCollectionMode)
            {
                throw new XmlException(e.Message);
            }
            XmlValidationIssues.Add(new XmlValidationIssue(e));
        }
        finally
        {
            reader.Close();
        }
    }

    public void Validate(Stream xmlStream, XmlSchemaSet xsdSchemaSet)
    {
        // The caller's set is assigned as the settings' schema set instead of adding single
        // schemas.
        XmlReaderSettings? settings = new XmlReaderSettings {ValidationType = ValidationType.Schema, Schemas = xsdSchemaSet};

        if (!_errorCollectionMode)
        {
            settings.ValidationEventHandler += ValidationCallBack;
        }
        else
        {
            settings.ValidationEventHandler += ValidationErrorCollectionModeCallBack;
        }

        XmlReader? reader;
        try
        {
            reader = XmlReader.Create(xmlStream, settings);
        }
        catch (XmlException e)
        {
            throw new XmlException(e.Message);
        }
        try
        {
            while (reader.Read())
            {
                ;
            }
        }
        catch (XmlException e)
        {
            if (!_errorCollectionMode)
            {
                throw new XmlException(e.Message);
            }
            XmlValidationIssues.Add(new XmlValidationIssue(e));
        }
        finally
        {
            reader.Close();
        }
    }

    public void Validate(string xmlFilePath, XmlSchemaSet xsdSchemaSet)
    {
        using (FileStream? xmlStream = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
        {
            Validate(xmlStream, xsdSchemaSet);
        }
    }

    /// <summary>
    /// Throws on Error severity. The exception leaves reader.Read and reaches the catch in
    /// Validate, which rethrows it, so the final message starts with "validation error: ".
    /// </summary>
    private void ValidationCallBack(object sender, ValidationEventArgs args)
    {
        if (args.Severity == XmlSeverityType.Error)
        {
            throw new XmlException("validation error: " + args.Message);
        }
    }

    /// <summary>
    /// Records an issue from args.Exception, whose schema exception gives XmlValidationIssue line
    /// information. It then returns so the reader continues with the next node.
    /// </summary>
    private void ValidationErrorCollectionModeCallBack(object sender, ValidationEventArgs args)
    {
        if (args.Severity == XmlSeverityType.Error)
        {
            XmlValidationIssues.Add(new XmlValidationIssue(args.Exception));
        }
    }
}
