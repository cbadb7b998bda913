/*
 * Form for maintaining repositories, where a navigation menu hosts two pages: the repository pool
 * listing and the resource mappings. Choosing a page reloads it through Carregar and shows the
 * confirmation button only on the mappings page, and the save action only does something while
 * that page is selected. The constructor wires the selection handler before building the menu, so
 * a selection event raised during setup already reaches the handler.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan._Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Utilitario.Repositorio.Manutencao
{
    public class frmManutencao_Repositorios : XtraForm
    {
        private uscMenu_Navegacao uscMenu_Navegacao_Repositorio;
        /// <summary>
        /// Both pages are created once with the form and reused. Each selection calls Carregar
        /// again, so a page is reloaded every time it is opened.
        /// </summary>
        private uscRepositorio_Listagem myRepositorio_Listagem = new uscRepositorio_Listagem();
        private uscRepositorio_Mapeamentos myRepositorio_Mapeamentos = new uscRepositorio_Mapeamentos();
        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Repositorios()
        {
            this.InitializeComponent();
            this.uscMenu_Navegacao_Repositorio.CALTARIX_Selecionar += new System.EventHandler<BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs>(this.UscMenu_Navegacao_Repositorio_CALTARIX_Selecionar);
            this.Inicializar_Componentes();
        }

        private void UscMenu_Navegacao_Repositorio_CALTARIX_Selecionar(object sender, BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscRepositorio_Listagem)
            {
                this.CALTARIX_Pegar_Botao_Confirmacao().Visible = false;
                ((uscRepositorio_Listagem)e.Controle).Carregar();
            }
            else if (e.Controle is uscRepositorio_Mapeamentos)
            {
                this.CALTARIX_Pegar_Botao_Confirmacao().Visible = true;
                ((uscRepositorio_Mapeamentos)e.Controle).Carregar();
            }
        }

        private void Inicializar_Componentes()
        {
            // Binds the form's confirmation button to Salvar with the save image. The selection
            // handler later shows or hides it depending on the page.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, new System.Action(this.Salvar));
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_48.Repositorio_Projeto);

            this.uscMenu_Navegacao_Repositorio.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao_Repositorio.CALTARIX_Adicionar_Grupo("Opções");
            this.uscMenu_Navegacao_Repositorio.CALTARIX_Adicionar_Item("Pool de Repositórios", this.myRepositorio_Listagem);
            this.uscMenu_Navegacao_Repositorio.CALTARIX_Adicionar_Item("Mapeamento de Recursos", this.myRepositorio_Mapeamentos);
            this.uscMenu_Navegacao_Repositorio.CALTARIX_EndUpdate();
            // The form opens on the listing page, so the confirmation button stays hidden if this
            // selection raises CALTARIX_Selecionar.
            this.uscMenu_Navegacao_Repositorio.CALTARIX_Selecionar_Item(this.myRepositorio_Listagem);
            this.uscMenu_Navegacao_Repositorio.CALTARIX_Exibir_Menu = true;
            this.uscMenu_Navegacao_Repositorio.CALTARIX_Exibir_Titulo = true;
        }

        private void Salvar()
        {
            // Saving while any other page is selected does nothing.
            if (this.uscMenu_Navegacao_Repositorio.CALTARIX_UserControl_Selecionado is uscRepositorio_Mapeamentos)
            {
                this.myRepositorio_Mapeamentos.Salvar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not when called with
            // disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uscMenu_Navegacao_Repositorio = new uscMenu_Navegacao();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Repositorio
            // 
            this.uscMenu_Navegacao_Repositorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Repositorio.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Repositorio.Name = "uscMenu_Navegacao_Repositorio";
            this.uscMenu_Navegacao_Repositorio.Size = new System.Drawing.Size(1009, 520);
            this.uscMenu_Navegacao_Repositorio.TabIndex = 5;
            // 
            // frmManutencao_Repositorios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 520);
            this.Controls.Add(this.uscMenu_Navegacao_Repositorio);
            this.Name = "frmManutencao_Repositorios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manutenção de Repositórios";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
