/*
 * Contract for a settings store that loads, caches and saves one settings object, exposes defaults
 * and reports validation state.
 */
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;

namespace Weltador.Application.Docman.OfficeAddinStorage.Interfaces
{
    public interface IRepository<T> : IValidatable
    {
        IRegistryFacade Registry { get; set; }
        T DefaultSettings { get; }
        T Get();
        void Save(T item);
        void RefreshLocalCheckOutPath();
    }
}
