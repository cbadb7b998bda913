/*
 * Edits the receipt entries built from a cash proposal and returns them only when the operator
 * confirms. Receber loads the payment forms, builds the entries and shows this form modally. The
 * constructor wires four panels around one shared entry collection: edits in the forms grid
 * refresh the totals and the card and voucher panels, and card or voucher edits refresh the grid.
 * Ok runs Confirmar, which flushes the grid, validates, captures cheques and then vouchers,
 * validates again and only then closes with OK.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Financeiro.Cheques;
using System;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    public partial class frmCaixa_Recebimento : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The single collection every panel reads and edits; Receber hands this same instance back
        /// as the result.
        /// </summary>
        private Lancamentos_Recebimento myLancamentos;

        /// <summary>
        /// Only builds the controls; the form is always opened through the constructor below, which
        /// chains to this one.
        /// </summary>
        private frmCaixa_Recebimento()
        {
            InitializeComponent();
        }

        private frmCaixa_Recebimento(Lancamentos_Recebimento objLancamentos) : this()
        {
            myLancamentos = objLancamentos;

            // Desenha o Ok/Cancelar e liga o Ok ao Confirmar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                ExtXtraForm.eTP_Des.Cancelar,
                ExtXtraForm.eTP_Conf.Ok, Confirmar, false);

            // Card and voucher panels receive the same collection the grid loads below, so their
            // edits act on the shared entries.
            uscCaixa_Recebimento_Cartao1.Inicializar(myLancamentos);
            uscCaixa_Recebimento_Vale1.Inicializar(myLancamentos);

            // Toda edicao atualiza os totais e os paineis relacionados; trocar
            // a forma selecionada mostra os detalhes do Cartao ou do Vale.
            uscCaixa_Recebimento_Formas1.Alterado += (s, e) =>
            {
                uscCaixa_Recebimento_Totais1.Exibir(myLancamentos);
                uscCaixa_Recebimento_Cartao1.Atualizar();
                uscCaixa_Recebimento_Vale1.Atualizar();
            };
            uscCaixa_Recebimento_Formas1.Linha_Selecionada += (s, e) => Exibir_Cartao();
            uscCaixa_Recebimento_Cartao1.Alterado += (s, e) => uscCaixa_Recebimento_Formas1.Atualizar();
            uscCaixa_Recebimento_Vale1.Alterado += (s, e) => uscCaixa_Recebimento_Formas1.Atualizar();

            // Order matters: the grid must be loaded before Exibir_Cartao, which reads the grid's
            // selected entry.
            uscCaixa_Recebimento_Formas1.Carregar(myLancamentos);
            uscCaixa_Recebimento_Totais1.Exibir(myLancamentos);
            Exibir_Cartao();
        }

        /// <summary>
        /// With no selection, both panels are hidden. A hidden panel is loaded with null so it
        /// keeps no stale entry. An entry that is both a card and needs a voucher shows both
        /// panels.
        /// </summary>
        private void Exibir_Cartao()
        {
            Lancamento_Recebimento myLancamento = uscCaixa_Recebimento_Formas1.Lancamento_Selecionado;
            bool myCartao = myLancamento != null && myLancamento.Cartao;

            uscCaixa_Recebimento_Cartao1.Carregar(myCartao ? myLancamento : null);
            uscCaixa_Recebimento_Cartao1.Visible = myCartao;

            bool myVale = myLancamento != null && myLancamento.Exige_Vale;

            uscCaixa_Recebimento_Vale1.Carregar(myVale ? myLancamento : null);
            uscCaixa_Recebimento_Vale1.Visible = myVale;
        }

        /// <summary>
        /// Coleta o recebimento da proposta: monta os lancamentos a partir das
        /// formas de recebimento, edita-os na tela e devolve o resultado.
        /// </summary>
        public static Exception Receber(IWin32Window objDono, Recebimento_Caixa.Proposta objProposta,
                                        out Lancamentos_Recebimento objRecebimento)
        {
            // Null on every path except an OK close, so a null return with a null result means the
            // operator cancelled.
            objRecebimento = null;

            // The payment forms are loaded with a null connection; a load or build error is
            // returned before any window opens.
            Exception myErro = Formas_Recebimento.Carregar(out Formas_Recebimento myFormas, (ConexaoSqlClient)null);
            if (myErro != null) return myErro;

            myErro = Lancamentos_Recebimento.Montar(objProposta, myFormas, out Lancamentos_Recebimento myLancamentos);
            if (myErro != null) return myErro;

            // The form is disposed here, but the result survives because the out value is the same
            // collection object the form edited.
            using (frmCaixa_Recebimento myTela = new frmCaixa_Recebimento(myLancamentos))
            {
                if (myTela.ShowDialog(objDono) == DialogResult.OK)
                    objRecebimento = myLancamentos;
            }

            // Null is also returned after a cancel; callers tell the cases apart by the out value.
            return null;
        }

        /// <summary>
        /// Any failure returns without setting DialogResult, so the dialog stays open and the
        /// operator can correct and press Ok again.
        /// </summary>
        private void Confirmar()
        {
            // O grid entrega sozinho so o que a edicao commitou - o que ficou
            // na celula (edicao pendente) chega aqui ao descarregar.
            uscCaixa_Recebimento_Formas1.Descarregar();
            // Totals are refreshed after the flush so the screen shows the values that are about
            // to be validated.
            uscCaixa_Recebimento_Totais1.Exibir(myLancamentos);

            // A primeira validacao descobre o que falta (cheque ou vale) para
            // disparar a captura; a segunda (com o vale validado) e a que manda.
            Exception myErro = myLancamentos.Validar(false);
            if (myErro != null) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(myErro, null); return; }

            // Cheques are captured before vouchers; declining a cheque stops confirmation before
            // any voucher is asked for.
            if (!Informar_Cheques())
                return;

            // A captura do vale pode alterar os lancamentos: atualiza a tela
            // antes de validar.
            bool myVales = Informar_Vales();
            // Runs even when voucher capture stopped, so the panels show whatever vouchers were
            // attached before the stop.
            Exibir_Cartao();

            if (!myVales)
                return;

            myErro = myLancamentos.Validar(true);
            if (myErro != null) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(myErro, null); return; }

            // Setting DialogResult closes the modal form and makes Receber publish the entries.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Asks for one cheque per pending entry in turn. A cancel or an error stops the loop and
        /// returns false, and cheques already given stay attached. The grid is refreshed only after
        /// every cheque succeeds.
        /// </summary>
        private bool Informar_Cheques()
        {
            foreach (Lancamento_Recebimento myLancamento in myLancamentos.Pendentes_Cheque())
            {
                // A new cheque object for each entry, so no two entries share one.
                BriveVan.Negocios.Financeiro.Cheques.Manutencao_Cheque myCheque = new BriveVan.Negocios.Financeiro.Cheques.Manutencao_Cheque(Util.Sessao.Sessao_Atual);
                DateTime myHoje;

                using (BriveVan.Financeiro.Cheques.frmCheque myTela =
                       new BriveVan.Financeiro.Cheques.frmCheque(myCheque, myLancamento.Valor, myLancamento.Tipo.Cheque_A_Vista))
                {
                    if (myTela.ShowDialog(this) != DialogResult.OK)
                    {
                        Util.Mensagem.Exibir_Informacao("Informe o cheque de " + myLancamento.Tipo.Nome + " para confirmar o recebimento.");
                        return false;
                    }

                    // Hoje is read before the dialog is disposed and is passed along with the
                    // cheque.
                    myHoje = myTela.Hoje;
                }

                Exception myErro = myLancamentos.Informar_Cheque(myLancamento, myCheque, myHoje);
                if (myErro != null) { Util.Erros.Processar_Erro(myErro, null); return false; }
            }

            uscCaixa_Recebimento_Formas1.Atualizar();
            return true;
        }

        /// <summary>
        /// For each pending entry, a retry loop asks for a voucher number, looks it up and attaches
        /// it. The only way out without success is the operator cancelling the prompt.
        /// </summary>
        private bool Informar_Vales()
        {
            foreach (Lancamento_Recebimento myLancamento in myLancamentos.Pendentes_Vale())
            {
                CALTARIXFormularios myFormularios = new CALTARIXFormularios();

                // Pede o numero do vale e tenta carregar; em qualquer problema
                // a pergunta repete ate o operador realmente cancelar.
                while (true)
                {
                    // The prompt is prefilled with the voucher already attached to the entry, if
                    // any, otherwise empty.
                    string myIdentificador = myLancamento.Vale?.Identificador ?? string.Empty;

                    bool myInformado = myFormularios.CALTARIX_Exibir_Janela_TextEdit(
                        string.Format("Vale crédito em {0} ({1:N2})", myLancamento.Tipo.Nome, myLancamento.Valor),
                        "Número do vale (digitado ou lido no código de barras)", true, ref myIdentificador, false);

                    // On cancel, vouchers attached to earlier entries stay attached.
                    if (!myInformado)
                    {
                        Util.Mensagem.Exibir_Informacao("Informe o vale crédito de " + myLancamento.Tipo.Nome + " para confirmar o recebimento.");
                        return false;
                    }

                    Vale_Credito.Vale myVale_Carregado = null;
                    Exception myErro = null;
                    // A fresh connection for each attempt; finally closes it only if it actually
                    // opened.
                    ConexaoSqlClient myConexao = null;
                    try
                    {
                        Util.Trabalho.Iniciar(true);
                        myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        Vale_Credito myVales = new Vale_Credito(Util.Sessao.Sessao_Atual, myConexao);
                        myErro = myVales.Localizar(myIdentificador);
                        // The loaded voucher is read only when the lookup succeeded, so it is
                        // non-null whenever the attach step below runs.
                        if (myErro == null) myVale_Carregado = myVales.Vale_Carregado;
                    }
                    catch (Exception e)
                    {
                        myErro = e;
                    }
                    finally
                    {
                        Util.Trabalho.Descansar();
                        if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                            myConexao.Fechar();
                    }

                    // A lookup error skips the attach and goes straight to the error report and a
                    // new prompt.
                    if (myErro == null)
                        myErro = myLancamentos.Informar_Vale(myLancamento, myVale_Carregado);

                    if (myErro == null)
                    {
                        // Example: a saldo of 100.00 with an entry of 30.00 shows "saldo 100,00,
                        // ficam 70,00" (N2 format, current culture).
                        Util.Mensagem.Exibir_Informacao(string.Format("Vale {0} de {1}: saldo {2:N2}, ficam {3:N2} depois deste recebimento.",
                            myVale_Carregado.Identificador, myVale_Carregado.Cliente_Nome, myVale_Carregado.Saldo,
                            myVale_Carregado.Saldo - myLancamento.Valor));
                        break;
                    }

                    // Any lookup or attach error is reported and the prompt repeats for the same
                    // entry.
                    Util.Erros.Processar_Erro(myErro, null);
                }
            }

            uscCaixa_Recebimento_Formas1.Atualizar();
            return true;
        }
    }
}
