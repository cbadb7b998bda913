using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;

namespace BriveVan.Cadastros.Qualidade
{
   partial class frmCad_Causas_Defeito : DevExpress.XtraBars.Ribbon.RibbonForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCad_Causas_Defeito));
            this.ribbon_Cadastro = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.RibbonPage_Geral = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Defeito = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.evranoCadastro1 = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.evranoBuscaSimples_Cadastro = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Cadastro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Defeito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Cadastro
            // 
            this.ribbon_Cadastro.ApplicationIcon = BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Cadastro.ExpandCollapseItem.Id = 0;
            this.ribbon_Cadastro.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Cadastro.ExpandCollapseItem});
            resources.ApplyResources(this.ribbon_Cadastro, "ribbon_Cadastro");
            this.ribbon_Cadastro.MaxItemId = 2;
            this.ribbon_Cadastro.Name = "ribbon_Cadastro";
            this.ribbon_Cadastro.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonStatusBar
            // 
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Cadastro;
            // 
            // RibbonPage_Geral
            // 
            this.RibbonPage_Geral.Name = "RibbonPage_Geral";
            resources.ApplyResources(this.RibbonPage_Geral, "RibbonPage_Geral");
            // 
            // evranoPainelInfo1
            // 
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.evranoPainelInfo1, "evranoPainelInfo1");
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Cadastro utilizado nos registros de RQD da Qualidade visando identificar a causa " +
    "do defeito apontado. Essa informação pode ser utilizada posteriomente em apura" +
    "ções estatísticas.";
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.memoEdit_Observacoes);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.textEdit_Defeito);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.textEdit_Codigo);
            this.panelControl1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.CausesValidation = false;
            resources.ApplyResources(this.memoEdit_Observacoes, "memoEdit_Observacoes");
            this.memoEdit_Observacoes.MenuManager = this.ribbon_Cadastro;
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Properties.ReadOnly = true;
            this.memoEdit_Observacoes.Tag = "#V#";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // textEdit_Defeito
            // 
            this.textEdit_Defeito.CausesValidation = false;
            resources.ApplyResources(this.textEdit_Defeito, "textEdit_Defeito");
            this.textEdit_Defeito.Name = "textEdit_Defeito";
            this.textEdit_Defeito.Properties.ReadOnly = true;
            this.textEdit_Defeito.Tag = "#V#";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // textEdit_Codigo
            // 
            resources.ApplyResources(this.textEdit_Codigo, "textEdit_Codigo");
            this.textEdit_Codigo.MenuManager = this.ribbon_Cadastro;
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.MaxLength = 4;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // evranoCadastro1
            // 
            this.evranoCadastro1.Chave = "";
            this.evranoCadastro1.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Carregando;
            this.evranoCadastro1.Permitir_Alterar_Codigo = true;
            this.evranoCadastro1.RibbonControl_Controlado = this.ribbon_Cadastro;
            this.evranoCadastro1.Tamanho_Codigo = 4;
            this.evranoCadastro1.TextEdit_Codigo = this.textEdit_Codigo;
            // 
            // evranoBuscaSimples_Cadastro
            // 
            this.evranoBuscaSimples_Cadastro.CALTARIX_Campo_Chave = "cadef_codigo";
            this.evranoBuscaSimples_Cadastro.CALTARIX_Campo_Filtrado = "cadef_descricao";
            this.evranoBuscaSimples_Cadastro.CALTARIX_Campo_Ordenacao = "";
            this.evranoBuscaSimples_Cadastro.CALTARIX_Complemento_WHERE = "";
            this.evranoBuscaSimples_Cadastro.CALTARIX_Tabela = "EVRANO_Causas_Defeito";
            this.evranoBuscaSimples_Cadastro.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Primeiro_Campo;
            this.evranoBuscaSimples_Cadastro.CALTARIX_Titulo_Cadastro = "Causas de Defeito";
            // 
            // frmCad_Causas_Defeito
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.evranoPainelInfo1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Cadastro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.Name = "frmCad_Causas_Defeito";
            this.Ribbon = this.ribbon_Cadastro;
            this.StatusBar = this.ribbonStatusBar;
            this.Load += new System.EventHandler(this.frmCad_Causas_Defeito_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Cadastro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Defeito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

      }

      #endregion

      private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Cadastro;
      private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
      private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
      private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage_Geral;
      private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
      private DevExpress.XtraEditors.PanelControl panelControl1;
      private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
      private DevExpress.XtraEditors.LabelControl labelControl3;
      private DevExpress.XtraEditors.TextEdit textEdit_Defeito;
      private DevExpress.XtraEditors.LabelControl labelControl2;
      private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
      private DevExpress.XtraEditors.LabelControl labelControl1;
      private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro1;
      private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Cadastro;
   }
}
