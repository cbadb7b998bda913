/*
 * Represents a currency with a numeric ID and a string key: Carregar reads one currency by key,
 * Carregar_Todos lists currencies filtered by whether they are local, and two methods write and
 * read the exchange rate for a given day. Rate records refer to the string Pkey, not the numeric
 * ID, so Registrar_Cotacao and Pegar_Cotacao work from it. Loading a row overwrites both
 * identifiers with the stored values.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Tabela principal de moedas
    /// </summary>
    public class clsMoeda : ClasseBase
    {
        #region Propriedades
        public Int32 ID { get; set; } = Int32.MinValue;

        public String Pkey { get; set; } = String.Empty;

        public String Descricao { get; set; } = String.Empty;

        public String Simbolo { get; set; } = String.Empty;
        #endregion


        #region Construtor
        public clsMoeda(clsSessao objSessao) : base(objSessao) { }
        public clsMoeda(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMoeda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion


        #region Métodos
        private void Salvar() { }


        /// <summary>
        /// Pesquisa no banco de dados e carrega os dados desta classe
        /// </summary>
        public Boolean Carregar()
        {
            // Pkey is mandatory; ID is optional and is passed along only when set.
            if (String.IsNullOrWhiteSpace(Pkey)) { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pkey")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsMoeda_Carregar_ID");
            objSP.Adicionar_Parametro("@mone_pkey", SqlDbType.VarChar, Pkey);

            // Int32.MinValue means no numeric ID, sent as SQL NULL so the procedure can match on
            // the key alone.
            if (ID != Int32.MinValue)
                objSP.Adicionar_Parametro("@mone_id", SqlDbType.Int, ID);
            else
                objSP.Adicionar_Parametro("@mone_id", SqlDbType.Int, DBNull.Value);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean bReturn = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bReturn;
        }


        /// <summary>
        /// Carrega os dados da classe a partir do dataset informado
        /// </summary>
        /// <param name="dsQry">Dataset da stored procedure</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Convert.ToInt32 throws if mone_id comes back as DBNull.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["mone_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["mone_pkey"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["mone_desc"].ToString();
            Simbolo = dsQry.Tables[0].Rows[0]["mone_symb"].ToString();
        }


        /// <summary>
        /// Carrega todos os registros da tabela moedas
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados</param>
        /// <param name="opt">Opção de filtro</param>
        /// <returns>Retorna o dataset com os registros</returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, eCarregarTodosOpt opt = eCarregarTodosOpt.Todos)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsMoeda_Carregar_Todos");

            // The option maps to a nullable bit: NULL for all currencies, true for local only,
            // false for foreign only; a value outside the enum falls back to NULL.
            if (opt == eCarregarTodosOpt.Todos)
                objSP.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, DBNull.Value);
            else if (opt == eCarregarTodosOpt.Apenas_Moeda_Local)
                objSP.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, true);
            else if (opt == eCarregarTodosOpt.Apenas_Moeda_Externa)
                objSP.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, false);
            else
                objSP.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, DBNull.Value);

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
        public enum eCarregarTodosOpt
        {
            Todos,
            Apenas_Moeda_Local,
            Apenas_Moeda_Externa
        }


        /// <summary>
        /// Registra nova cotação para a moeda
        /// </summary>
        public void Registrar_Cotacao(DateTime Data, Decimal dValor)
        {
            // The key is required because the rate is stored against it, together with the current
            // session's ID.
            if (String.IsNullOrWhiteSpace(Pkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsMoeda_Registrar_Cotacao");
            objSP.Adicionar_Parametro("@moqu_mone_fkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@moqu_dia", SqlDbType.SmallDateTime, Data);
            objSP.Adicionar_Parametro("@moqu_valu", SqlDbType.Money, dValor);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);

            // Errors from this call reach the caller as raised, without Erros.Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(objSP);
        }


        /// <summary>
        /// Pegar cotação da moeda a partir de um data
        /// </summary>
        public static Boolean Pegar_Cotacao(ConexaoSqlClient objConexao, string sID_Moeda, DateTime Data, out Decimal dValor)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsMoeda_Pegar_Cotacao");
            objSP.Adicionar_Parametro("@moqu_mone_fkey", SqlDbType.Char, sID_Moeda);
            objSP.Adicionar_Parametro("@moqu_dia", SqlDbType.SmallDateTime, Data);

            objConexao.Carregar_Stored_Procedure(objSP);
            // When a row exists its first moqu_valu is returned with true; with no row the out
            // value is 0 and the result false, so callers must check the return value rather than
            // treat 0 as a rate.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dValor = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["moqu_valu"]);
                return true;
            }

            dValor = 0;
            return false;
        }

        #endregion
    }
}
