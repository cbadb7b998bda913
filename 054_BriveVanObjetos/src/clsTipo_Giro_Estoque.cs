using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que manipula os Tipos de Giro de Estoque
    /// </summary>
    public class clsTipo_Giro_Estoque : ClasseBase
    {
        /// <summary>
        /// Identificador do Giro de Estoque.
        /// OBS: Propriedade indexado no banco de dados
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Descrição do Tipo de giro de estoque
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsTipo_Giro_Estoque(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsTipo_Giro_Estoque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsTipo_Giro_Estoque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        #region Metodos

        /// <summary>
        /// Metodo para salvar o cadastro
        /// </summary>
        public void Salvar()
        {
            // An empty ID inserts a new row and takes its key from @chave; a filled ID updates
            // that row. The name is sent in both cases.
            Stored_Procedure TSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                TSP = new Stored_Procedure("sp_clsTipo_Giro_Estoque_Salvar_Inserir");
                TSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                TSP = new Stored_Procedure("sp_clsTipo_Giro_Estoque_Salvar_Atualizar");
                TSP.Adicionar_Parametro("@tpgir_id", SqlDbType.Int, ID);
            }

            TSP.Adicionar_Parametro("@tpgir_nome", SqlDbType.VarChar, Nome);

            try
            {
                myConexao.Executar_Stored_Procedure(TSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still empty here only on the insert path, so only a new row takes the returned
            // key and is marked as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = TSP.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }

        /// <summary>
        /// Metodo carregar o cadastro
        /// </summary>
        public bool Carregar()
        {

            // Returns false when no row matches the ID, and the fields keep their previous values.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure TSP = new Stored_Procedure("sp_clsTipo_Giro_Estoque_Carregar_ID");

            TSP.Adicionar_Parametro("@tpgir_id", SqlDbType.Int, ID);

            bool Carregou;

            try
            {
                myConexao.Carregar_Stored_Procedure(TSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (TSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(TSP.Retorno_DataSet);
            }

            Carregou = TSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            TSP.Retorno_DataSet.Dispose();

            //Retorna se foi Carregado ou não
            return Carregou;
        }

        /// <summary>
        /// Reads only the first row of the first table.
        /// </summary>
        private void _Carregar(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["tpgir_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["tpgir_nome"].ToString();
        }

        /// <summary>
        /// Metodo excluir o Cadastro
        /// </summary>
        public void Excluir()
        {
            // Deletes the row with the current ID.
            Stored_Procedure TSP = new Stored_Procedure("sp_clsTipo_Giro_Estoque_Excluir");

            TSP.Adicionar_Parametro("@tpgir_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(TSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }

        /// <summary>
        /// Metodo retorna a lista de todos os tipos de giro de estoque cadastrados
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Uses the connection passed in. The returned DataSet is not disposed here; the caller
            // owns it.
            Stored_Procedure TSP = new Stored_Procedure("sp_clsTipo_Giro_Estoque_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(TSP);

            return TSP.Retorno_DataSet;
        }

        #endregion
    }
}
