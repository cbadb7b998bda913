/*
 * Represents a bank with ID, code and name. Carregar reads it by ID through a stored procedure and
 * copies the first row into these properties.
 */
using System;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsBanco : ClasseBase
    {
        public string Nome { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;

        public clsBanco(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsBanco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsBanco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #region -> Funções de Manipulação de Dados
        public void Salvar()
        {

        }

        /// <summary>
        /// The procedure object is created before the blank-ID check. The ID goes as Char text
        /// without GUID parsing, so any non-blank string reaches the procedure. Returns true and
        /// fills the fields only when a row exists.
        /// </summary>
        public bool Carregar()
        {
            var objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsBanco_Carregar_ID");
            if (string.IsNullOrWhiteSpace(ID))
            {

                var exErro = new Exceptions.CampoNaoPreenchido_Exception("ID");

                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro));
            }

            objStored_Procedure.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID ,false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception excErro)
            {

                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro));
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno;

            bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored_Procedure.Retorno_DataSet.Dispose();

            objStored_Procedure = null;

            return (bRetorno);

        }

        /// <summary>
        /// Reads the first row only. Carregar calls this just when the result has rows.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["bank_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["bank_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["bank_desc"].ToString();

        }


        #endregion
    }
}
