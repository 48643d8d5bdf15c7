/*
 * Keeps an ordered list of ConnectionSetting entries and finds them by exact name match. Set and
 * Contains both go through Get, so they follow its lookup rules.
 */
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class ConnectionSettings : IConnectionSettings
    {
        private readonly IList<ConnectionSetting> _commParameters;

        public ConnectionSettings()
        {
            _commParameters = new List<ConnectionSetting>();
        }

        public void Add(ConnectionSetting setting)
        {
            _commParameters.Add(setting);
        }

        public ConnectionSetting Get(string name)
        {
            // Single throws InvalidOperationException when no entry has the name, or when more
            // than one has it. Add does not reject duplicate names, and a duplicated name makes
            // Get and Set throw.
            return _commParameters.Single(x => x.Name == name);
        }

        public void Set(string name, object value)
        {
            Get(name).Value = value;
        }

        public bool Contains(string name)
        {
            try
            {
                // Any exception from Get becomes false here, so a name held by two entries also
                // reports false.
                return Get(name) != null;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public ConnectionSetting[] GetAll()
        {
            // ToArray returns a snapshot, so a later Add or Clear does not change the returned
            // array.
            return _commParameters.ToArray();
        }

        public void Clear()
        {
            _commParameters.Clear();
        }
    }
}
