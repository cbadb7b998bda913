using CALTARIX;
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace BriveVan.Componentes.Util.DANFSe;

/// <summary>
///     Carrega os dados de apoio do DANFSe direto do banco de dados.
/// </summary>
public class clsDANFSe_Complemento  {
    /// <summary>
    /// Callers append the WHERE clause. TOP 1 keeps only the first row. The inner JOIN drops notes
    /// with no matching Site. The LEFT JOIN to Customer still returns notes without a customer, and
    /// their customer columns come back as DBNull, which ToString turns into empty text. ISNULL
    /// makes the PIS and COFINS sums 0 for a note with no items.
    /// </summary>
    private const string SQL_COMPLEMENTO = @"
            SELECT TOP 1 o.fiou_pkey, ISNULL(CAST(o.fiou_nfe_xml AS nvarchar(max)), '') AS fiou_nfe_xml,
                   s.site_phon, s.site_danfe_logo, o.fiou_cust_phon, o.fiou_memo, c.cust_docu_04, c.cust_city, c.cust_stat,
                   (SELECT ISNULL(SUM(i.fiot_pis_valor), 0) FROM Fiscal_Document_Out_Item i WHERE i.fiot_fiou_fkey = o.fiou_pkey) AS pis,
                   (SELECT ISNULL(SUM(i.fiot_cofins_valor), 0) FROM Fiscal_Document_Out_Item i WHERE i.fiot_fiou_fkey = o.fiou_pkey) AS cofins
              FROM Fiscal_Document_Out o
              JOIN Site s ON s.site_site = o.fiou_site
              LEFT JOIN fiscal_document_out_ex x ON x.fiex_fiou_fkey = o.fiou_pkey
              LEFT JOIN Customer c ON c.cust_pkey = o.fiou_cust_fkey";

    /// <summary>Logomarca da filial usada no Danfe, em bytes.</summary>
    public byte[] Logo_Filial { get; set; }

    /// <summary>Xml da nota respectivo da Chave da Nf-Se.</summary>
    public string Xml_NFSe { get; set; } = string.Empty;

    /// <summary>Total apurado de PIS retido na nota.</summary>
    public decimal PIS_Apuracao { get; set; }

    /// <summary>Total apurado de COFINS retido na nota.</summary>
    public decimal COFINS_Apuracao { get; set; }

    /// <summary>Telefone cadastrado da filial emitente.</summary>
    public string Telefone_Prestador { get; set; } = string.Empty;

    /// <summary>Telefone cadastrado do toamdor da nota fiscal.</summary>
    public string Telefone_Tomador { get; set; } = string.Empty;

    /// <summary>IM cadastrado do toamdor da nota fiscal.</summary>
    public string IM_Tomador { get; set; } = string.Empty;

    /// <summary>Munícipio e UF cadastrados do tomador da nota fiscal.</summary>
    public string Municipio_Tomador { get; set; } = string.Empty;

    /// <summary>Histórico configurado na nota fiscal respectiva.</summary>
    public string Historico_Nota { get; set; } = string.Empty;

    /// <summary>Logomarca da série/status emissão configurado na tabela Fiscal_Series.</summary>
    public byte[] Logo_Serie { get; set; }

    /// <summary>Modo de logo respectivo da série configurada na NFS-e.</summary>
    public string Logo_Modo { get; set; } = string.Empty;

    /// <summary>
    ///     Carrega complementares relacionados a Nota Fiscal de Serviços, informações como logomarca da empresa, cpf/cnpj e inscrição municipal.
    /// </summary>
    /// <param name="objConexao">Conexão</param>
    /// <param name="iFiou_ID">Id da Nota Fiscal de Serviço</param>
    /// <returns>clsDANFSe_Complemento</returns>
    public static clsDANFSe_Complemento Carregar(ConexaoSqlClient objConexao, int iFiou_ID) {
        // Returns null when no note has this id.
        var dsNota = objConexao.Carregar_DataSet(SQL_COMPLEMENTO + string.Format(" WHERE o.fiou_id = {0}", iFiou_ID));

        return Montar(objConexao, dsNota);
    }

