using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB;

namespace BriveVan.Negocios.Financeiro.CNAB
{
    /// <summary>
    /// Cópia do Sequencial do Nosso Número quando o tipo de CNAB da conta passa de 240 a 400 (ou
    /// o inverso). A cópia só é pedida quando o padrão novo está vazio ou abaixo do anterior, e só
    /// é feita depois de o operador confirmar a pergunta.
    /// </summary>
    public class Troca_Tipo_CNAB
    {
        private const string cntFonte = "Manutenção de Contas Bancárias";

        /// <summary>Pkey da conta (bacc).</summary>
        public string Conta_Pkey { get; private set; } = string.Empty;
        /// <summary>"240" ou "400" — o padrão de onde o Nosso Número vem.</summary>
        public string Tipo_Anterior { get; private set; } = string.Empty;
        /// <summary>"240" ou "400" — o padrão onde ele passa a valer.</summary>
        public string Tipo_Novo { get; private set; } = string.Empty;
        /// <summary>Código do parâmetro no padrão anterior.</summary>
        public string Parametro_Anterior { get; private set; } = string.Empty;
        /// <summary>Valor do parâmetro no padrão anterior; vazio se não há valor.</summary>
        public string Valor_Anterior { get; private set; } = string.Empty;
        /// <summary>Código do parâmetro que se pergunta copiar, no padrão novo.</summary>
        public string Parametro_Novo { get; private set; } = string.Empty;
        /// <summary>Valor que o padrão novo tem hoje; null se não há valor gravado.</summary>
        public string Valor_Novo { get; private set; }
        /// <summary>
        /// True when the new standard has a stored row (Linhas &gt; 0), even if its value is NULL.
        /// Copiar passes it to the conditional write.
        /// </summary>
        public bool Novo_Existe { get; private set; }

        /// <summary>
        /// Texto da pergunta de confirmação (sim/não) da cópia.
        /// </summary>
        public string Pergunta
        {
            get
            {
                // The wording follows _Pede_Copia: the new value is either empty or numerically
                // below the previous one.
                string sAviso = this._Vazio(this.Valor_Novo)
                    ? "O Sequencial do Nosso Número do padrão " + this.Tipo_Novo + " (" + this.Parametro_Novo + ") está vazio"
                    : "O Sequencial do Nosso Número do padrão " + this.Tipo_Novo + " (" + this.Parametro_Novo + ") está em " + this.Valor_Novo.Trim() + ", abaixo do padrão " + this.Tipo_Anterior;
                return "O tipo de CNAB desta conta passou de " + this.Tipo_Anterior + " para " + this.Tipo_Novo + "." + Environment.NewLine + Environment.NewLine
                     + sAviso + ". O do padrão " + this.Tipo_Anterior + " (" + this.Parametro_Anterior + ") está em " + this.Valor_Anterior.Trim() + "." + Environment.NewLine + Environment.NewLine
                     + "Copiar " + this.Valor_Anterior.Trim() + " para o padrão " + this.Tipo_Novo + "? Assim os próximos boletos continuam a numeração sem repetir nosso número já usado." + Environment.NewLine + Environment.NewLine
                     + "Se responder Não, confira o valor em Parâmetros CNAB antes de gerar boleto nesta conta.";
            }
        }

