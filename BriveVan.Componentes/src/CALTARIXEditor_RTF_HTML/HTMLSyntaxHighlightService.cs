/*
 * Builds a list of coloured, non-overlapping tokens for the HTML text in a RichEditControl and
 * applies them in one call. Execute finds comments first, then scans only the gaps between and
 * after them for tags, so markup inside a comment gets only the comment colour. Within each tag,
 * one regex picks out the name, attribute names and quoted values, and each token offset is mapped
 * back to a position in the whole text.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Services;

namespace BriveVan.Componentes.CALTARIXEditor_RTF_HTML
{
    /// <summary>Colours the HTML source tab as it is typed: comments green, tag names blue, attribute names red, quoted values brown.</summary>
    public class HTMLSyntaxHighlightService : ISyntaxHighlightService
    {
        /// <summary>
        /// Singleline lets '.' match line breaks, so a multi-line comment is one match; the lazy
        /// '.*?' stops at the first '--&gt;'.
        /// </summary>
        private static readonly Regex myComentario = new Regex(@"<!--.*?-->", RegexOptions.Singleline);
        private static readonly Regex myTag = new Regex(@"<[^<>]*>");
        /// <summary>
        /// The alternatives are tried left to right: the name right after '&lt;' or '&lt;/'
        /// (anchored with ^ to the tag start), a word followed by optional spaces and '=', or a
        /// quoted string. E.g. in &lt;a href="x"&gt;, a is the name, href the attribute and "x" the
        /// value.
        /// </summary>
        private static readonly Regex myPartes_Tag = new Regex(@"^</?(?<nome>[\w:.-]+)|(?<atributo>[\w:.-]+)(?=\s*=)|(?<valor>""[^""]*""|'[^']*')");
        private static readonly SyntaxHighlightProperties myCor_Comentario = new SyntaxHighlightProperties { ForeColor = Color.Green };
        private static readonly SyntaxHighlightProperties myCor_Nome = new SyntaxHighlightProperties { ForeColor = Color.Blue };
        private static readonly SyntaxHighlightProperties myCor_Atributo = new SyntaxHighlightProperties { ForeColor = Color.Red };
        private static readonly SyntaxHighlightProperties myCor_Valor = new SyntaxHighlightProperties { ForeColor = Color.Brown };

        private readonly RichEditControl myEditor;

        public HTMLSyntaxHighlightService(RichEditControl objEditor)
        {
            myEditor = objEditor;
        }

        public void ForceExecute()
        {
            Execute();
        }

        public void Execute()
        {
            string sTexto = myEditor.Document.Text;
            List<SyntaxHighlightToken> listTokens = new List<SyntaxHighlightToken>();
            // Start of the gap after the last comment, which is 0 before any comment.
            int iFim_Comentario = 0;

            foreach (Match objComentario in myComentario.Matches(sTexto))
            {
                // Scanning only from the previous comment's end to this comment's start keeps tag
                // colours out of comments.
                Marcar_Tags(sTexto, iFim_Comentario, objComentario.Index, listTokens);
                listTokens.Add(new SyntaxHighlightToken(objComentario.Index, objComentario.Length, myCor_Comentario));
                iFim_Comentario = objComentario.Index + objComentario.Length;
            }
            // The rest of the text after the last comment, or the whole text when there is none.
            Marcar_Tags(sTexto, iFim_Comentario, sTexto.Length, listTokens);

            myEditor.Document.ApplySyntaxHighlight(listTokens);
        }

        /// <summary>The tags between two comments, in text order (the tokens must not overlap).</summary>
        private static void Marcar_Tags(string sTexto, int iInicio, int iFim, List<SyntaxHighlightToken> listTokens)
        {
            // Matches run on a substring, so their indexes are relative to iInicio; an empty gap
            // yields no tokens.
            foreach (Match objTag in myTag.Matches(sTexto.Substring(iInicio, iFim - iInicio)))
            {
                foreach (Match objParte in myPartes_Tag.Matches(objTag.Value))
                {
                    Group objGrupo = objParte.Groups["nome"].Success ? objParte.Groups["nome"] : objParte.Groups["atributo"].Success ? objParte.Groups["atributo"] : objParte.Groups["valor"];
                    SyntaxHighlightProperties objCor = objParte.Groups["nome"].Success ? myCor_Nome : objParte.Groups["atributo"].Success ? myCor_Atributo : myCor_Valor;
                    // E.g. a gap starting at 10, a tag at 3 within it and an attribute at 3 within
                    // the tag give a token at 16.
                    listTokens.Add(new SyntaxHighlightToken(iInicio + objTag.Index + objGrupo.Index, objGrupo.Length, objCor));
                }
            }
        }
    }
}
