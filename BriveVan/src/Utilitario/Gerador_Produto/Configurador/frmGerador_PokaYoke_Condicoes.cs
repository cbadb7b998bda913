/*
 * A dialog that edits which value ids (gratv_id) make up the condition of one rule, where
 * selecting a grid row means the value is marked. When the form is first shown, it loads the
 * values that can be chosen for the generator and attribute order. On the same connection it then
 * loads the ids already saved for the rule, keeps a copy of them, and selects the matching rows.
 * Saving joins the selected ids into a comma list and writes them. In one transaction it also
 * records an audit event comparing the kept copy with the new list, then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

// =============================================================
//   frmGerador_PokaYoke_Condicoes
//   Editor da condição (lista de gratv_id) de UMA regra do
//   Poka-Yoke. O grid abre com os valores que JÁ estão gravados
//   pré-marcados. O usuário pode desmarcar, marcar, salvar.
//
//   Marcar = SELECIONAR as linhas.
// =============================================================

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
	public class frmGerador_PokaYoke_Condicoes : DevExpress.XtraEditors.XtraForm
	{
		// -----------------------------------------------------------
		//   ctor
		// -----------------------------------------------------------
		public frmGerador_PokaYoke_Condicoes(int gerad_id, int gratr_ordem, int regra_tipo, int regra_id)
		{
			// The four ids are stored before anything else runs, because both loads and the save
			// read them from fields rather than parameters.
			myGerad_id    = gerad_id;
			myGratr_ordem = gratr_ordem;
			myRegra_tipo  = regra_tipo;
			myRegra_id    = regra_id;
			InitializeComponent();

			Inicializar_Componentes();
			// Loading waits for Shown so the grid is on screen. Atualizar_Grid catches its own
			// exceptions, so the busy indicator started here reaches its matching Descansar call
			// even when a load fails.
			this.Shown += (s, e) =>
				{
					gridControl_Valores.CALTARIX_Trabalho_Iniciar();
					Atualizar_Grid();
					gridControl_Valores.CALTARIX_Trabalho_Descansar();
				};
		}

		// -----------------------------------------------------------
		//   Build da UI.
		// -----------------------------------------------------------
		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar,
				new Action(Gravar),
				true);
			labelControl_Instrucoes.Text = "Marque os valores que fazem esta regra valer. "
				+ "Só aparecem os atributos perguntados ANTES do atributo da regra, porque a "
				+ "condição é testada contra o que o usuário já respondeu.";
			// The grid is read-only and shows selection checkboxes, so a checkbox is just row
			// selection. Gravar therefore reads the selected rows, not any cell value.
			ExtGridView.GridView_Atributos obj = new ExtGridView.GridView_Atributos();
			obj.Editavel                  = DevExpress.Utils.DefaultBoolean.False;
			obj.Quebrar_Linha_Header      = DevExpress.Utils.DefaultBoolean.True;
			obj.Quebrar_Linha_Row         = false;
			obj.Exibir_Auto_Filtro        = DevExpress.Utils.DefaultBoolean.False;
			obj.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
			obj.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
			obj.Exibir_Linhas_Verticais   = DevExpress.Utils.DefaultBoolean.False;
			obj.Exibir_Linhas_Zebradas    = DevExpress.Utils.DefaultBoolean.True;
			obj.Exibir_Rodape             = DevExpress.Utils.DefaultBoolean.True;
			obj.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
			obj.Exibir_Checkbox_Selecao   = true;
			obj.Exibir_Foco_Na_Selecao    = true;
			obj.Exibir_Painel_Busca       = true;
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Valores, obj);
			// Grouping by attribute reorders rows in the view relative to the DataTable. That is
			// why Marcar_Condicoes_Gravadas maps table indexes to row handles instead of using
			// positions directly.
			gridColumn_Atributo.GroupIndex = 0;
		}

		// -----------------------------------------------------------
		//   Atualizar_Grid: carrega os valores disponíveis e pré-marca
		//   os que já estavam na regra.
		// -----------------------------------------------------------
		private void Atualizar_Grid()
		{
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				Stored_Procedure objSP = new Stored_Procedure("sp_frmGerador_PokaYoke_Carregar_Condicoes_Disponiveis");
				objSP.Adicionar_Parametro("@gerad_id",    SqlDbType.Int, myGerad_id,    false);
				objSP.Adicionar_Parametro("@gratr_ordem", SqlDbType.Int, myGratr_ordem, false);
				objConexao.Carregar_Stored_Procedure(objSP);
				// Groups are expanded right after binding, so rows selected inside any group are
				// visible rather than hidden in a collapsed group.
				gridControl_Valores.DataSource = objSP.Retorno_DataSet.Tables[0];
				gridView_Valores.ExpandAllGroups();

				// This must run after DataSource is set, because it matches saved ids against that
				// table. It reuses the open connection, which the finally below closes.
				Marcar_Condicoes_Gravadas(objConexao);
			}
			catch (Exception erro)
			{
				BriveVan.Componentes.CALTARIXErro.caltarixErro objErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
				objErro.CALTARIX_Processar_Erro(erro, this);
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Loads the rule's saved ids into myCondicoes_Originais, then selects every grid row whose
		/// gratv_id is among them. Example: saved ids {12, 40} and table rows with ids 7, 12, 40
		/// select the second and third rows.
		/// </summary>
		private void Marcar_Condicoes_Gravadas(ConexaoSqlClient objConexao)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_frmGerador_PokaYoke_Carregar_Condicoes_Regra");
			objSP.Adicionar_Parametro("@regra_tipo", SqlDbType.Int, myRegra_tipo, false);
			objSP.Adicionar_Parametro("@regra_id",   SqlDbType.Int, myRegra_id,   false);
			objConexao.Carregar_Stored_Procedure(objSP);

			List<int> condicoes = new List<int>();
			foreach (DataRow linha in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				condicoes.Add(Convert.ToInt32(linha["gratv_id"]));
			}
			// The snapshot is stored before the early return, so a rule with no saved ids still
			// records an empty list, and the audit text shows "(nenhuma)".
			myCondicoes_Originais = condicoes;

			if (condicoes.Count == 0) return;

			// Marca: o set vem direto do banco. Usa SelectRow em
			// cada linha do DataSource cujo gratv_id está no set.
			DataTable tabela = gridControl_Valores.DataSource as DataTable;
			if (tabela == null) return;

			gridView_Valores.BeginUpdate();
			try
			{
				// Clearing first leaves only the saved ids selected, whatever the grid had
				// selected before.
				gridView_Valores.ClearSelection();

				for (int i = 0; i < tabela.Rows.Count; i++)
				{
					// Contains is a linear scan per row. A duplicate id in the saved list only
					// repeats a match and selects the same row once.
					if (!condicoes.Contains(Convert.ToInt32(tabela.Rows[i]["gratv_id"])))
						continue;

					// GetRowHandle turns the DataTable index into the view's handle under
					// grouping. Group rows and rows not found have negative handles and are
					// skipped.
					int handle = gridView_Valores.GetRowHandle(i);
					if (handle >= 0) gridView_Valores.SelectRow(handle);
				}
			}
			finally
			{
				gridView_Valores.EndUpdate();
			}
		}

		// -----------------------------------------------------------
		//   Gravar: monta CSV dos gratv_id marcados e chama
		//   sp_frmGerador_PokaYoke_Gravar_Condicoes.
		// -----------------------------------------------------------
		private void Gravar()
		{
			// Each handle contributes its gratv_id, joined by commas with no spaces. Handles for
			// ids 12 and 40 give "12,40".
			List<int> handles = gridView_Valores.CALTARIX_Pegar_RowHandles(true);
			StringBuilder lista = new StringBuilder();
			
			foreach (int handle in handles)
			{
				if (lista.Length > 0) lista.Append(",");
				lista.Append(Convert.ToString(gridView_Valores.GetRowCellValue(handle, "gratv_id")));
			}

			// Sem nada marcado: não é erro — regra de condição vazia
			// significa "nunca se aplica". Mas avisa o usuário antes
			// de zerar.
			if (lista.Length == 0)
			{
				// Any answer other than Yes returns before touching the database, leaving the form
				// open and the stored condition unchanged.
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
					"Nenhuma condição foi marcada. Sem condição a regra não é aplicada em momento algum. Deseja gravar assim mesmo?",
					this) != DialogResult.Yes) return;
			}

			ConexaoSqlClient objConexao = null;
			bool objTemTransacao = false;
			try
			{
				// Every exit path after this point passes through the finally, so the indicator is
				// always released, including the return in catch.
				Util.Trabalho.Iniciar(true);
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				Stored_Procedure objSP = new Stored_Procedure("sp_frmGerador_PokaYoke_Gravar_Condicoes");
				objSP.Adicionar_Parametro("@regra_tipo", SqlDbType.Int,     myRegra_tipo, false);
				objSP.Adicionar_Parametro("@regra_id",   SqlDbType.Int,     myRegra_id,   false);
				objSP.Adicionar_Parametro("@gratv_ids",  SqlDbType.VarChar, lista.ToString(), false);
				
				// The flag is set only once the transaction exists. A failure before this line,
				// such as opening the connection, therefore skips the rollback.
				objConexao.Transacao_Begin();
				objTemTransacao = true;

				objConexao.Executar_Stored_Procedure(objSP);

				// Empty lists are written as "(nenhuma)". Original {12, 40} with new "12" produces
				// "de [12,40] para [12]".
				string _condAntes = myCondicoes_Originais.Count == 0
					? "(nenhuma)"
					: string.Join(",", myCondicoes_Originais);
				string _condDepois = lista.Length == 0
					? "(nenhuma)"
					: lista.ToString();

				// The event goes through the same connection inside the open transaction, so it is
				// committed or rolled back together with the condition write.
				Util.Seguranca.Registrar_Evento(objConexao,BriveVan.Objetos.Eventos.eEventos.Gerador_PokaYoke_Condicoes_Alteradas,
					GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
					Convert.ToString(myRegra_id),
					Convert.ToString(myRegra_id),
					"Substituição das condições da regra de Poka-Yoke: de ["
					+ _condAntes + "] para [" + _condDepois + "].",
					null,
					new KeyValuePair<string, string>("gerad_id",   Convert.ToString(myGerad_id)),
					new KeyValuePair<string, string>("regra_tipo", Convert.ToString(myRegra_tipo)),
					new KeyValuePair<string, string>("regra_id",   Convert.ToString(myRegra_id)),
					new KeyValuePair<string, string>("condicoes_anteriores", _condAntes),
					new KeyValuePair<string, string>("condicoes_novas",      _condDepois));

				objConexao.Transacao_Commit(false);
				// Clearing the flag after commit keeps the catch from attempting a rollback on an
				// already committed transaction.
				objTemTransacao = false;
			}
			catch (Exception erro)
			{
				if (objConexao != null
					&& objConexao.Estado_Conexao == ConnectionState.Open
					&& objTemTransacao)
					objConexao.Transacao_Rollback();

				Util.Erros.Processar_Erro(erro, null);
				// Returning here skips setting DialogResult, so the caller does not receive OK
				// after a failed save.
				return;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();

				Util.Trabalho.Descansar();
			}

			// OK is reached only after a successful commit, signalling to the caller that the
			// condition changed.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}


		    protected override void Dispose(bool disposing)
		    {
		        if (disposing && (components != null))
		        {
		            components.Dispose();
		        }
		        base.Dispose(disposing);
		    }


		#region Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			gridControl_Valores = new DevExpress.XtraGrid.GridControl();
			gridView_Valores = new GridView();
			gridColumn_Atributo = new GridColumn();
			gridColumn_Valor = new GridColumn();
			gridColumn_Gratv_ID = new GridColumn();
			labelControl_Instrucoes = new LabelControl();
			((System.ComponentModel.ISupportInitialize)(gridControl_Valores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gridView_Valores)).BeginInit();
			SuspendLayout();
			// 
			// gridControl_Valores
			// 
			gridControl_Valores.Dock = DockStyle.Fill;
			gridControl_Valores.Location = new System.Drawing.Point(0, 40);
			gridControl_Valores.MainView = gridView_Valores;
			gridControl_Valores.Name = "gridControl_Valores";
			gridControl_Valores.Size = new System.Drawing.Size(780, 476);
			gridControl_Valores.TabIndex = 1;
			gridControl_Valores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Valores });
			// 
			// gridView_Valores
			// 
			gridView_Valores.Columns.AddRange(new GridColumn[] { gridColumn_Atributo, gridColumn_Valor, gridColumn_Gratv_ID });
			gridView_Valores.GridControl = gridControl_Valores;
			gridView_Valores.Name = "gridView_Valores";
			gridView_Valores.OptionsView.ColumnAutoWidth = false;
			// 
			// gridColumn_Atributo
			// 
			gridColumn_Atributo.Caption = "Atributo";
			gridColumn_Atributo.FieldName = "gratr_apelido";
			gridColumn_Atributo.Name = "gridColumn_Atributo";
			gridColumn_Atributo.OptionsColumn.AllowEdit = false;
			gridColumn_Atributo.OptionsColumn.ReadOnly = true;
			gridColumn_Atributo.Visible = true;
			gridColumn_Atributo.VisibleIndex = 0;
			gridColumn_Atributo.Width = 180;
			// 
			// gridColumn_Valor
			// 
			gridColumn_Valor.Caption = "Valor";
			gridColumn_Valor.FieldName = "gratv_descricao";
			gridColumn_Valor.Name = "gridColumn_Valor";
			gridColumn_Valor.OptionsColumn.AllowEdit = false;
			gridColumn_Valor.OptionsColumn.ReadOnly = true;
			gridColumn_Valor.Visible = true;
			gridColumn_Valor.VisibleIndex = 1;
			gridColumn_Valor.Width = 480;
			// 
			// gridColumn_Gratv_ID
			// 
			gridColumn_Gratv_ID.Caption = "gratv_id";
			gridColumn_Gratv_ID.FieldName = "gratv_id";
			gridColumn_Gratv_ID.Name = "gridColumn_Gratv_ID";
			// 
			// labelControl_Instrucoes
			// 
			labelControl_Instrucoes.Appearance.Options.UseTextOptions = true;
			labelControl_Instrucoes.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			labelControl_Instrucoes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControl_Instrucoes.Dock = DockStyle.Top;
			labelControl_Instrucoes.Location = new System.Drawing.Point(0, 0);
			labelControl_Instrucoes.Name = "labelControl_Instrucoes";
			labelControl_Instrucoes.Padding = new Padding(8, 0, 8, 0);
			labelControl_Instrucoes.Size = new System.Drawing.Size(780, 40);
			labelControl_Instrucoes.TabIndex = 0;
			// 
			// frmGerador_PokaYoke_Condicoes
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(780, 516);
			Controls.Add(gridControl_Valores);
			Controls.Add(labelControl_Instrucoes);
			Name = "frmGerador_PokaYoke_Condicoes";
			Text = "Condições da Regra";
			((System.ComponentModel.ISupportInitialize)(gridControl_Valores)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gridView_Valores)).EndInit();
			ResumeLayout(false);
		}
		#endregion

		#region Variáveis locais
		
		private DevExpress.XtraGrid.GridControl gridControl_Valores;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Valores;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atributo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Gratv_ID;
		private DevExpress.XtraEditors.LabelControl labelControl_Instrucoes;
		
		/// <summary>
		/// int.MinValue is only a placeholder; the constructor always overwrites all four ids
		/// before the form is used.
		/// </summary>
		private int myGerad_id    = int.MinValue;
		private int myGratr_ordem = int.MinValue;
		private int myRegra_tipo  = int.MinValue;
		private int myRegra_id    = int.MinValue;
		/// <summary>
		/// Holds the ids as loaded from the database, not the current selection. Gravar reads it
		/// only to build the audit text.
		/// </summary>
		private List<int> myCondicoes_Originais = new List<int>();
		private System.ComponentModel.IContainer components = null;
		#endregion
	}
}
