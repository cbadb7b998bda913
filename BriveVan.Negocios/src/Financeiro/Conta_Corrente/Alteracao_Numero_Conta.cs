/*
 * Corrects the stored number of a bank account in two steps. The static Carregar reads the account
 * and its count of open boletos into a new instance. Alterar, called on that same instance,
 * validates the new number and reason, writes the number through a stored procedure and logs the
 * before and after rows. Validar is reused by Alterar, so callers can also run it alone to check
 * input first. Carregar returns every failure as an exception; Alterar returns expected refusals
 * but rolls back and rethrows unexpected errors.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Global;

namespace BriveVan.Negocios.Financeiro.Conta_Corrente
{
    /// <summary>
    /// A correção do número de uma conta bancária cadastrada errada: uma correção explícita e
    /// rastreada, com o motivo e os dados de antes e depois no log da conta.
    ///
    /// Quando a conta tem boletos em aberto, o aviso diz se o banco usa o número da conta no
    /// código de barras, caso em que a segunda via desses boletos muda.
    /// </summary>
    public class Alteracao_Numero_Conta
    {
        #region Constantes

        /// <summary>
        /// Tamanho máximo do número da conta.
        /// </summary>
        private const int cntTamanho_Maximo_Numero = 20;

        /// <summary>
        /// Tamanho mínimo do motivo da alteração.
        /// </summary>
        public const int cntTamanho_Minimo_Motivo = 15;

        #endregion

        #region Campos

        /// <summary>
        /// All properties have private setters. They are filled by Carregar's object initializer,
        /// and only Numero_Atual and Boletos_Em_Aberto change again, after Alterar commits.
        /// </summary>
        public int Conta_ID { get; private set; } = int.MinValue;
        public String Conta_Pkey { get; private set; } = String.Empty;
        public String Banco_Codigo { get; private set; } = String.Empty;
        public String Banco_Nome { get; private set; } = String.Empty;
        public String Agencia { get; private set; } = String.Empty;
        public String Titular { get; private set; } = String.Empty;
        public String Numero_Atual { get; private set; } = String.Empty;
        public Boolean Encerrada { get; private set; }
        public Int32 Boletos_Em_Aberto { get; private set; }

        /// <summary>
        /// Códigos dos bancos cujo código de barras usa o número da conta.
        /// </summary>
        private static readonly HashSet<string> setBancos_Conta_No_Boleto = new HashSet<string> {
            "237", "341", "707"
        };

        /// <summary>
        /// Se o banco da conta usa o número da conta no código de barras.
        /// </summary>
        public Boolean Banco_Usa_Conta_No_Boleto => setBancos_Conta_No_Boleto
                                                        .Contains(Banco_Codigo);

        /// <summary>
        /// O aviso sobre os boletos em aberto emitidos com o número atual. Vazio quando não há
        /// nenhum.
        /// </summary>
        public String Aviso_Boletos
        {
            get
            {
                // A zero or negative count gives no warning at all.
                if(Boletos_Em_Aberto <= 0) {
                    return String.Empty;
                }

                // Example: 1 gives the singular phrase, and 3 gives "3 boletos em aberto
                // emitidos".
                String sQuantidade = (Boletos_Em_Aberto == 1)
                                         ? "1 boleto em aberto emitido"
                                         : Boletos_Em_Aberto + " boletos em aberto emitidos";

                // The wording depends on Banco_Usa_Conta_No_Boleto, which looks up the trimmed
                // Banco_Codigo from Carregar in the fixed set above. An empty code is not found
                // and takes the second text.
                if(Banco_Usa_Conta_No_Boleto) {
                    return "Esta conta tem " + sQuantidade + " com o número atual. " +
                           "Neste banco o número da conta faz parte do código de barras: " +
                           "a segunda via desses boletos vai sair com o número novo, " +
                           "diferente do que o banco recebeu no registro. " +
                           "Confira com o banco antes de reenviar algum deles.";
                }

                return "Esta conta tem " + sQuantidade + " com o número atual. " +
                       "Neste banco o código de barras não usa o número da conta, e a " +
                       "segunda via desses boletos não muda.";
            }
        }

        #endregion

        #region Carregar

        /// <summary>
        /// Carrega a conta e a quantidade de boletos em aberto, antes de a pessoa digitar o
        /// número novo. A conta de crédito de cliente ou de fornecedor é recusada: não tem
        /// número de conta bancária para alterar.
        /// </summary>
        public static Exception Carregar(
            int iConta_ID,
            out Alteracao_Numero_Conta objAlteracao,
            ConexaoSqlClient objConexao = null
        )
        {
            // objAlteracao is null on every return except the success path, so callers must check
            // the returned exception before using it.
            objAlteracao = null;

            // True only when this method created the connection. The finally block closes only
            // that connection and leaves a caller's connection open.
            Boolean bNoVaPlaceholder = false;

            try {
                if(objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNoVaPlaceholder = true;
                }

                Stored_Procedure objSP = new Stored_Procedure(
                    "sp_Negocios_Alteracao_Numero_Conta_Carregar"
                );

                objSP.Adicionar_Parametro(
                    "@bacc_id", SqlDbType.Int, iConta_ID, false
                );

                objConexao.Carregar_Stored_Procedure(objSP);

                // Only the first result table is read, and only its first row.
                DataTable dt = objSP.Retorno_DataSet.Tables[0];

                // No row means the id no longer exists. This is returned as an informative message
                // rather than an error.
                if(dt.Rows.Count == 0) {
                    return new MensagemInformativa_Exception(
                        "A conta bancária não foi localizada. " +
                        "Ela pode ter sido excluída por outro usuário. Atualize a lista."
                    );
                }

                DataRow dr = dt.Rows[0];

                // Credit accounts are refused before the instance is built, so objAlteracao stays
                // null here too.
                if(Convert.ToBoolean(dr["Conta_Credito"])) {
                    return new MensagemInformativa_Exception(
                        "A conta de crédito de cliente ou de fornecedor não tem número " +
                        "de conta bancária para alterar."
                    );
                }

                // Values are trimmed, so Numero_Atual can be compared directly with the trimmed
                // input in Validar. A DBNull in a Convert column throws, and the catch below
                // returns that exception.
                objAlteracao = new Alteracao_Numero_Conta {
                    Conta_ID          = Convert.ToInt32(dr["bacc_id"]),
                    Conta_Pkey        = dr["bacc_pkey"].ToString().Trim(),
                    Banco_Codigo      = dr["Banco_Codigo"].ToString().Trim(),
                    Banco_Nome        = dr["Banco_Nome"].ToString().Trim(),
                    Agencia           = dr["Agencia"].ToString().Trim(),
                    Titular           = dr["Titular"].ToString().Trim(),
                    Numero_Atual      = dr["Numero"].ToString().Trim(),
                    Encerrada         = Convert.ToBoolean(dr["Encerrada"]),
                    Boletos_Em_Aberto = Convert.ToInt32(dr["Boletos_Em_Aberto"])
                };

                return null;
            }
            catch(Exception ex) {
                // Any failure, including SQL errors, is returned rather than thrown.
                return ex;
            }
            finally {
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    if(bNoVaPlaceholder) {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion

        #region Validar

        /// <summary>
        /// Valida o que vai gravar: o número novo e o motivo, antes de ir ao banco.
        /// </summary>
        public Exception Validar(String sNumero_Novo, String sMotivo)
        {
            // Null becomes empty and both values are trimmed locally. The caller's strings stay as
            // they were, which is why Alterar trims again.
            sNumero_Novo = (sNumero_Novo ?? String.Empty).Trim();
            sMotivo      = (sMotivo      ?? String.Empty).Trim();

            if(sNumero_Novo == String.Empty) {
                return new MensagemInformativa_Exception(
                    "Informe o número novo da conta."
                );
            }

            // Length is counted after trimming, so 21 characters fail and 20 pass.
            if(sNumero_Novo.Length > cntTamanho_Maximo_Numero) {
                return new MensagemInformativa_Exception(
                    "O número da conta aceita até " + cntTamanho_Maximo_Numero +
                    " caracteres. O informado tem " + sNumero_Novo.Length + "."
                );
            }

            // This is an ordinal, case-sensitive comparison with the number loaded by Carregar. It
            // stops only an identical number.
            if(sNumero_Novo == Numero_Atual) {
                return new MensagemInformativa_Exception(
                    "O número novo é igual ao atual. Nada para alterar."
                );
            }

            // The reason is checked after the number, so only the first problem found is returned.
            // A reason of 14 characters after trimming fails.
            if(sMotivo.Length < cntTamanho_Minimo_Motivo) {
                return new MensagemInformativa_Exception(
                    "Descreva o motivo da alteração com pelo menos " +
                    cntTamanho_Minimo_Motivo + " caracteres. Ele fica no log da conta."
                );
            }

            return null;
        }

        #endregion

        #region Alterar

        /// <summary>
        /// Grava o número novo pela SP e o evento no log da conta, na mesma transação. A SP
        /// devolve quantos boletos estão em aberto, e o evento é gravado com esse número. Uma
        /// recusa da SP desfaz a transação e devolve a mensagem; um erro inesperado desfaz a
        /// transação e é relançado.
        /// </summary>
        public Exception Alterar(
            String sNumero_Novo,
            String sMotivo,
            String sFonte,
            ConexaoSqlClient objConexao = null
        )
        {
            Boolean bNoVaPlaceholder = false;
            Boolean bTransacao = false;

            try {
                // Validar runs before any connection is opened. Passing it also guarantees both
                // strings are non-null, so the Trim calls below cannot throw.
                Exception exValidacao = Validar(sNumero_Novo, sMotivo);

                if(exValidacao != null) {
                    return exValidacao;
                }

                sNumero_Novo = sNumero_Novo.Trim();
                sMotivo      = sMotivo.Trim();

                if(objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    bNoVaPlaceholder = true;
                }

                // One transaction covers the before read, the SP, the after read and the log
                // entry, so a failure at any of these steps undoes all of them.
                objConexao.Transacao_Begin();
                bTransacao = true;

                // The before row is read inside the transaction and before the SP, so it holds the
                // number as stored just prior to the change.
                DataRow drAntes = Conta_Corrente_Log.Carregar(objConexao, Conta_ID);

                if(drAntes == null) {
                    // Each early return after Transacao_Begin rolls back and clears bTransacao, so
                    // the catch does not roll back a second time.
                    objConexao.Transacao_Rollback();
                    bTransacao = false;

                    return new MensagemInformativa_Exception(
                        "A conta bancária não foi localizada. " +
                        "Ela pode ter sido excluída por outro usuário. Atualize a lista."
                    );
                }

                Stored_Procedure objSP = new Stored_Procedure(
                    "sp_Negocios_Alteracao_Numero_Conta_Gravar"
                );

                objSP.Adicionar_Parametro("@bacc_id",       SqlDbType.Int,     Conta_ID,       false);
                // Numero_Atual is the number read by Carregar. The SP receives it together with
                // the new number and can reply NUMERO_MUDOU with the number it actually finds.
                objSP.Adicionar_Parametro("@bacc_code_lido",SqlDbType.VarChar, Numero_Atual,   false);
                objSP.Adicionar_Parametro("@bacc_code_novo",SqlDbType.VarChar, sNumero_Novo,   false);

                objConexao.Carregar_Stored_Procedure(objSP);

                // The SP reply is read from the first row of its first table. A missing row throws
                // and goes through the catch.
                DataRow drResultado = objSP.Retorno_DataSet.Tables[0].Rows[0];
                String  sResultado  = drResultado["Resultado"].ToString().Trim();

                // Any value other than "OK" is a refusal: the transaction is undone and the code
                // is turned into a message.
                if(sResultado != "OK") {
                    objConexao.Transacao_Rollback();
                    bTransacao = false;

                    return _Mensagem_Recusa(sResultado, drResultado, sNumero_Novo);
                }

                // The count saved in the log comes from the SP at write time, not from the one
                // loaded by Carregar.
                Int32 iBoletos = Convert.ToInt32(drResultado["Boletos_Em_Aberto"]);
                // This row is read after the SP in the same transaction, so it carries the new
                // number for the after side of the log.
                DataRow drDepois = Conta_Corrente_Log.Carregar(objConexao, Conta_ID);

                Conta_Corrente_Log.Registrar(
                    objConexao, sFonte, drAntes, drDepois, sMotivo,
                    new KeyValuePair<String, String>(
                        "Boletos_em_Aberto", iBoletos.ToString()
                    ),
                    new KeyValuePair<String, String>(
                        "Codigo_de_Barras_Usa_a_Conta",
                        Banco_Usa_Conta_No_Boleto ? "Sim" : "Não"
                    )
                );

                objConexao.Transacao_Commit(false);
                bTransacao = false;

                // The instance is updated only after commit, so a refused or failed write leaves
                // it matching the database. A second call with the same number is then stopped by
                // Validar as unchanged.
                Numero_Atual      = sNumero_Novo;
                Boletos_Em_Aberto = iBoletos;

                return null;
            }
            catch {
                // Rolls back only the transaction this method began and still holds, and only on
                // an open connection. The original exception is then rethrown.
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    if(bTransacao) {
                        objConexao.Transacao_Rollback();
                    }
                }
                throw;
            }
            finally {
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    if(bNoVaPlaceholder) {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// A mensagem de cada recusa da SP.
        /// </summary>
        private static Exception _Mensagem_Recusa(
            String sResultado,
            DataRow drResultado,
            String sNumero_Novo
        )
        {
            // Maps each refusal code from the SP to a user message. NUMERO_MUDOU and DUPLICADA
            // read the extra columns Numero_Atual and Conta_Duplicada from the same reply row.
            switch(sResultado) {
                case "NAO_LOCALIZADA":
                    return new MensagemInformativa_Exception(
                        "A conta bancária não foi localizada. " +
                        "Ela pode ter sido excluída por outro usuário. Atualize a lista."
                    );

                case "CREDITO":
                    return new MensagemInformativa_Exception(
                        "A conta de crédito de cliente ou de fornecedor não tem número " +
                        "de conta bancária para alterar."
                    );

                case "NUMERO_MUDOU":
                    return new MensagemInformativa_Exception(
                        "Nada foi alterado: o número desta conta mudou para " +
                        drResultado["Numero_Atual"].ToString().Trim() +
                        " enquanto a tela estava aberta. " +
                        "Feche a tela e confira a conta."
                    );

                case "DUPLICADA":
                    return new MensagemInformativa_Exception(
                        "Nada foi alterado: a conta " +
                        drResultado["Conta_Duplicada"].ToString().Trim() +
                        " já usa o número " + sNumero_Novo +
                        " neste banco e agência."
                    );

                // An unknown code becomes a plain Exception rather than an informative one, with
                // the code in its text.
                default:
                    return new Exception(
                        "Resposta inesperada da gravação do número da conta: " + sResultado
                    );
            }
        }

        #endregion
    }
}
