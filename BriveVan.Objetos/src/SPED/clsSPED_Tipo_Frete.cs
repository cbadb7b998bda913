/*
 * Holds one freight type record, made up of an ID, a name and a short code, which can be loaded
 * either by numeric ID or by Sigla. Both loaders run a stored procedure on the object's
 * connection, report whether a row came back, and pass the first row to _Carregar_Campos, which
 * overwrites all three properties. Carregar_Todos returns the full list as a DataSet.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Tipo_Frete : ClasseBase
    {
        /// <summary>
        /// int.MinValue means no ID has been set. Carregar checks for exactly this value, so 0 or a
        /// negative number passes the check and is sent to the procedure.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        public string Sigla { get; set; } = string.Empty;

        #region Construtores
        public clsSPED_Tipo_Frete(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsSPED_Tipo_Frete(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsSPED_Tipo_Frete(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        private void Salvar()
        {

        }

        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSPED_Tipo_Frete_Carregar_ID");

            objSP.Adicionar_Parametro("@stfrt_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean Retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();

            return Retorno;
        }
        /// <summary>
        /// Looks the record up by Sigla instead of by ID. On success, ID and Nome are filled, and
        /// Sigla is replaced by the stored text.
        /// </summary>
        public bool Carregar_Por_Sigla()
        {
            if (Sigla.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Sigla"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSPED_Tipo_Frete_Carregar_Por_Sigla");

            // Only surrounding whitespace is removed: " CIF " is sent as "CIF", and the case is
            // left as typed.
            objSP.Adicionar_Parametro("@stfrt_sigla", SqlDbType.VarChar, Sigla.Trim());

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // No matching sigla returns false and leaves ID at its previous value, which is
            // int.MinValue for a fresh object.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean Retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();

            return Retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Shared by both loaders. Convert.ToInt32 throws if stfrt_id is null, and by that
            // point the object is already flagged as loaded.
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["stfrt_id"]);
            Nome = dsQry.Tables[0].Rows[0]["stfrt_nome"].ToString();
            Sigla = dsQry.Tables[0].Rows[0]["stfrt_sigla"].ToString();
        }

        //-----------------------------------------------------------------------------------------
        // CARREGAR
        //-----------------------------------------------------------------------------------------
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsSPED_Tipo_Frete_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
    }
}
