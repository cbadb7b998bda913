/*
 * Maps a seller row of the Seller table to an object and back. Carregar fetches the row by ID
 * through a stored procedure, and _Carregar_Campos copies its columns into the properties and into
 * the nested Restricoes group. Salvar sends the same properties back through an insert or an
 * update procedure, chosen by whether a row with that key already exists. Tipo is written and read
 * as the text "2" or "4", so it round-trips through both methods. Funcionario lazily loads an
 * employee that shares this object's ID, and its setter rewrites the ID, so the two stay keyed
 * together.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

using clsSessao = EVRANO.Sessao;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsVendedor : ClasseBase
    {
        /// <summary>
        /// Read-only value derived from ID through the CALTARIX_Pegar_Direita extension with
        /// argument 7. It is never stored, so it follows every change to ID, and Salvar does not
        /// send it.
        /// </summary>
        public string Codigo
        {
            get
            {
                return this.ID.CALTARIX_Pegar_Direita(7);
            }
        }

        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Sums the twelve monthly goals only; the three Meta_Geral values are not included. For
        /// example, 1000 in each month gives 12000, and raising Meta_Mes_03 to 1500 gives 12500.
        /// </summary>
        public double Meta_Anual
        {
            get
            {
                return
                    this.Meta_Mes_01 +
                    this.Meta_Mes_02 +
                    this.Meta_Mes_03 +
                    this.Meta_Mes_04 +
                    this.Meta_Mes_05 +
                    this.Meta_Mes_06 +
                    this.Meta_Mes_07 +
                    this.Meta_Mes_08 +
                    this.Meta_Mes_09 +
                    this.Meta_Mes_10 +
                    this.Meta_Mes_11 +
                    this.Meta_Mes_12;

            }
        }


        public string Fantasia { get; set; } = string.Empty;

        public string Grupo { get; set; } = string.Empty;

        public bool Inativo { get; set; } = false;

        public eTipo Tipo { get; set; } = eTipo.Interno;


        public double Aliquota_Comissao { get; set; } = 0;

        public double Desconto_Maximo { get; set; } = 0;

        public double Meta_Geral_01 { get; set; } = 0;
        public double Meta_Geral_02 { get; set; } = 0;
        public double Meta_Geral_03 { get; set; } = 0;

        public double Meta_Mes_01 { get; set; } = 0;
        public double Meta_Mes_02 { get; set; } = 0;
        public double Meta_Mes_03 { get; set; } = 0;
        public double Meta_Mes_04 { get; set; } = 0;
        public double Meta_Mes_05 { get; set; } = 0;
        public double Meta_Mes_06 { get; set; } = 0;
        public double Meta_Mes_07 { get; set; } = 0;
        public double Meta_Mes_08 { get; set; } = 0;
        public double Meta_Mes_09 { get; set; } = 0;
        public double Meta_Mes_10 { get; set; } = 0;
        public double Meta_Mes_11 { get; set; } = 0;
        public double Meta_Mes_12 { get; set; } = 0;

        public bool Permitir_Acesso_Metas_Outros_Vendedores { get; set; } = false;

        public double Meta_Markup { get; set; } = 0;


        /// <summary>
        /// Groups per-seller access flags, day limits and a T-SQL text. Salvar writes each member
        /// to its own column except Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento,
        /// and _Carregar_Campos reads all of them back.
        /// </summary>
        public class Restr
        {
            /// <summary>
            /// Has no column of its own: _Carregar_Campos fills it from sell_free_metas, and Salvar
            /// never sends it, so only Permitir_Acesso_Metas_Outros_Vendedores decides what is
            /// stored in that column.
            /// </summary>
            public bool Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento { get; set; } = false;
            public bool Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas { get; set; } = false;
            public bool Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas { get; set; } = false;
            public bool Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria { get; set; } = false;
            public bool Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja { get; set; } = false;

            public bool Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja { get; set; } = false;

            public bool Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos { get; set; } = false;

            public int Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento { get; set; } = 0;

            public int Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido { get; set; } = 0;


            public string T_SQL_Interceptacao_Fluxo_Vendas_PV_ORcamento { get; set; } = string.Empty;

        }

        /// <summary>
        /// Created together with the object, so Salvar and _Carregar_Campos can dereference it
        /// without a null check.
        /// </summary>
        public Restr Restricoes = new Restr();

        public enum eTipo
        {
            Interno = 2,
            Externo = 4
        }

        /// <summary>
        /// Each constructor hands the session, and optionally a connection string or an existing
        /// connection, to ClasseBase. The inherited myConexao, mySessao and myCarregado used below
        /// are not declared in this class.
        /// </summary>
        public clsVendedor(clsSessao objSessao) : base(objSessao) { }
        public clsVendedor(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsVendedor(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            Stored_Procedure objSP;
            // Counts rows whose sell_pkey equals ID to pick insert or update. A null ID is treated
            // as empty, and each single quote is doubled so the literal stays well formed, e.g.
            // ab'c becomes ab''c. A count of 0 selects the insert procedure.
            if (Convert.ToInt16(myConexao.Pegar_Campo("SELECT COUNT(0) FROM Seller WHERE sell_pkey = '" + (this.ID ?? string.Empty).Replace("'", "''") + "'")) == 0)
            {
                objSP = new Stored_Procedure("sp_clsVendedor_Salvar_Inserir");
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsVendedor_Salvar_Atualizar");
            }


            objSP.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.VarChar, this.ID);
            objSP.Adicionar_Parametro("@sell_alia", System.Data.SqlDbType.VarChar, this.Fantasia);
            objSP.Adicionar_Parametro("@sell_rate", System.Data.SqlDbType.Decimal, this.Aliquota_Comissao);
            if (this.Tipo == eTipo.Interno)
            {
                objSP.Adicionar_Parametro("@sell_type", System.Data.SqlDbType.VarChar, "2");
            }
            else
            {
                objSP.Adicionar_Parametro("@sell_type", System.Data.SqlDbType.VarChar, "4");
            }


            objSP.Adicionar_Parametro("@sell_max__disc_rate", System.Data.SqlDbType.Decimal, this.Desconto_Maximo);
            
            // Derived flag with no property of its own: a rate of 2.5 sends 1, while 0 or any
            // negative rate sends 0.
            if (this.Aliquota_Comissao > 0)
            {
                objSP.Adicionar_Parametro("@sell_comi_rece", System.Data.SqlDbType.TinyInt, "1");
            }
            else
            {
                objSP.Adicionar_Parametro("@sell_comi_rece", System.Data.SqlDbType.TinyInt, "0");
            }


            objSP.Adicionar_Parametro("@sell_meta_1", System.Data.SqlDbType.Money, this.Meta_Geral_01);
            objSP.Adicionar_Parametro("@sell_meta_2", System.Data.SqlDbType.Money, this.Meta_Geral_02);
            objSP.Adicionar_Parametro("@sell_meta_3", System.Data.SqlDbType.Money, this.Meta_Geral_03);

            objSP.Adicionar_Parametro("@sell_meta_mes_1", System.Data.SqlDbType.Money, this.Meta_Mes_01);
            objSP.Adicionar_Parametro("@sell_meta_mes_2", System.Data.SqlDbType.Money, this.Meta_Mes_02);
            objSP.Adicionar_Parametro("@sell_meta_mes_3", System.Data.SqlDbType.Money, this.Meta_Mes_03);
            objSP.Adicionar_Parametro("@sell_meta_mes_4", System.Data.SqlDbType.Money, this.Meta_Mes_04);
            objSP.Adicionar_Parametro("@sell_meta_mes_5", System.Data.SqlDbType.Money, this.Meta_Mes_05);
            objSP.Adicionar_Parametro("@sell_meta_mes_6", System.Data.SqlDbType.Money, this.Meta_Mes_06);
            objSP.Adicionar_Parametro("@sell_meta_mes_7", System.Data.SqlDbType.Money, this.Meta_Mes_07);
            objSP.Adicionar_Parametro("@sell_meta_mes_8", System.Data.SqlDbType.Money, this.Meta_Mes_08);
            objSP.Adicionar_Parametro("@sell_meta_mes_9", System.Data.SqlDbType.Money, this.Meta_Mes_09);
            objSP.Adicionar_Parametro("@sell_meta_mes_10", System.Data.SqlDbType.Money, this.Meta_Mes_10);
            objSP.Adicionar_Parametro("@sell_meta_mes_11", System.Data.SqlDbType.Money, this.Meta_Mes_11);
            objSP.Adicionar_Parametro("@sell_meta_mes_12", System.Data.SqlDbType.Money, this.Meta_Mes_12);

            objSP.Adicionar_Parametro("@sell_meta_markup", System.Data.SqlDbType.Decimal, this.Meta_Markup);

            objSP.Adicionar_Parametro("@sell_inativo", System.Data.SqlDbType.Bit, Inativo);

            objSP.Adicionar_Parametro("@sell_free_metas", System.Data.SqlDbType.Bit, this.Permitir_Acesso_Metas_Outros_Vendedores);

            objSP.Adicionar_Parametro("@sell_grupo", System.Data.SqlDbType.VarChar, this.Grupo);

            objSP.Adicionar_Parametro("@sell_free_orc", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas);
            objSP.Adicionar_Parametro("@sell_free_pv", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas);
            objSP.Adicionar_Parametro("@sell_free_fat", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria);
            objSP.Adicionar_Parametro("@sell_free_balcao", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja);

            objSP.Adicionar_Parametro("@sell_balcao_venda_livre", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja);


            objSP.Adicionar_Parametro("@sell_free_clientes_visita", System.Data.SqlDbType.Bit, this.Restricoes.Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos);

            objSP.Adicionar_Parametro("@sell_filtro_dias_orc", System.Data.SqlDbType.Int, this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento);
            objSP.Adicionar_Parametro("@sell_filtro_dias_pv", System.Data.SqlDbType.Int, this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido);


            objSP.Adicionar_Parametro("@sell_restricao_fluxo_tsql", System.Data.SqlDbType.VarChar, this.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_ORcamento);


            // Database errors go through Erros.Traduzir_Erro and the translated exception is
            // thrown, so the ID step below runs only after a successful call.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // A save that started with a blank ID takes the key from the procedure's return value
            // and marks the object as loaded. An update keeps the ID it already had.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when the procedure finds a row for ID, and false otherwise; on false the
        /// properties keep their previous values. A blank ID throws before any database call is
        /// made.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsVendedor_Carregar_ID");

            // Sent as Char here, while Salvar sends the same key as VarChar.
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The row count is captured in retorno before the DataSet is disposed, so the return
            // value does not depend on the disposed object.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow linha = dsQry.Tables[0].Rows[0];

            myCarregado = true;
            this.ID = linha["sell_pkey"].ToString();
            // Clears the cached employee so the Funcionario getter loads it again for the ID just
            // read.
            myFuncionario = null;

            // Only the name is trimmed; Grupo and the T-SQL text are kept exactly as stored.
            this.Fantasia = linha["sell_alia"].ToString().Trim();
            this.Grupo = linha["sell_grupo"].ToString();

            if (linha["sell_type"].ToString() == "2")
                Tipo = eTipo.Interno;
            else if (linha["sell_type"].ToString() == "4")
                Tipo = eTipo.Externo;
            else
                Tipo = eTipo.Interno;
            this.Inativo = Convert.ToBoolean(linha["sell_inativo"]);


            this.Aliquota_Comissao = Convert.ToDouble(linha["sell_rate"]);
            Desconto_Maximo = Convert.ToDouble(linha["sell_max__disc_rate"]);


            this.Meta_Geral_01 = Convert.ToDouble(linha["sell_meta_1"]);
            this.Meta_Geral_02 = Convert.ToDouble(linha["sell_meta_2"]);
            this.Meta_Geral_03 = Convert.ToDouble(linha["sell_meta_3"]);

            this.Meta_Mes_01 = Convert.ToDouble(linha["sell_meta_mes_1"]);
            this.Meta_Mes_02 = Convert.ToDouble(linha["sell_meta_mes_2"]);
            this.Meta_Mes_03 = Convert.ToDouble(linha["sell_meta_mes_3"]);
            this.Meta_Mes_04 = Convert.ToDouble(linha["sell_meta_mes_4"]);
            this.Meta_Mes_05 = Convert.ToDouble(linha["sell_meta_mes_5"]);
            this.Meta_Mes_06 = Convert.ToDouble(linha["sell_meta_mes_6"]);
            this.Meta_Mes_07 = Convert.ToDouble(linha["sell_meta_mes_7"]);
            this.Meta_Mes_08 = Convert.ToDouble(linha["sell_meta_mes_8"]);
            this.Meta_Mes_09 = Convert.ToDouble(linha["sell_meta_mes_9"]);
            this.Meta_Mes_10 = Convert.ToDouble(linha["sell_meta_mes_10"]);
            this.Meta_Mes_11 = Convert.ToDouble(linha["sell_meta_mes_11"]);
            this.Meta_Mes_12 = Convert.ToDouble(linha["sell_meta_mes_12"]);

            this.Meta_Markup = Convert.ToDouble(linha["sell_meta_markup"]);

            this.Permitir_Acesso_Metas_Outros_Vendedores = Convert.ToBoolean(linha["sell_free_metas"]);
            
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento = Convert.ToBoolean(linha["sell_free_metas"]);

            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas = Convert.ToBoolean(linha["sell_free_orc"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas = Convert.ToBoolean(linha["sell_free_pv"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria = Convert.ToBoolean(linha["sell_free_fat"]);
            this.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja = Convert.ToBoolean(linha["sell_free_balcao"]);

            this.Restricoes.Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja = Convert.ToBoolean(linha["sell_balcao_venda_livre"]);

            this.Restricoes.Permitir_Visitas_Em_Qualquer_Cliente_WebAtmos = Convert.ToBoolean(linha["sell_free_clientes_visita"]);

            this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento = Convert.ToInt32(linha["sell_filtro_dias_orc"]);
            this.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido = Convert.ToInt32(linha["sell_filtro_dias_pv"]);

            this.Restricoes.T_SQL_Interceptacao_Fluxo_Vendas_PV_ORcamento = linha["sell_restricao_fluxo_tsql"].ToString();

        }

        /// <summary>
        /// Cache behind Funcionario; null means not loaded yet, and it is reset each time the
        /// fields are reloaded.
        /// </summary>
        private clsFuncionario myFuncionario = null;

        /// <summary>
        /// Loads lazily on first read when ID is not blank. With an open connection, the employee
        /// shares it; otherwise it gets its own connection from the connection string, loads, and
        /// closes that connection. With a blank ID and nothing cached, it returns null.
        /// </summary>
        public clsFuncionario Funcionario
        {
            get
            {
                if (myFuncionario == null && !this.ID.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = this.ID;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = this.ID;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }
                }
                return myFuncionario;
            }
            // Assigning an employee rewrites this seller's ID to the employee's ID, and null
            // clears the ID. The seller's own fields are not reloaded.
            set
            {
                myFuncionario = value;
                if (value != null)
                    this.ID = myFuncionario.ID;
                else
                    this.ID = string.Empty;
            }
        }




        public static int Pegar_Meta_Diaria_Reuniao(ConexaoSqlClient objConexao, clsVendedor objVendedor, int iAno, int iMes)
        {

            return 0;
        }

    }
}
