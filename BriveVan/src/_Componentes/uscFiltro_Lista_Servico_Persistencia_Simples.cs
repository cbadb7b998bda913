/*
 * Turns a single-value persistence field into a service-list filter. On Load it hooks the field's
 * search request, which finds one record through the F3 search dialog or from a code typed before
 * ENTER. It then writes the record's key, code and description back into the event args.
 * Lista_Servico reads and writes the selection as a clsLista_Servicos object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Componentes {
	public partial class uscFiltro_Lista_Servico_Persistencia_Simples : UserControl {

		public CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples Controle_Persistencia_Simples {
			get { return evranoPesistencia_Simples_Servico; }
		}

		/// <summary>
		/// Gives null when no key is held or in design mode. Otherwise it returns a new object with
		/// only ID set, because nothing is loaded from the database here.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public BriveVan.Objetos.clsLista_Servicos Lista_Servico {
			get {
				if (evranoPesistencia_Simples_Servico.CALTARIX_Chave_Primaria == string.Empty) {

					return null;

				} else {

					if (!this.DesignMode) {

						// Atualiza o objeto clsLista_Servicos com os dados da tela
						Objetos.clsLista_Servicos myLista_Servico = new Objetos.clsLista_Servicos(Util.Sessao.Sessao_Atual);

						myLista_Servico.ID = evranoPesistencia_Simples_Servico.CALTARIX_Chave_Primaria;

						return myLista_Servico;

					} else {
						return null;
					}

				}

			}
			// Null clears key, code and description. Any other value shows its ID as both key and
			// code.
			set {
				if (value == null) {

					evranoPesistencia_Simples_Servico.Carregar(string.Empty, string.Empty, string.Empty);

				} else {

					evranoPesistencia_Simples_Servico.Carregar(value.ID, value.Descricao, value.ID);

				}
			}
		}


		#region Métodos

		public uscFiltro_Lista_Servico_Persistencia_Simples() {
			InitializeComponent();
		}

		/// <summary>
		/// The search handler is attached on Load, so F3 and ENTER do nothing before the control
		/// has loaded.
		/// </summary>
		private void uscFiltro_Fornecedor_Persistencia_Simples_Load(object sender, EventArgs e) {

			evranoPesistencia_Simples_Servico.Procurar += new EventHandler<CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs>(evranoPesistencia_Simples_Cliente_Procurar);

			Inicializar_Componentes();

		}
		private void evranoPesistencia_Simples_Cliente_Procurar(object sender, CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs e) {

			CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

			Objetos.clsLista_Servicos myCliente = new Objetos.clsLista_Servicos(Util.Sessao.Sessao_Atual, myConexao);

			// F3 opens the search dialog and takes the first key it found.
			if (e.Origem_Solicitacao == CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3) {

				if (evranoBuscaSimples_Servico.Buscar(myConexao)) {
					myCliente.ID = evranoBuscaSimples_Servico.CALTARIX_Chaves_Localizadas[0];
				}

			} else if (e.Origem_Solicitacao == CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER) {

				// On ENTER the typed code is prefixed with "01" without padding, so "123" becomes
				// "01123".
				myCliente.ID = string.Format("{0}{1}", "01", e.Codigo);

			}

			if (myCliente.ID != string.Empty) {

				try {

					if (myCliente.Carregar()) {

						// On success the ID fills both the key and the displayed code.
						e.Chave_Primaria = myCliente.ID;
						e.Codigo = myCliente.ID;
						e.Descricao = myCliente.Descricao;

					}

				} catch {
					throw;
				}

			}

			myConexao.Fechar();

		}
		private void Inicializar_Componentes() {
			// Sets CALTARIX_Auto_Tab to false at load time, replacing the true value set in the
			// designer.
			evranoPesistencia_Simples_Servico.CALTARIX_Auto_Tab = false;

			evranoBuscaSimples_Servico.Adicionar_Coluna("lisv_pkey", "Código");
			evranoBuscaSimples_Servico.Adicionar_Coluna("lisv_descricao", "Descrição");
		}
		public void Limpar() {

			evranoPesistencia_Simples_Servico.CALTARIX_Limpar();

		}

		#endregion

		/// <summary>
		/// Reports the inner field's own loaded flag.
		/// </summary>
		public bool Carregado { get { return evranoPesistencia_Simples_Servico.CALTARIX_Carregado; } }

	}
}
