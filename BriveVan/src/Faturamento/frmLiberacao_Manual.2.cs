/*
 * Lets a user release the items of one or more sales orders for invoicing by filling a released
 * quantity per item and saving it. Carregar must be called first: it stores the order ids, fills
 * the header and footer for a single order and loads the grid through Carregar_Itens. Each row's
 * released quantity raises a change event that recomputes the totals, and the checkboxes reload
 * the grid with different filters. Salvar, wired as the form's confirm action, writes the released
 * quantities and dispatch data in one transaction and closes the form with OK.
 */
using CALTARIX;
using CALTARIX.SPED;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas.Central_Informacoes.Pedido_Venda;
using BriveVan.Conversoes.SPED;
using BriveVan.Objetos;
using BriveVan._Util.DataBase.SQL;
using BriveVan._Util.Sistema;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BriveVan.Faturamento {
    public partial class frmLiberacao_Manual : DevExpress.XtraEditors.XtraForm {

        /// <summary>
        /// Grid row for one order item. Only Quantidade_Liberada raises PropertyChanged, so only
        /// edits to it refresh the totals.
        /// </summary>
        private class Item : INotifyPropertyChanged {
            public event PropertyChangedEventHandler PropertyChanged;
            private void NotifyPropertyChanged([CallerMemberName] string propertyName = "") {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            /// <summary>
            /// The initial values here are placeholders; Carregar_Itens sets every one of these
            /// properties from the query row.
            /// </summary>
            public int Seli_ID { get; set; } = int.MinValue;
            public string Seli_Orde { get; set; } = string.Empty;
            public string Pedido { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Codigo_Fabricante { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public string UN { get; set; } = string.Empty;
            public decimal Quantidade_Pendente { get; set; } = -1;
            public decimal Saldo_Fisico_Menos_Liberado { get; set; } = -1;
            private decimal myQuantidade_Liberada = -1;
            /// <summary>
            /// Selecionar and Limpar hold no data; they exist so the button columns of the same
            /// field names have a property to bind to.
            /// </summary>
            public int Selecionar { get; set; } = 0;
            public int Limpar { get; set; } = 0;

            public decimal Unitario { get; set; } = -1;

            /// <summary>
            /// Writes from the grid editor, the row buttons and the ribbon buttons all pass through
            /// this setter, so each of them triggers Atualizar_Somatorios once the subscription in
            /// Carregar_Itens is attached.
            /// </summary>
            public decimal Quantidade_Liberada
            {
                get => myQuantidade_Liberada;
                set
                {
                    myQuantidade_Liberada = value;
                    NotifyPropertyChanged();
                }
            }
            /// <summary>
            /// Computed on every read, so it always follows the current released quantity; for
            /// example 1.5 at a unit price of 10 gives 15.
            /// </summary>
            public decimal Total_Produto
            {
                get
                {
                    return Unitario * Quantidade_Liberada;
                }
            }
            public DateTime Data_Entrega { get; set; } = DateTime.MinValue;
            public bool Eh_Servico { get; set; } = false;
        }
        /// <summary>
        /// Replaced wholesale on each reload, so any quantities typed before a checkbox change are
        /// discarded.
        /// </summary>
        private List<Item> myItens;

        /// <summary>
        /// Set only by Carregar; the Shown handler, the info button, Carregar_Itens and Salvar all
        /// read it, so it must hold at least one id before the form is shown.
        /// </summary>
        private List<int> myListSelo_id;

        public frmLiberacao_Manual() {
            InitializeComponent();
            Inicializar_Componentes();
            Shown += (s, e) => {
                // The warning label starts hidden and is shown only for a single order whose items
                // already carry a quantity to invoice.
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                if (myListSelo_id.Count == 1) {
                    var conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    // Sums the stored to-invoice quantity over all items of the order, with ISNULL
                    // turning an order with no items into 0.
                    decimal tot_Itens = Convert.ToDecimal(conn.Pegar_Campo($@"
SELECT
	ISNULL(SUM(seli_qty_faturar), 0) AS Total
FROM Sell_Order_Iten
INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey
WHERE
     selo_id = {myListSelo_id[0]}")
                    );
                    conn.Fechar();

                    if (tot_Itens > 0) layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            };

            simpleButton_Info.Click += (s, e) => {
                var pv = new clsPedido_Venda(null);
                // Uses the first id only; the button sits in the header group, which Carregar
                // hides when more than one order is loaded.
                pv.ID = Convert.ToInt32(myListSelo_id[0]);
                var frmInfo_PV = new BriveVan.Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV();
                frmInfo_PV.Carregar(pv);
                frmInfo_PV.ShowDialog();
            };

            checkEdit_Exibir_Faturados.CheckedChanged += (s, e) => {
                // Setting Checked back to false below fires this handler again; the UNDO tag makes
                // that second call clear the tag and return, so the user is not asked twice and no
                // reload happens.
                if (checkEdit_Exibir_Faturados.Tag is string str) {
                    if (str == "UNDO") {
                        checkEdit_Exibir_Faturados.Tag = null;
                        return;
                    }
                }

                if (checkEdit_Exibir_Faturados.Checked) {
                    string aux_Mensagem = "Atenção! O uso indevido desta opção pode causar inconsistências na administração da carteira de pedidos, resultando em pedidos com saldo faturado superior à quantidade registrada. Deseja continuar com o uso desta opção?";
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(aux_Mensagem) == DialogResult.No) {
                        checkEdit_Exibir_Faturados.Tag = "UNDO";
                        checkEdit_Exibir_Faturados.Checked = false;
                        return;
                    }
                }

                // Reloads with the new filter between the busy-start and busy-end calls on the
                // grid.
                ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Itens);
                this.Carregar_Itens();
                ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Itens);
            };

            checkEdit_Exibir_Zerados.CheckedChanged += (s, e) => {
                ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Itens);
                this.Carregar_Itens();
                ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Itens);
            };

            repositoryItemButtonEdit_Selecionar.ButtonClick += (s, e) => {
                // Copies the focused row's pending quantity into its released quantity.
                decimal aux_Quantidade_Pendente = Convert.ToDecimal(
                        gridView_Itens.GetFocusedRowCellValue("Quantidade_Pendente")
                        );
                gridView_Itens.SetFocusedRowCellValue("Quantidade_Liberada", aux_Quantidade_Pendente);
                // RefreshData redraws dependent cells such as Total_Produto, which raises no
                // change event of its own.
                this.gridView_Itens.RefreshData();
            };
            repositoryItemButtonEdit_Limpar.ButtonClick += (s, e) => {
                gridView_Itens.SetFocusedRowCellValue("Quantidade_Liberada", 0);
                this.gridView_Itens.RefreshData();
            };

            barButtonItem_Selecionar.ItemClick += (s, e) => {
                // Loops over the whole list, not the grid view, so rows hidden by the auto filter
                // or search panel are filled as well.
                foreach (Item item in myItens) {
                    item.Quantidade_Liberada = item.Quantidade_Pendente;
                }
                gridView_Itens.RefreshData();
            };

            barButtonItem_Limpar.ItemClick += (s, e) => {
                // Like the fill button, this zeroes every loaded item, including filtered-out
                // rows.
                foreach (Item item in myItens) {
                    item.Quantidade_Liberada = 0;
                }
                gridView_Itens.RefreshData();
            };
        }

        private void Inicializar_Componentes() {
            // Registers Salvar as the confirm action of the form's buttons; the next line relabels
            // that button.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Parametros_Submenu, Salvar);
            ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Text = "Liberar";

            var atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = true,
            };
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Itens, atributos);
            // Only the released quantity and the two button columns accept input; every other
            // column stays read-only.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(
                this.gridView_Itens, new string[] { "Quantidade_Liberada", "Selecionar", "Limpar" });
            this.gridView_Itens.Columns["Selecionar"].OptionsFilter.AllowFilter = false;
            this.gridView_Itens.Columns["Selecionar"].OptionsFilter.AllowAutoFilter = false;
            this.gridView_Itens.Columns["Selecionar"].OptionsFilter.AllowInHeaderSearch = DevExpress.Utils.DefaultBoolean.False;
            this.gridView_Itens.Columns["Limpar"].OptionsFilter.AllowFilter = false;
            this.gridView_Itens.Columns["Limpar"].OptionsFilter.AllowAutoFilter = false;
            this.gridView_Itens.Columns["Seli_Orde"].OptionsFilter.AllowFilter = false;
            this.gridView_Itens.Columns["Seli_Orde"].OptionsFilter.AllowAutoFilter = false;
            // Sorting is turned off for the grid as a whole.
            this.gridView_Itens.OptionsCustomization.AllowSort = false;

            // Quantity takes whole numbers and the two weights take two decimals; these are the
            // values Salvar writes back for a single order.
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Quantidade, true, "N0");
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Peso_Liquido, true, "#,###,###,##0.00");
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Peso_Bruto, true, "#,###,###,##0.00");
        }

        public void Carregar(List<int> listSelo_id) {
            myListSelo_id = listSelo_id;

            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Buscar dados do pedido.
                Stored_Procedure sp = new Stored_Procedure("sp_frmLiberacao_Manual_Carregar_Cabecalho");
                // All ids travel as one comma-separated string, for example 12,15,20.
                sp.Adicionar_Parametro("@selo_id_in", SqlDbType.VarChar, string.Join(",", listSelo_id), false);
                objConexao.Carregar_Stored_Procedure(sp);
                // For one order the first row fills header and footer and the Pedido column is
                // hidden, since every row belongs to the same order.
                if (listSelo_id.Count == 1) {
                    DataRow row = sp.Retorno_DataSet.Tables[0].Rows[0];
                    textEdit_Pedido.Text = row["selo_docu_numb"].ToString();
                    textEdit_Cliente.Text = row["cust_alia"].ToString();
                    textEdit_Emissao.Text = Convert.ToDateTime(row["selo_regi_date"]).ToString("dd/MM/yyyy");
                    textEdit_Movimento.Text = $"{row["moty_code"]} - {row["moty_desc"]}";
                    textEdit_Marca.Text = row["selo_carr_marc"].ToString();
                    textEdit_Especie.Text = row["selo_carr_espe"].ToString();
                    textEdit_Quantidade.Text = row["selo_carr_qty"].ToString();
                    textEdit_Numeros.Text = row["selo_carr_nume"].ToString();
                    textEdit_Peso_Liquido.Text = row["selo_carr_peso_liqu"].ToString();
                    textEdit_Peso_Bruto.Text = row["selo_carr_peso_brut"].ToString();
                    gridColumn_Pedido.Visible = false;
                } else {
                    // For several orders the header and footer groups are hidden; Salvar checks
                    // the footer's visibility before it writes dispatch data.
                    layoutControlGroup_Cabecalho.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroup_Rodape.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    gridColumn_Pedido.Visible = true;
                    gridColumn_Pedido.VisibleIndex = 0;
                    this.Text = $"{this.Text} - Liberaçao Múltipla: {listSelo_id.Count} pedidos.";
                }

                // Itens do pedido.
                this.Carregar_Itens(objConexao);
            } catch (Exception ex) {
                caltarixErro objCALTARIXErro = new caltarixErro();
                objCALTARIXErro.CALTARIX_Processar_Erro(ex, this);
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Loads the items of every stored order id, filtered by the two checkboxes. It opens its
        /// own connection only when none is given and closes only one it opened itself.
        /// </summary>
        private void Carregar_Itens(ConexaoSqlClient objConexao = null) {
            bool aux_Fechar_Conexao = false;
            try {
                if (objConexao == null) {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    aux_Fechar_Conexao = true;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_frmLiberacao_Manual_Carregar_Itens");
                sp.Adicionar_Parametro("@selo_id_in", SqlDbType.VarChar, string.Join(",", myListSelo_id), false);
                // Both checkbox states go to the procedure as bit flags, so the server decides
                // which rows come back.
                sp.Adicionar_Parametro("@exibir_sem_pendencias", SqlDbType.Bit, this.checkEdit_Exibir_Faturados.Checked, false);
                sp.Adicionar_Parametro("@exibir_unitario_zerado", SqlDbType.Bit, this.checkEdit_Exibir_Zerados.Checked, false);
                objConexao.Carregar_Stored_Procedure(sp);

                myItens = new List<Item>();
                DataTable dtbl_Itens = sp.Retorno_DataSet.Tables[0];
                foreach (DataRow row in dtbl_Itens.Rows) {
                    decimal dc_Saldo_Fisico_Menos_Liberado = 0;
                    // Services keep a balance of 0; for products the balance is physical stock
                    // minus what is already released, floored at zero, for example 10 - 12 = -2
                    // stored as 0.
                    if (!Convert.ToBoolean(row["prod_service"])) {
                        dc_Saldo_Fisico_Menos_Liberado =
                            Convert.ToDecimal(row["Saldo_Fisico"])
                            - Convert.ToDecimal(row["Saldo_Ja_Liberado"]);
                        if (dc_Saldo_Fisico_Menos_Liberado < 0) dc_Saldo_Fisico_Menos_Liberado = 0;
                    }
                    // Quantidade_Liberada starts equal to the pending quantity, so each item opens
                    // fully filled. The object initializer runs before the handler is attached, so
                    // these assignments trigger no totals update.
                    var item = new Item() {
                        Seli_ID = Convert.ToInt32(row["seli_id"]),
                        Pedido = row["selo_docu_numb"].ToString(),
                        Seli_Orde = row["seli_orde"].ToString(),
                        Eh_Servico = Convert.ToBoolean(row["prod_service"]),
                        Codigo = row["seli_prod_bar__code"].ToString(),
                        Codigo_Fabricante = row["prod_codigo_fabricante"].ToString(),
                        Descricao = row["seli_prod_desc"].ToString(),
                        UN = row["seli_prod_unit"].ToString(),
                        Quantidade_Pendente = Convert.ToDecimal(row["Pendente"]),
                        Saldo_Fisico_Menos_Liberado = dc_Saldo_Fisico_Menos_Liberado,
                        Quantidade_Liberada = Convert.ToDecimal(row["Pendente"]),
                        Unitario = Convert.ToDecimal(row["seli_unit_pric"]),
                        Data_Entrega = Convert.ToDateTime(row["seli_deli_date"]),
                    };

                    item.PropertyChanged += (s, e) => this.Atualizar_Somatorios();

                    myItens.Add(item);
                }
                // After binding, the totals are computed once explicitly, since loading raised no
                // change events.
                this.gridControl_Itens.DataSource = myItens;
                this.gridControl_Itens.RefreshDataSource();
                this.Atualizar_Somatorios();
            } catch (Exception ex) {
                caltarixErro objCALTARIXErro = new caltarixErro();
                objCALTARIXErro.CALTARIX_Processar_Erro(ex, this);
            } finally {
                if (aux_Fechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Counts and sums only rows with a positive released quantity; rows at zero or below add
        /// nothing. For example rows of 2 × 5.00, 0 and 1.5 × 10.00 give 2 items, 3.500 and 25.00.
        /// </summary>
        private void Atualizar_Somatorios() {
            int int_Contagem = 0;
            decimal dc_Total_Qtde = 0;
            decimal dc_Total_Valor = 0;
            foreach (Item row in this.myItens) {
                if (row.Quantidade_Liberada > 0) {
                    int_Contagem++;
                    dc_Total_Qtde += row.Quantidade_Liberada;
                    dc_Total_Valor += row.Total_Produto;
                }
            }
            this.textEdit_Total_Itens.Text = int_Contagem.ToString();
            this.textEdit_Total_Qtde.Text = dc_Total_Qtde.ToString("N3");
            this.textEdit_Total_Produtos.Text = dc_Total_Valor.ToString("#,###,###,##0.00####");
        }

        private void Salvar() {

            // Stops at the first row that would be written; if none exists the user is warned and
            // nothing is opened.
            bool bool_Pode_Salvar = false;
            foreach (Item item in myItens) {
                if (item.Quantidade_Liberada > 0) {
                    bool_Pode_Salvar = true;
                    break;
                } else {
                    // Aceita quantidade liberada negativa somente quando o saldo pendente também é negativo.
                    if (item.Quantidade_Pendente < 0 && item.Quantidade_Liberada < 0) {
                        bool_Pode_Salvar = true;
                        break;
                    }
                }
            }

            if (!bool_Pode_Salvar) {
                Util.Mensagem.Exibir_Aviso("Nenhum item foi preenchido para liberação.");
                return;
            }

            ConexaoSqlClient objConexao = null;
            try {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The permission check runs only when this parameter's value is "1"; any other
                // value skips it.
                var parametro = clsParametro.Pegar(objConexao, "RELEASE_SELO_VALIDATE", "");
                if (parametro.Valor == "1") {
                    string nomePV, idsPV;
                    // For one order the check receives the document number and its id; for several
                    // it receives a count label and the joined ids.
                    if (myListSelo_id.Count == 1) {
                        nomePV = textEdit_Pedido.Text;
                        idsPV = myListSelo_id[0].ToString();
                    } else {
                        nomePV = $"VÁRIOS: {myListSelo_id.Count}";
                        idsPV = string.Join(",", myListSelo_id);
                    }

                    var restricoes = new _Util.Seguranca.clsRestricoes();
                    restricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico,
                                         "DRTV_FAT_PERMITE_LIBERAR_PV");
                    // When validation fails the method returns before any transaction is started,
                    // and the finally block still closes the connection.
                    if (!restricoes.Validar(nomePV, idsPV, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()")) {
                        return;
                    }
                    restricoes = null;
                }

                // Item updates and the order update below share this transaction, so a failure in
                // any of them rolls back all of them.
                objConexao.Transacao_Begin();
                foreach (Item row in myItens) {
                    // Only rows with a positive quantity, or a negative quantity on a negative
                    // pending balance, are written. Each written row gets the
                    // same value in both the checked and the to-invoice columns.
                    if (row.Quantidade_Liberada > 0 || (row.Quantidade_Pendente < 0 && row.Quantidade_Liberada < 0)) {
                        // Rows left at zero are not written, so their stored quantities stay as
                        // they were.
                        SQLEdit sql_Edit = new SQLEdit();
                        sql_Edit.Edit("Sell_Order_Iten", $"WHERE seli_id = {row.Seli_ID}", SQLEdit.eType.Update);
                        sql_Edit.Fd("seli_qty_conferido", row.Quantidade_Liberada, SQLEdit.eSQLEdit_DataType.Valor);
                        sql_Edit.Fd("seli_qty_faturar", row.Quantidade_Liberada, SQLEdit.eSQLEdit_DataType.Valor);
                        sql_Edit.CreateSQL();
                        objConexao.Executar_Sql(sql_Edit.SQL);
                    }
                }
                // Dispatch fields are written only for a single order whose footer is visible,
                // because Carregar hides the footer when several orders are loaded.
                if (myListSelo_id.Count == 1 &&
                    layoutControlGroup_Rodape.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always) {
                    SQLEdit sql_Edit = new SQLEdit();
                    sql_Edit.Edit("Sell_Order", $"WHERE selo_id = '{myListSelo_id[0]}'", SQLEdit.eType.Update);
                    sql_Edit.Fd("selo_carr_qty", Convert.ToDecimal(this.textEdit_Quantidade.EditValue), SQLEdit.eSQLEdit_DataType.Valor);
                    sql_Edit.Fd("selo_carr_espe", this.textEdit_Especie.Text, SQLEdit.eSQLEdit_DataType.Texto);
                    sql_Edit.Fd("selo_carr_marc", this.textEdit_Marca.Text, SQLEdit.eSQLEdit_DataType.Texto);
                    sql_Edit.Fd("selo_carr_nume", this.textEdit_Numeros.Text, SQLEdit.eSQLEdit_DataType.Texto);
                    sql_Edit.Fd("selo_carr_peso_brut", Convert.ToDecimal(this.textEdit_Peso_Bruto.EditValue), SQLEdit.eSQLEdit_DataType.Valor);
                    sql_Edit.Fd("selo_carr_peso_liqu", Convert.ToDecimal(this.textEdit_Peso_Liquido.EditValue), SQLEdit.eSQLEdit_DataType.Valor);
                    sql_Edit.CreateSQL();
                    objConexao.Executar_Sql(sql_Edit.SQL);
                }
                // The result is set and the form closed only after the commit succeeds; on an
                // exception the form stays open.
                objConexao.Transacao_Commit(false);

                this.DialogResult = DialogResult.OK;
                this.Close();
            } catch (Exception ex) {
                // Rolls back only when a transaction is still open on a live connection, so an
                // error raised before Transacao_Begin skips the rollback.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao) {
                    objConexao.Transacao_Rollback();
                }
                Util.Erros.Processar_Erro(ex, null);
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
    }
}
