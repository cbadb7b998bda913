/*
 * Loads a product line by ID or by Nome through stored procedures and copies the first returned
 * row into its public fields. A static method lists every line as a raw DataSet using only a
 * connection. Both instance loaders share _Carregar_Campos, dispose their DataSet and return
 * whether a row was found.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{
    public class clsLinha_Produto : ClasseBase
    {
        #region Campos

        public string Sigla { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Codigo { get; set; } = string.Empty;

        public string ID { get; set; } = string.Empty;

        public string loja_virtual_codigo { get; set; } = string.Empty;

        #endregion

        #region Constructors

        public clsLinha_Produto(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsLinha_Produto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsLinha_Produto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Constructors

        #region Metodos

        public void Salvar()
        {
        }

        /// <summary>
        /// Throws a translated CampoNaoPreenchido_Exception for a blank ID. If the procedure
        /// returns a row, it returns true and fills the fields. If not, it returns false and leaves
        /// the fields untouched.
        /// </summary>
        public bool Carregar()
        {
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsLinha_Produto_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@lnprd_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, eTipo_Retorno_SP.Retorna_DataSet_Com_Dados);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool retorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["lnprd_id"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["lnprd_codigo"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["lnprd_nome"].ToString();
            Sigla = dsQry.Tables[0].Rows[0]["lnprd_sigla"].ToString();

            // loja_virtual_codigo is replaced only when the column is non-blank, so a blank column
            // keeps whatever value the object already held.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["lnprd_loja_virtual_codigo"].ToString()))
            {
                loja_virtual_codigo = dsQry.Tables[0].Rows[0]["lnprd_loja_virtual_codigo"].ToString();
            }
        }

        /// <summary>
        /// Same flow as Carregar, keyed by Nome, and a Nome of only spaces counts as empty. On a
        /// match, every field is taken from the row, so Nome is overwritten by the stored value as
        /// well.
        /// </summary>
        public bool Carregar_Por_Nome()
        {
            if (Nome.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NOME"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsLinha_Produto_Carregar_Nome");
            objStored_Procedure.Adicionar_Parametro("@lnprd_nome", SqlDbType.VarChar, Nome);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, eTipo_Retorno_SP.Retorna_DataSet_Com_Dados);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool retorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return retorno;
        }

        /// <summary>
        /// The returned DataSet is not disposed here, so the caller owns it. Errors from the call
        /// are not passed through Erros.Traduzir_Erro.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsLinha_Produto_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            return objStored_Procedure.Retorno_DataSet;
        }

        #endregion Metodos
    }
}
