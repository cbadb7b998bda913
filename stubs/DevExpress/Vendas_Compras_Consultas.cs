// Stand-in members (outside suite, not to be had here) that Vendas, Compras, CRM, Consultas and Integracoes call.
// The namespaces below are named by those screens' using lines only; each holds one internal type so that the namespace
// exists, and nothing public.
namespace DevExpress.Printing.Localization { static class NamespaceMarker { } }
namespace DevExpress.Export { static class NamespaceMarker { } }
namespace DevExpress.Spreadsheet.Functions { static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo { static class NamespaceMarker { } }
namespace DevExpress.DataAccess.EntityFramework { static class NamespaceMarker_G21 { } }

// ---------------------------------------------------------------------------------------------------------------
// BI dashboards, the members the BI Studio, the Bom Dia panel and the purchase-order summary call beside what
// Gantt_Gauges_Dashboards.cs holds: dashboard parameters, stored-procedure queries, a dashboard's layout saved to and read from XML
// (title, parameters, SQL data sources and their queries; items are not designed here), the viewer's LoadDashboard,
// ConfigureDataConnection and CustomParameters, and a designer that keeps its dashboard and draws nothing.
// ---------------------------------------------------------------------------------------------------------------
namespace DevExpress.Data
{
    /// <summary>A parameter as expressions and dashboards see it (the reporting stand-in, which references this one, uses the same type).</summary>
    public partial interface IParameter
    {
        string Name { get; }
        System.Type Type { get; }
        object Value { get; set; }
    }
}

namespace DevExpress.DataAccess
{
    /// <summary>A criteria text such as "[Parameters.id_UF]"; the stand-in keeps the text.</summary>
    public partial class Expression
    {
        public Expression() { }
        public Expression(string expressionString) { ExpressionString = expressionString; }
        public string ExpressionString { get; set; }
        public override string ToString() => ExpressionString;
    }
}

namespace DevExpress.DataAccess.Sql
{
    public partial class SqlDataSource : System.ComponentModel.Component
    {
        public SqlDataSource() { }
        public string ConnectionName { get; set; }
        public DevExpress.DataAccess.ConnectionParameters.DataConnectionParametersBase ConnectionParameters { get; set; }
        public SqlQueryCollection Queries { get; } = new SqlQueryCollection();
    }

    public partial class QueryParameter
    {
        public QueryParameter() { }
        public QueryParameter(string name, System.Type type, object value) { Name = name; Type = type; Value = value; }
        public string Name { get; set; }
        public System.Type Type { get; set; }
        public object Value { get; set; }
    }
    public partial class QueryParameterCollection : System.Collections.Generic.List<QueryParameter> { }

    public partial class StoredProcQuery : SqlQuery
    {
        public StoredProcQuery() { }
        public StoredProcQuery(string name, string storedProcName) { Name = name; StoredProcName = storedProcName; }
        public string StoredProcName { get; set; }
        public QueryParameterCollection Parameters { get; } = new QueryParameterCollection();
    }

    public partial class SqlQueryCollection
    {
        public bool ContainsName(string name) => this[name] != null;
        public SqlQuery this[string name]
        {
            get { foreach (SqlQuery q in this) if (q.Name == name) return q; return null; }
        }
    }
}

namespace DevExpress.DashboardCommon
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;
    using DevExpress.DataAccess.Sql;

    public abstract partial class LookUpSettings { }
    public partial class StaticListLookUpSettings : LookUpSettings { public string[] Values { get; set; } }

    public partial class DashboardParameter : DevExpress.Data.IParameter
    {
        public DashboardParameter() { }
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
        public LookUpSettings LookUpSettings { get; set; }
    }
    public partial class DashboardParameterCollection : System.Collections.ObjectModel.Collection<DashboardParameter>
    {
        public bool ContainsName(string name) => this[name] != null;
        public DashboardParameter this[string name]
        {
            get { foreach (DashboardParameter p in this) if (p.Name == name) return p; return null; }
        }
    }

    public partial class CustomParametersEventArgs : EventArgs
    {
        public CustomParametersEventArgs(List<DashboardParameter> parameters) { Parameters = parameters; }
        public List<DashboardParameter> Parameters { get; }
    }
    public delegate void CustomParametersEventHandler(object sender, CustomParametersEventArgs e);

