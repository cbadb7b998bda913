/*
 * Holds one payable title and moves it between this object and the database through stored
 * procedures. Each related record, such as branch, supplier, banks, cash-flow account or purchase
 * order, is kept as a key field plus a cached object. Its property getter loads the object on
 * first read, and its setter keeps the key in step. Carregar fills scalar fields and keys from one
 * result row, then the cost-center split. Salvar validates, then in one transaction inserts or
 * updates, records the emission movement for a new title and rewrites the cost-center rows.
 * Movimentar records a later financial movement, optionally paired with a bank movement, in its
 * own transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using CALTARIX.Std.Generico;
using EVRANO.Funcoes;
using CALTARIX.Std;
using CALTARIXLib.Base_de_Dados.Exportacao;
using CALTARIX.NFe.Schemas;

namespace BriveVan.Objetos
{
    /// <summary>
    /// A related record's key field and its cached object must agree. Carregar fills only keys and
    /// nulls the objects, so reading a property after a load triggers a database read, while Salvar
    /// mostly reads the cached objects or the keys directly.
    /// </summary>
    public class clsTitulo_Pagar : ClasseBase
    {
        /// <summary>
        /// Modelo do Documento de Arrecadação vinculado ao título
        /// </summary>
        public enum eCOD_DA
        {
            /// <summary>
            /// Set by _Carregar_Campos when the stored code column is neither "0" nor "1",
            /// including when it is empty.
            /// </summary>
            Nao_Eh_Documento_Arrecadacao = -1,
            /// <summary>
            /// Documento Estadual de Arrecadação
            /// </summary>
            Documento_Estadual_Arrecadacao = 0,
            /// <summary>
            /// Guia Nacional de Recolhimento de Tributos Estaduais
            /// </summary>
            GNRE = 1
        }

        /// <summary>
        /// A new title that was never loaded holds the enum's zero value here, which is
        /// Documento_Estadual_Arrecadacao, not Nao_Eh_Documento_Arrecadacao; only _Carregar_Campos
        /// assigns -1.
        /// </summary>
        private eCOD_DA myDocumento_Arrecadacao_Modelo;

        /// <summary>
        /// Modelo do Documento de Arrecadação vinculado ao título
        /// </summary>
        public eCOD_DA Documento_Arrecadacao_Modelo
        {
            get { return myDocumento_Arrecadacao_Modelo; }
            set { myDocumento_Arrecadacao_Modelo = value; }
        }
        /// <summary>
        /// UF de Arrecadação do Documento de Arrecadação
        /// </summary>
        public clsUF Documento_Arrecadacao_UF
        {
            // Loads lazily, looking up the UF by its Sigla. If this title's connection is already
            // open, the lookup shares it. Otherwise the UF object gets its own connection built
            // from the connection string, and that connection is closed right after Carregar so
            // the read leaves nothing open. Once loaded, the object stays cached until the field
            // is reset; a blank Sigla means no load and a null result.
            get
            {
                if (myDocumento_Arrecadacao_UF == null && !myTopa_doc_arrecadacao_uf.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDocumento_Arrecadacao_UF = new clsUF(mySessao, myConexao);
                        myDocumento_Arrecadacao_UF.Sigla = myTopa_doc_arrecadacao_uf;
                        myDocumento_Arrecadacao_UF.Carregar();
                    }
                    else
                    {
                        myDocumento_Arrecadacao_UF = new clsUF(mySessao, myConexao.String_Conexao);
                        myDocumento_Arrecadacao_UF.Sigla = myTopa_doc_arrecadacao_uf;
                        myDocumento_Arrecadacao_UF.Carregar();
                        myDocumento_Arrecadacao_UF.Conexao.Fechar();
                    }
                }
                return myDocumento_Arrecadacao_UF;
            }
            // The setter reads value.Sigla, so assigning null throws instead of clearing the
            // reference.
            set
            {
                myDocumento_Arrecadacao_UF = value;
                myTopa_doc_arrecadacao_uf = myDocumento_Arrecadacao_UF.Sigla;
            }
        }

        /// <summary>
        /// Cached UF object; stays null until the getter loads it or a caller assigns it.
        /// </summary>
        private clsUF myDocumento_Arrecadacao_UF = null;
        /// <summary>
        /// Sigla read from the topa_doc_arrecadacao_uf column; this is the key the getter uses for
        /// loading.
        /// </summary>
        private string myTopa_doc_arrecadacao_uf = string.Empty;

        /// <summary>
        /// Dados extra SISPAG deste título
        /// </summary>
        public clsTitulo_Pagar_Sispag SISPAG { get; set; } = null;
        /// <summary>
        /// Documento de Arrecadação Número
        /// </summary>
        public string Documento_Arrecadacao_Numero{ get; set; } = string.Empty;
        /// <summary>
        /// Documento de Arrecadação Código de Autenticação Bancária
        /// </summary>
        public string Documento_Arrecadacao_Codigo_Autenticacao_Bancaria { get; set; } = string.Empty;

        /// <summary>
        /// Cost-center split of the title. Carregar replaces it with the stored rows, and Salvar
        /// deletes every stored row and inserts one per entry. The percentages are passed through
        /// as they are, with no check in this class that they add up to any total.
        /// </summary>
        private List<clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();

        public List<clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio
        {
            get { return myCentros_Custo_Rateio; }
            set { myCentros_Custo_Rateio = value; }
        }

        /// <summary>
        /// Branch key. It can become null when Filial is set to null, because that setter uses ?.
        /// on the assigned object.
        /// </summary>
        private string myTopa_site = string.Empty;
        private clsFilial myFilial = null;

        /// <summary>
        /// Supplier key, which follows the same rules as the branch key above.
        /// </summary>
        private string myTopa_dist_fkey = string.Empty;
        private clsFornecedor myFornecedor = null;

        public string Descricao { get; set; } = string.Empty;

        public string Documento { get; set; } = string.Empty;

        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Only _Carregar_Campos sets this, from topa_orig_due__date; Salvar never sends it, and it
        /// sends only Vencimento_Atual.
        /// </summary>
        public DateTime Vencimento_Original { get; private set; } = DateTime.MinValue;

        public DateTime Vencimento_Atual { get; set; } = DateTime.MinValue;

        public double Valor_Emissao { get; set; } = 0;

        /// <summary>
        /// This value, Valor_Acrescimos and Valor_Descontos are read-only outside the class and are
        /// filled only by _Carregar_Campos from the loaded row.
        /// </summary>
        public double Valor_Liquido { get; private set; } = 0;

        public double Valor_Acrescimos { get; private set; } = 0;

        public double Valor_Descontos { get; private set; } = 0;

        DateTime myData_Criacao = DateTime.MinValue;

        public DateTime Data_Criacao
        {
            get { return myData_Criacao; }
        }

        DateTime myData_Quitacao = DateTime.MinValue;

        public DateTime Data_Quitacao
        {
            get { return myData_Quitacao; }
        }

        public double Valor_Quitado { get; } = 0;

        public int Numero_Parcela { get; set; } = 0;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Key of the third-party invoice, which uses the invoice's Pkey rather than an ID.
        /// </summary>
        private string myTopa_fiin_fkey = string.Empty;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiro = null;
        /// <summary>
        /// Nota Fiscal de Terceiro associada a este Título a Pagar
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiro
        {
            // Uses the same lazy load as Documento_Arrecadacao_UF: it loads by Pkey, either on the
            // shared open connection or on a private one that is closed after loading.
            get
            {
                if (myNota_Fiscal_Terceiro == null && !myTopa_fiin_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiro = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiro.Pkey = myTopa_fiin_fkey;
                        myNota_Fiscal_Terceiro.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiro = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiro.Pkey = myTopa_fiin_fkey;
                        myNota_Fiscal_Terceiro.Carregar();
                        myNota_Fiscal_Terceiro.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiro;
            }
            // A null value clears the key, so both the getter and Salvar then treat the invoice as
            // absent and send NULL.
            set
            {
                myNota_Fiscal_Terceiro = value;
                if (value != null)
                    myTopa_fiin_fkey = myNota_Fiscal_Terceiro.Pkey;
                else
                    myTopa_fiin_fkey = string.Empty;
            }
        }

        private string myTopa_regi_empl_fkey = string.Empty;
        private clsFuncionario myCriado_Por_Funcionario = null;
        public clsFuncionario Criado_Por_Funcionario
        {
            get
            {
                // Uses the same lazy load as the other references, keyed by the employee ID.
                if (myCriado_Por_Funcionario == null && !myTopa_regi_empl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCriado_Por_Funcionario = new clsFuncionario(mySessao, myConexao);
                        myCriado_Por_Funcionario.ID = myTopa_regi_empl_fkey;
                        myCriado_Por_Funcionario.Carregar();
                    }
                    else
                    {
                        myCriado_Por_Funcionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myCriado_Por_Funcionario.ID = myTopa_regi_empl_fkey;
                        myCriado_Por_Funcionario.Carregar();
                        myCriado_Por_Funcionario.Conexao.Fechar();
                    }
                }
                return myCriado_Por_Funcionario;
            }
            set
            {
                myCriado_Por_Funcionario = value;
                if (value != null)
                    myTopa_regi_empl_fkey = myCriado_Por_Funcionario.ID;
                else
                    myTopa_regi_empl_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Key of the emission movement type. Salvar requires the cached object, not this key, so
        /// the type must be assigned or read through the property before saving.
        /// </summary>
        private string myTopa_mofi_fkey = string.Empty;
        private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro_Emissao = null;
        public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro_Emissao
        {
            get
            {
                // Uses the same lazy load as the other references, keyed by the movement type ID.
                if (myTipo_Movimento_Financeiro_Emissao == null && !myTopa_mofi_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
                        myTipo_Movimento_Financeiro_Emissao.ID = myTopa_mofi_fkey;
                        myTipo_Movimento_Financeiro_Emissao.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Financeiro_Emissao.ID = myTopa_mofi_fkey;
                        myTipo_Movimento_Financeiro_Emissao.Carregar();
                        myTipo_Movimento_Financeiro_Emissao.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento_Financeiro_Emissao;
            }
            set
            {
                myTipo_Movimento_Financeiro_Emissao = value;
                if (value != null)
                    myTopa_mofi_fkey = myTipo_Movimento_Financeiro_Emissao.ID;
                else
                    myTopa_mofi_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Key of the carrier bank. Salvar sends this key directly, so a key filled by Carregar is
        /// saved again without the bank ever being loaded.
        /// </summary>
        private string myTopa_bank_fkey = string.Empty;
        private clsBanco myBanco_Portador = null;
        public clsBanco Banco_Portador
        {
            get
            {
                // Uses the same lazy load as the other references, keyed by the bank ID.
                if (myBanco_Portador == null && !myTopa_bank_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco_Portador = new clsBanco(mySessao, myConexao);
                        myBanco_Portador.ID = myTopa_bank_fkey;
                        myBanco_Portador.Carregar();
                    }
                    else
                    {
                        myBanco_Portador = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco_Portador.ID = myTopa_bank_fkey;
                        myBanco_Portador.Carregar();
                        myBanco_Portador.Conexao.Fechar();
                    }
                }
                return myBanco_Portador;
            }
            set
            {
                myBanco_Portador = value;
                if (value != null)
                    myTopa_bank_fkey = myBanco_Portador.ID;
                else
                    myTopa_bank_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Key of the cash-flow account.
        /// </summary>
        private string myTopa_cafl_fkey = string.Empty;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                // Uses the same lazy load as the other references. Salvar reads this property, not
                // the field, so a key left by Carregar is enough to save.
                if (myConta_Fluxo_Caixa == null && !myTopa_cafl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = myTopa_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = myTopa_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }
                return myConta_Fluxo_Caixa;
            }
            set
            {
                myConta_Fluxo_Caixa = value;
                if (value != null)
                    myTopa_cafl_fkey = myConta_Fluxo_Caixa.ID;
                else
                    myTopa_cafl_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Key of the portfolio (carteira). Salvar sends it only from the cached object, so NULL
        /// goes out unless the object was assigned or read.
        /// </summary>
        private string myTopa_acpo_fkey = string.Empty;
        private clsCarteira_Titulo myCarteira = null;
        public clsCarteira_Titulo Carteira
        {
            get
            {
                if (myCarteira == null && !myTopa_acpo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCarteira = new clsCarteira_Titulo(mySessao, myConexao);
                        myCarteira.ID = myTopa_acpo_fkey;
                        myCarteira.Carregar();
                    }
                    else
                    {
                        myCarteira = new clsCarteira_Titulo(mySessao, myConexao.String_Conexao);
                        myCarteira.ID = myTopa_acpo_fkey;
                        myCarteira.Carregar();
                        myCarteira.Conexao.Fechar();
                    }
                }
                return myCarteira;
            }
            set
            {
                myCarteira = value;
                if (value != null)
                    myTopa_acpo_fkey = myCarteira.ID;
                else
                    myTopa_acpo_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Key of the payment type. As with the portfolio, Salvar uses the cached object and sends
        /// NULL when that object is null.
        /// </summary>
        private string myTopa_acpa_fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento = null;
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                if (myTipo_Pagamento == null && !myTopa_acpa_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myTopa_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myTopa_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                if (value != null)
                    myTopa_acpa_fkey = myTipo_Pagamento.ID;
                else
                    myTopa_acpa_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Key of the settlement bank. Salvar sends this key directly, in the same way as the
        /// carrier bank key.
        /// </summary>
        private string myTopa_baixa_bank_fkey = string.Empty;
        private clsBanco myBanco_de_Baixa = null;
        public clsBanco Banco_de_Baixa
        {
            get
            {
                // Uses the same lazy load as the other references, keyed by the settlement bank
                // ID.
                if (myBanco_de_Baixa == null && !myTopa_baixa_bank_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco_de_Baixa = new clsBanco(mySessao, myConexao);
                        myBanco_de_Baixa.ID = myTopa_baixa_bank_fkey;
                        myBanco_de_Baixa.Carregar();
                    }
                    else
                    {
                        myBanco_de_Baixa = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco_de_Baixa.ID = myTopa_baixa_bank_fkey;
                        myBanco_de_Baixa.Carregar();
                        myBanco_de_Baixa.Conexao.Fechar();
                    }
                }
                return myBanco_de_Baixa;
            }
            set
            {
                myBanco_de_Baixa = value;
                if (value != null)
                    myTopa_baixa_bank_fkey = myBanco_de_Baixa.ID;
                else
                    myTopa_baixa_bank_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Sent to the stored procedure as a bit on every save.
        /// </summary>
        public bool Auditado { get; set; } = false;

        /// <summary>
        /// Key of the financial settlement, held as a Guid, where Guid.Empty stands for no
        /// settlement.
        /// </summary>
        Guid myTopa_acer_fkey = Guid.Empty;
        private clsAcerto_Financeiro myAcerto_Financeiro = null;
        public clsAcerto_Financeiro Acerto_Financeiro
        {
            get
            {
                // Uses the same lazy load as the other references. The Guid is turned into a
                // string for the object's ID.
                if (myAcerto_Financeiro == null && myTopa_acer_fkey != Guid.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao);
                        myAcerto_Financeiro.ID = myTopa_acer_fkey.ToString();
                        myAcerto_Financeiro.Carregar();
                    }
                    else
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao.String_Conexao);
                        myAcerto_Financeiro.ID = myTopa_acer_fkey.ToString();
                        myAcerto_Financeiro.Carregar();
                        myAcerto_Financeiro.Conexao.Fechar();
                    }
                }
                return myAcerto_Financeiro;
            }
            set
            {
                // Guid.Parse throws FormatException when the assigned object's ID is not a valid
                // GUID string, so only settlements with GUID IDs can be linked.
                myAcerto_Financeiro = value;
                if (value != null)
                    myTopa_acer_fkey = Guid.Parse(myAcerto_Financeiro.ID);
                else
                    myTopa_acer_fkey = Guid.Empty;
            }
        }

        public DateTime Data_Exportacao_Registro { get; set; } = DateTime.MinValue;

        public DateTime Data_Entrada_Carteira { get; set; } = DateTime.MinValue;

        public clsFilial Filial 
        { 
            get 
            {
                // Uses the same lazy load as the other references, keyed by the branch ID.
                if (myFilial == null && !myTopa_site.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myTopa_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myTopa_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            set
            {
                // Assigning null leaves the key null rather than empty; the getter's blank check
                // covers both.
                myFilial = value;
                myTopa_site = myFilial?.ID;
            }
        }
        public clsFornecedor Fornecedor
        {
            get
            {
                // Uses the same lazy load as the other references, keyed by the supplier ID.
                if (myFornecedor == null && !myTopa_dist_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myTopa_dist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myTopa_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;
            }
            set
            {
                myFornecedor = value;
                myTopa_dist_fkey = myFornecedor?.ID;
            }
        }

        /// <summary>
        /// Purchase order ID, where int.MinValue is the sentinel for no order. Carregar maps a
        /// DBNull column to this sentinel, and Salvar maps the sentinel back to NULL.
        /// </summary>
        private int myTopa_buyo_id = int.MinValue;
        private clsPedido_Compra myPedido_Compra = null;
        /// <summary>
        /// Exposes the raw key without loading the order, so it can return int.MinValue.
        /// </summary>
        public int Pedido_Compra_ID
        {
            get => myTopa_buyo_id;
        }
        public clsPedido_Compra Pedido_Compra
        {
            get
            {
                // Uses the same lazy load as the other references, keyed by the integer order ID.
                if (myPedido_Compra == null && myTopa_buyo_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
                        myPedido_Compra.ID = myTopa_buyo_id;
                        myPedido_Compra.Carregar();
                    }
                    else
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao.String_Conexao);
                        myPedido_Compra.ID = myTopa_buyo_id;
                        myPedido_Compra.Carregar();
                        myPedido_Compra.Conexao.Fechar();
                    }
                }
                return myPedido_Compra;
            }
            set
            {
                myPedido_Compra = value;
                if (value != null)
                    myTopa_buyo_id = myPedido_Compra.ID;
                else
                    myTopa_buyo_id = int.MinValue;
            }
        }

        /// <summary>
        /// Purchase order item ID, which uses the same int.MinValue sentinel as the order ID.
        /// </summary>
        private int myTopa_buoi_id = int.MinValue;
        private clsPedido_Compra_Item myPedido_Compra_Item = null;
        public int Pedido_Compra_Item_ID
        {
            get => myTopa_buoi_id;
        }
        public clsPedido_Compra_Item Pedido_Compra_Item
        {
            get
            {
                // Uses the same lazy load as the other references, keyed by the integer item ID.
                if (myPedido_Compra_Item == null && myTopa_buoi_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao);
                        myPedido_Compra_Item.ID = myTopa_buoi_id;
                        myPedido_Compra_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Compra_Item = new clsPedido_Compra_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Compra_Item.ID = myTopa_buoi_id;
                        myPedido_Compra_Item.Carregar();
                        myPedido_Compra_Item.Conexao.Fechar();
                    }
                }
                return myPedido_Compra_Item;
            }
            set
            {
                myPedido_Compra_Item = value;
                if (value != null)
                    myTopa_buoi_id = myPedido_Compra_Item.ID;
                else
                    myTopa_buoi_id = int.MinValue;
            }
        }

        /// <summary>
        /// A blank ID marks a title not yet stored, which makes Salvar take the insert path. An
        /// insert fills the ID from the procedure's return value, and a failed insert resets it to
        /// empty.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// With only a session, the connection is whatever the base class sets up. The other two
        /// constructors take a connection string or an existing connection, and the lazy getters
        /// choose between those two forms for the records they load.
        /// </summary>
        public clsTitulo_Pagar(clsSessao objSessao) : base(objSessao) { }

        public clsTitulo_Pagar(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsTitulo_Pagar(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Saves without linking the emission movement to a bank import.
        /// </summary>
        public void Salvar()
        {
            Salvar(null);
        }

        /// <summary>
        /// Required references are checked on their cached objects, not on their keys. After
        /// Carregar those objects are null, so the caller must read Filial, Fornecedor and
        /// Tipo_Movimento_Financeiro_Emissao, which loads them, or assign them again before saving,
        /// or a CampoNaoPreenchido exception follows.
        /// </summary>
        public void Salvar(clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            if (myFilial == null)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial"));
            if (myFornecedor == null)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Fornecedor/Cedente"));
            if (myTipo_Movimento_Financeiro_Emissao == null)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro_Emissao"));
            if (string.IsNullOrWhiteSpace(Descricao))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descricao"));
            if (string.IsNullOrWhiteSpace(Documento))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Documento"));
            if (Data_Emissao == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Emissao"));
            if (Vencimento_Atual == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Vencimento_Atual"));

            Stored_Procedure obj;

            // With no ID the title is new; the insert procedure returns the generated key, and an
            // existing ID selects the update procedure instead.
            if (string.IsNullOrWhiteSpace(ID))
            {
                // A positive emission value is enforced only on insert, because that value becomes
                // the amount of the emission movement created below.
                if (Valor_Emissao <= 0)
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Valor_Emissao"));

                    obj = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Inserir");
                // The generated key comes back through this return parameter, declared as char of
                // length 15.
                obj.Adicionar_Parametro_Retorno("@topa_pkey", SqlDbType.Char, 15);
            }
            else
            {
                obj = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Atualizar");
                obj.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, ID);
            }

            // Sends a 5-character code derived from the server's database name; see _Resumir_Texto
            // for how it is built.
            string sNome_Bco_Resumido = _Resumir_Texto(myConexao.Pegar_Nome_Banco_Dados_Servidor(), 5);

            obj.Adicionar_Parametro("@nome_bco_dados_resumido", SqlDbType.VarChar, sNome_Bco_Resumido);
            obj.Adicionar_Parametro("@topa_site", SqlDbType.Char, myFilial.ID);
            obj.Adicionar_Parametro("@topa_desc", SqlDbType.VarChar, Descricao);
            obj.Adicionar_Parametro("@topa_docu_numb", SqlDbType.VarChar, Documento);
            obj.Adicionar_Parametro("@topa_dist_fkey", SqlDbType.Char, myFornecedor.ID);
            obj.Adicionar_Parametro("@Data_Emissao", SqlDbType.DateTime, Data_Emissao);
            obj.Adicionar_Parametro("@Data_Vencimento", SqlDbType.DateTime, Vencimento_Atual);
            obj.Adicionar_Parametro("@topa_sequ", SqlDbType.Int, Numero_Parcela);
            // Optional references are written from the loaded objects, or from the stored keys for
            // those that Carregar fills. A reference with neither goes out as NULL.
            if (myNota_Fiscal_Terceiro != null)
                obj.Adicionar_Parametro("@topa_fiin_fkey", SqlDbType.Char, myNota_Fiscal_Terceiro.Pkey);
            else
                obj.Adicionar_Parametro("@topa_fiin_fkey", SqlDbType.Char, DBNull.Value);
            // Always sends the session user's employee, whatever Criado_Por_Funcionario holds.
            obj.Adicionar_Parametro("@topa_regi_empl_fkey", SqlDbType.Char, myUsuario.Funcionario.ID);
            obj.Adicionar_Parametro("@topa_memo", SqlDbType.VarChar, Observacoes);
            obj.Adicionar_Parametro("@topa_mofi_fkey", SqlDbType.Char, myTipo_Movimento_Financeiro_Emissao.ID);
            if (!myTopa_bank_fkey.IsNullOrWhiteSpace())
                obj.Adicionar_Parametro("@topa_bank_fkey", SqlDbType.Char, myTopa_bank_fkey);
            else
                obj.Adicionar_Parametro("@topa_bank_fkey", SqlDbType.Char, DBNull.Value);
            // Unlike the optional references around it, this one is read through the property with
            // no null branch. The account must therefore be assigned or be loadable from its
            // stored key.
            obj.Adicionar_Parametro("@topa_cafl_fkey", SqlDbType.Char, Conta_Fluxo_Caixa.ID);
            if (myCarteira != null)
                obj.Adicionar_Parametro("@topa_acpo_fkey", SqlDbType.Char, myCarteira.ID);
            else
                obj.Adicionar_Parametro("@topa_acpo_fkey", SqlDbType.Char, DBNull.Value);
            if (myTipo_Pagamento != null)
                obj.Adicionar_Parametro("@topa_acpa_fkey", SqlDbType.Char, myTipo_Pagamento.ID);
            else
                obj.Adicionar_Parametro("@topa_acpa_fkey", SqlDbType.Char, DBNull.Value);
            // The MinValue sentinel is mapped to a database NULL, because DateTime.MinValue is not
            // a valid value for the SQL DateTime type.
            if (Data_Entrada_Carteira != DateTime.MinValue)
                obj.Adicionar_Parametro("@topa_data_carteira", SqlDbType.DateTime, Data_Entrada_Carteira);
            else
                obj.Adicionar_Parametro("@topa_data_carteira", SqlDbType.DateTime, DBNull.Value);
            if (!myTopa_baixa_bank_fkey.IsNullOrWhiteSpace())
                obj.Adicionar_Parametro("@topa_baixa_bank_fkey", SqlDbType.Char, myTopa_baixa_bank_fkey);
            else
                obj.Adicionar_Parametro("@topa_baixa_bank_fkey", SqlDbType.Char, DBNull.Value);
            obj.Adicionar_Parametro("@topa_auditado", SqlDbType.Bit, Auditado);
            // Sends the settlement's string ID as a uniqueidentifier, which the setter has already
            // checked to be a GUID.
            if (myAcerto_Financeiro != null)
                obj.Adicionar_Parametro("@topa_acer_fkey", SqlDbType.UniqueIdentifier, myAcerto_Financeiro.ID);
            else
                obj.Adicionar_Parametro("@topa_acer_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            // Both purchase references map the int.MinValue sentinel to NULL.
            if (myTopa_buyo_id != int.MinValue)
                obj.Adicionar_Parametro("@topa_buyo_id", SqlDbType.Int, myTopa_buyo_id);
            else
                obj.Adicionar_Parametro("@topa_buyo_id", SqlDbType.Int, DBNull.Value);
            if (myTopa_buoi_id != int.MinValue)
                obj.Adicionar_Parametro("@topa_buoi_id", SqlDbType.Int, myTopa_buoi_id);
            else
                obj.Adicionar_Parametro("@topa_buoi_id", SqlDbType.Int, DBNull.Value);

            // Captured before the try block, because the insert branch overwrites ID. The catch
            // needs to know whether it must undo that assignment.
            bool bInserindo = string.IsNullOrWhiteSpace(ID);
            try
            {
                // The main row, the emission movement and the cost-center rows are all written in
                // this one transaction, so a failure at any step rolls back all of them.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(obj);

                // Only a newly inserted title gets an emission movement; updates never create one.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    // The new key is taken from the return parameter before anything else, because
                    // the movement and the cost-center rows below need it.
                    ID = obj.Retorno_Valor.ToString();
                    myCarregado = true;
                    clsMovimento_Financeiro_Pagar objMovimento = new clsMovimento_Financeiro_Pagar(mySessao, myConexao);
                    objMovimento.Titulo_Pagar = this;
                    // The movement is dated with the database server's date, not the client clock.
                    objMovimento.Data_Movimento = myConexao.Pegar_Data_Servidor();
                    // A movement type with an empty Codigo is treated as not loaded. It receives
                    // this connection if it has none and is loaded on it, so its read runs inside
                    // the open transaction.
                    if (string.IsNullOrWhiteSpace(myTipo_Movimento_Financeiro_Emissao.Codigo))
                    {
                        if (myTipo_Movimento_Financeiro_Emissao.Conexao == null)
                            myTipo_Movimento_Financeiro_Emissao.Conexao = myConexao;
                        myTipo_Movimento_Financeiro_Emissao.Carregar();
                    }

                    // The cached object is already set, because validation required it, so this
                    // getter returns it without loading again.
                    objMovimento.Tipo_Movimento_Financeiro = Tipo_Movimento_Financeiro_Emissao;
                    objMovimento.Valor = Valor_Emissao;
                    objMovimento.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                    // Example: a new title with Valor_Emissao 250.00 gets one movement of the
                    // emission type for 250.00, linked to the bank import when one was passed.
                    objMovimento.Gerar_Movimento();
                }

                // Stored splits are cleared and then reinserted from the list, so the database
                // ends up matching the list exactly. An empty list removes every split.
                _Limpar_Centros_Custo();
                foreach (clsCentro_Custo_Receita_Rateio objRateio in myCentros_Custo_Rateio)
                {
                    obj = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Salvar_Inserir_CC");
                    obj.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, ID);
                    obj.Adicionar_Parametro("@acco_pkey", SqlDbType.Char, objRateio.Centro_Custo_Receita.ID);
                    obj.Adicionar_Parametro("@percentual", SqlDbType.Decimal, objRateio.Percentual_Rateio);
                    myConexao.Executar_Stored_Procedure(obj);
                }

                myConexao.Transacao_Commit(false);
            }
            catch (Exception erro)
            {
                // Rolls back the whole unit, and then restores a blank ID after a failed insert.
                // Otherwise the next Salvar would try to update a row that was never committed.
                myConexao.Transacao_Rollback();
                if (bInserindo)
                    ID = string.Empty;
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Requires ID and returns whether a row was found. When no row matches, the fields are
        /// left untouched and the result is false. Only the database call is wrapped for error
        /// translation.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure obj = new Stored_Procedure("sp_clsTitulo_Pagar_Carregar_ID");
            obj.Adicionar_Parametro("@ID", SqlDbType.Char, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(obj, ConexaoSqlClient.eTipo_Retorno_SP.SQLDataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            // Only the first row of the first table is used. The cost-center split is loaded only
            // when that row exists.
            if (obj.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(obj.Retorno_DataSet);
                _Carregar_Centros_Custos();
            }

            // The dataset is disposed after the row count is read, since nothing keeps a reference
            // to it.
            bool bRetorno = obj.Retorno_DataSet.Tables[0].Rows.Count > 0;
            obj.Retorno_DataSet.Dispose();
            obj = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies one result row into this object. References are loaded only as keys, with their
        /// cached objects set to null, so later property reads load the records from these keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["topa_pkey"].ToString();
            Documento = dsQry.Tables[0].Rows[0]["topa_docu_numb"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["topa_desc"].ToString();
            Valor_Emissao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["topa_valu"]);
            Valor_Liquido = Convert.ToDouble(dsQry.Tables[0].Rows[0]["topa_valu_liqu"]);
            Valor_Acrescimos = Convert.ToDouble(dsQry.Tables[0].Rows[0]["topa_othe_tax__valu"]);
            Valor_Descontos = Convert.ToDouble(dsQry.Tables[0].Rows[0]["topa_disc_valu"]);
            Vencimento_Atual = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_due__date"]);
            Vencimento_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_orig_due__date"]);
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_prin_date"]);
            // The 1900-01-01 value stands for an unpaid title and is mapped to DateTime.MinValue,
            // the class's own empty marker. The match must be exact: 1900-01-01 with any time
            // other than midnight is kept as a real date.
            if (Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Data_Quitacao"].ToString()) == DateTime.Parse("1900-01-01"))
                myData_Quitacao = DateTime.MinValue;
            else
                myData_Quitacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Data_Quitacao"].ToString());
            // Code "0" maps to Documento_Estadual_Arrecadacao, "1" to GNRE, and any other text,
            // including an empty value from NULL, to Nao_Eh_Documento_Arrecadacao.
            myDocumento_Arrecadacao_Modelo = eCOD_DA.Nao_Eh_Documento_Arrecadacao;
            if (dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_codigo"].ToString() == "0")
                myDocumento_Arrecadacao_Modelo = eCOD_DA.Documento_Estadual_Arrecadacao;
            else if (dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_codigo"].ToString() == "1")
                myDocumento_Arrecadacao_Modelo = eCOD_DA.GNRE;
            myTopa_doc_arrecadacao_uf = dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_uf"].ToString();
            Documento_Arrecadacao_Numero = dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_documento"].ToString();
            Documento_Arrecadacao_Codigo_Autenticacao_Bancaria =
                dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_autent_bancaria"].ToString();
            // Each reference is cleared through its setter before its key is written, because the
            // setter overwrites the key. Reversing the two lines would leave the key empty.
            Filial = null;
            myTopa_site = dsQry.Tables[0].Rows[0]["topa_site"].ToString();
            Fornecedor = null;
            myTopa_dist_fkey = dsQry.Tables[0].Rows[0]["Topa_dist_fkey"].ToString();
            Banco_Portador = null;
            myTopa_bank_fkey = dsQry.Tables[0].Rows[0]["topa_bank_fkey"].ToString();
            Banco_de_Baixa = null;
            myTopa_baixa_bank_fkey = dsQry.Tables[0].Rows[0]["topa_baixa_bank_fkey"].ToString();
            // The cash-flow account and the purchase references are cleared on the field directly,
            // which leaves their keys for the next lines to set.
            myConta_Fluxo_Caixa = null;
            myTopa_cafl_fkey = dsQry.Tables[0].Rows[0]["topa_cafl_fkey"].ToString();
            myPedido_Compra = null;
            // A DBNull purchase order column becomes the int.MinValue sentinel instead of throwing
            // in Convert.ToInt32.
            if (!dsQry.Tables[0].Rows[0]["topa_buyo_id"].Equals(DBNull.Value))
                myTopa_buyo_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["topa_buyo_id"]);
            else
                myTopa_buyo_id = int.MinValue;
            myPedido_Compra_Item = null;
            if (!dsQry.Tables[0].Rows[0]["topa_buoi_id"].Equals(DBNull.Value))
                myTopa_buoi_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["topa_buoi_id"]);
            else
                myTopa_buoi_id = int.MinValue;

            // SISPAG is always replaced with a new object. It stays empty unless the row carries a
            // topsp_topa_fkey value, which is taken to mean extra SISPAG data exists for this
            // title.
            clsTitulo_Pagar_Sispag objTitulo_Pagar_Sispag = new clsTitulo_Pagar_Sispag(mySessao, myConexao);
            SISPAG = objTitulo_Pagar_Sispag;
            // Each SISPAG lookup is loaded right away on this title's connection, unlike the lazy
            // references above, and only when its ID column is not blank.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_topa_fkey"].ToString()))
            {
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_cnsdc_id"].ToString()))
                {
                    clsCNAB_Sispag_Finalidade_DOC objCNAB_Sispag_Finalidade_DOC =
                        new clsCNAB_Sispag_Finalidade_DOC(mySessao, myConexao);
                    objCNAB_Sispag_Finalidade_DOC.ID = dsQry.Tables[0].Rows[0]["topsp_cnsdc_id"].ToString();
                    objCNAB_Sispag_Finalidade_DOC.Carregar();
                    SISPAG.CNAB_Sispag_Finalidade_DOC = objCNAB_Sispag_Finalidade_DOC;
                }
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_cnted_id"].ToString()))
                {
                    clsCNAB_Sispag_Finalidade_TED objCNAB_Sispag_Finalidade_TED =
                        new clsCNAB_Sispag_Finalidade_TED(mySessao, myConexao);
                    objCNAB_Sispag_Finalidade_TED.ID = dsQry.Tables[0].Rows[0]["topsp_cnted_id"].ToString();
                    objCNAB_Sispag_Finalidade_TED.Carregar();
                    SISPAG.CNAB_Sispag_Finalidade_TED = objCNAB_Sispag_Finalidade_TED;
                }
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_cnstp_id"].ToString()))
                {
                    clsCNAB_Sispag_Tipo_Pagamento objCNAB_Sispag_Tipo_Pagamento =
                        new clsCNAB_Sispag_Tipo_Pagamento(mySessao, myConexao);
                    objCNAB_Sispag_Tipo_Pagamento.ID = dsQry.Tables[0].Rows[0]["topsp_cnstp_id"].ToString();
                    objCNAB_Sispag_Tipo_Pagamento.Carregar();
                    SISPAG.CNAB_Sispag_Tipo_Pagamento = objCNAB_Sispag_Tipo_Pagamento;
                }
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_cnsfp_id"].ToString()))
                {
                    clsCNAB_Sispag_Forma_Pagamento objCNAB_Sispag_Forma_Pagamento =
                        new clsCNAB_Sispag_Forma_Pagamento(mySessao, myConexao);
                    objCNAB_Sispag_Forma_Pagamento.ID = dsQry.Tables[0].Rows[0]["topsp_cnsfp_id"].ToString();
                    objCNAB_Sispag_Forma_Pagamento.Carregar();
                    SISPAG.CNAB_Sispag_Forma_Pagamento = objCNAB_Sispag_Forma_Pagamento;
                }
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_favorecido_bank_fkey"].ToString()))
                {
                    clsBanco objBanco = new clsBanco(mySessao, myConexao);
                    objBanco.ID = dsQry.Tables[0].Rows[0]["topsp_favorecido_bank_fkey"].ToString();
                    objBanco.Carregar();
                    SISPAG.Banco_Favorecido = objBanco;
                }
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_favorecido_agencia"].ToString()))
                    SISPAG.Favorecido_Agencia = dsQry.Tables[0].Rows[0]["topsp_favorecido_agencia"].ToString();
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_sem_dac"].ToString()))
                    SISPAG.Favorecido_Conta_Sem_Dac =
                        dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_sem_dac"].ToString();
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_data_pagamento_agendado"].ToString()))
                    SISPAG.Pagamento_Agendado =
                        Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topsp_data_pagamento_agendado"]);
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_dac"].ToString()))
                    SISPAG.Favorecido_Conta_Dac = dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_dac"].ToString();
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_codigo_barras"].ToString()))
                    SISPAG.Codigo_Barra = dsQry.Tables[0].Rows[0]["topsp_codigo_barras"].ToString();
                // The discount and surcharge values are converted without a blank check, unlike
                // the text fields above.
                SISPAG.Valor_Desconto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["topsp_valor_descontos"]);
                SISPAG.Valor_Acrescimo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["topsp_valor_acrescimos"]);
            }
        }

        /// <summary>
        /// Replaces the split list with the stored rows. Each cost center is loaded in full on this
        /// connection, so N rows cost N extra reads.
        /// </summary>
        private void _Carregar_Centros_Custos()
        {
            Stored_Procedure obj = new Stored_Procedure("sp_clsTitulo_Pagar_Carregar_Centros_Custos");
            obj.Adicionar_Parametro("@toac_topa_fkey", SqlDbType.VarChar, ID);
            myConexao.Carregar_Stored_Procedure(obj, ConexaoSqlClient.eTipo_Retorno_SP.SQLDataSet);
            myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
            foreach (DataRow oRow in obj.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita_Rateio objRateio = new clsCentro_Custo_Receita_Rateio();
                objRateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao);
                objRateio.Centro_Custo_Receita.ID = oRow["toac_acco_fkey"].ToString();
                objRateio.Centro_Custo_Receita.Carregar();
                objRateio.Percentual_Rateio = Convert.ToDouble(oRow["toac_percent"]);
                myCentros_Custo_Rateio.Add(objRateio);
            }
        }

        /// <summary>
        /// Deletes every stored split of this title. It runs inside Salvar's transaction, ahead of
        /// the reinserts.
        /// </summary>
        private void _Limpar_Centros_Custo()
        {
            Stored_Procedure obj = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Limpar_Centros_Custo");
            obj.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, ID);
            myConexao.Executar_Stored_Procedure(obj);
        }

        /// <summary>
        /// Builds a code exactly iTamanho long by alternately taking characters from the front of
        /// the text and from its reversed copy. Example with "ABCDEFG" and 5: the reverse is
        /// "GFEDCBA", the loop builds "AG", "AGBF", then "AGBFCE", and stops once the length
        /// reaches 5; the left 5 characters give "AGBFC".
        /// </summary>
        private string _Resumir_Texto(string sTexto, int iTamanho)
        {
            string sInvertido = Texto.Inverter_String(sTexto);
            string sApurado = string.Empty;
            // For a short text the loop runs out first. Example: "AB" gives "ABBA", only 4
            // characters long, which then takes the zero padding below; an empty text yields
            // padding only.
            for (int i = 0; i < sTexto.Length; i++)
            {
                sApurado += sTexto[i].ToString();
                sApurado += sInvertido[i].ToString();

                if (sApurado.Length >= iTamanho)
                    break;
            }
            // Each pass adds two characters, so the length can overshoot by one; the code is cut
            // back to iTamanho here.
            sApurado = Texto.Pegar_Esquerda(sApurado, iTamanho);
            if (sApurado.Length < iTamanho)
            {
                sApurado = Texto.Preencher_Zeros(sApurado, iTamanho);
            }
            return sApurado;
        }

        /// <summary>
        /// Returns true on success and otherwise throws a translated error, so false is never
        /// returned. Related movements or splits are not touched here.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure obj = new Stored_Procedure("sp_clsTitulo_Pagar_Excluir_ID");
            obj.Adicionar_Parametro("@ID", SqlDbType.Char, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(obj);
                return true;
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Records a movement with no bank account, no bank import and no payment type.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento,
            double dValor, string sObservacoes)
        {
            Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue, null,
                string.Empty, string.Empty, null, false, false, null);
        }

        /// <summary>
        /// Same as the short form, but links the financial movement to a bank import.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento,
            double dValor, string sObservacoes, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue, null,
                string.Empty, string.Empty, null, false, false,objMovimento_Bancario_Importacao);
        }

        /// <summary>
        /// Requires a stored title. With a bank account, a bank movement is saved first and the
        /// financial movement then references it, both in one transaction.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento,
            double dValor, string sObservacoes, clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato,
            clsHistorico_Bancario objHistorico_Bancario, string sHistorico_Extrato, string sDocumento,
            clsTipo_Pagamento objTipo_Pagamento, bool bMovimento_Compensado, bool bRecalcular_Saldo_Bancario,
            clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // The transaction starts before the try, so a failure to begin it is not followed by a
            // rollback.
            myConexao.Transacao_Begin();
            try
            {
                clsMovimento_Bancario objMovimento_Bancario = null;
                // Without a bank account no bank movement exists, and the financial movement's
                // link stays null.
                if (objConta_Bancaria != null)
                {
                    objMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
                    objMovimento_Bancario.Conta_Bancaria = objConta_Bancaria;
                    objMovimento_Bancario.Data_Referencia = dData_Extrato;
                    objMovimento_Bancario.Documento = sDocumento;
                    objMovimento_Bancario.Historico = sHistorico_Extrato;
                    objMovimento_Bancario.Historico_Bancario = objHistorico_Bancario;
                    // The bank side carries the amount with its sign reversed. Example: paying
                    // 150.00 writes -150.00 to the account and 150.00 to the financial movement.
                    objMovimento_Bancario.Valor = dValor * -1;
                    objMovimento_Bancario.Tipo_Pagamento = objTipo_Pagamento;
                    objMovimento_Bancario.Compensado = bMovimento_Compensado;
                    objMovimento_Bancario.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                    // Both branches save the bank movement. The recalculation branch then rebuilds
                    // the account balance from the statement date on, using a fresh account object
                    // that is keyed by Pkey and shares this connection.
                    if (bRecalcular_Saldo_Bancario)
                    {
                        objMovimento_Bancario.Salvar();
                        clsConta_Bancaria objConta_Bancaria_Para_Recalcular = new clsConta_Bancaria(mySessao, myConexao);
                        objConta_Bancaria_Para_Recalcular.Pkey = objConta_Bancaria.Pkey;
                        objConta_Bancaria_Para_Recalcular.Recalcular_Saldo(dData_Extrato);
                        objConta_Bancaria_Para_Recalcular = null;
                    }
                    else
                    {
                        objMovimento_Bancario.Salvar();
                    }
                }


                // The financial movement always carries the positive amount, the caller's date and
                // the payment type. Gerar_Movimento runs inside the same transaction as the bank
                // movement.
                clsMovimento_Financeiro_Pagar objMovimento = new clsMovimento_Financeiro_Pagar(mySessao, myConexao);
                objMovimento.Titulo_Pagar = this;
                objMovimento.Movimento_Bancario = objMovimento_Bancario;
                objMovimento.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                objMovimento.Data_Movimento = dData_Movimento;
                objMovimento.Tipo_Movimento_Financeiro = objMovimento_Financeiro;
                objMovimento.Valor = dValor;
                objMovimento.Observacoes = sObservacoes;
                objMovimento.Tipo_Pagamento = objTipo_Pagamento;
                objMovimento.Gerar_Movimento();

                myConexao.Transacao_Commit(false);
            }
            catch (Exception)
            {
                // Rolls back both movements and rethrows the original exception untranslated,
                // which keeps its stack trace, unlike Salvar.
                myConexao.Transacao_Rollback();
                throw;
            }
        }
    }
}
