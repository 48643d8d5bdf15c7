/*
 * A journal collection that keeps the newest entry first, because every add inserts at index 0.
 */
using System.Collections.ObjectModel;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

namespace Alrinia.FX.App.CDT2.Ui.Journal {
    public class JournalItems : ObservableCollection<JournalItem> {
        /// <summary>
        /// This hides Add instead of overriding it, so a call made through an
        /// ObservableCollection&lt;JournalItem&gt; or interface reference reaches the base Add,
        /// which appends at the end.
        /// </summary>
        public new void Add(JournalItem item)
        {
            Insert(0, item);
        }

        public void AddMessage(string message, object tag = null)
        {
            Insert(0, new JournalItem(MessageType.Info, message) { Tag = tag });
        }

        public void AddWarning(string warning, object tag = null)
        {
            Insert(0, new JournalItem(MessageType.Warning, warning) { Tag = tag });
        }

        public void AddError(string error, object tag = null)
        {
            Insert(0, new JournalItem(MessageType.Error, error) { Tag = tag });
        }
    }
}
