/*
 * Maps one tax-exception rule row to an object and back through stored procedures. Each related
 * lookup record is held as a raw key string plus a cached object. Each getter loads its object on
 * first read, and each setter keeps the key and the object in step. Salvar chooses insert or
 * update from whether ID is blank, turns negative rates into NULL, and encodes the ST mode as a
 * set of flag columns, a DIFAL rate and formula ids. Carregar needs ID set and fetches the row by
 * that key. It hands the row to _Carregar_Campos, which decodes the same columns in a matching
 * order and drops every cached object so later reads reload from the new keys.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// A tax-exception rule. Each related record is held both as a raw key string and as a cached
    /// object that is loaded on first access. Forced rates use -1 to mean "not forced".
    /// </summary>
    public class clsExcecao_Fiscal : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// A blank value means the record has not been inserted yet. In that case Salvar calls the
        /// insert procedure and fills this field from its return value. Carregar refuses to run
        /// while it is blank and raises an error instead.
        /// </summary>
        private string myID = String.Empty;
        public string ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }

        /// <summary>
        /// Only the insert branch of Salvar sends this value, so an update never changes the stored
        /// code. Carregar overwrites it from hifs_code without trimming.
        /// </summary>
        private string myCodigo = String.Empty;
        public string Codigo
        {
            get { return this.myCodigo; }
            set { this.myCodigo = value; }
        }

        private string myNome = String.Empty;
        public string Nome
        {
            get { return this.myNome; }
            set { this.myNome = value; }
        }

        private string myHistorico = String.Empty;
        public string Historico
        {
            get { return this.myHistorico; }
            set { this.myHistorico = value; }
        }

        private string myHifs_cfop_alternativo = String.Empty;
        /// <summary>
        /// Null while nothing has been loaded yet or when there is no key. It only makes sense
        /// together with the key above, and the setter and _Carregar_Campos always change both at
        /// once.
        /// </summary>
        private clsCFOP myCFOP_Dentro_UF = null;
        public clsCFOP CFOP_Dentro_UF
        {
            get
            {
                // Lazy load on the first read, and only when a key is set. If the shared
                // connection is open it is reused. Otherwise a separate connection is opened from
                // the same connection string and closed straight after loading, so this connection
                // stays closed.
                if (this.myCFOP_Dentro_UF == null && this.myHifs_cfop_alternativo != String.Empty)
                {
                    // The state of this object's own connection is checked at the moment of the
                    // first read. The same rule can therefore load different related records
                    // through different connections, depending on when each property is first
                    // touched.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCFOP_Dentro_UF = new clsCFOP(mySessao, myConexao);
                        this.myCFOP_Dentro_UF.ID = this.myHifs_cfop_alternativo;
                        this.myCFOP_Dentro_UF.Carregar();
                    }
                    else
                    {
                        this.myCFOP_Dentro_UF = new clsCFOP(mySessao, myConexao.String_Conexao);
                        this.myCFOP_Dentro_UF.ID = this.myHifs_cfop_alternativo;
                        this.myCFOP_Dentro_UF.Carregar();
                        this.myCFOP_Dentro_UF.Conexao.Fechar();
                    }
                }
                // Later reads return the cached object without another query. The key is not
                // consulted again until the setter or _Carregar_Campos replaces the cache.
                return this.myCFOP_Dentro_UF;
            }
            // Assigning the object also replaces the raw key. Null clears the key to empty, so the
            // getter does not reload the old record.
            set
            {
                this.myCFOP_Dentro_UF = value;
                if (value != null)
                    this.myHifs_cfop_alternativo = this.myCFOP_Dentro_UF.ID;
                else
                    this.myHifs_cfop_alternativo = string.Empty;
            }
        }

        private string myNatureza_Operacao_Dentro_UF = String.Empty;
        public string Natureza_Operacao_Dentro_UF
        {
            get { return this.myNatureza_Operacao_Dentro_UF; }
            set { this.myNatureza_Operacao_Dentro_UF = value; }
        }

        private string hifs_cfop_outs = String.Empty;
        private clsCFOP myCFOP_Fora_UF = null;
        public clsCFOP CFOP_Fora_UF
        {
            get
            {
                // The key is read only while nothing is cached. A CFOP assigned through the setter
                // is returned as it is, and Salvar writes that object's current ID rather than the
                // copy held in hifs_cfop_outs.
                if (this.myCFOP_Fora_UF == null && this.hifs_cfop_outs != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCFOP_Fora_UF = new clsCFOP(mySessao, myConexao);
                        this.myCFOP_Fora_UF.ID = this.hifs_cfop_outs;
                        this.myCFOP_Fora_UF.Carregar();
                    }
                    else
                    {
                        this.myCFOP_Fora_UF = new clsCFOP(mySessao, myConexao.String_Conexao);
                        this.myCFOP_Fora_UF.ID = this.hifs_cfop_outs;
                        this.myCFOP_Fora_UF.Carregar();
                        this.myCFOP_Fora_UF.Conexao.Fechar();
                    }
                }
                return this.myCFOP_Fora_UF;
            }
            set
            {
                // Same pairing rule as CFOP_Dentro_UF: a non-null value copies its ID into the
                // key, and null empties the key.
                this.myCFOP_Fora_UF = value;
                if (value != null)
                    this.hifs_cfop_outs = this.myCFOP_Fora_UF.ID;
                else
                    this.hifs_cfop_outs = string.Empty;
            }
        }

        private string myNatureza_Operacao_Fora_UF = String.Empty;
        public string Natureza_Operacao_Fora_UF
        {
            get { return this.myNatureza_Operacao_Fora_UF; }
            set { this.myNatureza_Operacao_Fora_UF = value; }
        }

        /// <summary>
        /// -1 means "not forced". Any value of 0 or more is a forced rate and is saved as a value
        /// instead of NULL.
        /// </summary>
        private decimal myICMS_BC_Aliquota = -1;
        public decimal ICMS_BC_Aliquota
        {
            get { return this.myICMS_BC_Aliquota; }
            set { this.myICMS_BC_Aliquota = value; }
        }

        /// <summary>
        /// Reflects whether the rate is 0 or more. Setting true resets the rate to 0 and setting
        /// false resets it to -1, so the previous rate is discarded in both cases.
        /// </summary>
        public bool Forcar_ICMS_BC_Aliquota
        {
            // For example, a rate of 0 reads as forced, while a rate of -1 reads as not forced.
            get { return this.myICMS_BC_Aliquota >= 0; }
            set
            {
                // Set the flag before the rate. Setting it to true after assigning 18 would
                // overwrite the 18 with 0.
                if (value == true)
                    this.myICMS_BC_Aliquota = 0;
                else
                    this.myICMS_BC_Aliquota = -1;
            }
        }

        private decimal myICMS_Aliquota = -1;
        public decimal ICMS_Aliquota
        {
            get { return this.myICMS_Aliquota; }
            set { this.myICMS_Aliquota = value; }
        }

        /// <summary>
        /// True for any rate of 0 or more. Setting it replaces the rate with 0 or -1, so assign
        /// ICMS_Aliquota after setting this flag.
        /// </summary>
        public bool Forcar_ICMS_Aliquota
        {
            get { return this.myICMS_Aliquota >= 0; }
            set
            {
                if (value == true)
                    this.myICMS_Aliquota = 0;
                else
                    this.myICMS_Aliquota = -1;
            }
        }

        private decimal myIPI_Aliquota = -1;
        public decimal IPI_Aliquota
        {
            get { return this.myIPI_Aliquota; }
            set { this.myIPI_Aliquota = value; }
        }

        /// <summary>
        /// Works like the other Forcar flags: true yields 0, false yields -1, and the getter tests
        /// for a rate of 0 or more.
        /// </summary>
        public bool Forcar_IPI_Aliquota
        {
            get { return this.myIPI_Aliquota >= 0; }
            set
            {
                if (value == true)
                    this.myIPI_Aliquota = 0;
                else
                    this.myIPI_Aliquota = -1;
            }
        }

        private decimal myPIS_Aliquota = -1;
        public decimal PIS_Aliquota
        {
            get { return this.myPIS_Aliquota; }
            set { this.myPIS_Aliquota = value; }
        }

        /// <summary>
        /// Changing this flag overwrites PIS_Aliquota, so set the rate after setting the flag.
        /// </summary>
        public bool Forcar_PIS_Aliquota
        {
            get { return this.myPIS_Aliquota >= 0; }
            set
            {
                if (value == true)
                    this.myPIS_Aliquota = 0;
                else
                    this.myPIS_Aliquota = -1;
            }
        }

        private decimal myCOFINS_Aliquota = -1;
        public decimal COFINS_Aliquota
        {
            get { return this.myCOFINS_Aliquota; }
            set { this.myCOFINS_Aliquota = value; }
        }

        /// <summary>
        /// For example, a COFINS_Aliquota of 7.6 reads as true. Setting the flag to false makes the
        /// rate -1, which Salvar then sends as NULL.
        /// </summary>
        public bool Forcar_COFINS_Aliquota
        {
            get { return this.myCOFINS_Aliquota >= 0; }
            set
            {
                if (value == true)
                    this.myCOFINS_Aliquota = 0;
                else
                    this.myCOFINS_Aliquota = -1;
            }
        }

        private string myHifs_trib_situ_a = String.Empty;
        private clsCST_ICMS_Origem myCST_ICMS_Origem = null;
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            get
            {
                // Once loaded, the origin record stays cached. Salvar's null test therefore reads
                // this object and does not go back to the database.
                if (this.myCST_ICMS_Origem == null && this.myHifs_trib_situ_a != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
                        this.myCST_ICMS_Origem.ID = this.myHifs_trib_situ_a;
                        this.myCST_ICMS_Origem.Carregar();
                    }
                    else
                    {
                        this.myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        this.myCST_ICMS_Origem.ID = this.myHifs_trib_situ_a;
                        this.myCST_ICMS_Origem.Carregar();
                        this.myCST_ICMS_Origem.Conexao.Fechar();
                    }
                }
                return this.myCST_ICMS_Origem;
            }
            set
            {
                this.myCST_ICMS_Origem = value;
                if (value != null)
                    this.myHifs_trib_situ_a = this.myCST_ICMS_Origem.ID;
                else
                    this.myHifs_trib_situ_a = string.Empty;
            }
        }

        private string myHifs_trib_situ_b = String.Empty;
        private clsCST_ICMS myCST_ICMS = null;
        public clsCST_ICMS CST_ICMS
        {
            get
            {
                // Salvar reads this property. A rule that is loaded and then saved without ever
                // touching CST_ICMS still triggers one lookup here during the save.
                if (this.myCST_ICMS == null && this.myHifs_trib_situ_b != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
                        this.myCST_ICMS.ID = this.myHifs_trib_situ_b;
                        this.myCST_ICMS.Carregar();
                    }
                    else
                    {
                        this.myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
                        this.myCST_ICMS.ID = this.myHifs_trib_situ_b;
                        this.myCST_ICMS.Carregar();
                        this.myCST_ICMS.Conexao.Fechar();
                    }
                }
                return this.myCST_ICMS;
            }
            set
            {
                this.myCST_ICMS = value;
                if (value != null)
                    this.myHifs_trib_situ_b = this.myCST_ICMS.ID;
                else
                    this.myHifs_trib_situ_b = string.Empty;
            }
        }

        private string myHifs_cson_fkey = String.Empty;
        private clsCSOSN myCSOSN = null;
        public clsCSOSN CSOSN
        {
            get
            {
                if (this.myCSOSN == null && this.myHifs_cson_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCSOSN = new clsCSOSN(mySessao, myConexao);
                        this.myCSOSN.ID = this.myHifs_cson_fkey;
                        this.myCSOSN.Carregar();
                    }
                    else
                    {
                        this.myCSOSN = new clsCSOSN(mySessao, myConexao.String_Conexao);
                        this.myCSOSN.ID = this.myHifs_cson_fkey;
                        this.myCSOSN.Carregar();
                        this.myCSOSN.Conexao.Fechar();
                    }
                }
                return this.myCSOSN;
            }
            set
            {
                this.myCSOSN = value;
                if (value != null)
                    this.myHifs_cson_fkey = this.myCSOSN.ID;
                else
                    this.myHifs_cson_fkey = string.Empty;
            }
        }

        private string myHifs_cstp_fkey = String.Empty;
        private clsCST_PIS myCST_PIS = null;
        public clsCST_PIS CST_PIS
        {
            get
            {
                if (this.myCST_PIS == null && this.myHifs_cstp_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCST_PIS = new clsCST_PIS(mySessao, myConexao);
                        this.myCST_PIS.ID = this.myHifs_cstp_fkey;
                        this.myCST_PIS.Carregar();
                    }
                    else
                    {
                        this.myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
                        this.myCST_PIS.ID = this.myHifs_cstp_fkey;
                        this.myCST_PIS.Carregar();
                        this.myCST_PIS.Conexao.Fechar();
                    }
                }
                return this.myCST_PIS;
            }
            set
            {
                this.myCST_PIS = value;
                if (value != null)
                    this.myHifs_cstp_fkey = this.myCST_PIS.ID;
                else
                    this.myHifs_cstp_fkey = string.Empty;
            }
        }

        private string myHifs_cstc_fkey = String.Empty;
        private clsCST_COFINS myCST_COFINS = null;
        public clsCST_COFINS CST_COFINS
        {
            get
            {
                if (this.myCST_COFINS == null && this.myHifs_cstc_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
                        this.myCST_COFINS.ID = this.myHifs_cstc_fkey;
                        this.myCST_COFINS.Carregar();
                    }
                    else
                    {
                        this.myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
                        this.myCST_COFINS.ID = this.myHifs_cstc_fkey;
                        this.myCST_COFINS.Carregar();
                        this.myCST_COFINS.Conexao.Fechar();
                    }
                }
                return this.myCST_COFINS;
            }
            set
            {
                this.myCST_COFINS = value;
                if (value != null)
                    this.myHifs_cstc_fkey = this.myCST_COFINS.ID;
                else
                    this.myHifs_cstc_fkey = string.Empty;
            }
        }

        /// <summary>
        /// _Carregar_Campos maps a stored "2" to Observacao_2. Every other value, including NULL,
        /// which converts to an empty string, becomes Observacao_1.
        /// </summary>
        private eLocal_Observacao myLocal_Observacao = eLocal_Observacao.Observacao_1;
        /// <summary>
        /// Private, so it can only change through loading. Salvar always writes the value read from
        /// the database, or 1 if none was read.
        /// </summary>
        private eLocal_Observacao Local_Observacao
        {
            get { return this.myLocal_Observacao; }
            set { this.myLocal_Observacao = value; }
        }

        /// <summary>
        /// Selects which branch of Salvar writes the ST flag columns. The mode itself is never
        /// stored as a value. _Carregar_Campos reconstructs it from those columns.
        /// </summary>
        private eModalidade_ICMS_ST myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Nao_Aplicar;
        public eModalidade_ICMS_ST Modalidade_ICMS_ST
        {
            get { return this.myModalidade_ICMS_ST; }
            set { this.myModalidade_ICMS_ST = value; }
        }

        private decimal myIVA = -1;
        public decimal IVA
        {
            get { return this.myIVA; }
            set { this.myIVA = value; }
        }

        /// <summary>
        /// Setting this replaces IVA with 0 or -1, so assign IVA after setting the flag.
        /// </summary>
        public bool Forcar_IVA
        {
            get { return this.myIVA >= 0; }
            set
            {
                if (value == true)
                    this.myIVA = 0;
                else
                    this.myIVA = -1;
            }
        }

        private bool myDisponivel_Ordem_Servico = true;
        public bool Disponivel_Ordem_Servico
        {
            get { return this.myDisponivel_Ordem_Servico; }
            set { this.myDisponivel_Ordem_Servico = value; }
        }

        /// <summary>
        /// Only used when the type is Utilizar_Aliquota_Especifica. Meaningful values range from 0
        /// to 100, and out-of-range values are saved as 100.
        /// </summary>
        private decimal myICMS_ST_BC_Aliquota_Destino = -1;
        /// <summary>
        /// After a reload it holds one of three things: 100, a value strictly between 0 and 100, or
        /// -1 when the type falls back to the same-rate option.
        /// </summary>
        public decimal ICMS_ST_BC_Aliquota_Destino
        {
            get { return this.myICMS_ST_BC_Aliquota_Destino; }
            set { this.myICMS_ST_BC_Aliquota_Destino = value; }
        }

        /// <summary>
        /// Salvar reads this only when the ST mode is not ICMS_ST_Nao_Aplicar. In that mode the
        /// base columns are written as false and 0 whatever this holds.
        /// </summary>
        private eICMS_ST_BC_Aliquota_Destino_Tipo myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Mesma_Aliquota_ICMS_Proprio;
        public eICMS_ST_BC_Aliquota_Destino_Tipo ICMS_ST_BC_Aliquota_Destino_Tipo
        {
            get { return this.myICMS_ST_BC_Aliquota_Destino_Tipo; }
            set { this.myICMS_ST_BC_Aliquota_Destino_Tipo = value; }
        }

        public string cBenef { get; set; } = String.Empty;

        private string myHifs_csti_fkey = String.Empty;
        private clsCST_IPI myCST_IPI = null;
        public clsCST_IPI CST_IPI
        {
            get
            {
                if (this.myCST_IPI == null && this.myHifs_csti_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCST_IPI = new clsCST_IPI(mySessao, myConexao);
                        this.myCST_IPI.ID = this.myHifs_csti_fkey;
                        this.myCST_IPI.Carregar();
                    }
                    else
                    {
                        this.myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
                        this.myCST_IPI.ID = this.myHifs_csti_fkey;
                        this.myCST_IPI.Carregar();
                        this.myCST_IPI.Conexao.Fechar();
                    }
                }
                return this.myCST_IPI;
            }
            set
            {
                this.myCST_IPI = value;
                if (value != null)
                    this.myHifs_csti_fkey = this.myCST_IPI.ID;
                else
                    this.myHifs_csti_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Saved only in the specific-rate DIFAL mode. Every other mode stores 0.
        /// </summary>
        private decimal myDIFAL_Aliquota_Especifica = -1;
        /// <summary>
        /// For example, in the specific-rate mode a value of 4.5 is saved and reloads as the same
        /// mode with 4.5. If the value is 0 or negative, the saved row carries no flag. The reload
        /// then falls through to the DIFAL formula test or to ICMS_ST_Nao_Aplicar.
        /// </summary>
        public decimal DIFAL_Aliquota_Especifica
        {
            get => myDIFAL_Aliquota_Especifica;
            set => myDIFAL_Aliquota_Especifica = value;
        }


        /// <summary>
        /// Raw text of the DIFAL formula id. Salvar writes it only in ICMS_ST_Aplicar_DIFAL_Formula
        /// mode, and there it parses the loaded formula's ID as a Guid.
        /// </summary>
        private string myHifs_mpfor_id = String.Empty;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_DIFAL = null;
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_DIFAL
        {
            get
            {
                if (this.myMapa_Fiscal_Formula_DIFAL == null && this.myHifs_mpfor_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myMapa_Fiscal_Formula_DIFAL = new clsMapa_Fiscal_Formula(mySessao, myConexao);
                        this.myMapa_Fiscal_Formula_DIFAL.ID = this.myHifs_mpfor_id;
                        this.myMapa_Fiscal_Formula_DIFAL.Carregar();
                    }
                    else
                    {
                        this.myMapa_Fiscal_Formula_DIFAL = new clsMapa_Fiscal_Formula(mySessao, myConexao.String_Conexao);
                        this.myMapa_Fiscal_Formula_DIFAL.ID = this.myHifs_mpfor_id;
                        this.myMapa_Fiscal_Formula_DIFAL.Carregar();
                        this.myMapa_Fiscal_Formula_DIFAL.Conexao.Fechar();
                    }
                }
                return this.myMapa_Fiscal_Formula_DIFAL;
            }
            // Like the CST setters, null clears the key to empty, so the getter does not try to
            // load a formula.
            set
            {
                this.myMapa_Fiscal_Formula_DIFAL = value;
                this.myHifs_mpfor_id = this.myMapa_Fiscal_Formula_DIFAL?.ID ?? String.Empty;
            }
        }

        /// <summary>
        /// Raw text of the ST-IVA formula id. Both ST-IVA formula modes parse the formula's ID as a
        /// Guid when saving. On load, a non-blank hifs_st_mpfor_id sends _Carregar_Campos into its
        /// formula branch.
        /// </summary>
        private string myHifs_st_mpfor_id = String.Empty;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_ST_IVA = null;
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_ST_IVA
        {
            get
            {
                if (this.myMapa_Fiscal_Formula_ST_IVA == null && this.myHifs_st_mpfor_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myMapa_Fiscal_Formula_ST_IVA = new clsMapa_Fiscal_Formula(mySessao, myConexao);
                        this.myMapa_Fiscal_Formula_ST_IVA.ID = this.myHifs_st_mpfor_id;
                        this.myMapa_Fiscal_Formula_ST_IVA.Carregar();
                    }
                    else
                    {
                        this.myMapa_Fiscal_Formula_ST_IVA = new clsMapa_Fiscal_Formula(mySessao, myConexao.String_Conexao);
                        this.myMapa_Fiscal_Formula_ST_IVA.ID = this.myHifs_st_mpfor_id;
                        this.myMapa_Fiscal_Formula_ST_IVA.Carregar();
                        this.myMapa_Fiscal_Formula_ST_IVA.Conexao.Fechar();
                    }
                }
                return this.myMapa_Fiscal_Formula_ST_IVA;
            }
            set
            {
                this.myMapa_Fiscal_Formula_ST_IVA = value;
                this.myHifs_st_mpfor_id = this.myMapa_Fiscal_Formula_ST_IVA?.ID ?? String.Empty;
            }
        }

        /// <summary>
        /// Raw text of the IPI formula id. Salvar tests this key, not the property, to choose
        /// between NULL and the parsed Guid of the loaded formula.
        /// </summary>
        private string myHifs_ipi_mpfor_id = String.Empty;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_IPI = null;
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_IPI
        {
            get
            {
                if (this.myMapa_Fiscal_Formula_IPI == null && this.myHifs_ipi_mpfor_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myMapa_Fiscal_Formula_IPI = new clsMapa_Fiscal_Formula(mySessao, myConexao);
                        this.myMapa_Fiscal_Formula_IPI.ID = this.myHifs_ipi_mpfor_id;
                        this.myMapa_Fiscal_Formula_IPI.Carregar();
                    }
                    else
                    {
                        this.myMapa_Fiscal_Formula_IPI = new clsMapa_Fiscal_Formula(mySessao, myConexao.String_Conexao);
                        this.myMapa_Fiscal_Formula_IPI.ID = this.myHifs_ipi_mpfor_id;
                        this.myMapa_Fiscal_Formula_IPI.Carregar();
                        this.myMapa_Fiscal_Formula_IPI.Conexao.Fechar();
                    }
                }
                return this.myMapa_Fiscal_Formula_IPI;
            }
            set
            {
                this.myMapa_Fiscal_Formula_IPI = value;
                this.myHifs_ipi_mpfor_id = this.myMapa_Fiscal_Formula_IPI?.ID ?? String.Empty;
            }
        }

        /// <summary>
        /// Raw text of the PIS formula id. It follows the same save rule as the IPI formula: the
        /// key's blankness decides, and the loaded formula supplies the Guid.
        /// </summary>
        private string myHifs_pis_mpfor_id = String.Empty;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_PIS = null;
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_PIS
        {
            get
            {
                if (this.myMapa_Fiscal_Formula_PIS == null && this.myHifs_pis_mpfor_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myMapa_Fiscal_Formula_PIS = new clsMapa_Fiscal_Formula(mySessao, myConexao);
                        this.myMapa_Fiscal_Formula_PIS.ID = this.myHifs_pis_mpfor_id;
                        this.myMapa_Fiscal_Formula_PIS.Carregar();
                    }
                    else
                    {
                        this.myMapa_Fiscal_Formula_PIS = new clsMapa_Fiscal_Formula(mySessao, myConexao.String_Conexao);
                        this.myMapa_Fiscal_Formula_PIS.ID = this.myHifs_pis_mpfor_id;
                        this.myMapa_Fiscal_Formula_PIS.Carregar();
                        this.myMapa_Fiscal_Formula_PIS.Conexao.Fechar();
                    }
                }
                return this.myMapa_Fiscal_Formula_PIS;
            }
            set
            {
                this.myMapa_Fiscal_Formula_PIS = value;
                this.myHifs_pis_mpfor_id = this.myMapa_Fiscal_Formula_PIS?.ID ?? String.Empty;
            }
        }

        /// <summary>
        /// Raw text of the COFINS formula id, saved by the same rule as the IPI and PIS formulas.
        /// </summary>
        private string myHifs_cofins_mpfor_id = String.Empty;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_COFINS = null;
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_COFINS
        {
            get
            {
                if (this.myMapa_Fiscal_Formula_COFINS == null && this.myHifs_cofins_mpfor_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myMapa_Fiscal_Formula_COFINS = new clsMapa_Fiscal_Formula(mySessao, myConexao);
                        this.myMapa_Fiscal_Formula_COFINS.ID = this.myHifs_cofins_mpfor_id;
                        this.myMapa_Fiscal_Formula_COFINS.Carregar();
                    }
                    else
                    {
                        this.myMapa_Fiscal_Formula_COFINS = new clsMapa_Fiscal_Formula(mySessao, myConexao.String_Conexao);
                        this.myMapa_Fiscal_Formula_COFINS.ID = this.myHifs_cofins_mpfor_id;
                        this.myMapa_Fiscal_Formula_COFINS.Carregar();
                        this.myMapa_Fiscal_Formula_COFINS.Conexao.Fechar();
                    }
                }
                return this.myMapa_Fiscal_Formula_COFINS;
            }
            set
            {
                this.myMapa_Fiscal_Formula_COFINS = value;
                this.myHifs_cofins_mpfor_id = this.myMapa_Fiscal_Formula_COFINS?.ID ?? String.Empty;
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// The session passed to any of these constructors is handed on to every related object the
        /// lazy getters create.
        /// </summary>
        public clsExcecao_Fiscal(clsSessao objSessao) : base(objSessao) { }
        public clsExcecao_Fiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsExcecao_Fiscal(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos

        /// <summary>
        /// Writes the whole rule in one stored-procedure call. The getters for related records are
        /// read along the way, so saving can query the database for records not yet loaded. After a
        /// successful insert the new key is stored in ID. Calling Salvar twice therefore inserts
        /// once and then updates.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objQry;
            // An empty or blank ID means the record is new. Only an insert sends the code, because
            // an update identifies the row by its id and leaves the code as it is.
            if (string.IsNullOrWhiteSpace(myID)) // INSERIR : se o ID não está preenchido;
            {
                // The insert procedure reports the new key through the Int return parameter
                // @chave. That value is read back after execution.
                objQry = new Stored_Procedure("sp_clsExcecao_Fiscal_Salvar_Inserir");
                objQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objQry.Adicionar_Parametro("@hifs_code", SqlDbType.VarChar, myCodigo);
            }
            else
            {
                objQry = new Stored_Procedure("sp_clsExcecao_Fiscal_Salvar_Atualizar");
                objQry.Adicionar_Parametro("@hifs_id", SqlDbType.Int, myID);
            }

            // From here on, both procedures receive the same parameters in the same order.
            objQry.Adicionar_Parametro("@hifs_desc", SqlDbType.VarChar, myHistorico);

            // The CFOP getters may load the record from the database before its ID is read. A null
            // CFOP is sent as an empty string, not as NULL.
            if (this.CFOP_Dentro_UF == null)
                objQry.Adicionar_Parametro("@hifs_cfop_alternativo", SqlDbType.Char, String.Empty);
            else
                objQry.Adicionar_Parametro("@hifs_cfop_alternativo", SqlDbType.Char, this.myCFOP_Dentro_UF.ID);

            objQry.Adicionar_Parametro("@hifs_cfop_desc", SqlDbType.VarChar, myNatureza_Operacao_Dentro_UF);
            
            // Reading CFOP_Fora_UF may load it. The getter returns null only when the key is
            // empty, because a non-empty key always produces an object.
            if (this.CFOP_Fora_UF == null)
                objQry.Adicionar_Parametro("@hifs_cfop_outs", SqlDbType.VarChar, String.Empty);
            else
                objQry.Adicionar_Parametro("@hifs_cfop_outs", SqlDbType.VarChar, this.myCFOP_Fora_UF.ID);

            objQry.Adicionar_Parametro("@hifs_cfop_outs_desc", SqlDbType.VarChar, myNatureza_Operacao_Fora_UF);
            objQry.Adicionar_Parametro("@hifs_nome", SqlDbType.VarChar, myNome);

            // A negative rate means "not forced" and is stored as NULL. Any value of 0 or more,
            // including 0, is stored as a forced rate.
            if (this.myICMS_BC_Aliquota >= 0)
                objQry.Adicionar_Parametro("@hifs_base_icms", SqlDbType.Decimal, this.myICMS_BC_Aliquota);
            else
                objQry.Adicionar_Parametro("@hifs_base_icms", SqlDbType.Decimal, DBNull.Value);

            // For example, an ICMS_Aliquota of 0 is sent as 0, which is a forced zero rate. A
            // value of -1 is sent as NULL.
            if (this.myICMS_Aliquota >= 0)
                objQry.Adicionar_Parametro("@hifs_icms", SqlDbType.Decimal, this.myICMS_Aliquota);
            else
                objQry.Adicionar_Parametro("@hifs_icms", SqlDbType.Decimal, DBNull.Value);

            // The PIS rate uses the same rule: 0 or more is sent as a value, and anything negative
            // as NULL.
            if (this.myPIS_Aliquota >= 0)
                objQry.Adicionar_Parametro("@hifs_aliquota_pis", SqlDbType.Decimal, this.myPIS_Aliquota);
            else
                objQry.Adicionar_Parametro("@hifs_aliquota_pis", SqlDbType.Decimal, DBNull.Value);

            if (this.myCOFINS_Aliquota >= 0)
                objQry.Adicionar_Parametro("@hifs_aliquota_cofins", SqlDbType.Decimal, this.myCOFINS_Aliquota);
            else
                objQry.Adicionar_Parametro("@hifs_aliquota_cofins", SqlDbType.Decimal, DBNull.Value);

            // The IPI rate follows the same rule as ICMS, PIS and COFINS.
            if (this.myIPI_Aliquota >= 0)
                objQry.Adicionar_Parametro("@hifs_aliquota_ipi", SqlDbType.Decimal, this.myIPI_Aliquota);
            else
                objQry.Adicionar_Parametro("@hifs_aliquota_ipi", SqlDbType.Decimal, DBNull.Value);

            // IVA uses the same sentinel: 40 is sent as 40, and -1 as NULL.
            if (this.myIVA >= 0)
                objQry.Adicionar_Parametro("@hifs_iva", SqlDbType.Decimal, this.myIVA);
            else
                objQry.Adicionar_Parametro("@hifs_iva", SqlDbType.Decimal, DBNull.Value);

            // A missing situation code is sent as NULL, unlike the CFOP columns, which use an
            // empty string.
            if (this.CST_ICMS_Origem != null)
                objQry.Adicionar_Parametro("@hifs_trib_situ_a", SqlDbType.Char, this.myCST_ICMS_Origem.ID);
            else
                objQry.Adicionar_Parametro("@hifs_trib_situ_a", SqlDbType.Char, DBNull.Value);

            // Each CST property is read through its getter, which loads the record on first use. A
            // non-empty key always yields an object, so NULL is sent only when the key is empty.
            if (this.CST_ICMS != null)
                objQry.Adicionar_Parametro("@hifs_trib_situ_b", SqlDbType.Char, this.myCST_ICMS.ID);
            else
                objQry.Adicionar_Parametro("@hifs_trib_situ_b", SqlDbType.Char, DBNull.Value);

            if (this.CST_PIS != null)
                objQry.Adicionar_Parametro("@hifs_cstp_fkey", SqlDbType.VarChar, this.myCST_PIS.ID);
            else
                objQry.Adicionar_Parametro("@hifs_cstp_fkey", SqlDbType.VarChar, DBNull.Value);

            if (this.CST_COFINS != null)
                objQry.Adicionar_Parametro("@hifs_cstc_fkey", SqlDbType.VarChar, this.myCST_COFINS.ID);
            else
                objQry.Adicionar_Parametro("@hifs_cstc_fkey", SqlDbType.VarChar, DBNull.Value);

            if (this.CST_IPI != null)
                objQry.Adicionar_Parametro("@hifs_csti_fkey", SqlDbType.VarChar, this.myCST_IPI.ID);
            else
                objQry.Adicionar_Parametro("@hifs_csti_fkey", SqlDbType.VarChar, DBNull.Value);

            // CSOSN uses the same NULL rule as the CST columns.
            if (this.CSOSN != null)
                objQry.Adicionar_Parametro("@hifs_cson_fkey", SqlDbType.VarChar, this.myCSOSN.ID);
            else
                objQry.Adicionar_Parametro("@hifs_cson_fkey", SqlDbType.VarChar, DBNull.Value);

            // Local da observação
            if (this.myLocal_Observacao == eLocal_Observacao.Observacao_1)
                objQry.Adicionar_Parametro("@hifs_add_memo_to", SqlDbType.TinyInt, 1);
            else if (this.myLocal_Observacao == eLocal_Observacao.Observacao_2)
                objQry.Adicionar_Parametro("@hifs_add_memo_to", SqlDbType.TinyInt, 2);
            else
                objQry.Adicionar_Parametro("@hifs_add_memo_to", SqlDbType.TinyInt, 1);

            // Ordem de Servico
            objQry.Adicionar_Parametro("@hifs_show_os", SqlDbType.Bit, this.myDisponivel_Ordem_Servico);

            // Each ST mode maps to one fixed combination of flag columns, formula ids and a DIFAL
            // rate. _Carregar_Campos decodes the mode from this same combination, so a change to
            // any branch must be matched in the load logic.
            if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Nao_Aplicar)
            {
                // All ST flags false, a DIFAL rate of 0 and no formula ids form the exact
                // combination that _Carregar_Campos treats as ICMS_ST_Nao_Aplicar in its final
                // else.
                objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                // In "do not apply" mode the destination base columns are written as neutral
                // values here, because the base-type block below runs only for the other modes.
                objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                objQry.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 0);
                // Both formula ids are sent as NULL here. Any DIFAL or ST-IVA formula assigned to
                // the object is not saved in this mode.
                objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            else
            {
                // IVA_Fixo writes both ignore_iva_ajustado and padrao as true. On load,
                // ignore_iva_ajustado is tested first, so it still decodes as IVA_Fixo and not as
                // IVA_Ajustado.
                if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Fixo)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, true);
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, true);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    // No formula id is sent, so the load never takes the ST-IVA formula branch for
                    // this mode.
                    objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Ajustado)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    // Only padrao is true. On load the first test fails and the second one returns
                    // ICMS_ST_Aplicar_IVA_Ajustado.
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, true);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    // Only the plain diferencial flag is true. It is the third flag tested on
                    // load.
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, true);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_1)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    // Alternative 1 sets only the first adjusted-base flag, the one with no number
                    // suffix.
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, true);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_2)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    // Alternative 2 sets only the _2 flag. The load tests _2 right after the
                    // unsuffixed adjusted-base flag.
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, true);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_3)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    // Alternative 3 sets only the _3 flag.
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, true);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_4)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    // Alternative 4 sets only the _4 flag. It is the last flag tested on load
                    // before the DIFAL rate.
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, true);
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    // Every flag is false here. On load, this mode can only be recognised through
                    // the DIFAL rate column.
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    // Only this mode writes the specific DIFAL rate. On load the mode is
                    // recognised only if the stored rate is greater than 0.
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, this.myDIFAL_Aliquota_Especifica);
                    objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_DIFAL_Formula)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    // The DIFAL rate is sent as 0 so that, on load, the specific-rate test fails
                    // and the formula-id test is reached.
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    // The formula id is written only when both the raw id and the loaded formula
                    // are present. Reading the property may load it from the database.
                    if (String.IsNullOrWhiteSpace(this.myHifs_mpfor_id) || this.Mapa_Fiscal_Formula_DIFAL == null)
                        objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    else
                        objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.Mapa_Fiscal_Formula_DIFAL.ID));
                    // No ST formula id is sent. The load therefore takes the flag branch and ends
                    // at the DIFAL formula test.
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_AJUSTANDO_IVA_FORA_ESTADO)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    // AJUSTANDO leaves every flag false. On load it is told apart only by a
                    // non-empty hifs_st_mpfor_id together with ignore_iva_ajustado being false.
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    // This mode expects an ST formula to be set. Mapa_Fiscal_Formula_ST_IVA is
                    // dereferenced and its ID is parsed as a Guid with no null check.
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.Mapa_Fiscal_Formula_ST_IVA.ID));
                }
                else if (myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_SEM_AJUSTAR_IVA_FORA_ESTADO)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, true);
                    objQry.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    objQry.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    objQry.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    // Guid.Parse throws FormatException for text that is not a Guid. The formula's
                    // ID must therefore be Guid text before saving in either ST-IVA formula mode.
                    objQry.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.Mapa_Fiscal_Formula_ST_IVA.ID));
                }

                // The destination base type is encoded as an ignore-reduction flag plus a
                // percentage. For example, 0 becomes (false, 0), 100 becomes (true, 100), 40
                // becomes (false, 40), and any other value such as -1 or 150 becomes (true, 100).
                if (this.myICMS_ST_BC_Aliquota_Destino_Tipo == eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Mesma_Aliquota_ICMS_Proprio)
                {
                    // Campos de ICMS ST
                    objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                    // The same-rate option always sends false and 0. It reloads as
                    // Utilizar_Mesma_Aliquota_ICMS_Proprio with the value -1.
                    objQry.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 0);
                }
                else if (this.myICMS_ST_BC_Aliquota_Destino_Tipo == eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica)
                {
                    // A specific base of exactly 0 is saved like the "same rate" option. It
                    // reloads as Utilizar_Mesma_Aliquota_ICMS_Proprio.
                    if (this.myICMS_ST_BC_Aliquota_Destino == 0.0m)
                    {
                        // Campos de ICMS ST
                        objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                        objQry.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 0);
                    }
                    else if (this.myICMS_ST_BC_Aliquota_Destino == 100m)
                    {
                        // Campos de ICMS ST
                        objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, true);
                        // Exactly 100 sets the ignore-reduction flag. On load, that flag alone
                        // restores the specific type with 100.
                        objQry.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 100);
                    }
                    else if (this.myICMS_ST_BC_Aliquota_Destino > 0 && this.myICMS_ST_BC_Aliquota_Destino < 100)
                    {
                        // Campos de ICMS ST
                        objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                        // For example, 40 is sent with the flag false and reloads as
                        // Utilizar_Aliquota_Especifica with 40.
                        objQry.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, this.myICMS_ST_BC_Aliquota_Destino);
                    }
                    else
                    {
                        // Campos de ICMS ST
                        objQry.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, true);
                        // After a save and reload, an out-of-range value such as 150 or -1 comes
                        // back as 100.
                        objQry.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 100);
                    }
                }
            }

            // IPI Formula
            if (!String.IsNullOrWhiteSpace(myHifs_ipi_mpfor_id))
                objQry.Adicionar_Parametro("@hifs_ipi_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.Mapa_Fiscal_Formula_IPI.ID));
            else
                objQry.Adicionar_Parametro("@hifs_ipi_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);

            // PIS Formula
            if (!String.IsNullOrWhiteSpace(myHifs_pis_mpfor_id))
                objQry.Adicionar_Parametro("@hifs_pis_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.Mapa_Fiscal_Formula_PIS.ID));
            else
                objQry.Adicionar_Parametro("@hifs_pis_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);

            // COFINS Formula
            if (!String.IsNullOrWhiteSpace(myHifs_cofins_mpfor_id))
                objQry.Adicionar_Parametro("@hifs_cofins_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.Mapa_Fiscal_Formula_COFINS.ID));
            else
                objQry.Adicionar_Parametro("@hifs_cofins_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);

            // Sent exactly as held, with no trimming. Salvar does not check its length or content.
            objQry.Adicionar_Parametro("@hifs_cBenef", SqlDbType.VarChar, this.cBenef);

            try
            {
                // Any exception is passed through Erros.Traduzir_Erro and rethrown. On failure, ID
                // stays blank for a new rule, so a retry runs the insert again.
                myConexao.Executar_Stored_Procedure(objQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only an insert takes the new key from the procedure's return value. After this the
            // object counts as loaded, and a later Salvar call updates the record.
            if (string.IsNullOrWhiteSpace(myID))
            {
                // The return value is stored as text, which keeps ID a string, the same form
                // Carregar reads from hifs_id.
                this.myID = objQry.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when the row exists and its fields were copied in, and false when no row
        /// matched. Cached related objects are reset only when a row is found.
        /// </summary>
        public bool Carregar()
        {
            // Loading requires an ID. A blank ID raises a translated "field not filled" error
            // before any query runs.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(
                   new CampoNaoPreenchido_Exception(
                     "ID"));
            }
            // The load procedure takes the key as @ID and returns the row in the first table of a
            // DataSet.
            Stored_Procedure objQry = new Stored_Procedure("sp_EVRANO_clsExcecao_Fiscal_Carregar_ID");

            objQry.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                // Asking for a DataSet result makes the row available through Retorno_DataSet,
                // which is read below.
                myConexao.Carregar_Stored_Procedure(objQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // When no row is found, the fields are left untouched and false is returned.
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objQry.Retorno_DataSet);
            }

            // The row count is read before the dataset is disposed.
            bool returnOperation = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Every field has already been copied by _Carregar_Campos at this point, so the
            // DataSet is no longer needed.
            objQry.Retorno_DataSet.Dispose();
            objQry = null;
            return returnOperation;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields. Each related object is reset to
        /// null so its getter reloads it from the refreshed id.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            // ID is refreshed from hifs_id, so after loading it holds the key as the row returns
            // it.
            this.myID = dsQry.Tables[0].Rows[0]["hifs_id"].ToString();
            // Unlike the name and description, the code is not trimmed.
            this.myCodigo = dsQry.Tables[0].Rows[0]["hifs_code"].ToString();
            this.myNome = dsQry.Tables[0].Rows[0]["hifs_nome"].ToString().Trim();
            this.myHistorico = dsQry.Tables[0].Rows[0]["hifs_desc"].ToString().Trim();

            // Trimmed so that char padding does not end up in the CFOP key. An empty or NULL
            // column leaves the key empty, and CFOP_Dentro_UF then returns null.
            this.myHifs_cfop_alternativo = dsQry.Tables[0].Rows[0]["hifs_cfop_alternativo"].ToString().Trim();
            // Clearing the cache makes the next read load the CFOP for the new key.
            this.myCFOP_Dentro_UF = null;
            this.myNatureza_Operacao_Dentro_UF = dsQry.Tables[0].Rows[0]["hifs_cfop_desc"].ToString().Trim();

            // Unlike the other key columns, this one is not trimmed, so padding from a char column
            // stays in the stored id.
            this.hifs_cfop_outs = dsQry.Tables[0].Rows[0]["hifs_cfop_outs"].ToString();
            // Clearing this cache means the next read of CFOP_Fora_UF, including the one inside
            // Salvar, loads from the key just read.
            this.myCFOP_Fora_UF = null;
            this.myNatureza_Operacao_Fora_UF = dsQry.Tables[0].Rows[0]["hifs_cfop_outs_desc"].ToString().Trim();

            // NULL or empty rate columns become -1, the "not forced" sentinel used throughout the
            // class.
            if (dsQry.Tables[0].Rows[0]["hifs_base_icms"].ToString() == String.Empty)
                this.myICMS_BC_Aliquota = -1;
            else
                this.myICMS_BC_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_base_icms"]);

            // For example, a NULL hifs_icms converts to an empty string and gives -1, while 18
            // gives 18.
            if (dsQry.Tables[0].Rows[0]["hifs_icms"].ToString() == String.Empty)
                this.myICMS_Aliquota = -1;
            else
                this.myICMS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_icms"]);

            // A NULL PIS rate reloads as -1, so a rule saved as not forced stays not forced after
            // a round trip.
            if (dsQry.Tables[0].Rows[0]["hifs_aliquota_pis"].ToString() == String.Empty)
                this.myPIS_Aliquota = -1;
            else
                this.myPIS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_aliquota_pis"]);

            if (dsQry.Tables[0].Rows[0]["hifs_aliquota_cofins"].ToString() == String.Empty)
                this.myCOFINS_Aliquota = -1;
            else
                this.myCOFINS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_aliquota_cofins"]);

            // The IPI rate follows the same NULL-to-minus-one rule.
            if (dsQry.Tables[0].Rows[0]["hifs_aliquota_ipi"].ToString() == String.Empty)
                this.myIPI_Aliquota = -1;
            else
                this.myIPI_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_aliquota_ipi"]);

            // A NULL column becomes an empty key. The getter then returns null, and the next
            // Salvar sends NULL again.
            this.myHifs_trib_situ_a = dsQry.Tables[0].Rows[0]["hifs_trib_situ_a"].ToString().Trim();
            this.myCST_ICMS_Origem = null;

            // Trimmed like the origin key, so a padded char value still yields a clean key for
            // CST_ICMS.
            this.myHifs_trib_situ_b = dsQry.Tables[0].Rows[0]["hifs_trib_situ_b"].ToString().Trim();
            this.myCST_ICMS = null;

            this.myHifs_cson_fkey = dsQry.Tables[0].Rows[0]["hifs_cson_fkey"].ToString().Trim();
            this.myCSOSN = null;

            this.myHifs_cstp_fkey = dsQry.Tables[0].Rows[0]["hifs_cstp_fkey"].ToString().Trim();
            this.myCST_PIS = null;

            // Each CST key is paired with clearing its cached object, so stale records from an
            // earlier load are never returned.
            this.myHifs_cstc_fkey = dsQry.Tables[0].Rows[0]["hifs_cstc_fkey"].ToString().Trim();
            this.myCST_COFINS = null;

            this.myHifs_csti_fkey = dsQry.Tables[0].Rows[0]["hifs_csti_fkey"].ToString().Trim();
            this.myCST_IPI = null;

            // Local onde a observação será adicionada / memo
            if (dsQry.Tables[0].Rows[0]["hifs_add_memo_to"].ToString() == "1")
                this.myLocal_Observacao = eLocal_Observacao.Observacao_1;
            else if (dsQry.Tables[0].Rows[0]["hifs_add_memo_to"].ToString() == "2")
                this.myLocal_Observacao = eLocal_Observacao.Observacao_2;
            else
                this.myLocal_Observacao = eLocal_Observacao.Observacao_1;

            // The cached formula objects are dropped so the getters reload from the new ids. The
            // DIFAL id keeps its previous value on paths that do not assign it.
            this.myMapa_Fiscal_Formula_DIFAL = null;

            // The ST-IVA id is left unchanged when the branches below do not set it.
            this.myMapa_Fiscal_Formula_ST_IVA = null;
            // The ST mode is not stored as one value. It is rebuilt from the same flag columns
            // Salvar writes, so the order of these tests must mirror the save branches. A
            // non-empty ST formula id is tested first, because both ST-IVA formula modes share
            // their flags with other modes. For example, SEM_AJUSTAR sets ignore_iva_ajustado just
            // as IVA_Fixo does.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["hifs_st_mpfor_id"].ToString()))
            {
                // With an ST formula present, ignore_iva_ajustado tells the two formula modes
                // apart. The DIFAL formula id is cleared so that only one formula id is kept.
                if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_ignorar_iva_ajustado"]))
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_SEM_AJUSTAR_IVA_FORA_ESTADO;
                else
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_AJUSTANDO_IVA_FORA_ESTADO;
                this.myHifs_mpfor_id = String.Empty;
                // Stored untrimmed. Salvar later parses the loaded formula's ID as a Guid.
                this.myHifs_st_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_st_mpfor_id"].ToString();
            }
            else
            {
                // Without an ST formula, the first true flag wins, in the same priority as the
                // save branches. Only one of these flags is ever written true for a given mode, so
                // the order matters only for rows written elsewhere.
                if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_ignorar_iva_ajustado"]))
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Fixo;
                else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_padrao"]))
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Ajustado;
                else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial"]))
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota;
                else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada"]))
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_1;
                else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada_2"]))
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_2;
                else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada_3"]))
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_3;
                else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada_4"]))
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_4;
                else if (Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_difal_aliq_especifica"]) > 0)
                { 
                    // For example, a row with every flag false and 4.5 in
                    // hifs_difal_aliq_especifica reloads as this mode with 4.5.
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica;
                    this.myDIFAL_Aliquota_Especifica = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_difal_aliq_especifica"]);
                }
                else if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["hifs_mpfor_id"].ToString()))
                {
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_DIFAL_Formula;
                    // Reached only when every flag is false and the DIFAL rate is 0 or less.
                    this.myHifs_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_mpfor_id"].ToString();
                    // With the ST-IVA key emptied, Mapa_Fiscal_Formula_ST_IVA returns null in this
                    // mode.
                    this.myHifs_st_mpfor_id = String.Empty;
                }
                else
                {
                    // No flag, rate or formula set means no ST. The specific DIFAL rate is reset
                    // so a value from an earlier load does not linger.
                    this.myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Nao_Aplicar;
                    this.myDIFAL_Aliquota_Especifica = 0;
                }
            }

            // IVA is read after the ST mode but follows the same rule as the other rates: NULL
            // becomes -1.
            if (dsQry.Tables[0].Rows[0]["hifs_iva"].ToString() == String.Empty)
                this.myIVA = -1;
            else
                this.myIVA = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_iva"]);

            // The ignore-reduction flag alone marks a full base. It reloads as a specific
            // destination base of 100, matching what Salvar writes for 100 and for out-of-range
            // values.
            if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_ignorar_reducao_icms"]))
            {
                this.myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica;
                // For example, a row saved with a base of 150 has the ignore flag set and reloads
                // here as 100.
                this.myICMS_ST_BC_Aliquota_Destino = 100;
            }
            else
            {
                // On load, a stored base percentage strictly between 0 and 100 becomes a specific
                // destination base. A stored 0 or a value of 100 or more without the ignore flag
                // falls back to "same rate as own ICMS" with the value set to -1. A rule saved as
                // specific with value 0 therefore reloads as the default type.
                if (Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_icms_st_base_icms"]) > 0 && Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_icms_st_base_icms"]) < 100)
                {
                    this.myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica;
                    // For example, a stored 40 reloads as Utilizar_Aliquota_Especifica with 40.
                    this.myICMS_ST_BC_Aliquota_Destino = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_icms_st_base_icms"]);
                }
                else
                {
                    this.myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Mesma_Aliquota_ICMS_Proprio;
                    // After any reload, ICMS_ST_BC_Aliquota_Destino reports -1 for the same-rate
                    // option.
                    this.myICMS_ST_BC_Aliquota_Destino = -1;
                }
            }

            // The formula ids are not trimmed. A non-blank value is parsed as a Guid by Salvar.
            this.myHifs_ipi_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_ipi_mpfor_id"].ToString();
            // Clearing the cache makes the IPI formula reload from the new key on the next read,
            // including the read inside Salvar.
            this.myMapa_Fiscal_Formula_IPI = null;

            // Kept untrimmed, as with the IPI formula. A non-blank value leads Salvar to load the
            // formula and parse its ID.
            this.myHifs_pis_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_pis_mpfor_id"].ToString();
            this.myMapa_Fiscal_Formula_PIS = null;

            // Same handling as the IPI and PIS formula keys: the raw text is kept and the cached
            // object is cleared.
            this.myHifs_cofins_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_cofins_mpfor_id"].ToString();
            this.myMapa_Fiscal_Formula_COFINS = null;

            // Read untrimmed, matching how Salvar writes it back.
            this.cBenef = dsQry.Tables[0].Rows[0]["hifs_cBenef"].ToString();

            // Restores the bit written by Salvar. Rules that were never loaded keep the default of
            // true.
            this.myDisponivel_Ordem_Servico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_show_os"]);
        }
        #endregion

        #region Enum Publicas
        /// <summary>
        /// Tells Salvar how to encode the destination base. The load chooses the type again from
        /// the ignore-reduction flag and the stored percentage.
        /// </summary>
        public enum eICMS_ST_BC_Aliquota_Destino_Tipo
        {
            Utilizar_Mesma_Aliquota_ICMS_Proprio,
            Utilizar_Aliquota_Especifica
        }
        /// <summary>
        /// Never stored as a number. Salvar maps each value to its own combination of flags, DIFAL
        /// rate and formula ids, and _Carregar_Campos maps that combination back.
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
            ICMS_ST_Aplicar_ST_IVA_Formula_AJUSTANDO_IVA_FORA_ESTADO,
            ICMS_ST_Aplicar_ST_IVA_Formula_SEM_AJUSTAR_IVA_FORA_ESTADO
        }
        #endregion

        #region Enum Privadas
        /// <summary>
        /// Its values match the numbers written to hifs_add_memo_to, although Salvar writes the
        /// literals 1 and 2 rather than casting the enum.
        /// </summary>
        enum eLocal_Observacao
        {
            Observacao_1 = 1,
            Observacao_2 = 2
        }
        #endregion
    }
}
