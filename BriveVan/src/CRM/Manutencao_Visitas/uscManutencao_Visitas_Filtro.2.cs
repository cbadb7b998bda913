/*
 * Gathers the filter values for the visit maintenance screens: an emission period, a salesperson
 * and a client, each read back through the public properties. The constructor builds the controls
 * and relays the navigation container's refresh request to this control's own
 * CALTARIX_Atualizar_Grid event. It also routes the container's clear request to Limpar_Filtros.
 * It then loads the salesperson list from the database and applies the default filters, so the
 * values can be read as soon as the control is constructed.
 */
namespace BriveVan.CRM.Manutencao_Visitas
{
    using CALTARIX;
    using BriveVan.Componentes;
    using BriveVan.Componentes.CALTARIXPeriodo;
    using BriveVan.Componentes.Filtros;
    using BriveVan.Consultas.Filtros;
    using BriveVan.Objetos;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class uscManutencao_Visitas_Filtro : UserControl
    {
        private CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private IContainer components = null;
        private GroupControl groupControl1;
        private CALTARIXPeriodo evranoPeriodo_Emissao;
        private GroupControl groupControl2;
        private CALTARIXFiltro_Cliente_Persistencia_Single uscFiltro_Cliente_Persistencia_Simples1;
        private uscFiltro_Vendedor uscFiltro_Vendedor_Vendedor;
        private LabelControl labelControl2;
        private LabelControl labelControl1;

        /// <summary>
        /// Raised with the navigation container as sender and that container's event args passed on
        /// unchanged.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        public bool Data_Preenchida
        {
            get
            {
                return this.evranoPeriodo_Emissao.CALTARIX_Data_Preenchida;
            }
        }

        public DateTime Data_Inicial
        {
            get
            {
                return this.evranoPeriodo_Emissao.CALTARIX_Data_Inicial;
            }
        }

        public DateTime Data_Final
        {
            get
            {
                return this.evranoPeriodo_Emissao.CALTARIX_Data_Final;
            }
        }

        public clsVendedor Vendedor
        {
            get
            {
                return this.uscFiltro_Vendedor_Vendedor.Vendedor;
            }
        }

        public clsCliente Cliente
        {
            get
            {
                return this.uscFiltro_Cliente_Persistencia_Simples1.CALTARIX_Cliente;
            }
        }

        public uscManutencao_Visitas_Filtro()
        {            
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // The null check keeps a refresh click from throwing when nothing has subscribed
                // yet.
                if (this.CALTARIX_Atualizar_Grid != null)
                    this.CALTARIX_Atualizar_Grid(s, e);
            };
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
            {
                this.Limpar_Filtros();
            };
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // A connection is created only to fill the salesperson list, and it is closed once
            // Carregar returns.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            this.uscFiltro_Vendedor_Vendedor.Carregar(objConexao);
            objConexao.Fechar();
            Limpar_Filtros();
        }

        public void Limpar_Filtros()
        {
            // Both ends take the current time of day, so a call at 14:00 gives a period from 14:00
            // thirty days back to 14:00 today. This replaces the period set in
            // InitializeComponent, and the client filter is not touched here.
            this.evranoPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            this.evranoPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
            this.uscFiltro_Vendedor_Vendedor.Limpar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.evranoPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.uscFiltro_Cliente_Persistencia_Simples1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.uscFiltro_Vendedor_Vendedor = new BriveVan.Consultas.Filtros.uscFiltro_Vendedor();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl1);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(928, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1027, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(928, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1027, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.evranoPeriodo_Emissao);
            this.groupControl1.Location = new System.Drawing.Point(7, 9);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(213, 75);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Emissão";
            // 
            // evranoPeriodo_Emissao
            // 
            this.evranoPeriodo_Emissao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            this.evranoPeriodo_Emissao.Location = new System.Drawing.Point(4, 22);
            this.evranoPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Emissao.Name = "evranoPeriodo_Emissao";
            this.evranoPeriodo_Emissao.Size = new System.Drawing.Size(205, 43);
            this.evranoPeriodo_Emissao.TabIndex = 1;
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.uscFiltro_Cliente_Persistencia_Simples1);
            this.groupControl2.Controls.Add(this.uscFiltro_Vendedor_Vendedor);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Location = new System.Drawing.Point(224, 9);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(468, 75);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Demais Filtros";
            // 
            // uscFiltro_Cliente_Persistencia_Simples1
            // 
            this.uscFiltro_Cliente_Persistencia_Simples1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Cliente_Persistencia_Simples1.CALTARIX_Cliente = null;
            this.uscFiltro_Cliente_Persistencia_Simples1.Location = new System.Drawing.Point(62, 49);
            this.uscFiltro_Cliente_Persistencia_Simples1.Name = "uscFiltro_Cliente_Persistencia_Simples1";
            this.uscFiltro_Cliente_Persistencia_Simples1.Size = new System.Drawing.Size(401, 20);
            this.uscFiltro_Cliente_Persistencia_Simples1.TabIndex = 2;
            // 
            // uscFiltro_Vendedor_Vendedor
            // 
            this.uscFiltro_Vendedor_Vendedor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Vendedor_Vendedor.Location = new System.Drawing.Point(62, 24);
            this.uscFiltro_Vendedor_Vendedor.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Vendedor_Vendedor.Name = "uscFiltro_Vendedor_Vendedor";
            this.uscFiltro_Vendedor_Vendedor.Size = new System.Drawing.Size(401, 20);
            this.uscFiltro_Vendedor_Vendedor.TabIndex = 1;
            this.uscFiltro_Vendedor_Vendedor.Vendedor = null;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 52);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(37, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Cliente:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(50, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Vendedor:";
            // 
            // uscManutencao_Visitas_Filtro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Visitas_Filtro";
            this.Size = new System.Drawing.Size(1027, 186);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
