/*
 * Maps one production-order type row, a key and a description, onto an object, and can also list
 * every type. Carregar needs ID to be set first. It runs the load procedure and, when a row comes
 * back, copies that row into the properties through _Carregar_Campos. Carregar_Todos is static and
 * works on the connection it is given rather than on an instance.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Producao_Tipo : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        public clsOrdem_Producao_Tipo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Producao_Tipo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Producao_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
        }

        public bool Carregar()
        {
            // A blank or whitespace-only ID stops the load before any database call is made.
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Tipo_Carregar_ID");
            objSP.Adicionar_Parametro("@poty_pkey", System.Data.SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no matching row, the properties keep their current values and the method
            // returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }


            bool bResposta = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The result is computed before the DataSet is disposed, so it has to stay above this
            // line.
            objSP.Retorno_DataSet.Dispose();
            return bResposta;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Only the first row is read, and ID is overwritten with the stored key value.
            ID = dsQry.Tables[0].Rows[0]["poty_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["poty_desc"].ToString();
        }
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Producao_Tipo_Carregar_Todos");
            // The returned DataSet is not disposed here, so the caller owns it.
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
    }
}
