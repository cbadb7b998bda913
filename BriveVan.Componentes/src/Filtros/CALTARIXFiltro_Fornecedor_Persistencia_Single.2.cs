/*
 * Shows a supplier in a code-and-description persistence field and adds an "Inativo" warning label
 * driven by a cached situation. A search request comes by F3, through a search form, or by ENTER,
 * through a lookup by code. Either way it fills the event's key, code and description and sets the
 * situation. Unloading, Limpar or assigning null resets the situation to Desconhecida. The
 * CALTARIX_Fornecedor getter rebuilds an object from the field plus that cache, so the label and
 * the returned situation stay in step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using BriveVan.Global;
using CALTARIX.WinForms;
using BriveVan.Componentes.CALTARIXPersistencia;

namespace BriveVan.Componentes.Filtros {
	public partial class CALTARIXFiltro_Fornecedor_Persistencia_Single : UserControl {
		/// <summary>
		/// Cached supplier situation. The persistence field keeps only key, code and description,
		/// so the situation is held here and copied into every object the CALTARIX_Fornecedor
		/// getter returns.
		/// </summary>
		BriveVan.Objetos.clsFornecedor.eSituacao mySituacao = BriveVan.Objetos.clsFornecedor.eSituacao.Desconhecida;

		public CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single {
			get {
				return this.CALTARIXPersistencia_Single_Fornecedor;
			}
		}
		/// <summary>
		/// Only Inativo shows the warning label. Desconhecida, Cadastro_Rascunho and any other
		/// value hide it.
		/// </summary>
		BriveVan.Objetos.clsFornecedor.eSituacao Situacao {
			set {
				this.mySituacao = value;
				if (this.mySituacao == BriveVan.Objetos.clsFornecedor.eSituacao.Desconhecida) {
					this.labelControl_Inativo.Visible = false;
				} else if (this.mySituacao == BriveVan.Objetos.clsFornecedor.eSituacao.Cadastro_Rascunho) {
					this.labelControl_Inativo.Visible = false;
				} else if (this.mySituacao == BriveVan.Objetos.clsFornecedor.eSituacao.Inativo) {
					this.labelControl_Inativo.Text = BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Cliente_Persistencia_Single__SIT_Em_Inativo;
					this.labelControl_Inativo.Visible = true;
				} else {
					this.labelControl_Inativo.Visible = false;
				}
			}
		}

		[Browsable(false)]
		public BriveVan.Objetos.clsFornecedor CALTARIX_Fornecedor {
			get {
				// An empty primary key means nothing is loaded, so null is returned. Otherwise a
				// new object is built from the field's key, code and description, with Fantasia
				// taken from the description.
				if (this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Chave_Primaria == string.Empty) {
					return null;
				} else if (BriveVan.Componentes.Util.DesignTimeHelper.IsInDesignMode(this)) {
					return null;
				} else {
					BriveVan.Objetos.clsFornecedor objFornecedor = new BriveVan.Objetos.clsFornecedor(null);
					objFornecedor.ID = this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Chave_Primaria;
					objFornecedor.Codigo = this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Codigo;
					objFornecedor.Fantasia = this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Descricao;
					objFornecedor.Situacao = this.mySituacao;
					return objFornecedor;
				}
			}
			set {
				if (value == null) {
					// Null loads three empty strings into the field, which leaves the key empty,
					// so the getter then returns null.
					this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Carregar(string.Empty, string.Empty, string.Empty);
					this.Situacao = BriveVan.Objetos.clsFornecedor.eSituacao.Desconhecida;
				} else {
					this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Carregar(value.Codigo, value.Fantasia, value.ID);
					this.Situacao = value.Situacao;
				}
			}
		}
		public bool CALTARIX_Carregado {
			get {
				return this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Carregado;
			}
		}

		public CALTARIXFiltro_Fornecedor_Persistencia_Single() {
			this.InitializeComponent();
			// Runs after InitializeComponent so it overrides the designer's CALTARIX_Auto_Tab =
			// true. Swapping the two calls would leave auto-tab on.
			this.Inicializar_Componentes();
			this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Procurar += new EventHandler<CALTARIXPesistencia_Single_ProcurarEventArgs>(this.CALTARIXPersistencia_Single_Fornecedor_CALTARIX_Procurar);
			// Keeps the cached situation and the label in step when the field unloads by itself,
			// not only through Limpar or the setter.
			this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Descarregou += (s, e) => {
				this.Situacao = BriveVan.Objetos.clsFornecedor.eSituacao.Desconhecida;
			};
		}

		private void CALTARIXPersistencia_Single_Fornecedor_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Single_ProcurarEventArgs e) {
			BriveVan.Objetos.clsFornecedor objFornecedor = new BriveVan.Objetos.clsFornecedor(null);
			// F3 opens the supplier search form, which may replace objFornecedor through the out
			// argument. ENTER loads the supplier by the typed code over a connection opened here
			// and closed right after.
			if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3) {
				this.caltarixFormularios.CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedor);
			} else if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER) {
				CALTARIX.ConexaoSqlClient pobjConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				objFornecedor.Conexao = pobjConexao;
				objFornecedor.Codigo = e.Codigo;
				objFornecedor.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.Codigo);
				pobjConexao.Fechar();
			}
			// A non-null result writes its key, code and name back into the event args, and its
			// situation updates the label. A null result resets the situation to Desconhecida.
			if (objFornecedor != null) {
				e.Chave_Primaria = objFornecedor.ID;
				e.Codigo = objFornecedor.Codigo;
				e.Descricao = objFornecedor.Fantasia;
				this.Situacao = objFornecedor.Situacao;
			} else {
				this.Situacao = BriveVan.Objetos.clsFornecedor.eSituacao.Desconhecida;
			}
		}
		private void Inicializar_Componentes() {
			this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Auto_Tab = false;
		}

		public void Limpar() {
			this.CALTARIXPersistencia_Single_Fornecedor.CALTARIX_Limpar();
			this.Situacao = BriveVan.Objetos.clsFornecedor.eSituacao.Desconhecida;
		}
	}
}
