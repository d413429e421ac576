/*
 * Attaches the add-in's handlers to Outlook. Explorers and inspectors that are already open are
 * followed when their Initialize method runs, and those opened later are followed through the
 * NewExplorer and NewInspector events. The item context menu event is subscribed once on the
 * application object.
 */
using Microsoft.Office.Interop.Outlook;

namespace Weltador.Application.Docman.Outlook2010Addin.Infrastructure
{
    /// <summary>
    /// Follows Outlook's explorers and inspectors, the open ones and those opened later, and the
    /// item context menu. The lists keep each window, so that its handlers stay attached.
    /// </summary>
    public partial class OutlookAddinUIManager
    {
        private void InitializeExplorersHandlers()
        {
            // The collection is kept in a field, like the windows, so its NewExplorer subscription
            // stays attached.
            explorers = Outlook.Explorers;
            // NewExplorer reports only windows opened later, so the ones already open are followed
            // here.
            foreach (Explorer explorer in explorers)
            {
                FollowExplorer(explorer);
            }
            explorers.NewExplorer += FollowExplorer;
        }

        private void FollowExplorer(Explorer explorer)
        {
            // The explorer is listed before its handlers are attached. Activate and Close are
            // reached through the event interface cast, and the Close lambda captures this
            // explorer so the shared close handler learns which window closed.
            activeExplorers.Add(explorer);
            ((ExplorerEvents_10_Event)explorer).Activate += ActiveExplorer_OnActivate;
            ((ExplorerEvents_10_Event)explorer).Close += () => ActiveExplorer_OnClose(explorer);
            explorer.SelectionChange += ActiveExplorer_OnSelectionChange;
        }

        private void InitializeInspectorsHandlers()
        {
            inspectors = Outlook.Inspectors;
            foreach (Inspector inspector in inspectors)
            {
                FollowInspector(inspector);
            }
            inspectors.NewInspector += FollowInspector;
        }

        /// <summary>
        /// Works like FollowExplorer, with no selection-change handler.
        /// </summary>
        private void FollowInspector(Inspector inspector)
        {
            activeInspectors.Add(inspector);
            ((InspectorEvents_10_Event)inspector).Activate += ActiveInspector_OnActivate;
            ((InspectorEvents_10_Event)inspector).Close += () => ActiveInspector_OnClose(inspector);
        }

        private void InitializeContextMenuHandlers()
        {
            Outlook.ItemContextMenuDisplay += Outlook_OnItemContextMenuDisplay;
        }
    }
}
