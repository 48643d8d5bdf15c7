namespace Alrinia.Client.Modules.Utils.Common.Logic.XML;

using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

/// <summary>
/// Reads a key/value configuration file (XML: &lt;KeyValueFile&gt;&lt;Item Key=".." Value=".."/&gt;...)
/// once at construction and writes it back on Save. A missing or unreadable file starts empty.
/// </summary>
public class KeyValueFileProvider
{
    private const string RootName = "KeyValueFile";
    private const string ItemName = "Item";

    public string FileName { get; }

    public KeyValueFile File { get; } = new KeyValueFile();

    public KeyValueFileProvider(string fileName)
    {
        FileName = fileName;
        Load();
    }

    public bool Exists() => System.IO.File.Exists(FileName);

    /// <summary>
    /// Sets the key and writes the file.
    /// </summary>
    public bool Save(string key, string value)
    {
        File.AddOrReplace(key, value);
        return Save();
    }

    /// <summary>
    /// Writes all pairs, creating the folder if needed. Returns false when the file cannot be written.
    /// </summary>
    public bool Save()
    {
        try
        {
            var directory = Path.GetDirectoryName(FileName);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            var document = new XDocument(new XElement(RootName,
                File.Items.Select(x => new XElement(ItemName, new XAttribute("Key", x.Key), new XAttribute("Value", x.Value ?? string.Empty)))));
            document.Save(FileName);
            return true;
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            return false;
        }
    }

    private void Load()
    {
        File.Clear();
        if (!Exists())
        {
            return;
        }

        try
        {
            var root = XDocument.Load(FileName).Root;
            if (root == null)
            {
                return;
            }

            foreach (var item in root.Elements(ItemName))
            {
                var key = (string)item.Attribute("Key");
                if (key != null)
                {
                    File.AddOrReplace(key, (string)item.Attribute("Value") ?? string.Empty);
                }
            }
        }
        catch (Exception e) when (e is XmlException || e is IOException || e is UnauthorizedAccessException)
        {
            File.Clear();
        }
    }
}
