/*
 * Recalculates the taxes of an own-issue invoice that is already saved and writes the results back
 * in place through stored procedures. Recalcular loads the header, items and titles in one call
 * and validates the invoice. It applies optional overrides of freight, insurance, discount and
 * expenses, then runs the tax engine over every item. Inside a transaction it opens itself, it
 * rewrites the items with their IBS/CBS data, then the header, the titles and an audit event.
 * Calcular_Item_Novo and Gravar_Item_Novo reuse the loaded header to compute, and optionally
 * store, one new item without touching the other items or the header. Ultimo_Calculo keeps the
 * engine of the latest calculation and is set before any write, so it stays set even if a later
 * step fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using CALTARIX;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Negocios.Faturamento
{
    /// <summary>
    /// Recálculo dos tributos de uma NOTA FISCAL PRÓPRIA já gravada, no lugar de apagar e
    /// refazer. Não troca o identificador (fiou_id, fiou_pkey) nem o número da nota:
    /// recalcula com o motor, regrava itens, IBS/CBS, cabeçalho e títulos, e devolve o que
    /// mudou, para o diálogo mostrar e para o log.
    /// </summary>
    public class Nota_Fiscal_Propria_Recalculo : ClasseBaseConexao
    {
        #region "Construtores"
        /// <summary>
        /// The three constructors only forward to ClasseBaseConexao. Every method here then uses
        /// myConexao and mySessao from that base, and each entry method (Recalcular,
        /// Calcular_Item_Novo, Gravar_Item_Novo, Gravar_Calculo) first checks that the connection
        /// is open.
        /// </summary>
        public Nota_Fiscal_Propria_Recalculo(clsSessao objSessao) : base(objSessao) { }

        public Nota_Fiscal_Propria_Recalculo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Nota_Fiscal_Propria_Recalculo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Propriedades"
        /// <summary>
        /// O cálculo feito por último, antes da gravação.
        /// </summary>
        public Calculo_Tributario Ultimo_Calculo { get; private set; }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Recalcula a nota inteira e regrava cabeçalho, itens, IBS/CBS e títulos.
        /// Em caso de erro, desfaz só até o nível de transação em que a conexão estava ao entrar.
        /// </summary>
        public Exception Recalcular(int iFiou_ID, Parametros objParametros, string sFonte, out Resultado resultado)
        {
            // resultado stays null on every failure path. It is assigned only after the commit
            // succeeds, so callers must test the returned exception before reading it.
            resultado = null;

            // Errors are returned, not thrown. The outer catch turns any exception, including the
            // validation messages raised as MensagemInformativa_Exception, into the return value,
            // and null means success.
            try
            {
                // This check returns before any transaction is opened, so nothing needs undoing.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para recalcular a nota.");
                }

                // A null argument is treated as a fresh Parametros with its defaults.
                if (objParametros == null)
                {
                    objParametros = new Parametros();
                }

                Resultado objResultado = new Resultado();

                // This is the transaction depth on entry. The rollback loop below stops at this
                // level, so a transaction the caller already had open is left to the caller.
                int iContador_Inicial = myConexao.Contador_Transacoes;

                try
                {
                    // Everything from loading to writing the event runs after Begin, so a failure
                    // in any of these steps is undone by the catch below.
                    myConexao.Transacao_Begin();

                    // _Carregar returns the header, items and titles as tables 0, 1 and 2.
                    // _Validar throws for a missing note, a note with no items, a blocked status,
                    // or an authorized NF-e/NFC-e without permission.
                    DataSet dsCarga = _Carregar(iFiou_ID);
                    Nota objNota = _Validar(dsCarga, objParametros);

                    // Table 1 is fed row by row to the engine. Table 2 is used only for
                    // redistributing the titles.
                    DataTable dtItens = dsCarga.Tables[1];
                    DataTable dtTitulos = dsCarga.Tables[2];

                    // The identity and the stored totals are copied before any write, so Antes
                    // reflects the values as they were loaded.
                    objResultado.Nota_ID = objNota.ID;
                    objResultado.Nota_Pkey = objNota.Pkey;
                    objResultado.Nota_Numero = objNota.Numero;
                    objResultado.Serie = objNota.Serie;
                    objResultado.Filial = objNota.Filial;
                    objResultado.NFe_Autorizada = objNota.Autorizada;
                    objResultado.Antes = objNota.Totais_Gravados;

                    // Each override replaces the loaded value only when it has a value; null keeps
                    // what is stored. The expense override replaces the gross stored expense,
                    // before the moved IPI is subtracted below.
                    if (objParametros.Frete.HasValue)
                    {
                        objNota.Frete = objParametros.Frete.Value;
                    }

                    if (objParametros.Seguro.HasValue)
                    {
                        objNota.Seguro = objParametros.Seguro.Value;
                    }

                    if (objParametros.Desconto.HasValue)
                    {
                        objNota.Desconto = objParametros.Desconto.Value;
                    }

                    if (objParametros.Despesas_Acessorias.HasValue)
                    {
                        objNota.Despesas = objParametros.Despesas_Acessorias.Value;
                    }

                    // A despesa gravada já traz, por dentro, o IPI de devolução movido antes.
                    // Para ele não entrar duas vezes, ele é tirado daqui.
                    decimal dDespesas_Sem_IPI = objNota.Despesas - objNota.IPI_Devol_Despesas;
                    // Example: stored expenses of 150.00 with 30.00 of moved IPI give 120.00 to
                    // the engine. An override of 10.00 against the same 30.00 would give -20.00,
                    // which is clamped to 0.
                    if (dDespesas_Sem_IPI < 0)
                    {
                        dDespesas_Sem_IPI = 0;
                    }

                    // O tratamento do IPI de devolução vale só para nota de devolução.
                    bool bDevolucao = objNota.Devolucao || objNota.Devolucao_Compra;
                    // IPI goes into expenses only when the option asks for it and the note is a
                    // sales or purchase return. For any other note the option is ignored, and the
                    // result records Como_Esta.
                    bool bIPI_Em_Despesas = (objParametros.IPI_Devolucao == eIPI_Devolucao.Despesas_Acessorias) && bDevolucao;
                    objResultado.IPI_Devolucao = bDevolucao ? objParametros.IPI_Devolucao : eIPI_Devolucao.Como_Esta;

                    // _Calcular builds the engine from the note header with the adjusted values,
                    // adds one engine item per item row, and pairs each item with its row. The
                    // pairs carry fiot_pkey and fiot_id to the writes below.
                    _Calcular(objNota, dtItens, dDespesas_Sem_IPI, bIPI_Em_Despesas, objParametros.Reajustar_ICMS, objParametros.Manter_Aliquota_ISS, out Calculo_Tributario c, out List<Item_Par> pares);
                    Ultimo_Calculo = c;

                    // Writes go in this order: items, then the header, then the titles. Titles use
                    // the engine's net total. If the title rule throws, the items and header
                    // already written are rolled back with everything else.
                    _Gravar_Itens(objNota, c, pares);
                    _Gravar_Cabecalho(objNota, c, pares, objParametros, objResultado);
                    _Redistribuir_Duplicatas(objNota, c, dtTitulos, objParametros, objResultado);

                    // Depois is taken from the engine, not re-read from the database after the
                    // writes.
                    objResultado.Depois = _Totais_Do_Motor(c);
                    objResultado.IPI_Movido_Para_Despesas = c.IPI_Movido_Para_Despesas;
                    objResultado.Itens_Recalculados = pares.Count;

                    // Any item with a returned IPI value greater than zero adds a warning. The
                    // check runs over the items as calculated.
                    if (pares.Any(p => p.Item.IPI_vIPIDevol > 0))
                    {
                        objResultado.Avisos.Add("A nota tem IPI devolvido informado nos itens, e o total soma esse valor.");
                    }

                    // The event is written before the commit, on the same connection. It reads
                    // Antes, Depois and the title lists that are already filled in the result.
                    _Registrar_Evento(objNota, objResultado, sFonte);

                    myConexao.Transacao_Commit(false);
                }
                catch
                {
                    // Rolls back one level at a time down to the depth recorded on entry. A
                    // failure during rollback is ignored, so the original exception still reaches
                    // the outer catch through throw.
                    try
                    {
                        while (myConexao.Contador_Transacoes > iContador_Inicial)
                        {
                            myConexao.Transacao_Rollback();
                        }
                    }
                    catch
                    {
                    }
                    throw;
                }

                resultado = objResultado;
                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }
        }

        /// <summary>
        /// Carrega o cabeçalho, os itens e os títulos da nota.
        /// </summary>
        private DataSet _Carregar(int iFiou_ID)
        {
            // One procedure call returns the whole load. Callers index its tables by position (0
            // header, 1 items, 2 titles), so their order matters.
            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Recalculo_Carregar");
            objStored.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID);

            myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return objStored.Retorno_DataSet;
        }

        private Nota _Validar(DataSet dsCarga, Parametros objParametros)
        {
            // Checks run in this order: the item count from the header column Itens (not the rows
            // of table 1), then the two status codes, then authorization. The first failure stops
            // with a message that names the note number.
            Nota objNota = _Montar_Nota(dsCarga);

            if (objNota.Itens == 0)
            {
                throw new MensagemInformativa_Exception("A nota " + objNota.Numero + " não tem itens para recalcular.");
            }

            if (objNota.Situacao == "6")
            {
                throw new MensagemInformativa_Exception("A nota " + objNota.Numero + " está cancelada e não pode ser recalculada.");
            }

            if (objNota.Situacao == "8")
            {
                throw new MensagemInformativa_Exception("A nota " + objNota.Numero + " foi devolvida com nota do cliente e não pode ser recalculada.");
            }

            // The authorization check applies only to models 55 and 65. An authorized note of any
            // other model passes without Permitir_NFe_Autorizada.
            if (objNota.Autorizada && (objNota.Modelo == "55" || objNota.Modelo == "65"))
            {
                if (!objParametros.Permitir_NFe_Autorizada)
                {
                    throw new MensagemInformativa_Exception("A nota " + objNota.Numero + " já está autorizada na SEFAZ. Recalcular uma nota autorizada precisa de autorização.");
                }
            }

            return objNota;
        }

        private Nota _Montar_Nota(DataSet dsCarga)
        {
            // Fewer than three tables or an empty header table both mean the note was not found,
            // and both give the same message.
            if (dsCarga.Tables.Count < 3 || dsCarga.Tables[0].Rows.Count == 0)
            {
                throw new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário. Para resolver, atualize a lista.");
            }

            // Only the first header row is read.
            DataRow dr = dsCarga.Tables[0].Rows[0];

            // Strings are trimmed, except Pkey, Memo and InfAdFisco, which keep their spacing.
            // Only fiou_date accepts DBNull, becoming DateTime.MinValue, which the event later
            // shows as empty. The numeric, boolean and Autorizada columns are converted directly,
            // so the procedure has to return values for them.
            Nota objNota = new Nota()
            {
                Pkey = dr["fiou_pkey"].ToString(),
                ID = Convert.ToInt32(dr["fiou_id"]),
                Numero = dr["fiou_docu_numb"].ToString().Trim(),
                Filial = dr["fiou_site"].ToString().Trim(),
                UF_Filial = dr["site_stat"].ToString().Trim(),
                Tipo_Movimento = dr["fiou_moty_fkey"].ToString().Trim(),
                Tipo_Movimento_Codigo = dr["moty_code"].ToString().Trim(),
                Devolucao = Convert.ToBoolean(dr["moty_devo"]),
                Devolucao_Compra = Convert.ToBoolean(dr["moty_devo_compra"]),
                Moty_CFOP_Interno = dr["moty_cfop_code"].ToString().Trim(),
                Moty_CFOP_Fora = dr["moty_cfop_oust"].ToString().Trim(),
                Moty_CFOP_Exterior = dr["moty_cfop_ouco"].ToString().Trim(),
                Moty_Natureza = dr["moty_cfop_desc"].ToString().Trim(),
                Modelo = dr["seri_modelo"].ToString().Trim(),
                Serie = dr["seri_name"].ToString().Trim(),
                Emissao = dr["fiou_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["fiou_date"]),
                Situacao = dr["fiou_stat"].ToString().Trim(),
                Autorizada = Convert.ToInt32(dr["Autorizada"]) == 1,
                UF_Destino = dr["fiou_deli_stat"].ToString().Trim(),
                Pais_Destino = dr["fiou_deli_coun"].ToString().Trim(),
                Destinatario = dr["fiou_cust_desc"].ToString().Trim(),
                Consumidor_Final = Convert.ToBoolean(dr["cust_consumidor_final"]),
                Simples_Nacional = Convert.ToBoolean(dr["cust_simples_nacional"]),
                Retem_ISSQN = Convert.ToBoolean(dr["cust_retem_issqn"]),
                SUFRAMA = dr["cust_suframa"].ToString().Trim(),
                Frete = Convert.ToDecimal(dr["fiou_tran_valu"]),
                Seguro = Convert.ToDecimal(dr["fiou_insu_valu"]),
                Despesas = Convert.ToDecimal(dr["fiou_desp_acce"]),
                Desconto = Convert.ToDecimal(dr["fiou_disc_valu"]),
                IPI_Devol_Despesas = Convert.ToDecimal(dr["fiex_ipi_devol_despesas"]),
                Total_Gravado = Convert.ToDecimal(dr["fiou_valu"]),
                ISS_Retido_Gravado = Convert.ToDecimal(dr["fiou_iss_valor_retido_fonte"]),
                Memo = dr["fiou_memo"].ToString(),
                InfAdFisco = dr["fiex_memo_infAdFisco"].ToString(),
                IE_ST = dr["ie_st"].ToString().Trim(),
                Itens = Convert.ToInt32(dr["Itens"])
            };

            // These are the before side of the comparison. Despesas_Acessorias is the gross stored
            // expense, still including any moved IPI. The net total subtracts the retained ISS: a
            // total of 1,000.00 with 50.00 retained gives 950.00.
            objNota.Totais_Gravados = new Totais()
            {
                Produtos = Convert.ToDecimal(dr["fiou_prod_valu"]),
                Servicos = Convert.ToDecimal(dr["fiou_serv_valu"]),
                Base_ICMS = Convert.ToDecimal(dr["fiou_tax1_basi_valo"]),
                ICMS = Convert.ToDecimal(dr["fiou_tax1_valu"]),
                Base_ICMS_ST = Convert.ToDecimal(dr["fiou_tax4_basi"]),
                ICMS_ST = Convert.ToDecimal(dr["fiou_tax4_valu"]),
                Base_IPI = Convert.ToDecimal(dr["fiou_ipi_valor_bc"]),
                IPI = Convert.ToDecimal(dr["fiou_tax2_valu"]),
                ISS = Convert.ToDecimal(dr["fiou_tax3_valu"]),
                ISS_Retido = objNota.ISS_Retido_Gravado,
                PIS = Convert.ToDecimal(dr["fiou_pis_valor"]),
                COFINS = Convert.ToDecimal(dr["fiou_cofins_valor"]),
                Despesas_Acessorias = objNota.Despesas,
                Total = objNota.Total_Gravado,
                Total_Liquido_Retencao = objNota.Total_Gravado - objNota.ISS_Retido_Gravado
            };

            return objNota;
        }

        /// <summary>
        /// Recalcula todos os itens e o cabeçalho com o motor.
        /// </summary>
        private void _Calcular(Nota nota, DataTable itens, decimal dDespesas_Sem_IPI, bool bIPI_Em_Despesas, bool bReajustar_ICMS, bool bManter_Aliquota_ISS, out Calculo_Tributario c, out List<Item_Par> pares)
        {
            // objFilial and objMoty come back from building the engine and are handed to Calcular
            // at the end.
            clsFilial objFilial;
            clsTipo_Movimento objMoty;

            c = _Montar_Motor(nota, nota.Frete, nota.Seguro, dDespesas_Sem_IPI, nota.Desconto, bIPI_Em_Despesas, out objFilial, out objMoty);
            pares = new List<Item_Par>();

            // Items are added in the row order of table 1, and the pairs list keeps that same
            // order.
            foreach (DataRow dr in itens.Rows)
            {
                // Each item takes the stored quantity, price, rates and codes. The stored ICMS
                // reduction becomes the base percentage: a reduction of 20 gives a base of 80. The
                // ISS rate is passed only with Manter_Aliquota_ISS; otherwise it is null and the
                // stored rate is not imposed.
                Calculo_Tributario_Item item = Nota_Fiscal_Propria_Motor.Montar_Item(mySessao, myConexao, new Nota_Fiscal_Propria_Motor.Entradas_Item()
                {
                    Produto = dr["fiot_prod_fkey"].ToString(),
                    Quantidade = Convert.ToDecimal(dr["fiot_qty"]),
                    Unitario = Convert.ToDecimal(dr["fiot_unit_pric"]),
                    Soma_No_Total_NF = Convert.ToBoolean(dr["fiot_entra_total_nf"]),
                    ICMS_Aliquota = Convert.ToDecimal(dr["fiot_tax1_rate"]),
                    ICMS_BaseCalculo_Aliquota = 100 - Convert.ToDecimal(dr["fiot_tax1_redu"]),
                    IPI_Aliquota = Convert.ToDecimal(dr["fiot_tax2_rate"]),
                    ISS_Aliquota = bManter_Aliquota_ISS ? new decimal?(Convert.ToDecimal(dr["fiot_tax3_rate"])) : null,
                    CST_Origem = dr["fiot_prod_trib_situ_a"].ToString(),
                    CST_ICMS = dr["fiot_prod_trib_situ"].ToString(),
                    CSOSN = dr["fiot_cson_fkey"].ToString(),
                    IPI_pDevol = Convert.ToDecimal(dr["fiot_pDevol"]),
                    IPI_vIPIDevol = Convert.ToDecimal(dr["fiot_vIPIDevol"]),
                    cBenef = dr["fiot_cBenef"].ToString()
                });
                c.Adicionar_Item(item);

                pares.Add(new Item_Par() { Linha = dr, Item = item });
            }

            // The calculation runs once, only after every item has been added. It uses the ICMS
            // readjust choice and the filial and movement returned by the engine build.
            c.Calcular(bReajustar_ICMS, true, objFilial, objMoty);
        }

        /// <summary>
        /// Monta o motor com a NOTA como origem do cabeçalho. Sem movimento informado, usa o da nota.
        /// </summary>
        private Calculo_Tributario _Montar_Motor(Nota nota, decimal dFrete, decimal dSeguro, decimal dDespesas, decimal dDesconto, bool bIPI_Em_Despesas, out clsFilial objFilial, out clsTipo_Movimento objMoty, string sTipo_Movimento = null)
        {
            // Tipo_Movimento falls back to the note's own movement when the argument is null,
            // empty or whitespace; otherwise it is trimmed. Every other header value comes from
            // the note or the arguments.
            return Nota_Fiscal_Propria_Motor.Montar(mySessao, myConexao, new Nota_Fiscal_Propria_Motor.Cabecalho()
            {
                Filial = nota.Filial,
                UF_Filial = nota.UF_Filial,
                Tipo_Movimento = string.IsNullOrWhiteSpace(sTipo_Movimento) ? nota.Tipo_Movimento : sTipo_Movimento.Trim(),
                UF_Destino = nota.UF_Destino,
                Consumidor_Final = nota.Consumidor_Final,
                Simples_Nacional = nota.Simples_Nacional,
                Retem_ISSQN = nota.Retem_ISSQN,
                SUFRAMA = nota.SUFRAMA,
                Frete = dFrete,
                Seguro = dSeguro,
                Despesas = dDespesas,
                Desconto = dDesconto,
                Emissao = nota.Emissao,
                IPI_Em_Despesas = bIPI_Em_Despesas
            }, out objFilial, out objMoty);
        }

        /// <summary>
        /// Calcula um item novo como se fosse incluído NA NOTA JÁ EXISTENTE, sem gravar nada.
        /// O regime (destino, consumidor final, Simples, SUFRAMA) é o gravado na nota.
        /// </summary>
        public Exception Calcular_Item_Novo(int iFiou_ID, string sProd_Pkey, decimal dQuantidade, decimal dUnitario, out Calculo_Tributario_Item objItem, Entradas_Item_Novo objEntradas = null)
        {
            // Loads the note with _Montar_Nota only, skipping _Validar, so status and
            // authorization are not checked. Nothing is written and no transaction is opened. On
            // failure objItem is reset to null and the exception is returned.
            objItem = null;

            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para calcular o item.");
                }

                DataSet dsCarga = _Carregar(iFiou_ID);
                Nota objNota = _Montar_Nota(dsCarga);

                _Calcular_Item_Novo(objNota, sProd_Pkey, dQuantidade, dUnitario, objEntradas, out Calculo_Tributario c, out objItem);

                // Replaces any previous calculation with this single-item engine.
                Ultimo_Calculo = c;

                return null;
            }
            catch (Exception erro)
            {
                objItem = null;
                return erro;
            }
        }

        /// <summary>
        /// Grava os tributos de um item NOVO na nota, sem recalcular os itens que já estão nela e
        /// sem mexer no cabeçalho.
        /// </summary>
        public Exception Gravar_Item_Novo(int iFiou_ID, string sFiot_Pkey, int iFiot_ID, string sProd_Pkey, decimal dQuantidade, decimal dUnitario, out Calculo_Tributario_Item objItem, Entradas_Item_Novo objEntradas = null)
        {
            // Opens no transaction of its own. The writes go through whatever transaction the
            // caller has on the connection, and a failure is returned without rolling anything
            // back.
            objItem = null;

            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar o item.");
                }

                DataSet dsCarga = _Carregar(iFiou_ID);
                Nota objNota = _Montar_Nota(dsCarga);

                // sFiot_Pkey and iFiot_ID identify the target item. The note header is loaded only
                // for its regime, filial and movement.
                _Calcular_Item_Novo(objNota, sProd_Pkey, dQuantidade, dUnitario, objEntradas, out Calculo_Tributario c, out objItem);
                Ultimo_Calculo = c;

                // A one-row table holding only the two columns that _Gravar_Itens and
                // _Gravar_IBSCBS read lets the new item go through the same write path as
                // recalculated items.
                DataTable dt = new DataTable();
                dt.Columns.Add("fiot_pkey", typeof(string));
                dt.Columns.Add("fiot_id", typeof(int));
                DataRow dr = dt.Rows.Add(sFiot_Pkey, iFiot_ID);

                _Gravar_Itens(objNota, c, new List<Item_Par>() { new Item_Par() { Linha = dr, Item = objItem } });

                return null;
            }
            catch (Exception erro)
            {
                objItem = null;
                return erro;
            }
        }

        /// <summary>
        /// Monta o motor com o cabeçalho da nota, sem frete, seguro, despesas nem desconto, e calcula o item novo.
        /// </summary>
        /// <param name="objEntradas">Entradas do item novo de módulos que já têm os valores prontos. NULL no caminho normal.</param>
        private void _Calcular_Item_Novo(Nota objNota, string sProd_Pkey, decimal dQuantidade, decimal dUnitario, Entradas_Item_Novo objEntradas, out Calculo_Tributario objCalculo, out Calculo_Tributario_Item objItem)
        {
            // A null objEntradas becomes an empty one: no rate overrides and a blank movement,
            // which _Montar_Motor replaces with the note's movement.
            if (objEntradas == null)
            {
                objEntradas = new Entradas_Item_Novo();
            }

            // Freight, insurance, expenses and discount are zero and IPI-in-expenses is off, so
            // the item carries no apportioned header values.
            objCalculo = _Montar_Motor(objNota, 0, 0, 0, 0, false, out clsFilial objFilial, out clsTipo_Movimento objMoty, objEntradas.Tipo_Movimento);

            // The product key is trimmed, and a null key becomes empty.
            clsProduto objProduto = new clsProduto(mySessao, myConexao) { Pkey = (sProd_Pkey == null ? string.Empty : sProd_Pkey.Trim()) };

            // Soma_No_Total_NF is always true for a new item, whatever the stored items use.
            objItem = new Calculo_Tributario_Item(objProduto, mySessao, myConexao)
            {
                Quantidade = dQuantidade,
                Unitario = dUnitario,
                Soma_No_Total_NF = true
            };

            // An ICMS rate override also sets the base to 100, so no reduction applies. Without an
            // override, both values are left to the item.
            if (objEntradas.ICMS_Aliquota.HasValue)
            {
                objItem.ICMS_Aliquota = objEntradas.ICMS_Aliquota.Value;
                objItem.ICMS_BaseCalculo_Aliquota = 100;
            }

            if (objEntradas.IPI_Aliquota.HasValue)
            {
                objItem.IPI_Aliquota = objEntradas.IPI_Aliquota.Value;
            }

            objCalculo.Adicionar_Item(objItem);
            // The first argument is always true here, while Recalcular passes Reajustar_ICMS.
            objCalculo.Calcular(true, true, objFilial, objMoty);
        }

        /// <summary>
        /// Grava os itens e o cabeçalho da nota a partir de um cálculo já montado pelo chamador,
        /// sem mexer nos títulos.
        /// </summary>
        internal Resultado Gravar_Calculo(int iFiou_ID, Calculo_Tributario objCalculo, IList<Tuple<string, int, Calculo_Tributario_Item>> itens, eObservacoes eModo_Observacoes)
        {
            // Throws instead of returning an exception. It opens no transaction and runs no
            // validation. It never touches titles (Atualizar_Duplicatas is false) and writes no
            // event. NFe_Autorizada and the IPI fields of the result keep their defaults.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            {
                throw new MensagemInformativa_Exception("Não há conexão aberta para gravar os impostos da nota.");
            }

            Nota objNota = _Montar_Nota(_Carregar(iFiou_ID));

            DataTable dtItens = new DataTable();
            dtItens.Columns.Add("fiot_pkey", typeof(string));
            dtItens.Columns.Add("fiot_id", typeof(int));

            List<Item_Par> pares = new List<Item_Par>();
            // Each tuple is (fiot_pkey, fiot_id, engine item). Its first two values become a row,
            // so the pair has the shape the write methods read.
            foreach (Tuple<string, int, Calculo_Tributario_Item> t in itens)
            {
                pares.Add(new Item_Par() { Linha = dtItens.Rows.Add(t.Item1, t.Item2), Item = t.Item3 });
            }

            // Only the observation mode comes from the caller. The totals written come from
            // objCalculo as the caller built it.
            Parametros objParametros = new Parametros()
            {
                Observacoes = eModo_Observacoes,
                Atualizar_Duplicatas = false
            };

            Resultado objResultado = new Resultado()
            {
                Nota_ID = objNota.ID,
                Nota_Pkey = objNota.Pkey,
                Nota_Numero = objNota.Numero,
                Serie = objNota.Serie,
                Filial = objNota.Filial,
                Antes = objNota.Totais_Gravados
            };

            Ultimo_Calculo = objCalculo;

            _Gravar_Itens(objNota, objCalculo, pares);
            _Gravar_Cabecalho(objNota, objCalculo, pares, objParametros, objResultado);

            objResultado.Depois = _Totais_Do_Motor(objCalculo);
            objResultado.Itens_Recalculados = pares.Count;

            return objResultado;
        }


        private Totais _Totais_Do_Motor(Calculo_Tributario c)
        {
            return Nota_Fiscal_Propria_Motor.Totais(c);
        }

        private void _Gravar_Itens(Nota nota, Calculo_Tributario c, List<Item_Par> pares)
        {
            // The filial parameter is read once per call, with default "0". Only the trimmed value
            // "1" sets the flag, and a null Valor counts as off.
            clsFilial objFilial = new clsFilial(mySessao, myConexao) { ID = nota.Filial };
            bool bLei_Transparencia_NFe_Exibir_Aliquota = (clsParametro.Pegar(myConexao, "ERP_NFE_XML_RT", objFilial, "0").Valor ?? string.Empty).Trim() == "1";

            // Each pair gets one procedure call followed by its IBS/CBS write. A failure midway
            // leaves the earlier items written unless the caller's transaction rolls them back.
            foreach (Item_Par par in pares)
            {
                Calculo_Tributario_Item item = par.Item;

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Recalculo_Gravar_Item");
                objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, par.Linha["fiot_pkey"].ToString());
                objStored.Adicionar_Parametro("@tax1_rate", SqlDbType.Decimal, item.ICMS_Aliquota);
                objStored.Adicionar_Parametro("@tax1_redu", SqlDbType.Decimal, item.ICMS_Reducao_Aliquota);
                objStored.Adicionar_Parametro("@tax2_rate", SqlDbType.Decimal, item.IPI_Aliquota);
                objStored.Adicionar_Parametro("@tax3_rate", SqlDbType.Decimal, item.ISS_Aliquota);
                // Codes are trimmed. CFOP, CST origin, CST ICMS and cBenef go as empty strings
                // when blank, while CSOSN and the PIS, COFINS, IPI and enquadramento codes go as
                // DBNull through _Texto_Ou_Nulo.
                objStored.Adicionar_Parametro("@clas_fkey", SqlDbType.VarChar, (item.CFOP ?? string.Empty).Trim());
                // The engine's nature text is trimmed, then cut to 255 characters.
                objStored.Adicionar_Parametro("@clas_desc", SqlDbType.VarChar, _Cortar(item.CFOP_Natureza_Operacao, 255));
                objStored.Adicionar_Parametro("@icms_valor_base", SqlDbType.Money, item.Saida_ICMS_BC_Valor);
                objStored.Adicionar_Parametro("@icms_valor", SqlDbType.Money, item.Saida_ICMS_Valor);
                objStored.Adicionar_Parametro("@ipi_valor_bc", SqlDbType.Money, item.Saida_IPI_BC_Valor);
                objStored.Adicionar_Parametro("@ipi_valor", SqlDbType.Money, item.Saida_IPI_Valor);
                objStored.Adicionar_Parametro("@iss_valor", SqlDbType.Money, item.Saida_ISS_Valor);
                objStored.Adicionar_Parametro("@iss_valor_retido_fonte", SqlDbType.Money, item.Saida_ISS_Valor_Retido_Fonte);
                objStored.Adicionar_Parametro("@icms_valor_base_subst_trib", SqlDbType.Money, item.Saida_ICMS_BC_ST_Valor);
                objStored.Adicionar_Parametro("@icms_valor_subst_trib", SqlDbType.Money, item.Saida_ICMS_ST_Valor);
                objStored.Adicionar_Parametro("@prod_trib_situ_a", SqlDbType.VarChar, (item.CST_Origem ?? string.Empty).Trim());
                objStored.Adicionar_Parametro("@prod_trib_situ", SqlDbType.VarChar, (item.CST_ICMS ?? string.Empty).Trim());
                objStored.Adicionar_Parametro("@cson_fkey", SqlDbType.VarChar, _Texto_Ou_Nulo(item.CSOSN));
                objStored.Adicionar_Parametro("@perc_iva", SqlDbType.Decimal, item.IVA_Aliquota);
                objStored.Adicionar_Parametro("@pis_valor", SqlDbType.Money, item.Saida_PIS_Valor);
                objStored.Adicionar_Parametro("@pis_valor_bc", SqlDbType.Money, item.Saida_PIS_BC_Valor);
                objStored.Adicionar_Parametro("@pis_aliq", SqlDbType.Decimal, item.PIS_Aliquota);
                objStored.Adicionar_Parametro("@pisst_vBC", SqlDbType.Money, item.Saida_PIS_ST_BC_Valor);
                objStored.Adicionar_Parametro("@pisst_vPIS", SqlDbType.Money, item.Saida_PIS_ST_Valor);
                objStored.Adicionar_Parametro("@cofins_valor", SqlDbType.Money, item.Saida_COFINS_Valor);
                objStored.Adicionar_Parametro("@cofins_valor_bc", SqlDbType.Money, item.Saida_COFINS_BC_Valor);
                objStored.Adicionar_Parametro("@cofins_aliq", SqlDbType.Decimal, item.COFINS_Aliquota);
                objStored.Adicionar_Parametro("@cofinsst_vBC", SqlDbType.Money, item.Saida_COFINS_ST_BC_Valor);
                objStored.Adicionar_Parametro("@cofinsst_vCOFINS", SqlDbType.Money, item.Saida_COFINS_ST_Valor);
                objStored.Adicionar_Parametro("@cstp_fkey", SqlDbType.VarChar, _Texto_Ou_Nulo(item.CST_PIS));
                objStored.Adicionar_Parametro("@cstc_fkey", SqlDbType.VarChar, _Texto_Ou_Nulo(item.CST_COFINS));
                objStored.Adicionar_Parametro("@csti_fkey", SqlDbType.VarChar, _Texto_Ou_Nulo(item.CST_IPI));
                objStored.Adicionar_Parametro("@spcei_id", SqlDbType.VarChar, _Texto_Ou_Nulo(item.CENQ_IPI));
                objStored.Adicionar_Parametro("@desoneracao_icms", SqlDbType.Decimal, item.Saida_Desoneracao_ZFM_ICMS);
                objStored.Adicionar_Parametro("@desoneracao_pis", SqlDbType.Decimal, item.Saida_Desoneracao_ZFM_PIS);
                objStored.Adicionar_Parametro("@desoneracao_cofins", SqlDbType.Decimal, item.Saida_Desoneracao_ZFM_COFINS);
                objStored.Adicionar_Parametro("@icms_vBCUFDest", SqlDbType.Decimal, item.Saida_ICMS_Partilha_vBCUFDest);
                objStored.Adicionar_Parametro("@icms_pFCPUFDest", SqlDbType.Decimal, item.ICMS_Partilha_pFCPUFDest);
                objStored.Adicionar_Parametro("@icms_pICMSUFDest", SqlDbType.Decimal, item.ICMS_Partilha_pICMSUFDest);
                objStored.Adicionar_Parametro("@icms_pICMSInter", SqlDbType.Decimal, item.ICMS_Partilha_pICMSInter);
                objStored.Adicionar_Parametro("@icms_pICMSInterPart", SqlDbType.Decimal, item.ICMS_Partilha_pICMSInterPart);
                objStored.Adicionar_Parametro("@icms_vFCPUFDest", SqlDbType.Decimal, item.Saida_ICMS_Partilha_vFCPUFDest);
                objStored.Adicionar_Parametro("@icms_vICMSUFDest", SqlDbType.Decimal, item.Saida_ICMS_Partilha_vICMSUFDest);
                objStored.Adicionar_Parametro("@icms_vICMSUFRemet", SqlDbType.Decimal, item.Saida_ICMS_Partilha_vICMSUFRemet);
                objStored.Adicionar_Parametro("@icms_vBCFCP", SqlDbType.Decimal, item.Saida_ICMS_vBCFCP);
                objStored.Adicionar_Parametro("@icms_pFCP", SqlDbType.Decimal, item.ICMS_pFCP);
                objStored.Adicionar_Parametro("@icms_vFCP", SqlDbType.Decimal, item.Saida_ICMS_vFCP);
                objStored.Adicionar_Parametro("@icms_vBCFCPST", SqlDbType.Decimal, item.Saida_ICMS_vBCFCPST);
                objStored.Adicionar_Parametro("@icms_pFCPST", SqlDbType.Decimal, item.ICMS_pFCPST);
                objStored.Adicionar_Parametro("@icms_pICMSST", SqlDbType.Decimal, item.ICMS_pICMSST);
                objStored.Adicionar_Parametro("@icms_vFCPST", SqlDbType.Decimal, item.Saida_ICMS_vFCPST);
                objStored.Adicionar_Parametro("@ipi_qUnid", SqlDbType.Decimal, item.IPI_qUnid);
                objStored.Adicionar_Parametro("@ipi_vUnid", SqlDbType.Decimal, item.IPI_vUnid);
                objStored.Adicionar_Parametro("@cBenef", SqlDbType.VarChar, (item.cBenef ?? string.Empty).Trim());
                objStored.Adicionar_Parametro("@frete_rateado_valor", SqlDbType.Money, item.Frete_Rateado);
                objStored.Adicionar_Parametro("@desp_acc_rateado_valor", SqlDbType.Money, item.Despesas_Acessorias_Rateado);
                // The discount written adds the three Saida_Desoneracao_ZFM values to the
                // apportioned discount. Example: a discount of 10.00 plus ICMS 5.00, PIS 1.00 and
                // COFINS 2.00 gives 18.00.
                objStored.Adicionar_Parametro("@desconto_rateado_valor", SqlDbType.Money, item.Desconto_Rateado + item.Saida_Desoneracao_ZFM_ICMS + item.Saida_Desoneracao_ZFM_PIS + item.Saida_Desoneracao_ZFM_COFINS);

                // The transparency parameters depend on the engine's mode. A single rate sends the
                // rate and the value, rounded to two places away from zero (12.345 becomes 12.35).
                // The table mode sends three rates and no value. Any other mode sends a zero rate
                // and value.
                switch (c.Lei_Transparencia_Modo)
                {
                    case Calculo_Tributario.eLei_Transparencia_Modo.Percentual_Unico:
                        objStored.Adicionar_Parametro("@aliquota_transparencia", SqlDbType.Decimal, item.Lei_Transparencia_Aliquota);
                        objStored.Adicionar_Parametro("@valor_transparencia", SqlDbType.Money, Math.Round(item.Saida_Lei_Transparencia_Valor, 2, MidpointRounding.AwayFromZero));
                        break;

                    case Calculo_Tributario.eLei_Transparencia_Modo.Tabela_IBPT:
                        objStored.Adicionar_Parametro("@aliquota_transparencia_federal", SqlDbType.Decimal, item.Lei_Transparencia_Aliquota_Federal);
                        objStored.Adicionar_Parametro("@aliquota_transparencia_estadual", SqlDbType.Decimal, item.Lei_Transparencia_Aliquota_Estadual);
                        objStored.Adicionar_Parametro("@aliquota_transparencia_municipal", SqlDbType.Decimal, item.Lei_Transparencia_Aliquota_Municipal);
                        break;

                    default:
                        objStored.Adicionar_Parametro("@aliquota_transparencia", SqlDbType.Decimal, 0m);
                        objStored.Adicionar_Parametro("@valor_transparencia", SqlDbType.Money, 0m);
                        break;
                }

                myConexao.Executar_Stored_Procedure(objStored);

                // The IBS/CBS write follows each item write and receives the filial flag read
                // above as its bInserir argument.
                _Gravar_IBSCBS(par, bLei_Transparencia_NFe_Exibir_Aliquota);
            }
        }

        /// <summary>
        /// The item is identified by its fiot_id. With bInserir false, only the id and the flag are
        /// sent. With true, every IBS/CBS value of the item is sent as well.
        /// </summary>
        private void _Gravar_IBSCBS(Item_Par par, bool bInserir)
        {
            Calculo_Tributario_Item item = par.Item;

            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Recalculo_Gravar_IBSCBS");
            objStored.Adicionar_Parametro("@fiot_id", SqlDbType.Int, Convert.ToInt32(par.Linha["fiot_id"]));
            objStored.Adicionar_Parametro("@Inserir", SqlDbType.Bit, bInserir);

            if (!bInserir)
            {
                myConexao.Executar_Stored_Procedure(objStored);
                return;
            }

            // The regular-taxation group is sent only when both its CST and its class are
            // non-blank. Otherwise all eight of its fields go as DBNull, even if rates are set.
            bool bRegular = !string.IsNullOrWhiteSpace(item.IBSCBS_gTribRegular_CSTReg) && !string.IsNullOrWhiteSpace(item.IBSCBS_gTribRegular_cClassTribReg);

            objStored.Adicionar_Parametro("@cst", SqlDbType.VarChar, _Texto_Ou_Nulo(item.IBSCBS_CST));
            objStored.Adicionar_Parametro("@cClassTrib", SqlDbType.VarChar, _Texto_Ou_Nulo(item.IBSCBS_cClassTrib));
            objStored.Adicionar_Parametro("@vBC", SqlDbType.Decimal, item.Saida_IBSCBS_vBC);
            objStored.Adicionar_Parametro("@pIBSUF", SqlDbType.Decimal, item.IBSCBS_pIBSUF);
            objStored.Adicionar_Parametro("@vIBSUF", SqlDbType.Decimal, item.Saida_IBSCBS_vIBSUF);
            objStored.Adicionar_Parametro("@pIBSMun", SqlDbType.Decimal, item.IBSCBS_pIBSMun);
            objStored.Adicionar_Parametro("@vIBSMun", SqlDbType.Decimal, item.Saida_IBSCBS_vIBSMun);
            objStored.Adicionar_Parametro("@pCBS", SqlDbType.Decimal, item.IBSCBS_pCBS);
            objStored.Adicionar_Parametro("@vCBS", SqlDbType.Decimal, item.Saida_IBSCBS_vCBS);
            objStored.Adicionar_Parametro("@CSTReg", SqlDbType.VarChar, bRegular ? (object)item.IBSCBS_gTribRegular_CSTReg.Trim() : DBNull.Value);
            objStored.Adicionar_Parametro("@cClassTribReg", SqlDbType.VarChar, bRegular ? (object)item.IBSCBS_gTribRegular_cClassTribReg.Trim() : DBNull.Value);
            objStored.Adicionar_Parametro("@pAliqEfetRegIBSUF", SqlDbType.Decimal, bRegular ? (object)item.IBSCBS_gTribRegular_pAliqEfetRegIBSUF : DBNull.Value);
            objStored.Adicionar_Parametro("@vTribRegIBSUF", SqlDbType.Decimal, bRegular ? (object)item.Saida_IBSCBS_gTribRegular_vTribRegIBSUF : DBNull.Value);
            objStored.Adicionar_Parametro("@pAliqEfetRegIBSMun", SqlDbType.Decimal, bRegular ? (object)item.IBSCBS_gTribRegular_pAliqEfetRegIBSMun : DBNull.Value);
            objStored.Adicionar_Parametro("@vTribRegIBSMun", SqlDbType.Decimal, bRegular ? (object)item.Saida_IBSCBS_gTribRegular_vTribRegIBSMun : DBNull.Value);
            objStored.Adicionar_Parametro("@pAliqEfetRegCBS", SqlDbType.Decimal, bRegular ? (object)item.IBSCBS_gTribRegular_pAliqEfetRegCBS : DBNull.Value);
            objStored.Adicionar_Parametro("@vTribRegCBS", SqlDbType.Decimal, bRegular ? (object)item.Saida_IBSCBS_gTribRegular_vTribRegCBS : DBNull.Value);
            objStored.Adicionar_Parametro("@pRedIBS", SqlDbType.Decimal, item.IBSCBS_pRedIBS);
            objStored.Adicionar_Parametro("@pAliqEfetIBSUF", SqlDbType.Decimal, item.IBSCBS_gIBSUF_gRed_pAliqEfet);
            objStored.Adicionar_Parametro("@pAliqEfetIBSMun", SqlDbType.Decimal, item.IBSCBS_gIBSMun_gRed_pAliqEfet);
            objStored.Adicionar_Parametro("@pRedCBS", SqlDbType.Decimal, item.IBSCBS_pRedCBS);
            objStored.Adicionar_Parametro("@pAliqEfetCBS", SqlDbType.Decimal, item.IBSCBS_gCBS_gRed_pAliqEfet);

            myConexao.Executar_Stored_Procedure(objStored);
        }

        private void _Gravar_Cabecalho(Nota nota, Calculo_Tributario c, List<Item_Par> pares, Parametros objParametros, Resultado objResultado)
        {
            #region "# OBSERVAÇÕES"
            // A value still null after the branches below is sent as DBNull. Each branch fills
            // only the side it changes.
            string sInfAdFisco = null;
            string sMemo = null;

            // Substituir replaces both texts with the engine's observations, turning an engine
            // null into an empty string, and flags the result. Acrescentar appends each new
            // observation on a new line, and a blank new observation leaves that side null.
            if (objParametros.Observacoes == eObservacoes.Substituir)
            {
                sInfAdFisco = c.Observacao_1 ?? string.Empty;
                sMemo = c.Observacao_2 ?? string.Empty;
                objResultado.Observacoes_Substituidas = true;
            }
            else if (objParametros.Observacoes == eObservacoes.Acrescentar)
            {
                // Example: the stored text "Line A  " with the new text "Obs" gives "Line
                // A\r\nObs".
                sInfAdFisco = _Acrescentar_Linha(nota.InfAdFisco, c.Observacao_1);
                sMemo = _Acrescentar_Linha(nota.Memo, c.Observacao_2);
            }
            else if (c.IPI_Movido_Para_Despesas > 0)
            {
                // Mantendo as observações, mas com o IPI movido para despesas, a observação do IPI
                // de devolução entra no infAdFisco se ainda não estiver nele.
                string sAviso = c.IPI_Devolucao_Observacao ?? string.Empty;
                // The containment test ignores case and whitespace, so "obs  ipi" matches "OBS
                // IPI". The notice is joined after the existing text with ". ", or used alone when
                // the text is blank. Memo stays null in this branch.
                if (sAviso != string.Empty && !_Normalizar(nota.InfAdFisco).Contains(_Normalizar(sAviso)))
                {
                    sInfAdFisco = nota.InfAdFisco.Trim() == string.Empty ? sAviso : nota.InfAdFisco.TrimEnd() + ". " + sAviso;
                }
            }
            #endregion

            // The nature is rebuilt from the movement CFOPs and the calculated items. An empty
            // result is sent as DBNull, and a long one is cut to 255 characters.
            string sNatureza = _Montar_Natureza_Operacao(nota, pares);
            string sUsuario = string.Empty;
            // Any failure reading the session user, including a null session or user, yields an
            // empty id instead of stopping the write.
            try
            {
                sUsuario = mySessao?.Usuario?.ID ?? string.Empty;
            }
            catch
            {
                sUsuario = string.Empty;
            }

            // The header values are engine totals, so the overrides reach the header only through
            // the calculation. IE_ST is written back as loaded. The transparency and DIFAL
            // observations go as empty strings when null, unlike memo and infAdFisco.
            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Recalculo_Gravar_Cabecalho");
            objStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, nota.Pkey);
            objStored.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, sUsuario);
            objStored.Adicionar_Parametro("@tran_valu", SqlDbType.Money, c.Total_Frete);
            objStored.Adicionar_Parametro("@insu_valu", SqlDbType.Money, c.Total_Seguro);
            objStored.Adicionar_Parametro("@desp_acce", SqlDbType.Money, c.Total_Despesas_Acessorias);
            objStored.Adicionar_Parametro("@disc_valu", SqlDbType.Money, c.Total_Desconto);
            objStored.Adicionar_Parametro("@clas_desc", SqlDbType.VarChar, sNatureza == string.Empty ? DBNull.Value : (object)_Cortar(sNatureza, 255));
            objStored.Adicionar_Parametro("@tax1_basi_valo", SqlDbType.Money, c.Base_ICMS_Valor);
            objStored.Adicionar_Parametro("@tax1_valu", SqlDbType.Money, c.ICMS_Valor);
            objStored.Adicionar_Parametro("@tax2_valu", SqlDbType.Money, c.IPI_Valor);
            objStored.Adicionar_Parametro("@ipi_valor_bc", SqlDbType.Money, c.Base_IPI_Valor);
            objStored.Adicionar_Parametro("@tax3_valu", SqlDbType.Money, c.ISS_Valor);
            objStored.Adicionar_Parametro("@serv_valu", SqlDbType.Money, c.Total_Servico);
            objStored.Adicionar_Parametro("@prod_valu", SqlDbType.Money, c.Total_Produto);
            objStored.Adicionar_Parametro("@valu", SqlDbType.Money, c.Total_Nota);
            objStored.Adicionar_Parametro("@tax4_basi", SqlDbType.Money, c.Base_ICMS_ST_Valor);
            objStored.Adicionar_Parametro("@tax4_valu", SqlDbType.Money, c.ICMS_ST_Valor);
            objStored.Adicionar_Parametro("@iss_valor_retido_fonte", SqlDbType.Money, c.ISS_Valor_Retido_Fonte);
            objStored.Adicionar_Parametro("@pis_valor", SqlDbType.Money, c.PIS_Valor);
            objStored.Adicionar_Parametro("@pis_valor_bc", SqlDbType.Money, c.Base_PIS_Valor);
            objStored.Adicionar_Parametro("@cofins_valor", SqlDbType.Money, c.COFINS_Valor);
            objStored.Adicionar_Parametro("@cofins_valor_bc", SqlDbType.Money, c.Base_COFINS_Valor);
            objStored.Adicionar_Parametro("@memo", SqlDbType.VarChar, sMemo ?? (object)DBNull.Value);
            objStored.Adicionar_Parametro("@memo_infAdFisco", SqlDbType.VarChar, sInfAdFisco ?? (object)DBNull.Value);
            objStored.Adicionar_Parametro("@memo_lei_transp", SqlDbType.VarChar, c.Observacao_Lei_Transparencia ?? string.Empty);
            objStored.Adicionar_Parametro("@memo_difal", SqlDbType.VarChar, c.Observacao_DIFAL ?? string.Empty);
            objStored.Adicionar_Parametro("@icms_vFCPUFDest", SqlDbType.Decimal, c.Partilha_vFCPUFDest);
            objStored.Adicionar_Parametro("@icms_vICMSUFDest", SqlDbType.Decimal, c.Partilha_vICMSUFDest);
            objStored.Adicionar_Parametro("@icms_vICMSUFRemet", SqlDbType.Decimal, c.Partilha_vICMSUFRemet);
            objStored.Adicionar_Parametro("@ie_st", SqlDbType.VarChar, nota.IE_ST);
            objStored.Adicionar_Parametro("@ipi_devol_despesas", SqlDbType.Money, c.IPI_Movido_Para_Despesas);

            myConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Natureza da operação a partir dos CFOPs do movimento e dos itens, na ordem do cálculo.
        /// </summary>
        private string _Montar_Natureza_Operacao(Nota nota, List<Item_Par> pares)
        {
            // The movement CFOPs are passed in the order Moty_CFOP_Interno, Moty_CFOP_Fora,
            // Moty_CFOP_Exterior, together with the movement description and the items in
            // calculation order.
            return Nota_Fiscal_Propria_Motor.Natureza_Operacao(new string[] { nota.Moty_CFOP_Interno, nota.Moty_CFOP_Fora, nota.Moty_CFOP_Exterior }, nota.Moty_Natureza, pares.Select(p => p.Item));
        }

        /// <summary>
        /// Redistribui o total líquido em cima dos títulos já existentes, sem apagar nem criar.
        /// Só faz isso quando ele REALMENTE mudou, para não mexer em título de nota que não foi alterada.
        /// </summary>
        private void _Redistribuir_Duplicatas(Nota nota, Calculo_Tributario c, DataTable dtTitulos, Parametros objParametros, Resultado objResultado)
        {
            // Skipped when the option is off or the note has no titles.
            if (!objParametros.Atualizar_Duplicatas || dtTitulos.Rows.Count == 0)
            {
                return;
            }

            // The old net total is recomputed from the stored header (total minus retained ISS)
            // and compared with the engine's net. A zero or negative old total is skipped, which
            // also keeps the factor below from dividing by zero. A change under half a cent counts
            // as no change.
            decimal dAntes = nota.Total_Gravado - nota.ISS_Retido_Gravado;
            decimal dDepois = c.Total_Nota_Liquido_Retencao;

            if (dAntes <= 0 || Math.Abs(dDepois - dAntes) < 0.005m)
            {
                return;
            }

            // Any title with more than one movement blocks the whole operation. The exception
            // propagates and, inside Recalcular, rolls back the items and the header too.
            bool bMovimentado = dtTitulos.Rows.Cast<DataRow>().Any(r => Convert.ToInt32(r["Movimentos"]) > 1);
            if (bMovimentado)
            {
                throw new MensagemInformativa_Exception("O total da nota " + nota.Numero + " mudou, mas os títulos dela já sofreram movimentação, o que impede o recálculo.");
            }

            // Every changed title is scaled by the same factor. Example: a net of 1,000.00
            // becoming 1,100.00 gives 1.1, so titles of 333.33, 333.33 and 333.34 become 366.66,
            // 366.66 and 366.67.
            decimal dFator = dDepois / dAntes;

            // Sums of the stored nominal and net values, used only to decide below whether the
            // rounding remainder can be placed.
            decimal dTotalAntes = dtTitulos.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["tore_valu"]));
            decimal dTotalAntes_Liqu = dtTitulos.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["tore_valu_liqu"]));

            List<DataRow> titulos = dtTitulos.Rows.Cast<DataRow>().ToList();
            decimal[] valores = new decimal[titulos.Count];
            decimal[] valores_liqu = new decimal[titulos.Count];
            bool[] mexe = new bool[titulos.Count];
            bool[] mexe_liqu = new bool[titulos.Count];
            decimal dSoma = 0;
            decimal dSoma_Liqu = 0;
            int iUltimo_Valor = -1;
            int iUltimo_Valor_Liqu = -1;

            // For each title, two flags choose what changes: mofi_valo_nomina the nominal value
            // and mofi_valo_liquid the net value. Each changed value is rounded to cents, and the
            // index of the last changed title is kept.
            for (int i = 0; i < titulos.Count; i++)
            {
                DataRow r = titulos[i];

                if (Convert.ToInt32(r["mofi_valo_nomina"]) == 1)
                {
                    mexe[i] = true;
                    valores[i] = Math.Round(Convert.ToDecimal(r["tore_valu"]) * dFator, 2, MidpointRounding.AwayFromZero);
                    dSoma += valores[i];
                    iUltimo_Valor = i;
                }

                if (Convert.ToInt32(r["mofi_valo_liquid"]) == 1)
                {
                    mexe_liqu[i] = true;
                    valores_liqu[i] = Math.Round(Convert.ToDecimal(r["tore_valu_liqu"]) * dFator, 2, MidpointRounding.AwayFromZero);
                    dSoma_Liqu += valores_liqu[i];
                    iUltimo_Valor_Liqu = i;
                }
            }

            // Os centavos de diferença do arredondamento por título vão no último título alterado.
            if (iUltimo_Valor >= 0 && mexe.All(b => b) && Math.Abs(dTotalAntes - dAntes) < 0.05m)
            {
                // Applied only when every title changes its nominal value and the stored nominal
                // sum is within 0.05 of the old net total. In the example the rounded sum is
                // 1,099.99, so the last title gets the remaining 0.01 and becomes 366.68.
                valores[iUltimo_Valor] += Math.Round(dDepois - dSoma, 2, MidpointRounding.AwayFromZero);
            }
            // The net side uses the same rule. It checks the stored net sum against the same old
            // net total and places its remainder on the last title whose net value changed.
            if (iUltimo_Valor_Liqu >= 0 && mexe_liqu.All(b => b) && Math.Abs(dTotalAntes_Liqu - dAntes) < 0.05m)
            {
                valores_liqu[iUltimo_Valor_Liqu] += Math.Round(dDepois - dSoma_Liqu, 2, MidpointRounding.AwayFromZero);
            }

            for (int i = 0; i < titulos.Count; i++)
            {
                DataRow r = titulos[i];

                // Titles with neither flag are neither written nor listed.
                if (!mexe[i] && !mexe_liqu[i])
                {
                    continue;
                }

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Recalculo_Gravar_Duplicata");
                objStored.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, r["tore_pkey"].ToString());
                objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao_ID());
                // A value not flagged for change is sent as DBNull. The session id falls back to 0
                // when it is unavailable.
                objStored.Adicionar_Parametro("@valu", SqlDbType.Decimal, mexe[i] ? (object)valores[i] : DBNull.Value);
                objStored.Adicionar_Parametro("@valu_liqu", SqlDbType.Decimal, mexe_liqu[i] ? (object)valores_liqu[i] : DBNull.Value);

                myConexao.Executar_Stored_Procedure(objStored);

                string sTitulo = r["tore_docu_numb"].ToString().Trim();
                // The listed change shows the nominal value when it changed, otherwise the net
                // value.
                decimal dTitulo_Antes = mexe[i] ? Convert.ToDecimal(r["tore_valu"]) : Convert.ToDecimal(r["tore_valu_liqu"]);
                decimal dTitulo_Depois = mexe[i] ? valores[i] : valores_liqu[i];

                objResultado.Duplicatas_Alteradas.Add(string.Format("{0}: de {1:N2} para {2:N2}", sTitulo, dTitulo_Antes, dTitulo_Depois));

                // Titles already in a bank remittance get a warning and an entry with the
                // remittance date. A null date shows as empty.
                if (Convert.ToInt32(r["Em_Remessa"]) == 1)
                {
                    objResultado.Avisos.Add("O título " + sTitulo + " já tinha sido enviado em remessa bancária e teve o valor alterado. A data de exportação foi limpa.");

                    string sData = r["Data_Remessa"] == DBNull.Value ? string.Empty : Convert.ToDateTime(r["Data_Remessa"]).ToString("dd/MM/yyyy HH:mm");
                    objResultado.Remessas_Limpas.Add(string.Format("{0}: remessa de {1}, de {2:N2} para {3:N2}", sTitulo, sData, dTitulo_Antes, dTitulo_Depois));
                }
            }
        }

        private void _Registrar_Evento(Nota nota, Resultado objResultado, string sFonte)
        {
            Totais antes = objResultado.Antes;
            Totais depois = objResultado.Depois;

            // Records one event with the note's identity and each total as "before para after",
            // formatted to two decimals. Empty title and remittance lists are written as
            // "Nenhuma".
            GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Nota_Fiscal_Propria_Recalculada, sFonte, nota.Numero, nota.Pkey, "Nota " + nota.Numero + " recalculada", null, new KeyValuePair<string, string>("Nota_ID", nota.ID.ToString()), new KeyValuePair<string, string>("Nota", nota.Numero), new KeyValuePair<string, string>("Serie", nota.Serie), new KeyValuePair<string, string>("Filial", nota.Filial), new KeyValuePair<string, string>("Movimento", nota.Tipo_Movimento_Codigo), new KeyValuePair<string, string>("Emissao", nota.Emissao == DateTime.MinValue ? string.Empty : nota.Emissao.ToString("dd/MM/yyyy HH:mm")), new KeyValuePair<string, string>("Destinatario", nota.Destinatario), new KeyValuePair<string, string>("NFe_Autorizada", nota.Autorizada ? "Sim" : "Não"), new KeyValuePair<string, string>("IPI_Devolucao", objResultado.IPI_Devolucao.ToString()), new KeyValuePair<string, string>("IPI_Movido_Para_Despesas", objResultado.IPI_Movido_Para_Despesas.ToString("N2")), new KeyValuePair<string, string>("Observacoes_Substituidas", objResultado.Observacoes_Substituidas ? "Sim" : "Não"), new KeyValuePair<string, string>("Itens", objResultado.Itens_Recalculados.ToString()), new KeyValuePair<string, string>("Total", string.Format("{0:N2} para {1:N2}", antes.Total, depois.Total)), new KeyValuePair<string, string>("Total_Liquido", string.Format("{0:N2} para {1:N2}", antes.Total_Liquido_Retencao, depois.Total_Liquido_Retencao)), new KeyValuePair<string, string>("Produtos", string.Format("{0:N2} para {1:N2}", antes.Produtos, depois.Produtos)), new KeyValuePair<string, string>("Servicos", string.Format("{0:N2} para {1:N2}", antes.Servicos, depois.Servicos)), new KeyValuePair<string, string>("ICMS", string.Format("{0:N2} para {1:N2}", antes.ICMS, depois.ICMS)), new KeyValuePair<string, string>("ICMS_ST", string.Format("{0:N2} para {1:N2}", antes.ICMS_ST, depois.ICMS_ST)), new KeyValuePair<string, string>("IPI", string.Format("{0:N2} para {1:N2}", antes.IPI, depois.IPI)), new KeyValuePair<string, string>("ISS", string.Format("{0:N2} para {1:N2}", antes.ISS, depois.ISS)), new KeyValuePair<string, string>("ISS_Retido", string.Format("{0:N2} para {1:N2}", antes.ISS_Retido, depois.ISS_Retido)), new KeyValuePair<string, string>("PIS", string.Format("{0:N2} para {1:N2}", antes.PIS, depois.PIS)), new KeyValuePair<string, string>("COFINS", string.Format("{0:N2} para {1:N2}", antes.COFINS, depois.COFINS)), new KeyValuePair<string, string>("Despesas_Acessorias", string.Format("{0:N2} para {1:N2}", antes.Despesas_Acessorias, depois.Despesas_Acessorias)), new KeyValuePair<string, string>("Duplicatas_Alteradas", objResultado.Duplicatas_Alteradas.Count == 0 ? "Nenhuma" : string.Join("; ", objResultado.Duplicatas_Alteradas)), new KeyValuePair<string, string>("Remessas_Limpas", objResultado.Remessas_Limpas.Count == 0 ? "Nenhuma" : string.Join("; ", objResultado.Remessas_Limpas)));
        }
        #endregion

        #region "Utilitários"
        private static object _Texto_Ou_Nulo(string s)
        {
            // Null, empty and whitespace all become DBNull; any other text is sent trimmed.
            s = (s ?? string.Empty).Trim();
            return s == string.Empty ? DBNull.Value : (object)s;
        }

        private static string _Cortar(string s, int iTamanho)
        {
            // Trims before cutting, so only the trimmed length counts: a 300-character text keeps
            // its first 255 characters.
            s = (s ?? string.Empty).Trim();
            return s.Length <= iTamanho ? s : s.Substring(0, iTamanho);
        }

        private static string _Acrescentar_Linha(string sAtual, string sNova)
        {
            // Returns null, not the current text, when there is nothing to append, and
            // _Gravar_Cabecalho sends that null as DBNull.
            sNova = (sNova ?? string.Empty).Trim();
            if (sNova == string.Empty)
            {
                return null;
            }

            sAtual = (sAtual ?? string.Empty).TrimEnd();
            return sAtual == string.Empty ? sNova : sAtual + "\r\n" + sNova;
        }

        /// <summary>
        /// Normaliza para comparar textos: maiúsculas, qualquer sequência de espaço em branco vira
        /// um espaço, e as pontas são aparadas.
        /// </summary>
        private static string _Normalizar(string s)
        {
            // Example: "obs  ipi\r\n devol " becomes "OBS IPI DEVOL".
            return Regex.Replace((s ?? string.Empty).ToUpperInvariant(), @"\s+", " ").Trim();
        }

        private int _Sessao_ID()
        {
            try
            {
                // A null session, a non-numeric ID or any error while reading it gives 0.
                if (mySessao != null)
                {
                    return int.TryParse(mySessao.ID, out int iID) ? iID : 0;
                }
            }
            catch
            {
            }

            return 0;
        }
        #endregion

        #region "Tipos"
        /// <summary>
        /// Options for Recalcular. A new instance means no overrides, observations kept (Manter is
        /// 0), IPI on returns sent to the tag, ICMS not readjusted, ISS rate not kept, no
        /// permission for authorized notes, and titles redistributed.
        /// </summary>
        public class Parametros
        {
            /// <summary>
            /// Reaplica a redução e o percentual do ICMS no cálculo dos itens.
            /// </summary>
            public bool Reajustar_ICMS { get; set; }

            public eObservacoes Observacoes { get; set; }

            /// <summary>
            /// NF-e e NFC-e já autorizadas pela SEFAZ só recalculam com esta permissão.
            /// </summary>
            public bool Permitir_NFe_Autorizada { get; set; }

            /// <summary>
            /// O ISS do item mantém a alíquota gravada.
            /// </summary>
            public bool Manter_Aliquota_ISS { get; set; }

            /// <summary>
            /// Null keeps the stored header value; a value replaces it before the calculation.
            /// </summary>
            public decimal? Frete { get; set; }
            public decimal? Seguro { get; set; }
            public decimal? Despesas_Acessorias { get; set; }
            public decimal? Desconto { get; set; }

            /// <summary>
            /// Tratamento do IPI de uma nota de devolução. Só vale para nota de devolução.
            /// </summary>
            public eIPI_Devolucao IPI_Devolucao { get; set; } = eIPI_Devolucao.Tag_ImpostoDevol;

            /// <summary>
            /// Redistribui o novo total líquido nos títulos da nota.
            /// </summary>
            public bool Atualizar_Duplicatas { get; set; } = true;
        }

        /// <summary>
        /// Only Despesas_Acessorias changes the calculation here, by turning on IPI-in-expenses.
        /// Como_Esta is also what the result reports for notes that are not returns.
        /// </summary>
        public enum eIPI_Devolucao
        {
            Como_Esta = 0,
            Tag_ImpostoDevol = 1,
            Despesas_Acessorias = 2
        }

        /// <summary>
        /// Setters are internal, so outside code only reads these values. Antes comes from the
        /// stored header and Depois from the engine.
        /// </summary>
        public class Totais
        {
            public decimal Produtos { get; internal set; }
            public decimal Servicos { get; internal set; }
            public decimal Base_ICMS { get; internal set; }
            public decimal ICMS { get; internal set; }
            public decimal Base_ICMS_ST { get; internal set; }
            public decimal ICMS_ST { get; internal set; }
            public decimal Base_IPI { get; internal set; }
            public decimal IPI { get; internal set; }
            public decimal ISS { get; internal set; }
            public decimal ISS_Retido { get; internal set; }
            public decimal PIS { get; internal set; }
            public decimal COFINS { get; internal set; }
            public decimal Despesas_Acessorias { get; internal set; }
            public decimal Total { get; internal set; }
            public decimal Total_Liquido_Retencao { get; internal set; }
        }

        /// <summary>
        /// Strings and lists start empty, so anything a path does not fill reads as empty rather
        /// than null. Gravar_Calculo, for example, leaves the IPI fields and the title lists
        /// untouched.
        /// </summary>
        public class Resultado
        {
            public int Nota_ID { get; internal set; }
            public bool NFe_Autorizada { get; internal set; }
            public bool Observacoes_Substituidas { get; internal set; }
            public eIPI_Devolucao IPI_Devolucao { get; internal set; }
            public decimal IPI_Movido_Para_Despesas { get; internal set; }
            public int Itens_Recalculados { get; internal set; }
            public string Nota_Pkey { get; internal set; } = string.Empty;
            public string Nota_Numero { get; internal set; } = string.Empty;
            public string Serie { get; internal set; } = string.Empty;
            public string Filial { get; internal set; } = string.Empty;
            public Totais Antes { get; internal set; } = new Totais();
            public Totais Depois { get; internal set; } = new Totais();
            public List<string> Duplicatas_Alteradas { get; internal set; } = new List<string>();
            public List<string> Avisos { get; internal set; } = new List<string>();
            public List<string> Remessas_Limpas { get; internal set; } = new List<string>();
        }

        /// <summary>
        /// Holds the loaded header and is built only by _Montar_Nota. Recalcular changes Frete,
        /// Seguro, Desconto and Despesas on it before calculating.
        /// </summary>
        private class Nota
        {
            public int ID;
            public bool Devolucao;
            public bool Devolucao_Compra;
            public bool Autorizada;
            public bool Consumidor_Final;
            public bool Simples_Nacional;
            public bool Retem_ISSQN;
            public decimal Frete;
            public decimal Seguro;
            public decimal Despesas;
            public decimal Desconto;
            public decimal IPI_Devol_Despesas;
            public decimal Total_Gravado;
            public decimal ISS_Retido_Gravado;
            public int Itens;
            public string Pkey = string.Empty;
            public string Numero = string.Empty;
            public string Filial = string.Empty;
            public string UF_Filial = string.Empty;
            public string Tipo_Movimento = string.Empty;
            public string Tipo_Movimento_Codigo = string.Empty;
            public string Moty_CFOP_Interno = string.Empty;
            public string Moty_CFOP_Fora = string.Empty;
            public string Moty_CFOP_Exterior = string.Empty;
            public string Moty_Natureza = string.Empty;
            public string Modelo = string.Empty;
            public string Serie = string.Empty;
            public DateTime Emissao = DateTime.MinValue;
            public string Situacao = string.Empty;
            public string UF_Destino = string.Empty;
            public string Pais_Destino = string.Empty;
            public string Destinatario = string.Empty;
            public string SUFRAMA = string.Empty;
            public string Memo = string.Empty;
            public string InfAdFisco = string.Empty;
            public string IE_ST = string.Empty;
            public Totais Totais_Gravados = new Totais();
        }

        /// <summary>
        /// Links an engine item to the row whose fiot_pkey and fiot_id the writes use. Rows come
        /// either from the load or from one-row tables built for a new item.
        /// </summary>
        private class Item_Par
        {
            public DataRow Linha;
            public Calculo_Tributario_Item Item;
        }

        /// <summary>
        /// Entradas do item NOVO. NULL cai no que a regra do produto/filial decidir.
        /// </summary>
        public class Entradas_Item_Novo
        {
            /// <summary>
            /// A value forces that rate on the new item. An ICMS rate also forces a base of 100.
            /// </summary>
            public decimal? ICMS_Aliquota { get; set; }
            public decimal? IPI_Aliquota { get; set; }

            /// <summary>
            /// Movimento do item novo, quando o módulo de origem já o sabe. Vazio usa o da NOTA.
            /// </summary>
            public string Tipo_Movimento { get; set; } = string.Empty;
        }

        /// <summary>
        /// Used only by _Gravar_Cabecalho. Manter, the default value, keeps the stored text, except
        /// that it adds the IPI notice to infAdFisco when IPI was moved to expenses.
        /// </summary>
        public enum eObservacoes
        {
            /// <summary>Mantém as observações gravadas.</summary>
            Manter = 0,
            /// <summary>Substitui as observações pelas padrão do cálculo.</summary>
            Substituir = 1,
            /// <summary>Acrescenta as observações padrão ao final das atuais.</summary>
            Acrescentar = 2
        }
        #endregion
    }
}
