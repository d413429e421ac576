/*
 * Checks both ribbon classes against their own custom UI XML and through the callbacks Office
 * calls. Each ribbon is made by reflection over an add-in put together as the DI containers would,
 * reading settings from the registry. The constructor deletes those settings first, so each test
 * starts from defaults. Control and RibbonUI are minimal implementations of the Office interfaces
 * these callbacks receive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Win32;
using Xunit;
using Weltador.Application.Docman.OfficeAddin.Infrastructure;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinStorage.Infrastructure;

namespace Weltador.Application.Docman.Tests
{
    public class RibbonTests
    {
        /// <summary>What Office hands to a callback: the control's id and the window it sits in.</summary>
        public class Control : IRibbonControl
        {
            public Control(string id, object context = null) { Id = id; Context = context; }
            public string Id { get; }
            public object Context { get; }
        }

        public class RibbonUI : IRibbonUI
        {
            /// <summary>
            /// Records every control id the ribbon asks to redraw, in order, with duplicates kept.
            /// </summary>
            public readonly List<string> Invalidated = new List<string>();
            public void InvalidateControl(string controlId) { Invalidated.Add(controlId); }
        }

        public RibbonTests()
        {
            // The false argument means no exception when the key is missing. Clearing it also
            // removes a Language value an earlier test wrote.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\WELTADOR", false);
        }

        /// <summary>The add-in as the DI containers join it, over the registry's settings.</summary>
        private static IOfficeAddin Addin()
        {
            var localization = TestSetup.LocalizationService();
            var repository = new OfficeSettingsRegistryRepository(localization) { Registry = new WindowsRegistryFacade() };
            var settings = repository.Get();
            var provider = new DefaultIEECommunicationProvider(new DocumentWriter(new OfficeAddinIOFacade(settings)), settings, new WebLauncher(), new ExeLauncher(), new RandomFolderGenerator());
            return new CloseAfterExportOfficeAddin(null, repository, provider, new DialogMessageSender(localization, new WebLauncher(), new ClickOnceDeployment()), new LogManager(new ClickOnceDeployment()), localization);
        }

        /// <summary>
        /// Supplies the theory data, so each theory runs once for each ribbon type.
        /// </summary>
        public static IEnumerable<object[]> Ribbons()
        {
            yield return new object[] { typeof(OfficeAddinRibbon) };
            yield return new object[] { typeof(OutlookAddinRibbon) };
        }

        private static OfficeRibbon Ribbon(Type type)
        {
            // Uses the public constructor that takes the add-in and the localization service; a
            // ribbon type without one fails here.
            return (OfficeRibbon)Activator.CreateInstance(type, Addin(), TestSetup.LocalizationService());
        }

        [Theory]
        [MemberData(nameof(Ribbons))]
        public void XmlCallbacksAndControlIdsMatchTheRibbonClass(Type type)
        {
            var ribbon = Ribbon(type);
            var xml = XDocument.Parse(ribbon.GetCustomUI("Microsoft.Excel.Workbook"));
            // Maps each callback attribute to its return type and single parameter type. Every
            // method the XML names must be a public instance method with exactly that shape, or
            // Office could not bind it.
            var signatures = new Dictionary<string, Type[]>
            {
                ["onLoad"] = new[] { typeof(void), typeof(IRibbonUI) },
                ["getLabel"] = new[] { typeof(string), typeof(IRibbonControl) },
                ["getSupertip"] = new[] { typeof(string), typeof(IRibbonControl) },
                ["getImage"] = new[] { typeof(Bitmap), typeof(IRibbonControl) },
                ["getEnabled"] = new[] { typeof(bool), typeof(IRibbonControl) },
                ["getVisible"] = new[] { typeof(bool), typeof(IRibbonControl) },
                ["onAction"] = new[] { typeof(void), typeof(IRibbonControl) },
            };
            var callbacks = xml.Descendants().SelectMany(e => e.Attributes()).Where(a => signatures.ContainsKey(a.Name.LocalName)).ToList();
            Assert.Contains(callbacks, a => a.Name.LocalName == "onAction" && a.Value == "SaveAsNewDocument");
            foreach (var callback in callbacks)
            {
                var signature = signatures[callback.Name.LocalName];
                var method = type.GetMethod(callback.Value, BindingFlags.Public | BindingFlags.Instance, null, new[] { signature[1] }, null);
                Assert.True(method != null && method.ReturnType == signature[0], callback.ToString());
            }

            // Ids are taken from id or idQ. Every id in the ribbon's non-public ControlIds must
            // appear in the XML, while the XML may declare more.
            var declared = xml.Descendants().Select(e => (string)e.Attribute("id") ?? (string)e.Attribute("idQ")).Where(id => id != null).ToList();
            var controlIds = (IEnumerable<string>)type.GetProperty("ControlIds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ribbon);
            Assert.Empty(controlIds.Except(declared));
            Assert.Contains("weltador:tabWELTADOR", declared);
            Assert.Contains("grpDocMan", declared);
        }

        [Theory]
        [MemberData(nameof(Ribbons))]
        public void LabelsFollowTheLanguageOfTheSettings(Type type)
        {
            // The translation is written into the shared AppData folder, so the finally block
            // deletes it before other tests read that folder.
            var translation = Path.Combine(TestSetup.OutputFolder, "AppData", "DocmanOfficeAddin_de.xml");
            new XDocument(new XElement("TextTranslation", new XAttribute("language", "de"),
                new XElement("Attribute", new XAttribute("name", "BtnSettings"), new XElement("Text", "Einstellungen")))).Save(translation);
            try
            {
                var english = Ribbon(type);
                Assert.Equal("Settings", english.GetLabel(new Control("btnSettings")));
                Assert.Equal("Change the settings of the add-in.", english.GetSupertip(new Control("btnSettings")));
                Assert.Equal("WELTADOR", english.GetLabel(new Control("weltador:tabWELTADOR")));

                // A ribbon built after Language is set to "de" translates BtnSettings, while
                // BtnAbout, missing from the file, stays English.
                new WindowsRegistryFacade().Write("Software.WELTADOR.Document Management.Settings", "Language", "de");
                var german = Ribbon(type);
                Assert.Equal("Einstellungen", german.GetLabel(new Control("btnSettings")));
                Assert.Equal("About", german.GetLabel(new Control("btnAbout")));
            }
            finally
            {
                File.Delete(translation);
            }
        }

        [Theory]
        [MemberData(nameof(Ribbons))]
        public void DocumentButtonsFollowDisableAndEnable(Type type)
        {
            var ribbon = Ribbon(type);
            var ui = new RibbonUI();
            // Ribbon_Load has to run first, so the ribbon holds the IRibbonUI it invalidates
            // controls through.
            ribbon.Ribbon_Load(ui);
            var getEnabled = type.GetMethod("GetEnabled");
            bool Enabled(string id) => (bool)getEnabled.Invoke(ribbon, new object[] { new Control(id) });

            // Disabling affects only document controls: save turns off and is invalidated, while
            // settings stays enabled.
            ribbon.DisableDocumentControls();
            Assert.False(Enabled("btnSaveAsNewDocument"));
            Assert.True(Enabled("btnSettings"));
            Assert.Contains("btnSaveAsNewDocument", ui.Invalidated);

            ribbon.EnableDocumentControls();
            Assert.True(Enabled("btnSaveAsNewDocument"));
        }
    }
}
