/*
 * Holds one record of the CST table for IBS and CBS, read by its ID through stored procedures. The
 * caller sets ID and then calls Carregar. Carregar runs the lookup into a DataSet, and when a row
 * comes back, _Carregar_Campos copies its first row into the properties and marks the object as
 * loaded. Carregar_Todos returns the whole table as a raw DataSet on a connection the caller
 * supplies.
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
    public class clsSPED_NFe_CST_IBS_CBS : ClasseBase
    {
        #region " Propriedades "
        public string ID { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public bool ind_gIBSCBS { get; set; } = false;
        public bool ind_gIBSCBSMono { get; set; } = false;
        public bool ind_gRed { get; set; } = false;
        public bool ind_gDif { get; set; } = false;
        public bool ind_gTransfCred { get; set; } = false;


        #endregion // #Propriedades

        #region " Construtores "

        public clsSPED_NFe_CST_IBS_CBS(clsSessao objSessao) : base(objSessao) { }
        public clsSPED_NFe_CST_IBS_CBS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSPED_NFe_CST_IBS_CBS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion // #Construtores

        #region " Métodos - #Código "

        private void Salvar() { }
        #endregion //'#Código

        #region " Métodos - Banco de Dados "


        public bool Carregar()
        {
            // ID must be set before loading. A blank ID throws at once, before any database call.
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            var _cmd = new Stored_Procedure("sp_clsSPED_NFe_CST_IBS_CBS_Carregar_ID");
            // ID is a string but is sent as an Int parameter, so it has to hold a whole number
            // such as "1".
            _cmd.Adicionar_Parametro("@cstic_id", SqlDbType.Int, ID);

            try
            {
                // Any database error is passed through Erros.Traduzir_Erro and rethrown, so
                // callers only see the translated exception.
                myConexao.Carregar_Stored_Procedure(_cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, the properties keep whatever values they already had and the
            // method returns false.
            if (_cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(_cmd.Retorno_DataSet);
            }

            bool _retorno = _cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once its row has been copied. Only the true or false result
            // leaves this method.
            _cmd.Retorno_DataSet.Dispose();
            return _retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of the first table is read; any further rows are ignored.
            DataRow _dr = dsQry.Tables[0].Rows[0];

            // The loaded flag is set before the columns are read. If a conversion below throws,
            // the object stays flagged as loaded but only partly filled.
            myCarregado = true;
            ID = _dr["cstic_id"].ToString();
            Descricao = _dr["cstic_descricao"].ToString();
            // Convert.ToBoolean throws on DBNull, so every indicator column must come back
            // non-null.
            ind_gIBSCBS = Convert.ToBoolean(_dr["cstic_ind_gIBSCBS"]);
            ind_gIBSCBSMono = Convert.ToBoolean(_dr["cstic_ind_gIBSCBSMono"]);
            ind_gRed = Convert.ToBoolean(_dr["cstic_ind_gRed"]);
            ind_gDif = Convert.ToBoolean(_dr["cstic_ind_gDif"]);
            ind_gTransfCred = Convert.ToBoolean(_dr["cstic_ind_gTransfCred"]);
        }

        /// <summary>
        /// The caller's connection is used as given and no error translation is done. The returned
        /// DataSet belongs to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            var _cmd = new Stored_Procedure("sp_clsSPED_NFe_CST_IBS_CBS_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(_cmd);
            return _cmd.Retorno_DataSet;
        }

        #endregion // #DB
    }


}
