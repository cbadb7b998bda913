/*
 * Loads one event type by its numeric key through a stored procedure and copies the key and name
 * from the first returned row. Callers set ID, call Carregar, and read Nome only when it returns
 * true; a blank ID throws before any query is sent.
 */
namespace BriveVan.Objetos
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using CALTARIX.Exceptions;
    using EVRANO;

    public class clsCALTARIX_Tipo_Evento : ClasseBase
    {
        public string ID { get; set; } = "";
        public string Nome { get; set; } = "";

        public clsCALTARIX_Tipo_Evento(clsSessao objSessao) : base(objSessao) { }

        public clsCALTARIX_Tipo_Evento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCALTARIX_Tipo_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public bool Carregar()
        {
            // Whitespace-only IDs count as blank, and the check runs before the stored procedure
            // is built, so no query ever goes out with an empty key.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsCALTARIX_Tipo_Evento_Carregar_ID");
            SP.Adicionar_Parametro("@cpdtv_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.ECSP_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            // A missing row leaves ID and Nome as they were and the loaded flag untouched, so the
            // return value is the only sign that nothing was found.
            Boolean bEncontrados = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            SP.Retorno_DataSet.Dispose();
            SP = null!;
            return bEncontrados;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["cpdtv_id"].ToString()!;
            Nome = dsQry.Tables[0].Rows[0]["cpdtv_nome"].ToString()!;
        }
    }
}
