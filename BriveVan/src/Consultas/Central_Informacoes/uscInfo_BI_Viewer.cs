/*
 * Shows a pivot table with the result of a summary query for one customer, sales order, quote,
 * seller or product, chosen by which constructor was used. Each constructor stores the query id
 * and its one entity and builds the designer layout. Inicializar_Componentes then wires the
 * refresh button, sets a default period and adds the pivot table to the main panel. Carregar runs
 * the matching async loader, which fills that pivot table. The myCarregado flag stops a loaded
 * control from querying again until the refresh button clears it. The period filter starts hidden,
 * and only the customer, seller and product queries read it.
 */
using CALTARIX;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas._SQLQuery;
using BriveVan.Objetos;

namespace BriveVan.Consultas.Central_Informacoes
{
    public class uscInfo_BI_Viewer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created in Inicializar_Componentes and passed to every loader, which fills it with the
        /// query result.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable myCALTARIXPivotTable;
        private string mySqlqr_id;
        /// <summary>
        /// Each constructor sets just one of these five fields and leaves the rest null; Carregar
        /// picks the loader from the first non-null one.
        /// </summary>
        private clsCliente myCliente;
        private clsPedido_Venda myPedido;
        private clsOrcamento myOrcamento;
        private clsVendedor myVendedor;
        private clsProduto myProduto;

        private DevExpress.XtraEditors.PanelControl panelControl_Filtros;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.PanelControl panelControl_Main;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        
        /// <summary>
        /// Write-only; Inicializar_Componentes hides the filter panel during construction, so set
        /// this to true afterwards to let the user change the period.
        /// </summary>
        public bool Permitir_Filtro_Data
        {
            set
            {
                panelControl_Filtros.Visible = value;
            }
        }

        /// <summary>
        /// True from the start of a load until a loader reports an error; while it is true,
        /// Carregar returns at once.
        /// </summary>
        private bool myCarregado = false;

        private IContainer components = null;

        public uscInfo_BI_Viewer(string sqlqr_id, clsCliente cliente)
        {
            mySqlqr_id = sqlqr_id;
            myCliente = cliente;

            // InitializeComponent must run before Inicializar_Componentes, which uses the button,
            // period and panels it creates.
            InitializeComponent();
            Inicializar_Componentes();
        }

        public uscInfo_BI_Viewer(string sqlqr_id, clsPedido_Venda pedido)
        {
            mySqlqr_id = sqlqr_id;
            myPedido = pedido;

            InitializeComponent();
            Inicializar_Componentes();
        }

        public uscInfo_BI_Viewer(string sqlqr_id, clsOrcamento orcamento)
        {
            mySqlqr_id = sqlqr_id;
            myOrcamento = orcamento;

            InitializeComponent();
            Inicializar_Componentes();
        }

        public uscInfo_BI_Viewer(string sqlqr_id, clsVendedor vendedor)
        {
            mySqlqr_id = sqlqr_id;
            myVendedor = vendedor;

            InitializeComponent();
            Inicializar_Componentes();
        }

        public uscInfo_BI_Viewer(string sqlqr_id, clsProduto produto)
        {
            mySqlqr_id = sqlqr_id;
            myProduto = produto;

            InitializeComponent();
            Inicializar_Componentes();
        }
        
        private void Inicializar_Componentes()
        {
            // Clearing the flag first makes Carregar query again with the current period. Carregar
            // returns once its loader reaches an await that has not finished, so the progress
            // panel may be stopped before the new result arrives.
            simpleButton_Atualizar.Click += delegate(object s, EventArgs e)
            {
                panelControl_Main.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                myCarregado = false;
                Carregar();
                panelControl_Main.CALTARIX_Trabalho_Descansar_ProgressPanel();
            };

            caltarixPeriodo.CALTARIX_Exibir_Atalho = false;
            caltarixPeriodo.CALTARIX_Exibir_CheckEdit = false;
            // Starts the period on day 1 of the month two months back and ends it now. In month 5
            // the start is day 1 of month 3, so the two previous months plus the current month so
            // far are covered; in month 1 the start moves to month 11 of the year before.
            DateTime dtRetroato = DateTime.Now.AddMonths(-2);

            caltarixPeriodo.CALTARIX_Data_Inicial = new DateTime(dtRetroato.Year, dtRetroato.Month, 1);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
            panelControl_Filtros.Visible = false;

            myCALTARIXPivotTable = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            myCALTARIXPivotTable.CALTARIX_Esconder_Tab(BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable.eTAB_Selecionado.TAB_Grid);
            myCALTARIXPivotTable.CALTARIX_Esconder_Botoes_Opcoes_Grid();
            myCALTARIXPivotTable.Dock = DockStyle.Fill;

            panelControl_Main.Controls.Add(myCALTARIXPivotTable);
        }

