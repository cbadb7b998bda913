/*
 * Turns one issued note and its related objects into a typed layout 3.10 NFe data set. A stored
 * procedure row supplies the operation text and the withheld tax amounts, and everything else is
 * read from the note's object graph. Rows are created in document order, and each child is linked
 * to its parent through the typed relation property before it is added, so the whole set forms one
 * tree under a single NFe row. Running sums inside the item loop split note-level charges across
 * items and collect amounts that the totals row needs after the loop.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        #region Methods - Function - Gerar_Dataset_NFe_v310_pl_008f
        /// <summary>
        /// Builds the layout 3.10 NFe data set from an issued note and returns it with its access
        /// key. It returns false, with both outputs set to null, when the procedure finds no row.
        /// Building it changes item objects by clearing masks and saving additional item text.
        /// </summary>
        public bool Gerar_Dataset_NFe_v310_pl_008f(clsNota_Fiscal_Propria objNota_Fiscal, out pl_008f.NewDataSet dsNFe_310_pl_008f, out clsChave_Acesso objChave_Acesso)
        {
            // Holds one item's rounded share, or the last item's leftover, of freight, insurance
            // or other costs. Every apportioning branch assigns it before reading it, so it never
            // carries a value from one charge type to the next or from one item to the next. It is
            // declared here only because all three charge blocks reuse it.
            decimal dblAF;

            dblAF = 0;

            // The procedure receives only the note key. Its first result row supplies the nature
            // of operation description used for natOp and the seven withheld amounts that decide
            // the retTrib group near the end, so both depend on the column names read from rowNFe.
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNFe_Gerar_Dataset_NFe_v310_pl_008f");

            // The note key is sent as a VarChar parameter. Nothing else narrows the procedure, so
            // the row it returns is taken as belonging to this note.
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);

            // This call must finish before Retorno_DataSet is read below. It asks for a DataSet
            // result, and the rest of the method only ever reads the first table of that set.
            this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The offset parameter is read and trimmed before the empty-result check, so it is
            // fetched even when the method goes on to return false. This one string is shared by
            // dhEmi, dhSaiEnt and both dhCont assignments, so all dates in ide always carry the
            // same kind of suffix.
            String strFuso = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();

            // Because the value was already trimmed, a value of only spaces is empty here and
            // skips parsing. Every later date then takes the "zzz" branch.
            if (!string.IsNullOrWhiteSpace(strFuso))
            {
                try
                {
                    // The parameter holds an hour offset that is written without its sign
                    // and with one leading zero. For example, "-3" gives "-03:00". If the
                    // value does not parse, the local offset of the machine is used instead.
                    strFuso = string.Format("-0{0}:00", Math.Abs(Int32.Parse(strFuso)));
                }
                catch
                {
                    // An empty string makes every date below fall back to the "zzz" offset of the
                    // machine running this code.
                    strFuso = string.Empty;
                }
            }

            // With no row from the procedure, both out values are null and the method returns
            // false. Callers must check the result before using them.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_310_pl_008f = null;
                objChave_Acesso = null;
                return false;
            }

            // Only the first row is read, and any further rows from the procedure are ignored. The
            // DataRow stays usable after objSP is released, because the row still belongs to the
            // returned data set, and its withheld tax columns are read again after the item loop.
            DataRow rowNFe = objSP.Retorno_DataSet.Tables[0].Rows[0];

            // Only the procedure object is dropped here. The rest of the method works from rowNFe,
            // which keeps the single row it needs.
            objSP = null;

            // The access key must exist before infNFe, because its Id is "NFe" followed by the
            // key, and ide reuses its code and check digit.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            // A new data set is created on every call, so all of its tables start empty. That is
            // what lets the payment fallback later test ds.pag.Count for this note alone. The set
            // is handed to the out parameter only on the last step.
            pl_008f.NewDataSet ds = new pl_008f.NewDataSet();

            // The root NFe row has no fields of its own and exists so that infNFe has a parent. It
            // follows the same create, fill, link and add order used for every row in this method.
            pl_008f.NewDataSet.NFeRow rowNFe_Novo = ds.NFe.NewNFeRow();

            ds.NFe.AddNFeRow(rowNFe_Novo);

            pl_008f.NewDataSet.infNFeRow rowinfNFe_Novo = ds.infNFe.NewinfNFeRow();

            // The version text is fixed at "3.10" for every note built here, whatever its series
            // or model.
            rowinfNFe_Novo.versao = "3.10";
            rowinfNFe_Novo.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
            // Linking to the root row nests infNFe under NFe. Every top-level group built later
            // (ide, emit, dest, autXML, det, total, transp, cobr, pag, infAdic, exporta and
            // compra) links to rowinfNFe_Novo in turn.
            rowinfNFe_Novo.NFeRow = rowNFe_Novo;

            ds.infNFe.AddinfNFeRow(rowinfNFe_Novo);

            pl_008f.NewDataSet.ideRow rowide_Novo = ds.ide.NewideRow();

            // cUF comes from the issuing branch's state, not from the recipient's, and uses that
            // state's IBGE code as stored.
            rowide_Novo.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            // cNF here and cDV further down both come from the key object. The numeric code and
            // check digit in ide therefore always agree with the key written into the infNFe Id.
            rowide_Novo.cNF = objChave_Acesso.Codigo_Numerico;
            // The nature of operation comes from the procedure row, cut to 60 characters.
            rowide_Novo.natOp = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(rowNFe["fiou_clas_desc"].ToString()), 60).Trim();
            // The payment indicator is the integer value of the enum returned by the note, written
            // as text. The mapping itself belongs to Pegar_Indicador_Forma_Pagamento.
            rowide_Novo.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
            // mod holds the series model ID. The literal "55" and "65" tests throughout the method
            // compare this same ID, so the model decides many of the optional groups below.
            rowide_Novo.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
            // Parsing to Int16 and back drops leading zeros, so a series stored as "001" is
            // written as "1". The series text must therefore be numeric and within the Int16
            // range.
            rowide_Novo.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            // The note number goes through Int64 the same way, so "000123" is written as "123".
            // The number text must be numeric for the conversion to succeed.
            rowide_Novo.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();

            // Dates use the offset from NFE_TIME_ZONE when it is set, and otherwise the offset of
            // the DateTime.
            if (string.IsNullOrWhiteSpace(strFuso))
            {
                rowide_Novo.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                // Only the clock part of the date is formatted here, and the configured suffix is
                // appended, so the DateTime's own offset is not used. With strFuso "-03:00", a
                // time of 10:00:00 is written ending in "T10:00:00-03:00".
                rowide_Novo.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), strFuso);
            }

            // The exit date is handled per model. Model 55 may carry one, while every other model
            // falls to the else branch and gets an empty string.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // An exit date of DateTime.MinValue means none was set, and dhSaiEnt stays
                // unassigned for model 55.
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    if (string.IsNullOrWhiteSpace(strFuso))
                    {
                        rowide_Novo.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        rowide_Novo.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), strFuso);
                    }
                }
            }
            else
            {
                // Models other than 55 always send an empty exit date.
                rowide_Novo.dhSaiEnt = string.Empty;
            }

            // tpNF is "1" only for the Saida movement type. Every other movement type, not only
            // entries, is written as "0".
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
            {
                rowide_Novo.tpNF = "1";
            }
            else
            {
                rowide_Novo.tpNF = "0";
            }

            // idDest is 3 for a recipient with state "EX", 1 when recipient and branch share a
            // state, and 2 otherwise.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
                rowide_Novo.idDest = "3";
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                rowide_Novo.idDest = "1";
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                rowide_Novo.idDest = "2";
            else
                rowide_Novo.idDest = string.Empty;

            // The place of the taxable event is always the branch's city code, whatever the
            // recipient or destination.
            rowide_Novo.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

            // Only model 65 gets the fixed print format "4". Model 55 and any other model both use
            // the integer value of the series' DANFE format enum, so the first and last branches
            // give the same result.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                rowide_Novo.tpImp = ((Int32)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                rowide_Novo.tpImp = "4";
            else
                rowide_Novo.tpImp = ((Int32)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();

            // Series "900" forces emission type 3 no matter what Tipo_Emissao says. Further down
            // it also overwrites dhCont and xJust.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                rowide_Novo.tpEmis = "3";
            else
                rowide_Novo.tpEmis = ((long)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();

            rowide_Novo.cDV = objChave_Acesso.Digito_Verificador.ToString();
            // tpAmb is the integer value of the environment enum. The Homologacao value of that
            // same enum later replaces the recipient's identity and IE data with fixed test
            // values.
            rowide_Novo.tpAmb = ((long)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

            // An unknown purpose is sent as "1".
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido)
                rowide_Novo.finNFe = "1";
            else
                rowide_Novo.finNFe = ((long)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();

            // indFinal and indPres are the integer values of the note's consumer and
            // buyer-presence enums, written without padding.
            rowide_Novo.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            rowide_Novo.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
            // procEmi is always "0". This method produces no other emission process value.
            rowide_Novo.procEmi = "0";
            // Fixed identification of the issuing application.
            rowide_Novo.verProc = "EVRANO ATMOS 1.00";

            // The contingency date and reason are sent only when the emission type is not Normal.
            // The server clock is used rather than the local one.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                // Normal emission sets both contingency fields to empty strings explicitly, so
                // they are never left unassigned.
                rowide_Novo.dhCont = string.Empty;
                rowide_Novo.xJust = string.Empty;
            }
            else
            {
                // The clock is read at build time, so dhCont records when the data set was built,
                // not the note's issue date.
                DateTime dtmAgora = this.myConexao.Pegar_Data_Servidor();

                if (string.IsNullOrWhiteSpace(strFuso))
                {
                    rowide_Novo.dhCont = dtmAgora.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    rowide_Novo.dhCont = string.Format("{0}{1}", dtmAgora.ToString("yyyy-MM-ddTHH:mm:ss"), strFuso);
                }

                // The justification is a fixed message. It is the same text as the one written by
                // the series 900 block below.
                rowide_Novo.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // This runs after the block above, so for series 900 its values replace any set there.
            // This date takes its offset from NFE_TIME_ZONE as above.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                // A second server read is made here. For series 900 with a non-normal emission
                // type, the dhCont from the previous block is replaced by this later reading.
                DateTime dtmAgora = this.myConexao.Pegar_Data_Servidor();

                rowide_Novo.dhCont = string.IsNullOrWhiteSpace(strFuso) ? dtmAgora.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", dtmAgora.ToString("yyyy-MM-ddTHH:mm:ss"), strFuso);
                rowide_Novo.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // The ide row must be linked and added before the reference loop, because every NFref
            // row created there links to rowide_Novo.
            rowide_Novo.infNFeRow = rowinfNFe_Novo;

            ds.ide.AddideRow(rowide_Novo);

            // A referenced own note is sent by its access key when it has one. Without a key, it
            // is sent as a fiscal coupon reference, but only when both the CCF and COO counters
            // are positive. References that meet neither rule are skipped.
            foreach (clsNota_Fiscal_Referenciada objNFeRef in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                // The own-note reference is tested first. A reference that also has
                // Nota_Fiscal_Terceiros set is therefore handled only as an own note.
                if (objNFeRef.Nota_Fiscal_Propria != null)
                {
                    // The referenced note's Nota_Fiscal_Eletronica and Chave_Acesso objects are
                    // dereferenced here, so both must be present for any own-note reference.
                    if (objNFeRef.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        pl_008f.NewDataSet.NFrefRow rowNFref_Novo = ds.NFref.NewNFrefRow();

                        // The referenced key is copied as stored into refNFe. refCTe is set empty
                        // so that the row carries exactly one key.
                        rowNFref_Novo.refNFe = objNFeRef.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        rowNFref_Novo.refCTe = string.Empty;
                        rowNFref_Novo.ideRow = rowide_Novo;

                        ds.NFref.AddNFrefRow(rowNFref_Novo);
                    }
                    else if (objNFeRef.Nota_Fiscal_Propria.ECF_CCF > 0 && objNFeRef.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        // The coupon reference still needs a parent NFref row. That row has empty
                        // refNFe and refCTe and only carries the refECF child.
                        pl_008f.NewDataSet.NFrefRow rowNFref_Novo = ds.NFref.NewNFrefRow();

                        rowNFref_Novo.refNFe = string.Empty;
                        rowNFref_Novo.refCTe = string.Empty;
                        rowNFref_Novo.ideRow = rowide_Novo;

                        ds.NFref.AddNFrefRow(rowNFref_Novo);

                        pl_008f.NewDataSet.refECFRow rowrefECFRow_Novo = ds.refECF.NewrefECFRow();

                        // The coupon model comes from the referenced note's own series model, not
                        // from the note being built.
                        rowrefECFRow_Novo.mod = objNFeRef.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        // The COO counter of the referenced note is written as its plain text
                        // form.
                        rowrefECFRow_Novo.nCOO = objNFeRef.Nota_Fiscal_Propria.ECF_COO.ToString();
                        // The device number is always sent as "2", whatever note is being
                        // referenced.
                        rowrefECFRow_Novo.nECF = "2";
                        rowrefECFRow_Novo.NFrefRow = rowNFref_Novo;

                        ds.refECF.AddrefECFRow(rowrefECFRow_Novo);
                    }
                }
                else if (objNFeRef.Nota_Fiscal_Terceiros != null)
                {
                    // Third-party references without an access key are left out.
                    if (objNFeRef.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // The row is created only after the key check passed, so third-party
                        // references without a key never leave empty NFref rows.
                        pl_008f.NewDataSet.NFrefRow rowNFref_Novo = ds.NFref.NewNFrefRow();

                        // A third-party document of model 57 is referenced as a transport document
                        // key (refCTe). Any other model goes in refNFe.
                        if (objNFeRef.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            rowNFref_Novo.refNFe = string.Empty;
                            rowNFref_Novo.refCTe = objNFeRef.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                        }
                        else
                        {
                            rowNFref_Novo.refNFe = objNFeRef.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            rowNFref_Novo.refCTe = string.Empty;
                        }

                        // Both model branches link to the same ide row, so own and third-party
                        // references appear side by side under ide, in loop order.
                        rowNFref_Novo.ideRow = rowide_Novo;

                        ds.NFref.AddNFrefRow(rowNFref_Novo);
                    }
                }
            }

            // The issuer group is always built, and it is filled only from the note's branch
            // (Filial) data.
            pl_008f.NewDataSet.emitRow rowEmit_Novo = ds.emit.NewemitRow();

            // The CNPJ is padded with zeros to 14 digits.
            rowEmit_Novo.CNPJ = Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            // The company and trade names are copied as stored, while most address fields below
            // pass through Pegar_Texto_Acertado.
            rowEmit_Novo.xNome = objNota_Fiscal.Filial.Razao_Social;
            rowEmit_Novo.xFant = objNota_Fiscal.Filial.Fantasia;

            // IEST is taken from the recipient's state and set only when that state has a
            // non-empty value.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.IE_Substituto_Tributario != string.Empty)
            {
                rowEmit_Novo.IEST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.IE_Substituto_Tributario;
            }

            // The issuer is always identified by CNPJ, so its CPF is always empty.
            rowEmit_Novo.CPF = string.Empty;

            // The municipal registration and CNAE are sent together, and only when IM is filled.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                rowEmit_Novo.IM = objNota_Fiscal.Filial.IM;
                rowEmit_Novo.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                rowEmit_Novo.IM = string.Empty;
                rowEmit_Novo.CNAE = string.Empty;
            }

            // The branch IE is copied as stored, unlike the recipient IE, which is reduced to its
            // digits.
            rowEmit_Novo.IE = objNota_Fiscal.Filial.IE;
            // CRT is the integer value of the branch regime enum. The same regime decides, for
            // each item, whether ICMS groups are chosen by CST or by CSOSN.
            rowEmit_Novo.CRT = ((long)objNota_Fiscal.Filial.Regime_Tributario).ToString();
            rowEmit_Novo.infNFeRow = rowinfNFe_Novo;

            ds.emit.AddemitRow(rowEmit_Novo);

            // The issuer address is a child of emit, not of infNFe, so it links to rowEmit_Novo.
            pl_008f.NewDataSet.enderEmitRow rowenderEmit_Novo = ds.enderEmit.NewenderEmitRow();

            rowenderEmit_Novo.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            rowenderEmit_Novo.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

            // The complement goes through the text helper only when it has visible characters. A
            // blank complement becomes an empty string.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
                rowenderEmit_Novo.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            else
                rowenderEmit_Novo.xCpl = string.Empty;

            rowenderEmit_Novo.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            // The city code and state abbreviation are copied as stored. Only names and street
            // fields pass through the text helper.
            rowenderEmit_Novo.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            rowenderEmit_Novo.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            rowenderEmit_Novo.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            rowenderEmit_Novo.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            // The country code and name are fixed literals, so the issuer address is always
            // written as domestic, whatever its city record holds.
            rowenderEmit_Novo.cPais = "1058";
            rowenderEmit_Novo.xPais = "BRASIL";
            // The issuer phone goes through the text helper but is not cut, unlike the recipient
            // phone, which is cut to 14 characters.
            rowenderEmit_Novo.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            rowenderEmit_Novo.emitRow = rowEmit_Novo;

            ds.enderEmit.AddenderEmitRow(rowenderEmit_Novo);

            // The recipient group is always built for model 55. For model 65, it is built only
            // when the recipient has a valid CPF. The non-short-circuit "|" evaluates both sides.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" | (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
            {
                // The dest row is created only inside this branch. A model 65 note whose recipient
                // has no valid CPF is written with no recipient group at all.
                pl_008f.NewDataSet.destRow rowdest_Novo = ds.dest.NewdestRow();

                // In the test environment, the real recipient identity is replaced by fixed test
                // values. A foreign recipient gets the value in idEstrangeiro instead of CNPJ.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // The state abbreviation is uppercased here, so "ex" also counts as foreign in
                    // the test environment.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        rowdest_Novo.CNPJ = "99999999000191";
                        rowdest_Novo.CPF = string.Empty;
                        rowdest_Novo.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        rowdest_Novo.CNPJ = string.Empty;
                        rowdest_Novo.CPF = string.Empty;
                        rowdest_Novo.idEstrangeiro = "99999999000191";
                    }

                    rowdest_Novo.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // All three identifiers are copied as stored, with no digit stripping. Which
                    // of them is filled depends on the recipient record.
                    rowdest_Novo.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    rowdest_Novo.CPF = objNota_Fiscal.Destinatario.CPF;
                    rowdest_Novo.idEstrangeiro = objNota_Fiscal.Destinatario.ID_Estrangeiro;

                    // Only models 55 and 65 can reach this point, because the enclosing condition
                    // admits no other model, so xNome is always set by one of these two branches.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        rowdest_Novo.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // A model 65 recipient named "CONSUMIDOR" (compared after trimming and
                        // uppercasing) is sent with no name.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                            rowdest_Novo.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        else
                            rowdest_Novo.xNome = string.Empty;
                    }
                }

                // IE indicators are worked out only for domestic recipients outside the test
                // environment. Foreign recipients and test runs always use 9 with an empty IE,
                // ISUF and IM.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && !(objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao))
                {
                    // Model 65 is settled before the person type is looked at, so client and
                    // supplier data are never read for it here.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // Model 65 recipients are always sent as non-contributors.
                        rowdest_Novo.indIEDest = "9";
                        rowdest_Novo.IE = string.Empty;
                    }
                    else
                    {
                        // A recipient that is neither client nor supplier counts as a legal
                        // entity. If it is also not a client or supplier in the branch below,
                        // indIEDest and IE are left unset.
                        bool bPessoaFisica = false;

                        // Client data is checked before supplier data. A recipient that is both
                        // takes its person type from the client record.
                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            bPessoaFisica = (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica);
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            bPessoaFisica = (objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica);
                        }

                        // A recipient that is not an individual follows the client and supplier IE
                        // rules. An individual follows the IP rule in the else branch.
                        if (!bPessoaFisica)
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // A client marked as not an ICMS contributor gets indicator 9
                                // whatever its IE holds.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    rowdest_Novo.indIEDest = "9";
                                    rowdest_Novo.IE = string.Empty;
                                }
                                else
                                {
                                    // Only the exact text "ISENTO" counts as exempt (indicator 2).
                                    // Any other IE is sent with its non-digit characters removed.
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        rowdest_Novo.indIEDest = "2";
                                        rowdest_Novo.IE = string.Empty;
                                    }
                                    else
                                    {
                                        rowdest_Novo.indIEDest = "1";
                                        // Only digits are kept, so an IE written as "12.345-6" is
                                        // sent as "123456".
                                        rowdest_Novo.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                    }
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                // Suppliers follow the same ISENTO and digit rules as clients but
                                // have no non-contributor flag. On this path, a supplier is never
                                // given indicator 9.
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    rowdest_Novo.indIEDest = "2";
                                    rowdest_Novo.IE = string.Empty;
                                }
                                else
                                {
                                    rowdest_Novo.indIEDest = "1";
                                    rowdest_Novo.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        else
                        {
                            // An individual is sent as a contributor only when the IP field is
                            // filled, using its digits as the IE.
                            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                            {
                                rowdest_Novo.indIEDest = "1";
                                // The IP value is reduced to its digits and sent as the IE, with
                                // indicator 1.
                                rowdest_Novo.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                            }
                            else
                            {
                                rowdest_Novo.indIEDest = "9";
                                rowdest_Novo.IE = string.Empty;
                            }
                        }
                    }

                    // SUFRAMA and the municipal registration are copied for every domestic
                    // recipient outside the test environment, including model 65, even when they
                    // are empty.
                    rowdest_Novo.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    rowdest_Novo.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    rowdest_Novo.indIEDest = "9";
                    rowdest_Novo.IE = string.Empty;
                    rowdest_Novo.ISUF = string.Empty;
                    rowdest_Novo.IM = string.Empty;
                }

                // The e-mail is cut to its first 60 characters.
                rowdest_Novo.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);
                // dest links straight to infNFe. Its address row below links to rowdest_Novo
                // instead.
                rowdest_Novo.infNFeRow = rowinfNFe_Novo;

                ds.dest.AdddestRow(rowdest_Novo);

                // For model 65, the recipient address is sent only for a client whose code is not
                // "000000".
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" | (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                {
                    // For model 55 the address is always written. The row is created only when
                    // this branch runs, so no empty enderDest row is left behind.
                    pl_008f.NewDataSet.enderDestRow rowEnderDest_Novo = ds.enderDest.NewenderDestRow();

                    // The street goes through the text helper first and is then cut to 60
                    // characters, so the limit applies to the adjusted text.
                    rowEnderDest_Novo.xLgr = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                    rowEnderDest_Novo.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                    // The complement is tested after adjustment, so text that the helper reduces
                    // to nothing is written as an empty string.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                    {
                        rowEnderDest_Novo.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        rowEnderDest_Novo.xCpl = string.Empty;
                    }

                    // An empty district is sent as "?" so that the field is never blank.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                    {
                        rowEnderDest_Novo.xBairro = "?";
                    }
                    else
                    {
                        rowEnderDest_Novo.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }

                    // A foreign address uses the fixed code 9999999 with "EXTERIOR", and an empty
                    // CEP and phone.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        rowEnderDest_Novo.cMun = "9999999";
                        rowEnderDest_Novo.xMun = "EXTERIOR";
                    }
                    else
                    {
                        rowEnderDest_Novo.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        rowEnderDest_Novo.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }

                    // The state abbreviation is copied as stored even for a foreign recipient,
                    // where it holds the "EX" value tested around it.
                    rowEnderDest_Novo.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // A domestic CEP is copied as stored, with no digit stripping or padding.
                        rowEnderDest_Novo.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        rowEnderDest_Novo.CEP = string.Empty;
                    }

                    // Unlike the issuer's country, the recipient's country comes from the city's
                    // country record (BACEN code and name), so a foreign city supplies its own
                    // country.
                    rowEnderDest_Novo.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    rowEnderDest_Novo.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // A non-empty phone is cut to its first 14 characters with no digit
                        // stripping, so punctuation counts toward the limit.
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                            rowEnderDest_Novo.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
                        else
                            rowEnderDest_Novo.fone = string.Empty;
                    }
                    else
                    {
                        rowEnderDest_Novo.fone = string.Empty;
                    }

                    rowEnderDest_Novo.destRow = rowdest_Novo;

                    ds.enderDest.AddenderDestRow(rowEnderDest_Novo);
                }
            }

            // Each access entry adds one autXML row under infNFe, in list order. An empty list
            // adds none.
            foreach (clsNota_Fiscal_Propria_Acesso_XML objAcessoXML in objNota_Fiscal.Acesso_XML)
            {
                pl_008f.NewDataSet.autXMLRow rowAutXML = ds.autXML.NewautXMLRow();

                // An entry with both CNPJ and CPF empty still adds a row, with neither field set.
                if (objAcessoXML.CNPJ != string.Empty)
                {
                    // CNPJ wins when both are filled, so CPF is set empty and the two are never
                    // sent together.
                    rowAutXML.CNPJ = objAcessoXML.CNPJ;
                    rowAutXML.CPF = string.Empty;
                }
                else if (objAcessoXML.CPF != string.Empty)
                {
                    rowAutXML.CNPJ = string.Empty;
                    rowAutXML.CPF = objAcessoXML.CPF;
                }

                rowAutXML.infNFeRow = rowinfNFe_Novo;

                ds.autXML.AddautXMLRow(rowAutXML);
            }

            // These four sums hold what earlier items already received of freight, insurance,
            // other costs and discount, so the last item can take the total minus the sum. They
            // live outside the loop and are never reset inside it.
            decimal dblAFrete = 0;
            decimal dblASeg = 0;
            decimal dblADesp = 0;
            decimal dblATDesc = 0;
            // dblADesc, dblAPIS and dblACOFINS add up the item ICMS, PIS and COFINS exemption
            // values for the total vDesc. dblAII adds up II values only for items that get an II
            // group. Only the totals row reads these four.
            decimal dblADesc = 0;
            decimal dblAPIS = 0;
            decimal dblACOFINS = 0;
            decimal dblAII = 0;

            // The item counter starts at 1. It is written as nItem and compared with Itens.Count
            // to find the last item. It is raised only at the very end of each pass, so every
            // apportioning test in one pass sees the same value.
            int intItemNFe = 1;

            foreach (clsNota_Fiscal_Propria_Item objNota_Fiscal_Item in objNota_Fiscal.Itens)
            {
                // These running sums feed the vDesc total after the loop. They count every item,
                // whether or not it has a discount.
                dblADesc += objNota_Fiscal_Item.ICMS_Valor_Desoneracao;
                dblAPIS += objNota_Fiscal_Item.PIS_Valor_Desoneracao;
                dblACOFINS += objNota_Fiscal_Item.COFINS_Valor_Desoneracao;
                
                // The det row is added before its content is known. infAdProd is filled on this
                // same row near the end of the pass, through the kept reference.
                pl_008f.NewDataSet.detRow rowdet_Novo = ds.det.NewdetRow();

                rowdet_Novo.nItem = intItemNFe.ToString();

                rowdet_Novo.infNFeRow = rowinfNFe_Novo;

                ds.det.AdddetRow(rowdet_Novo);

                // The prod row is created now but added only after all its fields, including the
                // apportioned values, have been set.
                pl_008f.NewDataSet.prodRow rowprod_Novo = ds.prod.NewprodRow();

                // These strings are reset for every item. strDesc becomes xProd, while strSeuCod
                // and strNPedidoCliente feed both the order fields and the item's additional text.
                string strDesc = string.Empty;
                string strSeuCod = string.Empty;
                string strNPedidoCliente = string.Empty;

                // The three parameters below are read once per item, per branch. Only the value
                // "1" turns each feature on.
                if (clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                        strSeuCod = Pegar_Texto_Acertado(objNota_Fiscal_Item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));

                // The order number is kept only when this parameter is "1" for the branch and the
                // item's order number is not empty.
                if (clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                    if (objNota_Fiscal_Item.Numero_Pedido_Cliente != string.Empty)
                        strNPedidoCliente = Pegar_Texto_Acertado(objNota_Fiscal_Item.Numero_Pedido_Cliente);

                // cProd always uses the item's own code. The customer-specific code from
                // NFE_CODE_MASK never replaces it and appears only in the additional text.
                rowprod_Novo.cProd = Pegar_Texto_Acertado(objNota_Fiscal_Item.Codigo);

                // cEAN here and cEANTrib below use the same GTIN test, so both are either the
                // product's GTIN or empty.
                if (objNota_Fiscal_Item.Produto.Codigo_GTIN != string.Empty)
                    rowprod_Novo.cEAN = objNota_Fiscal_Item.Produto.Codigo_GTIN;
                else
                    rowprod_Novo.cEAN = string.Empty;

                // With the description mask on, the masked description is preferred, and the plain
                // description is only a fallback when the masked one is empty.
                if (clsParametro.Pegar(this.myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (objNota_Fiscal_Item.Descricao_Mascarada != string.Empty)
                        strDesc = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao_Mascarada);
                    else
                        strDesc = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao);
                }
                else
                {
                    strDesc = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao);
                    // When description masking is off, the item's mask is cleared.
                    objNota_Fiscal_Item.Limpar_Mascara();
                }

                rowprod_Novo.xProd = strDesc;

                // Goods send the product's NCM as stored.
                if (!objNota_Fiscal_Item.Produto.Eh_Servico)
                {
                    rowprod_Novo.NCM = objNota_Fiscal_Item.Produto.NCM;
                }
                else
                {
                    // Services are sent with NCM "00".
                    rowprod_Novo.NCM = "00";
                }

                rowprod_Novo.NVE = string.Empty;
                rowprod_Novo.EXTIPI = string.Empty;
                // Only the digits of the CFOP ID are kept, so "1.234" is sent as "1234". The same
                // digits-only value drives the fuel and II checks later in the pass.
                rowprod_Novo.CFOP = Texto.Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);
                // The commercial unit and the taxable unit below are both the item's unit ID after
                // the text helper.
                rowprod_Novo.uCom = Pegar_Texto_Acertado(objNota_Fiscal_Item.Unidade_Medida.ID);

                // Quantities use 4 decimals and unit values 10. The taxable quantity and unit copy
                // the commercial ones.
                rowprod_Novo.qCom = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Quantidade, 4);
                rowprod_Novo.vUnCom = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Valor_Unitario, 10);
                // vProd is the item's product total with 2 decimals. The same total is the weight
                // used to split freight, insurance, discount and other costs below.
                rowprod_Novo.vProd = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Total_Produto_Servico, 2);

                if (objNota_Fiscal_Item.Produto.Codigo_GTIN != string.Empty)
                {
                    rowprod_Novo.cEANTrib = objNota_Fiscal_Item.Produto.Codigo_GTIN;
                }
                else
                {
                    rowprod_Novo.cEANTrib = string.Empty;
                }

                rowprod_Novo.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Item.Unidade_Medida.ID);
                rowprod_Novo.qTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Quantidade, 4);
                rowprod_Novo.vUnTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Valor_Unitario, 10);

                // Items flagged as not entering the note total are sent with indTot 0.
                if (!objNota_Fiscal_Item.Item_Entra_Total_Nota)
                {
                    rowprod_Novo.indTot = "0";
                }
                else
                {
                    rowprod_Novo.indTot = "1";
                }

                // xPed is filled only from the order number kept under NFE_PEDIDO_CLIENTE. With
                // that parameter off, xPed is always empty even when the item has an order number.
                if (!string.IsNullOrWhiteSpace(strNPedidoCliente))
                {
                    // The customer order number is cut to 15 characters.
                    rowprod_Novo.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(strNPedidoCliente, 15));
                }
                else
                {
                    rowprod_Novo.xPed = string.Empty;
                }

                // nItemPed depends only on the item's order position, not on whether an order
                // number was kept.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                {
                    // The per-customer mask parameter is keyed by the client ID, so it is read
                    // only when Destinatario.Cliente is set.
                    string strMascaraItemPedido = string.Empty;

                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        strMascaraItemPedido = string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);

                        // This mask parameter is read without the branch argument, unlike the
                        // per-branch parameters in this loop, and defaults to empty when it is
                        // absent.
                        strMascaraItemPedido = clsParametro.Pegar(this.myConexao, strMascaraItemPedido, string.Empty).Valor;
                    }

                    if (!string.IsNullOrWhiteSpace(strMascaraItemPedido))
                    {
                        try
                        {
                            // The position is shown as a number using the mask. For example, a
                            // mask "000" turns "7" into "007". If the value is not numeric, or the
                            // mask is rejected, the raw text is sent.
                            rowprod_Novo.nItemPed = Convert.ToInt32(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente).ToString(strMascaraItemPedido);
                        }
                        catch
                        {
                            // When conversion or formatting fails, the position text is sent
                            // unchanged.
                            rowprod_Novo.nItemPed = objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        rowprod_Novo.nItemPed = objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    rowprod_Novo.nItemPed = string.Empty;
                }

                // An empty Guid means there is no FCI number.
                if (objNota_Fiscal_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    rowprod_Novo.nFCI = objNota_Fiscal_Item.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    rowprod_Novo.nFCI = string.Empty;
                }

                // nRECOPI is always empty.
                rowprod_Novo.nRECOPI = string.Empty;
                // Each apportioned field starts at zero, so every path leaves a value.
                rowprod_Novo.vFrete = Numeros.Formatar_Numero_SQL(0m, 2);
                rowprod_Novo.vSeg = Numeros.Formatar_Numero_SQL(0m, 2);
                rowprod_Novo.vDesc = Numeros.Formatar_Numero_SQL(0m, 2);
                rowprod_Novo.vOutro = Numeros.Formatar_Numero_SQL(0m, 2);

                // Items must be visited in order, because the split depends on intItemNFe reaching
                // Itens.Count on the last item.
                if (objNota_Fiscal.Total_Frete > 0)
                {
                    // With a single item the whole amount goes to it, and no proportion or
                    // rounding is applied.
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        rowprod_Novo.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    }
                    else if (intItemNFe < objNota_Fiscal.Itens.Count)
                    {
                        // Freight is split in proportion to each item's share of the product total
                        // and rounded to cents, half away from zero. For example, 10.00 of freight
                        // over items of 30.00, 30.00 and 40.00 (total 100.00) gives 3.00 and 3.00
                        // here, and the last item takes the rest.
                        dblAF = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Frete, 2, MidpointRounding.AwayFromZero);

                        // Keeps a running total of the freight already given out, so the last item
                        // can take whatever is left.
                        dblAFrete += dblAF;

                        rowprod_Novo.vFrete = Numeros.Formatar_Numero_SQL(dblAF, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && intItemNFe == objNota_Fiscal.Itens.Count)
                    {
                        // The last item gets the total minus what earlier items received, so the
                        // item values add up exactly to Total_Frete despite rounding. For example,
                        // 10.00 over three equal items gives 3.33, 3.33 and then 3.34.
                        dblAF = objNota_Fiscal.Total_Frete - dblAFrete;

                        rowprod_Novo.vFrete = Numeros.Formatar_Numero_SQL(dblAF, 2);
                    }
                }
                else
                {
                    rowprod_Novo.vFrete = Numeros.Formatar_Numero_SQL(0m, 2);
                }

                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        rowprod_Novo.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    }
                    else if (intItemNFe < objNota_Fiscal.Itens.Count)
                    {
                        // Insurance is split the same way as freight. dblAF is reused here, so it
                        // holds no freight value past this point.
                        dblAF = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Seguro, 2, MidpointRounding.AwayFromZero);

                        dblASeg += dblAF;

                        rowprod_Novo.vSeg = Numeros.Formatar_Numero_SQL(dblAF, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && intItemNFe == objNota_Fiscal.Itens.Count)
                    {
                        // The last item takes the leftover insurance, so the item values add up to
                        // Total_Seguro.
                        dblAF = objNota_Fiscal.Total_Seguro - dblASeg;

                        rowprod_Novo.vSeg = Numeros.Formatar_Numero_SQL(dblAF, 2);
                    }
                }
                else
                {
                    rowprod_Novo.vSeg = Numeros.Formatar_Numero_SQL(0m, 2);
                }

                // The item's discount starts at zero on every pass. When the note has no discount,
                // the item gets only its exemption values added below.
                decimal dblTDesc = 0;

                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        dblTDesc = objNota_Fiscal.Total_Desconto;
                    }
                    else if (intItemNFe < objNota_Fiscal.Itens.Count)
                    {
                        // Discount is split in proportion to each item's product total, rounded to
                        // cents. dblATDesc collects the values given so far for the leftover on
                        // the last item.
                        dblTDesc = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Desconto, 2, MidpointRounding.AwayFromZero);

                        dblATDesc += dblTDesc;
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && intItemNFe == objNota_Fiscal.Itens.Count)
                    {
                        // The last item takes whatever discount is left after rounding. For
                        // example, 1.00 over three equal items gives 0.33, 0.33 and 0.34.
                        dblTDesc = objNota_Fiscal.Total_Desconto - dblATDesc;
                    }
                }

                // The ICMS, PIS and COFINS exemption values of the item are added to its
                // apportioned discount. The same three values are summed into dblADesc, dblAPIS
                // and dblACOFINS, and the invoice total adds them to Total_Desconto, so the item
                // and total discounts stay consistent.
                dblTDesc = dblTDesc + objNota_Fiscal_Item.ICMS_Valor_Desoneracao + objNota_Fiscal_Item.PIS_Valor_Desoneracao + objNota_Fiscal_Item.COFINS_Valor_Desoneracao;

                // A sum of zero or less is written as zero, so a negative leftover never reaches
                // vDesc.
                if (dblTDesc > 0)
                {
                    rowprod_Novo.vDesc = Numeros.Formatar_Numero_SQL(dblTDesc, 2);
                }
                else
                {
                    rowprod_Novo.vDesc = Numeros.Formatar_Numero_SQL(0m, 2);
                }

                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        rowprod_Novo.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    }
                    else if (intItemNFe < objNota_Fiscal.Itens.Count)
                    {
                        // Other costs are split the same way as freight, with the last item taking
                        // the rounding leftover.
                        dblAF = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Despesas_Acessorias, 2, MidpointRounding.AwayFromZero);

                        dblADesp += dblAF;

                        rowprod_Novo.vOutro = Numeros.Formatar_Numero_SQL(dblAF, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && intItemNFe == objNota_Fiscal.Itens.Count)
                    {
                        // The leftover keeps the item vOutro values adding up to
                        // Total_Despesas_Acessorias.
                        dblAF = objNota_Fiscal.Total_Despesas_Acessorias - dblADesp;

                        rowprod_Novo.vOutro = Numeros.Formatar_Numero_SQL(dblAF, 2);
                    }
                }
                else
                {
                    rowprod_Novo.vOutro = Numeros.Formatar_Numero_SQL(0m, 2);
                }

                // The prod row links to its det row. The DI, detExport and comb rows below all
                // link to rowprod_Novo, so it must be added first.
                rowprod_Novo.detRow = rowdet_Novo;

                ds.prod.AddprodRow(rowprod_Novo);

                // Import declarations, and their additions, become children of this item's prod
                // row.
                foreach (clsNota_Fiscal_Propria_Item_DI objDI in objNota_Fiscal_Item.Declaracoes_Importacao)
                {
                    pl_008f.NewDataSet.DIRow rowDI_Novo = ds.DI.NewDIRow();

                    rowDI_Novo.nDI = Pegar_Texto_Acertado(objDI.Numero);
                    // The registration and clearance dates are written as dates only, in
                    // yyyy-MM-dd form, with no time or offset.
                    rowDI_Novo.dDI = objDI.Data_Registro.ToString("yyyy-MM-dd");
                    rowDI_Novo.xLocDesemb = Pegar_Texto_Acertado(objDI.Local_Desembaraco);
                    rowDI_Novo.UFDesemb = Pegar_Texto_Acertado(objDI.UF_Desembaraco);
                    rowDI_Novo.dDesemb = objDI.Data_Desembaraco.ToString("yyyy-MM-dd");
                    // The transport route and the intermediation type are the integer values of
                    // their enums.
                    rowDI_Novo.tpViaTransp = ((int)objDI.Via_Transporte).ToString();
                    rowDI_Novo.vAFRMM = Numeros.Formatar_Numero_SQL(objDI.Valor_AFRMM, 2);
                    rowDI_Novo.tpIntermedio = ((int)objDI.Tipo_Intermediacao).ToString();
                    // The acquirer CNPJ is copied as stored, even when it is empty.
                    rowDI_Novo.CNPJ = objDI.Adquirente_CNPJ;

                    // A missing acquirer state becomes an empty string rather than leaving the
                    // field unset.
                    if (objDI.Adquirente_UF != null)
                        rowDI_Novo.UFTerceiro = objDI.Adquirente_UF.Sigla;
                    else
                        rowDI_Novo.UFTerceiro = string.Empty;

                    rowDI_Novo.cExportador = Pegar_Texto_Acertado(objDI.Codigo_Exportador);

                    rowDI_Novo.prodRow = rowprod_Novo;

                    ds.DI.AddDIRow(rowDI_Novo);

                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objDIA in objDI.Adicoes)
                    {
                        pl_008f.NewDataSet.adiRow rowadi_Novo = ds.adi.NewadiRow();

                        // The addition number and its sequence are written with 0 decimals.
                        rowadi_Novo.nAdicao = Numeros.Formatar_Numero_SQL(objDIA.Numero, 0);
                        rowadi_Novo.nSeqAdic = Numeros.Formatar_Numero_SQL(objDIA.Sequencial, 0);
                        rowadi_Novo.cFabricante = Pegar_Texto_Acertado(objDIA.Codigo_Fabricante);
                        rowadi_Novo.vDescDI = Numeros.Formatar_Numero_SQL(objDIA.Valor_Desconto, 2);
                        rowadi_Novo.nDraw = Pegar_Texto_Acertado(objDIA.Numero_Drawback);

                        rowadi_Novo.DIRow = rowDI_Novo;

                        ds.adi.AddadiRow(rowadi_Novo);
                    }
                }

                // Each export entry adds one detExport row with its drawback number, whether or
                // not a registration number follows.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao objExport in objNota_Fiscal_Item.Informacoes_Exportacao)
                {
                    pl_008f.NewDataSet.detExportRow rowDetExport_Novo = ds.detExport.NewdetExportRow();

                    rowDetExport_Novo.nDraw = Pegar_Texto_Acertado(objExport.Numero_Drawback);
                    rowDetExport_Novo.prodRow = rowprod_Novo;

                    ds.detExport.AdddetExportRow(rowDetExport_Novo);

                    // An export-indicator child is added only when a registration number exists.
                    // It needs Chave_Acesso_Referenciada to be set.
                    if (!string.IsNullOrWhiteSpace(objExport.Numero_Registro_Exportacao))
                    {
                        pl_008f.NewDataSet.exportIndRow rowExportInd_Novo = ds.exportInd.NewexportIndRow();

                        rowExportInd_Novo.nRE = objExport.Numero_Registro_Exportacao;
                        rowExportInd_Novo.chNFe = objExport.Chave_Acesso_Referenciada.Chave_Acesso;
                        // The exported quantity uses 2 decimals, while qCom above uses 4.
                        rowExportInd_Novo.qExport = Numeros.Formatar_Numero_SQL(objExport.Quantidade_Exportado, 2);

                        rowExportInd_Novo.detExportRow = rowDetExport_Novo;

                        ds.exportInd.AddexportIndRow(rowExportInd_Novo);
                    }
                }

                // strCfop is the digits-only CFOP, the same value written into CFOP, so
                // punctuation never affects the list test below.
                string strCfop = Texto.Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);

                // Only the CFOP codes listed here produce a fuel group. Non-digits are stripped
                // from the CFOP first, so a value like "5.656" still matches.
                if (strCfop == "1651" | strCfop == "1652" | strCfop == "1653" | strCfop == "1658" | strCfop == "1659" | strCfop == "1660" | strCfop == "1661" | strCfop == "1662" | strCfop == "1663" | strCfop == "1664" | strCfop == "2651" | strCfop == "2652" | strCfop == "2653" | strCfop == "2658" | strCfop == "2659" | strCfop == "2660" | strCfop == "2661" | strCfop == "2662" | strCfop == "2663" | strCfop == "2664" | strCfop == "3651" | strCfop == "3652" | strCfop == "3653" | strCfop == "5651" | strCfop == "5652" | strCfop == "5653" | strCfop == "5654" | strCfop == "5655" | strCfop == "5656" | strCfop == "5657" | strCfop == "5658" | strCfop == "5659" | strCfop == "5660" | strCfop == "5661" | strCfop == "5662" | strCfop == "5663" | strCfop == "5664" | strCfop == "5665" | strCfop == "5666" | strCfop == "5667" | strCfop == "6651" | strCfop == "6652" | strCfop == "6653" | strCfop == "6654" | strCfop == "6655" | strCfop == "6656" | strCfop == "6657" | strCfop == "6658" | strCfop == "6659" | strCfop == "6660" | strCfop == "6661" | strCfop == "6662" | strCfop == "6663" | strCfop == "6664" | strCfop == "6665" | strCfop == "6666" | strCfop == "6667" | strCfop == "7651" | strCfop == "7654" | strCfop == "7667")
                {
                    // The fuel row is created only for a listed CFOP, and it always links to this
                    // item's prod row.
                    pl_008f.NewDataSet.combRow rowComb_Novo = ds.comb.NewcombRow();

                    if (objNota_Fiscal_Item.Produto.Codigo_ANP != null)
                    {
                        // cProdANP is the ID of the product's ANP record when one is attached.
                        rowComb_Novo.cProdANP = objNota_Fiscal_Item.Produto.Codigo_ANP.ID;

                        // The gas mix percentage, with 4 decimals, is sent only for this one ANP
                        // product code.
                        if (objNota_Fiscal_Item.Produto.Codigo_ANP.ID == "210203001")
                        {
                            rowComb_Novo.pMixGN = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Produto.Percentual_Gas_Natural, 4);
                        }
                        else
                        {
                            rowComb_Novo.pMixGN = Numeros.Formatar_Numero_SQL(0m, 2);
                        }
                    }
                    else
                    {
                        // Without an ANP record, the code is empty and the gas mix is zero.
                        rowComb_Novo.cProdANP = string.Empty;
                        rowComb_Novo.pMixGN = Numeros.Formatar_Numero_SQL(0m, 2);
                    }

                    // The consumption state is the recipient's state.
                    rowComb_Novo.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    rowComb_Novo.prodRow = rowprod_Novo;

                    ds.comb.AddcombRow(rowComb_Novo);
                }

                // Each item gets exactly one imposto row. The ICMS, IPI, II, PIS and COFINS rows
                // below all link to it.
                pl_008f.NewDataSet.impostoRow rowImposto_Novo = ds.imposto.NewimpostoRow();

                rowImposto_Novo.detRow = rowdet_Novo;

                // A zero or negative transparency amount is written as zero.
                if (objNota_Fiscal_Item.Lei_Transparencia_Valor_Total > 0m)
                {
                    rowImposto_Novo.vTotTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Lei_Transparencia_Valor_Total, 2);
                }
                else
                {
                    rowImposto_Novo.vTotTrib = Numeros.Formatar_Numero_SQL(0m, 2);
                }

                ds.imposto.AddimpostoRow(rowImposto_Novo);

                // The origin, CST and CSOSN are worked out for each item before the group is
                // chosen. The origin is used by both the CST groups and the CSOSN groups.
                string strCSTOrig = string.Empty;
                string strCSTICMS = string.Empty;
                string strCSOSN = string.Empty;

                // The ICMS parent row is always added, even when the chosen code matches no case
                // and no child group follows.
                pl_008f.NewDataSet.ICMSRow rowICMS_Novo = ds.ICMS.NewICMSRow();

                rowICMS_Novo.impostoRow = rowImposto_Novo;

                ds.ICMS.AddICMSRow(rowICMS_Novo);

                // An origin that is missing or blank becomes "0".
                if (objNota_Fiscal_Item.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_ICMS_Origem.ID))
                {
                    strCSTOrig = objNota_Fiscal_Item.CST_ICMS_Origem.ID;

                    if (strCSTOrig == string.Empty)
                    {
                        strCSTOrig = "0";
                    }
                }
                else
                {
                    strCSTOrig = "0";
                }

                // The CST is read for every item, including items of Simples Nacional branches,
                // where the switch below uses the CSOSN instead.
                strCSTICMS = objNota_Fiscal_Item.CST_ICMS.ID;

                // A blank CSOSN leaves strCSOSN empty. Only a Simples Nacional branch then
                // replaces it.
                if (objNota_Fiscal_Item.CSOSN != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CSOSN.ID))
                {
                    strCSOSN = objNota_Fiscal_Item.CSOSN.ID;
                }

                // A Simples Nacional branch with no CSOSN on the item uses 101.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    if (string.IsNullOrWhiteSpace(strCSOSN))
                    {
                        strCSOSN = "101";
                    }
                }

                // Regular branches choose the ICMS group by CST, and Simples Nacional branches
                // choose it by CSOSN. A code that matches no case leaves the ICMS row with no
                // child group.
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    switch (strCSTICMS)
                    {
                        // For CST 00, modBC is fixed at "0", and the base, rate and value come
                        // from the item as stored.
                        case "00":
                            pl_008f.NewDataSet.ICMS00Row rowICMS00_Novo = ds.ICMS00.NewICMS00Row();

                            rowICMS00_Novo.orig = strCSTOrig;
                            rowICMS00_Novo.CST = "00";
                            rowICMS00_Novo.modBC = "0";
                            rowICMS00_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            rowICMS00_Novo.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            rowICMS00_Novo.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor, 2);

                            rowICMS00_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMS00.AddICMS00Row(rowICMS00_Novo);
                            break;

                        // Besides the normal ICMS values, CST 10 fixes modBCST at "4", takes the
                        // MVA from the item's IVA and always sends pRedBCST as zero.
                        case "10":
                            pl_008f.NewDataSet.ICMS10Row rowICMS10_Novo = ds.ICMS10.NewICMS10Row();

                            rowICMS10_Novo.orig = strCSTOrig;
                            rowICMS10_Novo.CST = "10";
                            rowICMS10_Novo.modBC = "0";
                            rowICMS10_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            rowICMS10_Novo.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            rowICMS10_Novo.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor, 2);
                            rowICMS10_Novo.modBCST = "4";
                            rowICMS10_Novo.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            rowICMS10_Novo.pRedBCST = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS10_Novo.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            // The ST rate is the internal ICMS rate of the recipient's state, not
                            // a value stored on the item.
                            rowICMS10_Novo.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            rowICMS10_Novo.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);

                            rowICMS10_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMS10.AddICMS10Row(rowICMS10_Novo);
                            break;

                        // For CST 20, pRedBC comes from ICMS_Reducao_Aliquota. The exemption value
                        // is always zero and motDesICMS is fixed at "9".
                        case "20":
                            pl_008f.NewDataSet.ICMS20Row rowICMS20_Novo = ds.ICMS20.NewICMS20Row();

                            rowICMS20_Novo.orig = strCSTOrig;
                            rowICMS20_Novo.CST = "20";
                            rowICMS20_Novo.modBC = "0";
                            rowICMS20_Novo.pRedBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            rowICMS20_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            rowICMS20_Novo.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            rowICMS20_Novo.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor, 2);
                            rowICMS20_Novo.vICMSDeson = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS20_Novo.motDesICMS = "9";

                            rowICMS20_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMS20.AddICMS20Row(rowICMS20_Novo);
                            break;

                        // CST 30 has no ICMS base or value of its own, only ST fields, which are
                        // set the same way as for CST 10.
                        case "30":
                            pl_008f.NewDataSet.ICMS30Row rowICMS30_Novo = ds.ICMS30.NewICMS30Row();

                            rowICMS30_Novo.orig = strCSTOrig;
                            rowICMS30_Novo.CST = "30";
                            rowICMS30_Novo.modBCST = "4";
                            rowICMS30_Novo.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            rowICMS30_Novo.pRedBCST = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS30_Novo.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            rowICMS30_Novo.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            rowICMS30_Novo.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            rowICMS30_Novo.vICMSDeson = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS30_Novo.motDesICMS = "9";

                            rowICMS30_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMS30.AddICMS30Row(rowICMS30_Novo);
                            break;

                        // These three CSTs share one group, and its CST field keeps the item's own
                        // code, so "41" stays "41".
                        case "40":
                        case "41":
                        case "50":
                            pl_008f.NewDataSet.ICMS40Row rowICMS40_Novo = ds.ICMS40.NewICMS40Row();

                            rowICMS40_Novo.orig = strCSTOrig;
                            rowICMS40_Novo.CST = strCSTICMS;
                            rowICMS40_Novo.vICMSDeson = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS40_Novo.motDesICMS = "9";

                            rowICMS40_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMS40.AddICMS40Row(rowICMS40_Novo);
                            break;

                        // For CST 51, vICMSOp, pDif and vICMSDif are always zero, so only the
                        // item's ICMS value describes the tax.
                        case "51":
                            pl_008f.NewDataSet.ICMS51Row rowICMS51_Novo = ds.ICMS51.NewICMS51Row();

                            rowICMS51_Novo.orig = strCSTOrig;
                            rowICMS51_Novo.CST = "51";
                            rowICMS51_Novo.modBC = "0";
                            rowICMS51_Novo.pRedBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            rowICMS51_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            rowICMS51_Novo.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            rowICMS51_Novo.vICMSOp = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS51_Novo.pDif = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS51_Novo.vICMSDif = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS51_Novo.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor, 2);

                            rowICMS51_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMS51.AddICMS51Row(rowICMS51_Novo);
                            break;

                        // For CST 60, only the origin varies between items, and both withheld ST
                        // fields are fixed.
                        case "60":
                            pl_008f.NewDataSet.ICMS60Row rowICMS60_Novo = ds.ICMS60.NewICMS60Row();

                            rowICMS60_Novo.orig = strCSTOrig;
                            rowICMS60_Novo.CST = "60";
                            // ST already withheld is sent as zero.
                            rowICMS60_Novo.vBCSTRet = "0";
                            rowICMS60_Novo.vICMSSTRet = "0";

                            rowICMS60_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMS60.AddICMS60Row(rowICMS60_Novo);
                            break;

                        // CST 70 combines the CST 20 reduced base fields with the CST 10 ST
                        // fields.
                        case "70":
                            pl_008f.NewDataSet.ICMS70Row rowICMS70_Novo = ds.ICMS70.NewICMS70Row();

                            rowICMS70_Novo.orig = strCSTOrig;
                            rowICMS70_Novo.CST = "70";
                            rowICMS70_Novo.modBC = "0";
                            rowICMS70_Novo.pRedBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            rowICMS70_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            rowICMS70_Novo.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            rowICMS70_Novo.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor, 2);
                            rowICMS70_Novo.modBCST = "4";
                            rowICMS70_Novo.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            rowICMS70_Novo.pRedBCST = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS70_Novo.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            rowICMS70_Novo.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            rowICMS70_Novo.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            rowICMS70_Novo.vICMSDeson = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS70_Novo.motDesICMS = "9";

                            rowICMS70_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMS70.AddICMS70Row(rowICMS70_Novo);
                            break;

                        // CST 90 fills every ICMS and ST field the same way as CST 70, including
                        // the base reduction.
                        case "90":
                            pl_008f.NewDataSet.ICMS90Row rowICMS90_Novo = ds.ICMS90.NewICMS90Row();

                            rowICMS90_Novo.orig = strCSTOrig;
                            rowICMS90_Novo.CST = "90";
                            rowICMS90_Novo.modBC = "0";
                            rowICMS90_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            rowICMS90_Novo.pRedBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            rowICMS90_Novo.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            rowICMS90_Novo.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor, 2);
                            rowICMS90_Novo.modBCST = "4";
                            rowICMS90_Novo.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            rowICMS90_Novo.pRedBCST = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS90_Novo.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            rowICMS90_Novo.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            rowICMS90_Novo.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            rowICMS90_Novo.vICMSDeson = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMS90_Novo.motDesICMS = "9";

                            rowICMS90_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMS90.AddICMS90Row(rowICMS90_Novo);
                            break;
                    }
                }
                else
                {
                    // For Simples Nacional branches, the CSOSN picks the group. An unmatched value
                    // leaves only the empty ICMS parent row.
                    switch (strCSOSN)
                    {
                        // CSOSN 101 sends the branch's Simples rate and the credit derived from
                        // it, both with 2 decimals.
                        case "101":
                            pl_008f.NewDataSet.ICMSSN101Row rowICMSSN101_Novo = ds.ICMSSN101.NewICMSSN101Row();

                            rowICMSSN101_Novo.orig = strCSTOrig;
                            rowICMSSN101_Novo.CSOSN = "101";
                            rowICMSSN101_Novo.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // The credit is the Simples rate as a percentage of the product total.
                            // For example, 2.5 on 200.00 gives 5.00.
                            rowICMSSN101_Novo.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100m * objNota_Fiscal_Item.Total_Produto_Servico, 2);

                            rowICMSSN101_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMSSN101.AddICMSSN101Row(rowICMSSN101_Novo);
                            break;

                        // These four CSOSNs share one group that carries only the origin and the
                        // CSOSN, so "300" is written as "300".
                        case "102":
                        case "103":
                        case "300":
                        case "400":
                            pl_008f.NewDataSet.ICMSSN102Row rowICMSSN102_Novo = ds.ICMSSN102.NewICMSSN102Row();

                            rowICMSSN102_Novo.orig = strCSTOrig;
                            rowICMSSN102_Novo.CSOSN = strCSOSN;

                            rowICMSSN102_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMSSN102.AddICMSSN102Row(rowICMSSN102_Novo);
                            break;

                        // CSOSN 201 carries ST fields like CST 10, plus the same Simples credit as
                        // CSOSN 101.
                        case "201":
                            pl_008f.NewDataSet.ICMSSN201Row rowICMSSN201_Novo = ds.ICMSSN201.NewICMSSN201Row();

                            rowICMSSN201_Novo.orig = strCSTOrig;
                            rowICMSSN201_Novo.CSOSN = "201";
                            rowICMSSN201_Novo.modBCST = "4";

                            // A zero or negative IVA is written as a zero MVA instead of the raw
                            // value.
                            if (objNota_Fiscal_Item.IVA > 0m)
                            {
                                rowICMSSN201_Novo.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            }
                            else
                            {
                                rowICMSSN201_Novo.pMVAST = Numeros.Formatar_Numero_SQL(0m, 2);
                            }

                            rowICMSSN201_Novo.pRedBCST = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMSSN201_Novo.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            rowICMSSN201_Novo.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            rowICMSSN201_Novo.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            rowICMSSN201_Novo.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            rowICMSSN201_Novo.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100m * objNota_Fiscal_Item.Total_Produto_Servico, 2);

                            rowICMSSN201_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMSSN201.AddICMSSN201Row(rowICMSSN201_Novo);
                            break;

                        // CSOSNs 202 and 203 carry ST fields but no credit fields.
                        case "202":
                        case "203":
                            pl_008f.NewDataSet.ICMSSN202Row rowICMSSN202_Novo = ds.ICMSSN202.NewICMSSN202Row();

                            rowICMSSN202_Novo.orig = strCSTOrig;
                            rowICMSSN202_Novo.CSOSN = strCSOSN;
                            rowICMSSN202_Novo.modBCST = "4";

                            if (objNota_Fiscal_Item.IVA > 0m)
                            {
                                rowICMSSN202_Novo.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            }
                            else
                            {
                                rowICMSSN202_Novo.pMVAST = Numeros.Formatar_Numero_SQL(0m, 2);
                            }

                            rowICMSSN202_Novo.pRedBCST = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMSSN202_Novo.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            rowICMSSN202_Novo.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            rowICMSSN202_Novo.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);

                            rowICMSSN202_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMSSN202.AddICMSSN202Row(rowICMSSN202_Novo);
                            break;

                        // CSOSN 500 writes fixed zeros for the withheld ST fields, so only the
                        // origin varies.
                        case "500":
                            pl_008f.NewDataSet.ICMSSN500Row rowICMSSN500_Novo = ds.ICMSSN500.NewICMSSN500Row();

                            rowICMSSN500_Novo.orig = strCSTOrig;
                            rowICMSSN500_Novo.CSOSN = "500";
                            rowICMSSN500_Novo.vBCSTRet = "0";
                            rowICMSSN500_Novo.vICMSSTRet = "0";

                            rowICMSSN500_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMSSN500.AddICMSSN500Row(rowICMSSN500_Novo);
                            break;

                        // CSOSN 900 fills its own ICMS, ST and credit fields. The reduction and
                        // the MVA are written as zero when they are not positive.
                        case "900":
                            pl_008f.NewDataSet.ICMSSN900Row rowICMSSN900_Novo = ds.ICMSSN900.NewICMSSN900Row();

                            rowICMSSN900_Novo.orig = strCSTOrig;
                            rowICMSSN900_Novo.CSOSN = "900";
                            rowICMSSN900_Novo.modBC = "0";
                            rowICMSSN900_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);

                            if (objNota_Fiscal_Item.ICMS_Reducao_Aliquota > 0m)
                            {
                                rowICMSSN900_Novo.pRedBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            }
                            else
                            {
                                rowICMSSN900_Novo.pRedBC = Numeros.Formatar_Numero_SQL(0m, 2);
                            }

                            rowICMSSN900_Novo.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            rowICMSSN900_Novo.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor, 2);
                            rowICMSSN900_Novo.modBCST = "4";

                            if (objNota_Fiscal_Item.IVA > 0m)
                            {
                                rowICMSSN900_Novo.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            }
                            else
                            {
                                rowICMSSN900_Novo.pMVAST = Numeros.Formatar_Numero_SQL(0m, 2);
                            }

                            rowICMSSN900_Novo.pRedBCST = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowICMSSN900_Novo.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            rowICMSSN900_Novo.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            rowICMSSN900_Novo.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);

                            // The credit is filled only when both the product total and the rate
                            // are positive. Otherwise both fields are "0".
                            if (objNota_Fiscal_Item.Total_Produto_Servico > 0m && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0m)
                            {
                                rowICMSSN900_Novo.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                rowICMSSN900_Novo.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100m * objNota_Fiscal_Item.Total_Produto_Servico, 2);
                            }
                            else
                            {
                                rowICMSSN900_Novo.pCredSN = "0";
                                rowICMSSN900_Novo.vCredICMSSN = "0";
                            }

                            rowICMSSN900_Novo.ICMSRow = rowICMS_Novo;

                            ds.ICMSSN900.AddICMSSN900Row(rowICMSSN900_Novo);
                            break;
                    }
                }

                // Model 65 never carries IPI.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    // An IPI group is written when the item has a CST or a positive rate, using
                    // "|" with both sides evaluated. A missing CST with a positive rate defaults
                    // to 50.
                    if ((objNota_Fiscal_Item.CST_IPI != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_IPI.ID)) | (objNota_Fiscal_Item.IPI_Aliquota > 0))
                    {
                        // The IPI parent is created only inside this test, so an item with no IPI
                        // CST and no positive rate has no IPI group.
                        pl_008f.NewDataSet.IPIRow rowIpi_Novo = ds.IPI.NewIPIRow();

                        // The class, producer CNPJ and seal code are always empty, and the seal
                        // quantity is zero.
                        rowIpi_Novo.clEnq = string.Empty;
                        rowIpi_Novo.CNPJProd = string.Empty;
                        rowIpi_Novo.cSelo = string.Empty;
                        rowIpi_Novo.qSelo = Numeros.Formatar_Numero_SQL(0m, 2);

                        // A blank framing code is sent as "999".
                        if (string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CENQ_IPI))
                            rowIpi_Novo.cEnq = "999";
                        else
                            rowIpi_Novo.cEnq = objNota_Fiscal_Item.CENQ_IPI;

                        rowIpi_Novo.impostoRow = rowImposto_Novo;

                        ds.IPI.AddIPIRow(rowIpi_Novo);

                        string strCSTIPI = string.Empty;

                        // An item with no CST object that got here through its positive rate is
                        // given CST "50", one of the taxed codes below, so it gets an IPITrib row.
                        if (objNota_Fiscal_Item.CST_IPI == null)
                            strCSTIPI = "50";
                        else
                            strCSTIPI = objNota_Fiscal_Item.CST_IPI.ID;

                        // CSTs 00, 49, 50 and 99 are taxed groups. Every other code goes to the
                        // non-taxed group.
                        if (strCSTIPI == "00" | strCSTIPI == "49" | strCSTIPI == "50" | strCSTIPI == "99")
                        {
                            pl_008f.NewDataSet.IPITribRow rowIPITrib_Novo = ds.IPITrib.NewIPITribRow();

                            rowIPITrib_Novo.CST = strCSTIPI;

                            // When no IPI base is stored but a rate exists, the product total is
                            // used as the base.
                            if (objNota_Fiscal_Item.IPI_BC_Valor > 0m)
                            {
                                rowIPITrib_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_BC_Valor, 2);
                            }
                            else
                            {
                                if (objNota_Fiscal_Item.IPI_Aliquota > 0m)
                                {
                                    rowIPITrib_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Total_Produto_Servico, 2);
                                }
                                else
                                {
                                    rowIPITrib_Novo.vBC = Numeros.Formatar_Numero_SQL(0m, 2);
                                }
                            }

                            // The rate and value are copied from the item. The quantity-based
                            // fields are always zero.
                            rowIPITrib_Novo.pIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_Aliquota, 2);
                            rowIPITrib_Novo.vIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_Valor, 2);
                            rowIPITrib_Novo.qUnid = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowIPITrib_Novo.vUnid = Numeros.Formatar_Numero_SQL(0m, 2);
                            rowIPITrib_Novo.IPIRow = rowIpi_Novo;

                            ds.IPITrib.AddIPITribRow(rowIPITrib_Novo);
                        }
                        else
                        {
                            // The non-taxed IPI group carries only the CST.
                            pl_008f.NewDataSet.IPINTRow rowIpint_Novo = ds.IPINT.NewIPINTRow();

                            rowIpint_Novo.CST = strCSTIPI;
                            rowIpint_Novo.IPIRow = rowIpi_Novo;

                            ds.IPINT.AddIPINTRow(rowIpint_Novo);
                        }
                    }
                }

                // bII decides both whether this item adds an II group and whether its II value
                // counts toward the total vII.
                bool bII = false;

                // The digits-only CFOP is worked out again here and equals the value used for the
                // fuel test.
                strCfop = Texto.Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);

                // A positive II base or value always adds an II group. Without either, import
                // CFOPs (starting with "3") add it, except for the five codes listed.
                if (objNota_Fiscal_Item.II_BC_Valor > 0 || objNota_Fiscal_Item.II_Valor > 0)
                {
                    bII = true;
                }
                else
                {
                    // Only the first digit is checked. "3102" starts with "3" and gets an II group
                    // even with zero base and value, while "3201" is one of the exceptions.
                    if (Texto.Pegar_Esquerda(strCfop, 1) == "3")
                    {
                        if (strCfop == "3201" | strCfop == "3202" | strCfop == "3211" | strCfop == "3503" | strCfop == "3553")
                        {
                            bII = false;
                        }
                        else
                        {
                            bII = true;
                        }
                    }
                    else
                    {
                        bII = false;
                    }
                }

                if (bII)
                {
                    pl_008f.NewDataSet.IIRow rowII_Novo = ds.II.NewIIRow();

                    // All four II fields are written, so an import item without II amounts sends
                    // zero in each field.
                    rowII_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_BC_Valor, 2);
                    rowII_Novo.vDespAdu = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_Valor_Despesas_Aduaneiras, 2);
                    rowII_Novo.vII = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_Valor, 2);
                    rowII_Novo.vIOF = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_Valor_IOF, 2);

                    dblAII += objNota_Fiscal_Item.II_Valor;

                    rowII_Novo.impostoRow = rowImposto_Novo;

                    ds.II.AddIIRow(rowII_Novo);
                }

                // There is one PIS parent per item, created before the CST is worked out. Exactly
                // one of PISAliq, PISNT or PISOutr follows it.
                pl_008f.NewDataSet.PISRow rowPIS_Novo = ds.PIS.NewPISRow();

                rowPIS_Novo.impostoRow = rowImposto_Novo;

                ds.PIS.AddPISRow(rowPIS_Novo);

                string strCSTPIS = string.Empty;

                // With no PIS CST, a positive PIS value defaults to 01 and anything else to 08.
                if (objNota_Fiscal_Item.CST_PIS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_PIS.ID))
                {
                    if (objNota_Fiscal_Item.PIS_Valor > 0)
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
                    strCSTPIS = objNota_Fiscal_Item.CST_PIS.ID;
                }

                // 01 and 02 go to the rate group. 04 and 06 to 09 are non-taxed. Every other code,
                // including 05, goes to the "other" group.
                if (strCSTPIS == "01" || strCSTPIS == "02")
                {
                    pl_008f.NewDataSet.PISAliqRow rowPisAliq_Novo = ds.PISAliq.NewPISAliqRow();

                    rowPisAliq_Novo.CST = strCSTPIS;
                    // The base, rate and value are copied from the item as stored.
                    rowPisAliq_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_BC_Valor, 2);
                    rowPisAliq_Novo.pPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Aliquota, 2);
                    rowPisAliq_Novo.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Valor, 2);
                    rowPisAliq_Novo.PISRow = rowPIS_Novo;

                    ds.PISAliq.AddPISAliqRow(rowPisAliq_Novo);
                }
                else if (strCSTPIS == "04" | strCSTPIS == "06" | strCSTPIS == "07" | strCSTPIS == "08" | strCSTPIS == "09")
                {
                    pl_008f.NewDataSet.PISNTRow rowPisNT_Novo = ds.PISNT.NewPISNTRow();

                    rowPisNT_Novo.CST = strCSTPIS;
                    rowPisNT_Novo.PISRow = rowPIS_Novo;

                    ds.PISNT.AddPISNTRow(rowPisNT_Novo);
                }
                else
                {
                    // Any CST outside the two lists, such as "49" or "99", goes to the PISOutr
                    // group, with both quantity fields set to zero.
                    pl_008f.NewDataSet.PISOutrRow rowPisOutr_Novo = ds.PISOutr.NewPISOutrRow();

                    rowPisOutr_Novo.CST = strCSTPIS;
                    rowPisOutr_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_BC_Valor, 2);
                    rowPisOutr_Novo.pPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Aliquota, 2);
                    rowPisOutr_Novo.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Valor, 2);
                    rowPisOutr_Novo.qBCProd = Numeros.Formatar_Numero_SQL(0m, 2);
                    rowPisOutr_Novo.vAliqProd = Numeros.Formatar_Numero_SQL(0m, 2);
                    rowPisOutr_Novo.PISRow = rowPIS_Novo;

                    ds.PISOutr.AddPISOutrRow(rowPisOutr_Novo);
                }

                // The COFINS parent is always added and links to the same imposto row as PIS.
                pl_008f.NewDataSet.COFINSRow rowCOFINS_Novo = ds.COFINS.NewCOFINSRow();

                rowCOFINS_Novo.impostoRow = rowImposto_Novo;

                ds.COFINS.AddCOFINSRow(rowCOFINS_Novo);

                string strCST = string.Empty;

                // The COFINS CST follows the same defaults and grouping as PIS above.
                if (objNota_Fiscal_Item.CST_COFINS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_COFINS.ID))
                {
                    if (objNota_Fiscal_Item.COFINS_Valor > 0)
                    {
                        strCST = "01";
                    }
                    else
                    {
                        strCST = "08";
                    }
                }
                else
                {
                    strCST = objNota_Fiscal_Item.CST_COFINS.ID;
                }

                // Codes 01 and 02 go to the rate group with the item's base, rate and value.
                if (strCST == "01" || strCST == "02")
                {
                    pl_008f.NewDataSet.COFINSAliqRow rowCOFINSAliq_Novo = ds.COFINSAliq.NewCOFINSAliqRow();

                    rowCOFINSAliq_Novo.CST = strCST;
                    rowCOFINSAliq_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_BC_Valor, 2);
                    rowCOFINSAliq_Novo.pCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Aliquota, 2);
                    rowCOFINSAliq_Novo.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Valor, 2);
                    rowCOFINSAliq_Novo.COFINSRow = rowCOFINS_Novo;

                    ds.COFINSAliq.AddCOFINSAliqRow(rowCOFINSAliq_Novo);
                }
                else if (strCST == "04" | strCST == "06" | strCST == "07" | strCST == "08" | strCST == "09")
                {
                    pl_008f.NewDataSet.COFINSNTRow rowCOFINSNT_Novo = ds.COFINSNT.NewCOFINSNTRow();

                    rowCOFINSNT_Novo.CST = strCST;
                    rowCOFINSNT_Novo.COFINSRow = rowCOFINS_Novo;

                    ds.COFINSNT.AddCOFINSNTRow(rowCOFINSNT_Novo);
                }
                else
                {
                    // Other COFINS codes send the base, rate and value, with both quantity fields
                    // set to zero.
                    pl_008f.NewDataSet.COFINSOutrRow rowCOFINSOutr_Novo = ds.COFINSOutr.NewCOFINSOutrRow();

                    rowCOFINSOutr_Novo.CST = strCST;
                    rowCOFINSOutr_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_BC_Valor, 2);
                    rowCOFINSOutr_Novo.pCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Aliquota, 2);
                    rowCOFINSOutr_Novo.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Valor, 2);
                    rowCOFINSOutr_Novo.qBCProd = Numeros.Formatar_Numero_SQL(0m, 2);
                    rowCOFINSOutr_Novo.vAliqProd = Numeros.Formatar_Numero_SQL(0m, 2);
                    rowCOFINSOutr_Novo.COFINSRow = rowCOFINS_Novo;

                    ds.COFINSOutr.AddCOFINSOutrRow(rowCOFINSOutr_Novo);
                }

                // The item text starts empty on every pass and is built from the customer code and
                // the order parts.
                string strInfoComplItem = string.Empty;

                if (strSeuCod != string.Empty)
                {
                    // The customer code part ends with a space, which the Trim below removes when
                    // nothing follows it.
                    strInfoComplItem = strInfoComplItem + "SEU COD: " + strSeuCod + " ";
                }

                if (strNPedidoCliente != string.Empty)
                {
                    // In the ANFAVEA format, the order and item are wrapped in "|", with the
                    // position zero-padded to 3 digits. For example, order 123 with item 7 gives
                    // "|123|007|".
                    if (clsParametro.Pegar(this.myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        // In this format the order number is written between bars, so an order
                        // "123" gives "|123|".
                        strInfoComplItem = strInfoComplItem + "|" + strNPedidoCliente + "|";

                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            strInfoComplItem = strInfoComplItem + Texto.Preencher_Zeros(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }
                    }
                    else
                    {
                        // The plain format has no space after the colon and adds "/ Item:" when a
                        // position exists, so order "123" with position "7" gives "SEU PEDIDO:123
                        // / Item: 7".
                        strInfoComplItem = strInfoComplItem + "SEU PEDIDO:" + strNPedidoCliente + " ";

                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            strInfoComplItem = strInfoComplItem + "/ Item: " + objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }

                // Trimming drops the trailing space left by the code or order parts.
                strInfoComplItem = strInfoComplItem.Trim();

                if (!string.IsNullOrWhiteSpace(strInfoComplItem))
                {
                    // infAdProd gets the trimmed text, and an empty result is stored as an empty
                    // string.
                    rowdet_Novo.infAdProd = strInfoComplItem;
                }
                else
                {
                    rowdet_Novo.infAdProd = string.Empty;
                }

                // The FCI note is added after infAdProd was already set, so it goes only into the
                // text saved on the item, not into the XML field.
                if (objNota_Fiscal_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    // With empty item text the result starts with a space, which the Trim in the
                    // next call removes.
                    strInfoComplItem = string.Format("{0} [Resolucao do Senado Federal 13/12, FCI No. {1}]", strInfoComplItem, objNota_Fiscal_Item.Numero_FCI.ToString());
                }

                // This changes the item object that was passed in, as a side effect of building
                // the data set.
                objNota_Fiscal_Item.Atualizar_Informacao_Adicional_Item(strInfoComplItem.Trim());

                // Raising the counter last keeps the last-item tests correct on the next pass.
                intItemNFe += 1;
            }

            // total links to infNFe. ICMSTot and retTrib are its children.
            pl_008f.NewDataSet.totalRow rowTotal_Novo = ds.total.NewtotalRow();

            rowTotal_Novo.infNFeRow = rowinfNFe_Novo;

            ds.total.AddtotalRow(rowTotal_Novo);

            pl_008f.NewDataSet.ICMSTotRow rowICMSTot_Novo = ds.ICMSTot.NewICMSTotRow();

            // The totals are copied from note-level properties, not summed from the item rows
            // above. The only exceptions are vDesc and vII.
            rowICMSTot_Novo.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            rowICMSTot_Novo.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor, 2);
            // The total ICMS exemption is always zero.
            rowICMSTot_Novo.vICMSDeson = Numeros.Formatar_Numero_SQL(0m, 2);
            rowICMSTot_Novo.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            rowICMSTot_Novo.vST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            // vProd uses Total_Produtos_Servicos, while the apportioning in the item loop divides
            // by Total_Quantidade_x_Unitario.
            rowICMSTot_Novo.vProd = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            rowICMSTot_Novo.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            rowICMSTot_Novo.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            // The total discount must include the exemption sums collected in the item loop, to
            // match the per-item vDesc values, which already contain them.
            rowICMSTot_Novo.vDesc = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto + dblADesc + dblAPIS + dblACOFINS, 2);
            // vII is the sum collected only from items that got an II group, not a value read from
            // the note.
            rowICMSTot_Novo.vII = Numeros.Formatar_Numero_SQL(dblAII, 2);
            rowICMSTot_Novo.vIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            rowICMSTot_Novo.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            rowICMSTot_Novo.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            rowICMSTot_Novo.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            // vNF is the note's stored total.
            rowICMSTot_Novo.vNF = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
            {
                rowICMSTot_Novo.vTotTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                rowICMSTot_Novo.vTotTrib = Numeros.Formatar_Numero_SQL(0m, 2);
            }

            rowICMSTot_Novo.totalRow = rowTotal_Novo;

            ds.ICMSTot.AddICMSTotRow(rowICMSTot_Novo);

            // A retTrib group is written only when at least one withheld amount is positive.
            // Inside it, each field is set only when its own amount is positive.
            if (Convert.ToDecimal(rowNFe["fiou_pis_valor_retido_fonte"]) > 0 | Convert.ToDecimal(rowNFe["fiou_cofins_valor_retido_fonte"]) > 0 | Convert.ToDecimal(rowNFe["fiou_csll_valor_retido_fonte"]) > 0 | Convert.ToDecimal(rowNFe["fiou_irrf_valor_retido_fonte_bc"]) > 0 | Convert.ToDecimal(rowNFe["fiou_irrf_valor_retido_fonte"]) > 0 | Convert.ToDecimal(rowNFe["fiou_prev_valor_retido_fonte_bc"]) > 0 | Convert.ToDecimal(rowNFe["fiou_prev_valor_retido_fonte"]) > 0)
            {
                // Fields whose amount is not positive stay unassigned on this row.
                pl_008f.NewDataSet.retTribRow rowRetTrib_Novo = ds.retTrib.NewretTribRow();

                if (Convert.ToDecimal(rowNFe["fiou_pis_valor_retido_fonte"]) > 0)
                {
                    rowRetTrib_Novo.vRetPIS = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(rowNFe["fiou_pis_valor_retido_fonte"]), 2);
                }

                if (Convert.ToDecimal(rowNFe["fiou_cofins_valor_retido_fonte"]) > 0)
                {
                    rowRetTrib_Novo.vRetCOFINS = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(rowNFe["fiou_cofins_valor_retido_fonte"]), 2);
                }

                if (Convert.ToDecimal(rowNFe["fiou_csll_valor_retido_fonte"]) > 0)
                {
                    rowRetTrib_Novo.vRetCSLL = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(rowNFe["fiou_csll_valor_retido_fonte"]), 2);
                }

                if (Convert.ToDecimal(rowNFe["fiou_irrf_valor_retido_fonte_bc"]) > 0)
                {
                    rowRetTrib_Novo.vBCIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(rowNFe["fiou_irrf_valor_retido_fonte_bc"]), 2);
                }

                if (Convert.ToDecimal(rowNFe["fiou_irrf_valor_retido_fonte"]) > 0)
                {
                    rowRetTrib_Novo.vIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(rowNFe["fiou_irrf_valor_retido_fonte"]), 2);
                }

                if (Convert.ToDecimal(rowNFe["fiou_prev_valor_retido_fonte_bc"]) > 0)
                {
                    rowRetTrib_Novo.vBCRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(rowNFe["fiou_prev_valor_retido_fonte_bc"]), 2);
                }

                if (Convert.ToDecimal(rowNFe["fiou_prev_valor_retido_fonte"]) > 0)
                {
                    rowRetTrib_Novo.vRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(rowNFe["fiou_prev_valor_retido_fonte"]), 2);
                }

                rowRetTrib_Novo.totalRow = rowTotal_Novo;

                ds.retTrib.AddretTribRow(rowRetTrib_Novo);
            }

            // The transp group is always written, even when the note has no carrier, vehicle or
            // volume.
            pl_008f.NewDataSet.transpRow rowTransp_Novo = ds.transp.NewtranspRow();

            // Model 55 maps the freight type to 0, 1, 2 or 9, and any unmapped value is sent as 9.
            // Model 65 is always 9. Other models leave modFrete unset.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    rowTransp_Novo.modFrete = "0";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    rowTransp_Novo.modFrete = "1";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    rowTransp_Novo.modFrete = "2";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    rowTransp_Novo.modFrete = "9";
                }
                else
                {
                    rowTransp_Novo.modFrete = "9";
                }
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                rowTransp_Novo.modFrete = "9";
            }
            
            // The wagon and ferry fields are always empty.
            rowTransp_Novo.vagao = string.Empty;
            rowTransp_Novo.balsa = string.Empty;
            rowTransp_Novo.infNFeRow = rowinfNFe_Novo;

            ds.transp.AddtranspRow(rowTransp_Novo);

            // The carrier group needs Transportadora set and the model not to be 65. Its data is
            // read from Transporte.
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                // The carrier row is filled from Transporte, the note's transport data, once
                // Transportadora is known to be set.
                pl_008f.NewDataSet.transportaRow rowTransporta_Novo = ds.transporta.NewtransportaRow();

                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    // A legal-entity carrier sends its CNPJ as stored.
                    rowTransporta_Novo.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    rowTransporta_Novo.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    rowTransporta_Novo.CNPJ = string.Empty;
                    rowTransporta_Novo.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    // Any other person type sends neither document.
                    rowTransporta_Novo.CNPJ = string.Empty;
                    rowTransporta_Novo.CPF = string.Empty;
                }

                rowTransporta_Novo.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    // The carrier IE is sent as digits only, and only for a legal entity.
                    rowTransporta_Novo.IE = Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    rowTransporta_Novo.IE = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    // The full address is adjusted, cut to 60 characters and trimmed.
                    rowTransporta_Novo.xEnder = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                }
                else
                {
                    rowTransporta_Novo.xEnder = string.Empty;
                }

                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    // The city name is trimmed before it goes through the text helper.
                    rowTransporta_Novo.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    rowTransporta_Novo.xMun = string.Empty;
                }

                // The state is set only when the city and its UF abbreviation are present. This
                // test checks UF for null before reading UF.Sigla.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && objNota_Fiscal.Transporte.Endereco.Cidade.UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                    {
                        rowTransporta_Novo.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                    }
                }
                else
                {
                    rowTransporta_Novo.UF = string.Empty;
                }

                rowTransporta_Novo.transpRow = rowTransp_Novo;

                ds.transporta.AddtransportaRow(rowTransporta_Novo);
            }

            // The vehicle row is always created but is added only when a plate remains after
            // cleaning.
            pl_008f.NewDataSet.veicTranspRow rowVeicTransp_Novo = ds.veicTransp.NewveicTranspRow();

            // Dashes and spaces are removed from the plate, and only its last 7 characters are
            // kept, in upper case.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
            {
                // The plate is cleaned twice, once for the test and once for the value. "abc-1234"
                // becomes "ABC1234", and a plate of only dashes and spaces adds no row.
                if (Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
                {
                    rowVeicTransp_Novo.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();

                    // Veiculo_UF is dereferenced whenever a plate exists, so it must be set in
                    // that case.
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                    {
                        rowVeicTransp_Novo.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                    }
                    else
                    {
                        rowVeicTransp_Novo.UF = string.Empty;
                    }

                    // RNTC is always empty.
                    rowVeicTransp_Novo.RNTC = string.Empty;

                    rowVeicTransp_Novo.transpRow = rowTransp_Novo;

                    ds.veicTransp.AddveicTranspRow(rowVeicTransp_Novo);
                }
            }

            // Every field of the vol row is filled before the code decides whether to add it.
            pl_008f.NewDataSet.volRow rowVol_Novo = ds.vol.NewvolRow();

            // The volume row is added only when at least one field has a real value. Otherwise the
            // volume group is left out.
            bool blnVolume = false;
            
            if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0m)
            {
                // The volume count is sent as an integer.
                rowVol_Novo.qVol = Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                blnVolume = true;
            }
            else
            {
                // Unset fields still get a zero or empty value, so a row added because of one
                // field has all its other fields filled too.
                rowVol_Novo.qVol = Numeros.Formatar_Numero_SQL(0m, 2);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                rowVol_Novo.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                blnVolume = true;
            }
            else
            {
                rowVol_Novo.esp = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                rowVol_Novo.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                blnVolume = true;
            }
            else
            {
                rowVol_Novo.marca = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                rowVol_Novo.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                blnVolume = true;
            }
            else
            {
                rowVol_Novo.nVol = string.Empty;
            }

            if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
            {
                // Positive weights are written with 3 decimals. A missing weight becomes zero with
                // 2 decimals.
                rowVol_Novo.pesoL = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                blnVolume = true;
            }
            else
            {
                rowVol_Novo.pesoL = Numeros.Formatar_Numero_SQL(0m, 2);
            }

            if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
            {
                rowVol_Novo.pesoB = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                blnVolume = true;
            }
            else
            {
                rowVol_Novo.pesoB = Numeros.Formatar_Numero_SQL(0m, 2);
            }

            if (blnVolume)
            {
                rowVol_Novo.transpRow = rowTransp_Novo;

                ds.vol.AddvolRow(rowVol_Novo);
            }

            // Billing instalments are sent only for models other than 65. Titles that came from a
            // renegotiation are skipped.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                // One cobr row under infNFe holds all the dup rows.
                pl_008f.NewDataSet.cobrRow rowCobr_Novo = ds.cobr.NewcobrRow();

                rowCobr_Novo.infNFeRow = rowinfNFe_Novo;

                ds.cobr.AddcobrRow(rowCobr_Novo);

                foreach (clsTitulo_Receber objTR in objNota_Fiscal.Titulos_Receber)
                {
                    // The cobr row was added before this loop, so it stays even if every title is
                    // skipped and no dup row follows.
                    if (objTR.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        pl_008f.NewDataSet.dupRow rowDup_Novo = ds.dup.NewdupRow();

                        rowDup_Novo.nDup = Pegar_Texto_Acertado(objTR.Documento);
                        // The original due date is written as yyyy-MM-dd, and vDup is the title's
                        // issue value.
                        rowDup_Novo.dVenc = objTR.Vencimento_Original.ToString("yyyy-MM-dd");
                        rowDup_Novo.vDup = Numeros.Formatar_Numero_SQL(objTR.Valor_Emissao, 2);
                        rowDup_Novo.cobrRow = rowCobr_Novo;

                        ds.dup.AdddupRow(rowDup_Novo);
                    }
                }
            }

            // Payments are listed only for model 65 with titles. Titles that were renegotiated
            // into others are skipped.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                if (objNota_Fiscal.Titulos_Receber.Count > 0)
                {
                    foreach (clsTitulo_Receber objTR in objNota_Fiscal.Titulos_Receber)
                    {
                        // Payments skip titles that have renegotiation destinations, while billing
                        // skips titles that have a renegotiation origin, so the two lists can
                        // differ for the same titles.
                        if (objTR.Titulos_Receber_Destino_Renegociacao.Count == 0)
                        {
                            pl_008f.NewDataSet.pagRow rowPag_Novo = ds.pag.NewpagRow();

                            if (objTR.Tipo_Pagamento != null)
                                rowPag_Novo.tPag = Texto.Preencher_Zeros(((int)objTR.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                            else
                            {
                                rowPag_Novo.tPag = "99";
                            }

                            // vPag is the title's issue value.
                            rowPag_Novo.vPag = Numeros.Formatar_Numero_SQL(objTR.Valor_Emissao, 2);
                            rowPag_Novo.infNFeRow = rowinfNFe_Novo;

                            ds.pag.AddpagRow(rowPag_Novo);
                        }
                    }

                    // If every title was skipped, one payment of type 99 is sent for the whole
                    // note total.
                    if (ds.pag.Count == 0)
                    {
                        pl_008f.NewDataSet.pagRow rowPag_Novo = ds.pag.NewpagRow();

                        rowPag_Novo.tPag = "99";
                        rowPag_Novo.vPag = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
                        rowPag_Novo.infNFeRow = rowinfNFe_Novo;

                        ds.pag.AddpagRow(rowPag_Novo);
                    }
                }
            }

            // infAdic is always added, even when its text ends up empty.
            pl_008f.NewDataSet.infAdicRow rowinfAdic_Novo = ds.infAdic.NewinfAdicRow();

            string strinfAdic = string.Empty;

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                // The observations, when present, start the text.
                strinfAdic = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }

            // Our order number is appended in brackets, and it is preceded by a space only when
            // there is text before it.
            if (clsParametro.Pegar(this.myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                {
                    if (strinfAdic != string.Empty)
                    {
                        strinfAdic = string.Format("{0} [NOSSO PEDIDO:{1}]", strinfAdic, objNota_Fiscal.Nosso_Pedido);
                    }
                    else
                    {
                        strinfAdic = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                    }
                }
            }

            if (clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    if (strinfAdic != string.Empty)
                    {
                        strinfAdic = string.Format("{0} [SEU PEDIDO:{1}]", strinfAdic, objNota_Fiscal.Pedido_Cliente);
                    }
                    else
                    {
                        strinfAdic = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                    }
                }
            }
            
            // The transparency and DIFAL notes are joined with a space even when the text before
            // them is empty. The text is trimmed and cleaned up afterwards.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                strinfAdic = string.Format("{0} {1}", strinfAdic, objNota_Fiscal.Observacoes_Lei_Transparencia);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {
                strinfAdic = string.Format("{0} {1}", strinfAdic, objNota_Fiscal.Observacoes_DIFAL);
            }

            if (!string.IsNullOrWhiteSpace(strinfAdic))
            {
                // The text helper is applied to the combined text, including the order,
                // transparency and DIFAL parts.
                rowinfAdic_Novo.infCpl = Pegar_Texto_Acertado(strinfAdic);
            }
            else
            {
                rowinfAdic_Novo.infCpl = string.Empty;
            }

            // infAdFisco is always empty.
            rowinfAdic_Novo.infAdFisco = string.Empty;
            rowinfAdic_Novo.infNFeRow = rowinfNFe_Novo;

            ds.infAdic.AddinfAdicRow(rowinfAdic_Novo);

            // The export group needs a UF with a non-blank abbreviation.
            if (objNota_Fiscal.Exportacao_Embarque_UF != null)
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
                {
                    pl_008f.NewDataSet.exportaRow rowExporta_Novo = ds.exporta.NewexportaRow();

                    // The shipment location is copied as stored, and the dispatch location is
                    // always empty.
                    rowExporta_Novo.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                    rowExporta_Novo.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                    rowExporta_Novo.xLocDespacho = string.Empty;
                    rowExporta_Novo.infNFeRow = rowinfNFe_Novo;

                    ds.exporta.AddexportaRow(rowExporta_Novo);
                }
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                pl_008f.NewDataSet.compraRow rowCompra_Novo = ds.compra.NewcompraRow();

                rowCompra_Novo.xNEmp = string.Empty;
                // The customer order number is cut to 60 characters.
                rowCompra_Novo.xPed = Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                // The commitment note and contract fields are always empty.
                rowCompra_Novo.xCont = string.Empty;
                rowCompra_Novo.infNFeRow = rowinfNFe_Novo;

                ds.compra.AddcompraRow(rowCompra_Novo);
            }

            // The out parameter receives the data set only after every group has been built.
            dsNFe_310_pl_008f = ds;

            return true;
        }
        #endregion
    }
}
