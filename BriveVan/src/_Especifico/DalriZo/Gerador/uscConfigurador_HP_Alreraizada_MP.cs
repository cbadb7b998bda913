/*
 * Shows the rows of table HP_Alreraizada_MP in a grid and writes every user action straight to SQL
 * Server. Each action opens and closes its own connection. Adding, removing and editing are
 * ribbon-button and grid-event handlers wired in the constructor. Adding and removing rebuild the
 * grid through Carregar, while a cell edit updates only the database row. The constructor does not
 * load data, so the host must call Carregar before the grid shows anything.
 */
namespace BriveVan._Especifico.DalriZo.Gerador {
    public partial class uscConfigurador_HP_Alreraizada_MP : System.Windows.Forms.UserControl {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public uscConfigurador_HP_Alreraizada_MP() {
            InitializeComponent();
            // Runs after InitializeComponent because it configures gridView_MP, which only exists
            // once the designer code has built it.
            Inicializar_Componentes();

            barButtonItem_Adicionar.ItemClick += (s, e) => {
                BriveVan.Objetos.clsProduto _pkey;
                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios _Select = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                // The search lists only products whose unit is 'MM'; if the dialog is cancelled,
                // nothing is inserted.
                if (_Select.CALTARIX_Exibir_Buscar_Produto(out _pkey, "prod_unit = 'MM'")) {

                    BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_MP);

                    CALTARIX.ConexaoSqlClient _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    CALTARIX.SQLEdit _SQL = new CALTARIX.SQLEdit();
                    // The new row links the chosen product and fills both formation fields with
                    // "(INDEFINIDO)", to be edited later in the grid.
                    _SQL.AddNew("HP_Alreraizada_MP", CALTARIX.SQLEdit.eType.eSQLServer);
                    _SQL.Fd("hpsincmp_prod_fkey", _pkey.Pkey);
                    _SQL.Fd("hpsincmp_formacao_codigo", "(INDEFINIDO)");
                    _SQL.Fd("hpsincmp_formacao_descricao", "(INDEFINIDO)");
                    _SQL.CreateSQL();

                    // Any exception from the insert is discarded, so the grid still reloads and
                    // the busy state still ends.
                    try { _Conexao.Executar_Sql(_SQL.SQL); }
                    catch { }

                    _Conexao.Fechar();

                    Carregar();

                    BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_MP);
                }
            };

            barButtonItem_Remover.ItemClick += (s, e) => {

                // A negative handle means no data row is focused, so there is nothing to delete.
                if (gridView_MP.FocusedRowHandle < 0) return;
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == System.Windows.Forms.DialogResult.No) return;
                
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_MP);

                CALTARIX.ConexaoSqlClient _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Deletes every row with the focused row's product key, not only the focused row.
                _Conexao.Executar_Sql(string.Format("DELETE FROM HP_Alreraizada_MP WHERE hpsincmp_prod_fkey = '{0}'", Escapar_Sql(gridView_MP.GetFocusedRowCellValue("hpsincmp_prod_fkey"))));
                _Conexao.Fechar();

                // Reloading rebinds the grid, so the deleted row disappears from the view.
                Carregar();

                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_MP);
            };

            gridView_MP.CellValueChanged += (s, e) => {
                CALTARIX.ConexaoSqlClient _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.SQLEdit _SQL = new CALTARIX.SQLEdit();
                // The changed row's product key selects the table row to update.
                _SQL.Edit("HP_Alreraizada_MP", string.Format("WHERE hpsincmp_prod_fkey = '{0}'", Escapar_Sql(gridView_MP.GetRowCellValue(e.RowHandle, "hpsincmp_prod_fkey"))), CALTARIX.SQLEdit.eType.eSQLServer);
                // The grid column's FieldName is used as the table column name, so each editable
                // column's FieldName must match a column of HP_Alreraizada_MP.
                _SQL.Fd(e.Column.FieldName, e.Value);
                _SQL.CreateSQL();
                _Conexao.Executar_Sql(_SQL.SQL);
                _Conexao.Fechar();
            };
        }
        private static string Escapar_Sql(object valor) {
            // Doubles each single quote so the value stays inside a quoted SQL literal, e.g. ab'c
            // becomes ab''c.
            return System.Convert.ToString(valor).Replace("'", "''");
        }
        private void Inicializar_Componentes() {
            var _GridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_MP, _GridView_Atributos);
            // Only the two formation columns are made editable; the code, description and unit
            // columns stay read-only.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_MP, "hpsincmp_formacao_codigo", "hpsincmp_formacao_descricao");
        }
        public void Carregar() {
            CALTARIX.ConexaoSqlClient _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure _Stored_Procedure = new CALTARIX.Stored_Procedure("sp_HP_uscConfigurador_HP_Alreraizada_MP_Atualizar_Grid");
            _Conexao.Carregar_Stored_Procedure(_Stored_Procedure);
            _Conexao.Fechar();
            // Binds the first result table, whose columns must supply the FieldNames the designer
            // gave the grid columns.
            gridControl_MP.DataSource = _Stored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
