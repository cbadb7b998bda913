/*
 * Provides the form for editing defect-cause records, each with a code, a description and notes.
 * On Load, it subscribes handlers to the registration component's events, and each handler reports
 * its outcome through e.Sucesso (or e.Proximo_Codigo). The search returns a code that Carregar
 * looks up. Carregar then puts the record's ID into evranoCadastro1.Chave. Validar_Codigo and
 * Salvar both depend on that shared Chave to tell the record being edited apart from other records
 * that use the same code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Util;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Qualidade
{
    /// <summary>
    /// Classe de cadastro de causas de defeito.
    /// </summary>
    public class frmCad_Causas_Defeito : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// DevExpress RibbonControl.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Cadastro;
        /// <summary>
        /// DevExpress RibbonPage.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        /// <summary>
        /// DevExpress RibbonStatusBar.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// DevExpress Geral RibbonPage.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage_Geral;
        /// <summary>
        /// Painel Info CALTARIXPainelInfo.
        /// </summary>
        private CALTARIXPainelInfo evranoPainelInfo1;
        /// <summary>
        /// DevExpress PanelControl.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// DevExpress Observações MemoEdit.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        /// <summary>
        /// DevExpress Observações LabelControl.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// DevExpress Defeito TextEdit.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Defeito;
        /// <summary>
        /// DevExpress Defeito LabelControl.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// DevExpress Código TextEdit.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        /// <summary>
        /// DevExpress Código LabelControl.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Cadastro EVRANOCadastro.
        /// </summary>
        private EVRANOCadastro evranoCadastro1;
        /// <summary>
        /// Busca simples Cadastro.
        /// </summary>
        private CALTARIXBuscaSimples evranoBuscaSimples_Cadastro;

        /// <summary>
        /// Container passed to evranoCadastro1 and evranoBuscaSimples_Cadastro when they are built,
        /// and disposed in Dispose.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public frmCad_Causas_Defeito()
        {
            // Builds the controls and wires the Load handler, so every control the event handlers
            // touch exists before Load runs.
            InitializeComponent();
        }
        /// <summary>
        /// Carregando o formulário de cadastro de causas de defeito.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">EventArgs.</param>
        private void frmCad_Causas_Defeito_Load(object sender, System.EventArgs e)
        {
            // Handlers are attached in Load rather than in the constructor, after
            // InitializeComponent has configured the component with the ribbon, the code box and a
            // code length of 4.
            evranoCadastro1.ProximoCodigo += evranoCadastro1_ProximoCodigo;
            evranoCadastro1.Salvar += evranoCadastro1_Salvar;
            evranoCadastro1.Excluir += evranoCadastro1_Excluir;
            evranoCadastro1.Validar_Codigo += evranoCadastro1_Validar_Codigo;
            evranoCadastro1.Buscar += evranoCadastro1_Buscar;
            evranoCadastro1.Carregar += evranoCadastro1_Carregar;
            // Adds the search columns after the Buscar handler is attached, so they are in place
            // before the first search.
            Inicializar_Componentes();
        }
        /// <summary>
        /// Evento de busca do registro.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">EventArgs.</param>
        private void evranoCadastro1_Buscar(object sender, EVRANOCadastro_BuscarEventArgs e)
        {
            // Connection built from the logon string; it is used only by the search branch below.
            CALTARIX.ConexaoSqlClient Atmos = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // When the event comes from the Evento_Onde_Sera_Buscado origin, success is reported
            // without searching, and Chave_Buscada is left as the caller set it.
            if(e.Origem_Disparo == CALTARIX.Winforms.Componentes.EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca.Evento_Onde_Sera_Buscado)
            {
                e.Sucesso = true;
            }
            else
            {
                if (evranoBuscaSimples_Cadastro.Buscar(Atmos))
                {
                    // Only the first located key is used. The designer sets CALTARIX_Campo_Chave
                    // to cadef_codigo, so this key is a record code and not an ID, which is why
                    // Carregar assigns it to Codigo.
                    e.Chave_Buscada = evranoBuscaSimples_Cadastro.CALTARIX_Chaves_Localizadas[0];
                    e.Sucesso = true;
                }
                else
                {
                    // Reached whenever the simple search returns false, leaving Chave_Buscada
                    // unset.
                    e.Sucesso = false;
                }
            }
        }
        /// <summary>
        /// Evento de carregamento de dados do registro.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">EventArgs.</param>
        private void evranoCadastro1_Carregar(object sender, EVRANOCadastro_CarregarEventArgs e)
        {
            // A fresh business object is created for each event, so no record state is kept
            // between handlers apart from evranoCadastro1.Chave.
            clsCausas_Defeito objCausas_Defeito = new clsCausas_Defeito(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            objCausas_Defeito.Codigo = e.Chave_Buscada;

            if(objCausas_Defeito.Carregar_Por_Codigo())
            {
                textEdit_Codigo.Text = objCausas_Defeito.Codigo;
                textEdit_Defeito.Text = objCausas_Defeito.Descricao;
                memoEdit_Observacoes.Text = objCausas_Defeito.Observacoes;

                // Chave holds the record ID, not its code; Validar_Codigo compares against it, and
                // Salvar sends it back as the ID to save.
                evranoCadastro1.Chave = objCausas_Defeito.ID;
                e.Sucesso = true;
            }
            else
            {
                // The fields keep whatever they showed before when no record matches the code.
                e.Sucesso = false;
            }

            objCausas_Defeito = null;
        }
        /// <summary>
        /// Evento de validação do código para salvamento de dados.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">EventArgs.</param>
        private void evranoCadastro1_Validar_Codigo(object sender, EVRANOCadastro_AcaoEventArgs e)
        {
            clsCausas_Defeito objCausas_Defeito = new clsCausas_Defeito(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            // Checks the code currently typed in the box, which may differ from the code of the
            // loaded record.
            objCausas_Defeito.Codigo = textEdit_Codigo.Text;
            // Defaults to valid, so a code that matches no stored record is accepted.
            e.Sucesso = true;

            if (objCausas_Defeito.Carregar_Por_Codigo())
            {
                // A match with the same ID is the record being edited. Example: editing ID 7 with
                // code 0012, a lookup returning ID 7 stays valid, while one returning ID 9 fails.
                // When Chave is still the empty string the designer sets, any existing match
                // fails.
                if (objCausas_Defeito.ID != evranoCadastro1.Chave)
                {
                    e.Sucesso = false;
                }
            }

            objCausas_Defeito = null;
        }
        /// <summary>
        /// Evento de exclusão de dados do registro.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">EventArgs.</param>
        private void evranoCadastro1_Excluir(object sender, EVRANOCadastro_AcaoEventArgs e)
        {
            e.Sucesso = false;
        }
        /// <summary>
        /// Evento de gravação de dados do registro.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">EventArgs.</param>
        private void evranoCadastro1_Salvar(object sender, EVRANOCadastro_AcaoEventArgs e)
        {
            clsCausas_Defeito objCausas_Defeito = new clsCausas_Defeito(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            // The ID taken from Chave tells Salvar which record the typed values belong to.
            objCausas_Defeito.ID = evranoCadastro1.Chave;

            objCausas_Defeito.Codigo = textEdit_Codigo.Text;
            objCausas_Defeito.Descricao = textEdit_Defeito.Text;
            objCausas_Defeito.Observacoes = memoEdit_Observacoes.Text;

            try
            {
                // Any exception from saving is caught and reported only as Sucesso false, so its
                // details are not passed on.
                objCausas_Defeito.Salvar();
                // Writes the saved object's ID back into Chave, so later validations and saves
                // compare against and target this record.
                evranoCadastro1.Chave = objCausas_Defeito.ID;
                e.Sucesso = true;
            }
            catch
            {
                e.Sucesso = false;
            }
        }
        /// <summary>
        /// Evento de próximo código.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">EventArgs.</param>
        private void evranoCadastro1_ProximoCodigo(object sender, EVRANOCadastro_ProximoCodigoEventArgs e)
        {
            // A next code is fetched only when the code box is empty or whitespace; otherwise
            // Proximo_Codigo is left unset and the typed code stays.
            if (string.IsNullOrWhiteSpace(textEdit_Codigo.Text))
            {
                clsCausas_Defeito objCausas_Defeito = new clsCausas_Defeito(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

                // The code box is limited to 4 characters by both MaxLength and Tamanho_Codigo.
                e.Proximo_Codigo = objCausas_Defeito.Pegar_Proximo_Codigo();
                objCausas_Defeito = null;
            }
        }
        /// <summary>
        /// Inicializando componentes do cadastro.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The column keys match CALTARIX_Campo_Chave and CALTARIX_Campo_Filtrado set in the
            // designer for the EVRANO_Causas_Defeito table.
            evranoBuscaSimples_Cadastro.Adicionar_Coluna("cadef_codigo", "Código");
            evranoBuscaSimples_Cadastro.Adicionar_Coluna("cadef_descricao", "Área Fabril");
        }
        /// <summary>
        /// Limpar recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer
            // call with disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases so the form and its controls release their own resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de códigos.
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
            this.ribbon_Cadastro.ApplicationIcon = global::BriveVan.Properties.Resources.Atmos_1_24x24;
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
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Cadastro utilizado nos registros de RQD da Qualidade visando identificar a causa d" +
    "o defeito apontado. Essa informação pode ser utilizada posteriomente em apuraçõ" +
    "es estatísticas.";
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
            this.evranoCadastro1.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Inativo;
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
            this.evranoBuscaSimples_Cadastro.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.Padrao;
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
    }
}
