/*
 * Holds one movement-type record read from the database: its tax and stock flags, CFOP codes, and
 * the keys of related tax-code objects. Carregar chooses a stored procedure by Pkey or ID, runs it
 * into a DataSet and, when a row comes back, _Carregar_Campos copies the columns into the
 * properties. Each related object (CST PIS, COFINS, ICMS, IPI, the SPED IPI framing code and the
 * fiscal exception) is kept only as a key until its property is first read. On that first read it
 * is loaded with this object's session, either on the open connection or on a new connection that
 * is closed afterwards. Branch permissions are added or removed by stored procedures keyed on
 * Pkey.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Uses mySessao, myConexao and myCarregado without declaring them, so they come from
    /// ClasseBase; every lazy loader below hands the same session to the related object it creates.
    /// </summary>
    public class clsTipo_Movimento : ClasseBase
    {
        #region Enums
        /// <summary>
        /// _Carregar_Campos sets Entrada only when moty_tipo upper-cases to "E" and sets Saida for
        /// every other value.
        /// </summary>
        public enum eTipo
        {
            Entrada,
            Saida
        }
        #endregion

        #region Atributos

        /// <summary>
        /// Carregar tries this key first, and both permission methods throw while it is blank, so
        /// it must be set (normally by Carregar) before those calls.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue marks an unset ID; Carregar throws only when this sentinel is still present
        /// and Pkey is also blank.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// A new object starts as Entrada until Carregar reads moty_tipo.
        /// </summary>
        public eTipo Tipo { get; set; } = eTipo.Entrada;
        public bool Entrada_Obriga_Pedido_de_Compra { get; set; } = false;
        public bool Gerar_Ordem_Producao_Em_Cascata { get; set; } = false;

        public string Natureza_Operacao { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public bool Movimenta_Estoque { get; set; } = false;

        /// <summary>
        /// Loaded from moty_cfop_code, moty_cfop_oust and moty_cfop_ouco; the codes are kept as
        /// strings and never parsed here.
        /// </summary>
        public string CFOP_Interno { get; set; } = string.Empty;
        public string CFOP_Interestadual { get; set; } = string.Empty;
        public string CFOP_Operacao_Exterior { get; set; } = string.Empty;

        /// <summary>
        /// Holds the CST PIS key even when the object is not loaded; an empty or whitespace key
        /// means there is no related record, and the getter then returns null.
        /// </summary>
        private string myMoty_cstp_fkey = string.Empty;
        private clsCST_PIS myCST_PIS = null;
        /// <summary>
        /// Loads on first read and caches the result, so later reads make no query until the setter
        /// or _Carregar_Campos clears the cache.
        /// </summary>
        public clsCST_PIS CST_PIS
        {
            get
            {
                if ((myCST_PIS == null) && (!myMoty_cstp_fkey.IsNullOrWhiteSpace()))
                {
                    // When the connection is already open it is shared with the child object and
                    // left open, so the caller's connection state is unchanged.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao);
                        myCST_PIS.ID = myMoty_cstp_fkey;
                        myCST_PIS.Carregar();
                    }
                    else
                    {
                        // Otherwise the child gets its own connection built from the connection
                        // string, which is closed right after loading so no connection stays open.
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
                        myCST_PIS.ID = myMoty_cstp_fkey;
                        myCST_PIS.Carregar();
                        myCST_PIS.Conexao.Fechar();
                    }
                }

                return myCST_PIS;
            }
            // Keeps the key in step with the object: assigning null empties the key, so the getter
            // will not reload the old record.
            set
            {
                myCST_PIS = value;
                if (value != null)
                    myMoty_cstp_fkey = myCST_PIS.ID;
                else
                    myMoty_cstp_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Same lazy-load and cache pattern as CST_PIS, keyed by the moty_cstc_fkey column.
        /// </summary>
        private string myMoty_cstc_fkey = string.Empty;
        private clsCST_COFINS myCST_COFINS = null;
        public clsCST_COFINS CST_COFINS
        {
            get
            {
                if ((myCST_COFINS == null) && (!myMoty_cstc_fkey.IsNullOrWhiteSpace()))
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

                return myCST_COFINS;
            }
            set
            {
                myCST_COFINS = value;
                if (value != null)
                    myMoty_cstc_fkey = myCST_COFINS.ID;
                else
                    myMoty_cstc_fkey = string.Empty;
            }
        }

        /// <summary>
        /// CST_ICMS is keyed by the moty_sitr_fkey column, not by a cst-named column; the loading
        /// pattern matches CST_PIS.
        /// </summary>
        private string myMoty_sitr_fkey = string.Empty;
        private clsCST_ICMS myCST_ICMS = null;
        public clsCST_ICMS CST_ICMS
        {
            get
            {
                if ((myCST_ICMS == null) && (!myMoty_sitr_fkey.IsNullOrWhiteSpace()))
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

                return myCST_ICMS;
            }
            set
            {
                myCST_ICMS = value;
                if (value != null)
                    myMoty_sitr_fkey = myCST_ICMS.ID;
                else
                    myMoty_sitr_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Same lazy-load and cache pattern as CST_PIS, keyed by the moty_csti_fkey column.
        /// </summary>
        private string myMoty_csti_fkey = string.Empty;
        private clsCST_IPI myCST_IPI = null;
        public clsCST_IPI CST_IPI
        {
            get
            {
                if ((myCST_IPI == null) && (!myMoty_csti_fkey.IsNullOrWhiteSpace()))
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

                return myCST_IPI;
            }
            set
            {
                myCST_IPI = value;
                if (value != null)
                    myMoty_csti_fkey = myCST_IPI.ID;
                else
                    myMoty_csti_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Loaded from the moty_calc_icms, _ipi, _pis, _cofins and _iss columns respectively.
        /// </summary>
        public bool Debitar_Creditar_ICMS { get; set; } = false;
        public bool Debitar_Creditar_IPI { get; set; } = false;
        public bool Debitar_Creditar_PIS { get; set; } = false;
        public bool Debitar_Creditar_COFINS { get; set; } = false;
        public bool Calcular_ISS { get; set; } = false;

        /// <summary>
        /// Stored as the raw moty_mov_custo_formula text; nothing in this class evaluates it.
        /// </summary>
        public string Formula_Formacao_Custo { get; set; } = string.Empty;
        public bool Forcar_Custo_Medio { get; set; } = false;
        public bool Forcar_Custo_Zerado { get; set; } = false;
        public bool Atualizar_Custo_Reposicao_Sem_Exibir_Tela_Aumento { get; set; } = false;
        public bool Exibir_Tela_Aumento_Custos_e_Precos { get; set; } = false;

        public bool Gera_Financeiro { get; set; } = false;
        public bool Movimento_de_Venda_Faturamento { get; set; } = false;

        /// <summary>
        /// Key of the SPED IPI framing code, filled from moty_spcei_id; the property below follows
        /// the same lazy pattern as CST_PIS.
        /// </summary>
        private string myMoty_spcei_id = string.Empty;
        private SPED.clsSPED_Codigo_Enquadramento_IPI mySPED_Codigo_Enquadramento_IPI = null;
        public SPED.clsSPED_Codigo_Enquadramento_IPI SPED_Codigo_Enquadramento_IPI
        {
            get
            {
                if ((mySPED_Codigo_Enquadramento_IPI == null) && (!myMoty_spcei_id.IsNullOrWhiteSpace()))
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

                return mySPED_Codigo_Enquadramento_IPI;
            }
            set
            {
                mySPED_Codigo_Enquadramento_IPI = value;
                if (value != null)
                    myMoty_spcei_id = mySPED_Codigo_Enquadramento_IPI.ID;
                else
                    myMoty_spcei_id = string.Empty;
            }
        }

        /// <summary>
        /// Key of the linked fiscal exception, filled from moty_hifs_id; an empty key makes
        /// Excecao_Fiscal_Vinculada return null without a query.
        /// </summary>
        private string myMoty_hifs_id = string.Empty;
        private clsExcecao_Fiscal myExcecao_Fiscal_Vinculada = null;
        public clsExcecao_Fiscal Excecao_Fiscal_Vinculada
        {
            get
            {
                if ((myExcecao_Fiscal_Vinculada == null) && (!myMoty_hifs_id.IsNullOrWhiteSpace()))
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

                return myExcecao_Fiscal_Vinculada;
            }
            set
            {
                myExcecao_Fiscal_Vinculada = value;
                if (value != null)
                    myMoty_hifs_id = myExcecao_Fiscal_Vinculada.ID;
                else
                    myMoty_hifs_id = string.Empty;
            }
        }

        /// <summary>
        /// These flags stay false until Carregar fills them from the moty_* columns.
        /// </summary>
        public bool IPI_na_Base_ICMS { get; set; } = false;
        public bool Forcar_Venda_ICMS_Nao_Contribuinte { get; set; } = false;
        public bool Calcular_ICMS_ST { get; set; } = false;

        public bool Transportar_Observacao_PV_para_Solicitacao_Faturamento { get; set; } = false;
        public bool Transportar_Observacao_Interna_PV_para_Solicitacao_Faturamento { get; set; } = false;
        public bool OP_Bloquear_Baixa_Saldo_Negativo { get; set; } = false;
        public bool Bloquear_Liberacao_PV_Sem_Saldo_Fisico { get; set; } = false;
        public bool Permitir_Movimentacao_Sem_Saldo { get; set; } = false;
        public bool Frete_Base_ICMS { get; set; } = false;
        public bool Frete_Base_IPI { get; set; } = false;
        public bool Descontar_ICMS_Orgaos_Publicos { get; set; } = false;
        public bool Descontar_Zona_Franca_ICMS { get; set; } = false;
        public bool Descontar_Zona_Franca_PIS { get; set; } = false;
        public bool Descontar_Zona_Franca_COFINS { get; set; } = false;
        public bool Movimento_de_Controle_Remessas_Terceiros { get; set; } = false;
        #endregion

        #region Construtor
        /// <summary>
        /// The three overloads only forward to ClasseBase; which overload is used decides what
        /// myConexao holds for Carregar and the lazy loaders.
        /// </summary>
        public clsTipo_Movimento(clsSessao objSessao) : base(objSessao) { }
        public clsTipo_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos
        public void Salvar()
        {

        }

        /// <summary>
        /// Returns true when the procedure found a row and the properties were filled; returns
        /// false and leaves the properties untouched when no row came back.
        /// </summary>
        public bool Carregar()
        {
            // At least one identifier is needed; the exception is passed through
            // Erros.Traduzir_Erro before it is thrown.
            if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
            }

            Stored_Procedure myStored_Procedure;
            // Pkey takes priority: when both Pkey and ID are set, only Pkey is sent and ID is
            // ignored.
            if (!string.IsNullOrWhiteSpace(Pkey))
            {
                myStored_Procedure = new Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Carregar_ID");
                myStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.VarChar, Pkey, false);
            }
            else
            {
                myStored_Procedure = new Stored_Procedure("sp_clsTipo_Movimento_Carregar_ID");
                myStored_Procedure.Adicionar_Parametro("@moty_id", SqlDbType.Int, ID, false);
            }

            bool bRetorno;
            try
            {
                // Any failure running the procedure is rethrown through Erros.Traduzir_Erro, so
                // callers see the translated exception, not the raw one.
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // Only the first row of the first table is read; any extra rows are ignored.
            if (myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myStored_Procedure.Retorno_DataSet);
            }
            // The row count is read before the DataSet is disposed, because the result depends on
            // it.
            bRetorno = myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myStored_Procedure.Retorno_DataSet.Dispose();
            myStored_Procedure = null;
            return bRetorno;
        }

        /// <summary>
        /// Expects the first table to have at least one row and every column named below;
        /// Convert.ToBoolean on a DBNull column throws, so each boolean column must be non-null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Sets the inherited loaded flag before any column is read, so the flag is already
            // true if a later conversion throws.
            myCarregado = true;
            Pkey = dsQry.Tables[0].Rows[0]["moty_pkey"].ToString();
            // Overwrites ID with the stored value, so an object looked up by Pkey ends with both
            // identifiers filled.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["moty_id"]);
            Nome = dsQry.Tables[0].Rows[0]["moty_desc"].ToString();
            // Example: "e" upper-cases to "E" and gives Entrada; "S", "X" or an empty value all
            // give Saida.
            if (dsQry.Tables[0].Rows[0]["moty_tipo"].ToString().ToUpper() == "E")
                Tipo = eTipo.Entrada;
            else
                Tipo = eTipo.Saida;

            Movimenta_Estoque = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_movi_esto"]);
            Codigo = dsQry.Tables[0].Rows[0]["moty_code"].ToString();
            Natureza_Operacao = dsQry.Tables[0].Rows[0]["moty_cfop_desc"].ToString();
            Gerar_Ordem_Producao_Em_Cascata = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_op_cascata"]);
            Entrada_Obriga_Pedido_de_Compra = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_exigir_pedido_compra"]);

            CFOP_Interno = dsQry.Tables[0].Rows[0]["moty_cfop_code"].ToString();
            CFOP_Interestadual = dsQry.Tables[0].Rows[0]["moty_cfop_oust"].ToString();
            CFOP_Operacao_Exterior = dsQry.Tables[0].Rows[0]["moty_cfop_ouco"].ToString();

            // Each cached object is cleared right after its new key is stored, so the next read of
            // the property loads the record for this row, not a stale one.
            myMoty_cstp_fkey = dsQry.Tables[0].Rows[0]["moty_cstp_fkey"].ToString();
            myCST_PIS = null;
            myMoty_cstc_fkey = dsQry.Tables[0].Rows[0]["moty_cstc_fkey"].ToString();
            myCST_COFINS = null;
            myMoty_sitr_fkey = dsQry.Tables[0].Rows[0]["moty_sitr_fkey"].ToString();
            myCST_ICMS = null;
            myMoty_csti_fkey = dsQry.Tables[0].Rows[0]["moty_csti_fkey"].ToString();
            myCST_IPI = null;
            Debitar_Creditar_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_icms"]);
            Debitar_Creditar_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_ipi"]);
            Debitar_Creditar_PIS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_pis"]);
            Debitar_Creditar_COFINS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_cofins"]);
            Calcular_ISS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_iss"]);

            Formula_Formacao_Custo = dsQry.Tables[0].Rows[0]["moty_mov_custo_formula"].ToString();
            Forcar_Custo_Medio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_forcar_custo_medio"]);
            Forcar_Custo_Zerado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_forcar_custo_zero"]);

            Gera_Financeiro = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_gera_dupl"]);

            Movimento_de_Venda_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_venda"]);

            // The fiscal exception and the SPED code are cleared for the same reason, here just
            // before their keys are replaced.
            myExcecao_Fiscal_Vinculada = null;
            myMoty_hifs_id = dsQry.Tables[0].Rows[0]["moty_hifs_id"].ToString();

            IPI_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_ipi_base_icms"]);
            Forcar_Venda_ICMS_Nao_Contribuinte = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_force_icms_local"]);
            Calcular_ICMS_ST = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_subst_trib"]);

            mySPED_Codigo_Enquadramento_IPI = null;
            myMoty_spcei_id = dsQry.Tables[0].Rows[0]["moty_spcei_id"].ToString();

            Atualizar_Custo_Reposicao_Sem_Exibir_Tela_Aumento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_auto_upd_custo_cad_prod"]);
            Exibir_Tela_Aumento_Custos_e_Precos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_show_updte_custo"]);

            Transportar_Observacao_PV_para_Solicitacao_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_solbp_memo"]);
            Transportar_Observacao_Interna_PV_para_Solicitacao_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_solbp_memo_interno"]);
            OP_Bloquear_Baixa_Saldo_Negativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_op_negative_block"]);
            Bloquear_Liberacao_PV_Sem_Saldo_Fisico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_bloquear_lib_selo_sem_saldo_fisico"]);
            Permitir_Movimentacao_Sem_Saldo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_stock_negative"]);
            Frete_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_frete_icms"]);
            Frete_Base_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_frete_ipi"]);
            Descontar_ICMS_Orgaos_Publicos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_desconto_icms"]);
            Descontar_Zona_Franca_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_Desconto_ZFM_ICMS"]);
            Descontar_Zona_Franca_PIS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_Desconto_ZFM_PIS"]);
            Descontar_Zona_Franca_COFINS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_Desconto_ZFM_COFINS"]);
            Movimento_de_Controle_Remessas_Terceiros = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_controle_remessas"]);
        }

        /// <summary>
        /// Grants the given branch access to this movement type by sending Pkey and objFilial.ID to
        /// the procedure; a null objFilial throws NullReferenceException when its ID is read.
        /// </summary>
        public void Adicionar_Permissao_Filial(clsFilial objFilial)
        {
            // The check covers Pkey, though the message names the field "ID"; an int ID alone is
            // not enough here.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myStored_Procedure;
            myStored_Procedure = new Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Adicionar_Permissao_Filial");
            myStored_Procedure.Adicionar_Parametro("@motys_moty_fkey", SqlDbType.Char, Pkey, false);
            myStored_Procedure.Adicionar_Parametro("@motys_site", SqlDbType.Char, objFilial.ID, false);

            // Runs on this object's connection with no try/catch, so errors reach the caller
            // untranslated, unlike in Carregar.
            myConexao.Executar_Stored_Procedure(myStored_Procedure);
        }

        /// <summary>
        /// Mirror of Adicionar_Permissao_Filial: same precondition on Pkey and the same two
        /// parameters, but it calls the procedure that removes the branch permission.
        /// </summary>
        public void Remover_Permissao_Filial(clsFilial objFilial)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myStored_Procedure;
            myStored_Procedure = new Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Remover_Permissao_Filial");
            myStored_Procedure.Adicionar_Parametro("@motys_moty_fkey", SqlDbType.Char, Pkey, false);
            myStored_Procedure.Adicionar_Parametro("@motys_site", SqlDbType.Char, objFilial.ID, false);

            myConexao.Executar_Stored_Procedure(myStored_Procedure);
        }
        #endregion
    }
}
