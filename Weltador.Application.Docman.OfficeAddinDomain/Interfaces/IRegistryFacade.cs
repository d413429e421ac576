namespace Weltador.Application.Docman.OfficeAddinDomain.Interfaces
{
    /// <summary>
    /// Registry facade for windows registry
    /// </summary>
    public interface IRegistryFacade
    {
        /// <summary>
        /// The write.
        /// </summary>
        /// <param name="key">
        /// The key.
        /// </param>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <typeparam name="T">
        /// Type of the value to store
        /// </typeparam>
        void Write<T>(string key, string name, T value);

        /// <summary>
        /// Read the value from the registry
        /// </summary>
        /// <param name="key">Registry key to write</param>
        /// <param name="name">Value name</param>
        /// <typeparam name="T">Type of the value to read</typeparam>
        /// <returns>Returns the value from the registry for the given key and name</returns>
        T Read<T>(string key, string name);

        /// <summary>
        /// Check if the given key exist in registry
        /// </summary>
        /// <param name="key">Registry key</param>
        /// <param name="name">Value name</param>
        /// <returns>True if the key exist false if not</returns>
        bool KeyExists(string key, string name);
    }
}
