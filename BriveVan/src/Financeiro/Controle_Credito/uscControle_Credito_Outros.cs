/*
 * Shows one customer's credit status and overdue-invoice rule, or, when no customer is set, the
 * default rule for new customers. The host calls Definir_Cliente and then Carregar. Carregar runs
 * the one-time setup and then Atualizar, which loads the status and the rule on a background task
 * and fills the controls back on the UI thread. Alterar_Situacao and Salvar_Regra validate the
 * input, check the parent form and the permission, and write synchronously between Util.Trabalho
 * markers. Both then reload through Atualizar. myCliente_ID decides the mode for every path, and
 * mySituacao_Atual keeps the last status shown so a status change can be compared with it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Negocios.Financeiro.Controle_Credito;

namespace BriveVan.Financeiro.Controle_Credito
{
    /// <summary>
    /// Panel for one customer's credit status and overdue-invoice rule. With no customer set it
    /// edits the default rule for new customers instead.
    /// </summary>
    [ToolboxItem(false)]
    public class uscControle_Credito_Outros : UserControl
    {
        /// <summary>
        /// Stored by Criar_Ribbon from the page it receives.
        /// </summary>
        private RibbonControl myRibbonControl;
        //
        private bool myInicializado;
        //
        private string myCliente_ID = string.Empty;
        //
        private string mySituacao_Atual = string.Empty;
        //
        private string myTexto_Situacao = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private GroupControl groupControl_Situacao;
        private LabelControl labelControl_Situacao_Informativo;
        private ComboBoxEdit comboBoxEdit_Situacao;
        private SimpleButton simpleButton_Alterar_Situacao;
        private LabelControl labelControl_Situacao_Nova;
        private TextEdit textEdit_Situacao_Atual;
        private LabelControl labelControl_Situacao_Atual;
        private GroupControl groupControl_Atraso;
        private LabelControl labelControl_Atraso_Informativo;
        private CheckEdit checkEdit_Liberar_A_Vista;
        private SimpleButton simpleButton_Salvar_Regra;
        private LabelControl labelControl_Dias_Sufixo;
        private TextEdit textEdit_Dias_Atraso;
        private LabelControl labelControl_Dias_Atraso;
        private CheckEdit checkEdit_Bloquear_Atrasados;

        /// <summary>
        /// Only builds the controls. Nothing is loaded until Carregar is called.
        /// </summary>
        public uscControle_Credito_Outros()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent, so the designer's initial values do
            // not fire them.
            this.checkEdit_Bloquear_Atrasados.CheckedChanged += (s, e) => { Ajustar_Regra(); };
            // Unlike Atualizar, both button handlers do their writes on the UI thread and wait for
            // them.
            this.simpleButton_Alterar_Situacao.Click += (s, e) => { Alterar_Situacao(); };
            this.simpleButton_Salvar_Regra.Click += (s, e) => { Salvar_Regra(); };
        }

        /// <summary>
        /// Runs on the first Carregar rather than in the constructor.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Keeps the designer text of the hint label before Exibir_Situacao can replace it with
            // the warning, so a valid status can restore it later.
            myTexto_Situacao = this.labelControl_Situacao_Informativo.Text;

            // This label keeps the information style for good. The status label's style is
            // switched by Exibir_Situacao instead.
            this.labelControl_Atraso_Informativo.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            // The items must exist before Exibir_Situacao positions the combo. Carregar guarantees
            // this by running setup before the first Atualizar.
            this.comboBoxEdit_Situacao.CALTARIX_Carregar_Situacao_Cliente(false, "<NÃO DEFINIDO>");
            this.textEdit_Dias_Atraso.CALTARIX_Ajustar_Campo_Numerico(true, "###0");

            // Set only after every setup step has returned. If one of them throws, the next
            // Carregar runs the whole setup again.
            myInicializado = true;
        }

        /// <summary>
        /// Null becomes empty, which puts the panel in default mode. This does not reload the
        /// panel; Carregar must be called afterwards.
        /// </summary>
        public void Definir_Cliente(string sCliente_ID)
        {
            myCliente_ID = sCliente_ID ?? string.Empty;
        }

        /// <summary>
        /// An empty or whitespace-only ID counts as no customer.
        /// </summary>
        private bool Modo_Padrao
        {
            get { return String.IsNullOrWhiteSpace(myCliente_ID); }
        }

        public void Carregar()
        {
            // Setup runs once. Later calls only reload the data.
            if (!myInicializado) { Inicializar_Componentes(); }

            // Atualizar is async void, so Carregar returns before the data is on screen and cannot
            // see load errors.
            Atualizar();
        }

        /// <summary>
        /// Reads the status and the rule off the UI thread. Controls are touched only after the
        /// await, back on the UI thread. Errors are reported here and never escape this async void
        /// method.
        /// </summary>
        private async void Atualizar()
        {
            // Snapshot taken before the await. The background work and the staleness check both
            // use these copies, not the live field.
            bool bPadrao = this.Modo_Padrao;
            string sCliente_ID = myCliente_ID;
            //
            this.groupControl_Situacao.Visible = !bPadrao;
            //
            Exception objErro = null;
            string sSituacao = string.Empty;
            // Written inside the task and read after the await. It stays null only when the task
            // returns an error, and the method returns before reading it in that case.
            clsCliente_Credito_Controle objControle = null;
            //
            this.CALTARIX_Trabalho_Iniciar();
            //
            try
            {
                // The lambda returns its exception as a value instead of throwing. The outer catch
                // handles only failures of the await itself.
                objErro = await Task.Run(() =>
                {
                    // One connection serves both the status query and the rule load. The finally
                    // block closes it only if it is still open.
                    ConexaoSqlClient objConexao = null;
                    //
                    try
                    {
                        // Opened on the background thread, so the UI stays responsive while it
                        // connects.
                        objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        //
                        if (!bPadrao)
                        {
                            // Reports failure through its return value rather than by throwing,
                            // and hands the raw status text back through sSituacao.
                            Exception objErroConsulta = Controle_Credito_Cliente.Carregar_Situacao(sCliente_ID, out sSituacao, objConexao);
                            // If the status query fails, the rule is not loaded and no field is
                            // changed.
                            if (objErroConsulta != null) { return objErroConsulta; }
                        }
                        //
                        objControle = new clsCliente_Credito_Controle(Util.Sessao.Sessao_Atual, objConexao);
                        // In default mode the ID passed here is empty.
                        objControle.Cliente_ID = sCliente_ID;
                        // Fills Bloquear_Atrasados, Dias_Atraso and Liberar_A_Vista, which are
                        // copied to the controls after the await. Any exception it throws is
                        // caught below and returned as the task's result.
                        objControle.Carregar();
                        //
                        return null;
                    }
                    catch (Exception objException) { return objException; }
                    finally { if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) { objConexao.Fechar(); } }
                });
            }
            catch (Exception objException) { objErro = objException; }
            finally { this.CALTARIX_Trabalho_Descansar(); }
            //
            if (objErro != null) { Util.Erros.Processar_Erro(objErro); return; }
            // Definir_Cliente may have switched customers while the load ran. Showing this result
            // would then put the old customer's data on screen.
            if (sCliente_ID != this.myCliente_ID) { return; }
            //
            if (!bPadrao) { Exibir_Situacao(sSituacao); }
            //
            this.checkEdit_Bloquear_Atrasados.Checked = objControle.Bloquear_Atrasados;
            // Setting Checked to its current value raises no CheckedChanged, so Ajustar_Regra is
            // also called below.
            this.textEdit_Dias_Atraso.EditValue = objControle.Dias_Atraso;
            this.checkEdit_Liberar_A_Vista.Checked = objControle.Liberar_A_Vista;
            //
            Ajustar_Regra();
        }

        /// <summary>
        /// Updates the current-status box, the combo and the hint label together, so all three
        /// always describe the same code. For example, "-1" is always rejected and shows "Código
        /// -1, …" with the combo cleared, while an empty value shows "Sem situação".
        /// </summary>
        private void Exibir_Situacao(string sSituacao)
        {
            mySituacao_Atual = sSituacao ?? string.Empty;
            // A null result covers empty, non-numeric, -1 or out-of-range codes. Any of these
            // clears the combo and shows the warning.
            clsCliente.eSituacao? objSituacao = Ler_Situacao(mySituacao_Atual);
            //
            if (objSituacao != null)
            {
                // The description comes from Controle_Credito_Cliente through Descrever_Situacao,
                // not from the combo text.
                this.textEdit_Situacao_Atual.Text = Descrever_Situacao(objSituacao.Value);
                // The combo items are keyed by the numeric value as text, for example "2".
                this.comboBoxEdit_Situacao.CALTARIX_Posicionar_Item(((int)objSituacao.Value).ToString());
                this.labelControl_Situacao_Informativo.Text = myTexto_Situacao;
                this.labelControl_Situacao_Informativo.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            }
            else
            {
                this.textEdit_Situacao_Atual.Text = String.IsNullOrWhiteSpace(mySituacao_Atual) ? "Sem situação" : ("Código " + mySituacao_Atual + ", fora das situações do ATMOS");
                // With no selection, Alterar_Situacao refuses to proceed until the user picks a
                // status.
                this.comboBoxEdit_Situacao.SelectedIndex = -1;
                this.labelControl_Situacao_Informativo.Text = "A situação gravada não é nenhuma das quatro do ATMOS. Escolha Ativo, Inativo, Inativo em Protesto ou Inativo em Débito e clique em Alterar Situação para corrigir.";
                this.labelControl_Situacao_Informativo.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Alerta, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            }
        }

        /// <summary>
        /// The single parser for both stored codes and combo keys, so both follow the same rules.
        /// For example, "abc" and "-1" give null, and " 2 " gives 2 only if the enum defines 2.
        /// </summary>
        private static clsCliente.eSituacao? Ler_Situacao(string sSituacao)
        {
            int iSituacao;
            // Surrounding spaces are ignored, so " 2 " reads as 2. A -1 is rejected even if the
            // enum defines it.
            if (!Int32.TryParse((sSituacao ?? string.Empty).Trim(), out iSituacao)) { return null; }
            //
            if ((iSituacao == -1) || !Enum.IsDefined(typeof(clsCliente.eSituacao), iSituacao)) { return null; }
            //
            return (clsCliente.eSituacao)iSituacao;
        }

        /// <summary>
        /// Turns the enum into its numeric text, so value 2 becomes "2", and lets
        /// Controle_Credito_Cliente pick the label.
        /// </summary>
        private static string Descrever_Situacao(clsCliente.eSituacao objSituacao)
        {
            return Controle_Credito_Cliente.Descrever_Situacao(((int)objSituacao).ToString());
        }

        /// <summary>
        /// Runs on every CheckedChanged of the block checkbox and once more at the end of
        /// Atualizar.
        /// </summary>
        private void Ajustar_Regra()
        {
            // The disabled fields keep their values, and Salvar_Regra still sends them.
            this.textEdit_Dias_Atraso.Enabled = this.checkEdit_Bloquear_Atrasados.Checked;
            this.checkEdit_Liberar_A_Vista.Enabled = this.checkEdit_Bloquear_Atrasados.Checked;
        }

        /// <summary>
        /// Shows its own warning when it returns true, so callers only need to return.
        /// </summary>
        private bool Cliente_Pendente()
        {
            // Outside that form no customer is ever treated as pending.
            frmControle_Credito_Cliente objForm = this.ParentForm as frmControle_Credito_Cliente;
            //
            if ((objForm != null) && objForm.Cliente_Pendente)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um cliente, ou escolha o padrão para os novos clientes, para alterar.");
                return true;
            }
            //
            return false;
        }

        /// <summary>
        /// Checks run in this order: pending customer, default mode, selection, no change,
        /// permission, confirmation. Only then is the write made and the panel reloaded.
        /// </summary>
        private void Alterar_Situacao()
        {
            if (Cliente_Pendente()) { return; }
            //
            if (this.Modo_Padrao) { Util.Mensagem.Exibir_Aviso("A situação é de um cliente. O padrão para os novos clientes não tem situação."); return; }
            //
            clsCliente.eSituacao? objNova = Ler_Situacao(this.comboBoxEdit_Situacao.SelectedItem == null ? string.Empty : CALTARIX.Dicionario.Pegar_Chave(this.comboBoxEdit_Situacao.SelectedItem));
            // Reached when nothing is selected or the key is not one of the defined situations.
            if (objNova == null) { Util.Mensagem.Exibir_Aviso("Escolha a nova situação e clique em Alterar Situação."); this.comboBoxEdit_Situacao.Focus(); return; }
            //
            clsCliente.eSituacao? objAtual = Ler_Situacao(mySituacao_Atual);
            // An unreadable stored status is null, so any valid choice counts as a change. This is
            // how a bad code gets corrected.
            if (objAtual == objNova) { Util.Mensagem.Exibir_Aviso("O cliente já está " + Descrever_Situacao(objNova.Value) + "."); return; }
            //
            if (!Diretiva_Controle_Credito.Permitir("DRTV_FIN_CREDITO_SITUACAO", false, this.Name + ".Alterar_Situacao")) { return; }
            //
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Alterar a situação do cliente de " + this.textEdit_Situacao_Atual.Text + " para " + Descrever_Situacao(objNova.Value) + "?") == DialogResult.No) { return; }
            //
            Exception objErro = null;
            //
            try
            {
                // Paired with Descansar in the finally block, so the busy state ends even when the
                // write throws.
                Util.Trabalho.Iniciar(true);
                //
                objErro = Controle_Credito_Cliente.Alterar_Situacao(myCliente_ID, objNova.Value);
            }
            catch (Exception objException) { objErro = objException; }
            finally { Util.Trabalho.Descansar(); }
            //
            if (objErro != null) { Util.Erros.Processar_Erro(objErro); return; }
            //
            this.Atualizar();
        }

        /// <summary>
        /// Checks run in this order: pending customer, day count, permission. The permission check
        /// also receives Modo_Padrao. In default mode the empty myCliente_ID is sent as the
        /// customer, which is how the default rule is addressed.
        /// </summary>
        private void Salvar_Regra()
        {
            // Joined with this.Name for the permission check. With the designer name it gives
            // "uscControle_Credito_Outros.Salvar_Regra".
            const string sNomeRotina = "Salvar_Regra";
            //
            if (Cliente_Pendente()) { return; }
            //
            int iDias_Atraso = 0;
            //
            if ((this.textEdit_Dias_Atraso.EditValue != null) && (this.textEdit_Dias_Atraso.EditValue != DBNull.Value))
            {
                // Parsed from the editor value's text with the current culture. "abc" fails, for
                // example, and shows the warning below.
                decimal dDias;
                // Whole values in decimal form pass, for example 3.0 is accepted while 2.5 is
                // refused. An empty field saves 0 days.
                if (!Decimal.TryParse(this.textEdit_Dias_Atraso.EditValue.ToString(), out dDias) || (dDias != Math.Truncate(dDias)))
                {
                    Util.Mensagem.Exibir_Aviso("Informe os dias de atraso em número inteiro.");
                    this.textEdit_Dias_Atraso.Focus();
                    return;
                }
                //
                iDias_Atraso = (int)dDias;
            }
            //
            if (!Diretiva_Controle_Credito.Permitir("DRTV_FIN_CREDITO_REGRAS", this.Modo_Padrao, this.Name + "." + sNomeRotina)) { return; }
            //
            Exception objErro = null;
            //
            try
            {
                // Same busy pattern as Alterar_Situacao, with the write waited on before the
                // message appears.
                Util.Trabalho.Iniciar(true);
                //
                objErro = Controle_Credito_Cliente.Salvar_Regra_Atraso(myCliente_ID, this.checkEdit_Bloquear_Atrasados.Checked, iDias_Atraso, this.checkEdit_Liberar_A_Vista.Checked);
            }
            catch (Exception objException) { objErro = objException; }
            finally { Util.Trabalho.Descansar(); }
            //
            if (objErro != null) { Util.Erros.Processar_Erro(objErro); return; }
            //
            Util.Mensagem.Exibir_Informacao(this.Modo_Padrao ? "Regra de duplicata vencida gravada no padrão. Vale para os clientes cadastrados daqui em diante." : "Regra de duplicata vencida gravada.");
            // Reloads so the fields show the stored rule.
            this.Atualizar();
        }

        /// <summary>
        /// Adds a "Fechar" group whose button closes the form that holds this panel. ParentForm is
        /// read when the button is clicked, not when the ribbon is built.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            //
            RibbonPageGroup objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup.Tag = "##";
            //
            objRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (e, s) => { this.ParentForm.Close(); };
        }

        /// <summary>
        /// Standard designer disposal. components is disposed only when it was created, and the
        /// base class then disposes the child controls.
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
        /// Both groups dock to the top. groupControl_Situacao is added to Controls last, so it
        /// docks first and sits above groupControl_Atraso. When Atualizar hides it in default mode,
        /// the rule group moves up to the top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscControle_Credito_Outros));
            this.groupControl_Situacao = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Situacao_Informativo = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Alterar_Situacao = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Situacao_Nova = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Situacao_Atual = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Situacao_Atual = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Atraso = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Atraso_Informativo = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Salvar_Regra = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Liberar_A_Vista = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Dias_Sufixo = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Dias_Atraso = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Dias_Atraso = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Bloquear_Atrasados = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Situacao)).BeginInit();
            this.groupControl_Situacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao_Atual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Atraso)).BeginInit();
            this.groupControl_Atraso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Liberar_A_Vista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias_Atraso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Bloquear_Atrasados.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Situacao
            // 
            this.groupControl_Situacao.Controls.Add(this.labelControl_Situacao_Informativo);
            this.groupControl_Situacao.Controls.Add(this.simpleButton_Alterar_Situacao);
            this.groupControl_Situacao.Controls.Add(this.comboBoxEdit_Situacao);
            this.groupControl_Situacao.Controls.Add(this.labelControl_Situacao_Nova);
            this.groupControl_Situacao.Controls.Add(this.textEdit_Situacao_Atual);
            this.groupControl_Situacao.Controls.Add(this.labelControl_Situacao_Atual);
            this.groupControl_Situacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Situacao.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Situacao.Name = "groupControl_Situacao";
            this.groupControl_Situacao.Size = new System.Drawing.Size(1000, 130);
            this.groupControl_Situacao.TabIndex = 0;
            this.groupControl_Situacao.Text = "Situação do cliente";
            // 
            // labelControl_Situacao_Informativo
            // 
            this.labelControl_Situacao_Informativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Situacao_Informativo.Location = new System.Drawing.Point(12, 90);
            this.labelControl_Situacao_Informativo.Name = "labelControl_Situacao_Informativo";
            this.labelControl_Situacao_Informativo.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Situacao_Informativo.Size = new System.Drawing.Size(720, 25);
            this.labelControl_Situacao_Informativo.TabIndex = 4;
            this.labelControl_Situacao_Informativo.Text = "Escolha a nova situação e clique em Alterar Situação. Muda só a situação, sem abrir o cadastro do cliente.";
            // 
            // simpleButton_Alterar_Situacao
            // 
            this.simpleButton_Alterar_Situacao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Alterar_Situacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Alterar_Situacao.ImageOptions.SvgImage")));
            this.simpleButton_Alterar_Situacao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Alterar_Situacao.Location = new System.Drawing.Point(388, 59);
            this.simpleButton_Alterar_Situacao.Name = "simpleButton_Alterar_Situacao";
            this.simpleButton_Alterar_Situacao.Size = new System.Drawing.Size(120, 22);
            this.simpleButton_Alterar_Situacao.TabIndex = 5;
            this.simpleButton_Alterar_Situacao.Text = "Alterar Situação";
            // 
            // comboBoxEdit_Situacao
            // 
            this.comboBoxEdit_Situacao.Location = new System.Drawing.Point(120, 60);
            this.comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            this.comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao.Size = new System.Drawing.Size(260, 20);
            this.comboBoxEdit_Situacao.TabIndex = 3;
            // 
            // labelControl_Situacao_Nova
            // 
            this.labelControl_Situacao_Nova.Location = new System.Drawing.Point(12, 63);
            this.labelControl_Situacao_Nova.Name = "labelControl_Situacao_Nova";
            this.labelControl_Situacao_Nova.Size = new System.Drawing.Size(72, 13);
            this.labelControl_Situacao_Nova.TabIndex = 2;
            this.labelControl_Situacao_Nova.Text = "Nova situação:";
            // 
            // textEdit_Situacao_Atual
            // 
            this.textEdit_Situacao_Atual.Location = new System.Drawing.Point(120, 34);
            this.textEdit_Situacao_Atual.Name = "textEdit_Situacao_Atual";
            this.textEdit_Situacao_Atual.Properties.ReadOnly = true;
            this.textEdit_Situacao_Atual.Size = new System.Drawing.Size(260, 20);
            this.textEdit_Situacao_Atual.TabIndex = 1;
            this.textEdit_Situacao_Atual.TabStop = false;
            // 
            // labelControl_Situacao_Atual
            // 
            this.labelControl_Situacao_Atual.Location = new System.Drawing.Point(12, 37);
            this.labelControl_Situacao_Atual.Name = "labelControl_Situacao_Atual";
            this.labelControl_Situacao_Atual.Size = new System.Drawing.Size(72, 13);
            this.labelControl_Situacao_Atual.TabIndex = 0;
            this.labelControl_Situacao_Atual.Text = "Situação atual:";
            // 
            // groupControl_Atraso
            // 
            this.groupControl_Atraso.Controls.Add(this.labelControl_Atraso_Informativo);
            this.groupControl_Atraso.Controls.Add(this.simpleButton_Salvar_Regra);
            this.groupControl_Atraso.Controls.Add(this.checkEdit_Liberar_A_Vista);
            this.groupControl_Atraso.Controls.Add(this.labelControl_Dias_Sufixo);
            this.groupControl_Atraso.Controls.Add(this.textEdit_Dias_Atraso);
            this.groupControl_Atraso.Controls.Add(this.labelControl_Dias_Atraso);
            this.groupControl_Atraso.Controls.Add(this.checkEdit_Bloquear_Atrasados);
            this.groupControl_Atraso.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Atraso.Location = new System.Drawing.Point(0, 130);
            this.groupControl_Atraso.Name = "groupControl_Atraso";
            this.groupControl_Atraso.Size = new System.Drawing.Size(1000, 180);
            this.groupControl_Atraso.TabIndex = 1;
            this.groupControl_Atraso.Text = "Duplicata vencida";
            // 
            // labelControl_Atraso_Informativo
            // 
            this.labelControl_Atraso_Informativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Atraso_Informativo.Location = new System.Drawing.Point(12, 116);
            this.labelControl_Atraso_Informativo.Name = "labelControl_Atraso_Informativo";
            this.labelControl_Atraso_Informativo.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Atraso_Informativo.Size = new System.Drawing.Size(720, 38);
            this.labelControl_Atraso_Informativo.TabIndex = 5;
            this.labelControl_Atraso_Informativo.Text = resources.GetString("labelControl_Atraso_Informativo.Text");
            // 
            // simpleButton_Salvar_Regra
            // 
            this.simpleButton_Salvar_Regra.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar_Regra.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Salvar_Regra.ImageOptions.SvgImage")));
            this.simpleButton_Salvar_Regra.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Salvar_Regra.Location = new System.Drawing.Point(440, 85);
            this.simpleButton_Salvar_Regra.Name = "simpleButton_Salvar_Regra";
            this.simpleButton_Salvar_Regra.Size = new System.Drawing.Size(110, 22);
            this.simpleButton_Salvar_Regra.TabIndex = 6;
            this.simpleButton_Salvar_Regra.Text = "Salvar Regra";
            // 
            // checkEdit_Liberar_A_Vista
            // 
            this.checkEdit_Liberar_A_Vista.Location = new System.Drawing.Point(30, 86);
            this.checkEdit_Liberar_A_Vista.Name = "checkEdit_Liberar_A_Vista";
            this.checkEdit_Liberar_A_Vista.Properties.Caption = "Não exigir na venda à vista";
            this.checkEdit_Liberar_A_Vista.Size = new System.Drawing.Size(400, 20);
            this.checkEdit_Liberar_A_Vista.TabIndex = 4;
            // 
            // labelControl_Dias_Sufixo
            // 
            this.labelControl_Dias_Sufixo.Location = new System.Drawing.Point(238, 63);
            this.labelControl_Dias_Sufixo.Name = "labelControl_Dias_Sufixo";
            this.labelControl_Dias_Sufixo.Size = new System.Drawing.Size(19, 13);
            this.labelControl_Dias_Sufixo.TabIndex = 3;
            this.labelControl_Dias_Sufixo.Text = "dias";
            // 
            // textEdit_Dias_Atraso
            // 
            this.textEdit_Dias_Atraso.Location = new System.Drawing.Point(160, 60);
            this.textEdit_Dias_Atraso.Name = "textEdit_Dias_Atraso";
            this.textEdit_Dias_Atraso.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Dias_Atraso.TabIndex = 2;
            // 
            // labelControl_Dias_Atraso
            // 
            this.labelControl_Dias_Atraso.Location = new System.Drawing.Point(32, 63);
            this.labelControl_Dias_Atraso.Name = "labelControl_Dias_Atraso";
            this.labelControl_Dias_Atraso.Size = new System.Drawing.Size(109, 13);
            this.labelControl_Dias_Atraso.TabIndex = 1;
            this.labelControl_Dias_Atraso.Text = "Vencida há pelo menos";
            // 
            // checkEdit_Bloquear_Atrasados
            // 
            this.checkEdit_Bloquear_Atrasados.Location = new System.Drawing.Point(10, 34);
            this.checkEdit_Bloquear_Atrasados.Name = "checkEdit_Bloquear_Atrasados";
            this.checkEdit_Bloquear_Atrasados.Properties.Caption = "Conferir duplicata vencida na venda";
            this.checkEdit_Bloquear_Atrasados.Size = new System.Drawing.Size(500, 20);
            this.checkEdit_Bloquear_Atrasados.TabIndex = 0;
            // 
            // uscControle_Credito_Outros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Atraso);
            this.Controls.Add(this.groupControl_Situacao);
            this.Name = "uscControle_Credito_Outros";
            this.Size = new System.Drawing.Size(1000, 500);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Situacao)).EndInit();
            this.groupControl_Situacao.ResumeLayout(false);
            this.groupControl_Situacao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao_Atual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Atraso)).EndInit();
            this.groupControl_Atraso.ResumeLayout(false);
            this.groupControl_Atraso.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Liberar_A_Vista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias_Atraso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Bloquear_Atrasados.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
