/*
 * Presents an area fabril selector as a user control wrapping a _CALTARIXFiltro_searchLookUpEdit,
 * built in the constructor from the stored procedure name sp_CALTARIXFiltro_Area_Fabril_Carregar,
 * a localized no-selection text and two columns, Código and Nome. Every public member forwards to
 * that inner control, so the list stays empty until CALTARIX_Carregar is called with a connection.
 * The selection is read as a clsAreas_Fabris built from the editor's EditValue, and setting it
 * writes the object's ID back into the editor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Area_Fabril_searchLookUpEdit : UserControl
    {
        #region Properties
        /// <summary>
        /// Inner filter that loads, clears and holds the selection; it is assigned in the
        /// constructor, and every member below dereferences it without a null check.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        #endregion

        #region Properties Públicas
        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
        }

        [Category("CALTARIX"), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }
            set { myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BriveVan.Objetos.clsAreas_Fabris  CALTARIX_Area_Fabril
        {
            // Builds a new clsAreas_Fabris on every read, bound to the current session and
            // carrying only the ID taken from EditValue as text; no other field is filled here.
            get
            {
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                // Checked after EditValue so that at design time the session in GlobalUtil is
                // never touched.
                if (DesignTimeHelper.IsInDesignMode(this))
                {
                    return null;
                }
                return new clsAreas_Fabris(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual) { ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };
            }
            set
            {
                // A null area clears the selection instead of reading value.ID.
                if (value == null)
                {
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                    return;
                }
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }
        #endregion

        #region Construtor
        public CALTARIXFiltro_Area_Fabril_searchLookUpEdit()
        {
            InitializeComponent();

           

            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Area_Fabril_Carregar", Idioma.CALTARIXFiltro_Area_Fabril_NoSel);
            // The field names arfab_codigo and arfab_descricao must match the columns returned by
            // the stored procedure for these two columns to show data.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "arfab_codigo", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "arfab_descricao", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");

            // The height is pinned to the inner control's height now and on every resize, so only
            // the width follows the layout.
            this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            this.Resize += (s, e) =>
            {
                this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            };
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill; //Torna o tamanho do componente auto editável conforme alterações do usercontrol
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }
        #endregion

        #region Métodos
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }
        /// <summary>
        /// Must be called before the list offers any rows; the connection is passed straight to the
        /// inner control.
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }
        #endregion

        /// <summary>
        /// The inner control lives in Controls, so the base dispose releases it along with the
        /// designer container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Area_Fabril_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
