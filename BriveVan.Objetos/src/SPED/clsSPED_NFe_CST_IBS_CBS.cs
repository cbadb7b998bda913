/*
 * Holds one IBS/CBS tax situation code row: its ID, its description and five group flags read from
 * the database. A caller sets ID and calls Carregar, which runs a stored procedure on the object's
 * connection and copies the first returned row into the properties through _Carregar_Campos.
 * Carregar_Todos is static and returns the whole list as a DataSet for the caller to use and
 * release.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_NFe_CST_IBS_CBS : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public bool ind_gIBSCBS { get; set; }
        public bool ind_gIBSCBSMono { get; set; }
        public bool ind_gRed { get; set; }
        public bool ind_gDif { get; set; }
        public bool ind_gTransfCred { get; set; }

        #region Construtores
        public clsSPED_NFe_CST_IBS_CBS(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsSPED_NFe_CST_IBS_CBS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsSPED_NFe_CST_IBS_CBS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        private void Salvar()
        {

        }

        public bool Carregar()
        {
            // A blank or whitespace-only ID stops the load before any database call. The error is
            // wrapped through Erros.Traduzir_Erro, like the query errors below.
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSPED_NFe_CST_IBS_CBS_Carregar_ID");

            // ID is kept as a string but sent as an Int parameter, so it must hold digits that fit
            // in an int.
            objSP.Adicionar_Parametro("@cstic_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Zero rows leaves every property as it was, and the method returns false. With one or
            // more rows, only the first row is used.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean Retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is released here, after the fields are copied, so the object keeps no
            // reference to it.
            objSP.Retorno_DataSet.Dispose();

            return Retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow drwQry = dsQry.Tables[0].Rows[0];

            // This flag is set before any column is read, so a conversion error further down still
            // leaves the object marked as loaded with its fields partly filled.
            myCarregado = true;

            ID = drwQry["cstic_id"].ToString();
            Descricao = drwQry["cstic_descricao"].ToString();

            // Convert.ToBoolean throws on a DBNull value, so each of the five flag columns must be
            // non-null.
            ind_gIBSCBS = Convert.ToBoolean(drwQry["cstic_ind_gIBSCBS"]);
            ind_gIBSCBSMono = Convert.ToBoolean(drwQry["cstic_ind_gIBSCBSMono"]);
            ind_gRed = Convert.ToBoolean(drwQry["cstic_ind_gRed"]);
            ind_gDif = Convert.ToBoolean(drwQry["cstic_ind_gDif"]);
            ind_gTransfCred = Convert.ToBoolean(drwQry["cstic_ind_gTransfCred"]);
        }

        //-----------------------------------------------------------------------------------------
        // CARREGAR
        //-----------------------------------------------------------------------------------------
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsSPED_NFe_CST_IBS_CBS_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
    }
}
