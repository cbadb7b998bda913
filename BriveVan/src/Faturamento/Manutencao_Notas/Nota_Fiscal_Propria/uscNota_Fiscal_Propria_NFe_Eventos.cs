/*
 * Shows the NF-e events of one own-issued invoice and runs the actions on them. Carregar must be
 * called first: it stores the invoice, fills the read-only legacy cancellation fields, loads the
 * event grid from a stored procedure, shows the focused row's correction text and then sets which
 * ribbon buttons are enabled. The four ribbon buttons (new correction letter, print correction
 * letter, new cancellation event, reverse a cancellation request) all act on the stored invoice.
 * The actions that can change the invoice raise Nota_Alterada so the host can reload it, and the
 * host calls Carregar again to refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using CALTARIX;

using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Faturamento.Manutencao_Faturamento;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{

    public partial class uscNota_Fiscal_Propria_NFe_Eventos : DevExpress.XtraEditors.XtraUserControl
    {

        #region Constantes

        /// <summary>
        /// Used only by Formatar_Data for the cancellation text boxes; the grid's date column has
        /// its own format, without seconds.
        /// </summary>
        private const string cntFormato_Data_Hora = "dd/MM/yyyy HH:mm:ss";
        /// <summary>
        /// Compared as a string with each row's GridCol_tpEvento value to pick out
        /// correction-letter events, both in Ultima_CCe and in Imprimir_CCe.
        /// </summary>
        private const string cntTpEvento_CCe = "110110";

        #endregion

        #region Variáveis

        /// <summary>
        /// Null until Carregar runs; every ribbon action returns at once while it is null.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;

        #endregion

        #region Eventos

        /// <summary>
        /// Raised after the transmission dialog closes, after a cancellation that reports success,
        /// and after a successful reversal; printing never raises it.
        /// </summary>
        public event EventHandler Nota_Alterada;

        #endregion

        #region Propriedades

        /// <summary>
        /// Read only by Habilitar_Botoes, so a change made after Carregar takes effect only on the
        /// next Carregar.
        /// </summary>
        public bool Somente_Consulta { get; set; }

        #endregion

        #region Construtor

        public uscNota_Fiscal_Propria_NFe_Eventos()
        {
            InitializeComponent();

            // Wired once, before any invoice is loaded; Carregar calls Habilitar_Copiar each time
            // the protocol text changes.
            UtilNota_Fiscal_Propria.Ligar_Copiar(simpleButton_Copiar_Protocolo_Cancelamento, textEdit_Cancelamento_Protocolo);

            Inicializar_Componentes();
        }

        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Eventos, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False
            });

            // Keeps the correction memo in step with the focused grid row.
            gridView_Eventos.FocusedRowChanged += (s, e) => Exibir_Correcao();

            barButtonItem_Nova_CCe.ItemClick += (s, e) => Nova_CCe();
            barButtonItem_Imprimir_CCe.ItemClick += (s, e) => Imprimir_CCe();
            barButtonItem_Novo_Cancelamento.ItemClick += (s, e) => Novo_Cancelamento();
            barButtonItem_Cancelar_Solicitacao.ItemClick += (s, e) => Cancelar_Solicitacao();
        }

        /// <summary>
        /// Can be called again to refresh. The invoice and its NFe_Gravado must not be null,
        /// because both are dereferenced without a check.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myNota_Fiscal_Propria = objNota_Fiscal_Propria;

            clsNota_Fiscal_Propria_NFe_Gravado objNFe_Gravado = objNota_Fiscal_Propria.NFe_Gravado;

            //Situação do Cancelamento
            textEdit_Cancelamento_Solicitado.Text = Formatar_Data(objNFe_Gravado.Cancelamento_Solicitado_Data);
            // The file name is shown only when the attached flag is set; otherwise the box stays
            // blank even if a name is stored.
            textEdit_Cancelamento_XML.Text = (objNFe_Gravado.Cancelamento_XML_Anexado) ? objNFe_Gravado.Cancelamento_XML_Arquivo : string.Empty;
            textEdit_Cancelamento_Protocolo.Text = objNFe_Gravado.Cancelamento_Protocolo;
            textEdit_Cancelamento_Data.Text = Formatar_Data(objNFe_Gravado.Cancelamento_Data);
            UtilNota_Fiscal_Propria.Habilitar_Copiar(simpleButton_Copiar_Protocolo_Cancelamento, textEdit_Cancelamento_Protocolo);

            //Grid de eventos
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // Besides the columns bound in the designer, its result must also provide
                // GridCol_tpEvento, GridCol_Registrado and GridCol_Pkey, which are read here by
                // name.
                CALTARIX.Stored_Procedure objStoredProc = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_NFe_Eventos_Atualizar_Grid");

                objStoredProc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota_Fiscal_Propria.ID, false);

                objConexao.Carregar_Stored_Procedure(objStoredProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_ExecuteReader);
                // Only the first result table is used, and it stays as the DataSource so that
                // Ultima_CCe can scan it.
                gridControl_Eventos.DataSource = objStoredProc.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // The connection is closed even when the procedure throws; Fechar is skipped if
                // the connection never reached the Open state.
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Rebinding replaces the rows, so the memo is refreshed for whatever row is focused
            // now.
            Exibir_Correcao();

            Habilitar_Botoes();
        }

        private void Exibir_Correcao()
        {
            // A negative handle means no data row is focused, for example when the grid is empty,
            // so the memo is cleared.
            if (gridView_Eventos.FocusedRowHandle < 0)
            {
                memoEdit_Correcao.Text = string.Empty;
                return;
            }

            memoEdit_Correcao.Text = Convert.ToString(gridView_Eventos.GetFocusedRowCellValue(gridColumn_Correcao));
        }

        private string Formatar_Data(DateTime dtData)
        {
            // MinValue stands for "no date", so unset dates show as empty text instead of
            // 01/01/0001.
            return (dtData == DateTime.MinValue) ? string.Empty : dtData.ToString(cntFormato_Data_Hora);
        }

        private void Habilitar_Botoes()
        {
            clsNota_Fiscal_Propria_NFe_Gravado objNFe_Gravado = myNota_Fiscal_Propria.NFe_Gravado;

            // Authorised when the invoice has a non-blank authorisation protocol. Cancelled when
            // there is a legacy cancellation protocol or the situation is Cancelada. For example,
            // an authorised invoice that is not cancelled, shown with Somente_Consulta false,
            // enables both the new correction letter and the new cancellation.
            bool blnAutorizada = myNota_Fiscal_Propria.Nota_Fiscal_Eletronica != null && !string.IsNullOrWhiteSpace(myNota_Fiscal_Propria.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao);
            bool blnCancelada = !string.IsNullOrWhiteSpace(objNFe_Gravado.Cancelamento_Protocolo) || myNota_Fiscal_Propria.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada;
            bool blnSomente_Consulta = Somente_Consulta;

            barButtonItem_Nova_CCe.Enabled = blnAutorizada && !blnCancelada && !blnSomente_Consulta;
            barButtonItem_Novo_Cancelamento.Enabled = blnAutorizada && !blnCancelada && !blnSomente_Consulta;
            // Reversal also requires a recorded request date, where MinValue means none. Printing
            // depends only on a registered correction letter being in the grid, whatever the
            // cancellation or consult-only state.
            barButtonItem_Cancelar_Solicitacao.Enabled = objNFe_Gravado.Cancelamento_Solicitado_Data != DateTime.MinValue && !blnCancelada && !blnSomente_Consulta;
            barButtonItem_Imprimir_CCe.Enabled = Ultima_CCe() != null;
        }

        /// <summary>
        /// Returns the last matching row in the order the procedure returned them, not the latest
        /// by date. Rows whose GridCol_Registrado is DBNull are skipped, and the result is null
        /// when there is no table or no match.
        /// </summary>
        private DataRow Ultima_CCe()
        {
            DataTable objTable = gridControl_Eventos.DataSource as DataTable;
            if (objTable == null) return null;

            DataRow objUltima = null;
            foreach (DataRow objRow in objTable.Rows)
            {
                if (Convert.ToString(objRow["GridCol_tpEvento"]) == cntTpEvento_CCe && objRow["GridCol_Registrado"] != DBNull.Value && Convert.ToBoolean(objRow["GridCol_Registrado"]))
                    objUltima = objRow;
            }
            return objUltima;
        }

        private void Nova_CCe()
        {
            if (myNota_Fiscal_Propria == null) return;
            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Nova_CCe()")) return;

            Util.Trabalho.Iniciar(true);

            int intSequencia;
            // Conferir_CCe supplies the sequence number for the new letter; if the check fails,
            // the method stops here.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Eventos_NFe.Conferir_CCe(myNota_Fiscal_Propria, out intSequencia))) return;

            DataRow objUltima = Ultima_CCe();

            string strCorrecao;
            using (uscNota_Fiscal_Propria_NFe_CCe objBloco = new uscNota_Fiscal_Propria_NFe_CCe())
            {
                // The text of the last registered letter is filled in because a new letter
                // replaces the earlier ones and must repeat every correction.
                objBloco.Carregar(objUltima == null ? string.Empty : Convert.ToString(objUltima["GridCol_Correcao"]), intSequencia);

                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objForm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                // The dialog accepts only when Conferir returns an empty string; any other string
                // is shown as the reason.
                objForm.CALTARIX_Formulario_Generico_Validar += delegate (object s, BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e)
                {
                    string strMsgValidacao = objBloco.Conferir();
                    e.CALTARIX_Preenchido = (strMsgValidacao == string.Empty);
                    e.CALTARIX_Mensagem_Nao_Preenchimento = strMsgValidacao;
                };
                if (!objForm.CALTARIX_Exibir_Janela_UserControl("Nova Carta de Correção", "A carta nova substitui as anteriores: o texto precisa trazer todas as correções desta nota. Não corrige valores, impostos, quantidades, destinatário nem a data de emissão ou de saída.", objBloco, new Size(700, 380), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10)))
                    return;

                // Read inside the using block, before objBloco is disposed.
                strCorrecao = objBloco.Correcao;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a transmissão da carta de correção para a SEFAZ?") == DialogResult.No) return;

            System.Collections.Generic.List<int> Lista_FIOU_ID = new System.Collections.Generic.List<int>();
            Lista_FIOU_ID.Add(myNota_Fiscal_Propria.ID);

            // The transmission itself runs inside this dialog, given a list holding just this
            // invoice's ID and the correction text.
            using (frmGerar_XML_Envio objFrmXMLEnvio = new frmGerar_XML_Envio(Lista_FIOU_ID, frmGerar_XML_Envio.eTipoXML.XML_CCe_NFe, strCorrecao, false, 0))
            {
                objFrmXMLEnvio.ShowDialog(FindForm());
            }

            // Raised once the dialog closes; no result from it is checked here.
            Nota_Alterada?.Invoke(this, EventArgs.Empty);
        }

        private void Imprimir_CCe()
        {
            if (myNota_Fiscal_Propria == null) return;

            //Se tiver um evento de CCe selecionado no grid, imprime exatamente a carta daquele evento; senão, imprime a última
            Guid? uuidEvento = null;
            DataRow objSelecionada = gridView_Eventos.GetFocusedDataRow();
            // GridCol_Pkey is cast straight to Guid, so this column must hold Guid values for
            // registered correction-letter rows.
            if (objSelecionada != null && Convert.ToString(objSelecionada["GridCol_tpEvento"]) == cntTpEvento_CCe && objSelecionada["GridCol_Registrado"] != DBNull.Value && Convert.ToBoolean(objSelecionada["GridCol_Registrado"]) && objSelecionada["GridCol_Pkey"] != DBNull.Value)
                uuidEvento = (Guid)objSelecionada["GridCol_Pkey"];

            Util.Trabalho.Iniciar(true);

            CALTARIXCrystalPool.Modo objEnvioPadrao = new CALTARIXCrystalPool.Modo();
            // The letter is rendered as a single PDF export.
            objEnvioPadrao.Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario;

            UtilNota_Fiscal_Propria.Tratar_Retorno(BriveVan.Componentes.Util.Faturamento.DFe_NFe_Imprimir_CCe(myNota_Fiscal_Propria.ID, uuidEvento, objEnvioPadrao));
        }

        private void Novo_Cancelamento()
        {
            if (myNota_Fiscal_Propria == null) return;

            clsRestricoes objRestricoes = new clsRestricoes();
            // Checks the generic access permission for this directive instead of calling
            // Conferir_Diretiva_Alteracao, which the other actions use.
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_NFP_CANCELAR_NOTA");
            if (!objRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + ".Novo_Cancelamento()", "", null))
                return;

            bool blnCancelada;
            // The out flag alone decides whether listeners are told the invoice changed.
            UtilNota_Fiscal_Propria.Tratar_Retorno(UtilFaturamento.Cancelar_Por_Evento(FindForm(), myNota_Fiscal_Propria.ID, out blnCancelada));
            if (blnCancelada)
                Nota_Alterada?.Invoke(this, EventArgs.Empty);
        }

        private void Cancelar_Solicitacao()
        {
            if (myNota_Fiscal_Propria == null) return;
            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Cancelar_Solicitacao()")) return;
            // The confirmation comes before the busy indicator starts, so answering No leaves no
            // indicator running.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o estorno da solicitação de cancelamento? A nota sai da fila de cancelamento da tela de faturamento.") == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            if (UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Eventos_NFe.Estornar_Solicitacao_Cancelamento(myNota_Fiscal_Propria)))
                Nota_Alterada?.Invoke(this, EventArgs.Empty);
        }

        #endregion

    }
}
