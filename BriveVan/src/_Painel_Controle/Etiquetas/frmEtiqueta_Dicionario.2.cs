/*
 * Shows and edits the list of label data columns for one model, identified by the id passed to the
 * constructor. When the form is shown, it makes sure the dictionary table has a row for each of
 * fifty fixed column names, inserting any missing row with an empty name. It then loads those rows
 * into the grid in type and number order. Each later cell edit is written straight back to the
 * matching database row, found by the model id and that row's cetqb_campo value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXErro;
using DevExpress.XtraGrid.Selection;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan._Painel_Controle.Etiquetas
{
    public class frmEtiqueta_Dicionario : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Model id that filters the load query, is stored in every inserted row and, together with
        /// cetqb_campo, picks the row each cell edit updates.
        /// </summary>
        private int myCetqu_id;

        private DevExpress.XtraGrid.GridControl gridControl_Dicionario;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Dicionario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.ComponentModel.IContainer components = null;

        public frmEtiqueta_Dicionario(int cetqu_id)
        {
            myCetqu_id = cetqu_id;

            InitializeComponent();
            Inicializar_Componentes();

            // CALTARIX_Trabalho_Iniciar is paired with CALTARIX_Trabalho_Descansar in the finally
            // block, so it is undone even when a query throws.
            Shown += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();

                ConexaoSqlClient cnn_banco = null;

                try
                {
                    cnn_banco = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Colunas que devem existir (campo + sufixo do nome)
                    var campos = new List<string>();
                    // D2 pads the index to two digits, for example cetqd_varchar_01 to
                    // cetqd_varchar_20; the ORDER BY below reads those last two characters as the
                    // number; 20 + 10 + 10 + 10 gives 50 names.
                    for (int i = 1; i <= 20; i++) campos.Add($"cetqd_varchar_{i:D2}");
                    for (int i = 1; i <= 10; i++) campos.Add($"cetqd_numeric_{i:D2}");
                    for (int i = 1; i <= 10; i++) campos.Add($"cetqd_int_{i:D2}");
                    for (int i = 1; i <= 10; i++) campos.Add($"cetqd_datetime_{i:D2}");

                    // Verificar quais já existem para este modelo
                    DataSet ds_existentes = cnn_banco.Carregar_DataSet(
                        $"SELECT cetqb_campo FROM CALTARIX_Etiquetas_Dicionario WHERE cetqd_cetqu_id = {myCetqu_id}");

                    // Names already stored, so each check below is a set lookup; a name stored
                    // twice becomes one entry.
                    var campos_existentes = new HashSet<string>(
                        ds_existentes.Tables[0].Rows.Cast<DataRow>().Select(r => r["cetqb_campo"].ToString()));

                    // Inserir os campos faltantes
                    foreach (string campo in campos)
                    {
                        if (campos_existentes.Contains(campo)) continue;

                        SQLEdit sql_insert = new SQLEdit();
                        sql_insert.AddNew("CALTARIX_Etiquetas_Dicionario", SQLEdit.eType.Manutencao);
                        sql_insert.Fd("cetqd_cetqu_id", myCetqu_id, SQLEdit.eSQLEdit_DataType.Inteiro);
                        sql_insert.Fd("cetqb_campo", campo, SQLEdit.eSQLEdit_DataType.Caractere);
                        // New rows get an empty name, which the user then fills in through the
                        // grid.
                        sql_insert.Fd("cetqb_nome", string.Empty, SQLEdit.eSQLEdit_DataType.Caractere);
                        sql_insert.CreateSQL();
                        cnn_banco.Executar_Sql(sql_insert.SQL);
                    }

                    // Sorts by type group (varchar 1, numeric 2, int 3, datetime 4, other 99),
                    // then by the trailing two digits cast to INT, so cetqd_int_02 comes before
                    // cetqd_int_10.
                    StringBuilder sql = new StringBuilder();
                    sql.AppendLine("SELECT *");
                    sql.AppendLine("FROM CALTARIX_Etiquetas_Dicionario");
                    sql.AppendLine($"WHERE cetqd_cetqu_id = {myCetqu_id}");
                    sql.AppendLine("ORDER BY");
                    sql.AppendLine("    CASE");
                    sql.AppendLine("        WHEN cetqb_campo LIKE 'cetqd_varchar_%'  THEN 1");
                    sql.AppendLine("        WHEN cetqb_campo LIKE 'cetqd_numeric_%'  THEN 2");
                    sql.AppendLine("        WHEN cetqb_campo LIKE 'cetqd_int_%'      THEN 3");
                    sql.AppendLine("        WHEN cetqb_campo LIKE 'cetqd_datetime_%' THEN 4");
                    sql.AppendLine("        ELSE 99");
                    sql.AppendLine("    END,");
                    sql.AppendLine("    CAST(RIGHT(cetqb_campo, 2) AS INT);");

                    DataSet ds = cnn_banco.Carregar_DataSet(sql.ToString());

                    // The grid binds to the DataTable, so the column FieldNames cetqb_campo and
                    // cetqb_nome must match the table's column names.
                    gridControl_Dicionario.DataSource = ds.Tables[0];
                }
                catch (Exception ex)
                {
                    caltarixErro caltarixErro = new caltarixErro();
                    caltarixErro.CALTARIX_Processar_Erro(ex, this);
                }
                finally
                {
                    // cnn_banco stays null if its constructor threw, so only a connection that was
                    // created and is still open gets closed.
                    if (cnn_banco != null && cnn_banco.Estado_Conexao == ConnectionState.Open) cnn_banco.Fechar();

                    this.CALTARIX_Trabalho_Descansar();
                }
            };

            // Each edited cell is saved at once over its own connection; errors here go to
            // Util.Erros.Processar_Erro, not to the form-level handler used on load.
            gridView_Dicionario.CellValueChanged += (s, e) =>
            {
                ConexaoSqlClient cnn_banco = null;

                try
                {
                    cnn_banco = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    string campo = gridView_Dicionario.GetRowCellValue(e.RowHandle, "cetqb_campo").ToString();

                    SQLEdit sql = new SQLEdit();
                    // Single quotes in the name are doubled so the text literal inside the WHERE
                    // clause stays well formed.
                    sql.Edit("CALTARIX_Etiquetas_Dicionario", $"WHERE cetqd_cetqu_id = {myCetqu_id} AND cetqb_campo = '{campo.Replace("'", "''")}'", SQLEdit.eType.Manutencao);
                    // The edited column's FieldName becomes the database column, and the new value
                    // is always sent as character data.
                    sql.Fd(e.Column.FieldName, e.Value, SQLEdit.eSQLEdit_DataType.Caractere);
                    sql.CreateSQL();

                    cnn_banco.Executar_Sql(sql.SQL);
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (cnn_banco != null && cnn_banco.Estado_Conexao == ConnectionState.Open) cnn_banco.Fechar();
                }
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            
            // Editavel is False for the whole view; cetqb_nome is then passed to
            // CALTARIX_Definir_Campos_Editaveis after these attributes are applied.
            GridView_Atributos atributos = new GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            
            gridView_Dicionario.CALTARIX_Ajustar_UI(atributos);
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
        /// Designer layout: a grid that fills the form, with cetqb_campo at a fixed width of 150
        /// and cetqb_nome at 461.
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
