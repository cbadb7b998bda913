/*
 * Keeps the field-name list of one label in CALTARIX_Etiquetas_Dicionario and lets the user edit
 * it. When the form is first shown, it inserts a row with an empty name for each of the fifty
 * fixed field keys the label lacks, then loads all of the label's rows into the grid, ordered by
 * type and then by number. Each cell edit is written straight back with an UPDATE keyed by the
 * label id and the row's key. Each handler opens its own connection and closes it in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle.Etiquetas
{
    public class frmEtiqueta_Dicionario : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Label id from the constructor; it is interpolated into every SELECT, INSERT and UPDATE
        /// here, so all rows read or written belong to that one label.
        /// </summary>
        private int myCetqu_id;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl_Dicionario;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Dicionario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        public frmEtiqueta_Dicionario(int cetqu_id)
        {
            myCetqu_id = cetqu_id;

            // Must run first: Inicializar_Componentes and the CellValueChanged subscription below
            // both use gridView_Dicionario, which stays null until InitializeComponent creates it.
            InitializeComponent();

            Inicializar_Componentes();

            // The seeding and load run on Shown rather than in the constructor, so they happen
            // once the form is on screen, bracketed by the busy state.
            this.Shown += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();

                ConexaoSqlClient mConexao = null;

                try
                {
                    mConexao = new ConexaoSqlClient(Logon.String_Conexao);

                    // ===================================================
                    // 1) Popula as 50 colunas se ainda não existirem
                    // ===================================================
                    List<string> campos = new List<string>();

                    // Builds the fifty expected keys: 20 varchar, then 10 each of numeric, int and
                    // datetime, with D2 padding giving names such as cetqd_varchar_01 through
                    // cetqd_varchar_20.
                    for (int i = 1; i <= 20; i++) campos.Add($"cetqd_varchar_{i:D2}");
                    for (int i = 1; i <= 10; i++) campos.Add($"cetqd_numeric_{i:D2}");
                    for (int i = 1; i <= 10; i++) campos.Add($"cetqd_int_{i:D2}");
                    for (int i = 1; i <= 10; i++) campos.Add($"cetqd_datetime_{i:D2}");

                    // Keys already stored for this label go into a set, so the loop inserts only
                    // the missing ones, and reopening the form adds no second row for any of these
                    // fifty keys.
                    HashSet<string> camposExistentes = new HashSet<string>(
                        mConexao.Carregar_DataSet(
                            $"SELECT cetqb_campo FROM CALTARIX_Etiquetas_Dicionario WHERE cetqd_cetqu_id = {myCetqu_id}")
                        .Tables[0].Rows.Cast<DataRow>()
                        .Select(r => r["cetqb_campo"].ToString()));

                    foreach (string campo in campos)
                    {
                        if (camposExistentes.Contains(campo)) continue;

                        // Each missing key gets its own INSERT with an empty name, run one at a
                        // time on the same connection.
                        SQLEdit qEdit = new SQLEdit();
                        qEdit.AddNew("CALTARIX_Etiquetas_Dicionario", SQLEdit.eType.SqlServer);
                        qEdit.Fd("cetqd_cetqu_id", myCetqu_id, SQLEdit.eSQLEdit_DataType.Int);
                        qEdit.Fd("cetqb_campo",    campo,      SQLEdit.eSQLEdit_DataType.Varchar);
                        qEdit.Fd("cetqb_nome",     string.Empty, SQLEdit.eSQLEdit_DataType.Varchar);
                        qEdit.CreateSQL();
                        mConexao.Executar_Sql(qEdit.SQL);
                    }

                    // ===================================================
                    // 2) Carrega o grid com ordenação correta
                    // ===================================================
                    StringBuilder mSQL = new StringBuilder();
                    mSQL.AppendLine("SELECT *");
                    mSQL.AppendLine("FROM CALTARIX_Etiquetas_Dicionario");
                    mSQL.AppendLine($"WHERE cetqd_cetqu_id = {myCetqu_id}");
                    mSQL.AppendLine("ORDER BY");
                    // The first sort key groups rows by type prefix and the second is the
                    // two-digit suffix as an integer. For example, cetqd_int_03 sorts as (3, 3),
                    // after every varchar and numeric row and before cetqd_int_04.
                    mSQL.AppendLine("    CASE");
                    mSQL.AppendLine("        WHEN cetqb_campo LIKE 'cetqd_varchar_%'  THEN 1");
                    mSQL.AppendLine("        WHEN cetqb_campo LIKE 'cetqd_numeric_%'  THEN 2");
                    mSQL.AppendLine("        WHEN cetqb_campo LIKE 'cetqd_int_%'      THEN 3");
                    mSQL.AppendLine("        WHEN cetqb_campo LIKE 'cetqd_datetime_%' THEN 4");
                    mSQL.AppendLine("        ELSE 99");
                    mSQL.AppendLine("    END,");
                    mSQL.AppendLine("    CAST(RIGHT(cetqb_campo, 2) AS INT);");

                    DataSet mDataSet = mConexao.Carregar_DataSet(mSQL.ToString());
                    gridControl_Dicionario.DataSource = mDataSet.Tables[0];
                }
                catch (Exception ex)
                {
                    var erro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                    erro.CALTARIX_Processar_Erro(ex, this);
                }
                finally
                {
                    // Closing checks for null because the ConexaoSqlClient constructor may have
                    // thrown before mConexao was assigned.
                    if (mConexao != null && mConexao.Estado_Conexao == ConnectionState.Open)
                        mConexao.Fechar();

                    // Runs whether the load succeeded or failed, so it always pairs with
                    // CALTARIX_Trabalho_Iniciar.
                    this.CALTARIX_Trabalho_Descansar();
                }
            };

            gridView_Dicionario.CellValueChanged += (s, e) =>
            {
                ConexaoSqlClient mConexao = null;

                try
                {
                    mConexao = new ConexaoSqlClient(Logon.String_Conexao);

                    // The key is read from the bound row, and single quotes are doubled so it fits
                    // inside the quoted literal of the WHERE clause.
                    string mCampo = gridView_Dicionario.GetRowCellValue(
                        e.RowHandle, "cetqb_campo").ToString().Replace("'", "''");

                    SQLEdit qEdit = new SQLEdit();
                    qEdit.Edit("CALTARIX_Etiquetas_Dicionario",
                        $"WHERE cetqd_cetqu_id = {myCetqu_id} AND cetqb_campo = '{mCampo}'",
                        SQLEdit.eType.SqlServer);
                    // Writes the edited column, named by the grid's field name, typed as Varchar
                    // whatever the column is; cetqb_nome is the only field passed as editable in
                    // Inicializar_Componentes.
                    qEdit.Fd(e.Column.FieldName, e.Value, SQLEdit.eSQLEdit_DataType.Varchar);
                    qEdit.CreateSQL();
                    mConexao.Executar_Sql(qEdit.SQL);
                }
                catch (Exception ex)
                {
                    Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (mConexao != null && mConexao.Estado_Conexao == ConnectionState.Open)
                        mConexao.Fechar();
                }
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16();

            // Editavel is False for the grid as a whole; the call after CALTARIX_Ajustar_UI names
            // cetqb_nome as the single editable field.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos mGridView_Atributos =
                new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
                {
                    Editavel                      = DevExpress.Utils.DefaultBoolean.False,
                    Quebrar_Linha_Header          = DevExpress.Utils.DefaultBoolean.False,
                    Quebrar_Linha_Row             = false,
                    Exibir_Auto_Filtro            = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Indicador_Registro     = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Horizontais     = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Verticais       = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Zebradas        = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Rodape                 = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento     = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Checkbox_Selecao       = false,
                    Exibir_Foco_Na_Selecao        = true,
                    Exibir_Painel_Busca           = false,
                    Permitir_Filtrar_Coluna       = false
                };

            gridView_Dicionario.CALTARIX_Ajustar_UI(mGridView_Atributos);
            gridView_Dicionario.CALTARIX_Definir_Campos_Editaveis("cetqb_nome");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A single grid fills the form, with a fixed-width key column and a wider name column.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Dicionario = new DevExpress.XtraGrid.GridControl();
            this.gridView_Dicionario = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Dicionario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dicionario)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Dicionario
            // 
            this.gridControl_Dicionario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Dicionario.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Dicionario.MainView = this.gridView_Dicionario;
            this.gridControl_Dicionario.Name = "gridControl_Dicionario";
            this.gridControl_Dicionario.Size = new System.Drawing.Size(636, 561);
            this.gridControl_Dicionario.TabIndex = 0;
            this.gridControl_Dicionario.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Dicionario});
            // 
            // gridView_Dicionario
            // 
            this.gridView_Dicionario.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Dicionario.GridControl = this.gridControl_Dicionario;
            this.gridView_Dicionario.Name = "gridView_Dicionario";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Campo";
            this.gridColumn1.FieldName = "cetqb_campo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 150;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "cetqb_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 461;
            // 
            // frmEtiqueta_Dicionario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 561);
            this.Controls.Add(this.gridControl_Dicionario);
            this.Name = "frmEtiqueta_Dicionario";
            this.Text = "Dicionário de Colunas";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Dicionario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dicionario)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
