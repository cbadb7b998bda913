/*
 * Handles the moment a bank account's receivable CNAB type switches between 240 and 400, where
 * each standard keeps its own "nosso número" sequential parameter. The static Verificar loads both
 * sides through a stored procedure and returns an instance only when copying the old sequential to
 * the new one should be offered. The screen shows Pergunta and, if the user agrees, calls Copiar
 * on that same instance. Copiar reloads both sides inside a transaction, checks again, writes with
 * the stored value as the expected state, and logs the copy. Both methods open and close their own
 * connection when none is passed in.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB;
using clsParametro = BriveVan.Objetos.CNAB.clsParametro;

namespace BriveVan.Negocios.Financeiro.CNAB
{
    // Troca do tipo de CNAB de uma conta bancária (recebimento).
    // O sequencial do nosso número é guardado por padrão (240 e 400 são parâmetros
    // distintos). Na troca de tipo, se o sequencial do padrão novo estiver vazio ou
    // abaixo do anterior, é oferecida a cópia do valor anterior para não repetir
    // nosso número já usado.
    public class Troca_Tipo_CNAB
    {
        /// <summary>
        /// Source name recorded in the log entry for a copy.
        /// </summary>
        private const string cntFonte = "Manutenção de Contas Bancárias";

        public string Conta_Pkey { get; private set; } = string.Empty;
        public string Tipo_Anterior { get; private set; } = string.Empty;
        public string Tipo_Novo { get; private set; } = string.Empty;
        public string Parametro_Anterior { get; private set; } = string.Empty;
        public string Valor_Anterior { get; private set; } = string.Empty;
        public string Parametro_Novo { get; private set; } = string.Empty;

        // Null quando o parâmetro do padrão novo ainda não existe na conta.
        public string Valor_Novo { get; private set; } = null;
        /// <summary>
        /// True when at least one stored row exists for the new standard's parameter. Copiar passes
        /// it as the expected prior state of the write.
        /// </summary>
        public bool Novo_Existe { get; private set; } = false;

        // Texto da pergunta de cópia do sequencial para a tela.
        public string Pergunta
        {
            get
            {
                // Assumes _Pede_Copia was true, so the new value is either empty or lower than the
                // old one, and the text covers just those two cases.
                string sSituacao = _Vazio(Valor_Novo)
                                 ? "O Sequencial do Nosso Número do padrão " + Tipo_Novo + " (" + Parametro_Novo + ") está vazio"
                                 : "O Sequencial do Nosso Número do padrão " + Tipo_Novo + " (" + Parametro_Novo + ") está em " + Valor_Novo.Trim() + ", abaixo do padrão " + Tipo_Anterior;

                return "O tipo de CNAB desta conta passou de " + Tipo_Anterior + " para " + Tipo_Novo + "." + Environment.NewLine + Environment.NewLine +
                       sSituacao + ". O do padrão " + Tipo_Anterior + " (" + Parametro_Anterior + ") está em " + Valor_Anterior.Trim() + "." + Environment.NewLine + Environment.NewLine +
                       "Copiar " + Valor_Anterior.Trim() + " para o padrão " + Tipo_Novo + "? Assim os próximos boletos continuam a numeração sem repetir nosso número já usado." + Environment.NewLine + Environment.NewLine +
                       "Se responder Não, confira o valor em Parâmetros CNAB antes de gerar boleto nesta conta.";
            }
        }

        // Retorna nulo quando não houve erro. objTroca fica preenchido só quando a
        // cópia do sequencial deve ser oferecida. Nenhum campo da conta é alterado.
        public static Exception Verificar(int iConta_ID, string sTipo_Anterior, string sTipo_Novo, out Troca_Tipo_CNAB objTroca, ConexaoSqlClient objConexao = null)
        {
            objTroca = null;
            bool bFechar_Conexao = false;

            try
            {
                sTipo_Anterior = (sTipo_Anterior ?? string.Empty).Trim();
                sTipo_Novo = (sTipo_Novo ?? string.Empty).Trim();

                // Types are trimmed before comparing. An unchanged type, or any type other than
                // "240" or "400", returns null with objTroca left null, which means no question is
                // asked.
                if (sTipo_Anterior == sTipo_Novo)
                    return null;
                if (!(sTipo_Anterior == "240" || sTipo_Anterior == "400") || !(sTipo_Novo == "240" || sTipo_Novo == "400"))
                    return null;

                // A connection is created only when none was given, and the finally block closes
                // only a connection created here.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                Troca_Tipo_CNAB objCarregada = _Carregar(objConexao, iConta_ID, sTipo_Anterior, sTipo_Novo);

                // A null from _Carregar (missing or ambiguous rows) also leaves objTroca null.
                if (objCarregada != null && objCarregada._Pede_Copia())
                    objTroca = objCarregada;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFechar_Conexao)
                    objConexao.Fechar();
            }
        }

        // Copia o sequencial do padrão anterior para o novo.
        public Exception Copiar(int iConta_ID, out string sValor_Copiado, ConexaoSqlClient objConexao = null)
        {
            sValor_Copiado = string.Empty;
            bool bFechar_Conexao = false;
            bool bTransacao_Aberta = false;
            string sAtual = null;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                // Releitura dentro da transação: entre a pergunta e a gravação, outra
                // tela pode ter alterado o sequencial.
                Troca_Tipo_CNAB objAtual = _Carregar(objConexao, iConta_ID, Tipo_Anterior, Tipo_Novo);

                // If the reload no longer calls for a copy, for example because the new sequential
                // was filled in the meantime, nothing is written.
                if (objAtual == null || !objAtual._Pede_Copia())
                {
                    objConexao.Transacao_Rollback();
                    bTransacao_Aberta = false;
                    return new MensagemInformativa_Exception("Nada foi copiado: o Sequencial do Nosso Número desta conta foi alterado por outra tela enquanto a pergunta estava aberta. Confira o valor em Parâmetros CNAB.");
                }

                // The expected prior state is the re-read Valor_Novo (null when absent) and
                // Novo_Existe. The old value is written exactly as stored, untrimmed.
                bool bGravou = clsParametro.Gravar_Se_Inalterado(objConexao, objAtual.Conta_Pkey, objAtual.Parametro_Novo, objAtual.Novo_Existe, objAtual.Valor_Novo, objAtual.Valor_Anterior, out sAtual);

                if (!bGravou)
                {
                    objConexao.Transacao_Rollback();
                    bTransacao_Aberta = false;
                    return new MensagemInformativa_Exception("Nada foi copiado: o " + objAtual.Parametro_Novo + " mudou no instante da gravação e agora está " + (sAtual ?? "sem valor") + ". Confira em Parâmetros CNAB.");
                }

                // The logged previous value is null when the new parameter did not exist, and the
                // empty string when it existed with a null value.
                Log_Parametro_CNAB.Registrar(objConexao, cntFonte, objAtual.Conta_Pkey, objAtual.Parametro_Novo, objAtual.Novo_Existe ? objAtual.Valor_Novo ?? string.Empty : null, objAtual.Valor_Anterior, "Cópia do " + objAtual.Parametro_Anterior + " na troca do tipo de CNAB da conta de " + objAtual.Tipo_Anterior + " para " + objAtual.Tipo_Novo);

                objConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;

                // Only the returned copy is trimmed; the stored copy keeps the old value's exact
                // text.
                sValor_Copiado = objAtual.Valor_Anterior.Trim();

                return null;
            }
            catch
            {
                // Rolls back only while the connection is open and a transaction is still pending.
                if (objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open &&
                    bTransacao_Aberta)
                    objConexao.Transacao_Rollback();

                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFechar_Conexao)
                    objConexao.Fechar();
            }
        }

        private static Troca_Tipo_CNAB _Carregar(ConexaoSqlClient objConexao, int iConta_ID, string sTipo_Anterior, string sTipo_Novo)
        {
            // The procedure returns rows marked by "Lado" as ANTERIOR or NOVO, one for each
            // standard's sequential.
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_CNAB_Troca_Tipo_Sequencial_Carregar");
            objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID, false);
            objSP.Adicionar_Parametro("@Tipo_Anterior", SqlDbType.Char, sTipo_Anterior, false);
            objSP.Adicionar_Parametro("@Tipo_Novo", SqlDbType.Char, sTipo_Novo, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            DataRow drAnterior = null;
            DataRow drNovo = null;

            // If several rows share one "Lado", the last one read wins.
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                if (dr["Lado"].ToString() == "ANTERIOR")
                    drAnterior = dr;
                else if (dr["Lado"].ToString() == "NOVO")
                    drNovo = dr;
            }

            if (drAnterior == null || drNovo == null)
                return null;

            // Each side's parameter must match exactly one catalog entry and be stored at most
            // once in the account. Otherwise null is returned and no copy is offered or made.
            if (Convert.ToInt32(drAnterior["Qtde_Catalogo"]) != 1 || Convert.ToInt32(drNovo["Qtde_Catalogo"]) != 1)
                return null;

            if (Convert.ToInt32(drAnterior["Linhas"]) > 1 || Convert.ToInt32(drNovo["Linhas"]) > 1)
                return null;

            Troca_Tipo_CNAB objTroca = new Troca_Tipo_CNAB();
            objTroca.Conta_Pkey = drAnterior["bacc_pkey"].ToString().Trim();
            objTroca.Tipo_Anterior = sTipo_Anterior;
            objTroca.Tipo_Novo = sTipo_Novo;
            objTroca.Parametro_Anterior = drAnterior["Parametro"].ToString().Trim();
            // The old value turns DBNull into "", while the new value keeps null, so an absent new
            // parameter stays distinct from an empty one.
            objTroca.Valor_Anterior = drAnterior["Valor"] == DBNull.Value ? string.Empty : drAnterior["Valor"].ToString();
            objTroca.Parametro_Novo = drNovo["Parametro"].ToString().Trim();
            objTroca.Novo_Existe = Convert.ToInt32(drNovo["Linhas"]) > 0;
            objTroca.Valor_Novo = drNovo["Valor"] == DBNull.Value ? null : drNovo["Valor"].ToString();

            return objTroca;
        }

        // Cópia pedida quando:
        // - o anterior está vazio: não pergunta, não há número a continuar;
        // - o novo está vazio: pergunta, a primeira emissão repetiria número;
        // - o novo está abaixo do anterior: pergunta;
        // - valores não numéricos, ou novo maior ou igual: não pergunta.
        private bool _Pede_Copia()
        {
            // Checks run in order: an empty old value never asks, an empty new value always asks,
            // and after that both values must parse as decimal. When both parse, the question is
            // asked only if the new value is lower, so 90 against 150 asks, while 150 against 150
            // or 200 against 150 does not.
            if (_Vazio(Valor_Anterior))
                return false;
            if (_Vazio(Valor_Novo))
                return true;

            if (!decimal.TryParse(Valor_Anterior.CALTARIX_Pegar_Numeros(), out decimal dAnterior) ||
                !decimal.TryParse(Valor_Novo.CALTARIX_Pegar_Numeros(), out decimal dNovo))
                return false;

            return dNovo < dAnterior;
        }

        /// <summary>
        /// Counts a value as empty when it is null or when CALTARIX_Pegar_Numeros of it yields only
        /// whitespace or nothing.
        /// </summary>
        private static bool _Vazio(string sValor) => (sValor ?? string.Empty).CALTARIX_Pegar_Numeros().IsNullOrWhiteSpace();
    }
}
