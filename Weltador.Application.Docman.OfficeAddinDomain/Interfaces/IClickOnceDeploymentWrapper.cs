namespace Weltador.Application.Docman.OfficeAddinDomain.Interfaces
{
    /// <summary>
    /// Click once deployment wrapper Contains all operations which must be performed when click once deployment is involved.
    /// </summary>
    public interface IClickOnceDeploymentWrapper
    {
        /// <summary>
        /// Gets a value indicating whether build is production or not <see cref="IsProductionEnvironment"/>
        /// </summary>
        bool IsProductionEnvironment { get; }

        /// <summary>
        /// Gets the version number <see cref="VersionNumber"/>
        /// </summary>
        string VersionNumber { get; }

        /// <summary>
        /// Gets Build date <see cref="BuildDate"/>
        /// </summary>
        string BuildDate { get; }                

        /// <summary>
        /// Gets Data folder where we will store all our config files etc <see cref="DataFolder"/>
        /// </summary>
        string DataFolder { get; }

        /// <summary>
        /// Gets the path of the Codebase folder <see cref="CodebaseFolder"/>
        /// </summary>
        string CodebaseFolder { get; }       
    }
}
