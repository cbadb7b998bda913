/*
 * Loads the production-scheduling grid for OPs by sending the filter settings to one stored
 * procedure and turning each returned row into a Manutencao_OP_Programacoes_GridCol in Itens.
 * Callers first set Filtros, the scheduling-period properties and the three Calcular_ flags, then
 * call Atualizar_Grid, then read Itens. The query runs on myConexao, which comes from
 * ClasseBaseConexao. Each row's status text and per-unit and per-kg costs are derived here rather
 * than read from the database. Failures and cancellation come back as a returned Exception rather
 * than being thrown.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Negocios.Idiomas;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Producao.OP
{
    public class Manutencao_OP_Programacoes : ClasseBaseConexao
    {
        /// <summary>
        /// Read-only, so the same filter object lives for the whole instance. Callers change its
        /// properties through Filtros, and every Atualizar_Grid call reads whatever values it holds
        /// at that moment.
        /// </summary>
        private readonly Manutencao_OP_Filtro myFiltros = new Manutencao_OP_Filtro();

        public Manutencao_OP_Filtro Filtros => myFiltros;
        public eProgramacao_Tipo_Periodo Programacao_Tipo_Periodo { get; set; }
        public DateTime Programacao_Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Programacao_Data_Final { get; set; } = DateTime.MinValue;
        public bool Programacao_Data_Preenchida { get; set; }
        /// <summary>
        /// The three Calcular_ flags default to true and are always sent as bit parameters.
        /// </summary>
        public bool Calcular_Custos { get; set; } = true;
        public bool Calcular_Lote { get; set; } = true;
        public bool Calcular_Ultimo_Apontamento { get; set; } = true;
        /// <summary>
        /// Replaced with a new list at the start of each Atualizar_Grid call. A reference taken
        /// earlier keeps the old rows, and after a failure the list holds only the rows mapped
        /// before the error.
        /// </summary>
        public List<Manutencao_OP_Programacoes_GridCol> Itens { get; private set; } = new List<Manutencao_OP_Programacoes_GridCol>();

        #region Construtores

        /// <summary>
        /// All three constructors only forward to the base; the connection later used by
        /// Atualizar_Grid comes from that base.
        /// </summary>
        public Manutencao_OP_Programacoes(clsSessao objSessao)
            : base(objSessao)
        { }

        public Manutencao_OP_Programacoes(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public Manutencao_OP_Programacoes(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Returns null on success or the caught exception on failure, and never throws. The token
        /// is checked once per returned row before mapping, so cancellation cannot interrupt the
        /// database call itself.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // Cleared first, so Itens never mixes rows from two calls.
                Itens = new List<Manutencao_OP_Programacoes_GridCol>();

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Manutencao_OP_Programacoes_Atualizar_Grid");
                // Always sent, even when no date range is active.
                objStored.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(myFiltros.Tipo_Data), false);

                if (myFiltros.Data_Preenchida)
                {
                    // Filter dates go out exactly as set, time of day included, unlike the
                    // scheduling dates below, which are widened to whole days.
                    objStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myFiltros.Data_Inicial, false);
                    objStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myFiltros.Data_Final, false);
                }
                else
                {
                    objStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                    objStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
                }

                // The text filters follow one pattern: a blank value goes as DBNull, and a
                // non-blank value is trimmed first.
                if (!myFiltros.OP.IsNullOrWhiteSpace())
                    objStored.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, myFiltros.OP.Trim(), false);
                else objStored.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, DBNull.Value, false);

                if (!myFiltros.Classificacao.IsNullOrWhiteSpace())
                    objStored.Adicionar_Parametro("@pror_classificacao", SqlDbType.VarChar, myFiltros.Classificacao.Trim(), false);
                else objStored.Adicionar_Parametro("@pror_classificacao", SqlDbType.VarChar, DBNull.Value, false);

                if (!myFiltros.Nosso_Pedido.IsNullOrWhiteSpace())
                    objStored.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, myFiltros.Nosso_Pedido.Trim(), false);
                else objStored.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, DBNull.Value, false);

                if (!myFiltros.Pedido_Cliente.IsNullOrWhiteSpace())
                    objStored.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, myFiltros.Pedido_Cliente.Trim(), false);
                else objStored.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, DBNull.Value, false);

                // Only the type's ID is sent, as text; a null Tipo_de_OP means no type
                // restriction.
                if (myFiltros.Tipo_de_OP != null)
                    objStored.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.VarChar, myFiltros.Tipo_de_OP.ID, false);
                else objStored.Adicionar_Parametro("@pror_poty_fkey", SqlDbType.VarChar, DBNull.Value, false);

                // Unlike the other text filters, this value is passed without trimming.
                if (!myFiltros.Programacao_Exibir.IsNullOrWhiteSpace())
                    objStored.Adicionar_Parametro("@programacao", SqlDbType.VarChar, myFiltros.Programacao_Exibir, false);
                else objStored.Adicionar_Parametro("@programacao", SqlDbType.VarChar, DBNull.Value, false);

                if (myFiltros.Posicao != Manutencao_OP_Filtro.eOP_Posicao.Todos)
                    objStored.Adicionar_Parametro("@Posicao", SqlDbType.TinyInt, Convert.ToInt32(myFiltros.Posicao), false);
                else objStored.Adicionar_Parametro("@Posicao", SqlDbType.TinyInt, DBNull.Value, false);

                // Sends the product's Pkey as fixed-width char, or null when no product is chosen.
                if (myFiltros.Produto != null)
                    objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myFiltros.Produto.Pkey, false);
                else objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, DBNull.Value, false);

                // Both bit filters are always sent, whether or not a product is selected.
                objStored.Adicionar_Parametro("@prod_pkey_item_fabricado", SqlDbType.Bit, myFiltros.Item_Fabricado, false);
                objStored.Adicionar_Parametro("@prod_pkey_pai_grade", SqlDbType.Bit, myFiltros.Produto_Pai_Grade, false);

                // Sent as-is with no null substitution, so an empty filter value goes as an empty
                // string rather than DBNull.
                objStored.Adicionar_Parametro("@Descricao_Parcial_SQL_In", SqlDbType.VarChar, myFiltros.Descricao_Parcial_SQL_In, false);

                // Emissao goes as 0 and Conclusao as 1.
                objStored.Adicionar_Parametro("@Programacao_Tipo_Periodo", SqlDbType.TinyInt, Convert.ToInt32(Programacao_Tipo_Periodo), false);
                
                if(Programacao_Data_Preenchida)
                {
                    // The start is cut to midnight so the whole first day counts, whatever time
                    // Programacao_Data_Inicial carries.
                    objStored.Adicionar_Parametro("@Programacao_Data_Inicial", SqlDbType.DateTime, Programacao_Data_Inicial.Date, false);
                    // Moves the end to the last instant of its day: a final day D at 15:00 becomes
                    // D 00:00, then D+1 00:00, then D 23:59:59.997. Three milliseconds is the step
                    // SQL Server datetime stores; subtracting only 1 ms would round back up to
                    // midnight of D+1.
                    objStored.Adicionar_Parametro("@Programacao_Data_Final", SqlDbType.DateTime, Programacao_Data_Final.Date.AddDays(1).AddMilliseconds(-3), false);
                }
                else
                {
                    objStored.Adicionar_Parametro("@Programacao_Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                    objStored.Adicionar_Parametro("@Programacao_Data_Final", SqlDbType.DateTime, DBNull.Value, false);
                }

                objStored.Adicionar_Parametro("@Calcular_Custos", SqlDbType.Bit, Calcular_Custos, false);
                objStored.Adicionar_Parametro("@Calcular_Lote", SqlDbType.Bit, Calcular_Lote, false);
                objStored.Adicionar_Parametro("@Calcular_Ultimo_Apontamento", SqlDbType.Bit, Calcular_Ultimo_Apontamento, false);

                // Runs the procedure; only the first table of objStored.Retorno_DataSet is read
                // afterwards.
                myConexao.Carregar_Stored_Procedure(objStored);

                //Joga as informações no Grid.
                foreach (DataRow obj_Dados in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    //Cancela o processo se solicitado.
                    if (token.IsCancellationRequested)
                        throw new OperationCanceledException("Operação cancelada", token);

                    // A cancellation seen by the check just above throws into the catch below,
                    // which returns it; rows mapped before that point stay in Itens.
                    Manutencao_OP_Programacoes_GridCol registro = new Manutencao_OP_Programacoes_GridCol();

                    // Each column is looked up by the property's own name via nameof, so renaming
                    // a property changes the column expected from the procedure. Convert on DBNull
                    // throws, so these non-checked numeric and date columns must never come back
                    // null.
                    registro.GridCol_ID_Programacao = Convert.ToInt32(obj_Dados[nameof(registro.GridCol_ID_Programacao)]);
                    // DBNull.ToString() yields an empty string, so null text columns become ""
                    // here and below.
                    registro.GridCol_Pkey_Programacao = obj_Dados[nameof(registro.GridCol_Pkey_Programacao)].ToString();
                    registro.GridCol_ID_OP = Convert.ToInt32(obj_Dados[nameof(registro.GridCol_ID_OP)]);
                    registro.GridCol_Pkey_OP = obj_Dados[nameof(registro.GridCol_Pkey_OP)].ToString();
                    registro.GridCol_Produto_Pkey = obj_Dados[nameof(registro.GridCol_Produto_Pkey)].ToString();
                    registro.GridCol_Tipo = obj_Dados[nameof(registro.GridCol_Tipo)].ToString();
                    registro.GridCol_Tipo_Int = Convert.ToInt32(obj_Dados[nameof(registro.GridCol_Tipo_Int)]);
                    registro.GridCol_Emissao_OP = Convert.ToDateTime(obj_Dados[nameof(registro.GridCol_Emissao_OP)]);
                    registro.GridCol_Numero_OP = obj_Dados[nameof(registro.GridCol_Numero_OP)].ToString();
                    registro.GridCol_Emissao_Programacao = Convert.ToDateTime(obj_Dados[nameof(registro.GridCol_Emissao_Programacao)]);
                    registro.GridCol_Sequencia = obj_Dados[nameof(registro.GridCol_Sequencia)].ToString();
                    registro.GridCol_Numero_PV = obj_Dados[nameof(registro.GridCol_Numero_PV)].ToString();
                    registro.GridCol_Cliente = obj_Dados[nameof(registro.GridCol_Cliente)].ToString();
                    registro.GridCol_PV_Doc_Atendido = obj_Dados[nameof(registro.GridCol_PV_Doc_Atendido)].ToString();
                    registro.GridCol_PV_Item_Pedido = obj_Dados[nameof(registro.GridCol_PV_Item_Pedido)].ToString();
                    registro.GridCol_Produto_Codigo = obj_Dados[nameof(registro.GridCol_Produto_Codigo)].ToString();
                    registro.GridCol_Produto_Descricao = obj_Dados[nameof(registro.GridCol_Produto_Descricao)].ToString();
                    registro.GridCol_UN = obj_Dados[nameof(registro.GridCol_UN)].ToString();
                    registro.GridCol_Qtde_Programada = Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Qtde_Programada)]);
                    registro.GridCol_Qtde_Produzida = Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Qtde_Produzida)]);
                    registro.GridCol_Qtde_Desvio = Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Qtde_Desvio)]);
                    registro.GridCol_Qtde_Em_RQ = Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Qtde_Em_RQ)]);
                    registro.GridCol_Perc_Concluido = Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Perc_Concluido)]);
                    registro.GridCol_Previsao_Inicio = Convert.ToDateTime(obj_Dados[nameof(registro.GridCol_Previsao_Inicio)]);
                    registro.GridCol_Previsao_Fim = Convert.ToDateTime(obj_Dados[nameof(registro.GridCol_Previsao_Fim)]);
                    // Only this date is nullable; a null conclusion maps to null instead of
                    // throwing.
                    registro.GridCol_Data_Conclusao = obj_Dados[nameof(registro.GridCol_Data_Conclusao)].Equals(DBNull.Value) ? (DateTime?)null : Convert.ToDateTime(obj_Dados[nameof(registro.GridCol_Data_Conclusao)]);
                    registro.GridCol_Criador = obj_Dados[nameof(registro.GridCol_Criador)].ToString();
                    registro.GridCol_Observacoes = obj_Dados[nameof(registro.GridCol_Observacoes)].ToString();
                    registro.GridCol_Peso_Liquido_Unit = Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Peso_Liquido_Unit)]);
                    registro.GridCol_Peso_Total_Programado = Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Peso_Total_Programado)]);
                    registro.GridCol_Peso_Total_Produzido = Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Peso_Total_Produzido)]);
                    // Null costs become zero, so the unit and per-kg costs derived below also come
                    // out zero rather than failing.
                    registro.GridCol_Custo_MP_Total = obj_Dados[nameof(registro.GridCol_Custo_MP_Total)].Equals(DBNull.Value) ? decimal.Zero : Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Custo_MP_Total)]);
                    registro.GridCol_Custo_PA_Total = obj_Dados[nameof(registro.GridCol_Custo_PA_Total)].Equals(DBNull.Value) ? decimal.Zero : Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Custo_PA_Total)]);
                    registro.GridCol_Lote = obj_Dados[nameof(registro.GridCol_Lote)].ToString();
                    // Null lot quantity becomes zero.
                    registro.GridCol_Qtde_Lote = obj_Dados[nameof(registro.GridCol_Qtde_Lote)].Equals(DBNull.Value) ? decimal.Zero : Convert.ToDecimal(obj_Dados[nameof(registro.GridCol_Qtde_Lote)]);
                    registro.GridCol_Ultimo_Apontamento = obj_Dados[nameof(registro.GridCol_Ultimo_Apontamento)].ToString();

                    // The status is chosen in priority order. A cancelled row shows Cancelado even
                    // when it has production. Otherwise any nonzero produced quantity, negative
                    // included, or a conclusion date gives Concluido. Failing that, any production
                    // record count above zero gives Produzindo, and anything else is Programado.
                    if (Convert.ToBoolean(obj_Dados[nameof(registro.GridCol_Romaneio_Cancelado)]))
                    {
                        registro.GridCol_Posicao = Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Cancelado;
                    }
                    else if (registro.GridCol_Qtde_Produzida != decimal.Zero || registro.GridCol_Data_Conclusao != null)
                    {
                        registro.GridCol_Posicao = Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Concluido;
                    }
                    else
                    {
                        if (Convert.ToInt32(obj_Dados[nameof(registro.GridCol_Tem_Apontamento)]) > 0)
                            registro.GridCol_Posicao = Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Produzindo;
                        else registro.GridCol_Posicao = Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Programado;
                    }

                    // Turns the bit column into the localized yes or no text shown in the grid.
                    registro.GridCol_Coletor_Bloqueado = Convert.ToBoolean(obj_Dados[nameof(registro.GridCol_Coletor_Bloqueado)]) ? Mensagens.Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_SIM : Mensagens.Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_NAO;

                    #region Campos calculados

                    // Guarded so a row with nothing produced skips the division; its unit costs
                    // are left unassigned. Example: MP total 1500 over 300 produced gives 5 per
                    // unit.
                    if(registro.GridCol_Qtde_Produzida > decimal.Zero)
                    {
                        registro.GridCol_Custo_MP_Unit = registro.GridCol_Custo_MP_Total / registro.GridCol_Qtde_Produzida;
                        registro.GridCol_Custo_PA_Unit = registro.GridCol_Custo_PA_Total / registro.GridCol_Qtde_Produzida;
                    }

                    // The same guard applies by produced weight: 1500 over 75 kg gives 20 per kg.
                    if (registro.GridCol_Peso_Total_Produzido > decimal.Zero)
                    {
                        registro.GridCol_Custo_MP_Kg = registro.GridCol_Custo_MP_Total / registro.GridCol_Peso_Total_Produzido;
                        registro.GridCol_Custo_PA_Kg = registro.GridCol_Custo_PA_Total / registro.GridCol_Peso_Total_Produzido;
                    }

                    #endregion

                    // Added only after the row is fully mapped, so a conversion error mid-row
                    // leaves that row out.
                    Itens.Add(registro);
                }

                // Null tells the caller the load succeeded and Itens is complete.
                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // This filter runs before the general catch. Once the token is cancelled, any
                // failure, the one thrown in the loop included, is wrapped as
                // OperationCanceledException with the original as the inner exception.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a database error or a bad column conversion, is
                // returned unchanged.
                return ex;
            }
        }
        #endregion

        #region Enum

        /// <summary>
        /// Sent as a tinyint, Emissao 0 and Conclusao 1, so member order must match the procedure's
        /// expectation.
        /// </summary>
        public enum eProgramacao_Tipo_Periodo
        {
            Emissao = 0,
            Conclusao
        }

        #endregion
    }
}
