/*
 * Builds the print formulas for a sale order form that splits each item's value into a with-note
 * share and a without-note share. Preparar reads a base parameter and runs a stored procedure for
 * the order's Guid. It then walks the first result table, writing numbered per-item entries into
 * resultado.Formulas and accumulating totals, while rows with the pallet code go to fixed Ecopalet
 * entries through _Formulas_Ecopalet. An optional second table supplies header fields, unused
 * slots up to ten are blanked, and resultado.Itens_Formulario receives the count of item slots
 * written.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Impressao;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace BriveVan.Negocios._Especifico.Ceramicas
{
    public static class Formulario_Com_Sem_Nota
    {
        private const string cntERP_VENDAS_PV_BASE_COM_NOTA = "ERP_VENDAS_PV_BASE_COM_NOTA";
        /// <summary>
        /// Rows whose codigo equals this value are kept out of the numbered item slots and go to
        /// the Ecopalet entries instead.
        /// </summary>
        private const string cntCODIGO_ECOPALET = "000018";
        /// <summary>
        /// Last slot number cleared at the end; slots from the next free number through this one
        /// are emptied.
        /// </summary>
        private const int cntITENS_LIMPOS_FORMULARIO = 10;
        /// <summary>
        /// SQL error number that Preparar returns as an informational exception instead of
        /// rethrowing.
        /// </summary>
        private const int cntErro_Regra_SP = 52290;

        /// <summary>
        /// Returns null on success, or a MensagemInformativa_Exception for an empty parameter or
        /// the procedure's rule error, so callers must check the return value; other failures
        /// propagate. resultado.Formulas is changed in place.
        /// </summary>
        public static Exception Preparar(ConexaoSqlClient objConexao, Guid gPkey, Venda_Impressao.Resultado resultado)
        {
            // A null customization ID counts as empty, and the trimmed, upper-cased comparison
            // ignores case. This flag turns on rounding, pallet aggregation, weight and pallet
            // columns.
            bool lDistribuidoraColaTudo = ((Global.GlobalUtil.Logon.Empresa.ID_Customizacao ?? string.Empty).Trim().ToUpper() == "CALVORIO");
            string sBase_Com_Nota = clsParametro.Pegar(objConexao, cntERP_VENDAS_PV_BASE_COM_NOTA, "").Valor.ToString().Trim();

            // A whitespace-only value also counts as empty, so the procedure is never run without
            // a base.
            if (sBase_Com_Nota.IsNullOrWhiteSpace())
            {
                return new MensagemInformativa_Exception("Este formulário precisa da base com nota no parâmetro " + cntERP_VENDAS_PV_BASE_COM_NOTA + ", que está vazio.");
            }

            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Venda_Impressao_Pedido_Com_Sem_Nota");
            sp.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, gPkey, false);
            sp.Adicionar_Parametro("@base_com_nota", SqlDbType.VarChar, sBase_Com_Nota, false);
            try
            {
                objConexao.Carregar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                // Only a SqlException with the rule number is converted; every other exception is
                // rethrown with its original stack by the bare throw.
                Microsoft.Data.SqlClient.SqlException sqlEx = (ex as Microsoft.Data.SqlClient.SqlException);
                if ((sqlEx != null) && (sqlEx.Number == cntErro_Regra_SP))
                {
                    return new MensagemInformativa_Exception(sqlEx.Message);
                }
                else
                {
                    throw;
                }
            }


            // gerar do formulário
            Dictionary<string, string> dicFormulas = resultado.Formulas;
            // i is the next free item slot, starting at 1; after the loop, i - 1 is the number of
            // non-pallet items written.
            int i = 1;
            decimal dST_Total = 0.0m;
            decimal dTotalItens = 0.0m;
            decimal dTotalItens_Com_Nota = 0.0m;
            decimal dTotalItens_Sem_Nota = 0.0m;
            // The _Sem_Pallet totals exclude pallet rows, the plain totals include every row, and
            // the _So_Pallet values are only filled under the customization flag.
            decimal dTotalItens_Sem_Pallet = 0.0m;
            decimal dTotalItens_Sem_Nota_Sem_Pallet = 0.0m;
            decimal dTotalItens_Com_Nota_Sem_Pallet = 0.0m;
            decimal dTotalQtdeItens_Sem_Pallet = 0.0m;
            decimal dTotalQtdeItens_So_Pallet = 0.0m;
            decimal dTotalUnitarioItens_So_Pallet = 0.0m;
            decimal dTotalComNota_So_Pallet = 0.0m;
            decimal dTotalSemNota_So_Pallet = 0.0m;
            decimal dTotalST_So_Pallet = 0.0m;
            string sDescricao_So_Pallet = String.Empty;
            foreach (DataRow row in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // cálculos
                decimal dQuantidade = Convert.ToDecimal(row["seli_qty"]);
                decimal dUnitario = Convert.ToDecimal(row["seli_unit_pric"]);
                // The gross value is computed here, while the with-note share comes from the
                // procedure; the without-note share is their difference.
                decimal dTotalItem = (dQuantidade * dUnitario);
                decimal dTotalItem_Com_nota = Convert.ToDecimal(row["total_com_nota"]);
                decimal dST = Convert.ToDecimal(row["st_com_nota"]);

                // nesta customização, é obrigatório o arredondamento para poder fechar os calculos
                if (lDistribuidoraColaTudo)
                {
                    // Both values are rounded before the subtraction so that the with-note and
                    // without-note shares add up exactly to the rounded gross.
                    dTotalItem = Venda_Arredondamento.Valor(dTotalItem);
                    dTotalItem_Com_nota = Venda_Arredondamento.Valor(dTotalItem_Com_nota);
                }

                // Example: 10 × 12.50 = 125.00 with total_com_nota 80.00 gives 45.00 without note.
                decimal dTotalItem_Sem_nota = dTotalItem - dTotalItem_Com_nota;
                string sDescricao = row["descricao"].ToString();
                if (row["codigo"].ToString() == cntCODIGO_ECOPALET)
                {
                    // Pallet ST is taken from seli_icms_valor_st, but ST_Total below still adds
                    // st_com_nota for pallet rows as for any other row.
                    decimal dST_Pallet = Convert.ToDecimal(row["seli_icms_valor_st"]);
                    if (lDistribuidoraColaTudo)
                    {
                        // All pallet rows merge into one line: quantity, with-note, without-note
                        // and ST are summed, while the unit price and description keep the last
                        // pallet row's values.
                        dTotalQtdeItens_So_Pallet = dTotalQtdeItens_So_Pallet + dQuantidade;
                        dTotalUnitarioItens_So_Pallet = dUnitario;
                        sDescricao_So_Pallet = sDescricao;
                        dTotalComNota_So_Pallet = dTotalComNota_So_Pallet + dTotalItem_Com_nota;
                        dTotalSemNota_So_Pallet = dTotalSemNota_So_Pallet + dTotalItem_Sem_nota;
                        dTotalST_So_Pallet = dTotalST_So_Pallet + dST_Pallet;
                    }
                    else
                    {
                        // Each pallet row writes the same _01 keys, so with several pallet rows
                        // the last one wins.
                        _Formulas_Ecopalet(dicFormulas, dQuantidade, dUnitario, sDescricao, dTotalItem_Com_nota, dTotalItem_Sem_nota, dST_Pallet);
                    }
                }
                else
                {
                    // Two-digit slot suffix, e.g. i = 3 gives "03".
                    string sNro = i.ToString("00");
                    dicFormulas["Qtde_Item_" + sNro] = Venda_Impressao._Numero(dQuantidade);
                    if (lDistribuidoraColaTudo)
                    {
                        // The unit price is rounded to three decimals and printed without its
                        // point, e.g. 12.5 becomes "12.500" and then "12500"; it goes through
                        // _Texto instead of _Numero.
                        dicFormulas["UN_Item_" + sNro] = Venda_Impressao._Texto(Math.Round(dUnitario, 3, MidpointRounding.AwayFromZero).ToString("0.000", CultureInfo.InvariantCulture).Replace(".", String.Empty));
                    }
                    else
                    {
                        dicFormulas["UN_Item_" + sNro] = Venda_Impressao._Numero(dUnitario);
                    }
                    dicFormulas["Produto_Item_" + sNro] = Venda_Impressao._Texto(sDescricao);
                    dicFormulas["TotalComNota_Item_" + sNro] = Venda_Impressao._Numero(dTotalItem_Com_nota);
                    dicFormulas["TotalSemNota_Item_" + sNro] = Venda_Impressao._Numero(dTotalItem_Sem_nota);
                    dicFormulas["ST_Item_" + sNro] = Venda_Impressao._Numero(dST);

                    if (lDistribuidoraColaTudo)
                    {
                        dTotalQtdeItens_Sem_Pallet = dTotalQtdeItens_Sem_Pallet + dQuantidade;
                        dicFormulas["TotalPeso_Item_" + sNro] = Venda_Impressao._Numero(dQuantidade * Convert.ToDecimal(row["seli_prod_peso_liquido"]));
                        // Pallet columns start empty for each slot, so items without explosao = 1
                        // print them blank.
                        dicFormulas["Qtde_Palete_" + sNro] = String.Empty;
                        dicFormulas["PC_Palete_" + sNro] = String.Empty;
                        // When explosao is 1, Qtde_Palete shows the row's seli_explosao_pai_qtde.
                        if (Convert.ToInt32(row["explosao"]) == 1)
                        {
                            dicFormulas["Qtde_Palete_" + sNro] = Venda_Impressao._Numero(Convert.ToDecimal(row["seli_explosao_pai_qtde"]));

                            string sP = row["codigo_pai"].ToString();
                            // The last three characters of codigo_pai are parsed as a number, e.g.
                            // "ABC048" gives "048" and then 48. If they are not numeric, the key
                            // is removed instead of left empty.
                            sP = (sP.Length > 3 ? sP.Substring(sP.Length - 3) : sP);
                            if (Decimal.TryParse(sP, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal dPC_Palete))
                            {
                                dicFormulas["PC_Palete_" + sNro] = Venda_Impressao._Numero(dPC_Palete);
                            }
                            else
                            {
                                dicFormulas.Remove("PC_Palete_" + sNro);
                            }
                        }
                    }

                    // Only non-pallet rows reach here, so only they advance i and feed the
                    // _Sem_Pallet totals.
                    dTotalItens_Sem_Pallet = dTotalItens_Sem_Pallet + dTotalItem;
                    dTotalItens_Com_Nota_Sem_Pallet = dTotalItens_Com_Nota_Sem_Pallet + dTotalItem_Com_nota;
                    dTotalItens_Sem_Nota_Sem_Pallet = dTotalItens_Sem_Nota_Sem_Pallet + dTotalItem_Sem_nota;
                    i++;
                }

                // These totals take every row, pallet rows included.
                dST_Total = dST_Total + dST;
                dTotalItens = dTotalItens + dTotalItem;
                dTotalItens_Com_Nota = dTotalItens_Com_Nota + dTotalItem_Com_nota;
                dTotalItens_Sem_Nota = dTotalItens_Sem_Nota + dTotalItem_Sem_nota;
            }

            // artefato para jogar os itens de Pallet todos juntos
            if (lDistribuidoraColaTudo)
            {
                // jogando todos os itens de pallet para baixo do resto dos itens
                if (dTotalQtdeItens_So_Pallet > 0)
                {
                    _Formulas_Ecopalet(dicFormulas, dTotalQtdeItens_So_Pallet, dTotalUnitarioItens_So_Pallet, sDescricao_So_Pallet, dTotalComNota_So_Pallet, dTotalSemNota_So_Pallet, dTotalST_So_Pallet);
                }

                // The total goes into slot i, the first unused one. The clearing loop below also
                // starts at i but never touches Total_Item keys, so this value survives.
                dicFormulas["Total_Item_" + i.ToString("00")] = Venda_Impressao._Numero(dTotalItens_Sem_Pallet);
                dicFormulas["Total_Qtde"] = Venda_Impressao._Numero(dTotalQtdeItens_Sem_Pallet);
            }

            // fórmulas normais
            dicFormulas["ST_Total"] = Venda_Impressao._Numero(dST_Total);
            dicFormulas["Total_Produtos"] = Venda_Impressao._Numero(dTotalItens);
            dicFormulas["TotalComNota_Sem_Pallet"] = Venda_Impressao._Numero(dTotalItens_Com_Nota_Sem_Pallet);
            dicFormulas["TotalSemNota_Sem_Pallet"] = Venda_Impressao._Numero(dTotalItens_Sem_Nota_Sem_Pallet);
            dicFormulas["Total_Produtos_Sem_Pallet"] = Venda_Impressao._Numero(dTotalItens_Sem_Pallet);

            // caso haja dados de cabeçalho
            if (sp.Retorno_DataSet.Tables.Count > 1 && sp.Retorno_DataSet.Tables[1].Rows.Count > 0)
            {
                DataRow row = sp.Retorno_DataSet.Tables[1].Rows[0];

                // The delivery address goes into the observation only when its trimmed street
                // differs from the customer's; otherwise the observation is set to the two-quote
                // literal instead of String.Empty.
                if (row["cust_adrr"].ToString().Trim() != row["selo_cust_deli_adrr"].ToString().Trim())
                {
                    dicFormulas["f_Observacao"] = Venda_Impressao._Texto(row["selo_cust_deli_adrr"].ToString().Trim() + ", " + row["selo_cust_deli_numb"].ToString().Trim() + " - " + String.Format("{0} - {1}/{2}"
                            , row["selo_cust_deli_neib"].ToString().Trim()
                            , row["selo_cust_deli_city"].ToString().Trim()
                            , row["selo_cust_deli_stat"])
                        );
                }
                else
                {
                    dicFormulas["f_Observacao"] = "''";
                }

                dicFormulas["f_Identificacao_Cliente"] = Venda_Impressao._Texto(String.Format("{0} - {1}", row["cust_code"], row["cust_alia"]));
                dicFormulas["f_Vendedor"] = Venda_Impressao._Texto(row["sell_alia"].ToString());
                dicFormulas["f_Fone"] = Venda_Impressao._Texto(row["cust_phon"].ToString());
                DateTime pedido = Convert.ToDateTime(row["selo_regi_date"]);
                dicFormulas["f_Emissao"] = Venda_Impressao._Texto(pedido.ToString("dd/MM/yyyy"));
                dicFormulas["f_Endereco"] = Venda_Impressao._Texto(row["cust_adrr"].ToString().Trim() + ", " + row["cust_numb"].ToString().Trim() + " - " + row["cust_neib"].ToString().Trim() + " - " + String.Format("{0}/{1}"
                        , row["cust_city"].ToString().Trim()
                        , row["cust_stat"])
                    );
                // The due date is the order's registration date plus dias_vencimento days. It is
                // printed as day, month and year separated by spaces, with no zero padding.
                DateTime vencimento = pedido.AddDays(Convert.ToInt32(row["dias_vencimento"]));
                dicFormulas["f_Data_Venc"] = Venda_Impressao._Texto(String.Format("{0}   {1}  {2}"
                        , vencimento.Day
                        , vencimento.Month
                        , vencimento.Year)
                    );

            }

            // esvazia todos os próximos itens
            for (int n = i; n <= cntITENS_LIMPOS_FORMULARIO; n++)
            {
                string s = n.ToString("00");
                dicFormulas["Qtde_Item_" + s] = String.Empty;
                dicFormulas["UN_Item_" + s] = String.Empty;
                dicFormulas["Produto_Item_" + s] = String.Empty;
                dicFormulas["TotalComNota_Item_" + s] = String.Empty;
                dicFormulas["TotalSemNota_Item_" + s] = String.Empty;
                dicFormulas["ST_Item_" + s] = String.Empty;
                if (lDistribuidoraColaTudo)
                {
                    dicFormulas["Qtde_Palete_" + s] = String.Empty;
                    dicFormulas["PC_Palete_" + s] = String.Empty;
                    // Unlike the other cleared fields, weight is reset to "0".
                    dicFormulas["TotalPeso_Item_" + s] = "0";
                }
            }

            dicFormulas["TotalComNota"] = Venda_Impressao._Numero(dTotalItens_Com_Nota);
            dicFormulas["TotalSemNota"] = Venda_Impressao._Numero(dTotalItens_Sem_Nota);
            // Counts only the numbered item slots, so pallet rows are excluded.
            resultado.Itens_Formulario = (i - 1);
            return null;
        }

        /// <summary>
        /// Preenche as fórmulas do Ecopalet
        /// </summary>
        private static void _Formulas_Ecopalet(Dictionary<string, string> f, decimal dQuantidade, decimal dUnitario, string sDescricao, decimal dCom_Nota, decimal dSem_Nota, decimal dST)
        {
            f["Ecopalet_Qtde_Item_01"] = Venda_Impressao._Numero(dQuantidade);
            f["Ecopalet_UN_Item_01"] = Venda_Impressao._Numero(dUnitario);
            f["Ecopalet_Produto_Item_01"] = Venda_Impressao._Texto(sDescricao);
            f["Ecopalet_TotalComNota_Item_01"] = Venda_Impressao._Numero(dCom_Nota);
            f["Ecopalet_TotalSemNota_Item_01"] = Venda_Impressao._Numero(dSem_Nota);
            f["Ecopalet_ST_Item_01"] = Venda_Impressao._Numero(dST);
        }
    }
}
