/*
 * Header strip for the panel: a large fixed title filling the space, an info line docked at the
 * bottom, and a narrow spacer panel on the left. At startup the info line is rewritten with the
 * system title, the build and the key hints.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Global;

namespace BriveVan.Producao.Painel_OS_Interna
{
    public class uscPainel_Topo : UserControl
    {
        private IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Info;
        private PanelControl panelControl1;

        public uscPainel_Topo()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            // Replaces the designer text, which holds only the key hints, with the system title
            // and build in front of those hints.
            labelControl_Info.Text = GlobalUtil.Titulo_Sistema + " - " + GlobalUtil.Compilacao + " | F2 - Configurações | F12 - Sair";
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Info = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Consolas", 44.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(27, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(657, 130);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "MANUTENÇÃO";
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.Appearance.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Info.Appearance.Options.UseFont = true;
            this.labelControl_Info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_Info.Location = new System.Drawing.Point(27, 130);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.Size = new System.Drawing.Size(657, 20);
            this.labelControl_Info.TabIndex = 1;
            this.labelControl_Info.Text = "F2 - Configurações | F12 - Sair";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(27, 150);
            this.panelControl1.TabIndex = 2;
            // 
            // uscPainel_Topo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl_Info);
            this.Controls.Add(this.panelControl1);
            this.Name = "uscPainel_Topo";
            this.Size = new System.Drawing.Size(684, 150);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
