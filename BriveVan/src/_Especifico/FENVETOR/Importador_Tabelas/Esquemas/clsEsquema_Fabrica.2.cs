/*
 * Turns a schema code into a new instance of the matching IEsquema class, with a single switch
 * over the trimmed, upper-cased code. There are seventy known codes: sixty-nine under the 000966
 * prefix, numbered 001 to 069, and one under 016135. An unknown, empty or null code gives null
 * instead of throwing. The codes have the same prefix-underscore-suffix shape that
 * clsEsquema_Contexto.Criar splits, so "000966_001" yields supplier code "966" there.
 * clsEsquema_Processador.Processar throws ArgumentNullException when given a null schema, so a
 * caller must check this result before passing it on.
 */
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_001;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_002;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_003;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_004;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_005;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_006;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_007;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_008;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_009;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_010;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_011;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_012;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_013;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_014;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_015;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_016;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_017;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_018;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_019;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_020;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_021;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_022;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_023;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_024;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_025;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_026;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_027;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_028;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_029;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_030;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_031;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_032;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_033;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_034;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_035;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_036;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_037;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_038;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_039;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_040;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_041;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_042;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_043;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_044;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_045;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_046;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_047;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_048;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_049;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_050;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_051;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_052;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_053;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_054;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_055;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_056;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_057;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_058;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_059;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_060;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_061;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_062;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_063;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_064;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_065;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_066;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_067;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_068;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_069;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F016135.C016135_001;
using System;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    /// <summary>
    /// Holds no state. Each call builds a fresh schema object, so two calls with the same code
    /// never share an instance.
    /// </summary>
    public static class clsEsquema_Fabrica
    {
        /// <summary>
        /// Returns null, not an exception, for any code not listed below. Callers should treat null
        /// as "no schema for this table" before going on to processing.
        /// </summary>
        public static IEsquema Criar(string sCodigo)
        {
            // A null code becomes the empty string and falls to default. Trim lets " 000966_001 "
            // match. The cases hold only digits and the underscore, so ToUpper changes nothing
            // that could affect a match; it only lowers the risk of a mismatch if a future code
            // contains letters.
            switch ((sCodigo ?? string.Empty).Trim().ToUpper())
            {
                // Matching is by exact text, leading zeros included. "966_001" or "000966-001"
                // match nothing here and return null, even though Contexto.Criar would reduce both
                // "966_001" and "000966_001" to the same supplier code.
                case "000966_001": return new clsEsquema_C000966_001();
                case "000966_002": return new clsEsquema_C000966_002();
                case "000966_003": return new clsEsquema_C000966_003();
                case "000966_004": return new clsEsquema_C000966_004();
                case "000966_005": return new clsEsquema_C000966_005();
                case "000966_006": return new clsEsquema_C000966_006();
                case "000966_007": return new clsEsquema_C000966_007();
                case "000966_008": return new clsEsquema_C000966_008();
                case "000966_009": return new clsEsquema_C000966_009();
                case "000966_010": return new clsEsquema_C000966_010();
                case "000966_011": return new clsEsquema_C000966_011();
                case "000966_012": return new clsEsquema_C000966_012();
                case "000966_013": return new clsEsquema_C000966_013();
                case "000966_014": return new clsEsquema_C000966_014();
                case "000966_015": return new clsEsquema_C000966_015();
                case "000966_016": return new clsEsquema_C000966_016();
                case "000966_017": return new clsEsquema_C000966_017();
                case "000966_018": return new clsEsquema_C000966_018();
                case "000966_019": return new clsEsquema_C000966_019();
                case "000966_020": return new clsEsquema_C000966_020();
                case "000966_021": return new clsEsquema_C000966_021();
                case "000966_022": return new clsEsquema_C000966_022();
                case "000966_023": return new clsEsquema_C000966_023();
                case "000966_024": return new clsEsquema_C000966_024();
                case "000966_025": return new clsEsquema_C000966_025();
                case "000966_026": return new clsEsquema_C000966_026();
                case "000966_027": return new clsEsquema_C000966_027();
                case "000966_028": return new clsEsquema_C000966_028();
                case "000966_029": return new clsEsquema_C000966_029();
                case "000966_030": return new clsEsquema_C000966_030();
                case "000966_031": return new clsEsquema_C000966_031();
                case "000966_032": return new clsEsquema_C000966_032();
                case "000966_033": return new clsEsquema_C000966_033();
                case "000966_034": return new clsEsquema_C000966_034();
                // To add a schema, add a case with its exact code and a using for its namespace at
                // the top. A duplicate case label would not compile.
                case "000966_035": return new clsEsquema_C000966_035();
                case "000966_036": return new clsEsquema_C000966_036();
                case "000966_037": return new clsEsquema_C000966_037();
                case "000966_038": return new clsEsquema_C000966_038();
                case "000966_039": return new clsEsquema_C000966_039();
                case "000966_040": return new clsEsquema_C000966_040();
                case "000966_041": return new clsEsquema_C000966_041();
                case "000966_042": return new clsEsquema_C000966_042();
                case "000966_043": return new clsEsquema_C000966_043();
                case "000966_044": return new clsEsquema_C000966_044();
                case "000966_045": return new clsEsquema_C000966_045();
                case "000966_046": return new clsEsquema_C000966_046();
                case "000966_047": return new clsEsquema_C000966_047();
                case "000966_048": return new clsEsquema_C000966_048();
                case "000966_049": return new clsEsquema_C000966_049();
                case "000966_050": return new clsEsquema_C000966_050();
                case "000966_051": return new clsEsquema_C000966_051();
                case "000966_052": return new clsEsquema_C000966_052();
                case "000966_053": return new clsEsquema_C000966_053();
                case "000966_054": return new clsEsquema_C000966_054();
                case "000966_055": return new clsEsquema_C000966_055();
                case "000966_056": return new clsEsquema_C000966_056();
                case "000966_057": return new clsEsquema_C000966_057();
                case "000966_058": return new clsEsquema_C000966_058();
                case "000966_059": return new clsEsquema_C000966_059();
                case "000966_060": return new clsEsquema_C000966_060();
                case "000966_061": return new clsEsquema_C000966_061();
                case "000966_062": return new clsEsquema_C000966_062();
                case "000966_063": return new clsEsquema_C000966_063();
                case "000966_064": return new clsEsquema_C000966_064();
                case "000966_065": return new clsEsquema_C000966_065();
                case "000966_066": return new clsEsquema_C000966_066();
                case "000966_067": return new clsEsquema_C000966_067();
                case "000966_068": return new clsEsquema_C000966_068();
                case "000966_069": return new clsEsquema_C000966_069();
                // The only code for the 016135 prefix; any other suffix under it, such as
                // "016135_002", returns null.
                case "016135_001": return new clsEsquema_C016135_001();
                // Covers null, empty and unknown codes alike, so the caller cannot tell those
                // cases apart from the result.
                default: return null;
            }
        }
    }
}
