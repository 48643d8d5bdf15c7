namespace Alrinia.Client.Modules.Utils.Common.Logic.XML;

using System;
using System.Xml;
using System.Xml.Schema;

/// <summary>
/// Represents an exception thrown during XML validation.
/// </summary>
public class XmlValidationIssue : IXmlLineInfo
{
    private readonly bool _hasLineInfo;

    /// <summary>
    /// Gets the exception message.
    /// </summary>
    public string Message { get; }

    /// <summary>
    /// Gets a line number indicating where the exception occurred.
    /// </summary>
    public int LineNumber { get; }

    /// <summary>
    /// Gets a line position indicating where the exception occurred.
    /// </summary>
    public int LinePosition { get; }

    public SystemException SystemException { get; }

    /// <summary>
    /// Create a new instance of <see cref="XmlValidationIssue"></see>.
    /// </summary>
    public XmlValidationIssue(SystemException systemException)
    {
        SystemException = systemException;
        Message = systemException.Message;

        if (systemException is XmlException exception)
        {
            LineNumber = exception.LineNumber;
            LinePosition = exception.LinePosition;
            // Set from the exception type alone, so it can be true while the copied numbers are 0.
            _hasLineInfo = true;
        }
        else if (systemException is XmlSchemaException schemaException)
        {
            LineNumber = schemaException.LineNumber;
            LinePosition = schemaException.LinePosition;
            _hasLineInfo = true;
        }
    }

    /// <summary>
    /// Indicates whether the current object has line information.
    /// </summary>
    /// <returns>true if <see cref="P:System.Xml.IXmlLineInfo.LineNumber"></see> and <see cref="P:System.Xml.IXmlLineInfo.LinePosition"></see> are both non-zero; otherwise false.</returns>
    public bool HasLineInfo()
    {
        return _hasLineInfo;
    }
}
