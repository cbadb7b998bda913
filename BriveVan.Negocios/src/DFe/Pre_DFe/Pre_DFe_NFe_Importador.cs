/*
 * Imports authorized NF-e XML files into the Pre_DFe tables of one branch. Importar_Diretorio
 * walks every .xml under a folder, deserializes each file into a TNfeProc and passes it to
 * Importar_NFe, which writes the header and all of its child rows inside one transaction. After a
 * new insert, the loop tries to link the note to an existing purchase entry; any failure of that
 * link is ignored. It then copies the XML into the third-party repository and records the
 * generated path. Progress and the outcome of each file go out through two events, and failures
 * are collected into the returned list instead of being thrown.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using CALTARIX.NFe.Schemas.Std.PL_010f_v1_04;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe;
using BriveVan.Objetos.Pre_DFe.NFe;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    /// <summary>
    /// Takes mySessao and myConexao from ClasseBaseConexao. Every stored procedure, every entity
    /// Inserir call and the import transaction in this class use that one connection. Each child
    /// entity is built with the same session and connection.
    /// </summary>
    public class Pre_DFe_NFe_Importador
        : ClasseBaseConexao
    {
        // Eventos

        public event EventHandler<Importar_Diretorio_Progresso_EventArgs> Importar_Diretorio_Progresso;
        /// <summary>
        /// Payload of Importar_Diretorio_Progresso. The event is raised once per file, before that
        /// file is deserialized, so a handler sees the file about to be processed rather than one
        /// already finished. An exception thrown by a handler is not caught per file: it reaches
        /// the outer catch of Importar_Diretorio and ends the whole run.
        /// </summary>
        public class Importar_Diretorio_Progresso_EventArgs
            : EventArgs
        {
            /// <summary>
            /// The branch passed to Importar_Diretorio, repeated unchanged in every progress event
            /// of one run.
            /// </summary>
            public clsFilial Filial { get; set; }
            /// <summary>
            /// Full path as returned by Directory.GetFiles, which may point into a subfolder, not
            /// just a file name.
            /// </summary>
            public string Arquivo_Atual { get; set; } = string.Empty;
            /// <summary>
            /// One-based position of the current file. With three files the events carry 1, 2 and
            /// 3, so Progresso_Atual equals Maximo on the last one.
            /// </summary>
            public int Progresso_Atual { get; set; }
            /// <summary>
            /// Total number of .xml files found when the run starts. Files added to the folder
            /// during the run are neither counted nor processed.
            /// </summary>
            public int Maximo { get; set; }
        }

        /// <summary>
        /// Raised once per file after all of its steps, including the repository copy, so it always
        /// follows the progress event of the same file.
        /// </summary>
        public event EventHandler<Resultado_EventArgs> Importar_Diretorio_Resultado;
        /// <summary>
        /// Sucesso and Importado are independent. A file whose NF-e already exists, or does not
        /// concern the branch, ends with Sucesso true and Importado false. A newly imported file
        /// whose XML copy failed ends with Importado true and Sucesso false.
        /// </summary>
        public class Resultado_EventArgs
            : EventArgs
        {
            /// <summary>
            /// Same full path as in the progress event for this file.
            /// </summary>
            public string Arquivo_Atual { get; set; } = string.Empty;
            /// <summary>
            /// Set to false when deserialization, import or the repository copy fails. A failed
            /// association with an existing entry leaves it true.
            /// </summary>
            public bool Sucesso { get; set; }
            /// <summary>
            /// Short message that is also used as the prefix of the wrapper exception added to the
            /// list returned by Importar_Diretorio. It is empty while Sucesso is true.
            /// </summary>
            public string Erro { get; set; } = string.Empty;
            /// <summary>
            /// True only when Importar_NFe inserted a new record for this file in this run.
            /// </summary>
            public bool Importado { get; set; }
            /// <summary>
            /// The unwrapped exception from the failing step. The list returned by
            /// Importar_Diretorio holds a wrapper whose InnerException is this same object.
            /// </summary>
            public Exception Exception { get; set; }
        }

        // Construtores

        public Pre_DFe_NFe_Importador(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Pre_DFe_NFe_Importador(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Pre_DFe_NFe_Importador(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        // Métodos públicos

        public List<Exception> Importar_Diretorio(string sCaminho, clsFilial objFilial)
        {
            // Collects every failure of the run, so the method returns normally even when files
            // fail. An empty list means no file failed deserialization, import or the repository
            // copy; association failures are never recorded here.
            List<Exception> lstExceptions = new List<Exception>();

            // Outer guard. A failure outside the per-file handling stops the loop and is added to
            // the list as is, leaving later files unprocessed. Examples are a missing folder in
            // Directory.GetFiles, a failure in Pegar_Caminho_Base, or an exception from an event
            // handler.
            try
            {
                // SearchOption.AllDirectories also collects .xml files from every subfolder. The
                // pattern filters only by extension, so every .xml file, whatever its content,
                // goes through deserialization.
                string[] aFiles = Directory.GetFiles(sCaminho, "*.xml", SearchOption.AllDirectories);
                int iTotal = aFiles.Length;
                // Starts at one because the counter is reported before the file is handled and is
                // incremented only at the end of the iteration.
                int iAtual = 1;

                // Read once per run. A blank value turns off the whole repository step below for
                // every file.
                string sCaminho_Base_XML = Repositorio_DFe_Terceiros.Pegar_Caminho_Base(myConexao);

                foreach (string sArquivo in aFiles)
                {
                    // Filled only by Desserializar and used only when that call returns no
                    // exception.
                    TNfeProc objNFeProc;

                    // Progresso
                    Importar_Diretorio_Progresso_EventArgs objProgresso_EventArgs = new Importar_Diretorio_Progresso_EventArgs();
                    objProgresso_EventArgs.Filial = objFilial;
                    objProgresso_EventArgs.Arquivo_Atual = sArquivo;
                    objProgresso_EventArgs.Maximo = iTotal;
                    objProgresso_EventArgs.Progresso_Atual = iAtual;

                    Importar_Diretorio_Progresso?.Invoke(this, objProgresso_EventArgs);

                    // Resultado
                    Resultado_EventArgs objResultado_EventArgs = new Resultado_EventArgs();

                    // Starts as success; each failing step below sets it back to false.
                    objResultado_EventArgs.Sucesso = true;

                    // Errors are returned rather than thrown, so a null result is the only signal
                    // that objNFeProc can be used.
                    Exception objException = Desserializador.Desserializar(sArquivo, out objNFeProc);

                    if (objException is null)
                    {
                        // Importar_NFe returns null both when it inserted the NF-e and when it
                        // skipped it, for example because the key already exists or the branch
                        // CNPJ does not match. The out value tells these apart: it is non-null
                        // only for a new insert.
                        objException = Importar_NFe(objNFeProc, objFilial, out clsPre_DFe_NFe objPre_DFe_NFe);

                        if (objException != null)
                        {
                            // Import failed, so neither the association nor the repository copy is
                            // attempted for this file.
                            objResultado_EventArgs.Sucesso = false;
                            objResultado_EventArgs.Exception = objException;
                            objResultado_EventArgs.Erro = $"Erro ao importar o arquivo '{sArquivo}'";

                            // Wraps the original so the list entry carries the file name in its
                            // message, while InnerException keeps the original type and stack
                            // trace.
                            Exception objException2 = new Exception($"{objResultado_EventArgs.Erro}: {objException.Message}", objException);
                            lstExceptions.Add(objException2);
                        }
                        else
                        {
                            // False here means the NF-e was read correctly but skipped, which
                            // still counts as success.
                            objResultado_EventArgs.Importado = objPre_DFe_NFe != null;

                            // Associação com lançamentos de NF de compra sem chave
                            if (objPre_DFe_NFe != null)
                            {
                                // Runs only after Importar_NFe has committed, outside its
                                // transaction. Any exception is discarded, so a failed link never
                                // marks the file as failed and never reaches the returned list.
                                try { _Associar_Nota_Ja_Lancada(objNFeProc, objFilial, objPre_DFe_NFe); }
                                catch { /* Não interferir na importação */ }
                            }

                            // Cópia do XML para o repositório de terceiros
                            if (!sCaminho_Base_XML.IsNullOrWhiteSpace())
                            {
                                // Starts with the record inserted in this iteration, if there is
                                // one.
                                clsPre_DFe_NFe objPDNFe_Repo = objPre_DFe_NFe;
                                // Stays null when no record needs a copy, so a skipped NF-e for
                                // which the lookup finds nothing produces no error.
                                Exception objException_Repo = null;

                                try
                                {
                                    // XML já importado antes: tentar gravar agora (só roda se no repositório/objetos ainda não havia este XML)
                                    if (objPDNFe_Repo is null)
                                        objPDNFe_Repo = _Pegar_Pre_DFe_Sem_XML(objNFeProc.protNFe.infProt.chNFe);
                                    // Null here means no matching record was found, and the file
                                    // ends without any repository action.
                                    if (objPDNFe_Repo != null)
                                        objException_Repo = _Gravar_XML_Repositorio(sArquivo, sCaminho_Base_XML, objPDNFe_Repo);
                                }
                                catch (Exception oEx)
                                {
                                    // Thrown errors, including one from the lookup itself, are
                                    // handled the same way as an error returned by
                                    // _Gravar_XML_Repositorio.
                                    objException_Repo = oEx;
                                }

                                // The message depends on how far the step got. It covers three
                                // cases: a fresh import whose copy failed, an existing record
                                // whose retry failed, or a lookup that threw before any record was
                                // known.
                                if (objException_Repo != null)
                                {
                                    objResultado_EventArgs.Sucesso = false;
                                    objResultado_EventArgs.Exception = objException_Repo;
                                    if (objPre_DFe_NFe != null)
                                        objResultado_EventArgs.Erro = $"Arquivo '{sArquivo}' importado, mas o XML não foi gravado no repositório";
                                    else if (objPDNFe_Repo != null)
                                        objResultado_EventArgs.Erro = $"Arquivo '{sArquivo}' já importado, mas ainda sem o XML no repositório; a nova tentativa de gravação falhou";
                                    else
                                        objResultado_EventArgs.Erro = $"Arquivo '{sArquivo}': não foi possível verificar se o XML já está no repositório";

                                    // Unlike the import failure, Importado may stay true here. The
                                    // file can therefore appear in the returned list while its
                                    // NF-e rows are already committed.
                                    lstExceptions.Add(new Exception($"{objResultado_EventArgs.Erro}: {objException_Repo.Message}", objException_Repo));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Deserialization failed, so no database work at all is attempted for this
                        // file.
                        objResultado_EventArgs.Sucesso = false;
                        objResultado_EventArgs.Exception = objException;
                        objResultado_EventArgs.Erro = $"Erro ao desserializar o arquivo '{sArquivo}'";

                        Exception objException2 = new Exception($"{objResultado_EventArgs.Erro}: {objException.Message}", objException);
                        lstExceptions.Add(objException2);
                    }

                    // Raised for every file that reaches this point, whether it succeeded or not.
                    Importar_Diretorio_Resultado?.Invoke(this, objResultado_EventArgs);

                    // Incremented last, so the next progress event reports the next one-based
                    // position.
                    iAtual++;
                }
            }
            catch (Exception objException)
            {
                lstExceptions.Add(objException);
            }

            // Holds the per-file wrappers built above and, at most, one unwrapped exception from
            // the outer catch.
            return lstExceptions;
        }

        /// <summary>
        /// Looks up an existing Pre_DFe NF-e by access key through a stored procedure. It returns a
        /// stub carrying only the record's ID, which is enough for _Gravar_XML_Repositorio to
        /// update the XML path. It returns null when the first result table is empty and uses only
        /// the first row when several come back.
        /// </summary>
        private clsPre_DFe_NFe _Pegar_Pre_DFe_Sem_XML(string sChave)
        {
            Stored_Procedure oSP;
            DataSet oDataSet;

            oSP = new Stored_Procedure("sp_Negocios_Pre_DFe_NFe_Importador_Pegar_Sem_XML");
            oSP.Adicionar_Parametro("@pdnfe_chNFe", SqlDbType.VarChar, sChave, false);
            myConexao.Carregar_Stored_Procedure(oSP);

            oDataSet = oSP.Retorno_DataSet;

            // Tables[0] must exist. If the procedure returns no result set, an exception is thrown
            // here, and the caller reports it as the case where the repository state could not be
            // verified.
            if (oDataSet.Tables[0].Rows.Count == 0)
                return null;

            // Only ID is set, read as text from pdnfe_id; every other property keeps its default
            // value.
            return new clsPre_DFe_NFe(mySessao, myConexao)
            {
                ID = oDataSet.Tables[0].Rows[0]["pdnfe_id"].ToString()
            };
        }

        // Associação com lançamento de NF já existente (valida CNPJ e UF)
        private void _Associar_Nota_Ja_Lancada(TNfeProc objNFeProc, clsFilial objFilial, clsPre_DFe_NFe objPre_DFe_NFe)
        {
            // Finds a candidate purchase entry by key, number and total through a stored
            // procedure. The entry is accepted only when exactly one row comes back and both the
            // counterpart's CNPJ and UF match the XML. It is then linked to the new record by a
            // second procedure; every other outcome returns without writing anything.
            Stored_Procedure oSP;
            DataSet oDataSet;

            oSP = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Associar_Nota_Fiscal_Por_Chave");
            // The key comes from the authorization protocol, while the number and total come from
            // the NF-e body.
            oSP.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, objNFeProc.protNFe.infProt.chNFe, false);
            oSP.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, objNFeProc.NFe.infNFe.ide.nNF, false);
            // vNF is text in the XML with '.' as the decimal point. Parsing with the 'en' culture
            // keeps "1500.75" as 1500.75 even when the process culture uses ',' for decimals.
            oSP.Adicionar_Parametro("@fiin_valu", SqlDbType.Decimal, Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vNF, new CultureInfo("en")), false);
            myConexao.Carregar_Stored_Procedure(oSP);

            oDataSet = oSP.Retorno_DataSet;

            // Zero rows or more than one row both leave the NF-e unlinked.
            if (oDataSet.Tables[0].Rows.Count != 1)
                return;

            DataRow objLinha = oDataSet.Tables[0].Rows[0];
            string sCNPJ_Esperado, sUF_Esperado;

            // Identificar fornecedor e UF esperados pelo tipo da NF-e (entradas/saídas) em relação à filial
            if (objNFeProc.NFe.infNFe.ide.tpNF == TNFeInfNFeIdeTpNF.Item0 && objNFeProc.NFe.infNFe.emit.Item == objFilial.CNPJ)
            {
                // Without a recipient address there is no UF to compare, so no association is
                // attempted.
                if (objNFeProc.NFe.infNFe.dest?.enderDest is null)
                    return;

                sCNPJ_Esperado = objNFeProc.NFe.infNFe.dest.Item;
                sUF_Esperado = objNFeProc.NFe.infNFe.dest.enderDest.UF.ToString();
            }
            else
            {
                sCNPJ_Esperado = objNFeProc.NFe.infNFe.emit.Item;
                sUF_Esperado = objNFeProc.NFe.infNFe.emit.enderEmit.UF.ToString();
            }

            // CNPJ
            if (Repositorio_DFe_Terceiros.Limpar_Documento(objLinha["Docu_01"].ToString()) != Repositorio_DFe_Terceiros.Limpar_Documento(sCNPJ_Esperado))
                return;

            // UF
            if (objLinha["UF"].ToString().Trim().ToUpperInvariant() != sUF_Esperado.Trim().ToUpperInvariant())
                return;

            // Both checks passed. The row's Docu_01 matched after Limpar_Documento was applied to
            // both sides, and its UF matched after both were trimmed and upper-cased, so " sp" and
            // "SP" count as equal.
            Stored_Procedure oSP_Associar;

            // Stores the pair of IDs: the record inserted by Importar_NFe and the fiin_id of the
            // single matched row.
            oSP_Associar = new Stored_Procedure("sp_clsPre_DFe_NFe_Associar_Nota_Fiscal_Terceiros");
            oSP_Associar.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, objPre_DFe_NFe.ID, false);
            oSP_Associar.Adicionar_Parametro("@pdnfe_fiin_id", SqlDbType.Int, objLinha["fiin_id"], false);
            myConexao.Executar_Stored_Procedure(oSP_Associar);
        }

        // Copia o XML para o repositório de terceiros e grava o caminho gerado no Pré-DF-e
        private Exception _Gravar_XML_Repositorio(string sArquivo_XML, string sCaminho_Base_XML, clsPre_DFe_NFe objPre_DFe_NFe)
        {
            // Enviar_DFe copies the file under the base path and reports the generated path. The
            // identification out value is discarded; only the path is used here.
            Exception objException = Repositorio_DFe_Terceiros.Enviar_DFe(myConexao, sArquivo_XML, out Repositorio_DFe_Terceiros.Identificacao _, out string sCaminho_XML_Gerado, sCaminho_Base_XML);
            if (objException != null)
                return objException;

            // Runs only when Enviar_DFe returned no exception. An exception thrown by this update
            // is not caught here and reaches the catch in Importar_Diretorio.
            objPre_DFe_NFe.Atualizar_Caminho_XML(sCaminho_XML_Gerado);

            return null;
        }

        /// <summary>
        /// Writes one NF-e process document into the Pre_DFe tables when it concerns the branch and
        /// its key is not yet stored. Returns null on success or skip, and the exception on
        /// failure. The header is inserted first, and every child row is attached to the header or
        /// to its item, all in one transaction that is rolled back on any error. On failure the out
        /// value may already hold the partly built header, so callers should check the returned
        /// exception first, as Importar_Diretorio does.
        /// </summary>
        public Exception Importar_NFe(TNfeProc objNFeProc, clsFilial objFilial, out clsPre_DFe_NFe objPre_DFe_NFe)
        {
            // Callers see null for a skipped NF-e, so it is set before any check.
            objPre_DFe_NFe = null;

            try
            {
                // The NF-e is accepted when the recipient is identified by a CNPJ equal to the
                // branch CNPJ, or when the type code is Item0 and the emitter is the branch. The
                // comparison is exact string equality, so a CNPJ written with punctuation would
                // not match. If neither rule holds, or Existe_Chave finds the key, nothing is
                // written and null is returned.
                bool bOK = false;

                // NFe de terceiros
                if ((objNFeProc.NFe.infNFe.dest.ItemElementName == ItemChoiceType3.CNPJ) &&
                    (objNFeProc.NFe.infNFe.dest.Item == objFilial.CNPJ))
                    bOK = true;

                // Saídas como forma de checagem
                else if (((objNFeProc.NFe.infNFe.ide.tpNF == TNFeInfNFeIdeTpNF.Item0)) &&
                         (objNFeProc.NFe.infNFe.emit.Item == objFilial.CNPJ))
                    bOK = true;

                // Se não existir, pode inserir
                if (bOK && (!clsPre_DFe_NFe.Existe_Chave(myConexao, objNFeProc.protNFe.infProt.chNFe)))
                {
                    // Parsing culture for every decimal in the document, so XML values such as
                    // "10.50" read as ten and a half whatever the machine culture.
                    CultureInfo en = new CultureInfo("en");

                    // Started only after the checks, so a skipped NF-e opens no transaction. The
                    // catch below relies on Em_Transacao to know whether anything needs rolling
                    // back.
                    myConexao.Transacao_Begin();

                    // Inserir Pré-NFe
                    objPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);

                    objPre_DFe_NFe.chNFe = objNFeProc.protNFe.infProt.chNFe;
                    objPre_DFe_NFe.Filial = objFilial;

                    // Inserted first because every child row below refers to this object, either
                    // directly or through its items.
                    objPre_DFe_NFe.Inserir();

                    // clsPre_DFe_NFe_infProt
                    clsPre_DFe_NFe_infProt objPre_DFe_NFe_infProt = new clsPre_DFe_NFe_infProt(mySessao, myConexao);
                    objPre_DFe_NFe_infProt.Pre_DFe_NFe = objPre_DFe_NFe;

                    // Only the two known environment members are mapped. Any other value leaves
                    // tpAmb at whatever the entity holds by default.
                    if (objNFeProc.protNFe.infProt.tpAmb == TAmb.Item1)
                        objPre_DFe_NFe_infProt.tpAmb = "1";
                    else if (objNFeProc.protNFe.infProt.tpAmb == TAmb.Item2)
                        objPre_DFe_NFe_infProt.tpAmb = "2";
                    objPre_DFe_NFe_infProt.verAplic = objNFeProc.protNFe.infProt.verAplic;
                    objPre_DFe_NFe_infProt.chNFe = objNFeProc.protNFe.infProt.chNFe;
                    // Dates are converted with the current culture, unlike the decimals. A
                    // timestamp that carries a UTC offset is adjusted to the machine's local time
                    // by Convert.ToDateTime.
                    objPre_DFe_NFe_infProt.dhRecbto = Convert.ToDateTime(objNFeProc.protNFe.infProt.dhRecbto);
                    objPre_DFe_NFe_infProt.nProt = objNFeProc.protNFe.infProt.nProt;
                    // digVal is held as raw bytes by the schema object and is stored as Base64
                    // text.
                    objPre_DFe_NFe_infProt.digVal = Convert.ToBase64String(objNFeProc.protNFe.infProt.digVal);
                    objPre_DFe_NFe_infProt.cStat = objNFeProc.protNFe.infProt.cStat;
                    objPre_DFe_NFe_infProt.xMotivo = objNFeProc.protNFe.infProt.xMotivo;

                    objPre_DFe_NFe_infProt.Inserir();

                    // clsPre_DFe_NFe_IDE
                    clsPre_DFe_NFe_IDE objPre_DFe_NFe_IDE = new clsPre_DFe_NFe_IDE(mySessao, myConexao);
                    objPre_DFe_NFe_IDE.Pre_DFe_NFe = objPre_DFe_NFe;
                    // Enum members are named "Item" plus their code, so removing "Item" from the
                    // name leaves the code: a member Item35 is stored as "35". The same pattern is
                    // used for every enum field below.
                    objPre_DFe_NFe_IDE.cUF = objNFeProc.NFe.infNFe.ide.cUF.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_IDE.cNF = objNFeProc.NFe.infNFe.ide.cNF;
                    objPre_DFe_NFe_IDE.natOp = objNFeProc.NFe.infNFe.ide.natOp;
                    objPre_DFe_NFe_IDE.mod = objNFeProc.NFe.infNFe.ide.mod.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_IDE.serie = objNFeProc.NFe.infNFe.ide.serie;
                    objPre_DFe_NFe_IDE.nNf = objNFeProc.NFe.infNFe.ide.nNF;
                    // A dhEmi that cannot be parsed makes Convert.ToDateTime throw, and the whole
                    // NF-e is rolled back.
                    objPre_DFe_NFe_IDE.dhEmi = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi);

                    // DateTime.MinValue is stored when the exit date is blank, as is done for
                    // dhCont below.
                    if (!string.IsNullOrWhiteSpace(objNFeProc.NFe.infNFe.ide.dhSaiEnt))
                        objPre_DFe_NFe_IDE.dhSaiEnt = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhSaiEnt);
                    else
                        objPre_DFe_NFe_IDE.dhSaiEnt = DateTime.MinValue;

                    // Stored as text such as "0". The recipient block further down tests this
                    // exact string.
                    objPre_DFe_NFe_IDE.tpNf = objNFeProc.NFe.infNFe.ide.tpNF.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_IDE.idDest = objNFeProc.NFe.infNFe.ide.idDest.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_IDE.cMunFG = objNFeProc.NFe.infNFe.ide.cMunFG;
                    objPre_DFe_NFe_IDE.tpImp = objNFeProc.NFe.infNFe.ide.tpImp.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_IDE.tpEmis = objNFeProc.NFe.infNFe.ide.tpEmis.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_IDE.cDv = objNFeProc.NFe.infNFe.ide.cDV;
                    objPre_DFe_NFe_IDE.tpAmb = objNFeProc.NFe.infNFe.ide.tpAmb.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_IDE.finNfe = objNFeProc.NFe.infNFe.ide.finNFe.ToString().Replace("Item", string.Empty);
                    
                    // Follows the XmlSerializer "Specified" pattern. When the flag is false, the
                    // enum holds its default rather than a value read from the file, so an empty
                    // string is stored instead.
                    if (objNFeProc.NFe.infNFe.ide.tpNFDebitoSpecified)
                        objPre_DFe_NFe_IDE.tpNFDebito = objNFeProc.NFe.infNFe.ide.tpNFDebito.ToString().Replace("Item", string.Empty);
                    else
                        objPre_DFe_NFe_IDE.tpNFDebito = string.Empty;

                    if (objNFeProc.NFe.infNFe.ide.tpNFCreditoSpecified)
                        objPre_DFe_NFe_IDE.tpNFCredito = objNFeProc.NFe.infNFe.ide.tpNFCredito.ToString().Replace("Item", string.Empty);
                    else
                        objPre_DFe_NFe_IDE.tpNFCredito = string.Empty;

                    objPre_DFe_NFe_IDE.indFinal = objNFeProc.NFe.infNFe.ide.indFinal.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_IDE.indPres = objNFeProc.NFe.infNFe.ide.indPres.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_IDE.procEmi = objNFeProc.NFe.infNFe.ide.procEmi.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_IDE.verProc = objNFeProc.NFe.infNFe.ide.verProc;

                    // xJust is taken only together with dhCont. Without that date both are
                    // cleared, even if the XML had a justification.
                    if (!String.IsNullOrWhiteSpace(objNFeProc.NFe.infNFe.ide.dhCont))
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

                    // clsPre_DFe_NFe_Emit
                    clsPre_DFe_NFe_Emit objPre_DFe_NFe_Emit = new clsPre_DFe_NFe_Emit(mySessao, myConexao);
                    objPre_DFe_NFe_Emit.Pre_DFe_NFe = objPre_DFe_NFe;

                    // The emitter is identified by either CNPJ or CPF in the same Item field.
                    // ItemElementName tells which one it is, and the other column gets an empty
                    // string.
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

                    // Optional strings are stored as empty text instead of null, here and in the
                    // fields that follow.
                    if (!objNFeProc.NFe.infNFe.emit.xFant.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.xFant = objNFeProc.NFe.infNFe.emit.xFant;
                    else
                        objPre_DFe_NFe_Emit.xFant = string.Empty;

                    // Address fields are copied as read. Among them, only xCpl and fone are turned
                    // into empty text when blank.
                    objPre_DFe_NFe_Emit.ender_xLgr = objNFeProc.NFe.infNFe.emit.enderEmit.xLgr;
                    objPre_DFe_NFe_Emit.ender_nro = objNFeProc.NFe.infNFe.emit.enderEmit.nro;

                    if (!objNFeProc.NFe.infNFe.emit.enderEmit.xCpl.IsNullOrWhiteSpace())
                     objPre_DFe_NFe_Emit.ender_xCpl = objNFeProc.NFe.infNFe.emit.enderEmit.xCpl;
                    else
                     objPre_DFe_NFe_Emit.ender_xCpl = string.Empty;

                    objPre_DFe_NFe_Emit.ender_xBairro = objNFeProc.NFe.infNFe.emit.enderEmit.xBairro;
                    objPre_DFe_NFe_Emit.ender_cMun = objNFeProc.NFe.infNFe.emit.enderEmit.cMun;
                    objPre_DFe_NFe_Emit.ender_xMun = objNFeProc.NFe.infNFe.emit.enderEmit.xMun;
                    // UF and xPais are stored with a plain ToString(), without removing "Item",
                    // unlike cPais.
                    objPre_DFe_NFe_Emit.ender_UF = objNFeProc.NFe.infNFe.emit.enderEmit.UF.ToString();
                    objPre_DFe_NFe_Emit.ender_CEP = objNFeProc.NFe.infNFe.emit.enderEmit.CEP;
                    objPre_DFe_NFe_Emit.ender_cPais = objNFeProc.NFe.infNFe.emit.enderEmit.cPais.ToString().Replace("Item", string.Empty);
                    objPre_DFe_NFe_Emit.ender_xPais = objNFeProc.NFe.infNFe.emit.enderEmit.xPais.ToString();


                    if (!objNFeProc.NFe.infNFe.emit.enderEmit.fone.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.ender_fone = objNFeProc.NFe.infNFe.emit.enderEmit.fone;
                    else
                        objPre_DFe_NFe_Emit.ender_fone = string.Empty;

                    if (!objNFeProc.NFe.infNFe.emit.IE.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.IE = objNFeProc.NFe.infNFe.emit.IE;
                    else
                        objPre_DFe_NFe_Emit.IE = string.Empty;

                    if (!objNFeProc.NFe.infNFe.emit.IEST.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.IEST = objNFeProc.NFe.infNFe.emit.IEST;
                    else
                        objPre_DFe_NFe_Emit.IEST = string.Empty;

                    if (!objNFeProc.NFe.infNFe.emit.IM.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.IM = objNFeProc.NFe.infNFe.emit.IM;
                    else
                        objPre_DFe_NFe_Emit.IM = string.Empty;

                    if (!objNFeProc.NFe.infNFe.emit.CNAE.IsNullOrWhiteSpace())
                        objPre_DFe_NFe_Emit.CNAE = objNFeProc.NFe.infNFe.emit.CNAE;
                    else
                        objPre_DFe_NFe_Emit.CNAE = string.Empty;

                    objPre_DFe_NFe_Emit.CRT = objNFeProc.NFe.infNFe.emit.CRT.ToString().Replace("Item", string.Empty);

                    objPre_DFe_NFe_Emit.Inserir();

                    // clsPre_DFe_NFe_Dest
                    if (objPre_DFe_NFe_IDE.tpNf == "0")
                    {
                        // Recipient rows are written only when the stored type text is "0". For
                        // any other type, no Dest row exists for this NF-e.
                        clsPre_DFe_NFe_Dest objPre_DFe_NFe_Dest = new clsPre_DFe_NFe_Dest(mySessao, myConexao);
                        objPre_DFe_NFe_Dest.Pre_DFe_NFe = objPre_DFe_NFe;

                        // Three cases: CNPJ, CPF, or another kind of identifier, for which both
                        // columns are left empty.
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

                        // Recipient name and address are read directly. xCpl, CEP, fone and the
                        // registration fields are turned into empty text when blank.
                        objPre_DFe_NFe_Dest.xNome = objNFeProc.NFe.infNFe.dest.xNome;
                        objPre_DFe_NFe_Dest.ender_xLgr = objNFeProc.NFe.infNFe.dest.enderDest.xLgr;
                        objPre_DFe_NFe_Dest.ender_nro = objNFeProc.NFe.infNFe.dest.enderDest.nro;

                        if (!objNFeProc.NFe.infNFe.dest.enderDest.xCpl.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.ender_xCpl = objNFeProc.NFe.infNFe.dest.enderDest.xCpl;
                        else
                            objPre_DFe_NFe_Dest.ender_xCpl = string.Empty;

                        objPre_DFe_NFe_Dest.ender_xBairro = objNFeProc.NFe.infNFe.dest.enderDest.xBairro;
                        objPre_DFe_NFe_Dest.ender_cMun = objNFeProc.NFe.infNFe.dest.enderDest.cMun;
                        objPre_DFe_NFe_Dest.ender_xMun = objNFeProc.NFe.infNFe.dest.enderDest.xMun;
                        objPre_DFe_NFe_Dest.ender_UF = objNFeProc.NFe.infNFe.dest.enderDest.UF.ToString();

                        if (!objNFeProc.NFe.infNFe.dest.enderDest.CEP.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.ender_CEP = objNFeProc.NFe.infNFe.dest.enderDest.CEP;
                        else
                            objPre_DFe_NFe_Dest.ender_CEP = string.Empty;

                        objPre_DFe_NFe_Dest.ender_cPais = objNFeProc.NFe.infNFe.dest.enderDest.cPais.ToString().Replace("Item", string.Empty);
                        objPre_DFe_NFe_Dest.ender_xPais = objNFeProc.NFe.infNFe.dest.enderDest.xPais.ToString();
                        
                        if (!objNFeProc.NFe.infNFe.dest.enderDest.fone.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.ender_fone = objNFeProc.NFe.infNFe.dest.enderDest.fone;
                        else
                            objPre_DFe_NFe_Dest.ender_fone = string.Empty;

                        if (!objNFeProc.NFe.infNFe.dest.IE.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.IE = objNFeProc.NFe.infNFe.dest.IE;
                        else
                            objPre_DFe_NFe_Dest.IE = string.Empty;

                        if (!objNFeProc.NFe.infNFe.dest.ISUF.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.ISUF = objNFeProc.NFe.infNFe.dest.ISUF;
                        else
                            objPre_DFe_NFe_Dest.ISUF = string.Empty;

                        if (!objNFeProc.NFe.infNFe.dest.IM.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.IM = objNFeProc.NFe.infNFe.dest.IM;
                        else
                            objPre_DFe_NFe_Dest.IM = string.Empty;

                        if (!objNFeProc.NFe.infNFe.dest.email.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Dest.email = objNFeProc.NFe.infNFe.dest.email;
                        else
                            objPre_DFe_NFe_Dest.email = string.Empty;

                        objPre_DFe_NFe_Dest.Inserir();
                    }

                    // clsPre_DFe_NFe_Det
                    foreach (TNFeInfNFeDet objDet in objNFeProc.NFe.infNFe.det)
                    {
                        // One Det row per item, in XML order. The item's product and tax rows
                        // below refer to this object, so it is inserted before them.
                        clsPre_DFe_NFe_Det objPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        objPre_DFe_NFe_Det.Pre_DFe_NFe = objPre_DFe_NFe;
                        // nItem is text in the schema object. Convert.ToInt32 throws on
                        // non-numeric text, which fails and rolls back the whole import.
                        objPre_DFe_NFe_Det.nItem = Convert.ToInt32(objDet.nItem);
                        
                        if (objDet.infAdProd != null)
                            objPre_DFe_NFe_Det.infAdProd = objDet.infAdProd;
                        else
                            objPre_DFe_NFe_Det.infAdProd = string.Empty;
                        
                        objPre_DFe_NFe_Det.Inserir();

                        // clsPre_DFe_NFe_Det_Prod
                        clsPre_DFe_NFe_Det_Prod objPre_DFe_NFe_Det_Prod = new clsPre_DFe_NFe_Det_Prod(mySessao, myConexao);
                        objPre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                        // Product data is linked to the Det row, not directly to the header.
                        objPre_DFe_NFe_Det_Prod.cProd = objDet.prod.cProd;
                        objPre_DFe_NFe_Det_Prod.cEAN = objDet.prod.cEAN;
                        objPre_DFe_NFe_Det_Prod.xProd = objDet.prod.xProd;
                        objPre_DFe_NFe_Det_Prod.NCM = objDet.prod.NCM;

                        // Several NVE codes are joined with '|'. For codes A1 and B2 the loop
                        // builds "A1|B2|" (6 characters), and the call with length 5 keeps
                        // "A1|B2".
                        if (objDet.prod.NVE != null && objDet.prod.NVE.Length > 0)
                        {
                            string sNVE = "";
                            foreach (string sItem in objDet.prod.NVE)
                                sNVE += $"{sItem}|";
                            sNVE = sNVE.CALTARIX_Pegar_Esquerda(sNVE.Length - 1);
                            objPre_DFe_NFe_Det_Prod.NVE = sNVE;
                        }
                        else
                        {
                            objPre_DFe_NFe_Det_Prod.NVE = string.Empty;
                        }

                        // EXTIPI and CEST, like xPed, nItemPed and nFCI below, are stored as empty
                        // text when blank.
                        if (!objDet.prod.EXTIPI.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Det_Prod.EXTIPI = objDet.prod.EXTIPI;
                        else
                            objPre_DFe_NFe_Det_Prod.EXTIPI = string.Empty;

                        if (!objDet.prod.CEST.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Det_Prod.CEST = objDet.prod.CEST;
                        else
                            objPre_DFe_NFe_Det_Prod.CEST = string.Empty;

                        objPre_DFe_NFe_Det_Prod.CFOP = objDet.prod.CFOP;
                        objPre_DFe_NFe_Det_Prod.uCom = objDet.prod.uCom;
                        // Quantities and values use the 'en' culture: "2.5000" becomes 2.5. Under
                        // a culture with ',' as the decimal mark, the dot would be read
                        // differently.
                        objPre_DFe_NFe_Det_Prod.qCom = Convert.ToDecimal(objDet.prod.qCom, en);
                        objPre_DFe_NFe_Det_Prod.vUnCom = Convert.ToDecimal(objDet.prod.vUnCom, en);
                        objPre_DFe_NFe_Det_Prod.vProd = Convert.ToDecimal(objDet.prod.vProd, en);
                        objPre_DFe_NFe_Det_Prod.cEANTrib = objDet.prod.cEANTrib;
                        objPre_DFe_NFe_Det_Prod.uTrib = objDet.prod.uTrib;
                        objPre_DFe_NFe_Det_Prod.qTrib = Convert.ToDecimal(objDet.prod.qTrib, en);
                        objPre_DFe_NFe_Det_Prod.vUnTrib = Convert.ToDecimal(objDet.prod.vUnTrib, en);
                        objPre_DFe_NFe_Det_Prod.vFrete = Convert.ToDecimal(objDet.prod.vFrete, en);
                        objPre_DFe_NFe_Det_Prod.vSeg = Convert.ToDecimal(objDet.prod.vSeg, en);
                        objPre_DFe_NFe_Det_Prod.vDesc = Convert.ToDecimal(objDet.prod.vDesc, en);
                        objPre_DFe_NFe_Det_Prod.vOutro = Convert.ToDecimal(objDet.prod.vOutro, en);
                        objPre_DFe_NFe_Det_Prod.indTot = objDet.prod.indTot.ToString().Replace("Item", string.Empty);

                        if (!objDet.prod.xPed.IsNullOrWhiteSpace())
                         objPre_DFe_NFe_Det_Prod.xPed = objDet.prod.xPed;
                        else
                         objPre_DFe_NFe_Det_Prod.xPed = string.Empty;

                        if (!objDet.prod.nItemPed.IsNullOrWhiteSpace())
                         objPre_DFe_NFe_Det_Prod.nItemPed = objDet.prod.nItemPed;
                        else
                         objPre_DFe_NFe_Det_Prod.nItemPed = string.Empty;

                        if (!objDet.prod.nFCI.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Det_Prod.nFCI = objDet.prod.nFCI;
                        else
                            objPre_DFe_NFe_Det_Prod.nFCI = string.Empty;

                        objPre_DFe_NFe_Det_Prod.Inserir();

                        // clsPre_DFe_NFe_Det_ICMS e clsPre_DFe_NFe_Det_IPI
                        Array arrItems = objDet.imposto.Items ?? new object[] { };
                        // imposto.Items may be null and is replaced by an empty array just above.
                        // Only ICMS and IPI entries are handled; items of any other type are
                        // skipped.
                        foreach (object item in arrItems)
                        {
                            // Each ICMS group has its own class, so the runtime type selects the
                            // matching _Importar_NFe_CST_CSOSN overload. If none matches, the row
                            // is still inserted, with only its Det link set by this code.
                            if (item is TNFeInfNFeDetImpostoICMS)
                            {
                                clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMS = new clsPre_DFe_NFe_Det_ICMS(mySessao, myConexao);
                                objPre_DFe_NFe_Det_ICMS.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;

                                TNFeInfNFeDetImpostoICMS oTAFeInfNFeDetImpostoICMS = (TNFeInfNFeDetImpostoICMS)item;

                                if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMS00)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS00)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMS10)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS10)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMS20)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS20)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMS30)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS30)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMS40)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS40)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMS51)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS51)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMS60)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS60)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMS70)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS70)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMS90)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMS90)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMSPart)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSPart)oTAFeInfNFeDetImpostoICMS.Item, en);

                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN101)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN101)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN102)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN102)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN201)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN201)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN202)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN202)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN500)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN500)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN900)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSSN900)oTAFeInfNFeDetImpostoICMS.Item, en);
                                
                                else if (oTAFeInfNFeDetImpostoICMS.Item is TNFeInfNFeDetImpostoICMSICMSST)
                                    _Importar_NFe_CST_CSOSN(objPre_DFe_NFe_Det_ICMS, (TNFeInfNFeDetImpostoICMSICMSST)oTAFeInfNFeDetImpostoICMS.Item, en);

                                // One ICMS row per ICMS entry, inserted after the overload has
                                // filled its columns.
                                objPre_DFe_NFe_Det_ICMS.Inserir();
                            }

                            else if (item is TIpi)
                            {
                                clsPre_DFe_NFe_Det_IPI objPre_DFe_NFe_Det_IPI = new clsPre_DFe_NFe_Det_IPI(mySessao, myConexao);

                                objPre_DFe_NFe_Det_IPI.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;

                                // IPI has two variants in Item: the untaxed one sets only CST,
                                // while the taxed one also reads vIPI and the fields that depend
                                // on the choice.
                                TIpi oTIpi = (TIpi)item;
                                objPre_DFe_NFe_Det_IPI.cEnq = oTIpi.cEnq;

                                // CNPJProd, cSelo and qSelo are stored as empty text when absent.
                                if (oTIpi.CNPJProd != null)
                                    objPre_DFe_NFe_Det_IPI.CNPJProd = oTIpi.CNPJProd.ToString();
                                else
                                    objPre_DFe_NFe_Det_IPI.CNPJProd = string.Empty;
                                
                                if (oTIpi.cSelo != null)
                                    objPre_DFe_NFe_Det_IPI.cSelo = oTIpi.cSelo.ToString();
                                else
                                    objPre_DFe_NFe_Det_IPI.cSelo = string.Empty;

                                if (oTIpi.qSelo != null)
                                    objPre_DFe_NFe_Det_IPI.qSelo = oTIpi.qSelo.ToString();
                                else
                                    objPre_DFe_NFe_Det_IPI.qSelo = string.Empty;
                                
                                // Zeros are set first, so columns absent from the chosen variant
                                // are stored as 0 rather than left unset.
                                objPre_DFe_NFe_Det_IPI.vIPI = 0;
                                objPre_DFe_NFe_Det_IPI.pIPI = 0;
                                objPre_DFe_NFe_Det_IPI.qUnid = 0;
                                objPre_DFe_NFe_Det_IPI.vBC = 0;
                                objPre_DFe_NFe_Det_IPI.vUnid = 0;

                                // IPINT carries only CST, so every value column keeps the zero set
                                // above.
                                if (oTIpi.Item is TIpiIPINT)
                                {
                                    TIpiIPINT oTIpiIPINT = (TIpiIPINT)oTIpi.Item;
                                    objPre_DFe_NFe_Det_IPI.CST = oTIpiIPINT.CST.ToString().Replace("Item", string.Empty);
                                }
                                else if (oTIpi.Item is TIpiIPITrib)
                                {
                                    // IPITrib always sets vIPI, then fills its rate or quantity
                                    // columns from the parallel arrays.
                                    TIpiIPITrib oTIpiIPITrib = (TIpiIPITrib)oTIpi.Item;

                                    objPre_DFe_NFe_Det_IPI.CST = oTIpiIPITrib.CST.ToString().Replace("Item", string.Empty);
                                    objPre_DFe_NFe_Det_IPI.vIPI = Convert.ToDecimal(oTIpiIPITrib.vIPI, en);

                                    // Items and ItemsElementName are parallel arrays, each index
                                    // pairing a value with its name. For a rate-based IPI with
                                    // pIPI "5.00" and vBC "200.00", each value lands in its own
                                    // column, while qUnid and vUnid stay 0.
                                    for (int i = 0; i < oTIpiIPITrib.Items.Length; i++)
                                    {
                                        if (oTIpiIPITrib.ItemsElementName[i] == ItemsChoiceType.pIPI)
                                            objPre_DFe_NFe_Det_IPI.pIPI = Convert.ToDecimal(oTIpiIPITrib.Items[i], en);
                                        else if (oTIpiIPITrib.ItemsElementName[i] == ItemsChoiceType.qUnid)
                                            objPre_DFe_NFe_Det_IPI.qUnid = Convert.ToDecimal(oTIpiIPITrib.Items[i], en);
                                        else if (oTIpiIPITrib.ItemsElementName[i] == ItemsChoiceType.vBC)
                                            objPre_DFe_NFe_Det_IPI.vBC = Convert.ToDecimal(oTIpiIPITrib.Items[i], en);
                                        else if (oTIpiIPITrib.ItemsElementName[i] == ItemsChoiceType.vUnid)
                                            objPre_DFe_NFe_Det_IPI.vUnid = Convert.ToDecimal(oTIpiIPITrib.Items[i], en);

                                    }
                                }

                                // One IPI row per IPI entry found in imposto.Items.
                                objPre_DFe_NFe_Det_IPI.Inserir();
                            }
                        }

                        // clsPre_DFe_NFe_Det_PIS
                        if (objDet.imposto.PIS != null)
                        {
                            // Written only when the item has a PIS group. All numeric columns
                            // start at zero, and each variant overwrites the ones it carries.
                            clsPre_DFe_NFe_Det_PIS objPre_DFe_NFe_Det_PIS = new clsPre_DFe_NFe_Det_PIS(mySessao, myConexao);

                            objPre_DFe_NFe_Det_PIS.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                            objPre_DFe_NFe_Det_PIS.pPIS = 0;
                            objPre_DFe_NFe_Det_PIS.qBCProd = 0;
                            objPre_DFe_NFe_Det_PIS.vAliqProd = 0;
                            objPre_DFe_NFe_Det_PIS.vBC = 0;
                            objPre_DFe_NFe_Det_PIS.vPIS = 0;

                            // Rate-based PIS: percentage, base and value are read directly.
                            if (objDet.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISAliq)
                            {
                                TNFeInfNFeDetImpostoPISPISAliq oTNFeInfNFeDetImpostoPISPISAliq = (TNFeInfNFeDetImpostoPISPISAliq)objDet.imposto.PIS.Item;

                                objPre_DFe_NFe_Det_PIS.CST = oTNFeInfNFeDetImpostoPISPISAliq.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_PIS.pPIS = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISAliq.pPIS, en);
                                objPre_DFe_NFe_Det_PIS.vBC = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISAliq.vBC, en);
                                objPre_DFe_NFe_Det_PIS.vPIS = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISAliq.vPIS, en);
                            }
                            else if (objDet.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISNT)
                            {
                                // Non-taxed PIS: only CST is stored and the values stay 0.
                                TNFeInfNFeDetImpostoPISPISNT oTNFeInfNFeDetImpostoPISPISNT = (TNFeInfNFeDetImpostoPISPISNT)objDet.imposto.PIS.Item;

                                objPre_DFe_NFe_Det_PIS.CST = oTNFeInfNFeDetImpostoPISPISNT.CST.ToString().Replace("Item", string.Empty);
                            }
                            else if (objDet.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISOutr)
                            {
                                TNFeInfNFeDetImpostoPISPISOutr oTNFeInfNFeDetImpostoPISPISOutr = (TNFeInfNFeDetImpostoPISPISOutr)objDet.imposto.PIS.Item;

                                objPre_DFe_NFe_Det_PIS.CST = oTNFeInfNFeDetImpostoPISPISOutr.CST.ToString().Replace("Item", string.Empty);
                                // vPIS is read directly. The rate or quantity columns come from
                                // whichever names the parallel arrays contain, and the others keep
                                // their zeros.
                                objPre_DFe_NFe_Det_PIS.vPIS = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISOutr.vPIS, en);

                                for (int i = 0; i < oTNFeInfNFeDetImpostoPISPISOutr.Items.Length; i++)
                                {
                                    if (oTNFeInfNFeDetImpostoPISPISOutr.ItemsElementName[i] == ItemsChoiceType1.pPIS)
                                        objPre_DFe_NFe_Det_PIS.pPIS = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISOutr.Items[i], en);
                                    else if (oTNFeInfNFeDetImpostoPISPISOutr.ItemsElementName[i] == ItemsChoiceType1.qBCProd)
                                        objPre_DFe_NFe_Det_PIS.qBCProd = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISOutr.Items[i], en);
                                    else if (oTNFeInfNFeDetImpostoPISPISOutr.ItemsElementName[i] == ItemsChoiceType1.vAliqProd)
                                        objPre_DFe_NFe_Det_PIS.vAliqProd = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISOutr.Items[i], en);
                                    else if (oTNFeInfNFeDetImpostoPISPISOutr.ItemsElementName[i] == ItemsChoiceType1.vBC)
                                        objPre_DFe_NFe_Det_PIS.vBC = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISOutr.Items[i], en);
                                }
                            }
                            else if (objDet.imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISQtde)
                            {
                                // Quantity-based PIS: base quantity and value per unit are read
                                // instead of the percentage and monetary base.
                                TNFeInfNFeDetImpostoPISPISQtde oTNFeInfNFeDetImpostoPISPISQtde = (TNFeInfNFeDetImpostoPISPISQtde)objDet.imposto.PIS.Item;

                                objPre_DFe_NFe_Det_PIS.CST = oTNFeInfNFeDetImpostoPISPISQtde.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_PIS.qBCProd = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISQtde.qBCProd, en);
                                objPre_DFe_NFe_Det_PIS.vAliqProd = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISQtde.vAliqProd, en);
                                objPre_DFe_NFe_Det_PIS.vPIS = Convert.ToDecimal(oTNFeInfNFeDetImpostoPISPISQtde.vPIS, en);
                            }
                            // Inserted even if Item matched none of the four variants. In that
                            // case only the zero defaults and the Det link are stored.
                            objPre_DFe_NFe_Det_PIS.Inserir();
                        }

                        // clsPre_DFe_NFe_Det_COFINS
                        if (objDet.imposto.COFINS != null)
                        {
                            // Mirrors the PIS block above, using the COFINS classes and
                            // ItemsChoiceType3 names, with the same zero defaults.
                            clsPre_DFe_NFe_Det_COFINS objPre_DFe_NFe_Det_COFINS = new clsPre_DFe_NFe_Det_COFINS(mySessao, myConexao);

                            objPre_DFe_NFe_Det_COFINS.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                            objPre_DFe_NFe_Det_COFINS.pCOFINS = 0;
                            objPre_DFe_NFe_Det_COFINS.qBCProd = 0;
                            objPre_DFe_NFe_Det_COFINS.vAliqProd = 0;
                            objPre_DFe_NFe_Det_COFINS.vBC = 0;
                            objPre_DFe_NFe_Det_COFINS.vCOFINS = 0;

                            if (objDet.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSAliq)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSAliq oTNFeInfNFeDetImpostoCOFINSCOFINSAliq = (TNFeInfNFeDetImpostoCOFINSCOFINSAliq)objDet.imposto.COFINS.Item;

                                objPre_DFe_NFe_Det_COFINS.CST = oTNFeInfNFeDetImpostoCOFINSCOFINSAliq.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_COFINS.pCOFINS = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSAliq.pCOFINS, en);
                                objPre_DFe_NFe_Det_COFINS.vBC = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSAliq.vBC, en);
                                objPre_DFe_NFe_Det_COFINS.vCOFINS = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSAliq.vCOFINS, en);
                            }
                            else if (objDet.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSNT)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSNT oTNFeInfNFeDetImpostoCOFINSCOFINSNT = (TNFeInfNFeDetImpostoCOFINSCOFINSNT)objDet.imposto.COFINS.Item;

                                objPre_DFe_NFe_Det_COFINS.CST = oTNFeInfNFeDetImpostoCOFINSCOFINSNT.CST.ToString().Replace("Item", string.Empty);
                            }
                            else if (objDet.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSOutr)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSOutr oTNFeInfNFeDetImpostoCOFINSCOFINSOutr = (TNFeInfNFeDetImpostoCOFINSCOFINSOutr)objDet.imposto.COFINS.Item;

                                objPre_DFe_NFe_Det_COFINS.CST = oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_COFINS.vCOFINS = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.vCOFINS, en);

                                // Same parallel-array reading as for PIS. For vBC "100.00" and
                                // pCOFINS "7.60", vBC becomes 100.00 and pCOFINS 7.60, while
                                // qBCProd and vAliqProd keep 0.
                                for (int i = 0; i < oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.Items.Length; i++)
                                {
                                    if (oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.ItemsElementName[i] == ItemsChoiceType3.pCOFINS)
                                        objPre_DFe_NFe_Det_COFINS.pCOFINS = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.Items[i], en);
                                    else if (oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.ItemsElementName[i] == ItemsChoiceType3.qBCProd)
                                        objPre_DFe_NFe_Det_COFINS.qBCProd = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.Items[i], en);
                                    else if (oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.ItemsElementName[i] == ItemsChoiceType3.vAliqProd)
                                        objPre_DFe_NFe_Det_COFINS.vAliqProd = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.Items[i], en);
                                    else if (oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.ItemsElementName[i] == ItemsChoiceType3.vBC)
                                        objPre_DFe_NFe_Det_COFINS.vBC = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSOutr.Items[i], en);
                                }
                            }
                            else if (objDet.imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSQtde)
                            {
                                TNFeInfNFeDetImpostoCOFINSCOFINSQtde oTNFeInfNFeDetImpostoCOFINSCOFINSQtde = (TNFeInfNFeDetImpostoCOFINSCOFINSQtde)objDet.imposto.COFINS.Item;

                                objPre_DFe_NFe_Det_COFINS.CST = oTNFeInfNFeDetImpostoCOFINSCOFINSQtde.CST.ToString().Replace("Item", string.Empty);
                                objPre_DFe_NFe_Det_COFINS.qBCProd = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSQtde.qBCProd, en);
                                objPre_DFe_NFe_Det_COFINS.vAliqProd = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSQtde.vAliqProd, en);
                                objPre_DFe_NFe_Det_COFINS.vCOFINS = Convert.ToDecimal(oTNFeInfNFeDetImpostoCOFINSCOFINSQtde.vCOFINS, en);
                            }

                            objPre_DFe_NFe_Det_COFINS.Inserir();
                        }

                        // Reforma Tributária
                        if (objDet.imposto.IBSCBS != null)
                        {
                            // IBSCBS group of the item. CST and cClassTrib fall back to empty text
                            // when absent.
                            TTribNFe objGIBSCBS = objDet.imposto.IBSCBS;
                            clsPre_DFe_NFe_Det_IBSCBS objPre_DFe_NFe_Det_IBSCBS = new clsPre_DFe_NFe_Det_IBSCBS(mySessao, myConexao);

                            objPre_DFe_NFe_Det_IBSCBS.Pre_DFe_NFe_Det = objPre_DFe_NFe_Det;
                            objPre_DFe_NFe_Det_IBSCBS.CST = objGIBSCBS.CST ?? string.Empty;
                            objPre_DFe_NFe_Det_IBSCBS.cClassTrib = objGIBSCBS.cClassTrib ?? string.Empty;

                            // Grupo records which of the four choices the XML used. Only the
                            // gIBSCBS choice has its amounts copied; the other three store just
                            // the label.
                            if (objGIBSCBS.Item is TCIBS_NFe)
                            {
                                TCIBS_NFe obj = (TCIBS_NFe)objGIBSCBS.Item;
                                objPre_DFe_NFe_Det_IBSCBS.Grupo = "gIBSCBS";
                                // vBC and vIBS are read directly, while the subgroups below are
                                // checked for null first.
                                objPre_DFe_NFe_Det_IBSCBS.vBC = Convert.ToDecimal(obj.vBC, en);
                                objPre_DFe_NFe_Det_IBSCBS.vIBS = Convert.ToDecimal(obj.vIBS, en);

                                // The UF, municipal and CBS subgroups are each optional, and so
                                // are their gRed and gDif parts. Anything absent leaves its column
                                // at the entity's default.
                                if (obj.gIBSUF != null)
                                {
                                    objPre_DFe_NFe_Det_IBSCBS.pIBSUF = Convert.ToDecimal(obj.gIBSUF.pIBSUF, en);
                                    objPre_DFe_NFe_Det_IBSCBS.vIBSUF = Convert.ToDecimal(obj.gIBSUF.vIBSUF, en);
                                    if (obj.gIBSUF.gRed != null)
                                        objPre_DFe_NFe_Det_IBSCBS.pAliqEfetIBSUF = Convert.ToDecimal(obj.gIBSUF.gRed.pAliqEfet, en);
                                    if (obj.gIBSUF.gDif != null)
                                        objPre_DFe_NFe_Det_IBSCBS.vDifIBSUF = Convert.ToDecimal(obj.gIBSUF.gDif.vDif, en);
                                }

                                if (obj.gIBSMun != null)
                                {
                                    objPre_DFe_NFe_Det_IBSCBS.pIBSMun = Convert.ToDecimal(obj.gIBSMun.pIBSMun, en);
                                    objPre_DFe_NFe_Det_IBSCBS.vIBSMun = Convert.ToDecimal(obj.gIBSMun.vIBSMun, en);
                                    if (obj.gIBSMun.gRed != null)
                                        objPre_DFe_NFe_Det_IBSCBS.pAliqEfetIBSMun = Convert.ToDecimal(obj.gIBSMun.gRed.pAliqEfet, en);
                                    if (obj.gIBSMun.gDif != null)
                                        objPre_DFe_NFe_Det_IBSCBS.vDifIBSMun = Convert.ToDecimal(obj.gIBSMun.gDif.vDif, en);
                                }

                                if (obj.gCBS != null)
                                {
                                    objPre_DFe_NFe_Det_IBSCBS.pCBS = Convert.ToDecimal(obj.gCBS.pCBS, en);
                                    objPre_DFe_NFe_Det_IBSCBS.vCBS = Convert.ToDecimal(obj.gCBS.vCBS, en);
                                    if (obj.gCBS.gRed != null)
                                        objPre_DFe_NFe_Det_IBSCBS.pAliqEfetCBS = Convert.ToDecimal(obj.gCBS.gRed.pAliqEfet, en);
                                    if (obj.gCBS.gDif != null)
                                        objPre_DFe_NFe_Det_IBSCBS.vDifCBS = Convert.ToDecimal(obj.gCBS.gDif.vDif, en);
                                }
                            }
                            else if (objGIBSCBS.Item is TMonofasia)
                            {
                                objPre_DFe_NFe_Det_IBSCBS.Grupo = "gIBSCBSMono";
                            }
                            else if (objGIBSCBS.Item is TTransfCred)
                            {
                                objPre_DFe_NFe_Det_IBSCBS.Grupo = "gTransfCred";
                            }
                            else if (objGIBSCBS.Item is TAjusteCompet)
                            {
                                objPre_DFe_NFe_Det_IBSCBS.Grupo = "gAjusteCompet";
                            }

                            // If the choice was none of the four types, Grupo is not set here, and
                            // only CST, cClassTrib and the Det link are filled.
                            objPre_DFe_NFe_Det_IBSCBS.Inserir();
                        }
                    }

                    // clsPre_DFe_NFe_Total
                    clsPre_DFe_NFe_Total objPre_DFe_NFe_Total = new clsPre_DFe_NFe_Total(mySessao, myConexao);

                    // One total row per NF-e, filled from ICMSTot, whose 19 values are all
                    // converted with the 'en' culture.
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

                    // clsPre_DFe_NFe_Total_IBSCBS (total consolidado da Reforma Tributária)
                    TIBSCBSMonoTot objIBSCBSTot = objNFeProc.NFe.infNFe.total.IBSCBSTot;
                    // The IBSCBS total row is written when either the IBSCBSTot group or the
                    // vNFTot text exists. A file with vNFTot alone still gets a row, with only
                    // that value set.
                    string sVNFTot = objNFeProc.NFe.infNFe.total.vNFTot;
                    if (objIBSCBSTot != null || !sVNFTot.IsNullOrWhiteSpace())
                    {
                        clsPre_DFe_NFe_Total_IBSCBS objPre_DFe_NFe_Total_IBSCBS = new clsPre_DFe_NFe_Total_IBSCBS(mySessao, myConexao);

                        objPre_DFe_NFe_Total_IBSCBS.Pre_DFe_NFe = objPre_DFe_NFe;

                        if (objIBSCBSTot != null)
                        {
                            // gIBS, gCBS e demais campos do IBSCBSTot são opcionais no schema:
                            // usa os valores quando presentes; demais campos ficam com 0 (omitidos)
                            objPre_DFe_NFe_Total_IBSCBS.vBCIBSCBS = Convert.ToDecimal(objIBSCBSTot.vBCIBSCBS, en);

                            if (objIBSCBSTot.gIBS != null)
                            {
                                // Within gIBS, the UF and municipal subgroups are read only when
                                // present.
                                objPre_DFe_NFe_Total_IBSCBS.vIBS = Convert.ToDecimal(objIBSCBSTot.gIBS.vIBS, en);
                                if (objIBSCBSTot.gIBS.gIBSUF != null)
                                    objPre_DFe_NFe_Total_IBSCBS.vIBSUF = Convert.ToDecimal(objIBSCBSTot.gIBS.gIBSUF.vIBSUF, en);
                                if (objIBSCBSTot.gIBS.gIBSMun != null)
                                    objPre_DFe_NFe_Total_IBSCBS.vIBSMun = Convert.ToDecimal(objIBSCBSTot.gIBS.gIBSMun.vIBSMun, en);
                            }

                            // vCBS is read only when gCBS exists.
                            if (objIBSCBSTot.gCBS != null)
                                objPre_DFe_NFe_Total_IBSCBS.vCBS = Convert.ToDecimal(objIBSCBSTot.gCBS.vCBS, en);
                        }

                        // vNFTot is read whenever it is present, independently of IBSCBSTot.
                        if (!sVNFTot.IsNullOrWhiteSpace())
                            objPre_DFe_NFe_Total_IBSCBS.vNFTot = Convert.ToDecimal(sVNFTot, en);

                        objPre_DFe_NFe_Total_IBSCBS.Inserir();
                    }

                    // clsPre_DFe_NFe_Cobr_Dup
                    if (objNFeProc.NFe.infNFe.cobr != null && objNFeProc.NFe.infNFe.cobr.dup != null)
                    {
                        // Each installment produces two rows: the original as read from the XML,
                        // and an Efetivo row with the same due date and value.
                        foreach (TNFeInfNFeCobrDup objTNFeInfNFeCobrDup in objNFeProc.NFe.infNFe.cobr.dup)
                        {
                            // Original
                            clsPre_DFe_NFe_Cobr_Dup objPre_DFe_NFe_Cobr_Dup = new clsPre_DFe_NFe_Cobr_Dup(mySessao, myConexao);

                            objPre_DFe_NFe_Cobr_Dup.Pre_DFe_NFe = objPre_DFe_NFe;

                            if (!string.IsNullOrWhiteSpace(objTNFeInfNFeCobrDup.dVenc))
                            {
                                objPre_DFe_NFe_Cobr_Dup.dVenc = Convert.ToDateTime(objTNFeInfNFeCobrDup.dVenc);
                            }
                            else
                            {
                                // Quando não presente dVenc pega DHEmi!
                                objPre_DFe_NFe_Cobr_Dup.dVenc = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi);
                            }

                            // nDup is stored as empty text when missing.
                            if (!string.IsNullOrWhiteSpace(objTNFeInfNFeCobrDup.nDup))
                                objPre_DFe_NFe_Cobr_Dup.nDup = objTNFeInfNFeCobrDup.nDup;
                            else
                                objPre_DFe_NFe_Cobr_Dup.nDup = string.Empty;

                            // vDup is parsed with the 'en' culture. The same text is parsed again
                            // for the Efetivo row.
                            objPre_DFe_NFe_Cobr_Dup.vDup = Convert.ToDecimal(objTNFeInfNFeCobrDup.vDup, en);

                            objPre_DFe_NFe_Cobr_Dup.Inserir();

                            // Efetivo
                            clsPre_DFe_NFe_Cobr_Dup_Efetivo objPre_DFe_NFe_Cobr_Dup_Efetivo = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(mySessao, myConexao);

                            // The Efetivo row uses its own property names, Vencimento and Valor,
                            // but receives the same values, including the dhEmi fallback.
                            objPre_DFe_NFe_Cobr_Dup_Efetivo.Pre_DFe_NFe = objPre_DFe_NFe;

                            if (!string.IsNullOrWhiteSpace(objTNFeInfNFeCobrDup.dVenc))
                            {
                                objPre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento = Convert.ToDateTime(objTNFeInfNFeCobrDup.dVenc);
                            }
                            else
                            {
                                // Quando não presente dVenc pega DHEmi!
                                objPre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento = Convert.ToDateTime(objNFeProc.NFe.infNFe.ide.dhEmi);
                            }

                            objPre_DFe_NFe_Cobr_Dup_Efetivo.Valor = Convert.ToDecimal(objTNFeInfNFeCobrDup.vDup, en);

                            objPre_DFe_NFe_Cobr_Dup_Efetivo.Inserir();
                        }
                    }

                    // clsPre_DFe_NFe_infAdic
                    if (objNFeProc.NFe.infNFe.infAdic != null)
                    {
                        // Written only when infAdic exists. Each of its two texts is stored, or
                        // empty text when blank.
                        clsPre_DFe_NFe_infAdic objPre_DFe_NFe_infAdic = new clsPre_DFe_NFe_infAdic(mySessao, myConexao);
                        objPre_DFe_NFe_infAdic.Pre_DFe_NFe = objPre_DFe_NFe;

                        if (!string.IsNullOrWhiteSpace(objNFeProc.NFe.infNFe.infAdic.infAdFisco))
                            objPre_DFe_NFe_infAdic.infAdFisco = objNFeProc.NFe.infNFe.infAdic.infAdFisco;
                        else
                            objPre_DFe_NFe_infAdic.infAdFisco = string.Empty;

                        if (!string.IsNullOrWhiteSpace(objNFeProc.NFe.infNFe.infAdic.infCpl))
                            objPre_DFe_NFe_infAdic.infCpl = objNFeProc.NFe.infNFe.infAdic.infCpl;
                        else
                            objPre_DFe_NFe_infAdic.infCpl = string.Empty;

                        objPre_DFe_NFe_infAdic.Inserir();
                    }

                    // Commit comes only after every row of this NF-e was inserted. Any exception
                    // before this point goes to the catch and undoes the whole set.
                    myConexao.Transacao_Commit(false);
                }

                // Reached both after a commit and when the NF-e was skipped; the out value tells
                // the two apart.
                return null;
            }
            catch (Exception objException)
            {
                // The transaction may not have started yet, for example when the acceptance checks
                // or Existe_Chave fail, so rollback is attempted only while one is open.
                if (myConexao.Em_Transacao)
                    myConexao.Transacao_Rollback();

                // The exception is returned, not thrown. Importar_Diretorio wraps it with the file
                // name.
                return objException;
            }
        }

        // Métodos privados

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS00 itemCST, CultureInfo en)
        {
            // Each overload fills every column of one ICMS row from one group class: fields the
            // group carries are converted, and the rest get 0 or empty text. CST groups leave
            // CSOSN empty, and the SN groups leave CST empty. This one, for ICMS00, reads only the
            // own-operation base, rate and value.
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            // All ST, pRedBC, vICMSDeson, pDif, retained and credit columns are stored as zero or
            // empty.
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
            // ICMS10: own-operation base plus the full ST set (modBCST, pMVAST, pRedBCST, vBCST,
            // pICMSST, vICMSST).
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            // pRedBC and vICMSDeson are not read from this group and are stored as zero.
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

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS20 itemCST, CultureInfo en)
        {
            // ICMS20: own-operation base plus pRedBC and the vICMSDeson and motDesICMS pair; the
            // ST columns stay zero.
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDecimal(itemCST.vICMSDeson, en);
            // motDesICMS comes from an enum and is stored as its code, like the other enum fields.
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

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS30 itemCST, CultureInfo en)
        {
            // ICMS30 has no own-operation base here: modBC is empty and vBC, pICMS and vICMS are
            // 0, while the ST set and vICMSDeson with motDesICMS are read.
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDecimal(itemCST.vICMSDeson, en);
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

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS40 itemCST, CultureInfo en)
        {
            // ICMS40: only orig, CST, vICMSDeson and motDesICMS come from the XML; every other
            // column is zero or empty.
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
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDecimal(itemCST.vICMSDeson, en);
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

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS51 itemCST, CultureInfo en)
        {
            // ICMS51: own-operation base with pRedBC, plus vICMSOp, pDif and vICMSDif; the ST and
            // vICMSDeson columns stay zero.
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = 0;
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = Convert.ToDecimal(itemCST.vICMSOp, en);
            objPre_DFe_NFe_Det_ICMSCST.pDif = Convert.ToDecimal(itemCST.pDif, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = Convert.ToDecimal(itemCST.vICMSDif, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS60 itemCST, CultureInfo en)
        {
            // ICMS60: besides orig and CST, only the retained pair vBCSTRet and vICMSSTRet is
            // read.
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
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = Convert.ToDecimal(itemCST.vBCSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = Convert.ToDecimal(itemCST.vICMSSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS70 itemCST, CultureInfo en)
        {
            // ICMS70: reads the base, the full ST set, pRedBC and the vICMSDeson and motDesICMS
            // pair.
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDecimal(itemCST.vICMSDeson, en);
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

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMS90 itemCST, CultureInfo en)
        {
            // ICMS90 is filled exactly like ICMS70, from the same field names on its own class.
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = Convert.ToDecimal(itemCST.vICMSDeson, en);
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

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSPart itemCST, CultureInfo en)
        {
            // ICMSPart: base, ST set and pRedBC are read; vICMSDeson and motDesICMS are not, and
            // stay zero or empty.
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = itemCST.CST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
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

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN101 itemCST, CultureInfo en)
        {
            // SN101: CST is empty and CSOSN is read, together with the credit pair pCredSN and
            // vCredICMSSN; all base and ST columns are zero.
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
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = Convert.ToDecimal(itemCST.pCredSN, en);
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = Convert.ToDecimal(itemCST.vCredICMSSN, en);
        }

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN102 itemCST, CultureInfo en)
        {
            // SN102: besides orig, only CSOSN is read; both credit columns stay zero.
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

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN201 itemCST, CultureInfo en)
        {
            // SN201: ST set, CSOSN and the credit pair, with no own-operation base.
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = Convert.ToDecimal(itemCST.pCredSN, en);
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = Convert.ToDecimal(itemCST.vCredICMSSN, en);
        }

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN202 itemCST, CultureInfo en)
        {
            // SN202: like SN201 but without the credit pair.
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vBC = 0;
            objPre_DFe_NFe_Det_ICMSCST.pICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMS = 0;
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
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

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN500 itemCST, CultureInfo en)
        {
            // SN500: the retained pair vBCSTRet and vICMSSTRet, plus CSOSN.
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
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = Convert.ToDecimal(itemCST.vBCSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = Convert.ToDecimal(itemCST.vICMSSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSSN900 itemCST, CultureInfo en)
        {
            // SN900: the widest SN group here, reading base, ST set, pRedBC, CSOSN and the credit
            // pair, with CST still empty.
            objPre_DFe_NFe_Det_ICMSCST.orig = itemCST.orig.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.CST = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.modBC = itemCST.modBC.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.vBC = Convert.ToDecimal(itemCST.vBC, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMS = Convert.ToDecimal(itemCST.pICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMS = Convert.ToDecimal(itemCST.vICMS, en);
            objPre_DFe_NFe_Det_ICMSCST.modBCST = itemCST.modBCST.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pMVAST = Convert.ToDecimal(itemCST.pMVAST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBCST = Convert.ToDecimal(itemCST.pRedBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.vBCST = Convert.ToDecimal(itemCST.vBCST, en);
            objPre_DFe_NFe_Det_ICMSCST.pICMSST = Convert.ToDecimal(itemCST.pICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSST = Convert.ToDecimal(itemCST.vICMSST, en);
            objPre_DFe_NFe_Det_ICMSCST.pRedBC = Convert.ToDecimal(itemCST.pRedBC, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSDeson = 0;
            objPre_DFe_NFe_Det_ICMSCST.motDesICMS = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.vICMSOp = 0;
            objPre_DFe_NFe_Det_ICMSCST.pDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSDif = 0;
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = 0;
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = itemCST.CSOSN.ToString().Replace("Item", string.Empty);
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = Convert.ToDecimal(itemCST.pCredSN, en);
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = Convert.ToDecimal(itemCST.vCredICMSSN, en);
        }

        private void _Importar_NFe_CST_CSOSN(clsPre_DFe_NFe_Det_ICMS objPre_DFe_NFe_Det_ICMSCST, TNFeInfNFeDetImpostoICMSICMSST itemCST, CultureInfo en)
        {
            // ICMSST: CST plus the retained pair vBCSTRet and vICMSSTRet; CSOSN stays empty.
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
            objPre_DFe_NFe_Det_ICMSCST.vBCSTRet = Convert.ToDecimal(itemCST.vBCSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.vICMSSTRet = Convert.ToDecimal(itemCST.vICMSSTRet, en);
            objPre_DFe_NFe_Det_ICMSCST.CSOSN = string.Empty;
            objPre_DFe_NFe_Det_ICMSCST.pCredSN = 0;
            objPre_DFe_NFe_Det_ICMSCST.vCredICMSSN = 0;
        }
    }
}
