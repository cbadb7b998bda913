/*
 * Reads and writes defect-cause records through stored procedures on the ClasseBase connection.
 * Salvar inserts when ID is blank and updates otherwise, taking the new key back into ID after an
 * insert. Carregar looks a record up by ID and Carregar_Por_Codigo looks it up by Codigo; both
 * fill every property from the first returned row through _Carregar_Campos. Pegar_Proximo_Codigo
 * asks the connection for a next code value without touching the instance.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCausas_Defeito : ClasseBase
    {
        #region "Propriedades"
        /// <summary>
        /// ID armazanado no Banco de Dados.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Código do Defeito.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Descrição do Defeito.
        /// </summary>
        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Observações do Defeito.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region "Construtores"

        public clsCausas_Defeito(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsCausas_Defeito(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsCausas_Defeito(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos"
        public void Salvar()
        {
            Stored_Procedure spSalvar;

            // An empty ID chooses the insert procedure, which hands back the new key through the
            // @chave return parameter. A filled ID chooses the update procedure, keyed by
            // @cadef_id and sent with type Int.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                spSalvar = new Stored_Procedure("sp_clsCausas_Defeito_Salvar_Inserir");
                spSalvar.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                spSalvar = new Stored_Procedure("sp_clsCausas_Defeito_Salvar_Atualizar");
                spSalvar.Adicionar_Parametro("@cadef_id", System.Data.SqlDbType.Int, this.ID, false);
            }

            // Code, description and observations are sent on both paths, so an update rewrites all
            // three columns from the current property values.
            spSalvar.Adicionar_Parametro("@cadef_codigo", System.Data.SqlDbType.VarChar, this.Codigo, false);
            spSalvar.Adicionar_Parametro("@cadef_descricao", System.Data.SqlDbType.VarChar, this.Descricao, false);
            spSalvar.Adicionar_Parametro("@cadef_observacoes", System.Data.SqlDbType.VarChar, this.Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spSalvar);
            }
            catch(Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }
            
            // ID is still blank only on the insert path, so this picks up the key. For example, a
            // returned 15 makes ID "15", and a later Salvar on the same object updates instead of
            // inserting again. The update path leaves myCarregado as it was.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = ((object)spSalvar.Retorno_Valor).ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega o Defeito através do ID
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            bool bCarregado = false;

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsCausas_Defeito_Carregar_ID");
            spCarregar.Adicionar_Parametro("@cadef_id", System.Data.SqlDbType.Int, this.ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spCarregar.Retorno_DataSet);
                bCarregado = true;
            }

            spCarregar.Retorno_DataSet.Dispose();
            spCarregar = null;

            return bCarregado;
        }

        /// <summary>
        /// Carrega o Defeito através do Código
        /// </summary>
        /// <returns></returns>
        public bool Carregar_Por_Codigo()
        {
            bool bCarregado = false;

            // Codigo is the lookup key here, so a blank one fails before the database is called.
            if (string.IsNullOrWhiteSpace(this.Codigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }

            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsCausas_Defeito_Carregar_Codigo");
            spCarregar.Adicionar_Parametro("@Codigo", System.Data.SqlDbType.VarChar, this.Codigo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // On a match, all four properties are replaced from the first row, including ID.
            // Because of that, a Salvar afterwards updates the matched record.
            if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spCarregar.Retorno_DataSet);
                bCarregado = true;
            }

            spCarregar.Retorno_DataSet.Dispose();
            spCarregar = null;

            return bCarregado;
        }

        /// <summary>
        /// Shared by both loaders: maps cadef_id, cadef_codigo, cadef_descricao and
        /// cadef_observacoes to the properties and marks the object loaded.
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
            // Only returns the code from cadef_codigo in EVRANO_Causas_Defeito. Codigo itself is not
            // assigned.
            return myConexao.Pegar_Proximo_Codigo("EVRANO_Causas_Defeito", "cadef_codigo", 4);
        }
        #endregion

    }
}
