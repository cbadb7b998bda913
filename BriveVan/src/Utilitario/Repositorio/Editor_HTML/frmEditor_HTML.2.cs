/*
 * Hosts the repository's HTML editor in a ribbon form. Carregar fetches the file and puts its HTML
 * in the editor, and the editor's change event sets myEm_Edicao. Each save button calls Salvar,
 * which uploads the current HTML under the same name and path and clears the flag on success.
 * Every change to the flag is followed by Ajustar_Indicador_Visual_Edicao, so the title and button
 * states follow it. The close paths read the flag after Salvar to learn whether the upload worked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraLayout;

using BriveVan.Objetos.Repositorio;

using CALTARIX;
using CALTARIX.IO;
using CALTARIX.Resources;
using CALTARIX.Extensoes;
using CALTARIX.Windows;
using CALTARIX.Exceptions;

using BriveVan.Componentes.CALTARIXEditor_RTF_HTML;

using Util = BriveVan.Utilitario.Util;

namespace BriveVan.Utilitario.Repositorio.Editor_HTML
{
    /// <summary>
    /// Ribbon form that edits one HTML file from the repository; the title and save buttons follow
    /// the unsaved-changes flag.
    /// </summary>
    public class frmEditor_HTML : RibbonForm
    {
        /// <summary>
        /// Filled by Pegar_Arquivo in Carregar; only its Dado_HTML is read.
        /// </summary>
        private clsArquivo_Meta_Dados myArquivo_Meta_Dados;

        private RibbonControl ribbon;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXEditor_RTF_HTML.CALTARIXEditor_RTF_HTML caltarixEditor_RTF_HTML;
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private BarButtonItem barButtonItem_Salvar;
        private BarButtonItem barButtonItem_Salvar_Revisao;
        private BarButtonItem barButtonItem_Salvar_Fechar;
        private BarButtonItem barButtonItem_Fechar;
        private RibbonPageGroup ribbonPageGroup2;

        /// <summary>
        /// The one flag that every save and close path tests. It starts false, and no constructor
        /// step calls Ajustar_Indicador_Visual_Edicao, so the title and buttons keep their designer
        /// values until Carregar runs.
        /// </summary>
        private bool myEm_Edicao = false;
        private string myArquivo_Nome = string.Empty;
        /// <summary>
        /// Name and path are set only by a successful Carregar and are passed to the upload and
        /// shown in the title.
        /// </summary>
        private string myCaminho_Completo_Repositorio = string.Empty;

        private System.ComponentModel.IContainer components = null;

        #region "Construtor"

        public frmEditor_HTML()
        {
            InitializeComponent();

            // Plain save keeps the document in place with the same file name; only the revision
            // button passes Nao_Incrementar.
            barButtonItem_Salvar.ItemClick += (s, e) =>
            {
                Salvar(clsArquivo.eAcao_Arquivo_Duplicado.Incrementar);
            };

            // Close runs only when Salvar succeeded; Salvar reports the error and returns
            // without throwing, leaving myEm_Edicao set so the edits are kept.
            barButtonItem_Salvar_Fechar.ItemClick += (s, e) =>
            {
                Salvar(clsArquivo.eAcao_Arquivo_Duplicado.Incrementar);
                // If myEm_Edicao is still true, the upload failed, so the form stays open.
                if (!myEm_Edicao) Close();
            };

            // Asks first because this save creates a new revision of the document instead of
            // overwriting it.
            barButtonItem_Salvar_Revisao.ItemClick += (s, e) =>
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma alteração gerando uma nova revisão deste documento?") == DialogResult.No) return;

                Salvar(clsArquivo.eAcao_Arquivo_Duplicado.Nao_Incrementar);
            };

            // Prompts only when there are unsaved edits; answering No closes and discards them.
            barButtonItem_Fechar.ItemClick += (s, e) =>
            {
                if (myEm_Edicao)
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja salvar as alterações em " + myCaminho_Completo_Repositorio + myArquivo_Nome + "?") == DialogResult.No) Close();
                    else
                    {
                        Salvar(clsArquivo.eAcao_Arquivo_Duplicado.Incrementar);
                        // The same check as Salvar e Fechar: Yes closes only after a successful
                        // upload.
                        if (!myEm_Edicao) Close();
                    }
                }
                else Close();
            };

            Shown += FrmEditor_HTML_Shown;

            // Runs after InitializeComponent because it sets images on the buttons created there.
            Inicializar_Componentes();
        }

        /// <summary>
        /// The change handler is wired only after the form is shown, so loading HTML in Carregar
        /// before showing does not mark the document as edited.
        /// </summary>
        private void FrmEditor_HTML_Shown(object sender, EventArgs e)
        {
            caltarixEditor_RTF_HTML.CALTARIX_Alterou += (s, ee) =>
            {
                // Any edit after the form is shown sets the flag, even one that restores the
                // original text.
                myEm_Edicao = true;
                Ajustar_Indicador_Visual_Edicao();
            };
        }

        /// <summary>
        /// The edit flag is cleared only after a successful upload; on error it stays set so the
        /// user can retry.
        /// </summary>
        private void Salvar(clsArquivo.eAcao_Arquivo_Duplicado eAcao_Duplicacao)
        {
            // Pushes pending editor content into CALTARIX_HTML before it is read for the upload.
            caltarixEditor_RTF_HTML.CALTARIX_Alreraizar_Editor();

            // The upload returns an exception instead of throwing; null means the file was stored.
            var oExc = CALTARIX.IO.Repositorio.Upload_HTML_Nativo(myArquivo_Nome, caltarixEditor_RTF_HTML.CALTARIX_HTML, myCaminho_Completo_Repositorio, eAcao_Duplicacao);
            if (oExc != null)
            {
                Util.Erros.Processar_Erro(oExc);
                return;
            }

            myEm_Edicao = false;
            Ajustar_Indicador_Visual_Edicao();
        }

        private void Inicializar_Componentes()
        {
            WindowState = FormWindowState.Maximized;

            barButtonItem_Salvar.ImageOptions.Image = Icones_16.Salvar;
            barButtonItem_Salvar.ImageOptions.LargeImage = Icones_32.Salvar;

            barButtonItem_Salvar_Fechar.ImageOptions.Image = Icones_16.Salvar_e_Fechar;
            barButtonItem_Salvar_Fechar.ImageOptions.LargeImage = Icones_32.Salvar_e_Fechar;

            barButtonItem_Salvar_Revisao.ImageOptions.Image = Icones_16.Salvar_Como;
            barButtonItem_Salvar_Revisao.ImageOptions.LargeImage = Icones_32.Salvar_Como;

            barButtonItem_Fechar.ImageOptions.Image = Icones_16.Fechar;
            barButtonItem_Fechar.ImageOptions.LargeImage = Icones_32.Fechar;
        }

        /// <summary>
        /// Carregar o arquivo no editor
        /// </summary>
        /// <param name="sCaminho_Completo_Repositorio">Caminho na qual o arquivo está no repositorio</param>
        /// <param name="sArquivo_Completo">Arquivo que será carregado para podermos edita-lo</param>
        public Exception Carregar(string sCaminho_Completo_Repositorio, string sArquivo_Completo)
        {
            // On failure the previous file name and path are left unchanged and the error goes
            // back to the caller.
            Exception oExc = CALTARIX.IO.Repositorio.Pegar_Arquivo(sCaminho_Completo_Repositorio, sArquivo_Completo, out myArquivo_Meta_Dados);
            if (oExc != null) return oExc;

            // Cleared first, because the metadata check below may set it again.
            myEm_Edicao = false;

            myArquivo_Nome = sArquivo_Completo;
            myCaminho_Completo_Repositorio = sCaminho_Completo_Repositorio;

            // With no metadata there is nothing to show, so the editor starts marked as edited and
            // saving can create the file.
            if (myArquivo_Meta_Dados != null) caltarixEditor_RTF_HTML.CALTARIX_HTML = myArquivo_Meta_Dados.Dado_HTML;
            else myEm_Edicao = true;

            Ajustar_Indicador_Visual_Edicao();

            return null;
        }

        /// <summary>
        /// Keeps the title and save buttons matched to myEm_Edicao: a leading "*" and enabled save
        /// buttons mean unsaved edits.
        /// </summary>
        private void Ajustar_Indicador_Visual_Edicao()
        {
            if (myEm_Edicao)
            {
                // Path and name are joined as written, with no separator added. Example: with
                // unsaved edits to "a.html" in "docs/", the title reads "*docs/a.html".
                Text = "*" + myCaminho_Completo_Repositorio + myArquivo_Nome;

                barButtonItem_Salvar.Enabled = true;
                barButtonItem_Salvar_Fechar.Enabled = true;
                barButtonItem_Salvar_Revisao.Enabled = true;
            }
            else
            {
                Text = myCaminho_Completo_Repositorio + myArquivo_Nome;

                barButtonItem_Salvar.Enabled = false;
                barButtonItem_Salvar_Fechar.Enabled = false;
                barButtonItem_Salvar_Revisao.Enabled = false;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; it is disposed here before the
            // base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon, its two groups and the editor inside a layout control. The editor
        /// starts with HTML from the form's resources and with CALTARIX_Alterado set, but the
        /// change handler is not wired yet, so neither marks the form as edited. Items carry ids 1
        /// to 4 with MaxItemId 5, so a new bar item takes the next id and MaxItemId grows with it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditor_HTML));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Salvar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Salvar_Revisao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Salvar_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixEditor_RTF_HTML = new BriveVan.Componentes.CALTARIXEditor_RTF_HTML.CALTARIXEditor_RTF_HTML();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.barButtonItem_Salvar,
            this.barButtonItem_Salvar_Revisao,
            this.barButtonItem_Salvar_Fechar,
            this.barButtonItem_Fechar});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 5;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.Size = new System.Drawing.Size(1104, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Salvar
            // 
            this.barButtonItem_Salvar.Caption = "Salvar";
            this.barButtonItem_Salvar.Id = 1;
            this.barButtonItem_Salvar.Name = "barButtonItem_Salvar";
            // 
            // barButtonItem_Salvar_Revisao
            // 
            this.barButtonItem_Salvar_Revisao.Caption = "Salvar como Revisão";
            this.barButtonItem_Salvar_Revisao.Id = 2;
            this.barButtonItem_Salvar_Revisao.Name = "barButtonItem_Salvar_Revisao";
            // 
            // barButtonItem_Salvar_Fechar
            // 
            this.barButtonItem_Salvar_Fechar.Caption = "Salvar e Fechar";
            this.barButtonItem_Salvar_Fechar.Id = 3;
            this.barButtonItem_Salvar_Fechar.Name = "barButtonItem_Salvar_Fechar";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "&Fechar";
            this.barButtonItem_Fechar.Id = 4;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar_Fechar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Salvar_Revisao);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 721);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1104, 24);
            // 
            // caltarixEditor_RTF_HTML
            // 
            this.caltarixEditor_RTF_HTML.CALTARIX_Alterado = true;
            this.caltarixEditor_RTF_HTML.CALTARIX_HTML = resources.GetString("caltarixEditor_RTF_HTML.CALTARIX_HTML");
            this.caltarixEditor_RTF_HTML.CALTARIX_Texto = "";
            this.caltarixEditor_RTF_HTML.Location = new System.Drawing.Point(5, 5);
            this.caltarixEditor_RTF_HTML.Name = "caltarixEditor_RTF_HTML";
            this.caltarixEditor_RTF_HTML.Size = new System.Drawing.Size(1094, 553);
            this.caltarixEditor_RTF_HTML.TabIndex = 2;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.caltarixEditor_RTF_HTML);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 158);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1104, 563);
            this.layoutControl_Principal.TabIndex = 3;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(1104, 563);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixEditor_RTF_HTML;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1098, 557);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // frmEditor_HTML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1104, 745);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmEditor_HTML";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "frmEditor_HTML";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
