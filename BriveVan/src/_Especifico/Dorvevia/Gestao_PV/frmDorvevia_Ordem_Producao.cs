/*
 * Shows one production order with its made product, its components and the route steps already
 * logged for its sales order item, and lets production users log the next step. The caller sets ID
 * to the production order key and passes the item key in myItens[0]. Load then fills the header,
 * the two product grids, the log grid and the route lookup, and each of these opens and closes its
 * own connection. Salvar writes one Sell_Order_Iten_Position_Log row per step, refuses a step
 * whose text is already logged, and moves the item to position 8 when the count reaches the route
 * size. The route and product grids are read by the production order key, while the log is read by
 * the item key.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Util;
using BriveVan._Especifico.Norratra.Separacao;

namespace BriveVan._Especifico.Dorvevia.Gestao_PV
{
    /// <summary>
    /// Its state is ID, myItens and the route lookup's data source; Salvar reads the step total
    /// from that data source, so the lookup must be loaded before any save.
    /// </summary>
    public class frmDorvevia_Ordem_Producao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Must hold the production order key as a Guid string before the form loads. Every load
        /// step parses it with Guid.Parse.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Replaced by the constructor's argument when it is not null, so the form holds the
        /// caller's list itself and later changes to it are seen by Salvar.
        /// </summary>
        public List<string> myItens = new List<string>();
        /// <summary>
        /// myItens[0] must hold the sales order item key as a Guid string. It is read by the
        /// activity log grid and by Salvar. A null argument keeps the empty list, which makes those
        /// reads throw.
        /// </summary>
        public frmDorvevia_Ordem_Producao(List<string> myItens)
        {
            // The controls must exist before Inicializar_Componentes sets up the grids, the lookup
            // and the validator.
            InitializeComponent();
            if (myItens != null)
                this.myItens = myItens;
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            // Registers Salvar as the confirm action. The button starts disabled and is enabled
            // below only for members of the production group.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);
            // The confirmation button is fetched after Salvar is registered, so its Enabled state
            // can be set here.
            var BtSalvar = this.CALTARIX_Pegar_Botao_Confirmacao();
            BtSalvar.Enabled = false;

            // One attribute set is shared by both product grids: not editable, no auto filter, no
            // footer, no group panel, zebra rows and horizontal lines only.
            var UIGeralGridView = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens_Componentes, UIGeralGridView);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens_Fabricados, UIGeralGridView);
            this.Load += FrmOrdem_Producao_Load;
            // Adds the activity lookup to validation and clears it, so validation fails until a
            // route step is chosen.
            caltarixValidacao.CALTARIX_Adicionar_Controle(searchLookUpEdit_Atividades);
            searchLookUpEdit_Atividades.EditValue = null;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            // Only users in "PV-PRODUÇÃO" can record activities; everyone else gets a read-only
            // view.
            if (clsUltil.Percente_Grupo(Util.Sessao.Sessao_Atual.Usuario, "PV-PRODUÇÃO"))
            {
                BtSalvar.Enabled = true;
            }
        }


        /// <summary>
        /// Runs on Load rather than in the constructor, because ID is assigned by the caller after
        /// construction.
        /// </summary>
        private void FrmOrdem_Producao_Load(object sender, EventArgs e)
        {
            // Carregar_Tela runs first. If any step throws, the steps after it in this handler do
            // not run.
            Carregar_Tela();
            Atualizar_Grid_Item_Fabricado();
            Atualizar_Grid_Item_Componente();
            Atualizar_Grid_Atividade();
            // The lookup is loaded last, and loading it clears any selection.
            Carregar_Atividades_GridLookUp();
        }

        private void SearchLookUpEdit_Posicao_Item_Pedido_Venda_EditValueChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Lists the log entries already recorded for the sales order item in myItens[0], not for
        /// the production order.
        /// </summary>
        public void Atualizar_Grid_Atividade()
        {
            // Opened per call. Salvar calls this method again after each save, so each refresh
            // opens a fresh connection.
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure procAtualizarGrid = new CALTARIX.Stored_Procedure("sp_DORVEVIA_frmOrdem_Producao_Atividades_Log_Carregar");


            // Guid.Parse throws FormatException when myItens[0] is not a Guid string.
            procAtualizarGrid.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myItens[0].ToString()));
            objConexao.Carregar_Stored_Procedure(procAtualizarGrid);

            // Binds the first result table; the log grid shows its atividade and data fields.
            gridControl_Atividade_Concluida.DataSource = procAtualizarGrid.Retorno_DataSet.Tables[0];
            objConexao.Fechar();
        }

        /// <summary>
        /// Fills the route steps of the production order. The step count that Salvar compares
        /// against is the row count of this lookup's data source.
        /// </summary>
        private void Carregar_Atividades_GridLookUp()
        {
            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure procAtualizarGrid = new CALTARIX.Stored_Procedure("sp_DORVEVIA_frmOrdem_Producao_Atividades_Carregar");


            // Guid.Parse throws when ID is null or not a Guid string, so ID must be set before
            // Load.
            procAtualizarGrid.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objConexao.Carregar_Stored_Procedure(procAtualizarGrid);

            // The popup is resized to fit its content when opened.
            searchLookUpEdit_Atividades.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            // oper_desc is shown and oper_id is the value; Salvar reads both from the popup's
            // focused row to build the log text.
            searchLookUpEdit_Atividades.Properties.DisplayMember = "oper_desc";
            searchLookUpEdit_Atividades.Properties.ValueMember = "oper_id";
            searchLookUpEdit_Atividades.Properties.DataSource = procAtualizarGrid.Retorno_DataSet.Tables[0];
            // Cleared after rebinding so no step is preselected and validation still requires a
            // choice.
            searchLookUpEdit_Atividades.EditValue = null;

            objConexao.Fechar();
        }


        /// <summary>
        /// Runs the procedure with no parameters on the caller's connection and returns the whole
        /// DataSet, so opening and closing that connection is the caller's part.
        /// </summary>
        public static DataSet Posicao_Item_Pedido_Venda_Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure procPedido = new CALTARIX.Stored_Procedure("sp_DORVEVIA_clsPosicao_Item_Pedido_Venda_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(procPedido);

            return procPedido.Retorno_DataSet;
        }


        /// <summary>
        /// Records one finished route step as a position log row for the item. When the number of
        /// logged steps reaches the number of route steps, it moves the item to position "8".
        /// </summary>
        private void Salvar()
        {
            //para salvar a atividade.

            if (caltarixValidacao.CALTARIX_Executar_Validacao(true))
            {
                // One connection serves the duplicate check, the insert, the count and the
                // position change.
                var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                var objItem = new clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao);

                // The same item key the log grid uses, so the check and the grid refer to the same
                // rows.
                objItem.Pkey = myItens[0].ToString();

                // The log text is the identity of a step, for example "OP ALTERACÃO | 30-CORTE".
                // Both the duplicate check and the completion count match on this text, so its
                // format must stay stable.
                string s = "OP ALTERACÃO" + " | " + searchLookUpEdit_Atividades.Properties.View.GetFocusedRowCellValue("oper_id").ToString() + "-" + searchLookUpEdit_Atividades.Properties.View.GetFocusedRowCellValue("oper_desc").ToString();
                // Server time, so log dates from different workstations sort on one clock.
                DateTime Data_Atual = objConexao.Pegar_Data_Servidor();

                SQLEdit alterarItem = new SQLEdit();

                DataSet retval = new DataSet();
                System.Text.StringBuilder Query2 = new System.Text.StringBuilder();
                // Single quotes are doubled because the values are embedded as SQL string
                // literals.
                Query2.Append(
                    String.Format(
                        "SELECT count(0) as qtd FROM Sell_Order_Iten_Position_Log WHERE  soipl_seli_fkey = '{0}' AND soipl_observacoes='{1}'", objItem.Pkey.ToString().Replace("'", "''")
                        , s.Replace("'", "''")));
                // Counts this item's log rows whose text equals this step's text exactly; 0 means
                // the step is new.
                retval = objConexao.Carregar_DataSet(Query2.ToString());

                int retvalEsperado = 0;
                // Rows[0] is read without a check, since count(0) returns one row even when no log
                // row matches.
                retvalEsperado = Convert.ToInt32(retval.Tables[0].Rows[0]["qtd"]);

                // An exact match on the step text means this step was already logged, so nothing
                // is inserted.
                if (retvalEsperado < 1)
                {
                    alterarItem = new SQLEdit();



                    // Builds the INSERT: server time, current session, step text and item key,
                    // with soipl_selip_id written as SQL NULL.
                    alterarItem.AddNew("Sell_Order_Iten_Position_Log", SQLEdit.eType.Insercao);
                    alterarItem.Fd("soipl_data", Data_Atual, SQLEdit.eSQLEdit_DataType.DateTime);
                    alterarItem.Fd("soipl_sessa_id", Util.Sessao.Sessao_Atual.ID);
                    alterarItem.Fd("soipl_observacoes", s);
                    alterarItem.Fd("soipl_seli_fkey", objItem.Pkey.ToString());
                    alterarItem.Fd("soipl_selip_id", null, SQLEdit.eSQLEdit_DataType.Null);
                    alterarItem.CreateSQL();
                    // Runs before the completion count, so that count includes this step.
                    objConexao.Executar_Sql(alterarItem.SQL);

                    // Valida se todas as atividades da rota já foram registradas
                    Query2 = new System.Text.StringBuilder();
                    // Counts every log row of the item whose text contains "OP ALTERACÃO",
                    // whichever step it came from.
                    Query2.Append(
                        String.Format(
                            "SELECT count(0) as qtd FROM Sell_Order_Iten_Position_Log WHERE  soipl_seli_fkey = '{0}' AND soipl_observacoes like '%{1}%'", objItem.Pkey.ToString().Replace("'", "''")
                            , "OP ALTERACÃO"));
                    retval = objConexao.Carregar_DataSet(Query2.ToString());

                    int retvalEsperado80 = 0;
                    // The total number of matching rows for this item, this step included.
                    retvalEsperado80 = Convert.ToInt32(retval.Tables[0].Rows[0]["qtd"]);

                    // Route step count taken from the lookup's data rows. Example: 4 steps in the
                    // route, 3 logged before this save plus this one gives 4 >= 4, so the item is
                    // completed. With 3 logged it stays open.
                    int numeroAtividades = ((DataTable)searchLookUpEdit_Atividades.Properties.DataSource).Rows.Count;

                    if (retvalEsperado80 >= numeroAtividades)
                    {
                        clsPosicao_Item_Pedido_Venda posicao = new clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, objConexao);
                        // Position "8" is the position this screen assigns automatically once all
                        // steps are logged.
                        posicao.ID = "8";

                        // A new item object with the same key is wrapped in Pedido_Venda_Item,
                        // which performs the change to position 8 with the note "CONCLUÍDA
                        // AUTOMATICAMENTE".
                        clsPedido_Venda_Item Item = new clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao)
                        {
                            Pkey = objItem.Pkey.ToString()
                        };
                        Pedido_Venda_Item Itempedido = new Pedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao, Item);

                        Itempedido.Alterar_Posicao(posicao, "CONCLUÍDA AUTOMATICAMENTE");

                        // The log is reloaded here and again after the connection closes, so the
                        // completed list is current while the message is shown.
                        Atualizar_Grid_Atividade();
                        Util.Mensagem.Exibir_Aviso("Operação concluída com sucesso!");
                        // Closes the dialog with Yes only on completion. A save that leaves steps
                        // open keeps the form open.
                        DialogResult = DialogResult.Yes;

                    }
                }
                else
                {
                    // Reached when this step's text is already logged; nothing is written and the
                    // form stays open.
                    Util.Mensagem.Exibir_Aviso("Essa atividade já foi realizada!");
                }


                
                // Closed on both paths, the new step and the duplicate.
                objConexao.Fechar();

                // Clears the choice so the next save needs a fresh selection, then reloads the log
                // to show the new row.
                searchLookUpEdit_Atividades.EditValue = null;
                Atualizar_Grid_Atividade();



            }
        }

        /// <summary>
        /// para mostrar os dados da ordem de produção na tela.
        /// </summary>
        private void Carregar_Tela()
        {
            // Loads the production order by ID and fills the read-only header fields from it and
            // its linked sales order.
            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsOrdem_Producao objOP = new clsOrdem_Producao(Util.Sessao.Sessao_Atual, objConexao);
            objOP.Pkey = ID;
            // Carregar fills objOP from Pkey. The header then reads number, client, deadline,
            // certificate and notes through Pedido_Venda_Vinculado.
            objOP.Carregar();
            textEdit_Numero_OP.Text = objOP.Numero;
            textEdit_Numero_PV.Text = objOP.Pedido_Venda_Vinculado.Numero;
            textEdit_Classificacao.Text = objOP.Classificacao;
            textEdit_Cliente.Text = objOP.Pedido_Venda_Vinculado.Cliente.Razao_Social;
            // Data_Final is shown as formatted text in a read-only date editor, so the editor is
            // never used to pick a date.
            dateEdit_Prontidao.Text = objOP.Data_Final.ToString("dd/MM/yyy HH:mm");
            textEdit_Prazo_Pedido.Text = objOP.Pedido_Venda_Vinculado.Prazo_Entrega.ToString();
            textEdit_Certificado.Text = objOP.Pedido_Venda_Vinculado.Selo_Certificado;
            textEdit_Observacao_PV.Text = objOP.Pedido_Venda_Vinculado.Observacoes;
            textEdit_Observacao_OP.Text = objOP.Observacoes;
        }

        /// <summary>
        /// Shows the product made by the production order.
        /// </summary>
        private void Atualizar_Grid_Item_Fabricado()
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure procAtualizarGrid = new CALTARIX.Stored_Procedure("sp_DORVEVIA_frmOrdem_Producao_Fabricado_Atualizar_Grid");

            // The product grid is read by the production order key; Guid.Parse throws when ID is
            // null or not a Guid string.
            procAtualizarGrid.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objConexao.Carregar_Stored_Procedure(procAtualizarGrid);

            gridControl_Item_Fabricado.DataSource = procAtualizarGrid.Retorno_DataSet.Tables[0];
            objConexao.Fechar();
        }

        /// <summary>
        /// Shows the components consumed by the production order.
        /// </summary>
        private void Atualizar_Grid_Item_Componente()
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure procAtualizarGrid = new CALTARIX.Stored_Procedure("sp_DORVEVIA_frmOrdem_Producao_Componente_Atualizar_Grid");

            procAtualizarGrid.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objConexao.Carregar_Stored_Procedure(procAtualizarGrid);

            // The components grid shows pror_qty with four decimals in its Qtde Total column,
            // while the product grid shows the same field with two.
            gridControl_Itens_Componentes.DataSource = procAtualizarGrid.Retorno_DataSet.Tables[0];
            objConexao.Fechar();
        }



        /// <summary>
        /// Returns how many entries repeat an earlier one, not the distinct count. Example: {a, b,
        /// a, a} gives 2, and an empty list gives 0.
        /// </summary>
        public static int ContarItensDiferentes(List<string> myItens)
        {
            HashSet<string> resultados = new HashSet<string>();
            int itensRepetidos = 0;

            foreach (string itemSoma in myItens)
            {
                // HashSet.Add returns false when the value is already present, so each repeat is
                // counted once per extra occurrence.
                if (!resultados.Add(itemSoma))
                    itensRepetidos++;

            }

            return itensRepetidos;
        }

        /// <summary>
        /// Owns caltarixValidacao, which is built with this container, so Dispose releases it.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form. Read-only header editors sit at top left, the made product and
        /// component grids below them, and the route lookup with the completed-step log on the
        /// right. The lookup's popup is gridView1, which shows oper_desc.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            gridControl_Atividade_Concluida = new DevExpress.XtraGrid.GridControl();
            gridView_Atividade_Concluida = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            searchLookUpEdit_Atividades = new DevExpress.XtraEditors.SearchLookUpEdit();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl_Item_Fabricado = new DevExpress.XtraGrid.GridControl();
            gridView_Itens_Fabricados = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl_Itens_Componentes = new DevExpress.XtraGrid.GridControl();
            gridView_Itens_Componentes = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            dateEdit_Prontidao = new DevExpress.XtraEditors.DateEdit();
            textEdit_Numero_OP = new DevExpress.XtraEditors.TextEdit();
            textEdit_Numero_PV = new DevExpress.XtraEditors.TextEdit();
            textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
            textEdit_Certificado = new DevExpress.XtraEditors.TextEdit();
            textEdit_Classificacao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Observacao_PV = new DevExpress.XtraEditors.TextEdit();
            textEdit_Observacao_OP = new DevExpress.XtraEditors.TextEdit();
            textEdit_Prazo_Pedido = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            Emissão = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleSeparator4 = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            gridColumn8 = new GridColumn();
            gridColumn9 = new GridColumn();
            gridColumn10 = new GridColumn();
            gridColumn51 = new GridColumn();
            gridColumn21 = new GridColumn();
            caltarixValidacao = new CALTARIXValidacao(components);
            z = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)gridControl_Atividade_Concluida).BeginInit();
            ((ISupportInitialize)gridView_Atividade_Concluida).BeginInit();
            ((ISupportInitialize)searchLookUpEdit_Atividades.Properties).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)gridControl_Item_Fabricado).BeginInit();
            ((ISupportInitialize)gridView_Itens_Fabricados).BeginInit();
            ((ISupportInitialize)gridControl_Itens_Componentes).BeginInit();
            ((ISupportInitialize)gridView_Itens_Componentes).BeginInit();
            ((ISupportInitialize)dateEdit_Prontidao.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Prontidao.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)textEdit_Numero_OP.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Numero_PV.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Cliente.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Certificado.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Classificacao.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Observacao_PV.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Observacao_OP.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Prazo_Pedido.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)Emissão).BeginInit();
            ((ISupportInitialize)layoutControlItem9).BeginInit();
            ((ISupportInitialize)layoutControlItem10).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)simpleLabelItem3).BeginInit();
            ((ISupportInitialize)simpleSeparator4).BeginInit();
            ((ISupportInitialize)layoutControlItem11).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)simpleSeparator2).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)simpleSeparator3).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)layoutControlItem12).BeginInit();
            ((ISupportInitialize)simpleSeparator1).BeginInit();
            ((ISupportInitialize)layoutControlGroup4).BeginInit();
            ((ISupportInitialize)layoutControlGroup5).BeginInit();
            ((ISupportInitialize)z).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(gridControl_Atividade_Concluida);
            layoutControl1.Controls.Add(searchLookUpEdit_Atividades);
            layoutControl1.Controls.Add(gridControl_Item_Fabricado);
            layoutControl1.Controls.Add(gridControl_Itens_Componentes);
            layoutControl1.Controls.Add(dateEdit_Prontidao);
            layoutControl1.Controls.Add(textEdit_Numero_OP);
            layoutControl1.Controls.Add(textEdit_Numero_PV);
            layoutControl1.Controls.Add(textEdit_Cliente);
            layoutControl1.Controls.Add(textEdit_Certificado);
            layoutControl1.Controls.Add(textEdit_Classificacao);
            layoutControl1.Controls.Add(textEdit_Observacao_PV);
            layoutControl1.Controls.Add(textEdit_Observacao_OP);
            layoutControl1.Controls.Add(textEdit_Prazo_Pedido);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1069, 252, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(1102, 540);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Atividade_Concluida
            // 
            gridLevelNode1.RelationName = "Level1";
            gridControl_Atividade_Concluida.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            gridControl_Atividade_Concluida.Location = new Point(756, 131);
            gridControl_Atividade_Concluida.MainView = gridView_Atividade_Concluida;
            gridControl_Atividade_Concluida.Name = "gridControl_Atividade_Concluida";
            gridControl_Atividade_Concluida.Size = new Size(333, 397);
            gridControl_Atividade_Concluida.TabIndex = 13;
            gridControl_Atividade_Concluida.ViewCollection.AddRange(new BaseView[] { gridView_Atividade_Concluida });
            // 
            // gridView_Atividade_Concluida
            // 
            gridView_Atividade_Concluida.Columns.AddRange(new GridColumn[] { gridColumn32, gridColumn7 });
            gridView_Atividade_Concluida.GridControl = gridControl_Atividade_Concluida;
            gridView_Atividade_Concluida.Name = "gridView_Atividade_Concluida";
            gridView_Atividade_Concluida.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn32
            // 
            gridColumn32.Caption = "ATIVIDADE CONCLUÍDAS";
            gridColumn32.FieldName = "atividade";
            gridColumn32.MaxWidth = 300;
            gridColumn32.Name = "gridColumn32";
            gridColumn32.Visible = true;
            gridColumn32.VisibleIndex = 0;
            gridColumn32.Width = 208;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "DATA";
            gridColumn7.DisplayFormat.FormatString = "dd/MM/yy HH:mm";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn7.FieldName = "data";
            gridColumn7.MinWidth = 10;
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 1;
            gridColumn7.Width = 90;
            // 
            // searchLookUpEdit_Atividades
            // 
            searchLookUpEdit_Atividades.EditValue = "[Nenhuma posição selecionada]";
            searchLookUpEdit_Atividades.Location = new Point(756, 105);
            searchLookUpEdit_Atividades.Name = "searchLookUpEdit_Atividades";
            searchLookUpEdit_Atividades.Properties.Appearance.Font = new Font("Tahoma", 10F);
            searchLookUpEdit_Atividades.Properties.Appearance.Options.UseFont = true;
            searchLookUpEdit_Atividades.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchLookUpEdit_Atividades.Properties.PopupView = gridView1;
            searchLookUpEdit_Atividades.Size = new Size(333, 22);
            searchLookUpEdit_Atividades.StyleController = layoutControl1;
            searchLookUpEdit_Atividades.TabIndex = 4;
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] { gridColumn23, gridColumn24 });
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn23
            // 
            gridColumn23.Caption = "Nome";
            gridColumn23.FieldName = "oper_desc";
            gridColumn23.Name = "gridColumn23";
            gridColumn23.OptionsColumn.FixedWidth = true;
            gridColumn23.Visible = true;
            gridColumn23.VisibleIndex = 0;
            gridColumn23.Width = 230;
            // 
            // gridColumn24
            // 
            gridColumn24.Caption = "ID";
            gridColumn24.FieldName = "flcr_id";
            gridColumn24.Name = "gridColumn24";
            gridColumn24.OptionsColumn.FixedWidth = true;
            gridColumn24.Width = 70;
            // 
            // gridControl_Item_Fabricado
            // 
            gridLevelNode2.RelationName = "Level1";
            gridControl_Item_Fabricado.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode2 });
            gridControl_Item_Fabricado.Location = new Point(12, 286);
            gridControl_Item_Fabricado.MainView = gridView_Itens_Fabricados;
            gridControl_Item_Fabricado.Name = "gridControl_Item_Fabricado";
            gridControl_Item_Fabricado.Size = new Size(740, 48);
            gridControl_Item_Fabricado.TabIndex = 2;
            gridControl_Item_Fabricado.ViewCollection.AddRange(new BaseView[] { gridView_Itens_Fabricados });
            // 
            // gridView_Itens_Fabricados
            // 
            gridView_Itens_Fabricados.Columns.AddRange(new GridColumn[] { gridColumn3, gridColumn5, gridColumn2 });
            gridView_Itens_Fabricados.GridControl = gridControl_Item_Fabricado;
            gridView_Itens_Fabricados.Name = "gridView_Itens_Fabricados";
            gridView_Itens_Fabricados.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Produto";
            gridColumn3.FieldName = "prod_bar__code";
            gridColumn3.MaxWidth = 150;
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 0;
            gridColumn3.Width = 138;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Descrição";
            gridColumn5.FieldName = "prod_desc";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 1;
            gridColumn5.Width = 443;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn2.Caption = "Total Solicitado";
            gridColumn2.DisplayFormat.FormatString = "n2";
            gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn2.FieldName = "pror_qty";
            gridColumn2.MaxWidth = 300;
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 104;
            // 
            // gridControl_Itens_Componentes
            // 
            gridLevelNode3.RelationName = "Level1";
            gridControl_Itens_Componentes.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode3 });
            gridControl_Itens_Componentes.Location = new Point(12, 357);
            gridControl_Itens_Componentes.MainView = gridView_Itens_Componentes;
            gridControl_Itens_Componentes.Name = "gridControl_Itens_Componentes";
            gridControl_Itens_Componentes.Size = new Size(740, 171);
            gridControl_Itens_Componentes.TabIndex = 2;
            gridControl_Itens_Componentes.ViewCollection.AddRange(new BaseView[] { gridView_Itens_Componentes });
            // 
            // gridView_Itens_Componentes
            // 
            gridView_Itens_Componentes.Columns.AddRange(new GridColumn[] { gridColumn31, gridColumn1, gridColumn4, gridColumn11, gridColumn12, gridColumn13 });
            gridView_Itens_Componentes.GridControl = gridControl_Itens_Componentes;
            gridView_Itens_Componentes.Name = "gridView_Itens_Componentes";
            gridView_Itens_Componentes.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn31
            // 
            gridColumn31.Caption = "Produto";
            gridColumn31.FieldName = "prod_bar__code";
            gridColumn31.MinWidth = 130;
            gridColumn31.Name = "gridColumn31";
            gridColumn31.OptionsColumn.FixedWidth = true;
            gridColumn31.Visible = true;
            gridColumn31.VisibleIndex = 0;
            gridColumn31.Width = 130;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Descrição";
            gridColumn1.FieldName = "prod_desc";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 85;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Fabricante";
            gridColumn4.FieldName = "fact_desc";
            gridColumn4.MinWidth = 150;
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            // 
            // gridColumn11
            // 
            gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.Caption = "UN";
            gridColumn11.FieldName = "prod_unit";
            gridColumn11.MinWidth = 100;
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.FixedWidth = true;
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 3;
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = "Localização";
            gridColumn12.FieldName = "prod_localizacao";
            gridColumn12.MinWidth = 150;
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.FixedWidth = true;
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 4;
            // 
            // gridColumn13
            // 
            gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn13.Caption = "Qtde Total";
            gridColumn13.DisplayFormat.FormatString = "n4";
            gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn13.FieldName = "pror_qty";
            gridColumn13.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumn13.MinWidth = 100;
            gridColumn13.Name = "gridColumn13";
            gridColumn13.OptionsColumn.FixedWidth = true;
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 5;
            // 
            // dateEdit_Prontidao
            // 
            dateEdit_Prontidao.EditValue = null;
            dateEdit_Prontidao.Location = new Point(187, 132);
            dateEdit_Prontidao.Name = "dateEdit_Prontidao";
            dateEdit_Prontidao.Properties.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            dateEdit_Prontidao.Properties.Appearance.Options.UseFont = true;
            dateEdit_Prontidao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Prontidao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Prontidao.Properties.Mask.UseMaskAsDisplayFormat = true;
            dateEdit_Prontidao.Properties.MaskSettings.Set("mask", "g");
            dateEdit_Prontidao.Properties.ReadOnly = true;
            dateEdit_Prontidao.Size = new Size(144, 22);
            dateEdit_Prontidao.StyleController = layoutControl1;
            dateEdit_Prontidao.TabIndex = 11;
            // 
            // textEdit_Numero_OP
            // 
            textEdit_Numero_OP.Location = new Point(187, 80);
            textEdit_Numero_OP.Name = "textEdit_Numero_OP";
            textEdit_Numero_OP.Properties.Appearance.Font = new Font("Tahoma", 10F);
            textEdit_Numero_OP.Properties.Appearance.Options.UseFont = true;
            textEdit_Numero_OP.Properties.ReadOnly = true;
            textEdit_Numero_OP.Size = new Size(108, 22);
            textEdit_Numero_OP.StyleController = layoutControl1;
            textEdit_Numero_OP.TabIndex = 12;
            // 
            // textEdit_Numero_PV
            // 
            textEdit_Numero_PV.Location = new Point(424, 80);
            textEdit_Numero_PV.Name = "textEdit_Numero_PV";
            textEdit_Numero_PV.Properties.Appearance.Font = new Font("Tahoma", 10F);
            textEdit_Numero_PV.Properties.Appearance.Options.UseFont = true;
            textEdit_Numero_PV.Properties.ReadOnly = true;
            textEdit_Numero_PV.Size = new Size(111, 22);
            textEdit_Numero_PV.StyleController = layoutControl1;
            textEdit_Numero_PV.TabIndex = 12;
            // 
            // textEdit_Cliente
            // 
            textEdit_Cliente.Location = new Point(187, 106);
            textEdit_Cliente.Name = "textEdit_Cliente";
            textEdit_Cliente.Properties.Appearance.Font = new Font("Tahoma", 10F);
            textEdit_Cliente.Properties.Appearance.Options.UseFont = true;
            textEdit_Cliente.Properties.ReadOnly = true;
            textEdit_Cliente.Size = new Size(565, 22);
            textEdit_Cliente.StyleController = layoutControl1;
            textEdit_Cliente.TabIndex = 12;
            // 
            // textEdit_Certificado
            // 
            textEdit_Certificado.Location = new Point(187, 210);
            textEdit_Certificado.Name = "textEdit_Certificado";
            textEdit_Certificado.Properties.Appearance.Font = new Font("Tahoma", 10F);
            textEdit_Certificado.Properties.Appearance.Options.UseFont = true;
            textEdit_Certificado.Properties.ReadOnly = true;
            textEdit_Certificado.Size = new Size(565, 22);
            textEdit_Certificado.StyleController = layoutControl1;
            textEdit_Certificado.TabIndex = 12;
            // 
            // textEdit_Classificacao
            // 
            textEdit_Classificacao.Location = new Point(644, 80);
            textEdit_Classificacao.Name = "textEdit_Classificacao";
            textEdit_Classificacao.Properties.Appearance.Font = new Font("Tahoma", 10F);
            textEdit_Classificacao.Properties.Appearance.Options.UseFont = true;
            textEdit_Classificacao.Properties.ReadOnly = true;
            textEdit_Classificacao.Size = new Size(108, 22);
            textEdit_Classificacao.StyleController = layoutControl1;
            textEdit_Classificacao.TabIndex = 12;
            // 
            // textEdit_Observacao_PV
            // 
            textEdit_Observacao_PV.Location = new Point(187, 158);
            textEdit_Observacao_PV.Name = "textEdit_Observacao_PV";
            textEdit_Observacao_PV.Properties.Appearance.Font = new Font("Tahoma", 10F);
            textEdit_Observacao_PV.Properties.Appearance.Options.UseFont = true;
            textEdit_Observacao_PV.Properties.ReadOnly = true;
            textEdit_Observacao_PV.Size = new Size(565, 22);
            textEdit_Observacao_PV.StyleController = layoutControl1;
            textEdit_Observacao_PV.TabIndex = 12;
            // 
            // textEdit_Observacao_OP
            // 
            textEdit_Observacao_OP.Location = new Point(187, 184);
            textEdit_Observacao_OP.Name = "textEdit_Observacao_OP";
            textEdit_Observacao_OP.Properties.Appearance.Font = new Font("Tahoma", 10F);
            textEdit_Observacao_OP.Properties.Appearance.Options.UseFont = true;
            textEdit_Observacao_OP.Properties.ReadOnly = true;
            textEdit_Observacao_OP.Size = new Size(565, 22);
            textEdit_Observacao_OP.StyleController = layoutControl1;
            textEdit_Observacao_OP.TabIndex = 12;
            // 
            // textEdit_Prazo_Pedido
            // 
            textEdit_Prazo_Pedido.Location = new Point(470, 132);
            textEdit_Prazo_Pedido.Name = "textEdit_Prazo_Pedido";
            textEdit_Prazo_Pedido.Properties.Appearance.Font = new Font("Tahoma", 10F);
            textEdit_Prazo_Pedido.Properties.Appearance.Options.UseFont = true;
            textEdit_Prazo_Pedido.Properties.ReadOnly = true;
            textEdit_Prazo_Pedido.Size = new Size(282, 22);
            textEdit_Prazo_Pedido.StyleController = layoutControl1;
            textEdit_Prazo_Pedido.TabIndex = 12;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, Emissão, layoutControlItem9, layoutControlItem10, layoutControlItem7, layoutControlItem1, simpleLabelItem3, simpleSeparator4, layoutControlItem11, layoutControlItem2, layoutControlItem6, simpleSeparator2, layoutControlItem5, layoutControlItem4, simpleSeparator3, layoutControlItem8, layoutControlItem12 });
            Root.Name = "Root";
            Root.Size = new Size(1102, 540);
            Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem3.Control = gridControl_Itens_Componentes;
            layoutControlItem3.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem3.CustomizationFormText = "Historico de Alterações:";
            layoutControlItem3.Location = new Point(0, 326);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(744, 194);
            layoutControlItem3.Text = "COMPONENTE DA OP";
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new Size(311, 16);
            // 
            // Emissão
            // 
            Emissão.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            Emissão.AppearanceItemCaption.Options.UseFont = true;
            Emissão.AppearanceItemCaptionDisabled.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            Emissão.AppearanceItemCaptionDisabled.Options.UseFont = true;
            Emissão.Control = dateEdit_Prontidao;
            Emissão.ControlAlignment = ContentAlignment.TopLeft;
            Emissão.CustomizationFormText = "Emissão:";
            Emissão.Location = new Point(0, 120);
            Emissão.Name = "Emissão";
            Emissão.Size = new Size(323, 26);
            Emissão.Text = "Prazo de Prontidão:";
            Emissão.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            Emissão.TextSize = new Size(170, 20);
            Emissão.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem9.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem9.Control = textEdit_Observacao_PV;
            layoutControlItem9.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem9.CustomizationFormText = "Observação PV:";
            layoutControlItem9.Location = new Point(0, 146);
            layoutControlItem9.MaxSize = new Size(0, 26);
            layoutControlItem9.MinSize = new Size(229, 26);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(744, 26);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.Text = "Observação PV:";
            layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem9.TextSize = new Size(170, 20);
            layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem10.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem10.Control = textEdit_Observacao_OP;
            layoutControlItem10.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem10.CustomizationFormText = "Observação OP:";
            layoutControlItem10.Location = new Point(0, 172);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(744, 26);
            layoutControlItem10.Text = "Observação OP:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem10.TextSize = new Size(170, 20);
            layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem7.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem7.Control = textEdit_Certificado;
            layoutControlItem7.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem7.CustomizationFormText = "Certificado:";
            layoutControlItem7.Location = new Point(0, 198);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(744, 26);
            layoutControlItem7.Text = "Certificado:";
            layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem7.TextSize = new Size(170, 20);
            layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem1.Control = gridControl_Item_Fabricado;
            layoutControlItem1.Location = new Point(0, 255);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(744, 71);
            layoutControlItem1.Text = "PRODUTO FABRICADO";
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new Size(311, 16);
            // 
            // simpleLabelItem3
            // 
            simpleLabelItem3.AllowHotTrack = false;
            simpleLabelItem3.AppearanceItemCaption.BackColor = Color.FromArgb(255, 224, 192);
            simpleLabelItem3.AppearanceItemCaption.BorderColor = Color.FromArgb(64, 64, 64);
            simpleLabelItem3.AppearanceItemCaption.Font = new Font("Tahoma", 20F, FontStyle.Bold);
            simpleLabelItem3.AppearanceItemCaption.Options.UseBackColor = true;
            simpleLabelItem3.AppearanceItemCaption.Options.UseBorderColor = true;
            simpleLabelItem3.AppearanceItemCaption.Options.UseFont = true;
            simpleLabelItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            simpleLabelItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            simpleLabelItem3.Location = new Point(0, 0);
            simpleLabelItem3.Name = "simpleLabelItem3";
            simpleLabelItem3.Size = new Size(1081, 37);
            simpleLabelItem3.Text = "ORDEM DE PRODUÇÃO";
            simpleLabelItem3.TextSize = new Size(311, 33);
            // 
            // simpleSeparator4
            // 
            simpleSeparator4.AllowHotTrack = false;
            simpleSeparator4.Location = new Point(1081, 0);
            simpleSeparator4.Name = "simpleSeparator4";
            simpleSeparator4.Size = new Size(1, 520);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = gridControl_Atividade_Concluida;
            layoutControlItem11.Location = new Point(744, 119);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new Size(337, 401);
            layoutControlItem11.TextSize = new Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlItem2.Control = searchLookUpEdit_Atividades;
            layoutControlItem2.Location = new Point(744, 68);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(337, 51);
            layoutControlItem2.Text = "ROTA DE FABRICAÇÃO";
            layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new Size(50, 20);
            layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem6.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem6.Control = textEdit_Cliente;
            layoutControlItem6.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem6.CustomizationFormText = "Cliente:";
            layoutControlItem6.Location = new Point(0, 94);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(744, 26);
            layoutControlItem6.Text = "Cliente:";
            layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem6.TextSize = new Size(170, 20);
            layoutControlItem6.TextToControlDistance = 5;
            // 
            // simpleSeparator2
            // 
            simpleSeparator2.AllowHotTrack = false;
            simpleSeparator2.Location = new Point(0, 37);
            simpleSeparator2.Name = "simpleSeparator2";
            simpleSeparator2.Size = new Size(1081, 31);
            simpleSeparator2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 15);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem5.Control = textEdit_Numero_PV;
            layoutControlItem5.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem5.CustomizationFormText = "Pedido de Venda:";
            layoutControlItem5.Location = new Point(287, 68);
            layoutControlItem5.MaxSize = new Size(0, 26);
            layoutControlItem5.MinSize = new Size(179, 26);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(240, 26);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "Pedido de Venda:";
            layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem5.TextSize = new Size(120, 20);
            layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem4.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem4.Control = textEdit_Numero_OP;
            layoutControlItem4.Location = new Point(0, 68);
            layoutControlItem4.MaxSize = new Size(0, 26);
            layoutControlItem4.MinSize = new Size(229, 26);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(287, 26);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "Ordem de Produção:";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem4.TextSize = new Size(170, 20);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // simpleSeparator3
            // 
            simpleSeparator3.AllowHotTrack = false;
            simpleSeparator3.Location = new Point(0, 224);
            simpleSeparator3.Name = "simpleSeparator3";
            simpleSeparator3.Size = new Size(744, 31);
            simpleSeparator3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 15);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem8.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem8.Control = textEdit_Classificacao;
            layoutControlItem8.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem8.CustomizationFormText = "Classificação:";
            layoutControlItem8.Location = new Point(527, 68);
            layoutControlItem8.MaxSize = new Size(0, 26);
            layoutControlItem8.MinSize = new Size(159, 26);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(217, 26);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.Text = "Classificação:";
            layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem8.TextSize = new Size(100, 20);
            layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            layoutControlItem12.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem12.Control = textEdit_Prazo_Pedido;
            layoutControlItem12.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem12.CustomizationFormText = "Prazo do Pedido:";
            layoutControlItem12.Location = new Point(323, 120);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new Size(421, 26);
            layoutControlItem12.Text = "Prazo do Pedido:";
            layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem12.TextSize = new Size(130, 20);
            layoutControlItem12.TextToControlDistance = 5;
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.Location = new Point(0, 96);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new Size(822, 4);
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Location = new Point(0, 0);
            layoutControlGroup4.Name = "Root";
            layoutControlGroup4.Size = new Size(913, 120);
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup5.GroupBordersVisible = false;
            layoutControlGroup5.Location = new Point(0, 0);
            layoutControlGroup5.Name = "Root";
            layoutControlGroup5.Size = new Size(913, 115);
            layoutControlGroup5.TextVisible = false;
            // 
            // gridColumn8
            // 
            gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn51
            // 
            gridColumn51.Caption = "Descrição";
            gridColumn51.FieldName = "prod_desc";
            gridColumn51.Name = "gridColumn51";
            gridColumn51.Width = 443;
            // 
            // gridColumn21
            // 
            gridColumn21.AppearanceCell.Options.UseTextOptions = true;
            gridColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn21.Caption = "Total Solicitado";
            gridColumn21.DisplayFormat.FormatString = "n2";
            gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn21.FieldName = "pror_qty";
            gridColumn21.MaxWidth = 300;
            gridColumn21.Name = "gridColumn21";
            gridColumn21.OptionsColumn.FixedWidth = true;
            gridColumn21.Width = 104;
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // z
            // 
            z.AppearanceItemCaption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            z.AppearanceItemCaption.Options.UseFont = true;
            z.AppearanceItemCaption.Options.UseTextOptions = true;
            z.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            z.Control = searchLookUpEdit_Atividades;
            z.Location = new Point(0, 146);
            z.Name = "layoutControlItem2";
            z.Size = new Size(822, 51);
            z.Text = "ROTA DE FABRICAÇÃO";
            z.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            z.TextLocation = DevExpress.Utils.Locations.Top;
            z.TextSize = new Size(50, 20);
            z.TextToControlDistance = 5;
            // 
            // frmOrdem_Producao
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1102, 540);
            Controls.Add(layoutControl1);
            Name = "frmOrdem_Producao";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ordem de Produção";
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Atividade_Concluida).EndInit();
            ((ISupportInitialize)gridView_Atividade_Concluida).EndInit();
            ((ISupportInitialize)searchLookUpEdit_Atividades.Properties).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)gridControl_Item_Fabricado).EndInit();
            ((ISupportInitialize)gridView_Itens_Fabricados).EndInit();
            ((ISupportInitialize)gridControl_Itens_Componentes).EndInit();
            ((ISupportInitialize)gridView_Itens_Componentes).EndInit();
            ((ISupportInitialize)dateEdit_Prontidao.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Prontidao.Properties).EndInit();
            ((ISupportInitialize)textEdit_Numero_OP.Properties).EndInit();
            ((ISupportInitialize)textEdit_Numero_PV.Properties).EndInit();
            ((ISupportInitialize)textEdit_Cliente.Properties).EndInit();
            ((ISupportInitialize)textEdit_Certificado.Properties).EndInit();
            ((ISupportInitialize)textEdit_Classificacao.Properties).EndInit();
            ((ISupportInitialize)textEdit_Observacao_PV.Properties).EndInit();
            ((ISupportInitialize)textEdit_Observacao_OP.Properties).EndInit();
            ((ISupportInitialize)textEdit_Prazo_Pedido.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)Emissão).EndInit();
            ((ISupportInitialize)layoutControlItem9).EndInit();
            ((ISupportInitialize)layoutControlItem10).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)simpleLabelItem3).EndInit();
            ((ISupportInitialize)simpleSeparator4).EndInit();
            ((ISupportInitialize)layoutControlItem11).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)simpleSeparator2).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)simpleSeparator3).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)layoutControlItem12).EndInit();
            ((ISupportInitialize)simpleSeparator1).EndInit();
            ((ISupportInitialize)layoutControlGroup4).EndInit();
            ((ISupportInitialize)layoutControlGroup5).EndInit();
            ((ISupportInitialize)z).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private GridControl gridControl_Item_Fabricado;
        private GridView gridView_Itens_Fabricados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private GridColumn gridColumn3;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridControl gridControl_Itens_Componentes;
        private GridView gridView_Itens_Componentes;
        private GridColumn gridColumn31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        /// <summary>
        /// Route step lookup. Its DataSource row count is the route size Salvar compares against,
        /// and a null EditValue fails validation.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Atividades;
        private GridView gridView1;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEdit_Prontidao;
        private DevExpress.XtraLayout.LayoutControlItem Emissão;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_OP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_PV;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
        private DevExpress.XtraEditors.TextEdit textEdit_Certificado;
        private DevExpress.XtraEditors.TextEdit textEdit_Classificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacao_PV;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacao_OP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private GridColumn gridColumn5;
        private GridColumn gridColumn2;
        private GridColumn gridColumn1;
        private GridColumn gridColumn4;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
        private GridColumn gridColumn51;
        private GridColumn gridColumn21;
        /// <summary>
        /// Shows the logged steps with their server-time dates in dd/MM/yy HH:mm.
        /// </summary>
        private GridControl gridControl_Atividade_Concluida;
        private GridView gridView_Atividade_Concluida;
        private GridColumn gridColumn32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        /// <summary>
        /// Requires a route step to be chosen before Salvar writes anything.
        /// </summary>
        private CALTARIXValidacao caltarixValidacao;
        private GridColumn gridColumn7;
        private DevExpress.XtraLayout.LayoutControlItem z;
        private DevExpress.XtraEditors.TextEdit textEdit_Prazo_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;

        /// <summary>
        /// Holds one item position record: the product, the change date, the position name, the
        /// user and the notes.
        /// </summary>
        public class clsPosicoesItem
        {
            /// <summary>
            /// Empty string until assigned, like the other text properties.
            /// </summary>
            public string Produto { get; set; } = string.Empty;
            /// <summary>
            /// DateTime.MinValue is the value before any date is assigned.
            /// </summary>
            public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
            public string Posicao_Nome { get; set; } = string.Empty;
            public string Usuario { get; set; } = string.Empty;
            public string Observacoes { get; set; } = string.Empty;

            /// <summary>
            /// Starts as an empty string.
            /// </summary>
            public string ID { get; set; } = string.Empty;
        }

    }

}
