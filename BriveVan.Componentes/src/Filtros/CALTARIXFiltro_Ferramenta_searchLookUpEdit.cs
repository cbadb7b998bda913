using System;
using System.ComponentModel;

using CALTARIX;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Tool picker that wraps _CALTARIXFiltro_searchLookUpEdit and is filled by
    /// sp_CALTARIXFiltro_Ferramenta_searchLookUpEdit_Carregar.
    /// </summary>
    public class CALTARIXFiltro_Ferramenta_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        private IContainer components;
        #region " Propriedades"
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public Boolean CALTARIX_Permitir_Opcao_Todos
        {
            get => myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            set => myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsFerramenta Ferramenta
        {
            get
            {
                // No selection gives null.
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) { return null; }

                // The object is built only at run time with the current session; in the designer
                // the getter returns null.
                if (!DesignTimeHelper.IsInDesignMode(this))
                {
                    return new clsFerramenta(GlobalUtil.Sessao.Sessao_Atual)
                    {
                        ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString()
                    };
                }
                return null;
            }
            set
            {
                // Null clears the selection; otherwise only the ID is written, so a caller can
                // select a tool knowing just its ID.
                if (value == null) { myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null; }
                else { myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID; }
            }
        }
        #endregion

        public CALTARIXFiltro_Ferramenta_searchLookUpEdit()
        {
            InitializeComponent();

            // The stored procedure name and no-selection text are fixed here; the three columns
            // added next bind to ferra_id, ferra_nome and ferra_observacoes, which the procedure's
            // result must provide.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Ferramenta_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Ferramenta_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("ID", "ferra_id", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "ferra_nome", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Observações", "ferra_observacoes", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            // Docked to fill, so the inner lookup takes the whole area of this control.
            Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        /// <summary>Limpa o controle de seleção para seu estado inicial retirando todos itens adicionados</summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>Carrega todas as informações em seus respectivos controles com bases em uma conexão já aberta</summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // The connection has to be open already, as the summary states; the inner control runs
            // the procedure and fills the lookup.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }
    }
}
