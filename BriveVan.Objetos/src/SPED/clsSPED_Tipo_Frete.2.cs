/*
 * Loads a freight type record through stored procedures, keyed either by its numeric ID or by its
 * short code. Both instance loads check their key, run a procedure that returns a DataSet, copy
 * row zero into the properties through the shared field loader, and report whether any row came
 * back. Both rethrow connection errors translated. The static loader instead returns every row
 * untouched and passes errors through as thrown.
 */
using System;
using System.Data;
using System.Data.Common;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Communication;

namespace BriveVan.Objetos.SPED
{
    /// <summary>
    /// Freight type with lookup by numeric ID or by short code.
    /// </summary>
    public class clsSPED_Tipo_Frete : ClasseBase
    {
        #region " Propriedades "
        /// <summary>
        /// int.MinValue means "not set", so zero can still be a valid ID.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        public string Sigla { get; set; } = string.Empty;

        #endregion // #Propriedades

        #region " Construtores "

        public clsSPED_Tipo_Frete(clsSessao objSessao) : base(objSessao) { }
        public clsSPED_Tipo_Frete(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSPED_Tipo_Frete(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion // #Construtores

        #region " Métodos - #Código "

        private void Salvar() { }
        #endregion //'#Código

        #region " Métodos - Banco de Dados "


        /// <summary>
        /// Returns true and fills the properties when a row matches; returns false and leaves every
        /// property unchanged when none does.
        /// </summary>
        public bool Carregar()
        {
            // The sentinel check is the only guard; any other number goes to the database.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            var _cmd = new Stored_Procedure("sp_clsSPED_Tipo_Frete_Carregar_ID");
            _cmd.Adicionar_Parametro("@stfrt_id", SqlDbType.Int, ID);

            try
            {
                // The DataSet return mode is required because the result is read from
                // Retorno_DataSet below.
                myConexao.Carregar_Stored_Procedure(_cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (_cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(_cmd.Retorno_DataSet);
            }

            // The row count is taken before Dispose, and the fields are already copied, so nothing
            // here reads the DataSet after disposal.
            bool _retorno = _cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            _cmd.Retorno_DataSet.Dispose();
            return _retorno;
        }

        /// <summary>
        /// Validates Sigla and passes it as the only parameter, so the result depends on Sigla.
        /// </summary>
        public bool Carregar_Por_Sigla()
        {
            // A null, empty or whitespace-only Sigla throws before any query runs.
            if (Sigla.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Sigla)));
            }

            var _cmd = new Stored_Procedure("sp_clsSPED_Tipo_Frete_Carregar_Por_Sigla");
            // Sigla is sent exactly as set, with no trimming.
            _cmd.Adicionar_Parametro("@stfrt_sigla", SqlDbType.VarChar, Sigla);

            try
            {
                myConexao.Carregar_Stored_Procedure(_cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (_cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // A match also overwrites ID with the stored key, so a later Carregar works on the
                // same record.
                _Carregar_Campos(_cmd.Retorno_DataSet);
            }

            bool _retorno = _cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            _cmd.Retorno_DataSet.Dispose();
            return _retorno;
        }

        /// <summary>
        /// Reads row zero; callers must first make sure at least one row exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The flag is set first, so it stays true if a conversion below throws, for example
            // when stfrt_id is DBNull.
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["stfrt_id"]);
            // A DBNull name or code becomes an empty string, and stored text is kept untrimmed.
            Nome = dsQry.Tables[0].Rows[0]["stfrt_nome"].ToString();
            Sigla = dsQry.Tables[0].Rows[0]["stfrt_sigla"].ToString();
        }

        /// <summary>
        /// This runs on the connection passed in, not on an instance connection, and the caller
        /// owns and must dispose the returned DataSet.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            var _cmd = new Stored_Procedure("sp_clsSPED_Tipo_Frete_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(_cmd);
            return _cmd.Retorno_DataSet;
        }

        #endregion // #DB
    }


}
