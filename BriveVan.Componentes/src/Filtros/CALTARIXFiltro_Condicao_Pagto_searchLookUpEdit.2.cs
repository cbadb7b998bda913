/*
 * Lets a form pick a payment condition from a search lookup and read or set it as a
 * clsCondicao_Pagamento keyed by ID. The stored procedure is chosen by eModo on each load. The
 * control's height is pinned to the inner editor's height. CALTARIX_Carregar can also insert a
 * custom-condition row at the top, using the ID held in myID_Cond_Customizada, and
 * Condicao_Personalizada reports whether that row is the current selection.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using BriveVan.Global;

using CALTARIX;

namespace BriveVan.Componentes.Filtros {
	public partial class CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit : UserControl {
		/// <summary>
		/// Selects which of the three load procedures CALTARIX_Carregar uses.
		/// </summary>
		public enum eModo { Todos, Apenas_Compra, Apenas_Vendas }
		_CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
		/// <summary>
		/// This is the ID written into the inserted custom row and the value Condicao_Personalizada
		/// compares against, so both rely on this one field.
		/// </summary>
		string myID_Cond_Customizada = "XXXXXX";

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
		public BriveVan.Objetos.clsCondicao_Pagamento Condicao_Pagamento {
			get {
				// Returns null when nothing is selected or in design mode. Otherwise it returns a
				// new object carrying only the ID, so EditValue "7" gives ID "7".
				if (this.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) {
					return null;
				} else if (BriveVan.Componentes.Util.DesignTimeHelper.IsInDesignMode(this)) {
					return null;
				} else {
					BriveVan.Objetos.clsCondicao_Pagamento objCondicao_Pagamento = new BriveVan.Objetos.clsCondicao_Pagamento(GlobalUtil.Sessao.Sessao_Atual);
					objCondicao_Pagamento.ID = this.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
					return objCondicao_Pagamento;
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
		/// <summary>
		/// Indica se a condição atual selecionada é personalizada.
		/// </summary>
		[Browsable(false)]
		public bool Condicao_Personalizada {
			get {
				if (this.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) {
					return false;
				} else {
					// True only when the selection is the sentinel row added by CALTARIX_Carregar.
					return this.Condicao_Pagamento.ID == this.myID_Cond_Customizada;
				}
			}
		}

		public CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit() {
			this.InitializeComponent();
			// The procedure is left empty here because CALTARIX_Carregar picks it from the mode.
			this.myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit(string.Empty, Idiomas.Idioma.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit_NoSel);
			// Height is copied from the inner editor now and again on every resize. The designer's
			// 75-pixel height, and any later resize, therefore end at the editor's height, while
			// width stays free.
			this.Height = this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height;
			this.Resize += (s, e) => { this.Height = this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height; };
			this.myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
			this.Controls.Add(this.myCALTARIXFiltro_SearchLookUp);
		}

		public void CALTARIX_Limpar() {
			this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
		}
		public void CALTARIX_Carregar(ConexaoSqlClient objConexao, eModo Modo = eModo.Todos, bool bIncluir_Opcao_Personalizada = false) {
			if (Modo == eModo.Todos) myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Condicao_Pagto_Todos_searchLookUpEdit_Carregar";
			else if (Modo == eModo.Apenas_Compra) myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Condicao_Pagto_Compras_searchLookUpEdit_Carregar";
			else if (Modo == eModo.Apenas_Vendas) myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Condicao_Pagto_Vendas_searchLookUpEdit_Carregar";
			else myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Condicao_Pagto_Todos_searchLookUpEdit_Carregar";
			// The code and description columns are added each time this runs, before the rows are
			// fetched.
			this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "tall_code", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
			this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "tall_desc", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
			this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
			// The custom row is added after loading and inserted at index 0 so it is listed first.
			// This needs the data source to be a DataTable with ID, tall_code, tall_desc and
			// Completo columns.
			if (bIncluir_Opcao_Personalizada) {
				DataRow linha = (this.CALTARIX_Controle_SearchLookUpEdit.Properties.DataSource as DataTable).NewRow();
				linha["ID"] = this.myID_Cond_Customizada;
				linha["tall_code"] = "XXXX";
				linha["tall_desc"] = BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit_Personalizada;
				linha["Completo"] = BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit_Personalizada;
				(this.CALTARIX_Controle_SearchLookUpEdit.Properties.DataSource as DataTable).Rows.InsertAt(linha, 0);
			}
		}
	}
}
