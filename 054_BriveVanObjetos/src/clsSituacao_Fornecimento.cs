using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de objetos de Situação de Fornecimento (tabela Situacao_Fornecimento)
    /// </summary>
    public class clsSituacao_Fornecimento : ClasseBase
    {
        #region " Campos que não podem ser alterados "

        /// <summary>
        /// ID da situação de fornecimento (PKEY) [sitfo_id]
        /// </summary>
        public string ID
        {
            // An empty or whitespace ID means the record is new, and Salvar will insert it.
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Código da situação
        /// </summary>
        public string Codigo
        {
            // No setter: only _Carregar_Campos fills Codigo, and Salvar never sends it.
            get { return myCodigo; }
        }

        /// <summary>
        /// Nome da situação
        /// </summary>
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        /// <summary>
        /// Observações da situação
        /// </summary>
        public string Observacao
        {
            get { return myObservacao; }
            set { myObservacao = value; }
        }


        #endregion /*Fim Campos não visualizáveis*/


        #region "Campos Internos"

        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;
        private string myObservacao = string.Empty;

        #endregion /*Campos Internos*/



        #region "Construtores"

        /// <summary>
        /// Instancia a classe com base na sessão e carrega a string de conexão default do App.Config
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        public clsSituacao_Fornecimento(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Instancia a classe com base na sessão e numa string de conexão personalizada
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="sString_Conexao">String de conexão personalizada</param>
        public clsSituacao_Fornecimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Instancia a classe com base na sessão e numa conexão já aberta e compartilhada (evitar abrir muitas
        /// conexões desnecessárias)
        /// </summary>
        /// <param name="objSessao">Sessão do usuáiro</param>
        /// <param name="objConexao">Conexão já aberta</param>
        public clsSituacao_Fornecimento(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }


        #endregion "Fim dos Construtores"

        /// <summary>
        /// Salva o registro
        /// </summary>
        public void Salvar()
        {
            //------------------------------------
            //Salvando os dados no Servidor
            //------------------------------------
            EVRANO.Stored_Procedure objSP_Salvar;
            // A null, empty or whitespace ID selects the insert procedure. Any other value selects
            // the update.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP_Salvar = new EVRANO.Stored_Procedure("sp_clsSituacao_Fornecimento_Salvar_Inserir");

                objSP_Salvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP_Salvar = new EVRANO.Stored_Procedure("sp_clsSituacao_Fornecimento_Salvar_Atualizar");

                objSP_Salvar.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            }
            
            objSP_Salvar.Adicionar_Parametro("@posi_desc", SqlDbType.VarChar, Descricao);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP_Salvar);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            //Recupera a chave da inserção
            if (string.IsNullOrWhiteSpace(myID))
            {
                // The returned integer is kept as text. If the call throws, this line is skipped
                // and ID stays empty, so the next Salvar inserts again.
                myID = objSP_Salvar.Retorno_Valor.ToString();
                base.myCarregado = true;
            }
            //------------------------------------
            //FIM DA ROTINA PARA SALVAR OS DADOS
            //------------------------------------
        }

        /// <summary>
        /// Carrega as informações da situação de fornecimento
        /// </summary>
        public bool Carregar()
        {
            // Loading needs an ID. The check throws before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP_Carregar = new EVRANO.Stored_Procedure("sp_clsSituacao_Fornecimento_Carregar_ID");
            objSP_Carregar.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP_Carregar, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Response);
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

        /// <summary>
        /// Carregar as informações do DataSet de retorno
        /// </summary>
        /// <param name="dsQry">DataSet de retorno com um registro</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Salva as informações nos campos
            this.myID = dsQry.Tables[0].Rows[0]["sitfo_id"].ToString();
            this.myCodigo = dsQry.Tables[0].Rows[0]["sitfo_codigo"].ToString();
            this.myDescricao = dsQry.Tables[0].Rows[0]["sitfo_nome"].ToString();
            this.myObservacao = dsQry.Tables[0].Rows[0]["sitfo_observacoes"].ToString();
            // The object is marked loaded only after every column is read. A missing column throws
            // before this point.
            this.myCarregado = true;
        }

        /// <summary>
        /// Exclui o objeto da base de dados
        /// </summary>
        public void Excluir()
        {
            // Deleting needs an ID. The check throws before the procedure is built.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP_Salvar = new EVRANO.Stored_Procedure("sp_clsSituacao_Fornecimento_Excluir");
            objSP_Salvar.Adicionar_Parametro("@posi_pkey", SqlDbType.Char, myID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP_Salvar);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
