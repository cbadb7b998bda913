using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Static helpers plus the nested data types they work on. No static state is kept, but the
    /// Gerar_Produto_* methods write derived values (quantities, closing sigla, name and extra
    /// length) back into the definition objects they receive, so the caller sees those values after
    /// the call.
    /// </summary>
    public class Util_Gerador
    {
        /// <summary>
        /// Holds an action choice together with button state, a control and a product. Nothing in
        /// this class acts on these values; it only carries them.
        /// </summary>
        public class Util_Retorno
        {
            public enum eAcao { Ignorar, Avancar_ou_Retroceder, Encerrar }

            public eAcao Acao { get; set; }
            /// <summary>
            /// Both buttons start visible and the next button's caption starts as "Próximo", so a
            /// caller only needs to set the values it wants to change.
            /// </summary>
            public bool Botao_Proximo_Visivel { get; set; } = true;
            public string Botao_Proximo_Text { get; set; } = "Próximo";
            public bool Botao_Anterior_Visivel { get; set; } = true;
            public UserControl UserControl { get; set; }
            public clsProduto Produto { get; set; }
        }

        /// <summary>
        /// The member order is persisted: _Registrar_Criacao stores Convert.ToInt16(tipo) in
        /// hpgerador_tipo (Alreraizada 0 … Alreraizada_OE 4). Reordering or inserting members
        /// changes what existing rows mean.
        /// </summary>
        public enum eTipo { Alreraizada, Transmissao, Transporte, Correia_Redonda, Alreraizada_OE }

        /// <summary>
        /// One material line of a generated product: the product used, its quantity, its length and
        /// width, and the flags and settings for the accessory kinds Grampo, Sanfona, Guia and
        /// Talisca. The Eh_* flags say which kind a line is, and the Definicao_Transporte lookups
        /// select lines by those flags. _Registrar_MP copies only Produto, Quantidade, Comprimento
        /// and Largura into the sheet item, so the remaining fields only shape the quantity,
        /// signature, description and price computed here.
        /// </summary>
        public class Util_MP_Item
        {
            // Base
            public clsProduto Produto { get; set; }
            /// <summary>
            /// The generators overwrite this before saving. For the base line it becomes (length
            /// plus closing extra) times width divided by 1,000,000, for a Guia or Sanfona line it
            /// becomes a total length divided by 1000, and for a Talisca line it is the entered
            /// count times piece size divided by 1000. Only the Conjugada variant uses the value it
            /// receives unchanged, and the Alreraizada variant rounds it up.
            /// </summary>
            public decimal Quantidade { get; set; }

            // Definições
            public decimal Comprimento { get; set; }
            public decimal Largura { get; set; }

            // Grampo
            public bool Eh_Grampo { get; set; }

            // Sanfona
            public bool Eh_Sanfona { get; set; }
            public bool Sanfona_Esquerda { get; set; }
            public bool Sanfona_Direita { get; set; }
            public decimal Sanfona_Esquerda_Recuo { get; set; }
            public decimal Sanfona_Direita_Recuo { get; set; }
            public decimal Sanfona_Medida_da_Base { get; set; }

            // Guia
            public bool Eh_Guia { get; set; }
            public decimal Guia_Medida_da_Base { get; set; }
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

            // Talisca
            public bool Eh_Talisca { get; set; }
            /// <summary>
            /// Starts empty rather than null, so Pegar_TAG can append it directly and
            /// Pegar_Descricao_Tecnica can test it for blank. The Talisca block of the technical
            /// text is printed only when this is not blank.
            /// </summary>
            public string Padrao_ID { get; set; } = string.Empty;
            public decimal Talisca_Quantidade { get; set; }
            public decimal Talisca_Tamanho { get; set; }
            public decimal Talisca_Passo { get; set; }
            public decimal Talisca_Esquerda_Recuo { get; set; }
            public decimal Talisca_Direita_Recuo { get; set; }
            /// <summary>
            /// Also starts empty; the technical text adds an observation line only when it holds
            /// something other than whitespace.
            /// </summary>
            public string Talisca_Observacoes { get; set; } = string.Empty;
        }

        /// <summary>
        /// Template for the Alreraizada and Conjugada generators. Descricao may hold [LARG] and
        /// [DESC_MP], and Codigo should hold a SEQ(n) marker whose width n (4 to 8) sets the length
        /// of the sequence suffix. UN is applied as the product unit only by
        /// Gerar_Produto_Alreraizada; the Conjugada variant always uses "PC".
        /// </summary>
        public class Definicao_Alreraizada
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string UN { get; set; }
            public string Familia { get; set; }
            public Util_MP_Item Materia_Prima { get; set; }
        }
        
        /// <summary>
        /// Template for Gerar_Produto_Transmissao. The caller sets Tipo_Fechamento_ID, and the
        /// generator fills Sigla, Nome and Adicional_Comprimento from the database before
        /// Pegar_Descricao_Tecnica reads them. If Pegar_Descricao_Tecnica is called before that, it
        /// prints empty names and the default extra length of 0.
        /// </summary>
        public class Definicao_Transmissao
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string UN { get; set; }
            public string Tipo_Fechamento_ID { get; set; }
            public Decimal Tipo_Fechamento_Adicional_Comprimento { get; set; }
            public string Tipo_Fechamento_Nome { get; set; }
            public string Tipo_Fechamento_Sigla { get; set; }
            public Util_MP_Item Materia_Prima { get; set; }

            /// <summary>
            /// Returns an empty string, so Transmissao rows in HP_Gerador_Produto carry an empty
            /// hpgerador_tag.
            /// </summary>
            public string Pegar_TAG()
            {
                string sTAG = string.Empty;

                return sTAG;
            }

            /// <summary>
            /// Builds the product's technical text: the given description, then an indented closing
            /// line "sigla - name" and an extra-length line in MM. A null description gives an
            /// empty first line. For example, sigla "S1", name "N1" and extra 50 give the
            /// description followed by "TIPO DE FECHAMENTO : S1 - N1" and "ADICIONAL COMPRIMENTO :
            /// 50 MM".
            /// </summary>
            public string Pegar_Descricao_Tecnica(ConexaoSqlClient objConexao, string sDescricao)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine(sDescricao ?? "");
                sb.AppendLine("    TIPO DE FECHAMENTO    : " + Tipo_Fechamento_Sigla + " - " + Tipo_Fechamento_Nome);
                sb.AppendLine(string.Format("    ADICIONAL COMPRIMENTO : {0} MM", Tipo_Fechamento_Adicional_Comprimento));

                return sb.ToString();
            }
        }

        /// <summary>
        /// Template for Gerar_Produto_Redonda. It has no closing name fields; the generator reads
        /// sigla, name and extra length into its own locals instead of writing them here.
        /// </summary>
        public class Definicao_Redonda
        {            
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string UN { get; set; }
            public string Tipo_Fechamento_ID { get; set; }
            public Util_MP_Item Materia_Prima { get; set; }

            /// <summary>
            /// Returns an empty string, which Gerar_Produto_Redonda stores as the Correia_Redonda
            /// signature.
            /// </summary>
            public string Pegar_TAG()
            {
                string sTAG = string.Empty;

                return sTAG;
            }
        }

        /// <summary>
        /// Template for Gerar_Produto_Alreraizada_OE. It has the same fields and text layout as
        /// Definicao_Transmissao, and the generator fills the closing fields before it builds the
        /// technical text.
        /// </summary>
        public class Definicao_Alreraizada_OE
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string UN { get; set; }
            public string Tipo_Fechamento_ID { get; set; }
            public Decimal Tipo_Fechamento_Adicional_Comprimento { get; set; }
            public string Tipo_Fechamento_Nome { get; set; }
            public string Tipo_Fechamento_Sigla { get; set; }
            public Util_MP_Item Materia_Prima { get; set; }

            /// <summary>
            /// Empty signature, stored as the hpgerador_tag of Alreraizada_OE rows.
            /// </summary>
            public string Pegar_TAG()
            {
                string sTAG = string.Empty;

                return sTAG;
            }

            /// <summary>
            /// Same layout as the Transmissao version; only the padding of the closing label
            /// differs.
            /// </summary>
            public string Pegar_Descricao_Tecnica(ConexaoSqlClient objConexao, string sDescricao)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine(sDescricao ?? "");
                sb.AppendLine("    TIPO DE FECHAMENTO : " + Tipo_Fechamento_Sigla + " - " + Tipo_Fechamento_Nome);
                sb.AppendLine(string.Format("    ADICIONAL COMPRIMENTO : {0} MM", Tipo_Fechamento_Adicional_Comprimento));

                return sb.ToString();
            }
        }
        
        /// <summary>
        /// Template for conveyor products built from several material lines. Materias_Prima[0] is
        /// the base belt, and any further lines are accessories found by their Eh_* flag.
        /// Pegar_TAG, Pegar_Descricao_Tecnica and Gerar_Produto_Transporte all index [0], so the
        /// list must hold the base line first before any of them run.
        /// </summary>
        public class Definicao_Transporte
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string Tipo_Fechamento_ID { get; set; }
            public string Tipo_Fechamento_Sigla { get; set; }
            public string Tipo_Fechamento_Nome { get; set; }
            public Decimal Tipo_Fechamento_Adicional_Comprimento { get; set; }
            public string Observacoes_Fabricacao { get; set; }
            /// <summary>
            /// Scans in list order and returns the first line with Eh_Grampo set, or null when none
            /// has it. The same first-match rule holds for the Guia, Sanfona and Talisca lookups
            /// below, so only the first line of each kind is signed, described and priced.
            /// </summary>
            public Util_MP_Item Pegar_MP_Grampo()
            {
                Util_MP_Item objItem = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Grampo == true)
                    {
                        objItem = item;
                        break;
                    }
                }

                return objItem;
            }
            /// <summary>
            /// Removes only the first line flagged as Grampo; any later Grampo lines stay in the
            /// list. The other Excluir_MP_* methods follow the same rule for their own flag.
            /// </summary>
            public void Excluir_MP_Grampo()
            {
                Util_MP_Item objItem = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Grampo == true)
                    {
                        objItem = item;
                        break;
                    }
                }

                if (objItem != null)
                {
                    Materias_Prima.Remove(objItem);
                }
            }
            public Util_MP_Item Pegar_MP_Guia()
            {
                Util_MP_Item objItem = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Guia == true)
                    {
                        objItem = item;
                        break;
                    }
                }

                return objItem;
            }
            public void Excluir_MP_Guia()
            {
                Util_MP_Item objItem = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Guia == true)
                    {
                        objItem = item;
                        break;
                    }
                }

                if (objItem != null)
                {
                    Materias_Prima.Remove(objItem);
                }
            }
            public Util_MP_Item Pegar_MP_Sanfona()
            {
                Util_MP_Item objItem = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Sanfona == true)
                    {
                        objItem = item;
                        break;
                    }
                }

                return objItem;
            }
            public void Excluir_MP_Sanfona()
            {
                Util_MP_Item objItem = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Sanfona == true)
                    {
                        objItem = item;
                        break;
                    }
                }

                if (objItem != null)
                {
                    Materias_Prima.Remove(objItem);
                }
            }
            public Util_MP_Item Pegar_MP_Talisca()
            {
                Util_MP_Item objItem = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Talisca == true)
                    {
                        objItem = item;
                        break;
                    }
                }

                return objItem;
            }
            public void Excluir_MP_Talisca()
            {
                Util_MP_Item objItem = null;

                foreach (Util_MP_Item item in Materias_Prima)
                {
                    if (item.Eh_Talisca == true)
                    {
                        objItem = item;
                        break;
                    }
                }

                if (objItem != null)
                {
                    Materias_Prima.Remove(objItem);
                }
            }
            /// <summary>
            /// True when a Guia, Sanfona or Talisca line exists; a Grampo line alone does not
            /// count. Gerar_Produto_Transporte uses it to append " COM ACESSÓRIOS" to the
            /// description, which then becomes part of the product lookup.
            /// </summary>
            public bool Possui_Acessorios
            {
                get
                {
                    bool bPossui_Acessorios = false;

                    if (Pegar_MP_Guia() != null)
                    {
                        bPossui_Acessorios = true;
                    }

                    if (Pegar_MP_Sanfona() != null)
                    {
                        bPossui_Acessorios = true;
                    }

                    if (Pegar_MP_Talisca() != null)
                    {
                        bPossui_Acessorios = true;
                    }

                    return bPossui_Acessorios;
                }
            }
            /// <summary>
            /// Builds the pipe-separated signature stored in hpgerador_tag, which
            /// Gerar_Produto_Transporte also compares exactly when looking for a product to reuse.
            /// Any change to field order, labels or number formatting stops existing products from
            /// matching, so the next run creates a new product. Every accessory section writes
            /// either its data or a SEM... marker, so fields never shift position.
            /// </summary>
            public string Pegar_TAG()
            {
                string sTAG = string.Empty;
                
                // "N0" uses the current culture's digit grouping, so the same product gives
                // "1,234" under en-US and "1.234" under pt-BR; signatures made on machines with
                // different cultures do not match. The first three fields are base code, length
                // and width, then the closing id.
                sTAG = Materias_Prima[0].Produto.Codigo_Resumido.ToString("N0").ToString() + "|";
                // Decimals printed through {0} keep their stored scale, so a length of 1500 and
                // one of 1500.0 give different text. With no accessories the full signature reads
                // code|1500|300|3|SEMGRAMPO|SEMGUIA|SEMSANFONA|SEMTALISCA| for length 1500, width
                // 300 and closing id "3".
                sTAG = string.Format("{0}{1}|", sTAG, Materias_Prima[0].Comprimento);
                sTAG = string.Format("{0}{1}|", sTAG, Materias_Prima[0].Largura);
                sTAG = sTAG + Tipo_Fechamento_ID + "|";
                
                // The Grampo section is the "GRAMPO" prefix plus its code, then its quantity.
                // Grampo quantity is used as entered, unlike the other accessories, whose
                // quantities the generator recomputes before this runs.
                Util_MP_Item objGrampo = Pegar_MP_Grampo();
                if (objGrampo != null)
                {
                    sTAG = sTAG + "GRAMPO" + objGrampo.Produto.Codigo_Resumido.ToString("N0").ToString() + "|";
                    sTAG = string.Format("{0}{1}|", sTAG, objGrampo.Quantidade);
                }
                else
                {
                    sTAG = sTAG + "SEMGRAMPO|";
                }

                // The Guia section holds code, computed quantity, then for each lower and upper
                // side a True/False flag followed by its setback, and finally the two centre
                // flags.
                Util_MP_Item objGuia = Pegar_MP_Guia();
                if (objGuia != null)
                {
                    sTAG = sTAG + "GUIA" + objGuia.Produto.Codigo_Resumido.ToString("N0").ToString() + "|";
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Quantidade);
                    // Booleans format as "True" or "False", so the signature holds those words,
                    // not 1 or 0.
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Guia_Inferior_Direita);
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Guia_Inferior_Direita_Recuo);
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Guia_Inferior_Esquerda);
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Guia_Inferior_Esquerda_Recuo);
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Guia_Superior_Direita);
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Guia_Superior_Direita_Recuo);
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Guia_Superior_Esquerda);
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Guia_Superior_Esquerda_Recuo);
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Guia_Inferior_Centro);
                    sTAG = string.Format("{0}{1}|", sTAG, objGuia.Guia_Superior_Centro);
                }
                else
                {
                    sTAG = sTAG + "SEMGUIA|";
                }

                // The Sanfona section holds code, computed quantity, then the left flag and
                // setback and the right flag and setback. Sanfona_Medida_da_Base is not part of
                // it.
                Util_MP_Item objSanfona = Pegar_MP_Sanfona();
                if (objSanfona != null)
                {
                    sTAG = sTAG + "SANFONA" + objSanfona.Produto.Codigo_Resumido.ToString("N0").ToString() + "|";
                    sTAG = string.Format("{0}{1}|", sTAG, objSanfona.Quantidade);
                    sTAG = string.Format("{0}{1}|", sTAG, objSanfona.Sanfona_Esquerda);
                    sTAG = string.Format("{0}{1}|", sTAG, objSanfona.Sanfona_Esquerda_Recuo);
                    sTAG = string.Format("{0}{1}|", sTAG, objSanfona.Sanfona_Direita);
                    sTAG = string.Format("{0}{1}|", sTAG, objSanfona.Sanfona_Direita_Recuo);
                }
                else
                {
                    sTAG = sTAG + "SEMSANFONA|";
                }

                // The Talisca section holds code, Padrao_ID, the converted Quantidade (count times
                // size divided by 1000), size and both setbacks. Talisca_Passo and
                // Talisca_Quantidade are not included, so two products that differ only in those
                // values share a signature.
                Util_MP_Item objTalisca = Pegar_MP_Talisca();
                if (objTalisca != null)
                {
                    sTAG = sTAG + "TALISCA" + objTalisca.Produto.Codigo_Resumido.ToString("N0").ToString() + "|";
                    sTAG = sTAG + objTalisca.Padrao_ID + "|";
                    sTAG = string.Format("{0}{1}|", sTAG, objTalisca.Quantidade);
                    sTAG = string.Format("{0}{1}|", sTAG, objTalisca.Talisca_Tamanho);
                    sTAG = string.Format("{0}{1}|", sTAG, objTalisca.Talisca_Esquerda_Recuo);
                    sTAG = string.Format("{0}{1}|", sTAG, objTalisca.Talisca_Direita_Recuo);
                }
                else
                {
                    sTAG = sTAG + "SEMTALISCA|";
                }

                return sTAG;
            }
            /// <summary>
            /// Builds the checklist text stored as Descricao_Tecnica_PT. Each line starts with "(
            /// )" so it can be ticked, and the dimension lines leave a blank for the real measured
            /// value. objConexao is used only to look up the Talisca pattern name. The closing
            /// fields must already be filled by Gerar_Produto_Transporte.
            /// </summary>
            public string Pegar_Descricao_Tecnica(ConexaoSqlClient objConexao)
            {                
                StringBuilder sb = new StringBuilder();

                // "N0" rounds to whole numbers with culture grouping, so a length of 1500.6 prints
                // as 1,501 under en-US.
                sb.AppendLine("CORREIA TRANSPORTADORA " + Materias_Prima[0].Comprimento.ToString("N0") + " X " + Materias_Prima[0].Largura.ToString("N0"));

                sb.AppendLine("(  )     COMPRIMENTO : " + Materias_Prima[0].Comprimento.ToString("N0") + " MM | REAL: ___________________");
                sb.AppendLine("(  )     LARGURA     : " + Materias_Prima[0].Largura.ToString("N0") + " MM | REAL: ___________________");

                // Product code and description of the base material, taken from the first list
                // item.
                sb.AppendLine("(  ) PRODUTO BASE          : " + Materias_Prima[0].Produto.Codigo + " - " + Materias_Prima[0].Produto.Descricao);
                sb.AppendLine(string.Format("(  ) TIPO DE FECHAMENTO    : {0} - {1} - ADICIONAL COMPRIMENTO : {2} MM", Tipo_Fechamento_Sigla, Tipo_Fechamento_Nome, Tipo_Fechamento_Adicional_Comprimento));

                Util_MP_Item objGrampo = Pegar_MP_Grampo();
                if (objGrampo != null)
                {
                    sb.AppendLine("(  ) APLICAÇÃO DE GRAMPO   : " + objGrampo.Produto.Codigo + " - " + objGrampo.Produto.Descricao);
                }

                Util_MP_Item objGuia = Pegar_MP_Guia();
                if (objGuia != null)
                {
                    sb.AppendLine("(  ) APLICAÇÃO DE GUIA     : " + objGuia.Produto.Codigo + " - " + objGuia.Produto.Descricao);
                    sb.AppendLine(string.Format("(  )     MEDIDA BASE  : {0} MM", objGuia.Guia_Medida_da_Base));
                    // Only positions whose flag is true produce a line, so within these blocks the
                    // "NÃO" text never prints. The four side positions show their setback, and the
                    // two centre positions show only "SIM".
                    if (objGuia.Guia_Superior_Esquerda == true)
                    {
                        sb.AppendLine("(  )     SUPERIOR ESQUERDO : " + (objGuia.Guia_Superior_Esquerda ? string.Format("SIM - RECUO: {0} MM", objGuia.Guia_Superior_Esquerda_Recuo) : "NÃO"));
                    }
                    if (objGuia.Guia_Superior_Centro == true)
                    {
                        sb.AppendLine("(  )     SUPERIOR CENTRO   : " + (objGuia.Guia_Superior_Centro ? "SIM" : "NÃO"));
                    }
                    if (objGuia.Guia_Superior_Direita == true)
                    {
                        sb.AppendLine("(  )     SUPERIOR DIREITO  : " + (objGuia.Guia_Superior_Direita ? string.Format("SIM - RECUO: {0} MM", objGuia.Guia_Superior_Direita_Recuo) : "NÃO"));
                    }
                    if (objGuia.Guia_Inferior_Esquerda == true)
                    {
                        sb.AppendLine("(  )     INFERIOR ESQUERDO : " + (objGuia.Guia_Inferior_Esquerda ? string.Format("SIM - RECUO: {0} MM", objGuia.Guia_Inferior_Esquerda_Recuo) : "NÃO"));
                    }
                    if (objGuia.Guia_Inferior_Centro == true)
                    {
                        sb.AppendLine("(  )     INFERIOR CENTRO   : " + (objGuia.Guia_Inferior_Centro ? "SIM" : "NÃO"));
                    }
                    if (objGuia.Guia_Inferior_Direita == true)
                    {
                        sb.AppendLine("(  )     INFERIOR DIREITO  : " + (objGuia.Guia_Inferior_Direita ? string.Format("SIM - RECUO: {0} MM", objGuia.Guia_Inferior_Direita_Recuo) : "NÃO"));
                    }
                }

                // The Sanfona block prints whenever a Sanfona line exists.
                Util_MP_Item objSanfona = Pegar_MP_Sanfona();
                if (objSanfona != null)
                {
                    sb.AppendLine("(  ) APLICAÇÃO DE SANFONA  : " + objSanfona.Produto.Codigo + " - " + objSanfona.Produto.Descricao);
                    sb.AppendLine(string.Format("(  )     MEDIDA BASE  : {0} MM", objSanfona.Sanfona_Medida_da_Base));
                    // Unlike the Guia block, both Sanfona sides always print, with "SIM - RECUO"
                    // or "NÃO".
                    sb.AppendLine("(  )     SUPERIOR ESQUERDO : " + (objSanfona.Sanfona_Esquerda ? string.Format("SIM - RECUO: {0} MM", objSanfona.Sanfona_Esquerda_Recuo) : "NÃO"));
                    sb.AppendLine("(  )     SUPERIOR DIREITO  : " + (objSanfona.Sanfona_Direita ? string.Format("SIM - RECUO: {0} MM", objSanfona.Sanfona_Direita_Recuo) : "NÃO"));
                }

                Util_MP_Item objTalisca = Pegar_MP_Talisca();
                // The Talisca block needs both a Talisca line and a non-blank Padrao_ID. A Talisca
                // line with a blank pattern is left out of this text, but it is still signed and
                // priced.
                if (objTalisca != null && !objTalisca.Padrao_ID.IsNullOrWhiteSpace())
                {
                    sb.AppendLine("(  ) APLICAÇÃO DE TASLISCA : " + objTalisca.Produto.Codigo + " - " + objTalisca.Produto.Descricao);
                    // Padrao_ID is turned into an integer by CALTARIX_ToInt32 before it is placed
                    // in the SQL, so the query sees only a number and not the raw text.
                    sb.AppendLine(string.Format("(  )     PADRÃO DE APLICAÇÃO : {0}", objConexao.Pegar_Campo("SELECT hppdtl_nome FROM HP_Padrao_Talisca WHERE hppdtl_id = " + objTalisca.Padrao_ID.CALTARIX_ToInt32(0))));
                    sb.AppendLine(string.Format("(  )     TAMANHO : {0} MM", objTalisca.Talisca_Tamanho));
                    sb.AppendLine(string.Format("(  )     PASSO : {0}", objTalisca.Talisca_Passo));
                    sb.AppendLine(string.Format("(  )     QUANTIDADE : {0}", objTalisca.Talisca_Quantidade));
                    sb.AppendLine(string.Format("(  )     ESQUERDO RECUO : {0} MM", objTalisca.Talisca_Esquerda_Recuo));
                    sb.AppendLine(string.Format("(  )     DIREITO  RECUO : {0} MM", objTalisca.Talisca_Direita_Recuo));
                    if (!objTalisca.Talisca_Observacoes.IsNullOrWhiteSpace())
                    {
                        sb.AppendLine("(  )    OBSERVAÇOES : " + objTalisca.Talisca_Observacoes);
                    }
                }

                // Fabrication notes come last, framed by "**", and only when they hold something
                // other than whitespace.
                if (!Observacoes_Fabricacao.IsNullOrWhiteSpace())
                {
                    sb.AppendLine("(  ) ** " + Observacoes_Fabricacao + " **");
                }

                return sb.ToString();
            }
            /// <summary>
            /// Starts as an empty list. Position matters: index 0 is read everywhere as the base
            /// belt.
            /// </summary>
            public System.Collections.Generic.List<Util_MP_Item> Materias_Prima { get; set; } = new System.Collections.Generic.List<Util_MP_Item>();
        }

        /// <summary>
        /// Opens the generator dialog until the user either finishes or leaves. DialogResult.OK
        /// returns the form's generated product, Retry discards the form and opens a fresh one, and
        /// any other result returns null. Each form is closed and disposed before the loop decides
        /// whether to repeat.
        /// </summary>
        public static clsProduto Novo(clsCliente cliente)
        {
            clsProduto objProduto = null;

            bool bRepetir;
            do
            {
                bRepetir = false;

                frmGerador_HP frm = new frmGerador_HP();
                frm.CALTARIX_Cliente = cliente;
                // Novo prepares the form as a new generation before it is shown; the customer is
                // assigned first.
                frm.Novo();
                DialogResult result = frm.ShowDialog();

                // Only OK yields a product. Cancel or any other result leaves objProduto at its
                // last value, which is null because Retry resets it and it starts as null.
                if (result == DialogResult.OK)
                {
                    objProduto = frm.CALTARIX_Produto_Gerado;
                }
                else if (result == DialogResult.Retry)
                {
                    objProduto = null;
                    bRepetir = true;
                }
                
                // Disposing on every pass means a Retry never reuses a form's state; each repeat
                // starts from a freshly constructed dialog.
                frm.Close();
                frm.Dispose();
            }
            while (bRepetir);
                        
            return objProduto;
        }

        /// <summary>
        /// Fills a DevExpress combo with the closing types linked to one material through
        /// HP_MP_Tipo_Fechamento, ordered by sigla. Items are appended to what is already in the
        /// combo; nothing here clears it.
        /// </summary>
        public static void Carregar_Fechamentos(ComboBoxEdit comboBoxEdit, string sProd_Pkey)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT ");
            sb.Append("    hpfch_id, ");
            sb.Append("    hpfch_sigla, ");
            sb.Append("    hpfch_nome, ");
            sb.Append("    hpfch_possui_grampo ");
            sb.Append("FROM HP_MP_Tipo_Fechamento ");
            sb.Append("INNER JOIN HP_Tipo_Fechamento ON hpmptf_hpfch_id = hpfch_id ");
            // The material key passes through _Texto_Sql, so a quote inside it becomes a doubled
            // quote within the SQL literal.
            sb.Append("WHERE hpmptf_prod_fkey = '" + _Texto_Sql(sProd_Pkey) + "' ");
            sb.Append("ORDER BY hpfch_sigla");

            // Uses its own connection built from the logon connection string and closes it right
            // after loading, so the combo is filled from the in-memory DataSet with no open
            // connection.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet ds = objConexao.Carregar_DataSet(sb.ToString());
            objConexao.Fechar();

            // HideTextEditor stops the user from typing free text; only listed items can be
            // chosen. BeginUpdate and EndUpdate batch the additions into one repaint.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            // Each item gets hpfch_id as its value and "sigla - nome" as its text, and the whole
            // DataRow goes along, so a caller can read hpfch_possui_grampo from the selected item
            // later.
            foreach (DataRow drow in ds.Tables[0].Rows)
            {
                ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit, drow["hpfch_id"].ToString(), string.Format("{0} - {1}", drow["hpfch_sigla"], drow["hpfch_nome"]), drow);
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal: null becomes empty and each
        /// apostrophe is doubled, so "D'AGUA" becomes "D''AGUA".
        /// </summary>
        private static string _Texto_Sql(string sValor)
        {
            return (sValor ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Adds one sheet item by copying the material line's product, quantity, length and width,
        /// and runs on the caller's connection between its Transacao_Begin and commit.
        /// </summary>
        private static void _Registrar_MP(ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica, Util_MP_Item item)
        {
            new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, objConexao)
            {
                Produto_Ficha_Tecnica = Produto_Ficha_Tecnica,
                Produto = item.Produto,
                Quantidade = item.Quantidade,
                Comprimento = item.Comprimento,
                Largura = item.Largura
            }.Inserir();
        }

        /// <summary>
        /// Keeps one HP_Gerador_Produto row per product by deleting any earlier row for the key and
        /// then inserting a new one with session, current server time, variant and signature. The
        /// memo column is not set here; Formar_Preco_Transmissao and Formar_Preco_Transporte fill
        /// it later by editing this row, so this must run first.
        /// </summary>
        private static void _Registrar_Criacao(ConexaoSqlClient objConexao, eTipo tipo, clsProduto produto, string sTAG)
        {
            objConexao.Executar_Sql("DELETE FROM HP_Gerador_Produto WHERE hpgerador_prod_fkey = '" + _Texto_Sql(produto.Pkey) + "'");

            SQLEdit objEdit = new SQLEdit();
            objEdit.AddNew("HP_Gerador_Produto", SQLEdit.eType.Tabela);
            objEdit.Fd("hpgerador_prod_fkey", produto.Pkey, SQLEdit.eSQLEdit_DataType.String, 0, false);
            objEdit.Fd("hpgerador_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Int, 0, false);
            // The Nativo type passes GETDATE() as a SQL expression rather than as quoted text, so
            // the date comes from the server clock.
            objEdit.Fd("hpgerador_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Nativo, 0, false);
            // Stores the enum's position: for example eTipo.Transporte is saved as 2 and
            // Alreraizada_OE as 4.
            objEdit.Fd("hpgerador_tipo", Convert.ToInt16(tipo), SQLEdit.eSQLEdit_DataType.Int, 0, false);
            objEdit.Fd("hpgerador_tag", sTAG, SQLEdit.eSQLEdit_DataType.String, 0, false);
            objEdit.CreateSQL();
            objConexao.Executar_Sql(objEdit.SQL);
        }

        /// <summary>
        /// Sets up a TextEdit as a right-aligned numeric field. The default mask groups thousands
        /// and shows no decimals, so 1234567 displays as 1,234,567 under en-US, and the value
        /// starts at 0. Each call attaches another set of event handlers, so it should run once per
        /// editor.
        /// </summary>
        public static void Ajustar_Campos_Numericos(TextEdit textEdit, bool bReadOnly, string sMascara = "#,###,###,##0")
        {
            textEdit.ReadOnly = bReadOnly;
            textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit.Properties.Mask.EditMask = sMascara;
            textEdit.EditValue = 0;

            // Selecting everything on focus and on click lets a typed number replace the current
            // value instead of being inserted into it.
            textEdit.GotFocus += new EventHandler((s, e) =>
            {
                textEdit.SelectAll();
            });

            textEdit.Click += new EventHandler((s, e) =>
            {
                textEdit.SelectAll();
            });

            // Marking Spin as handled keeps the up/down keys and the mouse wheel from changing the
            // number.
            textEdit.Spin += new SpinEventHandler((s, e) =>
            {
                e.Handled = true;
            });
        }

        /// <summary>
        /// Runs the range procedure for a material, closing type and reference value, and returns
        /// the fixed and percentage additions from the first row returned. With no rows both
        /// outputs are 0, so a missing range adds nothing.
        /// </summary>
        public static void _Pegar_Faixa_HP_MP_Tipo_Fechamento_Preco(ConexaoSqlClient objConexao, string sMP_Prod_Pkey, int Tipo_Fechamento_ID, decimal dValor_Referencia, out decimal dAdicional_Fixo, out decimal dAdicional_Percentual)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_HP_Util_Gerador_Pegar_Faixa_HP_MP_Tipo_Fechamento_Preco");
            sp.Adicionar_Parametro("@hpmptf_prod_fkey", SqlDbType.Char, sMP_Prod_Pkey);
            sp.Adicionar_Parametro("@hpmptf_hpfch_id", SqlDbType.Int, Tipo_Fechamento_ID);
            sp.Adicionar_Parametro("@valor_referencia", SqlDbType.Decimal, dValor_Referencia);
            objConexao.Carregar_Stored_Procedure(sp);

            // If the procedure returns several rows, only the first is read.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dAdicional_Fixo = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["hpmptfpr_adicional_fixo"]);
                dAdicional_Percentual = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["hpmptfpr_adicional_percentual"]);
            }
            else
            {
                dAdicional_Fixo = 0.0M;
                dAdicional_Percentual = 0.0M;
            }
        }

        /// <summary>
        /// Runs the quantity range procedure for a material and reference value, and returns an
        /// effective quantity and a price factor taken from the first row.
        /// </summary>
        public static void _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(ConexaoSqlClient objConexao, string sMP_Prod_Pkey, decimal dValor_Referencia, out decimal dQtde_efetiva, out decimal dFator)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_HP_Util_Gerador_HP_MP_Qtde_Precos_Efetivo");
            sp.Adicionar_Parametro("@hpmpqtde_prod_fkey", SqlDbType.Char, sMP_Prod_Pkey);
            sp.Adicionar_Parametro("@valor_referencia", SqlDbType.Decimal, dValor_Referencia);
            objConexao.Carregar_Stored_Procedure(sp);

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dQtde_efetiva = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["hpmpqtde_qtde_efetiva"]);
                dFator = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["hpmpqtde_fator"]);
            }
            else
            {
                dQtde_efetiva = 0.0M;
                dFator = 0.0M;
            }

            // A missing row or a stored 0 falls back to the reference itself, so a width of 280
            // with no range gives an effective quantity of 280.
            if (dQtde_efetiva == 0.0M)
            {
                dQtde_efetiva = dValor_Referencia;
            }

            // A missing or zero factor becomes 1, so multiplying a price by it never zeroes the
            // price; a stored 1.2 raises it by 20 percent.
            if (dFator == 0.0M)
            {
                dFator = 1.0M;
            }
        }

        /// <summary>
        /// Reads the price per millimetre of width for one material and closing type; callers
        /// multiply it by the width, so 300 mm at 0.05 gives 15.00.
        /// </summary>
        public static decimal _Pegar_Preco_Adicional_MM_Largura(ConexaoSqlClient objConexao, string sMP_Prod_Pkey, int Tipo_Fechamento_ID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT hpmptf_preco_adicional_mm_largura ");
            sb.Append("FROM HP_MP_Tipo_Fechamento WHERE");
            sb.Append("     hpmptf_prod_fkey = '" + _Texto_Sql(sMP_Prod_Pkey) + "'");
            sb.Append(" AND hpmptf_hpfch_id = " + Tipo_Fechamento_ID);

            // 0.0 is passed to Pegar_Campo as the second argument, and the result is converted to
            // decimal for the width addition.
            return Convert.ToDecimal(objConexao.Pegar_Campo(sb.ToString(), 0.0));
        }

        /// <summary>
        /// Entry point for an external connector. It registers a logon with the given database
        /// credentials and user key, then runs Novo. It does not throw on logon failure: it returns
        /// an Exception object and an empty key. It returns null whenever the logon succeeds, even
        /// when the dialog is cancelled, so the caller tells success from cancel by whether
        /// sProd_Pkey is empty.
        /// </summary>
        public static Exception Conector_Exibir_Gerador
            (
                string sSQL_Banco_Dados
                , string sSQL_Servidor
                , string sSQL_Usuario
                , string sSQL_Senha

                , string sCuse_Pkey
                , string sCust_Pkey

                , out string sProd_Pkey
            )
        {
            if (Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true) == false)
            {
                sProd_Pkey = string.Empty;

                return new Exception("Não foi possível registrar logon no conector.");
            }

            clsCliente objCliente = null;
            // A blank customer key sends a null customer to Novo. Otherwise a customer object is
            // built with only its ID set; nothing is loaded for it here.
            if (!Extensoes.IsNullOrWhiteSpace(sCust_Pkey))
            {
                objCliente = new clsCliente(null) { ID = sCust_Pkey };
            }

            clsProduto objProduto = DalriZo.Gerador.Util_Gerador.Novo(objCliente);
            if (objProduto != null)
            {
                sProd_Pkey = objProduto.Pkey;
            }
            else
            {
                sProd_Pkey = string.Empty;
            }

            return null;
        }

        /// <summary>
        /// Generates a Conjugada product from one material. The quantity the caller set is used as
        /// given, the unit is always "PC", no closing data is read, and the creation row is written
        /// with eTipo.Alreraizada and an empty signature. Prices are the quantity times each
        /// material price, rounded to cents, with no range factor.
        /// </summary>
        public static void Gerar_Produto_Conjugada(ConexaoSqlClient objConexao, Definicao_Alreraizada def, out clsProduto objProduto)
        {
            string sDescricao = def.Descricao;
            // [LARG] is filled with the width in "N0", then all dots and commas are removed from
            // the whole text, including any in the template itself. A width of 1200 becomes
            // "1,200" and then "1200" under any culture. [DESC_MP] is filled only afterwards, so
            // the material description keeps its own punctuation.
            sDescricao = sDescricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0"))
                                   .Replace(".", "")
                                   .Replace(",", "");            
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

            string sCodigo = def.Codigo;
            // Keeps only the part before the first "SEQ(", so "CJ-SEQ(5)" gives the prefix "CJ-".
            // This variant replaces no placeholders in the code, so the prefix is fixed text.
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));

            objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            StringBuilder sb = new StringBuilder();

            // Reuses a product only when its code starts with the prefix and its description is
            // exactly the generated one; the first row returned wins.
            sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%' AND prod_desc = '" + sDescricao.Replace("'", "''") + "'");

            DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

            // A reused product keeps its existing code and gets its description, unit, family,
            // fixed manufacturer and SPED type, and every tax field copied from the material. A
            // new product gets the same fields plus a freshly counted code.
            if (ds.Tables[0].Rows.Count > 0)
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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
                                                
                // The transaction starts right before Salvar, so the lookups above run outside it.
                // Product save, sheet changes and the creation row all commit together at
                // Transacao_Commit.
                objConexao.Transacao_Begin();                
                objProduto.Salvar();
            }
            else
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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

                // Counts every product whose code starts with the prefix and adds 1. With 7 such
                // products i is 8, which is then padded to the SEQ width. The count runs before
                // the transaction opens.
                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%')";
                int i = Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) + 1;
                string sComplemento = string.Empty;

                // The width is read from the template def.Codigo, not from the prefix. Only SEQ(4)
                // to SEQ(8) are recognised; any other marker leaves the suffix empty, so the new
                // code equals the prefix.
                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(4);
                }
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(5);
                }
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(6);
                }
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(7);
                }
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(8);
                }

                sCodigo = sCodigo + sComplemento;
                objProduto.Codigo = sCodigo;
                                
                objConexao.Transacao_Begin();                
                objProduto.Salvar();
            }

            // A reused product keeps its sheet but has all its items deleted, and a product
            // without a sheet gets a new non-phantom sheet linked to it. Either way, the items
            // inserted next replace the composition instead of adding to it.
            clsProduto_Ficha_Tecnica objFicha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                objFicha_Tecnica = objProduto.Ficha_Tecnica;
                objFicha_Tecnica.Conexao = objConexao;
                objFicha_Tecnica.Excluir_Itens();
            }
            else
            {
                objFicha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                objFicha_Tecnica.Fantasma = false;
                objFicha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(objFicha_Tecnica);
            }

            _Registrar_MP(objConexao, objFicha_Tecnica, def.Materia_Prima);
            // Conjugada products are logged with eTipo.Alreraizada and an empty signature.
            _Registrar_Criacao(objConexao, Util_Gerador.eTipo.Alreraizada, objProduto, string.Empty);
            
            // The cost and price updates below run after this commit, so they are outside the
            // transaction that saved the product.
            objConexao.Transacao_Commit(false);

            // Replacement cost is worked out from the sheet items just saved and written to the
            // product before the price tiers.
            decimal dCusto_Reposicao = objFicha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Conjugada()", "HP Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);

            // Pointing the material at objConexao and reloading each price attribute makes the
            // prices come from the database rather than from the copy the form held.
            def.Materia_Prima.Produto.Conexao = objConexao;
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
            decimal dPreco_01;
            // Price tier 1 is quantity times the material's Preco_01, rounded to 2 places away
            // from zero: 2.5 times 10.125 is 25.3125, which rounds to 25.31.
            dPreco_01 = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);

            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_02");
            decimal dPreco_02;
            dPreco_02 = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_02, 2, MidpointRounding.AwayFromZero);

            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_03");
            decimal dPreco_03;
            dPreco_03 = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_03, 2, MidpointRounding.AwayFromZero);

            decimal dPreco_Custo;
            // The cost tier is 95 percent of the replacement cost, rounded to 4 places: 123.4567
            // gives 117.283865, which rounds to 117.2839.
            dPreco_Custo = Math.Round(dCusto_Reposicao * Convert.ToDecimal(0.95), 4, MidpointRounding.AwayFromZero);

            // Tiers 1 to 3 come from the material's price lists 1 to 3, and tier 4 holds the
            // cost-based price.
            objProduto.Atualizar_Preco(1, dPreco_01, "Util_Gerador.Gerar_Produto_Conjugada()", "HP Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(2, dPreco_02, "Util_Gerador.Gerar_Produto_Conjugada()", "HP Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(3, dPreco_03, "Util_Gerador.Gerar_Produto_Conjugada()", "HP Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Gerar_Produto_Conjugada()", "HP Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
        }

        /// <summary>
        /// Generates a round belt. The quantity is set equal to the length, [COMP] goes into both
        /// code and description as a separator-free number, the signature is empty, and prices may
        /// be raised by the percentage from the closing-type range.
        /// </summary>
        public static void Gerar_Produto_Redonda(ConexaoSqlClient objConexao, Definicao_Redonda def, out clsProduto objProduto)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT hpfch_sigla, hpfch_nome, hpmptf_adicao_comprimento ");
            sb.Append("FROM HP_Tipo_Fechamento ");
            sb.Append("LEFT JOIN HP_MP_Tipo_Fechamento ON hpfch_id = hpmptf_hpfch_id ");
            // A row must exist for this closing type and material, because Rows[0] is read without
            // a check; without one an exception is raised before anything is saved.
            sb.Append("WHERE hpfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            sb.Append("    AND hpmptf_prod_fkey = '" + _Texto_Sql(def.Materia_Prima.Produto.Pkey) + "'");

            DataSet dsFechamento = objConexao.Carregar_DataSet(sb.ToString());
            string sTipo_Fechamento_Sigla = dsFechamento.Tables[0].Rows[0]["hpfch_sigla"].ToString().Trim();
            string sTipo_Fechamento_Nome = dsFechamento.Tables[0].Rows[0]["hpfch_nome"].ToString().Trim();
            Decimal dTipo_Fechamento_Adicional_Comprimento = Convert.ToDecimal(dsFechamento.Tables[0].Rows[0]["hpmptf_adicao_comprimento"]);
            
            // The length itself becomes the quantity, so a length of 1.25 gives a quantity of 1.25
            // for the sheet and for pricing.
            def.Materia_Prima.Quantidade = def.Materia_Prima.Comprimento;

            string sDescricao = def.Descricao;
            // "N3" followed by removal of dots and commas leaves only digits: 1.25 becomes "1.250"
            // and then "1250", and 12 becomes "12000". Every dot and comma in the template text is
            // removed as well.
            sDescricao = sDescricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N3"))
                                    .Replace(".", "")
                                    .Replace(",", "");
            sDescricao = sDescricao.Replace("[SIGLA_FECH]", sTipo_Fechamento_Sigla);
            sDescricao = sDescricao.Replace("[NOME_FECH]", sTipo_Fechamento_Nome);
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

            string sCodigo = def.Codigo;
            // The code gets the same digit-only length, then the closing sigla and name, which are
            // inserted after the removal and so keep their own punctuation.
            sCodigo = sCodigo.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N3"))
                                    .Replace(".", "")
                                    .Replace(",", "")
                                    .Replace("[SIGLA_FECH]", sTipo_Fechamento_Sigla)
                                    .Replace("[NOME_FECH]", sTipo_Fechamento_Nome);
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));

            objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            sb = new StringBuilder();

            sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%' AND prod_desc = '" + sDescricao.Replace("'", "''") + "'");

            DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

            if (ds.Tables[0].Rows.Count > 0)
            {
                // The reused product keeps its stored code; only a newly created product gets a
                // freshly counted sequence suffix.
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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
            else
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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

                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%')";
                int i = Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) + 1;
                string sComplemento = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(4);
                }
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(5);
                }
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(6);
                }
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(7);
                }
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(8);
                }

                sCodigo = sCodigo + sComplemento;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            clsProduto_Ficha_Tecnica objFicha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                objFicha_Tecnica = objProduto.Ficha_Tecnica;
                objFicha_Tecnica.Conexao = objConexao;
                objFicha_Tecnica.Excluir_Itens();
            }
            else
            {
                objFicha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                objFicha_Tecnica.Fantasma = false;
                objFicha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(objFicha_Tecnica);
            }

            _Registrar_MP(objConexao, objFicha_Tecnica, def.Materia_Prima);
            // Definicao_Redonda.Pegar_TAG returns an empty string, so the stored signature is
            // empty.
            _Registrar_Criacao(objConexao, Util_Gerador.eTipo.Correia_Redonda, objProduto, def.Pegar_TAG());

            objConexao.Transacao_Commit(false);

            decimal dCusto_Reposicao = objFicha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Redonda()", "HP Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);

            def.Materia_Prima.Produto.Conexao = objConexao;
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
            decimal dPreco_01;
            dPreco_01 = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);

            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_02");
            decimal dPreco_02;
            dPreco_02 = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_02, 2, MidpointRounding.AwayFromZero);

            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_03");
            decimal dPreco_03;
            dPreco_03 = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_03, 2, MidpointRounding.AwayFromZero);

            decimal dFator;
            // The reference value is the quantity times 1000, so 1.25 becomes 1250. The percentage
            // output is written into dFator, and the fixed output goes into the local named
            // dValor_Referencia.
            _Pegar_Faixa_HP_MP_Tipo_Fechamento_Preco(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0), def.Materia_Prima.Quantidade * 1000, out decimal dValor_Referencia, out dFator);
            // A positive percentage raises each of the three list prices: 10 multiplies by 1.10,
            // so 25.31 becomes 27.841, which rounds to 27.84. Zero or a negative value leaves them
            // unchanged, and the cost tier is never adjusted.
            if (dFator > 0.0M)
            {
                dPreco_01 = Math.Round(dPreco_01 * (1 + (dFator / 100)), 2, MidpointRounding.AwayFromZero);
                dPreco_02 = Math.Round(dPreco_02 * (1 + (dFator / 100)), 2, MidpointRounding.AwayFromZero);
                dPreco_03 = Math.Round(dPreco_03 * (1 + (dFator / 100)), 2, MidpointRounding.AwayFromZero);
            }

            decimal dPreco_Custo;
            dPreco_Custo = Math.Round(dCusto_Reposicao * Convert.ToDecimal(0.95), 4, MidpointRounding.AwayFromZero);

            objProduto.Atualizar_Preco(1, dPreco_01, "Util_Gerador.Gerar_Produto_Redonda()", "HP Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(2, dPreco_02, "Util_Gerador.Gerar_Produto_Redonda()", "HP Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(3, dPreco_03, "Util_Gerador.Gerar_Produto_Redonda()", "HP Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Gerar_Produto_Redonda()", "HP Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);
        }

        /// <summary>
        /// Generates an Alreraizada product. The width keeps its separators in the description, the
        /// quantity is rounded up to a whole number, the unit comes from def.UN, and the creation
        /// row has an empty signature.
        /// </summary>
        public static void Gerar_Produto_Alreraizada(ConexaoSqlClient objConexao, Definicao_Alreraizada def, out clsProduto objProduto)
        {
            string sDescricao = def.Descricao;
            // "#,##0.#" keeps the culture's separators and at most one decimal, and nothing is
            // removed afterwards: 1200 gives "1,200" and 1200.5 gives "1,200.5" under en-US.
            sDescricao = sDescricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("#,##0.#"));
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

            string sCodigo = def.Codigo;
            // No placeholder is replaced in the code, so the prefix is the template text before
            // "SEQ(".
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));

            // Rounds up before saving and pricing, so 2.1 becomes 3 while 3 stays 3. The sheet
            // item and the prices both use the rounded quantity.
            def.Materia_Prima.Quantidade = Math.Ceiling(def.Materia_Prima.Quantidade);

            objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%' AND prod_desc = '" + sDescricao.Replace("'", "''") + "'");

            DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

            if (ds.Tables[0].Rows.Count > 0)
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                // This is the only variant that takes the unit from the definition; the others
                // always use "PC".
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = def.UN };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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
            else
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = def.UN };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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

                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%')";
                int i = Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) + 1;
                string sComplemento = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(4);
                }
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(5);
                }
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(6);
                }
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(7);
                }
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(8);
                }

                sCodigo = sCodigo + sComplemento;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            clsProduto_Ficha_Tecnica objFicha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                objFicha_Tecnica = objProduto.Ficha_Tecnica;
                objFicha_Tecnica.Conexao = objConexao;
                objFicha_Tecnica.Excluir_Itens();
            }
            else
            {
                objFicha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                objFicha_Tecnica.Fantasma = false;
                objFicha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(objFicha_Tecnica);
            }

            _Registrar_MP(objConexao, objFicha_Tecnica, def.Materia_Prima);
            // Alreraizada products are logged with an empty signature.
            _Registrar_Criacao(objConexao, Util_Gerador.eTipo.Alreraizada, objProduto, string.Empty);

            objConexao.Transacao_Commit(false);

            decimal dCusto_Reposicao = objFicha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Alreraizada()", "HP Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);

            def.Materia_Prima.Produto.Conexao = objConexao;
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
            decimal dPreco_01;
            dPreco_01 = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);

            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_02");
            decimal dPreco_02;
            dPreco_02 = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_02, 2, MidpointRounding.AwayFromZero);

            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_03");
            decimal dPreco_03;
            dPreco_03 = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_03, 2, MidpointRounding.AwayFromZero);

            decimal dPreco_Custo;
            dPreco_Custo = Math.Round(dCusto_Reposicao * Convert.ToDecimal(0.95), 4, MidpointRounding.AwayFromZero);

            objProduto.Atualizar_Preco(1, dPreco_01, "Util_Gerador.Gerar_Produto_Alreraizada()", "HP Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(2, dPreco_02, "Util_Gerador.Gerar_Produto_Alreraizada()", "HP Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(3, dPreco_03, "Util_Gerador.Gerar_Produto_Alreraizada()", "HP Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Gerar_Produto_Alreraizada()", "HP Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);
        }

        /// <summary>
        /// Generates an Alreraizada_OE product. Closing data is written back into def, the quantity
        /// becomes an area that includes the closing extra length, the technical text includes the
        /// closing lines, and prices use an effective width from the range table plus a
        /// per-millimetre width addition.
        /// </summary>
        public static void Gerar_Produto_Alreraizada_OE(ConexaoSqlClient objConexao, Definicao_Alreraizada_OE def, out clsProduto objProduto)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT hpfch_sigla, hpfch_nome, hpmptf_adicao_comprimento ");
            sb.Append("FROM HP_Tipo_Fechamento ");
            sb.Append("LEFT JOIN HP_MP_Tipo_Fechamento ON hpfch_id = hpmptf_hpfch_id ");
            sb.Append("WHERE hpfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            sb.Append("    AND hpmptf_prod_fkey = '" + _Texto_Sql(def.Materia_Prima.Produto.Pkey) + "'");

            DataSet dsFechamento = objConexao.Carregar_DataSet(sb.ToString());
            // These fields are stored on def because Pegar_Descricao_Tecnica reads them when the
            // product is filled in below.
            def.Tipo_Fechamento_Sigla = dsFechamento.Tables[0].Rows[0]["hpfch_sigla"].ToString().Trim();
            def.Tipo_Fechamento_Nome = dsFechamento.Tables[0].Rows[0]["hpfch_nome"].ToString().Trim();
            def.Tipo_Fechamento_Adicional_Comprimento = Convert.ToDecimal(dsFechamento.Tables[0].Rows[0]["hpmptf_adicao_comprimento"]);
            
            // The quantity is (length + closing extra) times width divided by 1,000,000, rounded
            // to 3 places: (1000 + 50) times 300 gives 315000, which becomes 0.315.
            def.Materia_Prima.Quantidade = Math.Round(((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * def.Materia_Prima.Largura) / 1000000, 3, MidpointRounding.AwayFromZero);

            string sDescricao = def.Descricao;

            // Width and length go in as "N0" with dots and commas removed, so a width of 1200
            // becomes "1200". Sigla, name and material description are filled afterwards and keep
            // their punctuation.
            sDescricao = sDescricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0"))
                                    .Replace(".", "")
                                    .Replace(",", "");
            sDescricao = sDescricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0"))
                                    .Replace(".", "")
                                    .Replace(",", "");
            sDescricao = sDescricao.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
            sDescricao = sDescricao.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

            string sCodigo = def.Codigo;
            sCodigo = sCodigo.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0"))
                                    .Replace(".", "")
                                    .Replace(",", "");
            sCodigo = sCodigo.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0"))
                                    .Replace(".", "")
                                    .Replace(",", "")
                                    .Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla)
                                    .Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
            // The prefix is taken after the placeholders are filled, so it holds the actual width,
            // length and closing text, for example "OE1200X3000S1" for a template starting
            // "OE[LARG]X[COMP][SIGLA_FECH]".
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));

            objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            sb = new StringBuilder();

            sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%' AND prod_desc = '" + sDescricao.Replace("'", "''") + "'");

            DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

            if (ds.Tables[0].Rows.Count > 0)
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;
                // The technical text is built from the closing fields filled at the start of this
                // method.
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sDescricao);
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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
            else
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sDescricao);
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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

                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%')";
                int i = Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) + 1;
                string sComplemento = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(4);
                }
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(5);
                }
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(6);
                }
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(7);
                }
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(8);
                }

                sCodigo = sCodigo + sComplemento;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            clsProduto_Ficha_Tecnica objFicha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                objFicha_Tecnica = objProduto.Ficha_Tecnica;
                objFicha_Tecnica.Conexao = objConexao;
                objFicha_Tecnica.Excluir_Itens();
            }
            else
            {
                objFicha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                objFicha_Tecnica.Fantasma = false;
                objFicha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(objFicha_Tecnica);
            }

            _Registrar_MP(objConexao, objFicha_Tecnica, def.Materia_Prima);
            // Definicao_Alreraizada_OE.Pegar_TAG returns an empty string, so the signature is
            // empty here as well.
            _Registrar_Criacao(objConexao, Util_Gerador.eTipo.Alreraizada_OE, objProduto, def.Pegar_TAG());

            objConexao.Transacao_Commit(false);

            decimal dCusto_Reposicao = objFicha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "HP Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);

            def.Materia_Prima.Produto.Conexao = objConexao;
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_02");
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_03");

            decimal dQtde_Preco;
            decimal dFator;
            // The width is the reference, and the range table may replace it with an effective
            // width; with no range the width itself is used. Only the effective quantity enters
            // the price below.
            _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(objConexao, def.Materia_Prima.Produto.Pkey, def.Materia_Prima.Largura, out dQtde_Preco, out dFator);

            // Price area uses the effective width instead of the real one: a length of 1000, extra
            // 50 and effective width 320 give 1050 times 320 divided by 1,000,000, which is 0.336.
            // The saved sheet quantity still uses the real width.
            decimal dMP_Quantidade = Math.Round(((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * dQtde_Preco) / 1000000, 3, MidpointRounding.AwayFromZero);

            decimal dPreco_01;
            dPreco_01 = Math.Round(dMP_Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);

            decimal dPreco_02;
            dPreco_02 = Math.Round(dMP_Quantidade * def.Materia_Prima.Produto.Preco_02, 2, MidpointRounding.AwayFromZero);

            decimal dPreco_03;
            dPreco_03 = Math.Round(dMP_Quantidade * def.Materia_Prima.Produto.Preco_03, 2, MidpointRounding.AwayFromZero);

            decimal dPreco_Adicional_MM = _Pegar_Preco_Adicional_MM_Largura(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));

            // Adicionar preço adicional por milímetro (PC/SH)
            decimal dPreco_Adicional_MM_Largura = Math.Round(def.Materia_Prima.Largura * dPreco_Adicional_MM, 2, MidpointRounding.AwayFromZero);
            // Width 300 at 0.05 per millimetre adds 15.00 to each of the three list tiers; the
            // cost tier gets no addition.
            dPreco_01 = dPreco_01 + dPreco_Adicional_MM_Largura;
            dPreco_02 = dPreco_02 + dPreco_Adicional_MM_Largura;
            dPreco_03 = dPreco_03 + dPreco_Adicional_MM_Largura;

            decimal dPreco_Custo;
            dPreco_Custo = Math.Round(dCusto_Reposicao * Convert.ToDecimal(0.95), 4, MidpointRounding.AwayFromZero);

            objProduto.Atualizar_Preco(1, dPreco_01, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "HP Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(2, dPreco_02, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "HP Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(3, dPreco_03, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "HP Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);
            objProduto.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "HP Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);
        }

        /// <summary>
        /// Generates a Transmissao product. It works like the Alreraizada_OE variant up to the
        /// commit, but keeps the quantity at 6 decimals and hands pricing to
        /// Formar_Preco_Transmissao, which also writes a memo of the calculation.
        /// </summary>
        public static void Gerar_Produto_Transmissao(ConexaoSqlClient objConexao, Definicao_Transmissao def, out clsProduto objProduto)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT hpfch_sigla, hpfch_nome, hpmptf_adicao_comprimento ");
            sb.Append("FROM HP_Tipo_Fechamento ");
            sb.Append("LEFT JOIN HP_MP_Tipo_Fechamento ON hpfch_id = hpmptf_hpfch_id ");
            sb.Append("WHERE hpfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            sb.Append("    AND hpmptf_prod_fkey = '" + _Texto_Sql(def.Materia_Prima.Produto.Pkey) + "'");

            DataSet dsFechamento = objConexao.Carregar_DataSet(sb.ToString());
            def.Tipo_Fechamento_Sigla = dsFechamento.Tables[0].Rows[0]["hpfch_sigla"].ToString().Trim();
            def.Tipo_Fechamento_Nome = dsFechamento.Tables[0].Rows[0]["hpfch_nome"].ToString().Trim();
            def.Tipo_Fechamento_Adicional_Comprimento = Convert.ToDecimal(dsFechamento.Tables[0].Rows[0]["hpmptf_adicao_comprimento"]);

            // Six decimals keep small areas exact: (1000 + 50) times 25 divided by 1,000,000 is
            // 0.02625, which 3 decimals would round to 0.026.
            def.Materia_Prima.Quantidade = Math.Round(((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * def.Materia_Prima.Largura / 1000000), 6, MidpointRounding.AwayFromZero);
            
            string sDescricao = def.Descricao;

            sDescricao = sDescricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0"))
                                    .Replace(".", "")
                                    .Replace(",", "");
            sDescricao = sDescricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0"))
                                    .Replace(".", "")
                                    .Replace(",", "");
            sDescricao = sDescricao.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
            sDescricao = sDescricao.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

            string sCodigo = def.Codigo;
            sCodigo = sCodigo.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0"))
                                    .Replace(".", "")
                                    .Replace(",", "");
            sCodigo = sCodigo.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0"))
                                    .Replace(".", "")
                                    .Replace(",", "")
                                    .Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla)
                                    .Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));

            objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            sb = new StringBuilder();
            
            sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%' AND prod_desc = '" + sDescricao.Replace("'", "''") + "'");

            DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

            if (ds.Tables[0].Rows.Count > 0)
            {
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();

                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sDescricao);
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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
            else
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sDescricao);
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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

                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%')";
                int i = Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) + 1;
                string sComplemento = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(4);
                }
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(5);
                }
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(6);
                }
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(7);
                }
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(8);
                }

                sCodigo = sCodigo + sComplemento;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            clsProduto_Ficha_Tecnica objFicha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                objFicha_Tecnica = objProduto.Ficha_Tecnica;
                objFicha_Tecnica.Conexao = objConexao;
                objFicha_Tecnica.Excluir_Itens();
            }
            else
            {
                objFicha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                objFicha_Tecnica.Fantasma = false;
                objFicha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(objFicha_Tecnica);
            }

            _Registrar_MP(objConexao, objFicha_Tecnica, def.Materia_Prima);
            _Registrar_Criacao(objConexao, Util_Gerador.eTipo.Transmissao, objProduto, def.Pegar_TAG());

            objConexao.Transacao_Commit(false);

            decimal dCusto_Reposicao = objFicha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Transmissao()", "HP Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);

            // Runs after the commit because it edits the HP_Gerador_Produto row that
            // _Registrar_Criacao inserted inside the transaction.
            Formar_Preco_Transmissao(objConexao, def, objProduto, dCusto_Reposicao);
        }

        /// <summary>
        /// Prices a Transmissao product. Each list tier is material price times range factor times
        /// quantity, plus width times the per-millimetre price. The steps are written to a memo
        /// that is saved in hpgerador_memo.
        /// </summary>
        private static void Formar_Preco_Transmissao(ConexaoSqlClient objConexao, Definicao_Transmissao def, clsProduto objProduto_Acabado, decimal dCusto_Reposicao)
        {
            // Keeps the material's own connection when it is open and otherwise switches the
            // material to objConexao before the price attributes are loaded.
            if (def.Materia_Prima.Produto.Conexao.Conexao.State != ConnectionState.Open)
            {
                def.Materia_Prima.Produto.Conexao = objConexao;
            }

            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_02");
            def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_03");
            
            StringBuilder sbMemo = new StringBuilder();
            
            decimal dFator;
            // The quantity is the reference for the factor; with no range, or a stored 0, the
            // factor is 1.
            _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(objConexao, def.Materia_Prima.Produto.Pkey, def.Materia_Prima.Quantidade, out decimal dQtde_Efetiva, out dFator);

            // Tier 1 subtotal (A): 40.00 times factor 1.2 times quantity 0.315 is 15.12, rounded
            // to 2 places.
            decimal dSubTotal_MP_PC = Math.Round((def.Materia_Prima.Produto.Preco_01 * dFator) * def.Materia_Prima.Quantidade, 2, MidpointRounding.AwayFromZero);
            // Keeps the tier-1 value from before the width addition so the memo can show (A) apart
            // from the total.
            decimal dSubTotal_MP_PR = dSubTotal_MP_PC;

            decimal dSubTotal_MP_SH = Math.Round((def.Materia_Prima.Produto.Preco_02 * dFator) * def.Materia_Prima.Quantidade, 2, MidpointRounding.AwayFromZero);

            decimal dSubTotal_MP_PR_PR = Math.Round((def.Materia_Prima.Produto.Preco_03 * dFator) * def.Materia_Prima.Quantidade, 2, MidpointRounding.AwayFromZero);

            sbMemo.AppendLine("HP GERADOR DE PRODUTOS - FORMAÇÃO PREÇO TRANSMISSÃO");
            sbMemo.AppendLine("[MATÉRIA-PRIMA]");
            sbMemo.AppendLine(string.Format("QTDE: {0}", def.Materia_Prima.Quantidade));
            sbMemo.AppendLine(string.Format("FATOR: {0}", dFator));
            sbMemo.AppendLine(string.Format("PREÇO: {0:C4}", def.Materia_Prima.Produto.Preco_01));
            sbMemo.AppendLine(string.Format(">>(A) SUBTOTAL: ({0:C4} * {1}) * {2} = {3:C4}", def.Materia_Prima.Produto.Preco_01, dFator, def.Materia_Prima.Quantidade, dSubTotal_MP_PC));

            // Adicional por milímetro (PC/SH)
            decimal dPreco_Adicional_MM = _Pegar_Preco_Adicional_MM_Largura(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            // Width addition (B): 300 mm times 0.05 is 15.00, and the same amount goes into all
            // three tiers.
            decimal dSubTotal_Alicional_MM = Math.Round(def.Materia_Prima.Largura * dPreco_Adicional_MM, 2, MidpointRounding.AwayFromZero);
            sbMemo.AppendLine(string.Format("PREÇO ADICIONAL POR LARGURA: {0:C4}", dPreco_Adicional_MM));
            sbMemo.AppendLine(string.Format(">>(B) SUBTOTAL ADICIONAL FECHAMENTO: {0} * {1:C4} = {2:C2}", def.Materia_Prima.Largura, dPreco_Adicional_MM, dSubTotal_Alicional_MM));

            // Each tier is rounded again after the addition, so with the numbers above tier 1
            // becomes 15.12 + 15.00 = 30.12.
            dSubTotal_MP_PC = Math.Round(dSubTotal_MP_PC + dSubTotal_Alicional_MM, 2, MidpointRounding.AwayFromZero);
            dSubTotal_MP_SH = Math.Round(dSubTotal_MP_SH + dSubTotal_Alicional_MM, 2, MidpointRounding.AwayFromZero);
            dSubTotal_MP_PR_PR = Math.Round(dSubTotal_MP_PR_PR + dSubTotal_Alicional_MM, 2, MidpointRounding.AwayFromZero);

            // The memo records only tier 1; tiers 2 and 3 follow the same steps with their own
            // material price.
            sbMemo.AppendLine(string.Format("TOTAL: (A) {0:C4} + (B) {1:C4} = {2:C2}", dSubTotal_MP_PR, dSubTotal_Alicional_MM, dSubTotal_MP_PC));

            decimal dPreco_Custo;
            dPreco_Custo = Math.Round(dCusto_Reposicao * Convert.ToDecimal(0.95), 4, MidpointRounding.AwayFromZero);

            objProduto_Acabado.Atualizar_Preco(1, dSubTotal_MP_PC, "Util_Gerador.Gerar_Produto_Transmissao()", "HP Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);
            objProduto_Acabado.Atualizar_Preco(2, dSubTotal_MP_SH, "Util_Gerador.Gerar_Produto_Transmissao()", "HP Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);
            objProduto_Acabado.Atualizar_Preco(3, dSubTotal_MP_PR_PR, "Util_Gerador.Gerar_Produto_Transmissao()", "HP Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);
            objProduto_Acabado.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Gerar_Produto_Transmissao()", "HP Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);

            // Writes the memo into the row created by _Registrar_Criacao, selected by product key,
            // so that row must already exist.
            SQLEdit objGerador = new SQLEdit();
            objGerador.Edit("HP_Gerador_Produto", "WHERE hpgerador_prod_fkey = '" + _Texto_Sql(objProduto_Acabado.Pkey) + "'", SQLEdit.eType.Tabela);
            objGerador.Fd("hpgerador_memo", sbMemo.ToString(), SQLEdit.eSQLEdit_DataType.String, 0, false);
            objGerador.CreateSQL();
            objConexao.Executar_Sql(objGerador.SQL);
        }

        /// <summary>
        /// Generates a conveyor product from a base belt and optional accessories. It computes each
        /// accessory's quantity, builds the signature from those quantities, looks for an existing
        /// product with the same code prefix, description and signature, saves every material line
        /// to the sheet, and prices the product in Formar_Preco_Transporte. The closing fields of
        /// def are filled here before Pegar_Descricao_Tecnica reads them.
        /// </summary>
        public static void Gerar_Produto_Transporte(ConexaoSqlClient objConexao, Definicao_Transporte def, out clsProduto objProduto)
        {
            // Materia-Prima
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT hpfch_sigla, hpfch_nome, hpmptf_adicao_comprimento ");
            sb.Append("FROM HP_Tipo_Fechamento ");
            sb.Append("LEFT JOIN HP_MP_Tipo_Fechamento ON hpfch_id = hpmptf_hpfch_id ");
            sb.Append("WHERE hpfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            sb.Append("    AND hpmptf_prod_fkey = '" + _Texto_Sql(def.Materias_Prima[0].Produto.Pkey) + "'");

            DataSet dsFechamento = objConexao.Carregar_DataSet(sb.ToString());
            string sTipo_Fechamento_Sigla = dsFechamento.Tables[0].Rows[0]["hpfch_sigla"].ToString().Trim();
            string sTipo_Fechamento_Nome = dsFechamento.Tables[0].Rows[0]["hpfch_nome"].ToString().Trim();
            Decimal dTipo_Fechamento_Adicional_Comprimento = Convert.ToDecimal(dsFechamento.Tables[0].Rows[0]["hpmptf_adicao_comprimento"]);

            def.Tipo_Fechamento_Sigla = sTipo_Fechamento_Sigla;
            def.Tipo_Fechamento_Nome = sTipo_Fechamento_Nome;
            def.Tipo_Fechamento_Adicional_Comprimento = dTipo_Fechamento_Adicional_Comprimento;
            // Base quantity is (length + closing extra) times width divided by 1,000,000, rounded
            // to 3 places, the same area rule as the OE variant.
            def.Materias_Prima[0].Quantidade = Math.Round(((def.Materias_Prima[0].Comprimento + dTipo_Fechamento_Adicional_Comprimento) * def.Materias_Prima[0].Largura) / 1000000, 3, MidpointRounding.AwayFromZero);

            string sDescricao = def.Descricao;
            
            sDescricao = sDescricao.Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0"))
                                   .Replace(".", "")
                                   .Replace(",", "");
            
            sDescricao = sDescricao.Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0"))
                                   .Replace(".", "")
                                   .Replace(",", "");
            
            sDescricao = sDescricao.Replace("[SIGLA_FECH]", sTipo_Fechamento_Sigla);
            sDescricao = sDescricao.Replace("[NOME_FECH]", sTipo_Fechamento_Nome);
            sDescricao = sDescricao.Replace("[DESC_MP]", def.Materias_Prima[0].Produto.Descricao);

            // The suffix is appended before the lookup, so the same belt with and without
            // accessories counts as two different products.
            if (def.Possui_Acessorios == true)
            {
                sDescricao = sDescricao + " COM ACESSÓRIOS";
            }

            // The dot and comma removal runs once after [LARG] and again after [COMP], so
            // punctuation in the template and in both numbers disappears. Sigla and name are
            // filled last and keep theirs.
            string sCodigo = def.Codigo.Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0"))
                                    .Replace(".", "")
                                    .Replace(",", "")
                                    .Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0"))
                                    .Replace(".", "")
                                    .Replace(",", "")
                                    .Replace("[SIGLA_FECH]", sTipo_Fechamento_Sigla)
                                    .Replace("[NOME_FECH]", sTipo_Fechamento_Nome);
            sCodigo = sCodigo.CALTARIX_Pegar_Esquerda(sCodigo.IndexOf("SEQ("));

            // Guia
            Util_MP_Item objMP_Guia = def.Pegar_MP_Guia();
            if (objMP_Guia != null)
            {
                // c counts the chosen Guia positions, from 0 to 6.
                int c = 0;
                if (objMP_Guia.Guia_Superior_Esquerda == true) { c = c + 1; }
                if (objMP_Guia.Guia_Superior_Centro == true) { c = c + 1; }
                if (objMP_Guia.Guia_Superior_Direita == true) { c = c + 1; }
                if (objMP_Guia.Guia_Inferior_Esquerda == true) { c = c + 1; }
                if (objMP_Guia.Guia_Inferior_Centro == true) { c = c + 1; }
                if (objMP_Guia.Guia_Inferior_Direita == true) { c = c + 1; }

                // Guia length is (base length + closing extra) times the number of positions,
                // divided by 1000: (2000 + 100) times 2 is 4200, which gives 4.2. With no position
                // chosen the quantity is 0.
                objMP_Guia.Quantidade = ((def.Materias_Prima[0].Comprimento + dTipo_Fechamento_Adicional_Comprimento) * c);
                objMP_Guia.Quantidade = Math.Round(objMP_Guia.Quantidade / 1000, 3, MidpointRounding.AwayFromZero);
            }

            // Sanfona
            Util_MP_Item objMP_Sanfona = def.Pegar_MP_Sanfona();
            if (objMP_Sanfona != null)
            {
                // Sanfona uses a fixed 500 extra instead of the closing extra, and c counts the
                // chosen sides, from 0 to 2.
                decimal dAdicionalSanfona = 500;

                int c = 0;
                if (objMP_Sanfona.Sanfona_Esquerda == true) c = c + 1;
                if (objMP_Sanfona.Sanfona_Direita == true) c = c + 1;

                // (2000 + 500) times 2 sides is 5000, which becomes 5 after division by 1000 and
                // rounding to 3 places.
                objMP_Sanfona.Quantidade = ((def.Materias_Prima[0].Comprimento + dAdicionalSanfona) * c);
                objMP_Sanfona.Quantidade = Math.Round(objMP_Sanfona.Quantidade / 1000, 3, MidpointRounding.AwayFromZero);
            }

            // Talisca
            Util_MP_Item objMP_Talisca = def.Pegar_MP_Talisca();
            if (objMP_Talisca != null)
            {
                // The entered Quantidade is read as a piece count and replaced in place by count
                // times piece size divided by 1000: 10 pieces of 250 give 2.5. A second call with
                // the same definition object would multiply the converted value again.
                objMP_Talisca.Quantidade = (objMP_Talisca.Quantidade * objMP_Talisca.Talisca_Tamanho) / 1000;
                objMP_Talisca.Quantidade = Math.Round(objMP_Talisca.Quantidade, 3, MidpointRounding.AwayFromZero);
            }

            // The signature is built only now because it includes the accessory quantities
            // computed just above.
            string sTAG = def.Pegar_TAG();

            objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            // Joining HP_Gerador_Produto makes the match also need the same stored signature,
            // unlike the other variants, which match on code prefix and description only.
            sb = new StringBuilder();
            sb.Append("SELECT prod_pkey ");
            sb.Append("FROM HP_Gerador_Produto ");
            sb.Append("INNER JOIN Product ON hpgerador_prod_fkey = prod_pkey ");
            sb.Append("WHERE");
            sb.Append("    prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%'");
            sb.Append("    AND prod_desc = '" + sDescricao.Replace("'", "''") + "'");
            // The signature is compared as exact text, so any formatting difference in Pegar_TAG
            // prevents reuse.
            sb.Append("    AND hpgerador_tag = '" + sTAG.Replace("'", "''") + "'");
            sb.Append("");

            DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

            if (ds.Tables[0].Rows.Count > 0)
            {
                // On reuse the product keeps its code, and its technical text and fiscal fields
                // are refreshed from the base material.
                objProduto.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
                objProduto.Carregar();
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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
            else
            {
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);
                objProduto.Apelido = sDescricao;
                objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                objProduto.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
                objProduto.Fabricante = new clsFabricante(null) { ID = "010074" };
                objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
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

                string sSQL = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + sCodigo.Replace("'", "''") + "%')";
                int i = Convert.ToInt32(objConexao.Pegar_Campo(sSQL)) + 1;
                string sComplemento = string.Empty;

                if (def.Codigo.IndexOf("SEQ(4)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(4);
                }
                else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(5);
                }
                else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(6);
                }
                else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(7);
                }
                else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
                {
                    sComplemento = i.ToString().CALTARIX_Preencher_Zeros(8);
                }

                sCodigo = sCodigo + sComplemento;
                objProduto.Codigo = sCodigo;

                objConexao.Transacao_Begin();
                objProduto.Salvar();
            }

            clsProduto_Ficha_Tecnica objFicha_Tecnica;

            if (objProduto.Ficha_Tecnica != null)
            {
                objFicha_Tecnica = objProduto.Ficha_Tecnica;
                objFicha_Tecnica.Conexao = objConexao;
                objFicha_Tecnica.Excluir_Itens();
            }
            else
            {
                objFicha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                objFicha_Tecnica.Fantasma = false;
                objFicha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(objFicha_Tecnica);
            }

            // Every line is inserted in list order, the base belt and each accessory, each with
            // the quantity computed above.
            foreach (Util_MP_Item item in def.Materias_Prima)
            {
                _Registrar_MP(objConexao, objFicha_Tecnica, item);
            }
            
            // The stored signature is the same text used in the lookup, so a later run with
            // identical settings finds this product again.
            _Registrar_Criacao(objConexao, Util_Gerador.eTipo.Transporte, objProduto, sTAG);

            objConexao.Transacao_Commit(false);

            decimal dCusto_Reposicao = objFicha_Tecnica.Pegar_Custo_Reposicao_Itens();
            objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Formar_Preco_Transporte()", "HP Gerador de Produtos - Transporte", Util.Sessao.Sessao_Atual.Build);

            // Pricing runs after the commit and writes its memo into the creation row saved above.
            Formar_Preco_Transporte(objConexao, objProduto, def, dCusto_Reposicao);
        }

        /// <summary>
        /// Prices a conveyor product as the sum of seven parts per tier: base material (A), width
        /// addition (B), fixed labour from the closing range (C), Talisca (D), Guia (E), Grampo (F)
        /// and Sanfona (G). Only (A) and the Talisca and Guia parts use a range factor, (B) and (C)
        /// are the same for every tier, and each tier is rounded once at the end.
        /// </summary>
        private static void Formar_Preco_Transporte(ConexaoSqlClient objConexao, clsProduto objProduto_Acabado, Definicao_Transporte def, decimal dCusto_Reposicao)
        {
            clsProduto objMP = def.Materias_Prima[0].Produto;

            // Keeps the base material's own connection when it is open and otherwise switches it
            // to objConexao before its prices are loaded.
            if (objMP.Conexao.Conexao.State != ConnectionState.Open)
            {
                objMP.Conexao = objConexao;
            }

            objMP.Carregar_Atributo(objMP, "Preco_01");
            objMP.Carregar_Atributo(objMP, "Preco_02");
            objMP.Carregar_Atributo(objMP, "Preco_03");


            StringBuilder sbMemo = new StringBuilder();

            decimal dQtde_Efetiva;
            decimal dFator;
            // The base quantity from Gerar_Produto_Transporte is the reference for the base
            // factor; dQtde_Efetiva is not used in the price.
            _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(objConexao, objMP.Pkey, def.Materias_Prima[0].Quantidade, out dQtde_Efetiva, out dFator);

            // Base subtotals (A), rounded to 2 places: price 40.00 times factor 1.0 times quantity
            // 0.315 gives 12.60.
            decimal dSubTotal_MP_PC = Math.Round((objMP.Preco_01 * dFator) * def.Materias_Prima[0].Quantidade, 2, MidpointRounding.AwayFromZero);
            decimal dSubTotal_MP_SH = Math.Round((objMP.Preco_02 * dFator) * def.Materias_Prima[0].Quantidade, 2, MidpointRounding.AwayFromZero);
            decimal dSubTotal_MP_PR_PR = Math.Round((objMP.Preco_03 * dFator) * def.Materias_Prima[0].Quantidade, 2, MidpointRounding.AwayFromZero);

            sbMemo.AppendLine("HP GERADOR DE PRODUTOS - FORMAÇÃO PREÇO TRANSPORTE");
            sbMemo.AppendLine("[MATÉRIA-PRIMA]");
            sbMemo.AppendLine(string.Format("QTDE: {0}", def.Materias_Prima[0].Quantidade));
            sbMemo.AppendLine(string.Format("FATOR: {0}", dFator));
            sbMemo.AppendLine(string.Format("PREÇO: {0:C4}", objMP.Preco_01));
            sbMemo.AppendLine(string.Format(">>(A) SUBTOTAL: ({0:C4} * {1}) * {2} = {3:C4}", objMP.Preco_01, dFator, def.Materias_Prima[0].Quantidade, dSubTotal_MP_PC));

            // Adicional por milímetro (PC/SH)
            decimal dPreco_Adicional_MM = _Pegar_Preco_Adicional_MM_Largura(objConexao, objMP.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
            // Width addition (B): 300 mm times 0.05 is 15.00, added unchanged to every tier.
            decimal dSubTotal_Alicional_MM = Math.Round(def.Materias_Prima[0].Largura * dPreco_Adicional_MM, 2, MidpointRounding.AwayFromZero);
            sbMemo.AppendLine(string.Format("PREÇO ADICIONAL POR LARGURA: {0:C4}", dPreco_Adicional_MM));
            sbMemo.AppendLine(string.Format(">>(B) SUBTOTAL ADICIONAL FECHAMENTO: {0} * {1:C4} = {2:C2}", def.Materias_Prima[0].Largura, dPreco_Adicional_MM, dSubTotal_Alicional_MM));

            // Adicional por preco fixo
            decimal dMao_de_Obra_Fixo;
            // The width is the reference for the closing range. The fixed output becomes the
            // labour amount (C), and the percentage output is written into dQtde_Efetiva; only the
            // fixed amount enters the totals.
            _Pegar_Faixa_HP_MP_Tipo_Fechamento_Preco(objConexao, objMP.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0), def.Materias_Prima[0].Largura, out dMao_de_Obra_Fixo, out dQtde_Efetiva);
            sbMemo.AppendLine(string.Format(">>(C) SUBTOTAL ADICIONAL MÃO-DE-OBRA FECHAMENTO: {0:C4}", dMao_de_Obra_Fixo));
            sbMemo.AppendLine();

            // Talisca
            decimal dSubTotal_PC_Talisca = 0.0M;
            decimal dSubTotal_SH_Talisca = 0.0M;
            decimal dSubTotal_PR_Talisca = 0.0M;
            Util_MP_Item objMP_Talisca = def.Pegar_MP_Talisca();
            if (objMP_Talisca != null)
            {
                // The accessory prices below are loaded through the accessory product's own
                // connection; only the base material is checked for an open connection.
                objMP_Talisca.Produto.Carregar_Atributo(objMP_Talisca.Produto, "Preco_01");
                objMP_Talisca.Produto.Carregar_Atributo(objMP_Talisca.Produto, "Preco_02");
                objMP_Talisca.Produto.Carregar_Atributo(objMP_Talisca.Produto, "Preco_03");

                decimal dFator_Talisca;
                // The Talisca factor is looked up with the length of a single piece, so a size of
                // 250 gives the reference 0.25.
                _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(objConexao, objMP_Talisca.Produto.Pkey, objMP_Talisca.Talisca_Tamanho / 1000, out dQtde_Efetiva, out dFator_Talisca);

                // Talisca (D) is piece length times price times factor times the piece count,
                // unrounded until the total: 0.25 times 8.00 times 1 times 10 is 20.00. It uses
                // Talisca_Quantidade, not the converted Quantidade.
                dSubTotal_PC_Talisca = (objMP_Talisca.Talisca_Tamanho / 1000) * objMP_Talisca.Produto.Preco_01 * dFator_Talisca * objMP_Talisca.Talisca_Quantidade;
                dSubTotal_SH_Talisca = (objMP_Talisca.Talisca_Tamanho / 1000) * objMP_Talisca.Produto.Preco_02 * dFator_Talisca * objMP_Talisca.Talisca_Quantidade;
                dSubTotal_PR_Talisca = (objMP_Talisca.Talisca_Tamanho / 1000) * objMP_Talisca.Produto.Preco_03 * dFator_Talisca * objMP_Talisca.Talisca_Quantidade;

                sbMemo.AppendLine("[TALISCA]");
                sbMemo.AppendLine(string.Format("FATOR: {0}", dFator_Talisca));
                sbMemo.AppendLine(string.Format("PREÇO: {0:C4}", objMP_Talisca.Produto.Preco_01));
                sbMemo.AppendLine(string.Format("TAMANHO: {0}", objMP_Talisca.Talisca_Tamanho));
                sbMemo.AppendLine(string.Format("QUANTIDADE: {0}", objMP_Talisca.Talisca_Quantidade));
                sbMemo.AppendLine(string.Format(">>(D) SUBTOTAL: ({0} / 1000) * {1} * {2} * {3} = {4:C4}", objMP_Talisca.Talisca_Tamanho, objMP_Talisca.Produto.Preco_01, dFator_Talisca, objMP_Talisca.Talisca_Quantidade, dSubTotal_PC_Talisca));
                sbMemo.AppendLine();
            }

            // Guia
            decimal dSubTotal_PC_Guia = 0.0M;
            decimal dSubTotal_SH_Guia = 0.0M;
            decimal dSubTotal_PR_Guia = 0.0M;
            Util_MP_Item objMP_Guia = def.Pegar_MP_Guia();
            if (objMP_Guia != null)
            {                
                objMP_Guia.Produto.Carregar_Atributo(objMP_Guia.Produto, "Preco_01");
                objMP_Guia.Produto.Carregar_Atributo(objMP_Guia.Produto, "Preco_02");
                objMP_Guia.Produto.Carregar_Atributo(objMP_Guia.Produto, "Preco_03");

                decimal dFator_Guia;
                // The Guia factor comes from the Guia length computed in Gerar_Produto_Transporte.
                _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(objConexao, objMP_Guia.Produto.Pkey, objMP_Guia.Quantidade, out dQtde_Efetiva, out dFator_Guia);

                // Guia (E) is length times price times factor: 4.2 times 10.00 times 1 is 42.00.
                dSubTotal_PC_Guia = objMP_Guia.Quantidade * objMP_Guia.Produto.Preco_01 * dFator_Guia;
                dSubTotal_SH_Guia = objMP_Guia.Quantidade * objMP_Guia.Produto.Preco_02 * dFator_Guia;
                dSubTotal_PR_Guia = objMP_Guia.Quantidade * objMP_Guia.Produto.Preco_03 * dFator_Guia;

                sbMemo.AppendLine("[GUIA]");
                sbMemo.AppendLine(string.Format("FATOR: {0}", dFator_Guia));
                sbMemo.AppendLine(string.Format("PREÇO: {0:C4}", objMP_Guia.Produto.Preco_01));
                sbMemo.AppendLine(string.Format("QUANTIDADE: {0}", objMP_Guia.Quantidade));
                sbMemo.AppendLine(string.Format(">>(E) SUBTOTAL: {0} * {1:C4} * {2} = {3:C4}", objMP_Guia.Quantidade, objMP_Guia.Produto.Preco_01, dFator_Guia, dSubTotal_PC_Guia));
                sbMemo.AppendLine();
            }

            // Grampo
            decimal dSubTotal_PC_Grampo = 0.0M;
            decimal dSubTotal_SH_Grampo = 0.0M;
            decimal dSubTotal_PR_Grampo = 0.0M;
            Util_MP_Item objMP_Grampo = def.Pegar_MP_Grampo();
            if (objMP_Grampo != null)
            {
                objMP_Grampo.Produto.Carregar_Atributo(objMP_Grampo.Produto, "Preco_01");
                objMP_Grampo.Produto.Carregar_Atributo(objMP_Grampo.Produto, "Preco_02");
                objMP_Grampo.Produto.Carregar_Atributo(objMP_Grampo.Produto, "Preco_03");

                // Grampo (F) is quantity times price with no range factor, using the quantity
                // exactly as entered.
                dSubTotal_PC_Grampo = objMP_Grampo.Quantidade * objMP_Grampo.Produto.Preco_01;
                dSubTotal_SH_Grampo = objMP_Grampo.Quantidade * objMP_Grampo.Produto.Preco_02;
                dSubTotal_PR_Grampo = objMP_Grampo.Quantidade * objMP_Grampo.Produto.Preco_03;

                sbMemo.AppendLine("[GRAMPO]");
                sbMemo.AppendLine(string.Format("PREÇO: {0:C4}", objMP_Grampo.Produto.Preco_01));
                sbMemo.AppendLine(string.Format("QUANTIDADE: {0}", objMP_Grampo.Quantidade));
                sbMemo.AppendLine(string.Format(">>(F) SUBTOTAL: {0} * {1:C4} = {2:C4}", objMP_Grampo.Quantidade, objMP_Grampo.Produto.Preco_01, dSubTotal_PC_Grampo));
                sbMemo.AppendLine();
            }

            // Sanfona
            decimal dSubTotal_PC_Sanfona = 0.0M;
            decimal dSubTotal_SH_Sanfona = 0.0M;
            decimal dSubTotal_PR_Sanfona = 0.0M;
            Util_MP_Item objMP_Sanfona = def.Pegar_MP_Sanfona();
            if (objMP_Sanfona != null)
            {
                objMP_Sanfona.Produto.Carregar_Atributo(objMP_Sanfona.Produto, "Preco_01");
                objMP_Sanfona.Produto.Carregar_Atributo(objMP_Sanfona.Produto, "Preco_02");
                objMP_Sanfona.Produto.Carregar_Atributo(objMP_Sanfona.Produto, "Preco_03");

                // Sanfona (G) is the computed length times price with no range factor: 5 times
                // 6.00 is 30.00.
                dSubTotal_PC_Sanfona = objMP_Sanfona.Quantidade * objMP_Sanfona.Produto.Preco_01;
                dSubTotal_SH_Sanfona = objMP_Sanfona.Quantidade * objMP_Sanfona.Produto.Preco_02;
                dSubTotal_PR_Sanfona = objMP_Sanfona.Quantidade * objMP_Sanfona.Produto.Preco_03;

                sbMemo.AppendLine("[SANFONA]");
                sbMemo.AppendLine(string.Format("PREÇO: {0:C4}", objMP_Sanfona.Produto.Preco_01));
                sbMemo.AppendLine(string.Format("QUANTIDADE: {0}", objMP_Sanfona.Quantidade));
                sbMemo.AppendLine(string.Format(">>(G) SUBTOTAL: {0} * {1:C4} = {2:C4}", objMP_Sanfona.Quantidade, objMP_Sanfona.Produto.Preco_01, dSubTotal_PC_Sanfona));
                sbMemo.AppendLine();
            }

            decimal dPreco_PC;
            // Absent accessories add 0 because their subtotals start at 0. With the figures above,
            // 12.60 + 15.00 + 0 + 20.00 + 42.00 + 0 + 30.00 gives 119.60.
            dPreco_PC = dSubTotal_MP_PC + dSubTotal_Alicional_MM + dMao_de_Obra_Fixo + dSubTotal_PC_Talisca + dSubTotal_PC_Guia + dSubTotal_PC_Grampo + dSubTotal_PC_Sanfona;
            dPreco_PC = Math.Round(dPreco_PC, 2, MidpointRounding.AwayFromZero);

            decimal dPreco_SH;
            dPreco_SH = dSubTotal_MP_SH + dSubTotal_Alicional_MM + dMao_de_Obra_Fixo + dSubTotal_SH_Talisca + dSubTotal_SH_Guia + dSubTotal_SH_Grampo + dSubTotal_SH_Sanfona;
            dPreco_SH = Math.Round(dPreco_SH, 2, MidpointRounding.AwayFromZero);

            decimal dPreco_PR_PR;
            dPreco_PR_PR = dSubTotal_MP_PR_PR + dSubTotal_Alicional_MM + dMao_de_Obra_Fixo + dSubTotal_PR_Talisca + dSubTotal_PR_Guia + dSubTotal_PR_Grampo + dSubTotal_PR_Sanfona;
            dPreco_PR_PR = Math.Round(dPreco_PR_PR, 2, MidpointRounding.AwayFromZero);

            // The memo total shows only tier 1; tiers 2 and 3 are the same sum with their own
            // price lists.
            sbMemo.AppendLine(string.Format("TOTAL: (A) {0:C4} + (B) {1:C4} + (C) {2:C4} + (D) {3:C4} + (E) {4:C4} + (F) {5:C4} + (G) {6:C4} = {7:C2}", dSubTotal_MP_PC, dSubTotal_Alicional_MM, dMao_de_Obra_Fixo, dSubTotal_PC_Talisca, dSubTotal_PC_Guia, dSubTotal_PC_Grampo, dSubTotal_PC_Sanfona, dPreco_PC));
            
            // The full memo goes in as the fourth argument of every Atualizar_Preco call, where
            // the other generators pass a short fixed label.
            objProduto_Acabado.Atualizar_Preco(1, dPreco_PC, "Util_Gerador.Formar_Preco_Transporte()", sbMemo.ToString(), Util.Sessao.Sessao_Atual.Build);
            objProduto_Acabado.Atualizar_Preco(2, dPreco_SH, "Util_Gerador.Formar_Preco_Transporte()", sbMemo.ToString(), Util.Sessao.Sessao_Atual.Build);
            objProduto_Acabado.Atualizar_Preco(3, dPreco_PR_PR, "Util_Gerador.Formar_Preco_Transporte()", sbMemo.ToString(), Util.Sessao.Sessao_Atual.Build);
            decimal dPreco_Custo;
            // The cost tier is 95 percent of the replacement cost, rounded to 4 places, with none
            // of the accessory parts added.
            dPreco_Custo = Math.Round(dCusto_Reposicao * Convert.ToDecimal(0.95), 4, MidpointRounding.AwayFromZero);
            objProduto_Acabado.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Formar_Preco_Transporte()", sbMemo.ToString(), Util.Sessao.Sessao_Atual.Build);

            // Saves the memo in the row selected by product key, the same row _Registrar_Criacao
            // created before the commit.
            SQLEdit objGerador = new SQLEdit();
            objGerador.Edit("HP_Gerador_Produto", "WHERE hpgerador_prod_fkey = '" + _Texto_Sql(objProduto_Acabado.Pkey) + "'", SQLEdit.eType.Tabela);
            objGerador.Fd("hpgerador_memo", sbMemo.ToString(), SQLEdit.eSQLEdit_DataType.String, 0, false);
            objGerador.CreateSQL();
            objConexao.Executar_Sql(objGerador.SQL);
        }
    }
}
