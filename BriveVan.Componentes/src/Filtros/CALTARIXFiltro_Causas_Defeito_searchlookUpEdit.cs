/*
 * Defect-cause picker that wraps a _CALTARIXFiltro_searchLookUpEdit docked to fill the control,
 * with the stored procedure, caption and a single description column set in the constructor. The
 * Causas_Defeito property converts between the inner editor's EditValue and a clsCausas_Defeito
 * that holds only an ID. Clearing, loading and the option toggle are passed straight to the inner
 * lookup. The control's height is locked to the inner editor's height, and only the width follows
 * the container.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Defect-cause picker. It wraps _CALTARIXFiltro_searchLookUpEdit with its own stored
    /// procedure, caption and single column.
    /// </summary>
    public class CALTARIXFiltro_Causas_Defeito_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Inner lookup created in the constructor; every member below goes through it, so none of
        /// them can run before construction finishes.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        private System.ComponentModel.IContainer components = null;

        #region "Properties"

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                // Gives callers the DevExpress editor itself; changes made through it skip this
                // wrapper entirely.
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
            }
        }

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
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

        [Browsable(false)]
        public clsCausas_Defeito Causas_Defeito
        {
            get
            {
                // With no selection the result is null; in design mode it is also null, so
                // designer rendering never touches the current session.
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                else
                {
                    if (DesignTimeHelper.IsInDesignMode(this) == false)
                    {
                        // A new clsCausas_Defeito is created on every read, with only ID copied
                        // from EditValue.ToString(), for example "12" when the EditValue is the
                        // integer 12.
                        clsCausas_Defeito obj = new clsCausas_Defeito(GlobalUtil.Sessao.Sessao_Atual);
                        obj.ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();

                        return obj;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Writing null clears the editor; any other object contributes only its ID, and
                // its remaining fields have no effect on the selection.
                if (value == null)
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }
        #endregion

        public CALTARIXFiltro_Causas_Defeito_searchLookUpEdit()
        {
            InitializeComponent();

            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Causas_Defeito_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Nao_Conformidades_searchLookUpEdit_NoSel);

            // Only one column is shown, and it reads the field cadef_descricao from the loaded
            // rows.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Causa", "cadef_descricao", 0, HorzAlignment.Default, FormatType.None, "");

            // The height is taken from the inner DevExpress editor rather than from the wrapper,
            // while the current width is kept, so a 361×75 designer size becomes 361 wide by the
            // editor's height.
            this.Size = new System.Drawing.Size(Size.Width, myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Size.Height);
            // Every resize puts the height back to the editor's height, so anchoring or docking
            // can stretch only the width.
            this.Resize += (s, e) => { this.Size = new System.Drawing.Size(Size.Width, myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Size.Height); };
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;

            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        #region "Métodos"

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }
        /// <summary>
        /// Loading uses the caller's connection; the control stores nothing between calls.
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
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

        /// <summary>
        /// Sets scaling, margin, name and a 361×75 starting size only; the constructor then
        /// replaces the height.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }
    }
}