    public partial class Dashboard
    {
        public DashboardParameterCollection Parameters { get; } = new DashboardParameterCollection();

        /// <summary>The layout as XML: title, parameters and the SQL data sources with their queries.</summary>
        public XDocument SaveToXDocument()
        {
            XElement raiz = new XElement("Dashboard", new XElement("Title", new XAttribute("Text", Title.Text ?? "")));
            XElement parametros = new XElement("Parameters");
            // A parameter's LookUpSettings is not written, so a static list of values is lost
            // after a save and a load. The suite's layout keeps it.
            foreach (DashboardParameter p in Parameters)
                parametros.Add(new XElement("Parameter", new XAttribute("Name", p.Name ?? ""), new XAttribute("Description", p.Description ?? ""),
                    new XAttribute("Type", (p.Type ?? typeof(string)).FullName), new XAttribute("Value", Convert.ToString(p.Value, CultureInfo.InvariantCulture) ?? ""),
                    new XAttribute("Visible", p.Visible)));
            raiz.Add(parametros);
            XElement fontes = new XElement("DataSources");
            foreach (DashboardSqlDataSource fonte in DataSources.OfType<DashboardSqlDataSource>())
            {
                // ConnectionName and ConnectionParameters of a source are not written, so Ler
                // gives sources with no connection set. The suite's layout stores the connection's
                // name.
                XElement xFonte = new XElement("SqlDataSource", new XAttribute("Name", fonte.Name ?? ""), new XAttribute("ComponentName", fonte.ComponentName ?? ""));
                foreach (SqlQuery q in fonte.Queries)
                {
                    XElement xQuery = new XElement("Query", new XAttribute("Name", q.Name ?? ""));
                    if (q is StoredProcQuery sp)
                    {
                        xQuery.Add(new XAttribute("StoredProcName", sp.StoredProcName ?? ""));
                        foreach (QueryParameter qp in sp.Parameters)
                            xQuery.Add(new XElement("Parameter", new XAttribute("Name", qp.Name ?? ""), new XAttribute("Value", Convert.ToString(qp.Value, CultureInfo.InvariantCulture) ?? "")));
                    }
                    else if (q is CustomSqlQuery custom) xQuery.Add(new XAttribute("Sql", custom.Sql ?? ""));
                    xFonte.Add(xQuery);
                }
                fontes.Add(xFonte);
            }
            raiz.Add(fontes);
            return new XDocument(raiz);
        }

        /// <summary>Reads what SaveToXDocument wrote (a parameter bound to an expression reads back as one).</summary>
        internal static Dashboard Ler(System.IO.Stream stream)
        {
            XElement raiz = XDocument.Load(stream).Root;
            Dashboard dashboard = new Dashboard();
            dashboard.Title.Text = (string)raiz.Element("Title")?.Attribute("Text");
            foreach (XElement x in raiz.Element("Parameters")?.Elements("Parameter") ?? Enumerable.Empty<XElement>())
            {
                Type tipo = Type.GetType((string)x.Attribute("Type")) ?? typeof(string);
                string valor = (string)x.Attribute("Value");
                dashboard.Parameters.Add(new DashboardParameter
                {
                    Name = (string)x.Attribute("Name"), Description = (string)x.Attribute("Description"), Type = tipo, Visible = (bool)x.Attribute("Visible"),
                    Value = string.IsNullOrEmpty(valor) && tipo != typeof(string) ? null : Convert.ChangeType(valor, tipo, CultureInfo.InvariantCulture)
                });
            }
            foreach (XElement x in raiz.Element("DataSources")?.Elements("SqlDataSource") ?? Enumerable.Empty<XElement>())
            {
                DashboardSqlDataSource fonte = new DashboardSqlDataSource((string)x.Attribute("Name")) { ComponentName = (string)x.Attribute("ComponentName") };
                foreach (XElement xq in x.Elements("Query"))
                {
                    if (xq.Attribute("StoredProcName") != null)
                    {
                        StoredProcQuery sp = new StoredProcQuery((string)xq.Attribute("Name"), (string)xq.Attribute("StoredProcName"));
                        foreach (XElement xp in xq.Elements("Parameter"))
                            sp.Parameters.Add(new QueryParameter((string)xp.Attribute("Name"), typeof(DevExpress.DataAccess.Expression), new DevExpress.DataAccess.Expression((string)xp.Attribute("Value"))));
                        fonte.Queries.Add(sp);
                    }
                    else fonte.Queries.Add(new CustomSqlQuery((string)xq.Attribute("Name"), (string)xq.Attribute("Sql")));
                }
                dashboard.DataSources.Add(fonte);
            }
            return dashboard;
        }
    }
}

