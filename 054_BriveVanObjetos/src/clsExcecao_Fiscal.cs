/*
 * Holds one fiscal exception record in memory and moves it to and from the database through stored
 * procedures. Related lookup records (CFOP codes, CST and CSOSN codes, fiscal formula maps) are
 * kept as string keys and are only loaded when their property is first read. That load uses the
 * shared connection when it is open, or a separate one built from the connection string otherwise.
 * Rates use double.MinValue as a "not forced" marker, which Salvar turns into NULL and
 * _Carregar_Campos restores from NULL columns. The ICMS ST mode and destination base type are
 * enums in memory but are stored as several bit and decimal columns, which Salvar encodes and
 * _Carregar_Campos decodes in a fixed order. Carregar needs ID set first; Salvar inserts when ID
 * is blank and updates otherwise.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;


namespace BriveVan.Objetos 
{
    /// <summary>
    /// Classe de operação para as exceções fiscais.
    /// </summary>
    public class clsExcecao_Fiscal: ClasseBase
    {

        #region Variáveis

        /// <summary>
        /// myID also acts as the insert-or-update switch in Salvar, and Carregar refuses to run
        /// while it is blank, so an empty ID means the record has not yet been saved or loaded.
        /// </summary>
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myNome = string.Empty;
        private string myHistorico = string.Empty;

        // CFOP dentro da UF.
        private string myHifs_cfop_alternativo = string.Empty;
        /// <summary>
        /// Each lookup below is a pair: a string key that is read from or written to the database,
        /// and a cached object built from that key on first access. The key is what Salvar relies
        /// on. The cached object stays null until a getter loads it or a setter assigns it, and
        /// _Carregar_Campos resets it to null so that a new key is loaded fresh.
        /// </summary>
        private clsCFOP myCFOP_Dentro_UF = null;
        private string myNatureza_Operacao_Dentro_UF = string.Empty;

        // CFOP fora da UF.
        private string hifs_cfop_outs = string.Empty;
        private clsCFOP myCFOP_Fora_UF = null;
        private string myNatureza_Operacao_Fora_UF = string.Empty;

        // Aliquotas.
        private double myICMS_BC_Aliquota = double.MinValue;
        /// <summary>
        /// Each rate uses double.MinValue to mean "not forced". The Forcar_* properties report true
        /// only for values of zero or more, and Salvar sends NULL for any negative value. Example:
        /// ICMS_Aliquota = 12 is saved as 12, while Forcar_ICMS_Aliquota = false resets it to
        /// double.MinValue and the column is saved as NULL.
        /// </summary>
        private double myICMS_Aliquota = double.MinValue;
        private double myPIS_Aliquota = double.MinValue;
        private double myCOFINS_Aliquota = double.MinValue;

        // Trib_situ_a.
        private string myHifs_trib_situ_a = string.Empty;
        /// <summary>
        /// Key from hifs_trib_situ_a and its cached origin object, served by the CST_ICMS_Origem
        /// property.
        /// </summary>
        private clsCST_ICMS_Origem myCST_ICMS_Origem = null;

        //Trib_situ_b.
        private string myHifs_trib_situ_b = string.Empty;
        /// <summary>
        /// Key from hifs_trib_situ_b and its cached object, served by the CST_ICMS property.
        /// </summary>
        private clsCST_ICMS myCST_ICMS = null;

        // CSOSN.
        private string myHifs_cson_fkey = string.Empty;
        private clsCSOSN myCSOSN = null;

        // CST_PIS.
        private string myHifs_cstp_fkey = string.Empty;
        private clsCST_PIS myCST_PIS = null;

        // CST_COFINS.
        private string myHifs_cstc_fkey = string.Empty;
        private clsCST_COFINS myCST_COFINS = null;

        // Observações NFE.
        private eLocal_Observacao myLocal_Observacao = eLocal_Observacao.Observacao_1;

        // ICMS ST.
        private eModalidade_ICMS_ST myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Nao_Aplicar;
        /// <summary>
        /// Follows the same sentinel rule as the rates: Forcar_IVA is true only when this is zero
        /// or more, and Salvar writes NULL to hifs_iva otherwise.
        /// </summary>
        private double myIVA = double.MinValue;

        // Ordem de serviço:
        private bool myDisponivel_Ordem_Servico = true;

        // Reducao base de calculo do icms ST.
        private double myICMS_ST_BC_Aliquota_Destino = double.MinValue;
        /// <summary>
        /// When a mode other than ICMS_ST_Nao_Aplicar is chosen, Salvar turns this type and
        /// myICMS_ST_BC_Aliquota_Destino into the ignorar_reducao_icms flag and the base_icms
        /// value. Under ICMS_ST_Nao_Aplicar both are written as false and 0, whatever these fields
        /// hold.
        /// </summary>
        private eICMS_ST_BC_Aliquota_Destino_Tipo myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Mesma_Aliquota_ICMS_Proprio;

        // CST_IPI.
        private string myHifs_csti_fkey = string.Empty;
        private clsCST_IPI myCST_IPI = null;
        /// <summary>
        /// The IPI rate follows the same double.MinValue "not forced" rule as the other rates.
        /// </summary>
        private double myIPI_Aliquota = double.MinValue;

        // DIFAL alíquota específica.
        private double myDIFAL_Aliquota_Especifica = double.MinValue;

        // DIFAL Mapa fiscal
        private string myHifs_mpfor_id = string.Empty;
        /// <summary>
        /// Salvar sends the DIFAL and ST IVA formula keys only when Modalidade_ICMS_ST selects the
        /// matching formula mode; every other mode writes NULL for both.
        /// </summary>
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_DIFAL = null;

        // ST IVA Mapa fiscal
        private string myHifs_st_mpfor_id = string.Empty;
        /// <summary>
        /// _Carregar_Campos fills this key from hifs_st_mpfor_id only when the loaded record
        /// resolves to ICMS_ST_Aplicar_ST_IVA_Formula.
        /// </summary>
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_ST_IVA = null;

        // IPI
        private string myHifs_ipi_mpfor_id = string.Empty;
        /// <summary>
        /// The IPI, PIS and COFINS formula keys are saved regardless of the ICMS ST mode. A blank
        /// key is written as NULL, and a non-blank one must parse as a Guid.
        /// </summary>
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_IPI = null;

        // PIS
        private string myHifs_pis_mpfor_id = string.Empty;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_PIS = null;

        // COFINS
        private string myHifs_cofins_mpfor_id = string.Empty;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_COFINS = null;

        /// <summary>
        /// Formula map for COFINS, loaded on demand. The getter queries only when nothing is cached
        /// and the key is non-empty, so an empty key returns null without touching the database.
        /// After one load, later reads reuse the cached object until a setter or _Carregar_Campos
        /// replaces it.
        /// </summary>
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_COFINS
        {
            get
            {
                if(myMapa_Fiscal_Formula_COFINS == null
                   && myHifs_cofins_mpfor_id != string.Empty)
                {
                    // When the shared connection is already open, the lookup runs on that same
                    // connection. When it is not open, the lookup gets its own connection built
                    // from the connection string.
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMapa_Fiscal_Formula_COFINS = new clsMapa_Fiscal_Formula(mySessao, myConexao);
                        myMapa_Fiscal_Formula_COFINS.ID = myHifs_cofins_mpfor_id;

                        myMapa_Fiscal_Formula_COFINS.Carregar();
                    }
                    else
                    {
                        myMapa_Fiscal_Formula_COFINS = new clsMapa_Fiscal_Formula(mySessao, myConexao.String_Conexao);
                        myMapa_Fiscal_Formula_COFINS.ID = myHifs_cofins_mpfor_id;

                        myMapa_Fiscal_Formula_COFINS.Carregar();

                        // The lookup built from the connection string has its own connection, and
                        // that connection is closed right after loading. The open-connection
                        // branch closes nothing, because that connection is shared with this
                        // object.
                        myMapa_Fiscal_Formula_COFINS.Conexao.Fechar();
                    }
                }

                return myMapa_Fiscal_Formula_COFINS;
            }
            // Assigning an object copies its ID into the key, so Salvar writes whatever formula
            // was assigned last.
            set
            {
                myMapa_Fiscal_Formula_COFINS = value;

                // Setting null stores string.Empty, so the getter does not load a formula and
                // Salvar's IsNullOrWhiteSpace sends NULL.
                if(myMapa_Fiscal_Formula_COFINS == null)
                    myHifs_cofins_mpfor_id = string.Empty;
                else
                    myHifs_cofins_mpfor_id = myMapa_Fiscal_Formula_COFINS.ID;
            }
        }

        /// <summary>
        /// Same on-demand load and key syncing as Mapa_Fiscal_Formula_COFINS, driven by the PIS
        /// formula key.
        /// </summary>
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_PIS
        {
            get
            {
                if(myMapa_Fiscal_Formula_PIS == null
                   && myHifs_pis_mpfor_id != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMapa_Fiscal_Formula_PIS = new clsMapa_Fiscal_Formula(mySessao, myConexao);
                        myMapa_Fiscal_Formula_PIS.ID = myHifs_pis_mpfor_id;

                        myMapa_Fiscal_Formula_PIS.Carregar();
                    }
                    else
                    {
                        myMapa_Fiscal_Formula_PIS = new clsMapa_Fiscal_Formula(mySessao, myConexao.String_Conexao);
                        myMapa_Fiscal_Formula_PIS.ID = myHifs_pis_mpfor_id;

                        myMapa_Fiscal_Formula_PIS.Carregar();

                        myMapa_Fiscal_Formula_PIS.Conexao.Fechar();
                    }
                }

                return myMapa_Fiscal_Formula_PIS;
            }
            set
            {
                myMapa_Fiscal_Formula_PIS = value;

                if(myMapa_Fiscal_Formula_PIS == null)
                    myHifs_pis_mpfor_id = string.Empty;
                else
                    myHifs_pis_mpfor_id = myMapa_Fiscal_Formula_PIS.ID;
            }
        }

        /// <summary>
        /// Same on-demand load and key syncing as the other formula maps, driven by the IPI formula
        /// key that Salvar always writes (NULL when blank).
        /// </summary>
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_IPI
        {
            get
            {
                if(myMapa_Fiscal_Formula_IPI == null
                   && myHifs_ipi_mpfor_id != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMapa_Fiscal_Formula_IPI = new clsMapa_Fiscal_Formula(mySessao, myConexao);
                        myMapa_Fiscal_Formula_IPI.ID = myHifs_ipi_mpfor_id;

                        myMapa_Fiscal_Formula_IPI.Carregar();
                    }
                    else
                    {
                        myMapa_Fiscal_Formula_IPI = new clsMapa_Fiscal_Formula(mySessao, myConexao.String_Conexao);
                        myMapa_Fiscal_Formula_IPI.ID = myHifs_ipi_mpfor_id;

                        myMapa_Fiscal_Formula_IPI.Carregar();

                        myMapa_Fiscal_Formula_IPI.Conexao.Fechar();
                    }
                }

                return myMapa_Fiscal_Formula_IPI;
            }
            set
            {
                myMapa_Fiscal_Formula_IPI = value;

                if(myMapa_Fiscal_Formula_IPI == null)
                    myHifs_ipi_mpfor_id = string.Empty;
                else
                    myHifs_ipi_mpfor_id = myMapa_Fiscal_Formula_IPI.ID;
            }
        }

        /// <summary>
        /// Formula map for the ST IVA mode, keyed by myHifs_st_mpfor_id. Salvar writes that key
        /// only in ICMS_ST_Aplicar_ST_IVA_Formula.
        /// </summary>
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_ST_IVA
        {
            get
            {
                if(myMapa_Fiscal_Formula_ST_IVA == null
                   && myHifs_st_mpfor_id != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMapa_Fiscal_Formula_ST_IVA = new clsMapa_Fiscal_Formula(mySessao, myConexao);
                        myMapa_Fiscal_Formula_ST_IVA.ID = myHifs_st_mpfor_id;

                        myMapa_Fiscal_Formula_ST_IVA.Carregar();
                    }
                    else
                    {
                        myMapa_Fiscal_Formula_ST_IVA = new clsMapa_Fiscal_Formula(mySessao, myConexao.String_Conexao);
                        myMapa_Fiscal_Formula_ST_IVA.ID = myHifs_st_mpfor_id;

                        myMapa_Fiscal_Formula_ST_IVA.Carregar();

                        myMapa_Fiscal_Formula_ST_IVA.Conexao.Fechar();
                    }
                }

                return myMapa_Fiscal_Formula_ST_IVA;
            }
            set
            {
                myMapa_Fiscal_Formula_ST_IVA = value;

                if(myMapa_Fiscal_Formula_ST_IVA == null)
                    myHifs_st_mpfor_id = string.Empty;
                else
                    myHifs_st_mpfor_id = myMapa_Fiscal_Formula_ST_IVA.ID;
            }
        }

        /// <summary>
        /// Formula map for the DIFAL mode, keyed by myHifs_mpfor_id. Salvar writes that key only in
        /// ICMS_ST_Aplicar_DIFAL_Formula.
        /// </summary>
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_DIFAL
        {
            get
            {
                if(myMapa_Fiscal_Formula_DIFAL == null
                   && myHifs_mpfor_id != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMapa_Fiscal_Formula_DIFAL = new clsMapa_Fiscal_Formula(mySessao, myConexao);
                        myMapa_Fiscal_Formula_DIFAL.ID = myHifs_mpfor_id;

                        myMapa_Fiscal_Formula_DIFAL.Carregar();
                    }
                    else
                    {
                        myMapa_Fiscal_Formula_DIFAL = new clsMapa_Fiscal_Formula(mySessao, myConexao.String_Conexao);
                        myMapa_Fiscal_Formula_DIFAL.ID = myHifs_mpfor_id;

                        myMapa_Fiscal_Formula_DIFAL.Carregar();

                        myMapa_Fiscal_Formula_DIFAL.Conexao.Fechar();
                    }
                }

                return myMapa_Fiscal_Formula_DIFAL;
            }
            set
            {
                myMapa_Fiscal_Formula_DIFAL = value;

                if(myMapa_Fiscal_Formula_DIFAL == null)
                    myHifs_mpfor_id = string.Empty;
                else
                    myHifs_mpfor_id = myMapa_Fiscal_Formula_DIFAL.ID;
            }
        }

        #endregion

        #region Propriedades

        #region ICMS ST

        /// <summary>
        /// Chooses whether the ICMS ST base follows the own ICMS base or uses the specific
        /// percentage in ICMS_ST_BC_Aliquota_Destino. It is not stored directly: _Carregar_Campos
        /// rebuilds it from the flag and base columns.
        /// </summary>
        public eICMS_ST_BC_Aliquota_Destino_Tipo ICMS_ST_BC_Aliquota_Destino_Tipo
        {
            get
            {
                return myICMS_ST_BC_Aliquota_Destino_Tipo;
            }
            set
            {
                myICMS_ST_BC_Aliquota_Destino_Tipo = value;
            }
        }
        
        /// <summary>
        /// After a load this holds 100 when the ignore-reduction flag was set, the stored base when
        /// it lies strictly between 0 and 100, and double.MinValue otherwise.
        /// </summary>
        public double ICMS_ST_BC_Aliquota_Destino
        {
            get
            {
                return myICMS_ST_BC_Aliquota_Destino;
            }
            set
            {
                myICMS_ST_BC_Aliquota_Destino = value;
            }
        }
        #endregion

        /// <summary>
        /// Mapped to the hifs_show_os bit in both directions; a new object starts as true.
        /// </summary>
        public bool Disponivel_Ordem_Servico
        {
            get
            {
                return myDisponivel_Ordem_Servico;
            }
            set
            {
                myDisponivel_Ordem_Servico = value;
            }
        }

        /// <summary>
        /// A toggle over myIVA's sentinel. Setting true resets IVA to 0 and setting false sets it
        /// to double.MinValue, so either assignment discards any IVA value set earlier. The getter
        /// reports true for any value of zero or more, for example IVA = 35.
        /// </summary>
        public bool Forcar_IVA
        {
            get
            {
                return myIVA >= 0;
            }
            set
            {
                if(value == true)
                {
                    myIVA = 0;
                }
                else
                {
                    myIVA = double.MinValue;
                }
            }
        }
        
        /// <summary>
        /// Raw IVA value. Assigning a negative number has the same effect as Forcar_IVA = false,
        /// because Salvar then writes NULL.
        /// </summary>
        public double IVA
        {
            get
            {
                return myIVA;
            }
            set
            {
                myIVA = value;
            }
        }

        /// <summary>
        /// Kept only as an enum in memory. Salvar spreads it over the ICMS ST bit columns, the
        /// DIFAL rate and the formula keys, and _Carregar_Campos rebuilds it from those columns.
        /// </summary>
        public eModalidade_ICMS_ST Modalidade_ICMS_ST
        {
            get
            {
                return myModalidade_ICMS_ST;
            }
            set
            {
                myModalidade_ICMS_ST = value;
            }
        }

        /// <summary>
        /// Private, so outside code cannot change the observation slot; Salvar writes whatever the
        /// default or _Carregar_Campos left in the field.
        /// </summary>
        private eLocal_Observacao Local_Observacao
        {
            get
            {
                return myLocal_Observacao;
            }
            set
            {
                myLocal_Observacao = value;
            }
        }

        /// <summary>
        /// Lookup keyed by myHifs_cstc_fkey, loaded the same way as the formula maps. The setter
        /// keeps the key in step and clears it to empty on null, so Salvar then writes NULL.
        /// </summary>
        public clsCST_COFINS CST_COFINS
        {
            get
            {
                if(myCST_COFINS == null
                    && myHifs_cstc_fkey != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
                        myCST_COFINS.ID = myHifs_cstc_fkey;

                        myCST_COFINS.Carregar();
                    }
                    else
                    {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
                        myCST_COFINS.ID = myHifs_cstc_fkey;

                        myCST_COFINS.Carregar();

                        myCST_COFINS.Conexao.Fechar();
                    }
                }

                return myCST_COFINS;
            }
            set
            {
                myCST_COFINS = value;
                // The "is null" pattern tests the reference directly, without any == operator
                // overload the type may declare.
                if(!(value is null)) myHifs_cstc_fkey = myCST_COFINS.ID;
                else myHifs_cstc_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Lookup keyed by myHifs_cstp_fkey, with the same load and key syncing as CST_COFINS.
        /// </summary>
        public clsCST_PIS CST_PIS
        {
            get
            {
                if(myCST_PIS == null
                    && myHifs_cstp_fkey != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao);
                        myCST_PIS.ID = myHifs_cstp_fkey;

                        myCST_PIS.Carregar();
                    }
                    else
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
                        myCST_PIS.ID = myHifs_cstp_fkey;

                        myCST_PIS.Carregar();

                        myCST_PIS.Conexao.Fechar();
                    }
                }

                return myCST_PIS;
            }
            set
            {
                myCST_PIS = value;
                if(!(value is null)) myHifs_cstp_fkey = myCST_PIS.ID;
                else myHifs_cstp_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Lookup keyed by myHifs_csti_fkey; Salvar sends its ID, or NULL when it resolves to null.
        /// </summary>
        public clsCST_IPI CST_IPI
        {
            get
            {
                if(myCST_IPI == null
                    && myHifs_csti_fkey != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao);
                        myCST_IPI.ID = myHifs_csti_fkey;

                        myCST_IPI.Carregar();
                    }
                    else
                    {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
                        myCST_IPI.ID = myHifs_csti_fkey;

                        myCST_IPI.Carregar();

                        myCST_IPI.Conexao.Fechar();
                    }
                }

                return myCST_IPI;
            }
            set
            {
                myCST_IPI = value;
                if(!(value is null)) myHifs_csti_fkey = myCST_IPI.ID;
                else myHifs_csti_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Lookup keyed by myHifs_cson_fkey; a null assignment empties the key, so nothing is
        /// loaded on the next read.
        /// </summary>
        public clsCSOSN CSOSN
        {
            get
            {
                if(myCSOSN == null
                    && myHifs_cson_fkey != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCSOSN = new clsCSOSN(mySessao, myConexao);
                        myCSOSN.ID = myHifs_cson_fkey;

                        myCSOSN.Carregar();
                    }
                    else
                    {
                        myCSOSN = new clsCSOSN(mySessao, myConexao.String_Conexao);
                        myCSOSN.ID = myHifs_cson_fkey;

                        myCSOSN.Carregar();

                        myCSOSN.Conexao.Fechar();
                    }
                }

                return myCSOSN;
            }
            set
            {
                myCSOSN = value;
                if(!(value is null)) myHifs_cson_fkey = myCSOSN.ID;
                else myHifs_cson_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Lookup keyed by myHifs_trib_situ_b, which _Carregar_Campos fills from hifs_trib_situ_b
        /// after trimming.
        /// </summary>
        public clsCST_ICMS CST_ICMS
        {
            get
            {
                if(myCST_ICMS == null
                    && myHifs_trib_situ_b != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
                        myCST_ICMS.ID = myHifs_trib_situ_b;

                        myCST_ICMS.Carregar();
                    }
                    else
                    {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
                        myCST_ICMS.ID = myHifs_trib_situ_b;

                        myCST_ICMS.Carregar();

                        myCST_ICMS.Conexao.Fechar();
                    }
                }

                return myCST_ICMS;
            }
            set
            {
                myCST_ICMS = value;
                if(!(value is null)) myHifs_trib_situ_b = myCST_ICMS.ID;
                else myHifs_trib_situ_b = string.Empty;
            }
        }

        /// <summary>
        /// Lookup keyed by myHifs_trib_situ_a. Salvar sends it as a Char parameter, or NULL when
        /// the lookup resolves to null.
        /// </summary>
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            get
            {
                if(myCST_ICMS_Origem == null
                    && myHifs_trib_situ_a != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
                        myCST_ICMS_Origem.ID = myHifs_trib_situ_a;

                        myCST_ICMS_Origem.Carregar();
                    }
                    else
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        myCST_ICMS_Origem.ID = myHifs_trib_situ_a;

                        myCST_ICMS_Origem.Carregar();

                        myCST_ICMS_Origem.Conexao.Fechar();
                    }
                }

                return myCST_ICMS_Origem;
            }
            set
            {
                myCST_ICMS_Origem = value;
                if(!(value is null)) myHifs_trib_situ_a = myCST_ICMS_Origem.ID;
                else myHifs_trib_situ_a = string.Empty;
            }
        }

        /// <summary>
        /// Same sentinel toggle as Forcar_IVA, applied to the COFINS rate. Setting true turns an
        /// unset rate into 0 but also resets an existing rate to 0, so COFINS_Aliquota should be
        /// assigned after it.
        /// </summary>
        public bool Forcar_COFINS_Aliquota
        {
            get
            {
                if(myCOFINS_Aliquota < 0D) return false;
                else return true;
            }
            set
            {
                if(value == false) myCOFINS_Aliquota = double.MinValue;
                else myCOFINS_Aliquota = 0D;
            }
        }

        public double COFINS_Aliquota
        {
            get
            {
                return myCOFINS_Aliquota;
            }
            set
            {
                myCOFINS_Aliquota = value;
            }
        }

        /// <summary>
        /// Toggle for the PIS rate. A stored 0 counts as forced, so a forced rate of zero is saved
        /// as 0 rather than NULL.
        /// </summary>
        public bool Forcar_PIS_Aliquota
        {
            get
            {
                if(myPIS_Aliquota < 0D) return false;
                else return true;
            }
            set
            {
                if(value == false) myPIS_Aliquota = double.MinValue;
                else myPIS_Aliquota = 0D;
            }
        }

        public double PIS_Aliquota
        {
            get
            {
                return myPIS_Aliquota;
            }
            set
            {
                myPIS_Aliquota = value;
            }
        }

        /// <summary>
        /// Toggle for the IPI rate, with the same rule: negative means not forced, and Salvar
        /// writes NULL to hifs_aliquota_ipi.
        /// </summary>
        public bool Forcar_IPI_Aliquota
        {
            get
            {
                if(myIPI_Aliquota < 0D) return false;
                else return true;
            }
            set
            {
                if(value == false) myIPI_Aliquota = double.MinValue;
                else myIPI_Aliquota = 0D;
            }
        }

        public double IPI_Aliquota
        {
            get
            {
                return myIPI_Aliquota;
            }
            set
            {
                myIPI_Aliquota = value;
            }
        }

        /// <summary>
        /// Toggle for the own ICMS rate. Example: with ICMS_Aliquota = 18 the getter returns true;
        /// after setting it to false the rate becomes double.MinValue and the getter returns false.
        /// </summary>
        public bool Forcar_ICMS_Aliquota
        {
            get
            {
                if(myICMS_Aliquota < 0D) return false;
                else return true;
            }
            set
            {
                if(value == false) myICMS_Aliquota = double.MinValue;
                else myICMS_Aliquota = 0D;
            }
        }

        public double ICMS_Aliquota
        {
            get
            {
                return myICMS_Aliquota;
            }
            set
            {
                myICMS_Aliquota = value;
            }
        }

        /// <summary>
        /// Toggle for the ICMS base rate saved in hifs_base_icms, following the same sentinel rule
        /// as the other rates.
        /// </summary>
        public bool Forcar_ICMS_BC_Aliquota
        {
            get
            {
                if(myICMS_BC_Aliquota < 0D) return false;
                else return true;
            }
            set
            {
                if(value == false) myICMS_BC_Aliquota = double.MinValue;
                else myICMS_BC_Aliquota = 0D;
            }
        }

        public double ICMS_BC_Aliquota
        {
            get
            {
                return myICMS_BC_Aliquota;
            }
            set
            {
                myICMS_BC_Aliquota = value;
            }
        }

        /// <summary>
        /// Nature-of-operation text for the interstate CFOP, saved as hifs_cfop_outs_desc and
        /// trimmed on load.
        /// </summary>
        public string Natureza_Operacao_Fora_UF
        {
            get
            {
                return myNatureza_Operacao_Fora_UF;
            }
            set
            {
                myNatureza_Operacao_Fora_UF = value;
            }
        }

        /// <summary>
        /// Interstate CFOP lookup keyed by hifs_cfop_outs. Unlike the CST lookups, a missing CFOP
        /// is saved as an empty string rather than NULL.
        /// </summary>
        public clsCFOP CFOP_Fora_UF
        {
            get
            {
                if(myCFOP_Fora_UF == null
                    && hifs_cfop_outs != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCFOP_Fora_UF = new clsCFOP(mySessao, myConexao);
                        myCFOP_Fora_UF.ID = hifs_cfop_outs;

                        myCFOP_Fora_UF.Carregar();
                    }
                    else
                    {
                        myCFOP_Fora_UF = new clsCFOP(mySessao, myConexao.String_Conexao);
                        myCFOP_Fora_UF.ID = hifs_cfop_outs;

                        myCFOP_Fora_UF.Carregar();

                        myCFOP_Fora_UF.Conexao.Fechar();
                    }
                }

                return myCFOP_Fora_UF;
            }
            set
            {
                myCFOP_Fora_UF = value;
                if(!(value is null)) hifs_cfop_outs = myCFOP_Fora_UF.ID;
                else hifs_cfop_outs = string.Empty;
            }
        }

        public string Natureza_Operacao_Dentro_UF
        {
            get
            {
                return myNatureza_Operacao_Dentro_UF;
            }
            set
            {
                myNatureza_Operacao_Dentro_UF = value;
            }
        }

        /// <summary>
        /// In-state CFOP lookup keyed by myHifs_cfop_alternativo, which _Carregar_Campos trims when
        /// loading it.
        /// </summary>
        public clsCFOP CFOP_Dentro_UF
        {
            get
            {
                if(myCFOP_Dentro_UF == null
                    && myHifs_cfop_alternativo != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCFOP_Dentro_UF = new clsCFOP(mySessao, myConexao);
                        myCFOP_Dentro_UF.ID = myHifs_cfop_alternativo;

                        myCFOP_Dentro_UF.Carregar();
                    }
                    else
                    {
                        myCFOP_Dentro_UF = new clsCFOP(mySessao, myConexao.String_Conexao);
                        myCFOP_Dentro_UF.ID = myHifs_cfop_alternativo;

                        myCFOP_Dentro_UF.Carregar();

                        myCFOP_Dentro_UF.Conexao.Fechar();
                    }
                }

                return myCFOP_Dentro_UF;
            }
            set
            {
                myCFOP_Dentro_UF = value;
                if(!(value is null)) myHifs_cfop_alternativo = myCFOP_Dentro_UF.ID;
                else myHifs_cfop_alternativo = string.Empty;
            }
        }

        public string Historico
        {
            get
            {
                return myHistorico;
            }
            set
            {
                myHistorico = value;
            }
        }

        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }
        public string Codigo
        {
            get
            {
                return myCodigo;
            }
            set
            {
                myCodigo = value;
            }
        }

        /// <summary>
        /// Setting ID before Carregar selects the row to read. A blank ID makes the next Salvar
        /// insert a new row.
        /// </summary>
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// Saved only when Modalidade_ICMS_ST is
        /// ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica; every other mode writes 0.
        /// On load, a stored value above 0 selects that mode when none of the bit flags is set.
        /// </summary>
        public double DIFAL_Aliquota_Especifica
        {
            get => myDIFAL_Aliquota_Especifica;
            set => myDIFAL_Aliquota_Especifica = value;
        }

        #endregion

        #region Enums
        public enum eICMS_ST_BC_Aliquota_Destino_Tipo
        {
            Utilizar_Mesma_Aliquota_ICMS_Proprio,
            Utilizar_Aliquota_Especifica
        }

        /// <summary>
        /// The values 1 and 2 match the numbers written to hifs_add_memo_to, although Salvar maps
        /// them with explicit comparisons rather than a cast.
        /// </summary>
        private enum eLocal_Observacao
        {
            Observacao_1 = 1,
            Observacao_2 = 2
        }

        /// <summary>
        /// Members are compared by name in Salvar and assigned by name in _Carregar_Campos, never
        /// cast to int, so their order does not change what is stored.
        /// </summary>
        public enum eModalidade_ICMS_ST
        {
            ICMS_ST_Nao_Aplicar,
            ICMS_ST_Aplicar_IVA_Fixo,
            ICMS_ST_Aplicar_IVA_Ajustado,
            ICMS_ST_Aplicar_Diferencial_Aliquota,
            ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_1,
            ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_2,
            ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_3,
            ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_4,
            ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica,
            ICMS_ST_Aplicar_DIFAL_Formula,
            ICMS_ST_Aplicar_ST_IVA_Formula,
        }
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto CPDLIB.clsSessao, com os dados da Sessão ativa.</param>
        public clsExcecao_Fiscal(clsSessao objSessao)
            : base(objSessao)
        { }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto CPDLIB.clsSessao, com os dados da Sessão ativa.</param>
        /// <param name="sString_Conexao">Conexão que será utilizada durante as transações.</param>
        public clsExcecao_Fiscal(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto CPDLIB.clsSessao, com os dados da Sessão ativa.</param>
        /// <param name="objConexao">Objeto EVRANO.ConexaoSqlClient</param>
        public clsExcecao_Fiscal(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }
        #endregion

        #region Métodos

        #region Operações de Banco de Dados

        /// <summary>
        /// Cadastra ou atualiza uma exceção fiscal.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objDB;

            // A blank ID means the record is new. The insert procedure gets a return parameter for
            // the generated key and the code, while the update procedure is addressed by @hifs_id.
            // The code is sent only on insert, so changing Codigo on a saved record does not reach
            // the update call.
            if(string.IsNullOrWhiteSpace(myID))
            {
                objDB = new Stored_Procedure("sp_clsExcecao_Fiscal_Salvar_Inserir");
                // After execution, this return parameter is read through Retorno_Valor to fill
                // myID.
                objDB.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objDB.Adicionar_Parametro("@hifs_code", SqlDbType.VarChar, myCodigo);
            }
            else
            {
                objDB = new Stored_Procedure("sp_clsExcecao_Fiscal_Salvar_Atualizar");
                objDB.Adicionar_Parametro("@hifs_id", SqlDbType.Int, myID);
            }

            objDB.Adicionar_Parametro("@hifs_desc", SqlDbType.VarChar, myHistorico);

            // Reading the CFOP_Dentro_UF property rather than the field may load the CFOP from the
            // database just to test it. After that the field holds the loaded object, and its ID
            // is what gets sent. A missing CFOP is sent as an empty string.
            if(CFOP_Dentro_UF == null) objDB.Adicionar_Parametro("@hifs_cfop_alternativo", SqlDbType.Char, string.Empty);
            else objDB.Adicionar_Parametro("@hifs_cfop_alternativo", SqlDbType.Char, myCFOP_Dentro_UF.ID);
            objDB.Adicionar_Parametro("@hifs_cfop_desc", SqlDbType.VarChar, Natureza_Operacao_Dentro_UF);

            // The interstate CFOP follows the same rule: the property read may trigger a load, and
            // an empty string stands for "none".
            if(CFOP_Fora_UF == null) objDB.Adicionar_Parametro("@hifs_cfop_outs", SqlDbType.VarChar, string.Empty);
            else objDB.Adicionar_Parametro("@hifs_cfop_outs", SqlDbType.VarChar, myCFOP_Fora_UF.ID);
            objDB.Adicionar_Parametro("@hifs_cfop_outs_desc", SqlDbType.VarChar, Natureza_Operacao_Fora_UF);

            objDB.Adicionar_Parametro("@hifs_nome", SqlDbType.VarChar, Nome);

            // Each rate is sent as a decimal when it is zero or more, and as NULL while it still
            // holds the double.MinValue marker. For example, an ICMS base of 61.11 is sent as
            // 61.11, and an unset base as NULL.
            if(myICMS_BC_Aliquota >= 0D) objDB.Adicionar_Parametro("@hifs_base_icms", SqlDbType.Decimal, myICMS_BC_Aliquota);
            else objDB.Adicionar_Parametro("@hifs_base_icms", SqlDbType.Decimal, DBNull.Value);

            if(myICMS_Aliquota >= 0D) objDB.Adicionar_Parametro("@hifs_icms", SqlDbType.Decimal, myICMS_Aliquota);
            else objDB.Adicionar_Parametro("@hifs_icms", SqlDbType.Decimal, DBNull.Value);

            if(myPIS_Aliquota >= 0D) objDB.Adicionar_Parametro("@hifs_aliquota_pis", SqlDbType.Decimal, myPIS_Aliquota);
            else objDB.Adicionar_Parametro("@hifs_aliquota_pis", SqlDbType.Decimal, DBNull.Value);

            if(myCOFINS_Aliquota >= 0D) objDB.Adicionar_Parametro("@hifs_aliquota_cofins", SqlDbType.Decimal, myCOFINS_Aliquota);
            else objDB.Adicionar_Parametro("@hifs_aliquota_cofins", SqlDbType.Decimal, DBNull.Value);

            if(myIPI_Aliquota >= 0) objDB.Adicionar_Parametro("@hifs_aliquota_ipi", SqlDbType.Decimal, myIPI_Aliquota);
            else objDB.Adicionar_Parametro("@hifs_aliquota_ipi", SqlDbType.Decimal, DBNull.Value);

            if(myIVA >= 0D) objDB.Adicionar_Parametro("@hifs_iva", SqlDbType.Decimal, myIVA);
            else objDB.Adicionar_Parametro("@hifs_iva", SqlDbType.Decimal, DBNull.Value);

            // As with the CFOPs, this property read may trigger a load. Unlike the CFOPs, a
            // missing lookup here and in the CST and CSOSN keys below is sent as NULL.
            if(CST_ICMS_Origem != null) objDB.Adicionar_Parametro("@hifs_trib_situ_a", SqlDbType.Char, myCST_ICMS_Origem.ID);
            else objDB.Adicionar_Parametro("@hifs_trib_situ_a", SqlDbType.Char, DBNull.Value);

            if(CST_ICMS != null) objDB.Adicionar_Parametro("@hifs_trib_situ_b", SqlDbType.Char, myCST_ICMS.ID);
            else objDB.Adicionar_Parametro("@hifs_trib_situ_b", SqlDbType.Char, DBNull.Value);

            if(CST_PIS != null) objDB.Adicionar_Parametro("@hifs_cstp_fkey", SqlDbType.VarChar, myCST_PIS.ID);
            else objDB.Adicionar_Parametro("@hifs_cstp_fkey", SqlDbType.VarChar, DBNull.Value);

            if(CST_COFINS != null) objDB.Adicionar_Parametro("@hifs_cstc_fkey", SqlDbType.VarChar, myCST_COFINS.ID);
            else objDB.Adicionar_Parametro("@hifs_cstc_fkey", SqlDbType.VarChar, DBNull.Value);

            if(CST_IPI != null) objDB.Adicionar_Parametro("@hifs_csti_fkey", SqlDbType.VarChar, myCST_IPI.ID);
            else objDB.Adicionar_Parametro("@hifs_csti_fkey", SqlDbType.VarChar, DBNull.Value);

            if(CSOSN != null) objDB.Adicionar_Parametro("@hifs_cson_fkey", SqlDbType.VarChar, myCSOSN.ID);
            else objDB.Adicionar_Parametro("@hifs_cson_fkey", SqlDbType.VarChar, DBNull.Value);

            // Observacao_2 is written as 2; Observacao_1, and any other value, is written as 1.
            if(myLocal_Observacao == eLocal_Observacao.Observacao_1) objDB.Adicionar_Parametro("@hifs_add_memo_to", SqlDbType.TinyInt, 1);
            else if(myLocal_Observacao == eLocal_Observacao.Observacao_2) objDB.Adicionar_Parametro("@hifs_add_memo_to", SqlDbType.TinyInt, 2);
            else objDB.Adicionar_Parametro("@hifs_add_memo_to", SqlDbType.TinyInt, 1);

            objDB.Adicionar_Parametro("@hifs_show_os", SqlDbType.Bit, myDisponivel_Ordem_Servico);

            // The ICMS ST mode is stored as a group of bit columns plus the DIFAL rate and the two
            // formula keys. With ICMS_ST_Nao_Aplicar every flag is false, both decimals are 0 and
            // both formula keys are NULL, and the destination base settings are not consulted.
            if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Nao_Aplicar)
            {
                objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                objDB.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 0);
                objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            else
            {
                // Fixed IVA sets both ignorar_iva_ajustado and padrao, while adjusted IVA sets
                // only padrao. _Carregar_Campos tests ignorar_iva_ajustado first, and that order
                // is how the two modes are told apart on load.
                if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Fixo)
                {
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, true);
                    objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, true);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Ajustado)
                {
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, true);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota)
                {
                    // From here on, each differential mode raises exactly one diferencial bit, and
                    // the DIFAL rate and formula keys stay at 0 or NULL.
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, true);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_1)
                {
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, true);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_2)
                {
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, true);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_3)
                {
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, true);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_4)
                {
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, true);
                    objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica)
                {
                    // This mode sets no bit at all. _Carregar_Campos recognises it only through a
                    // DIFAL rate above 0, so the rate sent here must be positive for the mode to
                    // load back as chosen.
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, myDIFAL_Aliquota_Especifica);
                    objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_DIFAL_Formula)
                {
                    // DIFAL formula mode: no bit is set, and only @hifs_mpfor_id carries a value.
                    // Guid.Parse throws FormatException for a key that is not a GUID, and that
                    // happens before the procedure runs.
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    if(string.IsNullOrWhiteSpace(myHifs_mpfor_id)) objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    else objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(myHifs_mpfor_id));
                    objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if(myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula)
                {
                    // ST IVA formula mode mirrors the DIFAL one: only @hifs_st_mpfor_id carries a
                    // value, and the DIFAL key is sent as NULL.
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objDB.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    if(string.IsNullOrWhiteSpace(myHifs_st_mpfor_id)) objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    else objDB.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(myHifs_st_mpfor_id));
                }

                // Runs only for modes other than ICMS_ST_Nao_Aplicar. When the ST base follows the
                // own ICMS base, the flag is false and the base is 0.
                if(myICMS_ST_BC_Aliquota_Destino_Tipo == eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Mesma_Aliquota_ICMS_Proprio)
                {
                    objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                    objDB.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 0);
                }
                else if(myICMS_ST_BC_Aliquota_Destino_Tipo == eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica)
                {
                    // A specific percentage is sorted into ranges. 0 sends false and 0; exactly
                    // 100 sends true and 100; a value strictly between sends false with that
                    // value; anything else, whether negative (including the double.MinValue
                    // default) or above 100, sends true and 100. Example: 40 sends false and 40,
                    // while 150 sends true and 100.
                    if(myICMS_ST_BC_Aliquota_Destino == 0D)
                    {
                        objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                        objDB.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 0);
                    }
                    else if(myICMS_ST_BC_Aliquota_Destino == 100D)
                    {
                        objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, true);
                        objDB.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 100);
                    }
                    else if((myICMS_ST_BC_Aliquota_Destino > 0D) && (myICMS_ST_BC_Aliquota_Destino < 100D))
                    {
                        objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                        objDB.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, myICMS_ST_BC_Aliquota_Destino);
                    }
                    else
                    {
                        objDB.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, true);
                        objDB.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 100);
                    }
                }
            }

            // These three formula keys are sent whatever the ICMS ST mode. A non-blank key makes
            // the property getter load the formula, which may query the database, and its ID is
            // then parsed to a Guid; a blank key sends NULL.
            if(!string.IsNullOrWhiteSpace(myHifs_ipi_mpfor_id)) objDB.Adicionar_Parametro("@hifs_ipi_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(Mapa_Fiscal_Formula_IPI.ID));
            else objDB.Adicionar_Parametro("@hifs_ipi_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);

            if(!string.IsNullOrWhiteSpace(myHifs_pis_mpfor_id)) objDB.Adicionar_Parametro("@hifs_pis_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(Mapa_Fiscal_Formula_PIS.ID));
            else objDB.Adicionar_Parametro("@hifs_pis_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);

            if(!string.IsNullOrWhiteSpace(myHifs_cofins_mpfor_id)) objDB.Adicionar_Parametro("@hifs_cofins_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(Mapa_Fiscal_Formula_COFINS.ID));
            else objDB.Adicionar_Parametro("@hifs_cofins_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);

            // Any database error is passed through Erros.Traduzir_Erro and rethrown, so a failed
            // call leaves myID unchanged and a retry still inserts.
            try
            {
                myConexao.Executar_Stored_Procedure(objDB);
            }
            catch(Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only an insert reads back the key. For example, a new row given key 57 leaves ID =
            // "57" and marks the object as loaded, so a second Salvar goes to the update
            // procedure.
            if(string.IsNullOrWhiteSpace(myID))
            {
                myID = objDB.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }

        /// <summary>
        /// Carrega os dados de uma exceção fiscal.
        /// </summary>
        /// <returns>Retorna false caso não encontre nenhum registro.</returns>
        public bool Carregar()
        {
            // ID is required. Without it, a missing-field exception for "ID" is translated and
            // thrown before any query runs.
            if(string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objDB = new Stored_Procedure("sp_EVRANO_clsExcecao_Fiscal_Carregar_ID");
            objDB.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                // Errors from the load are translated through Erros.Traduzir_Erro before they
                // leave this method, just as in Salvar.
                myConexao.Carregar_Stored_Procedure(objDB);
            }
            catch(Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Fields change only when the first table has at least one row. Otherwise the object
            // keeps its current values and the method returns false.
            if(objDB.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objDB.Retorno_DataSet);
            }

            bool bRetorno = objDB.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The result set is disposed once its values have been copied, since the object keeps
            // only the parsed fields.
            objDB.Retorno_DataSet.Dispose();
            objDB = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields. Every lookup cache is set to
        /// null next to its key, so the getters load from the new keys instead of returning objects
        /// left from a previous record.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // myCarregado is set and myID is overwritten with the hifs_id the database returned.
            myID = dsQry.Tables[0].Rows[0]["hifs_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["hifs_code"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["hifs_nome"].ToString().Trim();
            myHistorico = dsQry.Tables[0].Rows[0]["hifs_desc"].ToString().Trim();

            // CFOP dentro da UF.
            myHifs_cfop_alternativo = dsQry.Tables[0].Rows[0]["hifs_cfop_alternativo"].ToString().Trim();
            myCFOP_Dentro_UF = null;
            myNatureza_Operacao_Dentro_UF = dsQry.Tables[0].Rows[0]["hifs_cfop_desc"].ToString().Trim();

            // CFOP fora da UF.
            hifs_cfop_outs = dsQry.Tables[0].Rows[0]["hifs_cfop_outs"].ToString();
            myCFOP_Fora_UF = null;
            myNatureza_Operacao_Fora_UF = dsQry.Tables[0].Rows[0]["hifs_cfop_outs_desc"].ToString().Trim();

            // Aliquotas.
            if(dsQry.Tables[0].Rows[0]["hifs_base_icms"].ToString() == string.Empty) myICMS_BC_Aliquota = double.MinValue;
            else myICMS_BC_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_base_icms"]);

            // A NULL column becomes an empty string through ToString, which restores the
            // double.MinValue "not forced" marker; any other value is converted to double. This
            // mirrors the NULLs Salvar writes for unset rates.
            if(dsQry.Tables[0].Rows[0]["hifs_icms"].ToString() == string.Empty) myICMS_Aliquota = double.MinValue;
            else myICMS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_icms"]);

            if(dsQry.Tables[0].Rows[0]["hifs_aliquota_pis"].ToString() == string.Empty) myPIS_Aliquota = double.MinValue;
            else myPIS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_aliquota_pis"]);

            if(dsQry.Tables[0].Rows[0]["hifs_aliquota_cofins"].ToString() == string.Empty) myCOFINS_Aliquota = double.MinValue;
            else myCOFINS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_aliquota_cofins"]);

            if(dsQry.Tables[0].Rows[0]["hifs_aliquota_ipi"].ToString() == string.Empty) myIPI_Aliquota = double.MinValue;
            else myIPI_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_aliquota_ipi"]);

            // CST and CSOSN keys are trimmed, so padding from Char columns does not reach the
            // lookups, and a NULL column gives an empty key that loads nothing.
            myHifs_trib_situ_a = dsQry.Tables[0].Rows[0]["hifs_trib_situ_a"].ToString().Trim();
            myCST_ICMS_Origem = null;

            myHifs_trib_situ_b = dsQry.Tables[0].Rows[0]["hifs_trib_situ_b"].ToString().Trim();
            myCST_ICMS = null;

            myHifs_cson_fkey = dsQry.Tables[0].Rows[0]["hifs_cson_fkey"].ToString().Trim();
            myCSOSN = null;

            myHifs_cstp_fkey = dsQry.Tables[0].Rows[0]["hifs_cstp_fkey"].ToString().Trim();
            myCST_PIS = null;

            myHifs_cstc_fkey = dsQry.Tables[0].Rows[0]["hifs_cstc_fkey"].ToString().Trim();
            myCST_COFINS = null;

            myHifs_csti_fkey = dsQry.Tables[0].Rows[0]["hifs_csti_fkey"].ToString().Trim();
            myCST_IPI = null;

            // Values other than "1" or "2", including NULL, fall back to Observacao_1.
            if(dsQry.Tables[0].Rows[0]["hifs_add_memo_to"].ToString() == "1") myLocal_Observacao = eLocal_Observacao.Observacao_1;
            else if(dsQry.Tables[0].Rows[0]["hifs_add_memo_to"].ToString() == "2") myLocal_Observacao = eLocal_Observacao.Observacao_2;
            else myLocal_Observacao = eLocal_Observacao.Observacao_1;
            
            // The DIFAL and ST IVA caches are dropped here; their keys are set only in the
            // matching mode branches below.
            myMapa_Fiscal_Formula_DIFAL = null;
            myMapa_Fiscal_Formula_ST_IVA = null;

            // Modes are decoded in a fixed priority: the first true flag wins, then a DIFAL rate
            // above 0, then a DIFAL formula key, then an ST IVA formula key, and otherwise
            // ICMS_ST_Nao_Aplicar. Example: with all flags false, a DIFAL rate of 0 and
            // hifs_mpfor_id set, the result is ICMS_ST_Aplicar_DIFAL_Formula.
            if(Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_ignorar_iva_ajustado"])) myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Fixo;
            else if(Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_padrao"])) myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Ajustado;
            else if(Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial"])) myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota;
            else if(Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada"])) myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_1;
            else if(Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada_2"])) myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_2;
            else if(Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada_3"])) myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_3;
            else if(Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada_4"])) myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_4;
            else if(Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_difal_aliq_especifica"]) > 0)
            {
                // The DIFAL rate is read a second time to keep the specific percentage, for
                // example 4 when the column holds 4.
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica;
                myDIFAL_Aliquota_Especifica = Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_difal_aliq_especifica"]);
            }
            else if(!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["hifs_mpfor_id"].ToString()))
            {
                // Loading a DIFAL formula key clears the ST IVA key, and the ST IVA branch does
                // the reverse, so each of these branches leaves only its own key set.
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_DIFAL_Formula;
                myHifs_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_mpfor_id"].ToString();
                myHifs_st_mpfor_id = string.Empty;
            }
            else if(!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["hifs_st_mpfor_id"].ToString()))
            {
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula;
                myHifs_mpfor_id = string.Empty;
                myHifs_st_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_st_mpfor_id"].ToString();
            }
            else
            {
                // With no mode detected, the specific DIFAL rate is reset to 0.
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Nao_Aplicar;
                myDIFAL_Aliquota_Especifica = 0;
            }

            // As with the rates, a NULL IVA column restores the double.MinValue marker, so
            // Forcar_IVA then reads false.
            if(dsQry.Tables[0].Rows[0]["hifs_iva"].ToString() == string.Empty) myIVA = double.MinValue;
            else myIVA = Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_iva"]);

            // The ignore-reduction flag takes priority and maps back to a specific base of 100,
            // matching what Salvar writes for 100 or out-of-range inputs. Otherwise a stored base
            // strictly between 0 and 100 (for example 40) is kept as a specific percentage, and 0
            // or any other value goes back to the own ICMS base with the double.MinValue marker.
            if(Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_ignorar_reducao_icms"]) == true)
            {
                myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica;
                myICMS_ST_BC_Aliquota_Destino = 100D;
            }
            else
            {
                if(Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_icms_st_base_icms"]) > 0D &&
                    Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_icms_st_base_icms"]) < 100D)
                {
                    myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica;
                    myICMS_ST_BC_Aliquota_Destino = Convert.ToDouble(dsQry.Tables[0].Rows[0]["hifs_icms_st_base_icms"]);
                }
                else
                {
                    myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Mesma_Aliquota_ICMS_Proprio;
                    myICMS_ST_BC_Aliquota_Destino = double.MinValue;
                }
            }

            // The IPI, PIS and COFINS formula keys are taken as raw strings, and their caches are
            // dropped. A NULL column becomes an empty key, so the getters load nothing and Salvar
            // writes NULL again.
            myHifs_ipi_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_ipi_mpfor_id"].ToString();
            myMapa_Fiscal_Formula_IPI = null;

            myHifs_pis_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_pis_mpfor_id"].ToString();
            myMapa_Fiscal_Formula_PIS = null;

            myHifs_cofins_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_cofins_mpfor_id"].ToString();
            myMapa_Fiscal_Formula_COFINS = null;

            // The service-order bit is copied as is into Disponivel_Ordem_Servico.
            myDisponivel_Ordem_Servico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_show_os"]);
        }
        #endregion


        #endregion
    }
}
