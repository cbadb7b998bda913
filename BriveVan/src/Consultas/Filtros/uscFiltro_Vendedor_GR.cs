using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Filtros
{
    public class uscFiltro_Vendedor_GR : UserControl
    {
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Vendedor;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts true to agree with the designer's NullText "[Todas]" and the visible button.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        /// <summary>
        /// Raised with this control as sender and empty EventArgs. Subscribers read the new choice
        /// through the Vendedor property.
        /// </summary>
        public event EventHandler<EventArgs> Mudou_Vendedor;

        protected void OnMudou_VendedorEvent()
        {
            // The delegate is null when nobody has subscribed, so it is not invoked in that case.
            if (Mudou_Vendedor != null)
            {
                // Invoca o evento, passando 'sender' e os argumentos 'EventArgs' vazio.
                Mudou_Vendedor(this, new EventArgs());
            }
        }

        /// <summary>
        /// DefaultValue(true) matches the field's initial value, so the designer serializes this
        /// property into a form only when it is set to false.
        /// </summary>
        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
        public bool Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            // Only NullText and the button change here. EditValue is kept, so a seller already
            // chosen stays selected after the option is switched.
            set
            {
                myPermitir_Opcao_Todos = value;
                if (myPermitir_Opcao_Todos == true)
                {
                    this.searchLookUpEdit_Vendedor.Properties.NullText = "[Todas]";
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.searchLookUpEdit_Vendedor.Properties.NullText = "[Nenhum Vendedor Selecionado]";
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hidden from the property grid because reading it needs a session. Each read builds a new
        /// clsVendedor with only ID set by this code.
        /// </summary>
        [Browsable(false)]
        public Objetos.clsVendedor Vendedor
        {
            get
            {
                // A null return means no specific seller is selected. Callers read it as "all" or
                // "none" depending on Permitir_Opcao_Todos.
                if (this.searchLookUpEdit_Vendedor.EditValue == null)
                {
                    return null;
                }
                else
                {
                    // In the designer no session exists, so no clsVendedor is built there.
                    if (!this.DesignMode)
                    {
                        Objetos.clsVendedor objVendedor = new Objetos.clsVendedor(Util.Sessao.Sessao_Atual);
                        objVendedor.ID = this.searchLookUpEdit_Vendedor.EditValue.ToString();
                        return objVendedor;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Only the ID is copied into the editor. Setting an ID that is not in the loaded
                // list leaves the editor without a matching row.
                if (value == null)
                    this.searchLookUpEdit_Vendedor.EditValue = null;
                else
                    this.searchLookUpEdit_Vendedor.EditValue = value.ID;
            }
        }

        public uscFiltro_Vendedor_GR()
        {
            InitializeComponent();
        }

        private void uscFiltro_Vendedor_Load(object sender, EventArgs e)
        {
            // The control's height always follows the editor's height. The Resize handler
            // reapplies this whenever the parent resizes it.
            this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Vendedor.Size.Height);
            this.Resize += uscFiltro_Vendedor_Resize;
            // This is subscribed in Load, so EditValue changes made before Load do not raise
            // Mudou_Vendedor.
            this.searchLookUpEdit_Vendedor.EditValueChanged += searchLookUpEdit_Vendedor_EditValueChanged;
        }

        /// <summary>
        /// Fires alike for user picks, for assignments through Vendedor and for Limpar, so
        /// subscribers cannot tell the source of the change.
        /// </summary>
        private void searchLookUpEdit_Vendedor_EditValueChanged(object sender, EventArgs e)
        {
            // Executa o codigo de aviso de mudança de valor do controle.
            OnMudou_VendedorEvent();
        }

        /// <summary>
        /// The nested Resize raised by setting Size finds the height already equal to the editor's,
        /// so it changes nothing further.
        /// </summary>
        private void uscFiltro_Vendedor_Resize(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Vendedor.Size.Height);
        }

        /// <summary>
        /// Reachable only while Permitir_Opcao_Todos is true, since the setter hides this button
        /// otherwise.
        /// </summary>
        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            Limpar();
        }

        /// <summary>
        /// Builds a three-part UNION: sellers with sales targets, sellers with billing targets, and
        /// one fixed consolidated row. Each part yields the display name, the key and the Codigo
        /// shown in the popup's first column.
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            DataSet ds = new DataSet();
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Codigo is seven characters starting at position 6 of sell_pkey. A 12-character key
            // "ABCDEFGHIJKL" shows "FGHIJKL" in the Código column.
            sbSQL.Append("SELECT DISTINCT RTRIM(LTRIM(sell_alia)) AS sell_alia, sell_pkey, SUBSTRING(sell_pkey, 6, 7) AS Codigo ");
            // RTRIM(LTRIM(...)) strips padding, so " ABC " displays and sorts as "ABC". DISTINCT
            // folds a seller with several target rows into one row.
            sbSQL.Append("FROM GR_Meta_Vendas ");
            sbSQL.Append("INNER JOIN Seller ON grmvn_sell_fkey = sell_pkey ");
            // Keys starting with 'G' are left out here and in the billing branch below.
            sbSQL.Append("WHERE LEFT(grmvn_sell_fkey, 1) <> 'G' ");

            // A plain UNION removes duplicates, so a seller with both sales and billing targets
            // appears once.
            sbSQL.Append("UNION ");

            sbSQL.Append("SELECT DISTINCT RTRIM(LTRIM(sell_alia)) AS sell_alia, sell_pkey, SUBSTRING(sell_pkey, 6, 7) AS Codigo ");
            sbSQL.Append("FROM GR_Meta_Faturamento ");
            sbSQL.Append("INNER JOIN Seller ON grmft_sell_fkey = sell_pkey ");
            sbSQL.Append("WHERE LEFT(grmft_sell_fkey, 1) <> 'G' ");
            sbSQL.Append("UNION ");

            // UNION takes its column names from the first SELECT, so this row's 'CCCCCCCCCCCC'
            // lands in sell_pkey even though it is aliased grmvn_sell_fkey. Choosing the
            // consolidated entry therefore makes Vendedor.ID that literal, with 'N/A' shown as the
            // code.
            sbSQL.Append("SELECT '<DADOS CONSOLIDADOS>' AS sell_alia, 'CCCCCCCCCCCC' AS grmvn_sell_fkey, 'N/A' AS Codigo ");
            // This ORDER BY sorts the whole union, including the consolidated row.
            sbSQL.Append("ORDER BY sell_alia");

            ds = objConexao.Carregar_DataSet(sbSQL.ToString());
            // DisplayMember and ValueMember are set before DataSource, so binding uses sell_alia
            // as the text and sell_pkey as the value.
            this.searchLookUpEdit_Vendedor.Properties.DisplayMember = "sell_alia";
            this.searchLookUpEdit_Vendedor.Properties.ValueMember = "sell_pkey";
            this.searchLookUpEdit_Vendedor.Properties.DataSource = ds.Tables[0];

            Type myType = typeof(DevExpress.XtraEditors.PopupBaseEdit);
            object popupForm = myType.GetMethod("GetPopupForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this.searchLookUpEdit_Vendedor, null);
            // These display settings are built fresh on each load and passed with the editor's
            // popup view to CALTARIX_Ajustar_UI, which defines what each setting does.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos pGrid = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            // The popup grid's look is applied after the data source is bound.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.searchLookUpEdit_Vendedor.Properties.View, pGrid);
        }

        /// <summary>
        /// Uses the same binding and popup styling as Carregar, but reads directly from Seller
        /// without the target tables or the consolidated row. The list depends on
        /// Util.Logon.Vendedor_Logado. Each of the two recognized IDs gets its own key plus one key
        /// that appears in both lists. The null test comes first in each condition, so an absent
        /// logged-in seller never reaches .ID.
        /// </summary>
        public void Carregar_TEMP(CALTARIX.ConexaoSqlClient objConexao)
        {
            DataSet ds = new DataSet();
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            sbSQL.Append("SELECT DISTINCT RTRIM(LTRIM(sell_alia)) AS sell_alia, sell_pkey, SUBSTRING(sell_pkey, 6, 7) AS Codigo ");
            sbSQL.Append("FROM Seller ");
            
            // Only these two logged-in sellers get a list. Any other seller, or no logged-in
            // seller, gets the IN ('') filter instead.
            if (Util.Logon.Vendedor_Logado != null && Util.Logon.Vendedor_Logado.ID == "010010000501")
                sbSQL.Append("WHERE sell_pkey IN ('010011000541', '010010000501') ");
            else if (Util.Logon.Vendedor_Logado != null && Util.Logon.Vendedor_Logado.ID == "010011000398")
                sbSQL.Append("WHERE sell_pkey IN ('010011000541', '010011000398') ");
            else
                sbSQL.Append("WHERE sell_pkey IN ('') ");

            sbSQL.Append("ORDER BY sell_alia");

            // Rebinding replaces any list an earlier Carregar call loaded. EditValue itself is not
            // reset here.
            ds = objConexao.Carregar_DataSet(sbSQL.ToString());
            this.searchLookUpEdit_Vendedor.Properties.DisplayMember = "sell_alia";
            this.searchLookUpEdit_Vendedor.Properties.ValueMember = "sell_pkey";
            this.searchLookUpEdit_Vendedor.Properties.DataSource = ds.Tables[0];

            Type myType = typeof(DevExpress.XtraEditors.PopupBaseEdit);
            object popupForm = myType.GetMethod("GetPopupForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this.searchLookUpEdit_Vendedor, null);
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos pGrid = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.searchLookUpEdit_Vendedor.Properties.View, pGrid);
        }

        /// <summary>
        /// Once Load has run, clearing raises EditValueChanged and therefore Mudou_Vendedor.
        /// </summary>
        public void Limpar()
        {
            this.searchLookUpEdit_Vendedor.EditValue = null;
        }

        /// <summary>
        /// components is only non-null when container-owned items exist, hence the check before
        /// disposing it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button, added last, docks Right first, and the editor then docks Top beside it: 290
        /// + 72 = 362, the control's width. In the popup grid, Codigo is placed first with a fixed
        /// width of 78, and the name column, at 614, takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.searchLookUpEdit_Vendedor = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Vendedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // searchLookUpEdit_Vendedor
            // 
            this.searchLookUpEdit_Vendedor.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_Vendedor.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Vendedor.Margin = new System.Windows.Forms.Padding(2);
            this.searchLookUpEdit_Vendedor.Name = "searchLookUpEdit_Vendedor";
            this.searchLookUpEdit_Vendedor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Vendedor.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Vendedor.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Vendedor.Size = new System.Drawing.Size(290, 20);
            this.searchLookUpEdit_Vendedor.TabIndex = 4;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Vendedor";
            this.gridColumn1.FieldName = "sell_alia";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 614;
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(290, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(72, 123);
            this.simpleButton_Todas.TabIndex = 3;
            this.simpleButton_Todas.Text = "Todos";
            this.simpleButton_Todas.Click += new System.EventHandler(this.simpleButton_Todas_Click);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Código";
            this.gridColumn2.FieldName = "Codigo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 78;
            // 
            // uscFiltro_Vendedor_GR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Vendedor);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uscFiltro_Vendedor_GR";
            this.Size = new System.Drawing.Size(362, 123);
            this.Load += new System.EventHandler(this.uscFiltro_Vendedor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Vendedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
