using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Negocios.Faturamento.Caixa
{
    /// <summary>
    /// Sangria e suprimento avulsos: movimento bancario negativo ou positivo no caixa
    /// da estacao, na conta caixa da estacao. Sem titulo e sem pessoa.
    /// </summary>
    public class Sangria_Suprimento : ClasseBaseConexao
    {
        /// <summary>
        /// Limit for the stored history, prefix included.
        /// </summary>
        private const int cntTamanho_Historico = 255;

        public enum eTipo
        {
            Sangria = 0,
            Suprimento = 1
        }

        public eTipo Tipo { get; private set; }

        /// <summary>
        /// Reset at the start of Carregar, so a failed reload leaves Validar and Lancar refusing
        /// until a load succeeds.
        /// </summary>
        public bool Carregado { get; private set; }

        /// <summary>
        /// Saldo da conta caixa lido no Carregar. Na hora de lancar a sangria o saldo e lido de novo (ver Lancar).
        /// </summary>
        public decimal Saldo_Atual { get; private set; }

        public Controle_Caixa.Situacao_Caixa Situacao { get; private set; } = new Controle_Caixa.Situacao_Caixa();

        /// <summary>
        /// Resumo do caixa aberto, carregado junto com o fechamento do caixa.
        /// </summary>
        public DataTable Resumo { get; private set; } = new DataTable();

        public decimal Valor { get; set; }

        public string Tipo_Pagamento_ID { get; set; } = string.Empty;

        public string Historico { get; set; } = string.Empty;

        /// <summary>Movimento gravado em Lancar.</summary>
        public string Movimento_Pkey { get; private set; } = string.Empty;

        /// <summary>Data do lancamento gravado em Lancar.</summary>
        public DateTime Lancamento { get; private set; } = DateTime.MinValue;

        public Sangria_Suprimento(clsSessao objSessao) : base(objSessao) { }

        public Sangria_Suprimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Sangria_Suprimento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Carrega o que a tela precisa: a situacao do caixa, o resumo de conferencia e o saldo atual.
        /// So existe para um caixa ABERTO com conta caixa.
        /// </summary>
        public Exception Carregar(string sNome_Estacao, eTipo Tipo)
        {
            try
            {
                Carregado = false;
                this.Tipo = Tipo;

                Exception oErro = Controle_Caixa.Consultar(sNome_Estacao, out Controle_Caixa.Situacao_Caixa oSituacao, myConexao);

                if (oErro != null)
                    return oErro;

                Situacao = oSituacao;

                if (oSituacao.Situacao != Controle_Caixa.eSituacao.Aberto)
                    return new MensagemInformativa_Exception("O caixa da estação " + oSituacao.Nome_Estacao + " não está aberto. Abra o caixa antes de registrar " + Nome + ".");

                if (string.IsNullOrWhiteSpace(oSituacao.Conta_Caixa_Pkey))
                    return new MensagemInformativa_Exception("A estação " + oSituacao.Nome_Estacao + " não tem conta caixa para lançar a " + Nome + ".\nCadastre a conta em Painel de Controle > Estações de Caixa.");

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Fechamento_Caixa_Carregar");

                objStored.Adicionar_Parametro("@cade_pkey", SqlDbType.Char, oSituacao.Abertura_Pkey, false);
                objStored.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, oSituacao.Conta_Caixa_Pkey, false);

                myConexao.Carregar_Stored_Procedure(objStored);

                // Only the third table of the closing procedure is used here.
                Resumo = objStored.Retorno_DataSet.Tables[2];
                // Math.Round with two places rounds halves to even, so 10.125 becomes 10.12.
                Saldo_Atual = Math.Round(_Pegar_Saldo(), 2);
                Carregado = true;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Valida o que a tela conhece: carregado, valor, historico e, na sangria, o saldo carregado.
        /// O resto (caixa fechado, conciliacao da conta) e checado no Lancar, na hora de gravar.
        /// </summary>
        public Exception Validar()
        {
            if (!Carregado)
                return new MensagemInformativa_Exception("A " + Nome + " não foi carregada.");

            if (Valor <= decimal.Zero)
                return new MensagemInformativa_Exception("Informe o valor da " + Nome + ", maior que zero.");

            if (string.IsNullOrWhiteSpace(Historico))
                return new MensagemInformativa_Exception("Informe o histórico da " + Nome + ".");

            // Compared with the balance from Carregar; Lancar checks again. Math.Max keeps the
            // suggested limit at zero when the balance is negative.
            if (Tipo == eTipo.Sangria && Valor > Saldo_Atual)
                return new MensagemInformativa_Exception(
                    string.Format("A sangria de {0:N2} é maior que o saldo da conta caixa ({1:N2}). Informe um valor até {2:N2}.",
                        Valor, Saldo_Atual, Math.Max(Saldo_Atual, 0m)));

            return null;
        }

        /// <summary>
        /// Grava o movimento na conta caixa da estacao, com data de hoje.
        ///
        ///   1. abre transacao e rele o caixa da estacao
        ///   2. em sangria, checa de novo se o saldo cobre o valor
        ///   3. lanca o movimento na conta caixa, compensado, na data de hoje e no sentido do tipo
        /// </summary>
        public Exception Lancar()
        {
            try
            {
                // Validar runs again here, so a caller cannot skip it.
                Exception oErro = Validar();

                if (oErro != null)
                    return oErro;

                bool bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    // Caixa reconferido: a abertura precisa ser a mesma que o usuario viu
                    oErro = Controle_Caixa.Consultar(Situacao.Nome_Estacao, out Controle_Caixa.Situacao_Caixa oCaixa, myConexao);

                    if (oErro != null)
                        throw oErro;

                    // Reopening the till gives a different opening key, so a close and reopen
                    // since Carregar is also refused.
                    if (oCaixa.Situacao != Controle_Caixa.eSituacao.Aberto || oCaixa.Abertura_Pkey != Situacao.Abertura_Pkey)
                        throw new MensagemInformativa_Exception("O caixa desta estação foi fechado depois que a tela foi carregada. Nada foi gravado.");

                    if (Tipo == eTipo.Sangria)
                    {
                        // Re-read inside the transaction, because another station on the same
                        // account may have moved cash since the screen loaded.
                        decimal dSaldo = Math.Round(_Pegar_Saldo(), 2);

                        if (Valor > dSaldo)
                            throw new MensagemInformativa_Exception(
                                string.Format("O saldo da conta caixa agora é {0:N2} e não cobre a sangria de {1:N2}. Nada foi gravado.\nOutra estação pode ter lançado na mesma conta. Informe um valor até {2:N2}.",
                                    dSaldo, Valor, Math.Max(dSaldo, 0m)));
                    }

                    // Hoje do servidor: e a data do lancamento e a data-base da recalculada do saldo
                    DateTime Hoje = myConexao.Pegar_Data_Servidor();

                    // A data de hoje precisa poder entrar na conciliacao dessa conta.
                    clsConta_Bancaria oConta_Caixa = new clsConta_Bancaria(mySessao, myConexao) { Pkey = Situacao.Conta_Caixa_Pkey };
                    oConta_Caixa.Carregar();

                    // Rejected before anything is written.
                    if (!oConta_Caixa.Eh_Data_Permitida_Conciliacao(Hoje))
                        throw new MensagemInformativa_Exception(
                            string.Format("A conta caixa {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento hoje. Nada foi gravado.\nPeça ao financeiro para liberar a conciliação.",
                                Situacao.Conta_Caixa_Codigo, oConta_Caixa.Data_Conciliacao));

                    // Example: "SANGRIA: " plus the trimmed history, cut to 255 characters in
                    // total.
                    string sHistorico = Prefixo + ": " + Historico.Trim();

                    if (sHistorico.Length > cntTamanho_Historico)
                        sHistorico = sHistorico.Substring(0, cntTamanho_Historico);

                    // O movimento vai direto na conta caixa da estacao. Sangria sai com valor negativo;
                    // o tipo de pagamento so e preenchido quando informado.
                    clsMovimento_Bancario oMovimento = new clsMovimento_Bancario(mySessao, myConexao)
                    {
                        Conta_Bancaria = oConta_Caixa,
                        Data_Referencia = Hoje,
                        Documento = Prefixo,
                        Compensado = true,
                        Valor = (Tipo == eTipo.Sangria ? -Valor : Valor),
                        Historico = sHistorico,
                        Gravar_Tipo_Pagamento = true
                    };

                    if (!string.IsNullOrWhiteSpace(Tipo_Pagamento_ID))
                        oMovimento.Tipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao) { ID = Tipo_Pagamento_ID };

                    oMovimento.Salvar();

                    // Saldo recalculado a partir de hoje
                    oConta_Caixa.Recalcular_Saldo(Hoje.Date);

                    myConexao.Transacao_Commit(false);
                    bTransacao = false;

                    // Set only after commit, so a failed attempt keeps the values of the previous
                    // successful one.
                    Movimento_Pkey = oMovimento.ID;
                    Lancamento = Hoje;
                }
                catch
                {
                    // Rolls back only if Begin succeeded, then rethrows so the outer catch returns
                    // the error.
                    if (bTransacao)
                        myConexao.Transacao_Rollback();

                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Saldo atual da conta caixa (movimentos compensados).
        /// </summary>
        private decimal _Pegar_Saldo()
        {
            clsConta_Bancaria oConta = new clsConta_Bancaria(mySessao, myConexao) { Pkey = Situacao.Conta_Caixa_Pkey };

            return oConta.Pegar_Saldo_Compensado();
        }

        /// <summary>
        /// Lower-case name used in messages. Prefixo is the upper-case form used for the document
        /// and the history.
        /// </summary>
        public string Nome => Tipo == eTipo.Sangria ? "sangria" : "suprimento";

        private string Prefixo => Tipo == eTipo.Sangria ? "SANGRIA" : "SUPRIMENTO";
    }
}
