/*
 * Shows a dialog where the user picks one internal series and enters a discount percentage, then
 * adds them as a new entry to a list the caller can read. On Load, the series combo is filled
 * through a short-lived connection, and both editors are registered with the validator. The
 * confirm action runs Adicionar, which validates the input, builds the entry from the current
 * session and a fresh connection, appends it to Series, sets OK and closes. The close action sets
 * Cancel and leaves Series untouched, so the caller should check DialogResult before reading
 * Series.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;

using BriveVan.Objetos;
using BriveVan.Consultas.Filtros;
using BriveVan.Componentes;

using static BriveVan.Util;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Condicao_Pagamento
{
    public class frmCondicao_Pagamento_Serie : DevExpress.XtraEditors.XtraForm
    {
        private LayoutControl layoutControl_Serie;
        private LayoutControlGroup Root;
        private CALTARIXValidacao caltarixValidacao;
        private uscFiltro_Serie_Interna_ComboBoxEdit uscFiltro_Serie_Interna_ComboBoxEdit_Serie;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem1;
        private CALTARIXTextEditNumero evranoTextEdit_Desconto_Maximo;
        private LayoutControlItem layoutControlItem21;

       /// <summary>
       /// Callers may pass in an existing list; the dialog only ever adds to it.
       /// </summary>
       public List<clsCondicao_Pagamento_Fiscal_Series> Series
        {
            get => mySeries; set => mySeries = value;
        }
        /// <summary>
        /// Each dialog starts with its own empty list, so a caller that does not assign Series
        /// finds only the entries added by this dialog.
        /// </summary>
        private List<clsCondicao_Pagamento_Fiscal_Series> mySeries = new List<clsCondicao_Pagamento_Fiscal_Series>();

        private IContainer components = null;

        /// <summary>
        /// Only the controls are built here; the series list is loaded in Inicializar_Componentes,
        /// which is wired to Load in InitializeComponent.
        /// </summary>
        public frmCondicao_Pagamento_Serie()
        {
            InitializeComponent();
        }

        private void frmCondicao_Pagamento_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Salvar and Fechar are passed as the confirm and cancel actions, which is the only
            // route into Adicionar and Fechar shown here.
            Guidelines.Ajustar_UI_Tela_Alreraa(this, Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                Guidelines.eTipo_Acao_Confirmacao.Salvar, Guidelines.eTipo_Acao_Desistencia.Fechar, Salvar, Fechar);

            // Opened only to fill the series combo, then closed right away.
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Logon.String_Conexao);



            // The designer sets this to true; it is turned off here before loading so "all" cannot
            // be chosen as a single series.
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Carregar(Conexao);
            Conexao.Fechar();
            Conexao = null;

            // Both controls must pass validation before Adicionar builds a series; the second call
            // below only refreshes their state without blocking.
            caltarixValidacao.CALTARIX_Adicionar_Controle(uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Controle_ComboBoxEdit, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(evranoTextEdit_Desconto_Maximo, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Salvar is the confirm handler and simply delegates to Adicionar.
        /// </summary>
        private void Salvar()
        {
            Adicionar();
        }


        private void Adicionar()
        {
            // The connection is created before validation, because the new series object is
            // constructed with it and the current session.
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Logon.String_Conexao);


            try
            {
                // On failed validation the dialog stays open and nothing is added, so the user can
                // correct the input.
                if (caltarixValidacao.CALTARIX_Executar_Validacao(true))
                {
                    clsCondicao_Pagamento_Fiscal_Series Serie = new clsCondicao_Pagamento_Fiscal_Series(Sessao.Sessao_Atual, Conexao);
                    // The series comes from the combo's current selection and the discount from
                    // the numeric editor's decimal Valor. The designer sets Valor to 0, so an
                    // untouched field adds an entry with a 0 discount.
                    Serie.Serie_Fiscal = uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Serie_Fiscal;
                    Serie.Desconto = evranoTextEdit_Desconto_Maximo.Valor;
                    // Appends rather than replaces, so a caller that reuses the list across
                    // openings accumulates entries.
                    Series.Add(Serie);
                    // Setting DialogResult before Close lets the caller read OK and then take the
                    // last item of Series.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                // This runs after Close, so the connection is still released on the success path;
                // an exception skips it.
                Conexao.Fechar();
            }
            catch (Exception erro)
            {
                // Exceptions go to the shared error handler instead of propagating out of Salvar.
                Erros.Processar_Erro(erro, null);
            }
        }


        private void Fechar()
        {
            // Cancel tells the caller the dialog was dismissed, so nothing was appended to Series
            // in this path.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only the base
        /// disposal does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The series combo fills the first row; the second row holds the discount editor, with
        /// empty space padding the rest of the row.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Serie = new LayoutControl();
            Root = new LayoutControlGroup();
            emptySpaceItem1 = new EmptySpaceItem();
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie = new uscFiltro_Serie_Interna_ComboBoxEdit();
            layoutControlItem6 = new LayoutControlItem();
            caltarixValidacao = new CALTARIXValidacao();
            evranoTextEdit_Desconto_Maximo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            layoutControlItem21 = new LayoutControlItem();
            ((ISupportInitialize)layoutControl_Serie).BeginInit();
            layoutControl_Serie.SuspendLayout();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem21).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Serie
            // 
            layoutControl_Serie.Controls.Add(uscFiltro_Serie_Interna_ComboBoxEdit_Serie);
            layoutControl_Serie.Controls.Add(evranoTextEdit_Desconto_Maximo);
            layoutControl_Serie.Dock = DockStyle.Fill;
            layoutControl_Serie.Location = new System.Drawing.Point(0, 0);
            layoutControl_Serie.Name = "layoutControl_Serie";
            layoutControl_Serie.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(666, 106, 650, 400);
            layoutControl_Serie.Root = Root;
            layoutControl_Serie.Size = new System.Drawing.Size(539, 69);
            layoutControl_Serie.TabIndex = 0;
            layoutControl_Serie.Text = "layoutControl1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem6, layoutControlItem21, emptySpaceItem1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(539, 69);
            Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(195, 24);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 25);
            emptySpaceItem1.MinSize = new System.Drawing.Size(10, 25);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(324, 25);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // uscFiltro_Serie_Interna_ComboBoxEdit_Serie
            // 
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Opcao_Selecionada = uscFiltro_Serie_Interna_ComboBoxEdit.eOpcao_Selecionada.Nao_Selecionado;
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Permitir_Opcao_Todos = true;
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Serie_Fiscal = null;
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Location = new System.Drawing.Point(97, 12);
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Margin = new Padding(2);
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Name = "uscFiltro_Serie_Interna_ComboBoxEdit_Serie";
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Size = new System.Drawing.Size(430, 20);
            uscFiltro_Serie_Interna_ComboBoxEdit_Serie.TabIndex = 34;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = uscFiltro_Serie_Interna_ComboBoxEdit_Serie;
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem6.MinSize = new System.Drawing.Size(200, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(519, 24);
            layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem6.Text = "Série Interna:";
            layoutControlItem6.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem6.TextSize = new System.Drawing.Size(80, 20);
            layoutControlItem6.TextToControlDistance = 5;
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // evranoTextEdit_Desconto_Maximo
            // 
            evranoTextEdit_Desconto_Maximo.Location = new System.Drawing.Point(97, 36);
            evranoTextEdit_Desconto_Maximo.Margin = new Padding(2);
            evranoTextEdit_Desconto_Maximo.Name = "evranoTextEdit_Desconto_Maximo";
            evranoTextEdit_Desconto_Maximo.Size = new System.Drawing.Size(106, 20);
            evranoTextEdit_Desconto_Maximo.TabIndex = 40;
            evranoTextEdit_Desconto_Maximo.Tag = "#V#";
            evranoTextEdit_Desconto_Maximo.Valor = 0M;
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = evranoTextEdit_Desconto_Maximo;
            layoutControlItem21.Location = new System.Drawing.Point(0, 24);
            layoutControlItem21.MaxSize = new System.Drawing.Size(0, 25);
            layoutControlItem21.MinSize = new System.Drawing.Size(189, 25);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(195, 25);
            layoutControlItem21.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem21.Text = "% Desconto:";
            layoutControlItem21.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem21.TextSize = new System.Drawing.Size(82, 13);
            layoutControlItem21.TextToControlDistance = 3;
            // 
            // frmCondicao_Pagamento_Serie
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(539, 69);
            Controls.Add(layoutControl_Serie);
            Name = "frmCondicao_Pagamento_Serie";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Codição de Pagamento - Série";
            Load += frmCondicao_Pagamento_Load;
            ((ISupportInitialize)layoutControl_Serie).EndInit();
            layoutControl_Serie.ResumeLayout(false);
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem21).EndInit();
            ResumeLayout(false);
        }
    }
}
