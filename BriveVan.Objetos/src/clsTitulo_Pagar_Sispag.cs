using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using System.Diagnostics;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Bank payment order details for a payable bill: payment purpose codes, payment form and type,
    /// beneficiary bank and account, schedule date, barcode and amounts. Each reference loads
    /// lazily from its stored key.
    /// </summary>
    public class clsTitulo_Pagar_Sispag : ClasseBase
    {
        #region Variaveis

        #region Tabela: Atmos_Pagar_Sispag (spag)
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { this.myID = value; }
        }
        // Modo de pagamento da ordem bancária
        // Principal, retorna a Finalidade TED ou DOC, caso a forma de pagamento for crédito em conta, por exemplo, retorna a Tabela Atmos_CNAB_Sispag_TED_Tags_Finalidade
        // Família 45, Posição (132-133)
        // CodigoFinalidadeDOC SP2G 01.8
        public clsCNAB_Sispag_Finalidade_DOC CNAB_Sispag_Finalidade_DOC
        {
            get
            {
                // A blank key means no purpose is set and the getter returns null without
                // querying.
                if (this.myCNAB_Sispag_Finalidade_DOC == null && !myCnstp_ID.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myCNAB_Sispag_Finalidade_DOC = new clsCNAB_Sispag_Finalidade_DOC(mySessao, this.myConexao);
                        this.myCNAB_Sispag_Finalidade_DOC.ID = myCnstp_ID;
                        this.myCNAB_Sispag_Finalidade_DOC.Carregar();
                    }
                    else
                    {
                        this.myCNAB_Sispag_Finalidade_DOC = new clsCNAB_Sispag_Finalidade_DOC(mySessao, this.myConexao.String_Conexao);
                        this.myCNAB_Sispag_Finalidade_DOC.ID = myCnstp_ID;
                        this.myCNAB_Sispag_Finalidade_DOC.Carregar();
                        this.myCNAB_Sispag_Finalidade_DOC.Conexao.Fechar();
                    }
                }
                return this.myCNAB_Sispag_Finalidade_DOC;
            }
            set
            {
                myCNAB_Sispag_Finalidade_DOC = value;
                // Null clears the key to an empty string, so the getter stops trying to load.
                if (value != null) myCnstp_ID = myCNAB_Sispag_Finalidade_DOC.ID; else myCnstp_ID = string.Empty;
            }
        }
        private string myCnstp_ID = string.Empty;
        private clsCNAB_Sispag_Finalidade_DOC myCNAB_Sispag_Finalidade_DOC = null;
        // Refinamento da TED, tem-se que a TED abrange também os chamados DOC C e Crédito em conta as TED especiais
        // Família 45, Posição (134-135)
        // CodigoFinalidadeTED SP2G 01.9
        public clsCNAB_Sispag_Finalidade_TED CNAB_Sispag_Finalidade_TED
        {
            get
            {
                if (this.myCNAB_Sispag_Finalidade_TED == null && !myCnsfp_ID.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myCNAB_Sispag_Finalidade_TED = new clsCNAB_Sispag_Finalidade_TED(mySessao, this.myConexao);
                        this.myCNAB_Sispag_Finalidade_TED.ID = myCnsfp_ID;
                        this.myCNAB_Sispag_Finalidade_TED.Carregar();
                    }
                    else
                    {
                        this.myCNAB_Sispag_Finalidade_TED = new clsCNAB_Sispag_Finalidade_TED(mySessao, this.myConexao.String_Conexao);
                        this.myCNAB_Sispag_Finalidade_TED.ID = myCnsfp_ID;
                        this.myCNAB_Sispag_Finalidade_TED.Carregar();
                        this.myCNAB_Sispag_Finalidade_TED.Conexao.Fechar();
                    }
                }
                return this.myCNAB_Sispag_Finalidade_TED;
            }
            set
            {
                myCNAB_Sispag_Finalidade_TED = value;
                // Same rule as the DOC purpose: null clears the key.
                if (value != null) myCnsfp_ID = myCNAB_Sispag_Finalidade_TED.ID; else myCnsfp_ID = string.Empty;
            }
        }
        private string myCnsfp_ID = string.Empty;
        private clsCNAB_Sispag_Finalidade_TED myCNAB_Sispag_Finalidade_TED = null;

        // Complementa a do Modo de pagamento da ordem bancária
        // Família 45, Posição (186-187)
        // SP2G 01.11
        public clsCNAB_Sispag_Forma_Pagamento CNAB_Sispag_Forma_Pagamento
        {
            get
            {
                // Loads on first read only; later key changes go through the setter, which
                // replaces both the object and the key.
                if (myCNAB_Sispag_Forma_Pagamento == null && !myCnsdc_ID.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            set
            {
                myCNAB_Sispag_Forma_Pagamento = value;
                if (value != null) myCnsdc_ID = myCNAB_Sispag_Forma_Pagamento.ID; else myCnsdc_ID = string.Empty;
            }
        }
        private string myCnsdc_ID = string.Empty;
        private clsCNAB_Sispag_Forma_Pagamento myCNAB_Sispag_Forma_Pagamento = null;

        // Complementa a do Modo de pagamento da ordem bancária
        // Família 45, Posição (100-101)
        // SP2G 01.7
        public clsCNAB_Sispag_Tipo_Pagamento CNAB_Sispag_Tipo_Pagamento
        {
            get
            {
                if (myCNAB_Sispag_Tipo_Pagamento == null && !myCnted_ID.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            set
            {
                myCNAB_Sispag_Tipo_Pagamento = value;
                if (value != null) myCnted_ID = myCNAB_Sispag_Tipo_Pagamento.ID; else myCnted_ID = string.Empty;
            }
        }
        private string myCnted_ID = string.Empty;
        private clsCNAB_Sispag_Tipo_Pagamento myCNAB_Sispag_Tipo_Pagamento = null;
        // SP2F 00.3
        public clsBanco Banco_Favorecido
        {
            get
            {
                // With a closed connection the bank is loaded on its own connection, which is
                // closed right after, so this object's connection stays closed.
                if (this.myBanco == null && !myFavorecido_Bank_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myBanco = new clsBanco(mySessao, this.myConexao);
                        this.myBanco.ID = myFavorecido_Bank_Fkey;
                        this.myBanco.Carregar();
                    }
                    else
                    {
                        this.myBanco = new clsBanco(mySessao, this.myConexao.String_Conexao);
                        this.myBanco.ID = myFavorecido_Bank_Fkey;
                        this.myBanco.Carregar();
                        this.myBanco.Conexao.Fechar();
                    }
                }
                return this.myBanco;
            }
            set
            {
                myBanco = value;
                if (value != null) myFavorecido_Bank_Fkey = myBanco.ID; else myFavorecido_Bank_Fkey = string.Empty;
            }
        }
        private string myFavorecido_Bank_Fkey = string.Empty;
        private clsBanco myBanco = null;
        // SP2F 00.4
        public string Favorecido_Agencia { get; set; } = string.Empty;
        // SP2F 00.5
        public string Favorecido_Conta_Sem_Dac { get; set; } = string.Empty;
        // SP2F 00.6
        public DateTime Pagamento_Agendado { get; set; } = DateTime.MinValue;
        // SP2F 00.7
        public string Favorecido_Conta_Dac { get; set; } = string.Empty;
        // SP2F 00.8
        public string Codigo_Barra { get; set; } = string.Empty;


        // SP2F 00.18
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myValor_Desconto = 0;
        public decimal Valor_Desconto { get => myValor_Desconto; set => myValor_Desconto = value; }

        // SP2F 00.19
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myValor_Acrescimo = 0;
        public decimal Valor_Acrescimo { get => myValor_Acrescimo; set => myValor_Acrescimo = value; }

        #endregion

        #endregion

        #region Construtores
        /// <summary>
        /// Através deste construtor a classe fará a abertura e fechamento da conexão sob demanda, conexão está alocada no pool de conexões
        /// </summary>
        /// <param name="objSessao">Sessão do usuário ou serviço que está utilizando o objeto</param>
        public clsTitulo_Pagar_Sispag(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// Através deste construtor a classe não abre a conexão, até ser solicitada para execução de algum método, a conexão assume como fechamento automático
        /// </summary>
        /// <param name="objSessao">Sessão do usuário ou serviço que está utilizando o objeto</param>
        /// <param name="sString_Conexao">String de conexão, caso esteja vazio será utilizado a string do objeto de sessão</param>
        public clsTitulo_Pagar_Sispag(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Através deste construtor a classe solicita a classe CALTARIX.ConexaoSqlClient a referência de conexão
        /// </summary>
        /// <param name="objSessao">Sessão do usuário ou serviço que está utilizando o objeto</param>
        /// <param name="objConexao">Classe de conexão</param>
        public clsTitulo_Pagar_Sispag(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
    }
}
