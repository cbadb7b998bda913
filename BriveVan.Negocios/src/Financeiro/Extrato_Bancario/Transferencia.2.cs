using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario;

/// <summary>
/// Transfere valor entre duas contas do extrato bancário, na mesma tela de transferência entre contas correntes do
/// sistema bancário (campos idênticos: data, valor, origem, destino, documento, histórico bancário e histórico), e grava
/// a transferência como um par compensado de movimentos ligado pela mesma chave de transferência: a perna da conta de
/// origem sai com o valor e a da conta de destino entra, os dois com a mesma data, documento e histórico. A data
/// informada é a data efetiva de compensação e os dois movimentos entram compensados.
/// </summary>
public class Transferencia : ClasseBaseConexao
{
    public const int cntTamanho_Documento = 20;
    public const int cntTamanho_Historico = 255;

    /// <summary>
    /// Conta de origem, de onde sai o valor. Deve ser informada; padrão -2147483648.
    /// </summary>
    public int Origem_ID { get; set; } = int.MinValue;

    /// <summary>
    /// Conta de destino, que recebe o valor. Deve ser informada e diferente da origem; padrão -2147483648.
    /// </summary>
    public int Destino_ID { get; set; } = int.MinValue;

    /// <summary>
    /// Data da transferência, exatamente como nos movimentos do extrato: é o dia em que os dois movimentos são
    /// compensados nos extratos bancários das contas, e por isso não pode ser futura nem fora do período financeiro
    /// permitido.
    /// </summary>
    public DateTime Data_Movimento { get; set; } = DateTime.MinValue;

    /// <summary>
    /// Documento da transferência, o mesmo nos dois movimentos gerados. Opcional.
    /// </summary>
    public string Documento { get; set; } = string.Empty;

    /// <summary>
    /// Valor transferido, sempre positivo: a perna da origem sai com ele e a da destino entra.
    /// </summary>
    private decimal _Valor = 0;
    public decimal Valor { get { return _Valor; } set { _Valor = value; } }

    /// <summary>
    /// Histórico bancário escolhido no combo, igual ao da transferência do sistema bancário: sua descrição entra na
    /// composição do histórico dos movimentos. Obrigatório.
    /// </summary>
    public string Historico_Bancario_ID { get; set; } = string.Empty;

    /// <summary>
    /// Histórico da transferência como o usuário digitou, igual ao da transferência do sistema bancário. O mesmo texto
    /// vai nos dois movimentos gerados. Sobre ele valem as mesmas regras do módulo financeiro: <c>{@if parametro}</c> só
    /// entra se o parâmetro vier preenchido; <c>{#expr}</c> e <c>{@if expr}</c> calculam o valor da expressão com base
    /// na data da transferência; tags de parcela (<c>{nr_parcela}</c>, <c>{documento}</c>, <c>{vencimento}</c>) não se
    /// aplicam, pois movimentos avulsos não têm parcela.
    /// </summary>
    public string Historico_Texto { get; set; } = string.Empty;

    /// <summary>
    /// Chave que liga os dois movimentos da transferência, uma em cada conta. Preenchida após Gravar.
    /// </summary>
    public Guid Chave_Transferencia { get; private set; } = Guid.Empty;

    /// <summary>
    /// Indica se a transferência já foi gravada por esta instância.
    /// </summary>
    public bool Gravado { get; private set; } = false;

    public Transferencia(clsSessao objSessao) : base(objSessao)
    {
    }

    public Transferencia(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public Transferencia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }

