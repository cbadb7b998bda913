namespace BriveVan._Componentes
{
    using BriveVan.Componentes.Extensoes;
    using CALTARIX.Resources.Idiomas;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    [Designer(typeof(MyInnerControlDesigner))]
    public class uscMenu_Navegacao_Filtro_Container : System.Windows.Forms.UserControl
    {
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;
        public event EventHandler<EventArgs> CALTARIX_Limpar_Filtros;

        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Expandir_Filtros;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_InternalControl;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl_Container;
        private DevExpress.XtraEditors.PanelControl panelControl_Fundo_Geral;

        private System.ComponentModel.IContainer components = null;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PanelControl InternalPanel
        {
            get
            {
                return panelControl_InternalControl;
            }
            set
            {
                panelControl_InternalControl = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XtraScrollableControl InternalPanel_xtraScrollableControl
        {
            get
            {
                return xtraScrollableControl_Container;
            }
            set
            {
                xtraScrollableControl_Container = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PanelControl InternalPanel_panelControl_Fundo
        {
            get
            {
                return panelControl_Fundo_Geral;
            }
            set
            {
                panelControl_Fundo_Geral = value;
            }
        }

        public uscMenu_Navegacao_Filtro_Container()
        {
            InitializeComponent();
        }

        private void uscMenu_Navegacao_Filtro_Container_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();

            this.Resize += (s, ee) =>
            {
                Atualizar_Tamanho_Painel();
            };

            this.panelControl_InternalControl.Resize += (s, ee) =>
            {
                Atualizar_Tamanho_Painel();
            };

            this.DockChanged += (s, ee) =>
            {
                Atualizar_Tamanho_Painel();
            };
        }

        private void Atualizar_Tamanho_Painel()
        {
            this.xtraScrollableControl_Container.BringToFront();
            this.panelControl_Botoes.SendToBack();
            this.xtraScrollableControl_Container.AutoScrollPosition = new Point(0, 0);

            this.panelControl_InternalControl.Top = 0;
            this.panelControl_InternalControl.Left = 0;

            if (this.panelControl_InternalControl.Height < this.xtraScrollableControl_Container.Height)
                this.panelControl_InternalControl.Height = this.xtraScrollableControl_Container.Height;

            if (this.panelControl_InternalControl.Height > this.xtraScrollableControl_Container.Height)
                this.panelControl_InternalControl.Width = Pegar_Width_XtraScroll_Sem_Scroll();
            else
                this.panelControl_InternalControl.Width = this.xtraScrollableControl_Container.Width;

            this.panelControl_InternalControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            this.xtraScrollableControl_Container.Refresh();

            this.simpleButton_Expandir_Filtros.Visible = this.xtraScrollableControl_Container.VerticalScroll.Visible;
        }

        private int Pegar_Width_XtraScroll_Sem_Scroll()
        {
            int z = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;

            if (this.xtraScrollableControl_Container.Width - z >= 0)
                return this.xtraScrollableControl_Container.Width - z;

            return 0;
        }

        private void Inicializar_Componentes()
        {
            this.simpleButton_Limpar_Filtros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Limpar_Filtros.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Limpar_Filtros, ImageLocation.MiddleCenter, ImageAlignToText.LeftCenter);
            this.simpleButton_Limpar_Filtros.Size = new Size(89, 36);
            this.simpleButton_Limpar_Filtros.Location = new Point(this.panelControl_Botoes.Width - this.simpleButton_Limpar_Filtros.Size.Width - 3, 3);
            this.simpleButton_Limpar_Filtros.TabStop = false;
            this.simpleButton_Limpar_Filtros.Text = Compartilhado.RES_LBL_00016;
            this.simpleButton_Limpar_Filtros.SuperTip.CALTARIX_Criar_SuperToolTip(Compartilhado.RES_LBL_00016, CALTARIX.Resources.Icones_16.Tela_Cheia_2, Compartilhado.RES_LBL_00015);
            simpleButton_Limpar_Filtros.Click += (ss, ee) =>
            {
                this.CALTARIX_Limpar_Filtros?.Invoke(ss, ee);
            };

            this.simpleButton_Atualizar_Grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Atualizar_Grid.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Atualizar, ImageLocation.MiddleCenter, ImageAlignToText.LeftCenter);
            this.simpleButton_Atualizar_Grid.Size = new Size(89, 49);
            this.simpleButton_Atualizar_Grid.Location = new Point(this.panelControl_Botoes.Width - this.simpleButton_Atualizar_Grid.Size.Width - 3, 41);
            this.simpleButton_Atualizar_Grid.TabStop = false;
            this.simpleButton_Atualizar_Grid.Text = Compartilhado.RES_LBL_00006;
            this.simpleButton_Atualizar_Grid.SuperTip.CALTARIX_Criar_SuperToolTip(Compartilhado.RES_LBL_00006, CALTARIX.Resources.Icones_16.Tela_Cheia_2, Compartilhado.RES_LBL_00019);
            simpleButton_Atualizar_Grid.Click += (ss, ee) =>
            {
                this.CALTARIX_Atualizar_Grid?.Invoke(ss, ee);
            };

            this.simpleButton_Expandir_Filtros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Expandir_Filtros.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Expandir_Filtros.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.simpleButton_Expandir_Filtros.ImageLocation = ImageLocation.MiddleCenter;
            this.simpleButton_Expandir_Filtros.Image = CALTARIX.Resources.Icones_16.Tela_Cheia_2;
            this.simpleButton_Expandir_Filtros.Size = new Size(89, 28);
            this.simpleButton_Expandir_Filtros.Location = new Point(this.panelControl_Botoes.Width - this.simpleButton_Expandir_Filtros.Size.Width - 3, 92);
            this.simpleButton_Expandir_Filtros.TabStop = false;
            this.simpleButton_Expandir_Filtros.Text = Compartilhado.RES_LBL_00014;
            this.simpleButton_Expandir_Filtros.SuperTip.CALTARIX_Criar_SuperToolTip(Compartilhado.RES_LBL_00014, CALTARIX.Resources.Icones_16.Tela_Cheia_2, Compartilhado.RES_LBL_00013);
            this.simpleButton_Expandir_Filtros.Click += (object sender, EventArgs e) =>
            {
                int z = panelControl_InternalControl.Height;
                XtraForm objForm = new XtraForm();
                objForm.Controls.Add(xtraScrollableControl_Container);
                objForm.Text = Compartilhado.RES_LBL_00014;
                objForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                objForm.Resize += (ss, ee) =>
                {
                    PanelControl panelControl_InternalControl = (PanelControl)((XtraForm)ss).Controls.Find("InternalPanel", true)[0];

                    if (panelControl_InternalControl != null)
                    {
                        ((XtraScrollableControl)objForm.Controls[0]).BringToFront();
                        panelControl_InternalControl.Top = 0;
                        panelControl_InternalControl.Left = 0;
                        panelControl_InternalControl.Width = Pegar_Width_XtraScroll_Sem_Scroll();
                        panelControl_InternalControl.Height = this.xtraScrollableControl_Container.Height;

                        ((XtraScrollableControl)objForm.Controls[0]).Refresh();
                    }

                };
                objForm.ShowDialog();
                panelControl_Fundo_Geral.Controls.Add(xtraScrollableControl_Container);
                panelControl_InternalControl.Height = z;
                Atualizar_Tamanho_Painel();
            };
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
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Expandir_Filtros = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar_Filtros = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_InternalControl = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollableControl_Container = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panelControl_Fundo_Geral = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_InternalControl)).BeginInit();
            this.xtraScrollableControl_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fundo_Geral)).BeginInit();
            this.panelControl_Fundo_Geral.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Expandir_Filtros);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Limpar_Filtros);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl_Botoes.Location = new System.Drawing.Point(659, 2);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(95, 122);
            this.panelControl_Botoes.TabIndex = 2;
            // 
            // simpleButton_Expandir_Filtros
            // 
            this.simpleButton_Expandir_Filtros.Location = new System.Drawing.Point(3, 92);
            this.simpleButton_Expandir_Filtros.Name = "simpleButton_Expandir_Filtros";
            this.simpleButton_Expandir_Filtros.Size = new System.Drawing.Size(89, 28);
            this.simpleButton_Expandir_Filtros.TabIndex = 0;
            this.simpleButton_Expandir_Filtros.Text = "Expandir Filtros";
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(3, 41);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(89, 49);
            this.simpleButton_Atualizar_Grid.TabIndex = 0;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // simpleButton_Limpar_Filtros
            // 
            this.simpleButton_Limpar_Filtros.Location = new System.Drawing.Point(3, 3);
            this.simpleButton_Limpar_Filtros.Name = "simpleButton_Limpar_Filtros";
            this.simpleButton_Limpar_Filtros.Size = new System.Drawing.Size(89, 36);
            this.simpleButton_Limpar_Filtros.TabIndex = 0;
            this.simpleButton_Limpar_Filtros.Text = "Limpar Filtros";
            // 
            // panelControl_InternalControl
            // 
            this.panelControl_InternalControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_InternalControl.Location = new System.Drawing.Point(159, 34);
            this.panelControl_InternalControl.Name = "panelControl_InternalControl";
            this.panelControl_InternalControl.Size = new System.Drawing.Size(390, 69);
            this.panelControl_InternalControl.TabIndex = 3;
            // 
            // xtraScrollableControl_Container
            // 
            this.xtraScrollableControl_Container.Controls.Add(this.panelControl_InternalControl);
            this.xtraScrollableControl_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl_Container.Location = new System.Drawing.Point(2, 2);
            this.xtraScrollableControl_Container.Name = "xtraScrollableControl_Container";
            this.xtraScrollableControl_Container.ScrollBarSmallChange = 3;
            this.xtraScrollableControl_Container.Size = new System.Drawing.Size(657, 122);
            this.xtraScrollableControl_Container.TabIndex = 5;
            // 
            // panelControl_Fundo_Geral
            // 
            this.panelControl_Fundo_Geral.Controls.Add(this.xtraScrollableControl_Container);
            this.panelControl_Fundo_Geral.Controls.Add(this.panelControl_Botoes);
            this.panelControl_Fundo_Geral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Fundo_Geral.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Fundo_Geral.Name = "panelControl_Fundo_Geral";
            this.panelControl_Fundo_Geral.Size = new System.Drawing.Size(756, 126);
            this.panelControl_Fundo_Geral.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Fundo_Geral);
            this.Name = "uscMenu_Navegacao_Filtro_Container";
            this.Size = new System.Drawing.Size(756, 126);
            this.Load += new System.EventHandler(this.uscMenu_Navegacao_Filtro_Container_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_InternalControl)).EndInit();
            this.xtraScrollableControl_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fundo_Geral)).EndInit();
            this.panelControl_Fundo_Geral.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    public class MyInnerControlDesigner : ControlDesigner
    {
        public override void Initialize(System.ComponentModel.IComponent c)
        {
            base.Initialize(c);

            uscMenu_Navegacao_Filtro_Container myControl = (uscMenu_Navegacao_Filtro_Container)c;
            EnableDesignMode(myControl.InternalPanel, "InternalPanel");
            EnableDesignMode(myControl.InternalPanel_panelControl_Fundo, "InternalPanel_panelControl_Fundo");
            EnableDesignMode(myControl.InternalPanel_xtraScrollableControl, "InternalPanel_xtraScrollableControl");
        }
    }
}
