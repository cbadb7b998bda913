using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de objetos de Cargo (tabela Posicao)
    /// </summary>
    public class clsCargo : ClasseBase
    {
        #region " Campos que não podem ser alterados "

        /// <summary>
        /// ID do cargo (PKEY) [posi_pkey]
        /// </summary>
        public string ID
        {
            // An empty or whitespace ID means the record is new, and Salvar will insert it.
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Código do cargo
        /// </summary>
        public string Codigo
        {
            // No setter: Codigo comes only from _Carregar_Campos and is not sent by Salvar.
            get { return myCodigo; }
        }

        /// <summary>
        /// Descrição do cargo
        /// </summary>
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        /// <summary>
        /// Observações do cargo
        /// </summary>
        public string Observacao
        {
            get { return myObservacao; }
            set { myObservacao = value; }
        }

        /// <summary>
        /// Data que o cargo foi exportado
        /// </summary>
        public DateTime Data_Exportacao
        {
            get { return myData_Exportacao; }
            set { myData_Exportacao = value; }
        }


        /// <summary>
        /// Informa a descrição para a tradução em inglês
        /// </summary>
        public string Descricao_Ingles
        {
            get { return myDescricao_Ingles; }
            set { myDescricao_Ingles = value; }
        }

        /// <summary>
        /// Tradução para Espanhol
        /// </summary>
        public string Descricao_Espanhol
        {
            get { return myDescricao_Espanhol; }
            set { myDescricao_Espanhol = value; }
        }

        /// <summary>
        /// Número de alterações do cargo
        /// </summary>
        public int Contador
        {
            // Read-only and filled only from posi_contador on load. Salvar never sends it.
            get { return myContador; }
        }

        /// <summary>
        /// Informa se o cargo está inativo
        /// </summary>
        public bool Inativo
        {
            get { return myInativo; }
            set { myInativo = value; }
        }

        #endregion /*Fim Campos não visualizáveis*/


        #region "Campos Internos"

        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;
        private string myObservacao = string.Empty;
        /// <summary>
        /// DateTime.MinValue stands for "no export date". Salvar turns it into NULL.
        /// </summary>
        private DateTime myData_Exportacao = DateTime.MinValue;
        private string myDescricao_Ingles = string.Empty;
        private string myDescricao_Espanhol = string.Empty;
        private int myContador = 0;
        private bool myInativo = false;

        #endregion /*Campos Internos*/



        #region "Construtores"

        /// <summary>
        /// Instancia a classe com base na sessão e carrega a string de conexão default do App.Config
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        public clsCargo(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Instancia a classe com base na sessão e numa string de conexão personalizada
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="sString_Conexao">String de conexão personalizada</param>
        public clsCargo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Instancia a classe com base na sessão e numa conexão já aberta e compartilhada (evitar abrir muitas
        /// conexões desnecessárias)
        /// </summary>
        /// <param name="objSessao">Sessão do usuáiro</param>
        /// <param name="objConexao">Conexão já aberta</param>
        public clsCargo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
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
                objSP_Salvar = new EVRANO.Stored_Procedure("sp_clsCargos_Salvar_Inserir");

                objSP_Salvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP_Salvar = new EVRANO.Stored_Procedure("sp_clsCargos_Salvar_Atualizar");

                objSP_Salvar.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            }
            
            objSP_Salvar.Adicionar_Parametro("@posi_desc", SqlDbType.VarChar, Descricao);
            objSP_Salvar.Adicionar_Parametro("@posi_memo", SqlDbType.VarChar, Observacao);
            // The MinValue sentinel is sent as DBNull instead of a real date, so an unset field
            // stores NULL.
            if (Data_Exportacao != DateTime.MinValue)
                objSP_Salvar.Adicionar_Parametro("@posi_expo_date", SqlDbType.DateTime, Data_Exportacao);
            else
                objSP_Salvar.Adicionar_Parametro("@posi_expo_date", SqlDbType.DateTime, DBNull.Value);
            objSP_Salvar.Adicionar_Parametro("@posi_desc_en", SqlDbType.VarChar, Descricao_Ingles);
            objSP_Salvar.Adicionar_Parametro("@posi_desc_es", SqlDbType.VarChar, Descricao_Espanhol);
            // The flag goes as 0 or 1 to the bit parameter.
            objSP_Salvar.Adicionar_Parametro("@posi_inativo", SqlDbType.Bit, Convert.ToInt32(myInativo));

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
                // The returned integer is stored as text. On failure this is skipped and ID stays
                // empty.
                myID = objSP_Salvar.Retorno_Valor.ToString();
                base.myCarregado = true;
            }
            //------------------------------------
            //FIM DA ROTINA PARA SALVAR OS DADOS
            //------------------------------------
        }

        /// <summary>
        /// Carrega as informações do cargo
        /// </summary>
        public bool Carregar()
        {
            // Loading needs an ID. The check throws before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP_Carregar = new EVRANO.Stored_Procedure("sp_clsCargos_Carregar_ID");
            objSP_Carregar.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP_Carregar, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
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
            this.myID = dsQry.Tables[0].Rows[0]["posi_pkey"].ToString();
            this.myCodigo = dsQry.Tables[0].Rows[0]["posi_code"].ToString();
            this.myDescricao = dsQry.Tables[0].Rows[0]["posi_desc"].ToString();
            this.myObservacao = dsQry.Tables[0].Rows[0]["posi_memo"].ToString();
            // A NULL export date becomes an empty string and is skipped. The field then keeps its
            // current value instead of going back to MinValue.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["posi_expo_date"].ToString()))
                this.myData_Exportacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["posi_expo_date"]);
            this.myDescricao_Ingles = dsQry.Tables[0].Rows[0]["posi_desc_en"].ToString();
            this.Descricao_Espanhol = dsQry.Tables[0].Rows[0]["posi_desc_es"].ToString();
            // posi_contador and posi_inativo must be non-null, because Convert throws on DBNull.
            this.myContador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["posi_contador"]);
            this.myInativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["posi_inativo"]);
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

            EVRANO.Stored_Procedure objSP_Salvar = new EVRANO.Stored_Procedure("sp_clsCargo_Excluir");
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
