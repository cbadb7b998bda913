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
    public partial class CALTARIXFiltro_Area_Fabril_searchLookUpEdit : UserControl
    {
        #region .:: Propriedades ::.

        /// <summary>
        /// Gives outside code the inner editor, so changes made through it act on the same editor
        /// this wrapper reads; Browsable(false) keeps it out of the designer's property grid.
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
                // The flag is stored only in the inner control, so the wrapper keeps no copy that
                // could drift from it.
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        /// <summary>
        /// Classe da Area Fabril selecionada no controle.
        /// <para>null caso não haja nenhuma seleção feita.</para>
        /// </summary>
        [Browsable(false)]
        public clsAreas_Fabris CALTARIX_Area_Fabril
        {
            // Builds a new object on every read with only ID filled from EditValue. For example,
            // an EditValue of 12 gives ID "12". Any other field comes from clsAreas_Fabris itself
            // and is not read from the grid row.
            get
            {
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;

                // In the designer this returns null before any session object is built from
                // GlobalUtil.
                if (DesignTimeHelper.IsInDesignMode(this) == true)
                    return null;

                clsAreas_Fabris objArea_Fabril = new clsAreas_Fabris(GlobalUtil.Sessao.Sessao_Atual);
                objArea_Fabril.ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();

                return objArea_Fabril;
            }
            set
            {
                // A null value clears the selection. Any other value selects by its ID, which must
                // match the key column of the list loaded by CALTARIX_Carregar.
                if (value == null)
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        /// <summary>
        /// Created in the constructor rather than by the designer, so it exists only after the
        /// constructor has run.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        #endregion .:: Propriedades ::.

        #region .:: Construtor ::.

        /// <summary>
        /// Construtor
        /// </summary>
        public CALTARIXFiltro_Area_Fabril_searchLookUpEdit()
        {
            // Designer setup runs first, and the inner control is built, filled with columns and
            // added afterwards.
            InitializeComponent();

            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Area_Fabril_Carregar",
                                                                       Idiomas.Idioma.CALTARIXFiltro_Area_Fabril_NoSel);
            // Columns appear in the order they are added, so code comes first and name second.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código",
                                                          "arfab_codigo",
                                                          FixedStyle.None,
                                                          DevExpress.Utils.HorzAlignment.Default,
                                                          DevExpress.Utils.FormatType.None,
                                                          String.Empty);

            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome",
                                                          "arfab_descricao",
                                                          FixedStyle.None,
                                                          DevExpress.Utils.HorzAlignment.Default,
                                                          DevExpress.Utils.FormatType.None,
                                                          String.Empty);

            //
            // -> Controle do tamanho para sempre ficar do mesmo size do SearchLookUpEdit interno.
            //
            this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            // A Resize of the wrapper resets Height to the inner control's height, so a parent or
            // docking can change only the width.
            this.Resize += (s, e) =>
            {
                this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            };

            // Fill docking makes the inner control take the wrapper's full width. It is added only
            // once it is fully configured.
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
            // Rows are loaded here from the caller's connection. Until this runs there is nothing
            // for the setter's ID to match.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        #endregion .:: Métodos Públicos ::.
    }
}
