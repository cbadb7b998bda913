using System;
using EVRANO;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Objeto para manipular os Departamentos
    /// </summary>
    public class clsDepartamento : ClasseBase
    {
        /// <summary>
        /// ID do Departamento
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Código do Departamento
        /// </summary>
        public string Codigo { get; private set; } = string.Empty;

        /// <summary>
        /// Nome do Departamento
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Criar o Objeto
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        public clsDepartamento(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Criar o Objeto
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="sString_Conexao">String de conexão do objeto</param>
        public clsDepartamento(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Criar o Objeto
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="objConexao">Objeto de conexão</param>
        public clsDepartamento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carregar um Departamento
        /// </summary>
        /// <returns>Retorna TRUE se for carregado, caso contrário, FALSE</returns>
        public bool Carregar()
        {
            //Validar o ID
            if (string.IsNullOrWhiteSpace(ID))
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            //Pegar o Departamento
            Stored_Procedure spQry = new Stored_Procedure("sp_clsDepartamento_Carregar_ID");
            // The key is sent as Char.
            spQry.Adicionar_Parametro("@dept_pkey", SqlDbType.Char, ID, false);

            try
            {
                // Database errors are passed through Erros.Traduzir_Erro before being rethrown.
                myConexao.Carregar_Stored_Procedure(spQry);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            //Se encontrou pega os dados
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(spQry.Retorno_DataSet);

            //Retornar se encontrou
            bool Retorno = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is taken before the DataSet is disposed.
            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            // When no row is found the method returns false, and the properties and Carregado keep
            // their previous values.
            return Retorno;
        }

        /// <summary>
        /// Preencher os dados do Departamento
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Codigo has a private setter and is filled only here. Salvar never sends it.
            myCarregado = true;

            //Carregar o ID
            ID = dsQry.Tables[0].Rows[0]["dept_pkey"].ToString();

            //Carregar o Código
            Codigo = dsQry.Tables[0].Rows[0]["dept_code"].ToString();

            //Carregar o nome
            Nome = dsQry.Tables[0].Rows[0]["dept_desc"].ToString();
        }

        /// <summary>
        /// Salvar o Departamento
        /// </summary>
        public void Salvar()
        {
            //Inserir o Departamento
            Stored_Procedure spQry;

            // A blank ID selects insert. Any other ID updates that key. On insert, @chave receives
            // the new 8-character key.
            if (string.IsNullOrWhiteSpace(ID))
            {
                spQry = new Stored_Procedure("sp_clsDepartamento_Salvar_Inserir");
                spQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 8);
            }
            else
            {
                //Atualizar o Departamento
                spQry = new Stored_Procedure("sp_clsDepartamento_Salvar_Atualizar");
                spQry.Adicionar_Parametro("@dept_pkey", SqlDbType.Char, ID, false);
            }

            spQry.Adicionar_Parametro("@dept_desc", SqlDbType.Char, Nome, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception Ex)
            {
                throw (Erros.Traduzir_Erro(Ex));
            }

            // If the procedure threw, ID is still blank. Otherwise a blank ID here means the
            // insert path was taken.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = spQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Excluir o departamento
        /// </summary>
        public void Excluir()
        {
            //Validar o ID
            if (string.IsNullOrWhiteSpace(ID))
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            //Excluir o departamento
            Stored_Procedure spQry = new Stored_Procedure("sp_clsDepartamento_Excluir");
            spQry.Adicionar_Parametro("@dept_pkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Pegar os Departamentos cadastrados
        /// </summary>
        /// <param name="objConexao">Conexão requerida</param>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Errors are not translated here. The DataSet is returned undisposed for the caller.
            Stored_Procedure spQry = new Stored_Procedure("sp_clsDepartamento_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(spQry);
            return spQry.Retorno_DataSet;
        }
    }
}
