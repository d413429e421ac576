/*
 * Drives the export of the selected Office documents to IEE, and opens the add-in's settings,
 * about and help dialogs. An export starts on the caller's thread, where
 * DoPreProcessingBeforeExport prepares the selection and saves new documents. A BackgroundWorker
 * then runs ExportSelectedDocuments, which reads the selected documents, makes their file names
 * unique, shows a short status dialog, hands them to the communication provider and calls
 * DoPostProcessingAfterExport. Settings are loaded once in the constructor, and their language
 * picks the text of the messages. Derived classes change the flow through the virtual
 * pre-processing, post-processing and mail-export hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface;
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;
using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;

namespace Weltador.Application.Docman.OfficeAddin.Infrastructure
{
    public class OfficeAddin : IOfficeAddin
    {
        protected readonly IOfficeFacade officeFacade;
        protected readonly IRepository<ExportSettings> settingsRepository;
        protected readonly IMessageSender messageSender;
        protected readonly ILogManager logManager;   
        protected readonly ILocalizationService localizationService;

        protected readonly IIEECommunicationProvider ieeCommunicationProvider;

        protected ProgressIndicatorDialog progDlg;  
        protected BackgroundWorker bgWorkerToExportToIee;

        /// <summary>
        /// Text collected by ShowProgressDialog during one export; it is reset to null before each
        /// export starts.
        /// </summary>
        protected string ProgressDialogStatusText;

        /// <summary>
        /// Loaded once from the repository in the constructor; its Language selects the text of the
        /// messages, toasts and dialogs shown by this class.
        /// </summary>
        protected ExportSettings AddinSettings { get; private set; }

        protected bool EnablePostProcessing { get; set; }

        public OfficeAddin(IOfficeFacade officeFacade, IRepository<ExportSettings> settingsRepository, IIEECommunicationProvider ieeCommunicationProvider, IMessageSender messageSender, ILogManager logManager, ILocalizationService localizationService)
        {
            this.officeFacade = officeFacade;
            this.settingsRepository = settingsRepository;
            this.ieeCommunicationProvider = ieeCommunicationProvider;
            this.messageSender = messageSender;
            this.logManager = logManager;
            this.localizationService = localizationService;

            InitializeAddinSettings();
          
            this.bgWorkerToExportToIee = new BackgroundWorker();
            this.bgWorkerToExportToIee.DoWork += bgWorkerToExportToIee_DoWork;
            this.bgWorkerToExportToIee.RunWorkerCompleted += bgWorkerToExportToIee_RunWorkerCompleted;
            // Both flags are set where the worker is created; the worker itself is later passed to
            // the communication provider in SendDocumentsToIEE.
            this.bgWorkerToExportToIee.WorkerSupportsCancellation = true;
            this.bgWorkerToExportToIee.WorkerReportsProgress = true;
        }

        private void InitializeAddinSettings()
        {
            // Assigned before the validity check because ShowMessage below reads
            // AddinSettings.Language.
            AddinSettings = settingsRepository.Get();
            if (!settingsRepository.IsValid)
            {
                ShowMessage(settingsRepository.IsInvalidBecause);
                settingsRepository.ResetValidation();
            }
        }

        public void ExportToIEEAndPerformActions()
        {
            showProgressDialogAndPerformActionInBackground(this.bgWorkerToExportToIee);
        }

        /// <summary>
        /// The base add-in has no mail export and always throws with a localized not-supported
        /// message; the method is virtual so a derived add-in can replace it.
        /// </summary>
        public virtual void SendMailExportToIEEAndPerformActions(MailItem mailItem)
        {
            throw new AddinIEEInterfaceException(LocalizedStrings.DlgErrorMsgMethodIsNotSupported);
        }

        protected void showProgressDialogAndPerformActionInBackground(BackgroundWorker backgroundWorker)
        {
            // While an export is still running, a new one is not started, and its selection is
            // left as it is.
            if (backgroundWorker.IsBusy)
            {
                return;
            }

            // Cleared so that the status dialog of this export does not repeat lines from a
            // previous one.
            ProgressDialogStatusText = null;

            // Pre-processing runs on the calling thread; if an override returns false, the worker
            // is never started and nothing is exported.
            if (DoPreProcessingBeforeExport())
            {
                backgroundWorker.RunWorkerAsync();
            }
        }

        protected void ShowProgressDialog(string statusText)
        {
         
          // The first status gets one trailing newline, and each later one is set off by a blank
          // line. For example, "Sending" then "Done" gives "Sending\n\nDone\n".
          if (ProgressDialogStatusText == null)
            {
                ProgressDialogStatusText = statusText + Environment.NewLine;
            }
            else
            {
                ProgressDialogStatusText = ProgressDialogStatusText + Environment.NewLine + statusText + Environment.NewLine;
            }
            ProgressIndicatorDialog progressDialog = new ProgressIndicatorDialog();
            progressDialog.StartPosition = FormStartPosition.CenterScreen;
          
            progressDialog.Show();
            progressDialog.setOperationStatus(ProgressDialogStatusText);
            
            // A new dialog is created on each call and stays open for about one second while the
            // calling thread sleeps; then it is closed, and the export continues only after that.
            Thread.Sleep(1000);
            progressDialog.Close();
        }

        private void bgWorkerToExportToIee_DoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            ExportSelectedDocuments();
        }

        /// <summary>
        /// An add-in error that ended the export is shown to the user.
        /// </summary>
        protected void bgWorkerToExportToIee_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Other exception types in e.Error produce no message here, and a run without an error
            // shows nothing.
            if (e.Error is AddinException addinException)
            {
                ShowExceptionMessage(addinException);
            }
        }

        public virtual bool DoPreProcessingBeforeExport()
        {
            // Both calls run on the caller's thread before the worker starts;
            // ExportSelectedDocuments later reads the documents through GetSelectedDocuments on
            // the worker thread.
            officeFacade.SetSelectedItems();
            
            officeFacade.SaveNewDocumentsInHardDrive();
            return true;
        }

        /// <summary>
        /// Empty hook, called on the worker thread after the documents were sent, with the file
        /// names already made unique.
        /// </summary>
        public virtual void DoPostProcessingAfterExport(IEnumerable<Document> selectedDocuments)
        {
        }

        public void ExportSelectedDocuments()
        {
            var selectedDocuments = officeFacade.GetSelectedDocuments();
            // Renaming happens before the empty check and before sending, so the provider receives
            // the de-duplicated names.
            fixRepetitiveFileNames(selectedDocuments);
            // With no selected documents, nothing is shown, sent or post-processed.
            if (selectedDocuments.Count() > 0)
            {
                ShowProgressDialog(localizationService.Get(LocalizedStrings.AddinIEESending, AddinSettings.Language));

                SendDocumentsToIEE(selectedDocuments, this.bgWorkerToExportToIee);

                DoPostProcessingAfterExport(selectedDocuments);
            }
        }

        /// <summary>
        /// Compares every pair case-insensitively and renames the later name of a matching pair.
        /// For example, "a", "A", "a" become "a", "A (2)", "a (3)". Names are read and written back
        /// by position, so the sequence must yield the same documents in the same order on both
        /// passes.
        /// </summary>
        private void fixRepetitiveFileNames(IEnumerable<Document> selectedDocuments)
        {
            int count = selectedDocuments.Count();
            int arrIndex = 0;

            if (count > 0)
            {
                string[] fileNameArr = new string[count];

                foreach (Document doc in selectedDocuments)
                {
                    fileNameArr[arrIndex] = doc.FileName;
                    arrIndex++;
                }

                for (int i = 0; i < count - 1; i++)
                {
                    for (int j = i + 1; j < count; j++)
                    {
                        if (string.Equals(fileNameArr[i], fileNameArr[j], StringComparison.OrdinalIgnoreCase))
                        {
                            fileNameArr[j] = appendIdToFileName(fileNameArr, j, 2);
                        }
                    }
                }

                arrIndex = 0;

                foreach (Document doc in selectedDocuments)
                {
                    doc.FileName = fileNameArr[arrIndex++];
                }
            }
        }

        /// <summary>
        /// Tries the suffix " (id)" from the given id and recurses with the next id while the
        /// result matches, case-insensitively, a name before index iteration; only those earlier
        /// names are checked.
        /// </summary>
        private string appendIdToFileName(string[] fileNames, int iteration, int id)
        {
            string fileName = fileNames[iteration];
            string newFileName = fileName + " (" + id + ")";

            for (int i = 0; i < iteration; i++)
            {
                if (string.Equals(fileNames[i], newFileName, StringComparison.OrdinalIgnoreCase))
                {
                    return appendIdToFileName(fileNames, iteration, ++id);
                }
            }
            return newFileName;
        }

        protected void SendDocumentsToIEE(IEnumerable<Document> documents, BackgroundWorker bgWorker)
        {
            // The check-out path is refreshed before every send; then the documents and the worker
            // are handed to the provider.
            settingsRepository.RefreshLocalCheckOutPath();

            ieeCommunicationProvider.SaveAndPerformActions(documents, bgWorker);
        }

        public void ShowMessage(IList<LocalizedStrings> localizedMessage)
        {
            messageSender.Send(localizedMessage, AddinSettings.Language);
        }

        public void ShowExceptionMessage(LocalizedStrings caption, string message)
        {
            messageSender.Send(caption, message, AddinSettings.Language);
        }

        public void ShowExceptionMessage(AddinException exception)
        {
            // Localized exceptions carry their own message list; others are shown under their
            // default caption with the raw exception text.
            if (exception.IsLocalized)
            {
                ShowMessage(exception.LocalizedErrorMessage);
            }
            else
            {
                ShowExceptionMessage(exception.DefaultErrorMessage, exception.Message);
            }
        }

        public virtual void ShowSettingsDialog()
        {
            settingsRepository.RefreshLocalCheckOutPath();

            // The dialog receives a new settings object from GetSettings; a null result leaves the
            // repository untouched.
            var settings = messageSender.ShowSettingsDialog(GetSettings());

            if (settings != null)
            {
                SaveSettings(settings);
            }
        }
        
        public void ShowAboutDialog()
        {
            messageSender.ShowAboutDialog(AddinSettings.Language);
        }

        public void ShowHelpDialog()
        {
            messageSender.ShowHelpDialog(AddinSettings.DocBaseURL, AddinSettings.Language);
        }

        /// <summary>
        /// Returns a new ExportSettings built from AddinSettings, not AddinSettings itself; the
        /// ribbons call this to pick their label language.
        /// </summary>
        public virtual ExportSettings GetSettings()
        {
            return new ExportSettings(AddinSettings);
        }

        protected void SaveSettings(ExportSettings settings)
        {
            // Only the repository is written; AddinSettings, loaded in the constructor, is not
            // reassigned here.
            settingsRepository.Save(settings);
        }

        public void SetApplicationType(string type) 
        {
            ieeCommunicationProvider.setApplicationType(type);
        }


    }
}
