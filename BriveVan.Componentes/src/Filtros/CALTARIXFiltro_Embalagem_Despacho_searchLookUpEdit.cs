/*
 * Wraps a generic search-lookup filter, built with a stored-procedure name and a localized
 * no-selection text, so it selects a dispatch packaging record. Its properties and methods forward
 * to that inner filter, and the Embalagem_Despacho property converts between the editor's
 * EditValue and a record object holding only the ID. Items are loaded by passing a connection to
 * CALTARIX_Carregar.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using CALTARIX;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using System.ComponentModel;
using BriveVan.Objetos;
using BriveVan.Componentes.Idiomas;

namespace BriveVan.Componentes.Filtros
{
	public partial class CALTARIXFiltro_Embalagem_Despacho_searchLookUpEdit : UserControl
	{
		/// <summary>
		/// Created in the constructor; every member below dereferences it.
		/// </summary>
		_CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

		[Browsable(false)]
		[Description("Retorna o controle SearchLookUpEdit interno")]
		public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
		{
			get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
		}

		[Browsable(true)]
		[Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
		[Category("CALTARIX")]
		[DefaultValue(true)]
		public bool CALTARIX_Permitir_Opcao_Todos
		{
			get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }

			set { myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public clsEmbalagem_Despacho Embalagem_Despacho
		{
			get
			{
				// No selection gives null.
				if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null) return null;

				// At design time the getter returns null even when a value is set; otherwise each
				// read builds a new object from the current session with only ID filled.
				if (!DesignTimeHelper.IsInDesignMode(this))
					return new clsEmbalagem_Despacho(GlobalUtil.Sessao.Sessao_Atual) { ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };

				return null;
			}

			set
			{
				// Assigning null clears the selection.
				if (value == null) { CALTARIX_Controle_SearchLookUpEdit.EditValue = null; return; }

				// Only the ID is written to EditValue; other fields of the assigned object are
				// ignored.
				CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
			}
		}


		public CALTARIXFiltro_Embalagem_Despacho_searchLookUpEdit()
		{
			InitializeComponent();

			myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Embalagem_Despacho_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Embalagem_Despacho_searchLookUpEdit_NoSel);

			// Columns bind to the embds_id, embds_descricao and embds_observacoes fields returned
			// by the stored procedure.
			myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("ID", "embds_id", 0, HorzAlignment.Default, FormatType.None, "");
			myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Descrição", "embds_descricao", 0, HorzAlignment.Default, FormatType.None, "");
			myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Observação", "embds_observacoes", 0, HorzAlignment.Default, FormatType.None, "");

			// Fills this user control, whose own designer adds no child controls.
			myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
			Controls.Add(myCALTARIXFiltro_SearchLookUp);
		}

		/// <summary>
		/// LIMPAR O OBJETO;
		/// </summary>
		public void CALTARIX_Limpar()
		{
			myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
		}

		/// <summary>
		/// CARREGAR OS ITENS;
		/// </summary>
		/// <param name="objConexao"></param>
		public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
		{
			myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
		}
	}
}
