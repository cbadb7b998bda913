using System;
using CALTARIX.Exceptions;
using System.Data;
using EVRANO;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Responsável pelo registro dos endereços adicionais de entrega
    /// </summary>
    public class clsCliente_Endereco : ClasseBase
    {
        #region " Swap do campo estrangeiro Cliente "

        /// <summary>
        /// Cliente referente ao registro da Classe
        /// </summary>
        public clsCliente Cliente
        {
            // Lazy load: the customer is fetched on the first read and cached, and later reads
            // reuse it. Returns null while no customer key is set.
            get
            {
                if (myCliente == null && !myClend_cust_fkey.IsNullOrWhiteSpace())
                {
                    /*Simplifica, pois agora não precisa mais carregar do servidor, depois de carregado sempre será o mesmo*/
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // An open connection is shared, so no extra connection is opened.
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myClend_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        // With the connection closed, the customer loads on its own connection,
                        // which is closed right after.
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myClend_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                // The key follows the assigned customer, and null clears it. The ID is copied now,
                // so later changes to the customer's ID are not picked up.
                myCliente = value;
                if (value != null)
                    myClend_cust_fkey = myCliente.ID;
                else
                    myClend_cust_fkey = string.Empty;
            }
        }
        #endregion /*Fim Swap Cliente*/

        #region " Campos que não podem ser alterados "

        /// <summary>
        /// Chave primária do registro de endereço
        /// </summary>
        public string ID { get; set; } = string.Empty;

        #endregion /*Fim Campos não visualizáveis*/

        #region " Campos visualizáveis "

        /// <summary>
        /// This key is set only through the Cliente setter, and Inserir refuses to run while it is
        /// blank.
        /// </summary>
        private string myClend_cust_fkey = string.Empty;
        private clsCliente myCliente = null;
        /// <summary>
        /// Identificação do registro (clend_nome)
        /// </summary>
        public string Identificacao { get; set; } = string.Empty;

        /// <summary>
        /// Logradouro (Ex: clend_adrr)
        /// </summary>
        public string Logradouro { get; set; } = string.Empty;

        /// <summary>
        /// Número do endereço (Ex: clend_numb)
        /// </summary>
        public string Numero { get; set; } = string.Empty;

        /// <summary>
        /// Aqui no Brasil não existe, mas algumas localidades possuem o bloco, qdr, cj etc (Ex: clend_comp)
        /// </summary>
        public string Complemento { get; set; } = string.Empty;

        /// <summary>
        /// CEP (Ex: clend_zip)
        /// </summary>
        public string CEP { get; set; } = string.Empty;

        /// <summary>
        /// Bairro (Ex: clend_neib)
        /// </summary>
        public string Bairro { get; set; } = string.Empty;

        /// <summary>
        /// Cidade (Ex. clend_city)
        /// </summary>
        public string Cidade { get; set; } = string.Empty;

        /// <summary>
        /// Estado
        /// </summary>
        public string UF { get; set; } = string.Empty;

        /// <summary>
        /// País
        /// </summary>
        public string Pais { get; set; } = string.Empty;

        /// <summary>
        /// CNPJ ou CPF
        /// </summary>
        public string CNPJ_CPF { get; set; } = string.Empty;

        /// <summary>
        /// Ponto de referência para o endereço
        /// </summary>
        public string Ponto_Referencia { get; set; } = string.Empty;

        /// <summary>
        /// Latitude
        /// </summary>
        public string Latitude { get; set; } = string.Empty;

        /// <summary>
        /// Longitude
        /// </summary>
        public string Longitude { get; set; } = string.Empty;

        #endregion /*Fim Campos visualizáveis*/

        #region "Construtores"

        /// <summary>
        /// Instancia a classe com base na sessão e carrega a string de conexão default do App.Config
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        public clsCliente_Endereco(clsSessao objSessao) : base(objSessao)
        {
            
        }


        /// <summary>
        /// Instancia a classe com base na sessão e numa string de conexão personalizada
        /// </summary>
        /// <param name="objSessao">Sessão do usuário</param>
        /// <param name="sString_Conexao">String de conexão personalizada</param>
        public clsCliente_Endereco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Instancia a classe com base na sessão e numa conexão já aberta e compartilhada (evitar abrir muitas
        /// conexões desnecessárias)
        /// </summary>
        /// <param name="objSessao">Sessão do usuáiro</param>
        /// <param name="objConexao">Conexão já aberta</param>
        public clsCliente_Endereco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion /*Fim Construtores*/

        #region "Métodos Públicos"


        /// <summary>
        /// Salva o cliente na base de dados
        /// </summary>
        private void Salvar()
        {
           
        }

        /// <summary>
        /// Insere o registro para esse cliente
        /// </summary>
        public void Inserir()
        {
            // Every address must belong to a customer. Without the key, Inserir throws before
            // building the call.
            if (string.IsNullOrWhiteSpace(myClend_cust_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente"));
            }
            //------------------------------------
            //Salvando os dados no Servidor
            //------------------------------------
            Stored_Procedure objSP_Inserir = new Stored_Procedure("sp_clsCliente_Endereco_Inserir");


            // The insert procedure returns the new record key through this parameter.
            objSP_Inserir.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP_Inserir.Adicionar_Parametro("@clend_cust_fkey", SqlDbType.Char, myClend_cust_fkey);

            objSP_Inserir.Adicionar_Parametro("@clend_nome", SqlDbType.VarChar, Identificacao);
            objSP_Inserir.Adicionar_Parametro("@clend_adrr", SqlDbType.VarChar, Logradouro);
            objSP_Inserir.Adicionar_Parametro("@clend_numb", SqlDbType.VarChar, Numero);
            objSP_Inserir.Adicionar_Parametro("@clend_comp", SqlDbType.VarChar, Complemento);
            objSP_Inserir.Adicionar_Parametro("@clend_zip", SqlDbType.VarChar, CEP);
            objSP_Inserir.Adicionar_Parametro("@clend_neib", SqlDbType.VarChar, Bairro);
            objSP_Inserir.Adicionar_Parametro("@clend_city", SqlDbType.VarChar, Cidade);
            objSP_Inserir.Adicionar_Parametro("@clend_stat", SqlDbType.VarChar, UF);
            objSP_Inserir.Adicionar_Parametro("@clend_coun", SqlDbType.VarChar, Pais);
            objSP_Inserir.Adicionar_Parametro("@clend_cpf_cnpj", SqlDbType.VarChar, CNPJ_CPF);
            objSP_Inserir.Adicionar_Parametro("@clend_ponto_referencia", SqlDbType.VarChar, Ponto_Referencia);
            objSP_Inserir.Adicionar_Parametro("@clend_latitude", SqlDbType.VarChar, Latitude);
            objSP_Inserir.Adicionar_Parametro("@clend_longitude", SqlDbType.VarChar, Longitude);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP_Inserir);
                // ID is assigned only after the call succeeds, so on failure it keeps its previous
                // value. Inserir always calls the insert procedure, even when ID is already
                // filled.
                ID = objSP_Inserir.Retorno_Valor.ToString();
                base.myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            //------------------------------------
            //FIM DA ROTINA PARA SALVAR OS DADOS
            //------------------------------------
        }



        #endregion /*Fim Métodos Públicos*/
    }
}
