/*
 * Adds and removes pallet lines on one sales order, named by ID, and keeps that order's stored
 * total in step with its lines. The caller sets ID and then calls Carregar, which fills the order
 * number, the client name and the item grid. The Load handler locks the product filter to one
 * preset product. Adicionar inserts an item, reserves its stock and raises the order total in one
 * transaction. Remover deletes the focused item, cancels its reservation and lowers the total by
 * the same quantity × price formula. After either change the grid is reloaded from a stored
 * procedure.
 */
using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas.Filtros;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Especifico.Calvorio.Pedido_Venda {
    public partial class frmPaletes_Pedido_Venda : XtraForm {
        /// <summary>
        /// Key of the sales order being edited. It must hold a GUID string before Carregar or any
        /// button runs, because Carregar_Itens_Pedido_Grid calls Guid.Parse on it and the empty
        /// default would throw.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public frmPaletes_Pedido_Venda() {
            InitializeComponent();

            Inicializar_Componentes();
        }

        /// <summary>
        /// Wires the buttons and validation after InitializeComponent has created the controls;
        /// reversing the two calls in the constructor would hit null fields.
        /// </summary>
        private void Inicializar_Componentes() {
            // Passes Fechar as the cancel action, so the shared close behaviour ends the form with
            // DialogResult.Cancel.
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Desistencia.Fechar, Fechar);

            ExtGridView.GridView_Atributos obj_Atributos = new ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens_Pedido, obj_Atributos);

            // Only the quantity editor is registered, so the check in SimpleButton_Adicionar_Click
            // gates saving on that one field.
            caltarixValidacao.CALTARIX_Adicionar_Controle(evranoTextEdit_Quantidade);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            uscFiltro_Produto_Persistencia_Simples_Produto.Controle_Persistencia_Simples.Carregou += Controle_Persistencia_Simples_Carregou;

            simpleButton_Adicionar.Image = Icones_16.Adicionar;
            simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;

            simpleButton_Remover.Image = Icones_16.Remover;
            simpleButton_Remover.Click += SimpleButton_Remover_Click;
        }

        /// <summary>
        /// Reloads the grid even when Excluir_Item_Pedido returned early with a warning, so the
        /// grid is refreshed on every click.
        /// </summary>
        private void SimpleButton_Remover_Click(object sender, EventArgs e) {
            Excluir_Item_Pedido();

            gridControl_Itens_Pedido.DataSource = Carregar_Itens_Pedido_Grid(ID);
        }

        private void SimpleButton_Adicionar_Click(object sender, EventArgs e) {
            // Nothing is written unless validation of the registered quantity control returns
            // true.
            if (caltarixValidacao.CALTARIX_Executar_Validacao()) {
                Salvar_Pedido();

                gridControl_Itens_Pedido.DataSource = Carregar_Itens_Pedido_Grid(ID);
            }
        }

        private void Controle_Persistencia_Simples_Carregou(object sender, EventArgs e) {
        }

        /// <summary>
        /// Opens its own connection only to load the fixed product. Inserir_Item later reads
        /// uscFiltro_Produto_Persistencia_Simples_Produto.Produto.Pkey, so adding items relies on
        /// this handler having run first.
        /// </summary>
        private void FrmControle_Paletes_Lancamento_Load(object sender, EventArgs e) {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsProduto obj_Produto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao) {
                Pkey = "##00000000000018"
            };
            obj_Produto.Carregar();

            uscFiltro_Produto_Persistencia_Simples_Produto.Produto = obj_Produto;
            // Disabling the filter keeps the user from picking any other product for new lines.
            uscFiltro_Produto_Persistencia_Simples_Produto.Enabled = false;

            objConexao.Fechar();
        }

        /// <summary>
        /// Runs three checks before touching the database: a focused row exists, its trimmed
        /// product code equals "000018", and the user confirms. Any failed check returns without
        /// changes.
        /// </summary>
        private void Excluir_Item_Pedido() {
            // GetFocusedRowCellValue gives null when no row has focus, for example when the grid
            // is empty.
            if (gridView_Itens_Pedido.GetFocusedRowCellValue("seli_pkey") == null) {
                Util.Mensagem.Exibir_Aviso("Nenhum Registro Selecionado!");
                return;
            }

            string item_cod = gridView_Itens_Pedido.GetFocusedRowCellValue("seli_prod_bar__code").ToString();
            if (item_cod.Trim() != "000018") {
                Util.Mensagem.Exibir_Aviso("Só é permitido remover o item Pallet");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Confirme a exclusão do item{"?"}") == DialogResult.No)
                return;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            decimal dPreco_Palete = Convert.ToDecimal(clsParametro.Pegar(objConexao, "CALVORIO_VALOR_PALETE").Valor);
            // The quantity is negated so the shared Atualiza_Pedido subtracts from the total. For
            // example, seli_qty 3 at unit price 150 gives -3 × 150 = -450 added to selo_valu.
            decimal dQuantidade = (decimal)-1 * Convert.ToDecimal(gridView_Itens_Pedido.GetFocusedRowCellValue("seli_qty").ToString());

            decimal dValor_Item = Convert.ToDecimal(gridView_Itens_Pedido.GetFocusedRowCellValue("seli_unit_pric") ?? dPreco_Palete);

            // Removing the row and adjusting the total share one transaction, so a failure in
            // either rolls back both.
            objConexao.Transacao_Begin();
            try {
                Remover_Item(objConexao, gridView_Itens_Pedido.GetFocusedRowCellValue("seli_pkey").ToString());
                // The amount is quantity × the unit price stored on the row (the current
                // CALVORIO_VALOR_PALETE when the grid holds no price), so the subtraction matches
                // the original addition even if that setting has changed since.
                Atualiza_Pedido(objConexao, ID, dQuantidade * dValor_Item);
                objConexao.Transacao_Commit();
            } catch (Exception ex) {
                objConexao.Transacao_Rollback();
                throw ex;
            }
            objConexao.Fechar();

            // Clears the entry fields only after a successful commit; a thrown exception skips
            // this.
            textEdit_Observacao_Item.Text = "";
            evranoTextEdit_Quantidade.Valor = 0;
        }

        /// <summary>
        /// Mirror of Excluir_Item_Pedido. It reads the current pallet price setting and inserts an
        /// item at that price, then raises the order total by quantity × price in the same
        /// transaction.
        /// </summary>
        private void Salvar_Pedido() {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            decimal dPreco_Palete = Convert.ToDecimal(clsParametro.Pegar(objConexao, "CALVORIO_VALOR_PALETE").Valor);
            decimal dQuantidade = evranoTextEdit_Quantidade.Valor;

            // The item's price and the amount added to the total come from the same value, so a
            // later removal that reads seli_unit_pric subtracts exactly what was added here.
            decimal dValor_Item = dPreco_Palete;

            objConexao.Transacao_Begin();
            try {
                Inserir_Item(objConexao, ID, dQuantidade, dPreco_Palete);
                Atualiza_Pedido(objConexao, ID, dQuantidade * dValor_Item);
                objConexao.Transacao_Commit();
            } catch (Exception ex) {
                objConexao.Transacao_Rollback();
                throw ex;
            }
            objConexao.Fechar();

            textEdit_Observacao_Item.Text = "";
            evranoTextEdit_Quantidade.Valor = 0;
        }

        /// <summary>
        /// Builds one Sell_Order_Iten insert from the reloaded product and the form fields, then
        /// reserves the quantity in a fixed stock location. Every other column gets a fixed
        /// default.
        /// </summary>
        private void Inserir_Item(ConexaoSqlClient objConexao, string IDPedido, decimal dQuantidade, decimal dPreco_Palete) {
            // The key is generated on the client so the same value can be written to seli_pkey and
            // then used to build the clsPedido_Venda_Item passed to Empenhar.
            Guid sPkey_Item = Guid.NewGuid();

            // Reloads the product on the transaction's connection to get its code, description,
            // alias and unit for the denormalised columns below.
            clsProduto obj_Produto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao) {
                Pkey = uscFiltro_Produto_Persistencia_Simples_Produto.Produto.Pkey.ToString()
            };
            obj_Produto.Carregar();

            SQLEdit objSql = new SQLEdit();
            objSql.AddNew("Sell_Order_Iten", SQLEdit.eType.Insert);
            objSql.Fd("seli_pkey", sPkey_Item.ToString());
            objSql.Fd("seli_selo_fkey", IDPedido);
            objSql.Fd("seli_prod_fkey", obj_Produto.Pkey);
            objSql.Fd("seli_orde", 10, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_qty", dQuantidade, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_comprimento", (double)0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_largura", (double)0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_qty_total", dQuantidade, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_qty_faturar", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_qty_faturado", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_orig_pric", dPreco_Palete, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_prod_bar__code", obj_Produto.Codigo);
            objSql.Fd("seli_unit_pric", dPreco_Palete, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_perc_ipi", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_prod_desc", obj_Produto.Descricao);
            objSql.Fd("seli_prod_alia", obj_Produto.Apelido);
            objSql.Fd("seli_prod_unit", obj_Produto.Unidade_Medida.ID);
            objSql.Fd("seli_prod_trib_situ", "41");
            objSql.Fd("seli_prod_sell_price", (decimal)dPreco_Palete, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_deli_date", Util.Logon.Pegar_Data_Hora_Servidor(), SQLEdit.eSQLEdit_DataType.Type_DateTime);
            objSql.Fd("seli_pric_list", "1");
            objSql.Fd("seli_memo", textEdit_Observacao_Item.Text);
            objSql.Fd("seli_perc_acce", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_qty_conferido", (double)0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_sell1_comi", (double)0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_sell2_comi", (double)0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_perc_icms", (double)0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_perc_icms_base", (double)100, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_prod_desc_tecn", "");
            objSql.Fd("seli_fator_liquidez", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_comi_base_perc", (double)100, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_prod_trib_situ_a", "");
            objSql.Fd("seli_preco_moeda_estrangeira", (double)0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_cotacao_moeda", (double)0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_acompanhamento", "");
            objSql.Fd("seli_almx_fkey", "11111111-1111-1111-1111-111111111111");
            objSql.Fd("seli_prod_desc_tecn_en", "");
            objSql.Fd("seli_prod_buy__pric", (decimal)dPreco_Palete, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_custo_medio", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_perc_iva", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_icms_valor_base_st", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_icms_valor_st", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_qty_cancelado", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_num_item_pc", "");
            objSql.Fd("seli_criticidade", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_comi_base_perc_v2", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_entrega_fabrica", DateTime.Now, SQLEdit.eSQLEdit_DataType.Type_DateTime);
            objSql.Fd("seli_perc_desconto_rateado", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_ambiente_ordem", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_cust_nao_contribuinte", 1, SQLEdit.eSQLEdit_DataType.Type_Boolean);
            objSql.Fd("seli_cust_stat", "SP");
            objSql.Fd("seli_explosao_pai_qtde", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.Fd("seli_sell_2_participacao_perc", 0, SQLEdit.eSQLEdit_DataType.Type_Numeric);
            objSql.CreateSQL();
            objConexao.Executar_Sql(objSql.SQL);

            // This item object is only given the key of the row just inserted, so the insert must
            // execute before Empenhar is called.
            clsPedido_Venda_Item obj_Pedido_Item = new clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao) {
                Pkey = sPkey_Item.ToString()
            };

            clsAlmoxarifado obj_Almoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao) {
                Pkey = "11111111-1111-1111-1111-111111111111"
            };
            obj_Almoxarifado.Carregar();

            obj_Almoxarifado.Empenhar(obj_Produto, dQuantidade, obj_Pedido_Item);
        }

        /// <summary>
        /// Adds a signed amount to selo_valu of one order. Positive values come from Salvar_Pedido
        /// and negative ones from Excluir_Item_Pedido.
        /// </summary>
        private void Atualiza_Pedido(ConexaoSqlClient objConexao, string sId, decimal dValor_Total_item) {
            System.Text.StringBuilder objSql = new System.Text.StringBuilder();
            // decimal.ToString follows the current culture, so a value such as 301,50 becomes
            // 301.50 for the SQL literal. A negative value yields "selo_valu+-450", which SQL
            // evaluates as a subtraction.
            objSql.Append(string.Format("update Sell_Order set selo_valu=(selo_valu+{0}) where selo_pkey='{1}'", dValor_Total_item.ToString().Replace(",", "."), (sId ?? string.Empty).Replace("'", "''")));
            objConexao.Executar_Sql(objSql.ToString());
        }

        /// <summary>
        /// Loads the item before deleting it, because Cancelar_Empenho needs its Produto and the
        /// item itself. The reservation is cancelled in the same fixed stock location Inserir_Item
        /// used.
        /// </summary>
        private void Remover_Item(ConexaoSqlClient objConexao, string sId_Item) {
            clsPedido_Venda_Item objItem = new clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao);
            objItem.Pkey = sId_Item;
            objItem.Carregar();

            clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
            
            objAlmoxarifado.Pkey = "11111111-1111-1111-1111-111111111111";
            objAlmoxarifado.Carregar();

            objAlmoxarifado.Cancelar_Empenho(objAlmoxarifado, objItem.Produto, objItem);

            System.Text.StringBuilder objSql = new System.Text.StringBuilder();
            // The row is deleted only after the reservation is cancelled, while the item still
            // exists.
            objSql.Append(string.Format("delete from Sell_Order_Iten where seli_pkey='{0}'", (sId_Item ?? string.Empty).Replace("'", "''")));
            objConexao.Executar_Sql(objSql.ToString());
        }

        /// <summary>
        /// Runs the stored procedure with the order key as a uniqueidentifier and returns the first
        /// table of the result set. Errors from the call are converted by Traduzir_Erro before
        /// being rethrown.
        /// </summary>
        private DataTable Carregar_Itens_Pedido_Grid(string sSelo_Pkey) {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_frmPaletes_Pedido_Venda_Itens");
            objStored_Procedure.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sSelo_Pkey));
            try {
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_SP);
            } catch (Exception ex) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            objConexao.Fechar();
            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Public entry point after ID is set. It loads the order header into the read-only number
        /// and client boxes, then fills the grid. The work indicator started by Iniciar is only
        /// ended at the end, so an exception along the way leaves it running.
        /// </summary>
        public void Carregar() {
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsPedido_Venda obj_Pedido = new clsPedido_Venda(Util.Sessao.Sessao_Atual, objConexao) {
                Pkey = ID
            };
            obj_Pedido.Carregar();

            textEdit_Numero.Text = obj_Pedido.Numero;
            textEdit_Cliente.Text = obj_Pedido.Cliente.Razao_Social;

            gridControl_Itens_Pedido.DataSource = Carregar_Itens_Pedido_Grid(ID);

            objConexao.Fechar();
            objConexao = null;
            // Runs the same validation call used at start-up again after the fields are filled.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Cancel result on every close path through this method, whatever was added or removed
        /// before.
        /// </summary>
        private void Fechar() {
            DialogResult = DialogResult.Cancel;

            Close();
        }
    }
}
