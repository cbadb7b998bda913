/*
 * Wraps a Crystal Reports ReportDocument as a designer component that loads a .rpt file, points
 * its tables at the application's database, and applies queued formula texts, parameter values and
 * an extra record filter. It then shows, prints or exports the report. Callers first fill the
 * formula and parameter lists and optionally the selection formula, then call one of the
 * Renderizar methods, which closes any earlier document before loading. Most failures are returned
 * as Exception values rather than thrown, and a failed step closes the document. A per-report,
 * per-machine, per-user printer can be preset from a database table.
 */
using CALTARIX;
using CALTARIX.Exceptions.CrystalReports;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Global;
using BriveVan.Objetos;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
namespace BriveVan.Componentes.CALTARIXCrystalReports
{
    public class CALTARIXCrystalReports : Component
    {
        /// <summary>
        /// The loaded report: null until CALTARIX_Renderizar creates it and null again after
        /// CALTARIX_Fechar, so the exposed property and exporting only work between those two
        /// calls.
        /// </summary>
        private ReportDocument myDocumento;
        /// <summary>
        /// Folder prepended to every report file name; when empty it is filled once from the
        /// REPORT_DIRECTORY parameter.
        /// </summary>
        private string myCaminho_Relatorio = string.Empty;
        private string myArquivo_RPT = string.Empty;

        public ReportDocument CALTARIX_ReportDocument => myDocumento;

        public string CALTARIX_Caminho_Relatorio
        {
            get
            {
                return myCaminho_Relatorio;
            }
            // A trailing backslash is added so plain concatenation with a file name gives a path,
            // e.g. "C:\Rel" becomes "C:\Rel\".
            set
            {
                myCaminho_Relatorio = value;
                if (!myCaminho_Relatorio.EndsWith("\\"))
                    myCaminho_Relatorio += "\\";
            }
        }
        /// <summary>
        /// The name passed to the last render, without the folder.
        /// </summary>
        public string CALTARIX_Arquivo_RPT => myArquivo_RPT;
        /// <summary>
        /// Extra Crystal record-selection formula; null, empty or whitespace means no extra filter.
        /// </summary>
        public string CALTARIX_SelectionFormula { get; set; }

        /// <summary>
        /// These lists are applied on every render and never cleared by this class, so entries
        /// carry over to later renders on the same instance.
        /// </summary>
        public List<Formula> CALTARIX_Formulas { get; } = new List<Formula>();
        public List<Parametro> CALTARIX_Parametros { get; } = new List<Parametro>();
        
        
        private IContainer components = null;

