namespace Weltador.Application.Docman.OfficeAddinDomain.Interfaces
{
    /// <summary>
    /// Represent the abstract/interface of an IoC container
    /// </summary>
    public interface IDependencyInjectionContainer
    {
        /// <summary>
        /// Returns the instance of the type T
        /// </summary>
        /// <typeparam name="T">Type of instance to be returned</typeparam>
        /// <returns>Instance of type T</returns>
        T Resolve<T>();
    }
}
