/*
 * Encodes a pivot-field format descriptor as a string of single-letter tags and decodes it back,
 * so format settings can travel inside a DataTable column name. Each value sits between <tag> and
 * a closing <\tag> written with a backslash, all wrapped in an outer x tag. The decoder reads each
 * tag with _Pegar_Conteudo, and Converter_DataTable_GridView uses the encoder to rename columns
 * the grid view knows.
 */
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    public class EVRANOPivotTable_Util
    {
        /// <summary>
        /// Settings for one pivot field; when encoded, Pastas and FormatString are left out if
        /// blank, while Fieldname and Caption are always written.
        /// </summary>
        public class EVRANOPivotTable_Formato
        {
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
            /// True when any of the five subtotal flags is set; the encoder writes the e tag only
            /// then.
            /// </summary>
            public bool Subtotal
            {
                get
                {
                    return Subtotal_Soma || Subtotal_Media || Subtotal_Contagem || Subtotal_Minimo || Subtotal_Maximo;
                }
            }
            /// <summary>
            /// int.MinValue means no fixed width: the encoder then skips the f tag, and the decoder
            /// restores it when the tag is absent or blank.
            /// </summary>
            public int FixedWidth { get; set; } = int.MinValue;
        }

        #region TAGS

        /// <summary>
        /// Tags are written as &lt;name&gt; and &lt;\name&gt;; the five subtotal names are words
        /// inside the e tag, not tags of their own.
        /// </summary>
        private const string cntTAG_Inicio_Fim = "x";
        private const string cntTAG_Pastas = "a";
        private const string cntTAG_Fieldname = "b";
        private const string cntTAG_Caption = "c";
        private const string cntTAG_FormatString = "d";
        private const string cntTAG_Subtotal = "e";
        private const string cntTAG_Subtotal_Soma = "SUM";
        private const string cntTAG_Subtotal_Media = "AVG";
        private const string cntTAG_Subtotal_Contagem = "COUNT";
        private const string cntTAG_Subtotal_Minimo = "MIN";
        private const string cntTAG_Subtotal_Maximo = "MAX";
        private const string cntTAG_FixedWidth = "f";
        #endregion

        #region Public

        /// <summary>
        /// Appends the tags in a fixed order and wraps the result last. Example: Fieldname Valor,
        /// Caption Total, Soma and Maximo set and FixedWidth 80 give
        /// &lt;x&gt;&lt;b&gt;Valor&lt;\b&gt;&lt;c&gt;Total&lt;\c&gt;&lt;e&gt;SUM|MAX|&lt;\e&gt;&lt;f&gt;80&lt;\f&gt;&lt;\x&gt;.
        /// </summary>
        public static string Pegar_XML_Campo_Formatado(EVRANOPivotTable_Formato objFormatacao)
        {
            string sRetorno = string.Empty;

            if (!string.IsNullOrWhiteSpace(objFormatacao.Pastas))
            {
                sRetorno += "<" + cntTAG_Pastas + ">" + objFormatacao.Pastas + "<\\" + cntTAG_Pastas + ">";
            }

            sRetorno += "<" + cntTAG_Fieldname + ">" + objFormatacao.Fieldname + "<\\" + cntTAG_Fieldname + ">";

            sRetorno += "<" + cntTAG_Caption + ">" + objFormatacao.Caption + "<\\" + cntTAG_Caption + ">";

            if (!string.IsNullOrWhiteSpace(objFormatacao.FormatString))
            {
                sRetorno += "<" + cntTAG_FormatString + ">" + objFormatacao.FormatString + "<\\" + cntTAG_FormatString + ">";
            }

            if (objFormatacao.Subtotal)
            {
                string sSubtotal = string.Empty;
                // Each chosen name is followed by a pipe, so the list ends with one; the decoder
                // ignores the empty last piece.
                if (objFormatacao.Subtotal_Soma) sSubtotal += cntTAG_Subtotal_Soma + "|";
                if (objFormatacao.Subtotal_Media) sSubtotal += cntTAG_Subtotal_Media + "|";
                if (objFormatacao.Subtotal_Contagem) sSubtotal += cntTAG_Subtotal_Contagem + "|";
                if (objFormatacao.Subtotal_Minimo) sSubtotal += cntTAG_Subtotal_Minimo + "|";
                if (objFormatacao.Subtotal_Maximo) sSubtotal += cntTAG_Subtotal_Maximo + "|";

                sRetorno += "<" + cntTAG_Subtotal + ">" + sSubtotal + "<\\" + cntTAG_Subtotal + ">";
            }

            if (objFormatacao.FixedWidth != int.MinValue)
            {
                sRetorno = string.Format("{0}<{1}>{2}<\\{3}>",sRetorno, cntTAG_FixedWidth, objFormatacao.FixedWidth, cntTAG_FixedWidth);
            }

            sRetorno = "<" + cntTAG_Inicio_Fim + ">" + sRetorno + "<\\" + cntTAG_Inicio_Fim + ">";

            return sRetorno;
        }

        /// <summary>
        /// Returns null when either outer x marker is missing; otherwise every property is set,
        /// with empty strings for absent text tags.
        /// </summary>
        public static EVRANOPivotTable_Formato Resolver_XML_Campo_Formatado(string sXML_Formato)
        {
            EVRANOPivotTable_Formato objCampoFormatado = new EVRANOPivotTable_Formato();

            if(sXML_Formato.IndexOf("<"+ cntTAG_Inicio_Fim +">") < 0 || sXML_Formato.IndexOf("<\\"+ cntTAG_Inicio_Fim +">") < 0)
            {
                return null;
            }

            objCampoFormatado.Pastas = _Pegar_Conteudo(sXML_Formato, cntTAG_Pastas);
            objCampoFormatado.Fieldname = _Pegar_Conteudo(sXML_Formato, cntTAG_Fieldname);
            objCampoFormatado.Caption = _Pegar_Conteudo(sXML_Formato, cntTAG_Caption);

            string sFixedWidth = _Pegar_Conteudo(sXML_Formato, cntTAG_FixedWidth);
            // A missing f tag yields an empty string and so the int.MinValue sentinel; any other
            // value goes through Convert.ToInt32.
            if (!sFixedWidth.IsNullOrWhiteSpace())
            {
                objCampoFormatado.FixedWidth = Convert.ToInt32(sFixedWidth);
            }
            else
            {
                objCampoFormatado.FixedWidth = int.MinValue;
            }            

            // Bare currency and number codes with one to four decimals are wrapped into a
            // composite format, so N2 becomes {0:N2}; any other text, including an empty string,
            // is kept as is.
            List<string> lstFormatString = new List<string>();
            lstFormatString.Add("C1");
            lstFormatString.Add("C2");
            lstFormatString.Add("C3");
            lstFormatString.Add("C4");
            lstFormatString.Add("N1");
            lstFormatString.Add("N2");
            lstFormatString.Add("N3");
            lstFormatString.Add("N4");
            string sFormatString = _Pegar_Conteudo(sXML_Formato, cntTAG_FormatString);
            if (lstFormatString.Contains(sFormatString))
            {
                objCampoFormatado.FormatString = "{0:" + sFormatString + "}";
            }
            else
            {
                objCampoFormatado.FormatString = sFormatString;
            }
            
            objCampoFormatado.Subtotal_Soma = false;
            objCampoFormatado.Subtotal_Media = false;
            objCampoFormatado.Subtotal_Contagem = false;
            objCampoFormatado.Subtotal_Minimo = false;
            objCampoFormatado.Subtotal_Maximo = false;
            string sSubtotal = _Pegar_Conteudo(sXML_Formato, cntTAG_Subtotal);
            if (!string.IsNullOrWhiteSpace(sSubtotal))
            {
                // Splitting SUM|MAX| gives SUM, MAX and an empty piece; matching goes through
                // ToUpper, so sum also counts, and empty or unknown pieces set nothing.
                string[] vSubtotal = sSubtotal.Split(new char[] { '|' });
                foreach (string sTotal in vSubtotal)
                {
                    if (sTotal.ToUpper() == cntTAG_Subtotal_Soma) objCampoFormatado.Subtotal_Soma = true;
                    if (sTotal.ToUpper() == cntTAG_Subtotal_Media) objCampoFormatado.Subtotal_Media = true;
                    if (sTotal.ToUpper() == cntTAG_Subtotal_Contagem) objCampoFormatado.Subtotal_Contagem = true;
                    if (sTotal.ToUpper() == cntTAG_Subtotal_Minimo) objCampoFormatado.Subtotal_Minimo = true;
                    if (sTotal.ToUpper() == cntTAG_Subtotal_Maximo) objCampoFormatado.Subtotal_Maximo = true;
                }
            }

            return objCampoFormatado;
        }
        
        #endregion

        #region Private

        /// <summary>
        /// Returns the trimmed text between the first &lt;tag&gt; and the first &lt;\tag&gt; found
        /// by plain substring search, or an empty string when either marker is absent.
        /// </summary>
        private static string _Pegar_Conteudo(string sXML, string sTAG)
        {
            int nTAG_Inicio = sXML.IndexOf("<" + sTAG + ">");
            int nTAG_Fim = sXML.IndexOf("<\\" + sTAG + ">");
            if (nTAG_Inicio < 0 || nTAG_Fim < 0)
            {
                return string.Empty;
            }

            // Moves the start past the opening marker; for <b>Valor<\b> at position 0 the start
            // becomes 3 and the length 8 - 3 = 5.
            nTAG_Inicio += ("<" + sTAG + ">").Length;
            
            return sXML.Substring(nTAG_Inicio, nTAG_Fim - nTAG_Inicio).Trim();
        }

        #endregion

        #region DataTable

        /// <summary>
        /// Returns a copy of the table where each column the grid view also has is renamed to a
        /// descriptor holding its name and grid caption; other columns stay, or are dropped from
        /// the copy when bRemover_Coluna_Nao_Encontrada is true.
        /// </summary>
        public static DataTable Converter_DataTable_GridView(DataTable dtOriginal, GridView objGridView, bool bRemover_Coluna_Nao_Encontrada)
        {
            DataTable dtRetorno = dtOriginal.Copy();

            // Iterates the original's columns while renaming and removing in the copy, so those
            // changes do not disturb the loop.
            foreach (DataColumn objColuna in dtOriginal.Columns)
            {
                if (objGridView.Columns[objColuna.ColumnName] != null)
                {
                    EVRANOPivotTable_Formato objFormatacao = new EVRANOPivotTable_Formato();
                    objFormatacao.Pastas = string.Empty;
                    objFormatacao.Fieldname = objColuna.ColumnName;
                    objFormatacao.Caption = objGridView.Columns[objColuna.ColumnName].Caption;
                    objFormatacao.FormatString = string.Empty;
                    objFormatacao.Subtotal_Soma = false;
                    objFormatacao.Subtotal_Media = false;
                    objFormatacao.Subtotal_Contagem = false;
                    objFormatacao.Subtotal_Minimo = false;
                    objFormatacao.Subtotal_Maximo = false;

                    // Example: column Valor with caption Valor Total becomes
                    // <x><b>Valor<\b><c>Valor Total<\c><\x>.
                    dtRetorno.Columns[objColuna.ColumnName].ColumnName = EVRANOPivotTable_Util.Pegar_XML_Campo_Formatado(objFormatacao);
                }
                else
                {
                    if (bRemover_Coluna_Nao_Encontrada)
                    {
                        dtRetorno.Columns.Remove(objColuna.ColumnName);
                    }
                }
            }

            return dtRetorno;
        }

        #endregion
    }
}
