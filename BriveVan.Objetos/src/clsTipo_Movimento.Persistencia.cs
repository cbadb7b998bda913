/*
 * Loads a movement type record from the database and grants or revokes its use by branches, all
 * through stored procedures run on the shared connection myConexao. Carregar picks the procedure
 * by whichever key is set, Pkey before ID, runs it, and hands the first result table to
 * _Carregar_Campos. That method copies the first row into the properties declared in the other
 * part of the class. It also clears the cached related fiscal objects so that their getters reload
 * them by the new keys. Adicionar_Permissao_Filial and Remover_Permissao_Filial need Pkey to be
 * set, and a successful Carregar sets it.
 */
using System;
using System.Data;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Implementa o objeto para a classe 'clsTipo_Movimento'
    /// </summary>
    public partial class clsTipo_Movimento : ClasseBase
	{
		#region Construtores
		/// <summary>
		/// Construtor principal para 'clsTipo_Movimento'
		/// </summary>
        public clsTipo_Movimento() : base((clsSessao)null) { }
        /// <summary>
        /// Forwards only the session to ClasseBase; the next two overloads also pass either a
        /// connection string or an already built connection. The parameterless constructor above
        /// casts null to clsSessao so the compiler can choose among these base overloads.
        /// </summary>
        public clsTipo_Movimento(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Passes a connection string instead of a connection object, for callers that have no
        /// connection of their own yet.
        /// </summary>
        public clsTipo_Movimento(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Passes an existing connection object so the loads and procedure calls of this instance
        /// run on the caller's connection.
        /// </summary>
        public clsTipo_Movimento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
		#endregion

        #region Methods

        public void Salvar()
        {
        }

        /// <summary>
        /// Faz a consulta no banco de dados
        /// </summary>
        /// <returns>'True', se o objeto foi carregado do banco de dados, 'False' caso contrário.</returns>
        public bool Carregar()
        {
            // An empty Pkey together with ID still at its int.MinValue default means there is no
            // key to search by, so the call fails before any database work.
            if (string.IsNullOrWhiteSpace(this.Pkey) && this.ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));

            CALTARIX.Stored_Procedure objSP;
            // A nonblank Pkey wins, and ID is then ignored even if set. Example: Pkey of only
            // spaces and ID 12 fall to the else branch, which sends @moty_id = 12.
            if (!string.IsNullOrWhiteSpace(this.Pkey))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Carregar_ID");
                // Pkey goes out as VarChar under @ID, while the branch below sends an Int under
                // @moty_id. The two procedures take different parameters.
                objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, this.Pkey, false);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Movimento_Carregar_ID");
                objSP.Adicionar_Parametro("@moty_id", SqlDbType.Int, this.ID, false);
            }
        
            // Only the load itself is wrapped, so database errors reach the caller after passing
            // through Erros.Traduzir_Erro.
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Zero rows leaves every property as it was and makes the method return false. With
            // several rows, only the first is copied by _Carregar_Campos.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);
            bool ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once the row has been copied, so the result is not held
            // after the method returns.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return ret;
        }

        /// <summary>
        /// Reads row 0 of the first table only, so the caller must have checked that a row exists.
        /// Carregar does this before calling.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the instance as loaded. The flag is set before any column is read.
            myCarregado = true;
            this.Pkey = dsQry.Tables[0].Rows[0]["moty_pkey"].ToString();
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["moty_id"]);
            this.Nome = dsQry.Tables[0].Rows[0]["moty_desc"].ToString();

            // Only "E", in any letter case, gives Entrada. Anything else gives Saida, including an
            // empty value or DBNull, whose ToString is empty.
            if (dsQry.Tables[0].Rows[0]["moty_tipo"].ToString().ToUpper() == "E")
                this.Tipo = eTipo.Entrada;
            else
                this.Tipo = eTipo.Saida;

            // Convert.ToBoolean throws on DBNull, so each column read this way without a DBNull
            // check must hold a value in the row.
            this.Movimenta_Estoque = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_movi_esto"]);
            this.Codigo = dsQry.Tables[0].Rows[0]["moty_code"].ToString();
            this.Natureza_Operacao = dsQry.Tables[0].Rows[0]["moty_cfop_desc"].ToString();

            this.Gerar_Ordem_Producao_Em_Cascata = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_op_cascata"]);
            this.Entrada_Obriga_Pedido_de_Compra = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_exigir_pedido_compra"]);

            this.CFOP_Interno = dsQry.Tables[0].Rows[0]["moty_cfop_code"].ToString();
            this.CFOP_Interestadual = dsQry.Tables[0].Rows[0]["moty_cfop_oust"].ToString();
            this.CFOP_Operacao_Exterior = dsQry.Tables[0].Rows[0]["moty_cfop_ouco"].ToString();

            // Related objects are kept as key strings. Clearing each cached object makes its
            // getter load it again for the new key instead of returning the one from the earlier
            // record.
            myMoty_cstp_fkey = dsQry.Tables[0].Rows[0]["moty_cstp_fkey"].ToString();
            myCST_PIS = null;

            myMoty_cstc_fkey = dsQry.Tables[0].Rows[0]["moty_cstc_fkey"].ToString();
            myCST_COFINS = null;

            myMoty_sitr_fkey = dsQry.Tables[0].Rows[0]["moty_sitr_fkey"].ToString();
            myCST_ICMS = null;

            myMoty_cson_fkey = dsQry.Tables[0].Rows[0]["moty_cson_fkey"].ToString();
            myCSOSN = null;

            myMoty_csti_fkey = dsQry.Tables[0].Rows[0]["moty_csti_fkey"].ToString();
            myCST_IPI = null;

            this.Debitar_Creditar_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_icms"]);
            this.Debitar_Creditar_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_ipi"]);
            this.Debitar_Creditar_PIS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_pis"]);
            this.Debitar_Creditar_COFINS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_cofins"]);
            this.Calcular_ISS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_iss"]);

            this.Formula_Formacao_Custo = dsQry.Tables[0].Rows[0]["moty_mov_custo_formula"].ToString();
            this.Forcar_Custo_Medio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_forcar_custo_medio"]);
            this.Forcar_Custo_Zerado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_forcar_custo_zero"]);

            this.Gera_Financeiro = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_gera_dupl"]);
            this.Movimento_de_Venda_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_venda"]);

            // The fiscal exception link follows the same key-plus-cache reset as the CST fields
            // above.
            myExcecao_Fiscal_Vinculada = null;
            myMoty_hifs_id = dsQry.Tables[0].Rows[0]["moty_hifs_id"].ToString();

            this.IPI_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_ipi_base_icms"]);
            this.Calcular_ICMS_ST = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_subst_trib"]);

            // Optional columns are checked with Columns.Contains first, so result sets without
            // them still load. When a column is missing or null, the property keeps whatever value
            // it had before.
            if (dsQry.Tables[0].Columns.Contains("moty_iss_total") && !dsQry.Tables[0].Rows[0]["moty_iss_total"].Equals(DBNull.Value))
                this.ISS_Embutido_Total_Nota = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_iss_total"]);

            if (dsQry.Tables[0].Columns.Contains("moty_lei_transparencia") && !dsQry.Tables[0].Rows[0]["moty_lei_transparencia"].Equals(DBNull.Value))
                this.Lei_Transparencia = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_lei_transparencia"]);

            if(dsQry.Tables[0].Columns.Contains("moty_issqn_retido_fonte_memo"))
            {
                // Present only when the column exists. The text is trimmed, and a DBNull becomes
                // an empty string through ToString.
                this.ISSQN_Retido_Fonte_Observacao = dsQry.Tables[0].Rows[0]["moty_issqn_retido_fonte_memo"].ToString().Trim();

                object objIssqn_Retido_Fonte_Observacao_Posicao = dsQry.Tables[0].Columns.Contains("moty_issqn_retido_fonte_memo_pos") ? dsQry.Tables[0].Rows[0]["moty_issqn_retido_fonte_memo_pos"] : DBNull.Value;
                // The position is 2 only when the column exists, is not null and equals 2.
                // Otherwise it is 1. Example: stored 3 gives 1, a missing column gives 1, and
                // stored 2 gives 2.
                this.ISSQN_Retido_Fonte_Observacao_Posicao = !(objIssqn_Retido_Fonte_Observacao_Posicao is DBNull) && Convert.ToInt32(objIssqn_Retido_Fonte_Observacao_Posicao) == 2 ? 2 : 1;
            }

            // Only moty_calc_ibs is checked. The three other columns in this block are read
            // without a check, so they must also be present whenever it is.
            if(dsQry.Tables[0].Columns.Contains("moty_calc_ibs"))
            {
                this.Calcular_IBS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_ibs"]);
                this.Calcular_CBS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_cbs"]);
                this.IBSCBS_CST = dsQry.Tables[0].Rows[0]["moty_IBSCBS_cst"].ToString().Trim();
                this.IBSCBS_cClassTrib = dsQry.Tables[0].Rows[0]["moty_IBSCBS_cClassTrib"].ToString().Trim();
            }

            // Clears the cached SPED object for the same reason as the CST fields, so the getter
            // reloads it by the new moty_spcei_id.
            mySPED_Codigo_Enquadramento_IPI = null;
            myMoty_spcei_id = dsQry.Tables[0].Rows[0]["moty_spcei_id"].ToString();

            this.Atualizar_Custo_Reposicao_Sem_Exibir_Tela_Aumento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_auto_upd_custo_cad_prod"]);
            this.Exibir_Tela_Aumento_Custos_e_Precos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_show_updte_custo"]);

            this.Transportar_Observacao_PV_para_Solicitacao_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_solbp_memo"]);
            this.Transportar_Observacao_Interna_PV_para_Solicitacao_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_solbp_memo_interno"]);
            this.OP_Bloquear_Baixa_Saldo_Negativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_op_negative_block"]);
            this.Bloquear_Liberacao_PV_Sem_Saldo_Fisico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_bloquear_lib_selo_sem_saldo_fisico"]);
            this.Permitir_Movimentacao_Sem_Saldo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_stock_negative"]);

            this.Frete_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_frete_icms"]);
            this.Frete_Base_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_frete_ipi"]);
            this.Descontar_ICMS_Orgaos_Publicos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_desconto_icms"]);
            this.Descontar_Zona_Franca_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_Desconto_ZFM_ICMS"]);
            this.Descontar_Zona_Franca_PIS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_Desconto_ZFM_PIS"]);
            this.Descontar_Zona_Franca_COFINS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_Desconto_ZFM_COFINS"]);

            this.Movimento_de_Controle_Remessas_Terceiros = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_controle_remessas"]);
        }

        public void Adicionar_Permissao_Filial(clsFilial objFilial)
        {
            // Requires Pkey, not ID, even though the error message names "ID". An instance known
            // only by its numeric ID must be loaded first.
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Adicionar_Permissao_Filial");
            objSP.Adicionar_Parametro("@motys_moty_fkey", SqlDbType.Char, this.Pkey, false);
            // Both keys are sent as Char: the movement type Pkey and the branch's ID. objFilial
            // must not be null.
            objSP.Adicionar_Parametro("@motys_site", SqlDbType.Char, objFilial.ID, false);

            // Runs without reading a result and without a try/catch, so errors propagate
            // untranslated, unlike in Carregar.
            myConexao.Executar_Stored_Procedure(objSP);
        }

        public void Remover_Permissao_Filial(clsFilial objFilial)
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Remover_Permissao_Filial");
            objSP.Adicionar_Parametro("@motys_moty_fkey", SqlDbType.Char, this.Pkey, false);
            objSP.Adicionar_Parametro("@motys_site", SqlDbType.Char, objFilial.ID, false);

            // Identical to Adicionar_Permissao_Filial apart from the procedure name, so both
            // expect the same parameter pair.
            myConexao.Executar_Stored_Procedure(objSP);
        }

        #endregion
    }
}
