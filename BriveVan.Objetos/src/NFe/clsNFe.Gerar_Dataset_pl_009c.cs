/*
 * Builds the typed dataset for an electronic invoice in layout version 4.00 from one own fiscal
 * note, with one table row per document group, and returns it together with the note's access key.
 * A stored procedure, called with the note's pkey, supplies the operation description and the
 * withheld-tax amounts. Everything else comes from the note's object graph (branch, recipient,
 * items, carrier data, receivable titles) and from parameters read through clsParametro. Rows are
 * created from the top down, and each row is linked to its parent row, so the parent links form
 * the document's nesting. The item loop keeps running sums (apportioned freight, insurance, other
 * costs and discount, import tax, returned IPI) that the last item and the totals group depend on.
 */
using System;
using System.Data;

using CALTARIX;
using Funcoes = CALTARIX.Funcoes;
using CALTARIX.Funcoes;
/*
 * DataSets utilizados
 */
using CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20;

namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// clsNFE
    /// </summary>

    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Returns false, with both out values null, when the procedure returns no row. Otherwise
        /// returns true with the filled dataset and the key generated from the note. The key is
        /// generated only after that check, so a note without a database row produces no key. Items
        /// are visited in collection order. Each item gets either Limpar_Mascara or
        /// Atualizar_Informacao_Adicional_Item called on it, so the note's items are touched as
        /// well as read.
        /// </summary>
        public bool Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20(clsNota_Fiscal_Propria objNota_Fiscal, out NewDataSet dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20, out clsChave_Acesso objChave_Acesso)
        {
            // Scratch value shared by the freight, insurance and other-costs apportioning in the
            // item loop. Each block assigns it before reading it, so no value carries over from
            // one block to the next.
            decimal vFrete_Decimal = 0;

            // The procedure is specific to this layout. The note is identified only by its pkey,
            // passed as VarChar.
            Stored_Procedure sp = new Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20");
            sp.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.VarChar, objNota_Fiscal.Pkey, false);
            // The result is requested as a DataSet. Only the first row of its first table is read
            // further down.
            this.myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // NFE_TIME_ZONE is read without a branch, with an empty default. Its trimmed value
            // decides how every date-time in the ide group is written: the issue time, the exit
            // time and the contingency time.
            string vDataTimeZone = clsParametro.Pegar(this.myConexao, "NFE_TIME_ZONE", "").Valor.Trim();
            // A blank parameter skips the conversion and leaves the value blank, so the "zzz"
            // branches are used further down.
            if (!string.IsNullOrWhiteSpace(vDataTimeZone))
            {
                try
                {
                    // The parameter holds a whole-hour offset whose absolute value is prefixed
                    // with "-0", so "-3" becomes "-03:00". Only single-digit offsets fit this
                    // pattern. An unparsable value clears it, and then the server offset is used.
                    vDataTimeZone = string.Format("-0{0}:00", Math.Abs(int.Parse(vDataTimeZone)));
                }
                catch
                {
                    // An empty value makes every later IsNullOrWhiteSpace test fall back to the
                    // machine's own offset through "zzz".
                    vDataTimeZone = string.Empty;
                }
            }

            // This is the only early exit. No row has been created yet and no key has been
            // generated, so nothing needs to be undone.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20 = null;
                // Both out parameters must be assigned before returning, so they are set to null
                // here.
                objChave_Acesso = null;
                return false;
            }

            // Only this row is kept. It is read again for natOp and for the withholding group
            // after the totals. Dropping the procedure reference does not affect dr, because a
            // DataRow keeps its own table.
            DataRow dr = sp.Retorno_DataSet.Tables[0].Rows[0];
            sp = null;

            /*
             * Objetos locais
             */
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            /*
             * Formar dataset
             */
            NewDataSet ds = new NewDataSet();

            // The root row carries no fields. It exists only as the parent of infNFe, which is in
            // turn the parent of every top-level group added later: ide, emit, dest, det, total,
            // transp, pag, infAdic and the rest.
            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.NFeRow rowNFe = ds.NFe.NewNFeRow(); //Raiz do meu xml
            ds.NFe.AddNFeRow(rowNFe);

            // Every group row below is linked to this row, directly or through ide, det, prod,
            // total or transp.
            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.infNFeRow rowinfNFe = ds.infNFe.NewinfNFeRow();
            rowinfNFe.versao = "4.00";
            // Id is the literal "NFe" followed by the generated key. cNF and cDV in ide are read
            // from the same key object, so the three values stay consistent with each other.
            rowinfNFe.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso); //Identificador da NF
            rowinfNFe.NFeRow = rowNFe;
            ds.infNFe.AddinfNFeRow(rowinfNFe);

            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ideRow rowide = ds.ide.NewideRow(); //Dados de identifição da NF
            // cUF is the state of the issuing branch, not of the recipient.
            rowide.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE; //UF da Filial
            // The numeric code comes from the key object, not from the note number.
            rowide.cNF = objChave_Acesso.Codigo_Numerico; //Código númerico da chave de acesso
            // The description from the procedure row is cleaned, passed to Pegar_Esquerda with 60,
            // then trimmed, so spaces exposed by the cut are removed too.
            rowide.natOp = Texto.Pegar_Esquerda(this.Pegar_Texto_Acertado(dr["fiou_clas_desc"].ToString()), 60).Trim(); //Descrição da classificação final
            // The model id is also the switch for many rules below: dest and enderDest, tpImp,
            // IPI, DIFAL, returned tax, freight mode, billing and the carrier group.
            rowide.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID; //Modelo da Nota / Cupom Eletrônico
            // Converting through Int16 removes leading zeros, so series "001" is written as "1". A
            // non-numeric series, or one beyond the Int16 range, throws at this point. The
            // contingency tests further down compare the unconverted Serie text with "900".
            rowide.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString(); //Série selecionada
            // The same round trip through Int64 for the number, so "000123" becomes "123".
            rowide.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString(); //Número da nota
            if (string.IsNullOrWhiteSpace(vDataTimeZone))
            {
                // Without a configured offset, the "zzz" specifier appends the offset of the
                // machine running this code, giving text of the form yyyy-MM-ddTHH:mm:ss-03:00 on
                // a machine set to that offset.
                rowide.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                // With a configured offset, the local clock text is kept unchanged and the fixed
                // suffix is appended. The time itself is not converted, so 14:30 stays 14:30
                // whatever the machine's zone is.
                rowide.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), vDataTimeZone);
            }
            // The exit or entry time is considered only for model "55". Every other model gets an
            // explicitly empty value.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // DateTime.MinValue marks an exit date that was never set. In that case dhSaiEnt
                // is left unassigned for model "55".
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    if (string.IsNullOrWhiteSpace(vDataTimeZone))
                    {
                        // Uses the same offset rule as dhEmi.
                        rowide.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        rowide.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), vDataTimeZone);
                    }
                }
            }
            else
            {
                // Any model other than "55" ends up here, including "65".
                rowide.dhSaiEnt = string.Empty;
            }
            // Only the outgoing movement type yields "1". Every other movement type yields "0".
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                rowide.tpNF = "1"; //Saída
            else
                rowide.tpNF = "0"; //Para as NF'es escriturada sempre entrada
            // "EX" is tested first, so a foreign recipient never reaches the state comparison.
            // Otherwise, the same state as the branch gives "1" and a different state gives "2".
            // The value "2" is later one of the conditions for the per-item destination-ICMS
            // group.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
                rowide.idDest = "3"; //Exterior
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                rowide.idDest = "1"; //Mesmo estado da filial
            else
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                rowide.idDest = "2"; //Outro estado da filial
            else
                rowide.idDest = string.Empty;

            // The municipality of the taxable event is the branch's city IBGE code, the same code
            // written as cMun in the emitter address.
            rowide.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE; //CMNun da cidade da filial

            // Formato Impressão DANFE
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                rowide.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                rowide.tpImp = "4";
            else
                rowide.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();

            // Tipo de Emissão da NF-e
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                rowide.tpEmis = "3";
            else
                rowide.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();

            // An emission type whose integer is 0, or an empty value, is forced to "1". Series
            // "900" has already been given "3" in the step above and is not affected.
            if (rowide.tpEmis == "" || rowide.tpEmis == "0")
                rowide.tpEmis = "1";

            // The check digit is taken from the same key object as Id and cNF.
            rowide.cDV = objChave_Acesso.Digito_Verificador.ToString();
            // Environment is written as the enum's integer. Any value other than "1" or "2" is
            // forced to "1" by the next test. The enum itself, not this text, decides the
            // test-environment recipient below.
            rowide.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();
            if (rowide.tpAmb != "1" && rowide.tpAmb != "2")
            {
                rowide.tpAmb = "1";
            }

            // Purpose 0 is treated as unset and written as "1". Any other value is written as its
            // integer, without a range check.
            if ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == 0)
                rowide.finNFe = "1";
            else
                rowide.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();
            // indFinal and indPres are the enums' integers, unchecked. indFinal "1" is one of the
            // conditions for the destination-ICMS group in the item loop.
            rowide.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            rowide.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
            // Emission process and application version are fixed literals.
            rowide.procEmi = "0";
            rowide.verProc = "VALNOTRA 6.0 ATMOS";

            // Preenche NF-e Complementar (por indisponibilidade)
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                // Normal emission carries neither a contingency time nor a justification.
                rowide.dhCont = string.Empty;
                rowide.xJust = string.Empty;
            }
            else
            {
                // For every other emission type, the contingency start is the database server's
                // current time, not the issue time. It is formatted with the same offset rule as
                // dhEmi.
                DateTime vDataServidor = myConexao.Pegar_Data_Servidor();
                if (string.IsNullOrWhiteSpace(vDataTimeZone))
                {
                    rowide.dhCont = vDataServidor.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    rowide.dhCont = string.Format("{0}{1}", vDataServidor.ToString("yyyy-MM-ddTHH:mm:ss"), vDataTimeZone);
                }
                // Fixed justification text. The series "900" block below writes the same text.
                rowide.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // Preenche NFC-e Complementar (por ser de contingência)
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                // Reads the server time again instead of reusing the one above, because the block
                // above is skipped for normal emission.
                DateTime vDataServidor = myConexao.Pegar_Data_Servidor();
                // This runs after the contingency block above, so for series "900" it overwrites
                // dhCont and xJust. The offset follows the same rule as above.
                rowide.dhCont = string.IsNullOrWhiteSpace(vDataTimeZone) ? vDataServidor.ToString("yyyy-MM-ddTHH:mm:sszzz") : String.Format("{0}{1}", vDataServidor.ToString("yyyy-MM-ddTHH:mm:ss"), vDataTimeZone);
                rowide.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // ide is linked and added only after all its fields are set. The NFref rows built next
            // point to this row.
            rowide.infNFeRow = rowinfNFe;
            ds.ide.AddideRow(rowide);

            // Adicionar notas referenciadas
            foreach (clsNota_Fiscal_Referenciada vNota_Fiscal_Referenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                // Notas Próprias
                if (vNota_Fiscal_Referenciada.Nota_Fiscal_Propria != null)
                {
                    // NF-e
                    if (vNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // An own electronic note that has a key becomes one NFref row whose refNFe
                        // holds that key, with refCTe empty.
                        CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.NFrefRow rowNFref = ds.NFref.NewNFrefRow();
                        rowNFref.refNFe = vNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        rowNFref.refCTe = string.Empty;
                        rowNFref.ideRow = rowide;
                        ds.NFref.AddNFrefRow(rowNFref);
                    }
                    // Cupom Eletrônico
                    else if (vNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF > 0 && vNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        // For an electronic coupon, an NFref row with both key fields empty serves
                        // as the container, and the refECF child carries model, COO and counter.
                        // Both counters must be positive. An own note with neither a key nor both
                        // counters adds no row at all.
                        CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.NFrefRow rowNFref = ds.NFref.NewNFrefRow();
                        rowNFref.refNFe = string.Empty;
                        rowNFref.refCTe = string.Empty;
                        rowNFref.ideRow = rowide;
                        ds.NFref.AddNFrefRow(rowNFref);

                        // nCOO is filled from ECF_COO and nECF from ECF_CCF. The model is the own
                        // note's series model.
                        CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.refECFRow vrowNFref = ds.refECF.NewrefECFRow();
                        vrowNFref.mod = vNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        vrowNFref.nCOO = vNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO.ToString();
                        vrowNFref.nECF = vNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF.ToString();
                        vrowNFref.NFrefRow = rowNFref;
                        ds.refECF.AddrefECFRow(vrowNFref);
                    }
                }
                // Notas de Terceiros
                else if (vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros != null)
                {
                    // NF-e
                    if (vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // The row is created once. Each of the three model branches below links it
                        // to ide and adds it. A third-party note with an empty key is skipped
                        // entirely, whatever its model.
                        var rowNFref = ds.NFref.NewNFrefRow();
                        // Model "57" references go to refCTe, with refNFe left empty.
                        if (vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            rowNFref.refNFe = string.Empty;
                            rowNFref.refCTe = vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            rowNFref.ideRow = rowide;
                            ds.NFref.AddNFrefRow(rowNFref);
                        }
                        else if (vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                        {
                            // Model "1" yields a container NFref with both keys empty plus a refNF
                            // child that identifies the paper note by issuer state, CNPJ, year and
                            // month, model, series and number.
                            rowNFref.refNFe = string.Empty;
                            rowNFref.refCTe = string.Empty;
                            rowNFref.ideRow = rowide;
                            ds.NFref.AddNFrefRow(rowNFref);

                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.refNFRow vrowNFref = ds.refNF.NewrefNFRow();
                            // State and CNPJ come from the supplier record when the issuer is a
                            // supplier, otherwise from the client record. If the issuer is
                            // neither, cUF and CNPJ stay unassigned.
                            if (vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                vrowNFref.cUF = vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                vrowNFref.CNPJ = Texto.Pegar_Numeros(vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            }
                            else if (vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                vrowNFref.cUF = vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                vrowNFref.CNPJ = Texto.Pegar_Numeros(vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            }
                            // "yyMM" writes the two-digit year followed by the two-digit month of
                            // the third-party note's issue date.
                            vrowNFref.AAMM = vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                            // The model in this group is the fixed "01", regardless of the "1"
                            // stored on the note.
                            vrowNFref.mod = "01";
                            // The result of Pegar_Numeros loses its leading zeros through
                            // TrimStart, so "000456" becomes "456". A value made only of zeros
                            // becomes empty.
                            vrowNFref.serie = Texto.Pegar_Numeros(vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                            vrowNFref.nNF = Texto.Pegar_Numeros(vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                            vrowNFref.NFrefRow = rowNFref;
                            ds.refNF.AddrefNFRow(vrowNFref);
                        }
                        else
                        {
                            // Any other third-party model that has a key is referenced as an NF-e
                            // key.
                            rowNFref.refNFe = vNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            rowNFref.refCTe = string.Empty;
                            rowNFref.ideRow = rowide;
                            ds.NFref.AddNFrefRow(rowNFref);
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(vNota_Fiscal_Referenciada.Chave_Acesso_Manual))
                {
                    // A key entered by hand is used only when the reference has neither an own
                    // note nor a third-party note attached.
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.NFrefRow rowNFref = ds.NFref.NewNFrefRow();
                    rowNFref.refNFe = vNota_Fiscal_Referenciada.Chave_Acesso_Manual;
                    rowNFref.refCTe = string.Empty;
                    rowNFref.ideRow = rowide;
                    ds.NFref.AddNFrefRow(rowNFref);
                }
            }

            // Dados do emitente
            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.emitRow rowemit = ds.emit.NewemitRow();
            // The branch CNPJ is padded with zeros to 14 characters by Preencher_Zeros.
            rowemit.CNPJ = Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            rowemit.xNome = objNota_Fiscal.Filial.Razao_Social;
            rowemit.xFant = objNota_Fiscal.Filial.Fantasia;
            // IEST is set only when the note carries a substitute-taxpayer registration. Otherwise
            // the column stays unassigned.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
            {
                rowemit.IEST = objNota_Fiscal.IE_ST;
            }
            // The emitter is always identified by CNPJ, so CPF is empty.
            rowemit.CPF = string.Empty;
            // CNAE is written only together with a municipal registration. With an empty IM, both
            // are empty.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                rowemit.IM = objNota_Fiscal.Filial.IM;
                rowemit.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                rowemit.IM = string.Empty;
                rowemit.CNAE = string.Empty;
            }
            rowemit.IE = objNota_Fiscal.Filial.IE;
            // CRT is the integer of the branch's tax regime. The same regime decides below whether
            // each item gets a CST group or a CSOSN group.
            rowemit.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();
            rowemit.infNFeRow = rowinfNFe;
            ds.emit.AddemitRow(rowemit);

            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.enderEmitRow rowenderEmit = ds.enderEmit.NewenderEmitRow();
            // Every free-text part of the emitter address goes through Pegar_Texto_Acertado, as
            // most free text in this method does. Codes such as cMun, UF and CEP are copied
            // unchanged.
            rowenderEmit.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            rowenderEmit.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
            {
                rowenderEmit.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            }
            else
            {
                rowenderEmit.xCpl = string.Empty;
            }
            rowenderEmit.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            rowenderEmit.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            rowenderEmit.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            rowenderEmit.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            rowenderEmit.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            // The country is fixed to the literal code and name for every emitter.
            rowenderEmit.cPais = "1058";
            rowenderEmit.xPais = "BRASIL";
            // The phone is cleaned like text and is not cut to a length here, unlike the
            // recipient's phone.
            rowenderEmit.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            rowenderEmit.emitRow = rowemit;
            ds.enderEmit.AddenderEmitRow(rowenderEmit);

            // The dest group always exists for model "55". For model "65" it exists only when
            // Eh_CPF_Valido accepts the recipient's CPF. Without it, the document has neither a
            // recipient nor a recipient address.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
            {
                // Dados do destinatário
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.destRow rowdest = ds.dest.NewdestRow();

                // In the test environment the real recipient is replaced by a fixed document
                // number and a fixed name. A foreign recipient receives that number in
                // idEstrangeiro instead of CNPJ.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        rowdest.CNPJ = "99999999000191";
                        rowdest.CPF = string.Empty;
                        rowdest.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        rowdest.CNPJ = string.Empty;
                        rowdest.CPF = string.Empty;
                        rowdest.idEstrangeiro = "99999999000191";
                    }
                    rowdest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // In production, CNPJ and CPF are copied as stored. The foreign id passes
                    // through Pegar_Numeros.
                    rowdest.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    rowdest.CPF = objNota_Fiscal.Destinatario.CPF;
                    rowdest.idEstrangeiro = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        rowdest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // For model "65", a recipient whose cleaned, trimmed, upper-cased name is
                        // "CONSUMIDOR" is written with an empty name.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                        {
                            rowdest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        }
                        else
                        {
                            rowdest.xNome = string.Empty;
                        }
                    }
                }

                // The registration indicator is computed only for domestic recipients in
                // production. The else branch sets "9" with empty IE, ISUF and IM for foreign
                // recipients and for every test-environment note.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente != clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // Model "65" always uses "9" with no IE.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        rowdest.indIEDest = "9";
                        rowdest.IE = string.Empty;
                    }
                    else
                    {
                        // The person type is read from the client record when the recipient is a
                        // client, otherwise from the supplier record. If the recipient is neither,
                        // the flag stays false and the legal-entity branch runs, where neither
                        // inner test assigns indIEDest.
                        bool vEhPessoaFisica = false;
                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            vEhPessoaFisica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            vEhPessoaFisica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                        }

                        if (!vEhPessoaFisica) // Pessoa Jurídica
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // A client flagged as a non-contributor gets "9" but still carries
                                // the result of Pegar_Numeros on its IE.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    rowdest.indIEDest = "9";
                                    rowdest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    // Only the exact text "ISENTO" gives "2" with no IE. Any other
                                    // value gives "1" with the IE passed through Pegar_Numeros.
                                    rowdest.indIEDest = "2";
                                    rowdest.IE = string.Empty;
                                }
                                else
                                {
                                    rowdest.indIEDest = "1";
                                    rowdest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                // Suppliers have no non-contributor flag, so only the "ISENTO"
                                // test applies to them.
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    rowdest.indIEDest = "2";
                                    rowdest.IE = string.Empty;
                                }
                                else
                                {
                                    rowdest.indIEDest = "1";
                                    rowdest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        else //Pessoa Fisica
                        {
                            // Se não for consumidor final
                            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                            {
                                // A natural person who is not a final consumer is treated as a
                                // contributor ("1") when an IE is present, or failing that an IP
                                // value, and that value becomes IE. With neither, the indicator is
                                // "9".
                                if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                {
                                    rowdest.indIEDest = "1";
                                    rowdest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                {
                                    rowdest.indIEDest = "1";
                                    rowdest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                }
                                else
                                {
                                    rowdest.indIEDest = "9";
                                    rowdest.IE = string.Empty;
                                }
                            }
                            else
                            {
                                // A natural person marked as a final consumer is always "9" with
                                // no IE.
                                rowdest.indIEDest = "9";
                                rowdest.IE = string.Empty;
                            }
                        }
                    }
                    // ISUF and IM are copied only in this domestic production branch.
                    rowdest.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    rowdest.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    // Foreign recipients and test-environment notes share this branch.
                    rowdest.indIEDest = "9";
                    rowdest.IE = string.Empty;
                    rowdest.ISUF = string.Empty;
                    rowdest.IM = string.Empty;
                }
                // The e-mail is passed to Pegar_Esquerda with 60 and trimmed. This applies to
                // every dest row, including test-environment ones.
                rowdest.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60).Trim();
                rowdest.infNFeRow = rowinfNFe;
                // dest is added here. The DIFAL test in the item loop reads ds.dest[0], which
                // exists for every model "55" note.
                ds.dest.AdddestRow(rowdest);

                // The address is written for every model "55" note. For model "65" it is written
                // only when the recipient is a client whose code is not "000000". Eh_Cliente is
                // tested before Cliente is read.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                {
                    // Endereço do Destinatário
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.enderDestRow rowenderDest = ds.enderDest.NewenderDestRow();
                    // The street is cleaned, passed to Pegar_Esquerda with 60 and trimmed. Number
                    // and complement are only cleaned.
                    rowenderDest.xLgr = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60).Trim();
                    rowenderDest.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                    {
                        rowenderDest.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        rowenderDest.xCpl = string.Empty;
                    }

                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                    {
                        // An empty district is written as "?", so the field is never empty.
                        rowenderDest.xBairro = "?";
                    }
                    else
                    {
                        rowenderDest.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        // A foreign recipient gets a fixed municipality code and name, an empty
                        // CEP and an empty phone. A domestic recipient uses the city's IBGE code
                        // and name.
                        rowenderDest.cMun = "9999999";
                        rowenderDest.xMun = "EXTERIOR";
                    }
                    else
                    {
                        rowenderDest.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        rowenderDest.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }

                    // The state sign is written as stored, including "EX" for foreign recipients.
                    rowenderDest.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        rowenderDest.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        rowenderDest.CEP = string.Empty;
                    }

                    // Country code and name come from the city's country for domestic and foreign
                    // recipients alike.
                    rowenderDest.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    rowenderDest.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                        {
                            // A domestic phone is passed to Pegar_Esquerda with 14 and trimmed.
                            rowenderDest.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14).Trim();
                        }
                        else
                        {
                            rowenderDest.fone = string.Empty;
                        }
                    }
                    else
                    {
                        rowenderDest.fone = string.Empty;
                    }

                    rowenderDest.destRow = rowdest;
                    // The address row is nested under the dest row created in the same block.
                    ds.enderDest.AddenderDestRow(rowenderDest);
                }
            }

            // Endereço de entrega
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
            {
                // The delivery group is added only when the delivery party has a CNPJ or a CPF.
                // Both are copied, so the one not in use is written as stored.
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.entregaRow rowentrega = ds.entrega.NewentregaRow();
                rowentrega.CPF = objNota_Fiscal.Entrega.CPF;
                rowentrega.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                // cMun and UF are copied unchanged. Every other field, including CEP and the
                // country code, goes through Pegar_Texto_Acertado.
                rowentrega.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                rowentrega.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                rowentrega.CEP = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.CEP);
                rowentrega.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                rowentrega.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                rowentrega.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                rowentrega.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                rowentrega.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                rowentrega.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Nome);
                rowentrega.cPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Codigo_BACEN);
                rowentrega.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Nome);
                rowentrega.fone = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Telefone);
                rowentrega.email = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Email);
                rowentrega.IE = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.IE);
                rowentrega.infNFeRow = rowinfNFe;
                ds.entrega.AddentregaRow(rowentrega);
            }

            // Autorizados a carregar o XML
            foreach (clsNota_Fiscal_Propria_Acesso_XML vNota_Fiscal_Acesso_XML in objNota_Fiscal.Acesso_XML)
            {
                // One row is added per authorised party. When both CNPJ and CPF are filled, the
                // CNPJ is used.
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.autXMLRow rowautXML = ds.autXML.NewautXMLRow();
                if (vNota_Fiscal_Acesso_XML.CNPJ != string.Empty)
                {
                    rowautXML.CNPJ = vNota_Fiscal_Acesso_XML.CNPJ;
                    rowautXML.CPF = string.Empty;
                }
                else if (vNota_Fiscal_Acesso_XML.CPF != string.Empty)
                {
                    rowautXML.CNPJ = string.Empty;
                    rowautXML.CPF = vNota_Fiscal_Acesso_XML.CPF;
                }
                rowautXML.infNFeRow = rowinfNFe;
                ds.autXML.AddautXMLRow(rowautXML);
            }

            /* ITENS */
            decimal vTotal_Imposto_Importacao = 0;
            // Running sums of the shares already given to earlier items. The last item receives
            // the note total minus the matching sum, so the per-item values add up exactly to the
            // note's totals.
            decimal vDecimal_Apurado_Frete = 0;
            decimal vDecimal_Apurado_Seguro = 0;
            decimal vDecimal_Apurado_Outras_Despesas = 0;
            decimal vDecimal_Apurado_Desconto = 0;
            decimal vTotal_Desconto_Desonerado = 0;
            decimal vTotal_PIS_Desonerado = 0;
            decimal vTotal_COFINS_Desonerado = 0;
            // Sum of returned IPI over the items that get an impostoDevol row. It is written as
            // vIPIDevol in the totals group.
            decimal vTotal_ImpostoDevol_vIPIDevol = 0;

            // Item position, starting at 1. It is incremented only as the last statement of the
            // loop body. The apportioning tests compare it with Itens.Count to recognise the last
            // item, so the increment has to stay last and no iteration may skip it.
            int vSequencial_Item = 1;
            foreach (clsNota_Fiscal_Propria_Item vItem in objNota_Fiscal.Itens)
            {
                // Desonerated amounts are added for every item before any of its rows is built.
                vTotal_Desconto_Desonerado += vItem.ICMS_Valor_Desoneracao;
                vTotal_PIS_Desonerado += vItem.PIS_Valor_Desoneracao;
                vTotal_COFINS_Desonerado += vItem.COFINS_Valor_Desoneracao;

                // Adicionar DET
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.detRow rowdet = ds.det.NewdetRow();
                // nItem is the running position in the collection, not an id stored on the item.
                rowdet.nItem = vSequencial_Item.ToString();
                rowdet.infNFeRow = rowinfNFe;
                // det must be added before prod, imposto and impostoDevol, which are linked to it.
                ds.det.AdddetRow(rowdet);

                // Adicionar PROD
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.prodRow rowprod = ds.prod.NewprodRow();

                // Verificar máscara para CÓDIGO e DESCRIÇÃO
                string vDescricao = string.Empty;
                string vCodigo = string.Empty;
                string vNumero_Pedido = string.Empty;
                // The code-mask parameter is read again for every item. The client mask is tried
                // first; the supplier mask is used only when the recipient has no client record.
                // With the parameter off, vCodigo stays empty and no "SEU COD" text is added.
                if (clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                {
                    vCodigo = Pegar_Texto_Acertado(vItem.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                }
                else if (clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                {
                    vCodigo = Pegar_Texto_Acertado(vItem.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                }

                // The customer order number is used only when the branch parameter is "1" and the
                // item has one. It feeds xPed and the item's additional text.
                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1" && vItem.Numero_Pedido_Cliente != string.Empty)
                {
                    vNumero_Pedido = Pegar_Texto_Acertado(vItem.Numero_Pedido_Cliente);
                }

                // cProd is always the item's own code. The masked code above goes only into the
                // additional text.
                rowprod.cProd = Pegar_Texto_Acertado(vItem.Codigo);
                // An item without a GTIN gets the literal "SEM GTIN", in both cEAN and cEANTrib.
                if (vItem.Produto.Codigo_GTIN != string.Empty)
                {
                    rowprod.cEAN = vItem.Produto.Codigo_GTIN;
                }
                else
                {
                    rowprod.cEAN = "SEM GTIN";
                }

                // With the description-mask parameter on, the masked description is used when
                // present and the plain one otherwise. With it off, the plain description is used
                // and Limpar_Mascara is called on the item.
                if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (vItem.Descricao_Mascarada != string.Empty)
                    {
                        vDescricao = Pegar_Texto_Acertado(vItem.Descricao_Mascarada);
                    }
                    else
                    {
                        vDescricao = Pegar_Texto_Acertado(vItem.Descricao);
                    }
                }
                else
                {
                    vDescricao = Pegar_Texto_Acertado(vItem.Descricao);
                    vItem.Limpar_Mascara();
                }
                rowprod.xProd = vDescricao;
                // Services get NCM "00". Goods use the product's NCM.
                if (!vItem.Produto.Eh_Servico)
                {
                    rowprod.NCM = vItem.Produto.NCM;
                }
                else
                {
                    rowprod.NCM = "00";
                }
                rowprod.NVE = string.Empty;
                rowprod.EXTIPI = string.Empty;
                // CFOP is the Pegar_Numeros result of the CFOP id. The fuel and import checks
                // below recompute it with the same call.
                rowprod.CFOP = Funcoes.Texto.Pegar_Numeros(vItem.CFOPP.ID);
                rowprod.uCom = Pegar_Texto_Acertado(vItem.Unidade_Medida.ID);
                // Commercial quantity, unit value and total use 4, 10 and 2 decimals. The taxable
                // fields repeat them unless a unit mask converts the item.
                rowprod.qCom = Numeros.Formatar_Numero_SQL(vItem.Quantidade, 4);
                rowprod.vUnCom = Numeros.Formatar_Numero_SQL(vItem.Valor_Unitario, 10);
                rowprod.vProd = Numeros.Formatar_Numero_SQL(vItem.Total_Produto_Servico, 2);
                rowprod.CEST = Funcoes.Texto.Pegar_Numeros(vItem.CEST);
                rowprod.indEscala = Funcoes.Texto.Pegar_Numeros(vItem.indEscala);
                rowprod.CNPJFab = Funcoes.Texto.Pegar_Numeros(vItem.CNPJFab);
                // cBenef is trimmed but otherwise copied as stored.
                rowprod.cBenef = vItem.cBenef.Trim();
                if (vItem.Produto.Codigo_GTIN != string.Empty)
                {
                    rowprod.cEANTrib = vItem.Produto.Codigo_GTIN;
                }
                else
                {
                    rowprod.cEANTrib = "SEM GTIN";
                }

                // Without a unit mask, the taxable unit, quantity and unit value are the
                // commercial ones.
                if (vItem.Mascara_Unidade == null)
                {
                    rowprod.uTrib = this.Pegar_Texto_Acertado(vItem.Unidade_Medida.ID);
                    rowprod.qTrib = Numeros.Formatar_Numero_SQL(vItem.Quantidade, 4);
                    rowprod.vUnTrib = Numeros.Formatar_Numero_SQL(vItem.Valor_Unitario, 10);
                }
                else
                {
                    // With a mask, the taxable quantity is the converted quantity. The taxable
                    // unit value is the item total divided by it, rounded to 10 places away from
                    // zero, so that quantity times unit value gives vProd again: a total of 120.00
                    // over a converted quantity of 12 gives 10.0000000000. A converted quantity of
                    // zero leaves the unit value at 0 instead of dividing.
                    decimal vQuantidade_Produto_Mascara = vItem.Mascara_Unidade.Pegar_Quantidade_Total_Destino(vItem.Quantidade);
                    decimal vValor_Unitario_Auxiliar = 0;
                    if (vQuantidade_Produto_Mascara > 0)
                        vValor_Unitario_Auxiliar = Math.Round(vItem.Total_Produto_Servico / vQuantidade_Produto_Mascara, 10, MidpointRounding.AwayFromZero);
                    rowprod.uTrib = this.Pegar_Texto_Acertado(vItem.Mascara_Unidade.Unidade_Medida_Destino.ID);
                    rowprod.qTrib = Numeros.Formatar_Numero_SQL(vQuantidade_Produto_Mascara, 4);
                    rowprod.vUnTrib = Numeros.Formatar_Numero_SQL(vValor_Unitario_Auxiliar, 10);
                }

                // indTot "0" keeps the item out of the note total; "1" includes it.
                if (!vItem.Item_Entra_Total_Nota)
                {
                    rowprod.indTot = "0";
                }
                else
                {
                    rowprod.indTot = "1";
                }

                if (!string.IsNullOrWhiteSpace(vNumero_Pedido))
                {
                    // The order number is passed to Pegar_Esquerda with 15, trimmed and then
                    // cleaned.
                    rowprod.xPed = this.Pegar_Texto_Acertado(Texto.Pegar_Esquerda(vNumero_Pedido, 15).Trim());
                }
                else
                {
                    rowprod.xPed = string.Empty;
                }

                // The item position in the customer order can be reformatted by a parameter named
                // after the client id. For example, mask "000" and position "7" give "007". A
                // position that is not an integer keeps its raw text through the catch. Without a
                // client or a mask, the raw text is used.
                if (!string.IsNullOrWhiteSpace(vItem.Posicao_Pedido_Compra_Cliente))
                {
                    string vMascara_Posicao_Pedido = string.Empty;
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        vMascara_Posicao_Pedido = string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);
                        vMascara_Posicao_Pedido = clsParametro.Pegar(myConexao, vMascara_Posicao_Pedido, "").Valor;
                    }

                    if (!string.IsNullOrWhiteSpace(vMascara_Posicao_Pedido))
                    {
                        try
                        {
                            rowprod.nItemPed = Convert.ToInt32(vItem.Posicao_Pedido_Compra_Cliente).ToString(vMascara_Posicao_Pedido);
                        }
                        catch
                        {
                            rowprod.nItemPed = vItem.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        rowprod.nItemPed = vItem.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    rowprod.nItemPed = string.Empty;
                }

                try
                {
                    // Any nItemPed whose numeric value is zero, such as "000", is blanked. When
                    // the conversion throws, for example on an empty value, the empty catch leaves
                    // the field as it is.
                    if (Convert.ToInt32(Funcoes.Texto.Pegar_Numeros(rowprod.nItemPed)) == 0)
                    {
                        rowprod.nItemPed = string.Empty;
                    }
                }
                catch
                {
                }

                // The FCI number is written upper-cased unless its text equals the literal
                // compared here, in which case nFCI is empty. The same test decides the FCI note
                // in the additional text.
                if (vItem.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    rowprod.nFCI = vItem.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    rowprod.nFCI = string.Empty;
                }

                // The four accessory amounts start at zero. They are overwritten below only when
                // the note has a positive total for them.
                rowprod.nRECOPI = string.Empty;
                rowprod.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                rowprod.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                rowprod.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                rowprod.vOutro = Numeros.Formatar_Numero_SQL(0, 2);

                /*
                 * Ratear
                 */
                // Frete
                if (objNota_Fiscal.Total_Frete > 0)
                {
                    // A single item receives the whole freight. Otherwise each item except the
                    // last receives Total_Frete times its total over Total_Quantidade_x_Unitario,
                    // rounded to 2 places away from zero, and the last item receives the
                    // remainder. Example: item totals 100 and 200, a base of 300 and freight 10.00
                    // give 3.33 to the first item and 10.00 − 3.33 = 6.67 to the last.
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        rowprod.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    }
                    else if (vSequencial_Item < objNota_Fiscal.Itens.Count)
                    {
                        vFrete_Decimal = Math.Round((vItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Frete, 2, MidpointRounding.AwayFromZero);
                        // Only shares given to items before the last are added here. The last item
                        // subtracts this sum from the total.
                        vDecimal_Apurado_Frete += vFrete_Decimal;
                        rowprod.vFrete = Numeros.Formatar_Numero_SQL(vFrete_Decimal, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vSequencial_Item == objNota_Fiscal.Itens.Count)
                    {
                        vFrete_Decimal = objNota_Fiscal.Total_Frete - vDecimal_Apurado_Frete;
                        rowprod.vFrete = Numeros.Formatar_Numero_SQL(vFrete_Decimal, 2);
                    }
                }
                else
                {
                    rowprod.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // Seguro
                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    // Insurance follows the same proportional split and remainder rule as freight,
                    // with its own running sum and the shared scratch variable.
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        rowprod.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    }
                    else if (vSequencial_Item < objNota_Fiscal.Itens.Count)
                    {
                        vFrete_Decimal = Math.Round((vItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Seguro, 2, MidpointRounding.AwayFromZero);
                        vDecimal_Apurado_Seguro += vFrete_Decimal;
                        rowprod.vSeg = Numeros.Formatar_Numero_SQL(vFrete_Decimal, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vSequencial_Item == objNota_Fiscal.Itens.Count)
                    {
                        vFrete_Decimal = objNota_Fiscal.Total_Seguro - vDecimal_Apurado_Seguro;
                        rowprod.vSeg = Numeros.Formatar_Numero_SQL(vFrete_Decimal, 2);
                    }
                }
                else
                {
                    rowprod.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // Desconto
                decimal vTotal_Desconto = 0;
                // Discount is split the same way but kept in a local first. Example: 5.00 over
                // three item totals of 100 with a base of 300 gives 1.67, 1.67 and 5.00 − 3.34 =
                // 1.66.
                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        vTotal_Desconto = objNota_Fiscal.Total_Desconto;
                    }
                    else if (vSequencial_Item < objNota_Fiscal.Itens.Count)
                    {
                        vTotal_Desconto = Math.Round((vItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Desconto, 2, MidpointRounding.AwayFromZero);
                        vDecimal_Apurado_Desconto += vTotal_Desconto;
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vSequencial_Item == objNota_Fiscal.Itens.Count)
                    {
                        vTotal_Desconto = objNota_Fiscal.Total_Desconto - vDecimal_Apurado_Desconto;
                    }
                }
                // Only a positive share is written; zero or less is written as 0. The Simples
                // credit below parses this text back, so the value it uses is exactly the written
                // discount.
                if (vTotal_Desconto > 0)
                {
                    rowprod.vDesc = Numeros.Formatar_Numero_SQL(vTotal_Desconto, 2);
                }
                else
                {
                    rowprod.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // Outras despesas acessórias
                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    // Other accessory costs follow the same split and remainder rule as freight.
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        rowprod.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    }
                    else if (vSequencial_Item < objNota_Fiscal.Itens.Count)
                    {
                        vFrete_Decimal = Math.Round((vItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Despesas_Acessorias, 2, MidpointRounding.AwayFromZero);
                        vDecimal_Apurado_Outras_Despesas += vFrete_Decimal;
                        rowprod.vOutro = Numeros.Formatar_Numero_SQL(vFrete_Decimal, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vSequencial_Item == objNota_Fiscal.Itens.Count)
                    {
                        vFrete_Decimal = objNota_Fiscal.Total_Despesas_Acessorias - vDecimal_Apurado_Outras_Despesas;
                        rowprod.vOutro = Numeros.Formatar_Numero_SQL(vFrete_Decimal, 2);
                    }
                }
                else
                {
                    rowprod.vOutro = Numeros.Formatar_Numero_SQL(0, 2);
                }

                rowprod.detRow = rowdet;
                // prod is added before the DI, export and fuel rows, which are linked to it.
                ds.prod.AddprodRow(rowprod);

                // DI
                foreach (clsNota_Fiscal_Propria_Item_DI vNota_Fiscal_Item_DI in vItem.Declaracoes_Importacao)
                {
                    // DI
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.DIRow rowDI = ds.DI.NewDIRow();
                    // One DI row is written per import declaration of the item. Dates use
                    // yyyy-MM-dd, and transport mode and intermediation type are written as enum
                    // integers.
                    rowDI.nDI = Pegar_Texto_Acertado(vNota_Fiscal_Item_DI.Numero);
                    rowDI.dDI = vNota_Fiscal_Item_DI.Data_Registro.ToString("yyyy-MM-dd");
                    rowDI.xLocDesemb = Pegar_Texto_Acertado(vNota_Fiscal_Item_DI.Local_Desembaraco);
                    rowDI.UFDesemb = Pegar_Texto_Acertado(vNota_Fiscal_Item_DI.UF_Desembaraco);
                    rowDI.dDesemb = vNota_Fiscal_Item_DI.Data_Desembaraco.ToString("yyyy-MM-dd");
                    rowDI.tpViaTransp = ((int)vNota_Fiscal_Item_DI.Via_Transporte).ToString();
                    rowDI.vAFRMM = Numeros.Formatar_Numero_SQL(vNota_Fiscal_Item_DI.Valor_AFRMM, 2);
                    rowDI.tpIntermedio = ((int)vNota_Fiscal_Item_DI.Tipo_Intermediacao).ToString();
                    rowDI.CNPJ = vNota_Fiscal_Item_DI.Adquirente_CNPJ;
                    // A buyer without a state leaves UFTerceiro empty.
                    if (vNota_Fiscal_Item_DI.Adquirente_UF != null)
                        rowDI.UFTerceiro = vNota_Fiscal_Item_DI.Adquirente_UF.Sigla;
                    else
                        rowDI.UFTerceiro = string.Empty;
                    rowDI.cExportador = Pegar_Texto_Acertado(vNota_Fiscal_Item_DI.Codigo_Exportador);
                    rowDI.prodRow = rowprod;
                    ds.DI.AddDIRow(rowDI);

                    // Adições
                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao vNota_Fiscal_Item_DI_Adicao in vNota_Fiscal_Item_DI.Adicoes)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.adiRow rowadi = ds.adi.NewadiRow();
                        // Addition number and sequence are written with 0 decimals. Each addition
                        // is nested under its own DI row.
                        rowadi.nAdicao = Numeros.Formatar_Numero_SQL(vNota_Fiscal_Item_DI_Adicao.Numero, 0);
                        rowadi.nSeqAdic = Numeros.Formatar_Numero_SQL(vNota_Fiscal_Item_DI_Adicao.Sequencial, 0);
                        rowadi.cFabricante = Pegar_Texto_Acertado(vNota_Fiscal_Item_DI_Adicao.Codigo_Fabricante);
                        rowadi.vDescDI = Numeros.Formatar_Numero_SQL(vNota_Fiscal_Item_DI_Adicao.Valor_Desconto, 2);
                        rowadi.nDraw = Pegar_Texto_Acertado(vNota_Fiscal_Item_DI_Adicao.Numero_Drawback);
                        rowadi.DIRow = rowDI;
                        ds.adi.AddadiRow(rowadi);
                    }
                }

                //DETEXPORT
                foreach (clsNota_Fiscal_Propria_Item_Exportacao vNota_Fiscal_Item_Exportacao in vItem.Informacoes_Exportacao)
                {
                    // A detExport row is written for every export record, even one without a
                    // registration number. exportInd is nested under it only when that number is
                    // present, and it carries the referenced key and the exported quantity.
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.detExportRow rowdetExport = ds.detExport.NewdetExportRow();
                    rowdetExport.nDraw = Pegar_Texto_Acertado(vNota_Fiscal_Item_Exportacao.Numero_Drawback);
                    rowdetExport.prodRow = rowprod;
                    ds.detExport.AdddetExportRow(rowdetExport);

                    if (!string.IsNullOrWhiteSpace(vNota_Fiscal_Item_Exportacao.Numero_Registro_Exportacao))
                    {
                        CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.exportIndRow rowExportInd = ds.exportInd.NewexportIndRow();
                        rowExportInd.nRE = vNota_Fiscal_Item_Exportacao.Numero_Registro_Exportacao;
                        rowExportInd.chNFe = vNota_Fiscal_Item_Exportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                        rowExportInd.qExport = Numeros.Formatar_Numero_SQL(vNota_Fiscal_Item_Exportacao.Quantidade_Exportado, 2);
                        rowExportInd.detExportRow = rowdetExport;
                        ds.exportInd.AddexportIndRow(rowExportInd);
                    }
                }

                /*
                 * Combustíveis
                 */
                string vCFOP = Funcoes.Texto.Pegar_Numeros(vItem.CFOPP.ID);
                // A CFOP in this fixed list adds a fuel group to the product. Any other CFOP adds
                // none.
                if (vCFOP == "1651" || vCFOP == "1652" || vCFOP == "1653" || vCFOP == "1658" || vCFOP == "1659" || vCFOP == "1660" || vCFOP == "1661" || vCFOP == "1662" || vCFOP == "1663" || vCFOP == "1664" ||
                    vCFOP == "2651" || vCFOP == "2652" || vCFOP == "2653" || vCFOP == "2658" || vCFOP == "2659" || vCFOP == "2660" || vCFOP == "2661" || vCFOP == "2662" || vCFOP == "2663" || vCFOP == "2664" ||
                    vCFOP == "3651" || vCFOP == "3652" || vCFOP == "3653" ||
                    vCFOP == "5651" || vCFOP == "5652" || vCFOP == "5653" || vCFOP == "5654" || vCFOP == "5655" || vCFOP == "5656" || vCFOP == "5657" || vCFOP == "5658" || vCFOP == "5659" || vCFOP == "5660" || vCFOP == "5661" || vCFOP == "5662" || vCFOP == "5663" || vCFOP == "5664" || vCFOP == "5665" || vCFOP == "5666" || vCFOP == "5667" ||
                    vCFOP == "6651" || vCFOP == "6652" || vCFOP == "6653" || vCFOP == "6654" || vCFOP == "6655" || vCFOP == "6656" || vCFOP == "6657" || vCFOP == "6658" || vCFOP == "6659" || vCFOP == "6660" || vCFOP == "6661" || vCFOP == "6662" || vCFOP == "6663" || vCFOP == "6664" || vCFOP == "6665" || vCFOP == "6666" || vCFOP == "6667" ||
                    vCFOP == "7651" || vCFOP == "7654" || vCFOP == "7667")
                {
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.combRow rowCombustivel = ds.comb.NewcombRow();
                    // ANP code and description come from the product when it has an ANP record;
                    // otherwise both are empty. In every path the blend percentages and the
                    // starting value are written as zero.
                    if (vItem.Produto.Codigo_ANP != null)
                    {
                        rowCombustivel.cProdANP = vItem.Produto.Codigo_ANP.ID;
                        rowCombustivel.descANP = vItem.Produto.Codigo_ANP.Descricao;
                        if (vItem.Produto.Codigo_ANP.ID == "210203001")
                        {
                            rowCombustivel.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                            rowCombustivel.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                            rowCombustivel.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                            rowCombustivel.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                        }
                        else
                        {
                            rowCombustivel.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                            rowCombustivel.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                            rowCombustivel.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                            rowCombustivel.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                        }
                    }
                    else
                    {
                        rowCombustivel.cProdANP = string.Empty;
                        rowCombustivel.descANP = string.Empty;
                        rowCombustivel.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                        rowCombustivel.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                        rowCombustivel.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                        rowCombustivel.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                    }
                    // CODIF and the temperature-corrected quantity are always zero.
                    rowCombustivel.CODIF = Numeros.Formatar_Numero_SQL(0, 2);
                    rowCombustivel.qTemp = Numeros.Formatar_Numero_SQL(0, 4);
                    // The consumption state is the recipient's state.
                    rowCombustivel.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    rowCombustivel.prodRow = rowprod;
                    ds.comb.AddcombRow(rowCombustivel);
                }

                // One imposto row per item, linked to det. Every tax group of the item hangs below
                // it.
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.impostoRow rowimposto = ds.imposto.NewimpostoRow();
                rowimposto.detRow = rowdet;
                // vTotTrib is the item's estimated tax total when positive, otherwise zero.
                if (vItem.Lei_Transparencia_Valor_Total > 0.0m)
                {
                    rowimposto.vTotTrib = Numeros.Formatar_Numero_SQL(vItem.Lei_Transparencia_Valor_Total, 2);
                }
                else
                {
                    rowimposto.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
                }
                ds.imposto.AddimpostoRow(rowimposto);

                // ICMS / ICMSPART / ICMSST
                string vCST_ICMS_Origem = string.Empty;
                string vCST_ICMS = string.Empty;
                string vCSOSN = string.Empty;

                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSRow rowICMS = ds.ICMS.NewICMSRow();
                rowICMS.impostoRow = rowimposto;
                // The ICMS row is added empty before the CST or CSOSN switch. A code that neither
                // switch handles leaves this row without a child group.
                ds.ICMS.AddICMSRow(rowICMS);

                // Origem
                if (vItem.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(vItem.CST_ICMS_Origem.ID))
                {
                    vCST_ICMS_Origem = vItem.CST_ICMS_Origem.ID;
                    if (vCST_ICMS_Origem == string.Empty)
                    {
                        vCST_ICMS_Origem = "0";
                    }
                }
                else
                {
                    // An item without an origin, or with a blank origin id, gets origin "0".
                    vCST_ICMS_Origem = "0";
                }

                // CST ICMS
                vCST_ICMS = vItem.CST_ICMS.ID;

                // CSOSN
                if (vItem.CSOSN != null && !string.IsNullOrWhiteSpace(vItem.CSOSN.ID))
                {
                    // A blank or absent CSOSN leaves the value empty, so the Simples default below
                    // can apply.
                    vCSOSN = vItem.CSOSN.ID;
                }

                // For a Simples Nacional branch, a blank CSOSN defaults to "101".
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    if (string.IsNullOrWhiteSpace(vCSOSN))
                    {
                        vCSOSN = "101"; // Tributada pelo Simples Nacional com permissão de crédito
                    }
                }

                // Regime diferente do SIMPLES
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    // Normal-regime branches pick the ICMS group by CST. Every group writes the
                    // origin resolved above.
                    switch (vCST_ICMS)
                    {
                        // Tributação Integral com base de cálculo
                        case "00":
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS00Row rowICMS00 = ds.ICMS00.NewICMS00Row();
                            rowICMS00.orig = vCST_ICMS_Origem;
                            rowICMS00.CST = vCST_ICMS;
                            rowICMS00.modBC = "0"; // Os 0 (zeros) conforme visto no manual
                            rowICMS00.vBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_BC_Valor, 2);
                            rowICMS00.pICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Aliquota, 2);
                            // The FCP part is removed from vICMS and reported on its own in vFCP.
                            // ICMS_Valor 20.00 with vFCP 2.00 writes vICMS 18.00 and vFCP 2.00.
                            // The totals group applies the same subtraction.
                            rowICMS00.vICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor - vItem.ICMS_vFCP, 2);
                            rowICMS00.pFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCP, 2);
                            rowICMS00.vFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCP, 2);
                            rowICMS00.ICMSRow = rowICMS;
                            ds.ICMS00.AddICMS00Row(rowICMS00);
                            break;

                        // Tributação Integral com base de cálculo e cobrança de ICMS ST
                        case "10":
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS10Row rowICMS10 = ds.ICMS10.NewICMS10Row();
                            rowICMS10.orig = vCST_ICMS_Origem;
                            rowICMS10.CST = vCST_ICMS;
                            rowICMS10.modBC = "0"; //"0" conforme visto no manual
                            rowICMS10.vBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_BC_Valor, 2);
                            // In this group the FCP rate is also removed from the rate: 20 and 2
                            // give pICMS 18.
                            rowICMS10.pICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Aliquota - vItem.ICMS_pFCP, 2);
                            rowICMS10.vICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor - vItem.ICMS_vFCP, 2);
                            rowICMS10.vBCFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCP, 2);
                            rowICMS10.pFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCP, 2);
                            rowICMS10.vFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCP, 2);
                            // The ST base mode is the literal "4" in every group here that carries
                            // ST. The MVA is the item's IVA, and the ST base reduction is always
                            // zero.
                            rowICMS10.modBCST = "4";
                            rowICMS10.pMVAST = Numeros.Formatar_Numero_SQL(vItem.IVA, 2);
                            rowICMS10.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS10.vBCST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_BC_Valor, 2);
                            // An item without its own ST rate uses the recipient state's internal
                            // rate minus the FCP-ST rate: 18 and 2 give 16.
                            if (vItem.ICMS_pICMSST > 0)
                            {
                                rowICMS10.pICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pICMSST, 2);
                            }
                            else
                            {
                                rowICMS10.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - vItem.ICMS_pFCPST, 2);
                            }
                            rowICMS10.vICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_Valor, 2);
                            rowICMS10.vBCFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCPST, 2);
                            rowICMS10.pFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCPST, 2);
                            rowICMS10.vFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCPST, 2);
                            rowICMS10.ICMSRow = rowICMS;
                            ds.ICMS10.AddICMS10Row(rowICMS10);
                            break;

                        // Tributação Com Redução de base de cálculo
                        case "20":
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS20Row rowICMS20 = ds.ICMS20.NewICMS20Row();
                            rowICMS20.orig = vCST_ICMS_Origem;
                            rowICMS20.CST = vCST_ICMS;
                            rowICMS20.modBC = "0"; //"0" conforme visto no manual
                            // The base reduction is taken from ICMS_Reducao_Aliquota. Desoneration
                            // value and reason come from the item.
                            rowICMS20.pRedBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_Reducao_Aliquota, 2);
                            rowICMS20.vBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_BC_Valor, 2);
                            rowICMS20.pICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Aliquota, 2);
                            rowICMS20.vBCFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCP, 2);
                            rowICMS20.pFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCP, 2);
                            rowICMS20.vFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCP, 2);
                            rowICMS20.vICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor - vItem.ICMS_vFCP, 2);
                            rowICMS20.vICMSDeson = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor_Desoneracao, 2);
                            rowICMS20.motDesICMS = vItem.NFE_motDesICMS;
                            rowICMS20.ICMSRow = rowICMS;
                            ds.ICMS20.AddICMS20Row(rowICMS20);
                            break;

                        // Tributação ICMSST Com redução de base de cálculo
                        case "30":
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS30Row rowICMS30 = ds.ICMS30.NewICMS30Row();
                            rowICMS30.orig = vCST_ICMS_Origem;
                            rowICMS30.CST = vCST_ICMS;
                            // CST 30 has no own-operation ICMS fields, only ST, FCP-ST and
                            // desoneration.
                            rowICMS30.modBCST = "4";
                            rowICMS30.pMVAST = Numeros.Formatar_Numero_SQL(vItem.IVA, 2);
                            rowICMS30.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS30.vBCST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_BC_Valor, 2);
                            if (vItem.ICMS_pICMSST > 0)
                            {
                                rowICMS30.pICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pICMSST, 2);
                            }
                            else
                            {
                                rowICMS30.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - vItem.ICMS_pFCPST, 2);
                            }
                            rowICMS30.vICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_Valor, 2);
                            rowICMS30.vBCFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCPST, 2);
                            rowICMS30.pFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCPST, 2);
                            rowICMS30.vFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCPST, 2);
                            rowICMS30.vICMSDeson = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor_Desoneracao, 2);
                            rowICMS30.motDesICMS = vItem.NFE_motDesICMS;
                            rowICMS30.ICMSRow = rowICMS;
                            ds.ICMS30.AddICMS30Row(rowICMS30);
                            break;

                        // Tributação Integral Isenta Não Tributada ou Desoneração ICMS
                        case "40":
                        // CSTs 40, 41 and 50 share one group that carries only origin, CST and
                        // desoneration.
                        case "41":
                        case "50":
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS40Row rowICMS40 = ds.ICMS40.NewICMS40Row();
                            rowICMS40.orig = vCST_ICMS_Origem;
                            rowICMS40.CST = vCST_ICMS;
                            rowICMS40.vICMSDeson = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor_Desoneracao, 2);
                            rowICMS40.motDesICMS = vItem.NFE_motDesICMS;
                            rowICMS40.ICMSRow = rowICMS;
                            ds.ICMS40.AddICMS40Row(rowICMS40);
                            break;

                        case "51":
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS51Row rowICMS51 = ds.ICMS51.NewICMS51Row();
                            rowICMS51.orig = vCST_ICMS_Origem;
                            // From this case on, CST is written as the literal of the case label
                            // instead of the item's value.
                            rowICMS51.CST = "51";
                            rowICMS51.modBC = "0"; //"0" conforme visto no manual
                            rowICMS51.pRedBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_Reducao_Aliquota, 2);
                            rowICMS51.vBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_BC_Valor, 2);
                            rowICMS51.pICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Aliquota, 2);
                            // Operation ICMS, deferral rate and deferred ICMS are always written
                            // as zero.
                            rowICMS51.vICMSOp = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS51.pDif = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS51.vICMSDif = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS51.vICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor - vItem.ICMS_vFCP, 2);
                            rowICMS51.vBCFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCP, 2);
                            rowICMS51.pFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCP, 2);
                            rowICMS51.vFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCP, 2);
                            rowICMS51.ICMSRow = rowICMS;
                            ds.ICMS51.AddICMS51Row(rowICMS51);
                            break;

                        // Tributação CMS ST Mediante Retenção com ou sem base de cálculo e valores visíveis nos campos específicos
                        case "60":
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS60Row rowICMS60 = ds.ICMS60.NewICMS60Row();
                            rowICMS60.orig = vCST_ICMS_Origem;
                            rowICMS60.CST = "60";
                            // Retained ST base, rate and value come from the item. Retained FCP-ST
                            // and the effective-value fields are always zero, as in CSOSN 500.
                            rowICMS60.vBCSTRet = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCSTRet, 2);
                            rowICMS60.pST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pST, 2);
                            rowICMS60.vICMSSTRet = Numeros.Formatar_Numero_SQL(vItem.ICMS_vICMSSTRet, 2);
                            rowICMS60.vBCFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS60.pFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS60.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS60.vICMSSubstituto = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS60.pRedBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS60.vBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS60.pICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS60.vICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS60.ICMSRow = rowICMS;
                            ds.ICMS60.AddICMS60Row(rowICMS60);
                            break;

                        //Tributação com redução de base de cálculo e cobrança do ICMSST
                        case "70":
                            // CST 70 combines the reduced-base and FCP fields of CST 20 with the
                            // ST fields of CST 10, plus desoneration.
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS70Row rowICMS70 = ds.ICMS70.NewICMS70Row();
                            rowICMS70.orig = vCST_ICMS_Origem;
                            rowICMS70.CST = "70";
                            rowICMS70.modBC = "0"; //"0" conforme visto no manual
                            rowICMS70.pRedBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_Reducao_Aliquota, 2);
                            rowICMS70.vBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_BC_Valor, 2);
                            rowICMS70.pICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Aliquota, 2);
                            rowICMS70.vICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor - vItem.ICMS_vFCP, 2);
                            rowICMS70.vBCFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCP, 2);
                            rowICMS70.pFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCP, 2);
                            rowICMS70.vFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCP, 2);
                            rowICMS70.modBCST = "4"; //"4" conforme visto no manual
                            rowICMS70.pMVAST = Numeros.Formatar_Numero_SQL(vItem.IVA, 2);
                            rowICMS70.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS70.vBCST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_BC_Valor, 2);
                            if (vItem.ICMS_pICMSST > 0)
                            {
                                rowICMS70.pICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pICMSST, 2);
                            }
                            else
                            {
                                rowICMS70.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - vItem.ICMS_pFCPST, 2);
                            }
                            rowICMS70.vICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_Valor, 2);
                            rowICMS70.vBCFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCPST, 2);
                            rowICMS70.pFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCPST, 2);
                            rowICMS70.vFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCPST, 2);
                            rowICMS70.vICMSDeson = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor_Desoneracao, 2);
                            rowICMS70.motDesICMS = vItem.NFE_motDesICMS;
                            rowICMS70.ICMSRow = rowICMS;
                            ds.ICMS70.AddICMS70Row(rowICMS70);
                            break;

                        // Tributação Outros Com redução de base de cálculo e cobrança do ICMSST
                        case "90":
                            // CST 90 writes every own, FCP, ST and desoneration field, using the
                            // same value rules as the groups above.
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMS90Row rowICMS90 = ds.ICMS90.NewICMS90Row();
                            rowICMS90.orig = vCST_ICMS_Origem;
                            rowICMS90.CST = "90";
                            rowICMS90.modBC = "0"; //"0" conforme visto no manual
                            rowICMS90.vBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_BC_Valor, 2);
                            rowICMS90.pRedBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_Reducao_Aliquota, 2);
                            rowICMS90.pICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Aliquota, 2);
                            rowICMS90.vICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor - vItem.ICMS_vFCP, 2);
                            rowICMS90.vBCFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCP, 2);
                            rowICMS90.pFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCP, 2);
                            rowICMS90.vFCP = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCP, 2);
                            rowICMS90.modBCST = "4";
                            rowICMS90.pMVAST = Numeros.Formatar_Numero_SQL(vItem.IVA, 2);
                            rowICMS90.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMS90.vBCST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_BC_Valor, 2);
                            if (vItem.ICMS_pICMSST > 0)
                            {
                                rowICMS90.pICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pICMSST, 2);
                            }
                            else
                            {
                                rowICMS90.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - vItem.ICMS_pFCPST, 2);
                            }
                            rowICMS90.vICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_Valor, 2);
                            rowICMS90.vBCFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCPST, 2);
                            rowICMS90.pFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCPST, 2);
                            rowICMS90.vFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCPST, 2);
                            rowICMS90.vICMSDeson = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor_Desoneracao, 2);
                            rowICMS90.motDesICMS = vItem.NFE_motDesICMS;
                            rowICMS90.ICMSRow = rowICMS;
                            ds.ICMS90.AddICMS90Row(rowICMS90);
                            break;
                    }
                }
                else //Regime é igual ao simples
                {
                    // Simples branches pick the group by CSOSN, either the item's value or the
                    // "101" default.
                    switch (vCSOSN)
                    {
                        //Com permissão de crédito
                        case "101":
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN101Row rowICMSSN101 = ds.ICMSSN101.NewICMSSN101Row();
                            rowICMSSN101.orig = vCST_ICMS_Origem;
                            rowICMSSN101.CSOSN = "101";
                            rowICMSSN101.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // Credit = branch Simples rate / 100 × (item total − the item's
                            // discount), where the discount is parsed back from vDesc with English
                            // culture rules. Example: rate 2.50, total 200.00 and discount 20.00
                            // give 0.025 × 180 = 4.50.
                            rowICMSSN101.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0m * (vItem.Total_Produto_Servico - Convert.ToDecimal(rowprod.vDesc, new System.Globalization.CultureInfo("en"))), 2);
                            rowICMSSN101.ICMSRow = rowICMS;
                            ds.ICMSSN101.AddICMSSN101Row(rowICMSSN101);
                            break;

                        //Tributação Simples Nacional ou isenta
                        case "102":     //Sem permissão de crédito
                        // CSOSNs 102, 103, 300 and 400 share a group carrying only the origin and
                        // the CSOSN itself.
                        case "103":     //Isenção do CSOSN para faixa de receita bruta
                        case "300":     //Imune
                        case "400":     //Não tributada pelo Simples Nacional
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN102Row rowICMSSN102 = ds.ICMSSN102.NewICMSSN102Row();
                            rowICMSSN102.orig = vCST_ICMS_Origem;
                            rowICMSSN102.CSOSN = vCSOSN;
                            rowICMSSN102.ICMSRow = rowICMS;
                            ds.ICMSSN102.AddICMSSN102Row(rowICMSSN102);
                            break;

                        /*Com previsão de ICMS*/
                        //Com permissão de crédito
                        case "201":

                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN201Row rowICMSSN201 = ds.ICMSSN201.NewICMSSN201Row();
                            rowICMSSN201.orig = vCST_ICMS_Origem;
                            rowICMSSN201.CSOSN = "201";
                            rowICMSSN201.modBCST = "4";

                            // The MVA is written only when positive; otherwise it is zero.
                            if (vItem.IVA > 0.0m)
                            {
                                rowICMSSN201.pMVAST = Numeros.Formatar_Numero_SQL(vItem.IVA, 2);
                            }
                            else
                            {
                                rowICMSSN201.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            rowICMSSN201.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN201.vBCST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_BC_Valor, 2);
                            if (vItem.ICMS_pICMSST > 0)
                            {
                                rowICMSSN201.pICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pICMSST, 2);
                            }
                            else
                            {
                                // In the Simples groups, an item without an ST rate uses the
                                // recipient state's internal rate as it is, without subtracting
                                // FCP-ST.
                                rowICMSSN201.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            }
                            rowICMSSN201.vICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_Valor, 2);
                            rowICMSSN201.vBCFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCPST, 2);
                            rowICMSSN201.pFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCPST, 2);
                            rowICMSSN201.vFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCPST, 2);
                            rowICMSSN201.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // Same credit formula as CSOSN 101.
                            rowICMSSN201.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0m * (vItem.Total_Produto_Servico - Convert.ToDecimal(rowprod.vDesc, new System.Globalization.CultureInfo("en"))), 2);
                            rowICMSSN201.ICMSRow = rowICMS;
                            ds.ICMSSN201.AddICMSSN201Row(rowICMSSN201);
                            break;

                        //Sem permissão de crédito
                        case "202":
                        // 202 and 203 share a group with ST fields only and no credit.
                        case "203": //Isenção para faixa de receita bruta
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN202Row rowICMSSN202 = ds.ICMSSN202.NewICMSSN202Row();
                            rowICMSSN202.orig = vCST_ICMS_Origem;
                            rowICMSSN202.CSOSN = vCSOSN;
                            rowICMSSN202.modBCST = "4";

                            if (vItem.IVA > 0.0m)
                            {
                                rowICMSSN202.pMVAST = Numeros.Formatar_Numero_SQL(vItem.IVA, 2);
                            }
                            else
                            {
                                rowICMSSN202.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            rowICMSSN202.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN202.vBCST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_BC_Valor, 2);
                            if (vItem.ICMS_pICMSST > 0)
                            {
                                rowICMSSN202.pICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pICMSST, 2);
                            }
                            else
                            {
                                rowICMSSN202.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            }
                            rowICMSSN202.vICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_Valor, 2);
                            rowICMSSN202.vBCFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCPST, 2);
                            rowICMSSN202.pFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCPST, 2);
                            rowICMSSN202.vFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCPST, 2);
                            rowICMSSN202.ICMSRow = rowICMS;
                            ds.ICMSSN202.AddICMSSN202Row(rowICMSSN202);
                            break;

                        // Regras ICMS ST retido
                        case "500":
                            // Retained ST values, with the same zeroed FCP and effective fields as
                            // CST 60.
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN500Row rowICMSSN500 = ds.ICMSSN500.NewICMSSN500Row();
                            rowICMSSN500.orig = vCST_ICMS_Origem;
                            rowICMSSN500.CSOSN = "500";
                            rowICMSSN500.vBCSTRet = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCSTRet, 2);
                            rowICMSSN500.pST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pST, 2);
                            rowICMSSN500.vICMSSTRet = Numeros.Formatar_Numero_SQL(vItem.ICMS_vICMSSTRet, 2);
                            rowICMSSN500.vBCFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN500.pFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN500.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN500.vICMSSubstituto = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN500.pRedBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN500.vBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN500.pICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN500.vICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN500.ICMSRow = rowICMS;
                            ds.ICMSSN500.AddICMSSN500Row(rowICMSSN500);
                            break;

                        // Outros
                        case "900":
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSSN900Row rowICMSSN900 = ds.ICMSSN900.NewICMSSN900Row();
                            rowICMSSN900.orig = vCST_ICMS_Origem;
                            rowICMSSN900.CSOSN = "900";
                            rowICMSSN900.modBC = "0";
                            rowICMSSN900.vBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_BC_Valor, 2);
                            if (vItem.ICMS_Reducao_Aliquota > 0.0m)
                            {
                                rowICMSSN900.pRedBC = Numeros.Formatar_Numero_SQL(vItem.ICMS_Reducao_Aliquota, 2);
                            }
                            else
                            {
                                rowICMSSN900.pRedBC = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            rowICMSSN900.pICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Aliquota, 2);
                            // vICMS here is ICMS_Valor as it is, with no FCP removed.
                            rowICMSSN900.vICMS = Numeros.Formatar_Numero_SQL(vItem.ICMS_Valor, 2);
                            rowICMSSN900.modBCST = "4";
                            if (vItem.IVA > 0.0m)
                            {
                                rowICMSSN900.pMVAST = Numeros.Formatar_Numero_SQL(vItem.IVA, 2);
                            }
                            else
                            {
                                rowICMSSN900.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            rowICMSSN900.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            rowICMSSN900.vBCST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_BC_Valor, 2);
                            if (vItem.ICMS_pICMSST > 0)
                            {
                                rowICMSSN900.pICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pICMSST, 2);
                            }
                            else
                            {
                                rowICMSSN900.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            }
                            rowICMSSN900.vICMSST = Numeros.Formatar_Numero_SQL(vItem.ICMS_ST_Valor, 2);
                            rowICMSSN900.vBCFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vBCFCPST, 2);
                            rowICMSSN900.pFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_pFCPST, 2);
                            rowICMSSN900.vFCPST = Numeros.Formatar_Numero_SQL(vItem.ICMS_vFCPST, 2);
                            // Credit is computed only when both the item total and the branch rate
                            // are positive. Otherwise both credit fields are the literal "0".
                            if ((vItem.Total_Produto_Servico > 0.0m) && (objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0.0m))
                            {
                                rowICMSSN900.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                rowICMSSN900.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0m * (vItem.Total_Produto_Servico - Convert.ToDecimal(rowprod.vDesc, new System.Globalization.CultureInfo("en"))), 2);
                            }
                            else
                            {
                                rowICMSSN900.pCredSN = "0";
                                rowICMSSN900.vCredICMSSN = "0";
                            }
                            rowICMSSN900.ICMSRow = rowICMS;
                            ds.ICMSSN900.AddICMSSN900Row(rowICMSSN900);
                            break;
                    }
                }

                // IPI
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    // Model "65" never gets an IPI group. For other models, a group is added when
                    // the item has a CST id or a positive IPI rate.
                    if ((vItem.CST_IPI != null && !string.IsNullOrWhiteSpace(vItem.CST_IPI.ID)) || vItem.IPI_Aliquota > 0.0m)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.IPIRow rowIPI = ds.IPI.NewIPIRow();
                        rowIPI.CNPJProd = string.Empty;
                        rowIPI.cSelo = string.Empty;
                        rowIPI.qSelo = Numeros.Formatar_Numero_SQL(0, 2);
                        // A blank legal-framework code becomes "999".
                        if (string.IsNullOrWhiteSpace(vItem.CENQ_IPI))
                        {
                            rowIPI.cEnq = "999";
                        }
                        else
                        {
                            rowIPI.cEnq = vItem.CENQ_IPI;
                        }
                        rowIPI.impostoRow = rowimposto;
                        ds.IPI.AddIPIRow(rowIPI);

                        string vCST_IPI = string.Empty;
                        // An item that reached this point only through a positive rate has no CST,
                        // and gets "50".
                        if (vItem.CST_IPI == null)
                        {
                            vCST_IPI = "50";
                        }
                        else
                        {
                            vCST_IPI = vItem.CST_IPI.ID;
                        }

                        // CSTs 00, 49, 50 and 99 carry values in IPITrib. Every other CST goes to
                        // IPINT with the CST alone.
                        if (vCST_IPI == "00" || vCST_IPI == "49" || vCST_IPI == "50" || vCST_IPI == "99")
                        {
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.IPITribRow rowIPIT = ds.IPITrib.NewIPITribRow();
                            rowIPIT.CST = vCST_IPI;

                            // The base is the item's IPI base when positive; otherwise the item
                            // total when the rate is positive; otherwise zero. Base 0, rate 5 and
                            // total 300.00 give vBC 300.00.
                            if (vItem.IPI_BC_Valor > 0.0m)
                            {
                                rowIPIT.vBC = Numeros.Formatar_Numero_SQL(vItem.IPI_BC_Valor, 2);
                            }
                            else if (vItem.IPI_Aliquota > 0.0m)
                            {
                                rowIPIT.vBC = Numeros.Formatar_Numero_SQL(vItem.Total_Produto_Servico, 2);
                            }
                            else
                            {
                                rowIPIT.vBC = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            rowIPIT.pIPI = Numeros.Formatar_Numero_SQL(vItem.IPI_Aliquota, 2);
                            rowIPIT.vIPI = Numeros.Formatar_Numero_SQL(vItem.IPI_Valor, 2);
                            rowIPIT.qUnid = Numeros.Formatar_Numero_SQL(vItem.IPI_qUnid, 2);
                            rowIPIT.vUnid = Numeros.Formatar_Numero_SQL(vItem.IPI_vUnid, 4);
                            rowIPIT.IPIRow = rowIPI;
                            ds.IPITrib.AddIPITribRow(rowIPIT);
                        }
                        else
                        {
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.IPINTRow rowIPINT = ds.IPINT.NewIPINTRow();
                            rowIPINT.CST = vCST_IPI;
                            rowIPINT.IPIRow = rowIPI;
                            ds.IPINT.AddIPINTRow(rowIPINT);
                        }
                    }
                }

                // Geração do DataSet do Importação
                bool vValida_Importacao = false; // Variável para Validar a ID do grupo de importação
                // Same expression as the fuel check, evaluated again for the import decision.
                vCFOP = Funcoes.Texto.Pegar_Numeros(vItem.CFOPP.ID);

                // The import-tax group is added when the item has an import-tax base or value, or
                // when the CFOP starts with "3" and is not one of the five listed codes. So CFOP
                // 3102 with no import tax still gets a group of zeros.
                if (vItem.II_BC_Valor > 0 || vItem.II_Valor > 0)
                {
                    vValida_Importacao = true;
                }
                else if (Funcoes.Texto.Pegar_Esquerda(vCFOP, 1) == "3")
                {
                    // Para as NFs de Entrada e Saida com CFOP 3201,3202,3211,3503,3553 que não tem o grupo de importação
                    if (vCFOP == "3201" | vCFOP == "3202" |
                        vCFOP == "3211" | vCFOP == "3503" | vCFOP == "3553"
                        )
                    {
                        vValida_Importacao = false;
                    }
                    else
                    {
                        vValida_Importacao = true;
                    }
                }
                else
                {
                    vValida_Importacao = false;
                }

                if (vValida_Importacao)
                {
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.IIRow rowII = ds.II.NewIIRow();

                    rowII.vBC = Numeros.Formatar_Numero_SQL(vItem.II_BC_Valor, 2);
                    rowII.vDespAdu = Numeros.Formatar_Numero_SQL(vItem.II_Valor_Despesas_Aduaneiras, 2);
                    rowII.vII = Numeros.Formatar_Numero_SQL(vItem.II_Valor, 2);
                    rowII.vIOF = Numeros.Formatar_Numero_SQL(vItem.II_Valor_IOF, 2);

                    // Only items that get an import-tax group add to the vII total.
                    vTotal_Imposto_Importacao += vItem.II_Valor;

                    rowII.impostoRow = rowimposto;
                    ds.II.AddIIRow(rowII);
                }

                // PIS
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISRow rowpis = ds.PIS.NewPISRow();
                // The PIS parent row is added first. Exactly one of PISAliq, PISNT or PISOutr is
                // nested under it.
                rowpis.impostoRow = rowimposto;
                ds.PIS.AddPISRow(rowpis);

                string vCST_PIS_COFINS = string.Empty;
                // An item without a PIS CST gets "01" when it has a PIS value and "08" otherwise.
                // This variable holds only the PIS CST; COFINS resolves its own below.
                if (vItem.CST_PIS == null || string.IsNullOrWhiteSpace(vItem.CST_PIS.ID))
                {
                    if (vItem.PIS_Valor > 0.00m)
                    {
                        vCST_PIS_COFINS = "01";
                    }
                    else
                    {
                        vCST_PIS_COFINS = "08";
                    }
                }
                else
                {
                    vCST_PIS_COFINS = vItem.CST_PIS.ID;
                }

                // 01 and 02 go to the rate group with base, rate and value. 04 to 09 go to the
                // group that carries only the CST. Every other CST goes to the "other" group, with
                // base, rate and value and zero quantity fields.
                if (vCST_PIS_COFINS == "01" || vCST_PIS_COFINS == "02")
                {
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISAliqRow rowPISA = ds.PISAliq.NewPISAliqRow();
                    rowPISA.CST = vCST_PIS_COFINS;
                    rowPISA.vBC = Numeros.Formatar_Numero_SQL(vItem.PIS_BC_Valor, 2);
                    rowPISA.pPIS = Numeros.Formatar_Numero_SQL(vItem.PIS_Aliquota, 2);
                    rowPISA.vPIS = Numeros.Formatar_Numero_SQL(vItem.PIS_Valor, 2);
                    rowPISA.PISRow = rowpis;
                    ds.PISAliq.AddPISAliqRow(rowPISA);
                }
                else if (vCST_PIS_COFINS == "04" | vCST_PIS_COFINS == "05" | vCST_PIS_COFINS == "06" | vCST_PIS_COFINS == "07" | vCST_PIS_COFINS == "08" | vCST_PIS_COFINS == "09")
                {
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISNTRow rowPISNT = ds.PISNT.NewPISNTRow();
                    rowPISNT.CST = vCST_PIS_COFINS;
                    rowPISNT.PISRow = rowpis;
                    ds.PISNT.AddPISNTRow(rowPISNT);
                }
                else
                {
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISOutrRow rowPISOutr = ds.PISOutr.NewPISOutrRow();
                    rowPISOutr.CST = vCST_PIS_COFINS;
                    rowPISOutr.vBC = Numeros.Formatar_Numero_SQL(vItem.PIS_BC_Valor, 2);
                    rowPISOutr.pPIS = Numeros.Formatar_Numero_SQL(vItem.PIS_Aliquota, 2);
                    rowPISOutr.vPIS = Numeros.Formatar_Numero_SQL(vItem.PIS_Valor, 2);
                    rowPISOutr.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    rowPISOutr.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);
                    rowPISOutr.PISRow = rowpis;
                    ds.PISOutr.AddPISOutrRow(rowPISOutr);
                }

                // PISST
                // Para substituição tributária
                if (vCST_PIS_COFINS == "05")
                {
                    // CST "05" also gets a PISST group next to its PISNT group. It uses the item's
                    // ST base and value with the ordinary PIS rate.
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.PISSTRow rowPISST = ds.PISST.NewPISSTRow();
                    rowPISST.vBC = Numeros.Formatar_Numero_SQL(vItem.PISST_vBC, 2);
                    rowPISST.pPIS = Numeros.Formatar_Numero_SQL(vItem.PIS_Aliquota, 2);
                    rowPISST.vPIS = Numeros.Formatar_Numero_SQL(vItem.PISST_vPIS, 2);
                    rowPISST.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    rowPISST.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);
                    rowPISST.impostoRow = rowimposto;
                    ds.PISST.AddPISSTRow(rowPISST);
                }

                // COFINS
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSRow rowCOFINS = ds.COFINS.NewCOFINSRow();
                rowCOFINS.impostoRow = rowimposto;
                ds.COFINS.AddCOFINSRow(rowCOFINS);

                string vCST_COFINS = string.Empty;
                // COFINS uses the same default and the same group choice as PIS, applied to the
                // item's COFINS fields.
                if (vItem.CST_COFINS == null || string.IsNullOrWhiteSpace(vItem.CST_COFINS.ID))
                {
                    if (vItem.COFINS_Valor > 0.00m)
                    {
                        vCST_COFINS = "01";
                    }
                    else
                    {
                        vCST_COFINS = "08";
                    }
                }
                else
                {
                    vCST_COFINS = vItem.CST_COFINS.ID;
                }

                if (vCST_COFINS == "01" || vCST_COFINS == "02")
                {
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSAliqRow rowCOFINSAliq = ds.COFINSAliq.NewCOFINSAliqRow();
                    rowCOFINSAliq.CST = vCST_COFINS;
                    rowCOFINSAliq.vBC = Numeros.Formatar_Numero_SQL(vItem.COFINS_BC_Valor, 2);
                    rowCOFINSAliq.pCOFINS = Numeros.Formatar_Numero_SQL(vItem.COFINS_Aliquota, 2);
                    rowCOFINSAliq.vCOFINS = Numeros.Formatar_Numero_SQL(vItem.COFINS_Valor, 2);
                    rowCOFINSAliq.COFINSRow = rowCOFINS;
                    ds.COFINSAliq.AddCOFINSAliqRow(rowCOFINSAliq);
                }
                else if (vCST_COFINS == "04" || vCST_COFINS == "05" || vCST_COFINS == "06" || vCST_COFINS == "07" || vCST_COFINS == "08" || vCST_COFINS == "09")
                {
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSNTRow rowCOFINSNT = ds.COFINSNT.NewCOFINSNTRow();
                    rowCOFINSNT.CST = vCST_COFINS;
                    rowCOFINSNT.COFINSRow = rowCOFINS;
                    ds.COFINSNT.AddCOFINSNTRow(rowCOFINSNT);
                }
                else
                {
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSOutrRow rowCOFINSOutr = ds.COFINSOutr.NewCOFINSOutrRow();
                    rowCOFINSOutr.CST = vCST_COFINS;
                    rowCOFINSOutr.vBC = Numeros.Formatar_Numero_SQL(vItem.COFINS_BC_Valor, 2);
                    rowCOFINSOutr.pCOFINS = Numeros.Formatar_Numero_SQL(vItem.COFINS_Aliquota, 2);
                    rowCOFINSOutr.vCOFINS = Numeros.Formatar_Numero_SQL(vItem.COFINS_Valor, 2);
                    rowCOFINSOutr.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    rowCOFINSOutr.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);
                    rowCOFINSOutr.COFINSRow = rowCOFINS;
                    ds.COFINSOutr.AddCOFINSOutrRow(rowCOFINSOutr);
                }

                // COFINSST
                // Caso a substituição seja avulsa
                if (vCST_COFINS == "05")
                {
                    // Same as PISST for CST "05", using the COFINS fields.
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.COFINSSTRow rowCOFINSST = ds.COFINSST.NewCOFINSSTRow();
                    rowCOFINSST.vBC = Numeros.Formatar_Numero_SQL(vItem.COFINSST_vBC, 2);
                    rowCOFINSST.pCOFINS = Numeros.Formatar_Numero_SQL(vItem.COFINS_Aliquota, 2);
                    rowCOFINSST.vCOFINS = Numeros.Formatar_Numero_SQL(vItem.COFINSST_vCOFINS, 2);
                    rowCOFINSST.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    rowCOFINSST.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);
                    rowCOFINSST.impostoRow = rowimposto;
                    ds.COFINSST.AddCOFINSSTRow(rowCOFINSST);
                }

                // icmsufdest
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // The destination-ICMS group requires model "55", an interstate destination, a
                    // final consumer and a non-contributor recipient. ds.dest[0] exists here
                    // because every model "55" note adds its dest row above.
                    if (rowide.idDest == "2" && rowide.indFinal == "1" && ds.dest[0].indIEDest == "9")
                    {
                        // The group is added only when the origin or the destination state's share
                        // is positive.
                        if (vItem.ICMS_DIFAL_vICMSUFRemet > 0.00m || vItem.ICMS_DIFAL_vICMSUFDest > 0.00m)
                        {
                            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSUFDestRow rowicmsUFDest = ds.ICMSUFDest.NewICMSUFDestRow();
                            rowicmsUFDest.vBCFCPUFDest = Numeros.Formatar_Numero_SQL(vItem.ICMS_DIFAL_vBCUFDest, 2);
                            rowicmsUFDest.vBCUFDest = Numeros.Formatar_Numero_SQL(vItem.ICMS_DIFAL_vBCUFDest, 2);
                            rowicmsUFDest.pFCPUFDest = Numeros.Formatar_Numero_SQL(vItem.ICMS_DIFAL_pFCPUFDest, 2);
                            rowicmsUFDest.pICMSUFDest = Numeros.Formatar_Numero_SQL(vItem.ICMS_DIFAL_pICMSUFDest, 2);
                            rowicmsUFDest.pICMSInter = Numeros.Formatar_Numero_SQL(vItem.ICMS_DIFAL_pICMSInter, 2);
                            rowicmsUFDest.pICMSInterPart = Numeros.Formatar_Numero_SQL(vItem.ICMS_DIFAL_pICMSInterPart, 2);
                            rowicmsUFDest.vFCPUFDest = Numeros.Formatar_Numero_SQL(vItem.ICMS_DIFAL_vFCPUFDest, 2);
                            rowicmsUFDest.vICMSUFDest = Numeros.Formatar_Numero_SQL(vItem.ICMS_DIFAL_vICMSUFDest, 2);
                            rowicmsUFDest.vICMSUFRemet = Numeros.Formatar_Numero_SQL(vItem.ICMS_DIFAL_vICMSUFRemet, 2);
                            rowicmsUFDest.impostoRow = rowimposto;
                            ds.ICMSUFDest.AddICMSUFDestRow(rowicmsUFDest);
                        }
                    }
                }


                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // For model "55", an item with a positive return percentage gets the
                    // returned-tax group, and its returned IPI is added to the vIPIDevol total.
                    if (vItem.ImpostoDevol_pDevol > 0.00m || vItem.ImpostoDevol_pDevol > 0.00m)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.impostoDevolRow rowImpostoDevol = ds.impostoDevol.NewimpostoDevolRow();
                        rowImpostoDevol.pDevol = Numeros.Formatar_Numero_SQL(vItem.ImpostoDevol_pDevol, 2);
                        rowImpostoDevol.vIPIDevol = Numeros.Formatar_Numero_SQL(vItem.ImpostoDevol_vIPIDevol, 2);
                        vTotal_ImpostoDevol_vIPIDevol += vItem.ImpostoDevol_vIPIDevol;
                        rowImpostoDevol.detRow = rowdet;
                        ds.impostoDevol.AddimpostoDevolRow(rowImpostoDevol);
                    }
                }

                // Adicionar informações adicionais do item
                string vInformacoes_Adicionais = string.Empty;
                string vInformacoes_Item = string.Empty;

                // The item's additional text is built in this order: masked code, customer order
                // (pipe style or plain style), lot summary, FCI note, FCP-ST note. It is trimmed,
                // and then the user's own text is appended.
                if (vCodigo != string.Empty)
                    vInformacoes_Adicionais = "SEU COD: " + vCodigo + " ";
                if (vNumero_Pedido != string.Empty)
                {
                    if (clsParametro.Pegar(this.myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        // The pipe style encloses the order, and the position padded to 3 by
                        // Preencher_Zeros, in pipes: order 4500 and position 7 give "|4500|007|".
                        vInformacoes_Adicionais = vInformacoes_Adicionais + "|" + vNumero_Pedido + "|";
                        if (!string.IsNullOrWhiteSpace(vItem.Posicao_Pedido_Compra_Cliente))
                        {
                            vInformacoes_Adicionais = vInformacoes_Adicionais + Texto.Preencher_Zeros(vItem.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }
                    }
                    else
                    {
                        // Plain style, for example "SEU PEDIDO: 4500 / Item: 7".
                        vInformacoes_Adicionais = vInformacoes_Adicionais + "SEU PEDIDO: " + vNumero_Pedido + " ";
                        if (!string.IsNullOrWhiteSpace(vItem.Posicao_Pedido_Compra_Cliente))
                        {
                            vInformacoes_Adicionais = vInformacoes_Adicionais + "/ Item: " + vItem.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }

                // The lot summary is added only when the branch parameter is "1" and the item
                // returns a non-blank summary.
                if (clsParametro.Pegar(this.myConexao, "NFE_INFO_LOTE", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    string vInformacoes = vItem.Pegar_Resumo_Lotes();
                    if (!string.IsNullOrWhiteSpace(vInformacoes))
                    {
                        vInformacoes_Adicionais = vInformacoes_Adicionais + vInformacoes + " ";
                    }
                }

                if (vItem.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    vInformacoes_Adicionais = vInformacoes_Adicionais + " [Resolucao do Senado Federal 13/12, FCI No. " + vItem.Numero_FCI.ToString() + "]";
                }

                if (vItem.ICMS_vFCPST > 0)
                {
                    // The "C2" currency format follows the running thread's current culture, so
                    // the symbol and separators depend on the machine's settings.
                    vInformacoes_Adicionais = vInformacoes_Adicionais + " BC FCP-ST: " + vItem.ICMS_vBCFCPST.ToString("C2") + " FCP-ST: " + vItem.ICMS_vFCPST.ToString("C2") + " ";
                }

                vInformacoes_Adicionais = vInformacoes_Adicionais.Trim();

                // The user's text follows the generated text after one space. If both are blank,
                // infAdProd is empty.
                vInformacoes_Item = (vInformacoes_Adicionais + " " + vItem.NFE_infAdProd_Usuario.Trim()).Trim();
                if (!string.IsNullOrWhiteSpace(vInformacoes_Item))
                {
                    rowdet.infAdProd = vInformacoes_Item;
                }
                else
                {
                    rowdet.infAdProd = string.Empty;
                }

                // Only the generated part, without the user's text, is passed back to the item.
                vItem.Atualizar_Informacao_Adicional_Item(vInformacoes_Adicionais.Trim());
                // Has to remain the last statement of the loop body, because the apportioning
                // tests depend on it.
                vSequencial_Item++;
            }

            // The totals come from the note object, except vII and vIPIDevol, which are the sums
            // built in the item loop.
            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.totalRow rowtotal = ds.total.NewtotalRow();
            rowtotal.infNFeRow = rowinfNFe;
            ds.total.AddtotalRow(rowtotal);

            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.ICMSTotRow rowicmstot = ds.ICMSTot.NewICMSTotRow();
            rowicmstot.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            // Same FCP subtraction as in the item groups, so vICMS and vFCP are reported
            // separately.
            rowicmstot.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP, 2);
            rowicmstot.vICMSDeson = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Desonerado, 2);
            rowicmstot.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            rowicmstot.vST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            rowicmstot.vProd = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            rowicmstot.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            rowicmstot.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            rowicmstot.vDesc = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto, 2);
            rowicmstot.vII = Numeros.Formatar_Numero_SQL(vTotal_Imposto_Importacao, 2);
            rowicmstot.vIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            rowicmstot.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            rowicmstot.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            rowicmstot.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            rowicmstot.vNF = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
            // The estimated tax total is written when positive, otherwise zero.
            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0.0m)
            {
                rowicmstot.vTotTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                rowicmstot.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
            }
            rowicmstot.vFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
            rowicmstot.vICMSUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
            rowicmstot.vICMSUFRemet = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);
            rowicmstot.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCP, 2);
            rowicmstot.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCPST, 2);
            // Retained FCP-ST is always zero, matching the zeroed per-item retained fields.
            rowicmstot.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
            rowicmstot.vIPIDevol = Numeros.Formatar_Numero_SQL(vTotal_ImpostoDevol_vIPIDevol, 2);
            rowicmstot.totalRow = rowtotal;
            ds.ICMSTot.AddICMSTotRow(rowicmstot);

            /* Retenções */
            if (Convert.ToDecimal(dr["fiou_pis_valor_retido_fonte"]) > 0.00m |
                Convert.ToDecimal(dr["fiou_cofins_valor_retido_fonte"]) > 0.00m |
                Convert.ToDecimal(dr["fiou_csll_valor_retido_fonte"]) > 0.00m |
                Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte_bc"]) > 0.00m |
                Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte"]) > 0.00m |
                Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte_bc"]) > 0.00m |
                Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte"]) > 0.00m)
            {
                // The withholding group is added when any of the seven withheld amounts in the
                // procedure row is positive. Each field then receives its amount when positive and
                // zero otherwise. The test converts all seven columns, because the single "|"
                // operator evaluates every operand.
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.retTribRow rowretTrib = ds.retTrib.NewretTribRow();
                if (Convert.ToDecimal(dr["fiou_pis_valor_retido_fonte"]) > 0.00m)
                {
                    rowretTrib.vRetPIS = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_pis_valor_retido_fonte"]), 2);
                }
                else
                {
                    rowretTrib.vRetPIS = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_cofins_valor_retido_fonte"]) > 0.00m)
                {
                    rowretTrib.vRetCOFINS = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_cofins_valor_retido_fonte"]), 2);
                }
                else
                {
                    rowretTrib.vRetCOFINS = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_csll_valor_retido_fonte"]) > 0.00m)
                {
                    rowretTrib.vRetCSLL = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_csll_valor_retido_fonte"]), 2);
                }
                else
                {
                    rowretTrib.vRetCSLL = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte_bc"]) > 0.00m)
                {
                    rowretTrib.vBCIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte_bc"]), 2);
                }
                else
                {
                    rowretTrib.vBCIRRF = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte"]) > 0.00m)
                {
                    rowretTrib.vIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte"]), 2);
                }
                else
                {
                    rowretTrib.vIRRF = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte_bc"]) > 0.00m)
                {
                    rowretTrib.vBCRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte_bc"]), 2);
                }
                else
                {
                    rowretTrib.vBCRetPrev = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte"]) > 0.00m)
                {
                    rowretTrib.vRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte"]), 2);
                }
                else
                {
                    rowretTrib.vRetPrev = Numeros.Formatar_Numero_SQL(0, 2);
                }
                rowretTrib.totalRow = rowtotal;
                ds.retTrib.AddretTribRow(rowretTrib);
            }

            // TRANSPORTE
            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.transpRow rowtransp = ds.transp.NewtranspRow();
            // For model "55", enum value 0 gives "0" and each named value gives its code, with "9"
            // both for no freight and for any other value. Model "65" is always "9". Any other
            // model leaves modFrete unassigned.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // Tipo de frete
                if ((int)objNota_Fiscal.Tipo_Frete == 0)
                    rowtransp.modFrete = "0";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                    rowtransp.modFrete = "1";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                    rowtransp.modFrete = "2";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                    rowtransp.modFrete = "3";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                    rowtransp.modFrete = "4";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                    rowtransp.modFrete = "9";
                else
                    rowtransp.modFrete = "9";
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                rowtransp.modFrete = "9";
            }

            // Wagon and barge are always empty.
            rowtransp.vagao = string.Empty; // Só preenche quando for ferroviário
            rowtransp.balsa = string.Empty; // Só preenche no caso de ser embarcações
            rowtransp.infNFeRow = rowinfNFe;
            ds.transp.AddtranspRow(rowtransp);

            // Transportadoras
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                // Added only when a carrier is set and the model is not "65". The fields come from
                // the note's Transporte data.
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.transportaRow rowtransporta = ds.transporta.NewtransportaRow();
                // Legal entities get CNPJ, natural persons get CPF, and any other type gets both
                // empty. IE is written only for legal entities.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    rowtransporta.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    rowtransporta.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    rowtransporta.CNPJ = string.Empty;
                    rowtransporta.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    rowtransporta.CNPJ = string.Empty;
                    rowtransporta.CPF = string.Empty;
                }
                rowtransporta.xNome = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    rowtransporta.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    rowtransporta.IE = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    // The full address is cleaned, passed to Pegar_Esquerda with 60 and trimmed.
                    // It is empty when blank.
                    rowtransporta.xEnder = Texto.Pegar_Esquerda(this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                }
                else
                {
                    rowtransporta.xEnder = string.Empty;
                }

                // City name and state are written only when the transport address has a city with
                // a non-blank name, or a non-blank state sign.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    rowtransporta.xMun = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    rowtransporta.xMun = string.Empty;
                }

                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                        rowtransporta.UF = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                }
                else
                {
                    rowtransporta.UF = string.Empty;
                }

                rowtransporta.transpRow = rowtransp;
                ds.transporta.AddtransportaRow(rowtransporta);
            }

            // The vehicle row is always created. It is added only when a plate is left after
            // hyphens and spaces are removed.
            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.veicTranspRow rowveicTransp = ds.veicTransp.NewveicTranspRow();

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa) && Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
            {
                // The plate is the Pegar_Direita 7 result of the plate without hyphens and spaces,
                // upper-cased, so "abc-1d23" gives "ABC1D23".
                rowveicTransp.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                {
                    rowveicTransp.UF = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                }
                else
                {
                    rowveicTransp.UF = string.Empty;
                }   
                // RNTC is copied as stored.
                rowveicTransp.RNTC = objNota_Fiscal.Transporte.RNTC;
                rowveicTransp.transpRow = rowtransp;
                ds.veicTransp.AddveicTranspRow(rowveicTransp);
            }

            // The volume row is always created. It is added only when at least one of quantity,
            // species, brand, numbering, net weight or gross weight is present, and
            // vAdicionar_Volume records whether one was.
            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.volRow rowvol = ds.vol.NewvolRow();
            bool vAdicionar_Volume = false;

            if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0.0m)
            {
                // A positive quantity is written as a whole number through Int64. Otherwise zero
                // is written with 2 decimals. Positive weights use 3 decimals.
                rowvol.qVol = Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                vAdicionar_Volume = true;
            }
            else
            {
                rowvol.qVol = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                rowvol.esp = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                vAdicionar_Volume = true;
            }
            else
            {
                rowvol.esp = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                rowvol.marca = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                vAdicionar_Volume = true;
            }
            else
            {
                rowvol.marca = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                rowvol.nVol = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                vAdicionar_Volume = true;
            }
            else
            {
                rowvol.nVol = string.Empty;
            }

            if (objNota_Fiscal.Transporte.Peso_Liquido > 0.0m)
            {
                rowvol.pesoL = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                vAdicionar_Volume = true;
            }
            else
            {
                rowvol.pesoL = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (objNota_Fiscal.Transporte.Peso_Bruto > 0.0m)
            {
                rowvol.pesoB = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                vAdicionar_Volume = true;
            }
            else
            {
                rowvol.pesoB = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (vAdicionar_Volume)
            {
                rowvol.transpRow = rowtransp;
                ds.vol.AddvolRow(rowvol);
            }

            // COBRANÇAS
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65" && objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.A_Vista)
            {
                // Billing is written only when there are receivable titles, the model is not "65"
                // and the payment indicator is not cash. The cobr row is added even when every
                // title came from a renegotiation.
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.cobrRow rowcobr = ds.cobr.NewcobrRow();

                //Linkar a tag cob a tag infNFe
                rowcobr.infNFeRow = rowinfNFe;
                ds.cobr.AddcobrRow(rowcobr);

                // Sum of the listed installments. It feeds the invoice row.
                decimal vValor_Total_Cobranca = 0;

                // Installments are numbered from "001" in list order, counting only titles that
                // did not come from a renegotiation.
                int vSequencial_Cobranca = 1;
                foreach (clsTitulo_Receber vTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    // Se for renegociação não aparece na NF-e, apenas o original
                    if (vTitulo_Receber.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.dupRow rowdup = ds.dup.NewdupRow();
                        rowdup.nDup = Texto.Preencher_Zeros(vSequencial_Cobranca.ToString(), 3);
                        // The due date is Vencimento_Original and the amount is Valor_Emissao.
                        rowdup.dVenc = vTitulo_Receber.Vencimento_Original.ToString("yyyy-MM-dd");
                        rowdup.vDup = Numeros.Formatar_Numero_SQL(vTitulo_Receber.Valor_Emissao, 2);
                        vValor_Total_Cobranca += vTitulo_Receber.Valor_Emissao;
                        rowdup.cobrRow = rowcobr;
                        ds.dup.AdddupRow(rowdup);
                        vSequencial_Cobranca++;
                    }
                }

                // The invoice row is added only when the listed installments sum to more than
                // zero. Gross and net amounts are equal and the discount is zero, so installments
                // of 100.00 and 50.00 give vOrig and vLiq 150.00.
                if (vValor_Total_Cobranca > 0)
                {
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.fatRow rowfat = ds.fat.NewfatRow();
                    rowfat.nFat = objNota_Fiscal.Numero;
                    rowfat.vOrig = Numeros.Formatar_Numero_SQL(vValor_Total_Cobranca, 2);
                    rowfat.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                    rowfat.vLiq = Numeros.Formatar_Numero_SQL(vValor_Total_Cobranca, 2);
                    rowfat.cobrRow = rowcobr;
                    ds.fat.AddfatRow(rowfat);
                }
            }

            // PAGAMENTO
            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.pagRow rowpag = ds.pag.NewpagRow();

            // Change is always zero.
            rowpag.vTroco = Numeros.Formatar_Numero_SQL(0, 2);

            rowpag.infNFeRow = rowinfNFe;
            // The pag row always exists. Every branch below adds at least one detPag row.
            ds.pag.AddpagRow(rowpag);

            // Só informa os pagamentos que não foram renegociados, onde o Titulo_Receber.Titulo_Receber_Destino_Renegociacao.Count == 0
            if (objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                foreach (clsTitulo_Receber vTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    // Payments list titles that were not renegotiated into others. Installments,
                    // by contrast, leave out titles that came from a renegotiation, so the two
                    // filters differ.
                    if (vTitulo_Receber.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.detPagRow rowdetPag = ds.detPag.NewdetPagRow();

                        // indPag is the payment indicator's integer, except for "Outros", which
                        // leaves it empty.
                        if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                        {
                            rowdetPag.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                        }
                        else
                        {
                            rowdetPag.indPag = string.Empty;
                        }

                        if (vTitulo_Receber.Tipo_Pagamento != null)
                        {
                            // tPag is the title's payment type code padded to two digits. "99"
                            // adds the text "Outros", "90" writes a zero amount, and any other
                            // code writes the title's issue value. A title without a payment type
                            // is written as "99" with its value.
                            rowdetPag.tPag = Texto.Preencher_Zeros(((int)vTitulo_Receber.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                            if (rowdetPag.tPag == "99")
                            {
                                rowdetPag.xPag = "Outros";
                                rowdetPag.vPag = Numeros.Formatar_Numero_SQL(vTitulo_Receber.Valor_Emissao, 2);
                            }
                            else if (rowdetPag.tPag == "90")
                            {
                                rowdetPag.xPag = string.Empty;
                                rowdetPag.vPag = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            else
                            {
                                rowdetPag.xPag = string.Empty;
                                rowdetPag.vPag = Numeros.Formatar_Numero_SQL(vTitulo_Receber.Valor_Emissao, 2);
                            }
                        }
                        else
                        {
                            rowdetPag.tPag = "99";
                            rowdetPag.xPag = "Outros";
                            rowdetPag.vPag = Numeros.Formatar_Numero_SQL(vTitulo_Receber.Valor_Emissao, 2);
                        }

                        rowdetPag.pagRow = rowpag;
                        ds.detPag.AdddetPagRow(rowdetPag);
                    }
                }

                //Caso Todos os pagamentos sejam reneociados, então inserir info da pag aqui
                if (ds.detPag.Count == 0)
                {
                    // Reached when every title has renegotiation destinations. One "99" entry is
                    // written for the whole note total. detPag can be empty at this point only in
                    // that case, because the loop above is the only place that fills it.
                    CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.detPagRow rowdetPag = ds.detPag.NewdetPagRow();

                    if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                    {
                        rowdetPag.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                    }
                    else
                    {
                        rowdetPag.indPag = string.Empty;
                    }

                    rowdetPag.tPag = "99";
                    rowdetPag.xPag = "Outros";
                    rowdetPag.vPag = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

                    rowdetPag.pagRow = rowpag;
                    ds.detPag.AdddetPagRow(rowdetPag);
                }
            }
            else //Sem cobrança
            {
                // With no titles at all, a single entry of type "90" is written with a zero amount
                // and no indicator.
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.detPagRow rowdetPag = ds.detPag.NewdetPagRow();

                rowdetPag.indPag = string.Empty;

                rowdetPag.tPag = "90";
                rowdetPag.xPag = string.Empty;
                rowdetPag.vPag = Numeros.Formatar_Numero_SQL(0, 2);

                rowdetPag.pagRow = rowpag;
                ds.detPag.AdddetPagRow(rowdetPag);
            }

            // INFORMAÇÕES ADICIONAIS
            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.infAdicRow rowinfAdic = ds.infAdic.NewinfAdicRow();

            // The complementary text gathers the observations and, depending on branch parameters,
            // our order and the customer order in brackets. The fiscal text gathers the fiscal
            // observations, the transparency note and the DIFAL note, joined by spaces.
            string vInformacoes_Complementares = string.Empty;
            string vInformacoes_Fisco = string.Empty;

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
                vInformacoes_Complementares = this.Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);

            // Observations "X" with our order 123 give "X [NOSSO PEDIDO:123]". With no
            // observations the text is just "[NOSSO PEDIDO:123]".
            if (clsParametro.Pegar(this.myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1" && !string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
            {
                if (vInformacoes_Complementares != string.Empty)
                {
                    vInformacoes_Complementares = string.Format("{0} [NOSSO PEDIDO:{1}]", vInformacoes_Complementares, objNota_Fiscal.Nosso_Pedido);
                }
                else
                {
                    vInformacoes_Complementares = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                }
            }

            if (clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1" && !string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                if (vInformacoes_Complementares != string.Empty)
                {
                    vInformacoes_Complementares = string.Format("{0} [SEU PEDIDO:{1}]", vInformacoes_Complementares, objNota_Fiscal.Pedido_Cliente);
                }
                else
                {
                    vInformacoes_Complementares = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                }
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_infAdFisco))
                vInformacoes_Fisco = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes_infAdFisco);

            // Each later part is appended after one space, so the text starts with a space when
            // the parts before it are empty.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
                vInformacoes_Fisco = string.Format("{0} {1}", vInformacoes_Fisco, objNota_Fiscal.Observacoes_Lei_Transparencia);

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
                vInformacoes_Fisco = string.Format("{0} {1}", vInformacoes_Fisco, objNota_Fiscal.Observacoes_DIFAL);

            if (!string.IsNullOrWhiteSpace(vInformacoes_Complementares))
            {
                // The complementary text is cleaned once more at the end, after the order tags
                // have been added.
                rowinfAdic.infCpl = Pegar_Texto_Acertado(vInformacoes_Complementares);
            }
            else
            {
                rowinfAdic.infCpl = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(vInformacoes_Fisco))
            {
                rowinfAdic.infAdFisco = Pegar_Texto_Acertado(vInformacoes_Fisco);
            }
            else
            {
                rowinfAdic.infAdFisco = string.Empty;
            }

            rowinfAdic.infNFeRow = rowinfNFe;
            ds.infAdic.AddinfAdicRow(rowinfAdic);

            // EXPORTAÇÃO
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                // The export group is added only when the shipping state exists and has a sign.
                // The despatch place is always empty.
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.exportaRow rowexporta = ds.exporta.NewexportaRow();
                rowexporta.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                rowexporta.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                rowexporta.xLocDespacho = string.Empty;
                rowexporta.infNFeRow = rowinfNFe;
                ds.exporta.AddexportaRow(rowexporta);
            }

            // COMPRAS
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                // The purchase group is added whenever the note has a customer order, passed to
                // Pegar_Esquerda with 60 and trimmed. This does not depend on the parameter that
                // decides whether the order also appears in the complementary text.
                CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.compraRow rowcompra = ds.compra.NewcompraRow();
                rowcompra.xNEmp = string.Empty;
                rowcompra.xPed = Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                rowcompra.xCont = string.Empty;
                rowcompra.infNFeRow = rowinfNFe;
                ds.compra.AddcompraRow(rowcompra);
            }

            // RESPONSAVEL TÉCNICO
            CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet.infRespTecRow rowinfRespTec = ds.infRespTec.NewinfRespTecRow();
            // The technical-responsible group is filled from fixed values, not from the note or
            // the branch. idCSRT is empty.
            rowinfRespTec.CNPJ = "00000000000000";
            rowinfRespTec.xContato = "Fulano de Tal";
            rowinfRespTec.email = "suporte@software.example";
            rowinfRespTec.fone = "11900000000";
            rowinfRespTec.idCSRT = string.Empty;
            rowinfRespTec.hashCSRT = new byte[2];
            rowinfRespTec.infNFeRow = rowinfNFe;
            ds.infRespTec.AddinfRespTecRow(rowinfRespTec);

            // The out dataset is assigned only here, after every group has been added.
            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20 = ds;

            // true only means the note had a procedure row. The built dataset is not validated
            // here.
            return true;
        }
    }
}
