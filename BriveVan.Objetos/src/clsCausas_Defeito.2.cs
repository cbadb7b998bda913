/*
 * Saves and reads defect-cause records through stored procedures and keeps the row's four columns
 * in string properties. Salvar chooses insert or update by whether ID is blank. After an insert,
 * it takes the new key from the procedure's return value, so a later Salvar updates the same row.
 * Carregar and Carregar_Por_Codigo look the row up by ID or by Codigo, and both pass the first
 * returned row to _Carregar_Campos, which overwrites all four properties and marks the object
 * loaded. Pegar_Proximo_Codigo returns a next code value from the connection helper.
 */
using System;
using CALTARIX;
using CALTARIX.FCI;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Causas dos Defeitos das solicitações
    /// </summary>
    public class clsCausas_Defeito : ClasseBase
    {

        /// <summary>
        /// Chave Primária da Tabela
        /// </summary>
        public String ID { get; set; } = string.Empty;

        /// <summary>
        /// Código
        /// </summary>
        public String Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Descrição
        /// </summary>
        public String Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Observações
        /// </summary>
        public String Observacoes { get; set; } = string.Empty;


        public clsCausas_Defeito(clsSessao objSessao) : base(objSessao) { }

        public clsCausas_Defeito(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCausas_Defeito(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        public void Salvar()
        {
            Stored_Procedure objSP;

            // A blank or whitespace-only ID selects the insert procedure, whose integer return
            // parameter @chave carries the generated key. Otherwise the update procedure is keyed
            // by @cadef_id.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objSP = new Stored_Procedure("sp_clsCausas_Defeito_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsCausas_Defeito_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cadef_id", SqlDbType.Int, this.ID);
            }

            objSP.Adicionar_Parametro("@cadef_codigo", SqlDbType.VarChar, this.Codigo);
            objSP.Adicionar_Parametro("@cadef_descricao", SqlDbType.VarChar, this.Descricao);
            objSP.Adicionar_Parametro("@cadef_observacoes", SqlDbType.VarChar, this.Observacoes);

            // Any database failure is rethrown through Erros.Traduzir_Erro before the key is read
            // back, so ID stays unchanged when the save fails.
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank here only on the insert path, so this reads the @chave return
            // value. For example, a return value of 57 makes ID "57" and marks the object loaded.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

       

        /// <summary>
        /// Carrega os dados baseado na ID atual
        /// </summary>
        /// <returns>Se a carga foi realizada com sucesso.</returns>
        
        public bool Carregar()
        {
            // Throws before any database call when ID is blank, so an object that was never saved
            // or assigned an ID cannot be loaded.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCausas_Defeito_Carregar_ID");
            objSP.Adicionar_Parametro("@cadef_id", SqlDbType.Int, this.ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // A result with zero rows leaves every property as it was, and the method returns
            // false instead of throwing.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool s = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after its first row has been copied into the
            // properties.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return s;
        }



        /// <summary>
        /// Carrega os dados baseado no Código atual
        /// </summary>
        /// <returns>Se a carga foi realizada com sucesso.</returns>

        public bool Carregar_Por_Codigo()
        {
            // Same contract as Carregar, but keyed by Codigo. On a hit, _Carregar_Campos also
            // replaces ID with the row's cadef_id, so a later Salvar updates that row instead of
            // inserting a new one.
            if (string.IsNullOrWhiteSpace(this.Codigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCausas_Defeito_Carregar_Codigo");
            objSP.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, this.Codigo);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool s = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return s;
        }


        /// <summary>
        /// Reads only the first row; any further rows returned by the lookup are ignored. ToString
        /// turns a DBNull column into an empty string, so null columns never leave a property null.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["cadef_id"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["cadef_codigo"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["cadef_descricao"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["cadef_observacoes"].ToString();
 
        }

        /// <summary>
        /// Retorna o Próximo código utilizável para o Cadastro de Causas de Defeito.
        /// </summary>
        /// <returns>String contendo o próximo Código</returns>
        public string Pegar_Proximo_Codigo()
        {
            // Next free value of cadef_codigo in EVRANO_Causas_Defeito. The 4 is passed to the
            // connection helper along with the table and column names.
            return this.myConexao.Pegar_Proximo_Codigo("EVRANO_Causas_Defeito", "cadef_codigo", 4);
        }
    }
}
