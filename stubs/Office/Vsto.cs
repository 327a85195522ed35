// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.VisualStudio.Tools.Applications.Runtime)
// and Office's ribbon interfaces (Microsoft.Office.Core): what the host program does to load an add-in.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    public interface IRuntimeServiceProvider
    {
        object GetService(Type serviceType);
    }

    public interface IHostItemProvider
    {
        void GetHostObject(string primaryType, string primaryCookie, out object hostObject);
    }

    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }

    public interface IStartup
    {
        void Initialize();
        void FinishInitialization();
        void InitializeDataBindings();
        void OnShutdown();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int order)
        {
        }
    }
}

namespace Microsoft.Office.Tools
{
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    /// <summary>
    /// The add-in base: raises Startup and Shutdown, and answers the host's service requests
    /// (IServiceProvider) through RequestService.
    /// </summary>
    public class AddIn : IServiceProvider
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public AddIn(IHostItemProvider hostItemProvider, IRuntimeServiceProvider runtimeCallback, string primaryCookie, object container, string identifier)
        {
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        public virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected internal virtual object RequestService(Guid serviceGuid)
        {
            return null;
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return RequestService(serviceType.GUID);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CustomTaskPaneCollection : IDisposable
    {
        public CustomTaskPaneCollection(IHostItemProvider hostItemProvider, IRuntimeServiceProvider runtimeCallback, string primaryCookie, object container, string identifier)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace Microsoft.Office.Core
{
    [Guid("000C0396-0000-0000-C000-000000000046")]
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    /// <summary>
    /// Only InvalidateControl; Office's IRibbonUI also offers Invalidate, which redraws every
    /// control.
    /// </summary>
    public interface IRibbonUI
    {
        void InvalidateControl(string ControlID);
    }

    /// <summary>
    /// Only Id; Office's IRibbonControl also exposes Context and Tag.
    /// </summary>
    public interface IRibbonControl
    {
        string Id { get; }
    }
}

namespace Microsoft.Office.Tools
{
    /// <summary>VSTO 4's factory of a host's extensions; the host hands one to the add-in.</summary>
    public interface Factory
    {
        Ribbon.RibbonFactory GetRibbonFactory();
    }
}

namespace Microsoft.Office.Tools.Word
{
    public interface ApplicationFactory : Factory
    {
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonFactory
    {
    }

    /// <summary>The add-in's designer ribbons, made with the host's ribbon factory.</summary>
    public class RibbonCollectionBase
    {
        protected RibbonCollectionBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        public RibbonFactory Factory { get; }
    }
}
