/*
 * Maps a seller between this object and the Seller table through stored procedures, and keeps the
 * seller's monthly and general targets, commission and access restrictions in memory. Carregar
 * fills every field from the first row returned for ID, and Salvar sends them all back, choosing
 * insert or update by whether a row with that key exists. The inherited connection and session
 * serve every database call, and they also serve the lazily loaded Funcionario. Commission
 * validity periods are added and removed by separate procedures. Each of these calls needs a
 * non-blank ID, except Salvar, which on insert takes the generated key.
 */
using System;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsVendedor : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Primary key stored as sell_pkey; starts empty, and after a first Salvar on a blank ID it
        /// holds the value the insert procedure returned.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Codigo
        {
            get
            {
                // Derived on every read by passing ID and 7 to the CALTARIX_Pegar_Direita
                // extension; it is read-only and is not sent by Salvar.
                return this.ID.CALTARIX_Pegar_Direita(7);
            }
        }
        public string Fantasia { get; set; } = string.Empty;
        public string Grupo { get; set; } = string.Empty;
        public eTipo Tipo { get; set; } = eTipo.Interno;
        public bool Inativo { get; set; }
        public decimal Aliquota_Comissao { get; set; }
        public decimal Desconto_Maximo { get; set; }
        public decimal Meta_Geral_01 { get; set; }
        public decimal Meta_Geral_02 { get; set; }
        public decimal Meta_Geral_03 { get; set; }
        public decimal Meta_Anual
        {
            // Computed on each read and never stored; twelve months of 1000 give 12000, and Salvar
            // sends only the monthly values.
            get { return Meta_Mes_01 + Meta_Mes_02 + Meta_Mes_03 + Meta_Mes_04 + Meta_Mes_05 + Meta_Mes_06 + Meta_Mes_07 + Meta_Mes_08 + Meta_Mes_09 + Meta_Mes_10 + Meta_Mes_11 + Meta_Mes_12; }
        }
        public decimal Meta_Mes_01 { get; set; }
        public decimal Meta_Mes_02 { get; set; }
        public decimal Meta_Mes_03 { get; set; }
        public decimal Meta_Mes_04 { get; set; }
        public decimal Meta_Mes_05 { get; set; }
        public decimal Meta_Mes_06 { get; set; }
        public decimal Meta_Mes_07 { get; set; }
        public decimal Meta_Mes_08 { get; set; }
        public decimal Meta_Mes_09 { get; set; }
        public decimal Meta_Mes_10 { get; set; }
        public decimal Meta_Mes_11 { get; set; }
        public decimal Meta_Mes_12 { get; set; }
        public decimal Meta_Markup { get; set; }


        /// <summary>
        /// Cache behind Funcionario; _Carregar_Campos resets it to null so the next read reloads
        /// for the newly loaded ID, but assigning ID directly leaves it as is.
        /// </summary>
        private clsFuncionario myFuncionario;
        public clsFuncionario Funcionario
        {
            get
            {
                // Loads only once per cache: a blank ID or an already filled cache skips the
                // database and returns the current value, which is null when nothing was ever
                // loaded.
                if (myFuncionario == null && !this.ID.IsNullOrWhiteSpace())
                {
                    // When this object's connection is already open, the employee shares it and it
                    // stays open.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = this.ID;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        // Otherwise the employee gets its own connection from the connection
                        // string, and that connection is closed right after loading so none is
                        // left open.
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = this.ID;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }
                }
                return myFuncionario;
            }
            set
            {
                // Keeps ID in step with the assigned employee, so assigning null also clears ID
                // and a later Salvar or Carregar works on an empty key.
                myFuncionario = value;
                if (value != null)
                {
                    ID = myFuncionario.ID;
                }
                else
                {
                    ID = string.Empty;
                }
            }
        }

        public bool Permitir_Acesso_Metas_Outros_Vendedores { get; set; }
        #endregion

        #region "Propriedades Classes"
        /// <summary>
        /// Each seller has its own restriction set; _Carregar_Campos overwrites its values in place
        /// and Salvar reads them into the bit, int and varchar parameters.
        /// </summary>
        public Restr Restricoes = new Restr();
        #endregion


        #region Construtor
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Instância da classe de Sessão.</param>
        public clsVendedor() : base((clsSessao)null) { }
        /// <summary>
        /// Takes only the session; the connection arguments of the other constructors are handled
        /// by ClasseBase.
        /// </summary>
        public clsVendedor(clsSessao objSessao) : base(objSessao) { }


        /// <summary>
        /// Segunda opção do Construtor da classe
        /// </summary>
        /// <param name="objSessao">Instância da classe de Sessão.</param>
        /// <param name="sString_Conexao">String de Conexão da Sessão (Inicialmente Sessão.Financeiro_Ou_Dominio).</param>
        public clsVendedor(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Terceira opção do Construtor da classe
        /// </summary>
        /// <param name="objSessao">Instância da classe de Sessão.</param>
        /// <param name="objConexao">Instância da Classe de Conexão</param>
        public clsVendedor(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }


        #endregion


        #region Métodos Públicos
        public void Salvar()
        {
            CALTARIX.Stored_Procedure SQL;
            // The ID is inlined into the count query with single quotes doubled, and a null ID
            // counts as empty; a count of zero selects the insert procedure, any other count
            // selects the update.
            if (System.Convert.ToInt16(myConexao.Pegar_Campo("SELECT COUNT(0) FROM Seller WHERE sell_pkey = '" + (this.ID ?? string.Empty).Replace("'", "''") + "'")) == 0)
                SQL = new CALTARIX.Stored_Procedure("sp_clsVendedor_Salvar_Inserir");
            else
                SQL = new CALTARIX.Stored_Procedure("sp_clsVendedor_Salvar_Atualizar");

            SQL.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.VarChar, this.ID, false);
            SQL.Adicionar_Parametro("@sell_alia", System.Data.SqlDbType.VarChar, this.Fantasia, false);
            SQL.Adicionar_Parametro("@sell_rate", System.Data.SqlDbType.Decimal, this.Aliquota_Comissao, false);
            // Any Tipo other than Interno is written as Externo's number, so sell_type only ever
            // receives "2" or "4".
            if (this.Tipo == eTipo.Interno)
                SQL.Adicionar_Parametro("@sell_type", System.Data.SqlDbType.VarChar, ((int)eTipo.Interno).ToString(), false);
            else
                SQL.Adicionar_Parametro("@sell_type", System.Data.SqlDbType.VarChar, ((int)eTipo.Externo).ToString(), false);
            SQL.Adicionar_Parametro("@sell_max__disc_rate", System.Data.SqlDbType.Decimal, this.Desconto_Maximo, false);
            // The receives-commission flag is derived, not stored separately: a rate of 2.5 sends
            // 1, while 0 or a negative rate sends 0.
            if (this.Aliquota_Comissao > 0)
                SQL.Adicionar_Parametro("@sell_comi_rece", System.Data.SqlDbType.TinyInt, (1).ToString(), false);
            else
                SQL.Adicionar_Parametro("@sell_comi_rece", System.Data.SqlDbType.TinyInt, (0).ToString(), false);
            SQL.Adicionar_Parametro("@sell_meta_1", System.Data.SqlDbType.Money, Meta_Geral_01, false);
            SQL.Adicionar_Parametro("@sell_meta_2", System.Data.SqlDbType.Money, Meta_Geral_02, false);
            SQL.Adicionar_Parametro("@sell_meta_3", System.Data.SqlDbType.Money, Meta_Geral_03, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_1", System.Data.SqlDbType.Money, Meta_Mes_01, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_2", System.Data.SqlDbType.Money, Meta_Mes_02, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_3", System.Data.SqlDbType.Money, Meta_Mes_03, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_4", System.Data.SqlDbType.Money, Meta_Mes_04, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_5", System.Data.SqlDbType.Money, Meta_Mes_05, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_6", System.Data.SqlDbType.Money, Meta_Mes_06, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_7", System.Data.SqlDbType.Money, Meta_Mes_07, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_8", System.Data.SqlDbType.Money, Meta_Mes_08, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_9", System.Data.SqlDbType.Money, Meta_Mes_09, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_10", System.Data.SqlDbType.Money, Meta_Mes_10, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_11", System.Data.SqlDbType.Money, Meta_Mes_11, false);
            SQL.Adicionar_Parametro("@sell_meta_mes_12", System.Data.SqlDbType.Money, Meta_Mes_12, false);
            SQL.Adicionar_Parametro("@sell_meta_markup", System.Data.SqlDbType.Decimal, Meta_Markup, false);
            SQL.Adicionar_Parametro("@sell_inativo", System.Data.SqlDbType.Bit, Inativo, false);
            // sell_free_metas is taken from Restricoes, not from
            // Permitir_Acesso_Metas_Outros_Vendedores; Carregar sets both from that one column.
            SQL.Adicionar_Parametro("@sell_free_metas", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento, false);
            SQL.Adicionar_Parametro("@sell_grupo", System.Data.SqlDbType.VarChar, this.Grupo, false);
            SQL.Adicionar_Parametro("@sell_free_orc", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas, false);
            SQL.Adicionar_Parametro("@sell_free_pv", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas, false);
            SQL.Adicionar_Parametro("@sell_free_fat", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria, false);
            SQL.Adicionar_Parametro("@sell_free_balcao", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja, false);
            SQL.Adicionar_Parametro("@sell_balcao_venda_livre", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja, false);
            SQL.Adicionar_Parametro("@sell_free_clientes_visita", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos, false);
            SQL.Adicionar_Parametro("@sell_filtro_dias_orc", System.Data.SqlDbType.Int, this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento, false);
            SQL.Adicionar_Parametro("@sell_filtro_dias_pv", System.Data.SqlDbType.Int, this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido, false);
            SQL.Adicionar_Parametro("@sell_restricao_fluxo_tsql", System.Data.SqlDbType.VarChar, this.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento, false);
            SQL.Adicionar_Parametro("@sell_free_cli_orc_pv", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_a_Clientes_Outros_Vendedores_ao_Lancar_Orcamento_Pedido, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SQL);
            }
            catch (System.Exception Ex)
            {
                // Database errors surface as the exception Traduzir_Erro returns, not the raw one.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            // Only a blank ID takes the procedure's return value, so an update of an existing
            // seller keeps its key.
            if (this.ID.IsNullOrWhiteSpace())
            {
                this.ID = SQL.Retorno_Valor.ToString();

                // Carregado = True - Se ocorrer um novo salvamento, não gravará um novo ID
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // A blank key is rejected before any database call, with the missing-field exception
            // passed through Traduzir_Erro.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure SQL = new CALTARIX.Stored_Procedure("sp_clsVendedor_Carregar_ID");
            SQL.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID, false);
            bool Retorno;

            try
            {
                // DataSet_e_Retorno asks for both the result set and the return value; only the
                // result set is read here.
                myConexao.Carregar_Stored_Procedure(SQL, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet_e_Retorno);
            }
            catch (System.Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            // With no rows the object keeps all its current field values and the method reports
            // false instead of throwing.
            if (SQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SQL.Retorno_DataSet);
            }
            Retorno = SQL.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The dataset is released here once its rows have been copied into fields and the
            // result computed.
            SQL.Retorno_DataSet.Dispose();
            SQL = null;

            return Retorno;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Only the first row of the first table is read; any further rows are ignored, and
            // Carregar has already checked that at least one row exists.
            System.Data.DataRow Linha = dsQry.Tables[0].Rows[0];

            // Marks the object as loaded before the fields are copied.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["sell_pkey"].ToString();
            // Drops the cached employee so Funcionario reloads for this row's sell_pkey instead of
            // returning one for an earlier ID.
            myFuncionario = null;
            // The alias is trimmed, which removes padding that char columns return; the group is
            // copied untrimmed.
            Fantasia = dsQry.Tables[0].Rows[0]["sell_alia"].ToString().Trim();
            Grupo = dsQry.Tables[0].Rows[0]["sell_grupo"].ToString();
            // The stored text is compared with the enum's numbers: "2" gives Interno, "4" gives
            // Externo, and any other value, including an empty one, falls back to Interno.
            if (dsQry.Tables[0].Rows[0]["sell_type"].ToString() == ((int)eTipo.Interno).ToString())
                Tipo = eTipo.Interno;
            else if (dsQry.Tables[0].Rows[0]["sell_type"].ToString() == ((int)eTipo.Externo).ToString())
                Tipo = eTipo.Externo;
            else
                Tipo = eTipo.Interno;
            // Convert.ToBoolean and Convert.ToDecimal throw InvalidCastException on DBNull, so
            // these columns must hold values for a load to succeed.
            Inativo = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sell_inativo"]);
            Aliquota_Comissao = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_rate"]);
            Desconto_Maximo = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_max__disc_rate"]);
            Meta_Geral_01 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_1"]);
            Meta_Geral_02 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_2"]);
            Meta_Geral_03 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_3"]);
            Meta_Mes_01 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_1"]);
            Meta_Mes_02 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_2"]);
            Meta_Mes_03 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_3"]);
            Meta_Mes_04 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_4"]);
            Meta_Mes_05 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_5"]);
            Meta_Mes_06 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_6"]);
            Meta_Mes_07 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_7"]);
            Meta_Mes_08 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_8"]);
            Meta_Mes_09 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_9"]);
            Meta_Mes_10 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_10"]);
            Meta_Mes_11 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_11"]);
            Meta_Mes_12 = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_mes_12"]);
            Meta_Markup = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sell_meta_markup"]);
            // One column feeds two members: the public flag and the matching Restricoes entry end
            // up equal after every load.
            this.Permitir_Acesso_Metas_Outros_Vendedores = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sell_free_metas"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sell_free_metas"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sell_free_orc"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sell_free_pv"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sell_free_fat"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sell_free_balcao"]);
            this.Restricoes.Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sell_balcao_venda_livre"]);
            this.Restricoes.Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sell_free_clientes_visita"]);
            this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento = Convert.ToInt32(dsQry.Tables[0].Rows[0]["sell_filtro_dias_orc"]);
            this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido = Convert.ToInt32(dsQry.Tables[0].Rows[0]["sell_filtro_dias_pv"]);
            // Convert.ToString turns DBNull into an empty string, matching the Restr default.
            this.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento = Convert.ToString(dsQry.Tables[0].Rows[0]["sell_restricao_fluxo_tsql"]);
            this.Restricoes.Permitir_Acesso_a_Clientes_Outros_Vendedores_ao_Lancar_Orcamento_Pedido = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sell_free_cli_orc_pv"]);

            return;
        }

        /// <summary>
        /// Records a commission rate for a date range through its own procedure, stamped with the
        /// current session's ID; unlike Salvar, errors from the call are not passed through
        /// Traduzir_Erro.
        /// </summary>
        public void Adicionar_Vigencia_Comissao(System.DateTime inicio, System.DateTime fim, decimal aliquota, string Observacoes)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure SQL = new CALTARIX.Stored_Procedure("sp_clsVendedor_Adicionar_Vigencia_Comissao");
            SQL.Adicionar_Parametro("@vdalq_sell_fkey", System.Data.SqlDbType.Char, this.ID, false);
            SQL.Adicionar_Parametro("@vdalq_data_inicio", System.Data.SqlDbType.DateTime, inicio, false);
            // The end is stretched to the last second of its day: an end of 08:30 becomes 23:59:59
            // on that same date, so the whole final day is included. The start is sent unchanged.
            SQL.Adicionar_Parametro("@vdalq_data_fim", System.Data.SqlDbType.DateTime, fim.Date.AddHours(23).AddMinutes(59).AddSeconds(59), false);
            SQL.Adicionar_Parametro("@vdalq_aliquota", System.Data.SqlDbType.Decimal, aliquota, false);
            SQL.Adicionar_Parametro("@vdalq_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);
            SQL.Adicionar_Parametro("@vdalq_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

            myConexao.Executar_Stored_Procedure(SQL);
        }
        public void Remover_Vigencia_Comissao(int iVdalq_id)
        {
            // The ID check guards the call even though only the period's own id reaches the
            // procedure; the seller key is not sent.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure SQL = new CALTARIX.Stored_Procedure("sp_clsVendedor_Excluir_Vigencia_Comissao");
            SQL.Adicionar_Parametro("@vdalq_id", System.Data.SqlDbType.Int, iVdalq_id, false);
            myConexao.Executar_Stored_Procedure(SQL);
        }
        #endregion

        #region Classes e Enumeradores
        /// <summary>
        /// Stored in sell_type as the decimal text of these numbers, so the 2 and 4 must stay in
        /// step with the values in the database.
        /// </summary>
        public enum eTipo
        {
            Interno = 2,
            Externo = 4
        }

        /// <summary>
        /// Per-seller access and filter settings persisted in the sell_free_*, sell_filtro_dias_*
        /// and sell_restricao_fluxo_tsql columns. Unset, every flag is false and the day counts are
        /// 0, except the last flag, which starts true. The T-SQL text starts empty.
        /// </summary>
        public class Restr
        {
            public bool Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento { get; set; }
            public bool Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas { get; set; }
            public bool Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas { get; set; }
            public bool Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria { get; set; }
            public bool Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja { get; set; }
            public bool Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja { get; set; }
            public bool Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos { get; set; }
            public int Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento { get; set; }
            public int Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido { get; set; }
            /// <summary>
            /// Sent as varchar on save and read back with Convert.ToString, so a stored null comes
            /// back as an empty string.
            /// </summary>
            public string T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento { get; set; } = string.Empty;
            /// <summary>
            /// Defaults to true, so a new seller saved without touching it is written with this
            /// access allowed.
            /// </summary>
            public bool Permitir_Acesso_a_Clientes_Outros_Vendedores_ao_Lancar_Orcamento_Pedido { get; set; } = true;
        }

        #endregion
    }
}
