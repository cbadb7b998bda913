/*
 * Shows a read-only header for one movement type above an embedded cost editor, and closes with OK
 * once that editor saves or raises Revisado. Carregar resolves the record id from Pkey when
 * needed, loads the editor, rejects blocked configurations and then fills the header. Closing asks
 * for confirmation while the editor holds unsaved changes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Fiscal.Tipo_Movimento
{
	public partial class frmTipo_Movimento : XtraForm
	{
		private uscTipo_Movimento_Custo myUscCusto = new uscTipo_Movimento_Custo();

		/// <summary>
		/// int.MinValue means no id was given; Carregar then tries to resolve one from Pkey.
		/// </summary>
		public int ID { get; set; } = int.MinValue;
		public string Pkey { get; set; } = string.Empty;

		public frmTipo_Movimento()
		{
			InitializeComponent();
			Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, true);
			myUscCusto.Dock = DockStyle.Fill;
			panelControl_Custo.Controls.Add(myUscCusto);
			// Setting OK before closing makes the FormClosing handler skip the unsaved-changes
			// question.
			myUscCusto.Revisado += (s, e) =>
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			};
			this.FormClosing += FrmTipo_Movimento_FormClosing;
		}

		public bool Carregar()
		{
			// If the key lookup finds no record, ID stays int.MinValue and is still passed to the
			// editor.
			if (ID == int.MinValue && !string.IsNullOrWhiteSpace(Pkey))
			{
				CALTARIX.ConexaoSqlClient myCon = null;
				try
				{
					myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					BriveVan.Objetos.clsTipo_Movimento myObjeto =
						new BriveVan.Objetos.clsTipo_Movimento(Util.Sessao.Sessao_Atual, myCon) { Pkey = Pkey };
					if (myObjeto.Carregar())
					{
						ID = myObjeto.ID;
					}
				}
				catch (Exception ex)
				{
					Util.Erros.Processar_Erro(ex, null);
					return false;
				}
				finally
				{
					// Runs on success and on error; the null check covers a constructor that
					// threw.
					myCon?.Fechar();
				}
			}

			myUscCusto.Tipo_Movimento_ID = ID;
			if (!myUscCusto.Carregar())
			{
				return false;
			}
			BriveVan.Objetos.clsTipo_Movimento_Custo myCusto = myUscCusto.Custo;
			// A non-empty reason stops loading: the user is warned and Carregar returns false
			// before any header field is filled.
			string myMotivoBloqueio = BriveVan.Negocios.Fiscal.Tipo_Movimento.Tipo_Movimento_Custo.Bloqueio_Configuracao(myCusto);
			if (myMotivoBloqueio.Length > 0)
			{
				Util.Mensagem.Exibir_Aviso(myMotivoBloqueio);
				return false;
			}

			textEdit_Codigo.Text = myCusto.Tipo_Movimento_Codigo;
			textEdit_Nome.Text = myCusto.Tipo_Movimento_Descricao;
			// Always shows "Entrada", whatever the loaded record holds.
			textEdit_Tipo.Text = "Entrada";
			checkEdit_Gera_Nota.Checked = myCusto.Gera_Nota;
			checkEdit_Movimenta_Estoque.Checked = myCusto.Movimenta_Estoque;
			this.Text = "Tipo de Movimento " + myCusto.Tipo_Movimento_Codigo + " - " + myCusto.Tipo_Movimento_Descricao;

			return true;
		}

		private void Salvar()
		{
			// When saving fails the form stays open with the edits intact.
			if (!myUscCusto.Salvar(false))
			{
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void FrmTipo_Movimento_FormClosing(object sender, FormClosingEventArgs e)
		{
			// An OK close or an unchanged editor closes silently; answering No cancels the close.
			if (this.DialogResult == DialogResult.OK || !myUscCusto.Alterado)
			{
				return;
			}
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Há alteração ainda não gravada. Fechar sem gravar?") == DialogResult.No)
			{
				e.Cancel = true;
			}
		}
	}
}
