/*
 * Maps one customer row to an object and back through stored procedures. Each lookup (sales reps,
 * carrier, region, payment terms and others) is held as a string key plus a cached object: the
 * getter loads the object from the key on first read, and the setter rewrites the key. Salvar
 * packs every field into one insert or update call, then writes the numbered extension fields
 * inside the same transaction, and puts ID, Codigo and the loaded flag back if anything fails. The
 * Carregar variants run a query and, when a row comes back, pass it to _Carregar_Campos. That
 * method fills every field, rebuilds the three addresses and clears the cached lookups so they
 * reload from the new keys.
 */
using CALTARIX.Std.Extensions;
using CALTARIX.TabelaMetaDado.Atributos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The table and key column named here match what the stored procedures use: every full load
    /// reads the key back from the cust_pkey column.
    /// </summary>
    [CALTARIX_TabelaMetadado("Customer", "cust_pkey", true)]
    public class clsCliente : ClasseBaseV2<clsCliente>
    {
        /// <summary>
        /// Number of extension slots, counted from 1 to this value inclusive. Salvar and
        /// _Carregar_Campos both format slot names with two digits, so 20 gives cusxt_varchar_01 up
        /// to cusxt_varchar_20. Raising it needs matching procedure parameters and result columns
        /// for every new slot.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 20;

        // Objetos filhos
        private List<clsEndereco> myEnderecos_Adicionais;

        // Atributos
        public clsCRM_Canal CRM_Canal
        {
            // Loads lazily and only once. The query runs only while the cache is null and the key
            // is not blank. Afterwards the same instance is returned with no further query, even
            // if the row changes in the database. With a blank key the getter returns whatever is
            // cached, which is null after a load. The other lookup properties in this class repeat
            // this getter with their own key and type.
            get
            {
                if (myCRM_Canal == null && !Cust_cana_fkey.IsNullOrWhiteSpace())
                {
                    // When the shared connection is open, the child reuses it, which also keeps it
                    // inside any transaction in progress. Otherwise the child gets its own
                    // connection built from the connection string.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCRM_Canal = new clsCRM_Canal(mySessao, myConexao);
                        myCRM_Canal.ID = Cust_cana_fkey;
                        myCRM_Canal.Carregar();
                    }
                    else
                    {
                        myCRM_Canal = new clsCRM_Canal(mySessao, myConexao.String_Conexao);
                        myCRM_Canal.ID = Cust_cana_fkey;
                        myCRM_Canal.Carregar();
                        // Only the child's private connection is closed here, so reading this
                        // property leaves no extra connection open. In the open-connection branch
                        // the shared connection is left alone.
                        myCRM_Canal.Conexao.Fechar();
                    }
                }
                return myCRM_Canal;
            }

            // Keeps the key in step with the object. Null clears the key to an empty string, and
            // Salvar sends an empty key as DBNull.
            set
            {
                myCRM_Canal = value;
                if (value != null)
                    Cust_cana_fkey = myCRM_Canal.ID;
                else
                    Cust_cana_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Second sales rep, keyed by myCust_sell2_fkey. It loads with the same
        /// open-or-private-connection pattern as CRM_Canal.
        /// </summary>
        public clsVendedor Vendedor_2
        {
            get
            {
                if (myVendedor_2 == null && !myCust_sell2_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao);
                        myVendedor_2.ID = myCust_sell2_fkey;
                        myVendedor_2.Carregar();
                    }
                    else
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_2.ID = myCust_sell2_fkey;
                        myVendedor_2.Carregar();
                        myVendedor_2.Conexao.Fechar();
                    }
                }
                return myVendedor_2;
            }

            // Assigning null clears myCust_sell2_fkey to an empty string, and Salvar then sends
            // DBNull for @cust_sell2_fkey. Otherwise the key is copied from the object's ID at the
            // moment of assignment, and a later change to that ID is not seen.
            set
            {
                myVendedor_2 = value;
                if (value != null)
                    myCust_sell2_fkey = myVendedor_2.ID;
                else
                    myCust_sell2_fkey = string.Empty;
            }
        }

        public clsVendedor Vendedor_1
        {
            get
            {
                if (myVendedor_1 == null && !myCust_Sell_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao);
                        myVendedor_1.ID = myCust_Sell_Fkey;
                        myVendedor_1.Carregar();
                    }
                    else
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_1.ID = myCust_Sell_Fkey;
                        myVendedor_1.Carregar();
                        myVendedor_1.Conexao.Fechar();
                    }
                }
                return myVendedor_1;
            }

            // The key follows the assigned object's ID; null empties it so the column is saved as
            // DBNull.
            set
            {
                myVendedor_1 = value;
                if (value != null)
                    myCust_Sell_Fkey = myVendedor_1.ID;
                else
                    myCust_Sell_Fkey = string.Empty;
            }
        }

        public clsTransportadora Transportadora
        {
            get
            {
                if (myTransportadora == null && !myCust_Carr_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myCust_Carr_Fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myCust_Carr_Fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }
                return myTransportadora;
            }

            set
            {
                myTransportadora = value;
                if (value != null)
                    myCust_Carr_Fkey = myTransportadora.ID;
                else
                    myCust_Carr_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Customer type lookup. Its key, Cust_cuty_fkey, is public but has a private setter, so
        /// only this setter and _Carregar_Campos can change it.
        /// </summary>
        public clsTipo_Cliente Tipo_Cliente
        {
            get
            {
                if (myTipo_Cliente == null && !Cust_cuty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Cliente = new clsTipo_Cliente(mySessao, myConexao);
                        myTipo_Cliente.ID = Cust_cuty_fkey;
                        myTipo_Cliente.Carregar();
                    }
                    else
                    {
                        myTipo_Cliente = new clsTipo_Cliente(mySessao, myConexao.String_Conexao);
                        myTipo_Cliente.ID = Cust_cuty_fkey;
                        myTipo_Cliente.Carregar();
                        myTipo_Cliente.Conexao.Fechar();
                    }
                }
                return myTipo_Cliente;
            }

            // Keeps Cust_cuty_fkey in step with the object; null stores an empty key.
            set
            {
                myTipo_Cliente = value;
                if (value != null)
                    Cust_cuty_fkey = myTipo_Cliente.ID;
                else
                    Cust_cuty_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Read-only outside the class. Outside code changes it through Tipo_Cliente, or it is
        /// filled on load with trimmed column text.
        /// </summary>
        public string Cust_cuty_fkey { get; private set; } = string.Empty;
        /// <summary>
        /// All three addresses are created by every constructor and replaced field by field on
        /// load. Salvar reads their members without a null check, so none of them may be set to
        /// null before saving.
        /// </summary>
        public clsEndereco Endereco_Cobranca { get; set; }

        /// <summary>
        /// Enderço da entrega padrão dos pedidos
        /// </summary>
        public clsEndereco Endereco_Entrega { get; set; }

        /// <summary>
        /// The commercial address goes to the unprefixed cust_ columns (cust_adrr, cust_city and so
        /// on).
        /// </summary>
        public clsEndereco Endereco_Comercial { get; set; }
        /// <summary>
        /// When saved, Pessoa_Fisica is stored as 0 and any other value as 1. When loaded, 0 and 1
        /// map back, and anything else becomes Desconhecido.
        /// </summary>
        public eTipo_Pessoa Tipo_Pessoa { get; set; }

        /// <summary>
        /// The setter stores the value after Pegar_Numeros, so reading it back gives that
        /// normalised form rather than the exact text assigned. _Carregar_Campos writes myCPF
        /// directly and bypasses this setter.
        /// </summary>
        public string CPF
        {
            get
            {
                return myCPF;
            }
            set
            {
                myCPF = EVRANO.Funcoes.Texto.Pegar_Numeros(value);
            }
        }

        public string CNPJ
        {
            get
            {
                return myCNPJ;
            }
            set
            {
                myCNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(value);
            }
        }

        /// <summary>
        /// Region lookup keyed by myCust_regi_fkey, loaded lazily on first read.
        /// </summary>
        public clsRegiao Regiao
        {
            get
            {
                if (myRegiao == null && !myCust_regi_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRegiao = new clsRegiao(mySessao, myConexao);
                        myRegiao.ID = myCust_regi_fkey;
                        myRegiao.Carregar();
                    }
                    else
                    {
                        myRegiao = new clsRegiao(mySessao, myConexao.String_Conexao);
                        myRegiao.ID = myCust_regi_fkey;
                        myRegiao.Carregar();
                        myRegiao.Conexao.Fechar();
                    }
                }
                return myRegiao;
            }

            set
            {
                myRegiao = value;
                if (value != null)
                    myCust_regi_fkey = myRegiao.ID;
                else
                    myCust_regi_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Line-of-business lookup keyed by myCust_ramo_fkey, loaded lazily on first read.
        /// </summary>
        public clsRamo_Atividade Ramo_Atividade
        {
            get
            {
                if (myRamo_Atividade == null && !myCust_ramo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao);
                        myRamo_Atividade.ID = myCust_ramo_fkey;
                        myRamo_Atividade.Carregar();
                    }
                    else
                    {
                        myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao.String_Conexao);
                        myRamo_Atividade.ID = myCust_ramo_fkey;
                        myRamo_Atividade.Carregar();
                        myRamo_Atividade.Conexao.Fechar();
                    }
                }
                return myRamo_Atividade;
            }

            set
            {
                myRamo_Atividade = value;
                if (value != null)
                    myCust_ramo_fkey = myRamo_Atividade.ID;
                else
                    myCust_ramo_fkey = string.Empty;
            }
        }

        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null && !myCust_tall_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = myCust_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = myCust_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }
                return myCondicao_Pagamento;
            }

            set
            {
                myCondicao_Pagamento = value;
                if (value != null)
                    myCust_tall_fkey = myCondicao_Pagamento.ID;
                else
                    myCust_tall_fkey = string.Empty;
            }
        }

        /// <summary>
        /// This lookup addresses the child through Pkey, not ID, in both the getter and the setter.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && !myCust_moty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        // Pkey is the identifying property on this type, so assigning ID here
                        // would leave the load without a key.
                        myTipo_Movimento.Pkey = myCust_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myCust_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }

            set
            {
                myTipo_Movimento = value;
                if (value != null)
                    myCust_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myCust_moty_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Third sales rep, keyed by myCust_sell3_fkey, paired with Comissao_Vendedor_3 on save.
        /// </summary>
        public clsVendedor Vendedor_3
        {
            get
            {
                if (myVendedor_3 == null && !myCust_sell3_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao);
                        myVendedor_3.ID = myCust_sell3_fkey;
                        myVendedor_3.Carregar();
                    }
                    else
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_3.ID = myCust_sell3_fkey;
                        myVendedor_3.Carregar();
                        myVendedor_3.Conexao.Fechar();
                    }
                }
                return myVendedor_3;
            }

            set
            {
                myVendedor_3 = value;
                if (value != null)
                    myCust_sell3_fkey = myVendedor_3.ID;
                else
                    myCust_sell3_fkey = string.Empty;
            }
        }

        public clsVendedor Vendedor_4
        {
            get
            {
                if (myVendedor_4 == null && !myCust_sell4_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao);
                        myVendedor_4.ID = myCust_sell4_fkey;
                        myVendedor_4.Carregar();
                    }
                    else
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_4.ID = myCust_sell4_fkey;
                        myVendedor_4.Carregar();
                        myVendedor_4.Conexao.Fechar();
                    }
                }
                return myVendedor_4;
            }

            set
            {
                myVendedor_4 = value;
                if (value != null)
                    myCust_sell4_fkey = myVendedor_4.ID;
                else
                    myCust_sell4_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Unlike the other lookups, this list loads only when the shared connection is already
        /// open. With a closed connection and nothing assigned, the getter returns null, not an
        /// empty list. Once loaded, the list is cached and is only replaced through the setter. The
        /// load throws if ID is blank.
        /// </summary>
        public List<clsEndereco> Enderecos_Adicionais
        {
            get
            {
                if (myEnderecos_Adicionais == null)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEnderecos_Adicionais = _Carregar_Enderecos_Adicionais();
                    }
                }
                return myEnderecos_Adicionais;
            }

            // Assigning null makes the next read query again, provided the connection is open.
            set
            {
                myEnderecos_Adicionais = value;
            }
        }

        /// <summary>
        /// Default service-order type, keyed by myCust_osti_fkey. On load that key is taken without
        /// Trim.
        /// </summary>
        public clsOrdem_Servico_Tipo Ordem_Servico_Tipo_Padrao
        {
            get
            {
                if (myOrdem_Servico_Tipo_Padrao == null && !myCust_osti_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico_Tipo_Padrao = new clsOrdem_Servico_Tipo(mySessao, myConexao);
                        myOrdem_Servico_Tipo_Padrao.ID = myCust_osti_fkey;
                        myOrdem_Servico_Tipo_Padrao.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico_Tipo_Padrao = new clsOrdem_Servico_Tipo(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico_Tipo_Padrao.ID = myCust_osti_fkey;
                        myOrdem_Servico_Tipo_Padrao.Carregar();
                        myOrdem_Servico_Tipo_Padrao.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico_Tipo_Padrao;
            }

            set
            {
                myOrdem_Servico_Tipo_Padrao = value;
                if (value != null)
                    myCust_osti_fkey = myOrdem_Servico_Tipo_Padrao.ID;
                else
                    myCust_osti_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Document numbers are kept privately so that the public setters can normalise them.
        /// Salvar, the CPF/CNPJ lookups and _Carregar_Campos read and write these fields directly.
        /// </summary>
        private string myCNPJ = string.Empty;
        private string myCPF = string.Empty;
        private clsTipo_Cliente myTipo_Cliente = null;
        /// <summary>
        /// Each lookup below is a key string paired with a cache object. Salvar sends only the key.
        /// The object is rebuilt from the key on demand, and _Carregar_Campos nulls it whenever it
        /// replaces the key.
        /// </summary>
        private string myCust_Carr_Fkey = string.Empty;
        private clsTransportadora myTransportadora = null;
        private string myCust_Sell_Fkey = string.Empty;
        private clsVendedor myVendedor_1 = null;
        private string myCust_sell2_fkey = string.Empty;
        private clsVendedor myVendedor_2 = null;
        /// <summary>
        /// An empty or whitespace ID means the record has not been inserted yet. Salvar uses this
        /// to choose insert over update, and Salvar(out, out) uses it to skip the before/after
        /// snapshots.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Channel key, loaded without Trim, unlike most other keys.
        /// </summary>
        public string Cust_cana_fkey { get; private set; } = string.Empty;
        private clsCRM_Canal myCRM_Canal = null;
        /// <summary>
        /// Saved as the enum's numeric value in text form, so Inativo_Em_Debito is sent as "12". On
        /// load that text is converted back with a cast.
        /// </summary>
        public eSituacao Situacao { get; set; } = eSituacao.Ativo;
        public string IM { get; set; } = string.Empty;
        public bool ISSQN_Retido_Fonte { get; set; } = false;
        public bool INSS_Retido_Fonte { get; set; } = false;
        public bool Simples_Nacional { get; set; } = false;
        public bool MEI { get; set; } = false;
        public string Email_Cobranca { get; set; } = string.Empty;
        public bool Nao_Contribuinte_ICMS { get; set; } = false;
        public string Email_Comercial { get; set; } = string.Empty;
        public string Telefone_02 { get; set; } = string.Empty;

        /// <summary>
        /// Contato comercial
        /// </summary>
        public string Telefone_01 { get; set; } = string.Empty;

        public string Codigo { get; set; } = string.Empty;
        public string SUFRAMA { get; set; } = string.Empty;
        public string IE { get; set; } = string.Empty;
        public string IP { get; set; } = string.Empty;
        public string Fantasia { get; set; } = string.Empty;
        public string Razao_Social { get; set; } = string.Empty;

        /// <summary>
        /// Email para receber o XML
        /// </summary>
        public string Email_Nfe { get; set; } = string.Empty;

        public string Grupo_Empresarial { get; set; } = string.Empty;

        /// <summary>
        /// Data de nascimento / Data de Fundação para PJ
        /// </summary>
        public DateTime Data_Nascimento_Fundacao { get; set; } = DateTime.MinValue;

        public string ABC { get; set; } = string.Empty;
        public string ABC_Potencial { get; set; } = string.Empty;
        public string FAX { get; set; } = string.Empty;
        public string Celular { get; set; } = string.Empty;
        public string Site { get; set; } = string.Empty;
        /// <summary>
        /// Plain integers sent as Int. Loading uses Convert.ToInt32, so these columns must not come
        /// back as DBNull.
        /// </summary>
        public int Caixa_Postal_1 { get; set; } = 0;
        public int Caixa_Postal_2 { get; set; } = 0;
        private string myCust_regi_fkey = string.Empty;
        private clsRegiao myRegiao = null;
        private string myCust_ramo_fkey = string.Empty;
        private clsRamo_Atividade myRamo_Atividade = null;
        private string myCust_tall_fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        private string myCust_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;
        private string myCust_sell3_fkey = string.Empty;
        private clsVendedor myVendedor_3 = null;
        private string myCust_sell4_fkey = string.Empty;
        private clsVendedor myVendedor_4 = null;

        public string Observacoes_Gerais { get; set; } = string.Empty;

        public string Observacoes_Producao { get; set; } = string.Empty;
        public eFechamento_Periodo Fechamento_Periodo { get; set; } = eFechamento_Periodo.Nao_Possui;
        public eMelhor_Dia_Faturamento Melhor_Dia_Faturamento { get; set; } = eMelhor_Dia_Faturamento.Qualquer;
        /// <summary>
        /// Day-of-month range paired with Melhor_Dia_Faturamento. Both values go out as TinyInt, so
        /// they must fit in 0 to 255.
        /// </summary>
        public int Melhor_Dia_Faturamento_Inicio { get; set; } = 0;
        public int Melhor_Dia_Faturamento_Fim { get; set; } = 0;

        /// <summary>
        /// The attribute names the column explicitly. The default list is 1 until a load replaces
        /// it.
        /// </summary>
        [CALTARIX_CampometaDado("cust_lista_padrao")]
        public int Lista_Preco_Padrao_Numero { get; set; } = 1;

        public bool Cliente_Exige_Certificado { get; set; } = false;
        /// <summary>
        /// CIF unless changed. Nenhum is the only value that Salvar writes as DBNull.
        /// </summary>
        public eFrete_Padrao Frete_Padrao { get; set; } = eFrete_Padrao.CIF;
        private string myCust_osti_fkey = string.Empty;
        private clsOrdem_Servico_Tipo myOrdem_Servico_Tipo_Padrao = null;
        public string Email_Certificado { get; set; } = string.Empty;
        /// <summary>
        /// The commissions are doubles but are sent as Decimal parameters. A DBNull column loads as
        /// 0.0.
        /// </summary>
        public double Comissao_Vendedor_1 { get; set; } = 0.0;
        public double Comissao_Vendedor_2 { get; set; } = 0.0;
        public double Comissao_Vendedor_3 { get; set; } = 0.0;
        /// <summary>
        /// Holds the default warehouse key as GUID text. Salvar turns it into a uniqueidentifier
        /// with Guid.Parse, and the warehouse object reads it through Pkey.
        /// </summary>
        private string myCust_padrao_almx_fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado = null;

        /// <summary>
        /// Set only by _Carregar_Campos to the DataSet whose first row was just read. A load that
        /// finds no row leaves the previous value in place.
        /// </summary>
        public System.Data.DataSet Retorno_DataSet { get; private set; } = null;

        /// <summary>
        /// Every constructor creates the three address objects on the same session and the same
        /// kind of connection as the customer itself.
        /// </summary>
        public clsCliente(clsSessao objSessao)
             : base(objSessao)
        {
            Endereco_Comercial = new clsEndereco(objSessao);
            Endereco_Entrega = new clsEndereco(objSessao);
            Endereco_Cobranca = new clsEndereco(objSessao);
        }

        /// <summary>
        /// The customer gets its own connection from the string, and the addresses are given the
        /// same string.
        /// </summary>
        public clsCliente(clsSessao objSessao, string sString_Conexao)
             : base(objSessao, sString_Conexao)
        {
            Endereco_Comercial = new clsEndereco(objSessao, sString_Conexao);
            Endereco_Entrega = new clsEndereco(objSessao, sString_Conexao);
            Endereco_Cobranca = new clsEndereco(objSessao, sString_Conexao);
        }

        /// <summary>
        /// The customer and its addresses share the caller's connection object.
        /// </summary>
        public clsCliente(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
             : base(objSessao, objConexao)
        {
            Endereco_Comercial = new clsEndereco(objSessao, objConexao);
            Endereco_Entrega = new clsEndereco(objSessao, objConexao);
            Endereco_Cobranca = new clsEndereco(objSessao, objConexao);
        }

        /// <summary>
        /// Salva e retorna os dados no Dataset antes e depois do Save
        /// </summary>
        public void Salvar(out DataSet dsAntes, out DataSet dsDepois)
        {
            EVRANO.Stored_Procedure spEVRANO;
            // For a record not yet inserted there is no earlier row, so both outputs are null and
            // the call is a plain Salvar. Otherwise the row is read by ID before and after the
            // save, so a caller can compare the two.
            if (ID.IsNullOrWhiteSpace())
            {
                dsAntes = null;
                dsDepois = null;
                Salvar();
            }
            else
            {
                // Carrega DataSet Antes
                spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Carregar_ID");
                spEVRANO.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);
                try
                {
                    // This read happens before Salvar opens its transaction. If it fails, the
                    // error is translated and thrown before any write.
                    myConexao.Carregar_Stored_Procedure(spEVRANO, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
                    dsAntes = spEVRANO.Retorno_DataSet;
                }
                catch (Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }

                // Salva
                Salvar();

                // Carrega o Depois
                spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Carregar_ID");
                spEVRANO.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);
                try
                {
                    // This is read after Salvar has committed, so it shows the stored values,
                    // including any the procedures set themselves.
                    myConexao.Carregar_Stored_Procedure(spEVRANO, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
                    dsDepois = spEVRANO.Retorno_DataSet;
                }
                catch (Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }
            }
        }

        public void Salvar()
        {
            EVRANO.Stored_Procedure spEVRANO;

            // A blank ID picks the insert procedure, which takes the customer code and returns the
            // new key. A filled ID picks the update procedure keyed by @cust_pkey. Every parameter
            // added after this point is common to both.
            if (string.IsNullOrWhiteSpace(ID))
            {
                spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Salvar_Inserir");
                // Output parameter for the new key, up to 8 characters. It is read back through
                // Retorno_Valor once the procedure has run.
                spEVRANO.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 8);
                spEVRANO.Adicionar_Parametro("@cust_code", SqlDbType.Char, Codigo, false);
            }
            else
            {
                spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Salvar_Atualizar");
                spEVRANO.Adicionar_Parametro("@cust_pkey", SqlDbType.VarChar, ID, false);
            }
            spEVRANO.Adicionar_Parametro("@cust_status", SqlDbType.Char, ((int)Situacao).ToString(), false);
            // Records the session user on every save, for inserts and updates alike.
            spEVRANO.Adicionar_Parametro("@cust_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);
            spEVRANO.Adicionar_Parametro("@cust_desc", SqlDbType.VarChar, Razao_Social, false);
            spEVRANO.Adicionar_Parametro("@cust_alia", SqlDbType.Char, Fantasia, false);
            // Only one document column exists. CNPJ wins over CPF, and when both are empty an
            // empty string is sent. For example, with CPF "12345678901" and CNPJ empty, the CPF
            // digits are stored; with both filled, only the CNPJ is stored.
            if (!myCNPJ.IsNullOrWhiteSpace())
            {
                spEVRANO.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCNPJ, false);
            }
            else if (!myCPF.IsNullOrWhiteSpace())
            {
                spEVRANO.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCPF, false);
            }
            else
            {
                spEVRANO.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, string.Empty, false);
            }
            spEVRANO.Adicionar_Parametro("@cust_docu_02", SqlDbType.VarChar, IE, false);
            spEVRANO.Adicionar_Parametro("@cust_docu_03", SqlDbType.VarChar, IP, false);
            spEVRANO.Adicionar_Parametro("@cust_docu_04", SqlDbType.VarChar, IM, false);
            spEVRANO.Adicionar_Parametro("@cust_suframa", SqlDbType.VarChar, SUFRAMA, false);
            // Pessoa_Fisica is stored as 0, and both Pessoa_Juridica and Desconhecido are stored
            // as 1. A Desconhecido customer therefore reloads as Pessoa_Juridica, with its
            // document moved into CNPJ and CPF cleared.
            if (Tipo_Pessoa == eTipo_Pessoa.Pessoa_Juridica)
            {
                spEVRANO.Adicionar_Parametro("@cust_is___ente", SqlDbType.TinyInt, 1, false);
            }
            else if (Tipo_Pessoa == eTipo_Pessoa.Pessoa_Fisica)
            {
                spEVRANO.Adicionar_Parametro("@cust_is___ente", SqlDbType.TinyInt, 0, false);
            }
            else
            {
                spEVRANO.Adicionar_Parametro("@cust_is___ente", SqlDbType.TinyInt, 1, false);
            }
            // Commercial address fields are sent as they are. The CEP already holds only what
            // Pegar_Numeros left when the address was loaded.
            spEVRANO.Adicionar_Parametro("@cust_adrr", SqlDbType.VarChar, Endereco_Comercial.Logradouro, false);
            spEVRANO.Adicionar_Parametro("@cust_numb", SqlDbType.VarChar, Endereco_Comercial.Numero, false);
            spEVRANO.Adicionar_Parametro("@cust_comp", SqlDbType.VarChar, Endereco_Comercial.Complemento, false);
            spEVRANO.Adicionar_Parametro("@cust_zip", SqlDbType.VarChar, Endereco_Comercial.CEP, false);
            spEVRANO.Adicionar_Parametro("@cust_neib", SqlDbType.VarChar, Endereco_Comercial.Bairro, false);
            //Comercial
            spEVRANO.Adicionar_Parametro("@cust_ponto_referencia", SqlDbType.VarChar, Endereco_Comercial.Ponto_de_Referencia, false);
            spEVRANO.Adicionar_Parametro("@cust_latitude", SqlDbType.VarChar, Endereco_Comercial.Latitude, false);
            spEVRANO.Adicionar_Parametro("@cust_longitude", SqlDbType.VarChar, Endereco_Comercial.Longitude, false);

            // With no city, the city and state columns are sent empty and the country column gets
            // the fixed text "BRASIL". A loaded customer always has a city object, so this branch
            // is hit mostly for new or reset addresses.
            if (Endereco_Comercial.Cidade != null)
            {
                // When Cidade is set, its UF and Pais must also be set, because Sigla and Nome are
                // read from them with no null check.
                spEVRANO.Adicionar_Parametro("@cust_city", SqlDbType.VarChar, Endereco_Comercial.Cidade.Nome, false);
                spEVRANO.Adicionar_Parametro("@cust_stat", SqlDbType.VarChar, Endereco_Comercial.Cidade.UF.Sigla, false);
                spEVRANO.Adicionar_Parametro("@cust_stat_ex", SqlDbType.VarChar, Endereco_Comercial.UF_Mascara_EX, false);
                spEVRANO.Adicionar_Parametro("@cust_coun", SqlDbType.VarChar, Endereco_Comercial.Cidade.Pais.Nome, false);
            }
            else
            {
                spEVRANO.Adicionar_Parametro("@cust_city", SqlDbType.VarChar, string.Empty, false);
                spEVRANO.Adicionar_Parametro("@cust_stat", SqlDbType.VarChar, string.Empty, false);
                spEVRANO.Adicionar_Parametro("@cust_stat_ex", SqlDbType.VarChar, string.Empty, false);
                spEVRANO.Adicionar_Parametro("@cust_coun", SqlDbType.VarChar, "BRASIL", false);
            }
            //Cobrança

            spEVRANO.Adicionar_Parametro("@cust_bill_adrr", SqlDbType.Char, Endereco_Cobranca.Logradouro, false);
            // The billing address mirrors the commercial one under the cust_bill_ and
            // cust_cobranca_ column names.
            spEVRANO.Adicionar_Parametro("@cust_bill_numb", SqlDbType.VarChar, Endereco_Cobranca.Numero, false);
            spEVRANO.Adicionar_Parametro("@cust_bill_comp", SqlDbType.VarChar, Endereco_Cobranca.Complemento, false);
            spEVRANO.Adicionar_Parametro("@cust_bill_zip", SqlDbType.VarChar, Endereco_Cobranca.CEP, false);
            spEVRANO.Adicionar_Parametro("@cust_bill_neib", SqlDbType.VarChar, Endereco_Cobranca.Bairro, false);
            spEVRANO.Adicionar_Parametro("@cust_cobranca_ponto_referencia", SqlDbType.VarChar, Endereco_Cobranca.Ponto_de_Referencia, false);
            spEVRANO.Adicionar_Parametro("@cust_cobranca_latitude", SqlDbType.VarChar, Endereco_Cobranca.Latitude, false);
            spEVRANO.Adicionar_Parametro("@cust_cobranca_longitude", SqlDbType.VarChar, Endereco_Cobranca.Longitude, false);
            // The same rule as the commercial address: no city means empty city and state and a
            // "BRASIL" country.
            if (Endereco_Cobranca.Cidade != null)
            {
                spEVRANO.Adicionar_Parametro("@cust_bill_city", SqlDbType.VarChar, Endereco_Cobranca.Cidade.Nome, false);
                spEVRANO.Adicionar_Parametro("@cust_bill_stat", SqlDbType.VarChar, Endereco_Cobranca.Cidade.UF.Sigla, false);
                spEVRANO.Adicionar_Parametro("@cust_bill_stat_ex", SqlDbType.VarChar, Endereco_Cobranca.UF_Mascara_EX, false);
                spEVRANO.Adicionar_Parametro("@cust_bill_coun", SqlDbType.VarChar, Endereco_Cobranca.Cidade.Pais.Nome, false);
            }
            else
            {
                spEVRANO.Adicionar_Parametro("@cust_bill_city", SqlDbType.VarChar, string.Empty, false);
                spEVRANO.Adicionar_Parametro("@cust_bill_stat", SqlDbType.VarChar, string.Empty, false);
                spEVRANO.Adicionar_Parametro("@cust_bill_stat_ex", SqlDbType.VarChar, string.Empty, false);
                spEVRANO.Adicionar_Parametro("@cust_bill_coun", SqlDbType.VarChar, "BRASIL", false);
            }

            //Entreg
            spEVRANO.Adicionar_Parametro("@cust_deli_adrr", SqlDbType.Char, Endereco_Entrega.Logradouro, false);
            // The delivery address mirrors the others under the cust_deli_ and cust_entrega_
            // names.
            spEVRANO.Adicionar_Parametro("@cust_deli_numb", SqlDbType.Char, Endereco_Entrega.Numero, false);
            spEVRANO.Adicionar_Parametro("@cust_deli_comp", SqlDbType.VarChar, Endereco_Entrega.Complemento, false);
            spEVRANO.Adicionar_Parametro("@cust_deli_zip", SqlDbType.Char, Endereco_Entrega.CEP, false);
            spEVRANO.Adicionar_Parametro("@cust_deli_neib", SqlDbType.VarChar, Endereco_Entrega.Bairro, false);
            spEVRANO.Adicionar_Parametro("@cust_entrega_ponto_referencia", SqlDbType.VarChar, Endereco_Entrega.Ponto_de_Referencia, false);
            spEVRANO.Adicionar_Parametro("@cust_entrega_latitude", SqlDbType.VarChar, Endereco_Entrega.Latitude, false);
            spEVRANO.Adicionar_Parametro("@cust_entrega_longitude", SqlDbType.VarChar, Endereco_Entrega.Longitude, false);
            // No city means empty delivery city and state and a "BRASIL" country.
            if (Endereco_Entrega.Cidade != null)
            {
                spEVRANO.Adicionar_Parametro("@cust_deli_city", SqlDbType.VarChar, Endereco_Entrega.Cidade.Nome, false);
                spEVRANO.Adicionar_Parametro("@cust_deli_stat", SqlDbType.Char, Endereco_Entrega.Cidade.UF.Sigla, false);
                spEVRANO.Adicionar_Parametro("@cust_deli_stat_ex", SqlDbType.VarChar, Endereco_Entrega.UF_Mascara_EX, false);
                spEVRANO.Adicionar_Parametro("@cust_deli_coun", SqlDbType.VarChar, Endereco_Entrega.Cidade.Pais.Nome, false);
            }
            else
            {
                spEVRANO.Adicionar_Parametro("@cust_deli_city", SqlDbType.VarChar, string.Empty, false);
                spEVRANO.Adicionar_Parametro("@cust_deli_stat", SqlDbType.Char, string.Empty, false);
                spEVRANO.Adicionar_Parametro("@cust_deli_stat_ex", SqlDbType.VarChar, string.Empty, false);
                spEVRANO.Adicionar_Parametro("@cust_deli_coun", SqlDbType.VarChar, "BRASIL", false);
            }

            // The contact fields are sent as they are, and empty strings are stored as empty text,
            // not NULL.
            spEVRANO.Adicionar_Parametro("@cust_phon", SqlDbType.VarChar, Telefone_01, false);
            spEVRANO.Adicionar_Parametro("@cust_phon_2", SqlDbType.VarChar, Telefone_02, false);
            spEVRANO.Adicionar_Parametro("@cust_inet_mail", SqlDbType.VarChar, Email_Comercial, false);
            spEVRANO.Adicionar_Parametro("@cust_email_cobranca", SqlDbType.VarChar, Email_Cobranca, false);
            spEVRANO.Adicionar_Parametro("@cust_consumidor_final", SqlDbType.Bit, Nao_Contribuinte_ICMS, false);
            // Every foreign key follows this rule: a blank key goes as DBNull and a filled key
            // goes as text. Clearing a lookup through its setter therefore removes the reference
            // in the database.
            if (!Cust_cuty_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_cuty_fkey", SqlDbType.VarChar, Cust_cuty_fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_cuty_fkey", SqlDbType.VarChar, System.DBNull.Value, false);
            if (!myCust_Carr_Fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_carr_fkey", SqlDbType.VarChar, myCust_Carr_Fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_carr_fkey", SqlDbType.VarChar, System.DBNull.Value, false);
            spEVRANO.Adicionar_Parametro("@cust_email_nfe", SqlDbType.VarChar, Email_Nfe, false);
            spEVRANO.Adicionar_Parametro("@cust_simples_nacional", SqlDbType.Bit, Simples_Nacional, false);
            spEVRANO.Adicionar_Parametro("@cust_mei", SqlDbType.Bit, MEI, false);
            spEVRANO.Adicionar_Parametro("@cust_grupo_empresarial", SqlDbType.VarChar, Grupo_Empresarial, false);
            if (!Cust_cana_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_cana_fkey", SqlDbType.Char, Cust_cana_fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_cana_fkey", SqlDbType.Char, System.DBNull.Value, false);
            // MinValue is the "no date" marker and is sent as DBNull.
            if (Data_Nascimento_Fundacao != DateTime.MinValue)
                spEVRANO.Adicionar_Parametro("@cust_birt_date", SqlDbType.DateTime, Data_Nascimento_Fundacao, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_birt_date", SqlDbType.DateTime, System.DBNull.Value, false);
            spEVRANO.Adicionar_Parametro("@cust__abc", SqlDbType.Char, ABC, false);
            spEVRANO.Adicionar_Parametro("@cust_potencial_abc", SqlDbType.Char, ABC_Potencial, false);
            spEVRANO.Adicionar_Parametro("@cust_fax", SqlDbType.VarChar, FAX, false);
            spEVRANO.Adicionar_Parametro("@cust_celu", SqlDbType.VarChar, Celular, false);
            spEVRANO.Adicionar_Parametro("@cust_inet_addr", SqlDbType.VarChar, Site, false);
            spEVRANO.Adicionar_Parametro("@cust_postal_1", SqlDbType.Int, Caixa_Postal_1, false);
            spEVRANO.Adicionar_Parametro("@cust_postal_2", SqlDbType.Int, Caixa_Postal_2, false);
            if (!myCust_Sell_Fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_sell_fkey", SqlDbType.Char, myCust_Sell_Fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_sell_fkey", SqlDbType.Char, System.DBNull.Value, false);
            if (!myCust_sell2_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_sell2_fkey", SqlDbType.Char, myCust_sell2_fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_sell2_fkey", SqlDbType.Char, System.DBNull.Value, false);
            if (!myCust_sell3_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_sell3_fkey", SqlDbType.Char, myCust_sell3_fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_sell3_fkey", SqlDbType.Char, System.DBNull.Value, false);
            if (!myCust_sell4_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_sell4_fkey", SqlDbType.Char, myCust_sell4_fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_sell4_fkey", SqlDbType.Char, System.DBNull.Value, false);
            if (!myCust_regi_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_regi_fkey", SqlDbType.Char, myCust_regi_fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_regi_fkey", SqlDbType.Char, System.DBNull.Value, false);
            if (!myCust_ramo_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_ramo_fkey", SqlDbType.Char, myCust_ramo_fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_ramo_fkey", SqlDbType.Char, System.DBNull.Value, false);
            if (!myCust_tall_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_tall_fkey", SqlDbType.Char, myCust_tall_fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_tall_fkey", SqlDbType.Char, System.DBNull.Value, false);
            if (!myCust_moty_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_moty_fkey", SqlDbType.Char, myCust_moty_fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_moty_fkey", SqlDbType.Char, System.DBNull.Value, false);
            spEVRANO.Adicionar_Parametro("@cust_memo", SqlDbType.VarChar, Observacoes_Gerais, false);
            spEVRANO.Adicionar_Parametro("@cust_memo_producao", SqlDbType.VarChar, Observacoes_Producao, false);
            // The closing period is stored as one letter: M, Q, S or D, or empty for none. For
            // example, Fechamento_Quinzenal becomes "Q", and _Carregar_Campos maps "Q" back. Any
            // value not listed falls to empty, which reads back as Nao_Possui.
            if (Fechamento_Periodo == eFechamento_Periodo.Nao_Possui)
                spEVRANO.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, string.Empty, false);
            else if (Fechamento_Periodo == eFechamento_Periodo.Fechamento_Mensal)
                spEVRANO.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "M", false);
            else if (Fechamento_Periodo == eFechamento_Periodo.Fechamento_Quinzenal)
                spEVRANO.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "Q", false);
            else if (Fechamento_Periodo == eFechamento_Periodo.Fechamento_Semanal)
                spEVRANO.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "S", false);
            else if (Fechamento_Periodo == eFechamento_Periodo.Fechamento_Diario)
                spEVRANO.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "D", false);
            else
                spEVRANO.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, string.Empty, false);
            // The weekday is stored as 0 for "any" and 1 to 7 for Sunday to Saturday, which
            // matches the enum order. For example, Quarta is sent as 4.
            if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Qualquer) spEVRANO.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 0, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Domingo) spEVRANO.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 1, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Segunda) spEVRANO.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 2, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Terça) spEVRANO.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 3, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Quarta) spEVRANO.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 4, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Quinta) spEVRANO.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 5, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Sexta) spEVRANO.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 6, false);
            else if (Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Sábado) spEVRANO.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 7, false);
            spEVRANO.Adicionar_Parametro("@cust_faturamento_dia_inicio", SqlDbType.TinyInt, Melhor_Dia_Faturamento_Inicio, false);
            spEVRANO.Adicionar_Parametro("@cust_faturamento_dia_fim", SqlDbType.TinyInt, Melhor_Dia_Faturamento_Fim, false);
            spEVRANO.Adicionar_Parametro("@cust_lista_padrao", SqlDbType.TinyInt, Lista_Preco_Padrao_Numero, false);
            spEVRANO.Adicionar_Parametro("@cust_exige_certificado", SqlDbType.Bit, Cliente_Exige_Certificado, false);
            // Nenhum (-1) is stored as NULL. CIF and FOB are stored as the text "0" and "1", which
            // loading parses back with a cast.
            if (Frete_Padrao != eFrete_Padrao.Nenhum)
                spEVRANO.Adicionar_Parametro("@cust_frete_padrao", SqlDbType.VarChar, Convert.ToInt16(Frete_Padrao).ToString(), false);
            else
                spEVRANO.Adicionar_Parametro("@cust_frete_padrao", SqlDbType.VarChar, System.DBNull.Value, false);
            if (!myCust_osti_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_osti_fkey", SqlDbType.VarChar, myCust_osti_fkey, false);
            else
                spEVRANO.Adicionar_Parametro("@cust_osti_fkey", SqlDbType.VarChar, System.DBNull.Value, false);
            spEVRANO.Adicionar_Parametro("@cust_email_certificado", SqlDbType.VarChar, Email_Certificado, false);
            spEVRANO.Adicionar_Parametro("@cust_sell_1_comissao_perc", SqlDbType.Decimal, Comissao_Vendedor_1, false);
            spEVRANO.Adicionar_Parametro("@cust_sell_2_comissao_perc", SqlDbType.Decimal, Comissao_Vendedor_2, false);
            spEVRANO.Adicionar_Parametro("@cust_sell_3_comissao_perc", SqlDbType.Decimal, Comissao_Vendedor_3, false);
            spEVRANO.Adicionar_Parametro("@cust_retem_issqn", SqlDbType.Bit, ISSQN_Retido_Fonte, false);
            spEVRANO.Adicionar_Parametro("@cust_retem_inss", SqlDbType.Bit, INSS_Retido_Fonte, false);
            // The key text must be a valid GUID. Otherwise Guid.Parse throws here, before the
            // transaction begins and before anything is written.
            if (!myCust_padrao_almx_fkey.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_padrao_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCust_padrao_almx_fkey), false);
            else
                spEVRANO.Adicionar_Parametro("@cust_padrao_almx_fkey", SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            // Snapshot of the values this method changes on insert, so they can be put back if the
            // transaction fails.
            string sID_Anterior = ID;
            string sCodigo_Anterior = Codigo;
            bool blnCarregado_Anterior = myCarregado;
            try
            {
                // The main row and the extension row are written in one transaction, so neither is
                // kept without the other.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(spEVRANO);
                // Ajusta novo registro criado
                if (string.IsNullOrWhiteSpace(ID))
                {
                    // The new key is taken from the output parameter before the extension call,
                    // because that call needs the ID.
                    ID = spEVRANO.Retorno_Valor.ToString();
                    // Substring(2) drops the first two characters: a returned key "XY123456" gives
                    // Codigo "123456". A key shorter than two characters would throw and trigger
                    // the rollback.
                    Codigo = spEVRANO.Retorno_Valor.ToString().Substring(2);
                    myCarregado = true;
                }
                // extensão do cadastro
                spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Salvar_Inserir_Extensao");
                // The extension row is written on every save, for inserts and updates alike, under
                // the customer key.
                spEVRANO.Adicionar_Parametro("@cusxt_cust_fkey", SqlDbType.Char, ID, false);
                // For each slot 1 to cntMaxExtensaoCadastral, four parameters are added: text,
                // date, number and flag, with names such as cusxt_varchar_01 and cusxt_numeric_01.
                for (int ncnt = 1; ncnt <= cntMaxExtensaoCadastral; ncnt += 1)
                {
                    spEVRANO.Adicionar_Parametro(string.Format("cusxt_varchar_{0:00}", ncnt), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(ncnt), false);
                    // An unset slot date, held as MinValue, is sent as DBNull, the same marker
                    // used for the customer's own date.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(ncnt) != DateTime.MinValue)
                        spEVRANO.Adicionar_Parametro(string.Format("cusxt_datetime_{0:00}", ncnt), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(ncnt), false);
                    else
                        spEVRANO.Adicionar_Parametro(string.Format("cusxt_datetime_{0:00}", ncnt), SqlDbType.DateTime, System.DBNull.Value, false);
                    spEVRANO.Adicionar_Parametro(string.Format("cusxt_numeric_{0:00}", ncnt), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(ncnt), false);
                    spEVRANO.Adicionar_Parametro(string.Format("cusxt_bit_{0:00}", ncnt), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(ncnt), false);
                }
                myConexao.Executar_Stored_Procedure(spEVRANO);
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // The rollback undoes both procedure calls, and the fields are reset to match. For
                // example, if an insert fails at the extension step, ID goes back to empty, so a
                // retry inserts again instead of updating a row that no longer exists.
                myConexao.Transacao_Rollback();
                ID = sID_Anterior;
                Codigo = sCodigo_Anterior;
                myCarregado = blnCarregado_Anterior;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        public void Excluir_Enderecos()
        {
            // Requires a saved customer. The deletion runs on the shared connection and does not
            // touch the cached Enderecos_Adicionais list, which keeps its old entries until it is
            // reassigned.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Excluir_Enderecos");
            spEVRANO.Adicionar_Parametro("@clend_cust_fkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spEVRANO);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carrega a classe pelo ID (PKEY)
        /// </summary>
        /// <returns>Se encontrou os dados</returns>
        public bool Carregar()
        {
            // A blank ID throws before any query runs. If no row is found, the method returns
            // false and leaves every field unchanged.
            if (ID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Carregar_ID");
            spEVRANO.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(spEVRANO, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Only the first row of the first table is used, and all field mapping happens in
            // _Carregar_Campos.
            if (spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spEVRANO.Retorno_DataSet);
            }
            bool Carregar_Resultado;
            Carregar_Resultado = spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The query's DataSet is disposed once the fields and the result flag have been taken
            // from it.
            spEVRANO.Retorno_DataSet.Dispose();
            spEVRANO = null;
            return Carregar_Resultado;
        }

        public bool Carregar_Por_Codigo()
        {
            // The same flow as Carregar, but the lookup is by customer code, and a blank code
            // throws.
            if (Codigo.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Código"));
            }

            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_EVRANO_clsCliente_Carregar_Codigo");
            spEVRANO.Adicionar_Parametro("@Codigo", SqlDbType.Char, Codigo, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(spEVRANO, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spEVRANO.Retorno_DataSet);
            }
            bool Carregar_Resultado;
            Carregar_Resultado = spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spEVRANO.Retorno_DataSet.Dispose();
            spEVRANO = null;
            return Carregar_Resultado;
        }

        /// <summary>
        /// Moves relative to the current Codigo. The direction goes as its enum position (Primeiro
        /// 0, Ultimo 1, Anterior 2, Proximo 3), and which row comes back is decided by the
        /// procedure. Codigo is not checked here, so it may be empty.
        /// </summary>
        public bool Carregar_Por_Codigo(eCli_Carregar_Codigo_Direcional Direcao)
        {
            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Carregar_Codigo_Direcional");
            spEVRANO.Adicionar_Parametro("@Codigo", SqlDbType.Char, Codigo, false);
            spEVRANO.Adicionar_Parametro("@Direcao", SqlDbType.TinyInt, Convert.ToInt16(Direcao), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(spEVRANO, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spEVRANO.Retorno_DataSet);
            }
            bool Carregar_Resultado;
            Carregar_Resultado = spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spEVRANO.Retorno_DataSet.Dispose();
            spEVRANO = null;
            return Carregar_Resultado;
        }

        public bool Carregar_Por_CPF_CNPJ()
        {
            // Exactly one of CPF and CNPJ must be filled. Neither throws a missing-field error and
            // both throw an invalid-parameter error. Either way, the chosen value is sent as
            // @cust_docu_01, the same single column that Salvar writes.
            if (myCPF.IsNullOrWhiteSpace() && myCNPJ.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }
            if (!myCPF.IsNullOrWhiteSpace() && !myCNPJ.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("CPF/CNPJ"));
            }

            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_EVRANO_clsCliente_Carregar_Por_CPF_CNPJ");
            if (!myCPF.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCPF, false);
            else if (!myCNPJ.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCNPJ, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(spEVRANO, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spEVRANO.Retorno_DataSet);
            }
            bool Carregar_Resultado;
            Carregar_Resultado = spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spEVRANO.Retorno_DataSet.Dispose();
            spEVRANO = null;
            return Carregar_Resultado;
        }

        /// <summary>
        /// Metodo usado para carregar a persistencia da entidade
        /// </summary>
        /// <param name="eCampo_Origem">Campo usado no carregamento</param>
        public bool Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por eCampo_Origem)
        {
            // A lighter load that fills only ID, Codigo, Fantasia and Situacao. It leaves every
            // other field, address and cached lookup as it was. The origin selects which key must
            // be present, and the other key is sent as DBNull.
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                if (ID.IsNullOrWhiteSpace())
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
                }
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                if (Codigo.IsNullOrWhiteSpace())
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));
                }
            }


            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Carregar_Para_Persistencia");
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                spEVRANO.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, ID, false);
                spEVRANO.Adicionar_Parametro("@cust_code", SqlDbType.Char, System.DBNull.Value, false);
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                spEVRANO.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, System.DBNull.Value, false);
                spEVRANO.Adicionar_Parametro("@cust_code", SqlDbType.Char, Codigo, false);
            }
            try
            {
                myConexao.Carregar_Stored_Procedure(spEVRANO, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Marks the object as loaded even though only four fields were read. Codigo and
                // Fantasia are trimmed here, while a full load leaves Codigo untrimmed.
                myCarregado = true;
                ID = spEVRANO.Retorno_DataSet.Tables[0].Rows[0]["cust_pkey"].ToString();
                Codigo = spEVRANO.Retorno_DataSet.Tables[0].Rows[0]["cust_code"].ToString().Trim();
                Fantasia = spEVRANO.Retorno_DataSet.Tables[0].Rows[0]["cust_alia"].ToString().Trim();
                Situacao = (eSituacao)Convert.ToInt16(spEVRANO.Retorno_DataSet.Tables[0].Rows[0]["cust_status"].ToString());
            }

            bool Carregar_Resultado;
            Carregar_Resultado = spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spEVRANO.Retorno_DataSet.Dispose();
            spEVRANO = null;
            return Carregar_Resultado;
        }

        /// <summary>
        /// Fills the object from the first row of the first table. Every column named below must
        /// exist in that result, or the indexer throws. Loading also clears each lookup cache next
        /// to the key it replaces, so later reads reload from the new keys.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            Retorno_DataSet = dsQry;
            ID = dsQry.Tables[0].Rows[0]["cust_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["cust_code"].ToString();
            Situacao = (eSituacao)Convert.ToInt16(dsQry.Tables[0].Rows[0]["cust_status"].ToString());
            Razao_Social = dsQry.Tables[0].Rows[0]["cust_desc"].ToString().Trim();
            Fantasia = dsQry.Tables[0].Rows[0]["cust_alia"].ToString().Trim();
            // The person type decides where the single document column goes: 0 fills CPF, 1 fills
            // CNPJ, and anything else fills both with the same digits. In that last case the
            // CPF/CNPJ lookups reject the object until one field is cleared.
            if (dsQry.Tables[0].Rows[0]["cust_is___ente"].ToString().Trim() == "0")
            {
                Tipo_Pessoa = eTipo_Pessoa.Pessoa_Fisica;
                myCPF = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString());
                myCNPJ = string.Empty;
            }
            else if (dsQry.Tables[0].Rows[0]["cust_is___ente"].ToString().Trim() == "1")
            {
                Tipo_Pessoa = eTipo_Pessoa.Pessoa_Juridica;
                myCPF = string.Empty;
                myCNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString());
            }
            else
            {
                Tipo_Pessoa = eTipo_Pessoa.Desconhecido;
                myCPF = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString());
                myCNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString());
            }
            IE = dsQry.Tables[0].Rows[0]["cust_docu_02"].ToString().Trim();
            // IP and IM are reduced with Pegar_Numeros, while IE and SUFRAMA are only trimmed.
            IP = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_docu_03"].ToString());
            IM = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_docu_04"].ToString());
            SUFRAMA = dsQry.Tables[0].Rows[0]["cust_suframa"].ToString().Trim();

            Endereco_Comercial.Bairro = dsQry.Tables[0].Rows[0]["cust_neib"].ToString().Trim();
            Endereco_Comercial.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_zip"].ToString());
            Endereco_Comercial.Complemento = dsQry.Tables[0].Rows[0]["cust_comp"].ToString().Trim();
            Endereco_Comercial.Logradouro = dsQry.Tables[0].Rows[0]["cust_adrr"].ToString().Trim();
            Endereco_Comercial.Numero = dsQry.Tables[0].Rows[0]["cust_numb"].ToString().Trim();

            //Extensao do endereço
            Endereco_Comercial.Ponto_de_Referencia = dsQry.Tables[0].Rows[0]["cust_ponto_referencia"].ToString().Trim();
            Endereco_Comercial.Latitude = dsQry.Tables[0].Rows[0]["cust_latitude"].ToString().Trim();
            Endereco_Comercial.Longitude = dsQry.Tables[0].Rows[0]["cust_longitude"].ToString().Trim();
            //--

            Endereco_Comercial.UF_Mascara_EX = dsQry.Tables[0].Rows[0]["cust_stat_ex"].ToString().Trim();
            //Comercial
            clsUF objComercialUF = new clsUF(mySessao, myConexao);
            // The state, country and city are each loaded in their own empty catch, so a missing
            // or failing reference does not stop the customer from loading. Each object keeps at
            // least the text taken from the row.
            objComercialUF.Sigla = dsQry.Tables[0].Rows[0]["cust_stat"].ToString().Trim();
            try
            {
                objComercialUF.Carregar();
            }
            catch
            {
            }
            clsPais objComercialPais = new clsPais(mySessao, myConexao);
            objComercialPais.Nome = dsQry.Tables[0].Rows[0]["cust_coun"].ToString().Trim();

            try
            {
                objComercialPais.Carregar();
            }
            catch
            {
            }
            // The city is loaded with the state and country objects above attached to it, whether
            // or not those loads succeeded.
            clsCidade objComercialCidade = new clsCidade(mySessao, myConexao);
            objComercialCidade.Nome = dsQry.Tables[0].Rows[0]["cust_city"].ToString().Trim();
            objComercialCidade.Pais = objComercialPais;
            objComercialCidade.UF = objComercialUF;
            try
            {
                objComercialCidade.Carregar();
                //atribui o nome da cidade, nescessario caso nao contenha, ficaria vasio ao carregar nao encontrando             
                objComercialCidade.Nome = dsQry.Tables[0].Rows[0]["cust_city"].ToString().Trim();
            }
            catch
            {
            }
            // Cidade is assigned even when its load failed, so after a full load it is never null,
            // and Salvar sends its name, state and country instead of the empty defaults.
            Endereco_Comercial.Cidade = objComercialCidade;
            //************

            Endereco_Entrega.Bairro = dsQry.Tables[0].Rows[0]["cust_deli_neib"].ToString().Trim();
            // The delivery address follows the same steps as the commercial one, using the
            // cust_deli_ and cust_entrega_ columns.
            Endereco_Entrega.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_deli_zip"].ToString());
            Endereco_Entrega.Complemento = dsQry.Tables[0].Rows[0]["cust_deli_comp"].ToString().Trim();
            Endereco_Entrega.Logradouro = dsQry.Tables[0].Rows[0]["cust_deli_adrr"].ToString().Trim();
            Endereco_Entrega.Numero = dsQry.Tables[0].Rows[0]["cust_deli_numb"].ToString().Trim();

            //Entrega
            clsUF objEntregaUF = new clsUF(mySessao, myConexao);
            // A missing delivery state is ignored, so the customer still loads.
            objEntregaUF.Sigla = dsQry.Tables[0].Rows[0]["cust_deli_stat"].ToString().Trim();
            try
            {
                objEntregaUF.Carregar();
            }
            catch
            {
            }

            clsPais objEntregaPais = new clsPais(mySessao, myConexao);
            objEntregaPais.Nome = dsQry.Tables[0].Rows[0]["cust_deli_coun"].ToString().Trim();
            try
            {
                objEntregaPais.Carregar();
            }
            catch
            {
            }

            // The delivery city is built from the delivery state and country loaded just above.
            clsCidade objEntregaCidade = new clsCidade(mySessao, myConexao);
            objEntregaCidade.Nome = dsQry.Tables[0].Rows[0]["cust_deli_city"].ToString().Trim();
            objEntregaCidade.Pais = objEntregaPais;
            objEntregaCidade.UF = objEntregaUF;
            try
            {
                objEntregaCidade.Carregar();
                //atribui o nome da cidade, nescessario caso nao contenha, ficaria vasio ao carregar nao encontrando             
                objEntregaCidade.Nome = dsQry.Tables[0].Rows[0]["cust_deli_city"].ToString().Trim();
            }
            catch
            {
            }
            //************
            Endereco_Entrega.Cidade = objEntregaCidade;
            //Extensao do endereço
            Endereco_Entrega.Ponto_de_Referencia = dsQry.Tables[0].Rows[0]["cust_entrega_ponto_referencia"].ToString().Trim();
            Endereco_Entrega.Latitude = dsQry.Tables[0].Rows[0]["cust_entrega_latitude"].ToString().Trim();
            Endereco_Entrega.Longitude = dsQry.Tables[0].Rows[0]["cust_entrega_longitude"].ToString().Trim();
            //--
            Endereco_Entrega.UF_Mascara_EX = dsQry.Tables[0].Rows[0]["cust_deli_stat_ex"].ToString().Trim();

            Endereco_Cobranca.Bairro = dsQry.Tables[0].Rows[0]["cust_bill_neib"].ToString().Trim();
            // The billing address follows the same steps, using the cust_bill_ and cust_cobranca_
            // columns.
            Endereco_Cobranca.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_bill_zip"].ToString());
            Endereco_Cobranca.Complemento = dsQry.Tables[0].Rows[0]["cust_bill_comp"].ToString().Trim();
            Endereco_Cobranca.Logradouro = dsQry.Tables[0].Rows[0]["cust_bill_adrr"].ToString().Trim();
            Endereco_Cobranca.Numero = dsQry.Tables[0].Rows[0]["cust_bill_numb"].ToString().Trim();

            clsUF objUFCobranca = new clsUF(mySessao, myConexao);
            // As with the other addresses, a missing billing state, country or city is ignored.
            objUFCobranca.Sigla = dsQry.Tables[0].Rows[0]["cust_bill_stat"].ToString().Trim();
            try
            {
                objUFCobranca.Carregar();
            }
            catch
            {
            }
            clsPais objPaisCobranca = new clsPais(mySessao, myConexao);
            objPaisCobranca.Nome = dsQry.Tables[0].Rows[0]["cust_bill_coun"].ToString().Trim();
            try
            {
                objPaisCobranca.Carregar();
            }
            catch
            {
            }
            clsCidade objCidadeCobranca = new clsCidade(mySessao, myConexao);
            objCidadeCobranca.Nome = dsQry.Tables[0].Rows[0]["cust_bill_city"].ToString().Trim();
            objCidadeCobranca.Pais = objPaisCobranca;
            objCidadeCobranca.UF = objUFCobranca;
            try
            {
                objCidadeCobranca.Carregar();
                //atribui o nome da cidade, nescessario caso nao contenha, ficaria vasio ao carregar nao encontrando             
                objCidadeCobranca.Nome = dsQry.Tables[0].Rows[0]["cust_bill_city"].ToString().Trim();
            }
            catch
            {
            }
            //************
            Endereco_Cobranca.Cidade = objCidadeCobranca;
            //Extensao do endereço
            Endereco_Cobranca.Ponto_de_Referencia = dsQry.Tables[0].Rows[0]["cust_cobranca_ponto_referencia"].ToString().Trim();
            Endereco_Cobranca.Latitude = dsQry.Tables[0].Rows[0]["cust_cobranca_latitude"].ToString().Trim();
            Endereco_Cobranca.Longitude = dsQry.Tables[0].Rows[0]["cust_cobranca_longitude"].ToString().Trim();
            //--
            Endereco_Cobranca.UF_Mascara_EX = dsQry.Tables[0].Rows[0]["cust_bill_stat_ex"].ToString().Trim();

            Telefone_01 = dsQry.Tables[0].Rows[0]["cust_phon"].ToString().Trim();
            Telefone_02 = dsQry.Tables[0].Rows[0]["cust_phon_2"].ToString().Trim();
            Email_Comercial = dsQry.Tables[0].Rows[0]["cust_inet_mail"].ToString().Trim();
            Email_Cobranca = dsQry.Tables[0].Rows[0]["cust_email_cobranca"].ToString().Trim();
            // Convert.ToBoolean is used with no DBNull check, so these flag columns must always
            // come back with a value.
            Nao_Contribuinte_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_consumidor_final"]);

            ISSQN_Retido_Fonte = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_issqn"]);

            INSS_Retido_Fonte = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_inss"]);

            // Each cache is cleared alongside its key, so a lookup read after a reload cannot
            // return an object for the previous customer.
            myTipo_Cliente = null;
            Cust_cuty_fkey = dsQry.Tables[0].Rows[0]["cust_cuty_fkey"].ToString().Trim();
            Email_Nfe = dsQry.Tables[0].Rows[0]["cust_email_nfe"].ToString().Trim();

            // The four sales-rep keys are trimmed, and their cached objects are dropped so the
            // getters reload them.
            myCust_Sell_Fkey = dsQry.Tables[0].Rows[0]["cust_sell_fkey"].ToString().Trim();
            myVendedor_1 = null;
            myCust_sell2_fkey = dsQry.Tables[0].Rows[0]["cust_sell2_fkey"].ToString().Trim();
            myVendedor_2 = null;
            myCust_sell3_fkey = dsQry.Tables[0].Rows[0]["cust_sell3_fkey"].ToString().Trim();
            myVendedor_3 = null;
            myCust_sell4_fkey = dsQry.Tables[0].Rows[0]["cust_sell4_fkey"].ToString().Trim();
            myVendedor_4 = null;

            Simples_Nacional = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_simples_nacional"]);
            MEI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_mei"]);

            Grupo_Empresarial = dsQry.Tables[0].Rows[0]["cust_grupo_empresarial"].ToString().Trim();
            // Taken without Trim, unlike the other keys.
            Cust_cana_fkey = dsQry.Tables[0].Rows[0]["cust_cana_fkey"].ToString();
            myCRM_Canal = null;

            // DBNull converts to an empty string, so a null date falls to the MinValue marker.
            if (!dsQry.Tables[0].Rows[0]["cust_birt_date"].ToString().IsNullOrWhiteSpace())
                Data_Nascimento_Fundacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cust_birt_date"]);
            else
                Data_Nascimento_Fundacao = DateTime.MinValue;

            // These text fields are taken without Trim, so any padding in the column stays in the
            // property.
            ABC = dsQry.Tables[0].Rows[0]["cust__abc"].ToString();
            ABC_Potencial = dsQry.Tables[0].Rows[0]["cust_potencial_abc"].ToString();
            FAX = dsQry.Tables[0].Rows[0]["cust_fax"].ToString();
            Celular = dsQry.Tables[0].Rows[0]["cust_celu"].ToString();
            Site = dsQry.Tables[0].Rows[0]["cust_inet_addr"].ToString();
            // Converted with no DBNull check, so NULL in these columns would throw during the
            // load.
            Caixa_Postal_1 = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_postal_1"]);
            Caixa_Postal_2 = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_postal_2"]);

            myTransportadora = null;
            // The carrier key is replaced and its cached object dropped.
            myCust_Carr_Fkey = dsQry.Tables[0].Rows[0]["cust_carr_fkey"].ToString().Trim();

            myRegiao = null;
            myCust_regi_fkey = dsQry.Tables[0].Rows[0]["cust_regi_fkey"].ToString().Trim();

            myRamo_Atividade = null;
            myCust_ramo_fkey = dsQry.Tables[0].Rows[0]["cust_ramo_fkey"].ToString().Trim();

            myCondicao_Pagamento = null;
            myCust_tall_fkey = dsQry.Tables[0].Rows[0]["cust_tall_fkey"].ToString().Trim();

            myTipo_Movimento = null;
            myCust_moty_fkey = dsQry.Tables[0].Rows[0]["cust_moty_fkey"].ToString().Trim();

            Observacoes_Gerais = dsQry.Tables[0].Rows[0]["cust_memo"].ToString().Trim();
            Observacoes_Producao = dsQry.Tables[0].Rows[0]["cust_memo_producao"].ToString().Trim();

            // The reverse of the letter mapping in Salvar. Empty, NULL and any unknown letter all
            // give Nao_Possui.
            if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString().IsNullOrWhiteSpace())
                Fechamento_Periodo = eFechamento_Periodo.Nao_Possui;
            else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "M")
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Mensal;
            else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "Q")
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Quinzenal;
            else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "S")
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Semanal;
            else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "D")
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Diario;
            else
                Fechamento_Periodo = eFechamento_Periodo.Nao_Possui;
            // Maps 0 to 7 back to the weekday enum. A value outside that range matches no branch
            // and leaves the previous Melhor_Dia_Faturamento in place.
            if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 0) Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Qualquer;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 1) Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Domingo;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 2) Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Segunda;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 3) Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Terça;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 4) Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Quarta;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 5) Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Quinta;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 6) Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Sexta;
            else if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 7) Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Sábado;
            Melhor_Dia_Faturamento_Inicio = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_inicio"]);
            Melhor_Dia_Faturamento_Fim = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_fim"]);

            // Converted with no DBNull check, like the postal boxes.
            Lista_Preco_Padrao_Numero = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_lista_padrao"]);
            Cliente_Exige_Certificado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_exige_certificado"]);

            // Empty or NULL gives Nenhum. Otherwise the stored text, "0" or "1", is parsed and
            // cast, so CIF or FOB comes back.
            if (dsQry.Tables[0].Rows[0]["cust_frete_padrao"].ToString().IsNullOrWhiteSpace())
                Frete_Padrao = eFrete_Padrao.Nenhum;
            else
                Frete_Padrao = (eFrete_Padrao)Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_frete_padrao"].ToString());

            // Taken without Trim, and the cached service-order type is cleared so it reloads from
            // this key.
            myCust_osti_fkey = dsQry.Tables[0].Rows[0]["cust_osti_fkey"].ToString();
            myOrdem_Servico_Tipo_Padrao = null;
            Email_Certificado = dsQry.Tables[0].Rows[0]["cust_email_certificado"].ToString().Trim();
            // Commissions use an explicit DBNull check, so NULL loads as 0.0 instead of throwing.
            if (!dsQry.Tables[0].Rows[0]["cust_sell_1_comissao_perc"].Equals(System.DBNull.Value))
                Comissao_Vendedor_1 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cust_sell_1_comissao_perc"]);
            else
                Comissao_Vendedor_1 = 0.0;

            if (!dsQry.Tables[0].Rows[0]["cust_sell_2_comissao_perc"].Equals(System.DBNull.Value))
                Comissao_Vendedor_2 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cust_sell_2_comissao_perc"]);
            else
                Comissao_Vendedor_2 = 0.0;

            if (!dsQry.Tables[0].Rows[0]["cust_sell_3_comissao_perc"].Equals(System.DBNull.Value))
                Comissao_Vendedor_3 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cust_sell_3_comissao_perc"]);
            else
                Comissao_Vendedor_3 = 0.0;

            // A NULL column becomes an empty string, which later saves as DBNull rather than going
            // through Guid.Parse.
            myCust_padrao_almx_fkey = dsQry.Tables[0].Rows[0]["cust_padrao_almx_fkey"].ToString();
            ////////////Extensão Cadastral
            Extensao_Cadastral = new BriveVan.Objetos.clsExtensao_Cadastral();
            // A fresh extension object is filled for slots 1 to cntMaxExtensaoCadastral. A NULL
            // date gives MinValue, a NULL number gives 0.0, a NULL flag gives false, and text is
            // trimmed.
            for (int ncnt = 1; ncnt <= cntMaxExtensaoCadastral; ncnt += 1)
            {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(ncnt, dsQry.Tables[0].Rows[0][string.Format("cusxt_varchar_{0:00}", ncnt)].ToString().Trim());
                if (!dsQry.Tables[0].Rows[0][string.Format("cusxt_datetime_{0:00}", ncnt)].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(ncnt, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("cusxt_datetime_{0:00}", ncnt)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(ncnt, DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][string.Format("cusxt_numeric_{0:00}", ncnt)].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(ncnt, Convert.ToDouble(dsQry.Tables[0].Rows[0][string.Format("cusxt_numeric_{0:00}", ncnt)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(ncnt, 0.0);
                if (!dsQry.Tables[0].Rows[0][string.Format("cusxt_bit_{0:00}", ncnt)].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(ncnt, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("cusxt_bit_{0:00}", ncnt)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(ncnt, false);
            }

        }

        private List<clsEndereco> _Carregar_Enderecos_Adicionais()
        {
            // Requires a saved customer. The rows come from Pegar_Enderecos_Adicionais, which
            // checks the ID again.
            if (ID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            List<clsEndereco> listValores = new List<clsEndereco>();
            DataTable dtbTabela = Pegar_Enderecos_Adicionais();
            foreach (DataRow drwLinhaorigem in dtbTabela.Rows)
            {
                // Each extra address gets only the session and the plain text fields. Its city,
                // state and country are not loaded, and the clend_nome column goes into
                // Identificacao.
                clsEndereco objObjeto = new clsEndereco(mySessao);
                objObjeto.Bairro = drwLinhaorigem["clend_neib"].ToString().Trim();
                objObjeto.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(drwLinhaorigem["clend_zip"].ToString());
                objObjeto.Complemento = drwLinhaorigem["clend_comp"].ToString().Trim();
                objObjeto.Logradouro = drwLinhaorigem["clend_adrr"].ToString().Trim();
                objObjeto.Numero = drwLinhaorigem["clend_numb"].ToString().Trim();
                objObjeto.Ponto_de_Referencia = drwLinhaorigem["clend_ponto_referencia"].ToString().Trim();
                objObjeto.Latitude = drwLinhaorigem["clend_latitude"].ToString().Trim();
                objObjeto.Longitude = drwLinhaorigem["clend_longitude"].ToString().Trim();
                objObjeto.Identificacao = drwLinhaorigem["clend_nome"].ToString().Trim();
                listValores.Add(objObjeto);
            }
            return listValores;
        }

        #region SubRotinas de SGBD

        public bool Existe_CPF_CNPJ()
        {
            // Uses the same checks and the same procedure as Carregar_Por_CPF_CNPJ, but on a match
            // it copies only the key into ID. That makes a later Salvar update the existing row
            // instead of inserting a new one.
            if (myCPF.IsNullOrWhiteSpace() && myCNPJ.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }
            if (!myCPF.IsNullOrWhiteSpace() && !myCNPJ.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("CPF/CNPJ"));
            }

            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_EVRANO_clsCliente_Carregar_Por_CPF_CNPJ");
            if (!myCPF.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCPF, false);
            else if (!myCNPJ.IsNullOrWhiteSpace())
                spEVRANO.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myCNPJ, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(spEVRANO, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                ID = spEVRANO.Retorno_DataSet.Tables[0].Rows[0]["cust_pkey"].ToString();
            }
            bool Carregar_Resultado;
            Carregar_Resultado = spEVRANO.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spEVRANO.Retorno_DataSet.Dispose();
            spEVRANO = null;
            return Carregar_Resultado;
        }

        /// <summary>
        /// Runs on the caller's connection. Errors are not translated here, and the whole DataSet
        /// is returned to the caller to dispose.
        /// </summary>
        public static DataSet Pegar_Grupos_Empresariais(EVRANO.ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Pegar_Grupos_Empresariais");
            objConexao.Carregar_Stored_Procedure(spEVRANO);

            return spEVRANO.Retorno_DataSet;
        }

        /// <summary>
        /// Same shape as Pegar_Grupos_Empresariais: a parameterless procedure on the given
        /// connection, returning its DataSet.
        /// </summary>
        public static DataSet Pegar_Situacoes(EVRANO.ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Pegar_Situacoes");
            objConexao.Carregar_Stored_Procedure(spEVRANO);

            return spEVRANO.Retorno_DataSet;
        }

        public System.Data.DataTable Pegar_Enderecos_Adicionais()
        {
            // Returns the first table of the result directly. Unlike the loaders, query errors are
            // passed on without being translated.
            if (ID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(
                    new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Pegar_Enderecos_Adicionais");
            spEVRANO.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, ID, false);
            myConexao.Carregar_Stored_Procedure(spEVRANO);
            return spEVRANO.Retorno_DataSet.Tables[0];
        }

        public double Pegar_Preco_Contrato(clsProduto produto)
        {
            // Both the customer and the product must have keys. ISNULL turns a stored NULL price
            // into 0, and the result is converted with 0.0 as the fallback.
            if (ID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("this.ID"));
            }
            if (produto.ID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Produto.ID"));
            }

            // Quotes in the IDs are doubled so each value stays inside its string literal.
            string strVSQL = "SELECT ISNULL(cupr_pric, 0) AS Preco FROM Customer_Price WHERE cupr_prod_fkey = '" + produto.ID.Replace("'", "''") + "' AND cupr_cust_fkey = '" + ID.Replace("'", "''") + "'";
            return myConexao.Pegar_Campo(strVSQL, null).ToString().CALTARIX_ToDouble(0.0, "");
        }

        #endregion SubRotinas de SGBD

        public void Atualizar_Vendedor(int Numero, clsVendedor objVendedor)
        {
            // Changes one sales-rep slot on the server only. Numero picks the slot and null clears
            // it. The in-memory key and cached object are not updated, so a later Salvar writes
            // the old in-memory key back unless the object is reloaded first.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure spEVRANO = new EVRANO.Stored_Procedure("sp_clsCliente_Atualizar_Vendedor_N");
            spEVRANO.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, ID, false);
            if (objVendedor != null)
                spEVRANO.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            else
                spEVRANO.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, System.DBNull.Value, false);
            spEVRANO.Adicionar_Parametro("@numero", SqlDbType.TinyInt, Numero, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spEVRANO);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// The raw GUID text behind Almoxarifado_Venda_Padrao, read without triggering a load.
        /// </summary>
        public string Almoxarifado_ID => myCust_padrao_almx_fkey;

        /// <summary>
        /// Default warehouse, loaded lazily through Pkey with the same open-or-private-connection
        /// pattern as the other lookups.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Venda_Padrao
        {
            get
            {
                if (myAlmoxarifado == null && !myCust_padrao_almx_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.Pkey = myCust_padrao_almx_fkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.Pkey = myCust_padrao_almx_fkey;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado;
            }

            // The key follows the assigned object's Pkey; null empties it, and Salvar then sends
            // DBNull.
            set
            {
                myAlmoxarifado = value;
                if (value != null)
                    myCust_padrao_almx_fkey = myAlmoxarifado.Pkey;
                else
                    myCust_padrao_almx_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Starts empty and is replaced with a new instance on every full load. Salvar reads every
        /// slot from it, so it must not be null when saving.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new BriveVan.Objetos.clsExtensao_Cadastral();

        //== Tipos
        public enum eFechamento_Periodo
        {
            /// <summary>
            /// Only the letters set in Salvar are stored, so the order of these members does not
            /// affect saved data.
            /// </summary>
            Nao_Possui,
            Fechamento_Mensal,
            Fechamento_Quinzenal,
            Fechamento_Semanal,
            Fechamento_Diario
        }

        public enum eFrete_Padrao
        {
            /// <summary>
            /// Nenhum is never stored as -1; Salvar writes it as NULL. CIF and FOB are stored as
            /// their numbers in text form.
            /// </summary>
            Nenhum = -1,
            CIF = 0,
            FOB = 1
        }

        public enum eMelhor_Dia_Faturamento
        {
            /// <summary>
            /// The member positions, 0 to 7, are the stored byte values, so reordering these
            /// members would change what is saved and loaded.
            /// </summary>
            Qualquer,
            Domingo,
            Segunda,
            Terça,
            Quarta,
            Quinta,
            Sexta,
            Sábado
        }

        public enum eSituacao
        {
            /// <summary>
            /// Stored and loaded by numeric value, not by position. A stored number missing from
            /// this list loads as an unnamed enum value instead of raising an error.
            /// </summary>
            Desconhecido = -1,
            Ativo = 2,
            Inativo = 10,
            Inativo_Em_Debito = 12,
            Inativo_Em_Protesto = 8
        }

        public enum eTipo_Pessoa
        {
            /// <summary>
            /// Only Pessoa_Fisica is saved as 0; the other two values are both saved as 1.
            /// </summary>
            Desconhecido = -1,
            Pessoa_Fisica = 0,
            Pessoa_Juridica = 1
        }

        public enum eCli_Carregar_Codigo_Direcional
        {
            /// <summary>
            /// Sent to the directional load as its position, 0 to 3.
            /// </summary>
            Primeiro,
            Ultimo,
            Anterior,
            Proximo
        }
    }
}
