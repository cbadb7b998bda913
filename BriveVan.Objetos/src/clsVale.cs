/*
 * Maps a record in the Buyer_Account table, keyed by a GUID, to an object that it saves and
 * reloads through stored procedures on the connection inherited from the base class. Salvar and
 * Carregar both require ID to parse as a GUID. Carregar fills the properties through
 * _Carregar_Campos from the first row returned. Every database error is rethrown through
 * Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Buyer_Account", "buac_pkey", true)]
    public class clsVale : ClasseBaseV2<clsVale>
    {
        public string ID { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Quem_Retirou { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        public clsVale(clsSessao objSessao) : base(objSessao) { }
        public clsVale(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsVale(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Writes ID, Quem_Retirou and Observacoes in a single procedure call. Numero is not
        /// passed, so it only changes through Carregar.
        /// </summary>
        public void Salvar()
        {
            Guid gId;
            // ID must parse as a GUID. An empty string or a value like "123" fails here and is
            // reported as an unfilled ID field before any database call.
            if (!Guid.TryParse(ID, out gId))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // A blank or whitespace-only name is rejected. A non-blank one is trimmed before it is
            // sent, so "  abc  " is stored as "abc".
            if (Quem_Retirou.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Quem_Retirou"));
            }

            Stored_Procedure objRegistro = new Stored_Procedure("sp_clsVale_Salvar_Atualizar");
            objRegistro.Adicionar_Parametro("@buac_pkey", SqlDbType.UniqueIdentifier, gId, false);
            objRegistro.Adicionar_Parametro("@buac_buye_name", System.Data.SqlDbType.VarChar, Quem_Retirou.Trim(), false);
            objRegistro.Adicionar_Parametro("@buac_memo", System.Data.SqlDbType.VarChar, Observacoes, false);


            try
            {
                myConexao.Executar_Stored_Procedure(objRegistro);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }
        }

        /// <summary>
        /// Returns true when the procedure yields at least one row, after copying it into the
        /// properties. With no row it returns false and leaves the properties as they were.
        /// </summary>
        public bool Carregar()
        {
            Guid gId;
            if (!Guid.TryParse(ID, out gId))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objRegistro = new Stored_Procedure("sp_clsVale_Carregar_ID");
            objRegistro.Adicionar_Parametro("@buac_pkey", SqlDbType.UniqueIdentifier, gId, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objRegistro, ConexaoSqlClient.eTipo_Retorno_SP.RetornoDataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            if (objRegistro.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objRegistro.Retorno_DataSet);
            }
            bool output = objRegistro.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after the row count has been captured in output, so
            // nothing after this point may read it.
            objRegistro.Retorno_DataSet.Dispose();
            objRegistro = null;
            return output;
        }

        /// <summary>
        /// Reads only the first row of the first table. myCarregado is set before the columns are
        /// copied, so it is already true if a column read throws partway.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["buac_pkey"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["buac_code"].ToString();
            Quem_Retirou = dsQry.Tables[0].Rows[0]["buac_buye_name"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["buac_memo"].ToString();
        }
    }
}
