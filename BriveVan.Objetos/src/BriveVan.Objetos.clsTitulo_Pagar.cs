/*
 * Models one payable title row of Account_ToPay and moves it to and from the database through
 * stored procedures on a shared connection. Related records are held as raw keys plus cached
 * objects that load on first read; each setter keeps its key in step, and _Carregar_Campos
 * refreshes keys and clears most caches. Salvar validates required fields, then inserts or
 * updates, and in one transaction creates the emission movement for a new title and rewrites its
 * cost-center split. The Movimentar overloads all lead into _Movimentar, which can save a bank
 * movement and then records a title movement in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Maps the class to the Account_ToPay table with topa_id as its key column for the CALTARIX
    /// base class. This class's own methods still read and write rows only through named stored
    /// procedures.
    /// </summary>
    [CALTARIX_TabelaMetadado("Account_ToPay", "topa_id", false)]
    public class clsTitulo_Pagar : ClasseBaseV2<clsTitulo_Pagar>
    {
        #region [Enumeradores]
        /// <summary>
        /// Kind of tax collection document. The numeric values line up with the text codes read
        /// from topa_doc_arrecadacao_codigo: "0" gives Documento_Estadual_Arrecadacao, "1" gives
        /// GNRE, and any other text, empty included, gives Nao_Eh_Documento_Arrecadacao (-1).
        /// </summary>
        public enum eCOD_DA
        {
            Nao_Eh_Documento_Arrecadacao = -1,
            Documento_Estadual_Arrecadacao = 0,
            GNRE = 1
        }
        #endregion

        #region [Propriedades dependentes]

        /// <summary>
        /// Set on load from the stored code. Salvar in this class passes none of the
        /// Documento_Arrecadacao values to its procedures, so values assigned here are not written
        /// by it.
        /// </summary>
        private eCOD_DA myDocumento_Arrecadacao_Modelo;
        public eCOD_DA Documento_Arrecadacao_Modelo
        {
            get
            {
                return myDocumento_Arrecadacao_Modelo;
            }
            set
            {
                myDocumento_Arrecadacao_Modelo = value;
            }
        }
        /// <summary>
        /// Number and bank authentication code of the collection document, read from
        /// topa_doc_arrecadacao_documento and topa_doc_arrecadacao_autent_bancaria on load.
        /// </summary>
        public string Documento_Arrecadacao_Numero { get; set; } = string.Empty;
        public string Documento_Arrecadacao_Codigo_Autenticacao_Bancaria { get; set; } = string.Empty;
        /// <summary>
        /// Lazily loads the state record by its Sigla on the first read where nothing is cached yet
        /// and the stored sigla is not blank. The lazy relation properties further down follow this
        /// same pattern, keyed by their own field.
        /// </summary>
        public clsUF Documento_Arrecadacao_UF
        {
            get
            {
                if (myDocumento_Arrecadacao_UF == null && !myTopa_doc_arrecadacao_uf.IsNullOrWhiteSpace())
                {
                    // With the shared connection open, the child object is built on that
                    // connection. Otherwise it gets its own connection from the connection string,
                    // and that connection is closed right after Carregar so it is not left open.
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
            // The assigned object's Sigla becomes the stored key, so later loads and this getter
            // stay in step with the object.
            set
            {
                myDocumento_Arrecadacao_UF = value;
                myTopa_doc_arrecadacao_uf = myDocumento_Arrecadacao_UF.Sigla;
            }
        }
        /// <summary>
        /// Cached state object and its sigla key. _Carregar_Campos overwrites the key from
        /// topa_doc_arrecadacao_uf.
        /// </summary>
        private clsUF myDocumento_Arrecadacao_UF = null;
        private string myTopa_doc_arrecadacao_uf = string.Empty;

        /// <summary>
        /// _Carregar_Campos always replaces this with a new clsTitulo_Pagar_Sispag. It fills that
        /// object only when the loaded row carries SISPAG data, so after a load the property is
        /// never null, though it may be empty.
        /// </summary>
        public clsTitulo_Pagar_Sispag SISPAG { get; set; } = null;

        #endregion

        #region [Propriedades]

        /// <summary>
        /// Cost-center split of the title. Salvar deletes every stored split for the title and
        /// inserts one row per entry, so saving with an empty list removes them all. Carregar
        /// assigns a new list instance, so references taken from this property before a load no
        /// longer reflect the object.
        /// </summary>
        private List<clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
        public List<clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio
        {
            get
            {
                return myCentros_Custo_Rateio;
            }
            set
            {
                myCentros_Custo_Rateio = value;
            }
        }


        /// <summary>
        /// Pkey and ID together decide what Salvar does: only when Pkey is blank and ID is
        /// int.MinValue does it insert. Carregar, Excluir and the other operations look the row up
        /// by Pkey alone.
        /// </summary>
        [CALTARIX_CampometaDado("topa_pkey")]
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// int.MinValue marks an ID not yet assigned. After a successful insert Salvar reads the
        /// real topa_id back by Pkey, and it puts int.MinValue back if the insert fails.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public string Descricao { get; set; } = string.Empty;

        public string Documento { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue means unset, and Salvar rejects it.
        /// </summary>
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        public DateTime Vencimento_Original { get; private set; } = DateTime.MinValue;

        public DateTime Vencimento_Atual { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Branch key and cached branch. Salvar requires the key but passes it only to the insert
        /// procedure, so changing the branch of an existing title is not sent by an update.
        /// </summary>
        private string myTopa_site = string.Empty;
        private clsFilial myFilial = null;

        /// <summary>
        /// Supplier key and cached supplier. Like the branch key, it is required by Salvar and
        /// passed only on insert.
        /// </summary>
        private string myTopa_dist_fkey = string.Empty;
        private clsFornecedor myFornecedor = null;


        #region "Valores"
        /// <summary>
        /// The value backing fields are hidden from the debugger, so watch windows show only the
        /// properties.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor_Emissao = default;         // Valor de emissão do título 

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor_Liquido = default;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor_Acrescimos = default; // Acrécimos

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor_Descontos = default; // Descontos


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor_Quitado = default; // Valor Quitado


        /// <summary>
        /// Valor_Emissao is not a parameter of either save procedure. On insert it must be above
        /// zero, and it reaches the database as the Valor of the emission movement that Salvar
        /// generates. On update it is neither checked nor sent.
        /// </summary>
        public decimal Valor_Emissao
        {
            get => myValor_Emissao;
            set => myValor_Emissao = value;
        }

        /// <summary>
        /// The remaining amounts have private setters and are set only on load, from
        /// topa_valu_liqu, topa_othe_tax__valu, topa_disc_valu and topa_paid_valu. Nothing in this
        /// class recalculates them after a movement.
        /// </summary>
        public decimal Valor_Liquido
        {
            get => myValor_Liquido;
            private set => myValor_Liquido = value;
        }

        public decimal Valor_Acrescimos
        {
            get => myValor_Acrescimos;
            private set => myValor_Acrescimos = value;
        }

        public decimal Valor_Descontos
        {
            get => myValor_Descontos;
            private set => myValor_Descontos = value;
        }

        /// <summary>
        /// Stored paid amount as of the last load. Total_Quitado instead runs its own query on
        /// every call.
        /// </summary>
        public decimal Valor_Quitado
        {
            get => myValor_Quitado;
            private set => myValor_Quitado = value;
        }
        #endregion


        /// <summary>
        /// Settlement date. A stored 1900-01-01 is mapped to DateTime.MinValue on load, so callers
        /// compare against DateTime.MinValue and not the 1900 date.
        /// </summary>
        private DateTime myData_Quitacao = DateTime.MinValue;
        public DateTime Data_Quitacao
        {
            get
            {
                return myData_Quitacao;
            }
        }



        public int Numero_Parcela { get; set; } = 0;

        public string Observacoes { get; set; } = string.Empty;


        /// <summary>
        /// Key of the linked third-party invoice. It is trimmed on load, exposed raw through
        /// Nota_Fiscal_Terceiro_ID, and sent as NULL by Salvar when blank.
        /// </summary>
        private string myTopa_fiin_fkey = string.Empty;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiro = null;
        /// <summary>
        /// Lazily loads the invoice by Pkey. Assigning null clears the key to an empty string,
        /// which Salvar then sends as NULL.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiro
        {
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
        /// <summary>
        /// Lazily loads the employee by ID; assigning null clears the key.
        /// </summary>
        public clsFuncionario Criado_Por_Funcionario
        {
            get
            {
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
        /// Key of the financial movement type used at emission. Salvar requires it but sends it
        /// only on insert.
        /// </summary>
        private string myTopa_mofi_fkey = string.Empty;
        private clsTipo_Movimento_Financeiro myTipo_Movimento_Financeiro_Emissao = null;
        /// <summary>
        /// Salvar reads this backing field directly after an insert to build the emission movement.
        /// On a new title the key can only be non-blank after this setter received a non-null
        /// object, so the field is filled by then.
        /// </summary>
        public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro_Emissao
        {
            get
            {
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
        /// Bearer bank key. It is optional and sent as NULL when blank.
        /// </summary>
        private string myTopa_bank_fkey = string.Empty;
        private clsBanco myBanco_Portador = null;
        /// <summary>
        /// Lazily loads the bank by ID; assigning null clears the key.
        /// </summary>
        public clsBanco Banco_Portador
        {
            get
            {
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
        /// Cash-flow account key. It is required by Salvar and sent as it stands, while the
        /// optional keys go through _Valor_Ou_Nulo.
        /// </summary>
        private string myTopa_cafl_fkey = string.Empty;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
        /// <summary>
        /// Lazily loads the cash-flow account by ID; assigning null clears the key.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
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
        /// Data_Exportacao_Registro is neither loaded nor saved by this class.
        /// </summary>
        public DateTime Data_Exportacao_Registro { get; set; } = DateTime.MinValue;
        /// <summary>
        /// DateTime.MinValue means no portfolio entry date. Salvar sends it as NULL, and a NULL
        /// column loads back as DateTime.MinValue.
        /// </summary>
        public DateTime Data_Entrada_Carteira { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Portfolio key. It is optional and sent as NULL when blank.
        /// </summary>
        private string myTopa_acpo_fkey = string.Empty;
        private clsCarteira_Titulo myCarteira = null;
        /// <summary>
        /// Lazily loads the portfolio by ID; assigning null clears the key.
        /// </summary>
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
        /// Payment type key. It is optional and sent as NULL when blank.
        /// </summary>
        private string myTopa_acpa_fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento = null;
        /// <summary>
        /// Lazily loads the payment type by ID; assigning null clears the key.
        /// </summary>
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

        public string Pedido_Venda_ID { get; set; } = string.Empty;

        /// <summary>
        /// Key of the bank used for the write-off. It is optional and sent as NULL when blank.
        /// </summary>
        private string myTopa_baixa_bank_fkey = string.Empty;
        private clsBanco myBanco_de_Baixa = null;
        /// <summary>
        /// Lazily loads the write-off bank by ID; assigning null clears the key.
        /// </summary>
        public clsBanco Banco_de_Baixa
        {
            get
            {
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

        public bool Auditado { get; set; } = false;


        /// <summary>
        /// Settlement key kept as a Guid, with Guid.Empty meaning none. _Carregar_Campos never
        /// fills it, so the getter only loads after the setter has been used on this object.
        /// </summary>
        private System.Guid myTopa_acer_fkey = System.Guid.Empty;
        private clsAcerto_Financeiro myAcerto_Financeiro = null;
        public clsAcerto_Financeiro Acerto_Financeiro
        {
            get
            {
                if (myAcerto_Financeiro == null && myTopa_acer_fkey != System.Guid.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAcerto_Financeiro = new clsAcerto_Financeiro(mySessao, myConexao);
                        // The ID handed to the settlement object is the Guid's default text form:
                        // 32 hex digits in hyphen-separated groups.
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
            // A null value clears the key; otherwise its ID must parse as a GUID, or Guid.Parse
            // throws FormatException. Salvar never sends this key.
            set
            {
                myAcerto_Financeiro = value;
                if (value != null)
                    myTopa_acer_fkey = System.Guid.Parse(myAcerto_Financeiro.ID);
                else
                    myTopa_acer_fkey = System.Guid.Empty;
            }
        }

        /// <summary>
        /// Lazily loads the branch by ID. The setter uses ?. so assigning null sets the key to null
        /// rather than to an empty string.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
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
                myFilial = value;
                myTopa_site = myFilial?.ID;
            }
        }


        /// <summary>
        /// Raw keys exposed without loading the related objects, so callers can test for a link
        /// without a database round trip.
        /// </summary>
        public string Fornecedor_ID => myTopa_dist_fkey;
        public string Nota_Fiscal_Terceiro_ID => myTopa_fiin_fkey;

        /// <summary>
        /// Lazily loads the supplier by ID. As with Filial, assigning null sets the key to null.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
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
        /// Purchase order ID, with int.MinValue meaning none. Salvar sends that value as NULL, and
        /// a NULL column loads back as int.MinValue.
        /// </summary>
        private int myTopa_buyo_id = int.MinValue;
        private clsPedido_Compra myPedido_Compra = null;
        public int Pedido_Compra_ID => myTopa_buyo_id;
        /// <summary>
        /// Lazily loads the purchase order when the ID is not int.MinValue; assigning null puts the
        /// sentinel back.
        /// </summary>
        public clsPedido_Compra Pedido_Compra
        {
            get
            {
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
        /// Purchase order item ID, using the same int.MinValue convention and NULL mapping as the
        /// purchase order.
        /// </summary>
        private int myTopa_buoi_id = int.MinValue;
        private clsPedido_Compra_Item myPedido_Compra_Item = null;
        public int Pedido_Compra_Item_ID => myTopa_buoi_id;
        public clsPedido_Compra_Item Pedido_Compra_Item
        {
            get
            {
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
        /// Project key kept as text, although Salvar sends it as an int. For example "42" is sent
        /// as 42, while blank or non-numeric text is sent as NULL.
        /// </summary>
        private string myTopa_proj_fkey = string.Empty;
        private clsProjeto myProjeto = null;
        public string Projeto_ID => myTopa_proj_fkey;
        /// <summary>
        /// Lazily loads the project by its text ID; assigning null clears the key.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                if (myProjeto == null && !myTopa_proj_fkey.IsNullOrWhiteSpace())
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
                return myProjeto;
            }
            set
            {
                myProjeto = value;
                if (value != null)
                    myTopa_proj_fkey = myProjeto.ID;
                else
                    myTopa_proj_fkey = string.Empty;
            }
        }



        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        private string myTopa_criacao_sessa_id = string.Empty;
        public string Sessao_Criacao_ID => myTopa_criacao_sessa_id;

        private clsSessao mySessao_Criacao = null;
        /// <summary>
        /// Unlike the other lazy properties, the session object is built from myUsuario rather than
        /// mySessao. The check compares against string.Empty, so an ID made only of spaces still
        /// triggers a load.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myTopa_criacao_sessa_id != string.Empty)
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
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myTopa_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myTopa_criacao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Last-change timestamp and session ID, set only on load from topa_alteracao_data and
        /// topa_alteracao_sessa_id. They are loaded the same way as the creation pair.
        /// </summary>
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        private string myTopa_alteracao_sessa_id = string.Empty;
        public string Sessao_Alteracao_ID => myTopa_alteracao_sessa_id;

        private clsSessao mySessao_Alteracao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myTopa_alteracao_sessa_id != string.Empty)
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
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                    myTopa_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myTopa_alteracao_sessa_id = string.Empty;
            }
        }


        /// <summary>
        /// Bank movement ID from the last _Movimentar call on this object. It is empty when no bank
        /// account was given, otherwise it is the ID of the bank movement that was saved.
        /// </summary>
        public string Movimento_Bancario_ID { get; private set; } = string.Empty;
        #endregion

        #region [Construtores]
        /// <summary>
        /// All three constructors pass the session to ClasseBaseV2, and optionally a connection
        /// string or an existing connection.
        /// </summary>
        public clsTitulo_Pagar(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsTitulo_Pagar(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Passing an existing connection lets this title and the child objects built on it share
        /// one connection. The lazy getters check that connection's state to decide whether to
        /// reuse it.
        /// </summary>
        public clsTitulo_Pagar(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region [Métodos]
        #region [Manutenção]
        /// <summary>
        /// Saves with no bank import attached to the emission movement of a new title.
        /// </summary>
        public void Salvar()
        {
            Salvar((clsMovimento_Bancario_Importacao)null);
        }

        /// <summary>
        /// Checks the required fields in a fixed order before any database work, throwing the first
        /// one missing as a translated CampoNaoPreenchido_Exception. It then builds either the
        /// insert or the update call and adds the parameters both share.
        /// </summary>
        public void Salvar(clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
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
            if (Descricao.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Descricao"));
            }
            if (Documento.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Documento"));
            }
            if (Data_Emissao == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Emissao"));
            }
            if (Vencimento_Atual == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Vencimento_Atual"));
            }

            Stored_Procedure cmdInc;

            // Insert path. Valor_Emissao must be above zero, and the branch, supplier, emission
            // type and creating employee are sent only here. @topa_pkey is a return parameter that
            // the procedure fills in.
            if (Pkey.IsNullOrWhiteSpace() && ID == int.MinValue)
            {
                if (Valor_Emissao <= 0)
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Valor_Emissao"));
                }


                cmdInc = new Stored_Procedure("sp_clsTitulo_Pagar_Inserir");
                // The returned key is read back after execution and becomes Pkey.
                cmdInc.Adicionar_Parametro_Retorno("@topa_pkey", SqlDbType.Char, 15);
                // The creator comes from the logged-in user's employee, not from
                // Criado_Por_Funcionario.
                cmdInc.Adicionar_Parametro("@topa_regi_empl_fkey", SqlDbType.Char, myUsuario.Funcionario_ID, false);
                cmdInc.Adicionar_Parametro("@topa_mofi_fkey", SqlDbType.Char, myTopa_mofi_fkey, false);

                // The server's database name, in upper case, is reduced to a five-character code
                // for the insert procedure; _Resumir_Texto shows how it is built.
                string sAuxiliar = myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper();
                sAuxiliar = _Resumir_Texto(sAuxiliar, 5);

                cmdInc.Adicionar_Parametro("@nome_bco_dados_resumido", SqlDbType.VarChar, sAuxiliar, false);

                cmdInc.Adicionar_Parametro("@topa_site", SqlDbType.Char, myTopa_site, false);
                cmdInc.Adicionar_Parametro("@topa_dist_fkey", SqlDbType.Char, myTopa_dist_fkey, false);
            }
            else
            {
                // Update path: only @topa_id identifies the row, and branch, supplier and emission
                // type are not sent again.
                cmdInc = new Stored_Procedure("sp_clsTitulo_Pagar_Atualizar");
                cmdInc.Adicionar_Parametro("@topa_id", SqlDbType.Int, ID, false);
            }

            // Parameters common to both paths. Optional text keys pass through _Valor_Ou_Nulo so a
            // blank key is stored as NULL.
            cmdInc.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            cmdInc.Adicionar_Parametro("@topa_desc", SqlDbType.VarChar, Descricao, false);
            cmdInc.Adicionar_Parametro("@topa_docu_numb", SqlDbType.VarChar, Documento, false);
            cmdInc.Adicionar_Parametro("@Data_Emissao", SqlDbType.DateTime, Data_Emissao, false);
            cmdInc.Adicionar_Parametro("@Data_Vencimento", SqlDbType.DateTime, Vencimento_Atual, false);
            cmdInc.Adicionar_Parametro("@topa_sequ", SqlDbType.Int, Numero_Parcela, false);
            cmdInc.Adicionar_Parametro("@topa_fiin_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTopa_fiin_fkey), false);
            cmdInc.Adicionar_Parametro("@topa_memo", SqlDbType.VarChar, Observacoes, false);
            cmdInc.Adicionar_Parametro("@topa_bank_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTopa_bank_fkey), false);
            // The cash-flow key goes through unchanged because validation above already ensured it
            // is not blank.
            cmdInc.Adicionar_Parametro("@topa_cafl_fkey", SqlDbType.Char, myTopa_cafl_fkey, false);
            cmdInc.Adicionar_Parametro("@topa_acpo_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTopa_acpo_fkey), false);
            cmdInc.Adicionar_Parametro("@topa_acpa_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTopa_acpa_fkey), false);
            // DateTime.MinValue is the unset marker and is sent as NULL.
            if (Data_Entrada_Carteira != DateTime.MinValue)
                cmdInc.Adicionar_Parametro("@topa_data_carteira", SqlDbType.DateTime, Data_Entrada_Carteira, false);
            else
                cmdInc.Adicionar_Parametro("@topa_data_carteira", SqlDbType.DateTime, DBNull.Value, false);
            cmdInc.Adicionar_Parametro("@topa_baixa_bank_fkey", SqlDbType.Char, _Valor_Ou_Nulo(myTopa_baixa_bank_fkey), false);
            cmdInc.Adicionar_Parametro("@topa_auditado", SqlDbType.Bit, Auditado, false);
            // int.MinValue is the unset marker for both order IDs and is sent as NULL.
            if (myTopa_buyo_id != int.MinValue)
                cmdInc.Adicionar_Parametro("@topa_buyo_id", SqlDbType.Int, myTopa_buyo_id, false);
            else
                cmdInc.Adicionar_Parametro("@topa_buyo_id", SqlDbType.Int, DBNull.Value, false);

            if (myTopa_buoi_id != int.MinValue)
                cmdInc.Adicionar_Parametro("@topa_buoi_id", SqlDbType.Int, myTopa_buoi_id, false);
            else
                cmdInc.Adicionar_Parametro("@topa_buoi_id", SqlDbType.Int, DBNull.Value, false);

            // The text project key is sent only when it parses as an int; otherwise NULL is sent.
            if (int.TryParse(myTopa_proj_fkey, out int iTopa_proj_fkey))
                cmdInc.Adicionar_Parametro("@topa_proj_fkey", SqlDbType.Int, iTopa_proj_fkey, false);
            else
                cmdInc.Adicionar_Parametro("@topa_proj_fkey", SqlDbType.Int, DBNull.Value, false);

            // The sales order text is sent only when it parses as a Guid; otherwise NULL is sent.
            if (System.Guid.TryParse(Pedido_Venda_ID, out System.Guid gTopa_selo_fkey))
                cmdInc.Adicionar_Parametro("@topa_selo_fkey", SqlDbType.UniqueIdentifier, gTopa_selo_fkey, false);
            else
                cmdInc.Adicionar_Parametro("@topa_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            // @gravar_outros is added only on update. The insert procedure never receives it.
            if (!Pkey.IsNullOrWhiteSpace() || ID != int.MinValue)
            {
                cmdInc.Adicionar_Parametro("@gravar_outros", SqlDbType.Bit, true, false);
            }
            // Captured before the procedure runs, because a successful insert fills Pkey and ID
            // and the catch block must still know whether this call was an insert.
            bool bInserindo = Pkey.IsNullOrWhiteSpace() && ID == int.MinValue;
            try
            {
                // The procedure, the emission movement and the cost-center rows all run in one
                // transaction, so a failure at any step also undoes the title row.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(cmdInc);
                if (Pkey.IsNullOrWhiteSpace() && ID == int.MinValue)
                {
                    // The key comes from the return parameter. topa_id is then read with a
                    // separate query that doubles any single quote so the key fits inside the SQL
                    // literal.
                    Pkey = cmdInc.Retorno_Valor.ToString();
                    ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT topa_id FROM Account_ToPay WHERE topa_pkey = '" + Pkey.Replace("'", "''") + "'"));
                    // Flags the object as loaded, just as _Carregar_Campos does.
                    myCarregado = true;

                    // Each new title gets an emission movement dated by the server clock and
                    // valued at Valor_Emissao. It is tied to the bank import passed in, which is
                    // null when the parameterless Salvar is used.
                    clsTitulo_Pagar_Movimento objTitulo_Pagar_Movimento = new clsTitulo_Pagar_Movimento(mySessao, myConexao);
                    objTitulo_Pagar_Movimento.Titulo_Pagar = this;
                    objTitulo_Pagar_Movimento.Data_Movimento = myConexao.Pegar_Data_Servidor();
                    // If the cached emission type has no Codigo yet, it is loaded first, borrowing
                    // this title's connection when it has none of its own, so the movement
                    // receives a fully loaded type.
                    if (myTipo_Movimento_Financeiro_Emissao.Codigo.IsNullOrWhiteSpace())
                    {
                        if (myTipo_Movimento_Financeiro_Emissao.Conexao == null)
                            myTipo_Movimento_Financeiro_Emissao.Conexao = myConexao;
                        myTipo_Movimento_Financeiro_Emissao.Carregar();
                    }
                    objTitulo_Pagar_Movimento.Tipo_Movimento_Financeiro = myTipo_Movimento_Financeiro_Emissao;
                    objTitulo_Pagar_Movimento.Valor = Valor_Emissao;
                    objTitulo_Pagar_Movimento.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                    objTitulo_Pagar_Movimento.Gerar_Movimento();
                }

                // Cost centers are rewritten on every save: all stored splits for Pkey are
                // deleted, then one row per list entry is inserted with its center ID and
                // percentage.
                _Limpar_Centros_Custo();

                foreach (clsCentro_Custo_Receita_Rateio objRateio in myCentros_Custo_Rateio)
                {
                    cmdInc = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Salvar_Inserir_CC");

                    cmdInc.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Pkey, false);
                    cmdInc.Adicionar_Parametro("@acco_pkey", SqlDbType.Char, objRateio.Centro_Custo_Receita.ID, false);
                    cmdInc.Adicionar_Parametro("@percentual", SqlDbType.Decimal, objRateio.Percentual_Rateio, false);

                    myConexao.Executar_Stored_Procedure(cmdInc);
                }

                // Commit only after the title, the movement and every split succeeded.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // Rolls back. On a failed insert it also clears Pkey and ID, so the object counts
                // as new again and a retry inserts rather than updating a row that was never
                // committed.
                myConexao.Transacao_Rollback();
                if (bInserindo)
                {
                    Pkey = string.Empty;
                    ID = int.MinValue;
                }
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Turns a blank key into DBNull.Value so the procedure stores NULL. For example "" or "
        /// " becomes NULL, while "ABC" is passed unchanged.
        /// </summary>
        private static object _Valor_Ou_Nulo(string sCodigo)
        {
            object objRetorno;
            if (!sCodigo.IsNullOrWhiteSpace())
                objRetorno = sCodigo;
            else
                objRetorno = DBNull.Value;

            return objRetorno;
        }

        /// <summary>
        /// Loads the title by Pkey; the error for a blank Pkey is labelled "ID". Errors from the
        /// procedure are translated. Returns whether a row was found, and with no row the object's
        /// fields are left as they were.
        /// </summary>
        public bool Carregar()
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmdSelect = new Stored_Procedure("sp_clsTitulo_Pagar_Carregar_ID");

            cmdSelect.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey, false);

            bool bRetorno;
            try
            {
                myConexao.Carregar_Stored_Procedure(cmdSelect);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only when a row exists are the fields filled and the cost centers reloaded, the
            // latter with a second procedure call.
            if (cmdSelect.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmdSelect.Retorno_DataSet);
                _Carregar_Centros_Custos();
            }
            bRetorno = cmdSelect.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The result set is released once its values have been copied into the object.
            cmdSelect.Retorno_DataSet.Dispose();
            cmdSelect = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the object. Beside each key it resets the
        /// cached related object to null, so the lazy getters load the new target on next access
        /// instead of returning one from an earlier row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            Pkey = dsQry.Tables[0].Rows[0]["topa_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["topa_id"]);

            Auditado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["topa_auditado"]);

            Documento = dsQry.Tables[0].Rows[0]["topa_docu_numb"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["topa_desc"].ToString();
            Valor_Emissao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topa_valu"]);
            Valor_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topa_valu_liqu"]);
            Valor_Acrescimos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topa_othe_tax__valu"]);
            Valor_Descontos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topa_disc_valu"]);
            Valor_Quitado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topa_paid_valu"]);
            Vencimento_Atual = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_due__date"]);
            Vencimento_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_orig_due__date"]);
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_prin_date"]);
            // The settlement column is read as text and converted. A stored 1900-01-01 becomes
            // DateTime.MinValue; any other date, such as 2023-05-10, is kept as is.
            if (Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Data_Quitacao"].ToString()) == DateTime.Parse("1900-01-01"))
                myData_Quitacao = DateTime.MinValue;
            else
                myData_Quitacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Data_Quitacao"].ToString());
            Observacoes = dsQry.Tables[0].Rows[0]["topa_memo"].ToString();

            // Starts from Nao_Eh_Documento_Arrecadacao, so only the codes "0" and "1" select
            // another model.
            myDocumento_Arrecadacao_Modelo = clsTitulo_Pagar.eCOD_DA.Nao_Eh_Documento_Arrecadacao;
            if (dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_codigo"].ToString() == "0")
                myDocumento_Arrecadacao_Modelo = eCOD_DA.Documento_Estadual_Arrecadacao;
            else if (dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_codigo"].ToString() == "1")
                myDocumento_Arrecadacao_Modelo = eCOD_DA.GNRE;


            myTopa_doc_arrecadacao_uf = dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_uf"].ToString();

            Documento_Arrecadacao_Numero = dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_documento"].ToString();
            Documento_Arrecadacao_Codigo_Autenticacao_Bancaria = dsQry.Tables[0].Rows[0]["topa_doc_arrecadacao_autent_bancaria"].ToString();

            // Cache reset and key update go together for every relation below; the order within
            // each pair makes no difference because the getter checks both.
            myFilial = null;
            myTopa_site = dsQry.Tables[0].Rows[0]["topa_site"].ToString();

            myFornecedor = null;
            myTopa_dist_fkey = dsQry.Tables[0].Rows[0]["Topa_dist_fkey"].ToString();

            myTopa_mofi_fkey = dsQry.Tables[0].Rows[0]["Topa_mofi_fkey"].ToString();
            myTipo_Movimento_Financeiro_Emissao = null;

            myBanco_Portador = null;
            myTopa_bank_fkey = dsQry.Tables[0].Rows[0]["topa_bank_fkey"].ToString();

            myBanco_de_Baixa = null;
            myTopa_baixa_bank_fkey = dsQry.Tables[0].Rows[0]["topa_baixa_bank_fkey"].ToString();

            myConta_Fluxo_Caixa = null;
            myTopa_cafl_fkey = dsQry.Tables[0].Rows[0]["topa_cafl_fkey"].ToString();

            myProjeto = null;
            myTopa_proj_fkey = dsQry.Tables[0].Rows[0]["topa_proj_fkey"].ToString();

            myCarteira = null;
            myTopa_acpo_fkey = dsQry.Tables[0].Rows[0]["topa_acpo_fkey"].ToString();

            myTipo_Pagamento = null;
            myTopa_acpa_fkey = dsQry.Tables[0].Rows[0]["topa_acpa_fkey"].ToString();

            myPedido_Compra = null;
            // NULL order IDs map back to the int.MinValue sentinel, which Salvar turns into NULL
            // again.
            if (!dsQry.Tables[0].Rows[0]["topa_buyo_id"].Equals(DBNull.Value))
                myTopa_buyo_id = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["topa_buyo_id"]);
            else
                myTopa_buyo_id = int.MinValue;

            myPedido_Compra_Item = null;
            if (!dsQry.Tables[0].Rows[0]["topa_buoi_id"].Equals(DBNull.Value))
                myTopa_buoi_id = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["topa_buoi_id"]);
            else
                myTopa_buoi_id = int.MinValue;

            myNota_Fiscal_Terceiro = null;
            // The invoice key is trimmed, unlike the other text keys read here.
            myTopa_fiin_fkey = dsQry.Tables[0].Rows[0]["topa_fiin_fkey"].ToString().Trim();

            // A non-numeric or NULL installment becomes 0 instead of throwing.
            Numero_Parcela = int.TryParse(dsQry.Tables[0].Rows[0]["topa_sequ"].ToString(), out int iSequ) ? iSequ : 0;
            if (!dsQry.Tables[0].Rows[0]["topa_data_carteira"].Equals(DBNull.Value))
                Data_Entrada_Carteira = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_data_carteira"]);
            else
                Data_Entrada_Carteira = DateTime.MinValue;

            // Kept as the column's text, so a NULL column reads as an empty string and Salvar
            // sends NULL for it.
            Pedido_Venda_ID = dsQry.Tables[0].Rows[0]["topa_selo_fkey"].ToString();

            // Creation and change timestamps are converted directly from their columns.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_regi_date"]);
            myTopa_criacao_sessa_id = dsQry.Tables[0].Rows[0]["topa_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topa_alteracao_data"]);
            myTopa_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["topa_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;

            // A new SISPAG object is attached whether or not the row has SISPAG data, replacing
            // any earlier one.
            clsTitulo_Pagar_Sispag objSispag = new clsTitulo_Pagar_Sispag(mySessao, myConexao);
            this.SISPAG = objSispag;
            // A non-blank topsp_topa_fkey signals SISPAG data for this title; only then are the
            // SISPAG values filled. Each CNAB lookup and the beneficiary's bank are loaded
            // immediately on this title's connection, not lazily.
            if (!(dsQry.Tables[0].Rows[0]["topsp_topa_fkey"].ToString().IsNullOrWhiteSpace()))
            {
                if (!(dsQry.Tables[0].Rows[0]["topsp_cnsdc_id"].ToString().IsNullOrWhiteSpace()))
                {
                    clsCNAB_Sispag_Finalidade_DOC objCNAB_Sispag_Finalidade_DOC = new clsCNAB_Sispag_Finalidade_DOC(mySessao, myConexao);
                    objCNAB_Sispag_Finalidade_DOC.ID = dsQry.Tables[0].Rows[0]["topsp_cnsdc_id"].ToString();
                    objCNAB_Sispag_Finalidade_DOC.Carregar();
                    SISPAG.CNAB_Sispag_Finalidade_DOC = objCNAB_Sispag_Finalidade_DOC;
                }
                if (!(dsQry.Tables[0].Rows[0]["topsp_cnted_id"].ToString().IsNullOrWhiteSpace()))
                {
                    clsCNAB_Sispag_Finalidade_TED objCNAB_Sispag_Finalidade_TED = new clsCNAB_Sispag_Finalidade_TED(mySessao, myConexao);
                    objCNAB_Sispag_Finalidade_TED.ID = dsQry.Tables[0].Rows[0]["topsp_cnted_id"].ToString();
                    objCNAB_Sispag_Finalidade_TED.Carregar();
                    SISPAG.CNAB_Sispag_Finalidade_TED = objCNAB_Sispag_Finalidade_TED;
                }
                if (!(dsQry.Tables[0].Rows[0]["topsp_cnstp_id"].ToString().IsNullOrWhiteSpace()))
                {
                    clsCNAB_Sispag_Tipo_Pagamento objCNAB_Sispag_Tipo_Pagamento = new clsCNAB_Sispag_Tipo_Pagamento(mySessao, myConexao);
                    objCNAB_Sispag_Tipo_Pagamento.ID = dsQry.Tables[0].Rows[0]["topsp_cnstp_id"].ToString();
                    objCNAB_Sispag_Tipo_Pagamento.Carregar();
                    SISPAG.CNAB_Sispag_Tipo_Pagamento = objCNAB_Sispag_Tipo_Pagamento;
                }
                if (!(dsQry.Tables[0].Rows[0]["topsp_cnsfp_id"].ToString().IsNullOrWhiteSpace()))
                {
                    clsCNAB_Sispag_Forma_Pagamento objCNAB_Sispag_Forma_Pagamento = new clsCNAB_Sispag_Forma_Pagamento(mySessao, myConexao);
                    objCNAB_Sispag_Forma_Pagamento.ID = dsQry.Tables[0].Rows[0]["topsp_cnsfp_id"].ToString();
                    objCNAB_Sispag_Forma_Pagamento.Carregar();
                    SISPAG.CNAB_Sispag_Forma_Pagamento = objCNAB_Sispag_Forma_Pagamento;
                }
                // The beneficiary bank is loaded right away by ID when present.
                if (!(dsQry.Tables[0].Rows[0]["topsp_favorecido_bank_fkey"].ToString().IsNullOrWhiteSpace()))
                {
                    clsBanco objbco = new clsBanco(mySessao, myConexao);
                    objbco.ID = dsQry.Tables[0].Rows[0]["topsp_favorecido_bank_fkey"].ToString();
                    objbco.Carregar();
                    SISPAG.Banco_Favorecido = objbco;
                }
                if (!(dsQry.Tables[0].Rows[0]["topsp_favorecido_agencia"].ToString().IsNullOrWhiteSpace()))
                    SISPAG.Favorecido_Agencia = dsQry.Tables[0].Rows[0]["topsp_favorecido_agencia"].ToString();
                if (!(dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_sem_dac"].ToString().IsNullOrWhiteSpace()))
                    SISPAG.Favorecido_Conta_Sem_Dac = dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_sem_dac"].ToString();
                if (!(dsQry.Tables[0].Rows[0]["topsp_data_pagamento_agendado"].ToString().IsNullOrWhiteSpace()))
                    SISPAG.Pagamento_Agendado = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["topsp_data_pagamento_agendado"]);
                if (!(dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_dac"].ToString().IsNullOrWhiteSpace()))
                    SISPAG.Favorecido_Conta_Dac = dsQry.Tables[0].Rows[0]["topsp_favorecido_conta_dac"].ToString();
                if (!(dsQry.Tables[0].Rows[0]["topsp_codigo_barras"].ToString().IsNullOrWhiteSpace()))
                    SISPAG.Codigo_Barra = dsQry.Tables[0].Rows[0]["topsp_codigo_barras"].ToString();
                // The discount and addition amounts are set whenever this block runs, without the
                // blank check used for the text fields above.
                SISPAG.Valor_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topsp_valor_descontos"]);
                SISPAG.Valor_Acrescimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["topsp_valor_acrescimos"]);
            }
        }

        /// <summary>
        /// Rebuilds the split list from the procedure, one entry per row. Each cost center is
        /// loaded with its own Carregar call, so 5 rows mean 5 extra queries.
        /// </summary>
        private void _Carregar_Centros_Custos()
        {
            Stored_Procedure cmdSelect = new Stored_Procedure("sp_clsTitulo_Pagar_Carregar_Centros_Custos");

            cmdSelect.Adicionar_Parametro("@toac_topa_fkey", SqlDbType.VarChar, Pkey, false);
            myConexao.Carregar_Stored_Procedure(cmdSelect);

            // A new list replaces the old one rather than clearing it.
            myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
            foreach (DataRow auxiliar in cmdSelect.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita_Rateio objCentro_Custo_Receita_Rateio = new clsCentro_Custo_Receita_Rateio();
                objCentro_Custo_Receita_Rateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao);
                objCentro_Custo_Receita_Rateio.Centro_Custo_Receita.ID = auxiliar["toac_acco_fkey"].ToString();
                objCentro_Custo_Receita_Rateio.Centro_Custo_Receita.Carregar();
                objCentro_Custo_Receita_Rateio.Percentual_Rateio = Convert.ToDecimal(auxiliar["toac_percent"]);
                myCentros_Custo_Rateio.Add(objCentro_Custo_Receita_Rateio);
            }
        }

        /// <summary>
        /// Deletes every stored split for Pkey. Salvar calls it inside its own transaction just
        /// before inserting the current list.
        /// </summary>
        private void _Limpar_Centros_Custo()
        {
            Stored_Procedure cmdSelect = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Limpar_Centros_Custo");

            cmdSelect.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Pkey, false);
            myConexao.Executar_Stored_Procedure(cmdSelect);
        }

        /// <summary>
        /// Builds a code of iTamanho characters by alternating sTexto[i] with the character at
        /// index i of Texto.Inverter_String(sTexto), then trims it with Texto.Pegar_Esquerda. Each
        /// pass adds two characters, so with iTamanho 5 the length goes 2, 4, 6: three passes run
        /// and one character is cut.
        /// </summary>
        private string _Resumir_Texto(string sTexto, int iTamanho)
        {
            string sInverso = Texto.Inverter_String(sTexto);

            string sRetorno = string.Empty;

            // i runs over sTexto only, so a short text ends the loop early. A 2-character text
            // stops at length 4, and an empty text adds nothing.
            for (int i = 0; i < sTexto.Length; i++)
            {
                sRetorno += sTexto[i].ToString();
                sRetorno += sInverso[i].ToString();

                if (sRetorno.Length >= iTamanho)
                {
                    break;
                }
            }

            sRetorno = Texto.Pegar_Esquerda(sRetorno, iTamanho);

            // Only a result still shorter than iTamanho, from a text of fewer than three
            // characters when iTamanho is 5, goes through Texto.Preencher_Zeros.
            if (sRetorno.Length < iTamanho)
            {
                sRetorno = Texto.Preencher_Zeros(sRetorno, iTamanho);
            }

            return sRetorno;
        }
        #endregion

        #region [Outros]
        /// <summary>
        /// Deletes the title by Pkey. It either returns true or throws the translated error, so
        /// false is never returned.
        /// </summary>
        public bool Excluir()
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure cmdDel = new Stored_Procedure("sp_clsTitulo_Pagar_Excluir_ID");
            cmdDel.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey, false);
            try
            {
                myConexao.Executar_Stored_Procedure(cmdDel);
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Asks the database for the paid total of the title by Pkey and returns the Total_Quitado
        /// column of the first row. This runs a query on every call, separate from the loaded
        /// Valor_Quitado.
        /// </summary>
        public decimal Total_Quitado()
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure cmdSelect = new Stored_Procedure("sp_clsTitulo_Pagar_Total_Quitado");
            cmdSelect.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Pkey, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(cmdSelect);
                return Convert.ToDecimal(cmdSelect.Retorno_DataSet.Tables[0].Rows[0]["Total_Quitado"]);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Passes Pkey and dValor to the advance-deduction procedure; what is deducted and from
        /// where is decided by that procedure.
        /// </summary>
        public void Abater_Emissao_Adiantamento(decimal dValor)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmdUpd = new Stored_Procedure("sp_clsTitulo_Pagar_Abater_Emissao_Adiantamento");
            
            cmdUpd.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, Pkey, false);
            cmdUpd.Adicionar_Parametro("@Valor", SqlDbType.Decimal, dValor, false);

            try
            {
                myConexao.Executar_Stored_Procedure(cmdUpd);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Links this title, as the grouped one, to the original title whose Pkey is passed. Both
        /// keys must be non-blank.
        /// </summary>
        public void Registrar_Agrupamento(string sTitulo_Original_Pkey)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (sTitulo_Original_Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Título original"));
            }

            Stored_Procedure cmdIns = new Stored_Procedure("sp_clsTitulo_Pagar_Registrar_Agrupamento");

            cmdIns.Adicionar_Parametro("@topa_pkey_agrupado", SqlDbType.Char, Pkey, false);
            cmdIns.Adicionar_Parametro("@topa_pkey_original", SqlDbType.Char, sTitulo_Original_Pkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(cmdIns);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Shortcut with no bank account, so no bank movement is created; bank-related arguments
        /// are null, empty or false, and lot 0.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes)
        {
            Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue,
                null, string.Empty, string.Empty, null, false, false, (clsMovimento_Bancario_Importacao)null);
        }

        /// <summary>
        /// Same as the shortest overload but passes a bank import through to the title movement.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, null, DateTime.MinValue,
                null, string.Empty, string.Empty, null, false, false, objMovimento_Bancario_Importacao);
        }

        /// <summary>
        /// Full bank-movement form without lot, cheque notes or bordero; those default to 0, empty
        /// and null.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes,
            clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato, clsHistorico_Bancario objHistorico_Bancario,
            string sHistorico_Extrato, string sDocumento, clsTipo_Pagamento objTipo_Pagamento,
            bool bMovimento_Compensado, bool bRecalcular_Saldo_Bancario, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao)
        {
            _Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, objConta_Bancaria, dData_Extrato,
            objHistorico_Bancario, sHistorico_Extrato, sDocumento, objTipo_Pagamento, bMovimento_Compensado,
            bRecalcular_Saldo_Bancario, objMovimento_Bancario_Importacao, 0, string.Empty, null);
        }

        /// <summary>
        /// Full form that also carries lot number, cheque notes and bordero through to the title
        /// movement.
        /// </summary>
        public void Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes,
            clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato, clsHistorico_Bancario objHistorico_Bancario,
            string sHistorico_Extrato, string sDocumento, clsTipo_Pagamento objTipo_Pagamento,
            bool bMovimento_Compensado, bool bRecalcular_Saldo_Bancario, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao,
            int iLote, string sObservacoes_Cheque, clsBordero_Titulo objBordero_Titulo)
        {
            _Movimentar(objMovimento_Financeiro, dData_Movimento, dValor, sObservacoes, objConta_Bancaria, dData_Extrato,
            objHistorico_Bancario, sHistorico_Extrato, sDocumento, objTipo_Pagamento, bMovimento_Compensado,
            bRecalcular_Saldo_Bancario, objMovimento_Bancario_Importacao, iLote, sObservacoes_Cheque, objBordero_Titulo);
        }

        /// <summary>
        /// Records one movement on the title. When a bank account is given, a bank movement is
        /// saved first and linked, and the account balance can be recalculated. The title movement
        /// is then generated, all in one transaction that commits only after both succeed.
        /// </summary>
        private void _Movimentar(clsTipo_Movimento_Financeiro objMovimento_Financeiro, DateTime dData_Movimento, decimal dValor, string sObservacoes,
            clsConta_Bancaria objConta_Bancaria, DateTime dData_Extrato, clsHistorico_Bancario objHistorico_Bancario,
            string sHistorico_Extrato, string sDocumento, clsTipo_Pagamento objTipo_Pagamento,
            bool bMovimento_Compensado, bool bRecalcular_Saldo_Bancario, clsMovimento_Bancario_Importacao objMovimento_Bancario_Importacao,
            int iLote, string sObservacoes_Cheque, clsBordero_Titulo objBordero_Titulo)
        {
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // The transaction starts only after the Pkey check, so a blank Pkey throws without
            // opening one.
            myConexao.Transacao_Begin();
            try
            {
                clsMovimento_Bancario objMovimento_Bancario = null;
                // A bank movement exists only when an account is given; otherwise the title
                // movement is recorded with no bank link.
                if (objConta_Bancaria != null)
                {
                    objMovimento_Bancario = new clsMovimento_Bancario(mySessao, myConexao);
                    objMovimento_Bancario.Conta_Bancaria = objConta_Bancaria;
                    objMovimento_Bancario.Data_Referencia = dData_Extrato;
                    objMovimento_Bancario.Documento = sDocumento;
                    objMovimento_Bancario.Historico = sHistorico_Extrato;
                    objMovimento_Bancario.Historico_Bancario = objHistorico_Bancario;
                    // The bank amount is positive when exactly one of Movimento_Estorno and
                    // Movimento_Credito is true, and negative otherwise. For 100 with both false
                    // it becomes -100; with Movimento_Estorno true and Movimento_Credito false it
                    // stays 100.
                    bool bEstorno = (objMovimento_Financeiro.Movimento_Estorno != objMovimento_Financeiro.Movimento_Credito);
                    objMovimento_Bancario.Valor = bEstorno ? dValor : dValor * (-1);
                    objMovimento_Bancario.Tipo_Pagamento = objTipo_Pagamento;
                    objMovimento_Bancario.Compensado = bMovimento_Compensado;
                    objMovimento_Bancario.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                    if (bRecalcular_Saldo_Bancario)
                    {
                        objMovimento_Bancario.Salvar();
                        // The balance is recalculated from dData_Extrato on a fresh account object
                        // that carries only the Pkey of the account passed in.
                        clsConta_Bancaria objNewConta_Baria = new clsConta_Bancaria(mySessao, myConexao);
                        objNewConta_Baria.Pkey = objConta_Bancaria.Pkey;
                        objNewConta_Baria.Recalcular_Saldo(dData_Extrato);
                        objNewConta_Baria = null;
                    }
                    else
                    {
                        // Without recalculation the bank movement is still saved, only the balance
                        // step is skipped.
                        objMovimento_Bancario.Salvar();
                    }
                }

                // Published before the title movement is generated, so callers can read the new
                // bank movement's ID afterwards.
                Movimento_Bancario_ID = objMovimento_Bancario == null ? string.Empty : objMovimento_Bancario.ID;

                // The title movement carries the bank movement, which may be null, the import,
                // date, type, amount, notes, payment type, lot and bordero.
                clsTitulo_Pagar_Movimento objTitulo_Pagar_Movimento = new clsTitulo_Pagar_Movimento(mySessao, myConexao);
                objTitulo_Pagar_Movimento.Titulo_Pagar = this;
                objTitulo_Pagar_Movimento.Movimento_Bancario = objMovimento_Bancario;
                objTitulo_Pagar_Movimento.Movimento_Bancario_Importacao = objMovimento_Bancario_Importacao;
                objTitulo_Pagar_Movimento.Data_Movimento = dData_Movimento;
                objTitulo_Pagar_Movimento.Tipo_Movimento_Financeiro = objMovimento_Financeiro;
                objTitulo_Pagar_Movimento.Valor = dValor;
                objTitulo_Pagar_Movimento.Observacoes = sObservacoes;
                objTitulo_Pagar_Movimento.Tipo_Pagamento = objTipo_Pagamento;
                objTitulo_Pagar_Movimento.Lote = iLote;
                // Null cheque notes are stored as an empty string.
                objTitulo_Pagar_Movimento.Observacoes_Cheque = sObservacoes_Cheque ?? string.Empty;
                objTitulo_Pagar_Movimento.Bordero_Titulo = objBordero_Titulo;
                objTitulo_Pagar_Movimento.Gerar_Movimento();

                myConexao.Transacao_Commit(false);
            }
            catch (Exception)
            {
                // Rolls back and rethrows the original exception unchanged, without translating it
                // through Erros.Traduzir_Erro as Salvar does.
                myConexao.Transacao_Rollback();
                throw;
            }
        }
        #endregion

        #endregion
    }
}
