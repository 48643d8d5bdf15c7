/*
 * Builds a text-id table from a product-specific display-texts XML file. The file is deserialized,
 * each display text becomes an object-id and text-id pair, and the pairs go into a Dictionary
 * paired with the parsed version. The file's existence is checked in the constructor, so a missing
 * file fails at construction, though the file is read only when Create runs.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DisplayTextsType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DisplayTexts.ProductSpecificDisplayTexts;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    public class TextIdStatusFileFactory : ITextIdFileFactory
    {
        private readonly string _filename;
        private readonly string _version;

        public TextIdStatusFileFactory(string filename, string version)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("File not found", filename);
            }

            _filename = filename;
            _version = version;
        }

        public ITextIdFile Create()
        {
            DisplayTextsType statusTextsFile = GetStatusFile();
            IEnumerable<ObjectIdToTextId> objectIdToTextIds = ConvertDisplayTextsToList(statusTextsFile);
            // ToDictionary throws ArgumentException on a repeated object id. A plain Dictionary is
            // used here, unlike the SortedDictionary in ProcTextIdFileFactory.
            Dictionary<ushort, ushort> idToTextIdDictionary =
                objectIdToTextIds.ToDictionary(x => x.ObjectId, y => y.TextId);
            return new TextIdFile(VersionHelper.ParseVersion(_version), idToTextIdDictionary);
        }

        private IEnumerable<ObjectIdToTextId> ConvertDisplayTextsToList(DisplayTextsType displayTexts)
        {
            if (displayTexts == null)
            {
                throw new ArgumentNullException(nameof(displayTexts));
            }

            // Both ids are cast to ushort to fit the two-byte fields of the table file.
            return displayTexts.DisplayTexts.Select(displayText => new ObjectIdToTextId
            {
                ObjectId = (ushort) displayText.ObjectId,
                TextId = (ushort) displayText.TextId
            }).ToList();
        }

        private DisplayTextsType GetStatusFile()
        {
            return XmlFileSerializer.DeserializeFile<DisplayTextsType>(_filename);
        }
    }
}
