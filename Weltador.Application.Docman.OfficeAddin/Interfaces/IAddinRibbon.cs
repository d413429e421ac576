namespace Weltador.Application.Docman.OfficeAddin.Interfaces
{
    using System.Drawing;

    using Microsoft.Office.Core;

    /// <summary>
    /// Defines the add-in ribbon.
    /// </summary>
    public interface IAddinRibbon
    {
        /// <summary>
        /// Gets or sets the ribbon.
        /// </summary>
        IRibbonUI Ribbon { get; set; }

        /// <summary>
        /// Gets a value indicating whether document controls are enabled.
        /// </summary>
        bool DocumentControlsAreEnabled { get; }

        /// <summary>
        /// Instructs the addin to save the document.
        /// </summary>
        /// <param name="control">The control.</param>
        void SaveAsNewDocument(IRibbonControl control);

        /// <summary>
        /// Instructs the addin to send and save the document.
        /// </summary>
        /// <param name="control">The control.</param>
        void SendAndSaveAsNewDocument(IRibbonControl control);

        /// <summary>
        /// Opens the settings dialog when the ribbon settings button is clicked; the control
        /// identifies which button raised the callback.
        /// </summary>
        void ShowSettingsDialog(IRibbonControl control);

        /// <summary>
        /// Opens the about dialog in response to the ribbon about button.
        /// </summary>
        void ShowAboutDialog(IRibbonControl control);

        /// <summary>
        /// Opens the help dialog in response to the ribbon help button.
        /// </summary>
        void ShowHelpDialog(IRibbonControl control);

        /// <summary>
        /// Gets the button image.
        /// </summary>
        /// <param name="ribbonControl">Id of the control</param>
        /// <returns>Image</returns>
        Bitmap GetButtonImage(IRibbonControl ribbonControl);

        /// <summary>
        /// Gets the text associated with the specified control
        /// </summary>
        /// <param name="ribbonControl">The <see cref="IRibbonControl"/>.</param>
        /// <returns>A <see cref="string"/> representing the control text.</returns>
        string GetLabel(IRibbonControl ribbonControl);

        /// <summary>
        /// Asks the ribbon to re-query its callbacks so labels, images and enabled states reflect
        /// current state; has no effect until Ribbon is set.
        /// </summary>
        void RefreshUI();

        /// <summary>
        /// Gets the supertip text for the specified control.
        /// </summary>
        /// <param name="ribbonControl">The ribbon control.</param>
        /// <returns>A <see cref="string"/> representing the supertip.</returns>
        string GetSupertip(IRibbonControl ribbonControl);

        /// <summary>
        /// Turns document controls off; afterwards DocumentControlsAreEnabled should report false.
        /// </summary>
        void DisableDocumentControls();

        /// <summary>
        /// Turns document controls back on; afterwards DocumentControlsAreEnabled should report
        /// true.
        /// </summary>
        void EnableDocumentControls();
    }
}
