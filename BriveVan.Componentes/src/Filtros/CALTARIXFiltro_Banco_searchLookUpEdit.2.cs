using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BriveVan.Componentes.Util;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Banco_searchLookUpEdit : UserControl
    {
        #region .:: Propriedades ::.

        /// <summary>
        /// Exposes the inner editor so callers can configure it directly. Browsable(false) keeps it
        /// out of the property grid.
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
        }

        /// <summary>
        /// Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// <para><value>Default: True</value></para>
        /// </summary>
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public Boolean CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                // The value lives only in the inner control. This property just passes it through.
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        /// <summary>
        /// Classe do Banco selecionado no controle.
        /// <para>null caso não haja nenhuma seleção feita.</para>
        /// </summary>
        [Browsable(false)]
        public clsBanco Banco
        {
            // Each read makes a new clsBanco and fills only its ID from the EditValue string. For
            // example, an EditValue of 33 gives ID "33". A null EditValue, or running in the
            // designer, returns null.
            get
            {
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;

                if (DesignTimeHelper.IsInDesignMode(this) == true)
                    return null;

                clsBanco objBanco = new clsBanco(GlobalUtil.Sessao.Sessao_Atual);
                objBanco.ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();

                return objBanco;
            }
            set
            {
                // Null clears the selection. Otherwise the object's ID becomes the EditValue, so
                // it has to match a value key in the rows that were loaded.
                if (value == null)
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        /// <summary>
        /// Built in the constructor; every member below depends on it.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        #endregion .:: Propriedades ::.

        #region .:: Construtor ::.

        /// <summary>
        /// Construtor
        /// </summary>
        public CALTARIXFiltro_Banco_searchLookUpEdit()
        {
            InitializeComponent();

            // The first argument names what the inner control loads, and the second is the text
            // shown when nothing is picked.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Banco_searchLookUpEdit_Carregar", 
                                                                       Idiomas.Idioma.CALTARIXFiltro_Banco_searchLookUpEdit_NoSel);

            // Only one column, captioned "Banco", is shown in the popup.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Banco",
                                                          "Banco",
                                                          FixedStyle.None,
                                                          DevExpress.Utils.HorzAlignment.Default,
                                                          DevExpress.Utils.FormatType.None,
                                                          String.Empty);

            // Docked to fill and added last, after the column is configured.
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        #endregion .:: Construtor ::.

        #region .:: Métodos Públicos ::.

        /// <summary>
        /// Limpa as seleções.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Inicializa e popula o controle.
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // Loads the rows through the caller's connection. Banco can match a stored ID only
            // after this has run.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        #endregion .:: Métodos Públicos ::.
    }
}
