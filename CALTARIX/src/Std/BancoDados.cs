/*
 * Turns a search text into a pattern in which each A, E, I, O, U and C, with or without an accent,
 * becomes a bracket set of its accented forms, so a LIKE match in a WHERE clause ignores accents.
 * Each letter family is first collapsed onto the marker ÿ, then expanded in one string replace.
 */
namespace CALTARIX.Std;

public static class BancoDados
{
    /// <summary>
    /// Função para retornar string substituindo letras acentuadas por CARACTERE ESPECIAL PARA USO EM CLAUSULA 'WHERE'
    /// </summary>
    public static string Pegar_Acento_Inteligente_WHERE_SQL(string sTexto_Buscado)
    {
        // Uppercasing first folds lowercase letters into the uppercase families below; a null text
        // throws here.
        sTexto_Buscado = sTexto_Buscado.ToUpper();
        // Any ÿ still present becomes a space, so each ÿ the expansions meet was placed by this
        // method.
        sTexto_Buscado = sTexto_Buscado.Replace('ÿ', ' ');
        // Collapsing before expanding protects the inserted set: replacing A straight with it and
        // then Ã would also rewrite the Ã inside it.
        sTexto_Buscado = sTexto_Buscado.Replace('A', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ã', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Á', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('À', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Â', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ä', 'ÿ');
        // Example: JOÃO becomes JO[AÃÁÀÂÄ]O here and J[OÕÓÒÔÖ][AÃÁÀÂÄ][OÕÓÒÔÖ] after the O family.
        sTexto_Buscado = sTexto_Buscado.Replace("ÿ", "[AÃÁÀÂÄ]");
        sTexto_Buscado = sTexto_Buscado.Replace('E', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('É', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('È', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ê', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ë', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace("ÿ", "[EÉÈÊË]");
        sTexto_Buscado = sTexto_Buscado.Replace('I', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Í', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ì', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Î', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ï', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace("ÿ", "[IÍÌÎÏ]");
        sTexto_Buscado = sTexto_Buscado.Replace('O', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Õ', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ó', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ò', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ô', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ö', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace("ÿ", "[OÕÓÒÔÖ]");
        sTexto_Buscado = sTexto_Buscado.Replace('U', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ú', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ù', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Û', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ü', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace("ÿ", "[UÚÙÛÜ]");
        sTexto_Buscado = sTexto_Buscado.Replace('C', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace('Ç', 'ÿ');
        sTexto_Buscado = sTexto_Buscado.Replace("ÿ", "[CÇ]");
        return sTexto_Buscado;
    }
}
