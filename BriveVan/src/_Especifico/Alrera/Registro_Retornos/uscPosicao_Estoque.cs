/*
 * Lists the stock of one fixed storehouse, lets the user edit a product's location in the grid,
 * and resets a product's physical balance to a quantity the user types. The constructor builds the
 * UI and then wires the events. A double-click or the balance button loads the focused product.
 * The new-cut button gets a product from UtilGerador.Novo. Both paths end in Movimentar, which
 * posts stock movements in one transaction and reloads the grid through Carregar. Carregar reads
 * the storehouse from the filter, so Inicializar_Componentes must run first. Each operation opens
 * and closes its own connection.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Especifico.Alrera.Registro_Retornos
{
    public partial class uscPosicao_Estoque: XtraUserControl
    {
        /// <summary>
        /// Movement type keys loaded in Movimentar. The exit type clears a positive balance. The
        /// entry type clears a negative balance and also posts the typed quantity.
        /// </summary>
        string myMoty_Saida = "010008", myMoty_Entrada = "010007";
        public uscPosicao_Estoque()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // A double-click reuses the balance handler with null event args, which that handler
            // never reads.
            gridView_Estoque.DoubleClick += (s, e) => {
                BarButtonItem_Saldo_ItemClick(s,null);
            };

            // Writes inline edits back to the Product row. It returns early when no row is focused
            // or the row's key is blank.
            gridView_Estoque.CellValueChanged += (s, e) => {
                if (gridView_Estoque.FocusedRowHandle < 0) return;
                string myPkey = gridView_Estoque.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                if (myPkey.IsNullOrWhiteSpace()) return;

                ConexaoSqlClient myConexao = null;
                try
                {
                    myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    SQLEdit mySQLEdit = new SQLEdit();
                    // Single quotes in the key are doubled so it stays one SQL literal; for
                    // example, a'b becomes 'a''b'.
                    mySQLEdit.Edit("Product", "WHERE prod_pkey = '" + myPkey.Replace("'", "''") + "'", SQLEdit.eType.Edit);
                    // Only prod_localizacao is added to the update. It is also the only column
                    // marked editable in Inicializar_Componentes.
                    if(e.Column.FieldName == "prod_localizacao") mySQLEdit.Fd("prod_localizacao", e.Value.ToString(), SQLEdit.eSQLEdit_DataType._Texto);
                    mySQLEdit.CreateSQL();

                    myConexao.Executar_Sql(mySQLEdit.SQL);
                    myConexao.Fechar();
                }
                catch (Exception ex)
                {
                    // The connection is closed only if it is still open, because the exception may
                    // come after Fechar or before the connection was created.
                    if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
                    Util.Erros.Processar_Erro(ex);
                }
            };

            // The grid's busy state wraps the reload so it is shown while the stored procedure
            // runs.
            barButtonItem_Atualizar.ItemClick += (s, e) => {
                gridControl_Estoque.CALTARIX_Trabalho_Iniciar();
                Carregar();
                gridControl_Estoque.CALTARIX_Trabalho_Descansar();
            };

            barButtonItem_Saldo.ItemClick += BarButtonItem_Saldo_ItemClick;

            barButtonItem_Novo.ItemClick += (s, e) => {
                Novo_Corte();
            };
        }

        /// <summary>
        /// A negative FocusedRowHandle means no data row is focused, so nothing happens. The
        /// product is loaded by its prod_pkey and this connection is closed before Movimentar opens
        /// its own.
        /// </summary>
        private void BarButtonItem_Saldo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Estoque.FocusedRowHandle < 0) return;
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsProduto myProduto = new clsProduto(Util.Sessao.Sessao_Atual, myConexao) { 
                Pkey = gridView_Estoque.GetFocusedRowCellValue("prod_pkey").ToString() 
            };
            myProduto.Carregar();
            myConexao.Fechar();
            Movimentar(myProduto);
        }

        /// <summary>
        /// Sets up the grid as editable, with only prod_localizacao writable. The storehouse filter
        /// is locked to one record loaded by a fixed key. The "all" option and the control itself
        /// are disabled, so Carregar always queries that storehouse.
        /// </summary>
        void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            gridView_Estoque.CALTARIX_Ajustar_UI(myAtributos);
            gridView_Estoque.CALTARIX_Definir_Campos_Editaveis("prod_localizacao");

            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsAlmoxarifado myAlmx_Padrao = new clsAlmoxarifado(null, myConexao) { Pkey = "22222222-2222-2222-2222-222222222222" };
            myAlmx_Padrao.Carregar();

            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(myConexao);
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = myAlmx_Padrao;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.Enabled = false;
            myConexao.Fechar();
        }

        /// <summary>
        /// Runs the load procedure for the filter's storehouse and binds its first table to the
        /// grid, replacing the previous rows. The connection can be closed before binding because
        /// the rows are already in the DataSet. Guid.Parse throws if the storehouse key is not in
        /// GUID format.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure mySP = new Stored_Procedure("sp_ALRERA_uscPosicao_Estoque_Carregar");
            mySP.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.Pkey));
            myConexao.Carregar_Stored_Procedure(mySP);
            myConexao.Fechar();

            gridControl_Estoque.DataSource = mySP.Retorno_DataSet.Tables[0];
        }

        void Novo_Corte()
        {
            DateTime myData;
            // Novo returns null when no product is produced; in that case nothing is posted, and
            // the out date is not used here.
            clsProduto myProduto = UtilGerador.Novo(out myData);
            if (myProduto != null) Movimentar(myProduto);
        }

        /// <summary>
        /// Sets the product's physical balance to the number the user enters. Nothing is posted
        /// unless the number dialog returns true.
        /// </summary>
        void Movimentar(clsProduto produto)
        {
            decimal myNumero = 0;
            CALTARIXFormularios myCALTARIXFormularios = new CALTARIXFormularios();
            if (myCALTARIXFormularios.CALTARIX_Exibir_Janela_Numero(produto.Codigo + "-" + produto.Descricao, ref myNumero, false, true))
            {
                Util.Trabalho.Iniciar(true);
                ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsAlmoxarifado myAlmox = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, myConexao);
                myAlmox.Pkey = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.Pkey;

                try
                {
                    myAlmox.Carregar();

                    // The balance is read inside the try, so an error here is processed and
                    // Descansar is called.
                    decimal mySaldo = myAlmox.Pegar_Saldo_Físico(produto);

                    clsTipo_Movimento myTipo_Saida = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, myConexao);
                    myTipo_Saida.Pkey = myMoty_Saida;
                    myTipo_Saida.Carregar();

                    clsTipo_Movimento myTipo_Entrada = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, myConexao);
                    myTipo_Entrada.Pkey = myMoty_Entrada;
                    myTipo_Entrada.Carregar();

                    clsEstoque myEstoque = new clsEstoque(Util.Sessao.Sessao_Atual, myConexao);

                    // Server time, so all movements of this call carry the same timestamp.
                    DateTime myDataHora = myConexao.Pegar_Data_Servidor();

                    // The transaction starts only after the lookups, so every movement posted
                    // below commits or rolls back together.
                    myConexao.Transacao_Begin();
                    string myID = Util.Sessao.Sessao_Atual.ID ?? "";
                    string myHistorioco_Padrao = "GERADO ATRAVÉS DA FERRAMENTA: REGISTRO DE RETORNOS DE CORTES E SOBRAS";

                    clsKardex myKardex;
                    // The current balance is first brought to zero. For example, balance 12.5 and
                    // typed 8: an exit of 12.5, then an entry of 8, leaving 8. Balance -3 and
                    // typed 5: an entry of 3, then an entry of 5. Balance 0: only the entry of the
                    // typed number.
                    if (mySaldo > 0)
                    {
                        myEstoque.Movimentar(false, myDataHora, myTipo_Saida, myAlmox, produto, myID, mySaldo, 0, myHistorioco_Padrao,
                            default, out myKardex);
                    }
                    else if (mySaldo < 0)
                    {
                        myEstoque.Movimentar(false, myDataHora, myTipo_Entrada, myAlmox, produto, myID, -mySaldo, 0, myHistorioco_Padrao,
                            default, out myKardex);
                    }

                    myEstoque.Movimentar(false, myDataHora, myTipo_Entrada, myAlmox, produto, myID, myNumero, 0, myHistorioco_Padrao,
                        default, out myKardex);

                    // The global busy state ends before the reload, which uses the grid's own busy
                    // indicator.
                    myConexao.Transacao_Commit(false);
                    Util.Trabalho.Descansar();

                    gridControl_Estoque.CALTARIX_Trabalho_Iniciar();
                    Carregar();
                    gridControl_Estoque.CALTARIX_Trabalho_Descansar();
                }
                catch (Exception ex)
                {
                    // A failing rollback is swallowed so that the original exception still reaches
                    // Processar_Erro after the connection is closed.
                    try { myConexao.Transacao_Rollback(); }
                    catch { }
                    myConexao.Fechar_e_Rollback();
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }
    }
}
