/*
 * Attaches an authorized third-party XML (NF-e, NFC-e, CT-e or NFS-e) to an existing third-party
 * note. The file is first identified, then checked against the note's row. The row is loaded
 * through one stored procedure that also returns other notes holding the same key. The XML is then
 * stored in the repository and linked to the note by a second procedure. NF-e and NFC-e pass
 * through a pre-entry, which is reused or created. CT-e and NFS-e are uploaded directly and linked
 * without one. Failures come back as returned Exception objects rather than thrown ones.
 */
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace BriveVan.Negocios.DFe
{
    public static partial class Repositorio_DFe_Terceiros
    {
        #region Métodos

        /// <summary>
        /// Public entry point for attaching. It returns null on success, with sArquivo_Repositorio
        /// holding the repository path. Otherwise it returns the error, and sArquivo_Repositorio
        /// stays empty.
        /// </summary>
        public static Exception Anexar_XML_Nota_Terceiros(CALTARIX.ConexaoSqlClient objConexao, int iFiin_ID, string sArquivo_XML, out string sArquivo_Repositorio)
        {
            sArquivo_Repositorio = string.Empty;

            try
            {
                #region Lendo o XML

                XmlDocument docXML = new XmlDocument();
                // With the resolver set to null, loading the file does not fetch any DTD or
                // external entity the file references.
                docXML.XmlResolver = null;
                using (FileStream mmrXML = new FileStream(sArquivo_XML, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    docXML.Load(mmrXML);
                }

                // Só entram documentos autorizados; evento não entra.
                string sRaiz = docXML.DocumentElement == null ? string.Empty : docXML.DocumentElement.LocalName;
                // _Identificar would also accept an NFS-e event root, so this check is what keeps
                // events out of attaching. A missing root gives an empty name and is refused here
                // with the same message.
                if (sRaiz != "nfeProc" && sRaiz != "cteProc" && sRaiz != "NFSe")
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O arquivo não é um documento autorizado que possa ser anexado (raiz \"" + sRaiz + "\"). " +
                                                                            "Entram NF-e e NFC-e com o protocolo da SEFAZ (nfeProc), CT-e com o protocolo (cteProc) e NFS-e do padrão nacional (NFSe). " +
                                                                            "Evento, XML sem o protocolo de autorização e NFS-e de padrão municipal não entram. " +
                                                                            "Para resolver, use o XML que o emitente envia depois da autorização.");

                Identificacao objIdentificacao;
                // The identification supplies the type and key used to pick the branch below. It
                // is also passed whole to the CT-e/NFS-e branch.
                Exception excErro = _Identificar(docXML, out objIdentificacao);
                if (excErro != null)
                    return excErro;
                #endregion

                // The base path is read once here and handed down, so the upload step does not
                // query the parameter again. An empty result means the parameter is blank or its
                // repository could not be loaded.
                string sCaminho_Base = Pegar_Caminho_Base(objConexao);
                if (sCaminho_Base.IsNullOrWhiteSpace())
                    return _Erro_Repositorio_Nao_Configurado();

                // Only NFE and NFCE types take the pre-entry path. _Identificar has already
                // refused any other key type, so the else branch receives CTE or NFSE.
                if (objIdentificacao.Tipo == cntTipo_NFe || objIdentificacao.Tipo == cntTipo_NFCe)
                    return _Anexar_NFe(objConexao, iFiin_ID, sArquivo_XML, sCaminho_Base, out sArquivo_Repositorio);
                else
                    return _Anexar_CTe_NFSe(objConexao, iFiin_ID, sArquivo_XML, sCaminho_Base, docXML, objIdentificacao, out sArquivo_Repositorio);
            }
            catch (XmlException eErroXML)
            {
                // Malformed XML becomes an informative message naming the file. Any other
                // exception, including ones thrown by either branch, is returned unchanged.
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O arquivo \"" + Path.GetFileName(sArquivo_XML) + "\" não é um XML válido (" + eErroXML.Message + ").");
            }
            catch (Exception eErro)
            {
                return eErro;
            }
        }

        /// <summary>
        /// Attaches an NF-e or NFC-e. The steps run in this order: deserialize and validate, load
        /// the note, check the XML against the note, reject a key used by another note, reuse or
        /// create the pre-entry, upload, then link. Each step returns early on error, so nothing is
        /// uploaded or linked unless all checks pass.
        /// </summary>
        private static Exception _Anexar_NFe(CALTARIX.ConexaoSqlClient objConexao, int iFiin_ID, string sArquivo_XML, string sCaminho_Base, out string sArquivo_Repositorio)
        {
            sArquivo_Repositorio = string.Empty;

            try
            {
                #region Lendo e validando o XML

                // O XML vai inteiro em nfeProc, não pode ficar sem o protocolo de autorização.
                CALTARIX.NFe.Schemas.Std.PL_010f_v1_04.TNfeProc objNFeProc;
                // The file is read a second time into the typed nfeProc schema. Both the
                // authorization protocol (protNFe/infProt) and infNFe must be present, or the file
                // is refused as not authorized.
                Exception excErro = Desserializador.Desserializar(sArquivo_XML, out objNFeProc);
                if (excErro != null || objNFeProc?.protNFe?.infProt == null || objNFeProc?.NFe?.infNFe == null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O arquivo não é o XML de uma NF-e autorizada, com o protocolo da SEFAZ (nfeProc). " +
                                                                            "Para resolver, use o XML que o emitente envia depois da autorização.");

                // The key is taken from the authorization protocol, not from infNFe. Everything
                // that follows, including the lookup, the comparisons and the link, uses this
                // value.
                string sChave = objNFeProc.protNFe.infProt.chNFe;

                // A chave só vale se for nota de NF-e (55) ou de NFC-e (65).
                string sTipo_Chave = _Tipo_Por_Chave(sChave);
                if (sTipo_Chave != cntTipo_NFe && sTipo_Chave != cntTipo_NFCe)
                    return _Erro_Chave(sChave, "NF-e ou NFC-e");

                #endregion

                #region Recuperando os dados da nota

                // The procedure returns three tables. Table 0 holds the note for iFiin_ID, and an
                // empty table means the ID does not exist. Table 1 holds other notes that already
                // carry this key. Table 2 holds a pre-entry that already contains this XML.
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Repositorio_DFe_Terceiros_Anexar_Pegar_Dados");
                objSP.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);
                objSP.Adicionar_Parametro("@chave", SqlDbType.VarChar, sChave);
                objConexao.Carregar_Stored_Procedure(objSP);

                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new CALTARIX.Exceptions.ParametroInvalido_Exception("iFiin_ID");

                DataRow drNota = objSP.Retorno_DataSet.Tables[0].Rows[0];

                #endregion

                #region Conferindo se o XML é da nota

                // Content is checked before duplicates, so a wrong file is reported as a mismatch
                // even if its key also sits on another note.
                excErro = _Conferir_XML_NFe(drNota, objNFeProc, sChave);
                if (excErro != null)
                    return excErro;

                // A chave não pode estar em outra nota.
                excErro = _Conferir_Chave_Em_Outra_Nota(objSP.Retorno_DataSet.Tables[1], sChave);
                if (excErro != null)
                    return excErro;

                string sNomePreNota;
                // An existing pre-entry is reused if its pdnfe_fiin_id is empty or equals this
                // note. If it points to a different note, the attach is refused before anything is
                // uploaded.
                if (objSP.Retorno_DataSet.Tables[2].Rows.Count > 0)
                {
                    // O XML já está numa pré-entrada, que não pode estar ligada a outra nota.
                    DataRow drPre_Nota = objSP.Retorno_DataSet.Tables[2].Rows[0];
                    string sPre_Nota_Nota_ID = drPre_Nota["pdnfe_fiin_id"].ToString();
                    if (!sPre_Nota_Nota_ID.IsNullOrWhiteSpace() && sPre_Nota_Nota_ID != iFiin_ID.ToString())
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este XML já está ligado à nota de ID " + sPre_Nota_Nota_ID + " pela Pré-Entrada. " +
                                                                                "Para resolver, confira qual das duas notas é a certa.");

                    sNomePreNota = drPre_Nota["pdnfe_id"].ToString();
                }
                else
                {
                    #region Gravando o XML como pré-entrada

                    // O XML entra como pré-entrada da filial da nota.
                    BriveVan.Objetos.clsFilial objFilial = new BriveVan.Objetos.clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    // The pre-entry is created under the filial stored in the note's fiin_site. If
                    // that filial cannot be loaded, the error names fiin_site as the invalid
                    // parameter.
                    objFilial.ID = drNota["fiin_site"].ToString();
                    if (!objFilial.Carregar())
                        return new CALTARIX.Exceptions.ParametroInvalido_Exception("fiin_site");

                    BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe objPre_DFe_NFe;
                    Pre_DFe.Pre_DFe_NFe_Importador objPre_DFe_NFe_Importador = new Pre_DFe.Pre_DFe_NFe_Importador(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);

                    // An importer error is returned as is. A null pre-entry with no error is read
                    // as the XML not being addressed to that filial.
                    excErro = objPre_DFe_NFe_Importador.Importar_NFe(objNFeProc, objFilial, out objPre_DFe_NFe);
                    if (excErro != null)
                        return excErro;

                    if (objPre_DFe_NFe == null)
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O XML não é destinado à filial " + objFilial.ID + " da nota. " +
                                                                                "Para resolver, confira se escolheu a nota e o arquivo certos.");

                    sNomePreNota = objPre_DFe_NFe.ID;

                    #endregion
                }

                #endregion

                #region Guardando o XML

                Identificacao objIdentificacao;
                // Enviar_DFe reads and identifies the file again, uploads it and registers the
                // key. sArquivo_Repositorio is filled only if all of that succeeds. Passing
                // sCaminho_Base skips another parameter lookup.
                excErro = Enviar_DFe(objConexao, sArquivo_XML, out objIdentificacao, out sArquivo_Repositorio, sCaminho_Base);
                if (excErro != null)
                    return excErro;
                #endregion

                #region Ligando o XML à nota

                // The link carries the pre-entry ID, the repository path, the key and the protocol
                // number (nProt) read from the same protocol as the key.
                CALTARIX.Stored_Procedure objSP_Vinculo = new CALTARIX.Stored_Procedure("sp_Negocios_Repositorio_DFe_Terceiros_Vincular_Nota");
                objSP_Vinculo.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, sNomePreNota);
                objSP_Vinculo.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);
                objSP_Vinculo.Adicionar_Parametro("@pdnfe_caminho_xml", SqlDbType.VarChar, sArquivo_Repositorio);
                objSP_Vinculo.Adicionar_Parametro("@fiin_nfe_chave", SqlDbType.VarChar, sChave);
                objSP_Vinculo.Adicionar_Parametro("@fiin_nfe_protocolo", SqlDbType.VarChar, objNFeProc.protNFe.infProt.nProt);
                objConexao.Executar_Stored_Procedure(objSP_Vinculo);

                return null;
                #endregion
            }
            catch (Exception eErro)
            {
                return eErro;
            }
        }

        /// <summary>
        /// Attaches a CT-e or NFS-e using the already loaded document and identification. There is
        /// no pre-entry, and table 2 of the lookup is not read. With no try block here, exceptions
        /// reach the catch in Anexar_XML_Nota_Terceiros.
        /// </summary>
        private static Exception _Anexar_CTe_NFSe(CALTARIX.ConexaoSqlClient objConexao, int iFiin_ID, string sArquivo_XML, string sCaminho_Base, XmlDocument docXML, Identificacao objIdentificacao, out string sArquivo_Repositorio)
        {
            sArquivo_Repositorio = string.Empty;

            string sChave = objIdentificacao.Chave;

            #region Recuperando os dados da nota

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Repositorio_DFe_Terceiros_Anexar_Pegar_Dados");
            objSP.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);
            objSP.Adicionar_Parametro("@chave", SqlDbType.VarChar, sChave);
            objConexao.Carregar_Stored_Procedure(objSP);

            // As in the NF-e path, an empty table 0 means the note ID was not found.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return new CALTARIX.Exceptions.ParametroInvalido_Exception("iFiin_ID");

            DataRow drNota = objSP.Retorno_DataSet.Tables[0].Rows[0];

            #endregion

            #region Conferindo se o XML é da nota

            Exception excErro = _Conferir_XML_CTe_NFSe(drNota, docXML, objIdentificacao);
            if (excErro != null)
                return excErro;

            excErro = _Conferir_Chave_Em_Outra_Nota(objSP.Retorno_DataSet.Tables[1], sChave);
            if (excErro != null)
                return excErro;
            #endregion

            #region Guardando o XML

            // _Enviar is called directly because the document is already identified. The NF-e path
            // goes through Enviar_DFe, which identifies it again.
            excErro = _Enviar(objConexao, sCaminho_Base, sArquivo_XML, objIdentificacao, out sArquivo_Repositorio);
            if (excErro != null)
                return excErro;
            #endregion

            #region Ligando o XML à nota

            // Only CT-e has an authorization protocol number here. For NFS-e the value is empty
            // and is sent as DBNull below.
            string sProtocolo = objIdentificacao.Tipo == cntTipo_CTe ? _Texto(docXML, _Caminho("protCTe", "infProt", "nProt")) : string.Empty;

            CALTARIX.Stored_Procedure objSP_Vinculo = new CALTARIX.Stored_Procedure("sp_Negocios_Repositorio_DFe_Terceiros_Vincular_Nota");
            // Without a pre-entry, both the pre-entry ID and the pre-entry XML path are sent as
            // DBNull. The repository path was still registered by _Enviar against the key.
            objSP_Vinculo.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, DBNull.Value);
            objSP_Vinculo.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);
            objSP_Vinculo.Adicionar_Parametro("@pdnfe_caminho_xml", SqlDbType.VarChar, DBNull.Value);
            objSP_Vinculo.Adicionar_Parametro("@fiin_nfe_chave", SqlDbType.VarChar, sChave);

            if (sProtocolo.IsNullOrWhiteSpace())
                objSP_Vinculo.Adicionar_Parametro("@fiin_nfe_protocolo", SqlDbType.VarChar, DBNull.Value);
            else
                objSP_Vinculo.Adicionar_Parametro("@fiin_nfe_protocolo", SqlDbType.VarChar, sProtocolo);

            objConexao.Executar_Stored_Procedure(objSP_Vinculo);

            return null;
            #endregion
        }

        /// <summary>
        /// Any row in the table means the key already belongs to another note. Only the first row
        /// is named in the message. An empty table means no conflict and returns null.
        /// </summary>
        private static Exception _Conferir_Chave_Em_Outra_Nota(DataTable dtOutras_Notas, string sChave)
        {
            if (dtOutras_Notas.Rows.Count == 0)
                return null;

            DataRow drOutra_Nota = dtOutras_Notas.Rows[0];
            return new CALTARIX.Exceptions.MensagemInformativa_Exception("A chave " + sChave + " já está na nota " + drOutra_Nota["fiin_code"].ToString().Trim() + " (ID " + drOutra_Nota["fiin_id"].ToString() + "). " +
                                                                    "Um XML só pode estar ligado a uma nota. Para resolver, confira qual das duas notas é a certa.");
        }

        #region Conferências

        /// <summary>
        /// Checks that an NF-e/NFC-e XML belongs to the note. The model must match first. After
        /// that, a note that already has a key is checked by key alone. A note without a key must
        /// match on emitter, number and total, and every mismatch is listed in one message.
        /// </summary>
        private static Exception _Conferir_XML_NFe(DataRow drNota, CALTARIX.NFe.Schemas.Std.PL_010f_v1_04.TNfeProc objNFeProc, string sChave)
        {
            // O modelo (55 ou 65) tem que bater, uma NFC-e não entra no lugar de uma NF-e nem o contrário.
            string sNota_Modelo = drNota["fiin_fimo_fkey"].ToString().Trim();
            // The key has already been confirmed as 44 characters of type NFE or NFCE, so
            // characters 21 to 22 (index 20) hold the model. Example: "55" there on a note with
            // fiin_fimo_fkey "65" is refused.
            string sXML_Modelo = sChave.Substring(20, 2);
            if (sNota_Modelo != sXML_Modelo)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A nota é do modelo " + sNota_Modelo + " e o XML é do modelo " + sXML_Modelo + ". " +
                                                                        "Para resolver, confira se escolheu a nota e o arquivo certos.");

            // Nota já com chave de acesso: a chave tem que ser a mesma do XML, senão é nota trocada.
            string sNota_Chave = drNota["fiin_nfe_chave_acesso"].ToString().Trim();
            // A stored key is decisive. If it equals the XML key, the emitter, number and total
            // are not compared at all.
            if (!sNota_Chave.IsNullOrWhiteSpace())
            {
                if (sNota_Chave != sChave)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A chave do XML (" + sChave + ") é diferente da chave gravada na nota (" + sNota_Chave + "). " +
                                                                            "Para resolver, confira se escolheu a nota e o arquivo certos.");

                // A chave confere com a nota já cadastrada, o XML se dá por certo.
                return null;
            }

            // Mismatches are collected rather than returned one at a time, so the user sees every
            // field that differs at once.
            List<string> listDivergencias = new List<string>();

            // Nota sem a chave de acesso: o emitente, o número e o total têm que bater com o XML antes de aceitar o anexo.
            string sNota_Emitente = Limpar_Documento(drNota["Docu_01"].ToString());
            // Both sides go through Limpar_Documento, so punctuation in a stored CNPJ/CPF does not
            // cause a false mismatch.
            string sXML_Emitente = Limpar_Documento(objNFeProc.NFe.infNFe.emit.Item);
            if (sNota_Emitente != sXML_Emitente)
                listDivergencias.Add("Emitente: nota " + sNota_Emitente + ", XML " + sXML_Emitente);

            string sNota_Numero = drNota["fiin_code"].ToString().Trim();
            // The XML number is run through Preencher_Zeros with width 10 so it can be compared
            // with fiin_code, which is compared as stored, only trimmed.
            string sXML_Numero = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNFeProc.NFe.infNFe.ide.nNF, 10);
            if (sNota_Numero != sXML_Numero)
                listDivergencias.Add("Número: nota " + sNota_Numero + ", XML " + sXML_Numero);

            decimal dNota_Total = Convert.ToDecimal(drNota["fiin_valu"]);
            // vNF is parsed with the "en" culture, so a value such as "1500.50" reads as 1500.50
            // whatever the machine's culture. A decimal comparison then treats 1500.5 and 1500.50
            // as equal.
            decimal dXML_Total = Convert.ToDecimal(objNFeProc.NFe.infNFe.total.ICMSTot.vNF, new CultureInfo("en"));
            if (dNota_Total != dXML_Total)
                listDivergencias.Add(string.Format("Valor total: nota {0:N2}, XML {1:N2}", dNota_Total, dXML_Total));

            if (listDivergencias.Count > 0)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O XML não confere com a nota, que está sem chave de acesso:" + Environment.NewLine +
                                                                        Environment.NewLine +
                                                                        string.Join(Environment.NewLine, listDivergencias) + Environment.NewLine +
                                                                        Environment.NewLine +
                                                                        "Para resolver, confira se escolheu a nota e o arquivo certos ou corrija a nota.");

            return null;
        }

        /// <summary>
        /// Same checks as for NF-e, adapted to CT-e and NFS-e. The note model must be "57" for CT-e
        /// or "SV" for NFS-e, a stored key is decisive, and otherwise the emitter, the number and
        /// one of the XML totals must match.
        /// </summary>
        private static Exception _Conferir_XML_CTe_NFSe(DataRow drNota, XmlDocument docXML, Identificacao objIdentificacao)
        {
            bool bCTe = objIdentificacao.Tipo == cntTipo_CTe;
            string sDocumento = bCTe ? "CT-e" : "NFS-e";
            string sModelo_Nota = bCTe ? "57" : "SV";

            string sChave = objIdentificacao.Chave;

            string sModelo_Atual = drNota["fiin_fimo_fkey"].ToString().Trim();
            if (sModelo_Atual != sModelo_Nota)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A nota é do modelo " + sModelo_Atual + " e o XML é de " + sDocumento + ", que entra em nota do modelo " + sModelo_Nota + ". " +
                                                                        "Para resolver, confira se escolheu a nota e o arquivo certos ou corrija o modelo da nota.");

            string sNota_Chave = drNota["fiin_nfe_chave_acesso"].ToString().Trim();
            if (!sNota_Chave.IsNullOrWhiteSpace())
            {
                if (sNota_Chave != sChave)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A chave do XML (" + sChave + ") é diferente da chave gravada na nota (" + sNota_Chave + "). " +
                                                                            "Para resolver, confira se escolheu a nota e o arquivo certos.");

                return null;
            }

            // The number is read by local name anywhere in the document. A missing element gives
            // an empty string, which passes the length check and then fails the number comparison.
            string sNumero;
            if (bCTe)
                sNumero = _Texto(docXML, _Caminho("infCte", "ide", "nCT"));
            else
                sNumero = _Texto(docXML, _Caminho("infNFSe", "nNFSe"));

            // O número da nota tem 10 dígitos. Cortar um número maior deixaria a nota sem nada para conferir,
            // aceitando qualquer XML. Então o anexo é recusado.
            if (sNumero.Length > 10)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O número da " + sDocumento + " (" + sNumero + ") tem " + sNumero.Length + " dígitos e não cabe no número da nota, que tem 10. " +
                                                                        "Sem ele não dá para conferir se o XML é desta nota. " +
                                                                        "Para resolver, informe na nota a chave de acesso " + sChave + " e anexe o XML de novo.");

            List<string> listDivergencias = new List<string>();

            string sNota_Emitente = Limpar_Documento(drNota["Docu_01"].ToString());
            // The emitter comes from the identification, which took the CNPJ or CPF under emit.
            string sXML_Emitente = Limpar_Documento(objIdentificacao.Emitente_Documento);
            if (sNota_Emitente != sXML_Emitente)
                listDivergencias.Add("Emitente: nota " + sNota_Emitente + ", XML " + sXML_Emitente);

            string sNota_Numero = drNota["fiin_code"].ToString().Trim();
            string sXML_Numero = CALTARIX.Funcoes.Texto.Preencher_Zeros(sNumero, 10);
            if (sNota_Numero != sXML_Numero)
                listDivergencias.Add("Número: nota " + sNota_Numero + ", XML " + sXML_Numero);

            // O total do CT-e é o do frete (vTPrest) e o da NFS-e é o dos serviços (vServ) ou o líquido (vLiq).
            // A nota serve pelo que bater com qualquer um dos dois.
            List<decimal> listXML_Total = new List<decimal>();
            // CT-e contributes one candidate total (vTPrest). NFS-e can contribute two (vServ and
            // vLiq). Values that are missing or cannot be parsed add nothing to the list.
            if (bCTe)
            {
                _Adicionar_Valor(listXML_Total, _Texto(docXML, _Caminho("infCte", "vPrest", "vTPrest")));
            }
            else
            {
                _Adicionar_Valor(listXML_Total, _Texto(docXML, _Caminho("infDPS", "valores", "vServPrest", "vServ")));
                _Adicionar_Valor(listXML_Total, _Texto(docXML, _Caminho("infNFSe", "valores", "vLiq")));
            }

            decimal dNota_Total = Convert.ToDecimal(drNota["fiin_valu"]);
            // Contains uses decimal equality, so a note total of 250.00 matches an XML value of
            // 250.0. An empty list never matches and is always reported.
            if (!listXML_Total.Contains(dNota_Total))
            {
                // Duplicates are removed only for the message. With no parsable value, the text
                // "sem valor" is shown.
                string sXML_Total = listXML_Total.Count == 0 ? "sem valor" : string.Join(" ou ", listXML_Total.Distinct().Select(d => d.ToString("N2")));
                listDivergencias.Add(string.Format("Valor total: nota {0:N2}, XML {1}", dNota_Total, sXML_Total));
            }

            if (listDivergencias.Count > 0)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O XML não confere com a nota, que está sem chave de acesso:" + Environment.NewLine +
                                                                        Environment.NewLine +
                                                                        string.Join(Environment.NewLine, listDivergencias) + Environment.NewLine +
                                                                        Environment.NewLine +
                                                                        "Para resolver, confira se escolheu a nota e o arquivo certos ou corrija a nota.");

            return null;
        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Number, so "1234.56" reads as
        /// 1234.56. An empty or invalid text is silently skipped instead of failing the check.
        /// </summary>
        private static void _Adicionar_Valor(List<decimal> listValores, string sValor)
        {
            decimal dValor;
            if (decimal.TryParse(sValor, NumberStyles.Number, CultureInfo.InvariantCulture, out dValor))
                listValores.Add(dValor);
        }

        /// <summary>
        /// Uppercases the text, then keeps only digits and A–Z. Example: "12.345.678/0001-90" gives
        /// "12345678000190". Null, empty or blank input gives an empty string, so two blank
        /// documents compare as equal.
        /// </summary>
        internal static string Limpar_Documento(string sDocumento)
        {
            if (sDocumento.IsNullOrWhiteSpace())
                return string.Empty;

            return new string(sDocumento.ToUpperInvariant().Where(c => !(c < '0' || c > '9') || (c >= 'A' && c <= 'Z')).ToArray());
        }
        #endregion
        #endregion
    }
}
