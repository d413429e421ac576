namespace Weltador.Application.Docman.OfficeAddinDomain.Interfaces
{
    /// <summary>
    /// Launches URL or path and pass arguments
    /// </summary>
    public interface ILauncher
    {
        /// <summary>
        /// Launch the path or url using process object
        /// </summary>
        /// <param name="UrlOrPath">Url or path to call</param>
        /// <param name="arguments">Arguments to pass to process</param>
        void Launch(string UrlOrPath, string arguments = "");

        /// <summary>
        /// Takes the same arguments as Launch; it is kept apart from Launch for help targets.
        /// </summary>
        void HelpLaunch(string UrlOrPath, string arguments = "");
    }
}
