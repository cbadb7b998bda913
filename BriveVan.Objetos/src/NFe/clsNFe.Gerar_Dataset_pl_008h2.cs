/*
 * Builds the typed NF-e 3.10 dataset for one own invoice from three sources: a single
 * stored-procedure row, the invoice object graph, and several company parameters. The one method
 * follows the schema from top to bottom. It writes ide and the references, then the issuer,
 * recipient and delivery groups, then one det group per item with its product, import, export,
 * fuel and tax children. After that come totals, withholdings, transport, billing or payments, and
 * additional information. Every child row is linked to its parent before it is added. Running sums
 * kept through the item loop feed the totals written after it, and the item objects are updated
 * along the way.
 */
using System;
using System.Data;

using CALTARIX.Funcoes;

namespace BriveVan.Objetos.NFe
{
    using NewDataSet = pl_008h2.NewDataSet;

    /// <summary>
    /// Classe que representa as funcoes de uma Nota Fiscal do Sistema EVRANO Atmos.
    /// </summary>
    /// 
    public partial class clsNFe :
        ClasseBase
    {
        /// <summary>
        /// Builds the NF-e 3.10 typed dataset for one own invoice. It returns false with both
        /// outputs null when the stored procedure finds no row for the invoice Pkey. Otherwise it
        /// returns true with the filled dataset and the access key used in Id. It also changes the
        /// items: the description mask may be cleared and each item's additional note is rewritten.
        /// </summary>
        public bool Gerar_Dataset_NFe_v310_pl_008h2(
            clsNota_Fiscal_Propria objNota_Fiscal,
            out NewDataSet dsNFe_310_pl_008h2,
            out clsChave_Acesso objChave_Acesso)
        {
            // Holds the share being worked on for the current item: freight, then insurance, then
            // discount plus desoneration, then other expenses. Each step either overwrites it or
            // leaves it alone. The discount step is the only one that passes its value on, to
            // vDesc. It is declared at method level, so it also keeps its last value from one item
            // to the next.
            decimal dcmArredondamento = decimal.Zero;

            // Recuperando os dados da nota fiscal
            CALTARIX.Stored_Procedure objStored_Procedure;

            // The procedure is keyed by the invoice Pkey, passed as VarChar. Its result set is
            // read once for the found/not-found test. After that only the first row is kept, until
            // the withheld-tax block near the end reads it again.
            objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNFe_Gerar_Dataset_NFe_v310_pl_008h2");
            objStored_Procedure.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);
            // The result is kept in memory. Only the first row of its first table is used, for
            // natOp and the withheld taxes.
            this.myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dados_Memoria);

            #region Arruma Time Zone da empresa

            // The time zone parameter is read before the not-found check. The lookup therefore
            // runs even when the method ends up returning false without building anything.
            string strNFe_Time_Zone = string.Empty;

            // This is the global parameter overload with no branch argument. The NFE_* lookups
            // inside the item loop and in infCpl pass the note's Filial instead. The value is
            // trimmed before it is tested, so a value of only spaces counts as absent.
            strNFe_Time_Zone = clsParametro.Pegar(
                this.myConexao,
                "NFE_TIME_ZONE",
                string.Empty).Valor.Trim();

            // A blank or unparsable parameter leaves the offset empty, so every date below uses
            // the zzz offset instead.
            if (!String.IsNullOrWhiteSpace(strNFe_Time_Zone))
            {
                // Math.Abs makes a stored -3 and a stored 3 give the same text, so the offset is
                // always written with a minus sign. int.MinValue makes Math.Abs throw
                // OverflowException, and the catch below absorbs that as well as parse failures.
                try
                {
                    // The parameter becomes a fixed offset appended to every date: a value of 3
                    // gives "-03:00". A value that does not parse as an integer falls back to an
                    // empty string.
                    strNFe_Time_Zone = String.Format("-0{0}:00", Math.Abs(int.Parse(strNFe_Time_Zone)));
                }
                catch
                {
                    strNFe_Time_Zone = String.Empty;
                }
            }
            #endregion

