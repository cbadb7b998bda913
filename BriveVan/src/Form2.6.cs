/*
 * Renders an authorized national NFS-e XML as a standalone HTML DANFSe page, with an optional logo
 * and a complement object that supplies values the XML may lack. Gerar_Html parses the XML, walks
 * down to infNFSe, infDPS and their tax groups, and appends blocks to one StringBuilder in a fixed
 * order: header, identification with QR code, issuer, taker, service, ISSQN, federal taxes,
 * IBS/CBS, totals, notes and footer. Every builder helper reads the shared bTabela flag. When it
 * is set they emit one table with inline styles; otherwise they emit div rows styled by the CSS
 * block. In table mode Cabecalho and Campo leave §n§ width placeholders, and only Linha turns
 * these into percentages, so their strings must pass through Linha.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BriveVan
{
    public partial class Form2 : Form
    {
        private static partial class DANFSe_Html_Teste
        {
            /// <summary>
            /// Builds the whole page as one string; nothing is written to disk here. The complement
            /// may be null, and the logo may be null or empty, in which case a text brand is drawn
            /// instead.
            /// </summary>
            private static string Gerar_Html(string sXml_NFSe, byte[] arrLogo, DANFSe_Complemento objComplemento)
            {
                // A null complement is replaced by an empty one, so the later c.* reads never need
                // their own null checks.
                DANFSe_Complemento c = objComplemento ?? new DANFSe_Complemento();
                // Blank input fails fast with a message, before the XML parser would throw its own
                // less helpful error.
                if (string.IsNullOrWhiteSpace(sXml_NFSe)) throw new Exception("XML da NFS-e não informado.");
                XDocument doc = XDocument.Parse(sXml_NFSe);
                XElement infNFSe = Filho(doc.Root, "infNFSe");
                // Only a document whose root is NFSe and which holds infNFSe is accepted, so a
                // rejection return sent in place of an authorized note stops here with an
                // explanatory exception.
                if (doc.Root == null || !Eh(doc.Root, "NFSe") || infNFSe == null)
                    throw new Exception("O XML informado não é de uma NFS-e nacional autorizada (raiz <NFSe>). Retorno de rejeição não gera DANFSe.");
                // The DPS data nests as infNFSe/DPS/infDPS. Every group below is read from either
                // the DPS (what was declared) or the NFS-e (what the authority computed), and the
                // two valores groups are kept apart for that reason.
                XElement infDPS = Filho(Filho(infNFSe, "DPS"), "infDPS");
                XElement emit = Filho(infNFSe, "emit");
                XElement prest = Filho(infDPS, "prest");
                XElement toma = Filho(infDPS, "toma");
                XElement serv = Filho(infDPS, "serv");
                XElement cServ = Filho(serv, "cServ");
                XElement valoresNfse = Filho(infNFSe, "valores");
                XElement valoresDps = Filho(infDPS, "valores");
                XElement trib = Filho(valoresDps, "trib");
                XElement tribMun = Filho(trib, "tribMun");
                XElement tribFed = Filho(trib, "tribFed");
                XElement piscofins = Filho(tribFed, "piscofins");
                XElement totTrib = Filho(trib, "totTrib");
                XElement ibsCbsDps = Filho(infDPS, "IBSCBS");
                XElement ibsCbsNfse = Filho(infNFSe, "IBSCBS");
                // The access key is the Id attribute with every "NFS" substring removed. The same
                // key is shown on the page, appended to URL_CONSULTA for the QR code and repeated
                // in the footer. A missing Id gives an empty key.
                string sIdNfse = (infNFSe.Attribute("Id")?.Value ?? string.Empty).Replace("NFS", string.Empty);
                string sEnderUf = Valor(emit, "enderNac", "UF");
                StringBuilder html = new StringBuilder();
                html.Append("<!doctype html><html lang=\"pt-BR\"><head><meta charset=\"utf-8\">");
                html.Append("<title>DANFSe ").Append(E(Valor(infNFSe, "nNFSe"))).Append("</title>");
                // The table branch inlines every style, while the other branch depends on the CSS
                // block, a print toolbar and wrapper elements that are closed again at the end of
                // the method.
                if (bTabela)
                {
                    html.Append("</head><body style=\"").Append(T_VALOR).Append("\">");
                    html.Append("<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" style=\"border:1px solid #000;border-collapse:collapse\"><tr><td>");
                }
                else
                {
                    html.Append("<style>").Append(CSS).Append("</style></head><body class=\"danfse-page\">");
                    html.Append("<div class=\"toolbar\"><div>DANFSe nº ").Append(E(Valor(infNFSe, "nNFSe"))).Append(" &middot; ").Append(E(Valor(emit, "xNome"))).Append("</div><button onclick=\"window.print()\">Imprimir</button></div>");
                    html.Append("<div class=\"sheet-wrap\"><article class=\"danfse\">");
                }
                // Cabeçalho
                string sLogoTag;
                // An uploaded logo is embedded as a data URI, so the page needs no external file.
                // Only table mode adds explicit width and height, computed by Tamanho_Logo.
                if (arrLogo != null && arrLogo.Length > 0)
                    sLogoTag = "<img class=\"logo\" alt=\"\" src=\"data:" + Tipo_Imagem(arrLogo) + ";base64," + Convert.ToBase64String(arrLogo) + "\"" + (bTabela ? Tamanho_Logo(arrLogo) : string.Empty) + ">";
                else if (bTabela)
                    sLogoTag = "<span style=\"font-family:Arial;font-size:17pt;font-weight:bold;color:#1e5aa0\">NFS-e</span><br><span style=\"font-family:Arial;font-size:6pt;font-weight:bold\">Nota Fiscal de Serviço eletrônica</span>";
                else
                    sLogoTag = "<strong>NFS-e</strong><small>Nota Fiscal de<br>Serviço eletrônica</small>";
                string sMunicipio = E(Juntar(" / ", Valor(infNFSe, "xLocEmi"), sEnderUf));
                string sAmbGer = E(Texto_Ambiente_Gerador(Valor(infNFSe, "ambGer")));
                // Only tpAmb "2" is shown as homologation; any other value, including a missing
                // one, is printed as production.
                string sTpAmb = E(Valor(infDPS, "tpAmb") == "2" ? "2 - Homologação" : "1 - Produção");
                if (bTabela)
                {
                    // Each table-mode row is wrapped in the T_LINHA_INICIO and T_LINHA_FIM
                    // fragments. This header row sets its own 33/34/33 widths instead of using §
                    // placeholders.
                    html.Append(T_LINHA_INICIO);
                    html.Append("<td width=\"33%\" valign=\"middle\" style=\"").Append(T_CELULA).Append("\">").Append(sLogoTag).Append("</td>");
                    html.Append("<td width=\"34%\" valign=\"middle\" align=\"center\" style=\"").Append(T_CELULA).Append("\">")
                        .Append("<span style=\"font-family:Arial;font-size:10pt;font-weight:bold\">DANFSe v2.0</span><br>")
                        .Append("<span style=\"font-family:Arial;font-size:9pt;font-weight:bold\">Documento Auxiliar da NFS-e</span></td>");
                    html.Append("<td width=\"33%\" valign=\"middle\" style=\"").Append(T_CELULA).Append("\">")
                        .Append("<span style=\"font-family:Arial;font-size:9pt\">Município: ").Append(sMunicipio).Append("</span><br>")
                        .Append("<span style=\"font-family:Arial;font-size:6.5pt\">Ambiente Gerador: ").Append(sAmbGer)
                        .Append("<br>Tipo de Ambiente: ").Append(sTpAmb).Append("</span></td>");
                    html.Append(T_LINHA_FIM);
                }
                else
                {
                    html.Append("<div class=\"top\"><div class=\"brand\">").Append(sLogoTag).Append("</div>");
                    html.Append("<div class=\"title\"><strong>DANFSe v2.0</strong><span>Documento Auxiliar da NFS-e</span></div>");
                    html.Append("<div class=\"muni\"><span>Município: ").Append(sMunicipio).Append("</span>");
                    html.Append("<small>Ambiente Gerador: ").Append(sAmbGer).Append("</small>");
                    html.Append("<small>Tipo de Ambiente: ").Append(sTpAmb).Append("</small></div></div>");
                }
                // Identificação + QR Code
                string sQrTag = "<img class=\"qrimg\" alt=\"QR Code\" src=\"data:image/png;base64," + QRCode_Base64(URL_CONSULTA + sIdNfse) + "\"" + (bTabela ? " width=\"90\" height=\"90\"" : string.Empty) + ">";
                // In table mode the identification fields share a 76% cell with the key, and the
                // QR code takes the remaining 24% cell, which is opened after the three Linha
                // calls below.
                if (bTabela)
                {
                    html.Append(T_LINHA_INICIO).Append("<td width=\"76%\" valign=\"top\">")
                        .Append("<p style=\"margin:2px 5px\"><span style=\"").Append(T_ROTULO).Append("\">CHAVE DE ACESSO DA NFS-e</span><br><span style=\"font-family:Arial;font-size:7.8pt\">")
                        .Append(E(sIdNfse)).Append("</span></p>");
                }
                else
                {
                    html.Append("<div class=\"ident\"><div class=\"ident-fields\">")
                        .Append("<div class=\"row key\"><div><b>CHAVE DE ACESSO DA NFS-e</b><span>").Append(E(sIdNfse)).Append("</span></div></div>");
                }
                // These three rows pass false, so in table mode they nest borderless inside the
                // identification cell. With three one-column fields each width works out to
                // 100*1/3 = 33%.
                Linha(html, false,
                    Campo("Número da NFS-e", Valor(infNFSe, "nNFSe")),
                    Campo("Competência da NFS-e", Data(Valor(infDPS, "dCompet"))),
                    Campo("Data e Hora da emissão da NFS-e", DataHora(Valor(infNFSe, "dhProc"))));
                Linha(html, false,
                    Campo("Número da DPS", Valor(infDPS, "nDPS")),
                    Campo("Série da DPS", Valor(infDPS, "serie")),
                    Campo("Data e Hora da emissão da DPS", DataHora(Valor(infDPS, "dhEmi"))));
                Linha(html, false,
                    Campo("Emitente da NFS-e", Texto_Emitente(Valor(infDPS, "tpEmit"))),
                    Campo("Situação da NFS-e", Valor(infNFSe, "cStat") == "100" ? "NFS-e Gerada" : Valor(infNFSe, "cStat")),
                    Campo("Finalidade", Valor(ibsCbsDps, "finNFSe") == "0" || Valor(ibsCbsDps, "finNFSe") == string.Empty ? "NFS-e regular" : Valor(ibsCbsDps, "finNFSe")));
                // Closes the identification cell and opens the QR cell, matching the td opened
                // before the key.
                if (bTabela)
                {
                    html.Append("</td><td width=\"24%\" valign=\"top\" align=\"center\" style=\"").Append(T_CELULA).Append("\">")
                        .Append(sQrTag).Append("<br><span style=\"font-family:Arial;font-size:5.8pt\">")
                        .Append("A autenticidade desta NFS-e pode ser verificada pela leitura deste código QR ou pela consulta da chave de acesso no portal nacional da NFS-e")
                        .Append("</span></td>").Append(T_LINHA_FIM);
                }
                else
                {
                    // Closes the ident-fields div, adds the QR panel, then closes the outer ident
                    // div opened before the key.
                    html.Append("</div><div class=\"qr\">").Append(sQrTag)
                        .Append("<p>")
                        .Append("A autenticidade desta NFS-e pode ser verificada pela leitura deste código QR ou pela consulta da chave de acesso no portal nacional da NFS-e")
                        .Append("</p></div></div>");
                }
                // Prestador (emit)
                XElement enderNac = Filho(emit, "enderNac");
                // The telephone is taken from the XML fone or from the complement's issuer phone
                // through Xml_Ou_Banco before Telefone formats it.
                Linha(html, new string[] {
                    Cabecalho("PRESTADOR / FORNECEDOR"),
                    Campo("CNPJ / CPF / NIF", Documento(emit)),
                    Campo("Indicador Municipal (Inscrição)", Valor(emit, "IM")),
                    Campo("Telefone", Telefone(Xml_Ou_Banco(Valor(emit, "fone"), c.Telefone_Prestador, ""))) });
                // The name spans two columns, so the row totals 2+1+1 = 4 units and Linha sets
                // widths of 50%, 25% and 25%.
                Linha(html, new string[] {
                    Campo("Nome / Nome Empresarial", Valor(emit, "xNome"), 2),
                    Campo("Município / Sigla UF", Juntar(" / ", Valor(infNFSe, "xLocEmi"), sEnderUf)),
                    Campo("Código IBGE / CEP", Juntar(" / ", Valor(enderNac, "cMun"), Cep(Valor(enderNac, "CEP")))) });
                Linha(html, new string[] {
                    Campo("Endereço", Endereco(enderNac), 2),
                    Campo("E-mail", Valor(emit, "email"), 2) });
                // regTrib is read from the DPS prest group, not from emit. It also feeds the
                // special-regime field of the ISSQN block further down.
                XElement regTrib = Filho(prest, "regTrib");
                // The regime text spans three columns, so with the one-column field the widths
                // become 25% and 75%.
                Linha(html, new string[] {
                    Campo("Simples Nacional na Data de Competência", Texto_Simples(Valor(regTrib, "opSimpNac"))),
                    Campo("Regime de Apuração Tributária pelo SN", Texto_Regime_SN(Valor(regTrib, "regApTribSN")), 3) });
                // Tomador
                XElement endeToma = Filho(toma, "end");
                // The taker address is either national (endNac) or foreign (endExt), and the
                // branches below test endExt to pick which one to show.
                XElement endNacToma = Filho(endeToma, "endNac");
                XElement endExtToma = Filho(endeToma, "endExt");
                // The taker counts as local only when there is no foreign address and its IBGE
                // municipality code equals the issuer's. When both codes are missing they compare
                // equal as well.
                bool bTomaNoMunicipio = endExtToma == null && Valor(endNacToma, "cMun") == Valor(enderNac, "cMun");
                // A foreign taker shows city and country code. A local taker reuses the issuer's
                // city and UF. Otherwise Xml_Ou_Banco gets an empty XML value, the complement's
                // municipality and an "IBGE <code>" text.
                string sMunicipioToma = endExtToma != null ? Juntar(" / ", Valor(endExtToma, "xCidade"), Valor(endExtToma, "cPais")) : (bTomaNoMunicipio ? Juntar(" / ", Valor(infNFSe, "xLocEmi"), sEnderUf) : Xml_Ou_Banco(string.Empty, c.Municipio_Tomador, "IBGE " + Valor(endNacToma, "cMun")));
                // The complement's municipal registration is offered only for a local taker, so a
                // stored number is never printed against a taker in another municipality.
                string sImToma = Xml_Ou_Banco(Valor(toma, "IM"), bTomaNoMunicipio ? c.IM_Tomador : string.Empty, string.Empty);
                Linha(html, new string[] {
                    Cabecalho("TOMADOR / ADQUIRENTE"),
                    Campo("CNPJ / CPF / NIF", Documento(toma)),
                    Campo("Indicador Municipal (Inscrição)", sImToma),
                    Campo("Telefone", Telefone(Xml_Ou_Banco(Valor(toma, "fone"), c.Telefone_Tomador, ""))) });
                Linha(html, new string[] {
                    Campo("Nome / Nome Empresarial", Valor(toma, "xNome"), 2),
                    Campo("Município / Sigla UF", sMunicipioToma),
                    Campo("Código IBGE / CEP", endExtToma != null ? Valor(endExtToma, "cEndPost") : Juntar(" / ", Valor(endNacToma, "cMun"), Cep(Valor(endNacToma, "CEP")))) });
                Linha(html, new string[] {
                    Campo("Endereço", Endereco(endeToma), 2),
                    Campo("E-mail", Valor(toma, "email"), 2) });
                XElement dest = Filho(ibsCbsDps, "dest");
                // Three cases: a dest group prints its name, indDest "0" states that the taker is
                // the recipient, and anything else prints that no recipient is identified.
                if (dest != null)
                    Linha_Texto(html, "center", "DESTINATÁRIO DA OPERAÇÃO: " + E(Valor(dest, "xNome")), true);
                else if (Valor(ibsCbsDps, "indDest") == "0")
                    Linha_Texto(html, "center", "DESTINATÁRIO DA OPERAÇÃO: O PRÓPRIO TOMADOR / ADQUIRENTE", true);
                else
                    Linha_Texto(html, "center", "DESTINATÁRIO DA OPERAÇÃO NÃO IDENTIFICADO NA NFS-e", true);
                XElement intermediario = Filho(infDPS, "interm");
                if (intermediario != null)
                    Linha_Texto(html, "center", "INTERMEDIÁRIO DA OPERAÇÃO: " + E(Juntar(" - ", Documento(intermediario), Valor(intermediario, "xNome"))), true);
                else
                    Linha_Texto(html, "center", "INTERMEDIÁRIO DA OPERAÇÃO NÃO IDENTIFICADO NA NFS-e", true);
                // Serviço
                Linha(html, new string[] {
                    Cabecalho("SERVIÇO PRESTADO"),
                    Campo("Código de Tributação Nacional / Municipal", Juntar(" / ", Codigo_Tributacao(Valor(cServ, "cTribNac")), Valor(cServ, "cTribMun") == string.Empty ? "-" : Valor(cServ, "cTribMun"))),
                    Campo("Código da NBS", NBS(Valor(cServ, "cNBS"))),
                    Campo("Local da Prestação", Valor(infNFSe, "xLocPrestacao")) });
                // The activity text is escaped here because Linha_Texto inserts its content raw.
                // In table mode a br separates the municipal activity, which is added only when
                // xTribMun is present.
                string sAtividade = "<span>" + E(Valor(infNFSe, "xTribNac")) + "</span>";
                if (Valor(infNFSe, "xTribMun") != string.Empty) sAtividade += (bTabela ? "<br>" : string.Empty) + "<span><b class=\"inline\">Atividade no município:</b> " + E(Valor(infNFSe, "xTribMun")) + "</span>";
                Linha_Texto(html, "text", sAtividade, true);
                // Descricao_Com_Historico combines the service description with the complement's
                // history text, and Quebras then turns its newlines into br tags in table mode.
                Linha_Texto(html, "text", Rotulo_Bloco("Descrição do Serviço") + "<span class=\"pre\">" + Quebras(Descricao_Com_Historico(Valor(cServ, "xDescServ"), c.Historico_Nota)) + "</span>", true);
                // Tributação Municipal (ISSQN)
                decimal dBc = Numero(Valor(valoresNfse, "vBC"));
                decimal dIssqn = Numero(Valor(valoresNfse, "vISSQN"));
                Linha(html, new string[] {
                    Cabecalho("TRIBUTAÇÃO MUNICIPAL (ISSQN)"),
                    Campo("Tipo de Tributação do ISSQN", Texto_Trib_ISSQN(Valor(tribMun, "tribISSQN"))),
                    Campo("Município / Sigla UF / País de Incidência do ISSQN", Valor(infNFSe, "xLocIncid"), 2) });
                Linha(html, new string[] {
                    Campo("Regime Especial de Tributação do ISSQN", Texto_Regime_Especial(Valor(regTrib, "regEspTrib"))),
                    Campo("Tipo de Imunidade do ISSQN", Valor(tribMun, "tpImunidade")),
                    Campo("Total Deduções/Reduções", Moeda(Valor(valoresNfse, "vDR"), false)),
                    Campo("Desconto Incondicionado", Moeda(Valor(Filho(valoresDps, "vDescCondIncond"), "vDescIncond"), false)) });
                // Four one-column fields give 25% each in table mode.
                Linha(html, new string[] {
                    Campo("BC ISSQN", dBc > 0 ? Moeda(dBc) : "-"),
                    Campo("Alíquota Aplicada", Aliquota_Aplicada(valoresNfse, tribMun)),
                    Campo("Retenção do ISSQN", Texto_Retencao_ISSQN(Valor(tribMun, "tpRetISSQN"))),
                    Campo("ISSQN Apurado", dIssqn > 0 ? Moeda(dIssqn) : "-") });
                // Tributação Federal
                Linha(html, new string[] {
                    Cabecalho("TRIBUTAÇÃO FEDERAL (EXCETO CBS)"),
                    Campo("IRRF", Moeda(Valor(tribFed, "vRetIRRF"), false)),
                    Campo("Contribuição Previdenciária - Retida", Moeda(Valor(tribFed, "vRetCP"), false)),
                    Campo("Contribuições Sociais - Retidas", Moeda(Valor(tribFed, "vRetCSLL"), false)) });
                // PIS and COFINS come from the XML piscofins group, with the complement's stored
                // figures passed through Valor_Banco as the other source.
                Linha(html, new string[] {
                    Campo("PIS - Débito Apuração Própria", Moeda(Xml_Ou_Banco(Valor(piscofins, "vPis"), Valor_Banco(c.PIS_Apuracao), string.Empty), false)),
                    Campo("COFINS - Débito Apuração Própria", Moeda(Xml_Ou_Banco(Valor(piscofins, "vCofins"), Valor_Banco(c.COFINS_Apuracao), string.Empty), false)),
                    Campo("Descrição Contrib. Sociais - Retidas", Texto_Ret_PisCofins(Valor(piscofins, "tpRetPisCofins"), Numero(Valor(tribFed, "vRetCSLL"))), 2) });
                // Tributação IBS/CBS
                XElement gIbsCbs = Filho(Filho(Filho(ibsCbsDps, "valores"), "trib"), "gIBSCBS");
                XElement valoresIbsCbs = Filho(ibsCbsNfse, "valores");
                XElement totCibs = Filho(ibsCbsNfse, "totCIBS");
                decimal dValorServico = Numero(Valor(Filho(valoresDps, "vServPrest"), "vServ"));
                decimal dBcIbsCbs = Numero(Valor(valoresIbsCbs, "vBC"));
                Linha(html, new string[] {
                    Cabecalho("TRIBUTAÇÃO IBS/CBS"),
                    Campo("CST / cClassTrib", Juntar(" / ", Valor(gIbsCbs, "CST"), Valor(gIbsCbs, "cClassTrib"))),
                    Campo("Indicador de Operação / Código IBGE / Município de Incidência", Juntar(" / ", Valor(ibsCbsDps, "cIndOp"), Valor(ibsCbsNfse, "cLocalidadeIncid"), Valor(ibsCbsNfse, "xLocalidadeIncid")), 2) });
                // The exclusions are shown as the service value minus the IBS/CBS base, but only
                // when the base is positive and smaller. For example, a service value of 1000.00
                // with a base of 800.00 shows 200.00; a missing base or no reduction shows "-".
                Linha(html, new string[] {
                    Campo("Exclusões e Reduções da Base de Cálculo", dBcIbsCbs > 0 && dValorServico > dBcIbsCbs ? Moeda(dValorServico - dBcIbsCbs) : "-"),
                    Campo("Base de Cálculo Após Exclusões e Reduções", Moeda(Valor(valoresIbsCbs, "vBC"), false)),
                    Campo("Alíquota - IBS UF / IBS Mun", Juntar(" / ", Percentual(Valor(Filho(valoresIbsCbs, "uf"), "pIBSUF"), 2), Percentual(Valor(Filho(valoresIbsCbs, "mun"), "pIBSMun"), 2))),
                    Campo("Alíquota - CBS", Percentual(Valor(Filho(valoresIbsCbs, "fed"), "pCBS"), 2)) });
                Linha(html, new string[] {
                    Campo("Valor Apurado Estadual - IBS", Moeda(Valor(Filho(Filho(totCibs, "gIBS"), "gIBSUFTot"), "vIBSUF"), false)),
                    Campo("Valor Apurado Municipal - IBS", Moeda(Valor(Filho(Filho(totCibs, "gIBS"), "gIBSMunTot"), "vIBSMun"), false)),
                    Campo("Valor Total Apurado - IBS", Moeda(Valor(Filho(totCibs, "gIBS"), "vIBSTot"), false)),
                    Campo("Valor Total Apurado - CBS", Moeda(Valor(Filho(totCibs, "gCBS"), "vCBS"), false)) });
                // Valor total
                decimal dTotalIbsCbs = Numero(Valor(Filho(totCibs, "gIBS"), "vIBSTot")) + Numero(Valor(Filho(totCibs, "gCBS"), "vCBS"));
                string sVTotNF = Valor(totCibs, "vTotNF");
                Linha(html, new string[] {
                    Cabecalho("VALOR TOTAL DA NFS-e"),
                    Campo("Valor da Operação / Serviço", Moeda(dValorServico)),
                    Campo("Desconto Incondicionado", Moeda(Valor(Filho(valoresDps, "vDescCondIncond"), "vDescIncond"), false)),
                    Campo("Desconto Condicionado", Moeda(Valor(Filho(valoresDps, "vDescCondIncond"), "vDescCond"), false)) });
                Linha(html, new string[] {
                    Campo("Total das Retenções (ISSQN / Federais)", Moeda(Valor(valoresNfse, "vTotalRet"), true)),
                    Campo("Valor Líquido da NFS-e", Moeda(Valor(valoresNfse, "vLiq"), false)),
                    Campo("Total do IBS/CBS", dTotalIbsCbs > 0 ? Moeda(dTotalIbsCbs) : "-"),
                    Campo("Valor Líquido da NFS-e + IBS/CBS", sVTotNF != string.Empty ? Moeda(sVTotNF, false) : Moeda(Valor(valoresNfse, "vLiq"), false), 1, "shade") });
                // Informações complementares
                string sInfo = Juntar("\n", Valor(infDPS, "xInfComp"), Valor(Filho(cServ, "infoCompl"), "xInfComp"), Texto_Total_Tributos(totTrib), Valor(infNFSe, "xOutInf"));
                // The text is escaped before Quebras so the br tags it adds in table mode are not
                // escaped themselves. This block passes false, so it is borderless in table mode.
                Linha_Texto(html, "info", Rotulo_Bloco("INFORMAÇÕES COMPLEMENTARES") + "<span class=\"pre\">" + Quebras(E(sInfo)) + "</span>", false);
                // Rodapé
                string sNumChave = E(Valor(infNFSe, "nNFSe") + " / " + sIdNfse);
                if (bTabela)
                {
                    // In table mode a blank paragraph separates the stub from the body. The stub
                    // cells draw their own borders, and the outer table opened at the top is
                    // closed after them.
                    html.Append("<p style=\"margin:0\">&nbsp;</p>");
                    html.Append(T_LINHA_INICIO_SEM_BORDA);
                    html.Append("<td width=\"28%\" valign=\"top\" style=\"border:1px solid #000;").Append(T_CELULA).Append("\"><span style=\"").Append(T_ROTULO).Append("\">DATA CIENTIFICAÇÃO:</span><br>&nbsp;<br>&nbsp;</td>");
                    html.Append("<td width=\"28%\" valign=\"top\" style=\"border:1px solid #000;").Append(T_CELULA).Append("\"><span style=\"").Append(T_ROTULO).Append("\">IDENTIFICAÇÃO E ASSINATURA</span></td>");
                    html.Append("<td width=\"44%\" valign=\"top\" style=\"border:1px solid #000;").Append(T_CELULA).Append("\"><span style=\"").Append(T_ROTULO).Append("\">Nº NFS-e / CHAVE NFS-e</span><br><span style=\"").Append(T_VALOR).Append("\">").Append(sNumChave).Append("</span></td>");
                    html.Append(T_LINHA_FIM);
                    html.Append("</td></tr></table>");
                }
                else
                {
                    // The empty "grow" div comes before the stub, and the closing tags match the
                    // sheet-wrap div and the article opened at the top.
                    html.Append("<div class=\"grow\"></div><div class=\"stub\"><div><b>DATA CIENTIFICAÇÃO:</b></div><div><b>IDENTIFICAÇÃO E ASSINATURA</b></div>");
                    html.Append("<div><b>Nº NFS-e / CHAVE NFS-e</b><span>").Append(sNumChave).Append("</span></div></div>");
                    html.Append("</article></div>");
                }
                html.Append("</body></html>");
                return html.ToString();
            }
            /// <summary>
            /// Section headers always weigh one width unit (§1§) and get a grey background in table
            /// mode, so they take the same share as a one-column field.
            /// </summary>
            private static string Cabecalho(string sTitulo)
            {
                if (bTabela) return "<td width=\"§1§\" valign=\"top\" bgcolor=\"#e3e3e3\" style=\"padding:1px 5px\"><span style=\"font-family:Arial;font-size:7pt;font-weight:bold\">" + E(sTitulo) + "</span></td>";
                return "<div class=\"f head\"><b>" + E(sTitulo) + "</b></div>";
            }
            /// <summary>
            /// A null or whitespace value prints as "-". The value is escaped here, so callers pass
            /// plain text. iColunas becomes a § weight in table mode and a spanN class in div mode;
            /// "shade" adds a background colour or an extra class.
            /// </summary>
            private static string Campo(string sRotulo, string sValor, int iColunas = 1, string sClasse = "")
            {
                string sTexto = E(string.IsNullOrWhiteSpace(sValor) ? "-" : sValor);
                if (bTabela)
                    return "<td width=\"§" + iColunas + "§\" valign=\"top\"" + (sClasse == "shade" ? " bgcolor=\"#ececec\"" : string.Empty) + " style=\"padding:1px 5px\"><span style=\"font-family:Arial;font-size:6pt;font-weight:bold\">" + E(sRotulo) + "</span><br><span style=\"font-family:Arial;font-size:7pt\">" + sTexto + "</span></td>";
                string sSpan = iColunas > 1 ? " span" + iColunas : string.Empty;
                string sClass = sClasse != string.Empty ? " " + sClasse : string.Empty;
                return "<div class=\"f" + sSpan + sClass + "\"><b>" + E(sRotulo) + "</b><span>" + sTexto + "</span></div>";
            }
            /// <summary>
            /// Rows built with this overload are always bordered in table mode.
            /// </summary>
            private static void Linha(StringBuilder html, params string[] campos)
            {
                Linha(html, true, campos);
            }
            /// <summary>
            /// In div mode the fields are appended as they are. In table mode all § weights in the
            /// row are summed and each is replaced by weight*100/total using integer division, so
            /// fields with weights 1,1,1 become 33% each. A row with no weights keeps a total of 1,
            /// so division by zero cannot happen.
            /// </summary>
            private static void Linha(StringBuilder html, bool bBorda, params string[] campos)
            {
                if (!bTabela)
                {
                    html.Append("<div class=\"row\">");
                    foreach (string campo in campos) html.Append(campo);
                    html.Append("</div>");
                    return;
                }
                string sBruto = string.Concat(campos);
                Regex regex = new Regex("§(\\d+)§");
                int iTotal = regex.Matches(sBruto).Cast<Match>().Sum(m => int.Parse(m.Groups[1].Value));
                if (iTotal <= 0) iTotal = 1;
                sBruto = regex.Replace(sBruto, m => (int.Parse(m.Groups[1].Value) * 100 / iTotal).ToString() + "%");
                html.Append(bBorda ? T_LINHA_INICIO : T_LINHA_INICIO_SEM_BORDA);
                html.Append(sBruto).Append(T_LINHA_FIM);
            }
            /// <summary>
            /// The content is appended without escaping, so callers must escape text and may pass
            /// markup. In table mode the class matters only as "center", which sets the alignment;
            /// div mode uses it as a CSS class.
            /// </summary>
            private static void Linha_Texto(StringBuilder html, string sClasse, string sConteudo, bool bBorda = true)
            {
                if (!bTabela)
                {
                    html.Append("<div class=\"row ").Append(sClasse).Append("\"><div>").Append(sConteudo).Append("</div></div>");
                    return;
                }
                html.Append(bBorda ? T_LINHA_INICIO : T_LINHA_INICIO_SEM_BORDA);
                html.Append("<td valign=\"top\"").Append(sClasse == "center" ? " align=\"center\"" : string.Empty).Append(" style=\"").Append(T_CELULA).Append(";").Append(T_VALOR).Append("\">").Append(sConteudo).Append("</td>").Append(T_LINHA_FIM);
            }
            /// <summary>
            /// Table mode ends the label with a br so the text starts on the next line; div mode
            /// returns only the bold label.
            /// </summary>
            private static string Rotulo_Bloco(string sRotulo)
            {
                if (bTabela) return "<span style=\"font-family:Arial;font-size:7pt;font-weight:bold\">" + E(sRotulo) + "</span><br>";
                return "<b>" + E(sRotulo) + "</b>";
            }
            /// <summary>
            /// Newlines become br only in table mode, with CRLF first reduced to LF so a Windows
            /// line break yields one br, not two. Div mode returns the text unchanged.
            /// </summary>
            private static string Quebras(string sHtml)
            {
                if (!bTabela) return sHtml;
                return sHtml.Replace("\r\n", "\n").Replace("\n", "<br>");
            }
            /// <summary>
            /// Scales the logo to a height of 55 pixels with a width capped at 210. For example, a
            /// 400×100 image gives a width of 400*55/100 = 220, which is over the cap, so the
            /// height becomes 55*210/220 = 52 and the width 210. A zero height gives a width of
            /// 160, and an image that cannot be read only sets the height to 55.
            /// </summary>
            private static string Tamanho_Logo(byte[] arrLogo)
            {
                try
                {
                    using (MemoryStream ms = new MemoryStream(arrLogo))
                    using (Image img = Image.FromStream(ms))
                    {
                        int iAltura = 55;
                        int iLargura = img.Height > 0 ? img.Width * iAltura / img.Height : 160;
                        if (iLargura > 210)
                        {
                            iAltura = iAltura * 210 / iLargura;
                            iLargura = 210;
                        }
                        return " width=\"" + iLargura + "\" height=\"" + iAltura + "\"";
                    }
                }
                catch { return " height=\"55\""; }
            }
            /// <summary>
            /// Code-to-label mappers such as this one return any unlisted code unchanged, so new or
            /// empty codes still print as they are.
            /// </summary>
            private static string Texto_Ambiente_Gerador(string s)
            {
                if (s == "1") return "Sistema Próprio do Município";
                if (s == "2") return "Sistema Nacional da NFS-e";
                return s;
            }
            private static string Texto_Emitente(string s)
            {
                if (s == "1") return "Prestador do Serviço";
                if (s == "2") return "Tomador do Serviço";
                if (s == "3") return "Intermediário do Serviço";
                return s;
            }
            private static string Texto_Simples(string s)
            {
                if (s == "1") return "Não Optante";
                if (s == "2") return "Optante - Microempreendedor Individual (MEI)";
                if (s == "3") return "Optante - Microempresa ou Empresa de Pequeno Porte (ME/EPP)";
                return s;
            }
            private static string Texto_Regime_SN(string s)
            {
                if (s == "1") return "Regime de apuração dos tributos federais e municipal pelo SN";
                if (s == "2") return "Tributos federais pelo SN e ISSQN pela NFS-e, conforme a legislação municipal";
                if (s == "3") return "Tributos federais e municipal pela NFS-e, conforme as respectivas legislações";
                return s;
            }
            private static string Texto_Regime_Especial(string s)
            {
                switch (s)
                {
                    case "0": return "Nenhum";
                    case "1": return "Ato Cooperado (Cooperativa)";
                    case "2": return "Estimativa";
                    case "3": return "Microempresa Municipal";
                    case "4": return "Notário ou Registrador";
                    case "5": return "Profissional Autônomo";
                    case "6": return "Sociedade de Profissionais";
                    case "9": return "Outros";
                    default: return s;
                }
            }
            private static string Texto_Trib_ISSQN(string s)
            {
                if (s == "1") return "Operação Tributável";
                if (s == "2") return "Imunidade";
                if (s == "3") return "Exportação de Serviço";
                if (s == "4") return "Não Incidência";
                return s;
            }
            private static string Texto_Retencao_ISSQN(string s)
            {
                if (s == "1") return "Não Retido";
                if (s == "2") return "Retido pelo Tomador";
                if (s == "3") return "Retido pelo Intermediário";
                return s;
            }
            /// <summary>
            /// The known codes state retention per contribution. The default falls back on the CSLL
            /// retained amount passed in: above zero it gives the generic retained text, otherwise
            /// the none-retained text.
            /// </summary>
            private static string Texto_Ret_PisCofins(string s, decimal dRetido)
            {
                switch (s)
                {
                    case "0": return "PIS/COFINS/CSLL Não Retidos";
                    case "1": return "PIS/COFINS Retidos";
                    case "2": return "PIS/COFINS Não Retidos";
                    case "3": return "PIS/COFINS/CSLL Retidos";
                    case "4": return "PIS/COFINS Retidos, CSLL Não Retido";
                    case "5": return "PIS Retido, COFINS/CSLL Não Retidos";
                    case "6": return "COFINS Retido, PIS/CSLL Não Retidos";
                    case "7": return "PIS Não Retido, COFINS/CSLL Retidos";
                    case "8": return "PIS/COFINS Não Retidos, CSLL Retido";
                    case "9": return "COFINS Não Retido, PIS/CSLL Retidos";
                    default:
                        if (dRetido > 0) return "Contribuições sociais retidas";
                        return "PIS/COFINS/CSLL Não Retidos";
                }
            }
            /// <summary>
            /// A missing totTrib gives an empty string. The Simples Nacional percentage takes
            /// priority over the federal/state/municipal split, and when neither is present a line
            /// of dashes is returned.
            /// </summary>
            private static string Texto_Total_Tributos(XElement totTrib)
            {
                if (totTrib == null) return string.Empty;
                string sPercSn = Valor(totTrib, "pTotTribSN");
                if (sPercSn != string.Empty) return "Percentual aproximado dos tributos do Simples Nacional: " + Percentual(sPercSn, 2) + ".";
                XElement pTotTrib = Filho(totTrib, "pTotTrib");
                if (pTotTrib != null) return "Totais aproximados dos tributos cfe. Lei nº 12.741/2012: Federais: " + Percentual(Valor(pTotTrib, "pTotTribFed"), 2) + "; Estaduais: " + Percentual(Valor(pTotTrib, "pTotTribEst"), 2) + "; Municipais: " + Percentual(Valor(pTotTrib, "pTotTribMun"), 2);
                return "Totais aproximados dos tributos cfe. Lei nº 12.741/2012: Federais: -; Estaduais: -; Municipais: -";
            }
        }
    }
}
