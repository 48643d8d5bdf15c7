/*
 * Keeps SettingBase items in a list and looks them up by Name, with typed access through
 * Setting<T> and a reset of every item to its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Common.Service.Renlanix.Setting
{
    /// <summary>
    /// Contains a collection of SettingBase or Setting items and is used to access all common settings.
    /// </summary>
    public class Settings : ISettings
    {
        public IList<SettingBase> Items { get; set; }

        public Settings()
        {
            Items = new List<SettingBase>();
        }

        public void Add<T>(Setting<T> setting)
        {
            Items.Add(setting);
        }

        public SettingBase Get(string name)
        {
            // Single throws InvalidOperationException when no item, or more than one item, has the
            // name.
            return Items.Single(x => x.Name == name);
        }
        
        public Setting<T> Get<T>(string name)
        {
            // Returns null when the named item is not a Setting<T> of exactly this T, and Set<T>
            // then throws NullReferenceException.
            return Get(name) as Setting<T>;
        }

        public void Set<T>(string name, T value)
        {
            Get<T>(name).Value = value;
        }

        public void SetToDefault()
        {
            foreach (var item in Items)
            {
                item.Value = item.DefaultValue;
            }
        }

        public bool Contains(string name)
        {
            // Relies on the exception from Get, so a duplicated name also reports false.
            try
            {
                Get(name);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public SettingBase[] GetAll()
        {
            return Items.ToArray();
        }

        public void Clear()
        {
            Items.Clear();
        }
    }
}
