/*
 * Builds a stored-procedure definition from a connection and procedure name, loading it through
 * its own load method and converting a returned error into a thrown one.
 */
using System;
using System.Data.SqlClient;
using EVRANO;


namespace CALTARIX.Extensions
{
    /// <summary>
    /// Classe usada para comlemento de métodos quye não existem nos nativos do .NET.
    /// </summary>
    public static class Extensoes
    {
        public static StoredProcedure_Definicao CALTARIX_Pegar_StoredProcedure_Definicao(this ConexaoSqlClient objConexao, string sStore_Procedure)
        {
            try
            {
                StoredProcedure_Definicao objStore_Procedure_Definicao = new StoredProcedure_Definicao();
                // The load method returns an exception instead of throwing; a non-null result is
                // thrown here, so callers never get the definition back after a failed load.
                Exception excResultado = objStore_Procedure_Definicao.CALTARIX_Carregar(objConexao, sStore_Procedure);
                if (excResultado != null) { throw excResultado; }
                return objStore_Procedure_Definicao;
            }
            catch (Exception)
            { throw; }
        }
    }
}
