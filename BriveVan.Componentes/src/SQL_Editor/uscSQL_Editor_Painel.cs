/*
 * Shows a SQL Server instance's host name, version and databases in a grid, and turns ribbon
 * clicks into report requests for the focused database. The caller sets StringConexao, whose "#DB"
 * marker is replaced by a database name, then calls Carregar to fill the labels and the grid. Each
 * report button reads the "name" cell of the focused row and raises CALTARIX_Novo_Relatorio. The
 * backup history button runs its query at once and sends a DataSet, while the other three send a
 * new report control that gets the database name and the connection string with the marker still
 * in it.
 */
using CALTARIX;
using BriveVan.Global;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Componentes.SQL_Editor
{
    [ToolboxItem(false)]
    public partial class uscSQL_Editor_Painel : UserControl
    {
        public uscSQL_Editor_Painel()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Connects to the focused database rather than master. Any exception goes to the
            // global error handler instead of escaping the click, and the finally block closes the
            // connection only when it reports Open.
            barButtonItem_Rpt_Historico_Bkps.ItemClick += (s, e) =>
            {
                // A negative handle means no data row has focus, for example while the grid is
                // empty, so there is no database name to read.
                if (gridView_Db.FocusedRowHandle < 0) return;
                string xNomeDb = gridView_Db.GetFocusedRowCellValue("name").ToString();
                ConexaoSqlClient xCon = null;
                try
                {
                    xCon = new ConexaoSqlClient(StringConexao.Replace("#DB", xNomeDb));
                    var xEvt = new SQL_NewRpt_EventArgs();
                    xEvt.Nome = barButtonItem_Rpt_Historico_Bkps.Caption;
                    xEvt.dsQry = xCon.Pegar_Historico_Backup(xNomeDb);
                    CALTARIX_Novo_Relatorio?.Invoke(this, xEvt);
                }
                catch (Exception exc) { GlobalUtil.Erros.Processar_Erro(exc); }
                finally { if (xCon != null && xCon.Estado_Conexao == ConnectionState.Open) xCon.Fechar(); }
            };

            // Nothing is queried here, unlike the backup report. The new control gets the template
            // connection string with "#DB" unreplaced, along with the database name.
            barButtonItem_Transacoes.ItemClick += (s, e) =>
            {
                if (gridView_Db.FocusedRowHandle < 0) return;
                string xNomeDb = gridView_Db.GetFocusedRowCellValue("name").ToString();
                var xCtrl = new uscSQL_Editor_Report_Transacoes();
                xCtrl.Banco_Dados = xNomeDb;
                xCtrl.String_Conexao = StringConexao;
                var xEvt = new SQL_NewRpt_EventArgs();
                xEvt.Nome = barButtonItem_Transacoes.Caption;
                xEvt.Controle = xCtrl;
                CALTARIX_Novo_Relatorio?.Invoke(this, xEvt);
            };

            barButtonItem_Indices.ItemClick += (s, e) =>
            {
                if (gridView_Db.FocusedRowHandle < 0) return;
                string xNomeDb = gridView_Db.GetFocusedRowCellValue("name").ToString();
                var xCtrl = new uscSQL_Editor_Report_Indices_Fragmentados();
                xCtrl.Banco_Dados = xNomeDb;
                xCtrl.String_Conexao = StringConexao;
                var xEvt = new SQL_NewRpt_EventArgs();
                xEvt.Nome = barButtonItem_Indices.Caption;
                xEvt.Controle = xCtrl;
                CALTARIX_Novo_Relatorio?.Invoke(this, xEvt);
            };

            barButtonItem_Estatisticas.ItemClick += (s, e) =>
            {
                if (gridView_Db.FocusedRowHandle < 0) return;
                string xNomeDb = gridView_Db.GetFocusedRowCellValue("name").ToString();
                var xCtrl = new uscSQL_Editor_Report_Estatisticas();
                xCtrl.Banco_Dados = xNomeDb;
                xCtrl.String_Conexao = StringConexao;
                var xEvt = new SQL_NewRpt_EventArgs();
                // Appends the database to the caption, e.g. "Estatísticas - Vendas", so statistics
                // reports for different databases carry different names.
                xEvt.Nome = barButtonItem_Estatisticas.Caption + " - " + xNomeDb;
                xEvt.Controle = xCtrl;
                CALTARIX_Novo_Relatorio?.Invoke(this, xEvt);
            };

        }

        private void Inicializar_Componentes()
        {
            //Ajustando atributos para o GridView
            var xGridViewParams = new Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            Extensoes.ExtGridView.CALTARIX_Ajustar_UI (gridView_Db, xGridViewParams);

            // The image combo maps the cell value "Database" to image index 0, the only SVG in
            // svgImageCollection. An Icone cell holding "Database" shows that icon centered, and
            // any other value matches no item.
            var cbme_Icone = gridControl_Db.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            cbme_Icone.SmallImages = svgImageCollection;
            cbme_Icone.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Database", 0, 0));
            cbme_Icone.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView_Db.Columns["Icone"].ColumnEdit = cbme_Icone;
            gridControl_Db.RepositoryItems.Add(cbme_Icone);
        }

        /// <summary>
        /// Needs the "#DB" marker for the per-database connections to differ. It starts empty, so
        /// it has to be set before Carregar or any report click.
        /// </summary>
        public string StringConexao { get; set; } = string.Empty;
        

        /// <summary>
        /// Replaces the marker with master for these server-level reads. Exceptions are not caught
        /// here and reach the caller, but the connection is still closed if it is open. Only the
        /// first table of the returned DataSet is bound, and its columns must match the grid's
        /// field names: name, create_date, state_desc, recovery_model_desc and Icone.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient xCon = null;
            try
            {
                xCon = new ConexaoSqlClient(StringConexao.Replace("#DB", "master"));

                simpleLabelItem_Host.Text = xCon.Pegar_SERVERPROPERTY_ServerName();
                simpleLabelItem_Version.Text = xCon.Pegar_VarGlobal_VERSION();
                gridControl_Db.DataSource = xCon.Pegar_Lista_Banco_Dados(false).Tables[0];
            }
            finally
            {
                if (xCon != null && xCon.Estado_Conexao == ConnectionState.Open) xCon.Fechar();
            }
            
        }

        /// <summary>
        /// Raised by the four report buttons. Subscribers get dsQry filled for backup history and
        /// Controle filled for the other three, with the other property left null.
        /// </summary>
        public event EventHandler<SQL_NewRpt_EventArgs> CALTARIX_Novo_Relatorio;

        public class SQL_NewRpt_EventArgs : EventArgs
        {
            public DataSet dsQry { get; set; }
            public Control Controle { get; set; }

            /// <summary>
            /// Starts empty, and every handler shown sets it from its button caption.
            /// </summary>
            public string Nome { get; set; } = string.Empty;
        }


    }
}
