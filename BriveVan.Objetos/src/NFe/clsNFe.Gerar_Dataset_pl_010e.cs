/*
 * Turns one own-issued invoice object into the typed NF-e 4.00 data set, using two stored
 * procedures, several branch parameters and the invoice's object graph. Control runs top to bottom
 * through one method: load the header row and time-zone parameter, check IBS/CBS consistency, load
 * referenced-document rows, generate the access key, add header, issuer, recipient and delivery
 * rows, loop over items for product, allocation and tax groups, then add totals, transport,
 * billing, payment and additional-information rows. Each child row links to a parent row already
 * added. Accumulators and the IBS/CBS flag carry state from the item loop into the totals.
 */
using static CALTARIX.ConexaoSqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.NFe;
using CALTARIX.NFe.Schemas.Std.PL_010e_v1_02;
using Funcoes = CALTARIX.Funcoes;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Builds the typed NF-e 4.00 data set for one issued invoice and returns true with the
        /// access key it was built on. When the stored procedure returns no row, both out values
        /// are null and the result is false. When some items carry IBS/CBS data and others do not,
        /// a MensagemInformativa_Exception is thrown before any row is built or any database write
        /// is issued. Beyond building rows, this method writes several computed values back to
        /// Fiscal_Document_Out and Fiscal_Document_Out_Item while the set is being built, item by
        /// item, rather than at the end.
        /// </summary>
        public bool Gerar_Dataset_NFe_v400_pl_010e_v1_02(clsNota_Fiscal_Propria objNota_Fiscal, out NewDataSet dsNFe_400_pl_010e_v1_02, out clsChave_Acesso objChave_Acesso)
        {
            // Holds only the share allocated to the current item for freight, insurance or
            // accessory expenses. It is never summed directly; the running sums live in
            // nVlrTrFrete, nVlrTrSeguro and nVlrTrDespesas, and the discount uses its own per-item
            // variable instead.
            decimal nVlrRateio;

            nVlrRateio = 0;
            // The header procedure returns one row per invoice. Besides proving the invoice
            // exists, that row supplies the operation description for natOp and the seven
            // retained-tax columns read when the totals are built.
            Stored_Procedure StoProc = new Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_PL_010e_v1_02");
            StoProc.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);
            // Runs the procedure on this instance's connection. The result is read from
            // StoProc.Retorno_DataSet, so that property must be consulted before StoProc is
            // reassigned.
            this.myConexao.Carregar_Stored_Procedure(StoProc);
            // The time-zone parameter is read once, before any row is built, so every timestamp in
            // the set shares the same suffix. Unlike the per-item parameters below, it is read
            // without the branch argument.
            string xTimeZone = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE").Valor.Trim();
            // A blank parameter skips parsing entirely and keeps the empty value, which selects
            // the machine-offset formatting in every timestamp branch below.
            if (!string.IsNullOrWhiteSpace(xTimeZone))
            {
                try
                {
                    // NFE_TIME_ZONE holds a whole-hour offset whose absolute value is
                    // written after a fixed "-0" prefix. For example, a stored value of -3 gives
                    // "-03:00". A value that does not parse falls back to empty, and every
                    // timestamp then uses the machine's local offset through the "zzz" specifier.
                    xTimeZone = string.Format("-0{0}:00", Math.Abs(int.Parse(xTimeZone)));
                }
                catch
                {
                    // Clearing the value, rather than keeping the parameter text, stops unparsed
                    // text from being appended verbatim to dhEmi, dhSaiEnt and dhCont.
                    xTimeZone = string.Empty;
                }
            }
            // Only the first row of the first table is used. No row means the invoice could not be
            // loaded, and nothing is built.
            if (StoProc.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                // C# requires both out parameters to be assigned on every return path. Returning
                // nulls with false tells the caller nothing was built, so callers must check the
                // result before using either value.
                dsNFe_400_pl_010e_v1_02 = null;
                objChave_Acesso = null;
                return false;
            }
            // Only this DataRow reference survives past the header procedure. The retained-tax
            // block near the end of the method reads it again after the whole item loop.
            DataRow wDr = StoProc.Retorno_DataSet.Tables[0].Rows[0];

            // Releasing the reference lets the same variable be reused for the referenced-document
            // procedure; wDr keeps the header row alive on its own.
            StoProc = null;

            // The flag gates everything IBS/CBS related: advance-payment references,
            // tpCredPresIBSZFM, the per-item IBSCBS groups, vItem, vNFTot, the IBS/CBS totals and
            // the value stored in fiou_nfe_destaca_rt.
            bool _MOSTRAR_IBSCBS = false;
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Regime_Normal)
            {
                // Collects one label per item lacking IBS/CBS. It is used only to build the error
                // message, so it is never cleared and never read when there is no mix.
                var _lsemIbsCbs = new List<string>();
                int _qtdComIbsCbs = 0;
                // Counts every item, qualifying or not, so the label shows the item's one-based
                // position in Itens rather than its position among failing items.
                int _seq = 1;
                foreach (var it in objNota_Fiscal.Itens)
                {
                    // An item counts as carrying IBS/CBS only when every piece is present: the
                    // group object, its CST ID, the cClassTrib and the CST object. An item with
                    // only some of these counts as lacking IBS/CBS and is listed by its one-based
                    // position and description.
                    if (it.IBS_CBS != null && !it.IBS_CBS.CST_ID.IsNullOrWhiteSpace() && !it.IBS_CBS.cClassTrib.IsNullOrWhiteSpace() && it.IBS_CBS.CST != null)
                    {
                        _qtdComIbsCbs++;
                    }
                    else
                    {
                        // For example, a third item described as "PARAFUSO " is listed as "3
                        // (PARAFUSO)", because the description is trimmed before formatting.
                        _lsemIbsCbs.Add(string.Format("{0} ({1})", _seq, it.Descricao.Trim()));
                    }
                    _seq++;
                }
                // IBS/CBS is all-or-nothing for the whole invoice. A mix throws here. When no item
                // carries it, the flag stays false and the invoice is built without any IBS/CBS
                // group.
                if (_qtdComIbsCbs > 0 && _lsemIbsCbs.Count > 0)
                {
                    // Raised before the referenced-document procedure runs and before
                    // Gerar_Chave_Acesso is called, so a rejected invoice gets no access key from
                    // this method. The message lists the failing labels joined by comma and space.
                    throw new MensagemInformativa_Exception(
                        "Não é possível gerar o XML da NF-e: parte dos itens tem IBS/CBS informado e parte não. " +
                        "Itens sem IBS/CBS (CST e classificação tributária): " + string.Join(", ", _lsemIbsCbs) +
                        ". Informe o IBS/CBS desses itens e gere a nota novamente.");
                }
                // This check runs only for the normal tax regime, so other regimes always leave
                // the flag false. Later code relies on this: while the flag is true, every item
                // passed the check above, so IBS_CBS and IBS_CBS.CST are non-null and can be
                // dereferenced without further checks.
                _MOSTRAR_IBSCBS = _qtdComIbsCbs > 0;
            }

            // Computed values are written back to the database only while no authorization
            // protocol number is stored. Once the invoice is authorized, rebuilding the set leaves
            // NCM, CRT and the IBS/CBS flag untouched in the database.
            bool _Gravar_Informacoes_NFe_XML = string.IsNullOrWhiteSpace(objNota_Fiscal.Nota_Fiscal_Eletronica?.Numero_Protocolo_Autorizacao);

            // Maps an item ID to the single referenced-document row that applies to it. The item
            // loop looks each item up by its ID and adds a DFeReferenciado group only on a hit.
            Dictionary<int, System.Data.DataRow> _DFeReferenciado = new Dictionary<int, DataRow>();

            // This procedure runs for every invoice. When it returns no rows the dictionary stays
            // empty and no item gets a referenced-document group.
            StoProc = new Stored_Procedure("sp_clsNFe_Carregar_DFeReferenciado");
            StoProc.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota_Fiscal.Pkey);
            this.myConexao.Carregar_Stored_Procedure(StoProc);

            // Every row must carry a convertible fiotdr_fiot_id; Convert.ToInt32 throws
            // InvalidCastException on a DBNull value and FormatException on non-numeric text.
            foreach(System.Data.DataRow dr in StoProc.Retorno_DataSet.Tables[0].Rows)
            {
                // Referenced documents are keyed by item ID. When an item has more than one row,
                // the last row read wins, so at most one DFeReferenciado group is emitted per
                // item.
                _DFeReferenciado[Convert.ToInt32(dr["fiotdr_fiot_id"])] = dr;
            }

            // The procedure's rows remain reachable through the dictionary values, so releasing
            // StoProc does not invalidate them.
            StoProc = null;

            // The access key has to exist before the header rows, because infNFe.Id, cNF and cDV
            // are all taken from it.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            // Inside this method the name clsNFe refers to this local data set, not to the
            // containing class; every table access below goes through the local.
            NewDataSet clsNFe = new NewDataSet();
            //NFE
            NewDataSet.NFeRow NFeRow = clsNFe.NFe.NewNFeRow();
            // Child rows are linked through their parent row properties, so each parent is added
            // to its table before its children point to it.
            clsNFe.NFe.AddNFeRow(NFeRow);

            // infNFe is the anchor row: ide, emit, dest, entrega, autXML, det, total, transp,
            // cobr, pag, infIntermed, infAdic, exporta, compra and infRespTec all link to it.
            NewDataSet.infNFeRow infNFeRow = clsNFe.infNFe.NewinfNFeRow();
            // The layout version is fixed, matching the schema namespace this method builds.
            infNFeRow.versao = "4.00";
            // Id is the literal prefix NFe followed directly by the access key text, with no
            // separator, so it changes whenever the key does.
            infNFeRow.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
            infNFeRow.NFeRow = NFeRow;
            clsNFe.infNFe.AddinfNFeRow(infNFeRow);

            NewDataSet.ideRow ideRow = clsNFe.ide.NewideRow();
            // cUF is the issuer's state, taken from the branch address, never from the recipient.
            ideRow.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            // Taking cNF from the generated key keeps it equal to the numeric code embedded in Id.
            ideRow.cNF = objChave_Acesso.Codigo_Numerico;
            // The nature of operation comes from the stored procedure row and is cut to 60
            // characters.
            ideRow.natOp = Pegar_Texto_Acertado(wDr["fiou_clas_desc"].ToString()).Pegar_Esquerda(60).Trim(); ;
            // The model ID is compared as text throughout the method; "55" and "65" are the only
            // values with special handling.
            ideRow.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
            // Serie and nNF pass through integer conversion, which strips leading zeros. For
            // example, series "001" becomes "1" and number "000123" becomes "123". Text that is
            // not numeric throws FormatException here.
            ideRow.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            // Int64 covers any practical invoice number, and the same stripping of leading zeros
            // applies here.
            ideRow.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();
            // With a configured offset, the local clock time is printed unchanged and only the
            // suffix is replaced. The time is not converted into that zone.
            if (string.IsNullOrWhiteSpace(xTimeZone))
            {
                // The "zzz" specifier prints the sign and hours and minutes of the local offset,
                // for example -03:00 on a machine three hours behind UTC.
                ideRow.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                // The seconds are followed directly by the configured suffix, for example
                // ":00-03:00" at the end of the text.
                ideRow.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), xTimeZone);
            }
            // Only model 55 can carry dhSaiEnt. It stays unset when the exit date is
            // DateTime.MinValue, and is empty for other models.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // DateTime.MinValue works as the "not informed" marker for the exit date; any
                // other value is formatted.
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    // Uses the same two formatting routes as dhEmi, so emission and exit
                    // timestamps always carry the same offset style.
                    if (string.IsNullOrWhiteSpace(xTimeZone))
                    {
                        ideRow.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        ideRow.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), xTimeZone);
                    }
                }
            }
            else
            {
                ideRow.dhSaiEnt = string.Empty;
            }
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
            {
                // Only the Saida movement type gives "1"; every other movement type, not just
                // entries, is sent as "0".
                ideRow.tpNF = "1";
            }
            else
            {
                ideRow.tpNF = "0";
            }
            // A recipient state of "EX" marks a foreign operation (3). Otherwise the same state as
            // the branch gives 1, and a different state gives 2. The final else can never be
            // reached.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
            {
                ideRow.idDest = "3";
            }
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
            {
                ideRow.idDest = "1";
            }
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
            {
                ideRow.idDest = "2";
            }
            else
            {
                ideRow.idDest = string.Empty;
            }
            // The taxable-event municipality is the branch's own city code.
            ideRow.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            // cMunFGIBS is always sent empty, whatever the IBS/CBS flag.
            ideRow.cMunFGIBS = string.Empty;
            // Model 65 always prints with type "4". Models 55 and others use the series' DANFE
            // format.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // The DANFE print format enum is sent by its numeric value.
                ideRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                ideRow.tpImp = "4"; //DANFE NFC-e em Mensagem Eletrônica;
            }
            else
            {
                ideRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }

            // Series 900 forces tpEmis "3" regardless of the emission type stored on the invoice.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                ideRow.tpEmis = "3";
            }
            else
            {
                // The stored emission type is sent by its numeric value; the check right below
                // replaces a zero.
                ideRow.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();
            }
            // An emission type of 0 (unset) is sent as "1". This keeps tpEmis from ever being "0".
            if (ideRow.tpEmis == "" || ideRow.tpEmis == "0")
            {
                ideRow.tpEmis = "1";
            }
            // The check digit comes from the same key object as Id and cNF, so all three stay
            // consistent.
            ideRow.cDV = objChave_Acesso.Digito_Verificador.ToString();
            // The environment enum's number is sent, then normalized to "1" or "2" just below.
            ideRow.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();
            // Any environment value other than 1 or 2 is sent as "1". verProc below then uses the
            // production label.
            if (ideRow.tpAmb != "1" && ideRow.tpAmb != "2")
            {
                ideRow.tpAmb = "1";
            }
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Normal)
            {
                // Normal is forced to "1" instead of its enum number. Every other purpose,
                // including credit and debit notes, sends its enum number unchanged.
                ideRow.finNFe = ((int)1).ToString();
            }
            else
            {
                ideRow.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();
            }
            // Only credit notes carry tpNFCredito and only debit notes carry tpNFDebito. All other
            // purposes leave both empty.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Nota_Credito)
            {
                // The credit-note type is copied as stored, with no trimming or validation.
                ideRow.tpNFCredito = objNota_Fiscal.Nota_Fiscal_Eletronica.tpNFCredito;
                ideRow.tpNFDebito = string.Empty;
            }
            else if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Nota_Debito)
            {
                ideRow.tpNFCredito = string.Empty;
                ideRow.tpNFDebito = objNota_Fiscal.Nota_Fiscal_Eletronica.tpNFDebito;
            }
            else
            {
                ideRow.tpNFCredito = string.Empty;
                ideRow.tpNFDebito = string.Empty;
            }
            // The consumer indicator's number is also compared later as the text "1" when deciding
            // the DIFAL partition group.
            ideRow.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            // The buyer-presence enum is sent by its numeric value.
            ideRow.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
            // cIndOp and dPrevEntrega are never filled by this method.
            ideRow.cIndOp = string.Empty;
            ideRow.dPrevEntrega = string.Empty;
            // Nao_Informado sends an empty indIntermed. Any other value sends its enum number, and
            // only Com_Intermediador adds the intermediary group.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Intermediador_Indicador == clsNota_Fiscal_Eletronica.eindIntermed.Nao_Informado)
            {
                ideRow.indIntermed = string.Empty;
            }
            else
            {
                // Any value other than Nao_Informado sends its enum number here, but the
                // infIntermed group near the end is added only for Com_Intermediador.
                ideRow.indIntermed = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Intermediador_Indicador).ToString();
            }
            // procEmi is always "0" for invoices built here.
            ideRow.procEmi = "0";
            if (ideRow.tpAmb == "2")
            {
                ideRow.verProc = "ATMOS_6_HOMO";
            }
            else
            {
                ideRow.verProc = "ATMOS_6";
            }

            // Emission type Normal, or an unset value of 0, leaves the contingency fields empty.
            // Any other type stamps the database server's current time, not the emission time,
            // together with a fixed justification.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal || objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == 0)
            {
                // No contingency time or justification is sent for normal emission.
                ideRow.dhCont = string.Empty;
                ideRow.xJust = string.Empty;
            }
            else
            {
                DateTime wDhCont = myConexao.Pegar_Data_Servidor();
                if (string.IsNullOrWhiteSpace(xTimeZone))
                {
                    ideRow.dhCont = wDhCont.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    ideRow.dhCont = string.Format("{0}{1}", wDhCont.ToString("yyyy-MM-ddTHH:mm:ss"), xTimeZone);
                }
                // The justification text is fixed and has no accents, whatever the actual
                // contingency type.
                ideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // Series 900 always replaces whatever dhCont and xJust the previous block set, even
            // for normal emission. This timestamp gets the same offset as the other timestamps in
            // this method.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                DateTime wDhCont = myConexao.Pegar_Data_Servidor();
                ideRow.dhCont = string.IsNullOrWhiteSpace(xTimeZone) ? wDhCont.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", wDhCont.ToString("yyyy-MM-ddTHH:mm:ss"), xTimeZone);
                ideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // The ide row is added only after all its fields are set, and before the NFref and
            // gPagAntecipado rows that point to it.
            ideRow.infNFeRow = infNFeRow;
            clsNFe.ide.AddideRow(ideRow);

            // Each reference follows one route. An own invoice with a key becomes refNFe. An own
            // invoice without a key but with CCF and COO becomes an ECF reference. A third-party
            // model 57 becomes refCTe. A third-party model "1" becomes a paper-invoice reference.
            // Any other third-party document becomes refNFe, and a manual key also becomes refNFe.
            // An own invoice with neither a key nor ECF numbers, or a third-party document without
            // a key, adds nothing.
            foreach (clsNota_Fiscal_Referenciada _NFe_Referenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                if (_NFe_Referenciada.Nota_Fiscal_Propria != null)
                {
                    if (_NFe_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        //refNFeRow
                        NewDataSet.NFrefRow NFrefRow = clsNFe.NFref.NewNFrefRow();
                        // refNFe and refNFeSig both receive the same key, and refCTe is cleared.
                        NFrefRow.refNFe = _NFe_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        NFrefRow.refCTe = string.Empty;
                        NFrefRow.refNFeSig = _NFe_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        NFrefRow.ideRow = ideRow;
                        clsNFe.NFref.AddNFrefRow(NFrefRow);
                    }
                    else
                    {
                        // Both counters must be positive; an invoice with only one of them filled
                        // adds no reference at all.
                        if (_NFe_Referenciada.Nota_Fiscal_Propria.ECF_CCF > 0 && _NFe_Referenciada.Nota_Fiscal_Propria.ECF_COO > 0)
                        {
                            //refNFRow
                            NewDataSet.NFrefRow NFrefRow = clsNFe.NFref.NewNFrefRow();
                            // This NFref row carries no key of its own; it exists only as the
                            // parent that the refECF row links to.
                            NFrefRow.refNFe = string.Empty;
                            NFrefRow.refCTe = string.Empty;
                            NFrefRow.refNFeSig = string.Empty;
                            NFrefRow.ideRow = ideRow;
                            clsNFe.NFref.AddNFrefRow(NFrefRow);

                            NewDataSet.refECFRow refECFRow = clsNFe.refECF.NewrefECFRow();
                            // The ECF model comes from the referenced invoice's own series; nCOO
                            // receives ECF_COO and nECF receives ECF_CCF.
                            refECFRow.mod = _NFe_Referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                            refECFRow.nCOO = _NFe_Referenciada.Nota_Fiscal_Propria.ECF_COO.ToString();
                            refECFRow.nECF = _NFe_Referenciada.Nota_Fiscal_Propria.ECF_CCF.ToString();
                            refECFRow.NFrefRow = NFrefRow;
                            clsNFe.refECF.AddrefECFRow(refECFRow);
                        }
                    }
                }
                else if (_NFe_Referenciada.Nota_Fiscal_Terceiros != null)
                {

                    if (_NFe_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        //refNFeRow
                        NewDataSet.NFrefRow NFrefRow = clsNFe.NFref.NewNFrefRow();
                        if (_NFe_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            NFrefRow.refNFe = string.Empty;
                            // A model 57 key goes into refCTe only, leaving both NF-e key fields
                            // empty.
                            NFrefRow.refCTe = _NFe_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            NFrefRow.refNFeSig = string.Empty;
                            NFrefRow.ideRow = ideRow;
                            clsNFe.NFref.AddNFrefRow(NFrefRow);
                        }
                        else if (_NFe_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                        {
                            // Like the ECF route, this keyless NFref row is only the parent for
                            // the refNF group built below.
                            NFrefRow.refNFe = string.Empty;
                            NFrefRow.refCTe = string.Empty;
                            NFrefRow.refNFeSig = string.Empty;
                            NFrefRow.ideRow = ideRow;
                            clsNFe.NFref.AddNFrefRow(NFrefRow);

                            //refNFRow
                            NewDataSet.refNFRow refNFRow = clsNFe.refNF.NewrefNFRow();
                            // A third-party issuer that is neither a supplier nor a client leaves
                            // cUF and CNPJ unset.
                            if (_NFe_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor) {
                                // The state code and CNPJ come from the supplier's commercial
                                // address and record.
                                refNFRow.cUF = _NFe_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                refNFRow.CNPJ = _NFe_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                            }
                            else if (_NFe_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente) {
                                refNFRow.cUF = _NFe_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                refNFRow.CNPJ = _NFe_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                            }
                            // The yyMM format gives four digits: two for the year and two for the
                            // month of the third-party issue date.
                            refNFRow.AAMM = _NFe_Referenciada.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                            // The paper model is always sent as "01", the two-digit form, although
                            // the test above compared against "1".
                            refNFRow.mod = "01";
                            // Only digits are kept, and then leading zeros are stripped. For
                            // example, "007" becomes "7", and an all-zero value becomes empty.
                            refNFRow.serie = Funcoes.Texto.Pegar_Numeros(_NFe_Referenciada.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                            refNFRow.nNF = Funcoes.Texto.Pegar_Numeros(_NFe_Referenciada.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                            refNFRow.NFrefRow = NFrefRow;
                            clsNFe.refNF.AddrefNFRow(refNFRow);
                        }
                        else
                        {
                            // Every third-party model other than 57 and "1" is treated as an NF-e
                            // key.
                            NFrefRow.refNFe = _NFe_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            NFrefRow.refNFeSig = _NFe_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            NFrefRow.refCTe = string.Empty;
                            NFrefRow.ideRow = ideRow;
                            clsNFe.NFref.AddNFrefRow(NFrefRow);
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(_NFe_Referenciada.Chave_Acesso_Manual))
                {
                    //refNFeRow
                    NewDataSet.NFrefRow NFrefRow = clsNFe.NFref.NewNFrefRow();
                    // The manual key is copied exactly as stored, without trimming or digit
                    // filtering.
                    NFrefRow.refNFe = _NFe_Referenciada.Chave_Acesso_Manual;
                    NFrefRow.refNFeSig = _NFe_Referenciada.Chave_Acesso_Manual;
                    NFrefRow.refCTe = string.Empty;
                    NFrefRow.ideRow = ideRow;
                    clsNFe.NFref.AddNFrefRow(NFrefRow);
                }
            }

            // Advance-payment references are emitted only when IBS/CBS is output, and follow the
            // same key-selection order as the references above, minus the ECF and paper routes.
            if (_MOSTRAR_IBSCBS)
            {
                // This list is separate from Notas_Fiscais_Referenciadas, so a document can appear
                // in one, the other or both.
                foreach (clsNota_Fiscal_Referenciada _NFe_Referenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas_gPagAntecipado)
                {
                    if (_NFe_Referenciada.Nota_Fiscal_Propria != null)
                    {
                        if (_NFe_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            // Each advance-payment key becomes its own gPagAntecipado row under
                            // ide.
                            NewDataSet.gPagAntecipadoRow gPagAntecipadoRow = clsNFe.gPagAntecipado.NewgPagAntecipadoRow();
                            gPagAntecipadoRow.refNFe = _NFe_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                            gPagAntecipadoRow.ideRow = ideRow;
                            clsNFe.gPagAntecipado.AddgPagAntecipadoRow(gPagAntecipadoRow);
                        }
                    }
                    else if (_NFe_Referenciada.Nota_Fiscal_Terceiros != null)
                    {
                        if (_NFe_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            NewDataSet.gPagAntecipadoRow gPagAntecipadoRow = clsNFe.gPagAntecipado.NewgPagAntecipadoRow();
                            gPagAntecipadoRow.refNFe = _NFe_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            gPagAntecipadoRow.ideRow = ideRow;
                            clsNFe.gPagAntecipado.AddgPagAntecipadoRow(gPagAntecipadoRow);
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(_NFe_Referenciada.Chave_Acesso_Manual))
                    {
                        NewDataSet.gPagAntecipadoRow gPagAntecipadoRow = clsNFe.gPagAntecipado.NewgPagAntecipadoRow();
                        // A manual key is copied as stored, just as in the regular references.
                        gPagAntecipadoRow.refNFe = _NFe_Referenciada.Chave_Acesso_Manual;
                        gPagAntecipadoRow.ideRow = ideRow;
                        clsNFe.gPagAntecipado.AddgPagAntecipadoRow(gPagAntecipadoRow);
                    }
                }
            }

            //emitRow
            NewDataSet.emitRow emitRow = clsNFe.emit.NewemitRow();
            // The issuer CNPJ is left-padded with zeros to 14 digits.
            emitRow.CNPJ = Funcoes.Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            // Legal name and trade name are copied as stored, without the text cleanup used for
            // address fields.
            emitRow.xNome = objNota_Fiscal.Filial.Razao_Social;
            emitRow.xFant = objNota_Fiscal.Filial.Fantasia;
            // When the branch has no ST registration, IEST is not assigned at all rather than set
            // to empty.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
            {
                emitRow.IEST = objNota_Fiscal.IE_ST;
            }
            // The issuer is always identified by CNPJ, so CPF is cleared.
            emitRow.CPF = string.Empty;
            // IM and CNAE are sent together. CNAE is omitted whenever IM is empty.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                emitRow.IM = objNota_Fiscal.Filial.IM;
                emitRow.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                emitRow.IM = string.Empty;
                emitRow.CNAE = string.Empty;
            }
            // The state registration is copied as stored.
            emitRow.IE = objNota_Fiscal.Filial.IE;
            // CRT is the numeric value of the branch's tax regime. The same text is later saved to
            // fiou_emit_CRT while no protocol exists.
            emitRow.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();
            // The issuer SUFRAMA registration is never sent.
            emitRow.ISUFEmit = string.Empty;
            emitRow.infNFeRow = infNFeRow;
            clsNFe.emit.AddemitRow(emitRow);
            //enderEmitRow
            NewDataSet.enderEmitRow enderEmitRow = clsNFe.enderEmit.NewenderEmitRow();
            // Street, number, complement, district, city name and phone pass through
            // Pegar_Texto_Acertado; city code, state, and CEP are copied as stored.
            enderEmitRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            enderEmitRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
            {
                enderEmitRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            }
            else
            {
                enderEmitRow.xCpl = string.Empty;
            }
            enderEmitRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            enderEmitRow.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            enderEmitRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            enderEmitRow.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            enderEmitRow.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            // Country code and name are fixed here; the issuer's country is never read from its
            // address.
            enderEmitRow.cPais = "1058";
            enderEmitRow.xPais = "BRASIL";
            // The issuer phone is sent at full length, while the recipient phone below is cut to
            // 10 characters.
            enderEmitRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            enderEmitRow.emitRow = emitRow;
            // The issuer address links to the emit row, which was added to its table first.
            clsNFe.enderEmit.AddenderEmitRow(enderEmitRow);

            //destRow
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55"
                || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && ( Funcoes.Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF) || Funcoes.Documentos.Eh_CNPJ_Valido(objNota_Fiscal.Destinatario.CNPJ))))
            {
                // Every model 55 invoice gets a dest row. A model 65 invoice gets one only with a
                // valid CPF or CNPJ, so an anonymous NFC-e has neither dest nor enderDest.
                NewDataSet.destRow destRow = clsNFe.dest.NewdestRow();
                // Both CNPJ and CPF are copied as stored; neither is cleared, so whichever the
                // record holds is sent.
                destRow.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                destRow.CPF = objNota_Fiscal.Destinatario.CPF;
                // Only the digits of the foreign ID are kept.
                destRow.idEstrangeiro = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // On model 55 the name is always sent, after text cleanup.
                    destRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                }
                else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                {
                    // On NFC-e, the generic name "CONSUMIDOR" (compared trimmed and upper-case) is
                    // sent as an empty name.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                    {
                        destRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else
                    {
                        destRow.xNome = string.Empty;
                    }
                }
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // The homologation name is set last, so it replaces any recipient name in that
                    // environment, whatever the model.
                    destRow.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                // A foreign recipient always gets "9" and empty IE, SUFRAMA and IM.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                {
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // An NFC-e recipient is always a non-contributor here, with no IE,
                        // whatever the client record says.
                        destRow.indIEDest = "9";
                        destRow.IE = string.Empty;
                    }
                    else
                    {

                        // The person type comes from the client record when there is one,
                        // otherwise from the supplier. With neither, the recipient is treated as a
                        // legal entity.
                        bool EhPessoaFisica = false;
                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            // The client record's person type decides; a supplier's type is not
                            // consulted when the recipient is also a client.
                            EhPessoaFisica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;

                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            EhPessoaFisica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                        }

                        if (!EhPessoaFisica)
                        {
                            // A legal entity that is neither a client nor a supplier leaves
                            // indIEDest and IE unset.
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // A client flagged as a non-ICMS taxpayer is sent as "9" but keeps
                                // the IE digits. The literal "ISENTO" gives "2" with no IE, and
                                // anything else gives "1" with the IE digits.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    destRow.indIEDest = "9";
                                    destRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);

                                }
                                else if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    // The literal "ISENTO" is matched exactly, so other spellings
                                    // or letter cases fall to the taxpayer branch.
                                    destRow.indIEDest = "2";
                                    destRow.IE = string.Empty;
                                }
                                else
                                {
                                    destRow.indIEDest = "1";
                                    destRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);

                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                // For a supplier the non-contributor flag is not consulted; only
                                // the "ISENTO" literal and the IE decide.
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    destRow.indIEDest = "2";
                                    destRow.IE = string.Empty;
                                }
                                else
                                {
                                    destRow.indIEDest = "1";
                                    destRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);

                                }
                            }
                        }
                        else
                        {
                            // An individual is sent as a taxpayer only when indFinal is 0 and an
                            // IE, or failing that an IP, is filled. Otherwise the value is "9"
                            // with no IE.
                            if ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == 0)
                            {
                                if (!String.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                {
                                    destRow.indIEDest = "1";
                                    destRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else if(!String.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                {
                                    destRow.indIEDest = "1";
                                    destRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                }
                                else
                                {
                                    destRow.indIEDest = "9";
                                    destRow.IE = string.Empty;
                                }
                            }
                            else
                            {
                                destRow.indIEDest = "9";
                                destRow.IE = string.Empty;
                            }
                        }
                    }
                    // SUFRAMA and municipal registration are copied for every domestic recipient,
                    // whichever model.
                    destRow.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    destRow.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    destRow.indIEDest = "9";
                    destRow.IE = string.Empty;
                    destRow.ISUF = string.Empty;
                    destRow.IM = string.Empty;
                }
                // For example, a 70-character address list keeps its first 60 characters before
                // trimming.
                destRow.email = objNota_Fiscal.Destinatario.Email_NFe.Pegar_Esquerda(60).Trim();


                // dest is added to its table before enderDest links to it.
                destRow.infNFeRow = infNFeRow;
                clsNFe.dest.AdddestRow(destRow);

                //enderDestRow
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                {
                    // On model 65 an address is sent only for a client whose code is not "000000";
                    // suppliers and that client code get no address group.
                    NewDataSet.enderDestRow enderDestRow = clsNFe.enderDest.NewenderDestRow();
                    // Only the street is cut to 60 characters; the other address fields are sent
                    // at their cleaned length.
                    enderDestRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro).Pegar_Esquerda(60).Trim();
                    enderDestRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);
                    // The complement is tested after cleanup, so text that cleanup reduces to
                    // empty is sent empty.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                    {
                        enderDestRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        enderDestRow.xCpl = string.Empty;
                    }
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                    {
                        // A blank district is sent as "?" so the field is never empty.
                        enderDestRow.xBairro = "?";
                    }
                    else
                    {
                        enderDestRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        // A foreign recipient gets a fixed municipality code and name, whatever
                        // city the address points to.
                        enderDestRow.cMun = "9999999";
                        enderDestRow.xMun = "EXTERIOR";
                    }
                    else
                    {
                        enderDestRow.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        enderDestRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }
                    // The state abbreviation is sent as stored, including "EX" for a foreign
                    // recipient.
                    enderDestRow.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        enderDestRow.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        // A foreign recipient has no CEP.
                        enderDestRow.CEP = string.Empty;
                    }
                    // Unlike the issuer, the recipient's country code and name come from its
                    // city's country record.
                    enderDestRow.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    enderDestRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                        {
                            // The phone number is cut to its first 10 characters as stored,
                            // including any punctuation.
                            enderDestRow.fone = objNota_Fiscal.Destinatario.Telefone.Pegar_Esquerda(10).Trim();
                        }
                        else
                        {
                            enderDestRow.fone = string.Empty;
                        }
                    }
                    else
                    {
                        // A foreign recipient never gets a phone number.
                        enderDestRow.fone = string.Empty;
                    }
                    enderDestRow.destRow = destRow;
                    // enderDest links to the dest row added just above.
                    clsNFe.enderDest.AddenderDestRow(enderDestRow);
                }
            }

            // The delivery place is added only when a CNPJ or CPF is filled. An address without a
            // document is dropped.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
            {
                // Both documents are copied, so a delivery record holding CPF and CNPJ sends both.
                NewDataSet.entregaRow entregaRow = clsNFe.entrega.NewentregaRow();
                entregaRow.CPF = objNota_Fiscal.Entrega.CPF;
                entregaRow.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                // The delivery city code and state come from the delivery address, not the
                // recipient's.
                entregaRow.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                entregaRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                entregaRow.CEP = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.CEP);
                entregaRow.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                entregaRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                // The complement is copied after cleanup even when empty, unlike the recipient
                // address which tests it first.
                entregaRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                entregaRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                entregaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                entregaRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Nome);
                entregaRow.cPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Codigo_BACEN);
                entregaRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Nome);
                entregaRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Telefone);
                entregaRow.email = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Email);
                entregaRow.IE = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.IE);
                // The delivery row links to infNFe, like dest.
                entregaRow.infNFeRow = infNFeRow;
                clsNFe.entrega.AddentregaRow(entregaRow);
            }

            // Every access entry adds one autXML row, in list order.
            foreach (clsNota_Fiscal_Propria_Acesso_XML _Acesso_XML in objNota_Fiscal.Acesso_XML)
            {
                NewDataSet.autXMLRow autXMLRow = clsNFe.autXML.NewautXMLRow();
                // CNPJ takes precedence over CPF. An entry with neither still adds a row, with
                // both fields left unset.
                if (_Acesso_XML.CNPJ != string.Empty)
                {
                    // CNPJ wins when both are filled, and CPF is cleared.
                    autXMLRow.CNPJ = _Acesso_XML.CNPJ;
                    autXMLRow.CPF = string.Empty;
                }
                else
                {
                    if (_Acesso_XML.CPF != string.Empty)
                    {
                        autXMLRow.CNPJ = string.Empty;
                        autXMLRow.CPF = _Acesso_XML.CPF;
                    }
                }
                // Each autXML row links to infNFe.
                autXMLRow.infNFeRow = infNFeRow;
                clsNFe.autXML.AddautXMLRow(autXMLRow);
            }

            // These accumulators feed the totals block after the item loop and must not be reset
            // inside it.
            decimal nVlrTotIItens = 0;
            // Running sum of the rounded freight shares given to every item except the last; the
            // last item receives Total_Frete minus this sum.
            decimal nVlrTrFrete = 0;
            decimal nVlrTrSeguro = 0;
            decimal nVlrTrDesconto = 0;
            decimal nVlrTrDespesas = 0;
            // Sums returned IPI only from items that emitted an impostoDevol group.
            decimal nVlrPrRateado_vIPIDevol = 0;
            // nItem is one-based and matches the item's position in Itens. The allocation logic
            // relies on this to recognize the last item.
            int nItem = 1;

            // The IBS/CBS accumulators grow only while the flag is true and the item's CST has
            // ind_gIBSCBS set.
            decimal nVlrTotal_vBC = 0;
            decimal nVlrTotal_vIBS = 0;
            // Sums the unrounded vItem of every item; it is rounded once after the loop to give
            // vNFTot.
            decimal nVlrTotal_vItem = 0;
            decimal nVlrTotal_gIBSUF_vIBSUF = 0;
            decimal nVlrTotal_gIBSUF_gDif_vDif = 0;
            decimal nVlrTotal_gIBSMun_vIBSMun = 0;
            decimal nVlrTotal_gIBSMun_gDif_vDif = 0;
            decimal nVlrTotal_gCBS_vCBS = 0;
            decimal nVlrTotal_gCBS_gDif_vDif = 0;
            //******INICIO DA GERACAO DOS ITENS
            foreach (clsNota_Fiscal_Propria_Item _Nota_Fiscal_Item in objNota_Fiscal.Itens)
            {
                //detRow
                NewDataSet.detRow detRow = clsNFe.det.NewdetRow();
                // The item number is sent as plain text with no padding: 1, 2, 3 and so on.
                detRow.nItem = nItem.ToString();
                // det is added before prod, imposto, impostoDevol and DFeReferenciado link to it.
                detRow.infNFeRow = infNFeRow;
                clsNFe.det.AdddetRow(detRow);
                //prodRow
                NewDataSet.prodRow prodRow = clsNFe.prod.NewprodRow();
                // All three start empty for each item; the client mask and order number also feed
                // infAdProd near the end of the loop.
                string _Produto_Descricao = string.Empty;
                string _Produto_Cliente_Mascara = string.Empty;
                string _Produto_Cliente_Nr_Pedido = string.Empty;
                // The client code mask is looked up when the recipient has a client record. The
                // supplier mask is used only when there is no client.
                if (clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial).Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                {
                    _Produto_Cliente_Mascara = Pegar_Texto_Acertado(_Nota_Fiscal_Item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                }
                else if (clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial).Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                {
                    _Produto_Cliente_Mascara = Pegar_Texto_Acertado(_Nota_Fiscal_Item.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                }

                // The customer order number is used only when NFE_PEDIDO_CLIENTE is "1" and the
                // item has one; it then feeds both xPed and infAdProd.
                if (clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial).Valor == "1" && _Nota_Fiscal_Item.Numero_Pedido_Cliente != string.Empty)
                {
                    _Produto_Cliente_Nr_Pedido = Pegar_Texto_Acertado(_Nota_Fiscal_Item.Numero_Pedido_Cliente);
                }

                // cProd is the item's own code after cleanup, not the client's masked code, which
                // goes only to infAdProd.
                prodRow.cProd = Pegar_Texto_Acertado(_Nota_Fiscal_Item.Codigo);
                if (_Nota_Fiscal_Item.Produto.Codigo_GTIN != string.Empty)
                {
                    // A product without GTIN is sent with the literal "SEM GTIN", and the
                    // tributary GTIN below uses the same rule.
                    prodRow.cEAN = _Nota_Fiscal_Item.Produto.Codigo_GTIN;
                }
                else
                {
                    prodRow.cEAN = "SEM GTIN";
                }
                prodRow.cBarra = string.Empty;
                // NFE_DESC_MASK is read per item, once for each pass of the loop.
                if (clsParametro.Pegar(this.myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial).Valor == "1")
                {
                    if (_Nota_Fiscal_Item.Descricao_Mascarada != string.Empty)
                    {
                        // With the parameter on, a blank masked description falls back to the
                        // item's plain description.
                        _Produto_Descricao = Pegar_Texto_Acertado(_Nota_Fiscal_Item.Descricao_Mascarada);
                    }
                    else
                    {
                        _Produto_Descricao = Pegar_Texto_Acertado(_Nota_Fiscal_Item.Descricao);
                    }

                }
                else
                {
                    _Produto_Descricao = Pegar_Texto_Acertado(_Nota_Fiscal_Item.Descricao);
                    // With the description mask parameter off, the item's stored mask is cleared
                    // as a side effect, not just ignored.
                    _Nota_Fiscal_Item.Limpar_Mascara();
                }
                // The chosen description is sent without any length cut here.
                prodRow.xProd = _Produto_Descricao;
                if (!_Nota_Fiscal_Item.Produto.Eh_Servico)
                {
                    prodRow.NCM = _Nota_Fiscal_Item.Produto.NCM;
                }
                else
                {
                    // Services are sent with NCM "00", and that value is what gets saved to
                    // fiot_prod_NCM while no protocol exists.
                    prodRow.NCM = "00";
                }
                // NVE and EXTIPI are never filled by this method.
                prodRow.NVE = string.Empty;
                prodRow.EXTIPI = string.Empty;
                // Only the CFOP digits are sent, for example "5.102" becomes "5102"; the same
                // digits select the fuel and import rules below.
                prodRow.CFOP = Funcoes.Texto.Pegar_Numeros(_Nota_Fiscal_Item.CFOPP.ID);
                prodRow.uCom = Pegar_Texto_Acertado(_Nota_Fiscal_Item.Unidade_Medida.ID);
                // Quantity, unit price and total use 4, 10 and 2 decimal places respectively in
                // the formatted text.
                prodRow.qCom = _Nota_Fiscal_Item.Quantidade.Formatar_Numero_SQL(4);
                prodRow.vUnCom = (_Nota_Fiscal_Item.Valor_Unitario).Formatar_Numero_SQL(10);
                // The same Total_Produto_Servico serves as the weight for freight, insurance,
                // discount and expense allocation.
                prodRow.vProd = _Nota_Fiscal_Item.Total_Produto_Servico.Formatar_Numero_SQL(2);
                // CEST and indEscala keep only their digits, the manufacturer CNPJ is sent
                // unformatted and cBenef is trimmed.
                prodRow.CEST = Funcoes.Texto.Pegar_Numeros(_Nota_Fiscal_Item.CEST);
                prodRow.indEscala = Funcoes.Texto.Pegar_Numeros(_Nota_Fiscal_Item.indEscala);
                prodRow.CNPJFab = _Nota_Fiscal_Item.CNPJFab.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                prodRow.cBenef = _Nota_Fiscal_Item.cBenef.Trim();
                // Safe to dereference IBS_CBS here only because the flag being true guarantees
                // every item has it. The presumed-credit type is sent only when positive.
                if (_MOSTRAR_IBSCBS && _Nota_Fiscal_Item.IBS_CBS.gCredPresIBSZFM_tpCredPresIBSZFM > 0)
                {
                    prodRow.tpCredPresIBSZFM = _Nota_Fiscal_Item.IBS_CBS.gCredPresIBSZFM_tpCredPresIBSZFM.ToString();
                }
                else
                {
                    prodRow.tpCredPresIBSZFM = string.Empty;
                }
                // indBemMovelUsado is never filled.
                prodRow.indBemMovelUsado = string.Empty;
                if (_Nota_Fiscal_Item.Produto.Codigo_GTIN != string.Empty)
                {
                    prodRow.cEANTrib = _Nota_Fiscal_Item.Produto.Codigo_GTIN;
                }
                else
                {
                    prodRow.cEANTrib = "SEM GTIN";
                }
                // cBarraTrib is never filled, like cBarra above.
                prodRow.cBarraTrib = string.Empty;
                if (_Nota_Fiscal_Item.Mascara_Unidade == null)
                {
                    // With no unit conversion, the tributary unit, quantity and price mirror the
                    // commercial ones.
                    prodRow.uTrib = Pegar_Texto_Acertado(_Nota_Fiscal_Item.Unidade_Medida.ID);
                    prodRow.qTrib = _Nota_Fiscal_Item.Quantidade.Formatar_Numero_SQL(4);
                    prodRow.vUnTrib = (_Nota_Fiscal_Item.Valor_Unitario).Formatar_Numero_SQL(10);
                }
                else
                {
                    // With a unit conversion, the taxable quantity is converted and the taxable
                    // unit price is recomputed as the item total divided by it, rounded to 10
                    // places. For example, 10 boxes of 12 with a total of 60.00 give qTrib 120 and
                    // vUnTrib 0.5. A zero converted quantity leaves vUnTrib at 0.
                    decimal nQuantTrib = _Nota_Fiscal_Item.Mascara_Unidade.Pegar_Quantidade_Total_Destino(_Nota_Fiscal_Item.Quantidade);
                    // Stays zero unless the converted quantity is positive, which also keeps the
                    // division below from dividing by zero.
                    decimal nUnitTrib = 0;
                    if (nQuantTrib > 0)
                    {
                        nUnitTrib = Math.Round(_Nota_Fiscal_Item.Total_Produto_Servico / nQuantTrib, 10, MidpointRounding.AwayFromZero);
                    }
                    // The tributary unit is the conversion's destination unit.
                    prodRow.uTrib = Pegar_Texto_Acertado(_Nota_Fiscal_Item.Mascara_Unidade.Unidade_Medida_Destino.ID);
                    prodRow.qTrib = nQuantTrib.Formatar_Numero_SQL(4);
                    prodRow.vUnTrib = nUnitTrib.Formatar_Numero_SQL(10);
                }
                if (!_Nota_Fiscal_Item.Item_Entra_Total_Nota)
                {
                    // Items excluded from the invoice total are sent with indTot "0"; every other
                    // item gets "1".
                    prodRow.indTot = "0";
                }
                else
                {
                    prodRow.indTot = "1";
                }
                if ((!string.IsNullOrWhiteSpace(_Produto_Cliente_Nr_Pedido)))
                {
                    // For example, an order number of 20 characters keeps its first 15, then is
                    // trimmed and cleaned.
                    prodRow.xPed = Pegar_Texto_Acertado(_Produto_Cliente_Nr_Pedido.Pegar_Esquerda(15).Trim());
                }
                else
                {
                    prodRow.xPed = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(_Nota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                {
                    // Stays empty when the recipient has no client record, so a supplier recipient
                    // always gets the raw position text.
                    string _xMaskPosicao = string.Empty;

                    if (objNota_Fiscal.Destinatario.Cliente != null) {
                        // The parameter name embeds the client ID, so each client can have its own
                        // position format.
                        _xMaskPosicao = string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);
                        _xMaskPosicao = clsParametro.Pegar(this.myConexao, _xMaskPosicao).Valor;
                    }

                    if (!string.IsNullOrWhiteSpace(_xMaskPosicao))
                    {
                        try
                        {
                            // A per-client parameter NFE_nItemPed_MASK_CUST_<client ID> holds a
                            // .NET numeric format for the order position. For example, "00000"
                            // turns "7" into "00007". A position that is not an integer falls back
                            // to the raw text.
                            prodRow.nItemPed = Convert.ToInt32(_Nota_Fiscal_Item.Posicao_Pedido_Compra_Cliente).ToString(_xMaskPosicao);
                        }
                        catch
                        {
                            prodRow.nItemPed = _Nota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        // Without a client-specific format, the position text is sent as stored.
                        prodRow.nItemPed = _Nota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    // An item with no order position sends an empty nItemPed.
                    prodRow.nItemPed = string.Empty;
                }
                try
                {
                    // A position whose digits add up to zero is sent empty. Empty or non-numeric
                    // values throw inside Convert, which is swallowed, leaving the value as it is.
                    if (Convert.ToInt32(Funcoes.Texto.Pegar_Numeros(prodRow.nItemPed)) == 0)
                    {
                        prodRow.nItemPed = string.Empty;
                    }
                }
                catch { }
                // An empty Guid means no FCI. Any other value is sent in upper case and also
                // repeated in infAdProd.
                if (_Nota_Fiscal_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    prodRow.nFCI = _Nota_Fiscal_Item.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    prodRow.nFCI = string.Empty;
                }
                // nRECOPI is never filled.
                prodRow.nRECOPI = string.Empty;
                // All four allocation fields start as zero text, so an invoice with no freight,
                // insurance, discount or expense sends 0.00 in each.
                prodRow.vFrete = decimal.Zero.Formatar_Numero_SQL(2);
                prodRow.vSeg = decimal.Zero.Formatar_Numero_SQL(2);
                prodRow.vDesc = decimal.Zero.Formatar_Numero_SQL(2);
                prodRow.vOutro = decimal.Zero.Formatar_Numero_SQL(2);
                if (objNota_Fiscal.Total_Frete > decimal.Zero)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item takes the whole freight total with no rounding step.
                        prodRow.vFrete = objNota_Fiscal.Total_Frete.Formatar_Numero_SQL(2);
                    }
                    else if (nItem < objNota_Fiscal.Itens.Count)
                    {
                        // Freight is split in proportion to each item's share of
                        // Total_Quantidade_x_Unitario, rounded to 2 places. The last item takes
                        // the remainder so the parts add up exactly to the invoice total. For
                        // example, 10.00 of freight over three items of 100 each (base 300) gives
                        // 3.33, 3.33 and 3.34. The base must be non-zero, or decimal division
                        // throws once there are two or more items.
                        nVlrRateio = Math.Round(_Nota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Frete, 2, MidpointRounding.AwayFromZero);
                        // Only the rounded share is added, so the last item's remainder absorbs
                        // every rounding difference.
                        nVlrTrFrete += nVlrRateio;
                        // The share is written as 2-decimal text, and that same text is parsed
                        // back later for vItem.
                        prodRow.vFrete = nVlrRateio.Formatar_Numero_SQL(2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && nItem == objNota_Fiscal.Itens.Count)
                    {
                        // The remainder depends on nItem being equal to Itens.Count only on the
                        // last pass. That is why nItem is incremented only at the very end of the
                        // loop body.
                        nVlrRateio = objNota_Fiscal.Total_Frete - nVlrTrFrete;
                        // The remainder is taken from the running sum of earlier shares, not
                        // recomputed from the item's own weight.
                        prodRow.vFrete = nVlrRateio.Formatar_Numero_SQL(2);
                    }
                }
                else
                {
                    // Zero freight gives every item 0.00.
                    prodRow.vFrete = decimal.Zero.Formatar_Numero_SQL(2);
                }
                if (objNota_Fiscal.Total_Seguro > decimal.Zero)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item takes the whole insurance total.
                        prodRow.vSeg = objNota_Fiscal.Total_Seguro.Formatar_Numero_SQL(2);
                    }
                    else if (nItem < objNota_Fiscal.Itens.Count)
                    {
                        // Insurance uses the same proportional split with the remainder on the
                        // last item. nVlrRateio is shared with freight and expenses, but each
                        // branch reassigns it before use.
                        nVlrRateio = Math.Round(_Nota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Seguro, 2, MidpointRounding.AwayFromZero);
                        nVlrTrSeguro += nVlrRateio;
                        prodRow.vSeg = nVlrRateio.Formatar_Numero_SQL(2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && nItem == objNota_Fiscal.Itens.Count)
                    {
                        // The last item receives whatever insurance is left after the rounded
                        // earlier shares.
                        nVlrRateio = objNota_Fiscal.Total_Seguro - nVlrTrSeguro;
                        prodRow.vSeg = nVlrRateio.Formatar_Numero_SQL(2);
                    }
                }
                else
                {
                    prodRow.vSeg = decimal.Zero.Formatar_Numero_SQL(2);
                }
                // Declared inside the loop, so each item starts with no discount before the
                // allocation below.
                decimal nVlrDesconto = 0.0M;
                if (objNota_Fiscal.Total_Desconto > decimal.Zero)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item takes the whole discount total.
                        nVlrDesconto = objNota_Fiscal.Total_Desconto;
                    }
                    else if (nItem < objNota_Fiscal.Itens.Count)
                    {
                        // Discount uses the same proportional split. Unlike the others, it is held
                        // in nVlrDesconto so that vDesc is written in a single place below. A
                        // negative remainder is sent as zero.
                        nVlrDesconto = Math.Round(_Nota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Desconto, 2, MidpointRounding.AwayFromZero);
                        // The running discount sum receives only the rounded share, like freight.
                        nVlrTrDesconto += nVlrDesconto;
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && nItem == objNota_Fiscal.Itens.Count)
                    {
                        // The remainder is computed here and then passes through the positivity
                        // test below before being written.
                        nVlrDesconto = objNota_Fiscal.Total_Desconto - nVlrTrDesconto;

                    }
                }
                if (nVlrDesconto > decimal.Zero)
                {
                    // The discount text written here is read back twice: by the Simples Nacional
                    // credit calculation and by the vItem calculation.
                    prodRow.vDesc = nVlrDesconto.Formatar_Numero_SQL(2);
                }
                else
                {
                    prodRow.vDesc = decimal.Zero.Formatar_Numero_SQL(2);
                }
                if (objNota_Fiscal.Total_Despesas_Acessorias > decimal.Zero)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item takes the whole accessory-expense total.
                        prodRow.vOutro = objNota_Fiscal.Total_Despesas_Acessorias.Formatar_Numero_SQL(2);
                    }
                    else if (nItem < objNota_Fiscal.Itens.Count)
                    {
                        // Accessory expenses use the same proportional split, with the running sum
                        // in nVlrTrDespesas and the remainder on the last item.
                        nVlrRateio = Math.Round(_Nota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Despesas_Acessorias, 2, MidpointRounding.AwayFromZero);

                        nVlrTrDespesas += nVlrRateio;
                        prodRow.vOutro = nVlrRateio.Formatar_Numero_SQL(2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && nItem == objNota_Fiscal.Itens.Count)
                    {
                        // The last item receives the expenses left after the earlier rounded
                        // shares.
                        nVlrRateio = objNota_Fiscal.Total_Despesas_Acessorias - nVlrTrDespesas;
                        prodRow.vOutro = nVlrRateio.Formatar_Numero_SQL(2);
                    }
                }
                else
                {
                    // Zero expenses give every item 0.00.
                    prodRow.vOutro = decimal.Zero.Formatar_Numero_SQL(2);
                }
                // prod is added only after all allocation fields are set; DI, detExport and comb
                // rows link to it afterwards.
                prodRow.detRow = detRow;
                clsNFe.prod.AddprodRow(prodRow);
                // Each import declaration adds one DI row under prod, and each of its additions
                // adds an adi row under that DI.
                foreach (clsNota_Fiscal_Propria_Item_DI _DI_Add in _Nota_Fiscal_Item.Declaracoes_Importacao)
                {
                    NewDataSet.DIRow DIRow = clsNFe.DI.NewDIRow();
                    DIRow.nDI = Pegar_Texto_Acertado(_DI_Add.Numero);
                    // Registration and clearance dates use the yyyy-MM-dd form with no time part.
                    DIRow.dDI = _DI_Add.Data_Registro.ToString("yyyy-MM-dd");
                    DIRow.xLocDesemb = Pegar_Texto_Acertado(_DI_Add.Local_Desembaraco);
                    DIRow.UFDesemb = Pegar_Texto_Acertado(_DI_Add.UF_Desembaraco);
                    DIRow.dDesemb = _DI_Add.Data_Desembaraco.ToString("yyyy-MM-dd");
                    // Transport route and intermediation type are sent by their enum numbers.
                    DIRow.tpViaTransp = ((int)_DI_Add.Via_Transporte).ToString();
                    DIRow.vAFRMM = _DI_Add.Valor_AFRMM.Formatar_Numero_SQL(2);
                    DIRow.tpIntermedio = ((int)_DI_Add.Tipo_Intermediacao).ToString();
                    // The acquirer is always identified by CNPJ; CPF is cleared.
                    DIRow.CNPJ = _DI_Add.Adquirente_CNPJ;
                    DIRow.CPF = string.Empty;
                    // A declaration without an acquirer state sends an empty UFTerceiro.
                    if (_DI_Add.Adquirente_UF != null)
                    {
                        DIRow.UFTerceiro = _DI_Add.Adquirente_UF.Sigla;
                    }
                    else
                    {
                        DIRow.UFTerceiro = string.Empty;
                    }
                    // The exporter code passes through the same text cleanup as the other DI text
                    // fields.
                    DIRow.cExportador = Pegar_Texto_Acertado(_DI_Add.Codigo_Exportador);
                    DIRow.prodRow = prodRow;
                    clsNFe.DI.AddDIRow(DIRow);
                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao _DI_Adicao_Add in _DI_Add.Adicoes)
                    {
                        NewDataSet.adiRow adiRow = clsNFe.adi.NewadiRow();
                        if (_DI_Adicao_Add.Numero == int.MinValue || _DI_Adicao_Add.Numero == 0)
                        {
                            adiRow.nAdicao = string.Empty;
                        }
                        else
                        {
                            // Addition numbers of 0 or int.MinValue are treated as absent and sent
                            // empty.
                            adiRow.nAdicao = ((decimal)_DI_Adicao_Add.Numero).Formatar_Numero_SQL(0);
                        }
                        // The sequential number is cast to decimal only so it can be formatted
                        // with zero decimal places.
                        adiRow.nSeqAdic = ((decimal)_DI_Adicao_Add.Sequencial).Formatar_Numero_SQL(0);
                        // Manufacturer code and drawback number are cleaned; the addition discount
                        // uses 2 decimals.
                        adiRow.cFabricante = Pegar_Texto_Acertado(_DI_Adicao_Add.Codigo_Fabricante);
                        adiRow.vDescDI = _DI_Adicao_Add.Valor_Desconto.Formatar_Numero_SQL(2);
                        adiRow.nDraw = Pegar_Texto_Acertado(_DI_Adicao_Add.Numero_Drawback);
                        adiRow.DIRow = DIRow;
                        clsNFe.adi.AddadiRow(adiRow);
                    }
                }
                // Each export entry adds one detExport row under prod.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao _I_Export in _Nota_Fiscal_Item.Informacoes_Exportacao)
                {
                    NewDataSet.detExportRow detExportRow = clsNFe.detExport.NewdetExportRow();
                    detExportRow.nDraw = Pegar_Texto_Acertado(_I_Export.Numero_Drawback);
                    detExportRow.prodRow = prodRow;
                    clsNFe.detExport.AdddetExportRow(detExportRow);
                    // An export entry always adds detExport. The indirect-export group is added
                    // only when a registration number is filled.
                    if (!string.IsNullOrWhiteSpace(_I_Export.Numero_Registro_Exportacao))
                    {
                        NewDataSet.exportIndRow exportIndRow = clsNFe.exportInd.NewexportIndRow();
                        // The registration number is copied as stored, and the exported quantity
                        // uses 2 decimals.
                        exportIndRow.nRE = _I_Export.Numero_Registro_Exportacao;
                        exportIndRow.chNFe = _I_Export.Chave_Acesso_Referenciada.Chave_Acesso;
                        exportIndRow.qExport = _I_Export.Quantidade_Exportado.Formatar_Numero_SQL(2);
                        exportIndRow.detExportRow = detExportRow;
                        clsNFe.exportInd.AddexportIndRow(exportIndRow);
                    }
                }
                //____________________________________________________________________________________________________________________________________________
                //combRow
                //____________________________________________________________________________________________________________________________________________
                string _Cfopp = Funcoes.Texto.Pegar_Numeros(_Nota_Fiscal_Item.CFOPP.ID);
                // Only items whose CFOP digits are in this list get a fuel group. A missing ANP
                // code still emits the group, with empty code and description.
                if (_Cfopp == "1651"
                    || _Cfopp == "1652"
                    || _Cfopp == "1653"
                    || _Cfopp == "1658"
                    || _Cfopp == "1659"
                    || _Cfopp == "1660"
                    || _Cfopp == "1661"
                    || _Cfopp == "1662"
                    || _Cfopp == "1663"
                    || _Cfopp == "1664"
                    || _Cfopp == "2651"
                    || _Cfopp == "2652"
                    || _Cfopp == "2653"
                    || _Cfopp == "2658"
                    || _Cfopp == "2659"
                    || _Cfopp == "2660"
                    || _Cfopp == "2661"
                    || _Cfopp == "2662"
                    || _Cfopp == "2663"
                    || _Cfopp == "2664"
                    || _Cfopp == "3651"
                    || _Cfopp == "3652"
                    || _Cfopp == "3653"
                    || _Cfopp == "5651"
                    || _Cfopp == "5652"
                    || _Cfopp == "5653"
                    || _Cfopp == "5654"
                    || _Cfopp == "5655"
                    || _Cfopp == "5656"
                    || _Cfopp == "5657"
                    || _Cfopp == "5658"
                    || _Cfopp == "5659"
                    || _Cfopp == "5660"
                    || _Cfopp == "5661"
                    || _Cfopp == "5662"
                    || _Cfopp == "5663"
                    || _Cfopp == "5664"
                    || _Cfopp == "5665"
                    || _Cfopp == "5666"
                    || _Cfopp == "5667"
                    || _Cfopp == "6651"
                    || _Cfopp == "6652"
                    || _Cfopp == "6653"
                    || _Cfopp == "6654"
                    || _Cfopp == "6655"
                    || _Cfopp == "6656"
                    || _Cfopp == "6657"
                    || _Cfopp == "6658"
                    || _Cfopp == "6659"
                    || _Cfopp == "6660"
                    || _Cfopp == "6661"
                    || _Cfopp == "6662"
                    || _Cfopp == "6663"
                    || _Cfopp == "6664"
                    || _Cfopp == "6665"
                    || _Cfopp == "6666"
                    || _Cfopp == "6667"
                    || _Cfopp == "7651"
                    || _Cfopp == "7654"
                    || _Cfopp == "7667"
                    )
                {
                    // The fuel group is built for matching items only, with most numeric fields
                    // fixed at zero.
                    NewDataSet.combRow combRow = clsNFe.comb.NewcombRow();
                    if (_Nota_Fiscal_Item.Produto.Codigo_ANP != null)
                    {

                        combRow.cProdANP = _Nota_Fiscal_Item.Produto.Codigo_ANP.ID;
                        combRow.descANP = _Nota_Fiscal_Item.Produto.Codigo_ANP.Descricao;
                        // Both branches set the same zero percentages, so the ANP code only
                        // affects cProdANP and descANP.
                        if (_Nota_Fiscal_Item.Produto.Codigo_ANP.ID == "210203001")
                        {
                            combRow.pGLP = decimal.Zero.Formatar_Numero_SQL(4);
                            combRow.pGNn = decimal.Zero.Formatar_Numero_SQL(4);
                            combRow.pGNi = decimal.Zero.Formatar_Numero_SQL(4);
                            combRow.vPart = decimal.Zero.Formatar_Numero_SQL(2);
                        }
                        else
                        {

                            combRow.pGLP = decimal.Zero.Formatar_Numero_SQL(4);
                            combRow.pGNn = decimal.Zero.Formatar_Numero_SQL(4);
                            combRow.pGNi = decimal.Zero.Formatar_Numero_SQL(4);
                            combRow.vPart = decimal.Zero.Formatar_Numero_SQL(2);

                        }
                    }
                    else
                    {
                        // Without an ANP record, code and description are sent empty while the
                        // zero fields are still set.
                        combRow.cProdANP = string.Empty;
                        combRow.descANP = string.Empty;
                        combRow.pGLP = decimal.Zero.Formatar_Numero_SQL(4);
                        combRow.pGNn = decimal.Zero.Formatar_Numero_SQL(4);
                        combRow.pGNi = decimal.Zero.Formatar_Numero_SQL(4);
                        combRow.vPart = decimal.Zero.Formatar_Numero_SQL(2);
                    }
                    // CODIF, temperature quantity and biodiesel percentage are always zero; the
                    // consumption state is the recipient's.
                    combRow.CODIF = decimal.Zero.Formatar_Numero_SQL(2);
                    combRow.qTemp = decimal.Zero.Formatar_Numero_SQL(4);
                    combRow.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    combRow.pBio = decimal.Zero.Formatar_Numero_SQL(4);
                    // The comb row links to prod, like DI and detExport.
                    combRow.prodRow = prodRow;
                    clsNFe.comb.AddcombRow(combRow);
                }

                // imposto is added after prod and before ICMS, IPI, II, PIS, COFINS and the other
                // tax groups that link to it.
                NewDataSet.impostoRow impostoRow = clsNFe.imposto.NewimpostoRow();
                impostoRow.detRow = detRow;
                // A zero or negative transparency total is sent as 0.00.
                if (_Nota_Fiscal_Item.Lei_Transparencia_Valor_Total > 0.0M)
                {
                    impostoRow.vTotTrib = _Nota_Fiscal_Item.Lei_Transparencia_Valor_Total.Formatar_Numero_SQL(2);
                }
                else
                {
                    impostoRow.vTotTrib = decimal.Zero.Formatar_Numero_SQL(2);
                }
                // The imposto row is added once per item, before any of its tax children.
                clsNFe.imposto.AddimpostoRow(impostoRow);

                // Origin defaults to "0" when the item has none. CST is read directly, so a null
                // CST_ICMS throws here.
                string _Origem = string.Empty;
                string _Cst = string.Empty;
                string _Csosn = string.Empty;
                // The ICMS parent is added before the CST or CSOSN decides which child, if any, it
                // gets.
                NewDataSet.ICMSRow ICMSRow = clsNFe.ICMS.NewICMSRow();
                ICMSRow.impostoRow = impostoRow;
                clsNFe.ICMS.AddICMSRow(ICMSRow);

                if (_Nota_Fiscal_Item.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(_Nota_Fiscal_Item.CST_ICMS_Origem.ID))
                {
                    _Origem = _Nota_Fiscal_Item.CST_ICMS_Origem.ID;
                    if (_Origem == string.Empty)
                    {
                        _Origem = "0";
                    }
                }
                else
                {
                    _Origem = "0";
                }
                _Cst = _Nota_Fiscal_Item.CST_ICMS.ID;

                if (_Nota_Fiscal_Item.CSOSN != null && !string.IsNullOrWhiteSpace(_Nota_Fiscal_Item.CSOSN.ID))
                {
                    // A null or blank CSOSN leaves the variable empty, which the Simples Nacional
                    // default below then replaces.
                    _Csosn = _Nota_Fiscal_Item.CSOSN.ID;
                }
                // A Simples Nacional item with no CSOSN is sent as 101, so it also receives the
                // credit fields computed from the branch rate.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional && string.IsNullOrWhiteSpace(_Csosn))
                {
                    _Csosn = "101";
                }
                // Only the Simples_Nacional regime value selects the CSOSN groups. Every other
                // regime goes through CST. A CST or CSOSN that matches no case below leaves the
                // ICMS row with no child group.
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    // The CST is matched as exact text, so "0" or " 00" match no case and leave
                    // ICMS without a child group.
                    switch (_Cst)
                    {
                        case "00":

                            // CST 00 sends the full item rate with the value net of FCP. For
                            // example, ICMS_Valor 20.00 and vFCP 2.00 give vICMS 18.00.
                            NewDataSet.ICMS00Row ICMS00Row = clsNFe.ICMS00.NewICMS00Row();
                            ICMS00Row.orig = _Origem;
                            ICMS00Row.CST = "00";
                            // The own-ICMS base mode is fixed at "0" for CSTs 00, 10, 20, 70 and
                            // 90.
                            ICMS00Row.modBC = "0";
                            ICMS00Row.vBC = _Nota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                            ICMS00Row.pICMS = _Nota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                            ICMS00Row.vICMS = (_Nota_Fiscal_Item.ICMS_Valor - _Nota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);
                            ICMS00Row.pFCP = _Nota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                            ICMS00Row.vFCP = _Nota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);
                            ICMS00Row.ICMSRow = ICMSRow;
                            clsNFe.ICMS00.AddICMS00Row(ICMS00Row);
                            break;
                        // CST 10 carries both the own ICMS and the substitution fields.
                        case "10":
                            NewDataSet.ICMS10Row ICMS10Row = clsNFe.ICMS10.NewICMS10Row();
                            ICMS10Row.orig = _Origem;
                            ICMS10Row.CST = "10";
                            ICMS10Row.modBC = "0";
                            ICMS10Row.vBC = _Nota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                            // Under CST 10, pICMS and vICMS are reported net of FCP, which goes in
                            // its own fields. For example, an item rate of 18 with pFCP 2 gives
                            // pICMS 16.00. The other CSTs send the item rate and value as stored.
                            ICMS10Row.pICMS = (_Nota_Fiscal_Item.ICMS_Aliquota - _Nota_Fiscal_Item.ICMS_pFCP).Formatar_Numero_SQL(2);
                            ICMS10Row.vICMS = (_Nota_Fiscal_Item.ICMS_Valor - _Nota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);
                            ICMS10Row.vBCFCP = _Nota_Fiscal_Item.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                            ICMS10Row.pFCP = _Nota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                            ICMS10Row.vFCP = _Nota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);
                            // The ST base mode is fixed at "4" in every ICMS and CSOSN group that
                            // has ST fields, and pRedBCST is always zero.
                            ICMS10Row.modBCST = "4";
                            // The margin percentage is the item's IVA value, sent as stored.
                            ICMS10Row.pMVAST = _Nota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                            ICMS10Row.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS10Row.vBCST = _Nota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                            if (_Nota_Fiscal_Item.ICMS_pICMSST > decimal.Zero)
                            {
                                ICMS10Row.pICMSST = _Nota_Fiscal_Item.ICMS_pICMSST.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                // When the item has no ST rate of its own, the destination state's
                                // internal rate is used, minus the FCP-ST rate. For example, 20
                                // minus 2 gives 18.00. The Simples Nacional cases below use the
                                // internal rate without subtracting FCP-ST.
                                ICMS10Row.pICMSST = (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - _Nota_Fiscal_Item.ICMS_pFCPST).Formatar_Numero_SQL(2);
                            }
                            // ST value and FCP-ST fields are copied from the item; only pICMSST
                            // has a fallback.
                            ICMS10Row.vICMSST = _Nota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                            ICMS10Row.vBCFCPST = _Nota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2); 
                            ICMS10Row.pFCPST = _Nota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                            ICMS10Row.vFCPST = _Nota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);
                            // The ST desoneration fields are always zero and empty.
                            ICMS10Row.vICMSSTDeson = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS10Row.motDesICMSST = string.Empty;
                            ICMS10Row.ICMSRow = ICMSRow;
                            clsNFe.ICMS10.AddICMS10Row(ICMS10Row);
                            break;
                        // CST 20 sends the reduction percentage from ICMS_Reducao_Aliquota along
                        // with the reduced base.
                        case "20":
                            NewDataSet.ICMS20Row ICMS20Row = clsNFe.ICMS20.NewICMS20Row();
                            ICMS20Row.orig = _Origem;
                            ICMS20Row.CST = "20";
                            ICMS20Row.modBC = "0";
                            ICMS20Row.pRedBC = _Nota_Fiscal_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                            ICMS20Row.vBC = _Nota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                            ICMS20Row.pICMS = _Nota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                            ICMS20Row.vBCFCP = _Nota_Fiscal_Item.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                            ICMS20Row.pFCP = _Nota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                            ICMS20Row.vFCP = _Nota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);
                            ICMS20Row.vICMS = (_Nota_Fiscal_Item.ICMS_Valor - _Nota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);
                            // The desonerated amount and its reason code are copied from the item.
                            ICMS20Row.vICMSDeson = _Nota_Fiscal_Item.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                            ICMS20Row.motDesICMS = _Nota_Fiscal_Item.NFE_motDesICMS;
                            // indDeduzDeson is fixed at "1" in every group that has it: CSTs 20,
                            // 30, 40, 41, 50, 70 and 90.
                            ICMS20Row.indDeduzDeson = "1";
                            ICMS20Row.ICMSRow = ICMSRow;
                            clsNFe.ICMS20.AddICMS20Row(ICMS20Row);
                            break;
                        // CST 30 has no own-ICMS base or value, only the ST and desoneration
                        // fields.
                        case "30":
                            NewDataSet.ICMS30Row ICMS30Row = clsNFe.ICMS30.NewICMS30Row();
                            ICMS30Row.orig = _Origem;
                            ICMS30Row.CST = "30";
                            ICMS30Row.modBCST = "4";
                            ICMS30Row.pMVAST = _Nota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                            ICMS30Row.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS30Row.vBCST = _Nota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                            if (_Nota_Fiscal_Item.ICMS_pICMSST > decimal.Zero)
                            {
                                ICMS30Row.pICMSST = _Nota_Fiscal_Item.ICMS_pICMSST.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                // Same fallback as CST 10: the destination state's internal rate
                                // minus the FCP-ST rate.
                                ICMS30Row.pICMSST = (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - _Nota_Fiscal_Item.ICMS_pFCPST).Formatar_Numero_SQL(2);
                            }
                            ICMS30Row.vICMSST = _Nota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                            ICMS30Row.vBCFCPST = _Nota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                            ICMS30Row.pFCPST = _Nota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                            ICMS30Row.vFCPST = _Nota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);

                            ICMS30Row.vICMSDeson = _Nota_Fiscal_Item.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                            ICMS30Row.motDesICMS = _Nota_Fiscal_Item.NFE_motDesICMS;
                            ICMS30Row.indDeduzDeson = "1";
                            ICMS30Row.ICMSRow = ICMSRow;
                            clsNFe.ICMS30.AddICMS30Row(ICMS30Row);
                            break;
                        // CSTs 40, 41 and 50 share the ICMS40 group and keep their own code in
                        // CST.
                        case "40":
                        case "41":
                        case "50":
                            NewDataSet.ICMS40Row ICMS40Row = clsNFe.ICMS40.NewICMS40Row();
                            ICMS40Row.orig = _Origem;
                            ICMS40Row.CST = _Cst;
                            ICMS40Row.vICMSDeson = _Nota_Fiscal_Item.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                            ICMS40Row.motDesICMS = _Nota_Fiscal_Item.NFE_motDesICMS;
                            ICMS40Row.indDeduzDeson = "1";
                            ICMS40Row.ICMSRow = ICMSRow;
                            clsNFe.ICMS40.AddICMS40Row(ICMS40Row);
                            break;
                        // CST 51 adds the deferral fields on top of base, rate and value.
                        case "51":
                            NewDataSet.ICMS51Row ICMS51Row = clsNFe.ICMS51.NewICMS51Row();
                            ICMS51Row.orig = _Origem;
                            ICMS51Row.CST = "51";
                            if (!_Nota_Fiscal_Item.ICMS_Diferimento_modBC.IsNullOrWhiteSpace())
                            {
                                ICMS51Row.modBC = _Nota_Fiscal_Item.ICMS_Diferimento_modBC;
                            }
                            else
                            {
                                // Without a stored base mode, CST 51 defaults to "3".
                                ICMS51Row.modBC = "3";
                            }
                            ICMS51Row.pRedBC = _Nota_Fiscal_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                            ICMS51Row.vBC = _Nota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                            ICMS51Row.pICMS = _Nota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                            // Operation value, deferral percentage and deferred amount come from
                            // the item's deferral fields.
                            ICMS51Row.vICMSOp = _Nota_Fiscal_Item.ICMS_Diferimento_vICMSOp.Formatar_Numero_SQL(2);
                            ICMS51Row.pDif = _Nota_Fiscal_Item.ICMS_Diferimento_pDif.Formatar_Numero_SQL(2);
                            ICMS51Row.vICMSDif = _Nota_Fiscal_Item.ICMS_Diferimento_vICMSDif.Formatar_Numero_SQL(2);
                            ICMS51Row.vICMS = (_Nota_Fiscal_Item.ICMS_Valor - _Nota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);
                            ICMS51Row.vBCFCP = _Nota_Fiscal_Item.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                            ICMS51Row.pFCP = _Nota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                            ICMS51Row.vFCP = _Nota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);

                            // The FCP deferral percentage and value are copied the same way.
                            ICMS51Row.pFCPDif = _Nota_Fiscal_Item.ICMS_Diferimento_pFCPDif.Formatar_Numero_SQL(2);
                            ICMS51Row.vFCPDif = _Nota_Fiscal_Item.ICMS_Diferimento_vFCPDif.Formatar_Numero_SQL(2);

                            // cBenefRBC is empty and vFCPEfet zero in both CST 51 and CST 90.
                            ICMS51Row.cBenefRBC = string.Empty;
                            ICMS51Row.vFCPEfet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS51Row.ICMSRow = ICMSRow;
                            clsNFe.ICMS51.AddICMS51Row(ICMS51Row);
                            break;
                        // CST 60 reports ST already retained: base, rate and value from the item,
                        // every other field zero.
                        case "60":
                            NewDataSet.ICMS60Row ICMS60Row = clsNFe.ICMS60.NewICMS60Row();
                            ICMS60Row.orig = _Origem;
                            ICMS60Row.CST = "60";
                            ICMS60Row.vBCSTRet = _Nota_Fiscal_Item.ICMS_vBCSTRet.Formatar_Numero_SQL(2);
                            ICMS60Row.pST = _Nota_Fiscal_Item.ICMS_pST.Formatar_Numero_SQL(2);
                            ICMS60Row.vICMSSTRet = _Nota_Fiscal_Item.ICMS_vICMSSTRet.Formatar_Numero_SQL(2);
                            ICMS60Row.vBCFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS60Row.pFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS60Row.vFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS60Row.vICMSSubstituto = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS60Row.pRedBCEfet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS60Row.vBCEfet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS60Row.pICMSEfet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS60Row.vICMSEfet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS60Row.ICMSRow = ICMSRow;
                            clsNFe.ICMS60.AddICMS60Row(ICMS60Row);

                            break;
                        // CST 70 combines the CST 20 reduction fields with the CST 10 substitution
                        // fields, sending the full item rate.
                        case "70":
                            NewDataSet.ICMS70Row ICMS70Row = clsNFe.ICMS70.NewICMS70Row();
                            ICMS70Row.orig = _Origem;
                            ICMS70Row.CST = "70";
                            ICMS70Row.modBC = "0";
                            ICMS70Row.pRedBC = _Nota_Fiscal_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                            ICMS70Row.vBC = _Nota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                            ICMS70Row.pICMS = _Nota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                            ICMS70Row.vICMS = (_Nota_Fiscal_Item.ICMS_Valor - _Nota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);
                            ICMS70Row.vBCFCP = _Nota_Fiscal_Item.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                            ICMS70Row.pFCP = _Nota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                            ICMS70Row.vFCP = _Nota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);
                            ICMS70Row.modBCST = "4";
                            ICMS70Row.pMVAST = _Nota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                            ICMS70Row.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS70Row.vBCST = _Nota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                            if (_Nota_Fiscal_Item.ICMS_pICMSST > decimal.Zero)
                            {
                                ICMS70Row.pICMSST = _Nota_Fiscal_Item.ICMS_pICMSST.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                ICMS70Row.pICMSST = (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - _Nota_Fiscal_Item.ICMS_pFCPST).Formatar_Numero_SQL(2);
                            }
                            ICMS70Row.vICMSST = _Nota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                            ICMS70Row.vBCFCPST = _Nota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                            ICMS70Row.pFCPST = _Nota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                            ICMS70Row.vFCPST = _Nota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);
                            ICMS70Row.vICMSDeson = _Nota_Fiscal_Item.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                            ICMS70Row.motDesICMS = _Nota_Fiscal_Item.NFE_motDesICMS;
                            ICMS70Row.indDeduzDeson = "1";
                            ICMS70Row.vICMSSTDeson = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS70Row.motDesICMSST = string.Empty;
                            ICMS70Row.ICMSRow = ICMSRow;
                            clsNFe.ICMS70.AddICMS70Row(ICMS70Row);
                            break;
                        // CST 90 carries every field group: own ICMS, reduction, deferral,
                        // substitution and desoneration.
                        case "90":
                            NewDataSet.ICMS90Row ICMS90Row = clsNFe.ICMS90.NewICMS90Row();
                            ICMS90Row.orig = _Origem;
                            ICMS90Row.CST = "90";
                            ICMS90Row.modBC = "0";
                            ICMS90Row.vBC = _Nota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                            ICMS90Row.pRedBC = _Nota_Fiscal_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                            ICMS90Row.pICMS = _Nota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                            ICMS90Row.vICMS = (_Nota_Fiscal_Item.ICMS_Valor - _Nota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);
                            ICMS90Row.vBCFCP = _Nota_Fiscal_Item.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                            ICMS90Row.pFCP = _Nota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                            ICMS90Row.vFCP = _Nota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);
                            // The deferral values are copied as for CST 51.
                            ICMS90Row.vICMSOp = _Nota_Fiscal_Item.ICMS_Diferimento_vICMSOp.Formatar_Numero_SQL(2);
                            ICMS90Row.pDif = _Nota_Fiscal_Item.ICMS_Diferimento_pDif.Formatar_Numero_SQL(2);
                            ICMS90Row.vICMSDif = _Nota_Fiscal_Item.ICMS_Diferimento_vICMSDif.Formatar_Numero_SQL(2);


                            ICMS90Row.pFCPDif = _Nota_Fiscal_Item.ICMS_Diferimento_pFCPDif.Formatar_Numero_SQL(2);
                            ICMS90Row.vFCPDif = _Nota_Fiscal_Item.ICMS_Diferimento_vFCPDif.Formatar_Numero_SQL(2);

                            ICMS90Row.cBenefRBC = string.Empty;
                            ICMS90Row.vFCPEfet = decimal.Zero.Formatar_Numero_SQL(2);

                            // ST mode "4" and zero ST reduction, as in the other groups with ST
                            // fields.
                            ICMS90Row.modBCST = "4";
                            ICMS90Row.pMVAST = _Nota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                            ICMS90Row.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS90Row.vBCST = _Nota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                            if (_Nota_Fiscal_Item.ICMS_pICMSST > decimal.Zero)
                            {
                                ICMS90Row.pICMSST = _Nota_Fiscal_Item.ICMS_pICMSST.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                ICMS90Row.pICMSST = (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - _Nota_Fiscal_Item.ICMS_pFCPST).Formatar_Numero_SQL(2);
                            }
                            ICMS90Row.vICMSST = _Nota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                            ICMS90Row.vBCFCPST = _Nota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                            ICMS90Row.pFCPST = _Nota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                            ICMS90Row.vFCPST = _Nota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);
                            ICMS90Row.vICMSDeson = _Nota_Fiscal_Item.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                            ICMS90Row.motDesICMS = _Nota_Fiscal_Item.NFE_motDesICMS;
                            ICMS90Row.indDeduzDeson = "1";
                            ICMS90Row.vICMSSTDeson = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMS90Row.motDesICMSST = string.Empty;
                            ICMS90Row.ICMSRow = ICMSRow;
                            clsNFe.ICMS90.AddICMS90Row(ICMS90Row);
                            break;
                    }
                }
                else
                {
                    // Only the Simples Nacional regime reaches here, and an empty CSOSN has
                    // already become "101", so the switch always has a code.
                    switch (_Csosn)
                    {
                        //Tributada pelo Simples Nacional com permissão de crédito.
                        //Deve informar: pCredSN e vCredICMSSN
                        case "101":

                            NewDataSet.ICMSSN101Row ICMSSN101Row = clsNFe.ICMSSN101.NewICMSSN101Row();
                            ICMSSN101Row.orig = _Origem;
                            ICMSSN101Row.CSOSN = "101";
                            // The credit rate is the branch's Simples Nacional rate, not an item
                            // value.
                            ICMSSN101Row.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                            // The CSOSN 101 credit is applied to the product total minus this
                            // item's allocated discount. vDesc has already been formatted as text,
                            // so it is parsed back with an English culture to read the dot as the
                            // decimal separator. For example, a rate of 2.50, a total of 1000.00
                            // and a discount of 100.00 give 22.50.
                            ICMSSN101Row.vCredICMSSN = (objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0M * (_Nota_Fiscal_Item.Total_Produto_Servico - Convert.ToDecimal(prodRow.vDesc, new System.Globalization.CultureInfo("en")))).Formatar_Numero_SQL(2);
                            ICMSSN101Row.ICMSRow = ICMSRow;
                            clsNFe.ICMSSN101.AddICMSSN101Row(ICMSSN101Row);
                            break;
                        //Tributada sem permissão de Crédito
                        //Não precisa informar crédito
                        case "102":
                        case "103":
                        case "300":
                        case "400":
                            // CSOSNs 102, 103, 300 and 400 share the same group, which holds only
                            // origin and code.
                            NewDataSet.ICMSSN102Row ICMSSN102Row = clsNFe.ICMSSN102.NewICMSSN102Row();
                            ICMSSN102Row.orig = _Origem;
                            ICMSSN102Row.CSOSN = _Csosn;
                            ICMSSN102Row.ICMSRow = ICMSRow;
                            clsNFe.ICMSSN102.AddICMSSN102Row(ICMSSN102Row);
                            break;
                        //Tributada pelo Simples Nacional com ICMS por substituição tributária.
                        //Deve informar: pMVAST, pRedBCST, vBCST, pICMSST, vICMSST, pCredSN e vCredICMSSN
                        case "201":
                            // CSOSN 201 sends ST fields plus the Simples Nacional credit.
                            NewDataSet.ICMSSN201Row ICMSSN201Row = clsNFe.ICMSSN201.NewICMSSN201Row();
                            ICMSSN201Row.orig = _Origem;
                            ICMSSN201Row.CSOSN = "201";                            
                            ICMSSN201Row.modBCST = "4";
                            // A zero or negative IVA is sent as 0.00.
                            if (_Nota_Fiscal_Item.IVA > 0.0M)
                            {
                                ICMSSN201Row.pMVAST = _Nota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                ICMSSN201Row.pMVAST = decimal.Zero.Formatar_Numero_SQL(2);
                            }
                            ICMSSN201Row.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN201Row.vBCST = _Nota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                            if (_Nota_Fiscal_Item.ICMS_pICMSST > decimal.Zero)
                            {
                                ICMSSN201Row.pICMSST = _Nota_Fiscal_Item.ICMS_pICMSST.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                ICMSSN201Row.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                            }
                            ICMSSN201Row.vICMSST = _Nota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                            ICMSSN201Row.vBCFCPST = _Nota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                            ICMSSN201Row.pFCPST = _Nota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                            ICMSSN201Row.vFCPST = _Nota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);
                            // The same branch rate is sent as pCredSN for 101, 201 and,
                            // conditionally, 900.
                            ICMSSN201Row.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                            // The same credit rule as CSOSN 101 applies here: Simples Nacional
                            // rate times (item total minus allocated discount).
                            ICMSSN201Row.vCredICMSSN = (objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0M * (_Nota_Fiscal_Item.Total_Produto_Servico - Convert.ToDecimal(prodRow.vDesc, new System.Globalization.CultureInfo("en")))).Formatar_Numero_SQL(2);
                            ICMSSN201Row.ICMSRow = ICMSRow;
                            clsNFe.ICMSSN201.AddICMSSN201Row(ICMSSN201Row);
                            break;
                        //Tributada pelo Simples Nacional com ICMS por substituição tributária.
                        //Deve informar: pMVAST, pRedBCST, vBCST, pICMSST, vICMSST
                        case "202":
                        case "203":
                            // CSOSNs 202 and 203 share the ST group without any credit fields.
                            NewDataSet.ICMSSN202Row ICMSSN202Row = clsNFe.ICMSSN202.NewICMSSN202Row();
                            ICMSSN202Row.orig = _Origem;
                            ICMSSN202Row.CSOSN = _Csosn;                            
                            ICMSSN202Row.modBCST = "4";
                            if (_Nota_Fiscal_Item.IVA > 0.0M)
                            {
                                ICMSSN202Row.pMVAST = _Nota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                ICMSSN202Row.pMVAST = decimal.Zero.Formatar_Numero_SQL(2);
                            }
                            ICMSSN202Row.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN202Row.vBCST = _Nota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                            if (_Nota_Fiscal_Item.ICMS_pICMSST > decimal.Zero)
                            {
                                ICMSSN202Row.pICMSST = _Nota_Fiscal_Item.ICMS_pICMSST.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                ICMSSN202Row.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                            }
                            ICMSSN202Row.vICMSST = _Nota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                            ICMSSN202Row.vBCFCPST = _Nota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                            ICMSSN202Row.pFCPST = _Nota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                            ICMSSN202Row.vFCPST = _Nota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);
                            ICMSSN202Row.ICMSRow = ICMSRow;
                            clsNFe.ICMSSN202.AddICMSSN202Row(ICMSSN202Row);
                            break;
                        case "500":
                            // CSOSN 500 reports retained ST, mirroring CST 60 with all other
                            // fields zero.
                            NewDataSet.ICMSSN500Row ICMSSN500Row = clsNFe.ICMSSN500.NewICMSSN500Row();
                            ICMSSN500Row.orig = _Origem;
                            ICMSSN500Row.CSOSN = "500";
                            ICMSSN500Row.vBCSTRet = _Nota_Fiscal_Item.ICMS_vBCSTRet.Formatar_Numero_SQL(2);
                            ICMSSN500Row.pST = _Nota_Fiscal_Item.ICMS_pST.Formatar_Numero_SQL(2);
                            ICMSSN500Row.vICMSSTRet = _Nota_Fiscal_Item.ICMS_vICMSSTRet.Formatar_Numero_SQL(2);
                            ICMSSN500Row.vBCFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN500Row.pFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN500Row.vFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN500Row.vICMSSubstituto = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN500Row.pRedBCEfet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN500Row.vBCEfet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN500Row.pICMSEfet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN500Row.vICMSEfet = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN500Row.ICMSRow = ICMSRow;
                            clsNFe.ICMSSN500.AddICMSSN500Row(ICMSSN500Row);
                            break;
                        case "900":
                            // CSOSN 900 sends own ICMS, ST and, conditionally, credit fields.
                            NewDataSet.ICMSSN900Row ICMSSN900Row = clsNFe.ICMSSN900.NewICMSSN900Row();
                            ICMSSN900Row.orig = _Origem;
                            ICMSSN900Row.CSOSN = "900";
                            ICMSSN900Row.modBC = "0";
                            ICMSSN900Row.vBC = _Nota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                            // A zero or negative reduction is sent as 0.00.
                            if (_Nota_Fiscal_Item.ICMS_Reducao_Aliquota > 0.0M)
                            {
                                ICMSSN900Row.pRedBC = _Nota_Fiscal_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                ICMSSN900Row.pRedBC = decimal.Zero.Formatar_Numero_SQL(2);
                            }
                            ICMSSN900Row.pICMS = _Nota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                            // Unlike the CST groups, this vICMS is the full ICMS_Valor, not net of
                            // FCP.
                            ICMSSN900Row.vICMS = _Nota_Fiscal_Item.ICMS_Valor.Formatar_Numero_SQL(2);
                            ICMSSN900Row.modBCST = "4";
                            if (_Nota_Fiscal_Item.IVA > 0.0M)
                            {
                                ICMSSN900Row.pMVAST = _Nota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                ICMSSN900Row.pMVAST = decimal.Zero.Formatar_Numero_SQL(2);
                            }
                            ICMSSN900Row.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                            ICMSSN900Row.vBCST = _Nota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                            if (_Nota_Fiscal_Item.ICMS_pICMSST > decimal.Zero)
                            {
                                ICMSSN900Row.pICMSST = _Nota_Fiscal_Item.ICMS_pICMSST.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                ICMSSN900Row.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                            }
                            ICMSSN900Row.vICMSST = _Nota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                            ICMSSN900Row.vBCFCPST = _Nota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                            ICMSSN900Row.pFCPST = _Nota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                            ICMSSN900Row.vFCPST = _Nota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);
                            if (_Nota_Fiscal_Item.Total_Produto_Servico > 0.0M && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0.0M)
                            {
                                ICMSSN900Row.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                                // CSOSN 900 reports the credit only when both the item total and
                                // the Simples Nacional rate are positive. Otherwise both fields
                                // are the plain text "0", not the 2-decimal form used elsewhere.
                                ICMSSN900Row.vCredICMSSN = (objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0M * (_Nota_Fiscal_Item.Total_Produto_Servico - Convert.ToDecimal(prodRow.vDesc, new System.Globalization.CultureInfo("en")))).Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                ICMSSN900Row.pCredSN = "0";
                                ICMSSN900Row.vCredICMSSN = "0";
                            }
                            ICMSSN900Row.ICMSRow = ICMSRow;
                            clsNFe.ICMSSN900.AddICMSSN900Row(ICMSSN900Row);
                            break;
                    }
                }

                //****************************************************************
                //_______________IPI_________________________________________
                //****************************************************************
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    // IPI is never emitted for model 65. Otherwise the group appears when a CST is
                    // set or the rate is positive. A null CST then defaults to "50" and a blank
                    // enquadramento code to "999".
                    if ((_Nota_Fiscal_Item.CST_IPI != null && !string.IsNullOrWhiteSpace(_Nota_Fiscal_Item.CST_IPI.ID)) || _Nota_Fiscal_Item.IPI_Aliquota > decimal.Zero)
                    {
                        // The IPI parent is added before its CST decides between the taxed and
                        // non-taxed child.
                        NewDataSet.IPIRow IPIRow = clsNFe.IPI.NewIPIRow();
                        // Producer CNPJ and seal code are never filled, and the seal quantity is
                        // always zero.
                        IPIRow.CNPJProd = string.Empty;
                        IPIRow.cSelo = string.Empty;
                        IPIRow.qSelo = decimal.Zero.Formatar_Numero_SQL(2);
                        // The enquadramento code falls back to "999" when the item has none.
                        if (string.IsNullOrWhiteSpace(_Nota_Fiscal_Item.CENQ_IPI))
                        {
                            IPIRow.cEnq = "999";
                        }
                        else
                        {
                            IPIRow.cEnq = _Nota_Fiscal_Item.CENQ_IPI;
                        }
                        // IPI links to imposto like the other tax groups.
                        IPIRow.impostoRow = impostoRow;
                        clsNFe.IPI.AddIPIRow(IPIRow);

                        string _cstIPI = string.Empty;
                        // A null CST, which can reach here only through a positive rate, is sent
                        // as "50".
                        if (_Nota_Fiscal_Item.CST_IPI == null)
                        {
                            _cstIPI = "50";
                        }
                        else
                        {
                            _cstIPI = _Nota_Fiscal_Item.CST_IPI.ID;
                        }
                        // Only CSTs 00, 49, 50 and 99 carry base, rate and value. Any other code,
                        // including unknown ones, is sent as the non-taxed group with just the
                        // CST.
                        switch (_cstIPI)
                        {
                            case "00": //Entrada com recuperação de crédito
                            case "49": //Outras entradas
                            case "50": //Saída tributada
                            case "99": //Outras saídas

                                // The taxed group carries the CST chosen above along with base,
                                // rate and value.
                                NewDataSet.IPITribRow IPITribRow = clsNFe.IPITrib.NewIPITribRow();
                                IPITribRow.CST = _cstIPI;
                                // With no IPI base stored but a positive rate, the item's product
                                // total is sent as the base.
                                if (_Nota_Fiscal_Item.IPI_BC_Valor > 0.0M)
                                {
                                    IPITribRow.vBC = _Nota_Fiscal_Item.IPI_BC_Valor.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    if (_Nota_Fiscal_Item.IPI_Aliquota > 0.0M)
                                    {
                                        IPITribRow.vBC = _Nota_Fiscal_Item.Total_Produto_Servico.Formatar_Numero_SQL(2);
                                    }
                                    else
                                    {
                                        IPITribRow.vBC = decimal.Zero.Formatar_Numero_SQL(2);
                                    }
                                }
                                // Rate and value come straight from the item; the unit fields use
                                // 2 and 4 decimals.
                                IPITribRow.pIPI = _Nota_Fiscal_Item.IPI_Aliquota.Formatar_Numero_SQL(2);
                                IPITribRow.vIPI = _Nota_Fiscal_Item.IPI_Valor.Formatar_Numero_SQL(2);
                                IPITribRow.qUnid = _Nota_Fiscal_Item.IPI_qUnid.Formatar_Numero_SQL(2);
                                IPITribRow.vUnid = _Nota_Fiscal_Item.IPI_vUnid.Formatar_Numero_SQL(4);
                                IPITribRow.IPIRow = IPIRow;
                                clsNFe.IPITrib.AddIPITribRow(IPITribRow);
                                break;
                            default:

                                // The non-taxed group carries only the CST.
                                NewDataSet.IPINTRow IPINTRow = clsNFe.IPINT.NewIPINTRow();
                                IPINTRow.CST = _cstIPI;
                                IPINTRow.IPIRow = IPIRow;
                                clsNFe.IPINT.AddIPINTRow(IPINTRow);
                                break;
                        }
                    }
                }

                //****************************************************************
                //_______________II________________________________________________
                //****************************************************************
                bool vGerarII = false;
                // The digits are taken again from the same CFOP, giving the same value the fuel
                // test used.
                _Cfopp = Funcoes.Texto.Pegar_Numeros(_Nota_Fiscal_Item.CFOPP.ID);
                // II is emitted when the item has an II base or value, or when its CFOP starts
                // with 3, except for the five CFOPs listed. Those are emitted only if they carry
                // values.
                if (_Nota_Fiscal_Item.II_BC_Valor > decimal.Zero || _Nota_Fiscal_Item.II_Valor > decimal.Zero)
                {
                    // Any positive II base or value forces the group, whatever the CFOP.
                    vGerarII = true;
                }
                else if (Funcoes.Texto.Pegar_Esquerda(_Cfopp, 1) == "3")
                {
                    // Within the CFOPs starting with 3, these five are excluded unless they carry
                    // II values.
                    switch (_Cfopp)
                    {
                        case "3201":
                        case "3202":
                        case "3211":
                        case "3503":
                        case "3553":
                            vGerarII = false;
                            break;
                        default:
                            vGerarII = true;
                            break;
                    }
                }
                else
                {
                    vGerarII = false;
                }

                if (vGerarII)
                {
                    // The base, customs expenses, II and IOF are copied from the item with 2
                    // decimals.
                    NewDataSet.IIRow IIRow = clsNFe.II.NewIIRow();
                    IIRow.vBC = _Nota_Fiscal_Item.II_BC_Valor.Formatar_Numero_SQL(2);
                    IIRow.vDespAdu = _Nota_Fiscal_Item.II_Valor_Despesas_Aduaneiras.Formatar_Numero_SQL(2);
                    IIRow.vII = _Nota_Fiscal_Item.II_Valor.Formatar_Numero_SQL(2);
                    IIRow.vIOF = _Nota_Fiscal_Item.II_Valor_IOF.Formatar_Numero_SQL(2);
                    // Only items that emit an II group add to vII, so the invoice total matches
                    // the emitted groups.
                    nVlrTotIItens = nVlrTotIItens + _Nota_Fiscal_Item.II_Valor;
                    IIRow.impostoRow = impostoRow;
                    clsNFe.II.AddIIRow(IIRow);
                }
                //****************************************************************
                //_______________PIS_________________________________________
                //****************************************************************
                NewDataSet.PISRow PISRow = clsNFe.PIS.NewPISRow();
                // Every item gets a PIS parent, whatever the model or regime.
                PISRow.impostoRow = impostoRow;
                clsNFe.PIS.AddPISRow(PISRow);

                string _Cstpis = string.Empty;
                // A missing PIS CST is inferred from the value: "01" when PIS is positive, "08"
                // otherwise. COFINS below follows the same rule.
                if (_Nota_Fiscal_Item.CST_PIS == null || string.IsNullOrWhiteSpace(_Nota_Fiscal_Item.CST_PIS.ID))
                {
                    if (_Nota_Fiscal_Item.PIS_Valor > decimal.Zero)
                    {
                        _Cstpis = "01";
                    }
                    else
                    {
                        _Cstpis = "08";
                    }
                }
                else
                {
                    // A stored CST is used as is and matched as exact text below.
                    _Cstpis = _Nota_Fiscal_Item.CST_PIS.ID;
                }
                // CSTs 01 and 02 use the rate group, 04 to 09 the non-taxed group, and every other
                // code the "other" group, with zero quantity fields.
                switch (_Cstpis)
                {
                    case "01":
                    case "02":
                        // The rate group sends base, rate and value from the item.
                        NewDataSet.PISAliqRow PISAliqRow = clsNFe.PISAliq.NewPISAliqRow();
                        PISAliqRow.CST = _Cstpis;
                        PISAliqRow.vBC = _Nota_Fiscal_Item.PIS_BC_Valor.Formatar_Numero_SQL(2);
                        PISAliqRow.pPIS = _Nota_Fiscal_Item.PIS_Aliquota.Formatar_Numero_SQL(2);
                        PISAliqRow.vPIS = _Nota_Fiscal_Item.PIS_Valor.Formatar_Numero_SQL(2);
                        PISAliqRow.PISRow = PISRow;
                        clsNFe.PISAliq.AddPISAliqRow(PISAliqRow);
                        break;
                    case "04":
                    case "05":
                    case "06":
                    case "07":
                    case "08":
                    case "09":
                        // The non-taxed group carries only the CST.
                        NewDataSet.PISNTRow PISNTRow = clsNFe.PISNT.NewPISNTRow();
                        PISNTRow.CST = _Cstpis;
                        PISNTRow.PISRow = PISRow;
                        clsNFe.PISNT.AddPISNTRow(PISNTRow);
                        break;
                    default:
                        // The other group sends base, rate and value, with the quantity-based
                        // fields always zero.
                        NewDataSet.PISOutrRow PISOutrRow = clsNFe.PISOutr.NewPISOutrRow();
                        PISOutrRow.CST = _Cstpis;
                        PISOutrRow.vBC = _Nota_Fiscal_Item.PIS_BC_Valor.Formatar_Numero_SQL(2);
                        PISOutrRow.pPIS = _Nota_Fiscal_Item.PIS_Aliquota.Formatar_Numero_SQL(2);
                        PISOutrRow.vPIS = _Nota_Fiscal_Item.PIS_Valor.Formatar_Numero_SQL(2);
                        PISOutrRow.qBCProd = decimal.Zero.Formatar_Numero_SQL(2);
                        PISOutrRow.vAliqProd = decimal.Zero.Formatar_Numero_SQL(2);
                        PISOutrRow.PISRow = PISRow;
                        clsNFe.PISOutr.AddPISOutrRow(PISOutrRow);
                        break;
                }
                // Only CST 05 adds a PIS-ST group. Its rate is the item's plain PIS rate, while
                // its base and value come from the ST fields.
                if (_Cstpis == "05")
                {
                    // The PIS-ST base and value come from the item's PISST fields.
                    NewDataSet.PISSTRow PISSTRow = clsNFe.PISST.NewPISSTRow();
                    PISSTRow.vBC = _Nota_Fiscal_Item.PISST_vBC.Formatar_Numero_SQL(2);
                    PISSTRow.pPIS = _Nota_Fiscal_Item.PIS_Aliquota.Formatar_Numero_SQL(2);
                    PISSTRow.vPIS = _Nota_Fiscal_Item.PISST_vPIS.Formatar_Numero_SQL(2);
                    PISSTRow.qBCProd = decimal.Zero.Formatar_Numero_SQL(2);
                    PISSTRow.vAliqProd = decimal.Zero.Formatar_Numero_SQL(2);
                    // indSomaPISST is always empty.
                    PISSTRow.indSomaPISST = string.Empty;
                    PISSTRow.impostoRow = impostoRow;
                    clsNFe.PISST.AddPISSTRow(PISSTRow);
                }
                //****************************************************************
                //_______________COFINS____________________________________________
                //****************************************************************
                NewDataSet.COFINSRow COFINSRow = clsNFe.COFINS.NewCOFINSRow();
                // Every item gets a COFINS parent too.
                COFINSRow.impostoRow = impostoRow;
                clsNFe.COFINS.AddCOFINSRow(COFINSRow);

                string _Cstcofins = string.Empty;
                // A missing COFINS CST follows the same rule: "01" when COFINS is positive, "08"
                // otherwise.
                if (_Nota_Fiscal_Item.CST_COFINS == null || string.IsNullOrWhiteSpace(_Nota_Fiscal_Item.CST_COFINS.ID))
                {
                    if (_Nota_Fiscal_Item.COFINS_Valor > decimal.Zero)
                    {
                        _Cstcofins = "01";
                    }
                    else
                    {
                        _Cstcofins = "08";
                    }
                }
                else
                {
                    _Cstcofins = _Nota_Fiscal_Item.CST_COFINS.ID;
                }
                switch (_Cstcofins)
                {
                    case "01":
                    case "02":
                        // CSTs 01 and 02 use the COFINS rate group, as with PIS.
                        NewDataSet.COFINSAliqRow COFINSAliqRow = clsNFe.COFINSAliq.NewCOFINSAliqRow();
                        COFINSAliqRow.CST = _Cstcofins;
                        COFINSAliqRow.vBC = _Nota_Fiscal_Item.COFINS_BC_Valor.Formatar_Numero_SQL(2);
                        COFINSAliqRow.pCOFINS = _Nota_Fiscal_Item.COFINS_Aliquota.Formatar_Numero_SQL(2);
                        COFINSAliqRow.vCOFINS = _Nota_Fiscal_Item.COFINS_Valor.Formatar_Numero_SQL(2);
                        COFINSAliqRow.COFINSRow = COFINSRow;
                        clsNFe.COFINSAliq.AddCOFINSAliqRow(COFINSAliqRow);
                        break;
                    case "04":
                    case "05":
                    case "06":
                    case "07":
                    case "08":
                    case "09":
                        // CSTs 04 to 09 use the non-taxed group with only the CST.
                        NewDataSet.COFINSNTRow COFINSNTRow = clsNFe.COFINSNT.NewCOFINSNTRow();
                        COFINSNTRow.CST = _Cstcofins;
                        COFINSNTRow.COFINSRow = COFINSRow;
                        clsNFe.COFINSNT.AddCOFINSNTRow(COFINSNTRow);
                        break;
                    default:
                        // Every other code uses the other group, with zero quantity fields.
                        NewDataSet.COFINSOutrRow cofOutrRow = clsNFe.COFINSOutr.NewCOFINSOutrRow();
                        cofOutrRow.CST = _Cstcofins;
                        cofOutrRow.vBC = _Nota_Fiscal_Item.COFINS_BC_Valor.Formatar_Numero_SQL(2);
                        cofOutrRow.pCOFINS = _Nota_Fiscal_Item.COFINS_Aliquota.Formatar_Numero_SQL(2);
                        cofOutrRow.vCOFINS = _Nota_Fiscal_Item.COFINS_Valor.Formatar_Numero_SQL(2);
                        cofOutrRow.qBCProd = decimal.Zero.Formatar_Numero_SQL(2);
                        cofOutrRow.vAliqProd = decimal.Zero.Formatar_Numero_SQL(2);
                        cofOutrRow.COFINSRow = COFINSRow;
                        clsNFe.COFINSOutr.AddCOFINSOutrRow(cofOutrRow);
                        break;
                }
                // Only CST 05 adds a COFINS-ST group. Its rate is the item's plain COFINS rate.
                if (_Cstcofins == "05")
                {
                    // The COFINS-ST base and value come from the item's COFINSST fields, and
                    // indSomaCOFINSST is empty.
                    NewDataSet.COFINSSTRow COFINSSTRow = clsNFe.COFINSST.NewCOFINSSTRow();
                    COFINSSTRow.vBC = _Nota_Fiscal_Item.COFINSST_vBC.Formatar_Numero_SQL(2);
                    COFINSSTRow.pCOFINS = _Nota_Fiscal_Item.COFINS_Aliquota.Formatar_Numero_SQL(2);
                    COFINSSTRow.vCOFINS = _Nota_Fiscal_Item.COFINSST_vCOFINS.Formatar_Numero_SQL(2);
                    COFINSSTRow.qBCProd = decimal.Zero.Formatar_Numero_SQL(2);
                    COFINSSTRow.vAliqProd = decimal.Zero.Formatar_Numero_SQL(2);
                    COFINSSTRow.indSomaCOFINSST = string.Empty;
                    COFINSSTRow.impostoRow = impostoRow;
                    clsNFe.COFINSST.AddCOFINSSTRow(COFINSSTRow);
                }
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // dest[0] always exists here, because model 55 always adds a dest row above.
                    // The partition group is emitted only for an interstate sale to a final
                    // consumer whose indIEDest is "9", and only when one of the two partition
                    // values is positive.
                    if (ideRow.idDest == "2" && ideRow.indFinal == "1" && clsNFe.dest[0].indIEDest == "9")
                    {
                        if (_Nota_Fiscal_Item.ICMS_DIFAL_vICMSUFRemet > decimal.Zero || _Nota_Fiscal_Item.ICMS_DIFAL_vICMSUFDest > decimal.Zero)
                        {
                            NewDataSet.ICMSUFDestRow ICMSUFDestRow = clsNFe.ICMSUFDest.NewICMSUFDestRow();
                            // vBCFCPUFDest receives the same base value as vBCUFDest.
                            ICMSUFDestRow.vBCFCPUFDest = _Nota_Fiscal_Item.ICMS_DIFAL_vBCUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDestRow.vBCUFDest = _Nota_Fiscal_Item.ICMS_DIFAL_vBCUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDestRow.pFCPUFDest = _Nota_Fiscal_Item.ICMS_DIFAL_pFCPUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDestRow.pICMSUFDest = _Nota_Fiscal_Item.ICMS_DIFAL_pICMSUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDestRow.pICMSInter = _Nota_Fiscal_Item.ICMS_DIFAL_pICMSInter.Formatar_Numero_SQL(2);
                            ICMSUFDestRow.pICMSInterPart = _Nota_Fiscal_Item.ICMS_DIFAL_pICMSInterPart.Formatar_Numero_SQL(2);
                            ICMSUFDestRow.vFCPUFDest = _Nota_Fiscal_Item.ICMS_DIFAL_vFCPUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDestRow.vICMSUFDest = _Nota_Fiscal_Item.ICMS_DIFAL_vICMSUFDest.Formatar_Numero_SQL(2);
                            // The remaining rates and values are copied from the item's DIFAL
                            // fields.
                            ICMSUFDestRow.vICMSUFRemet = _Nota_Fiscal_Item.ICMS_DIFAL_vICMSUFRemet.Formatar_Numero_SQL(2);
                            ICMSUFDestRow.impostoRow = impostoRow;
                            clsNFe.ICMSUFDest.AddICMSUFDestRow(ICMSUFDestRow);
                        }
                    }
                }


                if (_MOSTRAR_IBSCBS)
                {
                    // While the flag is true every item gets an IBSCBS group with its CST and
                    // classification.
                    NewDataSet.IBSCBSRow IBSCBSRow = clsNFe.IBSCBS.NewIBSCBSRow();
                    IBSCBSRow.CST = _Nota_Fiscal_Item.IBS_CBS.CST_ID;
                    IBSCBSRow.cClassTrib = _Nota_Fiscal_Item.IBS_CBS.cClassTrib;
                    // indDoacao is always empty.
                    IBSCBSRow.indDoacao = string.Empty;
                    IBSCBSRow.impostoRow = impostoRow;
                    clsNFe.IBSCBS.AddIBSCBSRow(IBSCBSRow);
                    // The detailed IBS/CBS groups follow the CST's ind_gIBSCBS flag. Without it,
                    // only CST and classification are sent and nothing is added to the totals.
                    if (_Nota_Fiscal_Item.IBS_CBS.CST.ind_gIBSCBS)
                    {
                        // The detailed group carries the base and the total IBS, both also added
                        // to the invoice totals.
                        NewDataSet.gIBSCBSRow gIBSCBSRow = clsNFe.gIBSCBS.NewgIBSCBSRow();
                        gIBSCBSRow.vBC = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_vBC.Formatar_Numero_SQL(2);
                        // The IBS/CBS totals add up the raw item decimals, not the formatted
                        // strings. They are only rounded when formatted for the total rows.
                        nVlrTotal_vBC += _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_vBC;
                        gIBSCBSRow.vIBS = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_vIBS.Formatar_Numero_SQL(2);
                        nVlrTotal_vIBS += _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_vIBS;
                        gIBSCBSRow.IBSCBSRow = IBSCBSRow;
                        clsNFe.gIBSCBS.AddgIBSCBSRow(gIBSCBSRow);
                        // The state IBS part always appears within the detailed group; its amount
                        // joins the state IBS total.
                        NewDataSet.gIBSUFRow gIBSUFRow = clsNFe.gIBSUF.NewgIBSUFRow();
                        gIBSUFRow.pIBSUF = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_pIBSUF.Formatar_Numero_SQL(2);
                        gIBSUFRow.vIBSUF = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_vIBSUF.Formatar_Numero_SQL(2);
                        nVlrTotal_gIBSUF_vIBSUF += _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_vIBSUF;
                        gIBSUFRow.gIBSCBSRow = gIBSCBSRow;
                        clsNFe.gIBSUF.AddgIBSUFRow(gIBSUFRow);
                        // A reduction group is emitted only for a positive reduction rate. Each of
                        // the state, municipal and CBS parts is checked independently.
                        if (_Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gRed_pRedAliq > decimal.Zero)
                        {
                            // The reduction row links to the state IBS part.
                            NewDataSet.gRedRow gRed_IBSUFRow = clsNFe.gRed.NewgRedRow();
                            gRed_IBSUFRow.pRedAliq = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gRed_pRedAliq.Formatar_Numero_SQL(2);
                            gRed_IBSUFRow.pAliqEfet = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gRed_pAliqEfet.Formatar_Numero_SQL(2);
                            gRed_IBSUFRow.gIBSUFRow = gIBSUFRow;
                            clsNFe.gRed.AddgRedRow(gRed_IBSUFRow);
                        }
                        if (_Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gDif_pDif > decimal.Zero)
                        {
                            NewDataSet.gDifRow gDif_IBSUFRow = clsNFe.gDif.NewgDifRow();
                            gDif_IBSUFRow.pDif = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gDif_pDif.Formatar_Numero_SQL(2);
                            gDif_IBSUFRow.vDif = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gDif_vDif.Formatar_Numero_SQL(2);
                            // A deferral amount enters its total only when pDif is positive. A
                            // vDif stored without a rate is neither emitted nor totalled.
                            nVlrTotal_gIBSUF_gDif_vDif += _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gDif_vDif;
                            gDif_IBSUFRow.gIBSUFRow = gIBSUFRow;
                            clsNFe.gDif.AddgDifRow(gDif_IBSUFRow);
                        }
                        // The municipal IBS part follows the same pattern as the state part, with
                        // its own total.
                        NewDataSet.gIBSMunRow gIBSMunRow = clsNFe.gIBSMun.NewgIBSMunRow();
                        gIBSMunRow.pIBSMun = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_pIBSMun.Formatar_Numero_SQL(2);
                        gIBSMunRow.vIBSMun = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_vIBSMun.Formatar_Numero_SQL(2);
                        nVlrTotal_gIBSMun_vIBSMun += _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_vIBSMun;
                        gIBSMunRow.gIBSCBSRow = gIBSCBSRow;
                        clsNFe.gIBSMun.AddgIBSMunRow(gIBSMunRow);
                        if (_Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gRed_pRedAliq > decimal.Zero)
                        {
                            // The reduction row links to the municipal IBS part.
                            NewDataSet.gRedRow gRed_IBSMunRow = clsNFe.gRed.NewgRedRow();
                            gRed_IBSMunRow.pRedAliq = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gRed_pRedAliq.Formatar_Numero_SQL(2);
                            gRed_IBSMunRow.pAliqEfet = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gRed_pAliqEfet.Formatar_Numero_SQL(2);
                            gRed_IBSMunRow.gIBSMunRow = gIBSMunRow;
                            clsNFe.gRed.AddgRedRow(gRed_IBSMunRow);
                        }
                        if (_Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gDif_pDif > decimal.Zero)
                        {
                            // A municipal deferral amount is totalled only when its percentage is
                            // positive.
                            NewDataSet.gDifRow gDif_IBSMunRow = clsNFe.gDif.NewgDifRow();
                            gDif_IBSMunRow.pDif = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gDif_pDif.Formatar_Numero_SQL(2);
                            gDif_IBSMunRow.vDif = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gDif_vDif.Formatar_Numero_SQL(2);
                            nVlrTotal_gIBSMun_gDif_vDif += _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gDif_vDif;
                            gDif_IBSMunRow.gIBSMunRow = gIBSMunRow;
                            clsNFe.gDif.AddgDifRow(gDif_IBSMunRow);
                        }
                        // The CBS part follows the same pattern, with its own value and deferral
                        // totals.
                        NewDataSet.gCBSRow gCBSRow = clsNFe.gCBS.NewgCBSRow();
                        gCBSRow.pCBS = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_pCBS.Formatar_Numero_SQL(2);
                        gCBSRow.vCBS = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_vCBS.Formatar_Numero_SQL(2);
                        nVlrTotal_gCBS_vCBS += _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_vCBS;
                        gCBSRow.gIBSCBSRow = gIBSCBSRow;
                        clsNFe.gCBS.AddgCBSRow(gCBSRow);
                        if (_Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gRed_pRedAliq > decimal.Zero)
                        {
                            // The reduction row links to the CBS part.
                            NewDataSet.gRedRow gRed_CBSRow = clsNFe.gRed.NewgRedRow();
                            gRed_CBSRow.pRedAliq = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gRed_pRedAliq.Formatar_Numero_SQL(2);
                            gRed_CBSRow.pAliqEfet = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gRed_pAliqEfet.Formatar_Numero_SQL(2);
                            gRed_CBSRow.gCBSRow = gCBSRow;
                            clsNFe.gRed.AddgRedRow(gRed_CBSRow);
                        }
                        if (_Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gDif_pDif > decimal.Zero)
                        {
                            // A CBS deferral amount is totalled only when its percentage is
                            // positive.
                            NewDataSet.gDifRow gDif_CBSRow = clsNFe.gDif.NewgDifRow();
                            gDif_CBSRow.pDif = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gDif_pDif.Formatar_Numero_SQL(2);
                            gDif_CBSRow.vDif = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gDif_vDif.Formatar_Numero_SQL(2);
                            nVlrTotal_gCBS_gDif_vDif += _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gDif_vDif;
                            gDif_CBSRow.gCBSRow = gCBSRow;
                            clsNFe.gDif.AddgDifRow(gDif_CBSRow);
                        }
                        // Regular taxation is emitted only when both its CST and its
                        // classification are filled. Either one alone is dropped.
                        if (!_Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_CSTReg.IsNullOrWhiteSpace() && !_Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_cClassTribReg.IsNullOrWhiteSpace())
                        {
                            // Regular-taxation rates and values are copied with 2 decimals and are
                            // not added to any total.
                            NewDataSet.gTribRegularRow gTribRegularRow = clsNFe.gTribRegular.NewgTribRegularRow();
                            gTribRegularRow.CSTReg = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_CSTReg;
                            gTribRegularRow.cClassTribReg = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_cClassTribReg;
                            gTribRegularRow.pAliqEfetRegIBSUF = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegIBSUF.Formatar_Numero_SQL(2);
                            gTribRegularRow.vTribRegIBSUF = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_vTribRegIBSUF.Formatar_Numero_SQL(2);
                            gTribRegularRow.pAliqEfetRegIBSMun = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegIBSMun.Formatar_Numero_SQL(2);
                            gTribRegularRow.vTribRegIBSMun = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_vTribRegIBSMun.Formatar_Numero_SQL(2);
                            gTribRegularRow.pAliqEfetRegCBS = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegCBS.Formatar_Numero_SQL(2);
                            gTribRegularRow.vTribRegCBS = _Nota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_vTribRegCBS.Formatar_Numero_SQL(2);
                            gTribRegularRow.gIBSCBSRow = gIBSCBSRow;
                            clsNFe.gTribRegular.AddgTribRegularRow(gTribRegularRow);
                        }
                    }
                }
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    //****************************************************************
                    //_______________impostoDevol________________
                    //****************************************************************
                    if (_Nota_Fiscal_Item.ImpostoDevol_pDevol > decimal.Zero || _Nota_Fiscal_Item.ImpostoDevol_vIPIDevol > decimal.Zero)
                    {
                        // The returned-tax group is built only for model 55 and only when either
                        // returned field is positive.
                        NewDataSet.impostoDevolRow impostoDevolRow = clsNFe.impostoDevol.NewimpostoDevolRow();
                        impostoDevolRow.pDevol = _Nota_Fiscal_Item.ImpostoDevol_pDevol.Formatar_Numero_SQL(2);
                        impostoDevolRow.vIPIDevol = _Nota_Fiscal_Item.ImpostoDevol_vIPIDevol.Formatar_Numero_SQL(2);
                        // Each emitted returned IPI value joins the invoice-level vIPIDevol.
                        nVlrPrRateado_vIPIDevol += _Nota_Fiscal_Item.ImpostoDevol_vIPIDevol;
                        impostoDevolRow.detRow = detRow;
                        clsNFe.impostoDevol.AddimpostoDevolRow(impostoDevolRow);
                    }
                }

                // The referenced document's item number is optional: a DB null sends an empty
                // nItem.
                if(_DFeReferenciado.ContainsKey(_Nota_Fiscal_Item.ID))
                {
                    // The item ID is the same key the referenced-document rows were stored under.
                    DataRow _DFeReferenciado_dr = _DFeReferenciado[_Nota_Fiscal_Item.ID];
                    NewDataSet.DFeReferenciadoRow dFeReferenciadoRow = clsNFe.DFeReferenciado.NewDFeReferenciadoRow();
                    // The key is trimmed before being sent.
                    dFeReferenciadoRow.chaveAcesso = _DFeReferenciado_dr["fiotdr_chave_acesso"].ToString().Trim();
                    if (!_DFeReferenciado_dr["fiotdr_nitem"].Equals(DBNull.Value))
                    {
                        // A non-null item number is sent as its text form.
                        dFeReferenciadoRow.nItem = _DFeReferenciado_dr["fiotdr_nitem"].ToString();
                    }
                    else
                    {
                        dFeReferenciadoRow.nItem = string.Empty;
                    }
                    // DFeReferenciado links to det.
                    dFeReferenciadoRow.detRow = detRow;
                    clsNFe.DFeReferenciado.AddDFeReferenciadoRow(dFeReferenciadoRow);
                }
                //****************************************************************
                //_______________infAdProd_________________________________________
                //****************************************************************
                string _infAdProd = string.Empty;
                // Holds the generated text plus the user's own text, which is what appears in
                // detRow.infAdProd.
                string _infAdProdAux = string.Empty;
                // The generated part of infAdProd collects, in this order, the client's code, the
                // customer order, lot details, the FCI note and the FCP-ST amounts.
                if (_Produto_Cliente_Mascara != string.Empty)
                {
                    // For example, a client code "ABC-1" gives "SEU COD: ABC-1 " with a trailing
                    // space for the next part.
                    _infAdProd = "SEU COD: " + _Produto_Cliente_Mascara + " ";
                }
                if (_Produto_Cliente_Nr_Pedido != string.Empty)
                {
                    // The pipe layout is chosen by the branch parameter NFE_PED_CLI_ANFAVEA.
                    if (clsParametro.Pegar(this.myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial).Valor == "1")
                    {
                        // In the ANFAVEA layout, the customer order number is enclosed in pipes.
                        // When a position exists, it follows, zero-padded to 3, with a closing
                        // pipe.
                        _infAdProd = _infAdProd + "|" + _Produto_Cliente_Nr_Pedido + "|";
                        if (!string.IsNullOrWhiteSpace(_Nota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            // For example, order "4500" and position "7" add "|4500|007|".
                            _infAdProd = _infAdProd + _Nota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString().Preencher_Zeros(3) + "|";
                        }
                    }
                    else
                    {
                        // For example, order "4500" and position "7" add "SEU PEDIDO: 4500 / Item:
                        // 7".
                        _infAdProd = _infAdProd + "SEU PEDIDO: " + _Produto_Cliente_Nr_Pedido + " ";
                        if (!string.IsNullOrWhiteSpace(_Nota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            _infAdProd = _infAdProd + "/ Item: " + _Nota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }
                // The lot summary is added only when NFE_INFO_LOTE is "1" and the summary is not
                // blank.
                if (clsParametro.Pegar(this.myConexao, "NFE_INFO_LOTE", objNota_Fiscal.Filial).Valor == "1")
                {
                    string _infAdicional_Lote = _Nota_Fiscal_Item.Pegar_Resumo_Lotes();
                    if (!string.IsNullOrWhiteSpace(_infAdicional_Lote))
                    {
                        _infAdProd = _infAdProd + _infAdicional_Lote + " ";
                    }
                }
                if (_Nota_Fiscal_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    // Unlike nFCI, this note uses the Guid's default text form, which is lower
                    // case.
                    _infAdProd = _infAdProd + " [Resolucao do Senado Federal 13/12, FCI No. " + _Nota_Fiscal_Item.Numero_FCI.ToString() + "]";
                }
                if(_Nota_Fiscal_Item.ICMS_vFCPST > decimal.Zero)
                {
                    // "C2" formats with the current thread culture's currency symbol and
                    // separators, so this text depends on the machine's regional settings.
                    _infAdProd = _infAdProd + " BC FCP-ST: " + _Nota_Fiscal_Item.ICMS_vBCFCPST.ToString("C2") + " FCP-ST: " + _Nota_Fiscal_Item.ICMS_vFCPST.ToString("C2") + " ";
                }
                // Trimming removes the trailing spaces left by the earlier parts.
                _infAdProd = _infAdProd.Trim();
                // The user's own item text is appended after the generated part. Only the
                // generated part is saved back to the item on the next call.
                _infAdProdAux = (_infAdProd + " " + _Nota_Fiscal_Item.NFE_infAdProd_Usuario.Trim()).Trim();
                // An item with neither generated nor user text sends an empty infAdProd.
                if (!string.IsNullOrWhiteSpace(_infAdProdAux))
                {
                    detRow.infAdProd = _infAdProdAux;
                }
                else
                {
                    detRow.infAdProd = string.Empty;
                }
                _Nota_Fiscal_Item.Atualizar_Informacao_Adicional_Item(_infAdProd.Trim());

                // nItem must advance only after all allocation branches above have used it for
                // this item. Moving the increment earlier would shift the remainder onto the wrong
                // item.
                nItem = nItem + 1;


                // Declared per item and filled from the row's formatted text just below.
                decimal wDescValDoRow = 0.0M;
                decimal wFreteValDoRow = 0.0M;
                decimal wSeguroValDoRow = 0.0M;
                decimal wOutroValDoRow = 0.0M;

                // The formatted row strings are parsed back with the invariant culture, allowing
                // only a decimal point and a leading sign. A string that fails to parse leaves its
                // value at 0 in the vItem sum.
                decimal.TryParse(prodRow.vDesc, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out wDescValDoRow);
                decimal.TryParse(prodRow.vFrete, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out wFreteValDoRow);
                decimal.TryParse(prodRow.vSeg, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out wSeguroValDoRow);
                decimal.TryParse(prodRow.vOutro, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out wOutroValDoRow);

                if (_MOSTRAR_IBSCBS)
                {
                    // vItem sums the item total, minus its allocated discount, plus freight,
                    // insurance, other expenses, IPI, returned IPI, II, ICMS-ST and FCP-ST. The
                    // allocated parts are read back from the row strings, so the item sees exactly
                    // the value it was sent. For example, 100 - 5 + 10 + 10 (IPI) gives 115.00.
                    decimal nTotItem = _Nota_Fiscal_Item.Total_Produto_Servico - wDescValDoRow + wFreteValDoRow + wSeguroValDoRow + wOutroValDoRow + _Nota_Fiscal_Item.IPI_Valor + _Nota_Fiscal_Item.ImpostoDevol_vIPIDevol + _Nota_Fiscal_Item.II_Valor + _Nota_Fiscal_Item.ICMS_ST_Valor + _Nota_Fiscal_Item.ICMS_vFCPST;
                    // The unrounded item value joins the vNFTot sum; rounding happens once after
                    // the loop.
                    nVlrTotal_vItem += nTotItem;
                    // The formatted vItem goes only into det; the database receives the decimal
                    // value.
                    detRow.vItem = nTotItem.Formatar_Numero_SQL(2);
                    //Atualizar o detRow
                    SQLEdit SqlDVendaItem = new SQLEdit();
                    // The item's vItem is stored whenever IBS/CBS is output, even after
                    // authorization. Only the writes guarded by _Gravar_Informacoes_NFe_XML stop
                    // once a protocol exists.
                    SqlDVendaItem.Edit("Fiscal_Document_Out_Item", "WHERE fiot_pkey = '" + Convert.ToString((object)_Nota_Fiscal_Item.Pkey).Replace("'", "''") + "'", SQLEdit.eType.Update);
                    // The same unrounded decimal used in the total is stored on the item.
                    SqlDVendaItem.Fd("fiot_det_vItem", nTotItem, SQLEdit.eSQLEdit_DataType.Moeda, 0);
                    SqlDVendaItem.CreateSQL();
                    // Each item issues its own UPDATE during the loop; no transaction is opened in
                    // this method, so earlier items' updates are sent before a later item is
                    // processed.
                    this.myConexao.Executar_Sql(SqlDVendaItem.SQL);
                }
                else
                {
                    // Without IBS/CBS, vItem is sent empty and nothing is stored.
                    detRow.vItem = string.Empty;
                }


                if (_Gravar_Informacoes_NFe_XML)
                {
                    // The NCM update is guarded separately from the vItem update above.
                    SQLEdit SqlDVendaItem = new SQLEdit();
                    SqlDVendaItem.Edit("Fiscal_Document_Out_Item", "WHERE fiot_pkey = '" + Convert.ToString((object)_Nota_Fiscal_Item.Pkey).Replace("'", "''") + "'", SQLEdit.eType.Update);
                    // The NCM is stored only when it is at most 8 characters. Longer values are
                    // saved as SQL NULL.
                    if (prodRow.NCM.Length <= 8)
                    {
                        // The NCM stored is the value sent in the row, which is "00" for services.
                        SqlDVendaItem.Fd("fiot_prod_NCM", prodRow.NCM);
                    }
                    else
                    {
                        SqlDVendaItem.Fd("fiot_prod_NCM", "NULL", SQLEdit.eSQLEdit_DataType.Outros);
                    }
                    SqlDVendaItem.CreateSQL();
                    // One UPDATE per item again, issued before the next item starts.
                    this.myConexao.Executar_Sql(SqlDVendaItem.SQL);
                }
            }//***************FIM DA GERACAO DOS ITENS


            // The total row is created before the IBS/CBS branch so that vNFTot can be set on it,
            // but it is only added after the database updates.
            NewDataSet.totalRow totalRow = clsNFe.total.NewtotalRow();

            // vNFTot is filled, and saved on the invoice, only while IBS/CBS is output.
            if (_MOSTRAR_IBSCBS)
            {
                // vNFTot is the rounded sum of the unrounded item vItem values. It is then stored
                // on the invoice, with no protocol check, whenever IBS/CBS is output.
                nVlrTotal_vItem = Math.Round(nVlrTotal_vItem, 2, MidpointRounding.AwayFromZero);
                // Rounding the sum of unrounded items can differ from adding the rounded item
                // texts by a cent.
                totalRow.vNFTot = nVlrTotal_vItem.Formatar_Numero_SQL(2);

                SQLEdit SqlDVenda = new SQLEdit();
                SqlDVenda.Edit("Fiscal_Document_Out", "WHERE fiou_pkey = '" + Convert.ToString((object)objNota_Fiscal.Pkey).Replace("'", "''") + "'", SQLEdit.eType.Update);
                SqlDVenda.Fd("fiou_vNFTot", nVlrTotal_vItem, SQLEdit.eSQLEdit_DataType.Moeda, 0);
                SqlDVenda.CreateSQL();
                // The invoice-level update runs after every item update has been issued.
                this.myConexao.Executar_Sql(SqlDVenda.SQL);
            }
            else
            {
                // Without IBS/CBS, vNFTot is sent empty.
                totalRow.vNFTot = string.Empty;
            }

            if (_Gravar_Informacoes_NFe_XML)
            {
                SQLEdit SqlDVenda = new SQLEdit();
                SqlDVenda.Edit("Fiscal_Document_Out", "WHERE fiou_pkey = '" + Convert.ToString((object)objNota_Fiscal.Pkey).Replace("'", "''") + "'", SQLEdit.eType.Update);
                // The CRT text stored is the one sent in emit.
                SqlDVenda.Fd("fiou_emit_CRT", emitRow.CRT);
                // Records the CRT sent and whether IBS/CBS groups were output. Like the NCM
                // update, this is skipped once an authorization protocol exists.
                SqlDVenda.Fd("fiou_nfe_destaca_rt", _MOSTRAR_IBSCBS, SQLEdit.eSQLEdit_DataType.Booleano, 0);
                SqlDVenda.CreateSQL();
                // Issued after the vNFTot update, and only while no protocol exists.
                this.myConexao.Executar_Sql(SqlDVenda.SQL);
            }

            // total is added only now, after its vNFTot was set and the database updates ran.
            totalRow.infNFeRow = infNFeRow;
            clsNFe.total.AddtotalRow(totalRow);
            NewDataSet.ICMSTotRow ICMSTotRow = clsNFe.ICMSTot.NewICMSTotRow();
            // Most invoice totals are read from the invoice object, not summed from the item rows.
            ICMSTotRow.vBC = objNota_Fiscal.ICMS_Valor_Base.Formatar_Numero_SQL(2);
            // The invoice-level vICMS is also reported net of FCP, to match the separate vFCP
            // total.
            ICMSTotRow.vICMS = (objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP).Formatar_Numero_SQL(2);
            // The desonerated total, ST base and ST value come from the invoice.
            ICMSTotRow.vICMSDeson = objNota_Fiscal.ICMS_Desonerado.Formatar_Numero_SQL(2);
            ICMSTotRow.vBCST = objNota_Fiscal.ICMS_ST_Valor_Base.Formatar_Numero_SQL(2);
            ICMSTotRow.vST = objNota_Fiscal.ICMS_ST_Valor.Formatar_Numero_SQL(2);
            // Product, freight, insurance and discount totals are the invoice figures that the
            // item allocations were split from.
            ICMSTotRow.vProd = objNota_Fiscal.Total_Produtos_Servicos.Formatar_Numero_SQL(2);
            ICMSTotRow.vFrete = objNota_Fiscal.Total_Frete.Formatar_Numero_SQL(2);
            ICMSTotRow.vSeg = objNota_Fiscal.Total_Seguro.Formatar_Numero_SQL(2);
            ICMSTotRow.vDesc = objNota_Fiscal.Total_Desconto.Formatar_Numero_SQL(2);
            // vII is the sum of the items that actually emitted an II group. It is not an
            // invoice-level figure, so items without a group do not count.
            ICMSTotRow.vII = nVlrTotIItens.Formatar_Numero_SQL(2);
            // IPI, PIS and COFINS totals are invoice figures, not sums of the item groups.
            ICMSTotRow.vIPI = objNota_Fiscal.IPI_Valor.Formatar_Numero_SQL(2);
            ICMSTotRow.vPIS = objNota_Fiscal.PIS_Valor.Formatar_Numero_SQL(2);
            ICMSTotRow.vCOFINS = objNota_Fiscal.COFINS_Valor.Formatar_Numero_SQL(2);
            // vOutro is the accessory-expense total that the item vOutro shares were split from.
            ICMSTotRow.vOutro = objNota_Fiscal.Total_Despesas_Acessorias.Formatar_Numero_SQL(2);
            // vNF is the invoice's own total.
            ICMSTotRow.vNF = objNota_Fiscal.Total_Nota.Formatar_Numero_SQL(2);
            // A zero or negative transparency total is sent as 0.00.
            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > decimal.Zero)
            {
                ICMSTotRow.vTotTrib = objNota_Fiscal.Total_Tributos_Lei_Transparencia.Formatar_Numero_SQL(2);
            }
            else
            {
                ICMSTotRow.vTotTrib = decimal.Zero.Formatar_Numero_SQL(2);
            }
            // The DIFAL totals come from the invoice, not from the item partition groups.
            ICMSTotRow.vFCPUFDest = objNota_Fiscal.DIFAL_vFCPUFDest.Formatar_Numero_SQL(2);
            ICMSTotRow.vICMSUFDest = objNota_Fiscal.DIFAL_vICMSUFDest.Formatar_Numero_SQL(2);
            ICMSTotRow.vICMSUFRemet = objNota_Fiscal.DIFAL_vICMSUFRemet.Formatar_Numero_SQL(2);
            // The invoice FCP and FCP-ST totals are copied as stored.
            ICMSTotRow.vFCP = objNota_Fiscal.ICMS_vFCP.Formatar_Numero_SQL(2);
            ICMSTotRow.vFCPST = objNota_Fiscal.ICMS_vFCPST.Formatar_Numero_SQL(2);
            // Retained FCP-ST is always zero at invoice level.
            ICMSTotRow.vFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
            // vIPIDevol is summed only from items that emitted impostoDevol, and that happens only
            // for model 55. For other models this total is always 0.00.
            ICMSTotRow.vIPIDevol = nVlrPrRateado_vIPIDevol.Formatar_Numero_SQL(2);
            // All six monophasic fuel totals are always zero.
            ICMSTotRow.qBCMono = decimal.Zero.Formatar_Numero_SQL(2);
            ICMSTotRow.vICMSMono = decimal.Zero.Formatar_Numero_SQL(2);
            ICMSTotRow.qBCMonoReten = decimal.Zero.Formatar_Numero_SQL(2);
            ICMSTotRow.vICMSMonoReten = decimal.Zero.Formatar_Numero_SQL(2);
            ICMSTotRow.qBCMonoRet = decimal.Zero.Formatar_Numero_SQL(2);
            ICMSTotRow.vICMSMonoRet = decimal.Zero.Formatar_Numero_SQL(2);
            // ICMSTot links to the total row added above.
            ICMSTotRow.totalRow = totalRow;
            clsNFe.ICMSTot.AddICMSTotRow(ICMSTotRow);

            // The non-short-circuit | reads all seven retained-tax columns every time. Each must
            // be convertible to decimal: a DBNull value throws InvalidCastException.
            if (Convert.ToDecimal(wDr["fiou_pis_valor_retido_fonte"]) > decimal.Zero | Convert.ToDecimal(wDr["fiou_cofins_valor_retido_fonte"]) > decimal.Zero | Convert.ToDecimal(wDr["fiou_csll_valor_retido_fonte"]) > decimal.Zero | Convert.ToDecimal(wDr["fiou_irrf_valor_retido_fonte_bc"]) > decimal.Zero | Convert.ToDecimal(wDr["fiou_irrf_valor_retido_fonte"]) > decimal.Zero | Convert.ToDecimal(wDr["fiou_prev_valor_retido_fonte_bc"]) > decimal.Zero | Convert.ToDecimal(wDr["fiou_prev_valor_retido_fonte"]) > decimal.Zero)
            {
                // Each retained column that is positive is sent with 2 decimals; zero or negative
                // ones become 0.00.
                NewDataSet.retTribRow retTribRow = clsNFe.retTrib.NewretTribRow();
                if (Convert.ToDecimal(wDr["fiou_pis_valor_retido_fonte"]) > decimal.Zero)
                {
                    retTribRow.vRetPIS = Convert.ToDecimal(wDr["fiou_pis_valor_retido_fonte"]).Formatar_Numero_SQL(2);
                }
                else
                {
                    retTribRow.vRetPIS = decimal.Zero.Formatar_Numero_SQL(2);
                }
                if (Convert.ToDecimal(wDr["fiou_cofins_valor_retido_fonte"]) > decimal.Zero)
                {
                    retTribRow.vRetCOFINS = Convert.ToDecimal(wDr["fiou_cofins_valor_retido_fonte"]).Formatar_Numero_SQL(2);
                }
                else
                {
                    retTribRow.vRetCOFINS = decimal.Zero.Formatar_Numero_SQL(2);
                }
                if (Convert.ToDecimal(wDr["fiou_csll_valor_retido_fonte"]) > decimal.Zero)
                {
                    retTribRow.vRetCSLL = Convert.ToDecimal(wDr["fiou_csll_valor_retido_fonte"]).Formatar_Numero_SQL(2);
                }
                else
                {
                    retTribRow.vRetCSLL = decimal.Zero.Formatar_Numero_SQL(2);
                }
                if (Convert.ToDecimal(wDr["fiou_irrf_valor_retido_fonte_bc"]) > decimal.Zero)
                {
                    retTribRow.vBCIRRF = Convert.ToDecimal(wDr["fiou_irrf_valor_retido_fonte_bc"]).Formatar_Numero_SQL(2);
                }
                else
                {
                    retTribRow.vBCIRRF = decimal.Zero.Formatar_Numero_SQL(2);
                }
                if (Convert.ToDecimal(wDr["fiou_irrf_valor_retido_fonte"]) > decimal.Zero)
                {
                    retTribRow.vIRRF = Convert.ToDecimal(wDr["fiou_irrf_valor_retido_fonte"]).Formatar_Numero_SQL(2);
                }
                else
                {
                    retTribRow.vIRRF = decimal.Zero.Formatar_Numero_SQL(2);
                }
                if (Convert.ToDecimal(wDr["fiou_prev_valor_retido_fonte_bc"]) > decimal.Zero)
                {
                    retTribRow.vBCRetPrev = Convert.ToDecimal(wDr["fiou_prev_valor_retido_fonte_bc"]).Formatar_Numero_SQL(2);
                }
                else
                {
                    retTribRow.vBCRetPrev = decimal.Zero.Formatar_Numero_SQL(2);
                }
                if (Convert.ToDecimal(wDr["fiou_prev_valor_retido_fonte"]) > decimal.Zero)
                {
                    retTribRow.vRetPrev = Convert.ToDecimal(wDr["fiou_prev_valor_retido_fonte"]).Formatar_Numero_SQL(2);
                }
                else
                {
                    retTribRow.vRetPrev = decimal.Zero.Formatar_Numero_SQL(2);
                }
                retTribRow.totalRow = totalRow;
                // retTrib links to total, and is added only when at least one retained value is
                // positive.
                clsNFe.retTrib.AddretTribRow(retTribRow);
            }

            // The IBS/CBS totals are added only alongside the item groups. The presumed-credit and
            // returned-tax totals are always zero.
            if (_MOSTRAR_IBSCBS)
            {
                // vBCIBSCBS is the summed item base, formatted with 2 decimals.
                NewDataSet.IBSCBSTotRow IBSCBSTotRow = clsNFe.IBSCBSTot.NewIBSCBSTotRow();
                IBSCBSTotRow.vBCIBSCBS = nVlrTotal_vBC.Formatar_Numero_SQL(2);
                IBSCBSTotRow.totalRow = totalRow;
                clsNFe.IBSCBSTot.AddIBSCBSTotRow(IBSCBSTotRow);
                NewDataSet.gIBSRow gIBSRow = clsNFe.gIBS.NewgIBSRow();
                gIBSRow.vIBS = nVlrTotal_vIBS.Formatar_Numero_SQL(2);
                // The IBS presumed-credit totals are always zero.
                gIBSRow.vCredPres = decimal.Zero.Formatar_Numero_SQL(2);
                gIBSRow.vCredPresCondSus = decimal.Zero.Formatar_Numero_SQL(2);
                gIBSRow.IBSCBSTotRow = IBSCBSTotRow;
                clsNFe.gIBS.AddgIBSRow(gIBSRow);
                //Add gIBS gIBSUF
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vIBSUF = nVlrTotal_gIBSUF_vIBSUF.Formatar_Numero_SQL(2);
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDevTrib = decimal.Zero.Formatar_Numero_SQL(2);
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDif = nVlrTotal_gIBSUF_gDif_vDif.Formatar_Numero_SQL(2);
                //Add gIBS gIBSMun
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vIBSMun = nVlrTotal_gIBSMun_vIBSMun.Formatar_Numero_SQL(2);
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDevTrib = decimal.Zero.Formatar_Numero_SQL(2);
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDif = nVlrTotal_gIBSMun_gDif_vDif.Formatar_Numero_SQL(2);
                //Add gCbs
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDif = nVlrTotal_gCBS_gDif_vDif.Formatar_Numero_SQL(2);
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDevTrib = decimal.Zero.Formatar_Numero_SQL(2);
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCBS = nVlrTotal_gCBS_vCBS.Formatar_Numero_SQL(2);
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPres = decimal.Zero.Formatar_Numero_SQL(2);
                gIBSRow.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPresCondSus = decimal.Zero.Formatar_Numero_SQL(2);
            }

            // transp is always added, whatever the model.
            NewDataSet.transpRow transpRow = clsNFe.transp.NewtranspRow();

            // Model 55 maps each freight type, with unknown types sent as "9". Model 65 is always
            // "9". Any other model leaves modFrete unset.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    // Each known freight type maps to its fixed code: issuer 0, recipient 1, third
                    // parties 2, own by sender 3, own by recipient 4, none 9.
                    transpRow.modFrete = "0";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    transpRow.modFrete = "1";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    transpRow.modFrete = "2";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                {
                    transpRow.modFrete = "3";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                {
                    transpRow.modFrete = "4";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    transpRow.modFrete = "9";
                }
                else
                {
                    transpRow.modFrete = "9";
                }
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                transpRow.modFrete = "9";
            }

            // Wagon and ferry identifiers are never filled.
            transpRow.vagao = string.Empty;
            transpRow.balsa = string.Empty;
            transpRow.infNFeRow = infNFeRow;
            // transp links to infNFe.
            clsNFe.transp.AddtranspRow(transpRow);

            // The carrier group requires a carrier to be linked, and is never sent on NFC-e. Its
            // data comes from the Transporte record, not the carrier object.
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                // The carrier row is filled from the invoice's Transporte record.
                NewDataSet.transportaRow transportaRow = clsNFe.transporta.NewtransportaRow();
                // Only a legal entity carries a CNPJ and an IE. An individual carries only a CPF,
                // and an unknown type carries neither.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    transportaRow.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    transportaRow.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    transportaRow.CNPJ = string.Empty;
                    transportaRow.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    transportaRow.CNPJ = string.Empty;
                    transportaRow.CPF = string.Empty;
                }
                // The carrier name passes through text cleanup.
                transportaRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    // A legal-entity carrier sends only the IE digits.
                    transportaRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    transportaRow.IE = string.Empty;
                }
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    // The full address is cleaned and cut to 60 characters.
                    transportaRow.xEnder = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo).Pegar_Esquerda(60).Trim();
                }
                else
                {
                    transportaRow.xEnder = string.Empty;
                }
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    // The city name is trimmed before cleanup.
                    transportaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    transportaRow.xMun = string.Empty;
                }
                // The state is sent only when the carrier's city and state abbreviation are
                // filled.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                        transportaRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                }
                else
                {
                    transportaRow.UF = string.Empty;
                }
                transportaRow.transpRow = transpRow;
                // transporta links to transp.
                clsNFe.transporta.AddtransportaRow(transportaRow);
            }

            // The vehicle row is created first and added only when the plate yields text.
            NewDataSet.veicTranspRow veicTranspRow = clsNFe.veicTransp.NewveicTranspRow();
            // Dashes and spaces are removed and the last 7 characters are kept in upper case. For
            // example, "abc-1d23" becomes "ABC1D23". Only a non-empty result adds a vehicle row.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa) && objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty).Pegar_Direita(7) != string.Empty)
            {
                veicTranspRow.placa = objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty).Pegar_Direita(7).ToUpper();
                // The vehicle state is sent after cleanup, or empty when blank.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                {
                    veicTranspRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                }
                else
                {
                    veicTranspRow.UF = string.Empty;
                }
                // The RNTC is copied as stored.
                veicTranspRow.RNTC = objNota_Fiscal.Transporte.RNTC;
                veicTranspRow.transpRow = transpRow;
                clsNFe.veicTransp.AddveicTranspRow(veicTranspRow);
            }

            // The volume row is added only when at least one field carries data. A row of zeros
            // would otherwise be emitted.
            bool vGerar_Vol = false;
            // The volume row is created up front and added only if some field below sets the flag.
            NewDataSet.volRow volRow = clsNFe.vol.NewvolRow();
            if (System.Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0.0M)
            {
                // The quantity is sent as a whole number through Int64 conversion. When absent, it
                // uses the 2-decimal zero.
                volRow.qVol = ((decimal)Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade)).Formatar_Numero_SQL(0);
                vGerar_Vol = true;
            }
            else
            {
                // An absent quantity is still given the zero text, but alone it does not set the
                // flag.
                volRow.qVol = decimal.Zero.Formatar_Numero_SQL(2);
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                // Species, brand and numbering are sent after text cleanup.
                volRow.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                vGerar_Vol = true;
            }
            else
            {
                volRow.esp = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                volRow.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                vGerar_Vol = true;
            }
            else
            {
                volRow.marca = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                volRow.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                vGerar_Vol = true;
            }
            else
            {
                volRow.nVol = string.Empty;
            }
            if (objNota_Fiscal.Transporte.Peso_Liquido > decimal.Zero)
            {
                // Weights are sent with 3 decimals when positive; otherwise the 2-decimal zero is
                // used.
                volRow.pesoL = objNota_Fiscal.Transporte.Peso_Liquido.Formatar_Numero_SQL(3);
                vGerar_Vol = true;
            }
            else
            {
                volRow.pesoL = decimal.Zero.Formatar_Numero_SQL(2);
            }
            if (objNota_Fiscal.Transporte.Peso_Bruto > decimal.Zero)
            {
                volRow.pesoB = objNota_Fiscal.Transporte.Peso_Bruto.Formatar_Numero_SQL(3);
                vGerar_Vol = true;
            }
            else
            {
                volRow.pesoB = decimal.Zero.Formatar_Numero_SQL(2);
            }
            // vol links to transp only when a field carried data.
            if (vGerar_Vol)
            {
                volRow.transpRow = transpRow;
                clsNFe.vol.AddvolRow(volRow);
            }
            // Billing is skipped for NFC-e and when the payment indicator is 0. Titles created by
            // renegotiation are left out, and duplicate numbers count only the titles included,
            // starting at 001.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65" && objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != 0)
            {
                // The cobr parent is added before its duplicates and invoice group.
                NewDataSet.cobrRow cobrRow = clsNFe.cobr.NewcobrRow();
                cobrRow.infNFeRow = infNFeRow;
                clsNFe.cobr.AddcobrRow(cobrRow);
                // Gross sum, discount sum and a running duplicate counter for the included titles.
                decimal nVlrFat = 0.0M;
                decimal nDescFat = 0.0M;
                int nDu = 1;
                foreach (clsTitulo_Receber _Titulo in objNota_Fiscal.Titulos_Receber)
                {
                    if (_Titulo.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        NewDataSet.dupRow dupRow = clsNFe.dup.NewdupRow();
                        // For example, the second included title gets duplicate number "002".
                        dupRow.nDup = nDu.ToString().Preencher_Zeros(3);
                        // The due date is the title's original maturity, in yyyy-MM-dd form.
                        dupRow.dVenc = _Titulo.Vencimento_Original.ToString("yyyy-MM-dd");
                        // Each duplicate is sent net of its discounts. The invoice group shows the
                        // gross sum, the summed discounts and their difference.
                        dupRow.vDup = (_Titulo.Valor_Emissao - _Titulo.Valor_Descontos).Formatar_Numero_SQL(2);
                        nVlrFat = nVlrFat + _Titulo.Valor_Emissao;
                        nDescFat = nDescFat + _Titulo.Valor_Descontos;
                        dupRow.cobrRow = cobrRow;
                        clsNFe.dup.AdddupRow(dupRow);
                        nDu = nDu + 1;

                    }
                }
                // The invoice group appears only when the gross title sum is positive.
                if (nVlrFat > 0.0M)
                {
                    NewDataSet.fatRow fatRow = clsNFe.fat.NewfatRow();
                    // nFat is the invoice number as stored, without the zero stripping applied to
                    // nNF.
                    fatRow.nFat = objNota_Fiscal.Numero;
                    fatRow.vOrig = nVlrFat.Formatar_Numero_SQL(2);
                    fatRow.vDesc = nDescFat.Formatar_Numero_SQL(2);
                    // vLiq is the gross sum minus the summed discounts, matching the sum of the
                    // net duplicates.
                    fatRow.vLiq = (nVlrFat - nDescFat).Formatar_Numero_SQL(2);
                    fatRow.cobrRow = cobrRow;
                    clsNFe.fat.AddfatRow(fatRow);
                }
            }
            // The payment group is always added, with change always zero.
            NewDataSet.pagRow pagRow = clsNFe.pag.NewpagRow();
            pagRow.vTroco = decimal.Zero.Formatar_Numero_SQL(2);
            pagRow.infNFeRow = infNFeRow;
            clsNFe.pag.AddpagRow(pagRow);

            // Each title outside renegotiation becomes one detPag. The indicator is left empty
            // when it resolves to Outros.
            if (objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                // This filter differs from the billing loop: here titles that were renegotiated
                // into others are skipped, whereas billing skips titles that came from a
                // renegotiation.
                foreach (clsTitulo_Receber _Titulo in objNota_Fiscal.Titulos_Receber)
                {
                    // Titles that were renegotiated into others are skipped. Their replacements
                    // carry the payment.
                    if (_Titulo.Titulos_Receber_Destino_Renegociacao.Count > 0)
                    {
                        continue;
                    }

                    NewDataSet.detPagRow detPagRow = clsNFe.detPag.NewdetPagRow();
                    // The payment indicator is recomputed for each title by calling
                    // Pegar_Indicador_Forma_Pagamento again.
                    if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                    {
                        detPagRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                    }
                    else
                    {
                        detPagRow.indPag = string.Empty;
                    }
                    if (_Titulo.Tipo_Pagamento != null)
                    {
                        // The payment type is zero-padded to 2 digits. Type 90 is sent with value
                        // 0, and type 99 is sent with the description "Outros".
                        detPagRow.tPag = ((int)_Titulo.Tipo_Pagamento.NFe_tPag).ToString().Preencher_Zeros(2);
                        if (detPagRow.tPag == "99")
                        {
                            detPagRow.xPag = "Outros";
                            detPagRow.vPag = _Titulo.Valor_Emissao.Formatar_Numero_SQL(2);
                        }
                        else if(detPagRow.tPag == "90")
                        {
                            detPagRow.xPag = string.Empty;
                            detPagRow.vPag = decimal.Zero.Formatar_Numero_SQL(2);
                        }
                        else
                        {
                            detPagRow.xPag = string.Empty;
                            detPagRow.vPag = _Titulo.Valor_Emissao.Formatar_Numero_SQL(2);
                        }
                    }
                    else
                    {
                        // A title without a payment type is sent as type 99, "Outros", for its
                        // full issued amount.
                        detPagRow.tPag = "99";
                        detPagRow.xPag = "Outros";
                        detPagRow.vPag = _Titulo.Valor_Emissao.Formatar_Numero_SQL(2);
                    }
                    
                    // Payer CNPJ, state and payment date are always empty.
                    detPagRow.CNPJPag = string.Empty;
                    detPagRow.UFPag = string.Empty;
                    detPagRow.dPag = string.Empty;
                    detPagRow.pagRow = pagRow;
                    clsNFe.detPag.AdddetPagRow(detPagRow);

                    // Card types 03, 04 and 17 add a card group. The brand is looked up from the
                    // title, or failing that from the payment type's card administrator, and any
                    // lookup failure leaves it empty.
                    if (detPagRow.tPag == "03" || detPagRow.tPag == "04" || detPagRow.tPag == "17") {
                        // The card group is fixed to integration type "2", with empty CNPJ,
                        // authorization, receiver and terminal.
                        NewDataSet.cardRow cardRow = clsNFe.card.NewcardRow();
                        cardRow.tpIntegra = "2";
                        cardRow.CNPJ = string.Empty;
                        cardRow.tBand = string.Empty;
                        try
                        {
                            string _Bandeira_ID = _Titulo.Cartao_Bandeira_ID;
                            if (string.IsNullOrWhiteSpace(_Bandeira_ID) && _Titulo.Tipo_Pagamento != null)
                            {
                                _Bandeira_ID = _Titulo.Tipo_Pagamento.Administradora_Cartao_ID;
                            }
                            // The brand lookup uses this instance's session and connection.
                            cardRow.tBand = clsBandeira_Cartao.Pegar_Codigo_NFe(this.mySessao, this.myConexao, _Bandeira_ID);
                        }
                        catch (Exception)
                        {
                            cardRow.tBand = string.Empty;
                        }
                        cardRow.cAut = string.Empty;
                        cardRow.CNPJReceb = string.Empty;
                        cardRow.idTermPag = string.Empty;
                        cardRow.detPagRow = detPagRow;
                        clsNFe.card.AddcardRow(cardRow);
                    }
                }
                // When every title was skipped, a single type 99 payment for the whole invoice
                // total keeps the payment group from being empty.
                if(clsNFe.detPag.Count == 0){
                    // This fallback runs only when every title was skipped as renegotiated.
                    NewDataSet.detPagRow detPagRow = clsNFe.detPag.NewdetPagRow();
                    if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                    {
                        detPagRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                    }
                    else
                    {
                        detPagRow.indPag = string.Empty;
                    }
                    detPagRow.tPag = "99";
                    detPagRow.xPag = "Outros";
                    // The fallback payment uses the invoice total, not any title value.
                    detPagRow.vPag = objNota_Fiscal.Total_Nota.Formatar_Numero_SQL(2);
                    detPagRow.CNPJPag = string.Empty;
                    detPagRow.UFPag = string.Empty;
                    detPagRow.dPag = string.Empty;
                    detPagRow.pagRow = pagRow;
                    clsNFe.detPag.AdddetPagRow(detPagRow);
                }
            }
            else
            {
                // An invoice with no titles is sent as a single type 90 payment with value 0.
                NewDataSet.detPagRow detPagRow = clsNFe.detPag.NewdetPagRow();
                // No payment indicator is sent for this zero-value payment.
                detPagRow.indPag = string.Empty;
                detPagRow.tPag = "90";
                detPagRow.xPag = string.Empty;
                detPagRow.vPag = decimal.Zero.Formatar_Numero_SQL(2);
                detPagRow.CNPJPag = string.Empty;
                detPagRow.UFPag = string.Empty;
                detPagRow.dPag = string.Empty;
                detPagRow.pagRow = pagRow;
                clsNFe.detPag.AdddetPagRow(detPagRow);
            }

            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Intermediador_Indicador == clsNota_Fiscal_Eletronica.eindIntermed.Com_Intermediador)
            {
                NewDataSet.infIntermedRow infIntermedRow = clsNFe.infIntermed.NewinfIntermedRow();
                // The intermediary CNPJ is sent unformatted and its registration ID trimmed.
                infIntermedRow.CNPJ = objNota_Fiscal.Nota_Fiscal_Eletronica.Intermediador_CNPJ.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                infIntermedRow.idCadIntTran = objNota_Fiscal.Nota_Fiscal_Eletronica.Intermediador_idCadIntTran.Trim();
                infIntermedRow.infNFeRow = infNFeRow;
                // infIntermed links to infNFe.
                clsNFe.infIntermed.AddinfIntermedRow(infIntermedRow);
            }


            //****************************************************************
            //_______________infAdic_________________________________________
            //****************************************************************
            NewDataSet.infAdicRow infAdicRow = clsNFe.infAdic.NewinfAdicRow();

            // Holds the taxpayer-facing notes and the fiscal notes before the final cleanup.
            string _infCpl = string.Empty;
            string _infAdFisco = string.Empty;
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                // The observations are cleaned here and cleaned again when assigned to infCpl
                // below.
                _infCpl = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }
            // The company's order and the customer's order are appended in brackets after the
            // observations, each controlled by its own branch parameter.
            if (clsParametro.Pegar(this.myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial).Valor == "1" && !string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
            {
                if (_infCpl != string.Empty)
                {
                    // For example, order "123" appends " [NOSSO PEDIDO:123]" to existing notes, or
                    // becomes "[NOSSO PEDIDO:123]" alone.
                    _infCpl = string.Format("{0} [NOSSO PEDIDO:{1}]", _infCpl, objNota_Fiscal.Nosso_Pedido);
                }
                else
                {
                    _infCpl = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                }

            }
            if (clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial).Valor == "1" && !string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                if (_infCpl != string.Empty)
                {
                    // For example, customer order "PO-9" appends " [SEU PEDIDO:PO-9]".
                    _infCpl = string.Format("{0} [SEU PEDIDO:{1}]", _infCpl, objNota_Fiscal.Pedido_Cliente);
                }
                else
                {
                    _infCpl = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                }

            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_infAdFisco))
            {
                // The fiscal observations start the fiscal notes after cleanup.
                _infAdFisco = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes_infAdFisco);
            }
            // The fiscal notes, transparency text and DIFAL text are joined with single spaces, in
            // that order.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                // With no fiscal observations, this leaves a leading space before the transparency
                // text.
                _infAdFisco = string.Format("{0} {1}", _infAdFisco, objNota_Fiscal.Observacoes_Lei_Transparencia);
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {
                _infAdFisco = string.Format("{0} {1}", _infAdFisco, objNota_Fiscal.Observacoes_DIFAL);
            }
            if (!string.IsNullOrWhiteSpace(_infCpl))
            {
                // The final cleanup covers the appended order text as well as the observations.
                infAdicRow.infCpl = Pegar_Texto_Acertado(_infCpl);
            }
            else
            {
                infAdicRow.infCpl = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(_infAdFisco))
            {
                // The transparency and DIFAL texts are cleaned only at this final step.
                infAdicRow.infAdFisco = Pegar_Texto_Acertado(_infAdFisco);
            }
            else
            {
                infAdicRow.infAdFisco = string.Empty;
            }
            infAdicRow.infNFeRow = infNFeRow;
            // infAdic is always added, even when both texts are empty.
            clsNFe.infAdic.AddinfAdicRow(infAdicRow);
            //****************************************************************
            //_______________exportaRow____________________________________________
            //****************************************************************
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                // The export group requires a boarding state with a filled abbreviation.
                NewDataSet.exportaRow exportaRow = clsNFe.exporta.NewexportaRow();
                exportaRow.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                // The boarding place is copied as stored, and the dispatch place is always empty.
                exportaRow.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                exportaRow.xLocDespacho = string.Empty;
                exportaRow.infNFeRow = infNFeRow;
                clsNFe.exporta.AddexportaRow(exportaRow);
            }
            //****************************************************************
            //_______________compraRow__________________________________________
            //****************************************************************
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                // The purchase group is added whenever a customer order exists, whatever the
                // branch parameters.
                NewDataSet.compraRow compraRow = clsNFe.compra.NewcompraRow();
                // The commitment note and contract fields are always empty.
                compraRow.xNEmp = string.Empty;
                // The customer order is trimmed and cut to 60 characters for the purchase group.
                compraRow.xPed = objNota_Fiscal.Pedido_Cliente.Trim().Pegar_Esquerda(60).Trim();
                compraRow.xCont = string.Empty;
                compraRow.infNFeRow = infNFeRow;
                clsNFe.compra.AddcompraRow(compraRow);
            }
            //****************************************************************
            //_______________infRespTec_________________________________________
            //****************************************************************
            NewDataSet.infRespTecRow infRespTecRow = clsNFe.infRespTec.NewinfRespTecRow();
            // The technical-responsible group uses fixed literal values for every invoice, not
            // read from the branch or any parameter.
            infRespTecRow.CNPJ = "00000000000000";
            infRespTecRow.xContato = "Equipe de Suporte Exemplo";
            infRespTecRow.email = "suporte@fornecedor.example";
            infRespTecRow.fone = "11900000000";
            // idCSRT is empty and hashCSRT is a two-byte array.
            infRespTecRow.idCSRT = string.Empty;
            infRespTecRow.hashCSRT = new byte[2];
            infRespTecRow.infNFeRow = infNFeRow;
            clsNFe.infRespTec.AddinfRespTecRow(infRespTecRow);

            // The out value receives the fully built set only on this success path.
            dsNFe_400_pl_010e_v1_02 = clsNFe;
            // Reaching here means every row was built and every database update in the method has
            // already been issued.
            return true;
        }

    }
}
