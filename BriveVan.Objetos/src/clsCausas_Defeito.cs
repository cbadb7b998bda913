/*
 * Holds one record's ID, Codigo, Descricao and Observacoes, and moves it to and from the database
 * through stored procedures on the base-class connection. Salvar inserts when ID is blank and
 * picks up the generated key; otherwise it updates by ID. Carregar looks the record up by ID and
 * Carregar_Por_Codigo by Codigo, and both share _Carregar_Campos. Pegar_Proximo_Codigo returns a
 * value from the connection for the cadef_codigo column that a caller can place in Codigo before
 * saving.
 */
using System;

using CALTARIX;
using CALTARIX.Extensions;

using CALTARIX.Exceptions;

using System.Data;


using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos
{
    public class clsCausas_Defeito : ClasseBase
    {
        #region "Atributos e Propriedades Locais"
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region "Construtores"
        public clsCausas_Defeito(clsSessao objSessao) :
            base(objSessao)
        {

        }

        public clsCausas_Defeito(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {


        }

        public clsCausas_Defeito(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {


        }


        #endregion

        #region "Métodos Públicos"
        public void Salvar()
        {
            Stored_Procedure objSP;

            // Blank ID chooses the insert procedure with a @chave return parameter. Otherwise the
            // update procedure is chosen.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsCausas_Defeito_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsCausas_Defeito_Salvar_Atualizar");
                // ID is a string but is bound as SqlDbType.Int, so it must hold integer text for
                // the update to find its row.
                objSP.Adicionar_Parametro("@cadef_id", SqlDbType.Int, ID, false);
            }

            objSP.Adicionar_Parametro("@cadef_codigo", SqlDbType.VarChar, Codigo, false);
            objSP.Adicionar_Parametro("@cadef_descricao", SqlDbType.VarChar, Descricao, false);
            objSP.Adicionar_Parametro("@cadef_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only after an insert: the generated key from Retorno_Valor becomes ID. Later Salvar
            // calls on this object then update instead of inserting again.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCausas_Defeito_Carregar_ID");

            // ID is again bound as Int, so it must hold integer text. A blank ID never gets here
            // because of the check above.
            objSP.Adicionar_Parametro("@cadef_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool bCarregou = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bCarregou;
        }

        /// <summary>
        /// Requires Codigo. On a match, _Carregar_Campos also overwrites ID, so a following Salvar
        /// updates the found record rather than inserting. With no match it returns false and
        /// changes nothing.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            // Valida para ver se a classe tem toda as informações necessárias para carregar
            if (string.IsNullOrWhiteSpace(Codigo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCausas_Defeito_Carregar_Codigo");

            objSP.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, Codigo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool bCarregou = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bCarregou;
        }

        /// <summary>
        /// Shared by both load methods and reads only the first row. myCarregado is set before the
        /// columns are read, so it is already true if a lookup throws.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["cadef_id"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["cadef_codigo"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["cadef_descricao"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["cadef_observacoes"].ToString();
        }

        public string Pegar_Proximo_Codigo()
        {
            // Does not change Codigo; the caller must assign the returned string itself.
            return myConexao.Pegar_Proximo_Codigo(@"EVRANO_Causas_Defeito", "cadef_codigo", 4);
        }
        #endregion
    }
}
