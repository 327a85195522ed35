// The part of an Office host shared by the examples: the VSTO runtime's services, and the ribbon
// (its XML taken from the add-in, its callbacks invoked by the names the XML gives).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace OfficeHost
{
    public class RibbonHost : IRuntimeServiceProvider, IHostItemProvider, IRibbonUI
    {
        public readonly List<string> Invalidated = new List<string>();
        public IRibbonExtensibility Ribbon;
        public XDocument CustomUI;
        private readonly object fApplication;

        protected RibbonHost(object application)
        {
            fApplication = application;
        }

        /// <summary>Runs the add-in's start, takes its ribbon and loads it.</summary>
        protected void Load(IStartup addIn, string ribbonId)
        {
            addIn.Initialize();
            addIn.FinishInitialization();
            addIn.InitializeDataBindings();
            Ribbon = (IRibbonExtensibility)((IServiceProvider)addIn).GetService(typeof(IRibbonExtensibility));
            CustomUI = XDocument.Parse(Ribbon.GetCustomUI(ribbonId));
            Call((string)CustomUI.Root.Attribute("onLoad"), this);
        }

        public object Call(string callback, params object[] args)
        {
            return Ribbon.GetType().GetMethod(callback).Invoke(Ribbon, args);
        }

        /// <summary>Runs the callback the XML names for the control; a drop-down gets the item.</summary>
        public void Press(string controlId, int index = 0)
        {
            XElement control = CustomUI.Descendants().First(e => (string)e.Attribute("id") == controlId);
            var ribbonControl = new RibbonControl(controlId);
            if (control.Name.LocalName == "dropDown")
            {
                string itemId = (string)Call((string)control.Attribute("getItemID"), ribbonControl, index);
                Call((string)control.Attribute("onAction"), ribbonControl, itemId, index);
            }
            else
            {
                Call((string)control.Attribute("onAction"), ribbonControl);
            }
        }

        /// <summary>"id" or "id:index", or several of them separated by commas and pressed in that
        /// order, as the examples take it on the command line.</summary>
        public void Press(string argument)
        {
            foreach (string each in argument.Split(','))
            {
                string[] control = each.Split(':');
                Press(control[0], control.Length > 1 ? int.Parse(control[1]) : 0);
            }
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(IHostItemProvider) ? this : null;
        }

        public void GetHostObject(string primaryType, string primaryCookie, out object hostObject)
        {
            hostObject = fApplication;
        }

        public void InvalidateControl(string ControlID)
        {
            Invalidated.Add(ControlID);
        }

        private class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id)
            {
                Id = id;
            }

            public string Id { get; }
        }
    }
}
