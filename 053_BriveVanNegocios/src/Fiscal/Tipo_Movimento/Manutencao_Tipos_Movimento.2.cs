/*
 * Loads movement types into grid rows from one of two stored procedures, chosen by the filter.
 * Callers set Filtros, call Atualizar_Grid and then read Itens. The method returns null on success
 * or the caught exception, and it does not throw. For Para_Orcamento and Para_Pedido_Venda only a
 * bit and the branch ID are sent. Otherwise six option flags are sent, plus the type as "E", "S"
 * or DBNull and ten flags each as "1", "0" or DBNull. Each row of the first result table becomes
 * one Manutencao_Tipos_Movimento_GridCol.
 */
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    /// <summary>
    /// Estrutura de manutenção dos tipos de movimento de fiscal
    /// </summary>
    public class Manutencao_Tipos_Movimento : ClasseBaseConexao
    {
        #region " Constantes "

        /// <summary>
        /// These short IDs stand for the special selection options, and each has a matching display
        /// text below with the same suffix.
        /// </summary>
        public const string cntID_Selecionado_Movimentos_Todos = "T";
        public const string cntID_Selecionado_Movimentos_Venda = "MV";
        public const string cntID_Selecionado_Movimentos_Compra = "MC";
        public const string cntID_Selecionado_Movimentos_Devolucao_Venda = "MDV";
        public const string cntID_Selecionado_Movimentos_Devolucao_Compra = "MDC";
        public const string cntID_Selecionado_Movimentos_Venda_e_Devolucao = "MVDV";
        public const string cntID_Selecionado_Movimentos_Compra_e_Devolucao = "MCDC";

        #endregion
        #region " Propriedades diversas "

        /// <summary>
        /// These display texts pair by name with the ID constants above.
        /// </summary>
        private string myTexto_Movimentos_Todos = "<TODOS>";
        private string myTexto_Movimentos_Venda = "<MOVIMENTOS DE VENDA>";
        private string myTexto_Movimentos_Compra = "<MOVIMENTOS DE COMPRA>";
        private string myTexto_Movimentos_Devolucao_Venda = "<MOVIMENTOS DE DEVOLUÇÃO DE VENDA>";
        private string myTexto_Movimentos_Devolucao_Compra = "<MOVIMENTOS DE DEVOLUÇÃO DE COMPRA>";
        private string myTexto_Movimentos_Venda_e_Devolucao = "<MOVIMENTOS DE VENDA + DEVOLUÇÃO DE VENDA>";
        private string myTexto_Movimentos_Compra_e_Devolucao = "<MOVIMENTOS DE COMPRA + DEVOLUÇÃO DE COMPRA>";

        #endregion
        #region " Propriedades de dados "

        /// <summary>
        /// Filtro de dados
        /// </summary>
        public Manutencao_Tipos_Movimento_Filtro Filtros { get; set; }

        /// <summary>
        /// Itens da grade
        /// </summary>
        public List<Manutencao_Tipos_Movimento_GridCol> Itens { get; private set; } = new List<Manutencao_Tipos_Movimento_GridCol>();

        #endregion

        #region " Métodos construtores "

        /// <summary>
        /// The constructors only pass the session and an optional connection string or connection
        /// to the base class. Filtros is left null and must be assigned before Atualizar_Grid is
        /// called.
        /// </summary>
        public Manutencao_Tipos_Movimento(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Manutencao_Tipos_Movimento(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Manutencao_Tipos_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region " Métodos para atualização da grade "

        /// <summary>
        /// Any failure is caught and returned as the result, so callers must check it. That
        /// includes a null Filtros or Filial, a missing result column and a database error.
        /// </summary>
        public Exception Atualizar_Grid()
        {
            try
            {
                // A new list is assigned before the query runs, so a list reference taken earlier
                // keeps the old rows.
                Itens = new List<Manutencao_Tipos_Movimento_GridCol>();

                // Both branches of the following if assign oSP, so it is set by the time it is
                // executed.
                Stored_Procedure oSP = null;

                // Para_Orcamento and Para_Pedido_Venda both go to the Orc_PV procedure. Every
                // other type, including Entrada and Saida, goes to the general one.
                if (Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Orcamento
                    || Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Pedido_Venda)
                {
                    oSP = new Stored_Procedure("sp_Manutencao_Tipos_Movimento_Orc_PV_Atualiar_Grid");
                    // @pv is true for Para_Pedido_Venda and false for Para_Orcamento, the only two
                    // values that reach this line.
                    oSP.Adicionar_Parametro("@pv", System.Data.SqlDbType.Bit, Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Pedido_Venda);
                    // Filtros.Filial must be set here, because a null Filial raises an exception
                    // that the catch returns.
                    oSP.Adicionar_Parametro("@filial", System.Data.SqlDbType.Char, Filtros.Filial.ID);
                }
                else
                {
                    oSP = new Stored_Procedure("sp_Manutencao_Tipos_Movimento_Atualiar_Grid");
                    // The six Permitir_Opcao flags are always sent in this branch, whatever Tipo
                    // is.
                    oSP.Adicionar_Parametro("@filtro_especial_venda", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Venda);
                    oSP.Adicionar_Parametro("@filtro_especial_compra", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Compra);
                    oSP.Adicionar_Parametro("@filtro_especial_dev_venda", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Devolucao_Venda);
                    oSP.Adicionar_Parametro("@filtro_especial_dev_compra", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Devolucao_Compra);
                    oSP.Adicionar_Parametro("@filtro_especial_venda_e_dev", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Venda_e_Devolucao);
                    oSP.Adicionar_Parametro("@filtro_especial_compra_e_dev", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Compra_e_Devolucao);

                    // Entrada sends "E", Saida sends "S", and any other Tipo sends DBNull.
                    if (Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada)
                        oSP.Adicionar_Parametro("@moty_tipo", System.Data.SqlDbType.Char, "E");
                    else if (Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida)
                        oSP.Adicionar_Parametro("@moty_tipo", System.Data.SqlDbType.Char, "S");
                    else
                        oSP.Adicionar_Parametro("@moty_tipo", System.Data.SqlDbType.Char, DBNull.Value);

                    // Each of the ten eMV_Boolean filters from here down is mapped the same way:
                    // Sim sends "1", Nao sends "0", and any other value sends DBNull. For example,
                    // Gera_Nota set to Nao adds @moty_gera_nota = "0".
                    if (Filtros.Movimenta_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        oSP.Adicionar_Parametro("@moty_movi_esto", System.Data.SqlDbType.Char, "1");
                    else if (Filtros.Movimenta_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        oSP.Adicionar_Parametro("@moty_movi_esto", System.Data.SqlDbType.Char, "0");
                    else
                        oSP.Adicionar_Parametro("@moty_movi_esto", System.Data.SqlDbType.Char, DBNull.Value);

                    if (Filtros.Gera_Nota == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        oSP.Adicionar_Parametro("@moty_gera_nota", System.Data.SqlDbType.Char, "1");
                    else if (Filtros.Gera_Nota == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        oSP.Adicionar_Parametro("@moty_gera_nota", System.Data.SqlDbType.Char, "0");
                    else
                        oSP.Adicionar_Parametro("@moty_gera_nota", System.Data.SqlDbType.Char, DBNull.Value);

                    if (Filtros.Movimento_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        oSP.Adicionar_Parametro("@moty_venda", System.Data.SqlDbType.Char, "1");
                    else if (Filtros.Movimento_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        oSP.Adicionar_Parametro("@moty_venda", System.Data.SqlDbType.Char, "0");
                    else
                        oSP.Adicionar_Parametro("@moty_venda", System.Data.SqlDbType.Char, DBNull.Value);

                    if (Filtros.Movimento_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        oSP.Adicionar_Parametro("@moty_compra", System.Data.SqlDbType.Char, "1");
                    else if (Filtros.Movimento_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        oSP.Adicionar_Parametro("@moty_compra", System.Data.SqlDbType.Char, "0");
                    else
                        oSP.Adicionar_Parametro("@moty_compra", System.Data.SqlDbType.Char, DBNull.Value);

                    // Movimento_Devolucao_Venda maps to @moty_devo, so parameter names here do not
                    // always mirror the filter property names.
                    if (Filtros.Movimento_Devolucao_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        oSP.Adicionar_Parametro("@moty_devo", System.Data.SqlDbType.Char, "1");
                    else if (Filtros.Movimento_Devolucao_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        oSP.Adicionar_Parametro("@moty_devo", System.Data.SqlDbType.Char, "0");
                    else
                        oSP.Adicionar_Parametro("@moty_devo", System.Data.SqlDbType.Char, DBNull.Value);

                    if (Filtros.Movimento_Devolucao_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        oSP.Adicionar_Parametro("@moty_devo_compra", System.Data.SqlDbType.Char, "1");
                    else if (Filtros.Movimento_Devolucao_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        oSP.Adicionar_Parametro("@moty_devo_compra", System.Data.SqlDbType.Char, "0");
                    else
                        oSP.Adicionar_Parametro("@moty_devo_compra", System.Data.SqlDbType.Char, DBNull.Value);

                    if (Filtros.Movimento_Ordem_Producao == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        oSP.Adicionar_Parametro("@moty_producao", System.Data.SqlDbType.Char, "1");
                    else if (Filtros.Movimento_Ordem_Producao == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        oSP.Adicionar_Parametro("@moty_producao", System.Data.SqlDbType.Char, "0");
                    else
                        oSP.Adicionar_Parametro("@moty_producao", System.Data.SqlDbType.Char, DBNull.Value);

                    if (Filtros.Movimento_Disponivel_Pedido_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        oSP.Adicionar_Parametro("@moty_pedido_compra", System.Data.SqlDbType.Char, "1");
                    else if (Filtros.Movimento_Disponivel_Pedido_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        oSP.Adicionar_Parametro("@moty_pedido_compra", System.Data.SqlDbType.Char, "0");
                    else
                        oSP.Adicionar_Parametro("@moty_pedido_compra", System.Data.SqlDbType.Char, DBNull.Value);

                    if (Filtros.Movimento_Transferencia_Almoxarifados == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        oSP.Adicionar_Parametro("@moty_transf_almx", System.Data.SqlDbType.Char, "1");
                    else if (Filtros.Movimento_Transferencia_Almoxarifados == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        oSP.Adicionar_Parametro("@moty_transf_almx", System.Data.SqlDbType.Char, "0");
                    else
                        oSP.Adicionar_Parametro("@moty_transf_almx", System.Data.SqlDbType.Char, DBNull.Value);

                    // Movimento_Ajuste_Estoque goes to @moty_ajuste_manual, and like the others it
                    // sends DBNull when unset.
                    if (Filtros.Movimento_Ajuste_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        oSP.Adicionar_Parametro("@moty_ajuste_manual", System.Data.SqlDbType.Char, "1");
                    else if (Filtros.Movimento_Ajuste_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        oSP.Adicionar_Parametro("@moty_ajuste_manual", System.Data.SqlDbType.Char, "0");
                    else
                        oSP.Adicionar_Parametro("@moty_ajuste_manual", System.Data.SqlDbType.Char, DBNull.Value);
                }

                // Runs the chosen procedure on this object's connection, and the results are then
                // read from oSP.Retorno_DataSet.
                myConexao.Carregar_Stored_Procedure(oSP);

                Manutencao_Tipos_Movimento_GridCol oGridCol;

                // Only the first table of the returned data set is read, and any later tables are
                // ignored.
                foreach (System.Data.DataRow dtr in oSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each data row gets its own new row object, so entries in Itens never share
                    // state.
                    oGridCol = new Manutencao_Tipos_Movimento_GridCol();

                    // The type letter is compared after ToUpper, so "e" and "E" both map to
                    // Entrada. Any other value leaves Tipo at the row's default.
                    if (dtr["moty_tipo"].ToString().ToUpper() == "E")
                        oGridCol.Tipo = clsTipo_Movimento.eTipo.Entrada;
                    else if (dtr["moty_tipo"].ToString().ToUpper() == "S")
                        oGridCol.Tipo = clsTipo_Movimento.eTipo.Saida;

                    // Convert.ToInt32 fails on a DBNull moty_id, which ends the whole load through
                    // the catch. The ToString calls below turn DBNull into an empty string
                    // instead.
                    oGridCol.GridCol_ID = Convert.ToInt32(dtr["moty_id"]);
                    oGridCol.GridCol_Pkey = dtr["moty_pkey"].ToString();
                    // The same column names are read whichever procedure ran, so both procedures
                    // must return every one of them.
                    oGridCol.GridCol_Completo = dtr["Completo"].ToString();
                    oGridCol.GridCol_Tipo = dtr["Tipo"].ToString();
                    oGridCol.GridCol_Codigo = dtr["moty_code"].ToString();
                    oGridCol.GridCol_Nome = dtr["moty_desc"].ToString();
                    oGridCol.GridCol_Movimenta_Estoque = dtr["Estoque"].ToString();
                    oGridCol.GridCol_Gera_Nota_Fiscal = dtr["NF"].ToString();
                    oGridCol.GridCol_CFOP = dtr["CFOP"].ToString();
                    oGridCol.GridCol_Movimento_Venda = dtr["Venda"].ToString();
                    oGridCol.GridCol_Movimento_Compra = dtr["Compra"].ToString();
                    oGridCol.GridCol_Movimento_Devolucao_Venda = dtr["Devo_Venda"].ToString();
                    oGridCol.GridCol_Movimento_Devolucao_Compra = dtr["Devo_Compra"].ToString();

                    Itens.Add(oGridCol);
                }

                return null; // Success
            }
            catch (Exception ex)
            {
                // The exception is returned, not rethrown, and Itens keeps only the rows added
                // before the failure.
                return ex;
            }
        }

        #endregion
    }
}
