/*
 * Maps one supplier row of the Distributor table onto an object and offers several lookups: by ID,
 * by code, by code plus a direction, by CPF or CNPJ, and a light load for persistence. Every full
 * load goes through _Carregar_Campos. That method copies the row, rebuilds the commercial address,
 * the custom fields and the permitted accounts, and clears the cached related objects so their new
 * keys take effect. Related records are held as key strings and loaded lazily on first property
 * access. Salvar writes the main row, the custom fields and the account links inside one
 * transaction on the shared connection. On failure it rolls back and restores ID, Codigo and the
 * loaded flag.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Names the Distributor table and its dist_pkey key column for the ClasseBaseV2 metadata.
    /// These are the same names the stored procedures and the raw SQL below use.
    /// </summary>
    [CALTARIX_TabelaMetadado("Distributor", "dist_pkey", true)]
    public class clsFornecedor : ClasseBaseV2<clsFornecedor>
    {
        /// <summary>
        /// Used only by the directional Carregar_Por_Codigo overload, which sends the chosen member
        /// to the procedure as its number.
        /// </summary>
        public enum eFOR_Carregar_Codigo_Direcional
        {
            Primeiro = 0,
            Ultimo = 1,
            Anterior = 2,
            Proximo = 3
        }

        /// <summary>
        /// A new supplier starts at Produdo_Servico_1. Nenhum comes only from loading an empty
        /// dist_criticidade column or from an explicit assignment.
        /// </summary>
        public enum eCriticidade
        {
            /// <summary>
            /// Nenhum is stored as NULL. The other values are stored as their numbers, 0 and 2.
            /// </summary>
            Nenhum = -1, Produdo_Servico_1 = 0, Produdo_Servico_2 = 2
        }

        /// <summary>
        /// Number of custom field slots for each type. Loading and saving both loop from 1 to this
        /// value.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 16;

        /// <summary>
        /// Backing fields that _Carregar_Campos writes directly. Because this bypasses the CPF and
        /// CNPJ setters, that method strips the document formatting itself before storing the
        /// values.
        /// </summary>
        private string myFantasia = string.Empty;
        private string myCNPJ = string.Empty;
        private string myIE_RG = string.Empty;
        private string myCPF = string.Empty;
        private string mySUFRAMA = string.Empty;
        private string myTelefone_01 = string.Empty;
        private string myEmail_Comercial = string.Empty;
        private string myFAX = string.Empty;

        /// <summary>
        /// All numeric defaults are 0 for a new supplier. _Carregar_Campos reads each one from its
        /// column with Convert.ToDecimal, and Salvar writes each one back.
        /// </summary>
        private decimal myPercentual_Frete_Sobre_Produtos = 0;
        private decimal myLeatTime = 0;
        private decimal myDesconto_Padrao = 0;
        private decimal myICMS_Padrao = 0;
        private decimal myIPI_Padrao = 0;

        public string Curriculo { get; set; } = string.Empty;
        

        /// <summary>
        /// These are public fields rather than properties. They are loaded from dist_gain_perc_1 to
        /// dist_gain_perc_3 and saved as Decimal in the same order.
        /// </summary>
        public decimal MKP1_Percentual_Preco_1 = 0;
        public decimal MKP2_Percentual_Preco_2 = 0;
        public decimal MKP3_Percentual_Preco_3 = 0;

        /// <summary>
        /// Each string property from here to Conta_Contabil maps to one column of its own. It is
        /// loaded without trimming and sent back as VarChar, so an empty string is stored as empty
        /// rather than NULL.
        /// </summary>
        public string Mkt_Classe { get; set; } = string.Empty;
        public string Observacao_Fixa_Pedido_Compra { get; set; } = string.Empty;
        public string Agencia { get; set; } = string.Empty;
        public string Conta_Corrente { get; set; } = string.Empty;
        public string Profissao { get; set; } = string.Empty;
        public string Registro_Profissional { get; set; } = string.Empty;
        public string Conta_Contabil { get; set; } = string.Empty;
        public DateTime Certificado_Data_Vencimento { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Percentual_Frete_Sobre_Produtos, Leat_Time and Desconto_Padrao only wrap their backing
        /// fields, with no range checks. Any decimal, negative included, reaches Salvar as given.
        /// </summary>
        public decimal Percentual_Frete_Sobre_Produtos { get => myPercentual_Frete_Sobre_Produtos; set => myPercentual_Frete_Sobre_Produtos = value; }
        public decimal Leat_Time { get => myLeatTime; set => myLeatTime = value; }
        public decimal Desconto_Padrao { get => myDesconto_Padrao; set => myDesconto_Padrao = value; }
        #region Pode ser de um proprietario ou de uma pessoa ligada ao cliente, onde sua atividade esta em prezo direto com o cliente e assim tem um maior criterio ao avaliar a atividade [Formulario - Se extensão >> Tela - Principal ]

        //Criticidade
        public eCriticidade Criticidade { get; set; } = eCriticidade.Produdo_Servico_1;
        //Tipo de Frete
        public string Tipo_Frete { get; set; } = string.Empty;

        #endregion

        #region Area de Ramo de Atividade
        /// <summary>
        /// Key behind Ramo_Atividade. _Carregar_Campos and the setter are its only writers, so it
        /// can hold a key whose object has not been loaded yet.
        /// </summary>
        private string myDist_Ramo_Fkey = string.Empty;
        private clsRamo_Atividade myRamo_Atividade = null;
        public clsRamo_Atividade Ramo_Atividade
        {
            // Loads on first access from the stored key. An open connection is shared; otherwise a
            // separate connection is opened from the connection string and closed right after the
            // load. A blank key returns null.
            get
            {
                if (myRamo_Atividade == null && !myDist_Ramo_Fkey.IsNullOrWhiteSpace())
                {
                    // The related object shares this object's connection only while that
                    // connection is open, and in that branch nothing is closed, so the shared
                    // connection stays usable for the caller.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao);
                        myRamo_Atividade.ID = myDist_Ramo_Fkey;
                        myRamo_Atividade.Carregar();
                    }
                    else
                    {
                        myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao.String_Conexao);
                        myRamo_Atividade.ID = myDist_Ramo_Fkey;
                        myRamo_Atividade.Carregar();
                        // Fechar acts on the related object's own connection, which was built from
                        // the connection string, and leaves myConexao as it was.
                        myRamo_Atividade.Conexao.Fechar();
                    }
                }
                return myRamo_Atividade;
            }
            // Setting the object also sets the key that Salvar writes, and null clears the key.
            set
            {
                myRamo_Atividade = value;
                // Assigning an object whose ID is empty clears the link just as null does, because
                // Salvar sends an empty key as NULL.
                if (value != null) myDist_Ramo_Fkey = myRamo_Atividade.ID;
                else myDist_Ramo_Fkey = string.Empty;
            }
        }
        #endregion

        #region Area Condicao de Pagamento
        /// <summary>
        /// Key behind Condicao_Pagamento. It is read from dist_tall_fkey and sent back as Char.
        /// </summary>
        private string myDist_Tall_Fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            // Same lazy load as Ramo_Atividade, using the payment condition key.
            get
            {
                if (myCondicao_Pagamento == null && !myDist_Tall_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = myDist_Tall_Fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = myDist_Tall_Fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }
                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;
                if (value != null) myDist_Tall_Fkey = myCondicao_Pagamento.ID;
                else myDist_Tall_Fkey = string.Empty;
            }
        }
        #endregion

        #region Area de Tipo de Fornecedor

        /// <summary>
        /// Unlike the other keys, this one can be read from outside, so callers can see the
        /// supplier type key without triggering the lazy load.
        /// </summary>
        public string myDist_Dity_Fkey { get; private set; } = string.Empty;
        private clsTipo_Fornecedor myTipo_Fornecedor = null;
        public clsTipo_Fornecedor Tipo_Fornecedor
        {
            // Same lazy load as Ramo_Atividade, using the supplier type key.
            get
            {
                if (myTipo_Fornecedor == null && !myDist_Dity_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Fornecedor = new clsTipo_Fornecedor(mySessao, myConexao);
                        myTipo_Fornecedor.ID = myDist_Dity_Fkey;
                        myTipo_Fornecedor.Carregar();
                    }
                    else
                    {
                        myTipo_Fornecedor = new clsTipo_Fornecedor(mySessao, myConexao.String_Conexao);
                        myTipo_Fornecedor.ID = myDist_Dity_Fkey;
                        myTipo_Fornecedor.Carregar();
                        myTipo_Fornecedor.Conexao.Fechar();
                    }
                }
                return myTipo_Fornecedor;
            }
            set
            {
                myTipo_Fornecedor = value;
                if (value != null) myDist_Dity_Fkey = myTipo_Fornecedor.ID;
                else myDist_Dity_Fkey = string.Empty;
            }
        }
        #endregion

        #region Area Transportadora
        /// <summary>
        /// Key behind Transportadora. It is read from dist_carr_fkey and sent back as Char.
        /// </summary>
        private string myDist_Carr_Fkey = string.Empty;
        private clsTransportadora myTransportadora = null;

        public clsTransportadora Transportadora
        {
            // Same lazy load as Ramo_Atividade, using the carrier key.
            get
            {
                if (myTransportadora == null && !myDist_Carr_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myDist_Carr_Fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myDist_Carr_Fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }
                return myTransportadora;
            }
            set
            {
                myTransportadora = value;
                if (value != null) myDist_Carr_Fkey = myTransportadora.ID;
                else myDist_Carr_Fkey = string.Empty;
            }
        }
        #endregion

        #region Area situacao Fornecimento
        /// <summary>
        /// Key behind Situacao_Fornecimento, read from dist_sitfo_id as text.
        /// </summary>
        private string myDist_Sitfo_Id = string.Empty;
        private clsSituacao_Fornecimento mySituacao_Fornecimento = null;
        public clsSituacao_Fornecimento Situacao_Fornecimento
        {
            // Same lazy load as Ramo_Atividade. This key is sent to the database as Int when
            // saved.
            get
            {
                if (mySituacao_Fornecimento == null && !myDist_Sitfo_Id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySituacao_Fornecimento = new clsSituacao_Fornecimento(mySessao, myConexao);
                        mySituacao_Fornecimento.ID = myDist_Sitfo_Id;
                        mySituacao_Fornecimento.Carregar();
                    }
                    else
                    {
                        mySituacao_Fornecimento = new clsSituacao_Fornecimento(mySessao, myConexao.String_Conexao);
                        mySituacao_Fornecimento.ID = myDist_Sitfo_Id;
                        mySituacao_Fornecimento.Carregar();
                        mySituacao_Fornecimento.Conexao.Fechar();
                    }
                }
                return mySituacao_Fornecimento;
            }
            set
            {
                mySituacao_Fornecimento = value;
                if (value != null) myDist_Sitfo_Id = mySituacao_Fornecimento.ID;
                else myDist_Sitfo_Id = string.Empty;
            }
        }
        #endregion

        #region Area de Banco
        /// <summary>
        /// Key behind Banco, read from dist_bank_fkey. It is independent of Agencia and
        /// Conta_Corrente, which are plain text columns of the supplier row.
        /// </summary>
        private string myDist_Bank_Fkey = string.Empty;
        private clsBanco myBanco = null;
        public clsBanco Banco
        {
            // Same lazy load as Ramo_Atividade, using the bank key.
            get
            {
                if (myBanco == null && !myDist_Bank_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco = new clsBanco(mySessao, myConexao);
                        myBanco.ID = myDist_Bank_Fkey;
                        myBanco.Carregar();
                    }
                    else
                    {
                        myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco.ID = myDist_Bank_Fkey;
                        myBanco.Carregar();
                        myBanco.Conexao.Fechar();
                    }
                }
                return myBanco;
            }
            set
            {
                myBanco = value;
                if (value != null) myDist_Bank_Fkey = myBanco.ID;
                else myDist_Bank_Fkey = string.Empty;
            }
        }
        #endregion

        #region Area de Vendedor
        /// <summary>
        /// Key behind Vendedor. It is read from dist_sell_fkey and sent back as Char.
        /// </summary>
        private string myDist_Sell_Fkey = string.Empty;
        private clsVendedor myVendedor = null;

        public clsVendedor Vendedor
        {
            // Same lazy load as Ramo_Atividade, using the seller key.
            get
            {
                if (myVendedor == null && !myDist_Sell_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao);
                        myVendedor.ID = myDist_Sell_Fkey;
                        myVendedor.Carregar();
                    }
                    else
                    {
                        myVendedor = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor.ID = myDist_Sell_Fkey;
                        myVendedor.Carregar();
                        myVendedor.Conexao.Fechar();
                    }
                }
                return myVendedor;
            }
            set
            {
                myVendedor = value;
                if (value != null) myDist_Sell_Fkey = myVendedor.ID;
                else myDist_Sell_Fkey = string.Empty;
            }
        }
        #endregion

        #region Fax

        /// <summary>
        /// FAX, Email_Comercial, Telefone_01 and SUFRAMA are plain pass-throughs. Only the load
        /// trims them, so a value set here is saved exactly as given, spaces included.
        /// </summary>
        public string FAX
        {
            get
            {
                return myFAX;
            }
            set
            {
                myFAX = value;
            }
        }
        #endregion

        #region E-mail Comercial

        public string Email_Comercial
        {
            get
            {
                return myEmail_Comercial;
            }
            set
            {
                myEmail_Comercial = value;
            }
        }
        #endregion

        #region Telefone_01

        public string Telefone_01
        {
            get
            {
                return myTelefone_01;
            }
            set
            {
                myTelefone_01 = value;
            }
        }
        #endregion

        #region SUFRAMA

        public string SUFRAMA
        {
            get
            {
                return mySUFRAMA;
            }
            set
            {
                mySUFRAMA = value;
            }
        }
        #endregion

        #region Endereco_Comercial

        /// <summary>
        /// Created by the three constructors that take a session. The parameterless constructor
        /// leaves it null until Endereco_Comercial is assigned.
        /// </summary>
        private clsEndereco myEndereco_Comercial;

        /// <summary>
        /// Salvar reads Cidade.Nome, Cidade.UF.Sigla and Cidade.Pais.Nome from this address, so an
        /// address assigned here needs a city with both UF and country set. _Carregar_Campos always
        /// builds one that way.
        /// </summary>
        public clsEndereco Endereco_Comercial
        {
            get
            {
                return myEndereco_Comercial;
            }
            set
            {
                myEndereco_Comercial = value;
            }
        }
        #endregion

        /// <summary>
        /// ICMS_Padrao and IPI_Padrao are loaded from dist_icms_padrao and dist_ipi_padrao and sent
        /// back as Decimal, with no rounding in this class.
        /// </summary>
        public decimal ICMS_Padrao { get => myICMS_Padrao; set => myICMS_Padrao = value; }
        

        public decimal IPI_Padrao { get => myIPI_Padrao; set => myIPI_Padrao = value; }
        
        #region Tipo_Pessoa

        /// <summary>
        /// Without a load or an assignment, this field holds the enum default 0, which is
        /// Pessoa_Fisica and not Desconhecido.
        /// </summary>
        private eTipo_Pessoa myTipo_Pessoa;
        /// <summary>
        /// The numbers match the text codes in dist_is___ente: 0 and 1 are read and written as
        /// such. Desconhecido only comes from loading some other code, and Salvar never writes it.
        /// </summary>
        public enum eTipo_Pessoa
        {
            Desconhecido = -1,
            Pessoa_Fisica = 0,
            Pessoa_Juridica = 1
        }

        public eTipo_Pessoa Tipo_Pessoa
        {
            get
            {
                return myTipo_Pessoa;
            }
            set
            {
                myTipo_Pessoa = value;
            }
        }
        #endregion

        #region CPF

        public string CPF
        {
            get
            {
                return myCPF;
            }
            set
            {
                // Only digits are kept, so formatting in the input is dropped before comparing or
                // saving.
                myCPF = Texto.Pegar_Numeros(value);
            }
        }
        #endregion

        #region IE_RG

        /// <summary>
        /// Unlike CPF and CNPJ, this value is neither stripped nor trimmed, neither in the setter
        /// nor on load.
        /// </summary>
        public string IE_RG
        {
            get
            {
                return myIE_RG;
            }
            set
            {
                myIE_RG = value;
            }
        }
        #endregion

        #region CNPJ

        public string CNPJ
        {
            get
            {
                return myCNPJ;
            }
            set
            {
                // The CNPJ is stored without formatting, which is the form the lookups and Salvar
                // send.
                myCNPJ = ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(value);
            }
        }
        #endregion

        #region Fantasia

        /// <summary>
        /// Ties Fantasia to dist_alia in the class metadata. Carregar_Para_Persistencia,
        /// _Carregar_Campos and Salvar use that same column for it.
        /// </summary>
        [CALTARIX_CampometaDado("dist_alia")]
        public string Fantasia
        {
            get
            {
                return myFantasia;
            }
            set
            {
                myFantasia = value;
            }
        }
        #endregion

        #region Extensao_Cadastral

        /// <summary>
        /// Every full load replaces this with a new instance, so a reference taken before Carregar
        /// no longer reflects the loaded values.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();
        #endregion


        #region IM

        /// <summary>
        /// Loaded from dist_docu_03 without trimming and saved back to it as VarChar.
        /// </summary>
        public string IM
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Celular

        /// <summary>
        /// Celular, Email_NFe, Grupo_Empresarial and Site each round-trip through one column of
        /// their own (dist_celular, dist_nfe_mail, dist_grupo_empresarial, dist_inet_addr),
        /// untrimmed on load.
        /// </summary>
        public string Celular
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Email_NFe

        public string Email_NFe
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Grupo_Empresarial

        public string Grupo_Empresarial
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Site

        public string Site
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Frete_na_Base_IPI

        /// <summary>
        /// Defaults to true for a new supplier. The load converts dist_frete_base_ipi with no
        /// DBNull check and overwrites it.
        /// </summary>
        public bool Frete_na_Base_IPI
        {
            get;
            set;
        } = true;
        #endregion

        #region Plano_Contas_Permitido

        /// <summary>
        /// A public field that Salvar treats as the full set: whatever the list holds replaces
        /// every link stored for the supplier. A full load rebuilds it as a new list.
        /// </summary>
        public List<clsConta_Fluxo_Caixa> Plano_Contas_Permitido = new List<clsConta_Fluxo_Caixa>();
        #endregion

        #region Observacao_Geral

        public string Observacao_Geral
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Situacao

        /// <summary>
        /// A new supplier starts Ativo. Both loads convert dist_status with Convert.ToInt16 and
        /// then cast it, and an enum cast does not validate, so a number outside the enum is kept
        /// as a bare value rather than rejected.
        /// </summary>
        public eSituacao Situacao
        {
            get;
            set;
        } = eSituacao.Ativo;
        #endregion

        #region Simples_Nacional

        public bool Simples_Nacional
        {
            get;
            set;
        } = false;
        #endregion

        #region SPED_CRT

        public eSPED_CRT SPED_CRT { get; set; } = eSPED_CRT.Desconhecido;
        #endregion

        #region Construtores
        /// <summary>
        /// The commercial address is always created, so the load and save code can access it
        /// without null checks.
        /// </summary>
        public clsFornecedor() : base((clsSessao)null) { }
        /// <summary>
        /// The session is passed on to the address. Since no connection is given here, the address
        /// is built from the session alone.
        /// </summary>
        public clsFornecedor(clsSessao objSessao) : base(objSessao)
        {
            myEndereco_Comercial = new clsEndereco(objSessao);
        }

        /// <summary>
        /// myConexao is the connection the base built from the string, so the address and this
        /// object share it.
        /// </summary>
        public clsFornecedor(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            myEndereco_Comercial = new clsEndereco(objSessao, myConexao);
        }
        #endregion


        /// <summary>
        /// The caller's connection is shared by this object and its address.
        /// </summary>
        public clsFornecedor(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            myEndereco_Comercial = new clsEndereco(objSessao, objConexao);
        }
        #region Codigo

        /// <summary>
        /// On insert, Salvar sends this value and then overwrites it with the new key minus its
        /// first two characters. A code set before the first save therefore does not survive it.
        /// </summary>
        public string Codigo
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Razao_Social

        [CALTARIX_CampometaDado("dist_desc")]
        public string Razao_Social
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region ID
        /// <summary>
        /// Sent as Char to the load procedures and as VarChar to the update. It must not be null,
        /// because Trim and Replace are called on it.
        /// </summary>
        public string ID
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Carregar
        /// <summary>
        /// Preenche as propriedades desta classe baseado no ID
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call. ID must not be null, because Trim
            // is called on it.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Each lookup follows the same steps: build the procedure, load a DataSet, copy the
            // first row through _Carregar_Campos when there is one, then dispose the DataSet and
            // report whether any row came back.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                // Any database error is rethrown as the exception that Erros.Traduzir_Erro
                // returns. The object is left unchanged, because no field is written before this
                // point.
                throw Erros.Traduzir_Erro(excErro);
            }

            // Returns false when no row matches. The object's fields are then left unchanged.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool booResultado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return booResultado;
        }
        #endregion

        #region Carregar_Por_CPF_CNPJ
        /// <summary>
        /// Preenche as propriedades desta classe baseado no CPF ou CNPJ (quando CPF preenchido o CNPJ deverá estar em branco)
        /// </summary>
        public bool Carregar_Por_CPF_CNPJ()
        {
            #region Validar Método

            // Exactly one of CPF or CNPJ must be filled: neither throws CampoNaoPreenchido, both
            // throw ParametroInvalido.
            if (string.IsNullOrWhiteSpace(myCPF) && string.IsNullOrWhiteSpace(myCNPJ))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }
            // Loading a row whose dist_is___ente is neither "0" nor "1" fills both CPF and CNPJ.
            // Calling this right after such a load throws ParametroInvalido until one of them is
            // cleared.
            if (!string.IsNullOrWhiteSpace(myCPF) && !string.IsNullOrWhiteSpace(myCNPJ))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("CPF/CNPJ"));
            }

            #endregion

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Carregar_Por_CPF_CNPJ");
            // Both documents go into the same @dist_docu_01 parameter. Because the CPF setter
            // keeps only digits, a CPF typed as "123.456.789-00" is sent as "12345678900".
            if (!string.IsNullOrWhiteSpace(myCPF))
                objStored_Procedure.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCPF, false);
            else if (!string.IsNullOrWhiteSpace(myCNPJ))
                objStored_Procedure.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCNPJ, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool booResultado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return booResultado;
        }
        #endregion

        #region Carregar_Para_Persistencia
        /// <summary>
        /// Preenche as propriedades desta classe baseado no ID ou no Código
        /// </summary>
        public bool Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por eCampo_Origem)
        {
            // Only the field chosen by eCampo_Origem is validated and sent. The other parameter is
            // sent as NULL.
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                if (string.IsNullOrWhiteSpace(ID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                if (string.IsNullOrWhiteSpace(Codigo))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
                }
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Carregar_Para_Persistencia");
            // Any other eCampo_Origem value passes both checks and adds neither parameter, so the
            // procedure is called without @dist_pkey and @dist_code.
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                objStored_Procedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, ID, false);
                objStored_Procedure.Adicionar_Parametro("@dist_code", SqlDbType.Char, DBNull.Value, false);
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                objStored_Procedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, DBNull.Value, false);
                objStored_Procedure.Adicionar_Parametro("@dist_code", SqlDbType.Char, Codigo, false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // Only key, code, trade name and situation are filled here. The remaining properties
            // keep whatever values they had before.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;
                // The ID is taken as returned, while the code and trade name are trimmed, the same
                // as in _Carregar_Campos. The cached related objects and their keys are not
                // touched here.
                ID = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["dist_pkey"].ToString();
                Codigo = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["dist_code"].ToString().Trim();
                Fantasia = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["dist_alia"].ToString().Trim();
                // dist_status arrives as text: for example "10" becomes 10 through
                // Convert.ToInt16, and the cast gives eSituacao.Inativo.
                Situacao = (eSituacao)Convert.ToInt16(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["dist_status"].ToString());
            }

            bool booResultado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return booResultado;
        }
        #endregion

        #region Carregar_Por_Codigo

        /// <summary>
        /// Preenche as propriedades desta classe baseado no código (Em função do campo UK dist_code)
        /// </summary>
        public bool Carregar_Por_Codigo()
        {

            #region Validar Método

            if (string.IsNullOrWhiteSpace(Codigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }
            #endregion

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Carregar_Codigo");
            // Unlike the ID lookups, the code is sent as VarChar, exactly as held and without
            // trimming.
            objStored_Procedure.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, Codigo, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool booResultado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return booResultado;
        }
        #endregion

        #region Carregar_Por_Codigo_Direcional

        /// <summary>
        /// Preenche as propriedades desta classe baseado no código atual e a direção que se deseja ir (Em função do campo UK dist_code)
        /// </summary>
        /// <param name="Direcao">Direção que se deseja ir</param>
        public bool Carregar_Por_Codigo(eFOR_Carregar_Codigo_Direcional Direcao)
        {

            #region Validar Método

            if (string.IsNullOrWhiteSpace(Codigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }
            #endregion

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Carregar_Codigo_Direcional");
            // The current Codigo is the starting point. On a match, _Carregar_Campos replaces it
            // with the found row's code, so a second call with Proximo starts from the row just
            // loaded. With no match, the object keeps its old code and fields.
            objStored_Procedure.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, Codigo, false);
            // Direcao is sent as its number 0 to 3 (Primeiro, Ultimo, Anterior, Proximo), relative
            // to the current Codigo.
            objStored_Procedure.Adicionar_Parametro("@Direcao", SqlDbType.TinyInt, Convert.ToInt16(Direcao), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool booResultado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return booResultado;
        }
        #endregion

        #region Preencher_Campos

        /// <summary>
        /// Copies the first row of the first table into this object; callers only call it when that
        /// table has at least one row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded before any field is read, so it stays marked even if a
            // later conversion throws.
            myCarregado = true;
            // The ID is taken untrimmed, while Codigo, Razao_Social and the trade name are
            // trimmed. The trade name goes straight to the backing field.
            ID = dsQry.Tables[0].Rows[0]["dist_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["dist_code"].ToString().Trim();
            Razao_Social = dsQry.Tables[0].Rows[0]["dist_desc"].ToString().Trim();
            myFantasia = dsQry.Tables[0].Rows[0]["dist_alia"].ToString().Trim();
            // A value of "0" means person (CPF), "1" means company (CNPJ). Any other value leaves
            // the type unknown and fills both CPF and CNPJ from the same document column.
            if (dsQry.Tables[0].Rows[0]["dist_is___ente"].ToString().Trim() == "0")
            {
                myTipo_Pessoa = eTipo_Pessoa.Pessoa_Fisica;
                myCPF = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString());
                myCNPJ = string.Empty;
            }
            else if (dsQry.Tables[0].Rows[0]["dist_is___ente"].ToString().Trim() == "1")
            {
                myTipo_Pessoa = eTipo_Pessoa.Pessoa_Juridica;
                myCPF = string.Empty;
                myCNPJ = ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString());
            }
            else
            {
                myTipo_Pessoa = eTipo_Pessoa.Desconhecido;
                myCPF = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString());
                myCNPJ = ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(dsQry.Tables[0].Rows[0]["dist_docu_01"].ToString());
            }
            myIE_RG = dsQry.Tables[0].Rows[0]["dist_docu_02"].ToString();
            mySUFRAMA = dsQry.Tables[0].Rows[0]["dist_suframa"].ToString().Trim();

            // These Convert calls have no DBNull check. dist_frete_base_ipi,
            // dist_simples_nacional, the tax, lead time, discount and freight columns and the
            // three gain percentages must all be non-null, or the load throws partway through with
            // myCarregado already set.
            Frete_na_Base_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["dist_frete_base_ipi"]);
            myEndereco_Comercial.Bairro = dsQry.Tables[0].Rows[0]["dist_neib"].ToString().Trim();
            // The CEP is kept as digits only, so "12345-678" becomes "12345678".
            myEndereco_Comercial.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["dist_zip"].ToString());
            myEndereco_Comercial.Complemento = dsQry.Tables[0].Rows[0]["dist_comp"].ToString().Trim();
            myEndereco_Comercial.Logradouro = dsQry.Tables[0].Rows[0]["dist_adrr"].ToString().Trim();
            myEndereco_Comercial.Numero = dsQry.Tables[0].Rows[0]["dist_numb"].ToString().Trim();

            // The city is rebuilt from its name, with a UF found by sigla and a country found by
            // name, each loaded on the shared connection. A failed load is ignored, so the address
            // still keeps at least the text read from the row.
            clsCidade objCidade = new clsCidade(mySessao, myConexao);
            objCidade.Nome = dsQry.Tables[0].Rows[0]["dist_city"].ToString().Trim();
            clsUF objUF = new clsUF(mySessao, myConexao);
            objUF.Sigla = dsQry.Tables[0].Rows[0]["dist_stat"].ToString().Trim();
            try
            {
                objUF.Carregar();
            }
            catch
            {
            }

            clsPais objPais = new clsPais(mySessao, myConexao);
            objPais.Nome = dsQry.Tables[0].Rows[0]["dist_coun"].ToString().Trim();
            try
            {
                objPais.Carregar();
            }
            catch
            {
            }
            // UF and country are attached before the city's own load is attempted. The city is
            // then assigned to the address whether or not that load succeeded.
            objCidade.Pais = objPais;
            objCidade.UF = objUF;
            try
            {
                objCidade.Carregar();
            }
            catch { }

            myEndereco_Comercial.Cidade = objCidade;
            myTelefone_01 = dsQry.Tables[0].Rows[0]["dist_phon"].ToString().Trim();
            myEmail_Comercial = dsQry.Tables[0].Rows[0]["dist_inet_mail"].ToString().Trim();
            myFAX = dsQry.Tables[0].Rows[0]["dist_fax"].ToString().Trim();
            Simples_Nacional = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["dist_simples_nacional"]);
            IM = dsQry.Tables[0].Rows[0]["dist_docu_03"].ToString();
            Celular = dsQry.Tables[0].Rows[0]["dist_celular"].ToString();
            Email_NFe = dsQry.Tables[0].Rows[0]["dist_nfe_mail"].ToString();

            Grupo_Empresarial = dsQry.Tables[0].Rows[0]["dist_grupo_empresarial"].ToString();
            Site = dsQry.Tables[0].Rows[0]["dist_inet_addr"].ToString();

            myIPI_Padrao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_ipi_padrao"]);
            myICMS_Padrao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_icms_padrao"]);
            myLeatTime = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_lead_time"]);
            myDesconto_Padrao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_desconto_padrao"]);
            myPercentual_Frete_Sobre_Produtos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_buyo_frete_perc"]);

            // An empty criticality column maps to Nenhum. Salvar writes Nenhum back as NULL, so a
            // missing value round-trips.
            if (dsQry.Tables[0].Rows[0]["dist_criticidade"].ToString().IsNullOrWhiteSpace()) Criticidade = eCriticidade.Nenhum;
            else Criticidade = (eCriticidade)Convert.ToInt32(dsQry.Tables[0].Rows[0]["dist_criticidade"].ToString());

            // Tipo_Frete is the plain text of dist_tran_desc, not a key to a related object.
            Tipo_Frete = dsQry.Tables[0].Rows[0]["dist_tran_desc"].ToString();

            // Each cached related object is cleared before its key is replaced. The next property
            // access then loads the record named by this row, not one cached from an earlier load
            // or set by the caller.
            mySituacao_Fornecimento = null;
            myDist_Sitfo_Id = dsQry.Tables[0].Rows[0]["dist_sitfo_id"].ToString();
            myRamo_Atividade = null;
            myDist_Ramo_Fkey = dsQry.Tables[0].Rows[0]["dist_ramo_fkey"].ToString();
            myCondicao_Pagamento = null;
            myDist_Tall_Fkey = dsQry.Tables[0].Rows[0]["dist_tall_fkey"].ToString();
            myTipo_Fornecedor = null;
            myDist_Dity_Fkey = dsQry.Tables[0].Rows[0]["dist_dity_fkey"].ToString();
            myTransportadora = null;
            myDist_Carr_Fkey = dsQry.Tables[0].Rows[0]["dist_carr_fkey"].ToString();
            myBanco = null;
            myDist_Bank_Fkey = dsQry.Tables[0].Rows[0]["dist_bank_fkey"].ToString();
            myVendedor = null;
            myDist_Sell_Fkey = dsQry.Tables[0].Rows[0]["dist_sell_fkey"].ToString();
            // Curriculo, Observacao_Geral and the text fields that follow are read untrimmed, so
            // spaces stored in the database are kept.
            Curriculo = dsQry.Tables[0].Rows[0]["dist_curriculo"].ToString();
            Observacao_Geral = dsQry.Tables[0].Rows[0]["dist_memo"].ToString();
            Situacao = (eSituacao)Convert.ToInt16(dsQry.Tables[0].Rows[0]["dist_status"].ToString());
            MKP1_Percentual_Preco_1 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_gain_perc_1"]);
            MKP2_Percentual_Preco_2 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_gain_perc_2"]);
            MKP3_Percentual_Preco_3 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["dist_gain_perc_3"]);
            Mkt_Classe = dsQry.Tables[0].Rows[0]["dist_mkt_classe"].ToString();
            Observacao_Fixa_Pedido_Compra = dsQry.Tables[0].Rows[0]["dist_memo_pedido"].ToString();
            Agencia = dsQry.Tables[0].Rows[0]["dist_agencia"].ToString();
            Conta_Corrente = dsQry.Tables[0].Rows[0]["dist_conta_corrente"].ToString();
            Profissao = dsQry.Tables[0].Rows[0]["dist_profissao"].ToString();
            Registro_Profissional = dsQry.Tables[0].Rows[0]["dist_registro_profissional"].ToString();
            Conta_Contabil = dsQry.Tables[0].Rows[0]["dist_conta_contabil"].ToString();
            // An empty validity date maps to DateTime.MinValue. Salvar treats MinValue as NULL, so
            // the two stay in step.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["dist_validade_certificado"].ToString())) Certificado_Data_Vencimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dist_validade_certificado"]);
            else Certificado_Data_Vencimento = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["dist_sped_crt"].Equals(DBNull.Value)) SPED_CRT = (eSPED_CRT)Convert.ToInt16(dsQry.Tables[0].Rows[0]["dist_sped_crt"].ToString());
            else SPED_CRT = eSPED_CRT.Desconhecido;


            // Reads custom fields 1 to 16. Column names use two-digit numbers, for example cnt = 7
            // gives "diext_varchar_07". NULL dates become MinValue and NULL numbers become 0.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int cnt = 1; cnt <= cntMaxExtensaoCadastral; cnt++)
            {
                // A NULL text slot becomes an empty string, because DBNull converts to empty text,
                // and every slot is trimmed.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(cnt, dsQry.Tables[0].Rows[0][string.Format("diext_varchar_{0:00}", cnt)].ToString().Trim());
                // Dates and numbers are checked against DBNull before conversion, unlike the
                // main-row numbers above, so a NULL slot never throws.
                if (!dsQry.Tables[0].Rows[0][string.Format("diext_datetime_{0:00}", cnt)].Equals(DBNull.Value)) Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(cnt, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("diext_datetime_{0:00}", cnt)]));
                else Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(cnt, DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][string.Format("diext_numeric_{0:00}", cnt)].Equals(DBNull.Value)) Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(cnt, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("diext_numeric_{0:00}", cnt)]));
                else Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(cnt, 0);
            }

            // Rebuilds the permitted accounts in dicf_contador order. Each account is loaded on
            // its own, so there is one extra query per row.
            Plano_Contas_Permitido = new List<clsConta_Fluxo_Caixa>();
            StringBuilder objSQL = new StringBuilder();
            objSQL.AppendLine("SELECT dicf_cafl_fkey");
            objSQL.AppendLine("FROM Distributor_Cash_Flow");
            // Single quotes are doubled because the ID is concatenated into the SQL text.
            objSQL.AppendLine("WHERE dicf_dist_fkey = '" + ID.Replace("'", "''") + "'");
            // dicf_contador gives the list its order. Salvar's inserts set only the supplier and
            // account keys.
            objSQL.AppendLine("ORDER BY dicf_contador");

            DataSet dsPlano_Contas_Permitido = myConexao.Carregar_DataSet(objSQL.ToString());
            foreach (DataRow dr in dsPlano_Contas_Permitido.Tables[0].Rows)
            {
                // Each account shares myConexao and is fully loaded before being added, so the
                // list holds loaded objects rather than bare keys.
                clsConta_Fluxo_Caixa objFluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                objFluxo_Caixa.ID = dr["dicf_cafl_fkey"].ToString();
                objFluxo_Caixa.Carregar();
                clsGrupo_Conta_Fluxo_Caixa objFluxoCaixa = objFluxo_Caixa.Grupo_Plano_Contas;
                Plano_Contas_Permitido.Add(objFluxo_Caixa);
            }
        }

        #endregion

        #region Existe

        /// <summary>
        /// Preenche o campo ID caso exista registro com este CPF/CNPJ
        /// </summary>
        public bool Existe_CPF_CNPJ()
        {
            #region Validar Método

            // Same rule as Carregar_Por_CPF_CNPJ: exactly one document must be filled.
            if (string.IsNullOrWhiteSpace(myCPF) && string.IsNullOrWhiteSpace(myCNPJ))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }
            if (!string.IsNullOrWhiteSpace(myCPF) && !string.IsNullOrWhiteSpace(myCNPJ))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("CPF/CNPJ"));
            }

            #endregion

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsFornecedor_Carregar_Por_CPF_CNPJ");
            if (!string.IsNullOrWhiteSpace(myCPF))
                objStored_Procedure.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCPF, false);
            else if (!string.IsNullOrWhiteSpace(myCNPJ))
                objStored_Procedure.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCNPJ, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // Only ID is set when a match is found. Call Carregar to fill in the other fields.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only ID changes here. CPF, CNPJ and every other field keep their current values,
                // and myCarregado is not set.
                ID = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["dist_pkey"].ToString();
            }

            bool booResultado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return booResultado;
        }

        #endregion

        #region Salvar
        /// <summary>
        /// Saves and also returns the row as it was before and after the save, for comparison. On
        /// insert both outputs are null, because there is no earlier row to read.
        /// </summary>
        public void Salvar(out DataSet dsAntes, out DataSet dsDepois)
        {
            if (ID.IsNullOrWhiteSpace())
            {
                dsAntes = null;
                dsDepois = null;
                // Delegates to the plain Salvar, which takes the insert path and fills ID and
                // Codigo.
                this.Salvar();
            }
            else
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Carregar_ID");
                objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);
                try
                {
                    myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    // Both snapshots come from the same procedure that Carregar uses, so their
                    // columns match what _Carregar_Campos reads. The caller owns both DataSets.
                    dsAntes = objStored_Procedure.Retorno_DataSet;
                }
                catch (Exception excErro)
                {
                    throw Erros.Traduzir_Erro(excErro);
                }

                // The "before" snapshot must be read before saving, otherwise it would already
                // show the new values.
                this.Salvar();

                // The update path leaves ID unchanged, so this second read fetches the same row as
                // the first.
                objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Carregar_ID");
                objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);
                try
                {
                    myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    dsDepois = objStored_Procedure.Retorno_DataSet;
                }
                catch (Exception excErro)
                {
                    throw Erros.Traduzir_Erro(excErro);
                }
            }
        }

        /// <summary>
        /// Inserts when ID is blank and updates otherwise. The main row, the custom fields and the
        /// permitted accounts are written in one transaction, and any failure rolls back all three.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Salvar_Inserir");
                // On insert, the procedure returns the new key through @chave, up to 8 characters.
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 8);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@dist_pkey", SqlDbType.VarChar, ID, false);
            }

            // myUsuario's ID is sent on every insert and update, so a save needs a user set on the
            // base class.
            objStored_Procedure.Adicionar_Parametro("@dist_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);
            objStored_Procedure.Adicionar_Parametro("@dist_code", SqlDbType.Char, Codigo, false);
            objStored_Procedure.Adicionar_Parametro("@dist_desc", SqlDbType.VarChar, Razao_Social, false);
            objStored_Procedure.Adicionar_Parametro("@dist_alia", SqlDbType.Char, myFantasia, false);

            // CNPJ takes precedence over CPF for the single document column. If neither is set, an
            // empty string is sent instead of NULL.
            if (!string.IsNullOrWhiteSpace(myCNPJ))
                objStored_Procedure.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCNPJ, false);
            else if (!string.IsNullOrWhiteSpace(myCPF))
                objStored_Procedure.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myCPF, false);
            else
                objStored_Procedure.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, string.Empty, false);
            objStored_Procedure.Adicionar_Parametro("@dist_docu_02", SqlDbType.VarChar, myIE_RG, false);
            objStored_Procedure.Adicionar_Parametro("@dist_suframa", SqlDbType.VarChar, mySUFRAMA, false);
            // An unknown person type is saved as 1 (company), the same as Pessoa_Juridica.
            if (myTipo_Pessoa == eTipo_Pessoa.Pessoa_Juridica)
                objStored_Procedure.Adicionar_Parametro("@dist_is___ente", SqlDbType.TinyInt, 1, false);
            else if (myTipo_Pessoa == eTipo_Pessoa.Pessoa_Fisica)
                objStored_Procedure.Adicionar_Parametro("@dist_is___ente", SqlDbType.TinyInt, 0, false);
            else
                objStored_Procedure.Adicionar_Parametro("@dist_is___ente", SqlDbType.TinyInt, 1, false);
            objStored_Procedure.Adicionar_Parametro("@dist_adrr", SqlDbType.VarChar, myEndereco_Comercial.Logradouro, false);
            objStored_Procedure.Adicionar_Parametro("@dist_numb", SqlDbType.VarChar, myEndereco_Comercial.Numero, false);
            objStored_Procedure.Adicionar_Parametro("@dist_comp", SqlDbType.VarChar, myEndereco_Comercial.Complemento, false);
            objStored_Procedure.Adicionar_Parametro("@dist_zip", SqlDbType.VarChar, myEndereco_Comercial.CEP, false);
            objStored_Procedure.Adicionar_Parametro("@dist_neib", SqlDbType.VarChar, myEndereco_Comercial.Bairro, false);
            // Cidade, its UF and its Pais are dereferenced with no null check. If any of them is
            // missing, a save throws here, before the transaction starts and before any database
            // call.
            objStored_Procedure.Adicionar_Parametro("@dist_city", SqlDbType.VarChar, myEndereco_Comercial.Cidade.Nome, false);
            objStored_Procedure.Adicionar_Parametro("@dist_stat", SqlDbType.VarChar, myEndereco_Comercial.Cidade.UF.Sigla, false);
            objStored_Procedure.Adicionar_Parametro("@dist_coun", SqlDbType.VarChar, myEndereco_Comercial.Cidade.Pais.Nome, false);
            objStored_Procedure.Adicionar_Parametro("@dist_phon", SqlDbType.VarChar, myTelefone_01, false);
            objStored_Procedure.Adicionar_Parametro("@dist_fax", SqlDbType.VarChar, myFAX, false);
            objStored_Procedure.Adicionar_Parametro("@dist_inet_mail", SqlDbType.VarChar, myEmail_Comercial, false);
            // The situation is sent as its numeric value in text, for example Ativo gives "2" and
            // Inativo gives "10".
            objStored_Procedure.Adicionar_Parametro("@dist_status", SqlDbType.Char, ((int)Situacao).ToString(), false);
            // The Simples Nacional flag is derived from SPED_CRT (codes 1 and 2), not from the
            // Simples_Nacional property. Anything set on that property alone is overwritten on the
            // next load.
            if (SPED_CRT == eSPED_CRT.Simples_Nacional || SPED_CRT == eSPED_CRT.Simples_Nacional_Excesso_Sublimite)
                objStored_Procedure.Adicionar_Parametro("@dist_simples_nacional", SqlDbType.Bit, true, false);
            else
                objStored_Procedure.Adicionar_Parametro("@dist_simples_nacional", SqlDbType.Bit, false, false);
            // IM, Celular, Grupo_Empresarial, Email_NFe and Site are sent as given, including
            // empty strings, never as NULL.
            objStored_Procedure.Adicionar_Parametro("@dist_docu_03", SqlDbType.VarChar, IM, false);
            objStored_Procedure.Adicionar_Parametro("@dist_celular", SqlDbType.VarChar, Celular, false);
            objStored_Procedure.Adicionar_Parametro("@dist_grupo_empresarial", SqlDbType.VarChar, Grupo_Empresarial, false);
            objStored_Procedure.Adicionar_Parametro("@dist_nfe_mail", SqlDbType.VarChar, Email_NFe, false);
            objStored_Procedure.Adicionar_Parametro("@dist_inet_addr", SqlDbType.VarChar, Site, false);

            objStored_Procedure.Adicionar_Parametro("@dist_ipi_padrao", SqlDbType.Decimal, myIPI_Padrao, false);
            objStored_Procedure.Adicionar_Parametro("@dist_icms_padrao", SqlDbType.Decimal, myICMS_Padrao, false);
            // The lead time is held as a decimal but sent as Int.
            objStored_Procedure.Adicionar_Parametro("@dist_lead_time", SqlDbType.Int, myLeatTime, false);
            objStored_Procedure.Adicionar_Parametro("@dist_desconto_padrao", SqlDbType.Decimal, myDesconto_Padrao, false);
            objStored_Procedure.Adicionar_Parametro("@dist_buyo_frete_perc", SqlDbType.Decimal, myPercentual_Frete_Sobre_Produtos, false);
            if (Criticidade == eCriticidade.Nenhum) objStored_Procedure.Adicionar_Parametro("@dist_criticidade", SqlDbType.Int, DBNull.Value, false);
            else objStored_Procedure.Adicionar_Parametro("@dist_criticidade", SqlDbType.Int, Convert.ToInt32(Criticidade), false);
            objStored_Procedure.Adicionar_Parametro("@dist_tran_desc", SqlDbType.VarChar, Tipo_Frete, false);

            // An empty key is sent as NULL so the link is stored as absent rather than as an empty
            // string.
            if (myDist_Sitfo_Id != string.Empty) objStored_Procedure.Adicionar_Parametro("@dist_sitfo_id", SqlDbType.Int, myDist_Sitfo_Id, false);
            else objStored_Procedure.Adicionar_Parametro("@dist_sitfo_id", SqlDbType.Int, DBNull.Value, false);

            // The remaining foreign keys follow the same empty-to-NULL rule but go out as Char.
            if (myDist_Ramo_Fkey != string.Empty) objStored_Procedure.Adicionar_Parametro("@dist_ramo_fkey", SqlDbType.Char, myDist_Ramo_Fkey, false);
            else objStored_Procedure.Adicionar_Parametro("@dist_ramo_fkey", SqlDbType.Char, DBNull.Value, false);

            if (myDist_Tall_Fkey != string.Empty) objStored_Procedure.Adicionar_Parametro("@dist_tall_fkey", SqlDbType.Char, myDist_Tall_Fkey, false);
            else objStored_Procedure.Adicionar_Parametro("@dist_tall_fkey", SqlDbType.Char, DBNull.Value, false);

            if (myDist_Dity_Fkey != string.Empty) objStored_Procedure.Adicionar_Parametro("@dist_dity_fkey", SqlDbType.Char, myDist_Dity_Fkey, false);
            else objStored_Procedure.Adicionar_Parametro("@dist_dity_fkey", SqlDbType.Char, DBNull.Value, false);

            if (myDist_Carr_Fkey != string.Empty) objStored_Procedure.Adicionar_Parametro("@dist_carr_fkey", SqlDbType.Char, myDist_Carr_Fkey, false);
            else objStored_Procedure.Adicionar_Parametro("@dist_carr_fkey", SqlDbType.Char, DBNull.Value, false);

            if (myDist_Bank_Fkey != string.Empty) objStored_Procedure.Adicionar_Parametro("@dist_bank_fkey", SqlDbType.Char, myDist_Bank_Fkey, false);
            else objStored_Procedure.Adicionar_Parametro("@dist_bank_fkey", SqlDbType.Char, DBNull.Value, false);

            if (myDist_Sell_Fkey != string.Empty) objStored_Procedure.Adicionar_Parametro("@dist_sell_fkey", SqlDbType.Char, myDist_Sell_Fkey, false);
            else objStored_Procedure.Adicionar_Parametro("@dist_sell_fkey", SqlDbType.Char, DBNull.Value, false);

            objStored_Procedure.Adicionar_Parametro("@dist_curriculo", SqlDbType.VarChar, Curriculo, false);
            objStored_Procedure.Adicionar_Parametro("@dist_memo", SqlDbType.VarChar, Observacao_Geral, false);

            objStored_Procedure.Adicionar_Parametro("@dist_gain_perc_1", SqlDbType.Decimal, MKP1_Percentual_Preco_1, false);
            objStored_Procedure.Adicionar_Parametro("@dist_gain_perc_2", SqlDbType.Decimal, MKP2_Percentual_Preco_2, false);
            objStored_Procedure.Adicionar_Parametro("@dist_gain_perc_3", SqlDbType.Decimal, MKP3_Percentual_Preco_3, false);
            objStored_Procedure.Adicionar_Parametro("@dist_mkt_classe", SqlDbType.VarChar, Mkt_Classe, false);
            objStored_Procedure.Adicionar_Parametro("@dist_memo_pedido", SqlDbType.VarChar, Observacao_Fixa_Pedido_Compra, false);
            objStored_Procedure.Adicionar_Parametro("@dist_agencia", SqlDbType.VarChar, Agencia, false);
            objStored_Procedure.Adicionar_Parametro("@dist_conta_corrente", SqlDbType.VarChar, Conta_Corrente, false);
            objStored_Procedure.Adicionar_Parametro("@dist_profissao", SqlDbType.VarChar, Profissao, false);
            objStored_Procedure.Adicionar_Parametro("@dist_registro_profissional", SqlDbType.VarChar, Registro_Profissional, false);
            objStored_Procedure.Adicionar_Parametro("@dist_conta_contabil", SqlDbType.VarChar, Conta_Contabil, false);
            // MinValue stands for "no date" and is sent as NULL.
            if (Certificado_Data_Vencimento != DateTime.MinValue) objStored_Procedure.Adicionar_Parametro("@dist_validade_certificado", SqlDbType.DateTime, Certificado_Data_Vencimento, false);
            else objStored_Procedure.Adicionar_Parametro("@dist_validade_certificado", SqlDbType.DateTime, DBNull.Value, false);
            objStored_Procedure.Adicionar_Parametro("@dist_frete_base_ipi", SqlDbType.Bit, Frete_na_Base_IPI, false);

            // Desconhecido (-1) is stored as NULL. Loading maps NULL back to Desconhecido.
            if (SPED_CRT == eSPED_CRT.Desconhecido) objStored_Procedure.Adicionar_Parametro("@dist_sped_crt", SqlDbType.Int, DBNull.Value, false);
            else objStored_Procedure.Adicionar_Parametro("@dist_sped_crt", SqlDbType.Int, Convert.ToInt16(SPED_CRT), false);

            // These three values are captured before the transaction so that the catch can undo
            // the insert-time changes to ID, Codigo and myCarregado.
            string sID_Anterior = ID;
            string sCodigo_Anterior = Codigo;
            var booCarregado_Anterior = myCarregado;
            try
            {
                // Everything from here to Transacao_Commit runs on myConexao inside this one
                // transaction, including the raw SQL sent through Executar_Sql.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                // Runs only on insert. The key is read after the procedure executes, and the code
                // is the key minus its first two characters, for example "XY001234" gives
                // "001234". A key shorter than 2 characters would make Substring throw and roll
                // back.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = objStored_Procedure.Retorno_Valor.ToString();
                    Codigo = ID.Substring(2);
                    myCarregado = true;
                }

                // The custom fields are saved after the main row, because the new ID is needed as
                // the foreign key on insert.
                objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Salvar_Inserir_Extensao");
                // The same procedure writes the custom fields on both insert and update, keyed by
                // the supplier ID, which is already final at this point.
                objStored_Procedure.Adicionar_Parametro("diext_dist_fkey", SqlDbType.Char, ID, false);
                for (int cnt = 1; cnt <= cntMaxExtensaoCadastral; cnt++)
                {
                    // For each slot from 1 to 16, the text goes as Char, the date as NULL when it
                    // is MinValue, and the number always as held. For example, slot 5 with no date
                    // sends diext_datetime_05 as NULL.
                    objStored_Procedure.Adicionar_Parametro(string.Format("diext_varchar_{0:00}", cnt), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(cnt), false);
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(cnt) != DateTime.MinValue) objStored_Procedure.Adicionar_Parametro(string.Format("diext_datetime_{0:00}", cnt), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(cnt), false);
                    else objStored_Procedure.Adicionar_Parametro(string.Format("diext_datetime_{0:00}", cnt), SqlDbType.DateTime, DBNull.Value, false);
                    objStored_Procedure.Adicionar_Parametro(string.Format("diext_numeric_{0:00}", cnt), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(cnt), false);
                }
                // One call writes all sixteen slots, so every custom field is overwritten on each
                // save with whatever Extensao_Cadastral holds.
                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                // The permitted accounts are replaced in full: all existing rows are deleted and
                // the list is inserted again. An empty list leaves the supplier with no permitted
                // accounts.
                myConexao.Executar_Sql("DELETE FROM Distributor_Cash_Flow WHERE dicf_dist_fkey = '" + ID.Replace("'", "''") + "'");

                foreach (clsConta_Fluxo_Caixa objConta in Plano_Contas_Permitido)
                {
                    // Each link is an INSERT built by SQLEdit with only the supplier key and the
                    // account's ID, one statement per account in list order. An account that
                    // appears twice in the list is sent twice.
                    SQLEdit objSQL = new SQLEdit();
                    objSQL.AddNew("Distributor_Cash_Flow", SQLEdit.eType.Insert);
                    objSQL.Fd("dicf_dist_fkey", ID, SQLEdit.eSQLEdit_DataType.Text, 0, false);
                    objSQL.Fd("dicf_cafl_fkey", objConta.ID, SQLEdit.eSQLEdit_DataType.Text, 0, false);
                    objSQL.CreateSQL();

                    myConexao.Executar_Sql(objSQL.SQL);
                }

                // The commit is reached only after the main row, all custom-field slots and every
                // account link have been written.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception excErro)
            {
                // The rollback comes first and then the in-memory keys are restored. After a
                // failure, the object looks as it did before Salvar, and a retry takes the same
                // insert or update path.
                myConexao.Transacao_Rollback();
                ID = sID_Anterior;
                Codigo = sCodigo_Anterior;
                myCarregado = booCarregado_Anterior;
                throw Erros.Traduzir_Erro(excErro);

            }
        }
        #endregion

        /// <summary>
        /// Returns the Email_Contados column of the first row, or an empty string when the
        /// procedure returns no rows.
        /// </summary>
        public string Pegar_Email_Contatos_Participante_Cotacao_Online()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Pegar_Email_Contatos_Participante_Cotacao_Online");
            objStored_Procedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, ID, false);
            myConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // The column Email_Contados is read under exactly that name, as the procedure returns
            // it.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0) return objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Email_Contados"].ToString();
            else return string.Empty;
        }

        #region Static
        /// <summary>
        /// The static helpers run on the connection passed in and need no instance. Each returns
        /// the procedure's DataSet for the caller to own.
        /// </summary>
        public static DataSet Pegar_Grupos_Empresariais(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Pegar_Grupos_Empresariais");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            return objStored_Procedure.Retorno_DataSet;
        }
        public static DataSet Pegar_Situacoes(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Pegar_Situacoes");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            return objStored_Procedure.Retorno_DataSet;
        }
        public static DataSet Pegar_Situacao_Fornecimento(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Pegar_Situacoes_Fornecimento");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            return objStored_Procedure.Retorno_DataSet;
        }
        public static DataSet Pegar_Fornecedor_Criticidade(ConexaoSqlClient objConexao)
        {
            
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Pegar_Criticidade");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            return objStored_Procedure.Retorno_DataSet;
        }
        public static DataSet Pegar_Tipo_Frete(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Tipo_Frete");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            return objStored_Procedure.Retorno_DataSet;
        }
        /// <summary>
        /// Builds one clsExtensao_Dicionario per row from the dsexd_ columns. An empty result gives
        /// an empty list.
        /// </summary>
        public static List<clsExtensao_Dicionario> Pegar_Dicionario(ConexaoSqlClient objConexao)
        {
            List<clsExtensao_Dicionario> objExtensao_Dicionario = new List<clsExtensao_Dicionario>();

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsFornecedor_Pegar_Dicionario");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // Every dictionary entry returned is marked active.
            foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsExtensao_Dicionario objDicionario = new clsExtensao_Dicionario();
                objDicionario.Campo = dr["dsexd_campo"].ToString();
                objDicionario.Nome = dr["dsexd_campo_nome"].ToString();
                objDicionario.Descricao = dr["dsexd_campo_descricao"].ToString();
                objDicionario.Ativo = true;
                objExtensao_Dicionario.Add(objDicionario);
            }

            return objExtensao_Dicionario;

        }
        #endregion

        /// <summary>
        /// Numbers 1 to 4 are the values stored in dist_sped_crt. Desconhecido is stored as NULL.
        /// </summary>
        public enum eSPED_CRT
        {
            Desconhecido = -1,
            /// <summary>
            /// Salvar writes dist_simples_nacional as true only for these two values, 1 and 2.
            /// </summary>
            Simples_Nacional = 1,
            Simples_Nacional_Excesso_Sublimite = 2,
            Regime_Normal = 3,
            Simples_Nacional_MEI = 4
        }

        public enum eSituacao
        {
            /// <summary>
            /// The numbers are the values stored as text in dist_status.
            /// </summary>
            Nenhum = -1, Ativo = 2, Inativo = 10
        }
    }
}
