/*
 * Saves the workbook that the injected selector reports as active, by calling that workbook's own
 * Save.
 */
namespace Weltador.Application.Docman.Excel2010Addin.Infrastructure
{
    using Weltador.Application.Docman.Excel2010Addin.Interfaces;

    /// <summary>
    /// Saves the active workbook through Excel.
    /// </summary>
    public class WorkbookSaver : IWorkbookSaver
    {
        private readonly IWorkbookSelector workbookSelector;

        public WorkbookSaver(IWorkbookSelector workbookSelector)
        {
            this.workbookSelector = workbookSelector;
        }

        public void SaveActiveWorkbook()
        {
            // The workbook is fetched anew on every call instead of being stored at construction,
            // so each save targets whichever workbook is active at that moment.
            this.workbookSelector.GetActiveWorkbook().Save();
        }
    }
}
