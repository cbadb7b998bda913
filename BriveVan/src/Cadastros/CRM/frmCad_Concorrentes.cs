/*
 * Runs a ribbon form for entering competitor records, where an EVRANOCadastro component drives the
 * record cycle by raising events that the handlers here answer. On Load the handlers are wired and
 * the lookup grid gets its code and name columns. Buscar picks a code through a
 * CALTARIXBuscaSimples lookup over CRM_Concorrentes. Carregar then fills the two text boxes from
 * that code and stores the record ID in Chave. Validar_Codigo and Salvar compare against or write
 * under that Chave, so Chave is the state shared between the handlers.
 */
using CALTARIX.Dominio;
using CALTARIX.Winforms.Componentes;
using static CALTARIX.Winforms.Util;
using BriveVan.Objetos;
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace BriveVan.Cadastros.CRM {
    /// <summary>
    /// Form for creating, looking up, loading and saving competitor records, each with a code and a
    /// name. It only handles the events of evranoCadastro_Concorrente; every handler opens its
    /// own connection and closes it in finally, even when an exception escapes.
    /// </summary>
    public class frmCad_Concorrentes : DevExpress.XtraBars.Ribbon.RibbonForm {

        /// <summary>
        /// Passed to the constructors of both non-visual components; Dispose disposes it only when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Concorrente;
        private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage_Geral;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// Linked in InitializeComponent to the ribbon and to the code box. Its Chave property
        /// carries the ID of the record on screen from one handler to the next.
        /// </summary>
        private EVRANOCadastro evranoCadastro_Concorrente;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Lookup keyed by cconc_codigo and filtered and ordered by cconc_nome, so its located keys
        /// are codes rather than IDs.
        /// </summary>
        private CALTARIXBuscaSimples evranoBuscaSimples_Cadastro;
        private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage_Cadastro;

        /// <summary>
        /// Only builds the controls; the component events are wired later, in the Load handler.
        /// </summary>
        public frmCad_Concorrentes() {
            InitializeComponent();
        }

        /// <summary>
        /// Attached to Load at the end of InitializeComponent.
        /// </summary>
        private void frmCad_Historico_Bancario_Load(object sender, EventArgs e) {
            // Handlers are attached on Load, so events raised by the component before the form
            // loads are not handled.
            evranoCadastro_Concorrente.ProximoCodigo += evranoCadastro_Historico_ProximoCodigo;
            evranoCadastro_Concorrente.Salvar        += evranoCadastro_Historico_Salvar;
            evranoCadastro_Concorrente.Excluir       += evranoCadastro_Historico_Excluir;
            evranoCadastro_Concorrente.Validar_Codigo += evranoCadastro_Historico_Validar_Codigo;
            evranoCadastro_Concorrente.Buscar         += evranoCadastro_Historico_Buscar;
            evranoCadastro_Concorrente.Carregar       += evranoCadastro_Historico_Carregar;

            // Columns added here must exist in CRM_Concorrentes, the table the search reads.
            Inicializar_Componentes();
        }

        private void evranoCadastro_Historico_Carregar(object sender, EVRANOCadastro_CarregarEventArgs e) {
            // Declared outside try so finally can reach it; if the constructor throws, it stays
            // null and the null check skips closing.
            CALTARIX.ConexaoSqlClient conexao = null;
            try {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsConcorrente concorrente = new clsConcorrente(Util.Sessao.Sessao_Atual, conexao);

                // Chave_Buscada holds a code, not an ID: the search key field is cconc_codigo,
                // while Chave holds the record ID.
                concorrente.Codigo = e.Chave_Buscada;

                // On false, the text boxes and Chave keep their previous values, and only Sucesso
                // reports the miss.
                if (concorrente.Carregar_Por_Codigo()) {
                    textEdit_Codigo.Text = concorrente.Codigo;
                    textEdit_Nome  .Text = concorrente.Nome;
                    
                    // Chave must hold the loaded ID so Validar_Codigo and Salvar treat this record
                    // as the one being edited.
                    evranoCadastro_Concorrente.Chave = concorrente.ID;
                    e.Sucesso = true;
                } else
                    e.Sucesso = false;
            } finally {
                // Closed only when open; Sucesso has already been set in e by the time this runs.
                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    conexao.Fechar_e_Rollback();
            }
        }

        private void evranoCadastro_Historico_Buscar(object sender, EVRANOCadastro_BuscarEventArgs e) {
            CALTARIX.ConexaoSqlClient conexao = null;
            try {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // A lookup-only search reports success without running the search and leaves
                // Chave_Buscada unchanged.
                if (e.Origem_Disparo == EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca.Via_Tecla_Enter) {
                    e.Sucesso = true;

                    return;
                }

                // The lookup runs on this handler's connection; a false result sets Sucesso false
                // and leaves Chave_Buscada as it was.
                if (evranoBuscaSimples_Cadastro.Buscar(conexao) == true) {
                    // Only the first located key is used.
                    e.Chave_Buscada = evranoBuscaSimples_Cadastro.CALTARIX_Chaves_Localizadas[0];
                    e.Sucesso = true;
                } else
                    e.Sucesso = false;
            } finally {
                // This handler closes with Fechar, while the others use Fechar_e_Rollback.
                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    conexao.Fechar();
            }
        }

        private void evranoCadastro_Historico_Validar_Codigo(object sender, EVRANOCadastro_AcaoEventArgs e) {
            CALTARIX.ConexaoSqlClient conexao = null;
            try {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsConcorrente concorrente = new clsConcorrente(Util.Sessao.Sessao_Atual, conexao);

                // The code is read from the box, not from e, so the check applies to whatever is
                // typed now. Example: with Chave holding ID 7, a code stored under ID 9 fails,
                // while the record's own code, stored under ID 7, passes.
                concorrente.Codigo = textEdit_Codigo.Text;

                // A code not found at all is accepted.
                e.Sucesso = true;
                // Finding the code on the record already being edited (same ID as Chave) is not a
                // conflict; only a different record using this code is rejected.
                if (concorrente.Carregar_Por_Codigo() && concorrente.ID != evranoCadastro_Concorrente.Chave)
                    e.Sucesso = false;
            } finally {
                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    conexao.Fechar_e_Rollback();
            }
        }

        private void evranoCadastro_Historico_Excluir(object sender, EVRANOCadastro_AcaoEventArgs e) {
            // Deleting is always refused.
            e.Sucesso = false;
        }

        private void evranoCadastro_Historico_Salvar(object sender, EVRANOCadastro_AcaoEventArgs e) {
            CALTARIX.ConexaoSqlClient conexao = null;
            try {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsConcorrente concorrente = new clsConcorrente(Util.Sessao.Sessao_Atual, conexao);

                // Taking the ID from Chave means a record that was loaded or saved earlier is
                // written back under that same ID.
                concorrente.ID     = evranoCadastro_Concorrente.Chave;
                concorrente.Codigo = textEdit_Codigo.Text;
                concorrente.Nome   = textEdit_Nome.Text;
                // Any exception from Salvar is caught and reported as Sucesso false, and Chave is
                // then left unchanged.
                try {
                    concorrente.Salvar();
                    // Keep the saved ID in Chave so a later save or code check refers to this
                    // record.
                    evranoCadastro_Concorrente.Chave = concorrente.ID;
                    e.Sucesso = true;
                } catch {
                    e.Sucesso = false;
                }
            } finally {
                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    conexao.Fechar_e_Rollback();
            }
        }

        private void evranoCadastro_Historico_ProximoCodigo(object sender, EVRANOCadastro_ProximoCodigoEventArgs e) {
            // A code the user already typed is kept; Proximo_Codigo is set only when the box is
            // blank.
            if (String.IsNullOrWhiteSpace(textEdit_Codigo.Text)) {
                // No connection is opened when the box already holds text.
                CALTARIX.ConexaoSqlClient conexao = null;
                try {
                    conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    clsConcorrente concorrente = new clsConcorrente(Util.Sessao.Sessao_Atual, conexao);

                    // The value goes straight to e; this handler does not compare it with
                    // Tamanho_Codigo or MaxLength.
                    e.Proximo_Codigo = concorrente.Pegar_Proximo_Codigo();
                } finally {
                    if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        conexao.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// Runs from Load after the handlers are attached. The field names match the key and filter
        /// fields set on the lookup in InitializeComponent.
        /// </summary>
        private void Inicializar_Componentes() {
            evranoBuscaSimples_Cadastro.Adicionar_Coluna("cconc_codigo", "Código");
            evranoBuscaSimples_Cadastro.Adicionar_Coluna("cconc_nome"  , "Nome");
        }

        /// <summary>
        /// Disposes components only on explicit disposal, then lets the base RibbonForm release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Tamanho_Codigo and the code box MaxLength are both 3 and should stay equal.
        /// </summary>
        private void InitializeComponent() {
            components               = new System.ComponentModel.Container();
            ribbon_Concorrente       = new DevExpress.XtraBars.Ribbon.RibbonControl();
            RibbonPage_Cadastro      = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonStatusBar          = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            evranoCadastro_Concorrente  = new EVRANOCadastro(components);
            textEdit_Codigo          = new DevExpress.XtraEditors.TextEdit();
            panelControl1            = new DevExpress.XtraEditors.PanelControl();
            textEdit_Nome            = new DevExpress.XtraEditors.TextEdit();
            labelControl2            = new DevExpress.XtraEditors.LabelControl();
            labelControl1            = new DevExpress.XtraEditors.LabelControl();
            evranoBuscaSimples_Cadastro = new CALTARIXBuscaSimples(components);
            ((System.ComponentModel.ISupportInitialize)ribbon_Concorrente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).BeginInit();
            SuspendLayout();
            // 
            // ribbon_Concorrente
            // 
            ribbon_Concorrente.ApplicationIcon = BriveVan.Properties.Resources.Atmos_1_16x16;
            ribbon_Concorrente.ExpandCollapseItem.Id = 0;
            ribbon_Concorrente.Items.AddRange(new BarItem[] { ribbon_Concorrente.ExpandCollapseItem });
            ribbon_Concorrente.Location = new System.Drawing.Point(0, 0);
            ribbon_Concorrente.MaxItemId = 1;
            ribbon_Concorrente.Name = "ribbon_Concorrente";
            ribbon_Concorrente.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { RibbonPage_Cadastro });
            ribbon_Concorrente.Size = new System.Drawing.Size(606, 143);
            ribbon_Concorrente.StatusBar = ribbonStatusBar;
            // 
            // RibbonPage_Cadastro
            // 
            RibbonPage_Cadastro.Name = "RibbonPage_Cadastro";
            RibbonPage_Cadastro.Text = "Cadastro";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 225);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Concorrente;
            ribbonStatusBar.Size = new System.Drawing.Size(606, 31);
            // 
            // evranoCadastro_Concorrente
            // 
            evranoCadastro_Concorrente.Chave = "";
            evranoCadastro_Concorrente.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Descarregado;
            evranoCadastro_Concorrente.RibbonControl_Controlado = ribbon_Concorrente;
            evranoCadastro_Concorrente.Tamanho_Codigo = 3;
            evranoCadastro_Concorrente.TextEdit_Codigo = textEdit_Codigo;
            // 
            // textEdit_Codigo
            // 
            textEdit_Codigo.Location = new System.Drawing.Point(69, 15);
            textEdit_Codigo.MenuManager = ribbon_Concorrente;
            textEdit_Codigo.Name = "textEdit_Codigo";
            textEdit_Codigo.Properties.MaxLength = 3;
            textEdit_Codigo.Size = new System.Drawing.Size(88, 20);
            textEdit_Codigo.TabIndex = 0;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(textEdit_Nome);
            panelControl1.Controls.Add(textEdit_Codigo);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 143);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(606, 82);
            panelControl1.TabIndex = 3;
            // 
            // textEdit_Nome
            // 
            textEdit_Nome.CausesValidation = false;
            textEdit_Nome.EditValue = "";
            textEdit_Nome.Location = new System.Drawing.Point(69, 41);
            textEdit_Nome.Name = "textEdit_Nome";
            textEdit_Nome.Properties.MaxLength = 255;
            textEdit_Nome.Properties.ReadOnly = true;
            textEdit_Nome.Size = new System.Drawing.Size(507, 20);
            textEdit_Nome.TabIndex = 1;
            textEdit_Nome.Tag = "#V#";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(12, 44);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(45, 13);
            labelControl2.TabIndex = 0;
            labelControl2.Text = "Histórico:";
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(12, 18);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(37, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Código:";
            // 
            // evranoBuscaSimples_Cadastro
            // 
            evranoBuscaSimples_Cadastro.CALTARIX_Campo_Chave = "cconc_codigo";
            evranoBuscaSimples_Cadastro.CALTARIX_Campo_Filtrado = "cconc_nome";
            evranoBuscaSimples_Cadastro.CALTARIX_Campo_Ordenacao = "cconc_nome";
            evranoBuscaSimples_Cadastro.CALTARIX_Complemento_WHERE = "";
            evranoBuscaSimples_Cadastro.CALTARIX_Tabela = "CRM_Concorrentes";
            evranoBuscaSimples_Cadastro.CALTARIX_Tipo_BestFit = eTipo_BestFit.BestFit_Nenhum_Ajuste;
            evranoBuscaSimples_Cadastro.CALTARIX_Titulo_Cadastro = "Cadastro de Concorrentes";
            // 
            // frmCad_Concorrentes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(606, 256);
            Controls.Add(panelControl1);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Concorrente);
            KeyPreview = true;
            Name = "frmCad_Concorrentes";
            Ribbon = ribbon_Concorrente;
            StatusBar = ribbonStatusBar;
            Text = "Cadastro de Concorrentes";
            Load += frmCad_Historico_Bancario_Load;
            ((System.ComponentModel.ISupportInitialize)ribbon_Concorrente).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
