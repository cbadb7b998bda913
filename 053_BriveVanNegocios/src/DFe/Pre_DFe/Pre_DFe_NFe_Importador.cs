/*
 * Imports NF-e processing documents (TNfeProc) from XML files into the clsPre_DFe_NFe family of
 * records, writing each note's protocol, identification, issuer, recipient, items with their ICMS,
 * IPI, PIS and COFINS groups, totals, installments and additional information inside one
 * transaction per note. Importar_Diretorio walks a directory tree and raises a progress event
 * before each file. It deserializes the file, hands the result to Importar_NFe, raises a result
 * event, and on success copies the file into a year/month folder under a configured repository and
 * records that path on the stored note. Importar_NFe stores a note only when the given branch's
 * CNPJ is its recipient, or the issuer of a note whose tpNF is Item0, and only when its access key
 * is not stored yet. The overloaded _Importar_NFe_CST_CSOSN methods fill the single ICMS row of an
 * ICMS group from whichever concrete group type the XML carries. Failures come back as Exception
 * values rather than being thrown.
 */
using EVRANO;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using BriveVan.Objetos.Repositorio;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using static CALTARIX.NFe.Schemas.PL_009o_NT2024_001_v100;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    /// <summary>
    /// Every record built here gets the inherited mySessao and myConexao, so the transaction that
    /// Importar_NFe opens on myConexao covers all rows that one call inserts; the only row written
    /// through another connection is the XML path update in Importar_Diretorio.
    /// </summary>
    public class Pre_DFe_NFe_Importador : ClasseBaseConexao
    {
        /// <summary>
        /// The three constructors differ only in what they pass to the base class: the session
        /// alone, the session with a connection string, or the session with an existing
        /// ConexaoSqlClient. Nothing else is initialised, and the events below start with no
        /// subscribers.
        /// </summary>
        public Pre_DFe_NFe_Importador(clsSessao objSessao) : base(objSessao) { }
        public Pre_DFe_NFe_Importador(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Pre_DFe_NFe_Importador(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Raised once per XML file, before that file is read, with the branch, the file path, the
        /// 1-based position and the total file count, so with three files handlers see 1/3, 2/3 and
        /// 3/3. Handlers run synchronously on the importing thread. An exception thrown by a
        /// handler reaches the outer catch of Importar_Diretorio and ends the run for all remaining
        /// files.
        /// </summary>
        public event EventHandler<Importar_Diretorio_Progresso_EventArgs> Importar_Diretorio_Progresso;
        /// <summary>
        /// Raised once per file after the deserialize and import attempt, whether or not it worked.
        /// Sucesso is false only for deserialization or import failures, and Erro and Exception are
        /// filled only in that case. Upload problems and skipped notes are reported as successes.
        /// </summary>
        public event EventHandler<Resultado_EventArgs> Importar_Diretorio_Resultado;
        /// <summary>
        /// Returns the failures as a list instead of throwing. An empty list means no file failed
        /// to deserialize or import, not that any note was stored, because Importar_NFe also
        /// returns null for notes it skips. Per-file failures are wrapped and collected while the
        /// loop goes on. An exception raised anywhere else in the body ends the whole run and is
        /// added unwrapped.
        /// </summary>
        public List<Exception> Importar_Diretorio(string sCaminho, clsFilial objFilial)
        {
            // One wrapped entry per failing file, plus at most one more from the outer catch.
            List<Exception> lstRetorno = new List<Exception>();
            try
            {
                // Searches sCaminho and all its subfolders. A missing or unreadable directory
                // throws here, so the result is that single exception and no event is raised. The
                // array is complete before the loop starts, so iMaximo stays fixed for the whole
                // run.
                string[] lstArquivos = Directory.GetFiles(sCaminho, "*.xml", SearchOption.AllDirectories);
                int iMaximo = lstArquivos.Length;
                // Starts at 1 so that the first progress event reports position 1. It is
                // incremented only at the end of an iteration, so it always matches the file being
                // processed.
                int iProgresso = 1;

                // Reads the parameter named ERP_REPOS_ANEXO_XML_DFE_TERCEIROS, defaulting to an
                // empty string. It is resolved to a path once, before the loop, and the same value
                // is reused for every file.
                string sDestinoPadrao = clsParametro.Pegar(myConexao, "ERP_REPOS_ANEXO_XML_DFE_TERCEIROS", "").Valor;
                if (!sDestinoPadrao.IsNullOrWhiteSpace())
                {
                    // The parameter holds a repository ID, not a path. The local repository is
                    // loaded by that ID and sDestinoPadrao is replaced by its Unidade_Completa. If
                    // loading fails the value becomes empty, which turns off copying for the whole
                    // run while imports still go ahead.
                    clsRepositorio_Local oRepositorioLocal = new clsRepositorio_Local(mySessao, myConexao);
                    oRepositorioLocal.ID = sDestinoPadrao;
                    if (oRepositorioLocal.Carregar()) sDestinoPadrao = oRepositorioLocal.Unidade_Completa;
                    else sDestinoPadrao = string.Empty;
                }

                foreach (string sArquivo in lstArquivos)
                {
                    // A new args object is created for each file, so a handler that keeps a
                    // reference does not see it change on the next iteration. The ?.Invoke below
                    // does nothing when there are no subscribers.
                    Importar_Diretorio_Progresso_EventArgs objProgresso = new Importar_Diretorio_Progresso_EventArgs();
                    objProgresso.Filial = objFilial;
                    objProgresso.Arquivo_Atual = sArquivo;
                    objProgresso.Maximo = iMaximo;
                    objProgresso.Progresso_Atual = iProgresso;
                    Importar_Diretorio_Progresso?.Invoke(this, objProgresso);

                    Resultado_EventArgs objResultado = new Resultado_EventArgs();
                    // Starts as success. Only the two failure branches below set it to false, so a
                    // skipped note, a failed upload or a missing repository still report Sucesso =
                    // true.
                    objResultado.Sucesso = true;

                    // Desserializador reports failure through the returned Exception rather than
                    // by throwing. objNFeProc is used only when that exception is null.
                    Exception objExceptionDesserializar = Desserializador.Desserializar(sArquivo, out TNfeProc objNFeProc);
                    if (objExceptionDesserializar == null)
                    {
                        clsPre_DFe_NFe objPre_DFe_NFe;
                        // objPre_DFe_NFe comes back null when the note was not stored, either
                        // because it does not concern the branch or because its key already
                        // exists. It is non-null after a commit. The returned exception is checked
                        // first, so an object whose insert was rolled back is never used here.
                        Exception objExceptionImportar = Importar_NFe(objNFeProc, objFilial, out objPre_DFe_NFe);
                        if (objExceptionImportar != null)
                        {
                            objResultado.Sucesso = false;
                            objResultado.Exception = objExceptionImportar;
                            // The file path goes into Erro so that handlers and the returned list
                            // can tell which file failed.
                            objResultado.Erro = "Erro ao importar o arquivo '" + sArquivo + "'";

                            // The wrapper's message is the Erro text followed by the inner
                            // message, for example "Erro ao importar o arquivo 'a.xml': " plus the
                            // inner text. The original exception is kept as InnerException, so its
                            // type and stack trace are preserved.
                            string sBuilder = objResultado.Erro + ": " + objExceptionImportar.Message;
                            Exception objExceptionNivel2 = new Exception(message: sBuilder, innerException: objExceptionImportar);
                            lstRetorno.Add(objExceptionNivel2);
                        }
                        else
                        {
                            // Copying happens only when a repository path was resolved before the
                            // loop. It runs for every file that Importar_NFe returned without
                            // error, including notes it skipped, while the stored path is updated
                            // only when a note was actually inserted by this call.
                            if (!sDestinoPadrao.IsNullOrWhiteSpace())
                            {
                                // The repository root is used as a plain prefix, so the folder is
                                // Unidade_Completa immediately followed by ANEXOS\DFe TERCEIROS\.
                                // The emission year and two-digit month are appended below, so a
                                // note emitted in March ends in \<year>\03\.
                                string sPathRaiz = sDestinoPadrao + @"ANEXOS\DFe TERCEIROS\";
                                // dhEmi is parsed once for the year and once for the month. A
                                // value that cannot be parsed throws here, outside the per-file
                                // checks, so the outer catch ends the run even though the note
                                // itself was already committed.
                                string sAno = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi).ToString("yyyy");
                                string sMes = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi).ToString("MM");
                                string sPath = sPathRaiz + sAno + @"\" + sMes + @"\";

                                // Upload_Arquivo reports failure through its return value. A
                                // failed copy is not added to lstRetorno, does not change the
                                // result event, and skips the path update below.
                                Exception objExceptionUpload = CALTARIX.IO.Repositorio.Upload_Arquivo(sArquivo, sPath);
                                if (objExceptionUpload == null && objPre_DFe_NFe != null)
                                {
                                    // The path update runs on a new connection built from the
                                    // logon's connection string, not on myConexao. The note object
                                    // is pointed at that connection before Atualizar_Caminho_XML
                                    // is called, and the connection is closed right after the
                                    // update.
                                    ConexaoSqlClient oConexaoUpdate = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                                    objPre_DFe_NFe.Conexao = oConexaoUpdate;
                                    // The stored path is the target folder plus the original file
                                    // name without its source folders, so folder ...\03\ and file
                                    // C:\in\nota.xml give ...\03\nota.xml.
                                    objPre_DFe_NFe.Atualizar_Caminho_XML(sPath + Path.GetFileName(sArquivo));
                                    oConexaoUpdate.Fechar();
                                }
                            }
                        }
                    }
                    else
                    {
                        // A deserialization failure is reported the same way as an import failure,
                        // with its own Erro text. The loop then moves on to the next file without
                        // calling Importar_NFe or copying anything.
                        objResultado.Sucesso = false;
                        objResultado.Exception = objExceptionDesserializar;
                        objResultado.Erro = "Erro ao desserializar o arquivo '" + sArquivo + "'";

                        string sBuilder = objResultado.Erro + ": " + objExceptionDesserializar.Message;
                        Exception objExceptionNivel2 = new Exception(message: sBuilder, innerException: objExceptionDesserializar);
                        lstRetorno.Add(objExceptionNivel2);
                    }
                    // Raised after every file. For successful imports this happens after the copy
                    // and the path update, so a handler sees the final state of that file.
                    Importar_Diretorio_Resultado?.Invoke(this, objResultado);

                    iProgresso += 1;
                }
            }
            catch (Exception ex)
            {
                // Failures from the directory search, the parameter or repository lookup, the
                // event handlers, the folder-date parsing and the path update end up here
                // unwrapped and stop the remaining files. Entries already collected for earlier
                // files stay in the list.
                lstRetorno.Add(ex);
            }
            return lstRetorno;
        }

        /// <summary>
        /// Returns null on success and also when the note is skipped. Any exception is caught and
        /// returned instead of thrown. All rows of one note are written inside one transaction on
        /// myConexao, so a failure after Transacao_Begin leaves none of them. objNFeProc must carry
        /// NFe.infNFe with dest, ide and emit, plus protNFe.infProt. If one of these is missing,
        /// the member access throws inside the try and the exception is returned.
        /// </summary>
        public Exception Importar_NFe(TNfeProc objNFeProc, clsFilial objFilial, out clsPre_DFe_NFe objPre_DFe_NFe)
        {
            // Set first, so every path that leaves before the header object is built gives the
            // caller null.
            objPre_DFe_NFe = null;
            try
            {
                bool bEmitido_Terceiro = false;
                // The note concerns the branch when the recipient is identified by CNPJ and that
                // CNPJ equals objFilial.CNPJ, or when tpNF is the Item0 member and the issuer's
                // Item equals objFilial.CNPJ. Both tests use plain string equality, so the XML
                // value and the branch CNPJ must match character for character. The issuer test
                // does not look at ItemElementName.
                if (objNFeProc.NFe.infNFe.dest.ItemElementName == ItemChoiceType3.CNPJ && objNFeProc.NFe.infNFe.dest.Item == objFilial.CNPJ) bEmitido_Terceiro = true;
                else if (objNFeProc.NFe.infNFe.ide.tpNF == TNFeInfNFeIdeTpNF.Item0 && objNFeProc.NFe.infNFe.emit.Item == objFilial.CNPJ) bEmitido_Terceiro = true;

                // A note that meets neither rule returns null with the out parameter still null,
                // and Importar_Diretorio treats that as a success.
                if (bEmitido_Terceiro)
                {
                    // Duplicate check by the protocol's access key, done before the transaction
                    // opens. Re-importing a file whose key already exists writes nothing and
                    // returns null.
                    if (!clsPre_DFe_NFe.Existe_Chave(myConexao, objNFeProc.protNFe.infProt.chNFe))
                    {
                        CultureInfo us = new CultureInfo("en");

                        // Everything up to Transacao_Commit runs in this transaction. The catch
                        // below rolls it back on any failure, so a note is either fully stored or
                        // not stored at all.
                        myConexao.Transacao_Begin();

                        // The header row is inserted first because every other row of this note is
                        // linked to this object and must be inserted after it.
                        objPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        objPre_DFe_NFe.chNFe = objNFeProc.protNFe.infProt.chNFe;
                        objPre_DFe_NFe.Filial = objFilial;
                        objPre_DFe_NFe.Inserir();

                        clsPre_DFe_NFe_infProt objPre_DFe_NFe_infProt = new clsPre_DFe_NFe_infProt(mySessao, myConexao);
                        objPre_DFe_NFe_infProt.Pre_DFe_NFe = objPre_DFe_NFe;
                        // The environment enum is mapped by hand to its digit: Item1 gives "1" and
                        // Item2 gives "2".
                        if (objNFeProc.protNFe.infProt.tpAmb == TAmb.Item1) objPre_DFe_NFe_infProt.tpAmb = "1";
                        else if (objNFeProc.protNFe.infProt.tpAmb == TAmb.Item2) objPre_DFe_NFe_infProt.tpAmb = "2";
                        objPre_DFe_NFe_infProt.verAplic = objNFeProc.protNFe.infProt.verAplic;
                        objPre_DFe_NFe_infProt.chNFe = objNFeProc.protNFe.infProt.chNFe;
                        objPre_DFe_NFe_infProt.dhRecbto = Convert.ToDateTime(objNFeProc.protNFe.infProt.dhRecbto);
                        objPre_DFe_NFe_infProt.nProt = objNFeProc.protNFe.infProt.nProt;
                        // digVal is a byte array in the deserialized object and is stored as
                        // Base64 text; for example, bytes 0x01 0x02 0x03 give "AQID".
                        objPre_DFe_NFe_infProt.digVal = Convert.ToBase64String(objNFeProc.protNFe.infProt.digVal);
                        objPre_DFe_NFe_infProt.cStat = objNFeProc.protNFe.infProt.cStat;
                        objPre_DFe_NFe_infProt.xMotivo = objNFeProc.protNFe.infProt.xMotivo;
                        objPre_DFe_NFe_infProt.Inserir();

                        clsPre_DFe_NFe_IDE objPre_DFe_NFe_IDE = new clsPre_DFe_NFe_IDE(mySessao, myConexao);
                        objPre_DFe_NFe_IDE.Pre_DFe_NFe = objPre_DFe_NFe;
                        // Enum fields are stored as the member name with every "Item" removed, so
                        // a member named Item35 becomes "35". This pattern is repeated for every
                        // coded field below.
                        objPre_DFe_NFe_IDE.cUF = objNFeProc.NFe.infNFe.ide.cUF.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.cNF = objNFeProc.NFe.infNFe.ide.cNF;
                        objPre_DFe_NFe_IDE.natOp = objNFeProc.NFe.infNFe.ide.natOp;
                        objPre_DFe_NFe_IDE.mod = objNFeProc.NFe.infNFe.ide.mod.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.serie = objNFeProc.NFe.infNFe.ide.serie;
                        objPre_DFe_NFe_IDE.nNf = objNFeProc.NFe.infNFe.ide.nNF;
                        objPre_DFe_NFe_IDE.dhEmi = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi);
                        // An absent optional date is stored as DateTime.MinValue, so readers of
                        // this row need to treat MinValue as "no date" rather than as a real
                        // timestamp.
                        if (!string.IsNullOrWhiteSpace(objNFeProc.NFe.infNFe.ide.dhSaiEnt)) objPre_DFe_NFe_IDE.dhSaiEnt = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhSaiEnt);
                        else objPre_DFe_NFe_IDE.dhSaiEnt = DateTime.MinValue;
                        // tpNf keeps the digit string taken from the enum. The recipient block
                        // further down tests this stored string against "0", not the enum itself.
                        objPre_DFe_NFe_IDE.tpNf = objNFeProc.NFe.infNFe.ide.tpNF.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.idDest = objNFeProc.NFe.infNFe.ide.idDest.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.cMunFG = objNFeProc.NFe.infNFe.ide.cMunFG;
                        objPre_DFe_NFe_IDE.tpImp = objNFeProc.NFe.infNFe.ide.tpImp.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.tpEmis = objNFeProc.NFe.infNFe.ide.tpEmis.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.cDv = objNFeProc.NFe.infNFe.ide.cDV;
                        objPre_DFe_NFe_IDE.tpAmb = objNFeProc.NFe.infNFe.ide.tpAmb.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.finNfe = objNFeProc.NFe.infNFe.ide.finNFe.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.indFinal = objNFeProc.NFe.infNFe.ide.indFinal.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.indPres = objNFeProc.NFe.infNFe.ide.indPres.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.procEmi = objNFeProc.NFe.infNFe.ide.procEmi.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_IDE.verProc = objNFeProc.NFe.infNFe.ide.verProc;
                        // The contingency time and its justification are stored together. When
                        // dhCont is absent, both get empty markers and xJust is not read.
                        if (!string.IsNullOrWhiteSpace(objNFeProc.NFe.infNFe.ide.dhCont))
                        {
                            objPre_DFe_NFe_IDE.dhCont = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhCont);
                            objPre_DFe_NFe_IDE.xJust = objNFeProc.NFe.infNFe.ide.xJust;
                        }
                        else
                        {
                            objPre_DFe_NFe_IDE.dhCont = DateTime.MinValue;
                            objPre_DFe_NFe_IDE.xJust = string.Empty;
                        }
                        objPre_DFe_NFe_IDE.Inserir();

                        clsPre_DFe_NFe_Emit objPre_DFe_NFe_Emit = new clsPre_DFe_NFe_Emit(mySessao, myConexao);
                        objPre_DFe_NFe_Emit.Pre_DFe_NFe = objPre_DFe_NFe;
                        // The issuer is identified by CNPJ or CPF. Any choice other than CNPJ is
                        // stored as CPF, and the unused column gets an empty string rather than
                        // null.
                        if (objNFeProc.NFe.infNFe.emit.ItemElementName == ItemChoiceType2.CNPJ)
                        {
                            objPre_DFe_NFe_Emit.CNPJ = objNFeProc.NFe.infNFe.emit.Item;
                            objPre_DFe_NFe_Emit.CPF = string.Empty;
                        }
                        else
                        {
                            objPre_DFe_NFe_Emit.CNPJ = string.Empty;
                            objPre_DFe_NFe_Emit.CPF = objNFeProc.NFe.infNFe.emit.Item;
                        }
                        objPre_DFe_NFe_Emit.xNome = objNFeProc.NFe.infNFe.emit.xNome;
                        // xFant and the other optional texts of the issuer (xCpl, fone, IEST, IM,
                        // CNAE) become empty strings when the extension reports them as null or
                        // blank, so none of these columns receives null from this method.
                        if (!objNFeProc.NFe.infNFe.emit.xFant.IsNullOrWhiteSpace()) objPre_DFe_NFe_Emit.xFant = objNFeProc.NFe.infNFe.emit.xFant;
                        else objPre_DFe_NFe_Emit.xFant = string.Empty;
                        objPre_DFe_NFe_Emit.ender_xLgr = objNFeProc.NFe.infNFe.emit.enderEmit.xLgr;
                        objPre_DFe_NFe_Emit.ender_nro = objNFeProc.NFe.infNFe.emit.enderEmit.nro;
                        if (!objNFeProc.NFe.infNFe.emit.enderEmit.xCpl.IsNullOrWhiteSpace()) objPre_DFe_NFe_Emit.ender_xCpl = objNFeProc.NFe.infNFe.emit.enderEmit.xCpl;
                        else objPre_DFe_NFe_Emit.ender_xCpl = string.Empty;
                        objPre_DFe_NFe_Emit.ender_xBairro = objNFeProc.NFe.infNFe.emit.enderEmit.xBairro;
                        objPre_DFe_NFe_Emit.ender_cMun = objNFeProc.NFe.infNFe.emit.enderEmit.cMun;
                        objPre_DFe_NFe_Emit.ender_xMun = objNFeProc.NFe.infNFe.emit.enderEmit.xMun;
                        // UF is written with a plain ToString, so the enum member name itself is
                        // stored. cPais, just below, has the "Item" prefix removed like the other
                        // coded fields.
                        objPre_DFe_NFe_Emit.ender_UF = objNFeProc.NFe.infNFe.emit.enderEmit.UF.ToString();
                        objPre_DFe_NFe_Emit.ender_CEP = objNFeProc.NFe.infNFe.emit.enderEmit.CEP;
                        objPre_DFe_NFe_Emit.ender_cPais = objNFeProc.NFe.infNFe.emit.enderEmit.cPais.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_Emit.ender_xPais = objNFeProc.NFe.infNFe.emit.enderEmit.xPais.ToString();
                        if (!objNFeProc.NFe.infNFe.emit.enderEmit.fone.IsNullOrWhiteSpace()) objPre_DFe_NFe_Emit.ender_fone = objNFeProc.NFe.infNFe.emit.enderEmit.fone;
                        else objPre_DFe_NFe_Emit.ender_fone = string.Empty;
                        objPre_DFe_NFe_Emit.IE = objNFeProc.NFe.infNFe.emit.IE;
                        if (!objNFeProc.NFe.infNFe.emit.IEST.IsNullOrWhiteSpace()) objPre_DFe_NFe_Emit.IEST = objNFeProc.NFe.infNFe.emit.IEST;
                        else objPre_DFe_NFe_Emit.IEST = string.Empty;
                        if (!objNFeProc.NFe.infNFe.emit.IM.IsNullOrWhiteSpace()) objPre_DFe_NFe_Emit.IM = objNFeProc.NFe.infNFe.emit.IM;
                        else objPre_DFe_NFe_Emit.IM = string.Empty;
                        if (!objNFeProc.NFe.infNFe.emit.CNAE.IsNullOrWhiteSpace()) objPre_DFe_NFe_Emit.CNAE = objNFeProc.NFe.infNFe.emit.CNAE;
                        else objPre_DFe_NFe_Emit.CNAE = string.Empty;
                        objPre_DFe_NFe_Emit.CRT = objNFeProc.NFe.infNFe.emit.CRT.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_Emit.Inserir();

                        // Recipient data is stored only when the stored tpNf is "0". For other
                        // notes no Dest row is written, although dest was already read for the
                        // branch check above.
                        if (objPre_DFe_NFe_IDE.tpNf == "0")
                        {
                            clsPre_DFe_NFe_Dest objPre_DFe_NFe_Dest = new clsPre_DFe_NFe_Dest(mySessao, myConexao);
                            objPre_DFe_NFe_Dest.Pre_DFe_NFe = objPre_DFe_NFe;
                            // Unlike the issuer, the recipient has three outcomes: CNPJ, CPF, or
                            // any other identification, in which case both columns are empty.
                            if (objNFeProc.NFe.infNFe.dest.ItemElementName == ItemChoiceType3.CNPJ)
                            {
                                objPre_DFe_NFe_Dest.CNPJ = objNFeProc.NFe.infNFe.dest.Item;
                                objPre_DFe_NFe_Dest.CPF = string.Empty;
                            }
                            else if (objNFeProc.NFe.infNFe.dest.ItemElementName == ItemChoiceType3.CPF)
                            {
                                objPre_DFe_NFe_Dest.CNPJ = string.Empty;
                                objPre_DFe_NFe_Dest.CPF = objNFeProc.NFe.infNFe.dest.Item;
                            }
                            else
                            {
                                objPre_DFe_NFe_Dest.CNPJ = string.Empty;
                                objPre_DFe_NFe_Dest.CPF = string.Empty;
                            }
                            objPre_DFe_NFe_Dest.xNome = objNFeProc.NFe.infNFe.dest.xNome;
                            objPre_DFe_NFe_Dest.ender_xLgr = objNFeProc.NFe.infNFe.dest.enderDest.xLgr;
                            objPre_DFe_NFe_Dest.ender_nro = objNFeProc.NFe.infNFe.dest.enderDest.nro;
                            if (!objNFeProc.NFe.infNFe.dest.enderDest.xCpl.IsNullOrWhiteSpace()) objPre_DFe_NFe_Dest.ender_xCpl = objNFeProc.NFe.infNFe.dest.enderDest.xCpl;
                            else objPre_DFe_NFe_Dest.ender_xCpl = string.Empty;
                            objPre_DFe_NFe_Dest.ender_xBairro = objNFeProc.NFe.infNFe.dest.enderDest.xBairro;
                            objPre_DFe_NFe_Dest.ender_cMun = objNFeProc.NFe.infNFe.dest.enderDest.cMun;
                            objPre_DFe_NFe_Dest.ender_xMun = objNFeProc.NFe.infNFe.dest.enderDest.xMun;
                            objPre_DFe_NFe_Dest.ender_UF = objNFeProc.NFe.infNFe.dest.enderDest.UF.ToString();
                            // The recipient's CEP is optional here and becomes an empty string
                            // when absent, while the issuer's CEP above is copied as it is.
                            if (!objNFeProc.NFe.infNFe.dest.enderDest.CEP.IsNullOrWhiteSpace()) objPre_DFe_NFe_Dest.ender_CEP = objNFeProc.NFe.infNFe.dest.enderDest.CEP;
                            else objPre_DFe_NFe_Dest.ender_CEP = string.Empty;
                            objPre_DFe_NFe_Dest.ender_cPais = objNFeProc.NFe.infNFe.dest.enderDest.cPais.ToString().Replace("Item", string.Empty);
                            objPre_DFe_NFe_Dest.ender_xPais = objNFeProc.NFe.infNFe.dest.enderDest.xPais.ToString();
                            if (!objNFeProc.NFe.infNFe.dest.enderDest.fone.IsNullOrWhiteSpace()) objPre_DFe_NFe_Dest.ender_fone = objNFeProc.NFe.infNFe.dest.enderDest.fone;
                            else objPre_DFe_NFe_Dest.ender_fone = string.Empty;
                            if (!objNFeProc.NFe.infNFe.dest.IE.IsNullOrWhiteSpace()) objPre_DFe_NFe_Dest.IE = objNFeProc.NFe.infNFe.dest.IE;
                            else objPre_DFe_NFe_Dest.IE = string.Empty;
                            if (!objNFeProc.NFe.infNFe.dest.ISUF.IsNullOrWhiteSpace()) objPre_DFe_NFe_Dest.ISUF = objNFeProc.NFe.infNFe.dest.ISUF;
                            else objPre_DFe_NFe_Dest.ISUF = string.Empty;
                            if (!objNFeProc.NFe.infNFe.dest.IM.IsNullOrWhiteSpace()) objPre_DFe_NFe_Dest.IM = objNFeProc.NFe.infNFe.dest.IM;
                            else objPre_DFe_NFe_Dest.IM = string.Empty;
                            if (!objNFeProc.NFe.infNFe.dest.email.IsNullOrWhiteSpace()) objPre_DFe_NFe_Dest.email = objNFeProc.NFe.infNFe.dest.email;
                            else objPre_DFe_NFe_Dest.email = string.Empty;
                            objPre_DFe_NFe_Dest.Inserir();
                        }

                        // Each det element produces one Det row followed by its product row, its
                        // ICMS and IPI rows, and one PIS and one COFINS row. The Det row is
                        // inserted first because all of these are linked to it.
                        foreach (var objDet in objNFeProc.NFe.infNFe.det)
                        {
                            clsPre_DFe_NFe_Det objPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                            objPre_DFe_NFe_Det.Pre_DFe_NFe = objPre_DFe_NFe;
                            // nItem arrives as text and is converted to int. A non-numeric value
                            // throws and rolls back the whole note.
                            objPre_DFe_NFe_Det.nItem = Convert.ToInt32(objDet.nItem);
                            if (objDet.infAdProd != null) objPre_DFe_NFe_Det.infAdProd = objDet.infAdProd;
                            else objPre_DFe_NFe_Det.infAdProd = string.Empty;
                            objPre_DFe_NFe_Det.Inserir();

                            clsPre_DFe_NFe_Det_Prod objPre_DFe_NFe_Det_Prod = new clsPre_DFe_NFe_Det_Prod(mySessao, myConexao);
                            objPre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                            objPre_DFe_NFe_Det_Prod.cProd = objDet.prod.cProd;
                            objPre_DFe_NFe_Det_Prod.cEAN = objDet.prod.cEAN;
                            objPre_DFe_NFe_Det_Prod.xProd = objDet.prod.xProd;
                            objPre_DFe_NFe_Det_Prod.NCM = objDet.prod.NCM;
                            // Several NVE codes share one column, joined with "|". For codes
                            // AA0001 and AB0002 the loop builds "AA0001|AB0002|" (14 characters),
                            // and CALTARIX_Pegar_Esquerda is called with 13, the length without
                            // the separator added by the last pass. A null or empty array stores
                            // an empty string.
                            if (objDet.prod.NVE != null && objDet.prod.NVE.Length > 0)
                            {
                                string sNVE = string.Empty;
                                foreach (string sTemp in objDet.prod.NVE)
                                {
                                    sNVE += sTemp + "|";
                                }
                                sNVE = sNVE.CALTARIX_Pegar_Esquerda(sNVE.Length - 1);
                                objPre_DFe_NFe_Det_Prod.NVE = sNVE;
                            }
                            else objPre_DFe_NFe_Det_Prod.NVE = string.Empty;
                            if (!objDet.prod.EXTIPI.IsNullOrWhiteSpace()) objPre_DFe_NFe_Det_Prod.EXTIPI = objDet.prod.EXTIPI;
                            else objPre_DFe_NFe_Det_Prod.EXTIPI = string.Empty;
                            if (!objDet.prod.CEST.IsNullOrWhiteSpace()) objPre_DFe_NFe_Det_Prod.CEST = objDet.prod.CEST;
                            else objPre_DFe_NFe_Det_Prod.CEST = string.Empty;
                            objPre_DFe_NFe_Det_Prod.CFOP = objDet.prod.CFOP;
                            objPre_DFe_NFe_Det_Prod.uCom = objDet.prod.uCom;
                            objPre_DFe_NFe_Det_Prod.qCom = Convert.ToDouble(objDet.prod.qCom, us);
                            objPre_DFe_NFe_Det_Prod.vUnCom = Convert.ToDouble(objDet.prod.vUnCom, us);
                            objPre_DFe_NFe_Det_Prod.vProd = Convert.ToDouble(objDet.prod.vProd, us);
                            objPre_DFe_NFe_Det_Prod.cEANTrib = objDet.prod.cEANTrib;
                            objPre_DFe_NFe_Det_Prod.uTrib = objDet.prod.uTrib;
                            objPre_DFe_NFe_Det_Prod.qTrib = Convert.ToDouble(objDet.prod.qTrib, us);
                            objPre_DFe_NFe_Det_Prod.vUnTrib = Convert.ToDouble(objDet.prod.vUnTrib, us);
                            objPre_DFe_NFe_Det_Prod.vFrete = Convert.ToDouble(objDet.prod.vFrete, us);
                            objPre_DFe_NFe_Det_Prod.vSeg = Convert.ToDouble(objDet.prod.vSeg, us);
                            objPre_DFe_NFe_Det_Prod.vDesc = Convert.ToDouble(objDet.prod.vDesc, us);
                            objPre_DFe_NFe_Det_Prod.vOutro = Convert.ToDouble(objDet.prod.vOutro, us);
                            objPre_DFe_NFe_Det_Prod.indTot = objDet.prod.indTot.ToString().Replace("Item", string.Empty);
                            if (!objDet.prod.xPed.IsNullOrWhiteSpace()) objPre_DFe_NFe_Det_Prod.xPed = objDet.prod.xPed;
                            else objPre_DFe_NFe_Det_Prod.xPed = string.Empty;
                            if (!objDet.prod.nItemPed.IsNullOrWhiteSpace()) objPre_DFe_NFe_Det_Prod.nItemPed = objDet.prod.nItemPed;
                            else objPre_DFe_NFe_Det_Prod.nItemPed = string.Empty;
                            if (!objDet.prod.nFCI.IsNullOrWhiteSpace()) objPre_DFe_NFe_Det_Prod.nFCI = objDet.prod.nFCI;
                            else objPre_DFe_NFe_Det_Prod.nFCI = string.Empty;
                            objPre_DFe_NFe_Det_Prod.Inserir();

                            // imposto.Items holds the item's tax groups as untyped objects. Only
                            // ICMS and IPI groups are handled here, and any other group type in
                            // the array is passed over. PIS and COFINS are read from their own
                            // properties after this loop.
                            foreach (object objICMS in objDet.imposto.Items)
                            {
                                // One ICMS row per ICMS group. The concrete group is found by its
                                // runtime type and passed to the matching _Importar_NFe_CST_CSOSN
                                // overload. If none of the listed types matches, the row is still
                                // inserted with only its Det link assigned.
                                if (objICMS is TNFeInfNFeDetImpostoICMS)
                                {
                                    clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST = new clsPre_DFe_NFe_Det_ICMS(mySessao, myConexao);
                                    objPre_DFe_NFe_Det_ICMSCST.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;

                                    TNFeInfNFeDetImpostoICMS itemCST = (TNFeInfNFeDetImpostoICMS)objICMS;
                                    if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMS00)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMS00)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMS10)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMS10)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMS20)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMS20)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMS30)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMS30)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMS40)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMS40)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMS51)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMS51)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMS60)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMS60)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMS70)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMS70)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMS90)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMS90)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMSPart)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMSPart)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMSSN101)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMSSN101)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMSSN102)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMSSN102)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMSSN201)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMSSN201)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMSSN202)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMSSN202)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMSSN500)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMSSN500)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMSSN900)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMSSN900)itemCST.Item, us);
                                    }
                                    else if (itemCST.Item is TNFeInfNFeDetImpostoICMSICMSST)
                                    {
                                        _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMSCST, (TNFeInfNFeDetImpostoICMSICMSST)itemCST.Item, us);
                                    }
                                    objPre_DFe_NFe_Det_ICMSCST.Inserir();
                                }
                                else if (objICMS is TIpi)
                                {
                                    // One IPI row per IPI group. The five numeric fields are
                                    // zeroed first, so the non-taxed variant, which carries only a
                                    // CST, stores zeros for all of them.
                                    clsPre_DFe_NFe_Det_IPI objPre_DFe_NFe_Det_IPI = new clsPre_DFe_NFe_Det_IPI(mySessao, myConexao);
                                    objPre_DFe_NFe_Det_IPI.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;

                                    TIpi itemIPI = (TIpi)objICMS;
                                    objPre_DFe_NFe_Det_IPI.cEnq = itemIPI.cEnq;
                                    // CNPJProd, cSelo and qSelo are optional. They become empty
                                    // strings when null; otherwise their ToString text is stored.
                                    if (itemIPI.CNPJProd != null) objPre_DFe_NFe_Det_IPI.CNPJProd = itemIPI.CNPJProd.ToString();
                                    else objPre_DFe_NFe_Det_IPI.CNPJProd = string.Empty;
                                    if (itemIPI.cSelo != null) objPre_DFe_NFe_Det_IPI.cSelo = itemIPI.cSelo.ToString();
                                    else objPre_DFe_NFe_Det_IPI.cSelo = string.Empty;
                                    if (itemIPI.qSelo != null) objPre_DFe_NFe_Det_IPI.qSelo = itemIPI.qSelo.ToString();
                                    else objPre_DFe_NFe_Det_IPI.qSelo = string.Empty;

                                    objPre_DFe_NFe_Det_IPI.vIPI = 0;
                                    objPre_DFe_NFe_Det_IPI.pIPI = 0;
                                    objPre_DFe_NFe_Det_IPI.qUnid = 0;
                                    objPre_DFe_NFe_Det_IPI.vBC = 0;
                                    objPre_DFe_NFe_Det_IPI.vUnid = 0;

                                    if (itemIPI.Item is TIpiIPINT)
                                    {
                                        TIpiIPINT itemIue = (TIpiIPINT)itemIPI.Item;
                                        objPre_DFe_NFe_Det_IPI.CST = itemIue.CST.ToString().Replace("Item", string.Empty);
                                    }
                                    else if (itemIPI.Item is TIpiIPITrib)
                                    {
                                        TIpiIPITrib itemIpiTrib = (TIpiIPITrib)itemIPI.Item;
                                        objPre_DFe_NFe_Det_IPI.CST = itemIpiTrib.CST.ToString().Replace("Item", string.Empty);
                                        objPre_DFe_NFe_Det_IPI.vIPI = Convert.ToDouble(itemIpiTrib.vIPI, us);
                                        // Items and ItemsElementName are parallel arrays
                                        // describing an XML choice: ItemsElementName[j] names what
                                        // Items[j] holds. Items {"100.00", "10.0000"} with names
                                        // {vBC, pIPI} set vBC = 100 and pIPI = 10. Names that are
                                        // absent leave the zeros set above.
                                        for (int j = 0; j < itemIpiTrib.Items.Length; j++)
                                        {
                                            if (itemIpiTrib.ItemsElementName[j] == ItemsChoiceType.pIPI) objPre_DFe_NFe_Det_IPI.pIPI = Convert.ToDouble(itemIpiTrib.Items[j], us);
                                            else if (itemIpiTrib.ItemsElementName[j] == ItemsChoiceType.qUnid) objPre_DFe_NFe_Det_IPI.qUnid = Convert.ToDouble(itemIpiTrib.Items[j], us);
                                            else if (itemIpiTrib.ItemsElementName[j] == ItemsChoiceType.vBC) objPre_DFe_NFe_Det_IPI.vBC = Convert.ToDouble(itemIpiTrib.Items[j], us);
                                            else if (itemIpiTrib.ItemsElementName[j] == ItemsChoiceType.vUnid) objPre_DFe_NFe_Det_IPI.vUnid = Convert.ToDouble(itemIpiTrib.Items[j], us);
                                        }
                                    }
                                    objPre_DFe_NFe_Det_IPI.Inserir();
                                }
                            }

                            // The PIS numbers are zeroed before the group is inspected, so only
                            // values the group actually carries end up non-zero, and the non-taxed
                            // group sets only CST. objDet.imposto.PIS is read without a null
                            // check, so an item with no PIS group throws and the whole note is
                            // rolled back.
                            clsPre_DFe_NFe_Det_PIS objPre_DFe_NFe_Det_PIS = new clsPre_DFe_NFe_Det_PIS(mySessao, myConexao);
                            objPre_DFe_NFe_Det_PIS.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                            objPre_DFe_NFe_Det_PIS.pPIS = 0;
                            objPre_DFe_NFe_Det_PIS.qBCProd = 0;
                            objPre_DFe_NFe_Det_PIS.vAliqProd = 0;
                            objPre_DFe_NFe_Det_PIS.vBC = 0;
                            objPre_DFe_NFe_Det_PIS.vPIS = 0;
                            // The group type decides which fields are read. Aliq supplies rate,
                            // base and value. Outr supplies the value plus a choice in Items. Qtde
                            // supplies the quantity base, the per-unit rate and the value.
                            if (objDet.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISAliq)
                            {
                                TNFeInfNFeDetImpostoPISPISAliq oPISAliq = (TNFeInfNFeDetImpostoPISPISAliq)objDet.imposto.PIS.Item;
                                objPre_DFe_NFe_Det_PIS.CST = oPISAliq.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_PIS.pPIS = Convert.ToDouble(oPISAliq.pPIS, us);
                                objPre_DFe_NFe_Det_PIS.vBC = Convert.ToDouble(oPISAliq.vBC, us);
                                objPre_DFe_NFe_Det_PIS.vPIS = Convert.ToDouble(oPISAliq.vPIS, us);
                            }
                            else if (objDet.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISNT)
                            {
                                TNFeInfNFeDetImpostoPISPISNT oPISQtde = (TNFeInfNFeDetImpostoPISPISNT)objDet.imposto.PIS.Item;
                                objPre_DFe_NFe_Det_PIS.CST = oPISQtde.CST.ToString().Replace("Item", string.Empty);
                            }
                            else if (objDet.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISOutr)
                            {
                                TNFeInfNFeDetImpostoPISPISOutr oPISOutr = (TNFeInfNFeDetImpostoPISPISOutr)objDet.imposto.PIS.Item;
                                objPre_DFe_NFe_Det_PIS.CST = oPISOutr.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_PIS.vPIS = Convert.ToDouble(oPISOutr.vPIS, us);
                                // This uses the same parallel-array choice as the IPI block: a
                                // name of pPIS at index i means Items[i] is the rate, qBCProd
                                // means it is the quantity base, and so on. Names that are absent
                                // keep their zero.
                                for (int i = 0; i < oPISOutr.Items.Length; i++)
                                {
                                    if (oPISOutr.ItemsElementName[i] == ItemsChoiceType1.pPIS) objPre_DFe_NFe_Det_PIS.pPIS = Convert.ToDouble(oPISOutr.Items[i], us);
                                    else if (oPISOutr.ItemsElementName[i] == ItemsChoiceType1.qBCProd) objPre_DFe_NFe_Det_PIS.qBCProd = Convert.ToDouble(oPISOutr.Items[i], us);
                                    else if (oPISOutr.ItemsElementName[i] == ItemsChoiceType1.vAliqProd) objPre_DFe_NFe_Det_PIS.vAliqProd = Convert.ToDouble(oPISOutr.Items[i], us);
                                    else if (oPISOutr.ItemsElementName[i] == ItemsChoiceType1.vBC) objPre_DFe_NFe_Det_PIS.vBC = Convert.ToDouble(oPISOutr.Items[i], us);
                                }
                            }
                            else if (objDet.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISQtde)
                            {
                                TNFeInfNFeDetImpostoPISPISQtde oPISQtde = (TNFeInfNFeDetImpostoPISPISQtde)objDet.imposto.PIS.Item;
                                objPre_DFe_NFe_Det_PIS.CST = oPISQtde.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_PIS.qBCProd = Convert.ToDouble(oPISQtde.qBCProd, us);
                                objPre_DFe_NFe_Det_PIS.vAliqProd = Convert.ToDouble(oPISQtde.vAliqProd, us);
                                objPre_DFe_NFe_Det_PIS.vPIS = Convert.ToDouble(oPISQtde.vPIS, us);
                            }
                            objPre_DFe_NFe_Det_PIS.Inserir();

                            // COFINS follows the PIS handling step for step, with its own group
                            // types and the ItemsChoiceType3 choice enum. The same zero defaults
                            // apply, and the group is likewise read without a null check.
                            clsPre_DFe_NFe_Det_COFINS objPre_DFe_NFe_Det_COFINS = new clsPre_DFe_NFe_Det_COFINS(mySessao, myConexao);
                            objPre_DFe_NFe_Det_COFINS.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                            objPre_DFe_NFe_Det_COFINS.pCOFINS = 0;
                            objPre_DFe_NFe_Det_COFINS.qBCProd = 0;
                            objPre_DFe_NFe_Det_COFINS.vAliqProd = 0;
                            objPre_DFe_NFe_Det_COFINS.vBC = 0;
                            objPre_DFe_NFe_Det_COFINS.vCOFINS = 0;
                            if (objDet.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSAliq)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSAliq oAliq = (TNFeInfNFeDetImpostoCOFINSCOFINSAliq)objDet.imposto.COFINS.Item;
                                objPre_DFe_NFe_Det_COFINS.CST = oAliq.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_COFINS.pCOFINS = Convert.ToDouble(oAliq.pCOFINS, us);
                                objPre_DFe_NFe_Det_COFINS.vBC = Convert.ToDouble(oAliq.vBC, us);
                                objPre_DFe_NFe_Det_COFINS.vCOFINS = Convert.ToDouble(oAliq.vCOFINS, us);
                            }
                            else if (objDet.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSNT)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSNT oNT = (TNFeInfNFeDetImpostoCOFINSCOFINSNT)objDet.imposto.COFINS.Item;
                                objPre_DFe_NFe_Det_COFINS.CST = oNT.CST.ToString().Replace("Item", string.Empty);
                            }
                            else if (objDet.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSOutr)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSOutr oOutr = (TNFeInfNFeDetImpostoCOFINSCOFINSOutr)objDet.imposto.COFINS.Item;
                                objPre_DFe_NFe_Det_COFINS.CST = oOutr.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_COFINS.vCOFINS = Convert.ToDouble(oOutr.vCOFINS, us);
                                for (int i = 0; i < oOutr.Items.Length; i++)
                                {
                                    if (oOutr.ItemsElementName[i] == ItemsChoiceType3.pCOFINS) objPre_DFe_NFe_Det_COFINS.pCOFINS = Convert.ToDouble(oOutr.Items[i], us);
                                    else if (oOutr.ItemsElementName[i] == ItemsChoiceType3.qBCProd) objPre_DFe_NFe_Det_COFINS.qBCProd = Convert.ToDouble(oOutr.Items[i], us);
                                    else if (oOutr.ItemsElementName[i] == ItemsChoiceType3.vAliqProd) objPre_DFe_NFe_Det_COFINS.vAliqProd = Convert.ToDouble(oOutr.Items[i], us);
                                    else if (oOutr.ItemsElementName[i] == ItemsChoiceType3.vBC) objPre_DFe_NFe_Det_COFINS.vBC = Convert.ToDouble(oOutr.Items[i], us);
                                }
                            }
                            else if (objDet.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSQtde)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSQtde oQtde = (TNFeInfNFeDetImpostoCOFINSCOFINSQtde)objDet.imposto.COFINS.Item;
                                objPre_DFe_NFe_Det_COFINS.CST = oQtde.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_COFINS.qBCProd = Convert.ToDouble(oQtde.qBCProd, us);
                                objPre_DFe_NFe_Det_COFINS.vAliqProd = Convert.ToDouble(oQtde.vAliqProd, us);
                                objPre_DFe_NFe_Det_COFINS.vCOFINS = Convert.ToDouble(oQtde.vCOFINS, us);
                            }
                            objPre_DFe_NFe_Det_COFINS.Inserir();
                        }

                        // One totals row per note, copied from ICMSTot with the "en" culture. A
                        // total that is absent from the XML is stored as 0. The values are copied
                        // as given, not recomputed from the item rows.
                        clsPre_DFe_NFe_Total objPre_DFe_NFe_Total = new clsPre_DFe_NFe_Total(mySessao, myConexao);
                        objPre_DFe_NFe_Total.Pre_DFe_NFe = objPre_DFe_NFe;
                        objPre_DFe_NFe_Total.vBC = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vBC, us);
                        objPre_DFe_NFe_Total.vICMS = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vICMS, us);
                        objPre_DFe_NFe_Total.vICMSDeson = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vICMSDeson, us);
                        objPre_DFe_NFe_Total.vFCP = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vFCP, us);
                        objPre_DFe_NFe_Total.vBCST = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vBCST, us);
                        objPre_DFe_NFe_Total.vST = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vST, us);
                        objPre_DFe_NFe_Total.vFCPST = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vFCPST, us);
                        objPre_DFe_NFe_Total.vFCPSTRet = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vFCPSTRet, us);
                        objPre_DFe_NFe_Total.vProd = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vProd, us);
                        objPre_DFe_NFe_Total.vFrete = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vFrete, us);
                        objPre_DFe_NFe_Total.vSeg = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vSeg, us);
                        objPre_DFe_NFe_Total.vDesc = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vDesc, us);
                        objPre_DFe_NFe_Total.vII = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vII, us);
                        objPre_DFe_NFe_Total.vIPI = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vIPI, us);
                        objPre_DFe_NFe_Total.vIPIDevol = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vIPIDevol, us);
                        objPre_DFe_NFe_Total.vPIS = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vPIS, us);
                        objPre_DFe_NFe_Total.vCOFINS = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vCOFINS, us);
                        objPre_DFe_NFe_Total.vOutro = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vOutro, us);
                        objPre_DFe_NFe_Total.vNF = Convert.ToDouble(objNFeProc.NFe.infNFe.total.ICMSTot.vNF, us);
                        objPre_DFe_NFe_Total.Inserir();

                        // Billing is optional at two levels. A note with no cobr, or with a cobr
                        // that has no dup, writes no installment rows.
                        if (objNFeProc.NFe.infNFe.cobr != null)
                        {
                            if (objNFeProc.NFe.infNFe.cobr.dup != null)
                            {
                                // Each duplicate produces two rows: a Cobr_Dup copy of the XML
                                // values, and a Cobr_Dup_Efetivo row with the same due date and
                                // value. Both are linked to the note only, not to each other.
                                foreach (TNFeInfNFeCobrDup objDup in objNFeProc.NFe.infNFe.cobr.dup)
                                {
                                    clsPre_DFe_NFe_Cobr_Dup objPre_DFe_NFe_Cobr_Dup = new clsPre_DFe_NFe_Cobr_Dup(mySessao, myConexao);
                                    objPre_DFe_NFe_Cobr_Dup.Pre_DFe_NFe = objPre_DFe_NFe;
                                    // A missing due date falls back to the note's emission date,
                                    // so every installment row has a date. The same fallback is
                                    // repeated for the Efetivo row.
                                    if (!string.IsNullOrWhiteSpace(objDup.dVenc)) objPre_DFe_NFe_Cobr_Dup.dVenc = Convert.ToDateTime(objDup.dVenc);
                                    else objPre_DFe_NFe_Cobr_Dup.dVenc = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi);
                                    if (!string.IsNullOrWhiteSpace(objDup.nDup)) objPre_DFe_NFe_Cobr_Dup.nDup = objDup.nDup;
                                    else objPre_DFe_NFe_Cobr_Dup.nDup = string.Empty;
                                    objPre_DFe_NFe_Cobr_Dup.vDup = Convert.ToDouble(objDup.vDup, us);
                                    objPre_DFe_NFe_Cobr_Dup.Inserir();

                                    clsPre_DFe_NFe_Cobr_Dup_Efetivo objPre_DFe_NFe_Cobr_Dup_Efetivo = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(mySessao, myConexao);
                                    objPre_DFe_NFe_Cobr_Dup_Efetivo.Pre_DFe_NFe = objPre_DFe_NFe;
                                    if (!string.IsNullOrWhiteSpace(objDup.dVenc)) objPre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento = Convert.ToDateTime(objDup.dVenc);
                                    else objPre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi);
                                    objPre_DFe_NFe_Cobr_Dup_Efetivo.Valor = Convert.ToDouble(objDup.vDup, us);
                                    objPre_DFe_NFe_Cobr_Dup_Efetivo.Inserir();
                                }
                            }
                        }

                        // Additional information is optional. When infAdic is present, each of its
                        // two texts becomes an empty string if it is blank.
                        if (objNFeProc.NFe.infNFe.infAdic != null)
                        {
                            clsPre_DFe_NFe_infAdic objPre_DFe_NFe_infAdic = new clsPre_DFe_NFe_infAdic(mySessao, myConexao);
                            objPre_DFe_NFe_infAdic.Pre_DFe_NFe = objPre_DFe_NFe;
                            if (!string.IsNullOrWhiteSpace(objNFeProc.NFe.infNFe.infAdic.infAdFisco)) objPre_DFe_NFe_infAdic.infAdFisco = objNFeProc.NFe.infNFe.infAdic.infAdFisco;
                            else objPre_DFe_NFe_infAdic.infAdFisco = string.Empty;
                            if (!string.IsNullOrWhiteSpace(objNFeProc.NFe.infNFe.infAdic.infCpl)) objPre_DFe_NFe_infAdic.infCpl = objNFeProc.NFe.infNFe.infAdic.infCpl;
                            else objPre_DFe_NFe_infAdic.infCpl = string.Empty;
                            objPre_DFe_NFe_infAdic.Inserir();
                        }
                        // The commit comes only after every row has been inserted. Reaching this
                        // line is the only way the note's rows are kept.
                        myConexao.Transacao_Commit(false);
                    }
                }
                // Reached for three outcomes the return value cannot tell apart: the note was
                // stored, it does not concern the branch, or it was already stored. Only a
                // non-null out parameter marks the first.
                return null;
            }
            catch (Exception ex)
            {
                // Failures before Transacao_Begin, such as missing elements in the branch check or
                // an error in the key lookup, happen outside any transaction, so the rollback runs
                // only when one is open. After a rollback objPre_DFe_NFe may still point at the
                // header whose insert was undone, so callers must check the returned exception
                // first.
                if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Each overload copies one concrete ICMS group into the ICMS row and assigns all 23 of its
        /// fields, giving empty strings or zeros to those the group lacks, so every stored row has
        /// the same shape whatever the group. Groups that carry a CST leave CSOSN empty, and the
        /// ICMSSN groups leave CST empty. For ICMS00 only the own-operation base, rate and value
        /// are taken.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS00 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            // With the "en" culture, a vBC of "1000.00" and a pICMS of "18.00" store 1000 and 18.
            // vICMS is copied as given, not computed from them.
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDouble(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDouble(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDouble(itemCST.vICMS, en);

            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS10 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDouble(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDouble(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDouble(itemCST.vICMS, en);

            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDouble(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDouble(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDouble(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDouble(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDouble(itemCST.vICMSST, en);

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMS20 carries the own-operation fields together with the base reduction pRedBC and the
        /// relief value and reason. The ST block and everything after the relief fields are
        /// defaulted.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS20 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDouble(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDouble(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDouble(itemCST.vICMS, en);

            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDouble(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDouble(itemCST.vICMSDeson, en);
            // The relief reason is stored as its enum member name with "Item" removed, so a member
            // named Item9 becomes "9".
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = itemCST.motDesICMS.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMS30 has no own-operation base, rate or value, so those are zeroed and modBC is empty.
        /// The ST block and the relief value and reason are copied.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS30 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;

            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDouble(itemCST.pMVAST,en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDouble(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDouble(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDouble(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDouble(itemCST.vICMSST, en);

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDouble(itemCST.vICMSDeson, en);
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = itemCST.motDesICMS.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMS40 carries only origin, CST and the relief value and reason. Every base, rate and ST
        /// field is zero or empty.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS40 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;

            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDouble(itemCST.vICMSDeson, en);
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = itemCST.motDesICMS.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMS51 carries the own-operation fields, the reduction pRedBC and the deferral trio
        /// vICMSOp, pDif and vICMSDif. Relief is defaulted because this group has no relief fields.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS51 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDouble(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDouble(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDouble(itemCST.vICMS, en);

            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDouble(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = Convert.ToDouble(itemCST.vICMSOp, en);
            objPre_DFe_NFe_Det_ICMSCST.pDif = Convert.ToDouble(itemCST.pDif, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = Convert.ToDouble(itemCST.vICMSDif, en);

            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMS60 carries only the base and value of ST retained earlier (vBCSTRet, vICMSSTRet).
        /// All own-operation and ST calculation fields are defaulted.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS60 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;

            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;

            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = Convert.ToDouble(itemCST.vBCSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = Convert.ToDouble(itemCST.vICMSSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMS70 carries the own-operation fields, the full ST block, the reduction and the
        /// relief. Only deferral, retained ST and the credit fields are defaulted.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS70 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDouble(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDouble(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDouble(itemCST.vICMS, en);

            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDouble(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDouble(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDouble(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDouble(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDouble(itemCST.vICMSST, en);

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDouble(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDouble(itemCST.vICMSDeson, en);
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = itemCST.motDesICMS.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMS90 fills the same set of fields as ICMS70. The XML values it copies can be absent,
        /// in which case the numeric ones become 0.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS90 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDouble(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDouble(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDouble(itemCST.vICMS, en);

            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDouble(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDouble(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDouble(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDouble(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDouble(itemCST.vICMSST, en);

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDouble(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDouble(itemCST.vICMSDeson, en);
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = itemCST.motDesICMS.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMSPart copies the own-operation fields, the ST block and the reduction. Relief,
        /// deferral, retained ST and credit are defaulted, and fields of the group that have no
        /// column on the ICMS row are not stored.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSPart itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDouble(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDouble(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDouble(itemCST.vICMS, en);

            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDouble(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDouble(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDouble(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDouble(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDouble(itemCST.vICMSST, en);

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDouble(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMSSN101 carries origin, CSOSN and the credit pair pCredSN and vCredICMSSN. CST is set
        /// empty here, so a reader can use CST or CSOSN to tell which kind of group produced the
        /// row.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN101 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.CST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;

            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;

            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            // CSOSN is stored as the member name with "Item" removed, so a member named Item101
            // becomes "101".
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = Convert.ToDouble(itemCST.pCredSN, en);
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = Convert.ToDouble(itemCST.vCredICMSSN, en);
        }
        /// <summary>
        /// ICMSSN102 carries only origin and CSOSN. Every numeric field, including the credit pair,
        /// is stored as zero.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN102 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.CST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;

            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;

            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMSSN201 carries CSOSN, the ST block and the credit pair. There are no own-operation
        /// fields, so those are zero or empty.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN201 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.CST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;

            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDouble(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDouble(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDouble(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDouble(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDouble(itemCST.vICMSST, en);

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;

            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = Convert.ToDouble(itemCST.pCredSN, en);
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = Convert.ToDouble(itemCST.vCredICMSSN, en);
        }
        /// <summary>
        /// ICMSSN202 carries CSOSN and the ST block without the credit pair, which is stored as
        /// zero.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN202 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.CST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;

            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDouble(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDouble(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDouble(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDouble(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDouble(itemCST.vICMSST, en);

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;

            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMSSN500 carries CSOSN and the retained-ST base and value, like ICMS60 does for CST
        /// groups.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN500 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.CST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;

            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;

            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = Convert.ToDouble(itemCST.vBCSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = Convert.ToDouble(itemCST.vICMSSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
        /// <summary>
        /// ICMSSN900 is the widest ICMSSN group: it copies the own-operation fields, the ST block,
        /// the reduction and the credit pair. CST stays empty while CSOSN is set.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN900 itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.CST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDouble(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDouble(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDouble(itemCST.vICMS, en);

            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDouble(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDouble(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDouble(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDouble(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDouble(itemCST.vICMSST, en);

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDouble(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;

            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = Convert.ToDouble(itemCST.pCredSN, en);
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = Convert.ToDouble(itemCST.vCredICMSSN, en);
        }
        /// <summary>
        /// ICMSST carries a CST and the retained-ST base and value. All own-operation and ST
        /// calculation fields are defaulted and CSOSN is empty.
        /// </summary>
        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSST itemCST, CultureInfo en)
        {
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);

            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;

            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;

            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;

            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;

            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = Convert.ToDouble(itemCST.vBCSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = Convert.ToDouble(itemCST.vICMSSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }


        /// <summary>
        /// Progresso_Atual counts from 1 up to Maximo, the number of XML files found, including
        /// files that later fail. Filial is the branch passed to Importar_Diretorio and is the same
        /// object for every file in a run.
        /// </summary>
        public class Importar_Diretorio_Progresso_EventArgs : EventArgs
        {
            public clsFilial Filial { get; set; } = null;
            public string Arquivo_Atual { get; set; } = string.Empty;
            public int Progresso_Atual { get; set; } = 0;
            public int Maximo {  get; set; } = 0;
        }
        /// <summary>
        /// When Sucesso is true, Erro and Exception keep their defaults. On failure Exception holds
        /// the unwrapped error, while the list returned by Importar_Diretorio holds a wrapper
        /// around it.
        /// </summary>
        public class Resultado_EventArgs : EventArgs
        {
            public string Arquivo_Atual { get; set; } = string.Empty;
            public bool Sucesso { get; set; } = false;
            public string Erro { get; set; } = string.Empty;
            public Exception Exception { get; set; } = null;
        }
    }
}
