/*
 * Closing-forecast period picker that puts a _CALTARIXFiltro_searchLookUpEdit inside this control
 * and lets it fill the whole area. The constructor gives the inner lookup a stored procedure name,
 * a no-selection caption and two columns, so they are in place before any CALTARIX_Carregar call.
 * The option toggle, clearing and loading are all passed on to the inner lookup. The Projeto
 * property converts between the lookup's EditValue and a clsCRM_Previsao_Fechamento_Prazo that
 * holds only an ID.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Closing-forecast period picker. It wraps _CALTARIXFiltro_searchLookUpEdit, which is given
    /// the stored procedure name and the no-selection caption.
    /// </summary>
    public class CALTARIXFiltro_CRM_Previsao_Fechamento : UserControl
    {
        /// <summary>
        /// Inner lookup that every property and method of this class reads from or calls into; it
        /// is assigned in the constructor.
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
                // Hands out the inner DevExpress editor itself, so callers can set its EditValue
                // or Properties directly without going through this wrapper.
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
        public clsCRM_Previsao_Fechamento_Prazo Projeto
        {
            get
            {
                // Returns null when nothing is selected, and also at design time, so the designer
                // never reaches GlobalUtil.Sessao.
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                else
                {
                    if (DesignTimeHelper.IsInDesignMode(this) == false)
                    {
                        // A new object is built on every read, with only ID set from
                        // EditValue.ToString(); an EditValue of 7 gives ID "7", and two reads give
                        // two separate instances.
                        clsCRM_Previsao_Fechamento_Prazo obj = new clsCRM_Previsao_Fechamento_Prazo(GlobalUtil.Sessao.Sessao_Atual);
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
                // Null clears the selection; otherwise only value.ID is written to EditValue and
                // the object's other fields are ignored.
                if (value == null)
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }
        #endregion

        public CALTARIXFiltro_CRM_Previsao_Fechamento()
        {
            InitializeComponent();

            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_CRM_Previsao_Fechamento_Carregar", Idioma.CALTARIXFiltro_CRM_Previsao_Fechamento_NoSel);

            // The second argument names the result-set field each column reads: cpfpz_id for ID
            // and cpfpz_nome for Nome.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("ID", "cpfpz_id", 0, HorzAlignment.Default, FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "cpfpz_nome", 0, HorzAlignment.Default, FormatType.None, "");

            // The height always follows the inner lookup, and the Resize handler restores it after
            // every resize, so containers can change the width but not the height; the designer's
            // 75-pixel height is replaced straight away.
            this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            this.Resize += (s, e) => { this.Height = myCALTARIXFiltro_SearchLookUp.Height; };
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;

            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }


        #region "Métodos"

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }
        /// <summary>
        /// The connection comes from the caller; this control keeps none of its own.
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
        /// Sets only scaling, margin, name and a 361×75 starting size, and the constructor then
        /// overrides the height.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Veiculo_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }
    }
}
