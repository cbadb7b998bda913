/*
 * Holds regular-expression masks for formatted Brazilian document numbers and validation wrappers
 * that delegate to the ExtString extensions. The cleaning helpers strip formatting so only the
 * significant characters remain.
 */
namespace CALTARIX.Funcoes
{
  public class Documentos
  {

    /// <summary>
    /// Letters or digits are accepted in the first twelve positions, but only digits in the two
    /// final check digits.
    /// </summary>
    public const string cntRegEx_EditMask_CNPJ = @"[A-Z0-9]{2}\.[A-Z0-9]{3}\.[A-Z0-9]{3}\/[A-Z0-9]{4}\-\d{2}";
    public const string cntRegEx_EditMask_CPF = @"\d{3}\.\d{3}\.\d{3}\-\d{2}";
    public const string cntRegEx_EditMask_CEP = @"\d{5}-\d{3}";
    public const string cntRegEx_EditMask_NCM = @"\d{4}\.\d{2}\.\d{2}";
    public static bool Eh_Email_Valido(string sEmail)
    {
      return Extensions.ExtString.CALTARIX_Eh_Email_Valido(sEmail, false);
    }

    public static bool Eh_CNPJ_Valido(string sCNPJ)
    {
      return Extensions.ExtString.CALTARIX_Eh_CNPJ_Valido(sCNPJ);
    }

    public static string Limpar_CNPJ_CPF(string sDocumento)
    {
      // Validity decides what is kept: a valid CNPJ keeps letters as well as digits, while
      // anything else, including a CPF, is reduced to digits.
      if (Eh_CNPJ_Valido(sDocumento))
        return Texto.Pegar_Alfanumericos(sDocumento);
      else
        return Texto.Pegar_Numeros(sDocumento);
    }

    public static string Limpar_Chave_Acesso(string sId)
    {
      string valure = Texto.Pegar_Alfanumericos(sId);
      int inicial = 0;
      // Once non-alphanumerics are removed, leading characters before the first digit are skipped,
      // so a letter prefix is dropped; input without any digit yields an empty string.
      while ((inicial < valure.Length) && ((valure[inicial] < '0') || (valure[inicial] > '9')))
        inicial++;
      return valure.Substring(inicial);
    }

    public static bool Eh_CPF_Valido(string sCPF)
    {
      return Extensions.ExtString.CALTARIX_Eh_CPF_Valido(sCPF);
    }
  }
}
