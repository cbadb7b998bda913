/*
 * Lists purchase orders, previews the e-mail each one would get, and in a batch turns each order
 * into an outbox message carrying the order's PDF and, optionally, its stored attachments. The
 * constructor builds the layout, and Inicializar_Componentes loads the e-mail settings into the
 * shared myPedido_Email and reads the CC and BCC parameters. Carregar then fills the grid from a
 * stored procedure, and moving the focus in the grid rebuilds the preview on a connection of its
 * own. Processar walks every row, using one connection and one transaction per order, and removes
 * the rows that were sent. Carregar must run before CALTARIX_Pedidos_Count or Processar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Negocios.Compras.Pedido_Compra;
using CrystalDecisions.Shared;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public class uscManutencao_Pedido_Compra_Email : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Created only in Inicializar_Componentes, and Carregar checks its Carregado flag.
        /// Processar later points its Conexao and Email_Conta.Conexao at each row's connection, so
        /// after a batch it holds the last row's closed connection.
        /// </summary>
        private Pedido_Compra_Email_Interno myPedido_Email;
        /// <summary>
        /// Stays null until Carregar runs with the settings loaded. Its first table is the grid's
        /// data source, and Processar deletes the sent rows from that table.
        /// </summary>
        private DataSet myDatasetDados;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Assunto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Shows the "not configured" text, and only appears when the settings failed to load.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
        private DevExpress.XtraGrid.GridControl gridControl_Email;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Email;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Email;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// Renders the generated HTML body through DocumentText.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Progresso;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Progresso;
        private DevExpress.XtraEditors.TextEdit textEdit_CCO;
        private DevExpress.XtraEditors.TextEdit textEdit_CC;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Processar reads this once per row, and clicks are handled during its DoEvents calls.
        /// Toggling it in the middle of a batch therefore changes only the rows that come after.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Enviar_Anexos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        public bool CALTARIX_Esta_Configurado {
            get {
                // The control counts as configured when the "not configured" message was hidden,
                // which Inicializar_Componentes does only after Carregar succeeds.
                return layoutControlItem_Mensagem.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
        /// <summary>
        /// After Processar this counts only the rows that failed, because sent rows are removed.
        /// For example, 5 loaded orders with 3 sent leaves 2.
        /// </summary>
        public int CALTARIX_Pedidos_Count {
            get {
                return myDatasetDados.Tables[0].Rows.Count;
            }
        }

        /// <summary>
        /// ERP_CPRS_EMAIL_CC
        /// </summary>
        private string myERP_CPRS_EMAIL_CC = string.Empty;

        /// <summary>
        /// ERP_CPRS_EMAIL_CCO
        /// </summary>
        private string myERP_CPRS_EMAIL_CCO = string.Empty;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes changes the
        /// visibility of layout items it creates.
        /// </summary>
        public uscManutencao_Pedido_Compra_Email()
        {
            InitializeComponent();
            this.Inicializar_Componentes();

            gridView_Email.FocusedRowChanged += gridView_Email_FocusedRowChanged;
        }

        /// <summary>
        /// Each focus change builds the preview from scratch: it loads a fresh settings object,
        /// then generates the message for an order whose only field set is its ID. On any error the
        /// subject and body shown before are left on screen.
        /// </summary>
        private void gridView_Email_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty,
            // so the preview is cleared and not loaded.
            if (e.FocusedRowHandle < 0)
            {
                webBrowser.DocumentText = string.Empty;
                textEdit_Assunto.Text = string.Empty;
            }
            else
            {
                // Every branch below calls CALTARIX_Trabalho_Descansar before it reports an error,
                // so the busy state begun here is ended on failure too.
                this.CALTARIX_Trabalho_Iniciar();

                ConexaoSqlClient myConexao = null;

                try
                {
                    myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    clsPedido_Compra myPedido = new clsPedido_Compra(null);
                    // Reads the buyo_id field through the ID column, which is never made visible.
                    // A DBNull value makes Convert.ToInt32 throw, and the catch below reports
                    // that.
                    myPedido.ID = Convert.ToInt32(gridView_Email.GetRowCellValue(e.FocusedRowHandle, "buyo_id"));

                    // A separate instance on its own connection, so the shared object that
                    // Processar also uses is not changed here.
                    Pedido_Compra_Email_Interno myPedido_Email = new Pedido_Compra_Email_Interno(Util.Sessao.Sessao_Atual, myConexao);

                    clsEmail myEmail = null;
                    // Gerar_Email is attempted only when Carregar returned no error, and the first
                    // error is the one reported.
                    Exception myErro = myPedido_Email.Carregar();
                    if (myErro == null)
                        myErro = myPedido_Email.Gerar_Email(myPedido, out myEmail);
                    if (myErro == null)
                    {
                        textEdit_Assunto.Text = myEmail.Assunto;
                        webBrowser.DocumentText = myEmail.Corpo;
                        this.CALTARIX_Trabalho_Descansar();
                    }
                    else
                    {
                        this.CALTARIX_Trabalho_Descansar();
                        Util.Erros.Processar_Erro(myErro);
                    }
                }
                catch (Exception ex)
                {
                    this.CALTARIX_Trabalho_Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    // The connection is closed only when it is open, so a failure in the
                    // constructor or before opening does not raise a second exception here.
                    if ((myConexao != null) && (myConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                        myConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Keeps the progress items hidden until Processar shows them and applies the grid style.
        /// It then chooses between the message panel and the e-mail group, depending on whether the
        /// settings load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            simpleLabelItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Email, myAtributos);

            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // The only place the shared settings object is created. It keeps a reference to this
            // connection, which is closed at the end of this method, until Processar replaces it.
            myPedido_Email = new Pedido_Compra_Email_Interno(Util.Sessao.Sessao_Atual, myConexao);
            Exception ex = myPedido_Email.Carregar();
            if (ex == null)
            {
                // The CC and BCC addresses are read once at load time and reused for every
                // message; the text boxes are read-only and just show them.
                myERP_CPRS_EMAIL_CC = clsParametro.Pegar(myConexao, "ERP_CPRS_EMAIL_CC", "").Valor;
                myERP_CPRS_EMAIL_CCO = clsParametro.Pegar(myConexao, "ERP_CPRS_EMAIL_CCO", "").Valor;
                textEdit_CC.Text = myERP_CPRS_EMAIL_CC;
                textEdit_CCO.Text = myERP_CPRS_EMAIL_CCO;

                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup_Email.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroup_Email.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            myConexao.Fechar();
        }

        public void Carregar(List<string> listChaves)
        {
            // Does nothing when the e-mail settings could not be loaded; myDatasetDados then stays
            // null, so CALTARIX_Pedidos_Count and Processar must not be called in that state.
            if (!myPedido_Email.Carregado)
                return;

            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure mySP = new Stored_Procedure("sp_uscManutencao_Pedido_Compra_Email_Pegar_Destinatarios");
            string myIDs = string.Empty;
            foreach (string myChaves in listChaves)
            {
                // For example, keys "10" and "11" build "10,11," here.
                myIDs += myChaves + ",";
            }
            // Drops the trailing comma, for example "10,11,12," becomes "10,11,12". An empty
            // listChaves gives Length - 1 = -1 here.
            myIDs = myIDs.CALTARIX_Pegar_Esquerda(myIDs.Length - 1);
            mySP.Adicionar_Parametro("@buyo_id_in", SqlDbType.VarChar, myIDs, false);
            myConexao.Carregar_Stored_Procedure(mySP);
            myDatasetDados = mySP.Retorno_DataSet;
            // Each call replaces the whole table, so rows from an earlier call, including failed
            // ones, disappear.
            gridControl_Email.DataSource = myDatasetDados.Tables[0];

            myConexao.Fechar();
        }

        /// <summary>
        /// Runs on the UI thread from start to finish, and the grid and the progress bar are
        /// updated between rows.
        /// </summary>
        public void Processar()
        {
            // The bar's maximum is the row count and it moves up by one per row, whether that row
            // succeeded or failed.
            progressBarControl.Properties.Maximum = myDatasetDados.Tables[0].Rows.Count;
            progressBarControl.EditValue = 0;
            simpleLabelItem_Progresso.Text = "Iniciando...";
            layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            simpleLabelItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // Marks every row Unchanged before the loop, so a row that is sent can be Deleted in
            // place and then dropped by the AcceptChanges after the loop without breaking the
            // enumeration; rows that fail stay in the grid with their error message in Situacao.
            myDatasetDados.Tables[0].AcceptChanges();
            foreach (DataRow myDataRow in myDatasetDados.Tables[0].Rows)
            {
                // Each order gets its own connection, and the shared e-mail object and its account
                // are pointed at it, so one order's transaction or failure does not carry over to
                // the next.
                ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myPedido_Email.Conexao = myConexao;
                myPedido_Email.Email_Conta.Conexao = myConexao;

                // The label shows the order number and the supplier's trade name from the current
                // row.
                simpleLabelItem_Progresso.Text = string.Format("Processando pedido {0} - {1}", myDataRow["buyo_docu_numb"], myDataRow["dist_alia"]);
                // Lets the label repaint while the work runs on the UI thread; clicks and focus
                // changes are processed here too.
                Application.DoEvents();

                Exception myErro = null;

                // A DBNull address turns into an empty string here and then fails the check below.
                string myEmailDestinatario = myDataRow["dist_inet_mail"].ToString();
                // This only checks that '@' and '.' both appear somewhere after the first
                // character, so "a.b@c" passes; anything stricter has to happen elsewhere. Rows
                // that fail the check still reach the follow-up procedure below.
                if (!myEmailDestinatario.IsNullOrWhiteSpace() &&
                    (myEmailDestinatario.IndexOf('@') > 0) &&
                    (myEmailDestinatario.IndexOf('.') > 0))
                {
                    try
                    {
                        clsPedido_Compra myPedido = new clsPedido_Compra(null);
                        myPedido.ID = Convert.ToInt32(myDataRow["buyo_id"]);
                        // Unlike the preview, the order here also gets its Pkey before it is
                        // passed to the export and the e-mail builder.
                        myPedido.Pkey = myDataRow["buyo_pkey"].ToString();
                        BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra myPedidoNegocio = new BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra(myPedido);

                        // The file name is taken without an extension, and ".pdf" is added where
                        // the attachment path is built.
                        string myNomeArquivo = myPedidoNegocio.Pegar_Nome_Arquivo_Exportacao();
                        myPedidoNegocio = null;

                        string myPathArquivo = System.IO.Path.GetTempPath();
                        // GetTempPath usually ends with a separator already; a backslash is added
                        // only when it does not, because the attachment paths below are built by
                        // plain concatenation.
                        if(myPathArquivo.CALTARIX_Pegar_Direita(1) != @"\")
                            myPathArquivo += @"\";
                        
                        // When the export returns false and throws nothing, the row is recorded
                        // as failed and stays in the grid.
                        if (Util_Pedido.Exportar_Pedido(myPedido, myPathArquivo, myNomeArquivo, ExportFormatType.PortableDocFormat))
                        {
                            clsEmail myEmail;

                            // If the text cannot be generated, the error stays in myErro and no
                            // transaction has been started, so the row simply ends up failed.
                            myErro = myPedido_Email.Gerar_Email(myPedido, out myEmail);
                            if (myErro == null)
                            {
                                // The sender and the outbox come from the account in the settings,
                                // and the date is the database server's time. The recipient is the
                                // row's address, and CC and BCC are the values read at load time.
                                myEmail.Origem = myPedido_Email.Email_Conta.From;
                                myEmail.Caixa = myPedido_Email.Email_Conta.Pegar_Caixa_Saida();
                                myEmail.Data = myConexao.Pegar_Data_Servidor();
                                myEmail.Destino = myEmailDestinatario;
                                myEmail.Destino_CC = myERP_CPRS_EMAIL_CC;
                                myEmail.Destino_CCO = myERP_CPRS_EMAIL_CCO;
                                // The transaction starts only after the PDF export and the e-mail
                                // text have succeeded, so a failure before this point leaves
                                // nothing to roll back; the message row, its attachments and the
                                // event record are committed together or not at all.
                                myConexao.Transacao_Begin();
                                myEmail.Salvar();

                                List<string> myArquivosParaAnexar = new List<string>();
                                // The export writes myNomeArquivo with the ".pdf" extension into
                                // the temp folder, so the first attachment is always the order's
                                // own PDF and any downloaded attachments follow it.
                                myArquivosParaAnexar.Add(myPathArquivo + myNomeArquivo + ".pdf");
                                if (checkEdit_Enviar_Anexos.Checked)
                                {
                                    // Shares the row's connection, so reading the attachments
                                    // happens inside the transaction just opened.
                                    Pedido_Compra_Anexos myAnexos = new Pedido_Compra_Anexos(Util.Sessao.Sessao_Atual, myConexao);
                                    myErro = myAnexos.Carregar(myPedido);
                                    // Errors from loading or downloading attachments are thrown,
                                    // not stored. They reach the catch below, which rolls back the
                                    // saved message and records the exception as the row's reason.
                                    if (myErro == null)
                                    {
                                        List<string> myAnexosDownload;
                                        // Writes the stored attachments into the same temp folder
                                        // and returns their paths, which are added after the PDF.
                                        myErro = myAnexos.Download_Anexos(myPathArquivo, out myAnexosDownload);
                                        if (myErro == null)
                                        {
                                            foreach (string myPathParaAnexar in myAnexosDownload)
                                                myArquivosParaAnexar.Add(myPathParaAnexar);
                                        }
                                        else
                                            throw myErro;
                                    }
                                    else
                                        throw myErro;
                                }

                                // Sends the full list of paths, the PDF first and then any
                                // downloaded files, for the message just saved.
                                myErro = myPedido_Email.Upload_Anexo(myEmail, myArquivosParaAnexar);
                                if (myErro == null)
                                {
                                    clsCALTARIX_Evento_Params_Full myParametrosEvento = new clsCALTARIX_Evento_Params_Full();
                                    myParametrosEvento.Documento = myDataRow["buyo_docu_numb"].ToString();
                                    myParametrosEvento.Info_Chave = myDataRow["buyo_id"].ToString();
                                    myParametrosEvento.Info_Observacoes = "E-mail gerado na caixa de saída para " + myEmailDestinatario;
                                    // For example, this gives
                                    // "BriveVan.Compras.Manutencao_Pedido_Compra.uscManutencao_Pedido_Compra_Email.Processar()".
                                    myParametrosEvento.Fonte = this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
                                    GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.PC_Geracao_Email_Interno, myParametrosEvento, null);
                                    myConexao.Transacao_Commit(false);
                                }
                                else
                                {
                                    // If the attachment upload fails, the saved message is rolled
                                    // back with it, so no outbox entry is left without its files.
                                    myConexao.Transacao_Rollback();
                                }
                            }
                        }
                        else
                            myErro = new Exception("Não foi possível exportar o pedido.");
                    }
                    catch (Exception exx)
                    {
                        // The rollback is wrapped so that a failure there, including when no
                        // transaction was started yet, cannot hide the exception that is being
                        // recorded.
                        try
                        {
                            myConexao.Transacao_Rollback();
                        }
                        catch
                        {
                        }
                        // The exception's Message becomes the text shown in the row's Situacao
                        // preview.
                        myErro = exx;
                    }
                }
                else
                {
                    // Rows whose address fails the check skip the export entirely and are recorded
                    // with this reason.
                    myErro = new Exception("Endereço de e-mail inválido.");
                }

                // This procedure runs for every row, whether or not the e-mail was generated, and
                // outside the row's transaction. Its outcome goes to @email_gerado.
                string myEmailFluxo = clsParametro.Pegar(myConexao, "ERP_CPRS_EMAIL_INTERNO_SP_FLUXO_APOS", "").Valor.ToString();
                // The parameter is read again for every row, on that row's connection. An empty or
                // blank value skips the follow-up step.
                if (!myEmailFluxo.IsNullOrWhiteSpace())
                {
                    try
                    {
                        CALTARIX.Stored_Procedure myFluxoSP = new Stored_Procedure(myEmailFluxo);
                        // Only a procedure name ending in "V01" gets the session, order and
                        // outcome parameters; any other name is called with no parameters.
                        if (myEmailFluxo.CALTARIX_Pegar_Direita(3) == "V01")
                        {
                            myFluxoSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                            myFluxoSP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, Convert.ToInt32(myDataRow["buyo_id"]), false);
                            // True only when no step recorded an error, which on the sending path
                            // means Transacao_Commit returned.
                            myFluxoSP.Adicionar_Parametro("@email_gerado", SqlDbType.Bit, (myErro == null), false);
                        }
                        myConexao.Executar_Stored_Procedure(myFluxoSP);
                    }
                    catch (Exception)
                    {
                        // Unlike the e-mail steps, a failure here is not written to the row. The
                        // connection is closed and the exception leaves Processar, so the loop
                        // stops at this row.
                        myConexao.Fechar();
                        throw;
                    }
                }

                // A row that is sent is only marked Deleted here and is removed by the
                // AcceptChanges after the loop; a failed row keeps its reason in Situacao, which
                // the grid shows as its preview line.
                if (myErro == null)
                    myDataRow.Delete();
                else
                    myDataRow["Situacao"] = myErro.Message;

                // Closed after the follow-up procedure, which needs this connection open.
                myConexao.Fechar();

                // Convert.ToInt16 limits the counter to 32767 rows.
                progressBarControl.EditValue = Convert.ToInt16(progressBarControl.EditValue) + 1;
                // Lets the progress bar and the grid repaint before the next row starts.
                Application.DoEvents();
            }

            // This is the step that actually removes the rows Deleted in the loop. After it, the
            // table holds only failed rows, each with its Situacao text.
            myDatasetDados.Tables[0].AcceptChanges();
            // Redraws the grid so the removed rows and the new Situacao preview lines appear.
            gridControl_Email.RefreshDataSource();

            // Hides the progress items again on normal completion; they stay hidden until the next
            // Processar.
            layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            simpleLabelItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base control release
        /// the child controls.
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
        /// Builds the layout: the grid sits on the left and a splitter separates it from the
        /// read-only subject, CC and BCC boxes, the browser preview and the attachments check box.
        /// The message panel, progress bar and label sit below. The grid shows each row's Situacao
        /// as its preview line and includes a hidden ID column for buyo_id.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Enviar_Anexos = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_CCO = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CC = new DevExpress.XtraEditors.TextEdit();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.textEdit_Assunto = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Email = new DevExpress.XtraGrid.GridControl();
            this.gridView_Email = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Email = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Progresso = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem_Progresso = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Enviar_Anexos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CCO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Assunto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Progresso)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Enviar_Anexos);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CCO);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CC);
            this.layoutControl_Principal.Controls.Add(this.progressBarControl);
            this.layoutControl_Principal.Controls.Add(this.webBrowser);
            this.layoutControl_Principal.Controls.Add(this.caltarixPainelMensagem);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Assunto);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Email);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(564, 157, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1012, 566);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // checkEdit_Enviar_Anexos
            // 
            this.checkEdit_Enviar_Anexos.Location = new System.Drawing.Point(485, 336);
            this.checkEdit_Enviar_Anexos.Name = "checkEdit_Enviar_Anexos";
            this.checkEdit_Enviar_Anexos.Properties.Caption = "Anexar ao e-mail os anexos existentes no Pedido de Compra";
            this.checkEdit_Enviar_Anexos.Size = new System.Drawing.Size(525, 20);
            this.checkEdit_Enviar_Anexos.StyleController = this.layoutControl_Principal;
            this.checkEdit_Enviar_Anexos.TabIndex = 12;
            // 
            // textEdit_CCO
            // 
            this.textEdit_CCO.Location = new System.Drawing.Point(557, 50);
            this.textEdit_CCO.Name = "textEdit_CCO";
            this.textEdit_CCO.Properties.ReadOnly = true;
            this.textEdit_CCO.Size = new System.Drawing.Size(453, 20);
            this.textEdit_CCO.StyleController = this.layoutControl_Principal;
            this.textEdit_CCO.TabIndex = 11;
            // 
            // textEdit_CC
            // 
            this.textEdit_CC.Location = new System.Drawing.Point(557, 26);
            this.textEdit_CC.Name = "textEdit_CC";
            this.textEdit_CC.Properties.ReadOnly = true;
            this.textEdit_CC.Size = new System.Drawing.Size(453, 20);
            this.textEdit_CC.StyleController = this.layoutControl_Principal;
            this.textEdit_CC.TabIndex = 10;
            // 
            // progressBarControl
            // 
            this.progressBarControl.Location = new System.Drawing.Point(2, 529);
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Size = new System.Drawing.Size(1008, 18);
            this.progressBarControl.StyleController = this.layoutControl_Principal;
            this.progressBarControl.TabIndex = 9;
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(485, 74);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(525, 258);
            this.webBrowser.TabIndex = 8;
            // 
            // caltarixPainelMensagem
            // 
            this.caltarixPainelMensagem.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Este recurso não está configurado.";
            this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.SystemColors.InfoText;
            this.caltarixPainelMensagem.Location = new System.Drawing.Point(2, 360);
            this.caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            this.caltarixPainelMensagem.Size = new System.Drawing.Size(1008, 165);
            this.caltarixPainelMensagem.TabIndex = 7;
            // 
            // textEdit_Assunto
            // 
            this.textEdit_Assunto.Location = new System.Drawing.Point(557, 2);
            this.textEdit_Assunto.Name = "textEdit_Assunto";
            this.textEdit_Assunto.Properties.ReadOnly = true;
            this.textEdit_Assunto.Size = new System.Drawing.Size(453, 20);
            this.textEdit_Assunto.StyleController = this.layoutControl_Principal;
            this.textEdit_Assunto.TabIndex = 6;
            // 
            // gridControl_Email
            // 
            this.gridControl_Email.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Email.MainView = this.gridView_Email;
            this.gridControl_Email.Name = "gridControl_Email";
            this.gridControl_Email.Size = new System.Drawing.Size(469, 354);
            this.gridControl_Email.TabIndex = 4;
            this.gridControl_Email.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Email});
            // 
            // gridView_Email
            // 
            this.gridView_Email.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5});
            this.gridView_Email.GridControl = this.gridControl_Email;
            this.gridView_Email.Name = "gridView_Email";
            this.gridView_Email.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridView_Email.OptionsView.ShowPreview = true;
            this.gridView_Email.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Email.PreviewFieldName = "Situacao";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Pedido";
            this.gridColumn1.FieldName = "buyo_docu_numb";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Fornecedor (Fantasia)";
            this.gridColumn2.FieldName = "dist_alia";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 159;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Email Destinatário";
            this.gridColumn3.FieldName = "dist_inet_mail";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 160;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "ID";
            this.gridColumn5.FieldName = "buyo_id";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Mensagem,
            this.layoutControlGroup_Email,
            this.layoutControlItem_Progresso,
            this.simpleLabelItem_Progresso});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1012, 566);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            this.layoutControlItem_Mensagem.Control = this.caltarixPainelMensagem;
            this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(0, 358);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(1012, 169);
            this.layoutControlItem_Mensagem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // layoutControlGroup_Email
            // 
            this.layoutControlGroup_Email.GroupBordersVisible = false;
            this.layoutControlGroup_Email.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.splitterItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroup_Email.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Email.Name = "layoutControlGroup_Email";
            this.layoutControlGroup_Email.Size = new System.Drawing.Size(1012, 358);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Email;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(473, 358);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Assunto;
            this.layoutControlItem3.Location = new System.Drawing.Point(483, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(529, 24);
            this.layoutControlItem3.Text = "Assunto:";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(60, 13);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(473, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 358);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.webBrowser;
            this.layoutControlItem2.Location = new System.Drawing.Point(483, 72);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(529, 262);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_CC;
            this.layoutControlItem4.Location = new System.Drawing.Point(483, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(529, 24);
            this.layoutControlItem4.Text = "CC:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_CCO;
            this.layoutControlItem5.Location = new System.Drawing.Point(483, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(529, 24);
            this.layoutControlItem5.Text = "CCO:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEdit_Enviar_Anexos;
            this.layoutControlItem6.Location = new System.Drawing.Point(483, 334);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(529, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem_Progresso
            // 
            this.layoutControlItem_Progresso.Control = this.progressBarControl;
            this.layoutControlItem_Progresso.Location = new System.Drawing.Point(0, 527);
            this.layoutControlItem_Progresso.MaxSize = new System.Drawing.Size(0, 22);
            this.layoutControlItem_Progresso.MinSize = new System.Drawing.Size(54, 22);
            this.layoutControlItem_Progresso.Name = "layoutControlItem_Progresso";
            this.layoutControlItem_Progresso.Size = new System.Drawing.Size(1012, 22);
            this.layoutControlItem_Progresso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Progresso.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Progresso.TextVisible = false;
            // 
            // simpleLabelItem_Progresso
            // 
            this.simpleLabelItem_Progresso.AllowHotTrack = false;
            this.simpleLabelItem_Progresso.Location = new System.Drawing.Point(0, 549);
            this.simpleLabelItem_Progresso.Name = "simpleLabelItem_Progresso";
            this.simpleLabelItem_Progresso.Size = new System.Drawing.Size(1012, 17);
            this.simpleLabelItem_Progresso.Text = "Progresso...";
            this.simpleLabelItem_Progresso.TextSize = new System.Drawing.Size(60, 13);
            // 
            // uscManutencao_Pedido_Compra_Email
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscManutencao_Pedido_Compra_Email";
            this.Size = new System.Drawing.Size(1012, 566);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Enviar_Anexos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CCO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Assunto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Progresso)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
