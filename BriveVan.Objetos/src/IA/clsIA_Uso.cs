/*
 * Records one call to an AI provider as a usage row. The row is written through Inserir and this
 * class never reads it back. Optional numbers use int.MinValue to mean "not provided", and those
 * parameters are left out of the procedure call.
 */
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.IA
{
    /// <summary>
    /// Registro de chamada ao provedor de inteligência artificial.
    /// </summary>
    public class clsIA_Uso : ClasseBase
    {
        public int ID { get; private set; } = int.MinValue;

        public int Credencial_ID { get; set; } = int.MinValue;

        public string Provedor { get; set; } = string.Empty;

        public string Modelo { get; set; } = string.Empty;

        /// <summary>
        /// Indica de onde a chamada partiu.
        /// </summary>
        public string Origem { get; set; } = string.Empty;

        /// <summary>
        /// Always sent, and 0 unless the caller sets it.
        /// </summary>
        public int Duracao_Ms { get; set; }

        /// <summary>
        /// int.MinValue means the count is unknown, so its parameter is omitted. A count of 0 is a
        /// real value and is sent.
        /// </summary>
        public int Tokens_Entrada { get; set; } = int.MinValue;

        public int Tokens_Saida { get; set; } = int.MinValue;

        public bool Sucesso { get; set; }

        public string Erro { get; set; } = string.Empty;

        public clsIA_Uso(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsIA_Uso(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsIA_Uso(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            // Provedor, Modelo and Origem are required, and these checks run before any database
            // work.
            if (Provedor.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Provedor"));
            }

            if (Modelo.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Modelo"));
            }

            if (Origem.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Origem"));
            }

            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsIA_Uso_Inserir");

            // The session and credential links are optional and are omitted when absent, the
            // credential when it still holds the int.MinValue sentinel.
            if (!string.IsNullOrWhiteSpace(mySessao?.ID))
            {
                objStoredProcedure.Adicionar_Parametro("@iauso_sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID));
            }

            if (Credencial_ID != int.MinValue)
            {
                objStoredProcedure.Adicionar_Parametro("@iauso_iacrd_id", SqlDbType.Int, Credencial_ID);
            }

            objStoredProcedure.Adicionar_Parametro("@iauso_provedor", SqlDbType.VarChar, Provedor);
            objStoredProcedure.Adicionar_Parametro("@iauso_modelo", SqlDbType.VarChar, Modelo);
            objStoredProcedure.Adicionar_Parametro("@iauso_origem", SqlDbType.VarChar, Origem);
            objStoredProcedure.Adicionar_Parametro("@iauso_duracao_ms", SqlDbType.Int, Duracao_Ms);
            objStoredProcedure.Adicionar_Parametro("@iauso_sucesso", SqlDbType.Bit, Sucesso);

            if (Tokens_Entrada != int.MinValue)
            {
                objStoredProcedure.Adicionar_Parametro("@iauso_tokens_entrada", SqlDbType.Int, Tokens_Entrada);
            }

            if (Tokens_Saida != int.MinValue)
            {
                objStoredProcedure.Adicionar_Parametro("@iauso_tokens_saida", SqlDbType.Int, Tokens_Saida);
            }

            objStoredProcedure.Adicionar_Parametro("@iauso_erro", SqlDbType.VarChar, Erro, true);
            objStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The returned key becomes ID. Inserir does not check ID, so calling it again runs the
            // insert procedure with the same values.
            ID = Convert.ToInt32(objStoredProcedure.Retorno_Valor);
            myCarregado = true;
        }
    }
}
