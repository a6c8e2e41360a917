/*
 * Reads and writes settings as named values under one registry key, in the machine or the user
 * hive. Subclasses implement Save and Load through the protected helpers.
 */
using Microsoft.Win32;

namespace com.bratanix
{
    public abstract class ParamsBase
    {
        protected ParamsBase(bool localmachine, string key)
        {
            UsesLocalMachine = localmachine;
            RegistryString = key;
        }

        protected bool UsesLocalMachine { get; }

        protected string RegistryString { get; }

        public abstract void Save();
        public abstract void Load();
        public abstract object Clone();

        /// <summary>
        /// Full path, such as HKEY_CURRENT_USER\Software\ESEND, in the form that Registry.GetValue
        /// and SetValue take.
        /// </summary>
        private string KeyName
        {
            get { return (UsesLocalMachine ? Registry.LocalMachine : Registry.CurrentUser).Name + @"\" + RegistryString; }
        }

        protected void SaveValue(string name, object value)
        {
            Registry.SetValue(KeyName, name, value);
        }

        protected string LoadString(string name, string def)
        {
            // A missing key makes GetValue return null, so the ?? also falls back to def.
            return (string)(Registry.GetValue(KeyName, name, def) ?? def);
        }

        protected int LoadInt(string name, int def)
        {
            return (int)(Registry.GetValue(KeyName, name, def) ?? def);
        }
    }
}
