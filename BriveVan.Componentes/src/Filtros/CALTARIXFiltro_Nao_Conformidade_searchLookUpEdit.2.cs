/*
 * Wraps a shared search-lookup filter in a user control for non-conformity records. The
 * constructor builds the inner filter with a stored procedure name and a no-selection text, adds
 * its two grid columns and docks it, while Limpar and Carregar pass straight through to it. The
 * Nao_Conformidade property maps between the editor's EditValue and a clsNao_Conformidade that
 * carries only the ID. The height is pinned to the inner editor's height, so only the width
 * follows the layout.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Controle para filtro de Não Conformidades
    /// </summary>
    public partial class CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Created in the constructor right after InitializeComponent; every public member and the
        /// Resize handler read through it, so none of them can be used before that point.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        //TODAS as propriedades personalizadas do controle
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit { get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; } }

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            // The value lives only in the inner filter; this control keeps no copy of its own.
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }
            set { myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value; }
        }

        [Browsable(false)]
        public clsNao_Conformidade Nao_Conformidade
        {
            get
            {
                // An empty editor yields null.
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;
                else
                {
                    // Design mode yields null without touching GlobalUtil.Sessao, even when
                    // EditValue holds a value.
                    if (DesignTimeHelper.IsInDesignMode(this) == false)
                    {
                        clsNao_Conformidade ncon = new clsNao_Conformidade(GlobalUtil.Sessao.Sessao_Atual);
                        // Only the ID is assigned, taken as the string form of EditValue; for
                        // example an EditValue of 17 gives ID "17".
                        ncon.ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                        return ncon;
                    }
                    else
                        return null;
                }
            }
            set
            {
                // Null clears the editor; otherwise only value.ID is written, so the getter later
                // returns a new object with that ID rather than this instance.
                if (value == null)
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;

            }
        }



        public CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit()
        {
            InitializeComponent();

            // The stored procedure name is handed to the inner filter and is used only when
            // CALTARIX_Carregar is called; the second argument is the text shown when nothing is
            // selected.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Nao_Conformidades_searchLookUpEdit_NoSel);
            // Both columns bind ncon_desc and ncon_origem, so the stored procedure's result must
            // supply fields with these names.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Não Conformidade", "ncon_desc", 0, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Setor/Origem", "ncon_origem", 0, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.FormatType.None, "");

            // The height is copied from the inner editor and re-applied on every resize, so layout
            // and the designer can change only the width.
            this.Size = new System.Drawing.Size(this.Size.Width, myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Size.Height);

            this.Resize += (s, e) => { this.Size = new System.Drawing.Size(this.Size.Width, this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Size.Height); };

            // Fill docking makes the inner filter follow this control's width.
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        /// <summary>
        /// Limpar o SearchLookUpEdit
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Carregar o SearchLookUpEdit com os dados da SP
        /// </summary>
        /// <param name="objConexao">Conexão</param>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // The connection is passed on unchanged; the stored procedure given in the constructor
            // supplies the rows.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }





    }
}
