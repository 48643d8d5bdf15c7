/*
 * Keeps per-name hide flags for an input and an output list of bit items, plus per-name layout
 * numbers, and turns all of it into one string in SettingValue and back. UpdateByHiddenImages
 * reads each item's ShadowHidden into a 1/0 byte array stored under the name.
 * UpdateByHiddenFilters writes the stored bytes back onto ShadowHidden, and UpdateImagesVisibility
 * then turns ShadowHidden or an explicit bool list into each item's hidden state. WriteToSetting
 * walks the input dictionary and looks up the output one by the same key, so the two dictionaries
 * must stay paired by name. ReadFromSetting rebuilds every dictionary from scratch.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common
{
    public class HiddenFilter
    {
        /// <summary>
        /// Holds records joined by '#', each
        /// "name;outputBytes;inputBytes;configIndex;outImageHeight;outImageWidth;journalHeight",
        /// with bytes in BitConverter's hyphenated hex; a null value makes ReadFromSetting throw at
        /// Split.
        /// </summary>
        public string SettingValue;

        /// <summary>
        /// One byte per bit item, indexed like the item list, and any nonzero byte means hidden;
        /// every method that adds a name here also adds it to InputHiddenFilters.
        /// </summary>
        public Dictionary<string, byte[]> OutputHiddenFilters = new Dictionary<string, byte[]>();
        public Dictionary<string, byte[]> InputHiddenFilters = new Dictionary<string, byte[]>();
        /// <summary>
        /// These four dictionaries use the same name keys as the filters, but WriteToSetting only
        /// emits names that have an input filter.
        /// </summary>
        public Dictionary<string, int> ModuleConfigs = new Dictionary<string, int>();
        public Dictionary<string, int> OutImagesHeight = new Dictionary<string, int>();
        public Dictionary<string, int> OutImagesWidth = new Dictionary<string, int>();
        public Dictionary<string, int> JournalsHeight = new Dictionary<string, int>();

        /// <summary>
        /// Input or Output Parameter where changed
        /// </summary>
        /// <param name="name"></param>
        /// <param name="imageInItems"></param>
        /// <param name="imageOutItems"></param>
        public void UpdateByHiddenFilters(string name, IEnumerable<UIntXViewModel> imageInItems, IEnumerable<UIntXViewModel> imageOutItems)
        {
            // Materialized once so that GetHiddenFilter's Count() and the indexed loop in
            // UpdateByHiddenFilter see the same items without enumerating the source twice.
            var imageInItemsList = imageInItems.ToList();
            var imageOutItemsList = imageOutItems.ToList();

            // An unknown name first gets a zero-filled array sized to the current item count and
            // stored, so on first use every item's ShadowHidden becomes false.
            UpdateByHiddenFilter(GetHiddenFilter(InputHiddenFilters, name, imageInItemsList), imageInItemsList);
            UpdateByHiddenFilter(GetHiddenFilter(OutputHiddenFilters, name, imageOutItemsList), imageOutItemsList);
        }

        /// <summary>
        /// New Selected Device Changed
        /// </summary>
        /// <param name="name"></param>
        /// <param name="imageInItems"></param>
        /// <param name="imageOutItems"></param>
        public void UpdateByHiddenImages(string name, IEnumerable<UIntXViewModel> imageInItems, IEnumerable<UIntXViewModel> imageOutItems)
        {
            var imageInItemsList = imageInItems.ToList();
            var imageOutItemsList = imageOutItems.ToList();

            // Replaces any stored array outright, so the stored length always follows the current
            // item count.
            SetHiddenFilter(InputHiddenFilters, name, UpdateByHiddenImage(imageInItemsList));
            SetHiddenFilter(OutputHiddenFilters, name, UpdateByHiddenImage(imageOutItemsList));
        }

        /// <summary>
        /// Update Filters Visibility
        /// </summary>
        /// <param name="imageInItems"></param>
        /// <param name="imageOutItems"></param>
        public void UpdateImagesVisibility(IEnumerable<UIntXViewModel> imageInItems, IEnumerable<UIntXViewModel> imageOutItems, bool isFilterActiv, bool[]? inHiddenList = null, bool[]? outHiddenList = null)
        {
            // On each side, a supplied bool list overrides isFilterActiv and the items'
            // ShadowHidden flags.
            UpdateImageVisibility(imageInItems, isFilterActiv, inHiddenList);
            UpdateImageVisibility(imageOutItems, isFilterActiv, outHiddenList);
        }

        public void UpdateModuleConfig(string name, ref int configIndex, ref int journalHeight, ref int outImageHeight, ref int outImageWidth)
        {
            // Stored values override only the names that are known; otherwise the caller's
            // incoming values stay, and all four are then passed through ValueHelper.ToInt.
            if (ModuleConfigs.ContainsKey(name))
                configIndex = ModuleConfigs[name];
            if (OutImagesHeight.ContainsKey(name))
                outImageHeight = OutImagesHeight[name];
            if (OutImagesWidth.ContainsKey(name))
                outImageWidth = OutImagesWidth[name];
            if (JournalsHeight.ContainsKey(name))
                journalHeight = JournalsHeight[name];

            outImageHeight = ValueHelper.ToInt(outImageHeight, 200, false, 50, 5000);
            outImageWidth = ValueHelper.ToInt(outImageWidth, 200, false, 50, 5000);
            journalHeight = ValueHelper.ToInt(journalHeight, 150, false, 50, 5000);
            configIndex = ValueHelper.ToInt(configIndex, -1, false, -1, 99);
        }

        public void StoreModuleConfig(string name, int configIndex, int journalHeight, int outImageHeight, int outImageWidth)
        {
            // All four values are stored under the name through the indexer, so existing entries
            // are overwritten and the hide filters are left untouched.
            configIndex = ValueHelper.ToInt(configIndex, -1, false, -1, 999);
            outImageHeight = ValueHelper.ToInt(outImageHeight, 200, false, 50, 5000);
            outImageWidth = ValueHelper.ToInt(outImageWidth, 200, false, 50, 5000);
            journalHeight = ValueHelper.ToInt(journalHeight, 150, false, 50, 5000);

            ModuleConfigs[name] = configIndex;
            OutImagesHeight[name] = outImageHeight;
            OutImagesWidth[name] = outImageWidth;
            JournalsHeight[name] = journalHeight;
        }

        public void WriteToSetting()
        {
            var stringBuilder = new System.Text.StringBuilder();

            foreach (var inputHiddenFilter in InputHiddenFilters)
            {
                // The indexer throws KeyNotFoundException if a name has an input filter but no
                // output filter.
                var outputHiddenFilter = OutputHiddenFilters[inputHiddenFilter.Key];

                // These fallbacks (-1, 200, 200, 150) match the defaults ReadFromSetting uses for
                // missing fields.
                var moduleConfig = ModuleConfigs.ContainsKey(inputHiddenFilter.Key)
                    ? ModuleConfigs[inputHiddenFilter.Key]
                    : -1;
                var outImageHeight = OutImagesHeight.ContainsKey(inputHiddenFilter.Key)
                    ? OutImagesHeight[inputHiddenFilter.Key]
                    : 200;
                var outImageWidth = OutImagesWidth.ContainsKey(inputHiddenFilter.Key)
                    ? OutImagesWidth[inputHiddenFilter.Key]
                    : 200;
                var journalHeight = JournalsHeight.ContainsKey(inputHiddenFilter.Key)
                    ? JournalsHeight[inputHiddenFilter.Key]
                    : 150;

                outImageHeight = ValueHelper.ToInt(outImageHeight, 200, false, 50, 5000);
                outImageWidth = ValueHelper.ToInt(outImageWidth, 200, false, 50, 5000);
                journalHeight = ValueHelper.ToInt(journalHeight, 150, false, 50, 5000);

                // Example: name "A", output {1,0}, input {0,1,1}, config 2 and default sizes give
                // "A;01-00;00-01-01;2;200;200;150"; output comes before input here and in
                // ReadFromSetting.
                var value = $"{inputHiddenFilter.Key};{System.BitConverter.ToString(outputHiddenFilter)};{System.BitConverter.ToString(inputHiddenFilter.Value)};{moduleConfig};{outImageHeight};{outImageWidth};{journalHeight}";
                // '#' goes only between records, so no filters at all produce an empty
                // SettingValue.
                if (stringBuilder.Length > 0)
                    stringBuilder.Append("#");
                stringBuilder.Append(value);
            }

            SettingValue = stringBuilder.ToString();
        }

        public void ReadFromSetting()
        {
            // Everything is cleared first, so names missing from the string do not survive, and
            // the Add calls below start empty.
            InputHiddenFilters.Clear();
            OutputHiddenFilters.Clear();
            ModuleConfigs.Clear();
            OutImagesHeight.Clear();
            OutImagesWidth.Clear();
            JournalsHeight.Clear();

            // An empty SettingValue splits into one empty record, which the length check below
            // skips.
            var filters = SettingValue.Split('#');
            foreach(var filter in filters)
            {
                var filterParts = filter.Split(';');
                // A record needs at least the name and both byte lists; records with three to six
                // fields still load, and ToInt or the literal defaults fill in the absent values.
                if (filterParts.Length < 3)
                    continue;

                var name = filterParts[0].Trim();
                var outputHiddenFilter = ValueHelper.ToByteArray(filterParts[1].Trim());
                var inputHiddenFilter = ValueHelper.ToByteArray(filterParts[2].Trim());
                var moduleConfig = filterParts.Length > 3 ? ValueHelper.ToInt(filterParts[3], -1, false, 0, 0) : -1;
                var outImageHeight = filterParts.Length > 4 ? ValueHelper.ToInt(filterParts[4], 200, false, 50, 5000) : 200;
                var outImageWidth = filterParts.Length > 5 ? ValueHelper.ToInt(filterParts[5], 200, false, 50, 5000) : 200;
                var journalHeight = filterParts.Length > 6 ? ValueHelper.ToInt(filterParts[6], 150, false, 50, 5000) : 150;

                // Dictionary.Add throws ArgumentException if the same name appears in two records.
                OutputHiddenFilters.Add(name, outputHiddenFilter);
                InputHiddenFilters.Add(name, inputHiddenFilter);
                ModuleConfigs.Add(name, moduleConfig);
                OutImagesHeight.Add(name, outImageHeight);
                OutImagesWidth.Add(name, outImageWidth);
                JournalsHeight.Add(name, journalHeight);
            }
        }

        /// <summary>
        /// Update IHM Filter of bit items
        /// </summary>
        private void UpdateByHiddenFilter(byte[] hiddenFilter, IEnumerable<UIntXViewModel> imageItems)
        {
            // A null item sequence leaves everything unchanged.
            if (imageItems == null)
                return;

            var imageItemsList = imageItems.ToList();
            if (hiddenFilter != null)
            {
                // The loop runs over the filter, not the items. Example: filter {1,0,1} with two
                // items hides item 0, shows item 1 and ignores byte 2, while items past the
                // filter's end keep their current ShadowHidden.
                for (var i = 0; i < hiddenFilter.Length; i++)
                {
                    if (i >= imageItemsList.Count) continue;
                    imageItemsList[i].ShadowHidden = hiddenFilter[i] > 0;
                }
            }
        }

        /// <summary>
        /// Update Filter by IHM checkbox
        /// </summary>
        private byte[] UpdateByHiddenImage(IEnumerable<UIntXViewModel> imageItems)
        {
            // With no items, an empty array is stored, and applying it later changes no item.
            if (imageItems == null)
                return new byte[0];

            var imageItemsList = imageItems.ToList();

            var hiddenList = new byte[imageItemsList.Count];
            for (var i = 0; i < hiddenList.Length; i++)
                hiddenList[i] = (byte)(imageItemsList[i].ShadowHidden ? 1 : 0);
            return hiddenList;
        }

        /// <summary>
        /// Update Visiblity of Bit items
        /// </summary>
        /// <param name="imageItems"></param>
        /// <param name="isFilterActiv"></param>
        private void UpdateImageVisibility(IEnumerable<UIntXViewModel> imageItems, bool isFilterActiv, bool[]? hiddenList = null)
        {
            if (imageItems == null)
                return;

            // With a list supplied, isFilterActiv and ShadowHidden are ignored for every item.
            var isHiddenList = hiddenList != null;
            var imageArray = imageItems.ToArray();

            for (var i = 0; i < imageArray.Length; i++)
            {
                var item = imageArray[i];
                var hidden = false;
                if (isHiddenList)
                {
                    // Items beyond the end of the supplied list are shown.
                    if (i < hiddenList!.Length)
                        hidden = hiddenList[i];
                }
                else
                {
                    // With no list, an item is hidden only while the filter is active and its
                    // ShadowHidden flag is set, so an inactive filter shows every item.
                    hidden = isFilterActiv && item.ShadowHidden;
                }

                item.SetHiddenWithoutEvent(hidden);
            }
        }

        private byte[] GetHiddenFilter(Dictionary<string, byte[]> filters, string name, IEnumerable<UIntXViewModel> imageItems)
        {
            // The new zero-filled array is stored, so later calls reuse it even if the item count
            // changes; a null name makes ContainsKey throw.
            if (!filters.ContainsKey(name))
                filters.Add(name, new byte[imageItems.Count()]);

            return filters[name];
        }

        private void SetHiddenFilter(Dictionary<string, byte[]> filters, string name, byte[] filter)
        {
            filters[name] = filter;
        }
    }
}
