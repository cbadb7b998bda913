using System;
using EVRANO;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa a tabela <strong>vale_credito</strong> e permite ações como inserir, carregar e atualizar registros no banco de dados.
    /// </summary>
    public class clsVale_Credito : ClasseBase
    {
        #region Referencias
        /// <summary> 
        /// Armazena o cust_pkey da tabela <strong>client</strong>.
        /// </summary>
        private string myVlcrd_cust_fkey = string.Empty;
        /// <summary>
        /// Armazena o objeto da Classe Cliente
        /// </summary>
        private clsCliente myCliente = null;
        /// <summary>
        /// Chave da referencia da tabela de Cliente.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                // Loads the customer on first read when the customer key is not blank, sharing an
                // open connection or using a short-lived one of its own.
                if (myCliente == null && !myVlcrd_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myVlcrd_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myVlcrd_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }

            set
            {
                // Keeps the customer key in step with the assigned object. Null empties it, so the
                // insert then sends an empty customer key.
                myCliente = value;
                if (value != null)
                    myVlcrd_cust_fkey = myCliente.ID;
                else
                    myVlcrd_cust_fkey = string.Empty;

            }
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Retorna o ID único do vale crédito.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Retorna o número do vale crédito.
        /// </summary>
        public string Numero { get; private set; } = string.Empty;
        /// <summary>
        /// Retorna a data de emissão do vale crédito.
        /// </summary>
        public DateTime Emissao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Retorna ou atribui as observações do vale crédito.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region Construtores
        /// <summary>
        /// Constructor padrão que recebe uma sessão.
        /// </summary>
        /// <param name="objSessao">Sessão para utilizar a conexão com o banco de dados.</param>
        public clsVale_Credito(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Constructor padrão que recebe uma sessão e uma string de conexão.
        /// </summary>
        /// <param name="objSessao">Sessão atual da tela.</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados.</param>
        public clsVale_Credito(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Constructor padrão que recebe uma sessão e uma conexão com o banco.
        /// </summary>
        /// <param name="objSessao">Sessão atual da tela.</param>
        /// <param name="objConexao">Conexão com o banco de dados.</param>
        public clsVale_Credito(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos

        /// <summary>
        /// Carrega os dados do vale crédito a partir do ID informado, utilizando a stored procedure específica para buscar os 
        /// dados do banco de dados.
        /// </summary>
        /// 
        /// <exception cref="Exception">Exceção lançada caso ocorra algum erro durante a conexão com o banco de dados.</exception>
        /// 
        /// <returns>
        /// <c>true</c> caso a carga seja concluída com sucesso.<br/>
        /// <c>false</c> caso não seja concluída com sucesso.
        /// </returns>
        public bool Carregar()
        {
            // A blank or whitespace ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsVale_Credito_Carregar_ID");
            // The ID is sent as Int, so it must hold numeric text.
            objStored.Adicionar_Parametro("@vlcrd_id", SqlDbType.Int, ID, false);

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
            // Only the first row is read. Numero and Emissao have private setters and are filled
            // only here.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["vlcrd_id"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["vlcrd_identificacao"].ToString();
            // The issue date is converted straight from the column value. A NULL there throws.
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["vlcrd_emissao"]);
            Observacoes = dsQry.Tables[0].Rows[0]["vlcrd_observacoes"].ToString();
            myVlcrd_cust_fkey = dsQry.Tables[0].Rows[0]["vlcrd_cust_fkey"].ToString();
            // Clearing the cached customer makes the next Cliente read reload from the new key.
            myCliente = null;
        }


        /// <summary>
        /// Salva os dados do objeto no banco de dados passando os valores atualizados de todas as informações 
        /// do objeto para a stored procedure.
        /// </summary>
        /// <exception cref="Exception">Lança uma exceção caso ocorra algum erro durante a conexão com o banco de dados.</exception>
        public void Salvar()
        {
            Stored_Procedure objStored;
            // A blank ID means insert. The customer and creation session are sent only on insert,
            // so an update never changes the customer.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored = new Stored_Procedure("sp_clsVale_Credito_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStored.Adicionar_Parametro("@vlcrd_cust_fkey", SqlDbType.Char, myVlcrd_cust_fkey, false);
                objStored.Adicionar_Parametro("@vlcrd_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsVale_Credito_Atualizar");
                // The update sends only the key and the observations.
                objStored.Adicionar_Parametro("@vlcrd_id", SqlDbType.Int, ID, false);
            }
            objStored.Adicionar_Parametro("@vlcrd_observacoes", SqlDbType.VarChar, Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // ID is still blank here only after an insert, so the new key is read from
            // Retorno_Valor. An update leaves ID untouched.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = (objStored.Retorno_Valor).ToString();
                myCarregado = true;
            }
        }

        #endregion
    }
}
