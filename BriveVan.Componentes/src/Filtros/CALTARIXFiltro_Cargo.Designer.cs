namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Cargo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Cargo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }

        #endregion

        #region Propriedades do Componente

        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        /// <summary>
        /// Retorna o controle search look up edit interno.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;

        /// <summary>
        /// Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.DefaultValue(true)]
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

        /// <summary>
        /// Retorna ou altera a seleção atual.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Objetos.clsCargo CALTARIX_Cargo
        {
            get
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null) return null;

                if (!Util.DesignTimeHelper.IsInDesignMode(this))
                {
                    Objetos.clsCargo id = new Objetos.clsCargo(Global.GlobalUtil.Sessao.Sessao_Atual);
                    id.ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                    return id;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                if (value == null) CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        #endregion

    }
}
