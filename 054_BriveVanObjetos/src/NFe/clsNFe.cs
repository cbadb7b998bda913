using System;
using System.Data;
using CALTARIX.NFe.Schemas.PL_009c_V4_00_NT_2020_006_v1_20;
using EVRANO;

namespace BriveVan.Objetos.NFe
{    
    public partial class clsNFe : ClasseBase    
    {
        /// <summary>
        /// Returns true with the filled DataSet and the generated access key. Returns false with
        /// both outputs null when the stored procedure returns no row for objNota_Fiscal.Pkey.
        /// Except where a try block is shown below, exceptions from lookups and conversions are not
        /// caught, so a bad value in the note reaches the caller as an exception instead of a
        /// result.
        /// </summary>
        public bool Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20(clsNota_Fiscal_Propria objNota_Fiscal, out NewDataSet dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20, out clsChave_Acesso objChave_Acesso)
        {
            // Only the first row of the first table this procedure returns is used, read as
            // objFilial_Nota for natOp and for the withheld-tax totals near the end.
            EVRANO.Stored_Procedure objSP_v400_pl_009c_V4_00_NT_2020_006_v1_20 = new EVRANO.Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20");

            // The note key is bound as VarChar to @fiou_pkey and is the only input sent to the
            // procedure.
            objSP_v400_pl_009c_V4_00_NT_2020_006_v1_20.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);
            // Running in DataSet mode is what fills Retorno_DataSet, which the row-count check
            // below reads.
            myConexao.Carregar_Stored_Procedure(objSP_v400_pl_009c_V4_00_NT_2020_006_v1_20, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The global NFE_TIME_ZONE parameter is read with an empty default before the no-row
            // check. When it is blank, every date-time written in the identification group uses
            // the zzz format instead of a fixed suffix.
            string NFE_TIME_ZONE = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();
            if (!string.IsNullOrWhiteSpace(NFE_TIME_ZONE))
            {
                // Only the magnitude of the stored integer is used, and the sign is fixed as
                // minus, so both "3" and "-3" become "-03:00". Text that is not an integer, such
                // as "3.5", makes int.Parse throw and lands in the catch.
                try
                {
                    // This pattern assumes a single-digit offset. A
                    // stored value of -10 would produce "-010:00".
                    NFE_TIME_ZONE = string.Format("-0{0}:00", Math.Abs(int.Parse(NFE_TIME_ZONE)));
                }
                catch
                {
                    // An empty value sends dhEmi, dhSaiEnt and dhCont to their zzz branches, so an
                    // unreadable parameter falls back to the machine offset instead of failing the
                    // note.
                    NFE_TIME_ZONE = string.Empty;
                }
            }

            // When there is no row, nothing else is built and Gerar_Chave_Acesso isn't called, so
            // both out parameters are set to null here.
            if (objSP_v400_pl_009c_V4_00_NT_2020_006_v1_20.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20 = null;
                objChave_Acesso = null;
                return false;
            }

            // Dados Compementares da Nota....

            DataRow objFilial_Nota = objSP_v400_pl_009c_V4_00_NT_2020_006_v1_20.Retorno_DataSet.Tables[0].Rows[0];
            // Only the reference to the procedure object is dropped. objFilial_Nota still points
            // to its row and is read again for the retention totals near the end.
            objSP_v400_pl_009c_V4_00_NT_2020_006_v1_20 = null;

            // The key is generated once and reused for the Id, cNF and cDV fields, so those three
            // come from the same key object.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            // The NFe row is the root of the DataSet; every group below hangs from it through the
            // infNFe row.
            NewDataSet objNewDataSet = new NewDataSet();
            NewDataSet.NFeRow objNFeRow = objNewDataSet.NFe.NewNFeRow();
            objNewDataSet.NFe.AddNFeRow(objNFeRow);

            // infNFe is the parent of ide, emit, dest, det, total, transp, cobr, pag, infAdic and
            // the other top-level rows created later.
            NewDataSet.infNFeRow objinfNFeRow = objNewDataSet.infNFe.NewinfNFeRow();
            objinfNFeRow.versao = "4.00";
            // The Id is the literal prefix NFe followed by the key text, so a key K gives "NFeK".
            objinfNFeRow.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
            objinfNFeRow.NFeRow = objNFeRow;
            objNewDataSet.infNFe.AddinfNFeRow(objinfNFeRow);

            NewDataSet.ideRow objideRow = objNewDataSet.ide.NewideRow();
            // cUF comes from the issuing branch's state, not from the recipient's.
            objideRow.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE; 
            objideRow.cNF = objChave_Acesso.Codigo_Numerico;
            // natOp is taken from the fiou_clas_desc column of the procedure row, passed through
            // Pegar_Texto_Acertado, then through Pegar_Esquerda with 60, and trimmed.
            objideRow.natOp = Funcoes.Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objFilial_Nota["fiou_clas_desc"].ToString()), 60).Trim();
            objideRow.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
            // The series text goes through a 16-bit integer, so leading zeros disappear and "001"
            // becomes "1". A non-numeric series throws FormatException, and a value above 32767
            // throws OverflowException.
            objideRow.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            // The note number makes the same round trip through a 64-bit integer, so "000123"
            // becomes "123".
            objideRow.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();
            if (string.IsNullOrWhiteSpace(NFE_TIME_ZONE))
            {
                // zzz appends the offset of the machine's local time zone, so with a blank
                // parameter the emission time carries whatever offset the server is configured
                // with, such as "-03:00".
                objideRow.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                // With a parameter, the time is written without an offset and the prepared suffix
                // is appended, for example "…T10:15:00" plus "-03:00". The clock value itself is
                // not shifted; only the offset label changes.
                objideRow.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), NFE_TIME_ZONE);
            }

            // dhSaiEnt is filled only for model "55" with a set Data_Saida, where
            // DateTime.MinValue marks an unset exit date and leaves the column unassigned. Every
            // other model gets an empty string.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    if (string.IsNullOrWhiteSpace(NFE_TIME_ZONE))
                    {
                        objideRow.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        objideRow.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), NFE_TIME_ZONE);
                    }
                }
            }
            else
            {
                objideRow.dhSaiEnt = string.Empty;
            }

            // Only a Saida movement yields "1"; any other movement type yields "0".
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida) objideRow.tpNF = "1"; else objideRow.tpNF = "0";

            // The chain checks the recipient's state sigla. "EX" gives "3", the branch's own state
            // gives "1", and any other sigla gives "2". idDest is read again later for the
            // ICMSUFDest decision.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX") objideRow.idDest = "3"; else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla) objideRow.idDest = "1"; else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla) objideRow.idDest = "2"; else objideRow.idDest = string.Empty;
            // cMunFG is the branch's city IBGE code, not the recipient's.
            objideRow.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

            if(objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // For model "55", and for any model other than "65", tpImp is the integer value of
                // the series' Formato_Impressao_DANFE enum. Model "65" is fixed at "4".
                objideRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                objideRow.tpImp = "4";
            else
            objideRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();

            // Series "900" forces tpEmis "3" whatever the note's Tipo_Emissao is; otherwise the
            // enum's integer value is used.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900") objideRow.tpEmis = "3"; else objideRow.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();

            // An enum value of 0 would be written as "0"; that value and an empty string are both
            // replaced by "1".
            if (objideRow.tpEmis == "" || objideRow.tpEmis == "0") objideRow.tpEmis = "1";
            // cDV is the check digit of the key generated above, which keeps it tied to the Id.
            objideRow.cDV = objChave_Acesso.Digito_Verificador.ToString();

            // tpAmb is the integer value of Tipo_Ambiente; the recipient section below tests the
            // same enum directly rather than this string.
            objideRow.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

            // Any Tipo_Ambiente value other than 1 or 2 is normalised to "1" here.
            if (objideRow.tpAmb != "1" && objideRow.tpAmb != "2") objideRow.tpAmb = "1";

            // A Desconhecido purpose becomes "1"; any other purpose writes its enum's integer
            // value.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido) objideRow.finNFe = "1"; else objideRow.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();

            // indFinal and indPres are the raw integer values of their enums with no
            // normalisation, so those enums must hold values the layout accepts. indFinal is
            // compared with "1" later for ICMSUFDest.
            objideRow.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            objideRow.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();

            // Nota Feita pelo Processamento Normal do Aplicativo de Emissão, por isso "0".
            objideRow.procEmi = "0";
            //<versão do aplicativo emissor de NF-e>
            objideRow.verProc = "VALNOTRA 6.0 ATMOS";

            // The contingency fields depend on the Tipo_Emissao enum, not on the tpEmis string
            // computed above. A series-900 note whose enum is Normal therefore first gets an empty
            // dhCont and xJust here.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                objideRow.dhCont = string.Empty;
                objideRow.xJust = string.Empty;
            }
            else
            {
                // TIPO EMISSÃO = 7, SVC-SP
                // TIPO EMISSÃO = 3, EPEC
                // TIPO EMISSÃO = 6, SVC-SR
                DateTime objDate = myConexao.Pegar_Data_Servidor();
                // dhCont takes the database server's clock from Pegar_Data_Servidor rather than a
                // note date, and applies the same offset rule as dhEmi.
                if (string.IsNullOrWhiteSpace(NFE_TIME_ZONE))
                    objideRow.dhCont = objDate.ToString("yyyy-MM-ddTHH:mm:sszzz");
                else
                    objideRow.dhCont = string.Format("{0}{1}", objDate.ToString("yyyy-MM-ddTHH:mm:ss"), NFE_TIME_ZONE);                
                // The justification text is the same constant for every emission type other than
                // Normal.
                objideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // Series 900 overwrites the contingency time with server time, with the same offset
            // rule. This replaces the value set above.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                // This block asks the server for the time again, so the value written here can
                // differ slightly from one computed in the block above.
                DateTime objDate = myConexao.Pegar_Data_Servidor();
                objideRow.dhCont = string.IsNullOrWhiteSpace(NFE_TIME_ZONE) ? objDate.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", objDate.ToString("yyyy-MM-ddTHH:mm:ss"), NFE_TIME_ZONE);
                objideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // ide hangs from infNFe, and every NFref row created below hangs from this ide row.
            objideRow.infNFeRow = objinfNFeRow;
            objNewDataSet.ide.AddideRow(objideRow);

            #region "NFRef         "

            // Each reference is tried in a fixed order: own note, third-party note, then a
            // manually typed key. The first non-null source decides, and a source without usable
            // data adds nothing for that reference.
            foreach (clsNota_Fiscal_Referenciada objNota_Fiscal_Referenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria != null)
                {
                    // An own note that has an access key is referenced by that key in refNFe, with
                    // refCTe empty.
                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        NewDataSet.NFrefRow objNFrefRow_desenv = objNewDataSet.NFref.NewNFrefRow();
                        objNFrefRow_desenv.refNFe = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        objNFrefRow_desenv.refCTe = string.Empty;
                        objNFrefRow_desenv.ideRow = objideRow;
                        objNewDataSet.NFref.AddNFrefRow(objNFrefRow_desenv);
                    }
                    else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF > 0 && objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        NewDataSet.NFrefRow objNFrefRow_desenv = objNewDataSet.NFref.NewNFrefRow();
                        objNFrefRow_desenv.refNFe = string.Empty;
                        objNFrefRow_desenv.refCTe = string.Empty;
                        objNFrefRow_desenv.ideRow = objideRow;
                        objNewDataSet.NFref.AddNFrefRow(objNFrefRow_desenv);

                        NewDataSet.refECFRow objrefECFRow_desenv = objNewDataSet.refECF.NewrefECFRow();

                        // refECF takes mod from the referenced note's series, nCOO from ECF_COO
                        // and nECF from ECF_CCF.
                        objrefECFRow_desenv.mod = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        objrefECFRow_desenv.nCOO = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO.ToString();
                        objrefECFRow_desenv.nECF = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF.ToString();
                        objrefECFRow_desenv.NFrefRow = objNFrefRow_desenv;
                        objNewDataSet.refECF.AddrefECFRow(objrefECFRow_desenv);
                    }
                }
                else if(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros != null)
                {
                    // Third-party notes are referenced only when they have a key. Without one
                    // nothing is added, even for model "1", whose refNF block does not use the
                    // key.
                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        NewDataSet.NFrefRow objNFrefRow_desenv = objNewDataSet.NFref.NewNFrefRow();

                        // Model "57" places the key in refCTe and leaves refNFe empty.
                        if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            objNFrefRow_desenv.refNFe = string.Empty;
                            objNFrefRow_desenv.refCTe = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            objNFrefRow_desenv.ideRow = objideRow;
                            objNewDataSet.NFref.AddNFrefRow(objNFrefRow_desenv);
                        }
                        else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                        {
                            objNFrefRow_desenv.refNFe = string.Empty;
                            objNFrefRow_desenv.refCTe = string.Empty;
                            objNFrefRow_desenv.ideRow = objideRow;
                            objNewDataSet.NFref.AddNFrefRow(objNFrefRow_desenv);

                            NewDataSet.refNFRow objrefNFRow_desenv = objNewDataSet.refNF.NewrefNFRow();
                            // The issuer is checked as a supplier first, then as a customer; when
                            // it is neither, cUF and CNPJ stay unassigned.
                            if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                objrefNFRow_desenv.cUF = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                objrefNFRow_desenv.CNPJ = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            }
                            else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                objrefNFRow_desenv.cUF = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                objrefNFRow_desenv.CNPJ = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            }
                            
                            // AAMM is the emission date written as a two-digit year followed by a
                            // two-digit month.
                            objrefNFRow_desenv.AAMM = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                            objrefNFRow_desenv.mod = "01";
                            // After Pegar_Numeros, leading zeros are stripped with TrimStart, so
                            // "0012" becomes "12" and a series of "000" becomes an empty string.
                            // nNF on the next line follows the same rule.
                            objrefNFRow_desenv.serie = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                            objrefNFRow_desenv.nNF = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                            objrefNFRow_desenv.NFrefRow = objNFrefRow_desenv;
                            objNewDataSet.refNF.AddrefNFRow(objrefNFRow_desenv);
                        }
                        else
                        {
                            // Any third-party model other than "57" and "1" is referenced by its
                            // key in refNFe.
                            objNFrefRow_desenv.refNFe = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            objNFrefRow_desenv.refCTe = string.Empty;
                            objNFrefRow_desenv.ideRow = objideRow;
                            objNewDataSet.NFref.AddNFrefRow(objNFrefRow_desenv);
                        }
                    }
                }
                else if(!string.IsNullOrWhiteSpace(objNota_Fiscal_Referenciada.Chave_Acesso_Manual))
                {
                    // A manual key is used only when the reference has neither an own nor a
                    // third-party note. It is copied as typed, with no length or digit check in
                    // this method.
                    NewDataSet.NFrefRow objNFrefRow_desenv = objNewDataSet.NFref.NewNFrefRow();
                    objNFrefRow_desenv.refNFe = objNota_Fiscal_Referenciada.Chave_Acesso_Manual;
                    objNFrefRow_desenv.refCTe = string.Empty;
                    objNFrefRow_desenv.ideRow = objideRow;
                    objNewDataSet.NFref.AddNFrefRow(objNFrefRow_desenv);
                }
            }

            #endregion
            #region "Emitente"
            // emit describes the branch (Filial) that issues the note, not the note's own data,
            // except for IEST below.
            NewDataSet.emitRow objemitRow = objNewDataSet.emit.NewemitRow();
            // The branch CNPJ is passed through Preencher_Zeros with 14 before being written.
            objemitRow.CNPJ = Funcoes.Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            objemitRow.xNome = objNota_Fiscal.Filial.Razao_Social;
            objemitRow.xFant = objNota_Fiscal.Filial.Fantasia;
            // IEST comes from the note rather than the branch and stays unassigned when blank.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
            {
                objemitRow.IEST = objNota_Fiscal.IE_ST;   
            }

            // The issuer is identified by CNPJ only; CPF is set to empty.
            objemitRow.CPF = string.Empty;
                        
            // IM and CNAE travel together: CNAE is written only when IM is non-empty, and both are
            // blank otherwise. The test compares with string.Empty, so a null IM takes the first
            // branch.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                objemitRow.IM = objNota_Fiscal.Filial.IM;
                objemitRow.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                objemitRow.IM = string.Empty;
                objemitRow.CNAE = string.Empty;
            }

            objemitRow.IE = objNota_Fiscal.Filial.IE;
            // CRT is the integer value of the branch's Regime_Tributario enum. The same enum
            // decides below whether items use the CST switch or the CSOSN switch.
            objemitRow.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();

            objemitRow.infNFeRow = objinfNFeRow;
            objNewDataSet.emit.AddemitRow(objemitRow);
            #endregion
            #region "Endereco Emitente"
            // The issuer address is taken from the branch. cPais and xPais are constants here and
            // don't depend on the address record.
            NewDataSet.enderEmitRow objenderEmitRow = objNewDataSet.enderEmit.NewenderEmitRow();
            objenderEmitRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            objenderEmitRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
                objenderEmitRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            else
                objenderEmitRow.xCpl = string.Empty;
            objenderEmitRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            objenderEmitRow.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            objenderEmitRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            objenderEmitRow.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            objenderEmitRow.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            objenderEmitRow.cPais = "1058";
            objenderEmitRow.xPais = "BRASIL";
            objenderEmitRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            objenderEmitRow.emitRow = objemitRow;
            objNewDataSet.enderEmit.AddenderEmitRow(objenderEmitRow);         

            #endregion

            #region "Destinatario"
            //COE-639137- Contingência de Goiás-GO-52
           if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Funcoes.Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
            {
                // The recipient block runs for model "55", or for model "65" when Destinatario.CPF
                // passes Eh_CPF_Valido. Otherwise no dest row exists at all, and the address row
                // inside is skipped with it.
                NewDataSet.destRow objdestRow = objNewDataSet.dest.NewdestRow();
                // In the Homologacao environment the real recipient is replaced by a fixed
                // identification and a fixed xNome. The state sigla only decides whether the fixed
                // number goes into CNPJ or into idEstrangeiro.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        objdestRow.CNPJ = "99999999000191";
                        objdestRow.CPF = string.Empty;
                        objdestRow.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        objdestRow.CNPJ = string.Empty;
                        objdestRow.CPF = string.Empty;
                        objdestRow.idEstrangeiro = "99999999000191";
                    }
                    objdestRow.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // In production, CNPJ and CPF are copied as stored without Pegar_Numeros,
                    // while idEstrangeiro is filtered through it.
                    objdestRow.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    objdestRow.CPF = objNota_Fiscal.Destinatario.CPF;
                    objdestRow.idEstrangeiro = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro); //SE FOR ESTRANGEIRO TERÁ QUE SER PREENCHIDO O ID ANTIGO CHAMADO EXPORTAÇÃO DE SERVIÇO

                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        objdestRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // For model "65", a recipient whose cleaned name is "CONSUMIDOR" in any
                        // letter case gets an empty xNome; any other name is kept.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                            objdestRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        else
                            objdestRow.xNome = string.Empty;
                    }
                }

                #region "Verifica o indIEDest"

                // Foreign recipients and the Homologacao environment both skip the detailed rules
                // and fall to the else branch, which sets indIEDest "9" and empty IE, ISUF and IM.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && !(objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao))
                {

                    // Within this branch, model "65" recipients get indIEDest "9" and no IE, with
                    // no check of the person type.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        objdestRow.indIEDest = "9";
                        objdestRow.IE = string.Empty;
                    }
                    else
                    {
                        // Eh_Fisica stays false when the recipient is neither a customer nor a
                        // supplier. Such a recipient is handled as a legal entity, and because
                        // neither inner branch then matches, indIEDest is left unassigned.
                        bool Eh_Fisica = false;

                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            Eh_Fisica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            Eh_Fisica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                        }

                        if (!Eh_Fisica)
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // A customer flagged Nao_Contribuinte_ICMS gets "9", yet keeps its
                                // IE after Pegar_Numeros.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    objdestRow.indIEDest = "9";
                                    objdestRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else
                                {
                                    // Only the exact uppercase text "ISENTO" selects "2" with an
                                    // empty IE. Any other value, including an empty one, selects
                                    // "1" with the filtered IE.
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        objdestRow.indIEDest = "2";
                                        objdestRow.IE = string.Empty;
                                    }
                                    else
                                    {
                                        objdestRow.indIEDest = "1";
                                        objdestRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                    }
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                // Suppliers are not checked for Nao_Contribuinte_ICMS; only the
                                // "ISENTO" test applies to them.
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    objdestRow.indIEDest = "2";
                                    objdestRow.IE = string.Empty;
                                }
                                else
                                {
                                    objdestRow.indIEDest = "1";
                                    objdestRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        else
                        {
                            // A natural person is treated as a contributor only when the note's
                            // Indicador_Consumidor is Normal; any other indicator gives "9"
                            // without IE.
                            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                            {
                                // A non-empty IE is used even if it holds only spaces, because
                                // this test is IsNullOrEmpty. IP supplies the IE column only when
                                // IE is null or empty.
                                if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                {                                    
                                    objdestRow.indIEDest = "1";
                                    objdestRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else
                                {
                                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                    {
                                        objdestRow.indIEDest = "1";
                                        objdestRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                    }
                                    else
                                    {
                                        objdestRow.indIEDest = "9";
                                        objdestRow.IE = string.Empty;
                                    }

                                }
                            }
                            else
                            {
                                objdestRow.indIEDest = "9";
                                objdestRow.IE = string.Empty;
                            }
                        }
                    }

                    // ISUF and IM are copied as stored for every domestic recipient outside
                    // Homologacao, whatever indIEDest resolved to.
                    objdestRow.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    objdestRow.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    objdestRow.indIEDest = "9";
                    objdestRow.IE = string.Empty;
                    objdestRow.ISUF = string.Empty;
                    objdestRow.IM = string.Empty;
                }

                #endregion

                // email is passed through Pegar_Esquerda with 60 and trimmed.
                objdestRow.email = Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60).Trim();
                objdestRow.infNFeRow = objinfNFeRow;
                objNewDataSet.dest.AdddestRow(objdestRow);
                #region "Endereco destinatario "
                // The address is written for every model "55" recipient. For model "65" it is
                // written only when the recipient is a customer whose Codigo is not "000000".
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000" ))
                {
                    NewDataSet.enderDestRow objenderDestRow = objNewDataSet.enderDest.NewenderDestRow();

                    // xLgr gets the same Pegar_Esquerda step with 60 as natOp. nro, xCpl and
                    // xBairro are not length-limited in this method.
                    objenderDestRow.xLgr = Funcoes.Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60).Trim();
                    objenderDestRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                    {
                        objenderDestRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        objenderDestRow.xCpl = string.Empty;
                    }
                    // An empty cleaned neighbourhood is replaced by "?", so xBairro is not empty
                    // in this row.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                    {
                        objenderDestRow.xBairro = "?";
                    }
                    else
                    {
                        objenderDestRow.xBairro =Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }
                    // Foreign recipients get the constant city code and name instead of the city
                    // record's IBGE code and name.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX" )
                    {
                        objenderDestRow.cMun = "9999999";
                        objenderDestRow.xMun = "EXTERIOR";
                    }
                    else
                    {
                        objenderDestRow.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        objenderDestRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }

                    // UF keeps the raw sigla, so a foreign recipient carries "EX" here.
                    objenderDestRow.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    // CEP is left blank for foreign recipients.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        objenderDestRow.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        objenderDestRow.CEP = string.Empty;
                    }

                    // The country code and name come from the city's Pais record for domestic and
                    // foreign recipients alike.
                    objenderDestRow.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    objenderDestRow.xPais =Pegar_Texto_Acertado( objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                    // Foreign recipients get no phone.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // The phone is cut to the first 14 characters.
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                            objenderDestRow.fone = Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14).Trim();
                        else
                            objenderDestRow.fone = string.Empty;
                    }
                    else
                    {
                        objenderDestRow.fone = string.Empty;
                    }
                    objenderDestRow.destRow = objdestRow;
                    objNewDataSet.enderDest.AddenderDestRow(objenderDestRow);

                }
                #endregion
            }
             
            #endregion
            #region "Entrega "
            // The delivery group is added only when the delivery party has a CNPJ or a CPF. All
            // its text fields, including CEP and the country code, go through
            // Pegar_Texto_Acertado.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
            {
                NewDataSet.entregaRow objenclRow = objNewDataSet.entrega.NewentregaRow();

                objenclRow.CPF = objNota_Fiscal.Entrega.CPF;
                objenclRow.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                objenclRow.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                objenclRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                objenclRow.CEP = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.CEP);
                objenclRow.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                objenclRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                objenclRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                objenclRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                objenclRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                objenclRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Nome);
                objenclRow.cPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Codigo_BACEN);
                objenclRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Nome);
                objenclRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Telefone);
                objenclRow.email = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Email);
                objenclRow.IE = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.IE);
                objenclRow.infNFeRow = objinfNFeRow;
                objNewDataSet.entrega.AddentregaRow(objenclRow);
            }
            #endregion
            #region " XML "
            // One autXML row is added per entry in Acesso_XML. CNPJ wins when both are filled, and
            // when both are empty the row is still added with neither column assigned.
            foreach (clsNota_Fiscal_Propria_Acesso_XML objNota_Fiscal_Propria_Acesso_XML in objNota_Fiscal.Acesso_XML)
            {
                NewDataSet.autXMLRow objautXMLRow = objNewDataSet.autXML.NewautXMLRow();
                if (objNota_Fiscal_Propria_Acesso_XML.CNPJ != string.Empty)
                {
                    objautXMLRow.CNPJ = objNota_Fiscal_Propria_Acesso_XML.CNPJ;
                    objautXMLRow.CPF = string.Empty;
                }
                else if (objNota_Fiscal_Propria_Acesso_XML.CPF != string.Empty)
                {
                    objautXMLRow.CNPJ = string.Empty;
                    objautXMLRow.CPF = objNota_Fiscal_Propria_Acesso_XML.CPF;
                }
                objautXMLRow.infNFeRow = objinfNFeRow;
                objNewDataSet.autXML.AddautXMLRow(objautXMLRow);
            }
            #endregion

            #region " Total IPI Desoneração "
            double Total_IPI_Desoneração = 0.0;
            #endregion
            #region " Total PIS Desoneração "
            double Total_PIS_Desoneração = 0.0;
            #endregion
            #region " Total COFINS Desoneração "
            double Total_COFINS_Desoneração = 0.0;
            #endregion

            #region " Total II "
            // Total_II sums II_Valor only for items that produce an II group, and it becomes the
            // vII total.
            double Total_II = 0.0;
            #endregion
            #region " Total Rateio Frete "
            // The four rateio sums persist across loop iterations. Each holds the amounts already
            // given to the items before the last one, so the last item can take the remainder.
            double Total_Rateio_Frete = 0.0;
            #endregion
            #region " Total Rateio Seguro "
            double Total_Rateio_Seguro = 0.0;
            #endregion
            #region " Total Rateio Desconto "
            double Total_Rateio_Desconto = 0.0;
            #endregion
            #region " Total Rateio Despesas Acessorias "
            double Total_Rateio_Despesas_Acessorias = 0.0;
            #endregion
            #region " Total IPI Devolucao "
            // Total_IPIDevol sums vIPIDevol for the items that produce an impostoDevol group, and
            // it becomes the vIPIDevol total.
            double Total_IPIDevol = 0.0;
            #endregion

            // posItem is 1-based. It supplies nItem and tells the rateio code whether the current
            // item is the last one, and it is incremented only at the very end of the loop body.
            int posItem = 1;
            // Items are processed in the collection's order, which fixes the nItem numbers and
            // decides which item absorbs the rounding remainders.
            foreach (clsNota_Fiscal_Propria_Item objNota_Fiscal_Propria_Item in objNota_Fiscal.Itens)
            {
                #region " Total IPI Desoneracao "
                Total_IPI_Desoneração += objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao;
                #endregion
                #region " Total PIS Desoneracao "
                Total_PIS_Desoneração += objNota_Fiscal_Propria_Item.PIS_Valor_Desoneracao;
                #endregion
                #region " Total COFINS Desoneracao "
                Total_COFINS_Desoneração += objNota_Fiscal_Propria_Item.COFINS_Valor_Desoneracao;
                #endregion

                #region "det "
                NewDataSet.detRow objdetRow = objNewDataSet.det.NewdetRow();
                // nItem is the loop position as text, so the first item gets "1".
                objdetRow.nItem = posItem.ToString();
                objdetRow.infNFeRow = objinfNFeRow;
                objNewDataSet.det.AdddetRow(objdetRow);

                #endregion

                #region "Prod. / Servico "

                // prod is filled completely before it is added, and the DI, detExport and comb
                // rows hang from it afterwards.
                NewDataSet.prodRow objprodRow = objNewDataSet.prod.NewprodRow();

                // These three hold per-item text that is reused after the tax groups to build
                // infAdProd.
                string var_Descricao_NFe = string.Empty;
                string var_cProd_Mascarado = string.Empty;
                string var_XPed_Mascarado = string.Empty;
                                
                // With NFE_CODE_MASK at "1" for the branch, the customer's code is used when
                // Destinatario.Cliente is set, and the supplier's code when only Fornecedor is
                // set. The masked code does not replace cProd; it only feeds the "SEU COD" text of
                // infAdProd.
                if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                {
                    var_cProd_Mascarado = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                }
                else if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                {
                    var_cProd_Mascarado = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                }
                
                // The customer order number is kept only when NFE_PEDIDO_CLIENTE is "1" and the
                // item has one. It then feeds both xPed and infAdProd.
                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                    if (objNota_Fiscal_Propria_Item.Numero_Pedido_Cliente != string.Empty)
                    var_XPed_Mascarado = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Numero_Pedido_Cliente);
                
                // cProd is the item's own cleaned Codigo, whatever the mask parameters say.
                objprodRow.cProd = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Codigo);

                // An empty GTIN is written as the literal "SEM GTIN"; cEANTrib below follows the
                // same rule.
                if (objNota_Fiscal_Propria_Item.Produto.Codigo_GTIN != string.Empty)
                    objprodRow.cEAN = objNota_Fiscal_Propria_Item.Produto.Codigo_GTIN;
                else
                    objprodRow.cEAN = "SEM GTIN";


                // With NFE_DESC_MASK at "1", a non-empty Descricao_Mascarada is used, with
                // Descricao as the fallback.
                if(clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (objNota_Fiscal_Propria_Item.Descricao_Mascarada != string.Empty)
                        var_Descricao_NFe = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Descricao_Mascarada);
                    else
                        var_Descricao_NFe = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Descricao);
                }
                else
                {
                    var_Descricao_NFe = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Descricao);
                    // With the parameter off, Limpar_Mascara is called on the item itself, so
                    // generating the DataSet changes the input object.
                    objNota_Fiscal_Propria_Item.Limpar_Mascara();
                }

                objprodRow.xProd = var_Descricao_NFe;

                // Services get the constant NCM "00"; goods use the product's NCM as stored.
                if (!objNota_Fiscal_Propria_Item.Produto.Eh_Servico)
                {
                    objprodRow.NCM = objNota_Fiscal_Propria_Item.Produto.NCM;
                }
                else
                {
                    objprodRow.NCM = "00";
                }

                objprodRow.NVE = string.Empty;
                objprodRow.EXTIPI = string.Empty;
                // CFOP is the Pegar_Numeros form of the item's CFOPP ID. The same form is used for
                // the fuel and import checks further down.
                objprodRow.CFOP = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.CFOPP.ID);
                objprodRow.uCom = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Unidade_Medida.ID);
                // Quantity is written with 4 decimals, unit price with 10 and product value with
                // 2, following the counts passed to Formatar_Numero_SQL.
                objprodRow.qCom = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Quantidade, 4);
                objprodRow.vUnCom = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Valor_Unitario, 10);
				objprodRow.vProd = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Total_Produto_Servico, 2);
                objprodRow.CEST = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.CEST);
                objprodRow.indEscala = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.indEscala);
                objprodRow.CNPJFab = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.CNPJFab);
                objprodRow.cBenef = objNota_Fiscal_Propria_Item.cBenef.Trim();

                

                if (objNota_Fiscal_Propria_Item.Produto.Codigo_GTIN != string.Empty)
                {
                    objprodRow.cEANTrib = objNota_Fiscal_Propria_Item.Produto.Codigo_GTIN;
                }
                else
                {
                    objprodRow.cEANTrib = "SEM GTIN";
                }

                // Without a unit mask, the taxable unit, quantity and unit price repeat the
                // commercial ones.
                if (objNota_Fiscal_Propria_Item.Mascara_Unidade == null)
                {
                    objprodRow.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Unidade_Medida.ID);
                    objprodRow.qTrib = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Quantidade, 4);
                    objprodRow.vUnTrib = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Valor_Unitario, 10);
                }
                else
                {
                    
                    // With a mask, the taxable quantity is what Pegar_Quantidade_Total_Destino
                    // returns for the item quantity, and the unit price is recomputed from the
                    // item total. For example, a total of 60.00 and a converted quantity of 120
                    // give a vUnTrib of 0.5.
                    double var_Tributado = objNota_Fiscal_Propria_Item.Mascara_Unidade.Pegar_Quantidade_Total_Destino(objNota_Fiscal_Propria_Item.Quantidade);

                    double var_Unitario_Trib = 0;
                    // A converted quantity of zero or less leaves the taxable unit price at 0, so
                    // the division is never performed with a zero divisor.
                    if(var_Tributado > 0)
                        var_Unitario_Trib = Math.Round(objNota_Fiscal_Propria_Item.Total_Produto_Servico / var_Tributado , 10, MidpointRounding.AwayFromZero);

                    objprodRow.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Mascara_Unidade.Unidade_Medida_Destino.ID);
                    objprodRow.qTrib = Funcoes.Numeros.Formatar_Numero_SQL(var_Tributado, 4);
                    objprodRow.vUnTrib = Funcoes.Numeros.Formatar_Numero_SQL(var_Unitario_Trib, 10);
                }

                // indTot is "0" only when Item_Entra_Total_Nota is false; otherwise it is "1".
                if (objNota_Fiscal_Propria_Item.Item_Entra_Total_Nota == false)
                {
                    objprodRow.indTot = "0";
                }
                else
                {
                    objprodRow.indTot = "1";
                }

                if (!string.IsNullOrWhiteSpace(var_XPed_Mascarado))
                {
                    // xPed is the trimmed result of Pegar_Esquerda with 15 on the order text,
                    // passed through Pegar_Texto_Acertado again.
                    objprodRow.xPed = Pegar_Texto_Acertado(Funcoes.Texto.Pegar_Esquerda(var_XPed_Mascarado, 15).Trim());
                }
                else
                {
                    objprodRow.xPed = string.Empty;
                }
                // nItemPed is set only when the item has a client purchase-order position;
                // otherwise it is an empty string.
                if(!string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente))
                {
                    
                    string chave = string.Empty;
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        // The format string is looked up per customer with a key that contains the
                        // customer ID, so ID 42 reads NFE_nItemPed_MASK_CUST_42. A recipient
                        // without Cliente keeps an empty key and takes the unformatted branch.
                        chave = string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);                        
                        chave = clsParametro.Pegar(myConexao, chave, "").Valor;                        
                    }

                    if (!string.IsNullOrWhiteSpace(chave))
                    {
                        try
                        {
                            // The position is parsed to an int and formatted with the stored .NET
                            // custom numeric format, so "7" with format "000" gives "007". A
                            // non-numeric position makes Convert.ToInt32 throw, and the catch
                            // writes the position unchanged.
                            objprodRow.nItemPed = Convert.ToInt32(objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente).ToString(chave);
                        }
                        catch
                        {
                            objprodRow.nItemPed = objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                        objprodRow.nItemPed = objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString();
                }
                else
                    objprodRow.nItemPed = string.Empty;

                try
                {                    
                    // A position whose Pegar_Numeros form converts to 0 is blanked, so "0" or
                    // "000" does not reach the row. The empty catch leaves nItemPed as it was when
                    // the conversion throws.
                    if (Convert.ToInt32(Funcoes.Texto.Pegar_Numeros(objprodRow.nItemPed)) == 0)
                        objprodRow.nItemPed = string.Empty;
                }
                catch
                {
                    
                }

                if (objNota_Fiscal_Propria_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    objprodRow.nFCI = objNota_Fiscal_Propria_Item.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    objprodRow.nFCI = string.Empty;
                }

                objprodRow.nRECOPI = string.Empty;
                
                // These defaults give each charge column a formatted zero. The blocks below
                // overwrite them when the note has the charge.
                objprodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                objprodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                objprodRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                objprodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);


                #region "Frete "
                // Freight is spread over the items. A single item takes the whole amount; with
                // more items, each earlier item takes a share rounded to 2 places and the last
                // item takes what is left.
                if (objNota_Fiscal.Total_Frete > 0)
                {
                    if(objNota_Fiscal.Itens.Count == 1)
                    {
                        objprodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    }
                    else
                    {
                        if(posItem < objNota_Fiscal.Itens.Count)
                        {
                            // The share is the item total divided by Total_Quantidade_x_Unitario,
                            // multiplied by the note freight. With three items of 10.00 in a total
                            // of 30.00 and freight of 10.00, items one and two get 3.33 each, the
                            // running sum is 6.66, and item three gets 3.34, so the items add up
                            // to the note freight.
                            double somatorioItem = Math.Round(objNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Frete, 2, MidpointRounding.AwayFromZero);
                            Total_Rateio_Frete += somatorioItem;
                            objprodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(somatorioItem, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && posItem == objNota_Fiscal.Itens.Count)
                        {
                            // The remainder is formatted without a separate rounding step, so it
                            // absorbs all rounding from the earlier items.
                            double diferencaItem = objNota_Fiscal.Total_Frete - Total_Rateio_Frete;
                            objprodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(diferencaItem, 2);
                        }
                    }
                }
                else
                {
                    objprodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }
                #endregion
                #region "Seguro "
                // Insurance uses the same three-way split as freight, with its own running sum,
                // and fills vSeg.
                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        objprodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    }
                    else
                    {
                        if (posItem < objNota_Fiscal.Itens.Count)
                        {
                            double somatorioItem = Math.Round(objNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Seguro, 2, MidpointRounding.AwayFromZero);
                            Total_Rateio_Seguro += somatorioItem;
                            objprodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(somatorioItem, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && posItem == objNota_Fiscal.Itens.Count)
                        {
                            double diferencaItem = objNota_Fiscal.Total_Seguro - Total_Rateio_Seguro;
                            objprodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(diferencaItem, 2);
                        }
                    }
                }
                else
                {
                    objprodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }
                #endregion
                #region "Desconto "

                // The discount is computed into a local first because the formatted vDesc it
                // produces is read back later for the Simples Nacional credit.
                double var_Desconto_Item = 0.0D;

                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        var_Desconto_Item = objNota_Fiscal.Total_Desconto;
                    }
                    else
                    {
                        if (posItem < objNota_Fiscal.Itens.Count)
                        {
                            // Same weighting as freight. With two items of 50.00 and 150.00 in a
                            // 200.00 total and a 20.00 discount, item one gets 5.00 and item two
                            // gets 20.00 − 5.00 = 15.00.
                            var_Desconto_Item = Math.Round(objNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Desconto, 2, MidpointRounding.AwayFromZero);
                            Total_Rateio_Desconto += var_Desconto_Item;
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && posItem == objNota_Fiscal.Itens.Count)
                        {
                            var_Desconto_Item = objNota_Fiscal.Total_Desconto - Total_Rateio_Desconto;
                        }
                    }
                }
                
                // Only a positive discount is written; a zero or negative result is written as a
                // formatted zero.
                if(var_Desconto_Item > 0)
                {
                    objprodRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(var_Desconto_Item, 2);
                }
                else
                    objprodRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                #endregion
                
                #region "Despesas Acessorias ou Frete FOB {vOutro}"
                // Accessory expenses follow the same split again, with their own running sum, and
                // fill vOutro.
                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        objprodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    }
                    else
                    {
                        if (posItem < objNota_Fiscal.Itens.Count)
                        {
                            double somatorioItem = Math.Round(objNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Despesas_Acessorias, 2, MidpointRounding.AwayFromZero);
                            Total_Rateio_Despesas_Acessorias += somatorioItem;
                            objprodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(somatorioItem, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && posItem == objNota_Fiscal.Itens.Count)
                        {
                            double diferencaItem = objNota_Fiscal.Total_Despesas_Acessorias - Total_Rateio_Despesas_Acessorias;
                            objprodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(diferencaItem, 2);
                        }
                    }
                }
                else
                {
                    objprodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }
                #endregion
                // prod is added only after every charge column is set, and the child groups below
                // are attached to it.
                objprodRow.detRow = objdetRow;
                objNewDataSet.prod.AddprodRow(objprodRow);
                #endregion                

                #region "Declarações Importação"
                // Each import declaration of the item becomes a DI row under prod, and each of its
                // additions becomes an adi row under that DI.
                foreach (clsNota_Fiscal_Propria_Item_DI objNota_Fiscal_Propria_Item_DI in objNota_Fiscal_Propria_Item.Declaracoes_Importacao)
                {
                    NewDataSet.DIRow objDIRow = objNewDataSet.DI.NewDIRow();
                    objDIRow.nDI = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item_DI.Numero);
                    // Dates in DI are written as yyyy-MM-dd with no time part; dDesemb below uses
                    // the same format.
                    objDIRow.dDI = objNota_Fiscal_Propria_Item_DI.Data_Registro.ToString("yyyy-MM-dd");
                    objDIRow.xLocDesemb = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item_DI.Local_Desembaraco);
                    objDIRow.UFDesemb = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item_DI.UF_Desembaraco);
                    objDIRow.dDesemb = objNota_Fiscal_Propria_Item_DI.Data_Desembaraco.ToString("yyyy-MM-dd");
                    // Transport route and intermediation type are the integer values of their
                    // enums.
                    objDIRow.tpViaTransp = ((int)objNota_Fiscal_Propria_Item_DI.Via_Transporte).ToString();
                    objDIRow.vAFRMM = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item_DI.Valor_AFRMM, 2);
                    objDIRow.tpIntermedio = ((int)objNota_Fiscal_Propria_Item_DI.Tipo_Intermediacao).ToString();
                    objDIRow.CNPJ = objNota_Fiscal_Propria_Item_DI.Adquirente_CNPJ;
                    // UFTerceiro is empty when the acquirer state is null.
                    if (objNota_Fiscal_Propria_Item_DI.Adquirente_UF != null)
                        objDIRow.UFTerceiro = objNota_Fiscal_Propria_Item_DI.Adquirente_UF.Sigla;
                    else
                        objDIRow.UFTerceiro = string.Empty;
                    objDIRow.cExportador = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item_DI.Codigo_Exportador);
                    objDIRow.prodRow = objprodRow;
                    objNewDataSet.DI.AddDIRow(objDIRow);


                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objNota_Fiscal_Propria_Item_DI_Adicao in objNota_Fiscal_Propria_Item_DI.Adicoes)
                    {
                        NewDataSet.adiRow objadiRow = objNewDataSet.adi.NewadiRow();

                        // Addition number and sequence are formatted with zero decimals.
                        objadiRow.nAdicao = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item_DI_Adicao.Numero, 0);
                        objadiRow.nSeqAdic = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item_DI_Adicao.Sequencial, 0);
                        objadiRow.cFabricante = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item_DI_Adicao.Codigo_Fabricante);
                        objadiRow.vDescDI = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item_DI_Adicao.Valor_Desconto, 2);
                        objadiRow.nDraw = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item_DI_Adicao.Numero_Drawback);
                        objadiRow.DIRow = objDIRow;
                        objNewDataSet.adi.AddadiRow(objadiRow);
                    }
                }
                #endregion
                #region "Informações de Exportação"
                // Each export entry gives a detExport row. An exportInd child is added only when
                // the entry has a registration number, and it carries the referenced key and the
                // quantity with 2 decimals.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao objNota_Fiscal_Propria_Item_Exportacao in objNota_Fiscal_Propria_Item.Informacoes_Exportacao)
                {
                    NewDataSet.detExportRow objdetExportRow = objNewDataSet.detExport.NewdetExportRow();
                    objdetExportRow.nDraw = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item_Exportacao.Numero_Drawback);
                    objdetExportRow.prodRow = objprodRow;
                    objNewDataSet.detExport.AdddetExportRow(objdetExportRow);
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item_Exportacao.Numero_Registro_Exportacao))
                    {
                        NewDataSet.exportIndRow objexportIndRow = objNewDataSet.exportInd.NewexportIndRow();

                        objexportIndRow.nRE = objNota_Fiscal_Propria_Item_Exportacao.Numero_Registro_Exportacao;
                        objexportIndRow.chNFe = objNota_Fiscal_Propria_Item_Exportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                        objexportIndRow.qExport = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item_Exportacao.Quantidade_Exportado, 2);
                        objexportIndRow.detExportRow = objdetExportRow;
                        objNewDataSet.exportInd.AddexportIndRow(objexportIndRow);
                    }
                }
                #endregion
                #region "Comb"

                // tempCFOP is computed the same way again in the II section below.
                string tempCFOP = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.CFOPP.ID);

                // The fuel group is emitted only when tempCFOP exactly equals one of the listed
                // codes; any other code gets no comb row.
                if (tempCFOP == "1651" || tempCFOP == "1652" || tempCFOP == "1653" || tempCFOP == "1658" || tempCFOP == "1659" || tempCFOP == "1660" || tempCFOP == "1661" || tempCFOP == "1662" || tempCFOP == "1663" || tempCFOP == "1664" || tempCFOP == "2651" || tempCFOP == "2652" || tempCFOP == "2653" || tempCFOP == "2658" || tempCFOP == "2659" || tempCFOP == "2660" || tempCFOP == "2661" || tempCFOP == "2662" || tempCFOP == "2663" || tempCFOP == "2664" || tempCFOP == "3651" || tempCFOP == "3652" || tempCFOP == "3653" || tempCFOP == "5651" || tempCFOP == "5652" || tempCFOP == "5653" || tempCFOP == "5654" || tempCFOP == "5655" || tempCFOP == "5656" || tempCFOP == "5657" || tempCFOP == "5658" || tempCFOP == "5659" || tempCFOP == "5660" || tempCFOP == "5661" || tempCFOP == "5662" || tempCFOP == "5663" || tempCFOP == "5664" || tempCFOP == "5665" || tempCFOP == "5666" || tempCFOP == "5667" || tempCFOP == "6651" || tempCFOP == "6652" || tempCFOP == "6653" || tempCFOP == "6654" || tempCFOP == "6655" || tempCFOP == "6656" || tempCFOP == "6657" || tempCFOP == "6658" || tempCFOP == "6659" || tempCFOP == "6660" || tempCFOP == "6661" || tempCFOP == "6662" || tempCFOP == "6663" || tempCFOP == "6664" || tempCFOP == "6665" || tempCFOP == "6666" || tempCFOP == "6667" || tempCFOP == "7651" || tempCFOP == "7654" || tempCFOP == "7667")
                {

                    NewDataSet.combRow objcombRow = objNewDataSet.comb.NewcombRow();
                    // Without a Codigo_ANP, cProdANP and descANP are empty. The percentages and
                    // vPart are formatted zeros in every branch.
                    if (objNota_Fiscal_Propria_Item.Produto.Codigo_ANP != null)
                    {
                        objcombRow.cProdANP = objNota_Fiscal_Propria_Item.Produto.Codigo_ANP.ID;
                        objcombRow.descANP = objNota_Fiscal_Propria_Item.Produto.Codigo_ANP.Descricao;
                        if (objNota_Fiscal_Propria_Item.Produto.Codigo_ANP.ID == "210203001")
                        {
                            objcombRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            objcombRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            objcombRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            objcombRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        }
                        else
                        {
                            objcombRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            objcombRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            objcombRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            objcombRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        }
                    }
                    else
                    {
                        objcombRow.cProdANP = string.Empty;
                        objcombRow.descANP = string.Empty;
                        objcombRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                        objcombRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                        objcombRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                        objcombRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    }
                    // CODIF and qTemp are constant zeros, and UFCons is the recipient's state
                    // sigla.
                    objcombRow.CODIF = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objcombRow.qTemp = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                    objcombRow.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    objcombRow.prodRow = objprodRow;
                    objNewDataSet.comb.AddcombRow(objcombRow);
                }

                #endregion

                #region "Imposto"
                // One imposto row is created per item. ICMS, IPI, II, PIS, COFINS, the PIS and
                // COFINS ST groups and ICMSUFDest hang from it.
                NewDataSet.impostoRow objimpostoRow = objNewDataSet.imposto.NewimpostoRow();
                objimpostoRow.detRow = objdetRow;
                // vTotTrib is the item's Lei_Transparencia_Valor_Total, or zero when that value is
                // not positive.
                if (objNota_Fiscal_Propria_Item.Lei_Transparencia_Valor_Total > 0)
                {
                    objimpostoRow.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Lei_Transparencia_Valor_Total, 2);
                }
                else
                {
                    objimpostoRow.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                objNewDataSet.imposto.AddimpostoRow(objimpostoRow);

                // These hold the origin, CST and CSOSN resolved below for the ICMS switches.
                string tempOrigemICM = string.Empty;
                string tempCST = string.Empty;
                string tempCSOSN = string.Empty;

                // The ICMS parent is added before the CST or CSOSN is known, so a code that
                // matches no case leaves it without a child group.
                NewDataSet.ICMSRow objICMSRow = objNewDataSet.ICMS.NewICMSRow();
                objICMSRow.impostoRow = objimpostoRow;
                objNewDataSet.ICMS.AddICMSRow(objICMSRow);

                #region "Verificando o Tipo"

                // A missing origin record or a blank ID sets the origin to "0".
                if (objNota_Fiscal_Propria_Item.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CST_ICMS_Origem.ID))
                {
                    tempOrigemICM = objNota_Fiscal_Propria_Item.CST_ICMS_Origem.ID;
                    
                    if (tempOrigemICM == string.Empty)
                    {
                        tempOrigemICM = "0";
                    }
                }
                else
                {
                    tempOrigemICM = "0";
                }

                // The CST is read without a null check on CST_ICMS, so every item needs that
                // object, even when the branch uses CSOSN.
                tempCST = objNota_Fiscal_Propria_Item.CST_ICMS.ID;

                if (objNota_Fiscal_Propria_Item.CSOSN != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CSOSN.ID))
                {
                    tempCSOSN = objNota_Fiscal_Propria_Item.CSOSN.ID;
                }

                // A Simples_Nacional branch with a blank CSOSN uses "101".
                if(objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    if(string.IsNullOrWhiteSpace(tempCSOSN))
                    {
                        tempCSOSN = "101";
                    }
                }
                #endregion

                // The branch regime picks the table: CST codes for every regime other than
                // Simples_Nacional, and CSOSN codes for Simples_Nacional.
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    switch (tempCST)
                    {
                        // modBC is fixed at "0" in each CST group that has it, and modBCST at "4"
                        // in each group with an ST part.
                        case "00":
                            {
                                NewDataSet.ICMS00Row objICMS00Row = objNewDataSet.ICMS00.NewICMS00Row();
                                objICMS00Row.orig = tempOrigemICM;
                                objICMS00Row.CST = "00";
                                objICMS00Row.modBC = "0";
                                objICMS00Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);                                
                                objICMS00Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                                // vICMS excludes FCP. An item ICMS_Valor of 19.00 with ICMS_vFCP
                                // of 1.00 is written as 18.00, while vFCP carries the 1.00.
                                objICMS00Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS00Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                                objICMS00Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS00Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMS00.AddICMS00Row(objICMS00Row);
                            }
                            break;

                        case "10":
                            {
                                NewDataSet.ICMS10Row objICMS10Row = objNewDataSet.ICMS10.NewICMS10Row();
                                objICMS10Row.orig = tempOrigemICM;
                                objICMS10Row.CST = "10";                                
                                objICMS10Row.modBC = "0";
                                objICMS10Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                                // In CST "10" the rate is also reduced by pFCP, so ICMS_Aliquota
                                // 20 with ICMS_pFCP 2 gives pICMS 18.00. CST 00, 20, 51, 70 and 90
                                // write ICMS_Aliquota unchanged.
                                objICMS10Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota - objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                                objICMS10Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS10Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCP, 2);
                                objICMS10Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                                objICMS10Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS10Row.modBCST = "4";
                                objICMS10Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                                objICMS10Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS10Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);

                                // When the item has no ST rate, the recipient state's internal
                                // rate minus pFCPST is used, so 18 and 2 give 16.00. CST 30, 70
                                // and 90 repeat this rule.
                                if (objNota_Fiscal_Propria_Item.ICMS_pICMSST > 0)
                                    objICMS10Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pICMSST, 2);
                                else
                                    objICMS10Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                                
                                objICMS10Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);
                                objICMS10Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                                objICMS10Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                                objICMS10Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);
                                objICMS10Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMS10.AddICMS10Row(objICMS10Row);
                            }
                            break;

                        case "20":
                            {
                                NewDataSet.ICMS20Row objICMS20Row = objNewDataSet.ICMS20.NewICMS20Row();
                                objICMS20Row.orig = tempOrigemICM;
                                objICMS20Row.CST = "20";
                                objICMS20Row.modBC = "0";
                                // pRedBC is fed from ICMS_Reducao_Aliquota, and vICMSDeson and
                                // motDesICMS come straight from the item.
                                objICMS20Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota, 2);
                                objICMS20Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                                objICMS20Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                                objICMS20Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCP, 2);
                                objICMS20Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                                objICMS20Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS20Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS20Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao, 2);
                                objICMS20Row.motDesICMS = objNota_Fiscal_Propria_Item.NFE_motDesICMS;
                                objICMS20Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMS20.AddICMS20Row(objICMS20Row);
                            }
                            break;

                        case "30":
                            {
                                NewDataSet.ICMS30Row objICMS30Row = objNewDataSet.ICMS30.NewICMS30Row();
                                objICMS30Row.orig = tempOrigemICM;
                                objICMS30Row.CST = "30";                                
                                objICMS30Row.modBCST = "4";
                                objICMS30Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                                objICMS30Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS30Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);

                                if (objNota_Fiscal_Propria_Item.ICMS_pICMSST > 0)
                                    objICMS30Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pICMSST, 2);
                                else
                                    objICMS30Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);

                                objICMS30Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);
                                objICMS30Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                                objICMS30Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                                objICMS30Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);
                                objICMS30Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao, 2);
                                objICMS30Row.motDesICMS = objNota_Fiscal_Propria_Item.NFE_motDesICMS;
                                objICMS30Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMS30.AddICMS30Row(objICMS30Row);
                            }
                            break;

                        // CST 40, 41 and 50 share one group type, and the actual CST is written
                        // from tempCST.
                        case "40":
                        case "41":
                        case "50":
                            {
                                NewDataSet.ICMS40Row objICMS40Row = objNewDataSet.ICMS40.NewICMS40Row();
                                objICMS40Row.orig = tempOrigemICM;
                                objICMS40Row.CST = tempCST;
                                objICMS40Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao, 2);
                                objICMS40Row.motDesICMS = objNota_Fiscal_Propria_Item.NFE_motDesICMS;
                                objICMS40Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMS40.AddICMS40Row(objICMS40Row);
                            }
                            break;

                        case "51":
                            {
                                NewDataSet.ICMS51Row objICMS51Row = objNewDataSet.ICMS51.NewICMS51Row();
                                objICMS51Row.orig = tempOrigemICM;
                                objICMS51Row.CST = "51";
                                objICMS51Row.modBC = "0";
                                objICMS51Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota, 2);
                                objICMS51Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                                objICMS51Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                                // The deferral fields are constant zeros; only base, rate, value
                                // and FCP come from the item.
                                objICMS51Row.vICMSOp = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS51Row.pDif = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS51Row.vICMSDif = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS51Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS51Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCP, 2);
                                objICMS51Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                                objICMS51Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS51Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMS51.AddICMS51Row(objICMS51Row);
                            }
                            break;

                        case "60":
                            {
                                NewDataSet.ICMS60Row objICMS60Row = objNewDataSet.ICMS60.NewICMS60Row();
                                objICMS60Row.orig = tempOrigemICM;
                                objICMS60Row.CST = "60";
                                objICMS60Row.vBCSTRet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCSTRet, 2);
                                objICMS60Row.pST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pST, 2);
                                objICMS60Row.vICMSSTRet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vICMSSTRet, 2);
                                // The retained FCP-ST and effective-rate fields are constant
                                // zeros. Only the retained base, rate and value come from the
                                // item.
                                objICMS60Row.vBCFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);                                
                                objICMS60Row.pFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);                                
                                objICMS60Row.vICMSSubstituto = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.pRedBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.vBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.pICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.vICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMS60.AddICMS60Row(objICMS60Row);
                            }
                            break;

                        case "70":
                            {
                                NewDataSet.ICMS70Row objICMS70Row = objNewDataSet.ICMS70.NewICMS70Row();
                                objICMS70Row.orig = tempOrigemICM;
                                objICMS70Row.CST = "70";
                                objICMS70Row.modBC = "0";
                                objICMS70Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota, 2);
                                objICMS70Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                                objICMS70Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                                objICMS70Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS70Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCP, 2);
                                objICMS70Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                                objICMS70Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS70Row.modBCST = "4";
                                objICMS70Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                                objICMS70Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS70Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);

                                if (objNota_Fiscal_Propria_Item.ICMS_pICMSST > 0)
                                    objICMS70Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pICMSST, 2);
                                else
                                    objICMS70Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);

                                objICMS70Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);
                                objICMS70Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                                objICMS70Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                                objICMS70Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);
                                objICMS70Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao, 2);
                                objICMS70Row.motDesICMS = objNota_Fiscal_Propria_Item.NFE_motDesICMS;
                                objICMS70Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMS70.AddICMS70Row(objICMS70Row);
                            }
                            break;

                        // CST 90 fills both the own part and the ST part from the item, plus the
                        // desoneration fields.
                        case "90":
                            {
                                NewDataSet.ICMS90Row objICMS90Row = objNewDataSet.ICMS90.NewICMS90Row();
                                objICMS90Row.orig = tempOrigemICM;
                                objICMS90Row.CST = "90";                                
                                objICMS90Row.modBC = "0";
                                objICMS90Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                                objICMS90Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota, 2);
                                objICMS90Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                                objICMS90Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS90Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCP, 2);
                                objICMS90Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                                objICMS90Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                                objICMS90Row.modBCST = "4";
                                objICMS90Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                                objICMS90Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS90Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);

                                if (objNota_Fiscal_Propria_Item.ICMS_pICMSST > 0)
                                    objICMS90Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pICMSST, 2);
                                else
                                    objICMS90Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);

                                objICMS90Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);
                                objICMS90Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                                objICMS90Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                                objICMS90Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);
                                objICMS90Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao, 2);
                                objICMS90Row.motDesICMS = objNota_Fiscal_Propria_Item.NFE_motDesICMS;
                                objICMS90Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMS90.AddICMS90Row(objICMS90Row);
                            }
                            break;
                    }
                }
                else
                {
                    // A CSOSN outside the listed codes adds nothing under ICMS.
                    switch (tempCSOSN)
                    {
                        case "101":
                            {
                                NewDataSet.ICMSSN101Row objICMSSN101Row = objNewDataSet.ICMSSN101.NewICMSSN101Row();
                                objICMSSN101Row.orig = tempOrigemICM;
                                objICMSSN101Row.CSOSN = "101";
                                objICMSSN101Row.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                // The credit is the branch rate applied to the item total minus
                                // the discount already written in vDesc, which is parsed back with
                                // the English culture. With a rate of 2.5, a total of 200.00 and
                                // vDesc "10.00", vCredICMSSN is 2.5 / 100 × 190 = 4.75.
                                objICMSSN101Row.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Propria_Item.Total_Produto_Servico - Convert.ToDouble(objprodRow.vDesc, new System.Globalization.CultureInfo("en"))) , 2);
                                objICMSSN101Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMSSN101.AddICMSSN101Row(objICMSSN101Row);
                            }
                            break;

                        // These CSOSN codes carry only the origin and the code.
                        case "102":
                        case "103":
                        case "300":
                        case "400":
                            {
                                NewDataSet.ICMSSN102Row objICMSSN102Row = objNewDataSet.ICMSSN102.NewICMSSN102Row();
                                objICMSSN102Row.orig = tempOrigemICM;
                                objICMSSN102Row.CSOSN = tempCSOSN;
                                objICMSSN102Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMSSN102.AddICMSSN102Row(objICMSSN102Row);
                            }
                            break;

                        case "201":
                            {
                                NewDataSet.ICMSSN201Row objICMSSN201Row = objNewDataSet.ICMSSN201.NewICMSSN201Row();
                                objICMSSN201Row.orig = tempOrigemICM;
                                objICMSSN201Row.CSOSN = "201";
                                objICMSSN201Row.modBCST = "4";
                                // pMVAST is the item IVA when it is positive, and zero otherwise.
                                if (objNota_Fiscal_Propria_Item.IVA > 0)
                                {
                                    objICMSSN201Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                                }
                                else
                                {
                                    objICMSSN201Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                objICMSSN201Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMSSN201Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);
                                
                                // In the CSOSN groups the fallback ST rate is the recipient
                                // state's internal rate without subtracting pFCPST, unlike in the
                                // CST groups.
                                if (objNota_Fiscal_Propria_Item.ICMS_pICMSST > 0)
                                    objICMSSN201Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pICMSST, 2);
                                else
                                    objICMSSN201Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                                objICMSSN201Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);
                                objICMSSN201Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                                objICMSSN201Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                                objICMSSN201Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);
                                objICMSSN201Row.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                // Uses the same credit formula as CSOSN 101, based on the
                                // already-written vDesc.
                                objICMSSN201Row.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Propria_Item.Total_Produto_Servico - Convert.ToDouble(objprodRow.vDesc, new System.Globalization.CultureInfo("en"))), 2);
                                objICMSSN201Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMSSN201.AddICMSSN201Row(objICMSSN201Row);
                            }
                            break;

                        // CSOSN 202 and 203 share one group and have no credit fields.
                        case "202":
                        case "203":
                            {
                                NewDataSet.ICMSSN202Row objICMSSN202Row = objNewDataSet.ICMSSN202.NewICMSSN202Row();
                                objICMSSN202Row.orig = tempOrigemICM;
                                objICMSSN202Row.CSOSN = tempCSOSN;
                                objICMSSN202Row.modBCST = "4";
                                if (objNota_Fiscal_Propria_Item.IVA > 0)
                                {
                                    objICMSSN202Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                                }
                                else
                                {
                                    objICMSSN202Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                objICMSSN202Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMSSN202Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);
                                
                                if (objNota_Fiscal_Propria_Item.ICMS_pICMSST > 0)
                                    objICMSSN202Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pICMSST, 2);
                                else
                                    objICMSSN202Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                                objICMSSN202Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);
                                objICMSSN202Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                                objICMSSN202Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                                objICMSSN202Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);
                                objICMSSN202Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMSSN202.AddICMSSN202Row(objICMSSN202Row);
                            }
                            break;

                        // Like CST 60, only the retained base, rate and value come from the item;
                        // the other fields are constant zeros.
                        case "500":
                            {
                                NewDataSet.ICMSSN500Row objICMSSN500Row = objNewDataSet.ICMSSN500.NewICMSSN500Row();
                                objICMSSN500Row.orig = tempOrigemICM;
                                objICMSSN500Row.CSOSN = "500";
                                objICMSSN500Row.vBCSTRet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCSTRet, 2);
                                objICMSSN500Row.pST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pST, 2);
                                objICMSSN500Row.vICMSSTRet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vICMSSTRet, 2);
                                objICMSSN500Row.vBCFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);                                
                                objICMSSN500Row.pFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMSSN500Row.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMSSN500Row.vICMSSubstituto = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMSSN500Row.pRedBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMSSN500Row.vBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMSSN500Row.pICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMSSN500Row.vICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMSSN500Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMSSN500.AddICMSSN500Row(objICMSSN500Row);
                            }
                            break;

                        case "900":
                            {
                                NewDataSet.ICMSSN900Row objICMSSN900Row = objNewDataSet.ICMSSN900.NewICMSSN900Row();
                                objICMSSN900Row.orig = tempOrigemICM;
                                objICMSSN900Row.CSOSN = "900";                                
                                objICMSSN900Row.modBC = "0";
                                objICMSSN900Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                                if (objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota > 0)
                                {
                                    objICMSSN900Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota, 2);
                                }
                                else
                                {
                                    objICMSSN900Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                objICMSSN900Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                                // In CSOSN 900, vICMS is the full ICMS_Valor, with FCP not
                                // subtracted.
                                objICMSSN900Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor, 2);
                                objICMSSN900Row.modBCST = "4";

                                if (objNota_Fiscal_Propria_Item.IVA > 0)
                                {
                                    objICMSSN900Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                                }
                                else
                                {
                                    objICMSSN900Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                objICMSSN900Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMSSN900Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);

                                if (objNota_Fiscal_Propria_Item.ICMS_pICMSST > 0)
                                    objICMSSN900Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pICMSST, 2);
                                else
                                    objICMSSN900Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                
                                objICMSSN900Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);
                                objICMSSN900Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                                objICMSSN900Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                                objICMSSN900Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);

                                // The credit is written only when both the item total and the
                                // branch rate are positive. Otherwise both columns get the plain
                                // text "0" rather than a formatted zero.
                                if (objNota_Fiscal_Propria_Item.Total_Produto_Servico > 0 && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0)
                                {
                                    objICMSSN900Row.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                    objICMSSN900Row.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Propria_Item.Total_Produto_Servico - Convert.ToDouble(objprodRow.vDesc, new System.Globalization.CultureInfo("en"))), 2);
                                }
                                else
                                {
                                    objICMSSN900Row.pCredSN = "0";
                                    objICMSSN900Row.vCredICMSSN = "0";
                                }

                                objICMSSN900Row.ICMSRow = objICMSRow;
                                objNewDataSet.ICMSSN900.AddICMSSN900Row(objICMSSN900Row);
                            }
                            break;
                    }
                }
                #endregion
                
                #region "  IPI "
                
                // Model "65" notes get no IPI group.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    // IPI is emitted when the item has a non-blank CST_IPI ID or a positive rate.
                    if ((objNota_Fiscal_Propria_Item.CST_IPI != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CST_IPI.ID)) || objNota_Fiscal_Propria_Item.IPI_Aliquota > 0)
                    {
                        NewDataSet.IPIRow objIPIRow = objNewDataSet.IPI.NewIPIRow();
                        objIPIRow.CNPJProd = string.Empty;
                        objIPIRow.cSelo = string.Empty;
                        objIPIRow.qSelo = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        // A blank CENQ_IPI gives cEnq "999".
                        if(string.IsNullOrWhiteSpace( objNota_Fiscal_Propria_Item.CENQ_IPI))
                            objIPIRow.cEnq = "999";
                        else
                            objIPIRow.cEnq = objNota_Fiscal_Propria_Item.CENQ_IPI;
                        objIPIRow.impostoRow = objimpostoRow;
                        objNewDataSet.IPI.AddIPIRow(objIPIRow);

                        string tempCST_IPI;
                        // A null CST_IPI, which can reach this line only with a positive rate, is
                        // treated as "50". A non-null CST_IPI with a blank ID keeps the blank and
                        // goes to the IPINT branch.
                        if (objNota_Fiscal_Propria_Item.CST_IPI == null)
                            tempCST_IPI = "50";
                        else
                            tempCST_IPI = objNota_Fiscal_Propria_Item.CST_IPI.ID;

                        // CST 00, 49, 50 and 99 produce IPITrib; any other code produces IPINT
                        // carrying only the code.
                        if (tempCST_IPI == "00" || tempCST_IPI == "49" || tempCST_IPI == "50" || tempCST_IPI == "99")
                        {

                            NewDataSet.IPITribRow objIPITribRow = objNewDataSet.IPITrib.NewIPITribRow();
                            objIPITribRow.CST = tempCST_IPI;

                            // A positive base is used as it is. Otherwise a positive rate takes
                            // the item total as the base, and with neither the base is zero.
                            if (objNota_Fiscal_Propria_Item.IPI_BC_Valor > 0)
                            {
                                objIPITribRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IPI_BC_Valor, 2);
                            }
                            else
                            {
                                if (objNota_Fiscal_Propria_Item.IPI_Aliquota > 0)
                                {
                                    objIPITribRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Total_Produto_Servico, 2);
                                }
                                else
                                {
                                    objIPITribRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }
                            }

                            objIPITribRow.pIPI = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IPI_Aliquota, 2);
                            objIPITribRow.vIPI = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IPI_Valor, 2);
                            // qUnid is written with 2 decimals and vUnid with 4.
                            objIPITribRow.qUnid = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IPI_qUnid, 2);
                            objIPITribRow.vUnid = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IPI_vUnid, 4);
                            objIPITribRow.IPIRow = objIPIRow;
                            objNewDataSet.IPITrib.AddIPITribRow(objIPITribRow);
                        }
                        else
                        {
                            NewDataSet.IPINTRow objIPINTRow = objNewDataSet.IPINT.NewIPINTRow();
                            objIPINTRow.CST = tempCST_IPI;
                            objIPINTRow.IPIRow = objIPIRow;
                            objNewDataSet.IPINT.AddIPINTRow(objIPINTRow);
                        }
                    }
                }

                
                #endregion
                
                #region "  II "

                // The II decision below depends either on the item's II values or on the import
                // CFOP.
                bool Gerar_Imposto_II = false;

                //INFORMAR II DE PRODUTOS DE IMPORTAÇÃO QUE NÃO ESTÃO PARAMETRIZADOS COMO O CADASTRO DE IMPOSTOS
                tempCFOP = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.CFOPP.ID);

                // II is emitted when the item has an II base or value, or when the CFOP starts
                // with "3" and is not one of the five codes listed below.
                if (objNota_Fiscal_Propria_Item.II_BC_Valor > 0
                    || objNota_Fiscal_Propria_Item.II_Valor > 0)
                {
                    Gerar_Imposto_II = true;
                }
                else if (Funcoes.Texto.Pegar_Esquerda(tempCFOP, 1) == "3")
                {
                    // For example, CFOP 3102 with no II values still produces an II group of
                    // zeros, while 3201 produces none.
                    switch (tempCFOP)
                    {
                        case "3201":
                        case "3202":
                        case "3211":
                        case "3503":
                        case "3553":
                            Gerar_Imposto_II = false;
                            break;

                        default:
                            Gerar_Imposto_II = true;
                            break;
                    }
                }
                else
                {
                    Gerar_Imposto_II = false;
                }

                if (Gerar_Imposto_II)
                {
                    NewDataSet.IIRow objIIRow = objNewDataSet.II.NewIIRow();
                    objIIRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.II_BC_Valor, 2);
                    objIIRow.vDespAdu = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.II_Valor_Despesas_Aduaneiras, 2);
                    objIIRow.vII = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.II_Valor, 2);
                    objIIRow.vIOF = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.II_Valor_IOF, 2);
                    // Total_II grows only for emitted groups and is written as vII in the totals.
                    Total_II += objNota_Fiscal_Propria_Item.II_Valor;
                    objIIRow.impostoRow = objimpostoRow;
                    objNewDataSet.II.AddIIRow(objIIRow);
                }
                #endregion
                
                #region "  PIS "
                // The PIS parent is added before its subgroup is chosen.
                NewDataSet.PISRow objPISRow = objNewDataSet.PIS.NewPISRow();
                objPISRow.impostoRow = objimpostoRow;
                objNewDataSet.PIS.AddPISRow(objPISRow);

                string objpisCST = string.Empty;

                // With no CST, the item's PIS value decides: a positive value gives "01",
                // otherwise "08".
                if (objNota_Fiscal_Propria_Item.CST_PIS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CST_PIS.ID))
                {
                    if (objNota_Fiscal_Propria_Item.PIS_Valor > 0)
                    {
                        objpisCST = "01";
                    }
                    else
                    {
                        objpisCST = "08";
                    }
                }
                else
                {
                    objpisCST = objNota_Fiscal_Propria_Item.CST_PIS.ID;
                }

                // Codes 01 and 02 use PISAliq with base, rate and value. Codes 04 to 09 use PISNT
                // with only the code, and every other code uses PISOutr.
                if (objpisCST == "01" || objpisCST == "02")
                {
                    NewDataSet.PISAliqRow objPISAliqRow = objNewDataSet.PISAliq.NewPISAliqRow();
                    objPISAliqRow.CST = objpisCST;
                    objPISAliqRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_BC_Valor, 2);
                    objPISAliqRow.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_Aliquota, 2);
                    objPISAliqRow.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_Valor, 2);
                    objPISAliqRow.PISRow = objPISRow;
                    objNewDataSet.PISAliq.AddPISAliqRow(objPISAliqRow);
                }
                else if (objpisCST == "04" | objpisCST == "05" | objpisCST == "06" | objpisCST == "07" | objpisCST == "08" | objpisCST == "09")
                {
                    NewDataSet.PISNTRow objPISNTRow = objNewDataSet.PISNT.NewPISNTRow();
                    objPISNTRow.CST = objpisCST;
                    objPISNTRow.PISRow = objPISRow;
                    objNewDataSet.PISNT.AddPISNTRow(objPISNTRow);
                }
                else
                {
                    NewDataSet.PISOutrRow objPISOutrRow = objNewDataSet.PISOutr.NewPISOutrRow();
                    objPISOutrRow.CST = objpisCST;
                    objPISOutrRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_BC_Valor, 2);
                    objPISOutrRow.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_Aliquota, 2);
                    objPISOutrRow.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_Valor, 2);
                    objPISOutrRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objPISOutrRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objPISOutrRow.PISRow = objPISRow;
                    objNewDataSet.PISOutr.AddPISOutrRow(objPISOutrRow);
                }
                // CST 05 also gets a PISST group directly under imposto, in addition to its PISNT
                // row, and it reuses PIS_Aliquota as its rate.
                if (objpisCST == "05")
                {
                    NewDataSet.PISSTRow objPISSTRow = objNewDataSet.PISST.NewPISSTRow();
                    objPISSTRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PISST_vBC, 2);
                    objPISSTRow.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_Aliquota, 2);
                    objPISSTRow.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PISST_vPIS, 2);
                    objPISSTRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objPISSTRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objPISSTRow.impostoRow = objimpostoRow;
                    objNewDataSet.PISST.AddPISSTRow(objPISSTRow);
                }

                #endregion

                #region "  COFINS "
                // COFINS is built the same way as PIS, with its parent added first.
                NewDataSet.COFINSRow objCOFINSRow = objNewDataSet.COFINS.NewCOFINSRow();
                objCOFINSRow.impostoRow = objimpostoRow;
                objNewDataSet.COFINS.AddCOFINSRow(objCOFINSRow);

                string objcofinsCST = string.Empty;
                // With no CST, the item's COFINS value decides between "01" and "08", as for PIS.
                if (objNota_Fiscal_Propria_Item.CST_COFINS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CST_COFINS.ID))
                {
                    if (objNota_Fiscal_Propria_Item.COFINS_Valor > 0)
                    {
                        objcofinsCST = "01";
                    }
                    else
                    {
                        objcofinsCST = "08";
                    }
                }
                else
                {
                    objcofinsCST = objNota_Fiscal_Propria_Item.CST_COFINS.ID;
                }



                // The split into Aliq, NT and Outr uses the same code groups as PIS.
                if (objcofinsCST == "01" || objcofinsCST == "02")
                {
                    NewDataSet.COFINSAliqRow objcofinsAliqRow = objNewDataSet.COFINSAliq.NewCOFINSAliqRow();
                    // The COFINS rate and other groups are written with the COFINS CST.
                    objcofinsAliqRow.CST = objcofinsCST; //cofins ou pits não batem mesmo no SEFAZ?
                    objcofinsAliqRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_BC_Valor, 2);
                    objcofinsAliqRow.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_Aliquota, 2);
                    objcofinsAliqRow.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_Valor, 2);
                    objcofinsAliqRow.COFINSRow = objCOFINSRow;
                    objNewDataSet.COFINSAliq.AddCOFINSAliqRow(objcofinsAliqRow);
                }
                else if (objcofinsCST == "04" | objcofinsCST == "05" | objcofinsCST == "06" | objcofinsCST == "07" | objcofinsCST == "08" | objcofinsCST == "09")
                {
                    NewDataSet.COFINSNTRow objcofinsNTRow = objNewDataSet.COFINSNT.NewCOFINSNTRow();
                    objcofinsNTRow.CST = objcofinsCST;
                    objcofinsNTRow.COFINSRow = objCOFINSRow;
                    objNewDataSet.COFINSNT.AddCOFINSNTRow(objcofinsNTRow);
                }
                else
                {
                    NewDataSet.COFINSOutrRow objcofinsOutrRow = objNewDataSet.COFINSOutr.NewCOFINSOutrRow();
                    objcofinsOutrRow.CST = objcofinsCST; //cofins ou pits não batem mesmo no SEFAZ?
                    objcofinsOutrRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_BC_Valor, 2);
                    objcofinsOutrRow.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_Aliquota, 2);
                    objcofinsOutrRow.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_Valor, 2);
                    objcofinsOutrRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objcofinsOutrRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objcofinsOutrRow.COFINSRow = objCOFINSRow;
                    objNewDataSet.COFINSOutr.AddCOFINSOutrRow(objcofinsOutrRow);
                }

                // CST 05 adds a COFINSST group under imposto, reusing COFINS_Aliquota as its rate.
                if (objcofinsCST == "05")
                {
                    NewDataSet.COFINSSTRow objcofinsSTRow = objNewDataSet.COFINSST.NewCOFINSSTRow();
                    objcofinsSTRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINSST_vBC, 2);
                    objcofinsSTRow.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_Aliquota, 2);
                    objcofinsSTRow.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINSST_vCOFINS, 2);
                    objcofinsSTRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objcofinsSTRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objcofinsSTRow.impostoRow = objimpostoRow;
                    objNewDataSet.COFINSST.AddCOFINSSTRow(objcofinsSTRow);
                }
                #endregion
                
                #region "  DIFERENÇA ALIQ "

                // The ICMSUFDest group is considered only for model "55".
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // It requires idDest "2", indFinal "1" and indIEDest "9" on dest[0]. Model
                    // "55" always creates exactly one dest row above, so dest[0] is the note's
                    // recipient.
                    if (objideRow.idDest == "2" && objideRow.indFinal == "1" && objNewDataSet.dest[0].indIEDest == "9")
                    {
                        // The group is then written only when the remitter or destination DIFAL
                        // value is positive.
                        if (objNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFRemet > 0 || objNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFDest > 0)
                        {
                            NewDataSet.ICMSUFDestRow objICMSUFDestRow = objNewDataSet.ICMSUFDest.NewICMSUFDestRow();
                            objICMSUFDestRow.vBCFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_vBCUFDest, 2);
                            // vBCFCPUFDest and vBCUFDest both take ICMS_DIFAL_vBCUFDest.
                            objICMSUFDestRow.vBCUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_vBCUFDest, 2);
                            objICMSUFDestRow.pFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_pFCPUFDest, 2);
                            objICMSUFDestRow.pICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_pICMSUFDest, 2);
                            objICMSUFDestRow.pICMSInter = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_pICMSInter, 2);
                            objICMSUFDestRow.pICMSInterPart = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_pICMSInterPart, 2);
                            objICMSUFDestRow.vFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_vFCPUFDest, 2);
                            objICMSUFDestRow.vICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFDest, 2);
                            objICMSUFDestRow.vICMSUFRemet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFRemet, 2);
                            objICMSUFDestRow.impostoRow = objimpostoRow;
                            objNewDataSet.ICMSUFDest.AddICMSUFDestRow(objICMSUFDestRow);
                        }
                    }
                }

                #endregion
                #region "  IMPOSTO Devol "
                // impostoDevol is written only for model "55" with a positive pDevol.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    if (objNota_Fiscal_Propria_Item.ImpostoDevol_pDevol > 0 || objNota_Fiscal_Propria_Item.ImpostoDevol_pDevol > 0)
                    {
                        NewDataSet.impostoDevolRow objimpostoDevolRow = objNewDataSet.impostoDevol.NewimpostoDevolRow();
                        objimpostoDevolRow.pDevol = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ImpostoDevol_pDevol, 2);
                        objimpostoDevolRow.vIPIDevol = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ImpostoDevol_vIPIDevol, 2);
                        // Only returned-IPI values from written groups reach Total_IPIDevol.
                        Total_IPIDevol += objNota_Fiscal_Propria_Item.ImpostoDevol_vIPIDevol;
                        objimpostoDevolRow.detRow = objdetRow;
                        objNewDataSet.impostoDevol.AddimpostoDevolRow(objimpostoDevolRow);
                    }
                }
                #endregion

                #region "  Informações Adicionais de Item "
                // NFE_COD_MESC collects the generated item text, and var_Texto_Item adds the
                // user's own text after it.
                string NFE_COD_MESC = string.Empty;
                string var_Texto_Item = string.Empty;

                // Produces "SEU COD: " plus the masked code and a trailing space.
                if (var_cProd_Mascarado != string.Empty)
                {
                    NFE_COD_MESC = "SEU COD: " + var_cProd_Mascarado + " ";
                }

                if (var_XPed_Mascarado != string.Empty)
                {
                    // With NFE_PED_CLI_ANFAVEA at "1", the order is written between pipes, so
                    // order P9 gives "|P9|". It is followed by the position after Preencher_Zeros
                    // with 3, and another pipe.
                    if(clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        NFE_COD_MESC = NFE_COD_MESC + "|" + var_XPed_Mascarado + "|";
                        
                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            NFE_COD_MESC = NFE_COD_MESC + Funcoes.Texto.Preencher_Zeros(objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }
                    }
                    else
                    {
                        // Otherwise the text reads, for example, "SEU PEDIDO: P9 / Item: 3" for
                        // order P9 at position 3.
                        NFE_COD_MESC = NFE_COD_MESC + "SEU PEDIDO: " + var_XPed_Mascarado + " ";

                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente))
                            NFE_COD_MESC = NFE_COD_MESC + "/ Item: " + objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString();                            
                    }
                }

                if (clsParametro.Pegar(myConexao, "NFE_INFO_LOTE", objNota_Fiscal.Filial, "").Valor == "1")
                {                    
                    // The lot summary is added only when NFE_INFO_LOTE is "1" and
                    // Pegar_Resumo_Lotes returns non-blank text.
                    string lotes_lista = objNota_Fiscal_Propria_Item.Pegar_Resumo_Lotes();
                    if (!string.IsNullOrWhiteSpace(lotes_lista) )
                    {
                        NFE_COD_MESC = NFE_COD_MESC + lotes_lista + " ";
                    }
                }

                if (objNota_Fiscal_Propria_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    NFE_COD_MESC = NFE_COD_MESC + " [Resolucao do Senado Federal 13/12, FCI No. " + objNota_Fiscal_Propria_Item.Numero_FCI.ToString() + "]";
                }

                // COM BASE NA NOTA TEC 2014.007
                if (objNota_Fiscal_Propria_Item.ICMS_vFCPST > 0)
                {
                    // The FCP-ST base and value use the C2 currency format of the current culture,
                    // so the symbol and separators follow the machine's culture settings.
                    NFE_COD_MESC = NFE_COD_MESC + " BC FCP-ST: " + objNota_Fiscal_Propria_Item.ICMS_vBCFCPST.ToString("C2") + " FCP-ST: " + objNota_Fiscal_Propria_Item.ICMS_vFCPST.ToString("C2") + " ";
                }
                
                // Trimming removes the trailing space left by each appended piece.
                NFE_COD_MESC = NFE_COD_MESC.Trim();

                // With generated text "SEU COD: A1" and user text " ver anexo ", the result is
                // "SEU COD: A1 ver anexo". When both are empty, infAdProd gets an empty string.
                var_Texto_Item = (NFE_COD_MESC + " " + objNota_Fiscal_Propria_Item.NFE_infAdProd_Usuario.Trim()).Trim();

                if (!string.IsNullOrWhiteSpace(var_Texto_Item))
                {
                    objdetRow.infAdProd = var_Texto_Item;
                }
                else
                {
                    objdetRow.infAdProd = string.Empty;
                }

                // Only the generated part, without the user text, is stored back on the item,
                // which is another change to the input object.
                objNota_Fiscal_Propria_Item.Atualizar_Informacao_Adicional_Item(NFE_COD_MESC.Trim());

                #endregion

                // Incrementing at the end keeps posItem equal to the current item's 1-based
                // position throughout the body.
                posItem += 1;
            }
            
            // ------------ TOTAL ---------

            NewDataSet.totalRow objtotalRow = objNewDataSet.total.NewtotalRow();
            // total hangs from infNFe; ICMSTot and the optional retTrib hang from it.
            objtotalRow.infNFeRow = objinfNFeRow;
            objNewDataSet.total.AddtotalRow(objtotalRow);

            // The totals come from note-level properties, not from the item rows built above,
            // except vII and vIPIDevol, which use the loop sums. The note's own totals therefore
            // have to agree with the item values for the document to add up.
            NewDataSet.ICMSTotRow tICMSTot = objNewDataSet.ICMSTot.NewICMSTotRow();
            tICMSTot.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            // As in the items, vICMS excludes FCP: it is ICMS_Valor minus ICMS_vFCP.
            tICMSTot.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP, 2);            

            tICMSTot.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Desonerado, 2);
            tICMSTot.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            tICMSTot.vST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            tICMSTot.vProd = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            tICMSTot.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            tICMSTot.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            tICMSTot.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto, 2);
            tICMSTot.vII = Funcoes.Numeros.Formatar_Numero_SQL(Total_II, 2);
            tICMSTot.vIPI = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            tICMSTot.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            tICMSTot.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            tICMSTot.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            // vNF is the note's Total_Nota as stored and is not recomputed from the other totals
            // here.
            tICMSTot.vNF = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

            // vTotTrib is zero unless the note's transparency total is positive.
            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
            {
                tICMSTot.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                tICMSTot.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }

            tICMSTot.vFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
            tICMSTot.vICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
            tICMSTot.vICMSUFRemet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);
            
            tICMSTot.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCP, 2);
            tICMSTot.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCPST, 2);
            // vFCPSTRet is a constant zero, matching the zero retained FCP-ST written in the CST
            // 60 and CSOSN 500 groups.
            tICMSTot.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            tICMSTot.vIPIDevol = Funcoes.Numeros.Formatar_Numero_SQL(Total_IPIDevol, 2);

            tICMSTot.totalRow = objtotalRow;

            objNewDataSet.ICMSTot.AddICMSTotRow(tICMSTot);

            if (Convert.ToDouble(objFilial_Nota["fiou_pis_valor_retido_fonte"]) > 0 | Convert.ToDouble(objFilial_Nota["fiou_cofins_valor_retido_fonte"]) > 0 | Convert.ToDouble(objFilial_Nota["fiou_csll_valor_retido_fonte"]) > 0 | Convert.ToDouble(objFilial_Nota["fiou_irrf_valor_retido_fonte_bc"]) > 0 | Convert.ToDouble(objFilial_Nota["fiou_irrf_valor_retido_fonte"]) > 0 | Convert.ToDouble(objFilial_Nota["fiou_prev_valor_retido_fonte_bc"]) > 0 | Convert.ToDouble(objFilial_Nota["fiou_prev_valor_retido_fonte"]) > 0)
            {
                NewDataSet.retTribRow objretTribRow = objNewDataSet.retTrib.NewretTribRow();
                // Each column is written as its value when positive and as a formatted zero
                // otherwise.
                if (Convert.ToDouble(objFilial_Nota["fiou_pis_valor_retido_fonte"]) > 0) objretTribRow.vRetPIS = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(objFilial_Nota["fiou_pis_valor_retido_fonte"]), 2); else objretTribRow.vRetPIS = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                if (Convert.ToDouble(objFilial_Nota["fiou_cofins_valor_retido_fonte"]) > 0) objretTribRow.vRetCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(objFilial_Nota["fiou_cofins_valor_retido_fonte"]), 2); else objretTribRow.vRetCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                if (Convert.ToDouble(objFilial_Nota["fiou_csll_valor_retido_fonte"]) > 0) objretTribRow.vRetCSLL = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(objFilial_Nota["fiou_csll_valor_retido_fonte"]), 2); else objretTribRow.vRetCSLL = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                if (Convert.ToDouble(objFilial_Nota["fiou_irrf_valor_retido_fonte_bc"]) > 0) objretTribRow.vBCIRRF = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(objFilial_Nota["fiou_irrf_valor_retido_fonte_bc"]), 2); else objretTribRow.vBCIRRF = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                if (Convert.ToDouble(objFilial_Nota["fiou_irrf_valor_retido_fonte"]) > 0) objretTribRow.vIRRF = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(objFilial_Nota["fiou_irrf_valor_retido_fonte"]), 2); else objretTribRow.vIRRF = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                if (Convert.ToDouble(objFilial_Nota["fiou_prev_valor_retido_fonte_bc"]) > 0) objretTribRow.vBCRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(objFilial_Nota["fiou_prev_valor_retido_fonte_bc"]), 2); else objretTribRow.vBCRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                if (Convert.ToDouble(objFilial_Nota["fiou_prev_valor_retido_fonte"]) > 0) objretTribRow.vRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(objFilial_Nota["fiou_prev_valor_retido_fonte"]), 2); else objretTribRow.vRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                objretTribRow.totalRow = objtotalRow;
                objNewDataSet.retTrib.AddretTribRow(objretTribRow);
            }

            // ------------------ TRANSPORTE ------------------

            NewDataSet.transpRow objtranspRow = objNewDataSet.transp.NewtranspRow();


            // For model "55", modFrete maps the Tipo_Frete enum, and any value not listed falls to
            // "9".
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    objtranspRow.modFrete = "0";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    objtranspRow.modFrete = "1";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    objtranspRow.modFrete = "2";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                {
                    objtranspRow.modFrete = "3";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                {
                    objtranspRow.modFrete = "4";
                }
                else if(objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    objtranspRow.modFrete = "9";
                }
                else
                {
                    objtranspRow.modFrete = "9";
                }
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                // Model "65" is fixed at "9", and any other model leaves modFrete unassigned.
                objtranspRow.modFrete = "9";
            }

            // vagao and balsa are always blank.
            objtranspRow.vagao = string.Empty;
            objtranspRow.balsa = string.Empty;

            objtranspRow.infNFeRow = objinfNFeRow;
            objNewDataSet.transp.AddtranspRow(objtranspRow);

            // The carrier row needs a non-null Transportadora and a model other than "65", but its
            // data is read from objNota_Fiscal.Transporte.
            if(objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                //COE-608891
                NewDataSet.transportaRow objtransportaRow = objNewDataSet.transporta.NewtransportaRow();

                // The document number follows Tipo_Pessoa: Pessoa_Juridica gives CNPJ,
                // Pessoa_Fisica gives CPF, and any other value gives neither.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objtransportaRow.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    objtransportaRow.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    objtransportaRow.CNPJ = string.Empty;
                    objtransportaRow.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    objtransportaRow.CNPJ = string.Empty;
                    objtransportaRow.CPF = string.Empty;
                }

                objtransportaRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                // IE is written only for Pessoa_Juridica and is filtered through Pegar_Numeros.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    objtransportaRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    objtransportaRow.IE = string.Empty;
                }
                //Declarações da informção de endereço foram feitos em Lote COE-612658-26/06/2017
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    // xEnder is the cleaned complete address, passed through Pegar_Esquerda with
                    // 60 and trimmed.
                    objtransportaRow.xEnder = Funcoes.Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                }
                else
                {
                    objtransportaRow.xEnder = string.Empty;
                }

                // xMun stays empty when the city or its name is missing.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    objtransportaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    objtransportaRow.xMun = string.Empty;
                }

                // When the UF or its sigla is blank, UF is set to empty.
                if(objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                    {
                        objtransportaRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                    }
                }
                else
                {
                    objtransportaRow.UF = string.Empty;
                }
                
                // The carrier row hangs from transp.
                objtransportaRow.transpRow = objtranspRow;
                objNewDataSet.transporta.AddtransportaRow(objtransportaRow);
            }

            // The vehicle row is always created, but it is added only when the plate passes the
            // checks below.
            NewDataSet.veicTranspRow objveicTranspRow = objNewDataSet.veicTransp.NewveicTranspRow();

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
            {
                if (Funcoes.Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
                {
                    // Dashes and spaces are removed, so "abc-1234" becomes "abc1234". The result
                    // then goes through Pegar_Direita with 7 and is uppercased.
                    objveicTranspRow.placa = Funcoes.Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();                    

                    // A blank state sigla gives an empty UF.
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                    {
                        objveicTranspRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                    }
                    else
                    {
                        objveicTranspRow.UF = string.Empty;
                    }
                    // RNTC is copied as stored.
                    objveicTranspRow.RNTC = objNota_Fiscal.Transporte.RNTC;


                    objveicTranspRow.transpRow = objtranspRow;
                    objNewDataSet.veicTransp.AddveicTranspRow(objveicTranspRow);
                }
            }


            // Like the vehicle row, the volume row is built first and added only if some field
            // carried data; Eh_Volume records whether one did.
            NewDataSet.volRow objvolRow = objNewDataSet.vol.NewvolRow();
            
            bool Eh_Volume = false;

            if (Convert.ToDouble(objNota_Fiscal.Transporte.Quantidade) > 0)
            {
                // A positive quantity is converted to Int64 and written with zero decimals.
                objvolRow.qVol = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToInt64( objNota_Fiscal.Transporte.Quantidade ),0);
                Eh_Volume = true;
            }
            else
            {
                // With no quantity, qVol is a zero formatted with 2 decimals, not 0.
                objvolRow.qVol = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                objvolRow.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                Eh_Volume = true;
            }
            else
            {
                objvolRow.esp = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                objvolRow.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                Eh_Volume = true;
            }
            else
            {
                objvolRow.marca = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                objvolRow.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                Eh_Volume = true;
            }
            else
            {
                objvolRow.nVol = string.Empty;
            }

            if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
            {
                // Net and gross weights use 3 decimals when positive, and a zero with 2 decimals
                // otherwise.
                objvolRow.pesoL = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                Eh_Volume = true;
            }
            else
            {
                objvolRow.pesoL = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
            {
                objvolRow.pesoB = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                Eh_Volume = true;
            }
            else
            {
                objvolRow.pesoB = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }
            
            // The volume row is added only when at least one of its fields held data.
            if (Eh_Volume)
            {
                objvolRow.transpRow = objtranspRow;
                objNewDataSet.vol.AddvolRow(objvolRow);
            }

            // ------------------ COBRANÇA ------------------

            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {

                // The billing group is added only for notes that have receivable titles and a
                // model other than "65".
                NewDataSet.cobrRow objcobrRow = objNewDataSet.cobr.NewcobrRow();

                objcobrRow.infNFeRow = objinfNFeRow;

                objNewDataSet.cobr.AddcobrRow(objcobrRow);

                // valorFatura sums the written duplicates; posDup numbers them.
                double valorFatura = 0;
                int posDup = 1;

                foreach (clsTitulo_Receber p_objTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    // Titles with a Titulo_Receber_Origem_Renegociacao are skipped, and posDup
                    // advances only for written duplicates, so numbering stays contiguous. With
                    // titles A, B and C where only B has an origin, A gets position 1 and C gets
                    // position 2.
                    if (p_objTitulo.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        NewDataSet.dupRow objdupRow = objNewDataSet.dup.NewdupRow();

                        objdupRow.nDup = Funcoes.Texto.Preencher_Zeros(posDup.ToString(), 3);
                        // dVenc is Vencimento_Original in yyyy-MM-dd form.
                        objdupRow.dVenc = p_objTitulo.Vencimento_Original.ToString("yyyy-MM-dd");
                        objdupRow.vDup = Funcoes.Numeros.Formatar_Numero_SQL(p_objTitulo.Valor_Emissao, 2);
                        valorFatura += p_objTitulo.Valor_Emissao;
                        objdupRow.cobrRow = objcobrRow;

                        objNewDataSet.dup.AdddupRow(objdupRow);

                        posDup += 1;
                    }                    
                }

                // fat is written only when the written duplicates add up to a positive amount.
                // vOrig and vLiq are that sum and vDesc is zero, so duplicates of 100.00 and 50.00
                // give 150.00.
                if (valorFatura > 0)
                {
                    NewDataSet.fatRow objfatRow = objNewDataSet.fat.NewfatRow();
                    // nFat is the note number as stored, unlike nNF, which went through Int64.
                    objfatRow.nFat = objNota_Fiscal.Numero;
                    objfatRow.vOrig = Funcoes.Numeros.Formatar_Numero_SQL(valorFatura, 2);
                    objfatRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objfatRow.vLiq = Funcoes.Numeros.Formatar_Numero_SQL(valorFatura, 2);
                    objfatRow.cobrRow = objcobrRow;

                    objNewDataSet.fat.AddfatRow(objfatRow);
                }
            }

            // ------------------ PAGAMENTO ------------------
            NewDataSet.pagRow objpagRow = objNewDataSet.pag.NewpagRow();
            // The payment group is always added, with vTroco at zero.
            objpagRow.vTroco = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            objpagRow.infNFeRow = objinfNFeRow;
            objNewDataSet.pag.AddpagRow(objpagRow);

            // With titles, one detPag row is added per title that has no
            // Titulos_Receber_Destino_Renegociacao; this filter differs from the one used for
            // duplicates above.
            if (objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    if(objTitulo.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        NewDataSet.detPagRow objdetPagRow = objNewDataSet.detPag.NewdetPagRow();

                        // indPag is the same note-level indicator for every row, and an Outros
                        // result leaves it empty.
                        clsNota_Fiscal_Propria.eNFe_IndPag indPag = objNota_Fiscal.Pegar_Indicador_Forma_Pagamento();
                        if (indPag != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)                            
                            objdetPagRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                        else
                            objdetPagRow.indPag = string.Empty;

                        if (objTitulo.Tipo_Pagamento != null)
                        {
                            // tPag is the integer of the payment type's NFe_tPag, passed through
                            // Preencher_Zeros with 2.
                            objdetPagRow.tPag = Funcoes.Texto.Preencher_Zeros(((int)objTitulo.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                            // "99" carries the text "Outros" and the title value, "90" carries a
                            // zero value, and any other code carries the title value with no text.
                            if (objdetPagRow.tPag == "99")
                            {
                                objdetPagRow.xPag = "Outros";
                                objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(objTitulo.Valor_Emissao, 2);
                            }
                            else
                            {
                                if (objdetPagRow.tPag == "90")
                                {
                                    objdetPagRow.xPag = string.Empty;
                                    objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }
                                else
                                {
                                    objdetPagRow.xPag = string.Empty;
                                    objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(objTitulo.Valor_Emissao, 2);
                                }
                            }
                        }
                        else
                        {
                            // A title without a payment type is written as "99" with "Outros" and
                            // its value.
                            objdetPagRow.tPag = "99";
                            objdetPagRow.xPag = "Outros";
                            objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(objTitulo.Valor_Emissao, 2);
                        }

                        objdetPagRow.pagRow = objpagRow;
                        objNewDataSet.detPag.AdddetPagRow(objdetPagRow);
                    }
                }

                
                // When every title was skipped, a single "99" row for Total_Nota keeps the payment
                // group from being empty. detPag is filled only in this section, so the table
                // count equals the rows added by the loop above.
                if(objNewDataSet.detPag.Count == 0)
                {
                    NewDataSet.detPagRow objdetPagRow = objNewDataSet.detPag.NewdetPagRow();
                    clsNota_Fiscal_Propria.eNFe_IndPag indPag = objNota_Fiscal.Pegar_Indicador_Forma_Pagamento();
                    if (indPag != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                        objdetPagRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                    else
                        objdetPagRow.indPag = string.Empty;
                    objdetPagRow.tPag = "99";
                    objdetPagRow.xPag = "Outros";
                    objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
                    objdetPagRow.pagRow = objpagRow;
                    objNewDataSet.detPag.AdddetPagRow(objdetPagRow);
                }
            }
            else
            {
                // A note without titles gets one "90" row with a zero value and no indPag.
                NewDataSet.detPagRow objdetPagRow = objNewDataSet.detPag.NewdetPagRow();
                objdetPagRow.indPag = string.Empty;
                objdetPagRow.tPag = "90";
                objdetPagRow.xPag = string.Empty;
                objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                objdetPagRow.pagRow = objpagRow;
                objNewDataSet.detPag.AdddetPagRow(objdetPagRow);
            }
            
            // ------------------ CONFIGURAÇÕES ADICIONAIS ------------------
            NewDataSet.infAdicRow objinfAdicRow = objNewDataSet.infAdic.NewinfAdicRow();


            // Observacoes feeds infCpl and Observacoes_infAdFisco feeds infAdFisco.
            string Observacoes = string.Empty;
            string Observacoes_infAdFisco = string.Empty;

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                Observacoes = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);                
            }

            // With NFE_NOSSO_PEDIDO_CORPO at "1", our order number is appended in brackets, so
            // observations "X" and order 123 give "X [NOSSO PEDIDO:123]".
            if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                {
                    if (Observacoes != string.Empty)
                    {
                        Observacoes = string.Format("{0} [NOSSO PEDIDO:{1}]", Observacoes, objNota_Fiscal.Nosso_Pedido);
                    }
                    else
                    {
                        Observacoes = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                    }
                }
            }
            // The customer order follows the same pattern under NFE_PEDIDO_CLIENTE_CORPO, after
            // our order when both are on, giving "X [NOSSO PEDIDO:123] [SEU PEDIDO:P9]".
            if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    if (Observacoes != string.Empty)
                    {
                        Observacoes = string.Format("{0} [SEU PEDIDO:{1}]", Observacoes, objNota_Fiscal.Pedido_Cliente);
                    }
                    else
                    {
                        Observacoes = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                    }
                }
            }

            // The fiscal text starts from the note's Observacoes_infAdFisco, and the transparency
            // and DIFAL texts are appended below.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_infAdFisco))
            {
                Observacoes_infAdFisco = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes_infAdFisco);                
            }

            // Seguindo a nota técnica NT-2013.005_v.1.40, o infAdFisco recebe também as observações da "Lei da Transparência".

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                // Each piece is joined with a space even when the text before it is empty, so a
                // lone transparency text "T" becomes " T". The blank test below still treats text
                // made only of spaces as empty.
                Observacoes_infAdFisco = string.Format("{0} {1}", Observacoes_infAdFisco, objNota_Fiscal.Observacoes_Lei_Transparencia);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {                                              
                // The DIFAL text is appended the same way, after the transparency text.
                Observacoes_infAdFisco = string.Format("{0} {1}", Observacoes_infAdFisco, objNota_Fiscal.Observacoes_DIFAL);                                                
            }

            if(!string.IsNullOrWhiteSpace(Observacoes))
            {
                // Observacoes already went through Pegar_Texto_Acertado when copied from the note.
                // Passing it again here also covers the order text appended afterwards.
                objinfAdicRow.infCpl = Pegar_Texto_Acertado(Observacoes);
            }
            else
            {
                objinfAdicRow.infCpl = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(Observacoes_infAdFisco))
            {
                // infAdFisco gets the joined fiscal text after Pegar_Texto_Acertado, including the
                // transparency and DIFAL parts, which were not cleaned when appended.
                objinfAdicRow.infAdFisco = Pegar_Texto_Acertado(Observacoes_infAdFisco);
            }
            else
            {
                objinfAdicRow.infAdFisco = string.Empty;
            }

            objinfAdicRow.infNFeRow = objinfNFeRow;
            objNewDataSet.infAdic.AddinfAdicRow(objinfAdicRow);

            // ------------------ EXPORTACAO ------------------
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                // The export row is added only when an embarkation state with a non-blank sigla is
                // set, and xLocDespacho is blank.
                NewDataSet.exportaRow objexportaRow = objNewDataSet.exporta.NewexportaRow();
                objexportaRow.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                objexportaRow.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                objexportaRow.xLocDespacho = string.Empty;
                objexportaRow.infNFeRow = objinfNFeRow;
                objNewDataSet.exporta.AddexportaRow(objexportaRow);
            }

            // A non-blank customer order also creates compra, with xPed passed through
            // Pegar_Esquerda with 60 and trimmed, and xNEmp and xCont blank.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                NewDataSet.compraRow objcompraRow = objNewDataSet.compra.NewcompraRow();
                objcompraRow.xNEmp = string.Empty;
                objcompraRow.xPed = Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(),60).Trim();
                objcompraRow.xCont = string.Empty;
                objcompraRow.infNFeRow = objinfNFeRow;
                objNewDataSet.compra.AddcompraRow(objcompraRow);
            }
            
            // The technical-contact row is filled with constant values, not with data from the
            // note or the branch.
            NewDataSet.infRespTecRow objinfRespTecRow = objNewDataSet.infRespTec.NewinfRespTecRow();
            objinfRespTecRow.CNPJ = "00000000000000";
            objinfRespTecRow.xContato = "Contato Responsavel Tecnico";
            objinfRespTecRow.email = "contato@empresa.example";
            objinfRespTecRow.fone = "0000000000";

            objinfRespTecRow.idCSRT = string.Empty;
            objinfRespTecRow.hashCSRT = new byte[2];

            objinfRespTecRow.infNFeRow = objinfNFeRow;
            objNewDataSet.infRespTec.AddinfRespTecRow(objinfRespTecRow);

            // The DataSet is assigned to its out parameter only here, on success; objChave_Acesso
            // was already assigned at the key step.
            dsNFe_400_pl_009c_V4_00_NT_2020_006_v1_20 = objNewDataSet;
            return true;
        }
    }
}
