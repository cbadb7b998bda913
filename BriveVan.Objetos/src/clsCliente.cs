/*
 * Holds one customer record and moves it between the database and its properties. Its own reads
 * and writes use named stored procedures, except one inline price query. Each load method fetches
 * a DataSet. When a row comes back, _Carregar_Campos copies the columns into properties, rebuilds
 * the three addresses with their city, state and country lookups, and clears the cached related
 * objects so they reload lazily from the stored keys. Related records such as sellers, carrier and
 * region are kept as key strings and only become objects when their property is read. Salvar sends
 * every field in one insert-or-update call and then writes the twenty extension slots, both inside
 * one transaction. ID ties it together: most operations require it, an insert fills it, and a
 * failed save restores it.
 */
using CALTARIX;
using CALTARIX.Dominio;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos {

    /// <summary>
    /// The stored procedures below address a customer row by cust_pkey, the key named in this
    /// attribute; ID holds that key as text.
    /// </summary>
    [CALTARIX_TabelaMetadado("Customer", "cust_pkey", true)]
    public class clsCliente : ClasseBaseV2<clsCliente> {

        /// <summary>
        /// Cache for Tipo_Cliente. Null means it has not been read yet; the getter fills it from
        /// Cust_cuty_fkey on first access, and _Carregar_Campos resets it to null.
        /// </summary>
        private clsTipo_Cliente myTipo_Cliente;

        private clsTransportadora myTransportadora;

        /// <summary>
        /// Vendedor_1 to Vendedor_4 each have their own cache and their own key field:
        /// myCust_Sell_Fkey, myCust_sell2_fkey, myCust_sell3_fkey and myCust_sell4_fkey.
        /// </summary>
        private clsVendedor myVendedor_1;

        private clsVendedor myVendedor_2;

        private clsCRM_Canal myCRM_Canal;

        private clsRegiao myRegiao;

        private clsRamo_Atividade myRamo_Atividade;

        private clsCondicao_Pagamento myCondicao_Pagamento;

        /// <summary>
        /// Tipo_Movimento is matched through its Pkey property rather than ID, both when it is
        /// loaded and when its key is copied back.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento;

        private clsVendedor myVendedor_3;

        private clsVendedor myVendedor_4;

        /// <summary>
        /// Stays null until Enderecos_Adicionais is read while the connection is open, or until a
        /// list is assigned through the setter.
        /// </summary>
        private List<clsEndereco> myEnderecos_Adicionais;

        private clsOrdem_Servico_Tipo myOrdem_Servico_Tipo_Padrao;

        /// <summary>
        /// Cache for Almoxarifado_Venda_Padrao. It is filled by Pkey, which Salvar parses as a
        /// GUID.
        /// </summary>
        private clsAlmoxarifado myAlmoxarifado;

        public enum eCli_Carregar_Codigo_Direcional {

            Primeiro,

            Ultimo,

            Anterior,

            Proximo

        }

        /// <summary>
        /// Stored in cust_fechamento_periodo as one letter: M, Q, S or D for the four periods, and
        /// an empty string for Nao_Possui. Salvar and _Carregar_Campos hold the two halves of that
        /// mapping.
        /// </summary>
        public enum eFechamento_Periodo {

            Nao_Possui,

            Fechamento_Mensal,

            Fechamento_Quinzenal,

            Fechamento_Semanal,

            Fechamento_Diario

        }

        /// <summary>
        /// CIF is 0 and FOB is 1, and these numbers are written as text to cust_frete_padrao.
        /// Nenhum (-1) is written as DBNull instead. CIF, being 0, is also the default of
        /// Frete_Padrao on a new object.
        /// </summary>
        public enum eFrete_Padrao {

            Nenhum = -1,

            CIF,

            FOB

        }

        /// <summary>
        /// Each member's ordinal, Qualquer 0 through Sábado 7, equals the TinyInt written to
        /// cust_faturamento_dia_semana, and _Carregar_Campos maps the same numbers back.
        /// </summary>
        public enum eMelhor_Dia_Faturamento {

            Qualquer,

            Domingo,

            Segunda,

            Terça,

            Quarta,

            Quinta,

            Sexta,

            Sábado

        }

        /// <summary>
        /// Salvar writes the integer value of the member as text to cust_status, and loads parse it
        /// back with Convert.ToInt16. The values are not consecutive, so a stored number that
        /// matches no member still casts, but to an unnamed value.
        /// </summary>
        public enum eSituacao {

            Desconhecido = -1,

            Ativo = 2,

            Inativo = 10,

            Inativo_Em_Debito = 12,

            Inativo_Em_Protesto = 8

        }

        /// <summary>
        /// Pessoa_Fisica follows Desconhecido = -1 and so gets 0, which is also the default of
        /// Tipo_Pessoa. A new customer therefore counts as Pessoa_Fisica until the property is set.
        /// </summary>
        public enum eTipo_Pessoa {

            Desconhecido = -1,

            Pessoa_Fisica,

            Pessoa_Juridica

        }

        /// <summary>
        /// Number of slots per type in Extensao_Cadastral. Salvar and _Carregar_Campos both loop i
        /// from 1 to this value, so the column suffixes run from 01 to 20. The load indexes each
        /// column by name, so every one of them must exist in the result set.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 20;

        /// <summary>
        /// Primary key text. While it is empty the object counts as not yet inserted: Salvar
        /// chooses insert over update on that test, and most other operations throw
        /// CampoNaoPreenchido.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to Ativo, so a new record saves as Ativo unless the caller changes it.
        /// </summary>
        public eSituacao Situacao { get; set; } = eSituacao.Ativo;

        /// <summary>
        /// Key behind Tipo_Cliente. Only the Tipo_Cliente setter and _Carregar_Campos change it.
        /// Salvar writes it as DBNull when blank.
        /// </summary>
        public string Cust_cuty_fkey { get; private set; } = string.Empty;

        public string IM { get; set; } = string.Empty;

        public string Email_Cobranca { get; set; } = string.Empty;

        public string Email_Comercial { get; set; } = string.Empty;

        public string Telefone_02 { get; set; } = string.Empty;

        public string Telefone_01 { get; set; } = string.Empty;

        /// <summary>
        /// ISSQN_Retido_Fonte and the five flags after it map one to one onto the cust_retem_* bit
        /// parameters and columns. Loads read them with Convert.ToBoolean, which throws on DBNull,
        /// so those columns must hold values.
        /// </summary>
        public bool ISSQN_Retido_Fonte { get; set; }

        public bool INSS_Retido_Fonte { get; set; }

        public bool IRRF_Retido_Fonte { get; set; }

        public bool PIS_Retido_Fonte { get; set; }

        public bool COFINS_Retido_Fonte { get; set; }

        public bool CSLL_Retido_Fonte { get; set; }

        /// <summary>
        /// Saved as cust_simples_nacional and, for MEI, cust_mei. Both are read back with
        /// Convert.ToBoolean.
        /// </summary>
        public bool Simples_Nacional { get; set; }

        public bool MEI { get; set; }

        /// <summary>
        /// The getter loads the carrier lazily. It builds one only when nothing is cached and the
        /// key is not blank. An object assigned through the setter is returned as it is, and a
        /// blank key returns null. A loaded object stays cached until the setter or
        /// _Carregar_Campos replaces it.
        /// </summary>
        public clsTransportadora Transportadora {
            get {
                if (myTransportadora == null && !string.IsNullOrWhiteSpace(myCust_Carr_Fkey)) {
                    // With the shared connection open, the lookup reuses it. Otherwise the related
                    // object is built from the connection string, loaded, and its own connection
                    // closed straight away, so no extra connection stays open after the read.
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myTransportadora = new clsTransportadora(mySessao, myConexao) {
                            ID = myCust_Carr_Fkey
                        };
                        myTransportadora.Carregar();
                    } else {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao) {
                            ID = myCust_Carr_Fkey
                        };
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }
                return myTransportadora;
            }
            set {
                // Assigning an object copies its ID into the key that Salvar sends, and assigning
                // null blanks that key so it is saved as DBNull. The ID is copied at assignment
                // time, so a later change to the object's ID does not reach the key.
                myTransportadora = value;
                if (value != null) {
                    myCust_Carr_Fkey = myTransportadora.ID;
                } else {
                    myCust_Carr_Fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync as Transportadora, keyed by Cust_cuty_fkey.
        /// </summary>
        public clsTipo_Cliente Tipo_Cliente {
            get {
                if (myTipo_Cliente == null && !string.IsNullOrWhiteSpace(Cust_cuty_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myTipo_Cliente = new clsTipo_Cliente(mySessao, myConexao) {
                            ID = Cust_cuty_fkey
                        };
                        myTipo_Cliente.Carregar();
                    } else {
                        myTipo_Cliente = new clsTipo_Cliente(mySessao, myConexao.String_Conexao) {
                            ID = Cust_cuty_fkey
                        };
                        myTipo_Cliente.Carregar();
                        myTipo_Cliente.Conexao.Fechar();
                    }
                }
                return myTipo_Cliente;
            }
            set {
                myTipo_Cliente = value;
                if (value != null) {
                    Cust_cuty_fkey = myTipo_Cliente.ID;
                } else {
                    Cust_cuty_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Saved to and loaded from cust_consumidor_final; the column name and this property name
        /// differ.
        /// </summary>
        public bool Nao_Contribuinte_ICMS { get; set; }

        /// <summary>
        /// The three address objects are created by the constructors that take a session. Salvar
        /// and _Carregar_Campos use their members directly, so none of the three may be null when
        /// those run.
        /// </summary>
        public clsEndereco Endereco_Cobranca { get; set; }

        public clsEndereco Endereco_Entrega { get; set; }

        public clsEndereco Endereco_Comercial { get; set; }

        /// <summary>
        /// In Salvar, Pessoa_Juridica sends 1, Pessoa_Fisica 0, and any other value, Desconhecido
        /// included, also sends 1. When loading, only "0" and "1" map back to a type; anything else
        /// becomes Desconhecido.
        /// </summary>
        public eTipo_Pessoa Tipo_Pessoa { get; set; }

        /// <summary>
        /// Kept already normalised by the CNPJ setter. Salvar prefers it over myCPF when both are
        /// filled.
        /// </summary>
        private string myCNPJ = string.Empty;

        /// <summary>
        /// CPF is stored through Texto.Pegar_Numeros. CNPJ below is stored through
        /// CALTARIX_Pegar_CNPJ_Sem_Formatacao, so comparisons and lookups use the normalised form.
        /// </summary>
        public string CPF {
            get {
                return myCPF;
            }
            set {
                myCPF = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
            }
        }

        private string myCPF = string.Empty;

        /// <summary>
        /// Reads return the stored normalised text, not what was assigned; see the remark on CPF.
        /// </summary>
        public string CNPJ {
            get {
                return myCNPJ;
            }
            set {
                myCNPJ = value.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
            }
        }

        /// <summary>
        /// Sent as Int parameters and read back through Convert.ToInt32, so a DBNull in either
        /// column makes the load throw.
        /// </summary>
        public int Caixa_Postal_1 { get; set; }

        public int Caixa_Postal_2 { get; set; }

        /// <summary>
        /// Same lazy load and key sync as Transportadora, keyed by myCust_regi_fkey.
        /// </summary>
        public clsRegiao Regiao {
            get {
                if (myRegiao == null && !string.IsNullOrWhiteSpace(myCust_regi_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myRegiao = new clsRegiao(mySessao, myConexao) {
                            ID = myCust_regi_fkey
                        };
                        myRegiao.Carregar();
                    } else {
                        myRegiao = new clsRegiao(mySessao, myConexao.String_Conexao) {
                            ID = myCust_regi_fkey
                        };
                        myRegiao.Carregar();
                        myRegiao.Conexao.Fechar();
                    }
                }
                return myRegiao;
            }
            set {
                myRegiao = value;
                if (value != null) {
                    myCust_regi_fkey = myRegiao.ID;
                } else {
                    myCust_regi_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync as Transportadora, keyed by myCust_ramo_fkey.
        /// </summary>
        public clsRamo_Atividade Ramo_Atividade {
            get {
                if (myRamo_Atividade == null && !string.IsNullOrWhiteSpace(myCust_ramo_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao) {
                            ID = myCust_ramo_fkey
                        };
                        myRamo_Atividade.Carregar();
                    } else {
                        myRamo_Atividade = new clsRamo_Atividade(mySessao, myConexao.String_Conexao) {
                            ID = myCust_ramo_fkey
                        };
                        myRamo_Atividade.Carregar();
                        myRamo_Atividade.Conexao.Fechar();
                    }
                }
                return myRamo_Atividade;
            }
            set {
                myRamo_Atividade = value;
                if (value != null) {
                    myCust_ramo_fkey = myRamo_Atividade.ID;
                } else {
                    myCust_ramo_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync as Transportadora, keyed by myCust_tall_fkey.
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento {
            get {
                if (myCondicao_Pagamento == null && !string.IsNullOrWhiteSpace(myCust_tall_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao) {
                            ID = myCust_tall_fkey
                        };
                        myCondicao_Pagamento.Carregar();
                    } else {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao) {
                            ID = myCust_tall_fkey
                        };
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }
                return myCondicao_Pagamento;
            }
            set {
                myCondicao_Pagamento = value;
                if (value != null) {
                    myCust_tall_fkey = myCondicao_Pagamento.ID;
                } else {
                    myCust_tall_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load as Transportadora, but the related object is looked up and synced through
        /// Pkey instead of ID.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento {
            get {
                if (myTipo_Movimento == null && !string.IsNullOrWhiteSpace(myCust_moty_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao) {
                            Pkey = myCust_moty_fkey
                        };
                        myTipo_Movimento.Carregar();
                    } else {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao) {
                            Pkey = myCust_moty_fkey
                        };
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            set {
                myTipo_Movimento = value;
                if (value != null) {
                    myCust_moty_fkey = myTipo_Movimento.Pkey;
                } else {
                    myCust_moty_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync as Transportadora, keyed by myCust_sell3_fkey.
        /// </summary>
        public clsVendedor Vendedor_3 {
            get {
                if (myVendedor_3 == null && !string.IsNullOrWhiteSpace(myCust_sell3_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao) {
                            ID = myCust_sell3_fkey
                        };
                        myVendedor_3.Carregar();
                    } else {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao.String_Conexao) {
                            ID = myCust_sell3_fkey
                        };
                        myVendedor_3.Carregar();
                        myVendedor_3.Conexao.Fechar();
                    }
                }
                return myVendedor_3;
            }
            set {
                myVendedor_3 = value;
                if (value != null) {
                    myCust_sell3_fkey = myVendedor_3.ID;
                } else {
                    myCust_sell3_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync as Transportadora, keyed by myCust_sell4_fkey.
        /// </summary>
        public clsVendedor Vendedor_4 {
            get {
                if (myVendedor_4 == null && !string.IsNullOrWhiteSpace(myCust_sell4_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao) {
                            ID = myCust_sell4_fkey
                        };
                        myVendedor_4.Carregar();
                    } else {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao.String_Conexao) {
                            ID = myCust_sell4_fkey
                        };
                        myVendedor_4.Carregar();
                        myVendedor_4.Conexao.Fechar();
                    }
                }
                return myVendedor_4;
            }
            set {
                myVendedor_4 = value;
                if (value != null) {
                    myCust_sell4_fkey = myVendedor_4.ID;
                } else {
                    myCust_sell4_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Loads the extra addresses only while the shared connection is open. Unlike the lookups
        /// above, it never opens a connection of its own. With a closed connection and nothing
        /// assigned, it returns null, not an empty list.
        /// </summary>
        public List<clsEndereco> Enderecos_Adicionais {
            get {
                if (myEnderecos_Adicionais == null && myConexao.Estado_Conexao == ConnectionState.Open) {
                    // _Carregar_Enderecos_Adicionais throws CampoNaoPreenchido when ID is blank,
                    // so reading this property on an unsaved customer with an open connection
                    // throws.
                    myEnderecos_Adicionais = _Carregar_Enderecos_Adicionais();
                }
                return myEnderecos_Adicionais;
            }
            set {
                myEnderecos_Adicionais = value;
            }
        }

        public eFechamento_Periodo Fechamento_Periodo { get; set; }

        public eMelhor_Dia_Faturamento Melhor_Dia_Faturamento { get; set; }

        /// <summary>
        /// The start and end day are sent as TinyInt and read back with Convert.ToInt32; nothing
        /// here checks their range or order.
        /// </summary>
        public int Melhor_Dia_Faturamento_Inicio { get; set; }

        public int Melhor_Dia_Faturamento_Fim { get; set; }

        /// <summary>
        /// Starts at 1 and is saved to cust_lista_padrao as a TinyInt, so values outside 0 to 255
        /// do not fit that parameter type.
        /// </summary>
        [CALTARIX_CampometaDado("cust_lista_padrao")]
        public int Lista_Preco_Padrao_Numero { get; set; } = 1;

        public bool Cliente_Exige_Certificado { get; set; }

        /// <summary>
        /// Defaults to CIF, the zero member, not Nenhum. A new record therefore saves "0" unless
        /// this is set to Nenhum, which saves DBNull.
        /// </summary>
        public eFrete_Padrao Frete_Padrao { get; set; }

        /// <summary>
        /// Same lazy load and key sync as Transportadora, keyed by myCust_osti_fkey. The load reads
        /// that key without Trim.
        /// </summary>
        public clsOrdem_Servico_Tipo Ordem_Servico_Tipo_Padrao {
            get {
                if (myOrdem_Servico_Tipo_Padrao == null && !string.IsNullOrWhiteSpace(myCust_osti_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myOrdem_Servico_Tipo_Padrao = new clsOrdem_Servico_Tipo(mySessao, myConexao) {
                            ID = myCust_osti_fkey
                        };
                        myOrdem_Servico_Tipo_Padrao.Carregar();
                    } else {
                        myOrdem_Servico_Tipo_Padrao = new clsOrdem_Servico_Tipo(mySessao, myConexao.String_Conexao) {
                            ID = myCust_osti_fkey
                        };
                        myOrdem_Servico_Tipo_Padrao.Carregar();
                        myOrdem_Servico_Tipo_Padrao.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico_Tipo_Padrao;
            }
            set {
                myOrdem_Servico_Tipo_Padrao = value;
                if (value != null) {
                    myCust_osti_fkey = myOrdem_Servico_Tipo_Padrao.ID;
                } else {
                    myCust_osti_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Holds the DataSet last passed to _Carregar_Campos, so the raw columns of the latest full
        /// load can still be reached. Carregar_Para_Persistencia and Existe_CPF_CNPJ do not set it.
        /// </summary>
        public DataSet Retorno_DataSet { get; private set; }

        public string Email_Certificado { get; set; } = string.Empty;

        /// <summary>
        /// Commission percentages for sellers 1 to 3 only; there is no commission field for
        /// Vendedor_4. A DBNull column loads as zero.
        /// </summary>
        public decimal Comissao_Vendedor_1 { get; set; }

        public decimal Comissao_Vendedor_2 { get; set; }

        public decimal Comissao_Vendedor_3 { get; set; }

        /// <summary>
        /// The key fields from here on hold trimmed key text loaded from the row, or text copied by
        /// a property setter. Salvar turns a blank key into DBNull.
        /// </summary>
        private string myCust_osti_fkey = string.Empty;

        private string myCust_Carr_Fkey = string.Empty;

        private string myCust_Sell_Fkey = string.Empty;

        private string myCust_sell2_fkey = string.Empty;

        /// <summary>
        /// Key behind CRM_Canal, with a private setter like Cust_cuty_fkey. The load copies it
        /// without Trim, and Salvar sends it as Char.
        /// </summary>
        public string Cust_cana_fkey { get; private set; } = string.Empty;

        /// <summary>
        /// Same lazy load and key sync as Transportadora, keyed by Cust_cana_fkey.
        /// </summary>
        public clsCRM_Canal CRM_Canal {
            get {
                if (myCRM_Canal == null && !string.IsNullOrWhiteSpace(Cust_cana_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myCRM_Canal = new clsCRM_Canal(mySessao, myConexao) {
                            ID = Cust_cana_fkey
                        };
                        myCRM_Canal.Carregar();
                    } else {
                        myCRM_Canal = new clsCRM_Canal(mySessao, myConexao.String_Conexao) {
                            ID = Cust_cana_fkey
                        };
                        myCRM_Canal.Carregar();
                        myCRM_Canal.Conexao.Fechar();
                    }
                }
                return myCRM_Canal;
            }
            set {
                myCRM_Canal = value;
                if (value != null) {
                    Cust_cana_fkey = myCRM_Canal.ID;
                } else {
                    Cust_cana_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Sent as cust_docu_03. On load only its digits are kept, through Texto.Pegar_Numeros.
        /// </summary>
        public string IP { get; set; } = string.Empty;

        /// <summary>
        /// Filled on load with the trimmed cust_docu_01 text exactly as stored. Salvar never writes
        /// it, because cust_docu_01 is written from CNPJ or CPF.
        /// </summary>
        public string Documento_Exterior { get; set; } = string.Empty;

        public string Fantasia { get; set; } = string.Empty;

        public string Razao_Social { get; set; } = string.Empty;

        public string Email_Nfe { get; set; } = string.Empty;

        /// <summary>
        /// Same lazy load and key sync as Transportadora, keyed by myCust_sell2_fkey.
        /// </summary>
        public clsVendedor Vendedor_2 {
            get {
                if (myVendedor_2 == null && !string.IsNullOrWhiteSpace(myCust_sell2_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao) {
                            ID = myCust_sell2_fkey
                        };
                        myVendedor_2.Carregar();
                    } else {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao.String_Conexao) {
                            ID = myCust_sell2_fkey
                        };
                        myVendedor_2.Carregar();
                        myVendedor_2.Conexao.Fechar();
                    }
                }
                return myVendedor_2;
            }
            set {
                myVendedor_2 = value;
                if (value != null) {
                    myCust_sell2_fkey = myVendedor_2.ID;
                } else {
                    myCust_sell2_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key sync as Transportadora, keyed by myCust_Sell_Fkey.
        /// </summary>
        public clsVendedor Vendedor_1 {
            get {
                if (myVendedor_1 == null && !string.IsNullOrWhiteSpace(myCust_Sell_Fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao) {
                            ID = myCust_Sell_Fkey
                        };
                        myVendedor_1.Carregar();
                    } else {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao.String_Conexao) {
                            ID = myCust_Sell_Fkey
                        };
                        myVendedor_1.Carregar();
                        myVendedor_1.Conexao.Fechar();
                    }
                }
                return myVendedor_1;
            }
            set {
                myVendedor_1 = value;
                if (value != null) {
                    myCust_Sell_Fkey = myVendedor_1.ID;
                } else {
                    myCust_Sell_Fkey = string.Empty;
                }
            }
        }

        public string Grupo_Empresarial { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue means no date. Salvar sends it as DBNull, and a load of an empty or
        /// null column sets MinValue again.
        /// </summary>
        public System.DateTime Data_Nascimento_Fundacao { get; set; } = System.DateTime.MinValue;

        /// <summary>
        /// ABC and ABC_Potencial are sent as Char and loaded without Trim, like FAX, Celular and
        /// Site below.
        /// </summary>
        public string ABC { get; set; } = string.Empty;

        public string ABC_Potencial { get; set; } = string.Empty;

        public string FAX { get; set; } = string.Empty;

        public string Celular { get; set; } = string.Empty;

        public string Site { get; set; } = string.Empty;

        public string SUFRAMA { get; set; } = string.Empty;

        /// <summary>
        /// Saved to and loaded from cust_docu_02, and trimmed on load.
        /// </summary>
        public string IE_RG { get; set; } = string.Empty;

        private string myCust_regi_fkey = string.Empty;

        private string myCust_ramo_fkey = string.Empty;

        private string myCust_tall_fkey = string.Empty;

        private string myCust_moty_fkey = string.Empty;

        private string myCust_sell3_fkey = string.Empty;

        private string myCust_sell4_fkey = string.Empty;

        public string Observacoes_Gerais { get; set; } = string.Empty;

        public string Observacoes_Producao { get; set; } = string.Empty;

        public decimal Desconto_Financeiro_Percentual { get; set; }

        /// <summary>
        /// On insert this is sent as cust_code. After a successful insert Salvar overwrites it with
        /// ID minus its first two characters. Updates do not send it.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Holds a GUID as text. Salvar parses it with Guid.Parse, so any non-blank value must be a
        /// valid GUID string.
        /// </summary>
        private string myCust_padrao_almx_fkey = string.Empty;

        /// <summary>
        /// Read-only view of the stored warehouse key. Reading it never triggers a load.
        /// </summary>
        public string Almoxarifado_ID {
            get {
                return myCust_padrao_almx_fkey;
            }
        }

        /// <summary>
        /// Same lazy load as Transportadora, matched through Pkey. Its key is the GUID text that
        /// Salvar parses.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Venda_Padrao {
            get {
                if (myAlmoxarifado == null && !string.IsNullOrWhiteSpace(myCust_padrao_almx_fkey)) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao) {
                            Pkey = myCust_padrao_almx_fkey
                        };
                        myAlmoxarifado.Carregar();
                    } else {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao) {
                            Pkey = myCust_padrao_almx_fkey
                        };
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado;
            }
            set {
                myAlmoxarifado = value;
                if (value != null) {
                    myCust_padrao_almx_fkey = myAlmoxarifado.Pkey;
                } else {
                    myCust_padrao_almx_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Twenty indexed slots each of text, date, number and flag. The load replaces the whole
        /// object, and Salvar reads slots 1 to cntMaxExtensaoCadastral.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// Passes a null session to the base and creates no addresses. Endereco_Comercial,
        /// Endereco_Entrega and Endereco_Cobranca stay null here, so Salvar and the load methods
        /// need them assigned first.
        /// </summary>
        public clsCliente() : base((clsSessao)null) { }
        /// <summary>
        /// The addresses get the session but no connection argument.
        /// </summary>
        public clsCliente(clsSessao objSessao) : base(objSessao) {
            Endereco_Comercial = new clsEndereco(objSessao);
            Endereco_Entrega = new clsEndereco(objSessao);
            Endereco_Cobranca = new clsEndereco(objSessao);
        }

        /// <summary>
        /// The addresses are given myConexao as it stands once the base constructor has run with
        /// the connection string.
        /// </summary>
        public clsCliente(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {
            Endereco_Comercial = new clsEndereco(objSessao, myConexao);
            Endereco_Entrega = new clsEndereco(objSessao, myConexao);
            Endereco_Cobranca = new clsEndereco(objSessao, myConexao);
        }

        /// <summary>
        /// The addresses share the connection object passed in.
        /// </summary>
        public clsCliente(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
            Endereco_Comercial = new clsEndereco(objSessao, objConexao);
            Endereco_Entrega = new clsEndereco(objSessao, objConexao);
            Endereco_Cobranca = new clsEndereco(objSessao, objConexao);
        }

        /// <summary>
        /// Captures the stored row before and after an update so the caller can compare them. With
        /// a blank ID there is nothing to read beforehand, so both outputs are null and the call is
        /// a plain insert. The two reads use sp_clsCliente_Carregar_ID and run outside Salvar's
        /// transaction.
        /// </summary>
        public void Salvar(out DataSet dsAntes, out DataSet dsDepois) {
            if (ID.IsNullOrWhiteSpace()) {
                dsAntes = null;
                dsDepois = null;
                Salvar();
            } else {
                //Antes da Alteração
                var objSpAntes = new Stored_Procedure("sp_clsCliente_Carregar_ID");
                objSpAntes.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
                try {
                    myConexao.Carregar_Stored_Procedure(objSpAntes, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    dsAntes = objSpAntes.Retorno_DataSet;
                } catch (System.Exception objErro) {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
                }
                //Depois da Alteração
                Salvar();
                var objSpDepois = new Stored_Procedure("sp_clsCliente_Carregar_ID");
                objSpDepois.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
                try {
                    myConexao.Carregar_Stored_Procedure(objSpDepois, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    dsDepois = objSpDepois.Retorno_DataSet;
                } catch (System.Exception objErro) {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
                }
            }
        }

        /// <summary>
        /// Inserts when ID is blank and updates otherwise. First it builds one parameter set from
        /// every property and stored key, then it runs the main procedure and the extension
        /// procedure inside one transaction. Parameters are built before the transaction starts, so
        /// an exception while building them leaves the connection untouched.
        /// </summary>
        public void Salvar() {

            Stored_Procedure objSp;
            if (System.String.IsNullOrWhiteSpace(ID)) {
                objSp = new Stored_Procedure("sp_clsCliente_Salvar_Inserir");
                // Receives the new key from the insert procedure, read after execution through
                // Retorno_Valor.
                objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 8);
                // Codigo is only sent on insert; the update branch passes only cust_pkey, so an
                // update never changes the stored code.
                objSp.Adicionar_Parametro("@cust_code", SqlDbType.Char, this.Codigo);
            } else {
                objSp = new Stored_Procedure("sp_clsCliente_Salvar_Atualizar");
                objSp.Adicionar_Parametro("@cust_pkey", SqlDbType.VarChar, this.ID);
            }
            // The enum's integer goes out as text, for example Inativo_Em_Debito becomes "12".
            objSp.Adicionar_Parametro("@cust_status", SqlDbType.Char, ((int)this.Situacao).ToString());
            // myUsuario is a base-class member; its ID is written to cust_cuse_fkey on both insert
            // and update.
            objSp.Adicionar_Parametro("@cust_cuse_fkey", SqlDbType.Char, this.myUsuario.ID);
            objSp.Adicionar_Parametro("@cust_desc", SqlDbType.VarChar, this.Razao_Social);
            objSp.Adicionar_Parametro("@cust_alia", SqlDbType.Char, this.Fantasia);
            // cust_docu_01 holds a single document: CNPJ when filled, else CPF, else an empty
            // string. Filling both therefore saves only the CNPJ.
            if (!string.IsNullOrWhiteSpace(myCNPJ)) {
                objSp.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, this.myCNPJ);
            } else if (!string.IsNullOrWhiteSpace(myCPF)) {
                objSp.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, this.myCPF);
            } else {
                objSp.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, string.Empty);
            }
            objSp.Adicionar_Parametro("@cust_docu_02", SqlDbType.VarChar, this.IE_RG);
            objSp.Adicionar_Parametro("@cust_docu_03", SqlDbType.VarChar, this.IP);
            objSp.Adicionar_Parametro("@cust_docu_04", SqlDbType.VarChar, this.IM);
            objSp.Adicionar_Parametro("@cust_suframa", SqlDbType.VarChar, this.SUFRAMA);
            // Desconhecido falls to the last branch and is saved as 1, the same as
            // Pessoa_Juridica.
            if (this.Tipo_Pessoa == eTipo_Pessoa.Pessoa_Juridica) {
                objSp.Adicionar_Parametro("@cust_is___ente", SqlDbType.TinyInt, 1);
            } else if (this.Tipo_Pessoa == eTipo_Pessoa.Pessoa_Fisica) {
                objSp.Adicionar_Parametro("@cust_is___ente", SqlDbType.TinyInt, 0);
            } else {
                objSp.Adicionar_Parametro("@cust_is___ente", SqlDbType.TinyInt, 1);
            }
            objSp.Adicionar_Parametro("@cust_adrr", SqlDbType.VarChar, this.Endereco_Comercial.Logradouro);
            objSp.Adicionar_Parametro("@cust_numb", SqlDbType.VarChar, this.Endereco_Comercial.Numero);
            objSp.Adicionar_Parametro("@cust_comp", SqlDbType.VarChar, this.Endereco_Comercial.Complemento);
            objSp.Adicionar_Parametro("@cust_zip", SqlDbType.VarChar, this.Endereco_Comercial.CEP);
            objSp.Adicionar_Parametro("@cust_neib", SqlDbType.VarChar, this.Endereco_Comercial.Bairro);
            objSp.Adicionar_Parametro("@cust_ponto_referencia", SqlDbType.VarChar, this.Endereco_Comercial.Ponto_de_Referencia);
            objSp.Adicionar_Parametro("@cust_latitude", SqlDbType.VarChar, this.Endereco_Comercial.Latitude);
            objSp.Adicionar_Parametro("@cust_longitude", SqlDbType.VarChar, this.Endereco_Comercial.Longitude);
            // When the address has a city, its name, its state's Sigla and its country's name are
            // written. Without a city, city and state go out blank and the country as BRASIL. Each
            // address block below follows the same rule.
            if (this.Endereco_Comercial.Cidade != null) {
                objSp.Adicionar_Parametro("@cust_city", SqlDbType.VarChar, this.Endereco_Comercial.Cidade.Nome);
                objSp.Adicionar_Parametro("@cust_stat", SqlDbType.VarChar, this.Endereco_Comercial.Cidade.UF.Sigla);
                objSp.Adicionar_Parametro("@cust_stat_ex", SqlDbType.VarChar, this.Endereco_Comercial.UF_Mascara_EX);
                objSp.Adicionar_Parametro("@cust_coun", SqlDbType.VarChar, this.Endereco_Comercial.Cidade.Pais.Nome);
            } else {
                objSp.Adicionar_Parametro("@cust_city", SqlDbType.VarChar, string.Empty);
                objSp.Adicionar_Parametro("@cust_stat", SqlDbType.VarChar, string.Empty);
                objSp.Adicionar_Parametro("@cust_stat_ex", SqlDbType.VarChar, string.Empty);
                objSp.Adicionar_Parametro("@cust_coun", SqlDbType.VarChar, "BRASIL");
            }
            // Billing address fields follow the same layout as the commercial address, under the
            // cust_bill_ and cust_cobranca_ names.
            objSp.Adicionar_Parametro("@cust_bill_adrr", SqlDbType.Char, this.Endereco_Cobranca.Logradouro);
            objSp.Adicionar_Parametro("@cust_bill_numb", SqlDbType.VarChar, this.Endereco_Cobranca.Numero);
            objSp.Adicionar_Parametro("@cust_bill_comp", SqlDbType.VarChar, this.Endereco_Cobranca.Complemento);
            objSp.Adicionar_Parametro("@cust_bill_zip", SqlDbType.VarChar, this.Endereco_Cobranca.CEP);
            objSp.Adicionar_Parametro("@cust_bill_neib", SqlDbType.VarChar, this.Endereco_Cobranca.Bairro);
            objSp.Adicionar_Parametro("@cust_cobranca_ponto_referencia", SqlDbType.VarChar, this.Endereco_Cobranca.Ponto_de_Referencia);
            objSp.Adicionar_Parametro("@cust_cobranca_latitude", SqlDbType.VarChar, this.Endereco_Cobranca.Latitude);
            objSp.Adicionar_Parametro("@cust_cobranca_longitude", SqlDbType.VarChar, this.Endereco_Cobranca.Longitude);
            if (this.Endereco_Cobranca.Cidade != null) {
                objSp.Adicionar_Parametro("@cust_bill_city", SqlDbType.VarChar, this.Endereco_Cobranca.Cidade.Nome);
                objSp.Adicionar_Parametro("@cust_bill_stat", SqlDbType.VarChar, this.Endereco_Cobranca.Cidade.UF.Sigla);
                objSp.Adicionar_Parametro("@cust_bill_stat_ex", SqlDbType.VarChar, this.Endereco_Cobranca.UF_Mascara_EX);
                objSp.Adicionar_Parametro("@cust_bill_coun", SqlDbType.VarChar, this.Endereco_Cobranca.Cidade.Pais.Nome);
            } else {
                objSp.Adicionar_Parametro("@cust_bill_city", SqlDbType.VarChar, string.Empty);
                objSp.Adicionar_Parametro("@cust_bill_stat", SqlDbType.VarChar, string.Empty);
                objSp.Adicionar_Parametro("@cust_bill_stat_ex", SqlDbType.VarChar, string.Empty);
                objSp.Adicionar_Parametro("@cust_bill_coun", SqlDbType.VarChar, "BRASIL");
            }
            // Delivery address fields follow the same layout under the cust_deli_ and
            // cust_entrega_ names.
            objSp.Adicionar_Parametro("@cust_deli_adrr", SqlDbType.Char, this.Endereco_Entrega.Logradouro);
            objSp.Adicionar_Parametro("@cust_deli_numb", SqlDbType.Char, this.Endereco_Entrega.Numero);
            objSp.Adicionar_Parametro("@cust_deli_comp", SqlDbType.VarChar, this.Endereco_Entrega.Complemento);
            objSp.Adicionar_Parametro("@cust_deli_zip", SqlDbType.Char, this.Endereco_Entrega.CEP);
            objSp.Adicionar_Parametro("@cust_deli_neib", SqlDbType.VarChar, this.Endereco_Entrega.Bairro);
            objSp.Adicionar_Parametro("@cust_entrega_ponto_referencia", SqlDbType.VarChar, this.Endereco_Entrega.Ponto_de_Referencia);
            objSp.Adicionar_Parametro("@cust_entrega_latitude", SqlDbType.VarChar, this.Endereco_Entrega.Latitude);
            objSp.Adicionar_Parametro("@cust_entrega_longitude", SqlDbType.VarChar, this.Endereco_Entrega.Longitude);
            if (this.Endereco_Entrega.Cidade != null) {
                objSp.Adicionar_Parametro("@cust_deli_city", SqlDbType.VarChar, this.Endereco_Entrega.Cidade.Nome);
                objSp.Adicionar_Parametro("@cust_deli_stat", SqlDbType.Char, this.Endereco_Entrega.Cidade.UF.Sigla);
                objSp.Adicionar_Parametro("@cust_deli_stat_ex", SqlDbType.VarChar, this.Endereco_Entrega.UF_Mascara_EX);
                objSp.Adicionar_Parametro("@cust_deli_coun", SqlDbType.VarChar, this.Endereco_Entrega.Cidade.Pais.Nome);
            } else {
                objSp.Adicionar_Parametro("@cust_deli_city", SqlDbType.VarChar, string.Empty);
                objSp.Adicionar_Parametro("@cust_deli_stat", SqlDbType.Char, string.Empty);
                objSp.Adicionar_Parametro("@cust_deli_stat_ex", SqlDbType.VarChar, string.Empty);
                objSp.Adicionar_Parametro("@cust_deli_coun", SqlDbType.VarChar, "BRASIL");
            }
            objSp.Adicionar_Parametro("@cust_phon", SqlDbType.VarChar, this.Telefone_01);
            objSp.Adicionar_Parametro("@cust_phon_2", SqlDbType.VarChar, this.Telefone_02);
            objSp.Adicionar_Parametro("@cust_inet_mail", SqlDbType.VarChar, this.Email_Comercial);
            objSp.Adicionar_Parametro("@cust_email_cobranca", SqlDbType.VarChar, this.Email_Cobranca);
            objSp.Adicionar_Parametro("@cust_consumidor_final", SqlDbType.Bit, this.Nao_Contribuinte_ICMS);
            // The link columns are written from the stored keys (Cust_cuty_fkey and the rest
            // below), and a blank key is sent as DBNull.
            if (!string.IsNullOrWhiteSpace(this.Cust_cuty_fkey)) {
                objSp.Adicionar_Parametro("@cust_cuty_fkey", SqlDbType.VarChar, this.Cust_cuty_fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_cuty_fkey", SqlDbType.VarChar, System.DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(this.myCust_Carr_Fkey)) {
                objSp.Adicionar_Parametro("@cust_carr_fkey", SqlDbType.VarChar, this.myCust_Carr_Fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_carr_fkey", SqlDbType.VarChar, System.DBNull.Value);
            }
            objSp.Adicionar_Parametro("@cust_email_nfe", SqlDbType.VarChar, this.Email_Nfe);
            objSp.Adicionar_Parametro("@cust_simples_nacional", SqlDbType.Bit, this.Simples_Nacional);
            objSp.Adicionar_Parametro("@cust_mei", SqlDbType.Bit, this.MEI);
            objSp.Adicionar_Parametro("@cust_grupo_empresarial", SqlDbType.VarChar, this.Grupo_Empresarial);
            if (!string.IsNullOrWhiteSpace(this.Cust_cana_fkey)) {
                objSp.Adicionar_Parametro("@cust_cana_fkey", SqlDbType.Char, this.Cust_cana_fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_cana_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            // MinValue is the no-date marker, so it is replaced by DBNull rather than sent as a
            // date.
            if (Data_Nascimento_Fundacao != System.DateTime.MinValue) {
                objSp.Adicionar_Parametro("@cust_birt_date", SqlDbType.DateTime, Data_Nascimento_Fundacao);
            } else {
                objSp.Adicionar_Parametro("@cust_birt_date", SqlDbType.DateTime, System.DBNull.Value);
            }
            objSp.Adicionar_Parametro("@cust__abc", SqlDbType.Char, this.ABC);
            objSp.Adicionar_Parametro("@cust_potencial_abc", SqlDbType.Char, this.ABC_Potencial);
            objSp.Adicionar_Parametro("@cust_fax", SqlDbType.VarChar, this.FAX);
            objSp.Adicionar_Parametro("@cust_celu", SqlDbType.VarChar, this.Celular);
            objSp.Adicionar_Parametro("@cust_inet_addr", SqlDbType.VarChar, this.Site);
            objSp.Adicionar_Parametro("@cust_postal_1", SqlDbType.Int, this.Caixa_Postal_1);
            objSp.Adicionar_Parametro("@cust_postal_2", SqlDbType.Int, this.Caixa_Postal_2);
            if (!string.IsNullOrWhiteSpace(this.myCust_Sell_Fkey)) {
                objSp.Adicionar_Parametro("@cust_sell_fkey", SqlDbType.Char, this.myCust_Sell_Fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_sell_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(this.myCust_sell2_fkey)) {
                objSp.Adicionar_Parametro("@cust_sell2_fkey", SqlDbType.Char, this.myCust_sell2_fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_sell2_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(this.myCust_sell3_fkey)) {
                objSp.Adicionar_Parametro("@cust_sell3_fkey", SqlDbType.Char, this.myCust_sell3_fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_sell3_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(this.myCust_sell4_fkey)) {
                objSp.Adicionar_Parametro("@cust_sell4_fkey", SqlDbType.Char, this.myCust_sell4_fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_sell4_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(this.myCust_regi_fkey)) {
                objSp.Adicionar_Parametro("@cust_regi_fkey", SqlDbType.Char, this.myCust_regi_fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_regi_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(this.myCust_ramo_fkey)) {
                objSp.Adicionar_Parametro("@cust_ramo_fkey", SqlDbType.Char, this.myCust_ramo_fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_ramo_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(this.myCust_tall_fkey)) {
                objSp.Adicionar_Parametro("@cust_tall_fkey", SqlDbType.Char, this.myCust_tall_fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_tall_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(this.myCust_moty_fkey)) {
                objSp.Adicionar_Parametro("@cust_moty_fkey", SqlDbType.Char, this.myCust_moty_fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_moty_fkey", SqlDbType.Char, System.DBNull.Value);
            }
            objSp.Adicionar_Parametro("@cust_memo", SqlDbType.VarChar, this.Observacoes_Gerais);
            objSp.Adicionar_Parametro("@cust_memo_producao", SqlDbType.VarChar, this.Observacoes_Producao);
            // Maps the period to its letter. Nao_Possui, and any value outside the enum, saves as
            // an empty string.
            if (this.Fechamento_Periodo == eFechamento_Periodo.Nao_Possui) {
                objSp.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, string.Empty);
            } else if (this.Fechamento_Periodo == eFechamento_Periodo.Fechamento_Mensal) {
                objSp.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "M");
            } else if (this.Fechamento_Periodo == eFechamento_Periodo.Fechamento_Quinzenal) {
                objSp.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "Q");
            } else if (this.Fechamento_Periodo == eFechamento_Periodo.Fechamento_Semanal) {
                objSp.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "S");
            } else if (this.Fechamento_Periodo == eFechamento_Periodo.Fechamento_Diario) {
                objSp.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, "D");
            } else {
                objSp.Adicionar_Parametro("@cust_fechamento_periodo", SqlDbType.Char, string.Empty);
            }
            // Each branch sends the member's ordinal, so Terça sends 3. Every defined member has a
            // branch.
            if (this.Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Qualquer) {
                objSp.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 0);
            } else if (this.Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Domingo) {
                objSp.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 1);
            } else if (this.Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Segunda) {
                objSp.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 2);
            } else if (this.Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Terça) {
                objSp.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 3);
            } else if (this.Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Quarta) {
                objSp.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 4);
            } else if (this.Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Quinta) {
                objSp.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 5);
            } else if (this.Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Sexta) {
                objSp.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 6);
            } else if (this.Melhor_Dia_Faturamento == eMelhor_Dia_Faturamento.Sábado) {
                objSp.Adicionar_Parametro("@cust_faturamento_dia_semana", SqlDbType.TinyInt, 7);
            }
            objSp.Adicionar_Parametro("@cust_faturamento_dia_inicio", SqlDbType.TinyInt, this.Melhor_Dia_Faturamento_Inicio);
            objSp.Adicionar_Parametro("@cust_faturamento_dia_fim", SqlDbType.TinyInt, this.Melhor_Dia_Faturamento_Fim);
            objSp.Adicionar_Parametro("@cust_lista_padrao", SqlDbType.TinyInt, this.Lista_Preco_Padrao_Numero);
            objSp.Adicionar_Parametro("@cust_exige_certificado", SqlDbType.Bit, this.Cliente_Exige_Certificado);
            // Convert.ToInt16 on the enum gives its number, so FOB becomes 1 and is sent as "1".
            // Nenhum is sent as DBNull.
            if (this.Frete_Padrao != eFrete_Padrao.Nenhum) {
                objSp.Adicionar_Parametro("@cust_frete_padrao", SqlDbType.VarChar, System.Convert.ToInt16(this.Frete_Padrao).ToString());
            } else {
                objSp.Adicionar_Parametro("@cust_frete_padrao", SqlDbType.VarChar, System.DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(this.myCust_osti_fkey)) {
                objSp.Adicionar_Parametro("@cust_osti_fkey", SqlDbType.VarChar, this.myCust_osti_fkey);
            } else {
                objSp.Adicionar_Parametro("@cust_osti_fkey", SqlDbType.VarChar, System.DBNull.Value);
            }
            objSp.Adicionar_Parametro("@cust_email_certificado", SqlDbType.VarChar, this.Email_Certificado);
            objSp.Adicionar_Parametro("@cust_sell_1_comissao_perc", SqlDbType.Decimal, this.Comissao_Vendedor_1);
            objSp.Adicionar_Parametro("@cust_sell_2_comissao_perc", SqlDbType.Decimal, this.Comissao_Vendedor_2);
            objSp.Adicionar_Parametro("@cust_sell_3_comissao_perc", SqlDbType.Decimal, this.Comissao_Vendedor_3);
            objSp.Adicionar_Parametro("@cust_retem_issqn", SqlDbType.Bit, (this.ISSQN_Retido_Fonte));
            objSp.Adicionar_Parametro("@cust_retem_inss", SqlDbType.Bit, (this.INSS_Retido_Fonte));
            objSp.Adicionar_Parametro("@cust_retem_irrf", SqlDbType.Bit, (this.IRRF_Retido_Fonte));
            objSp.Adicionar_Parametro("@cust_retem_pis", SqlDbType.Bit, (this.PIS_Retido_Fonte));
            objSp.Adicionar_Parametro("@cust_retem_cofins", SqlDbType.Bit, (this.COFINS_Retido_Fonte));
            objSp.Adicionar_Parametro("@cust_retem_csll", SqlDbType.Bit, (this.CSLL_Retido_Fonte));
            // Guid.Parse throws on a key that is not GUID text. That happens here, before the try
            // block, so it is not passed through Traduzir_Erro and no transaction is open yet.
            if (!myCust_padrao_almx_fkey.IsNullOrWhiteSpace()) {
                objSp.Adicionar_Parametro("@cust_padrao_almx_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(myCust_padrao_almx_fkey));
            } else {
                objSp.Adicionar_Parametro("@cust_padrao_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            objSp.Adicionar_Parametro("@cust_desc_fin_perc", SqlDbType.Decimal, this.Desconto_Financeiro_Percentual);
            // ID, Codigo and myCarregado are saved so a failed insert can undo the values the
            // insert branch below assigns.
            var sID_Anterior = ID;
            var sCodigo_Anterior = Codigo;
            var blnCarregado_Anterior = myCarregado;
            try {
                // Both procedures run in one transaction, so the main row and its extension row
                // are committed together or rolled back together.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSp);
                // Only an insert leaves ID blank at this point. The new key is then taken from
                // @chave and the object is marked as loaded.
                if (string.IsNullOrWhiteSpace(ID)) {
                    ID = objSp.Retorno_Valor.ToString();
                    // The code is the key without its first two characters: a returned key
                    // "XX001234" gives Codigo "001234". A key shorter than two characters throws
                    // here, which rolls back the insert.
                    Codigo = ID.Substring(2);
                    myCarregado = true;
                }
                // objSp is reused for the extension procedure. It runs after both inserts and
                // updates, keyed by the now-known ID.
                objSp = new Stored_Procedure("sp_clsCliente_Salvar_Inserir_Extensao");
                objSp.Adicionar_Parametro("@cusxt_cust_fkey", SqlDbType.Char, ID);
                // Each pass adds four parameters named with a two-digit suffix; i = 7 gives
                // cusxt_varchar_07, cusxt_datetime_07, cusxt_numeric_07 and cusxt_bit_07. A date
                // slot holding MinValue is sent as DBNull.
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++) {
                    objSp.Adicionar_Parametro(string.Format("cusxt_varchar_{0:00}", i), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue) {
                        objSp.Adicionar_Parametro(string.Format("cusxt_datetime_{0:00}", i), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    } else {
                        objSp.Adicionar_Parametro(string.Format("cusxt_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value);
                    }
                    objSp.Adicionar_Parametro(string.Format("cusxt_numeric_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
                    objSp.Adicionar_Parametro(string.Format("cusxt_bit_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }
                myConexao.Executar_Stored_Procedure(objSp);
                myConexao.Transacao_Commit(false);
            } catch (System.Exception objErro) {
                // After rollback the three saved values are restored, so a failed insert leaves ID
                // blank again and a later Salvar still inserts.
                myConexao.Transacao_Rollback();
                ID = sID_Anterior;
                Codigo = sCodigo_Anterior;
                myCarregado = blnCarregado_Anterior;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }

        }

        /// <summary>
        /// Deletes the customer's additional address rows, matched on clend_cust_fkey. An already
        /// cached Enderecos_Adicionais list is not touched.
        /// </summary>
        public void Excluir_Enderecos() {

            if (string.IsNullOrWhiteSpace(ID)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsCliente_Excluir_Enderecos");
            objSp.Adicionar_Parametro("@clend_cust_fkey", SqlDbType.Char, this.ID);

            try {
                myConexao.Executar_Stored_Procedure(objSp);
            } catch (System.Exception objErro) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }

        }

        /// <summary>
        /// Deletes the stored row by cust_pkey. The object keeps its ID and every property
        /// afterwards.
        /// </summary>
        public void Excluir() {

            if (string.IsNullOrWhiteSpace(ID)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsCliente_Excluir");
            objSp.Adicionar_Parametro("@cust_pkey", SqlDbType.VarChar, this.ID);

            try {
                myConexao.Executar_Stored_Procedure(objSp);
            } catch (System.Exception objErro) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }

        }

        /// <summary>
        /// Loads the full record by ID and returns whether a row was found. With no row the
        /// properties are left as they were. ID is trimmed only for the blank check; the untrimmed
        /// value is what gets sent.
        /// </summary>
        public bool Carregar() {

            if (this.ID.Trim() == string.Empty) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            var objSp = new Stored_Procedure("sp_clsCliente_Carregar_ID");
            objSp.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
            try {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (System.Exception objErro) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }

            // _Carregar_Campos reads only the first row of the first table, so a query returning
            // several rows loads the first one.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }

            var blnRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return blnRetorno;
        }

        /// <summary>
        /// Same flow as Carregar, but looks the row up by Codigo through its own procedure.
        /// </summary>
        public bool Carregar_Por_Codigo() {

            if (this.Codigo.Trim() == string.Empty) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Código"));
            }

            var objSp = new Stored_Procedure("sp_EVRANO_clsCliente_Carregar_Codigo");
            objSp.Adicionar_Parametro("@Codigo", SqlDbType.Char, this.Codigo);
            try {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (System.Exception objErro) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }

            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this._Carregar_Campos(objSp.Retorno_DataSet);
            }

            bool blnRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return blnRetorno;

        }

        /// <summary>
        /// Asks the procedure for the record relative to Codigo in the given direction; Proximo,
        /// for example, sends 3. Unlike the overload above, it does not check Codigo for blank
        /// first.
        /// </summary>
        public bool Carregar_Por_Codigo(eCli_Carregar_Codigo_Direcional Direcao) {

            var objSp = new Stored_Procedure("sp_clsCliente_Carregar_Codigo_Direcional");
            objSp.Adicionar_Parametro("@Codigo", SqlDbType.Char, this.Codigo);
            objSp.Adicionar_Parametro("@Direcao", SqlDbType.TinyInt, System.Convert.ToInt16(Direcao));

            try {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (System.Exception objErro) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }

            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this._Carregar_Campos(objSp.Retorno_DataSet);
            }

            var blnRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return blnRetorno;

        }

        /// <summary>
        /// Exactly one document must be filled. Both blank throws CampoNaoPreenchido and both
        /// filled throws ParametroInvalido. After a hit, _Carregar_Campos refills CPF and CNPJ from
        /// the stored row according to cust_is___ente.
        /// </summary>
        public bool Carregar_Por_CPF_CNPJ() {

            if (string.IsNullOrWhiteSpace(this.myCPF) && string.IsNullOrWhiteSpace(this.myCNPJ)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }
            if (!string.IsNullOrWhiteSpace(myCPF) && !string.IsNullOrWhiteSpace(myCNPJ)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("CPF/CNPJ"));
            }

            var objSp = new Stored_Procedure("sp_EVRANO_clsCliente_Carregar_Por_CPF_CNPJ");
            if (!string.IsNullOrWhiteSpace(myCPF)) {
                objSp.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, this.myCPF);
            } else if (!string.IsNullOrWhiteSpace(myCNPJ)) {
                objSp.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, this.myCNPJ);
            }

            try {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (System.Exception objErro) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }

            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }

            bool blnRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return blnRetorno;

        }

        /// <summary>
        /// A light load that sets only ID, Codigo, Fantasia and Situacao, and marks the object as
        /// loaded. Every other property keeps its current value. The required field depends on
        /// eCampo_Origem; for any value other than ID or Codigo, no check runs and no lookup
        /// parameters are added.
        /// </summary>
        public bool Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por eCampo_Origem) {

            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID) {
                if (string.IsNullOrWhiteSpace(ID)) {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
                }
            } else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo) {
                if (string.IsNullOrWhiteSpace(Codigo)) {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));
                }
            }

            var objSp = new Stored_Procedure("sp_clsCliente_Carregar_Para_Persistencia");
            // Exactly one lookup column is filled and the other is sent as DBNull.
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID) {
                objSp.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, this.ID);
                objSp.Adicionar_Parametro("@cust_code", SqlDbType.Char, System.DBNull.Value);
            } else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo) {
                objSp.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, System.DBNull.Value);
                objSp.Adicionar_Parametro("@cust_code", SqlDbType.Char, this.Codigo);
            }

            try {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (System.Exception objErro) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }

            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                myCarregado = true;
                ID = objSp.Retorno_DataSet.Tables[0].Rows[0]["cust_pkey"].ToString();
                // Codigo and Fantasia are trimmed here, and ID is taken as stored.
                Codigo = objSp.Retorno_DataSet.Tables[0].Rows[0]["cust_code"].ToString().Trim();
                Fantasia = objSp.Retorno_DataSet.Tables[0].Rows[0]["cust_alia"].ToString().Trim();
                Situacao = (eSituacao)System.Convert.ToInt16(objSp.Retorno_DataSet.Tables[0].Rows[0]["cust_status"].ToString());
            }

            var blnRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return blnRetorno;

        }

        /// <summary>
        /// Copies the first row of dsQry into every property. Callers must have checked that the
        /// row exists. The cached related objects are reset next to their keys, so the next
        /// property read reloads them for the new key. Several columns go through
        /// Convert.ToBoolean, ToInt32 or ToDecimal, which throw on DBNull, so those columns must
        /// hold values.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;
            this.Retorno_DataSet = dsQry;

            ID = dsQry.Tables[0].Rows[0]["cust_pkey"].ToString();
            // Unlike Carregar_Para_Persistencia, Codigo is taken here without Trim.
            Codigo = dsQry.Tables[0].Rows[0]["cust_code"].ToString();
            Situacao = (eSituacao)System.Convert.ToInt16(dsQry.Tables[0].Rows[0]["cust_status"].ToString());
            Razao_Social = dsQry.Tables[0].Rows[0]["cust_desc"].ToString().Trim();
            Fantasia = dsQry.Tables[0].Rows[0]["cust_alia"].ToString().Trim();
            // cust_is___ente chooses how cust_docu_01 is read: "0" keeps only its digits as CPF
            // and blanks CNPJ, and "1" normalises it as CNPJ and blanks CPF. Any other value fills
            // both from the same text and sets Tipo_Pessoa to Desconhecido.
            if (dsQry.Tables[0].Rows[0]["cust_is___ente"].ToString().Trim() == "0") {
                Tipo_Pessoa = eTipo_Pessoa.Pessoa_Fisica;
                myCPF = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString());
                myCNPJ = string.Empty;
            } else if (dsQry.Tables[0].Rows[0]["cust_is___ente"].ToString().Trim() == "1") {
                Tipo_Pessoa = eTipo_Pessoa.Pessoa_Juridica;
                myCPF = string.Empty;
                myCNPJ = dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao();
            } else {
                Tipo_Pessoa = eTipo_Pessoa.Desconhecido;
                myCPF = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString());
                myCNPJ = dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao();
            }
            Documento_Exterior = dsQry.Tables[0].Rows[0]["cust_docu_01"].ToString().Trim();
            IE_RG = dsQry.Tables[0].Rows[0]["cust_docu_02"].ToString().Trim();
            IP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_docu_03"].ToString());
            IM = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_docu_04"].ToString());
            SUFRAMA = dsQry.Tables[0].Rows[0]["cust_suframa"].ToString().Trim();
            Endereco_Comercial.Bairro = dsQry.Tables[0].Rows[0]["cust_neib"].ToString().Trim();
            Endereco_Comercial.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_zip"].ToString());
            Endereco_Comercial.Complemento = dsQry.Tables[0].Rows[0]["cust_comp"].ToString().Trim();
            Endereco_Comercial.Logradouro = dsQry.Tables[0].Rows[0]["cust_adrr"].ToString().Trim();
            Endereco_Comercial.Numero = dsQry.Tables[0].Rows[0]["cust_numb"].ToString().Trim();
            Endereco_Comercial.Ponto_de_Referencia = dsQry.Tables[0].Rows[0]["cust_ponto_referencia"].ToString().Trim();
            Endereco_Comercial.Latitude = dsQry.Tables[0].Rows[0]["cust_latitude"].ToString().Trim();
            Endereco_Comercial.Longitude = dsQry.Tables[0].Rows[0]["cust_longitude"].ToString().Trim();
            Endereco_Comercial.UF_Mascara_EX = dsQry.Tables[0].Rows[0]["cust_stat_ex"].ToString().Trim();
            // State, country and city are each looked up with errors swallowed. A failed lookup
            // still leaves an object carrying the stored Sigla or name, so the address keeps its
            // text even when the lookup finds nothing.
            clsUF objUF_Venda = new clsUF(mySessao, myConexao);
            objUF_Venda.Sigla = dsQry.Tables[0].Rows[0]["cust_stat"].ToString().Trim();
            try {
                objUF_Venda.Carregar();
            } catch {
            }
            clsPais objPais_Venda = new clsPais(mySessao, myConexao);
            objPais_Venda.Nome = dsQry.Tables[0].Rows[0]["cust_coun"].ToString().Trim();
            try {
                objPais_Venda.Carregar();
            } catch {
            }
            clsCidade objCidade_Venda = new clsCidade(mySessao, myConexao);
            objCidade_Venda.Nome = dsQry.Tables[0].Rows[0]["cust_city"].ToString().Trim();
            // The city gets its country and state before Carregar, whether or not their own loads
            // succeeded.
            objCidade_Venda.Pais = objPais_Venda;
            objCidade_Venda.UF = objUF_Venda;
            try {
                objCidade_Venda.Carregar();
                // After a successful load the stored city name is written back over whatever
                // Carregar left in Nome, so the address keeps the text saved with the customer.
                objCidade_Venda.Nome = dsQry.Tables[0].Rows[0]["cust_city"].ToString().Trim();
            } catch {
            }
            Endereco_Comercial.Cidade = objCidade_Venda;
            Endereco_Entrega.Bairro = dsQry.Tables[0].Rows[0]["cust_deli_neib"].ToString().Trim();
            Endereco_Entrega.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_deli_zip"].ToString());
            Endereco_Entrega.Complemento = dsQry.Tables[0].Rows[0]["cust_deli_comp"].ToString().Trim();
            Endereco_Entrega.Logradouro = dsQry.Tables[0].Rows[0]["cust_deli_adrr"].ToString().Trim();
            Endereco_Entrega.Numero = dsQry.Tables[0].Rows[0]["cust_deli_numb"].ToString().Trim();
            Endereco_Entrega.Ponto_de_Referencia = dsQry.Tables[0].Rows[0]["cust_entrega_ponto_referencia"].ToString().Trim();
            Endereco_Entrega.Latitude = dsQry.Tables[0].Rows[0]["cust_entrega_latitude"].ToString().Trim();
            Endereco_Entrega.Longitude = dsQry.Tables[0].Rows[0]["cust_entrega_longitude"].ToString().Trim();
            Endereco_Entrega.UF_Mascara_EX = dsQry.Tables[0].Rows[0]["cust_deli_stat_ex"].ToString().Trim();
            // The delivery address repeats the state, country and city steps above, using the
            // cust_deli_ columns.
            var objUF_Entrega = new clsUF(mySessao, myConexao);
            objUF_Entrega.Sigla = dsQry.Tables[0].Rows[0]["cust_deli_stat"].ToString().Trim();
            try {
                objUF_Entrega.Carregar();
            } catch {
            }
            var objPais_Entrega = new clsPais(mySessao, myConexao);
            objPais_Entrega.Nome = dsQry.Tables[0].Rows[0]["cust_deli_coun"].ToString().Trim();
            try {
                objPais_Entrega.Carregar();
            } catch {
            }
            var objCidade_Entrega = new clsCidade(mySessao, myConexao);
            objCidade_Entrega.Nome = dsQry.Tables[0].Rows[0]["cust_deli_city"].ToString().Trim();
            objCidade_Entrega.Pais = objPais_Entrega;
            objCidade_Entrega.UF = objUF_Entrega;
            try {
                objCidade_Entrega.Carregar();
                objCidade_Entrega.Nome = dsQry.Tables[0].Rows[0]["cust_deli_city"].ToString().Trim();
            } catch {
            }
            Endereco_Entrega.Cidade = objCidade_Entrega;
            Endereco_Cobranca.Bairro = dsQry.Tables[0].Rows[0]["cust_bill_neib"].ToString().Trim();
            Endereco_Cobranca.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["cust_bill_zip"].ToString());
            Endereco_Cobranca.Complemento = dsQry.Tables[0].Rows[0]["cust_bill_comp"].ToString().Trim();
            Endereco_Cobranca.Logradouro = dsQry.Tables[0].Rows[0]["cust_bill_adrr"].ToString().Trim();
            Endereco_Cobranca.Numero = dsQry.Tables[0].Rows[0]["cust_bill_numb"].ToString().Trim();
            Endereco_Cobranca.Ponto_de_Referencia = dsQry.Tables[0].Rows[0]["cust_cobranca_ponto_referencia"].ToString().Trim();
            Endereco_Cobranca.Latitude = dsQry.Tables[0].Rows[0]["cust_cobranca_latitude"].ToString().Trim();
            Endereco_Cobranca.Longitude = dsQry.Tables[0].Rows[0]["cust_cobranca_longitude"].ToString().Trim();
            Endereco_Cobranca.UF_Mascara_EX = dsQry.Tables[0].Rows[0]["cust_bill_stat_ex"].ToString().Trim();
            // The billing address repeats the same steps, using the cust_bill_ columns.
            var objUF_Cobranca = new clsUF(mySessao, myConexao);
            objUF_Cobranca.Sigla = dsQry.Tables[0].Rows[0]["cust_bill_stat"].ToString().Trim();
            try {
                objUF_Cobranca.Carregar();
            } catch {
            }
            var objPais_Cobranca = new clsPais(mySessao, myConexao);
            objPais_Cobranca.Nome = dsQry.Tables[0].Rows[0]["cust_bill_coun"].ToString().Trim();
            try {
                objPais_Cobranca.Carregar();
            } catch {
            }
            var objCidade_Cobranca = new clsCidade(mySessao, myConexao);
            objCidade_Cobranca.Nome = dsQry.Tables[0].Rows[0]["cust_bill_city"].ToString().Trim();
            objCidade_Cobranca.Pais = objPais_Cobranca;
            objCidade_Cobranca.UF = objUF_Cobranca;
            try {
                objCidade_Cobranca.Carregar();
                objCidade_Cobranca.Nome = dsQry.Tables[0].Rows[0]["cust_bill_city"].ToString().Trim();
            } catch {
            }
            Endereco_Cobranca.Cidade = objCidade_Cobranca;
            Telefone_01 = dsQry.Tables[0].Rows[0]["cust_phon"].ToString().Trim();
            Telefone_02 = dsQry.Tables[0].Rows[0]["cust_phon_2"].ToString().Trim();
            Email_Comercial = dsQry.Tables[0].Rows[0]["cust_inet_mail"].ToString().Trim();
            Email_Cobranca = dsQry.Tables[0].Rows[0]["cust_email_cobranca"].ToString().Trim();
            Nao_Contribuinte_ICMS = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_consumidor_final"]);
            ISSQN_Retido_Fonte = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_issqn"]);
            INSS_Retido_Fonte = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_inss"]);
            IRRF_Retido_Fonte = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_irrf"]);
            PIS_Retido_Fonte = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_pis"]);
            COFINS_Retido_Fonte = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_cofins"]);
            CSLL_Retido_Fonte = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_retem_csll"]);
            // Each cache is set to null next to its key, so a related object loaded for the
            // previous record is not returned for this one.
            myTipo_Cliente = null;
            Cust_cuty_fkey = dsQry.Tables[0].Rows[0]["cust_cuty_fkey"].ToString().Trim();
            Email_Nfe = dsQry.Tables[0].Rows[0]["cust_email_nfe"].ToString().Trim();
            myCust_Sell_Fkey = dsQry.Tables[0].Rows[0]["cust_sell_fkey"].ToString().Trim();
            myVendedor_1 = null;
            myCust_sell2_fkey = dsQry.Tables[0].Rows[0]["cust_sell2_fkey"].ToString().Trim();
            myVendedor_2 = null;
            myCust_sell3_fkey = dsQry.Tables[0].Rows[0]["cust_sell3_fkey"].ToString().Trim();
            myVendedor_3 = null;
            myCust_sell4_fkey = dsQry.Tables[0].Rows[0]["cust_sell4_fkey"].ToString().Trim();
            myVendedor_4 = null;
            Simples_Nacional = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_simples_nacional"]);
            MEI = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_mei"]);
            Grupo_Empresarial = dsQry.Tables[0].Rows[0]["cust_grupo_empresarial"].ToString().Trim();
            Cust_cana_fkey = dsQry.Tables[0].Rows[0]["cust_cana_fkey"].ToString();
            myCRM_Canal = null;
            // A DBNull date turns into an empty string through ToString, which selects the
            // MinValue branch.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cust_birt_date"].ToString())) {
                Data_Nascimento_Fundacao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cust_birt_date"]);
            } else {
                Data_Nascimento_Fundacao = System.DateTime.MinValue;
            }
            ABC = dsQry.Tables[0].Rows[0]["cust__abc"].ToString();
            ABC_Potencial = dsQry.Tables[0].Rows[0]["cust_potencial_abc"].ToString();
            FAX = dsQry.Tables[0].Rows[0]["cust_fax"].ToString();
            Celular = dsQry.Tables[0].Rows[0]["cust_celu"].ToString();
            Site = dsQry.Tables[0].Rows[0]["cust_inet_addr"].ToString();
            Caixa_Postal_1 = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_postal_1"]);
            Caixa_Postal_2 = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_postal_2"]);
            myTransportadora = null;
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
            // Reverses Salvar's letter mapping. Blank text and any unknown letter both give
            // Nao_Possui.
            if (Extensoes.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString())) {
                Fechamento_Periodo = eFechamento_Periodo.Nao_Possui;
            } else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "M") {
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Mensal;
            } else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "Q") {
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Quinzenal;
            } else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "S") {
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Semanal;
            } else if (dsQry.Tables[0].Rows[0]["cust_fechamento_periodo"].ToString() == "D") {
                Fechamento_Periodo = eFechamento_Periodo.Fechamento_Diario;
            } else {
                Fechamento_Periodo = eFechamento_Periodo.Nao_Possui;
            }
            // Reverses Salvar's ordinal mapping. A number outside 0 to 7 matches no branch and
            // leaves Melhor_Dia_Faturamento at its previous value.
            if (System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 0) {
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Qualquer;
            } else if (System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 1) {
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Domingo;
            } else if (System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 2) {
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Segunda;
            } else if (System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 3) {
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Terça;
            } else if (System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 4) {
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Quarta;
            } else if (System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 5) {
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Quinta;
            } else if (System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 6) {
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Sexta;
            } else if (System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_semana"]) == 7) {
                Melhor_Dia_Faturamento = eMelhor_Dia_Faturamento.Sábado;
            }
            Melhor_Dia_Faturamento_Inicio = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_inicio"]);
            Melhor_Dia_Faturamento_Fim = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_faturamento_dia_fim"]);
            Lista_Preco_Padrao_Numero = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_lista_padrao"]);
            Cliente_Exige_Certificado = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cust_exige_certificado"]);
            // Blank or DBNull gives Nenhum. Otherwise the text is parsed as an integer and cast,
            // so "1" becomes FOB.
            if (Extensoes.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cust_frete_padrao"].ToString())) {
                Frete_Padrao = eFrete_Padrao.Nenhum;
            } else {
                Frete_Padrao = (eFrete_Padrao)System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["cust_frete_padrao"].ToString());
            }
            myCust_osti_fkey = dsQry.Tables[0].Rows[0]["cust_osti_fkey"].ToString();
            myOrdem_Servico_Tipo_Padrao = null;
            Email_Certificado = dsQry.Tables[0].Rows[0]["cust_email_certificado"].ToString().Trim();
            // A DBNull commission loads as zero instead of throwing.
            if (!dsQry.Tables[0].Rows[0]["cust_sell_1_comissao_perc"].Equals(DBNull.Value)) {
                Comissao_Vendedor_1 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cust_sell_1_comissao_perc"]);
            } else {
                Comissao_Vendedor_1 = decimal.Zero;
            }
            if (!dsQry.Tables[0].Rows[0]["cust_sell_2_comissao_perc"].Equals(DBNull.Value)) {
                Comissao_Vendedor_2 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cust_sell_2_comissao_perc"]);
            } else {
                Comissao_Vendedor_2 = decimal.Zero;
            }
            if (!dsQry.Tables[0].Rows[0]["cust_sell_3_comissao_perc"].Equals(DBNull.Value)) {
                Comissao_Vendedor_3 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cust_sell_3_comissao_perc"]);
            } else {
                Comissao_Vendedor_3 = decimal.Zero;
            }
            myCust_padrao_almx_fkey = dsQry.Tables[0].Rows[0]["cust_padrao_almx_fkey"].ToString();
            Desconto_Financeiro_Percentual = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cust_desc_fin_perc"]);
            // A fresh Extensao_Cadastral replaces the old one, so no slot values from an earlier
            // load remain. Null dates become MinValue, null numbers zero, and null flags false.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++) {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("cusxt_varchar_{0:00}", i)].ToString().Trim());
                if (!dsQry.Tables[0].Rows[0][string.Format("cusxt_datetime_{0:00}", i)].Equals(DBNull.Value)) {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, System.Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("cusxt_datetime_{0:00}", i)]));
                } else {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
                }
                if (!dsQry.Tables[0].Rows[0][string.Format("cusxt_numeric_{0:00}", i)].Equals(DBNull.Value)) {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, System.Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("cusxt_numeric_{0:00}", i)]));
                } else {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, decimal.Zero);
                }
                if (!dsQry.Tables[0].Rows[0][string.Format("cusxt_bit_{0:00}", i)].Equals(DBNull.Value)) {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, System.Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("cusxt_bit_{0:00}", i)]));
                } else {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
                }
            }
        }

        /// <summary>
        /// Turns each row from Pegar_Enderecos_Adicionais into a clsEndereco carrying street,
        /// number, complement, district, CEP digits, reference point, coordinates and its name in
        /// Identificacao. No city is attached, and each address gets the session but not the
        /// connection.
        /// </summary>
        private List<clsEndereco> _Carregar_Enderecos_Adicionais() {

            if (this.ID.Trim() == string.Empty) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            var Retorno = new List<clsEndereco>();

            foreach (DataRow objRow in this.Pegar_Enderecos_Adicionais().Rows) {
                var objEndereco = new clsEndereco(mySessao);
                objEndereco.Bairro = objRow["clend_neib"].ToString().Trim();
                objEndereco.CEP = Texto.Pegar_Numeros(objRow["clend_zip"].ToString());
                objEndereco.Complemento = objRow["clend_comp"].ToString().Trim();
                objEndereco.Logradouro = objRow["clend_adrr"].ToString().Trim();
                objEndereco.Numero = objRow["clend_numb"].ToString().Trim();
                objEndereco.Ponto_de_Referencia = objRow["clend_ponto_referencia"].ToString().Trim();
                objEndereco.Latitude = objRow["clend_latitude"].ToString().Trim();
                objEndereco.Longitude = objRow["clend_longitude"].ToString().Trim();
                objEndereco.Identificacao = objRow["clend_nome"].ToString().Trim();
                Retorno.Add(objEndereco);
            }

            return Retorno;

        }

        /// <summary>
        /// Checks whether a customer with this CPF or CNPJ exists, using the same rules and
        /// procedure as Carregar_Por_CPF_CNPJ. On a hit it copies only cust_pkey into ID and loads
        /// nothing else, so the object then looks saved while its other properties still hold the
        /// caller's values.
        /// </summary>
        public bool Existe_CPF_CNPJ() {

            if (string.IsNullOrWhiteSpace(this.myCPF) && string.IsNullOrWhiteSpace(this.myCNPJ)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }
            if (!string.IsNullOrWhiteSpace(myCPF) && !string.IsNullOrWhiteSpace(myCNPJ)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("CPF/CNPJ"));
            }

            var objSp = new Stored_Procedure("sp_EVRANO_clsCliente_Carregar_Por_CPF_CNPJ");
            if (!string.IsNullOrWhiteSpace(myCPF)) {
                objSp.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, this.myCPF);
            } else if (!string.IsNullOrWhiteSpace(myCNPJ)) {
                objSp.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, this.myCNPJ);
            }

            try {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (System.Exception objErro) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }

            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this.ID = objSp.Retorno_DataSet.Tables[0].Rows[0]["cust_pkey"].ToString();
            }

            bool blnRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return blnRetorno;

        }

        /// <summary>
        /// Runs the procedure on the connection passed in and returns its DataSet. The caller owns
        /// the result and is responsible for disposing it.
        /// </summary>
        public static DataSet Pegar_Grupos_Empresariais(ConexaoSqlClient objConexao) {
            var objSp = new Stored_Procedure("sp_clsCliente_Pegar_Grupos_Empresariais");
            objConexao.Carregar_Stored_Procedure(objSp);
            return objSp.Retorno_DataSet;
        }

        /// <summary>
        /// Same pattern as Pegar_Grupos_Empresariais; the result rows come from
        /// sp_clsCliente_Pegar_Situacoes.
        /// </summary>
        public static DataSet Pegar_Situacoes(ConexaoSqlClient objConexao) {
            var objSp = new CALTARIX.Stored_Procedure("sp_clsCliente_Pegar_Situacoes");
            objConexao.Carregar_Stored_Procedure(objSp);
            return objSp.Retorno_DataSet;
        }

        /// <summary>
        /// Returns the first table of the procedure's result, one row per additional address, with
        /// the clend_ columns read by _Carregar_Enderecos_Adicionais. Failures are not passed
        /// through Traduzir_Erro here.
        /// </summary>
        public DataTable Pegar_Enderecos_Adicionais() {

            if (this.ID.Trim() == string.Empty) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            var objSp = new Stored_Procedure("sp_clsCliente_Pegar_Enderecos_Adicionais");
            objSp.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, this.ID);
            myConexao.Carregar_Stored_Procedure(objSp);
            return objSp.Retorno_DataSet.Tables[0];

        }

        /// <summary>
        /// Looks up this customer's contract price for one product. Both keys must be non-blank.
        /// The product key is read from Pkey.
        /// </summary>
        public decimal Pegar_Preco_Contrato(clsProduto produto) {

            if (ID.Trim() == string.Empty) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("this.ID"));
            }
            if (produto.Pkey.Trim() == string.Empty) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Produto.ID"));
            }

            // Single quotes in both keys are doubled inside the literals, and ISNULL turns a null
            // price into 0.
            string sSQL = "SELECT ISNULL(cupr_pric, 0) AS Preco FROM Customer_Price " +
                                 "WHERE cupr_prod_fkey = '" + produto.Pkey.Replace("'", "''") + "' AND cupr_cust_fkey = '" + this.ID.Replace("'", "''") + "'";
            // The scalar result goes through ToString and CALTARIX_ToDecimal, so the decimal is parsed
            // from text.
            return myConexao.Pegar_Campo(sSQL).ToString().CALTARIX_ToDecimal();


        }

        /// <summary>
        /// Sets or clears seller slot Numero directly in the stored row. A null seller sends
        /// DBNull. Only the database changes: the in-memory seller keys and cached Vendedor objects
        /// stay as they are until the next load.
        /// </summary>
        public void Atualizar_Vendedor(int Numero, clsVendedor objVendedor) {

            if (string.IsNullOrWhiteSpace(ID)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            var objSp = new Stored_Procedure("sp_clsCliente_Atualizar_Vendedor_N");
            objSp.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, this.ID);
            if (objVendedor != null) {
                objSp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            } else {
                objSp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, System.DBNull.Value);
            }
            objSp.Adicionar_Parametro("@numero", SqlDbType.TinyInt, Numero);

            try {
                myConexao.Executar_Stored_Procedure(objSp);
            } catch (System.Exception objErro) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }

        }

    }

}