            // Verificando se a Nota Fiscal foi encontrada
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                // Both out parameters must be assigned on every return path. Nulls together with
                // the false result tell the caller that nothing was built. No access key is
                // generated on this path.
                dsNFe_310_pl_008h2 = null;
                objChave_Acesso = null;
                return false;
            }

            // Colocando a linha recuperada em variavel
            DataRow dtrNota_Fiscal = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

            // Remove o objeto da memoria
            objStored_Procedure = null;

            
            // The key is generated only after the note has been found.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            // Carregando o dataset
            NewDataSet dsNFe_310_pl_008h2_New = new NewDataSet();

            // Informacoes da nota
            NewDataSet.NFeRow objNFe = dsNFe_310_pl_008h2_New.NFe.NewNFeRow();
            // Every child row is tied to its parent through the generated Row property before it
            // is added, so each row ends up under its own parent.
            dsNFe_310_pl_008h2_New.NFe.AddNFeRow(objNFe);

            // infNFe hangs off the single NFe row. Every top-level group built below, such as ide,
            // emit, dest, det, total, transp, cobr, pag and infAdic, links to this infNFe row
            // rather than to NFe.
            NewDataSet.infNFeRow objinfNFe = dsNFe_310_pl_008h2_New.infNFe.NewinfNFeRow();
            objinfNFe.versao = "3.10";
            // Id is "NFe" followed by the access key. cNF and cDV below come from the same key
            // object, so all three stay consistent.
            objinfNFe.Id = String.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
            objinfNFe.NFeRow = objNFe;

            dsNFe_310_pl_008h2_New.infNFe.AddinfNFeRow(objinfNFe);

            NewDataSet.ideRow objide = dsNFe_310_pl_008h2_New.ide.NewideRow();

            // cUF comes from the issuing branch's address, not the recipient's. cMunFG below reads
            // the same branch address, so the two always agree.
            objide.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            objide.cNF = objChave_Acesso.Codigo_Numerico;
            // natOp is cut to 60 characters and trimmed.
            objide.natOp = Texto.Pegar_Esquerda(this.Pegar_Texto_Acertado(dtrNota_Fiscal["fiou_clas_desc"].ToString()), 60).Trim();

            // The payment indicator is computed by the invoice object. Its enum value is cast to
            // int and sent as plain digits, for example 0 or 1.
            objide.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
            // mod drives much of what follows. The dest, IPI, DIFAL, transport, billing and
            // payment blocks compare this same Modelo.ID with "55" or "65" to decide what to
            // write.
            objide.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
            // Convert drops leading zeros: series "001" becomes "1" and number "000123" becomes
            // "123". A non-numeric value throws FormatException.
            objide.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            // The series is parsed as Int16, so a series above 32767 throws OverflowException. The
            // number uses Int64 and so accepts much larger values. Either failure aborts the build
            // before any later row is added.
            objide.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();

            // The emission, exit and contingency timestamps all use this same two-way rule, with
            // zzz or with the fixed suffix. A change to the offset format has to be repeated in
            // each of those places.
            if (String.IsNullOrWhiteSpace(strNFe_Time_Zone))
            {
                // Without the parameter, the zzz specifier writes the local offset of the machine
                // running this code, giving the form yyyy-MM-ddTHH:mm:ss-03:00.
                objide.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                // With the parameter set, the local clock time of the emission date is written
                // unchanged and only the offset text is appended. For example, a time of 14:05:00
                // with parameter 3 ends in T14:05:00-03:00, whatever the machine's own zone is.
                objide.dhEmi = String.Format("{0}{1}",
                    objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), strNFe_Time_Zone);
            }

            // dhSaiEnt is sent only for model 55 with an exit date set; model 65 sends it empty.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // DateTime.MinValue marks an unset exit date. In that case dhSaiEnt is not
                // assigned at all for model 55, unlike model 65, where it is set to an empty
                // string.
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    if (String.IsNullOrWhiteSpace(strNFe_Time_Zone))
                    {
                        objide.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        objide.dhSaiEnt = String.Format("{0}{1}",
                            objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), strNFe_Time_Zone);
                    }
                }
            }
            else
            {
                objide.dhSaiEnt = String.Empty;
            }

            // Only the Saida movement type gives tpNF 1. Every other value of the movement type
            // enum gives 0.
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                objide.tpNF = "1";
            else
                objide.tpNF = "0";

            // EX is tested first, so a foreign recipient is always 3. Equal UFs give 1 and
            // different UFs give 2.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
            {
                objide.idDest = "3";
            }
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
            {
                objide.idDest = "1";
            }
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
            {
                objide.idDest = "2";
            }
            else
            {
                objide.idDest = string.Empty;
            }

            objide.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

            // Model 65 always prints with type 4; every other model uses the series DANFE format.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                objide.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                objide.tpImp = "4";
            }
            else
            {
                objide.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }

            // Series 900 forces tpEmis 3 regardless of the stored emission type. The check below
            // then turns an empty or 0 value into 1.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                objide.tpEmis = "3";
            }
            else
            {
                objide.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();
            }

            if (objide.tpEmis == "" || objide.tpEmis == "0")
            {
                objide.tpEmis = "1";
            }

            objide.cDV = objChave_Acesso.Digito_Verificador.ToString();
            objide.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

            // Any environment value other than 1 or 2 is sent as 1.
            if (objide.tpAmb != "1" && objide.tpAmb != "2")
            {
                objide.tpAmb = "1";
            }

            // An unset finality, the enum default, is sent as Normal.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == default(clsNota_Fiscal_Eletronica.eFinalidade))
                objide.finNFe = ((int)clsNota_Fiscal_Eletronica.eFinalidade.Normal).ToString();
            else
                objide.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();

            // indFinal and indPres are plain enum casts. indFinal is tested again later against
            // "1" for the DIFAL group, so the enum's numeric values matter there as well as in the
            // XML.
            objide.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            objide.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
            // procEmi and verProc are fixed texts that never vary per note or per branch.
            objide.procEmi = "0";
            objide.verProc = "EVRANO ATMOS 1.00";

            // dhCont and xJust are filled for any emission type other than Normal, using server
            // time and the same offset rule as dhEmi.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                objide.dhCont = string.Empty;
                objide.xJust = string.Empty;
            }
            else
            {
                // The server clock is queried only on the contingency path or for series 900, so a
                // Normal emission on another series makes no extra database call here.
                DateTime dtmDataHoraServidor = this.myConexao.Pegar_Data_Servidor();

                if (String.IsNullOrWhiteSpace(strNFe_Time_Zone))
                {
                    objide.dhCont = dtmDataHoraServidor.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    objide.dhCont = String.Format("{0}{1}",
                        dtmDataHoraServidor.ToString("yyyy-MM-ddTHH:mm:ss"), strNFe_Time_Zone);
                }

                // The contingency justification is a fixed text. The series 900 block below writes
                // the same text.
                objide.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            //Faz tratamento se é SVC.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                // This runs after the contingency block and overwrites its dhCont and xJust
                // whenever the series is 900. Series 900 therefore always gets server time, with
                // the same offset rule.
                DateTime dtmDataHoraServidor = this.myConexao.Pegar_Data_Servidor();

                objide.dhCont = string.IsNullOrWhiteSpace(strNFe_Time_Zone) ? dtmDataHoraServidor.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", dtmDataHoraServidor.ToString("yyyy-MM-ddTHH:mm:ss"), strNFe_Time_Zone);

                objide.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }


            // ide is linked and added only after all of its fields are set. It must be in the
            // table before the reference loop, because every NFref row points to objide.
            objide.infNFeRow = objinfNFe;
            dsNFe_310_pl_008h2_New.ide.AddideRow(objide);


            // Each reference produces at most one NFref row, plus at most one refECF or refNF
            // child. On every row written, refNFe and refCTe are both assigned, one of them or
            // both empty, so neither column is left unset.
            foreach (clsNota_Fiscal_Referenciada objNota_Referencia in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                if (objNota_Referencia.Nota_Fiscal_Propria != null)
                {
                    #region Nota Fiscal Propria

                    // An own note with an access key is referenced by that key. One without a key
                    // is referenced as a fiscal coupon only when both CCF and COO are positive.
                    // Otherwise no reference row is written for it.
                    if (objNota_Referencia.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // Nota Fiscal Eletronica
                        NewDataSet.NFrefRow objNFref = dsNFe_310_pl_008h2_New.NFref.NewNFrefRow();
                        // An empty key string is the only "no key" signal tested. The same key
                        // object is read once for the test and once for the value.
                        objNFref.refNFe = objNota_Referencia.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        objNFref.refCTe = string.Empty;
                        objNFref.ideRow = objide;
                        dsNFe_310_pl_008h2_New.NFref.AddNFrefRow(objNFref);
                    }
                    else if (objNota_Referencia.Nota_Fiscal_Propria.ECF_CCF > 0 && objNota_Referencia.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        // Referenciando ECF
                        NewDataSet.NFrefRow objNFref = dsNFe_310_pl_008h2_New.NFref.NewNFrefRow();
                        // In the coupon case the NFref row carries no key at all. The coupon is
                        // identified only by the refECF child added right after, which links back
                        // to this row.
                        objNFref.refNFe = string.Empty;
                        objNFref.refCTe = string.Empty;
                        objNFref.ideRow = objide;
                        dsNFe_310_pl_008h2_New.NFref.AddNFrefRow(objNFref);

                        NewDataSet.refECFRow objrefECF = dsNFe_310_pl_008h2_New.refECF.NewrefECFRow();
                        // mod comes from the referenced note's own series model, and nCOO is its
                        // COO counter written as text. Both CCF and COO were already checked to be
                        // positive.
                        objrefECF.mod = objNota_Referencia.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        objrefECF.nCOO = objNota_Referencia.Nota_Fiscal_Propria.ECF_COO.ToString();
                        // nECF is the fixed text "2" for every coupon reference. It is not read
                        // from the referenced note.
                        objrefECF.nECF = "2";
                        objrefECF.NFrefRow = objNFref;
                        dsNFe_310_pl_008h2_New.refECF.AddrefECFRow(objrefECF);
                    }
                    #endregion
                }
                else if (objNota_Referencia.Nota_Fiscal_Terceiros != null)
                {
                    #region Nota Fiscal de Terceiros
                    // Third-party notes are referenced only when they carry an access key. This
                    // includes model 1 notes, which are then written as refNF rather than by key.
                    if (objNota_Referencia.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // Nota Fiscal Eletronica
                        NewDataSet.NFrefRow objNFref = dsNFe_310_pl_008h2_New.NFref.NewNFrefRow();

                        // Model 57 goes into refCTe, and refNFe stays empty.
                        if (objNota_Referencia.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            objNFref.refNFe = string.Empty;
                            objNFref.refCTe = objNota_Referencia.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            objNFref.ideRow = objide;
                            dsNFe_310_pl_008h2_New.NFref.AddNFrefRow(objNFref);
                        }
                        else if (objNota_Referencia.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                        {
                            // For a third-party model 1 note the NFref row is added with both keys
                            // empty. The note is identified only by the refNF child built next.
                            objNFref.refNFe = String.Empty;
                            objNFref.refCTe = String.Empty;
                            objNFref.ideRow = objide;
                            dsNFe_310_pl_008h2_New.NFref.AddNFrefRow(objNFref);

                            NewDataSet.refNFRow objrefNF = dsNFe_310_pl_008h2_New.refNF.NewrefNFRow();
                            // cUF and CNPJ come from whichever record the issuer has, with
                            // supplier checked before customer. If the issuer is neither, both
                            // columns stay unset on the refNF row, which is still added.
                            if (objNota_Referencia.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                objrefNF.cUF = objNota_Referencia.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                objrefNF.CNPJ = Texto.Pegar_Numeros(objNota_Referencia.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            }
                            else if (objNota_Referencia.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                objrefNF.cUF = objNota_Referencia.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                objrefNF.CNPJ = Texto.Pegar_Numeros(objNota_Referencia.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            }

                            // Two-digit year followed by two-digit month of the issue date.
                            objrefNF.AAMM = objNota_Referencia.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                            // mod is always the two-digit text "01" here, although the branch was
                            // chosen by Modelo.ID "1".
                            objrefNF.mod = "01";
                            // Digits only, with leading zeros removed: serie "005" becomes "5".
                            objrefNF.serie = Texto.Pegar_Numeros(objNota_Referencia.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                            // The number gets the same digits-only, leading-zero strip as the
                            // series, so 000123 becomes 123. An all-zero value such as 000 becomes
                            // an empty string.
                            objrefNF.nNF = Texto.Pegar_Numeros(objNota_Referencia.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                            objrefNF.NFrefRow = objNFref;
                            dsNFe_310_pl_008h2_New.refNF.AddrefNFRow(objrefNF);
                        }
                        else
                        {
                            //Tratamento reservado para cupom fiscal.
                            //Quando for preenchido a ECF.
                            objNFref.refNFe = objNota_Referencia.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            // Any other third-party model that has a key, such as 55 or 65, is
                            // referenced by that key in refNFe, in the same way as an own note.
                            objNFref.refCTe = string.Empty;
                            objNFref.ideRow = objide;
                            dsNFe_310_pl_008h2_New.NFref.AddNFrefRow(objNFref);
                        }
                    }
                    #endregion
                }
                else if (!string.IsNullOrWhiteSpace(objNota_Referencia.Chave_Acesso_Manual))
                {
                    #region Nota Fiscal Chave Manual
                    // A manual key is used only when the reference has neither an own nor a
                    // third-party note.
                    NewDataSet.NFrefRow objNFref = dsNFe_310_pl_008h2_New.NFref.NewNFrefRow();
                    // The manual key is copied exactly as typed. Unlike the CNPJ and IE fields, it
                    // is not passed through Pegar_Numeros or trimmed.
                    objNFref.refNFe = objNota_Referencia.Chave_Acesso_Manual;
                    objNFref.refCTe = string.Empty;
                    objNFref.ideRow = objide;
                    dsNFe_310_pl_008h2_New.NFref.AddNFrefRow(objNFref);
                    #endregion
                }
            }



            // Issuer data comes only from the note's branch (Filial). The stored-procedure row is
            // not used for emit or enderEmit.
            NewDataSet.emitRow objemit = dsNFe_310_pl_008h2_New.emit.NewemitRow();

            // CNPJ is padded with zeros to 14 characters.
            objemit.CNPJ = Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            objemit.xNome = objNota_Fiscal.Filial.Razao_Social;
            objemit.xFant = objNota_Fiscal.Filial.Fantasia;

            // IEST is assigned only when the note has one. Otherwise the column is left unset
            // rather than set to empty, unlike most optional text fields in this method.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
            {
                objemit.IEST = objNota_Fiscal.IE_ST;
            }

            // The issuer is always identified by CNPJ, so the CPF column is always empty.
            objemit.CPF = string.Empty;

            // CNAE is sent only together with IM; without IM both are empty.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                objemit.IM = objNota_Fiscal.Filial.IM;
                objemit.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                objemit.IM = string.Empty;
                objemit.CNAE = string.Empty;
            }

            // CRT is the numeric value of the branch's tax regime enum. The same regime later
            // decides, for each item, whether the CST or the CSOSN branch builds the ICMS group.
            objemit.IE = objNota_Fiscal.Filial.IE;
            objemit.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();
            objemit.infNFeRow = objinfNFe;
            dsNFe_310_pl_008h2_New.emit.AddemitRow(objemit);

            NewDataSet.enderEmitRow objenderEmit = dsNFe_310_pl_008h2_New.enderEmit.NewenderEmitRow();
            // Street, number, complement, district, city and phone pass through
            // Pegar_Texto_Acertado. The IBGE code, UF and CEP are copied unchanged.
            objenderEmit.xLgr = this.Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            objenderEmit.nro = this.Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
            {
                objenderEmit.xCpl = this.Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            }
            else
            {
                objenderEmit.xCpl = String.Empty;
            }

            objenderEmit.xBairro = this.Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            objenderEmit.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            objenderEmit.xMun = this.Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            objenderEmit.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            objenderEmit.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            // The issuer's country code and name are fixed. The recipient's country is read from
            // its city's country record instead.
            objenderEmit.cPais = "1058";
            objenderEmit.xPais = "BRASIL";
            objenderEmit.fone = this.Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            objenderEmit.emitRow = objemit;
            dsNFe_310_pl_008h2_New.enderEmit.AddenderEmitRow(objenderEmit);

            #region Destinatario
            // Model 55 always gets a dest group. Model 65 gets one only when the recipient CPF is
            // valid.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" ||
                (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
            {
                // The dest row is built in both environments. Only the identifier and name fields
                // change with the environment, and the indIEDest block below also depends on it.
                NewDataSet.destRow objdest = dsNFe_310_pl_008h2_New.dest.NewdestRow();

                // In Homologacao the recipient's own identifiers are never sent. Fixed digits go
                // to CNPJ, or to idEstrangeiro for an EX address, and xNome gets the fixed text.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        objdest.CNPJ = "99999999000191";
                        objdest.CPF = string.Empty;
                        objdest.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        objdest.CNPJ = string.Empty;
                        objdest.CPF = string.Empty;
                        objdest.idEstrangeiro = "99999999000191";
                    }

                    objdest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // CNPJ and CPF are copied as stored, so a record with both fills both columns.
                    // The foreign ID keeps only its digits.
                    objdest.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    objdest.CPF = objNota_Fiscal.Destinatario.CPF;
                    objdest.idEstrangeiro = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);

                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        // Model 55 always sends the recipient name. Only the model 65 branch below
                        // may leave it empty.
                        objdest.xNome = this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // For model 65, a recipient named CONSUMIDOR, compared trimmed and
                        // uppercased, gets an empty xNome.
                        if (this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                        {
                            objdest.xNome = this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        }
                        else
                        {
                            objdest.xNome = string.Empty;
                        }
                    }
                }

                // Foreign recipients and the Homologacao environment always get indIEDest 9, with
                // IE, ISUF and IM empty.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" &&
                    objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente != clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // Model 65 recipients are always treated as non-contributors here, whatever IE
                    // or customer flags they have.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        objdest.indIEDest = "9";
                        objdest.IE = string.Empty;
                    }
                    else
                    {
                        // The recipient counts as a legal entity unless a customer or supplier
                        // record says natural person.
                        bool blnPessoaFisica = false;

                        // Customer is checked before supplier, so a party that is both takes the
                        // customer's person type. A party that is neither stays a legal entity.
                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            blnPessoaFisica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            blnPessoaFisica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                        }

                        if (!blnPessoaFisica)
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // A customer flagged as a non-contributor gets 9 even with an IE
                                // on file. The exact text ISENTO gives 2. Any other IE gives 1,
                                // with digits only.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    objdest.indIEDest = "9";
                                    objdest.IE = string.Empty;
                                }
                                else if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    objdest.indIEDest = "2";
                                    objdest.IE = string.Empty;
                                }
                                else
                                {
                                    objdest.indIEDest = "1";
                                    objdest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                // Suppliers have no non-contributor flag, so a legal-entity
                                // supplier always gets 2 or 1, never 9.
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    objdest.indIEDest = "2";
                                    objdest.IE = string.Empty;
                                }
                                else
                                {
                                    objdest.indIEDest = "1";
                                    objdest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        else
                        {
                            // A natural person gets indIEDest 1 only with the Normal consumer
                            // indicator and an IE or, failing that, an IP. The IP digits are then
                            // sent as IE.
                            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                            {
                                // The IE counts as present when it has any characters, spaces
                                // included, because this test uses IsNullOrEmpty. The IP test
                                // below uses IsNullOrWhiteSpace and ignores values made only of
                                // spaces.
                                if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                {
                                    objdest.indIEDest = "1";
                                    objdest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                {
                                    objdest.indIEDest = "1";
                                    objdest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                }
                                else
                                {
                                    objdest.indIEDest = "9";
                                    objdest.IE = string.Empty;
                                }
                            }
                            else
                            {
                                objdest.indIEDest = "9";
                                objdest.IE = string.Empty;
                            }
                        }
                    }

                    // ISUF and IM are copied as stored for every domestic recipient outside
                    // Homologacao, whichever indIEDest was chosen above.
                    objdest.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    objdest.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    objdest.indIEDest = "9";
                    objdest.IE = string.Empty;
                    objdest.ISUF = string.Empty;
                    objdest.IM = string.Empty;
                }

                // The e-mail is cut to 60 characters and sent in both environments, Homologacao
                // included.
                objdest.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);
                objdest.infNFeRow = objinfNFe;
                dsNFe_310_pl_008h2_New.dest.AdddestRow(objdest);

                // For model 65, the address group needs a customer whose Codigo is not "000000".
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" ||
                    (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" &&
                     objNota_Fiscal.Destinatario.Eh_Cliente &&
                     objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                {
                    // Model 55 always gets an enderDest row under its dest row. For model 65, a
                    // dest row can exist without an address, for example for a recipient with a
                    // valid CPF but no customer record.
                    NewDataSet.enderDestRow objenderDest = dsNFe_310_pl_008h2_New.enderDest.NewenderDestRow();
                    // Street is cut to 60 characters.
                    objenderDest.xLgr = Texto.Pegar_Esquerda(this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                    objenderDest.nro = this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                    // The complement passes through Pegar_Texto_Acertado twice, once for the test
                    // and once for the value. The test therefore compares the processed text, not
                    // the raw field.
                    if (this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != String.Empty)
                    {
                        objenderDest.xCpl = this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        objenderDest.xCpl = string.Empty;
                    }

                    if (this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == String.Empty)
                    {
                        // xBairro is never left empty: a blank district becomes "?".
                        objenderDest.xBairro = "?";
                    }
                    else
                    {
                        objenderDest.xBairro = this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }

                    // EX addresses get a fixed municipality code and name, and no CEP or phone.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {// EXTERIOR
                        objenderDest.cMun = "9999999";
                        objenderDest.xMun = "EXTERIOR";
                    }
                    else
                    {
                        objenderDest.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        objenderDest.xMun = this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }

                    // UF is sent as stored, so a foreign address keeps its EX sigla here even
                    // though cMun and xMun were replaced.
                    objenderDest.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        objenderDest.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        objenderDest.CEP = string.Empty;
                    }

                    // cPais and xPais come from the city's country record for both foreign and
                    // domestic addresses.
                    objenderDest.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    objenderDest.xPais = this.Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                        {
                            // Only the first 14 characters of the phone are kept.
                            objenderDest.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
                        }
                        else
                        {
                            objenderDest.fone = string.Empty;
                        }
                    }
                    else
                    {
                        objenderDest.fone = string.Empty;
                    }

                    objenderDest.destRow = objdest;
                    dsNFe_310_pl_008h2_New.enderDest.AddenderDestRow(objenderDest);
                }

            }
            #endregion

            //Logo aqui entra dados do local da entrega.
            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) ||
                !String.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
            {
                // The delivery group is written only when the delivery place has a CNPJ or CPF.
                NewDataSet.entregaRow objEntrega = dsNFe_310_pl_008h2_New.entrega.NewentregaRow();
                // Both CPF and CNPJ are copied, so a delivery place with both fills both columns.
                // The test above needs only one of them.
                objEntrega.CPF = objNota_Fiscal.Entrega.CPF;
                objEntrega.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                // The delivery address fields pass through Pegar_Texto_Acertado but get none of
                // the 60-character limit or the "?" district fallback used for the recipient
                // address.
                objEntrega.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                objEntrega.nro = this.Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                objEntrega.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                objEntrega.xBairro = this.Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                objEntrega.xCpl = this.Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                objEntrega.xLgr = this.Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                objEntrega.xMun = this.Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);

                objEntrega.infNFeRow = objinfNFe;
                dsNFe_310_pl_008h2_New.entrega.AddentregaRow(objEntrega);
            }

            // One autXML row is added per authorised party, in list order. An empty list adds
            // none.
            foreach (clsNota_Fiscal_Propria_Acesso_XML objAcesso_XML in objNota_Fiscal.Acesso_XML)
            {
                NewDataSet.autXMLRow objAutXML = dsNFe_310_pl_008h2_New.autXML.NewautXMLRow();

                // CNPJ wins when both CNPJ and CPF are filled.
                if (objAcesso_XML.CNPJ != String.Empty)
                {
                    objAutXML.CNPJ = objAcesso_XML.CNPJ;
                    objAutXML.CPF = String.Empty;
                }
                else if (objAcesso_XML.CPF != String.Empty)
                {
                    // With both CNPJ and CPF empty, neither column is assigned, but the row is
                    // still linked and added.
                    objAutXML.CNPJ = String.Empty;
                    objAutXML.CPF = objAcesso_XML.CPF;
                }

                objAutXML.infNFeRow = objinfNFe;
                dsNFe_310_pl_008h2_New.autXML.AddautXMLRow(objAutXML);
            }

            // The freight, insurance, discount and expense sums hold the shares already given to
            // earlier items, so the last item can take the remainder. dcmTotalII and the three
            // desoneration sums are written into the total group after the loop. They all start at
            // zero for each call.
            decimal dcmTotalFrete = 0;
            decimal dcmTotalSeguro = 0;
            decimal dcmTotalDesconto = 0;
            decimal dcmTotalII = 0;
            decimal dcmTotalDespesasAcessorias = 0;
            decimal dcmTotalDesoneracao_ICMS_Divisao = 0;
            decimal dcmTotalDesoneracao_PIS_Divisao = 0;
            decimal dcmTotalDesoneracao_COFINS_Divisao = 0;

            // Starts at 1 and grows once per item at the end of the loop. It is both nItem and the
            // last-item test for the splits below.
            int intIdentificacao_Item = 1;

            // << PROCESSANDO OS ITENS DA NOTA FISCAL >>
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                // These sums feed the note-level vDesc and match what each item adds to its own
                // vDesc.
                dcmTotalDesoneracao_ICMS_Divisao += objItem.ICMS_Valor_Desoneracao;
                dcmTotalDesoneracao_PIS_Divisao += objItem.PIS_Valor_Desoneracao;
                dcmTotalDesoneracao_COFINS_Divisao += objItem.COFINS_Valor_Desoneracao;

                #region

                // The det row is added with only nItem and its parent link. infAdProd is filled
                // near the end of this iteration, after the row is already in the table.
                NewDataSet.detRow objdet = dsNFe_310_pl_008h2_New.det.NewdetRow();
                objdet.nItem = intIdentificacao_Item.ToString();
                objdet.infNFeRow = objinfNFe;

                dsNFe_310_pl_008h2_New.det.AdddetRow(objdet);
                #endregion

                #region

                // strSeu_Codigo and strPedido_Compra are collected here but used twice: xPed uses
                // the order, and the item note at the end of the loop uses both. Both are reset to
                // empty for each item.
                NewDataSet.prodRow objprod = dsNFe_310_pl_008h2_New.prod.NewprodRow();
                string strxProd = string.Empty;
                string strSeu_Codigo = string.Empty;
                string strPedido_Compra = string.Empty;

                // With NFE_CODE_MASK at 1, the customer's code for the product is preferred. The
                // supplier's code is used only when there is no customer. The code appears as SEU
                // COD in the item note.
                if (clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, string.Empty).Valor == "1" &&
                        objNota_Fiscal.Destinatario.Cliente != null)
                {
                    // NFE_CODE_MASK is read for each item, and read a second time when there is no
                    // customer. The code returned by the product's mask method goes through
                    // Pegar_Texto_Acertado. With no customer and no supplier, strSeu_Codigo stays
                    // empty.
                    strSeu_Codigo = Pegar_Texto_Acertado(objItem.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                }
                else if (clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, string.Empty).Valor == "1" &&
                        objNota_Fiscal.Destinatario.Fornecedor != null)
                {
                    strSeu_Codigo = Pegar_Texto_Acertado(objItem.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                }


                // The customer order number per item is used only when NFE_PEDIDO_CLIENTE is 1.
                if (clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, string.Empty).Valor == "1" &&
                        objItem.Numero_Pedido_Cliente != string.Empty)
                {
                    // strPedido_Compra stays empty when the parameter is off or the item has no
                    // order number. In that case xPed is empty and the item note has no order
                    // part.
                    strPedido_Compra = Pegar_Texto_Acertado(objItem.Numero_Pedido_Cliente);
                }

                // cProd is always the item's own code. The customer's or supplier's code from the
                // mask appears only in the item note, never in cProd.
                objprod.cProd = Pegar_Texto_Acertado(objItem.Codigo);

                // cEAN and cEANTrib below both take the product GTIN, or an empty string when
                // there is none, so the two always match.
                if (objItem.Produto.Codigo_GTIN != string.Empty)
                {
                    objprod.cEAN = objItem.Produto.Codigo_GTIN;
                }
                else
                {
                    objprod.cEAN = string.Empty;
                }

                // With NFE_DESC_MASK at 1, the masked description wins when present. Otherwise the
                // plain description is used and the mask is cleared on the item object itself.
                if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, string.Empty).Valor == "1")
                {
                    if (objItem.Descricao_Mascarada != string.Empty)
                    {
                        strxProd = Pegar_Texto_Acertado(objItem.Descricao_Mascarada);
                    }
                    else
                    {
                        strxProd = Pegar_Texto_Acertado(objItem.Descricao);
                    }
                }
                else
                {
                    strxProd = Pegar_Texto_Acertado(objItem.Descricao);
                    objItem.Limpar_Mascara();
                }

                objprod.xProd = strxProd;

                if (!objItem.Produto.Eh_Servico)
                {
                    objprod.NCM = objItem.Produto.NCM;
                }
                else
                {
                    // Services are sent with NCM 00.
                    objprod.NCM = "00";
                }

                // NVE and EXTIPI are always sent empty for every item.
                objprod.NVE = string.Empty;
                objprod.EXTIPI = string.Empty;
                // CFOP keeps only the digits of the CFOP ID, so 5.102 becomes 5102. The fuel and
                // II tests below extract the digits the same way before comparing.
                objprod.CFOP = Texto.Pegar_Numeros(objItem.CFOPP.ID);
                objprod.uCom = Pegar_Texto_Acertado(objItem.Unidade_Medida.ID);
                // Quantity has 4 decimals, unit price 10 and total 2.
                objprod.qCom = Numeros.Formatar_Numero_SQL(objItem.Quantidade, 4);
                objprod.vUnCom = Numeros.Formatar_Numero_SQL(objItem.Valor_Unitario, 10);
                objprod.vProd = Numeros.Formatar_Numero_SQL(objItem.Total_Produto_Servico, 2);

                // CEST is also reduced to digits, so a formatted code such as 01.003.00 is sent as
                // 0100300.
                objprod.CEST = Texto.Pegar_Numeros(objItem.CEST);

                if (objItem.Produto.Codigo_GTIN != string.Empty)
                {
                    objprod.cEANTrib = objItem.Produto.Codigo_GTIN;
                }
                else
                {
                    objprod.cEANTrib = string.Empty;
                }

                // Without a unit mask, the tax unit, quantity and unit price are the commercial
                // ones, so uTrib, qTrib and vUnTrib repeat uCom, qCom and vUnCom.
                if (objItem.Mascara_Unidade == null)
                {
                    objprod.uTrib = Pegar_Texto_Acertado(objItem.Unidade_Medida.ID);
                    objprod.qTrib = Numeros.Formatar_Numero_SQL(objItem.Quantidade, 4);
                    objprod.vUnTrib = Numeros.Formatar_Numero_SQL(objItem.Valor_Unitario, 10);
                }
                else
                {
                    // Pegar_Quantidade_Total_Destino converts the sold quantity into the mask's
                    // destination unit, and that unit becomes uTrib.
                    decimal dcmQuantidadeReferencia = objItem.Mascara_Unidade.Pegar_Quantidade_Total_Destino(objItem.Quantidade);
                    decimal dcmValorUnitarioReferencia = decimal.Zero;

                    if (dcmQuantidadeReferencia > decimal.Zero)
                    {
                        // vUnTrib is the product total divided by the converted quantity, at 10
                        // places with halves away from zero, so qTrib times vUnTrib gives back
                        // vProd. Example: 100.00 over 3 units gives 33.3333333333. A zero
                        // converted quantity leaves vUnTrib at 0 and skips the division.
                        dcmValorUnitarioReferencia = Math.Round(objItem.Total_Produto_Servico / dcmQuantidadeReferencia, 10,
                            MidpointRounding.AwayFromZero);
                    }
                    // uTrib is the mask's destination unit, while uCom above stays the item's own
                    // unit. For example, 10 boxes converted to 120 pieces give qCom 10 and qTrib
                    // 120.
                    objprod.uTrib = Pegar_Texto_Acertado(objItem.Mascara_Unidade.Unidade_Medida_Destino.ID);
                    objprod.qTrib = Numeros.Formatar_Numero_SQL(dcmQuantidadeReferencia, 4);
                    objprod.vUnTrib = Numeros.Formatar_Numero_SQL(dcmValorUnitarioReferencia, 10);
                }

                // indTot 0 keeps the item out of the product total. Items that count toward the
                // note total get 1.
                if (!objItem.Item_Entra_Total_Nota)
                {
                    objprod.indTot = "0";// Nao entra no valor do produto
                }
                else
                {
                    objprod.indTot = "1";// Entra no valor do produto
                }

                if (!string.IsNullOrWhiteSpace(strPedido_Compra))
                {
                    // xPed is cut to 15 characters.
                    objprod.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(strPedido_Compra, 15));
                }
                else
                {
                    objprod.xPed = string.Empty;
                }

                // The customer order position is used only when it has non-blank text. Otherwise
                // nItemPed is set to empty, and the zero check below leaves it that way.
                if (!string.IsNullOrWhiteSpace(objItem.Posicao_Pedido_Compra_Cliente))
                {
                    string strMask_nItemPed = string.Empty;

                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        // The mask is a global parameter keyed by the customer ID. Without a
                        // customer, no mask is applied.
                        strMask_nItemPed = String.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);
                        // The parameter name is built from the customer ID, so each customer can
                        // have its own mask. A missing parameter leaves the mask blank, and the
                        // raw position is used.
                        strMask_nItemPed = clsParametro.Pegar(myConexao, strMask_nItemPed, string.Empty).Valor;
                    }

                    if (!String.IsNullOrWhiteSpace(strMask_nItemPed))
                    {
                        try
                        {
                            // Customer-specific numeric format. Example: mask "000" with position
                            // "7" gives "007". A position that is not an integer falls back to its
                            // raw text.
                            objprod.nItemPed = Convert.ToInt32(objItem.Posicao_Pedido_Compra_Cliente).ToString(strMask_nItemPed);
                        }
                        catch
                        {
                            objprod.nItemPed = objItem.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        objprod.nItemPed = objItem.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    objprod.nItemPed = string.Empty;
                }

                // A position whose digits read as zero is dropped. Any conversion error, such as a
                // value with no digits, is swallowed and nItemPed is kept as it is.
                try
                {
                    if (Convert.ToInt32(Texto.Pegar_Numeros(objprod.nItemPed)) == 0)
                    {
                        objprod.nItemPed = String.Empty;
                    }
                }
                catch
                {
                }

                // Items whose FCI GUID text equals the zero GUID string get an empty nFCI. Any
                // other GUID is written in uppercase.
                if (objItem.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    objprod.nFCI = objItem.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    objprod.nFCI = string.Empty;
                }

                objprod.nRECOPI = String.Empty;
                // Freight, insurance, discount and other values all start at 0 here, so each of
                // them has a value even when no branch below changes it.
                objprod.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                objprod.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                objprod.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                objprod.vOutro = Numeros.Formatar_Numero_SQL(0, 2);

                if (objNota_Fiscal.Total_Frete > 0)
                {
                    // Freight is split by each item's share of Total_Quantidade_x_Unitario and
                    // rounded to cents. The last item takes what is left, so the item values sum
                    // exactly to Total_Frete. Example: 10.00 over three equal items gives 3.33,
                    // 3.33 and 3.34. The last-item test relies on intIdentificacao_Item counting
                    // from 1 in the same order as Itens. With more than one item,
                    // Total_Quantidade_x_Unitario must be non-zero, since decimal division by zero
                    // throws. Math.Round without a mode rounds halves to even; the last item
                    // absorbs any difference.
                    if (objNota_Fiscal.Itens.Count == 1)
                        objprod.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    else if (intIdentificacao_Item < objNota_Fiscal.Itens.Count)
                    {
                        //Este item não é o último, faz a divisão normalmente
                        dcmArredondamento = Math.Round(((objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Frete), 2);
                        // Running sum of the shares already given; the last item receives
                        // Total_Frete minus this.
                        dcmTotalFrete += dcmArredondamento;
                        objprod.vFrete = Numeros.Formatar_Numero_SQL(dcmArredondamento, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && intIdentificacao_Item == objNota_Fiscal.Itens.Count)
                    {
                        //Este produto é o último, ele pega a diferença do total
                        dcmArredondamento = objNota_Fiscal.Total_Frete - dcmTotalFrete;
                        objprod.vFrete = Numeros.Formatar_Numero_SQL(dcmArredondamento, 2);
                    }
                }
                else
                    objprod.vFrete = Numeros.Formatar_Numero_SQL(0, 2);

                if (objNota_Fiscal.Total_Seguro > decimal.Zero)
                {
                    // Same proportional split as freight, with its own running sum, so the last
                    // item closes Total_Seguro exactly.
                    if (objNota_Fiscal.Itens.Count == 1)
                        objprod.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    else if (intIdentificacao_Item < objNota_Fiscal.Itens.Count)
                    {
                        //Este item não é o último, faz a divisão normalmente
                        dcmArredondamento = Math.Round(((objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Seguro), 2);
                        dcmTotalSeguro += dcmArredondamento;
                        objprod.vSeg = Numeros.Formatar_Numero_SQL(dcmArredondamento, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && intIdentificacao_Item == objNota_Fiscal.Itens.Count)
                    {
                        //Este produto é o último, ele pega a diferença do total
                        dcmArredondamento = objNota_Fiscal.Total_Seguro - dcmTotalSeguro;
                        objprod.vSeg = Numeros.Formatar_Numero_SQL(dcmArredondamento, 2);
                    }
                }
                else
                    objprod.vSeg = Numeros.Formatar_Numero_SQL(0, 2);

                // dcmArredondamento may still hold a freight or insurance share from the steps
                // above. It must be zeroed because the discount step adds the desoneration values
                // to it, and with no note discount that sum would start from the old share.
                dcmArredondamento = 0;

                if (objNota_Fiscal.Total_Desconto > decimal.Zero)
                {
                    // The discount uses the same split, but the value is only computed here. It is
                    // written to vDesc after the desoneration has been added.
                    if (objNota_Fiscal.Itens.Count == 1)
                        dcmArredondamento = objNota_Fiscal.Total_Desconto;
                    else if (intIdentificacao_Item < objNota_Fiscal.Itens.Count)
                    {
                        //Este item não é o último, faz a divisão normalmente
                        dcmArredondamento = Math.Round(((objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Desconto), 2);
                        dcmTotalDesconto += dcmArredondamento;
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && intIdentificacao_Item == objNota_Fiscal.Itens.Count)
                    {
                        //Este produto é o último, ele pega a diferença do total
                        dcmArredondamento = objNota_Fiscal.Total_Desconto - dcmTotalDesconto;
                    }
                }

                // Each item's vDesc is its share of the note discount plus its own ICMS, PIS and
                // COFINS desoneration. The vDesc total built after the loop adds the same three
                // desoneration sums, so the item values still add up to it. Example: a discount
                // share of 4.00 and an ICMS desoneration of 1.50 give vDesc 5.50.
                dcmArredondamento += objItem.ICMS_Valor_Desoneracao +
                                     objItem.PIS_Valor_Desoneracao +
                                     objItem.COFINS_Valor_Desoneracao;

                // A sum that is zero or negative is written as 0, so vDesc never carries a
                // negative amount.
                if (dcmArredondamento > decimal.Zero)
                {
                    objprod.vDesc = Numeros.Formatar_Numero_SQL(dcmArredondamento, 2);
                }
                else
                {
                    objprod.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (objNota_Fiscal.Total_Despesas_Acessorias > decimal.Zero)
                {
                    // Accessory expenses follow the freight split with their own running sum.
                    // vDesc has already been written, so reusing dcmArredondamento here does not
                    // affect it.
                    if (objNota_Fiscal.Itens.Count == 1)
                        objprod.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    else if (intIdentificacao_Item < objNota_Fiscal.Itens.Count)
                    {
                        //Este item não é o último, faz a divisão normalmente
                        dcmArredondamento = Math.Round(((objItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Despesas_Acessorias), 2);
                        dcmTotalDespesasAcessorias += dcmArredondamento;
                        objprod.vOutro = Numeros.Formatar_Numero_SQL(dcmArredondamento, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && intIdentificacao_Item == objNota_Fiscal.Itens.Count)
                    {
                        //Este produto é o último, ele pega a diferença do total
                        dcmArredondamento = objNota_Fiscal.Total_Despesas_Acessorias - dcmTotalDespesasAcessorias;
                        objprod.vOutro = Numeros.Formatar_Numero_SQL(dcmArredondamento, 2);
                    }
                }
                else
                    objprod.vOutro = Numeros.Formatar_Numero_SQL(0, 2);

                // The prod row is added only after all its values are set, and before the DI,
                // export and fuel rows that link to it.
                objprod.detRow = objdet;
                dsNFe_310_pl_008h2_New.prod.AddprodRow(objprod);

                #region Detalhes para importacao - DI

                // Each import declaration adds one DI row, plus one adi row for each of its
                // additions, all under this item's prod row. An item with no declarations adds
                // none.
                foreach (clsNota_Fiscal_Propria_Item_DI objItem_DI in objItem.Declaracoes_Importacao)
                {
                    NewDataSet.DIRow objDI = dsNFe_310_pl_008h2_New.DI.NewDIRow();

                    objDI.nDI = Pegar_Texto_Acertado(objItem_DI.Numero);
                    // DI dates are written as yyyy-MM-dd, with no time or offset, unlike the ide
                    // timestamps.
                    objDI.dDI = objItem_DI.Data_Registro.ToString("yyyy-MM-dd");
                    objDI.xLocDesemb = Pegar_Texto_Acertado(objItem_DI.Local_Desembaraco);
                    objDI.UFDesemb = Pegar_Texto_Acertado(objItem_DI.UF_Desembaraco);
                    objDI.dDesemb = objItem_DI.Data_Desembaraco.ToString("yyyy-MM-dd");
                    // The transport route and intermediation type are sent as the numeric values
                    // of their enums.
                    objDI.tpViaTransp = ((int)objItem_DI.Via_Transporte).ToString();
                    objDI.vAFRMM = Numeros.Formatar_Numero_SQL(objItem_DI.Valor_AFRMM, 2);
                    objDI.tpIntermedio = ((int)objItem_DI.Tipo_Intermediacao).ToString();
                    objDI.CNPJ = objItem_DI.Adquirente_CNPJ;

                    // A missing acquirer UF gives an empty UFTerceiro. The acquirer CNPJ above is
                    // copied as stored either way.
                    if (objItem_DI.Adquirente_UF != null)
                    {
                        objDI.UFTerceiro = objItem_DI.Adquirente_UF.Sigla;
                    }
                    else
                    {
                        objDI.UFTerceiro = String.Empty;
                    }

                    objDI.cExportador = Pegar_Texto_Acertado(objItem_DI.Codigo_Exportador);
                    objDI.prodRow = objprod;
                    dsNFe_310_pl_008h2_New.DI.AddDIRow(objDI);

                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objItem_DI_Addicao in objItem_DI.Adicoes)
                    {
                        NewDataSet.adiRow objAdi = dsNFe_310_pl_008h2_New.adi.NewadiRow();
                        // The addition number and sequence are formatted with 0 decimals. nDraw
                        // and cFabricante pass through Pegar_Texto_Acertado.
                        objAdi.nAdicao = Numeros.Formatar_Numero_SQL(objItem_DI_Addicao.Numero, 0);
                        objAdi.nSeqAdic = Numeros.Formatar_Numero_SQL(objItem_DI_Addicao.Sequencial, 0);
                        objAdi.cFabricante = Pegar_Texto_Acertado(objItem_DI_Addicao.Codigo_Fabricante);
                        objAdi.vDescDI = Numeros.Formatar_Numero_SQL(objItem_DI_Addicao.Valor_Desconto, 2);
                        objAdi.nDraw = Pegar_Texto_Acertado(objItem_DI_Addicao.Numero_Drawback);
                        objAdi.DIRow = objDI;
                        dsNFe_310_pl_008h2_New.adi.AddadiRow(objAdi);
                    }
                }
                #endregion

                #region Exportacao

                // Each export record adds one detExport row with its drawback number. The
                // exportInd child is added only when that record has a registration number.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao objItem_Exportacao in objItem.Informacoes_Exportacao)
                {
                    NewDataSet.detExportRow objExport = dsNFe_310_pl_008h2_New.detExport.NewdetExportRow();

                    objExport.nDraw = Pegar_Texto_Acertado(objItem_Exportacao.Numero_Drawback);

                    objExport.prodRow = objprod;
                    dsNFe_310_pl_008h2_New.detExport.AdddetExportRow(objExport);

                    if (!String.IsNullOrWhiteSpace(objItem_Exportacao.Numero_Registro_Exportacao))
                    {
                        NewDataSet.exportIndRow objexportInd = dsNFe_310_pl_008h2_New.exportInd.NewexportIndRow();
                        objexportInd.nRE = objItem_Exportacao.Numero_Registro_Exportacao;
                        // chNFe is the key from the export record's referenced-key object, and
                        // qExport is the exported quantity with 2 decimals.
                        objexportInd.chNFe = objItem_Exportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                        objexportInd.qExport = Numeros.Formatar_Numero_SQL(objItem_Exportacao.Quantidade_Exportado, 2);

                        objexportInd.detExportRow = objExport;
                        dsNFe_310_pl_008h2_New.exportInd.AddexportIndRow(objexportInd);
                    }
                }
                #endregion

                #region << COMBUSTIVEIS >>

                // Only items whose CFOP digits are in this list get a comb group.
                string strCFOP_Tratado = Texto.Pegar_Numeros(objItem.CFOPP.ID);

                if (strCFOP_Tratado == "1651" ||
                    strCFOP_Tratado == "1652" ||
                    strCFOP_Tratado == "1653" ||
                    strCFOP_Tratado == "1658" ||
                    strCFOP_Tratado == "1659" ||
                    strCFOP_Tratado == "1660" ||
                    strCFOP_Tratado == "1661" ||
                    strCFOP_Tratado == "1662" ||
                    strCFOP_Tratado == "1663" ||
                    strCFOP_Tratado == "1664" ||
                    strCFOP_Tratado == "2651" ||
                    strCFOP_Tratado == "2652" ||
                    strCFOP_Tratado == "2653" ||
                    strCFOP_Tratado == "2658" ||
                    strCFOP_Tratado == "2659" ||
                    strCFOP_Tratado == "2660" ||
                    strCFOP_Tratado == "2661" ||
                    strCFOP_Tratado == "2662" ||
                    strCFOP_Tratado == "2663" ||
                    strCFOP_Tratado == "2664" ||
                    strCFOP_Tratado == "3651" ||
                    strCFOP_Tratado == "3652" ||
                    strCFOP_Tratado == "3653" ||
                    strCFOP_Tratado == "5651" ||
                    strCFOP_Tratado == "5652" ||
                    strCFOP_Tratado == "5653" ||
                    strCFOP_Tratado == "5654" ||
                    strCFOP_Tratado == "5655" ||
                    strCFOP_Tratado == "5656" ||
                    strCFOP_Tratado == "5657" ||
                    strCFOP_Tratado == "5658" ||
                    strCFOP_Tratado == "5659" ||
                    strCFOP_Tratado == "5660" ||
                    strCFOP_Tratado == "5661" ||
                    strCFOP_Tratado == "5662" ||
                    strCFOP_Tratado == "5663" ||
                    strCFOP_Tratado == "5664" ||
                    strCFOP_Tratado == "5665" ||
                    strCFOP_Tratado == "5666" ||
                    strCFOP_Tratado == "5667" ||
                    strCFOP_Tratado == "6651" ||
                    strCFOP_Tratado == "6652" ||
                    strCFOP_Tratado == "6653" ||
                    strCFOP_Tratado == "6654" ||
                    strCFOP_Tratado == "6655" ||
                    strCFOP_Tratado == "6656" ||
                    strCFOP_Tratado == "6657" ||
                    strCFOP_Tratado == "6658" ||
                    strCFOP_Tratado == "6659" ||
                    strCFOP_Tratado == "6660" ||
                    strCFOP_Tratado == "6661" ||
                    strCFOP_Tratado == "6662" ||
                    strCFOP_Tratado == "6663" ||
                    strCFOP_Tratado == "6664" ||
                    strCFOP_Tratado == "6665" ||
                    strCFOP_Tratado == "6666" ||
                    strCFOP_Tratado == "6667" ||
                    strCFOP_Tratado == "7651" ||
                    strCFOP_Tratado == "7654" ||
                    strCFOP_Tratado == "7667")
                {
                    NewDataSet.combRow objcomb = dsNFe_310_pl_008h2_New.comb.NewcombRow();

                    // Without an ANP code the comb group is still written, with an empty cProdANP
                    // and pMixGN 0.
                    if (objItem.Produto.Codigo_ANP != null)
                    {
                        objcomb.cProdANP = objItem.Produto.Codigo_ANP.ID;

                        // pMixGN carries the product's natural gas percentage, to 4 decimals, only
                        // for this ANP ID. All other items, including those without an ANP code,
                        // send 0.
                        if (objItem.Produto.Codigo_ANP.ID == "210203001")
                        {
                            objcomb.pMixGN = Numeros.Formatar_Numero_SQL(objItem.Produto.Percentual_Gas_Natural, 4);
                        }
                        else
                        {
                            // Nao eh gas
                            objcomb.pMixGN = Numeros.Formatar_Numero_SQL(0, 2);
                        }
                    }
                    else
                    {
                        objcomb.cProdANP = string.Empty;
                        objcomb.pMixGN = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // UFCons is the recipient's UF.
                    objcomb.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    objcomb.prodRow = objprod;
                    dsNFe_310_pl_008h2_New.comb.AddcombRow(objcomb);
                }
                #endregion
                #endregion

                #region

                // The imposto row is added before its ICMS, IPI, II, PIS, COFINS and DIFAL
                // children, which all point to it.
                NewDataSet.impostoRow objimposto = dsNFe_310_pl_008h2_New.imposto.NewimpostoRow();
                // imposto links to the det row, not to prod, so the tax groups sit beside prod
                // inside det.
                objimposto.detRow = objdet;
                // vTotTrib is the item's transparency-law amount, or 0 when that amount is zero or
                // negative.
                if (objItem.Lei_Transparencia_Valor_Total > decimal.Zero)
                {
                    objimposto.vTotTrib = Numeros.Formatar_Numero_SQL(objItem.Lei_Transparencia_Valor_Total, 2);
                }
                else
                {
                    objimposto.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
                }

                dsNFe_310_pl_008h2_New.imposto.AddimpostoRow(objimposto);

                #region ICMS

                // Origin, two-digit CST and three-digit CSOSN are reset for each item, so no code
                // carries over from the previous item.
                string strCST_Origem = string.Empty;
                string strCST_ICMS = string.Empty;
                string strCSON = string.Empty;

                // Criando os grupos do XML
                NewDataSet.ICMSRow objICMS = dsNFe_310_pl_008h2_New.ICMS.NewICMSRow();
                // The ICMS row is added before the code is examined. A CST or CSOSN with no case
                // below leaves it without a child group.
                objICMS.impostoRow = objimposto;
                dsNFe_310_pl_008h2_New.ICMS.AddICMSRow(objICMS);

                // Origin defaults to 0 when missing or blank.
                if (objItem.CST_ICMS_Origem != null && !String.IsNullOrWhiteSpace(objItem.CST_ICMS_Origem.ID))
                {
                    strCST_Origem = objItem.CST_ICMS_Origem.ID;

                    if (strCST_Origem == string.Empty)
                    {
                        strCST_Origem = "0";
                    }
                }
                else
                {
                    strCST_Origem = "0";
                }

                // CST_ICMS is dereferenced without a null test. Every item therefore needs a CST
                // object, even under Simples Nacional where the CST value itself is not used.
                strCST_ICMS = objItem.CST_ICMS.ID;

                if (objItem.CSOSN != null && !String.IsNullOrWhiteSpace(objItem.CSOSN.ID))
                {
                    strCSON = objItem.CSOSN.ID;
                }

                // A Simples Nacional issuer without a CSOSN is sent as 101.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional &&
                    String.IsNullOrWhiteSpace(strCSON))
                {// Simples Nacional
                    strCSON = "101";
                }

                // The regime picks the branch. Simples Nacional issuers use only CSOSN, and all
                // others use only the CST.
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {// Nao Simples
                    // The test keeps Length from throwing when the CST object's ID is null. In
                    // that case the ICMS row stays without a child group.
                    if (strCST_ICMS != null)
                    {
                        // Only two-character CSTs are handled; the origin is sent separately in
                        // orig.
                        switch (strCST_ICMS.Length)
                        {//CST = CST_Origem+CST_ICMS
                            case 2:
                                switch (strCST_ICMS)
                                {
                                    // Base, rate and value are copied from the item as stored.
                                    // Nothing in this group recomputes vICMS from vBC and pICMS.
                                    case "00":
                                        #region << 00 Regime Normal
                                        // ICMS 00, tributada integralmente
                                        NewDataSet.ICMS00Row objICMS00 = dsNFe_310_pl_008h2_New.ICMS00.NewICMS00Row();
                                        objICMS00.orig = strCST_Origem;
                                        objICMS00.CST = strCST_ICMS;
                                        objICMS00.modBC = "0"; // Margem de Valor Agregado
                                        objICMS00.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                                        objICMS00.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                                        objICMS00.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);
                                        objICMS00.ICMSRow = objICMS;
                                        dsNFe_310_pl_008h2_New.ICMS00.AddICMS00Row(objICMS00);
                                        #endregion
                                        break;
                                    case "10":
                                        #region << 10 Regime Normal
                                        NewDataSet.ICMS10Row objICMS10 = dsNFe_310_pl_008h2_New.ICMS10.NewICMS10Row();
                                        objICMS10.orig = strCST_Origem;
                                        objICMS10.CST = strCST_ICMS;
                                        objICMS10.modBC = "0"; // Margem de Valor Agregado

                                        objICMS10.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                                        objICMS10.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                                        objICMS10.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);

                                        // modBCST is fixed at 4 and pRedBCST at 0 in every ST
                                        // group of this method, and pMVAST is the item's IVA.
                                        objICMS10.modBCST = "4"; // Margem de Valor Agregado
                                        objICMS10.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                                        objICMS10.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS10.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                                        // pICMSST is the recipient UF's internal rate, not a rate
                                        // stored on the item; every ST group in this method does
                                        // the same.
                                        objICMS10.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                        objICMS10.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);

                                        objICMS10.ICMSRow = objICMS;
                                        dsNFe_310_pl_008h2_New.ICMS10.AddICMS10Row(objICMS10);
                                        #endregion
                                        break;
                                    case "20":
                                        #region << 20 Regime Normal
                                        NewDataSet.ICMS20Row objICMS20 = dsNFe_310_pl_008h2_New.ICMS20.NewICMS20Row();
                                        objICMS20.orig = strCST_Origem;
                                        objICMS20.CST = strCST_ICMS;
                                        objICMS20.modBC = "0"; // Margem de Valor Agregado
                                        // pRedBC takes the item's ICMS_Reducao_Aliquota. The base,
                                        // rate and value are the item's stored figures, as in CST
                                        // 00.
                                        objICMS20.pRedBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_Reducao_Aliquota, 2);
                                        objICMS20.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                                        objICMS20.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                                        objICMS20.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);
                                        // Desoneration is sent here as 0 with motive 9. The item's
                                        // desoneration goes into vDesc instead.
                                        objICMS20.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS20.motDesICMS = "9";
                                        objICMS20.ICMSRow = objICMS;
                                        dsNFe_310_pl_008h2_New.ICMS20.AddICMS20Row(objICMS20);
                                        #endregion
                                        break;
                                    case "30":
                                        #region << 30 Regime Normal
                                        // CST 30 carries only the ST part. No own-ICMS base, rate
                                        // or value is sent, unlike CST 10.
                                        NewDataSet.ICMS30Row objICMS30 = dsNFe_310_pl_008h2_New.ICMS30.NewICMS30Row();
                                        objICMS30.orig = strCST_Origem;
                                        objICMS30.CST = strCST_ICMS;
                                        objICMS30.modBCST = "4"; // Margem de Valor Agregado
                                        objICMS30.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                                        objICMS30.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS30.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                                        objICMS30.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                        objICMS30.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                                        objICMS30.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS30.motDesICMS = "9";
                                        objICMS30.ICMSRow = objICMS;
                                        dsNFe_310_pl_008h2_New.ICMS30.AddICMS30Row(objICMS30);
                                        #endregion
                                        break;
                                    // CSTs 40, 41 and 50 share the ICMS40 group and keep the
                                    // incoming CST.
                                    case "40":
                                    case "41":
                                    case "50":
                                        #region << 40/41/50 Regime Normal
                                        NewDataSet.ICMS40Row objICMS40 = dsNFe_310_pl_008h2_New.ICMS40.NewICMS40Row();
                                        objICMS40.orig = strCST_Origem;
                                        objICMS40.CST = strCST_ICMS;
                                        objICMS40.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS40.motDesICMS = "9";
                                        objICMS40.ICMSRow = objICMS;
                                        dsNFe_310_pl_008h2_New.ICMS40.AddICMS40Row(objICMS40);
                                        #endregion
                                        break;
                                    // CST 51 is written with the literal "51". The deferral fields
                                    // vICMSOp, pDif and vICMSDif are always 0, so vICMS holds the
                                    // item's full ICMS value.
                                    case "51":
                                        #region << 51 Regime Normal
                                        NewDataSet.ICMS51Row objICMS51 = dsNFe_310_pl_008h2_New.ICMS51.NewICMS51Row();
                                        objICMS51.orig = strCST_Origem;
                                        objICMS51.CST = "51";
                                        objICMS51.modBC = "0"; // Margem de Valor Agregado
                                        objICMS51.pRedBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_Reducao_Aliquota, 2);
                                        objICMS51.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                                        objICMS51.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                                        objICMS51.vICMSOp = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS51.pDif = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS51.vICMSDif = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS51.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);
                                        objICMS51.ICMSRow = objICMS;
                                        dsNFe_310_pl_008h2_New.ICMS51.AddICMS51Row(objICMS51);
                                        #endregion
                                        break;
                                    case "60":
                                        #region << ICMS CST 60
                                        NewDataSet.ICMS60Row objICMS60 = dsNFe_310_pl_008h2_New.ICMS60.NewICMS60Row();

                                        objICMS60.orig = strCST_Origem;
                                        objICMS60.CST = "60";

                                        // Retained ST base and value are always sent as 0.
                                        objICMS60.vBCSTRet = "0";
                                        objICMS60.vICMSSTRet = "0";

                                        objICMS60.ICMSRow = objICMS;
                                        dsNFe_310_pl_008h2_New.ICMS60.AddICMS60Row(objICMS60);
                                        #endregion
                                        break;
                                    // CST 70 combines the reduced own ICMS of CST 20 with the ST
                                    // fields of CST 10 in one group, with desoneration 0 and
                                    // motive 9.
                                    case "70":
                                        #region << 70 Regime Normal
                                        NewDataSet.ICMS70Row objICMS70 = dsNFe_310_pl_008h2_New.ICMS70.NewICMS70Row();
                                        objICMS70.orig = strCST_Origem;
                                        objICMS70.CST = strCST_ICMS;
                                        objICMS70.modBC = "0"; // Margem de Valor Agregado
                                        objICMS70.pRedBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_Reducao_Aliquota, 2);
                                        objICMS70.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                                        objICMS70.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                                        objICMS70.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);

                                        objICMS70.modBCST = "4"; // Margem de Valor Agregado
                                        objICMS70.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                                        objICMS70.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS70.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                                        objICMS70.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                        objICMS70.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                                        objICMS70.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS70.motDesICMS = "9";
                                        objICMS70.ICMSRow = objICMS;
                                        dsNFe_310_pl_008h2_New.ICMS70.AddICMS70Row(objICMS70);
                                        #endregion
                                        break;
                                    // CST 90 sends every own and ST field, including pRedBC, all
                                    // taken from the item, with the same fixed modBC, modBCST and
                                    // desoneration values as the other groups.
                                    case "90":
                                        #region << 90 Regime Normal
                                        NewDataSet.ICMS90Row objICMS90 = dsNFe_310_pl_008h2_New.ICMS90.NewICMS90Row();
                                        objICMS90.orig = strCST_Origem;
                                        objICMS90.CST = strCST_ICMS;
                                        objICMS90.modBC = "0"; // Margem de Valor Agregado
                                        objICMS90.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);
                                        objICMS90.pRedBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_Reducao_Aliquota, 2);
                                        objICMS90.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                                        objICMS90.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);

                                        objICMS90.modBCST = "4"; // Margem de Valor Agregado
                                        objICMS90.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                                        objICMS90.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS90.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                                        objICMS90.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                        objICMS90.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                                        objICMS90.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
                                        objICMS90.motDesICMS = "9";
                                        objICMS90.ICMSRow = objICMS;
                                        dsNFe_310_pl_008h2_New.ICMS90.AddICMS90Row(objICMS90);
                                        #endregion
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                else if (strCSON != null) // << Tratamento Simples Nacional
                {
                    // The CSOSN is dispatched first by its length of 3, then by its first digit,
                    // then by the full code. A code not matched at every level leaves the ICMS row
                    // without a child group.
                    switch (strCSON.Length)
                    {
                        case 3:
                            switch (strCSON[0])
                            {
                                case '1':
                                    switch (strCSON)
                                    {
                                        case "101":
                                            #region << 101 - Simples Nacional >>
                                            NewDataSet.ICMSSN101Row objICMSSN101 = dsNFe_310_pl_008h2_New.ICMSSN101.NewICMSSN101Row();
                                            objICMSSN101.orig = strCST_Origem;
                                            objICMSSN101.CSOSN = "101";
                                            // pCredSN is the branch's Simples rate as stored, the
                                            // same value used to compute vCredICMSSN right below.
                                            objICMSSN101.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                            // The credit is the issuer's Simples rate applied to
                                            // the item total. Example: 2.56 on 1000.00 gives
                                            // 25.60.
                                            objICMSSN101.vCredICMSSN = Numeros.Formatar_Numero_SQL(
                                                (objNota_Fiscal.Filial.Aliquota_Simples_Nacional / (decimal)100) * objItem.Total_Produto_Servico, 2);
                                            objICMSSN101.ICMSRow = objICMS;
                                            dsNFe_310_pl_008h2_New.ICMSSN101.AddICMSSN101Row(objICMSSN101);
                                            #endregion
                                            break;
                                        case "102":
                                        case "103":
                                            #region << 102 e 103 - Simples Nacional >>
                                            // CSOSN 102 and 103 send only the origin and the
                                            // CSOSN, with no amounts.
                                            NewDataSet.ICMSSN102Row objICMSSN102 = dsNFe_310_pl_008h2_New.ICMSSN102.NewICMSSN102Row();
                                            objICMSSN102.orig = strCST_Origem;
                                            objICMSSN102.CSOSN = strCSON;
                                            objICMSSN102.ICMSRow = objICMS;
                                            dsNFe_310_pl_008h2_New.ICMSSN102.AddICMSSN102Row(objICMSSN102);
                                            #endregion
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                case '3':
                                    switch (strCSON)
                                    {
                                        case "300":
                                            #region << 300 - Simples Nacional >>
                                            // CSOSN 300 and 400 reuse the ICMSSN102 table and keep
                                            // their own CSOSN.
                                            NewDataSet.ICMSSN102Row objICMSSN300 = dsNFe_310_pl_008h2_New.ICMSSN102.NewICMSSN102Row();
                                            objICMSSN300.orig = strCST_Origem;
                                            objICMSSN300.CSOSN = strCSON;
                                            objICMSSN300.ICMSRow = objICMS;
                                            dsNFe_310_pl_008h2_New.ICMSSN102.AddICMSSN102Row(objICMSSN300);
                                            #endregion
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                case '4':
                                    switch (strCSON)
                                    {
                                        case "400":
                                            #region << 400 - Simples Nacional >>
                                            NewDataSet.ICMSSN102Row objICMSSN400 = dsNFe_310_pl_008h2_New.ICMSSN102.NewICMSSN102Row();
                                            objICMSSN400.orig = strCST_Origem;
                                            objICMSSN400.CSOSN = strCSON;
                                            objICMSSN400.ICMSRow = objICMS;
                                            dsNFe_310_pl_008h2_New.ICMSSN102.AddICMSSN102Row(objICMSSN400);
                                            #endregion
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                case '2':
                                    switch (strCSON)
                                    {
                                        case "201":
                                            #region << 201 - Simples Nacional
                                            // CSOSN 201 combines the ST fields with the Simples
                                            // credit, computed in the same way as for 101.
                                            NewDataSet.ICMSSN201Row objICMSSN201 = dsNFe_310_pl_008h2_New.ICMSSN201.NewICMSSN201Row();
                                            objICMSSN201.orig = strCST_Origem;
                                            objICMSSN201.CSOSN = "201";
                                            objICMSSN201.modBCST = "4"; // Margem de Valor Agregado

                                            // A zero or negative IVA is sent as 0.
                                            if (objItem.IVA > decimal.Zero)
                                            {
                                                objICMSSN201.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                                            }
                                            else
                                            {
                                                objICMSSN201.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                                            }

                                            objICMSSN201.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                            objICMSSN201.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                                            objICMSSN201.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                            objICMSSN201.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                                            objICMSSN201.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                            objICMSSN201.vCredICMSSN = Numeros.Formatar_Numero_SQL(
                                                (objNota_Fiscal.Filial.Aliquota_Simples_Nacional / (decimal)100) * objItem.Total_Produto_Servico, 2);
                                            objICMSSN201.ICMSRow = objICMS;
                                            dsNFe_310_pl_008h2_New.ICMSSN201.AddICMSSN201Row(objICMSSN201);
                                            #endregion
                                            break;
                                        case "202":
                                        case "203":
                                            #region << 202 e 203 - Simples Nacional
                                            // CSOSN 202 and 203 send the ST fields but no Simples
                                            // credit.
                                            NewDataSet.ICMSSN202Row objICMSSN202 = dsNFe_310_pl_008h2_New.ICMSSN202.NewICMSSN202Row();
                                            objICMSSN202.orig = strCST_Origem;
                                            objICMSSN202.CSOSN = strCSON;
                                            objICMSSN202.modBCST = "4"; // Margem de Valor Agregado

                                            if (objItem.IVA > decimal.Zero)
                                            {
                                                objICMSSN202.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                                            }
                                            else
                                            {
                                                objICMSSN202.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                                            }

                                            objICMSSN202.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                            objICMSSN202.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                                            objICMSSN202.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                            objICMSSN202.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);
                                            objICMSSN202.ICMSRow = objICMS;
                                            dsNFe_310_pl_008h2_New.ICMSSN202.AddICMSSN202Row(objICMSSN202);
                                            #endregion
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                case '5':
                                    switch (strCSON)
                                    {
                                        case "500":
                                            #region << 500 - Simples Nacional
                                            // CSOSN 500 sends the origin and the CSOSN, with the
                                            // retained ST base and value fixed at 0.
                                            NewDataSet.ICMSSN500Row objICMSSN500 = dsNFe_310_pl_008h2_New.ICMSSN500.NewICMSSN500Row();
                                            objICMSSN500.orig = strCST_Origem;
                                            objICMSSN500.CSOSN = "500";

                                            objICMSSN500.vBCSTRet = "0";
                                            objICMSSN500.vICMSSTRet = "0";

                                            objICMSSN500.ICMSRow = objICMS;
                                            dsNFe_310_pl_008h2_New.ICMSSN500.AddICMSSN500Row(objICMSSN500);
                                            #endregion
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                case '9':
                                    switch (strCSON)
                                    {
                                        case "900":
                                            #region << 900 - Simples Nacional >>
                                            // CSOSN 900 carries own ICMS, ST and Simples credit
                                            // fields together in one group.
                                            NewDataSet.ICMSSN900Row objICMSSN900 = dsNFe_310_pl_008h2_New.ICMSSN900.NewICMSSN900Row();
                                            objICMSSN900.orig = strCST_Origem;
                                            objICMSSN900.CSOSN = "900";
                                            objICMSSN900.modBC = "0"; // Margem de Valor Agregado
                                            objICMSSN900.vBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_BC_Valor, 2);

                                            // A zero or negative reduction is sent as 0. IVA
                                            // follows the same rule below.
                                            if (objItem.ICMS_Reducao_Aliquota > decimal.Zero)
                                            {
                                                objICMSSN900.pRedBC = Numeros.Formatar_Numero_SQL(objItem.ICMS_Reducao_Aliquota, 2);
                                            }
                                            else
                                            {
                                                objICMSSN900.pRedBC = Numeros.Formatar_Numero_SQL(0, 2);
                                            }

                                            objICMSSN900.pICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Aliquota, 2);
                                            objICMSSN900.vICMS = Numeros.Formatar_Numero_SQL(objItem.ICMS_Valor, 2);

                                            objICMSSN900.modBCST = "4"; // Margem de Valor Agregado

                                            if (objItem.IVA > decimal.Zero)
                                            {
                                                objICMSSN900.pMVAST = Numeros.Formatar_Numero_SQL(objItem.IVA, 2);
                                            }
                                            else
                                            {
                                                objICMSSN900.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                                            }

                                            objICMSSN900.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                                            objICMSSN900.vBCST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_BC_Valor, 2);
                                            objICMSSN900.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                            objICMSSN900.vICMSST = Numeros.Formatar_Numero_SQL(objItem.ICMS_ST_Valor, 2);

                                            // The credit is computed only when both the item total
                                            // and the rate are positive; otherwise both fields are
                                            // 0.
                                            if (objItem.Total_Produto_Servico > decimal.Zero &&
                                                objNota_Fiscal.Filial.Aliquota_Simples_Nacional > decimal.Zero)
                                            {
                                                objICMSSN900.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                                objICMSSN900.vCredICMSSN = Numeros.Formatar_Numero_SQL(
                                                    (objNota_Fiscal.Filial.Aliquota_Simples_Nacional / (decimal)100) * objItem.Total_Produto_Servico, 2);
                                            }
                                            else
                                            {
                                                // These two zeros are the plain text "0" and are not
                                                // passed through Formatar_Numero_SQL like the other
                                                // zero values in the group.
                                                objICMSSN900.pCredSN = "0";
                                                objICMSSN900.vCredICMSSN = "0";
                                            }

                                            objICMSSN900.ICMSRow = objICMS;
                                            dsNFe_310_pl_008h2_New.ICMSSN900.AddICMSSN900Row(objICMSSN900);
                                            #endregion
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                default:
                                    break;
                            }

                            break;
                        default:
                            break;
                    }
                }
                #endregion

                #region IPI

                //Nã emite IPI se for NFC-e (Modelo 65)
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    // IPI is never written for model 65. For other models the group appears when
                    // the item has an IPI CST or a positive IPI rate.
                    if ((objItem.CST_IPI != null && !String.IsNullOrWhiteSpace(objItem.CST_IPI.ID)) ||
                        objItem.IPI_Aliquota > decimal.Zero)
                    {
                        // Criando os grupos do XML
                        NewDataSet.IPIRow objIPI = dsNFe_310_pl_008h2_New.IPI.NewIPIRow();
                        // The producer CNPJ, seal code and class are always empty, and the seal
                        // quantity is always 0. Only cEnq varies.
                        objIPI.clEnq = String.Empty;
                        objIPI.CNPJProd = String.Empty;
                        objIPI.cSelo = String.Empty;
                        objIPI.qSelo = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                        if (string.IsNullOrWhiteSpace(objItem.CENQ_IPI))
                        {
                            // A blank CENQ_IPI falls back to 999.
                            objIPI.cEnq = "999";
                        }
                        else
                        {
                            objIPI.cEnq = objItem.CENQ_IPI;
                        }

                        // The IPI row is added before it is known whether IPITrib or IPINT will be
                        // its child. One of the two is always added right after.
                        objIPI.impostoRow = objimposto;
                        dsNFe_310_pl_008h2_New.IPI.AddIPIRow(objIPI);

                        string strCST = String.Empty;

                        // A missing CST, reachable only through a positive rate, is treated as 50.
                        if (objItem.CST_IPI == null)
                        {
                            strCST = "50";
                        }
                        else
                        {
                            strCST = objItem.CST_IPI.ID;
                        }

                        // CSTs 00, 49, 50 and 99 go to IPITrib; every other CST goes to IPINT.
                        if (strCST == "00" ||
                            strCST == "49" ||
                            strCST == "50" ||
                            strCST == "99")
                        {
                            // Tributada por aliquota
                            NewDataSet.IPITribRow objIPITrib = dsNFe_310_pl_008h2_New.IPITrib.NewIPITribRow();
                            objIPITrib.CST = strCST;

                            // The base falls back to the product total when no base is stored but
                            // a rate is. Example: 200.00 at 10 gives vBC 200.00. With neither, the
                            // base is 0.
                            if (objItem.IPI_BC_Valor > decimal.Zero)
                            {
                                objIPITrib.vBC = Numeros.Formatar_Numero_SQL(objItem.IPI_BC_Valor, 2);
                            }
                            else if (objItem.IPI_Aliquota > decimal.Zero)
                            {
                                objIPITrib.vBC = Numeros.Formatar_Numero_SQL(objItem.Total_Produto_Servico, 2);
                            }
                            else
                            {
                                objIPITrib.vBC = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                            }

                            objIPITrib.pIPI = Numeros.Formatar_Numero_SQL(objItem.IPI_Aliquota, 2);
                            // vIPI is the item's stored value and is not recomputed from vBC and
                            // pIPI.
                            objIPITrib.vIPI = Numeros.Formatar_Numero_SQL(objItem.IPI_Valor, 2);
                            // The per-unit IPI fields are always 0, so the group always uses the
                            // percentage form.
                            objIPITrib.qUnid = Numeros.Formatar_Numero_SQL(0, 2);
                            objIPITrib.vUnid = Numeros.Formatar_Numero_SQL(0, 2);
                            objIPITrib.IPIRow = objIPI;
                            dsNFe_310_pl_008h2_New.IPITrib.AddIPITribRow(objIPITrib);
                        }
                        else
                        {
                            // Nao tributada
                            NewDataSet.IPINTRow objIPINT = dsNFe_310_pl_008h2_New.IPINT.NewIPINTRow();
                            objIPINT.CST = strCST;
                            objIPINT.IPIRow = objIPI;
                            dsNFe_310_pl_008h2_New.IPINT.AddIPINTRow(objIPINT);
                        }
                    }
                }
                #endregion

                #region II

                bool blnEh_Despesa_Importacao = false;
                // The CFOP digits are extracted again from the same item field as in the fuel
                // test, so the value does not change.
                strCFOP_Tratado = Texto.Pegar_Numeros(objItem.CFOPP.ID);

                // II is written when the item has an II base or value, or when the CFOP starts
                // with 3 and is not one of the five listed. The listed CFOPs need an explicit II
                // amount.
                if (objItem.II_BC_Valor > decimal.Zero || objItem.II_Valor > decimal.Zero)
                {
                    blnEh_Despesa_Importacao = true;
                }
                else if (Texto.Pegar_Esquerda(strCFOP_Tratado, 1) == "3")
                {
                    // The single | evaluates every comparison. The result is the same as with ||
                    // because the comparisons have no side effects.
                    if (strCFOP_Tratado == "3201" |
                        strCFOP_Tratado == "3202" |
                        strCFOP_Tratado == "3211" |
                        strCFOP_Tratado == "3503" |
                        strCFOP_Tratado == "3553")
                    {
                        blnEh_Despesa_Importacao = false;
                    }
                    else
                    {
                        blnEh_Despesa_Importacao = true;
                    }
                }
                else
                {
                    blnEh_Despesa_Importacao = false;
                }

                if (blnEh_Despesa_Importacao)
                {
                    // Criando os grupos do XML
                    NewDataSet.IIRow objII = dsNFe_310_pl_008h2_New.II.NewIIRow();

                    // All four II amounts are copied from the item. An item that reaches this
                    // point only because of its CFOP may send zeros for every one of them.
                    objII.vBC = Numeros.Formatar_Numero_SQL(objItem.II_BC_Valor, 2);
                    objII.vDespAdu = Numeros.Formatar_Numero_SQL(objItem.II_Valor_Despesas_Aduaneiras, 2);
                    objII.vII = Numeros.Formatar_Numero_SQL(objItem.II_Valor, 2);
                    objII.vIOF = Numeros.Formatar_Numero_SQL(objItem.II_Valor_IOF, 2);
                    // Only items that get an II group add to the vII total; the total is not read
                    // from the note.
                    dcmTotalII += objItem.II_Valor;

                    objII.impostoRow = objimposto;
                    dsNFe_310_pl_008h2_New.II.AddIIRow(objII);
                }
                #endregion

                #region PIS
                // Criando os grupos do XML
                NewDataSet.PISRow objPIS = dsNFe_310_pl_008h2_New.PIS.NewPISRow();
                // The PIS parent row is always added, so every item gets exactly one PIS group
                // with one of three children.
                objPIS.impostoRow = objimposto;
                dsNFe_310_pl_008h2_New.PIS.AddPISRow(objPIS);

                string strCST_PIS = string.Empty;

                // A missing PIS CST defaults to 01 when there is a PIS value, and to 08 otherwise.
                if (objItem.CST_PIS == null || String.IsNullOrWhiteSpace(objItem.CST_PIS.ID))
                {
                    if (objItem.PIS_Valor > decimal.Zero)
                    {
                        strCST_PIS = "01";
                    }
                    else
                    {
                        strCST_PIS = "08";
                    }
                }
                else
                {
                    strCST_PIS = objItem.CST_PIS.ID;
                }

                // 01 and 02 go to PISAliq, and 04 and 06 to 09 go to PISNT. Anything else, 99
                // included, goes to PISOutr with the quantity fields at 0.
                if (strCST_PIS == "01" ||
                    strCST_PIS == "02")
                {//01 - Operação Tributável (base de cálculo = valor da operação alíquota normal (cumulativo/não cumulativo));
                    NewDataSet.PISAliqRow objPISAliq = dsNFe_310_pl_008h2_New.PISAliq.NewPISAliqRow();
                    objPISAliq.CST = strCST_PIS;
                    // The Aliq group takes the base, rate and value from the item as stored.
                    objPISAliq.vBC = Numeros.Formatar_Numero_SQL(objItem.PIS_BC_Valor, 2);
                    objPISAliq.pPIS = Numeros.Formatar_Numero_SQL(objItem.PIS_Aliquota, 2);
                    objPISAliq.vPIS = Numeros.Formatar_Numero_SQL(objItem.PIS_Valor, 2);
                    objPISAliq.PISRow = objPIS;
                    dsNFe_310_pl_008h2_New.PISAliq.AddPISAliqRow(objPISAliq);

                }
                else if (strCST_PIS == "04" ||
                         strCST_PIS == "06" ||
                         strCST_PIS == "07" ||
                         strCST_PIS == "08" ||
                         strCST_PIS == "09")
                {//Monofasico e Aliquota Zero e PGSO e Sem
                    // The NT group carries only the CST, with no base, rate or value.
                    NewDataSet.PISNTRow objPISNT = dsNFe_310_pl_008h2_New.PISNT.NewPISNTRow();
                    objPISNT.CST = strCST_PIS;
                    objPISNT.PISRow = objPIS;
                    dsNFe_310_pl_008h2_New.PISNT.AddPISNTRow(objPISNT);
                }
                else
                {//Outras operações (outros) //CST 99
                    NewDataSet.PISOutrRow objPISOutr = dsNFe_310_pl_008h2_New.PISOutr.NewPISOutrRow();
                    objPISOutr.CST = strCST_PIS;
                    objPISOutr.vBC = Numeros.Formatar_Numero_SQL(objItem.PIS_BC_Valor, 2);
                    objPISOutr.pPIS = Numeros.Formatar_Numero_SQL(objItem.PIS_Aliquota, 2);
                    objPISOutr.vPIS = Numeros.Formatar_Numero_SQL(objItem.PIS_Valor, 2);
                    // Outr always uses the percentage form: the quantity base and per-unit rate
                    // are 0, while base, rate and value come from the item.
                    objPISOutr.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    objPISOutr.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);
                    objPISOutr.PISRow = objPIS;
                    dsNFe_310_pl_008h2_New.PISOutr.AddPISOutrRow(objPISOutr);
                }
                #endregion

                #region COFINS
                // Criando os grupos do XML
                NewDataSet.COFINSRow objCONFINS = dsNFe_310_pl_008h2_New.COFINS.NewCOFINSRow();
                // COFINS mirrors PIS: one parent row per item, and its children take the item's
                // COFINS fields instead of the PIS ones.
                objCONFINS.impostoRow = objimposto;
                dsNFe_310_pl_008h2_New.COFINS.AddCOFINSRow(objCONFINS);

                string strCST_COFINS = string.Empty;

                // A missing COFINS CST follows the PIS rule: 01 with a value, 08 without.
                if (objItem.CST_COFINS == null || String.IsNullOrWhiteSpace(objItem.CST_COFINS.ID))
                {
                    if (objItem.COFINS_Valor > decimal.Zero)
                    {
                        strCST_COFINS = "01";
                    }
                    else
                    {
                        strCST_COFINS = "08";
                    }
                }
                else
                {
                    strCST_COFINS = objItem.CST_COFINS.ID;
                }

                // Same routing as PIS: Aliq, then NT, then Outr for any other code.
                if (strCST_COFINS == "01" ||
                    strCST_COFINS == "02")
                {//01 - Operação Tributável (base de cálculo = valor da operação alíquota normal (cumulativo/não cumulativo));
                    NewDataSet.COFINSAliqRow objCOFINSAliq = dsNFe_310_pl_008h2_New.COFINSAliq.NewCOFINSAliqRow();
                    objCOFINSAliq.CST = strCST_COFINS;
                    objCOFINSAliq.vBC = Numeros.Formatar_Numero_SQL(objItem.COFINS_BC_Valor, 2);
                    objCOFINSAliq.pCOFINS = Numeros.Formatar_Numero_SQL(objItem.COFINS_Aliquota, 2);
                    objCOFINSAliq.vCOFINS = Numeros.Formatar_Numero_SQL(objItem.COFINS_Valor, 2);
                    objCOFINSAliq.COFINSRow = objCONFINS;
                    dsNFe_310_pl_008h2_New.COFINSAliq.AddCOFINSAliqRow(objCOFINSAliq);

                }
                else if (strCST_COFINS == "04" ||
                         strCST_COFINS == "06" ||
                         strCST_COFINS == "07" ||
                         strCST_COFINS == "08" ||
                         strCST_COFINS == "09")
                {
                    NewDataSet.COFINSNTRow objCOFINSNT = dsNFe_310_pl_008h2_New.COFINSNT.NewCOFINSNTRow();
                    objCOFINSNT.CST = strCST_COFINS;
                    objCOFINSNT.COFINSRow = objCONFINS;
                    dsNFe_310_pl_008h2_New.COFINSNT.AddCOFINSNTRow(objCOFINSNT);
                }
                else
                {//Outras operações (outros) //CST 99
                    NewDataSet.COFINSOutrRow objCOFINSOutr = dsNFe_310_pl_008h2_New.COFINSOutr.NewCOFINSOutrRow();
                    objCOFINSOutr.CST = strCST_COFINS;
                    objCOFINSOutr.vBC = Numeros.Formatar_Numero_SQL(objItem.COFINS_BC_Valor, 2);
                    objCOFINSOutr.pCOFINS = Numeros.Formatar_Numero_SQL(objItem.COFINS_Aliquota, 2);
                    objCOFINSOutr.vCOFINS = Numeros.Formatar_Numero_SQL(objItem.COFINS_Valor, 2);
                    objCOFINSOutr.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    objCOFINSOutr.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);
                    objCOFINSOutr.COFINSRow = objCONFINS;
                    dsNFe_310_pl_008h2_New.COFINSOutr.AddCOFINSOutrRow(objCOFINSOutr);
                }
                #endregion

                #region << Partilha ICMS Consumidor Final DIFAL >>
                // dest[0] is read only after the model 55 test. For model 55 the recipient block
                // always adds a dest row, so the index exists whenever it is reached. The group
                // also needs idDest 2, indFinal 1, indIEDest 9 and a positive sender share.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" &&
                    objide.idDest == "2" &&
                    objide.indFinal == "1" &&
                    dsNFe_310_pl_008h2_New.dest[0].indIEDest == "9" &&
                    objItem.ICMS_DIFAL_vICMSUFRemet > decimal.Zero)
                {
                    // All DIFAL bases, rates and amounts are copied from the item's ICMS_DIFAL
                    // fields and formatted with 2 decimals.
                    NewDataSet.ICMSUFDestRow objICMSUFDest = dsNFe_310_pl_008h2_New.ICMSUFDest.NewICMSUFDestRow();

                    objICMSUFDest.vBCUFDest = Numeros.Formatar_Numero_SQL(objItem.ICMS_DIFAL_vBCUFDest, 2);
                    objICMSUFDest.pFCPUFDest = Numeros.Formatar_Numero_SQL(objItem.ICMS_DIFAL_pFCPUFDest, 2);
                    objICMSUFDest.pICMSUFDest = Numeros.Formatar_Numero_SQL(objItem.ICMS_DIFAL_pICMSUFDest, 2);
                    objICMSUFDest.pICMSInter = Numeros.Formatar_Numero_SQL(objItem.ICMS_DIFAL_pICMSInter, 2);
                    objICMSUFDest.pICMSInterPart = Numeros.Formatar_Numero_SQL(objItem.ICMS_DIFAL_pICMSInterPart, 2);
                    objICMSUFDest.vFCPUFDest = Numeros.Formatar_Numero_SQL(objItem.ICMS_DIFAL_vFCPUFDest, 2);
                    objICMSUFDest.vICMSUFDest = Numeros.Formatar_Numero_SQL(objItem.ICMS_DIFAL_vICMSUFDest, 2);
                    objICMSUFDest.vICMSUFRemet = Numeros.Formatar_Numero_SQL(objItem.ICMS_DIFAL_vICMSUFRemet, 2);

                    objICMSUFDest.impostoRow = objimposto;

                    dsNFe_310_pl_008h2_New.ICMSUFDest.AddICMSUFDestRow(objICMSUFDest);
                }
                #endregion


                // The item note is built anew for each item. It is written to infAdProd and then
                // saved back on the item object.
                string strInfAdicProd = string.Empty;

                // The item note is built from SEU COD, then the customer order, and then trimmed.
                if (strSeu_Codigo != string.Empty)
                {
                    // SEU COD comes first, with a trailing space. The Trim below removes that
                    // space when nothing else follows.
                    strInfAdicProd += "SEU COD: " + strSeu_Codigo + " ";
                }

                if (strPedido_Compra != string.Empty)
                {
                    // With NFE_PED_CLI_ANFAVEA at 1, the order goes between bars with a
                    // three-digit position, so order ABC123 at position 7 gives |ABC123|007|.
                    // Otherwise it reads SEU PEDIDO:ABC123 / Item: 7.
                    if (clsParametro.Pegar(this.myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, string.Empty).Valor == "1")
                    {
                        strInfAdicProd += "|" + strPedido_Compra + "|";

                        if (!string.IsNullOrWhiteSpace(objItem.Posicao_Pedido_Compra_Cliente))
                        {
                            // The position is zero-padded to three characters, so position 7
                            // becomes 007, and a closing bar follows it.
                            strInfAdicProd += Texto.Preencher_Zeros(objItem.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }
                    }
                    else
                    {
                        strInfAdicProd += "SEU PEDIDO:" + strPedido_Compra + " ";

                        if (!string.IsNullOrWhiteSpace(objItem.Posicao_Pedido_Compra_Cliente))
                        {
                            // Without a position, the text ends after the order, for example SEU
                            // PEDIDO:ABC123 with a trailing space that the Trim removes.
                            strInfAdicProd += "/ Item: " + objItem.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }

                strInfAdicProd = strInfAdicProd.Trim();

                if (!string.IsNullOrWhiteSpace(strInfAdicProd))
                {
                    objdet.infAdProd = strInfAdicProd;
                }
                else
                {
                    objdet.infAdProd = string.Empty;
                }

                // The FCI sentence is appended after infAdProd has been set, so it reaches only
                // the note saved on the item, not the XML field. Guid.ToString gives lowercase
                // text here, unlike the uppercased nFCI.
                if (objItem.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    strInfAdicProd = String.Format("{0} [Resolucao do Senado Federal 13/12, FCI No. {1}]", strInfAdicProd, objItem.Numero_FCI.ToString());
                }

                // The note is stored back on the item, including the FCI sentence.
                objItem.Atualizar_Informacao_Adicional_Item(strInfAdicProd.Trim());

                #endregion
                // The counter is incremented as the last step, so the next item's splits see its
                // own position, counted from 1.
                intIdentificacao_Item += 1;
            }

            #region

            // The total row is the parent for ICMSTot and, when any withholding is positive, for
            // retTrib.
            NewDataSet.totalRow objtotal = dsNFe_310_pl_008h2_New.total.NewtotalRow();
            objtotal.infNFeRow = objinfNFe;
            dsNFe_310_pl_008h2_New.total.AddtotalRow(objtotal);

            NewDataSet.ICMSTotRow objICMSTot = dsNFe_310_pl_008h2_New.ICMSTot.NewICMSTotRow();
            // Apart from vDesc and vII, the totals are read from the note's stored fields, not
            // summed from the item values written in the loop.
            objICMSTot.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            objICMSTot.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor, 2);
            // vICMSDeson is always 0, matching the item ICMS groups, which also send 0.
            objICMSTot.vICMSDeson = Numeros.Formatar_Numero_SQL(0, 2);
            objICMSTot.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            objICMSTot.vST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            objICMSTot.vProd = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            objICMSTot.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            objICMSTot.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            // The note discount plus every item's desoneration, the same total the item vDesc
            // values add up to.
            objICMSTot.vDesc = Numeros.Formatar_Numero_SQL(
                                    objNota_Fiscal.Total_Desconto +
                                    dcmTotalDesoneracao_ICMS_Divisao + dcmTotalDesoneracao_PIS_Divisao + dcmTotalDesoneracao_COFINS_Divisao, 2);
            // Sum of the per-item II values, not a note field.
            objICMSTot.vII = Numeros.Formatar_Numero_SQL(dcmTotalII, 2);
            objICMSTot.vIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            objICMSTot.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            objICMSTot.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            // vFrete, vSeg and vOutro are the same note totals that the per-item splits were made
            // to add up to exactly.
            objICMSTot.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            objICMSTot.vNF = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > decimal.Zero)
            {
                objICMSTot.vTotTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                objICMSTot.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
            }

            // DIFAL totals come from the note, even when no item met the conditions for an
            // ICMSUFDest group.
            objICMSTot.vFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
            objICMSTot.vICMSUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
            objICMSTot.vICMSUFRemet = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);

            objICMSTot.totalRow = objtotal;
            dsNFe_310_pl_008h2_New.ICMSTot.AddICMSTotRow(objICMSTot);

            // All seven withheld values are read, since | does not short-circuit. Each column must
            // hold a number, because Convert.ToDecimal throws on DBNull. The group is written only
            // when at least one value is positive, and the others are then sent as 0.
            if (Convert.ToDecimal(dtrNota_Fiscal["fiou_pis_valor_retido_fonte"]) > decimal.Zero |
                Convert.ToDecimal(dtrNota_Fiscal["fiou_cofins_valor_retido_fonte"]) > decimal.Zero |
                Convert.ToDecimal(dtrNota_Fiscal["fiou_csll_valor_retido_fonte"]) > decimal.Zero |
                Convert.ToDecimal(dtrNota_Fiscal["fiou_irrf_valor_retido_fonte_bc"]) > decimal.Zero |
                Convert.ToDecimal(dtrNota_Fiscal["fiou_irrf_valor_retido_fonte"]) > decimal.Zero |
                Convert.ToDecimal(dtrNota_Fiscal["fiou_prev_valor_retido_fonte_bc"]) > decimal.Zero |
                Convert.ToDecimal(dtrNota_Fiscal["fiou_prev_valor_retido_fonte"]) > decimal.Zero)
            {
                // Each withheld field repeats its own positive test and writes the value or 0,
                // reading the same column again each time.
                NewDataSet.retTribRow objretTrib = dsNFe_310_pl_008h2_New.retTrib.NewretTribRow();

                if (Convert.ToDecimal(dtrNota_Fiscal["fiou_pis_valor_retido_fonte"]) > decimal.Zero)
                {
                    objretTrib.vRetPIS = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dtrNota_Fiscal["fiou_pis_valor_retido_fonte"]), 2);
                }
                else
                {
                    objretTrib.vRetPIS = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dtrNota_Fiscal["fiou_cofins_valor_retido_fonte"]) > decimal.Zero)
                {
                    objretTrib.vRetCOFINS = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dtrNota_Fiscal["fiou_cofins_valor_retido_fonte"]), 2);
                }
                else
                {
                    objretTrib.vRetCOFINS = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dtrNota_Fiscal["fiou_csll_valor_retido_fonte"]) > decimal.Zero)
                {
                    objretTrib.vRetCSLL = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dtrNota_Fiscal["fiou_csll_valor_retido_fonte"]), 2);
                }
                else
                {
                    objretTrib.vRetCSLL = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dtrNota_Fiscal["fiou_irrf_valor_retido_fonte_bc"]) > decimal.Zero)
                {
                    objretTrib.vBCIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dtrNota_Fiscal["fiou_irrf_valor_retido_fonte_bc"]), 2);
                }
                else
                {
                    objretTrib.vBCIRRF = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dtrNota_Fiscal["fiou_irrf_valor_retido_fonte"]) > decimal.Zero)
                {
                    objretTrib.vIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dtrNota_Fiscal["fiou_irrf_valor_retido_fonte"]), 2);
                }
                else
                {
                    objretTrib.vIRRF = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dtrNota_Fiscal["fiou_prev_valor_retido_fonte_bc"]) > decimal.Zero)
                {
                    objretTrib.vBCRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dtrNota_Fiscal["fiou_prev_valor_retido_fonte_bc"]), 2);
                }
                else
                {
                    objretTrib.vBCRetPrev = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dtrNota_Fiscal["fiou_prev_valor_retido_fonte"]) > decimal.Zero)
                {
                    objretTrib.vRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dtrNota_Fiscal["fiou_prev_valor_retido_fonte"]), 2);
                }
                else
                {
                    objretTrib.vRetPrev = Numeros.Formatar_Numero_SQL(0, 2);
                }

                objretTrib.totalRow = objtotal;
                dsNFe_310_pl_008h2_New.retTrib.AddretTribRow(objretTrib);
            }

            // transp is always written. Carrier, vehicle and volumes hang off it only when they
            // have data.
            NewDataSet.transpRow objtransp = dsNFe_310_pl_008h2_New.transp.NewtranspRow();

            // Only models 55 and 65 set modFrete. Any other model leaves the column unassigned on
            // the transp row.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {

                // Model 55 maps the freight type, and unknown values end up as 9. Model 65 is
                // always 9.
                if ((int)objNota_Fiscal.Tipo_Frete == 0)
                    objtransp.modFrete = "0";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                    objtransp.modFrete = "1";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                    objtransp.modFrete = "2";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                    objtransp.modFrete = "9";
                else
                    objtransp.modFrete = "9";
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                objtransp.modFrete = "9";
            }

            // vagao and balsa are always empty.
            objtransp.vagao = string.Empty;
            objtransp.balsa = String.Empty;
            objtransp.infNFeRow = objinfNFe;
            dsNFe_310_pl_008h2_New.transp.AddtranspRow(objtransp);

            // The carrier group is never written for model 65.
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {//Na nfce tem que ser nulo.
                // The carrier fields are filled from the note's Transporte record. The test above
                // reads Transportadora only to decide whether the group is written.
                NewDataSet.transportaRow objtransporta = dsNFe_310_pl_008h2_New.transporta.NewtransportaRow();

                // The carrier is identified by CNPJ or by CPF according to its person type. A type
                // that is neither sends both empty.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objtransporta.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    objtransporta.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    objtransporta.CNPJ = string.Empty;
                    objtransporta.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    objtransporta.CNPJ = string.Empty;
                    objtransporta.CPF = string.Empty;
                }

                objtransporta.xNome = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                // IE is sent only for a legal-entity carrier, with digits only.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objtransporta.IE = Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    objtransporta.IE = String.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    // Address is cut to 60 characters.
                    objtransporta.xEnder = Texto.Pegar_Esquerda(this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                }
                else
                {
                    objtransporta.xEnder = string.Empty;
                }

                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    objtransporta.xMun = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    objtransporta.xMun = string.Empty;
                }

                // The null-conditional sends a missing UF to the else branch, which gives an empty
                // UF. A city name without a UF still fills xMun.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                    {
                        objtransporta.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                    }
                }
                else
                {
                    objtransporta.UF = string.Empty;
                }

                objtransporta.transpRow = objtransp;
                dsNFe_310_pl_008h2_New.transporta.AddtransportaRow(objtransporta);
            }

            // The vehicle row is created for every note, but it is added to the table only when a
            // usable plate exists.
            NewDataSet.veicTranspRow objveicTransp = dsNFe_310_pl_008h2_New.veicTransp.NewveicTranspRow();
            // Dashes and spaces are removed, and the last 7 characters are kept and uppercased:
            // abc-1234 becomes ABC1234. The vehicle row is added only when such a plate exists.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa) &&
                    Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
            {
                objveicTransp.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();

                // Veiculo_UF is dereferenced without a null test, so a note with a plate needs a
                // UF object on its transport record.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                {
                    objveicTransp.UF = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                }
                else
                {
                    objveicTransp.UF = string.Empty;
                }
                // RNTC is always empty.
                objveicTransp.RNTC = string.Empty;

                objveicTransp.transpRow = objtransp;
                dsNFe_310_pl_008h2_New.veicTransp.AddveicTranspRow(objveicTransp);
            }

            NewDataSet.volRow objreboque = dsNFe_310_pl_008h2_New.vol.NewvolRow();
            // blnContinua becomes true when any volume field has a value, and only then is the vol
            // row added.
            bool blnContinua = false;

            // A quantity of zero or less leaves qVol at 0 and, on its own, does not make the vol
            // row appear.
            if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > decimal.Zero)
            {
                // The number of volumes is whole; weights below keep 3 decimals.
                objreboque.qVol = Numeros.Formatar_Numero_SQL((decimal)Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                blnContinua = true;
            }
            else
            {
                objreboque.qVol = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                objreboque.esp = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                blnContinua = true;
            }
            else
            {
                objreboque.esp = String.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                objreboque.marca = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                blnContinua = true;
            }
            else
            {
                objreboque.marca = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                objreboque.nVol = this.Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                blnContinua = true;
            }
            else
            {
                objreboque.nVol = string.Empty;
            }

            if (objNota_Fiscal.Transporte.Peso_Liquido > decimal.Zero)
            {
                objreboque.pesoL = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                blnContinua = true;
            }
            else
            {
                objreboque.pesoL = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (objNota_Fiscal.Transporte.Peso_Bruto > decimal.Zero)
            {
                objreboque.pesoB = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                blnContinua = true;
            }
            else
            {
                objreboque.pesoB = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (blnContinua)
            {
                objreboque.transpRow = objtransp;
                dsNFe_310_pl_008h2_New.vol.AddvolRow(objreboque);
            }

            // Installments are written only outside model 65.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {// NFC-e nao pode ter cobranca
                // One cobr row is written for each note with titles outside model 65, even if
                // every title comes from a renegotiation and no dup row follows.
                NewDataSet.cobrRow objcobr = dsNFe_310_pl_008h2_New.cobr.NewcobrRow();
                objcobr.infNFeRow = objinfNFe;
                dsNFe_310_pl_008h2_New.cobr.AddcobrRow(objcobr);

                // Titles that came from a renegotiation are left out of dup.
                foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    //Verifica se não é título de renegociação.
                    if (objTitulo.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        NewDataSet.dupRow objdup = dsNFe_310_pl_008h2_New.dup.NewdupRow();
                        objdup.nDup = this.Pegar_Texto_Acertado(objTitulo.Documento);
                        // The due date sent is Vencimento_Original.
                        objdup.dVenc = objTitulo.Vencimento_Original.ToString("yyyy-MM-dd");
                        objdup.vDup = Numeros.Formatar_Numero_SQL(objTitulo.Valor_Emissao, 2);
                        objdup.cobrRow = objcobr;
                        dsNFe_310_pl_008h2_New.dup.AdddupRow(objdup);
                    }
                }
            }

            // Payments are built only for model 65 with at least one title. A model 65 note with
            // no titles gets no pag row.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                // Renegotiation is tested differently here than for dup. A title is skipped when
                // it has outgoing renegotiation titles, not when it has an origin title.
                foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    // Titles that were renegotiated into others are skipped.
                    if (objTitulo.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        NewDataSet.pagRow objpag = dsNFe_310_pl_008h2_New.pag.NewpagRow();

                        if (objTitulo.Tipo_Pagamento != null)
                        {
                            // The payment code is padded to 2 digits, so 3 becomes 03. A missing
                            // payment type gives 99.
                            objpag.tPag = Texto.Preencher_Zeros(((int)objTitulo.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                        }
                        else
                        {
                            objpag.tPag = "99";
                        }

                        // vPag is each title's Valor_Emissao. The payments are not checked against
                        // the note total.
                        objpag.vPag = Numeros.Formatar_Numero_SQL(objTitulo.Valor_Emissao, 2);
                        objpag.infNFeRow = objinfNFe;
                        dsNFe_310_pl_008h2_New.pag.AddpagRow(objpag);
                    }
                }

                // When every title was skipped, one pag row with code 99 carries the whole note
                // total.
                if (dsNFe_310_pl_008h2_New.pag.Count == 0)
                {
                    NewDataSet.pagRow objpag = dsNFe_310_pl_008h2_New.pag.NewpagRow();
                    objpag.tPag = "99";
                    objpag.vPag = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
                    objpag.infNFeRow = objinfNFe;
                    dsNFe_310_pl_008h2_New.pag.AddpagRow(objpag);
                }
            }

            // infAdic is always added, with infCpl possibly empty and infAdFisco always empty.
            NewDataSet.infAdicRow objinfAdic = dsNFe_310_pl_008h2_New.infAdic.NewinfAdicRow();
            string strInfoICMS = string.Empty;

            // Observations start the text only when they are not blank. When nothing comes first,
            // the order tags below are written without a leading space.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                strInfoICMS = this.Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }

            // infCpl is built in this order: observations, [NOSSO PEDIDO:...], [SEU PEDIDO:...],
            // then the transparency and DIFAL notes, joined by spaces. Example: OBS [NOSSO
            // PEDIDO:123] [SEU PEDIDO:PO9].
            if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, string.Empty).Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                {
                    if (strInfoICMS != string.Empty)
                        strInfoICMS = String.Format("{0} [NOSSO PEDIDO:{1}]", strInfoICMS, objNota_Fiscal.Nosso_Pedido);
                    else
                        strInfoICMS = String.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                }
            }

            if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, string.Empty).Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    if (strInfoICMS != string.Empty)
                        strInfoICMS = String.Format("{0} [SEU PEDIDO:{1}]", strInfoICMS, objNota_Fiscal.Pedido_Cliente);
                    else
                        strInfoICMS = String.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                }
            }

            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                // These notes are appended after a space whatever came before, so when no earlier
                // text exists the result starts with a space.
                strInfoICMS += " " + objNota_Fiscal.Observacoes_Lei_Transparencia;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {
                strInfoICMS += " " + objNota_Fiscal.Observacoes_DIFAL;
            }

            if (!string.IsNullOrWhiteSpace(strInfoICMS))
            {
                objinfAdic.infCpl = Pegar_Texto_Acertado(strInfoICMS);
            }
            else
            {
                objinfAdic.infCpl = String.Empty;
            }

            objinfAdic.infAdFisco = string.Empty;
            objinfAdic.infNFeRow = objinfNFe;
            dsNFe_310_pl_008h2_New.infAdic.AddinfAdicRow(objinfAdic);

            // The export group is written only when the shipping UF has a sigla.
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && !String.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                // xLocDespacho is always empty, and the boarding place is copied as stored, with
                // no trimming or length limit.
                NewDataSet.exportaRow objexportaRow = dsNFe_310_pl_008h2_New.exporta.NewexportaRow();
                objexportaRow.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                objexportaRow.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                objexportaRow.xLocDespacho = string.Empty;
                objexportaRow.infNFeRow = objinfNFe;

                dsNFe_310_pl_008h2_New.exporta.AddexportaRow(objexportaRow);
            }

            // compra is written whenever the note has a customer order. This does not depend on
            // the NFE_PEDIDO_CLIENTE parameters, which only affect item xPed and infCpl.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                NewDataSet.compraRow objcomprar = dsNFe_310_pl_008h2_New.compra.NewcompraRow();
                objcomprar.xNEmp = string.Empty;
                // The customer order is cut to 60 characters.
                objcomprar.xPed = Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                objcomprar.xCont = string.Empty;

                objcomprar.infNFeRow = objinfNFe;

                dsNFe_310_pl_008h2_New.compra.AddcompraRow(objcomprar);
            }

            #endregion

            // The output dataset is assigned only here, so callers receive it only on success.
            dsNFe_310_pl_008h2 = dsNFe_310_pl_008h2_New;

            return true;
        }
    }
}
