/*
 * Wires the form's events on load and turns the product weight tab into an editor for one column.
 * A tab change and the refresh button both go through Atualizar_Grid, so the data loaded always
 * matches the selected tab. The import button asks for a workbook and a confirmation before
 * calling Importar_Arquivo. Editing a net weight cell stores a history row and the new weight
 * together in one transaction.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using CALTARIX;
using CALTARIX.SPED;
using System.Data.OleDb;
using CALTARIX.Exceptions;
using CALTARIX.Winforms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Integracoes;
using BriveVan.Componentes.Extensoes;
using Extensoes = BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.Calvorio
{
	public partial class frmImportacao_Producao
	{		
      #region Controles Form   
        private void frmImportacao_Producao_Load(object sender, EventArgs e)
        {
			#region Incializacao
				#region Ligações

					// These handlers are attached in code; the designer file wires only Load.
					barButtonItem_Importar.ItemClick          += new ItemClickEventHandler                   (barButtonItem_Importar_ItemClick);
					simpleButton_Atualizar_Grid.Click         += new EventHandler                            (simpleButton_Atualizar_Grid_Click);
					xtraTabControl_Producao.SelectedPageChanged+= new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl_Producao_SelectedPageChanged);
				#endregion

				#region Pintura EVRANO
					// These display options are applied to the product weight grid only; the
					// import grid keeps its designer settings.
					Extensoes.ExtGridView.GridView_Atributos Atr = new Extensoes.ExtGridView.GridView_Atributos
					{
						Editavel = DevExpress.Utils.DefaultBoolean.True,
						Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
						Quebrar_Linha_Row = false,
						Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
						Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
						Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Checkbox_Selecao = true,
						Exibir_Foco_Na_Selecao = true
					};
					Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Produto_Peso, Atr);
				#endregion
			#endregion

            Inicializar_Componentes();
            // prod_peso_liquido is named as the only editable field, matching the column the edit
            // handler checks.
            Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Produto_Peso, new string[] { "prod_peso_liquido" });
			 // The change handler is attached last, after the grid is styled and its editable
			 // field is set.
			 this.gridView_Produto_Peso.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(GridView_Produto_Peso_CellValueChanged);
        }

        /// <summary>
        /// Each accepted edit writes a history row to CalvoRio_Produto_Peso and then updates
        /// Product, both inside one transaction so history and current weight change together.
        /// </summary>
        private void GridView_Produto_Peso_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.gridView_Produto_Peso == null) return;

            // A cleared cell is ignored, so no history row or update is written for an empty
            // value.
            if (e.Value.ToString() == string.Empty) return;
            
            // Edits to any other column write nothing.
            if (e.Column.FieldName == "prod_peso_liquido")
            {
                string sProduto_Pkey = this.gridView_Produto_Peso.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                // Convert.ToDecimal on a string uses the current culture, so under pt-BR "1,5"
                // becomes 1.5. Text that does not parse throws before any connection is created.
                decimal dPesoLiquido = System.Convert.ToDecimal(e.Value.ToString());
                
                ConexaoSqlClient con = new ConexaoSqlClient(Util.Logon.String_Conexao);
                
                try
                {
                    con.Transacao_Begin();
                    
                    SQLEdit sql = new SQLEdit();
                    sql.AddNew("CalvoRio_Produto_Peso", SQLEdit.eType.ADD);
                    sql.Fd("tecpp_prod_fkey", sProduto_Pkey, SQLEdit.eSQLEdit_DataType.VARCHAR, 0, false);
                    // The timestamp comes from the connection's Pegar_Data_Servidor call rather
                    // than the local clock.
                    sql.Fd("tecpp_data_atualizacao", con.Pegar_Data_Servidor(), SQLEdit.eSQLEdit_DataType.DATETIME, 0, false);
                    sql.Fd("tecpp_peso_liquido", dPesoLiquido, SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
                    sql.Fd("tecpp_observacao", "", SQLEdit.eSQLEdit_DataType.VARCHAR, 0, false);
                    sql.CreateSQL();
                    
                    con.Executar_Sql(sql.SQL);

                    sql = new SQLEdit();
                    // The WHERE clause doubles single quotes in the key so it stays a single SQL
                    // literal.
                    sql.Edit("Product", "WHERE prod_pkey = '" + sProduto_Pkey.Replace("'", "''") + "'", SQLEdit.eType.ADD);
                    sql.Fd("prod_peso_liquido", dPesoLiquido, SQLEdit.eSQLEdit_DataType.NUMERIC, 0, false);
                    sql.CreateSQL();
                    
                    con.Executar_Sql(sql.SQL);


                    con.Transacao_Commit(false);
                }
                catch (System.Exception ex)
                {
                    // On any failure both statements are rolled back and the exception is rethrown
                    // to the caller of the event.
                    con.Transacao_Rollback();
                    throw ex;
                }
                con.Fechar();
            }
        }
        #endregion

        #region Controles Page
        private void xtraTabControl_Producao_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            Atualizar_Grid();
        }
        #endregion
        
        #region ControlesComply
        private void simpleButton_Atualizar_Grid_Click(object sender, EventArgs e)
        {
            Atualizar_Grid();
        }
        #endregion
        #region Controles

		private void barButtonItem_Importar_ItemClick(object sender, ItemClickEventArgs e)
		{
            openFileDialog_Abrir.Title = "Localizar Arquivo da Produção";
            openFileDialog_Abrir.Filter = "Arquivos do Excel (*.xlsx)|*.xlsx; *.xls|Todos os Arquivos (*.*)|*.*";
            // Clearing FileName keeps the designer default "openFileDialog1" or a previous choice
            // from showing.
            openFileDialog_Abrir.FileName = string.Empty; // Limpa o campo
            openFileDialog_Abrir.CheckFileExists = true;
            openFileDialog_Abrir.CheckPathExists = true;
            openFileDialog_Abrir.Multiselect = false;

            // Import starts only after OK in the dialog and Yes in the confirmation.
            if (openFileDialog_Abrir.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação da planilha?") == System.Windows.Forms.DialogResult.Yes)
                    Importar_Arquivo(openFileDialog_Abrir.FileName);
            }
		}

        #endregion
    }
}
