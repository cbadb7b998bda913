using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario;

/// <summary>
/// Lança um movimento avulso em uma conta do extrato bancário, na mesma tela de movimento sem cheque do sistema bancário
/// (campos idênticos: data, natureza, valor, documento, histórico bancário e histórico). Usado para pelo movimentações
/// que não passam por título, cheque, crédito de cliente/fornecedor, extrato OFX nem baixa: a data informada é a data
/// efetiva de compensação e o movimento entra compensado.
/// </summary>
public class Novo_Movimento : ClasseBaseConexao
{
    public const int cntTamanho_Documento = 20;
    public const int cntTamanho_Historico = 255;

    /// <summary>
    /// Conta do extrato bancário onde o movimento será lançado. Preenchido por Carregar.
    /// </summary>
    public int Conta_ID { get; private set; } = int.MinValue;

    /// <summary>
    /// Descrição da conta, só para exibição.
    /// </summary>
    public string Conta_Descricao { get; private set; } = string.Empty;

    /// <summary>
    /// Data de bloqueio da conta para conciliação: movimentos com data menor ou igual a ela não podem ser lançados.
    /// Preenchido por Carregar a partir da própria consulta do extrato; DateTime.MinValue indica que a conta não tem bloqueio.
    /// </summary>
    public DateTime Bloqueado_Ate { get; private set; } = DateTime.MinValue;

    /// <summary>
    /// Natureza do movimento: efeito sobre a conta, como no movimento sem cheque padrão.
    /// </summary>
    public eNatureza Natureza { get; set; } = eNatureza.Credito;

    /// <summary>
    /// Data do movimento, exatamente como no movimento sem cheque padrão: ela é o dia em que o movimento é compensado
    /// no extrato bancário da conta, e por isso não pode ser futura nem fora do período financeiro permitido.
    /// </summary>
    public DateTime Data_Movimento { get; set; } = DateTime.MinValue;

    /// <summary>
    /// Documento do movimento. Opcional.
    /// </summary>
    public string Documento { get; set; } = string.Empty;

    /// <summary>
    /// Valor do movimento, sempre positivo: a natureza define o efeito sobre a conta.
    /// </summary>
    private decimal _Valor = 0;
    public decimal Valor { get { return _Valor; } set { _Valor = value; } }

    /// <summary>
    /// Histórico bancário escolhido no combo, igual ao movimento sem cheque padrão: sua descrição entra na composição
    /// do histórico do movimento. Obrigatório.
    /// </summary>
    public string Historico_Bancario_ID { get; set; } = string.Empty;

    /// <summary>
    /// Histórico do movimento como o usuário digitou, igual ao movimento sem cheque padrão. Sobre ele valem as mesmas
    /// regras do módulo financeiro: <c>{@if parametro}</c> só entra se o parâmetro vier preenchido; <c>{#expr}</c> e
    /// <c>{@if expr}</c> calculam o valor da expressão com base na data do movimento; tags de parcela
    /// (<c>{nr_parcela}</c>, <c>{documento}</c>, <c>{vencimento}</c>) não se aplicam, pois avulsos não têm parcela.
    /// </summary>
    public string Historico_Texto { get; set; } = string.Empty;

    /// <summary>
    /// ID do movimento gravado. Preenchido após Gravar.
    /// </summary>
    public string Movimento_ID { get; private set; } = string.Empty;

    /// <summary>
    /// Indica se o movimento já foi gravado por esta instância.
    /// </summary>
    public bool Gravado { get; private set; } = false;

    public Novo_Movimento(clsSessao objSessao) : base(objSessao)
    {
    }

