/*
 * Records one AI call through a single insert procedure: provider, model, origin, duration,
 * outcome, token counts and error text. int.MinValue means "not given" for the credential and for
 * both token counts, and those parameters are then left out. Inserir checks the three required
 * text fields, sends the rest, and stores the ID the procedure returns. Records are only inserted;
 * the class offers no public update or delete.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.IA
{
    /// <summary>Log de chamadas de IA (auditoria + consumo).</summary>
    public class clsIA_Uso : ClasseBase
    {
        public int ID { get; private set; } = int.MinValue;
        /// <summary>
        /// int.MinValue leaves the call unlinked from any credential.
        /// </summary>
        public int Credencial_ID { get; set; } = int.MinValue;
        public string Provedor { get; set; } = string.Empty;
        public string Modelo { get; set; } = string.Empty;
        public string Origem { get; set; } = string.Empty;
        /// <summary>
        /// Always sent, so an unset duration is stored as 0.
        /// </summary>
        public int Duracao_Ms { get; set; } = 0;
        public bool Sucesso { get; set; } = false;
        /// <summary>
        /// int.MinValue means the count is unknown and the parameter is omitted; 0 is sent as a
        /// real count.
        /// </summary>
        public int Tokens_Entrada { get; set; } = int.MinValue;
        public int Tokens_Saida { get; set; } = int.MinValue;
        public string Erro { get; set; } = string.Empty;


        #region construtores


        public clsIA_Uso(clsSessao objSessao) : base(objSessao)
        { }

        public clsIA_Uso(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsIA_Uso(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }


        #endregion


        #region métodos


        private void Salvar() { }


        public void Inserir()
        {
            // Provider, model and origin are checked before anything reaches the database.
            if (Provedor.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Provedor"));
            if (Modelo.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Modelo"));
            if (Origem.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Origem"));

            Stored_Procedure objSPBanco = new Stored_Procedure("sp_clsIA_Uso_Inserir");

            // The session is optional; when present its ID must be numeric because it is converted
            // to int.
            if (!string.IsNullOrWhiteSpace(mySessao?.ID))
                objSPBanco.Adicionar_Parametro("@iauso_sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID), false);

            if (Credencial_ID != int.MinValue)
                objSPBanco.Adicionar_Parametro("@iauso_iacrd_id", SqlDbType.Int, Credencial_ID, false);

            objSPBanco.Adicionar_Parametro("@iauso_provedor", SqlDbType.VarChar, Provedor, false);
            objSPBanco.Adicionar_Parametro("@iauso_modelo", SqlDbType.VarChar, Modelo, false);
            objSPBanco.Adicionar_Parametro("@iauso_origem", SqlDbType.VarChar, Origem, false);
            objSPBanco.Adicionar_Parametro("@iauso_duracao_ms", SqlDbType.Int, Duracao_Ms, false);
            objSPBanco.Adicionar_Parametro("@iauso_sucesso", SqlDbType.Bit, Sucesso, false);

            if (Tokens_Entrada != int.MinValue)
                objSPBanco.Adicionar_Parametro("@iauso_tokens_entrada", SqlDbType.Int, Tokens_Entrada, false);

            if (Tokens_Saida != int.MinValue)
                objSPBanco.Adicionar_Parametro("@iauso_tokens_saida", SqlDbType.Int, Tokens_Saida, false);

            // The error text is always sent, as an empty string after a successful call unless the
            // caller set it.
            objSPBanco.Adicionar_Parametro("@iauso_erro", SqlDbType.VarChar, Erro, true);

            objSPBanco.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSPBanco);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // The returned key becomes the log entry's ID.
            ID = Convert.ToInt32(objSPBanco.Retorno_Valor);

            myCarregado = true;
        }

        #endregion

    }
}
