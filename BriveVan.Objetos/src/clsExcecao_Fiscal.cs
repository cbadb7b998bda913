/*
 * Maps one fiscal exception record, made of tax rates, CFOP and CST/CSOSN codes, ICMS ST settings
 * and formula links, between object properties and a database row through stored procedures.
 * Carregar fetches the row by ID and _Carregar_Campos copies its columns into private fields,
 * turning NULL rates into the decimal.MinValue sentinel and the ICMS ST bit columns back into one
 * eModalidade_ICMS_ST value. Salvar runs the reverse mapping, inserting when ID is blank and
 * updating otherwise. Related objects are held only as key strings until a property getter first
 * asks for them; they are then loaded once and cached, and each setter and _Carregar_Campos keep a
 * key and its cache in step. Rates below zero mean "not forced" and are written as NULL.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Session and connection state (mySessao, myConexao, myCarregado) come from ClasseBase; an
    /// instance holds only defaults until Carregar fills it or Salvar inserts it.
    /// </summary>
    public class clsExcecao_Fiscal
        : ClasseBase
    {
        enum eLocal_Observacao
        {
            Observacao_1 = 1,
            Observacao_2 = 2
        }

        /// <summary>
        /// Cached CFOP objects. A null cache can mean either no CFOP or not yet fetched; the
        /// getters tell these apart by the key strings myHifs_cfop_alternativo and hifs_cfop_outs.
        /// </summary>
        private clsCFOP myCFOP_Dentro_UF;
        private clsCFOP myCFOP_Fora_UF;
        /// <summary>
        /// Cached CST and CSOSN objects, each backed by a key string declared below and filled on
        /// first read of its property.
        /// </summary>
        private clsCST_ICMS_Origem myCST_ICMS_Origem;
        private clsCST_ICMS myCST_ICMS;
        private clsCSOSN myCSOSN;
        private clsCST_PIS myCST_PIS;
        private clsCST_COFINS myCST_COFINS;
        /// <summary>
        /// Has no column of its own: Salvar encodes it as a combination of bit columns, a rate and
        /// formula keys, and _Carregar_Campos decodes that combination. The default is
        /// ICMS_ST_Nao_Aplicar (0).
        /// </summary>
        private eModalidade_ICMS_ST myModalidade_ICMS_ST;
        /// <summary>
        /// Defaults to Utilizar_Mesma_Aliquota_ICMS_Proprio (0) and is read by Salvar only when
        /// ICMS ST applies.
        /// </summary>
        private eICMS_ST_BC_Aliquota_Destino_Tipo myICMS_ST_BC_Aliquota_Destino_Tipo;
        private clsCST_IPI myCST_IPI;
        /// <summary>
        /// Formula caches, each backed by a key: DIFAL by myHifs_mpfor_id, ST_IVA by
        /// myHifs_st_mpfor_id, and IPI, PIS and COFINS by their own *_mpfor_id fields.
        /// </summary>
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_DIFAL;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_ST_IVA;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_IPI;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_PIS;
        private clsMapa_Fiscal_Formula myMapa_Fiscal_Formula_COFINS;

        /// <summary>
        /// The getter fetches the formula only when the cache is null and the key is non-empty, so
        /// later reads return the cached object without a database call.
        /// </summary>
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_COFINS
        {
            get
            {
                if (myMapa_Fiscal_Formula_COFINS == null)
                {
                    if (myHifs_cofins_mpfor_id != string.Empty)
                    {
                        // With an open shared connection the formula loads on it; otherwise it
                        // gets its own connection from the connection string, which is closed
                        // right after Carregar so no extra connection stays open.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                            myMapa_Fiscal_Formula_COFINS.Conexao.Fechar();
                        }
                    }
                }
                // Null when the key is empty.
                return myMapa_Fiscal_Formula_COFINS;
            }
            set
            {
                myMapa_Fiscal_Formula_COFINS = value;
                // The cache and the ID change together, so Salvar, which tests the ID, sees the
                // assignment. Assigning null sets the ID to an empty string.
                myHifs_cofins_mpfor_id = myMapa_Fiscal_Formula_COFINS?.ID ?? string.Empty;
            }
        }
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_PIS
        {
            get
            {
                if (myMapa_Fiscal_Formula_PIS == null)
                {
                    if (myHifs_pis_mpfor_id != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }
                return myMapa_Fiscal_Formula_PIS;
            }
            set
            {
                myMapa_Fiscal_Formula_PIS = value;
                // Keeps the PIS key in step with the cache in the same way as the COFINS setter.
                myHifs_pis_mpfor_id = myMapa_Fiscal_Formula_PIS?.ID ?? string.Empty;
            }
        }
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_IPI
        {
            get
            {
                if (myMapa_Fiscal_Formula_IPI == null)
                {
                    if (myHifs_ipi_mpfor_id != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }
                return myMapa_Fiscal_Formula_IPI;
            }
            set
            {
                myMapa_Fiscal_Formula_IPI = value;
                myHifs_ipi_mpfor_id = myMapa_Fiscal_Formula_IPI?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Used by the two ST_IVA formula modes. In those modes Salvar reads this getter's ID and
        /// parses it with Guid.Parse, so a formula must be set or loadable from myHifs_st_mpfor_id,
        /// and its ID must be a Guid string.
        /// </summary>
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_ST_IVA
        {
            get
            {
                if (myMapa_Fiscal_Formula_ST_IVA == null)
                {
                    if (myHifs_st_mpfor_id != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }
                return myMapa_Fiscal_Formula_ST_IVA;
            }
            set
            {
                myMapa_Fiscal_Formula_ST_IVA = value;
                // An ST_IVA formula assigned here is saved only if Modalidade_ICMS_ST is one of
                // the two ST_IVA modes; other modes send NULL for @hifs_st_mpfor_id.
                myHifs_st_mpfor_id = myMapa_Fiscal_Formula_ST_IVA?.ID ?? string.Empty;
            }
        }
        public clsMapa_Fiscal_Formula Mapa_Fiscal_Formula_DIFAL
        {
            get
            {
                if (myMapa_Fiscal_Formula_DIFAL == null)
                {
                    if (myHifs_mpfor_id != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }
                return myMapa_Fiscal_Formula_DIFAL;
            }
            set
            {
                myMapa_Fiscal_Formula_DIFAL = value;
                // A null value clears the key, so in DIFAL formula mode the save sends NULL and
                // the row reads back as ICMS_ST_Nao_Aplicar.
                myHifs_mpfor_id = myMapa_Fiscal_Formula_DIFAL?.ID ?? string.Empty;
            }
        }




        /// <summary>
        /// Integer key held as text. Empty or whitespace means the record has no row yet: Salvar
        /// inserts and Carregar throws.
        /// </summary>
        private string myID = string.Empty;

        private string myCodigo = string.Empty;

        private string myNome = string.Empty;

        private string myHistorico = string.Empty;

        /// <summary>
        /// Key of CFOP_Dentro_UF, trimmed on load. Salvar does not send this string directly but
        /// the ID of the object the getter returns.
        /// </summary>
        private string myHifs_cfop_alternativo = string.Empty;

        private string myNatureza_Operacao_Dentro_UF = string.Empty;

        /// <summary>
        /// Key of CFOP_Fora_UF; unlike most other keys it is not trimmed on load.
        /// </summary>
        private string hifs_cfop_outs = string.Empty;

        private string myNatureza_Operacao_Fora_UF = string.Empty;

        /// <summary>
        /// decimal.MinValue marks a rate as not forced: the Forcar_* properties read any value
        /// below zero as false, Salvar sends NULL for it, and a NULL column loads back as
        /// decimal.MinValue. The same rule holds for the ICMS, PIS, COFINS, IPI rates and IVA
        /// below.
        /// </summary>
        private decimal myICMS_BC_Aliquota = decimal.MinValue;

        private decimal myICMS_Aliquota = decimal.MinValue;

        private decimal myPIS_Aliquota = decimal.MinValue;

        private decimal myCOFINS_Aliquota = decimal.MinValue;

        private string myHifs_trib_situ_a = string.Empty;

        private string myHifs_trib_situ_b = string.Empty;

        private string myHifs_cson_fkey = string.Empty;

        private string myHifs_cstp_fkey = string.Empty;

        private string myHifs_cstc_fkey = string.Empty;

        private eLocal_Observacao myLocal_Observacao = eLocal_Observacao.Observacao_1;

        /// <summary>
        /// Same sentinel as the rates; Forcar_IVA reports whether it is zero or above.
        /// </summary>
        private decimal myIVA = decimal.MinValue;

        private bool myDisponivel_Ordem_Servico = true;

        /// <summary>
        /// A percentage read by Salvar only when the destination type is
        /// Utilizar_Aliquota_Especifica; it is decimal.MinValue after loading a record that uses
        /// the own ICMS rate.
        /// </summary>
        private decimal myICMS_ST_BC_Aliquota_Destino = decimal.MinValue;

        private string myHifs_csti_fkey = string.Empty;

        private decimal myIPI_Aliquota = decimal.MinValue;

        /// <summary>
        /// Sent only in ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica mode; other
        /// modes send 0 for this column.
        /// </summary>
        private decimal myDIFAL_Aliquota_Especifica = decimal.MinValue;

        /// <summary>
        /// Formula keys backing the Mapa_Fiscal_Formula_* properties. They are loaded without
        /// trimming, and an empty string means no formula.
        /// </summary>
        private string myHifs_mpfor_id = string.Empty;

        private string myHifs_st_mpfor_id = string.Empty;

        private string myHifs_ipi_mpfor_id = string.Empty;

        private string myHifs_pis_mpfor_id = string.Empty;

        private string myHifs_cofins_mpfor_id = string.Empty;

        public string cBenef { get; set; } = string.Empty;
        
        public enum eICMS_ST_BC_Aliquota_Destino_Tipo
        {
            Utilizar_Mesma_Aliquota_ICMS_Proprio = 0,
            Utilizar_Aliquota_Especifica = 1
        }


        /// <summary>
        /// Values are not stored as numbers. Salvar writes each one as a flag combination, and
        /// _Carregar_Campos rebuilds the value by testing those flags in a fixed order. For
        /// example, ICMS_ST_Aplicar_IVA_Fixo is saved as ignorar_iva_ajustado and padrao both true,
        /// and it reads back as IVA_Fixo because ignorar_iva_ajustado is tested first.
        /// </summary>
        public enum eModalidade_ICMS_ST
        {
            ICMS_ST_Nao_Aplicar = 0,
            ICMS_ST_Aplicar_IVA_Fixo = 1,
            ICMS_ST_Aplicar_IVA_Ajustado = 2,
            ICMS_ST_Aplicar_Diferencial_Aliquota = 3,
            ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_1 = 4,
            ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_2 = 5,
            ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_3 = 6,
            ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_4 = 7,
            ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica = 8,
            ICMS_ST_Aplicar_DIFAL_Formula = 9,
            ICMS_ST_Aplicar_ST_IVA_Formula_AJUSTANDO_IVA_FORA_ESTADO = 10,
            ICMS_ST_Aplicar_ST_IVA_Formula_SEM_AJUSTAR_IVA_FORA_ESTADO = 11
        }
        /// <summary>
        /// Passes only the session to ClasseBase.
        /// </summary>
        public clsExcecao_Fiscal(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Passes the session and a connection string to ClasseBase.
        /// </summary>
        public clsExcecao_Fiscal(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Shares an existing connection; while it is open, the lazy getters load related objects
        /// on it instead of opening their own.
        /// </summary>
        public clsExcecao_Fiscal(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            Stored_Procedure sp;
            if (string.IsNullOrWhiteSpace(myID))
            {
                sp = new Stored_Procedure("sp_clsExcecao_Fiscal_Salvar_Inserir");
                // The return parameter; after execution its value becomes the new ID.
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // The code is part of the insert call only.
                sp.Adicionar_Parametro("@hifs_code", SqlDbType.VarChar, myCodigo, false);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsExcecao_Fiscal_Salvar_Atualizar");
                // The existing key picks the row to update.
                sp.Adicionar_Parametro("@hifs_id", SqlDbType.Int, myID, false);
            }

            sp.Adicionar_Parametro("@hifs_desc", SqlDbType.VarChar, myHistorico, false);

            // The property is tested, not the field, so a CFOP known only by its key is loaded
            // first; the ID is then read from the field that the getter has just filled. A missing
            // CFOP is sent as an empty string, not NULL, unlike the CST keys below.
            if (this.CFOP_Dentro_UF == null)
            {
                sp.Adicionar_Parametro("@hifs_cfop_alternativo", SqlDbType.Char, string.Empty, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_cfop_alternativo", SqlDbType.Char, myCFOP_Dentro_UF.ID, false);
            }

            // The in-state description is sent even when there is no in-state CFOP.
            sp.Adicionar_Parametro("@hifs_cfop_desc", SqlDbType.VarChar, Natureza_Operacao_Dentro_UF, false);

            // Same property-then-field order as for the in-state CFOP, with an empty string when
            // there is none.
            if (this.CFOP_Fora_UF == null)
            {
                sp.Adicionar_Parametro("@hifs_cfop_outs", SqlDbType.VarChar, string.Empty, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_cfop_outs", SqlDbType.VarChar, myCFOP_Fora_UF.ID, false);
            }

            sp.Adicionar_Parametro("@hifs_cfop_outs_desc", SqlDbType.VarChar, Natureza_Operacao_Fora_UF, false);

            sp.Adicionar_Parametro("@hifs_nome", SqlDbType.VarChar, Nome, false);

            // Worked example: after Forcar_ICMS_BC_Aliquota = true and ICMS_BC_Aliquota = 61.11,
            // the value 61.11 is sent; after Forcar_ICMS_BC_Aliquota = false the field holds
            // decimal.MinValue and NULL is sent. Zero counts as forced and is sent as 0.
            if (myICMS_BC_Aliquota >= 0M)
            {
                sp.Adicionar_Parametro("@hifs_base_icms", SqlDbType.Decimal, myICMS_BC_Aliquota, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_base_icms", SqlDbType.Decimal, DBNull.Value, false);
            }

            // The ICMS, PIS, COFINS, IPI rates and IVA below follow the same rule: any value below
            // zero is written as NULL.
            if (myICMS_Aliquota >= 0M)
            {
                sp.Adicionar_Parametro("@hifs_icms", SqlDbType.Decimal, myICMS_Aliquota, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_icms", SqlDbType.Decimal, DBNull.Value, false);
            }

            if (myPIS_Aliquota >= 0M)
            {
                sp.Adicionar_Parametro("@hifs_aliquota_pis", SqlDbType.Decimal, myPIS_Aliquota, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_aliquota_pis", SqlDbType.Decimal, DBNull.Value, false);
            }

            if (myCOFINS_Aliquota >= 0M)
            {
                sp.Adicionar_Parametro("@hifs_aliquota_cofins", SqlDbType.Decimal, myCOFINS_Aliquota, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_aliquota_cofins", SqlDbType.Decimal, DBNull.Value, false);
            }

            if (myIPI_Aliquota >= 0M)
            {
                sp.Adicionar_Parametro("@hifs_aliquota_ipi", SqlDbType.Decimal, myIPI_Aliquota, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_aliquota_ipi", SqlDbType.Decimal, DBNull.Value, false);
            }

            if (myIVA >= 0M)
            {
                sp.Adicionar_Parametro("@hifs_iva", SqlDbType.Decimal, myIVA, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_iva", SqlDbType.Decimal, DBNull.Value, false);
            }
            // Each CST and CSOSN follows the CFOP pattern: the getter may load the object from its
            // key, then its ID is sent, or NULL when there is none.
            if (CST_ICMS_Origem != null)
            {
                sp.Adicionar_Parametro("@hifs_trib_situ_a", SqlDbType.Char, myCST_ICMS_Origem.ID, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_trib_situ_a", SqlDbType.Char, DBNull.Value, false);
            }

            if (CST_ICMS != null)
            {
                sp.Adicionar_Parametro("@hifs_trib_situ_b", SqlDbType.Char, myCST_ICMS.ID, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_trib_situ_b", SqlDbType.Char, DBNull.Value, false);
            }

            if (CST_PIS != null)
            {
                sp.Adicionar_Parametro("@hifs_cstp_fkey", SqlDbType.VarChar, myCST_PIS.ID, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_cstp_fkey", SqlDbType.VarChar, DBNull.Value, false);
            }

            if (CST_COFINS != null)
            {
                sp.Adicionar_Parametro("@hifs_cstc_fkey", SqlDbType.VarChar, myCST_COFINS.ID, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_cstc_fkey", SqlDbType.VarChar, DBNull.Value, false);
            }
            if (CST_IPI != null)
            {
                sp.Adicionar_Parametro("@hifs_csti_fkey", SqlDbType.VarChar, myCST_IPI.ID, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_csti_fkey", SqlDbType.VarChar, DBNull.Value, false);
            }
            if (CSOSN != null)
            {
                sp.Adicionar_Parametro("@hifs_cson_fkey", SqlDbType.VarChar, myCSOSN.ID, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_cson_fkey", SqlDbType.VarChar, DBNull.Value, false);
            }

            // The enum defines only 1 and 2; any other value is written as 1, which matches how
            // _Carregar_Campos reads an unknown number.
            if (myLocal_Observacao == eLocal_Observacao.Observacao_1)
            {
                sp.Adicionar_Parametro("@hifs_add_memo_to", SqlDbType.TinyInt, 1, false);
            }
            else if (myLocal_Observacao == eLocal_Observacao.Observacao_2)
            {
                sp.Adicionar_Parametro("@hifs_add_memo_to", SqlDbType.TinyInt, 2, false);
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_add_memo_to", SqlDbType.TinyInt, 1, false);
            }

            // Stored as a bit; _Carregar_Campos reads it back with Convert.ToBoolean.
            sp.Adicionar_Parametro("@hifs_show_os", SqlDbType.Bit, myDisponivel_Ordem_Servico, false);

            // With ICMS ST off, every flag is false, both rates are 0 and both ICMS ST formula
            // keys are NULL. The BC pair is written here too, because the BC block further down
            // runs only in the else branch. Such a row loads back as ICMS_ST_Nao_Aplicar with the
            // own ICMS rate type.
            if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Nao_Aplicar)
            {
                sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                sp.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                sp.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 0);
                sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            else
            {
                // Each mode below sets a distinct flag combination. IVA_Fixo is the only one with
                // both ignorar_iva_ajustado and padrao true; since the loader tests
                // ignorar_iva_ajustado before padrao, the row reads back as IVA_Fixo, not
                // IVA_Ajustado.
                if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Fixo)
                {
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, true);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, true);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Ajustado)
                {
                    // Only @hifs_icms_st_padrao is true, which the loader reads as IVA_Ajustado
                    // once ignorar_iva_ajustado has tested false.
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, true);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota)
                {
                    // Only @hifs_icms_st_diferencial is true.
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, true);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_1)
                {
                    // The four Alt modes each set one com_base_ajustada bit, numbered in step with
                    // the mode name, and the loader tests them in that order.
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, true);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_2)
                {
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, true);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_3)
                {
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, true);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_4)
                {
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, true);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica)
                {
                    // The rate itself marks this mode: the loader picks it only when
                    // @hifs_difal_aliq_especifica is above zero. A rate of 4.5 saves as 4.5 and
                    // reads back in this mode with 4.5; a rate of 0 reads back as
                    // ICMS_ST_Nao_Aplicar.
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, myDIFAL_Aliquota_Especifica);
                    sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_DIFAL_Formula)
                {
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    // The getter is tested, not the field, so a formula known only by its key is
                    // loaded before its ID is read. Guid.Parse throws FormatException for a
                    // non-Guid ID. With no formula the key goes as NULL, and the row then reads
                    // back as ICMS_ST_Nao_Aplicar because the loader needs a non-blank
                    // hifs_mpfor_id for this mode.
                    if (Mapa_Fiscal_Formula_DIFAL == null)
                    {
                        sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(myMapa_Fiscal_Formula_DIFAL.ID));
                    }

                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_AJUSTANDO_IVA_FORA_ESTADO)
                {
                    // The two ST_IVA formula modes differ only in
                    // @hifs_icms_st_ignorar_iva_ajustado. Both read Mapa_Fiscal_Formula_ST_IVA.ID
                    // directly, so a formula must be set or loadable from myHifs_st_mpfor_id. The
                    // loader recognises both by a non-blank hifs_st_mpfor_id before it looks at
                    // any bit.
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(Mapa_Fiscal_Formula_ST_IVA.ID));
                }
                else if (this.myModalidade_ICMS_ST == eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_SEM_AJUSTAR_IVA_FORA_ESTADO)
                {
                    // ignorar_iva_ajustado true would read back as IVA_Fixo without the ST formula
                    // key, which the loader tests first.
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_iva_ajustado", SqlDbType.Bit, true);
                    sp.Adicionar_Parametro("@hifs_icms_st_padrao", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_2", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_3", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_diferencial_com_base_ajustada_4", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_difal_aliq_especifica", SqlDbType.Decimal, 0);
                    sp.Adicionar_Parametro("@hifs_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@hifs_st_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(Mapa_Fiscal_Formula_ST_IVA.ID));
                }
                // BC
                if (myICMS_ST_BC_Aliquota_Destino_Tipo == eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Mesma_Aliquota_ICMS_Proprio)
                {
                    // Using the own ICMS rate writes (false, 0), and the loader turns this pair
                    // back into Utilizar_Mesma_Aliquota_ICMS_Proprio.
                    sp.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                    sp.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 0);
                }
                else if (myICMS_ST_BC_Aliquota_Destino_Tipo == eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica)
                {
                    // Worked cases for Utilizar_Aliquota_Especifica: 0 gives (false, 0), which
                    // loads back as the own-rate type; 100 gives (true, 100); 40 gives (false,
                    // 40); any value below 0 or above 100, including decimal.MinValue, gives
                    // (true, 100), so 150 reads back as 100.
                    if (myICMS_ST_BC_Aliquota_Destino == 0.0M)
                    {
                        sp.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                        sp.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 0);
                    }
                    else if (myICMS_ST_BC_Aliquota_Destino == 100.0M)
                    {
                        // The true bit is what marks 100 on load; the loader does not look at the
                        // base value in that case.
                        sp.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, true);
                        sp.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 100);
                    }
                    else if (myICMS_ST_BC_Aliquota_Destino > 0.0M && myICMS_ST_BC_Aliquota_Destino < 100.0M)
                    {
                        sp.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, false);
                        sp.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, myICMS_ST_BC_Aliquota_Destino);
                    }
                    else
                    {
                        sp.Adicionar_Parametro("@hifs_icms_st_ignorar_reducao_icms", SqlDbType.Bit, true);
                        sp.Adicionar_Parametro("@hifs_icms_st_base_icms", SqlDbType.Decimal, 100);
                    }
                }
            }
            // The stored ID is checked with IsNullOrWhiteSpace, so an ID cleared to empty by the
            // setter saves as DBNull. When the ID is set, the getter loads the formula if it is
            // not cached, and its ID must parse as a Guid.
            if (!string.IsNullOrWhiteSpace(myHifs_ipi_mpfor_id))
            {
                sp.Adicionar_Parametro("@hifs_ipi_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(Mapa_Fiscal_Formula_IPI.ID));
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_ipi_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(myHifs_pis_mpfor_id))
            {
                // Same rule as IPI above: the key decides, the getter supplies the ID.
                sp.Adicionar_Parametro("@hifs_pis_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(Mapa_Fiscal_Formula_PIS.ID));
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_pis_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(myHifs_cofins_mpfor_id))
            {
                sp.Adicionar_Parametro("@hifs_cofins_mpfor_id", SqlDbType.UniqueIdentifier, Guid.Parse(Mapa_Fiscal_Formula_COFINS.ID));
            }
            else
            {
                sp.Adicionar_Parametro("@hifs_cofins_mpfor_id", SqlDbType.UniqueIdentifier, DBNull.Value);
            }

            // Sent in both insert and update calls with no NULL handling, so an empty cBenef is
            // written as an empty string.
            sp.Adicionar_Parametro("@hifs_cBenef", SqlDbType.VarChar, cBenef, false);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception err)
            {
                // Every exception is passed through Erros.Traduzir_Erro and the result is thrown,
                // so callers see the translated error rather than the raw database one.
                throw Erros.Traduzir_Erro(err);
            }

            // Still blank only on the insert path, because nothing above changes myID. The @chave
            // return value becomes the new key as text; a return of 57 gives the ID "57", and a
            // second Salvar on the same object then updates that row.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = sp.Retorno_Valor.ToString();
                // Marks the object as loaded even though only the ID came from the database; all
                // other fields keep the values just saved.
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads the row whose key is ID and returns whether one was found. A blank ID throws a
        /// translated CampoNaoPreenchido_Exception before any database call. When no row matches,
        /// every field keeps its previous value and false is returned.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsExcecao_Fiscal_Carregar_ID");
            // The ID text is the only parameter; the procedure's result set supplies every column
            // that _Carregar_Campos reads.
            sp.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            // _Carregar_Campos reads Rows[0] only, so it runs just when the first table has at
            // least one row.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            bool bResult = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once the fields hold their values; no reference to it is
            // kept.
            sp.Retorno_DataSet.Dispose();

            sp = null;

            return bResult;
        }


        /// <summary>
        /// Copies the first row of the first table into the fields. Each foreign key is stored as a
        /// string and its cached object is set to null, so the next getter access loads the object
        /// for the new key instead of returning one from an earlier record. NULL numeric columns
        /// arrive as DBNull, whose ToString() is an empty string, and that is the test that chooses
        /// the decimal.MinValue sentinel.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["hifs_id"].ToString();

            // The code keeps any padding, while name, description and most keys are trimmed.
            myCodigo = dsQry.Tables[0].Rows[0]["hifs_code"].ToString();

            myNome = dsQry.Tables[0].Rows[0]["hifs_nome"].ToString().Trim();

            myHistorico = dsQry.Tables[0].Rows[0]["hifs_desc"].ToString().Trim();

            myHifs_cfop_alternativo = dsQry.Tables[0].Rows[0]["hifs_cfop_alternativo"].ToString().Trim();
            // Dropping the cache makes CFOP_Dentro_UF load from the key just read.
            myCFOP_Dentro_UF = null;

            myNatureza_Operacao_Dentro_UF = dsQry.Tables[0].Rows[0]["hifs_cfop_desc"].ToString().Trim();

            hifs_cfop_outs = dsQry.Tables[0].Rows[0]["hifs_cfop_outs"].ToString();
            myCFOP_Fora_UF = null;
            myNatureza_Operacao_Fora_UF = dsQry.Tables[0].Rows[0]["hifs_cfop_outs_desc"].ToString().Trim();

            // Example: a NULL hifs_base_icms gives decimal.MinValue, so Forcar_ICMS_BC_Aliquota
            // reads false; a stored 0 gives 0, so it reads true.
            if (dsQry.Tables[0].Rows[0]["hifs_base_icms"].ToString() == string.Empty)
            {
                myICMS_BC_Aliquota = decimal.MinValue;
            }
            else
            {
                myICMS_BC_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_base_icms"]);
            }

            if (dsQry.Tables[0].Rows[0]["hifs_icms"].ToString() == string.Empty)
            {
                myICMS_Aliquota = decimal.MinValue;
            }
            else
            {
                myICMS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_icms"]);
            }

            if (dsQry.Tables[0].Rows[0]["hifs_aliquota_pis"].ToString() == string.Empty)
            {
                myPIS_Aliquota = decimal.MinValue;
            }
            else
            {
                myPIS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_aliquota_pis"]);
            }

            if (dsQry.Tables[0].Rows[0]["hifs_aliquota_cofins"].ToString() == string.Empty)
            {
                myCOFINS_Aliquota = decimal.MinValue;
            }
            else
            {
                myCOFINS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_aliquota_cofins"]);
            }

            if (dsQry.Tables[0].Rows[0]["hifs_aliquota_ipi"].ToString() == string.Empty)
            {
                myIPI_Aliquota = decimal.MinValue;
            }
            else
            {
                myIPI_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_aliquota_ipi"]);
            }

            myHifs_trib_situ_a = dsQry.Tables[0].Rows[0]["hifs_trib_situ_a"].ToString().Trim();
            // Each CST cache is cleared next to its key for the same reason as the CFOPs.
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

            // Compares the text form, so only "1" and "2" are recognised; NULL or any other number
            // gives Observacao_1.
            if (dsQry.Tables[0].Rows[0]["hifs_add_memo_to"].ToString() == "1")
            {
                myLocal_Observacao = eLocal_Observacao.Observacao_1;
            }
            else if (dsQry.Tables[0].Rows[0]["hifs_add_memo_to"].ToString() == "2")
            {
                myLocal_Observacao = eLocal_Observacao.Observacao_2;
            }
            else
            {
                myLocal_Observacao = eLocal_Observacao.Observacao_1;
            }


            // Both ICMS ST formula caches are dropped; only the branch matching the stored mode
            // sets the key for one of them.
            myMapa_Fiscal_Formula_DIFAL = null;
            myMapa_Fiscal_Formula_ST_IVA = null;

            // The order of the tests matters. The ST formula key comes first because SEM_AJUSTAR
            // rows also carry ignorar_iva_ajustado = true, which the next test would read as
            // IVA_Fixo. ignorar_iva_ajustado is tested before padrao because IVA_Fixo rows carry
            // both. The bits come before the specific rate, and the rate before the DIFAL formula
            // key.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["hifs_st_mpfor_id"].ToString()))
            {
                if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_ignorar_iva_ajustado"]))
                {
                    myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_SEM_AJUSTAR_IVA_FORA_ESTADO;
                }
                else
                {
                    myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_ST_IVA_Formula_AJUSTANDO_IVA_FORA_ESTADO;
                }
                // Only one of the two ICMS ST formula keys is kept; the other is cleared.
                myHifs_mpfor_id = string.Empty;
                myHifs_st_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_st_mpfor_id"].ToString();
            }
            else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_ignorar_iva_ajustado"]))
            {
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Fixo;
            }
            else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_padrao"]))
            {
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_IVA_Ajustado;
            }
            else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial"]))
            {
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota;
            }
            else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada"]))
            {
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_1;
            }
            else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada_2"]))
            {
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_2;
            }
            else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada_3"]))
            {
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_3;
            }
            else if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_diferencial_com_base_ajustada_4"]))
            {
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Ajuste_Base_Destino_Alt_4;
            }
            else if (Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_difal_aliq_especifica"]) > 0.0M)
            {
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_Diferencial_Aliquota_Com_Aliquota_Especifica;
                myDIFAL_Aliquota_Especifica = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_difal_aliq_especifica"]);
            }
            else if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["hifs_mpfor_id"].ToString()))
            {
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Aplicar_DIFAL_Formula;
                // The DIFAL key is kept and the ST key cleared, the reverse of the ST_IVA branch
                // above.
                myHifs_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_mpfor_id"].ToString();
                myHifs_st_mpfor_id = string.Empty;
            }
            else
            {
                // No flag, no rate above zero and no formula key: ICMS ST is off and the specific
                // rate is reset to 0.
                myModalidade_ICMS_ST = eModalidade_ICMS_ST.ICMS_ST_Nao_Aplicar;
                myDIFAL_Aliquota_Especifica = 0;
            }

            if (dsQry.Tables[0].Rows[0]["hifs_iva"].ToString() == string.Empty)
            {
                myIVA = decimal.MinValue;
            }
            else
            {
                myIVA = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_iva"]);
            }

            // Reverse of the BC block in Salvar. The ignorar_reducao bit means 100; a base
            // strictly between 0 and 100 is a specific rate; anything else, including 0 or 100
            // without the bit, becomes the own-rate type with the sentinel. Example: (false, 40)
            // gives Utilizar_Aliquota_Especifica with 40, and (false, 0) gives
            // Utilizar_Mesma_Aliquota_ICMS_Proprio.
            if (Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_icms_st_ignorar_reducao_icms"]))
            {
                myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica;
                myICMS_ST_BC_Aliquota_Destino = 100M;
            }
            else if (Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_icms_st_base_icms"]) > 0.0M && Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_icms_st_base_icms"]) < 100.0M)
            {
                myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Aliquota_Especifica;
                myICMS_ST_BC_Aliquota_Destino = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["hifs_icms_st_base_icms"]);
            }
            else
            {
                myICMS_ST_BC_Aliquota_Destino_Tipo = eICMS_ST_BC_Aliquota_Destino_Tipo.Utilizar_Mesma_Aliquota_ICMS_Proprio;
                myICMS_ST_BC_Aliquota_Destino = decimal.MinValue;
            }

            // These formula keys are read for every mode and are not trimmed; a NULL column gives
            // an empty key, so the getter returns null.
            myHifs_ipi_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_ipi_mpfor_id"].ToString();
            myMapa_Fiscal_Formula_IPI = null;
            myHifs_pis_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_pis_mpfor_id"].ToString();
            myMapa_Fiscal_Formula_PIS = null;
            myHifs_cofins_mpfor_id = dsQry.Tables[0].Rows[0]["hifs_cofins_mpfor_id"].ToString();
            myMapa_Fiscal_Formula_COFINS= null;

            cBenef = dsQry.Tables[0].Rows[0]["hifs_cBenef"].ToString();

            // Loaded last.
            myDisponivel_Ordem_Servico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["hifs_show_os"]);
        }
        /// <summary>
        /// Loads the CST on first read from myHifs_cstc_fkey and caches it. It uses the shared
        /// connection when that is open, and otherwise a private one that is closed after loading.
        /// An empty key returns null.
        /// </summary>
        public clsCST_COFINS CST_COFINS
        {
            get
            {
                if (myCST_COFINS == null)
                {
                    if (myHifs_cstc_fkey != string.Empty)
                    {
                        if ((myConexao.Estado_Conexao == ConnectionState.Open))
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

                }
                return myCST_COFINS;
            }
            set
            {
                // Cache and key change together; assigning null clears the key so Salvar sends
                // NULL.
                myCST_COFINS = value;
                if (value != null)
                {
                    myHifs_cstc_fkey = myCST_COFINS.ID;
                }
                else
                {
                    myHifs_cstc_fkey = string.Empty;
                }
            }
        }
        /// <summary>
        /// Same load-and-cache steps as CST_COFINS, keyed by myHifs_cstp_fkey.
        /// </summary>
        public clsCST_PIS CST_PIS
        {
            get
            {
                if (myCST_PIS == null)
                {
                    if (myHifs_cstp_fkey != string.Empty)
                    {
                        if ((myConexao.Estado_Conexao == ConnectionState.Open))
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

                }
                return myCST_PIS;
            }
            set
            {
                myCST_PIS = value;
                if (value != null)
                {
                    myHifs_cstp_fkey = myCST_PIS.ID;
                }
                else
                {
                    myHifs_cstp_fkey = string.Empty;
                }
            }
        }
        /// <summary>
        /// Same load-and-cache steps as CST_COFINS, keyed by myHifs_csti_fkey.
        /// </summary>
        public clsCST_IPI CST_IPI
        {
            get
            {
                if (myCST_IPI == null)
                {
                    if (myHifs_csti_fkey != string.Empty)
                    {
                        if ((myConexao.Estado_Conexao == ConnectionState.Open))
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

                }
                return myCST_IPI;
            }
            set
            {
                myCST_IPI = value;
                if (value != null)
                {
                    myHifs_csti_fkey = myCST_IPI.ID;
                }
                else
                {
                    myHifs_csti_fkey = string.Empty;
                }
            }
        }
        /// <summary>
        /// Same load-and-cache steps as CST_COFINS, keyed by myHifs_cson_fkey.
        /// </summary>
        public clsCSOSN CSOSN
        {
            get
            {
                if (myCSOSN == null)
                {
                    if (myHifs_cson_fkey != string.Empty)
                    {
                        if ((myConexao.Estado_Conexao == ConnectionState.Open))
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

                }
                return myCSOSN;
            }
            set
            {
                myCSOSN = value;
                if (value != null)
                {
                    myHifs_cson_fkey = myCSOSN.ID;
                }
                else
                {
                    myHifs_cson_fkey = string.Empty;
                }
            }
        }
        /// <summary>
        /// Same load-and-cache steps as CST_COFINS, keyed by myHifs_trib_situ_b.
        /// </summary>
        public clsCST_ICMS CST_ICMS
        {
            get
            {
                if (myCST_ICMS == null)
                {
                    if (myHifs_trib_situ_b != string.Empty)
                    {
                        if ((myConexao.Estado_Conexao == ConnectionState.Open))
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

                }
                return myCST_ICMS;
            }
            set
            {
                myCST_ICMS = value;
                if (value != null)
                {
                    myHifs_trib_situ_b = myCST_ICMS.ID;
                }
                else
                {
                    myHifs_trib_situ_b = string.Empty;
                }
            }
        }
        /// <summary>
        /// Same load-and-cache steps as CST_COFINS, keyed by myHifs_trib_situ_a.
        /// </summary>
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            get
            {
                if (myCST_ICMS_Origem == null)
                {
                    if (myHifs_trib_situ_a != string.Empty)
                    {
                        if ((myConexao.Estado_Conexao == ConnectionState.Open))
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

                }
                return myCST_ICMS_Origem;
            }
            set
            {
                myCST_ICMS_Origem = value;
                if (value != null)
                {
                    myHifs_trib_situ_a = myCST_ICMS_Origem.ID;
                }
                else
                {
                    myHifs_trib_situ_a = string.Empty;
                }
            }
        }
        /// <summary>
        /// True means a rate is set, zero or above. Setting true resets the rate to 0 even if one
        /// was set, so set this before COFINS_Aliquota; setting false discards the rate.
        /// </summary>
        public bool Forcar_COFINS_Aliquota
        {
            get
            {
                return myCOFINS_Aliquota >= 0M;
            }
            set
            {
                if (value)
                {
                    myCOFINS_Aliquota = 0M;
                }
                else
                {
                    myCOFINS_Aliquota = decimal.MinValue;
                }
            }
        }

        /// <summary>
        /// Holds decimal.MinValue when not forced, so check Forcar_COFINS_Aliquota before using it.
        /// Assigning a negative value has the same effect as Forcar_COFINS_Aliquota = false.
        /// </summary>
        public decimal COFINS_Aliquota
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
        /// Same rule as Forcar_COFINS_Aliquota: true resets the PIS rate to 0, false sets the
        /// sentinel.
        /// </summary>
        public bool Forcar_PIS_Aliquota
        {
            get
            {
                return myPIS_Aliquota >= 0M;
            }
            set
            {
                if (value)
                {
                    myPIS_Aliquota = 0M;
                }
                else
                {
                    myPIS_Aliquota = decimal.MinValue;
                }
            }
        }

        /// <summary>
        /// decimal.MinValue when not forced; a negative value is saved as NULL.
        /// </summary>
        public decimal PIS_Aliquota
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
        /// Same rule as Forcar_COFINS_Aliquota, applied to the IPI rate.
        /// </summary>
        public bool Forcar_IPI_Aliquota
        {
            get
            {
                return myIPI_Aliquota >= 0M;
            }
            set
            {
                if (value)
                {
                    myIPI_Aliquota = 0M;
                }
                else
                {
                    myIPI_Aliquota = decimal.MinValue;
                }
            }
        }

        /// <summary>
        /// decimal.MinValue when not forced; a negative value is saved as NULL.
        /// </summary>
        public decimal IPI_Aliquota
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
        /// Same rule as Forcar_COFINS_Aliquota, applied to the ICMS rate.
        /// </summary>
        public bool Forcar_ICMS_Aliquota
        {
            get
            {
                return myICMS_Aliquota >= 0M;
            }
            set
            {
                if (value)
                {
                    myICMS_Aliquota = 0M;
                }
                else
                {
                    myICMS_Aliquota = decimal.MinValue;
                }
            }
        }

        /// <summary>
        /// decimal.MinValue when not forced; a negative value is saved as NULL.
        /// </summary>
        public decimal ICMS_Aliquota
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
        /// Same rule as Forcar_COFINS_Aliquota, applied to the ICMS base rate.
        /// </summary>
        public bool Forcar_ICMS_BC_Aliquota
        {
            get
            {
                return myICMS_BC_Aliquota >= 0M;
            }
            set
            {
                if (value)
                {
                    myICMS_BC_Aliquota = 0M;
                }
                else
                {
                    myICMS_BC_Aliquota = decimal.MinValue;
                }
            }
        }

        /// <summary>
        /// decimal.MinValue when not forced; a negative value is saved as NULL.
        /// </summary>
        public decimal ICMS_BC_Aliquota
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
        /// Keyed by hifs_cfop_outs with the same load-and-cache steps as the other related objects;
        /// Convert.ToString leaves the string key unchanged.
        /// </summary>
        public clsCFOP CFOP_Fora_UF
        {
            get
            {
                if (myCFOP_Fora_UF == null)
                {
                    if (hifs_cfop_outs != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCFOP_Fora_UF = new clsCFOP(mySessao, myConexao);
                            myCFOP_Fora_UF.ID = Convert.ToString(hifs_cfop_outs);
                            myCFOP_Fora_UF.Carregar();
                        }
                        else
                        {
                            myCFOP_Fora_UF = new clsCFOP(mySessao, myConexao.String_Conexao);
                            myCFOP_Fora_UF.ID = Convert.ToString(hifs_cfop_outs);
                            myCFOP_Fora_UF.Carregar();
                            myCFOP_Fora_UF.Conexao.Fechar();
                        }
                    }
                }
                return myCFOP_Fora_UF;
            }
            set
            {
                myCFOP_Fora_UF = value;
                if (value != null)
                {
                    hifs_cfop_outs = myCFOP_Fora_UF.ID;
                }
                else
                {
                    hifs_cfop_outs = string.Empty;
                }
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

        public clsCFOP CFOP_Dentro_UF
        {
            get
            {
                if (myCFOP_Dentro_UF == null)
                {
                    if (myHifs_cfop_alternativo != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCFOP_Dentro_UF = new clsCFOP(mySessao, myConexao);
                            myCFOP_Dentro_UF.ID = Convert.ToString(myHifs_cfop_alternativo);
                            myCFOP_Dentro_UF.Carregar();
                        }
                        else
                        {
                            myCFOP_Dentro_UF = new clsCFOP(mySessao, myConexao.String_Conexao);
                            myCFOP_Dentro_UF.ID = Convert.ToString(myHifs_cfop_alternativo);
                            myCFOP_Dentro_UF.Carregar();
                            myCFOP_Dentro_UF.Conexao.Fechar();
                        }
                    }
                }
                return myCFOP_Dentro_UF;
            }
            set
            {
                myCFOP_Dentro_UF = value;
                if (value != null)
                {
                    myHifs_cfop_alternativo = myCFOP_Dentro_UF.ID;
                }
                else
                {
                    myHifs_cfop_alternativo = string.Empty;
                }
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

        /// <summary>
        /// Written to the database only when Salvar inserts a new row.
        /// </summary>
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
        /// Setting ID does not clear the other fields: Carregar replaces them only when a row is
        /// found, and Salvar with a non-blank ID updates that row with whatever the fields hold.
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
        /// Uses the decimal.MinValue sentinel; a negative IVA is saved as NULL.
        /// </summary>
        public decimal IVA 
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
        /// Setting a mode does not set its data. When Salvar runs, the ST_IVA modes read
        /// Mapa_Fiscal_Formula_ST_IVA, DIFAL_Formula reads Mapa_Fiscal_Formula_DIFAL, and the
        /// specific-rate mode reads DIFAL_Aliquota_Especifica.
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
        /// Private, so the observation slot can be changed only inside this class; its value
        /// otherwise comes from the default or from _Carregar_Campos.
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
        /// Same rule as the rate flags: true resets IVA to 0, false sets the sentinel.
        /// </summary>
        public bool Forcar_IVA
        {
            get
            {
                return myIVA >= 0M;
            }
            set
            {
                if (value)
                {
                    myIVA = 0M;
                }
                else
                {
                    myIVA = decimal.MinValue;
                }
            }
        }

        /// <summary>
        /// Paired with ICMS_ST_BC_Aliquota_Destino; Salvar ignores both when the mode is
        /// ICMS_ST_Nao_Aplicar.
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
        /// A percentage; Salvar writes any value outside 0 to 100 as 100 with the ignorar_reducao
        /// bit set.
        /// </summary>
        public decimal ICMS_ST_BC_Aliquota_Destino 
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
        /// Saved only in the specific-rate mode; a value of 0 or below there reads back as
        /// ICMS_ST_Nao_Aplicar.
        /// </summary>
        public decimal DIFAL_Aliquota_Especifica 
        { 
            get 
            { 
                return myDIFAL_Aliquota_Especifica; 
            } 
            set 
            { 
                myDIFAL_Aliquota_Especifica = value; 
            } 
        }
    }
}
