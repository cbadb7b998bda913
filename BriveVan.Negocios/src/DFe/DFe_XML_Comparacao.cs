/*
 * Compares two NF-e XML documents by flattening each into ordered path/value pairs and matching
 * them by path. _Achatar walks the tree recursively, indexing repeated sibling tags and turning
 * attributes into leaves. Comparar reports paths that were added, changed or removed.
 * _Nova_Mudanca tags each change with Eh_Travada and Eh_Sensivel from the static lists below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace BriveVan.Negocios.DFe
{
    /// <summary>
    /// Comparação entre dois XMLs de NF-e com classificação por impacto fiscal.
    /// </summary>
    public static class DFe_XML_Comparacao
    {
        #region Constantes
        public const string cntSem_Tag = "(sem a tag)";
        #endregion
        #region Enumeradores
        public enum eTipo_Mudanca
        {
            Alterada,
            Incluida,
            Excluida
        }
        #endregion
        #region Subclasses
        public class Mudanca
        {
            public string Caminho { get; set; }
            public eTipo_Mudanca Tipo { get; set; }
            public string Antes { get; set; }
            public string Depois { get; set; }
            /// <summary>
            /// Filled by _Nova_Mudanca at creation and not recomputed if Caminho is changed later.
            /// </summary>
            public bool Travada { get; set; }
            public bool Sensivel { get; set; }
            public string Antes_Depois
            {
                // Shows the placeholder instead of the empty string stored for the missing side,
                // e.g. an added vFrete of 10.00 reads "(sem a tag) → 10.00".
                get { return (this.Tipo == eTipo_Mudanca.Incluida ? cntSem_Tag : this.Antes) + " → " + (this.Tipo == eTipo_Mudanca.Excluida ? cntSem_Tag : this.Depois); }
            }
        }
        #endregion
        #region Travadas
        /// <summary>
        /// Matched exactly and case-sensitively. Paths start at the root's children, so these only
        /// match when infNFe is a direct child of the root and is the first of its name.
        /// </summary>
        private static readonly HashSet<string> myCaminhos_Travados = new HashSet<string>(StringComparer.Ordinal)
        {
            // raiz
            "infNFe.atributo_Id",
            "infNFe.atributo_versao",
            // identificação
            "infNFe.ide.cUF",
            "infNFe.ide.cNF",
            "infNFe.ide.mod",
            "infNFe.ide.serie",
            "infNFe.ide.nNF",
            "infNFe.ide.dhEmi",
            "infNFe.ide.tpEmis",
            "infNFe.ide.cDV",
            "infNFe.ide.tpAmb",
            // emitente
            "infNFe.emit.CNPJ",
            "infNFe.emit.CPF"
        };
        #endregion
        #region Grupos e tags sensíveis
        /// <summary>
        /// Qualquer mudança sob um destes grupos, em qualquer nível do caminho, é sensível.
        /// </summary>
        private static readonly string[] myGrupos_Sensiveis = new string[]
        {
            "imposto",
            "impostoDevol",
            "total",
            "cobr",
            "pag"
        };
        /// <summary>
        /// Tags que, como última parte do caminho, são sensíveis em qualquer lugar do XML.
        /// </summary>
        private static readonly HashSet<string> myTags_Sensiveis = new HashSet<string>(StringComparer.Ordinal)
        {
            "CFOP",
            "NCM",
            "CEST",
            "cBenef",
            "EXTIPI",
            "qCom",
            "qTrib",
            "indTot",
            "CRT",
            "finNFe",
            "tpNF",
            "idDest",
            "indFinal"
        };
        /// <summary>
        /// Matches tag names like vProd or pICMS: a lowercase v or p followed by an uppercase
        /// letter. vol and placa do not match.
        /// </summary>
        private static readonly Regex myRegex_Valor_Percentual = new Regex("^[vp][A-Z]", RegexOptions.Compiled);
        #endregion
        #region Métodos públicos
        /// <summary>
        /// Pairs are matched by position-indexed path, so deleting the first det shifts det_2 into
        /// det. This is reported as alterations under det plus exclusions under the last det_N.
        /// Inclusions and alterations come first, in edited-document order, then exclusions in
        /// original order.
        /// </summary>
        public static List<Mudanca> Comparar(string sXML_Original, string sXML_Editado)
        {
            // XDocument.Parse throws on null or malformed XML.
            List<KeyValuePair<string, string>> listOriginal = _Achatar(XDocument.Parse(sXML_Original));
            List<KeyValuePair<string, string>> listEditado = _Achatar(XDocument.Parse(sXML_Editado));

            // ToDictionary throws if two pairs share a path, e.g. two attributes with the same
            // local name in different namespaces.
            Dictionary<string, string> dictOriginal = listOriginal.ToDictionary(x => x.Key, x => x.Value, StringComparer.Ordinal);
            HashSet<string> setEditado = new HashSet<string>(listEditado.Select(x => x.Key), StringComparer.Ordinal);

            List<Mudanca> list_Resultado = new List<Mudanca>();
            foreach (KeyValuePair<string, string> par in listEditado)
            {
                // The new value is kept and the old side is stored as the empty string;
                // Antes_Depois shows the placeholder for it.
                if (!dictOriginal.TryGetValue(par.Key, out string sAntes))
                {
                    list_Resultado.Add(_Nova_Mudanca(par.Key, eTipo_Mudanca.Incluida, string.Empty, par.Value));
                }
                else
                {
                    // Ordinal comparison of raw text, so "10.0" and "10.00" count as an
                    // alteration.
                    if (!string.Equals(sAntes, par.Value, StringComparison.Ordinal))
                    {
                        list_Resultado.Add(_Nova_Mudanca(par.Key, eTipo_Mudanca.Alterada, sAntes, par.Value));
                    }
                }
            }
            foreach (KeyValuePair<string, string> par in listOriginal)
            {
                if (!setEditado.Contains(par.Key))
                {
                    list_Resultado.Add(_Nova_Mudanca(par.Key, eTipo_Mudanca.Excluida, par.Value, string.Empty));
                }
            }
            return list_Resultado;
        }
        public static bool Eh_Travada(string sCaminho)
        {
            return myCaminhos_Travados.Contains(sCaminho);
        }
        /// <summary>
        /// Checked in order: any level inside a sensitive group, then an attribute leaf (never
        /// sensitive outside those groups), then a sensitive tag name or the v/p naming pattern.
        /// For example, infNFe.det_2.prod.vProd is sensitive by pattern, and
        /// infNFe.det_2.imposto.ICMS is sensitive by group.
        /// </summary>
        public static bool Eh_Sensivel(string sCaminho)
        {
            string[] arrayPartes = sCaminho.Split('.');
            foreach (string sParte in arrayPartes)
            {
                // Indices are stripped first, so det_2 and det compare alike. The match is
                // case-sensitive.
                if (myGrupos_Sensiveis.Contains(_Nome_Sem_Indice(sParte)))
                {
                    return true;
                }
            }
            // An empty path gives a single empty part and ends up false.
            string sTag = _Nome_Sem_Indice(arrayPartes[arrayPartes.Length - 1]);
            if (sTag.StartsWith("atributo_", StringComparison.Ordinal))
            {
                return false;
            }
            return myTags_Sensiveis.Contains(sTag) || myRegex_Valor_Percentual.IsMatch(sTag);
        }
        #endregion
        #region Métodos privados
        private static Mudanca _Nova_Mudanca(string sCaminho, eTipo_Mudanca eTipo, string sAntes, string sDepois)
        {
            return new Mudanca()
            {
                Caminho = sCaminho,
                Tipo = eTipo,
                Antes = sAntes,
                Depois = sDepois,
                Travada = Eh_Travada(sCaminho),
                Sensivel = Eh_Sensivel(sCaminho)
            };
        }
        /// <summary>
        /// Remove o sufixo de repetição (<c>_2</c>, <c>_3</c>...) de um nível do caminho.
        /// </summary>
        private static string _Nome_Sem_Indice(string sNivel)
        {
            // Strips any trailing underscore-digits run, including one that is part of a real tag
            // name.
            return Regex.Replace(sNivel, @"_[0-9]+$", string.Empty);
        }
        /// <summary>
        /// Achata o XML em pares <c>caminho → valor de tag folha</c>. Atributos são tratados como
        /// tags folha com prefixo <c>atributo_</c>. Repetições de uma mesma tag recebem sufixo
        /// numérico para evitar colisão (<c>det</c>, <c>det_2</c>...).
        /// </summary>
        private static List<KeyValuePair<string, string>> _Achatar(XDocument objDocumento)
        {
            List<KeyValuePair<string, string>> list_Resultado = new List<KeyValuePair<string, string>>();
            if (objDocumento.Root != null)
            {
                // The root element itself and its attributes are not emitted; only its descendants
                // are.
                _Achatar_Filhos(objDocumento.Root, string.Empty, list_Resultado);
            }
            return list_Resultado;
        }
        private static void _Achatar_Filhos(XElement objPai, string sCaminho_Pai, List<KeyValuePair<string, string>> listPares)
        {
            // Counters are per parent and per local name, so namespaces are ignored and numbering
            // restarts under every parent.
            Dictionary<string, int> dictOcorrencias = new Dictionary<string, int>(StringComparer.Ordinal);
            foreach (XElement objFilho in objPai.Elements())
            {
                string sNome = objFilho.Name.LocalName;
                dictOcorrencias.TryGetValue(sNome, out int iOcorrencia);
                iOcorrencia++;
                dictOcorrencias[sNome] = iOcorrencia;
                // The first occurrence has no suffix: det, det_2, det_3.
                string sNivel = iOcorrencia == 1 ? sNome : $"{sNome}_{iOcorrencia}";
                string sCaminho = sCaminho_Pai.Length == 0 ? sNivel : sCaminho_Pai + "." + sNivel;
                foreach (XAttribute objAtributo in objFilho.Attributes().Where(a => !a.IsNamespaceDeclaration))
                {
                    // Attributes are emitted before the element's children or value, so they
                    // precede them in the list.
                    listPares.Add(new KeyValuePair<string, string>(sCaminho + ".atributo_" + objAtributo.Name.LocalName, objAtributo.Value));
                }
                // A parent's own text is not recorded; only leaves carry values.
                if (objFilho.HasElements)
                {
                    _Achatar_Filhos(objFilho, sCaminho, listPares);
                }
                else
                {
                    // An empty leaf yields an empty string, which is indistinguishable from an
                    // excluded tag in Antes/Depois.
                    listPares.Add(new KeyValuePair<string, string>(sCaminho, objFilho.Value));
                }
            }
        }
        #endregion
    }
}
