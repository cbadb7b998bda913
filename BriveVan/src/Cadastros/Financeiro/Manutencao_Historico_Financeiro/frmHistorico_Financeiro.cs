/*
 * Edits one financial history record. Carregar opens a connection, starts a new record or loads
 * the one named by ID, and copies it into the editors. Each edit to the history or complement box
 * is read back into the record and refreshes the previews and the warnings list. The legend button
 * inserts a chosen formula where the caret last was. Salvar runs a chain of checks and
 * confirmations, writes over a fresh connection, then stores the saved ID and closes with OK.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Historico;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Historico_Financeiro
{
    public partial class frmHistorico_Financeiro : XtraForm
    {
        /// <summary>
        /// Empty or whitespace makes Carregar start a new record; after a successful save it holds
        /// the saved record's ID.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Its Conexao is set only during Carregar and Salvar and is always set back to null in
        /// their finally blocks.
        /// </summary>
        private Cadastro_Historico_Financeiro myCadastro = new Cadastro_Historico_Financeiro(Util.Sessao.Sessao_Atual);

        /// <summary>
        /// True while Escrever_Tela fills the editors, so Mudou_Campo does not read a half-filled
        /// screen back into the record.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Box last left by the user, out of the history and complement boxes; null until one of
        /// them loses focus, which sends Exibir_Legendas to the history box.
        /// </summary>
        private TextEdit myTexto_Formula = null;
        /// <summary>
        /// Caret position saved when that box lost focus; -1 until then.
        /// </summary>
        private int myPosicao_Formula = -1;

        public frmHistorico_Financeiro()
        {
            InitializeComponent();
            Inicializar_Componentes();
            Shown += (s, e) => textEdit_Historico.Focus();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // Only the history box is registered, so Salvar's first check covers that box alone.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Historico, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            foreach (var esteTexto in new[] { textEdit_Historico, textEdit_Complemento })
            {
                esteTexto.Leave += (s, e) =>
                {
                    // Clicking the legend button also fires Leave, so the caret saved here is
                    // where the chosen formula goes.
                    myTexto_Formula = (TextEdit)s;
                    myPosicao_Formula = myTexto_Formula.SelectionStart;
                };
                esteTexto.EditValueChanged += (s, e) => Mudou_Campo();
            }

            simpleButton_Legendas.Click += (s, e) => Exibir_Legendas();
        }

        /// <summary>
        /// Returns false, without touching the screen, when loading yields an informative message;
        /// any other error from Novo or Carregar is thrown to the caller. The connection is closed
        /// and detached even when that happens.
        /// </summary>
        public bool Carregar()
        {
            CALTARIX.ConexaoSqlClient esteConexao = null;
            try
            {
                esteConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = esteConexao;

                Exception esteErro;
                if (string.IsNullOrWhiteSpace(ID))
                {
                    esteErro = myCadastro.Novo();
                }
                else
                {
                    esteErro = myCadastro.Carregar(ID);
                    if (esteErro is CALTARIX.Exceptions.MensagemInformativa_Exception)
                        return false;
                }
                if (esteErro != null) throw esteErro;

                Escrever_Tela();
                return true;
            }
            finally
            {
                if (esteConexao != null && esteConexao.Estado_Conexao == ConnectionState.Open)
                    esteConexao.Fechar();
                myCadastro.Conexao = null;
            }
        }

        private void Escrever_Tela()
        {
            myCarregando = true;
            try
            {
                var esteHistorico = myCadastro.Historico;
                // New records show a placeholder, since a code exists only after Gravar.
                textEdit_Codigo.Text = myCadastro.Inclusao ? "Gerado ao gravar" : esteHistorico.Codigo.Trim();
                textEdit_Historico.Text = (esteHistorico.Descricao ?? string.Empty).Trim();
                textEdit_Complemento.Text = (esteHistorico.Complemento ?? string.Empty).Trim();
                textEdit_Codigo_Contabil.Text = (esteHistorico.Codigo_Historico_Contabil ?? string.Empty).Trim();
                memoEdit_Observacoes.Text = esteHistorico.Observacoes ?? string.Empty;
            }
            finally
            {
                myCarregando = false;
            }
            // Runs after the flag is cleared, so the previews and warnings match the loaded text.
            Atualizar_Estado();
        }

        private void Ler_Tela()
        {
            var esteHistorico = myCadastro.Historico;
            esteHistorico.Descricao = textEdit_Historico.Text.Trim();
            esteHistorico.Complemento = textEdit_Complemento.Text.Trim();
            esteHistorico.Codigo_Historico_Contabil = textEdit_Codigo_Contabil.Text.Trim();
            // Observations are trimmed here, but Escrever_Tela writes them back untrimmed.
            esteHistorico.Observacoes = memoEdit_Observacoes.Text.Trim();
        }

        private void Mudou_Campo()
        {
            if (myCarregando) return;
            Ler_Tela();
            Atualizar_Estado();
        }

        private void Atualizar_Estado()
        {
            // Previews are rendered with today's date standing in for the movement date.
            textEdit_Previa_Historico.Text = Historico_Financeiro.Previa(textEdit_Historico.Text, DateTime.Today);
            textEdit_Previa_Complemento.Text = Historico_Financeiro.Previa(textEdit_Complemento.Text, DateTime.Today);

            var esteAvisos = Cadastro_Historico_Financeiro.Avisos_Formula(myCadastro.Historico);
            memoEdit_Avisos.Text = string.Join(Environment.NewLine, esteAvisos);
            // The warnings area is hidden while the list is empty and shown otherwise.
            layoutControlItem_Avisos.Visibility = (esteAvisos.Count > 0) ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        private void Exibir_Legendas()
        {
            var esteDataTable = new DataTable();
            esteDataTable.Columns.Add("Formula", typeof(string));
            esteDataTable.Columns.Add("Significado", typeof(string));
            esteDataTable.Columns.Add("Exemplo", typeof(string));

            foreach (var esteLegenda in Historico_Financeiro.Listar_Legendas(DateTime.Today))
            {
                esteDataTable.Rows.Add(esteLegenda.Formula, esteLegenda.Significado, esteLegenda.Exemplo);
            }

            // The key column is Formula, so on OK CALTARIX_Chave holds the formula text of the
            // chosen row.
            var esteLegendas = Componentes.CALTARIXFormularios.CALTARIXFormularios.CALTARIX_Pegar_Janela_GridView("Formula", "Formula", string.Format("Fórmulas do histórico e do complemento (exemplo no título {0}, movimento em {1:dd/MM/yyyy})", "006529/2026", DateTime.Today), null);
            esteLegendas.CALTARIX_Adicionar_Coluna("Formula", "Fórmula", 140, "", FormatType.Numeric, false);
            esteLegendas.CALTARIX_Adicionar_Coluna("Exemplo", "Resultado", 200, "", FormatType.Numeric, false);
            esteLegendas.CALTARIX_Adicionar_Coluna("Significado", "Significado", "", FormatType.Numeric, false);
            esteLegendas.CALTARIX_Carregar(esteDataTable);

            if (esteLegendas.ShowDialog() != DialogResult.OK || esteLegendas.CALTARIX_Chave == null) return;

            var esteResultado = esteLegendas.CALTARIX_Chave.ToString();

            var esteTexto = myTexto_Formula ?? textEdit_Historico;
            var esteConteudo = esteTexto.Text ?? string.Empty;
            // Falls back to the end of the text when no box was left yet or the saved caret is
            // past the current length. Example: text "ABC" with saved position 5 inserts at 3;
            // with position 1, a 4-character formula gives "A" + formula + "BC" and a caret at 5.
            var essePosicao = (myPosicao_Formula < 0 || myPosicao_Formula > esteConteudo.Length || myTexto_Formula == null) ? esteConteudo.Length : myPosicao_Formula;
            // Setting Text raises EditValueChanged, so the record, previews and warnings update
            // through Mudou_Campo.
            esteTexto.Text = esteConteudo.Insert(essePosicao, esteResultado);
            esteTexto.Focus();
            esteTexto.SelectionStart = essePosicao + esteResultado.Length;
            esteTexto.SelectionLength = 0;
        }

        private void Salvar()
        {
            // Checks run in order: control validation, reading the screen, record validation,
            // formula warnings, then save confirmation. Any failure or No returns with the form
            // still open.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            Ler_Tela();
            var esteErro = myCadastro.Validar();
            if (esteErro != null)
            {
                Util.Erros.Processar_Erro(esteErro, null);
                return;
            }

            var esteAvisos = Cadastro_Historico_Financeiro.Avisos_Formula(myCadastro.Historico);
            if (esteAvisos.Count > 0 && Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Join(Environment.NewLine + Environment.NewLine, esteAvisos) + Environment.NewLine + Environment.NewLine + "Gravar assim mesmo?") == DialogResult.No) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myCadastro.Inclusao ? string.Empty : myCadastro.Historico.Codigo.Trim()) == DialogResult.No) return;

            // Read before Gravar, so the message after saving depends on whether the record was
            // new at the moment of saving.
            var esteIncluiu = myCadastro.Inclusao;
            CALTARIX.ConexaoSqlClient esteConexao = null;
            Exception esteErroGravar = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                esteConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = esteConexao;
                // Errors returned by Gravar and exceptions thrown inside this block both end up in
                // esteErroGravar. They are reported only after the busy indicator stops and the
                // connection closes.
                esteErroGravar = myCadastro.Gravar(Name);
            }
            catch (Exception e)
            {
                esteErroGravar = e;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (esteConexao != null && esteConexao.Estado_Conexao == ConnectionState.Open)
                    esteConexao.Fechar();
                myCadastro.Conexao = null;
            }
            if (esteErroGravar != null)
            {
                Util.Erros.Processar_Erro(esteErroGravar, null);
                return;
            }

            if (esteIncluiu)
                Util.Mensagem.Exibir_Informacao($"Histórico incluído com o código {myCadastro.Historico.Codigo.Trim()}.");
            else if (!myCadastro.Gravou)
                Util.Mensagem.Exibir_Aviso("Nenhum campo foi alterado, então nada foi gravado.");

            // Stored so the caller can read the code of the record just saved, including a newly
            // created one.
            ID = myCadastro.Historico.ID;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
