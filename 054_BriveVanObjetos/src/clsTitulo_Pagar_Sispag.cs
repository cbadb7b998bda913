using System;
using EVRANO;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa a tabela <strong>titulo_pagar_sispag</strong> e permite ações como inserir, carregar e atualizar registros no banco de dados.
    /// </summary>
    public class clsTitulo_Pagar_Sispag : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Armazena o ID
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Referência da chave do Título a pagar
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        /// <summary>
        /// Armazena o campo de referência da Finalidade DOC
        /// </summary>
        private string myCnstp_ID = string.Empty;
        /// <summary>
        /// Armazena um objeto da classe clsCNAB_Sispag_Finalidade_DOC
        /// </summary>
        private clsCNAB_Sispag_Finalidade_DOC myCNAB_Sispag_Finalidade_DOC = null;
        /// <summary>
        /// Referência da chave na tabela Finaldiade DOC
        /// </summary>
        public clsCNAB_Sispag_Finalidade_DOC CNAB_Sispag_Finalidade_DOC
        {
            // Loads the DOC purpose only on first read, and only when its key is not blank. A
            // whitespace-only key counts as no reference.
            get 
            {
                if (myCNAB_Sispag_Finalidade_DOC == null && !(myCnstp_ID.IsNullOrWhiteSpace()))
                {
                    // An open connection is shared. Otherwise the related object uses its own
                    // connection from the string, closed right after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCNAB_Sispag_Finalidade_DOC = new clsCNAB_Sispag_Finalidade_DOC(mySessao, myConexao);
                        myCNAB_Sispag_Finalidade_DOC.ID = myCnstp_ID;
                        myCNAB_Sispag_Finalidade_DOC.Carregar();
                    }
                    else
                    {
                        myCNAB_Sispag_Finalidade_DOC = new clsCNAB_Sispag_Finalidade_DOC(mySessao, myConexao.String_Conexao);
                        myCNAB_Sispag_Finalidade_DOC.ID = myCnstp_ID;
                        myCNAB_Sispag_Finalidade_DOC.Carregar();
                        // This closes only the related object's own connection, never myConexao.
                        myCNAB_Sispag_Finalidade_DOC.Conexao.Fechar();
                    }
                }
                return myCNAB_Sispag_Finalidade_DOC;
            }

            // Stores the key from value.ID at assignment time. A later change to that object's ID
            // is not reflected in myCnstp_ID. Null clears the key to empty, so the getter returns
            // null without loading.
            set 
            { 
                myCNAB_Sispag_Finalidade_DOC = value;
                if (value != null)
                    myCnstp_ID = myCNAB_Sispag_Finalidade_DOC.ID;
                else
                    myCnstp_ID = string.Empty;

            }
        }
        /// <summary>
        /// Armazena o campo de referência da Finalidade TED
        /// </summary>
        private string myCnsfp_ID = string.Empty;
        /// <summary>
        /// Armazena um objeto da classe clsCNAB_Sispag_Finalidade_TED
        /// </summary>
        private clsCNAB_Sispag_Finalidade_TED myCNAB_Sispag_Finalidade_TED = null;
        /// <summary>
        /// Referência da chave na tabela Finalidade TED
        /// </summary>
        public clsCNAB_Sispag_Finalidade_TED CNAB_Sispag_Finalidade_TED
        {
            get
            {
                // Same lazy load for the TED purpose, keyed by myCnsfp_ID.
                if (myCNAB_Sispag_Finalidade_TED == null && !(myCnsfp_ID.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCNAB_Sispag_Finalidade_TED = new clsCNAB_Sispag_Finalidade_TED(mySessao, myConexao);
                        myCNAB_Sispag_Finalidade_TED.ID = myCnsfp_ID;
                        myCNAB_Sispag_Finalidade_TED.Carregar();
                    }
                    else
                    {
                        myCNAB_Sispag_Finalidade_TED = new clsCNAB_Sispag_Finalidade_TED(mySessao, myConexao.String_Conexao);
                        myCNAB_Sispag_Finalidade_TED.ID = myCnsfp_ID;
                        myCNAB_Sispag_Finalidade_TED.Carregar();
                        myCNAB_Sispag_Finalidade_TED.Conexao.Fechar();
                    }
                }
                return myCNAB_Sispag_Finalidade_TED;
            }

            // Keeps myCnsfp_ID in step with the assigned object. Null empties the key.
            set 
            { 
                myCNAB_Sispag_Finalidade_TED = value;
                if (value != null)
                    myCnsfp_ID = myCNAB_Sispag_Finalidade_TED.ID;
                else
                    myCnsfp_ID = string.Empty;
            }
        }
        /// <summary>
        /// Armazena o campo de referência da Forma de Pagamento
        /// </summary>
        private string myCnsdc_ID = string.Empty;
        /// <summary>
        /// Armazena um objeto da classe clsCNAB_Sispag_Forma_Pagamento
        /// </summary>
        private clsCNAB_Sispag_Forma_Pagamento myCNAB_Sispag_Forma_Pagamento = null;
        /// <summary>
        /// Referência da chave na tabela Forma de Pagamento
        /// </summary>
        public clsCNAB_Sispag_Forma_Pagamento CNAB_Sispag_Forma_Pagamento
        {
            get 
            {
                // Same lazy load for the payment form, keyed by myCnsdc_ID.
                if (myCNAB_Sispag_Forma_Pagamento == null && !(myCnsdc_ID.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCNAB_Sispag_Forma_Pagamento = new clsCNAB_Sispag_Forma_Pagamento(mySessao, myConexao);
                        myCNAB_Sispag_Forma_Pagamento.ID = myCnsdc_ID;
                        myCNAB_Sispag_Forma_Pagamento.Carregar();
                    }
                    else
                    {
                        myCNAB_Sispag_Forma_Pagamento = new clsCNAB_Sispag_Forma_Pagamento(mySessao, myConexao.String_Conexao);
                        myCNAB_Sispag_Forma_Pagamento.ID = myCnsdc_ID;
                        myCNAB_Sispag_Forma_Pagamento.Carregar();
                        myCNAB_Sispag_Forma_Pagamento.Conexao.Fechar();
                    }
                }
                return myCNAB_Sispag_Forma_Pagamento;
            }

            // Keeps myCnsdc_ID in step with the assigned object. Null empties the key.
            set 
            { 
                myCNAB_Sispag_Forma_Pagamento = value;
                if (value != null)
                    myCnsdc_ID = myCNAB_Sispag_Forma_Pagamento.ID;
                else
                    myCnsdc_ID = string.Empty;
            }
        }
        /// <summary>
        /// Armazena o campo de referência do Tipo de Pagamento
        /// </summary>
        private string myCnted_ID = string.Empty;
        /// <summary>
        /// Armazena um objeto da classe clsCNAB_Sispag_Tipo_Pagamento
        /// </summary>
        private clsCNAB_Sispag_Tipo_Pagamento myCNAB_Sispag_Tipo_Pagamento = null;
        /// <summary>
        /// Referência da chave na tabela Tipo de Pagamento
        /// </summary>
        public clsCNAB_Sispag_Tipo_Pagamento CNAB_Sispag_Tipo_Pagamento
        {
            get 
            {
                // Same lazy load for the payment type, keyed by myCnted_ID.
                if (myCNAB_Sispag_Tipo_Pagamento == null && !(myCnted_ID.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCNAB_Sispag_Tipo_Pagamento = new clsCNAB_Sispag_Tipo_Pagamento(mySessao, myConexao);
                        myCNAB_Sispag_Tipo_Pagamento.ID = myCnted_ID;
                        myCNAB_Sispag_Tipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myCNAB_Sispag_Tipo_Pagamento = new clsCNAB_Sispag_Tipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myCNAB_Sispag_Tipo_Pagamento.ID = myCnted_ID;
                        myCNAB_Sispag_Tipo_Pagamento.Carregar();
                        myCNAB_Sispag_Tipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myCNAB_Sispag_Tipo_Pagamento;
            }

            // Keeps myCnted_ID in step with the assigned object. Null empties the key.
            set 
            { 
                myCNAB_Sispag_Tipo_Pagamento = value;
                if (value != null)
                    myCnted_ID = myCNAB_Sispag_Tipo_Pagamento.ID;
                else
                    myCnted_ID = string.Empty;
            }
        }
        /// <summary>
        /// Referência da chave de referência do Favorecido
        /// </summary>
        private string myFavorecido_Bank_Fkey = string.Empty;
        /// <summary>
        /// Armazena um objeto da classe clsBanco
        /// </summary>
        private clsBanco myBanco = null;
        /// <summary>
        /// Chave do Banco do Favorecido
        /// </summary>
        public clsBanco Banco_Favorecido
        {
            get
            {
                // Loads the payee's bank on first read when myFavorecido_Bank_Fkey is not blank.
                // It shares an open connection or uses a short-lived one of its own.
                if (myBanco == null && !(myFavorecido_Bank_Fkey.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco = new clsBanco(mySessao, myConexao);
                        myBanco.ID = myFavorecido_Bank_Fkey;
                        myBanco.Carregar();
                    }
                    else
                    {
                        myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco.ID = myFavorecido_Bank_Fkey;
                        myBanco.Carregar();
                        myBanco.Conexao.Fechar();
                    }
                }
                return myBanco;
            }

            // The bank key is copied from value.ID when assigned. Null empties it, so no load is
            // attempted.
            set 
            { 
                myBanco = value;
                if (value != null)
                    myFavorecido_Bank_Fkey = myBanco.ID;
                else
                    myFavorecido_Bank_Fkey = string.Empty;
            }
        }
        /// <summary>
        /// Agencia do Favorecido
        /// </summary>
        public string Favorecido_Agencia { get; set; } = string.Empty;
        /// <summary>
        /// Conta sem DAC do Favorecido
        /// </summary>
        public string Favorecido_Conta_Sem_Dac { get; set; } = string.Empty;
        /// <summary>
        /// Data de pagamento agendada
        /// </summary>
        public DateTime Pagamento_Agendado { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Conta com Dac do Favorecido
        /// </summary>
        public string Favorecido_Conta_Dac { get; set; } = string.Empty;
        /// <summary>
        /// Codigo de barras do Titulo a Pagar
        /// </summary>
        public string Codigo_Barra { get; set; } = string.Empty;
        /// <summary>
        /// Valor de desconto
        /// </summary>
        public double Valor_Desconto { get; set; } = 0;
        /// <summary>
        /// Valor de acrescimo
        /// </summary>
        public double Valor_Acrescimo { get; set; } = 0;
        #endregion

        #region Construtores

        /// <summary>
        /// Constructor padrão que recebe uma sessão.
        /// </summary>
        /// <param name="objSessao">Sessão para utilizar a conexão com o banco de dados.</param>
        public clsTitulo_Pagar_Sispag(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Constructor padrão que recebe uma sessão e uma string de conexão.
        /// </summary>
        /// <param name="objSessao">Sessão atual da tela.</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados.</param>
        public clsTitulo_Pagar_Sispag(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Constructor padrão que recebe uma sessão e uma conexão com o banco.
        /// </summary>
        /// <param name="objSessao">Sessão atual da tela.</param>
        /// <param name="objConexao">Conexão com o banco de dados.</param>
        public clsTitulo_Pagar_Sispag(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion
    }
}
