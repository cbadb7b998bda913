/*
 * Holds one product-line record and fills it from stored procedures. Carregar looks the record up
 * by ID and Carregar_Por_Nome looks it up by Nome, and each rejects a blank key before it touches
 * the database. Both run the procedure on the inherited connection, copy the first returned row
 * into the properties through _Carregar_Campos, and return whether any row came back.
 * Carregar_Todos is static and hands back the raw DataSet of all lines, using a connection the
 * caller supplies.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos.Complexos;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsLinha_Produto : ClasseBase
    {
        #region Propriedades

        #region Campos da Tabela

        public string Sigla { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;


        #endregion
        public string ID { get; set; } = string.Empty;

        public string loja_virtual_codigo { get; set; } = string.Empty;


        #endregion

        #region Métodos
        public clsLinha_Produto(clsSessao objSessao) : base(objSessao) { }
        public clsLinha_Produto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsLinha_Produto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {

        }

        /// <summary>
        /// Método que irá carregar os dados da linha de produto de acordo com o identificador.
        /// </summary>
        /// <returns>Verdadeiro se a linha de produto foi encontrada.</returns>
        public bool Carregar()
        {
            // A blank or whitespace ID throws here, so no database call is made without a key.
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            
            var objSP = new Stored_Procedure("sp_EVRANO_clsLinha_Produto_Carregar_ID");

            objSP.Adicionar_Parametro("@lnprd_id", SqlDbType.Int, ID);

            // Any failure from the database call is rethrown as the exception that
            // Erros.Traduzir_Erro returns.
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.ADO_NET_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is read. When no row comes back, the properties keep their
            // current values and myCarregado is not set.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is taken before the DataSet is disposed on the next line, so the
            // result does not depend on the disposed object.
            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }

        /// <summary>
        /// Copies row 0 of table 0 into the properties and marks the object as loaded. Each column
        /// goes through ToString, so a DBNull column becomes an empty string.
        /// </summary>
        void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["lnprd_id"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["lnprd_codigo"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["lnprd_nome"].ToString();
            Sigla = dsQry.Tables[0].Rows[0]["lnprd_sigla"].ToString();

            // loja_virtual_codigo is overwritten only when the column holds non-blank text, so a
            // blank value keeps whatever the property already held.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["lnprd_loja_virtual_codigo"].ToString()))
                this.loja_virtual_codigo = dsQry.Tables[0].Rows[0]["lnprd_loja_virtual_codigo"].ToString();
        }

        public bool Carregar_Por_Nome()
        {
            // A name made only of spaces trims to empty and is rejected the same way as an empty
            // one.
            if (Nome.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NOME"));
            }

            var objSP = new Stored_Procedure("sp_EVRANO_clsLinha_Produto_Carregar_Nome");

            objSP.Adicionar_Parametro("@lnprd_nome", SqlDbType.VarChar, Nome);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.ADO_NET_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }

        /// <summary>
        /// Runs on the caller's connection without exception translation or a return-type argument,
        /// and returns the procedure's DataSet undisposed, so the caller owns it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsLinha_Produto_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
        #endregion
    }
}
