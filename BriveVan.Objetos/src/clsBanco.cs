/*
 * Loads one bank record by its ID through a stored procedure and copies the first returned row
 * into Nome, Codigo and ID. Carregar checks ID, runs the procedure asking for a DataSet, then
 * hands that DataSet to _Carregar_Campos, which fills the properties and marks the object as
 * loaded.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsBanco : ClasseBase
    {
        public String Nome {get; set;} = String.Empty;
        public String Codigo {get; set;} = String.Empty;
        public String ID {get; set;} = String.Empty;

        public clsBanco(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsBanco(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsBanco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {

        }

        public bool Carregar()
        {
            // A blank or whitespace ID is rejected before any database call; the exception goes
            // through Erros.Traduzir_Erro and whatever that returns is thrown.
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsBanco_Carregar_ID");
            
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID, false);

            try
            {
               this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.COM_DATASET);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Fields are copied only when the first table has at least one row; with zero rows
            // every property keeps its prior value and myCarregado is left unchanged.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed, so the return value still
            // tells whether a record was found.
            Boolean bCarregado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            
            return bCarregado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            // Only row 0 is read and any further rows are ignored; values are taken with ToString
            // and, unlike the other classes here, are not trimmed.
            this.ID = dsQry.Tables[0].Rows[0]["bank_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["bank_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["bank_desc"].ToString();
        }
    }
}