    /// <summary>
    /// Valida a transferência antes de gravar, sem abrir transação nem gravar nada. Bloqueia apenas o que seria um erro
    /// de fato: contas de origem/destino ausentes, iguais ou inválidas, conta de origem ou destino que é de cliente ou
    /// fornecedor ou com restrição de cheque (não entra em transferência), valor não positivo, histórico vazio, data
    /// futura ou fora do período financeiro permitido.
    /// </summary>
    public Exception Validar()
    {
        try
        {
            clsConta_Bancaria objOrigem;
            clsConta_Bancaria objDestino;
            clsHistorico_Bancario objHistorico_Bancario;

            return _Validar(out objOrigem, out objDestino, out objHistorico_Bancario);
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    /// <summary>
    /// Grava a transferência como um par de movimentos de uma única vez, numa transação de conexão própria com rollback
    /// em qualquer falha: na origem sai o valor e na destino entra, os dois compensados, na data informada, com o mesmo
    /// histórico bancário, o mesmo documento e o mesmo histórico, e ligados pela mesma chave de transferência. A data
    /// informada é gravada como referência ao final do dia, e os saldos das duas contas são recalculados a partir desse
    /// dia: primeiro da conta de menor ID, depois da de maior ID, para não criar espera mútua entre duas operações que
    /// afetem as mesmas contas.
    /// </summary>
    public Exception Gravar()
    {
        try
        {
            // Refuses a second pair of entries from the same instance.
            if (Gravado)
                return new MensagemInformativa_Exception("Esta transferência já foi gravada.");

            Boolean blnIniciouTransacao = false;

            try
            {
                myConexao.Transacao_Begin();
                blnIniciouTransacao = true;

                clsConta_Bancaria objOrigem;
                clsConta_Bancaria objDestino;
                clsHistorico_Bancario objHistorico_Bancario;
                // Validation runs again inside the transaction, and the loaded accounts it returns
                // are the ones used to save.
                Exception objErro = _Validar(out objOrigem, out objDestino, out objHistorico_Bancario);

                if (objErro != null)
                {
                    // Returned errors need an explicit rollback here. Clearing the flag keeps the
                    // catch from rolling back twice.
                    myConexao.Transacao_Rollback();
                    blnIniciouTransacao = false;
                    return objErro;
                }

                DateTime dDia = Data_Movimento.Date;
                // A new key on every write. Both legs store it, and this is the only thing linking
                // the pair.
                Guid gChave = Guid.NewGuid();
                // The history is built once and shared, so both legs get the same text.
                String sHistorico = _Montar_Historico();

                // The origin leg is negative and the destination leg positive. A transfer of 500
                // stores -500 and +500, so the pair adds up to zero.
                _Gravar_Perna(objOrigem, -Valor, dDia, sHistorico, objHistorico_Bancario, gChave);
                _Gravar_Perna(objDestino, Valor, dDia, sHistorico, objHistorico_Bancario, gChave);

                // The two recalculations always run in ascending ID order, whichever account is
                // the origin. Two transfers between the same accounts in opposite directions then
                // lock the balances in the same order.
                if (objOrigem.ID < objDestino.ID)
                {
                    objOrigem.Recalcular_Saldo(dDia);
                    objDestino.Recalcular_Saldo(dDia);
                }
                else
                {
                    objDestino.Recalcular_Saldo(dDia);
                    objOrigem.Recalcular_Saldo(dDia);
                }

                // Both legs and both recalculations are committed together. A failure in either
                // leg rolls back the whole pair, so no single leg is left behind.
                myConexao.Transacao_Commit(false);
                blnIniciouTransacao = false;

                // The key is only shown after the commit. After a rollback Chave_Transferencia
                // stays Guid.Empty and Gravado stays false.
                Chave_Transferencia = gChave;
            }
            catch
            {
                // No rollback if Begin failed or the commit already happened. The rethrow lets the
                // outer catch return the exception.
                if (blnIniciouTransacao)
                    myConexao.Transacao_Rollback();

                throw;
            }

            Gravado = true;
            return null;
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    /// <summary>
    /// Grava um dos dois movimentos da transferência na conta informada, ligados pela chave de transferência: valor com
    /// o sinal da perna, compensado, na data informada como referência ao final do dia.
    /// </summary>
    private void _Gravar_Perna(clsConta_Bancaria objConta, decimal dValor, DateTime dDia, String sHistorico, clsHistorico_Bancario objHistorico_Bancario, Guid gChave)
    {
        clsMovimento_Bancario objMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
        objMovimento_Bancario.Conta_Bancaria = objConta;
        // Both legs use the same end-of-day reference. For 10/03 that is 10/03 23:59:59.
        objMovimento_Bancario.Data_Referencia = dDia.AddDays(1).AddSeconds(-1);
        // Null is treated as empty; the document is trimmed and cut to 20 characters.
        objMovimento_Bancario.Documento = _Cortar(Documento, cntTamanho_Documento);
        objMovimento_Bancario.Compensado = true;
        objMovimento_Bancario.Valor = dValor;
        objMovimento_Bancario.Historico = sHistorico;
        objMovimento_Bancario.Historico_Bancario = objHistorico_Bancario;
        objMovimento_Bancario.Chave_Transferencia = gChave;

        objMovimento_Bancario.Salvar();
    }

    /// <summary>
    /// Valida as duas contas (origem diferente da destino, as duas carregadas, nenhuma de crédito nem com restrição de
    /// cheque, nenhuma bloqueada naquela data), o histórico bancário, o valor, o histórico e a data do movimento.
    /// </summary>
    private Exception _Validar(out clsConta_Bancaria objOrigem, out clsConta_Bancaria objDestino, out clsHistorico_Bancario objHistorico_Bancario)
    {
        objOrigem = null;
        objDestino = null;
        objHistorico_Bancario = null;

        if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            return new MensagemInformativa_Exception("Não há conexão aberta para a transferência.");

        // A negative ID, including the default int.MinValue, means no account was chosen. Zero
        // passes this check and is left to Carregar.
        if (Origem_ID < 0)
            return new MensagemInformativa_Exception("Informe a conta de origem, de onde sai o dinheiro.");

        if (Destino_ID < 0)
            return new MensagemInformativa_Exception("Informe a conta de destino, que recebe o dinheiro.");

        // The equality check comes before any loading. The same account on both sides would only
        // post two entries that cancel out.
        if (Origem_ID == Destino_ID)
            return new MensagemInformativa_Exception("A conta de origem e a de destino são a mesma. Escolha contas diferentes.");

        if (Valor <= 0)
            return new MensagemInformativa_Exception("O valor transferido deve ser maior que zero.");

        if (string.IsNullOrWhiteSpace(Historico_Bancario_ID))
            return new MensagemInformativa_Exception("Informe o histórico bancário.");

        objHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao);
        objHistorico_Bancario.ID = Historico_Bancario_ID;

        if (!objHistorico_Bancario.Carregar())
            return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");

        if (string.IsNullOrWhiteSpace(Historico_Texto))
            return new MensagemInformativa_Exception("Informe o histórico que identifica a transferência no extrato.");

        // Date checks come before the account checks, so a bad date is reported without loading
        // either account.
        if (Data_Movimento == DateTime.MinValue)
            return new MensagemInformativa_Exception("Informe a data da transferência no extrato.");

        // Server date, day part only. Any time on today's date is accepted, and tomorrow is
        // refused.
        DateTime dHoje = myConexao.Pegar_Data_Servidor().Date;

        if (Data_Movimento.Date > dHoje)
            return new MensagemInformativa_Exception(string.Format("A transferência entra compensada e não pode ter data futura ({0:dd/MM/yyyy}). Informe uma data até {1:dd/MM/yyyy}.", Data_Movimento, dHoje));

        clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
        objPeriodo.ID = "FINANCEIRO";
        // The result of Carregar is not checked. _Texto_Periodo covers the unregistered case in
        // the message.
        objPeriodo.Carregar();

        if (!objPeriodo.Eh_Data_Permitida(Data_Movimento))
            return new MensagemInformativa_Exception(string.Format("A data da transferência ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", Data_Movimento, _Texto_Periodo(objPeriodo)));

        // The origin is checked before the destination. The first failure is returned, so only one
        // account error is shown at a time.
        Exception objErro = _Validar_Conta(Origem_ID, "de origem", out objOrigem);

        if (objErro != null)
            return objErro;

        objErro = _Validar_Conta(Destino_ID, "de destino", out objDestino);

        if (objErro != null)
            return objErro;

        return null;
    }

    /// <summary>
    /// Valida uma das contas da transferência: informada, carregada, não ser conta de crédito de cliente ou fornecedor,
    /// permitir lançamento sem cheque e não estar bloqueada naquela data. <paramref name="sPapel"/> identifica a conta
    /// ("de origem" ou "de destino") na mensagem de erro.
    /// </summary>
    private Exception _Validar_Conta(Int32 iConta_ID, String sPapel, out clsConta_Bancaria objConta)
    {
        objConta = new clsConta_Bancaria(mySessao, myConexao);
        objConta.ID = iConta_ID;

        if (!objConta.Carregar())
            return new MensagemInformativa_Exception("A conta " + sPapel + " não foi localizada.");

        if (objConta.Cliente != null || objConta.Fornecedor != null)
            return new MensagemInformativa_Exception("A conta " + sPapel + " é conta de crédito de cliente ou fornecedor, que não entra em transferência.");

        if (objConta.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Com_Cheque)
            return new MensagemInformativa_Exception("A conta " + sPapel + " aceita apenas movimentos com cheque, e a transferência ainda não tem a seleção de cheques.");

        // Both accounts are checked against the same date. The message names the account through
        // sPapel.
        if (!objConta.Eh_Data_Permitida_Conciliacao(Data_Movimento))
            return new MensagemInformativa_Exception(string.Format("A conta {0} está bloqueada até {1:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data posterior ou altere o bloqueio da conta.", sPapel, objConta.Data_Conciliacao));

        return null;
    }

    /// <summary>
    /// Monta o texto do histórico dos movimentos: aplica as procedures de string ({@if parametro}, {#expr}, {@if expr})
    /// sobre o texto digitado, com a data da transferência como data base para as expressões, e corta o resultado no
    /// limite do campo. O mesmo texto vai nos movimentos das duas contas.
    /// </summary>
    private String _Montar_Historico()
    {
        // The installment fields are empty because transfer legs have no installment. Expressions
        // use the transfer date.
        String sHistorico = Historico_Financeiro.Resolver(Historico_Texto, string.Empty, string.Empty, string.Empty, string.Empty, Data_Movimento);

        return _Cortar(sHistorico, cntTamanho_Historico);
    }

    /// <summary>
    /// Monta a frase do período permitido para incluir na mensagem de erro de data.
    /// </summary>
    private static String _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
    {
        if (!objPeriodo.Carregado)
            return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";

        return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
    }

    private static String _Cortar(String sTexto, Int32 iTamanho)
    {
        sTexto = (sTexto ?? String.Empty).Trim();

        return (sTexto.Length <= iTamanho ? sTexto : sTexto.Substring(0, iTamanho));
    }
}
