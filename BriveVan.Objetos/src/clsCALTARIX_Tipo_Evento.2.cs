/*
 * Holds one event type, with an id and a name, and loads it by id through a stored procedure.
 * clsCALTARIX_Evento creates it with only the id set and calls Carregar the first time its
 * Tipo_Evento is read.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCALTARIX_Tipo_Evento: ClasseBase        
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        public clsCALTARIX_Tipo_Evento(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsCALTARIX_Tipo_Evento (clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao)
        {
        }
        public clsCALTARIX_Tipo_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Throws when ID is blank. Returns whether a row was found, and fills ID and Nome from the
        /// first row only in that case. The result DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Tipo_Evento_Carregar_ID");
            objCmd.Adicionar_Parametro("@cpdtv_id", SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objCmd.Retorno_DataSet);
            }

            bool ret = (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objCmd.Retorno_DataSet.Dispose();
            objCmd = null;
            return ret;
        }

        /// <summary>
        /// Marks the object as loaded and replaces ID with the value returned by the database.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["cpdtv_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["cpdtv_nome"].ToString();
        }
    }
}
