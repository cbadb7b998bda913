/*
 * Edits an import schema, driven by the Shown event: a non-empty ID calls Carregar, while an empty
 * ID makes Novo create a query record and an importer that points to it, both in one transaction.
 * The table combo rebuilds a uscMapeamento control each time a table is chosen, passing it the
 * current ID. Fechar deletes both records when Novo created them, and Salvar only closes with OK.
 * The flag myExcluir_Na_Saida and the field myID_SP carry state from Novo to Fechar.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Dic = CALTARIX.Dicionario;

namespace BriveVan.Integracoes.Importacao_Dados
{
	public partial class frmImportacao_Dados_Detalhe : XtraForm
	{
		public frmImportacao_Dados_Detalhe()
		{
			this.InitializeComponent();
			// Must run after InitializeComponent, because it fills the combo boxes and registers
			// the validator controls created there.
			Inicializar_Componentes();

			// The choice between Carregar and Novo waits for Shown, so a caller can set ID after
			// the constructor and before showing the form.
			this.Shown += new EventHandler(this.FrmImportacao_Dados_Detalhe_Shown);
			this.comboBoxEdit_Tabela.SelectedIndexChanged += new EventHandler(this.ComboBoxEdit_Tabela_SelectedIndexChanged);
		}

		private void ComboBoxEdit_Tabela_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex -1 means no table is chosen: the mapping control is dropped and not
			// rebuilt.
			if (this.comboBoxEdit_Tabela.SelectedIndex == -1)
			{
				this.myMapeamento = null;
				this.xtraUserControl_Mapeamento.Controls.Clear();
				return;
			}

			Util.Trabalho.Iniciar();
			string nomTabela = CALTARIX.Dicionario.Pegar_Chave(this.comboBoxEdit_Tabela.SelectedItem);
			if (this.myMapeamento != null)
				this.myMapeamento.Dispose();
			this.xtraUserControl_Mapeamento.Controls.Clear();
			this.myMapeamento = new uscMapeamento();
			// Receives the current ID, which after Novo is the ID of the importer it saved.
			this.myMapeamento.Carregar(this.ID, nomTabela);
			this.xtraUserControl_Mapeamento.Controls.Add(this.myMapeamento);
			Util.Trabalho.Descansar();
		}

		/// <summary>
		/// Set to true only in Novo, so Fechar deletes just the records this form created.
		/// </summary>
		private bool myExcluir_Na_Saida = false;

		/// <summary>
		/// ID do Importador_SQL
		/// </summary>
		public string ID { get; set; } = string.Empty;

		/// <summary>
		/// Name of the query record created in Novo, which is also used as its Transact_SQL text.
		/// </summary>
		private string myNome_SP = string.Empty;
		private string myID_SP = string.Empty;
		private void FrmImportacao_Dados_Detalhe_Shown(object sender, EventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(this.ID))
				Carregar();
			else
				Novo();
		}

		private void Inicializar_Componentes()
		{
			Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Confirmacao.Salvar, Util.Guidelines.eTipo_Acao_Desistencia.Fechar, Salvar, Fechar);
			this.comboBoxEdit_Tipo.Properties.BeginUpdate();
			// Each key is the enum's integer written as text, and Novo turns it back with
			// Convert.ToInt16; for example, key "1" becomes (eTipo_Arquivo)1.
			this.comboBoxEdit_Tipo.Properties.Items.Add(new Dic(((int)BriveVan.Objetos.clsImportador_SQL.eTipo_Arquivo.Excel).ToString(), "Microsoft Excel (XLSX)"));
			this.comboBoxEdit_Tipo.Properties.Items.Add(new Dic(((int)BriveVan.Objetos.clsImportador_SQL.eTipo_Arquivo.Texto_Delimitado).ToString(), "Texto Delimitado (CSV)"));
			this.comboBoxEdit_Tipo.Properties.Items.Add(new Dic(((int)BriveVan.Objetos.clsImportador_SQL.eTipo_Arquivo.Texto_Tamanho_Fixo).ToString(), "Texto de Largura Fixa (TXT)"));
			this.comboBoxEdit_Tipo.SelectedIndex = 0;
			this.comboBoxEdit_Tipo.Properties.EndUpdate();

			var con = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
			var ds = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Tabelas_Importacao(con);
			con.Fechar();

			this.comboBoxEdit_Tabela.Properties.BeginUpdate();
			foreach (DataRow item in ds.Tables[0].Rows)
			{
				// The key is the table name, which the selection handler reads back with
				// Pegar_Chave.
				this.comboBoxEdit_Tabela.Properties.Items.Add(new Dic(item["ctbcp_catab_tabela"].ToString(), item["catab_descricao"].ToString()));
			}
			this.comboBoxEdit_Tabela.Properties.EndUpdate();

			this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Nome);
			this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Tabela);
			this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
		}

		private void Novo()
		{
			Util.Trabalho.Iniciar();
			this.myExcluir_Na_Saida = true;
			CALTARIX.ConexaoSqlClient con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			// Both saves share this transaction, so the query record and the importer are
			// committed together.
			con.Transacao_Begin();
			var consulta_SQL = new BriveVan.Objetos.clsConsulta_SQL(Util.Sessao.Sessao_Atual, con);
			consulta_SQL.Consulta_SQL_Menu = new BriveVan.Objetos.clsConsulta_SQL_Menu(null) { ID = "AAAAAAAA-AAAA-AAAA-AAAA-000000000002" };
			consulta_SQL.Colunas_Visiveis = 0;
			this.myNome_SP = Gerar_Nome_Stored_Procedure();
			consulta_SQL.Nome = this.myNome_SP;
			consulta_SQL.Observacoes = string.Empty;
			consulta_SQL.Transact_SQL = this.myNome_SP;
			// The query record is saved first because the importer below refers to it through
			// myID_SP.
			consulta_SQL.Salvar();
			this.myID_SP = consulta_SQL.ID;

			var importador = new BriveVan.Objetos.clsImportador_SQL(Util.Sessao.Sessao_Atual, con);
			importador.Nome = Guid.NewGuid().ToString();
			importador.Observacoes = string.Empty;
			importador.Procedure = new BriveVan.Objetos.clsConsulta_SQL(null) { ID = this.myID_SP };
			importador.Separador = this.textEdit_Separador.Text.Trim();
			importador.Tipo_Arquivo = (BriveVan.Objetos.clsImportador_SQL.eTipo_Arquivo)Convert.ToInt16(Dic.Pegar_Chave(this.comboBoxEdit_Tipo.SelectedItem));
			importador.Salvar();
			this.ID = importador.ID;

			con.Transacao_Commit();
			consulta_SQL.Conexao.Fechar();
			consulta_SQL = null;
			importador = null;
			Util.Trabalho.Descansar();
		}

		private string Gerar_Nome_Stored_Procedure()
		{
			if (Util.Logon.IS_CALTARIX_Admin)
			{
				// The whole result is uppercased, prefix included; the non-admin branch adds the
				// company's ID_Customizacao between its prefix and the GUID part.
				return ("sp_SQL_IMPORT_Sistema_" + CALTARIX.Funcoes.Texto.Pegar_Esquerda(Guid.NewGuid().ToString(), 8)).ToUpper();
			}
			else
			{
				return ("sp_IMPORT_" + Util.Logon.Empresa.ID_Customizacao + "_" + CALTARIX.Funcoes.Texto.Pegar_Esquerda(Guid.NewGuid().ToString(), 8)).ToUpper();
			}
		}

		public void Carregar()
		{
		}

		private void Salvar()
		{
			// Sets only the dialog result, so it deletes none of the records Novo created.
			this.DialogResult = DialogResult.OK;
		}

		private void Fechar()
		{
			// Deletes the importer before the query record, the reverse of the order in Novo,
			// because the importer refers to the query.
			if (this.myExcluir_Na_Saida)
			{
				CALTARIX.ConexaoSqlClient con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				con.Transacao_Begin();

				BriveVan.Objetos.clsImportador_SQL importador = new BriveVan.Objetos.clsImportador_SQL(Util.Sessao.Sessao_Atual, con);
				importador.ID = this.ID;
				importador.Excluir();

				BriveVan.Objetos.clsConsulta_SQL consulta_SQL = new BriveVan.Objetos.clsConsulta_SQL(Util.Sessao.Sessao_Atual, con);
				consulta_SQL.ID = this.myID_SP;
				consulta_SQL.Excluir();

				con.Transacao_Commit(); 
				con.Fechar();
				con = null;
			}
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
