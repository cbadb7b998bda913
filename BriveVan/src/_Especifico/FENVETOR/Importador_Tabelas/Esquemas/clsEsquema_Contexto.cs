using System;
using System.Data;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas {

  /// <summary>
  /// Dados comuns das regras de negocio, lidos do cadastro de padroes.
  /// </summary>
  public class clsEsquema_Contexto {

    /// <summary>
    /// Dias acrescentados ao lead time quando a transportadora e propria.
    /// </summary>
    public const int cntDias_Transportadora_Propria = 10;

    /// <summary>
    /// Days added to the lead time for any carrier not in myTransportadoras_Proprias. A lead time
    /// of 30 becomes a Prazo of "45".
    /// </summary>
    public const int cntDias_Outras_Transportadoras = 15;

    /// <summary>
    /// Codigo do padrao na tabela (fenvetor_iptbp_codigo).
    /// </summary>
    public string Codigo_Esquema { get; set; }

    /// <summary>
    /// Codigo CALTARIX do fornecedor. So os digitos antes do underline do esquema:
    /// "000966_050" -> "966", "016135_001" -> "16135".
    /// </summary>
    public string Codigo_Fornecedor { get; set; }

    /// <summary>
    /// Nome do fornecedor (dist_alia).
    /// </summary>
    public string Nome_Fornecedor { get; set; }

    /// <summary>
    /// Nome do arquivo da fonte.
    /// </summary>
    public string Arquivo_Origem { get; set; }

    /// <summary>
    /// Lead time do fornecedor (dist_lead_time).
    /// </summary>
    public int? Lead_Time { get; set; }

    /// <summary>
    /// Codigo da transportadora (carr_code).
    /// </summary>
    public string Codigo_Transportadora { get; set; }

    /// <summary>
    /// Prazo de entrega ja calculado - lead time + dias por tipo de
    /// transportadora. Vazio quando nao ha lead time.
    /// </summary>
    public string Prazo { get; set; }

    /// <summary>
    /// Monta o contexto a partir dos valores ja lidos - a composicao do codigo
    /// e do prazo mora aqui.
    /// </summary>
    public static clsEsquema_Contexto Criar(string sCodigo_Esquema, string sNome_Fornecedor, string sArquivo_Origem, int? nLead_Time, string sCodigo_Transportadora) {
      // A null code becomes empty, so Codigo_Esquema and Codigo_Fornecedor are then both empty
      // strings rather than null.
      string sEsquema = (sCodigo_Esquema ?? string.Empty).Trim();
      string sFornecedor = sEsquema;
      //Os digitos antes do underline - "000966_050" -> "966", "016135_001" -> "16135"
      int iIndice = sFornecedor.IndexOf('_');
      // Only an underscore after the first character cuts the code. With no underscore, or one at
      // position 0, the whole trimmed code is kept.
      if (iIndice > 0) {
        sFornecedor = sFornecedor.Substring(0, iIndice);
      }
      //Sem os zeros a esquerda - "0899" vira "899"
      sFornecedor = sFornecedor.TrimStart('0');

      // Prazo is computed from the untrimmed carrier code, which is fine because
      // Eh_Transportadora_Propria trims it. Arquivo_Origem is stored as given and may be null.
      return new clsEsquema_Contexto {
        Codigo_Esquema = sEsquema,
        Codigo_Fornecedor = sFornecedor,
        Nome_Fornecedor = (sNome_Fornecedor ?? string.Empty).Trim(),
        Arquivo_Origem = sArquivo_Origem,
        Lead_Time = nLead_Time,
        Codigo_Transportadora = (sCodigo_Transportadora ?? string.Empty).Trim(),
        Prazo = Calcular_Prazo(nLead_Time, sCodigo_Transportadora)
      };
    }

    /// <summary>
    /// Monta o contexto a partir do registro do padrao, lendo o cadastro do fornecedor
    /// (dist_). A composicao do codigo e do prazo mora no Criar - este so le.
    /// </summary>
    public static clsEsquema_Contexto Criar(DataRow objPadrao, string sArquivo_Origem) {
      // A null row throws here. Missing or DBNull columns are different: they become empty text or
      // a null lead time.
      if (objPadrao == null) {
        throw new ArgumentNullException("objPadrao");
      }

      return Criar(Pegar_Texto(objPadrao, "fenvetor_iptbp_codigo"),
                   Pegar_Texto(objPadrao, "dist_alia"),
                   sArquivo_Origem,
                   Pegar_Lead_Time(objPadrao),
                   Pegar_Texto(objPadrao, "carr_code"));
    }

    /// <summary>
    /// Lead time mais os dias de margem do tipo de transportadora. Transportadora
    /// propria (0189 e 0094) ganha 10 dias, todas as outras 15.
    /// Vazio quando nao ha lead time.
    /// </summary>
    public static string Calcular_Prazo(int? nLead_Time, string sCodigo_Transportadora) {
      // A zero or negative lead time gives an empty Prazo, the same as no lead time at all.
      if (!nLead_Time.HasValue || nLead_Time.Value <= 0) {
        return string.Empty;
      }

      // With a lead time of 20, carrier "0189" or "189" gives "30". Any other carrier, including a
      // blank one, gives "35".
      int iDias = Eh_Transportadora_Propria(sCodigo_Transportadora) ? cntDias_Transportadora_Propria : cntDias_Outras_Transportadoras;
      return (nLead_Time.Value + iDias).ToString();
    }

    /// <summary>
    /// As transportadoras proprias.
    /// </summary>
    private static readonly string[] myTransportadoras_Proprias = new string[] { "0189", "0094" };

    private static bool Eh_Transportadora_Propria(string sCodigo) {
      // Leading zeros are stripped on both sides, so "189", "0189" and "00189" all match. A blank
      // code or one made only of zeros is never counted as an own carrier.
      string sNormalizado = (sCodigo ?? string.Empty).Trim().TrimStart('0');
      if (sNormalizado.Length == 0) {
        return false;
      }

      foreach (string sProcurado in myTransportadoras_Proprias) {
        if (string.Equals(sNormalizado, sProcurado.TrimStart('0'), StringComparison.Ordinal)) {
          return true;
        }
      }

      return false;
    }

    private static int? Pegar_Lead_Time(DataRow objPadrao) {
      if (!Tem_Valor(objPadrao, "dist_lead_time")) {
        return null;
      }

      // Text that is not a number throws here. A fractional value is rounded by Convert.ToInt32.
      return Convert.ToInt32(objPadrao["dist_lead_time"]);
    }

    /// <summary>
    /// Le a coluna como texto, vazio quando ausente ou nula.
    /// </summary>
    private static string Pegar_Texto(DataRow objPadrao, string sCampo) {
      if (!Tem_Valor(objPadrao, sCampo)) {
        return string.Empty;
      }

      return objPadrao[sCampo].ToString();
    }

    private static bool Tem_Valor(DataRow objPadrao, string sCampo) {
      // A column that is missing from the table and a column holding DBNull are treated the same.
      return objPadrao.Table.Columns.Contains(sCampo) && objPadrao[sCampo] != DBNull.Value;
    }
  }
}
