using System.Windows.Forms;

namespace BriveVan.Componentes
{
    partial class CALTARIXMenu_Navegacao_Filtro_Container
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se recursos gerenciados devem ser descartados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXMenu_Navegacao_Filtro_Container));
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
            this.simpleButton_Expandir_Filtros.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Expandir_Filtros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Expandir_Filtros.ImageOptions.SvgImage")));
            this.simpleButton_Expandir_Filtros.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Expandir_Filtros.Location = new System.Drawing.Point(3, 92);
            this.simpleButton_Expandir_Filtros.Name = "simpleButton_Expandir_Filtros";
            this.simpleButton_Expandir_Filtros.Size = new System.Drawing.Size(89, 28);
            this.simpleButton_Expandir_Filtros.TabIndex = 0;
            this.simpleButton_Expandir_Filtros.Text = "Mais Filtros";
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(3, 41);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(89, 49);
            this.simpleButton_Atualizar_Grid.TabIndex = 0;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // simpleButton_Limpar_Filtros
            // 
            this.simpleButton_Limpar_Filtros.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Limpar_Filtros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Limpar_Filtros.ImageOptions.SvgImage")));
            this.simpleButton_Limpar_Filtros.ImageOptions.SvgImageSize = new System.Drawing.Size(28, 28);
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
            // CALTARIXMenu_Navegacao_Filtro_Container
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Fundo_Geral);
            this.Name = "CALTARIXMenu_Navegacao_Filtro_Container";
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

        #endregion
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Expandir_Filtros;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_InternalControl;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl_Container;
        private DevExpress.XtraEditors.PanelControl panelControl_Fundo_Geral;
    }
}