    /// <summary>
    ///     Carrega complementares relacionados a Nota Fiscal de Serviços, informações como logomarca da empresa, cpf/cnpj e inscrição municipal.
    /// </summary>
    /// <param name="objConexao">Conexão</param>
    /// <param name="sXml_NFSe">Xml da Nf-Se</param>
    /// <returns>clsDANFSe_Complemento</returns>
    public static clsDANFSe_Complemento Carregar(ConexaoSqlClient objConexao, string sXml_NFSe) {
        // Parse throws on malformed XML. Elements are matched by local name, so any namespace
        // works, and the first match in document order is used.
        var loDocumento = XDocument.Parse(sXml_NFSe);
        var loDPS = loDocumento.Descendants().FirstOrDefault(x => x.Name.LocalName == "infDPS");
        var loEmit = loDocumento.Descendants().FirstOrDefault(x => x.Name.LocalName == "emit");
        var loNNFSe = loDocumento.Descendants().FirstOrDefault(x => x.Name.LocalName == "nNFSe");
        // Only letters and digits of the Id survive. The CNPJ and the number keep digits only.
        var sIdDPS = new string((loDPS?.Attribute("Id")?.Value ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
        var sCnpj = new string((loEmit?.Elements().FirstOrDefault(x => x.Name.LocalName == "CNPJ")?.Value ?? string.Empty).Where(char.IsDigit).ToArray());
        var sNumero = new string((loNNFSe?.Value ?? string.Empty).Where(char.IsDigit).ToArray());

        var objComplemento = default(clsDANFSe_Complemento);

        // A lookup needs either the DPS id or both the CNPJ and the number.
        if (sIdDPS != string.Empty || (sCnpj != string.Empty && sNumero != string.Empty)) {
            // The number is left-padded with zeros to 10 characters, so "123" becomes
            // "0000000123". The ORDER BY ranks a row matching the DPS id ahead of one matching
            // only the number.
            var sCondicao = @"
                 WHERE ('" + sIdDPS + @"' <> '' AND x.fiex_nfse_IdDPS = '" + sIdDPS + @"')
                    OR ('" + sNumero + @"' <> '' AND o.fiou_docu_numb = RIGHT(REPLICATE('0', 10) + '" + sNumero + @"', 10) AND s.site_docu_01 = '" + sCnpj + @"')
                 ORDER BY CASE WHEN x.fiex_nfse_IdDPS = '" + sIdDPS + @"' THEN 0 ELSE 1 END";
            var dsNota = objConexao.Carregar_DataSet(SQL_COMPLEMENTO + sCondicao);

            objComplemento = Montar(objConexao, dsNota);
        }

        // When no note is found but a CNPJ exists, the result carries only the branch logo.
        if (objComplemento == null && sCnpj != string.Empty) {
            var dsLogo = objConexao.Carregar_DataSet("SELECT TOP 1 site_danfe_logo FROM Site WHERE site_docu_01 = '" + sCnpj + "' AND site_danfe_logo IS NOT NULL");

            if (dsLogo.Tables.Count > 0 && dsLogo.Tables[0].Rows.Count > 0) {
                objComplemento = new clsDANFSe_Complemento {
                    Logo_Filial = dsLogo.Tables[0].Rows[0]["site_danfe_logo"] as byte[]
                };
            }
        }

        // The XML passed in replaces the one read from the database. When nothing is found, the
        // result is null.
        if (objComplemento != null) {
            objComplemento.Xml_NFSe = sXml_NFSe;
        }

        return objComplemento;
    }

    private static clsDANFSe_Complemento Montar(ConexaoSqlClient objConexao, DataSet dsNota) {
        // Returns null when there is no row. Only the first row is used.
        if (dsNota == null || dsNota.Tables.Count == 0 || dsNota.Tables[0].Rows.Count == 0) {
            return null;
        }

        var lrNota = dsNota.Tables[0].Rows[0];
        var sCidade = lrNota["cust_city"].ToString().Trim();
        var sUF = lrNota["cust_stat"].ToString().Trim();
        var loObjeto = new clsDANFSe_Complemento {
            Xml_NFSe = lrNota["fiou_nfe_xml"].ToString().Trim(),
            Logo_Filial = lrNota["site_danfe_logo"] as byte[],
            Telefone_Prestador = lrNota["site_phon"].ToString().Trim(),
            Telefone_Tomador = lrNota["fiou_cust_phon"].ToString().Trim(),
            IM_Tomador = lrNota["cust_docu_04"].ToString().Trim(),
            Municipio_Tomador = sCidade == string.Empty ? string.Empty : sUF == string.Empty ? sCidade : sCidade + " / " + sUF,
            PIS_Apuracao = Convert.ToDecimal(lrNota["pis"]),
            COFINS_Apuracao = Convert.ToDecimal(lrNota["cofins"]),
            Historico_Nota = lrNota["fiou_memo"].ToString().Trim()
        };

        Carregar_Logo_Serie(objConexao, lrNota["fiou_pkey"].ToString(), loObjeto);

        return loObjeto;
    }

    private static void Carregar_Logo_Serie(ConexaoSqlClient objConexao, string sFiou_Pkey, clsDANFSe_Complemento objComplemento) {
        // Databases without the seri_danfse_logo column skip this step, leaving Logo_Modo empty
        // and Logo_Serie null.
        var sExiste = objConexao.Pegar_Campo("SELECT CASE WHEN COL_LENGTH('dbo.Fiscal_Series', 'seri_danfse_logo') IS NULL THEN 0 ELSE 1 END", null).ToString();

        if (sExiste != "1") {
            return;
        }

        var dsSerie = objConexao.Carregar_DataSet("SELECT sr.seri_danfse_logo, sr.seri_logo FROM Fiscal_Document_Out o INNER JOIN Fiscal_Series sr ON sr.seri_pkey = o.fiou_seri WHERE o.fiou_pkey = '" + sFiou_Pkey.Replace("'", "''") + "'");

        if (dsSerie == null || dsSerie.Tables.Count == 0 || dsSerie.Tables[0].Rows.Count == 0) {
            return;
        }

        objComplemento.Logo_Modo = dsSerie.Tables[0].Rows[0]["seri_danfse_logo"].ToString().Trim();
        // The "as" cast yields null when the column is DBNull.
        objComplemento.Logo_Serie = dsSerie.Tables[0].Rows[0]["seri_logo"] as byte[];
    }

}