        public CALTARIXCrystalReports()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registering with the container lets it dispose this component together with its other
        /// members.
        /// </summary>
        public CALTARIXCrystalReports(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Duplicate names are allowed; entries are applied in list order, so the last one for a
        /// name wins.
        /// </summary>
        public void CALTARIX_Adicionar_Formula(string sNome_Formula, string sValor) => CALTARIX_Formulas.Add(new Formula(sNome_Formula, sValor));
        public void CALTARIX_Adicionar_Parametro(string sNome_Parametro, string sValor) => CALTARIX_Parametros.Add(new Parametro(sNome_Parametro, sValor));
        public void CALTARIX_Adicionar_Parametro(string sNome_Parametro, DBNull Valor) => CALTARIX_Parametros.Add(new Parametro(sNome_Parametro, Valor));
        /// <summary>
        /// The Parametro DateTime constructor turns the value into "yyyy-MM-dd HH:mm:ss" text, so
        /// the report receives a string, not a date.
        /// </summary>
        public void CALTARIX_Adicionar_Parametro(string sNome_Parametro, DateTime Valor) => CALTARIX_Parametros.Add(new Parametro(sNome_Parametro, Valor));
        public void CALTARIX_Adicionar_Parametro(string sNome_Parametro, object Valor) => CALTARIX_Parametros.Add(new Parametro(sNome_Parametro, Valor));
        /// <summary>
        /// Copies each stored procedure parameter by name; the cast to object picks the object
        /// overload, so even a DateTime value is kept as is rather than formatted as text.
        /// </summary>
        public void CALTARIX_Adicionar_Parametro(Stored_Procedure objSP)
        {
            foreach (Stored_Procedure_Parametro spp in objSP.Parametros)
            {
                CALTARIX_Adicionar_Parametro(spp.Nome_Parametro, (object)spp.Valor);
            }
        }

        /// <summary>
        /// Builds the full path, returns a not-found exception if no file exists there, and
        /// otherwise loads it into myDocumento, which the caller must have created; null means
        /// success.
        /// </summary>
        private Exception _Carregar_RPT(string sArquivo_RPT)
        {
            try
            {
                // If REPORT_DIRECTORY is empty the setter still stores "\", so the lookup runs
                // only once per instance.
                if (myCaminho_Relatorio.IsNullOrWhiteSpace())
                {
                    ConexaoSqlClient cnn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    CALTARIX_Caminho_Relatorio = clsParametro.Pegar(cnn, "REPORT_DIRECTORY", "").Valor;
                    cnn.Fechar();
                }
                sArquivo_RPT = myCaminho_Relatorio + sArquivo_RPT;
                if (!File.Exists(sArquivo_RPT))
                    return new RelatorioNaoEncontrado_Exception(sArquivo_RPT);
                myDocumento.Load(sArquivo_RPT, OpenReportMethod.OpenReportByDefault);

                return null;
            }
            catch (Exception exc)
            {
                return exc;
            }
        }

        /// <summary>
        /// Gives every table of the main report and of each subreport the connection info of one
        /// Conexao object, stopping at the first table whose ApplyLogOnInfo throws and returning
        /// that exception; tables before it keep the new logon.
        /// </summary>
        private Exception _Conectar()
        {
            if (myDocumento == null)
                return new RelatorioNaoCarregado_Exception();
            Conexao objConn = new Conexao();
            foreach (CrystalDecisions.CrystalReports.Engine.Table t in myDocumento.Database.Tables)
            {
                TableLogOnInfo objInfo = t.LogOnInfo;
                objInfo.ConnectionInfo = objConn.CALTARIX_ConnectionInfo;
                try
                {
                    t.ApplyLogOnInfo(objInfo);
                    
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }
            // Subreports keep their own table collections, so the loop above does not reach them.
            foreach (ReportDocument objSubReport in myDocumento.Subreports)
            {
                foreach (CrystalDecisions.CrystalReports.Engine.Table t in objSubReport.Database.Tables)
                {
                    TableLogOnInfo objInfo = t.LogOnInfo;
                    objInfo.ConnectionInfo = objConn.CALTARIX_ConnectionInfo;
                    try
                    {
                        t.ApplyLogOnInfo(objInfo);
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Errors from Close are ignored so Dispose and the reset to null still happen; a second
        /// call does nothing because the field is then null.
        /// </summary>
        public void CALTARIX_Fechar()
        {
            if (myDocumento != null)
            {
                try
                {
                    myDocumento.Close();
                }
                catch { }
                myDocumento.Dispose();
                myDocumento = null;
            }
        }

        /// <summary>
        /// Runs close, create, load, connect, formulas, parameters, filter and printer lookup in
        /// that order. Connecting needs the loaded file, and formulas and parameters need its
        /// definitions. Each failing step closes the document and returns its exception. On success
        /// it returns null and leaves the document open for showing, printing or exporting.
        /// </summary>
        public Exception CALTARIX_Renderizar(string sArquivo_RPT)
        {
            CALTARIX_Fechar();
            // Recorded before loading, so it holds the requested name even when loading fails.
            myArquivo_RPT = sArquivo_RPT;
            myDocumento = new ReportDocument();
            Exception objErr = _Carregar_RPT(sArquivo_RPT);
            if (objErr != null)
            {
                CALTARIX_Fechar();
                return objErr;
            }

            objErr = _Conectar();
            if (objErr != null)
            {
                CALTARIX_Fechar();
                return objErr;
            }
            foreach (Formula f in CALTARIX_Formulas)
            {
                try
                {
                    // An unknown formula name makes the indexer throw, which aborts the render
                    // below.
                    FormulaFieldDefinition ffd = myDocumento.DataDefinition.FormulaFields[f.CALTARIX_Nome_Formula];
                    ffd.Text = f.CALTARIX_Valor;
                }
                catch (Exception ex)
                {
                    CALTARIX_Fechar();
                    return ex;
                }
            }
            foreach (Parametro p in CALTARIX_Parametros)
            {
                try
                {
                    ParameterDiscreteValue pdv = new ParameterDiscreteValue();
                    pdv.Value = p.CALTARIX_Valor;
                    // Clearing first leaves exactly one current value, so a later entry with the
                    // same name replaces an earlier one.
                    myDocumento.ParameterFields[p.CALTARIX_Nome_Parametro].CurrentValues.Clear();
                    myDocumento.ParameterFields[p.CALTARIX_Nome_Parametro].CurrentValues.Add(pdv);
                }
                catch (Exception ex)
                {
                    CALTARIX_Fechar();
                    return ex;
                }
            }
            // The extra filter is ANDed onto any filter stored in the report, e.g. "{a} = 1" plus
            // "{b} = 2" gives "({a} = 1) AND ({b} = 2)".
            if (!CALTARIX_SelectionFormula.IsNullOrWhiteSpace())
            {
                if (myDocumento.DataDefinition.RecordSelectionFormula != string.Empty)
                    myDocumento.DataDefinition.RecordSelectionFormula = "(" + myDocumento.DataDefinition.RecordSelectionFormula + ") AND (" + CALTARIX_SelectionFormula + ")";
                else
                    myDocumento.DataDefinition.RecordSelectionFormula = CALTARIX_SelectionFormula;
            }

            // Looks up a preset printer by the upper-cased report name as passed (without folder),
            // the upper-cased machine name and the logged-in user's ID, using only the first row.
            // Any failure here, including an unknown printer name, is swallowed and the render
            // still succeeds.
            ConexaoSqlClient objConn = null;
            try
            {
                objConn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                string sSQL = "SELECT crptp_printer FROM CALTARIX_Report_Printer WHERE crptp_rpt = '" + sArquivo_RPT.ToUpper().Replace("'", "''") + "' AND crptp_hostname = '" + Environment.MachineName.ToUpper().Replace("'", "''") + "' AND crptp_cuse_fkey = '" + GlobalUtil.Logon.Usuario_Logado.ID.ToString().Replace("'", "''") + "'";
                DataSet dsReport_Printer = objConn.Carregar_DataSet(sSQL);
                if (dsReport_Printer.Tables[0].Rows.Count > 0)
                {
                    try
                    {
                        myDocumento.PrintOptions.PrinterName = dsReport_Printer.Tables[0].Rows[0]["crptp_printer"].ToString();
                    }
                    catch { }
                }
                objConn.Fechar();
            }
            catch 
            {
                // Closes only a connection that actually opened before the failure.
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                    objConn.Fechar();
            }

            return null;
        }

        /// <summary>
        /// On success the document is not closed here; the form receives this component with the
        /// report still open.
        /// </summary>
        public Exception CALTARIX_Renderizar_e_Exibir(string sArquivo_RPT, string sTitulo_Janela = "")
        {
            Exception objErr = CALTARIX_Renderizar(sArquivo_RPT);
            if (objErr != null)
            {
                CALTARIX_Fechar();
                return objErr;
            }
            try
            {
                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios f = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                f.CALTARIX_Exibir_CrystalReports(sTitulo_Janela, this);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Prints with page settings built from the given printer settings, and closes the document
        /// in finally whether printing worked or not.
        /// </summary>
        public Exception CALTARIX_Renderizar_e_Imprimir(string sArquivo_RPT, PrinterSettings printerSettings)
        {
            Exception objErr = CALTARIX_Renderizar(sArquivo_RPT);
            if (objErr != null)
            {
                CALTARIX_Fechar();
                return objErr;
            }
            try
            {
                PageSettings pageSettings = new PageSettings(printerSettings);
                myDocumento.PrintToPrinter(printerSettings, pageSettings, false);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                CALTARIX_Fechar();
            }
        }

        /// <summary>
        /// CALTARIX_Exportar already closes the document, so the close in finally finds it null and
        /// does nothing.
        /// </summary>
        public Exception CALTARIX_Renderizar_e_Exportar(string sArquivo_RPT, OpcoesExportacao opcoesExportacao)
        {
            Exception objErr = CALTARIX_Renderizar(sArquivo_RPT);
            if (objErr != null)
            {
                CALTARIX_Fechar();
                return objErr;
            }
            try
            {
                objErr = CALTARIX_Exportar(opcoesExportacao);
                return objErr;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                CALTARIX_Fechar();
            }
        }

        /// <summary>
        /// Needs a rendered document; if none is loaded, the resulting exception is caught and
        /// returned. The file name is Caminho joined directly to the name, so Caminho must end with
        /// a separator, e.g. "C:\Out\" + "r.pdf". The document is always closed afterwards, so each
        /// render allows one export.
        /// </summary>
        public Exception CALTARIX_Exportar(OpcoesExportacao opcoesExportacao)
        {
            try
            {
                myDocumento.ExportOptions.ExportFormatType = opcoesExportacao.Formato;
                myDocumento.ExportOptions.ExportDestinationType = opcoesExportacao.Destino;
                DiskFileDestinationOptions diskFileDestinationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
                diskFileDestinationOptions.DiskFileName = opcoesExportacao.Caminho + opcoesExportacao.Arquivo_Nome_Com_Extensao;
                myDocumento.ExportOptions.DestinationOptions = diskFileDestinationOptions;
                myDocumento.Export();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                CALTARIX_Fechar();
            }
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent along with the component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

}
