/*
 * Groups one root ERP article with the articles attached below it and runs bulk reads over that
 * group. The constructor puts the parent first in AllArticles, followed by the children in the
 * order given. The read methods await each article's own async loader one at a time, then return
 * only the articles or lifecycle events whose loaded data is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public class ERPArticleTree
    {
        /// <summary>
        /// Holds the text "DisplayName", which matches the name of the DisplayName property.
        /// </summary>
        public const string DISPLAY_NAME_NAME = "DisplayName";

        public string SerialNumber { get; }
        public string DisplayName { get; }
        public List<ERPArticle> AllArticles { get; set; }
        public ERPArticle Parent { get; }

        /// <summary>
        /// The parent must be non-null, because its SerialNumber and OrderPosition are read here,
        /// and AddRange throws on a null children collection.
        /// </summary>
        public ERPArticleTree(ERPArticle parent, IReadOnlyCollection<ERPArticle> children)
        {
            this.Parent = parent;
            this.SerialNumber = parent.SerialNumber;
            // For example, position "10", article "Pump" and serial "12345" give "10 | Pump |
            // 12345".
            this.DisplayName = parent.OrderPosition.PositionNumber + " | " + parent.ArticleName + " | " + parent.SerialNumber;
            this.AllArticles = new List<ERPArticle>();
            this.AllArticles.Add(parent);
            AllArticles.AddRange(children);
        }

        /// <summary>
        /// Builds a new list, so callers can change the result without altering AllArticles.
        /// </summary>
        public List<ERPArticle> GetArticlesWithMeasureValues()
        {
            List<ERPArticle> withMeasureValues = new List<ERPArticle>();
            withMeasureValues.AddRange(AllArticles.Where((x) => x.HasValidMeasureValues));
            return withMeasureValues;
        }

        /// <summary>
        /// With onlyParent set, only the parent is read, and it is returned even if its transformed
        /// characteristics come back empty; a null Parent gives an empty list.
        /// </summary>
        public async Task<List<ERPArticle>> ReadAndGetTransformedCurrent(bool onlyParent)
        {
            if(onlyParent)
            {
                if(Parent != null)
                {
                    await Parent.ReadCharacteristicsCurrentTransformedAsync();
                    return new List<ERPArticle>() { Parent };
                }
                return new List<ERPArticle>();
            }

            // ToList fixes the set once, so the same articles are both read and then filtered.
            List<ERPArticle> configArticles = AllArticles.Where(x => x.IsConfigurable).ToList();

            foreach (ERPArticle current in configArticles)
            {
                await current.ReadCharacteristicsCurrentTransformedAsync();
            }

            // Keeps only articles whose current transformed characteristics are non-empty after
            // the read.
            return configArticles.Where((x) => x.ArticleCharacteristicsCurrentTransformed.Any()).ToList();
        }

        /// <summary>
        /// Mirrors ReadAndGetTransformedCurrent but uses the delivery characteristics.
        /// </summary>
        public async Task<List<ERPArticle>> ReadAndGetTransformedDelivery(bool onlyParent)
        {
            if (onlyParent)
            {
                if (Parent != null)
                {
                    await Parent.ReadCharacteristicsDeliveryTransformedAsync();
                    return new List<ERPArticle>() { Parent };
                }
                return new List<ERPArticle>();
            }

            List<ERPArticle> configArticles = AllArticles.Where(x => x.IsConfigurable).ToList();

            foreach (ERPArticle current in configArticles)
            {
                await current.ReadCharacteristicsDeliveryTransformedAsync();
            }

            return configArticles.Where((x) => x.ArticleCharacteristicsDeliveryTransformed.Any()).ToList();
        }

        /// <summary>
        /// ConfigParameter keeps events that have config values, and MeasureValues keeps events
        /// that have measure values, but only for articles with HasValidMeasureValues. Any other
        /// value type keeps every event without reading its values.
        /// </summary>
        public async Task<List<ERPLifecycleEvent>> ReadAndGetAllLifeCycleEvents(ERPValueType valueTypeToDownload)
        {
            // ReadLifecycleEventsAsync runs on every article before the second loop reads
            // article.LifecycleEvents.
            foreach (ERPArticle current in AllArticles)
            {
                await current.ReadLifecycleEventsAsync();
            }

            var lifeCycleEvents = new List<ERPLifecycleEvent>();

            foreach (var article in AllArticles)
            {
                foreach (var lifecycleEvent in article.LifecycleEvents)
                {
                    if (valueTypeToDownload == ERPValueType.ConfigParameter)
                    {
                        await lifecycleEvent.ReadConfigParamValues();
                        // Comparing with == true counts a null list the same as an empty one.
                        if (lifecycleEvent.ConfigParamValues?.Any() == true)
                        {
                            lifeCycleEvents.Add(lifecycleEvent);
                        }
                    }
                    else if (valueTypeToDownload == ERPValueType.MeasureValues)
                    {
                        // Events of articles without valid measure values are skipped without
                        // calling the provider.
                        if (article.HasValidMeasureValues)
                        {
                            await lifecycleEvent.ReadMeasureValues();
                            if (lifecycleEvent.MeasureValues?.Any() == true)
                            {
                                lifeCycleEvents.Add(lifecycleEvent);
                            }
                        }
                    }
                    else
                    {
                        lifeCycleEvents.Add(lifecycleEvent);
                    }
                }

            }

            return lifeCycleEvents;
        }

        /// <summary>
        /// Uses exact, case-sensitive string equality against the serial numbers of every article
        /// in the tree, the parent included.
        /// </summary>
        public Boolean ContainsSerialNumber(String serialOrOrderNumber)
        {
            return AllArticles.Any(x => x.SerialNumber == serialOrOrderNumber);
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
