// Example host: what Excel and its VSTO runtime do to load the add-in and press a ribbon button,
// on the Excel stand-in (stubs/Office). Usage:
//   ExcelHost <control-id>[:<item index>] <selection, e.g. A1:B2> [<cell>=<value> ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    public class ExcelAddInHost : IRuntimeServiceProvider, IHostItemProvider, IRibbonUI
    {
        public readonly Excel.Application Application = new Excel.Application();
        public readonly List<string> Invalidated = new List<string>();
        public Excel2007AddIn.ThisAddIn AddIn;
        public IRibbonExtensibility Ribbon;
        public XDocument CustomUI;

        /// <param name="cells">"A1=text" entries; a number is stored as a number.</param>
        public ExcelAddInHost(string selection, params string[] cells)
        {
            if (selection == null) return;
            Application.ActiveWorkbook = new Excel.Workbook(Application);
            foreach (string cell in cells)
            {
                int split = cell.IndexOf('=');
                var at = Excel.Worksheet.Parse(cell.Substring(0, split));
                string value = cell.Substring(split + 1);
                Sheet.CellAt(at.Item1, at.Item2).Value = double.TryParse(value, out double number) ? (object)number : value;
            }
            Application.Selection = Sheet.get_Range(selection);
        }

        public Excel.Worksheet Sheet => Application.ActiveWorkbook.Sheet;

        /// <summary>Creates the add-in, runs its start, takes its ribbon and loads it.</summary>
        public void Start()
        {
            AddIn = new Excel2007AddIn.ThisAddIn(this);
            AddIn.Initialize();
            AddIn.FinishInitialization();
            AddIn.InitializeDataBindings();
            Ribbon = (IRibbonExtensibility)((IServiceProvider)AddIn).GetService(typeof(IRibbonExtensibility));
            CustomUI = XDocument.Parse(Ribbon.GetCustomUI("Microsoft.Excel.Workbook"));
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

        public void Print(TextWriter output)
        {
            foreach (var cell in Sheet.Cells.Where(c => c.Value.Value != null).OrderBy(c => c.Key.Item1).ThenBy(c => c.Key.Item2))
            {
                string name = (char)('A' + cell.Key.Item2 - 1) + cell.Key.Item1.ToString();
                string runs = string.Join("", cell.Value.Runs.Select(r => " [" + r.Start + "+" + r.Length + " " + r.Font.Name + "]"));
                output.WriteLine(name + "\t" + cell.Value.Value.ToString().Replace("\n", "\\n") + "\t" + cell.Value.Font.Name + runs);
            }
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(IHostItemProvider) ? this : null;
        }

        public void GetHostObject(string primaryType, string primaryCookie, out object hostObject)
        {
            hostObject = Application;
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

        public static int Main(string[] args)
        {
            string[] control = args[0].Split(':');
            var host = new ExcelAddInHost(args[1], args.Skip(2).ToArray());
            host.Start();
            host.Press(control[0], control.Length > 1 ? int.Parse(control[1]) : 0);
            host.Print(Console.Out);
            host.AddIn.OnShutdown();
            return 0;
        }
    }
}
