using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Negocios.Gerador_Produto;
using BriveVan.Objetos;
using BriveVan.Objetos.Gerador;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BriveVan;

using CALTARIX;
using System.Data;

using CALTARIX.Resources;

using DevExpress.XtraEditors.DXErrorProvider;

using DevExpress.Data.Filtering;

using static BriveVan.Util;

namespace BriveVan.Utilitario.Gerador_Produto
{
	public partial class frmGerador_Produto : DevExpress.XtraEditors.XtraForm
	{
		Gerador myGerador = null;
		uscGerador_Produto_Atributo myGerador_Produto_Atributo = null;
		BriveVan.Objetos.clsProduto myProduto = null;
		int myGerad_id_selecionado = int.MinValue;
		bool myModo_Teste = false;

		/// <summary>
		/// Produto gerado pelo assistente. Só é preenchido quando a
		/// configuração for concluída pelo frmGerador_Produto.
		/// </summary>
		public BriveVan.Objetos.clsProduto Produto => this.myProduto;

		/// <summary>
		/// Itens que a apuração do gerador classificou como linha a parte.
		/// Só é preenchido quando a configuração for concluída; vazio
		/// quando nada foi separado.
		/// </summary>
		public List<Gerador.clsApuracao.Item> Linhas_A_Parte => this.myLinhas_A_Parte;

		List<Gerador.clsApuracao.Item> myLinhas_A_Parte = new List<Gerador.clsApuracao.Item>();

		/// <param name="bModo_Teste">
		/// Exibe o assistente inteiro, mas ao final nenhum produto é gerado.
		/// </param>
		public frmGerador_Produto(int gerad_id_selecionado = int.MinValue,
								  bool bModo_Teste = false)
		{
			this.myGerad_id_selecionado = gerad_id_selecionado;
			this.myModo_Teste = bModo_Teste;
			this.InitializeComponent();
			this.Inicializar_Componentes();
			
		}

		/// <summary>
		/// Outside test mode, the wizard opens only if the generator is active and the operator
		/// confirms. A failed read, an inactive generator or a declined confirmation returns
		/// without opening it. Test mode skips both checks.
		/// </summary>
		public static void Abrir_Pelo_Configurador(int gerad_id, bool bModo_Teste)
		{
			// Gerador INATIVO não gera produto: bloquear aqui evita que o
			// operador preencha o assistente à toa. O gerador é lido com
			// conexão PRÓPRIA para conferir a data de inativação.
			if(bModo_Teste == false && gerad_id != int.MinValue)
			{
				bool bInativo = false;

				CALTARIX.ConexaoSqlClient oConexaoSqlClient = null;
				
				try
				{
					oConexaoSqlClient = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

					BriveVan.Objetos.Gerador.clsGerador_Produto GERADOR = new BriveVan.Objetos.Gerador.clsGerador_Produto(BriveVan.Util.Sessao.Sessao_Atual, oConexaoSqlClient);
					GERADOR.ID = gerad_id;
					GERADOR.Carregar();

					// DateTime.MinValue in Data_Inativacao means active. Any other date counts as
					// inactive.
					bInativo = GERADOR.Data_Inativacao != DateTime.MinValue;
				}
				catch(Exception erroS)
				{
					BriveVan.Util.Erros.Processar_Erro(erroS, null);
					return;
				}
				finally
				{
					// Runs after both success and failure, closing the connection this method
					// opened.
					if(oConexaoSqlClient != null && oConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
					{
						oConexaoSqlClient.Fechar();
					}
				}

				if(bInativo)
				{
					BriveVan.Util.Mensagem.Exibir_Aviso("Este gerador está inativo e só pode ser testado Em Modo Teste. Ele ainda não foi liberado para a venda e não gera produto. Depois de validado, ative-o no Configurador.");
					return;
				}
			}

			// Modo de produção grava o produto de verdade: antes do
			// assistente abrir, o operador responde uma confirmação
			// destacada. Cancelar = nada acontece, o assistente não abre.
			if(bModo_Teste == false)
			{
				BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios eCALTARIXFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

				if(eCALTARIXFormularios.CALTARIX_Exibir_Confirmacao_Critica("Gerar produto pelo Configurador", "Ao concluir o assistente, o produto será gravado de verdade: cadastro do produto, componentes e rota de fabricação, como acontece no pedido. Se a combinação já foi gerada antes, o produto existente é atualizado. O cadastro criado não se desfaz por esta tela.") == false)
				{
					return;
				}
			}

			BriveVan.Utilitario.Gerador_Produto.frmGerador_Produto eGerador_Produto = new BriveVan.Utilitario.Gerador_Produto.frmGerador_Produto(gerad_id, bModo_Teste);
			eGerador_Produto.ShowDialog();
		}

		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
			
			this.ControlBox = true;
			this.MinimizeBox = false;
			this.CloseBox = true;

			if(this.myModo_Teste == true)
			{
				// Em modo teste nenhum produto é gerado — o título avisa.
				this.Text = this.Text + " - MODO TESTE: nenhum produto será gerado";
			}

			this.Navegar();
		}

