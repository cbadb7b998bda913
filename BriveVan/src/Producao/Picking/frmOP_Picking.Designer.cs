using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
namespace BriveVan.Producao.Picking
{
    partial class frmOP_Picking
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOP_Picking));
            this.panelControl_Top = new PanelControl();
            this.panelControl_Detalhes = new PanelControl();
            this.simpleButton_Etiquetas = new SimpleButton();
            this.simpleButton_Limpar = new SimpleButton();
            this.panelControl_Botoes = new PanelControl();
            this.simpleButton_Fechar = new SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Identificacao = new TextEdit();
            this.panelControl_Main = new PanelControl();
            ((ISupportInitialize)(this.panelControl_Top)).BeginInit();
            this.panelControl_Top.SuspendLayout();
            ((ISupportInitialize)(this.panelControl_Detalhes)).BeginInit();
            ((ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.textEdit_Identificacao.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControl_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Top
            // 
            this.panelControl_Top.Controls.Add(this.panelControl_Detalhes);
            this.panelControl_Top.Controls.Add(this.simpleButton_Etiquetas);
            this.panelControl_Top.Controls.Add(this.simpleButton_Limpar);
            this.panelControl_Top.Controls.Add(this.panelControl_Botoes);
            this.panelControl_Top.Controls.Add(this.groupControl1);
            this.panelControl_Top.Dock = DockStyle.Top;
            this.panelControl_Top.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Top.Name = "panelControl_Top";
            this.panelControl_Top.Size = new System.Drawing.Size(923, 88);
            this.panelControl_Top.TabIndex = 0;
            // 
            // panelControl_Detalhes
            // 
            this.panelControl_Detalhes.BorderStyle = BorderStyles.NoBorder;
            this.panelControl_Detalhes.Dock = DockStyle.Fill;
            this.panelControl_Detalhes.Location = new System.Drawing.Point(405, 2);
            this.panelControl_Detalhes.Name = "panelControl_Detalhes";
            this.panelControl_Detalhes.Size = new System.Drawing.Size(427, 84);
            this.panelControl_Detalhes.TabIndex = 1;
            // 
            // simpleButton_Etiquetas
            // 
            this.simpleButton_Etiquetas.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Etiquetas.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.simpleButton_Etiquetas.Dock = DockStyle.Left;
            this.simpleButton_Etiquetas.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            this.simpleButton_Etiquetas.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Etiquetas.ImageOptions.SvgImage");
            this.simpleButton_Etiquetas.Location = new System.Drawing.Point(320, 2);
            this.simpleButton_Etiquetas.Name = "simpleButton_Etiquetas";
            this.simpleButton_Etiquetas.Size = new System.Drawing.Size(85, 84);
            this.simpleButton_Etiquetas.TabIndex = 4;
            this.simpleButton_Etiquetas.Text = "Gerar\r\nEtiquetas";
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Limpar.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.simpleButton_Limpar.Dock = DockStyle.Left;
            this.simpleButton_Limpar.Enabled = false;
            this.simpleButton_Limpar.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            this.simpleButton_Limpar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Limpar.ImageOptions.SvgImage");
            this.simpleButton_Limpar.Location = new System.Drawing.Point(235, 2);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(85, 84);
            this.simpleButton_Limpar.TabIndex = 3;
            this.simpleButton_Limpar.Text = "Novo Lançamento";
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Botoes.Dock = DockStyle.Right;
            this.panelControl_Botoes.Location = new System.Drawing.Point(832, 2);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(89, 84);
            this.panelControl_Botoes.TabIndex = 2;
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Dock = DockStyle.Fill;
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = (SvgImage)resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage");
            this.simpleButton_Fechar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(89, 84);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point,((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.HAlignment = HorzAlignment.Center;
            this.groupControl1.Controls.Add(this.textEdit_Identificacao);
            this.groupControl1.Dock = DockStyle.Left;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(233, 84);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Identificação";
            // 
            // textEdit_Identificacao
            // 
            this.textEdit_Identificacao.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textEdit_Identificacao.EditValue = "";
            this.textEdit_Identificacao.Location = new System.Drawing.Point(10, 29);
            this.textEdit_Identificacao.Name = "textEdit_Identificacao";
            this.textEdit_Identificacao.Properties.Appearance.Font = new System.Drawing.Font("C39HrP24DhTt", 27.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
            this.textEdit_Identificacao.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Identificacao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Identificacao.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.textEdit_Identificacao.Size = new System.Drawing.Size(214, 44);
            this.textEdit_Identificacao.TabIndex = 0;
            // 
            // panelControl_Main
            // 
            this.panelControl_Main.Dock = DockStyle.Fill;
            this.panelControl_Main.Location = new System.Drawing.Point(0, 88);
            this.panelControl_Main.Name = "panelControl_Main";
            this.panelControl_Main.Size = new System.Drawing.Size(923, 373);
            this.panelControl_Main.TabIndex = 1;
            // 
            // frmOP_Picking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(923, 461);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl_Main);
            this.Controls.Add(this.panelControl_Top);
            this.IconOptions.ShowIcon = false;
            this.Name = "frmOP_Picking";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Alocação de Materiais (Picking)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((ISupportInitialize)(this.panelControl_Top)).EndInit();
            this.panelControl_Top.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl_Detalhes)).EndInit();
            ((ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.textEdit_Identificacao.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControl_Main)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private PanelControl panelControl_Top;
        private GroupControl groupControl1;
        private TextEdit textEdit_Identificacao;
        private PanelControl panelControl_Detalhes;
        private PanelControl panelControl_Botoes;
        private SimpleButton simpleButton_Fechar;
        private PanelControl panelControl_Main;
        private SimpleButton simpleButton_Limpar;
        private SimpleButton simpleButton_Etiquetas;
    }
}
