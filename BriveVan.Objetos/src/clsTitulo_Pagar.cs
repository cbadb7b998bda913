/*
 * Reads and writes one row of the Account_ToPay table through stored procedures on the inherited
 * connection. Related records such as branch, supplier, banks, cash-flow account and sessions are
 * kept as raw keys and loaded on first read, either on the open connection or on a temporary one
 * built from its connection string. Salvar checks required data, then inserts or updates inside a
 * transaction; an insert also records the emission movement, and every save rewrites the
 * cost-centre split. Carregar needs Pkey and fills the fields, cost centres and SISPAG data, while
 * Movimentar posts a title movement and, optionally, a bank movement in one transaction.
 */
using System;

using System.Collections.Generic;

using CALTARIX;
using CALTARIX.Extensions;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Binds the class to the Account_ToPay table with topa_id as its key column; Salvar also
    /// queries that table directly by topa_pkey to get topa_id after an insert.
    /// </summary>
    [CALTARIX_TabelaMetadado("Account_ToPay", "topa_id")]
    public class clsTitulo_Pagar : ClasseBaseV2<clsTitulo_Pagar>
    {
        /// <summary>
        /// Cache fields for the lazily loaded related objects. Each one stays null until its
        /// property getter runs with a non-empty key, or until a caller assigns it.
        /// _Carregar_Campos resets most of them so that stale objects are not returned after a
        /// reload.
        /// </summary>
        private clsFilial myFilial;
        private clsFornecedor myFornecedor;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiro;
        private clsFuncionario myCriado_Por_Funcionario;
        private clsCarteira_Titulo myCarteira;
        private clsTipo_Pagamento myTipo_Pagamento;
        private clsAcerto_Financeiro myAcerto_Financeiro;
        /// <summary>
        /// Unlike the other caches this holds an enum value. A fresh object that was never loaded
        /// reports value 0, which is Documento_Estadual_Arrecadacao rather than
        /// Nao_Eh_Documento_Arrecadacao, until _Carregar_Campos sets it.
        /// </summary>
        private eCOD_DA myDocumento_Arrecadacao_Modelo;
        private clsUF myDocumento_Arrecadacao_UF;
        private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro_Emissao;
        private clsBanco myBanco_Portador;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa;
        private clsBanco myBanco_de_Baixa;
        private clsPedido_Compra myPedido_Compra;
        private clsPedido_Compra_Item myPedido_Compra_Item;
        private clsProjeto myProjeto;
        /// <summary>
        /// Both session caches are built with myUsuario instead of mySessao, unlike every other
        /// related object in this class.
        /// </summary>
        private clsSessao mySessao_Criacao;
        private clsSessao mySessao_Alteracao;

        /// <summary>
        /// Character key returned by the insert procedure. Carregar, Excluir, Total_Quitado and the
        /// other database operations require it, and they reject an empty or whitespace value.
        /// </summary>
        [CALTARIX_CampometaDado("topa_pkey")]
        public string Pkey { get; set; } = String.Empty;
        /// <summary>
        /// int.MinValue means "not saved yet". Salvar inserts only when this is int.MinValue and
        /// Pkey is empty; otherwise it updates by this ID.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Stays null until _Carregar_Campos runs. Every load then replaces it with a new instance,
        /// even when the row has no SISPAG data.
        /// </summary>
        public clsTitulo_Pagar_Sispag SISPAG { get; set; }

        /// <summary>
        /// Raw foreign-key values read from the row and sent back on save. The matching object
        /// properties load from these keys and keep them in step when they are assigned.
        /// </summary>
        private string myTopa_site = String.Empty;
        private string myTopa_dist_fkey = String.Empty;
        /// <summary>
        /// Set only by _Carregar_Campos. DateTime.MinValue means no settlement date, including when
        /// the stored date is 1900-01-01.
        /// </summary>
        private DateTime myData_Quitacao = DateTime.MinValue;
        private string myTopa_fiin_fkey = String.Empty;
        private string myTopa_regi_empl_fkey = String.Empty;
        private string myTopa_acpo_fkey = String.Empty;
        private string myTopa_acpa_fkey = String.Empty;
        /// <summary>
        /// Guid.Empty is the "no settlement" sentinel, so the Acerto_Financeiro getter tests it
        /// instead of testing for a blank string.
        /// </summary>
        private Guid myTopa_acer_fkey = Guid.Empty;
        /// <summary>
        /// State abbreviation of the collection document, used as Sigla when clsUF is loaded
        /// lazily. The setter of Documento_Arrecadacao_UF writes an empty string here when it is
        /// given null.
        /// </summary>
        private String myTopa_doc_arrecadacao_uf = String.Empty;

        public String Documento_Arrecadacao_Numero { get; set; } = String.Empty;
        public String Documento_Arrecadacao_Codigo_Autenticacao_Bancaria { get; set; } = String.Empty;

        /// <summary>
        /// Filled from topa_doc_arrecadacao_codigo during load; none of the save procedures in this
        /// class receive it.
        /// </summary>
        public eCOD_DA Documento_Arrecadacao_Modelo
        {
            get { return myDocumento_Arrecadacao_Modelo; }
            set { myDocumento_Arrecadacao_Modelo = value; }
        }

        /// <summary>
        /// Lazy getter that shows the pattern every related-object property here follows. If
        /// nothing is cached and the key is present, it builds the object on the shared connection
        /// when that is open. Otherwise it builds it from the connection string, loads it and
        /// closes that private connection, so the caller's connection state is left as it was.
        /// </summary>
        public clsUF Documento_Arrecadacao_UF
        {
            get
            {
                // A cached object, including one assigned by a caller, is returned as it is and
                // never reloaded here.
                if (myDocumento_Arrecadacao_UF == null)
                {
                    if (!myTopa_doc_arrecadacao_uf.IsNullOrWhiteSpace())
                    {
                        // Reusing an open connection keeps the load inside any transaction already
                        // running on myConexao, such as the one held by Salvar.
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
                            // Closes only the connection that the new object opened for itself;
                            // the related object keeps its loaded data after that.
                            myDocumento_Arrecadacao_UF.Conexao.Fechar();
                        }
                    }
                }
                return myDocumento_Arrecadacao_UF;
            }
            // Assigning null clears the abbreviation to an empty string, so a later read does not
            // reload the old state.
            set { myDocumento_Arrecadacao_UF = value; myTopa_doc_arrecadacao_uf = myDocumento_Arrecadacao_UF?.Sigla ?? String.Empty; }
        }

        /// <summary>
        /// Starts as an empty list, so Salvar with no cost centres only clears the stored split.
        /// _Carregar_Centros_Custos replaces the list instead of adding to it.
        /// </summary>
        private List<clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();

        public String Descricao { get; set; } = String.Empty;
        public String Documento { get; set; } = String.Empty;
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        public DateTime Vencimento_Original { get; private set; } = DateTime.MinValue;
        public DateTime Vencimento_Atual { get; set; } = DateTime.MinValue;

        /// <summary>
        /// The setter stores the caller's list reference as it is; null is not replaced with an
        /// empty list here.
        /// </summary>
        public List<clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio
        {
            get { return myCentros_Custo_Rateio; }
            set { myCentros_Custo_Rateio = value; }
        }


        /// <summary>
        /// Exposes the raw supplier key without triggering the lazy load in Fornecedor.
        /// </summary>
        public string Fornecedor_ID { get { return myTopa_dist_fkey; } }

        public string Nota_Fiscal_Terceiro_ID { get { return myTopa_fiin_fkey; } }

        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null)
                {
                    if (!myTopa_dist_fkey.IsNullOrWhiteSpace())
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
                }
                return myFornecedor;
            }
            // Through ?. a null supplier stores null in the key rather than an empty string,
            // unlike most setters here; _Carregar_Campos relies on this and reassigns the key
            // right after nulling the property.
            set { myFornecedor = value; myTopa_dist_fkey = myFornecedor?.ID; }
        }
        public decimal Valor_Emissao { get; set; }
        /// <summary>
        /// Net, surcharge, discount and paid amounts are read-only for callers; only
        /// _Carregar_Campos fills them from the row.
        /// </summary>
        public decimal Valor_Liquido { get; private set; }
        public decimal Valor_Acrescimos { get; private set; }
        public decimal Valor_Descontos { get; private set; }
        public decimal Valor_Quitado { get; private set; }
        /// <summary>
        /// Read-only; see the 1900-01-01 mapping in _Carregar_Campos.
        /// </summary>
        public DateTime Data_Quitacao { get { return myData_Quitacao; } }
        public String Observacoes { get; set; } = String.Empty;

        private string myTopa_mofi_fkey = String.Empty;

        private string myTopa_bank_fkey = String.Empty;

        private string myTopa_cafl_fkey = String.Empty;

        public int Numero_Parcela { get; set; }
        public DateTime Data_Exportacao_Registro { get; set; } = DateTime.MinValue;
        public DateTime Data_Entrada_Carteira { get; set; } = DateTime.MinValue;
        public String Pedido_Venda_ID { get; set; } = String.Empty;

        /// <summary>
        /// Key of the bank used for write-off, kept apart from myTopa_bank_fkey, the bearer bank.
        /// </summary>
        private string myTopa_baixa_bank_fkey = String.Empty;

        /// <summary>
        /// Purchase order and order item IDs use int.MinValue as "none"; Salvar turns that into
        /// DBNull for the procedure.
        /// </summary>
        private int myTopa_buyo_id = int.MinValue;

        private int myTopa_buoi_id = int.MinValue;

        /// <summary>
        /// Project key kept as text; Salvar sends it as an int only when it parses, so a blank or
        /// non-numeric key is sent as DBNull.
        /// </summary>
        private string myTopa_proj_fkey = String.Empty;

        /// <summary>
        /// Audit timestamps written only by _Carregar_Campos from topa_regi_date and
        /// topa_alteracao_data.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Session IDs that created and last changed the row. The matching getters compare them
        /// with String.Empty exactly instead of checking for whitespace.
        /// </summary>
        private string myTopa_criacao_sessa_id = string.Empty;

        private string myTopa_alteracao_sessa_id = string.Empty;

        /// <summary>
        /// Third-party invoice loaded by Pkey, not ID. Its key is trimmed on load, so padding from
        /// the stored value does not reach this lookup.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiro
        {
            get
            {
                if (myNota_Fiscal_Terceiro == null)
                {
                    if (!myTopa_fiin_fkey.IsNullOrWhiteSpace())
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
                }
                return myNota_Fiscal_Terceiro;
            }
            set
            {
                myNota_Fiscal_Terceiro = value;
                if (value != null)
                {
                    // Copies the invoice's Pkey, so assigning an unsaved invoice leaves whatever
                    // key it has, possibly empty.
                    myTopa_fiin_fkey = myNota_Fiscal_Terceiro.Pkey;
                }
                else
                {
                    myTopa_fiin_fkey = String.Empty;
                }
            }
        }

        public clsFuncionario Criado_Por_Funcionario
        {
            get
            {
                if (myCriado_Por_Funcionario == null)
                {
                    if (!myTopa_regi_empl_fkey.IsNullOrWhiteSpace())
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
                }
                return myCriado_Por_Funcionario;
            }
            set
            {
                myCriado_Por_Funcionario = value;
                if (value != null)
                {
                    myTopa_regi_empl_fkey = myCriado_Por_Funcionario.ID;
                }
                else
                {
                    myTopa_regi_empl_fkey = String.Empty;
                }
            }
        }

        /// <summary>
        /// Emission movement type, required by Salvar. On insert it also sets the type of the first
        /// title movement, so it has to hold a loadable key.
        /// </summary>
        public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro_Emissao
        {
            get
            {
                if (myTipo_Movimento_Financeiro_Emissao == null)
                {
                    if (!myTopa_mofi_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myTipo_Movimento_Financeiro_Emissao =
                                new clsTipo_Movimento_Financeiro(mySessao, myConexao);
                            myTipo_Movimento_Financeiro_Emissao.ID = myTopa_mofi_fkey;
                            myTipo_Movimento_Financeiro_Emissao.Carregar();
                        }
                        else
                        {
                            myTipo_Movimento_Financeiro_Emissao =
                                new clsTipo_Movimento_Financeiro(mySessao, myConexao.String_Conexao);
                            myTipo_Movimento_Financeiro_Emissao.ID = myTopa_mofi_fkey;
                            myTipo_Movimento_Financeiro_Emissao.Carregar();
                            myTipo_Movimento_Financeiro_Emissao.Conexao.Fechar();
                        }
                    }
                }
                return myTipo_Movimento_Financeiro_Emissao;
            }
            set
            {
                myTipo_Movimento_Financeiro_Emissao = value;
                if (value != null)
                {
                    myTopa_mofi_fkey = myTipo_Movimento_Financeiro_Emissao.ID;
                }
                else
                {
                    myTopa_mofi_fkey = String.Empty;
                }
            }
        }

        public clsBanco Banco_Portador
        {
            get
            {
                if (myBanco_Portador == null)
                {
                    if (!myTopa_bank_fkey.IsNullOrWhiteSpace())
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
                }
                return myBanco_Portador;
            }
            set
            {
                myBanco_Portador = value;
                if (value != null)
                {
                    myTopa_bank_fkey = myBanco_Portador.ID;
                }
                else
                {
                    myTopa_bank_fkey = String.Empty;
                }
            }
        }

        /// <summary>
        /// Cash-flow account, required by Salvar and sent as it is, without the DBNull conversion
        /// used for the optional keys.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                if (myConta_Fluxo_Caixa == null)
                {
                    if (!myTopa_cafl_fkey.IsNullOrWhiteSpace())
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
                }
                return myConta_Fluxo_Caixa;
            }
            set
            {
                myConta_Fluxo_Caixa = value;
                if (value != null)
                {
                    myTopa_cafl_fkey = myConta_Fluxo_Caixa.ID;
                }
                else
                {
                    myTopa_cafl_fkey = String.Empty;
                }
            }
        }

        /// <summary>
        /// Title portfolio key, topa_acpo_fkey, sent as DBNull when blank.
        /// </summary>
        public clsCarteira_Titulo Carteira
        {
            get
            {
                if (myCarteira == null)
                {
                    if (!myTopa_acpo_fkey.IsNullOrWhiteSpace())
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
                }
                return myCarteira;
            }
            set
            {
                myCarteira = value;
                if (value != null)
                {
                    myTopa_acpo_fkey = myCarteira.ID;
                }
                else
                {
                    myTopa_acpo_fkey = String.Empty;
                }
            }
        }

        /// <summary>
        /// Payment type key, topa_acpa_fkey, sent as DBNull when blank.
        /// </summary>
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                if (myTipo_Pagamento == null)
                {
                    if (!myTopa_acpa_fkey.IsNullOrWhiteSpace())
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
                }
                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                if (value != null)
                {
                    myTopa_acpa_fkey = myTipo_Pagamento.ID;
                }
                else
                {
                    myTopa_acpa_fkey = String.Empty;
                }
            }
        }

        /// <summary>
        /// Write-off bank, read and written like Banco_Portador but through its own key.
        /// </summary>
        public clsBanco Banco_de_Baixa
        {
            get
            {
                if (myBanco_de_Baixa == null)
                {
                    if (!myTopa_baixa_bank_fkey.IsNullOrWhiteSpace())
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
                }
                return myBanco_de_Baixa;
            }
            set
            {
                myBanco_de_Baixa = value;
                if (value != null)
                {
                    myTopa_baixa_bank_fkey = myBanco_de_Baixa.ID;
                }
                else
                {
                    myTopa_baixa_bank_fkey = String.Empty;
                }
            }
        }

        /// <summary>
        /// Sent as a bit parameter on both insert and update, and read back from topa_auditado.
        /// </summary>
        public bool Auditado { get; set; }

        /// <summary>
        /// Settlement loaded by the string form of its Guid key. A load does not clear this cache,
        /// and Salvar does not send the key.
        /// </summary>
        public clsAcerto_Financeiro Acerto_Financeiro
        {
            get
            {
                if (myAcerto_Financeiro == null)
                {
                    if (myTopa_acer_fkey != Guid.Empty)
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
                }
                return myAcerto_Financeiro;
            }
            set
            {
                myAcerto_Financeiro = value;
                // Guid.Parse throws a FormatException when the assigned settlement's ID is not a
                // Guid string; in that case the cached object has already been replaced, but the
                // key keeps its old value.
                myTopa_acer_fkey = (myAcerto_Financeiro != null) ? Guid.Parse(myAcerto_Financeiro.ID) : Guid.Empty;
            }
        }

        public clsFilial Filial
        {
            get
            {
                if (myFilial == null)
                {
                    if (!myTopa_site.IsNullOrWhiteSpace())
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
                }
                return myFilial;
            }
            set
            {
                myFilial = value;
                // A null branch leaves a null key, which the required-field check in Salvar then
                // rejects.
                myTopa_site = myFilial?.ID;
            }
        }

        /// <summary>
        /// Raw purchase order ID; int.MinValue when none is linked.
        /// </summary>
        public int Pedido_Compra_ID { get { return myTopa_buyo_id; } }

        public clsPedido_Compra Pedido_Compra
        {
            get
            {
                if (myPedido_Compra == null)
                {
                    // The int.MinValue sentinel takes the place of the blank-string test used for
                    // text keys.
                    if (myTopa_buyo_id != int.MinValue)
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
                }
                return myPedido_Compra;
            }
            set
            {
                myPedido_Compra = value;
                if (value != null)
                {
                    myTopa_buyo_id = myPedido_Compra.ID;
                }
                else
                {
                    // Resets to the sentinel so that Salvar sends DBNull for @topa_buyo_id.
                    myTopa_buyo_id = int.MinValue;
                }
            }
        }

        public int Pedido_Compra_Item_ID { get { return myTopa_buoi_id; } }

        /// <summary>
        /// Purchase order item, handled like Pedido_Compra through myTopa_buoi_id.
        /// </summary>
        public clsPedido_Compra_Item Pedido_Compra_Item
        {
            get
            {
                if (myPedido_Compra_Item == null)
                {
                    if (myTopa_buoi_id != int.MinValue)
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
                }
                return myPedido_Compra_Item;
            }
            set
            {
                myPedido_Compra_Item = value;
                if (value != null)
                {
                    myTopa_buoi_id = myPedido_Compra_Item.ID;
                }
                else
                {
                    myTopa_buoi_id = int.MinValue;
                }
            }
        }

        /// <summary>
        /// Raw project key as stored; see Salvar for how it is converted to an int.
        /// </summary>
        public string Projeto_ID { get { return myTopa_proj_fkey; } }

        /// <summary>
        /// Lazily loaded project, following the same open-or-temporary connection rule as the other
        /// related objects.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                if (myProjeto == null)
                {
                    if (!myTopa_proj_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myProjeto = new clsProjeto(mySessao, myConexao);
                            myProjeto.ID = myTopa_proj_fkey;
                            myProjeto.Carregar();
                        }
                        else
                        {
                            myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                            myProjeto.ID = myTopa_proj_fkey;
                            myProjeto.Carregar();
                            myProjeto.Conexao.Fechar();
                        }
                    }
                }
                return myProjeto;
            }
            set
            {
                myProjeto = value;
                if (value != null)
                {
                    myTopa_proj_fkey = myProjeto.ID;
                }
                else
                {
                    myTopa_proj_fkey = String.Empty;
                }
            }
        }

        public string Sessao_Criacao_ID { get { return myTopa_criacao_sessa_id; } }

        /// <summary>
        /// Session that created the row, rebuilt from its ID with the inherited user object.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null)
                {
                    // Compared with String.Empty exactly, so a key made only of spaces still
                    // triggers a load attempt.
                    if (myTopa_criacao_sessa_id != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                            mySessao_Criacao.ID = myTopa_criacao_sessa_id;
                            mySessao_Criacao.Carregar();
                        }
                        else
                        {
                            mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                            mySessao_Criacao.ID = myTopa_criacao_sessa_id;
                            mySessao_Criacao.Carregar();
                            mySessao_Criacao.Conexao.Fechar();
                        }
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                {
                    myTopa_criacao_sessa_id = mySessao_Criacao.ID;
                }
                else
                {
                    myTopa_criacao_sessa_id = String.Empty;
                }
            }
        }

        public string Sessao_Alteracao_ID { get { return myTopa_alteracao_sessa_id; } }

        /// <summary>
        /// Session of the last change; it mirrors Sessao_Criacao but uses topa_alteracao_sessa_id.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null)
                {
                    if (myTopa_alteracao_sessa_id != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                            mySessao_Alteracao.ID = myTopa_alteracao_sessa_id;
                            mySessao_Alteracao.Carregar();
                        }
                        else
                        {
                            mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                            mySessao_Alteracao.ID = myTopa_alteracao_sessa_id;
                            mySessao_Alteracao.Carregar();
                            mySessao_Alteracao.Conexao.Fechar();
                        }
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                {
                    myTopa_alteracao_sessa_id = mySessao_Alteracao.ID;
                }
                else
                {
                    myTopa_alteracao_sessa_id = String.Empty;
                }
            }
        }

        /// <summary>
        /// ID of the bank movement created by the last _Movimentar call, or empty when that call
        /// had no bank account.
        /// </summary>
        public String Movimento_Bancario_ID { get; private set; } = String.Empty;

        /// <summary>
        /// Modelo de Documento de Arrecadação
        /// </summary>
        public enum eCOD_DA
        {
            /// <summary>
            /// The fallback when the stored code is neither "0" nor "1"; the other two members
            /// match those stored codes.
            /// </summary>
            Nao_Eh_Documento_Arrecadacao = -1,
            Documento_Estadual_Arrecadacao = 0,
            GNRE = 1
        }

        #region Construtores
        /// <summary>
        /// The three constructors differ only in what they pass to the base class: the session
        /// alone, a connection string, or an existing connection object.
        /// </summary>
        public clsTitulo_Pagar(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsTitulo_Pagar(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsTitulo_Pagar(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        /// <summary>
        /// Saves without linking an imported bank movement to the emission movement.
        /// </summary>
        public void Salvar()
        {
            Salvar(null);
        }

        #region Salvar
        /// <summary>
        /// Validates that branch, supplier, emission movement type, cash-flow account, description,
        /// document, issue date and current due date are filled, in that order, and throws a
        /// translated error naming the first one missing. It then chooses insert or update and runs
        /// everything in one transaction on myConexao.
        /// </summary>
        public void Salvar(clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            // Validando campos obrigatórios
            if (myTopa_site.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial"));
            }

            if (myTopa_dist_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Fornecedor/Cedente"));
            }

            if (myTopa_mofi_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo_Movimento_Financeiro_Emissao"));
            }

            if (myTopa_cafl_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta_Fluxo_Caixa"));
            }

            if (string.IsNullOrWhiteSpace(this.Descricao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descricao"));
            }

            if (string.IsNullOrWhiteSpace(this.Documento))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Documento"));
            }

            if (this.Data_Emissao == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Emissao"));
            }

            if (this.Vencimento_Atual == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Vencimento_Atual"));
            }

            // Montando a procedure
            Stored_Procedure objSPR;

            // Insert path: no Pkey and the ID still int.MinValue. A loaded object always has both,
            // so it takes the update path.
            if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
            {
                // Only an insert requires a positive amount, for example 0 or -10 is rejected. The
                // value is not a procedure parameter here; it is stored through the emission
                // movement created after the insert.
                if (this.Valor_Emissao <= 0)
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Valor_Emissao"));
                }

                objSPR = new Stored_Procedure("sp_clsTitulo_Pagar_Inserir");
                // Output parameter that returns the new topa_pkey, read back through Retorno_Valor
                // after execution.
                objSPR.Adicionar_Parametro_Retorno("@topa_pkey", SqlDbType.Char, 15);
                // The creator is always the current user's employee, whatever
                // Criado_Por_Funcionario holds.
                objSPR.Adicionar_Parametro("@topa_regi_empl_fkey", SqlDbType.Char, myUsuario.Funcionario_ID);
                objSPR.Adicionar_Parametro("@topa_mofi_fkey", SqlDbType.Char, myTopa_mofi_fkey);
                // Sends a five-character digest of the upper-cased server database name built by
                // _Resumir_Texto, for example "AB" becomes a two-pair interleave padded by
                // Preencher_Zeros to length five.
                String nome_Banco_Dados_Resumido = _Resumir_Texto(myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper(), 5);
                objSPR.Adicionar_Parametro("@nome_bco_dados_resumido", SqlDbType.VarChar, nome_Banco_Dados_Resumido);
                objSPR.Adicionar_Parametro("@topa_site", SqlDbType.Char, myTopa_site);
                objSPR.Adicionar_Parametro("@topa_dist_fkey", SqlDbType.Char, myTopa_dist_fkey);
            }
            else
            {
                // Update identifies the row by ID alone; branch, supplier and emission movement
                // type are sent only on insert.
                objSPR = new Stored_Procedure("sp_clsTitulo_Pagar_Atualizar");
                objSPR.Adicionar_Parametro("@topa_id", SqlDbType.Int, ID);
            }

            // Parameters shared by insert and update. Optional text keys go through _Valor_Ou_Nulo
            // so that blanks reach the database as NULL.
            objSPR.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            objSPR.Adicionar_Parametro("@topa_desc", SqlDbType.VarChar, this.Descricao);
            objSPR.Adicionar_Parametro("@topa_docu_numb", SqlDbType.VarChar, this.Documento);
            objSPR.Adicionar_Parametro("@Data_Emissao", SqlDbType.DateTime, this.Data_Emissao);
            objSPR.Adicionar_Parametro("@Data_Vencimento", SqlDbType.DateTime, this.Vencimento_Atual);
            objSPR.Adicionar_Parametro("@topa_sequ", SqlDbType.Int, this.Numero_Parcela);
            objSPR.Adicionar_Parametro("@topa_fiin_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTopa_fiin_fkey));
            objSPR.Adicionar_Parametro("@topa_memo", SqlDbType.VarChar, this.Observacoes);
            objSPR.Adicionar_Parametro("@topa_bank_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTopa_bank_fkey));
            objSPR.Adicionar_Parametro("@topa_cafl_fkey", SqlDbType.Char, myTopa_cafl_fkey);
            objSPR.Adicionar_Parametro("@topa_acpo_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTopa_acpo_fkey));
            objSPR.Adicionar_Parametro("@topa_acpa_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTopa_acpa_fkey));
            // DateTime.MinValue is the in-memory "unset" marker and is turned into DBNull instead
            // of being sent as a date.
            if (Data_Entrada_Carteira != DateTime.MinValue)
            {
                objSPR.Adicionar_Parametro("@topa_data_carteira", SqlDbType.DateTime, this.Data_Entrada_Carteira);
            }
            else
            {
                objSPR.Adicionar_Parametro("@topa_data_carteira", SqlDbType.DateTime, System.DBNull.Value);
            }

            objSPR.Adicionar_Parametro("@topa_baixa_bank_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTopa_baixa_bank_fkey));
            objSPR.Adicionar_Parametro("@topa_auditado", SqlDbType.Bit, this.Auditado);

            // Purchase order and item IDs equal to int.MinValue are sent as DBNull, mirroring how
            // _Carregar_Campos maps a DBNull column back to int.MinValue.
            if (myTopa_buyo_id != int.MinValue)
            {
                objSPR.Adicionar_Parametro("@topa_buyo_id", SqlDbType.Int, myTopa_buyo_id);
            }
            else
            {
                objSPR.Adicionar_Parametro("@topa_buyo_id", SqlDbType.Int, System.DBNull.Value);
            }

            if (myTopa_buoi_id != int.MinValue)
            {
                objSPR.Adicionar_Parametro("@topa_buoi_id", SqlDbType.Int, myTopa_buoi_id);
            }
            else
            {
                objSPR.Adicionar_Parametro("@topa_buoi_id", SqlDbType.Int, System.DBNull.Value);
            }

            // The text project key is converted to int; for example "42" is sent as 42, while ""
            // or "abc" are sent as DBNull.
            if (int.TryParse(myTopa_proj_fkey, out int convertido))
            {
                objSPR.Adicionar_Parametro("@topa_proj_fkey", SqlDbType.Int, convertido);
            }
            else
            {
                objSPR.Adicionar_Parametro("@topa_proj_fkey", SqlDbType.Int, System.DBNull.Value);
            }

            // Pedido_Venda_ID is sent as a uniqueidentifier only when it parses as a Guid. The
            // empty string produced when loading a NULL column therefore round-trips as DBNull.
            if (Guid.TryParse(Pedido_Venda_ID, out Guid selo_pkey))
            {
                objSPR.Adicionar_Parametro("@topa_selo_fkey", SqlDbType.UniqueIdentifier, selo_pkey);
            }
            else
            {
                objSPR.Adicionar_Parametro("@topa_selo_fkey", SqlDbType.UniqueIdentifier, System.DBNull.Value);
            }

            // Added only when updating, since this is the exact negation of the insert test.
            if ((!string.IsNullOrWhiteSpace(Pkey)) || (ID != int.MinValue))
            {
                objSPR.Adicionar_Parametro("@gravar_outros", SqlDbType.Bit, true);
            }

            // Captured before the transaction because Pkey and ID change on a successful insert,
            // and the catch block needs to know which path was taken.
            bool bInserindo = string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue;

            try
            {
                // Everything up to the commit, including the emission movement and the cost-centre
                // rewrite, runs in this transaction.
                myConexao.Transacao_Begin();

                // Inserindo o Título no banco de dados
                myConexao.Executar_Stored_Procedure(objSPR);

                // Se for inserir, precisa atualizar as informações do objeto, inserir o movimento e fechar a transação
                if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
                {
                    // Evaluated before Pkey is assigned, so it still holds for an insert. The new
                    // key comes from the procedure's return parameter.
                    Pkey = objSPR.Retorno_Valor.ToString();
                    // Reads the identity column by the new key, doubling any single quote so that
                    // the key stays one SQL literal; this runs on myConexao inside the open
                    // transaction.
                    ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT topa_id FROM Account_ToPay WHERE topa_pkey = '" + Pkey.Replace("'", "''") + "'", null));
                    // Marks the object as loaded so that later operations treat it as existing,
                    // even though only Pkey and ID were refreshed.
                    this.myCarregado = true;

                    // Inserindo movimentação do título
                    clsTitulo_Pagar_Movimento objMovimentacao = new clsTitulo_Pagar_Movimento(mySessao, myConexao);
                    // The movement receives this object itself, which now carries the freshly
                    // assigned Pkey and ID.
                    objMovimentacao.Titulo_Pagar = this;

                    // The movement date is the database server's date, not the client clock.
                    objMovimentacao.Data_Movimento = myConexao.Pegar_Data_Servidor();

                    // Reads the cache field directly, so the emission type is reloaded on this
                    // connection only when its Codigo is blank, for example when a caller assigned
                    // an object that was never loaded.
                    if (string.IsNullOrWhiteSpace(myTipo_Movimento_Financeiro_Emissao.Codigo))
                    {
                        if (myTipo_Movimento_Financeiro_Emissao.Conexao == null)
                        {
                            myTipo_Movimento_Financeiro_Emissao.Conexao = myConexao;
                        }

                        myTipo_Movimento_Financeiro_Emissao.Carregar();
                    }

                    // Going through the property here may trigger its lazy load if the cache is
                    // still empty.
                    objMovimentacao.Tipo_Movimento_Financeiro = this.Tipo_Movimento_Financeiro_Emissao;
                    // The initial movement carries the full emission value and links the optional
                    // imported bank movement.
                    objMovimentacao.Valor = this.Valor_Emissao;
                    objMovimentacao.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;

                    // Runs inside the same transaction, so a failure here rolls back the newly
                    // inserted title too.
                    objMovimentacao.Gerar_Movimento();
                }

                // Excluir todos os registros de ccusto e depois gravar novamente
                _Limpar_Centros_Custo();

                // Inserção de Centros de Custo
                foreach (clsCentro_Custo_Receita_Rateio centroCustoRateio in myCentros_Custo_Rateio)
                {
                    // One insert call per cost-centre entry, keyed by the title Pkey and the cost
                    // centre ID, with the percentage as a decimal. Totals are not checked here.
                    objSPR = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Salvar_Inserir_CC");
                    objSPR.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Pkey);
                    objSPR.Adicionar_Parametro("@acco_pkey", SqlDbType.Char, centroCustoRateio.Centro_Custo_Receita.ID);
                    objSPR.Adicionar_Parametro("@percentual", SqlDbType.Decimal, centroCustoRateio.Percentual_Rateio);
                    myConexao.Executar_Stored_Procedure(objSPR);
                }

                // The single commit point for the header, the emission movement and the cost
                // centres.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception e)
            {
                // Any failure rolls back the whole save before the error is translated and
                // rethrown.
                myConexao.Transacao_Rollback();
                if (bInserindo)
                {
                    // Restores the "not saved" sentinels, so that a retry after a failed insert
                    // inserts again instead of updating a row that was rolled back.
                    Pkey = String.Empty;
                    ID = int.MinValue;
                }
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Maps null, empty or whitespace-only text to DBNull.Value and returns any other text
        /// unchanged, so optional keys are stored as NULL.
        /// </summary>
        private static object _Valor_Ou_Nulo(string sCodigo)
        {
            if (!string.IsNullOrWhiteSpace(sCodigo))
            {
                return sCodigo;
            }
            else
            {
                return System.DBNull.Value;
            }
        }

        #endregion

        #region Carregar

        /// <summary>
        /// Loads the row by Pkey; an ID alone is not enough. It returns true when a row was found
        /// and false otherwise, leaving the fields untouched when nothing was found.
        /// </summary>
        public bool Carregar()
        {
            if ((string.IsNullOrWhiteSpace(Pkey)))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSPR = new Stored_Procedure("sp_clsTitulo_Pagar_Carregar_ID");
            objSPR.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey);

            try
            {
                // Procedure errors are translated. A missing row is not an error: it shows up as
                // an empty first table.
                myConexao.Carregar_Stored_Procedure(objSPR, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Cost centres are loaded only after the header fields, since the second query is
            // keyed by the Pkey set from the row.
            if (objSPR.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSPR.Retorno_DataSet);
                _Carregar_Centros_Custos();
            }

            bool booRetorno = objSPR.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once the row has been copied into fields, so nothing keeps a
            // reference to it.
            objSPR.Retorno_DataSet.Dispose();
            objSPR = null;

            return booRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the object and resets the cached related
        /// objects, so each one reloads from the new keys on its next read. Nullable integer and
        /// date columns are checked against DBNull first; other columns are converted directly.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            // Pkey and ID are both overwritten from the row, so a later Salvar takes the update
            // path.
            this.Pkey = dsQry.Tables[0].Rows[0]["topa_pkey"].ToString();
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["topa_id"]);
            this.Auditado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["topa_auditado"]);
            this.Documento = dsQry.Tables[0].Rows[0]["topa_docu_numb"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["topa_desc"].ToString();
            this.Valor_Emissao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topa_valu"]);
            this.Valor_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topa_valu_liqu"]);
            this.Valor_Acrescimos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topa_othe_tax__valu"]);
            this.Valor_Descontos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topa_disc_valu"]);
            this.Valor_Quitado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topa_paid_valu"]);
            this.Vencimento_Atual = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_due__date"]);
            this.Vencimento_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_orig_due__date"]);
            this.Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_prin_date"]);
            // The value goes through ToString and back to a date. A stored 1900-01-01 becomes
            // DateTime.MinValue, the class's "no date" marker, and any other date is kept.
            if (Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Data_Quitacao"].ToString()) == DateTime.Parse("1900-01-01"))
            {
                myData_Quitacao = DateTime.MinValue;
            }
            else
            {
                myData_Quitacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Data_Quitacao"].ToString());
            }

            this.Observacoes = dsQry.Tables[0].Rows[0]["topa_memo"].ToString();

            // Guia de arrecadação
            myDocumento_Arrecadacao_Modelo = eCOD_DA.Nao_Eh_Documento_Arrecadacao;
            // The stored code is compared as text: "0" maps to Documento_Estadual_Arrecadacao, "1"
            // to GNRE, and anything else, including an empty value, stays
            // Nao_Eh_Documento_Arrecadacao.
            if (dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_codigo"].ToString() == "0")
            {
                myDocumento_Arrecadacao_Modelo = eCOD_DA.Documento_Estadual_Arrecadacao;
            }
            else if (dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_codigo"].ToString() == "1")
            {
                myDocumento_Arrecadacao_Modelo = eCOD_DA.GNRE;
            }

            // Only the abbreviation is refreshed here. An already cached clsUF object is not
            // cleared by this method.
            myTopa_doc_arrecadacao_uf = dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_uf"].ToString();
            this.Documento_Arrecadacao_Numero = dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_documento"].ToString();
            this.Documento_Arrecadacao_Codigo_Autenticacao_Bancaria = dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_autent_bancaria"].ToString();

            // The branch and supplier caches are cleared through their setters, which also blank
            // the keys, so each key must be assigned after the setter call, as done on the next
            // line.
            this.Filial = null;
            myTopa_site = dsQry.Tables[0].Rows[0]["topa_site"].ToString();

            this.Fornecedor = null;
            myTopa_dist_fkey = dsQry.Tables[0].Rows[0]["Topa_dist_fkey"].ToString();

            // The remaining caches are cleared through their fields directly, so the key and the
            // cache can be set in either order.
            myTopa_mofi_fkey = dsQry.Tables[0].Rows[0]["Topa_mofi_fkey"].ToString();
            this.myTipo_Movimento_Financeiro_Emissao = null;

            this.myBanco_Portador = null;
            myTopa_bank_fkey = dsQry.Tables[0].Rows[0]["topa_bank_fkey"].ToString();

            this.myBanco_de_Baixa = null;
            myTopa_baixa_bank_fkey = dsQry.Tables[0].Rows[0]["topa_baixa_bank_fkey"].ToString();

            myConta_Fluxo_Caixa = null;
            this.myTopa_cafl_fkey = dsQry.Tables[0].Rows[0]["topa_cafl_fkey"].ToString();

            this.myProjeto = null;
            this.myTopa_proj_fkey = dsQry.Tables[0].Rows[0]["topa_proj_fkey"].ToString();

            this.myCarteira = null;
            this.myTopa_acpo_fkey = dsQry.Tables[0].Rows[0]["topa_acpo_fkey"].ToString();

            this.myTipo_Pagamento = null;
            this.myTopa_acpa_fkey = dsQry.Tables[0].Rows[0]["topa_acpa_fkey"].ToString();

            this.myPedido_Compra = null;
            // A DBNull purchase order or item ID becomes int.MinValue, the same sentinel that
            // Salvar turns back into DBNull.
            if (!dsQry.Tables[0].Rows[0]["topa_buyo_id"].Equals(DBNull.Value))
            {
                myTopa_buyo_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["topa_buyo_id"]);
            }
            else
            {
                myTopa_buyo_id = int.MinValue;
            }

            this.myPedido_Compra_Item = null;
            if (!dsQry.Tables[0].Rows[0]["topa_buoi_id"].Equals(DBNull.Value))
            {
                myTopa_buoi_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["topa_buoi_id"]);
            }
            else
            {
                myTopa_buoi_id = int.MinValue;
            }

            this.myNota_Fiscal_Terceiro = null;
            // Only this key is trimmed, which removes padding from a fixed-width value before the
            // invoice is looked up by Pkey.
            myTopa_fiin_fkey = dsQry.Tables[0].Rows[0]["topa_fiin_fkey"].ToString().Trim();

            int convertido;
            // A null or non-numeric instalment number falls back to 0 instead of throwing.
            this.Numero_Parcela = int.TryParse(dsQry.Tables[0].Rows[0]["topa_sequ"].ToString(), out convertido) ? convertido : 0;
            if (!dsQry.Tables[0].Rows[0]["topa_data_carteira"].Equals(System.DBNull.Value))
            {
                this.Data_Entrada_Carteira = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_data_carteira"]);
            }
            else
            {
                this.Data_Entrada_Carteira = DateTime.MinValue;
            }

            // A DataRow column is never a C# null, so this branch always runs. A NULL column
            // becomes the empty string through DBNull's ToString, which Salvar later sends as
            // DBNull.
            if (dsQry.Tables[0].Rows[0]["topa_selo_fkey"] != null)
            {
                Pedido_Venda_ID = dsQry.Tables[0].Rows[0]["topa_selo_fkey"].ToString();
            }

            // Creation and change dates are converted without a DBNull check, so the row must
            // provide both.
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_regi_date"]);
            myTopa_criacao_sessa_id = dsQry.Tables[0].Rows[0]["topa_criacao_sessa_id"].ToString();
            this.mySessao_Criacao = null;

            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_alteracao_data"]);
            myTopa_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["topa_alteracao_sessa_id"].ToString();
            this.mySessao_Alteracao = null;

            // A fresh SISPAG object replaces the previous one on every load. Its details are
            // filled only when the row carries a linked topsp_topa_fkey.
            clsTitulo_Pagar_Sispag pagamento = new clsTitulo_Pagar_Sispag(mySessao, myConexao);
            this.SISPAG = pagamento;

            // Each lookup object below is created and loaded on myConexao only when its key column
            // is not blank, so one load can issue up to five extra queries.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_topa_fkey"].ToString()))
            {
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_cnsdc_id"].ToString()))
                {
                    clsCNAB_Sispag_Finalidade_DOC finalidadeDOC = new clsCNAB_Sispag_Finalidade_DOC(mySessao,
                                                                                                   myConexao);
                    finalidadeDOC.ID = dsQry.Tables[0].Rows[0]["topsp_cnsdc_id"].ToString();
                    finalidadeDOC.Carregar();

                    SISPAG.CNAB_Sispag_Finalidade_DOC = finalidadeDOC;
                }

                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_cnted_id"].ToString()))
                {
                    clsCNAB_Sispag_Finalidade_TED finalidadeTED = new clsCNAB_Sispag_Finalidade_TED(mySessao,
                        myConexao);
                    finalidadeTED.ID = dsQry.Tables[0].Rows[0]["topsp_cnted_id"].ToString();
                    finalidadeTED.Carregar();

                    SISPAG.CNAB_Sispag_Finalidade_TED = finalidadeTED;
                }

                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_cnstp_id"].ToString()))
                {
                    clsCNAB_Sispag_Tipo_Pagamento estipoPagamento = new clsCNAB_Sispag_Tipo_Pagamento(mySessao,
                        myConexao);
                    estipoPagamento.ID = dsQry.Tables[0].Rows[0]["topsp_cnstp_id"].ToString();
                    estipoPagamento.Carregar();

                    SISPAG.CNAB_Sispag_Tipo_Pagamento = estipoPagamento;
                }

                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_cnsfp_id"].ToString()))
                {
                    clsCNAB_Sispag_Forma_Pagamento forma = new clsCNAB_Sispag_Forma_Pagamento(mySessao, myConexao);
                    forma.ID = dsQry.Tables[0].Rows[0]["topsp_cnsfp_id"].ToString();
                    forma.Carregar();

                    SISPAG.CNAB_Sispag_Forma_Pagamento = forma;
                }

                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_favorecido_bank_fkey"].ToString()))
                {
                    clsBanco banco = new clsBanco(mySessao, myConexao);
                    banco.ID = dsQry.Tables[0].Rows[0]["topsp_favorecido_bank_fkey"].ToString();
                    banco.Carregar();

                    SISPAG.Banco_Favorecido = banco;
                }

                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_favorecido_agencia"].ToString()))
                {
                    SISPAG.Favorecido_Agencia = dsQry.Tables[0].Rows[0]["topsp_favorecido_agencia"].ToString();
                }

                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_sem_dac"].ToString()))
                {
                    SISPAG.Favorecido_Conta_Sem_Dac = dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_sem_dac"].ToString();
                }

                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_data_pagamento_agendado"].ToString()))
                {
                    SISPAG.Pagamento_Agendado = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topsp_data_pagamento_agendado"]);
                }

                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_dac"].ToString()))
                {
                    SISPAG.Favorecido_Conta_Dac = dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_dac"].ToString();
                }

                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["topsp_codigo_barras"].ToString()))
                {
                    SISPAG.Codigo_Barra = dsQry.Tables[0].Rows[0]["topsp_codigo_barras"].ToString();
                }

                // Discount and surcharge are converted without a blank check, so a linked SISPAG
                // row must carry both values.
                SISPAG.Valor_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topsp_valor_descontos"]);
                SISPAG.Valor_Acrescimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topsp_valor_acrescimos"]);
            }
        }

        /// <summary>
        /// Rebuilds the cost-centre list from the title's rows. Each entry loads its cost centre
        /// with a separate Carregar call, so a title with N centres costs N+1 queries.
        /// </summary>
        private void _Carregar_Centros_Custos()
        {
            Stored_Procedure objSPR = new Stored_Procedure("sp_clsTitulo_Pagar_Carregar_Centros_Custos");
            objSPR.Adicionar_Parametro("@toac_topa_fkey", SqlDbType.VarChar, Pkey);
            myConexao.Carregar_Stored_Procedure(objSPR, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // Replaces the list reference instead of clearing it, so a list previously handed to
            // callers keeps its old entries.
            myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
            foreach (DataRow dataRow in objSPR.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita_Rateio centroCustoRateio = new clsCentro_Custo_Receita_Rateio();
                centroCustoRateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao);
                centroCustoRateio.Centro_Custo_Receita.ID = dataRow["toac_acco_fkey"].ToString();
                centroCustoRateio.Centro_Custo_Receita.Carregar();
                // The percentage is kept as stored; Salvar sends it back unchanged through
                // @percentual.
                centroCustoRateio.Percentual_Rateio = Convert.ToDecimal(dataRow["toac_percent"]);
                myCentros_Custo_Rateio.Add(centroCustoRateio);
            }
        }

        /// <summary>
        /// Deletes every cost-centre row of this title. Salvar calls it inside its transaction
        /// right before re-inserting the list, so a failed insert also restores the old rows.
        /// </summary>
        private void _Limpar_Centros_Custo()
        {
            Stored_Procedure objSPR = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Limpar_Centros_Custo");
            objSPR.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Pkey);
            myConexao.Executar_Stored_Procedure(objSPR);
      }

        #endregion

        #region Funções pesonalizadas da classe
        /// <summary>
        /// Builds a fixed-length code by pairing each character of sTexto with the character at the
        /// same index of Inverter_String's result, stopping once the length reaches iTamanho. The
        /// result is then cut to iTamanho characters and padded with Preencher_Zeros when the text
        /// was shorter.
        /// </summary>
        private string _Resumir_Texto(string sTexto, int iTamanho)
        {
            string sTextoInvertido = CALTARIX.Funcoes.Texto.Inverter_String(sTexto);
            string sRetorno = string.Empty;

            // Each pass adds two characters. For iTamanho 5 the loop stops after the third pass,
            // at six characters; an empty text skips the loop and leaves only padding.
            for (int i = 0; i < sTexto.Length; i++)
            {
                sRetorno += sTexto[i];
                sRetorno += sTextoInvertido[i];

                // The check runs after each pair, so the string can overshoot by one character,
                // and the next step trims that extra character off.
                if (sRetorno.Length >= iTamanho)
                {
                    break;
                }
            }

            sRetorno = CALTARIX.Funcoes.Texto.Pegar_Esquerda(sRetorno, iTamanho);

            // A short input, for example two characters giving four, is padded up to iTamanho.
            if (sRetorno.Length < iTamanho)
            {
                sRetorno = CALTARIX.Funcoes.Texto.Preencher_Zeros(sRetorno, iTamanho);
            }

            return sRetorno;
        }

        #endregion

        #region Excluir
        /// <summary>
        /// Deletes the row by Pkey. Pkey and ID stay set on the object afterwards.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSPR = new Stored_Procedure("sp_clsTitulo_Pagar_Excluir_ID");
            objSPR.Adicionar_Parametro("@ID", SqlDbType.Char, this.Pkey);

            try
            {
                myConexao.Executar_Stored_Procedure(objSPR);

                // Returns true whenever the procedure completes, because every failure is
                // translated and thrown instead of returning false.
                return true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion

        #region Adições
        /// <summary>
        /// Asks the database for the total paid instead of using Valor_Quitado, so the result
        /// reflects the stored movements at call time.
        /// </summary>
        public decimal Total_Quitado()
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSPR = new Stored_Procedure("sp_clsTitulo_Pagar_Total_Quitado");
            objSPR.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Pkey);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSPR, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Reads Total_Quitado from the first row. No row, or a DBNull value, ends in an
                // exception that is then translated.
                return Convert.ToDecimal(objSPR.Retorno_DataSet.Tables[0].Rows[0]["Total_Quitado"]);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Passes dValor to the procedure unchecked (zero, negative or above the emission value are
        /// all forwarded) and runs outside any transaction started here.
        /// </summary>
        public void Abater_Emissao_Adiantamento(decimal dValor)
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSPR = new Stored_Procedure("sp_clsTitulo_Pagar_Abater_Emissao_Adiantamento");
            objSPR.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Pkey);
            objSPR.Adicionar_Parametro("@Valor", SqlDbType.Decimal, dValor);
            try
            {
                myConexao.Executar_Stored_Procedure(objSPR);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Records that this title, which must already have a Pkey, groups the title whose key is
        /// given. Both keys are checked for blanks before the procedure runs.
        /// </summary>
        public void Registrar_Agrupamento(string sTitulo_Original_Pkey)
        {
            // Validando se o título já existe, que seja carregado
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Validando se os dois títulos forem preenchidos
            if (string.IsNullOrWhiteSpace(sTitulo_Original_Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Título original"));
            }

            // Montando e executando a procedure
            Stored_Procedure objSPR = new Stored_Procedure("sp_clsTitulo_Pagar_Registrar_Agrupamento");
            // This object's key is sent as the grouped title and the argument as the original
            // title.
            objSPR.Adicionar_Parametro("@topa_pkey_agrupado", SqlDbType.Char, Pkey);
            objSPR.Adicionar_Parametro("@topa_pkey_original", SqlDbType.Char, sTitulo_Original_Pkey);
            try
            {
                myConexao.Executar_Stored_Procedure(objSPR);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion

        #region Movimentar (Criar um movimento para o titulo)
        /// <summary>
        /// Shortest form, with no bank movement, import, payment type, batch, cheque note or
        /// bordero: the nulls, DateTime.MinValue, empty strings and false flags all pass through as
        /// defaults.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, String sObservacoes)
        {
            Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue, null, String.Empty, String.Empty, null, false, false, null);
        }

        /// <summary>
        /// Same as the shortest form, but it links the movement to an imported bank movement.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro,
                               DateTime dData_Movimento,
                               decimal dValor,
                               String sObservacoes,
                               clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue, null, String.Empty, String.Empty, null, false, false, objMovimento_Bancario_Importacao);
        }

        /// <summary>
        /// Full form without batch data; it forwards lote 0, empty cheque notes and no bordero.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro,
                               DateTime dData_Movimento,
                               decimal dValor,
                               String sObservacoes,
                               clsConta_Bancaria objConta_Bancaria,
                               DateTime dData_Extrato,
                               clsHistorico_Bancario objHistorico_Bancario,
                               String sHistorico_Extrato,
                               String sDocumento,
                               clsTipo_Pagamento objTipo_Pagamento,
                               bool bMovimento_Compensado,
                               bool bRecalcular_Saldo_Bancario,
                               clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            _Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, objConta_Bancaria, dData_Extrato, objHistorico_Bancario, sHistorico_Extrato, sDocumento, objTipo_Pagamento, bMovimento_Compensado, bRecalcular_Saldo_Bancario, objMovimento_Bancario_Importacao, 0, String.Empty, null);
        }

        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro,
                               DateTime dData_Movimento,
                               decimal dValor,
                               String sObservacoes,
                               clsConta_Bancaria objConta_Bancaria,
                               DateTime dData_Extrato,
                               clsHistorico_Bancario objHistorico_Bancario,
                               String sHistorico_Extrato,
                               String sDocumento,
                               clsTipo_Pagamento objTipo_Pagamento,
                               bool bMovimento_Compensado,
                               bool bRecalcular_Saldo_Bancario,
                               clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao,
                               int iLote,
                               String sObservacoes_Cheque,
                               clsBordero_Titulo objBordero_Titulo)
        {
            _Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, objConta_Bancaria, dData_Extrato, objHistorico_Bancario, sHistorico_Extrato, sDocumento, objTipo_Pagamento, bMovimento_Compensado, bRecalcular_Saldo_Bancario, objMovimento_Bancario_Importacao, iLote, sObservacoes_Cheque, objBordero_Titulo);
        }

        /// <summary>
        /// Requires a Pkey. Inside one transaction it optionally saves a bank movement on
        /// objConta_Bancaria, records its ID, then generates the title movement that points to it;
        /// any failure rolls both back.
        /// </summary>
        private void _Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro,
                               DateTime dData_Movimento,
                               decimal dValor,
                               String sObservacoes,
                               clsConta_Bancaria objConta_Bancaria,
                               DateTime dData_Extrato,
                               clsHistorico_Bancario objHistorico_Bancario,
                               String sHistorico_Extrato,
                               String sDocumento,
                               clsTipo_Pagamento objTipo_Pagamento,
                               bool bMovimento_Compensado,
                               bool bRecalcular_Saldo_Bancario,
                               clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao,
                               int iLote,
                               String sObservacoes_Cheque,
                               clsBordero_Titulo objBordero_Titulo)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Begin runs before the try, so a failure to start the transaction is rethrown without
            // an attempt to roll back.
            myConexao.Transacao_Begin();

            try
            {
                clsMovimento_Bancario objMovimento_Bancario = null;
                // A bank movement is created only when an account is given; without one the title
                // movement is stored with a null bank movement.
                if (objConta_Bancaria != null)
                {
                    objMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
                    objMovimento_Bancario.Conta_Bancaria = objConta_Bancaria;
                    objMovimento_Bancario.Data_Referencia = dData_Extrato;
                    objMovimento_Bancario.Documento = sDocumento;
                    objMovimento_Bancario.Historico = sHistorico_Extrato;
                    objMovimento_Bancario.Historico_Bancario = objHistorico_Bancario;

                    // The bank amount is negated when Movimento_Estorno equals Movimento_Credito.
                    // For a value of 100: credit and not reversal gives +100, debit and not
                    // reversal gives -100, credit reversal gives -100, and debit reversal gives
                    // +100.
                    bool forValorPositivo = !(objMovimento_Financeiro.Movimento_Estorno == objMovimento_Financeiro.Movimento_Credito);
                    objMovimento_Bancario.Valor = forValorPositivo ? dValor : (-dValor);
                    objMovimento_Bancario.Tipo_Pagamento = objTipo_Pagamento;
                    objMovimento_Bancario.Compensado = bMovimento_Compensado;
                    objMovimento_Bancario.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;

                    // Both branches save the movement. Recalculation runs only afterwards, from
                    // the statement date, so the new movement is included.
                    if (bRecalcular_Saldo_Bancario)
                    {
                        objMovimento_Bancario.Salvar();
                        // A new account object carrying only the Pkey is used for the
                        // recalculation, rather than the caller's instance.
                        clsConta_Bancaria objConta_Bancaria_Aux = new clsConta_Bancaria(mySessao, myConexao);
                        objConta_Bancaria_Aux.Pkey = objConta_Bancaria.Pkey;

                        objConta_Bancaria_Aux.Recalcular_Saldo(dData_Extrato);
                    }
                    else
                    {
                        objMovimento_Bancario.Salvar();
                    }
                }

                // Set before the title movement is generated, and left set even if a later step
                // fails and rolls back.
                this.Movimento_Bancario_ID = (objMovimento_Bancario == null) ? string.Empty : objMovimento_Bancario.ID;

                // Gerar o movimento do título a pagar
                clsTitulo_Pagar_Movimento objMovimentacao_TPAG = new clsTitulo_Pagar_Movimento(mySessao, myConexao);
                // The title movement always carries the full dValor, without the sign adjustment
                // used for the bank movement.
                objMovimentacao_TPAG.Titulo_Pagar = this;
                objMovimentacao_TPAG.Movimento_Bancario = objMovimento_Bancario;
                objMovimentacao_TPAG.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                objMovimentacao_TPAG.Data_Movimento = dData_Movimento;
                objMovimentacao_TPAG.Tipo_Movimento_Financeiro = objMovimento_Financeiro;
                objMovimentacao_TPAG.Valor = dValor;
                objMovimentacao_TPAG.Observacoes = sObservacoes;
                objMovimentacao_TPAG.Tipo_Pagamento = objTipo_Pagamento;
                objMovimentacao_TPAG.Lote = iLote;
                // A null cheque note is stored as an empty string.
                objMovimentacao_TPAG.Observacoes_Cheque = sObservacoes_Cheque ?? string.Empty;
                objMovimentacao_TPAG.Bordero_Titulo = objBordero_Titulo;

                objMovimentacao_TPAG.Gerar_Movimento();

                // Commits the bank movement, the balance recalculation and the title movement
                // together.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception)
            {
                // Unlike Salvar, the error is rethrown as it is, without Erros.Traduzir_Erro.
                myConexao.Transacao_Rollback();
                throw;
            }
        }
        #endregion
    }
}
