/*
 * Builds the in-memory NF-e dataset for one own-issued invoice, using the typed pl_008h2 schema
 * and the layout version written into infNFe. Data comes from the invoice object, from one row
 * returned by a stored procedure, and from several parameters read per branch. Rows are created in
 * document order: infNFe and ide, references, emitter, destination, delivery, XML readers, one det
 * block per item (product, import, export, fuel and tax rows), then totals, retentions, transport,
 * billing, payment, additional info, export and purchase. Each child row is linked to its parent
 * through typed row properties. Running sums kept across the item loop make the apportioned
 * charges and the exemption and import-tax totals agree with the ICMSTot row.
 */
using System;
using System.Linq;

using System.Data;
using System.Data.SqlClient;

using EVRANO;
using EVRANO.ConexaoSqlClient;
using EVRANO.Expressoes;
using EVRANO.Excecoes;
using EVRANO.Funcoes;
using CALTARIX.NFSe.Schemas.tcNFSe;
using CALTARIX.NFeWeb;
using CALTARIX.NFe;
using CALTARIX.NFSe;
using CALTARIX.NFSe.Schemas;
using CALTARIX.SAT.Objetos;
using CALTARIX.SAT;
using CALTARIX.SPED;
using CALTARIXLib.Std;

namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// Derives from ClasseBase. The method below uses the inherited myConexao for the stored
    /// procedure, every clsParametro lookup and the server clock used for contingency timestamps,
    /// so that connection must be usable for the whole call.
    /// </summary>
    public class clsNFe : ClasseBase
    {
        /// <summary>
        /// Returns false with both out values null when the stored procedure finds no row for the
        /// invoice key. Otherwise it returns true with a fully linked dataset and the access key
        /// produced by objNota_Fiscal.Gerar_Chave_Acesso. Besides filling the dataset, it changes
        /// item objects: Limpar_Mascara runs when description masking is off, and
        /// Atualizar_Informacao_Adicional_Item runs on every item. Callers should therefore expect
        /// the invoice items to change even though the method only builds XML data.
        /// </summary>
        public bool Gerar_Dataset_NFe_v310_pl_008h2(clsNota_Fiscal_Propria objNota_Fiscal, out pl_008h2.NewDataSet dsNFe_310_pl_008h2, out clsChave_Acesso objChave_Acesso)
        {
            // One scratch variable holds the apportioned amounts for freight, insurance and other
            // expenses. Each branch assigns it before reading it, so its value never carries from
            // one charge type to the next, and it needs no reset between items.
            double dblValor_Rateio = 0;

            // The procedure is keyed only by the invoice Pkey. Its first table's first row is
            // later read for the operation description (fiou_clas_desc) and the seven withholding
            // columns used in the retention block.
            Stored_Procedure spNota_Fiscal = new Stored_Procedure("sp_EVRANO_clsNFe_Gerar_Dataset_NFe_v310_pl_008h2");
            spNota_Fiscal.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey, false);
            // Loading with Retorno_DataSet fills spNota_Fiscal.Retorno_DataSet, which the
            // row-count check below depends on. Reading Tables[0] assumes the procedure returns at
            // least one result set, even when it is empty.
            this.myConexao.Carregar_Stored_Procedure(spNota_Fiscal, eTipo_Retorno_SP.Retorno_DataSet);

            // NFE_TIME_ZONE is read once and trimmed. Every timestamp built below (dhEmi, dhSaiEnt
            // and both dhCont assignments) uses the same rule: if the value is blank, the zzz
            // offset of the machine clock is used; otherwise the fixed suffix built below is
            // appended.
            string strTime_Zone = clsParametro.Pegar(this.myConexao, "NFE_TIME_ZONE", "").Valor.Trim();
            if (!string.IsNullOrWhiteSpace(strTime_Zone))
            {
                try
                {
                    // The sign is dropped and a leading zero is added. For example, a stored "3"
                    // becomes "-03:00" and a stored "2" becomes "-02:00".
                    strTime_Zone = string.Format("-0{0}:00", Math.Abs(int.Parse(strTime_Zone)));
                }
                catch
                {
                    // A value that int.Parse rejects, such as "abc", clears the setting, so
                    // timestamps fall back to the machine offset instead of the exception leaving
                    // the method.
                    strTime_Zone = string.Empty;
                }
            }

            // The time-zone parameter is read before this check, so even the no-row path performs
            // that lookup. When no row exists, neither the access key nor the dataset is produced.
            if (spNota_Fiscal.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_310_pl_008h2 = null;
                objChave_Acesso = null;

                return false;
            }
            else
            {
                DataRow drwNota_Fiscal_Propria = spNota_Fiscal.Retorno_DataSet.Tables[0].Rows[0];
                // From here on only drwNota_Fiscal_Propria is used. Dropping the procedure
                // reference does not invalidate the row, because the row stays attached to its own
                // table.
                spNota_Fiscal = null;

                // The key must exist before ide is filled: infNFe.Id, ide.cNF and ide.cDV all come
                // from this object. It is also the value handed back through the out parameter.
                objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

                pl_008h2.NewDataSet objNFe = new pl_008h2.NewDataSet();

                pl_008h2.NewDataSet.NFeRow drwNFe = objNFe.NFe.NewNFeRow();
                // The root NFe row is added before infNFe, so the parent row already belongs to
                // its table when drwinfNFe.NFeRow is set.
                objNFe.NFe.AddNFeRow(drwNFe);

                pl_008h2.NewDataSet.infNFeRow drwinfNFe = objNFe.infNFe.NewinfNFeRow();
                drwinfNFe.versao = "3.10";
                // Id is the literal prefix "NFe" followed by the generated key, so any change to
                // Gerar_Chave_Acesso changes this attribute as well.
                drwinfNFe.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
                drwinfNFe.NFeRow = drwNFe;

                objNFe.infNFe.AddinfNFeRow(drwinfNFe);

                pl_008h2.NewDataSet.ideRow drwide = objNFe.ide.NewideRow();
                drwide.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
                drwide.cNF = objChave_Acesso.Codigo_Numerico;
                // The description comes from the procedure row, not from the invoice object. It is
                // normalised by Pegar_Texto_Acertado, cut to its leftmost 60 characters, then
                // trimmed, so a trailing space left by the cut is removed.
                drwide.natOp = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(drwNota_Fiscal_Propria["fiou_clas_desc"].ToString()), 60).Trim();

                // The payment indicator is written as the integer value of the enum that
                // Pegar_Indicador_Forma_Pagamento returns, so the enum numbering must match the
                // codes the layout expects.
                drwide.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();

                drwide.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
                // Round-tripping through integers strips leading zeros: a series stored as "001"
                // becomes "1" and a number "000123" becomes "123". Any non-numeric series or
                // number makes Convert throw here.
                drwide.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
                drwide.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();
                // With no configured zone, the zzz specifier writes the machine's current offset,
                // such as "-03:00". Otherwise the seconds-precision text is followed by the fixed
                // suffix built from NFE_TIME_ZONE.
                if (string.IsNullOrWhiteSpace(strTime_Zone))
                {
                    drwide.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    drwide.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), strTime_Zone);
                }

                // dhSaiEnt is assigned only for model 55, and only when Data_Saida is not
                // DateTime.MinValue; for a model-55 note without an exit date the column is left
                // unassigned. Every other model gets an empty string.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                    {
                        if (string.IsNullOrWhiteSpace(strTime_Zone))
                        {
                            drwide.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                        }
                        else
                        {
                            drwide.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), strTime_Zone);
                        }
                    }
                }
                else
                {
                    drwide.dhSaiEnt = string.Empty;
                }

                // tpNF is "1" only for the Saida movement type; every other movement type,
                // including any new enum value, is written as "0".
                if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                    drwide.tpNF = "1";
                else
                    drwide.tpNF = "0";

                // The destination-state comparison picks one of three codes. A destination in "EX"
                // gives "3", a destination sharing the branch's state sigla gives "1", and a
                // different sigla gives "2". For example, a branch in SP shipping to RJ gets "2".
                // The later destination-state DIFAL check depends on this value.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
                    drwide.idDest = "3";
                else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                    drwide.idDest = "1";
                else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                    drwide.idDest = "2";
                else
                    drwide.idDest = string.Empty;

                drwide.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

                // Model 55 and any model other than 65 take the series' DANFE print format as its
                // enum integer. Model 65 is fixed at "4", as the inline note says.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    drwide.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
                else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    drwide.tpImp = "4"; // Danfe em formato de coluna;
                else
                    drwide.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();

                // Series "900" forces tpEmis "3" regardless of the electronic-note emission type.
                // Every other series uses the integer of Tipo_Emissao.
                if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                    drwide.tpEmis = "3"; //SCAN
                else
                    drwide.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();

                // An emission-type enum whose integer is 0 would write "0". That case, and an
                // empty value, are normalised to "1", so tpEmis is never left at 0.
                if (drwide.tpEmis == "" || drwide.tpEmis == "0")
                    drwide.tpEmis = "1";

                drwide.cDV = objChave_Acesso.Digito_Verificador.ToString();
                // Ambient values other than "1" or "2" are replaced with "1". An unset or unknown
                // Tipo_Ambiente is therefore treated as "1" here, while the destination block
                // below still compares the raw enum against Homologacao.
                drwide.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

                if (drwide.tpAmb != "1" && drwide.tpAmb != "2")
                    drwide.tpAmb = "1";

                // An unknown purpose (Desconhecido) is written as "1"; every other purpose is
                // written as its enum integer.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido)
                    drwide.finNFe = ((int) 1).ToString();
                else
                    drwide.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();

                // indFinal and indPres are written straight from their enum integers. The
                // destination-state DIFAL check later compares indFinal with "1", so that enum's
                // numbering matters there too.
                drwide.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
                drwide.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
                drwide.procEmi = "0";
                // procEmi and verProc are fixed for every note produced here, whatever the branch
                // or model.
                drwide.verProc = "EVRANO ATMOS 1.00";

                // Only the Normal emission type clears the contingency fields. Every other
                // emission type takes the server clock from myConexao.Pegar_Data_Servidor, so the
                // contingency time follows the database server rather than the client machine.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
                {
                    drwide.dhCont = string.Empty;
                    drwide.xJust = string.Empty;
                }
                else // Contingência
                {
                    DateTime dataServidor_Contingencia = this.myConexao.Pegar_Data_Servidor();

                    if (string.IsNullOrWhiteSpace(strTime_Zone))
                    {
                        drwide.dhCont = dataServidor_Contingencia.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        drwide.dhCont = string.Format("{0}{1}", dataServidor_Contingencia.ToString("yyyy-MM-ddTHH:mm:ss"), strTime_Zone);
                    }

                    drwide.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
                }

                // This block runs after the contingency block and replaces its values for series
                // 900. Its dhCont takes the same offset from NFE_TIME_ZONE.
                if (objNota_Fiscal.Serie_Fiscal.Serie == "900") // SCAN
                {
                    // Series 900 asks the server for its date a second time, so for a
                    // contingency-type series-900 note the final dhCont is this later reading.
                    DateTime dataServidor_Contingencia = this.myConexao.Pegar_Data_Servidor();
                    drwide.dhCont = string.IsNullOrWhiteSpace(strTime_Zone) ? dataServidor_Contingencia.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", dataServidor_Contingencia.ToString("yyyy-MM-ddTHH:mm:ss"), strTime_Zone);
                    drwide.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
                }
                // ide is linked to infNFe before being added, and the reference rows below link
                // back to drwide, so ide must be in its table before any NFref row is created.
                drwide.infNFeRow = drwinfNFe;

                objNFe.ide.AddideRow(drwide);

                // Each referenced document lands in exactly one of three branches: an own invoice,
                // a third-party invoice, or a manually typed key. A reference that matches none of
                // these conditions adds no row at all, so the reference list can come out shorter
                // than Notas_Fiscais_Referenciadas.
                foreach (clsNota_Fiscal_Referenciada ItemNota_Fiscal_Referenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
                {
                    if (ItemNota_Fiscal_Referenciada.Nota_Fiscal_Propria != null)
                    {
                        // An own invoice with a key is referenced by that key. One without a key
                        // is referenced as a fiscal-printer coupon, but only when both ECF_CCF and
                        // ECF_COO are positive. For example, CCF 0 with COO 15 adds nothing.
                        if (ItemNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            pl_008h2.NewDataSet.NFrefRow drwNFRef = objNFe.NFref.NewNFrefRow();
                            drwNFRef.refNFe = ItemNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                            drwNFRef.refCTe = string.Empty;
                            drwNFRef.ideRow = drwide;
                            objNFe.NFref.AddNFrefRow(drwNFRef);
                        }
                        else
                        {
                            if (ItemNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF > 0 && ItemNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO > 0)
                            {
                                // For coupon references the NFref row carries empty refNFe and
                                // refCTe and exists only as the parent of the refECF row, which
                                // holds the model, the COO counter and the fixed printer number.
                                pl_008h2.NewDataSet.NFrefRow drwNFRef = objNFe.NFref.NewNFrefRow();
                                drwNFRef.refNFe = string.Empty;
                                drwNFRef.refCTe = string.Empty;
                                drwNFRef.ideRow = drwide;
                                objNFe.NFref.AddNFrefRow(drwNFRef);

                                pl_008h2.NewDataSet.refECFRow drwECF = objNFe.refECF.NewrefECFRow();
                                drwECF.mod = ItemNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                                drwECF.nCOO = ItemNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO.ToString();
                                drwECF.nECF = "2"; // Codigo fixo em Papel
                                drwECF.NFrefRow = drwNFRef;
                                objNFe.refECF.AddrefECFRow(drwECF);
                            }
                        }
                    }
                    else if (ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros != null)
                    {
                        // Third-party documents without a key are skipped entirely. Those with a
                        // key branch on model ID: "57" goes to refCTe, "1" becomes a refNF block
                        // built from the issuer's data, and any other model goes to refNFe.
                        if (ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            pl_008h2.NewDataSet.NFrefRow drwNFRef = objNFe.NFref.NewNFrefRow();

                            if (ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "57") // CTe
                            {
                                drwNFRef.refNFe = string.Empty;
                                drwNFRef.refCTe = ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                drwNFRef.ideRow = drwide;
                                objNFe.NFref.AddNFrefRow(drwNFRef);
                            }
                            else if (ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                            {
                                // For model "1" the key itself is not written. The NFref row is an
                                // empty parent for the refNF row holding state, CNPJ, year-month,
                                // model, series and number.
                                drwNFRef.refNFe = string.Empty;
                                drwNFRef.refCTe = string.Empty;
                                drwNFRef.ideRow = drwide;
                                objNFe.NFref.AddNFrefRow(drwNFRef);

                                pl_008h2.NewDataSet.refNFRow drwRefNF = objNFe.refNF.NewrefNFRow();

                                // The issuer's state and CNPJ come from the supplier record when
                                // Eh_Fornecedor is true, otherwise from the client record. If
                                // neither flag is set, cUF and CNPJ stay unassigned.
                                if (ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                {
                                    drwRefNF.cUF = ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                    drwRefNF.CNPJ = Texto.Pegar_Numeros(ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                                }
                                else if (ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                                {
                                    drwRefNF.cUF = ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                    drwRefNF.CNPJ = Texto.Pegar_Numeros(ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                                }

                                // AAMM uses the two-digit year and month of the third-party
                                // emission date. Series and number keep only digits, with leading
                                // zeros removed: "001" becomes "1", and "000" becomes an empty
                                // string.
                                drwRefNF.AAMM = ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                                drwRefNF.mod = "01"; // Nota fiscal de mercadorias
                                drwRefNF.serie = Texto.Pegar_Numeros(ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                                drwRefNF.nNF = Texto.Pegar_Numeros(ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                                drwRefNF.NFrefRow = drwNFRef;
                                objNFe.refNF.AddrefNFRow(drwRefNF);
                            }
                            else
                            {
                                drwNFRef.refNFe = ItemNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                drwNFRef.refCTe = string.Empty;
                                drwNFRef.ideRow = drwide;
                                objNFe.NFref.AddNFrefRow(drwNFRef);
                            }
                        }
                    }
                    else
                    {
                        // Manually typed keys are copied into refNFe as entered, with no digit
                        // filtering or length check.
                        if (!string.IsNullOrWhiteSpace(ItemNota_Fiscal_Referenciada.Chave_Acesso_Manual)) // NF-e informada manualmente
                        {
                            pl_008h2.NewDataSet.NFrefRow drwNFRef = objNFe.NFref.NewNFrefRow();
                            drwNFRef.refNFe = ItemNota_Fiscal_Referenciada.Chave_Acesso_Manual;
                            drwNFRef.refCTe = string.Empty;
                            drwNFRef.ideRow = drwide;
                            objNFe.NFref.AddNFrefRow(drwNFRef);
                        }
                    }
                }

                pl_008h2.NewDataSet.emitRow drwEmit = objNFe.emit.NewemitRow();
                // The branch CNPJ is padded with leading zeros to 14 characters by
                // Preencher_Zeros. The emitter CPF is always empty, so this path covers only
                // legal-entity emitters.
                drwEmit.CNPJ = objNota_Fiscal.Filial.CNPJ.Preencher_Zeros(14);
                drwEmit.xNome = objNota_Fiscal.Filial.Razao_Social;
                drwEmit.xFant = objNota_Fiscal.Filial.Fantasia;

                // IEST is assigned only when the invoice carries an IE_ST value; otherwise the
                // column stays unassigned instead of being set to an empty string.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
                {
                    drwEmit.IEST = objNota_Fiscal.IE_ST;
                }

                drwEmit.CPF = string.Empty;

                // IM and CNAE are written together or cleared together: a branch with an IM writes
                // its CNAE, and one with no IM gets an empty CNAE even if a CNAE is stored.
                if (objNota_Fiscal.Filial.IM != string.Empty)
                {
                    drwEmit.IM = objNota_Fiscal.Filial.IM;
                    drwEmit.CNAE = objNota_Fiscal.Filial.CNAE;
                }
                else
                {
                    drwEmit.IM = string.Empty;
                    drwEmit.CNAE = string.Empty;
                }

                drwEmit.IE = objNota_Fiscal.Filial.IE;
                drwEmit.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();
                drwEmit.infNFeRow = drwinfNFe;
                objNFe.emit.AddemitRow(drwEmit);

                pl_008h2.NewDataSet.enderEmitRow drwEmitEnd = objNFe.enderEmit.NewenderEmitRow();
                // Street, number, complement, district, city name and phone pass through
                // Pegar_Texto_Acertado. The IBGE code, state sigla and CEP are copied unchanged,
                // and country is fixed as in the inline note.
                drwEmitEnd.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
                drwEmitEnd.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
                    drwEmitEnd.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
                else
                    drwEmitEnd.xCpl = string.Empty;

                drwEmitEnd.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
                drwEmitEnd.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                drwEmitEnd.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
                drwEmitEnd.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
                drwEmitEnd.CEP = objNota_Fiscal.Filial.Endereco.CEP;
                drwEmitEnd.cPais = "1058"; // Brasil
                drwEmitEnd.xPais = "BRASIL";
                drwEmitEnd.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
                drwEmitEnd.emitRow = drwEmit;
                objNFe.enderEmit.AddenderEmitRow(drwEmitEnd);

                // A destination block exists for every model-55 note. For model 65 it exists only
                // when Documentos.Eh_CPF_Valido accepts the recipient's CPF; otherwise no dest row
                // is created. The DIFAL check below reads dest[0] only for model 55, so it always
                // finds a row.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
                {
                    pl_008h2.NewDataSet.destRow drwDest = objNFe.dest.NewdestRow();

                    // In homologation the real recipient identity is replaced. Domestic
                    // destinations get the fixed CNPJ, foreign ("EX") destinations get the same
                    // digits as idEstrangeiro, and the name becomes the fixed homologation text
                    // for either.
                    if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                    {
                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                        {
                            drwDest.CNPJ = "99999999000191";
                            drwDest.CPF = string.Empty;
                            drwDest.idEstrangeiro = string.Empty;
                        }
                        else
                        {
                            drwDest.CNPJ = string.Empty;
                            drwDest.CPF = string.Empty;
                            drwDest.idEstrangeiro = "99999999000191";
                        }

                        drwDest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                    }
                    else
                    {
                        // In production CNPJ and CPF are copied unchanged; only the foreign ID is
                        // reduced to digits by Texto.Pegar_Numeros.
                        drwDest.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                        drwDest.CPF = objNota_Fiscal.Destinatario.CPF;
                        drwDest.idEstrangeiro = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);

                        if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                        {
                            drwDest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        }
                        else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                        {
                            // A model-65 recipient whose normalised name, ignoring case and
                            // surrounding spaces, is "CONSUMIDOR" gets an empty xNome, so a
                            // generic consumer name is not printed as if it were a real recipient.
                            if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                                drwDest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                            else
                                drwDest.xNome = string.Empty;
                        }
                    }

                    // The detailed taxpayer-indicator rules run only for domestic destinations in
                    // a non-homologation environment. Foreign destinations and homologation notes
                    // fall to the final else, which writes indIEDest "9" and clears IE, ISUF and
                    // IM.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && 
                        objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente != clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                    {
                        // Every model-65 recipient is written as a non-taxpayer with no IE,
                        // whatever is stored on the client record.
                        if(objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                        {
                            drwDest.indIEDest = "9"; // Não contribuinte
                            drwDest.IE = string.Empty;
                        }
                        else
                        {
                            // Individual status is taken from the client record first, then the
                            // supplier record. A recipient with neither flag counts as a legal
                            // entity, but then matches neither branch of the legal-entity block,
                            // so indIEDest and IE stay unassigned.
                            bool eh_pessoa_fisica = false;

                            if(objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                eh_pessoa_fisica = (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica);
                            }
                            else if(objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                eh_pessoa_fisica = (objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica);
                            }

                            if(!eh_pessoa_fisica)
                            {
                                // For legal-entity clients the Nao_Contribuinte_ICMS flag wins.
                                // Otherwise the literal IE text "ISENTO" (exact, case-sensitive)
                                // gives indicator "2" with no IE, and any other value gives "1"
                                // with the IE reduced to digits. Suppliers follow the same rule
                                // without the non-taxpayer flag. For example, IE "123.456.789"
                                // becomes "123456789".
                                if (objNota_Fiscal.Destinatario.Eh_Cliente)
                                {
                                    if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                    {
                                        drwDest.indIEDest = "9"; // Não contribuinte
                                        drwDest.IE = string.Empty;
                                    }
                                    else
                                    {
                                        if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                        {
                                            drwDest.indIEDest = "2"; // Contribuinte isento de Inscrição no cadastro de Contribuintes do ICMS
                                            drwDest.IE = string.Empty;
                                        }
                                        else
                                        {
                                            drwDest.indIEDest = "1"; // Contribuinte ICMS
                                            drwDest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                        }
                                    }
                                }
                                else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                                {
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        drwDest.indIEDest = "2"; // Contribuinte isento de Inscrição no cadastro de Contribuintes do ICMS
                                        drwDest.IE = string.Empty;
                                    }
                                    else
                                    {
                                        drwDest.indIEDest = "1"; // Contribuinte ICMS
                                        drwDest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                    }
                                }
                            }
                            else
                            {
                                // Individuals count as taxpayers only when Indicador_Consumidor is
                                // Normal and they have an IE, or failing that a non-blank IP,
                                // which is then used as the IE digits. Note that the IE test uses
                                // IsNullOrEmpty, so an IE made only of spaces still takes the "1"
                                // branch. Final-consumer individuals are always "9".
                                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                                {
                                    if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                    {
                                        drwDest.indIEDest = "1"; // Contribuinte ICMS
                                        drwDest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                        {
                                            drwDest.indIEDest = "1"; // Contribuinte ICMS
                                            drwDest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                        }
                                        else
                                        {
                                            drwDest.indIEDest = "9"; // Não contribuinte
                                            drwDest.IE = string.Empty;
                                        }
                                    }
                                }
                                else
                                {
                                    drwDest.indIEDest = "9"; // Não contribuinte
                                    drwDest.IE = string.Empty;
                                }
                            }
                        }

                        // ISUF and IM are copied only for domestic production recipients; both are
                        // blank on the other path.
                        drwDest.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                        drwDest.IM = objNota_Fiscal.Destinatario.IM;
                    }
                    else
                    {
                        drwDest.indIEDest = "9"; // Não contribuinte
                        drwDest.IE = string.Empty;

                        drwDest.ISUF = string.Empty;
                        drwDest.IM = string.Empty;
                    }

                    // The e-mail is cut to its leftmost 60 characters with no further validation,
                    // so a longer address is silently truncated.
                    drwDest.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);
                    drwDest.infNFeRow = drwinfNFe;
                    objNFe.dest.AdddestRow(drwDest);

                    // The address block is written for every model-55 destination. For model 65 it
                    // is written only when the recipient is a client whose Codigo is not "000000".
                    // A model-65 recipient reached through a supplier record therefore gets a dest
                    // row with no enderDest.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" &&
                        objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                    {
                        pl_008h2.NewDataSet.enderDestRow drwDestEnd = objNFe.enderDest.NewenderDestRow();
                        // Only the street is cut to 60 characters; number and complement are
                        // normalised but not cut here.
                        drwDestEnd.xLgr = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                        drwDestEnd.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                        {
                            drwDestEnd.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                        }
                        else
                        {
                            drwDestEnd.xCpl = string.Empty;
                        }

                        // An empty normalised district is replaced by "?", so xBairro is never
                        // empty in this block.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                        {
                            drwDestEnd.xBairro = "?";
                        }
                        else
                        {
                            drwDestEnd.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                        }

                        // Foreign destinations get the fixed municipality code and name
                        // "EXTERIOR". Their CEP and phone are cleared below, while the state sigla
                        // is still copied as "EX".
                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                        {
                            drwDestEnd.cMun = "9999999";
                            drwDestEnd.xMun = "EXTERIOR";
                        }
                        else
                        {
                            drwDestEnd.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                            drwDestEnd.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                        }

                        drwDestEnd.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                        {
                            drwDestEnd.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                        }
                        else
                        {
                            drwDestEnd.CEP = string.Empty;
                        }

                        // Country code and name come from the destination city's country
                        // (Codigo_BACEN), unlike the emitter, whose country is fixed.
                        drwDestEnd.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                        drwDestEnd.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                        {
                            // A domestic phone is cut to its leftmost 14 characters without
                            // removing punctuation, so formatting characters count toward that
                            // limit.
                            if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                                drwDestEnd.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
                            else
                                drwDestEnd.fone = string.Empty;
                        }
                        else
                        {
                            drwDestEnd.fone = string.Empty;
                        }

                        drwDestEnd.destRow = drwDest;
                        objNFe.enderDest.AddenderDestRow(drwDestEnd);
                    }
                }

                // The delivery block is written only when the delivery party has a CNPJ or a CPF;
                // an address with neither is ignored. Both document fields are copied as stored,
                // so one of them may be empty.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) ||
                    !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
                {
                    pl_008h2.NewDataSet.entregaRow drwEntrega = objNFe.entrega.NewentregaRow();

                    drwEntrega.CPF = objNota_Fiscal.Entrega.CPF;
                    drwEntrega.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                    drwEntrega.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                    drwEntrega.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                    drwEntrega.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                    drwEntrega.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                    drwEntrega.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                    drwEntrega.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                    drwEntrega.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                    drwEntrega.infNFeRow = drwinfNFe;
                    objNFe.entrega.AddentregaRow(drwEntrega);
                }

                // Each authorised XML reader adds one autXML row. CNPJ takes priority over CPF. An
                // entry with neither still adds a row, with both columns left unassigned.
                foreach (clsNota_Fiscal_Propria_Acesso_XML ItemNota_Fiscal_Propria_Acesso_XML in objNota_Fiscal.Acesso_XML)
                {
                    pl_008h2.NewDataSet.autXMLRow drwAutXML = objNFe.autXML.NewautXMLRow();

                    if (ItemNota_Fiscal_Propria_Acesso_XML.CNPJ != string.Empty)
                    {
                        drwAutXML.CNPJ = ItemNota_Fiscal_Propria_Acesso_XML.CNPJ;
                        drwAutXML.CPF = string.Empty;
                    }
                    else if (ItemNota_Fiscal_Propria_Acesso_XML.CPF != string.Empty)
                    {
                        drwAutXML.CNPJ = string.Empty;
                        drwAutXML.CPF = ItemNota_Fiscal_Propria_Acesso_XML.CPF;
                    }

                    drwAutXML.infNFeRow = drwinfNFe;
                    objNFe.autXML.AddautXMLRow(drwAutXML);
                }

                // These sums live outside the item loop. The three apportionment sums feed the
                // last item's remainder, and the desoneration sums and import-tax sum feed the
                // ICMSTot row after the loop.
                double dblVTotal_Frete_Rateio = 0;
                double dblVTotal_Seguro_Rateio = 0;

                double dblTotal_Desoneracao_Icms = 0;
                double dblTotal_Desoneracao_Pis = 0;
                double dblTotal_Desoneracao_Cofins = 0;

                double dblTotal_Despesas_Acessorios_Rateio = 0;
                double dblTotal_Desconto_Rateio = 0;
                double dblTotal_Imposto_Importacao = 0;

                // The counter starts at 1 and is incremented only at the bottom of the loop body.
                // It serves both as nItem and as the position test that picks the "last item"
                // remainder branch for each apportioned charge.
                int intContadorItens = 1;

                // Every item produces one det row with prod, imposto, ICMS, PIS and COFINS rows.
                // IPI, II, DI, export, fuel and DIFAL rows are added only when their conditions
                // hold.
                foreach (clsNota_Fiscal_Propria_Item ItemNota_Fiscal_Propria_Item in objNota_Fiscal.Itens)
                {
                    // Desoneration amounts are added before any other per-item work, so the totals
                    // include every item, even one whose later steps add no tax rows.
                    dblTotal_Desoneracao_Icms += ItemNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao;
                    dblTotal_Desoneracao_Pis += ItemNota_Fiscal_Propria_Item.PIS_Valor_Desoneracao;
                    dblTotal_Desoneracao_Cofins += ItemNota_Fiscal_Propria_Item.COFINS_Valor_Desoneracao;

                    pl_008h2.NewDataSet.detRow drwDet = objNFe.det.NewdetRow();
                    // nItem is the 1-based loop position, not an ID stored on the item, so
                    // reordering Itens renumbers the items.
                    drwDet.nItem = intContadorItens.ToString();
                    drwDet.infNFeRow = drwinfNFe;
                    objNFe.det.AdddetRow(drwDet);

                    #region Produtos
                    pl_008h2.NewDataSet.prodRow drwProduto = objNFe.prod.NewprodRow();
                    string strDescricao = string.Empty;

                    string strMascara_Cliente = string.Empty;
                    string strPedido_Cliente = string.Empty;

                    // NFE_CODE_MASK is read per branch for every item, and a second time when the
                    // first condition fails because there is no client. With the flag set, the
                    // code comes from the client mapping, or from the supplier mapping if there is
                    // no client. It goes into additional item info as "SEU COD", not into cProd.
                    if (clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        strMascara_Cliente = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                    }
                    else if (clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                    {
                        strMascara_Cliente = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                    }

                    // With NFE_PEDIDO_CLIENTE set to "1", a non-empty item order number is kept
                    // for both xPed and the additional item text. Without the flag, both stay
                    // empty even if the item has an order number.
                    if (clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                        if(ItemNota_Fiscal_Propria_Item.Numero_Pedido_Cliente != string.Empty)
                            strPedido_Cliente = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item.Numero_Pedido_Cliente);

                    drwProduto.cProd = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item.Codigo);

                    // cEAN and cEANTrib receive the same GTIN, or empty when the product has none.
                    if (ItemNota_Fiscal_Propria_Item.Produto.Codigo_GTIN != string.Empty)
                        drwProduto.cEAN = ItemNota_Fiscal_Propria_Item.Produto.Codigo_GTIN;
                    else
                        drwProduto.cEAN = string.Empty;

                    // With NFE_DESC_MASK set to "1", the masked description is used when present,
                    // otherwise the plain one. With the flag off, the plain description is used
                    // and the item's mask is cleared on the object itself.
                    if (clsParametro.Pegar(this.myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        if (ItemNota_Fiscal_Propria_Item.Descricao_Mascarada != string.Empty) 
                            strDescricao = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item.Descricao_Mascarada);
                        else 
                            strDescricao = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item.Descricao);
                    }
                    else
                    {
                        strDescricao = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item.Descricao);
                        ItemNota_Fiscal_Propria_Item.Limpar_Mascara();
                    }

                    drwProduto.xProd = strDescricao;

                    if (!ItemNota_Fiscal_Propria_Item.Produto.Eh_Servico)
                    {
                        drwProduto.NCM = ItemNota_Fiscal_Propria_Item.Produto.NCM;
                    }
                    else
                    {
                        // Services get the fixed NCM "00" instead of the product's NCM.
                        drwProduto.NCM = "00";
                    }

                    drwProduto.NVE = string.Empty;
                    drwProduto.EXTIPI = string.Empty;

                    // Only the digits of the CFOP ID are kept, so "5.102" becomes "5102". The fuel
                    // list and the import-tax rules below compare against this digits-only form.
                    drwProduto.CFOP = Texto.Pegar_Numeros(ItemNota_Fiscal_Propria_Item.CFOPP.ID);
                    drwProduto.uCom = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item.Unidade_Medida.ID);
                    // Quantity keeps 4 decimal places, unit value 10, and product total 2. The
                    // tributable fields below use the same precision.
                    drwProduto.qCom = ItemNota_Fiscal_Propria_Item.Quantidade.Formatar_Numero_SQL(4);
                    drwProduto.vUnCom = ItemNota_Fiscal_Propria_Item.Valor_Unitario.Formatar_Numero_SQL(10);
                    drwProduto.vProd = ItemNota_Fiscal_Propria_Item.Total_Produto_Servico.Formatar_Numero_SQL(2);
                    drwProduto.CEST = Texto.Pegar_Numeros(ItemNota_Fiscal_Propria_Item.CEST);

                    if (ItemNota_Fiscal_Propria_Item.Produto.Codigo_GTIN != string.Empty)
                    {
                        drwProduto.cEANTrib = ItemNota_Fiscal_Propria_Item.Produto.Codigo_GTIN;
                    }
                    else
                    {
                        drwProduto.cEANTrib = string.Empty;
                    }

                    double dblValor_Desconto = 0;

                    string strCFOP = string.Empty;
                    string strOrigem = string.Empty;
                    string strOrigem_CST_CSOSN = string.Empty;
                    string strToken = string.Empty;

                    string strDadosAdicionaisItem = string.Empty;
                    bool blnExportacao = false;

                    // Without a unit mask, the tributable unit, quantity and unit value repeat the
                    // commercial ones. With a mask, the quantity is converted to the target unit,
                    // and the unit value is derived from the item total rather than from the
                    // commercial unit value.
                    if (ItemNota_Fiscal_Propria_Item.Mascara_Unidade == null)
                    {
                        drwProduto.uTrib = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item.Unidade_Medida.ID);
                        drwProduto.qTrib = ItemNota_Fiscal_Propria_Item.Quantidade.Formatar_Numero_SQL(4);
                        drwProduto.vUnTrib = ItemNota_Fiscal_Propria_Item.Valor_Unitario.Formatar_Numero_SQL(10);
                    }
                    else
                    {
                        double dblQuantidade_Unidade_Tributavel = ItemNota_Fiscal_Propria_Item.Mascara_Unidade.Pegar_Quantidade_Total_Destino(ItemNota_Fiscal_Propria_Item.Quantidade);
                        double dblValor_Unitario_Unidade_Tributavel = 0;

                        // The division is guarded: a converted quantity of 0 or less leaves
                        // vUnTrib at 0. For example, a total of 100.00 with 40 target units gives
                        // 2.5, rounded to 10 places with midpoint away from zero.
                        if (dblQuantidade_Unidade_Tributavel > 0)
                            dblValor_Unitario_Unidade_Tributavel = Math.Round((ItemNota_Fiscal_Propria_Item.Total_Produto_Servico / dblQuantidade_Unidade_Tributavel), 10, MidpointRounding.AwayFromZero);

                        drwProduto.uTrib = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item.Mascara_Unidade.Unidade_Medida_Destino.ID);
                        drwProduto.qTrib = dblQuantidade_Unidade_Tributavel.Formatar_Numero_SQL(4);
                        drwProduto.vUnTrib = dblValor_Unitario_Unidade_Tributavel.Formatar_Numero_SQL(10);
                    }

                    // indTot is "0" when the item must not enter the note total and "1" otherwise,
                    // so each item's flag is what drives its inclusion.
                    if (!ItemNota_Fiscal_Propria_Item.Item_Entra_Total_Nota)
                    {
                        drwProduto.indTot = "0";
                    }
                    else
                    {
                        drwProduto.indTot = "1";
                    }

                    // xPed is cut to the leftmost 15 characters before normalisation; the full
                    // order number still appears in the additional item text below.
                    if (!string.IsNullOrWhiteSpace(strPedido_Cliente))
                    {
                        drwProduto.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(strPedido_Cliente, 15));
                    }
                    else
                    {
                        drwProduto.xPed = string.Empty;
                    }

                    if (!string.IsNullOrWhiteSpace(ItemNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente))
                    {
                        // The format mask for the order-item position is a per-client parameter
                        // whose name is built from the client ID. With no client, or no such
                        // parameter, the position is copied as it stands.
                        string strNFE_nItemPed_MASK_CUST = string.Empty;

                        if(objNota_Fiscal.Destinatario.Cliente != null)
                        {
                            strNFE_nItemPed_MASK_CUST = string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);

                            strNFE_nItemPed_MASK_CUST = clsParametro.Pegar(this.myConexao, strNFE_nItemPed_MASK_CUST, string.Empty).Valor;
                        }

                        if (!string.IsNullOrWhiteSpace(strNFE_nItemPed_MASK_CUST))
                        {
                            try
                            {
                                // The position is parsed as an integer and formatted with the
                                // mask. For example, mask "000" and position "7" give "007". If
                                // the text is not an integer, or the mask is rejected, the raw
                                // position is used instead.
                                drwProduto.nItemPed = Convert.ToInt32(ItemNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente).ToString(strNFE_nItemPed_MASK_CUST);
                            }
                            catch
                            {
                                drwProduto.nItemPed = ItemNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString();
                            }
                        }
                        else
                        {
                            drwProduto.nItemPed = ItemNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        drwProduto.nItemPed = string.Empty;
                    }

                    // A position whose digits add up to zero ("0" or "000") is cleared. Text with
                    // no digits makes Convert.ToInt32 throw, which is swallowed, so nItemPed keeps
                    // its text. Empty nItemPed also throws here and simply stays empty.
                    try
                    {
                        if (Convert.ToInt32(Texto.Pegar_Numeros(drwProduto.nItemPed)) == 0)
                            drwProduto.nItemPed = string.Empty;
                    }
                    catch { }

                    // The FCI GUID is compared in its default string form against the empty GUID;
                    // a real FCI is written in uppercase. The same comparison appears again for
                    // the additional item text.
                    if (ItemNota_Fiscal_Propria_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        drwProduto.nFCI = ItemNota_Fiscal_Propria_Item.Numero_FCI.ToString().ToUpper();
                    }
                    else
                    {
                        drwProduto.nFCI = string.Empty;
                    }

                    drwProduto.nRECOPI = string.Empty;

                    // The four charge columns start at zero and are overwritten below only when
                    // the invoice has a positive total for that charge.
                    drwProduto.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                    drwProduto.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                    drwProduto.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                    drwProduto.vOutro = Numeros.Formatar_Numero_SQL(0, 2);

                    // 1 ou ultimo item, ira ter que fazer o acerto para manter a diferença entre os rateios
                    if (objNota_Fiscal.Total_Frete > 0)
                    {
                        // With a single item the whole charge goes to it. With several items, each
                        // item before the last gets its proportional, rounded share, and the last
                        // item receives what remains, so the shares always add up to the invoice
                        // total.
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            drwProduto.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                        }
                        else if (intContadorItens < objNota_Fiscal.Itens.Count)
                        {
                            // The share is the item total divided by Total_Quantidade_x_Unitario,
                            // multiplied by the charge and rounded to 2 places. For example,
                            // freight 10.00 over items of 30, 30 and 40 out of 100 gives 3.00,
                            // 3.00 and then 4.00 for the last item.
                            dblValor_Rateio = Math.Round(((ItemNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Frete), 2);

                            dblVTotal_Frete_Rateio += dblValor_Rateio;

                            drwProduto.vFrete = Numeros.Formatar_Numero_SQL(dblValor_Rateio, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && intContadorItens == objNota_Fiscal.Itens.Count)
                        {
                            // The remainder absorbs rounding. For freight 10.00 over three equal
                            // items, the first two get 3.33 each and the last gets 10.00 − 6.66 =
                            // 3.34.
                            dblValor_Rateio = objNota_Fiscal.Total_Frete - dblVTotal_Frete_Rateio;

                            drwProduto.vFrete = Numeros.Formatar_Numero_SQL(dblValor_Rateio, 2);
                        }
                    }
                    else
                    {
                        drwProduto.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // Insurance follows the same single-item, proportional and remainder rules as
                    // freight, with its own running sum.
                    if (objNota_Fiscal.Total_Seguro > 0)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            drwProduto.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                        }
                        else if (intContadorItens < objNota_Fiscal.Itens.Count)
                        {
                            dblValor_Rateio = Math.Round(((ItemNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Seguro), 2);

                            dblVTotal_Seguro_Rateio += dblValor_Rateio;

                            drwProduto.vSeg = Numeros.Formatar_Numero_SQL(dblValor_Rateio, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && intContadorItens == objNota_Fiscal.Itens.Count)
                        {
                            dblValor_Rateio = objNota_Fiscal.Total_Seguro - dblVTotal_Seguro_Rateio;

                            drwProduto.vSeg = Numeros.Formatar_Numero_SQL(dblValor_Rateio, 2);
                        }
                    }
                    else
                    {
                        drwProduto.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // The discount share is held in dblValor_Discount-style local
                    // dblValor_Desconto instead of being written at once, because the item's
                    // desoneration amounts are added to it before vDesc is set.
                    if (objNota_Fiscal.Total_Desconto > 0)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            dblValor_Desconto = objNota_Fiscal.Total_Desconto;
                        }
                        else if (intContadorItens < objNota_Fiscal.Itens.Count)
                        {
                            dblValor_Desconto = Math.Round(((ItemNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Desconto), 2);
                            dblTotal_Desconto_Rateio += dblValor_Desconto;
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && intContadorItens == objNota_Fiscal.Itens.Count)
                        {
                            dblValor_Desconto = objNota_Fiscal.Total_Desconto - dblTotal_Desconto_Rateio;
                        }
                    }

                    // Desoneration amounts are added even when the invoice has no discount. For
                    // example, a 5.00 discount share plus 1.20 of ICMS desoneration writes vDesc
                    // 6.20. This matches the vDesc total, which also adds the three desoneration
                    // sums.
                    dblValor_Desconto += ItemNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao + ItemNota_Fiscal_Propria_Item.PIS_Valor_Desoneracao + ItemNota_Fiscal_Propria_Item.COFINS_Valor_Desoneracao;

                    if (dblValor_Desconto > 0)
                    {
                        drwProduto.vDesc = Numeros.Formatar_Numero_SQL(dblValor_Desconto, 2);
                    }
                    else
                    {
                        drwProduto.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // Other accessory expenses use the same apportionment as freight and
                    // insurance; their last-item remainder is taken from
                    // dblTotal_Despesas_Acessorios_Rateio.
                    if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            drwProduto.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                        }
                        else if (intContadorItens < objNota_Fiscal.Itens.Count)
                        {
                            dblValor_Rateio = Math.Round(((ItemNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Despesas_Acessorias), 2);

                            dblTotal_Despesas_Acessorios_Rateio += dblValor_Rateio;

                            drwProduto.vOutro = Numeros.Formatar_Numero_SQL(dblValor_Rateio, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && intContadorItens == objNota_Fiscal.Itens.Count)
                        {
                            dblValor_Rateio = objNota_Fiscal.Total_Despesas_Acessorias - dblTotal_Despesas_Acessorios_Rateio;

                            drwProduto.vOutro = Numeros.Formatar_Numero_SQL(dblValor_Rateio, 2);
                        }
                    }
                    else
                    {
                        drwProduto.vOutro = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    drwProduto.detRow = drwDet;
                    // prod is added before the DI, export and fuel rows because each of those
                    // links to drwProduto.
                    objNFe.prod.AddprodRow(drwProduto);
                    #endregion

                    #region Declaração de Importação
                    // Each import declaration adds a DI row linked to the product, and each of its
                    // additions adds an adi row linked to that DI. Dates use the yyyy-MM-dd form,
                    // and enums are written as integers.
                    foreach(clsNota_Fiscal_Propria_Item_DI ItemNota_Fiscal_Propria_Item_DI in ItemNota_Fiscal_Propria_Item.Declaracoes_Importacao)
                    {
                        pl_008h2.NewDataSet.DIRow drwDI = objNFe.DI.NewDIRow();
                        drwDI.nDI = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item_DI.Numero);
                        drwDI.dDI = ItemNota_Fiscal_Propria_Item_DI.Data_Registro.ToString("yyyy-MM-dd");
                        drwDI.xLocDesemb = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item_DI.Local_Desembaraco);
                        drwDI.UFDesemb = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item_DI.UF_Desembaraco);
                        drwDI.dDesemb = ItemNota_Fiscal_Propria_Item_DI.Data_Desembaraco.ToString("yyyy-MM-dd");
                        drwDI.tpViaTransp = ((int)ItemNota_Fiscal_Propria_Item_DI.Via_Transporte).ToString();
                        drwDI.vAFRMM = ItemNota_Fiscal_Propria_Item_DI.Valor_AFRMM.Formatar_Numero_SQL(2);
                        drwDI.tpIntermedio = ((int)ItemNota_Fiscal_Propria_Item_DI.Tipo_Intermediacao).ToString();
                        drwDI.CNPJ = ItemNota_Fiscal_Propria_Item_DI.Adquirente_CNPJ;

                        // UFTerceiro takes the acquirer state sigla when one is set, otherwise
                        // empty.
                        if(ItemNota_Fiscal_Propria_Item_DI.Adquirente_UF != null)
                            drwDI.UFTerceiro = ItemNota_Fiscal_Propria_Item_DI.Adquirente_UF.Sigla;
                        else
                            drwDI.UFTerceiro = string.Empty;

                        drwDI.cExportador = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item_DI.Codigo_Exportador);
                        drwDI.prodRow = drwProduto;
                        objNFe.DI.AddDIRow(drwDI);

                        foreach (clsNota_Fiscal_Propria_Item_DI_Adicao ItemNota_Fiscal_Propria_Item_DI_Adicao in ItemNota_Fiscal_Propria_Item_DI.Adicoes)
                        {
                            pl_008h2.NewDataSet.adiRow drwAdi = objNFe.adi.NewadiRow();
                            // Addition number and sequence are formatted with 0 decimal places;
                            // the addition discount keeps 2.
                            drwAdi.nAdicao = Numeros.Formatar_Numero_SQL(ItemNota_Fiscal_Propria_Item_DI_Adicao.Numero,0);
                            drwAdi.nSeqAdic = Numeros.Formatar_Numero_SQL(ItemNota_Fiscal_Propria_Item_DI_Adicao.Sequencial, 0);
                            drwAdi.cFabricante = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item_DI_Adicao.Codigo_Fabricante);
                            drwAdi.vDescDI = Numeros.Formatar_Numero_SQL(ItemNota_Fiscal_Propria_Item_DI_Adicao.Valor_Desconto, 2);
                            drwAdi.nDraw = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item_DI_Adicao.Numero_Drawback);
                            drwAdi.DIRow = drwDI;
                            objNFe.adi.AddadiRow(drwAdi);
                        }
                    }
                    #endregion

                    #region Informações de Exportação
                    // Each export entry adds one detExport row with its drawback number. An
                    // exportInd row is nested under it only when a registration number exists,
                    // carrying the referenced key and the exported quantity at 2 decimals.
                    foreach (clsNota_Fiscal_Propria_Item_Exportacao ItemNota_Fiscal_Propria_Item_Exportacao in ItemNota_Fiscal_Propria_Item.Informacoes_Exportacao)
                    {
                        pl_008h2.NewDataSet.detExportRow drwDetExport = objNFe.detExport.NewdetExportRow();
                        drwDetExport.nDraw = Pegar_Texto_Acertado(ItemNota_Fiscal_Propria_Item_Exportacao.Numero_Drawback);
                        drwDetExport.prodRow = drwProduto;
                        objNFe.detExport.AdddetExportRow(drwDetExport);

                        if (!string.IsNullOrWhiteSpace(ItemNota_Fiscal_Propria_Item_Exportacao.Numero_Registro_Exportacao))
                        {
                            pl_008h2.NewDataSet.exportIndRow drwExportInd = objNFe.exportInd.NewexportIndRow();
                            drwExportInd.nRE = ItemNota_Fiscal_Propria_Item_Exportacao.Numero_Registro_Exportacao;
                            drwExportInd.chNFe = ItemNota_Fiscal_Propria_Item_Exportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                            drwExportInd.qExport = Numeros.Formatar_Numero_SQL(ItemNota_Fiscal_Propria_Item_Exportacao.Quantidade_Exportado, 2);
                            drwExportInd.detExportRow = drwDetExport;
                            objNFe.exportInd.AddexportIndRow(drwExportInd);
                        }
                    }
                    #endregion

                    #region Combustíveis
                    // The CFOP is recomputed from the item for the fuel test, so this section does
                    // not depend on the value in drwProduto.
                    strCFOP = Texto.Pegar_Numeros(ItemNota_Fiscal_Propria_Item.CFOPP.ID);

                    // Only CFOPs in this fixed list add a comb row; any other CFOP skips the
                    // section entirely.
                    if (strCFOP == "1651" ||
                        strCFOP == "1652" ||
                        strCFOP == "1653" ||
                        strCFOP == "1658" ||
                        strCFOP == "1659" ||
                        strCFOP == "1660" ||
                        strCFOP == "1661" ||
                        strCFOP == "1662" ||
                        strCFOP == "1663" ||
                        strCFOP == "1664" ||
                        strCFOP == "2651" ||
                        strCFOP == "2652" ||
                        strCFOP == "2653" ||
                        strCFOP == "2658" ||
                        strCFOP == "2659" ||
                        strCFOP == "2660" ||
                        strCFOP == "2661" ||
                        strCFOP == "2662" ||
                        strCFOP == "2663" ||
                        strCFOP == "2664" ||
                        strCFOP == "3651" ||
                        strCFOP == "3652" ||
                        strCFOP == "3653" ||
                        strCFOP == "5651" ||
                        strCFOP == "5652" ||
                        strCFOP == "5653" ||
                        strCFOP == "5654" ||
                        strCFOP == "5655" ||
                        strCFOP == "5656" ||
                        strCFOP == "5657" ||
                        strCFOP == "5658" ||
                        strCFOP == "5659" ||
                        strCFOP == "5660" ||
                        strCFOP == "5661" ||
                        strCFOP == "5662" ||
                        strCFOP == "5663" ||
                        strCFOP == "5664" ||
                        strCFOP == "5665" ||
                        strCFOP == "5666" ||
                        strCFOP == "5667" ||
                        strCFOP == "6651" ||
                        strCFOP == "6652" ||
                        strCFOP == "6653" ||
                        strCFOP == "6654" ||
                        strCFOP == "6655" ||
                        strCFOP == "6656" ||
                        strCFOP == "6657" ||
                        strCFOP == "6658" ||
                        strCFOP == "6659" ||
                        strCFOP == "6660" ||
                        strCFOP == "6661" ||
                        strCFOP == "6662" ||
                        strCFOP == "6663" ||
                        strCFOP == "6664" ||
                        strCFOP == "6665" ||
                        strCFOP == "6666" ||
                        strCFOP == "6667" ||
                        strCFOP == "7651" ||
                        strCFOP == "7654" ||
                        strCFOP == "7667")
                    {
                        pl_008h2.NewDataSet.combRow drwComb = objNFe.comb.NewcombRow();

                        // Without an ANP code, cProdANP is empty and pMixGN is zero. With one,
                        // pMixGN carries the product's natural-gas percentage at 4 decimals, but
                        // only for the single code marked as gasoline; every other code gets zero.
                        if (ItemNota_Fiscal_Propria_Item.Produto.Codigo_ANP != null)
                        {
                            drwComb.cProdANP = ItemNota_Fiscal_Propria_Item.Produto.Codigo_ANP.ID;

                            if (ItemNota_Fiscal_Propria_Item.Produto.Codigo_ANP.ID == "210203001") // Gasolina
                            {
                                drwComb.pMixGN = Numeros.Formatar_Numero_SQL(ItemNota_Fiscal_Propria_Item.Produto.Percentual_Gas_Natural, 4);
                            }
                            else
                            {
                                drwComb.pMixGN = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                        }
                        else
                        {
                            drwComb.cProdANP = string.Empty;
                            drwComb.pMixGN = Numeros.Formatar_Numero_SQL(0, 2);
                        }

                        // UFCons is the destination state sigla, so a foreign destination writes
                        // "EX" here.
                        drwComb.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                        drwComb.prodRow = drwProduto;
                        objNFe.comb.AddcombRow(drwComb);
                    }
                    #endregion


                    #region Impostos
                    // imposto is added before the ICMS, IPI, II, PIS, COFINS and DIFAL rows
                    // because each of them links to drwImposto.
                    pl_008h2.NewDataSet.impostoRow drwImposto = objNFe.imposto.NewimpostoRow();
                    drwImposto.detRow = drwDet;

                    // vTotTrib carries the item's transparency tax total when positive; zero or
                    // negative values are written as zero.
                    if (ItemNota_Fiscal_Propria_Item.Lei_Transparencia_Valor_Total > 0)
                    {
                        drwImposto.vTotTrib = ItemNota_Fiscal_Propria_Item.Lei_Transparencia_Valor_Total.Formatar_Numero_SQL(2);
                    }
                    else
                    {
                        drwImposto.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    objNFe.imposto.AddimpostoRow(drwImposto);

                    strOrigem = string.Empty;
                    strOrigem_CST_CSOSN = string.Empty;
                    strToken = string.Empty;

                    pl_008h2.NewDataSet.ICMSRow drwICMS = objNFe.ICMS.NewICMSRow();
                    drwICMS.impostoRow = drwImposto;
                    // The ICMS parent row is added for every item before the code is chosen. If
                    // the CST or CSOSN matches no case below, the item ends up with an ICMS row
                    // and no child.
                    objNFe.ICMS.AddICMSRow(drwICMS);

                    // The origin defaults to "0" when the origin record is missing or its ID is
                    // blank; the inner empty check cannot change that result, because blank IDs
                    // are already excluded.
                    if (ItemNota_Fiscal_Propria_Item.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(ItemNota_Fiscal_Propria_Item.CST_ICMS_Origem.ID))
                    {
                        strOrigem = ItemNota_Fiscal_Propria_Item.CST_ICMS_Origem.ID;

                        if (strOrigem == string.Empty)
                        {
                            strOrigem = "0";
                        }
                    }
                    else
                    {
                        strOrigem = "0";
                    }

                    // CST_ICMS is read without a null check, so every item must carry a CST record
                    // even under the Simples regime, where the CST value itself is not used.
                    strOrigem_CST_CSOSN = ItemNota_Fiscal_Propria_Item.CST_ICMS.ID;

                    if (ItemNota_Fiscal_Propria_Item.CSOSN != null && !string.IsNullOrWhiteSpace(ItemNota_Fiscal_Propria_Item.CSOSN.ID))
                    {
                        strToken = ItemNota_Fiscal_Propria_Item.CSOSN.ID;
                    }

                    // Under Simples Nacional an item with no CSOSN is treated as "101", which
                    // includes a credit calculation. Outside that regime, strToken is ignored.
                    if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    {
                        if (string.IsNullOrWhiteSpace(strToken))
                        {
                            strToken = "101";
                        }
                    }

                    // The regime chooses the switch: non-Simples branches use the CST, Simples
                    // branches use the CSOSN.
                    if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    {
                        switch (strOrigem_CST_CSOSN)
                        {
                            case "00":
                                pl_008h2.NewDataSet.ICMS00Row drwICMS00 = objNFe.ICMS00.NewICMS00Row();
                                drwICMS00.orig = strOrigem;
                                drwICMS00.CST = "00";
                                drwICMS00.modBC = "0"; // Modalidade de determinacao da BC do ICMS: 0 - Valor da Operacao
                                drwICMS00.vBC = ItemNota_Fiscal_Propria_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMS00.pICMS = ItemNota_Fiscal_Propria_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                drwICMS00.vICMS = ItemNota_Fiscal_Propria_Item.ICMS_Valor.Formatar_Numero_SQL(2); // Valor do ICMS
                                drwICMS00.ICMSRow = drwICMS;
                                objNFe.ICMS00.AddICMS00Row(drwICMS00);
                                break;
                            case "10":
                                pl_008h2.NewDataSet.ICMS10Row drwICMS10 = objNFe.ICMS10.NewICMS10Row();
                                drwICMS10.orig = strOrigem;
                                drwICMS10.CST = "10";
                                drwICMS10.modBC = "0"; // Modalidade de determinacao da BC do ICMS: 0 - Valor da Operacao
                                drwICMS10.vBC = ItemNota_Fiscal_Propria_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMS10.pICMS = ItemNota_Fiscal_Propria_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                drwICMS10.vICMS = ItemNota_Fiscal_Propria_Item.ICMS_Valor.Formatar_Numero_SQL(2); // Valor do ICMS
                                // Every ST case here writes modBCST "4" with the item's IVA as
                                // margin and a zero base reduction.
                                drwICMS10.modBCST = "4";
                                drwICMS10.pMVAST = ItemNota_Fiscal_Propria_Item.IVA.Formatar_Numero_SQL(2); // Percentual da margem de valor Adicionado do ICMS ST
                                drwICMS10.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2); // Percentual da reducao de BC do ICMS ST
                                drwICMS10.vBCST = ItemNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                // The ST rate is the destination state's internal ICMS rate, not a
                                // rate stored on the item. vBCST and vICMSST still come from the
                                // item, so they are not recomputed to match this rate.
                                drwICMS10.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                drwICMS10.vICMSST = ItemNota_Fiscal_Propria_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2); // Valor do ICMS ST
                                drwICMS10.ICMSRow = drwICMS;
                                objNFe.ICMS10.AddICMS10Row(drwICMS10);
                                break;
                            case "20":
                                pl_008h2.NewDataSet.ICMS20Row drwICMS20 = objNFe.ICMS20.NewICMS20Row();
                                drwICMS20.orig = strOrigem;
                                drwICMS20.CST = "20";
                                drwICMS20.modBC = "0"; // Modalidade de determinacao da BC do ICMS: 0 - Valor da Operacao
                                drwICMS20.pRedBC = ItemNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2); // Percentual da reducao de BC
                                drwICMS20.vBC = ItemNota_Fiscal_Propria_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMS20.pICMS = ItemNota_Fiscal_Propria_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                drwICMS20.vICMS = ItemNota_Fiscal_Propria_Item.ICMS_Valor.Formatar_Numero_SQL(2); // Valor do ICMS
                                // In the CST 20, 30, 40/41/50, 70 and 90 cases, desoneration is
                                // written as zero with reason "9", even though per-item
                                // desoneration values exist and are added to vDesc above.
                                drwICMS20.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2); // Valor do ICMSDESON
                                drwICMS20.motDesICMS = "9"; // Outros 
                                drwICMS20.ICMSRow = drwICMS;
                                objNFe.ICMS20.AddICMS20Row(drwICMS20);
                                break;
                            case "30":
                                pl_008h2.NewDataSet.ICMS30Row drwICMS30 = objNFe.ICMS30.NewICMS30Row();
                                drwICMS30.orig = strOrigem;
                                drwICMS30.CST = "30";
                                drwICMS30.modBCST = "4";
                                drwICMS30.pMVAST = ItemNota_Fiscal_Propria_Item.IVA.Formatar_Numero_SQL(2); // Percentual da margem de valor Adicionado do ICMS ST
                                drwICMS30.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                drwICMS30.vBCST = ItemNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMS30.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                drwICMS30.vICMSST = ItemNota_Fiscal_Propria_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                drwICMS30.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                                drwICMS30.motDesICMS = "9"; // Outros 
                                drwICMS30.ICMSRow = drwICMS;
                                objNFe.ICMS30.AddICMS30Row(drwICMS30);
                                break;
                            // CST 40, 41 and 50 share the ICMS40 group, and the actual CST value
                            // is written instead of a constant.
                            case "40":
                            case "41":
                            case "50":
                                pl_008h2.NewDataSet.ICMS40Row drwICMS40 = objNFe.ICMS40.NewICMS40Row();
                                drwICMS40.orig = strOrigem;
                                drwICMS40.CST = strOrigem_CST_CSOSN;
                                drwICMS40.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                                drwICMS40.motDesICMS = "9"; // Outros 
                                drwICMS40.ICMSRow = drwICMS;
                                objNFe.ICMS40.AddICMS40Row(drwICMS40);
                                break;
                            case "51":
                                pl_008h2.NewDataSet.ICMS51Row drwICMS51 = objNFe.ICMS51.NewICMS51Row();
                                drwICMS51.orig = strOrigem;
                                drwICMS51.CST = "51";
                                drwICMS51.modBC = "0";
                                drwICMS51.pRedBC = ItemNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                drwICMS51.vBC = ItemNota_Fiscal_Propria_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMS51.pICMS = ItemNota_Fiscal_Propria_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                // Deferral (CST 51) is written with zero operation ICMS, zero
                                // deferral percentage and zero deferred amount; only base, rate,
                                // reduction and ICMS value come from the item.
                                drwICMS51.vICMSOp = Numeros.Formatar_Numero_SQL(0,2);
                                drwICMS51.pDif = Numeros.Formatar_Numero_SQL(0,2);
                                drwICMS51.vICMSDif = Numeros.Formatar_Numero_SQL(0,2);
                                drwICMS51.vICMS = ItemNota_Fiscal_Propria_Item.ICMS_Valor.Formatar_Numero_SQL(2);
                                drwICMS51.ICMSRow = drwICMS;
                                objNFe.ICMS51.AddICMS51Row(drwICMS51);
                                break;
                            case "60":
                                pl_008h2.NewDataSet.ICMS60Row drwICMS60 = objNFe.ICMS60.NewICMS60Row();
                                drwICMS60.orig = strOrigem;
                                drwICMS60.CST = "60";
                                // CST 60 writes the retained ST base and value as the literal "0",
                                // not a formatted zero with decimals like the other zero fields.
                                drwICMS60.vBCSTRet = "0";
                                drwICMS60.vICMSSTRet = "0";
                                drwICMS60.ICMSRow = drwICMS;
                                objNFe.ICMS60.AddICMS60Row(drwICMS60);
                                break;
                            case "70":
                                pl_008h2.NewDataSet.ICMS70Row drwICMS70 = objNFe.ICMS70.NewICMS70Row();
                                drwICMS70.orig = strOrigem;
                                drwICMS70.CST = "70";
                                drwICMS70.modBC = "0";
                                drwICMS70.pRedBC = ItemNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                drwICMS70.vBC = ItemNota_Fiscal_Propria_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMS70.pICMS = ItemNota_Fiscal_Propria_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                drwICMS70.vICMS = ItemNota_Fiscal_Propria_Item.ICMS_Valor.Formatar_Numero_SQL(2);
                                drwICMS70.modBCST = "4";
                                drwICMS70.pMVAST = ItemNota_Fiscal_Propria_Item.IVA.Formatar_Numero_SQL(2); // Percentual da margem de valor Adicionado do ICMS ST
                                drwICMS70.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                drwICMS70.vBCST = ItemNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMS70.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                drwICMS70.vICMSST = ItemNota_Fiscal_Propria_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                drwICMS70.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                                drwICMS70.motDesICMS = "9";
                                drwICMS70.ICMSRow = drwICMS;
                                objNFe.ICMS70.AddICMS70Row(drwICMS70);
                                break;
                            case "90":
                                pl_008h2.NewDataSet.ICMS90Row drwICMS90 = objNFe.ICMS90.NewICMS90Row();
                                drwICMS90.orig = strOrigem;
                                drwICMS90.CST = "90";
                                drwICMS90.modBC = "0";
                                drwICMS90.vBC = ItemNota_Fiscal_Propria_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMS90.pRedBC = ItemNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                drwICMS90.pICMS = ItemNota_Fiscal_Propria_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                drwICMS90.vICMS = ItemNota_Fiscal_Propria_Item.ICMS_Valor.Formatar_Numero_SQL(2);
                                drwICMS90.modBCST = "4";
                                drwICMS90.pMVAST = ItemNota_Fiscal_Propria_Item.IVA.Formatar_Numero_SQL(2); // Percentual da margem de valor Adicionado do ICMS ST
                                drwICMS90.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                drwICMS90.vBCST = ItemNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMS90.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                drwICMS90.vICMSST = ItemNota_Fiscal_Propria_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                drwICMS90.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                                drwICMS90.motDesICMS = "9";
                                drwICMS90.ICMSRow = drwICMS;
                                objNFe.ICMS90.AddICMS90Row(drwICMS90);
                                break;
                        }
                    }
                    else
                    {
                        // A CSOSN that matches no case leaves the ICMS row without a child, just
                        // as an unknown CST does.
                        switch (strToken)
                        {
                            case "101":
                                pl_008h2.NewDataSet.ICMSSN101Row drwICMSSN101 = objNFe.ICMSSN101.NewICMSSN101Row();
                                drwICMSSN101.orig = strOrigem;
                                drwICMSSN101.CSOSN = "101";
                                drwICMSSN101.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                                // The credit is the branch's Simples rate as a percentage of the
                                // item total. For example, a 2.5 rate on a 200.00 item gives
                                // pCredSN 2.50 and vCredICMSSN 5.00. CSOSN 201 uses the same
                                // formula.
                                drwICMSSN101.vCredICMSSN = ((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * ItemNota_Fiscal_Propria_Item.Total_Produto_Servico).Formatar_Numero_SQL(2);
                                drwICMSSN101.ICMSRow = drwICMS;
                                objNFe.ICMSSN101.AddICMSSN101Row(drwICMSSN101);
                                break;
                            case "102":
                            case "103":
                            case "300":
                            case "400":
                                pl_008h2.NewDataSet.ICMSSN102Row drwICMSSN102 = objNFe.ICMSSN102.NewICMSSN102Row();
                                drwICMSSN102.orig = strOrigem;
                                // CSOSN 102, 103, 300 and 400 share the ICMSSN102 group and write
                                // the actual CSOSN.
                                drwICMSSN102.CSOSN = strToken;
                                drwICMSSN102.ICMSRow = drwICMS;
                                objNFe.ICMSSN102.AddICMSSN102Row(drwICMSSN102);
                                break;
                            case "201":
                                pl_008h2.NewDataSet.ICMSSN201Row drwICMSSN201 = objNFe.ICMSSN201.NewICMSSN201Row();
                                drwICMSSN201.orig = strOrigem;
                                drwICMSSN201.CSOSN = "201";
                                drwICMSSN201.modBCST = "4";

                                // A margin of zero or less is written as zero; a positive IVA is
                                // written at 2 decimals. CSOSN 202/203 and 900 apply the same
                                // rule.
                                if (ItemNota_Fiscal_Propria_Item.IVA > 0d)
                                {
                                    drwICMSSN201.pMVAST = ItemNota_Fiscal_Propria_Item.IVA.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    drwICMSSN201.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                drwICMSSN201.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                drwICMSSN201.vBCST = ItemNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMSSN201.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                drwICMSSN201.vICMSST = ItemNota_Fiscal_Propria_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                drwICMSSN201.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                                drwICMSSN201.vCredICMSSN = ((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * ItemNota_Fiscal_Propria_Item.Total_Produto_Servico).Formatar_Numero_SQL(2);
                                drwICMSSN201.ICMSRow = drwICMS;
                                objNFe.ICMSSN201.AddICMSSN201Row(drwICMSSN201);
                                break;
                            case "202":
                            case "203":
                                pl_008h2.NewDataSet.ICMSSN202Row drwICMSSN202 = objNFe.ICMSSN202.NewICMSSN202Row();
                                drwICMSSN202.orig = strOrigem;
                                drwICMSSN202.CSOSN = strToken;
                                drwICMSSN202.modBCST = "4";

                                if (ItemNota_Fiscal_Propria_Item.IVA > 0d)
                                {
                                    drwICMSSN202.pMVAST = ItemNota_Fiscal_Propria_Item.IVA.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    drwICMSSN202.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                drwICMSSN202.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                drwICMSSN202.vBCST = ItemNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMSSN202.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                drwICMSSN202.vICMSST = ItemNota_Fiscal_Propria_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                drwICMSSN202.ICMSRow = drwICMS;
                                objNFe.ICMSSN202.AddICMSSN202Row(drwICMSSN202);
                                break;
                            case "500":
                                pl_008h2.NewDataSet.ICMSSN500Row drwICMSSN500 = objNFe.ICMSSN500.NewICMSSN500Row();
                                drwICMSSN500.orig = strOrigem;
                                drwICMSSN500.CSOSN = "500";
                                // CSOSN 500 writes the retained base and value as the literal "0",
                                // like CST 60.
                                drwICMSSN500.vBCSTRet = "0";
                                drwICMSSN500.vICMSSTRet = "0";
                                drwICMSSN500.ICMSRow = drwICMS;
                                objNFe.ICMSSN500.AddICMSSN500Row(drwICMSSN500);
                                break;
                            case "900":
                                pl_008h2.NewDataSet.ICMSSN900Row drwICMSSN900 = objNFe.ICMSSN900.NewICMSSN900Row();

                                drwICMSSN900.orig = strOrigem;
                                drwICMSSN900.CSOSN = "900";
                                drwICMSSN900.modBC = "0"; // Modalidade de determinacao da BC do ICMS: 0 - Valor da Operacao
                                drwICMSSN900.vBC = ItemNota_Fiscal_Propria_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);

                                // CSOSN 900 writes the base reduction only when it is positive,
                                // otherwise zero.
                                if (ItemNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota > 0)
                                {
                                    drwICMSSN900.pRedBC = ItemNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    drwICMSSN900.pRedBC = Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                drwICMSSN900.pICMS = ItemNota_Fiscal_Propria_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                drwICMSSN900.vICMS = ItemNota_Fiscal_Propria_Item.ICMS_Valor.Formatar_Numero_SQL(2);
                                drwICMSSN900.modBCST = "4";

                                if (ItemNota_Fiscal_Propria_Item.IVA > 0d)
                                {
                                    drwICMSSN900.pMVAST = ItemNota_Fiscal_Propria_Item.IVA.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    drwICMSSN900.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                drwICMSSN900.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                drwICMSSN900.vBCST = ItemNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                drwICMSSN900.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                drwICMSSN900.vICMSST = ItemNota_Fiscal_Propria_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);

                                // The CSOSN 900 credit is written only when both the item total
                                // and the branch's Simples rate are positive; otherwise both
                                // credit fields are the literal "0".
                                if (ItemNota_Fiscal_Propria_Item.Total_Produto_Servico > 0 && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0)
                                {
                                    drwICMSSN900.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                                    drwICMSSN900.vCredICMSSN = ((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * ItemNota_Fiscal_Propria_Item.Total_Produto_Servico).Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    drwICMSSN900.pCredSN = "0";
                                    drwICMSSN900.vCredICMSSN = "0";
                                }

                                drwICMSSN900.ICMSRow = drwICMS;
                                objNFe.ICMSSN900.AddICMSSN900Row(drwICMSSN900);
                                break;
                        }
                    }
                    #endregion

                    #region IPI
                    // IPI is never written for model 65. For other models, the group is added when
                    // a CST_IPI ID exists or the IPI rate is positive, so an item with no CST and
                    // a zero rate has no IPI row.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                    {
                        if ((ItemNota_Fiscal_Propria_Item.CST_IPI != null && !string.IsNullOrWhiteSpace(ItemNota_Fiscal_Propria_Item.CST_IPI.ID)) ||
                            ItemNota_Fiscal_Propria_Item.IPI_Aliquota > 0)
                        {
                            pl_008h2.NewDataSet.IPIRow drwIPI = objNFe.IPI.NewIPIRow();
                            drwIPI.clEnq = string.Empty;
                            drwIPI.CNPJProd = string.Empty;
                            drwIPI.cSelo = string.Empty;
                            drwIPI.qSelo = Numeros.Formatar_Numero_SQL(0, 2);

                            // The framing code defaults to "999" when the item has none. The other
                            // IPI header fields are empty and the stamp count is zero.
                            if (string.IsNullOrWhiteSpace(ItemNota_Fiscal_Propria_Item.CENQ_IPI))
                                drwIPI.cEnq = "999";
                            else
                                drwIPI.cEnq = ItemNota_Fiscal_Propria_Item.CENQ_IPI;

                            drwIPI.impostoRow = drwImposto;
                            objNFe.IPI.AddIPIRow(drwIPI);

                            string strCST_IPI = string.Empty;

                            // An item that reached this block through a positive rate alone, with
                            // CST_IPI null, is treated as CST "50".
                            if (ItemNota_Fiscal_Propria_Item.CST_IPI == null)
                                strCST_IPI = "50";
                            else
                                strCST_IPI = ItemNota_Fiscal_Propria_Item.CST_IPI.ID;

                            // CST 00, 49, 50 and 99 go to IPITrib with base, rate and value. Every
                            // other CST goes to IPINT, which carries only the CST.
                            if (strCST_IPI == "00" || strCST_IPI == "49" || strCST_IPI == "50" || strCST_IPI == "99")
                            {
                                pl_008h2.NewDataSet.IPITribRow drwIPITrib = objNFe.IPITrib.NewIPITribRow();
                                drwIPITrib.CST = strCST_IPI;

                                // The stored IPI base wins when positive. Otherwise a positive
                                // rate uses the item total as the base, and a zero rate writes a
                                // zero base. For example, base 0 with rate 10 and total 150.00
                                // writes vBC 150.00.
                                if (ItemNota_Fiscal_Propria_Item.IPI_BC_Valor > 0)
                                {
                                    drwIPITrib.vBC = ItemNota_Fiscal_Propria_Item.IPI_BC_Valor.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    if (ItemNota_Fiscal_Propria_Item.IPI_Aliquota > 0)
                                    {
                                        drwIPITrib.vBC = ItemNota_Fiscal_Propria_Item.Total_Produto_Servico.Formatar_Numero_SQL(2);
                                    }
                                    else
                                    {
                                        drwIPITrib.vBC = Numeros.Formatar_Numero_SQL(0, 2);
                                    }
                                }

                                drwIPITrib.pIPI = ItemNota_Fiscal_Propria_Item.IPI_Aliquota.Formatar_Numero_SQL(2);
                                drwIPITrib.vIPI = ItemNota_Fiscal_Propria_Item.IPI_Valor.Formatar_Numero_SQL(2);
                                drwIPITrib.qUnid = Numeros.Formatar_Numero_SQL(0,2);
                                drwIPITrib.vUnid = Numeros.Formatar_Numero_SQL(0, 2);
                                drwIPITrib.IPIRow = drwIPI;
                                objNFe.IPITrib.AddIPITribRow(drwIPITrib);
                            }
                            else
                            {
                                pl_008h2.NewDataSet.IPINTRow drwIPINT = objNFe.IPINT.NewIPINTRow();
                                drwIPINT.CST = strCST_IPI;
                                drwIPINT.IPIRow = drwIPI;
                                objNFe.IPINT.AddIPINTRow(drwIPINT);
                            }
                        }
                    }
                    #endregion

                    #region Imposto Importação
                    // blnExportacao decides whether the II group is added. The CFOP is taken again
                    // from the item, so this check does not depend on the fuel section.
                    blnExportacao = false;
                    strCFOP = Texto.Pegar_Numeros(ItemNota_Fiscal_Propria_Item.CFOPP.ID);

                    // Importação
                    if (ItemNota_Fiscal_Propria_Item.II_BC_Valor > 0 || ItemNota_Fiscal_Propria_Item.II_Valor > 0)
                    {
                        // Any positive II base or value adds the II group, whatever the CFOP.
                        blnExportacao = true;
                    }
                    else
                    {
                        //Só vai exibir Imposto de Importação se tiver Imposto de Importação ou CFOP de Entrada de Importação da nota.
                        if (Texto.Pegar_Esquerda(strCFOP, 1) == "3")
                        {
                            //São CFOPs que validam contra SEFAZ com base de calculo de imposto de importação 0 e valor do imposto zerado
                            if (strCFOP == "3201" || strCFOP == "3202" || strCFOP == "3211" || strCFOP == "3503" || strCFOP == "3553")
                            {
                                // Inside the CFOPs starting with "3", only these five listed codes
                                // skip the II group when it is all zero.
                                blnExportacao = false;
                            }
                            else
                            {
                                blnExportacao = true;
                            }
                        }
                        else
                        {
                            blnExportacao = false;
                        }
                    }

                    // The II row writes base, customs expenses, II value and IOF at 2 decimals.
                    // Only II_Valor is added to the import-tax sum that becomes the vII total.
                    if (blnExportacao)
                    {
                        pl_008h2.NewDataSet.IIRow drwII = objNFe.II.NewIIRow();
                        drwII.vBC = ItemNota_Fiscal_Propria_Item.II_BC_Valor.Formatar_Numero_SQL(2);
                        drwII.vDespAdu = ItemNota_Fiscal_Propria_Item.II_Valor_Despesas_Aduaneiras.Formatar_Numero_SQL(2);
                        drwII.vII = ItemNota_Fiscal_Propria_Item.II_Valor.Formatar_Numero_SQL(2);
                        drwII.vIOF = ItemNota_Fiscal_Propria_Item.II_Valor_IOF.Formatar_Numero_SQL(2);
                        dblTotal_Imposto_Importacao += ItemNota_Fiscal_Propria_Item.II_Valor;
                        drwII.impostoRow = drwImposto;
                        objNFe.II.AddIIRow(drwII);
                    }
                    #endregion

                    #region PIS
                    pl_008h2.NewDataSet.PISRow drwPIS = objNFe.PIS.NewPISRow();
                    drwPIS.impostoRow = drwImposto;
                    // The PIS parent row is added for every item, before its child group is
                    // chosen.
                    objNFe.PIS.AddPISRow(drwPIS);

                    string strCST = string.Empty;

                    // An item with no PIS CST gets "01" when it has a positive PIS value and "08"
                    // otherwise. For example, PIS 0.00 with no CST becomes "08" and lands in
                    // PISNT.
                    if (ItemNota_Fiscal_Propria_Item.CST_PIS == null || string.IsNullOrWhiteSpace(ItemNota_Fiscal_Propria_Item.CST_PIS.ID))
                    {
                        if (ItemNota_Fiscal_Propria_Item.PIS_Valor > 0)
                            strCST = "01";
                        else
                            strCST = "08";
                    }
                    else
                    {
                        strCST = ItemNota_Fiscal_Propria_Item.CST_PIS.ID;
                    }

                    // CST "01" and "02" use the rate group, "04", "06", "07", "08" and "09" use
                    // the non-taxed group, and every other CST uses the Outr group with zero
                    // quantity-based fields.
                    if (strCST == "01" || strCST == "02")
                    {
                        pl_008h2.NewDataSet.PISAliqRow drwPISAliq = objNFe.PISAliq.NewPISAliqRow();

                        drwPISAliq.CST = strCST;
                        drwPISAliq.vBC = ItemNota_Fiscal_Propria_Item.PIS_BC_Valor.Formatar_Numero_SQL(2);
                        drwPISAliq.pPIS = ItemNota_Fiscal_Propria_Item.PIS_Aliquota.Formatar_Numero_SQL(2);
                        drwPISAliq.vPIS = ItemNota_Fiscal_Propria_Item.PIS_Valor.Formatar_Numero_SQL(2);
                        drwPISAliq.PISRow = drwPIS;
                        objNFe.PISAliq.AddPISAliqRow(drwPISAliq);
                    }
                    else if (strCST == "04" || strCST == "06" || strCST == "07" || strCST == "08" || strCST == "09")
                    {
                        pl_008h2.NewDataSet.PISNTRow drwPISNT = objNFe.PISNT.NewPISNTRow();
                        drwPISNT.CST = strCST;
                        drwPISNT.PISRow = drwPIS;
                        objNFe.PISNT.AddPISNTRow(drwPISNT);
                    }
                    else
                    {
                        pl_008h2.NewDataSet.PISOutrRow drwPISOutr = objNFe.PISOutr.NewPISOutrRow();

                        drwPISOutr.CST = strCST;
                        drwPISOutr.vBC = ItemNota_Fiscal_Propria_Item.PIS_BC_Valor.Formatar_Numero_SQL(2);
                        drwPISOutr.pPIS = ItemNota_Fiscal_Propria_Item.PIS_Aliquota.Formatar_Numero_SQL(2);
                        drwPISOutr.vPIS = ItemNota_Fiscal_Propria_Item.PIS_Valor.Formatar_Numero_SQL(2);
                        drwPISOutr.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                        drwPISOutr.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);
                        drwPISOutr.PISRow = drwPIS;
                        objNFe.PISOutr.AddPISOutrRow(drwPISOutr);
                    }
                    #endregion

                    #region COFINS
                    pl_008h2.NewDataSet.COFINSRow drwCOFINS = objNFe.COFINS.NewCOFINSRow();
                    drwCOFINS.impostoRow = drwImposto;
                    // COFINS uses the same defaulting and grouping rules as PIS, with its own
                    // values.
                    objNFe.COFINS.AddCOFINSRow(drwCOFINS);

                    strCST = string.Empty;

                    if (ItemNota_Fiscal_Propria_Item.CST_COFINS == null || string.IsNullOrWhiteSpace(ItemNota_Fiscal_Propria_Item.CST_COFINS.ID))
                    {
                        if (ItemNota_Fiscal_Propria_Item.COFINS_Valor > 0)
                            strCST = "01";
                        else
                            strCST = "08";
                    }
                    else
                    {
                        strCST = ItemNota_Fiscal_Propria_Item.CST_COFINS.ID;
                    }

                    if (strCST == "01" || strCST == "02")
                    {
                        pl_008h2.NewDataSet.COFINSAliqRow drwCOFINSAliq = objNFe.COFINSAliq.NewCOFINSAliqRow();

                        drwCOFINSAliq.CST = strCST;
                        drwCOFINSAliq.vBC = ItemNota_Fiscal_Propria_Item.COFINS_BC_Valor.Formatar_Numero_SQL(2);
                        drwCOFINSAliq.pCOFINS = ItemNota_Fiscal_Propria_Item.COFINS_Aliquota.Formatar_Numero_SQL(2);
                        drwCOFINSAliq.vCOFINS = ItemNota_Fiscal_Propria_Item.COFINS_Valor.Formatar_Numero_SQL(2);
                        drwCOFINSAliq.COFINSRow = drwCOFINS;
                        objNFe.COFINSAliq.AddCOFINSAliqRow(drwCOFINSAliq);
                    }
                    else if (strCST == "04" || strCST == "06" || strCST == "07" || strCST == "08" || strCST == "09")
                    {
                        pl_008h2.NewDataSet.COFINSNTRow drwCOFINSNT = objNFe.COFINSNT.NewCOFINSNTRow();
                        drwCOFINSNT.CST = strCST;
                        drwCOFINSNT.COFINSRow = drwCOFINS;
                        objNFe.COFINSNT.AddCOFINSNTRow(drwCOFINSNT);
                    }
                    else
                    {
                        pl_008h2.NewDataSet.COFINSOutrRow drwCOFINSOutr = objNFe.COFINSOutr.NewCOFINSOutrRow();
                        drwCOFINSOutr.CST = strCST;
                        drwCOFINSOutr.vBC = ItemNota_Fiscal_Propria_Item.COFINS_BC_Valor.Formatar_Numero_SQL(2);
                        drwCOFINSOutr.pCOFINS = ItemNota_Fiscal_Propria_Item.COFINS_Aliquota.Formatar_Numero_SQL(2);
                        drwCOFINSOutr.vCOFINS = ItemNota_Fiscal_Propria_Item.COFINS_Valor.Formatar_Numero_SQL(2);
                        drwCOFINSOutr.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                        drwCOFINSOutr.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);
                        drwCOFINSOutr.COFINSRow = drwCOFINS;
                        objNFe.COFINSOutr.AddCOFINSOutrRow(drwCOFINSOutr);
                    }
                    #endregion

                    // The DIFAL group is considered only for model 55, where dest[0] always exists
                    // because the dest row is unconditional for that model.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        // All three conditions must hold: an interstate operation (idDest "2"), a
                        // final consumer (indFinal "1"), and a non-taxpayer recipient (indIEDest
                        // "9"). Homologation notes and foreign destinations get indIEDest "9" as
                        // well, so interstate final-consumer test notes also pass this check.
                        if (drwide.idDest == "2" && drwide.indFinal == "1" && objNFe.dest[0].indIEDest == "9")
                        {
                            // Even when all three conditions hold, the group is written only if
                            // the item's sending-state DIFAL portion is positive; every value
                            // comes already calculated on the item.
                            if (ItemNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFRemet > 0)
                            {
                                pl_008h2.NewDataSet.ICMSUFDestRow drwICMSUFDest = objNFe.ICMSUFDest.NewICMSUFDestRow();
                                drwICMSUFDest.vBCUFDest = ItemNota_Fiscal_Propria_Item.ICMS_DIFAL_vBCUFDest.Formatar_Numero_SQL(2);
                                drwICMSUFDest.pFCPUFDest = ItemNota_Fiscal_Propria_Item.ICMS_DIFAL_pFCPUFDest.Formatar_Numero_SQL(2);
                                drwICMSUFDest.pICMSUFDest = ItemNota_Fiscal_Propria_Item.ICMS_DIFAL_pICMSUFDest.Formatar_Numero_SQL(2);
                                drwICMSUFDest.pICMSInter = ItemNota_Fiscal_Propria_Item.ICMS_DIFAL_pICMSInter.Formatar_Numero_SQL(2);
                                drwICMSUFDest.pICMSInterPart = ItemNota_Fiscal_Propria_Item.ICMS_DIFAL_pICMSInterPart.Formatar_Numero_SQL(2);
                                drwICMSUFDest.vFCPUFDest = ItemNota_Fiscal_Propria_Item.ICMS_DIFAL_vFCPUFDest.Formatar_Numero_SQL(2);
                                drwICMSUFDest.vICMSUFDest = ItemNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFDest.Formatar_Numero_SQL(2);
                                drwICMSUFDest.vICMSUFRemet = ItemNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFRemet.Formatar_Numero_SQL(2);
                                drwICMSUFDest.impostoRow = drwImposto;
                                objNFe.ICMSUFDest.AddICMSUFDestRow(drwICMSUFDest);
                            }
                        }
                    }

                    #region Informações Adicionais
                    // The additional item text is rebuilt from empty for each item: first the "SEU
                    // COD" part, then the order part.
                    strDadosAdicionaisItem = string.Empty;

                    if (strMascara_Cliente != string.Empty)
                    {
                        strDadosAdicionaisItem = strDadosAdicionaisItem + "SEU COD: " + strMascara_Cliente + " ";
                    }

                    if (strPedido_Cliente != string.Empty)
                    {
                        // NFE_PED_CLI_ANFAVEA switches the order text to a pipe-delimited form
                        // with the position padded to 3 digits. For example, order "4500" and
                        // position "7" give "|4500|007|". Otherwise the text reads "SEU
                        // PEDIDO:4500 / Item: 7".
                        if (clsParametro.Pegar(this.myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                        {
                            strDadosAdicionaisItem = strDadosAdicionaisItem + "|" + strPedido_Cliente + "|";

                            if (!string.IsNullOrWhiteSpace(ItemNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente))
                            {
                                strDadosAdicionaisItem = strDadosAdicionaisItem + Texto.Preencher_Zeros(ItemNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                            }
                        }
                        else
                        {
                            strDadosAdicionaisItem = strDadosAdicionaisItem + "SEU PEDIDO:" + strPedido_Cliente + " ";

                            if (!string.IsNullOrWhiteSpace(ItemNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente))
                            {
                                strDadosAdicionaisItem = strDadosAdicionaisItem + "/ Item: " + ItemNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString();
                            }
                        }
                    }

                    strDadosAdicionaisItem = strDadosAdicionaisItem.Trim();

                    if (!string.IsNullOrWhiteSpace(strDadosAdicionaisItem))
                    {
                        // infAdProd takes the trimmed text before the FCI note is added, so the
                        // FCI reference never reaches the XML item field.
                        drwDet.infAdProd = strDadosAdicionaisItem;
                    }
                    else
                    {
                        drwDet.infAdProd = string.Empty;
                    }

                    if (ItemNota_Fiscal_Propria_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        // With a real FCI number, the resolution note is appended with a leading
                        // space. When there was no earlier text, only the Trim in the next call
                        // removes that space.
                        strDadosAdicionaisItem = string.Format("{0} [Resolucao do Senado Federal 13/12, FCI No. {1}]", strDadosAdicionaisItem, ItemNota_Fiscal_Propria_Item.Numero_FCI.ToString());
                    }

                    // The item object receives the text including any FCI note. This is the other
                    // side effect on the invoice items.
                    ItemNota_Fiscal_Propria_Item.Atualizar_Informacao_Adicional_Item(strDadosAdicionaisItem.Trim());
                    #endregion

                    // The counter must advance after every item; the last-item remainder test for
                    // each charge depends on it matching the item count at the final iteration.
                    intContadorItens++;
                }

                #region Total
                // There is one total row per note, and both ICMSTot and the optional retTrib link
                // to it.
                pl_008h2.NewDataSet.totalRow drwTotal = objNFe.total.NewtotalRow();
                drwTotal.infNFeRow = drwinfNFe;

                objNFe.total.AddtotalRow(drwTotal);

                pl_008h2.NewDataSet.ICMSTotRow drwICMSTot = objNFe.ICMSTot.NewICMSTotRow();
                // Most totals come from invoice-level properties, not from sums of the item rows,
                // so they match the item values only if the invoice object computes them from the
                // same items.
                drwICMSTot.vBC = objNota_Fiscal.ICMS_Valor_Base.Formatar_Numero_SQL(2);
                drwICMSTot.vICMS = objNota_Fiscal.ICMS_Valor.Formatar_Numero_SQL(2);
                // ICMS desoneration is written as zero here, matching the zero vICMSDeson in each
                // ICMS child row.
                drwICMSTot.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                drwICMSTot.vBCST = objNota_Fiscal.ICMS_ST_Valor_Base.Formatar_Numero_SQL(2);
                drwICMSTot.vST = objNota_Fiscal.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                drwICMSTot.vProd = objNota_Fiscal.Total_Produtos_Servicos.Formatar_Numero_SQL(2);
                drwICMSTot.vFrete = objNota_Fiscal.Total_Frete.Formatar_Numero_SQL(2);
                drwICMSTot.vSeg = objNota_Fiscal.Total_Seguro.Formatar_Numero_SQL(2);
                // The discount total adds the three desoneration sums to the invoice discount,
                // mirroring the per-item vDesc. For example, discount 10.00 with 2.00 of ICMS
                // desoneration gives 12.00.
                drwICMSTot.vDesc = (objNota_Fiscal.Total_Desconto + dblTotal_Desoneracao_Icms + dblTotal_Desoneracao_Pis + dblTotal_Desoneracao_Cofins).Formatar_Numero_SQL(2);
                // vII is the sum built in the item loop, so it counts only items that actually
                // received an II row.
                drwICMSTot.vII = dblTotal_Imposto_Importacao.Formatar_Numero_SQL(2);
                drwICMSTot.vIPI = objNota_Fiscal.IPI_Valor.Formatar_Numero_SQL(2);
                drwICMSTot.vPIS = objNota_Fiscal.PIS_Valor.Formatar_Numero_SQL(2);
                drwICMSTot.vCOFINS = objNota_Fiscal.COFINS_Valor.Formatar_Numero_SQL(2);
                drwICMSTot.vOutro = objNota_Fiscal.Total_Despesas_Acessorias.Formatar_Numero_SQL(2);
                drwICMSTot.vNF = objNota_Fiscal.Total_Nota.Formatar_Numero_SQL(2);

                if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
                {
                    drwICMSTot.vTotTrib = objNota_Fiscal.Total_Tributos_Lei_Transparencia.Formatar_Numero_SQL(2);
                }
                else
                {
                    drwICMSTot.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // The DIFAL totals come from the invoice even for notes where no item received an
                // ICMSUFDest row.
                drwICMSTot.vFCPUFDest = objNota_Fiscal.DIFAL_vFCPUFDest.Formatar_Numero_SQL(2);
                drwICMSTot.vICMSUFDest = objNota_Fiscal.DIFAL_vICMSUFDest.Formatar_Numero_SQL(2);
                drwICMSTot.vICMSUFRemet = objNota_Fiscal.DIFAL_vICMSUFRemet.Formatar_Numero_SQL(2);

                drwICMSTot.totalRow = drwTotal;
                objNFe.ICMSTot.AddICMSTotRow(drwICMSTot);
                #endregion

                #region Retenção
                if (Convert.ToDouble(drwNota_Fiscal_Propria["fiou_pis_valor_retido_fonte"]) > 0 |
                    Convert.ToDouble(drwNota_Fiscal_Propria["fiou_cofins_valor_retido_fonte"]) > 0 |
                    Convert.ToDouble(drwNota_Fiscal_Propria["fiou_csll_valor_retido_fonte"]) > 0 |
                    Convert.ToDouble(drwNota_Fiscal_Propria["fiou_irrf_valor_retido_fonte_bc"]) > 0 |
                    Convert.ToDouble(drwNota_Fiscal_Propria["fiou_irrf_valor_retido_fonte"]) > 0 |
                    Convert.ToDouble(drwNota_Fiscal_Propria["fiou_prev_valor_retido_fonte_bc"]) > 0 |
                    Convert.ToDouble(drwNota_Fiscal_Propria["fiou_prev_valor_retido_fonte"]) > 0)
                {
                    pl_008h2.NewDataSet.retTribRow drwretTrib = objNFe.retTrib.NewretTribRow();

                    // Inside the block, each withholding is written when positive and as zero
                    // otherwise, so the row always carries all seven fields.
                    if (Convert.ToDouble(drwNota_Fiscal_Propria["fiou_pis_valor_retido_fonte"]) > 0)
                        drwretTrib.vRetPIS = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drwNota_Fiscal_Propria["fiou_pis_valor_retido_fonte"]), 2);
                    else
                        drwretTrib.vRetPIS = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drwNota_Fiscal_Propria["fiou_cofins_valor_retido_fonte"]) > 0)
                        drwretTrib.vRetCOFINS = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drwNota_Fiscal_Propria["fiou_cofins_valor_retido_fonte"]), 2);
                    else
                        drwretTrib.vRetCOFINS = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drwNota_Fiscal_Propria["fiou_csll_valor_retido_fonte"]) > 0)
                        drwretTrib.vRetCSLL = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drwNota_Fiscal_Propria["fiou_csll_valor_retido_fonte"]), 2);
                    else
                        drwretTrib.vRetCSLL = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drwNota_Fiscal_Propria["fiou_irrf_valor_retido_fonte_bc"]) > 0)
                        drwretTrib.vBCIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drwNota_Fiscal_Propria["fiou_irrf_valor_retido_fonte_bc"]), 2);
                    else
                        drwretTrib.vBCIRRF = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drwNota_Fiscal_Propria["fiou_irrf_valor_retido_fonte"]) > 0)
                        drwretTrib.vIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drwNota_Fiscal_Propria["fiou_irrf_valor_retido_fonte"]), 2);
                    else
                        drwretTrib.vIRRF = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drwNota_Fiscal_Propria["fiou_prev_valor_retido_fonte_bc"]) > 0)
                        drwretTrib.vBCRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drwNota_Fiscal_Propria["fiou_prev_valor_retido_fonte_bc"]), 2);
                    else
                        drwretTrib.vBCRetPrev = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drwNota_Fiscal_Propria["fiou_prev_valor_retido_fonte"]) > 0)
                        drwretTrib.vRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drwNota_Fiscal_Propria["fiou_prev_valor_retido_fonte"]), 2);
                    else
                        drwretTrib.vRetPrev = Numeros.Formatar_Numero_SQL(0, 2);

                    drwretTrib.totalRow = drwTotal;
                    objNFe.retTrib.AddretTribRow(drwretTrib);
                }
                #endregion

                #region Transportador
                pl_008h2.NewDataSet.transpRow drwTransp = objNFe.transp.NewtranspRow();

                // Model 55 maps each freight type to its code, with Sem_Frete and any other value
                // becoming "9". Model 65 is always "9". For any other model, modFrete is left
                // unassigned.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                    {
                        drwTransp.modFrete = "0";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                    {
                        drwTransp.modFrete = "1";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                    {
                        drwTransp.modFrete = "2";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                    {
                        drwTransp.modFrete = "9";
                    }
                    else
                    {
                        drwTransp.modFrete = "9";
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                {
                    drwTransp.modFrete = "9"; //Sem Frete
                }

                // The wagon and ferry fields are always empty; the transp row is added for every
                // note, even when nothing else about transport is filled.
                drwTransp.vagao = string.Empty;
                drwTransp.balsa = string.Empty;

                drwTransp.infNFeRow = drwinfNFe;
                objNFe.transp.AddtranspRow(drwTransp);
                #endregion

                // The carrier row is gated on Transportadora being set and the model not being 65,
                // but all of its fields come from the Transporte object.
                if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    pl_008h2.NewDataSet.transportaRow drwTransportadora = objNFe.transporta.NewtransportaRow();
                
                    // Legal entities take the CNPJ and an IE reduced to digits. Individuals take
                    // the CPF and no IE. Any other person type leaves both documents empty.
                    if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        drwTransportadora.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                        drwTransportadora.CPF = string.Empty;
                
                    }
                    else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                    {
                        drwTransportadora.CNPJ = string.Empty;
                        drwTransportadora.CPF = objNota_Fiscal.Transporte.CPF;
                    }
                    else
                    {
                        drwTransportadora.CNPJ = string.Empty;
                        drwTransportadora.CPF = string.Empty;
                    }
                
                    drwTransportadora.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);
                
                    if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        drwTransportadora.IE = Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                    }
                    else
                    {
                        drwTransportadora.IE = string.Empty;
                    }
                
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                    {
                        // The full address is normalised, cut to 60 characters and trimmed. An
                        // address that is blank to start with is written as empty.
                        drwTransportadora.xEnder = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                    }
                    else
                    {
                        drwTransportadora.xEnder = string.Empty;
                    }
                
                    if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                    {
                        drwTransportadora.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                    }
                    else
                    {
                        drwTransportadora.xMun = string.Empty;
                    }
                
                    // The null-conditional on UF protects the blank test when the city has no UF.
                    // The UF column is assigned only when a non-blank sigla exists, and cleared
                    // otherwise.
                    if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                    {
                        if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                        {
                            drwTransportadora.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                        }
                    }
                    else
                    {
                        drwTransportadora.UF = string.Empty;
                    }
                
                    drwTransportadora.transpRow = drwTransp;
                    objNFe.transporta.AddtransportaRow(drwTransportadora);
                }

                #region Veiculo
                pl_008h2.NewDataSet.veicTranspRow drwVeicTransp = objNFe.veicTransp.NewveicTranspRow();

                // Unlike the carrier block, the vehicle block reads Transporte without checking
                // Transportadora and applies to every model. The veicTransp row is added only when
                // a plate remains after cleanup.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
                {
                    // Hyphens and spaces are removed and the rightmost seven characters kept, then
                    // uppercased. For example, "abc-1234" becomes "ABC1234". Veiculo_UF is
                    // dereferenced without a null check.
                    if (Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
                    {
                        drwVeicTransp.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();

                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                        {
                            drwVeicTransp.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                        }
                        else
                        {
                            drwVeicTransp.UF = string.Empty;
                        }

                        drwVeicTransp.RNTC = string.Empty;

                        drwVeicTransp.transpRow = drwTransp;
                        objNFe.veicTransp.AddveicTranspRow(drwVeicTransp);
                    }
                }
                #endregion

                #region Volumes
                pl_008h2.NewDataSet.volRow drwVol = objNFe.vol.NewvolRow();
                // blnVol_Registrado becomes true as soon as any one volume field has a value.
                // Zero-filled defaults are written to the others, but the vol row is added only
                // when at least one value was real.
                bool blnVol_Registrado = false;

                if (Convert.ToDouble(objNota_Fiscal.Transporte.Quantidade) > 0)
                {
                    drwVol.qVol = Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade),0);
                    blnVol_Registrado = true;
                }
                else
                {
                    drwVol.qVol = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
                {
                    drwVol.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                    blnVol_Registrado = true;
                }
                else
                {
                    drwVol.esp = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
                {
                    drwVol.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                    blnVol_Registrado = true;
                }
                else
                {
                    drwVol.marca = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
                {
                    drwVol.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                    blnVol_Registrado = true;
                }
                else
                {
                    drwVol.nVol = string.Empty;
                }

                if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
                {
                    // Weights keep 3 decimal places when positive and use the 2-decimal zero
                    // otherwise.
                    drwVol.pesoL = objNota_Fiscal.Transporte.Peso_Liquido.Formatar_Numero_SQL(3);
                    blnVol_Registrado = true;
                }
                else
                {
                    drwVol.pesoL = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
                {
                    drwVol.pesoB = objNota_Fiscal.Transporte.Peso_Bruto.Formatar_Numero_SQL(3);
                    blnVol_Registrado = true;
                }
                else
                {
                    drwVol.pesoB = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if(blnVol_Registrado)
                {
                    drwVol.transpRow = drwTransp;
                    objNFe.vol.AddvolRow(drwVol);
                }
                #endregion

                // The billing group appears only for models other than 65, and only when the
                // invoice has receivables. Its child dup rows are filtered below, so a cobr row
                // can exist with no duplicates.
                if(objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    #region Cobrança
                    pl_008h2.NewDataSet.cobrRow drwCobr = objNFe.cobr.NewcobrRow();
                    drwCobr.infNFeRow = drwinfNFe;
                    objNFe.cobr.AddcobrRow(drwCobr);

                    foreach (clsTitulo_Receber ItemTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                    {
                        // Titles created by renegotiation (those with an origin title) are
                        // skipped, so only originally issued installments appear. Each uses its
                        // original due date and its issued value.
                        if (ItemTitulo_Receber.Titulo_Receber_Origem_Renegociacao == null)
                        {
                            pl_008h2.NewDataSet.dupRow drwDup = objNFe.dup.NewdupRow();

                            drwDup.nDup = Pegar_Texto_Acertado(ItemTitulo_Receber.Documento);
                            drwDup.dVenc = ItemTitulo_Receber.Vencimento_Original.ToString("yyyy-MM-dd");
                            drwDup.vDup = ItemTitulo_Receber.Valor_Emissao.Formatar_Numero_SQL(2);
                            drwDup.cobrRow = drwCobr;
                            objNFe.dup.AdddupRow(drwDup);
                        }
                    }
                    #endregion
                }

                // Payment rows are written only for model 65, and only when there are receivables;
                // a model-65 note without titles gets no pag row at all.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                {
                    #region Pagamento
                    if (objNota_Fiscal.Titulos_Receber.Count > 0)
                    {
                        foreach (clsTitulo_Receber ItemTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                        {
                            // Titles that were renegotiated into others (with destination titles)
                            // are skipped, which is the opposite filter from the billing block.
                            if (ItemTitulo_Receber.Titulos_Receber_Destino_Renegociacao.Count == 0)
                            {
                                pl_008h2.NewDataSet.pagRow drwPag = objNFe.pag.NewpagRow();

                                // The payment type is the integer code zero-padded to two digits;
                                // for example, 3 becomes "03". A title with no payment type uses
                                // "99".
                                if (ItemTitulo_Receber.Tipo_Pagamento != null)
                                    drwPag.tPag = Texto.Preencher_Zeros(((int)ItemTitulo_Receber.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                                else
                                {
                                    drwPag.tPag = "99";
                                }

                                drwPag.vPag = ItemTitulo_Receber.Valor_Emissao.Formatar_Numero_SQL(2);
                                drwPag.infNFeRow = drwinfNFe;
                                objNFe.pag.AddpagRow(drwPag);
                            }
                        }

                        // If every title was filtered out, a single "99" payment for the full note
                        // total is added, so a model-65 note with titles always has at least one
                        // pag row.
                        if (objNFe.pag.Count == 0)
                        {
                            pl_008h2.NewDataSet.pagRow drwPag = objNFe.pag.NewpagRow();
                            drwPag.tPag = "99";
                            drwPag.vPag = objNota_Fiscal.Total_Nota.Formatar_Numero_SQL(2);
                            drwPag.infNFeRow = drwinfNFe;
                            objNFe.pag.AddpagRow(drwPag);
                        }
                    }
                    #endregion
                }

                #region Informações Adicionais
                // The infAdic row is added for every note, even when the complementary text ends
                // up empty.
                pl_008h2.NewDataSet.infAdicRow drwInfAdic = objNFe.infAdic.NewinfAdicRow();

                string strInfoCpl = string.Empty;

                if(!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
                {
                    strInfoCpl = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
                }

                //Configuracao para esta nota tiver nosso pedido
                if(clsParametro.Pegar(this.myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                    {
                        if(strInfoCpl != string.Empty)
                        {
                            strInfoCpl = string.Format("{0} [NOSSO PEDIDO:{1}]", strInfoCpl, objNota_Fiscal.Nosso_Pedido);
                        }
                        else
                        {
                            strInfoCpl = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                        }
                    }
                }

                //Configuracao para esta nota tiver pedido do cliente
                if(clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                    {
                        if (strInfoCpl != string.Empty)
                        {
                            strInfoCpl = string.Format("{0} [SEU PEDIDO:{1}]", strInfoCpl, objNota_Fiscal.Pedido_Cliente);
                        }
                        else
                        {
                            strInfoCpl = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                        }
                    }
                }

                //Mensagens da Lei da Transparência
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
                {
                    // Transparency and DIFAL messages are joined with "{0} {1}". When earlier text
                    // is empty, the result starts with a space before Pegar_Texto_Acertado runs.
                    strInfoCpl = string.Format("{0} {1}", strInfoCpl, objNota_Fiscal.Observacoes_Lei_Transparencia);
                }

                //Mensagens do DIFAL
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
                {
                    strInfoCpl = string.Format("{0} {1}", strInfoCpl, objNota_Fiscal.Observacoes_DIFAL);
                }

                // Observacoes is normalised when first read, and the combined text is normalised
                // again here.
                if (!string.IsNullOrWhiteSpace( strInfoCpl))
                {
                    drwInfAdic.infCpl = Pegar_Texto_Acertado(strInfoCpl);
                }
                else
                {
                    drwInfAdic.infCpl = string.Empty;
                }

                drwInfAdic.infAdFisco = string.Empty;
                drwInfAdic.infNFeRow = drwinfNFe;
                objNFe.infAdic.AddinfAdicRow(drwInfAdic);
                #endregion

                #region Exportação Indireta
                // The exporta row is written only when an embarkation state with a non-blank sigla
                // is set; the dispatch location is always empty.
                if (objNota_Fiscal.Exportacao_Embarque_UF != null &&
                    !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
                {
                    pl_008h2.NewDataSet.exportaRow drwExporta = objNFe.exporta.NewexportaRow();
                    drwExporta.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                    drwExporta.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                    drwExporta.xLocDespacho = string.Empty;
                    drwExporta.infNFeRow = drwinfNFe;
                    objNFe.exporta.AddexportaRow(drwExporta);
                }
                #endregion

                // A compra row is added for any note with a customer order, whether or not the
                // order-in-body parameter is on. xPed is trimmed, cut to 60 characters and trimmed
                // again.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    #region Compra
                    pl_008h2.NewDataSet.compraRow drwCompra = objNFe.compra.NewcompraRow();
                    drwCompra.xNEmp = string.Empty;
                    drwCompra.xPed = Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                    drwCompra.xCont = string.Empty;
                    drwCompra.infNFeRow = drwinfNFe;
                    objNFe.compra.AddcompraRow(drwCompra);
                    #endregion
                }

                // The out dataset is assigned only on this path; the early-return path is the only
                // other place it is set, to null.
                dsNFe_310_pl_008h2 = objNFe;
                
                return true;
            }
        }
    }
}
