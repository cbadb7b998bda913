/*
 * Imports authorized NF-e documents (nfeProc XML) into the Pre_DFe tables of one branch
 * (clsFilial). Importar_Diretorio walks a directory tree and deserializes each XML. It hands the
 * result to Importar_NFe, then tries to link the new record to a note already launched and to copy
 * the file into the XML repository. It raises a progress event before each file and a result event
 * after it, and collects the failures. Importar_NFe decides whether the note concerns the branch,
 * skips keys already stored, and writes the header and all child records inside one transaction on
 * the inherited myConexao. The _Importar_NFe_CST_CSOSN overloads flatten each ICMS variant into a
 * single ICMS record.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.NFe.Schemas.Std.PL_010f_v1_04;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    /// <summary>
    /// The session and connection come from ClasseBaseConexao as mySessao and myConexao. Every
    /// record object built here receives that same connection, which is why the transaction opened
    /// in Importar_NFe covers every Inserir call on the child tables.
    /// </summary>
    public class Pre_DFe_NFe_Importador : ClasseBaseConexao
    {
        /// <summary>
        /// Raised before a file is deserialized, so a handler can show which file is being worked
        /// on even if that file later fails. Progresso_Atual runs from 1 to Maximo. With 3 files
        /// the handler receives 1/3, 2/3 and 3/3.
        /// </summary>
        public event EventHandler<Importar_Diretorio_Progresso_EventArgs> Importar_Diretorio_Progresso;
        /// <summary>
        /// Raised once per file after all steps for that file have run, including files that were
        /// skipped because they do not concern the branch or are already stored. It is not raised
        /// for files left unprocessed when the loop is aborted by the outer catch.
        /// </summary>
        public event EventHandler<Resultado_EventArgs> Importar_Diretorio_Resultado;

        /// <summary>
        /// All three constructors only forward their arguments to ClasseBaseConexao. They differ in
        /// whether the caller supplies nothing beyond the session, a connection string, or an
        /// existing ConexaoSqlClient.
        /// </summary>
        public Pre_DFe_NFe_Importador(clsSessao objSessao) : base(objSessao)
        { }

        public Pre_DFe_NFe_Importador(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// With an existing connection object, the transaction begun and committed in Importar_NFe
        /// runs on the caller's connection.
        /// </summary>
        public Pre_DFe_NFe_Importador(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Returns the list of failures instead of throwing. Per-file problems are wrapped with the
        /// file name and the loop continues. Anything that escapes the per-file handling ends the
        /// loop and is added as it is. An empty list means no file failed: files that were skipped
        /// also leave no entry. A directory with no XML files returns an empty list and raises no
        /// events.
        /// </summary>
        public List<System.Exception> Importar_Diretorio(String sCaminho, clsFilial objFilial)
        {
            // Created before the try so that the outer catch can still append to it and the method
            // can return whatever was collected up to the failure.
            var lstErros = new List<Exception>();
            try
            {
                // Searches every subdirectory. On Windows a three-letter extension pattern such as
                // "*.xml" also matches longer extensions that begin with xml, so those files are
                // deserialized too. A missing or inaccessible path throws here and lands in the
                // outer catch before any event is raised.
                String[] sArquivos = Directory.GetFiles(sCaminho, "*.xml", SearchOption.AllDirectories);
                Int32 iMaximo = sArquivos.Length;
                // One-based so that the last file reports Progresso_Atual equal to Maximo.
                Int32 iProgresso_Atual = 1;
                // Read once per run, not per file. When it comes back null or whitespace, the
                // repository step below is skipped for every file of this run.
                var sCaminho_Base_XML = Repositorio_DFe_Terceiros.Pegar_Caminho_Base(myConexao);

                foreach (String sArquivo in sArquivos)
                {
                    // A fresh args object per file, so a handler that keeps a reference does not
                    // see it overwritten by later iterations.
                    Importar_Diretorio_Progresso_EventArgs objProgresso = new Importar_Diretorio_Progresso_EventArgs();
                    objProgresso.Filial = objFilial;
                    objProgresso.Arquivo_Atual = sArquivo;
                    objProgresso.Maximo = iMaximo;
                    objProgresso.Progresso_Atual = iProgresso_Atual;
                    Importar_Diretorio_Progresso?.Invoke(this, objProgresso);

                    // Starts as success. Each failing branch below sets Sucesso to false and fills
                    // Exception and Erro. A file that was only skipped keeps Sucesso true with
                    // Importado false.
                    Resultado_EventArgs objResultado = new Resultado_EventArgs();
                    objResultado.Sucesso = true;

                    TNfeProc objNFeProc;
                    // Desserializar reports failure through its return value. A null exception is
                    // the signal that objNFeProc was filled and can be used.
                    Exception objException = Desserializador.Desserializar(sArquivo, out objNFeProc);
                    if (objException == null)
                    {
                        clsPre_DFe_NFe objPre_DFe_NFe;
                        // A null exception here covers two outcomes: a new import, where the out
                        // value is set, and a skip, where the out value is null because the note
                        // is not for this branch or its key already exists.
                        objException = Importar_NFe(objNFeProc, objFilial, out objPre_DFe_NFe);
                        if (objException != null)
                        {
                            objResultado.Sucesso = false;
                            objResultado.Exception = objException;
                            objResultado.Erro = "Erro ao importar o arquivo '" + sArquivo + "'";
                            var sErro = objResultado.Erro + ": " + objException.Message;
                            // The original exception is kept as InnerException, so the stack trace
                            // from Importar_NFe survives while the message names the file.
                            var ex = new System.Exception(sErro, objException);
                            lstErros.Add(ex);
                        }
                        else
                        {
                            // Importado is true only when Importar_NFe actually inserted a new
                            // record in this call.
                            objResultado.Importado = objPre_DFe_NFe != null;

                            if (objPre_DFe_NFe != null)
                            {
                                // The link to an already launched note is attempted only for a
                                // record inserted in this call. Any exception it raises is
                                // discarded, so it changes neither Sucesso nor the error list.
                                try { _Associar_Nota_Ja_Lancada(objNFeProc, objFilial, objPre_DFe_NFe); }
                                catch { }
                            }

                            // This step also runs when nothing was inserted. A note whose key is
                            // already stored can still receive its XML in the repository on a
                            // later run.
                            if (!sCaminho_Base_XML.IsNullOrWhiteSpace())
                            {
                                // A separate variable keeps objPre_DFe_NFe unchanged, so the
                                // message selection below can still tell a new import from a
                                // retry.
                                var objPre_DFe_NFe_Repositorio = objPre_DFe_NFe;
                                Exception objException_Repositorio = null;

                                try
                                {
                                    // No new record was inserted, so the stored record for this
                                    // key is looked up through _Pegar_Pre_DFe_Sem_XML. A null
                                    // result means there is nothing to copy the XML for, and no
                                    // error is recorded.
                                    if (objPre_DFe_NFe_Repositorio == null)
                                        objPre_DFe_NFe_Repositorio = _Pegar_Pre_DFe_Sem_XML(objNFeProc.protNFe.infProt.chNFe);

                                    if (objPre_DFe_NFe_Repositorio != null)
                                        objException_Repositorio = _Gravar_XML_Repositorio(sArquivo, sCaminho_Base_XML, objPre_DFe_NFe_Repositorio);
                                }
                                catch (Exception ex)
                                {
                                    objException_Repositorio = ex;
                                }

                                // The three messages separate the cases. If a record was inserted
                                // now, the note was imported but its XML was not stored. If an
                                // earlier record was found, the retry of the copy failed. If
                                // neither object is available, the lookup itself threw before any
                                // record was obtained.
                                if (objException_Repositorio != null)
                                {
                                    objResultado.Sucesso = false;
                                    objResultado.Exception = objException_Repositorio;

                                    if (objPre_DFe_NFe != null)
                                        objResultado.Erro = "Arquivo '" + sArquivo + "' importado, mas o XML não foi gravado no repositório";
                                    else if (objPre_DFe_NFe_Repositorio != null)
                                        objResultado.Erro = "Arquivo '" + sArquivo + "' já importado, mas ainda sem o XML no repositório; a nova tentativa de gravação falhou";
                                    else
                                        objResultado.Erro = "Arquivo '" + sArquivo + "': não foi possível verificar se o XML já está no repositório";

                                    // Unlike the import failure above, this entry is added after
                                    // the record was committed, so the note stays imported even
                                    // though the file is reported in the error list.
                                    lstErros.Add(new Exception(objResultado.Erro + ": " + objException_Repositorio.Message, objException_Repositorio));
                                }
                            }
                        }
                    }
                    else
                    {
                        // The file could not be read as an nfeProc document. Nothing was written
                        // to the database for it, and the repository step is not attempted.
                        objResultado.Sucesso = false;
                        objResultado.Exception = objException;
                        objResultado.Erro = "Erro ao desserializar o arquivo '" + sArquivo + "'";

                        var sErro = objResultado.Erro + ": " + objException.Message;
                        var ex = new System.Exception(sErro, objException);
                        lstErros.Add(ex);
                    }

                    // Raised on every path through the iteration, so listeners receive exactly one
                    // result per processed file.
                    Importar_Diretorio_Resultado?.Invoke(this, objResultado);

                    // Advanced after the result event so that the next progress event reports the
                    // following position.
                    iProgresso_Atual++;
                }
            }
            catch (Exception ex)
            {
                // Reached when GetFiles, Pegar_Caminho_Base, an event handler or another unguarded
                // call throws. Invoke passes handler exceptions on, so a throwing handler stops
                // the whole run. The files after that point are not processed.
                lstErros.Add(ex);
            }

            return lstErros;
        }

        /// <summary>
        /// Runs the stored procedure with the access key and reads only the first table. No rows
        /// gives null. Otherwise only ID is filled, taken from column pdnfe_id of the first row,
        /// and the other properties keep their defaults. When several rows come back, the rest are
        /// ignored. The object is meant to be passed on to _Gravar_XML_Repositorio, which calls
        /// Atualizar_Caminho_XML on it.
        /// </summary>
        private clsPre_DFe_NFe _Pegar_Pre_DFe_Sem_XML(String sChave)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Negocios_Pre_DFe_NFe_Importador_Pegar_Sem_XML");
            objStoredProcedure.Adicionar_Parametro("@pdnfe_chNFe", SqlDbType.VarChar, sChave);
            myConexao.Carregar_Stored_Procedure(objStoredProcedure);

            // Tables[0] is indexed without a check, so the procedure has to return at least one
            // result set even when it finds nothing.
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return null;

            return new clsPre_DFe_NFe(mySessao, myConexao) { ID = objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]["pdnfe_id"].ToString() };
        }

        /// <summary>
        /// Looks for an already launched note matching this NF-e and links it to the new pre-DFe
        /// record. The procedure is searched by access key, number and total value. Exactly one
        /// candidate row is required. The row must then agree with the counterparty of the note on
        /// document and UF. If any condition fails, the method returns without writing anything.
        /// </summary>
        private void _Associar_Nota_Ja_Lancada(TNfeProc objNFeProc, clsFilial objFilial, clsPre_DFe_NFe objPre_DFe_NFe)
        {
            var objStoredProcedure = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Associar_Nota_Fiscal_Por_Chave");
            objStoredProcedure.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, objNFeProc.protNFe.infProt.chNFe);
            objStoredProcedure.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, objNFeProc.NFe.infNFe.ide.nNF);
            // vNF is text in the XML with a dot as the decimal separator. Parsing with the "en"
            // culture turns "1500.75" into 1500.75m no matter what the machine's culture is.
            objStoredProcedure.Adicionar_Parametro("@fiin_valu", SqlDbType.Decimal, Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vNF, new System.Globalization.CultureInfo("en")));
            myConexao.Carregar_Stored_Procedure(objStoredProcedure);

            // Both zero and several candidates stop the link, so an ambiguous match is never
            // chosen automatically.
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count != 1)
                return;

            DataRow row = objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0];
            // A note counts as the branch's own when tpNF is Item0 and the emitter document equals
            // the branch CNPJ. Then the counterparty is the recipient. Otherwise it is the
            // emitter.
            Boolean bNota_Propria = objNFeProc.NFe.infNFe.ide.tpNF == TNFeInfNFeIdeTpNF.Item0 && objNFeProc.NFe.infNFe.emit.Item == objFilial.CNPJ;

            String sDocBano;
            String sUFBano;

            if (bNota_Propria)
            {
                // Without a recipient or a recipient address there is no document and UF to
                // compare, so no link is made.
                if (objNFeProc.NFe.infNFe.dest?.enderDest == null)
                    return;

                sDocBano = objNFeProc.NFe.infNFe.dest.Item;
                // UF is an enum in the schema classes, so ToString gives its member name, which is
                // what is compared with the UF column below.
                sUFBano = objNFeProc.NFe.infNFe.dest.enderDest.UF.ToString();
            }
            else
            {
                sDocBano = objNFeProc.NFe.infNFe.emit.Item;
                sUFBano = objNFeProc.NFe.infNFe.emit.enderEmit.UF.ToString();
            }

            // Both sides go through Limpar_Documento before the comparison, so only its normalized
            // output has to agree, not the raw formatting of Docu_01 and the XML value.
            if (Repositorio_DFe_Terceiros.Limpar_Documento(row["Docu_01"].ToString()) != Repositorio_DFe_Terceiros.Limpar_Documento(sDocBano))
                return;

            // The comparison ignores surrounding spaces and case: a row value of " sp" matches
            // "SP".
            if (row["UF"].ToString().Trim().ToUpperInvariant() != sUFBano.Trim().ToUpperInvariant())
                return;

            // Reached only after the count, document and UF checks all passed. This is the only
            // write the method makes.
            var objStoredProcedureAssociar = new Stored_Procedure("sp_clsPre_DFe_NFe_Associar_Nota_Fiscal_Terceiros");
            objStoredProcedureAssociar.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, objPre_DFe_NFe.ID);
            objStoredProcedureAssociar.Adicionar_Parametro("@pdnfe_fiin_id", SqlDbType.Int, row["fiin_id"]);
            // Executar is used because this call reads no result set back.
            myConexao.Executar_Stored_Procedure(objStoredProcedureAssociar);
        }

        /// <summary>
        /// Sends the XML file to the repository under the base path and, only when that succeeds,
        /// stores the returned relative path on the record. Failures of Enviar_DFe are returned
        /// rather than thrown. An exception from Atualizar_Caminho_XML does propagate, and
        /// Importar_Diretorio catches it. objIdentificacao is received but not used here.
        /// </summary>
        private Exception _Gravar_XML_Repositorio(String sArquivo_XML, String sCaminho_Base_XML, clsPre_DFe_NFe objPre_DFe_NFe)
        {
            Repositorio_DFe_Terceiros.Identificacao objIdentificacao;
            String sCaminho_Relativo;

            Exception objException = Repositorio_DFe_Terceiros.Enviar_DFe(
                myConexao,
                sArquivo_XML,
                out objIdentificacao,
                out sCaminho_Relativo,
                sCaminho_Base_XML
            );

            // On failure the record's stored path is left untouched.
            if (objException != null)
                return objException;

            // Stores the relative path returned by Enviar_DFe rather than the full path, so the
            // stored value goes together with the base path from Pegar_Caminho_Base.
            objPre_DFe_NFe.Atualizar_Caminho_XML(sCaminho_Relativo);

            return null;
        }

        /// <summary>
        /// Returns null when the note was imported, when it does not concern the branch, and when
        /// its key already exists. The out value is non-null only in the first case. When an
        /// exception is returned, the out value may already point at a header whose inserts were
        /// rolled back, so callers must check the returned exception before using it, as
        /// Importar_Diretorio does.
        /// </summary>
        public Exception Importar_NFe(TNfeProc objNFeProc, clsFilial objFilial, out clsPre_DFe_NFe objPre_DFe_NFe)
        {
            // Cleared up front so that every early return leaves the out value null.
            objPre_DFe_NFe = null;

            try
            {
                // A note is imported for the branch in two cases: the recipient is identified by
                // CNPJ and that CNPJ equals the branch CNPJ, or tpNF is Item0 and the emitter
                // document equals the branch CNPJ. Both comparisons are exact string equality, so
                // the CNPJ must be formatted the same way on both sides.
                Boolean bImporta = false;

                if (objNFeProc.NFe.infNFe.dest.ItemElementName == ItemChoiceType3.CNPJ &&
                    objNFeProc.NFe.infNFe.dest.Item == objFilial.CNPJ)
                {
                    bImporta = true;
                }
                else if (objNFeProc.NFe.infNFe.ide.tpNF == TNFeInfNFeIdeTpNF.Item0 &&
                    objNFeProc.NFe.infNFe.emit.Item == objFilial.CNPJ)
                {
                    bImporta = true;
                }

                // When neither case holds, the method falls through to return null and writes
                // nothing. The caller sees success with Importado false.
                if (bImporta)
                {
                    // A key that already exists is skipped without opening a transaction.
                    // Importing the same directory twice therefore inserts each note only once.
                    if (clsPre_DFe_NFe.Existe_Chave(myConexao, objNFeProc.protNFe.infProt.chNFe))
                        return null;

                    // Every monetary or quantity string from the XML is parsed with this culture.
                    // Its decimal separator is a dot, so "10.50" becomes 10.50m. Under a culture
                    // with a comma separator the same text would parse to a different value or
                    // fail.
                    System.Globalization.CultureInfo en = new System.Globalization.CultureInfo("en");

                    // The transaction opens only after the cheap checks. Everything from here to
                    // the commit is written together or rolled back together by the catch at the
                    // end of the method.
                    myConexao.Transacao_Begin();
                    objPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                    objPre_DFe_NFe.chNFe = objNFeProc.protNFe.infProt.chNFe;
                    objPre_DFe_NFe.Filial = objFilial;
                    // The header is inserted first because every child record below references it
                    // through Pre_DFe_NFe.
                    objPre_DFe_NFe.Inserir();

                    var objPre_DFe_NFe_infProt = new clsPre_DFe_NFe_infProt(mySessao, myConexao);
                    objPre_DFe_NFe_infProt.Pre_DFe_NFe = objPre_DFe_NFe;

                    // Only Item1 and Item2 are mapped to "1" and "2". Any other value leaves tpAmb
                    // at the property's default.
                    if (objNFeProc.protNFe.infProt.tpAmb == TAmb.Item1)
                        objPre_DFe_NFe_infProt.tpAmb = "1";

                    else if (objNFeProc.protNFe.infProt.tpAmb == TAmb.Item2)
                        objPre_DFe_NFe_infProt.tpAmb = "2";

                    objPre_DFe_NFe_infProt.verAplic = objNFeProc.protNFe.infProt.verAplic;
                    objPre_DFe_NFe_infProt.chNFe = objNFeProc.protNFe.infProt.chNFe;
                    // Convert.ToDateTime parses with the current culture. An ISO timestamp that
                    // carries a UTC offset is converted to the local time of the machine running
                    // the import.
                    objPre_DFe_NFe_infProt.dhRecbto = Convert.ToDateTime(objNFeProc.protNFe.infProt.dhRecbto);
                    objPre_DFe_NFe_infProt.nProt = objNFeProc.protNFe.infProt.nProt;
                    // digVal is a byte array in the schema classes. It is stored as Base64 text.
                    objPre_DFe_NFe_infProt.digVal = Convert.ToBase64String(objNFeProc.protNFe.infProt.digVal);
                    objPre_DFe_NFe_infProt.cStat = objNFeProc.protNFe.infProt.cStat;
                    objPre_DFe_NFe_infProt.xMotivo = objNFeProc.protNFe.infProt.xMotivo;
                    objPre_DFe_NFe_infProt.Inserir();

                    var objPre_DFe_NFe_IDE = new clsPre_DFe_NFe_IDE(mySessao, myConexao);
                    objPre_DFe_NFe_IDE.Pre_DFe_NFe = objPre_DFe_NFe;
                    // The schema enums are named ItemX after their codes. Removing "Item" from the
                    // member name gives the code text, for example Item0 → "0". The same
                    // conversion is used for every enum field below.
                    objPre_DFe_NFe_IDE.cUF = objNFeProc.NFe.infNFe.ide.cUF.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_IDE.cNF = objNFeProc.NFe.infNFe.ide.cNF;
                    objPre_DFe_NFe_IDE.natOp = objNFeProc.NFe.infNFe.ide.natOp;
                    objPre_DFe_NFe_IDE.mod = objNFeProc.NFe.infNFe.ide.mod.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_IDE.serie = objNFeProc.NFe.infNFe.ide.serie;
                    objPre_DFe_NFe_IDE.nNf = objNFeProc.NFe.infNFe.ide.nNF;
                    objPre_DFe_NFe_IDE.dhEmi = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi);

                    // An absent exit/entry date is stored as DateTime.MinValue, not null, so
                    // readers must treat MinValue as "not informed".
                    if (!String.IsNullOrWhiteSpace(objNFeProc.NFe.infNFe.ide.dhSaiEnt))
                        objPre_DFe_NFe_IDE.dhSaiEnt = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhSaiEnt);
                    else
                        objPre_DFe_NFe_IDE.dhSaiEnt = DateTime.MinValue;

                    objPre_DFe_NFe_IDE.tpNf = objNFeProc.NFe.infNFe.ide.tpNF.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_IDE.idDest = objNFeProc.NFe.infNFe.ide.idDest.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_IDE.cMunFG = objNFeProc.NFe.infNFe.ide.cMunFG;
                    objPre_DFe_NFe_IDE.tpImp = objNFeProc.NFe.infNFe.ide.tpImp.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_IDE.tpEmis = objNFeProc.NFe.infNFe.ide.tpEmis.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_IDE.cDv = objNFeProc.NFe.infNFe.ide.cDV;
                    objPre_DFe_NFe_IDE.tpAmb = objNFeProc.NFe.infNFe.ide.tpAmb.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_IDE.finNfe = objNFeProc.NFe.infNFe.ide.finNFe.ToString().Replace("Item", String.Empty);

                    // tpNFDebito and tpNFCredito are optional. Without the Specified check the
                    // enum's default member would be stored as if it had been present in the XML.
                    if (objNFeProc.NFe.infNFe.ide.tpNFDebitoSpecified)
                        objPre_DFe_NFe_IDE.tpNFDebito = objNFeProc.NFe.infNFe.ide.tpNFDebito.ToString().Replace("Item", String.Empty);
                    else
                        objPre_DFe_NFe_IDE.tpNFDebito = String.Empty;

                    if (objNFeProc.NFe.infNFe.ide.tpNFCreditoSpecified)
                        objPre_DFe_NFe_IDE.tpNFCredito = objNFeProc.NFe.infNFe.ide.tpNFCredito.ToString().Replace("Item", String.Empty);
                    else
                        objPre_DFe_NFe_IDE.tpNFCredito = String.Empty;

                    objPre_DFe_NFe_IDE.indFinal = objNFeProc.NFe.infNFe.ide.indFinal.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_IDE.indPres = objNFeProc.NFe.infNFe.ide.indPres.ToString().Replace("Item", String.Empty);

                    objPre_DFe_NFe_IDE.procEmi = objNFeProc.NFe.infNFe.ide.procEmi.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_IDE.verProc = objNFeProc.NFe.infNFe.ide.verProc;

                    // dhCont and xJust are stored as a pair. When dhCont is missing, both are
                    // cleared, even if the XML carries an xJust.
                    if (!String.IsNullOrWhiteSpace(objNFeProc.NFe.infNFe.ide.dhCont))
                    {
                        objPre_DFe_NFe_IDE.dhCont = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhCont);
                        objPre_DFe_NFe_IDE.xJust = objNFeProc.NFe.infNFe.ide.xJust;
                    }
                    else
                    {
                        objPre_DFe_NFe_IDE.dhCont = DateTime.MinValue;
                        objPre_DFe_NFe_IDE.xJust = String.Empty;
                    }

                    objPre_DFe_NFe_IDE.Inserir();

                    var objPre_DFe_NFe_Emit = new clsPre_DFe_NFe_Emit(mySessao, myConexao);
                    objPre_DFe_NFe_Emit.Pre_DFe_NFe = objPre_DFe_NFe;

                    // The emitter's Item holds either a CNPJ or a CPF, and ItemElementName says
                    // which. The value goes into the matching column and the other column is set
                    // to empty.
                    if (objNFeProc.NFe.infNFe.emit.ItemElementName == ItemChoiceType2.CNPJ)
                    {
                        objPre_DFe_NFe_Emit.CNPJ = objNFeProc.NFe.infNFe.emit.Item;
                        objPre_DFe_NFe_Emit.CPF = String.Empty;
                    }
                    else
                    {
                        objPre_DFe_NFe_Emit.CNPJ = String.Empty;
                        objPre_DFe_NFe_Emit.CPF = objNFeProc.NFe.infNFe.emit.Item;
                    }

                    objPre_DFe_NFe_Emit.xNome = objNFeProc.NFe.infNFe.emit.xNome;

                    // Optional text fields are stored as empty strings instead of null. The same
                    // pattern repeats for every optional element of the emitter, the recipient,
                    // the items and infAdic.
                    if (!objNFeProc.NFe.infNFe.emit.xFant.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.xFant = objNFeProc.NFe.infNFe.emit.xFant;
                    else
                        objPre_DFe_NFe_Emit.xFant = String.Empty;

                    objPre_DFe_NFe_Emit.ender_xLgr = objNFeProc.NFe.infNFe.emit.enderEmit.xLgr;
                    objPre_DFe_NFe_Emit.ender_nro = objNFeProc.NFe.infNFe.emit.enderEmit.nro;

                    if (!objNFeProc.NFe.infNFe.emit.enderEmit.xCpl.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.ender_xCpl = objNFeProc.NFe.infNFe.emit.enderEmit.xCpl;
                    else
                        objPre_DFe_NFe_Emit.ender_xCpl = String.Empty;

                    objPre_DFe_NFe_Emit.ender_xBairro = objNFeProc.NFe.infNFe.emit.enderEmit.xBairro;
                    objPre_DFe_NFe_Emit.ender_cMun = objNFeProc.NFe.infNFe.emit.enderEmit.cMun;
                    objPre_DFe_NFe_Emit.ender_xMun = objNFeProc.NFe.infNFe.emit.enderEmit.xMun;
                    objPre_DFe_NFe_Emit.ender_UF = objNFeProc.NFe.infNFe.emit.enderEmit.UF.ToString();
                    objPre_DFe_NFe_Emit.ender_CEP = objNFeProc.NFe.infNFe.emit.enderEmit.CEP;
                    // cPais is an enum and goes through the Item-stripping conversion. xPais is
                    // only converted with ToString.
                    objPre_DFe_NFe_Emit.ender_cPais = objNFeProc.NFe.infNFe.emit.enderEmit.cPais.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_Emit.ender_xPais = objNFeProc.NFe.infNFe.emit.enderEmit.xPais.ToString();

                    if (!objNFeProc.NFe.infNFe.emit.enderEmit.fone.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.ender_fone = objNFeProc.NFe.infNFe.emit.enderEmit.fone;
                    else
                        objPre_DFe_NFe_Emit.ender_fone = String.Empty;

                    if (!objNFeProc.NFe.infNFe.emit.IE.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.IE = objNFeProc.NFe.infNFe.emit.IE;
                    else
                        objPre_DFe_NFe_Emit.IE = String.Empty;

                    if (!objNFeProc.NFe.infNFe.emit.IEST.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.IEST = objNFeProc.NFe.infNFe.emit.IEST;
                    else
                        objPre_DFe_NFe_Emit.IEST = String.Empty;

                    if (!objNFeProc.NFe.infNFe.emit.IM.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.IM = objNFeProc.NFe.infNFe.emit.IM;
                    else
                        objPre_DFe_NFe_Emit.IM = String.Empty;

                    if (!objNFeProc.NFe.infNFe.emit.CNAE.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.CNAE = objNFeProc.NFe.infNFe.emit.CNAE;
                    else
                        objPre_DFe_NFe_Emit.CNAE = String.Empty;

                    objPre_DFe_NFe_Emit.CRT = objNFeProc.NFe.infNFe.emit.CRT.ToString().Replace("Item", String.Empty);
                    objPre_DFe_NFe_Emit.Inserir();

                    // Compares the converted text of tpNF, so the enum member Item0 becomes "0"
                    // and a recipient record is written. Notes with any other tpNF get no
                    // recipient record, even when the XML has a dest group.
                    if (objPre_DFe_NFe_IDE.tpNf == "0")
                    {
                        var objPre_DFe_NFe_Dest = new clsPre_DFe_NFe_Dest(mySessao, myConexao);
                        objPre_DFe_NFe_Dest.Pre_DFe_NFe = objPre_DFe_NFe;

                        // Three-way choice. A recipient identified by something other than CNPJ or
                        // CPF gets both columns empty.
                        if (objNFeProc.NFe.infNFe.dest.ItemElementName == ItemChoiceType3.CNPJ)
                        {
                            objPre_DFe_NFe_Dest.CNPJ = objNFeProc.NFe.infNFe.dest.Item;
                            objPre_DFe_NFe_Dest.CPF = String.Empty;
                        }
                        else if (objNFeProc.NFe.infNFe.dest.ItemElementName == ItemChoiceType3.CPF)
                        {
                            objPre_DFe_NFe_Dest.CNPJ = String.Empty;
                            objPre_DFe_NFe_Dest.CPF = objNFeProc.NFe.infNFe.dest.Item;
                        }
                        else
                        {
                            objPre_DFe_NFe_Dest.CNPJ = String.Empty;
                            objPre_DFe_NFe_Dest.CPF = String.Empty;
                        }

                        objPre_DFe_NFe_Dest.xNome = objNFeProc.NFe.infNFe.dest.xNome;
                        objPre_DFe_NFe_Dest.ender_xLgr = objNFeProc.NFe.infNFe.dest.enderDest.xLgr;
                        objPre_DFe_NFe_Dest.ender_nro = objNFeProc.NFe.infNFe.dest.enderDest.nro;

                        if (!objNFeProc.NFe.infNFe.dest.enderDest.xCpl.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.ender_xCpl = objNFeProc.NFe.infNFe.dest.enderDest.xCpl;
                        else
                            objPre_DFe_NFe_Dest.ender_xCpl = String.Empty;

                        objPre_DFe_NFe_Dest.ender_xBairro = objNFeProc.NFe.infNFe.dest.enderDest.xBairro;
                        objPre_DFe_NFe_Dest.ender_cMun = objNFeProc.NFe.infNFe.dest.enderDest.cMun;
                        objPre_DFe_NFe_Dest.ender_xMun = objNFeProc.NFe.infNFe.dest.enderDest.xMun;
                        objPre_DFe_NFe_Dest.ender_UF = objNFeProc.NFe.infNFe.dest.enderDest.UF.ToString();
                        
                        // For the recipient, CEP is treated as optional and stored empty when
                        // absent, unlike the emitter's CEP, which is copied as is.
                        if (!objNFeProc.NFe.infNFe.dest.enderDest.CEP.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.ender_CEP = objNFeProc.NFe.infNFe.dest.enderDest.CEP;
                        else
                            objPre_DFe_NFe_Dest.ender_CEP = String.Empty;

                        objPre_DFe_NFe_Dest.ender_cPais = objNFeProc.NFe.infNFe.dest.enderDest.cPais.ToString().Replace("Item", String.Empty);
                        objPre_DFe_NFe_Dest.ender_xPais = objNFeProc.NFe.infNFe.dest.enderDest.xPais.ToString();

                        if (!objNFeProc.NFe.infNFe.dest.enderDest.fone.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.ender_fone = objNFeProc.NFe.infNFe.dest.enderDest.fone;
                        else
                            objPre_DFe_NFe_Dest.ender_fone = String.Empty;

                        if (!objNFeProc.NFe.infNFe.dest.IE.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.IE = objNFeProc.NFe.infNFe.dest.IE;
                        else
                            objPre_DFe_NFe_Dest.IE = String.Empty;

                        if (!objNFeProc.NFe.infNFe.dest.ISUF.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.ISUF = objNFeProc.NFe.infNFe.dest.ISUF;
                        else
                            objPre_DFe_NFe_Dest.ISUF = String.Empty;

                        if (!objNFeProc.NFe.infNFe.dest.IM.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.IM = objNFeProc.NFe.infNFe.dest.IM;
                        else
                            objPre_DFe_NFe_Dest.IM = String.Empty;

                        if (!objNFeProc.NFe.infNFe.dest.email.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.email = objNFeProc.NFe.infNFe.dest.email;
                        else
                            objPre_DFe_NFe_Dest.email = String.Empty;

                        objPre_DFe_NFe_Dest.Inserir();
                    }

                    // One Det record per item. Each Det is inserted before its product and tax
                    // records, because they reference it through Pre_DFe_NFe_Det.
                    foreach (TNFeInfNFeDet objDET in objNFeProc.NFe.infNFe.det)
                    {
                        var objPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        objPre_DFe_NFe_Det.Pre_DFe_NFe = objPre_DFe_NFe;
                        // nItem is text in the XML. A value such as "3" becomes the integer 3.
                        objPre_DFe_NFe_Det.nItem = Convert.ToInt32(objDET.nItem);

                        if (objDET.infAdProd != null)
                            objPre_DFe_NFe_Det.infAdProd = objDET.infAdProd;
                        else
                            objPre_DFe_NFe_Det.infAdProd = String.Empty;

                        objPre_DFe_NFe_Det.Inserir();

                        var objPre_DFe_NFe_Det_Prod = new clsPre_DFe_NFe_Det_Prod(mySessao, myConexao);
                        objPre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                        objPre_DFe_NFe_Det_Prod.cProd = objDET.prod.cProd;
                        objPre_DFe_NFe_Det_Prod.cEAN = objDET.prod.cEAN;
                        objPre_DFe_NFe_Det_Prod.xProd = objDET.prod.xProd;
                        objPre_DFe_NFe_Det_Prod.NCM = objDET.prod.NCM;

                        // NVE codes are joined with "|". For ["A","B"] the loop builds "A|B|", and
                        // the call with sNVE.Length - 1 keeps the first 3 characters, giving
                        // "A|B". With no codes the column is empty.
                        if (objDET.prod.NVE != null && objDET.prod.NVE.Length > 0)
                        {
                            String sNVE = String.Empty;
                            foreach (String objNVE in objDET.prod.NVE)
                            {
                                sNVE += objNVE + "|";
                            }
                            sNVE = sNVE.CALTARIX_Pegar_Esquerda(sNVE.Length - 1);
                            objPre_DFe_NFe_Det_Prod.NVE = sNVE;
                        }
                        else
                            objPre_DFe_NFe_Det_Prod.NVE = String.Empty;

                        if (!objDET.prod.EXTIPI.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Det_Prod.EXTIPI = objDET.prod.EXTIPI;
                        else
                            objPre_DFe_NFe_Det_Prod.EXTIPI = String.Empty;

                        if (!objDET.prod.CEST.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Det_Prod.CEST = objDET.prod.CEST;
                        else
                            objPre_DFe_NFe_Det_Prod.CEST = String.Empty;

                        objPre_DFe_NFe_Det_Prod.CFOP = objDET.prod.CFOP;
                        objPre_DFe_NFe_Det_Prod.uCom = objDET.prod.uCom;
                        // Convert.ToDecimal returns 0 for a null string. Optional values such as
                        // vFrete, vSeg, vDesc and vOutro that are missing from the item are
                        // therefore stored as 0. An empty string would throw instead and roll back
                        // the whole note.
                        objPre_DFe_NFe_Det_Prod.qCom = Convert.ToDecimal(objDET.prod.qCom, en);
                        objPre_DFe_NFe_Det_Prod.vUnCom = Convert.ToDecimal(objDET.prod.vUnCom, en);
                        objPre_DFe_NFe_Det_Prod.vProd = Convert.ToDecimal(objDET.prod.vProd, en);
                        objPre_DFe_NFe_Det_Prod.cEANTrib = objDET.prod.cEANTrib;
                        objPre_DFe_NFe_Det_Prod.uTrib = objDET.prod.uTrib;
                        objPre_DFe_NFe_Det_Prod.qTrib = Convert.ToDecimal(objDET.prod.qTrib, en);
                        objPre_DFe_NFe_Det_Prod.vUnTrib = Convert.ToDecimal(objDET.prod.vUnTrib, en);
                        objPre_DFe_NFe_Det_Prod.vFrete = Convert.ToDecimal(objDET.prod.vFrete, en);
                        objPre_DFe_NFe_Det_Prod.vSeg = Convert.ToDecimal(objDET.prod.vSeg, en);
                        objPre_DFe_NFe_Det_Prod.vDesc = Convert.ToDecimal(objDET.prod.vDesc, en);
                        objPre_DFe_NFe_Det_Prod.vOutro = Convert.ToDecimal(objDET.prod.vOutro, en);
                        // indTot goes through the same Item-stripping conversion as the header
                        // enums, so the column holds the code, not the member name.
                        objPre_DFe_NFe_Det_Prod.indTot = objDET.prod.indTot.ToString().Replace("Item", String.Empty);

                        if (!objDET.prod.xPed.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Det_Prod.xPed = objDET.prod.xPed;
                        else
                            objPre_DFe_NFe_Det_Prod.xPed = String.Empty;

                        if (!objDET.prod.nItemPed.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Det_Prod.nItemPed = objDET.prod.nItemPed;
                        else
                            objPre_DFe_NFe_Det_Prod.nItemPed = String.Empty;

                        if (!objDET.prod.nFCI.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Det_Prod.nFCI = objDET.prod.nFCI;
                        else
                            objPre_DFe_NFe_Det_Prod.nFCI = String.Empty;

                        objPre_DFe_NFe_Det_Prod.Inserir();

                        // A null Items array is replaced by an empty one, so the loop simply does
                        // nothing. Only ICMS and TIpi entries are stored. Any other element type
                        // in Items matches neither branch and is ignored.
                        foreach (var item in objDET.imposto.Items ?? Array.Empty<object>())
                        {
                            if (item is TNFeInfNFeDetImpostoICMS)
                            {
                                // The ICMS record is created before the variant is known. If
                                // itemICMS.Item matches none of the listed types, it is still
                                // inserted with its properties untouched.
                                var objPre_DFe_NFe_Det_ICMS = new clsPre_DFe_NFe_Det_ICMS(mySessao, myConexao);
                                objPre_DFe_NFe_Det_ICMS.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;

                                TNFeInfNFeDetImpostoICMS itemICMS = (TNFeInfNFeDetImpostoICMS)item;

                                // Each branch casts to the concrete type so that the compiler
                                // picks the overload for that variant. Adding a new variant needs
                                // both a new branch here and a new overload.
                                if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMS00)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS00)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMS10)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS10)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMS20)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS20)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMS30)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS30)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMS40)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS40)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMS51)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS51)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMS60)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS60)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMS70)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS70)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMS90)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS90)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMSPart)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSPart)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN101)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN101)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN102)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN102)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN201)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN201)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN202)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN202)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN500)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN500)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN900)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN900)itemICMS.Item, en);

                                else if (itemICMS.Item is TNFeInfNFeDetImpostoICMSICMSST)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSST)itemICMS.Item, en);

                                // Inserted after the overload has filled it, once per ICMS entry
                                // of the item.
                                objPre_DFe_NFe_Det_ICMS.Inserir();
                            }
                            else if (item is TIpi)
                            {
                                var objPre_DFe_NFe_Det_IPI = new clsPre_DFe_NFe_Det_IPI(mySessao, myConexao);
                                objPre_DFe_NFe_Det_IPI.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;

                                TIpi itemIPI = (TIpi)item;

                                objPre_DFe_NFe_Det_IPI.cEnq = itemIPI.cEnq;

                                // CNPJProd, cSelo and qSelo are optional. A missing one is stored
                                // as an empty string.
                                if (itemIPI.CNPJProd != null)
                                    objPre_DFe_NFe_Det_IPI.CNPJProd = itemIPI.CNPJProd.ToString();
                                else
                                    objPre_DFe_NFe_Det_IPI.CNPJProd = String.Empty;

                                if (itemIPI.cSelo != null)
                                    objPre_DFe_NFe_Det_IPI.cSelo = itemIPI.cSelo.ToString();
                                else
                                    objPre_DFe_NFe_Det_IPI.cSelo = String.Empty;

                                if (itemIPI.qSelo != null)
                                    objPre_DFe_NFe_Det_IPI.qSelo = itemIPI.qSelo.ToString();
                                else
                                    objPre_DFe_NFe_Det_IPI.qSelo = String.Empty;

                                // All numeric IPI fields start at 0. An IPINT entry, or an IPITrib
                                // without some of the choice elements, therefore stores zeros
                                // instead of the property defaults.
                                objPre_DFe_NFe_Det_IPI.vIPI = 0;
                                objPre_DFe_NFe_Det_IPI.pIPI = 0;
                                objPre_DFe_NFe_Det_IPI.qUnid = 0;
                                objPre_DFe_NFe_Det_IPI.vBC = 0;
                                objPre_DFe_NFe_Det_IPI.vUnid = 0;

                                if (itemIPI.Item is TIpiIPINT)
                                {
                                    TIpiIPINT itemIPINT = (TIpiIPINT)itemIPI.Item;
                                    objPre_DFe_NFe_Det_IPI.CST = itemIPINT.CST.ToString().Replace("Item", String.Empty);
                                }
                                else if (itemIPI.Item is TIpiIPITrib)
                                {
                                    TIpiIPITrib itemIPITrib = (TIpiIPITrib)itemIPI.Item;
                                    objPre_DFe_NFe_Det_IPI.CST = itemIPITrib.CST.ToString().Replace("Item", String.Empty);
                                    objPre_DFe_NFe_Det_IPI.vIPI = Convert.ToDecimal(itemIPITrib.vIPI, en);

                                    // Items and ItemsElementName are parallel arrays, and the name
                                    // at index i says which element Items[i] holds. For names
                                    // [vBC, pIPI] and items ["100.00","10.00"], the loop sets vBC
                                    // 100 and pIPI 10, while qUnid and vUnid stay 0.
                                    for (Int32 i = 0; i < itemIPITrib.Items.Length; i++)
                                    {
                                        if (itemIPITrib.ItemsElementName[i] == ItemsChoiceType.pIPI)
                                            objPre_DFe_NFe_Det_IPI.pIPI = Convert.ToDecimal(itemIPITrib.Items[i], en);
                                        else if (itemIPITrib.ItemsElementName[i] == ItemsChoiceType.qUnid)
                                            objPre_DFe_NFe_Det_IPI.qUnid = Convert.ToDecimal(itemIPITrib.Items[i], en);
                                        else if (itemIPITrib.ItemsElementName[i] == ItemsChoiceType.vBC)
                                            objPre_DFe_NFe_Det_IPI.vBC = Convert.ToDecimal(itemIPITrib.Items[i], en);
                                        else if (itemIPITrib.ItemsElementName[i] == ItemsChoiceType.vUnid)
                                            objPre_DFe_NFe_Det_IPI.vUnid = Convert.ToDecimal(itemIPITrib.Items[i], en);
                                    }
                                }

                                objPre_DFe_NFe_Det_IPI.Inserir();
                            }
                        }

                        // PIS is optional per item. Its numeric fields are zeroed first, and only
                        // the fields of the variant found are then overwritten. If Item is none of
                        // the four types handled, CST keeps its default and the zeros are
                        // inserted.
                        if (objDET.imposto.PIS != null)
                        {
                            var objPre_DFe_NFe_Det_PIS = new clsPre_DFe_NFe_Det_PIS(mySessao, myConexao);
                            objPre_DFe_NFe_Det_PIS.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                            objPre_DFe_NFe_Det_PIS.pPIS = 0;
                            objPre_DFe_NFe_Det_PIS.qBCProd = 0;
                            objPre_DFe_NFe_Det_PIS.vAliqProd = 0;
                            objPre_DFe_NFe_Det_PIS.vBC = 0;
                            objPre_DFe_NFe_Det_PIS.vPIS = 0;

                            if (objDET.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISAliq)
                            {
                                TNFeInfNFeDetImpostoPISPISAliq itemPIS = (TNFeInfNFeDetImpostoPISPISAliq)objDET.imposto.PIS.Item;
                                objPre_DFe_NFe_Det_PIS.CST = itemPIS.CST.ToString().Replace("Item", String.Empty);
                                objPre_DFe_NFe_Det_PIS.pPIS = Convert.ToDecimal(itemPIS.pPIS, en);
                                objPre_DFe_NFe_Det_PIS.vBC = Convert.ToDecimal(itemPIS.vBC, en);
                                objPre_DFe_NFe_Det_PIS.vPIS = Convert.ToDecimal(itemPIS.vPIS, en);

                            }
                            else if (objDET.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISNT)
                            {
                                TNFeInfNFeDetImpostoPISPISNT itemPIS = (TNFeInfNFeDetImpostoPISPISNT)objDET.imposto.PIS.Item;
                                objPre_DFe_NFe_Det_PIS.CST = itemPIS.CST.ToString().Replace("Item", String.Empty);
                            }
                            else if (objDET.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISOutr)
                            {
                                TNFeInfNFeDetImpostoPISPISOutr itemPIS = (TNFeInfNFeDetImpostoPISPISOutr)objDET.imposto.PIS.Item;
                                objPre_DFe_NFe_Det_PIS.CST = itemPIS.CST.ToString().Replace("Item", String.Empty);
                                objPre_DFe_NFe_Det_PIS.vPIS = Convert.ToDecimal(itemPIS.vPIS, en);

                                // Same parallel-array walk as for IPI, using ItemsChoiceType1. In
                                // practice it sets either the rate and base pair (pPIS, vBC) or
                                // the quantity pair (qBCProd, vAliqProd), depending on which
                                // elements the XML carries.
                                for (Int32 i = 0; i < itemPIS.Items.Length; i++)
                                {
                                    if (itemPIS.ItemsElementName[i] == ItemsChoiceType1.pPIS)
                                        objPre_DFe_NFe_Det_PIS.pPIS = Convert.ToDecimal(itemPIS.Items[i], en);
                                    else if (itemPIS.ItemsElementName[i] == ItemsChoiceType1.qBCProd)
                                        objPre_DFe_NFe_Det_PIS.qBCProd = Convert.ToDecimal(itemPIS.Items[i], en);
                                    else if (itemPIS.ItemsElementName[i] == ItemsChoiceType1.vAliqProd)
                                        objPre_DFe_NFe_Det_PIS.vAliqProd = Convert.ToDecimal(itemPIS.Items[i], en);
                                    else if (itemPIS.ItemsElementName[i] == ItemsChoiceType1.vBC)
                                        objPre_DFe_NFe_Det_PIS.vBC = Convert.ToDecimal(itemPIS.Items[i], en);
                                }
                            }
                            else if (objDET.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISQtde)
                            {
                                TNFeInfNFeDetImpostoPISPISQtde itemPIS = (TNFeInfNFeDetImpostoPISPISQtde)objDET.imposto.PIS.Item;
                                objPre_DFe_NFe_Det_PIS.CST = itemPIS.CST.ToString().Replace("Item", String.Empty);
                                objPre_DFe_NFe_Det_PIS.qBCProd = Convert.ToDecimal(itemPIS.qBCProd, en);
                                objPre_DFe_NFe_Det_PIS.vAliqProd = Convert.ToDecimal(itemPIS.vAliqProd, en);
                                objPre_DFe_NFe_Det_PIS.vPIS = Convert.ToDecimal(itemPIS.vPIS, en);
                            }

                            objPre_DFe_NFe_Det_PIS.Inserir();
                        }

                        // COFINS mirrors the PIS block field for field. The Outr variant uses
                        // ItemsChoiceType3 for its parallel arrays.
                        if (objDET.imposto.COFINS != null)
                        {
                            var objPre_DFe_NFe_Det_COFINS = new clsPre_DFe_NFe_Det_COFINS(mySessao, myConexao);
                            objPre_DFe_NFe_Det_COFINS.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                            objPre_DFe_NFe_Det_COFINS.pCOFINS = 0;
                            objPre_DFe_NFe_Det_COFINS.qBCProd = 0;
                            objPre_DFe_NFe_Det_COFINS.vAliqProd = 0;
                            objPre_DFe_NFe_Det_COFINS.vBC = 0;
                            objPre_DFe_NFe_Det_COFINS.vCOFINS = 0;

                            if (objDET.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSAliq)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSAliq itemCOFINS = (TNFeInfNFeDetImpostoCOFINSCOFINSAliq)objDET.imposto.COFINS.Item;
                                objPre_DFe_NFe_Det_COFINS.CST = itemCOFINS.CST.ToString().Replace("Item", String.Empty);
                                objPre_DFe_NFe_Det_COFINS.pCOFINS = Convert.ToDecimal(itemCOFINS.pCOFINS, en);
                                objPre_DFe_NFe_Det_COFINS.vBC = Convert.ToDecimal(itemCOFINS.vBC, en);
                                objPre_DFe_NFe_Det_COFINS.vCOFINS = Convert.ToDecimal(itemCOFINS.vCOFINS, en);

                            }
                            else if (objDET.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSNT)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSNT itemCOFINS = (TNFeInfNFeDetImpostoCOFINSCOFINSNT)objDET.imposto.COFINS.Item;
                                objPre_DFe_NFe_Det_COFINS.CST = itemCOFINS.CST.ToString().Replace("Item", String.Empty);
                            }
                            else if (objDET.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSOutr)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSOutr itemCOFINS = (TNFeInfNFeDetImpostoCOFINSCOFINSOutr)objDET.imposto.COFINS.Item;
                                objPre_DFe_NFe_Det_COFINS.CST = itemCOFINS.CST.ToString().Replace("Item", String.Empty);
                                objPre_DFe_NFe_Det_COFINS.vCOFINS = Convert.ToDecimal(itemCOFINS.vCOFINS, en);

                                for (Int32 i = 0; i < itemCOFINS.Items.Length; i++)
                                {
                                    if (itemCOFINS.ItemsElementName[i] == ItemsChoiceType3.pCOFINS)
                                        objPre_DFe_NFe_Det_COFINS.pCOFINS = Convert.ToDecimal(itemCOFINS.Items[i], en);
                                    else if (itemCOFINS.ItemsElementName[i] == ItemsChoiceType3.qBCProd)
                                        objPre_DFe_NFe_Det_COFINS.qBCProd = Convert.ToDecimal(itemCOFINS.Items[i], en);
                                    else if (itemCOFINS.ItemsElementName[i] == ItemsChoiceType3.vAliqProd)
                                        objPre_DFe_NFe_Det_COFINS.vAliqProd = Convert.ToDecimal(itemCOFINS.Items[i], en);
                                    else if (itemCOFINS.ItemsElementName[i] == ItemsChoiceType3.vBC)
                                        objPre_DFe_NFe_Det_COFINS.vBC = Convert.ToDecimal(itemCOFINS.Items[i], en);
                                }
                            }
                            else if (objDET.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSQtde)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSQtde itemCOFINS = (TNFeInfNFeDetImpostoCOFINSCOFINSQtde)objDET.imposto.COFINS.Item;
                                objPre_DFe_NFe_Det_COFINS.CST = itemCOFINS.CST.ToString().Replace("Item", String.Empty);
                                objPre_DFe_NFe_Det_COFINS.qBCProd = Convert.ToDecimal(itemCOFINS.qBCProd, en);
                                objPre_DFe_NFe_Det_COFINS.vAliqProd = Convert.ToDecimal(itemCOFINS.vAliqProd, en);
                                objPre_DFe_NFe_Det_COFINS.vCOFINS = Convert.ToDecimal(itemCOFINS.vCOFINS, en);
                            }

                            objPre_DFe_NFe_Det_COFINS.Inserir();
                        }

                        // IBS/CBS group of the item. CST and cClassTrib are stored empty when
                        // null. Grupo records which variant was present. Only the TCIBS_NFe
                        // variant has its values copied. The other variants store just the Grupo
                        // label, and their numeric fields keep the property defaults.
                        if (objDET.imposto.IBSCBS != null)
                        {
                            TTribNFe itemIBSCBS = objDET.imposto.IBSCBS;
                            var objPre_DFe_NFe_Det_IBSCBS = new clsPre_DFe_NFe_Det_IBSCBS(mySessao, myConexao);
                            objPre_DFe_NFe_Det_IBSCBS.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                            objPre_DFe_NFe_Det_IBSCBS.CST = itemIBSCBS.CST ?? String.Empty;
                            objPre_DFe_NFe_Det_IBSCBS.cClassTrib = itemIBSCBS.cClassTrib ?? String.Empty;

                            if (itemIBSCBS.Item is TCIBS_NFe itemCIBS)
                            {
                                objPre_DFe_NFe_Det_IBSCBS.Grupo = "gIBSCBS";
                                objPre_DFe_NFe_Det_IBSCBS.vBC = Convert.ToDecimal(itemCIBS.vBC, en);
                                objPre_DFe_NFe_Det_IBSCBS.vIBS = Convert.ToDecimal(itemCIBS.vIBS, en);

                                // The UF, Mun and CBS subgroups are each optional. The effective
                                // rate is copied only when gRed exists, and the deferred value
                                // only when gDif exists. Anything absent keeps the property's
                                // default.
                                if (itemCIBS.gIBSUF != null)
                                {
                                    objPre_DFe_NFe_Det_IBSCBS.pIBSUF = Convert.ToDecimal(itemCIBS.gIBSUF.pIBSUF, en);
                                    objPre_DFe_NFe_Det_IBSCBS.vIBSUF = Convert.ToDecimal(itemCIBS.gIBSUF.vIBSUF, en);
                                    if (itemCIBS.gIBSUF.gRed != null) objPre_DFe_NFe_Det_IBSCBS.pAliqEfetIBSUF = Convert.ToDecimal(itemCIBS.gIBSUF.gRed.pAliqEfet, en);
                                    if (itemCIBS.gIBSUF.gDif != null) objPre_DFe_NFe_Det_IBSCBS.vDifIBSUF = Convert.ToDecimal(itemCIBS.gIBSUF.gDif.vDif, en);
                                }

                                if (itemCIBS.gIBSMun != null)
                                {
                                    objPre_DFe_NFe_Det_IBSCBS.pIBSMun = Convert.ToDecimal(itemCIBS.gIBSMun.pIBSMun, en);
                                    objPre_DFe_NFe_Det_IBSCBS.vIBSMun = Convert.ToDecimal(itemCIBS.gIBSMun.vIBSMun, en);
                                    if (itemCIBS.gIBSMun.gRed != null) objPre_DFe_NFe_Det_IBSCBS.pAliqEfetIBSMun = Convert.ToDecimal(itemCIBS.gIBSMun.gRed.pAliqEfet, en);
                                    if (itemCIBS.gIBSMun.gDif != null) objPre_DFe_NFe_Det_IBSCBS.vDifIBSMun = Convert.ToDecimal(itemCIBS.gIBSMun.gDif.vDif, en);
                                }

                                if (itemCIBS.gCBS != null)
                                {
                                    objPre_DFe_NFe_Det_IBSCBS.pCBS = Convert.ToDecimal(itemCIBS.gCBS.pCBS, en);
                                    objPre_DFe_NFe_Det_IBSCBS.vCBS = Convert.ToDecimal(itemCIBS.gCBS.vCBS, en);
                                    if (itemCIBS.gCBS.gRed != null) objPre_DFe_NFe_Det_IBSCBS.pAliqEfetCBS = Convert.ToDecimal(itemCIBS.gCBS.gRed.pAliqEfet, en);
                                    if (itemCIBS.gCBS.gDif != null) objPre_DFe_NFe_Det_IBSCBS.vDifCBS = Convert.ToDecimal(itemCIBS.gCBS.gDif.vDif, en);
                                }
                            }
                            else if (itemIBSCBS.Item is TMonofasia)
                                objPre_DFe_NFe_Det_IBSCBS.Grupo = "gIBSCBSMono";
                            else if (itemIBSCBS.Item is TTransfCred)
                                objPre_DFe_NFe_Det_IBSCBS.Grupo = "gTransfCred";
                            else if (itemIBSCBS.Item is TAjusteCompet)
                                objPre_DFe_NFe_Det_IBSCBS.Grupo = "gAjusteCompet";

                            objPre_DFe_NFe_Det_IBSCBS.Inserir();
                        }
                    }

                    // One total record per note, always written. ICMSTot values missing from the
                    // XML (null strings) become 0 through Convert.ToDecimal.
                    var objPre_DFe_NFe_Total = new clsPre_DFe_NFe_Total(mySessao, myConexao);
                    objPre_DFe_NFe_Total.Pre_DFe_NFe = objPre_DFe_NFe;
                    objPre_DFe_NFe_Total.vBC = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vBC, en);
                    objPre_DFe_NFe_Total.vICMS = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vICMS, en);
                    objPre_DFe_NFe_Total.vICMSDeson = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vICMSDeson, en);
                    objPre_DFe_NFe_Total.vFCP = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vFCP, en);
                    objPre_DFe_NFe_Total.vBCST = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vBCST, en);
                    objPre_DFe_NFe_Total.vST = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vST, en);
                    objPre_DFe_NFe_Total.vFCPST = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vFCPST, en);
                    objPre_DFe_NFe_Total.vFCPSTRet = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vFCPSTRet, en);
                    objPre_DFe_NFe_Total.vProd = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vProd, en);
                    objPre_DFe_NFe_Total.vFrete = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vFrete, en);
                    objPre_DFe_NFe_Total.vSeg = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vSeg, en);
                    objPre_DFe_NFe_Total.vDesc = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vDesc, en);
                    objPre_DFe_NFe_Total.vII = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vII, en);
                    objPre_DFe_NFe_Total.vIPI = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vIPI, en);
                    objPre_DFe_NFe_Total.vIPIDevol = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vIPIDevol, en);
                    objPre_DFe_NFe_Total.vPIS = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vPIS, en);
                    objPre_DFe_NFe_Total.vCOFINS = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vCOFINS, en);
                    objPre_DFe_NFe_Total.vOutro = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vOutro, en);
                    objPre_DFe_NFe_Total.vNF = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vNF, en);
                    objPre_DFe_NFe_Total.Inserir();

                    var totalIBSCBS = objNFeProc.NFe.infNFe.total.IBSCBSTot;
                    var vNFTot = objNFeProc.NFe.infNFe.total.vNFTot;

                    // The IBS/CBS total record is written when either the IBSCBSTot group or
                    // vNFTot is present. A note that has only vNFTot gets a record with the
                    // IBS/CBS fields left at their defaults.
                    if (totalIBSCBS != null || !vNFTot.IsNullOrWhiteSpace())
                    {
                        var objTotal_IBSCBS = new clsPre_DFe_NFe_Total_IBSCBS(mySessao, myConexao);
                        objTotal_IBSCBS.Pre_DFe_NFe = objPre_DFe_NFe;

                        if (totalIBSCBS != null)
                        {
                            objTotal_IBSCBS.vBCIBSCBS = Convert.ToDecimal(totalIBSCBS.vBCIBSCBS, en);
                            if (totalIBSCBS.gIBS != null)
                            {
                                objTotal_IBSCBS.vIBS = Convert.ToDecimal(totalIBSCBS.gIBS.vIBS, en);
                                if (totalIBSCBS.gIBS.gIBSUF != null) objTotal_IBSCBS.vIBSUF = Convert.ToDecimal(totalIBSCBS.gIBS.gIBSUF.vIBSUF, en);
                                if (totalIBSCBS.gIBS.gIBSMun != null) objTotal_IBSCBS.vIBSMun = Convert.ToDecimal(totalIBSCBS.gIBS.gIBSMun.vIBSMun, en);
                            }
                            if (totalIBSCBS.gCBS != null) objTotal_IBSCBS.vCBS = Convert.ToDecimal(totalIBSCBS.gCBS.vCBS, en);
                        }

                        if (!vNFTot.IsNullOrWhiteSpace()) objTotal_IBSCBS.vNFTot = Convert.ToDecimal(vNFTot, en);
                        objTotal_IBSCBS.Inserir();
                    }

                    // Both cobr and its dup array are optional. A note without installments writes
                    // no Cobr_Dup records.
                    if (objNFeProc.NFe.infNFe.cobr != null)
                    {
                        if (objNFeProc.NFe.infNFe.cobr.dup != null)
                        {
                            foreach (TNFeInfNFeCobrDup objDUP in objNFeProc.NFe.infNFe.cobr.dup)
                            {
                                var objPre_DFe_NFe_Cobr_Dup = new clsPre_DFe_NFe_Cobr_Dup(mySessao, myConexao);
                                objPre_DFe_NFe_Cobr_Dup.Pre_DFe_NFe = objPre_DFe_NFe;

                                // A missing due date falls back to the note's emission date, so an
                                // installment without dVenc is treated as due at emission.
                                if (!String.IsNullOrWhiteSpace(objDUP.dVenc))
                                    objPre_DFe_NFe_Cobr_Dup.dVenc = Convert.ToDateTime(objDUP.dVenc);
                                else
                                    objPre_DFe_NFe_Cobr_Dup.dVenc = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi);

                                if (!String.IsNullOrWhiteSpace(objDUP.nDup))
                                    objPre_DFe_NFe_Cobr_Dup.nDup = objDUP.nDup;
                                else
                                    objPre_DFe_NFe_Cobr_Dup.nDup = String.Empty;

                                objPre_DFe_NFe_Cobr_Dup.vDup = Convert.ToDecimal(objDUP.vDup, en);
                                objPre_DFe_NFe_Cobr_Dup.Inserir();

                                // Each installment also produces a Cobr_Dup_Efetivo record with
                                // the same due date and value. Both records are written inside the
                                // same transaction.
                                var objPre_DFe_NFe_Cobr_Dup_Efetivo = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(mySessao, myConexao);
                                objPre_DFe_NFe_Cobr_Dup_Efetivo.Pre_DFe_NFe = objPre_DFe_NFe;

                                if (!String.IsNullOrWhiteSpace(objDUP.dVenc))
                                    objPre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento = Convert.ToDateTime(objDUP.dVenc);
                                else
                                    objPre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi);

                                objPre_DFe_NFe_Cobr_Dup_Efetivo.Valor = Convert.ToDecimal(objDUP.vDup, en);
                                objPre_DFe_NFe_Cobr_Dup_Efetivo.Inserir();
                            }
                        }
                    }

                    // infAdic is optional. When present, its two text fields are stored, using
                    // empty strings for the ones that are absent.
                    if (objNFeProc.NFe.infNFe.infAdic != null)
                    {
                        var objPre_DFe_NFe_infAdic = new clsPre_DFe_NFe_infAdic(mySessao, myConexao);
                        objPre_DFe_NFe_infAdic.Pre_DFe_NFe = objPre_DFe_NFe;

                        if (!objNFeProc.NFe.infNFe.infAdic.infAdFisco.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_infAdic.infAdFisco = objNFeProc.NFe.infNFe.infAdic.infAdFisco;
                        else
                            objPre_DFe_NFe_infAdic.infAdFisco = String.Empty;

                        if (!objNFeProc.NFe.infNFe.infAdic.infCpl.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_infAdic.infCpl = objNFeProc.NFe.infNFe.infAdic.infCpl;
                        else
                            objPre_DFe_NFe_infAdic.infCpl = String.Empty;

                        objPre_DFe_NFe_infAdic.Inserir();
                    }

                    // The commit is reached only after every insert above has succeeded.
                    myConexao.Transacao_Commit(false);
                }

                // Also the exit for a note that does not concern the branch. That case never
                // opened a transaction.
                return null;
            }
            catch (Exception ex)
            {
                // Rollback is attempted only while a transaction is open. Failures before
                // Transacao_Begin, such as in the ownership check or in Existe_Chave, have nothing
                // to undo and just return the exception.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                return ex;
            }
        }

        /// <summary>
        /// Every overload assigns the same 23 properties of the ICMS record, copying the fields its
        /// variant carries and setting all others to 0 or empty. That way no value is left over
        /// from a property default. Variants with a CST leave CSOSN empty, and Simples variants
        /// leave CST empty. ICMS00 copies only the own-ICMS group: origin, CST, base mode, base,
        /// rate and value.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS00 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMS10 copies the own-ICMS group plus the substitution group (modBCST, pMVAST, pRedBCST,
        /// vBCST, pICMSST, vICMSST). pMVAST and pRedBCST are optional in the XML, and when absent
        /// they arrive as null strings that Convert.ToDecimal turns into 0.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS10 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMS20 copies the own-ICMS group plus the base reduction pRedBC and the relief value and
        /// reason (vICMSDeson, motDesICMS). The substitution fields are cleared.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS20 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDecimal(itemCST.vICMSDeson, en);
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = itemCST.motDesICMS.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMS30 has no own-ICMS group, so modBC is empty and vBC, pICMS and vICMS are 0. It
        /// copies the substitution group and the relief value and reason.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS30 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDecimal(itemCST.vICMSDeson, en);
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = itemCST.motDesICMS.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMS40 keeps only origin, CST and the relief pair vICMSDeson and motDesICMS. All base,
        /// rate and substitution fields are zeroed.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS40 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDecimal(itemCST.vICMSDeson, en);
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = itemCST.motDesICMS.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMS51 copies the own-ICMS group with pRedBC and the deferral fields vICMSOp, pDif and
        /// vICMSDif, which no other overload fills.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS51 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = Convert.ToDecimal(itemCST.vICMSOp, en);
            objPre_DFe_NFe_Det_ICMSCST.pDif = Convert.ToDecimal(itemCST.pDif, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = Convert.ToDecimal(itemCST.vICMSDif, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMS60 stores only the previously retained substitution values vBCSTRet and vICMSSTRet,
        /// besides origin and CST.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS60 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = Convert.ToDecimal(itemCST.vBCSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = Convert.ToDecimal(itemCST.vICMSSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMS70 fills the widest CST set: the own-ICMS group, the substitution group, pRedBC and
        /// the relief pair.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS70 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDecimal(itemCST.vICMSDeson, en);
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = itemCST.motDesICMS.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMS90 copies the same fields as ICMS70. Its optional elements that are absent arrive as
        /// null strings and are stored as 0.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS90 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDecimal(itemCST.vICMSDeson, en);
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = itemCST.motDesICMS.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMSPart copies the own-ICMS group, the substitution group and pRedBC. The relief pair
        /// is cleared.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSPart itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// The Simples overloads start here: CST is empty and CSOSN carries the code. ICMSSN101
        /// adds only the credit rate and credit value pCredSN and vCredICMSSN.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN101 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = Convert.ToDecimal(itemCST.pCredSN, en);
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = Convert.ToDecimal(itemCST.vCredICMSSN, en);
        }

        /// <summary>
        /// ICMSSN102 carries nothing but origin and CSOSN. Every numeric field is 0, and the
        /// culture parameter is not used.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN102 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMSSN201 copies the substitution group together with CSOSN and the Simples credit
        /// fields.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN201 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = Convert.ToDecimal(itemCST.pCredSN, en);
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = Convert.ToDecimal(itemCST.vCredICMSSN, en);
        }

        /// <summary>
        /// ICMSSN202 copies the substitution group and CSOSN. The credit fields stay at 0.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN202 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMSSN500 stores the previously retained substitution values along with CSOSN, the
        /// Simples counterpart of the ICMS60 overload.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN500 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = Convert.ToDecimal(itemCST.vBCSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = Convert.ToDecimal(itemCST.vICMSSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// ICMSSN900 fills the widest Simples set: the own-ICMS group, substitution, pRedBC, CSOSN
        /// and the credit fields. Only the relief, deferral and retained fields are cleared.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN900 itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = Convert.ToDecimal(itemCST.pCredSN, en);
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = Convert.ToDecimal(itemCST.vCredICMSSN, en);
        }

        /// <summary>
        /// ICMSST keeps origin and CST with the retained substitution values vBCSTRet and
        /// vICMSSTRet. Every other field is zeroed.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSST itemCST, System.Globalization.CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", String.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = Convert.ToDecimal(itemCST.vBCSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = Convert.ToDecimal(itemCST.vICMSSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = String.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        /// <summary>
        /// Payload of Importar_Diretorio_Progresso. Filial is the branch passed to
        /// Importar_Diretorio, and Arquivo_Atual is the full path returned by GetFiles.
        /// </summary>
        public class Importar_Diretorio_Progresso_EventArgs : EventArgs
        {
            public clsFilial Filial { get; set; } = null;
            public String Arquivo_Atual { get; set; } = String.Empty;
            /// <summary>
            /// One-based position. Together with Maximo it gives the share done before the current
            /// file: position 3 of 10 means two files are finished.
            /// </summary>
            public Int32 Progresso_Atual { get; set; } = 0;
            public Int32 Maximo { get; set; } = 0;
            public Importar_Diretorio_Progresso_EventArgs() { }
        }

        /// <summary>
        /// Payload of Importar_Diretorio_Resultado, one per processed file.
        /// </summary>
        public class Resultado_EventArgs : EventArgs
        {
            public String Arquivo_Atual { get; set; } = String.Empty;
            public Boolean Sucesso { get; set; } = false;
            /// <summary>
            /// Importado is separate from Sucesso. Sucesso true with Importado false means the note
            /// was skipped (not for the branch or already stored) or already existed and only had
            /// its XML copied. Sucesso false with Importado true means the note was inserted but
            /// the repository copy failed.
            /// </summary>
            public Boolean Importado { get; set; } = false;
            /// <summary>
            /// Filled only when Sucesso is false. It names the file and the step that failed, while
            /// Exception holds the underlying error.
            /// </summary>
            public String Erro { get; set; } = String.Empty;
            public Exception Exception { get; set; } = null;
            public Resultado_EventArgs() { }
        }
    }
}
