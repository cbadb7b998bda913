/*
 * Holds the settings of a movement type: its kind, CFOP codes, stock and cost rules, and tax
 * flags. Most of them are plain auto-properties filled by _Carregar_Campos. Each related fiscal
 * record is stored as a key string plus a cached object. The getter loads the object on first read
 * when the key is nonblank. It uses the shared connection if that connection is open, or else a
 * connection of its own opened from its connection string and closed after the load. Each setter
 * keeps the key in line with the assigned object, and _Carregar_Campos resets every cache so that
 * later reads follow the newly loaded keys.
 */
using CALTARIX.Extensions;
using System.Data;

namespace BriveVan.Objetos
{
    public partial class clsTipo_Movimento : ClasseBase
    {
        /// <summary>
        /// Carregar maps the stored type letter "E" to Entrada and every other value to Saida.
        /// </summary>
        public enum eTipo
        {
            Entrada,
            Saida
        }

        /// <summary>
        /// Text key of the record. When nonblank it takes precedence over ID in Carregar, and the
        /// branch permission methods require it.
        /// </summary>
        public string Pkey
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// int.MinValue is the "no ID" marker that Carregar checks when Pkey is blank. A real
        /// record ID must therefore never be int.MinValue.
        /// </summary>
        public int ID
        {
            get;
            set;
        } = int.MinValue;

        public string Nome
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// With no initializer, this defaults to Entrada, the first enum member, until a load sets
        /// it.
        /// </summary>
        public eTipo Tipo
        {
            get;
            set;
        }

        public string Natureza_Operacao
        {
            get;
            set;
        } = string.Empty;

        public string Codigo
        {
            get;
            set;
        } = string.Empty;

        public bool Entrada_Obriga_Pedido_de_Compra
        {
            get;
            set;
        }
        public bool Gerar_Ordem_Producao_Em_Cascata
        {
            get;
            set;
        }
        public bool Movimenta_Estoque
        {
            get;
            set;
        }
        /// <summary>
        /// The three CFOP strings are copied as text and never validated here; a blank value stays
        /// empty.
        /// </summary>
        public string CFOP_Interno
        {
            get;
            set;
        } = string.Empty;

        public string CFOP_Interestadual
        {
            get;
            set;
        } = string.Empty;

        public string CFOP_Operacao_Exterior
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Key of the related PIS record, kept in step with myCST_PIS. A blank key means there is
        /// no related record.
        /// </summary>
        private string myMoty_cstp_fkey = string.Empty;
        private clsCST_PIS myCST_PIS;
        /// <summary>
        /// Lazy loader: returns null when the key is blank, and otherwise builds and loads the
        /// object once, then keeps it until the setter or _Carregar_Campos replaces it.
        /// </summary>
        public clsCST_PIS CST_PIS
        {
            get
            {
                if (myCST_PIS == null)
                {
                    if (!myMoty_cstp_fkey.IsNullOrWhiteSpace())
                    {
                        // An open shared connection is reused, so the related load runs on the
                        // same connection as this instance.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCST_PIS = new clsCST_PIS(mySessao, myConexao);
                            myCST_PIS.ID = myMoty_cstp_fkey;
                            // The result of Carregar is not checked, so the object is cached and
                            // returned whether or not a row was found for the key.
                            myCST_PIS.Carregar();
                        }
                        else
                        {
                            // When the shared connection is not open, the related object gets its
                            // own connection from the connection string.
                            myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
                            myCST_PIS.ID = myMoty_cstp_fkey;
                            myCST_PIS.Carregar();

                            // Closes only the related object's own connection, so nothing stays
                            // open after the lazy load.
                            myCST_PIS.Conexao.Fechar();
                        }
                    }
                }

                return myCST_PIS;
            }
            // Assigning null clears the key. Assigning an object copies its ID into the key, so
            // later lazy reads and the stored key both follow the assigned object.
            set
            {
                myCST_PIS = value;

                if (value != null)
                {
                    myMoty_cstp_fkey = myCST_PIS.ID;
                }
                else
                {
                    myMoty_cstp_fkey = string.Empty;
                }
            }
        }

