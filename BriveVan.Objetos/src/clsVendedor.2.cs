using System;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de controle do registro de um Vendedor / Representante
    /// </summary>
    public class clsVendedor : ClasseBase
    {
        /// <summary>
        /// The enum values are the codes stored in sell_type.
        /// </summary>
        public enum eTipo { Interno = 2, Externo = 4 }

        /// <summary>
        /// Restricoes is created with the object, so it is never null after construction, and it
        /// holds the defaults set in Restr until a load replaces them.
        /// </summary>
        public clsVendedor.Restr Restricoes = new clsVendedor.Restr();
        private clsFuncionario myFuncionario = null;

        public clsVendedor(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsVendedor(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsVendedor(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Propriedades

        /// <summary>
        /// Código do Funcionário associado ao vendedor
        /// </summary>
        public string Codigo { get { return this.ID.CALTARIX_Pegar_Direita(7); } }

        /// <summary>
        /// Aliquota de comissão do vendedor em vendas efetivadas
        /// </summary>
        public decimal Aliquota_Comissao { get; set; }

        /// <summary>
        /// Desconto máximo aceito em atendimentos ao cliente
        /// </summary>
        public decimal Desconto_Maximo { get; set; }

        /// <summary>
        /// Meta Geral de Vendas Geral - 1
        /// </summary>
        public decimal Meta_Geral_01 { get; set; }

        /// <summary>
        /// Meta Geral de Vendas Geral - 2
        /// </summary>
        public decimal Meta_Geral_02 { get; set; }

        /// <summary>
        /// Meta Geral de Vendas Geral - 3
        /// </summary>
        public decimal Meta_Geral_03 { get; set; }

        /// <summary>
        /// Meta Anual de Vendas (soma das metas mensais)
        /// </summary>
        public decimal Meta_Anual { get { return Meta_Mes_01 + Meta_Mes_02 + Meta_Mes_03 + Meta_Mes_04 + Meta_Mes_05 + Meta_Mes_06 + Meta_Mes_07 + Meta_Mes_08 + Meta_Mes_09 + Meta_Mes_10 + Meta_Mes_11 + Meta_Mes_12; } }

        /// <summary>
        /// Meta de Vendas para o Mês 01
        /// </summary>
        public decimal Meta_Mes_01 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 02
        /// </summary>
        public decimal Meta_Mes_02 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 03
        /// </summary>
        public decimal Meta_Mes_03 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 04
        /// </summary>
        public decimal Meta_Mes_04 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 05
        /// </summary>
        public decimal Meta_Mes_05 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 06
        /// </summary>
        public decimal Meta_Mes_06 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 07
        /// </summary>
        public decimal Meta_Mes_07 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 08
        /// </summary>
        public decimal Meta_Mes_08 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 09
        /// </summary>
        public decimal Meta_Mes_09 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 10
        /// </summary>
        public decimal Meta_Mes_10 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 11
        /// </summary>
        public decimal Meta_Mes_11 { get; set; }

        /// <summary>
        /// Meta de Vendas para o Mês 12
        /// </summary>
        public decimal Meta_Mes_12 { get; set; }

        /// <summary>
        /// Markup mínimo permitido pelo vendedor para venda de produtos
        /// </summary>
        public decimal Meta_Markup { get; set; }

        /// <summary>
        /// Identificador único da tabela (Chave Primária)
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Nome Fantasia do Vendedor
        /// </summary>
        public string Fantasia { get; set; } = string.Empty;

        /// <summary>
        /// Vendedor está Inativo
        /// </summary>
        public bool Inativo { get; set; } = false;

        /// <summary>
        /// Pode visualizar as metas de outros vendedores
        /// </summary>
        public bool Permitir_Acesso_Metas_Outros_Vendedores { get; set; } = false;

        /// <summary>
        /// Código do Grupo do Vendedor
        /// </summary>
        public string Grupo { get; set; } = string.Empty;

        /// <summary>
        /// Tipo do Vendedor: Interno ou Externo
        /// </summary>
        public clsVendedor.eTipo Tipo { get; set; } = clsVendedor.eTipo.Interno;

        /// <summary>
        /// Objeto Funcionario Associado
        /// </summary>
        public clsFuncionario Funcionario
        {
            get
            {
                // The Funcionario is loaded lazily on first read, and only when an ID exists; with
                // a blank ID the getter returns null. After loading, the cached object is reused
                // until the setter or a new load clears it.
                if (this.myFuncionario == null && !string.IsNullOrWhiteSpace(this.ID))
                {
                    // An open connection is shared with the Funcionario. Otherwise the Funcionario
                    // gets its own connection from the connection string, and that connection is
                    // closed once loading ends.
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myFuncionario = new clsFuncionario(this.mySessao, this.myConexao);
                        this.myFuncionario.ID = this.ID;
                        this.myFuncionario.Carregar();
                    }
                    else
                    {
                        this.myFuncionario = new clsFuncionario(this.mySessao, this.myConexao.String_Conexao);
                        this.myFuncionario.ID = this.ID;
                        this.myFuncionario.Carregar();
                        this.myFuncionario.Conexao.Fechar();
                    }
                }
                return this.myFuncionario;
            }
            set
            {
                // Assigning a Funcionario also sets this record's ID to the Funcionario's ID, or
                // to empty for null, so the two keys stay equal.
                this.myFuncionario = value;
                if (value != null)
                    this.ID = this.myFuncionario.ID;
                else
                    this.ID = string.Empty;
            }
        }

        #endregion

        #region Classes

        /// <summary>
        /// Restrições de acesso do vendedor nas rotinas de vendas
        /// </summary>
        public class Restr
        {
            /// <summary>
            /// Permitir acesso a consulta de Metas x Faturamento de todos Vendedores
            /// </summary>
            public bool Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento { get; set; } = false;

            /// <summary>
            /// Permitir acesso a Orçamentos de outros Vendedores (Edição, Exclusão, Geração de PV)
            /// </summary>
            public bool Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas { get; set; } = false;

            /// <summary>
            /// Permitir acesso a Pedidos de Vendas de outros Vendedores (Edição, Exclusão, Faturamento, Cancelamento, Libera NF, Gera Orcamento)
            /// </summary>
            public bool Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas { get; set; } = false;

            /// <summary>
            /// Permitir acesso a Clientes de Outros Vendedores ao Gerar Orçamento/Pedido
            /// </summary>
            public bool Permitir_Acesso_a_Clientes_Outros_Vendedores_ao_Lancar_Orcamento_Pedido { get; set; } = true;

            /// <summary>
            /// Permitir acesso e alteração em Notas Fiscais de outros Vendedores
            /// </summary>
            public bool Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria { get; set; } = false;

            /// <summary>
            /// Permitir acesso e alteração em PVs da Frente de Loja de outros Vendedores
            /// </summary>
            public bool Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja { get; set; } = false;

            /// <summary>
            /// Permitir que todos os PVs lançados na Frente de Loja sejam livres entre os vendedores
            /// </summary>
            public bool Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja { get; set; } = false;

            /// <summary>
            /// Permitir visitas em qualquer cliente através do WebAtmos
            /// </summary>
            public bool Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos { get; set; } = false;

            /// <summary>
            /// Restringir um período de dias para o operador filtrar orçamentos no Fluxo de Vendas (0 = sem filtro)
            /// </summary>
            public int Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento { get; set; } = 0;

            /// <summary>
            /// Restringir um período de dias para o operador filtrar pedidos de vendas no Fluxo de Vendas (0 = sem filtro)
            /// </summary>
            public int Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido { get; set; } = 0;

            /// <summary>
            /// T-SQL Para interceptacao de restrição no uso do Fluxo de Vendas para OPV e PV
            /// </summary>
            public string T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento { get; set; } = string.Empty;
        }

        #endregion

        #region Métodos e Funções

        #region Salvar
        /// <summary>
        /// Persiste os dados do Vendedor
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spSalvar;


            // The row count for this ID decides between the insert and the update procedure.
            // Single quotes are doubled so the ID can sit inside the literal, and a null or blank
            // ID counts zero rows, so it always goes to the insert.
            if (Convert.ToInt16(this.myConexao.Pegar_Campo("SELECT COUNT(0) FROM Seller WHERE sell_pkey = '" + (this.ID ?? string.Empty).Replace("'", "''") + "'", null)) == 0)
            {   // INSERIR
                spSalvar = new Stored_Procedure("sp_clsVendedor_Salvar_Inserir");
            }
            else
            {   // ALTERAR
                spSalvar = new Stored_Procedure("sp_clsVendedor_Salvar_Atualizar");
            }

            // Every parameter is always sent, so the insert and update procedures must both accept
            // this full set.
            spSalvar.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.VarChar, this.ID, false);
            spSalvar.Adicionar_Parametro("@sell_alia", System.Data.SqlDbType.VarChar, this.Fantasia, false);
            spSalvar.Adicionar_Parametro("@sell_rate", System.Data.SqlDbType.Decimal, this.Aliquota_Comissao, false);
            // Tipo is written as the text of its enum value, "2" for Interno and "4" for Externo.
            // _Carregar_Campos reads the same codes back, so the two must change together.
            if (this.Tipo == clsVendedor.eTipo.Interno)
                spSalvar.Adicionar_Parametro("@sell_type", System.Data.SqlDbType.VarChar, "2", false);
            else
                spSalvar.Adicionar_Parametro("@sell_type", System.Data.SqlDbType.VarChar, "4", false);
            spSalvar.Adicionar_Parametro("@sell_max__disc_rate", System.Data.SqlDbType.Decimal, this.Desconto_Maximo, false);
            // The commission-received flag is derived, not stored on the object. A rate of 0 (or
            // below) sends 0 and any positive rate such as 2.5 sends 1, so setting
            // Aliquota_Comissao is the only way to change it.
            if (this.Aliquota_Comissao > 0)
                spSalvar.Adicionar_Parametro("@sell_comi_rece", System.Data.SqlDbType.TinyInt, "1", false);
            else
                spSalvar.Adicionar_Parametro("@sell_comi_rece", System.Data.SqlDbType.TinyInt, "0", false);
            spSalvar.Adicionar_Parametro("@sell_meta_1", System.Data.SqlDbType.Money, this.Meta_Geral_01, false);
            spSalvar.Adicionar_Parametro("@sell_meta_2", System.Data.SqlDbType.Money, this.Meta_Geral_02, false);
            spSalvar.Adicionar_Parametro("@sell_meta_3", System.Data.SqlDbType.Money, this.Meta_Geral_03, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_1", System.Data.SqlDbType.Money, this.Meta_Mes_01, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_2", System.Data.SqlDbType.Money, this.Meta_Mes_02, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_3", System.Data.SqlDbType.Money, this.Meta_Mes_03, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_4", System.Data.SqlDbType.Money, this.Meta_Mes_04, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_5", System.Data.SqlDbType.Money, this.Meta_Mes_05, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_6", System.Data.SqlDbType.Money, this.Meta_Mes_06, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_7", System.Data.SqlDbType.Money, this.Meta_Mes_07, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_8", System.Data.SqlDbType.Money, this.Meta_Mes_08, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_9", System.Data.SqlDbType.Money, this.Meta_Mes_09, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_10", System.Data.SqlDbType.Money, this.Meta_Mes_10, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_11", System.Data.SqlDbType.Money, this.Meta_Mes_11, false);
            spSalvar.Adicionar_Parametro("@sell_meta_mes_12", System.Data.SqlDbType.Money, this.Meta_Mes_12, false);
            spSalvar.Adicionar_Parametro("@sell_meta_markup", System.Data.SqlDbType.Decimal, this.Meta_Markup, false);
            spSalvar.Adicionar_Parametro("@sell_inativo", System.Data.SqlDbType.Bit, this.Inativo, false);
            spSalvar.Adicionar_Parametro("@sell_free_metas", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento, false);
            spSalvar.Adicionar_Parametro("@sell_grupo", System.Data.SqlDbType.VarChar, this.Grupo, false);
            spSalvar.Adicionar_Parametro("@sell_free_orc", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas, false);
            spSalvar.Adicionar_Parametro("@sell_free_pv", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas, false);
            spSalvar.Adicionar_Parametro("@sell_free_fat", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria, false);
            spSalvar.Adicionar_Parametro("@sell_free_balcao", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja, false);
            spSalvar.Adicionar_Parametro("@sell_balcao_venda_livre", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja, false);
            spSalvar.Adicionar_Parametro("@sell_free_clientes_visita", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos, false);
            // A value of 0 in the two day filters means no date restriction.
            spSalvar.Adicionar_Parametro("@sell_filtro_dias_orc", System.Data.SqlDbType.Int, this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento, false);
            spSalvar.Adicionar_Parametro("@sell_filtro_dias_pv", System.Data.SqlDbType.Int, this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido, false);
            // The restriction T-SQL text is saved as given, with no checks here.
            spSalvar.Adicionar_Parametro("@sell_restricao_fluxo_tsql", System.Data.SqlDbType.VarChar, this.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento, false);
            // This flag defaults to true in Restr, unlike the other permissions, so a new seller
            // is saved with access to other sellers' customers unless it is turned off.
            spSalvar.Adicionar_Parametro("@sell_free_cli_orc_pv", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_a_Clientes_Outros_Vendedores_ao_Lancar_Orcamento_Pedido, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spSalvar);
            }
            catch (Exception ex)
            {
                // Database errors are passed through Traduzir_Erro before being rethrown, so
                // callers receive the translated exception, not the raw SqlClient one.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Only a record saved without an ID takes the procedure's return value as its new key.
            // An existing ID is never replaced here, and the loaded flag is set because the object
            // now matches a stored row.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = spSalvar.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }
        #endregion

        #region Carregar
        /// <summary>
        /// Carrega os dados da tabela referente ao ID informado na propriedade ID
        /// </summary>
        public bool Carregar()
        {
            // Loading needs an ID. A blank one is reported as an unfilled field before any call to
            // the database.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure spCarregar = new Stored_Procedure("sp_clsVendedor_Carregar_ID");
                // The key is sent as Char here but as VarChar in Salvar.
                spCarregar.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, this.ID, false);
                try
                {
                    myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                }
                catch (Exception ex)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                }
                // When no row comes back, the properties keep their current values and the method
                // returns false, so callers must check the result instead of assuming the fields
                // were refreshed.
                if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    _Carregar_Campos(spCarregar.Retorno_DataSet);
                }
                bool bToReturn = spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
                // The DataSet is released here, after the row count has been taken, because
                // nothing reads from it after this point.
                spCarregar.Retorno_DataSet.Dispose();
                spCarregar = null;
                return bToReturn;
            }
        }
        #endregion

        #region _Carregar_Campos
        /// <summary>
        /// Preenche as propriedades pata um registro passado em um parâmetro DataSet
        /// </summary>
        /// <param name="dsQry"></param>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // This method reads only the first row and expects at least one, which Carregar checks
            // before calling it.
            var drCampos = dsQry.Tables[0].Rows[0];

            this.myCarregado = true;
            this.ID = drCampos["sell_pkey"].ToString();
            // The cached Funcionario is dropped so the lazy getter loads it again for the ID just
            // read, instead of returning one that belongs to an earlier record.
            this.myFuncionario = null;
            // Only the name is trimmed; the ID and the group keep whatever padding the column
            // returns.
            this.Fantasia = drCampos["sell_alia"].ToString().Trim();
            this.Grupo = drCampos["sell_grupo"].ToString();
            // Any code other than "2" or "4", including an empty one, loads as Interno, so an
            // unknown type is silently saved back as "2" on the next Salvar.
            if (drCampos["sell_type"].ToString() == "2")
                this.Tipo = clsVendedor.eTipo.Interno;
            else if (drCampos["sell_type"].ToString() == "4")
                this.Tipo = clsVendedor.eTipo.Externo;
            else
                this.Tipo = clsVendedor.eTipo.Interno;
            // Convert.ToBoolean, ToDecimal and ToInt32 throw on DBNull, so a null in any of these
            // columns makes the whole load fail.
            this.Inativo = Convert.ToBoolean(drCampos["sell_inativo"]);
            this.Aliquota_Comissao = Convert.ToDecimal(drCampos["sell_rate"]);
            this.Desconto_Maximo = Convert.ToDecimal(drCampos["sell_max__disc_rate"]);
            this.Meta_Geral_01 = Convert.ToDecimal(drCampos["sell_meta_1"]);
            this.Meta_Geral_02 = Convert.ToDecimal(drCampos["sell_meta_2"]);
            this.Meta_Geral_03 = Convert.ToDecimal(drCampos["sell_meta_3"]);
            this.Meta_Mes_01 = Convert.ToDecimal(drCampos["sell_meta_mes_1"]);
            this.Meta_Mes_02 = Convert.ToDecimal(drCampos["sell_meta_mes_2"]);
            this.Meta_Mes_03 = Convert.ToDecimal(drCampos["sell_meta_mes_3"]);
            this.Meta_Mes_04 = Convert.ToDecimal(drCampos["sell_meta_mes_4"]);
            this.Meta_Mes_05 = Convert.ToDecimal(drCampos["sell_meta_mes_5"]);
            this.Meta_Mes_06 = Convert.ToDecimal(drCampos["sell_meta_mes_6"]);
            this.Meta_Mes_07 = Convert.ToDecimal(drCampos["sell_meta_mes_7"]);
            this.Meta_Mes_08 = Convert.ToDecimal(drCampos["sell_meta_mes_8"]);
            this.Meta_Mes_09 = Convert.ToDecimal(drCampos["sell_meta_mes_9"]);
            this.Meta_Mes_10 = Convert.ToDecimal(drCampos["sell_meta_mes_10"]);
            this.Meta_Mes_11 = Convert.ToDecimal(drCampos["sell_meta_mes_11"]);
            this.Meta_Mes_12 = Convert.ToDecimal(drCampos["sell_meta_mes_12"]);
            this.Meta_Markup = Convert.ToDecimal(drCampos["sell_meta_markup"]);
            // The sell_free_metas column fills both this property and the matching flag in
            // Restricoes. Salvar writes only the Restricoes flag, so a change made to this
            // property alone is not persisted.
            this.Permitir_Acesso_Metas_Outros_Vendedores = Convert.ToBoolean(drCampos["sell_free_metas"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento = Convert.ToBoolean(drCampos["sell_free_metas"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas = Convert.ToBoolean(drCampos["sell_free_orc"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas = Convert.ToBoolean(drCampos["sell_free_pv"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria = Convert.ToBoolean(drCampos["sell_free_fat"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja = Convert.ToBoolean(drCampos["sell_free_balcao"]);
            this.Restricoes.Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja = Convert.ToBoolean(drCampos["sell_balcao_venda_livre"]);
            this.Restricoes.Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos = Convert.ToBoolean(drCampos["sell_free_clientes_visita"]);
            this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento = Convert.ToInt32(drCampos["sell_filtro_dias_orc"]);
            this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido = Convert.ToInt32(drCampos["sell_filtro_dias_pv"]);
            // Convert.ToString turns a DBNull into an empty string, so a missing T-SQL restriction
            // loads as empty rather than null.
            this.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_Orcamento = Convert.ToString(drCampos["sell_restricao_fluxo_tsql"]);
            this.Restricoes.Permitir_Acesso_a_Clientes_Outros_Vendedores_ao_Lancar_Orcamento_Pedido = Convert.ToBoolean(drCampos["sell_free_cli_orc_pv"]);            
        }
        #endregion

        #region Adicionar_Vigencia_Comissao
        /// <summary>
        /// Adiciona um registro para a tabela VendorAliquot
        /// </summary>
        public void Adicionar_Vigencia_Comissao(System.DateTime inicio, System.DateTime fim, decimal aliquota, string Observacoes)
        {
            // A commission period can only be attached to a seller that already has an ID.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure spSalvar = new Stored_Procedure("sp_clsVendedor_Adicionar_Vigencia_Comissao");

                spSalvar.Adicionar_Parametro("@vdalq_sell_fkey", System.Data.SqlDbType.Char, this.ID, false);
                spSalvar.Adicionar_Parametro("@vdalq_data_inicio", System.Data.SqlDbType.DateTime, inicio, false);
                // The end of the validity period is moved to 23:59:59 of its own day, so the whole
                // last day falls inside the range. A fim at 10:30 or at midnight both become
                // 23:59:59 of that date, while inicio is passed exactly as given.
                spSalvar.Adicionar_Parametro("@vdalq_data_fim", System.Data.SqlDbType.DateTime, fim.Date.AddHours(23).AddMinutes(59).AddSeconds(59), false);
                spSalvar.Adicionar_Parametro("@vdalq_aliquota", System.Data.SqlDbType.Decimal, aliquota, false);
                spSalvar.Adicionar_Parametro("@vdalq_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);
                // The current session's ID is stored with the period.
                spSalvar.Adicionar_Parametro("@vdalq_sessa_id", System.Data.SqlDbType.Int, this.mySessao.ID, false);

                // Errors from this call are not translated, unlike the ones raised in Salvar and
                // Carregar.
                myConexao.Executar_Stored_Procedure(spSalvar);
            }
        }
        #endregion

        #region Remover_Vigencia_Comissao
        /// <summary>
        /// Remove uma vigência de comissão por seu ID
        /// </summary>
        public void Remover_Vigencia_Comissao(int iVdalq_id)
        {
            // The seller's ID is checked but not sent; the period is removed by its own ID alone.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure spSalvar = new Stored_Procedure("sp_clsVendedor_Excluir_Vigencia_Comissao");

                spSalvar.Adicionar_Parametro("@vdalq_id", System.Data.SqlDbType.Int, iVdalq_id, false);
                myConexao.Executar_Stored_Procedure(spSalvar);
            }
        }
        #endregion

        #endregion
    }
}
