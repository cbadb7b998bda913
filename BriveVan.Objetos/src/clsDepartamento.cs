/*
 * Holds one department record (a string key, a code and a name) and reads, saves and deletes it
 * through stored procedures on the inherited myConexao. An empty or whitespace ID means the record
 * is not yet stored: Salvar then inserts and takes the key from an 8-character return parameter,
 * while Carregar and Excluir throw. Carregar fills the fields from the first row of the first
 * result table. The static Carregar_Todos lists the departments on a connection the caller gives.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsDepartamento : ClasseBase
    {
        public string ID { get; set; } = String.Empty;
        /// <summary>
        /// Has a private setter and is filled only from dept_code on load; Salvar never sends it.
        /// </summary>
        public string Codigo { get; private set; } = String.Empty;
        public string Nome { get; set; } = String.Empty;

        public clsDepartamento(clsSessao objSessao) : base(objSessao)
        {
        }

        // 
        // Resumo:
        //     Instancia uma nova instância da classe Atmos.clsDepartamento com a string de conexão
        //     informada.
        //
        // Parâmetros:
        //   objSessao:
        //     Informações da sessão do usuário.
        //
        //   sString_Conexao:
        //     String de conexão com o banco de dados.
        public clsDepartamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        // 
        // Resumo:
        //     Instancia uma nova instância da classe Atmos.clsDepartamento com o objeto de conexão
        //     informado.
        //
        // Parâmetros:
        //   objSessao:
        //     Informações da sessão do usuário.
        //
        //   objConexao:
        //     Objeto de conexão à ser utilizado.
        public clsDepartamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns false with the fields untouched when no row matches the key. A match goes
        /// through _Carregar_Campos, which marks the object loaded.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDepartamento_Carregar_ID");
            objSQL.Adicionar_Parametro("@dept_pkey", SqlDbType.Char, this.ID);

            try { myConexao.Carregar_Stored_Procedure(objSQL); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSQL.Retorno_DataSet);
            }

            // Read before the DataSet is disposed below.
            bool bRetorna = objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            //---------------------------------------------
            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;
            //---------------------------------------------

            return bRetorna;
        }

        /// <summary>
        /// Assumes at least one row in table 0, which Carregar checks first; Nome comes from
        /// dept_desc.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["dept_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["dept_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["dept_desc"].ToString();
        }

        public void Salvar()
        {
            Stored_Procedure objSQL;
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                objSQL = new Stored_Procedure("sp_clsDepartamento_Salvar_Inserir");
                // The return parameter is sized to 8 characters for the new key.
                objSQL.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 8);
            }
            else
            {
                objSQL = new Stored_Procedure("sp_clsDepartamento_Salvar_Atualizar");
                objSQL.Adicionar_Parametro("@dept_pkey", SqlDbType.Char, this.ID);
            }

            objSQL.Adicionar_Parametro("@dept_desc", SqlDbType.Char, this.Nome);

            try { myConexao.Executar_Stored_Procedure(objSQL); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // ID is still blank here only on the insert path, so an update never replaces it.
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objSQL.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by key only; the object's fields are left as they were.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDepartamento_Excluir");
            objSQL.Adicionar_Parametro("@dept_pkey", SqlDbType.Char, this.ID);

            try { myConexao.Executar_Stored_Procedure(objSQL); }
            catch (Exception ex)
            { throw Erros.Traduzir_Erro(ex); }
        }


        /// <summary>
        /// Static and run on the connection passed in; the DataSet is returned undisposed for the
        /// caller to own.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSQL = new Stored_Procedure("sp_clsDepartamento_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSQL);
            //--------------------------------------------------
            return objSQL.Retorno_DataSet;
        }
    }
}
