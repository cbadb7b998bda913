/*
 * Wraps a shared search lookup filter for non-conformities. The constructor gives it a load
 * procedure and a no-selection text, adds two grid columns, docks it to fill and ties this
 * control's height to the inner editor's. CALTARIX_Carregar, CALTARIX_Limpar and
 * CALTARIX_Permitir_Opcao_Todos only forward to the inner filter. Nao_Conformidade turns the
 * editor's EditValue into an object with only its ID assigned, and turns such an object back into
 * an EditValue. Callers fill the list through CALTARIX_Carregar.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Filtro padronizado de Não Conformidade
    /// </summary>
    public class CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Filtro padronizado de Não Conformidade
        /// </summary>
        public CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit()
        {
            // InitializeComponent runs first, so the designer's size and scaling are in place
            // before the inner filter is created and added.
            InitializeComponent();
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit_Carregar",
                                                                       Idiomas.Idioma.CALTARIXFiltro_Nao_Conformidades_searchLookUpEdit_NoSel);
            // These field names must match columns returned by
            // sp_CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit_Carregar.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Não Conformidade", "ncon_desc");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Setor/Origem", "ncon_origem");

            // The height is set to the inner editor's height now and again on every resize. Only
            // the width follows the layout, so the 75 pixels set by the designer shrink to the
            // editor's height.
            this.Size = new Size(this.Size.Width, myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Size.Height);
            this.Resize += (s, e) => { this.Size = new Size(this.Size.Width, myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Size.Height); };

            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }



        /// <summary>
        /// Retorna o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
        }

        /// <summary>
        /// Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary>
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }
            set { myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value; }
        }


        /// <summary>
        /// Nao_Conformidade
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public clsNao_Conformidade Nao_Conformidade
        {
            // Returns null when nothing is selected, and also in design mode, so the designer
            // never reads the current session.
            get
            {
                // Veirifica se foi selecionado algo
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;

                // Outside design mode a new clsNao_Conformidade is built, and here only its ID is
                // assigned, taken from EditValue as text.
                if (!Util.DesignTimeHelper.IsInDesignMode(this))
                    return new Objetos.clsNao_Conformidade(Global.GlobalUtil.Sessao.Sessao_Atual) { ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };

                return null;
            }
            set
            {
                // Null clears the editor. Otherwise only value.ID is written, so a caller needs
                // just the ID to preselect a row.
                if (value == null)
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        /// <summary>
        /// Limpar seleção
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Carregar lista
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        /// <summary>
        /// Libera os recursos utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call also disposes child controls, the inner filter among them.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Nao_Conformidade_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }
    }
}