    public Novo_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public Novo_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }

    /// <summary>
    /// Valida a conta do movimento e carrega os dados que a ligação ao extrato bancário precisa: se a conta é apenas
    /// de cliente ou fornecedor e a data de bloqueio da conta. Retorna exceção se a conta não tem registro no financeiro,
    /// pois o movimento precisa ser ligado ao extrato bancário por ela.
    /// </summary>
    public Exception Carregar(int iConta_ID)
    {
        try
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Bloqueio_Conta_Carregar");
            objProcedure.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID, false);

            myConexao.Carregar_Stored_Procedure(objProcedure);

            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return new MensagemInformativa_Exception("A conta bancária não foi localizada. Atualize o extrato e tente de novo.");

            DataRow linha = objProcedure.Retorno_DataSet.Tables[0].Rows[0];

            // This is an early check against the stored procedure's flag. _Validar checks the same
            // rule again against Cliente/Fornecedor on the loaded account.
            if (Convert.ToBoolean(linha["Conta_Credito"]))
                return new MensagemInformativa_Exception("Conta de crédito de cliente ou fornecedor não recebe movimento avulso. Use o Lançar Crédito do extrato de crédito.");

            // Conta_ID is only set once every check passes. A failed Carregar keeps int.MinValue,
            // and _Validar then rejects the instance.
            Conta_ID = iConta_ID;
            Conta_Descricao = linha["Conta_Descricao"].ToString();
            // A null lock date becomes DateTime.MinValue, meaning "no lock". _Validar does not
            // read Bloqueado_Ate; it checks the lock through Eh_Data_Permitida_Conciliacao.
            Bloqueado_Ate = linha["Bloqueado_Ate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(linha["Bloqueado_Ate"]);

            return null;
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    /// <summary>
    /// Valida o novo movimento antes de gravar, sem abrir transação nem gravar nada. Bloqueia apenas o que seria um
    /// erro de fato: conta ou histórico bancário ausente ou inválido, valor não positivo, histórico vazio, data futura
    /// (o movimento entra compensado nesse dia) ou fora do período financeiro permitido. <c>{@if parametro}</c> vazio
    /// e <c>{#expr}</c>/<c>{@if expr}</c> que não calculam viram literal no texto gravado, sem impedir o lançamento.
    /// </summary>
    public Exception Validar()
    {
        try
        {
            clsConta_Bancaria objConta;
            clsHistorico_Bancario objHistorico_Bancario;

            return _Validar(out objConta, out objHistorico_Bancario);
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    /// <summary>
    /// Grava o movimento avulso, exatamente como o movimento sem cheque padrão: o histórico bancário informado,
    /// documento cortado no limite do campo, valor conforme a natureza, compensado, no dia informado. A data informada
    /// é gravada como referência ao final do dia, e o saldo da conta é recalculado a partir desse dia. Tudo em sua
    /// própria transação de conexão, com rollback em qualquer falha.
    /// </summary>
    public Exception Gravar()
    {
        try
        {
            // A second Gravar on the same instance would post a duplicate entry, so it is refused.
            if (Gravado)
                return new MensagemInformativa_Exception("Este movimento já foi gravado.");

            Boolean blnIniciouTransacao = false;

            try
            {
                myConexao.Transacao_Begin();
                blnIniciouTransacao = true;

                clsConta_Bancaria objConta;
                clsHistorico_Bancario objHistorico_Bancario;
                // Validation is repeated inside the transaction, even when Validar was called
                // before. The account, the banking history and the period may have changed since
                // then, and the objects it returns are the ones saved.
                Exception objErro = _Validar(out objConta, out objHistorico_Bancario);

                if (objErro != null)
                {
                    // Validation failures are returned, not thrown. The transaction has to be
                    // rolled back here, and the flag cleared so the catch below does not roll back
                    // a second time.
                    myConexao.Transacao_Rollback();
                    blnIniciouTransacao = false;
                    return objErro;
                }

                DateTime dDia = Data_Movimento.Date;

                clsMovimento_Bancario objMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
                objMovimento_Bancario.Conta_Bancaria = objConta;
                // Referência ao último segundo do dia: para 10/03 grava 10/03 23:59:59, so the
                // entry sorts after anything else on that day, while the recalculation still
                // starts from 10/03 00:00 via dDia.
                objMovimento_Bancario.Data_Referencia = dDia.AddDays(1).AddSeconds(-1);
                objMovimento_Bancario.Documento = _Cortar(Documento, cntTamanho_Documento);
                objMovimento_Bancario.Compensado = true;
                // Only Credito keeps the positive value; Debito stores it negated. Valor is
                // already checked to be above zero, so a Debito of 150 is stored as -150.
                objMovimento_Bancario.Valor = ((Int32)Natureza == (Int32)eNatureza.Credito ? Valor : -Valor);
                objMovimento_Bancario.Historico = _Montar_Historico();
                objMovimento_Bancario.Historico_Bancario = objHistorico_Bancario;

                objMovimento_Bancario.Salvar();

                // The recalculation runs inside the same transaction as Salvar. A failure here
                // rolls back the new entry too, so the balance and the entry never disagree.
                objConta.Recalcular_Saldo(dDia);

                // Gravado and Movimento_ID are only set after the commit. A rollback therefore
                // leaves the instance ready for another Gravar call.
                myConexao.Transacao_Commit(false);
                blnIniciouTransacao = false;

                Movimento_ID = objMovimento_Bancario.ID;
            }
            catch
            {
                // The flag stops a rollback when Transacao_Begin itself failed or the commit
                // already went through. The exception is rethrown so the outer catch returns it.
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
    /// Valida a conta (precisa estar carregada, não ser conta de crédito e não estar bloqueada naquela data), o
    /// histórico bancário, o valor, o histórico e a data do movimento.
    /// </summary>
    private Exception _Validar(out clsConta_Bancaria objConta, out clsHistorico_Bancario objHistorico_Bancario)
    {
        objConta = null;
        objHistorico_Bancario = null;

        // _Validar needs the connection open before anything else, because every later check
        // queries the database.
        if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            return new MensagemInformativa_Exception("Não há conexão aberta para o novo movimento.");

        if (Conta_ID == int.MinValue)
            return new MensagemInformativa_Exception("Nenhuma conta carregada para o novo movimento.");

        if (Valor <= 0)
            return new MensagemInformativa_Exception("O valor do movimento deve ser maior que zero.");

        if (string.IsNullOrWhiteSpace(Historico_Bancario_ID))
            return new MensagemInformativa_Exception("Informe o histórico bancário.");

        objHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao);
        objHistorico_Bancario.ID = Historico_Bancario_ID;

        if (!objHistorico_Bancario.Carregar())
            return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");

        if (string.IsNullOrWhiteSpace(Historico_Texto))
            return new MensagemInformativa_Exception("Informe o histórico que identifica o movimento no extrato.");

        objConta = new clsConta_Bancaria(mySessao, myConexao);
        objConta.ID = Conta_ID;

        if (!objConta.Carregar())
            return new MensagemInformativa_Exception("A conta bancária não foi localizada. Atualize o extrato e tente de novo.");

        if (objConta.Cliente != null || objConta.Fornecedor != null)
            return new MensagemInformativa_Exception("Conta de crédito de cliente ou fornecedor não recebe movimento avulso. Use o Lançar Crédito do extrato de crédito.");

        // Accounts limited to cheque entries are refused, since this entry carries no cheque.
        if (objConta.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
            return new MensagemInformativa_Exception("Esta conta aceita apenas movimentos com cheque, e o novo movimento ainda não tem a seleção de cheques.");

        if (Data_Movimento == DateTime.MinValue)
            return new MensagemInformativa_Exception("Informe a data do movimento no extrato.");

        // Today's date comes from the server, not the client machine, so a wrong local clock
        // cannot let a future date through. Only the day part is compared.
        DateTime dHoje = myConexao.Pegar_Data_Servidor().Date;

        if (Data_Movimento.Date > dHoje)
            return new MensagemInformativa_Exception(string.Format("O movimento entra compensado e não pode ter data futura ({0:dd/MM/yyyy}). Informe uma data até {1:dd/MM/yyyy}.", Data_Movimento, dHoje));

        clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
        objPeriodo.ID = "FINANCEIRO";
        // The result of Carregar is not checked. When the period is not registered,
        // Eh_Data_Permitida decides on its own, and _Texto_Periodo tells the user to register it.
        objPeriodo.Carregar();

        if (!objPeriodo.Eh_Data_Permitida(Data_Movimento))
            return new MensagemInformativa_Exception(string.Format("A data do movimento ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", Data_Movimento, _Texto_Periodo(objPeriodo)));

        // The account lock is checked last, against the full Data_Movimento. The message quotes
        // Data_Conciliacao from the loaded account.
        if (!objConta.Eh_Data_Permitida_Conciliacao(Data_Movimento))
            return new MensagemInformativa_Exception(string.Format("A conta está bloqueada até {0:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data posterior ou altere o bloqueio da conta.", objConta.Data_Conciliacao));

        return null;
    }

    /// <summary>
    /// Monta o texto do histórico: aplica as procedures de string ({@if parametro}, {#expr}, {@if expr}) sobre o texto
    /// digitado, com a data do movimento como data base para as expressões, e corta o resultado no limite do campo.
    /// </summary>
    private string _Montar_Historico()
    {
        // The four empty strings are the installment fields. A one-off entry has no installment,
        // so those tags do not apply. Expressions are worked out from Data_Movimento.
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
        // Null is treated as empty and the text is trimmed before it is cut. For example, a
        // 25-character document is cut to its first 20 characters, with no error.
        sTexto = (sTexto ?? String.Empty).Trim();

        return (sTexto.Length <= iTamanho ? sTexto : sTexto.Substring(0, iTamanho));
    }

    /// <summary>
    /// Natureza do movimento, na mesma ordem do combo da tela: Crédito aumenta o saldo da conta, Débito diminui.
    /// </summary>
    public enum eNatureza : Int32
    {
        /// <summary>
        /// The numeric values follow the order of the screen combo, so do not reorder them.
        /// </summary>
        Credito = 0,
        Debito  = 1,
    }
}
