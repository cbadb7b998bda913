/*
 * Drives a ribbon screen that estimates unit costs for cast products and can write them back as
 * replacement costs. On load it wires every event, sets up the controls and calls Atualizar_Grids,
 * which loads the product, group and material grids and the parameter row over one connection.
 * Processar fills custo_sem_metal and custo_unitario for each product row. It matches a material
 * inside the product code and a group inside the description, then enables the ribbon button whose
 * handler, Atualizar_Custo, saves positive costs for checked rows in one transaction.
 * Calcular_Rendimento_Medio is separate: it calls a stored procedure per row for the chosen period
 * and shows the overall yield in a label. Edits accepted in the three grids, and three of the
 * parameter editors, are written to the database at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan._Especifico.AZ
{
	public partial class frmCusto_Fundicao : RibbonForm
	{
		// ------------------------------------
		//    Variaveis
		// ------------------------------------

		Dictionary<string, decimal> myMaterial;
		/// <summary>
		/// Both dictionaries are rebuilt on every grid reload. myMaterial maps material name to
		/// cost per kg. myGrupo maps the azfgr_id text to the group's cost variation percent.
		/// Processar reads materials and groups through its own queries instead.
		/// </summary>
		Dictionary<string, decimal> myGrupo;

		public frmCusto_Fundicao()
		{
			InitializeComponent();
		}

		// ----------------------------------
		//   Eventos
		// ----------------------------------

		private void frmCusto_Fundicao_Load(object sender, System.EventArgs e)
		{
			// Eventos dos botões
			this.simpleButton_Atualizar_Grid.Click += simpleButton_Atualizar_Grid_Click;
			this.simpleButton_Processar.Click += simpleButton_Processar_Click;

			this.simpleButton_Rendimento.Click += simpleButton_Rendimento_Click;

			this.simpleButton_Grupo_Adicionar.Click += simpleButton_Grupo_Adicionar_Click;
			this.simpleButton_Grupo_Remover.Click += simpleButton_Grupo_Remover_Click;

			this.simpleButton_Material_Adicionar.Click += simpleButton_Material_Adicionar_Click;
			this.simpleButton_Material_Remover.Click += simpleButton_Material_Remover_Click;

			this.simpleButton_Marcar_Todos.Click += simpleButton_Marcar_Todos_Click;
			this.simpleButton_Desmarcar_Todos.Click += simpleButton_Desmarcar_Todos_Click;

			// Committing the check box on each change keeps Sel current in the data row, which
			// Atualizar_Custo reads without the cell having to lose focus first.
			this.repositoryItemCheckEdit_Sel.EditValueChanged += repositoryItemCheckEdit_Sel_EditValueChanged;

			// In all three grids, ShowingEditor decides which columns can be edited and
			// ValidatingEditor writes each accepted value to the database.
			this.gridView_Produto.ShowingEditor += gridView_Produto_ShowingEditor;
			this.gridView_Produto.ValidatingEditor += gridView_Produto_ValidatingEditor;

			this.gridView_Grupos.ShowingEditor += gridView_Grupos_ShowingEditor;
			this.gridView_Grupos.ValidatingEditor += gridView_Grupos_ValidatingEditor;

			this.gridView_Material.ShowingEditor += gridView_Material_ShowingEditor;
			this.gridView_Material.ValidatingEditor += gridView_Material_ValidatingEditor;

			this.barButtonItem_Custo.ItemClick += barButtonItem_Custo_ItemClick;
			this.evranoTextEditNumero_Custo_Kg_Acab.LostFocus += evranoTextEditNumero_Custo_Kg_Acab_LostFocus;

			this.evranoTextEditNumero_Custo_Kg_Molde.LostFocus += evranoTextEditNumero_Custo_Kg_Molde_LostFocus;
			this.evranoTextEditNumero_Rend_Medio.LostFocus += evranoTextEditNumero_Rend_Medio_LostFocus;

			// Controls are set up before data is loaded. Atualizar_Grids also runs the
			// Product_Mount update in Ajustar_Produtos_Fundicao each time the form opens.
			this.Inicializar_Componentes();
			this.Atualizar_Grids();
		}

		private void simpleButton_Desmarcar_Todos_Click(object sender, System.EventArgs e)
		{
			// Row handles 0 to DataRowCount - 1 walk the data rows the view currently holds. With
			// the auto filter row in use, these are only the rows passing the filter, so hidden
			// rows keep their mark.
			for (var i = 0; i <= this.gridView_Produto.DataRowCount - 1; i++)
			{
				this.gridView_Produto.SetRowCellValue(i, "Sel", false);
			}
		}


		private void simpleButton_Marcar_Todos_Click(object sender, System.EventArgs e)
		{
			// Same walk as Desmarcar_Todos, so only rows passing the current filter get checked.
			for (var i = 0; i <= this.gridView_Produto.DataRowCount - 1; i++)
			{
				this.gridView_Produto.SetRowCellValue(i, "Sel", true);
			}
		}


		private void repositoryItemCheckEdit_Sel_EditValueChanged(object sender, System.EventArgs e)
		{
			// Only a CheckEdit active editor is posted. PostEditor pushes its value into the row
			// immediately.
			var myCheck = this.gridControl_Produto.FocusedView.ActiveEditor as CheckEdit;
			if (myCheck != null)
			{
				this.gridControl_Produto.FocusedView.PostEditor();
			}
		}

		private void simpleButton_Material_Remover_Click(object sender, System.EventArgs e)
		{
			string myID = string.Empty;
			ConexaoSqlClient myConexao;

			// A negative focused handle means no data row is focused, so nothing is removed.
			if (this.gridView_Material.FocusedRowHandle >= 0)
			{
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção?") == System.Windows.Forms.DialogResult.Yes)
				{
					// Converting through Int64 turns the id into plain digits before it goes into
					// the DELETE text.
					myID = Convert.ToInt64(this.gridView_Material.GetRowCellValue(this.gridView_Material.FocusedRowHandle, "azmtr_id")).ToString();
					myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

					myConexao.Executar_Sql(string.Format("DELETE FROM AZ_Fundicao_Material WHERE azmtr_id = {0}", myID));
					// Reloading on the same connection refreshes the grid and rebuilds myMaterial
					// before the connection is closed.
					this.Atualizar_Grid_Material(myConexao);
					myConexao.Fechar();
					myConexao = null;
				}
			}
		}

		private void simpleButton_Material_Adicionar_Click(object sender, System.EventArgs e)
		{
			ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			System.Text.StringBuilder mySQL = new System.Text.StringBuilder();

			mySQL.Append("INSERT INTO AZ_Fundicao_Material (azmtr_id, azmtr_material, azmtr_custo_kg) ");
			mySQL.Append("VALUES (");
			// The INSERT computes the new id itself as the current maximum plus one; on an empty
			// table ISNULL makes it 0 + 1 = 1. The row starts named '(Novo)' with cost 0, and no
			// azmtr_ordem is given.
			mySQL.Append("	(SELECT ISNULL(MAX(azmtr_id), 0) + 1 FROM AZ_Fundicao_Material),");
			mySQL.Append("	'(Novo)',");
			mySQL.Append("	0");
			mySQL.Append(")");

			myConexao.Executar_Sql(mySQL.ToString());
			this.Atualizar_Grid_Material(myConexao);
			myConexao.Fechar();
			myConexao = null;
		}

		private void simpleButton_Grupo_Remover_Click(object sender, System.EventArgs e)
		{
			string myID = string.Empty;
			ConexaoSqlClient myConexao;

			if (this.gridView_Grupos.FocusedRowHandle >= 0)
			{
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção?") == System.Windows.Forms.DialogResult.Yes)
				{
					// Same flow as the material removal: the id is converted to digits, the row is
					// deleted, and the grid and myGrupo are reloaded.
					myID = Convert.ToInt64(this.gridView_Grupos.GetRowCellValue(this.gridView_Grupos.FocusedRowHandle, "azfgr_id")).ToString();
					myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

					myConexao.Executar_Sql(string.Format("DELETE FROM AZ_Fundicao_Grupos WHERE azfgr_id = {0}", myID));
					this.Atualizar_Grid_Grupos(myConexao);
					myConexao.Fechar();
					myConexao = null;
				}
			}
		}

		private void simpleButton_Grupo_Adicionar_Click(object sender, System.EventArgs e)
		{
			ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			System.Text.StringBuilder mySQL = new System.Text.StringBuilder();

			mySQL.Append("INSERT INTO AZ_Fundicao_Grupos (azfgr_id, azfgr_grupo, azfgr_variacao_custo) ");
			mySQL.Append("VALUES (");
			// The new group id is the maximum plus one, or 1 on an empty table. The name starts as
			// '(Novo)' and the variation as 0.
			mySQL.Append("	(SELECT ISNULL(MAX(azfgr_id), 0) + 1 FROM AZ_Fundicao_Grupos),");
			mySQL.Append("	'(Novo)',");
			mySQL.Append("	0");
			mySQL.Append(")");

			myConexao.Executar_Sql(mySQL.ToString());
			this.Atualizar_Grid_Grupos(myConexao);
			myConexao.Fechar();
			myConexao = null;
		}


		private void barButtonItem_Custo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Atualizar_Custo runs only on Yes. The button stays disabled until Processar has run.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma atualização de custo?\n\nATENÇÃO: Essa operação é irreversível. Itens com custo igual a zero não serão atualizados.") == System.Windows.Forms.DialogResult.Yes)
				this.Atualizar_Custo();
		}


		private void simpleButton_Rendimento_Click(object sender, System.EventArgs e)
		{
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cálculo do Rendimento Médio Global?") == System.Windows.Forms.DialogResult.Yes)
			{
				this.Calcular_Rendimento_Medio();
			}
		}

		private void simpleButton_Processar_Click(object sender, System.EventArgs e)
		{
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cálculo de custo unitário?") == System.Windows.Forms.DialogResult.Yes)
			{
				this.Processar();
			}
		}


		private void evranoTextEditNumero_Rend_Medio_LostFocus(object sender, System.EventArgs e)
		{
			// Each of these three editors saves its own column when it loses focus. The
			// theoretical yield editor has no such handler, so its value is only read by the
			// calculations and is not stored.
			this.Salvar_Parametro("azprm_rendimento_medio", this.evranoTextEditNumero_Rend_Medio.Valor);
		}

		private void evranoTextEditNumero_Custo_Kg_Molde_LostFocus(object sender, System.EventArgs e)
		{
			this.Salvar_Parametro("azprm_custo_kg_molde", this.evranoTextEditNumero_Custo_Kg_Molde.Valor);
		}

		private void evranoTextEditNumero_Custo_Kg_Acab_LostFocus(object sender, System.EventArgs e)
		{
			this.Salvar_Parametro("azprm_custo_kg_acabado", this.evranoTextEditNumero_Custo_Kg_Acab.Valor);
		}


		private void gridView_Material_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{

			ConexaoSqlClient myConexao;
			decimal myValor = 0;
			string myTexto = string.Empty;
			SQLEdit mySQL = new SQLEdit();
			string myID = string.Empty;
			string myUsuario_ID = string.Empty;

			// With no data row under edit, the value is accepted without saving.
			if (this.gridView_Material.FocusedRowHandle < 0)
				return;

			try
			{
				// Only the three editable fields are parsed. A negative cost or order throws so
				// the shared catch rejects it, and non-numeric text fails in Convert.ToDecimal the
				// same way.
				if (this.gridView_Material.FocusedColumn.FieldName == "azmtr_custo_kg")
				{
					myValor = Convert.ToDecimal(e.Value);
					if (myValor < 0)
						throw new Exception();
				}
				else if (this.gridView_Material.FocusedColumn.FieldName == "azmtr_material")
				{
					// Material names are cut to their first 60 characters, without trimming.
					myTexto = CALTARIX.Funcoes.Texto.Pegar_Esquerda(e.Value.ToString(), 60);
				}
				else if (this.gridView_Material.FocusedColumn.FieldName == "azmtr_ordem")
				{
					myValor = Convert.ToDecimal(e.Value);
					if (myValor < 0)
						throw new Exception();
				}
			}
			catch
			{
				// Valid = false keeps the editor open with this message, and nothing is written.
				e.ErrorText = "O valor informado é inválido.";
				e.Valid = false;
				return;
			}

			myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			// Quotes in the id are doubled so it stays one literal inside the quoted WHERE clause.
			// Only the focused column is then added as a field, so each edit updates one column.
			mySQL.Edit("AZ_Fundicao_Material", string.Format("WHERE azmtr_id = '{0}'", this.gridView_Material.GetRowCellValue(this.gridView_Material.FocusedRowHandle, "azmtr_id").ToString().Replace("'", "''")), SQLEdit.eType.E_EDIT);
			if (this.gridView_Material.FocusedColumn.FieldName == "azmtr_custo_kg")
			{
				mySQL.Fd("azmtr_custo_kg", myValor, SQLEdit.eSQLEdit_DataType.E_NUMBER, 0, false);
			}
			else if (this.gridView_Material.FocusedColumn.FieldName == "azmtr_material")
			{
				mySQL.Fd("azmtr_material", myTexto, SQLEdit.eSQLEdit_DataType.E_STRING, 0, false);
			}
			else if (this.gridView_Material.FocusedColumn.FieldName == "azmtr_ordem")
			{
				mySQL.Fd("azmtr_ordem", myValor, SQLEdit.eSQLEdit_DataType.E_NUMBER, 0, false);
			}
			mySQL.CreateSQL();
			myConexao.Executar_Sql(mySQL.SQL);
			// A renamed material changes which product codes match on the next Processar, because
			// Processar reloads this table.
			this.Atualizar_Grid_Material(myConexao);
			myConexao.Fechar();
			myConexao = null;
		}

		private void gridView_Material_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			string[] myCampos = new string[] { "azmtr_custo_kg", "azmtr_material", "azmtr_ordem" };

			bool cancelar = false;
			foreach (string myCampo in myCampos)
			{
				// The comparison ignores case. The flag ends up true only when the focused field
				// is one of the listed fields.
				if (myCampo.ToUpper() == gridView.FocusedColumn.FieldName.ToUpper())
				{
					cancelar = true;
				}
			}
			// Editing is cancelled for every column outside the list, such as azmtr_id.
			if (!cancelar)
				e.Cancel = true;
		}

		private void gridView_Grupos_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			ConexaoSqlClient myConexao;
			decimal myValor = 0;
			string myTexto = string.Empty;
			SQLEdit mySQL = new SQLEdit();
			string myID = string.Empty;
			string myUsuario_ID = string.Empty;

			if (this.gridView_Grupos.FocusedRowHandle < 0)
				return;

			try
			{
				// Unlike the material cost, the variation has no sign check. A negative percentage
				// passes, and Processar turns it into a reduction.
				if (this.gridView_Grupos.FocusedColumn.FieldName == "azfgr_variacao_custo")
				{
					myValor = Convert.ToDecimal(e.Value);
				}
				else if (this.gridView_Grupos.FocusedColumn.FieldName == "azfgr_grupo")
				{
					// Group names are trimmed before being cut to 60 characters.
					myTexto = CALTARIX.Funcoes.Texto.Pegar_Esquerda(e.Value.ToString().Trim(), 60);
				}
				else if (this.gridView_Grupos.FocusedColumn.FieldName == "azfgr_ordem")
				{
					myValor = Convert.ToDecimal(e.Value);
					if (myValor < 0)
						throw new Exception();
				}
			}
			catch
			{
				e.ErrorText = "O valor informado é inválido.";
				e.Valid = false;
				return;
			}

			myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			// Same pattern as the material grid: the quoted id selects the row, and one field is
			// set per edit before the grid and myGrupo are reloaded.
			mySQL.Edit("AZ_Fundicao_Grupos", string.Format("WHERE azfgr_id = '{0}'", this.gridView_Grupos.GetRowCellValue(this.gridView_Grupos.FocusedRowHandle, "azfgr_id").ToString().Replace("'", "''")), SQLEdit.eType.E_EDIT);
			if (this.gridView_Grupos.FocusedColumn.FieldName == "azfgr_variacao_custo")
			{
				mySQL.Fd("azfgr_variacao_custo", myValor, SQLEdit.eSQLEdit_DataType.E_NUMBER, 0, false);
			}
			else if (this.gridView_Grupos.FocusedColumn.FieldName == "azfgr_grupo")
			{
				mySQL.Fd("azfgr_grupo", myTexto, SQLEdit.eSQLEdit_DataType.E_STRING, 0, false);
			}
			else if (this.gridView_Grupos.FocusedColumn.FieldName == "azfgr_ordem")
			{
				mySQL.Fd("azfgr_ordem", myValor, SQLEdit.eSQLEdit_DataType.E_NUMBER, 0, false);
			}
			mySQL.CreateSQL();
			myConexao.Executar_Sql(mySQL.SQL);
			this.Atualizar_Grid_Grupos(myConexao);
			myConexao.Fechar();
			myConexao = null;
		}


		private void gridView_Grupos_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			string[] myCampos = new string[] { "azfgr_variacao_custo", "azfgr_grupo", "azfgr_ordem" };

			bool cancelar = false;
			foreach (string myCampo in myCampos)
			{
				if (myCampo.ToUpper() == gridView.FocusedColumn.FieldName.ToUpper())
				{
					cancelar = true;
				}
			}
			// Only the variation, name and order columns open an editor; azfgr_id stays read-only.
			if (!cancelar)
				e.Cancel = true;
		}


		private void gridView_Produto_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{

			ConexaoSqlClient myConexao;
			decimal myValor = 0;
			string myTexto = string.Empty;
			SQLEdit mySQL = new SQLEdit();
			string myID = string.Empty;
			string myUsuario_ID = string.Empty;

			if (this.gridView_Produto.FocusedRowHandle < 0)
				return;

			// Sel exists only in the loaded table and is never saved.
			if (this.gridView_Produto.FocusedColumn.FieldName == "Sel")
				return;

			try
			{
				// Both editable fields are stored as trimmed text. A null value makes ToString
				// throw, which lands in the catch.
				if (this.gridView_Produto.FocusedColumn.FieldName == "azprd_tipo_liga")
					myTexto = e.Value.ToString().Trim();
				else if (this.gridView_Produto.FocusedColumn.FieldName == "azprd_azfgr_id")
					myTexto = e.Value.ToString().Trim();
			}
			catch
			{
				e.ErrorText = "O valor informado é inválido.";
				e.Valid = false;
				return;
			}

			// prod_pkey links the grid row to its AZ_Product row through azprd_prod_fkey.
			myID = this.gridView_Produto.GetRowCellValue(this.gridView_Produto.FocusedRowHandle, "prod_pkey").ToString();

			// INCLUI UMA LINHA SE NÃO EXISTIR
			mySQL.AddNew("AZ_Product", SQLEdit.eType.E_EDIT);
			mySQL.Fd("azprd_prod_fkey", myID, SQLEdit.eSQLEdit_DataType.E_STRING, 0, false);
			mySQL.Fd("azprd_tipo_liga", string.Empty, SQLEdit.eSQLEdit_DataType.E_STRING, 0, false);
			mySQL.CreateSQL();

			myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			try
			{
				// Any error from this insert is ignored, so a product that already has its
				// AZ_Product row still reaches the update below.
				myConexao.Executar_Sql(mySQL.SQL);
			}
			catch
			{
			}


			// ATUALIZA A LINHA, CAMPO SELECIONADO 
			mySQL.Edit("AZ_Product", string.Format("WHERE azprd_prod_fkey = '{0}'", myID.Replace("'", "''")), SQLEdit.eType.E_EDIT);
			// These are two separate ifs, but the focused column matches at most one, so one field
			// is set.
			if (this.gridView_Produto.FocusedColumn.FieldName == "azprd_tipo_liga")
			{
				mySQL.Fd("azprd_tipo_liga", myTexto, SQLEdit.eSQLEdit_DataType.E_STRING, 0, false);
			}
			if (this.gridView_Produto.FocusedColumn.FieldName == "azprd_azfgr_id")
			{
				mySQL.Fd("azprd_azfgr_id", myTexto, SQLEdit.eSQLEdit_DataType.E_STRING, 0, false);
			}
			mySQL.CreateSQL();
			// No reload follows. The grid keeps the value as typed, while the database holds the
			// trimmed text.
			myConexao.Executar_Sql(mySQL.SQL);

			myConexao.Fechar();
			myConexao = null;

		}

		private void gridView_Produto_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			// Sel, tipo_liga and the group id are the only editable product columns; the cost and
			// production columns are filled by code.
			string[] myCampos = new string[] { "Sel", "azprd_tipo_liga", "azprd_azfgr_id" };

			bool cancelar = false;
			foreach (string myCampo in myCampos)
			{
				if (myCampo.ToUpper() == gridView.FocusedColumn.FieldName.ToUpper())
				{
					cancelar = true;
				}
			}
			if (!cancelar)
				e.Cancel = true;
		}

		private void simpleButton_Atualizar_Grid_Click(object sender, System.EventArgs e)
		{
			// Reloading resets Sel and the cost and production columns to zero, because the query
			// returns them as constants.
			this.Atualizar_Grids();
		}

		// -------------------------------------
		//    Procedures
		// -------------------------------------

		private void Inicializar_Componentes()
		{
			// Configura o botão da barra de opçoes do grid
			this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = this.gridView_Produto;
			// The options bar acts on the product grid only. It shows the column, expand,
			// collapse, export and print buttons and hides the rest.
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = true;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
			this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = true;

			// Botões
			this.simpleButton_Atualizar_Grid.Image = CALTARIX.Resources.Icones_32.Atualizar;
			this.simpleButton_Processar.Image = CALTARIX.Resources.Icones_32.Processar;
			this.simpleButton_Grupo_Adicionar.Image = CALTARIX.Resources.Icones_16.Adicionar;
			this.simpleButton_Grupo_Remover.Image = CALTARIX.Resources.Icones_16.Remover;
			this.simpleButton_Material_Adicionar.Image = CALTARIX.Resources.Icones_16.Adicionar;
			this.simpleButton_Material_Remover.Image = CALTARIX.Resources.Icones_16.Remover;

			// Ribbon
			this.ribbon_Fundicao.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			this.ribbon_Fundicao.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

			this.barButtonItem_Custo.ImageIndex = 44;
			this.barButtonItem_Custo.LargeImageIndex = 44;
			// Disabled until Processar has filled custo_unitario.
			this.barButtonItem_Custo.Enabled = false;

			// Adds a close button to the first ribbon page and routes its click to
			// Fechar_ItemClick.
			CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Fundicao.Pages[0]).ItemClick += this.Fechar_ItemClick;

			this.evranoPeriodo_Data.CALTARIX_Exibir_CheckEdit = false;
			// Both ends of the period start at the current moment, replacing the values set in the
			// designer.
			this.evranoPeriodo_Data.CALTARIX_Data_Inicial = DateTime.Now;
			this.evranoPeriodo_Data.CALTARIX_Data_Final = DateTime.Now;
		}


		private void Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}

		private void Atualizar_Grids()
		{
			// Iniciar and Descansar bracket the reload. One connection serves all five steps and
			// is closed at the end.
			Util.Trabalho.Iniciar(true);
			ConexaoSqlClient CSQLCliente = new ConexaoSqlClient(Util.Logon.String_Conexao);
			this.Atualizar_Grid_Produtos(CSQLCliente);
			this.Atualizar_Grid_Grupos(CSQLCliente);
			this.Atualizar_Grid_Material(CSQLCliente);
			this.Atualizar_Parametros(CSQLCliente);
			// The Product_Mount update runs on every reload, including the Atualizar Grid button,
			// not only on first load.
			this.Ajustar_Produtos_Fundicao(CSQLCliente);
			CSQLCliente.Fechar();
			CSQLCliente = null;
			Util.Trabalho.Descansar();
		}


		private void Atualizar_Parametros(ConexaoSqlClient objConexao)
		{
			string mySQL = "SELECT * FROM AZ_Fundicao_Parametros";
			DataSet myDS = objConexao.Carregar_DataSet(mySQL);

			// On an empty table, a default row with id 1 and zero values is created and read back,
			// so Rows[0] exists below.
			if (myDS.Tables[0].Rows.Count == 0)
			{
				objConexao.Executar_Sql("INSERT INTO AZ_Fundicao_Parametros (azprm_id, azprm_rendimento_medio, azprm_custo_kg_molde, azprm_custo_kg_acabado) VALUES (1, 0, 0, 0)");
				myDS = objConexao.Carregar_DataSet(mySQL);
			}

			// Only the first row is read. The values go in through Text, so the editors parse the
			// string form returned by the database.
			this.evranoTextEditNumero_Custo_Kg_Acab.Text = myDS.Tables[0].Rows[0]["azprm_custo_kg_acabado"].ToString();
			this.evranoTextEditNumero_Custo_Kg_Molde.Text = myDS.Tables[0].Rows[0]["azprm_custo_kg_molde"].ToString();
			this.evranoTextEditNumero_Rend_Medio.Text = myDS.Tables[0].Rows[0]["azprm_rendimento_medio"].ToString();
		}


		private void Atualizar_Grid_Produtos(ConexaoSqlClient objConexao)
		{

			System.Text.StringBuilder mySQL = new System.Text.StringBuilder();
			DataSet myDS = new DataSet();

			// Produto do tipo 2 que não possui * na busca
			mySQL.Append("SELECT");
			// Sel and the four calculated columns are constants here. This gives the grid writable
			// cells that Processar and Calcular_Rendimento_Medio fill in later.
			mySQL.Append("    CAST(0 AS BIT) AS Sel,");
			mySQL.Append("    prod_pkey,");
			mySQL.Append("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
			mySQL.Append("    prod_desc,");
			mySQL.Append("    prod_unit,");
			mySQL.Append("    prod_buy__pric,");
			// ISNULL gives 0 for products without an extension or AZ_Product row. Processar reads
			// a 0 yield as a cue to use the form's theoretical yield.
			mySQL.Append("    ISNULL(prext_numeric_01, 0) AS prext_numeric_01,");
			mySQL.Append("    azprd_tipo_liga,");
			mySQL.Append("    ISNULL(azprd_azfgr_id, 0) AS azprd_azfgr_id,");
			mySQL.Append("    prod_peso_liquido AS Peso_Unitario,");
			mySQL.Append("    CAST(0 AS NUMERIC(15,4)) AS custo_sem_metal,");
			mySQL.Append("    CAST(0 AS NUMERIC(15,4)) AS custo_unitario,");
			mySQL.Append("    0 AS Produzido_Liquido,");
			mySQL.Append("    0 AS Produzido_Bruto ");
			mySQL.Append("FROM Product ");
			mySQL.Append("LEFT JOIN AZ_Product ON prod_pkey = azprd_prod_fkey ");
			mySQL.Append("LEFT JOIN Product_Extensao ON prod_pkey = prext_prod_fkey ");
			// The inner join keeps only products with a preferential quotation for the fixed
			// proq_dist_fkey value. Ajustar_Produtos_Fundicao repeats the same filter.
			mySQL.Append("INNER JOIN Product_Quotation ON prod_pkey = proq_prod_fkey AND proq_dist_fkey = '01001043' AND proq_preferencial = 1 ");
			mySQL.Append("WHERE prod_type = '2' ");
			mySQL.Append("    AND LEFT(prod_bar__code, 1) <> '*'");
			mySQL.Append("    AND prod_tipr_fkey <> '00007' ");
			mySQL.Append("ORDER BY prod_desc");

			myDS = objConexao.Carregar_DataSet(mySQL.ToString());
			this.gridControl_Produto.DataSource = myDS.Tables[0];
		}

		private void Atualizar_Grid_Grupos(ConexaoSqlClient objConexao)
		{

			System.Text.StringBuilder mySQL = new System.Text.StringBuilder();
			DataSet myDS = new DataSet();

			mySQL.Append("SELECT * ");
			mySQL.Append("FROM AZ_Fundicao_Grupos ");
			mySQL.Append("ORDER BY azfgr_id");

			myDS = objConexao.Carregar_DataSet(mySQL.ToString());

			// A fresh dictionary is built on each reload. Add throws on a repeated azfgr_id or an
			// unparsable variation, and nothing here catches it.
			this.myGrupo = new Dictionary<string, decimal>();
			foreach (DataRow myDR in myDS.Tables[0].Rows)
			{
				this.myGrupo.Add(myDR["azfgr_id"].ToString(), Convert.ToDecimal(myDR["azfgr_variacao_custo"].ToString()));
			}

			this.gridControl_Grupos.DataSource = myDS.Tables[0];
		}

		private void Atualizar_Grid_Material(ConexaoSqlClient objConexao)
		{
			System.Text.StringBuilder mySQL = new System.Text.StringBuilder();
			DataSet myDS = new DataSet();

			mySQL.Append("SELECT * ");
			mySQL.Append("FROM AZ_Fundicao_Material ");
			mySQL.Append("ORDER BY azmtr_material");

			myDS = objConexao.Carregar_DataSet(mySQL.ToString());

			this.myMaterial = new Dictionary<string, decimal>();
			foreach (DataRow myDR in myDS.Tables[0].Rows)
			{
				// The try skips rows whose name is already present or whose cost text is not a
				// number, so the first row in name order wins.
				try
				{
					this.myMaterial.Add(myDR["azmtr_material"].ToString(), Convert.ToDecimal(myDR["azmtr_custo_kg"].ToString()));
				}
				catch
				{
				}
			}

			this.gridControl_Material.DataSource = myDS.Tables[0];
		}


		private void Salvar_Parametro(string sCampo, decimal dValor)
		{
			SQLEdit mySQL = new SQLEdit();
			ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);


			// The empty condition updates every row of AZ_Fundicao_Parametros.
			// Atualizar_Parametros creates a single row when the table is empty.
			mySQL.Edit("AZ_Fundicao_Parametros", string.Empty, SQLEdit.eType.E_EDIT);
			mySQL.Fd(sCampo, dValor, SQLEdit.eSQLEdit_DataType.E_NUMBER, 0, false);
			mySQL.CreateSQL();

			myConexao.Executar_Sql(mySQL.SQL);


			myConexao.Fechar();
			myConexao = null;
		}


		private void Processar()
		{
			decimal myCustoUnitario;
			myCustoUnitario = 0;

			decimal myCustoSemMetal;
			myCustoSemMetal = 0;

			decimal myRendimento_Medio;
			myRendimento_Medio = 0;

			decimal myRendimento_Teorico;
			myRendimento_Teorico = 0;

			decimal myCusto_Kg_Molde;
			myCusto_Kg_Molde = 0;

			decimal myCusto_Kg_Acab;
			myCusto_Kg_Acab = 0;

			decimal myCusto_Kg_Metal;
			myCusto_Kg_Metal = 0;

			decimal myVariacao_Custo;
			myVariacao_Custo = 0;

			decimal myKG_Liquido;
			myKG_Liquido = 0;

			string myMaterial = string.Empty;

			Util.Trabalho.Iniciar(true);
			ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			// Materials are read in azmtr_ordem order and groups in azfgr_ordem order. So the
			// Ordem column decides which entry wins when several names match one product.
			DataSet myMateriais = myConexao.Carregar_DataSet("SELECT * FROM AZ_Fundicao_Material ORDER BY azmtr_ordem");
			DataSet myGrupos = myConexao.Carregar_DataSet("SELECT * FROM AZ_Fundicao_Grupos ORDER BY azfgr_ordem");
			// The connection is closed before the loop, which works only on these DataSets and the
			// grid.
			myConexao.Fechar();
			myConexao = null;

			// Percent parameters become fractions: 80 becomes 0.8.
			myRendimento_Medio = this.evranoTextEditNumero_Rend_Medio.Valor / 100.0m;
			myCusto_Kg_Acab = this.evranoTextEditNumero_Custo_Kg_Acab.Valor;
			myCusto_Kg_Molde = this.evranoTextEditNumero_Custo_Kg_Molde.Valor;

			// BeginDataUpdate holds back grid refreshes until EndDataUpdate.
			this.gridView_Produto.BeginDataUpdate();

			Util.Trabalho.Progresso.Iniciar(this.gridView_Produto.DataRowCount, false);
			for (var i = 0; i <= this.gridView_Produto.DataRowCount - 1; i++)
			{
				Util.Trabalho.Progresso.Atualizar(string.Format("Calculando item {0} de {1}, por favor aguarde...", i.ToString(), this.gridView_Produto.DataRowCount.ToString()), i);

				// The product's own yield is used when it is nonzero; otherwise the form's
				// theoretical yield is used.
				myRendimento_Teorico = Convert.ToDecimal(this.gridView_Produto.GetRowCellValue(i, "prext_numeric_01")) / 100.0m;
				if (myRendimento_Teorico == 0)
				{
					myRendimento_Teorico = this.evranoTextEditNumero_Rendimento_Teorico.Valor / 100.0m;
				}

				myKG_Liquido = Convert.ToDecimal(this.gridView_Produto.GetRowCellValue(i, "Peso_Unitario"));
				
				// Without a match, Localizar_Material leaves the metal cost at 0, so the unit cost
				// covers only molding and finishing, and tipo_liga shows '?'.
				if (this.Localizar_Material(myMateriais, this.gridView_Produto.GetRowCellValue(i, "prod_bar__code").ToString(), out myCusto_Kg_Metal, out myMaterial))
				{
					// SetRowCellValue does not raise ValidatingEditor, so these values stay in the
					// grid and are not saved to AZ_Product.
					this.gridView_Produto.SetRowCellValue(i, "azprd_tipo_liga", myMaterial);
				}
				else
				{
					this.gridView_Produto.SetRowCellValue(i, "azprd_tipo_liga", "?");
				}


				// myMaterial is reused to receive the group id text. Without a match it is -1 and
				// the variation is 0.
				if (this.Localizar_Grupo(myGrupos, this.gridView_Produto.GetRowCellValue(i, "prod_desc").ToString(), out myVariacao_Custo, out myMaterial))
				{
					this.gridView_Produto.SetRowCellValue(i, "azprd_azfgr_id", Convert.ToInt32(myMaterial));
				}
				else
				{
					this.gridView_Produto.SetRowCellValue(i, "azprd_azfgr_id", -1);
				}

				// The percent becomes a multiplier: +5 gives 1.05, -10 gives 1 - 0.10 = 0.90, and
				// 0 gives 1.
				if (myVariacao_Custo > 0)
					myVariacao_Custo = 1.0m + (myVariacao_Custo / 100.0m);
				else if (myVariacao_Custo < 0)
					myVariacao_Custo = 1.0m - (myVariacao_Custo / 100.0m * -1.0m);
				else
					myVariacao_Custo = 1.0m;

				
				// Example: average 0.8, theoretical 0.9, mold 2.00 and finishing 1.50 give 0.8 /
				// 0.9 * 2 + 1.5 = 3.2778. With metal 10.00, weight 0.5 kg and multiplier 1.05, the
				// unit cost is 13.2778 * 0.5 * 1.05 = 6.9708.
				if (myRendimento_Teorico > 0)
				{
					myCustoSemMetal = Math.Round(myRendimento_Medio / myRendimento_Teorico * myCusto_Kg_Molde + myCusto_Kg_Acab, 4);
					myCustoUnitario = Math.Round((myCustoSemMetal + myCusto_Kg_Metal) * myKG_Liquido * myVariacao_Custo, 4);
				}
				else
				{
					// A theoretical yield of zero or below gives zero costs, which Atualizar_Custo
					// later skips.
					myCustoSemMetal = 0;
					myCustoUnitario = 0;
				}

				this.gridView_Produto.SetRowCellValue(i, "custo_sem_metal", myCustoSemMetal);
				this.gridView_Produto.SetRowCellValue(i, "custo_unitario", myCustoUnitario);
			}

			this.gridView_Produto.EndDataUpdate();

			// Enabling the button here is what makes Processar a precondition for Atualizar_Custo.
			this.barButtonItem_Custo.Enabled = true;
			Util.Trabalho.Descansar();
		}


		private void Calcular_Rendimento_Medio()
		{
			ConexaoSqlClient myConexao;
			Stored_Procedure mySP;
			decimal myProduzido_Liquido;
			myProduzido_Liquido = 0;

			decimal myRendimento_Teorico;
			myRendimento_Teorico = 0;

			decimal myProduzido_Liquido_Total;
			myProduzido_Liquido_Total = 0;

			decimal myProduzido_Bruto_Total;
			myProduzido_Bruto_Total = 0;

			decimal myProduzido_Bruto;
			myProduzido_Bruto = 0;

			decimal myRendimento;
			myRendimento = 0;

			Util.Trabalho.Iniciar(true);
			this.gridView_Produto.BeginDataUpdate();
			// One connection serves every stored procedure call in the loop.
			myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			Util.Trabalho.Progresso.Iniciar(this.gridView_Produto.DataRowCount, false);
			for (var i = 0; i <= this.gridView_Produto.DataRowCount - 1; i++)
			{
				Util.Trabalho.Progresso.Atualizar(string.Format("Calculando produção do item {0} de {1}, por favor aguarde...", i.ToString(), this.gridView_Produto.DataRowCount.ToString()), i);

				// For each row, the procedure receives the product key and both ends of the
				// selected period, and its first result row supplies Total_Liquido.
				mySP = new Stored_Procedure("sp_EVRANO_AZ_frmCusto_Fundicao_Calcular_Rendimento_Medio");
				mySP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.gridView_Produto.GetRowCellValue(i, "prod_pkey").ToString(), false);
				mySP.Adicionar_Parametro("@Data_Inicio", System.Data.SqlDbType.DateTime, this.evranoPeriodo_Data.CALTARIX_Data_Inicial, false);
				mySP.Adicionar_Parametro("@Data_Termino", System.Data.SqlDbType.DateTime, this.evranoPeriodo_Data.CALTARIX_Data_Final, false);

				myConexao.Carregar_Stored_Procedure(mySP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.E_DATASET_WITH_TABLE);

				myProduzido_Liquido = Convert.ToDecimal(mySP.Retorno_DataSet.Tables[0].Rows[0]["Total_Liquido"]);

				myRendimento_Teorico = Convert.ToDecimal(this.gridView_Produto.GetRowCellValue(i, "prext_numeric_01")) / 100.0m;
				// Here the fallback to the form's theoretical yield applies to zero and to
				// negative yields.
				if (myRendimento_Teorico <= 0)
					myRendimento_Teorico = this.evranoTextEditNumero_Rendimento_Teorico.Valor / 100.0m;

				if (myRendimento_Teorico > 0)
				{
					// Gross is net divided by yield: 90 kg at 0.9 gives 100 kg.
					myProduzido_Bruto = Math.Round(myProduzido_Liquido / myRendimento_Teorico, 4);
				}
				else
				{
					// Without a usable yield, both figures are zeroed, so the row adds nothing to
					// the totals.
					myProduzido_Liquido = 0;
					myProduzido_Bruto = 0;
				}

				this.gridView_Produto.SetRowCellValue(i, "Produzido_Liquido", myProduzido_Liquido);
				this.gridView_Produto.SetRowCellValue(i, "Produzido_Bruto", myProduzido_Bruto);

				myProduzido_Liquido_Total = (myProduzido_Liquido_Total + myProduzido_Liquido);
				myProduzido_Bruto_Total = (myProduzido_Bruto_Total + myProduzido_Bruto);

			}

			this.gridView_Produto.EndDataUpdate();

			// The overall yield is total net over total gross, not an average of row yields. Rows
			// of 90/100 and 45/50 give 135 / 150 = 90.00%.
			if (myProduzido_Bruto_Total > 0)
				myRendimento = Math.Round(myProduzido_Liquido_Total / myProduzido_Bruto_Total * 100.0m, 2);
			else
				myRendimento = 0;

			// The result is only shown in the label; the stored average parameter is typed
			// separately into evranoTextEditNumero_Rend_Medio.
			this.labelControl_Rendimento_Medio.Text = string.Format("{0}%", myRendimento);

			Util.Trabalho.Descansar();

		}

		private void Atualizar_Custo()
		{
			ConexaoSqlClient myConexao;
			clsProduto myProduto;
			decimal myCusto;
			myCusto = 0;

			Util.Trabalho.Iniciar(true);
			myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			Util.Trabalho.Progresso.Iniciar(this.gridView_Produto.DataRowCount, false);

			// All cost updates share one transaction, so they are committed together.
			myConexao.Transacao_Begin();
			try
			{
			for (var i = 0; i <= this.gridView_Produto.DataRowCount - 1; i++)
			{
				Util.Trabalho.Progresso.Atualizar(string.Format("Atualizando custo do item {0} de {1}, por favor aguarde...", i.ToString(), this.gridView_Produto.DataRowCount.ToString()), i);

				// Sel comes from a BIT column, so the bool cast holds for loaded rows. Unchecked
				// rows are skipped.
				if ((bool)this.gridView_Produto.GetRowCellValue(i, "Sel"))
				{
					myCusto = Convert.ToDecimal(this.gridView_Produto.GetRowCellValue(i, "custo_unitario"));
					// Zero or negative costs, including rows that were never processed, are left
					// untouched, as the confirmation text warns.
					if (myCusto > 0)
					{
						// Each product object receives the connection that holds the open
						// transaction.
						myProduto = new clsProduto(Util.Sessao.Sessao_Atual, myConexao);
						myProduto.Pkey = this.gridView_Produto.GetRowCellValue(i, "prod_pkey").ToString();
						// The two strings name this screen and method as the origin of the change,
						// passed along with GlobalUtil.Compilacao.
						myProduto.Atualizar_Custo_Reposicao(myCusto, "AZ - Tela de Custo da Fundição", "BriveVan._Especifico.AZ.frmCusto_Fundicao.Atualizar_Custo()", GlobalUtil.Compilacao);
					}
				}
			}

			myConexao.Transacao_Commit(false);
			}
			finally
			{
				// Fechar_e_Rollback undoes a transaction an error left open before the commit,
				// so no partial update stays behind, and then closes the connection.
				myConexao.Fechar_e_Rollback();
				myConexao = null;

				Util.Trabalho.Descansar();
			}
		}

		private bool Localizar_Material(DataSet dsMateriais, string sCodigo_Produto, out decimal dCusto_Kg_Metal, out string sMaterial)
		{
			bool ret = false;
			dCusto_Kg_Metal = 0;
			sMaterial = string.Empty;

			foreach (DataRow myDR in dsMateriais.Tables[0].Rows)
			{
				// A case-insensitive substring test: material 'AL' matches code 'PEC-AL12'. The
				// first matching row ends the loop, so row order settles ties.
				if (sCodigo_Produto.ToUpper().IndexOf(myDR["azmtr_material"].ToString().ToUpper()) >= 0)
				{
					ret = true;
					dCusto_Kg_Metal = Convert.ToDecimal(myDR["azmtr_custo_kg"]);
					sMaterial = myDR["azmtr_material"].ToString();

					break;
				}
			}

			return ret;
		}


		private bool Localizar_Grupo(DataSet dsGrupos, string sDescricao_Produto, out decimal dVariacao_Grupo, out string sGrupo)
		{
			bool ret = false;
			dVariacao_Grupo = 0;
			// "-1" is the id text returned when no group name occurs in the description; Processar
			// writes it as the group.
			sGrupo = "-1";

			foreach (DataRow myDR in dsGrupos.Tables[0].Rows)
			{
				// Same first-match substring rule as Localizar_Material, applied to the product
				// description with the group name.
				if (sDescricao_Produto.ToUpper().IndexOf(myDR["azfgr_grupo"].ToString().ToUpper()) >= 0)
				{
					ret = true;
					dVariacao_Grupo = Convert.ToDecimal(myDR["azfgr_variacao_custo"]);
					sGrupo = myDR["azfgr_id"].ToString();

					break;
				}
			}

			return ret;
		}

		private void Ajustar_Produtos_Fundicao(ConexaoSqlClient objConexao)
		{
			System.Text.StringBuilder mySQL = new System.Text.StringBuilder();

			// Sets prmo_ignorar_reprocesso = 1 on the Product_Mount row of each product matching
			// the product grid's filter, without the extension join.
			mySQL.Append("UPDATE Product_Mount ");
			mySQL.Append("SET prmo_ignorar_reprocesso = 1 ");
			mySQL.Append("FROM Product ");
			mySQL.Append("LEFT JOIN AZ_Product ON prod_pkey = azprd_prod_fkey ");
			mySQL.Append("INNER JOIN Product_Quotation ON prod_pkey = proq_prod_fkey AND proq_dist_fkey = '01001043' AND proq_preferencial = 1 ");
			mySQL.Append("INNER JOIN Product_Mount ON prod_prmo_fkey = prmo_pkey ");
			mySQL.Append("WHERE prod_type = '2'");
			mySQL.Append("    AND LEFT(prod_bar__code, 1) <> '*'");
			mySQL.Append("    AND prod_tipr_fkey <> '00007'");

			objConexao.Executar_Sql(mySQL.ToString());
		}
	}
}
