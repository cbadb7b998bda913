using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Descrição: Classe de objeto de Anexos de Requisição de Compras
    /// </summary>
    public class clsRequisicao_Compra_Anexo : ClasseBase
    {
        //Requisição
        private clsRequisicao_Compra myRequisicao_Compra = null;
        /// <summary>
        /// Lazy getter: the parent requisition is loaded from myRqcan_requ_id on the first read. If
        /// the shared connection is open it is reused. Otherwise the requisition opens its own
        /// connection from the same string and closes it after loading.
        /// </summary>
        public clsRequisicao_Compra Requisicao_Compra
        {
            get
            {
                // The object is cached even when Carregar finds no row, so later reads return that
                // same unloaded object without querying again.
                if (myRequisicao_Compra == null && myRqcan_requ_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisicao_Compra = new clsRequisicao_Compra(mySessao, myConexao);
                        myRequisicao_Compra.ID = myRqcan_requ_id;
                        myRequisicao_Compra.Carregar();
                    }
                    else
                    {
                        myRequisicao_Compra = new clsRequisicao_Compra(mySessao, myConexao.String_Conexao);
                        myRequisicao_Compra.ID = myRqcan_requ_id;
                        myRequisicao_Compra.Carregar();
                        myRequisicao_Compra.Conexao.Fechar();
                    }
                }
                return myRequisicao_Compra;
            }
            set
            {
                // The object and its key are kept in step, and null resets the key to
                // int.MinValue.
                myRequisicao_Compra = value;
                if (value != null)
                {
                    myRqcan_requ_id = myRequisicao_Compra.ID;
                }
                else
                {
                    myRqcan_requ_id = int.MinValue;
                }
            }
        }

        //Propriedades
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue is the only value the getter and Carregar_Por_Caminho treat as having no
        /// requisition.
        /// </summary>
        private int myRqcan_requ_id = int.MinValue;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        
        
        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        /// <param name="objSessao"></param>
        public clsRequisicao_Compra_Anexo(clsSessao objSessao) : base(objSessao)
        {
        
        }

        /// <summary>
        /// Construtor alternativo da classe
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsRequisicao_Compra_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Construtor alternativo da classe
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsRequisicao_Compra_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Método para carregar o registro pelo código
        /// </summary>
        public bool Carregar()
        {
            //Verifica se o código está vazio
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            //Realiza a consulta no Banco de Dados
            Stored_Procedure stpQry = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Carregar_ID");
            // ID is a string but is bound as Int, so it must hold integer text. The check above
            // rejects only null or whitespace.
            stpQry.Adicionar_Parametro("@rqcan_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(stpQry, ConexaoSqlClient.eTipo_Retorno_SP.FORWARD_READ_ONLY);
            }
            catch (Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }

            //Verifica se houve retorno dos dados
            if (stpQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // When no row comes back, the fields keep their previous values and the method
                // returns false.
                _Carregar_Campos(stpQry.Retorno_DataSet);
            }

            bool bRetorno = stpQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed here because nothing else holds it after the fields are
            // copied.
            stpQry.Retorno_DataSet.Dispose();
            stpQry = null;
            
            return bRetorno;
        }
        
        /// <summary>
        /// Método para carregar o anexo pelo caminho
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            //Verifica se o código da Pedido de compra está vazio
            if (myRqcan_requ_id == int.MinValue)
            {
                // The requisition key must already be set, through Requisicao_Compra or an earlier
                // load. It is sent together with the path, file name and extension, which are all
                // required.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido_Compra"));
            }
            
            //Verifica se o arquivo está vazio
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            
            //Verifica se a extensão do arquivo está vazio
            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }
            
            //Verifica o caminho do arquivo
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            //Realiza a consulta no Banco de Dados
            Stored_Procedure stpQry = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Carregar_Por_Caminho");
            stpQry.Adicionar_Parametro("@rqcan_requ_id", SqlDbType.Int, myRqcan_requ_id, false);
            stpQry.Adicionar_Parametro("@rqcan_caminho", SqlDbType.VarChar, Caminho, false);
            stpQry.Adicionar_Parametro("@rqcan_arquivo", SqlDbType.VarChar, Arquivo, false);
            stpQry.Adicionar_Parametro("@rqcan_extensao", SqlDbType.VarChar, Extensao, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(stpQry, ConexaoSqlClient.eTipo_Retorno_SP.FORWARD_READ_ONLY);
            }
            catch (Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }

            //Verifica se houve retorno dos dados
            if (stpQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpQry.Retorno_DataSet);
            }

            bool bRetorno = stpQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            
            stpQry.Retorno_DataSet.Dispose();
            stpQry = null;

            return bRetorno;
        }

        /// <summary>
        /// Método para carregar os campos da classe
        /// </summary>
        /// <param name="dsQry"></param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Atualiza o flag de carregado da classe
            myCarregado = true;

            // Only the first row of the first table is read.
            ID = dsQry.Tables[0].Rows[0]["rqcan_id"].ToString();
            // Convert.ToInt32 throws if rqcan_requ_id comes back as DBNull.
            myRqcan_requ_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rqcan_requ_id"]);
            // Clearing the cached requisition makes the getter reload it for the key just read.
            myRequisicao_Compra = null;
            Caminho = dsQry.Tables[0].Rows[0]["rqcan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["rqcan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["rqcan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["rqcan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["rqcan_observacoes"].ToString();
        }

        /// <summary>
        /// Método para Salvar as informações da classe
        /// </summary>
        private void Salvar()
        {
           
        }

        /// <summary>
        /// Método para adiconar novo anexo
        /// </summary>
        public void Inserir()
        {
            //Verifica o caminho do arquivo
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }
            
            //Verifica se o arquivo está vazio
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            
            //Inclui o registo
            Stored_Procedure stpQry = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Inserir");
            
            //Parâmetros de entrada
            stpQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // Only Caminho and Arquivo are checked. Extensao, Descricao and Observacoes are sent
            // as they stand, empty strings included.
            stpQry.Adicionar_Parametro("@rqcan_requ_id", SqlDbType.Int, myRqcan_requ_id, false);
            stpQry.Adicionar_Parametro("@rqcan_caminho", SqlDbType.VarChar, Caminho, false);
            stpQry.Adicionar_Parametro("@rqcan_arquivo", SqlDbType.VarChar, Arquivo, false);
            stpQry.Adicionar_Parametro("@rqcan_extensao", SqlDbType.VarChar, Extensao, false);
            stpQry.Adicionar_Parametro("@rqcan_descricao", SqlDbType.VarChar, Descricao, false);
            stpQry.Adicionar_Parametro("@rqcan_observacoes", SqlDbType.VarChar, Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(stpQry);
                
                //Carrega os dados produzidos para a classe
                ID = stpQry.Retorno_Valor.ToString();
                // ID and the loaded flag are set only after the procedure succeeds. On failure
                // both keep their previous state.
                myCarregado = true;
            }
            catch (Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }
        }

        /// <summary>
        /// Método para excluir anexo
        /// </summary>
        public void Excluir()
        {
            //Verifica se o código está vazio
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            
            //Realiza a exclusão no Banco de Dados
            Stored_Procedure stpQry = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Excluir");
            // After deletion the object still holds the removed record's ID and values.
            stpQry.Adicionar_Parametro("@rqcan_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(stpQry);
            }
            catch (Exception Erro)
            {
                throw Erros.Traduzir_Erro(Erro);
            }
        }
    }
}
