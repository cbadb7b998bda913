/*
 * Opens the application's modal dialogs from one component: text, memo, number, date, combo box,
 * chart, HTML, PDF and image viewers, and search windows for business records. Most methods follow
 * the same cycle: create a new form, copy the arguments into its properties, show it with
 * ShowDialog, copy the result into the ref or out parameters only when the form closes with OK,
 * and return whether it did. Overloads pass their work to private underscore helpers that hold the
 * logic they share. Some searches first load their rows from the database with the logon
 * connection string and give the result to the form. The only state kept between calls is the
 * designer container and the validation event that generic control dialogs pass on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using CALTARIX;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;
using System.Windows.Forms;

using BriveVan.Componentes.Extensoes;

using DevExpress.XtraCharts;

using BriveVan.Objetos;

using BriveVan.Componentes.CALTARIXCrystalReports;

using BriveVan.Negocios.Estoque;
using BriveVan.Componentes.CALTARIXCrystalReports.Relatorios.Modelos;
using System.Runtime.InteropServices;
using System.Security.Policy;
using CALTARIX.Dados.SqlClient;
using CALTARIX.IO;
using CALTARIX.Dados;
using DevExpress.XtraDialogs.Buttons;
using CALTARIX.GALNONOR;

using DevExpress.XtraPdfViewer;
using BriveVan.Global;
using BriveVan.Componentes.CALTARIXFormularios.Busca.Projetos.Modelos;
using DevExpress.XtraEditors;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using System.Linq.Expressions;
using BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos;
using BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos.Modelos.Agrupamentos;
using BriveVan.Objetos.Financeiro.Fluxo_Orcamentario;

namespace BriveVan.Componentes.CALTARIXFormularios
{
    /// <summary>
    /// Keeps no per-dialog state: each dialog method builds its own form when it is called, so one
    /// instance can serve many screens one after another.
    /// </summary>
    public class CALTARIXFormularios : Component
    {
        #region Eventos

        /// <summary>
        /// Raised again for every validation request coming from a frmGenerico_Control opened by
        /// CALTARIX_Exibir_Janela_UserControl. This lets the caller check the hosted control before
        /// the dialog accepts it.
        /// </summary>
        public event EventHandler<CALTARIX_Formulario_Generico_Validar_EventArgs> CALTARIX_Formulario_Generico_Validar;

        #endregion

        #region Componentes

        /// <summary>
        /// Designer container created in InitializeComponent and released in Dispose(bool); nothing
        /// in this class adds components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Construtores

        /// <summary>
        /// Parameterless constructor for creating the component from code; it only sets up the
        /// designer container.
        /// </summary>
        public CALTARIXFormularios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Designer constructor: adding this component to the host container means that disposing
        /// the container also disposes this component.
        /// </summary>
        public CALTARIXFormularios(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        // Interfaces

        #region Generico

        public bool CALTARIX_Exibir_Janela_TextEdit(String sTiulo_Janela, String sInstrucoes, bool bPreenchimento_Obrigatorio, ref String sTexto_Digitado, bool bExibir_Mensagem_Confirmacao = false)
        {
            // Shows a modal text-entry dialog filled with the current value of sTexto_Digitado.
            // Only an OK close writes the edited text back and returns true, so on cancel the
            // caller's string keeps its old value.
            bool bRetorno = false;

            Componentes.CALTARIXFormularios.Genericos.frmGenerico_TextEdit frmTextEdit = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_TextEdit();
            frmTextEdit.Text = sTiulo_Janela;
            frmTextEdit.CALTARIX_Instrucoes = sInstrucoes;
            frmTextEdit.CALTARIX_Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            frmTextEdit.CALTARIX_Texto = sTexto_Digitado;
            frmTextEdit.CALTARIX_Exibir_Mensagem_Confirmacao = bExibir_Mensagem_Confirmacao;
            frmTextEdit.ShowDialog();

            if (frmTextEdit.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                sTexto_Digitado = frmTextEdit.CALTARIX_Texto;
                bRetorno = true;
            }

            // Disposed here because closing a form opened with ShowDialog only hides it; the
            // properties above are read before this point for the same reason.
            frmTextEdit.Dispose();
            frmTextEdit = null;

            return bRetorno;
        }

        public bool CALTARIX_Exibir_Confirmacao_Critica(string sTiulo_Janela, string sMensagem)
        {
            // Only OK counts as confirmed; Cancel, the close box or any other result gives false.
            var bConfirmado = false;

            var frmConfirmacaoCritica = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_Confirmacao_Critica();

            // A blank or whitespace title keeps the form's own default caption instead of
            // replacing it with empty text.
            if (!string.IsNullOrWhiteSpace(sTiulo_Janela))
                frmConfirmacaoCritica.Text = sTiulo_Janela;

            // A null message becomes an empty string, so the form never receives null.
            frmConfirmacaoCritica.CALTARIX_Mensagem = sMensagem ?? string.Empty;

            frmConfirmacaoCritica.ShowDialog();

            bConfirmado = frmConfirmacaoCritica.DialogResult == System.Windows.Forms.DialogResult.OK;

            frmConfirmacaoCritica.Dispose();
            frmConfirmacaoCritica = null;

            return bConfirmado;
        }

        public bool CALTARIX_Exibir_Janela_CodBar(String sTiulo_Janela, ref String sCodBar)
        {
            // Same ref cycle as the text dialog: sCodBar fills the field and is overwritten only
            // when the form closes with OK.
            bool bRetorno = false;

            Componentes.CALTARIXFormularios.Genericos.frmGenerico_CodBar objCodBar = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_CodBar();
            objCodBar.Text = sTiulo_Janela;
            objCodBar.CALTARIX_CodBar = sCodBar;
            objCodBar.ShowDialog();

            if (objCodBar.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                sCodBar = objCodBar.CALTARIX_CodBar;
                bRetorno = true;
            }

            objCodBar.Dispose();
            objCodBar = null;

            return bRetorno;
        }

        public bool CALTARIX_Exibir_Janela_MemoEdit(String sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, ref String sObservacoes)
        {
            // Multi-line counterpart of the text dialog: sObservacoes is both the starting content
            // and, after OK, the edited content. On cancel it is left untouched.
            bool bRetorno = false;

            Componentes.CALTARIXFormularios.Genericos.frmGenerico_MemoEdit objCodBar = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_MemoEdit();
            objCodBar.Text = sTiulo_Janela;
            objCodBar.CALTARIX_Instrucoes = sInstrucoes;
            objCodBar.CALTARIX_Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            objCodBar.CALTARIX_Observacoes = sObservacoes;
            objCodBar.ShowDialog();

            if (objCodBar.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                sObservacoes = objCodBar.CALTARIX_Observacoes;
                bRetorno = true;
            }

            objCodBar.Dispose();
            objCodBar = null;

            return bRetorno;
        }

        public bool CALTARIX_Exibir_Janela_DataHora_Calendario(String sTiulo_Janela, bool bPreenchimento_Obrigatorio, ref DateTime dData_Sugerida, bool bExibir_Hora = false)
        {
            // dData_Sugerida sets the starting date. Because a DateTime on cancel keeps the value
            // the caller passed, callers must check the returned bool rather than compare dates.
            bool bRetorno = false;

            Genericos.frmGenerico_DateHora frmDateHora = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_DateHora();
            frmDateHora.Text = sTiulo_Janela;
            frmDateHora.CALTARIX_Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            frmDateHora.CALTARIX_Data_Hora = dData_Sugerida;
            frmDateHora.CALTARIX_Exibir_Hora = bExibir_Hora;
            frmDateHora.ShowDialog();

            if (frmDateHora.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                dData_Sugerida = frmDateHora.CALTARIX_Data_Hora;
                bRetorno = true;
            }

            frmDateHora.Dispose();
            frmDateHora = null;

            return bRetorno;
        }

        public bool CALTARIX_Exibir_Janela_DataHora_Simples(String sTiulo_Janela, string sInstrucoes
                                                     , ref DateTime dData_Hora_Sugerida, bool bExibir_Hora = true
                                                     , DateTime? dData_Minima = null)
        {
            // Unlike the calendar variant, this one has no mandatory-fill flag, and it shows the
            // time unless bExibir_Hora is passed as false.
            var bRetorno = false;

            var frm = new Genericos.frmGenerico_DataHora_Simples();

            frm.Text = sTiulo_Janela;
            frm.CALTARIX_Instrucoes = sInstrucoes;           
            frm.CALTARIX_Data_Hora = dData_Hora_Sugerida;           
            frm.CALTARIX_Exibir_Hora = bExibir_Hora;

            // The minimum is assigned only when the caller supplies one, so a null argument leaves
            // the form's own minimum as it was.
            if (dData_Minima != null)
                frm.CALTARIX_Data_Minima = dData_Minima.Value;

            frm.ShowDialog();

            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                dData_Hora_Sugerida = frm.CALTARIX_Data_Hora;                
                bRetorno = true;
            }

            frm.Dispose();
            frm = null;

            return bRetorno;
        }

        public bool CALTARIX_Exibir_Janela_ComboBoxEdit(
                                                    String sTiulo_Janela, string sInstrucoes
                                                   , bool bPreenchimento_Obrigatorio
                                                   , List<CALTARIX.Dicionario> dictItens
                                                   , out CALTARIX.Dicionario Item_Selecionado
                                                   , bool bExibir_Mensagem_Confirmacao = true)
        {
            // List overload: only dictItens is set; the array and table are null and the field
            // names are empty, so the helper takes its first branch. The confirmation message
            // defaults to true here, whereas the text dialog defaults to false.
            return _CALTARIX_Exibir_Janela_ComboBoxEdit(
                                                    sTiulo_Janela, sInstrucoes
                                                   , bPreenchimento_Obrigatorio
                                                   , dictItens
                                                   , null, null
                                                   , string.Empty, string.Empty
                                                   , out Item_Selecionado
                                                   , bExibir_Mensagem_Confirmacao);
        }
        /// <summary>
        /// Array overload: the list and table are passed as null, so the helper falls through to
        /// its array branch.
        /// </summary>
        public bool CALTARIX_Exibir_Janela_ComboBoxEdit(
                                                    String sTiulo_Janela, string sInstrucoes
                                                   , bool bPreenchimento_Obrigatorio
                                                   , string[] sItens
                                                   , out CALTARIX.Dicionario Item_Selecionado
                                                   , bool bExibir_Mensagem_Confirmacao = true)
        {
            // The field-name arguments are empty because the array branch does not use them.
            return _CALTARIX_Exibir_Janela_ComboBoxEdit(
                                                    sTiulo_Janela, sInstrucoes
                                                   , bPreenchimento_Obrigatorio
                                                   , null
                                                   , sItens
                                                   , null
                                                   , string.Empty, string.Empty
                                                   , out Item_Selecionado
                                                   , bExibir_Mensagem_Confirmacao);
        }
        /// <summary>
        /// DataTable overload: sChave_FieldName and sDescricao_FieldName are passed to the form's
        /// table loader together with the table.
        /// </summary>
        public bool CALTARIX_Exibir_Janela_ComboBoxEdit(
                                                     String sTiulo_Janela, string sInstrucoes
                                                    , bool bPreenchimento_Obrigatorio
                                                    , DataTable dtItens
                                                    , string sChave_FieldName, string sDescricao_FieldName
                                                    , out CALTARIX.Dicionario Item_Selecionado
                                                    , bool bExibir_Mensagem_Confirmacao = true)
        {
            // Only dtItens is non-null, so the helper takes its second branch.
            return _CALTARIX_Exibir_Janela_ComboBoxEdit(
                                                  sTiulo_Janela, sInstrucoes
                                                 , bPreenchimento_Obrigatorio
                                                 , null
                                                 , null
                                                 , dtItens
                                                 , sChave_FieldName, sDescricao_FieldName
                                                 , out Item_Selecionado
                                                 , bExibir_Mensagem_Confirmacao);
        }
        /// <summary>
        /// Shared body of the three combo overloads. It returns true only for OK and always assigns
        /// the out parameter.
        /// </summary>
        private bool _CALTARIX_Exibir_Janela_ComboBoxEdit(
                                                       String sTiulo_Janela, string sInstrucoes
                                                      , bool bPreenchimento_Obrigatorio
                                                      , List<CALTARIX.Dicionario> dictItens
                                                      , string[] sItens
                                                      , DataTable dtItens
                                                      , string sChave_FieldName, string sDescricao_FieldName
                                                      , out CALTARIX.Dicionario Item_Selecionado
                                                      , bool bExibir_Mensagem_Confirmacao)
        {
            bool bRetorno = false;

            Componentes.CALTARIXFormularios.Genericos.frmGenerico_ComboBoxEdit frm = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_ComboBoxEdit();
            frm.Text = sTiulo_Janela;
            frm.Instrucoes = sInstrucoes;
            frm.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            frm.CALTARIX_Exibir_Mensagem_Confirmacao = bExibir_Mensagem_Confirmacao;

            // The branch order sets which source wins: a non-null list beats a table, and the
            // array branch is the fallback, reached even when sItens is null as well. For example,
            // the DataTable overload passes dictItens null and dtItens set, so the second branch
            // runs.
            if (dictItens != null)
                frm.Carregar(dictItens);
            else if (dtItens != null)
                frm.Carregar(dtItens, sChave_FieldName, sDescricao_FieldName);
            else
                frm.Carregar(sItens);

            frm.ShowDialog();

            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                Item_Selecionado = frm.Item_Selecionado; // foi colocado para que o retorno ja viesse populado na tela chamadora

                bRetorno = true;
            }
            else
            {
                // The out parameter must be assigned on every path; cancel gives null, so callers
                // test the returned bool before using Item_Selecionado.
                Item_Selecionado = null;
            }

            frm.Dispose();

            return bRetorno;
        }

        public bool CALTARIX_Exibir_Janela_Selecao_Empresas(
                                                  string sTiulo_Janela, string sInstrucoes
                                                , List<clsDatabase> empresas
                                                , List<string> nomes_pre_marcados
                                                , out List<clsDatabase> empresas_selecionadas)
        {
            // The out list is created before the form is shown, so a cancelled dialog still
            // returns an empty list instead of null.
            empresas_selecionadas = new List<clsDatabase>();

            var frm = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_Selecao_Empresas();

            frm.Text = sTiulo_Janela;

            // Instructions, the full company list and the names to show pre-checked are all passed
            // in one call before the dialog opens.
            frm.Carregar(sInstrucoes, empresas, nomes_pre_marcados);

            var bRetorno = frm.ShowDialog() == DialogResult.OK;

            // On OK the list is replaced by the form's own selection list rather than filled item
            // by item.
            if (bRetorno)
                empresas_selecionadas = frm.Empresas_Selecionadas;

            frm.Dispose();

            return bRetorno;
        }

        public Boolean CALTARIX_Exibir_Janela_Numero(string sTiulo_Janela,
                                                ref Decimal dValor,
                                                bool bPermitir_Valor_Negativo = false,
                                                bool bPermitir_Valor_Zero = false)
        {
            // Both permission flags default to false when the caller leaves them out, and they are
            // set on the form before it is shown.
            Boolean bRetorno = false;

            Genericos.frmGenerico_Numero frmNumero = new Genericos.frmGenerico_Numero();

            frmNumero.Valor = dValor;
            frmNumero.Titulo = sTiulo_Janela;
            frmNumero.Permitir_Zero = bPermitir_Valor_Zero;
            frmNumero.Permitir_Negativo = bPermitir_Valor_Negativo;

            if (frmNumero.ShowDialog() == DialogResult.OK)
            {
                dValor = frmNumero.Valor;

                bRetorno = true;
            }
            else
            {
                // Cancelling resets the ref value to zero instead of keeping the caller's value: a
                // caller that passes 150 and cancels gets 0 back with false.
                dValor = 0;

                bRetorno = false;
            }

            frmNumero.Dispose();

            return bRetorno;
        }

        public bool CALTARIX_Exibir_Janela_RichEdit_HTML(String sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, ref String sObservacoes_HTML)
        {
            // The content travels as HTML. The ref string is loaded into the editor's HtmlText
            // and, on OK, read back from the same property, so formatting goes out and comes back
            // as HTML.
            bool bRetorno = false;

            Componentes.CALTARIXFormularios.Genericos.frmGenerico_RichEditControl objRevObrigatorios = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_RichEditControl();
            objRevObrigatorios.Text = sTiulo_Janela;
            objRevObrigatorios.Instrucoes = sInstrucoes;
            objRevObrigatorios.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            objRevObrigatorios.richEditControl_Texto.HtmlText = sObservacoes_HTML;
            objRevObrigatorios.ShowDialog();

            if (objRevObrigatorios.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                sObservacoes_HTML = objRevObrigatorios.richEditControl_Texto.HtmlText;
                bRetorno = true;
            }

            objRevObrigatorios.Dispose();
            objRevObrigatorios = null;

            return bRetorno;
        }

        public bool CALTARIX_Exibir_Janela_HTML(String sTiulo_Janela, string sInstrucoes, string sHTML)
        {
            // Display only: nothing is read back and bRetorno is never set, so the method returns
            // false however the window is closed.
            bool bRetorno = false;

            Componentes.CALTARIXFormularios.Genericos.frmGenerico_HTML objHTML = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_HTML();
            objHTML.Text = sTiulo_Janela;
            objHTML.CALTARIX_Instrucoes = sInstrucoes;
            objHTML.CALTARIX_HTML = sHTML;
            objHTML.ShowDialog();

            objHTML.Dispose();
            objHTML = null;

            return bRetorno;
        }

        public void CALTARIX_Exibir_Tela_Chart(ChartControl objChart, bool bDesabilitar_Toolbar)
        {
            // The dialog does not share the caller's ChartControl. The chart is saved to a memory
            // stream, and the dialog's own control is loaded from that stream.
            System.IO.MemoryStream objMemoria = new System.IO.MemoryStream();
            objChart.SaveToStream(objMemoria);
            // Rewinding is required: after SaveToStream the position is at the end of the stream,
            // and loading from there would read nothing.
            objMemoria.Seek(0, System.IO.SeekOrigin.Begin);

            Componentes.CALTARIXFormularios.Genericos.frmGenerico_ChartControl objChartControl = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_ChartControl();
            objChartControl.Controle_ChartControl.LoadFromStream(objMemoria);

            // The toolbar is turned off only on request; otherwise the form keeps its default
            // toolbar.
            if (bDesabilitar_Toolbar) objChartControl.Desabilitar_Toolbar();

            objChartControl.ShowDialog();
        }

        public bool CALTARIX_Exibir_Janela_Equipamento(String sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, ref clsEquipamento objEquipamento, bool bExibir_Mensagem_Confirmacao = false)
        {
            // The current equipment object fills the search form. On OK the caller's reference is
            // replaced with whatever the form holds, which may be a different object than the one
            // passed in.
            bool bRetorno = false;

            Componentes.CALTARIXFormularios.Busca.frmBuscar_Equipamento objBuscar = new Componentes.CALTARIXFormularios.Busca.frmBuscar_Equipamento();
            objBuscar.Text = sTiulo_Janela;
            objBuscar.CALTARIX_Instrucoes = sInstrucoes;
            objBuscar.CALTARIX_Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
            objBuscar.CALTARIX_Equipamento = objEquipamento;
            objBuscar.CALTARIX_Exibir_Mensagem_Confirmacao = bExibir_Mensagem_Confirmacao;
            objBuscar.ShowDialog();

            if (objBuscar.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                objEquipamento = objBuscar.CALTARIX_Equipamento;
                bRetorno = true;
            }

            objBuscar.Dispose();
            objBuscar = null;

            return bRetorno;
        }

        public bool CALTARIX_Exibir_Janela_UserControl(String sTiulo_Janela, string sInstrucoes, Control userControl)
        {
            // Convenience overload that supplies a fixed default size and layout padding for the
            // generic host form.
            return CALTARIX_Exibir_Janela_UserControl(
                                                     sTiulo_Janela
                                                  , sInstrucoes
                                                  , userControl
                                                  , new Size(515, 154)
                                                  , new DevExpress.XtraLayout.Utils.Padding(30, 30, 10, 10));
        }
        /// <summary>
        /// Places any caller-supplied control inside the generic host form and returns true only
        /// when that form closes with OK.
        /// </summary>
        public bool CALTARIX_Exibir_Janela_UserControl(String sTiulo_Janela, string sInstrucoes, Control userControl
                                                  , Size FormSize, DevExpress.XtraLayout.Utils.Padding FormPadding)
        {
            bool bRetorno = false;

            Genericos.frmGenerico_Control frm = new Genericos.frmGenerico_Control();

            frm.Text = sTiulo_Janela;
            frm.CALTARIX_Instrucoes = sInstrucoes;
            frm.CALTARIX_UserControl = userControl;
            // Passes the sender and args on unchanged through this component's own event. The ?.
            // makes the relay do nothing when no one has subscribed, and a validation that no
            // handler touches keeps CALTARIX_Preenchido at its default of true.
            frm.CALTARIX_Formulario_Generico_Validar += (s, e) => { CALTARIX_Formulario_Generico_Validar?.Invoke(s, e); };
            frm.Size = FormSize;
            frm.Ajustar_Padding(FormPadding);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                bRetorno = true;
            }

            frm.Dispose();

            return bRetorno;
        }

        public void CALTARIX_Exibir_CrystalReports(string sTiulo_Janela, BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports caltarixCrystalReports)
        {

            // The report component goes to the preview's constructor. Show is non-modal, so this
            // method returns at once and does not dispose the preview.
            BriveVan.Componentes.CALTARIXFormularios.CrystlReports.frmCrystalReports_Preview frm = new CrystlReports.frmCrystalReports_Preview(caltarixCrystalReports);

            frm.CALTARIX_Tiulo_Janela = sTiulo_Janela;

            frm.Show();
        }

        public bool CALTARIX_Exibir_Janela_Impressoras(out string Impressora_Selecionada)
        {
            bool bRetorno = false;

            Componentes.CALTARIXFormularios.Windows.frmBuscar_Impressora objBuscar = new Componentes.CALTARIXFormularios.Windows.frmBuscar_Impressora();

            // Assigned before showing, so the out parameter is an empty string when the dialog is
            // cancelled.
            Impressora_Selecionada = string.Empty;

            if (objBuscar.ShowDialog() == DialogResult.OK)
            {
                Impressora_Selecionada = objBuscar.Impressora_Selecionada;
                bRetorno = true;
            }

            objBuscar.Dispose();

            return bRetorno;
        }

        // Janelas que retornam objetos
        public static Genericos.frmGenerico_GridView CALTARIX_Pegar_Janela_GridView(string campo_chave, string campo_valor
                                                                                , string sTitulo_Janela = "Lista de Opções"
                                                                                , ExtGridView.GridView_Atributos gridview_ui = null)
        {
            // Without explicit attributes, the standard read-only grid look from
            // CALTARIX_Pegar_Atributos_Padrao_GridView is used.
            if (gridview_ui == null)
                gridview_ui = CALTARIX_Pegar_Atributos_Padrao_GridView();

            // The form is returned neither shown nor disposed; showing and disposing it are left
            // to the caller. The key and value field names go to the constructor.
            var frm = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_GridView(gridview_ui, campo_chave, campo_valor);

            frm.Text = sTitulo_Janela;

            return frm;
        }
        /// <summary>
        /// Informational variant: takes instructions instead of key and value field names, and is
        /// otherwise set up the same way.
        /// </summary>
        public static Genericos.frmGenerico_GridView CALTARIX_Pegar_Janela_GridView_Informativa(
                                                                                  string sTitulo_Janela, string sInstrucoes
                                                                                , ExtGridView.GridView_Atributos gridview_ui = null)
        {
            if (gridview_ui == null)
                gridview_ui = CALTARIX_Pegar_Atributos_Padrao_GridView();

            // This constructor overload receives the instructions text in place of the two field
            // names.
            var frm = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_GridView(gridview_ui, sInstrucoes);

            frm.Text = sTitulo_Janela;

            return frm;
        }

        /// <summary>
        /// Builds the default grid attributes used by both static window factories when the caller
        /// passes none.
        /// </summary>
        static ExtGridView.GridView_Atributos CALTARIX_Pegar_Atributos_Padrao_GridView()
        {
            // Defaults: not editable, wrapped headers, zebra rows, horizontal lines only, footer,
            // auto filter and search panel on; grouping panel, row indicator and check-box
            // selection off. Each call returns a new object, so a caller can change it without
            // affecting other grids.
            return new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };
        }

        /// <summary>
        /// Sort mode sent to the employee-search stored procedure as its integer value: Padrao is 0
        /// and the next member takes 1.
        /// </summary>
        public enum eFunc_Tipo_Ordenacao : int
        {
            Padrao = 0,
            Mais_Usados_CRM_FollowUp_Participantes
        }

        /// <summary>
        /// Carries one validation request from the generic host form. It starts with
        /// CALTARIX_Preenchido true and the message taken from a shared resource; handlers can set
        /// the flag to false and replace the message, since both are writable.
        /// </summary>
        public class CALTARIX_Formulario_Generico_Validar_EventArgs : EventArgs
        {
            public Control CALTARIX_UserControl { get; set; }

            public bool CALTARIX_Preenchido { get; set; } = true;

            /// <summary>
            /// A public field, not a property, set from the resource string each time an instance
            /// is created.
            /// </summary>
            public string CALTARIX_Mensagem_Nao_Preenchimento = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00037;

            public CALTARIX_Formulario_Generico_Validar_EventArgs()
            {
            }
        }

        #endregion

        #region PDF

        public void CALTARIX_Abrir_Visualizador_PDF(String sArquivo, bool bModal)
        {
            // The file is loaded before the window is shown, and the viewer opens maximised.
            // bModal chooses between ShowDialog, which blocks until the window closes, and Show,
            // which returns at once.
            Componentes.CALTARIXFormularios.Genericos.frmGenerico_PDF objForm = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_PDF();
            objForm.Carregar(sArquivo);
            objForm.WindowState = FormWindowState.Maximized;

            if (bModal)
                objForm.ShowDialog();
            else
                objForm.Show();
        }

        #endregion

        #region Imagem

        public void CALTARIX_Abrir_Visualizador_Imagem(String sArquivo, bool bModal)
        {
            // Has no MDI parent, so the caller decides whether the viewer is modal.
            _CALTARIX_Abrir_Visualizador_Imagem(sArquivo, bModal, null);
        }
        /// <summary>
        /// With a parent form the viewer is always non-modal, because Windows Forms cannot show an
        /// MDI child with ShowDialog.
        /// </summary>
        public void CALTARIX_Abrir_Visualizador_Imagem(String sArquivo, Form parentForm)
        {
            _CALTARIX_Abrir_Visualizador_Imagem(sArquivo, false, parentForm);
        }

        /// <summary>
        /// Shared body of both image overloads: loads the file, optionally attaches an MDI parent,
        /// maximises, then shows the viewer.
        /// </summary>
        private void _CALTARIX_Abrir_Visualizador_Imagem(String sArquivo, bool bModal, Form parentForm)
        {
            Componentes.CALTARIXFormularios.Genericos.frmGenerico_Imagem objForm = new Componentes.CALTARIXFormularios.Genericos.frmGenerico_Imagem();
            objForm.Carregar(sArquivo);

            // MdiParent is set only when a parent is given, and Windows Forms requires that parent
            // to be an MDI container.
            if (parentForm != null) objForm.MdiParent = parentForm;                

            objForm.WindowState = FormWindowState.Maximized;

            if (bModal)
                objForm.ShowDialog();
            else
                objForm.Show();
        }

        #endregion

        #region Busca

        #region Fornecedor

        /// <summary>
        /// List overloads turn multi-selection on; single-item overloads turn it off and take the
        /// first entry. An empty WHERE complement means no extra filter.
        /// </summary>
        public bool CALTARIX_Exibir_Buscar_Fornecedor(out List<clsFornecedor> objFornecedores)
        {
            return _CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedores, string.Empty, true);
        }

        public bool CALTARIX_Exibir_Buscar_Fornecedor(out List<clsFornecedor> objFornecedores, string sComplemento_WHERE)
        {
            return _CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedores, sComplemento_WHERE, true);
        }

        public bool CALTARIX_Exibir_Buscar_Fornecedor(out clsFornecedor objFornecedor)
        {
            List<clsFornecedor> objFornecedores = new List<clsFornecedor>();

            // Single-selection wrapper: the helper runs with MultiSelecao false, and element 0 of
            // the returned list becomes the supplier. It relies on the list holding at least one
            // entry whenever the helper returns true.
            if (_CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedores, string.Empty, false))
            {
                objFornecedor = objFornecedores[0];
                return true;
            }
            else
            {
                objFornecedor = null;
                return false;
            }
        }

        public bool CALTARIX_Exibir_Buscar_Fornecedor(out clsFornecedor objFornecedor, string sComplemento_WHERE)
        {
            List<clsFornecedor> objFornecedores = new List<clsFornecedor>();

            // Same as the parameterless single overload, with the extra filter text passed
            // through.
            if (_CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedores, sComplemento_WHERE, false))
            {
                objFornecedor = objFornecedores[0];
                return true;
            }
            else
            {
                objFornecedor = null;
                return false;
            }
        }

        private bool _CALTARIX_Exibir_Buscar_Fornecedor(out List<clsFornecedor> objFornecedores, string sComplemento_WHERE, bool MultiSelecao = false)
        {
            // Multi-selection is fixed when the form is constructed, so it cannot change after the
            // form is created.
            Componentes.CALTARIXFormularios.Busca.frmBuscar_Fornecedor objForm = new Busca.frmBuscar_Fornecedor(MultiSelecao);

            // A blank or whitespace complement leaves the form's Complemento_WHERE untouched;
            // anything else is passed as extra filter text.
            if (!string.IsNullOrWhiteSpace(sComplemento_WHERE))
                objForm.Complemento_WHERE = sComplemento_WHERE;

            objForm.ShowDialog();

            if (objForm.DialogResult == DialogResult.OK)
            {
                // On OK the out list is the form's own list object. On cancel it is null, unlike
                // several later searches in this class that return an empty list.
                objFornecedores = objForm.Fornecedores_Localizados;

                objForm = null;
                return true;
            }
            else
            {
                objFornecedores = null;
                return false;
            }
        }

        #endregion

        #region Cliente

        public bool CALTARIX_Exibir_Buscar_Cliente(out List<clsCliente> objClientes)
        {
            // Multi-selection list search with no extra filter; same flow as the supplier search.
            return _CALTARIX_Exibir_Buscar_Cliente(out objClientes, string.Empty, true);
        }

        public bool CALTARIX_Exibir_Buscar_Cliente(out List<clsCliente> objClientes, string sComplemento_WHERE)
        {
            return _CALTARIX_Exibir_Buscar_Cliente(out objClientes, sComplemento_WHERE, true);
        }

        public bool CALTARIX_Exibir_Buscar_Cliente(out clsCliente objCliente)
        {
            List<clsCliente> objClientes = new List<clsCliente>();

            // Takes element 0 of the helper's list as the single client, which requires the list
            // to be non-empty after OK.
            if (_CALTARIX_Exibir_Buscar_Cliente(out objClientes, string.Empty, false))
            {
                objCliente = objClientes[0];
                return true;
            }
            else
            {
                objCliente = null;
                return false;
            }
        }

        public bool CALTARIX_Exibir_Buscar_Cliente(out clsCliente objCliente, string sComplemento_WHERE)
        {
            List<clsCliente> objClientes = new List<clsCliente>();

            if (_CALTARIX_Exibir_Buscar_Cliente(out objClientes, sComplemento_WHERE, false))
            {
                objCliente = objClientes[0];
                return true;
            }
            else
            {
                objCliente = null;
                return false;
            }
        }

        private bool _CALTARIX_Exibir_Buscar_Cliente(out List<clsCliente> objClientes, string sComplemento_WHERE, bool MultiSelecao = false)
        {
            Componentes.CALTARIXFormularios.Busca.frmBuscar_Cliente objForm = new Busca.frmBuscar_Cliente(MultiSelecao);

            // As with suppliers, only non-blank filter text is assigned to the form.
            if (!string.IsNullOrWhiteSpace(sComplemento_WHERE))
                objForm.Complemento_WHERE = sComplemento_WHERE;

            objForm.ShowDialog();

            if (objForm.DialogResult == DialogResult.OK)
            {
                objClientes = objForm.Clientes_Localizados;

                objForm = null;
                return true;
            }
            else
            {
                // Cancel gives null for the client list, not an empty list.
                objClientes = null;
                return false;
            }
        }

        #endregion

        #region Produto

        public bool CALTARIX_Exibir_Buscar_Produto(out List<clsProduto> objProdutos)
        {
            // Multi-selection product search with no extra filter.
            return _CALTARIX_Exibir_Buscar_Produto(out objProdutos, string.Empty, true);
        }

        public bool CALTARIX_Exibir_Buscar_Produto(out List<clsProduto> objProdutos, string sComplemento_WHERE)
        {
            return _CALTARIX_Exibir_Buscar_Produto(out objProdutos, sComplemento_WHERE, true);
        }

        public bool CALTARIX_Exibir_Buscar_Produto(out clsProduto objProduto)
        {
            List<clsProduto> objProdutos = new List<clsProduto>();

            // Single product: element 0 of the returned list, under the same non-empty rule as the
            // other single searches.
            if (_CALTARIX_Exibir_Buscar_Produto(out objProdutos, string.Empty, false))
            {
                objProduto = objProdutos[0];
                return true;
            }
            else
            {
                objProduto = null;
                return false;
            }
        }

        public bool CALTARIX_Exibir_Buscar_Produto(out clsProduto objProduto, string sComplemento_WHERE)
        {
            List<clsProduto> objProdutos = new List<clsProduto>();

            if (_CALTARIX_Exibir_Buscar_Produto(out objProdutos, sComplemento_WHERE, false))
            {
                objProduto = objProdutos[0];
                return true;
            }
            else
            {
                objProduto = null;
                return false;
            }
        }

        private bool _CALTARIX_Exibir_Buscar_Produto(out List<clsProduto> objProdutos, string sComplemento_WHERE, bool MultiSelecao = false)
        {
            // Product search form with a different property naming; it also disposes its form on
            // both paths.
            Componentes.CALTARIXFormularios.Busca.Produtos.frmBuscar_Produto objForm = new Busca.Produtos.frmBuscar_Produto(MultiSelecao);

            // The extra filter goes to CALTARIX_Complemento_WHERE only when it is non-blank.
            if (!string.IsNullOrWhiteSpace(sComplemento_WHERE))
                objForm.CALTARIX_Complemento_WHERE = sComplemento_WHERE;

            objForm.ShowDialog();

            if (objForm.DialogResult == DialogResult.OK)
            {
                objProdutos = objForm.CALTARIX_Produtos_Localizados;

                objForm.Dispose();
                return true;
            }
            else
            {
                // Cancel gives null for the product list.
                objProdutos = null;

                objForm.Dispose();
                return false;
            }
        }

        #endregion

        #region Invoice

        public bool CALTARIX_Exibir_Buscar_Invoice(out clsInvoice objInvoice)
        {
            // Single-selection invoice search; the out value is null on cancel.
            Componentes.CALTARIXFormularios.Busca.frmBuscar_Invoice objForm = new Busca.frmBuscar_Invoice();
            objForm.ShowDialog();

            if (objForm.DialogResult == DialogResult.OK)
            {
                objInvoice = objForm.Invoice_Selecionada;

                objForm = null;
                return true;
            }
            else
            {
                objInvoice = null;
                return false;
            }
        }

        #endregion

        #region Tipo_de_Movimento

        /// <summary>
        /// Busca os Tipos de Movimenro em um ComboBoxEdit e disponibiliza os filtros para busca mais específica.
        /// </summary>
        /// <param name="objTipos_Movimento"></param>
        /// <param name="Multi_Selecao">Habilita a possibilidade de selecionar mais que um registro</param>
        /// <returns></returns>
        public bool CALTARIX_Exibir_Buscar_Tipo_de_Movimento(out List<clsTipo_Movimento> objTipos_Movimento, bool Multi_Selecao = false)
        {            
            // The data is loaded before the dialog opens. A business object fills its items
            // through Atualizar_Grid on a new connection, the connection is closed, and those
            // items are then given to the search form.
            ConexaoSqlClient conn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            var x = new Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento(GlobalUtil.Sessao.Sessao_Atual, conn);

            // Atualizar_Grid returns an error object; null means the load succeeded.
            var Erro = x.Atualizar_Grid();

            conn.Fechar();

            if (Erro == null)
            {
                var frm = new Componentes.CALTARIXFormularios.Busca.frmBuscar_Tipo_Movimento(x.Itens, Multi_Selecao);

                return _CALTARIX_Exibir_Buscar_Tipo_de_Movimento(frm, out objTipos_Movimento);
            }
            else
            {
                // On failure the error goes to the global handler, no form is shown, and the
                // caller gets an empty list with false.
                GlobalUtil.Erros.Processar_Erro(Erro);

                objTipos_Movimento = new List<clsTipo_Movimento>();
                return false;
            }
        }

        /// <summary>
        /// Permite carregar os Filtros para otimizar a busca
        /// </summary>
        /// <param name="objTipos_Movimento"></param>
        /// <param name="Filtros"></param>
        /// <param name="Multi_Selecao">Habilita a possibilidade de selecionar mais que um registro</param>
        /// <returns></returns>
        public bool CALTARIX_Exibir_Buscar_Tipo_de_Movimento(out List<clsTipo_Movimento> objTipos_Movimento,
                                                        Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro Filtros,
                                                        bool Multi_Selecao = false)
        {            
            ConexaoSqlClient conn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            var x = new Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento(GlobalUtil.Sessao.Sessao_Atual, conn);

            // The filters must be assigned before Atualizar_Grid runs so that the load receives
            // them.
            x.Filtros = Filtros;

            var Erro = x.Atualizar_Grid();

            conn.Fechar();

            if (Erro == null)
            {
                var frm = new Componentes.CALTARIXFormularios.Busca.frmBuscar_Tipo_Movimento(x.Itens, Multi_Selecao);

                return _CALTARIX_Exibir_Buscar_Tipo_de_Movimento(frm, out objTipos_Movimento);
            }
            else
            {
                GlobalUtil.Erros.Processar_Erro(Erro);
                // This overload returns null on failure, while the unfiltered one returns an empty
                // list, so callers of either should check the returned bool first.
                objTipos_Movimento = null;
                return false;
            }            
        }

        private bool _CALTARIX_Exibir_Buscar_Tipo_de_Movimento(Componentes.CALTARIXFormularios.Busca.frmBuscar_Tipo_Movimento objForm, out List<clsTipo_Movimento> objTipos_Movimento)
        {            
            // Shared tail of both movement-type overloads: shows the prepared form, copies its
            // selection on OK and disposes it either way. Cancel gives an empty list.
            if (objForm.ShowDialog() == DialogResult.OK)
            { 
                objTipos_Movimento = objForm.Tipo_Movimento_Selecionados;
                objForm.Dispose();
                
                return true;
            }
            else
            {
                objTipos_Movimento = new List<clsTipo_Movimento>();
                objForm.Dispose();
                
                return false;
            }
        }

        #endregion

        #region Conta_Bancaria

        public bool CALTARIX_Exibir_Buscar_Conta_Bancaria(out clsConta_Bancaria objConta_Bancaria)
        {
            // Single bank-account search; the out value is null on cancel.
            BriveVan.Componentes.CALTARIXFormularios.Busca.frmBuscar_Conta_Bancaria objForm = new Busca.frmBuscar_Conta_Bancaria();
            objForm.ShowDialog();

            if (objForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                objConta_Bancaria = objForm.Conta_Bancaria_Selecionada;

                objForm = null;
                return true;
            }
            else
            {
                objConta_Bancaria = null;
                return false;
            }
        }

        #endregion

        #region Centro Custo Receita

        public bool CALTARIX_Exibir_Buscar_Centro_Custo_Receita(out clsCentro_Custo_Receita objCentro_Custo_Receita)
        {
            // Disposes its form on both paths; the out value is null on cancel.
            Busca.frmBuscar_Centro_Custo_Receita frm = new Busca.frmBuscar_Centro_Custo_Receita();
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                objCentro_Custo_Receita = frm.Centro_Custo_Receita;

                frm.Dispose();
                return true;
            }
            else
            {
                objCentro_Custo_Receita = null;

                frm.Dispose();
                return false;
            }
        }

        #endregion

        #region Usuario Grupo

        /// <summary>
        /// Exibe popup para busca de Usuários e Grupos. <br/>
        /// Caso precise de funcionalidades específicas de somente Usuários ou somente Grupos, verifique os outros formulários.
        /// </summary>
        /// <param name="bHabilitar_MultiSelecao">Habilita a checkbox de seleção para permitir multiselecionar.</param>
        /// <param name="bExibir_Inativos">Exibe usuários que estão inativos no Atmos.</param>
        /// <param name="TipoBusca">Especifica o tipo de agrupamento que será utilizado nas opções combinadas de Usuários e Grupos, onde <see cref="uscListagem_Usuarios_Grupos_Grid.eTipoBusca"/>.</param>
        /// <returns></returns>
        public static bool CALTARIX_Exibir_Buscar_Usuarios_Grupos(bool bHabilitar_MultiSelecao, bool bExibir_Inativos
                                                           , uscListagem_Usuarios_Grupos_Grid.eTipoBusca TipoBusca
                                                           , out List<clsUsrGrpSelecionado_EventArgs> Selecionados)
        {
            // Static, so it can be called without a component instance. Multi-selection is turned
            // on by enabling the form's selection check box, which happens before Carregar loads
            // the data with the inactive flag and search type.
            var frmBuscarUsrGrp = new Busca.Usuarios_Grupos.frmBuscar_Usuario_Grupo();

            if (bHabilitar_MultiSelecao)
                frmBuscarUsrGrp.CALTARIX_Habilitar_CheckBox_Selecao();

            frmBuscarUsrGrp.Carregar(bExibir_Inativos, TipoBusca);

            var bRetorno = frmBuscarUsrGrp.ShowDialog() == DialogResult.OK;

            // Cancel gives an empty list rather than null.
            if (bRetorno)            
                Selecionados = frmBuscarUsrGrp.CALTARIX_Usuarios_Grupos;            
            else
                Selecionados = new List<clsUsrGrpSelecionado_EventArgs>();

            return bRetorno;
        }

        #endregion

        #region Almoxarifado

        /// <summary>
        /// Exibe janela para busca de Almoxarifado.<br/>
        /// Para especificar novos filtros, verifique a sobrecarga do método homônimo, com a assinatura contendo os parâmetros de filtro e seleção obrigatória
        /// </summary>
        /// <param name="almoxarifado">Retorno do almoxarifado selecionado na janela</param>
        public void CALTARIX_Exibir_Buscar_Almoxarifado(out clsAlmoxarifado almoxarifado)
        {
            // Delegates to the full overload, passing eObr_Almx.N for all six flags.
            CALTARIX_Exibir_Buscar_Almoxarifado(out almoxarifado, clsAlmoxarifado.eObr_Almx.N, clsAlmoxarifado.eObr_Almx.N, clsAlmoxarifado.eObr_Almx.N, clsAlmoxarifado.eObr_Almx.N, clsAlmoxarifado.eObr_Almx.N, clsAlmoxarifado.eObr_Almx.N);
        }


        /// <summary>
        /// Exibe janela para busca de Almoxarifado, disponibilizando os parâmetros para marcar os campos como obrigatorios de acordo com o perfil de almoxarifado.
        /// </summary>
        /// <param name="almoxarifado">Retorno do almoxarifado selecionado na janela</param>        
        /// <param name="Vendas">Quando especificado, marca o campo como obrigatorio</param>
        /// <param name="Recebimento">Quando especificado, marca o campo como obrigatorio</param>
        /// <param name="WIP">Quando especificado, marca o campo como obrigatorio</param>
        /// <param name="Terceiros">Quando especificado, marca o campo como obrigatorio</param>
        /// <param name="Quarentena">Quando especificado, marca o campo como obrigatorio</param>
        /// <param name="Consumo">Quando especificado, marca o campo como obrigatorio</param>
        public void CALTARIX_Exibir_Buscar_Almoxarifado(
            out clsAlmoxarifado almoxarifado,            
            clsAlmoxarifado.eObr_Almx Vendas,
            clsAlmoxarifado.eObr_Almx Recebimento,
            clsAlmoxarifado.eObr_Almx WIP,
            clsAlmoxarifado.eObr_Almx Terceiros,
            clsAlmoxarifado.eObr_Almx Quarentena,
            clsAlmoxarifado.eObr_Almx Consumo)
        {
            // Returns void, so the only sign of a cancel is almoxarifado being null afterwards.
            BriveVan.Componentes.CALTARIXFormularios.Busca.frmBuscar_Almoxarifado objForm = new Busca.frmBuscar_Almoxarifado();

            // The six flags go to CALTARIX_Carregar in the same order as this method's parameters,
            // before the form is shown.
            objForm.CALTARIX_Carregar(
                Vendas,                
                Recebimento,
                WIP,
                Terceiros,
                Quarentena,
                Consumo);

            if (objForm.ShowDialog() == DialogResult.OK)
                almoxarifado = objForm.Almoxarifado;
            else
                almoxarifado = null;
        }
        #endregion

        #region Funcionario

        /// <summary>
        /// The employee rows come from a stored procedure run before the dialog opens.
        /// Tipo_Ordenacao defaults to Padrao, which is sent as 0.
        /// </summary>
        public bool CALTARIX_Exibir_Buscar_Funcionarios(out List<clsFuncionario> objFuncionarios, bool Multi_Selecao = false,
                                                   eFunc_Tipo_Ordenacao Tipo_Ordenacao = eFunc_Tipo_Ordenacao.Padrao)
        {            
            ConexaoSqlClient conn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            var SProc = new Stored_Procedure("sp_CALTARIXFormularios_CALTARIX_Exibir_Buscar_Funcionarios");

            // With no logged-in user, the key is sent as an empty string rather than left out, so
            // the procedure always receives @cuse_pkey.
            if (GlobalUtil.Logon.Usuario_Logado != null)
                SProc.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
            else
                SProc.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, string.Empty, false);

            // The enum is converted to its integer, so Padrao sends 0 and the other member sends
            // 1.
            SProc.Adicionar_Parametro("@tipo_ordenacao_inteligente", SqlDbType.Int, Convert.ToInt32(Tipo_Ordenacao), false);

            conn.Carregar_Stored_Procedure(SProc);

            // The connection is closed right after the load; the results are read later from
            // SProc.Retorno_DataSet.
            conn.Fechar();

            // Uses the first result table as the form's data, so the procedure must return at
            // least one result set.
            var objForm = new Busca.frmBuscar_Funcionario(SProc.Retorno_DataSet.Tables[0], Multi_Selecao);

            return _CALTARIX_Exibir_Buscar_Funcionarios(objForm, out objFuncionarios);
        }

        private bool _CALTARIX_Exibir_Buscar_Funcionarios(Componentes.CALTARIXFormularios.Busca.frmBuscar_Funcionario objForm, out List<clsFuncionario> objFuncionarios)
        {
            // Shared tail: on OK the form's selection is returned; cancel gives an empty list; the
            // form is disposed on both paths.
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                objFuncionarios = objForm.Funcionario_Selecionados;

                objForm.Dispose();
                return true;
            }
            else
            {
                objFuncionarios = new List<clsFuncionario>();

                objForm.Dispose();
                return false;
            }
        }

        #endregion

        #region Filial

        public bool CALTARIX_Exibir_Buscar_Filial(bool bPermitir_Multi_Selecao, out List<clsFilial> filiais)
        {
            // The constructor argument decides whether the form allows more than one branch to be
            // selected.
            Busca.frmBuscar_Filial frm = new Busca.frmBuscar_Filial(bPermitir_Multi_Selecao);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Each selected key is loaded from the database only after OK. The same connection
                // is shared across the loop and is closed after it.
                ConexaoSqlClient conn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                filiais = new List<clsFilial>();

                foreach (string sFilial_pkey in frm.CALTARIX_Filiais_Selecionadas)
                {
                    // Each branch object is built on the shared connection and loaded by its key.
                    // For example, choosing three branches makes three Carregar calls on one
                    // connection.
                    clsFilial objFilial = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, conn);

                    objFilial.ID = sFilial_pkey;

                    objFilial.Carregar();

                    // Clearing Conexao after loading means the returned objects keep no reference
                    // to the connection that is closed after the loop.
                    objFilial.Conexao = null;

                    filiais.Add(objFilial);
                }

                conn.Fechar();

                frm.Dispose();
                frm = null;
                return true;
            }
            else
            {
                // Cancel gives an empty list and loads nothing from the database.
                filiais = new List<clsFilial>();
                frm.Dispose();
                return false;
            }
        }

        #endregion

        #region Especie

        public bool CALTARIX_Exibir_Buscar_Especie_Transporte(out String Especie)
        {
            // Returns an empty string on cancel, not null.
            Busca.frmBuscar_Especie objForm = new Busca.frmBuscar_Especie();
            objForm.ShowDialog();

            if (objForm.DialogResult == DialogResult.OK)
            {
                Especie = objForm.Especie_Selecionada;

                objForm = null;                
                return true;
            }
            else
            {
                Especie = string.Empty;
                return false;
            }
        }

        #endregion

        #region Lote

        public bool CALTARIX_Exibir_Buscar_Lotes(clsAlmoxarifado almoxarifado, clsProduto produto, bool bHerdar_Lote_Filho, out clsLote objLote)
        {
            Busca.frmBuscar_Lote frm = new Busca.frmBuscar_Lote();
            // Carregar receives the product, then the warehouse, then the inherit flag, an order
            // that differs from this method's parameters.
            frm.Carregar(produto, almoxarifado, bHerdar_Lote_Filho);            
            
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // On OK the lot is built here from the form's number and dimensions rather than
                // returned as an object, and it is linked to the product passed in.
                objLote = new clsLote(null);
                objLote.Produto = produto;
                objLote.Numero = frm.Lote;
                objLote.Largura = frm.Largura;
                objLote.Comprimento = frm.Comprimento;

                frm.Dispose();
                return true;
            }
            else
            {
                objLote = null;
                return false;
            }
        }

        #endregion

        #region Projeto

        /// <summary>
        /// Exibe janela para busca de Projetos, podendo selecionar mais de um
        /// </summary>
        /// <param name="Permitir_Limpar_Selecao"></param>
        /// <param name="projetos_selecionados">Retorna uma lista de projetos selecionados, caso contrário retorna vazio</param>
        /// <returns></returns>
        public bool CALTARIX_Exibir_Buscar_Projeto(out List<clsProjeto> projetos_selecionados, bool Permitir_Limpar_Selecao = true)
        {
            // True selects multi-selection. The out list is read from the form whether or not OK
            // was pressed, so callers rely on the returned bool to know if the user confirmed.
            Busca.frmBuscar_Projeto frm = new Busca.frmBuscar_Projeto(true, Permitir_Limpar_Selecao);

            var bRetorno = frm.ShowDialog() == DialogResult.OK;

            projetos_selecionados = frm.CALTARIX_Projetos_Selecionados;

            return bRetorno;
        }

        /// <summary>
        /// Exibe janela para busca de Projetos, podendo selecionar somente um item
        /// </summary>
        /// <param name="Permitir_Limpar_Selecao"></param>
        /// <param name="projeto_selecionado">Retorna o projeto selecionado, caso contrário retorna nulo</param>
        /// <returns></returns>
        public bool CALTARIX_Exibir_Buscar_Projeto(out clsProjeto projeto_selecionado, bool Permitir_Limpar_Selecao = true)
        {
            // False selects single selection on the same form.
            Busca.frmBuscar_Projeto frm = new Busca.frmBuscar_Projeto(false, Permitir_Limpar_Selecao);

            var bRetorno = frm.ShowDialog() == DialogResult.OK;

            // Takes the first selected project when there is one; an OK with nothing selected
            // gives true with a null project.
            if (frm.CALTARIX_Projetos_Selecionados.Count > 0)
                projeto_selecionado = frm.CALTARIX_Projetos_Selecionados[0];
            else
                projeto_selecionado = null;

            return bRetorno;
        }

        #endregion

        #region Venda

        public bool CALTARIX_Exibir_Buscar_Pedido_Venda(out Guid pedido_venda_selecionado, string sFilial_ID = "", string sNumero = "", bool Permitir_Limpar_Selecao = true)
        {
            // The branch and number arguments go to the form's constructor. The selected Guid is
            // read whatever the result, so the returned bool is the only sign of confirmation.
            Busca.frmBuscar_Pedido_Venda frm = new Busca.frmBuscar_Pedido_Venda(sFilial_ID, sNumero, Permitir_Limpar_Selecao);

            var bRetorno = frm.ShowDialog() == DialogResult.OK;
            pedido_venda_selecionado = frm.CALTARIX_Pedido_Venda_Selecionado;

            return bRetorno;
        }

        #endregion

        #region Nota

        public bool CALTARIX_Exibir_Buscar_Nota_Fiscal_Entrada(out String nota_selecionada, string sFornecedor_ID = "", string sNumero = "", bool Permitir_Limpar_Selecao = true)
        {
            // Same pattern as the sales-order search: the supplier and number go to the
            // constructor, and the selection is read whatever the result.
            Busca.frmBuscar_Nota_Fiscal_Entrada frm = new Busca.frmBuscar_Nota_Fiscal_Entrada(sFornecedor_ID, sNumero, Permitir_Limpar_Selecao);

            var bRetorno = frm.ShowDialog() == DialogResult.OK;
            nota_selecionada = frm.CALTARIX_Nota_Fiscal_Entrada_Selecionada;

            return bRetorno;
        }

        public bool CALTARIX_Exibir_Buscar_Notas_Fiscais_Proprias(out List<clsNota_Fiscal_Propria> objNotas_Fiscais_Proprias,
                                                             clsFilial filial = null, bool Multi_Selecao = false)
        {
            // A null branch is passed to the form as is. Cancel gives an empty list, and the form
            // is disposed on both paths.
            Busca.Nota_Fiscal_Propria.frmBuscar_Nota_Fiscal_Propria frm = new Busca.Nota_Fiscal_Propria.frmBuscar_Nota_Fiscal_Propria(filial, Multi_Selecao);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                objNotas_Fiscais_Proprias = frm.Notas_Selecionadas;

                frm.Dispose();
                return true;                
            }
            else
            {
                objNotas_Fiscais_Proprias = new List<clsNota_Fiscal_Propria>();
                
                frm.Dispose();
                return false;
            }
        }
        #endregion

        #endregion

        #region Componente

        /// <summary>
        /// Standard component dispose: the container is released only on the disposing path, not
        /// when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases; both constructors call this.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
