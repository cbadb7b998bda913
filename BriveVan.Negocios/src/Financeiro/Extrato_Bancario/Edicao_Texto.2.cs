using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Edição DIRETA do texto de um movimento no Extrato Bancário: o Número do Documento (20) e o
    /// Histórico (255). Não recalcula saldo (texto não mexe em valor, sinal, crédito/débito nem período).
    /// </summary>
    public class Edicao_Texto
        : BriveVan.Objetos.ClasseBaseConexao
    {
        #region Enumeradores

        public enum eCampo
        {
            Documento = 0,
            Historico = 1
        }

        #endregion

        #region Constantes

        /// <summary>bamo_docu_numb é varchar(20); bamo_hist é varchar(255).</summary>
        public const int cntTamanho_Documento = 20;
        public const int cntTamanho_Historico = 255;

        #endregion

        #region Propriedades

        /// <summary>O valor corrigido já gravado: cortado no tamanho do campo e sem espaço nas pontas.</summary>
        public string Texto_Gravado { get; private set; } = string.Empty;
        public bool Alterado { get; private set; } = false;

        #endregion

        #region Construtores

        public Edicao_Texto(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Edicao_Texto(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Edicao_Texto(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Confere o movimento e grava o texto informado, numa transação do próprio componente, e registra o
        /// evento no log antes do ALTERAR (se a gravação do log caísse, nada do alterar persistia).
        ///
        /// Antes de gravar, relê o movimento com a transação aberta e revalida com o estado dele.
        /// Alterado = False e Texto_Gravado sem espaço nas pontas quando o texto não mudou.
        /// </summary>
        public Exception Alterar(string sBamo_Pkey, eCampo Campo, string sTexto, string sFonte)
        {
            try
            {
                Alterado = false;
                Texto_Gravado = string.Empty;

                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar o texto do movimento.");

                if (string.IsNullOrWhiteSpace(sBamo_Pkey))
                    return new MensagemInformativa_Exception("Não foi possível identificar o movimento editado. Atualize o extrato.");

                // Trims, then cuts to the column size: for example, 25 characters sent for
                // Documento are saved as the first 20 after trimming.
                var sNovo = _Cortar(sTexto, Campo == eCampo.Documento ? cntTamanho_Documento : cntTamanho_Historico);

                // An empty Documento is allowed; only the history is required, and text that is
                // only whitespace counts as empty after trimming.
                if (Campo == eCampo.Historico && sNovo.Length == 0)
                    return new MensagemInformativa_Exception("O histórico não pode ficar vazio: é ele que identifica o movimento no extrato.");

                bool bTransacao_Aberta = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    // Releitura com a transação aberta: entre a tela e o Alterar outro usuário pode
                    // mexer no movimento.
                    var objProc = new Stored_Procedure("sp_Negocios_Correcao_Conta_Carregar");
                    // Reuses the reading procedure from Correcao_Conta, which already returns the
                    // text, lock, period date and credit flag needed here.
                    objProc.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, sBamo_Pkey.Trim());
                    myConexao.Carregar_Stored_Procedure(objProc);

                    if (objProc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                        throw new MensagemInformativa_Exception("O movimento não foi localizado. Pode ter sido excluído por outro usuário. Atualize o extrato.");

                    var drRow = objProc.Retorno_DataSet.Tables[0].Rows[0];

                    // The current value is trimmed too, so a difference only in leading or
                    // trailing spaces counts as no change and nothing is written.
                    var sAntes = (Campo == eCampo.Documento ? drRow["bamo_docu_numb"] : drRow["bamo_hist"]).ToString().Trim();

                    // The no-change exit happens before _Validar, so resending the same text on a
                    // locked or out-of-period entry returns success with Alterado false.
                    if (sAntes == sNovo)
                    {
                        // Sem mudança: termina a transação aberta e sai sem gravar nada.
                        myConexao.Transacao_Rollback();
                        bTransacao_Aberta = false;
                        Texto_Gravado = sNovo;
                        return null;
                    }

                    var sException = _Validar(drRow);
                    if (sException != null)
                        throw sException;

                    var sCampo = Campo == eCampo.Documento ? "Documento" : "Histórico";

                    var lstParametros = new List<KeyValuePair<string, string>>() {
                        new KeyValuePair<string, string>("Campo", sCampo),
                        new KeyValuePair<string, string>("Antes", sAntes),
                        new KeyValuePair<string, string>("Depois", sNovo),
                        new KeyValuePair<string, string>("Conta_Bancaria", drRow["Conta_Descricao"].ToString()),
                        new KeyValuePair<string, string>("Data_Extrato", Convert.ToDateTime(drRow["bamo_data_refe"]).ToString("dd/MM/yyyy HH:mm:ss")),
                        new KeyValuePair<string, string>("Valor", Convert.ToDecimal(drRow["bamo_valu"]).ToString("N2"))
                    };

                    // The document passed to the log is the value before the edit, even when the
                    // field being changed is Documento.
                    BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                        myConexao,
                        Eventos.eEventos.Financeiro_Movimento_Bancario_Texto_Alterado,
                        sFonte,
                        drRow["bamo_docu_numb"].ToString(),
                        drRow["bamo_pkey"].ToString().Trim(),
                        sCampo + " alterado no extrato",
                        null,
                        lstParametros.ToArray());

                    var objProc_Alterar = new Stored_Procedure("sp_Negocios_Edicao_Texto_Alterar");
                    objProc_Alterar.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, sBamo_Pkey.Trim());
                    // The enum value is sent as @Campo: 0 means Documento and 1 means Historico.
                    // Renumbering eCampo would change which column gets written.
                    objProc_Alterar.Adicionar_Parametro("@Campo", SqlDbType.TinyInt, (int)Campo);
                    objProc_Alterar.Adicionar_Parametro("@Texto", SqlDbType.VarChar, sNovo);
                    myConexao.Executar_Stored_Procedure(objProc_Alterar);

                    myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;
                }
                catch
                {
                    if (bTransacao_Aberta)
                        myConexao.Transacao_Rollback();

                    throw;
                }

                // Set only after the commit, so on failure the caller sees Alterado false and an
                // empty Texto_Gravado.
                Texto_Gravado = sNovo;
                Alterado = true;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Checagens do movimento relido: conta de crédito, período financeiro e bloqueio da conta.
        /// </summary>
        private Exception _Validar(DataRow drRow)
        {
            if (Convert.ToBoolean(drRow["Conta_Credito"]))
                return new MensagemInformativa_Exception("Movimento de conta de crédito de cliente ou fornecedor não é editado pelo extrato.");

            var dt_Data_Refe = Convert.ToDateTime(drRow["bamo_data_refe"]).Date;

            var objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao) { ID = "FINANCEIRO" };
            objPeriodo.Carregar();

            if (!objPeriodo.Eh_Data_Permitida(dt_Data_Refe))
                return new MensagemInformativa_Exception($"O movimento é de {dt_Data_Refe:dd/MM/yyyy}, fora do período financeiro permitido, e o texto dele não pode mais ser alterado. {_Texto_Periodo(objPeriodo)}");

            // Bloqueio da conta: o que foi conciliado não tem o texto alterado.
            var dt_Conciliacao = drRow["bacc_data_conciliacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drRow["bacc_data_conciliacao"]);

            // With no lock (NULL, so MinValue) this never blocks; an entry dated on the lock day
            // itself is blocked.
            if (dt_Data_Refe <= dt_Conciliacao.Date)
                return new MensagemInformativa_Exception($"O movimento é de {dt_Data_Refe:dd/MM/yyyy}, e a conta está com o movimento bloqueado até {dt_Conciliacao:dd/MM/yyyy}. O que foi conciliado não tem o texto alterado. Para resolver, peça para alterar o bloqueio da conta.");

            return null;
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            if (!objPeriodo.Carregado)
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";

            return $"O período permitido vai de {objPeriodo.Data_Inicial:dd/MM/yyyy} a {objPeriodo.Data_Final:dd/MM/yyyy}.";
        }

        private static string _Cortar(string sTexto, int iTamanho)
        {
            // A null input becomes an empty string, so Documento can be cleared by passing null.
            sTexto = (sTexto ?? string.Empty).Trim();

            return sTexto.Length > iTamanho ? sTexto.Substring(0, iTamanho) : sTexto;
        }

        #endregion
    }
}
