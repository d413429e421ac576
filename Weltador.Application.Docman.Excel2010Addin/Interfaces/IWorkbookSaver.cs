namespace Weltador.Application.Docman.Excel2010Addin.Interfaces
{  
    /// <summary>
    /// Defines the abstraction of a class
    /// that interacts with excel in order to save
    /// workbooks.
    /// </summary>
    public interface IWorkbookSaver
    {
        /// <summary>
        /// Saves the active workbook.
        /// </summary>
        void SaveActiveWorkbook();
    }
}