        private string myMoty_cstc_fkey = string.Empty;
        private clsCST_COFINS myCST_COFINS;
        /// <summary>
        /// Same lazy-load and key-sync pattern as CST_PIS, keyed by myMoty_cstc_fkey.
        /// </summary>
        public clsCST_COFINS CST_COFINS
        {
            get
            {
                if (myCST_COFINS == null)
                {
                    if (!myMoty_cstc_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
                            myCST_COFINS.ID = myMoty_cstc_fkey;
                            myCST_COFINS.Carregar();
                        }
                        else
                        {
                            myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
                            myCST_COFINS.ID = myMoty_cstc_fkey;
                            myCST_COFINS.Carregar();

                            myCST_COFINS.Conexao.Fechar();
                        }
                    }
                }

                return myCST_COFINS;
            }
            set
            {
                myCST_COFINS = value;

                if (value != null)
                {
                    myMoty_cstc_fkey = myCST_COFINS.ID;
                }
                else
                {
                    myMoty_cstc_fkey = string.Empty;
                }
            }
        }

        private string myMoty_sitr_fkey = string.Empty;
        private clsCST_ICMS myCST_ICMS;
        /// <summary>
        /// Same pattern as CST_PIS, keyed by myMoty_sitr_fkey.
        /// </summary>
        public clsCST_ICMS CST_ICMS
        {
            get
            {
                if (myCST_ICMS == null)
                {
                    if (!myMoty_sitr_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
                            myCST_ICMS.ID = myMoty_sitr_fkey;
                            myCST_ICMS.Carregar();
                        }
                        else
                        {
                            myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
                            myCST_ICMS.ID = myMoty_sitr_fkey;
                            myCST_ICMS.Carregar();
                            myCST_ICMS.Conexao.Fechar();
                        }
                    }
                }

                return myCST_ICMS;
            }
            set
            {
                myCST_ICMS = value;

                if (value != null)
                {
                    myMoty_sitr_fkey = myCST_ICMS.ID;
                }
                else
                {
                    myMoty_sitr_fkey = string.Empty;
                }
            }
        }

        private string myMoty_cson_fkey = string.Empty;
        private clsCSOSN myCSOSN;
        /// <summary>
        /// Same pattern as CST_PIS, keyed by myMoty_cson_fkey.
        /// </summary>
        public clsCSOSN CSOSN
        {
            get
            {
                if (myCSOSN == null)
                {
                    if (!myMoty_cson_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCSOSN = new clsCSOSN(mySessao, myConexao);
                            myCSOSN.ID = myMoty_cson_fkey;
                            myCSOSN.Carregar();
                        }
                        else
                        {
                            myCSOSN = new clsCSOSN(mySessao, myConexao.String_Conexao);
                            myCSOSN.ID = myMoty_cson_fkey;
                            myCSOSN.Carregar();

                            myCSOSN.Conexao.Fechar();
                        }
                    }
                }

                return myCSOSN;
            }
            set
            {
                myCSOSN = value;

                if (value != null)
                {
                    myMoty_cson_fkey = myCSOSN.ID;
                }
                else
                {
                    myMoty_cson_fkey = string.Empty;
                }
            }
        }

        private string myMoty_csti_fkey = string.Empty;
        private clsCST_IPI myCST_IPI;
        /// <summary>
        /// Same pattern as CST_PIS, keyed by myMoty_csti_fkey.
        /// </summary>
        public clsCST_IPI CST_IPI
        {
            get
            {
                if (myCST_IPI == null)
                {
                    if (!myMoty_csti_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCST_IPI = new clsCST_IPI(mySessao, myConexao);
                            myCST_IPI.ID = myMoty_csti_fkey;
                            myCST_IPI.Carregar();
                        }
                        else
                        {
                            myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
                            myCST_IPI.ID = myMoty_csti_fkey;
                            myCST_IPI.Carregar();
                            myCST_IPI.Conexao.Fechar();
                        }
                    }
                }

                return myCST_IPI;
            }
            set
            {
                myCST_IPI = value;

                if (value != null)
                {
                    myMoty_csti_fkey = myCST_IPI.ID;
                }
                else
                {
                    myMoty_csti_fkey = string.Empty;
                }
            }
        }

        public bool Debitar_Creditar_ICMS
        {
            get;
            set;
        }
        public bool Debitar_Creditar_IPI
        {
            get;
            set;
        }
        public bool Debitar_Creditar_PIS
        {
            get;
            set;
        }
        public bool Debitar_Creditar_COFINS
        {
            get;
            set;
        }
        public bool Calcular_ISS
        {
            get;
            set;
        }
        public bool Forcar_Custo_Medio
        {
            get;
            set;
        }
        public bool Forcar_Custo_Zerado
        {
            get;
            set;
        }
        /// <summary>
        /// Copied from the row as raw text. An empty string is the default when no load has run.
        /// </summary>
        public string Formula_Formacao_Custo
        {
            get;
            set;
        } = string.Empty;

        public bool Atualizar_Custo_Reposicao_Sem_Exibir_Tela_Aumento
        {
            get;
            set;
        }
        public bool Exibir_Tela_Aumento_Custos_e_Precos
        {
            get;
            set;
        }
        public bool Gera_Financeiro
        {
            get;
            set;
        }
        public bool Movimento_de_Venda_Faturamento
        {
            get;
            set;
        }

        /// <summary>
        /// Key of the linked SPED IPI classification record, read from moty_spcei_id.
        /// </summary>
        private string myMoty_spcei_id = string.Empty;
        private SPED.clsSPED_Codigo_Enquadramento_IPI mySPED_Codigo_Enquadramento_IPI;
        /// <summary>
        /// Same lazy-load pattern as CST_PIS, using the SPED classification type and
        /// myMoty_spcei_id.
        /// </summary>
        public SPED.clsSPED_Codigo_Enquadramento_IPI SPED_Codigo_Enquadramento_IPI
        {
            get
            {
                if (mySPED_Codigo_Enquadramento_IPI == null)
                {
                    if (!myMoty_spcei_id.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySPED_Codigo_Enquadramento_IPI = new SPED.clsSPED_Codigo_Enquadramento_IPI(mySessao, myConexao);
                            mySPED_Codigo_Enquadramento_IPI.ID = myMoty_spcei_id;
                            mySPED_Codigo_Enquadramento_IPI.Carregar();
                        }
                        else
                        {
                            mySPED_Codigo_Enquadramento_IPI = new SPED.clsSPED_Codigo_Enquadramento_IPI(mySessao, myConexao.String_Conexao);
                            mySPED_Codigo_Enquadramento_IPI.ID = myMoty_spcei_id;
                            mySPED_Codigo_Enquadramento_IPI.Carregar();

                            mySPED_Codigo_Enquadramento_IPI.Conexao.Fechar();
                        }
                    }
                }

                return mySPED_Codigo_Enquadramento_IPI;
            }
            set
            {
                mySPED_Codigo_Enquadramento_IPI = value;

                if (value != null)
                {
                    myMoty_spcei_id = mySPED_Codigo_Enquadramento_IPI.ID;
                }
                else
                {
                    myMoty_spcei_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Key of the linked fiscal exception, read from moty_hifs_id.
        /// </summary>
        private string myMoty_hifs_id = string.Empty;
        private clsExcecao_Fiscal myExcecao_Fiscal_Vinculada;
        /// <summary>
        /// Same lazy-load pattern as CST_PIS. A blank key returns null, which means no fiscal
        /// exception is linked.
        /// </summary>
        public clsExcecao_Fiscal Excecao_Fiscal_Vinculada
        {
            get
            {
                if (myExcecao_Fiscal_Vinculada == null)
                {
                    if (!myMoty_hifs_id.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myExcecao_Fiscal_Vinculada = new clsExcecao_Fiscal(mySessao, myConexao);
                            myExcecao_Fiscal_Vinculada.ID = myMoty_hifs_id;
                            myExcecao_Fiscal_Vinculada.Carregar();
                        }
                        else
                        {
                            myExcecao_Fiscal_Vinculada = new clsExcecao_Fiscal(mySessao, myConexao.String_Conexao);
                            myExcecao_Fiscal_Vinculada.ID = myMoty_hifs_id;
                            myExcecao_Fiscal_Vinculada.Carregar();

                            myExcecao_Fiscal_Vinculada.Conexao.Fechar();
                        }
                    }
                }

                return myExcecao_Fiscal_Vinculada;
            }
            set
            {
                myExcecao_Fiscal_Vinculada = value;

                if (value != null)
                {
                    myMoty_hifs_id = myExcecao_Fiscal_Vinculada.ID;
                }
                else
                {
                    myMoty_hifs_id = string.Empty;
                }
            }
        }

        public bool IPI_na_Base_ICMS
        {
            get;
            set;
        }
        /// <summary>
        /// The IBS and CBS fields are set only when the result row has moty_calc_ibs. Otherwise
        /// they keep false and empty strings.
        /// </summary>
        public bool Calcular_IBS
        {
            get;
            set;
        }
        public bool Calcular_CBS
        {
            get;
            set;
        }
        public string IBSCBS_CST
        {
            get;
            set;
        } = string.Empty;

        public string IBSCBS_cClassTrib
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Filled only when its column exists and is not null. Otherwise it stays false or keeps
        /// the last loaded value.
        /// </summary>
        public bool ISS_Embutido_Total_Nota
        {
            get;
            set;
        }

        /// <summary>
        /// Same optional-column rule as ISS_Embutido_Total_Nota.
        /// </summary>
        public bool Lei_Transparencia
        {
            get;
            set;
        }
        public bool Calcular_ICMS_ST
        {
            get;
            set;
        }
        public bool Transportar_Observacao_PV_para_Solicitacao_Faturamento
        {
            get;
            set;
        }
        public bool Transportar_Observacao_Interna_PV_para_Solicitacao_Faturamento
        {
            get;
            set;
        }
        public bool OP_Bloquear_Baixa_Saldo_Negativo
        {
            get;
            set;
        }
        public bool Bloquear_Liberacao_PV_Sem_Saldo_Fisico
        {
            get;
            set;
        }
        public bool Permitir_Movimentacao_Sem_Saldo
        {
            get;
            set;
        }
        /// <summary>
        /// These flags are all read with Convert.ToBoolean and no null check, so their columns must
        /// hold values in every loaded row.
        /// </summary>
        public bool Frete_Base_ICMS { get; set; }
        public bool Frete_Base_IPI { get; set; }
        public bool Descontar_ICMS_Orgaos_Publicos { get; set; }
        public bool Descontar_Zona_Franca_ICMS { get; set; }
        public bool Descontar_Zona_Franca_PIS { get; set; }
        public bool Descontar_Zona_Franca_COFINS { get; set; }
        public bool Movimento_de_Controle_Remessas_Terceiros { get; set; }

        public string ISSQN_Retido_Fonte_Observacao
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Defaults to 1. _Carregar_Campos only ever sets 1 or 2, choosing 2 only when the stored
        /// value is exactly 2.
        /// </summary>
        public int ISSQN_Retido_Fonte_Observacao_Posicao { get; set; } = 1;
    }
}
