using System;
using System.Data;
using System.Globalization;
using System.Xml;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    /// <summary>
    /// Ajustes pontuais de uma nota fiscal própria que já existe:
    ///    - ANEXAR ARRECADAÇÃO: atrela à nota o documento de arrecadação informado
    ///    - REMOVER ARRECADAÇÃO: remove esse vínculo da nota
    ///    - ALTERAR O NÚMERO: corrige o número de uma nota impressa que não é NF-e nem NFC-e (modelo 55/65)
    ///    - INSERIR XML: anexa o XML autorizado (procNFe), conferindo antes número, modelo, emitente e protocolo.
    /// </summary>
    public static class Nota_Fiscal_Propria_Ajustes
    {
        /// <summary>
        /// Every XPath below uses the prefix "n" for this namespace, so elements outside it never
        /// match and read as empty.
        /// </summary>
        private const string cntNamespace_NFe = "http://www.portalfiscal.inf.br/nfe";

        /// <summary>
        /// Só nota não cancelada pode ter documento de arrecadação atrelado ou removido.
        /// </summary>
        public static bool Permite_Arrecadacao(clsNota_Fiscal_Propria objNota)
        {
            return objNota != null && objNota.Situacao != clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada;
        }

        /// <summary>
        /// XML só em nota não cancelada, ainda sem XML anexado, e só em NF-e (55) e NFC-e (65).
        /// </summary>
        public static bool Permite_Anexar_XML(clsNota_Fiscal_Propria objNota)
        {
            // Permite_Arrecadacao, Permite_Anexar_XML and Permite_Alterar_Numero all return false
            // for a null note, so the public methods can call them before touching objNota.
            if (objNota == null || objNota.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada) return false;
            if (objNota.NFe_Gravado != null && objNota.NFe_Gravado.XML_Anexado) return false;
            return _Eh_DFe(objNota);
        }

        /// <summary>
        /// Alterar o número só em nota impressa que não seja NF-e nem NFC-e.
        /// </summary>
        public static bool Permite_Alterar_Numero(clsNota_Fiscal_Propria objNota)
        {
            if (objNota == null || objNota.Situacao != clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa) return false;
            return !_Eh_DFe(objNota);
        }

        /// <summary>
        /// A note with no Serie_Fiscal, or a blank model, counts as not 55/65. Such a printed note
        /// may therefore have its number changed but can never receive an XML.
        /// </summary>
        private static bool _Eh_DFe(clsNota_Fiscal_Propria objNota)
        {
            string modelo = objNota.Serie_Fiscal == null ? string.Empty : (objNota.Serie_Fiscal.Modelo_ID ?? string.Empty).Trim();
            return modelo == "55" || modelo == "65";
        }

        /// <summary>
        /// ANEXAR ARRECADAÇÃO: atrela à nota o documento de arrecadação informado.
        /// </summary>
        public static Exception Arrecadacao_Atrelar(clsNota_Fiscal_Propria objNota, string sTopa_Pkey)
        {
            if (!Permite_Arrecadacao(objNota))
            {
                return new MensagemInformativa_Exception("A nota está cancelada e não pode receber documento de arrecadação.");
            }
            Stored_Procedure cmdSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Arrecadacao_Atrelar");
            cmdSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.ID);
            // A null key is sent as an empty string, not as NULL.
            cmdSP.Adicionar_Parametro("@topa_pkey", SqlDbType.VarChar, (sTopa_Pkey ?? string.Empty).Trim());
            return _Gravar(cmdSP, true);
        }

        /// <summary>
        /// REMOVER ARRECADAÇÃO.
        /// </summary>
        public static Exception Arrecadacao_Remover(clsNota_Fiscal_Propria objNota, string sTopa_Pkey)
        {
            if (!Permite_Arrecadacao(objNota))
            {
                return new MensagemInformativa_Exception("A nota está cancelada e seus documentos de arrecadação não podem ser alterados.");
            }
            Stored_Procedure cmdSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Arrecadacao_Remover");
            cmdSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.ID);
            cmdSP.Adicionar_Parametro("@topa_pkey", SqlDbType.VarChar, (sTopa_Pkey ?? string.Empty).Trim());
            // The removal procedure's result set is not read, so any problem it reports is not
            // returned here.
            return _Gravar(cmdSP, false);
        }

        /// <summary>
        /// ALTERAR O NÚMERO: troca o número da nota por um novo, só em nota impressa que não é NF-e nem NFC-e.
        /// O número novo tem que ter só dígitos e no máximo 10.
        /// </summary>
        public static Exception Alterar_Numero(clsNota_Fiscal_Propria objNota, string sNumero_Novo)
        {
            if (!Permite_Alterar_Numero(objNota))
            {
                return new MensagemInformativa_Exception("Só o número de nota impressa de modelo diferente de 55 e 65 pode ser alterado.");
            }
            string sNumero = (sNumero_Novo ?? string.Empty).Trim();
            // Rejects an empty value, more than 10 characters, and any character that
            // CALTARIX_Pegar_Numeros would drop.
            if (sNumero == string.Empty || sNumero.Length > 10 || sNumero != sNumero.CALTARIX_Pegar_Numeros())
            {
                return new MensagemInformativa_Exception("Informe o número novo, só com números e até 10 dígitos.");
            }
            Stored_Procedure cmdSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Alterar_Numero");
            cmdSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.ID);
            cmdSP.Adicionar_Parametro("@numero", SqlDbType.VarChar, sNumero);
            return _Gravar(cmdSP, true);
        }

        /// <summary>
        /// Lê o XML escolhido e devolve como XML_Autorizado: chave de acesso, modelo, número, CNPJ do emitente, protocolo
        /// de autorização, data do protocolo, total e o conteúdo completo.
        /// </summary>
        public static Exception Ler_XML_Autorizado(string sArquivo, out XML_Autorizado objXML)
        {
            objXML = null;
            try
            {
                XmlDocument docXML = new XmlDocument();
                // With no resolver, loading never fetches an external DTD or entity the file
                // refers to.
                docXML.XmlResolver = null;
                try
                {
                    // Only XmlException becomes a friendly message. A missing file or an I/O error
                    // reaches the outer catch and is returned as is.
                    docXML.Load(sArquivo);
                }
                catch (XmlException)
                {
                    return new MensagemInformativa_Exception("O arquivo escolhido não é um XML válido.");
                }
                XmlNamespaceManager nsManager = new XmlNamespaceManager(docXML.NameTable);
                nsManager.AddNamespace("n", cntNamespace_NFe);

                XML_Autorizado reg = new XML_Autorizado();
                // The protocol is checked first, so an NFe without protNFe is refused before any
                // other field is read.
                reg.Protocolo = _Texto(docXML, nsManager, "//n:protNFe/n:infProt/n:nProt");
                if (reg.Protocolo == string.Empty)
                {
                    return new MensagemInformativa_Exception("Não foi possível localizar o PROTOCOLO de autorização dentro do XML escolhido. Escolha o XML autorizado (procNFe).");
                }
                XmlNode xnInfNFe = docXML.SelectSingleNode("//n:NFe/n:infNFe", nsManager);
                // An infNFe without an Id attribute gives an empty key, which fails the 44-length
                // check below.
                string sIdChave = xnInfNFe != null && xnInfNFe.Attributes["Id"] != null ? xnInfNFe.Attributes["Id"].Value : string.Empty;
                reg.Chave_Acesso = sIdChave.CALTARIX_Pegar_Numeros();
                if (reg.Chave_Acesso.Length != 44)
                {
                    return new MensagemInformativa_Exception("Não foi possível localizar a CHAVE DE ACESSO dentro do XML escolhido.");
                }
                string sNumero = _Texto(docXML, nsManager, "//n:NFe/n:infNFe/n:ide/n:nNF").CALTARIX_Pegar_Numeros();
                if (sNumero == string.Empty)
                {
                    return new MensagemInformativa_Exception("Não foi possível localizar o NÚMERO da nota dentro do XML escolhido.");
                }
                // The note number goes through the same CALTARIX_Preencher_Zeros(10) in
                // Conferir_XML, so both sides are compared in the same form.
                reg.Numero = sNumero.CALTARIX_Preencher_Zeros(10);
                decimal dValorXML;
                // Invariant culture reads a point as the decimal separator: "1234.56" gives
                // 1234.56. An absent vNF is empty and fails the parse.
                if (!Decimal.TryParse(_Texto(docXML, nsManager, "//n:NFe/n:infNFe/n:total/n:ICMSTot/n:vNF"), NumberStyles.Number, CultureInfo.InvariantCulture, out dValorXML))
                {
                    return new MensagemInformativa_Exception("Não foi possível localizar o TOTAL da nota dentro do XML escolhido.");
                }
                reg.Total = dValorXML;
                // Modelo may stay empty, and Conferir_XML then skips the model check.
                reg.Modelo = _Texto(docXML, nsManager, "//n:NFe/n:infNFe/n:ide/n:mod");
                reg.CNPJ_Emitente = _Texto(docXML, nsManager, "//n:NFe/n:infNFe/n:emit/n:CNPJ").CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                reg.Situacao_Codigo = _Texto(docXML, nsManager, "//n:protNFe/n:infProt/n:cStat");
                DateTimeOffset dhProtocolo;
                // A missing or unreadable dhRecbto leaves Protocolo_Data at MinValue, which
                // Anexar_XML sends as NULL. DateTime keeps the clock time as written and drops the
                // offset: "10:30:00-03:00" becomes 10:30.
                if (DateTimeOffset.TryParse(_Texto(docXML, nsManager, "//n:protNFe/n:infProt/n:dhRecbto"), CultureInfo.InvariantCulture, DateTimeStyles.None, out dhProtocolo))
                {
                    reg.Protocolo_Data = dhProtocolo.DateTime;
                }
                // This is only the root element, so the XML declaration is not kept.
                reg.Conteudo = docXML.DocumentElement.OuterXml;
                objXML = reg;
                return null;
            }
            catch (Exception ex)
            {
                // On any failure objXML stays null.
                return ex;
            }
        }

        /// <summary>
        /// Antes de anexar: o número da nota, o modelo, o emitente e a situação do protocolo têm que bater com o que já está
        /// cadastrado na nota. A divergência do total não impede, só é devolvida em bTotal_Divergente.
        /// </summary>
        public static Exception Conferir_XML(clsNota_Fiscal_Propria objNota, XML_Autorizado objXML, out bool bTotal_Divergente)
        {
            bTotal_Divergente = false;
            if (!Permite_Anexar_XML(objNota))
            {
                return new MensagemInformativa_Exception("Esta nota não pode receber o XML: só NF-e ou NFC-e não cancelada e ainda sem XML anexado.");
            }
            string sNumero_Nota = (objNota.Numero ?? string.Empty).Trim().CALTARIX_Preencher_Zeros(10);
            // objXML must be the non-null result of Ler_XML_Autorizado.
            if (objXML.Numero != sNumero_Nota)
            {
                return new MensagemInformativa_Exception("O número da NF-e (" + objXML.Numero + ") não bate com o número da nota (" + sNumero_Nota + ").");
            }
            string sModelo_Nota = (objNota.Serie_Fiscal.Modelo_ID ?? string.Empty).Trim();
            if (objXML.Modelo != string.Empty && objXML.Modelo != sModelo_Nota)
            {
                return new MensagemInformativa_Exception("O XML é de modelo " + objXML.Modelo + " e a nota é de modelo " + sModelo_Nota + ".");
            }
            string sCNPJ_Filial = objNota.Filial == null ? string.Empty : (objNota.Filial.CNPJ ?? string.Empty).CALTARIX_Pegar_CNPJ_Sem_Formatacao();
            // A branch with no CNPJ skips the emitter check.
            if (sCNPJ_Filial != string.Empty && objXML.CNPJ_Emitente != sCNPJ_Filial)
            {
                return new MensagemInformativa_Exception("O emitente do XML (" + objXML.CNPJ_Emitente.CALTARIX_Formatar_CNPJ_CPF() + ") não é a filial da nota (" + sCNPJ_Filial.CALTARIX_Formatar_CNPJ_CPF() + ").");
            }
            // A missing cStat reads as empty and is refused here.
            if (objXML.Situacao_Codigo != "100" && objXML.Situacao_Codigo != "150")
            {
                return new MensagemInformativa_Exception("O protocolo do XML não é de autorização de uso (código " + objXML.Situacao_Codigo + ").");
            }
            // Both totals are compared at 2 decimals, so 150.456 and 150.46 are equal.
            bTotal_Divergente = Math.Round(objXML.Total, 2) != Math.Round(objNota.Total_Nota, 2);
            return null;
        }

        /// <summary>
        /// INSERIR XML: grava chave, protocolo, data do protocolo e o conteúdo do XML na nota.
        /// </summary>
        public static Exception Anexar_XML(clsNota_Fiscal_Propria objNota, XML_Autorizado objXML)
        {
            // Only the permission check is repeated here. Number, model, emitter and cStat are
            // compared only in Conferir_XML.
            if (!Permite_Anexar_XML(objNota))
            {
                return new MensagemInformativa_Exception("Esta nota não pode receber o XML: só NF-e ou NFC-e não cancelada e ainda sem XML anexado.");
            }
            Stored_Procedure cmdSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Anexar_XML");
            cmdSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.ID);
            cmdSP.Adicionar_Parametro("@chave", SqlDbType.VarChar, objXML.Chave_Acesso);
            cmdSP.Adicionar_Parametro("@protocolo", SqlDbType.VarChar, objXML.Protocolo);
            cmdSP.Adicionar_Parametro("@protocolo_data", SqlDbType.DateTime, objXML.Protocolo_Data == DateTime.MinValue ? (object)DBNull.Value : objXML.Protocolo_Data);
            cmdSP.Adicionar_Parametro("@xml", SqlDbType.Xml, objXML.Conteudo);
            return _Gravar(cmdSP, true);
        }

        private static string _Texto(XmlDocument objDocumento, XmlNamespaceManager objNS, string sCaminho)
        {
            XmlNode xn = objDocumento.SelectSingleNode(sCaminho, objNS);
            return xn == null ? string.Empty : xn.InnerText.Trim();
        }

        /// <summary>
        /// Roda uma Stored_Procedure de gravação. Quando bLer_Problema é true, lê a coluna "Problema" da primeira linha
        /// do retorno e, se vier preenchida, devolve como mensagem informativa.
        /// </summary>
        private static Exception _Gravar(Stored_Procedure objSP, bool bLer_Problema)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // Each write opens its own connection from the logon connection string, apart from
                // any caller connection.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                if (!bLer_Problema)
                {
                    objConexao.Executar_Stored_Procedure(objSP);
                    return null;
                }
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Somente_DataSet);
                // The procedure must return at least one result set. Otherwise the index error is
                // caught and returned.
                DataTable dtbResultado = objSP.Retorno_DataSet.Tables[0];
                // Only the first row is read. No rows, or a NULL Problema, counts as success.
                string sProblema = dtbResultado.Rows.Count > 0 ? dtbResultado.Rows[0]["Problema"].ToString().Trim() : string.Empty;
                if (sProblema != string.Empty)
                {
                    return new MensagemInformativa_Exception(sProblema);
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// XML autorizado (procNFe) já interpretado: chave de acesso (44 dígitos do Id do infNFe), modelo, número com 10 dígitos,
        /// CNPJ do emitente, protocolo de autorização e a data dele, total e o conteúdo completo (OuterXml).
        /// </summary>
        public class XML_Autorizado
        {
            public decimal Total { get; internal set; }
            public string Chave_Acesso { get; internal set; } = string.Empty;
            public string Modelo { get; internal set; } = string.Empty;
            public string Numero { get; internal set; } = string.Empty;
            public string CNPJ_Emitente { get; internal set; } = string.Empty;
            public string Protocolo { get; internal set; } = string.Empty;
            /// <summary>
            /// cStat do protocolo: só 100 e 150 permitem o anexo.
            /// </summary>
            public string Situacao_Codigo { get; internal set; } = string.Empty;
            public DateTime Protocolo_Data { get; internal set; } = DateTime.MinValue;
            public string Conteudo { get; internal set; } = string.Empty;
        }
    }
}
