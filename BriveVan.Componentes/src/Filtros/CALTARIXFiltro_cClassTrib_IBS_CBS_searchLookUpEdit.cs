using BriveVan.Global;
using BriveVan.Objetos;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX.Extensions;
using System.Data;
using BriveVan.Componentes.Idiomas;
using DevExpress.XtraEditors.Repository;
using BriveVan.Objetos.SPED;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_cClassTrib_IBS_CBS_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// All editor state lives in this inner control, and this class only forwards to it.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        /// <summary>
        /// No procedure name goes to the inner picker; CALTARIX_Carregar runs its own procedure and
        /// hands over the table.
        /// </summary>
        public CALTARIXFiltro_cClassTrib_IBS_CBS_searchLookUpEdit()
        {
            InitializeComponent();

            // cria controle padrão
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit(string.Empty, Idioma.CALTARIXFiltro_cClassTrib_IBS_CBS_searchLookUpEdit_NoSel);

            // Adiciona ao controle
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        #region Propriedades

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, string CST_IBS_CBS = "")
        {
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_cClassTrib_IBS_CBS_searchLookUpEdit_Carregar");

            // An empty code, including the default "", sends DBNull for @cltrib_cstic_id. Any
            // other string is sent as it is.
            if (CST_IBS_CBS != string.Empty)
            {
                objStored.Adicionar_Parametro("@cltrib_cstic_id", System.Data.SqlDbType.VarChar, CST_IBS_CBS, false);
            } else
            {                
                objStored.Adicionar_Parametro("@cltrib_cstic_id", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            }

            // No return type is passed here. The rows are read afterwards from
            // objStored.Retorno_DataSet.Tables[0].
            objConexao.Carregar_Stored_Procedure(objStored);

            // Colunas
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "ID", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "cltrib_nome", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None); 

            // Adiciona ao controle
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objStored.Retorno_DataSet.Tables[0]);
        }

        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
            }
        }

        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsSPED_NFe_cClassTrib_IBS_CBS ClassTrib_IBS_CBS
        {
            get
            {
                // Null when nothing is selected.
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) return null;

                // At run time, a new object tied to the current session with ID taken from the
                // EditValue's text. In design mode, null.
                if (Util.DesignTimeHelper.IsInDesignMode(this) == false)
                    return new clsSPED_NFe_cClassTrib_IBS_CBS(GlobalUtil.Sessao.Sessao_Atual) { ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };

                return null;
            }
            set
            {
                // Null clears the selection. Otherwise value.ID becomes the EditValue, and no
                // other field of the object is used.
                if (value == null)
                {
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                    return;
                }

                myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        #endregion
    }
}
