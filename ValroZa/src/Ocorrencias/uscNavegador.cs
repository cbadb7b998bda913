/*
 * Hosts a tabbed area whose fixed first tab holds the task list and whose other, closable tabs
 * each hold one uscCALTARIX_Tarefa editor. Requests from the list flow into Nova_Tarefa or
 * Detalhar_Tarefa, which build an editor and place it in a tab. The editor's close event routes
 * back through Destruir_TabPage, and the list is refreshed when tasks are closed or changed.
 * Detalhar_Tarefa uses Pegar_Aba_Tarefa to reuse a tab already showing the same task ID instead of
 * adding a second one.
 */
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValroZa.Ocorrencias
{
    public partial class uscNavegador : UserControl
    {
        private IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Main;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Ocorrencias;
        /// <summary>
        /// Shared by every editor handler below so each can call Atualizar on it; it is placed in
        /// the fixed tab by Inicializar_Componentes.
        /// </summary>
        private uscCALTARIX_Lista_Tarefas myOcorrencias_CALTARIX = new uscCALTARIX_Lista_Tarefas();
        public uscNavegador()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because xtraTabPage_Ocorrencias is only created
            // there.
            Inicializar_Componentes();

            xtraTabControl_Main.CloseButtonClick += new EventHandler(This_CloseButtonClick);
            myOcorrencias_CALTARIX.CALTARIX_Nova_Tarefa += (s, e) => { Nova_Tarefa(null, e.ID_Contrato); };
            myOcorrencias_CALTARIX.CALTARIX_Detalhar_Tarefa += (s, e) => {
                // Only the ID is set on a fresh object; Detalhar_Tarefa uses it to look for an
                // open tab and then has the editor call Carregar.
                clsCALTARIX_Admin_Ocorrencia tarefa = new clsCALTARIX_Admin_Ocorrencia(null);
                tarefa.ID = e.ID_Tarefa;
                Detalhar_Tarefa(tarefa);
            };
        }


        // EVENTOS

        private void Nova_Tarefa(clsCALTARIX_Admin_Ocorrencia tarefa_base = null, string sID_Contrato = "")
        {
            // Each call adds a new tab titled Nova Tarefa, even when one is already open.
            uscCALTARIX_Tarefa myUscTarefa = new uscCALTARIX_Tarefa();
            myUscTarefa.Novo();
            myUscTarefa.CALTARIX_Fechar += (object _, uscCALTARIX_Tarefa.Fechar_EventArgs evtArgs) =>
            {
                Destruir_TabPage(evtArgs.TabPage);
                myOcorrencias_CALTARIX.Atualizar();

                // Fechar_e_Manter reopens the closed task in a detail tab. Fechar_e_Novo does that
                // and also opens another new tab prefilled from it, so two tabs appear. Any other
                // closing type only removes the tab and refreshes the list.
                if (evtArgs.Tipo_Fechamento == uscCALTARIX_Tarefa.Fechar_EventArgs.eTpFechamento.Fechar_e_Manter)
                {
                    Detalhar_Tarefa(evtArgs.CALTARIX_Tarefa);
                }
                else if (evtArgs.Tipo_Fechamento == uscCALTARIX_Tarefa.Fechar_EventArgs.eTpFechamento.Fechar_e_Novo)
                {
                    Detalhar_Tarefa(evtArgs.CALTARIX_Tarefa);
                    Nova_Tarefa(evtArgs.CALTARIX_Tarefa);
                }


            };
            XtraTabPage myTab = Nova_Aba("Nova Tarefa", myUscTarefa);

            // Prefill runs after the tab exists. A non-null tarefa_base takes precedence over
            // sID_Contrato, and with neither (the empty-string default) the form stays blank.
            if (tarefa_base != null)
            {
                myUscTarefa.Pre_Preencher(tarefa_base);
            }
            else if (sID_Contrato != "")
            {
                myUscTarefa.Pre_Preencher_Contrato(sID_Contrato);
            }

        }

        private void Detalhar_Tarefa(clsCALTARIX_Admin_Ocorrencia tarefa)
        {
            uscCALTARIX_Tarefa myUscTarefa = new uscCALTARIX_Tarefa();
            myUscTarefa.CALTARIX_Tarefa = tarefa;
            myUscTarefa.CALTARIX_Fechar += (object _, uscCALTARIX_Tarefa.Fechar_EventArgs evtArgs) =>
            {
                Destruir_TabPage(evtArgs.TabPage);
            };
            // Detail editors refresh the list on every change, while new-task editors refresh it
            // only on close.
            myUscTarefa.CALTARIX_Tarefa_Alterada += (object _, EventArgs evtArgs) =>
            {
                myOcorrencias_CALTARIX.Atualizar();
            };


            // If a tab already shows this ID, its old controls are disposed and the new editor
            // takes their place; otherwise a tab titled with the ID is added.
            XtraTabPage myTab = Pegar_Aba_Tarefa(tarefa.ID);
            if (myTab != null)
            {
                Descartar_Controles(myTab);
                myUscTarefa.Dock = DockStyle.Fill;
                myTab.Controls.Add(myUscTarefa);
                xtraTabControl_Main.SelectedTabPage = myTab;
            }
            else
            {
                XtraTabPage myTab_Novo = Nova_Aba("Tarefa ID: " + tarefa.ID, myUscTarefa);
            }
            // Runs in both branches, after the editor is already inside a tab.
            myUscTarefa.Carregar();
        }

        /// <summary>
        /// Looks only at the first uscCALTARIX_Tarefa in each page. Pages without one, like the
        /// list tab, and editors whose task is null are skipped; returns null when nothing matches.
        /// </summary>
        private XtraTabPage Pegar_Aba_Tarefa(string sID_Tarefa)
        {
            foreach (XtraTabPage xtraTab in xtraTabControl_Main.TabPages)
            {
                uscCALTARIX_Tarefa myUscTarefa = xtraTab.Controls.OfType<uscCALTARIX_Tarefa>().FirstOrDefault();
                if (myUscTarefa != null)
                {
                    if (myUscTarefa.CALTARIX_Tarefa != null)
                    {
                        if (myUscTarefa.CALTARIX_Tarefa.ID == sID_Tarefa)
                        {
                            return xtraTab;
                        }
                    }
                }
            }
            return null;
        }


        private void This_CloseButtonClick(object sender, EventArgs e)
        {
            // Only close events carrying a ClosePageButtonEventArgs with a page act; the list tab
            // has its close button disabled.
            if (e is DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs args && args.Page is XtraTabPage page)
                Destruir_TabPage(page);
        }


        // FORM

        private void Inicializar_Componentes()
        {
            myOcorrencias_CALTARIX.Dock = DockStyle.Fill;
            xtraTabPage_Ocorrencias.Controls.Add(myOcorrencias_CALTARIX);
        }

        private XtraTabPage Nova_Aba(string sNome, Control controle)
        {
            XtraTabPage newXtraTab = new XtraTabPage();
            newXtraTab.Text = sNome;
            controle.Dock = DockStyle.Fill;
            newXtraTab.Controls.Add(controle);
            xtraTabControl_Main.TabPages.Add(newXtraTab);

            xtraTabControl_Main.SelectedTabPage = newXtraTab;

            return newXtraTab;
        }


        private void Destruir_TabPage(XtraTabPage page)
        {
            // DESTRÓI A ABA
            xtraTabControl_Main.TabPages.Remove(page);
            // After the removal, selects the last remaining tab; the count check avoids indexing
            // an empty collection.
            if (xtraTabControl_Main.TabPages.Count > 0)
            {
                xtraTabControl_Main.SelectedTabPage = xtraTabControl_Main.TabPages[xtraTabControl_Main.TabPages.Count - 1];
            }
            Descartar_Controles(page);
            page.Dispose();
            GC.Collect();
        }

        private void Descartar_Controles(XtraTabPage page)
        {
            Control[] controles = new Control[page.Controls.Count];
            page.Controls.CopyTo(controles, 0); // evita erro de coleção modificada
            // Controls are detached before being disposed, and the page itself is left to the
            // caller, which is why Detalhar_Tarefa can reuse it.
            page.Controls.Clear();

            // DESTROI PELO DISPOSE
            foreach (Control controle in controles)
            {
                controle.Dispose();
            }
        }

        /// <summary>
        /// Releases only the designer's components container; child controls, including open tabs,
        /// are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNavegador));
            this.xtraTabControl_Main = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Ocorrencias = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).BeginInit();
            this.xtraTabControl_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl_Main
            // 
            this.xtraTabControl_Main.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.xtraTabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Main.Name = "xtraTabControl_Main";
            this.xtraTabControl_Main.SelectedTabPage = this.xtraTabPage_Ocorrencias;
            this.xtraTabControl_Main.Size = new System.Drawing.Size(960, 548);
            this.xtraTabControl_Main.TabIndex = 0;
            this.xtraTabControl_Main.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Ocorrencias});
            // 
            // xtraTabPage_Ocorrencias
            // 
            this.xtraTabPage_Ocorrencias.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Ocorrencias.ImageOptions.SvgImage")));
            this.xtraTabPage_Ocorrencias.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Ocorrencias.Name = "xtraTabPage_Ocorrencias";
            this.xtraTabPage_Ocorrencias.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabPage_Ocorrencias.Size = new System.Drawing.Size(958, 520);
            this.xtraTabPage_Ocorrencias.Text = "Ocorrências";
            // 
            // uscNavegador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Main);
            this.Name = "uscNavegador";
            this.Size = new System.Drawing.Size(960, 548);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Main)).EndInit();
            this.xtraTabControl_Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
