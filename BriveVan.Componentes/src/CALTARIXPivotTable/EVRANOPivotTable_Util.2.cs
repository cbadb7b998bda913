/*
 * Encodes a pivot field's display settings as a tagged text string and parses such strings back,
 * so the settings can travel inside a DataTable column name. Pegar_XML_Campo_Formatado writes the
 * tags in a fixed order inside an outer start/end pair. Resolver_XML_Campo_Formatado reads each
 * tag on its own through _Pegar_Conteudo. Converter_DataTable_GridView applies the writer to the
 * columns a GridView also has. Closing markers use a backslash, as in <\b>, and the writer and
 * reader share the tag constants.
 */
using CALTARIX.Extensions;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Componentes.CALTARIXPivotTable {
    public class EVRANOPivotTable_Util {
        /// <summary>
        /// The reader finds each tag by plain text search for "&lt;name&gt;" and "&lt;\name&gt;",
        /// so two tags must never share a letter.
        /// </summary>
        private const string cntTAG_Inicio_Fim = "x";
        private const string cntTAG_Pastas = "a";
        private const string cntTAG_Fieldname = "b";
        private const string cntTAG_Caption = "c";
        private const string cntTAG_FormatString = "d";
        private const string cntTAG_Subtotal = "e";
        /// <summary>
        /// Subtotal kinds are stored as these tokens joined by '|'; the reader compares after
        /// ToUpper, so the tokens must stay upper case.
        /// </summary>
        private const string cntTAG_Subtotal_Soma = "SUM";
        private const string cntTAG_Subtotal_Media = "AVG";
        private const string cntTAG_Subtotal_Contagem = "COUNT";
        private const string cntTAG_Subtotal_Minimo = "MIN";
        private const string cntTAG_Subtotal_Maximo = "MAX";
        private const string cntTAG_FixedWidth = "f";

        public class EVRANOPivotTable_Formato {
            public string Pastas { get; set; }
            public string Fieldname { get; set; }
            public string Caption { get; set; }
            public string FormatString { get; set; }
            public bool Subtotal_Soma { get; set; }
            public bool Subtotal_Media { get; set; }
            public bool Subtotal_Contagem { get; set; }
            public bool Subtotal_Minimo { get; set; }
            public bool Subtotal_Maximo { get; set; }
            /// <summary>
            /// The writer emits the e tag only when at least one subtotal kind is chosen.
            /// </summary>
            public bool Subtotal { get => Subtotal_Soma || Subtotal_Media || Subtotal_Contagem || Subtotal_Minimo || Subtotal_Maximo; }
            /// <summary>
            /// int.MinValue marks an unset width: the writer then omits the f tag, and the reader
            /// restores int.MinValue when the tag is missing or blank.
            /// </summary>
            public int FixedWidth { get; set; } = int.MinValue;
        }
        /// <summary>
        /// Pastas and FormatString are written only when not blank; Fieldname and Caption are
        /// always written, even when empty. Example: Fieldname "Valor", Caption "Total", Soma and
        /// Maximo set and FixedWidth 80 gives
        /// &lt;x&gt;&lt;b&gt;Valor&lt;\b&gt;&lt;c&gt;Total&lt;\c&gt;&lt;e&gt;SUM|MAX|&lt;\e&gt;&lt;f&gt;80&lt;\f&gt;&lt;\x&gt;.
        /// </summary>
        public static string Pegar_XML_Campo_Formatado(EVRANOPivotTable_Formato objFormatacao) {
            string sRetornar = string.Empty;

            if (!string.IsNullOrWhiteSpace(objFormatacao.Pastas))
                sRetornar += "<" + cntTAG_Pastas + ">" + objFormatacao.Pastas + "<\\" + cntTAG_Pastas + ">";
            sRetornar += "<" + cntTAG_Fieldname + ">" + objFormatacao.Fieldname + "<\\" + cntTAG_Fieldname + ">";
            sRetornar += "<" + cntTAG_Caption + ">" + objFormatacao.Caption + "<\\" + cntTAG_Caption + ">";
            if (!string.IsNullOrWhiteSpace(objFormatacao.FormatString))
                sRetornar += "<" + cntTAG_FormatString + ">" + objFormatacao.FormatString + "<\\" + cntTAG_FormatString + ">";
            if (objFormatacao.Subtotal) {
                string sSubtotais = string.Empty;
                // Each chosen kind adds its token plus a '|', so the list always ends with a
                // separator, which the reader's split turns into an empty, ignored piece.
                if (objFormatacao.Subtotal_Soma) sSubtotais += cntTAG_Subtotal_Soma + "|";
                if (objFormatacao.Subtotal_Media) sSubtotais += cntTAG_Subtotal_Media + "|";
                if (objFormatacao.Subtotal_Contagem) sSubtotais += cntTAG_Subtotal_Contagem + "|";
                if (objFormatacao.Subtotal_Minimo) sSubtotais += cntTAG_Subtotal_Minimo + "|";
                if (objFormatacao.Subtotal_Maximo) sSubtotais += cntTAG_Subtotal_Maximo + "|";
                sRetornar += "<" + cntTAG_Subtotal + ">" + sSubtotais + "<\\" + cntTAG_Subtotal + ">";
            }
            if (objFormatacao.FixedWidth != int.MinValue) // Se está setado, coloco
                sRetornar = string.Format("{0}<{1}>{2}<\\{3}>", sRetornar, cntTAG_FixedWidth, objFormatacao.FixedWidth, cntTAG_FixedWidth);
            // Colocando o começo e o fim para identificar formatacão
            sRetornar = "<" + cntTAG_Inicio_Fim + ">" + sRetornar + "<\\" + cntTAG_Inicio_Fim + ">";

            return sRetornar;
        }
        /// <summary>
        /// Returns null unless both outer markers are present. Otherwise every text property is
        /// set, and a missing inner tag gives an empty string rather than null.
        /// </summary>
        public static EVRANOPivotTable_Formato Resolver_XML_Campo_Formatado(string sXML_Formato) {
            EVRANOPivotTable_Formato objFormatacao = new EVRANOPivotTable_Formato();
            if (sXML_Formato.IndexOf("<" + cntTAG_Inicio_Fim + ">") < 0 || sXML_Formato.IndexOf("<\\" + cntTAG_Inicio_Fim + ">") < 0)
                return null;

            objFormatacao.Pastas = _Pegar_Conteudo(sXML_Formato, cntTAG_Pastas);
            objFormatacao.Fieldname = _Pegar_Conteudo(sXML_Formato, cntTAG_Fieldname);
            objFormatacao.Caption = _Pegar_Conteudo(sXML_Formato, cntTAG_Caption);
            string sFixedWidth = _Pegar_Conteudo(sXML_Formato, cntTAG_FixedWidth);
            // A non-numeric width makes Convert.ToInt32 throw, and this method does not catch it.
            if (!sFixedWidth.IsNullOrWhiteSpace())
                objFormatacao.FixedWidth = System.Convert.ToInt32(sFixedWidth);
            else
                objFormatacao.FixedWidth = int.MinValue;
            
            // Bare currency or number specifiers with one to four decimals are wrapped, so "N2"
            // becomes "{0:N2}". Any other text, including an already wrapped "{0:N2}", is kept as
            // written.
            List<string> lstLetrasFormatacao = new List<string>() { "C1", "C2", "C3", "C4",
                "N1", "N2", "N3", "N4"
            };
            string sFormatacao = _Pegar_Conteudo(sXML_Formato, cntTAG_FormatString);
            if (lstLetrasFormatacao.Contains(sFormatacao)) {
                objFormatacao.FormatString = "{0:" + sFormatacao + "}";
            } else {
                objFormatacao.FormatString = sFormatacao;
            }
            objFormatacao.Subtotal_Soma = false;
            objFormatacao.Subtotal_Media = false;
            objFormatacao.Subtotal_Contagem = false;
            objFormatacao.Subtotal_Minimo = false;
            objFormatacao.Subtotal_Maximo = false;

            string sSubtotais = _Pegar_Conteudo(sXML_Formato, cntTAG_Subtotal);

            if (!string.IsNullOrWhiteSpace(sSubtotais)) {
                // Splitting "SUM|MAX|" gives "SUM", "MAX" and an empty piece. Matching ignores
                // case, and empty or unknown pieces set nothing.
                string[] sArraySubTotais = sSubtotais.Split('|');
                foreach (string sSubTotal in sArraySubTotais) {
                    if (sSubTotal.ToUpper() == cntTAG_Subtotal_Soma) objFormatacao.Subtotal_Soma = true;
                    if (sSubTotal.ToUpper() == cntTAG_Subtotal_Media) objFormatacao.Subtotal_Media = true;
                    if (sSubTotal.ToUpper() == cntTAG_Subtotal_Contagem) objFormatacao.Subtotal_Contagem = true;
                    if (sSubTotal.ToUpper() == cntTAG_Subtotal_Minimo) objFormatacao.Subtotal_Minimo = true;
                    if (sSubTotal.ToUpper() == cntTAG_Subtotal_Maximo) objFormatacao.Subtotal_Maximo = true;
                }
            }
            return objFormatacao;
        }
        /// <summary>
        /// Returns the trimmed text between the first opening marker and the first closing marker
        /// of the tag, or an empty string when either marker is absent.
        /// </summary>
        private static string _Pegar_Conteudo(string sXML, string sTAG) {
            int iIndex_Inicio, iIndex_Fim;
            string sRetornar;

            iIndex_Inicio = sXML.IndexOf("<" + sTAG + ">");
            iIndex_Fim = sXML.IndexOf("<\\" + sTAG + ">");
            if (iIndex_Inicio < 0 || iIndex_Fim < 0)
                return string.Empty;

            // Moves past the opening marker so only the inner text is taken; for tag b found at
            // index 3, the content starts at 6.
            iIndex_Inicio = iIndex_Inicio + ("<" + sTAG + ">").Length;
            sRetornar = sXML.Substring(iIndex_Inicio, iIndex_Fim - iIndex_Inicio).Trim();
            return sRetornar;
        }
        /// <summary>
        /// Returns a copy of the table. Columns the grid has are renamed to an encoded string
        /// holding the column name and its grid caption. Columns the grid lacks are kept, or
        /// dropped when the flag is set.
        /// </summary>
        public static DataTable Converter_DataTable_GridView(DataTable dtOriginal, GridView objGridView, bool bRemover_Coluna_Nao_Encontrada) {
            DataTable dtRetorno = dtOriginal.Copy();
            // Enumerates the original's columns while renaming and removing in the copy, so the
            // collection being enumerated is never changed.
            foreach (DataColumn objColumn in dtOriginal.Columns) {
                if (objGridView.Columns[objColumn.ColumnName] != null) {
                    EVRANOPivotTable_Formato objFormato = new EVRANOPivotTable_Formato {
                        Pastas = string.Empty,
                        Fieldname = objColumn.ColumnName,
                        Caption = objGridView.Columns[objColumn.ColumnName].Caption,
                        FormatString = string.Empty,
                        Subtotal_Soma = false,
                        Subtotal_Media = false,
                        Subtotal_Contagem = false,
                        Subtotal_Minimo = false,
                        Subtotal_Maximo = false
                    };
                    // Example: column "Valor" with caption "Total" becomes
                    // <x><b>Valor<\b><c>Total<\c><\x>, because blank Pastas and FormatString, no
                    // subtotal and the default width add no tags.
                    dtRetorno.Columns[objColumn.ColumnName].ColumnName = Pegar_XML_Campo_Formatado(objFormato);
                } else {
                    if (bRemover_Coluna_Nao_Encontrada)
                        dtRetorno.Columns.Remove(objColumn.ColumnName);
                }
            }
            return dtRetorno;
        }
    }
}
