/*
 * A Windows Forms dialog for sending collection titles to the bank. It receives a list of title
 * IDs and loads them, along with the accounts that have a CNAB type, into one Remessa_Cobranca
 * object. The user picks the account, folder and file name on that object. Gerar then validates,
 * asks for confirmation, records the remittance in the database and writes the file to disk. Every
 * database step opens a fresh connection, sets it on myRemessa.Conexao for that single call and
 * resets it to null afterwards. After each step the screen is redrawn from myRemessa's state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Negocios.Financeiro.CNAB.Remessa;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Helpers;
using DevExpress.XtraLayout.Resizing;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.ViewInfo;
using BriveVan.Objetos;
using Util = CALTARIX.Winforms.Util;

namespace BriveVan.Financeiro.CNAB
{
    /// <summary>
    /// Tela de remessa de cobrança. Recebe a lista de títulos, gera o arquivo de remessa da conta escolhida,
    /// registra os títulos como enviados e salva o arquivo gerado.
    /// </summary>
    public class frmRemessa_Cobranca : XtraForm
    {
        private LayoutControl layoutControl_Main;
        private LayoutControlGroup Root;

        private LabelControl labelControl_Instrucao;
        private LookUpEdit lookUpEdit_Conta;
        private LabelControl labelControl_Aviso;
        private uscRemessa_Cobranca_Titulos uscTitulos;
        private TextEdit textEdit_Pasta;
        private SimpleButton simpleButton_Pasta;
        private LabelControl labelControl_Totais;

        private LayoutControlItem layoutControlItem_Instrucao;
        private LayoutControlItem layoutControlItem_Conta;
        private LayoutControlItem layoutControlItem_Aviso;
        private LayoutControlItem layoutControlItem_Titulos;
        private LayoutControlItem layoutControlItem_Pasta;
        private LayoutControlItem layoutControlItem_Botao_Pasta;
        private LayoutControlItem layoutControlItem_Totais;
        private TextEdit textEdit_Nome_Arquivo;
        private LayoutControlItem layoutControlItem_Nome_Arquivo;

        /// <summary>
        /// Holds all state for the screen: the titles, their marks, the chosen account, the folder
        /// and the file name. Its Conexao is non-null only while a Carregar or Executar block is
        /// running.
        /// </summary>
        private Remessa_Cobranca myRemessa = new Remessa_Cobranca(Util.Sessao.Sessao_Atual);
        private List<string> myTitulos = new List<string>();
        /// <summary>
        /// Set while Carregar fills the account lookup, so that EditValueChanged raised during
        /// loading does not run Trocar_Conta. The single-account preselection happens after this
        /// flag is cleared, so that one does run Trocar_Conta.
        /// </summary>
        private bool myCarregando = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used alone, this constructor wires no events and leaves myTitulos empty.
        /// </summary>
        public frmRemessa_Cobranca()
        {
            this.InitializeComponent();
        }

        public frmRemessa_Cobranca(List<string> listTitulos_ID) : this()
        {
            // A null list becomes an empty one, so Carregar_Titulos always receives a list.
            myTitulos = listTitulos_ID ?? new List<string>();

            Inicializar_Componentes();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skips the database load when the form is opened in the designer.
            if (Program.IsInDesignMode(this)) return;

            Carregar();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Gerar, true);

            uscTitulos.Inicializar_Componentes();
            // Keeps the totals line in step with every mark or unmark in the titles grid.
            uscTitulos.CALTARIX_Marcacao_Alterada += (s, e) => Atualizar_Totais();

            lookUpEdit_Conta.EditValueChanged += (s, e) => { if (!myCarregando) Trocar_Conta(); };
            simpleButton_Pasta.Click += (s, e) => Alterar_Pasta();
        }

        private void Carregar()
        {
            // Errors are collected here instead of thrown, so the finally block can release the
            // connection before anything is shown to the user.
            Exception oPegadinha = null;
            ConexaoSqlClient oConexaoCarregamento = null;
            DataTable oContas = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                myCarregando = true;
                oConexaoCarregamento = new ConexaoSqlClient(Util.Logon.String_Conexao);
                oContas = Remessa_Cobranca.Carregar_Contas(oConexaoCarregamento);

                lookUpEdit_Conta.Properties.DataSource = oContas;

                // The connection is attached only for Carregar_Titulos. The account list is loaded
                // by passing the connection explicitly.
                myRemessa.Conexao = oConexaoCarregamento;

                // Carregar_Titulos reports failure by returning an Exception, which is handled
                // exactly like a thrown one.
                oPegadinha = myRemessa.Carregar_Titulos(myTitulos);
            }
            catch (Exception ex)
            {
                oPegadinha = ex;
            }
            finally
            {
                myCarregando = false;

                Util.Trabalho.Descansar();

                // Closes the connection only if it is open, so a connection that was never opened
                // is left untouched.
                if (oConexaoCarregamento != null && oConexaoCarregamento.Estado_Conexao == System.Data.ConnectionState.Open)
                    oConexaoCarregamento.Fechar();

                myRemessa.Conexao = null;
            }

            // The grid is filled before the error check, so whatever titles loaded are briefly
            // shown before an error closes the form.
            uscTitulos.Exibir(myRemessa);
            Atualizar_Tela();

            if (oPegadinha != null)
            {
                Util.Erros.Processar_Erro(oPegadinha);
                this.Close();
                return;
            }

            // With no CNAB account, the form stays open only for viewing, since Gerar refuses to
            // run without an account.
            if (oContas == null || oContas.Rows.Count == 0)
            {
                Util.Mensagem.Exibir_Informacao("Nenhuma conta corrente tem tipo de CNAB definido. Defina 240 ou 400 " +
                    "em Tipo CNAB no cadastro da conta (Manutenção de Contas Bancárias) e configure os parâmetros dela.");
                return;
            }

            //Só uma conta com CNAB? Já deixa escolhida.
            if (oContas.Rows.Count == 1)
                lookUpEdit_Conta.EditValue = oContas.Rows[0]["Conta_ID"];
        }

        #region Escolhas

        private void Trocar_Conta()
        {
            // EditValue is null or DBNull when the lookup is cleared. There is nothing to switch
            // to in that case.
            if (lookUpEdit_Conta.EditValue == null || lookUpEdit_Conta.EditValue == DBNull.Value) return;

            int iConta_ID = Convert.ToInt32(lookUpEdit_Conta.EditValue);

            // The ?? chain calls Sugerir_Nome_Arquivo only when Definir_Conta returns null
            // (success). Both calls share one connection, and the first non-null error is the one
            // reported.
            Executar(() => myRemessa.Definir_Conta(iConta_ID) ?? myRemessa.Sugerir_Nome_Arquivo());

            // Redrawn even when the switch failed, so the screen shows whatever state myRemessa
            // was left in.
            uscTitulos.Exibir(myRemessa);
            Atualizar_Tela();
        }

        private void Atualizar_Tela()
        {
            textEdit_Pasta.Text = myRemessa.Pasta;
            textEdit_Nome_Arquivo.Text = myRemessa.Nome_Arquivo;

            string sAviso = string.Empty;

            // Only one warning is shown. An unsupported bank takes precedence over a missing
            // folder, and no warning appears before an account is chosen.
            if (myRemessa.Conta != null && !myRemessa.Banco_Portado)
                sAviso = "A remessa deste banco (padrão " + myRemessa.Tipo_CNAB + ") ainda não está disponível nesta tela. " +
                    "Os títulos aparecem só para conferência.";
            else if (myRemessa.Conta != null && string.IsNullOrWhiteSpace(myRemessa.Pasta))
                sAviso = "A conta não tem pasta para o arquivo da remessa. Escolha uma em \"Alterar Pasta...\", ou a tela " +
                    "pede ao gerar.";

            labelControl_Aviso.Text = sAviso;
            // The warning row is hidden when there is no text, so it takes no space.
            layoutControlItem_Aviso.Visibility = string.IsNullOrEmpty(sAviso) ? LayoutVisibility.Never : LayoutVisibility.Always;

            Atualizar_Totais();
        }

        private void Atualizar_Totais()
        {
            // With 3 of 5 titles marked, this reads "3 título(s) marcado(s) de 5" followed by the
            // marked total formatted as currency in the current culture.
            labelControl_Totais.Text = string.Format("{0} título(s) marcado(s) de {1}  |  Total: {2:C2}",
                myRemessa.Marcados.Count,
                myRemessa.Titulos.Count,
                myRemessa.Total_Marcado);
        }

        /// <summary>
        /// Returns true only when a folder was chosen and applied. Gerar relies on this to decide
        /// whether to continue.
        /// </summary>
        private bool Alterar_Pasta()
        {
            if (myRemessa.Conta == null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha a conta da remessa.");
                return false;
            }

            using (FolderBrowserDialog objDialogo = new FolderBrowserDialog())
            {
                objDialogo.Description = "Pasta onde o arquivo da remessa será salvo";

                // Preselects the current folder only if it still exists on disk.
                if (!string.IsNullOrWhiteSpace(myRemessa.Pasta) && Directory.Exists(myRemessa.Pasta))
                    objDialogo.SelectedPath = myRemessa.Pasta;

                if (objDialogo.ShowDialog(this) != DialogResult.OK)
                    return false;

                // Yes saves the folder for the account through Executar, which uses a database
                // connection. No applies it through Usar_Pasta directly, without opening any
                // connection.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Usar a pasta " + objDialogo.SelectedPath +
                    " também nas próximas remessas desta conta?") == DialogResult.Yes)
                {
                    // If saving the folder fails, false is returned so Gerar stops before
                    // confirmation.
                    if (!Executar(() => myRemessa.Gravar_Pasta(objDialogo.SelectedPath)))
                        return false;
                }
                else
                {
                    myRemessa.Usar_Pasta(objDialogo.SelectedPath);
                }
            }

            Atualizar_Tela();
            return true;
        }

        private bool Confirmar()
        {
            StringBuilder sbMensagem = new StringBuilder();

            sbMensagem.AppendLine(string.Format("Gerar a remessa com {0} título(s), total de {1:C2}?",
                myRemessa.Marcados.Count,
                myRemessa.Total_Marcado));
            // Uses the lookup's display text, built from the Descricao column.
            sbMensagem.AppendLine("Conta: " + lookUpEdit_Conta.Text);
            sbMensagem.AppendLine("Os títulos ficam registrados como enviados ao banco.");

            return Util.Mensagem.Exibir_Pergunta_Sim_Nao(sbMensagem.ToString()) == DialogResult.Yes;
        }

        #endregion

        #region Gerar

        private void Gerar()
        {
            if (myRemessa.Conta == null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha a conta da remessa.");
                return;
            }

            // Copies the user's edit of the file name into myRemessa before Validar, so validation
            // checks the name that will actually be used.
            myRemessa.Definir_Nome_Arquivo(textEdit_Nome_Arquivo.Text);

            if (!Executar(() => myRemessa.Validar()))
                return;

            //Sem pasta no cadastro da conta? Pede uma agora.
            if (string.IsNullOrWhiteSpace(myRemessa.Pasta))
            {
                // When the account has no folder, the user must pick one. Validar runs again
                // afterwards because the folder has changed.
                if (!Alterar_Pasta())
                    return;

                if (!Executar(() => myRemessa.Validar()))
                    return;
            }

            if (!Confirmar())
                return;

            //Grava no Banco de Dados.
            if (!Executar(() => myRemessa.Gerar()))
                return;

            //Se o arquivo não for salvo, a remessa já foi gravada e os títulos já constam como enviados.
            if (!Salvar_Arquivo())
            {
                Util.Mensagem.Exibir_Aviso("A remessa foi gravada, mas o arquivo não foi salvo em disco. " +
                    "Os títulos já constam como enviados. O arquivo fica guardado no sistema com a remessa e pode ser recuperado depois.");

                // Returns OK even though no file was written, because the database part has
                // already completed.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            Util.Mensagem.Exibir_Informacao("Remessa gerada em " + myRemessa.Caminho_Salvo + ".");

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Grava o arquivo. Se falhar (trava, permissão, caminho), pergunta outro lugar, até salvar ou desistir.
        /// </summary>
        private bool Salvar_Arquivo()
        {
            // Starts from the path myRemessa suggests. If that path is blank, the loop goes
            // straight to the save dialog.
            string sCaminho = myRemessa.Caminho_Sugerido;

            while (true)
            {
                if (!string.IsNullOrWhiteSpace(sCaminho))
                {
                    Exception oErro = myRemessa.Salvar_Arquivo(sCaminho);

                    if (oErro == null)
                        return true;

                    // Each failed attempt is reported before the user is asked for another
                    // location. The loop ends only on a successful save or when the dialog is
                    // cancelled.
                    Util.Erros.Processar_Erro(oErro);
                }

                sCaminho = Escolher_Outro_Lugar(sCaminho);

                if (string.IsNullOrWhiteSpace(sCaminho))
                    return false;
            }
        }

        private string Escolher_Outro_Lugar(string sSugerido)
        {
            using (SaveFileDialog objDialogo = new SaveFileDialog())
            {
                objDialogo.Title = "Salvar o arquivo da remessa";
                // Proposes the file name from the last attempted path, or the remittance's name
                // when there is no path yet.
                objDialogo.FileName = string.IsNullOrWhiteSpace(sSugerido) ? myRemessa.Nome_Arquivo : Path.GetFileName(sSugerido);
                objDialogo.Filter = "Arquivo de remessa (*.txt;*.rem;*.crm)|*.txt;*.rem;*.crm|Todos os arquivos (*.*)|*.*";
                // No overwrite prompt is shown when an existing file is chosen. The path is passed
                // straight to myRemessa.Salvar_Arquivo.
                objDialogo.OverwritePrompt = false;

                // Cancelling returns an empty string, which Salvar_Arquivo treats as giving up.
                return objDialogo.ShowDialog(this) == DialogResult.OK ? objDialogo.FileName : string.Empty;
            }
        }

        /// <summary>
        /// Runs one myRemessa operation on a fresh connection. Returns true only if the operation
        /// returned null and threw nothing; otherwise it reports the error and returns false.
        /// </summary>
        private bool Executar(Func<Exception> fOperacao)
        {
            Exception oPegadinha = null;
            ConexaoSqlClient oConexaoRemessa = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                oConexaoRemessa = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myRemessa.Conexao = oConexaoRemessa;

                // The operation must use myRemessa.Conexao. The connection is only created here,
                // not opened; the check before Fechar shows the operation opens it when needed.
                oPegadinha = fOperacao();
            }
            catch (Exception ex)
            {
                oPegadinha = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (oConexaoRemessa != null && oConexaoRemessa.Estado_Conexao == System.Data.ConnectionState.Open)
                    oConexaoRemessa.Fechar();

                myRemessa.Conexao = null;
            }

            if (oPegadinha != null)
            {
                Util.Erros.Processar_Erro(oPegadinha);
                return false;
            }

            return true;
        }

        #endregion

        #region 'Designer'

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

        private void InitializeComponent()
        {
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit_Conta = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.uscTitulos = new BriveVan.Financeiro.CNAB.uscRemessa_Cobranca_Titulos();
            this.textEdit_Pasta = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Pasta = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Totais = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Nome_Arquivo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pasta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Botao_Pasta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Totais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome_Arquivo = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botao_Pasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Totais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_Arquivo)).BeginInit();
            this.SuspendLayout();

            this.layoutControl_Main.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Main.Controls.Add(this.lookUpEdit_Conta);
            this.layoutControl_Main.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Main.Controls.Add(this.uscTitulos);
            this.layoutControl_Main.Controls.Add(this.textEdit_Pasta);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Pasta);
            this.layoutControl_Main.Controls.Add(this.labelControl_Totais);
            this.layoutControl_Main.Controls.Add(this.textEdit_Nome_Arquivo);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(900, 560);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";

            this.labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(876, 26);
            this.labelControl_Instrucao.StyleController = this.layoutControl_Main;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = "Escolha a conta da remessa e confira os títulos. Os que podem ir já vêm marcados; " +
                "os que precisam de atenção trazem embaixo a explicação. Depois, Processar gera o arquivo para enviar ao banco.";

            this.lookUpEdit_Conta.Location = new System.Drawing.Point(115, 42);
            this.lookUpEdit_Conta.Name = "lookUpEdit_Conta";
            this.lookUpEdit_Conta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_Conta.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Banco_Codigo", "Banco", 50),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Banco", "Nome do Banco", 180),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Conta", "Conta", 100),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Titular", "Titular", 250),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Tipo_CNAB", "CNAB", 50)});
            this.lookUpEdit_Conta.Properties.DisplayMember = "Descricao";
            this.lookUpEdit_Conta.Properties.NullText = "Escolha a conta da remessa...";
            this.lookUpEdit_Conta.Properties.ValueMember = "Conta_ID";
            this.lookUpEdit_Conta.Size = new System.Drawing.Size(773, 20);
            this.lookUpEdit_Conta.StyleController = this.layoutControl_Main;
            this.lookUpEdit_Conta.TabIndex = 1;

            this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso.Location = new System.Drawing.Point(12, 66);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(876, 13);
            this.labelControl_Aviso.StyleController = this.layoutControl_Main;
            this.labelControl_Aviso.TabIndex = 2;

            this.uscTitulos.Location = new System.Drawing.Point(12, 83);
            this.uscTitulos.Name = "uscTitulos";
            this.uscTitulos.Size = new System.Drawing.Size(876, 385);
            this.uscTitulos.TabIndex = 3;

            this.textEdit_Pasta.Location = new System.Drawing.Point(115, 472);
            this.textEdit_Pasta.Name = "textEdit_Pasta";
            this.textEdit_Pasta.Properties.ReadOnly = true;
            this.textEdit_Pasta.Size = new System.Drawing.Size(653, 20);
            this.textEdit_Pasta.StyleController = this.layoutControl_Main;
            this.textEdit_Pasta.TabIndex = 4;
            this.textEdit_Pasta.TabStop = false;

            this.simpleButton_Pasta.Location = new System.Drawing.Point(772, 472);
            this.simpleButton_Pasta.Name = "simpleButton_Pasta";
            this.simpleButton_Pasta.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Pasta.StyleController = this.layoutControl_Main;
            this.simpleButton_Pasta.TabIndex = 5;
            this.simpleButton_Pasta.Text = "Alterar Pasta...";

            this.labelControl_Totais.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.labelControl_Totais.Appearance.Options.UseFont = true;
            this.labelControl_Totais.Location = new System.Drawing.Point(12, 522);
            this.labelControl_Totais.Name = "labelControl_Totais";
            this.labelControl_Totais.Size = new System.Drawing.Size(876, 13);
            this.labelControl_Totais.StyleController = this.layoutControl_Main;
            this.labelControl_Totais.TabIndex = 7;

            this.textEdit_Nome_Arquivo.Location = new System.Drawing.Point(115, 498);
            this.textEdit_Nome_Arquivo.Name = "textEdit_Nome_Arquivo";
            this.textEdit_Nome_Arquivo.Properties.MaxLength = 200;
            this.textEdit_Nome_Arquivo.Size = new System.Drawing.Size(773, 20);
            this.textEdit_Nome_Arquivo.StyleController = this.layoutControl_Main;
            this.textEdit_Nome_Arquivo.TabIndex = 6;

            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(880, 30);
            this.layoutControlItem_Instrucao.TextVisible = false;

            this.layoutControlItem_Conta.Control = this.lookUpEdit_Conta;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(880, 24);
            this.layoutControlItem_Conta.Text = "Conta da remessa:";
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(91, 13);

            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(880, 17);
            this.layoutControlItem_Aviso.TextVisible = false;

            this.layoutControlItem_Titulos.Control = this.uscTitulos;
            this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            this.layoutControlItem_Titulos.Size = new System.Drawing.Size(880, 389);
            this.layoutControlItem_Titulos.TextVisible = false;

            this.layoutControlItem_Pasta.Control = this.textEdit_Pasta;
            this.layoutControlItem_Pasta.Location = new System.Drawing.Point(0, 460);
            this.layoutControlItem_Pasta.Name = "layoutControlItem_Pasta";
            this.layoutControlItem_Pasta.Size = new System.Drawing.Size(760, 26);
            this.layoutControlItem_Pasta.Text = "Pasta do arquivo:";
            this.layoutControlItem_Pasta.TextSize = new System.Drawing.Size(91, 13);

            this.layoutControlItem_Botao_Pasta.Control = this.simpleButton_Pasta;
            this.layoutControlItem_Botao_Pasta.Location = new System.Drawing.Point(760, 460);
            this.layoutControlItem_Botao_Pasta.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Botao_Pasta.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Botao_Pasta.Name = "layoutControlItem_Botao_Pasta";
            this.layoutControlItem_Botao_Pasta.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Botao_Pasta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Botao_Pasta.TextVisible = false;

            this.layoutControlItem_Totais.Control = this.labelControl_Totais;
            this.layoutControlItem_Totais.Location = new System.Drawing.Point(0, 510);
            this.layoutControlItem_Totais.Name = "layoutControlItem_Totais";
            this.layoutControlItem_Totais.Size = new System.Drawing.Size(880, 30);
            this.layoutControlItem_Totais.TextVisible = false;

            this.layoutControlItem_Nome_Arquivo.Control = this.textEdit_Nome_Arquivo;
            this.layoutControlItem_Nome_Arquivo.Location = new System.Drawing.Point(0, 486);
            this.layoutControlItem_Nome_Arquivo.Name = "layoutControlItem_Nome_Arquivo";
            this.layoutControlItem_Nome_Arquivo.Size = new System.Drawing.Size(880, 24);
            this.layoutControlItem_Nome_Arquivo.Text = "Nome do arquivo:";
            this.layoutControlItem_Nome_Arquivo.TextSize = new System.Drawing.Size(91, 13);

            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Instrucao,
                this.layoutControlItem_Conta,
                this.layoutControlItem_Aviso,
                this.layoutControlItem_Titulos,
                this.layoutControlItem_Pasta,
                this.layoutControlItem_Botao_Pasta,
                this.layoutControlItem_Nome_Arquivo,
                this.layoutControlItem_Totais});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(900, 560);
            this.Root.TextVisible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmRemessa_Cobranca";
            this.Text = "Remessa de Cobrança (CNAB)";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botao_Pasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Totais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_Arquivo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
