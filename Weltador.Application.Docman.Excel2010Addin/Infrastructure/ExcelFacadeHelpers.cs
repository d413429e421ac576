namespace Weltador.Application.Docman.Excel2010Addin.Infrastructure
{
    using Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Defines extensions, helpers methods for the Excel facade.
    /// </summary>
    public static class ExcelFacadeHelpers
    {
        /// <summary>
        /// Checks if the document is new and was never saved in the disk.
        /// </summary>
        /// <param name="document">the document to check</param>
        /// <returns>Boolean result which tells if the document is new</returns>
        public static bool IsNewDocument(this Workbook document)
        {
            // Excel reports an empty Path for a workbook that has never been saved to disk, so
            // this is the test for a new workbook.
            return document.Path == string.Empty;
        }
    }
}
