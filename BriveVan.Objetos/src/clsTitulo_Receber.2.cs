/*
 * Maps one receivable title to the Account_ToReceive table. Salvar checks the mandatory fields and
 * inserts or updates the title through stored procedures. Carregar reads it by Pkey, and
 * _Carregar_Campos copies every column, keeping each relation as a key plus an empty cache that
 * its property fills on first read. On insert, Salvar also reads back the integer ID and posts the
 * issue movement in the same transaction. The Movimentar overloads post later movements,
 * optionally with a bank movement and a balance recalculation. The other methods call single
 * procedures keyed by Pkey, which must be set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using Stored_Procedure = CALTARIX.Stored_Procedure;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Ties the class to the Account_ToReceive table and its tore_id column, the same names the ID
    /// lookups in Salvar query directly.
    /// </summary>
    [CALTARIX_TabelaMetadado("Account_ToReceive", "tore_id", false)]
    public class clsTitulo_Receber : ClasseBaseV2<clsTitulo_Receber>
    {
        /// <summary>
        /// Origin title of a renegotiation. _Carregar_Desdobramentos creates it holding only its
        /// Pkey, and it is null when no origin row was found.
        /// </summary>
        private clsTitulo_Receber myTitulo_Receber_Origem_Renegociacao = null;
        /// <summary>
        /// Titles created from this one by renegotiation, each holding only a Pkey.
        /// </summary>
        private List<clsTitulo_Receber> myTitulos_Receber_Destino_Renegociacao = new List<clsTitulo_Receber>();

        /// <summary>
        /// Returns the internal list itself, so callers can change it. A reload replaces the list,
        /// and references taken earlier keep the old contents.
        /// </summary>
        public List<clsTitulo_Receber> Titulos_Receber_Destino_Renegociacao => myTitulos_Receber_Destino_Renegociacao;

        public clsTitulo_Receber Titulo_Receber_Origem_Renegociacao
        {
            get
            {
                // Loaded on first read, because _Carregar_Desdobramentos fills in only the Pkey.
                if (myTitulo_Receber_Origem_Renegociacao != null && !myTitulo_Receber_Origem_Renegociacao.Carregado) myTitulo_Receber_Origem_Renegociacao.Carregar();
                // Null when the last load found no origin row, or when the title was never loaded.
                return myTitulo_Receber_Origem_Renegociacao;
            }
        }

        /// <summary>
        /// Text key mapped to tore_pkey. A blank value means never stored, which Salvar uses to
        /// choose an insert; Carregar and every procedure call here need it.
        /// </summary>
        [CALTARIX_CampometaDado("tore_pkey")]
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Integer database ID, with int.MinValue meaning unknown. Salvar reads it from the table
        /// when an update needs it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Descricao { get; set; } = string.Empty;
        public string Documento { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue means unset, and Salvar rejects it.
        /// </summary>
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// These are read-only outside the class and are filled only from the database by
        /// _Carregar_Campos; Salvar never sends them.
        /// </summary>
        public DateTime Vencimento_Original { get; private set; } = DateTime.MinValue;
        public DateTime Vencimento_Atual { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Backing fields for the amount properties below, all starting at zero.
        /// </summary>
        private decimal li = 0;
        private decimal lj = 0;
        private decimal lk = 0;
        private decimal ll = 0;
        private decimal lm = 0;

        /// <summary>
        /// The only amount with a public setter. Salvar sends no parameter for it, but on insert it
        /// must be above zero and becomes the value of the issue movement.
        /// </summary>
        public decimal Valor_Emissao
        {
            get => li;
            set => li = value;
        }

        /// <summary>
        /// Net, additions, discounts and settled amounts are read-only outside the class and come
        /// only from the loaded row.
        /// </summary>
        public decimal Valor_Liquido
        {
            get => lj;
            private set => lj = value;
        }

        public decimal Valor_Acrescimos
        {
            get => lk;
            private set => lk = value;
        }

        public decimal Valor_Descontos
        {
            get => ll;
            private set => ll = value;
        }

        public decimal Valor_Quitado
        {
            get => lm;
            private set => lm = value;
        }

        /// <summary>
        /// DateTime.MinValue when the row has no settlement date.
        /// </summary>
        public DateTime Data_Quitacao { get; private set; } = DateTime.MinValue;
        public int Numero_Parcela { get; set; } = 0;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Load overwrites this only when the column has a value, and Salvar does not send it.
        /// </summary>
        public DateTime Data_Exportacao_Registro { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Sent as NULL while it is DateTime.MinValue.
        /// </summary>
        public DateTime Data_Entrada_Carteira { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Sent as a bit on both insert and update.
        /// </summary>
        public bool Auditado { get; set; } = false;
        public string Nosso_Numero { get; set; } = string.Empty;
        /// <summary>
        /// Boleto fields have no public setter, and load trims them.
        /// </summary>
        public string Carteira_Boleto { get; private set; } = string.Empty;
        public string Mensagem_Corpo_Boleto { get; private set; } = string.Empty;
        public string Mensagem_Mora { get; private set; } = string.Empty;
        public string Mensagem_Multa { get; private set; } = string.Empty;
        public string IPTE { get; private set; } = string.Empty;
        public string Codigo_Barras { get; private set; } = string.Empty;
        public DateTime Data_Boleto_1a_Via { get; private set; } = DateTime.MinValue;
        public DateTime Data_Boleto_2a_Via { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Creation and change timestamps come from the row, with DateTime.MinValue standing for
        /// NULL.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Creation and change session keys can be read through the _ID properties and are filled
        /// only by load.
        /// </summary>
        private string myTore_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        private string myTore_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        /// <summary>
        /// Each relation below keeps a stored key plus a cached object. The key is what Salvar
        /// sends; the cache is filled by the getter or the setter and cleared by load.
        /// </summary>
        private string myTore_cust_fkey = string.Empty;
        private clsCliente myCliente = null;
        private string myTore_fiou_fkey = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        private string myTore_regi_empl_fkey = string.Empty;
        private clsFuncionario myCriado_Por_Funcionario = null;
        private string myTore_mofi_fkey = string.Empty;
        private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro_Emissao = null;
        /// <summary>
        /// Carrier bank; the bank of settlement uses the separate key below.
        /// </summary>
        private string myTore_bank_fkey = string.Empty;
        private clsBanco myBanco_Portador = null;
        private string myTore_cafl_fkey = string.Empty;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
        private string myTore_acpo_fkey = string.Empty;
        private clsCarteira_Titulo myCarteira = null;
        private string myTore_acpa_fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento = null;
        private string myTore_baixa_bank_fkey = string.Empty;
        private clsBanco myBanco_de_Baixa = null;
        /// <summary>
        /// Kept as a Guid with Guid.Empty as the unset marker, because Salvar sends it as
        /// UniqueIdentifier.
        /// </summary>
        private Guid myTore_acer_fkey = Guid.Empty;
        private clsAcerto_Financeiro myAcerto_Financeiro = null;
        /// <summary>
        /// Branch key, which Salvar requires.
        /// </summary>
        private string myTore_site = string.Empty;
        private clsFilial myFilial = null;
        private string myTore_oser_fkey = string.Empty;
        private clsOrdem_Servico myOrdem_Servico = null;
        /// <summary>
        /// Boleto account key. It has no cached object, and load overwrites it only when the column
        /// has a value.
        /// </summary>
        private string myTore_Boleto_Bacc_Fkey = string.Empty;
        /// <summary>
        /// Purchase order and item ids use int.MinValue for unset, and Salvar sends that as NULL.
        /// </summary>
        private int myTore_buyo_id = int.MinValue;
        private clsPedido_Compra myPedido_Compra = null;
        private int myTore_buoi_id = int.MinValue;
        private clsPedido_Compra_Item myPedido_Compra_Item = null;

        public string Tore_Boleto_Bacc_Fkey
        {
            get => myTore_Boleto_Bacc_Fkey;
            set => myTore_Boleto_Bacc_Fkey = value;
        }

        /// <summary>
        /// Returns the key without loading the session.
        /// </summary>
        public string Sessao_Criacao_ID => myTore_criacao_sessa_id;

        /// <summary>
        /// This and the following lazy getters load the related record on first read. They reuse
        /// this object's connection when it is open, so the load joins any active transaction;
        /// otherwise they open their own connection from the connection string and close it once
        /// loaded.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // An empty key means no session and no query.
                if (mySessao_Criacao == null && myTore_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Sessions are built from myUsuario, while the other related records use
                        // mySessao.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myTore_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myTore_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        // Only the connection opened for this load is closed.
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
        }

        public string Sessao_Alteracao_ID => myTore_alteracao_sessa_id;

        /// <summary>
        /// Same loading rule as Sessao_Criacao, for the session of the last change; neither session
        /// property has a setter.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myTore_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myTore_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myTore_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
        }

        /// <summary>
        /// Returns the key without loading the customer; it is empty when none is set.
        /// </summary>
        public string Cliente_ID => myTore_cust_fkey;

        public clsCliente Cliente
        {
            get
            {
                // The customer is looked up only when the key is not whitespace; most other
                // getters compare only with string.Empty.
                if (myCliente == null && !string.IsNullOrWhiteSpace(myTore_cust_fkey))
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
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            // The setters keep the cached object and its stored key in step; null clears both, so
            // Salvar sees the field as empty.
            set
            {
                myCliente = value;
                if (value != null) myTore_cust_fkey = myCliente.ID;
                else myTore_cust_fkey = string.Empty;
            }
        }

        public string Nota_Fiscal_Propria_ID => myTore_fiou_fkey;

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null && myTore_fiou_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        // The invoice is identified by Pkey rather than ID.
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
                // Stores the invoice's Pkey, the same key the getter loads by.
                if (value != null) myTore_fiou_fkey = myNota_Fiscal_Propria.Pkey;
                else myTore_fiou_fkey = string.Empty;
            }
        }

        public string Criado_Por_Funcionario_ID => myTore_regi_empl_fkey;

        /// <summary>
        /// Has no setter. The creator key comes only from load, and on insert Salvar sends the
        /// current user's employee ID instead.
        /// </summary>
        public clsFuncionario Criado_Por_Funcionario
        {
            get
            {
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

        public string Tipo_Movimento_Financeiro_Emissao_ID => myTore_mofi_fkey;

        public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro_Emissao
        {
            get
            {
                // The cached movement type is loaded only for reading; clearing it through the
                // setter makes Salvar reject the title.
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

        public string Banco_Portador_ID => myTore_bank_fkey;

        public clsBanco Banco_Portador
        {
            get
            {
                // Carrier bank key is sent through _Valor_Ou_Nulo, so an empty key is stored as
                // NULL.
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

        public string Conta_Fluxo_Caixa_ID => myTore_cafl_fkey;

        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                // Salvar requires the cash flow account and sends its key directly, without
                // mapping blanks to NULL.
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

        public string Carteira_ID => myTore_acpo_fkey;

        public clsCarteira_Titulo Carteira
        {
            get
            {
                // The title portfolio key goes through _Valor_Ou_Nulo, so clearing the portfolio
                // stores NULL.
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

        public string Tipo_Pagamento_ID => myTore_acpa_fkey;

        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // Payment type is loaded like the other relations and is optional for Salvar.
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

        public string Banco_de_Baixa_ID => myTore_baixa_bank_fkey;

        public clsBanco Banco_de_Baixa
        {
            get
            {
                // Bank of settlement, kept apart from the carrier bank and sent as NULL when
                // empty.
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

        public clsAcerto_Financeiro Acerto_Financeiro
        {
            get
            {
                // Loaded only when the Guid key is not Guid.Empty.
                if (myAcerto_Financeiro == null && myTore_acer_fkey != Guid.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao);
                        // The Guid is passed in its default string form as the settlement ID.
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
                // The settlement ID is parsed as a Guid, so a non-Guid ID throws here.
                if (value != null) myTore_acer_fkey = Guid.Parse(myAcerto_Financeiro.ID.ToString());
                else myTore_acer_fkey = Guid.Empty;
            }
        }

        public string Filial_ID => myTore_site;

        public clsFilial Filial
        {
            get
            {
                // The branch is loaded through the same key Salvar requires.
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

        public string Ordem_Servico_ID => myTore_oser_fkey;

        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                // Uses the string extension IsNullOrWhiteSpace, so a key of spaces does not
                // trigger a lookup, unlike the getters that compare with string.Empty.
                if (myOrdem_Servico == null && !myTore_oser_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        // The service order is identified by Pkey.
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

        /// <summary>
        /// Free text. Salvar sends it only when it parses as a Guid and otherwise sends NULL.
        /// </summary>
        public string Pedido_Venda_ID { get; set; } = string.Empty;

        public int Pedido_Compra_ID => myTore_buyo_id;

        public clsPedido_Compra Pedido_Compra
        {
            get
            {
                // int.MinValue means no purchase order, and no lookup is made.
                if (myPedido_Compra == null && myTore_buyo_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
                        myPedido_Compra.ID = myTore_buyo_id;
                        myPedido_Compra.Carregar();
                    }
                    else
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao.String_Conexao);
                        myPedido_Compra.ID = myTore_buyo_id;
                        myPedido_Compra.Carregar();
                        myPedido_Compra.Conexao.Fechar();
                    }
                }
                return myPedido_Compra;
            }
            set
            {
                myPedido_Compra = value;
                // Copies the order's ID; clearing sets int.MinValue, which Salvar sends as NULL.
                if (value != null) myTore_buyo_id = myPedido_Compra.ID;
                else myTore_buyo_id = int.MinValue;
            }
        }

        public int Pedido_Compra_Item_ID => myTore_buoi_id;

        public clsPedido_Compra_Item Pedido_Compra_Item
        {
            get
            {
                // The purchase order item follows the same int.MinValue rule as the order.
                if (myPedido_Compra_Item == null && myTore_buoi_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao);
                        myPedido_Compra_Item.ID = myTore_buoi_id;
                        myPedido_Compra_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Compra_Item.ID = myTore_buoi_id;
                        myPedido_Compra_Item.Carregar();
                        myPedido_Compra_Item.Conexao.Fechar();
                    }
                }
                return myPedido_Compra_Item;
            }
            set
            {
                myPedido_Compra_Item = value;
                if (value != null) myTore_buoi_id = myPedido_Compra_Item.ID;
                else myTore_buoi_id = int.MinValue;
            }
        }

        /// <summary>
        /// Card fields: Salvar sends int.MinValue and blank strings as NULL.
        /// </summary>
        public int Cartao_Administradora_ID { get; set; } = int.MinValue;
        public string Cartao_Bandeira_ID { get; set; } = string.Empty;
        public string Cartao_Autorizacao { get; set; } = string.Empty;
        public int Cartao_Parcela_Final { get; set; } = int.MinValue;

        /// <summary>
        /// Backs Rebate_Percentual, which is read-only, set only by load, and zero when the column
        /// is NULL.
        /// </summary>
        private decimal ln = 0;
        public decimal Rebate_Percentual { get => ln; private set => ln = value; }
        /// <summary>
        /// Set by _Movimentar to the bank movement created by the last movement call, or to
        /// string.Empty when none was created.
        /// </summary>
        public string Movimento_Bancario_ID { get; private set; } = string.Empty;

        /// <summary>
        /// Takes only the session and leaves the connection to ClasseBaseV2.
        /// </summary>
        public clsTitulo_Receber(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Opens its own connection from the string; the lazy getters use this form when the shared
        /// connection is closed.
        /// </summary>
        public clsTitulo_Receber(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Shares a connection, so loads and saves take part in its transaction. The renegotiation
        /// titles are created this way.
        /// </summary>
        public clsTitulo_Receber(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            // Saves without linking the issue movement to a bank import.
            Salvar(null);
        }

        /// <summary>
        /// Checks the mandatory fields, then runs the insert or update procedure. On insert it also
        /// reads back Pkey and ID and posts the issue movement, all in one transaction. The import
        /// argument may be null and goes only to that issue movement.
        /// </summary>
        public void Salvar(clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            // Mandatory fields are checked before any database work. Each check throws a
            // translated CampoNaoPreenchido_Exception that names the missing field.
            if (string.IsNullOrWhiteSpace(myTore_site))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial"));

            // The stored keys are checked, not the cached objects, so only a relation assigned
            // through its setter or loaded from the row counts.
            if (string.IsNullOrWhiteSpace(myTore_cust_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente/Sacado"));

            if (string.IsNullOrWhiteSpace(myTore_mofi_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro_Emissao"));

            if (string.IsNullOrWhiteSpace(myTore_cafl_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta_Fluxo_Caixa"));

            if (string.IsNullOrWhiteSpace(Descricao))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descricao"));

            if (string.IsNullOrWhiteSpace(Documento))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Documento"));

            // DateTime.MinValue is the unset marker, so a default DateTime fails here.
            if (Data_Emissao == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Emissao"));

            if (Vencimento_Atual == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Vencimento_Atual"));

            // A blank Pkey means the title has never been stored, so the insert procedure is used;
            // otherwise the update procedure is used, keyed by the integer ID.
            bool bInclusao = string.IsNullOrWhiteSpace(Pkey);

            Stored_Procedure objSP;

            if (bInclusao)
            {
                // The issue value is checked only on insert; an update may carry zero or a
                // negative amount.
                if (Valor_Emissao <= 0)
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Valor_Emissao"));

                objSP = new Stored_Procedure("sp_clsTitulo_Receber_Inserir");
                // A 15-character return parameter that receives the new Pkey once the procedure
                // runs.
                objSP.Adicionar_Parametro_Retorno("@tore_pkey", SqlDbType.Char, 15);

                // The insert procedure receives a five-character code derived from the server's
                // database name, built by Resumir_Texto, alongside the branch and customer keys.
                string Nome_Banco_Dados_Resumido = Resumir_Texto(myConexao.Pegar_Nome_Banco_Dados_Servidor(), 5);
                objSP.Adicionar_Parametro("@nome_bco_dados_resumido", SqlDbType.VarChar, Nome_Banco_Dados_Resumido);
                // Branch and customer are sent only on insert; the update procedure does not
                // receive them.
                objSP.Adicionar_Parametro("@tore_site", SqlDbType.Char, myTore_site);
                objSP.Adicionar_Parametro("@tore_cust_fkey", SqlDbType.Char, myTore_cust_fkey);
                // The creator is the logged-in user's employee ID, not myTore_regi_empl_fkey.
                objSP.Adicionar_Parametro("@tore_regi_empl_fkey", SqlDbType.Char, myUsuario.Funcionario_ID);
                objSP.Adicionar_Parametro("@tore_mofi_fkey", SqlDbType.Char, myTore_mofi_fkey);
            }
            else
            {
                // Updates need the integer ID. When it was never filled, for example when only
                // Pkey was set, it is read from the table by Pkey; quotes are doubled because the
                // key is concatenated into the SQL text.
                if (ID == int.MinValue)
                    ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT tore_id FROM Account_ToReceive WHERE tore_pkey = '" + Pkey.Replace("'", "''") + "'", null));

                objSP = new Stored_Procedure("sp_clsTitulo_Receber_Atualizar");
                // Updates are keyed by the integer ID, not by Pkey.
                objSP.Adicionar_Parametro("@tore_id", SqlDbType.Int, ID);
            }

            // From here on both procedures receive the same parameters.
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            objSP.Adicionar_Parametro("@tore_desc", SqlDbType.VarChar, Descricao);
            objSP.Adicionar_Parametro("@tore_docu_numb", SqlDbType.VarChar, Documento);
            objSP.Adicionar_Parametro("@Data_Emissao", SqlDbType.DateTime, Data_Emissao);
            objSP.Adicionar_Parametro("@Data_Vencimento", SqlDbType.DateTime, Vencimento_Atual);
            objSP.Adicionar_Parametro("@tore_sequ", SqlDbType.Int, Numero_Parcela);
            // Optional keys go through _Valor_Ou_Nulo, so blank values become NULL.
            objSP.Adicionar_Parametro("@tore_fiou_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTore_fiou_fkey));
            objSP.Adicionar_Parametro("@tore_memo", SqlDbType.VarChar, Observacoes);
            objSP.Adicionar_Parametro("@tore_bank_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTore_bank_fkey));
            // Sent as it is, without _Valor_Ou_Nulo, because the check above guarantees a value.
            objSP.Adicionar_Parametro("@tore_cafl_fkey", SqlDbType.Char, myTore_cafl_fkey);
            objSP.Adicionar_Parametro("@tore_acpo_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTore_acpo_fkey));
            objSP.Adicionar_Parametro("@tore_acpa_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTore_acpa_fkey));

            // DateTime.MinValue, int.MinValue and Guid.Empty act as the "not set" markers in this
            // class and are sent as NULL rather than as values.
            if (Data_Entrada_Carteira != DateTime.MinValue)
                objSP.Adicionar_Parametro("@tore_data_carteira", SqlDbType.DateTime, Data_Entrada_Carteira);
            else
                objSP.Adicionar_Parametro("@tore_data_carteira", SqlDbType.DateTime, DBNull.Value);

            objSP.Adicionar_Parametro("@tore_baixa_bank_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTore_baixa_bank_fkey));
            objSP.Adicionar_Parametro("@tore_auditado", SqlDbType.Bit, Auditado);

            if (myTore_acer_fkey != Guid.Empty)
                objSP.Adicionar_Parametro("@tore_acer_fkey", SqlDbType.UniqueIdentifier, myTore_acer_fkey);
            else
                objSP.Adicionar_Parametro("@tore_acer_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            if (myTore_buyo_id != int.MinValue)
                objSP.Adicionar_Parametro("@tore_buyo_id", SqlDbType.Int, myTore_buyo_id);
            else
                objSP.Adicionar_Parametro("@tore_buyo_id", SqlDbType.Int, DBNull.Value);

            if (myTore_buoi_id != int.MinValue)
                objSP.Adicionar_Parametro("@tore_buoi_id", SqlDbType.Int, myTore_buoi_id);
            else
                objSP.Adicionar_Parametro("@tore_buoi_id", SqlDbType.Int, DBNull.Value);

            // The sales order key is kept as a string but stored as a uniqueidentifier; any text
            // that is not a valid Guid, including an empty one, is sent as NULL.
            if (Guid.TryParse(Pedido_Venda_ID, out System.Guid result))
                objSP.Adicionar_Parametro("@tore_selo_fkey", SqlDbType.UniqueIdentifier, result);
            else
                objSP.Adicionar_Parametro("@tore_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            if (Cartao_Administradora_ID != int.MinValue)
                objSP.Adicionar_Parametro("@tore_crdmg_id", SqlDbType.Int, Cartao_Administradora_ID);
            else
                objSP.Adicionar_Parametro("@tore_crdmg_id", SqlDbType.Int, DBNull.Value);

            objSP.Adicionar_Parametro("@tore_crca_fkey", SqlDbType.Char, _Valor_Ou_Nulo(Cartao_Bandeira_ID));
            // The authorization number is sent as VarChar, unlike the Char keys around it, and
            // blank still maps to NULL.
            objSP.Adicionar_Parametro("@tore_numero_autorizacao", SqlDbType.VarChar, _Valor_Ou_Nulo(Cartao_Autorizacao));

            if (Cartao_Parcela_Final != int.MinValue)
                objSP.Adicionar_Parametro("@tore_sequ_final", SqlDbType.Int, Cartao_Parcela_Final);
            else
                objSP.Adicionar_Parametro("@tore_sequ_final", SqlDbType.Int, DBNull.Value);

            // Only the update procedure receives this flag; the insert procedure is never sent it.
            if (!bInclusao) objSP.Adicionar_Parametro("@gravar_outros", SqlDbType.Bit, true);

            // Pkey, ID and the loaded flag are saved first so that a failed save can put them
            // back.
            string sPkey_Anterior = Pkey;
            int iID_Anterior = ID;
            bool bCarregado_Anterior = myCarregado;

            try
            {
                // The insert, the ID lookup and the issue entry share one transaction, so a
                // failure while generating the issue entry also removes the inserted row.
                myConexao.Transacao_Begin();
                // On insert, Pkey is still blank at this point; the procedure fills the return
                // parameter read just below.
                myConexao.Executar_Stored_Procedure(objSP);

                if (bInclusao)
                {
                    // The new Pkey comes back through the return parameter of the insert
                    // procedure; the integer ID is then read back by that key because the
                    // procedure only returns the key.
                    Pkey = objSP.Retorno_Valor.ToString();
                    ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT tore_id FROM Account_ToReceive WHERE tore_pkey = '" + Pkey.Replace("'", "''") + "'", null));
                    // Marked as loaded so that code reading this instance does not reload it over
                    // the values just saved.
                    myCarregado = true;

                    // The issue entry uses a movement type loaded fresh from the stored key on the
                    // same connection, not the cached Tipo_Movimento_Financeiro_Emissao property,
                    // which might load through a separate connection outside this transaction.
                    clsTipo_Movimento_Financeiro objTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
                    objTipo_Movimento_Financeiro.ID = myTore_mofi_fkey;
                    objTipo_Movimento_Financeiro.Carregar();

                    clsTitulo_Receber_Movimento objTitulo_Receber_Movimento = new clsTitulo_Receber_Movimento(mySessao, myConexao);
                    objTitulo_Receber_Movimento.Titulo_Receber = this;
                    // The issue entry is dated with the database server's clock, not with
                    // Data_Emissao.
                    objTitulo_Receber_Movimento.Data_Movimento = myConexao.Pegar_Data_Servidor();
                    objTitulo_Receber_Movimento.Tipo_Movimento_Financeiro = objTipo_Movimento_Financeiro;
                    // The issue entry records the full issue value; this happens only on insert,
                    // so later edits to Valor_Emissao do not create another entry.
                    objTitulo_Receber_Movimento.Valor = Valor_Emissao;
                    objTitulo_Receber_Movimento.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                    objTitulo_Receber_Movimento.Gerar_Movimento();
                }

                // Commits the title and, on insert, its issue movement together.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // Rolls back everything done since Transacao_Begin, including an inserted row and
                // its issue movement.
                myConexao.Transacao_Rollback();
                // Restoring the blank Pkey makes a retry run as an insert again, instead of
                // updating a row that was rolled back.
                Pkey = sPkey_Anterior;
                ID = iID_Anterior;
                myCarregado = bCarregado_Anterior;
                // Rethrown after translation, so callers see the same kind of error as the field
                // checks raise.
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Blank or whitespace keys are sent as database NULL so that optional foreign keys are not
        /// stored as empty strings.
        /// </summary>
        private static object _Valor_Ou_Nulo(string sCodigo)
        {
            object ret;
            // Example: a value of two spaces becomes DBNull.Value, while " 01" is sent as " 01",
            // since nothing is trimmed.
            if (!string.IsNullOrWhiteSpace(sCodigo)) ret = sCodigo;
            else ret = DBNull.Value;
            return ret;
        }

        /// <summary>
        /// Returns false without changing any field when no row matches Pkey. A blank Pkey throws,
        /// and so does a Pkey that is null, since Trim is called on it.
        /// </summary>
        public bool Carregar()
        {
            if (Pkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Reads by Pkey, not by ID.
            var objSP = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Carregar_ID");
            objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, Pkey);

            try
            {
                // Only this call is wrapped. Errors from _Carregar_Campos or the renegotiation
                // queries are not translated.
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields are copied only when the procedure returns a row; the renegotiation links are
            // loaded as part of that copy.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // Counted before the DataSet is disposed.
            bool ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return ret;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Each foreign key is copied, and the matching cached object is set to null so the
            // lazy getters reload it for the new key instead of returning an object from a
            // previous load.
            myCarregado = true;

            // Pkey and ID are both taken from the row, so they match after a load.
            Pkey = dsQry.Tables[0].Rows[0]["tore_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tore_id"]);

            DataRow row1 = dsQry.Tables[0].Rows[0];
            // NULL timestamps and session keys become DateTime.MinValue and string.Empty, which
            // the getters treat as unset.
            Data_Criacao = row1["tore_regi_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row1["tore_regi_date"]);
            Data_Alteracao = row1["tore_alteracao_data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row1["tore_alteracao_data"]);
            myTore_criacao_sessa_id = row1["tore_criacao_sessa_id"] == DBNull.Value ? string.Empty : row1["tore_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myTore_alteracao_sessa_id = row1["tore_alteracao_sessa_id"] == DBNull.Value ? string.Empty : row1["tore_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;

            // The branch key is not trimmed, unlike the description, document and customer key
            // below.
            myTore_site = dsQry.Tables[0].Rows[0]["tore_site"].ToString();
            myFilial = null;
            Descricao = dsQry.Tables[0].Rows[0]["tore_desc"].ToString().Trim();
            Documento = dsQry.Tables[0].Rows[0]["tore_docu_numb"].ToString().Trim();
            myTore_cust_fkey = dsQry.Tables[0].Rows[0]["tore_cust_fkey"].ToString().Trim();
            myCliente = null;

            // These dates and the amounts below use Convert directly, so a NULL in any of these
            // columns throws InvalidCastException.
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_prin_date"]);
            // Vencimento_Original can only be set here.
            Vencimento_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_orig_due__date"]);
            Vencimento_Atual = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_due__date"]);

            Valor_Emissao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tore_valu"]);
            Valor_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tore_valu_liqu"]);
            Valor_Acrescimos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tore_othe_tax__valu"]);
            Valor_Descontos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tore_disc_valu"]);
            Valor_Quitado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tore_paid_valu"]);

            // The settlement date is tested through its string form, so both DBNull and an empty
            // value leave Data_Quitacao at DateTime.MinValue.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_paid_date"].ToString()))
            {
                Data_Quitacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_paid_date"]);
            }
            else
            {
                Data_Quitacao = DateTime.MinValue;
            }

            // The installment number must also be non-null.
            Numero_Parcela = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tore_sequ"]);
            myTore_regi_empl_fkey = dsQry.Tables[0].Rows[0]["tore_regi_empl_fkey"].ToString();
            myCriado_Por_Funcionario = null;
            Observacoes = dsQry.Tables[0].Rows[0]["tore_memo"].ToString();
            // Issue movement type key; its cache is cleared so Tipo_Movimento_Financeiro_Emissao
            // loads the type for this key.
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

            // Unlike the settlement date, these two dates are left unchanged when the column is
            // empty, so a reload keeps any earlier value.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_expo_date"].ToString()))
                Data_Exportacao_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_expo_date"].ToString());

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_data_carteira"].ToString()))
                Data_Entrada_Carteira = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_data_carteira"].ToString());

            myTore_baixa_bank_fkey = dsQry.Tables[0].Rows[0]["tore_baixa_bank_fkey"].ToString();
            myBanco_de_Baixa = null;
            // Convert.ToBoolean throws on DBNull, so the audit flag must be present.
            Auditado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tore_auditado"]);

            // An empty Guid column maps to Guid.Empty, which is this class's "no settlement"
            // marker.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_acer_fkey"].ToString()))
                myTore_acer_fkey = Guid.Parse(dsQry.Tables[0].Rows[0]["tore_acer_fkey"].ToString());
            else
                myTore_acer_fkey = Guid.Empty;

            myAcerto_Financeiro = null;

            myTore_fiou_fkey = dsQry.Tables[0].Rows[0]["tore_fiou_fkey"].ToString();
            myNota_Fiscal_Propria = null;

            // Nosso_Numero is copied without trimming.
            Nosso_Numero = dsQry.Tables[0].Rows[0]["tore_boleto_nosso_numero"].ToString();
            // The boleto account key is also overwritten only when the column has a value.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["tore_boleto_bacc_fkey"].ToString()))
                myTore_Boleto_Bacc_Fkey = dsQry.Tables[0].Rows[0]["tore_boleto_bacc_fkey"].ToString();
            Carteira_Boleto = dsQry.Tables[0].Rows[0]["tore_boleto_carteira"].ToString().Trim();
            Mensagem_Corpo_Boleto = dsQry.Tables[0].Rows[0]["tore_boleto_msg_corpo"].ToString().Trim();
            Mensagem_Mora = dsQry.Tables[0].Rows[0]["tore_msg_mora"].ToString().Trim();
            Mensagem_Multa = dsQry.Tables[0].Rows[0]["tore_msg_multa"].ToString().Trim();
            IPTE = dsQry.Tables[0].Rows[0]["tore_boleto_ipte"].ToString().Trim();
            Codigo_Barras = dsQry.Tables[0].Rows[0]["tore_boleto_barras"].ToString().Trim();
            // Boleto print dates map NULL to DateTime.MinValue.
            Data_Boleto_1a_Via = dsQry.Tables[0].Rows[0]["tore_boleto_1a_via_datetime"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_boleto_1a_via_datetime"]);
            Data_Boleto_2a_Via = dsQry.Tables[0].Rows[0]["tore_boleto_2a_via_datetime"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tore_boleto_2a_via_datetime"]);

            myTore_oser_fkey = dsQry.Tables[0].Rows[0]["tore_oser_fkey"].ToString();
            myOrdem_Servico = null;

            myPedido_Compra = null;
            // Purchase ids map NULL to int.MinValue, the marker Salvar sends back as NULL.
            if (!dsQry.Tables[0].Rows[0]["tore_buyo_id"].Equals(DBNull.Value))
                myTore_buyo_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tore_buyo_id"]);
            else
                myTore_buyo_id = int.MinValue;

            myPedido_Compra_Item = null;
            if (!dsQry.Tables[0].Rows[0]["tore_buoi_id"].Equals(DBNull.Value))
                myTore_buoi_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tore_buoi_id"]);
            else
                myTore_buoi_id = int.MinValue;

            DataRow objRow = dsQry.Tables[0].Rows[0];
            // Kept as text. A NULL column gives string.Empty, which Salvar sends as NULL because
            // it does not parse as a Guid.
            Pedido_Venda_ID = objRow["tore_selo_fkey"].ToString();
            Cartao_Administradora_ID = !objRow["tore_crdmg_id"].Equals(DBNull.Value) ? Convert.ToInt32(objRow["tore_crdmg_id"]) : int.MinValue;
            Cartao_Bandeira_ID = objRow["tore_crca_fkey"].ToString().Trim();
            Cartao_Autorizacao = objRow["tore_numero_autorizacao"].ToString().Trim();
            Cartao_Parcela_Final = !objRow["tore_sequ_final"].Equals(DBNull.Value) ? Convert.ToInt32(objRow["tore_sequ_final"]) : int.MinValue;
            // Zero stands for a NULL rebate, so it cannot be told apart from a stored rebate of
            // zero.
            Rebate_Percentual = !objRow["tore_rebate_percentual"].Equals(DBNull.Value) ? Convert.ToDecimal(objRow["tore_rebate_percentual"]) : 0;

            // Two more procedure calls run on every load to rebuild the renegotiation links.
            _Carregar_Desdobramentos();
        }

        /// <summary>
        /// The origin and destination titles are created holding only their Pkey. The origin is
        /// loaded on first access through Titulo_Receber_Origem_Renegociacao, while the
        /// destinations are returned unloaded.
        /// </summary>
        private void _Carregar_Desdobramentos()
        {
            // Finds the title this one was renegotiated from, by looking this Pkey up as the new
            // key.
            Stored_Procedure objSP_Origem = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Carregar_Desdobramentos_Origem");
            objSP_Origem.Adicionar_Parametro("@rere_new__tore_fkey", SqlDbType.Char, Pkey);

            // Runs on the same connection and outside Carregar's try, so its errors reach the
            // caller untranslated.
            myConexao.Carregar_Stored_Procedure(objSP_Origem);

            // Only the first row is used as the origin; any further rows are ignored.
            if (objSP_Origem.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Shares this connection, so loading the origin later reuses it.
                myTitulo_Receber_Origem_Renegociacao = new clsTitulo_Receber(mySessao, myConexao);
                myTitulo_Receber_Origem_Renegociacao.Pkey = objSP_Origem.Retorno_DataSet.Tables[0].Rows[0]["rere_old__tore_fkey"].ToString();
            }
            else
            {
                myTitulo_Receber_Origem_Renegociacao = null;
            }

            Stored_Procedure objSP_Destino = new Stored_Procedure("sp_EVRANO_clsTitulo_Receber_Carregar_Desdobramentos_Destino");
            // Finds the titles created from this one, by looking this Pkey up as the old key.
            objSP_Destino.Adicionar_Parametro("@rere_old__tore_fkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objSP_Destino);

            // The list is rebuilt on every load, so titles from an earlier load are dropped
            // instead of accumulating.
            myTitulos_Receber_Destino_Renegociacao = new List<clsTitulo_Receber>();
            foreach (DataRow row in objSP_Destino.Retorno_DataSet.Tables[0].Rows)
            {
                // Each destination holds only its Pkey; call Carregar on it before reading other
                // fields.
                clsTitulo_Receber objTitulo_Destino_Renegociacao = new clsTitulo_Receber(mySessao, myConexao);
                objTitulo_Destino_Renegociacao.Pkey = row["rere_new__tore_fkey"].ToString();
                myTitulos_Receber_Destino_Renegociacao.Add(objTitulo_Destino_Renegociacao);
            }
        }

        /// <summary>
        /// Builds a code of iTamanho characters from the text. Salvar calls it on insert with the
        /// server's database name and size 5.
        /// </summary>
        private string Resumir_Texto(string sTexto, int iTamanho)
        {
            // The reversed copy has the same length as sTexto, so indexing it with i stays in
            // range.
            string sRetorno = Texto.Inverter_String(sTexto);

            string Mix = string.Empty;
            // The loop is bounded by sTexto.Length, so an empty name produces an empty mix that is
            // then filled entirely by Preencher_Zeros.
            for (int i = 0; i < sTexto.Length; i++)
            {
                Mix += sTexto[i].ToString();
                Mix += sRetorno[i].ToString();

                // Interleaves the text with its own reverse, one character from each per step,
                // then cuts to iTamanho characters and zero-pads when shorter. Example: "ABCDEFG"
                // with size 5 gives A,G,B,F,C,E..., so the loop stops at "AGBFCE" and the cut
                // leaves "AGBFC". A two-character name "AB" gives "ABBA" and is padded to five.
                if (Mix.Length >= iTamanho)
                {
                    break;
                }
            }

            // Keeps the leftmost iTamanho characters, for example "AGBFC" from "AGBFCE".
            Mix = Texto.Pegar_Esquerda(Mix, iTamanho);
            if (Mix.Length < iTamanho)
            {
                // Pads a short mix such as "ABBA" with zeros up to iTamanho.
                Mix = Texto.Preencher_Zeros(Mix, iTamanho);
            }

            return Mix;
        }

        /// <summary>
        /// The total settled amount is read from the database through its own procedure, not from
        /// Valor_Quitado, so it reflects movements posted after the last load.
        /// </summary>
        public decimal Total_Quitado()
        {
            // A title that was never saved has no Pkey and cannot be queried.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // Unlike Carregar, this changes no field; Valor_Quitado keeps its loaded value.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsTitulo_Receber_Total_Quitado");
            objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
                // Reads the first row of the result, so an empty result raises an error that is
                // then translated.
                return Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total_Quitado"]);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Runs without opening its own transaction, so it joins any transaction already open on
        /// the connection.
        /// </summary>
        public void Abater_Emissao_Adiantamento(decimal dValor)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsTitulo_Receber_Abater_Emissao_Adiantamento");
            objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, Pkey);
            // The amount is sent unchanged; the procedure decides how it reduces the title.
            objSP.Adicionar_Parametro("@Valor", SqlDbType.Decimal, dValor);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// This title is recorded as the grouped one and the given key as an original it replaces;
        /// both keys must be filled in.
        /// </summary>
        public void Registrar_Agrupamento(string sTitulo_Original_Pkey)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (string.IsNullOrWhiteSpace(sTitulo_Original_Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Título original"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsTitulo_Receber_Registrar_Agrupamento");
            objSP.Adicionar_Parametro("@tore_pkey_agrupado", SqlDbType.Char, Pkey);
            // This title is sent as the grouped one and the argument as the original.
            objSP.Adicionar_Parametro("@tore_pkey_original", SqlDbType.Char, sTitulo_Original_Pkey);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Settlement without a bank movement: no bank account, batch 0 and no balance
        /// recalculation.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes)
        {
            Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty, string.Empty, null, false, false, null);
        }

        /// <summary>
        /// Same as the simpler form, but links the title movement to a bank import.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty, string.Empty, null, false, false, objMovimento_Bancario_Importacao);
        }

        /// <summary>
        /// Full form without a batch: passes batch 0 and empty cheque notes.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes, clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato, clsHistorico_Bancario objHistorico_Bancario, string sHistorico_Extrato, string sDocumento, clsTipo_Pagamento objTipo_Pagamento, bool bMovimento_Compensado, bool bRecalcular_Saldo_Bancario, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            _Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, objConta_Bancaria, dData_Extrato, objHistorico_Bancario, sHistorico_Extrato, sDocumento, objTipo_Pagamento, bMovimento_Compensado, bRecalcular_Saldo_Bancario, objMovimento_Bancario_Importacao, 0, string.Empty);
        }

        /// <summary>
        /// Full form; every argument reaches _Movimentar unchanged.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes, clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato, clsHistorico_Bancario objHistorico_Bancario, string sHistorico_Extrato, string sDocumento, clsTipo_Pagamento objTipo_Pagamento, bool bMovimento_Compensado, bool bRecalcular_Saldo_Bancario, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao, int iLote, string sObservacoes_Cheque)
        {
            _Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, objConta_Bancaria, dData_Extrato, objHistorico_Bancario, sHistorico_Extrato, sDocumento, objTipo_Pagamento, bMovimento_Compensado, bRecalcular_Saldo_Bancario, objMovimento_Bancario_Importacao, iLote, sObservacoes_Cheque);
        }

        /// <summary>
        /// Optionally creates and saves a bank movement, then creates the title movement linked to
        /// it, all in one transaction on this object's connection. The bank steps run only when
        /// objConta_Bancaria is not null. Otherwise dData_Extrato, objHistorico_Bancario,
        /// sHistorico_Extrato, sDocumento and both flags are ignored.
        /// </summary>
        private void _Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes, clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato, clsHistorico_Bancario objHistorico_Bancario, string sHistorico_Extrato, string sDocumento, clsTipo_Pagamento objTipo_Pagamento, bool bMovimento_Compensado, bool bRecalcular_Saldo_Bancario, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao, int iLote, string sObservacoes_Cheque)
        {
            // Checked before the transaction starts, so a missing key opens nothing.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The transaction opens before the try, so a failure in Transacao_Begin itself is not
            // followed by a rollback. The bank movement, the balance recalculation and the title
            // movement are committed or rolled back together.
            myConexao.Transacao_Begin();

            try
            {
                clsMovimento_Bancario objMovimento_Bancario = null;

                if (objConta_Bancaria != null)
                {
                    // Created on this connection, so its Salvar joins the transaction.
                    objMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
                    objMovimento_Bancario.Conta_Bancaria = objConta_Bancaria;
                    // The bank movement takes the statement date, while the title movement below
                    // uses dData_Movimento.
                    objMovimento_Bancario.Data_Referencia = dData_Extrato;
                    objMovimento_Bancario.Documento = sDocumento;
                    objMovimento_Bancario.Historico = sHistorico_Extrato;
                    objMovimento_Bancario.Historico_Bancario = objHistorico_Bancario;

                    // The bank movement is treated as a credit when the movement type's reversal
                    // flag equals its credit flag, so a credit type that is not a reversal, or a
                    // debit type that is a reversal, both give a negative bank amount. Example:
                    // dValor 100 with Movimento_Credito true and Movimento_Estorno false posts
                    // -100 to the bank.
                    bool bCredito = objMovimento_Financeiro.Movimento_Estorno == objMovimento_Financeiro.Movimento_Credito;
                    // Only the bank movement carries the sign; the title movement below always
                    // receives dValor unchanged.
                    objMovimento_Bancario.Valor = bCredito ? dValor : dValor * (-1);
                    objMovimento_Bancario.Tipo_Pagamento = objTipo_Pagamento;
                    objMovimento_Bancario.Compensado = bMovimento_Compensado;
                    objMovimento_Bancario.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;

                    // Both branches save the bank movement; the flag only adds a balance
                    // recalculation from the statement date, using a fresh account object loaded
                    // by Pkey on the same connection so it runs inside this transaction.
                    if (bRecalcular_Saldo_Bancario)
                    {
                        objMovimento_Bancario.Salvar();

                        clsConta_Bancaria objConta_Bancaria_Saldo = new clsConta_Bancaria(mySessao, myConexao);
                        // Only the Pkey is copied; the account is not loaded before the
                        // recalculation.
                        objConta_Bancaria_Saldo.Pkey = objConta_Bancaria.Pkey;
                        objConta_Bancaria_Saldo.Recalcular_Saldo(dData_Extrato);
                        objConta_Bancaria_Saldo = null;
                    }
                    else
                    {
                        objMovimento_Bancario.Salvar();
                    }
                }

                // Set even when no bank account was given, so a later settlement without a bank
                // movement clears the ID left by an earlier one.
                Movimento_Bancario_ID = objMovimento_Bancario == null ? string.Empty : objMovimento_Bancario.ID;

                clsTitulo_Receber_Movimento objMovimento = new clsTitulo_Receber_Movimento(mySessao, myConexao);
                objMovimento.Titulo_Receber = this;
                // Null when no bank account was given, so the title movement then has no bank
                // link.
                objMovimento.Movimento_Bancario = objMovimento_Bancario;
                objMovimento.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                objMovimento.Data_Movimento = dData_Movimento;
                objMovimento.Tipo_Movimento_Financeiro = objMovimento_Financeiro;
                objMovimento.Valor = dValor;
                objMovimento.Observacoes = sObservacoes;
                objMovimento.Tipo_Pagamento = objTipo_Pagamento;
                // The batch number comes from the caller and is 0 for the shorter overloads.
                objMovimento.Lote = iLote;
                // Null cheque notes are stored as an empty string.
                objMovimento.Observacoes_Cheque = sObservacoes_Cheque ?? string.Empty;
                objMovimento.Gerar_Movimento();

                // Commits the bank movement, the recalculation and the title movement together.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception)
            {
                // Undoes everything saved since Transacao_Begin, bank movement included.
                myConexao.Transacao_Rollback();
                // Rethrown as is, unlike Salvar, which passes the exception through
                // Erros.Traduzir_Erro.
                throw;
            }
        }
    }
}
