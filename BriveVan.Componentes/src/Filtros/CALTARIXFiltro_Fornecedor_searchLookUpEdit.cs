using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.Idiomas;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Written from its callers (the online-quotation types' "add supplier" dialog, uscManutencao_Cotacao_Online_Tipo) and its
    /// siblings: the supplier search filter whose "no selection" text Idioma already holds
    /// (CALTARIXFiltro_Fornecedor_searchLookUpEdit_NoSel). Built as CALTARIXFiltro_Funcionario_searchLookUpEdit is, on the
    /// shared inner search: CALTARIX_Carregar lists the suppliers through sp_CALTARIXFiltro_Fornecedor_searchLookUpEdit_Carregar
    /// (the siblings' naming; code and name columns), CALTARIX_Permitir_Opcao_Todos, and Fornecedor is the chosen one (ID = key).
    /// </summary>
    public class CALTARIXFiltro_Fornecedor_searchLookUpEdit : UserControl
    {
        private readonly _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        [Browsable(false)]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;

        [Browsable(true), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }
            set { myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsFornecedor Fornecedor
        {
            get
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null || DesignTimeHelper.IsInDesignMode(this)) return null;
                return new clsFornecedor(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual) { ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };
            }
            set { CALTARIX_Controle_SearchLookUpEdit.EditValue = value?.ID; }
        }

        public CALTARIXFiltro_Fornecedor_searchLookUpEdit()
        {
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Fornecedor_searchLookUpEdit_Carregar",
                                            Idioma.CALTARIXFiltro_Fornecedor_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "dist_code");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "dist_desc");
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
            this.Height = CALTARIX_Controle_SearchLookUpEdit.Height;
            this.Resize += (s, e) => { this.Height = CALTARIX_Controle_SearchLookUpEdit.Height; };
        }

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }
    }
}
