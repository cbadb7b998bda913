/*
 * Identifies a DF-e XML by its root element and builds the repository location for it. Each
 * supported root (nfeProc, cteProc, NFSe and NFS-e evento) has its key, issue date and emitter
 * read through namespace-agnostic XPath. The key's length and model must match the root, or the
 * XML is refused. The date is then parsed, and the folder and file name are built from the date,
 * or for events from the key. The helpers below handle the key type, the dates and the XPath
 * reads.
 */
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace BriveVan.Negocios.DFe
{
    public static partial class Repositorio_DFe_Terceiros
    {
        #region Métodos

        /// <summary>
        /// Returns null with objIdentificacao filled, or an error with objIdentificacao left null.
        /// The result is assigned only at the end, after every check has passed.
        /// </summary>
        private static Exception _Identificar(XmlDocument docXML, out Identificacao objIdentificacao)
        {
            objIdentificacao = null;

            XmlElement objRaiz = docXML.DocumentElement;
            if (objRaiz == null)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O XML está vazio.");

            Identificacao objDocumento = new Identificacao();
            string sEmissao;

            switch (objRaiz.LocalName)
            {
                case "nfeProc":
                    {
                        // Each read takes the first matching element anywhere in the document. A
                        // missing element yields an empty string, which then fails the key-type
                        // check.
                        objDocumento.Chave = _Texto(docXML, _Caminho("protNFe", "infProt", "chNFe"));
                        sEmissao = _Texto(docXML, _Caminho("infNFe", "ide", "dhEmi"));
                        objDocumento.Emitente_Documento = _Documento(docXML, "infNFe", "emit");

                        objDocumento.Tipo = _Tipo_Por_Chave(objDocumento.Chave);
                        if (objDocumento.Tipo != cntTipo_NFe && objDocumento.Tipo != cntTipo_NFCe)
                            return _Erro_Chave(objDocumento.Chave, "NF-e ou NFC-e");

                        break;
                    }
                case "cteProc":
                    {
                        objDocumento.Chave = _Texto(docXML, _Caminho("protCTe", "infProt", "chCTe"));
                        sEmissao = _Texto(docXML, _Caminho("infCte", "ide", "dhEmi"));
                        objDocumento.Emitente_Documento = _Documento(docXML, "infCte", "emit");

                        // The type is assigned inside the condition, so it is already stored when
                        // the comparison is made. CT-e requires a 44-character key with model 57.
                        if ((objDocumento.Tipo = _Tipo_Por_Chave(objDocumento.Chave)) != cntTipo_CTe)
                            return _Erro_Chave(objDocumento.Chave, "CT-e");

                        break;
                    }
                case "NFSe":
                    {
                        // A chave sai do Id do infNFSe, sem o prefixo "NFS".
                        string sChave = _Texto(docXML, "//*[local-name()='infNFSe']/@Id");
                        // The Id must start with "NFS". Without that prefix the key becomes empty
                        // and is refused by the type check below.
                        if (sChave.StartsWith("NFS"))
                            sChave = sChave.Substring(3);
                        else
                            sChave = string.Empty;

                        objDocumento.Chave = sChave;
                        sEmissao = _Texto(docXML, _Caminho("infDPS", "dhEmi"));

                        if (sEmissao.IsNullOrWhiteSpace())
                            sEmissao = _Texto(docXML, _Caminho("infNFSe", "dhProc"));

                        objDocumento.Emitente_Documento = _Documento(docXML, "infNFSe", "emit");

                        if ((objDocumento.Tipo = _Tipo_Por_Chave(objDocumento.Chave)) != cntTipo_NFSe)
                            return _Erro_Chave(objDocumento.Chave, "NFS-e");

                        break;
                    }
                case "evento":
                    {
                        // Event roots are accepted only when the namespace contains "nfse",
                        // compared without regard to case.
                        if (objRaiz.NamespaceURI.IndexOf("nfse", StringComparison.OrdinalIgnoreCase) < 0)
                            return new CALTARIX.Exceptions.MensagemInformativa_Exception("Evento de \"" + objRaiz.NamespaceURI + "\" ainda não é aceito no repositório de DF-e de terceiros. Hoje só entram eventos de NFS-e.");

                        // The event key must be a 50-character NFS-e key.
                        objDocumento.Chave = _Texto(docXML, _Caminho("infPedReg", "chNFSe"));
                        if ((objDocumento.Tipo = _Tipo_Por_Chave(objDocumento.Chave)) != cntTipo_NFSe)
                            return _Erro_Chave(objDocumento.Chave, "evento de NFS-e");

                        #region Quebrando o Id do evento

                        // O Id do evento é "EVT" + chave + tipo do evento (6 dígitos).
                        string sEvento_ID = _Texto(docXML, "//*[local-name()='infEvento']/@Id");
                        // With a 50-character key the prefix is 53 characters long, so the Id must
                        // have at least 59 characters. The six characters right after the prefix
                        // must all be digits.
                        string sEvento_Prefixo = "EVT" + objDocumento.Chave;
                        if (!sEvento_ID.StartsWith(sEvento_Prefixo) || sEvento_ID.Length < sEvento_Prefixo.Length + 6)
                            return new CALTARIX.Exceptions.MensagemInformativa_Exception("O evento tem Id \"" + sEvento_ID + "\", que não corresponde à chave " + objDocumento.Chave + " informada nele.");

                        string sEvento_Tipo = sEvento_ID.Substring(sEvento_Prefixo.Length, 6);
                        if (!sEvento_Tipo.All(c => c >= '0' && c <= '9'))
                            return new CALTARIX.Exceptions.MensagemInformativa_Exception("O evento tem Id \"" + sEvento_ID + "\", que não corresponde à chave " + objDocumento.Chave + " informada nele.");

                        objDocumento.Evento_Tipo = sEvento_Tipo;

                        int iEvento_Sequencia;
                        // The sequence must parse as a positive integer. A missing value, "0" or
                        // non-numeric text is refused.
                        if (!int.TryParse(_Texto(docXML, _Caminho("infEvento", "nSeqEvento")), out iEvento_Sequencia) || iEvento_Sequencia <= 0)
                            return new CALTARIX.Exceptions.MensagemInformativa_Exception("O evento " + objDocumento.Evento_Tipo + " da chave " + objDocumento.Chave + " está sem sequência (nSeqEvento).");

                        objDocumento.Evento_Sequencia = iEvento_Sequencia;

                        #endregion

                        // The event date falls back to the processing date when dhEvento is
                        // absent. It is stored as Emissao but does not choose the folder.
                        sEmissao = _Texto(docXML, _Caminho("infPedReg", "dhEvento"));
                        if (sEmissao.IsNullOrWhiteSpace())
                            sEmissao = _Texto(docXML, _Caminho("infEvento", "dhProc"));

                        break;
                    }
                default:
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O XML tem raiz \"" + objRaiz.LocalName + "\", que não é um DF-e aceito no repositório de terceiros. " +
                                                                                "Entram só documentos autorizados (nfeProc, cteProc, NFSe) e eventos de NFS-e. " +
                                                                                "Resumos (resNFe, resCTe) não entram.");
                    }
            }

            #region Quebrando a data

            DateTime dtEmissao;
            // Every branch sets sEmissao, so any date that cannot be parsed fails here with the
            // key named in the message.
            if (!_Converter_Data(sEmissao, out dtEmissao))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não foi possível ler a data de emissão \"" + sEmissao + "\" do XML da chave " + objDocumento.Chave + ".");

            objDocumento.Emissao = dtEmissao;

            #endregion

            #region Montando a pasta e o nome do arquivo

            // Fora do evento, a pasta é "<ano>\<mês>\" da emissão, com o mês em dois dígitos.
            string sTipo = objDocumento.Tipo.ToLowerInvariant();

            // Documents are filed under the issue year and month, for example
            // "2024\03\<chave>-nfe.xml". The type suffix is the lowercase type constant.
            if (!objDocumento.Eh_Evento)
            {
                objDocumento.Pasta = string.Format("{0:yyyy}\\{0:MM}\\", dtEmissao);
                objDocumento.Nome_Arquivo = objDocumento.Chave + "-" + sTipo + ".xml";
            }
            else
            {
                objDocumento.Pasta = _Pasta_Por_Chave(objDocumento.Chave);
                // Events are filed in the folder derived from the key. The sequence is padded to
                // three digits, so sequence 2 gives "<chave>-evt-<tipo>-002-nfse.xml".
                objDocumento.Nome_Arquivo = objDocumento.Chave + "-evt-" + objDocumento.Evento_Tipo + "-" + objDocumento.Evento_Sequencia.ToString("000") + "-" + sTipo + ".xml";
            }

            #endregion

            objIdentificacao = objDocumento;

            return null;
        }

        /// <summary>
        /// Returns one of the type constants, or an empty string when the key is blank, holds
        /// characters other than digits and A–Z, has an unexpected length, or has an unknown model.
        /// Any 50-character key counts as NFS-e without further checks.
        /// </summary>
        private static string _Tipo_Por_Chave(string sChave)
        {
            // A chave de 50 caracteres é de NFS-e; na de 44, o modelo está nas posições 21 e 22.
            if (!Extensoes.IsNullOrWhiteSpace(sChave) && sChave.All(c => !(c < '0' || c > '9') || (c >= 'A' && c <= 'Z')))
            {
                if (sChave.Length == 50)
                    return cntTipo_NFSe;
                else if (sChave.Length == 44)
                {
                    // For a 44-character key, the model sits at index 20. For example "57" there
                    // gives CTE.
                    switch (sChave.Substring(20, 2))
                    {
                        case "55":
                            return cntTipo_NFe;
                        case "65":
                            return cntTipo_NFCe;
                        case "57":
                            return cntTipo_CTe;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Expects a key already accepted by _Tipo_Por_Chave. A 50-character key takes the four
        /// characters at index 36, and a 44-character key takes those at index 2.
        /// </summary>
        private static string _Pasta_Por_Chave(string sChave)
        {
            // No evento, a pasta é a da nota do evento, e não a da data do evento.
            string sAnoMes = sChave.Length == 50 ? sChave.Substring(36, 4) : sChave.Substring(2, 4);
            // The first two characters become the year after "20", and the next two become the
            // month. For example "2403" gives "2024\03\".
            return "20" + sAnoMes.Substring(0, 2) + "\\" + sAnoMes.Substring(2, 2) + "\\";
        }

        /// <summary>
        /// Builds the same file name that _Identificar gives to non-event documents, for use as a
        /// download name. An unrecognised key gives an empty string so the caller can fall back.
        /// </summary>
        private static string _Montar_Nome_Documento(string sChave)
        {
            string sTipo = _Tipo_Por_Chave(sChave);
            if (Extensoes.IsNullOrWhiteSpace(sTipo))
                return string.Empty;

            return sChave + "-" + sTipo.ToLowerInvariant() + ".xml";
        }

        private static Exception _Erro_Chave(string sChave, string sEsperado)
        {
            return new CALTARIX.Exceptions.MensagemInformativa_Exception("A chave \"" + sChave + "\" lida do XML não é de " + sEsperado + ". O XML só entra no repositório com a chave válida do próprio documento.");
        }

        /// <summary>
        /// Only the first 19 characters, "yyyy-MM-ddTHH:mm:ss", are parsed. For example
        /// "2024-03-05T14:30:12-03:00" becomes 14:30:12 on that day, with the offset dropped and no
        /// time-zone conversion. A text of date only, "2024-03-05", falls back to midnight.
        /// </summary>
        private static bool _Converter_Data(string sData, out DateTime dtData)
        {
            dtData = DateTime.MinValue;
            if (Extensoes.IsNullOrWhiteSpace(sData))
                return false;

            // O xsd:dateTime vem com fuso (2024-03-05T14:30:12-03:00) ou em UTC (Z).
            if (sData.Length >= 19 && DateTime.TryParseExact(sData.Substring(0, 19), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtData))
                return true;

            return sData.Length >= 10 && DateTime.TryParseExact(sData.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtData);
        }

        private static string _Caminho(params string[] sElementos)
        {
            return "//" + string.Join("/", sElementos.Select(s => "*[local-name()='" + s + "']"));
        }

        private static string _Texto(XmlDocument docXML, string sXPath)
        {
            XmlNode objNode = docXML.SelectSingleNode(sXPath);
            if (objNode == null)
                return string.Empty;

            // An attribute gives its value and an element gives its InnerText. Either way the
            // result is trimmed, and a missing node yields an empty string.
            string sValor = objNode is XmlAttribute ? objNode.Value : objNode.InnerText;
            return sValor == null ? string.Empty : sValor.Trim();
        }

        /// <summary>
        /// Looks under &lt;emit&gt; only. CNPJ is taken first, CPF is the fallback, and if neither
        /// exists the result is empty.
        /// </summary>
        private static string _Documento(XmlDocument docXML, string sGrupo, string sParte)
        {
            // O emitente sai só de <emit> dentro do grupo, para servir igual a nfeProc, cteProc e NFSe.
            string sDocumento = _Texto(docXML, _Caminho(sGrupo, sParte, "CNPJ"));
            if (!Extensoes.IsNullOrWhiteSpace(sDocumento))
                return sDocumento;

            return _Texto(docXML, _Caminho(sGrupo, sParte, "CPF"));
        }

        #endregion
    }
}
