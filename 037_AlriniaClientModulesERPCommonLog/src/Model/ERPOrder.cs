/*
 * Holds an ERP order whose Positions are assigned from within the assembly. The order merges the
 * articles of all positions and builds ERPArticleTree groups from the configurable ones. Positions
 * must be set before ReadAllArticlesAsync or either tree method runs. The tree builder follows
 * each article's AttachedToSerialNumber link upward to find a root, then groups the chain under
 * that root.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using MoreLinq;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public class ERPOrder
    {
        public string OrderNumber { get; }
        /// <summary>
        /// int.Parse throws when OrderNumber is not a plain integer.
        /// </summary>
        public int OrderNumberAsInt => int.Parse(this.OrderNumber);
        public IList<ERPOrderPosition> Positions { get; internal set; }
        public IReadOnlyList<KeyValueString> HeaderFields { get; internal set; }
        public IEnumerable<ERPArticle> AllArticles { get; private set; }

        public ERPOrder(string orderNumber)
        {
            this.OrderNumber = orderNumber;
        }

        public async Task ReadAllArticlesAsync()
        {
            foreach (var position in this.Positions)
            {
                await position.ReadArticlesAsync();
            }

            // DistinctBy keeps the first article seen for each serial number across all positions.
            // The result is a lazy sequence, so it is evaluated again on every enumeration.
            this.AllArticles = this.Positions.SelectMany(x => x.Articles).DistinctBy(x => x.SerialNumber);
        }

        public List<ERPOrderPosition> GetConfigurablePositions()
        {
            var positions = this.Positions;
            // Returns null, not an empty list, when Positions has not been set.
            return positions?.Where(x => x.IsConfigurable).ToList();
        }

        public virtual async Task<List<ERPArticleTree>> GetArticlesConfigurableAsync()
        {
            // Passing true stops the upward walk at a parent whose ArticleType differs from the
            // child's.
            return await this.GetDeliveryArticlesWithChildren(true);
        }

        public async Task<List<ERPArticleTree>> GetArticlesWithValidMeasureValuesAsync()
        {
            var articleTrees= await this.GetDeliveryArticlesWithChildren(false);
            // Keeps only trees in which at least one article has valid measure values.
            return articleTrees.Where(x => x.GetArticlesWithMeasureValues().Any()).ToList();
        }
        
        private async Task<List<ERPArticleTree>> GetDeliveryArticlesWithChildren(bool deliveryOnlyConfigurable)
        {
            await ReadAllArticlesAsync();

            var articlesConfigurable = AllArticles.Where(x => x.IsConfigurable).ToList();

            // Selects the lowest ends of chains: attached configurable articles to which no
            // configurable article is attached. If A has no link, B is attached to A and C is
            // attached to B, only C is selected.
            var partChildren = articlesConfigurable.Where(x => !string.IsNullOrWhiteSpace(x.AttachedToSerialNumber) && articlesConfigurable.All(y => x.SerialNumber != y.AttachedToSerialNumber)).ToList();

            List<ERPArticleTree> articleTrees = new List<ERPArticleTree>();

            foreach (var partChild in partChildren)
            {
                // In that example the walk from C yields root A and the list [B, C], so the tree
                // holds A, B, C.
                var articleList = FindBaseArticleForPartChild(partChild, out var rootArticle);
                articleTrees.Add(new ERPArticleTree(rootArticle, articleList));
            }

            // Unattached configurable articles that are not already in a tree each get a tree of
            // their own; A is skipped here because it is already in one.
            articleTrees.AddRange(articlesConfigurable.Where(x => string.IsNullOrWhiteSpace(x.AttachedToSerialNumber) && articleTrees.All(y=>y.AllArticles.All(z=>z.SerialNumber != x.SerialNumber))).Select((x) => new ERPArticleTree(x, new List<ERPArticle>())));

            return articleTrees;

            // Recursion stops at an article with no link, at a link not found among all articles,
            // or at a type mismatch when that check is on; the article reached there becomes the
            // root and adds nothing to the list. Otherwise the method recurses first and then
            // appends, so the list runs from just below the root down to the starting article. The
            // lookup searches all articles, so a non-configurable article can become the root.
            List<ERPArticle> FindBaseArticleForPartChild(ERPArticle partChild, out ERPArticle rootArticle)
            {
                if(string.IsNullOrWhiteSpace(partChild.AttachedToSerialNumber))
                {
                    rootArticle = partChild;
                    return new List<ERPArticle>();
                }
                
                var result = new List<ERPArticle>();

                var nextUpArticle = this.AllArticles.FirstOrDefault(x => x.SerialNumber == partChild.AttachedToSerialNumber);

                if (nextUpArticle == null || (deliveryOnlyConfigurable && nextUpArticle.ArticleType != partChild.ArticleType))
                {
                    rootArticle = partChild;
                    return result;
                }

                result.AddRange(FindBaseArticleForPartChild(nextUpArticle,out var rootArticleTemp));
                result.Add(partChild);
                rootArticle = rootArticleTemp;
                return result;
            }
        }
    }
}
