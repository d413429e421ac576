namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
    using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;

    using Microsoft.Win32;

    /// <summary>
    /// Wrapper for windows registry. The facade is used by the add-in for global configuration occurred outside the Excel instance.
    /// </summary>
    public class WindowsRegistryFacade : IRegistryFacade
    {
        /// <summary>
        /// Write the value to the registry
        /// </summary>
        /// <typeparam name="T">Type of the value to store</typeparam>
        /// <param name="key">Registry key to write</param>
        /// <param name="name">Value name</param>
        /// <param name="value">Value to store</param>
        public void Write<T>(string key, string name, T value)
        {
            // Value is checked too, because the registry cannot store null.
            if (key == null || name == null || value == null)
            {
                // ReSharper disable NotResolvedInText
                throw new AddinRegistryException("##D## Incorrect use of API. None of the parameters can be null");
            }

            try
            {
                // Any registry or conversion failure reaches the caller as AddinRegistryException,
                // keeping the inner exception.
                this.WriteValueToRegistry(key, name, value);
            }
            catch (Exception e)
            {
                throw new AddinRegistryException(e.Message, e);
            }
        }

        /// <summary>
        /// Funcion that writes to the registry
        /// </summary>
        /// <typeparam name="T">Type of the value to store</typeparam>
        /// <param name="key">Registry key to write</param>
        /// <param name="name">Value name</param>
        /// <param name="value">Value to store</param>
        private void WriteValueToRegistry<T>(string key, string name, T value)
        {
            // An empty key writes the value directly under HKEY_CURRENT_USER rather than in a
            // subkey.
            if (key == string.Empty)
            {
                Registry.CurrentUser.SetValue(name, value);
            }
            else
            {
                // The key is dot-separated; each part becomes one nested subkey, created when
                // missing.
                using (var lastKey = this.GetLastKey(key))
                {
                    lastKey.SetValue(name, value);
                }
            }
        }

        /// <summary>
        /// Gets the last subkey in the list of subKeys in the registry
        /// </summary>
        /// <param name="key">Registry key</param>
        /// <returns>Registry sub key</returns>
        private RegistryKey GetLastKey(string key)
        {
            // "A.B.C" yields the subkey path A\B\C under HKEY_CURRENT_USER; a part left empty by a
            // leading, trailing or doubled dot is passed to CreateSubKey as it stands.
            var keyArray = key.Split('.');
            var subKeys = new Queue<string>(keyArray);

            return this.GetNextKey(subKeys, Registry.CurrentUser);
        }
        
        /// <summary>
        /// Create Registry SubKeys if it does not exist
        /// </summary>
        /// <param name="subKeys">Registry sub key to write</param>
        /// <param name="currentKey">Current Registry Key</param>
        /// <returns>Registry sub key</returns>
        private RegistryKey GetNextKey(Queue<string> subKeys, RegistryKey currentKey)
        {
            // Recursion ends with the last part, so the queue must hold at least one name;
            // GetLastKey always passes at least one because Split never returns an empty array.
            var key = subKeys.Dequeue();

            if (subKeys.Count > 0)
            {
                // Intermediate keys are created, not only opened, so a read also creates the path
                // it looks in.
                using (var nextKey = currentKey.CreateSubKey(key))
                {
                    return this.GetNextKey(subKeys, nextKey);
                }
            }

            return currentKey.CreateSubKey(key);
        }
        
        /// <summary>
        /// Read the value from the registry
        /// </summary>
        /// <typeparam name="T">Type of the value to read</typeparam>
        /// <param name="key">Registry key to write</param>
        /// <param name="name">Value name</param>
        /// <returns>Valure from the registry</returns>
        public T Read<T>(string key, string name)
        {
            if (key == null || name == null)
            {
                throw new AddinRegistryException("##D## Incorrect use of API. None of the parameters can be null");
            }

            try
            {
                object value = ReadKeyFromRegistry(key, name);

                // A missing value comes back as null; ChangeType turns null into null for
                // reference types and throws for value types, which surfaces as
                // AddinRegistryException.
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch (Exception e)
            {
                throw new AddinRegistryException(e.Message, e);
            }
        }
        
        /// <summary>
        /// Funcion that read the registry
        /// </summary>
        /// <param name="key">Registry key to write</param>
        /// <param name="name">Value name</param>
        /// <returns>object of the value from the registry</returns>
        private object ReadKeyFromRegistry(string key, string name)
        {
            object value = null;
            if (key == string.Empty)
            {
                value = Registry.CurrentUser.GetValue(name);
            }
            else
            {
                using (var lastKey = this.GetLastKey(key))
                {
                    value = lastKey.GetValue(name);
                }
            }

            return value;
        }

        /// <summary>
        /// Check if the given key exist in registry
        /// </summary>
        /// <param name="key">Registry key</param>
        /// <param name="name">Value name</param>
        /// <returns>True if the key exist false if not</returns>
        public bool KeyExists(string key, string name)
        {
            if (key == null || name == null)
            {
                throw new AddinRegistryException("##D## Incorrect use of API. None of the parameters can be null");
            }

            // Read<object> returns the raw value, so any stored value, even an empty string,
            // counts as existing.
            var value = this.Read<object>(key, name);

            return value != null;
        }
    }
}
