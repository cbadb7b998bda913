/*
 * Loads a Crystal Reports .rpt file from a report directory and prepares it for viewing, printing
 * or exporting. Callers first queue formulas, subreport formulas, parameters and an optional extra
 * selection formula. CALTARIX_Renderizar then opens the file, points every table at the logged-on
 * SQL database, and writes the queued values into the document. It also applies any printer
 * settings saved for that report. Failures come back as an Exception return value rather than
 * being thrown, and the document is closed before that value is returned. The three Renderizar_e_*
 * wrappers render first and then show, print or export the single ReportDocument held in
 * myDocumento.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing.Printing;
using BriveVan.Global;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CALTARIX;
using CALTARIX.Exceptions.CrystalReports;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Componentes.CALTARIXCrystalReports
{
    public class CALTARIXCrystalReports : Component
    {
        /// <summary>
        /// The open report, or null when nothing is rendered; it is created by CALTARIX_Renderizar
        /// and released by CALTARIX_Fechar.
        /// </summary>
        private ReportDocument? myDocumento;
        private System.ComponentModel.IContainer? components;

        public ReportDocument? CALTARIX_ReportDocument
        {
            get { return myDocumento; }
        }

        /// <summary>
        /// Queued values are applied on each render; Renderizar does not clear these lists, so
        /// entries added earlier are applied again on the next render unless the caller clears
        /// them.
        /// </summary>
        public List<Formula> CALTARIX_Formulas { get; } = new List<Formula>();
        public List<Parametro> CALTARIX_Parametros { get; } = new List<Parametro>();
        public List<Formula_SubRelatorio> CALTARIX_Formulas_SubRelatorio { get; } = new List<Formula_SubRelatorio>();

        private string myCaminho_Relatorio = string.Empty;
        public string CALTARIX_Caminho_Relatorio
        {
            get { return myCaminho_Relatorio; }
            // A trailing backslash is appended so file names can be concatenated directly, e.g.
            // "C:\Rel" becomes "C:\Rel\"; an empty value becomes "\", which is no longer blank, so
            // _Carregar_RPT will not look the directory up again.
            set
            {
                myCaminho_Relatorio = value;
                if (!myCaminho_Relatorio.EndsWith("\\"))
                    myCaminho_Relatorio += "\\";
            }
        }

        private string myArquivo_RPT = string.Empty;

        public string CALTARIX_Arquivo_RPT
        {
            get { return myArquivo_RPT; }
        }
        public string? CALTARIX_SelectionFormula { get; set; }
        public Configuracao_Impressao? CALTARIX_Configuracao_Impressao { get; set; }

        public CALTARIXCrystalReports()
        {
            InitializeComponent();
        }

        public CALTARIXCrystalReports(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public void CALTARIX_Adicionar_Formula(string sNome_Formula, string sValor)
        {
            CALTARIX_Formulas.Add(new Formula(sNome_Formula, sValor));
        }
        public void CALTARIX_Adicionar_Formula_SubRelatorio(string sSubRelatorio, string sNome_Formula, string sValor)
        {
            CALTARIX_Formulas_SubRelatorio.Add(new Formula_SubRelatorio(sSubRelatorio, sNome_Formula, sValor));
        }
        public void CALTARIX_Adicionar_Parametro(string sNome_Parametro, string sValor)
        {
            CALTARIX_Parametros.Add(new Parametro(sNome_Parametro, sValor));
        }
        public void CALTARIX_Adicionar_Parametro(string sNome_Parametro, DBNull Valor)
        {
            CALTARIX_Parametros.Add(new Parametro(sNome_Parametro, Valor));
        }
        public void CALTARIX_Adicionar_Parametro(string sNome_Parametro, DateTime Valor)
        {
            CALTARIX_Parametros.Add(new Parametro(sNome_Parametro, Valor));
        }
        public void CALTARIX_Adicionar_Parametro(string sNome_Parametro, object Valor)
        {
            CALTARIX_Parametros.Add(new Parametro(sNome_Parametro, Valor));
        }
        /// <summary>
        /// Copies every stored procedure parameter by name, casting to object so the object
        /// overload is chosen whatever the value's type.
        /// </summary>
        public void CALTARIX_Adicionar_Parametro(CALTARIX.Stored_Procedure objSP)
        {
            foreach (CALTARIX.Stored_Procedure_Parametro _Param in objSP.Parametros)
            {
                CALTARIX_Adicionar_Parametro(_Param.Nome_Parametro, (object)_Param.Valor);
            }
        }

        /// <summary>
        /// Returns the failure instead of throwing; requires myDocumento to have been created by
        /// CALTARIX_Renderizar.
        /// </summary>
        private Exception? _Carregar_RPT(string sArquivo_RPT)
        {
            try
            {
                // The directory is read from the REPORT_DIRECTORY parameter only while it is
                // blank; setting it through the property keeps it for later renders.
                if (myCaminho_Relatorio.IsNullOrWhiteSpace())
                {
                    ConexaoSqlClient cn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    CALTARIX_Caminho_Relatorio = clsParametro.Pegar(cn, "REPORT_DIRECTORY", "").Valor;
                    cn.Fechar();
                }

                sArquivo_RPT = myCaminho_Relatorio + sArquivo_RPT;
                if (!File.Exists(sArquivo_RPT))
                    return new RelatorioNaoEncontrado_Exception(sArquivo_RPT);

                myDocumento!.Load(sArquivo_RPT, OpenReportMethod.OpenReportByDefault);
                return null;
            }
            catch (Exception err)
            {
                return err;
            }
        }
        /// <summary>
        /// Gives each table of the main report, and of every subreport, the same ConnectionInfo
        /// built from the global logon; it stops at the first table that refuses it and returns
        /// that error.
        /// </summary>
        private Exception? _Conectar()
        {
            if (myDocumento == null)
                return new RelatorioNaoCarregado_Exception();

            Conexao conexao = new Conexao();

            foreach (Table _Table in myDocumento.Database.Tables)
            {
                TableLogOnInfo _TableLogOnInfo = _Table.LogOnInfo;
                _TableLogOnInfo.ConnectionInfo = conexao.CALTARIX_ConnectionInfo;

                try
                {
                    _Table.ApplyLogOnInfo(_TableLogOnInfo);
                }
                catch (Exception err)
                {
                    return err;
                }
            }

            foreach (ReportDocument _Subrelatorio in myDocumento.Subreports)
            {
                foreach (Table _Table in _Subrelatorio.Database.Tables)
                {
                    TableLogOnInfo _TableLogOnInfo = _Table.LogOnInfo;
                    _TableLogOnInfo.ConnectionInfo = conexao.CALTARIX_ConnectionInfo;

                    try
                    {
                        _Table.ApplyLogOnInfo(_TableLogOnInfo);
                    }
                    catch (Exception err)
                    {
                        return err;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Close errors are ignored so Dispose still runs; because the field is set to null, a
        /// second call does nothing.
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
        /// Runs the steps in a fixed order: close any previous document, load, connect, set
        /// formulas, set subreport formulas, set parameters, extend the selection, then apply saved
        /// print settings; any failure closes the document and returns the error.
        /// </summary>
        public Exception? CALTARIX_Renderizar(string sArquivo_RPT)
        {
            CALTARIX_Fechar();

            // Stored before loading, so CALTARIX_Arquivo_RPT reports the requested name even when
            // loading fails.
            myArquivo_RPT = sArquivo_RPT;

            myDocumento = new ReportDocument();

            Exception? err = _Carregar_RPT(sArquivo_RPT);
            if (err != null)
            {
                CALTARIX_Fechar();
                return err;
            }

            err = _Conectar();
            if (err != null)
            {
                CALTARIX_Fechar();
                return err;
            }

            foreach (Formula _Formula in CALTARIX_Formulas)
            {
                try
                {
                    // The name indexer throws for a formula the report lacks, which closes the
                    // document and ends the render.
                    myDocumento!.DataDefinition.FormulaFields[_Formula.CALTARIX_Nome_Formula].Text = _Formula.CALTARIX_Valor;
                }
                catch (Exception error)
                {
                    CALTARIX_Fechar();
                    return error;
                }
            }

            // Each queued entry is matched against every subreport; unlike main formulas, a
            // formula name that is not found is skipped silently.
            foreach (Formula_SubRelatorio _Formula in CALTARIX_Formulas_SubRelatorio)
            {
                try
                {
                    foreach (ReportDocument _Subrelatorio in myDocumento!.Subreports)
                    {
                        // Names are normalised before comparing, so "Itens.rpt " matches "ITENS".
                        if (_Nome_SubRelatorio(_Subrelatorio.Name) != _Nome_SubRelatorio(_Formula.CALTARIX_SubRelatorio))
                            continue;

                        foreach (FormulaFieldDefinition _FieldDefinition in _Subrelatorio.DataDefinition.FormulaFields)
                        {
                            if (string.Equals(_FieldDefinition.Name, _Formula.CALTARIX_Nome_Formula, StringComparison.OrdinalIgnoreCase))
                                _FieldDefinition.Text = _Formula.CALTARIX_Valor;
                        }
                    }
                }
                catch (Exception error)
                {
                    CALTARIX_Fechar();
                    return error;
                }
            }

            foreach (Parametro _Param in CALTARIX_Parametros)
            {
                try
                {
                    // Clearing before adding leaves exactly one discrete value, so a later entry
                    // with the same parameter name replaces an earlier one.
                    ParameterDiscreteValue _Valor = new ParameterDiscreteValue();
                    _Valor.Value = _Param.CALTARIX_Valor;

                    myDocumento!.ParameterFields[_Param.CALTARIX_Nome_Parametro].CurrentValues.Clear();
                    myDocumento.ParameterFields[_Param.CALTARIX_Nome_Parametro].CurrentValues.Add(_Valor);
                }
                catch (Exception error)
                {
                    CALTARIX_Fechar();
                    return error;
                }
            }

            // A formula already in the report is kept and ANDed with the extra one, e.g. "{a} = 1"
            // plus "{b} > 2" gives "({a} = 1) AND ({b} > 2)".
            if (!CALTARIX_SelectionFormula.IsNullOrWhiteSpace())
            {
                if (myDocumento!.DataDefinition.RecordSelectionFormula != string.Empty)
                    myDocumento.DataDefinition.RecordSelectionFormula = "(" + myDocumento.DataDefinition.RecordSelectionFormula + ") AND (" + CALTARIX_SelectionFormula + ")";
                else
                    myDocumento.DataDefinition.RecordSelectionFormula = CALTARIX_SelectionFormula;
            }

            // Looked up by the file name as passed, not the full path; the property becomes null
            // when no row is saved, and a failure while applying it does not stop the render.
            CALTARIX_Configuracao_Impressao = Configuracao_Impressao.Carregar(sArquivo_RPT);
            if (CALTARIX_Configuracao_Impressao != null)
            {
                try { CALTARIX_Configuracao_Impressao.Aplicar(myDocumento!); }
                catch { }
            }

            return null;
        }
        /// <summary>
        /// On success the document stays open, because the form receives this component to display
        /// it.
        /// </summary>
        public Exception? CALTARIX_Renderizar_e_Exibir(string sArquivo_RPT, string sTitulo_Janela = "")
        {
            Exception? _err = CALTARIX_Renderizar(sArquivo_RPT);
            if (_err != null)
            {
                CALTARIX_Fechar();
                return _err;
            }

            try
            {
                CALTARIXFormularios.CALTARIXFormularios caltarixFormularios = new CALTARIXFormularios.CALTARIXFormularios();
                caltarixFormularios.CALTARIX_Exibir_CrystalReports(sTitulo_Janela, this);
                return null;
            }
            catch (Exception err)
            {
                return err;
            }
        }
        /// <summary>
        /// The document is closed in finally whether printing succeeds or fails; the third argument
        /// asks for uncollated copies.
        /// </summary>
        public Exception? CALTARIX_Renderizar_e_Imprimir(string sArquivo_RPT, PrinterSettings printerSettings)
        {
            Exception? _err = CALTARIX_Renderizar(sArquivo_RPT);
            if (_err != null)
            {
                CALTARIX_Fechar();
                return _err;
            }

            try
            {
                PageSettings _p = new PageSettings(printerSettings);
                myDocumento!.PrintToPrinter(printerSettings, _p, false);
                return null;
            }
            catch (Exception err)
            {
                return err;
            }
            finally
            {
                CALTARIX_Fechar();
            }
        }
        /// <summary>
        /// CALTARIX_Exportar already closes the document, and the extra close in finally does
        /// nothing then.
        /// </summary>
        public Exception? CALTARIX_Renderizar_e_Exportar(string sArquivo_RPT, OpcoesExportacao opcoesExportacao)
        {
            Exception? _err = CALTARIX_Renderizar(sArquivo_RPT);
            if (_err != null)
            {
                CALTARIX_Fechar();
                return _err;
            }

            try
            {
                _err = CALTARIX_Exportar(opcoesExportacao);
                return _err;
            }
            catch (Exception err)
            {
                return err;
            }
            finally
            {
                CALTARIX_Fechar();
            }
        }
        /// <summary>
        /// Needs a rendered document; the output always goes to a disk file named Caminho +
        /// Arquivo_Nome_Com_Extensao with no separator added, and the document is closed
        /// afterwards, so each render can be exported once.
        /// </summary>
        public Exception? CALTARIX_Exportar(OpcoesExportacao opcoesExportacao)
        {
            try
            {
                myDocumento!.ExportOptions.ExportFormatType = opcoesExportacao.Formato;
                myDocumento.ExportOptions.ExportDestinationType = opcoesExportacao.Destino;

                DiskFileDestinationOptions _DestOption = new DiskFileDestinationOptions();
                _DestOption.DiskFileName = opcoesExportacao.Caminho + opcoesExportacao.Arquivo_Nome_Com_Extensao;
                myDocumento.ExportOptions.DestinationOptions = _DestOption;

                myDocumento.Export();

                return null;
            }
            catch (Exception err)
            {
                return err;
            }
            finally
            {
                CALTARIX_Fechar();
            }
        }

        /// <summary>
        /// Null becomes empty; the result is trimmed, loses a ".rpt" suffix in any case and is
        /// upper-cased, e.g. " pedido.RPT" gives "PEDIDO".
        /// </summary>
        private static string _Nome_SubRelatorio(string? sNome)
        {
            string sRetorno = (sNome ?? string.Empty).Trim();
            if (sRetorno.EndsWith(".rpt", StringComparison.OrdinalIgnoreCase))
                sRetorno = sRetorno.Substring(0, sRetorno.Length - 4);
            return sRetorno.ToUpperInvariant();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
        /// <summary>
        /// Formula applied to the named subreports rather than the main report.
        /// </summary>
        public class Formula_SubRelatorio : Formula
        {
            public string CALTARIX_SubRelatorio { get; set; } = string.Empty;

            public Formula_SubRelatorio()
            {
            }
            public Formula_SubRelatorio(string sSubRelatorio, string sNome_Formula, string sValor)
                : base(sNome_Formula, sValor)
            {
                CALTARIX_SubRelatorio = sSubRelatorio;
            }
        }
    }
}
