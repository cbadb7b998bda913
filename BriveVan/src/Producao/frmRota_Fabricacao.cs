/*
 * Edits one manufacturing route: a header with name, group, revision, route type and notes, a grid
 * of operation rows, a tab of linked products and up to twelve optional custom fields. The
 * constructor builds the controls, fills the route-type list, styles both grids and shows only the
 * custom fields marked active; loading waits for Shown, when Carregar reads the header and item
 * rows for myID. Every add, edit, remove or import of an operation works on the in-memory table
 * myItens, which Adicionar_Item re-sorts and replaces, so Atualizar_Grid_Itens must run afterwards
 * to rebind the grid. Product links are written to the database at once, while operation rows
 * reach it only through Salvar, which rewrites them all in one transaction and closes the form
 * with OK.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Producao
{
    /// <summary>
    /// A DevExpress form driven by its ID property: with an ID it shows and edits that saved route,
    /// with none it opens for a new one.
    /// </summary>
    public class frmRota_Fabricacao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Designer container; Dispose releases it, and caltarixValidacao is created inside it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Working copy of the operation rows bound to gridView_Item. It starts as the empty table
        /// from Criar_DataSet_Itens, is replaced by the query result in Carregar and by a freshly
        /// sorted copy on every Adicionar_Item call, so no code should hold on to an older instance
        /// of it.
        /// </summary>
        private DataTable myItens = null;
        /// <summary>
        /// Route ID kept as text; empty means a route not yet saved. Salvar writes the saved ID
        /// back here, and the code-box lookup switches it to the route that was found.
        /// </summary>
        private string myID = String.Empty;
        /// <summary>
        /// Filled by Carregar from the route's previous revision and read by the "Detalhar
        /// Anterior" button when it is clicked.
        /// </summary>
        private string myID_Anterior = String.Empty;
        /// <summary>
        /// Filled by Carregar from the route's next revision, but only when there is no previous
        /// one; read by the "Detalhar Próxima" button.
        /// </summary>
        private string myID_Proximo = String.Empty;
        /// <summary>
        /// Set this before the form is shown: Carregar runs on Shown and reads myID at that moment.
        /// Leaving it empty opens the form for a new route.
        /// </summary>
        public String ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }

        DevExpress.XtraEditors.PanelControl panelControl1;
        DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        DevExpress.XtraEditors.TextEdit textEdit_Nome;
        /// <summary>
        /// Read-only box showing Revisao_Numero, filled by Carregar.
        /// </summary>
        DevExpress.XtraEditors.TextEdit textEdit_Revisao;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label label1;
        BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe uscSessao_Detalhe_Criacao;
        BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe uscSessao_Detalhe_Alteracao;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.Label label5;
        DevExpress.XtraEditors.PanelControl panelControl2;
        DevExpress.XtraGrid.GridControl gridControl_Item;
        DevExpress.XtraGrid.Views.Grid.GridView gridView_Item;
        DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        DevExpress.XtraEditors.SimpleButton simpleButton_Alterar;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        DevExpress.XtraTab.XtraTabControl xtraTabControl_Rota;
        DevExpress.XtraTab.XtraTabPage xtraTabPage_Operacoes;
        DevExpress.XtraTab.XtraTabPage xtraTabPage_Produtos;
        DevExpress.XtraGrid.GridControl gridControl_Produtos;
        DevExpress.XtraGrid.Views.Grid.GridView gridView_Produtos;
        DevExpress.XtraEditors.PanelControl panelControl4;
        DevExpress.XtraEditors.SimpleButton simpleButton_Produto_Remover;
        DevExpress.XtraEditors.SimpleButton simpleButton_Produto_Adicionar;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar_Anterior;
        DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar_Proxima;
        DevExpress.XtraEditors.SimpleButton simpleButton_Importar;
        /// <summary>
        /// Filled by Carregar, overwritten by an import that returned rows, and saved trimmed by
        /// Salvar.
        /// </summary>
        DevExpress.XtraEditors.TextEdit textEdit_Grupo;
        System.Windows.Forms.Label label7;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        DevExpress.XtraTab.XtraTabPage xtraTabPage_Dicionario;
        DevExpress.XtraLayout.LayoutControl layoutControl_Dicionario;
        DevExpress.XtraEditors.DateEdit dateEdit_DateEdit_04;
        DevExpress.XtraEditors.DateEdit dateEdit_DateEdit_03;
        DevExpress.XtraEditors.DateEdit dateEdit_DateEdit_02;
        DevExpress.XtraEditors.DateEdit dateEdit_DateEdit_01;
        CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Numeric_04;
        CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Numeric_03;
        CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Numeric_02;
        CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Numeric_01;
        DevExpress.XtraEditors.TextEdit textEdit_Varchar_04;
        DevExpress.XtraEditors.TextEdit textEdit_Varchar_03;
        DevExpress.XtraEditors.TextEdit textEdit_Varchar_02;
        DevExpress.XtraEditors.TextEdit textEdit_Varchar_01;
        DevExpress.XtraLayout.LayoutControlGroup Root;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Varchar_01;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Varchar_02;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Varchar_03;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Varchar_04;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numeric_01;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numeric_02;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numeric_03;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numeric_04;
        /// <summary>
        /// The Visibility of these four date items is what Salvar checks to decide whether a date
        /// field is written; Ajustar_Dicionario_Personalizado sets it from the dictionary.
        /// </summary>
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DateEdit_01;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DateEdit_02;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DateEdit_03;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DateEdit_04;
        /// <summary>
        /// Validator for the required controls: textEdit_Nome, any custom field marked mandatory,
        /// and the rule attached in the constructor that demands at least one operation row.
        /// </summary>
        BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        /// <summary>
        /// Shows the route number with an N0 mask. Once a route is loaded it becomes editable, and
        /// typing another number and pressing Enter loads that route into this same form.
        /// </summary>
        DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        System.Windows.Forms.Label label8;
        /// <summary>
        /// Its items are CALTARIX.Dicionario pairs of route-type ID and name, with an empty key for
        /// no type; Carregar positions it by key and Salvar reads the key back with
        /// CALTARIX_Pegar_Item.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Rota;

        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes configures and fills
        /// the controls it creates; the event handlers below are then attached to those same
        /// controls.
        /// </summary>
        public frmRota_Fabricacao()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();

            // Loading runs on Shown instead of in the constructor, so an ID set through the ID
            // property after construction is already in place.
            this.Shown += delegate
            {
                // Called with no argument, so Carregar loads the route itself from myID.
                this.Carregar();
            };

            // Add, edit and remove change only myItens in memory; nothing they do reaches the
            // database until Salvar runs.
            this.simpleButton_Adicionar.Click += this.SimpleButton_Adicionar_Click;
            this.simpleButton_Alterar.Click += this.SimpleButton_Alterar_Click;
            this.simpleButton_Remover.Click += this.SimpleButton_Remover_Click;
            // The anonymous handlers read myID_Proximo and myID_Anterior when clicked, not when
            // attached, so they see the values Carregar stored later.
            this.simpleButton_Detalhar_Proxima.Click += delegate (Object args_sender, EventArgs args_e)
            {
                // The button is enabled only when Carregar found that revision, so the ID passed
                // here is the one it stored.
                Detalhar_Rota(myID_Proximo);
            };
            this.simpleButton_Detalhar_Anterior.Click += delegate (Object args_sender, EventArgs args_e)
            {
                Detalhar_Rota(myID_Anterior);
            };
            // Product buttons write links straight to the database under myID, which is why they
            // only make sense for a saved route and the products tab stays hidden until one is
            // loaded.
            this.simpleButton_Produto_Adicionar.Click += this.SimpleButton_Produto_Adicionar_Click;
            this.simpleButton_Produto_Remover.Click += this.SimpleButton_Produto_Remover_Click;
            this.simpleButton_Importar.Click += this.SimpleButton_Importar_Click;

            this.textEdit_Codigo.KeyDown += delegate (Object s, System.Windows.Forms.KeyEventArgs e)
            {
                // The code box stays read-only until a route has been loaded, so lookup by typed
                // code works only on an existing route.
                if (this.textEdit_Codigo.ReadOnly == true) return;

                // Only Enter starts the lookup; other keys are left to the numeric mask of the
                // box.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // A new connection per lookup, closed at the end of this branch whether or not
                    // the route was found.
                    CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    BriveVan.Objetos.clsRota_Fabricacao objRota = new BriveVan.Objetos.clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);

                    // Only the digits of the typed text are kept as the ID.
                    objRota.ID = this.textEdit_Codigo.Text.CALTARIX_Pegar_Numeros();

                    // When no route has that ID the warning is shown, the form keeps the route it
                    // had and myID is left unchanged.
                    if (objRota.Carregar() == true)
                    {
                        // The ID is switched before Carregar, because Carregar and the item and
                        // product queries use myID.
                        this.myID = objRota.ID;
                        // The object already loaded is passed in, so Carregar skips a second load.
                        // Carregar then replaces myItens with the stored rows, so grid changes not
                        // yet saved for the previous route are dropped.
                        this.Carregar(objRota);
                    }
                    else
                        Util.Mensagem.Exibir_Aviso("ID não encontrado.");

                    objConexao.Fechar();
                }
            };

            // Runs inside every CALTARIX_Executar_Validacao call, including the silent ones made
            // with false in Inicializar_Componentes and Carregar, so the message branch below is
            // reached only when messages were asked for.
            this.caltarixValidacao.CALTARIX_Validar += delegate (Object s, BriveVan.Componentes.CALTARIXValidacao.CALTARIXValidacao_ValidarEventArgs e)
            {
                // A route cannot be saved without at least one operation row.
                if (this.gridView_Item.DataRowCount == 0)
                {
                    if (e.Exibir_Mensagens == true)
                        Util.Mensagem.Exibir_Aviso("Ao menos um item deve ser adicionado à rota.");

                    e.Sucesso = false;
                }
            };
        }

        #region Eventos Click
        /// <summary>
        /// Imports operations from the profile chosen in frmRota_Fabricacao_Importar and appends
        /// them to the rows already in myItens rather than replacing them.
        /// </summary>
        private void SimpleButton_Importar_Click(Object sender, EventArgs e)
        {
            frmRota_Fabricacao_Importar objFormulario = new frmRota_Fabricacao_Importar();

            // Cancelling the dialog ends the handler with nothing changed.
            if (objFormulario.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Starts the wait state; it is ended by Util.Trabalho.Descansar at the end of this
                // branch.
                Util.Trabalho.Iniciar(true);

                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_frmRota_Fabricacao_Importar_Rota");

                // The product key chosen in the dialog, sent as Char.
                objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objFormulario.ID);
                if (objFormulario.Grupo == "<TODOS>")
                    objStored.Adicionar_Parametro("@prfl_grupo", SqlDbType.VarChar, DBNull.Value);
                else
                    objStored.Adicionar_Parametro("@prfl_grupo", SqlDbType.VarChar, objFormulario.Grupo);

                // The result is read below from Retorno_DataSet.Tables[0], one row per profile
                // operation.
                objConexao.Carregar_Stored_Procedure(objStored);

                foreach (System.Data.DataRow dtlRow in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    // The main machine of each profile row always gets priority 1. Alternatives 1
                    // to 5 get priorities 2 to 6, so after sorting they sit right below their
                    // operation.
                    this.Adicionar_Item(
                         objConexao,
                         Convert.ToInt16(dtlRow["prfl_oper_code"]),
                         1,
                         Convert.ToInt32(dtlRow["oper_id"]),
                         dtlRow["prfl_ouqu_fkey"].ToString(),
                         Convert.ToDecimal(dtlRow["prfl_tempo_padrao"]),
                         Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"]),
                         dtlRow["prfl_orientacao_fabricacao"].ToString(),
                         Convert.ToBoolean(dtlRow["prfl_ignorar_centro_trabalho"]),
                         Convert.ToDecimal(dtlRow["ouqu_custo_hora"]),
                         (Convert.ToDecimal(dtlRow["prfl_tempo_padrao"]) + Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"])) * (Convert.ToDecimal(dtlRow["ouqu_custo_hora"]) / 60),
                         Convert.ToDecimal(dtlRow["prfl_tempo_ociosidade"]));

                    // An alternative is added only when its machine key is not blank. Each one
                    // keeps the operation code, setup, guidance and idle time of the main row.
                    if (objFormulario.Importar_Rotas_Alternativas == true)
                    {
                        // ToString of a DBNull cell yields an empty string, so a null machine key
                        // is skipped here the same way as a blank one.
                        if (!string.IsNullOrWhiteSpace(dtlRow["prfl_ouqu_alter_1_fkey"].ToString()))
                        {
                            this.Adicionar_Item(
                                     objConexao,
                                     Convert.ToInt16(dtlRow["prfl_oper_code"]),
                                     2,
                                     Convert.ToInt32(dtlRow["oper_id"]),
                                     dtlRow["prfl_ouqu_alter_1_fkey"].ToString(),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_padrao_alter_1"]),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"]),
                                     dtlRow["prfl_orientacao_fabricacao"].ToString(),
                                     Convert.ToBoolean(dtlRow["prfl_ignorar_centro_trabalho"]),
                                     Convert.ToDecimal(dtlRow["ouqu_custo_hora"]),
                                     (Convert.ToDecimal(dtlRow["prfl_tempo_padrao_alter_1"]) + Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"])) * (Convert.ToDecimal(dtlRow["ouqu_custo_hora"]) / 60),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_ociosidade"]));
                        }
                        if (!string.IsNullOrWhiteSpace(dtlRow["prfl_ouqu_alter_2_fkey"].ToString()))
                        {
                            this.Adicionar_Item(
                                     objConexao,
                                     Convert.ToInt16(dtlRow["prfl_oper_code"]),
                                     3,
                                     Convert.ToInt32(dtlRow["oper_id"]),
                                     dtlRow["prfl_ouqu_alter_2_fkey"].ToString(),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_padrao_alter_2"]),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"]),
                                     dtlRow["prfl_orientacao_fabricacao"].ToString(),
                                     Convert.ToBoolean(dtlRow["prfl_ignorar_centro_trabalho"]),
                                     Convert.ToDecimal(dtlRow["ouqu_custo_hora"]),
                                     (Convert.ToDecimal(dtlRow["prfl_tempo_padrao_alter_2"]) + Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"])) * (Convert.ToDecimal(dtlRow["ouqu_custo_hora"]) / 60),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_ociosidade"]));
                        }
                        if (!string.IsNullOrWhiteSpace(dtlRow["prfl_ouqu_alter_3_fkey"].ToString()))
                        {
                            this.Adicionar_Item(
                                     objConexao,
                                     Convert.ToInt16(dtlRow["prfl_oper_code"]),
                                     4,
                                     Convert.ToInt32(dtlRow["oper_id"]),
                                     dtlRow["prfl_ouqu_alter_3_fkey"].ToString(),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_padrao_alter_3"]),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"]),
                                     dtlRow["prfl_orientacao_fabricacao"].ToString(),
                                     Convert.ToBoolean(dtlRow["prfl_ignorar_centro_trabalho"]),
                                     Convert.ToDecimal(dtlRow["ouqu_custo_hora"]),
                                     (Convert.ToDecimal(dtlRow["prfl_tempo_padrao_alter_3"]) + Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"])) * (Convert.ToDecimal(dtlRow["ouqu_custo_hora"]) / 60),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_ociosidade"]));
                        }
                        if (!string.IsNullOrWhiteSpace(dtlRow["prfl_ouqu_alter_4_fkey"].ToString()))
                        {
                            this.Adicionar_Item(
                                     objConexao,
                                     Convert.ToInt16(dtlRow["prfl_oper_code"]),
                                     5,
                                     Convert.ToInt32(dtlRow["oper_id"]),
                                     dtlRow["prfl_ouqu_alter_4_fkey"].ToString(),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_padrao_alter_4"]),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"]),
                                     dtlRow["prfl_orientacao_fabricacao"].ToString(),
                                     Convert.ToBoolean(dtlRow["prfl_ignorar_centro_trabalho"]),
                                     Convert.ToDecimal(dtlRow["ouqu_custo_hora"]),
                                     (Convert.ToDecimal(dtlRow["prfl_tempo_padrao_alter_4"]) + Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"])) * (Convert.ToDecimal(dtlRow["ouqu_custo_hora"]) / 60),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_ociosidade"]));
                        }
                        // This is the last alternative slot read, so one profile row yields at
                        // most six operation rows: the main one and five alternatives.
                        if (!string.IsNullOrWhiteSpace(dtlRow["prfl_ouqu_alter_5_fkey"].ToString()))
                        {
                            this.Adicionar_Item(
                                     objConexao,
                                     Convert.ToInt16(dtlRow["prfl_oper_code"]),
                                     6,
                                     Convert.ToInt32(dtlRow["oper_id"]),
                                     dtlRow["prfl_ouqu_alter_5_fkey"].ToString(),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_padrao_alter_5"]),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"]),
                                     dtlRow["prfl_orientacao_fabricacao"].ToString(),
                                     Convert.ToBoolean(dtlRow["prfl_ignorar_centro_trabalho"]),
                                     Convert.ToDecimal(dtlRow["ouqu_custo_hora"]),
                                     (Convert.ToDecimal(dtlRow["prfl_tempo_padrao_alter_5"]) + Convert.ToDecimal(dtlRow["prfl_tempo_padrao_setup"])) * (Convert.ToDecimal(dtlRow["ouqu_custo_hora"]) / 60),
                                     Convert.ToDecimal(dtlRow["prfl_tempo_ociosidade"]));
                        }
                    }
                }

                // The group text is overwritten only when the import returned rows. An empty
                // import leaves the current group as it was.
                if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    this.textEdit_Grupo.Text = objFormulario.Grupo;
                }

                // The dialog is disposed only after its ID, Grupo and alternatives flag have been
                // read above.
                objFormulario.Dispose();
                // The grid is rebound once after all rows are added, because each Adicionar_Item
                // call replaces myItens.
                this.Atualizar_Grid_Itens();
                objConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// Opens the other revision in a new modal form. The current form stays open underneath.
        /// </summary>
        private void Detalhar_Rota(String sID)
        {
            frmRota_Fabricacao objFormulario = new frmRota_Fabricacao();
            // Setting ID before ShowDialog lets the new form's Shown handler load that revision.
            objFormulario.ID = sID;
            // ShowDialog blocks until the nested form closes; nothing after it refreshes this
            // form, so a save made there is not reflected here.
            objFormulario.ShowDialog();
        }
        /// <summary>
        /// Unlinks the focused product from the route in the database right away, then reloads the
        /// products grid; no Salvar is needed.
        /// </summary>
        private void SimpleButton_Produto_Remover_Click(Object sender, EventArgs e)
        {
            // A negative handle means no data row is focused.
            if (gridView_Produtos.FocusedRowHandle < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção da operação?") == System.Windows.Forms.DialogResult.No) return;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsRota_Fabricacao objRota = new BriveVan.Objetos.clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
            // myID names a saved route here, because the products tab is only shown after Carregar
            // found an ID.
            objRota.ID = this.myID;

            BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto();
            // prod_pkey is a hidden grid column, read by field name from the focused row.
            objProduto.Pkey = this.gridView_Produtos.GetRowCellValue(this.gridView_Produtos.FocusedRowHandle, "prod_pkey").ToString();

            objRota.Desassociar_Produto(objProduto);
            objRota = null;
            // The same connection is reused to reload the products, then closed.
            this.Carregar_Produtos(objConexao);
            objConexao.Fechar();
            objConexao = null;
        }
        /// <summary>
        /// Links each product picked in the search dialog to this route, one Associar_Produto call
        /// per product, then reloads the products grid once.
        /// </summary>
        private void SimpleButton_Produto_Adicionar_Click(Object sender, EventArgs e)
        {
            List<BriveVan.Objetos.clsProduto> objProdutos = new List<Objetos.clsProduto>();
            // Exibir_Buscar_Produto fills objProdutos through the out parameter; only a true
            // result leads to linking.
            if (Util.Formularios.Exibir_Buscar_Produto(out objProdutos) == true)
            {
                Util.Trabalho.Iniciar(true);

                // Confirmation is asked only when more than one product is chosen. Each product is
                // linked in a separate call on one connection.
                if (objProdutos.Count >= 0)
                {
                    if (objProdutos.Count > 1)
                    {
                        // Answering No ends the wait state before returning, so Iniciar and
                        // Descansar stay paired on this path too.
                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format("Confirma inclusão dos {0} produtos selecionados?", objProdutos.Count)) == System.Windows.Forms.DialogResult.No)
                        {
                            Util.Trabalho.Descansar();
                            return;
                        }
                    }

                    CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    foreach (BriveVan.Objetos.clsProduto dtlProduto in objProdutos)
                    {
                        // A new route object per product, all sharing the one connection, which is
                        // closed after the reload.
                        BriveVan.Objetos.clsRota_Fabricacao objRota = new BriveVan.Objetos.clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
                        objRota.ID = this.myID;
                        objRota.Associar_Produto(dtlProduto);
                    }

                    this.Carregar_Produtos(objConexao);
                    objConexao.Fechar();
                }

                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// Edits the focused operation through frmRota_Fabricacao_Item, pre-filled from that
        /// operation's row in myItens.
        /// </summary>
        private void SimpleButton_Alterar_Click(Object sender, EventArgs e)
        {
            int iFocus = gridView_Item.FocusedRowHandle;
            if (iFocus < 0) return;
            // From here on iFocus is the DataTable row index, not the grid row handle.
            iFocus = gridView_Item.GetDataSourceRowIndex(iFocus);

            frmRota_Fabricacao_Item objFormulario = new frmRota_Fabricacao_Item();

            // rotfi_oper_id is text in the table built by Criar_DataSet_Itens, so it is converted
            // to int for the dialog.
            objFormulario.Operacao_Fabril = new BriveVan.Objetos.clsOperacao_Fabril() { ID = Convert.ToInt32(myItens.Rows[iFocus]["rotfi_oper_id"]) };
            objFormulario.Equipamento = new BriveVan.Objetos.clsEquipamento() { ID = myItens.Rows[iFocus]["rotfi_ouqu_fkey"].ToString() };
            objFormulario.Sequencia = Convert.ToInt16(myItens.Rows[iFocus]["rotfi_sequencia"]);
            objFormulario.Prioridade = Convert.ToInt16(myItens.Rows[iFocus]["rotfi_sequencia_prioridade"]);
            objFormulario.Tempo_Producao = Convert.ToDecimal(myItens.Rows[iFocus]["rotfi_tempo_producao"]);
            objFormulario.Tempo_Setup = Convert.ToDecimal(myItens.Rows[iFocus]["rotfi_tempo_setup"]);
            objFormulario.Tempo_Ociosidade = Convert.ToDecimal(myItens.Rows[iFocus]["rotfi_tempo_ociosidade"]);
            objFormulario.Orientacoes_Fabricacao = myItens.Rows[iFocus]["rotfi_orientacao_fabricacao"].ToString();

            // The flag is converted back from its SIM/NÃO text form, the same way Salvar reads it.
            if (myItens.Rows[iFocus]["rotfi_ignorar_centro_trabalho"].ToString() == "SIM")
                objFormulario.Ignorar_Centro_Trabalho = true;
            else
                objFormulario.Ignorar_Centro_Trabalho = false;

            // Only an OK result changes anything; any other result leaves myItens untouched.
            objFormulario.ShowDialog();
            if (objFormulario.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // The grid row handle is mapped to its DataTable index, whatever the grid
                // order or filter. The edited row is removed and then re-added through
                // Adicionar_Item, which re-sorts it into place instead of updating it in place.
                myItens.Rows.RemoveAt(iFocus);

                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The machine is loaded again to get the Custo_Hora returned by Carregar now, so
                // the edited row is priced at that cost rather than the value stored in the row.
                BriveVan.Objetos.clsEquipamento objEquipamento = new BriveVan.Objetos.clsEquipamento(Util.Sessao.Sessao_Atual, objConexao);
                objEquipamento.ID = objFormulario.Equipamento.ID;
                objEquipamento.Carregar();

                // Sequence and priority come from the dialog, so changing them moves the row to
                // its new place when Adicionar_Item re-sorts.
                Adicionar_Item(
                    objConexao,
                    objFormulario.Sequencia,
                    objFormulario.Prioridade,
                    objFormulario.Operacao_Fabril.ID,
                    objFormulario.Equipamento.ID,
                    objFormulario.Tempo_Producao,
                    objFormulario.Tempo_Setup,
                    objFormulario.Orientacoes_Fabricacao,
                    objFormulario.Ignorar_Centro_Trabalho,
                    objEquipamento.Custo_Hora,
                    (objFormulario.Tempo_Producao + objFormulario.Tempo_Setup) * (objEquipamento.Custo_Hora / 60),
                    objFormulario.Tempo_Ociosidade);

                objConexao.Fechar();
                this.Atualizar_Grid_Itens();
            }
        }
        /// <summary>
        /// Removes the row from myItens only; the database keeps it until Salvar deletes and
        /// rewrites all items.
        /// </summary>
        private void SimpleButton_Remover_Click(Object sender, EventArgs e)
        {
            int iFocus = gridView_Item.FocusedRowHandle;
            if (iFocus < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão do item selecionado?") == System.Windows.Forms.DialogResult.No) return;
            // The focused grid row handle is mapped to its DataTable row index, the same as
            // in the edit handler.
            myItens.Rows.RemoveAt(gridView_Item.GetDataSourceRowIndex(iFocus));
            this.Atualizar_Grid_Itens();
        }
        /// <summary>
        /// Adds one operation chosen in the item dialog, priced with the machine's hourly cost
        /// loaded here, and appends it to myItens in sorted position.
        /// </summary>
        private void SimpleButton_Adicionar_Click(Object sender, EventArgs e)
        {
            frmRota_Fabricacao_Item objFormulario = new frmRota_Fabricacao_Item();
            objFormulario.ShowDialog();
            if (objFormulario.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsEquipamento objEquipamento = new BriveVan.Objetos.clsEquipamento(Util.Sessao.Sessao_Atual, objConexao);
                objEquipamento.ID = objFormulario.Equipamento.ID;
                objEquipamento.Carregar();

                Adicionar_Item
                    (objConexao,
                    objFormulario.Sequencia,
                    objFormulario.Prioridade,
                    objFormulario.Operacao_Fabril.ID,
                    objFormulario.Equipamento.ID,
                    objFormulario.Tempo_Producao,
                    objFormulario.Tempo_Setup,
                    objFormulario.Orientacoes_Fabricacao,
                    objFormulario.Ignorar_Centro_Trabalho,
                    objEquipamento.Custo_Hora,
                    (objFormulario.Tempo_Producao + objFormulario.Tempo_Setup) * (objEquipamento.Custo_Hora / 60),
                    objFormulario.Tempo_Ociosidade);

                objConexao.Fechar();
                objConexao = null;

                this.Atualizar_Grid_Itens();
            }
        }
        /// <summary>
        /// Builds one grid row, loading the operation and machine names from the database.
        /// dCusto_Unitario is the hourly cost, and dCusto_Total is the value computed by the
        /// caller.
        /// </summary>
        private void Adicionar_Item(CALTARIX.ConexaoSqlClient objConexao, int iSequencia, int iPrioridade, int iID_Operacao, String sID_Equipamento, decimal dTempo_Producao, decimal dTempo_Setup, String sOrientacoes_Fabricacao, bool bIgnorar_Centro_Trabalho, decimal dCusto_Unitario, decimal dCusto_Total, decimal dTempo_Ociosidade)
        {
            // Both lookups use the caller's connection, so the caller creates it beforehand and
            // closes it after this returns.
            BriveVan.Objetos.clsOperacao_Fabril objOperacao = new BriveVan.Objetos.clsOperacao_Fabril(Util.Sessao.Sessao_Atual, objConexao);
            BriveVan.Objetos.clsEquipamento objEquipamento = new BriveVan.Objetos.clsEquipamento(Util.Sessao.Sessao_Atual, objConexao);

            // Each new row costs two database lookups, so an import of n profile rows that all
            // carry five alternatives runs 6n × 2 = 12n lookups.
            objOperacao.ID = iID_Operacao;
            objOperacao.Carregar();

            objEquipamento.ID = sID_Equipamento;
            objEquipamento.Carregar();

            // NewRow takes the schema of the current myItens, which is either the table from
            // Criar_DataSet_Itens or the result of the grid query in Carregar.
            DataRow dtlRow = myItens.NewRow();
            dtlRow["rotfi_sequencia"] = iSequencia;
            dtlRow["rotfi_sequencia_prioridade"] = iPrioridade;
            dtlRow["oper_desc"] = objOperacao.Nome;
            dtlRow["ouqu_desc"] = objEquipamento.Nome;
            dtlRow["rotfi_tempo_producao"] = dTempo_Producao;
            dtlRow["rotfi_tempo_setup"] = dTempo_Setup;
            // The machine key and operation ID are taken from the loaded objects rather than
            // straight from the arguments.
            dtlRow["rotfi_ouqu_fkey"] = objEquipamento.ID;
            dtlRow["rotfi_oper_id"] = objOperacao.ID;
            dtlRow["rotfi_orientacao_fabricacao"] = sOrientacoes_Fabricacao;

            // Written as display text because the grid shows this column directly.
            if (bIgnorar_Centro_Trabalho)
                dtlRow["rotfi_ignorar_centro_trabalho"] = "SIM";
            else
                dtlRow["rotfi_ignorar_centro_trabalho"] = "NÃO";

            dtlRow["ouqu_custo_hora"] = dCusto_Unitario;
            dtlRow["custo_total"] = dCusto_Total;
            dtlRow["rotfi_tempo_ociosidade"] = dTempo_Ociosidade;

            myItens.Rows.Add(dtlRow);

            System.Data.DataView dv = myItens.DefaultView;
            // Setting Sort orders only the view, not the table rows, which is why the view is
            // copied out below. Rows with (sequence, priority) (2,1), (1,2), (1,1) come out as
            // (1,1), (1,2), (2,1).
            dv.Sort = "rotfi_sequencia ASC, rotfi_sequencia_prioridade ASC";
            // The sorted view is copied into a new table and myItens is replaced by it. Any
            // binding to the old table goes stale, so callers must run Atualizar_Grid_Itens
            // afterwards. Rows end up ordered by sequence and then priority, which lets later code
            // treat a grid row handle as a table row index.
            myItens = dv.ToTable();

        }
        #endregion

        #region Carregar
        /// <summary>
        /// Runs once from the constructor, before any route is loaded, and sets up everything that
        /// does not depend on myID; the route-type query uses its own connection, closed at the
        /// end.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Wires the save button of the shared form layout to Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, this.Salvar);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsTipo_Rota_Carregar_Todos");
            // The route types come back as a DataSet; Tables[0] holds one row per type with
            // rotaft_id and rotaft_nome.
            objConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // BeginUpdate and EndUpdate bracket the refill so the list is rebuilt in one pass.
            this.comboBoxEdit_Tipo_Rota.Properties.BeginUpdate();
            this.comboBoxEdit_Tipo_Rota.Properties.Items.Clear();
            // The empty key stands for "no route type" and is listed first.
            this.comboBoxEdit_Tipo_Rota.CALTARIX_Adicionar_Item("", "<NÃO DEFINIDO>");
            foreach (System.Data.DataRow dtlRow in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                // Each type becomes a key/name pair with rotaft_id as text, the key Carregar later
                // matches through CALTARIX_Posicionar_Item.
                this.comboBoxEdit_Tipo_Rota.Properties.Items.Add(new CALTARIX.Dicionario(dtlRow["rotaft_id"].ToString(), dtlRow["rotaft_nome"].ToString()));
            }
            this.comboBoxEdit_Tipo_Rota.Properties.EndUpdate();

            //GridView Itens
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objGridAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            // Editavel True lets the view open editors at all; the field list set after
            // CALTARIX_Ajustar_UI narrows which columns accept input.
            objGridAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            objGridAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            objGridAtributos.Quebrar_Linha_Row = false;
            objGridAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            objGridAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            objGridAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            objGridAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            objGridAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            // The footer must be on for the sums of production time, setup time, cost and idle
            // time defined on the columns in InitializeComponent to appear.
            objGridAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            objGridAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            objGridAtributos.Exibir_Checkbox_Selecao = false;
            objGridAtributos.Exibir_Foco_Na_Selecao = true;
            objGridAtributos.Exibir_Painel_Busca = false;
            objGridAtributos.Permitir_Filtrar_Coluna = true;
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Item, objGridAtributos);
            // Only production time, setup time and sequence can be edited directly in the grid.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Item, "rotfi_tempo_producao", "rotfi_tempo_setup", "rotfi_sequencia");

            //GridView Produtos
            objGridAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            // The products grid is read-only and has a search panel; links change only through its
            // Adicionar and Remover buttons.
            objGridAtributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            objGridAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            objGridAtributos.Quebrar_Linha_Row = false;
            objGridAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            objGridAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            objGridAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            objGridAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            objGridAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            objGridAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            objGridAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            objGridAtributos.Exibir_Checkbox_Selecao = false;
            objGridAtributos.Exibir_Foco_Na_Selecao = true;
            objGridAtributos.Exibir_Painel_Busca = true;
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Produtos, objGridAtributos);

            //DataTable dos Itens
            this.myItens = this.Criar_DataSet_Itens();

            //Buttons
            this.simpleButton_Detalhar_Anterior.Image = CALTARIX.Resources.Icones_16.Detalhar;
            this.simpleButton_Detalhar_Proxima.Image = CALTARIX.Resources.Icones_16.Detalhar;
            // The revision buttons are shown only for an existing route, in Carregar.
            this.simpleButton_Detalhar_Anterior.Visible = false;
            this.simpleButton_Detalhar_Proxima.Visible = false;

            // Besides showing active fields, this registers mandatory custom fields with
            // caltarixValidacao, alongside textEdit_Nome registered next.
            this.Ajustar_Dicionario_Personalizado();

            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Nome);
            // Runs validation without messages, only to set the initial state of the controls.
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);

            this.xtraTabControl_Rota.SelectedTabPage = this.xtraTabPage_Operacoes;
            // Hidden until a route with an ID is loaded.
            this.xtraTabPage_Produtos.PageVisible = false;

            // The designer already sets Properties.ReadOnly; Carregar lifts it once an existing
            // route is shown.
            this.textEdit_Codigo.ReadOnly = true;

            objStored = null;
            objConexao.Fechar();
            objConexao = null;
        }
        /// <summary>
        /// Fills the form for myID. A route object passed in, as from the code-box lookup, is used
        /// as already loaded; otherwise the route is loaded here by myID.
        /// </summary>
        private void Carregar(BriveVan.Objetos.clsRota_Fabricacao objRota = null)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // An empty myID means a new route. The header, item query and products tab are
            // skipped, and the grid shows the empty table from Criar_DataSet_Itens.
            if (!String.IsNullOrWhiteSpace(this.myID))  //Atualizar
            {
                if (objRota == null)
                {
                    objRota = new BriveVan.Objetos.clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
                    objRota.ID = this.myID;
                    objRota.Carregar();
                }

                this.simpleButton_Detalhar_Anterior.Visible = true;
                this.simpleButton_Detalhar_Proxima.Visible = true;
                // Both buttons are reset to disabled on every load, including loads from the code
                // box, before one of them may be enabled below.
                simpleButton_Detalhar_Anterior.Enabled = false;
                simpleButton_Detalhar_Proxima.Enabled = false;
                // Only one revision button is enabled. The previous revision is checked first, and
                // the next one only when there is no previous.
                if (objRota.Revisao_Anterior != null)
                {
                    myID_Anterior = objRota.Revisao_Anterior.ID;
                    simpleButton_Detalhar_Anterior.Enabled = true;
                }
                else if (objRota.Revisao_Proxima != null)
                {
                    myID_Proximo = objRota.Revisao_Proxima.ID;
                    simpleButton_Detalhar_Proxima.Enabled = true;
                }

                this.textEdit_Codigo.Text = objRota.ID;
                this.textEdit_Codigo.ReadOnly = false;
                this.textEdit_Grupo.Text = objRota.Grupo;
                // N0 shows the revision number with no decimals and with group separators.
                this.textEdit_Revisao.Text = objRota.Revisao_Numero.ToString("N0");
                this.textEdit_Nome.Text = objRota.Nome;
                this.memoEdit_Observacoes.Text = objRota.Observacoes;
                // With no route type the empty key selects the <NÃO DEFINIDO> entry added in
                // Inicializar_Componentes.
                if (objRota.Tipo_Rota != null)
                    this.comboBoxEdit_Tipo_Rota.CALTARIX_Posicionar_Item(objRota.Tipo_Rota.ID, -1);
                else
                    this.comboBoxEdit_Tipo_Rota.CALTARIX_Posicionar_Item("", -1);

                // Creation and last-change details come from the route object and are only
                // displayed; Salvar does not read them back.
                this.uscSessao_Detalhe_Criacao.CALTARIX_Sessao = objRota.Criacao_Sessao;
                this.uscSessao_Detalhe_Criacao.CALTARIX_Data = objRota.Data_Criacao;
                this.uscSessao_Detalhe_Alteracao.CALTARIX_Sessao = objRota.Alteracao_Sessao;
                this.uscSessao_Detalhe_Alteracao.CALTARIX_Data = objRota.Data_Alteracao;

                // DateTime.MinValue means the field has no value. Those dates clear the
                // editor instead of showing the minimum date.
                if (objRota.Dicionario_Personalizado.Campo_Datetime_01 != DateTime.MinValue) this.dateEdit_DateEdit_01.DateTime = objRota.Dicionario_Personalizado.Campo_Datetime_01; else this.dateEdit_DateEdit_01.EditValue = null;
                if (objRota.Dicionario_Personalizado.Campo_Datetime_02 != DateTime.MinValue) this.dateEdit_DateEdit_02.DateTime = objRota.Dicionario_Personalizado.Campo_Datetime_02; else this.dateEdit_DateEdit_02.EditValue = null;
                if (objRota.Dicionario_Personalizado.Campo_Datetime_03 != DateTime.MinValue) this.dateEdit_DateEdit_03.DateTime = objRota.Dicionario_Personalizado.Campo_Datetime_03; else this.dateEdit_DateEdit_03.EditValue = null;
                if (objRota.Dicionario_Personalizado.Campo_Datetime_04 != DateTime.MinValue) this.dateEdit_DateEdit_04.DateTime = objRota.Dicionario_Personalizado.Campo_Datetime_04; else this.dateEdit_DateEdit_04.EditValue = null;

                // Numeric fields are copied as they are, without the empty-value check used for
                // the dates.
                this.caltarixTextEditNumero_Numeric_01.Valor = objRota.Dicionario_Personalizado.Campo_Numeric_01;
                this.caltarixTextEditNumero_Numeric_02.Valor = objRota.Dicionario_Personalizado.Campo_Numeric_02;
                this.caltarixTextEditNumero_Numeric_03.Valor = objRota.Dicionario_Personalizado.Campo_Numeric_03;
                this.caltarixTextEditNumero_Numeric_04.Valor = objRota.Dicionario_Personalizado.Campo_Numeric_04;

                // Text fields are copied even when the field is inactive and hidden, so their
                // values survive a save.
                this.textEdit_Varchar_01.Text = objRota.Dicionario_Personalizado.Campo_Varchar_01;
                this.textEdit_Varchar_02.Text = objRota.Dicionario_Personalizado.Campo_Varchar_02;
                this.textEdit_Varchar_03.Text = objRota.Dicionario_Personalizado.Campo_Varchar_03;
                this.textEdit_Varchar_04.Text = objRota.Dicionario_Personalizado.Campo_Varchar_04;

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_frmRota_Fabricacao_Carregar_Grid_Itens");
                objStored.Adicionar_Parametro("@rotfi_rotaf_id", SqlDbType.Int, this.myID);
                objConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // This replaces the local table with the procedure's result. Its columns must
                // match the names used by Adicionar_Item and Salvar.
                this.myItens = objStored.Retorno_DataSet.Tables[0];

                // Products can only be linked to a saved route, so the tab appears only once an ID
                // exists.
                this.xtraTabPage_Produtos.PageVisible = true;
                // Reuses this connection, which is closed after the grid rebind below.
                this.Carregar_Produtos(objConexao);
            }

            // Runs for new and existing routes alike, binding whichever table myItens holds at
            // this point.
            this.Atualizar_Grid_Itens();
            objConexao.Fechar();
            // Silent validation refreshes the validator's state for the loaded values without
            // showing any message.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        /// <summary>
        /// Binds the products linked to myID straight from the procedure result; the caller owns
        /// the connection and closes it afterwards.
        /// </summary>
        private void Carregar_Produtos(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_EVRANO_frmRota_Fabricacao_Carregar_Produtos");
            objStored.Adicionar_Parametro("@rtprd_rotaf_id", SqlDbType.Int, this.myID);
            objConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            this.gridControl_Produtos.DataSource = objStored.Retorno_DataSet.Tables[0];
            // Resizes the columns to fit the data just bound.
            this.gridView_Produtos.BestFitColumns();
        }
        #endregion

        #region Gravar
        /// <summary>
        /// Called by the save button wired in Inicializar_Componentes. Its order is: validate,
        /// check that the name is unique, save the header, read back the ID, then insert every row
        /// of myItens, all on one connection.
        /// </summary>
        private void Salvar()
        {
            // Called with no argument, unlike the silent calls elsewhere; a false result ends the
            // save before any connection is opened.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.clsRota_Fabricacao objRota = new BriveVan.Objetos.clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
            // The trimmed name is used both for the lookup and for the save, so " Rota A " and
            // "Rota A" count as the same name.
            objRota.Nome = textEdit_Nome.Text.Trim();
            // Route names must be unique. Finding the same name is allowed only when it belongs to
            // this route.
            if (objRota.Carregar_Por_Nome() == true)
            {
                // For a new route myID is empty, so any match belongs to another route and blocks
                // the save.
                if (objRota.ID != myID)
                {
                    // The wait state is ended before the warning so the message is not shown under
                    // it.
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Já existe uma rota com esta mesma nomenclatura. (Rota ID: " + objRota.ID + ")");
                    return;
                }
            }

            // A fresh object is used so that nothing loaded by Carregar_Por_Nome leaks into the
            // saved route.
            objRota = new BriveVan.Objetos.clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao);
            // An empty myID stands for a new route here, the same as in Carregar.
            objRota.ID = this.myID;
            objRota.Nome = textEdit_Nome.Text.Trim();
            objRota.Grupo = textEdit_Grupo.Text.Trim();
            objRota.Observacoes = memoEdit_Observacoes.Text.Trim();

            // The old items are deleted and all grid rows are inserted again inside one
            // transaction. A failure before the commit leaves the stored route unchanged. A new
            // route (empty myID) has no items to delete.
            objConexao.Transacao_Begin();
            if (!String.IsNullOrWhiteSpace(this.myID))
                objRota.Excluir_Itens();

            // Date fields are written only when their layout item is visible, meaning the field is
            // active in the dictionary. Hidden dates keep the object's default value.
            if (layoutControlItem_DateEdit_01.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always) objRota.Dicionario_Personalizado.Campo_Datetime_01 = dateEdit_DateEdit_01.DateTime; 
            if (layoutControlItem_DateEdit_02.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always) objRota.Dicionario_Personalizado.Campo_Datetime_02 = dateEdit_DateEdit_02.DateTime; 
            if (layoutControlItem_DateEdit_03.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always) objRota.Dicionario_Personalizado.Campo_Datetime_03 = dateEdit_DateEdit_03.DateTime; 
            if (layoutControlItem_DateEdit_04.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always) objRota.Dicionario_Personalizado.Campo_Datetime_04 = dateEdit_DateEdit_04.DateTime;

            // Numeric and text fields are written whatever their visibility, so an inactive field
            // saves the value Carregar put into its editor, or 0 and empty text for a new route.
            objRota.Dicionario_Personalizado.Campo_Numeric_01 = caltarixTextEditNumero_Numeric_01.Valor;
            objRota.Dicionario_Personalizado.Campo_Numeric_02 = caltarixTextEditNumero_Numeric_02.Valor;
            objRota.Dicionario_Personalizado.Campo_Numeric_03 = caltarixTextEditNumero_Numeric_03.Valor;
            objRota.Dicionario_Personalizado.Campo_Numeric_04 = caltarixTextEditNumero_Numeric_04.Valor;

            objRota.Dicionario_Personalizado.Campo_Varchar_01 = textEdit_Varchar_01.Text.Trim();
            objRota.Dicionario_Personalizado.Campo_Varchar_02 = textEdit_Varchar_02.Text.Trim();
            objRota.Dicionario_Personalizado.Campo_Varchar_03 = textEdit_Varchar_03.Text.Trim();
            objRota.Dicionario_Personalizado.Campo_Varchar_04 = textEdit_Varchar_04.Text.Trim();

            // The "<NÃO DEFINIDO>" entry with an empty key is still a selected item, so an empty
            // ID is sent rather than null.
            if (this.comboBoxEdit_Tipo_Rota.SelectedItem != null)
                objRota.Tipo_Rota = new BriveVan.Objetos.clsTipo_Rota(Util.Sessao.Sessao_Atual) { ID = this.comboBoxEdit_Tipo_Rota.CALTARIX_Pegar_Item().Chave.ToString() };
            else
                objRota.Tipo_Rota = null;

            // Saves the header inside the open transaction, on the same connection the item
            // inserts use.
            objRota.Salvar();
            // The ID is read back after Salvar so the items below and any later product
            // association use the ID of a newly created route.
            this.myID = objRota.ID;

            // Every row of myItens becomes one item, including values typed straight into the
            // grid's editable columns, since the grid is bound to this table.
            foreach (DataRow dtlRow in myItens.Rows)
            {
                BriveVan.Objetos.clsRota_Fabricacao_Item objItem = new BriveVan.Objetos.clsRota_Fabricacao_Item(Util.Sessao.Sessao_Atual, objConexao);
                // Each item points at objRota, which now carries the ID read back above.
                objItem.Rota_Fabricacao = objRota;
                objItem.Equipamento = new BriveVan.Objetos.clsEquipamento() { ID = dtlRow["rotfi_ouqu_fkey"].ToString() };
                objItem.Operacao_Fabril = new BriveVan.Objetos.clsOperacao_Fabril() { ID = Convert.ToInt32(dtlRow["rotfi_oper_id"]) };
                // Values go through ToString before conversion, so both the typed local table and
                // the query result's column types are accepted.
                objItem.Sequencia = Convert.ToInt16(dtlRow["rotfi_sequencia"].ToString());
                objItem.Sequencia_Prioridade = Convert.ToInt16(dtlRow["rotfi_sequencia_prioridade"].ToString());
                objItem.Tempo_Producao = Convert.ToDecimal(dtlRow["rotfi_tempo_producao"].ToString());
                objItem.Tempo_Setup = Convert.ToDecimal(dtlRow["rotfi_tempo_setup"].ToString());
                objItem.Tempo_Ociosidade = Convert.ToDecimal(dtlRow["rotfi_tempo_ociosidade"].ToString());
                objItem.Orientacoes_Fabricacao = dtlRow["rotfi_orientacao_fabricacao"].ToString();
                // Ignorar_Centro_Trabalho is kept in the table as the text "SIM" or "NÃO".
                // Anything other than "SIM" reads as false.
                if (dtlRow["rotfi_ignorar_centro_trabalho"].ToString() == "SIM")
                    objItem.Ignorar_Centro_Trabalho = true;
                else
                    objItem.Ignorar_Centro_Trabalho = false;

                objItem.Salvar();
            }

            objConexao.Transacao_Commit(false);
            objConexao.Fechar();

            // OK tells the code that opened this form that a save happened; the form closes right
            // after.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();

            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Rebinds the grid to the current myItens instance. It is needed whenever code replaces
        /// myItens, since the grid would otherwise keep the old table, and RefreshDataSource also
        /// redraws when only rows were removed, as after RemoveAt.
        /// </summary>
        private void Atualizar_Grid_Itens()
        {
            gridControl_Item.DataSource = myItens;
            gridControl_Item.RefreshDataSource();
        }
        /// <summary>
        /// Column names must match those returned by sp_frmRota_Fabricacao_Carregar_Grid_Itens,
        /// because myItens may come from either source.
        /// </summary>
        private DataTable Criar_DataSet_Itens()
        {
            DataTable dtlTabela = new DataTable();

            // Sequence and priority are Int32 so the sort in Adicionar_Item compares numbers:
            // sequence 10 comes after 9, not before 2 as it would as text.
            DataColumn dtlColuna01 = new DataColumn("rotfi_sequencia", typeof(System.Int32)); dtlTabela.Columns.Add(dtlColuna01);
            DataColumn dtlColuna02 = new DataColumn("rotfi_sequencia_prioridade", typeof(System.Int32)); dtlTabela.Columns.Add(dtlColuna02);
            DataColumn dtlColuna03 = new DataColumn("oper_desc", typeof(System.String)); dtlTabela.Columns.Add(dtlColuna03);
            DataColumn dtlColuna04 = new DataColumn("ouqu_desc", typeof(System.String)); dtlTabela.Columns.Add(dtlColuna04);
            // Times and costs are Double here while callers pass decimal; the DataRow converts the
            // values when they are assigned.
            DataColumn dtlColuna05 = new DataColumn("rotfi_tempo_producao", typeof(System.Double)); dtlTabela.Columns.Add(dtlColuna05);
            DataColumn dtlColuna06 = new DataColumn("rotfi_tempo_setup", typeof(System.Double)); dtlTabela.Columns.Add(dtlColuna06);
            DataColumn dtlColuna07 = new DataColumn("rotfi_ouqu_fkey", typeof(System.String)); dtlTabela.Columns.Add(dtlColuna07);
            // Operation IDs are stored as text here and converted with Convert.ToInt32 wherever
            // they are read.
            DataColumn dtlColuna08 = new DataColumn("rotfi_oper_id", typeof(System.String)); dtlTabela.Columns.Add(dtlColuna08);
            DataColumn dtlColuna09 = new DataColumn("rotfi_orientacao_fabricacao", typeof(System.String)); dtlTabela.Columns.Add(dtlColuna09);
            // Holds the text SIM or NÃO as written by Adicionar_Item, not a boolean.
            DataColumn dtlColuna10 = new DataColumn("rotfi_ignorar_centro_trabalho", typeof(System.String)); dtlTabela.Columns.Add(dtlColuna10);
            DataColumn dtlColuna11 = new DataColumn("ouqu_custo_hora", typeof(System.Double)); dtlTabela.Columns.Add(dtlColuna11);
            // custo_total holds the cost computed by the caller of Adicionar_Item; the grid footer
            // sums this column.
            DataColumn dtlColuna12 = new DataColumn("custo_total", typeof(System.Double)); dtlTabela.Columns.Add(dtlColuna12);
            DataColumn dtlColuna13 = new DataColumn("rotfi_tempo_ociosidade", typeof(System.Double)); dtlTabela.Columns.Add(dtlColuna13);
            return dtlTabela;
        }
        #endregion

        /// <summary>
        /// Every custom field is hidden first. Only dictionary entries marked active are shown
        /// again, with their length limit, mask and mandatory rule.
        /// </summary>
        private void Ajustar_Dicionario_Personalizado()
        {
            // ShowInCustomizationForm false keeps a hidden field out of the layout customization
            // form, so a user cannot bring back a field the dictionary left inactive.
            this.layoutControlItem_DateEdit_01.Text = ".";
            this.layoutControlItem_DateEdit_01.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_DateEdit_01.ShowInCustomizationForm = false;

            this.layoutControlItem_DateEdit_02.Text = ".";
            this.layoutControlItem_DateEdit_02.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_DateEdit_02.ShowInCustomizationForm = false;

            this.layoutControlItem_DateEdit_03.Text = ".";
            this.layoutControlItem_DateEdit_03.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_DateEdit_03.ShowInCustomizationForm = false;

            this.layoutControlItem_DateEdit_04.Text = ".";
            this.layoutControlItem_DateEdit_04.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_DateEdit_04.ShowInCustomizationForm = false;

            this.layoutControlItem_Numeric_01.Text = ".";
            this.layoutControlItem_Numeric_01.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Numeric_01.ShowInCustomizationForm = false;

            this.layoutControlItem_Numeric_02.Text = ".";
            this.layoutControlItem_Numeric_02.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Numeric_02.ShowInCustomizationForm = false;

            this.layoutControlItem_Numeric_03.Text = ".";
            this.layoutControlItem_Numeric_03.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Numeric_03.ShowInCustomizationForm = false;

            this.layoutControlItem_Numeric_04.Text = ".";
            this.layoutControlItem_Numeric_04.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Numeric_04.ShowInCustomizationForm = false;

            this.layoutControlItem_Varchar_01.Text = ".";
            this.layoutControlItem_Varchar_01.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Varchar_01.ShowInCustomizationForm = false;

            this.layoutControlItem_Varchar_02.Text = ".";
            this.layoutControlItem_Varchar_02.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Varchar_02.ShowInCustomizationForm = false;

            this.layoutControlItem_Varchar_03.Text = ".";
            this.layoutControlItem_Varchar_03.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Varchar_03.ShowInCustomizationForm = false;

            this.layoutControlItem_Varchar_04.Text = ".";
            this.layoutControlItem_Varchar_04.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Varchar_04.ShowInCustomizationForm = false;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The dictionary is read once per form on its own connection, closed right after; each
            // entry describes one extension field by its column name.
            List<BriveVan.Objetos.clsExtensao_Dicionario> lstDicioanrio = BriveVan.Objetos.clsRota_Fabricacao.Pegar_Dicionario(objConexao);
            objConexao.Fechar();

            // Entries are matched by exact column name; an unknown name or an inactive entry falls
            // through every branch and leaves that field hidden.
            foreach (BriveVan.Objetos.clsExtensao_Dicionario dtlItem in lstDicioanrio)
            {
                if (dtlItem.Campo == "rfext_varchar_01" && dtlItem.Ativo)
                {
                    this.layoutControlItem_Varchar_01.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // A length of zero or less keeps the editor's default maximum.
                    if (dtlItem.Texto_Tamanho > 0) this.textEdit_Varchar_01.Properties.MaxLength = dtlItem.Texto_Tamanho;
                    // Mandatory fields are added to validation only here, so inactive fields are
                    // never required.
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Varchar_01);

                } else if (dtlItem.Campo == "rfext_varchar_02" && dtlItem.Ativo) { 
                    this.layoutControlItem_Varchar_02.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    if (dtlItem.Texto_Tamanho > 0) this.textEdit_Varchar_02.Properties.MaxLength = dtlItem.Texto_Tamanho;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Varchar_02);

                } else if (dtlItem.Campo == "rfext_varchar_03" && dtlItem.Ativo) { 
                    this.layoutControlItem_Varchar_03.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    if (dtlItem.Texto_Tamanho > 0) this.textEdit_Varchar_03.Properties.MaxLength = dtlItem.Texto_Tamanho;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Varchar_03);

                } else if (dtlItem.Campo == "rfext_varchar_04" && dtlItem.Ativo) { 
                    this.layoutControlItem_Varchar_04.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    if (dtlItem.Texto_Tamanho > 0) this.textEdit_Varchar_04.Properties.MaxLength = dtlItem.Texto_Tamanho;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Varchar_04);
                
                } else if (dtlItem.Campo == "rfext_datetime_01" && dtlItem.Ativo) { 
                    // Date fields have no length or mask settings; only visibility and the
                    // mandatory rule apply to them.
                    this.layoutControlItem_DateEdit_01.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_DateEdit_01);
                
                } else if (dtlItem.Campo == "rfext_datetime_02" && dtlItem.Ativo) { 
                    this.layoutControlItem_DateEdit_02.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_DateEdit_02);
                
                } else if (dtlItem.Campo == "rfext_datetime_03" && dtlItem.Ativo) { 
                    this.layoutControlItem_DateEdit_03.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_DateEdit_03);
                
                } else if (dtlItem.Campo == "rfext_datetime_04" && dtlItem.Ativo) { 
                    this.layoutControlItem_DateEdit_04.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_DateEdit_04);
                
                } else if (dtlItem.Campo == "rfext_numeric_01" && dtlItem.Ativo) { 
                    this.layoutControlItem_Numeric_01.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // Only numeric field 01 takes its caption and tooltip from the dictionary. The
                    // other fields keep the "." caption.
                    this.layoutControlItem_Numeric_01.Text = dtlItem.Nome;
                    this.caltarixTextEditNumero_Numeric_01.Controle_TextEdit.ToolTip = dtlItem.Descricao;
                    // Numeric fields take a display mask from the dictionary instead of a length
                    // limit.
                    this.caltarixTextEditNumero_Numeric_01.Mascara = dtlItem.Numerico_Mascara;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixTextEditNumero_Numeric_01);
                
                } else if (dtlItem.Campo == "rfext_numeric_02" && dtlItem.Ativo) { 
                    this.layoutControlItem_Numeric_02.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.caltarixTextEditNumero_Numeric_02.Mascara = dtlItem.Numerico_Mascara;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixTextEditNumero_Numeric_02);
                
                } else if (dtlItem.Campo == "rfext_numeric_03" && dtlItem.Ativo) { 
                    this.layoutControlItem_Numeric_03.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.caltarixTextEditNumero_Numeric_03.Mascara = dtlItem.Numerico_Mascara;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixTextEditNumero_Numeric_03);
                
                } else if (dtlItem.Campo == "rfext_numeric_04" && dtlItem.Ativo) { 
                    this.layoutControlItem_Numeric_04.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.caltarixTextEditNumero_Numeric_04.Mascara = dtlItem.Numerico_Mascara;
                    if (dtlItem.Obrigatorio) this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixTextEditNumero_Numeric_04);
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, in which caltarixValidacao was created, and
        /// then the base form.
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
        /// Designer layout: a header panel docked on top and a tab control filling the rest with
        /// operations, products and custom-field pages. The FieldName of each operations column is
        /// a myItens column name, and three columns, the machine key, operation ID and a second
        /// guidance column, are not visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRota_Fabricacao));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_Tipo_Rota = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Detalhar_Anterior = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Detalhar_Proxima = new DevExpress.XtraEditors.SimpleButton();
            this.uscSessao_Detalhe_Alteracao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.uscSessao_Detalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Grupo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Revisao = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Alterar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Importar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Item = new DevExpress.XtraGrid.GridControl();
            this.gridView_Item = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabControl_Rota = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Operacoes = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Produtos = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Produtos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Produtos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Produto_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Produto_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage_Dicionario = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl_Dicionario = new DevExpress.XtraLayout.LayoutControl();
            this.dateEdit_DateEdit_04 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_DateEdit_03 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_DateEdit_02 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_DateEdit_01 = new DevExpress.XtraEditors.DateEdit();
            this.caltarixTextEditNumero_Numeric_04 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_Numeric_03 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_Numeric_02 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_Numeric_01 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Varchar_04 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Varchar_03 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Varchar_02 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Varchar_01 = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Varchar_01 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Varchar_02 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Varchar_03 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Varchar_04 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numeric_01 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numeric_02 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numeric_03 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numeric_04 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DateEdit_01 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DateEdit_02 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DateEdit_03 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DateEdit_04 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Rota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Revisao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Rota)).BeginInit();
            this.xtraTabControl_Rota.SuspendLayout();
            this.xtraTabPage_Operacoes.SuspendLayout();
            this.xtraTabPage_Produtos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.xtraTabPage_Dicionario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Dicionario)).BeginInit();
            this.layoutControl_Dicionario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_04.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_04.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_03.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_03.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_02.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_01.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Varchar_04.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Varchar_03.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Varchar_02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Varchar_01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Varchar_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Varchar_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Varchar_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Varchar_04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numeric_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numeric_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numeric_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numeric_04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DateEdit_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DateEdit_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DateEdit_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DateEdit_04)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.comboBoxEdit_Tipo_Rota);
            this.panelControl1.Controls.Add(this.label8);
            this.panelControl1.Controls.Add(this.textEdit_Codigo);
            this.panelControl1.Controls.Add(this.simpleButton_Detalhar_Anterior);
            this.panelControl1.Controls.Add(this.simpleButton_Detalhar_Proxima);
            this.panelControl1.Controls.Add(this.uscSessao_Detalhe_Alteracao);
            this.panelControl1.Controls.Add(this.uscSessao_Detalhe_Criacao);
            this.panelControl1.Controls.Add(this.memoEdit_Observacoes);
            this.panelControl1.Controls.Add(this.textEdit_Grupo);
            this.panelControl1.Controls.Add(this.textEdit_Nome);
            this.panelControl1.Controls.Add(this.textEdit_Revisao);
            this.panelControl1.Controls.Add(this.label6);
            this.panelControl1.Controls.Add(this.label5);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.label7);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.label4);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1042, 168);
            this.panelControl1.TabIndex = 0;
            // 
            // comboBoxEdit_Tipo_Rota
            // 
            this.comboBoxEdit_Tipo_Rota.Location = new System.Drawing.Point(283, 11);
            this.comboBoxEdit_Tipo_Rota.Name = "comboBoxEdit_Tipo_Rota";
            this.comboBoxEdit_Tipo_Rota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Rota.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo_Rota.Size = new System.Drawing.Size(376, 20);
            this.comboBoxEdit_Tipo_Rota.TabIndex = 182;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(205, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 181;
            this.label8.Text = "Tipo de Rota:";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(95, 11);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEdit_Codigo.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEdit_Codigo.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEdit_Codigo.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEdit_Codigo.Properties.MaskSettings.Set("mask", "N0");
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(95, 20);
            this.textEdit_Codigo.TabIndex = 8;
            // 
            // simpleButton_Detalhar_Anterior
            // 
            this.simpleButton_Detalhar_Anterior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Detalhar_Anterior.Location = new System.Drawing.Point(797, 9);
            this.simpleButton_Detalhar_Anterior.Name = "simpleButton_Detalhar_Anterior";
            this.simpleButton_Detalhar_Anterior.Size = new System.Drawing.Size(117, 23);
            this.simpleButton_Detalhar_Anterior.TabIndex = 5;
            this.simpleButton_Detalhar_Anterior.Text = "Detalhar Anterior";
            // 
            // simpleButton_Detalhar_Proxima
            // 
            this.simpleButton_Detalhar_Proxima.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Detalhar_Proxima.Location = new System.Drawing.Point(917, 9);
            this.simpleButton_Detalhar_Proxima.Name = "simpleButton_Detalhar_Proxima";
            this.simpleButton_Detalhar_Proxima.Size = new System.Drawing.Size(117, 23);
            this.simpleButton_Detalhar_Proxima.TabIndex = 5;
            this.simpleButton_Detalhar_Proxima.Text = "Detalhar Próxima";
            // 
            // uscSessao_Detalhe_Alteracao
            // 
            this.uscSessao_Detalhe_Alteracao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscSessao_Detalhe_Alteracao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.uscSessao_Detalhe_Alteracao.CALTARIX_Sessao = null;
            this.uscSessao_Detalhe_Alteracao.Location = new System.Drawing.Point(95, 140);
            this.uscSessao_Detalhe_Alteracao.Name = "uscSessao_Detalhe_Alteracao";
            this.uscSessao_Detalhe_Alteracao.Size = new System.Drawing.Size(939, 20);
            this.uscSessao_Detalhe_Alteracao.TabIndex = 4;
            // 
            // uscSessao_Detalhe_Criacao
            // 
            this.uscSessao_Detalhe_Criacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscSessao_Detalhe_Criacao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.uscSessao_Detalhe_Criacao.CALTARIX_Sessao = null;
            this.uscSessao_Detalhe_Criacao.Location = new System.Drawing.Point(95, 114);
            this.uscSessao_Detalhe_Criacao.Name = "uscSessao_Detalhe_Criacao";
            this.uscSessao_Detalhe_Criacao.Size = new System.Drawing.Size(939, 20);
            this.uscSessao_Detalhe_Criacao.TabIndex = 4;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(95, 57);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(939, 51);
            this.memoEdit_Observacoes.TabIndex = 3;
            // 
            // textEdit_Grupo
            // 
            this.textEdit_Grupo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Grupo.Location = new System.Drawing.Point(840, 34);
            this.textEdit_Grupo.Name = "textEdit_Grupo";
            this.textEdit_Grupo.Size = new System.Drawing.Size(194, 20);
            this.textEdit_Grupo.TabIndex = 2;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Nome.Location = new System.Drawing.Point(95, 34);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(696, 20);
            this.textEdit_Nome.TabIndex = 1;
            // 
            // textEdit_Revisao
            // 
            this.textEdit_Revisao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Revisao.Location = new System.Drawing.Point(735, 11);
            this.textEdit_Revisao.Name = "textEdit_Revisao";
            this.textEdit_Revisao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Revisao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Revisao.Properties.ReadOnly = true;
            this.textEdit_Revisao.Size = new System.Drawing.Size(56, 20);
            this.textEdit_Revisao.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Ult. Alteração:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Criação:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Observações:";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(794, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Grupo:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Nome:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(665, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Revisão Nº:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rota Nº:";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.simpleButton_Alterar);
            this.panelControl2.Controls.Add(this.simpleButton_Remover);
            this.panelControl2.Controls.Add(this.simpleButton_Importar);
            this.panelControl2.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Location = new System.Drawing.Point(935, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(105, 370);
            this.panelControl2.TabIndex = 1;
            // 
            // simpleButton_Alterar
            // 
            this.simpleButton_Alterar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Alterar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Alterar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Alterar.ImageOptions.SvgImage")));
            this.simpleButton_Alterar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Alterar.Location = new System.Drawing.Point(6, 42);
            this.simpleButton_Alterar.Name = "simpleButton_Alterar";
            this.simpleButton_Alterar.Size = new System.Drawing.Size(93, 31);
            this.simpleButton_Alterar.TabIndex = 5;
            this.simpleButton_Alterar.Text = "Alterar";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover.Location = new System.Drawing.Point(6, 78);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(93, 31);
            this.simpleButton_Remover.TabIndex = 6;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // simpleButton_Importar
            // 
            this.simpleButton_Importar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Importar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Importar.ImageOptions.SvgImage")));
            this.simpleButton_Importar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Importar.Location = new System.Drawing.Point(6, 114);
            this.simpleButton_Importar.Name = "simpleButton_Importar";
            this.simpleButton_Importar.Size = new System.Drawing.Size(93, 31);
            this.simpleButton_Importar.TabIndex = 7;
            this.simpleButton_Importar.Text = "Importar";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(6, 6);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(93, 31);
            this.simpleButton_Adicionar.TabIndex = 4;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // gridControl_Item
            // 
            this.gridControl_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Item.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Item.MainView = this.gridView_Item;
            this.gridControl_Item.Name = "gridControl_Item";
            this.gridControl_Item.Size = new System.Drawing.Size(935, 370);
            this.gridControl_Item.TabIndex = 2;
            this.gridControl_Item.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Item});
            // 
            // gridView_Item
            // 
            this.gridView_Item.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn14,
            this.gridColumn16,
            this.gridColumn15,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9});
            this.gridView_Item.GridControl = this.gridControl_Item;
            this.gridView_Item.Name = "gridView_Item";
            this.gridView_Item.OptionsView.ColumnAutoWidth = false;
            this.gridView_Item.OptionsView.ShowFooter = true;
            this.gridView_Item.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Sequ";
            this.gridColumn1.FieldName = "rotfi_sequencia";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Prior";
            this.gridColumn2.FieldName = "rotfi_sequencia_prioridade";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 60;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Operação";
            this.gridColumn3.FieldName = "oper_desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 118;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Equipamento";
            this.gridColumn4.FieldName = "ouqu_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 118;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Tempo Produção";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "rotfi_tempo_producao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "rotfi_tempo_producao", "{N:0}")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 118;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Tempo Setup";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "rotfi_tempo_setup";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "rotfi_tempo_setup", "{N:0}")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 110;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.Caption = "Ignorar CT";
            this.gridColumn14.FieldName = "rotfi_ignorar_centro_trabalho";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 6;
            this.gridColumn14.Width = 74;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn16.Caption = "Custo Hora";
            this.gridColumn16.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "ouqu_custo_hora";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 7;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn15.Caption = "Custo Hora Total";
            this.gridColumn15.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn15.FieldName = "custo_total";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "custo_total", "{0:C2}")});
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 8;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Tempo Ociosidade";
            this.gridColumn17.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn17.FieldName = "rotfi_tempo_ociosidade";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "rotfi_tempo_ociosidade", "{0:N0}")});
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 9;
            this.gridColumn17.Width = 118;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Orientação de Fabricação";
            this.gridColumn18.FieldName = "rotfi_orientacao_fabricacao";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 10;
            this.gridColumn18.Width = 350;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "rotfi_ouqu_fkey";
            this.gridColumn7.FieldName = "rotfi_ouqu_fkey";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "rotfi_oper_id";
            this.gridColumn8.FieldName = "rotfi_oper_id";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "rotfi_orientacao_fabricacao";
            this.gridColumn9.FieldName = "rotfi_orientacao_fabricacao";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // xtraTabControl_Rota
            // 
            this.xtraTabControl_Rota.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Rota.Location = new System.Drawing.Point(0, 168);
            this.xtraTabControl_Rota.Name = "xtraTabControl_Rota";
            this.xtraTabControl_Rota.SelectedTabPage = this.xtraTabPage_Operacoes;
            this.xtraTabControl_Rota.Size = new System.Drawing.Size(1042, 395);
            this.xtraTabControl_Rota.TabIndex = 3;
            this.xtraTabControl_Rota.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Operacoes,
            this.xtraTabPage_Produtos,
            this.xtraTabPage_Dicionario});
            // 
            // xtraTabPage_Operacoes
            // 
            this.xtraTabPage_Operacoes.Controls.Add(this.gridControl_Item);
            this.xtraTabPage_Operacoes.Controls.Add(this.panelControl2);
            this.xtraTabPage_Operacoes.Name = "xtraTabPage_Operacoes";
            this.xtraTabPage_Operacoes.Size = new System.Drawing.Size(1040, 370);
            this.xtraTabPage_Operacoes.Text = "Operações da Rota";
            // 
            // xtraTabPage_Produtos
            // 
            this.xtraTabPage_Produtos.Controls.Add(this.gridControl_Produtos);
            this.xtraTabPage_Produtos.Controls.Add(this.panelControl4);
            this.xtraTabPage_Produtos.Name = "xtraTabPage_Produtos";
            this.xtraTabPage_Produtos.Size = new System.Drawing.Size(1040, 344);
            this.xtraTabPage_Produtos.Text = "Produtos Vinculados à Rota";
            // 
            // gridControl_Produtos
            // 
            this.gridControl_Produtos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Produtos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Produtos.MainView = this.gridView_Produtos;
            this.gridControl_Produtos.Name = "gridControl_Produtos";
            this.gridControl_Produtos.Size = new System.Drawing.Size(935, 344);
            this.gridControl_Produtos.TabIndex = 0;
            this.gridControl_Produtos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Produtos});
            // 
            // gridView_Produtos
            // 
            this.gridView_Produtos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13});
            this.gridView_Produtos.GridControl = this.gridControl_Produtos;
            this.gridView_Produtos.Name = "gridView_Produtos";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Código";
            this.gridColumn10.FieldName = "Codigo";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 0;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Descrição";
            this.gridColumn11.FieldName = "prod_desc";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 1;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "UN";
            this.gridColumn12.FieldName = "prod_unit";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 2;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "prod_pkey";
            this.gridColumn13.FieldName = "prod_pkey";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.simpleButton_Produto_Remover);
            this.panelControl4.Controls.Add(this.simpleButton_Produto_Adicionar);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl4.Location = new System.Drawing.Point(935, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(105, 344);
            this.panelControl4.TabIndex = 2;
            // 
            // simpleButton_Produto_Remover
            // 
            this.simpleButton_Produto_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Produto_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Produto_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Produto_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Produto_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Produto_Remover.Location = new System.Drawing.Point(5, 42);
            this.simpleButton_Produto_Remover.Name = "simpleButton_Produto_Remover";
            this.simpleButton_Produto_Remover.Size = new System.Drawing.Size(93, 31);
            this.simpleButton_Produto_Remover.TabIndex = 1;
            this.simpleButton_Produto_Remover.Text = "Remover";
            // 
            // simpleButton_Produto_Adicionar
            // 
            this.simpleButton_Produto_Adicionar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Produto_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Produto_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Produto_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Produto_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Produto_Adicionar.Location = new System.Drawing.Point(5, 5);
            this.simpleButton_Produto_Adicionar.Name = "simpleButton_Produto_Adicionar";
            this.simpleButton_Produto_Adicionar.Size = new System.Drawing.Size(93, 31);
            this.simpleButton_Produto_Adicionar.TabIndex = 1;
            this.simpleButton_Produto_Adicionar.Text = "Adicionar";
            // 
            // xtraTabPage_Dicionario
            // 
            this.xtraTabPage_Dicionario.Controls.Add(this.layoutControl_Dicionario);
            this.xtraTabPage_Dicionario.Name = "xtraTabPage_Dicionario";
            this.xtraTabPage_Dicionario.Size = new System.Drawing.Size(1040, 344);
            this.xtraTabPage_Dicionario.Text = "Campos Personalizados";
            // 
            // layoutControl_Dicionario
            // 
            this.layoutControl_Dicionario.Controls.Add(this.dateEdit_DateEdit_04);
            this.layoutControl_Dicionario.Controls.Add(this.dateEdit_DateEdit_03);
            this.layoutControl_Dicionario.Controls.Add(this.dateEdit_DateEdit_02);
            this.layoutControl_Dicionario.Controls.Add(this.dateEdit_DateEdit_01);
            this.layoutControl_Dicionario.Controls.Add(this.caltarixTextEditNumero_Numeric_04);
            this.layoutControl_Dicionario.Controls.Add(this.caltarixTextEditNumero_Numeric_03);
            this.layoutControl_Dicionario.Controls.Add(this.caltarixTextEditNumero_Numeric_02);
            this.layoutControl_Dicionario.Controls.Add(this.caltarixTextEditNumero_Numeric_01);
            this.layoutControl_Dicionario.Controls.Add(this.textEdit_Varchar_04);
            this.layoutControl_Dicionario.Controls.Add(this.textEdit_Varchar_03);
            this.layoutControl_Dicionario.Controls.Add(this.textEdit_Varchar_02);
            this.layoutControl_Dicionario.Controls.Add(this.textEdit_Varchar_01);
            this.layoutControl_Dicionario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Dicionario.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Dicionario.Name = "layoutControl_Dicionario";
            this.layoutControl_Dicionario.Root = this.Root;
            this.layoutControl_Dicionario.Size = new System.Drawing.Size(1040, 344);
            this.layoutControl_Dicionario.TabIndex = 0;
            this.layoutControl_Dicionario.Text = "layoutControl1";
            // 
            // dateEdit_DateEdit_04
            // 
            this.dateEdit_DateEdit_04.EditValue = null;
            this.dateEdit_DateEdit_04.Location = new System.Drawing.Point(685, 144);
            this.dateEdit_DateEdit_04.Name = "dateEdit_DateEdit_04";
            this.dateEdit_DateEdit_04.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_DateEdit_04.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_DateEdit_04.Size = new System.Drawing.Size(343, 20);
            this.dateEdit_DateEdit_04.StyleController = this.layoutControl_Dicionario;
            this.dateEdit_DateEdit_04.TabIndex = 15;
            // 
            // dateEdit_DateEdit_03
            // 
            this.dateEdit_DateEdit_03.EditValue = null;
            this.dateEdit_DateEdit_03.Location = new System.Drawing.Point(176, 144);
            this.dateEdit_DateEdit_03.Name = "dateEdit_DateEdit_03";
            this.dateEdit_DateEdit_03.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_DateEdit_03.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_DateEdit_03.Size = new System.Drawing.Size(341, 20);
            this.dateEdit_DateEdit_03.StyleController = this.layoutControl_Dicionario;
            this.dateEdit_DateEdit_03.TabIndex = 14;
            // 
            // dateEdit_DateEdit_02
            // 
            this.dateEdit_DateEdit_02.EditValue = null;
            this.dateEdit_DateEdit_02.Location = new System.Drawing.Point(685, 120);
            this.dateEdit_DateEdit_02.Name = "dateEdit_DateEdit_02";
            this.dateEdit_DateEdit_02.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_DateEdit_02.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_DateEdit_02.Size = new System.Drawing.Size(343, 20);
            this.dateEdit_DateEdit_02.StyleController = this.layoutControl_Dicionario;
            this.dateEdit_DateEdit_02.TabIndex = 13;
            // 
            // dateEdit_DateEdit_01
            // 
            this.dateEdit_DateEdit_01.EditValue = null;
            this.dateEdit_DateEdit_01.Location = new System.Drawing.Point(176, 120);
            this.dateEdit_DateEdit_01.Name = "dateEdit_DateEdit_01";
            this.dateEdit_DateEdit_01.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_DateEdit_01.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_DateEdit_01.Size = new System.Drawing.Size(341, 20);
            this.dateEdit_DateEdit_01.StyleController = this.layoutControl_Dicionario;
            this.dateEdit_DateEdit_01.TabIndex = 12;
            // 
            // caltarixTextEditNumero_Numeric_04
            // 
            this.caltarixTextEditNumero_Numeric_04.Location = new System.Drawing.Point(685, 90);
            this.caltarixTextEditNumero_Numeric_04.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Numeric_04.Mascara = "";
            this.caltarixTextEditNumero_Numeric_04.Name = "caltarixTextEditNumero_Numeric_04";
            this.caltarixTextEditNumero_Numeric_04.Size = new System.Drawing.Size(343, 26);
            this.caltarixTextEditNumero_Numeric_04.TabIndex = 11;
            this.caltarixTextEditNumero_Numeric_04.Valor = 0M;
            // 
            // caltarixTextEditNumero_Numeric_03
            // 
            this.caltarixTextEditNumero_Numeric_03.Location = new System.Drawing.Point(176, 90);
            this.caltarixTextEditNumero_Numeric_03.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Numeric_03.Mascara = "";
            this.caltarixTextEditNumero_Numeric_03.Name = "caltarixTextEditNumero_Numeric_03";
            this.caltarixTextEditNumero_Numeric_03.Size = new System.Drawing.Size(341, 26);
            this.caltarixTextEditNumero_Numeric_03.TabIndex = 10;
            this.caltarixTextEditNumero_Numeric_03.Valor = 0M;
            // 
            // caltarixTextEditNumero_Numeric_02
            // 
            this.caltarixTextEditNumero_Numeric_02.Location = new System.Drawing.Point(685, 60);
            this.caltarixTextEditNumero_Numeric_02.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Numeric_02.Mascara = "";
            this.caltarixTextEditNumero_Numeric_02.Name = "caltarixTextEditNumero_Numeric_02";
            this.caltarixTextEditNumero_Numeric_02.Size = new System.Drawing.Size(343, 26);
            this.caltarixTextEditNumero_Numeric_02.TabIndex = 9;
            this.caltarixTextEditNumero_Numeric_02.Valor = 0M;
            // 
            // caltarixTextEditNumero_Numeric_01
            // 
            this.caltarixTextEditNumero_Numeric_01.Location = new System.Drawing.Point(176, 60);
            this.caltarixTextEditNumero_Numeric_01.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Numeric_01.Mascara = "";
            this.caltarixTextEditNumero_Numeric_01.Name = "caltarixTextEditNumero_Numeric_01";
            this.caltarixTextEditNumero_Numeric_01.Size = new System.Drawing.Size(341, 26);
            this.caltarixTextEditNumero_Numeric_01.TabIndex = 8;
            this.caltarixTextEditNumero_Numeric_01.Valor = 0M;
            // 
            // textEdit_Varchar_04
            // 
            this.textEdit_Varchar_04.Location = new System.Drawing.Point(685, 36);
            this.textEdit_Varchar_04.Name = "textEdit_Varchar_04";
            this.textEdit_Varchar_04.Size = new System.Drawing.Size(343, 20);
            this.textEdit_Varchar_04.StyleController = this.layoutControl_Dicionario;
            this.textEdit_Varchar_04.TabIndex = 7;
            // 
            // textEdit_Varchar_03
            // 
            this.textEdit_Varchar_03.Location = new System.Drawing.Point(176, 36);
            this.textEdit_Varchar_03.Name = "textEdit_Varchar_03";
            this.textEdit_Varchar_03.Size = new System.Drawing.Size(341, 20);
            this.textEdit_Varchar_03.StyleController = this.layoutControl_Dicionario;
            this.textEdit_Varchar_03.TabIndex = 6;
            // 
            // textEdit_Varchar_02
            // 
            this.textEdit_Varchar_02.Location = new System.Drawing.Point(685, 12);
            this.textEdit_Varchar_02.Name = "textEdit_Varchar_02";
            this.textEdit_Varchar_02.Size = new System.Drawing.Size(343, 20);
            this.textEdit_Varchar_02.StyleController = this.layoutControl_Dicionario;
            this.textEdit_Varchar_02.TabIndex = 5;
            // 
            // textEdit_Varchar_01
            // 
            this.textEdit_Varchar_01.Location = new System.Drawing.Point(176, 12);
            this.textEdit_Varchar_01.Name = "textEdit_Varchar_01";
            this.textEdit_Varchar_01.Size = new System.Drawing.Size(341, 20);
            this.textEdit_Varchar_01.StyleController = this.layoutControl_Dicionario;
            this.textEdit_Varchar_01.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.layoutControlItem_Varchar_01,
            this.layoutControlItem_Varchar_02,
            this.layoutControlItem_Varchar_03,
            this.layoutControlItem_Varchar_04,
            this.layoutControlItem_Numeric_01,
            this.layoutControlItem_Numeric_02,
            this.layoutControlItem_Numeric_03,
            this.layoutControlItem_Numeric_04,
            this.layoutControlItem_DateEdit_01,
            this.layoutControlItem_DateEdit_02,
            this.layoutControlItem_DateEdit_03,
            this.layoutControlItem_DateEdit_04});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1040, 344);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 156);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(509, 168);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(509, 156);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(511, 168);
            // 
            // layoutControlItem_Varchar_01
            // 
            this.layoutControlItem_Varchar_01.Control = this.textEdit_Varchar_01;
            this.layoutControlItem_Varchar_01.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Varchar_01.Name = "layoutControlItem_Varchar_01";
            this.layoutControlItem_Varchar_01.Size = new System.Drawing.Size(509, 24);
            this.layoutControlItem_Varchar_01.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_Varchar_02
            // 
            this.layoutControlItem_Varchar_02.Control = this.textEdit_Varchar_02;
            this.layoutControlItem_Varchar_02.Location = new System.Drawing.Point(509, 0);
            this.layoutControlItem_Varchar_02.Name = "layoutControlItem_Varchar_02";
            this.layoutControlItem_Varchar_02.Size = new System.Drawing.Size(511, 24);
            this.layoutControlItem_Varchar_02.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_Varchar_03
            // 
            this.layoutControlItem_Varchar_03.Control = this.textEdit_Varchar_03;
            this.layoutControlItem_Varchar_03.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Varchar_03.Name = "layoutControlItem_Varchar_03";
            this.layoutControlItem_Varchar_03.Size = new System.Drawing.Size(509, 24);
            this.layoutControlItem_Varchar_03.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_Varchar_04
            // 
            this.layoutControlItem_Varchar_04.Control = this.textEdit_Varchar_04;
            this.layoutControlItem_Varchar_04.Location = new System.Drawing.Point(509, 24);
            this.layoutControlItem_Varchar_04.Name = "layoutControlItem_Varchar_04";
            this.layoutControlItem_Varchar_04.Size = new System.Drawing.Size(511, 24);
            this.layoutControlItem_Varchar_04.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_Numeric_01
            // 
            this.layoutControlItem_Numeric_01.Control = this.caltarixTextEditNumero_Numeric_01;
            this.layoutControlItem_Numeric_01.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Numeric_01.Name = "layoutControlItem_Numeric_01";
            this.layoutControlItem_Numeric_01.Size = new System.Drawing.Size(509, 30);
            this.layoutControlItem_Numeric_01.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_Numeric_02
            // 
            this.layoutControlItem_Numeric_02.Control = this.caltarixTextEditNumero_Numeric_02;
            this.layoutControlItem_Numeric_02.Location = new System.Drawing.Point(509, 48);
            this.layoutControlItem_Numeric_02.Name = "layoutControlItem_Numeric_02";
            this.layoutControlItem_Numeric_02.Size = new System.Drawing.Size(511, 30);
            this.layoutControlItem_Numeric_02.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_Numeric_03
            // 
            this.layoutControlItem_Numeric_03.Control = this.caltarixTextEditNumero_Numeric_03;
            this.layoutControlItem_Numeric_03.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem_Numeric_03.Name = "layoutControlItem_Numeric_03";
            this.layoutControlItem_Numeric_03.Size = new System.Drawing.Size(509, 30);
            this.layoutControlItem_Numeric_03.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_Numeric_04
            // 
            this.layoutControlItem_Numeric_04.Control = this.caltarixTextEditNumero_Numeric_04;
            this.layoutControlItem_Numeric_04.Location = new System.Drawing.Point(509, 78);
            this.layoutControlItem_Numeric_04.Name = "layoutControlItem_Numeric_04";
            this.layoutControlItem_Numeric_04.Size = new System.Drawing.Size(511, 30);
            this.layoutControlItem_Numeric_04.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_DateEdit_01
            // 
            this.layoutControlItem_DateEdit_01.Control = this.dateEdit_DateEdit_01;
            this.layoutControlItem_DateEdit_01.Location = new System.Drawing.Point(0, 108);
            this.layoutControlItem_DateEdit_01.Name = "layoutControlItem_DateEdit_01";
            this.layoutControlItem_DateEdit_01.Size = new System.Drawing.Size(509, 24);
            this.layoutControlItem_DateEdit_01.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_DateEdit_02
            // 
            this.layoutControlItem_DateEdit_02.Control = this.dateEdit_DateEdit_02;
            this.layoutControlItem_DateEdit_02.Location = new System.Drawing.Point(509, 108);
            this.layoutControlItem_DateEdit_02.Name = "layoutControlItem_DateEdit_02";
            this.layoutControlItem_DateEdit_02.Size = new System.Drawing.Size(511, 24);
            this.layoutControlItem_DateEdit_02.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_DateEdit_03
            // 
            this.layoutControlItem_DateEdit_03.Control = this.dateEdit_DateEdit_03;
            this.layoutControlItem_DateEdit_03.Location = new System.Drawing.Point(0, 132);
            this.layoutControlItem_DateEdit_03.Name = "layoutControlItem_DateEdit_03";
            this.layoutControlItem_DateEdit_03.Size = new System.Drawing.Size(509, 24);
            this.layoutControlItem_DateEdit_03.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem_DateEdit_04
            // 
            this.layoutControlItem_DateEdit_04.Control = this.dateEdit_DateEdit_04;
            this.layoutControlItem_DateEdit_04.Location = new System.Drawing.Point(509, 132);
            this.layoutControlItem_DateEdit_04.Name = "layoutControlItem_DateEdit_04";
            this.layoutControlItem_DateEdit_04.Size = new System.Drawing.Size(511, 24);
            this.layoutControlItem_DateEdit_04.TextSize = new System.Drawing.Size(152, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmRota_Fabricacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 563);
            this.Controls.Add(this.xtraTabControl_Rota);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmRota_Fabricacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rota de Fabricação";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Rota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Revisao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Rota)).EndInit();
            this.xtraTabControl_Rota.ResumeLayout(false);
            this.xtraTabPage_Operacoes.ResumeLayout(false);
            this.xtraTabPage_Produtos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.xtraTabPage_Dicionario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Dicionario)).EndInit();
            this.layoutControl_Dicionario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_04.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_04.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_03.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_03.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_02.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_01.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DateEdit_01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Varchar_04.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Varchar_03.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Varchar_02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Varchar_01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Varchar_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Varchar_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Varchar_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Varchar_04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numeric_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numeric_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numeric_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numeric_04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DateEdit_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DateEdit_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DateEdit_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DateEdit_04)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
