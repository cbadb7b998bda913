/*
 * Loads the transaction types for a maintenance grid. It calls one of two stored procedures and
 * turns each returned row into a grid row object. Atualizar_Grid chooses the procedure from
 * Filtros.Tipo. Quote and sales order types go to a procedure that takes only a sales order bit
 * and the branch, and every other type sends the full set of tri-state filters. Both paths share
 * the same row mapping into Itens. The connection used is myConexao, which is not declared here
 * and comes from the base class through whichever constructor built the object.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    /// <summary>
    /// Grid of transaction types for the maintenance screen. Set Filtros, call Atualizar_Grid, then
    /// read Itens.
    /// </summary>
    public class Manutencao_Tipos_Movimento : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Must be set before Atualizar_Grid. It is read without a null check, so a null Filtros
        /// comes back as the returned exception.
        /// </summary>
        public Manutencao_Tipos_Movimento_Filtro Filtros { get; set; }

        /// <summary>
        /// Public codes for seven grid options: all, each single movement kind, and the two
        /// combined kinds. They follow the same order as the display texts below.
        /// </summary>
        public const string cntID_Selecionado_Movimentos_Todos                  = "T";
        public const string cntID_Selecionado_Movimentos_Venda                  = "MV";
        public const string cntID_Selecionado_Movimentos_Compra                 = "MC";
        public const string cntID_Selecionado_Movimentos_Devolucao_Venda        = "MDV";
        public const string cntID_Selecionado_Movimentos_Devolucao_Compra       = "MDC";
        public const string cntID_Selecionado_Movimentos_Venda_e_Devolucao      = "MVDV";
        public const string cntID_Selecionado_Movimentos_Compra_e_Devolucao     = "MCDC";

        /// <summary>
        /// Display labels for the same seven options, in the same order as the codes above. Each
        /// label is wrapped in angle brackets.
        /// </summary>
        private string myTexto_Movimentos_Todos = "<TODOS>";
        private string myTexto_Movimentos_Venda = "<MOVIMENTOS DE VENDA>";
        private string myTexto_Movimentos_Compra = "<MOVIMENTOS DE COMPRA>";
        private string myTexto_Movimentos_Devolucao_Venda = "<MOVIMENTOS DE DEVOLUÇÃO DE VENDA>";
        private string myTexto_Movimentos_Devolucao_Compra = "<MOVIMENTOS DE DEVOLUÇÃO DE COMPRA>";
        private string myTexto_Movimentos_Venda_e_Devolucao = "<MOVIMENTOS DE VENDA + DEVOLUÇÃO DE VENDA>";
        private string myTexto_Movimentos_Compra_e_Devolucao = "<MOVIMENTOS DE COMPRA + DEVOLUÇÃO DE COMPRA>";


        /// <summary>
        /// Replaced on every refresh, never appended to. Only Atualizar_Grid assigns it.
        /// </summary>
        public List<Manutencao_Tipos_Movimento_GridCol> Itens { get; private set; } = new List<Manutencao_Tipos_Movimento_GridCol>();

        /// <summary>
        /// Each constructor only passes its arguments to the base class. This one passes the
        /// session alone.
        /// </summary>
        public Manutencao_Tipos_Movimento(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Passes a connection string along with the session for the base class to use.
        /// </summary>
        public Manutencao_Tipos_Movimento(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Passes an existing connection object along with the session to the base class.
        /// </summary>
        public Manutencao_Tipos_Movimento(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Errors are returned, never thrown, and null means success. Callers must check the result
        /// before trusting Itens.
        /// </summary>
        public Exception Atualizar_Grid()
        {
            // Reading Filtros, building parameters, running the procedure and mapping rows all sit
            // inside this try. None of them can throw past the method.
            try
            {
                // New list first, so a failed refresh never mixes rows from the previous filter.
                // If reading fails midway, Itens keeps the rows added before the error.
                this.Itens                          = new List<Manutencao_Tipos_Movimento_GridCol>();

                // Assigned in exactly one of the two branches below, so it is never null when it
                // is run.
                CALTARIX.Stored_Procedure objStored      = null;

                // Quote and sales order types use their own procedure. It takes only @pv and the
                // branch, so every other filter is ignored for these two.
                if (Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Orcamento
                    || Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Pedido_Venda)
                {
                    // Procedure for the quote and sales order case. Only the two parameters below
                    // are added to it.
                    objStored                       = new CALTARIX.Stored_Procedure("sp_Manutencao_Tipos_Movimento_Orc_PV_Atualiar_Grid");
                    // True selects sales order types and false selects quote types.
                    objStored.Adicionar_Parametro("@pv", System.Data.SqlDbType.Bit, Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Pedido_Venda, false);
                    // Filial must be set for these two types, and only its ID is sent.
                    objStored.Adicionar_Parametro("@filial", System.Data.SqlDbType.Char, Filtros.Filial.ID, false);
                }
                else
                {
                    // General procedure. Every parameter below is always added, so the procedure
                    // gets the same parameter list whatever the filters. An unset filter is sent
                    // as DBNull rather than left out.
                    objStored                           = new CALTARIX.Stored_Procedure("sp_Manutencao_Tipos_Movimento_Atualiar_Grid");

                    // The special option flags go to the procedure as plain bits, and only in this
                    // branch.
                    objStored.Adicionar_Parametro("@filtro_especial_venda", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Venda, false);
                    // Each flag is a bool taken from Filtros as it stands, with no tri-state
                    // mapping like the filters further down.
                    objStored.Adicionar_Parametro("@filtro_especial_compra", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Compra, false);
                    objStored.Adicionar_Parametro("@filtro_especial_dev_venda", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Devolucao_Venda, false);
                    objStored.Adicionar_Parametro("@filtro_especial_dev_compra", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Devolucao_Compra, false);
                    objStored.Adicionar_Parametro("@filtro_especial_venda_e_dev", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Venda_e_Devolucao, false);
                    objStored.Adicionar_Parametro("@filtro_especial_compra_e_dev", System.Data.SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Compra_e_Devolucao, false);

                    // Direction filter. Entrada sends E and Saida sends S. Any other Tipo,
                    // including the two handled in the first branch, sends DBNull.
                    if (Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada)
                        objStored.Adicionar_Parametro("@moty_tipo", System.Data.SqlDbType.Char, "E", false);
                    else if (Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida)
                        objStored.Adicionar_Parametro("@moty_tipo", System.Data.SqlDbType.Char, "S", false);
                    else
                        objStored.Adicionar_Parametro("@moty_tipo", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // This and every eMV_Boolean filter after it map the same way. Sim sends the
                    // char 1, Nao sends 0, and any other value sends DBNull. For example,
                    // Movimenta_Estoque set to Nao gives @moty_movi_esto equal to 0.
                    if (Filtros.Movimenta_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_movi_esto", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Movimenta_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_movi_esto", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_movi_esto", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // Gera_Nota goes to @moty_gera_nota with the same 1, 0 or DBNull mapping.
                    if (Filtros.Gera_Nota == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_gera_nota", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Gera_Nota == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_gera_nota", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_gera_nota", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // Movimento_Venda goes to @moty_venda.
                    if (Filtros.Movimento_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_venda", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_venda", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_venda", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // Movimento_Compra goes to @moty_compra.
                    if (Filtros.Movimento_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_compra", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_compra", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_compra", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // Sales returns go to @moty_devo with no venda suffix. Purchase returns use
                    // @moty_devo_compra just below, so the two names are easy to swap by mistake.
                    if (Filtros.Movimento_Devolucao_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_devo", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Devolucao_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_devo", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_devo", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // Movimento_Devolucao_Compra goes to @moty_devo_compra.
                    if (Filtros.Movimento_Devolucao_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_devo_compra", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Devolucao_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_devo_compra", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_devo_compra", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // Movimento_Ordem_Producao goes to @moty_producao.
                    if (Filtros.Movimento_Ordem_Producao == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_producao", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Ordem_Producao == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_producao", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_producao", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // Movimento_Disponivel_Pedido_Compra goes to @moty_pedido_compra.
                    if (Filtros.Movimento_Disponivel_Pedido_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_pedido_compra", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Disponivel_Pedido_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_pedido_compra", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_pedido_compra", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // Movimento_Transferencia_Almoxarifados goes to @moty_transf_almx.
                    if (Filtros.Movimento_Transferencia_Almoxarifados == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_transf_almx", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Transferencia_Almoxarifados == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_transf_almx", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_transf_almx", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // Movimento_Ajuste_Estoque is sent as @moty_ajuste_manual. The filter name and
                    // the parameter name differ.
                    if (Filtros.Movimento_Ajuste_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_ajuste_manual", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Ajuste_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_ajuste_manual", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_ajuste_manual", System.Data.SqlDbType.Char, DBNull.Value, false);

                    // Movimento_Inclusao_Manual_Nota goes to @moty_inclusao_manual. This is the
                    // last parameter of the general branch.
                    if (Filtros.Movimento_Inclusao_Manual_Nota == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        objStored.Adicionar_Parametro("@moty_inclusao_manual", System.Data.SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Inclusao_Manual_Nota == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        objStored.Adicionar_Parametro("@moty_inclusao_manual", System.Data.SqlDbType.Char, "0", false);
                    else
                        objStored.Adicionar_Parametro("@moty_inclusao_manual", System.Data.SqlDbType.Char, DBNull.Value, false);
                }

                // The procedure fills Retorno_DataSet. Only its first table is read below.
                this.myConexao.Carregar_Stored_Procedure(objStored);

                // The result must carry every column named below. A missing column throws and the
                // refresh returns the error.
                foreach (System.Data.DataRow linha in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    // A fresh object for each data row, so no field carries over from the previous
                    // row. Tipo keeps its default unless moty_tipo is E or S.
                    Manutencao_Tipos_Movimento_GridCol colGrid  = new Manutencao_Tipos_Movimento_GridCol();

                    // Compared in upper case. Any value other than E or S leaves Tipo at its
                    // default.
                    if (linha["moty_tipo"].ToString().ToUpper() == "E")
                        colGrid.Tipo                    = BriveVan.Objetos.clsTipo_Movimento.eTipo.Entrada;
                    else if (linha["moty_tipo"].ToString().ToUpper() == "S")
                        colGrid.Tipo                    = BriveVan.Objetos.clsTipo_Movimento.eTipo.Saida;

                    // moty_id must convert to int. A DBNull here throws, while the text columns
                    // below turn DBNull into an empty string.
                    colGrid.GridCol_ID                  = System.Convert.ToInt32(linha["moty_id"]);
                    // From here on the columns are copied with ToString. A column of any type
                    // arrives as its text form. A bit column, for example, would read True or
                    // False, and a DBNull reads as an empty string.
                    colGrid.GridCol_Pkey                = linha["moty_pkey"].ToString();
                    // Completo and Tipo are result columns with no moty_ prefix. They are copied
                    // as the procedure formats them, separate from the Tipo enum set above.
                    colGrid.GridCol_Completo            = linha["Completo"].ToString();
                    colGrid.GridCol_Tipo                = linha["Tipo"].ToString();
                    // The code and the description come from moty_code and moty_desc and fill the
                    // Codigo and Nome grid columns.
                    colGrid.GridCol_Codigo              = linha["moty_code"].ToString();
                    colGrid.GridCol_Nome                = linha["moty_desc"].ToString();
                    // Estoque and NF are stored as text here. A caller comparing them must match
                    // the exact text the procedure returns.
                    colGrid.GridCol_Movimenta_Estoque   = linha["Estoque"].ToString();
                    colGrid.GridCol_Gera_Nota_Fiscal    = linha["NF"].ToString();
                    // CFOP is copied as text, and a row without one gets an empty string.
                    colGrid.GridCol_CFOP                = linha["CFOP"].ToString();
                    // Venda and Compra feed the sales and purchase grid columns as text.
                    colGrid.GridCol_Movimento_Venda     = linha["Venda"].ToString();
                    colGrid.GridCol_Movimento_Compra    = linha["Compra"].ToString();
                    // The result columns Devo_Venda and Devo_Compra differ in name from the
                    // @moty_devo and @moty_devo_compra parameters sent above.
                    colGrid.GridCol_Movimento_Devolucao_Venda = linha["Devo_Venda"].ToString();
                    colGrid.GridCol_Movimento_Devolucao_Compra = linha["Devo_Compra"].ToString();

                    // Rows are added in the order the procedure returns them, and no sorting or
                    // duplicate check happens here.
                    this.Itens.Add(colGrid);
                }

                // Null signals success. Itens then holds one entry per row of the first result
                // table, or none if that table was empty.
                return null;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the connection, goes back to the caller with
                // Itens as it stood.
                return ex;
            }
        }
    }
}
