/*
 * Presents a searchable drop-down of clsPedido_Venda_Solicitacao_Liberacao requests loaded from a
 * stored procedure, with a "Todas" button that clears the choice so an empty selection means all
 * requests. When CALTARIX_Carregar runs, it reads five status flags and an optional sales order
 * and sends them as parameters. It then binds the first result table, with "Completo" as the box
 * text and ID as EditValue. Solicitacao_Faturamento turns that ID into a request object, or
 * selects one by ID. The all-option flag drives both the empty-selection text and the button's
 * visibility, and the control's height is pinned to the inner editor's.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace BriveVan.Componentes.Filtros
{
    /*----------------------------------------------------------------------------------------------------------*/
    public class CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        /*------------------------------------------------------------------------------------------------------*/
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        /// <summary>
        /// The popup grid shows four columns: ID, solbp_data_solicitacao (Emissão), selo_docu_numb
        /// (Pedido) and Situacao. None of them is Completo, which only appears in the closed box.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        /*------------------------------------------------------------------------------------------------------*/
        private bool myPermitir_Opcao_Todos = true;

        /// <summary>
        /// The status flags are read only when CALTARIX_Carregar runs, so changing them later has no
        /// effect until the next load.
        /// </summary>
        [Browsable(true)]
        [Description("Exibir solicitações no status PENDENTE")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Situacao_Pendente { get; set; } = true;

        /// <summary>
        /// Like the other status flags, this value is sent as one bit parameter; the query still
        /// runs when all five are false.
        /// </summary>
        [Browsable(true)]
        [Description("Exibir solicitações no status EM ANDAMENTO")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Situacao_Andamento { get; set; } = true;

        [Browsable(true)]
        [Description("Exibir solicitações no status LIBERADO")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Situacao_Liberado { get; set; } = true;

        [Browsable(true)]
        [Description("Exibir solicitações no status FATURADO")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Situacao_Cancelado { get; set; } = true;

        [Browsable(true)]
        [Description("Exibir solicitações no status FATURADO")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Situacao_Faturado { get; set; } = true;

        /// <summary>
        /// Read only by CALTARIX_Carregar. Null sends DBNull, so no sales order narrows the list.
        /// </summary>
        [Browsable(false)]
        [Description("Pedido de Venda específico filtrado")]
        public BriveVan.Objetos.clsPedido_Venda CALTARIX_Filtrar_Pedido_de_Venda { get; set; } = null;

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit => this.searchLookUpEdit_Filtro;

        /// <summary>
        /// Hiding the button does not clear a current selection, and CALTARIX_Limpar or the
        /// Solicitacao_Faturamento setter can still set a null EditValue.
        /// </summary>
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get { return myPermitir_Opcao_Todos; }
            set
            {
                this.myPermitir_Opcao_Todos = value;

                if (myPermitir_Opcao_Todos == true)
                {
                    Ajustar_NullText();
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    Ajustar_NullText();
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }

        // #################################################################################
        [Browsable(false)]
        public BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao Solicitacao_Faturamento
        {
            // Builds a new request object bound to the current session, with only its ID filled
            // from EditValue; its other fields come from its constructor. With no selection it
            // returns null.
            get
            {
                if (this.searchLookUpEdit_Filtro.EditValue == null)
                {
                    return null;
                }

                // At design time the getter returns null, so the session object is only touched at
                // run time.
                if (BriveVan.Componentes.Util.DesignTimeHelper.IsInDesignMode(this) == false)
                {
                    BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao objSelo = new BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);
                    objSelo.ID = this.searchLookUpEdit_Filtro.EditValue.ToString();
                    return objSelo;
                }
                return null;
            }
            set
            {
                // Selection uses value.ID alone.
                if (value == null) this.searchLookUpEdit_Filtro.EditValue = null;
                else
                    this.searchLookUpEdit_Filtro.EditValue = value.ID;
            }
        }
        // #################################################################################

        public CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit()
        {
            InitializeComponent();

            /*----------------------------------------------------------------------------------------------------------*/
            this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            // Each resize sets the height back to the inner editor's height, so the designer's
            // 361x75 becomes 361 wide by the editor's height.
            this.Resize += (s, e) =>
                           {
                               this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
                           };

            /*----------------------------------------------------------------------------------------------------------*/
            this.simpleButton_Todas.Click += (s, e) =>
                                             {
                                                 // A null EditValue is the "all requests" state, and
                                                 // the getter then returns null.
                                                 this.searchLookUpEdit_Filtro.EditValue = null;
                                             };

            /*----------------------------------------------------------------------------------------------------------*/
            BriveVan.Componentes.Extensoes.ExtSearchLookUpEdit.CALTARIX_Ajustar_UI(this.searchLookUpEdit_Filtro);
            // This runs after InitializeComponent, so the localized text replaces the designer's
            // "[Todas]".
            Ajustar_NullText();
        }

        private void Ajustar_NullText()
        {
            if (myPermitir_Opcao_Todos)
                this.searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else
                this.searchLookUpEdit_Filtro.Properties.NullText = Idiomas.Idioma.CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit_NoSel;
        }

        public void CALTARIX_Limpar()
        {
            this.searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// The drop-down is empty until this runs with a usable connection. Each call reads the
        /// status flags and the sales order filter again and rebinds the list.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure objSP;

            /*----------------------------------------------------------------------------------------------------------*/
            objSP = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit_Carregar");
            // Each flag is sent as a bit. For example, with only Pendente and Liberado true, the
            // procedure receives 1, 0, 1, 0, 0 in the order Pendente, Andamento, Liberado,
            // Cancelado, Faturado.
            objSP.Adicionar_Parametro("@Situacao_Pendente", SqlDbType.Bit, this.CALTARIX_Exibir_Situacao_Pendente, false);
            objSP.Adicionar_Parametro("@Situacao_Andamento", SqlDbType.Bit, this.CALTARIX_Exibir_Situacao_Andamento, false);
            objSP.Adicionar_Parametro("@Situacao_Liberado", SqlDbType.Bit, this.CALTARIX_Exibir_Situacao_Liberado, false);
            objSP.Adicionar_Parametro("@Situacao_Cancelado", SqlDbType.Bit, this.CALTARIX_Exibir_Situacao_Cancelado, false);
            objSP.Adicionar_Parametro("@Situacao_Faturado", SqlDbType.Bit, this.CALTARIX_Exibir_Situacao_Faturado, false);
            // The order's Pkey must parse as a GUID, or Guid.Parse throws before the query runs.
            // Both branches add @solbp_selo_fkey, so the procedure always receives it, either as a
            // GUID or as DBNull.
            if (this.CALTARIX_Filtrar_Pedido_de_Venda != null)
                objSP.Adicionar_Parametro("@solbp_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.CALTARIX_Filtrar_Pedido_de_Venda.Pkey), false); // Filtrar pelo ID do Pedido de Venda do componente
            else
                objSP.Adicionar_Parametro("@solbp_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);                                         // Retornara todos os pedidos que possuirem solicitações de liberações.
            // The result is read back through objSP.Retorno_DataSet, and only its first table is
            // bound below, so the procedure must return at least one table.
            objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // ----------------------------------------------------
            this.searchLookUpEdit_Filtro.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            // KeyMember = Mantido em branco para usar o valor do campo principal
            this.searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            // ID is both the EditValue and the first visible grid column, while Completo is the
            // text the closed box shows.
            this.searchLookUpEdit_Filtro.Properties.ValueMember = "ID";

            // ----------------------------------------------------
            Ajustar_NullText();
            // ----------------------------------------------------
            this.searchLookUpEdit_Filtro.Properties.DataSource = objSP.Retorno_DataSet.Tables[0];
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
        /// The button, added last, docks first at the right, so the top-docked editor gets the rest
        /// of the width. The popup grid also shows an auto-filter row above its columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(311, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(50, 75);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todas";
            // 
            // searchLookUpEdit_Filtro
            // 
            this.searchLookUpEdit_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_Filtro.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Filtro.Margin = new System.Windows.Forms.Padding(2);
            this.searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            this.searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Filtro.Size = new System.Drawing.Size(311, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "ID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Emissão";
            this.gridColumn2.FieldName = "solbp_data_solicitacao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Pedido";
            this.gridColumn3.FieldName = "selo_docu_numb";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Situação";
            this.gridColumn4.FieldName = "Situacao";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }
    }
    /*----------------------------------------------------------------------------------------------------------*/
}
