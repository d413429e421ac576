/*
 * Keeps the ribbon's document controls in step with Outlook windows and the current selection.
 * StartManagingUI calls the explorer, inspector and context-menu setup methods in that order. The
 * handlers below decide whether the controls are on. Explorer activation and selection changes ask
 * the mail selector. Inspector activation always turns them on. The item context menu turns them
 * on only when the selection holds a mail item. The close handlers drop the closing window from
 * the tracked lists.
 */
using System.Collections.Generic;
using System.Linq;
using Weltador.Application.Docman.Outlook2010Addin.Interfaces;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;

namespace Weltador.Application.Docman.Outlook2010Addin.Infrastructure
{
    public partial class OutlookAddinUIManager : IUIManager
    {
        private readonly IOutlookThisAddin thisAddin;
        private readonly IAddinRibbon addinRibbon;
        private readonly IMailSelector mailSelector;
        private Inspectors inspectors;
        private Explorers explorers;
        /// <summary>
        /// Both lists start empty in the constructor, and the close handlers only remove from them.
        /// List.Remove returns false without error when the window is not in the list.
        /// </summary>
        private IList<Inspector> activeInspectors;
        private IList<Explorer> activeExplorers;

        /// <summary>
        /// The application is read from thisAddin on every access, not cached in a field.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Application Outlook
        {
            get { return thisAddin.OutlookApplication; }
        }

        public OutlookAddinUIManager(IOutlookThisAddin thisAddin, IAddinRibbon addinRibbon, IMailSelector mailSelector)
        {
            this.thisAddin = thisAddin;
            this.addinRibbon = addinRibbon;
            this.mailSelector = mailSelector;

            this.activeInspectors = new List<Microsoft.Office.Interop.Outlook.Inspector>();
            this.activeExplorers = new List<Microsoft.Office.Interop.Outlook.Explorer>();
        }

        public void StartManagingUI()
        {
            InitializeExplorersHandlers(); 
            InitializeInspectorsHandlers();
            InitializeContextMenuHandlers();
        }
        
        private void ActiveExplorer_OnActivate()
        {
            EnableOrDisableSaveAsNewDocument();
        }

        private void ActiveExplorer_OnClose(Explorer explorer)
        {
            // Removes the explorer that is closing, whichever explorer is active.
            activeExplorers.Remove(explorer);
        }

        private void ActiveExplorer_OnSelectionChange()
        {
            EnableOrDisableSaveAsNewDocument();
        }

        /// <summary>
        /// Exactly one of the two ribbon calls runs, so the controls always end up matching the
        /// mail selector's current answer.
        /// </summary>
        private void EnableOrDisableSaveAsNewDocument()
        {
            if (mailSelector.CheckSaveDocumentEnabled())
            {
                addinRibbon.EnableDocumentControls();
                return;
            }
            addinRibbon.DisableDocumentControls();
        }

        private void ActiveInspector_OnClose(Inspector inspector)
        {
            // Same as for explorers: the inspector that is closing is removed.
            activeInspectors.Remove(inspector);
        }

        /// <summary>
        /// Unlike explorer activation, this enables the controls without consulting the mail
        /// selector.
        /// </summary>
        private void ActiveInspector_OnActivate()
        {
            addinRibbon.EnableDocumentControls();
        }

        private void Outlook_OnItemContextMenuDisplay(CommandBar commandbar, Selection selection)
        {
            // OfType keeps only MailItem entries, so a selection of only contacts, or an empty
            // selection, disables the controls.
            if (! (selection.OfType<MailItem>().Any()))
            {
                addinRibbon.DisableDocumentControls();
                return;
            }
            addinRibbon.EnableDocumentControls();
        }
    }

}
