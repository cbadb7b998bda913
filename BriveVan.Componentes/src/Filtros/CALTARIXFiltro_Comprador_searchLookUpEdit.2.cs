/*
 * Wraps a shared search-lookup filter so a form can pick one employee row and read or set it as a
 * clsFuncionario keyed by ID. The constructor fixes the stored procedure and the three grid
 * columns up front, so callers only pass a connection to CALTARIX_Carregar and can clear the
 * choice with CALTARIX_Limpar. Every property reads or writes the inner editor's EditValue.
 */
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using BriveVan.Global;

using CALTARIX;

namespace BriveVan.Componentes.Filtros {
	public partial class CALTARIXFiltro_Comprador_searchLookUpEdit : UserControl {
		/// <summary>
		/// Created and docked by the constructor; all properties and methods here forward to it or
		/// to its inner editor.
		/// </summary>
		_CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

		[Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
		public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit {
			get {
				return this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
			}
		}

		[Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
		public bool CALTARIX_Permitir_Opcao_Todos {
			get {
				return this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
			}
			set {
				this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
			}
		}

		[Browsable(false)]
		public BriveVan.Objetos.clsFuncionario Funcionario {
			get {
				// A null EditValue or design mode gives null, so no session-backed object is built
				// in the designer. Otherwise a new object carrying only the ID is returned, so an
				// EditValue of 42 yields ID "42".
				if (this.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) {
					return null;
				} else if (BriveVan.Componentes.Util.DesignTimeHelper.IsInDesignMode(this)) {
					return null;
				} else {
					BriveVan.Objetos.clsFuncionario objFornecedor = new BriveVan.Objetos.clsFuncionario(GlobalUtil.Sessao.Sessao_Atual);
					objFornecedor.ID = this.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
					return objFornecedor;
				}
			}
			set {
				if (value == null) {
					this.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
				} else {
					this.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
				}
			}
		}


		public CALTARIXFiltro_Comprador_searchLookUpEdit() {
			this.InitializeComponent();
			this.myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Comprador_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Funcionario_searchLookUpEdit_NoSel);
			// Column headers and result field names are set here, before any load.
			this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "empl_code", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
			this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "empl_desc", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
			this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Departamento", "dept_desc", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
			this.myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
			this.Controls.Add(this.myCALTARIXFiltro_SearchLookUp);
		}

		public void CALTARIX_Limpar() {
			this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
		}
		public void CALTARIX_Carregar(ConexaoSqlClient objConexao) {
			this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
		}
	}
}
