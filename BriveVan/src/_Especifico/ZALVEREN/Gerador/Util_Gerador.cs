/*
 * Turns a belt definition from the generator screen into a saved finished product. Each
 * Gerar_Produto method reads the closure data, derives the bill-of-materials quantity, expands the
 * code and description templates, and either reuses a matching product or creates one with a
 * sequential code. It then rewrites that product's bill of materials and generation row inside one
 * transaction, and sets the replacement cost and prices after the commit. The definition classes
 * carry the inputs and are changed in place; the conveyor ones also build a TAG string and a
 * technical description from their list of raw materials. Pricing goes through shared range
 * lookups and the closure link table, and Novo and Conector_Exibir_Gerador open the generator
 * form.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using ns_FrmGerador_Transporte;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    /// <summary>
    /// Util_Gerador itself holds only static methods and nested types. All state therefore travels
    /// through the definition objects and the connection that callers pass in, and nothing is kept
    /// between calls.
    /// </summary>
    public class Util_Gerador
    {
        /// <summary>
        /// Result of a wizard step: the action the host should take next, how to show the Next and
        /// Previous buttons, and optionally the next control and the generated product.
        /// </summary>
        public class Util_Retorno
        {
            /// <summary>
            /// Ignorar is 0 and is the default value of the enum. A new Util_Retorno whose Acao is
            /// never assigned therefore reports Ignorar, while Avancar_ou_Retroceder and Encerrar
            /// take 1 and 2 by position.
            /// </summary>
            public enum eAcao
            {
                Ignorar = 0,
                Avancar_ou_Retroceder,
                Encerrar
            }

            public eAcao Acao { get; set; }
            /// <summary>
            /// A new result shows both buttons and labels the Next button "Próximo". These values
            /// hold until a step overrides them.
            /// </summary>
            public bool Botao_Proximo_Visivel { get; set; } = true;
            public string Botao_Proximo_Text { get; set; } = "Próximo";
            public bool Botao_Anterior_Visivel { get; set; } = true;
            /// <summary>
            /// Stays null unless a step assigns a control.
            /// </summary>
            public UserControl UserControl { get; set; }
            public BriveVan.Objetos.clsProduto Produto { get; set; }
        }

        /// <summary>
        /// One raw-material line: the product, its quantity and dimensions, and flags that mark its
        /// role. Only the fields of the matching role are read.
        /// </summary>
        public class Util_MP_Item
        {
            /// <summary>
            /// For the base belt this is the raw material whose Pkey, code, description, family,
            /// fiscal fields and Preco_01 feed the generated product. For an accessory it supplies
            /// that accessory's code, description and price.
            /// </summary>
            public BriveVan.Objetos.clsProduto Produto { get; set; }
            /// <summary>
            /// Read only for a talisca. It is converted to an integer for the pattern-name query
            /// and written raw into the TAG, and while it is blank the whole talisca block is left
            /// out of the technical description.
            /// </summary>
            public string Padrao_ID { get; set; } = string.Empty;
            /// <summary>
            /// Its meaning depends on the generator and the role: rounded-up units, area in m²,
            /// length, or metres of accessory. A talisca arrives with its piece count here and
            /// leaves with total metres. _Registrar_MP copies whatever value this holds when it is
            /// called.
            /// </summary>
            public decimal Quantidade { get; set; }
            /// <summary>
            /// The area-based generators divide length × width by 1,000,000, which treats both
            /// values as millimetres. The round belt copies this value straight into Quantidade.
            /// </summary>
            public decimal Comprimento { get; set; }
            public decimal Largura { get; set; }
            /// <summary>
            /// The role flags are tested independently. Each Pegar_MP_ method returns the first
            /// item whose flag is set, so an item with two flags is found under both roles.
            /// </summary>
            public bool Eh_Grampo { get; set; }
            public bool Eh_Sanfona { get; set; }
            public bool Sanfona_Esquerda { get; set; }
            public bool Sanfona_Direita { get; set; }
            /// <summary>
            /// Each recuo is always written into the TAG next to its side flag. The technical
            /// description prints it only when that side is selected.
            /// </summary>
            public decimal Sanfona_Esquerda_Recuo { get; set; }
            public decimal Sanfona_Direita_Recuo { get; set; }
            /// <summary>
            /// Printed in the technical description only. It is not part of the TAG or of any
            /// quantity, because the sanfona length uses a fixed allowance.
            /// </summary>
            public decimal Sanfona_Medida_da_Base { get; set; }
            public bool Eh_Guia { get; set; }
            /// <summary>
            /// Printed once in the guia block of the technical description. It is not part of the
            /// TAG or of the guide quantity.
            /// </summary>
            public decimal Guia_Medida_da_Base { get; set; }
            /// <summary>
            /// Each of the six position flags that is true adds one run to the guide quantity and
            /// one line to the technical description. All six flags are written into the TAG
            /// whether true or false.
            /// </summary>
            public bool Guia_Inferior_Esquerda { get; set; }
            public bool Guia_Inferior_Centro { get; set; }
            public bool Guia_Inferior_Direita { get; set; }
            public bool Guia_Superior_Esquerda { get; set; }
            public bool Guia_Superior_Centro { get; set; }
            public bool Guia_Superior_Direita { get; set; }
            public decimal Guia_Inferior_Esquerda_Recuo { get; set; }
            public decimal Guia_Inferior_Direita_Recuo { get; set; }
            public decimal Guia_Superior_Esquerda_Recuo { get; set; }
            public decimal Guia_Superior_Direita_Recuo { get; set; }
            public bool Eh_Talisca { get; set; }
            /// <summary>
            /// This piece count is used by the talisca price subtotal and printed in the
            /// description. It is not part of the TAG; the count reaches the TAG only through
            /// Quantidade, after Quantidade has been multiplied by Talisca_Tamanho.
            /// </summary>
            public decimal Talisca_Quantidade { get; set; }
            public decimal Talisca_Tamanho { get; set; }
            /// <summary>
            /// Printed in the technical description only. It does not enter the TAG, the quantity
            /// or the price.
            /// </summary>
            public decimal Talisca_Passo { get; set; }
            public decimal Talisca_Esquerda_Recuo { get; set; }
            public decimal Talisca_Direita_Recuo { get; set; }
            public string Talisca_Observacoes { get; set; } = string.Empty;
        }

        /// <summary>
        /// Input for Gerar_Produto_Alreraizada and Gerar_Produto_Conjugada. Codigo and Descricao
        /// are templates, and Materia_Prima is the single raw material that becomes the only
        /// bill-of-materials line.
        /// </summary>
        public class Definicao_Alreraizada
        {
            /// <summary>
            /// A template that may hold a SEQ(n) marker. The generators cut it at the first "SEQ("
            /// to get the code prefix, and they read the marker's n from this raw value to size the
            /// sequence number.
            /// </summary>
            public string Codigo { get; set; }
            /// <summary>
            /// A template whose [LARG] and [DESC_MP] placeholders are replaced by the generators.
            /// Text without placeholders is kept as written.
            /// </summary>
            public string Descricao { get; set; }
            public string UN { get; set; }
            public string Familia { get; set; }
            /// <summary>
            /// Must carry its Produto before a generator runs, since both generators read the
            /// description, family, fiscal fields and Preco_01 through it.
            /// Gerar_Produto_Alreraizada rounds its Quantidade up in place.
            /// </summary>
            public Util_MP_Item Materia_Prima { get; set; }
        }

        /// <summary>
        /// Input for Gerar_Produto_Transmissao. The generator fills the closure abbreviation, name
        /// and extra length from the database, so any values the caller sets there are overwritten
        /// before use.
        /// </summary>
        public class Definicao_Transmissao
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string UN { get; set; }
            /// <summary>
            /// Kept as text. It is converted with CALTARIX_ToInt32(0) wherever it goes into a query
            /// or into the per-millimetre price lookup.
            /// </summary>
            public string Tipo_Fechamento_ID { get; set; }
            public decimal Tipo_Fechamento_Adicional_Comprimento { get; set; }
            public string Tipo_Fechamento_Nome { get; set; }
            public string Tipo_Fechamento_Sigla { get; set; }
            /// <summary>
            /// The generator overwrites Quantidade with the 6-decimal area before the bill of
            /// materials and the pricing read it.
            /// </summary>
            public Util_MP_Item Materia_Prima { get; set; }

            /// <summary>
            /// Always returns an empty string.
            /// </summary>
            public string Pegar_TAG()
            {
                string sRet = string.Empty;

                return sRet;
            }

            /// <summary>
            /// Returns the given description followed by the closure abbreviation, name and extra
            /// length in mm.
            /// </summary>
            public string Pegar_Descricao_Tecnica(CALTARIX.ConexaoSqlClient objConexao, string sDescricao)
            {
                // Builds a multi-line text: the given description first, then one indented closure
                // line and one extra-length line, each ending with a line break. The extra length
                // uses default decimal formatting, so 50 prints as "50 MM" and 50.5 follows the
                // current culture's decimal mark.
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.AppendLine(sDescricao);
                sbSQL.AppendLine("    TIPO DE FECHAMENTO    : " + Tipo_Fechamento_Sigla + " - " + Tipo_Fechamento_Nome);
                sbSQL.AppendLine($"    ADICIONAL COMPRIMENTO : {Tipo_Fechamento_Adicional_Comprimento} MM");

                return sbSQL.ToString();
            }
        }

        /// <summary>
        /// Input for Gerar_Produto_Redonda. Unlike the other closure-based definitions it has no
        /// closure name or extra-length fields; the generator keeps those in local variables.
        /// </summary>
        public class Definicao_Redonda
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string UN { get; set; }
            public string Tipo_Fechamento_ID { get; set; }
            /// <summary>
            /// The generator overwrites Quantidade with Comprimento, so any quantity the caller
            /// sets is ignored.
            /// </summary>
            public Util_MP_Item Materia_Prima { get; set; }

            /// <summary>
            /// Always returns an empty string.
            /// </summary>
            public string Pegar_TAG()
            {
                string sRet = string.Empty;

                return sRet;
            }
        }

        /// <summary>
        /// Input for Gerar_Produto_Alreraizada_OE. The generator fills the closure abbreviation,
        /// name and extra length before Pegar_Descricao_Tecnica reads them.
        /// </summary>
        public class Definicao_Alreraizada_OE
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string UN { get; set; }
            public string Tipo_Fechamento_ID { get; set; }
            public decimal Tipo_Fechamento_Adicional_Comprimento { get; set; }
            public string Tipo_Fechamento_Nome { get; set; }
            public string Tipo_Fechamento_Sigla { get; set; }
            /// <summary>
            /// The generator overwrites Quantidade with the 3-decimal area, computed from
            /// Comprimento, the closure's extra length and Largura.
            /// </summary>
            public Util_MP_Item Materia_Prima { get; set; }

            /// <summary>
            /// Always returns an empty string.
            /// </summary>
            public string Pegar_TAG()
            {
                string sRet = string.Empty;

                return sRet;
            }

            /// <summary>
            /// Produces the same text as the transmission version apart from the spacing after TIPO
            /// DE FECHAMENTO. Called before the generator fills the closure fields, it would print
            /// empty names and "0 MM".
            /// </summary>
            public string Pegar_Descricao_Tecnica(CALTARIX.ConexaoSqlClient objConexao, string sDescricao)
            {
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.AppendLine(sDescricao);
                sbSQL.AppendLine("    TIPO DE FECHAMENTO : " + Tipo_Fechamento_Sigla + " - " + Tipo_Fechamento_Nome);
                sbSQL.AppendLine($"    ADICIONAL COMPRIMENTO : {Tipo_Fechamento_Adicional_Comprimento} MM");

                return sbSQL.ToString();
            }
        }

        /// <summary>
        /// Input for Gerar_Produto_Transporte. Materias_Prima holds the base belt first and then
        /// any accessories, each marked by a role flag. The Pegar_MP_ and Excluir_MP_ pairs find
        /// and remove accessories by those flags.
        /// </summary>
        public class Definicao_Transporte
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            /// <summary>
            /// Written into the TAG as raw text, while the queries use its integer conversion.
            /// </summary>
            public string Tipo_Fechamento_ID { get; set; }
            public string Tipo_Fechamento_Sigla { get; set; }
            public string Tipo_Fechamento_Nome { get; set; }
            /// <summary>
            /// Filled from the closure link row by the generator and printed in the technical
            /// description. The quantity calculations in the generator use a local copy of the same
            /// value.
            /// </summary>
            public decimal Tipo_Fechamento_Adicional_Comprimento { get; set; }
            /// <summary>
            /// Materias_Prima[0] is read as the base belt for length, width, product and fiscal
            /// data. An empty list makes every generator and TAG call fail on index 0.
            /// </summary>
            public List<Util_MP_Item> Materias_Prima { get; set; } = new List<Util_MP_Item>();
            /// <summary>
            /// Added to the technical description only when not blank. It is not part of the TAG,
            /// code or description, so changing only these notes still finds and reuses the
            /// existing product.
            /// </summary>
            public string Observacoes_Fabricacao { get; set; }
            /// <summary>
            /// Returns the first item flagged as grampo, or null when there is none.
            /// </summary>
            public Util_MP_Item Pegar_MP_Grampo()
            {
                Util_MP_Item ret = null;

                // The scan runs in list order and includes the base belt at index 0, so the base
                // item would be returned if it carried the flag.
                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Grampo) { ret = item;  break; }
                }
                return ret;
            }

            /// <summary>
            /// Removes only the first item flagged as grampo; nothing happens when there is none.
            /// </summary>
            public void Excluir_MP_Grampo()
            {
                // The item is found first and removed after the loop. Removing it inside the
                // foreach would change the list during enumeration and throw.
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Grampo) { ret = item;  break; }
                }

                if (ret != null)
                    Materias_Prima.Remove(ret);
            }

            /// <summary>
            /// Returns the first item flagged as guia, or null.
            /// </summary>
            public Util_MP_Item Pegar_MP_Guia()
            {
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Guia) { ret = item;  break; }
                }
                return ret;
            }

            /// <summary>
            /// Removes only the first guia item. Any later item with the same flag stays, and
            /// Pegar_MP_Guia then returns it.
            /// </summary>
            public void Excluir_MP_Guia()
            {
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Guia) { ret = item;  break; }
                }

                if (ret != null)
                    Materias_Prima.Remove(ret);
            }

            /// <summary>
            /// Returns the first item flagged as sanfona, or null.
            /// </summary>
            public Util_MP_Item Pegar_MP_Sanfona()
            {
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Sanfona) { ret = item; break; }
                }
                return ret;
            }

            /// <summary>
            /// Removal is by the instance that the scan found. The base belt at index 0 would be
            /// removed too if it carried this flag, which would shift every index-0 read to the
            /// next item.
            /// </summary>
            public void Excluir_MP_Sanfona()
            {
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Sanfona) { ret = item; break; }
                }

                if (ret != null)
                    Materias_Prima.Remove(ret);
            }

            /// <summary>
            /// Returns the first item flagged as talisca, or null.
            /// </summary>
            public Util_MP_Item Pegar_MP_Talisca()
            {
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Talisca) { ret = item; break; }
                }
                return ret;
            }

            /// <summary>
            /// Once no guia, sanfona or talisca remains, Possui_Acessorios turns false and the
            /// generated description loses its " COM ACESSÓRIOS" suffix.
            /// </summary>
            public void Excluir_MP_Talisca()
            {
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Talisca) { ret = item; break; }
                }

                if (ret != null)
                    Materias_Prima.Remove(ret);
            }

            /// <summary>
            /// Only a guia, sanfona or talisca counts. A grampo alone does not add " COM
            /// ACESSÓRIOS" to the description.
            /// </summary>
            public bool Possui_Acessorios
            {
                get
                {
                    bool ret = false;

                    // Every call runs all three scans, even after one has already set ret to true.
                    if (Pegar_MP_Guia() != null) ret = true;
                    if (Pegar_MP_Sanfona() != null) ret = true;
                    if (Pegar_MP_Talisca() != null) ret = true;

                    return ret;
                }
            }

            /// <summary>
            /// Builds the identity string of the configuration, compared with bkgerador_tag to
            /// decide whether an existing product can be reused. Materias_Prima[0] must be the base
            /// belt. Decimals and booleans are concatenated with the current culture, so the same
            /// input yields the same string only under the same culture.
            /// </summary>
            public string Pegar_TAG()
            {
                // Codigo_Resumido is formatted with N0, which inserts the current culture's group
                // separator for large values, e.g. 12345 becomes "12.345" under pt-BR.
                string sRet = Materias_Prima[0].Produto.Codigo_Resumido.ToString("N0") + "|";
                // Length and width use default decimal formatting, and a decimal keeps its scale.
                // 2000 and 2000.0 therefore produce different text, and a stored TAG matches only
                // when the value was entered with the same scale.
                sRet = sRet + Materias_Prima[0].Comprimento + "|";
                sRet = sRet + Materias_Prima[0].Largura + "|";
                sRet = sRet + Tipo_Fechamento_ID + "|";

                Util_MP_Item mp_Grampo = Pegar_MP_Grampo();
                if (mp_Grampo != null)
                {
                    // Prefixing the product code with the role name keeps a grampo segment from
                    // matching a guia, sanfona or talisca segment that has the same code.
                    sRet = sRet + "GRAMPO" + mp_Grampo.Produto.Codigo_Resumido.ToString("N0") + "|";
                    sRet = sRet + mp_Grampo.Quantidade + "|";
                }
                else
                {
                    // An absent accessory still writes a marker, so a belt without it never
                    // produces the same string as one with it.
                    sRet = sRet + "SEMGRAMPO|";
                }

                Util_MP_Item mp_Guia = Pegar_MP_Guia();
                if (mp_Guia != null)
                {
                    sRet = sRet + "GUIA" + mp_Guia.Produto.Codigo_Resumido.ToString("N0") + "|";
                    sRet = sRet + mp_Guia.Quantidade + "|";
                    // Booleans print as "True" or "False". Flag and recuo are written for every
                    // side position, so a recuo changed on an unselected side still changes the
                    // TAG.
                    sRet = sRet + mp_Guia.Guia_Inferior_Direita + "|";
                    sRet = sRet + mp_Guia.Guia_Inferior_Direita_Recuo + "|";
                    sRet = sRet + mp_Guia.Guia_Inferior_Esquerda + "|";
                    sRet = sRet + mp_Guia.Guia_Inferior_Esquerda_Recuo + "|";
                    sRet = sRet + mp_Guia.Guia_Superior_Direita + "|";
                    sRet = sRet + mp_Guia.Guia_Superior_Direita_Recuo + "|";
                    sRet = sRet + mp_Guia.Guia_Superior_Esquerda + "|";
                    sRet = sRet + mp_Guia.Guia_Superior_Esquerda_Recuo + "|";
                    // The centre positions have no recuo, so only their flags are appended.
                    sRet = sRet + mp_Guia.Guia_Inferior_Centro + "|";
                    sRet = sRet + mp_Guia.Guia_Superior_Centro + "|";
                }
                else
                {
                    sRet = sRet + "SEMGUIA|";
                }

                Util_MP_Item mp_Sanfona = Pegar_MP_Sanfona();
                if (mp_Sanfona != null)
                {
                    sRet = sRet + "SANFONA" + mp_Sanfona.Produto.Codigo_Resumido.ToString("N0") + "|";
                    sRet = sRet + mp_Sanfona.Quantidade + "|";
                    sRet = sRet + mp_Sanfona.Sanfona_Esquerda + "|";
                    sRet = sRet + mp_Sanfona.Sanfona_Esquerda_Recuo + "|";
                    sRet = sRet + mp_Sanfona.Sanfona_Direita + "|";
                    sRet = sRet + mp_Sanfona.Sanfona_Direita_Recuo + "|";
                }
                else
                {
                    sRet = sRet + "SEMSANFONA|";
                }

                Util_MP_Item mp_Talisca = Pegar_MP_Talisca();
                if (mp_Talisca != null)
                {
                    sRet = sRet + "TALISCA" + mp_Talisca.Produto.Codigo_Resumido.ToString("N0") + "|";
                    // Padrao_ID goes in as raw text. Talisca_Quantidade and Talisca_Passo are left
                    // out, and the piece count reaches the TAG only through Quantidade, which the
                    // generator has already converted to metres.
                    sRet = sRet + mp_Talisca.Padrao_ID + "|";
                    sRet = sRet + mp_Talisca.Quantidade + "|";
                    sRet = sRet + mp_Talisca.Talisca_Tamanho + "|";
                    sRet = sRet + mp_Talisca.Talisca_Esquerda_Recuo + "|";
                    sRet = sRet + mp_Talisca.Talisca_Direita_Recuo + "|";
                }
                else
                {
                    sRet = sRet + "SEMTALISCA|";
                }

                // A belt with only a grampo yields a string shaped like
                // "12|2000|300|5|GRAMPO45|4|SEMGUIA|SEMSANFONA|SEMTALISCA|", with a trailing
                // separator after every segment.
                return sRet;
            }

            /// <summary>
            /// Each line starts with an empty "(  )" box, and the length and width lines leave a
            /// blank for the REAL measured value. Materias_Prima[0] must be the base belt.
            /// </summary>
            public string Pegar_Descricao_Tecnica(CALTARIX.ConexaoSqlClient objConexao)
            {
                // The builder only collects printed lines. Only the talisca block uses objConexao,
                // so the connection must be usable whenever a talisca with a pattern is present.
                StringBuilder sbSQL = new StringBuilder();
                // N0 rounds the dimensions to whole millimetres and keeps the culture's group
                // separator. A length of 2000.6 prints as "2.001" under pt-BR, while the TAG keeps
                // 2000.6.
                sbSQL.AppendLine("CORREIA TRANSPORTADORA " + Materias_Prima[0].Comprimento.ToString("N0") + " X " + Materias_Prima[0].Largura.ToString("N0"));
                sbSQL.AppendLine("(  )     COMPRIMENTO : " + Materias_Prima[0].Comprimento.ToString("N0") + " MM | REAL: ___________________");
                sbSQL.AppendLine("(  )     LARGURA     : " + Materias_Prima[0].Largura.ToString("N0") + " MM | REAL: ___________________");
                sbSQL.AppendLine("(  ) PRODUTO BASE          : " + Materias_Prima[0].Produto.Codigo + " - " + Materias_Prima[0].Produto.Descricao);
                // The extra length uses default decimal formatting here, unlike the N0 dimensions
                // above.
                sbSQL.AppendLine($"(  ) TIPO DE FECHAMENTO    : {Tipo_Fechamento_Sigla} - {Tipo_Fechamento_Nome} - ADICIONAL COMPRIMENTO : {Tipo_Fechamento_Adicional_Comprimento} MM");

                Util_MP_Item mp_Grampo = Pegar_MP_Grampo();
                if (mp_Grampo != null)
                {
                    sbSQL.AppendLine("(  ) APLICAÇÃO DE GRAMPO   : " + mp_Grampo.Produto.Codigo + " - " + mp_Grampo.Produto.Descricao);
                }

                Util_MP_Item mp_Guia = Pegar_MP_Guia();
                if (mp_Guia != null)
                {
                    sbSQL.AppendLine("(  ) APLICAÇÃO DE GUIA     : " + mp_Guia.Produto.Codigo + " - " + mp_Guia.Produto.Descricao);
                    // The base measure prints once for the guia, whatever positions are selected.
                    sbSQL.AppendLine($"(  )     MEDIDA BASE  : {mp_Guia.Guia_Medida_da_Base} MM");
                    // Only the guide positions that are selected are printed.
                    if (mp_Guia.Guia_Superior_Esquerda)
                        sbSQL.AppendLine("(  )     SUPERIOR ESQUERDO : " + (mp_Guia.Guia_Superior_Esquerda ? $"SIM - RECUO: {mp_Guia.Guia_Superior_Esquerda_Recuo} MM" : "NÃO"));

                    // The centre positions print no recuo, matching the fields written into the
                    // TAG.
                    if (mp_Guia.Guia_Superior_Centro)
                        sbSQL.AppendLine("(  )     SUPERIOR CENTRO   : " + (mp_Guia.Guia_Superior_Centro ? "SIM" : "NÃO"));

                    if (mp_Guia.Guia_Superior_Direita)
                        sbSQL.AppendLine("(  )     SUPERIOR DIREITO  : " + (mp_Guia.Guia_Superior_Direita ? $"SIM - RECUO: {mp_Guia.Guia_Superior_Direita_Recuo} MM" : "NÃO"));

                    if (mp_Guia.Guia_Inferior_Esquerda)
                        sbSQL.AppendLine("(  )     INFERIOR ESQUERDO : " + (mp_Guia.Guia_Inferior_Esquerda ? $"SIM - RECUO: {mp_Guia.Guia_Inferior_Esquerda_Recuo} MM" : "NÃO"));

                    if (mp_Guia.Guia_Inferior_Centro)
                        sbSQL.AppendLine("(  )     INFERIOR CENTRO   : " + (mp_Guia.Guia_Inferior_Centro ? "SIM" : "NÃO"));

                    if (mp_Guia.Guia_Inferior_Direita)
                        sbSQL.AppendLine("(  )     INFERIOR DIREITO  : " + (mp_Guia.Guia_Inferior_Direita ? $"SIM - RECUO: {mp_Guia.Guia_Inferior_Direita_Recuo} MM" : "NÃO"));

                }

                Util_MP_Item mp_Sanfona = Pegar_MP_Sanfona();
                if (mp_Sanfona != null)
                {
                    sbSQL.AppendLine("(  ) APLICAÇÃO DE SANFONA  : " + mp_Sanfona.Produto.Codigo + " - " + mp_Sanfona.Produto.Descricao);
                    sbSQL.AppendLine($"(  )     MEDIDA BASE  : {mp_Sanfona.Sanfona_Medida_da_Base} MM");
                    // Both sanfona sides are always printed, as SIM with the recuo or as NÃO. The
                    // guide positions above, by contrast, print only when selected.
                    sbSQL.AppendLine("(  )     SUPERIOR ESQUERDO : " + (mp_Sanfona.Sanfona_Esquerda ? $"SIM - RECUO: {mp_Sanfona.Sanfona_Esquerda_Recuo} MM" : "NÃO"));
                    sbSQL.AppendLine("(  )     SUPERIOR DIREITO  : " + (mp_Sanfona.Sanfona_Direita ? $"SIM - RECUO: {mp_Sanfona.Sanfona_Direita_Recuo} MM" : "NÃO"));
                }

                Util_MP_Item mp_Talisca = Pegar_MP_Talisca();
                // The talisca block is printed only when a pattern was chosen. Its pattern name is
                // read from ZALVEREN_Padrao_Talisca, with Padrao_ID converted to an integer before
                // it is placed in the query.
                if (mp_Talisca != null && !mp_Talisca.Padrao_ID.IsNullOrWhiteSpace())
                {
                    sbSQL.AppendLine("(  ) APLICAÇÃO DE TASLISCA : " + mp_Talisca.Produto.Codigo + " - " + mp_Talisca.Produto.Descricao);
                    sbSQL.AppendLine($"(  )     PADRÃO DE APLICAÇÃO : {objConexao.Pegar_Campo("SELECT bkpdtl_nome FROM ZALVEREN_Padrao_Talisca WHERE bkpdtl_id = " + mp_Talisca.Padrao_ID.CALTARIX_ToInt32(0), null)}");

                    // These lines print the raw talisca inputs. QUANTIDADE is the piece count from
                    // Talisca_Quantidade, not the metres the generator stores in Quantidade.
                    sbSQL.AppendLine($"(  )     TAMANHO : {mp_Talisca.Talisca_Tamanho} MM");
                    sbSQL.AppendLine($"(  )     PASSO : {mp_Talisca.Talisca_Passo}");
                    sbSQL.AppendLine($"(  )     QUANTIDADE : {mp_Talisca.Talisca_Quantidade}");
                    sbSQL.AppendLine($"(  )     ESQUERDO RECUO : {mp_Talisca.Talisca_Esquerda_Recuo} MM");
                    sbSQL.AppendLine($"(  )     DIREITO  RECUO : {mp_Talisca.Talisca_Direita_Recuo} MM");

                    if (!mp_Talisca.Talisca_Observacoes.IsNullOrWhiteSpace())
                        sbSQL.AppendLine("(  )    OBSERVAÇOES : " + mp_Talisca.Talisca_Observacoes);
                }

                // Manufacturing notes are added only when not blank.
                if (!Observacoes_Fabricacao.IsNullOrWhiteSpace())
                {
                    sbSQL.AppendLine("(  ) ** " + Observacoes_Fabricacao + " **");
                }

                return sbSQL.ToString();
            }
        }

        /// <summary>
        /// Input for Gerar_Produto_Transporte_Borracha. It has the same layout as
        /// Definicao_Transporte, but only grampo and sanfona have finder and remover methods. Guia
        /// or talisca flags are ignored by the TAG, description and price, although every listed
        /// item still goes into the bill of materials.
        /// </summary>
        public class Definicao_Transporte_Borracha
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string Tipo_Fechamento_ID { get; set; }
            public string Tipo_Fechamento_Sigla { get; set; }
            public string Tipo_Fechamento_Nome { get; set; }
            public decimal Tipo_Fechamento_Adicional_Comprimento { get; set; }
            public List<Util_MP_Item> Materias_Prima { get; set; } = new List<Util_MP_Item>();
            public string Observacoes_Fabricacao { get; set; }
            /// <summary>
            /// First item flagged as grampo, or null. This is the same scan as the fabric conveyor,
            /// including the base belt at index 0.
            /// </summary>
            public Util_MP_Item Pegar_MP_Grampo()
            {
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Grampo) { ret = item;  break; }
                }
                return ret;
            }

            public void Excluir_MP_Grampo()
            {
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Grampo) { ret = item; break; }
                }

                if (ret != null)
                    Materias_Prima.Remove(ret);
            }

            public Util_MP_Item Pegar_MP_Sanfona()
            {
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Sanfona) { ret = item; break; }
                }
                return ret;
            }

            public void Excluir_MP_Sanfona()
            {
                Util_MP_Item ret = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Sanfona) { ret = item; break; }
                }

                if (ret != null)
                    Materias_Prima.Remove(ret);
            }

            /// <summary>
            /// For this belt type only a sanfona counts as an accessory.
            /// </summary>
            public bool Possui_Acessorios
            {
                get
                {
                    bool ret = false;

                    if (Pegar_MP_Sanfona() != null) ret = true;

                    return ret;
                }
            }

            /// <summary>
            /// Same layout as the fabric conveyor TAG, limited to grampo and sanfona.
            /// </summary>
            public string Pegar_TAG()
            {
                // Without the guia and talisca segments the string ends after the sanfona part,
                // e.g. "12|1500|400|5|SEMGRAMPO|SEMSANFONA|". The same culture and decimal-scale
                // rules as the fabric TAG apply.
                string sRet = Materias_Prima[0].Produto.Codigo_Resumido.ToString("N0") + "|";
                sRet = sRet + Materias_Prima[0].Comprimento + "|";
                sRet = sRet + Materias_Prima[0].Largura + "|";
                sRet = sRet + Tipo_Fechamento_ID + "|";

                Util_MP_Item mp_Grampo = Pegar_MP_Grampo();
                if (mp_Grampo != null)
                {
                    sRet = sRet + "GRAMPO" + mp_Grampo.Produto.Codigo_Resumido.ToString("N0") + "|";
                    sRet = sRet + mp_Grampo.Quantidade + "|";
                }
                else
                {
                    sRet = sRet + "SEMGRAMPO|";
                }

                Util_MP_Item mp_Sanfona = Pegar_MP_Sanfona();
                if (mp_Sanfona != null)
                {
                    sRet = sRet + "SANFONA" + mp_Sanfona.Produto.Codigo_Resumido.ToString("N0") + "|";
                    sRet = sRet + mp_Sanfona.Quantidade + "|";
                    sRet = sRet + mp_Sanfona.Sanfona_Esquerda + "|";
                    sRet = sRet + mp_Sanfona.Sanfona_Esquerda_Recuo + "|";
                    sRet = sRet + mp_Sanfona.Sanfona_Direita + "|";
                    sRet = sRet + mp_Sanfona.Sanfona_Direita_Recuo + "|";
                }
                else
                {
                    sRet = sRet + "SEMSANFONA|";
                }

                return sRet;
            }

            /// <summary>
            /// Same layout as the fabric conveyor description, with its own title and only the
            /// grampo and sanfona blocks. No query is run here.
            /// </summary>
            public string Pegar_Descricao_Tecnica(CALTARIX.ConexaoSqlClient objConexao)
            {
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.AppendLine("CORREIA TRANSPORTE BORRACHA " + Materias_Prima[0].Comprimento.ToString("N0") + " X " + Materias_Prima[0].Largura.ToString("N0"));
                sbSQL.AppendLine("(  )     COMPRIMENTO : " + Materias_Prima[0].Comprimento.ToString("N0") + " MM | REAL: ___________________");
                sbSQL.AppendLine("(  )     LARGURA     : " + Materias_Prima[0].Largura.ToString("N0") + " MM | REAL: ___________________");
                sbSQL.AppendLine("(  ) PRODUTO BASE          : " + Materias_Prima[0].Produto.Codigo + " - " + Materias_Prima[0].Produto.Descricao);
                sbSQL.AppendLine($"(  ) TIPO DE FECHAMENTO    : {Tipo_Fechamento_Sigla} - {Tipo_Fechamento_Nome} - ADICIONAL COMPRIMENTO : {Tipo_Fechamento_Adicional_Comprimento} MM");

                Util_MP_Item mp_Grampo = Pegar_MP_Grampo();
                if (mp_Grampo != null)
                {
                    sbSQL.AppendLine("(  ) APLICAÇÃO DE GRAMPO   : " + mp_Grampo.Produto.Codigo + " - " + mp_Grampo.Produto.Descricao);
                }

                Util_MP_Item mp_Sanfona = Pegar_MP_Sanfona();
                if (mp_Sanfona != null)
                {
                    sbSQL.AppendLine("(  ) APLICAÇÃO DE SANFONA  : " + mp_Sanfona.Produto.Codigo + " - " + mp_Sanfona.Produto.Descricao);
                    sbSQL.AppendLine($"(  )     MEDIDA BASE  : {mp_Sanfona.Sanfona_Medida_da_Base} MM");
                    sbSQL.AppendLine("(  )     SUPERIOR ESQUERDO : " + (mp_Sanfona.Sanfona_Esquerda ? $"SIM - RECUO: {mp_Sanfona.Sanfona_Esquerda_Recuo} MM" : "NÃO"));
                    sbSQL.AppendLine("(  )     SUPERIOR DIREITO  : " + (mp_Sanfona.Sanfona_Direita ? $"SIM - RECUO: {mp_Sanfona.Sanfona_Direita_Recuo} MM" : "NÃO"));
                }

                if (!Observacoes_Fabricacao.IsNullOrWhiteSpace())
                {
                    sbSQL.AppendLine("(  ) ** " + Observacoes_Fabricacao + " **");
                }

                return sbSQL.ToString();
            }
        }

        /// <summary>
        /// Members are persisted by integer value in bkgerador_tipo. New members go at the end, and
        /// existing values must stay fixed.
        /// </summary>
        public enum eTipo
        {
            Alreraizada = 0,
            /// <summary>
            /// Values run 0 to 5 in declaration order: Transmissao 1, Transporte 2, Correia_Redonda
            /// 3, Alreraizada_OE 4, Transporte_Borracha 5.
            /// </summary>
            Transmissao,
            Transporte,
            Correia_Redonda,
            Alreraizada_OE,
            Transporte_Borracha
        }

        #region ALRERAIZADA

        /// <summary>
        /// Creates or updates a synchronous belt from a single raw material. The definition's
        /// quantity is rounded up in place.
        /// </summary>
        public static void Gerar_Produto_Alreraizada(CALTARIX.ConexaoSqlClient objConexao, Definicao_Alreraizada def, out BriveVan.Objetos.clsProduto objProduto)
        {
            #region CONTROLE DE RENOMEACAO DE CÓDIGOS E DESCRIÇÕES

            // Placeholders missing from the template are skipped silently, so a template without
            // [LARG] keeps its text and the width never appears.
            string sDescricao = def.Descricao;
            // This template keeps separators. "#,##0.#" gives a group separator and at most one
            // decimal, e.g. 1500 becomes "1.500" under a pt-BR culture; the other generators strip
            // them.
            sDescricao = sDescricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("#,##0.#"));
            // [DESC_MP] is filled after [LARG], so text in the raw material's description that
            // looks like a placeholder is not expanded again.
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

            // Unlike the closure-based generators, this code template gets no placeholder
            // substitution before the cut. Its prefix is taken from the literal text.
            string sCodigo = def.Codigo;
            // The code is cut at the first "SEQ(" marker. The part before it is the prefix
            // searched for existing products and extended with a sequence number for new ones.
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));

            // Rounded up to the next whole unit before it goes into the bill of materials and the
            // sale price: 2.3 becomes 3. The definition is changed in place.
            def.Materia_Prima.Quantidade = Math.Ceiling(def.Materia_Prima.Quantidade);

            #endregion

            #region VERIFICA SE PRODUTO ACABADO JÁ EXISTE  

            // The same instance serves both branches. On a match its Pkey is set and it is loaded;
            // otherwise it stays new and receives a generated code.
            objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            StringBuilder sbSQL = new StringBuilder();
            // An existing product must share the code prefix and have exactly this description. On
            // a match its code is kept, and only its data, bill of materials and prices are
            // rewritten.
            sbSQL.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%' AND prod_desc = '" + _Texto_SQL(sDescricao) + "'");

            DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());
            // Only the first returned row is used when several products share the prefix and
            // description. No TAG is checked for this belt type.
            if (ds.Tables[0].Rows.Count > 0) // PRODUTO ACABADO JÁ EXISTE
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                // Only the synchronous generator takes the unit from the definition; the others
                // always use "PC".
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = def.UN };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                // The manufacturer and SPED item type are fixed IDs. They are set the same way in
                // both branches of every generator in this class.
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                // Reuse also reactivates the product: Ativo is set to true even when the stored
                // product was inactive.
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                // Fiscal classification and tax rates are copied from the raw material, for new
                // and existing products alike.
                objProduto.NCM = def.Materia_Prima.Produto.NCM;
                objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

                // In either branch the transaction starts right before the product save. It is
                // committed only after the bill of materials and the generation record are
                // written.
                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }
            else // PRODUTO ACABADO NOVO
            {
                // This branch sets the same fields as the reuse branch and adds a code. A field
                // added to one list must be mirrored in the other to keep new and reused products
                // alike.
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = def.UN };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materia_Prima.Produto.NCM;
                objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

                // GERA NOVO CODIGO
                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%')";
                // The sequence is the number of existing codes that start with the prefix plus
                // one, so 12 matches give 13. The digit width comes from the SEQ(n) marker in the
                // raw template def.Codigo. Only n from 4 to 8 is recognised; otherwise the code is
                // the prefix alone.
                int qtde = Convert.ToInt32(objConexao.Pegar_Campo(sSQL, null)) + 1;
                string sZero = string.Empty;

                // The marker is checked against def.Codigo because the cut above removed it from
                // sCodigo. If several markers appear, the first match in the order SEQ(4) through
                // SEQ(8) sets the width.
                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(4);
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(5);
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(6);
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(7);
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(8);

                sCodigo = sCodigo + sZero;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            // After either branch, Ficha_Tecnica is a bill of materials with no items, bound to
            // objConexao, inside the open transaction.
            BriveVan.Objetos.clsProduto_Ficha_Tecnica Ficha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                Ficha_Tecnica = objProduto.Ficha_Tecnica;
                // Rebinding to objConexao puts the item deletion on the connection that holds the
                // open transaction.
                Ficha_Tecnica.Conexao = objConexao;
                // Existing items are removed first, so regeneration replaces the bill of materials
                // instead of appending to it.
                Ficha_Tecnica.Excluir_Itens();
            }
            else
            {
                Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                Ficha_Tecnica.Fantasma = false;
                // The bill of materials is inserted before it is linked, so Associar_Ficha_Tecnica
                // receives a stored record.
                Ficha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(Ficha_Tecnica);
            }

            // Registers the single raw material with the quantity rounded up above. This is the
            // one line in this product's bill of materials.
            _Registrar_MP(objConexao, Ficha_Tecnica, def.Materia_Prima);
            // An empty TAG is stored, because Definicao_Alreraizada has no Pegar_TAG.
            _Registrar_Criacao(objConexao, eTipo.Alreraizada, objProduto, string.Empty);
            // Pricing runs after this commit, outside the transaction. A failure from here on
            // leaves the product and bill of materials saved with whatever prices they had before.
            objConexao.Transacao_Commit(false);
            #endregion

            #region INFORMA TODOS OS VALORES FINANCEIROS
            // Read after the commit from the items just written, so the cost reflects this
            // generation's bill of materials.
            decimal dCusto_Reposicao = Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Alreraizada()", "ZALVEREN Gerador de Produtos - " + eTipo.Alreraizada.ToString(), Util.Sessao.Sessao_Atual.Build);

            // PREÇO DE VENDA BASEADO  NO QUE FOI CALCULADO ANTERIORMENTE
            def.Materia_Prima.Produto.Conexao = objConexao;
            // Only Preco_01 is reloaded, through objConexao, so the current stored price is used
            // rather than the one held when the raw material was picked.
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
            // The sale price is the rounded-up quantity times the raw material's Preco_01,
            // reloaded just above: 3 × 12.50 = 37.50.
            decimal dPrecoCorreia = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);
            // Price slot 4 gets 95% of the replacement cost at 4 decimals: 200.00 becomes
            // 190.0000.
            decimal dPrecoReCusto = Math.Round(dCusto_Reposicao * 0.95M, 4, MidpointRounding.AwayFromZero);

            // Slot 1 takes the sale price and slot 4 the 95% replacement cost. No other price slot
            // is changed by this method.
            objProduto.Atualizar_Preco(1, dPrecoCorreia, "Util_Gerador.Gerar_Produto_Alreraizada()", "ZALVEREN Gerador de Produtos - " + eTipo.Alreraizada.ToString(), Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(4, dPrecoReCusto, "Util_Gerador.Gerar_Produto_Alreraizada()", "ZALVEREN Gerador de Produtos - " + eTipo.Alreraizada.ToString(), Util.Sessao.Sessao_Atual.Build);
            #endregion
        }

        /// <summary>
        /// Closure-based synchronous belt. Reads the closure linked to the raw material, writes its
        /// abbreviation, name and extra length into def, and computes the area before building code
        /// and description.
        /// </summary>
        public static void Gerar_Produto_Alreraizada_OE(CALTARIX.ConexaoSqlClient objConexao, Definicao_Alreraizada_OE def, out BriveVan.Objetos.clsProduto objProduto)
        {
            #region BUSCA INFORMAÇÕES DO FECHAMENTO
            // The closure abbreviation, name and extra length are written into def and then reused
            // by the description, Pegar_Descricao_Tecnica, the area and the pricing.
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("SELECT bkfch_sigla, bkfch_nome, bkmptf_adicao_comprimento ");
            sbSQL.Append("FROM ZALVEREN_Tipo_Fechamento ");
            sbSQL.Append("LEFT JOIN ZALVEREN_MP_Tipo_Fechamento ON bkfch_id = bkmptf_bkfch_id ");
            // The WHERE filter on the joined table means only closures linked to this raw material
            // come back. With no such link there is no row and reading Rows[0] throws, so only
            // closures listed for the raw material may reach here.
            sbSQL.Append("WHERE bkfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            sbSQL.Append("    AND bkmptf_prod_fkey = '" + _Texto_SQL(def.Materia_Prima.Produto.Pkey) + "'");

            DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());

            def.Tipo_Fechamento_Sigla = ds.Tables[0].Rows[0]["bkfch_sigla"].ToString().Trim();
            def.Tipo_Fechamento_Nome = ds.Tables[0].Rows[0]["bkfch_nome"].ToString().Trim();
            // Convert.ToDecimal throws on a database null, so the link row must carry an extra
            // length, even if it is 0.
            def.Tipo_Fechamento_Adicional_Comprimento = Convert.ToDecimal(ds.Tables[0].Rows[0]["bkmptf_adicao_comprimento"]);
            // Area in m² at 3 decimals: (1000 + 50) × 20 / 1,000,000 = 0.021. This goes into the
            // bill of materials; the sale price below recomputes its own area from the effective
            // width.
            def.Materia_Prima.Quantidade = Math.Round((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * def.Materia_Prima.Largura / 1000000M, 3, MidpointRounding.AwayFromZero);

            #endregion

            #region CONTROLE DE RENOMEACÃO DE CÓDIGOS E DESCRIÇÕES

            string sDescricao = def.Descricao;
            // The dot and comma removal runs on the whole description built so far, not only on
            // the formatted number. Any '.' or ',' in the template text is therefore removed as
            // well, while [DESC_MP], substituted later, keeps its punctuation. A width of 1500
            // formats as "1.500" or "1,500" depending on culture and ends as "1500" either way.
            sDescricao = sDescricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
            sDescricao = sDescricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
            // The closure names go in after the dot and comma removal, so their own punctuation
            // survives.
            sDescricao = sDescricao.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
            sDescricao = sDescricao.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

            // The code template is stripped before the closure names are inserted. A template
            // "OE.[LARG]SEQ(4)" with width 1500 becomes "OE1500SEQ(4)", and the cut leaves
            // "OE1500".
            string sCodigo = def.Codigo.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "").Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "").Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla).Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));

            #endregion

            #region VERIFICA SE PRODUTO ACABADO JÁ EXISTE

            objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            sbSQL = new StringBuilder();
            // As in the synchronous generator, reuse depends on the code prefix and description
            // only.
            sbSQL.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%' AND prod_desc = '" + _Texto_SQL(sDescricao) + "'");
            ds = objConexao.Carregar_DataSet(sbSQL.ToString());
            if (ds.Tables[0].Rows.Count > 0) // PRODUTO ACABADO JÁ EXISTE
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;

                // The technical description is the final description followed by the closure
                // lines, using the closure fields that were filled into def above.
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sDescricao);

                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materia_Prima.Produto.NCM;
                objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }
            else // PRODUTO ACABADO NÃO EXISTE
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sDescricao);
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materia_Prima.Produto.NCM;
                objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

                // GERA NOVO CODIGO
                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%')";
                int qtde = Convert.ToInt32(objConexao.Pegar_Campo(sSQL, null)) + 1;
                string sZero = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(4);
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(5);
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(6);
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(7);
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(8);

                sCodigo = sCodigo + sZero;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            BriveVan.Objetos.clsProduto_Ficha_Tecnica Ficha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                Ficha_Tecnica = objProduto.Ficha_Tecnica;
                Ficha_Tecnica.Conexao = objConexao;
                Ficha_Tecnica.Excluir_Itens();
            }
            else
            {
                Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                Ficha_Tecnica.Fantasma = false;
                Ficha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(Ficha_Tecnica);
            }

            _Registrar_MP(objConexao, Ficha_Tecnica, def.Materia_Prima);
            // The stored TAG is the empty string that Definicao_Alreraizada_OE.Pegar_TAG returns.
            _Registrar_Criacao(objConexao, eTipo.Alreraizada_OE, objProduto, def.Pegar_TAG());
            objConexao.Transacao_Commit(false);

            #endregion

            #region INFORMA TODOS OS VALORES FINANCEIROS
            decimal dCusto_Reposicao = Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "ZALVEREN Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);

            // PREÇO DE VENDA BASEADO  NO QUE FOI CALCULADO ANTERIORMENTE
            def.Materia_Prima.Produto.Conexao = objConexao;
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
            // For this belt the range table is looked up by width. The effective value replaces
            // the real width in the priced area; with no range, the real width is used.
            _Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, def.Materia_Prima.Produto.Pkey, def.Materia_Prima.Largura, out decimal dQtde_efetiva, out decimal dFator);
            // Priced area is (length + closure extra) × effective width / 1,000,000, rounded to 3
            // decimals, then multiplied by Preco_01 and rounded to 2. Example: (1000 + 50) × 25 /
            // 1,000,000 = 0.02625, which becomes 0.026, and at 400.00 that gives 10.40.
            decimal dPrecoCorreia = Math.Round((Math.Round((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * dQtde_efetiva / 1000000M, 3, MidpointRounding.AwayFromZero) * def.Materia_Prima.Produto.Preco_01), 2, MidpointRounding.AwayFromZero);
            // With no link row for this raw material and closure, the per-millimetre price is 0,
            // so dPrecoAdicional is 0 and adds nothing.
            decimal dAdicional_MM_Largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            // The closure additional is a price per millimetre of width: 20 mm × 0.15 = 3.00,
            // added to the belt price.
            decimal dPrecoAdicional = Math.Round(def.Materia_Prima.Largura * dAdicional_MM_Largura, 2, MidpointRounding.AwayFromZero);
            // The sum is not rounded again, since both parts already have 2 decimals: 10.40 + 3.00
            // = 13.40.
            dPrecoCorreia = dPrecoCorreia + dPrecoAdicional;

            // Price slot 4 gets 95% of the replacement cost at 4 decimals, the same rule as in the
            // other generators.
            decimal dPrecoReCusto = Math.Round(dCusto_Reposicao * 0.95M, 4, MidpointRounding.AwayFromZero);

            objProduto.Atualizar_Preco(1, dPrecoCorreia, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "ZALVEREN Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(4, dPrecoReCusto, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "ZALVEREN Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);

            #endregion
        }

        /// <summary>
        /// Same flow as Gerar_Produto_Alreraizada, except that the quantity is not rounded up,
        /// separators are stripped from the width, and the unit is always "PC".
        /// </summary>
        public static void Gerar_Produto_Conjugada(CALTARIX.ConexaoSqlClient objConexao, Definicao_Alreraizada def, out BriveVan.Objetos.clsProduto objProduto)
        {
            #region CONTROLE DE RENOMEACAO DE CÓDIGOS E DESCRIÇÕES

            string sDescricao = def.Descricao;
            // The stripping runs before [DESC_MP] is inserted, so the raw material's description
            // keeps its punctuation while the formatted width loses its separator.
            sDescricao = sDescricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

            string sCodigo = def.Codigo;
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));
            #endregion

            #region VERIFICA SE PRODUTO ACABADO JÁ EXISTE  

            objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            StringBuilder sbSQL = new StringBuilder();
            // Reuse matches on code prefix and description only. The description here depends only
            // on width and raw material description, so the same inputs always find the same
            // product.
            sbSQL.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%' AND prod_desc = '" + _Texto_SQL(sDescricao) + "'");

            DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());
            if (ds.Tables[0].Rows.Count > 0) // PRODUTO ACABADO JÁ EXISTE
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materia_Prima.Produto.NCM;
                objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }
            else // PRODUTO ACABADO NOVO
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materia_Prima.Produto.NCM;
                objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

                // GERA NOVO CODIGO
                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%')";
                int qtde = Convert.ToInt32(objConexao.Pegar_Campo(sSQL, null)) + 1;
                string sZero = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(4);
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(5);
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(6);
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(7);
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(8);

                sCodigo = sCodigo + sZero;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            BriveVan.Objetos.clsProduto_Ficha_Tecnica Ficha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                Ficha_Tecnica = objProduto.Ficha_Tecnica;
                Ficha_Tecnica.Conexao = objConexao;
                Ficha_Tecnica.Excluir_Itens();
            }
            else
            {
                Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                Ficha_Tecnica.Fantasma = false;
                Ficha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(Ficha_Tecnica);
            }

            _Registrar_MP(objConexao, Ficha_Tecnica, def.Materia_Prima);
            _Registrar_Criacao(objConexao, eTipo.Alreraizada, objProduto, string.Empty);
            objConexao.Transacao_Commit(false);
            #endregion

            #region INFORMA TODOS OS VALORES FINANCEIROS
            decimal dCusto_Reposicao = Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Conjugada()", "ZALVEREN Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);

            // PREÇO DE VENDA BASEADO  NO QUE FOI CALCULADO ANTERIORMENTE
            def.Materia_Prima.Produto.Conexao = objConexao;
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
            // The quantity is used as given here; unlike the synchronous generator it is not
            // rounded up.
            decimal dPrecoCorreia = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);
            decimal dPrecoReCusto = Math.Round(dCusto_Reposicao * 0.95M, 4, MidpointRounding.AwayFromZero);

            objProduto.Atualizar_Preco(1, dPrecoCorreia, "Util_Gerador.Gerar_Produto_Conjugada()", "ZALVEREN Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(4, dPrecoReCusto, "Util_Gerador.Gerar_Produto_Conjugada()", "ZALVEREN Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
            #endregion
        }
        #endregion

        #region TRANSMISSAO
        /// <summary>
        /// Transmission belt. The quantity is the area including the closure extra, and the price
        /// comes from Formar_Preco_Transmissao.
        /// </summary>
        public static void Gerar_Produto_Transmissao(CALTARIX.ConexaoSqlClient objConexao, Definicao_Transmissao def, out BriveVan.Objetos.clsProduto objProduto)
        {
            #region BUSCA INFORMAÇÕES DO FECHAMENTO
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("SELECT bkfch_sigla, bkfch_nome, bkmptf_adicao_comprimento ");
            sbSQL.Append("FROM ZALVEREN_Tipo_Fechamento ");
            sbSQL.Append("LEFT JOIN ZALVEREN_MP_Tipo_Fechamento ON bkfch_id = bkmptf_bkfch_id ");
            // The closure ID must be linked to this raw material in ZALVEREN_MP_Tipo_Fechamento.
            // Otherwise no row returns and the reads below throw.
            sbSQL.Append("WHERE bkfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            sbSQL.Append("    AND bkmptf_prod_fkey = '" + _Texto_SQL(def.Materia_Prima.Produto.Pkey) + "'");

            DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());

            def.Tipo_Fechamento_Sigla = ds.Tables[0].Rows[0]["bkfch_sigla"].ToString().Trim();
            def.Tipo_Fechamento_Nome = ds.Tables[0].Rows[0]["bkfch_nome"].ToString().Trim();
            // A null extra length in the link row makes Convert.ToDecimal throw before any product
            // is touched.
            def.Tipo_Fechamento_Adicional_Comprimento = Convert.ToDecimal(ds.Tables[0].Rows[0]["bkmptf_adicao_comprimento"]);
            // Same area formula as the other closure-based belts, but kept to 6 decimals instead
            // of 3. This value feeds both the bill of materials and the area range lookup in
            // Formar_Preco_Transmissao.
            def.Materia_Prima.Quantidade = Math.Round((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * def.Materia_Prima.Largura / 1000000M, 6, MidpointRounding.AwayFromZero);
            #endregion

            #region CONTROLE DE RENOMEACÃO DE CÓDIGOS E DESCRIÇÕES

            string sDescricao = def.Descricao;
            sDescricao = sDescricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
            sDescricao = sDescricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
            sDescricao = sDescricao.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
            sDescricao = sDescricao.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

            // [COD_MP] is substituted before the dot and comma removal, so separators inside the
            // raw material's code are stripped too.
            string sCodigo = def.Codigo.Replace("[COD_MP]", def.Materia_Prima.Produto.Codigo).Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "").Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "").Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla).Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));

            #endregion

            #region VERIFICA SE PRODUTO ACABADO JÁ EXISTE

            objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            sbSQL = new StringBuilder();
            sbSQL.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%' AND prod_desc = '" + _Texto_SQL(sDescricao) + "'");
            ds = objConexao.Carregar_DataSet(sbSQL.ToString());
            if (ds.Tables[0].Rows.Count > 0) // PRODUTO ACABADO JÁ EXISTE
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;

                // The technical description needs the closure fields filled above. Running this
                // before the closure query would print empty names and 0 MM.
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sDescricao);

                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materia_Prima.Produto.NCM;
                objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }
            else // PRODUTO ACABADO NÃO EXISTE
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sDescricao);
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materia_Prima.Produto.NCM;
                objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

                // GERA NOVO CODIGO
                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%')";
                int qtde = Convert.ToInt32(objConexao.Pegar_Campo(sSQL, null)) + 1;
                string sZero = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(4);
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(5);
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(6);
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(7);
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(8);

                sCodigo = sCodigo + sZero;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            BriveVan.Objetos.clsProduto_Ficha_Tecnica Ficha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                Ficha_Tecnica = objProduto.Ficha_Tecnica;
                Ficha_Tecnica.Conexao = objConexao;
                Ficha_Tecnica.Excluir_Itens();
            }
            else
            {
                Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                Ficha_Tecnica.Fantasma = false;
                Ficha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(Ficha_Tecnica);
            }

            _Registrar_MP(objConexao, Ficha_Tecnica, def.Materia_Prima);
            // Definicao_Transmissao.Pegar_TAG returns an empty string, so the row is written with
            // an empty TAG. Formar_Preco_Transmissao later adds the pricing memo to this row.
            _Registrar_Criacao(objConexao, eTipo.Transmissao, objProduto, def.Pegar_TAG());
            objConexao.Transacao_Commit(false);
            #endregion

            #region INFORMA TODOS OS VALORES FINANCEIROS
            decimal dCusto_Reposicao = Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Transmissao()", "ZALVEREN Gerador de Produtos - " + eTipo.Transmissao.ToString(), Util.Sessao.Sessao_Atual.Build);

            // PREÇO DE VENDA
            Formar_Preco_Transmissao(objConexao, def, objProduto, dCusto_Reposicao);
            #endregion
        }

        /// <summary>
        /// Sale price = (A) area price with range factor + (B) per-mm-width closure additional,
        /// rounded to 2 decimals. The breakdown is saved as the generation memo.
        /// </summary>
        private static void Formar_Preco_Transmissao(CALTARIX.ConexaoSqlClient objConexao, Definicao_Transmissao def, BriveVan.Objetos.clsProduto objProduto_Acabado, decimal dCusto_Reposicao)
        {
            // CORREIA
            if (def.Materia_Prima.Produto.Conexao.Conexao.State != ConnectionState.Open)
                def.Materia_Prima.Produto.Conexao = objConexao;

            // The raw material keeps its own connection when that one is open, and uses objConexao
            // otherwise. Preco_01 is then reloaded through whichever connection is set.
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");

            // sb collects the breakdown that is saved to bkgerador_memo. The price updates below
            // receive a fixed label instead of this text.
            StringBuilder sb = new StringBuilder();

            // Here the range lookup is by area (the 6-decimal quantity), and the returned factor
            // scales Preco_01.
            _Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, def.Materia_Prima.Produto.Pkey, def.Materia_Prima.Quantidade, out decimal dQtdeEfetive, out decimal dFator);

            // (A) = Preco_01 × factor × area, e.g. 80.00 × 1.2 × 0.630 = 60.48.
            decimal dPreco_Correia = Math.Round(def.Materia_Prima.Produto.Preco_01 * dFator * def.Materia_Prima.Quantidade, 2, MidpointRounding.AwayFromZero);
            // Keeps subtotal (A) for the memo, because dPreco_Correia is overwritten with the
            // total below.
            decimal dPreco_Correia_OLD = dPreco_Correia;

            // C4 formats with the current culture's currency symbol and four decimals, so the memo
            // text depends on the machine's regional settings.
            sb.AppendLine("ZALVEREN GERADOR DE PRODUTOS - FORMAÇÃO PREÇO TRANSMISSÃO");
            sb.AppendLine("[MATÉRIA-PRIMA]");
            sb.AppendLine($"QTDE: {def.Materia_Prima.Quantidade}");
            sb.AppendLine($"FATOR: {dFator}");
            sb.AppendLine($"PREÇO: {def.Materia_Prima.Produto.Preco_01:C4}");
            sb.AppendLine($">>(A) SUBTOTAL: ({def.Materia_Prima.Produto.Preco_01.ToString("C4")} * {dFator}) * {def.Materia_Prima.Quantidade} = {dPreco_Correia.ToString("C4")}");

            decimal dAdicional_MM_Largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            // (B) is width in mm times the closure's price per mm: 300 × 0.05 = 15.00.
            decimal dPreco_Adicional = Math.Round(def.Materia_Prima.Largura * dAdicional_MM_Largura, 2, MidpointRounding.AwayFromZero);
            sb.AppendLine($"PREÇO ADICIONAL POR LARGURA: {dAdicional_MM_Largura.ToString("C4")}");
            sb.AppendLine($">>(B) SUBTOTAL ADICIONAL FECHAMENTO: {def.Materia_Prima.Largura} * {dAdicional_MM_Largura.ToString("C4")} = {dPreco_Adicional.ToString("C2")}");

            // With the examples above, (A) 60.48 + (B) 15.00 = 75.48, the value stored in price
            // slot 1.
            dPreco_Correia = Math.Round(dPreco_Correia + dPreco_Adicional, 2, MidpointRounding.AwayFromZero);

            // RECUSTO
            decimal dRecusto = Math.Round(dCusto_Reposicao * 0.95M, 4, MidpointRounding.AwayFromZero);

            sb.AppendLine($"TOTAL: (A) {dPreco_Correia_OLD.ToString("C4")} + (B) {dPreco_Adicional.ToString("C4")} = {dPreco_Correia.ToString("C2")}");
            // Slot 1 receives the sale price and slot 4 the recusto, both tagged with the
            // generator's method name.
            objProduto_Acabado.Atualizar_Preco(1, dPreco_Correia, "Util_Gerador.Gerar_Produto_Transmissao()", "ZALVEREN Gerador de Produtos - " + eTipo.Transmissao.ToString(), Util.Sessao.Sessao_Atual.Build);
            objProduto_Acabado.Atualizar_Preco(4, dRecusto, "Util_Gerador.Gerar_Produto_Transmissao()", "ZALVEREN Gerador de Produtos - " + eTipo.Transmissao.ToString(), Util.Sessao.Sessao_Atual.Build);

            // Stores the pricing breakdown in the generation row written by _Registrar_Criacao. If
            // that row does not exist, no row is updated.
            CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
            sql.Edit("ZALVEREN_Gerador_Produto", "WHERE bkgerador_prod_fkey = '" + _Texto_SQL(objProduto_Acabado.Pkey) + "'", CALTARIX.SQLEdit.eType.SQLServer);
            sql.Fd("bkgerador_memo", sb.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.CHAR);
            sql.CreateSQL();
            objConexao.Executar_Sql(sql.SQL);
        }
        #endregion

        #region TRANSPORTE
        /// <summary>
        /// Conveyor belt with optional grampo, guia, sanfona and talisca. Accessory quantities are
        /// recalculated in place on def before the TAG and the bill of materials use them.
        /// </summary>
        public static void Gerar_Produto_Transporte(CALTARIX.ConexaoSqlClient objConexao, Definicao_Transporte def, out BriveVan.Objetos.clsProduto objProduto)
        {
            #region BUSCA INFORMAÇÕES DO FECHAMENTO
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("SELECT bkfch_sigla, bkfch_nome, bkmptf_adicao_comprimento ");
            sbSQL.Append("FROM ZALVEREN_Tipo_Fechamento ");
            sbSQL.Append("LEFT JOIN ZALVEREN_MP_Tipo_Fechamento ON bkfch_id = bkmptf_bkfch_id ");
            sbSQL.Append("WHERE bkfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            // Only Materias_Prima[0] decides which closures are valid. Accessory raw materials are
            // not checked against the link table.
            sbSQL.Append("    AND bkmptf_prod_fkey = '" + _Texto_SQL(def.Materias_Prima[0].Produto.Pkey) + "'");

            DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());

            // The closure values are kept in locals and also written into def. The rest of this
            // method reads the locals, while Pegar_Descricao_Tecnica reads def.
            string sTFSigla = ds.Tables[0].Rows[0]["bkfch_sigla"].ToString().Trim();
            string sTFNome = ds.Tables[0].Rows[0]["bkfch_nome"].ToString().Trim();
            decimal dTFAdicional = Convert.ToDecimal(ds.Tables[0].Rows[0]["bkmptf_adicao_comprimento"]);

            def.Tipo_Fechamento_Sigla = sTFSigla;
            def.Tipo_Fechamento_Nome = sTFNome;
            def.Tipo_Fechamento_Adicional_Comprimento = dTFAdicional;

            // Belt area in m² from millimetre dimensions, including the closure's extra length,
            // rounded to 3 decimals: (2000 + 100) × 300 / 1,000,000 = 0.630.
            def.Materias_Prima[0].Quantidade = Math.Round((def.Materias_Prima[0].Comprimento + dTFAdicional) * def.Materias_Prima[0].Largura / 1000000M, 3, MidpointRounding.AwayFromZero);
            #endregion

            #region CONTROLE DE RENOMEACÃO DE CÓDIGOS E DESCRIÇÕES

            string sDescricao = def.Descricao;
            sDescricao = sDescricao.Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0")).Replace(".", "").Replace(",", "");
            sDescricao = sDescricao.Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
            sDescricao = sDescricao.Replace("[SIGLA_FECH]", sTFSigla);
            sDescricao = sDescricao.Replace("[NOME_FECH]", sTFNome);
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materias_Prima[0].Produto.Descricao);
            // A grampo does not count as an accessory. The suffix also changes the description
            // used to look up an existing product.
            if (def.Possui_Acessorios) sDescricao = sDescricao + " COM ACESSÓRIOS";

            // Here separators are removed only from the formatted numbers. Dots and commas in the
            // template and in the raw material code are kept.
            string sCodigo = def.Codigo.Replace("[COD_MP]", def.Materias_Prima[0].Produto.Codigo).Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0").Replace(".", "").Replace(",", "")).Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0").Replace(".", "").Replace(",", "")).Replace("[SIGLA_FECH]", sTFSigla).Replace("[NOME_FECH]", sTFNome);
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));
            #endregion

            #region DESCOBRE SE EH PARA UTILIZAR SANFONA
            Util_MP_Item mp_Sanfona = def.Pegar_MP_Sanfona();
            if (mp_Sanfona != null)
            {
                decimal dFolga = 500M;

                // With neither side selected the count stays 0 and so does the sanfona quantity.
                int iQtde = 0;
                if (mp_Sanfona.Sanfona_Esquerda) iQtde = iQtde + 1;
                if (mp_Sanfona.Sanfona_Direita) iQtde = iQtde + 1;

                // Each selected side takes the belt length plus a fixed 500 mm allowance,
                // converted to metres at 3 decimals. Example: a 2000 mm belt with both sides gives
                // (2000 + 500) × 2 / 1000 = 5.000.
                mp_Sanfona.Quantidade = (def.Materias_Prima[0].Comprimento + dFolga) * iQtde;
                mp_Sanfona.Quantidade = Math.Round(mp_Sanfona.Quantidade / 1000M, 3, MidpointRounding.AwayFromZero);
            }

            // The guide run uses the closure's extra length, while the sanfona above uses the
            // fixed 500 mm allowance.
            Util_MP_Item mp_Guia = def.Pegar_MP_Guia();
            if (mp_Guia != null)
            {
                int iQtde = 0;
                if (mp_Guia.Guia_Superior_Esquerda) iQtde = iQtde + 1;
                if (mp_Guia.Guia_Superior_Centro) iQtde = iQtde + 1;
                if (mp_Guia.Guia_Superior_Direita) iQtde = iQtde + 1;
                if (mp_Guia.Guia_Inferior_Esquerda) iQtde = iQtde + 1;
                if (mp_Guia.Guia_Inferior_Centro) iQtde = iQtde + 1;
                if (mp_Guia.Guia_Inferior_Direita) iQtde = iQtde + 1;

                // Each selected guide position runs the belt length plus the closure's extra
                // length, for up to six positions. Example: 2000 mm, 100 mm extra and three
                // positions give 2100 × 3 / 1000 = 6.300. With no position selected the quantity
                // is 0.
                mp_Guia.Quantidade = (def.Materias_Prima[0].Comprimento + dTFAdicional) * iQtde;
                mp_Guia.Quantidade = Math.Round(mp_Guia.Quantidade / 1000M, 3, MidpointRounding.AwayFromZero);
            }
            #endregion

            #region DESCOBRE SE PRECISA COLOCAR TALISCA
            Util_MP_Item mp_Talisca = def.Pegar_MP_Talisca();
            if (mp_Talisca != null)
            {
                // Quantidade arrives as a count and is overwritten with total length in metres: 10
                // pieces of 300 mm give 10 × 300 / 1000 = 3.000. The definition is changed in
                // place, so running the generator twice on the same object multiplies again.
                mp_Talisca.Quantidade = mp_Talisca.Quantidade * mp_Talisca.Talisca_Tamanho;
                mp_Talisca.Quantidade = Math.Round(mp_Talisca.Quantidade / 1000M, 3, MidpointRounding.AwayFromZero);
            }
            #endregion

            // The TAG is built only after the sanfona, guia and talisca quantities above have been
            // recalculated, because it embeds those quantities. Building it earlier would put the
            // raw input values into the TAG.
            string sTAG = def.Pegar_TAG();

            #region VERIFICA SE PRODUTO ACABADO JÁ EXISTE

            objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            // An existing product is reused only when its generation row also carries the same
            // TAG. Two belts with the same code prefix and description but different accessories
            // or closure therefore stay separate products.
            sbSQL = new StringBuilder();
            sbSQL.Append("SELECT prod_pkey ");
            sbSQL.Append("FROM ZALVEREN_Gerador_Produto ");
            sbSQL.Append("INNER JOIN Product ON bkgerador_prod_fkey = prod_pkey ");
            sbSQL.Append("WHERE");
            sbSQL.Append("    prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%'");
            sbSQL.Append("    AND prod_desc = '" + _Texto_SQL(sDescricao) + "'");
            sbSQL.Append("    AND bkgerador_tag = '" + _Texto_SQL(sTAG) + "'");
            sbSQL.Append("");
            ds = objConexao.Carregar_DataSet(sbSQL.ToString());
            // Only products that have a generation row can match here, unlike the single-material
            // generators, which search Product alone.
            if (ds.Tables[0].Rows.Count > 0) // PRODUTO ACABADO JÁ EXISTE
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;

                // The text prints the raw talisca inputs and the selected guide and sanfona sides,
                // not the recalculated quantities.
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);

                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                // The family and fiscal data come from the base belt only. Accessories never
                // change them.
                objProduto.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materias_Prima[0].Produto.NCM;
                objProduto.CST_Origem = def.Materias_Prima[0].Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materias_Prima[0].Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materias_Prima[0].Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materias_Prima[0].Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materias_Prima[0].Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materias_Prima[0].Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materias_Prima[0].Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materias_Prima[0].Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materias_Prima[0].Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materias_Prima[0].Produto.IPI_Aliquota;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }
            else // PRODUTO ACABADO NÃO EXISTE
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materias_Prima[0].Produto.NCM;
                objProduto.CST_Origem = def.Materias_Prima[0].Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materias_Prima[0].Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materias_Prima[0].Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materias_Prima[0].Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materias_Prima[0].Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materias_Prima[0].Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materias_Prima[0].Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materias_Prima[0].Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materias_Prima[0].Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materias_Prima[0].Produto.IPI_Aliquota;

                // GERA NOVO CODIGO
                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%')";
                int qtde = Convert.ToInt32(objConexao.Pegar_Campo(sSQL, null)) + 1;
                string sZero = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(4);
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(5);
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(6);
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(7);
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(8);

                sCodigo = sCodigo + sZero;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            BriveVan.Objetos.clsProduto_Ficha_Tecnica Ficha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                Ficha_Tecnica = objProduto.Ficha_Tecnica;
                Ficha_Tecnica.Conexao = objConexao;
                Ficha_Tecnica.Excluir_Itens();
            }
            else
            {
                Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                Ficha_Tecnica.Fantasma = false;
                Ficha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(Ficha_Tecnica);
            }

            // Every item, the base belt included, is written to the bill of materials in list
            // order.
            foreach (Util_MP_Item item in def.Materias_Prima)
            {
                _Registrar_MP(objConexao, Ficha_Tecnica, item);
            }

            // Stores the TAG computed after the recalculation, so a later run with the same inputs
            // finds this product through the TAG lookup.
            _Registrar_Criacao(objConexao, eTipo.Transporte, objProduto, sTAG);
            objConexao.Transacao_Commit(false);
            #endregion

            #region INFORMA TODOS OS VALORES FINANCEIROS
            decimal dCusto_Reposicao = Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Formar_Preco_Transporte()", "ZALVEREN Gerador de Produtos - " + eTipo.Transporte.ToString(), Util.Sessao.Sessao_Atual.Build);

            // Pricing reads the accessory quantities that were recalculated and written into def
            // above.
            Formar_Preco_Transporte(objConexao, objProduto, def, dCusto_Reposicao);

            #endregion
        }

        /// <summary>
        /// Rubber conveyor belt. Same flow as Gerar_Produto_Transporte, limited to grampo and
        /// sanfona.
        /// </summary>
        public static void Gerar_Produto_Transporte_Borracha(CALTARIX.ConexaoSqlClient objConexao, Definicao_Transporte_Borracha def, out BriveVan.Objetos.clsProduto objProduto)
        {
            #region BUSCA INFORMAÇÕES DO FECHAMENTO
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("SELECT bkfch_sigla, bkfch_nome, bkmptf_adicao_comprimento ");
            sbSQL.Append("FROM ZALVEREN_Tipo_Fechamento ");
            sbSQL.Append("LEFT JOIN ZALVEREN_MP_Tipo_Fechamento ON bkfch_id = bkmptf_bkfch_id ");
            sbSQL.Append("WHERE bkfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            sbSQL.Append("    AND bkmptf_prod_fkey = '" + _Texto_SQL(def.Materias_Prima[0].Produto.Pkey) + "'");

            DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());

            string sTFSigla = ds.Tables[0].Rows[0]["bkfch_sigla"].ToString().Trim();
            string sTFNome = ds.Tables[0].Rows[0]["bkfch_nome"].ToString().Trim();
            decimal dTFAdicional = Convert.ToDecimal(ds.Tables[0].Rows[0]["bkmptf_adicao_comprimento"]);

            def.Tipo_Fechamento_Sigla = sTFSigla;
            def.Tipo_Fechamento_Nome = sTFNome;
            def.Tipo_Fechamento_Adicional_Comprimento = dTFAdicional;

            // Same area formula as the fabric conveyor: (1500 + 80) × 400 / 1,000,000 = 0.632.
            def.Materias_Prima[0].Quantidade = Math.Round((def.Materias_Prima[0].Comprimento + dTFAdicional) * def.Materias_Prima[0].Largura / 1000000M, 3, MidpointRounding.AwayFromZero);
            #endregion

            #region CONTROLE DE RENOMEACÃO DE CÓDIGOS E DESCRIÇÕES

            string sDescricao = def.Descricao;
            sDescricao = sDescricao.Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0")).Replace(".", "").Replace(",", "");
            sDescricao = sDescricao.Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
            sDescricao = sDescricao.Replace("[SIGLA_FECH]", sTFSigla);
            sDescricao = sDescricao.Replace("[NOME_FECH]", sTFNome);
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materias_Prima[0].Produto.Descricao);
            if (def.Possui_Acessorios) sDescricao = sDescricao + " COM ACESSÓRIOS";

            string sCodigo = def.Codigo.Replace("[COD_MP]", def.Materias_Prima[0].Produto.Codigo).Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0").Replace(".", "").Replace(",", "")).Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0").Replace(".", "").Replace(",", "")).Replace("[SIGLA_FECH]", sTFSigla).Replace("[NOME_FECH]", sTFNome);
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));
            #endregion


            #region DESCOBRE SE EH PARA UTILIZAR SANFONA
            Util_MP_Item mp_Sanfona = def.Pegar_MP_Sanfona();
            if (mp_Sanfona != null)
            {
                decimal dFolga = 500M;

                int iQtde = 0;
                if (mp_Sanfona.Sanfona_Esquerda) iQtde = iQtde + 1;
                if (mp_Sanfona.Sanfona_Direita) iQtde = iQtde + 1;

                mp_Sanfona.Quantidade = (def.Materias_Prima[0].Comprimento + dFolga) * iQtde;
                mp_Sanfona.Quantidade = Math.Round(mp_Sanfona.Quantidade / 1000M, 3, MidpointRounding.AwayFromZero);
            }
            #endregion

            // Built after the sanfona quantity is recalculated, because the TAG embeds that
            // quantity.
            string sTAG = def.Pegar_TAG();

            #region VERIFICA SE PRODUTO ACABADO JÁ EXISTE

            objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            sbSQL = new StringBuilder();
            sbSQL.Append("SELECT prod_pkey ");
            sbSQL.Append("FROM ZALVEREN_Gerador_Produto ");
            sbSQL.Append("INNER JOIN Product ON bkgerador_prod_fkey = prod_pkey ");
            sbSQL.Append("WHERE");
            sbSQL.Append("    prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%'");
            sbSQL.Append("    AND prod_desc = '" + _Texto_SQL(sDescricao) + "'");
            sbSQL.Append("    AND bkgerador_tag = '" + _Texto_SQL(sTAG) + "'");
            sbSQL.Append("");
            ds = objConexao.Carregar_DataSet(sbSQL.ToString());
            if (ds.Tables[0].Rows.Count > 0) // PRODUTO ACABADO JÁ EXISTE
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;

                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);

                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materias_Prima[0].Produto.NCM;
                objProduto.CST_Origem = def.Materias_Prima[0].Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materias_Prima[0].Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materias_Prima[0].Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materias_Prima[0].Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materias_Prima[0].Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materias_Prima[0].Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materias_Prima[0].Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materias_Prima[0].Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materias_Prima[0].Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materias_Prima[0].Produto.IPI_Aliquota;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }
            else // PRODUTO ACABADO NÃO EXISTE
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materias_Prima[0].Produto.NCM;
                objProduto.CST_Origem = def.Materias_Prima[0].Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materias_Prima[0].Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materias_Prima[0].Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materias_Prima[0].Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materias_Prima[0].Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materias_Prima[0].Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materias_Prima[0].Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materias_Prima[0].Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materias_Prima[0].Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materias_Prima[0].Produto.IPI_Aliquota;

                // GERA NOVO CODIGO
                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%')";
                int qtde = Convert.ToInt32(objConexao.Pegar_Campo(sSQL, null)) + 1;
                string sZero = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(4);
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(5);
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(6);
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(7);
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(8);

                sCodigo = sCodigo + sZero;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            BriveVan.Objetos.clsProduto_Ficha_Tecnica Ficha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                Ficha_Tecnica = objProduto.Ficha_Tecnica;
                Ficha_Tecnica.Conexao = objConexao;
                Ficha_Tecnica.Excluir_Itens();
            }
            else
            {
                Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                Ficha_Tecnica.Fantasma = false;
                Ficha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(Ficha_Tecnica);
            }

            // Every listed item is written, including any flagged as guia or talisca, even though
            // this belt type neither prices nor describes them.
            foreach (Util_MP_Item item in def.Materias_Prima)
            {
                _Registrar_MP(objConexao, Ficha_Tecnica, item);
            }

            // Stores this TAG under Transporte_Borracha, so the reuse lookup above matches only
            // rows written with the same TAG string.
            _Registrar_Criacao(objConexao, eTipo.Transporte_Borracha, objProduto, sTAG);
            objConexao.Transacao_Commit(false);
            #endregion

            #region INFORMA TODOS OS VALORES FINANCEIROS
            decimal dCusto_Reposicao = Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Formar_Preco_Transporte_Borracha()", "ZALVEREN Gerador de Produtos - Transporte Borracha", Util.Sessao.Sessao_Atual.Build);

            Formar_Preco_Transporte_Borracha(objConexao, objProduto, def, dCusto_Reposicao);

            #endregion
        }

        /// <summary>
        /// Sale price = (A) belt + (B) closure per mm + (C) closure range amount + talisca, guia,
        /// grampo and sanfona subtotals, rounded to 2 decimals. Price slot 4 gets 95% of the
        /// replacement cost.
        /// </summary>
        private static void Formar_Preco_Transporte(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsProduto objProduto_Acabado, Definicao_Transporte def, decimal dCusto_Reposicao)
        {
            // ITEM 01: CORREIA
            Util_MP_Item mp_Correia = def.Materias_Prima[0];
            // Same connection fallback as the transmission pricing: the belt keeps an open
            // connection of its own and otherwise uses objConexao.
            if (mp_Correia.Produto.Conexao.Conexao.State != ConnectionState.Open)
                mp_Correia.Produto.Conexao = objConexao;

            mp_Correia.Produto.Carregar_Atributo(mp_Correia.Produto, "Preco_01");

            StringBuilder sb = new StringBuilder();

            // The range is chosen by the area computed in the generator, and the returned factor
            // scales Preco_01 in (A).
            _Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, mp_Correia.Produto.Pkey, def.Materias_Prima[0].Quantidade, out decimal dQtdeEfetive, out decimal dFator);

            // With 0.632 m², Preco_01 50.00 and factor 1: 50.00 × 1 × 0.632 = 31.60, rounded to 2
            // decimals.
            decimal dPreco_Correia = Math.Round(mp_Correia.Produto.Preco_01 * dFator * def.Materias_Prima[0].Quantidade, 2, MidpointRounding.AwayFromZero);

            sb.AppendLine("ZALVEREN GERADOR DE PRODUTOS - FORMAÇÃO PREÇO TRANSPORTE");
            sb.AppendLine("[MATÉRIA-PRIMA]");
            sb.AppendLine($"QTDE: {def.Materias_Prima[0].Quantidade}");
            sb.AppendLine($"FATOR: {dFator}");
            sb.AppendLine($"PREÇO: {mp_Correia.Produto.Preco_01:C4}");
            sb.AppendLine($">>(A) SUBTOTAL: ({mp_Correia.Produto.Preco_01.ToString("C4")} * {dFator}) * {def.Materias_Prima[0].Quantidade} = {dPreco_Correia.ToString("C4")}");


            // Per-millimetre closure price for this belt and closure. It is 0 when no link row
            // exists, and then (B) is 0.
            decimal dAdicional_MM_Largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, mp_Correia.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            decimal dPreco_Adicional = Math.Round(def.Materias_Prima[0].Largura * dAdicional_MM_Largura, 2, MidpointRounding.AwayFromZero);
            sb.AppendLine($"PREÇO ADICIONAL POR LARGURA: {dAdicional_MM_Largura.ToString("C4")}");
            sb.AppendLine($">>(B) SUBTOTAL ADICIONAL FECHAMENTO: {def.Materias_Prima[0].Largura} * {dAdicional_MM_Largura.ToString("C4")} = {dPreco_Adicional.ToString("C2")}");

            // (C) takes the adicional_fixo of the closure price range that matches the width and
            // adds it as an amount. The percentual output is discarded.
            _Pegar_Faixa_ZALVEREN_MP_Tipo_Fechamento_Preco(objConexao, mp_Correia.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0), def.Materias_Prima[0].Largura, out decimal dAdicional_Percentual_MaoObra, out _);
            sb.AppendLine($">>(C) SUBTOTAL ADICIONAL MÃO-DE-OBRA FECHAMENTO: {dAdicional_Percentual_MaoObra.ToString("C4")}");

            sb.AppendLine();

            // ITEM 02: TALISCA
            decimal dPreco_Talisca = 0M;
            Util_MP_Item mp_Talisca = def.Pegar_MP_Talisca();
            if (mp_Talisca != null)
            {
                // Accessory prices are reloaded through each product's own Conexao, with no
                // rebinding step like the one used for the base belt.
                mp_Talisca.Produto.Carregar_Atributo(mp_Talisca.Produto, "Preco_01");
                // The talisca range lookup uses the length of one piece in metres.
                _Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, mp_Talisca.Produto.Pkey, mp_Talisca.Talisca_Tamanho / 1000M, out dQtdeEfetive, out decimal dFatorTalisca);
                // (D) uses the per-piece length in metres and Talisca_Quantidade, not the
                // Quantidade recomputed for the bill of materials. For 300 mm at 20.00, factor 1
                // and 10 pieces: 0.3 × 20 × 1 × 10 = 60.00.
                dPreco_Talisca = mp_Talisca.Talisca_Tamanho / 1000M * mp_Talisca.Produto.Preco_01 * dFatorTalisca * mp_Talisca.Talisca_Quantidade;
                sb.AppendLine("[TALISCA]");
                sb.AppendLine($"FATOR: {dFatorTalisca}");
                sb.AppendLine($"PREÇO: {mp_Talisca.Produto.Preco_01:C4}");
                sb.AppendLine($"TAMANHO: {mp_Talisca.Talisca_Tamanho}");
                sb.AppendLine($"QUANTIDADE: {mp_Talisca.Talisca_Quantidade}");
                sb.AppendLine($">>(D) SUBTOTAL: ({mp_Talisca.Talisca_Tamanho} / 1000) * {mp_Talisca.Produto.Preco_01} * {dFatorTalisca} * {mp_Talisca.Talisca_Quantidade} = {dPreco_Talisca.ToString("C4")}");
                sb.AppendLine();
            }

            // ITEM 03: GUIA
            decimal dPreco_Guia = 0M;
            Util_MP_Item mp_Guia = def.Pegar_MP_Guia();
            if (mp_Guia != null)
            {
                mp_Guia.Produto.Carregar_Atributo(mp_Guia.Produto, "Preco_01");
                // The guide range lookup and price both use the total metres computed in
                // Gerar_Produto_Transporte.
                _Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, mp_Guia.Produto.Pkey, mp_Guia.Quantidade, out dQtdeEfetive, out decimal dFatorGuia);
                // (E) is metres × Preco_01 × factor and is not rounded: 6.300 × 10.00 × 1.1 =
                // 69.30.
                dPreco_Guia = mp_Guia.Quantidade * mp_Guia.Produto.Preco_01 * dFatorGuia;
                sb.AppendLine("[GUIA]");
                sb.AppendLine($"FATOR: {dFatorGuia}");
                sb.AppendLine($"PREÇO: {mp_Guia.Produto.Preco_01:C4}");
                sb.AppendLine($"QUANTIDADE: {mp_Guia.Quantidade}");
                sb.AppendLine($">>(E) SUBTOTAL: {mp_Guia.Quantidade} * {mp_Guia.Produto.Preco_01.ToString("C4")} * {dFatorGuia} = {dPreco_Guia.ToString("C4")}");
                sb.AppendLine();
            }

            // ITEM 04: GRAMPO
            decimal dPreco_Grampo = 0M;
            Util_MP_Item mp_Grampo = def.Pegar_MP_Grampo();
            if (mp_Grampo != null)
            {
                // The grampo quantity is used as entered and never recalculated: 4 × 2.50 = 10.00.
                mp_Grampo.Produto.Carregar_Atributo(mp_Grampo.Produto, "Preco_01");
                // Grampo and sanfona are priced as quantity × Preco_01, with no range factor.
                dPreco_Grampo = mp_Grampo.Quantidade * mp_Grampo.Produto.Preco_01;
                sb.AppendLine("[GRAMPO]");
                sb.AppendLine($"PREÇO: {mp_Grampo.Produto.Preco_01:C4}");
                sb.AppendLine($"QUANTIDADE: {mp_Grampo.Quantidade}");
                sb.AppendLine($">>(F) SUBTOTAL: {mp_Grampo.Quantidade} * {mp_Grampo.Produto.Preco_01.ToString("C4")} = {dPreco_Grampo.ToString("C4")}");
                sb.AppendLine();
            }

            // ITEM 05: SANFONA
            decimal dPreco_Sanfona = 0M;
            Util_MP_Item mp_Item = def.Pegar_MP_Sanfona();
            if (mp_Item != null)
            {
                mp_Item.Produto.Carregar_Atributo(mp_Item.Produto, "Preco_01");
                // The sanfona metres come from the generator's side count and allowance: 5.000 ×
                // 8.00 = 40.00.
                dPreco_Sanfona = mp_Item.Quantidade * mp_Item.Produto.Preco_01;

                sb.AppendLine("[SANFONA]");
                sb.AppendLine($"PREÇO: {mp_Item.Produto.Preco_01:C4}");
                sb.AppendLine($"QUANTIDADE: {mp_Item.Quantidade}");
                sb.AppendLine($">>(G) SUBTOTAL: {mp_Item.Quantidade} * {mp_Item.Produto.Preco_01.ToString("C4")} = {dPreco_Sanfona.ToString("C4")}");
                sb.AppendLine();
            }

            // Subtotals (D) to (G) are not rounded individually; only the total is rounded to 2
            // decimals.
            decimal dPrecoVenda = dPreco_Correia + dPreco_Adicional + dAdicional_Percentual_MaoObra + dPreco_Talisca + dPreco_Guia + dPreco_Grampo + dPreco_Sanfona;
            // With the examples above: 31.60 + 15.00 + 12.00 + 60.00 + 69.30 + 10.00 + 40.00 =
            // 237.90.
            dPrecoVenda = Math.Round(dPrecoVenda, 2, MidpointRounding.AwayFromZero);
            sb.AppendLine($"TOTAL: (A) {dPreco_Correia.ToString("C4")} + (B) {dPreco_Adicional.ToString("C4")} + (C) {dAdicional_Percentual_MaoObra.ToString("C4")} + (D) {dPreco_Talisca.ToString("C4")} + (E) {dPreco_Guia.ToString("C4")} + (F) {dPreco_Grampo.ToString("C4")} + (G) {dPreco_Sanfona.ToString("C4")} = {dPrecoVenda.ToString("C2")}");

            // Price slot 4 gets 95% of the replacement cost at 4 decimals.
            decimal dRecusto = Math.Round(dCusto_Reposicao * 0.95M, 4, MidpointRounding.AwayFromZero);

            // The whole breakdown is also passed as the memo of both price updates.
            objProduto_Acabado.Atualizar_Preco(1, dPrecoVenda, "Util_Gerador.Formar_Preco_Transporte()", sb.ToString(), Util.Sessao.Sessao_Atual.Build);
            objProduto_Acabado.Atualizar_Preco(4, dRecusto, "Util_Gerador.Formar_Preco_Transporte()", sb.ToString(), Util.Sessao.Sessao_Atual.Build);

            // The memo on the generation row is the same text passed to both price updates. It
            // replaces any memo from an earlier generation.
            CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
            sql.Edit("ZALVEREN_Gerador_Produto", "WHERE bkgerador_prod_fkey = '" + _Texto_SQL(objProduto_Acabado.Pkey) + "'", CALTARIX.SQLEdit.eType.SQLServer);
            sql.Fd("bkgerador_memo", sb.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.CHAR);
            sql.CreateSQL();
            objConexao.Executar_Sql(sql.SQL);
        }

        /// <summary>
        /// Same pricing as Formar_Preco_Transporte without talisca and guia.
        /// </summary>
        private static void Formar_Preco_Transporte_Borracha(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsProduto objProduto_Acabado, Definicao_Transporte_Borracha def, decimal dCusto_Reposicao)
        {
            // ITEM 01: CORREIA

            BriveVan.Objetos.clsProduto prod = def.Materias_Prima[0].Produto;
            // The base belt keeps its own connection when open and falls back to objConexao
            // otherwise, as in the fabric conveyor pricing.
            if (prod.Conexao.Conexao.State != ConnectionState.Open)
                prod.Conexao = objConexao;

            prod.Carregar_Atributo(prod, "Preco_01");


            StringBuilder sb = new StringBuilder();

            // The range is chosen by the belt area computed in the generator, and the factor
            // scales Preco_01 in (A).
            _Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, prod.Pkey, def.Materias_Prima[0].Quantidade, out decimal dQtdeEfetive, out decimal dFator);

            decimal dPreco_Correia = Math.Round(prod.Preco_01 * dFator * def.Materias_Prima[0].Quantidade, 2, MidpointRounding.AwayFromZero);

            sb.AppendLine("ZALVEREN GERADOR DE PRODUTOS - FORMAÇÃO PREÇO TRANSPORTE BORRACHA");
            sb.AppendLine("[MATÉRIA-PRIMA]");
            sb.AppendLine($"QTDE: {def.Materias_Prima[0].Quantidade}");
            sb.AppendLine($"FATOR: {dFator}");
            sb.AppendLine($"PREÇO: {prod.Preco_01:C4}");
            sb.AppendLine($">>(A) SUBTOTAL: ({prod.Preco_01.ToString("C4")} * {dFator}) * {def.Materias_Prima[0].Quantidade} = {dPreco_Correia.ToString("C4")}");


            decimal dAdicional_MM_Largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, prod.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            decimal dPreco_Adicional = Math.Round(def.Materias_Prima[0].Largura * dAdicional_MM_Largura, 2, MidpointRounding.AwayFromZero);
            sb.AppendLine($"PREÇO ADICIONAL POR LARGURA: {dAdicional_MM_Largura.ToString("C4")}");
            sb.AppendLine($">>(B) SUBTOTAL ADICIONAL FECHAMENTO: {def.Materias_Prima[0].Largura} * {dAdicional_MM_Largura.ToString("C4")} = {dPreco_Adicional.ToString("C2")}");

            // (C) is the fixed additional of the closure range matched by width. It is 0 when no
            // range matches.
            _Pegar_Faixa_ZALVEREN_MP_Tipo_Fechamento_Preco(objConexao, prod.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0), def.Materias_Prima[0].Largura, out decimal dAdicional_Percentual_MaoObra, out _);
            sb.AppendLine($">>(C) SUBTOTAL ADICIONAL MÃO-DE-OBRA FECHAMENTO: {dAdicional_Percentual_MaoObra.ToString("C4")}");

            sb.AppendLine();

            // ITEM 02: GRAMPO
            decimal dPreco_Grampo = 0M;
            Util_MP_Item mp_Grampo = def.Pegar_MP_Grampo();
            if (mp_Grampo != null)
            {
                mp_Grampo.Produto.Carregar_Atributo(mp_Grampo.Produto, "Preco_01");
                dPreco_Grampo = mp_Grampo.Quantidade * mp_Grampo.Produto.Preco_01;
                sb.AppendLine("[GRAMPO]");
                sb.AppendLine($"PREÇO: {mp_Grampo.Produto.Preco_01:C4}");
                sb.AppendLine($"QUANTIDADE: {mp_Grampo.Quantidade}");
                sb.AppendLine($">>(D) SUBTOTAL: {mp_Grampo.Quantidade} * {mp_Grampo.Produto.Preco_01.ToString("C4")} = {dPreco_Grampo.ToString("C4")}");
                sb.AppendLine();
            }

            // ITEM 03: SANFONA
            decimal dPreco_Sanfona = 0M;
            Util_MP_Item mp_Item = def.Pegar_MP_Sanfona();
            if (mp_Item != null)
            {
                mp_Item.Produto.Carregar_Atributo(mp_Item.Produto, "Preco_01");
                // The sanfona quantity is the metres recalculated by the generator, priced without
                // a range factor.
                dPreco_Sanfona = mp_Item.Quantidade * mp_Item.Produto.Preco_01;

                sb.AppendLine("[SANFONA]");
                sb.AppendLine($"PREÇO: {mp_Item.Produto.Preco_01:C4}");
                sb.AppendLine($"QUANTIDADE: {mp_Item.Quantidade}");
                sb.AppendLine($">>(E) SUBTOTAL: {mp_Item.Quantidade} * {mp_Item.Produto.Preco_01.ToString("C4")} = {dPreco_Sanfona.ToString("C4")}");
                sb.AppendLine();
            }

            // Same total as the fabric conveyor, without talisca and guia.
            decimal dPrecoVenda = dPreco_Correia + dPreco_Adicional + dAdicional_Percentual_MaoObra + dPreco_Grampo + dPreco_Sanfona;
            dPrecoVenda = Math.Round(dPrecoVenda, 2, MidpointRounding.AwayFromZero);
            sb.AppendLine($"TOTAL: (A) {dPreco_Correia.ToString("C4")} + (B) {dPreco_Adicional.ToString("C4")} + (C) {dAdicional_Percentual_MaoObra.ToString("C4")} + (D) {dPreco_Grampo.ToString("C4")} + (E) {dPreco_Sanfona.ToString("C4")} = {dPrecoVenda.ToString("C2")}");

            // Price slot 4 gets 95% of the replacement cost at 4 decimals.
            decimal dRecusto = Math.Round(dCusto_Reposicao * 0.95M, 4, MidpointRounding.AwayFromZero);

            objProduto_Acabado.Atualizar_Preco(1, dPrecoVenda, "Util_Gerador.Formar_Preco_Transporte()", sb.ToString(), Util.Sessao.Sessao_Atual.Build);
            objProduto_Acabado.Atualizar_Preco(4, dRecusto, "Util_Gerador.Formar_Preco_Transporte()", sb.ToString(), Util.Sessao.Sessao_Atual.Build);

            // Writes the breakdown onto the generation row that _Registrar_Criacao created for
            // this product. Without that row, nothing is updated.
            CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
            sql.Edit("ZALVEREN_Gerador_Produto", "WHERE bkgerador_prod_fkey = '" + _Texto_SQL(objProduto_Acabado.Pkey) + "'", CALTARIX.SQLEdit.eType.SQLServer);
            sql.Fd("bkgerador_memo", sb.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.CHAR);
            sql.CreateSQL();
            objConexao.Executar_Sql(sql.SQL);
        }
        #endregion

        #region TRANSPORTE REDONDA

        /// <summary>
        /// Round belt. The length is the quantity, and the price is length × Preco_01 plus an
        /// optional percentage from the closure range.
        /// </summary>
        public static void Gerar_Produto_Redonda(CALTARIX.ConexaoSqlClient objConexao, Definicao_Redonda def, out BriveVan.Objetos.clsProduto objProduto)
        {
            #region BUSCA INFORMAÇÕES DO FECHAMENTO
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("SELECT bkfch_sigla, bkfch_nome, bkmptf_adicao_comprimento ");
            sbSQL.Append("FROM ZALVEREN_Tipo_Fechamento ");
            sbSQL.Append("LEFT JOIN ZALVEREN_MP_Tipo_Fechamento ON bkfch_id = bkmptf_bkfch_id ");
            sbSQL.Append("WHERE bkfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            sbSQL.Append("    AND bkmptf_prod_fkey = '" + _Texto_SQL(def.Materia_Prima.Produto.Pkey) + "'");

            DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());

            // The closure must be linked to the raw material. Its abbreviation and name go into
            // the code and description.
            string sTFSigla = ds.Tables[0].Rows[0]["bkfch_sigla"].ToString().Trim();
            string sTFNome = ds.Tables[0].Rows[0]["bkfch_nome"].ToString().Trim();
            decimal dTFAdicional = Convert.ToDecimal(ds.Tables[0].Rows[0]["bkmptf_adicao_comprimento"]);

            // The bill of materials quantity is the length itself, with no closure extra and no
            // area conversion.
            def.Materia_Prima.Quantidade = def.Materia_Prima.Comprimento;
            #endregion

            #region CONTROLE DE RENOMEACÃO DE CÓDIGOS E DESCRIÇÕES

            string sDescricao = def.Descricao;
            // N3 followed by separator stripping turns a length of 1.25 into "1.250" or "1,250"
            // and finally "1250". The three fixed decimals keep 1.25 and 12.5 distinct ("1250" and
            // "12500").
            sDescricao = sDescricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N3")).Replace(".", "").Replace(",", "");
            sDescricao = sDescricao.Replace("[SIGLA_FECH]", sTFSigla);
            sDescricao = sDescricao.Replace("[NOME_FECH]", sTFNome);
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

            // The code template gets the same N3 length and separator stripping as the description
            // before the SEQ( cut.
            string sCodigo = def.Codigo.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N3")).Replace(".", "").Replace(",", "").Replace("[SIGLA_FECH]", sTFSigla).Replace("[NOME_FECH]", sTFNome);
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));

            #endregion

            #region VERIFICA SE PRODUTO ACABADO JÁ EXISTE

            objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            sbSQL = new StringBuilder();
            sbSQL.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%' AND prod_desc = '" + _Texto_SQL(sDescricao) + "'");
            ds = objConexao.Carregar_DataSet(sbSQL.ToString());
            // Reuse matches on code prefix and description, and the description carries the N3
            // length and the closure names.
            if (ds.Tables[0].Rows.Count > 0) // PRODUTO ACABADO JÁ EXISTE
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materia_Prima.Produto.NCM;
                objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }
            else // PRODUTO ACABADO NÃO EXISTE
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida() { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new BriveVan.Objetos.clsFabricante() { ID = "010003" };
                objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item() { ID = "04" };
                objProduto.Eh_Servico = false;
                objProduto.Ativo = true;
                objProduto.NCM = def.Materia_Prima.Produto.NCM;
                objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
                objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
                objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
                objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
                objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
                objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
                objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
                objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
                objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
                objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

                // GERA NOVO CODIGO
                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sCodigo) + "%')";
                int qtde = Convert.ToInt32(objConexao.Pegar_Campo(sSQL, null)) + 1;
                string sZero = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(4);
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(5);
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(6);
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(7);
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                    sZero = qtde.ToString().CALTARIX_Preencher_Zeros(8);

                sCodigo = sCodigo + sZero;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            BriveVan.Objetos.clsProduto_Ficha_Tecnica Ficha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                Ficha_Tecnica = objProduto.Ficha_Tecnica;
                Ficha_Tecnica.Conexao = objConexao;
                Ficha_Tecnica.Excluir_Itens();
            }
            else
            {
                Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                Ficha_Tecnica.Fantasma = false;
                Ficha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(Ficha_Tecnica);
            }

            _Registrar_MP(objConexao, Ficha_Tecnica, def.Materia_Prima);
            // Definicao_Redonda.Pegar_TAG returns an empty string, so that is what the generation
            // row stores.
            _Registrar_Criacao(objConexao, eTipo.Correia_Redonda, objProduto, def.Pegar_TAG());
            objConexao.Transacao_Commit(false);
            #endregion

            #region INFORMA TODOS OS VALORES FINANCEIROS
            // The cost is read from the single bill-of-materials line just committed.
            decimal dCusto_Reposicao = Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Redonda()", "ZALVEREN Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);

            def.Materia_Prima.Produto.Conexao = objConexao;
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
            // The base price is length × Preco_01 at 2 decimals, with no range factor.
            decimal dPreco_Correia = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);
            // Quantidade equals Comprimento here, so the range reference is the length × 1000,
            // e.g. 1.25 becomes 1250.
            _Pegar_Faixa_ZALVEREN_MP_Tipo_Fechamento_Preco(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0), def.Materia_Prima.Quantidade * 1000, out decimal dValoFixo, out decimal dPreco_Percentual);

            // Only a positive percentage marks up the price: 100.00 with 10 gives 100.00 × 1.10 =
            // 110.00.
            if (dPreco_Percentual > decimal.Zero)
                dPreco_Correia = Math.Round(dPreco_Correia * (1 + ((dPreco_Percentual / 100))), 2, MidpointRounding.AwayFromZero);

            // Price slot 4 gets 95% of the replacement cost at 4 decimals, the same rule as in the
            // other generators.
            decimal dRecusto = Math.Round(dCusto_Reposicao * 0.95M, 4, MidpointRounding.AwayFromZero);

            objProduto.Atualizar_Preco(1, dPreco_Correia, "Util_Gerador.Gerar_Produto_Redonda()", "ZALVEREN Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(4, dRecusto, "Util_Gerador.Gerar_Produto_Redonda()", "ZALVEREN Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);

            #endregion
        }
        #endregion

        /// <summary>
        /// Shows the generator dialog. Retry reopens a fresh form, OK returns the generated
        /// product, and any other result returns null.
        /// </summary>
        public static BriveVan.Objetos.clsProduto Novo()
        {
            // prod starts as null, so Cancel or any other result besides OK returns null.
            BriveVan.Objetos.clsProduto prod = null;
            bool bRepetir;

            do
            {
                bRepetir = false;
                // Each pass builds a new form and calls Novo on it before showing it. The product
                // is read from CALTARIX_Produto_Gerado only when the result is OK.
                frmGerador_ZALVEREN tela = new frmGerador_ZALVEREN();
                tela.Novo();

                // ShowDialog blocks until the form closes. Its result decides whether the loop
                // ends, returns a product or starts again.
                DialogResult res = tela.ShowDialog();

                if (res == DialogResult.OK)
                    prod = tela.CALTARIX_Produto_Gerado;
                else if (res == DialogResult.Retry)
                {
                    prod = null;
                    bRepetir = true;
                }

                // Each pass closes and disposes its form before a new one is created.
                tela.Close();
                tela.Dispose();
            }
            while (bRepetir);

            return prod;
        }
        /// <summary>
        /// Fills a combo with the closures linked to one raw material, sorted by abbreviation. Each
        /// item is keyed by bkfch_id, shown as "SIGLA - NOME" and carries its whole DataRow, which
        /// includes bkfch_possui_grampo.
        /// </summary>
        public static void Carregar_Fechamentos(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, string sProd_Pkey)
        {
            StringBuilder sbSQL = new StringBuilder();

            sbSQL.Append("SELECT ");
            sbSQL.Append("    bkfch_id, ");
            sbSQL.Append("    bkfch_sigla, ");
            sbSQL.Append("    bkfch_nome, ");
            sbSQL.Append("    bkfch_possui_grampo ");
            sbSQL.Append("FROM ZALVEREN_MP_Tipo_Fechamento ");
            sbSQL.Append("INNER JOIN ZALVEREN_Tipo_Fechamento ON bkmptf_bkfch_id = bkfch_id ");
            // The INNER JOIN lists only closures with a link row for this raw material. This is
            // the same set the generators' closure queries can read.
            sbSQL.Append("WHERE bkmptf_prod_fkey = '" + _Texto_SQL(sProd_Pkey) + "' ");
            sbSQL.Append("ORDER BY bkfch_sigla");

            // Uses its own connection, closed right after the query, independent of any
            // transaction on another connection.
            CALTARIX.ConexaoSqlClient conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet retorno = conn.Carregar_DataSet(sbSQL.ToString());
            conn.Fechar();

            // Typing is disabled, so the user can only pick one of the listed closures.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // BeginUpdate and EndUpdate wrap the additions so the editor's items are updated as
            // one batch.
            comboBoxEdit.Properties.BeginUpdate();
            // Items are appended; the combo is not cleared here.
            foreach (DataRow row in retorno.Tables[0].Rows)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item(row["bkfch_id"].ToString(), $"{row["bkfch_sigla"]} - {row["bkfch_nome"]}", row);
            }
            comboBoxEdit.Properties.EndUpdate();
        }

        #region PRIVATE

        /// <summary>
        /// String values concatenated into quoted SQL literals in this class go through this
        /// method. Numeric IDs are converted with CALTARIX_ToInt32 instead.
        /// </summary>
        private static string _Texto_SQL(string sValor)
        {
            // Doubles single quotes for use inside a quoted SQL literal. Null stays null, which
            // concatenates as an empty string.
            return sValor?.Replace("'", "''");
        }

        /// <summary>
        /// Adds one bill-of-materials line for an item, bound to the given bill and connection. It
        /// therefore runs on the connection that holds the caller's open transaction.
        /// </summary>
        private static void _Registrar_MP(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica, Util_MP_Item item)
        {
            // Copies quantity, length and width exactly as the caller left them, so any
            // recalculation must happen before this call.
            BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item prodItem = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, objConexao)
            {
                Produto_Ficha_Tecnica = Produto_Ficha_Tecnica,
                Produto = item.Produto,
                Quantidade = item.Quantidade,
                Comprimento = item.Comprimento,
                Largura = item.Largura
            };

            prodItem.Inserir();
        }
        private static void _Registrar_Criacao(CALTARIX.ConexaoSqlClient objConexao, eTipo tipo, BriveVan.Objetos.clsProduto produto, string sTAG)
        {
            // Deleting before inserting keeps at most one generation row per product, so
            // regenerating a product replaces its record instead of adding a second one. The
            // Formar_Preco methods later update this row by product key to store the pricing memo,
            // so they only have an effect after this has run.
            objConexao.Executar_Sql("DELETE FROM ZALVEREN_Gerador_Produto WHERE bkgerador_prod_fkey = '" + _Texto_SQL(produto.Pkey) + "'");

            CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();

            sql.AddNew("ZALVEREN_Gerador_Produto", CALTARIX.SQLEdit.eType.SQLServer);
            sql.Fd("bkgerador_prod_fkey", produto.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.CHAR);
            // The session ID comes from Global.GlobalUtil, while the rest of this class reads the
            // session from Util.Sessao.
            sql.Fd("bkgerador_sessa_id", Global.GlobalUtil.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
            sql.Fd("bkgerador_data", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.DATETIME);
            // The enum is stored as its integer value, so reordering or inserting members of eTipo
            // changes the meaning of rows already saved.
            sql.Fd("bkgerador_tipo", Convert.ToInt16(tipo), CALTARIX.SQLEdit.eSQLEdit_DataType.INT);
            // The TAG is stored as given. The types whose Pegar_TAG returns an empty string store
            // that empty value.
            sql.Fd("bkgerador_tag", sTAG, CALTARIX.SQLEdit.eSQLEdit_DataType.CHAR);
            sql.CreateSQL();

            objConexao.Executar_Sql(sql.SQL);
        }

        /// <summary>
        /// Makes a TextEdit a right-aligned numeric field whose mask also controls the display. The
        /// default mask shows whole numbers with group separators.
        /// </summary>
        public static void Ajustar_Campos_Numericos(TextEdit textEdit, bool bReadOnly, string sMascara = "#,###,###,##0")
        {
            textEdit.ReadOnly = bReadOnly;
            textEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit.Properties.Mask.MaskType = MaskType.Numeric;
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // A caller-supplied sMascara replaces the whole-number default, for example to allow
            // decimals.
            textEdit.Properties.Mask.EditMask = sMascara;

            // Starts at 0 so the numeric mask always has a value.
            textEdit.EditValue = 0;

            // Selecting everything on focus and click lets a typed value replace the current one.
            textEdit.GotFocus += (s, e) =>
            {
                // Each call adds these handlers again. Calling this method twice on one editor
                // runs SelectAll twice per event and still blocks Spin.
                textEdit.SelectAll();
            };

            textEdit.Click += (s, e) =>
            {
                textEdit.SelectAll();
            };

            // Handling Spin stops the mouse wheel and the up and down keys from changing the
            // number.
            textEdit.Spin += (s, e) =>
            {
                e.Handled = true;
            };
        }

        /// <summary>
        /// Looks up the closure price range for a raw material, closure and reference value through
        /// a stored procedure. Only the first row returned is read.
        /// </summary>
        public static void _Pegar_Faixa_ZALVEREN_MP_Tipo_Fechamento_Preco(CALTARIX.ConexaoSqlClient objConexao, string sMP_Prod_Pkey, int Tipo_Fechamento_ID, decimal dValor_Referencia, out decimal dAdicional_Fixo, out decimal dAdicional_Percentual)
        {
            // The key, closure ID and reference value go in as typed parameters, so _Texto_SQL is
            // not applied here.
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_ZALVEREN_Util_Gerador_Pegar_Faixa_ZALVEREN_MP_Tipo_Fechamento_Preco");
            sp.Adicionar_Parametro("@bkmptf_prod_fkey", SqlDbType.Char, sMP_Prod_Pkey, false);
            sp.Adicionar_Parametro("@bkmptf_bkfch_id", SqlDbType.Int, Tipo_Fechamento_ID, false);
            sp.Adicionar_Parametro("@valor_referencia", SqlDbType.Decimal, dValor_Referencia, false);

            // The procedure chooses the range. This method reads only the first row of the first
            // table returned.
            objConexao.Carregar_Stored_Procedure(sp);

            // With no matching range both additionals are 0.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Convert.ToDecimal throws on a database null, so a matched range must carry both
                // additionals.
                dAdicional_Fixo = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["bkmptfpr_adicional_fixo"]);
                dAdicional_Percentual = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["bkmptfpr_adicional_percentual"]);
            }
            else
            {
                dAdicional_Fixo = 0M;
                dAdicional_Percentual = 0M;
            }
        }

        /// <summary>
        /// Looks up the quantity range for a raw material and reference value through a stored
        /// procedure. Only the first row returned is read.
        /// </summary>
        public static void _Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(CALTARIX.ConexaoSqlClient objConexao, string sMP_Prod_Pkey, decimal dValor_Referencia, out decimal dQtde_efetiva, out decimal dFator)
        {
            // The raw material key and reference value go in as typed parameters. What the
            // reference means depends on the caller: width, area, or piece length in metres.
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_ZALVEREN_Util_Gerador_ZALVEREN_MP_Qtde_Precos_Efetivo");
            sp.Adicionar_Parametro("@bkmpqtde_prod_fkey", SqlDbType.Char, sMP_Prod_Pkey, false);
            sp.Adicionar_Parametro("@valor_referencia", SqlDbType.Decimal, dValor_Referencia, false);

            objConexao.Carregar_Stored_Procedure(sp);

            // No row leaves both outputs at 0, which the fallback below then turns into the
            // reference value and a factor of 1.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dQtde_efetiva = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["bkmpqtde_qtde_efetiva"]);
                dFator = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["bkmpqtde_fator"]);
            }
            else
            {
                dQtde_efetiva = 0M;
                dFator = 0M;
            }

            // Zero from the range table, or no matching row, falls back to neutral values. The
            // effective quantity becomes the reference value itself and the factor becomes 1, so
            // callers that multiply by them leave the price unchanged.
            if (dQtde_efetiva == decimal.Zero)
                dQtde_efetiva = dValor_Referencia;

            if (dFator == decimal.Zero)
                dFator = 1;
        }

        /// <summary>
        /// Returns the per-millimetre width price of the link between a raw material and a closure.
        /// string.Format puts the escaped key in quotes and the ID as a bare integer.
        /// </summary>
        public static decimal _Pegar_Preco_Adicional_MM_Largura(CALTARIX.ConexaoSqlClient objConexao, string sMP_Prod_Pkey, int Tipo_Fechamento_ID)
        {
            // 0M is passed as the fallback when the raw material and closure have no link row.
            return Convert.ToDecimal(objConexao.Pegar_Campo(string.Format("SELECT bkmptf_preco_adicional_mm_largura FROM ZALVEREN_MP_Tipo_Fechamento WHERE bkmptf_prod_fkey = '{0}' AND bkmptf_bkfch_id = {1}", _Texto_SQL(sMP_Prod_Pkey), Tipo_Fechamento_ID), 0M));
        }
        #endregion

        #region USE BY PUBLIC FUNCTIONS
        /// <summary>
        /// Errors are returned instead of thrown. Null means the logon succeeded, even if the
        /// generator closed without a product, in which case sProd_Pkey is empty.
        /// </summary>
        public static Exception Conector_Exibir_Gerador(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, out string sProd_Pkey)
        {
            #region REGISTRA O LOGON
            // The form opens only after Registrar_Logon_Conector succeeds. On failure the out
            // value is empty and the error is returned instead of thrown.
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                sProd_Pkey = string.Empty;
                return new Exception("Não foi possível registrar logon no conector.");
            }
            #endregion

            // Novo blocks until the user ends the generator, possibly after several Retry passes,
            // and returns null unless it ended with OK.
            BriveVan.Objetos.clsProduto prod = Util_Gerador.Novo();

            if (prod != null)
                sProd_Pkey = prod.Pkey;
            else
                sProd_Pkey = string.Empty;

            return null;
        }

        #endregion
    }
}
