/*
 * Builds a CollectionViewDefinitionFile from a parsed collection view definition. Views are walked
 * in ascending Id order, and each view with elements becomes a ViewList of entries, also sorted by
 * Id. Each entry's type comes from the element's type, its buffer length from the matching size
 * provider, and its object id from a name converter. A definition with no View collection yields
 * null, and any bad element throws ArgumentException, so no partial file is returned.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.CollectionView.Xsd;
using System;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.CollectionView
{
    public class CollectionViewDefinitionFileFactory
    {
        private readonly CollectionViewDefinition _definitionFile;
        /// <summary>
        /// Fixed slot value put on every ViewList that Create builds.
        /// </summary>
        private const ushort Slot = 254;
        private readonly IParameterSizeInfoProvider _parameterSizeInfoProvider;
        private readonly IProcDataSizeInfoProvider _procDataSizeInfoProvider;
        /// <summary>
        /// Element type value that is forced to entry type 0 (parameter) instead of being
        /// decremented like the other types.
        /// </summary>
        private const ushort Kommandoparameter = 4;

        public CollectionViewDefinitionFileFactory(CollectionViewDefinition definitionFile, IParameterSizeInfoProvider parameterSizeInfoProvider, IProcDataSizeInfoProvider procDataSizeInfoProvider)
        {
            if (definitionFile == null)
            {
                throw new ArgumentNullException(nameof(definitionFile));
            }
            if (parameterSizeInfoProvider == null)
            {
                throw new ArgumentNullException(nameof(parameterSizeInfoProvider));
            }
            if (procDataSizeInfoProvider == null)
            {
                throw new ArgumentNullException(nameof(procDataSizeInfoProvider));
            }
            _definitionFile = definitionFile;
            _parameterSizeInfoProvider = parameterSizeInfoProvider;
            _procDataSizeInfoProvider = procDataSizeInfoProvider;
        }

        public CollectionViewDefinitionFile Create()
        {
            if (_definitionFile.View == null)
            {
                return null;
            }

            var collectionViewDefinitionFile = new CollectionViewDefinitionFile
            {
                Version = VersionHelper.ParseVersion(_definitionFile.Version)
            };

            // The parameter and process data ids go through different converters, chosen by the
            // entry type below.
            DoorsIdConverter parameterNameConverter = new ParameterNameConverter();
            DoorsIdConverter procDataNameConverter = new ProcDataNameConverter();

            // sort the lists by index
            foreach (var view in _definitionFile.View.OrderBy(x => x.Id))
            {
                if (view.Element != null)
                {
                    // The list index is the view's own Id, so gaps in view ids carry over
                    // unchanged.
                    var viewList = new ViewList { Slot = Slot, Index = view.Id };

                    // sort the entries by index
                    foreach (var element in view.Element.OrderBy(x => x.Id))
                    {
                        var entry = new Entry { Index = element.Id };

                        // type 0: parameter, type 1: proc data
                        if (element.Type == Kommandoparameter) // element of type Kommandoparameter shall be of type parameter and not proc data
                        {
                            entry.Type = 0;
                        }
                        else if (element.Type - 1 < 0)
                        {
                            throw new ArgumentException($"invalid type of collection view list entry / view id {view.Id}, element id {element.Id}");
                        }
                        else
                        {
                            // The subtraction has already been checked to be non-negative, so the
                            // ushort cast cannot wrap.
                            entry.Type = (ushort)(element.Type - 1);
                        }

                        switch (entry.Type)
                        {
                            case 0:

                                if (string.IsNullOrEmpty(element.ObjectId))
                                {
                                    throw new ArgumentException($"Collection View Definition / view id {view.Id}, element id {element.Id} / parameter id is missing");
                                }

                                // The size is looked up with the unconverted id, and only the
                                // stored ObjectId uses the converted name.
                                entry.LenInBuffer = _parameterSizeInfoProvider.GetParameterSize(element.ObjectId);
                                entry.ObjectId = parameterNameConverter.ConvertToAc2Name(element.ObjectId);

                                break;
                            case 1:

                                if (string.IsNullOrEmpty(element.ObjectId))
                                {
                                    throw new ArgumentException($"Collection View Definition / view id {view.Id}, element id {element.Id} / process data id is missing");
                                }

                                // Same handling as the parameter case, but it uses the process
                                // data size provider and converter.
                                entry.LenInBuffer = _procDataSizeInfoProvider.GetProcDataSize(element.ObjectId);
                                entry.ObjectId = procDataNameConverter.ConvertToAc2Name(element.ObjectId);
                                break;
                            default:
                                throw new ArgumentException("unknown type in collection view definition");
                        }

                        // Entries are added in ascending element Id order because the loop sorts
                        // them.
                        viewList.AddEntry(entry);
                    }
                    // Views whose Element is null get no ViewList at all, rather than an empty
                    // one.
                    collectionViewDefinitionFile.AddViewList(viewList);
                }
            }
            return collectionViewDefinitionFile;
        }
    }
}
