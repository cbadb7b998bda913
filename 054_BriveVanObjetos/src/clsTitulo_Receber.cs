/*
 * Keeps one receivable record in memory and moves it to and from SQL Server through stored
 * procedures on the connection held in myConexao. Each related record is stored as a key plus a
 * cached object, and each object getter builds and loads that object from the key on first read.
 * Carregar fills every field from the first returned row, clears the cached objects, and then
 * reads the renegotiation links. Salvar inserts or updates the record inside a transaction and, on
 * insert, also generates the emission movement. Movimentar posts a later receivable movement,
 * optionally paired with a bank movement, in one transaction.
 */
using EVRANO;
using static EVRANO.ConexaoSqlClient;
using EVRANO.Funcoes;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.Bancario;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace BriveVan.Objetos
{
    /// <summary>
    /// An instance whose ID is blank counts as new. Salvar inserts it and takes the generated key,
    /// and from then on Salvar updates that row and Movimentar accepts it.
    /// </summary>
    public class clsTitulo_Receber : ClasseBase /* v 1.0.0 */
    {
        #region Propriedades

        /// <summary>
        /// A blank ID decides three things: Salvar picks the insert procedure, Carregar throws
        /// CampoNaoPreenchido_Exception, and Movimentar throws the same error.
        /// </summary>
        public String ID { get; set; } = String.Empty;
        public String Descricao { get; set; } = String.Empty;
        public String Documento { get; set; } = String.Empty;
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Vencimento_Original, Valor_Liquido, Valor_Acrescimos, Valor_Descontos, Valor_Quitado,
        /// Data_Quitacao and Data_Registro have private setters. Only _Carregar_Campos fills them,
        /// and Salvar sends none of them.
        /// </summary>
        public DateTime Vencimento_Original { get; private set; } = DateTime.MinValue;
        public DateTime Vencimento_Atual { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Valor_Emissao is not a procedure parameter in Salvar. It is checked to be above zero on
        /// insert and then used as the Valor of the emission movement created in the same
        /// transaction.
        /// </summary>
        public double Valor_Emissao { get; set; } = 0;
        public double Valor_Liquido { get; private set; } = 0;
        public double Valor_Acrescimos { get; private set; } = 0;
        public double Valor_Descontos { get; private set; } = 0;
        public double Valor_Quitado { get; private set; } = 0;
        /// <summary>
        /// Left at DateTime.MinValue when the loaded tore_paid_date column is blank, so MinValue
        /// here means no settlement date was read.
        /// </summary>
        public DateTime Data_Quitacao { get; private set; } = DateTime.MinValue;
        public Int32 Numero_Parcela { get; set; } = 0;
        public String Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// Salvar sends no parameter for this date. It changes in the database only through code
        /// outside this class, and loading sets it only when the column is non-blank.
        /// </summary>
        public DateTime Data_Exportacao_Registro { get; set; } = DateTime.MinValue;
        public DateTime Data_Entrada_Carteira { get; set; } = DateTime.MinValue;
        public Boolean Auditado { get; set; } = false;
        public String Nosso_Numero { get; set; } = String.Empty;
        public DateTime Data_Registro { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Set by _Carregar_Desdobramentos to an instance that holds only the origin ID, or to null
        /// when the title has no renegotiation origin.
        /// </summary>
        private clsTitulo_Receber myTitulo_Receber_Origem_Renegociacao = null;
        public clsTitulo_Receber Titulo_Receber_Origem_Renegociacao
        {
            get
            {
                // The origin is loaded on first read through its own Carregar. That call runs that
                // title's _Carregar_Desdobramentos in turn, so the chain of origins is fetched one
                // level per access.
                if (myTitulo_Receber_Origem_Renegociacao != null && !myTitulo_Receber_Origem_Renegociacao.Carregado) myTitulo_Receber_Origem_Renegociacao.Carregar();

                return myTitulo_Receber_Origem_Renegociacao;
            }
        }

        /// <summary>
        /// Replaced by a new list on every load. Its entries carry only an ID and are never loaded
        /// here, so a caller needs Carregar on each one before reading other fields.
        /// </summary>
        private List<clsTitulo_Receber> myTitulos_Receber_Destino_Renegociacao = new List<clsTitulo_Receber>();
        public List<clsTitulo_Receber> Titulos_Receber_Destino_Renegociacao
        {
            get
            {
                return myTitulos_Receber_Destino_Renegociacao;
            }
        }

        /// <summary>
        /// _Carregar_Campos assigns this only when tore_boleto_bacc_fkey is non-blank, so a blank
        /// column keeps whatever value was there before. Salvar does not send it.
        /// </summary>
        private String myTore_Boleto_Bacc_Fkey = string.Empty;
        public String Tore_Boleto_Bacc_Fkey
        {
            get => myTore_Boleto_Bacc_Fkey;
            set => myTore_Boleto_Bacc_Fkey = value;
        }


        private String myCodigo_Barras = String.Empty;
        private String myIPTE = String.Empty;
        private String myCarteira_Boleto = String.Empty;
        private String myMensagem_Corpo_Boleto = String.Empty;
        private String myMensagem_Mora = String.Empty;
        private String myMensagem_Multa = String.Empty;

        /// <summary>
        /// Each related record has a key field read from the row and a cached object. The matching
        /// _ID getter returns the key, and the object getter builds the object from the key only
        /// while the cache is null.
        /// </summary>
        private String myTore_cust_fkey = string.Empty;
        public String Cliente_ID
        {
            get => myTore_cust_fkey;
        }

        private clsCliente myCliente = null;
        public clsCliente Cliente
        {
            get
            {
                // With an open connection, the related object is created on myConexao and shares
                // it. Otherwise it gets its own connection from the connection string, loads, and
                // then that connection is closed.
                if (myCliente == null && myTore_cust_fkey != null)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myTore_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myTore_cust_fkey;
                        myCliente.Carregar();
                        // After this the cached object keeps a closed connection of its own, so
                        // code that later saves through it depends on how that class reopens
                        // connections.
                        myCliente.Conexao.Fechar();
                    }
                }

                return myCliente;
            }
            set
            {
                myCliente = value;

                // Assigning an object updates the key Salvar sends. Assigning null clears the key
                // to empty, which turns the related parameter into DBNull or makes Salvar reject
                // the record. The setter does not load the object.
                if (value != null) myTore_cust_fkey = myCliente.ID;
                else myTore_cust_fkey = string.Empty;
            }
        }

        private String myTore_fiou_fkey = string.Empty;
        public String Nota_Fiscal_Propria_ID
        {
            get => myTore_fiou_fkey;
        }

        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // This relation is looked up through Pkey rather than ID. Salvar sends its key as
                // DBNull when it is empty.
                if (myNota_Fiscal_Propria == null && myTore_fiou_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myTore_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myTore_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;

                if (value != null) myTore_fiou_fkey = myNota_Fiscal_Propria.Pkey;
                else myTore_fiou_fkey = string.Empty;
            }
        }

        private String myTore_regi_empl_fkey = string.Empty;
        public String Criado_Por_Funcionario_ID
        {
            get => myTore_regi_empl_fkey;
        }

        private clsFuncionario myCriado_Por_Funcionario = null;
        public clsFuncionario Criado_Por_Funcionario
        {
            get
            {
                // There is no setter, so this key comes only from a load. Salvar always writes the
                // current user's employee ID instead of this value.
                if (myCriado_Por_Funcionario == null && myTore_regi_empl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCriado_Por_Funcionario = new clsFuncionario(mySessao, myConexao);
                        myCriado_Por_Funcionario.ID = myTore_regi_empl_fkey;
                        myCriado_Por_Funcionario.Carregar();
                    }
                    else
                    {
                        myCriado_Por_Funcionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myCriado_Por_Funcionario.ID = myTore_regi_empl_fkey;
                        myCriado_Por_Funcionario.Carregar();
                        myCriado_Por_Funcionario.Conexao.Fechar();
                    }
                }

                return myCriado_Por_Funcionario;
            }
        }

        private String myTore_mofi_fkey = string.Empty;
        public String Tipo_Movimento_Financeiro_Emissao_ID
        {
            get => myTore_mofi_fkey;
        }

        private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro_Emissao = null;
        public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro_Emissao
        {
            get
            {
                // Salvar requires the cached object here, not just the key, and reads its ID both
                // for @tore_mofi_fkey and for the emission movement.
                if (myTipo_Movimento_Financeiro_Emissao == null && myTore_mofi_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
                        myTipo_Movimento_Financeiro_Emissao.ID = myTore_mofi_fkey;
                        myTipo_Movimento_Financeiro_Emissao.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Financeiro_Emissao.ID = myTore_mofi_fkey;
                        myTipo_Movimento_Financeiro_Emissao.Carregar();
                        myTipo_Movimento_Financeiro_Emissao.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento_Financeiro_Emissao;
            }
            set
            {
                myTipo_Movimento_Financeiro_Emissao = value;

                if (value != null) myTore_mofi_fkey = myTipo_Movimento_Financeiro_Emissao.ID;
                else myTore_mofi_fkey = string.Empty;
            }
        }

        private String myTore_bank_fkey = string.Empty;
        public String Banco_Portador_ID
        {
            get => myTore_bank_fkey;
        }

        private clsBanco myBanco_Portador = null;
        public clsBanco Banco_Portador
        {
            get
            {
                // An empty key is sent by Salvar as DBNull for @tore_bank_fkey. A non-empty key is
                // sent as stored, whether or not the object was ever read.
                if (myBanco_Portador == null && myTore_bank_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco_Portador = new clsBanco(mySessao, myConexao);
                        myBanco_Portador.ID = myTore_bank_fkey;
                        myBanco_Portador.Carregar();
                    }
                    else
                    {
                        myBanco_Portador = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco_Portador.ID = myTore_bank_fkey;
                        myBanco_Portador.Carregar();
                        myBanco_Portador.Conexao.Fechar();
                    }
                }

                return myBanco_Portador;
            }
            set
            {
                myBanco_Portador = value;

                if (value != null) myTore_bank_fkey = myBanco_Portador.ID;
                else myTore_bank_fkey = string.Empty;
            }
        }

        private String myTore_cafl_fkey = string.Empty;
        public String Conta_Fluxo_Caixa_ID
        {
            get => myTore_cafl_fkey;
        }

        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                // Like the other optional links, this key reaches @tore_cafl_fkey as stored, or as
                // DBNull when empty.
                if (myConta_Fluxo_Caixa == null && myTore_cafl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = myTore_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = myTore_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }

                return myConta_Fluxo_Caixa;
            }
            set
            {
                myConta_Fluxo_Caixa = value;

                if (value != null) myTore_cafl_fkey = myConta_Fluxo_Caixa.ID;
                else myTore_cafl_fkey = string.Empty;
            }
        }

        private String myTore_acpo_fkey = string.Empty;
        public String Carteira_ID
        {
            get => myTore_acpo_fkey;
        }

        private clsCarteira_Titulo myCarteira = null;
        public clsCarteira_Titulo Carteira
        {
            get
            {
                // The portfolio key is sent as @tore_acpo_fkey, or as DBNull when empty.
                if (myCarteira == null && myTore_acpo_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCarteira = new clsCarteira_Titulo(mySessao, myConexao);
                        myCarteira.ID = myTore_acpo_fkey;
                        myCarteira.Carregar();
                    }
                    else
                    {
                        myCarteira = new clsCarteira_Titulo(mySessao, myConexao.String_Conexao);
                        myCarteira.ID = myTore_acpo_fkey;
                        myCarteira.Carregar();
                        myCarteira.Conexao.Fechar();
                    }
                }

                return myCarteira;
            }
            set
            {
                myCarteira = value;

                if (value != null) myTore_acpo_fkey = myCarteira.ID;
                else myTore_acpo_fkey = string.Empty;
            }
        }

        private String myTore_acpa_fkey = string.Empty;
        public String Tipo_Pagamento_ID
        {
            get => myTore_acpa_fkey;
        }

        private clsTipo_Pagamento myTipo_Pagamento = null;
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // The payment type key is sent as @tore_acpa_fkey, or as DBNull when empty.
                // Movimentar takes its payment type as a parameter instead of using this one.
                if (myTipo_Pagamento == null && myTore_acpa_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myTore_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myTore_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }

                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;

                if (value != null) myTore_acpa_fkey = myTipo_Pagamento.ID;
                else myTore_acpa_fkey = string.Empty;
            }
        }

        private String myTore_baixa_bank_fkey = string.Empty;
        public String Banco_de_Baixa_ID
        {
            get => myTore_baixa_bank_fkey;
        }

        private clsBanco myBanco_de_Baixa = null;
        public clsBanco Banco_de_Baixa
        {
            get
            {
                // This is a second bank link with its own key, sent as @tore_baixa_bank_fkey, and
                // kept apart from Banco_Portador.
                if (myBanco_de_Baixa == null && myTore_baixa_bank_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco_de_Baixa = new clsBanco(mySessao, myConexao);
                        myBanco_de_Baixa.ID = myTore_baixa_bank_fkey;
                        myBanco_de_Baixa.Carregar();
                    }
                    else
                    {
                        myBanco_de_Baixa = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco_de_Baixa.ID = myTore_baixa_bank_fkey;
                        myBanco_de_Baixa.Carregar();
                        myBanco_de_Baixa.Conexao.Fechar();
                    }
                }

                return myBanco_de_Baixa;
            }
            set
            {
                myBanco_de_Baixa = value;

                if (value != null) myTore_baixa_bank_fkey = myBanco_de_Baixa.ID;
                else myTore_baixa_bank_fkey = string.Empty;
            }
        }

        /// <summary>
        /// This key is held as a Guid, with Guid.Empty meaning no link. It is sent to the procedure
        /// as UniqueIdentifier and turned into a string only to load the object.
        /// </summary>
        private Guid myTore_acer_fkey = Guid.Empty;
        private clsAcerto_Financeiro myAcerto_Financeiro = null;
        public clsAcerto_Financeiro Acerto_Financeiro
        {
            get
            {
                if (myAcerto_Financeiro == null && myTore_acer_fkey != Guid.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao);
                        myAcerto_Financeiro.ID = myTore_acer_fkey.ToString();
                        myAcerto_Financeiro.Carregar();
                    }
                    else
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao.String_Conexao);
                        myAcerto_Financeiro.ID = myTore_acer_fkey.ToString();
                        myAcerto_Financeiro.Carregar();
                        myAcerto_Financeiro.Conexao.Fechar();
                    }
                }

                return myAcerto_Financeiro;
            }
            set
            {
                myAcerto_Financeiro = value;

                // Guid.Parse throws FormatException if the assigned object's ID is not Guid text,
                // and the key stays unchanged when that happens.
                if (value != null) myTore_acer_fkey = Guid.Parse(myAcerto_Financeiro.ID.ToString());
                else myTore_acer_fkey = Guid.Empty;
            }
        }

        private String myTore_site = string.Empty;
        public String Filial_ID
        {
            get => myTore_site;
        }

        private clsFilial myFilial = null;
        public clsFilial Filial
        {
            get
            {
                // Salvar requires the cached Filial object and sends its ID as @tore_site, so a
                // record loaded by Carregar must have Filial read or assigned before it can be
                // saved.
                if (myFilial == null && myTore_site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myTore_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myTore_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            set
            {
                myFilial = value;

                if (value != null) myTore_site = myFilial.ID;
                else myTore_site = string.Empty;
            }
        }

        private String myTore_oser_fkey = string.Empty;
        public String Ordem_Servico_ID
        {
            get => myTore_oser_fkey;
        }

        private clsOrdem_Servico myOrdem_Servico = null;
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                // The key is tested with IsNullOrWhiteSpace, so a key made only of blanks does not
                // start a load.
                if (myOrdem_Servico == null
                    && !myTore_oser_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico.Pkey = myTore_oser_fkey;
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico.Pkey = myTore_oser_fkey;
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico;
            }
            set
            {
                myOrdem_Servico = value;

                if (value != null) myTore_oser_fkey = myOrdem_Servico.Pkey;
                else myTore_oser_fkey = string.Empty;
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// The constructors only pass the session, and either nothing, a connection string, or an
        /// existing connection, on to ClasseBase.
        /// </summary>
        public clsTitulo_Receber(clsSessao objSessao) : base(objSessao) { }
        public clsTitulo_Receber(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTitulo_Receber(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        public void Salvar()
        {
            // Saves with no bank import link, so an emission movement created on insert has a null
            // Movimento_Bancario_Importacao.
            Salvar(null);
        }

        public void Salvar(clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            // These checks read the cached objects, not the keys. After Carregar those caches are
            // null, so Filial, Cliente and Tipo_Movimento_Financeiro_Emissao must be read or
            // assigned first, or Salvar throws.
            if (myFilial == null) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial"));
            if (myCliente == null) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente/Sacado"));
            if (myTipo_Movimento_Financeiro_Emissao == null) throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro_Emissao"));
            if (String.IsNullOrWhiteSpace(Descricao)) throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("Descricao"));
            if (String.IsNullOrWhiteSpace(Documento)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Documento"));
            if (Data_Emissao == DateTime.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Emissao"));
            if (Vencimento_Atual == DateTime.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Vencimento_Atual"));

            Stored_Procedure mySP;

            // A blank ID picks the insert procedure, and only an insert requires Valor_Emissao
            // above zero. For example, an update with Valor_Emissao 0 still goes through.
            if (String.IsNullOrWhiteSpace(ID))
            {
                if (Valor_Emissao <= 0) throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception("Valor_Emissao"));
                mySP = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Inserir");
                // The new key comes back in this 15-character Char return parameter and is read
                // after execution as Retorno_Valor.
                mySP.Adicionar_Parametro_Retorno("@tore_pkey", SqlDbType.Char, 15);
            }
            else
            {
                mySP = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Atualizar");
                mySP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, this.ID, false);
            }

            // The server's database name is shortened to 5 characters by Resumir_Texto and sent as
            // @nome_bco_dados_resumido.
            String sNomeBco = Resumir_Texto(myConexao.Pegar_Nome_Banco_Dados_Servidor(), 5);

            mySP.Adicionar_Parametro("@nome_bco_dados_resumido", SqlDbType.VarChar, sNomeBco, false);
            mySP.Adicionar_Parametro("@tore_site", SqlDbType.Char, myFilial.ID, false);
            mySP.Adicionar_Parametro("@tore_desc", SqlDbType.VarChar, this.Descricao, false);
            mySP.Adicionar_Parametro("@tore_docu_numb", SqlDbType.VarChar, this.Documento, false);
            mySP.Adicionar_Parametro("@tore_cust_fkey", SqlDbType.Char, myCliente.ID, false);
            mySP.Adicionar_Parametro("@Data_Emissao", SqlDbType.DateTime, Data_Emissao, false);
            mySP.Adicionar_Parametro("@Data_Vencimento", SqlDbType.DateTime, Vencimento_Atual, false);
            mySP.Adicionar_Parametro("@tore_sequ", SqlDbType.Int, Numero_Parcela, false);

            // Optional links are sent from their stored keys, as DBNull when the key is empty.
            if (!String.IsNullOrEmpty(myTore_fiou_fkey)) mySP.Adicionar_Parametro("@tore_fiou_fkey", SqlDbType.Char, myTore_fiou_fkey, false);
            else mySP.Adicionar_Parametro("@tore_fiou_fkey", SqlDbType.Char, DBNull.Value, false);

            // The creator is always the logged-in user's employee. If myUsuario.Funcionario is
            // null, this line throws before any transaction starts.
            mySP.Adicionar_Parametro("@tore_regi_empl_fkey", SqlDbType.Char, myUsuario.Funcionario.ID, false);
            mySP.Adicionar_Parametro("@tore_memo", SqlDbType.VarChar, this.Observacoes, false);
            mySP.Adicionar_Parametro("@tore_mofi_fkey", SqlDbType.Char, myTipo_Movimento_Financeiro_Emissao.ID, false);

            if (!String.IsNullOrEmpty(myTore_bank_fkey)) mySP.Adicionar_Parametro("@tore_bank_fkey", SqlDbType.Char, myTore_bank_fkey, false);
            else mySP.Adicionar_Parametro("@tore_bank_fkey", SqlDbType.Char, DBNull.Value, false);

            if (!String.IsNullOrEmpty(myTore_cafl_fkey)) mySP.Adicionar_Parametro("@tore_cafl_fkey", SqlDbType.Char, myTore_cafl_fkey, false);
            else mySP.Adicionar_Parametro("@tore_cafl_fkey", SqlDbType.Char, DBNull.Value, false);

            if (!String.IsNullOrEmpty(myTore_acpo_fkey)) mySP.Adicionar_Parametro("@tore_acpo_fkey", SqlDbType.Char, myTore_acpo_fkey, false);
            else mySP.Adicionar_Parametro("@tore_acpo_fkey", SqlDbType.Char, DBNull.Value, false);

            if (!String.IsNullOrEmpty(myTore_acpa_fkey)) mySP.Adicionar_Parametro("@tore_acpa_fkey", SqlDbType.Char, myTore_acpa_fkey, false);
            else mySP.Adicionar_Parametro("@tore_acpa_fkey", SqlDbType.Char, DBNull.Value, false);

            // Dates use DateTime.MinValue as the empty marker, the same way keys use the empty
            // string, and an empty marker is sent as DBNull.
            if (Data_Entrada_Carteira != DateTime.MinValue) mySP.Adicionar_Parametro("@tore_data_carteira", SqlDbType.DateTime, Data_Entrada_Carteira, false);
            else mySP.Adicionar_Parametro("@tore_data_carteira", SqlDbType.DateTime, DBNull.Value, false);

            if (!String.IsNullOrEmpty(myTore_baixa_bank_fkey)) mySP.Adicionar_Parametro("@tore_baixa_bank_fkey", SqlDbType.Char, myTore_baixa_bank_fkey, false);
            else mySP.Adicionar_Parametro("@tore_baixa_bank_fkey", SqlDbType.Char, DBNull.Value, false);

            mySP.Adicionar_Parametro("@tore_auditado", SqlDbType.Bit, Auditado, false);

            // The settlement key is sent as a Guid. Guid.Empty is sent as DBNull.
            if (myTore_acer_fkey != Guid.Empty) mySP.Adicionar_Parametro("@tore_acer_fkey", SqlDbType.UniqueIdentifier, myTore_acer_fkey, false);
            else mySP.Adicionar_Parametro("@tore_acer_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            // The ID and loaded flag are saved before the transaction so the catch can restore
            // them. A failed insert then leaves the object still new and able to retry as an
            // insert.
            String sID_Anterior = ID;
            Boolean bCarregado_Anterior = myCarregado;

            try
            {
                // Transacao_Begin is inside the try, so the catch rolls back even when a step
                // after Begin fails.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(mySP);

                // ID is still blank here only on the insert path, because this check runs before
                // ID is assigned from the return value.
                if (String.IsNullOrWhiteSpace(ID))
                {
                    // The ID and loaded flag are set before the movement is generated, since the
                    // movement receives this instance as its Titulo_Receber and may read its ID.
                    ID = mySP.Retorno_Valor.ToString();
                    myCarregado = true;

                    // Criando o movimento
                    clsTipo_Movimento_Financeiro objTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
                    // A new movement type is loaded on myConexao, inside the open transaction,
                    // instead of reusing the cached object, which may hold its own closed
                    // connection.
                    objTipo_Movimento_Financeiro.ID = this.Tipo_Movimento_Financeiro_Emissao.ID;
                    objTipo_Movimento_Financeiro.Carregar();

                    clsMovimento_Financeiro_Receber objMovimento_Financeiro_Receber = new clsMovimento_Financeiro_Receber(mySessao, myConexao);
                    objMovimento_Financeiro_Receber.Titulo_Receber = this;
                    // The movement date is the database server's current date, not Data_Emissao.
                    objMovimento_Financeiro_Receber.Data_Movimento = myConexao.Pegar_Data_Servidor();
                    objMovimento_Financeiro_Receber.Tipo_Movimento_Financeiro = objTipo_Movimento_Financeiro;
                    objMovimento_Financeiro_Receber.Valor = Valor_Emissao;
                    objMovimento_Financeiro_Receber.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                    objMovimento_Financeiro_Receber.Gerar_Movimento();
                }

                // The commit happens only after both the insert and the emission movement succeed.
                // A failure in either one rolls back both.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // After rolling back, the ID and loaded flag are restored, and the error is passed
                // through Erros.Traduzir_Erro, so callers do not receive the original exception
                // type.
                myConexao.Transacao_Rollback();
                ID = sID_Anterior;
                myCarregado = bCarregado_Anterior;
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public Boolean Carregar()
        {
            // ID is trimmed before the test, so an ID made of spaces is rejected. Reading the ID
            // assumes it is not null.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Carregar_ID");
            mySP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, this.ID, false);

            try
            {
                // Only errors from this first query are translated. Errors raised in
                // _Carregar_Campos or _Carregar_Desdobramentos reach the caller untranslated.
                myConexao.Carregar_Stored_Procedure(mySP, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, no field is touched and the method returns false, so the object
            // keeps whatever values it already had.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(mySP.Retorno_DataSet);
            }

            Boolean bRetorno = (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed after use, so _Carregar_Campos must finish reading before
            // this point, which it does because it runs first.
            mySP.Retorno_DataSet.Dispose();
            mySP = null;
            
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // The object is marked loaded before any field is read. If a conversion below throws,
            // it stays marked loaded with only some fields filled.
            myCarregado = true;

            // Only the first row of the first table is read. Any other rows are ignored.
            this.ID = dsQry.Tables[0].Rows[0]["tore_pkey"].ToString();
            myTore_site = dsQry.Tables[0].Rows[0]["tore_site"].ToString();
            // Each key assignment is paired with clearing its cached object, so the next getter
            // call loads the object for the new key instead of returning a stale one.
            myFilial = null;
            // Only description, document and customer key are trimmed. The other Char keys keep
            // whatever padding the column returns, and that padding is sent back as is by Salvar.
            this.Descricao = dsQry.Tables[0].Rows[0]["tore_desc"].ToString().Trim();
            this.Documento = dsQry.Tables[0].Rows[0]["tore_docu_numb"].ToString().Trim();
            myTore_cust_fkey = dsQry.Tables[0].Rows[0]["tore_cust_fkey"].ToString().Trim();
            myCliente = null;
            this.Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_prin_date"]);
            this.Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_prin_date"]);
            this.Vencimento_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_orig_due__date"]);
            this.Vencimento_Atual = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_due__date"]);
            this.Valor_Emissao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["tore_valu"]);
            this.Valor_Liquido = Convert.ToDouble(dsQry.Tables[0].Rows[0]["tore_valu_liqu"]);
            this.Valor_Acrescimos = Convert.ToDouble(dsQry.Tables[0].Rows[0]["tore_othe_tax__valu"]);
            this.Valor_Descontos = Convert.ToDouble(dsQry.Tables[0].Rows[0]["tore_disc_valu"]);
            this.Valor_Quitado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["tore_paid_valu"]);

            // A NULL date turns into an empty string through ToString, which is how blank is
            // detected before converting.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_paid_date"].ToString()))
            {
                this.Data_Quitacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_paid_date"]);
            }
            else
            {
                this.Data_Quitacao = DateTime.MinValue;
            }

            this.Numero_Parcela = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tore_sequ"]);
            myTore_regi_empl_fkey = dsQry.Tables[0].Rows[0]["tore_regi_empl_fkey"].ToString();
            myCriado_Por_Funcionario = null;
            this.Observacoes = dsQry.Tables[0].Rows[0]["tore_memo"].ToString();

            myTore_mofi_fkey = dsQry.Tables[0].Rows[0]["tore_mofi_fkey"].ToString();
            myTipo_Movimento_Financeiro_Emissao = null;

            myTore_bank_fkey = dsQry.Tables[0].Rows[0]["tore_bank_fkey"].ToString();
            myBanco_Portador = null;

            myTore_cafl_fkey = dsQry.Tables[0].Rows[0]["tore_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;
            myTore_acpo_fkey = dsQry.Tables[0].Rows[0]["tore_acpo_fkey"].ToString();
            myCarteira = null;
            myTore_acpa_fkey = dsQry.Tables[0].Rows[0]["tore_acpa_fkey"].ToString();
            myTipo_Pagamento = null;

            // These two dates are assigned only when present. A blank column leaves the earlier
            // value, so reloading an object reused from another record can carry an old date
            // forward.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_expo_date"].ToString())) Data_Exportacao_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_expo_date"].ToString());
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_data_carteira"].ToString())) Data_Entrada_Carteira = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_data_carteira"].ToString());

            myTore_baixa_bank_fkey = dsQry.Tables[0].Rows[0]["tore_baixa_bank_fkey"].ToString();
            myBanco_de_Baixa = null;

            Auditado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tore_auditado"]);

            // A blank column maps to Guid.Empty, which Salvar sends back as DBNull. A non-blank
            // value that is not a Guid makes Guid.Parse throw.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_acer_fkey"].ToString())) myTore_acer_fkey = Guid.Parse(dsQry.Tables[0].Rows[0]["tore_acer_fkey"].ToString());
            else myTore_acer_fkey = Guid.Empty;
            myAcerto_Financeiro = null;

            myTore_fiou_fkey = dsQry.Tables[0].Rows[0]["tore_fiou_fkey"].ToString();
            myNota_Fiscal_Propria = null;

            this.Nosso_Numero = dsQry.Tables[0].Rows[0]["tore_boleto_nosso_numero"].ToString();

            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_boleto_bacc_fkey"].ToString())) myTore_Boleto_Bacc_Fkey = dsQry.Tables[0].Rows[0]["tore_boleto_bacc_fkey"].ToString();

            myTore_oser_fkey = dsQry.Tables[0].Rows[0]["tore_oser_fkey"].ToString();
            myOrdem_Servico = null;

            // The renegotiation links are read in two more queries every time a row is loaded,
            // including each time the origin getter loads a related title.
            _Carregar_Desdobramentos();
        }

        private void _Carregar_Desdobramentos()
        {
            #region Origem de renegociação

            // The origin query looks for link rows where this title is the new one, and only the
            // first row's old title is taken.
            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Carregar_Desdobramentos_Origem");
            mySP.Adicionar_Parametro("@rere_new__tore_fkey", SqlDbType.Char, this.ID, false);
            myConexao.Carregar_Stored_Procedure(mySP, eTipo_Retorno_SP.DataSet);

            // Zero rows sets the origin to null, so a title that lost its origin between loads no
            // longer reports one.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myTitulo_Receber_Origem_Renegociacao = new clsTitulo_Receber(mySessao, myConexao);
                myTitulo_Receber_Origem_Renegociacao.ID = mySP.Retorno_DataSet.Tables[0].Rows[0]["rere_old__tore_fkey"].ToString();
            }
            else
            {
                myTitulo_Receber_Origem_Renegociacao = null;
            }

            #endregion

            #region Destinos da renegociação

            mySP = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Carregar_Desdobramentos_Destino");
            mySP.Adicionar_Parametro("@rere_old__tore_fkey", SqlDbType.Char, this.ID, false);

            myConexao.Carregar_Stored_Procedure(mySP, eTipo_Retorno_SP.DataSet);

            // A new list replaces the old one, so entries from an earlier load do not pile up.
            myTitulos_Receber_Destino_Renegociacao = new List<clsTitulo_Receber>();

            foreach (DataRow myRow in mySP.Retorno_DataSet.Tables[0].Rows)
            {
                // Destination titles share myConexao and carry only their ID. Nothing here loads
                // them.
                clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
                objTitulo.ID = myRow["rere_new__tore_fkey"].ToString();
                myTitulos_Receber_Destino_Renegociacao.Add(objTitulo);
            }

            #endregion
        }

        /// <summary>
        /// Builds a string of exactly iTamanho characters from sTexto by alternately taking
        /// character x of sTexto and character x of Texto.Inverter_String's result.
        /// </summary>
        private String Resumir_Texto(String sTexto, Int32 iTamanho)
        {
            String sTextoInvertido = Texto.Inverter_String(sTexto);
            String sNovoTexto = string.Empty;

            // Each pass adds two characters and the loop stops once the length reaches iTamanho.
            // For iTamanho 5 and a text of 3 or more characters, it stops after three passes with
            // 6 characters. Indexing the second string assumes it is at least as long as sTexto.
            for (int x = 0; x < sTexto.Length; x++)
            {
                sNovoTexto += sTexto[x].ToString();
                sNovoTexto += sTextoInvertido[x].ToString();


                if (sNovoTexto.Length >= iTamanho)
                {
                    break;

                }
            }

            // Trimming to iTamanho cuts the 6-character result above down to 5. A 2-character text
            // gives only 4 characters, and an empty text gives none, so both go on to padding.
            sNovoTexto = Texto.Pegar_Esquerda(sNovoTexto, iTamanho);

            if (sNovoTexto.Length < iTamanho)
            {
                // Short results are filled by Texto.Preencher_Zeros up to iTamanho, so the value
                // sent as @nome_bco_dados_resumido always has the requested length.
                sNovoTexto = Texto.Preencher_Zeros(sNovoTexto, iTamanho);
            }

            return sNovoTexto;


        }




        /// <summary>
        /// Posts a receivable movement with no bank account, so no bank movement is created and the
        /// payment type is null.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, Double dValor, String sObservacoes)
        {
            Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty, string.Empty, null, false, false, null);
        }

        /// <summary>
        /// Same as the short overload, but it carries a bank import link into the receivable
        /// movement.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, Double dValor, String sObservacoes, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty, string.Empty, null, false, false, objMovimento_Bancario_Importacao);
        }

        /// <summary>
        /// Creates the optional bank movement and the receivable movement in one transaction, then
        /// links the second to the first. ID must be set, so the title has to be saved or loaded
        /// first.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, Double dValor, String sObservacoes, clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato, clsHistorico_Bancario objHistorico_Bancario, String sHistorico_Extrato, String sDocumento, clsTipo_Pagamento objTipo_Pagamento, Boolean bMovimento_Compensado, Boolean bRecalcular_Saldo_Bancario, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Begin runs before the try, so a failure to begin is thrown without attempting a
            // rollback.
            myConexao.Transacao_Begin();

            try
            {
                clsMovimento_Bancario objMov = null;

                // A bank movement is created only when an account is given. Otherwise objMov stays
                // null and the receivable movement is saved with no bank link.
                if (objConta_Bancaria != null)
                {
                    objMov = new clsMovimento_Bancario(mySessao, myConexao);
                    objMov.Conta_Bancaria = objConta_Bancaria;
                    objMov.Data_Referencia = dData_Extrato;
                    objMov.Documento = sDocumento;
                    objMov.Historico = sHistorico_Extrato;
                    objMov.Historico_Bancario = objHistorico_Bancario;
                    objMov.Valor = dValor;
                    objMov.Tipo_Pagamento = objTipo_Pagamento;
                    objMov.Compensado = bMovimento_Compensado;
                    objMov.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;

                    // The balance is recalculated only after the bank movement is saved, through a
                    // new account object on myConexao with the same Pkey, passing the statement
                    // date.
                    if (bRecalcular_Saldo_Bancario)
                    {
                        objMov.Salvar();
                        clsConta_Bancaria objContaBancaria = new clsConta_Bancaria(mySessao, myConexao);

                        objContaBancaria.Pkey = objConta_Bancaria.Pkey;
                        objContaBancaria.Recalcular_Saldo(dData_Extrato);

                        objContaBancaria = null;
                    }
                    else objMov.Salvar();
                }

                // The receivable movement always uses dValor and the payment type given here,
                // never the title's own Valor_Emissao or Tipo_Pagamento.
                clsMovimento_Financeiro_Receber objMovimento_Financeiro_Receber = new clsMovimento_Financeiro_Receber(mySessao, myConexao);
                objMovimento_Financeiro_Receber.Titulo_Receber = this;
                objMovimento_Financeiro_Receber.Movimento_Bancario = objMov;
                objMovimento_Financeiro_Receber.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                objMovimento_Financeiro_Receber.Data_Movimento = dData_Movimento;
                objMovimento_Financeiro_Receber.Tipo_Movimento_Financeiro = objMovimento_Financeiro;
                objMovimento_Financeiro_Receber.Valor = dValor;
                objMovimento_Financeiro_Receber.Observacoes = sObservacoes;
                objMovimento_Financeiro_Receber.Tipo_Pagamento = objTipo_Pagamento;
                objMovimento_Financeiro_Receber.Gerar_Movimento();

                myConexao.Transacao_Commit(false);
            }
            catch (Exception)
            {
                // The rollback undoes both movements. Unlike Salvar, the original exception is
                // rethrown unchanged instead of going through Erros.Traduzir_Erro.
                myConexao.Transacao_Rollback();
                throw;
            }
        }
        #endregion
    }
}
