using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Tipo_Movimento;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Tipo_Movimento_Financeiro
{
    /// <summary>
    /// Formulario de manutencao do cadastro de tipo de movimento financeiro.
    /// Usa Tipo_Movimento_Financeiro (padrao Novo/Carregar/Validar/Gravar).
    /// </summary>
    public partial class frmTipo_Movimento_Financeiro : XtraForm
    {
        /// <summary>
        /// Codigo do movimento a carregar; vazio inclui um novo. Depois de gravar, recebe o codigo gravado
        /// </summary>
        public String ID { get; set; } = String.Empty;

        private Tipo_Movimento_Financeiro myCadastro = new Tipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual);
        private Boolean myCarregando = false;

        /// <summary>
        /// Construtor
        /// </summary>
        public frmTipo_Movimento_Financeiro()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Ao abrir, o foco vai na descricao
            this.Shown += (s, e) => textEdit_Descricao.Focus();
        }

        /// <summary>
        /// Inicializa os controles da tela
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Salvar is the routine the form's save button runs.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            textEdit_Valor_Default.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Combo de movimento especial
            foreach (Tipo_Movimento_Financeiro.eEspecial Loop_Especial in Enum.GetValues(typeof(Tipo_Movimento_Financeiro.eEspecial))) imageComboBoxEdit_Especial.Properties.Items.Add(new ImageComboBoxItem(Tipo_Movimento_Financeiro.Descrever_Especial(Loop_Especial), (Int32)Loop_Especial));

            // Combos de efeito de valor e operacao no titulo. -1 subtrai, 0 neutro, +1 soma.
            foreach (ImageComboBoxEdit Loop_Combo in Operandos())
            {
                Loop_Combo.Properties.Items.Add(new ImageComboBoxItem("Subtrai", -1));
                Loop_Combo.Properties.Items.Add(new ImageComboBoxItem("Neutro", 0));
                Loop_Combo.Properties.Items.Add(new ImageComboBoxItem("Soma", 1));

                // Every sign combo recalculates locks and divergences when changed.
                Loop_Combo.EditValueChanged += (s, e) => { Mudou_Campo(); };
            }

            // Combo de classificacao do movimento
            imageComboBoxEdit_Classificacao.Properties.Items.Add(new ImageComboBoxItem("Nenhuma", (Int32)eClassificacao.Nenhuma));
            imageComboBoxEdit_Classificacao.Properties.Items.Add(new ImageComboBoxItem("Juros", (Int32)eClassificacao.Juros));
            imageComboBoxEdit_Classificacao.Properties.Items.Add(new ImageComboBoxItem("Multa", (Int32)eClassificacao.Multa));
            imageComboBoxEdit_Classificacao.Properties.Items.Add(new ImageComboBoxItem("Desconto", (Int32)eClassificacao.Desconto));

            // Combo de comissao
            imageComboBoxEdit_Comissao.Properties.Items.Add(new ImageComboBoxItem("Não gera", (Int32)clsTipo_Movimento_Financeiro.eComissao.Nao_Gera));
            imageComboBoxEdit_Comissao.Properties.Items.Add(new ImageComboBoxItem("Crédito", (Int32)clsTipo_Movimento_Financeiro.eComissao.Credito));
            imageComboBoxEdit_Comissao.Properties.Items.Add(new ImageComboBoxItem("Débito", (Int32)clsTipo_Movimento_Financeiro.eComissao.Debito));

            imageComboBoxEdit_Especial.EditValueChanged += (s, e) => { Mudou_Especial(); };

            // Quitacao e estorno andam juntos
            checkEdit_Estorno.CheckedChanged += (s, e) => { Mudou_Estorno(); };

            checkEdit_Quitacao.CheckedChanged += (s, e) => { Mudou_Campo(); };
            checkEdit_Gera_Banco.CheckedChanged += (s, e) => { Mudou_Campo(); };
            checkEdit_Imprime_Espelho.CheckedChanged += (s, e) => { Mudou_Campo(); };

            imageComboBoxEdit_Classificacao.EditValueChanged += (s, e) => { Mudou_Campo(); };
            imageComboBoxEdit_Comissao.EditValueChanged += (s, e) => { Mudou_Campo(); };

            simpleButton_Aplicar_Especial.Click += (s, e) => { Aplicar_Especial(); };
        }

        /// <summary>
        /// Os quatro combos de efeito de valor no titulo
        /// </summary>
        private IEnumerable<ImageComboBoxEdit> Operandos()
        {
            yield return imageComboBoxEdit_Valor_Nominal;
            yield return imageComboBoxEdit_Valor_Liquido;
            yield return imageComboBoxEdit_Acrescimo;
            yield return imageComboBoxEdit_Abatimento;
        }

        /// <summary>
        /// Carrega o codigo informado na propriedade ID, escrevendo na tela os dados encontrados. Formulario so tem tela, nao trabalha com lista, por isso nao ha proximo, anterior, primeiro ou ultimo.
        /// </summary>
        /// <returns>Retorna True se carregou o codigo informado</returns>
        public Boolean Carregar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myCadastro.Conexao = objConexao;

                if (String.IsNullOrWhiteSpace(ID))
                {
                    myCadastro.Novo();
                }
                else
                {
                    Exception objErro = myCadastro.Carregar(ID);

                    // An informative error means the code was not loaded. The method returns false
                    // and the screen is left untouched. Any other error is rethrown.
                    if (objErro is MensagemInformativa_Exception) return false;

                    if (objErro != null) throw objErro;
                }

                Escrever_Tela();

                return true;
            }
            finally
            {
                // The connection is closed only if it is open. It is then detached from the object
                // so the object never keeps a connection that this method has closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                myCadastro.Conexao = null;
            }
        }

        /// <summary>
        /// Escreve a tela com o movimento carregado na memoria
        /// </summary>
        private void Escrever_Tela()
        {
            // Setting the editors below fires their EditValueChanged and CheckedChanged handlers.
            // While this flag is on, those handlers return at once. Without it, the first field
            // written would run Ler_Tela and copy the half-filled screen back over the object
            // before the rest was written.
            myCarregando = true;

            try
            {
                clsTipo_Movimento_Financeiro objTipo = myCadastro.Tipo;

                textEdit_Codigo.Text = objTipo.Codigo.Trim();
                // The code is never typed by the user. It stays read-only and out of the tab order
                // even for a new record.
                textEdit_Codigo.Properties.ReadOnly = true;
                textEdit_Codigo.TabStop = false;

                checkEdit_Ativo.Checked = objTipo.Ativo;
                textEdit_Descricao.Text = objTipo.Nome.Trim();

                imageComboBoxEdit_Especial.EditValue = (Int32)Tipo_Movimento_Financeiro.Pegar_Especial(objTipo);

                imageComboBoxEdit_Valor_Nominal.EditValue = (Int32)objTipo.Flag_Valor_Emissao;
                imageComboBoxEdit_Valor_Liquido.EditValue = (Int32)objTipo.Flag_Valor_Liquido;
                imageComboBoxEdit_Acrescimo.EditValue = (Int32)objTipo.Flag_Valor_Acrescimo;
                imageComboBoxEdit_Abatimento.EditValue = (Int32)objTipo.Flag_Valor_Desconto;

                checkEdit_Quitacao.Checked = objTipo.Movimento_Quitacao;
                checkEdit_Estorno.Checked = objTipo.Movimento_Estorno;
                checkEdit_Gera_Banco.Checked = objTipo.Movimento_Gera_Banco;
                checkEdit_Imprime_Espelho.Checked = objTipo.Imprime_Espelho;

                // A classificacao volta a sair dos tres booleanos do objeto
                imageComboBoxEdit_Classificacao.EditValue = (Int32)(objTipo.Movimento_Juros ? eClassificacao.Juros : (objTipo.Movimento_Multa ? eClassificacao.Multa : (objTipo.Movimento_Desconto ? eClassificacao.Desconto : eClassificacao.Nenhuma)));

                imageComboBoxEdit_Comissao.EditValue = (Int32)objTipo.Comissao;
                textEdit_Valor_Default.EditValue = objTipo.Valor_Default;
                memoEdit_Observacao.Text = objTipo.Observacoes;
            }
            finally
            {
                // The flag is cleared in finally so an exception while writing cannot leave every
                // handler switched off for good.
                myCarregando = false;
            }

            // Locks and divergences run after the flag is cleared. Ajustar_Travas reads the
            // special combo, so the screen must already be complete when it runs.
            Ajustar_Travas();
            Atualizar_Divergencias();
        }

        /// <summary>
        /// Joga os controles da tela no objeto que esta carregado na memoria, para que
        /// a validacao e o grava enxerguem o que esta na tela
        /// </summary>
        private void Ler_Tela()
        {
            clsTipo_Movimento_Financeiro objTipo = myCadastro.Tipo;

            objTipo.Ativo = checkEdit_Ativo.Checked;
            objTipo.Nome = textEdit_Descricao.Text.Trim();

            objTipo.Flag_Valor_Emissao = Operando(imageComboBoxEdit_Valor_Nominal);
            objTipo.Flag_Valor_Liquido = Operando(imageComboBoxEdit_Valor_Liquido);
            objTipo.Flag_Valor_Acrescimo = Operando(imageComboBoxEdit_Acrescimo);
            objTipo.Flag_Valor_Desconto = Operando(imageComboBoxEdit_Abatimento);

            objTipo.Movimento_Quitacao = checkEdit_Quitacao.Checked;
            objTipo.Movimento_Estorno = checkEdit_Estorno.Checked;
            objTipo.Movimento_Gera_Banco = checkEdit_Gera_Banco.Checked;
            objTipo.Imprime_Espelho = checkEdit_Imprime_Espelho.Checked;

            // Classificacao grava como sempre: liga o booleano escolhido e zera os outros dois
            eClassificacao ClassificacaoEscolhida = imageComboBoxEdit_Classificacao.EditValue == null ? eClassificacao.Nenhuma : (eClassificacao)Convert.ToInt32(imageComboBoxEdit_Classificacao.EditValue);

            // Exactly one of the three booleans ends up true, or none for Nenhuma. When loading a
            // record with several set, Juros wins over Multa and Multa wins over Desconto, so
            // saving it collapses them to one.
            objTipo.Movimento_Juros = ClassificacaoEscolhida == eClassificacao.Juros;
            objTipo.Movimento_Multa = ClassificacaoEscolhida == eClassificacao.Multa;
            objTipo.Movimento_Desconto = ClassificacaoEscolhida == eClassificacao.Desconto;

            // An empty combo is saved as 0.
            objTipo.Comissao = (clsTipo_Movimento_Financeiro.eComissao)(imageComboBoxEdit_Comissao.EditValue == null ? 0 : Convert.ToInt32(imageComboBoxEdit_Comissao.EditValue));

            objTipo.Valor_Default = textEdit_Valor_Default.CALTARIX_ToDecimal();

            objTipo.Observacoes = memoEdit_Observacao.Text;
        }

        /// <summary>
        /// Pega o operando escolhido em um combo ja ligado no paradigma +/-1/0
        /// </summary>
        private static clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag Operando(ImageComboBoxEdit objCombo)
        {
            // An empty combo reads as 0, which is Neutro in these combos.
            return (clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag)(objCombo.EditValue == null ? 0 : Convert.ToInt32(objCombo.EditValue));
        }

        /// <summary>
        /// Le o movimento especial escolhido no combo
        /// </summary>
        private Tipo_Movimento_Financeiro.eEspecial Especial_Escolhido()
        {
            // An empty combo reads as 0, the same value Ajustar_Travas and Mudou_Estorno compare
            // with Nenhum.
            return (Tipo_Movimento_Financeiro.eEspecial)(imageComboBoxEdit_Especial.EditValue == null ? 0 : Convert.ToInt32(imageComboBoxEdit_Especial.EditValue));
        }

        /// <summary>
        /// Troca do movimento especial, aplica a configuracao dele na tela
        /// </summary>
        private void Mudou_Especial()
        {
            if (myCarregando) return;

            Aplicar_Especial();
        }

        /// <summary>
        /// Aplica na tela a configuracao exata do movimento especial escolhido
        /// </summary>
        private void Aplicar_Especial()
        {
            // Read the screen first. Escrever_Tela rewrites every field from the object, so edits
            // the rule does not touch, such as the name or the observation, would be lost if they
            // were not in the object yet.
            Ler_Tela();

            Tipo_Movimento_Financeiro.Aplicar_Especial(myCadastro.Tipo, Especial_Escolhido());

            // Writing the screen back also refreshes the locks and the divergence list for the new
            // configuration.
            Escrever_Tela();
        }

        /// <summary>
        /// "0 Nenhum" usado como estorno comum do usuario: marcar estorno espelha na quitacao
        /// </summary>
        private void Mudou_Estorno()
        {
            if (myCarregando) return;

            // When Estorno is the chosen special type, the reversal rule always wins. Any change
            // to the reversal box reapplies the whole preset instead of keeping the user's value.
            if (Especial_Escolhido() == Tipo_Movimento_Financeiro.eEspecial.Estorno_Fluxo_Caixa)
            {
                // Reaplica a regra do estorno mesmo se o usuario mexeu
                Aplicar_Especial();

                return;
            }

            // With no special type, checking reversal also checks settlement. Unchecking reversal
            // leaves settlement as it is.
            if (Especial_Escolhido() == Tipo_Movimento_Financeiro.eEspecial.Nenhum && checkEdit_Estorno.Checked)
            {
                // The flag is raised only around this assignment. This stops the settlement
                // handler from reading the screen and recalculating a second time, since
                // Mudou_Campo below already does that once.
                myCarregando = true;
                checkEdit_Quitacao.Checked = true;
                myCarregando = false;
            }

            Mudou_Campo();
        }

        /// <summary>
        /// Qualquer alteracao manual: le a tela, recalcula as travas e as divergencias
        /// </summary>
        private void Mudou_Campo()
        {
            if (myCarregando) return;

            Ler_Tela();

            Ajustar_Travas();
            Atualizar_Divergencias();
        }

        /// <summary>
        /// Movimento especial trava os campos que definem a regra dele
        /// </summary>
        private void Ajustar_Travas()
        {
            Tipo_Movimento_Financeiro.eEspecial Especial = Especial_Escolhido();

            Boolean bTrava = Especial != Tipo_Movimento_Financeiro.eEspecial.Nenhum;

            foreach (ImageComboBoxEdit Loop_Combo in Operandos()) Travar(Loop_Combo, bTrava);

            // Settlement is also locked while reversal is checked. This keeps it checked for as
            // long as the pairing applied in Mudou_Estorno holds.
            Travar(checkEdit_Quitacao, bTrava || checkEdit_Estorno.Checked);
            // Under Estorno the reversal box stays editable so the user can trigger the reapply in
            // Mudou_Estorno. Under every other special type it is locked.
            Travar(checkEdit_Estorno, bTrava && Especial != Tipo_Movimento_Financeiro.eEspecial.Estorno_Fluxo_Caixa);
            Travar(checkEdit_Gera_Banco, bTrava);
            // The mirror print box stays editable only for Recebimento_Cartao among the special
            // types.
            Travar(checkEdit_Imprime_Espelho, bTrava && Especial != Tipo_Movimento_Financeiro.eEspecial.Recebimento_Cartao);
            Travar(imageComboBoxEdit_Classificacao, bTrava);
            // Commission stays editable under Estorno. Every other special type locks it.
            Travar(imageComboBoxEdit_Comissao, bTrava && Especial != Tipo_Movimento_Financeiro.eEspecial.Estorno_Fluxo_Caixa);
        }

        /// <summary>
        /// Trava o editor e tira ele da navegacao pelo teclado
        /// </summary>
        private static void Travar(BaseEdit objEditor, Boolean bTravar)
        {
            objEditor.Properties.ReadOnly = bTravar;
            objEditor.TabStop = !bTravar;
        }

        /// <summary>
        /// Atualiza o painel de divergencias e o botao de aplicar
        /// </summary>
        private void Atualizar_Divergencias()
        {
            List<String> Divergencias = Tipo_Movimento_Financeiro.Divergencias(myCadastro.Tipo);

            memoEdit_Divergencias.Text = String.Join(Environment.NewLine, Divergencias);
            layoutControlItem_Divergencias.Visibility = Divergencias.Count > 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The apply button shows only when there are divergences, a special type is chosen,
            // and the record matches exactly one special type. With zero or several matches there
            // is no single preset to apply.
            layoutControlItem_Aplicar_Especial.Visibility = Divergencias.Count > 0 && Especial_Escolhido() != Tipo_Movimento_Financeiro.eEspecial.Nenhum && Tipo_Movimento_Financeiro.Especiais_Marcados(myCadastro.Tipo).Count == 1 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Valida e grava o movimento financeiro. O codigo de uma inclusao so existe depois do Gravar.
        /// </summary>
        private void Salvar()
        {
            // The control validation runs before the screen is read, so the object is not changed
            // when the description check fails.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            Ler_Tela();

            Exception objErro = myCadastro.Validar();

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);

                return;
            }

            String strAviso = myCadastro.Aviso_Gravacao();

            if (!String.IsNullOrEmpty(strAviso))
            {
                // Answering No to the warning cancels the save. The screen and the object keep the
                // values already read.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(strAviso) == DialogResult.No) return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myCadastro.Inclusao ? String.Empty : myCadastro.Tipo.Codigo.Trim()) == DialogResult.No) return;

            // The inclusion state is captured before Gravar, so the message afterwards reflects
            // whether this save was an insert.
            Boolean bInclusao = myCadastro.Inclusao;

            ConexaoSqlClient objConexao = null;

            Exception objGravar = null;

            try
            {
                // Iniciar is paired with Descansar in finally, so the busy state is always ended,
                // even when Gravar throws.
                Util.Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myCadastro.Conexao = objConexao;

                objGravar = myCadastro.Gravar(this.Name);
            }
            catch (Exception ex)
            {
                // A thrown exception takes the same path as an error returned by Gravar: it is
                // shown and the form stays open.
                objGravar = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                myCadastro.Conexao = null;
            }

            if (objGravar != null)
            {
                Util.Erros.Processar_Erro(objGravar);

                return;
            }

            // An update that changed nothing only warns. The form still closes with OK.
            if (bInclusao) Util.Mensagem.Exibir_Informacao("Tipo de movimento incluído com o código " + myCadastro.Tipo.Codigo.Trim() + "."); else if (!myCadastro.Gravou) Util.Mensagem.Exibir_Aviso("Nenhum campo foi alterado, então nada foi gravado.");


            // The caller receives the saved record's ID, which for an insert exists only after
            // Gravar.
            ID = myCadastro.Tipo.ID;

            DialogResult = DialogResult.OK;

            Close();
        }

        /// <summary>
        /// Classificacao do movimento, gravada nos booleanos de juros, multa e desconto
        /// </summary>
        private enum eClassificacao : int
        {
            Nenhuma = 0,
            Juros = 1,
            Multa = 2,
            Desconto = 3,
        }
    }
}
