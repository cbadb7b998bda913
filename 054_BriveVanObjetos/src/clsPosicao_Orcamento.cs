using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa a tabela <strong>posicao_orcamento</strong> e permite ações como inserir, carregar e atualizar registros no banco de dados.
    /// </summary>
    public class clsPosicao_Orcamento : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Retorna ou atribui o ID único da posição no orçamento.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Retorna ou atribui o nome da posição do orçamento.
        /// </summary>
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// Retorna ou atribui se a posição do orçamento é uma posição final bloqueada.
        /// </summary>
        public bool Posicao_Final_Bloqueada { get; set; } = false;
        /// <summary>
        /// Retorna ou atribui se a posição do orçamento indica orçamento fechado.
        /// </summary>
        public bool Posicao_Orcamento_Fechado { get; set; } = false;
        #endregion

        #region Construtores
        /// <summary>
        /// Constructor padrão que recebe uma sessão.
        /// </summary>
        /// <param name="objSessao">Sessão para utilizar a conexão com o banco de dados.</param>
        public clsPosicao_Orcamento(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Constructor padrão que recebe uma sessão e uma string de conexão.
        /// </summary>
        /// <param name="objSessao">Sessão atual da tela.</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados.</param>
        public clsPosicao_Orcamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Constructor padrão que recebe uma sessão e uma conexão com o banco.
        /// </summary> 
        /// <param name="objSessao">Sessão atual da tela.</param>
        /// <param name="objConexao">Conexão com o banco de dados.</param>
        public clsPosicao_Orcamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Método sem implementação; não grava dados no banco de dados.
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// Carrega os dados do objeto a partir do ID informado, utilizando a stored procedure específica para buscar os 
        /// dados do banco de dados.
        /// </summary>
        /// 
        /// <exception cref="Exception">Exceção lançada caso ocorra algum erro durante a conexão com o banco de dados.</exception>
        /// 
        /// <returns>
        /// <c>true</c> caso a carga seja concluida com sucesso.<br/>
        /// <c>false</c> caso não seja concluida com sucesso.
        /// </returns>
        public bool Carregar()
        {
            // A blank or whitespace ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsPosicao_Orcamento_Carregar_ID");
            // The ID is sent as text exactly as held, with no GUID or number parsing.
            objStored.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // With no row, the fields keep their current values and the method returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            // The row count is taken before the DataSet is disposed.
            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return bRetorno;
        }

        /// <summary>
        /// Carrega o conjunto de dados obtido através da stored procedure e ajusta o valor dos campos.
        /// </summary>
        /// <param name="dsQry">Conjunto de dados com as informações, após ser chamado a stored procedure.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["bupo_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["bupo_desc"].ToString();
            // Convert.ToBoolean throws on DBNull, so both flag columns must come back non-null.
            Posicao_Final_Bloqueada = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["bupo_posicao_final_bloqueada"]);
            Posicao_Orcamento_Fechado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["bupo_sebu_fechado"]);
        }

        /// <summary>
        /// Carrega todos os registros da tabela <strong>posicao_orcamento</strong> do banco de dados.
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados.</param>
        /// <returns>Um DataSet contendo os registros da tabela.</returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Uses the caller's connection. Errors are not translated, and the caller owns the
            // returned DataSet.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsPosicao_Orcamento_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored);

            return objStored.Retorno_DataSet;
        }
        #endregion
    }
}