namespace DevExpress.DashboardWin
{
    using System;
    using System.Collections.Generic;
    using DevExpress.DashboardCommon;

    public partial class DashboardLoadedEventArgs : EventArgs
    {
        public DashboardLoadedEventArgs(Dashboard dashboard) { Dashboard = dashboard; }
        public Dashboard Dashboard { get; }
    }
    public delegate void DashboardLoadedEventHandler(object sender, DashboardLoadedEventArgs e);

    public partial class DashboardSavingEventArgs : EventArgs
    {
        public DashboardSavingEventArgs(Dashboard dashboard) { Dashboard = dashboard; }
        public Dashboard Dashboard { get; }
        public bool Handled { get; set; }
        public bool Saved { get; set; }
    }
    public delegate void DashboardSavingEventHandler(object sender, DashboardSavingEventArgs e);

    public partial class DashboardViewer
    {
        public event DashboardConfigureDataConnectionEventHandler ConfigureDataConnection;
        public event CustomParametersEventHandler CustomParameters;

        /// <summary>
        /// Reads a layout that Dashboard.SaveToXDocument wrote and shows it: before each SQL source loads, the viewer
        /// asks for the connection (ConfigureDataConnection) and the parameter values (CustomParameters).
        /// </summary>
        public void LoadDashboard(System.IO.Stream stream)
        {
            Dashboard dashboard = Dashboard.Ler(stream);
            dashboard.ConfigureDataConnection += (s, e) =>
            {
                ConfigureDataConnection?.Invoke(this, e);
                CustomParameters?.Invoke(this, new CustomParametersEventArgs(new List<DashboardParameter>(dashboard.Parameters)));
            };
            Dashboard = dashboard;
        }
    }

    /// <summary>
    /// The dashboard designer: a plain control that keeps its dashboard (a new one at first) and draws nothing. Loading
    /// reads a saved layout and raises DashboardLoaded; Ctrl+S raises DashboardSaving; a SQL source's connection is
    /// asked through ConfigureDataConnection.
    /// </summary>
    public partial class DashboardDesigner : DevExpress.XtraEditors.XtraUserControl
    {
        Dashboard myDashboard;
        public DashboardDesigner() { Dashboard = new Dashboard(); }
        public event DashboardSavingEventHandler DashboardSaving;
        public event DashboardLoadedEventHandler DashboardLoaded;
        public event DashboardConfigureDataConnectionEventHandler ConfigureDataConnection;

        public Dashboard Dashboard
        {
            get => myDashboard;
            set
            {
                myDashboard = value ?? new Dashboard();
                myDashboard.ConfigureDataConnection += (s, e) => ConfigureDataConnection?.Invoke(this, e);
            }
        }

        public void LoadDashboard(System.IO.Stream stream)
        {
            Dashboard = Dashboard.Ler(stream);
            DashboardLoaded?.Invoke(this, new DashboardLoadedEventArgs(myDashboard));
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Ctrl+S only raises DashboardSaving. Handled and Saved are not read afterwards and
            // nothing is written, whereas the suite's designer saves the dashboard itself when no
            // handler sets Handled.
            if (keyData == (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S))
            {
                DashboardSaving?.Invoke(this, new DashboardSavingEventArgs(myDashboard));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

namespace DevExpress.DashboardCommon
{
    public partial class DashboardSqlDataSource
    {
        public DashboardSqlDataSource(string name, DevExpress.DataAccess.ConnectionParameters.DataConnectionParametersBase connectionParameters) { Name = name; ConnectionParameters = connectionParameters; }
    }
}