        /// <summary>
        /// Picks one loader by checking customer, order, quote, seller and product in that order;
        /// with none set, nothing runs and the flag stays true.
        /// </summary>
        public void Carregar()
        {
            if (myCarregado)
                return;

            // Set before the async loader starts, not once it ends, so a second call during a
            // load does nothing; a loader that fails clears it again, even when it fails at once.
            myCarregado = true;

            if (myCliente != null)
                Carregar_Cliente();
            else if (myPedido != null)
                Carregar_Pedido_Venda();
            else if (myOrcamento != null)
                Carregar_Orcamento();
            else if (myVendedor != null)
                Carregar_Vendedor();
            else if (myProduto != null)
                Carregar_Produto();
        }

        /// <summary>
        /// async void: the caller cannot await it; a returned exception is shown to the user.
        /// </summary>
        private async void Carregar_Cliente()
        {
            // The period is read when the load starts, so changes made while it runs apply only to
            // the next refresh.
            Exception exErro = await SQLQuery_Util.Processar_Consulta_Resumo_Cliente(mySqlqr_id, myCliente.ID, caltarixPeriodo.CALTARIX_Data_Inicial, caltarixPeriodo.CALTARIX_Data_Final, myCALTARIXPivotTable);
            if (exErro != null)
            {
                myCarregado = false;
                Util.Erros.Processar_Erro(exErro);
            }
        }

        private async void Carregar_Pedido_Venda()
        {
            // Order and quote summaries take only the id, so the period filter has no effect on
            // them.
            Exception exErro = await SQLQuery_Util.Processar_Consulta_Resumo_PV(mySqlqr_id, myPedido.ID, myCALTARIXPivotTable);
            if (exErro != null)
            {
                myCarregado = false;
                Util.Erros.Processar_Erro(exErro);
            }
        }

        private async void Carregar_Orcamento()
        {
            Exception exErro = await SQLQuery_Util.Processar_Consulta_Resumo_Orcamento(mySqlqr_id, myOrcamento.ID, myCALTARIXPivotTable);
            if (exErro != null)
            {
                myCarregado = false;
                Util.Erros.Processar_Erro(exErro);
            }
        }

        private async void Carregar_Vendedor()
        {
            Exception exErro = await SQLQuery_Util.Processar_Consulta_Resumo_Vendedor(mySqlqr_id, myVendedor.ID, caltarixPeriodo.CALTARIX_Data_Inicial, caltarixPeriodo.CALTARIX_Data_Final, myCALTARIXPivotTable);
            if (exErro != null)
            {
                myCarregado = false;
                Util.Erros.Processar_Erro(exErro);
            }
        }

        private async void Carregar_Produto()
        {
            // The product is keyed by Pkey, not by ID as the other loaders are.
            Exception exErro = await SQLQuery_Util.Processar_Consulta_Resumo_Produto(mySqlqr_id, myProduto.Pkey, caltarixPeriodo.CALTARIX_Data_Inicial, caltarixPeriodo.CALTARIX_Data_Final, myCALTARIXPivotTable);
            if (exErro != null)
            {
                myCarregado = false;
                Util.Erros.Processar_Erro(exErro);
            }
        }

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_BI_Viewer));
            this.panelControl_Filtros = new DevExpress.XtraEditors.PanelControl();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.panelControl_Main = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtros)).BeginInit();
            this.panelControl_Filtros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Filtros
            // 
            this.panelControl_Filtros.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl_Filtros.Controls.Add(this.caltarixPeriodo);
            this.panelControl_Filtros.Controls.Add(this.labelControl1);
            this.panelControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Filtros.Name = "panelControl_Filtros";
            this.panelControl_Filtros.Size = new System.Drawing.Size(765, 27);
            this.panelControl_Filtros.TabIndex = 0;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_CheckEdit = false;
            this.caltarixPeriodo.Location = new System.Drawing.Point(62, 3);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(198, 20);
            this.caltarixPeriodo.TabIndex = 11;
            // 
            // panelControl_Main
            // 
            this.panelControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Main.Location = new System.Drawing.Point(0, 27);
            this.panelControl_Main.Name = "panelControl_Main";
            this.panelControl_Main.Size = new System.Drawing.Size(765, 406);
            this.panelControl_Main.TabIndex = 1;
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(595, 2);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(168, 23);
            this.simpleButton_Atualizar.TabIndex = 12;
            this.simpleButton_Atualizar.Text = "Atualizar Consulta";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(57, 23);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = " Período:";
            // 
            // uscInfo_BI_Viewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Main);
            this.Controls.Add(this.panelControl_Filtros);
            this.Name = "uscInfo_BI_Viewer";
            this.Size = new System.Drawing.Size(765, 433);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtros)).EndInit();
            this.panelControl_Filtros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
