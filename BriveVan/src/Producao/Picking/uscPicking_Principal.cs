/*
 * Runs a scan-driven picking screen for one production schedule. The operator scans a location,
 * then a material code, then confirms a quantity, and each confirmed quantity is checked against
 * physical stock and the pending picking balance before picking records are written. Carregar must
 * be called first: it stores the schedule and places two embedded lists, pending and picked items,
 * into the split container. The key handlers move focus from location to code to quantity, and
 * myPrhy_ID carries the allocation id from the code lookup to the quantity Enter. Both lists are
 * reloaded after each pick or return so they show the saved state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraLayout;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Componentes;
using System.Data.SqlClient;

namespace BriveVan.Producao.Picking
{
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the designer toolbox; it is only created in
    /// code by a host that then calls Carregar.
    /// </summary>
    [ToolboxItem(false)]
    public class uscPicking_Principal : UserControl
    {
        #region Atributos

        /// <summary>
        /// The schedule being picked; it stays null until Carregar runs and is passed to both lists
        /// on every reload.
        /// </summary>
        private BriveVan.Objetos.clsOrdem_Producao_Programacao myProgramacao;
        /// <summary>
        /// Both list controls are created once with this control and reused; Carregar clears the
        /// panels and adds these same instances again.
        /// </summary>
        private uscPicking_Principal_Itens_Pendentes myPicking_Principal_Itens_Pendentes = new uscPicking_Principal_Itens_Pendentes();
        private uscPicking_Principal_Itens_Separados myPicking_Principal_Itens_Separados = new uscPicking_Principal_Itens_Separados();

        /// <summary>
        /// The allocation id of the last code found by Localizar_Produto; the quantity Enter passes
        /// it to Separar_Produto.
        /// </summary>
        string myPrhy_ID = String.Empty;

        #endregion

        /// <summary>
        /// The constructor only builds the designer controls; handlers and docking are set up in
        /// the Load handler.
        /// </summary>
        public uscPicking_Principal()
        {
            InitializeComponent();
        }

        #region Eventos

        /// <summary>
        /// Handlers are attached here, not in the designer, and this covers the events raised by
        /// the two embedded lists as well as the three input fields.
        /// </summary>
        private void uscPicking_Produtos_Load(object sender, EventArgs e)
        {
            this.textEdit_Localizacao.KeyDown += TextEdit_Localizacao_KeyDown;
            this.textEdit_Codigo.KeyDown += TextEdit_Codigo_KeyDown;
            this.textEdit_Quantidade.KeyDown += TextEdit_Quantidade_KeyDown;
            this.myPicking_Principal_Itens_Separados.Devolveu += MyPicking_Principal_Itens_Separados_Devolveu;
            this.myPicking_Principal_Itens_Pendentes.Separar += MyPicking_Principal_Itens_Pendentes_Separar;

            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Picks requested from the pending list take the same save path as the scanned flow. Both
        /// lists are reloaded afterwards whatever the outcome, so they always show the database
        /// state.
        /// </summary>
        private void MyPicking_Principal_Itens_Pendentes_Separar(object sender, SepararEventArgs e)
        {
            // The wait indicator brackets the save and both reloads; Separar_Produto itself stops
            // and restarts it around the lot dialog.
            Util.Trabalho.Iniciar(true);

            this.Separar_Produto(e.Prhy_ID, e.Quantidade);

            this.myPicking_Principal_Itens_Pendentes.Carregar(this.myProgramacao);
            this.myPicking_Principal_Itens_Separados.Carregar(this.myProgramacao);

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// The picked list raises Devolveu after it has handled a return itself; this handler only
        /// refreshes both lists from the database.
        /// </summary>
        private void MyPicking_Principal_Itens_Separados_Devolveu(object sender, EventArgs e)
        {
            this.myPicking_Principal_Itens_Pendentes.Carregar(this.myProgramacao);
            this.myPicking_Principal_Itens_Separados.Carregar(this.myProgramacao);
        }

        /// <summary>
        /// Enter saves the quantity against myPrhy_ID, while Escape leaves without saving and keeps
        /// the scanned code on screen.
        /// </summary>
        private void TextEdit_Quantidade_KeyDown(object sender, KeyEventArgs e)
        {
            #region " NEW "

            if (e.KeyCode == Keys.Return)
            {
                Util.Trabalho.Iniciar(true);

                // The typed quantity is read back from the mask text, so it depends on the current
                // culture's decimal format, matching the "0,00" default in the designer.
                this.Separar_Produto(this.myPrhy_ID, Convert.ToDecimal(this.textEdit_Quantidade.Text));

                // The code field is unlocked and the quantity hidden after every Enter, whether
                // the save succeeded or was refused, so the next scan always starts fresh.
                this.textEdit_Codigo.Text = String.Empty;
                this.textEdit_Codigo.ReadOnly = false;
                this.labelControl_Quantidade.Visible = false;
                // This writes 0 as the default text, but Localizar_Produto sets the suggested
                // quantity again before the field is shown.
                this.textEdit_Quantidade.Text = (0).ToString();
                this.textEdit_Quantidade.Visible = false;
                this.textEdit_Codigo.Focus();
                this.textEdit_Codigo.SelectAll();

                // The lists are reloaded after the inputs are reset, so the operator sees the
                // updated balances while the code field already waits for the next scan.
                this.myPicking_Principal_Itens_Pendentes.Carregar(this.myProgramacao);
                this.myPicking_Principal_Itens_Separados.Carregar(this.myProgramacao);

                Util.Trabalho.Descansar();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape does not clear the code text or myPrhy_ID, so pressing Enter on the code
                // again repeats the lookup for the same item.
                this.textEdit_Codigo.ReadOnly = false;
                this.labelControl_Quantidade.Visible = false;
                this.textEdit_Quantidade.Visible = false;
                this.textEdit_Codigo.Focus();
                this.textEdit_Codigo.SelectAll();
            }

            #endregion
        }

        /// <summary>
        /// Enter looks up the scanned code, and on a hit it moves to the quantity field. Escape
        /// goes back to the location field.
        /// </summary>
        private void TextEdit_Codigo_KeyDown(object sender, KeyEventArgs e)
        {
            #region " NEW

            if (e.KeyCode == Keys.Return)
            {
                Decimal dQuantidade;
                Boolean bRetorno;

                // On a hit the lookup also overwrites textEdit_Codigo.Text with the code the
                // procedure returned and sets myPrhy_ID.
                bRetorno = this.Localizar_Produto(this.textEdit_Codigo.Text, out dQuantidade);

                if (bRetorno)
                {
                    // The code field is locked while a quantity is entered, so myPrhy_ID keeps
                    // matching the code on screen until Enter or Escape unlocks it.
                    this.textEdit_Codigo.ReadOnly = true;
                    this.labelControl_Quantidade.Visible = true;
                    this.textEdit_Quantidade.Visible = true;
                    // The suggestion is written with the current culture, the same culture
                    // Convert.ToDecimal uses when the quantity Enter reads it back. For example, a
                    // pending amount of 3.5 shows as the suggested 3.5.
                    this.textEdit_Quantidade.Text = dQuantidade.ToString();
                    this.textEdit_Quantidade.Focus();
                    this.textEdit_Quantidade.SelectAll();
                }
                else
                {
                    // On a miss the code field stays editable and selected, so the next scan
                    // replaces the unknown code.
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscPicking_Principal__Item_Nao_Localizado, this);
                    this.textEdit_Codigo.Focus();
                    this.textEdit_Codigo.SelectAll();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape on the code field goes back to the location, letting the operator rescan
                // a location without clearing the code.
                this.textEdit_Localizacao.Focus();
                this.textEdit_Localizacao.SelectAll();
            }

            #endregion
        }

        /// <summary>
        /// Only Enter is handled here; the location is not checked against anything before focus
        /// moves to the code field.
        /// </summary>
        private void TextEdit_Localizacao_KeyDown(object sender, KeyEventArgs e)
        {
            #region " NEW "

            if (e.KeyCode == Keys.Return)
            {
                // The location is trimmed here and again when saving, so spaces picked up from the
                // scanner never reach the record.
                this.textEdit_Localizacao.Text = this.textEdit_Localizacao.Text.Trim();

                this.textEdit_Codigo.Focus();
                this.textEdit_Codigo.SelectAll();
            }

            #endregion
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Fill docking lets each list fill its split panel once Carregar adds it.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.myPicking_Principal_Itens_Pendentes.Dock = DockStyle.Fill;
            this.myPicking_Principal_Itens_Separados.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The schedule must be set here before any scan, since the lookup and reloads read
        /// myProgramacao. Each list is loaded before it is placed in its panel; the panels are
        /// cleared first so repeated calls do not stack copies.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsOrdem_Producao_Programacao objProgramacao)
        {
            this.myProgramacao = objProgramacao;

            this.myPicking_Principal_Itens_Pendentes.Carregar(this.myProgramacao);

            this.splitContainerControl_Main.Panel1.Controls.Clear();
            this.splitContainerControl_Main.Panel1.Controls.Add(this.myPicking_Principal_Itens_Pendentes);

            this.myPicking_Principal_Itens_Separados.Carregar(this.myProgramacao);

            this.splitContainerControl_Main.Panel2.Controls.Clear();
            this.splitContainerControl_Main.Panel2.Controls.Add(this.myPicking_Principal_Itens_Separados);

            // Carregar leaves focus on the code field, while the public Focus method sends it to
            // the location field.
            this.textEdit_Codigo.Focus();
        }

        /// <summary>
        /// This hides Control.Focus and sends focus to the location field, the first step of a
        /// scan.
        /// </summary>
        public void Focus()
        {
            this.textEdit_Localizacao.Focus();
        }

        #region " Inclusão "

        /// <summary>
        /// This looks up the scanned barcode within the current schedule. On a hit it stores the
        /// allocation id in myPrhy_ID for the later Enter on the quantity field, and it replaces
        /// the typed text with the code the procedure returned. The out quantity is the pending
        /// amount, used only as the suggested value.
        /// </summary>
        private bool Localizar_Produto(string sCodigo, out decimal dQuantidade)
        {
            // Localizar_Produto opens its own connection for each lookup and closes it before
            // returning. Separar_Produto opens a separate connection.
            bool bRetorno = false;

            CALTARIX.ConexaoSqlClient my_Conexao;
            CALTARIX.Stored_Procedure my_StoredProcedure;

            my_Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);


            my_StoredProcedure = new CALTARIX.Stored_Procedure("sp_uscPicking_Principal_Localizar_Produto");
            // Pkey must parse as a Guid; Guid.Parse throws on anything else, and this method has
            // no catch.
            my_StoredProcedure.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.myProgramacao.Pkey), false);
            // The barcode is sent as typed, without trimming, unlike the location, which is
            // trimmed.
            my_StoredProcedure.Adicionar_Parametro("@prod_bar__code", SqlDbType.VarChar, sCodigo, false);

            my_Conexao.Carregar_Stored_Procedure(my_StoredProcedure);

            // Only the first row is read when the procedure returns several, and its prhy_id,
            // Pendente and Codigo columns are used.
            if (my_StoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this.myPrhy_ID = my_StoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["prhy_id"].ToString();

                // Pendente is the suggested quantity; for example, 3.5 pending suggests 3.5, while
                // 0 or a negative value is replaced by 1 below.
                dQuantidade = Convert.ToDecimal(my_StoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["Pendente"]);
                this.textEdit_Codigo.Text = my_StoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["Codigo"].ToString();

                // A pending amount of zero or less is still reported as found, with 1 suggested,
                // so the operator gets to the quantity field and the balance check in
                // Separar_Produto gives the refusal.
                if (dQuantidade <= 0)
                    dQuantidade = 1;

                bRetorno = true;
            }
            else
            {
                // The id is cleared on a miss so a later quantity Enter cannot save against the
                // previously scanned item.
                this.myPrhy_ID = String.Empty;

                // On a miss the out value still gets 1, because C# requires every out parameter to
                // be assigned before returning.
                dQuantidade = 1;
                bRetorno = false;
            }

            my_Conexao.Fechar();
            my_Conexao = null;

            return bRetorno;
        }

        /// <summary>
        /// Separar_Produto checks physical stock, then the pending picking balance, then optionally
        /// runs the pre-check and lot selection before saving. Every refusal closes the connection
        /// before showing its message, and only the lot path uses a transaction.
        /// </summary>
        public void Separar_Produto(string sPrhy_ID, decimal dQuantidade)
        {
            // The connection starts as null so the catch block can tell whether it was ever
            // created before trying to roll back.
            ConexaoSqlClient my_Conexao = null;

            try
            {
                my_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao = new BriveVan.Objetos.clsOrdem_Producao_Alocacao(Util.Sessao.Sessao_Atual, my_Conexao);
                // The id arrives as text; when Carregar finds no allocation for it, the else
                // branch at the end shows the item-not-found message.
                myOrdem_Producao_Alocacao.ID = sPrhy_ID;

                // The checks run in order: allocation exists, then physical stock, then pending
                // picking balance, and only then the lot branch or the single pick.
                if (myOrdem_Producao_Alocacao.Carregar())
                {
                    //- Controle de saldo físico
                    if (myOrdem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP.Pegar_Saldo_Físico(myOrdem_Producao_Alocacao.Ordem_Producao_Item.Produto) < dQuantidade)
                    {
                        //- Cancela a conexao.
                        my_Conexao.Fechar();

                        Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscPicking_Principal__Saldo_Fisico_Insuficiente, this);
                    }
                    else
                    {
                        decimal dSaldoPendente;
                        dSaldoPendente = 0;

                        // The pending balance is read on the same connection and returns an
                        // Exception instead of throwing, so a failure is reported here and nothing
                        // is saved.
                        Exception erro_encontrado = BriveVan.Negocios.Producao.OP_Programacao.Ordem_Producao_Programacao.Pegar_Saldo_Picking_Pendente(myOrdem_Producao_Alocacao.Ordem_Producao_Programacao, myOrdem_Producao_Alocacao.Produto, out dSaldoPendente, my_Conexao);
                        if (erro_encontrado != null)
                        {
                            //- Cancela a conexao.
                            my_Conexao.Fechar();

                            Util.Erros.Processar_Erro(erro_encontrado, null);
                        }
                        else
                        {
                            // A quantity equal to the pending balance is accepted; for example,
                            // with 10 pending, 10 passes and 10.5 is refused.
                            if (dSaldoPendente < dQuantidade)
                            {
                                //- Cancela a conexao.
                                my_Conexao.Fechar();

                                Util.Mensagem.Exibir_Aviso(String.Format("A quantidade informada de {0} é superior ao saldo pendente de picking de {1}", dQuantidade, dSaldoPendente), this);
                            }
                            else
                            {
                                // Lot picking is on only when the parameter reads exactly "1"; a
                                // missing parameter falls back to "0", which saves a single pick
                                // with no lot.
                                bool bPickingPorLote = (clsParametro.Pegar(my_Conexao, "ERP_PICKING_LOTE", "0").Valor == "1");

                                // FLUXO DE INTERCEPTAÇÃO
                                if (bPickingPorLote)
                                {
                                    // The pre-check can only switch lot selection off, never on,
                                    // because it overwrites the same flag only inside this branch.
                                    // If it returns a row with Cancelar true, the pick is saved as
                                    // one quantity with no lot instead of being refused.
                                    Exception erro_Interceptacao = this.Executar_Interceptacao_Fluxo_Picking_Lote_Antes(my_Conexao, sPrhy_ID, myOrdem_Producao_Alocacao.Produto, out bPickingPorLote);
                                    if (erro_Interceptacao != null)
                                    {
                                        //- Cancela a conexao.
                                        my_Conexao.Fechar();

                                        Util.Erros.Processar_Erro(erro_Interceptacao, null);
                                        return;
                                    }
                                }

                                // SELEÇÃO DE LOTES
                                if (bPickingPorLote)
                                {
                                    // The lot form receives the raw-material warehouse key, the
                                    // product key and the requested quantity, and fills its Lotes
                                    // list from the operator's choices.
                                    frmOP_Picking_Lote my_Lotes = new frmOP_Picking_Lote(myOrdem_Producao_Alocacao.Ordem_Producao_Programacao.Ordem_Producao.Almoxarifado_MP.Pkey, myOrdem_Producao_Alocacao.Produto.Pkey, dQuantidade);
                                    // The wait indicator is stopped before the modal dialog so the
                                    // operator can use the lot form; it is restarted after a
                                    // confirmed choice.
                                    Util.Trabalho.Descansar();

                                    // Cancelling the dialog leaves nothing written, since the
                                    // transaction has not begun yet. Only Cancel aborts here; any
                                    // other result goes on to save the lots.
                                    if (my_Lotes.ShowDialog() == DialogResult.Cancel)
                                    {
                                        //- Cancela a conexao.
                                        my_Conexao.Fechar();

                                        return;
                                    }

                                    Util.Trabalho.Iniciar(true);

                                    //- Inicia a transação.
                                    my_Conexao.Transacao_Begin();

                                    // Every positive lot row becomes its own picking record with
                                    // the same allocation and trimmed location, all inside one
                                    // transaction. If one Inserir throws, the catch block rolls
                                    // back the records already inserted.
                                    foreach (frmOP_Picking_Lote.Lote obj in my_Lotes.Lotes)
                                    {
                                        // Lot rows left at zero are skipped, so a confirmed dialog
                                        // with every quantity at zero saves nothing and still
                                        // commits.
                                        if (obj.Quantidade > 0)
                                        {
                                            BriveVan.Objetos.clsOrdem_Producao_Alocacao_Picking myOrdem_Producao_Alocacao_Picking = new BriveVan.Objetos.clsOrdem_Producao_Alocacao_Picking(Util.Sessao.Sessao_Atual, my_Conexao);
                                            myOrdem_Producao_Alocacao_Picking.Ordem_Producao_Alocacao = myOrdem_Producao_Alocacao;
                                            myOrdem_Producao_Alocacao_Picking.Quantidade = obj.Quantidade;
                                            myOrdem_Producao_Alocacao_Picking.Localizacao = this.textEdit_Localizacao.Text.Trim();
                                            // Each record stores the lot id chosen in the dialog;
                                            // the single-pick path below stores an empty lot
                                            // instead.
                                            myOrdem_Producao_Alocacao_Picking.Lote = obj.Lote_ID;

                                            myOrdem_Producao_Alocacao_Picking.Inserir();
                                        }
                                    }

                                    //- Confirma a transação.
                                    my_Conexao.Transacao_Commit(false);
                                }
                                else
                                {
                                    // The single-pick path writes one record for the whole
                                    // quantity with an empty lot, on the connection without a
                                    // transaction.
                                    BriveVan.Objetos.clsOrdem_Producao_Alocacao_Picking myOrdem_Producao_Alocacao_Picking = new BriveVan.Objetos.clsOrdem_Producao_Alocacao_Picking(Util.Sessao.Sessao_Atual, my_Conexao);
                                    myOrdem_Producao_Alocacao_Picking.Ordem_Producao_Alocacao = myOrdem_Producao_Alocacao;
                                    myOrdem_Producao_Alocacao_Picking.Quantidade = dQuantidade;
                                    myOrdem_Producao_Alocacao_Picking.Localizacao = this.textEdit_Localizacao.Text.Trim();
                                    // An empty Lote is what separates this record from a lot-based
                                    // pick saved by the branch above.
                                    myOrdem_Producao_Alocacao_Picking.Lote = String.Empty;

                                    myOrdem_Producao_Alocacao_Picking.Inserir();
                                }

                                // The single-pick branch inserts without a transaction, so one
                                // Inserir is the whole write.
                                my_Conexao.Fechar();
                            }
                        }
                    }
                }
                else
                {
                    my_Conexao.Fechar();
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscPicking_Principal__Item_Nao_Localizado, this);
                }
            }
            catch (Exception e)
            {
                // Rollback is attempted only while the connection is still open. The refusal
                // branches close it before their messages, so an error after a close only reaches
                // the error handler.
                if (my_Conexao != null && my_Conexao.Estado_Conexao == ConnectionState.Open)
                    my_Conexao.Fechar_e_Rollback();

                Util.Erros.Processar_Erro(e, null);
            }
        }

        /// <summary>
        /// This runs an optional stored procedure named by a parameter before lot selection. An
        /// empty or blank name skips the call and leaves selection allowed. No row returned also
        /// leaves it allowed. Errors are returned rather than thrown, so the caller decides whether
        /// to close the connection.
        /// </summary>
        public Exception Executar_Interceptacao_Fluxo_Picking_Lote_Antes(ConexaoSqlClient objConexao, string sPrhy_ID, clsProduto produto, out bool bPermitir_Selecao_Lote)
        {
            Exception retorno = null;
            // The out flag starts true, so a blank parameter, an empty result or an exception
            // before the query all leave lot selection allowed.
            bPermitir_Selecao_Lote = true;

            try
            {
                // The procedure name comes from a parameter with an empty default, so when no name
                // is configured the call is skipped.
                String sSP_Nome = clsParametro.Pegar(objConexao, "ERP_SP_INTERCEPTACAO_FLUXO_PICKING_LOTE_ANTES", "").Valor.ToString();

                if (!(sSP_Nome.IsNullOrWhiteSpace()))
                {
                    Stored_Procedure objStoredProcedure = new Stored_Procedure(sSP_Nome);
                    // The procedure receives the allocation id, the current session id and the
                    // product's code and description, so it can decide per item and per session.
                    objStoredProcedure.Adicionar_Parametro("@prhy_id", SqlDbType.Int, sPrhy_ID, false);
                    objStoredProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);
                    objStoredProcedure.Adicionar_Parametro("@codigo", SqlDbType.VarChar, produto.Codigo, false);
                    objStoredProcedure.Adicionar_Parametro("@descricao", SqlDbType.VarChar, produto.Descricao, false);

                    objConexao.Carregar_Stored_Procedure(objStoredProcedure);

                    if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row's Cancelar column counts. For example, Cancelar true
                        // gives false here, and the caller then saves a single pick without lots.
                        bPermitir_Selecao_Lote = !(Convert.ToBoolean(objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["Cancelar"]));
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is handed back to the caller and not thrown; the out flag keeps
                // the value it had when the error occurred.
                retorno = ex;
            }

            return retorno;
        }

        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// This container is disposed with the control in Dispose below.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Principal;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Picking;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Historico;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Main;
        private DevExpress.XtraEditors.PanelControl panelControl_Main;
        private DevExpress.XtraEditors.PanelControl panelControl_Picking;
        /// <summary>
        /// The code field is docked Fill, so it takes the width left between the left-docked
        /// location controls and the right-docked quantity controls.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Localizacao;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Quantidade;
        /// <summary>
        /// The quantity field stays hidden until a code lookup succeeds, and it is hidden again
        /// after Enter or Escape.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;

        /// <summary>
        /// Dispose releases the designer's components container, when there is one, and then the
        /// base control.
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
        /// InitializeComponent builds the tab control with its headers on the right. The Picking
        /// page holds a top input bar with location, code and quantity and a split container below
        /// it that Carregar fills, and the Historico page is empty. The quantity field uses a
        /// numeric mask with two to four decimals, and the Load event is wired here to the handler
        /// that attaches the key and list events.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl_Principal = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Picking = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_Main = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl_Main = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl_Picking = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Quantidade = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Localizacao = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage_Historico = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Principal)).BeginInit();
            this.xtraTabControl_Principal.SuspendLayout();
            this.xtraTabPage_Picking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).BeginInit();
            this.panelControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Main)).BeginInit();
            this.splitContainerControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Picking)).BeginInit();
            this.panelControl_Picking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl_Principal
            // 
            this.xtraTabControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Principal.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.xtraTabControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Principal.Name = "xtraTabControl_Principal";
            this.xtraTabControl_Principal.SelectedTabPage = this.xtraTabPage_Picking;
            this.xtraTabControl_Principal.Size = new System.Drawing.Size(951, 405);
            this.xtraTabControl_Principal.TabIndex = 0;
            this.xtraTabControl_Principal.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Picking,
            this.xtraTabPage_Historico});
            // 
            // xtraTabPage_Picking
            // 
            this.xtraTabPage_Picking.Controls.Add(this.panelControl_Main);
            this.xtraTabPage_Picking.Controls.Add(this.panelControl_Picking);
            this.xtraTabPage_Picking.Name = "xtraTabPage_Picking";
            this.xtraTabPage_Picking.Size = new System.Drawing.Size(945, 377);
            this.xtraTabPage_Picking.Text = "Picking";
            // 
            // panelControl_Main
            // 
            this.panelControl_Main.Controls.Add(this.splitContainerControl_Main);
            this.panelControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Main.Location = new System.Drawing.Point(0, 47);
            this.panelControl_Main.Name = "panelControl_Main";
            this.panelControl_Main.Size = new System.Drawing.Size(945, 330);
            this.panelControl_Main.TabIndex = 4;
            // 
            // splitContainerControl_Main
            // 
            this.splitContainerControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Main.Location = new System.Drawing.Point(2, 2);
            this.splitContainerControl_Main.Name = "splitContainerControl_Main";
            this.splitContainerControl_Main.Panel1.Text = "Panel1";
            this.splitContainerControl_Main.Panel2.Text = "Panel2";
            this.splitContainerControl_Main.Size = new System.Drawing.Size(941, 326);
            this.splitContainerControl_Main.SplitterPosition = 520;
            this.splitContainerControl_Main.TabIndex = 1;
            // 
            // panelControl_Picking
            // 
            this.panelControl_Picking.Controls.Add(this.textEdit_Codigo);
            this.panelControl_Picking.Controls.Add(this.labelControl_Quantidade);
            this.panelControl_Picking.Controls.Add(this.textEdit_Quantidade);
            this.panelControl_Picking.Controls.Add(this.labelControl2);
            this.panelControl_Picking.Controls.Add(this.textEdit_Localizacao);
            this.panelControl_Picking.Controls.Add(this.labelControl1);
            this.panelControl_Picking.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Picking.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Picking.Name = "panelControl_Picking";
            this.panelControl_Picking.Size = new System.Drawing.Size(945, 47);
            this.panelControl_Picking.TabIndex = 3;
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Codigo.EditValue = "";
            this.textEdit_Codigo.Location = new System.Drawing.Point(549, 2);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_Codigo.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Codigo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Codigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Codigo.Properties.AutoHeight = false;
            this.textEdit_Codigo.Size = new System.Drawing.Size(143, 43);
            this.textEdit_Codigo.TabIndex = 1;
            // 
            // labelControl_Quantidade
            // 
            this.labelControl_Quantidade.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Quantidade.Appearance.Options.UseFont = true;
            this.labelControl_Quantidade.Appearance.Options.UseTextOptions = true;
            this.labelControl_Quantidade.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Quantidade.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Quantidade.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl_Quantidade.Location = new System.Drawing.Point(692, 2);
            this.labelControl_Quantidade.Name = "labelControl_Quantidade";
            this.labelControl_Quantidade.Size = new System.Drawing.Size(123, 43);
            this.labelControl_Quantidade.TabIndex = 4;
            this.labelControl_Quantidade.Text = "Quantidade:";
            this.labelControl_Quantidade.Visible = false;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Dock = System.Windows.Forms.DockStyle.Right;
            this.textEdit_Quantidade.EditValue = "0,00";
            this.textEdit_Quantidade.Location = new System.Drawing.Point(815, 2);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.textEdit_Quantidade.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Quantidade.Properties.AutoHeight = false;
            this.textEdit_Quantidade.Properties.Mask.EditMask = "#,###,##0.00##";
            this.textEdit_Quantidade.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_Quantidade.Size = new System.Drawing.Size(128, 43);
            this.textEdit_Quantidade.TabIndex = 5;
            this.textEdit_Quantidade.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl2.Location = new System.Drawing.Point(395, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(154, 43);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Código Material:";
            // 
            // textEdit_Localizacao
            // 
            this.textEdit_Localizacao.Dock = System.Windows.Forms.DockStyle.Left;
            this.textEdit_Localizacao.EditValue = "";
            this.textEdit_Localizacao.Location = new System.Drawing.Point(123, 2);
            this.textEdit_Localizacao.Name = "textEdit_Localizacao";
            this.textEdit_Localizacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_Localizacao.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Localizacao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Localizacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Localizacao.Properties.AutoHeight = false;
            this.textEdit_Localizacao.Size = new System.Drawing.Size(272, 43);
            this.textEdit_Localizacao.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(121, 43);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Localização:";
            // 
            // xtraTabPage_Historico
            // 
            this.xtraTabPage_Historico.Name = "xtraTabPage_Historico";
            this.xtraTabPage_Historico.Size = new System.Drawing.Size(945, 377);
            this.xtraTabPage_Historico.Text = "Histórico";
            // 
            // uscPicking_Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Principal);
            this.Name = "uscPicking_Principal";
            this.Size = new System.Drawing.Size(951, 405);
            this.Load += new System.EventHandler(this.uscPicking_Produtos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Principal)).EndInit();
            this.xtraTabControl_Principal.ResumeLayout(false);
            this.xtraTabPage_Picking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).EndInit();
            this.panelControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Main)).EndInit();
            this.splitContainerControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Picking)).EndInit();
            this.panelControl_Picking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Localizacao.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
