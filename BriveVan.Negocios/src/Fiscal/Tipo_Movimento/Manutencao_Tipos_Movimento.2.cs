using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    public class Manutencao_Tipos_Movimento: ClasseBaseConexao
    {
        /// <summary>
        /// Has no initializer, so it is null until a caller assigns it. Atualizar_Grid reads it at
        /// once, and with null the NullReferenceException is returned rather than thrown.
        /// </summary>
        public Manutencao_Tipos_Movimento_Filtro Filtros { get; set; }

        /// <summary>
        /// Selection IDs for the grouped options. Each has a display text below with the same
        /// suffix; for example "MV" pairs with myTexto_Movimentos_Venda.
        /// </summary>
        public const string cntID_Selecionado_Movimentos_Todos = "T";
        public const string cntID_Selecionado_Movimentos_Venda = "MV";
        public const string cntID_Selecionado_Movimentos_Compra = "MC";
        public const string cntID_Selecionado_Movimentos_Devolucao_Venda = "MDV";
        public const string cntID_Selecionado_Movimentos_Devolucao_Compra = "MDC";
        public const string cntID_Selecionado_Movimentos_Venda_e_Devolucao = "MVDV";
        public const string cntID_Selecionado_Movimentos_Compra_e_Devolucao = "MCDC";

        private string myTexto_Movimentos_Todos = "<TODOS>";
        private string myTexto_Movimentos_Venda = "<MOVIMENTOS DE VENDA>";
        private string myTexto_Movimentos_Compra = "<MOVIMENTOS DE COMPRA>";
        private string myTexto_Movimentos_Devolucao_Venda = "<MOVIMENTOS DE DEVOLUÇÃO DE VENDA>";
        private string myTexto_Movimentos_Devolucao_Compra = "<MOVIMENTOS DE DEVOLUÇÃO DE COMPRA>";
        private string myTexto_Movimentos_Venda_e_Devolucao = "<MOVIMENTOS DE VENDA + DEVOLUÇÃO DE VENDA>";
        private string myTexto_Movimentos_Compra_e_Devolucao = "<MOVIMENTOS DE COMPRA + DEVOLUÇÃO DE COMPRA>";

        /// <summary>
        /// Rebuilt by each Atualizar_Grid call; the private setter keeps code outside this class
        /// from replacing it.
        /// </summary>
        public List<Manutencao_Tipos_Movimento_GridCol> Itens { get; private set; } = new List<Manutencao_Tipos_Movimento_GridCol>();

        /// <summary>
        /// Each constructor passes the session, plus either a connection string or an existing
        /// ConexaoSqlClient, straight to the base class.
        /// </summary>
        public Manutencao_Tipos_Movimento(clsSessao objSessao):
            base(objSessao)
        {
        }

        public Manutencao_Tipos_Movimento(clsSessao objSessao, string sString_Conexao):
            base(objSessao, sString_Conexao)
        {
        }

        public Manutencao_Tipos_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao):
            base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Takes no cancellation token and has a single catch. Every failure comes back as the
        /// return value, including a null Filtros, or a null Filial on the Orc_PV path.
        /// </summary>
        public Exception Atualizar_Grid()
        {
            try
            {
                // Cleared first, so after a failure Itens holds only the rows mapped before the
                // error.
                Itens = new List<Manutencao_Tipos_Movimento_GridCol>();

                // Assigned in exactly one of the two branches below, so it is set before the
                // procedure call.
                Stored_Procedure myProc = null;

                // Para_Orcamento and Para_Pedido_Venda use their own procedure with a smaller
                // parameter set. Neither the tri-state filters nor the Permitir flags are sent on
                // this path.
                if (Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Orcamento ||
                    Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Pedido_Venda)
                {
                    myProc = new Stored_Procedure("sp_Manutencao_Tipos_Movimento_Orc_PV_Atualiar_Grid");

                    // @pv is 1 for Para_Pedido_Venda and 0 for Para_Orcamento, the only two values
                    // that reach this branch.
                    myProc.Adicionar_Parametro("@pv", SqlDbType.Bit, Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Pedido_Venda, false);
                    // Filial must be set for these two types. Its default is null, and the
                    // resulting NullReferenceException would be returned.
                    myProc.Adicionar_Parametro("@filial", SqlDbType.Char, Filtros.Filial.ID, false);
                }
                else
                {
                    myProc = new Stored_Procedure("sp_Manutencao_Tipos_Movimento_Atualiar_Grid");

                    // The six Permitir flags are always sent on this path as true or false bits,
                    // never null.
                    myProc.Adicionar_Parametro("@filtro_especial_venda", SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Venda, false);
                    myProc.Adicionar_Parametro("@filtro_especial_compra", SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Compra, false);
                    myProc.Adicionar_Parametro("@filtro_especial_dev_venda", SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Devolucao_Venda, false);
                    myProc.Adicionar_Parametro("@filtro_especial_dev_compra", SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Devolucao_Compra, false);
                    myProc.Adicionar_Parametro("@filtro_especial_venda_e_dev", SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Venda_e_Devolucao, false);
                    myProc.Adicionar_Parametro("@filtro_especial_compra_e_dev", SqlDbType.Bit, Filtros.Permitir_Opcao_Movimentos_Compra_e_Devolucao, false);

                    if (Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada)
                        myProc.Adicionar_Parametro("@moty_tipo", SqlDbType.Char, "E", false);
                    else if (Filtros.Tipo == Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida)
                        myProc.Adicionar_Parametro("@moty_tipo", SqlDbType.Char, "S", false);
                    else
                        myProc.Adicionar_Parametro("@moty_tipo", SqlDbType.Char, DBNull.Value, false);

                    if (Filtros.Movimenta_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_movi_esto", SqlDbType.Char, "1", false);
                    else if (Filtros.Movimenta_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_movi_esto", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_movi_esto", SqlDbType.Char, DBNull.Value, false);

                    if (Filtros.Gera_Nota == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_gera_nota", SqlDbType.Char, "1", false);
                    else if (Filtros.Gera_Nota == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_gera_nota", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_gera_nota", SqlDbType.Char, DBNull.Value, false);

                    if (Filtros.Movimento_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_venda", SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_venda", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_venda", SqlDbType.Char, DBNull.Value, false);

                    if (Filtros.Movimento_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_compra", SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_compra", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_compra", SqlDbType.Char, DBNull.Value, false);

                    // Movimento_Devolucao_Venda maps to @moty_devo, while
                    // Movimento_Devolucao_Compra below uses @moty_devo_compra.
                    if (Filtros.Movimento_Devolucao_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_devo", SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Devolucao_Venda == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_devo", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_devo", SqlDbType.Char, DBNull.Value, false);

                    if (Filtros.Movimento_Devolucao_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_devo_compra", SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Devolucao_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_devo_compra", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_devo_compra", SqlDbType.Char, DBNull.Value, false);

                    if (Filtros.Movimento_Ordem_Producao == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_producao", SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Ordem_Producao == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_producao", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_producao", SqlDbType.Char, DBNull.Value, false);

                    if (Filtros.Movimento_Disponivel_Pedido_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_pedido_compra", SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Disponivel_Pedido_Compra == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_pedido_compra", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_pedido_compra", SqlDbType.Char, DBNull.Value, false);

                    if (Filtros.Movimento_Transferencia_Almoxarifados == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_transf_almx", SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Transferencia_Almoxarifados == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_transf_almx", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_transf_almx", SqlDbType.Char, DBNull.Value, false);

                    if (Filtros.Movimento_Ajuste_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_ajuste_manual", SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Ajuste_Estoque == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_ajuste_manual", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_ajuste_manual", SqlDbType.Char, DBNull.Value, false);

                    if (Filtros.Movimento_Inclusao_Manual_Nota == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim)
                        myProc.Adicionar_Parametro("@moty_inclusao_manual", SqlDbType.Char, "1", false);
                    else if (Filtros.Movimento_Inclusao_Manual_Nota == Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Nao)
                        myProc.Adicionar_Parametro("@moty_inclusao_manual", SqlDbType.Char, "0", false);
                    else
                        myProc.Adicionar_Parametro("@moty_inclusao_manual", SqlDbType.Char, DBNull.Value, false);
                }

                // Both procedures go through the same call and must return the same column names,
                // because the loop below reads one fixed set.
                myConexao.Carregar_Stored_Procedure(myProc);

                // Only the first result table is read; no rows leaves Itens empty and returns
                // null.
                foreach (DataRow myRow in myProc.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Tipos_Movimento_GridCol myGridCol = new Manutencao_Tipos_Movimento_GridCol();

                    // ToUpper makes the check case-insensitive, so "e" and "E" both give Entrada.
                    // Any other value, including DBNull (read as an empty string), leaves Tipo at
                    // the enum's default value.
                    if (myRow["moty_tipo"].ToString().ToUpper() == "E")
                        myGridCol.Tipo = clsTipo_Movimento.eTipo.Entrada;
                    else if (myRow["moty_tipo"].ToString().ToUpper() == "S")
                        myGridCol.Tipo = clsTipo_Movimento.eTipo.Saida;

                    // Convert.ToInt32 throws on DBNull, so a null moty_id stops the load. The
                    // other columns use ToString, which yields an empty string for DBNull.
                    myGridCol.GridCol_ID = Convert.ToInt32(myRow["moty_id"]);
                    myGridCol.GridCol_Pkey = myRow["moty_pkey"].ToString();
                    myGridCol.GridCol_Completo = myRow["Completo"].ToString();
                    myGridCol.GridCol_Tipo = myRow["Tipo"].ToString();
                    myGridCol.GridCol_Codigo = myRow["moty_code"].ToString();
                    myGridCol.GridCol_Nome = myRow["moty_desc"].ToString();
                    myGridCol.GridCol_Movimenta_Estoque = myRow["Estoque"].ToString();
                    myGridCol.GridCol_Gera_Nota_Fiscal = myRow["NF"].ToString();
                    myGridCol.GridCol_CFOP = myRow["CFOP"].ToString();
                    myGridCol.GridCol_Movimento_Venda = myRow["Venda"].ToString();
                    myGridCol.GridCol_Movimento_Compra = myRow["Compra"].ToString();
                    myGridCol.GridCol_Movimento_Devolucao_Venda = myRow["Devo_Venda"].ToString();
                    myGridCol.GridCol_Movimento_Devolucao_Compra = myRow["Devo_Compra"].ToString();

                    Itens.Add(myGridCol);
                }

                // Null tells the caller the load succeeded.
                return null;
            }
            catch (Exception excecao)
            {
                // Returned, not thrown, so the caller must check the result.
                return excecao;
            }
        }
    }
}
