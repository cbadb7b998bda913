/*
 * Builds a typed dataset holding one version 3.10 electronic invoice from an own-issued invoice
 * object and one database row. A stored procedure keyed by the invoice's Pkey must return a row.
 * If it returns none, the method returns false with null outputs. Otherwise it creates the access
 * key and adds rows section by section: identification, references, issuer, recipient, XML access,
 * items with their taxes, totals, transport, billing, payment, notes, export and purchase. Child
 * rows are linked to parent rows that are already added. One time-zone parameter, read once,
 * shapes every timestamp. Items are also changed on the way: masks are cleared and notes are
 * stored back.
 */
using System;
using System.Data;
using CALTARIX;
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Conversores;
using EVRANO.ConexaoSqlClient;

namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// The method below queries the database through myConexao and passes most free text through
    /// Pegar_Texto_Acertado before storing it. It needs both to be ready before it is called.
    /// </summary>
    public class clsNFe : ClasseBase
    {
        /// <summary>
        /// Returns true with both outputs set when the stored procedure finds the invoice, and
        /// false with both outputs null when it does not. The infNFe Id is built from
        /// objChave_Acesso, so callers can rely on the returned key matching the dataset.
        /// Exceptions from the database, from parameter reads or from conversions reach the caller.
        /// The only exceptions caught locally are those from the time-zone conversion and the
        /// item-position formatting.
        /// </summary>
        public bool Gerar_Dataset_NFe_v310_pl_008f(clsNota_Fiscal_Propria objNota_Fiscal, out pl_008f.NewDataSet dsNFe_310_pl_008f, out clsChave_Acesso objChave_Acesso)
        {
            // Scratch value shared by the freight, insurance, discount and other-expense splits in
            // the item loop. It is set to zero just before the discount split, so the desoneration
            // sum added to vDesc starts from zero when the invoice has no discount. Each other
            // split writes it before reading it.
            double xVal = 0;

            // The procedure is called by name and receives the invoice key as its only parameter.
            // Row 0 of its first result table must supply the operation description and the seven
            // withheld-tax columns read near the end of the method.
            EVRANO.Stored_Procedure s = new Stored_Procedure("sp_EVRANO_clsNFe_Gerar_Dataset_NFe_v310_pl_008f");

            s.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);

            // The result is requested as a DataSet. Only Tables[0], row 0 is used later; any
            // further rows or tables are ignored.
            myConexao.Carregar_Stored_Procedure(s, eTipo_Retorno_SP.DataSet);

            string xParam_Fuso_Horario;
            // This read passes no branch, while most NFE_* flags later pass objNota_Fiscal.Filial.
            // A blank or whitespace value leaves the offset empty, so the conversion below is
            // skipped and every timestamp keeps the machine offset.
            xParam_Fuso_Horario = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();
            if (!string.IsNullOrWhiteSpace(xParam_Fuso_Horario))
            {
                try
                {
                    // The parameter is read as a whole number of hours and its sign is dropped
                    // before a fixed "-0" prefix is added. For example, "-3" becomes 3, giving
                    // "-03:00". Text that is not a whole number throws, the parameter is cleared,
                    // and every timestamp below then falls back to the machine's own offset
                    // through the "zzz" format.
                    xParam_Fuso_Horario = $"-0{Math.Abs(Convert.ToInt32(xParam_Fuso_Horario))}:00";
                }
                catch { xParam_Fuso_Horario = string.Empty; }
            }

            // An empty first table ends the method here. This happens before Gerar_Chave_Acesso
            // runs, so no access key is produced for an invoice the procedure cannot find. A
            // result with no tables at all would throw on Tables[0] rather than return false.
            if (s.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_310_pl_008f = null;
                objChave_Acesso = null;
                return false;
            }
            
            // r is kept for the whole method. The operation description is read from it at once,
            // and the withholding columns are read from it again when the totals are built.
            // Setting s to null only drops this local reference to the procedure object.
            DataRow r = s.Retorno_DataSet.Tables[0].Rows[0];
            s = null;

            // The key object is read three times below: its full text for the infNFe Id, its
            // Codigo_Numerico for cNF and its Digito_Verificador for cDV. All three must come from
            // the same call so they stay consistent.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            // A new dataset is created on each call, so counts taken later, such as ds.pag.Count,
            // reflect only rows added by this call.
            pl_008f.NewDataSet ds = new pl_008f.NewDataSet();

            pl_008f.NewDataSet.NFeRow oNFeRow;
            // The NFe row is the root and has no parent. The infNFe row hangs from it, and every
            // section row that follows links to infNFe, either directly or through det, ide, emit,
            // dest, total or transp. This pair therefore has to exist before anything else is
            // linked.
            oNFeRow = ds.NFe.NewNFeRow();
            ds.NFe.AddNFeRow(oNFeRow);
            pl_008f.NewDataSet.infNFeRow oinfNFeRow;
            oinfNFeRow = ds.infNFe.NewinfNFeRow();
            oinfNFeRow.versao = "3.10";
            // The Id is the text NFe followed by the full access key with no separator, so its
            // length is the key length plus three.
            oinfNFeRow.Id = $"NFe{objChave_Acesso.Chave_Acesso}";
            oinfNFeRow.NFeRow = oNFeRow;
            ds.infNFe.AddinfNFeRow(oinfNFeRow);
            pl_008f.NewDataSet.ideRow oIdeRow;
            oIdeRow = ds.ide.NewideRow();
            // The state code comes from the issuing branch's address, not from the recipient. The
            // same branch city supplies cMunFG below.
            oIdeRow.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            oIdeRow.cNF = objChave_Acesso.Codigo_Numerico;
            // The operation description comes from the stored-procedure row. It is cleaned, passed
            // to Texto.Pegar_Esquerda with 60, and then trimmed. Trimming after the cut can leave
            // it shorter than the length argument.
            oIdeRow.natOp = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(r["fiou_clas_desc"].ToString()), 60).Trim();
            // The payment indicator is whatever Pegar_Indicador_Forma_Pagamento returns, written
            // as its enum number.
            oIdeRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
            oIdeRow.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
            // Serie goes through Convert.ToInt16 and back to text, which drops leading zeros:
            // "001" becomes "1". Text that is not an integer, or that is outside the Int16 range,
            // throws here uncaught. The raw Serie text is still what the later "900" tests
            // compare.
            oIdeRow.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            // Numero goes through Convert.ToInt64, which also drops leading zeros: "000123"
            // becomes "123". A non-numeric value throws and is not caught.
            oIdeRow.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();
            // With a time-zone parameter of 3, the emission time is written as the seconds
            // followed by -03:00, whatever the machine offset is. Without the parameter, the zzz
            // specifier adds the machine's own offset. The same two-way rule is repeated for
            // dhSaiEnt and both dhCont assignments.
            if (string.IsNullOrWhiteSpace(xParam_Fuso_Horario))
                oIdeRow.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            else
                oIdeRow.dhEmi = $"{objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss")}{xParam_Fuso_Horario}";

            // Only model 55 fills dhSaiEnt, and only when Data_Saida differs from
            // DateTime.MinValue. A model 55 invoice with no exit date leaves the field unassigned.
            // Every other model gets an empty string.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    if (string.IsNullOrWhiteSpace(xParam_Fuso_Horario))
                        oIdeRow.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    else
                        oIdeRow.dhSaiEnt = $"{objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss")}{xParam_Fuso_Horario}";
                }
            }
            else
                oIdeRow.dhSaiEnt = string.Empty;

            // Only a Saida movement gives "1". Every other movement type gives "0".
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                oIdeRow.tpNF = "1";
            else
                oIdeRow.tpNF = "0";
            // Order matters here. A recipient state "EX" is tested first and gives "3". Otherwise
            // matching branch and recipient state abbreviations give "1", and differing ones give
            // "2". The comparison is case-sensitive, unlike the later "EX" tests, which upper-case
            // the abbreviation.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
                oIdeRow.idDest = "3";
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                oIdeRow.idDest = "1";
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                oIdeRow.idDest = "2";
            else
                oIdeRow.idDest = string.Empty;
            oIdeRow.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            // Model 65 is forced to "4". Model 55 and any other model both send the series'
            // Formato_Impressao_DANFE as its enum number, so the first and last branches give the
            // same result.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                oIdeRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                oIdeRow.tpImp = "4";
            else
                oIdeRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            // Series "900" forces "3" whatever Tipo_Emissao holds on the electronic-invoice
            // record. A later block keyed on the same series also overwrites dhCont and xJust.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                oIdeRow.tpEmis = "3";
            else
                oIdeRow.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();
            // The check digit is the one computed together with the access key above, so cDV
            // always matches the last part of the Id built from that key.
            oIdeRow.cDV = objChave_Acesso.Digito_Verificador.ToString();
            oIdeRow.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

            // An unknown purpose is sent as 1. Any other purpose is sent as its enum number, so
            // the numeric values of eFinalidade are what appear in the output.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido)
                oIdeRow.finNFe = ((int)1).ToString();
            else
                oIdeRow.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();


            // Both indicators are written as raw enum numbers, with no default or check for unset
            // values, unlike the purpose field just above.
            oIdeRow.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            oIdeRow.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
            // procEmi and verProc are constants, the same on every invoice this method builds.
            oIdeRow.procEmi = "0";
            oIdeRow.verProc = "EVRANO ATMOS 1.00";



            // For Normal emission, dhCont and xJust are cleared. Any other emission type stamps
            // the current database server time rather than the invoice's emission time, using the
            // same offset rule, and adds a fixed justification.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                oIdeRow.dhCont = string.Empty;
                oIdeRow.xJust = string.Empty;
            }
            else
            {
                DateTime xDh;
                // Pegar_Data_Servidor is used instead of the local clock, so contingency times
                // follow the server's clock.
                xDh = myConexao.Pegar_Data_Servidor();

                if (string.IsNullOrWhiteSpace(xParam_Fuso_Horario))
                    oIdeRow.dhCont = xDh.ToString("yyyy-MM-ddTHH:mm:sszzz");
                else
                    oIdeRow.dhCont = $"{xDh.ToString("yyyy-MM-ddTHH:mm:ss")}{xParam_Fuso_Horario}";

                oIdeRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // This block runs after the emission-type block and overwrites "dhCont" for series
            // "900". It writes the time with the same offset rule.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                DateTime xDt;
                xDt = myConexao.Pegar_Data_Servidor();
                // String.Format here produces the same text as the interpolation used for dhEmi:
                // the formatted time directly followed by the offset parameter.
                oIdeRow.dhCont = string.IsNullOrWhiteSpace(xParam_Fuso_Horario) ? xDt.ToString("yyyy-MM-ddTHH:mm:sszzz") : String.Format("{0}{1}", xDt.ToString("yyyy-MM-ddTHH:mm:ss"), xParam_Fuso_Horario);
                oIdeRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // The ide row is linked and added only after all its fields are set. It must be in its
            // table before the loop, because each NFref row uses oIdeRow as its parent.
            oIdeRow.infNFeRow = oinfNFeRow;
            ds.ide.AddideRow(oIdeRow);
            // Each reference adds at most one NFref row. For an own invoice, a non-empty access
            // key gives refNFe; failing that, positive ECF_CCF and ECF_COO give an NFref with
            // empty keys plus a refECF child. For a third-party invoice, a non-empty key is
            // required, and model 57 moves it to refCTe. A reference with neither invoice, or
            // failing these tests, adds nothing.
            foreach (clsNota_Fiscal_Referenciada objItem_Nota_Fiscal_Referenilada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                if (objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Propria != null)
                {
                    // Only an exactly empty key falls through to the coupon test. Any other text,
                    // including blanks, is sent as refNFe.
                    if (objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        pl_008f.NewDataSet.NFrefRow oNFrefRow;
                        oNFrefRow = ds.NFref.NewNFrefRow();
                        oNFrefRow.refNFe = objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        oNFrefRow.refCTe = string.Empty;
                        oNFrefRow.ideRow = oIdeRow;
                        ds.NFref.AddNFrefRow(oNFrefRow);
                    }
                    else if (objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Propria.ECF_CCF > 0 & objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        pl_008f.NewDataSet.NFrefRow oNFrefRow;
                        oNFrefRow = ds.NFref.NewNFrefRow();
                        oNFrefRow.refNFe = string.Empty;
                        oNFrefRow.refCTe = string.Empty;
                        oNFrefRow.ideRow = oIdeRow;
                        ds.NFref.AddNFrefRow(oNFrefRow);
                        pl_008f.NewDataSet.refECFRow orefECFRow;
                        orefECFRow = ds.refECF.NewrefECFRow();
                        // The coupon's model comes from the referenced invoice's series and nCOO
                        // from its ECF_COO, while nECF is the fixed "2" for every coupon
                        // reference.
                        orefECFRow.mod = objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        orefECFRow.nCOO = objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Propria.ECF_COO.ToString();
                        orefECFRow.nECF = "2";
                        orefECFRow.NFrefRow = oNFrefRow;
                        ds.refECF.AddrefECFRow(orefECFRow);
                    }
                }
                else if (objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Terceiros != null)
                {
                    if (objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        pl_008f.NewDataSet.NFrefRow oNFrefRow;
                        oNFrefRow = ds.NFref.NewNFrefRow();

                        // The 57 test uses the third-party document's own Modelo, not the series
                        // model of the invoice being built.
                        if (objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            oNFrefRow.refNFe = string.Empty;
                            oNFrefRow.refCTe = objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                        }
                        else
                        {
                            oNFrefRow.refNFe = objItem_Nota_Fiscal_Referenilada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            oNFrefRow.refCTe = string.Empty;
                        }
                        oNFrefRow.ideRow = oIdeRow;
                        ds.NFref.AddNFrefRow(oNFrefRow);
                    }
                }
            }
            // The issuer group is filled from the branch (Filial) of the invoice; each of its
            // values comes from that branch, except IEST.
            pl_008f.NewDataSet.emitRow oemitRow;
            oemitRow = ds.emit.NewemitRow();
            // CNPJ goes through Texto.Preencher_Zeros with 14 as its length argument before it is
            // stored.
            oemitRow.CNPJ = Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            oemitRow.xNome = objNota_Fiscal.Filial.Razao_Social;
            oemitRow.xFant = objNota_Fiscal.Filial.Fantasia;
            // IEST is read from the recipient's state record, not from the branch. It is assigned
            // only when that text is not exactly empty; otherwise the column is left unset.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.IE_Substituto_Tributario != string.Empty)
            {
                oemitRow.IEST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.IE_Substituto_Tributario;
            }
            // The issuer CPF is always empty; the issuer is identified only by CNPJ here.
            oemitRow.CPF = String.Empty;
            // IM and CNAE travel together. A branch with an empty IM sends an empty CNAE even if
            // one is stored, and a non-empty IM sends CNAE as stored.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                oemitRow.IM = objNota_Fiscal.Filial.IM;
                oemitRow.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                oemitRow.IM = string.Empty;
                oemitRow.CNAE = string.Empty;
            }
            oemitRow.IE = objNota_Fiscal.Filial.IE;
            // CRT is the branch's Regime_Tributario enum number. The same regime value decides,
            // per item, whether ICMS is built from the CST or from the CSOSN.
            oemitRow.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();
            oemitRow.infNFeRow = oinfNFeRow;
            ds.emit.AddemitRow(oemitRow);
            pl_008f.NewDataSet.enderEmitRow oenderEmitRow;
            oenderEmitRow = ds.enderEmit.NewenderEmitRow();
            // Street, number, district, city name and phone of the issuer are cleaned. The
            // complement is cleaned only when it is not blank; a blank one is sent empty.
            oenderEmitRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            oenderEmitRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
                oenderEmitRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            else
                oenderEmitRow.xCpl = string.Empty;

            oenderEmitRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            oenderEmitRow.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            oenderEmitRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            oenderEmitRow.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            oenderEmitRow.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            // Country code and name are constants for the issuer, while the recipient address
            // reads them from its city's Pais record.
            oenderEmitRow.cPais = "1058";
            oenderEmitRow.xPais = "BRASIL";
            oenderEmitRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            oenderEmitRow.emitRow = oemitRow;
            ds.enderEmit.AddenderEmitRow(oenderEmitRow);
            // A dest group is built for every model 55 invoice. For model 65 it is built only when
            // Documentos.Eh_CPF_Valido accepts the recipient CPF. Any other model gets no
            // recipient at all, and so no recipient address.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
            {
                pl_008f.NewDataSet.destRow odestRow;
                odestRow = ds.dest.NewdestRow();

                // In the homologation environment, the real recipient identity is replaced by a
                // fixed number and a fixed name. A foreign recipient gets that number in
                // idEstrangeiro instead of CNPJ, and CPF is empty either way.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        odestRow.CNPJ = "99999999000191";
                        odestRow.CPF = string.Empty;
                        odestRow.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        odestRow.CNPJ = string.Empty;
                        odestRow.CPF = string.Empty;
                        odestRow.idEstrangeiro = "99999999000191";
                    }
                    odestRow.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // In production, CNPJ, CPF and idEstrangeiro are copied as stored without
                    // checking which one is filled. The name is cleaned for model 55. For model 65
                    // the name is empty when the cleaned, trimmed, upper-cased name equals
                    // "CONSUMIDOR".
                    odestRow.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    odestRow.CPF = objNota_Fiscal.Destinatario.CPF;
                    odestRow.idEstrangeiro = objNota_Fiscal.Destinatario.ID_Estrangeiro;
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        odestRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                            odestRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        else
                            odestRow.xNome = string.Empty;
                    }
                }

                // Only domestic recipients in production go through the IE rules. Foreign
                // recipients and every homologation invoice take the else branch: indIEDest "9"
                // with empty IE, ISUF and IM.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX"
                    && objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente != clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // Model 65 recipients are always sent with indIEDest "9" and no IE, whatever
                    // their registration.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        odestRow.indIEDest = "9";
                        odestRow.IE = string.Empty;
                    }
                    else
                    {
                        // The recipient's person type comes from the customer record when the
                        // recipient is a customer, otherwise from the supplier record. A recipient
                        // that is neither counts as not a natural person, but it then matches
                        // neither inner branch, so indIEDest and IE stay unset.
                        bool xDestinatario_Pessoa_Fisica = false;
                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            xDestinatario_Pessoa_Fisica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            xDestinatario_Pessoa_Fisica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;

                        if (!xDestinatario_Pessoa_Fisica)
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // A customer marked Nao_Contribuinte_ICMS gets "9" before its IE
                                // is even looked at.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    odestRow.indIEDest = "9";
                                    odestRow.IE = string.Empty;
                                }
                                else
                                {
                                    // Only the exact text "ISENTO" gives "2" with an empty IE. Any
                                    // other value, including blanks or lower case, gives "1" with
                                    // the IE passed through Texto.Pegar_Numeros. The supplier
                                    // branch below applies the same test without the contributor
                                    // check.
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        odestRow.indIEDest = "2";
                                        odestRow.IE = string.Empty;
                                    }
                                    else
                                    {
                                        odestRow.indIEDest = "1";
                                        odestRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                    }
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    odestRow.indIEDest = "2";
                                    odestRow.IE = string.Empty;
                                }
                                else
                                {
                                    odestRow.indIEDest = "1";
                                    odestRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        else
                        {
                            // For a natural person, the IP value decides. Non-blank gives "1" with
                            // IP passed through Texto.Pegar_Numeros as IE. Blank gives "9" with no
                            // IE.
                            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                            {
                                odestRow.indIEDest = "1";
                                odestRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                            }
                            else
                            {
                                odestRow.indIEDest = "9";
                                odestRow.IE = string.Empty;
                            }
                        }
                    }

                    // ISUF and IM are copied as stored, but only in this domestic production
                    // branch.
                    odestRow.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    odestRow.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    odestRow.indIEDest = "9";
                    odestRow.IE = string.Empty;
                    odestRow.ISUF = string.Empty;
                    odestRow.IM = string.Empty;
                }

                // The e-mail passes through Texto.Pegar_Esquerda with 60. It is set for every dest
                // row, including homologation and foreign recipients.
                odestRow.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);
                odestRow.infNFeRow = oinfNFeRow;
                ds.dest.AdddestRow(odestRow);
                // The recipient address is added for every model 55 dest row. For model 65 it is
                // added only for a customer recipient whose Codigo is not "000000". A model 65
                // recipient with a valid CPF but no such customer gets a dest row without an
                // address.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                {
                    pl_008f.NewDataSet.enderDestRow oenderDestRow;
                    oenderDestRow = ds.enderDest.NewenderDestRow();
                    // The street is cleaned and then limited with 60; the number and complement
                    // are cleaned but not limited.
                    oenderDestRow.xLgr = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                    oenderDestRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                    {
                        oenderDestRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        oenderDestRow.xCpl = string.Empty;
                    }

                    // An empty cleaned district is replaced by "?", so the district element is
                    // never sent empty.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                    {
                        oenderDestRow.xBairro = "?";
                    }
                    else
                    {
                        oenderDestRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }

                    // Foreign recipients get fixed municipality code and name instead of their
                    // city's values. Domestic recipients use the city's IBGE code and cleaned
                    // name.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        oenderDestRow.cMun = "9999999";
                        oenderDestRow.xMun = "EXTERIOR";
                    }
                    else
                    {
                        oenderDestRow.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        oenderDestRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }

                    // UF is the raw recipient abbreviation, including "EX" for foreign recipients.
                    // CEP is sent only for domestic recipients.
                    oenderDestRow.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        oenderDestRow.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        oenderDestRow.CEP = string.Empty;
                    }

                    // Country code and name come from the recipient city's Pais record, so that
                    // record must be set even for domestic recipients.
                    oenderDestRow.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    oenderDestRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);
                    // The phone is sent only for domestic recipients with a phone that is not
                    // exactly empty, using 14 as the length argument.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                            oenderDestRow.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
                        else
                            oenderDestRow.fone = string.Empty;
                    }
                    else
                    {
                        oenderDestRow.fone = string.Empty;
                    }
                    oenderDestRow.destRow = odestRow;
                    ds.enderDest.AddenderDestRow(oenderDestRow);
                }
            }
            // One autXML row is added per authorised party. CNPJ wins when both CNPJ and CPF are
            // set. When both are empty, neither column is assigned, and the row is still added.
            foreach (clsNota_Fiscal_Propria_Acesso_XML objAcesso_XML in objNota_Fiscal.Acesso_XML)
            {
                pl_008f.NewDataSet.autXMLRow oAcesso_XMLRow;
                oAcesso_XMLRow = ds.autXML.NewautXMLRow();

                if (objAcesso_XML.CNPJ != string.Empty)
                {
                    oAcesso_XMLRow.CNPJ = objAcesso_XML.CNPJ;
                    oAcesso_XMLRow.CPF = string.Empty;
                }
                else if (objAcesso_XML.CPF != string.Empty)
                {
                    oAcesso_XMLRow.CNPJ = string.Empty;
                    oAcesso_XMLRow.CPF = objAcesso_XML.CPF;
                }

                oAcesso_XMLRow.infNFeRow = oinfNFeRow;
                ds.autXML.AddautXMLRow(oAcesso_XMLRow);
            }
            // The four R totals hold the amounts already given to earlier items, so the last item
            // can receive the remainder. xVal_LeiTranspTotal collects import-tax values for vII.
            // The three desoneration totals are later added to the invoice discount.
            double xTotal_Impostos_Importacao = 0;
            double xVal_FreteR = 0;
            double xVal_SeguroR = 0;
            double xVal_DesconR = 0;
            double xVal_DespAceR = 0;
            double xVal_LeiTranspTotal = 0;
            double xTotal_Desonacao_ICMS = 0;
            double xTotal_Desonacao_PIS = 0;
            double xTotal_Desonacao_COFINS = 0;
            // xContItem starts at 1. It becomes nItem, and it decides which item is last in each
            // split; it is compared with Itens.Count.
            int xContItem = 1;
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                // These sums must cover every item, because the invoice-level vDesc adds them to
                // Total_Desconto, just as each item's vDesc adds its own desoneration values.
                xTotal_Desonacao_ICMS += objItem.ICMS_Valor_Desoneracao;
                xTotal_Desonacao_PIS += objItem.PIS_Valor_Desoneracao;
                xTotal_Desonacao_COFINS += objItem.COFINS_Valor_Desoneracao;

                #region DET
                pl_008f.NewDataSet.detRow odetRow;
                odetRow = ds.det.NewdetRow();
                // Items are numbered in the order Itens enumerates them, starting at 1 with no
                // gaps.
                odetRow.nItem = xContItem.ToString();
                odetRow.infNFeRow = oinfNFeRow;
                ds.det.AdddetRow(odetRow);
                #endregion
                pl_008f.NewDataSet.prodRow oprodRow;
                oprodRow = ds.prod.NewprodRow();
                string xDescricao = string.Empty;
                string xSeuCodigo = string.Empty;
                string xPedidoCompra = string.Empty;
                // NFE_CODE_MASK is read once per item for the invoice's branch. A "1" together
                // with a customer recipient fills xSeuCodigo from Pegar_Mascara_Cliente. That code
                // is used only in the item note built at the end of the loop.
                if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                    xSeuCodigo = Pegar_Texto_Acertado(objItem.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                // With NFE_PEDIDO_CLIENTE "1", the item's customer order number is cleaned into
                // xPedidoCompra. That value feeds both xPed and the item note.
                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                    if (objItem.Numero_Pedido_Cliente != string.Empty)
                        xPedidoCompra = Pegar_Texto_Acertado(objItem.Numero_Pedido_Cliente);
                oprodRow.cProd = Pegar_Texto_Acertado(objItem.Codigo);
                // GTIN is copied to both cEAN and cEANTrib. An exactly empty GTIN gives an empty
                // string for both.
                if (objItem.Produto.Codigo_GTIN != string.Empty)
                    oprodRow.cEAN = objItem.Produto.Codigo_GTIN;
                else
                    oprodRow.cEAN = string.Empty;
                // With NFE_DESC_MASK "1", the masked description is preferred when not empty.
                // Otherwise the plain description is used and objItem.Limpar_Mascara is called,
                // which changes the item object as a side effect of building the dataset.
                if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (objItem.Descricao_Mascarada != string.Empty)
                        xDescricao = Pegar_Texto_Acertado(objItem.Descricao_Mascarada);
                    else
                        xDescricao = Pegar_Texto_Acertado(objItem.Descricao);
                }
                else
                {
                    xDescricao = Pegar_Texto_Acertado(objItem.Descricao);
                    objItem.Limpar_Mascara();
                }
                oprodRow.xProd = xDescricao;
                // Services get NCM "00". Goods send the product's NCM as stored.
                if (!objItem.Produto.Eh_Servico)
                {
                    oprodRow.NCM = objItem.Produto.NCM;
                }
                else
                {
                    oprodRow.NCM = "00";
                }
                oprodRow.NVE = string.Empty;
                oprodRow.EXTIPI = string.Empty;
                // The CFOP is passed through Texto.Pegar_Numeros. The same text is computed again
                // for the comb and II tests further down.
                oprodRow.CFOP = Texto.Pegar_Numeros(objItem.CFOPP.ID);
                oprodRow.uCom = Pegar_Texto_Acertado(objItem.Unidade_Medida.ID);
                // Commercial and taxable unit, quantity and unit price use the same item values.
                // The second argument of Formatar_Numero_SQL is 4 for quantities and 10 for unit
                // prices, and 2 for the line total vProd.
                oprodRow.qCom = Numeros.Formatar_Numero_SQL(objItem.Quantidade, 4);
                oprodRow.vUnCom = Numeros.Formatar_Numero_SQL(objItem.Valor_Unitario, 10);

                oprodRow.vProd = Numeros.Formatar_Numero_SQL(objItem.Total_Produto_Servico, 2);

                if (objItem.Produto.Codigo_GTIN != string.Empty)
                {
                    oprodRow.cEANTrib = objItem.Produto.Codigo_GTIN;
                }
                else
                {
                    oprodRow.cEANTrib = string.Empty;
                }
                oprodRow.uTrib = Pegar_Texto_Acertado(objItem.Unidade_Medida.ID);
                oprodRow.qTrib = Numeros.Formatar_Numero_SQL(objItem.Quantidade, 4);
                oprodRow.vUnTrib = Numeros.Formatar_Numero_SQL(objItem.Valor_Unitario, 10);
                // indTot is "1" when the item counts towards the invoice total and "0" otherwise.
                if (!objItem.Item_Entra_Total_Nota)
                {
                    oprodRow.indTot = "0";
                }
                else
                {
                    oprodRow.indTot = "1";
                }
                // The already-cleaned order number is limited with 15 and then cleaned again.
                if (!string.IsNullOrWhiteSpace(xPedidoCompra))
                {
                    oprodRow.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(xPedidoCompra, 15));
                }
                else
                {
                    oprodRow.xPed = string.Empty;
                }
                if (!string.IsNullOrWhiteSpace(objItem.Posicao_Pedido_Compra_Cliente))
                {
                    // The item-position format is looked up per customer by appending the customer
                    // ID to the parameter name. A recipient that is not a customer gets no mask.
                    string xMask = string.Empty;
                    // The parameter name embeds the customer ID, for example
                    // NFE_nItemPed_MASK_CUST_42 for customer 42.
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                        xMask = clsParametro.Pegar(myConexao, $"NFE_nItemPed_MASK_CUST_{objNota_Fiscal.Destinatario.Cliente.ID}", "").Valor;
                    if (!string.IsNullOrWhiteSpace(xMask))
                    {
                        try
                        {
                            // The position is parsed as an Int32 and formatted with the mask as a
                            // .NET numeric format string: a mask of "000" turns position 7 into
                            // "007". Any exception, such as a position that is not an integer,
                            // falls to the catch, which sends the raw position text.
                            oprodRow.nItemPed = Convert.ToInt32(objItem.Posicao_Pedido_Compra_Cliente).ToString(xMask);
                        }
                        catch
                        {
                            oprodRow.nItemPed = objItem.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        //01 – Número do item no pedido de compra
                        oprodRow.nItemPed = objItem.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    oprodRow.nItemPed = string.Empty;
                }

                //FCI
                if (objItem.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    // When the text of Numero_FCI differs from the zero GUID text, it is sent
                    // upper-cased; otherwise nFCI is empty. The same test later appends an FCI
                    // note to the text stored on the item.
                    oprodRow.nFCI = objItem.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    oprodRow.nFCI = string.Empty;
                }
                //RECOPI
                oprodRow.nRECOPI = string.Empty;
                // All four apportioned values start at zero text, so an item left out of a split
                // still sends 0.
                oprodRow.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                oprodRow.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                oprodRow.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                oprodRow.vOutro = Numeros.Formatar_Numero_SQL(0, 2);
                // Freight is split by value share. Each item except the last gets round(line total
                // / Total_Quantidade_x_Unitario × freight, 2), away from zero. The last item gets
                // the freight minus what the earlier items received, so the lines add up exactly.
                // Example: freight 10.00 over three items of 1.00 each gives 3.33, 3.33 and then
                // 10.00 − 6.66 = 3.34.
                if (objNota_Fiscal.Total_Frete > 0)
                {
                    // A single item takes the whole freight without rounding or division, so an
                    // invoice with one item does not depend on Total_Quantidade_x_Unitario here.
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        oprodRow.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    }
                    else if (xContItem < objNota_Fiscal.Itens.Count)
                    {
                        // Total_Quantidade_x_Unitario is the divisor. If it is zero, double
                        // division gives infinity or NaN rather than throwing, and that value is
                        // what gets formatted.
                        xVal = Math.Round(objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Frete, 2, MidpointRounding.AwayFromZero);
                        xVal_FreteR += xVal;
                        oprodRow.vFrete = Numeros.Formatar_Numero_SQL(xVal, 2);
                    }
                    else if ((objNota_Fiscal.Itens.Count > 1)
                        && (xContItem == objNota_Fiscal.Itens.Count))
                    {
                        xVal = objNota_Fiscal.Total_Frete - xVal_FreteR;
                        oprodRow.vFrete = Numeros.Formatar_Numero_SQL(xVal, 2);
                    }
                }
                else
                {
                    oprodRow.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                }
                // Insurance uses the same share-and-remainder rule as freight, with its own
                // running total xVal_SeguroR. Example: 1.00 over three equal items gives 0.33,
                // 0.33 and 0.34.
                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        oprodRow.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    }
                    else if (xContItem < objNota_Fiscal.Itens.Count)
                    {
                        xVal = Math.Round(objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Seguro, 2, MidpointRounding.AwayFromZero);
                        xVal_SeguroR = xVal_SeguroR + xVal;
                        oprodRow.vSeg = Numeros.Formatar_Numero_SQL(xVal, 2);
                    }
                    else if ((objNota_Fiscal.Itens.Count > 1) && (xContItem == objNota_Fiscal.Itens.Count))
                    {
                        xVal = (double)(objNota_Fiscal.Total_Seguro - xVal_SeguroR);
                        oprodRow.vSeg = Numeros.Formatar_Numero_SQL(xVal, 2);
                    }
                }
                else
                {
                    oprodRow.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                }
                xVal = 0;
                // The discount uses the same split, but the result is kept in xVal and only
                // written after the item's desoneration is added. Example: three equal items with
                // a 0.10 discount give 0.03, 0.03 and 0.04.
                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    //Tem que distribuir o desconto primeiramente, pq por causa do arredondamento o da difernça no final e é invalidado para a SEFAZ
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        xVal = objNota_Fiscal.Total_Desconto;
                    }
                    else if (xContItem < objNota_Fiscal.Itens.Count)
                    {
                        xVal = Math.Round(objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Desconto, 2, MidpointRounding.AwayFromZero);
                        xVal_DesconR = xVal_DesconR + xVal;
                    }
                    else if ((objNota_Fiscal.Itens.Count > 1) && (xContItem == objNota_Fiscal.Itens.Count))
                    {
                        xVal = (objNota_Fiscal.Total_Desconto - xVal_DesconR);
                    }
                }
                // The item's ICMS, PIS and COFINS desoneration values are added to its discount
                // share. Example: share 2.50 plus 1.20 ICMS desoneration gives vDesc 3.70. A total
                // of zero or less is sent as zero.
                xVal = xVal + objItem.ICMS_Valor_Desoneracao + objItem.PIS_Valor_Desoneracao + objItem.COFINS_Valor_Desoneracao;
                if (xVal > 0)
                {
                    oprodRow.vDesc = Numeros.Formatar_Numero_SQL(xVal, 2);
                }
                else
                {
                    oprodRow.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                }
                // Other expenses follow the same split with xVal_DespAceR as the running total.
                // xVal is reassigned in every branch that reads it, so the discount value left in
                // it does not leak here.
                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        oprodRow.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    }
                    else if (xContItem < objNota_Fiscal.Itens.Count)
                    {
                        xVal = Math.Round(objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Despesas_Acessorias, 2, MidpointRounding.AwayFromZero);
                        xVal_DespAceR = xVal_DespAceR + xVal;
                        oprodRow.vOutro = Numeros.Formatar_Numero_SQL(xVal, 2);
                    }
                    else if ((objNota_Fiscal.Itens.Count > 1) && (xContItem == objNota_Fiscal.Itens.Count))
                    {
                        xVal = (objNota_Fiscal.Total_Despesas_Acessorias - xVal_DespAceR);
                        oprodRow.vOutro = Numeros.Formatar_Numero_SQL(xVal, 2);
                    }
                }
                else
                {
                    oprodRow.vOutro = Numeros.Formatar_Numero_SQL(0, 2);
                }
                oprodRow.detRow = odetRow;
                ds.prod.AddprodRow(oprodRow);
                // Each import declaration becomes a DI row under this item's prod row, and each of
                // its additions becomes an adi row under that DI. Declaration dates are written as
                // yyyy-MM-dd with no time part.
                foreach (clsNota_Fiscal_Propria_Item_DI objDeclaracao_Importacao in objItem.Declaracoes_Importacao)
                {
                    pl_008f.NewDataSet.DIRow oDIRow;
                    oDIRow = ds.DI.NewDIRow();
                    oDIRow.nDI = Pegar_Texto_Acertado(objDeclaracao_Importacao.Numero);
                    oDIRow.dDI = objDeclaracao_Importacao.Data_Registro.ToString("yyyy-MM-dd");
                    oDIRow.xLocDesemb = Pegar_Texto_Acertado(objDeclaracao_Importacao.Local_Desembaraco);
                    oDIRow.UFDesemb = Pegar_Texto_Acertado(objDeclaracao_Importacao.UF_Desembaraco);
                    oDIRow.dDesemb = objDeclaracao_Importacao.Data_Desembaraco.ToString("yyyy-MM-dd");
                    oDIRow.tpViaTransp = ((int)objDeclaracao_Importacao.Via_Transporte).ToString();
                    oDIRow.vAFRMM = Numeros.Formatar_Numero_SQL(objDeclaracao_Importacao.Valor_AFRMM, 2);
                    oDIRow.tpIntermedio = ((int)objDeclaracao_Importacao.Tipo_Intermediacao).ToString();
                    oDIRow.CNPJ = objDeclaracao_Importacao.Adquirente_CNPJ;
                    // UFTerceiro takes the acquirer state's abbreviation, or an empty string when
                    // no acquirer state is set. CNPJ is copied without a check.
                    if (objDeclaracao_Importacao.Adquirente_UF != null)
                        oDIRow.UFTerceiro = objDeclaracao_Importacao.Adquirente_UF.Sigla;
                    else
                        oDIRow.UFTerceiro = string.Empty;
                    oDIRow.cExportador = Pegar_Texto_Acertado(objDeclaracao_Importacao.Codigo_Exportador);
                    oDIRow.prodRow = oprodRow;
                    ds.DI.AddDIRow(oDIRow);
                    // Addition number and sequence use 0 as the second argument of
                    // Formatar_Numero_SQL, and the DI discount uses 2.
                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objAdicao in objDeclaracao_Importacao.Adicoes)
                    {
                        pl_008f.NewDataSet.adiRow oadiRow;
                        oadiRow = ds.adi.NewadiRow();
                        oadiRow.nAdicao = Numeros.Formatar_Numero_SQL(objAdicao.Numero, 0);
                        oadiRow.nSeqAdic = Numeros.Formatar_Numero_SQL(objAdicao.Sequencial, 0);
                        oadiRow.cFabricante = Pegar_Texto_Acertado(objAdicao.Codigo_Fabricante);
                        oadiRow.vDescDI = Numeros.Formatar_Numero_SQL(objAdicao.Valor_Desconto, 2);
                        oadiRow.nDraw = Pegar_Texto_Acertado(objAdicao.Numero_Drawback);
                        oadiRow.DIRow = oDIRow;
                        ds.adi.AddadiRow(oadiRow);
                    }
                }
                // Every export entry adds a detExport row. An exportInd child is added only when
                // the registration number is not blank. In that case Chave_Acesso_Referenciada is
                // read without a null check, so it must be set.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao objInformacoes_Exportacao in objItem.Informacoes_Exportacao)
                {
                    pl_008f.NewDataSet.detExportRow oInformacoes_ExportacaoRow;
                    oInformacoes_ExportacaoRow = ds.detExport.NewdetExportRow();
                    oInformacoes_ExportacaoRow.nDraw = Pegar_Texto_Acertado(objInformacoes_Exportacao.Numero_Drawback);
                    oInformacoes_ExportacaoRow.prodRow = oprodRow;
                    ds.detExport.AdddetExportRow(oInformacoes_ExportacaoRow);

                    if (!string.IsNullOrWhiteSpace(objInformacoes_Exportacao.Numero_Registro_Exportacao))
                    {
                        pl_008f.NewDataSet.exportIndRow oInformacoes_ExportacaoIndRow;
                        oInformacoes_ExportacaoIndRow = ds.exportInd.NewexportIndRow();
                        oInformacoes_ExportacaoIndRow.nRE = objInformacoes_Exportacao.Numero_Registro_Exportacao;
                        oInformacoes_ExportacaoIndRow.chNFe = objInformacoes_Exportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                        oInformacoes_ExportacaoIndRow.qExport = Numeros.Formatar_Numero_SQL(objInformacoes_Exportacao.Quantidade_Exportado, 2);
                        oInformacoes_ExportacaoIndRow.detExportRow = oInformacoes_ExportacaoRow;
                        ds.exportInd.AddexportIndRow(oInformacoes_ExportacaoIndRow);
                    }
                }
                // Only items whose CFOP digits appear in this fixed list get a comb row. Any CFOP
                // outside the list, including other codes in the same ranges, gets none.
                string xCFOP = Texto.Pegar_Numeros(objItem.CFOPP.ID);
                if (xCFOP == "1651" | xCFOP == "1652" | xCFOP == "1653" | xCFOP == "1658" | xCFOP == "1659" | xCFOP == "1660" | xCFOP == "1661" | xCFOP == "1662" | xCFOP == "1663" | xCFOP == "1664" | xCFOP == "2651" | xCFOP == "2652" | xCFOP == "2653" | xCFOP == "2658" | xCFOP == "2659" | xCFOP == "2660" | xCFOP == "2661" | xCFOP == "2662" | xCFOP == "2663" | xCFOP == "2664" | xCFOP == "3651" | xCFOP == "3652" | xCFOP == "3653" | xCFOP == "5651" | xCFOP == "5652" | xCFOP == "5653" | xCFOP == "5654" | xCFOP == "5655" | xCFOP == "5656" | xCFOP == "5657" | xCFOP == "5658" | xCFOP == "5659" | xCFOP == "5660" | xCFOP == "5661" | xCFOP == "5662" | xCFOP == "5663" | xCFOP == "5664" | xCFOP == "5665" | xCFOP == "5666" | xCFOP == "5667" | xCFOP == "6651" | xCFOP == "6652" | xCFOP == "6653" | xCFOP == "6654" | xCFOP == "6655" | xCFOP == "6656" | xCFOP == "6657" | xCFOP == "6658" | xCFOP == "6659" | xCFOP == "6660" | xCFOP == "6661" | xCFOP == "6662" | xCFOP == "6663" | xCFOP == "6664" | xCFOP == "6665" | xCFOP == "6666" | xCFOP == "6667" | xCFOP == "7651" | xCFOP == "7654" || xCFOP == "7667")

                {
                    pl_008f.NewDataSet.combRow ocombRow;
                    ocombRow = ds.comb.NewcombRow();
                    // A product without a Codigo_ANP still gets a comb row, with an empty cProdANP
                    // and a zero pMixGN.
                    if (objItem.Produto.Codigo_ANP != null)
                    {
                        ocombRow.cProdANP = objItem.Produto.Codigo_ANP.ID;
                        // Only this one ANP code sends the product's Percentual_Gas_Natural, with
                        // 4 as the second argument. Any other code sends zero with 2.
                        if (objItem.Produto.Codigo_ANP.ID == "210203001")
                        {
                            ocombRow.pMixGN = Numeros.Formatar_Numero_SQL(objItem.Produto.Percentual_Gas_Natural, 4);
                        }
                        else
                        {
                            ocombRow.pMixGN = Numeros.Formatar_Numero_SQL(0, 2);
                        }
                    }
                    else
                    {
                        ocombRow.cProdANP = string.Empty;
                        ocombRow.pMixGN = Numeros.Formatar_Numero_SQL(0, 2);
                    }
                    // The consumption state is the recipient's state abbreviation, taken as
                    // stored.
                    ocombRow.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    ocombRow.prodRow = oprodRow;
                    ds.comb.AddcombRow(ocombRow);
                }
                // One imposto row is added per item under its det row. It is the parent of the
                // ICMS, IPI, II, PIS and COFINS rows created next.
                pl_008f.NewDataSet.impostoRow oimpostoRow;
                oimpostoRow = ds.imposto.NewimpostoRow();
                oimpostoRow.detRow = odetRow;
                // vTotTrib is the item's Lei_Transparencia_Valor_Total when positive, and zero
                // otherwise.
                if (objItem.Lei_Transparencia_Valor_Total > 0)
                {
                    oimpostoRow.vTotTrib = Numeros.Formatar_Numero_SQL(objItem.Lei_Transparencia_Valor_Total, 2);
                }
                else
                {
                    oimpostoRow.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
                }
                ds.imposto.AddimpostoRow(oimpostoRow);
                #region ICMS
                // An ICMS row is added for every item, but a child group row is added only when
                // the CST or CSOSN matches one of the cases below. An unmatched code leaves the
                // ICMS row with no child.
                string xCST_ICMS_Origem;
                string xCST_ICMS = string.Empty;
                string xCSOSN = string.Empty;
                pl_008f.NewDataSet.ICMSRow oICMSRow;
                oICMSRow = ds.ICMS.NewICMSRow();
                oICMSRow.impostoRow = oimpostoRow;
                ds.ICMS.AddICMSRow(oICMSRow);

                xCST_ICMS_Origem = string.Empty;
                // A missing origin, or one with a blank ID, is sent as "0".
                if (objItem.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(objItem.CST_ICMS_Origem.ID))
                {
                    xCST_ICMS_Origem = objItem.CST_ICMS_Origem.ID;
                    if (xCST_ICMS_Origem == string.Empty)
                    {
                        xCST_ICMS_Origem = "0";
                    }
                }
                else
                {
                    xCST_ICMS_Origem = "0";
                }
                // CST_ICMS is read without a null check, unlike CSOSN and the origin, so every
                // item must carry a CST_ICMS object even under Simples Nacional.
                xCST_ICMS = objItem.CST_ICMS.ID;
                if (objItem.CSOSN != null && !string.IsNullOrWhiteSpace(objItem.CSOSN.ID))
                {
                    xCSOSN = objItem.CSOSN.ID;
                }
                // Under Simples Nacional, an item without a CSOSN is treated as "101". The regime
                // then picks the switch: CST for the other regimes, CSOSN for Simples Nacional.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    if (string.IsNullOrWhiteSpace(xCSOSN))
                    {
                        xCSOSN = "101";
                    }
                }
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    switch (xCST_ICMS)
                    {
                        // Each case builds the group that matches its code and copies the item's
                        // own base, rate and value. modBC is always "0". Where a substitution part
                        // exists, modBCST is "4" and pRedBCST is zero.
                        case "00":
                            pl_008f.NewDataSet.ICMS00Row oICMS00Row;
                            oICMS00Row = ds.ICMS00.NewICMS00Row();
                            oICMS00Row.orig = xCST_ICMS_Origem;
                            oICMS00Row.CST = "00";
                            oICMS00Row.modBC = "0";
                            oICMS00Row.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                            oICMS00Row.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                            oICMS00Row.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);
                            oICMS00Row.ICMSRow = oICMSRow;
                            ds.ICMS00.AddICMS00Row(oICMS00Row);
                            break;
                        case "10":
                            pl_008f.NewDataSet.ICMS10Row oICMS10Row;
                            oICMS10Row = ds.ICMS10.NewICMS10Row();
                            oICMS10Row.orig = xCST_ICMS_Origem;
                            oICMS10Row.CST = "10";
                            oICMS10Row.modBC = "0";
                            oICMS10Row.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                            oICMS10Row.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                            oICMS10Row.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);
                            oICMS10Row.modBCST = "4";
                            oICMS10Row.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                            oICMS10Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS10Row.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                            // In every substitution group, the ST rate is the recipient state's
                            // ICMS_Aliquota_Interna, not a value stored on the item. The base and
                            // value still come from the item.
                            oICMS10Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            oICMS10Row.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                            oICMS10Row.ICMSRow = oICMSRow;
                            ds.ICMS10.AddICMS10Row(oICMS10Row);
                            break;
                        case "20":
                            pl_008f.NewDataSet.ICMS20Row oICMS20Row;
                            oICMS20Row = ds.ICMS20.NewICMS20Row();
                            oICMS20Row.orig = xCST_ICMS_Origem;
                            oICMS20Row.CST = "20";
                            oICMS20Row.modBC = "0";
                            oICMS20Row.pRedBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_Reducao_Aliquota, 2);
                            oICMS20Row.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                            oICMS20Row.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                            oICMS20Row.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);
                            // Group-level desoneration is sent as zero with the fixed reason "9".
                            // The item's actual desoneration amount is added to its vDesc instead,
                            // as is done for all item discounts.
                            oICMS20Row.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS20Row.motDesICMS = "9";
                            oICMS20Row.ICMSRow = oICMSRow;
                            ds.ICMS20.AddICMS20Row(oICMS20Row);
                            break;
                        case "30":
                            pl_008f.NewDataSet.ICMS30Row oICMS30Row;
                            oICMS30Row = ds.ICMS30.NewICMS30Row();
                            oICMS30Row.orig = xCST_ICMS_Origem;
                            oICMS30Row.CST = "30";
                            oICMS30Row.modBCST = "4";
                            oICMS30Row.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                            oICMS30Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS30Row.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                            oICMS30Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            oICMS30Row.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                            oICMS30Row.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS30Row.motDesICMS = "9";
                            oICMS30Row.ICMSRow = oICMSRow;
                            ds.ICMS30.AddICMS30Row(oICMS30Row);
                            break;
                        // CST 40, 41 and 50 share one group, and the CST is copied from the item,
                        // so the output keeps the exact code.
                        case "40":
                        case "41":
                        case "50":
                            pl_008f.NewDataSet.ICMS40Row oICMS40Row;
                            oICMS40Row = ds.ICMS40.NewICMS40Row();
                            oICMS40Row.orig = xCST_ICMS_Origem;
                            oICMS40Row.CST = xCST_ICMS;
                            oICMS40Row.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS40Row.motDesICMS = "9";
                            oICMS40Row.ICMSRow = oICMSRow;
                            ds.ICMS40.AddICMS40Row(oICMS40Row);
                            break;
                        case "51":
                            pl_008f.NewDataSet.ICMS51Row oICMS51Row;
                            oICMS51Row = ds.ICMS51.NewICMS51Row();
                            oICMS51Row.orig = xCST_ICMS_Origem;
                            oICMS51Row.CST = "51";
                            oICMS51Row.modBC = "0";
                            oICMS51Row.pRedBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_Reducao_Aliquota, 2);
                            oICMS51Row.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                            oICMS51Row.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                            oICMS51Row.vICMSOp = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS51Row.pDif = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS51Row.vICMSDif = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS51Row.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);
                            oICMS51Row.ICMSRow = oICMSRow;
                            ds.ICMS51.AddICMS51Row(oICMS51Row);
                            break;
                        case "60":
                            pl_008f.NewDataSet.ICMS60Row oICMS60Row;
                            oICMS60Row = ds.ICMS60.NewICMS60Row();
                            oICMS60Row.orig = xCST_ICMS_Origem;
                            oICMS60Row.CST = "60";
                            // CST 60 always sends the retained base and value as "0"; nothing is
                            // read from the item.
                            oICMS60Row.vBCSTRet = "0";
                            oICMS60Row.vICMSSTRet = "0";
                            oICMS60Row.ICMSRow = oICMSRow;
                            ds.ICMS60.AddICMS60Row(oICMS60Row);
                            break;
                        case "70":
                            pl_008f.NewDataSet.ICMS70Row oICMS70Row;
                            oICMS70Row = ds.ICMS70.NewICMS70Row();
                            oICMS70Row.orig = xCST_ICMS_Origem;
                            oICMS70Row.CST = "70";
                            oICMS70Row.modBC = "0";
                            oICMS70Row.pRedBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_Reducao_Aliquota, 2);
                            oICMS70Row.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                            oICMS70Row.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                            oICMS70Row.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);
                            oICMS70Row.modBCST = "4";
                            oICMS70Row.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                            oICMS70Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS70Row.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                            oICMS70Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            oICMS70Row.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                            oICMS70Row.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS70Row.motDesICMS = "9";
                            oICMS70Row.ICMSRow = oICMSRow;
                            ds.ICMS70.AddICMS70Row(oICMS70Row);
                            break;
                        case "90":
                            pl_008f.NewDataSet.ICMS90Row oICMS90Row;
                            oICMS90Row = ds.ICMS90.NewICMS90Row();
                            oICMS90Row.orig = xCST_ICMS_Origem;
                            oICMS90Row.CST = "90";
                            oICMS90Row.modBC = "0";
                            oICMS90Row.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                            oICMS90Row.pRedBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_Reducao_Aliquota, 2);
                            oICMS90Row.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                            oICMS90Row.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);
                            oICMS90Row.modBCST = "4";
                            oICMS90Row.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                            oICMS90Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS90Row.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                            oICMS90Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            oICMS90Row.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                            oICMS90Row.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMS90Row.motDesICMS = "9";
                            oICMS90Row.ICMSRow = oICMSRow;
                            ds.ICMS90.AddICMS90Row(oICMS90Row);
                            break;
                    }

                }
                else
                {
                    switch (xCSOSN)
                    {
                        case "101":
                            pl_008f.NewDataSet.ICMSSN101Row oICMSSN101Row;
                            oICMSSN101Row = ds.ICMSSN101.NewICMSSN101Row();
                            oICMSSN101Row.orig = xCST_ICMS_Origem;
                            oICMSSN101Row.CSOSN = "101";
                            oICMSSN101Row.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // The credit is Aliquota_Simples_Nacional percent of the line total. A
                            // rate of 2.5 on 400.00 gives 2.5 / 100 × 400.00 = 10.00. The rate
                            // itself goes in pCredSN.
                            oICMSSN101Row.vCredICMSSN = Numeros.Formatar_Numero_SQL((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * objItem.Total_Produto_Servico, 2);
                            oICMSSN101Row.ICMSRow = oICMSRow;
                            ds.ICMSSN101.AddICMSSN101Row(oICMSSN101Row);
                            break;
                        // CSOSN 102, 103, 300 and 400 share one group that carries only origin and
                        // CSOSN, with the code copied from xCSOSN.
                        case "102":
                        case "103":
                        case "300":
                        case "400":
                            pl_008f.NewDataSet.ICMSSN102Row oICMSSN102Row;
                            oICMSSN102Row = ds.ICMSSN102.NewICMSSN102Row();
                            oICMSSN102Row.orig = xCST_ICMS_Origem;
                            oICMSSN102Row.CSOSN = xCSOSN;
                            oICMSSN102Row.ICMSRow = oICMSRow;
                            ds.ICMSSN102.AddICMSSN102Row(oICMSSN102Row);
                            break;
                        case "201":
                            pl_008f.NewDataSet.ICMSSN201Row oICMSSN201Row;
                            oICMSSN201Row = ds.ICMSSN201.NewICMSSN201Row();
                            oICMSSN201Row.orig = xCST_ICMS_Origem;
                            oICMSSN201Row.CSOSN = "201";
                            oICMSSN201Row.modBCST = "4";
                            // In the SN201, SN202 and SN900 groups, a zero or negative IVA is sent
                            // as zero, while a positive IVA is sent as stored.
                            if (objItem.IVA > 0)
                            {
                                oICMSSN201Row.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                            }
                            else
                            {
                                oICMSSN201Row.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            oICMSSN201Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMSSN201Row.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                            oICMSSN201Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            oICMSSN201Row.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                            oICMSSN201Row.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            oICMSSN201Row.vCredICMSSN = Numeros.Formatar_Numero_SQL((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * objItem.Total_Produto_Servico, 2);
                            oICMSSN201Row.ICMSRow = oICMSRow;
                            ds.ICMSSN201.AddICMSSN201Row(oICMSSN201Row);
                            break;
                        case "202":
                        case "203":
                            pl_008f.NewDataSet.ICMSSN202Row oICMSSN202Row;
                            oICMSSN202Row = ds.ICMSSN202.NewICMSSN202Row();
                            oICMSSN202Row.orig = xCST_ICMS_Origem;
                            oICMSSN202Row.CSOSN = xCSOSN;
                            oICMSSN202Row.modBCST = "4";
                            if (objItem.IVA > 0)
                            {
                                oICMSSN202Row.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                            }
                            else
                            {
                                oICMSSN202Row.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            oICMSSN202Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMSSN202Row.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                            oICMSSN202Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            oICMSSN202Row.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                            oICMSSN202Row.ICMSRow = oICMSRow;
                            ds.ICMSSN202.AddICMSSN202Row(oICMSSN202Row);
                            break;
                        case "500":
                            pl_008f.NewDataSet.ICMSSN500Row oICMSSN500Row;
                            oICMSSN500Row = ds.ICMSSN500.NewICMSSN500Row();
                            oICMSSN500Row.orig = xCST_ICMS_Origem;
                            oICMSSN500Row.CSOSN = "500";
                            // CSOSN 500 always sends the retained base and value as "0", just like
                            // CST 60.
                            oICMSSN500Row.vBCSTRet = "0";
                            oICMSSN500Row.vICMSSTRet = "0";
                            oICMSSN500Row.ICMSRow = oICMSRow;
                            ds.ICMSSN500.AddICMSSN500Row(oICMSSN500Row);
                            break;
                        case "900":
                            pl_008f.NewDataSet.ICMSSN900Row oICMSSN900Row;
                            oICMSSN900Row = ds.ICMSSN900.NewICMSSN900Row();
                            oICMSSN900Row.orig = xCST_ICMS_Origem;
                            oICMSSN900Row.CSOSN = "900";
                            oICMSSN900Row.modBC = "0";
                            oICMSSN900Row.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                            if (objItem.ICMS_Reducao_Aliquota > 0)
                            {
                                oICMSSN900Row.pRedBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_Reducao_Aliquota, 2);
                            }
                            else
                            {
                                oICMSSN900Row.pRedBC = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            oICMSSN900Row.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                            oICMSSN900Row.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);
                            oICMSSN900Row.modBCST = "4";
                            if (objItem.IVA > 0)
                            {
                                oICMSSN900Row.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                            }
                            else
                            {
                                oICMSSN900Row.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            oICMSSN900Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            oICMSSN900Row.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                            oICMSSN900Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            oICMSSN900Row.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);

                            // SN900 sends the credit only when both the line total and the branch
                            // rate are positive. Otherwise both fields are the text "0". Example:
                            // a zero-value item under a 2.5 rate sends "0", not 2.50.
                            if ((objItem.Total_Produto_Servico > 0) && (objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0))
                            {
                                oICMSSN900Row.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                oICMSSN900Row.vCredICMSSN = Numeros.Formatar_Numero_SQL((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * objItem.Total_Produto_Servico, 2);
                            }
                            else
                            {
                                oICMSSN900Row.pCredSN = "0";
                                oICMSSN900Row.vCredICMSSN = "0";
                            }
                            oICMSSN900Row.ICMSRow = oICMSRow;
                            ds.ICMSSN900.AddICMSSN900Row(oICMSSN900Row);
                            break;
                    }
                }
                #endregion
                #region IPI
                // Model 65 never gets an IPI group. Other models get one when the item has a
                // non-blank CST_IPI or a positive IPI rate.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    if ((objItem.CST_IPI != null && !string.IsNullOrWhiteSpace(objItem.CST_IPI.ID))
                        || objItem.IPI_Aliquota > 0)
                    {
                        pl_008f.NewDataSet.IPIRow oIPIRow;
                        oIPIRow = ds.IPI.NewIPIRow();
                        oIPIRow.clEnq = string.Empty;
                        oIPIRow.CNPJProd = string.Empty;
                        oIPIRow.cSelo = string.Empty;
                        oIPIRow.qSelo = Numeros.Formatar_Numero_SQL(0, 2);
                        // A blank enquadramento code is sent as "999"; otherwise CENQ_IPI is
                        // copied as stored.
                        if (string.IsNullOrWhiteSpace(objItem.CENQ_IPI))
                            oIPIRow.cEnq = "999";
                        else
                            oIPIRow.cEnq = objItem.CENQ_IPI;
                        oIPIRow.impostoRow = oimpostoRow;
                        ds.IPI.AddIPIRow(oIPIRow);
                        string xIPI_CST = string.Empty;
                        // A null CST is reached only through a positive rate, and it defaults to
                        // "50". A non-null CST with a blank ID is kept blank and falls through to
                        // IPINT.
                        if (objItem.CST_IPI == null)
                            xIPI_CST = "50";
                        else
                            xIPI_CST = objItem.CST_IPI.ID;
                        // CST 00, 49, 50 and 99 build IPITrib with base, rate and value. Any other
                        // code builds IPINT carrying only the CST.
                        if (xIPI_CST == "00" || xIPI_CST == "49" || xIPI_CST == "50" || xIPI_CST == "99")
                        {
                            pl_008f.NewDataSet.IPITribRow oIPITribRow;
                            oIPITribRow = ds.IPITrib.NewIPITribRow();
                            oIPITribRow.CST = xIPI_CST;
                            // The base falls back to the line total when no base is stored but a
                            // rate is set. Example: base 0, rate 5, line total 200.00 gives vBC
                            // 200.00. With no base and no rate, vBC is zero.
                            if (objItem.IPI_BC_Valor > 0)
                            {
                                oIPITribRow.vBC = Numeros.Formatar_Numero_SQL(objItem.IPI_BC_Valor, 2);
                            }
                            else
                            {
                                if (objItem.IPI_Aliquota > 0)
                                {
                                    oIPITribRow.vBC = Numeros.Formatar_Numero_SQL(objItem.Total_Produto_Servico, 2);
                                }
                                else
                                {
                                    oIPITribRow.vBC = Numeros.Formatar_Numero_SQL(0, 2);
                                }
                            }
                            oIPITribRow.pIPI = Numeros.Formatar_Numero_SQL(objItem.IPI_Aliquota, 2);
                            oIPITribRow.vIPI = Numeros.Formatar_Numero_SQL(objItem.IPI_Valor, 2);
                            oIPITribRow.qUnid = Numeros.Formatar_Numero_SQL(0, 2);
                            oIPITribRow.vUnid = Numeros.Formatar_Numero_SQL(0, 2);
                            oIPITribRow.IPIRow = oIPIRow;
                            ds.IPITrib.AddIPITribRow(oIPITribRow);
                        }
                        else //Cair aqui é que o CST é 01, 02, 03, 04, 05, 51, 52, 53, 54 ou 55
                        {
                            pl_008f.NewDataSet.IPINTRow oIPINTRow;
                            oIPINTRow = ds.IPINT.NewIPINTRow();
                            oIPINTRow.CST = xIPI_CST;
                            oIPINTRow.IPIRow = oIPIRow;
                            ds.IPINT.AddIPINTRow(oIPINTRow);
                        }
                    }
                }

                #endregion
                #region II
                // An II group is added whenever the item has a positive II base or value.
                // Otherwise it is added only when the CFOP digits start with "3" and are not one
                // of the five listed codes.
                bool bAdicionar_II = false;
                xCFOP = Texto.Pegar_Numeros(objItem.CFOPP.ID);

                if (objItem.II_BC_Valor > 0 || objItem.II_Valor > 0)
                {
                    bAdicionar_II = true;
                }
                else
                {
                    if (Texto.Pegar_Esquerda(xCFOP, 1) == "3")
                    {
                        if (xCFOP == "3201" | xCFOP == "3202" | xCFOP == "3211" | xCFOP == "3503" | xCFOP == "3553")
                        {
                            bAdicionar_II = false;
                        }
                        else
                        {
                            bAdicionar_II = true;
                        }
                    }
                    else
                    {
                        bAdicionar_II = false;
                    }
                }
                if (bAdicionar_II == true)
                {
                    pl_008f.NewDataSet.IIRow oIIRow;
                    oIIRow = ds.II.NewIIRow();
                    oIIRow.vBC = Numeros.Formatar_Numero_SQL(objItem.II_BC_Valor, 2);
                    oIIRow.vDespAdu = Numeros.Formatar_Numero_SQL(objItem.II_Valor_Despesas_Aduaneiras, 2);
                    oIIRow.vII = Numeros.Formatar_Numero_SQL(objItem.II_Valor, 2);
                    oIIRow.vIOF = Numeros.Formatar_Numero_SQL(objItem.II_Valor_IOF, 2);
                    // Only items that get an II row add to this total, and it becomes vII in
                    // ICMSTot; no invoice-level II field is read.
                    xVal_LeiTranspTotal += objItem.II_Valor;
                    oIIRow.impostoRow = oimpostoRow;
                    ds.II.AddIIRow(oIIRow);
                }


                #endregion
                #region PIS
                // A PIS row is added for every item. Without a CST, a positive PIS value means
                // "01" and anything else means "08".
                pl_008f.NewDataSet.PISRow oPISRow;
                oPISRow = ds.PIS.NewPISRow();
                oPISRow.impostoRow = oimpostoRow;
                ds.PIS.AddPISRow(oPISRow);
                string xCST_PIS = string.Empty;
                if (objItem.CST_PIS == null || string.IsNullOrWhiteSpace(objItem.CST_PIS.ID))
                {
                    if (objItem.PIS_Valor > 0)
                    {
                        xCST_PIS = "01";
                    }
                    else
                    {
                        xCST_PIS = "08";
                    }
                }
                else
                {
                    xCST_PIS = objItem.CST_PIS.ID;
                }
                // CST 01 and 02 send base, rate and value. CST 04, 06, 07, 08 and 09 send only the
                // CST. Every other code, including a blank one, goes to PISOutr with zero quantity
                // fields.
                if (xCST_PIS == "01" || xCST_PIS == "02")
                {
                    pl_008f.NewDataSet.PISAliqRow oPISAliqRow;
                    oPISAliqRow = ds.PISAliq.NewPISAliqRow();
                    oPISAliqRow.CST = xCST_PIS;
                    oPISAliqRow.vBC = Numeros.Formatar_Numero_SQL(objItem.PIS_BC_Valor, 2);
                    oPISAliqRow.pPIS = Numeros.Formatar_Numero_SQL(objItem.PIS_Aliquota, 2);
                    oPISAliqRow.vPIS = Numeros.Formatar_Numero_SQL(objItem.PIS_Valor, 2);
                    oPISAliqRow.PISRow = oPISRow;
                    ds.PISAliq.AddPISAliqRow(oPISAliqRow);
                }
                else if (xCST_PIS == "04" | xCST_PIS == "06" | xCST_PIS == "07" | xCST_PIS == "08" | xCST_PIS == "09")
                {
                    pl_008f.NewDataSet.PISNTRow oPISNTRow;
                    oPISNTRow = ds.PISNT.NewPISNTRow();
                    oPISNTRow.CST = xCST_PIS;
                    oPISNTRow.PISRow = oPISRow;
                    ds.PISNT.AddPISNTRow(oPISNTRow);
                }
                else
                {
                    pl_008f.NewDataSet.PISOutrRow oPISOutrRow;
                    oPISOutrRow = ds.PISOutr.NewPISOutrRow();
                    oPISOutrRow.CST = xCST_PIS;
                    oPISOutrRow.vBC = Numeros.Formatar_Numero_SQL(objItem.PIS_BC_Valor, 2);
                    oPISOutrRow.pPIS = Numeros.Formatar_Numero_SQL(objItem.PIS_Aliquota, 2);
                    oPISOutrRow.vPIS = Numeros.Formatar_Numero_SQL(objItem.PIS_Valor, 2);
                    oPISOutrRow.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    oPISOutrRow.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);
                    oPISOutrRow.PISRow = oPISRow;
                    ds.PISOutr.AddPISOutrRow(oPISOutrRow);
                }
                #endregion
                #region COFINS
                // COFINS follows the PIS rules using the COFINS fields. The two CSTs are chosen
                // independently, so one item can have PIS and COFINS in different groups.
                pl_008f.NewDataSet.COFINSRow oCOFINSRow;
                oCOFINSRow = ds.COFINS.NewCOFINSRow();
                oCOFINSRow.impostoRow = oimpostoRow;
                ds.COFINS.AddCOFINSRow(oCOFINSRow);
                string xCST_COFINS = string.Empty;
                if (objItem.CST_COFINS == null || string.IsNullOrWhiteSpace(objItem.CST_COFINS.ID))
                {
                    if (objItem.COFINS_Valor > 0)
                    {
                        xCST_COFINS = "01";
                    }
                    else
                    {
                        xCST_COFINS = "08";
                    }
                }
                else
                {
                    xCST_COFINS = objItem.CST_COFINS.ID;
                }
                if (xCST_COFINS == "01" || xCST_COFINS == "02")
                {
                    pl_008f.NewDataSet.COFINSAliqRow oCOFINSAliqRow;
                    oCOFINSAliqRow = ds.COFINSAliq.NewCOFINSAliqRow();
                    oCOFINSAliqRow.CST = xCST_COFINS;
                    oCOFINSAliqRow.vBC = Numeros.Formatar_Numero_SQL(objItem.COFINS_BC_Valor, 2);
                    oCOFINSAliqRow.pCOFINS = Numeros.Formatar_Numero_SQL(objItem.COFINS_Aliquota, 2);
                    oCOFINSAliqRow.vCOFINS = Numeros.Formatar_Numero_SQL(objItem.COFINS_Valor, 2);
                    oCOFINSAliqRow.COFINSRow = oCOFINSRow;
                    ds.COFINSAliq.AddCOFINSAliqRow(oCOFINSAliqRow);
                }
                else if (xCST_COFINS == "04" | xCST_COFINS == "06" | xCST_COFINS == "07" | xCST_COFINS == "08" | xCST_COFINS == "09")
                {
                    pl_008f.NewDataSet.COFINSNTRow oCOFINSNTRow;
                    oCOFINSNTRow = ds.COFINSNT.NewCOFINSNTRow();
                    oCOFINSNTRow.CST = xCST_COFINS;
                    oCOFINSNTRow.COFINSRow = oCOFINSRow;
                    ds.COFINSNT.AddCOFINSNTRow(oCOFINSNTRow);
                }
                else
                {
                    pl_008f.NewDataSet.COFINSOutrRow oCOFINSOutrRow;
                    oCOFINSOutrRow = ds.COFINSOutr.NewCOFINSOutrRow();
                    oCOFINSOutrRow.CST = xCST_COFINS;
                    oCOFINSOutrRow.vBC = Numeros.Formatar_Numero_SQL(objItem.COFINS_BC_Valor, 2);
                    oCOFINSOutrRow.pCOFINS = Numeros.Formatar_Numero_SQL(objItem.COFINS_Aliquota, 2);
                    oCOFINSOutrRow.vCOFINS = Numeros.Formatar_Numero_SQL(objItem.COFINS_Valor, 2);
                    oCOFINSOutrRow.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    oCOFINSOutrRow.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);
                    oCOFINSOutrRow.COFINSRow = oCOFINSRow;
                    ds.COFINSOutr.AddCOFINSOutrRow(oCOFINSOutrRow);
                }

                #endregion
                #region INF_PROD_ADD
                // The item note is built in this order: "SEU COD: " plus the customer code, then
                // the order text, then the trim.
                string xInformacao_Adicional_Item_Atualizar = string.Empty;
                if (xSeuCodigo != string.Empty)
                {
                    xInformacao_Adicional_Item_Atualizar += "SEU COD: " + xSeuCodigo + " ";
                }
                if ((xPedidoCompra != string.Empty))
                {
                    // With NFE_PED_CLI_ANFAVEA "1", the order is placed between pipes. A non-blank
                    // position follows, passed through Texto.Preencher_Zeros with 3 and closed by
                    // another pipe.
                    if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        xInformacao_Adicional_Item_Atualizar += "|" + xPedidoCompra + "|";
                        if (!string.IsNullOrWhiteSpace(objItem.Posicao_Pedido_Compra_Cliente))
                        {
                            xInformacao_Adicional_Item_Atualizar += Texto.Preencher_Zeros(objItem.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }
                    }
                    else
                    {
                        // Without that flag, the text reads "SEU PEDIDO:" and the order. A
                        // non-blank position then adds "/ Item: " and the position: order 4500
                        // with position 7 gives "SEU PEDIDO:4500 / Item: 7".
                        xInformacao_Adicional_Item_Atualizar += "SEU PEDIDO:" + xPedidoCompra + " ";
                        if (!string.IsNullOrWhiteSpace(objItem.Posicao_Pedido_Compra_Cliente))
                        {
                            xInformacao_Adicional_Item_Atualizar += "/ Item: " + objItem.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }

                // infAdProd receives the note before the FCI text is appended. The FCI text
                // reaches only the item through Atualizar_Informacao_Adicional_Item, so the
                // dataset row and the item object can hold different texts.
                xInformacao_Adicional_Item_Atualizar = xInformacao_Adicional_Item_Atualizar.Trim();
                if (!string.IsNullOrWhiteSpace(xInformacao_Adicional_Item_Atualizar))
                {
                    odetRow.infAdProd = xInformacao_Adicional_Item_Atualizar;
                }
                else
                {
                    odetRow.infAdProd = string.Empty;
                }
                //FCI
                if (objItem.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    xInformacao_Adicional_Item_Atualizar += $" [Resolucao do Senado Federal 13/12, FCI No. {objItem.Numero_FCI}]";
                }

                // The trimmed note, with any FCI text, is stored on the item object itself. This
                // is a change made to the caller's data while the dataset is built.
                objItem.Atualizar_Informacao_Adicional_Item(xInformacao_Adicional_Item_Atualizar.Trim());
                #endregion
                // Incremented last, so during each pass xContItem equals the item's position. The
                // last-item branches of the splits depend on it reaching Itens.Count.
                xContItem += 1;
            }
            #region TOTAL
            // Totals are taken from invoice-level fields rather than summed from the item rows.
            // The exceptions are vDesc, which adds the desoneration totals gathered in the loop,
            // and vII, which is the II sum.
            pl_008f.NewDataSet.totalRow ototalRow;
            ototalRow = ds.total.NewtotalRow();
            ototalRow.infNFeRow = oinfNFeRow;
            ds.total.AddtotalRow(ototalRow);
            pl_008f.NewDataSet.ICMSTotRow oICMSTotRow;
            oICMSTotRow = ds.ICMSTot.NewICMSTotRow();
            oICMSTotRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            oICMSTotRow.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor, 2);
            oICMSTotRow.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
            oICMSTotRow.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            oICMSTotRow.vST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            oICMSTotRow.vProd = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            oICMSTotRow.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            oICMSTotRow.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            // Example: Total_Desconto 5.00 with ICMS desoneration of 0.70 and 0.50 on two items
            // gives vDesc 6.20, matching the sum of the item vDesc values.
            oICMSTotRow.vDesc = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto + xTotal_Desonacao_ICMS + xTotal_Desonacao_PIS + xTotal_Desonacao_COFINS, 2);
            // vII is the loop's II sum, so it includes only items that received an II row.
            oICMSTotRow.vII = Numeros.Formatar_Numero_SQL(xVal_LeiTranspTotal, 2);
            oICMSTotRow.vIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            oICMSTotRow.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            oICMSTotRow.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            oICMSTotRow.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            oICMSTotRow.vNF = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
            // vTotTrib is the invoice's Total_Tributos_Lei_Transparencia when positive, and zero
            // otherwise, as on the item rows.
            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
            {
                oICMSTotRow.vTotTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                oICMSTotRow.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
            }
            oICMSTotRow.totalRow = ototalRow;
            ds.ICMSTot.AddICMSTotRow(oICMSTotRow);
            if (Convert.ToDouble(r["fiou_pis_valor_retido_fonte"]) > 0
                | Convert.ToDouble(r["fiou_cofins_valor_retido_fonte"]) > 0
                | Convert.ToDouble(r["fiou_csll_valor_retido_fonte"]) > 0
                | Convert.ToDouble(r["fiou_irrf_valor_retido_fonte_bc"]) > 0
                | Convert.ToDouble(r["fiou_irrf_valor_retido_fonte"]) > 0
                | Convert.ToDouble(r["fiou_prev_valor_retido_fonte_bc"]) > 0
                | Convert.ToDouble(r["fiou_prev_valor_retido_fonte"]) > 0)
            {
                pl_008f.NewDataSet.retTribRow oretTribRow;
                oretTribRow = ds.retTrib.NewretTribRow();
                if (Convert.ToDouble(r["fiou_pis_valor_retido_fonte"]) > 0)
                {
                    oretTribRow.vRetPIS = Numeros.Formatar_Numero_SQL(Convert.ToDouble(r["fiou_pis_valor_retido_fonte"]), 2);
                }
                if (Convert.ToDouble(r["fiou_cofins_valor_retido_fonte"]) > 0)
                {
                    oretTribRow.vRetCOFINS = Numeros.Formatar_Numero_SQL(Convert.ToDouble(r["fiou_cofins_valor_retido_fonte"]), 2);
                }
                if (Convert.ToDouble(r["fiou_csll_valor_retido_fonte"]) > 0)
                {
                    oretTribRow.vRetCSLL = Numeros.Formatar_Numero_SQL(Convert.ToDouble(r["fiou_csll_valor_retido_fonte"]), 2);
                }
                if (Convert.ToDouble(r["fiou_irrf_valor_retido_fonte_bc"]) > 0)
                {
                    oretTribRow.vBCIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDouble(r["fiou_irrf_valor_retido_fonte_bc"]), 2);
                }
                if (Convert.ToDouble(r["fiou_irrf_valor_retido_fonte"]) > 0)
                {
                    oretTribRow.vIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDouble(r["fiou_irrf_valor_retido_fonte"]), 2);
                }
                if (Convert.ToDouble(r["fiou_prev_valor_retido_fonte_bc"]) > 0)
                {
                    oretTribRow.vBCRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDouble(r["fiou_prev_valor_retido_fonte_bc"]), 2);
                }
                if (Convert.ToDouble(r["fiou_prev_valor_retido_fonte"]) > 0)
                {
                    oretTribRow.vRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDouble(r["fiou_prev_valor_retido_fonte"]), 2);
                }
                oretTribRow.totalRow = ototalRow;
                ds.retTrib.AddretTribRow(oretTribRow);
            }
            #endregion
            #region TRANSP
            // A transp row is added for every invoice, even when no carrier, vehicle or volume
            // follows.
            pl_008f.NewDataSet.transpRow otranspRow;
            otranspRow = ds.transp.NewtranspRow();

            // Model 55 maps the freight type to "0", "1" or "2", and Sem_Frete or any unmapped
            // value to "9". Model 65 is always "9", and any other model leaves modFrete unset.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    otranspRow.modFrete = "0";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    otranspRow.modFrete = "1";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    otranspRow.modFrete = "2";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    otranspRow.modFrete = "9";
                }
                else
                {
                    otranspRow.modFrete = "9";
                }
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                otranspRow.modFrete = "9";
            }

            // Wagon and ferry identifiers are always empty.
            otranspRow.vagao = string.Empty;
            otranspRow.balsa = string.Empty;

            otranspRow.infNFeRow = oinfNFeRow;
            ds.transp.AddtranspRow(otranspRow);
            // The carrier row needs a non-null Transportadora and a model other than 65, but all
            // its values come from objNota_Fiscal.Transporte.
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                pl_008f.NewDataSet.transportaRow otransportaRow;
                otransportaRow = ds.transporta.NewtransportaRow();
                // A legal person sends CNPJ, and a natural person sends CPF. Any other person type
                // sends both empty and still adds the row with name and address.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    otransportaRow.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    otransportaRow.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    otransportaRow.CNPJ = string.Empty;
                    otransportaRow.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    otransportaRow.CNPJ = string.Empty;
                    otransportaRow.CPF = string.Empty;
                }
                otransportaRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    // State registration is sent only for a legal-person carrier, passed through
                    // Texto.Pegar_Numeros.
                    otransportaRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    otransportaRow.IE = string.Empty;
                }
                // The full address is cleaned, limited with 60 and trimmed, and is empty when
                // blank.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    otransportaRow.xEnder = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                }
                else
                {
                    otransportaRow.xEnder = string.Empty;
                }
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    otransportaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    otransportaRow.xMun = string.Empty;
                }
                // A missing city, or one without a non-blank state abbreviation, gives an empty
                // UF.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                    {
                        otransportaRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                    }
                }
                else
                {
                    otransportaRow.UF = string.Empty;
                }
                otransportaRow.transpRow = otranspRow;
                ds.transporta.AddtransportaRow(otransportaRow);
            }
            // Transporte is read here even when no carrier row was built, so it must be set on
            // every invoice.
            pl_008f.NewDataSet.veicTranspRow oveicTranspRow;
            oveicTranspRow = ds.veicTransp.NewveicTranspRow();
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
            {
                // Hyphens and spaces are removed, Texto.Pegar_Direita is applied with 7, and the
                // result is upper-cased. The row is added only when that result is non-empty, and
                // Veiculo_UF must then be set because it is read without a null check.
                if (Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
                {
                    oveicTranspRow.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                    {
                        oveicTranspRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                    }
                    else
                    {
                        oveicTranspRow.UF = string.Empty;
                    }
                    oveicTranspRow.RNTC = string.Empty;
                    oveicTranspRow.transpRow = otranspRow;
                    ds.veicTransp.AddveicTranspRow(oveicTranspRow);
                }
            }
            // Each volume field gets a value, zero or empty when unset. The row is added only when
            // at least one of the six values is present, as tracked by bAdicionar_vol.
            pl_008f.NewDataSet.volRow ovolRow;
            ovolRow = ds.vol.NewvolRow();
            bool bAdicionar_vol = false;
            if (Convert.ToDouble(objNota_Fiscal.Transporte.Quantidade) > 0)
            {
                // The quantity is checked as a double but sent through Convert.ToInt64, so a
                // fractional quantity is rounded to a whole number before formatting.
                ovolRow.qVol = Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                bAdicionar_vol = true;
            }
            else
            {
                ovolRow.qVol = Numeros.Formatar_Numero_SQL(0, 2);
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                ovolRow.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                bAdicionar_vol = true;
            }
            else
            {
                ovolRow.esp = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                ovolRow.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                bAdicionar_vol = true;
            }
            else
            {
                ovolRow.marca = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                ovolRow.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                bAdicionar_vol = true;
            }
            else
            {
                ovolRow.nVol = string.Empty;
            }
            if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
            {
                // Weights use 3 as the second argument when positive, and a zero weight is
                // formatted with 2.
                ovolRow.pesoL = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                bAdicionar_vol = true;
            }
            else
            {
                ovolRow.pesoL = Numeros.Formatar_Numero_SQL(0, 2);
            }
            if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
            {
                ovolRow.pesoB = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                bAdicionar_vol = true;
            }
            else
            {
                ovolRow.pesoB = Numeros.Formatar_Numero_SQL(0, 2);
            }
            if (bAdicionar_vol)
            {
                ovolRow.transpRow = otranspRow;
                ds.vol.AddvolRow(ovolRow);
            }
            #endregion
            #region COBR
            // Model 65 never gets cobr. For other models with receivables, the cobr row is added
            // first and then one dup per receivable that has no renegotiation origin. If every
            // receivable is skipped, the cobr row stays empty.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                pl_008f.NewDataSet.cobrRow ocobrRow;
                ocobrRow = ds.cobr.NewcobrRow();
                ocobrRow.infNFeRow = oinfNFeRow;
                ds.cobr.AddcobrRow(ocobrRow);
                foreach (clsTitulo_Receber objReceber in objNota_Fiscal.Titulos_Receber)
                {
                    if (objReceber.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        pl_008f.NewDataSet.dupRow odupRow;
                        odupRow = ds.dup.NewdupRow();
                        odupRow.nDup = Pegar_Texto_Acertado(objReceber.Documento);
                        // The due date is the original due date, written as yyyy-MM-dd. The amount
                        // is Valor_Emissao, so later changes to the receivable are not reflected.
                        odupRow.dVenc = objReceber.Vencimento_Original.ToString("yyyy-MM-dd");
                        odupRow.vDup = Numeros.Formatar_Numero_SQL(objReceber.Valor_Emissao, 2);
                        odupRow.cobrRow = ocobrRow;
                        ds.dup.AdddupRow(odupRow);
                    }
                }
            }
            #endregion
            #region PAG
            // Payment rows are built only for model 65, and only when receivables exist; a model
            // 65 invoice without receivables gets no pag row at all.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                if (objNota_Fiscal.Titulos_Receber.Count > 0)
                {
                    foreach (clsTitulo_Receber objReceber in objNota_Fiscal.Titulos_Receber)
                    {
                        // Receivables that were renegotiated into other titles are skipped. A
                        // missing payment type is sent as "99", otherwise its NFe_tPag number goes
                        // through Texto.Preencher_Zeros with 2.
                        if (objReceber.Titulos_Receber_Destino_Renegociacao.Count == 0)
                        {
                            pl_008f.NewDataSet.pagRow opagRow;
                            opagRow = ds.pag.NewpagRow();
                            if (objReceber.Tipo_Pagamento != null)
                                opagRow.tPag = Texto.Preencher_Zeros(((int)objReceber.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                            else
                            {
                                opagRow.tPag = "99";
                            }
                            opagRow.vPag = Numeros.Formatar_Numero_SQL(objReceber.Valor_Emissao, 2);
                            opagRow.infNFeRow = oinfNFeRow;
                            ds.pag.AddpagRow(opagRow);
                        }
                    }
                    // When every receivable was skipped, one "99" row carrying the full Total_Nota
                    // is added, so the loop's outcome never leaves model 65 without a payment.
                    if (ds.pag.Count == 0)
                    {
                        pl_008f.NewDataSet.pagRow opagRow;
                        opagRow = ds.pag.NewpagRow();
                        opagRow.tPag = "99";
                        opagRow.vPag = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
                        opagRow.infNFeRow = oinfNFeRow;
                        ds.pag.AddpagRow(opagRow);
                    }
                }
            }
            #endregion
            #region INF_ADIC
            pl_008f.NewDataSet.infAdicRow oinfAdicRow;
            oinfAdicRow = ds.infAdic.NewinfAdicRow();
            // The note is built in this order: observations, "[NOSSO PEDIDO:x]", "[SEU PEDIDO:x]",
            // the transparency note and the DIFAL note, joined by single spaces. The whole text is
            // then cleaned once more.
            string xInfAdic = string.Empty;
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                xInfAdic = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }
            // The two order tags depend on branch flags. Each tag is added only when its order
            // text is not blank, and without a leading space when nothing precedes it.
            if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!(string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido)))
                {
                    if (xInfAdic != string.Empty)
                    {
                        xInfAdic = $"{xInfAdic} [NOSSO PEDIDO:{objNota_Fiscal.Nosso_Pedido}]";
                    }
                    else
                    {
                        xInfAdic = $"[NOSSO PEDIDO:{objNota_Fiscal.Nosso_Pedido}]";
                    }
                }
            }
            if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!(string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente)))
                {
                    if (xInfAdic != string.Empty)
                    {
                        xInfAdic = $"{xInfAdic} [SEU PEDIDO:{objNota_Fiscal.Pedido_Cliente}]";
                    }
                    else
                    {
                        xInfAdic = $"[SEU PEDIDO:{objNota_Fiscal.Pedido_Cliente}]";
                    }
                }
            }

            // The transparency and DIFAL notes are appended with a space even when xInfAdic is
            // still empty, so such a note starts with a space before the final cleaning.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                xInfAdic = $"{xInfAdic} {objNota_Fiscal.Observacoes_Lei_Transparencia}";
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {
                xInfAdic = $"{xInfAdic} {objNota_Fiscal.Observacoes_DIFAL}";
            }
            if (!string.IsNullOrWhiteSpace(xInfAdic))
            {
                oinfAdicRow.infCpl = Pegar_Texto_Acertado(xInfAdic);
            }
            else
            {
                oinfAdicRow.infCpl = string.Empty;
            }
            // The fiscal-notes field is always empty. An infAdic row is added for every invoice,
            // even when infCpl is empty.
            oinfAdicRow.infAdFisco = string.Empty;
            oinfAdicRow.infNFeRow = oinfNFeRow;
            ds.infAdic.AddinfAdicRow(oinfAdicRow);
            #endregion
            #region EXPORTA
            // The export group is added only when the embarkation state has a non-blank
            // abbreviation. The location is copied as stored, and the dispatch place is always
            // empty.
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                pl_008f.NewDataSet.exportaRow oexportaRow;
                oexportaRow = ds.exporta.NewexportaRow();
                oexportaRow.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                oexportaRow.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                oexportaRow.xLocDespacho = string.Empty;
                oexportaRow.infNFeRow = oinfNFeRow;
                ds.exporta.AddexportaRow(oexportaRow);
            }
            #endregion
            #region COMPRA
            // A compra row is added only when Pedido_Cliente is not blank. The order is trimmed,
            // limited with 60 and trimmed again, while company and contract fields stay empty.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                pl_008f.NewDataSet.compraRow ocompraRow;
                ocompraRow = ds.compra.NewcompraRow();
                ocompraRow.xNEmp = string.Empty;
                ocompraRow.xPed = Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                ocompraRow.xCont = string.Empty;
                ocompraRow.infNFeRow = oinfNFeRow;
                ds.compra.AddcompraRow(ocompraRow);
            }
            #endregion
            // Only this path returns true, and at that point both outputs are non-null.
            dsNFe_310_pl_008f = ds;
            return true;
        }
    }
}
