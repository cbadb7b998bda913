/*
 * A modal dialog creates or edits a monthly title template: a reused header control holds the
 * document and description side, and a group of editors holds the issue day, due-date type, due
 * day and extension flag. Abrir checks permission, builds the form and calls Carregar, which
 * creates or loads the shared entity myModelo and fills the editors under the myCarregando guard
 * before the dialog is shown. Each change to a date rule runs Regras_Alteradas, which clamps the
 * due day, copies the editors into myModelo through Ler_Regras, builds a sample for next month and
 * refreshes the warnings in Mostrar_Atencao. Salvar copies the header and rules into myModelo,
 * validates it, stores it and closes with OK. Carregar must succeed before the dialog is shown,
 * because every handler reads and writes myModelo.
 */
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Manutencao_Titulos.Comum;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Titulo_Modelo;
using BriveVan.Objetos;
using static BriveVan.Util;
using System;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos.Modelos
{
    /// <summary>
    /// Cadastro de um modelo de titulo - as datas com que os titulos saem todo mes.
    /// Usa o mesmo cabecalho da tela de "Parcelar" (componente uscTitulo_Parcelado_Cabecalho).
    /// </summary>
    public class frmModelo_Titulo : DevExpress.XtraEditors.XtraForm
    {
        //---------------------------------
        // MODELO

        uscTitulo_Parcelado_Cabecalho uscCabecalho;

        /// <summary>
        /// The entity edited by this form. It is null until Carregar creates or loads it, and the
        /// screen overwrites its fields through Ler_Regras and Ler_Modelo on each refresh and
        /// before saving.
        /// </summary>
        clsTitulo_Modelo myModelo;
        eNatureza_Titulo myNatureza;

        /// <summary>
        /// Evita recalcular as legendas enquanto a tela esta sendo montada.
        /// </summary>
        bool myCarregando;

        //---------------------------------
        // FORM

        public frmModelo_Titulo()
        {
            // Must run first, because Inicializar_Componentes adds the header into
            // panelControl_Cabecalho and changes editor properties that the designer code creates.
            InitializeComponent();

            Inicializar_Componentes();

            // Focus is given only once the window is shown, since a control cannot take focus
            // while its form is still hidden.
            Shown += (s, e) => uscCabecalho.Focar();
        }

        void Inicializar_Componentes()
        {
            // The header is built in code rather than by the designer, and it fills the panel
            // reserved for it.
            uscCabecalho = new uscTitulo_Parcelado_Cabecalho { Dock = DockStyle.Fill };
            panelControl_Cabecalho.Controls.Add(uscCabecalho);

            // Passes Cancelar and Salvar as the actions for the cancel and confirm kinds of button
            // on this form.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, Cancelar, ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            //Dias: sempre inteiro
            spinEdit_Emissao_Dia.Properties.IsFloatValue = false;
            // Zero is allowed for the issue day, so the range is 0 to 31. The hint label describes
            // what zero means.
            spinEdit_Emissao_Dia.Properties.MinValue = 0;
            spinEdit_Emissao_Dia.Properties.MaxValue = 31;
            spinEdit_Vencimento_Dia.Properties.IsFloatValue = false;
            // In business-day mode Regras_Alteradas narrows this maximum to 23.
            spinEdit_Vencimento_Dia.Properties.MinValue = 1;
            // The due day starts at 1, unlike the issue day.
            spinEdit_Vencimento_Dia.Properties.MaxValue = 31;

            //Sao rotulos de aviso - nao precisam parar no TAB
            labelControl_Exemplo.TabStop = false;
            labelControl_Emissao_Dica.TabStop = false;

            // All four rule editors lead to the same refresh, and myCarregando decides whether it
            // runs.
            spinEdit_Emissao_Dia.EditValueChanged += (s, e) => Regras_Alteradas();
            spinEdit_Vencimento_Dia.EditValueChanged += (s, e) => Regras_Alteradas();
            radioGroup_Vencimento_Tipo.EditValueChanged += (s, e) => Regras_Alteradas();
            checkEdit_Prorrogar.EditValueChanged += (s, e) => Regras_Alteradas();

            // Header edits refresh only the warnings, not the sample dates.
            uscCabecalho.Cabecalho_Alterado += (s, e) => Mostrar_Atencao();

            // Shown only while the header reports a formula the engine will not recognise (see
            // Mostrar_Atencao).
            simpleButton_Corrigir_Formula.Click += (s, e) =>
            {
                //O componente troca as fórmulas na hora. Só atualiza o aviso.
                uscCabecalho.Corrigir_Formulas();
                // Reading Tem_Formula_Legado again here hides the button once no such formula
                // remains.
                Mostrar_Atencao();
            };
        }

        //---------------------------------

        /// <summary>
        /// Abre tela de um modelo de titulo
        /// </summary>
        public static bool Abrir(IWin32Window owner, eNatureza_Titulo Natureza, String sPkey, String sChamador)
        {
            // An empty or blank key is checked as an inclusion, any other key as an alteration. If
            // denied, the form is never created.
            if (false == Diretiva_Modelos_Titulos.Permitir_Manter
                            (string.IsNullOrWhiteSpace(sPkey) ? clsRestricoes.eTipo_Informativo.Inclusao : clsRestricoes.eTipo_Informativo.Alteracao
                            , sChamador))
            {
                // False means no form was created and nothing was saved.
                return false;
            }

            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it after the dialog returns.
            using (var frmNew = new frmModelo_Titulo())
            {
                // Load errors were already reported inside Carregar. The using block still
                // disposes the form.
                if (false == frmNew.Carregar(Natureza, sPkey)) { return false; }

                // True only after Salvar stored the model and set DialogResult to OK. Cancel and
                // closing the window give false.
                return frmNew.ShowDialog(owner) == DialogResult.OK;
            }
        }

        //---------------------------------

        /// <summary>
        /// Carrega os dados do modelo para edicao (Pkey vazio = novo modelo).
        /// </summary>
        bool Carregar(eNatureza_Titulo Natureza, string sPkey)
        {
            // Stored first, before any step that can fail.
            myNatureza = Natureza;

            // These stay null for a new model. Only Cadastro_Modelo_Titulo.Carregar fills them,
            // and they are then passed on to the header.
            clsFornecedor clFornecedor = null;
            clsCliente clCliente = null;
            Exception loEx = null;

            // Stays null for a new model, so the finally block has nothing to close.
            CALTARIX.ConexaoSqlClient loCon = null;

            try
            {
                // Paired with Descansar in the finally block, so it is undone on every path,
                // including exceptions.
                Trabalho.Iniciar(true);

                //Cabecalho de titulo reaproveitado
                loEx = uscCabecalho.Configurar(Natureza, false, true);

                // If configuring the header fails, the model is neither created nor loaded and
                // myModelo stays null. The error is then reported below.
                if (loEx == null)
                {
                    if (string.IsNullOrWhiteSpace(sPkey))
                    {
                        // A new model starts with a fixed-day due date and the nature letter "R"
                        // or "P".
                        myModelo = new clsTitulo_Modelo(Sessao.Sessao_Atual)
                        {
                            Natureza = (Natureza == eNatureza_Titulo.Receber) ? "R" : "P",
                            Vencimento_Tipo = "D"
                        };
                    }
                    else
                    {
                        loCon = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                        // Errors come back as a returned exception rather than being thrown. On
                        // success the model and its supplier and customer come back through the
                        // out parameters.
                        loEx = Cadastro_Modelo_Titulo.Carregar(loCon, Sessao.Sessao_Atual, sPkey, out myModelo, out clFornecedor, out clCliente);
                    }
                }
            }
            catch (Exception ex) { loEx = ex; }
            finally
            {
                // The connection exists only when editing, and it may fail before opening, so it
                // is closed only if it is open.
                if (loCon != null && loCon.Estado_Conexao == System.Data.ConnectionState.Open) { loCon.Fechar(); }
                Trabalho.Descansar();
            }

            // Errors are reported after the finally block, so Descansar has already run.
            if (loEx != null) { Erros.Processar_Erro(loEx); return false; }

            // Receber gives "a Receber" and any other nature gives "a Pagar". For example, a new
            // payable model gets the title "Novo Modelo de Título a Pagar".
            string sNatureza = (Natureza == eNatureza_Titulo.Receber) ? "a Receber" : "a Pagar";

            this.Text = (string.IsNullOrWhiteSpace(sPkey) ? "Novo Modelo de Título " : "Modelo de Título ") + sNatureza;

            //Cabecalho
            if (string.IsNullOrWhiteSpace(sPkey))
            {
                // A new header starts from today's date.
                uscCabecalho.Novo(DateTime.Today);
            }
            else
            {
                // The header is filled from the loaded model together with the supplier and
                // customer that came back with it.
                uscCabecalho.Carregar_Modelo(myModelo, clFornecedor, clCliente);
            }

            // Blocks Regras_Alteradas on each assignment below. The single call after the finally
            // block does the refresh once.
            myCarregando = true;
            // The try/finally lowers the flag even if an assignment throws.
            try
            {
                //As datas
                spinEdit_Emissao_Dia.Value = Math.Max(0, Math.Min(31, myModelo.Emissao_Dia));
                // Any stored value other than "U" is shown as a fixed day.
                radioGroup_Vencimento_Tipo.EditValue = (myModelo.Vencimento_Tipo == "U" ? "U" : "D");
                // This clamp uses the fixed-day limit of 31 even when the type is "U". A stored 28
                // with type "U" shows as 28 here and is then cut to 23 by Regras_Alteradas.
                spinEdit_Vencimento_Dia.Value = Math.Max(1, Math.Min(31, myModelo.Vencimento_Dia));
                // The stored flag is shown as it is. Regras_Alteradas then disables the box in
                // business-day mode, and Ler_Regras drops the flag in that mode.
                checkEdit_Prorrogar.Checked = myModelo.Vencimento_Prorrogar;
            }
            finally
            {
                myCarregando = false;
            }

            // Called once here so that the sample, the field caption and the warnings match the
            // loaded model.
            Regras_Alteradas();

            // True tells Abrir to go on and show the dialog.
            return true;
        }

        /// <summary>
        /// Joga na entidade o que esta nas opcoes de datas.
        /// </summary>
        void Ler_Regras()
        {
            // The spin editors allow no fractions, so the decimal value converts to a whole day.
            myModelo.Emissao_Dia = Convert.ToInt32(spinEdit_Emissao_Dia.Value);
            // Any value other than "U", null included, is stored as "D".
            myModelo.Vencimento_Tipo = Convert.ToString(radioGroup_Vencimento_Tipo.EditValue) == "U" ? "U" : "D";
            myModelo.Vencimento_Dia = Convert.ToInt32(spinEdit_Vencimento_Dia.Value);
            // The extension flag is kept only for a fixed day. In business-day mode it is saved as
            // false even if the checkbox was left ticked.
            myModelo.Vencimento_Prorrogar = (myModelo.Vencimento_Tipo == "D" && checkEdit_Prorrogar.Checked);
        }

        /// <summary>
        /// Mexeu nas regras - atualiza o exemplo e o rotulo do campo
        /// (no dia util a regra aceita ate 23).
        /// </summary>
        void Regras_Alteradas()
        {
            // Events can fire before Carregar creates myModelo, and during Carregar while the
            // controls are being filled. Both cases return early.
            if (myCarregando || myModelo == null) { return; }

            // True only when the radio group holds the item value "U".
            bool nUtil = Convert.ToString(radioGroup_Vencimento_Tipo.EditValue) == "U";

            // Raised so that clamping the due-day value, which fires EditValueChanged, returns
            // early at the guard above instead of re-entering this method.
            myCarregando = true;
            try
            {
                // Business-day mode allows at most 23, fixed-day mode 31. The clamp below keeps a
                // value like 31 from staying above the new limit when the user switches to
                // business day.
                spinEdit_Vencimento_Dia.Properties.MaxValue = nUtil ? 23 : 31;
                //Se trocar de 'dia' (ate 31) para 'dia util' (ate 23), nao deixa o valor antigo passar do limite
                if (spinEdit_Vencimento_Dia.Value > spinEdit_Vencimento_Dia.Properties.MaxValue)
                {
                    // Example: the due day is 31 and the user picks business day. The maximum
                    // becomes 23, the value is set to 23, and the EditValueChanged this raises
                    // returns at the guard.
                    spinEdit_Vencimento_Dia.Value = spinEdit_Vencimento_Dia.Properties.MaxValue;
                }

                // The caption says whether the number counts calendar days or business days.
                layoutControlItem_Vencimento_Dia.Text = nUtil ? "Nº do dia útil:" : "Dia:";
                // Extension is offered only for a fixed day.
                checkEdit_Prorrogar.Enabled = !nUtil;
            }
            finally
            {
                myCarregando = false;
            }

            // Read only after the clamp, so the entity receives the clamped day, for example 23
            // and not 31.
            Ler_Regras();

            //Do mes que vem
            DateTime nReferencia = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
            // The reference date is the first day of next month. For example, any day in March
            // gives 1 April, and the sample issue date is taken from that month and Emissao_Dia.
            DateTime nEmissao = Modelo_Titulo.Emissao(nReferencia, myModelo.Emissao_Dia);
            // No holiday list is passed, so the sample only skips weekends. The label text below
            // says so.
            DateTime nVencimento = Modelo_Titulo.Vencimento(nReferencia, myModelo.Vencimento_Tipo, myModelo.Vencimento_Dia, myModelo.Vencimento_Prorrogar, null);

            // The reference date prints as month/year, and the two sample dates print as
            // day/month/year.
            labelControl_Exemplo.Text = string.Format("Em {0:MM/yyyy}: emissão em {1:dd/MM/yyyy} e vencimento em {2:dd/MM/yyyy}. ", nReferencia, nEmissao, nVencimento)
                                      + "O exemplo considera só o fim de semana, e os feriados da filial entram na geração.";

            //Legenda do campo de valor passa a mostrar a data que o motor vai trocar na formula
            uscCabecalho.Data_Referencia_Legendas = nEmissao;

            // Runs after the sample, so the warnings reflect the rules that were just read.
            Mostrar_Atencao();
        }

        /// <summary>
        /// Avisos de configuracao incompleta (sem parar o cadastro do modelo) +
        /// se a formula guarda a data em um formato que o motor nao reconhece.
        /// </summary>
        void Mostrar_Atencao()
        {
            //Pega o texto que esta na tela (Documento/Descricao na tela dele)
            if (myModelo == null) { return; }

            // The warning checks Documento and Descricao, so the header and the date rules are
            // copied into myModelo before calling Atencao.
            uscCabecalho.Ler_Modelo(myModelo);
            Ler_Regras();

            // Returns the warning text. An empty string means nothing is incomplete and hides the
            // warning row below.
            string sAviso = Modelo_Titulo.Atencao(myModelo.Documento, myModelo.Descricao, myModelo.Emissao_Dia, myModelo.Vencimento_Tipo, myModelo.Vencimento_Dia);

            // Reports whether the header still holds a formula in a format the engine does not
            // recognise.
            bool nLegado = uscCabecalho.Tem_Formula_Legado;

            labelControl_Atencao.Text = sAviso;
            // The warning row is shown only when there is text to show.
            layoutControlItem_Atencao.Visibility = sAviso.Length > 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //O botao aparece sempre que existir formula que o motor nao vai reconhecer
            layoutControlItem_Corrigir_Formula.Visibility = nLegado ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        //---------------------------------

        void Cancelar()
        {
            // With Cancel as the result, Abrir returns false.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Saves the edited model, but only when it passes validation and the write succeeds, and
        /// then closes the dialog.
        /// </summary>
        void Salvar()
        {
            // The screen is copied into the entity before validation. A validation failure leaves
            // the form open with nothing saved.
            uscCabecalho.Ler_Modelo(myModelo);
            Ler_Regras();

            // Validar reports problems as a returned exception rather than throwing.
            Exception loEx = Modelo_Titulo.Validar(myModelo);
            if (loEx != null) { Erros.Processar_Erro(loEx); return; }

            CALTARIX.ConexaoSqlClient loCon = null;

            try
            {
                // Paired with Descansar in the finally block, the same as in Carregar.
                Trabalho.Iniciar(true);

                // A fresh connection is made for each save attempt.
                loCon = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                // Like Validar, Gravar returns its error rather than throwing, and the catch
                // covers anything that is thrown.
                loEx = Cadastro_Modelo_Titulo.Gravar(loCon, myModelo);
            }
            catch (Exception ex) { loEx = ex; }
            finally
            {
                // Closed only when it is open, since it may fail before it opens.
                if (loCon != null && loCon.Estado_Conexao == System.Data.ConnectionState.Open) { loCon.Fechar(); }
                Trabalho.Descansar();
            }

            // On a storage error the form stays open with the user's edits, so the save can be
            // tried again.
            if (loEx != null) { Erros.Processar_Erro(loEx); return; }

            // OK is set only after Gravar returns no error.
            this.DialogResult = DialogResult.OK;
            // Close ends ShowDialog, and Abrir then sees OK.
            this.Close();
        }

        //---------------------------------
        // DESIGNER

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The layout control hosts every editor. Its items set where each editor sits and which
        /// rows Mostrar_Atencao can hide.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_Cabecalho;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Emissao_Dia;
        private DevExpress.XtraEditors.LabelControl labelControl_Emissao_Dica;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Vencimento_Tipo;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Vencimento_Dia;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Prorrogar;
        private DevExpress.XtraEditors.LabelControl labelControl_Exemplo;
        private DevExpress.XtraEditors.LabelControl labelControl_Atencao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Corrigir_Formula;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cabecalho;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Datas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao_Dia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao_Dica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vencimento_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vencimento_Dia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Prorrogar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exemplo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atencao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Corrigir_Formula;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Disposes the designer's component container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The issue day starts at 0 and the due day at 10, and the radio
        /// group's item values "D" and "U" are what Ler_Regras compares against. No radio value is
        /// set here, so Carregar picks one.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
            this.spinEdit_Emissao_Dia = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Emissao_Dica = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Vencimento_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.spinEdit_Vencimento_Dia = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_Prorrogar = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Exemplo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Atencao = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Corrigir_Formula = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Cabecalho = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Datas = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Emissao_Dia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emissao_Dica = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vencimento_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vencimento_Dia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Prorrogar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exemplo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atencao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Corrigir_Formula = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Emissao_Dia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Vencimento_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Vencimento_Dia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Prorrogar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Datas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao_Dia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao_Dica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento_Dia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Prorrogar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exemplo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atencao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Corrigir_Formula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl1
            //
            this.layoutControl1.Controls.Add(this.panelControl_Cabecalho);
            this.layoutControl1.Controls.Add(this.spinEdit_Emissao_Dia);
            this.layoutControl1.Controls.Add(this.labelControl_Emissao_Dica);
            this.layoutControl1.Controls.Add(this.radioGroup_Vencimento_Tipo);
            this.layoutControl1.Controls.Add(this.spinEdit_Vencimento_Dia);
            this.layoutControl1.Controls.Add(this.checkEdit_Prorrogar);
            this.layoutControl1.Controls.Add(this.labelControl_Exemplo);
            this.layoutControl1.Controls.Add(this.labelControl_Atencao);
            this.layoutControl1.Controls.Add(this.simpleButton_Corrigir_Formula);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 400);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            //
            // panelControl_Cabecalho
            //
            this.panelControl_Cabecalho.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Cabecalho.Location = new System.Drawing.Point(4, 4);
            this.panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            this.panelControl_Cabecalho.Size = new System.Drawing.Size(972, 176);
            this.panelControl_Cabecalho.TabIndex = 0;
            //
            // spinEdit_Emissao_Dia
            //
            this.spinEdit_Emissao_Dia.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_Emissao_Dia.Location = new System.Drawing.Point(121, 213);
            this.spinEdit_Emissao_Dia.Name = "spinEdit_Emissao_Dia";
            this.spinEdit_Emissao_Dia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Emissao_Dia.Size = new System.Drawing.Size(80, 20);
            this.spinEdit_Emissao_Dia.StyleController = this.layoutControl1;
            this.spinEdit_Emissao_Dia.TabIndex = 1;
            //
            // labelControl_Emissao_Dica
            //
            this.labelControl_Emissao_Dica.Location = new System.Drawing.Point(207, 213);
            this.labelControl_Emissao_Dica.Name = "labelControl_Emissao_Dica";
            this.labelControl_Emissao_Dica.Size = new System.Drawing.Size(400, 13);
            this.labelControl_Emissao_Dica.StyleController = this.layoutControl1;
            this.labelControl_Emissao_Dica.TabIndex = 2;
            this.labelControl_Emissao_Dica.Text = "Zero é o primeiro dia do mês. Dia que o mês não tem vira o último dia dele.";
            //
            // radioGroup_Vencimento_Tipo
            //
            this.radioGroup_Vencimento_Tipo.Location = new System.Drawing.Point(121, 237);
            this.radioGroup_Vencimento_Tipo.Name = "radioGroup_Vencimento_Tipo";
            this.radioGroup_Vencimento_Tipo.Properties.Columns = 2;
            this.radioGroup_Vencimento_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("D", "Dia fixo do mês"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("U", "Dia útil do mês")});
            this.radioGroup_Vencimento_Tipo.Size = new System.Drawing.Size(300, 25);
            this.radioGroup_Vencimento_Tipo.StyleController = this.layoutControl1;
            this.radioGroup_Vencimento_Tipo.TabIndex = 3;
            //
            // spinEdit_Vencimento_Dia
            //
            this.spinEdit_Vencimento_Dia.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            this.spinEdit_Vencimento_Dia.Location = new System.Drawing.Point(540, 237);
            this.spinEdit_Vencimento_Dia.Name = "spinEdit_Vencimento_Dia";
            this.spinEdit_Vencimento_Dia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Vencimento_Dia.Size = new System.Drawing.Size(80, 20);
            this.spinEdit_Vencimento_Dia.StyleController = this.layoutControl1;
            this.spinEdit_Vencimento_Dia.TabIndex = 4;
            //
            // checkEdit_Prorrogar
            //
            this.checkEdit_Prorrogar.Location = new System.Drawing.Point(16, 266);
            this.checkEdit_Prorrogar.Name = "checkEdit_Prorrogar";
            this.checkEdit_Prorrogar.Properties.Caption = "Se o dia cair em fim de semana ou feriado, levar para o próximo dia útil";
            this.checkEdit_Prorrogar.Size = new System.Drawing.Size(948, 20);
            this.checkEdit_Prorrogar.StyleController = this.layoutControl1;
            this.checkEdit_Prorrogar.TabIndex = 5;
            //
            // labelControl_Exemplo
            //
            this.labelControl_Exemplo.Location = new System.Drawing.Point(16, 290);
            this.labelControl_Exemplo.Name = "labelControl_Exemplo";
            this.labelControl_Exemplo.Size = new System.Drawing.Size(948, 13);
            this.labelControl_Exemplo.StyleController = this.layoutControl1;
            this.labelControl_Exemplo.TabIndex = 6;
            //
            // labelControl_Atencao
            //
            this.labelControl_Atencao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Atencao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Atencao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Atencao.Location = new System.Drawing.Point(4, 322);
            this.labelControl_Atencao.Name = "labelControl_Atencao";
            this.labelControl_Atencao.Size = new System.Drawing.Size(830, 13);
            this.labelControl_Atencao.StyleController = this.layoutControl1;
            this.labelControl_Atencao.TabIndex = 7;
            //
            // simpleButton_Corrigir_Formula
            //
            this.simpleButton_Corrigir_Formula.Location = new System.Drawing.Point(838, 322);
            this.simpleButton_Corrigir_Formula.Name = "simpleButton_Corrigir_Formula";
            this.simpleButton_Corrigir_Formula.Size = new System.Drawing.Size(138, 22);
            this.simpleButton_Corrigir_Formula.StyleController = this.layoutControl1;
            this.simpleButton_Corrigir_Formula.TabIndex = 8;
            this.simpleButton_Corrigir_Formula.Text = "Corrigir fórmula";
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Cabecalho,
                this.layoutControlGroup_Datas,
                this.layoutControlItem_Atencao,
                this.layoutControlItem_Corrigir_Formula,
                this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(980, 400);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Cabecalho
            //
            this.layoutControlItem_Cabecalho.Control = this.panelControl_Cabecalho;
            this.layoutControlItem_Cabecalho.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cabecalho.MaxSize = new System.Drawing.Size(0, 180);
            this.layoutControlItem_Cabecalho.MinSize = new System.Drawing.Size(104, 180);
            this.layoutControlItem_Cabecalho.Name = "layoutControlItem_Cabecalho";
            this.layoutControlItem_Cabecalho.Size = new System.Drawing.Size(976, 180);
            this.layoutControlItem_Cabecalho.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cabecalho.TextVisible = false;
            //
            // layoutControlGroup_Datas
            //
            this.layoutControlGroup_Datas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Emissao_Dia,
                this.layoutControlItem_Emissao_Dica,
                this.layoutControlItem_Vencimento_Tipo,
                this.layoutControlItem_Vencimento_Dia,
                this.layoutControlItem_Prorrogar,
                this.layoutControlItem_Exemplo});
            this.layoutControlGroup_Datas.Location = new System.Drawing.Point(0, 180);
            this.layoutControlGroup_Datas.Name = "layoutControlGroup_Datas";
            this.layoutControlGroup_Datas.Size = new System.Drawing.Size(976, 138);
            this.layoutControlGroup_Datas.Text = "Datas de cada mês";
            //
            // layoutControlItem_Emissao_Dia
            //
            this.layoutControlItem_Emissao_Dia.Control = this.spinEdit_Emissao_Dia;
            this.layoutControlItem_Emissao_Dia.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Emissao_Dia.MaxSize = new System.Drawing.Size(191, 24);
            this.layoutControlItem_Emissao_Dia.MinSize = new System.Drawing.Size(191, 24);
            this.layoutControlItem_Emissao_Dia.Name = "layoutControlItem_Emissao_Dia";
            this.layoutControlItem_Emissao_Dia.Size = new System.Drawing.Size(191, 24);
            this.layoutControlItem_Emissao_Dia.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Emissao_Dia.Text = "Dia da emissão:";
            this.layoutControlItem_Emissao_Dia.TextSize = new System.Drawing.Size(96, 13);
            //
            // layoutControlItem_Emissao_Dica
            //
            this.layoutControlItem_Emissao_Dica.Control = this.labelControl_Emissao_Dica;
            this.layoutControlItem_Emissao_Dica.Location = new System.Drawing.Point(191, 0);
            this.layoutControlItem_Emissao_Dica.Name = "layoutControlItem_Emissao_Dica";
            this.layoutControlItem_Emissao_Dica.Size = new System.Drawing.Size(761, 24);
            this.layoutControlItem_Emissao_Dica.TextVisible = false;
            //
            // layoutControlItem_Vencimento_Tipo
            //
            this.layoutControlItem_Vencimento_Tipo.Control = this.radioGroup_Vencimento_Tipo;
            this.layoutControlItem_Vencimento_Tipo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Vencimento_Tipo.MaxSize = new System.Drawing.Size(410, 29);
            this.layoutControlItem_Vencimento_Tipo.MinSize = new System.Drawing.Size(410, 29);
            this.layoutControlItem_Vencimento_Tipo.Name = "layoutControlItem_Vencimento_Tipo";
            this.layoutControlItem_Vencimento_Tipo.Size = new System.Drawing.Size(410, 29);
            this.layoutControlItem_Vencimento_Tipo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vencimento_Tipo.Text = "Vencimento:";
            this.layoutControlItem_Vencimento_Tipo.TextSize = new System.Drawing.Size(96, 13);
            //
            // layoutControlItem_Vencimento_Dia
            //
            this.layoutControlItem_Vencimento_Dia.Control = this.spinEdit_Vencimento_Dia;
            this.layoutControlItem_Vencimento_Dia.Location = new System.Drawing.Point(410, 24);
            this.layoutControlItem_Vencimento_Dia.Name = "layoutControlItem_Vencimento_Dia";
            this.layoutControlItem_Vencimento_Dia.Size = new System.Drawing.Size(542, 29);
            this.layoutControlItem_Vencimento_Dia.Text = "Dia:";
            this.layoutControlItem_Vencimento_Dia.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Vencimento_Dia.TextSize = new System.Drawing.Size(21, 13);
            this.layoutControlItem_Vencimento_Dia.TextToControlDistance = 5;
            //
            // layoutControlItem_Prorrogar
            //
            this.layoutControlItem_Prorrogar.Control = this.checkEdit_Prorrogar;
            this.layoutControlItem_Prorrogar.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItem_Prorrogar.Name = "layoutControlItem_Prorrogar";
            this.layoutControlItem_Prorrogar.Size = new System.Drawing.Size(952, 24);
            this.layoutControlItem_Prorrogar.TextVisible = false;
            //
            // layoutControlItem_Exemplo
            //
            this.layoutControlItem_Exemplo.Control = this.labelControl_Exemplo;
            this.layoutControlItem_Exemplo.Location = new System.Drawing.Point(0, 77);
            this.layoutControlItem_Exemplo.Name = "layoutControlItem_Exemplo";
            this.layoutControlItem_Exemplo.Size = new System.Drawing.Size(952, 17);
            this.layoutControlItem_Exemplo.TextVisible = false;
            //
            // layoutControlItem_Atencao
            //
            this.layoutControlItem_Atencao.Control = this.labelControl_Atencao;
            this.layoutControlItem_Atencao.Location = new System.Drawing.Point(0, 318);
            this.layoutControlItem_Atencao.Name = "layoutControlItem_Atencao";
            this.layoutControlItem_Atencao.Size = new System.Drawing.Size(834, 26);
            this.layoutControlItem_Atencao.TextVisible = false;
            //
            // layoutControlItem_Corrigir_Formula
            //
            this.layoutControlItem_Corrigir_Formula.Control = this.simpleButton_Corrigir_Formula;
            this.layoutControlItem_Corrigir_Formula.Location = new System.Drawing.Point(834, 318);
            this.layoutControlItem_Corrigir_Formula.MaxSize = new System.Drawing.Size(142, 26);
            this.layoutControlItem_Corrigir_Formula.MinSize = new System.Drawing.Size(142, 26);
            this.layoutControlItem_Corrigir_Formula.Name = "layoutControlItem_Corrigir_Formula";
            this.layoutControlItem_Corrigir_Formula.Size = new System.Drawing.Size(142, 26);
            this.layoutControlItem_Corrigir_Formula.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Corrigir_Formula.TextVisible = false;
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 344);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(976, 52);
            //
            // frmModelo_Titulo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 400);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmModelo_Titulo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modelo de Título";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cabecalho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Emissao_Dia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Vencimento_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Vencimento_Dia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Prorrogar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Datas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao_Dia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao_Dica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento_Dia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Prorrogar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exemplo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atencao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Corrigir_Formula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
