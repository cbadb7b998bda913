/*
 * Wraps a shared search-lookup filter inside a user control so a form can pick one bank. The
 * constructor builds the inner control with a loading procedure name and a no-selection caption,
 * adds one grid column and docks it. CALTARIX_Carregar then fills it through the given connection,
 * and CALTARIX_Limpar resets it. Callers read and write the choice through Banco, which converts
 * between the editor's EditValue and a clsBanco that carries only the ID.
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
    public class CALTARIXFiltro_Banco_searchLookUpEdit : UserControl
    {
        #region Properties
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        #endregion

        #region Properties Públicas
        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            // Returns the inner editor itself, so callers can attach to its events or change its
            // properties directly.
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
        }

        [Category("CALTARIX"), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }
            // The value lives on the inner control, not here. DefaultValue(true) only tells the
            // designer not to serialize true; the starting value comes from the inner control.
            set { myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value; }
        }

        /// <summary>
        /// Hidden from serialization so the designer never stores a selection. Each read builds a
        /// new clsBanco carrying only the ID taken from EditValue. It returns null when nothing is
        /// selected or in the designer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BriveVan.Objetos.clsBanco Banco
        {
            get
            {
                // Tested before design mode, so an empty editor gives null at once.
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                if (DesignTimeHelper.IsInDesignMode(this))
                {
                    return null;
                }
                // ToString turns whatever EditValue holds into the string ID; for example, an
                // EditValue of 12 gives ID "12". Only ID is set by this initializer.
                return new clsBanco(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual) { ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };
            }
            // Null clears the selection. Otherwise the row whose value equals value.ID is
            // selected.
            set
            {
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
        public CALTARIXFiltro_Banco_searchLookUpEdit()
        {
            InitializeComponent();

            // Created after InitializeComponent so the inner control is added on top of the
            // designer layout. Dock Fill makes it follow the size of the user control.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Banco_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Banco_searchLookUpEdit_NoSel);
            // One popup grid column whose caption and bound field are both Banco; the procedure's
            // result needs a Banco field for this column to show data.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Banco", "Banco", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");

            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill; //Torna o tamanho do componente auto editável conforme alterações do usercontrol
            // Added after Dock is set, so the inner control fills this control as soon as it joins
            // the Controls collection.
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }
        #endregion

        #region Métodos
        public void CALTARIX_Limpar()
        {
            // Forwarded unchanged; what gets cleared is decided by the inner control.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // The caller supplies and keeps the connection; the inner control uses it to run the
            // loading procedure named in the constructor.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }
        #endregion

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
            // CALTARIXFiltro_Banco_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