		/// <summary>
		/// The first call, while myGerador is null, shows the generator step. Every later call,
		/// forward or back, builds a new attribute step over the same Gerador. Reiniciar clears
		/// myGerador to return to the first step.
		/// </summary>
		private void Navegar()
		{
			Util.Trabalho.Iniciar(true);

			if(this.myGerador == null)
			{
				this.myGerador = new Gerador(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);

				uscGerador_Produto eControle = new uscGerador_Produto(this.myGerador, this.myGerad_id_selecionado, this.myModo_Teste);
				eControle.Cancelar += (s, e) => { this.Close(); };
				eControle.Proximo += (s, e) => { this.Navegar(); };
				eControle.Anterior += (s, e) => { this.Navegar(); };
				eControle.Dock = DockStyle.Fill;
				
				this.Controls.Clear();
				this.Controls.Add(eControle);
			}
			else
			{
				if(this.myGerador_Produto_Atributo != null)
				{
					// Each call replaces the attribute control, so the previous one is disposed
					// before the new one is created.
					this.myGerador_Produto_Atributo.Dispose();
				}

				this.myGerador_Produto_Atributo = new uscGerador_Produto_Atributo(this.myGerador, this.myModo_Teste);
				this.myGerador_Produto_Atributo.Dock = DockStyle.Fill;
				this.myGerador_Produto_Atributo.Cancelar += (s, e) => 
				{
					// Ends the busy state before asking, since the question waits for the
					// operator.
					Util.Trabalho.Descansar();
					if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja realmente cancelar o assistente de configuração de produto?", this) == DialogResult.Yes)
					{
						this.Close();
					}
				};
				this.myGerador_Produto_Atributo.Proximo += (s, e) => { this.Navegar(); };
				this.myGerador_Produto_Atributo.Anterior += (s, e) => { this.Navegar(); };
				this.myGerador_Produto_Atributo.Finalizar += (s, e) => { this.Finalizar(); };
				this.myGerador_Produto_Atributo.Reiniciar += (s, e) => { this.myGerador = null; this.Navegar(); };

				this.Controls.Clear();
				this.Controls.Add(this.myGerador_Produto_Atributo);
				this.myGerador_Produto_Atributo.Focus();
			}

			Util.Trabalho.Descansar();
		}

		/// <summary>
		/// Test mode closes without calling Gerar_Produto, so Produto stays null and DialogResult
		/// is not OK. Only success sets DialogResult to OK and fills Linhas_A_Parte. On failure the
		/// form stays open.
		/// </summary>
		private void Finalizar()
		{
			if(this.myModo_Teste == true)
			{
				// Nada é gravado de fato. Só confirma que a configuração passou.
				Util.Mensagem.Exibir_Informacao("Este assistente está em modo teste: a configuração foi conferida, mas nenhum produto foi gerado.", this);
				this.Close();
				return;
			}

			try
			{
				Exception erro = this.myGerador.Gerar_Produto(out this.myProduto);
        				
				if(erro == null)
				{
					this.myLinhas_A_Parte = this.myGerador.Apuracao.Itens_Linha_A_Parte;

					Util.Mensagem.Exibir_Informacao("Configuração de produto concluída com sucesso! Produto: " + this.myProduto.Codigo.Trim() + " - " + this.myProduto.Descricao.Trim() + ".", this);
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				else
				{
					Util.Erros.Processar_Erro(erro, null);
				}
			}
			catch(Exception erro)
			{
				// After an exception, Produto is null.
				this.myProduto = null;
				Util.Erros.Processar_Erro(erro, null);
			}
		}
	}
}
