/*
 * Builds the typed NF-e 4.00 dataset for one own fiscal note from the note object and from a
 * header row returned by a stored procedure. The method walks the schema in order: identification
 * and referenced documents, issuer, recipient, delivery and authorised XML readers. It then makes
 * one pass per item for product data, the share of header charges and the ICMS, IPI, II, PIS,
 * COFINS, DIFAL and return groups, followed by totals, transport, billing, payment, additional
 * info, export, purchase and technical contact. Each child row is linked to a parent row that was
 * added before it. Branch parameters read through clsParametro switch optional codes and texts.
 * The item objects are changed on the way, since their mask can be cleared and their item note is
 * stored back.
 */
using System;
using System.Data;
using System.Linq;

using EVRANO;

using EVRANO.Funcoes;

using CALTARIXLib;

using BriveVan.Objetos;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Returns true with both out values filled when the stored procedure finds a header row
        /// for objNota_Fiscal.Pkey. Otherwise it returns false with both set to null. The access
        /// key is generated through objNota_Fiscal.Gerar_Chave_Acesso on every successful call, and
        /// the dataset's Id, cNF and cDV are all taken from that one key object. Exceptions from
        /// conversions, such as a non-numeric series or a DBNull withholding column, leave the
        /// method without a return value.
        /// </summary>
        public bool Gerar_Dataset_NFe_v400_pl_009_V4_NT_2018_005_v1_20(clsNota_Fiscal_Propria objNota_Fiscal, out pl_009_V4_NT_2018_005_v1_20.NewDataSet dsNFe_400_pl_009_V4_NT_2018_005_v1_20, out clsChave_Acesso objChave_Acesso)
        {
            // dValorTotalRatear holds the current item's rounded share of one header charge, and
            // dblValorTotalRestante holds the remainder given to the last item. Freight, insurance
            // and accessory expenses all reuse these two variables one after another within a
            // pass, so neither keeps a meaning from one charge to the next.
            double dValorTotalRatear = 0, dblValorTotalRestante = 0;
            
            // The procedure's first result table is the note header. Below, only fiou_clas_desc,
            // for natOp, and the seven withholding columns, for retTrib, are read from it.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_pl_009_V4_NT_2018_005_v1_20");

            // The note is looked up by its Pkey, which is the only parameter given to the
            // procedure.
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey, false);

            // Asking for tables fills objSP.Retorno_DataSet, which the empty-result check and the
            // header row read below.
            myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);

            // The offset parameter is read once for the whole note. The same suffix then formats
            // dhEmi, dhSaiEnt and dhCont, so every date in one note carries the same offset. An
            // unset parameter returns the empty default.
            string strTimezone = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();
            // Whitespace counts as unset, which leaves the server-offset "zzz" formatting in force
            // for all dates.
            if (!String.IsNullOrWhiteSpace(strTimezone))
            {
                try
                {
                    // NFE_TIME_ZONE holds a signed hour offset, and its absolute value is
                    // prefixed with "-0". A value of -3 becomes "-03:00". If the value does not parse as an
                    // integer, the string is cleared and the server's own offset ("zzz") is used
                    // instead.
                    strTimezone = String.Format("-0{0}:00", Math.Abs(Int32.Parse(strTimezone)));
                }
                catch
                {
                    // Clearing the value instead of rethrowing means a bad parameter does not stop
                    // the note. Every later date check sees an empty string and takes the "zzz"
                    // branch.
                    strTimezone = String.Empty;
                }         
            }

            // An empty result means the stored procedure found no invoice for this key. Both out
            // values are set to null and the method returns false before any row is built.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_009_V4_NT_2018_005_v1_20 = null;
                objChave_Acesso = null;

                return false;
            }
            else
            {                
                System.Data.DataRow drw = objSP.Retorno_DataSet.Tables[0].Rows[0];

                // Only the first result row is used after this point. It keeps the header columns
                // that are read again for natOp and for the withholdings.
                objSP = null;
                
                // The access key is generated here, once. It supplies Id, cNF and cDV, so those
                // three always match the same key.
                objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

                // ds starts empty, and its typed tables follow the NF-e 4.00 groups. A row only
                // becomes part of the output through its Add...Row call. A row that is built but
                // never added, such as the vehicle or volume row when their checks fail, is
                // dropped with the method's locals.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet ds = new pl_009_V4_NT_2018_005_v1_20.NewDataSet();                

                pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFeRow drwNFe = ds.NFe.NewNFeRow();

                // The NFe row has to exist before infNFe so the parent link can be set. Every
                // later group hangs off drwInfNFe or one of its children.
                ds.NFe.AddNFeRow(drwNFe);
                                
                // infNFe carries the layout version and the Id attribute. Id is "NFe" followed by
                // the key text from objChave_Acesso, so a key K gives Id "NFe" + K.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.infNFeRow drwInfNFe = ds.infNFe.NewinfNFeRow();

                drwInfNFe.versao = "4.00";
                drwInfNFe.Id = String.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
                drwInfNFe.NFeRow = drwNFe;

                ds.infNFe.AddinfNFeRow(drwInfNFe);
                                
                // ide is filled field by field and added only after the contingency fields are
                // settled. The DIFAL check in the item loop later reads drwIde.idDest and
                // drwIde.indFinal back from this row.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ideRow drwIde = ds.ide.NewideRow();
                
                // cUF is the IBGE state code of the issuing branch, never of the recipient.
                drwIde.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
                drwIde.cNF = objChave_Acesso.Codigo_Numerico;                
                // natOp comes from the header column fiou_clas_desc. It is cleaned by
                // Pegar_Texto_Acertado, then cut to its first 60 characters and trimmed, so a
                // longer description is shortened and not rejected.
                drwIde.natOp = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(drw["fiou_clas_desc"].ToString()), 60).Trim();
                // mod is the series model ID as stored, such as "55" or "65". The same ID drives
                // most model-specific branches further down, including dest, IPI, DIFAL, transport
                // and billing.
                drwIde.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
                                                
                // Series and number go through integer conversion to drop leading zeros, so series
                // "001" is sent as "1". A non-numeric series or number throws here.
                drwIde.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
                // The number goes through Int64 while the series goes through Int16. A series
                // above 32767 therefore throws, but a large note number does not. "000123" is sent
                // as "123".
                drwIde.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();

                // Without a configured offset, "zzz" appends the offset of the machine running
                // this code, in the form +hh:mm or -hh:mm.
                if (String.IsNullOrWhiteSpace(strTimezone))
                {
                    drwIde.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    // With an offset configured, the time is written with no zone and the fixed
                    // suffix is appended. A local time of 14:30:00 ends in "T14:30:00-03:00" when
                    // the parameter holds 3 or -3.
                    drwIde.dhEmi = String.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), strTimezone);
                }

                // Only model 55 gets an exit or entry date, and only when one is filled in. Every
                // other model gets an empty dhSaiEnt.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // DateTime.MinValue marks an exit date that was never set. A model 55 note
                    // without one leaves dhSaiEnt unassigned, instead of setting it to an empty
                    // string as other models do.
                    if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                    {
                        if (String.IsNullOrWhiteSpace(strTimezone))
                        {
                            drwIde.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                        }
                        else
                        {
                            drwIde.dhSaiEnt = String.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), strTimezone);
                        }                    
                    }
                }
                else
                {
                    drwIde.dhSaiEnt = String.Empty;
                }

                // tpNF 1 marks an exit and 0 an entry. Any movement type other than Saida is sent
                // as 0, not only an explicit entry type.
                if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    drwIde.tpNF = "1";
                }
                else
                {
                    drwIde.tpNF = "0";
                }

                // The recipient's state code "EX" marks a foreign recipient, shown as destination
                // 3. The same state as the branch gives 1, and any other state gives 2.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
                    drwIde.idDest = "3";
                else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                    drwIde.idDest = "1";
                else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                    drwIde.idDest = "2";
                else
                    drwIde.idDest = String.Empty;                                   

                // cMunFG is the IBGE code of the branch's city, taken from the same address as
                // cUF.
                drwIde.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

                // Model 65 always prints with format 4. Every other model uses the format set on
                // the series.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    drwIde.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
                else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    drwIde.tpImp = "4";
                else
                    drwIde.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();

                // Series 900 forces emission type 3, whatever type is stored on the electronic
                // invoice.
                if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                    drwIde.tpEmis = "3";
                else
                    drwIde.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();

                // A zero or empty emission type falls back to 1, so the tag is never empty or
                // zero.
                if (drwIde.tpEmis == "" || drwIde.tpEmis == "0")
                    drwIde.tpEmis = "1";

                drwIde.cDV = objChave_Acesso.Digito_Verificador.ToString();

                // The environment enum is cast to int and then checked as text. The fallback below
                // therefore catches any value outside 1 and 2, including an enum value of 0.
                drwIde.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

                // Any environment value other than 1 or 2 is sent as 1.
                if (drwIde.tpAmb != "1" && drwIde.tpAmb != "2")
                    drwIde.tpAmb = "1";

                // An unknown purpose is sent as 1. Every other purpose is sent as its enum number.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido)
                    drwIde.finNFe = "1";
                else
                    drwIde.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();

                // indFinal and indPres are sent as raw enum numbers with no fallback, so the enum
                // values must equal the schema codes. indFinal "1" is also one of the three
                // conditions of the DIFAL check in the item loop.
                drwIde.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();

                drwIde.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();

                // procEmi 0 is the code for emission by the taxpayer's own application.
                drwIde.procEmi = "0";
                // verProc is a fixed text written into every note, whatever build of the program
                // runs this code.
                drwIde.verProc = "VALNOTRA 6.0 ATMOS";

                // Only the Normal emission type clears dhCont and xJust. Every other type takes
                // the server-clock branch and gets the fixed justification.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
                {
                    drwIde.dhCont = String.Empty;
                    drwIde.xJust = String.Empty;
                }
                else
                {
                    // A contingency emission stamps dhCont with the database server's clock, not
                    // the local one, and adds a fixed justification.
                    DateTime dtServidor = myConexao.Pegar_Data_Servidor();
                    
                    if (String.IsNullOrWhiteSpace(strTimezone))
                    {
                        drwIde.dhCont = dtServidor.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        drwIde.dhCont = String.Format("{0}{1}", dtServidor.ToString("yyyy-MM-ddTHH:mm:ss"), strTimezone);
                    }

                    // The justification is a fixed text without accents. The series 900 block
                    // below reuses the same text.
                    drwIde.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
                }
                
                // This runs after the contingency block and overwrites its dhCont for series 900.
                // The value here takes the same offset from NFE_TIME_ZONE.
                if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                {
                    // A contingency note on series 900 asks the server for its clock twice, and
                    // the later reading is the one kept in dhCont.
                    DateTime dtServidor = myConexao.Pegar_Data_Servidor();

                    drwIde.dhCont = string.IsNullOrWhiteSpace(strTimezone) ? dtServidor.ToString("yyyy-MM-ddTHH:mm:sszzz") : String.Format("{0}{1}", dtServidor.ToString("yyyy-MM-ddTHH:mm:ss"), strTimezone);
                    drwIde.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
                }

                // ide is linked and added only now, after all its fields, contingency ones
                // included, are set. The NFref rows built next need it as their parent.
                drwIde.infNFeRow = drwInfNFe;

                ds.ide.AddideRow(drwIde);
                
                // Each referenced note gives at most one NFref row, picked in this order: own NF-e
                // key, own fiscal coupon, third-party document, then a key typed in by hand. A
                // reference with none of these gives no row.
                foreach (clsNota_Fiscal_Referenciada objNotaRef in objNota_Fiscal.Notas_Fiscais_Referenciadas)
                {
                    // The referenced own note is checked first. If it has neither an access key
                    // nor both ECF counters above zero, the else-if chain stops and no row is
                    // made, and the third-party note and the manual key of the same reference are
                    // not looked at.
                    if (objNotaRef.Nota_Fiscal_Propria != null)
                    {
                        if (objNotaRef.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow drwNFRef = ds.NFref.NewNFrefRow();

                            drwNFRef.refNFe = objNotaRef.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                            drwNFRef.refCTe = String.Empty;
                            
                            drwNFRef.ideRow = drwIde;

                            ds.NFref.AddNFrefRow(drwNFRef);
                        }
                        else if ((objNotaRef.Nota_Fiscal_Propria.ECF_CCF > 0) && (objNotaRef.Nota_Fiscal_Propria.ECF_COO > 0))
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow drwNFRef = ds.NFref.NewNFrefRow();

                            drwNFRef.refNFe = String.Empty;
                            drwNFRef.refCTe = String.Empty;

                            drwNFRef.ideRow = drwIde;

                            ds.NFref.AddNFrefRow(drwNFRef);

                            // refECF takes the model ID of the referenced note's series, with its
                            // ECF_COO in nCOO and its ECF_CCF in nECF, each as plain ToString
                            // text.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.refECFRow drwNFRefECF = ds.refECF.NewrefECFRow();

                            drwNFRefECF.mod = objNotaRef.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                            drwNFRefECF.nCOO = objNotaRef.Nota_Fiscal_Propria.ECF_COO.ToString();
                            drwNFRefECF.nECF = objNotaRef.Nota_Fiscal_Propria.ECF_CCF.ToString();

                            drwNFRefECF.NFrefRow = drwNFRef;

                            ds.refECF.AddrefECFRow(drwNFRefECF);
                        }
                    }
                    else if (objNotaRef.Nota_Fiscal_Terceiros != null)
                    {
                        // A third-party note without an access key gives no row. This holds even
                        // for model "1", where the key itself is never sent.
                        if (objNotaRef.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            // The row is created before the model test, and each of the three
                            // branches below fills it and adds it. A third-party note with a key
                            // therefore always yields exactly one NFref row.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow drwNFRef = ds.NFref.NewNFrefRow();

                            // A third-party model 57 document is referenced as a CT-e key.
                            if (objNotaRef.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                            {
                                drwNFRef.refNFe = String.Empty;
                                drwNFRef.refCTe = objNotaRef.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;

                                drwNFRef.ideRow = drwIde;

                                ds.NFref.AddNFrefRow(drwNFRef);
                            }
                            else if (objNotaRef.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                            {
                                drwNFRef.refNFe = String.Empty;
                                drwNFRef.refCTe = String.Empty;

                                drwNFRef.ideRow = drwIde;

                                ds.NFref.AddNFrefRow(drwNFRef);
                                
                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.refNFRow drwRefNotaNS = ds.refNF.NewrefNFRow();

                                // The issuer's state and CNPJ come from whichever side is set,
                                // supplier first. If the issuer is neither, cUF and CNPJ are left
                                // unset.
                                if (objNotaRef.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                {
                                    drwRefNotaNS.cUF = objNotaRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                    drwRefNotaNS.CNPJ = Texto.Pegar_Numeros(objNotaRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                                }
                                else if (objNotaRef.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                                {
                                    drwRefNotaNS.cUF = objNotaRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                    drwRefNotaNS.CNPJ = Texto.Pegar_Numeros(objNotaRef.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                                }

                                // "yyMM" gives four digits, two for the year and then two for the
                                // month, so a March emission ends in "03".
                                drwRefNotaNS.AAMM = objNotaRef.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                                drwRefNotaNS.mod = "01";
                                // Only leading '0' digits are removed, so a series "010" becomes
                                // "10".
                                drwRefNotaNS.serie = Texto.Pegar_Numeros(objNotaRef.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                                // The number is reduced to digits and then stripped of leading
                                // zeros in the same way as the series. A number made only of zeros
                                // becomes an empty string.
                                drwRefNotaNS.nNF = Texto.Pegar_Numeros(objNotaRef.Nota_Fiscal_Terceiros.Numero).TrimStart('0');

                                drwRefNotaNS.NFrefRow = drwNFRef;

                                ds.refNF.AddrefNFRow(drwRefNotaNS);
                            }
                            else
                            {
                                // Any other third-party model that has a key, such as "55", is
                                // referenced by that key in refNFe.
                                drwNFRef.refNFe = objNotaRef.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                drwNFRef.refCTe = String.Empty;

                                drwNFRef.ideRow = drwIde;

                                ds.NFref.AddNFrefRow(drwNFRef);
                            }
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(objNotaRef.Chave_Acesso_Manual))
                    {
                        // The manual key is sent exactly as typed, with no digit extraction and no
                        // length check.
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow drwNFRef = ds.NFref.NewNFrefRow();

                        drwNFRef.refNFe = objNotaRef.Chave_Acesso_Manual;
                        drwNFRef.refCTe = String.Empty;

                        drwNFRef.ideRow = drwIde;

                        ds.NFref.AddNFrefRow(drwNFRef);
                    }
                }
                
                // emit describes the issuing branch. All of its data comes from
                // objNota_Fiscal.Filial, and none of it comes from the stored procedure row.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.emitRow drwEmit = ds.emit.NewemitRow();
                
                // The branch CNPJ is left-padded with zeros to 14 digits.
                drwEmit.CNPJ = Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
                // The legal and trade names are copied as stored, unlike the address text fields
                // below, which go through Pegar_Texto_Acertado.
                drwEmit.xNome = objNota_Fiscal.Filial.Razao_Social;
                drwEmit.xFant = objNota_Fiscal.Filial.Fantasia;

                // IEST is read from the note, not from the branch, and stays unset when it is
                // blank.
                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
                {
                    drwEmit.IEST = objNota_Fiscal.IE_ST;
                }

                // The issuer is always identified by CNPJ, so CPF is always empty.
                drwEmit.CPF = String.Empty;

                // IM and CNAE are sent together, and only when the branch has an IM.
                if (objNota_Fiscal.Filial.IM != String.Empty)
                {
                    drwEmit.IM = objNota_Fiscal.Filial.IM;
                    drwEmit.CNAE = objNota_Fiscal.Filial.CNAE;
                }
                else
                {
                    drwEmit.IM = String.Empty;
                    drwEmit.CNAE = String.Empty;
                }

                // IE is copied as stored. CRT is the branch's regime enum as a number, and the
                // same Regime_Tributario value later decides whether the item ICMS uses CST groups
                // or CSOSN groups.
                drwEmit.IE = objNota_Fiscal.Filial.IE;
                drwEmit.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();
                
                drwEmit.infNFeRow = drwInfNFe;

                ds.emit.AddemitRow(drwEmit);

                pl_009_V4_NT_2018_005_v1_20.NewDataSet.enderEmitRow drwEnderEmit = ds.enderEmit.NewenderEmitRow();

                // Street, number, complement, district, city name and phone are cleaned by
                // Pegar_Texto_Acertado. cMun, UF and CEP are copied as stored.
                drwEnderEmit.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
                drwEnderEmit.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);
                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
                    drwEnderEmit.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
                else
                    drwEnderEmit.xCpl = string.Empty;
                drwEnderEmit.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
                drwEnderEmit.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                drwEnderEmit.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
                drwEnderEmit.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
                drwEnderEmit.CEP = objNota_Fiscal.Filial.Endereco.CEP;
                // The issuer's country is fixed in code, with a literal code and the name
                // "BRASIL".
                drwEnderEmit.cPais = "1058";
                drwEnderEmit.xPais = "BRASIL";
                drwEnderEmit.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);

                drwEnderEmit.emitRow = drwEmit;
                
                ds.enderEmit.AddenderEmitRow(drwEnderEmit);

                // The recipient group exists for model 55 always, and for model 65 only when the
                // recipient has a valid CPF. The DIFAL check further down reads ds.dest[0] for
                // model 55, so it relies on this.
                if ((objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55") | ((objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65") && Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
                {
                    // The recipient row exists only inside this block. On a model 65 note without
                    // a valid CPF, ds.dest stays empty and enderDest is never built.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.destRow drwDest = ds.dest.NewdestRow();

                    // In homologation, the recipient's real identity is replaced by fixed test
                    // data. A foreign recipient takes the same number as idEstrangeiro.
                    if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                    {
                        // ToUpper makes this "EX" test ignore case, while the idDest test in ide
                        // compares Sigla exactly.
                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                        {
                            drwDest.CNPJ = "99999999000191";
                            drwDest.CPF = String.Empty;
                            drwDest.idEstrangeiro = String.Empty;
                        }
                        else
                        {
                            drwDest.CNPJ = String.Empty;
                            drwDest.CPF = String.Empty;
                            drwDest.idEstrangeiro = "99999999000191";
                        }
                        drwDest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                    }
                    else
                    {
                        // CNPJ and CPF are copied as stored, with no digit extraction, while
                        // idEstrangeiro is reduced to digits.
                        drwDest.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                        drwDest.CPF = objNota_Fiscal.Destinatario.CPF;
                        drwDest.idEstrangeiro = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);

                        if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                        {
                            drwDest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        }
                        else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                        {
                            // On model 65, a recipient named "CONSUMIDOR" is sent with an empty
                            // name.
                            if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                                drwDest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                            else
                                drwDest.xNome = String.Empty;
                        }
                    }

                    // Foreign recipients and all homologation notes are sent as non-contributors
                    // (9), with no IE, SUFRAMA or IM.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && !(objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao))
                    {
                        // A model 65 recipient is always a non-contributor with no IE, whatever is
                        // stored on the client.
                        if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65") 
                        {
                            drwDest.indIEDest = "9";
                            drwDest.IE = String.Empty;
                        }
                        else
                        {
                            // For model 55, an individual (Pessoa_Fisica) starts out treated as a
                            // non-contributor. A legal entity is classed by its non-contributor
                            // flag and by IE "ISENTO".
                            bool blnPFNaoContribuinte_ICMS = false;

                            // Eh_Cliente is checked before Eh_Fornecedor, so a party that is both
                            // is classified by its client record. A party that is neither keeps
                            // the flag false and goes to the legal-entity rules.
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                blnPFNaoContribuinte_ICMS = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                blnPFNaoContribuinte_ICMS = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                            }

                            if (!blnPFNaoContribuinte_ICMS)
                            {
                                if (objNota_Fiscal.Destinatario.Eh_Cliente)
                                {
                                    // A client flagged as a non-contributor still sends its IE
                                    // reduced to digits, together with indicator 9.
                                    if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                    {
                                        drwDest.indIEDest = "9";
                                        drwDest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                    }
                                    else
                                    {
                                        // Only the exact text "ISENTO" gives indicator 2. Any
                                        // other IE value is reduced to digits and sent as a
                                        // contributor (1).
                                        if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                        {
                                            drwDest.indIEDest = "2";
                                            drwDest.IE = String.Empty;
                                        }
                                        else
                                        {
                                            drwDest.indIEDest = "1";
                                            drwDest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                        }
                                    }
                                }
                                else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                                {
                                    // Suppliers are not checked for a non-contributor flag here.
                                    // Only the IE text decides between 2 and 1.
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        drwDest.indIEDest = "2";
                                        drwDest.IE = String.Empty;
                                    }
                                    else
                                    {
                                        drwDest.indIEDest = "1";
                                        drwDest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                    }
                                }                                
                            }
                            else
                            {
                                // An individual is treated as a contributor only when the note is
                                // not for a final consumer and the person has an IE, or failing
                                // that an IP. Any other individual gets indicator 9.
                                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                                {
                                    // IsNullOrEmpty is used here, and IsNullOrWhiteSpace for the
                                    // IP below. An IE made only of spaces therefore still takes
                                    // this contributor branch.
                                    if (!String.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE)) 
                                    {
                                        drwDest.indIEDest = "1";
                                        drwDest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                    }
                                    else
                                    {                                        
                                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                        {
                                            drwDest.indIEDest = "1";
                                            drwDest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                        }
                                        else
                                        {
                                            drwDest.indIEDest = "9";
                                            drwDest.IE = String.Empty;
                                        }
                                    }
                                }
                                else
                                {
                                    drwDest.indIEDest = "9";
                                    drwDest.IE = String.Empty;
                                }
                            }
                        }

                        // SUFRAMA and IM are copied as stored only for domestic notes outside
                        // homologation. The else branch clears them for the rest.
                        drwDest.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                        drwDest.IM = objNota_Fiscal.Destinatario.IM;
                    }
                    else
                    {
                        drwDest.indIEDest = "9";
                        drwDest.IE = String.Empty;
                        drwDest.ISUF = String.Empty;
                        drwDest.IM = String.Empty;
                    }

                    // The email is cut to its first 60 characters. It is sent for every recipient
                    // that gets a dest group, homologation notes included.
                    drwDest.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);

                    drwDest.infNFeRow = drwInfNFe;

                    ds.dest.AdddestRow(drwDest);

                    // The recipient address goes on every model 55 note. On model 65 it goes only
                    // for a client whose code is not "000000".
                    if ((objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55") | ((objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65") && (objNota_Fiscal.Destinatario.Eh_Cliente) && (objNota_Fiscal.Destinatario.Cliente.Codigo != "000000")))
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.enderDestRow drwEnderDest = ds.enderDest.NewenderDestRow();

                        // The street is cut to 60 characters.
                        drwEnderDest.xLgr = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                        drwEnderDest.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);
                        // The complement is tested after Pegar_Texto_Acertado, so text that the
                        // helper reduces to nothing is sent as empty.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                        {
                            drwEnderDest.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                        }
                        else
                        {
                            drwEnderDest.xCpl = String.Empty;
                        }
                        // A missing district is sent as "?", so the district tag is never empty.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                        {
                            drwEnderDest.xBairro = "?";
                        }
                        else
                        {
                            drwEnderDest.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                        }
                        // A foreign recipient gets a fixed municipality code and name, and no CEP
                        // or phone.
                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                        {
                            drwEnderDest.cMun = "9999999";
                            drwEnderDest.xMun = "EXTERIOR";
                        }
                        else
                        {
                            drwEnderDest.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                            drwEnderDest.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                        }
                        // UF is always the recipient's Sigla as stored, so a foreign recipient is
                        // sent with its "EX" state in the case it was stored in.
                        drwEnderDest.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                        {
                            drwEnderDest.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                        }
                        else
                        {
                            drwEnderDest.CEP = String.Empty;
                        }
                        // Both country fields come from the city's country, for domestic and
                        // foreign recipients alike. The name is cleaned and the BACEN code is
                        // copied as stored.
                        drwEnderDest.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                        drwEnderDest.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);
                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                        {
                            // A domestic phone is cut to its first 14 characters as stored, with
                            // no digit extraction.
                            if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                                drwEnderDest.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
                            else
                                drwEnderDest.fone = String.Empty;
                        }
                        else
                        {
                            drwEnderDest.fone = String.Empty;
                        }

                        drwEnderDest.destRow = drwDest;

                        ds.enderDest.AddenderDestRow(drwEnderDest);
                    }
                }

                // A delivery place is sent only when the delivery data has a CNPJ or a CPF.
                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !String.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
                {
                    // Every field comes from objNota_Fiscal.Entrega. Text fields, CEP and the
                    // country code go through Pegar_Texto_Acertado, while cMun and UF are copied
                    // as stored.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.entregaRow drwEntrega = ds.entrega.NewentregaRow();

                    // CPF and CNPJ are both copied, so delivery data that holds both sends both.
                    drwEntrega.CPF = objNota_Fiscal.Entrega.CPF;
                    drwEntrega.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                    drwEntrega.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                    drwEntrega.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                    drwEntrega.CEP = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.CEP);
                    drwEntrega.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                    drwEntrega.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                    drwEntrega.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                    drwEntrega.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                    drwEntrega.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                    drwEntrega.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Nome);
                    drwEntrega.cPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Codigo_BACEN);
                    drwEntrega.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Nome);
                    drwEntrega.fone = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Telefone);
                    drwEntrega.email = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Email);
                    drwEntrega.IE = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.IE);

                    drwEntrega.infNFeRow = drwInfNFe;

                    ds.entrega.AddentregaRow(drwEntrega);
                }

                // Each entry in Acesso_XML adds one autXML row under infNFe, and an empty list
                // adds none.
                foreach (clsNota_Fiscal_Propria_Acesso_XML objAcessoXML in objNota_Fiscal.Acesso_XML)
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.autXMLRow drwautXML = ds.autXML.NewautXMLRow();

                    // An entry with both CNPJ and CPF empty still adds an autXML row, with neither
                    // field set.
                    if (objAcessoXML.CNPJ != String.Empty)
                    {
                        // A CNPJ wins over a CPF when an entry has both.
                        drwautXML.CNPJ = objAcessoXML.CNPJ;
                        drwautXML.CPF = String.Empty;
                    }
                    else if (objAcessoXML.CPF != String.Empty)
                    {
                        drwautXML.CNPJ = String.Empty;
                        drwautXML.CPF = objAcessoXML.CPF;
                    }

                    drwautXML.infNFeRow = drwInfNFe;

                    ds.autXML.AddautXMLRow(drwautXML);
                }

                // These totals live across the whole item loop. The four charge sums hold the
                // rounded shares already handed out, so the last item can take the remainder.
                // dblTotalImpostoImportacao and item_vIPIDevol feed vII and vIPIDevol in the
                // totals group.
                double dblTotalImpostoImportacao = 0, dblTotalFrete = 0, dblTotalSeguro = 0, dblTotalAcessorias = 0, dblTotalDesconto = 0, dblTotalDesoneracao = 0, dblTotalDesoneracaoPIS = 0, dblTotalDesoneracaoCOFINS = 0, item_vIPIDevol = 0;
                // icont is the 1-based item number. It increases only at the end of each pass, so
                // the apportioning branches and nItem see the current item's position.
                int icont = 1;

                // Items are handled in collection order. That order fixes nItem and also decides
                // which item is last and absorbs the rounding remainders of the charge splits.
                foreach (clsNota_Fiscal_Propria_Item objItemNota_Fiscal in objNota_Fiscal.Itens)
                {
                    // The tax-relief totals are added up here for every item, before any per-item
                    // filtering.
                    dblTotalDesoneracao += objItemNota_Fiscal.ICMS_Valor_Desoneracao;
                    dblTotalDesoneracaoPIS += objItemNota_Fiscal.PIS_Valor_Desoneracao;
                    dblTotalDesoneracaoCOFINS += objItemNota_Fiscal.COFINS_Valor_Desoneracao;

                    // Each item gets one det row. Its infAdProd is filled only at the end of the
                    // pass, after the item's tax groups are built.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.detRow drwDet = ds.det.NewdetRow();

                    drwDet.nItem = icont.ToString();
                    drwDet.infNFeRow = drwInfNFe;

                    // The det row is added before prod and the tax rows, which link to it as their
                    // parent.
                    ds.det.AdddetRow(drwDet);

                    // prod is filled completely before it is added. The tax rows hang from det and
                    // imposto, not from prod.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.prodRow drwProd = ds.prod.NewprodRow();
                                        
                    // These three strings are reset for every item. The code mask and the order
                    // number feed both the product fields and the item note written at the end of
                    // the pass.
                    string strxProd = string.Empty;
                    string strCodigoMascaraCliente = string.Empty;
                    string strNumeroPedidoCliente = string.Empty;


                    // NFE_CODE_MASK turns on the recipient's own product code. A client is checked
                    // before a supplier.
                    if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        strCodigoMascaraCliente = Pegar_Texto_Acertado(objItemNota_Fiscal.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                    }
                    else if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                    {
                        strCodigoMascaraCliente = Pegar_Texto_Acertado(objItemNota_Fiscal.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                    }

                    // With NFE_PEDIDO_CLIENTE off, strNumeroPedidoCliente stays empty. That
                    // suppresses both xPed and the order text in the item note.
                    if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                        if (objItemNota_Fiscal.Numero_Pedido_Cliente != string.Empty)
                            strNumeroPedidoCliente = Pegar_Texto_Acertado(objItemNota_Fiscal.Numero_Pedido_Cliente);

                    // cProd is always the item code. The recipient's code goes only into the item
                    // note as "SEU COD".
                    drwProd.cProd = Pegar_Texto_Acertado(objItemNota_Fiscal.Codigo);

                    // An empty GTIN is sent as the literal "SEM GTIN". cEANTrib below follows the
                    // same rule.
                    if (objItemNota_Fiscal.Produto.Codigo_GTIN != String.Empty)
                        drwProd.cEAN = objItemNota_Fiscal.Produto.Codigo_GTIN;
                    else
                        drwProd.cEAN = "SEM GTIN";
                                                            
                    // With NFE_DESC_MASK on, the masked description is used when there is one.
                    // With it off, the item's mask is also cleared through Limpar_Mascara, which
                    // changes the item object.
                    if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        if (objItemNota_Fiscal.Descricao_Mascarada != string.Empty)
                            strxProd = Pegar_Texto_Acertado(objItemNota_Fiscal.Descricao_Mascarada);
                        else
                            strxProd = Pegar_Texto_Acertado(objItemNota_Fiscal.Descricao);
                    }
                    else
                    {
                        strxProd = Pegar_Texto_Acertado(objItemNota_Fiscal.Descricao);
                        objItemNota_Fiscal.Limpar_Mascara();
                    }
                    
                    // The chosen description is cleaned but not cut here, so xProd is as long as
                    // that description.
                    drwProd.xProd = strxProd;

                    // Services are sent with NCM "00" instead of the product NCM.
                    if (!objItemNota_Fiscal.Produto.Eh_Servico)
                    {
                        // For goods the NCM is copied as stored, with no digit extraction.
                        drwProd.NCM = objItemNota_Fiscal.Produto.NCM;
                    }
                    else
                    {
                        drwProd.NCM = "00";
                    }
                    
                    // NVE and EXTIPI are always empty.
                    drwProd.NVE = String.Empty;
                    drwProd.EXTIPI = String.Empty;
                    // The CFOP is the item's CFOP ID reduced to digits. The same digit string is
                    // rebuilt later for the fuel and import checks.
                    drwProd.CFOP = Texto.Pegar_Numeros(objItemNota_Fiscal.CFOPP.ID);
                    drwProd.uCom = Pegar_Texto_Acertado(objItemNota_Fiscal.Unidade_Medida.ID);                    
                    // Formatar_Numero_SQL writes a fixed count of decimals with a dot separator.
                    // Quantity uses 4, unit price 10 and the total 2, so 2.5 units at 3.2 with a
                    // total of 8 give "2.5000", "3.2000000000" and "8.00".
                    drwProd.qCom = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.Quantidade, 4);
                    drwProd.vUnCom = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.Valor_Unitario, 10);
                    drwProd.vProd = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.Total_Produto_Servico, 2);
                    // CEST, indEscala, CNPJFab and cBenef are all reduced to digits, so
                    // punctuation stored on the item is dropped.
                    drwProd.CEST = Texto.Pegar_Numeros(objItemNota_Fiscal.CEST);
                    drwProd.indEscala = Texto.Pegar_Numeros(objItemNota_Fiscal.indEscala);
                    drwProd.CNPJFab = Texto.Pegar_Numeros(objItemNota_Fiscal.CNPJFab);
                    drwProd.cBenef = Texto.Pegar_Numeros(objItemNota_Fiscal.cBenef);

                    // cEANTrib uses the same product GTIN as cEAN, even when a unit conversion
                    // changes uTrib.
                    if (objItemNota_Fiscal.Produto.Codigo_GTIN != String.Empty)
                    {
                        drwProd.cEANTrib = objItemNota_Fiscal.Produto.Codigo_GTIN;
                    }
                    else
                    {
                        drwProd.cEANTrib = "SEM GTIN";
                    }

                    // dblValorDesconto holds the item's discount share as a number until vDesc is
                    // written. strValor is reused for the CFOP digits in the fuel and import
                    // checks.
                    double dblValorDesconto;
                    string strValor;
                    
                    // Without a unit conversion, the taxable unit, quantity and price are the same
                    // as the commercial ones.
                    if (objItemNota_Fiscal.Mascara_Unidade == null)
                    {
                        // Without a conversion, uTrib is the same cleaned unit ID as uCom.
                        drwProd.uTrib = Pegar_Texto_Acertado(objItemNota_Fiscal.Unidade_Medida.ID);                                                
                        drwProd.qTrib = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.Quantidade, 4);
                        drwProd.vUnTrib = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.Valor_Unitario, 10);

                    }
                    else
                    {
                        // With a conversion, the taxable unit price is the item total divided by
                        // the converted quantity, rounded to 10 places. A total of 120.00 over 10
                        // boxes that convert to 120 units gives 1.0. A converted quantity of 0
                        // leaves the unit price at 0.
                        double dblQuantidadeConvertidaTrib = objItemNota_Fiscal.Mascara_Unidade.Pegar_Quantidade_Total_Destino(objItemNota_Fiscal.Quantidade);
                        double dblValorUnitarioTrib = 0;
                        if (dblQuantidadeConvertidaTrib > 0)
                            dblValorUnitarioTrib = System.Math.Round((objItemNota_Fiscal.Total_Produto_Servico / dblQuantidadeConvertidaTrib), 10);

                        // uTrib is the conversion's destination unit, and qTrib is the converted
                        // quantity with 4 decimals.
                        drwProd.uTrib = Pegar_Texto_Acertado(objItemNota_Fiscal.Mascara_Unidade.Unidade_Medida_Destino.ID);
                        drwProd.qTrib = Numeros.Formatar_Numero_SQL(dblQuantidadeConvertidaTrib, 4);
                        drwProd.vUnTrib = Numeros.Formatar_Numero_SQL(dblValorUnitarioTrib, 10);
                    }

                    // An item flagged as not counting in the note total is sent with indTot 0.
                    if (!objItemNota_Fiscal.Item_Entra_Total_Nota)
                    {
                        // indTot 0 marks an item whose vProd does not enter the note total. The
                        // totals group below still takes its values from the note object and does
                        // not recompute them from this flag.
                        drwProd.indTot = "0";
                    }
                    else
                    {
                        drwProd.indTot = "1";
                    }

                    // xPed takes at most the first 15 characters of the customer order. The cut is
                    // made before Pegar_Texto_Acertado is applied.
                    if (!String.IsNullOrWhiteSpace(strNumeroPedidoCliente))
                    {
                        drwProd.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(strNumeroPedidoCliente, 15));
                    }
                    else
                    {
                        drwProd.xPed = String.Empty;
                    }

                    // A blank order position sends an empty nItemPed and skips the mask lookup.
                    if (!String.IsNullOrWhiteSpace(objItemNota_Fiscal.Posicao_Pedido_Compra_Cliente))
                    {
                        // When there is no client recipient, or the client has no mask parameter,
                        // the position is sent as stored.
                        String nitemPedido_mask = string.Empty;
                        if (objNota_Fiscal.Destinatario.Cliente != null)
                        {
                            // Each client can have its own number format for the order item
                            // position, stored in the parameter NFE_nItemPed_MASK_CUST_<client
                            // ID>. The mask "000000" turns position "5" into "000005".
                            nitemPedido_mask = String.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);
                            // This parameter is read without the branch argument, unlike the other
                            // NFE_ parameters in the loop. Its value is used as a .NET numeric
                            // format string.
                            nitemPedido_mask = clsParametro.Pegar(myConexao, nitemPedido_mask, "").Valor;
                        }

                        if (!String.IsNullOrWhiteSpace(nitemPedido_mask))
                        {
                            try
                            {
                                // Formatting goes through Int32, so a position such as "5a", or
                                // one beyond the Int32 range, throws and falls to the catch.
                                drwProd.nItemPed = Convert.ToInt32(objItemNota_Fiscal.Posicao_Pedido_Compra_Cliente).ToString(nitemPedido_mask);
                            }
                            catch
                            {
                                // A position that cannot be converted or formatted is sent as it
                                // was stored.
                                drwProd.nItemPed = objItemNota_Fiscal.Posicao_Pedido_Compra_Cliente.ToString();
                            }
                        }
                        else
                        {
                            // Without a mask the position is sent as stored. The zero check below
                            // still applies.
                            drwProd.nItemPed = objItemNota_Fiscal.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        drwProd.nItemPed = String.Empty;
                    }
                    try
                    {
                        // A position that comes to zero, such as "0" or "000", is cleared. A value
                        // with no digits throws, and the catch keeps it unchanged.
                        if (System.Convert.ToInt32(Texto.Pegar_Numeros(drwProd.nItemPed)) == 0)
                            drwProd.nItemPed = String.Empty;
                    }
                    catch
                    {

                    }

                    // A Guid.Empty FCI number means there is no FCI. Only a real one is sent, in
                    // upper case.
                    if (objItemNota_Fiscal.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        drwProd.nFCI = objItemNota_Fiscal.Numero_FCI.ToString().ToUpper();
                    }
                    else
                    {
                        drwProd.nFCI = String.Empty;
                    }

                    // nRECOPI is always empty.
                    drwProd.nRECOPI = String.Empty;

                    // All four apportioned values start at zero. An item that no branch below
                    // matches keeps 0.00.
                    drwProd.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                    drwProd.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                    drwProd.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                    drwProd.vOutro = Numeros.Formatar_Numero_SQL(0, 2);

                    // Each of the four header charges takes one of three branches by item count
                    // and position: a single item gets the whole charge, earlier items get rounded
                    // shares, and the last item gets the remainder.
                    if (objNota_Fiscal.Total_Frete > 0)
                    {
                        // A single item takes the whole header freight, so no share is computed
                        // and dblTotalFrete stays at zero.
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            drwProd.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                        }
                        else if (icont < objNota_Fiscal.Itens.Count)
                        {
                            // Freight is split by each item's share of Total_Quantidade_x_Unitario
                            // and rounded to 2 places. Every item except the last takes its share,
                            // and the running sum goes into dblTotalFrete. With items of 100 and
                            // 200 in a 300 total and 10.00 of freight, the first item gets 3.33.
                            dValorTotalRatear = Math.Round((objItemNota_Fiscal.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Frete), 2);
                            dblTotalFrete += dValorTotalRatear;
                            drwProd.vFrete = Numeros.Formatar_Numero_SQL(dValorTotalRatear, 2);
                        }
                        else if ((objNota_Fiscal.Itens.Count > 1) && (icont == objNota_Fiscal.Itens.Count))
                        {
                            // The last item gets what is left, not its own share, so the item
                            // values always add up to the header freight. In the same example that
                            // is 10.00 - 3.33 = 6.67. This works only because icont counts items
                            // from 1 and reaches Itens.Count on the last one.
                            dblValorTotalRestante = objNota_Fiscal.Total_Frete - dblTotalFrete;
                            drwProd.vFrete = Numeros.Formatar_Numero_SQL(dblValorTotalRestante, 2);
                        }
                    }
                    else
                    {
                        drwProd.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // A header insurance value of zero or less sends 0.00 on every item. Discount
                    // and accessory expenses below follow the same rule.
                    if (objNota_Fiscal.Total_Seguro > 0)
                    {

                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            drwProd.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                        }
                        else if (icont < objNota_Fiscal.Itens.Count)
                        {
                            // Insurance uses the same proportional split as freight. It has its
                            // own accumulator, dblTotalSeguro, so the remainder on the last item
                            // does not mix with the freight sum.
                            dValorTotalRatear = Math.Round((objItemNota_Fiscal.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Seguro), 2);
                            dblTotalSeguro += dValorTotalRatear;
                            drwProd.vSeg = Numeros.Formatar_Numero_SQL(dValorTotalRatear, 2);
                        }
                        else if ((objNota_Fiscal.Itens.Count > 1) && (icont == objNota_Fiscal.Itens.Count))
                        {
                            dblValorTotalRestante = objNota_Fiscal.Total_Seguro - dblTotalSeguro;
                            drwProd.vSeg = Numeros.Formatar_Numero_SQL(dblValorTotalRestante, 2);
                        }
                    }
                    else
                    {
                        drwProd.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // The discount is reset on every pass, so an item never inherits the previous
                    // item's share.
                    dblValorDesconto = 0;

                    if (objNota_Fiscal.Total_Desconto > 0)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            dblValorDesconto = objNota_Fiscal.Total_Desconto;
                        }
                        else if (icont < objNota_Fiscal.Itens.Count)
                        {
                            // The discount share is kept in dblValorDesconto and not written
                            // straight to the row. The ICMS Simples Nacional credit further down
                            // reads the item discount back from drwProd.vDesc, so vDesc must be
                            // set before the ICMS block runs.
                            dblValorDesconto = System.Math.Round((objItemNota_Fiscal.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Desconto), 2);
                            dblTotalDesconto += dblValorDesconto;
                        }
                        else if ((objNota_Fiscal.Itens.Count > 1) && (icont == objNota_Fiscal.Itens.Count))
                        {
                            // The last item takes Total_Desconto minus the discounts already given
                            // to the earlier items. The per-item discounts therefore always add up
                            // to the header discount.
                            dblValorDesconto = objNota_Fiscal.Total_Desconto - dblTotalDesconto;

                        }
                    }

                    // Only the discount clamps a value that is not positive to 0.00. The freight,
                    // insurance and accessory remainders are written as computed.
                    if (dblValorDesconto > 0)
                    {
                        drwProd.vDesc = Numeros.Formatar_Numero_SQL(dblValorDesconto, 2);
                    }
                    else
                    {
                        drwProd.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            drwProd.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                        }
                        else if (icont < objNota_Fiscal.Itens.Count)
                        {
                            // Accessory expenses follow the same proportional split. Their own
                            // total, dblTotalAcessorias, lets the last item absorb the rounding.
                            dValorTotalRatear = System.Math.Round((objItemNota_Fiscal.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Despesas_Acessorias), 2);

                            dblTotalAcessorias += dValorTotalRatear;

                            drwProd.vOutro = Numeros.Formatar_Numero_SQL(dValorTotalRatear, 2);
                        }
                        else if ((objNota_Fiscal.Itens.Count > 1) && (icont == objNota_Fiscal.Itens.Count))
                        {
                            dblValorTotalRestante = objNota_Fiscal.Total_Despesas_Acessorias - dblTotalAcessorias;
                            drwProd.vOutro = Numeros.Formatar_Numero_SQL(dblValorTotalRestante, 2);
                        }
                    }
                    else
                    {
                        drwProd.vOutro = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // prod is added once all four charges are set. The DI, detExport and comb rows
                    // below link to it.
                    drwProd.detRow = drwDet;
                    ds.prod.AddprodRow(drwProd);

                    // Each import declaration on the item adds a DI row under prod, and each of
                    // its additions adds an adi row under that DI. An item with none adds nothing.
                    foreach (clsNota_Fiscal_Propria_Item_DI objDI in objItemNota_Fiscal.Declaracoes_Importacao)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.DIRow drwDI = ds.DI.NewDIRow();

                        drwDI.nDI = Pegar_Texto_Acertado(objDI.Numero);
                        // Both DI dates are written as yyyy-MM-dd, with no time part.
                        drwDI.dDI = objDI.Data_Registro.ToString("yyyy-MM-dd");
                        drwDI.xLocDesemb = Pegar_Texto_Acertado(objDI.Local_Desembaraco);
                        drwDI.UFDesemb = Pegar_Texto_Acertado(objDI.UF_Desembaraco);
                        drwDI.dDesemb = objDI.Data_Desembaraco.ToString("yyyy-MM-dd");
                        // The transport route and the intermediation type are their enum values as
                        // numbers.
                        drwDI.tpViaTransp = ((int)objDI.Via_Transporte).ToString();
                        drwDI.vAFRMM = Numeros.Formatar_Numero_SQL(objDI.Valor_AFRMM, 2);
                        drwDI.tpIntermedio = ((int)objDI.Tipo_Intermediacao).ToString();
                        drwDI.CNPJ = objDI.Adquirente_CNPJ;
                        // Without an acquirer state, UFTerceiro is empty. The acquirer CNPJ is
                        // copied as stored.
                        if (objDI.Adquirente_UF != null)
                            drwDI.UFTerceiro = objDI.Adquirente_UF.Sigla;
                        else
                            drwDI.UFTerceiro = String.Empty;

                        drwDI.cExportador = Pegar_Texto_Acertado(objDI.Codigo_Exportador);

                        drwDI.prodRow = drwProd;

                        ds.DI.AddDIRow(drwDI);

                        foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objDIAdicao in objDI.Adicoes)
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.adiRow drwadi = ds.adi.NewadiRow();

                            // The addition number and sequence are formatted with zero decimals,
                            // so they are sent as whole numbers.
                            drwadi.nAdicao = Numeros.Formatar_Numero_SQL(objDIAdicao.Numero, 0);
                            drwadi.nSeqAdic = Numeros.Formatar_Numero_SQL(objDIAdicao.Sequencial, 0);
                            drwadi.cFabricante = Pegar_Texto_Acertado(objDIAdicao.Codigo_Fabricante);
                            drwadi.vDescDI = Numeros.Formatar_Numero_SQL(objDIAdicao.Valor_Desconto, 2);
                            drwadi.nDraw = Pegar_Texto_Acertado(objDIAdicao.Numero_Drawback);

                            drwadi.DIRow = drwDI;

                            ds.adi.AddadiRow(drwadi);
                        }
                    }

                    // Every export entry adds a detExport row with its drawback number. The
                    // exportInd child is added only when the entry has an export registration
                    // number.
                    foreach (clsNota_Fiscal_Propria_Item_Exportacao objExportacao in objItemNota_Fiscal.Informacoes_Exportacao)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.detExportRow drwdetExport = ds.detExport.NewdetExportRow();

                        drwdetExport.nDraw = Pegar_Texto_Acertado(objExportacao.Numero_Drawback);
                        drwdetExport.prodRow = drwProd;

                        ds.detExport.AdddetExportRow(drwdetExport);

                        if (!String.IsNullOrWhiteSpace(objExportacao.Numero_Registro_Exportacao))
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.exportIndRow drwexportInd = ds.exportInd.NewexportIndRow();

                            drwexportInd.nRE = objExportacao.Numero_Registro_Exportacao;
                            // chNFe is read from the entry's referenced access key, and the
                            // exported quantity uses 2 decimals.
                            drwexportInd.chNFe = objExportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                            drwexportInd.qExport = Numeros.Formatar_Numero_SQL(objExportacao.Quantidade_Exportado, 2);

                            drwexportInd.detExportRow = drwdetExport;

                            ds.exportInd.AddexportIndRow(drwexportInd);
                        }
                    }

                    // strValor again holds the item's CFOP digits, the same value that was written
                    // to drwProd.CFOP.
                    strValor = Texto.Pegar_Numeros(objItemNota_Fiscal.CFOPP.ID);

                    // The combustível group is added only for the fuel CFOPs listed here. Each
                    // code is compared after Pegar_Numeros, so punctuation stored in the CFOP ID
                    // does not stop a match. A CFOP that is not listed gets no comb row, even when
                    // the product has an ANP code.
                    if (strValor == "1651" | strValor == "1652" | strValor == "1653" | strValor == "1658" | strValor == "1659" | strValor == "1660" | strValor == "1661" | strValor == "1662" | strValor == "1663" | strValor == "1664" | strValor == "2651" | strValor == "2652" | strValor == "2653" | strValor == "2658" | strValor == "2659" | strValor == "2660" | strValor == "2661" | strValor == "2662" | strValor == "2663" | strValor == "2664" | strValor == "3651" | strValor == "3652" | strValor == "3653" | strValor == "5651" | strValor == "5652" | strValor == "5653" | strValor == "5654" | strValor == "5655" | strValor == "5656" | strValor == "5657" | strValor == "5658" | strValor == "5659" | strValor == "5660" | strValor == "5661" | strValor == "5662" | strValor == "5663" | strValor == "5664" | strValor == "5665" | strValor == "5666" | strValor == "5667" | strValor == "6651" | strValor == "6652" | strValor == "6653" | strValor == "6654" | strValor == "6655" | strValor == "6656" | strValor == "6657" | strValor == "6658" | strValor == "6659" | strValor == "6660" | strValor == "6661" | strValor == "6662" | strValor == "6663" | strValor == "6664" | strValor == "6665" | strValor == "6666" | strValor == "6667" | strValor == "7651" | strValor == "7654" | strValor == "7667")
                    {
                        // One comb row is added per qualifying item, under prod.
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.combRow drwcomb = ds.comb.NewcombRow();
                        
                        // With an ANP code the row takes its ID and description. In every path the
                        // LPG and natural gas percentages are 0.0000 and vPart is 0.00.
                        if (objItemNota_Fiscal.Produto.Codigo_ANP != null)
                        {
                            drwcomb.cProdANP = objItemNota_Fiscal.Produto.Codigo_ANP.ID;
                            drwcomb.descANP = objItemNota_Fiscal.Produto.Codigo_ANP.Descricao;

                            if (objItemNota_Fiscal.Produto.Codigo_ANP.ID == "210203001")
                            {
                                drwcomb.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                                drwcomb.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                                drwcomb.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                                drwcomb.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            else
                            {
                                drwcomb.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                                drwcomb.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                                drwcomb.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                                drwcomb.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                        }
                        else
                        {
                            drwcomb.cProdANP = String.Empty;
                            drwcomb.descANP = String.Empty;
                            drwcomb.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                            drwcomb.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                            drwcomb.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                            drwcomb.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                        }

                        // CODIF and qTemp are zero. UFCons is the recipient's state abbreviation,
                        // so a foreign recipient gives its "EX" code.
                        drwcomb.CODIF = Numeros.Formatar_Numero_SQL(0, 2);
                        drwcomb.qTemp = Numeros.Formatar_Numero_SQL(0, 4);
                        drwcomb.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                        drwcomb.prodRow = drwProd;

                        ds.comb.AddcombRow(drwcomb);
                    }

                    // imposto is the item's tax parent. The ICMS, IPI, II, PIS, COFINS, PISST,
                    // COFINSST and ICMSUFDest rows hang from it, while impostoDevol hangs from
                    // det.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.impostoRow drwimposto = ds.imposto.NewimpostoRow();
                    
                    drwimposto.detRow = drwDet;

                    // The tax-burden total is sent per item, and a non-positive amount becomes
                    // 0.00.
                    if (objItemNota_Fiscal.Lei_Transparencia_Valor_Total > 0)
                    {
                        drwimposto.vTotTrib = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.Lei_Transparencia_Valor_Total, 2);
                    }
                    else
                    {
                        drwimposto.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    ds.imposto.AddimpostoRow(drwimposto);

                    // The origin, CST and CSOSN are rebuilt for every item, so no code carries
                    // over from the previous item.
                    string strCST_ICMS_Origem = String.Empty;
                    string strCST_ICMS = String.Empty;
                    string strCSOSN = String.Empty;

                    // The ICMS parent row is always added, even when no CST or CSOSN branch below
                    // matches and it stays empty.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSRow drwICMS = ds.ICMS.NewICMSRow();

                    drwICMS.impostoRow = drwimposto;

                    ds.ICMS.AddICMSRow(drwICMS);
                    
                    // A missing or blank origin is sent as "0".
                    if ((objItemNota_Fiscal.CST_ICMS_Origem != null) && (!String.IsNullOrWhiteSpace(objItemNota_Fiscal.CST_ICMS_Origem.ID)))
                    {
                        strCST_ICMS_Origem = objItemNota_Fiscal.CST_ICMS_Origem.ID;
                        if (strCST_ICMS_Origem == string.Empty)
                        {
                            strCST_ICMS_Origem = "0";
                        }
                    }
                    else
                    {
                        strCST_ICMS_Origem = "0";
                    }

                    // The CST is read without a null check, so every item needs a CST_ICMS object.
                    // This holds even on a Simples Nacional branch, where the CST is not used.
                    strCST_ICMS = objItemNota_Fiscal.CST_ICMS.ID;                                        

                    // A missing or blank CSOSN leaves strCSOSN empty. The Simples Nacional default
                    // below then replaces it.
                    if ((objItemNota_Fiscal.CSOSN != null) && (!String.IsNullOrWhiteSpace(objItemNota_Fiscal.CSOSN.ID)))
                    {
                        strCSOSN = objItemNota_Fiscal.CSOSN.ID;
                    }
                                        
                    // A Simples Nacional branch with no CSOSN on the item defaults to 101.
                    if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    {
                        if (String.IsNullOrWhiteSpace(strCSOSN))
                        {
                            strCSOSN = "101";
                        }                        
                    }

                    // The regime decides which code is used. Normal-regime branches read only the
                    // CST, and Simples Nacional branches read only the CSOSN.
                    if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    {                        
                        // Only the CSTs listed in this chain add a child group. Any other code, an
                        // empty one included, leaves the ICMS parent with no child.
                        if (strCST_ICMS == "00")
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS00Row ICMS00 = ds.ICMS00.NewICMS00Row();

                            ICMS00.orig = strCST_ICMS_Origem;
                            ICMS00.CST = "00";
                            ICMS00.modBC = "0";
                            // The base and rate are copied from the item as stored. Only vICMS is
                            // adjusted, by taking out the FCP amount, so 120.00 of ICMS with 10.00
                            // of FCP is sent as 110.00.
                            ICMS00.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_BC_Valor, 2);
                            // Unlike CST 10, pICMS here is the full stored rate, with pFCP not
                            // subtracted.
                            ICMS00.pICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Aliquota, 2);
                            ICMS00.vICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor - objItemNota_Fiscal.ICMS_vFCP, 2);

                            ICMS00.pFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCP, 2);
                            ICMS00.vFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCP, 2);

                            ICMS00.ICMSRow = drwICMS;
                            ds.ICMS00.AddICMS00Row(ICMS00);
                        }
                        else if (strCST_ICMS == "10")
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS10Row ICMS10 = ds.ICMS10.NewICMS10Row();

                            ICMS10.orig = strCST_ICMS_Origem;
                            ICMS10.CST = "10";
                            ICMS10.modBC = "0";
                            ICMS10.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_BC_Valor, 2);

                            // For CST 10, the rate and value sent as ICMS leave out the FCP part,
                            // which goes in pFCP and vFCP. With a rate of 20 and a pFCP of 2,
                            // pICMS is 18. ICMS_Valor is taken to include vFCP.
                            ICMS10.pICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Aliquota - objItemNota_Fiscal.ICMS_pFCP, 2);
                            ICMS10.vICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor - objItemNota_Fiscal.ICMS_vFCP, 2);

                            ICMS10.vBCFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCP, 2);

                            ICMS10.pFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCP, 2);
                            ICMS10.vFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCP, 2);

                            // modBCST "4" is the value-added-margin method. pMVAST is the item's
                            // IVA, and there is no ST base reduction.
                            ICMS10.modBCST = "4";
                            ICMS10.pMVAST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IVA, 2);
                            ICMS10.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            // The ST base and value are the item's stored amounts. Only the ST
                            // rate below is derived.
                            ICMS10.vBCST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_BC_Valor, 2);

                            
                            // The ST rate is the destination state's internal rate less the FCP-ST
                            // rate, which is reported on its own. An internal rate of 18 with a
                            // pFCPST of 2 gives 16. CSTs 30, 70 and 90 repeat this.
                            ICMS10.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objItemNota_Fiscal.ICMS_pFCPST, 2);

                            ICMS10.vICMSST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_Valor, 2);

                            ICMS10.vBCFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCPST, 2);
                            ICMS10.pFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCPST, 2);
                            ICMS10.vFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCPST, 2);

                            ICMS10.ICMSRow = drwICMS;
                            ds.ICMS10.AddICMS10Row(ICMS10);
                        }
                        else if (strCST_ICMS == "20")
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS20Row ICMS20 = ds.ICMS20.NewICMS20Row();

                            ICMS20.orig = strCST_ICMS_Origem;
                            ICMS20.CST = "20";
                            ICMS20.modBC = "0";
                            // pRedBC is the item's stored reduction percentage, sent next to the
                            // base as stored.
                            ICMS20.pRedBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Reducao_Aliquota, 2);
                            ICMS20.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_BC_Valor, 2);
                            ICMS20.pICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Aliquota, 2);

                            ICMS20.vBCFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCP, 2);

                            ICMS20.pFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCP, 2);
                            ICMS20.vFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCP, 2);

                            ICMS20.vICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor - objItemNota_Fiscal.ICMS_vFCP, 2);
                            // The relief amount and its reason code are sent on CSTs 20, 30, 40,
                            // 41, 50, 70 and 90. The reason is copied as stored on the item.
                            ICMS20.vICMSDeson = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor_Desoneracao, 2);

                            ICMS20.motDesICMS = objItemNota_Fiscal.NFE_motDesICMS;

                            ICMS20.ICMSRow = drwICMS;
                            ds.ICMS20.AddICMS20Row(ICMS20);
                        }
                        else if (strCST_ICMS == "30")
                        {
                            // CST 30 has no own-operation ICMS fields. Only the ST and FCP-ST
                            // values and the relief are sent.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS30Row ICMS30 = ds.ICMS30.NewICMS30Row();

                            ICMS30.orig = strCST_ICMS_Origem;
                            ICMS30.CST = "30";
                            ICMS30.modBCST = "4";
                            ICMS30.pMVAST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IVA, 2);
                            ICMS30.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS30.vBCST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_BC_Valor, 2);

                            ICMS30.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objItemNota_Fiscal.ICMS_pFCPST, 2);

                            ICMS30.vICMSST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_Valor, 2);

                            ICMS30.vBCFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCPST, 2);
                            ICMS30.pFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCPST, 2);
                            ICMS30.vFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCPST, 2);

                            ICMS30.vICMSDeson = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor_Desoneracao, 2);

                            ICMS30.motDesICMS = objItemNota_Fiscal.NFE_motDesICMS;

                            ICMS30.ICMSRow = drwICMS;
                            ds.ICMS30.AddICMS30Row(ICMS30);
                        }
                        else if ((strCST_ICMS == "40") | (strCST_ICMS == "41") | (strCST_ICMS == "50"))                        
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS40Row ICMS40 = ds.ICMS40.NewICMS40Row();

                            ICMS40.orig = strCST_ICMS_Origem;
                            // CSTs 40, 41 and 50 share one row type, so CST carries the actual
                            // code and not a literal.
                            ICMS40.CST = strCST_ICMS;

                            ICMS40.vICMSDeson = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor_Desoneracao, 2);

                            ICMS40.motDesICMS = objItemNota_Fiscal.NFE_motDesICMS;

                            ICMS40.ICMSRow = drwICMS;
                            ds.ICMS40.AddICMS40Row(ICMS40);
                        }
                        else if (strCST_ICMS == "51")
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS51Row ICMS51 = ds.ICMS51.NewICMS51Row();

                            ICMS51.orig = strCST_ICMS_Origem;
                            ICMS51.CST = "51";
                            ICMS51.modBC = "0";
                            ICMS51.pRedBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Reducao_Aliquota, 2);
                            ICMS51.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_BC_Valor, 2);
                            ICMS51.pICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Aliquota, 2);
                            // The deferral fields vICMSOp, pDif and vICMSDif are always zero, so
                            // no deferral amount is ever reported on CST 51.
                            ICMS51.vICMSOp = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS51.pDif = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS51.vICMSDif = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS51.vICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor - objItemNota_Fiscal.ICMS_vFCP, 2);
                            ICMS51.vBCFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCP, 2);
                            ICMS51.pFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCP, 2);
                            ICMS51.vFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCP, 2);

                            ICMS51.ICMSRow = drwICMS;
                            ds.ICMS51.AddICMS51Row(ICMS51);
                        }
                        else if (strCST_ICMS == "60")
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS60Row ICMS60 = ds.ICMS60.NewICMS60Row();

                            ICMS60.orig = strCST_ICMS_Origem;
                            ICMS60.CST = "60";

                            // CST 60 reports the ST already withheld, using the item's stored
                            // base, rate and value. The withheld FCP-ST, substitute ICMS and
                            // effective-rate fields are fixed at zero.
                            ICMS60.vBCSTRet = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCSTRet, 2);
                            ICMS60.pST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pST, 2);
                            ICMS60.vICMSSTRet = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vICMSSTRet, 2);
                            ICMS60.vBCFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.pFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.vICMSSubstituto = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS60.pRedBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.vBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.pICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.vICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMS60.ICMSRow = drwICMS;
                            ds.ICMS60.AddICMS60Row(ICMS60);
                        }
                        else if (strCST_ICMS == "70")
                        {
                            // CST 70 joins the reduced own ICMS of CST 20 with the ST and FCP-ST
                            // fields of CST 10.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS70Row ICMS70 = ds.ICMS70.NewICMS70Row();

                            ICMS70.orig = strCST_ICMS_Origem;
                            ICMS70.CST = "70";
                            ICMS70.modBC = "0";
                            ICMS70.pRedBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Reducao_Aliquota, 2);
                            ICMS70.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_BC_Valor, 2);
                            ICMS70.pICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Aliquota, 2);
                            ICMS70.vICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor - objItemNota_Fiscal.ICMS_vFCP, 2);

                            ICMS70.vBCFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCP, 2);

                            ICMS70.pFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCP, 2);
                            ICMS70.vFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCP, 2);

                            ICMS70.modBCST = "4";
                            ICMS70.pMVAST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IVA, 2);
                            ICMS70.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS70.vBCST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_BC_Valor, 2);

                            ICMS70.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objItemNota_Fiscal.ICMS_pFCPST, 2);

                            ICMS70.vICMSST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_Valor, 2);

                            ICMS70.vBCFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCPST, 2);
                            ICMS70.pFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCPST, 2);
                            ICMS70.vFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCPST, 2);

                            ICMS70.vICMSDeson = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor_Desoneracao, 2);

                            ICMS70.motDesICMS = objItemNota_Fiscal.NFE_motDesICMS;

                            ICMS70.ICMSRow = drwICMS;
                            ds.ICMS70.AddICMS70Row(ICMS70);
                        }
                        else if (strCST_ICMS == "90")
                        {
                            // CST 90 carries both the own-operation fields and the ST fields, each
                            // filled as in the CSTs above.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS90Row ICMS90 = ds.ICMS90.NewICMS90Row();

                            ICMS90.orig = strCST_ICMS_Origem;
                            ICMS90.CST = "90";
                            ICMS90.modBC = "0";
                            ICMS90.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_BC_Valor, 2);
                            ICMS90.pRedBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Reducao_Aliquota, 2);
                            ICMS90.pICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Aliquota, 2);
                            ICMS90.vICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor - objItemNota_Fiscal.ICMS_vFCP, 2);

                            ICMS90.vBCFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCP, 2);

                            ICMS90.pFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCP, 2);
                            ICMS90.vFCP = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCP, 2);

                            ICMS90.modBCST = "4";
                            ICMS90.pMVAST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IVA, 2);
                            ICMS90.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS90.vBCST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_BC_Valor, 2);

                            ICMS90.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objItemNota_Fiscal.ICMS_pFCPST, 2);

                            ICMS90.vICMSST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_Valor, 2);

                            ICMS90.vBCFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCPST, 2);
                            ICMS90.pFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCPST, 2);
                            ICMS90.vFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCPST, 2);

                            ICMS90.vICMSDeson = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor_Desoneracao, 2);

                            ICMS90.motDesICMS = objItemNota_Fiscal.NFE_motDesICMS;

                            ICMS90.ICMSRow = drwICMS;
                            ds.ICMS90.AddICMS90Row(ICMS90);
                        }

                    }
                    else
                    {
                        // A CSOSN not matched by this chain leaves the ICMS parent empty, as an
                        // unmatched CST does.
                        if (strCSOSN == "101")
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN101Row ICMSSN101 = ds.ICMSSN101.NewICMSSN101Row();
                            ICMSSN101.orig = strCST_ICMS_Origem;
                            ICMSSN101.CSOSN = "101";
                            ICMSSN101.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // The credit is the branch's Simples Nacional rate applied to the item
                            // total less the item discount. vDesc is read back with the "en"
                            // culture because Formatar_Numero_SQL writes a dot as the decimal
                            // separator. With a rate of 2.5, a total of 1000.00 and a discount of
                            // 100.00, the credit is 0.025 * 900 = 22.50.
                            ICMSSN101.vCredICMSSN = Numeros.Formatar_Numero_SQL(((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * (objItemNota_Fiscal.Total_Produto_Servico - Convert.ToDouble((drwProd.vDesc), new System.Globalization.CultureInfo("en")))), 2);

                            ICMSSN101.ICMSRow = drwICMS;
                            ds.ICMSSN101.AddICMSSN101Row(ICMSSN101);
                        }
                        else if (strCSOSN == "102" | strCSOSN == "103" | strCSOSN == "300" | strCSOSN == "400")
                        {
                            // CSOSNs 102, 103, 300 and 400 share one row type that carries only
                            // the origin and the code.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN102Row ICMSSN102 = ds.ICMSSN102.NewICMSSN102Row();
                            ICMSSN102.orig = strCST_ICMS_Origem;
                            ICMSSN102.CSOSN = strCSOSN;

                            ICMSSN102.ICMSRow = drwICMS;
                            ds.ICMSSN102.AddICMSSN102Row(ICMSSN102);
                        }
                        else if (strCSOSN == "201")
                        {
                            // CSOSN 201 carries the ST and FCP-ST fields plus a Simples Nacional
                            // credit in one group.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN201Row ICMSSN201 = ds.ICMSSN201.NewICMSSN201Row();

                            ICMSSN201.orig = strCST_ICMS_Origem;
                            ICMSSN201.CSOSN = "201";
                            ICMSSN201.modBCST = "4";

                            // An IVA of zero or less is sent as an MVA of 0.00.
                            if (objItemNota_Fiscal.IVA > 0)
                            {
                                ICMSSN201.pMVAST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IVA, 2);
                            }
                            else
                            {
                                ICMSSN201.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            ICMSSN201.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMSSN201.vBCST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_BC_Valor, 2);

                            // Unlike the normal-regime CSTs, the Simples Nacional ST groups send
                            // the destination state's internal rate without taking pFCPST off.
                            ICMSSN201.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                            ICMSSN201.vICMSST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_Valor, 2);

                            ICMSSN201.vBCFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCPST, 2);
                            ICMSSN201.pFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCPST, 2);
                            ICMSSN201.vFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCPST, 2);

                            ICMSSN201.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // The CSOSN 201 credit uses the same formula as 101. It depends on
                            // drwProd.vDesc having been filled earlier in this loop pass.
                            ICMSSN201.vCredICMSSN = Numeros.Formatar_Numero_SQL(((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * (objItemNota_Fiscal.Total_Produto_Servico - Convert.ToDouble((drwProd.vDesc), new System.Globalization.CultureInfo("en")))), 2);
                            ICMSSN201.ICMSRow = drwICMS;
                            ds.ICMSSN201.AddICMSSN201Row(ICMSSN201);
                        }
                        else if (strCSOSN == "202" | strCSOSN == "203")
                        {
                            // CSOSNs 202 and 203 have the same ST fields as 201, but no credit
                            // fields.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN202Row ICMSSN202 = ds.ICMSSN202.NewICMSSN202Row();

                            ICMSSN202.orig = strCST_ICMS_Origem;
                            ICMSSN202.CSOSN = strCSOSN;
                            ICMSSN202.modBCST = "4";

                            if (objItemNota_Fiscal.IVA > 0)
                            {
                                ICMSSN202.pMVAST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IVA, 2);
                            }
                            else
                            {
                                ICMSSN202.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            ICMSSN202.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMSSN202.vBCST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_BC_Valor, 2);

                            ICMSSN202.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                            ICMSSN202.vICMSST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_Valor, 2);

                            ICMSSN202.vBCFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCPST, 2);
                            ICMSSN202.pFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCPST, 2);
                            ICMSSN202.vFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCPST, 2);

                            ICMSSN202.ICMSRow = drwICMS;
                            ds.ICMSSN202.AddICMSSN202Row(ICMSSN202);
                        }
                        else if (strCSOSN == "500")
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN500Row ICMSSN500 = ds.ICMSSN500.NewICMSSN500Row();

                            ICMSSN500.orig = strCST_ICMS_Origem;
                            ICMSSN500.CSOSN = "500";

                            // CSOSN 500 follows CST 60. The withheld-ST base, rate and value come
                            // from the item, and every other field is zero.
                            ICMSSN500.vBCSTRet = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCSTRet, 2);
                            ICMSSN500.pST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pST, 2);
                            ICMSSN500.vICMSSTRet = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vICMSSTRet, 2);
                            ICMSSN500.vBCFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMSSN500.pFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMSSN500.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMSSN500.vICMSSubstituto = Numeros.Formatar_Numero_SQL(0, 2);

                            ICMSSN500.pRedBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMSSN500.vBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMSSN500.pICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMSSN500.vICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMSSN500.ICMSRow = drwICMS;
                            ds.ICMSSN500.AddICMSSN500Row(ICMSSN500);
                        }
                        else if (strCSOSN == "900")
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN900Row ICMSSN900 = ds.ICMSSN900.NewICMSSN900Row();

                            ICMSSN900.orig = strCST_ICMS_Origem;
                            ICMSSN900.CSOSN = "900";

                            // The base uses method "0" and the item's stored base. The reduction
                            // is sent only when it is positive.
                            ICMSSN900.modBC = "0";
                            ICMSSN900.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_BC_Valor, 2);

                            if (objItemNota_Fiscal.ICMS_Reducao_Aliquota > 0)
                            {
                                ICMSSN900.pRedBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Reducao_Aliquota, 2);
                            }
                            else
                            {
                                ICMSSN900.pRedBC = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            ICMSSN900.pICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Aliquota, 2);
                            // vICMS is the full stored ICMS_Valor here, without taking out the FCP
                            // amount as the normal-regime groups do.
                            ICMSSN900.vICMS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_Valor, 2);

                            ICMSSN900.modBCST = "4";

                            if (objItemNota_Fiscal.IVA > 0)
                            {
                                ICMSSN900.pMVAST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IVA, 2);
                            }
                            else
                            {
                                ICMSSN900.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            ICMSSN900.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMSSN900.vBCST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_BC_Valor, 2);

                            ICMSSN900.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                            ICMSSN900.vICMSST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_ST_Valor, 2);

                            ICMSSN900.vBCFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vBCFCPST, 2);
                            ICMSSN900.pFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_pFCPST, 2);
                            ICMSSN900.vFCPST = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_vFCPST, 2);

                            // The CSOSN 900 credit is worked out only when both the item total and
                            // the Simples rate are positive. Otherwise pCredSN and vCredICMSSN are
                            // set to the literal "0".
                            if ((objItemNota_Fiscal.Total_Produto_Servico > 0) && (objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0))
                            {
                                ICMSSN900.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                ICMSSN900.vCredICMSSN = Numeros.Formatar_Numero_SQL(((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * (objItemNota_Fiscal.Total_Produto_Servico - Convert.ToDouble((drwProd.vDesc), new System.Globalization.CultureInfo("en")))), 2);
                            }
                            else
                            {
                                ICMSSN900.pCredSN = "0";
                                ICMSSN900.vCredICMSSN = "0";
                            }

                            ICMSSN900.ICMSRow = drwICMS;
                            ds.ICMSSN900.AddICMSSN900Row(ICMSSN900);
                        }
                    }                    

                    // IPI is never sent on model 65.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                    {
                        // The IPI group is added when the item has an IPI CST or a positive IPI
                        // rate.
                        if ((objItemNota_Fiscal.CST_IPI != null && !String.IsNullOrWhiteSpace(objItemNota_Fiscal.CST_IPI.ID)) || objItemNota_Fiscal.IPI_Aliquota > 0)
                        {
                            // The IPI parent is added before the CST is resolved. An item with
                            // only a positive rate still gets the parent and, through the "50"
                            // default, a taxed child.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPIRow drwIPI = ds.IPI.NewIPIRow();

                            // The producer CNPJ and the seal code are always empty, and the seal
                            // quantity is always zero.
                            drwIPI.CNPJProd = String.Empty;

                            drwIPI.cSelo = String.Empty;

                            drwIPI.qSelo = Numeros.Formatar_Numero_SQL(0, 2);

                            // An empty IPI framing code is sent as "999".
                            if (String.IsNullOrWhiteSpace(objItemNota_Fiscal.CENQ_IPI))
                                drwIPI.cEnq = "999";
                            else
                                drwIPI.cEnq = objItemNota_Fiscal.CENQ_IPI;

                            drwIPI.impostoRow = drwimposto;

                            ds.IPI.AddIPIRow(drwIPI);

                            string strCSTIPI = string.Empty;

                            // A missing IPI CST is taken as "50", which goes to the taxed group.
                            if (objItemNota_Fiscal.CST_IPI == null)
                                strCSTIPI = "50";
                            else
                                strCSTIPI = objItemNota_Fiscal.CST_IPI.ID;

                            // CSTs 00, 49, 50 and 99 go to IPITrib. Every other CST goes to IPINT.
                            if (strCSTIPI == "00" | strCSTIPI == "49" | strCSTIPI == "50" | strCSTIPI == "99")
                            {
                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPITribRow drwIPITrib = ds.IPITrib.NewIPITribRow();

                                drwIPITrib.CST = strCSTIPI;

                                // A positive stored base is used as is, whatever the rate is.
                                if (objItemNota_Fiscal.IPI_BC_Valor > 0)
                                {
                                    drwIPITrib.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IPI_BC_Valor, 2);
                                }
                                else
                                {
                                    // With no base stored but a positive rate, the item total is
                                    // used as the IPI base.
                                    if (objItemNota_Fiscal.IPI_Aliquota > 0)
                                    {
                                        drwIPITrib.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.Total_Produto_Servico, 2);
                                    }
                                    else
                                    {
                                        drwIPITrib.vBC = Numeros.Formatar_Numero_SQL(0, 2);
                                    }
                                }

                                drwIPITrib.pIPI = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IPI_Aliquota, 2);
                                drwIPITrib.vIPI = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IPI_Valor, 2);
                                // The per-unit fields are always filled as well, with 2 decimals
                                // for the quantity and 4 for the unit value.
                                drwIPITrib.qUnid = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IPI_qUnid, 2);
                                drwIPITrib.vUnid = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.IPI_vUnid, 4);

                                drwIPITrib.IPIRow = drwIPI;

                                ds.IPITrib.AddIPITribRow(drwIPITrib);
                            }
                            else
                            {
                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPINTRow drwIPINT = ds.IPINT.NewIPINTRow();

                                drwIPINT.CST = strCSTIPI;

                                drwIPINT.IPIRow = drwIPI;

                                ds.IPINT.AddIPINTRow(drwIPINT);
                            }
                        }
                    }

                    // Origem_Exterior decides whether this item gets an II group.
                    bool Origem_Exterior;

                    Origem_Exterior = false;
                    // The CFOP digits are rebuilt here, giving the same value strValor already
                    // held from the fuel check.
                    strValor = Texto.Pegar_Numeros(objItemNota_Fiscal.CFOPP.ID);

                    // The import tax group is sent when the item has an II base or value. Without
                    // those, it is sent for any CFOP that starts with 3 except the five listed. In
                    // that case it is sent with zero values.
                    if ((objItemNota_Fiscal.II_BC_Valor > 0) || (objItemNota_Fiscal.II_Valor > 0))
                    {
                        // Any stored II base or value forces the group, whatever the CFOP is.
                        Origem_Exterior = true;
                    }
                    else
                    {

                        // Pegar_Esquerda with 1 takes the first digit of the CFOP. "3102" starts
                        // with 3 and is not an exception, so it gets the group, while "3201" is on
                        // the exception list and does not.
                        if (Texto.Pegar_Esquerda(strValor, 1) == "3")
                        {
                            if (strValor == "3201" | strValor == "3202" | strValor == "3211" | strValor == "3503" | strValor == "3553")
                            {
                                Origem_Exterior = false;
                            }
                            else
                            {
                                Origem_Exterior = true;
                            }
                        }
                        else
                        {
                            Origem_Exterior = false;
                        }
                    }

                    if (Origem_Exterior == true)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.IIRow drwII = ds.II.NewIIRow();

                        // All four amounts come from the item as stored. A group added only
                        // because of the CFOP therefore sends 0.00 in each of them.
                        drwII.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.II_BC_Valor, 2);
                        drwII.vDespAdu = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.II_Valor_Despesas_Aduaneiras, 2);
                        drwII.vII = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.II_Valor, 2);
                        drwII.vIOF = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.II_Valor_IOF, 2);

                        // vII in the totals is the sum of the values sent in these groups. It is
                        // not read from the header.
                        dblTotalImpostoImportacao = dblTotalImpostoImportacao + objItemNota_Fiscal.II_Valor;

                        drwII.impostoRow = drwimposto;

                        ds.II.AddIIRow(drwII);
                    }

                    // The PIS parent is always added. Exactly one of PISAliq, PISNT or PISOutr is
                    // hung under it below.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISRow drwPIS = ds.PIS.NewPISRow();

                    drwPIS.impostoRow = drwimposto;

                    ds.PIS.AddPISRow(drwPIS);

                    string strCSTPIS = String.Empty;

                    // A missing PIS CST becomes 01 when there is a PIS value and 08 when there is
                    // not. COFINS follows the same rule below.
                    if (objItemNota_Fiscal.CST_PIS == null || String.IsNullOrWhiteSpace(objItemNota_Fiscal.CST_PIS.ID))
                    {
                        // With no CST, a PIS value of 1.65 gives "01" and a PISAliq row, while no
                        // value gives "08" and a PISNT row.
                        if (objItemNota_Fiscal.PIS_Valor > 0)
                        {
                            strCSTPIS = "01";
                        }
                        else
                        {
                            strCSTPIS = "08";
                        }
                    }
                    else
                    {
                        // A stored CST is used as is, so any code outside the two lists below,
                        // such as "49" or "99", ends in PISOutr.
                        strCSTPIS = objItemNota_Fiscal.CST_PIS.ID;
                    }

                    // PIS CSTs 01 and 02 go to PISAliq, and 04 to 09 go to PISNT. Every other CST
                    // goes to PISOutr with rate-based values.
                    if (strCSTPIS == "01" | strCSTPIS == "02")
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISAliqRow drwPISAliq = ds.PISAliq.NewPISAliqRow();

                        drwPISAliq.CST = strCSTPIS;
                        drwPISAliq.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.PIS_BC_Valor, 2);
                        drwPISAliq.pPIS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.PIS_Aliquota, 2);
                        drwPISAliq.vPIS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.PIS_Valor, 2);

                        drwPISAliq.PISRow = drwPIS;

                        ds.PISAliq.AddPISAliqRow(drwPISAliq);
                    }
                    else if (strCSTPIS == "04" | strCSTPIS == "05" | strCSTPIS == "06" | strCSTPIS == "07" | strCSTPIS == "08" | strCSTPIS == "09")
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISNTRow drwPISNT = ds.PISNT.NewPISNTRow();

                        drwPISNT.CST = strCSTPIS;

                        drwPISNT.PISRow = drwPIS;

                        ds.PISNT.AddPISNTRow(drwPISNT);
                    }
                    else
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISOutrRow drwPISOutr = ds.PISOutr.NewPISOutrRow();

                        drwPISOutr.CST = strCSTPIS;
                        drwPISOutr.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.PIS_BC_Valor, 2);
                        drwPISOutr.pPIS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.PIS_Aliquota, 2);
                        drwPISOutr.vPIS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.PIS_Valor, 2);
                        // PISOutr is always rate-based, and its quantity-based base and rate are
                        // zero.
                        drwPISOutr.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                        drwPISOutr.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                        drwPISOutr.PISRow = drwPIS;

                        ds.PISOutr.AddPISOutrRow(drwPISOutr);
                    }

                    // CST 05 also adds a PIS ST group next to the PISNT row.
                    if (strCSTPIS == "05")
                    {
                        // PISST takes its own base and value but the ordinary PIS_Aliquota as its
                        // rate. It hangs from imposto, not from the PIS parent.
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISSTRow drwPISST = ds.PISST.NewPISSTRow();

                        drwPISST.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.PISST_vBC, 2);
                        drwPISST.pPIS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.PIS_Aliquota, 2);
                        drwPISST.vPIS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.PISST_vPIS, 2);
                        drwPISST.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                        drwPISST.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                        drwPISST.impostoRow = drwimposto;

                        ds.PISST.AddPISSTRow(drwPISST);
                    }

                    // COFINS follows PIS step by step: the parent row first, then the CST default
                    // from the value, then one child chosen by CST, and an extra ST row for "05".
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSRow drwCOFINS = ds.COFINS.NewCOFINSRow();

                    drwCOFINS.impostoRow = drwimposto;

                    ds.COFINS.AddCOFINSRow(drwCOFINS);

                    string strCSTCOFINS = String.Empty;

                    if (objItemNota_Fiscal.CST_COFINS == null || String.IsNullOrWhiteSpace(objItemNota_Fiscal.CST_COFINS.ID))
                    {
                        if (objItemNota_Fiscal.COFINS_Valor > 0)
                        {
                            strCSTCOFINS = "01";
                        }
                        else
                        {
                            strCSTCOFINS = "08";
                        }
                    }
                    else
                    {
                        strCSTCOFINS = objItemNota_Fiscal.CST_COFINS.ID;
                    }

                    if (strCSTCOFINS == "01" | strCSTCOFINS == "02")
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSAliqRow drwCOFINSAliq = ds.COFINSAliq.NewCOFINSAliqRow();

                        drwCOFINSAliq.CST = strCSTCOFINS;
                        drwCOFINSAliq.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.COFINS_BC_Valor, 2);
                        drwCOFINSAliq.pCOFINS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.COFINS_Aliquota, 2);
                        drwCOFINSAliq.vCOFINS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.COFINS_Valor, 2);

                        drwCOFINSAliq.COFINSRow = drwCOFINS;

                        ds.COFINSAliq.AddCOFINSAliqRow(drwCOFINSAliq);
                    }
                    else if (strCSTCOFINS == "04" | strCSTCOFINS == "05" | strCSTCOFINS == "06" | strCSTCOFINS == "07" | strCSTCOFINS == "08" | strCSTCOFINS == "09")
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSNTRow drwCOFINSNT = ds.COFINSNT.NewCOFINSNTRow();

                        drwCOFINSNT.CST = strCSTCOFINS;

                        drwCOFINSNT.COFINSRow = drwCOFINS;

                        ds.COFINSNT.AddCOFINSNTRow(drwCOFINSNT);
                    }
                    else
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSOutrRow drwCOFINSOutr = ds.COFINSOutr.NewCOFINSOutrRow();

                        drwCOFINSOutr.CST = strCSTCOFINS;
                        drwCOFINSOutr.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.COFINS_BC_Valor, 2);
                        drwCOFINSOutr.pCOFINS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.COFINS_Aliquota, 2);
                        drwCOFINSOutr.vCOFINS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.COFINS_Valor, 2);
                        drwCOFINSOutr.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                        drwCOFINSOutr.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                        drwCOFINSOutr.COFINSRow = drwCOFINS;

                        ds.COFINSOutr.AddCOFINSOutrRow(drwCOFINSOutr);
                    }

                    // As with PIS, CST "05" gives both a COFINSNT row and a COFINSST row.
                    if (strCSTCOFINS == "05")
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSSTRow drwCOFINSST = ds.COFINSST.NewCOFINSSTRow();

                        // COFINSST takes its own base and value but the ordinary COFINS_Aliquota
                        // as its rate.
                        drwCOFINSST.vBC = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.COFINSST_vBC, 2);
                        drwCOFINSST.pCOFINS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.COFINS_Aliquota, 2);
                        drwCOFINSST.vCOFINS = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.COFINSST_vCOFINS, 2);
                        drwCOFINSST.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                        drwCOFINSST.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                        drwCOFINSST.impostoRow = drwimposto;

                        ds.COFINSST.AddCOFINSSTRow(drwCOFINSST);
                    }

                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        // The DIFAL group is added only when a model 55 note goes to another
                        // state, to a final consumer who does not pay ICMS. It also needs the item
                        // to have a positive origin-state or destination-state share.
                        if (drwIde.idDest == "2" && drwIde.indFinal == "1" && ds.dest[0].indIEDest == "9")
                        {
                            if (objItemNota_Fiscal.ICMS_DIFAL_vICMSUFRemet > 0 || objItemNota_Fiscal.ICMS_DIFAL_vICMSUFDest > 0)
                            {
                                // Every DIFAL field is copied from the item's stored DIFAL values,
                                // and nothing is computed here.
                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSUFDestRow drwICMSUFDest = ds.ICMSUFDest.NewICMSUFDestRow();

                                // vBCFCPUFDest is filled from the same DIFAL base as vBCUFDest.
                                drwICMSUFDest.vBCFCPUFDest = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_DIFAL_vBCUFDest, 2);
                                drwICMSUFDest.vBCUFDest = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_DIFAL_vBCUFDest, 2);
                                drwICMSUFDest.pFCPUFDest = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_DIFAL_pFCPUFDest, 2);
                                drwICMSUFDest.pICMSUFDest = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_DIFAL_pICMSUFDest, 2);
                                drwICMSUFDest.pICMSInter = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_DIFAL_pICMSInter, 2);
                                drwICMSUFDest.pICMSInterPart = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_DIFAL_pICMSInterPart, 2);

                                drwICMSUFDest.vFCPUFDest = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_DIFAL_vFCPUFDest, 2);
                                drwICMSUFDest.vICMSUFDest = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_DIFAL_vICMSUFDest, 2);
                                drwICMSUFDest.vICMSUFRemet = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ICMS_DIFAL_vICMSUFRemet, 2);

                                drwICMSUFDest.impostoRow = drwimposto;

                                ds.ICMSUFDest.AddICMSUFDestRow(drwICMSUFDest);

                            }
                        }
                    }

                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        if (objItemNota_Fiscal.ImpostoDevol_pDevol > 0 || objItemNota_Fiscal.ImpostoDevol_pDevol > 0)
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.impostoDevolRow drwImpostoDevol = ds.impostoDevol.NewimpostoDevolRow();

                            // pDevol and vIPIDevol come straight from the item, each with 2
                            // decimals.
                            drwImpostoDevol.pDevol = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ImpostoDevol_pDevol, 2);
                            drwImpostoDevol.vIPIDevol = Numeros.Formatar_Numero_SQL(objItemNota_Fiscal.ImpostoDevol_vIPIDevol, 2);

                            // The returned IPI is added up from the items that have a return
                            // percentage, and the sum goes into vIPIDevol in the totals.
                            item_vIPIDevol += objItemNota_Fiscal.ImpostoDevol_vIPIDevol;

                            drwImpostoDevol.detRow = drwDet;

                            ds.impostoDevol.AddimpostoDevolRow(drwImpostoDevol);
                        }
                    }

                    // The item note is assembled in a fixed order: customer code, customer order,
                    // lots, FCI, then FCP-ST. Each piece ends with a space or a bar, which keeps
                    // the pieces apart.
                    string strInformacaoAdicional = String.Empty;
                    string strInformacaoAdicional_Usuario = String.Empty;

                    if (strCodigoMascaraCliente != String.Empty)
                    {
                        // The customer code is empty when NFE_CODE_MASK is off, and then no "SEU
                        // COD" text is written.
                        strInformacaoAdicional = "SEU COD: " + strCodigoMascaraCliente + " ";
                    }

                    if (strNumeroPedidoCliente != String.Empty)
                    {
                        // NFE_PED_CLI_ANFAVEA writes the customer order as "|order|item|", with
                        // the item padded to 3 digits. Order 4500 and item 7 give "|4500|007|".
                        // Without the parameter, a readable "SEU PEDIDO" text is written.
                        if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                        {
                            // The bar format adds no label and no trailing space, so the next
                            // piece, such as the lot summary, follows the last bar directly.
                            strInformacaoAdicional += "|" + strNumeroPedidoCliente + "|";
                            if (!String.IsNullOrWhiteSpace(objItemNota_Fiscal.Posicao_Pedido_Compra_Cliente))
                            {
                                strInformacaoAdicional += Texto.Preencher_Zeros(objItemNota_Fiscal.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                            }
                        }
                        else
                        {
                            strInformacaoAdicional += "SEU PEDIDO: " + strNumeroPedidoCliente + " ";
                            if (!String.IsNullOrWhiteSpace(objItemNota_Fiscal.Posicao_Pedido_Compra_Cliente))
                            {
                                // Order 4500 with position 7 gives "SEU PEDIDO: 4500 / Item: 7".
                                strInformacaoAdicional += "/ Item: " + objItemNota_Fiscal.Posicao_Pedido_Compra_Cliente.ToString();
                            }
                        }
                    }

                    if (clsParametro.Pegar(myConexao, "NFE_INFO_LOTE", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        // The lot text comes from the item's own Pegar_Resumo_Lotes, and a blank
                        // summary adds nothing.
                        string strInfoLotes = objItemNota_Fiscal.Pegar_Resumo_Lotes();

                        if (!String.IsNullOrWhiteSpace(strInfoLotes))
                        {
                            strInformacaoAdicional += strInfoLotes + " ";
                        }
                    }


                    if (objItemNota_Fiscal.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        // The FCI text uses the Guid's default lower-case form, while nFCI above
                        // is sent in upper case.
                        strInformacaoAdicional += " [Resolucao do Senado Federal 13/12, FCI No. " + objItemNota_Fiscal.Numero_FCI.ToString() + "]";                                                        
                    }

                    if (objItemNota_Fiscal.ICMS_vFCPST > 0)
                    {
                        // The FCP-ST base and value are written in currency format, which follows
                        // the current culture.
                        strInformacaoAdicional += " BC FCP-ST: " + objItemNota_Fiscal.ICMS_vBCFCPST.ToString("C2") + " FCP-ST: " + objItemNota_Fiscal.ICMS_vFCPST.ToString("C2") + " ";
                    }

                    // Trimming removes the trailing space left by the last piece, and a leading
                    // one if the first piece was empty.
                    strInformacaoAdicional = strInformacaoAdicional.Trim();

                    // The item note sent is the built text followed by the user's own item note.
                    // The text stored back on the item leaves the user's part out.
                    strInformacaoAdicional_Usuario = (strInformacaoAdicional + " " + objItemNota_Fiscal.NFE_infAdProd_Usuario.Trim()).Trim();

                    if (!String.IsNullOrWhiteSpace(strInformacaoAdicional_Usuario))
                    {
                        drwDet.infAdProd = strInformacaoAdicional_Usuario;
                    }
                    else
                    {
                        drwDet.infAdProd = String.Empty;
                    }

                    // The generated text is stored on the item object, so building the dataset
                    // changes the item even when the dataset is never sent.
                    objItemNota_Fiscal.Atualizar_Informacao_Adicional_Item(strInformacaoAdicional.Trim());

                    icont += 1;
                }
                
                // total is added under infNFe, and ICMSTot and retTrib link to it.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.totalRow drwTotal = ds.total.NewtotalRow();
                drwTotal.infNFeRow = drwInfNFe;
                ds.total.AddtotalRow(drwTotal);

                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSTotRow drwICMSTot = ds.ICMSTot.NewICMSTotRow();

                // Header totals are taken from the note object and not summed from the item rows.
                // The exceptions are vII and vIPIDevol, which are the sums built in the loop. Item
                // values and totals agree only as far as the note's stored totals match its items.
                drwICMSTot.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
                // The total ICMS leaves out FCP in the same way as the CST 10 item. The FCP amount
                // is reported on its own in vFCP below.
                drwICMSTot.vICMS = Numeros.Formatar_Numero_SQL((objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP), 2);                                              
                
                drwICMSTot.vICMSDeson = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Desonerado, 2);

                // The ST base and value come from the header fields, independent of the ST groups
                // sent per item.
                drwICMSTot.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
                drwICMSTot.vST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);



                drwICMSTot.vProd = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
                // Freight, insurance, discount and accessory totals are the same header values
                // that the item loop split up. The last-item remainder makes the item values add
                // up to them.
                drwICMSTot.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                drwICMSTot.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                drwICMSTot.vDesc = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto, 2);
                drwICMSTot.vII = Numeros.Formatar_Numero_SQL(dblTotalImpostoImportacao, 2);
                // The IPI, PIS and COFINS totals are header values as well.
                drwICMSTot.vIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
                drwICMSTot.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
                drwICMSTot.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
                drwICMSTot.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);

                // vNF is the note's stored total and is not computed from the other fields here.
                drwICMSTot.vNF = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

                if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
                {
                    drwICMSTot.vTotTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
                }
                else
                {
                    drwICMSTot.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
                }
                
                // The DIFAL totals come from the header, even when no item qualified for an
                // ICMSUFDest group.
                drwICMSTot.vFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
                drwICMSTot.vICMSUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
                drwICMSTot.vICMSUFRemet = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);

                drwICMSTot.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCP, 2);
                drwICMSTot.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCPST, 2);
                // vFCPSTRet is always zero, matching the zero withheld FCP-ST sent on CST 60 and
                // CSOSN 500 items.
                drwICMSTot.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);

                drwICMSTot.vIPIDevol = Numeros.Formatar_Numero_SQL(item_vIPIDevol, 2);

                drwICMSTot.totalRow = drwTotal;

                ds.ICMSTot.AddICMSTotRow(drwICMSTot);

                // The withholding group is added only when at least one of the seven withheld
                // amounts on the header row is positive. A value that is not positive is sent as
                // 0.00.
                if (Convert.ToDouble(drw["fiou_pis_valor_retido_fonte"]) > 0 | Convert.ToDouble(drw["fiou_cofins_valor_retido_fonte"]) > 0 | Convert.ToDouble(drw["fiou_csll_valor_retido_fonte"]) > 0 | Convert.ToDouble(drw["fiou_irrf_valor_retido_fonte_bc"]) > 0 | Convert.ToDouble(drw["fiou_irrf_valor_retido_fonte"]) > 0 | Convert.ToDouble(drw["fiou_prev_valor_retido_fonte_bc"]) > 0 | Convert.ToDouble(drw["fiou_prev_valor_retido_fonte"]) > 0)
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.retTribRow RetTrib = ds.retTrib.NewretTribRow();

                    if (Convert.ToDouble(drw["fiou_pis_valor_retido_fonte"]) > 0)
                        RetTrib.vRetPIS = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drw["fiou_pis_valor_retido_fonte"]), 2);
                    else
                        RetTrib.vRetPIS = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drw["fiou_cofins_valor_retido_fonte"]) > 0)
                        RetTrib.vRetCOFINS = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drw["fiou_cofins_valor_retido_fonte"]), 2);
                    else
                        RetTrib.vRetCOFINS = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drw["fiou_csll_valor_retido_fonte"]) > 0)
                        RetTrib.vRetCSLL = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drw["fiou_csll_valor_retido_fonte"]), 2);
                    else
                        RetTrib.vRetCSLL = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drw["fiou_irrf_valor_retido_fonte_bc"]) > 0)
                        RetTrib.vBCIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drw["fiou_irrf_valor_retido_fonte_bc"]), 2);
                    else
                        RetTrib.vBCIRRF = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drw["fiou_irrf_valor_retido_fonte"]) > 0)
                        RetTrib.vIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drw["fiou_irrf_valor_retido_fonte"]), 2);
                    else
                        RetTrib.vIRRF = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drw["fiou_prev_valor_retido_fonte_bc"]) > 0)
                        RetTrib.vBCRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drw["fiou_prev_valor_retido_fonte_bc"]), 2);
                    else
                        RetTrib.vBCRetPrev = Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDouble(drw["fiou_prev_valor_retido_fonte"]) > 0)
                        RetTrib.vRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDouble(drw["fiou_prev_valor_retido_fonte"]), 2);
                    else
                        RetTrib.vRetPrev = Numeros.Formatar_Numero_SQL(0, 2);

                    RetTrib.totalRow = drwTotal;

                    ds.retTrib.AddretTribRow(RetTrib);
                }

                // transp is always added. modFrete is left unset for models other than 55 and 65.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.transpRow drwTransp = ds.transp.NewtranspRow();
                
                // Freight mode is mapped only for models 55 and 65. An unmapped freight type on
                // model 55 is sent as 9, and model 65 is always 9.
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
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                    {
                        drwTransp.modFrete = "3";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                    {
                        drwTransp.modFrete = "4";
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
                    drwTransp.modFrete = "9";
                }
                
                // vagao and balsa are always empty.
                drwTransp.vagao = String.Empty;
                drwTransp.balsa = String.Empty;                
                drwTransp.infNFeRow = drwInfNFe;

                ds.transp.AddtranspRow(drwTransp);

                // The carrier group needs a Transportadora object and a model other than 65. Its
                // data, however, is read from objNota_Fiscal.Transporte.
                if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.transportaRow drwTransporta = ds.transporta.NewtransportaRow();

                    // The carrier is sent as a CNPJ or a CPF according to its person type. Only
                    // legal entities send an IE.
                    if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        drwTransporta.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                        drwTransporta.CPF = String.Empty;
                    }
                    else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                    {
                        drwTransporta.CNPJ = String.Empty;
                        drwTransporta.CPF = objNota_Fiscal.Transporte.CPF;
                    }
                    else
                    {
                        // A person type that is neither legal nor natural sends both CNPJ and CPF
                        // empty.
                        drwTransporta.CNPJ = String.Empty;
                        drwTransporta.CPF = String.Empty;
                    }

                    // The carrier name is cleaned but not cut.
                    drwTransporta.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                    if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        // Only a legal-entity carrier sends an IE, and it is reduced to digits.
                        drwTransporta.IE = Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                    }
                    else
                    {
                        drwTransporta.IE = String.Empty;
                    }

                    // xEnder is built from the single Endereco_Completo string and not from
                    // separate street fields.
                    if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                    {
                        // The carrier address is cut to 60 characters.
                        drwTransporta.xEnder = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                    }
                    else
                    {
                        drwTransporta.xEnder = String.Empty;
                    }

                    // A null city leaves both xMun and UF empty.
                    if ((objNota_Fiscal.Transporte.Endereco.Cidade != null) && (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome)))
                    {
                        drwTransporta.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                    }
                    else
                    {
                        drwTransporta.xMun = String.Empty;
                    }

                    if ((objNota_Fiscal.Transporte.Endereco.Cidade != null) && (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla)))
                    {
                        if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                        {
                            drwTransporta.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                        }
                    }
                    else
                    {
                        drwTransporta.UF = String.Empty;
                    }

                    drwTransporta.transpRow = drwTransp;

                    ds.transporta.AddtransportaRow(drwTransporta);
                }

                // The vehicle row is created here but added only inside the plate checks, so a
                // blank plate means no veicTransp group.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.veicTranspRow drwVeicTransp = ds.veicTransp.NewveicTranspRow();

                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
                {
                    // Dashes and spaces are removed from the plate and only the last 7 characters
                    // are kept. "ABC-1D23" becomes "ABC1D23". The vehicle row is added only when
                    // something is left.
                    if (Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", String.Empty).Replace(" ", String.Empty), 7) != String.Empty)
                    {
                        drwVeicTransp.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", String.Empty).Replace(" ", String.Empty), 7).ToUpper();

                        // Veiculo_UF is read without a null check, so a note with a plate needs a
                        // vehicle state object.
                        if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                        {
                            drwVeicTransp.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                        }
                        else
                        {
                            drwVeicTransp.UF = String.Empty;
                        }

                        // RNTC is copied as stored.
                        drwVeicTransp.RNTC = objNota_Fiscal.Transporte.RNTC;
                        drwVeicTransp.transpRow = drwTransp;

                        ds.veicTransp.AddveicTranspRow(drwVeicTransp);
                    }
                }

                pl_009_V4_NT_2018_005_v1_20.NewDataSet.volRow drwVol = ds.vol.NewvolRow();

                // The volume row is added only if at least one volume field has data, so a note
                // with no packaging data gets no vol group.
                bool blnEncontrouDadosVolume = false;

                if (Convert.ToDouble(objNota_Fiscal.Transporte.Quantidade) > 0)
                {
                    // A positive quantity is sent as a whole number.
                    drwVol.qVol = Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                    blnEncontrouDadosVolume = true;
                }
                else
                {
                    // The zero fallbacks use 2 decimals while positive weights use 3. These zeros
                    // are sent only when another field made the group appear.
                    drwVol.qVol = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
                {
                    drwVol.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                    blnEncontrouDadosVolume = true;
                }
                else
                {
                    drwVol.esp = String.Empty;
                }

                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
                {
                    drwVol.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                    blnEncontrouDadosVolume = true;
                }
                else
                {
                    drwVol.marca = String.Empty;
                }

                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
                {
                    drwVol.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                    blnEncontrouDadosVolume = true;
                }
                else
                {
                    drwVol.nVol = String.Empty;
                }

                if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
                {
                    // Weights use 3 decimals, so 12.5 is sent as "12.500".
                    drwVol.pesoL = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                    blnEncontrouDadosVolume = true;
                }
                else
                {
                    drwVol.pesoL = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
                {
                    drwVol.pesoB = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                    blnEncontrouDadosVolume = true;
                }
                else
                {
                    drwVol.pesoB = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // drwVol is linked to transp only here, so a volume row with no data never becomes
                // part of ds.
                if (blnEncontrouDadosVolume)
                {
                    drwVol.transpRow = drwTransp;

                    ds.vol.AddvolRow(drwVol);
                }

                // Billing is left out on model 65 and when there are no receivables.
                if ((objNota_Fiscal.Titulos_Receber.Count > 0) && (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65"))
                {
                    // cobr is added before its dup and fat children. When every title came from a
                    // renegotiation, it stays an empty group.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.cobrRow drwCobr = ds.cobr.NewcobrRow();

                    drwCobr.infNFeRow = drwInfNFe;

                    ds.cobr.AddcobrRow(drwCobr);

                    // dblValorTotal adds up only the titles that are included, and intParcela
                    // counts only them.
                    double dblValorTotal = 0;
                    int intParcela = 1;

                    foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                    {
                        // Titles that come from a renegotiation are left out of the installments.
                        // Installments are numbered 001, 002 and so on, counting only the titles
                        // that were included.
                        if (objTitulo.Titulo_Receber_Origem_Renegociacao == null)
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.dupRow drwDup = ds.dup.NewdupRow();

                            drwDup.nDup = Texto.Preencher_Zeros(intParcela.ToString(), 3);
                            drwDup.dVenc = objTitulo.Vencimento_Original.ToString("yyyy-MM-dd");
                            // dVenc is the title's original due date, and vDup its emission value
                            // with 2 decimals.
                            drwDup.vDup = Numeros.Formatar_Numero_SQL(objTitulo.Valor_Emissao, 2);

                            dblValorTotal = dblValorTotal + objTitulo.Valor_Emissao;

                            drwDup.cobrRow = drwCobr;

                            ds.dup.AdddupRow(drwDup);

                            intParcela += 1;
                        }
                    }

                    // The invoice is added only when the included installments add up to more than
                    // zero. The original and net values are both that sum.
                    if (dblValorTotal > 0)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.fatRow drwFatura = ds.fat.NewfatRow();

                        // nFat is the note number as stored, without the leading-zero removal
                        // applied to nNF.
                        drwFatura.nFat = objNota_Fiscal.Numero;
                        drwFatura.vOrig = Numeros.Formatar_Numero_SQL(dblValorTotal, 2);
                        drwFatura.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                        // No invoice discount is ever sent, so vLiq always equals vOrig.
                        drwFatura.vLiq = Numeros.Formatar_Numero_SQL(dblValorTotal, 2);

                        drwFatura.cobrRow = drwCobr;

                        ds.fat.AddfatRow(drwFatura);
                    }
                }

                // pag is always added with a change value of 0.00. One of the three paths below
                // always hangs at least one detPag under it.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.pagRow drwPag = ds.pag.NewpagRow();

                drwPag.vTroco = Numeros.Formatar_Numero_SQL(0, 2);
                
                drwPag.infNFeRow = drwInfNFe;

                ds.pag.AddpagRow(drwPag);

                if (objNota_Fiscal.Titulos_Receber.Count > 0)
                {
                    foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                    {
                        // Payments skip titles that have been renegotiated into others. This rule
                        // is not the one used for billing above.
                        if (objTitulo.Titulos_Receber_Destino_Renegociacao.Count == 0)
                        {
                            // Each remaining title gives its own detPag, with its emission value
                            // in vPag.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow drwdetPag = ds.detPag.NewdetPagRow();

                            // The indicator comes from the note and not from the title, so every
                            // detPag of a note carries the same indPag, and Outros is sent as
                            // empty.
                            clsNota_Fiscal_Propria.eNFe_IndPag eIndPag = objNota_Fiscal.Pegar_Indicador_Forma_Pagamento();

                            if (eIndPag != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                                drwdetPag.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                            else
                                drwdetPag.indPag = string.Empty;

                            // A title with a payment type sends its NFe_tPag code padded to two
                            // digits, so 3 becomes "03". A title without one is sent as "99".
                            if (objTitulo.Tipo_Pagamento != null)
                                drwdetPag.tPag = Texto.Preencher_Zeros(((int)objTitulo.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                            else
                                drwdetPag.tPag = "99";

                            drwdetPag.vPag = Numeros.Formatar_Numero_SQL(objTitulo.Valor_Emissao, 2);

                            drwdetPag.pagRow = drwPag;

                            ds.detPag.AdddetPagRow(drwdetPag);
                        }
                    }

                    // When every title was skipped, one payment of the full note total with tPag
                    // 99 takes their place, so pag always has at least one detPag.
                    if (ds.detPag.Count == 0)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow drwdetPag = ds.detPag.NewdetPagRow();

                        clsNota_Fiscal_Propria.eNFe_IndPag eIndPag = objNota_Fiscal.Pegar_Indicador_Forma_Pagamento();

                        if (eIndPag != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                            drwdetPag.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                        else
                            drwdetPag.indPag = string.Empty;

                        drwdetPag.tPag = "99";

                        drwdetPag.vPag = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

                        drwdetPag.pagRow = drwPag;

                        ds.detPag.AdddetPagRow(drwdetPag);
                    }

                }
                else
                {
                    // A note with no receivables still gets one detPag, with tPag 99 and a value
                    // of 0.00.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow drwdetPag = ds.detPag.NewdetPagRow();

                    // With no titles, indPag is empty and Pegar_Indicador_Forma_Pagamento is not
                    // called.
                    drwdetPag.indPag = String.Empty;
                    drwdetPag.tPag = "99";
                    drwdetPag.vPag = Numeros.Formatar_Numero_SQL(0, 2);
                    drwdetPag.pagRow = drwPag;

                    ds.detPag.AdddetPagRow(drwdetPag);

                }

                pl_009_V4_NT_2018_005_v1_20.NewDataSet.infAdicRow drwInfAdic = ds.infAdic.NewinfAdicRow();

                // strObs gathers the note-level free text in this order: observations, our order,
                // customer order, tax-burden text, then the DIFAL text.
                string strObs = string.Empty;

                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
                {
                    // The observations are cleaned first. The later pieces are joined to them with
                    // a single space.
                    strObs = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
                }

                // Our order number and the customer order are added to the notes only when their
                // branch parameters are set.
                if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                    {
                        if (strObs != string.Empty)
                        {
                            // Observations "X" with our order 123 give "X [NOSSO PEDIDO:123]".
                            strObs = String.Format("{0} [NOSSO PEDIDO:{1}]", strObs, objNota_Fiscal.Nosso_Pedido);
                        }
                        else
                        {
                            strObs = String.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                        }
                    }
                }

                // The customer order can therefore appear both here in infCpl and in the compra
                // group below.
                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                    {
                        if (strObs != string.Empty)
                        {
                            strObs = String.Format("{0} [SEU PEDIDO:{1}]", strObs, objNota_Fiscal.Pedido_Cliente);
                        }
                        else
                        {
                            strObs = String.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                        }
                    }
                }

                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
                {
                    // The tax-burden and DIFAL texts are always added. They can leave a leading
                    // space when strObs was empty, and Pegar_Texto_Acertado is applied to the
                    // final text.
                    strObs = String.Format("{0} {1}", strObs, objNota_Fiscal.Observacoes_Lei_Transparencia);
                }

                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
                {
                    strObs = String.Format("{0} {1}", strObs, objNota_Fiscal.Observacoes_DIFAL);
                }

                if (!String.IsNullOrWhiteSpace(strObs))
                {
                    // Pegar_Texto_Acertado runs again on the assembled text, so the order,
                    // tax-burden and DIFAL texts are cleaned together with the observations.
                    drwInfAdic.infCpl = Pegar_Texto_Acertado(strObs);
                }
                else
                {
                    drwInfAdic.infCpl = String.Empty;
                }

                // infAdFisco is always empty.
                drwInfAdic.infAdFisco = String.Empty;

                drwInfAdic.infNFeRow = drwInfNFe;

                ds.infAdic.AddinfAdicRow(drwInfAdic);

                // The export group is added only when a boarding state with an abbreviation is
                // set.
                if (objNota_Fiscal.Exportacao_Embarque_UF != null && !String.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.exportaRow drwExporta = ds.exporta.NewexportaRow();

                    drwExporta.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                    // xLocExporta is the boarding place as stored, and xLocDespacho is always
                    // empty.
                    drwExporta.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                    drwExporta.xLocDespacho = String.Empty;
                    drwExporta.infNFeRow = drwInfNFe;

                    ds.exporta.AddexportaRow(drwExporta);
                }

                // The purchase group is added only when there is a customer order. The order is
                // cut to 60 characters.
                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.compraRow drwCompra = ds.compra.NewcompraRow();

                    // Only xPed is filled. The commitment note and contract fields are always
                    // empty.
                    drwCompra.xNEmp = String.Empty;
                    drwCompra.xPed = Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                    drwCompra.xCont = String.Empty;

                    drwCompra.infNFeRow = drwInfNFe;

                    ds.compra.AddcompraRow(drwCompra);
                }

                // infRespTec is always added with fixed technical-contact data written in code.
                // idCSRT is empty and hashCSRT is a new two-byte array.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.infRespTecRow infrespTecRow = ds.infRespTec.NewinfRespTecRow();

                infrespTecRow.CNPJ = "11222333000181";
                infrespTecRow.xContato = "Contato Responsavel Tecnico";
                infrespTecRow.email = "contato@responsavel.example";
                infrespTecRow.fone = "11900000000";
                infrespTecRow.idCSRT = String.Empty;
                infrespTecRow.hashCSRT = new byte[2];

                infrespTecRow.infNFeRow = drwInfNFe;

                ds.infRespTec.AddinfRespTecRow(infrespTecRow);

                // The out dataset is assigned only when the build succeeds. On the early return it
                // stays null.
                dsNFe_400_pl_009_V4_NT_2018_005_v1_20 = ds;

                // true means ds holds the complete tree for this note, and the caller receives the
                // same ds object that was built here.
                return true;
                                
            }
        }
    }
}
