// Stand-in for the Visual Studio Tools for Office runtime (Microsoft.Office.Tools and
// Microsoft.VisualStudio.Tools.Applications.Runtime): the add-in base class, the factories that
// the generated code calls, and VstoRuntime, which loads an add-in and runs its life as VSTO
// does: constructor, Initialize, InitializeDataBindings, CreateRibbonExtensibilityObject when the
// host asks for the ribbon, FinishInitialization (which raises Startup), and OnShutdown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    /// <summary>Marks the class that the runtime creates when it loads the add-in.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
        }
    }
}

namespace Microsoft.Office.Tools
{
    /// <summary>A custom task pane of the add-in.</summary>
    public interface CustomTaskPane
    {
    }

    /// <summary>The smart tags of the add-in.</summary>
    public interface SmartTagCollection : IDisposable
    {
        void BeginInit();

        void EndInit();
    }

    /// <summary>Gives the host's objects, such as its Application, to the add-in.</summary>
    public interface IHostItemProvider
    {
        object GetHostObject(Type primaryType, string primaryCookie);
    }

    /// <summary>The base of the add-in's ThisAddIn class.</summary>
    public class AddInBase
    {
        private readonly IHostItemProvider hostItemProvider;

        public AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            hostItemProvider = (IHostItemProvider)serviceProvider.GetService(typeof(IHostItemProvider));
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>No data is cached in the document, so there is no data host.</summary>
        protected ICachedDataProvider DataHost
        {
            get { return null; }
        }

        protected T GetHostItem<T>(Type primaryType, string primaryCookie)
        {
            return (T)hostItemProvider.GetHostObject(primaryType, primaryCookie);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected internal virtual void Initialize()
        {
        }

        protected internal virtual void InitializeDataBindings()
        {
        }

        protected internal virtual IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return null;
        }

        protected internal virtual void FinishInitialization()
        {
            OnStartup();
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected internal virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The factory that the runtime hands to the add-in's constructor, for every host.
    /// </summary>
    public class HostFactory : Excel.ApplicationFactory, Word.ApplicationFactory, Outlook.Factory
    {
        public Ribbon.RibbonFactory GetRibbonFactory()
        {
            return new Ribbon.RibbonFactory();
        }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent)
        {
            return new EmptyCollection();
        }

        public SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent)
        {
            return new EmptyCollection();
        }

        /// <summary>The add-ins create no task panes or smart tags, so their collections stay empty.</summary>
        private class EmptyCollection : CustomTaskPaneCollection, SmartTagCollection
        {
            public void BeginInit()
            {
            }

            public void EndInit()
            {
            }

            public void Dispose()
            {
            }

            public IEnumerator<CustomTaskPane> GetEnumerator()
            {
                return Enumerable.Empty<CustomTaskPane>().GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }

    /// <summary>Loads an add-in into a host and runs its life.</summary>
    public static class VstoRuntime
    {
        private class Services : IServiceProvider, IHostItemProvider
        {
            private readonly object application;

            public Services(object application)
            {
                this.application = application;
            }

            public object GetService(Type serviceType)
            {
                return serviceType == typeof(IHostItemProvider) ? this : null;
            }

            public object GetHostObject(Type primaryType, string primaryCookie)
            {
                return primaryType.IsInstanceOfType(application) ? application : null;
            }
        }

        /// <summary>Creates the add-in's startup object for the host's application and initializes it.</summary>
        public static AddInBase Load(Assembly addIn, object application)
        {
            var startupType = addIn.GetTypes().Single(t => t.IsDefined(typeof(StartupObjectAttribute), false));
            var addInObject = (AddInBase)Activator.CreateInstance(startupType, new HostFactory(), new Services(application));
            addInObject.Initialize();
            addInObject.InitializeDataBindings();
            return addInObject;
        }

        public static IRibbonExtensibility CreateRibbon(AddInBase addIn)
        {
            return addIn.CreateRibbonExtensibilityObject();
        }

        public static void Start(AddInBase addIn)
        {
            addIn.FinishInitialization();
        }

        public static void Shutdown(AddInBase addIn)
        {
            addIn.OnShutdown();
        }
    }
}

namespace Microsoft.Office.Tools.Excel
{
    public interface ApplicationFactory : Factory
    {
    }
}

namespace Microsoft.Office.Tools.Word
{
    public interface ApplicationFactory : Factory
    {
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public interface Factory : Tools.Factory
    {
    }

    /// <summary>A form region of the add-in; the add-ins have none.</summary>
    public interface IFormRegion
    {
    }

    /// <summary>The base of an Outlook add-in's ThisAddIn class.</summary>
    public class OutlookAddInBase : AddInBase
    {
        public OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
            : base(factory, serviceProvider, primaryCookie, identifier)
        {
        }

        public IList<IFormRegion> GetFormRegions()
        {
            return new List<IFormRegion>();
        }
    }

    /// <summary>The base of the add-in's ThisFormRegionCollection.</summary>
    public class FormRegionCollectionBase
    {
        public FormRegionCollectionBase(IList<IFormRegion> list)
        {
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    /// <summary>Creates the designer ribbons of the add-in; the add-ins have none.</summary>
    public class RibbonFactory
    {
    }

    /// <summary>The base of the add-in's ThisRibbonCollection.</summary>
    public class RibbonCollectionBase
    {
        public RibbonCollectionBase(RibbonFactory factory)
        {
        }
    }
}
