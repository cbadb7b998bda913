/*
 * Offers a searchable filter over values from the sell_grupo column by wrapping a shared
 * _CALTARIXFiltro_searchLookUpEdit. The constructor gives the wrapped control a stored procedure
 * name, a no-selection text and one column, and the public members forward to it. The selected
 * value is exposed as a plain string, where an empty string means nothing is selected.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace BriveVan.Componentes.Filtros
{
    /*----------------------------------------------------------------------------------------------------------*/
    public class CALTARIXFiltro_Grupo_Vendedor_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        /*----------------------------------------------------------------------------------------------------------*/
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This is created in the constructor, not in InitializeComponent, so it exists only once
        /// construction finishes; every other member reads through it.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;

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
        public string Grupo
        {
            // Returns string.Empty, not null, both when nothing is selected and at design time, so
            // callers test for an empty string.
            get
            {
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return string.Empty;
                }

                if (BriveVan.Componentes.Util.DesignTimeHelper.IsInDesignMode(this) == false)
                {
                    return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                }
                return string.Empty;
            }
            set
            {
                // Null clears the selection; any other string is stored as EditValue as it is.
                if (value == null) myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value;
            }
        }

        /*----------------------------------------------------------------------------------------------------------*/
        public CALTARIXFiltro_Grupo_Vendedor_searchLookUpEdit()
        {
            // ----------------------------------------------------
            InitializeComponent();

            // ----------------------------------------------------
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Grupo_Vendedor_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Grupo_Tipo_Movimento_searchLookUpEdit_NoSel);
            // Adds the single column, captioned Grupo and bound to the sell_grupo field of the
            // loaded rows.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Grupo", "sell_grupo", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            // Filling the host makes the inner control follow this control's size.
            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// The caller supplies the connection, and nothing is loaded until this runs.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        /*----------------------------------------------------------------------------------------------------------*/
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only scaling, margin and the default 361x75 size; the constructor adds the child
        /// control afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }
    }
    /*----------------------------------------------------------------------------------------------------------*/
}
