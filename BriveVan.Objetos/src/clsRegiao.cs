using CALTARIX;
using Exceptions = CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe responsável pelo o acesso de dados da tabela "Região" "sd_regiao"
    /// </summary>
    public class clsRegiao : ClasseBase
    {
        /// <summary>
        /// ID principal da classe
        /// </summary>
        public String ID { get; set; }

        /// <summary>
        /// Codigo da região
        /// </summary>
        public String Codigo { get; set; }

        /// <summary>
        /// Nome da região
        /// </summary>
        public String Nome { get; set; }

        /// <summary>
        /// Sigla da região
        /// </summary>
        public String Apelido { get; set; }

        /// <summary>
        /// UF da região
        /// </summary>
        public clsUF UF { get; set; }

        /// <summary>
        /// Campo obeservações da região
        /// </summary>
        public String Observacoes { get; set; }

        /// <summary>
        /// Inicializar uma instância de uma classe
        /// </summary>
        /// <param name="objSessao">Sessão do usuario</param>
        public clsRegiao(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Inicializar uma instância de uma classe usando string de conexão
        /// </summary>
        /// <param name="objSessao">Sessão do usuario</param>
        /// <param name="sString_Conexao">String de conexão a ser criada uma conexão logo após a inicialização da classe</param>
        public clsRegiao(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Inicializar uma instância de uma classe usando uma conexão
        /// </summary>
        /// <param name="objSessao">Sessão do usuario</param>
        /// <param name="objConexao">Objeto de conexão para ser utilizado na conectividade dos dados</param>
        public clsRegiao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Salva os campos
        /// </summary>
        public new void Salvar()
        {
            // As with the activity sector, a blank ID inserts a new region and any other value
            // updates the row with that key.
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsRegiao_Salvar_Inserir");
                // The generated six-character key is returned through @chave and read once the
                // call succeeds.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsRegiao_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@regi_pkey", SqlDbType.Char, ID, false);
            }

            // Codigo is never sent. It only comes from loading.
            objSP.Adicionar_Parametro("@regi_desc", SqlDbType.VarChar, Nome, false);
            objSP.Adicionar_Parametro("@regi_alia", SqlDbType.VarChar, Apelido, false);
            // Only the state's Sigla is stored. Without a UF the column is sent as DBNull, which
            // _Carregar_Campos turns back into a null UF.
            if (UF != null)
                objSP.Adicionar_Parametro("@regi_stat", SqlDbType.VarChar, UF.Sigla, false);
            else
                objSP.Adicionar_Parametro("@regi_stat", SqlDbType.VarChar, DBNull.Value, false);

            objSP.Adicionar_Parametro("@regi_memo", SqlDbType.VarChar, Observacoes, false);

            try
            {
                // Errors are rethrown through Traduzir_Erro. On failure, ID and the loaded flag
                // are left as they were.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception Ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(Ex);
            }

            // Only the insert path reaches here with a blank ID, so this picks up the new key and
            // marks the object as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }

        /// <summary>
        /// Carrega os dados da região utilizando o ID
        /// </summary>
        /// <returns>caso retone true os dados foram carregados, false não foi encontrado</returns>
        public bool Carregar()
        {
            // verificando se o ID esta preenchido
            if (string.IsNullOrWhiteSpace(ID)) throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsRegiao_Carregar_ID");

            // parametro
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            // Carregar os dados
            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception Ex) { throw Exceptions.Erros.Traduzir_Erro(Ex); }
            
            // No matching row leaves every field unchanged, UF included, and the method returns
            // false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Only the first row is read. NULL text columns become empty strings, since
        /// DBNull.ToString() returns String.Empty.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["regi_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["regi_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["regi_desc"].ToString();
            Apelido = dsQry.Tables[0].Rows[0]["regi_alia"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["regi_memo"].ToString();
            // A blank or NULL regi_stat gives a null UF, so a region saved without a state still
            // has a null UF after reloading.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["regi_stat"].ToString()))
            {
                // Only Sigla is set on the new clsUF. Its other fields are not loaded here.
                UF = new clsUF(mySessao);
                UF.Sigla = dsQry.Tables[0].Rows[0]["regi_stat"].ToString();
            }
            else
                UF = null;
        }

        /// <summary>
        /// Excluir uma instância de uma classe
        /// </summary>
        public new void Excluir()
        {
            // verificando se o ID esta preenchido
            if (string.IsNullOrWhiteSpace(ID)) throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));

            // criando o objeto para excluir
            Stored_Procedure objSP = new Stored_Procedure("sp_clsRegiao_Excluir");

            // parametros
            objSP.Adicionar_Parametro("@regi_pkey", SqlDbType.Char, ID, false);

            // exclui o registro
            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception Ex) { throw Exceptions.Erros.Traduzir_Erro(Ex); }

        }

        /// <summary>
        /// Carrega todas as regiões
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // This uses the connection passed in, not the instance's. Exceptions reach the caller
            // untranslated, and the returned DataSet is not disposed here.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsRegiao_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
    }
}
