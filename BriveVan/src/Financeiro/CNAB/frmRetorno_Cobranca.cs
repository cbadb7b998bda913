/*
 * Runs a bank collection-return screen: the user picks a return file, its bytes go to a
 * Retorno_Cobranca object, and four user controls, a notice, the totals label and the confirm
 * button are redrawn from that object. The only state is myRetorno and the last file path. Each
 * control event changes myRetorno and then calls Exibir, so the screen is always rebuilt from the
 * object rather than patched. Each business call goes through _Executar, which lends the object a
 * short-lived connection and shows any error. The order is: OnLoad loads the pickers, draws the
 * empty screen, then opens the file dialog; confirming checks, asks for critical confirmation,
 * processes, and Exibir then locks the screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro.CNAB {
    /// <summary>
    /// Tela do "Retorno de Cobrança (CNAB)": abre o arquivo de retorno do banco,
    /// mostra o resumo, os títulos e a tarifa, e confirma o processamento (baixas,
    /// juros/multa/desconto/abatimento e tarifa a pagar).
    /// </summary>
    public class frmRetorno_Cobranca : XtraForm {

        #region Variáveis

        /// <summary>
        /// Null until a file loads successfully and replaced only by Abrir_Arquivo, so each handler
        /// tests it for null before touching it.
        /// </summary>
        private BriveVan.Negocios.Financeiro.CNAB.Retorno.Retorno_Cobranca myRetorno;
        //
        private string myCaminho_Arquivo = string.Empty;

        #endregion

        #region Construtor

        /// <summary>
        /// InitializeComponent must run first so the controls exist; the extension then sets up the
        /// form with Processar passed as the Ok confirmation action.
        /// </summary>
        public frmRetorno_Cobranca() {
            InitializeComponent();
            //
            BriveVan.Componentes.Extensoes.ExtXtraForm
               .CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Processar, true);
        }

        #endregion

        #region Manipuladores

        /// <summary>
        /// The design-mode check keeps the designer from opening a database connection; if loading
        /// the pickers fails, the form closes before anything is drawn.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (Program.IsInDesignMode(this))
                return;
            //
            if (!Inicializar_Componentes()) {
                this.Close();
                return;
            }
            //
            Exibir();
            //
            this.BeginInvoke(new Action(
               delegate {
                  // Deferred so the dialog opens after the form is shown. The form closes only
                  // when nothing was opened and no return is loaded, so cancelling the first
                  // dialog closes the screen.
                  if (!Abrir_Arquivo() && myRetorno == null)
                      this.Close();
               }));
        }

        /// <summary>
        /// Returns false when loading the file and movement pickers throws, after the error has
        /// been shown; the event handlers are attached only after a successful load.
        /// </summary>
        private bool Inicializar_Componentes() {
            ConexaoSqlClient objConn = null;
            try {
                Util.Trabalho.Iniciar(true);
                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                //
                uscArquivo.Inicializar_Componentes(objConn);
                uscMovimentos.Inicializar_Componentes(objConn);
            }
            catch (Exception ex) {
                Util.Trabalho.Descansar();
                //
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally {
                Util.Trabalho.Descansar();
                // The connection is only needed to load the pickers and is closed here whether
                // loading succeeded or not.
                if (objConn != null && objConn.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConn.Fechar();
            }
            //
            uscTarifa.Inicializar_Componentes();
            // These two controls take no connection and are set up outside the try, so an
            // exception from them is not caught by this method.
            uscTitulos.Inicializar_Componentes();
            //
            uscArquivo.CALTARIX_Abrir_Arquivo +=
               delegate { Abrir_Arquivo(); };
            //
            uscArquivo.CALTARIX_Conta_Credito_Alterada +=
               delegate { Trocar_Conta_Credito(); };
            //
            uscMovimentos.CALTARIX_Movimento_Alterado +=
               (s, e) => Trocar_Movimento(e.Parametro, e.Movimento_ID);
            //
            uscTarifa.CALTARIX_Opcao_Alterada +=
               delegate {
                   // Before a file is loaded the tariff option has nothing to apply to, so it is
                   // ignored.
                   if (myRetorno == null)
                       return;
                   //
                   myRetorno.Tarifa.Lancar_Titulo = uscTarifa.Lancar_Titulo;
                   // Redraws after the option is copied onto the tariff, so the notice, grid and
                   // button reflect the new choice.
                   Exibir();
               };
            //
            uscTarifa.CALTARIX_Abrir_Parametros +=
               delegate { Abrir_Parametros_Tarifa(); };
            //
            radioGroup_Exibir.SelectedIndexChanged +=
               delegate { uscTitulos.Exibir(myRetorno, _Ocultar_Rotina()); };
            //
            return true;
        }

        /// <summary>Verdadeiro quando a grade esconde os retornos de rotina.</summary>
        private bool _Ocultar_Rotina() {
            // Only index 1 shows everything; index 0 or no selection (-1) hides the routine
            // returns.
            return radioGroup_Exibir.SelectedIndex != 1;
        }

        /// <summary>
        /// Filtro do diálogo: .ret/.txt/.crt e os nomes do Sofisa (1out.12N, 1out.20O, 2out.10D).
        /// </summary>
        private static string Padroes_Arquivo_Retorno() {
            // Gives the three fixed extensions plus one pattern per pair of characters, 12 × 4 =
            // 48, so 51 patterns joined with ';'; for example cDia 'N' and cMes '1' give "*.1?N",
            // which matches 1out.12N.
            var lstPadroes = new List<string> { "*.ret", "*.txt", "*.crt" };
            //
            const string sDias = "123456789OND";
            // The extension is read as a character from sMeses, then any character, then a
            // character from sDias, so 2out.10D is matched by "*.1?D".
            const string sMeses = "0123";
            foreach (char cDia in sDias)
                foreach (char cMes in sMeses)
                    lstPadroes.Add($"*.{cMes}?{cDia}");
            //
            return string.Join(";", lstPadroes);
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Returns true only when a file is chosen, read and loaded; cancelling returns false
        /// silently, while a read error or a failed Carregar returns false after the error has been
        /// shown.
        /// </summary>
        private bool Abrir_Arquivo() {
            byte[] bConteudo;
            string sCaminho;
            //
            using (var objDialog = new OpenFileDialog()) {
                objDialog.Title = "Arquivo de retorno do banco";
                objDialog.Filter = $"Arquivo de retorno (*.ret, *.txt, *.crt e dia e mês do Sofisa, como *.12N)|{Padroes_Arquivo_Retorno()}|Todos os arquivos (*.*)|*.*";
                // The last file's folder is reused only while it still exists.
                if (!string.IsNullOrWhiteSpace(myCaminho_Arquivo) &&
                     Directory.Exists(Path.GetDirectoryName(myCaminho_Arquivo)))
                    objDialog.InitialDirectory = Path.GetDirectoryName(myCaminho_Arquivo);
                //
                if (objDialog.ShowDialog(this) != DialogResult.OK)
                    return false;
                //
                sCaminho = objDialog.FileName;
            }
            //
            try {
                // The whole file is read into memory first, and only its name, not its folder, is
                // handed to Carregar together with the bytes.
                bConteudo = File.ReadAllBytes(sCaminho);
            }
            catch (Exception ex) {
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            //
            var objRetorno = new BriveVan.Negocios.Financeiro.CNAB.Retorno.Retorno_Cobranca(Util.Sessao.Sessao_Atual);
            // The new object replaces myRetorno and the path only after Carregar succeeds, so a
            // failed load keeps the previous return and folder.
            if (!_Executar(objRetorno, () => objRetorno.Carregar(bConteudo, Path.GetFileName(sCaminho))))
                return false;
            //
            myRetorno = objRetorno;
            myCaminho_Arquivo = sCaminho;
            //
            radioGroup_Exibir.SelectedIndex = 0;
            // Each newly opened file starts with the filter on hiding routine returns before the
            // screen is redrawn.
            Exibir();
            return true;
        }

        /// <summary>
        /// Called from OnLoad while myRetorno is still null, so every step here must accept a
        /// missing return; the controls, notice, totals, locks and confirm button are all
        /// recomputed on each call.
        /// </summary>
        private void Exibir() {
            uscArquivo.Exibir(myRetorno, myCaminho_Arquivo);
            uscMovimentos.Exibir(myRetorno);
            uscTarifa.Exibir(myRetorno);
            // The tariff panel is hidden when no return is loaded or the file has no tariff.
            layoutControlItem_Tarifa.Visibility = (myRetorno != null && myRetorno.Tarifa.Tem_Tarifa)
                                                   ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                                   : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            string sAviso = string.Empty;
            // The processed notice takes precedence over the block list. Processing makes the
            // screen read-only.
            if (myRetorno != null && myRetorno.Processado)
                sAviso = $"Retorno processado (arquivo nº {myRetorno.Sequencial_Arquivo}). A tela fica só para consulta. \"Abrir Outro Arquivo...\" começa um novo retorno.";
            else if (myRetorno != null && myRetorno.Bloqueios.Count > 0)
                sAviso = "Este arquivo não pode ser processado: " + string.Join(" ", myRetorno.Bloqueios);
            //
            labelControl_Aviso.Text = sAviso;
            layoutControlItem_Aviso.Visibility = string.IsNullOrEmpty(sAviso)
                                                  ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                                                  : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            //
            uscTitulos.Exibir(myRetorno, _Ocultar_Rotina());
            // Shows the return's per-situation totals, or nothing while no file is loaded.
            labelControl_Totais.Text = myRetorno == null ? string.Empty : myRetorno.Totais_Situacoes();
            //
            bool bBloqueado = myRetorno != null && myRetorno.Processado;
            // Once processed, the editors lock, and the change handlers also return early, so the
            // settings cannot change after settlement.
            uscArquivo.Bloquear(bBloqueado);
            // Locking is recomputed on each redraw, so opening another file after processing
            // unlocks the controls again.
            uscMovimentos.Bloquear(bBloqueado);
            uscTarifa.Bloquear(bBloqueado);
            //
            // Só processa o que puder ser conferido (sem bloqueio) e ainda não tenha sido processado
            var objOk = ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this);
            // The button may not be found, in which case its state is left alone.
            if (objOk != null)
                objOk.Enabled = myRetorno != null && !bBloqueado && myRetorno.Bloqueios.Count == 0;
        }

        #endregion

        #region Eventos dos controles

        /// <summary>
        /// Does nothing before a file is loaded or after processing; if Definir_Conta_Credito
        /// fails, the error is shown by _Executar and the screen still redraws.
        /// </summary>
        private void Trocar_Conta_Credito() {
            if (myRetorno == null || myRetorno.Processado)
                return;
            //
            int? iConta_ID = uscArquivo.Conta_Credito_ID;
            // With no account selected the return keeps its previous credit account, but the
            // screen still redraws.
            if (iConta_ID != null)
                _Executar(myRetorno, () => myRetorno.Definir_Conta_Credito(iConta_ID.Value));
            //
            Exibir();
        }

        /// <summary>
        /// Maps the parameter key to one of five movement IDs; an unknown key changes nothing, yet
        /// Classificar still runs, always before Exibir so the grid shows its result.
        /// </summary>
        private void Trocar_Movimento(string sParametro, string sMovimento_ID) {
            if (myRetorno == null || myRetorno.Processado)
                return;
            //
            if (sParametro == "CNAB_MOFI_BAIXA")
                myRetorno.Movimento_Baixa_ID = sMovimento_ID;
            else if (sParametro == "CNAB_MOFI_JUROS")
                myRetorno.Movimento_Juros_ID = sMovimento_ID;
            else if (sParametro == "CNAB_MOFI_MULTA")
                myRetorno.Movimento_Multa_ID = sMovimento_ID;
            else if (sParametro == "CNAB_MOFI_DESCONTO")
                myRetorno.Movimento_Desconto_ID = sMovimento_ID;
            else if (sParametro == "CNAB_MOFI_ABATIMENTO")
                myRetorno.Movimento_Abatimento_ID = sMovimento_ID;
            //
            myRetorno.Classificar();
            Exibir();
        }

        /// <summary>
        /// The dialog receives the return's own Tarifa object; its result is ignored and the screen
        /// is redrawn however the dialog was closed.
        /// </summary>
        private void Abrir_Parametros_Tarifa() {
            if (myRetorno == null || myRetorno.Processado)
                return;
            //
            using (var objForm = new frmRetorno_Cobranca_Tarifa(myRetorno.Tarifa)) {
                objForm.ShowDialog(this);
            }
            //
            Exibir();
        }

        #endregion

        #region Processar

        /// <summary>
        /// Validar runs only when Conferir_Alteracoes returns null, since ?? takes the first
        /// non-null exception, and either one stops processing through _Executar before the
        /// confirmation is shown.
        /// </summary>
        private void Processar() {
            if (myRetorno == null) {
                Util.Mensagem.Exibir_Informacao("Abra um arquivo de retorno.");
                // Without a loaded file there is nothing to check, so the user is told to open
                // one.
                return;
            }
            // A second confirmation after processing does nothing.
            if (myRetorno.Processado)
                return; // concluído
            //
            // Confere as alterações e valida antes de confirmar
            if (!_Executar(myRetorno, () => myRetorno.Conferir_Alteracoes() ?? myRetorno.Validar()))
                return;
            //
            var objForms = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // Nothing is settled unless the user accepts the critical confirmation showing the
            // summary.
            if (!objForms.CALTARIX_Exibir_Confirmacao_Critica("Processar retorno de cobrança", myRetorno.Resumo()))
                return;
            //
            if (!_Executar(myRetorno, () => myRetorno.Processar()))
                return;
            //
            Exibir();
            //
            int iBaixados = myRetorno.Titulos.Count(t => t.Baixa);
            // Counts tariff days that received a payable title key; for example 3 titles with
            // Baixa and 2 such days give "3 título(s) receberam baixa. 2 título(s) a pagar de
            // tarifa criado(s).", and the tariff sentence is omitted when the count is 0.
            int iTarifas = myRetorno.Tarifa.Dias.Count(d => !string.IsNullOrWhiteSpace(d.Titulo_Pagar_Pkey));
            //
            Util.Mensagem.Exibir_Informacao(
               $"Retorno processado (arquivo nº {myRetorno.Sequencial_Arquivo}). {iBaixados} título(s) receberam baixa." +
               (iTarifas > 0 ? $" {iTarifas} título(s) a pagar de tarifa criado(s)." : string.Empty) +
               (myRetorno.Titulos.Any(t => t.Atencao) ? " Confira na grade as linhas que pedem atenção." : string.Empty));
        }

        /// <summary>
        /// Executa a operação com conexão de curta duração (fechada ao final).
        /// Retorna false quando ocorrer erro, já exibido ao usuário.
        /// </summary>
        private bool _Executar(
           BriveVan.Negocios.Financeiro.CNAB.Retorno.Retorno_Cobranca objRetorno,
           Func<Exception> fOperacao) {
            // Holds the operation's result: a returned exception, one it threw, or null for
            // success.
            Exception objError = null;
            //
            ConexaoSqlClient objConn = null;
            try {
                Util.Trabalho.Iniciar(true);
                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The return holds a connection only while the operation runs. The finally clears
                // it, so it never keeps a closed connection between calls.
                objRetorno.Conexao = objConn;
                // An exception returned by the operation and one it throws are both shown through
                // the flyout and give false.
                objError = fOperacao();
            }
            catch (Exception ex) {
                // A failure while creating the connection also lands here, before Conexao is set;
                // the finally still clears it.
                objError = ex;
            }
            finally {
                Util.Trabalho.Descansar();
                // The connection is closed only if it is still open when the operation ends.
                if (objConn != null && objConn.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConn.Fechar();
                //
                objRetorno.Conexao = null;
            }
            //
            if (objError != null) {
                // The error is shown only after the finally has closed the connection and cleared
                // the busy state.
                Util.Erros.Processar_Erro_Flyout(objError, this);
                return false;
            }
            //
            return true;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container; the child controls are disposed by the base form along
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks eight layout items vertically: instruction, file, movements, tariff, notice,
        /// filter, titles grid and totals; the tariff and notice items are shown and hidden by
        /// Exibir.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRetorno_Cobranca));
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.uscArquivo = new BriveVan.Financeiro.CNAB.uscRetorno_Cobranca_Arquivo();
            this.uscMovimentos = new BriveVan.Financeiro.CNAB.uscRetorno_Cobranca_Movimentos();
            this.uscTarifa = new BriveVan.Financeiro.CNAB.uscRetorno_Cobranca_Tarifa();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Exibir = new DevExpress.XtraEditors.RadioGroup();
            this.uscTitulos = new BriveVan.Financeiro.CNAB.uscRetorno_Cobranca_Titulos();
            this.labelControl_Totais = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Arquivo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Movimentos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tarifa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exibir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Totais = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Exibir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tarifa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exibir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Totais)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Main.Controls.Add(this.uscArquivo);
            this.layoutControl_Main.Controls.Add(this.uscMovimentos);
            this.layoutControl_Main.Controls.Add(this.uscTarifa);
            this.layoutControl_Main.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Exibir);
            this.layoutControl_Main.Controls.Add(this.uscTitulos);
            this.layoutControl_Main.Controls.Add(this.labelControl_Totais);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1151, 484, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(1100, 656);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // labelControl_Instrucao
            // 
            this.labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucao.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(1092, 13);
            this.labelControl_Instrucao.StyleController = this.layoutControl_Main;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = resources.GetString("labelControl_Instrucao.Text");
            // 
            // uscArquivo
            // 
            this.uscArquivo.Location = new System.Drawing.Point(4, 21);
            this.uscArquivo.Name = "uscArquivo";
            this.uscArquivo.Size = new System.Drawing.Size(1092, 104);
            this.uscArquivo.TabIndex = 1;
            // 
            // uscMovimentos
            // 
            this.uscMovimentos.Location = new System.Drawing.Point(4, 129);
            this.uscMovimentos.Name = "uscMovimentos";
            this.uscMovimentos.Size = new System.Drawing.Size(1092, 53);
            this.uscMovimentos.TabIndex = 2;
            // 
            // uscTarifa
            // 
            this.uscTarifa.Location = new System.Drawing.Point(4, 186);
            this.uscTarifa.Name = "uscTarifa";
            this.uscTarifa.Size = new System.Drawing.Size(1092, 86);
            this.uscTarifa.TabIndex = 3;
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso.Location = new System.Drawing.Point(4, 276);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(1092, 1);
            this.labelControl_Aviso.StyleController = this.layoutControl_Main;
            this.labelControl_Aviso.TabIndex = 4;
            // 
            // radioGroup_Exibir
            // 
            this.radioGroup_Exibir.EditValue = 0;
            this.radioGroup_Exibir.Location = new System.Drawing.Point(4, 281);
            this.radioGroup_Exibir.Name = "radioGroup_Exibir";
            this.radioGroup_Exibir.Properties.Columns = 2;
            this.radioGroup_Exibir.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Ocultar os retornos de rotina (entrada confirmada, tarifa, confirmação de instrução)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Exibir todos os retornos")});
            this.radioGroup_Exibir.Size = new System.Drawing.Size(1092, 34);
            this.radioGroup_Exibir.StyleController = this.layoutControl_Main;
            this.radioGroup_Exibir.TabIndex = 5;
            // 
            // uscTitulos
            // 
            this.uscTitulos.Location = new System.Drawing.Point(4, 319);
            this.uscTitulos.Name = "uscTitulos";
            this.uscTitulos.Size = new System.Drawing.Size(1092, 316);
            this.uscTitulos.TabIndex = 6;
            // 
            // labelControl_Totais
            // 
            this.labelControl_Totais.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Totais.Appearance.Options.UseFont = true;
            this.labelControl_Totais.Location = new System.Drawing.Point(4, 639);
            this.labelControl_Totais.Name = "labelControl_Totais";
            this.labelControl_Totais.Size = new System.Drawing.Size(1092, 13);
            this.labelControl_Totais.StyleController = this.layoutControl_Main;
            this.labelControl_Totais.TabIndex = 7;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Instrucao,
            this.layoutControlItem_Arquivo,
            this.layoutControlItem_Movimentos,
            this.layoutControlItem_Tarifa,
            this.layoutControlItem_Aviso,
            this.layoutControlItem_Exibir,
            this.layoutControlItem_Titulos,
            this.layoutControlItem_Totais});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1100, 656);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Instrucao
            // 
            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(1096, 17);
            this.layoutControlItem_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Arquivo
            // 
            this.layoutControlItem_Arquivo.Control = this.uscArquivo;
            this.layoutControlItem_Arquivo.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Arquivo.MaxSize = new System.Drawing.Size(0, 108);
            this.layoutControlItem_Arquivo.MinSize = new System.Drawing.Size(293, 108);
            this.layoutControlItem_Arquivo.Name = "layoutControlItem_Arquivo";
            this.layoutControlItem_Arquivo.Size = new System.Drawing.Size(1096, 108);
            this.layoutControlItem_Arquivo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Arquivo.TextVisible = false;
            // 
            // layoutControlItem_Movimentos
            // 
            this.layoutControlItem_Movimentos.Control = this.uscMovimentos;
            this.layoutControlItem_Movimentos.Location = new System.Drawing.Point(0, 125);
            this.layoutControlItem_Movimentos.MaxSize = new System.Drawing.Size(0, 57);
            this.layoutControlItem_Movimentos.MinSize = new System.Drawing.Size(383, 57);
            this.layoutControlItem_Movimentos.Name = "layoutControlItem_Movimentos";
            this.layoutControlItem_Movimentos.Size = new System.Drawing.Size(1096, 57);
            this.layoutControlItem_Movimentos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Movimentos.TextVisible = false;
            // 
            // layoutControlItem_Tarifa
            // 
            this.layoutControlItem_Tarifa.Control = this.uscTarifa;
            this.layoutControlItem_Tarifa.Location = new System.Drawing.Point(0, 182);
            this.layoutControlItem_Tarifa.MaxSize = new System.Drawing.Size(0, 90);
            this.layoutControlItem_Tarifa.MinSize = new System.Drawing.Size(334, 90);
            this.layoutControlItem_Tarifa.Name = "layoutControlItem_Tarifa";
            this.layoutControlItem_Tarifa.Size = new System.Drawing.Size(1096, 90);
            this.layoutControlItem_Tarifa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tarifa.TextVisible = false;
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 272);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(1096, 5);
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // layoutControlItem_Exibir
            // 
            this.layoutControlItem_Exibir.Control = this.radioGroup_Exibir;
            this.layoutControlItem_Exibir.Location = new System.Drawing.Point(0, 277);
            this.layoutControlItem_Exibir.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem_Exibir.MinSize = new System.Drawing.Size(54, 38);
            this.layoutControlItem_Exibir.Name = "layoutControlItem_Exibir";
            this.layoutControlItem_Exibir.Size = new System.Drawing.Size(1096, 38);
            this.layoutControlItem_Exibir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Exibir.TextVisible = false;
            // 
            // layoutControlItem_Titulos
            // 
            this.layoutControlItem_Titulos.Control = this.uscTitulos;
            this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 315);
            this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            this.layoutControlItem_Titulos.Size = new System.Drawing.Size(1096, 320);
            this.layoutControlItem_Titulos.TextVisible = false;
            // 
            // layoutControlItem_Totais
            // 
            this.layoutControlItem_Totais.Control = this.labelControl_Totais;
            this.layoutControlItem_Totais.Location = new System.Drawing.Point(0, 635);
            this.layoutControlItem_Totais.Name = "layoutControlItem_Totais";
            this.layoutControlItem_Totais.Size = new System.Drawing.Size(1096, 17);
            this.layoutControlItem_Totais.TextVisible = false;
            // 
            // frmRetorno_Cobranca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 656);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmRetorno_Cobranca";
            this.Text = "Retorno de Cobrança (CNAB)";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Exibir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tarifa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exibir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Totais)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Componentes

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Hosts every control through Root, so visibility changes on its items resize the rest of
        /// the screen.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        //
        private uscRetorno_Cobranca_Arquivo uscArquivo;
        private uscRetorno_Cobranca_Movimentos uscMovimentos;
        private uscRetorno_Cobranca_Tarifa uscTarifa;
        /// <summary>
        /// Sized one pixel high and auto-sized vertically, so it grows to fit whatever notice
        /// Exibir writes.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        /// <summary>
        /// Its item values 0 and 1 match the index test in _Ocultar_Rotina, and it starts at 0,
        /// hiding routine returns.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Exibir;
        private uscRetorno_Cobranca_Titulos uscTitulos;
        private DevExpress.XtraEditors.LabelControl labelControl_Totais;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Arquivo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimentos;
        /// <summary>
        /// Toggled by Exibir according to whether the loaded file carries a tariff.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tarifa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exibir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Titulos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Totais;
        //
        #endregion
    }
}
