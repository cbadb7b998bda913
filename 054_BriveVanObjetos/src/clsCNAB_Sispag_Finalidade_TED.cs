using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de objetos da Finalidade do CNAB (tabela CNAB_Sispag_Finalidade_TED)
    /// </summary>
    public class clsCNAB_Sispag_Finalidade_TED : ClasseBase
    {
        #region " Swap do campo estrangeiro Banco "

        /// <summary>
        /// Banco no qual o registro pertence
        /// </summary>
        public clsBanco Banco
        {
            // Lazy load: the bank is fetched on the first read and cached. Returns null while no
            // bank key is set.
            get
            {
                if (myBanco == null && !myBank_fkey.IsNullOrWhiteSpace())
                {
                    /*Simplifica, pois agora não precisa mais carregar do servidor, depois de carregado sempre será o mesmo*/
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // An open connection is shared. Otherwise the bank loads on its own
                        // connection, which is closed right after.
                        myBanco = new clsBanco(mySessao, myConexao);
                        myBanco.ID = myBank_fkey;
                        myBanco.Carregar();
                    }
                    else
                    {
                        myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco.ID = myBank_fkey;
                        myBanco.Carregar();
                        myBanco.Conexao.Fechar();
                    }
                }
                return myBanco;
            }
            set
            {
                // The key follows the assigned bank, and null clears it. The ID is copied at
                // assignment time.
                myBanco = value;
                if (value != null)
                    this.myBank_fkey = myBanco.ID;
                else
                    this.myBank_fkey = string.Empty;
            }

        }

        #endregion /*Fim Swap Banco*/

        #region " Campos que não podem ser alterados "

        /// <summary>
        /// Chave primária do registro de finalidade
        /// </summary>
        public string ID { get; set; } = string.Empty;

        #endregion /*Fim Campos não visualizáveis*/

        #region " Campos visualizáveis "

        private string myBank_fkey = string.Empty;
        private clsBanco myBanco = null;

        /// <summary>
        /// Código do TED
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Descrição do TED
        /// </summary>
        public string Descricao { get; set; } = string.Empty;

        #endregion /*Fim Campos visualizáveis*/

        #region "Construtores"

        /// <summary>
        /// Instancia a classe com base na sessão e carrega a string de conexão default do App.Config
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        public clsCNAB_Sispag_Finalidade_TED(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Instancia a classe com base na sessão e numa string de conexão personalizada
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="sString_Conexao">String de conexão personalizada</param>
        public clsCNAB_Sispag_Finalidade_TED(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Instancia a classe com base na sessão e numa conexão já aberta e compartilhada (evitar abrir muitas
        /// conexões desnecessárias)
        /// </summary>
        /// <param name="objSessao">Sessão do usuáiro</param>
        /// <param name="objConexao">Conexão já aberta</param>
        public clsCNAB_Sispag_Finalidade_TED(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion /*Fim Construtores*/

        #region "Métodos Públicos"

        /// <summary>
        /// Carrega as informações da finalidade
        /// </summary>
        public bool Carregar()
        {
            // Loading needs an ID. The check throws before any database call.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Carregar = new Stored_Procedure("sp_clsCNAB_Sispag_Finalidade_TED_Carregar_ID");
            // ID is text but goes in an Int parameter, so it must hold an integer.
            objSP_Carregar.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP_Carregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // No matching row leaves the fields untouched and returns false.
            if (objSP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP_Carregar.Retorno_DataSet);
            }
            bool carregado = objSP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP_Carregar.Retorno_DataSet.Dispose();
            objSP_Carregar = null;

            return carregado;
        }

        #endregion /*Fim Métodos Públicos*/

        #region "Métodos Privados"

        /// <summary>
        /// Carregar as informações do DataSet de retorno
        /// </summary>
        /// <param name="dsQry">DataSet de retorno com um registro</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cnted_id"].ToString();
            // The cached bank is cleared along with the key change, so the next Banco read loads
            // the bank for the new key.
            myBanco = null;
            myBank_fkey = dsQry.Tables[0].Rows[0]["cnted_bank_fkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["cnted_codigo"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["cnted_descricao"].ToString();
        }

        #endregion /*Fim Métodos Privados*/
    }
}