        /// <summary>
        /// Confere se a troca do tipo de CNAB da conta pede a cópia do sequencial. objTroca volta
        /// preenchido só quando a cópia deve ser perguntada. Usa conexão própria quando não recebe
        /// uma.
        /// </summary>
        public static Exception Verificar(int iConta_ID, string sTipo_Anterior, string sTipo_Novo, out Troca_Tipo_CNAB objTroca, ConexaoSqlClient objConexao = null)
        {
            objTroca = null;
            bool conexaoInterna = false;
            try
            {
                sTipo_Anterior = (sTipo_Anterior ?? string.Empty).Trim();
                sTipo_Novo = (sTipo_Novo ?? string.Empty).Trim();
                // An unchanged or unknown type returns null with objTroca null, which means no
                // question and no error.
                if (sTipo_Anterior == sTipo_Novo)
                    return null;
                if ((sTipo_Anterior != "240" && sTipo_Anterior != "400") || (sTipo_Novo != "240" && sTipo_Novo != "400"))
                    return null;
                // A connection opened here is closed in finally. A caller's connection is left as
                // it was received.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }
                Troca_Tipo_CNAB objCandidato = _Carregar(objConexao, iConta_ID, sTipo_Anterior, sTipo_Novo);
                // objTroca stays null unless the copy should be asked.
                if (objCandidato != null && objCandidato._Pede_Copia())
                    objTroca = objCandidato;
                return null;
            }
            catch (Exception ex) { return ex; }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (conexaoInterna) objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Copia o valor do padrão anterior para o novo — confirmada a pergunta. Relê os dois padrões
        /// na transação e só grava se o valor do padrão novo não mudou desde a leitura; a cópia fica
        /// registrada no log. sValor_Copiado volta vazio se nada foi copiado.
        /// </summary>
        public Exception Copiar(int iConta_ID, out string sValor_Copiado, ConexaoSqlClient objConexao = null)
        {
            sValor_Copiado = string.Empty;
            bool conexaoInterna = false;
            bool transacaoIniciada = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }
                // Re-reading inside the transaction checks the condition again, since the question
                // may have been open for some time.
                objConexao.Transacao_Begin();
                transacaoIniciada = true;
                Troca_Tipo_CNAB objCandidato = _Carregar(objConexao, iConta_ID, this.Tipo_Anterior, this.Tipo_Novo);
                if (objCandidato == null || !objCandidato._Pede_Copia())
                {
                    objConexao.Transacao_Rollback();
                    transacaoIniciada = false;
                    return new MensagemInformativa_Exception("Nada foi copiado: o Sequencial do Nosso Número desta conta foi alterado por outra tela enquanto a pergunta estava aberta. Confira o valor em Parâmetros CNAB.");
                }
                // The expected value is Valor_Novo as re-read in this transaction. The raw,
                // untrimmed Valor_Anterior is what gets written.
                if (!clsParametro.Gravar_Se_Inalterado(objConexao, objCandidato.Conta_Pkey, objCandidato.Parametro_Novo, objCandidato.Novo_Existe, objCandidato.Valor_Novo, objCandidato.Valor_Anterior, out string sAtual))
                {
                    objConexao.Transacao_Rollback();
                    transacaoIniciada = false;
                    return new MensagemInformativa_Exception("Nada foi copiado: o " + objCandidato.Parametro_Novo + " mudou no instante da gravação e agora está " + (sAtual ?? "sem valor") + ". Confira em Parâmetros CNAB.");
                }
                Log_Parametro_CNAB.Registrar(objConexao, cntFonte, objCandidato.Conta_Pkey, objCandidato.Parametro_Novo, objCandidato.Novo_Existe ? (objCandidato.Valor_Novo ?? string.Empty) : null, objCandidato.Valor_Anterior, "Cópia do " + objCandidato.Parametro_Anterior + " na troca do tipo de CNAB da conta de " + objCandidato.Tipo_Anterior + " para " + objCandidato.Tipo_Novo);
                objConexao.Transacao_Commit(false);
                transacaoIniciada = false;
                // Trimmed only for the caller to show.
                sValor_Copiado = objCandidato.Valor_Anterior.Trim();
                return null;
            }
            catch
            {
                // Unlike Verificar, Copiar rethrows here instead of returning the exception. The
                // rollback happens only on an open connection with a transaction started.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (transacaoIniciada)
                        objConexao.Transacao_Rollback();
                }
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (conexaoInterna) objConexao.Fechar();
                }
            }
        }

        private static Troca_Tipo_CNAB _Carregar(ConexaoSqlClient objConexao, int iConta_ID, string sTipo_Anterior, string sTipo_Novo)
        {
            Stored_Procedure spStored_Procedure = new Stored_Procedure("sp_Negocios_CNAB_Troca_Tipo_Sequencial_Carregar");
            spStored_Procedure.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID, false);
            spStored_Procedure.Adicionar_Parametro("@Tipo_Anterior", SqlDbType.Char, sTipo_Anterior, false);
            spStored_Procedure.Adicionar_Parametro("@Tipo_Novo", SqlDbType.Char, sTipo_Novo, false);
            objConexao.Carregar_Stored_Procedure(spStored_Procedure);
            DataRow objLinha_Anterior = null;
            DataRow objLinha_Novo = null;
            foreach (DataRow objLinha in spStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                if (objLinha["Lado"].ToString() == "ANTERIOR")
                    objLinha_Anterior = objLinha;
                else if (objLinha["Lado"].ToString() == "NOVO")
                    objLinha_Novo = objLinha;
            }
            // Null means nothing is asked. This happens when either side is missing, a side's
            // catalog count is not exactly 1, or a parameter is stored more than once.
            if (objLinha_Anterior == null || objLinha_Novo == null)
                return null;
            if (Convert.ToInt32(objLinha_Anterior["Qtde_Catalogo"]) != 1 || Convert.ToInt32(objLinha_Novo["Qtde_Catalogo"]) != 1)
                return null;
            if (Convert.ToInt32(objLinha_Anterior["Linhas"]) > 1 || Convert.ToInt32(objLinha_Novo["Linhas"]) > 1)
                return null;
            return new Troca_Tipo_CNAB
            {
                Conta_Pkey = objLinha_Anterior["bacc_pkey"].ToString().Trim(),
                Tipo_Anterior = sTipo_Anterior,
                Tipo_Novo = sTipo_Novo,
                Parametro_Anterior = objLinha_Anterior["Parametro"].ToString().Trim(),
                Valor_Anterior = objLinha_Anterior["Valor"] == DBNull.Value ? string.Empty : objLinha_Anterior["Valor"].ToString(),
                Parametro_Novo = objLinha_Novo["Parametro"].ToString().Trim(),
                Novo_Existe = Convert.ToInt32(objLinha_Novo["Linhas"]) > 0,
                Valor_Novo = objLinha_Novo["Valor"] == DBNull.Value ? null : objLinha_Novo["Valor"].ToString(),
            };
        }

        /// <summary>
        /// Previous value "1500" with new value "0900" gives 900 &lt; 1500, so the copy is asked.
        /// An empty new value always asks. An empty previous value or a failed parse never asks.
        /// </summary>
        private bool _Pede_Copia()
        {
            if (this._Vazio(this.Valor_Anterior))
                return false;
            if (this._Vazio(this.Valor_Novo))
                return true;
            if (!decimal.TryParse(this.Valor_Anterior.CALTARIX_Pegar_Numeros(), out decimal iAnterior) || !decimal.TryParse(this.Valor_Novo.CALTARIX_Pegar_Numeros(), out decimal iNovo))
                return false;
            return iNovo < iAnterior;
        }

        /// <summary>
        /// A value from which CALTARIX_Pegar_Numeros leaves nothing, null included, counts as
        /// empty.
        /// </summary>
        private bool _Vazio(string sValor) => (sValor ?? string.Empty).CALTARIX_Pegar_Numeros().IsNullOrWhiteSpace();
    }
}
