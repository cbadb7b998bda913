/*
 * Builds a bank collection remittance from the receivable IDs its caller passes in, around one
 * shared Remessa_Cobranca object. Carregar fills the account lookup and loads the titles, which
 * the titles control and the totals label then display. Picking an account runs Trocar_Conta,
 * which sets the account and suggests a file name. Gerar then validates, asks for a folder when
 * none is set, confirms, generates and writes the file to disk. Each call made through _Executar
 * gives myRemessa a fresh connection and clears it afterwards, so its methods have a connection
 * only inside those calls or during Carregar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.CNAB.Remessa;
using static BriveVan.Util;

namespace BriveVan.Financeiro.CNAB
{
    /// <summary>
    /// Gera a remessa de cobrança a partir dos títulos a receber escolhidos. Quem abre a tela
    /// passa os IDs dos títulos; a tela mostra os que podem ir e os que ficam para trás.
    /// </summary>
    public partial class frmRemessa_Cobranca : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the account, titles, markings, folder and file name that every part of the form
        /// reads; its Conexao is set only while a load or an _Executar call is running.
        /// </summary>
        private Remessa_Cobranca myRemessa = new Remessa_Cobranca(Sessao.Sessao_Atual);
        /// <summary>
        /// The parameterless constructor leaves this empty and wires no events; only the list
        /// constructor calls Inicializar_Componentes.
        /// </summary>
        private List<string> myTitulos = new List<string>();
        /// <summary>
        /// True while Carregar fills the lookup, so that setting its DataSource does not run
        /// Trocar_Conta through EditValueChanged.
        /// </summary>
        private bool myCarregando = false;

        public frmRemessa_Cobranca()
        {
            InitializeComponent();
        }

        public frmRemessa_Cobranca(List<string> listTitulos_ID)
            : this()
        {
            // A null list becomes an empty one, so Carregar_Titulos never receives null.
            this.myTitulos = listTitulos_ID ?? new List<string>();
            this.Inicializar_Componentes();
        }

        #region Load

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer the form stops here and opens no database connection.
            if (Program.IsInDesignMode(this))
                return;

            this.Carregar();
        }

        /// <summary>
        /// Ajusta o botão de processar e liga os eventos da tela.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Gives Gerar to the form extension as the action of the Ok button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Gerar, true);

            this.uscTitulos.Inicializar_Componentes();

            // Recomputes the totals line from myRemessa each time the titles control reports a
            // marking change.
            this.uscTitulos.CALTARIX_Marcacao_Alterada += (s, e) =>
            {
                this.Atualizar_Totais();
            };

            this.lookUpEdit_Conta.EditValueChanged += (s, e) =>
            {
                if (this.myCarregando)
                    return;

                this.Trocar_Conta();
            };

            this.simpleButton_Pasta.Click += (s, e) =>
            {
                this.Alterar_Pasta();
            };
        }

        #endregion

        #region Dados

        /// <summary>
        /// Contas com o tipo de CNAB definido e os títulos pedidos.
        /// </summary>
        private void Carregar()
        {
            // Holds either the Exception that Carregar_Titulos returns or one that is thrown; both
            // are handled the same way after the finally block.
            Exception objErro = null;
            ConexaoSqlClient objConexao = null;
            DataTable tblContas = null;

            try
            {
                Trabalho.Iniciar(true);

                this.myCarregando = true;

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                tblContas = Remessa_Cobranca.Carregar_Contas(objConexao);
                this.lookUpEdit_Conta.Properties.DataSource = tblContas;

                this.myRemessa.Conexao = objConexao;
                objErro = this.myRemessa.Carregar_Titulos(this.myTitulos);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                // Reset before the single-account selection below, so that selection does run
                // Trocar_Conta.
                this.myCarregando = false;

                Trabalho.Descansar();

                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();

                this.myRemessa.Conexao = null;
            }

            // The titles are shown even after an error, before the form closes.
            this.uscTitulos.Exibir(this.myRemessa);
            this.Atualizar_Tela();

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                this.Close();
                return;
            }

            // With no account the form stays open, and the titles can still be checked.
            if ((tblContas == null) || (tblContas.Rows.Count == 0))
            {
                Mensagem.Exibir_Informacao("Nenhuma conta corrente tem tipo de CNAB definido. Defina 240 ou 400 em Tipo CNAB no cadastro da conta (Manutenção de Contas Bancárias) e configure os parâmetros dela.");
                return;
            }

            if (tblContas.Rows.Count == 1)
            {
                // With exactly one account it is selected automatically, and because myCarregando
                // is already false, EditValueChanged runs Trocar_Conta for it.
                this.lookUpEdit_Conta.EditValue = tblContas.Rows[0]["Conta_ID"];
            }
        }

        /// <summary>
        /// Prepara a conta que a remessa vai usar.
        /// </summary>
        private void Trocar_Conta()
        {
            // Clearing the lookup leaves the account already held by myRemessa unchanged.
            if ((this.lookUpEdit_Conta.EditValue == null) || (this.lookUpEdit_Conta.EditValue == DBNull.Value))
                return;

            int iConta_ID = Convert.ToInt32(this.lookUpEdit_Conta.EditValue);

            // Both calls share one connection, and the file name is suggested only when
            // Definir_Conta returned no error; the screen is refreshed either way.
            this._Executar(delegate()
            {
                Exception objErroL = this.myRemessa.Definir_Conta(iConta_ID);

                return objErroL ?? this.myRemessa.Sugerir_Nome_Arquivo();
            });

            this.uscTitulos.Exibir(this.myRemessa);
            this.Atualizar_Tela();
        }

        #endregion

        #region Tela

        private void Atualizar_Tela()
        {
            // Overwrites whatever the user typed in the file name edit with the value held by
            // myRemessa.
            this.textEdit_Pasta.Text = myRemessa.Pasta;
            this.textEdit_Nome_Arquivo.Text = myRemessa.Nome_Arquivo;

            string sAviso = string.Empty;

            // The unported-bank warning takes precedence: a bank that is not ported and has no
            // folder shows only the first message.
            if ((myRemessa.Conta != null) && !myRemessa.Banco_Portado)
            {
                sAviso = "A remessa deste banco (padrão " + myRemessa.Tipo_CNAB + ") ainda não está disponível nesta tela. Os títulos aparecem só para conferência.";
            }
            else if ((myRemessa.Conta != null) && string.IsNullOrWhiteSpace(myRemessa.Pasta))
            {
                sAviso = "A conta não tem pasta para o arquivo da remessa. Escolha uma em \"Alterar Pasta...\", ou a tela pede ao gerar.";
            }

            this.labelControl_Aviso.Text = sAviso;
            // Hidden when there is nothing to say, so no empty line is left above the grid.
            this.layoutControlItem_Aviso.Visibility = string.IsNullOrEmpty(sAviso) ? LayoutVisibility.Never : LayoutVisibility.Always;

            this.Atualizar_Totais();
        }

        private void Atualizar_Totais()
        {
            // For example, 3 of 10 titles marked with 150.5 in total reads "3 título(s) marcado(s)
            // de 10 | Total:" followed by 150.5 in the current culture's currency format.
            this.labelControl_Totais.Text = string.Format("{0} título(s) marcado(s) de {1}  |  Total: {2:C2}",
                                                          this.myRemessa.Marcados.Count,
                                                          this.myRemessa.Titulos.Count,
                                                          this.myRemessa.Total_Marcado);
        }

        /// <summary>
        /// Returns true only when a folder was chosen and, if it was kept for the account,
        /// Gravar_Pasta succeeded; Gerar relies on this to continue.
        /// </summary>
        private bool Alterar_Pasta()
        {
            if (myRemessa.Conta == null)
            {
                Mensagem.Exibir_Informacao("Escolha a conta da remessa.");
                return false;
            }

            using (FolderBrowserDialog objDialogo = new FolderBrowserDialog())
            {
                objDialogo.Description = "Pasta onde o arquivo da remessa será salvo";

                if (!string.IsNullOrWhiteSpace(myRemessa.Pasta) && System.IO.Directory.Exists(myRemessa.Pasta))
                    objDialogo.SelectedPath = myRemessa.Pasta;

                if (objDialogo.ShowDialog(this) != DialogResult.OK)
                    return false;

                // Yes stores the folder for the account through a connection; No sets it only on
                // this remittance through Usar_Pasta, with no connection.
                if (Mensagem.Exibir_Pergunta_Sim_Nao(
                        "Usar a pasta " + objDialogo.SelectedPath + " também nas próximas remessas desta conta?")
                    == DialogResult.Yes)
                {
                    if (!this._Executar(() => myRemessa.Gravar_Pasta(objDialogo.SelectedPath)))
                        return false;
                }
                else
                {
                    this.myRemessa.Usar_Pasta(objDialogo.SelectedPath);
                }
            }

            this.Atualizar_Tela();

            return true;
        }

        private bool Confirmar()
        {
            StringBuilder sTexto = new StringBuilder();
            sTexto.AppendLine(string.Format("Gerar a remessa com {0} título(s), total de {1:C2}?",
                                            myRemessa.Marcados.Count, myRemessa.Total_Marcado));
            // The lookup text is the account's Descricao, its display member.
            sTexto.AppendLine("Conta: " + lookUpEdit_Conta.Text);
            sTexto.AppendLine("Os títulos ficam registrados como enviados ao banco.");

            return Mensagem.Exibir_Pergunta_Sim_Nao(sTexto.ToString()) == DialogResult.Yes;
        }

        #endregion

        #region Gerar

        private void Gerar()
        {
            if (this.myRemessa.Conta == null)
            {
                Mensagem.Exibir_Informacao("Escolha a conta da remessa.");
                return;
            }

            // The typed name is passed in before validation, so Validar checks the name the user
            // sees.
            this.myRemessa.Definir_Nome_Arquivo(this.textEdit_Nome_Arquivo.Text);

            // Valida antes de pedir confirmação, para parar os problemas mais simples (pasta
            // sem preencher, por exemplo) já na tela.
            if (!this._Executar(() => myRemessa.Validar()))
                return;

            // If validation passed with the folder still empty, the user is asked for one, and
            // validation runs again on the new folder.
            if (string.IsNullOrWhiteSpace(myRemessa.Pasta))
            {
                if (!this.Alterar_Pasta())
                    return;

                if (!this._Executar(() => myRemessa.Validar()))
                    return;
            }

            if (!this.Confirmar())
                return;

            if (!this._Executar(() => myRemessa.Gerar()))
                return;

            // A remessa já está gravada e os títulos já constam como enviados. Se o arquivo não
            // for salvo em disco, ele continua guardado no sistema com a remessa.
            if (!this.Salvar_Arquivo())
            {
                Mensagem.Exibir_Aviso("A remessa foi gravada, mas o arquivo não foi salvo em disco. Os títulos já constam como enviados. O arquivo fica guardado no sistema com a remessa e pode ser recuperado depois.");

                // The form closes with OK even when the file was not written to disk.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            Mensagem.Exibir_Informacao("Remessa gerada em " + myRemessa.Caminho_Salvo + ".");

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Grava o arquivo na pasta escolhida. Se não conseguir, pergunta outro lugar e grava o
        /// mesmo arquivo por lá. Devolve true com o arquivo gravado, ou false quando desiste.
        /// </summary>
        private bool Salvar_Arquivo()
        {
            // Caminho_Sugerido may be empty; the loop then skips saving and goes straight to the
            // dialog.
            string sCaminho = myRemessa.Caminho_Sugerido;

            // Each failed save shows the error and reopens the dialog with the same file name; a
            // cancelled dialog returns empty, which ends the loop with false.
            do
            {
                if (!string.IsNullOrWhiteSpace(sCaminho))
                {
                    Exception objErroL = myRemessa.Salvar_Arquivo(sCaminho);

                    if (objErroL == null)
                        return true;

                    Erros.Processar_Erro(objErroL);
                }

                sCaminho = this.Escolher_Outro_Lugar(sCaminho);
            }
            while (!string.IsNullOrWhiteSpace(sCaminho));

            return false;
        }

        /// <summary>
        /// Pergunta a pasta e o nome do arquivo onde gravar. Devolve vazio se a pessoa desistir.
        /// </summary>
        private string Escolher_Outro_Lugar(string sSugerido)
        {
            using (SaveFileDialog objDialogo = new SaveFileDialog())
            {
                objDialogo.Title = "Salvar o arquivo da remessa";
                // Offers the file name from the path that failed, or Nome_Arquivo when there was
                // no path.
                objDialogo.FileName = string.IsNullOrWhiteSpace(sSugerido) ? myRemessa.Nome_Arquivo : System.IO.Path.GetFileName(sSugerido);
                objDialogo.Filter = "Arquivo de remessa (*.txt;*.rem;*.crm)|*.txt;*.rem;*.crm|Todos os arquivos (*.*)|*.*";
                // Picking an existing file raises no overwrite warning here.
                objDialogo.OverwritePrompt = false;

                return objDialogo.ShowDialog(this) == DialogResult.OK ? objDialogo.FileName : string.Empty;
            }
        }

        /// <summary>
        /// Roda a operação com uma conexão aberta e trata o erro padrão.
        /// Devolve se não houve erro.
        /// </summary>
        private bool _Executar(Func<Exception> fOperacao)
        {
            Exception objErro = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                this.myRemessa.Conexao = objConexao;

                // Operations report errors by returning an Exception, and thrown ones are caught
                // as well; either kind reaches Erros.Processar_Erro below and makes the call
                // return false.
                objErro = fOperacao();
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Trabalho.Descansar();

                // Closed only if it is open, since the operation may never have opened it.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();

                this.myRemessa.Conexao = null;
            }

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return false;
            }

            return true;
        }

        #endregion
    }
}
