/*
 * Generates finished belt products from a material definition and a closure choice. Each
 * Gerar_Produto_* method fills the name and code templates, then looks for an existing product by
 * code prefix and description; conveyors must also match on TAG. It reuses that product or creates
 * a new one with the next sequence number, and inside one transaction it rewrites the bill of
 * materials and the HP_Gerador_Produto creation record. After the commit it reads the replacement
 * cost back from the bill and writes price lists 1 to 4, with transmission and conveyor pricing
 * delegated to Formar_Preco_* helpers that also store an audit memo. Every database step goes
 * through the single ConexaoSqlClient the caller passes in, so all of them share its transaction
 * state.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace BriveVan._Especifico.DalriZo.Gerador
{
  /// <summary>
  /// Holds the nested definition types passed into the generators and the static helpers that turn
  /// them into saved products. The class keeps no state of its own: everything a method needs
  /// arrives as an argument or comes from Util.Sessao.
  /// </summary>
  public class Util_Gerador
  {
    /// <summary>
    /// Persisted through _Registrar_Criacao as the hpgerador_tipo column, converted with
    /// Convert.ToInt16. The numbers are stored, so changing or reordering them changes the meaning
    /// of rows already written to HP_Gerador_Produto.
    /// </summary>
    public enum eTipo
    {
      Alreraizada = 0,
      Transmissao = 1,
      Transporte = 2,
      Correia_Redonda = 3,
      Alreraizada_OE = 4
    }
    /// <summary>
    /// Navigation result with defaults that ask for no action, keep both buttons visible with the
    /// next button labelled "Próximo", and carry no control or product. A caller only sets the
    /// fields it wants to change.
    /// </summary>
    public class Util_Retorno
    {
      public enum eAcao
      {
        Ignorar,
        Avancar_ou_Retroceder,
        Encerrar,
      }
      public eAcao Acao { get; set; } = eAcao.Ignorar;
      public UserControl UserControl { get; set; } = null;
      public Boolean Botao_Proximo_Visivel { get; set; } = true;
      public string Botao_Proximo_Text { get; set; } = "Próximo";
      public Boolean Botao_Anterior_Visivel { get; set; } = true;
      public clsProduto Produto { get; set; } = null;
    }
    /// <summary>
    /// One material line of a generated product: the product itself, its quantity and size, and the
    /// options for each accessory kind. The generators add each item to the bill of materials as
    /// is, so whatever Quantidade holds at that moment becomes the bill quantity.
    /// </summary>
    public class Util_MP_Item
    {
      public clsProduto Produto { get; set; }
      /// <summary>
      /// The unit depends on the generator that last wrote it. Redonda copies Comprimento into it.
      /// Alreraizada rounds it up to whole pieces. OE, Transmissao and the conveyor base store
      /// length × width in m². Conveyor guide, bellows and cleat items hold metres after
      /// Gerar_Produto_Transporte.
      /// </summary>
      public decimal Quantidade { get; set; } = 0;
      /// <summary>
      /// Read as millimetres. The area formulas divide length × width by 1,000,000, and the
      /// technical descriptions print these values followed by MM.
      /// </summary>
      public decimal Comprimento { get; set; } = 0;
      public decimal Largura { get; set; } = 0;
      /// <summary>
      /// The accessory flags mark which item in Definicao_Transporte.Materias_Prima is the clip,
      /// bellows, guide or cleat. The lookups return the first flagged item only, so giving two
      /// items the same flag leaves the second one out of the TAG, the description and the
      /// accessory pricing. It still goes into the bill of materials.
      /// </summary>
      public bool Eh_Grampo { get; set; } = false;
      public bool Eh_Sanfona { get; set; } = false;
      /// <summary>
      /// Each side that is true counts once when Gerar_Produto_Transporte computes the bellows
      /// length. With neither side set the quantity becomes zero, but the item still enters the
      /// bill of materials.
      /// </summary>
      public bool Sanfona_Esquerda { get; set; } = false;
      public bool Sanfona_Direita { get; set; } = false;
      public decimal Sanfona_Esquerda_Recuo { get; set; } = 0;
      public decimal Sanfona_Direita_Recuo { get; set; } = 0;
      /// <summary>
      /// Printed as MEDIDA BASE in the conveyor technical description. The TAG, the quantity
      /// formulas and the pricing never read it.
      /// </summary>
      public decimal Sanfona_Medida_da_Base { get; set; } = 0;

      /// <summary>
      /// The six position flags below are counted by Gerar_Produto_Transporte, and each true one
      /// adds one belt length (plus the closure extra) to the guide quantity. Guia_Medida_da_Base,
      /// like the bellows base measure, only appears in the printed description.
      /// </summary>
      public bool Eh_Guia { get; set; } = false;
      public decimal Guia_Medida_da_Base { get; set; } = 0;
      public bool Guia_Inferior_Esquerda { get; set; } = false;
      public bool Guia_Inferior_Centro { get; set; } = false;
      public bool Guia_Inferior_Direita { get; set; } = false;
      public bool Guia_Superior_Esquerda { get; set; } = false;
      public bool Guia_Superior_Centro { get; set; } = false;
      public bool Guia_Superior_Direita { get; set; } = false;
      /// <summary>
      /// The setbacks only go into the TAG and the printed description; quantity and price ignore
      /// them. The centre positions have no setback field, and the TAG writes them without one.
      /// </summary>
      public decimal Guia_Inferior_Esquerda_Recuo { get; set; } = 0;
      public decimal Guia_Inferior_Direita_Recuo { get; set; } = 0;
      public decimal Guia_Superior_Esquerda_Recuo { get; set; } = 0;
      public decimal Guia_Superior_Direita_Recuo { get; set; } = 0;

      public bool Eh_Talisca { get; set; } = false;
      /// <summary>
      /// Key of an HP_Padrao_Talisca row. The description converts it with CALTARIX_ToInt32(0)
      /// before querying the pattern name, and the cleat section is printed only when this is not
      /// blank. The TAG copies it as raw text.
      /// </summary>
      public string Padrao_ID { get; set; } = string.Empty;
      /// <summary>
      /// The cleat count. Conveyor pricing multiplies by this value, whereas the item's Quantidade
      /// is rewritten into total metres by Gerar_Produto_Transporte. Unlike Quantidade, this field
      /// is not part of the TAG.
      /// </summary>
      public decimal Talisca_Quantidade { get; set; } = 0;
      public decimal Talisca_Tamanho { get; set; } = 0;
      /// <summary>
      /// Printed in the description as PASSO with no unit. Quantity, price and TAG never use it.
      /// </summary>
      public decimal Talisca_Passo { get; set; } = 0;
      public decimal Talisca_Esquerda_Recuo { get; set; } = 0;
      public decimal Talisca_Direita_Recuo { get; set; } = 0;
      public string Talisca_Observacoes { get; set; } = string.Empty;
    }
    /// <summary>
    /// Definition read by both Gerar_Produto_Conjugada and Gerar_Produto_Alreraizada. Codigo and
    /// Descricao are templates: the description takes [LARG] and [DESC_MP], and the code is cut at
    /// its "SEQ(" marker. Only Gerar_Produto_Alreraizada reads UN, which becomes the product unit
    /// there.
    /// </summary>
    public class Definicao_Alreraizada
    {
      /// <summary>
      /// Code template whose text before "SEQ(" becomes the search prefix. The digit inside SEQ(4)
      /// to SEQ(8) gives the zero-padded width of the sequence appended to a new product's code.
      /// </summary>
      public string Codigo { get; set; }
      public string Descricao { get; set; }
      public string UN { get; set; }
      public string Familia { get; set; }
      public Util_MP_Item Materia_Prima { get; set; }
    }
    /// <summary>
    /// Transmission belt definition. Gerar_Produto_Transmissao overwrites the closure sigla, name
    /// and extra length from the database before it reads them, so values set by the caller are
    /// replaced. Materia_Prima.Quantidade is likewise recomputed as area.
    /// </summary>
    public class Definicao_Transmissao
    {
      public string Codigo { get; set; }
      public string Descricao { get; set; }
      public string UN { get; set; }
      public string Tipo_Fechamento_ID { get; set; }
      public decimal Tipo_Fechamento_Adicional_Comprimento { get; set; } = 0;
      public string Tipo_Fechamento_Nome { get; set; }
      public string Tipo_Fechamento_Sigla { get; set; }
      public Util_MP_Item Materia_Prima { get; set; }
      /// <summary>
      /// Always returns an empty string, so the creation record for a transmission belt stores an
      /// empty hpgerador_tag.
      /// </summary>
      public string Pegar_TAG()
      {
        return string.Empty;
      }
      /// <summary>
      /// Builds the text stored as Descricao_Tecnica_PT. The given description comes first, with
      /// null treated as empty, followed by two indented lines: the closure as "sigla - name" and
      /// the extra length in MM. The decimal is printed with its stored scale, so 100 and 100.0
      /// print differently.
      /// </summary>
      public string Pegar_Descricao_Tecnica(ConexaoSqlClient objConexao, string sDescricao)
      {
        var sbAux = new StringBuilder();
        sbAux.AppendLine((sDescricao ?? ""));
        sbAux.AppendLine("    TIPO DE FECHAMENTO    : " + Tipo_Fechamento_Sigla + " - " + Tipo_Fechamento_Nome);
        sbAux.AppendLine($"    ADICIONAL COMPRIMENTO : {Tipo_Fechamento_Adicional_Comprimento} MM");
        return sbAux.ToString();
      }
    }
    /// <summary>
    /// Round belt definition. Gerar_Produto_Redonda reads the closure sigla and name into local
    /// variables and never stores them on this object.
    /// </summary>
    public class Definicao_Redonda
    {
      public string Codigo { get; set; }
      public string Descricao { get; set; }
      public string UN { get; set; }
      public string Tipo_Fechamento_ID { get; set; }
      public Util_MP_Item Materia_Prima { get; set; }
      /// <summary>
      /// Returns an empty string, so round belt creation records carry an empty hpgerador_tag.
      /// </summary>
      public string Pegar_TAG()
      {
        return string.Empty;
      }
    }
    /// <summary>
    /// Definition for the OE variant. Like Definicao_Transmissao, its closure fields are filled
    /// from the database by Gerar_Produto_Alreraizada_OE, and the material quantity is recomputed
    /// as area there.
    /// </summary>
    public class Definicao_Alreraizada_OE
    {
      public string Codigo { get; set; }
      public string Descricao { get; set; }
      public string UN { get; set; }
      public string Tipo_Fechamento_ID { get; set; }
      public decimal Tipo_Fechamento_Adicional_Comprimento { get; set; } = 0;
      public string Tipo_Fechamento_Nome { get; set; }
      public string Tipo_Fechamento_Sigla { get; set; }
      public Util_MP_Item Materia_Prima { get; set; }
      public string Pegar_TAG()
      {
        return string.Empty;
      }
      /// <summary>
      /// Produces the same three-line layout as the transmission version: the description, then the
      /// closure as "sigla - name", then the extra length in MM. Only the label padding differs.
      /// </summary>
      public string Pegar_Descricao_Tecnica(ConexaoSqlClient objConexao, string sDescricao)
      {
        var sbAux = new StringBuilder();
        sbAux.AppendLine((sDescricao ?? ""));
        sbAux.AppendLine("    TIPO DE FECHAMENTO : " + Tipo_Fechamento_Sigla + " - " + Tipo_Fechamento_Nome);
        sbAux.AppendLine($"    ADICIONAL COMPRIMENTO : {Tipo_Fechamento_Adicional_Comprimento} MM");
        return sbAux.ToString();
      }
    }
    /// <summary>
    /// Conveyor belt definition with several material lines. Index 0 is the base belt, and the
    /// accessories are found by their flags. The closure sigla, name and extra length are
    /// overwritten by Gerar_Produto_Transporte before any TAG or description is built.
    /// </summary>
    public class Definicao_Transporte
    {
      public string Codigo { get; set; }
      public string Descricao { get; set; }
      public string Tipo_Fechamento_ID { get; set; }
      public string Tipo_Fechamento_Sigla { get; set; }
      public string Tipo_Fechamento_Nome { get; set; }
      public decimal Tipo_Fechamento_Adicional_Comprimento { get; set; } = 0;
      public string Observacoes_Fabricacao { get; set; }
      /// <summary>
      /// Starts as an empty list, so the accessory lookups return null on a fresh object.
      /// Pegar_TAG, Pegar_Descricao_Tecnica and the generator index [0] directly and throw on an
      /// empty list.
      /// </summary>
      public List<Util_MP_Item> Materias_Prima { get; set; } = new List<Util_MP_Item>();
      /// <summary>
      /// The Pegar_/Excluir_ helpers act on the first item with that flag only. Any later
      /// duplicates are ignored.
      /// </summary>
      public Util_MP_Item Pegar_MP_Grampo()
      {
        Util_MP_Item retorno = null;
        foreach (var item in this.Materias_Prima)
        {
          if (item.Eh_Grampo)
          {
            retorno = item;
            break;
          }
        }
        return retorno;
      }
      /// <summary>
      /// Removes the same item Pegar_MP_Grampo would return; any other flagged items remain. When
      /// nothing is flagged, the list is left unchanged.
      /// </summary>
      public void Excluir_MP_Grampo()
      {
        Util_MP_Item registro = null;
        foreach (var item in this.Materias_Prima)
        {
          if (item.Eh_Grampo)
          {
            registro = item;
            break;
          }
        }
        // The removal waits until the loop has ended because changing a List<T> while foreach
        // enumerates it throws InvalidOperationException. Remove then deletes the first element
        // equal to the found item.
        if (registro != null) this.Materias_Prima.Remove(registro);
      }
      public Util_MP_Item Pegar_MP_Guia()
      {
        Util_MP_Item retorno = null;
        foreach (var item in this.Materias_Prima)
        {
          if (item.Eh_Guia)
          {
            retorno = item;
            break;
          }
        }
        return retorno;
      }
      /// <summary>
      /// Same first-match removal as the clip version, applied to the guide flag. It can only
      /// delete the item that Pegar_MP_Guia would have returned.
      /// </summary>
      public void Excluir_MP_Guia()
      {
        Util_MP_Item registro = null;
        foreach (var item in this.Materias_Prima)
        {
          if (item.Eh_Guia)
          {
            registro = item;
            break;
          }
        }
        if (registro != null) this.Materias_Prima.Remove(registro);
      }
      public Util_MP_Item Pegar_MP_Sanfona()
      {
        Util_MP_Item retorno = null;
        foreach (var item in this.Materias_Prima)
        {
          if (item.Eh_Sanfona)
          {
            retorno = item;
            break;
          }
        }
        return retorno;
      }
      /// <summary>
      /// Same first-match removal, applied to the bellows flag. Nothing happens when no item has
      /// Eh_Sanfona set.
      /// </summary>
      public void Excluir_MP_Sanfona()
      {
        Util_MP_Item registro = null;
        foreach (var item in this.Materias_Prima)
        {
          if (item.Eh_Sanfona)
          {
            registro = item;
            break;
          }
        }
        if (registro != null) this.Materias_Prima.Remove(registro);
      }
      public Util_MP_Item Pegar_MP_Talisca()
      {
        Util_MP_Item retorno = null;
        foreach (var item in this.Materias_Prima)
        {
          if (item.Eh_Talisca)
          {
            retorno = item;
            break;
          }
        }
        return retorno;
      }
      /// <summary>
      /// Same first-match removal, applied to the cleat flag. It runs after the loop for the same
      /// enumerator reason as the clip version.
      /// </summary>
      public void Excluir_MP_Talisca()
      {
        Util_MP_Item registro = null;
        foreach (var item in this.Materias_Prima)
        {
          if (item.Eh_Talisca)
          {
            registro = item;
            break;
          }
        }
        if (registro != null) this.Materias_Prima.Remove(registro);
      }
      /// <summary>
      /// True when there is a guide, bellows or cleat. Clips do not count as accessories.
      /// </summary>
      public bool Possui_Acessorios
      {
        get
        {
          // Each lookup walks the list on its own, so a list with all three accessories is scanned
          // three times. Any single hit makes the result true.
          bool retorno = false;
          if (this.Pegar_MP_Guia() != null) retorno = true;
          if (this.Pegar_MP_Sanfona() != null) retorno = true;
          if (this.Pegar_MP_Talisca() != null) retorno = true;
          return retorno;
        }
      }
      /// <summary>
      /// Pipe-separated key describing the base material, its size, the closure and each accessory.
      /// "SEM..." marks an absent accessory. It needs Materias_Prima[0] to exist. Talisca_Passo and
      /// the observations are not part of it.
      /// </summary>
      public string Pegar_TAG()
      {
        // The key is built field by field and every field ends with "|", so the string always ends
        // with a separator. Example, under a culture that groups digits with commas: base code
        // 1001, 3000 × 500, closure ID "2" and no accessories gives
        // "1,001|3000|500|2|SEMGRAMPO|SEMGUIA|SEMSANFONA|SEMTALISCA|".
        string sRetorno = $"{this.Materias_Prima[0].Produto.Codigo_Resumido:N0}|";
        // Length and width use the default decimal formatting, which keeps the stored scale. 3000
        // and 3000.0 therefore give different text and do not match the same stored TAG.
        sRetorno = $"{sRetorno}{this.Materias_Prima[0].Comprimento}|";
        sRetorno = $"{sRetorno}{this.Materias_Prima[0].Largura}|";
        // The closure ID is copied as the raw string, so "2" and " 2" give different keys even
        // though the SQL lookups convert both to the same integer.
        sRetorno = sRetorno + this.Tipo_Fechamento_ID + "|";
        Util_MP_Item MP_Grampo = this.Pegar_MP_Grampo();
        if (MP_Grampo != null)
        {
          // N0 formatting on the short code follows the current culture's digit grouping, so the
          // key text depends on the culture the program runs under. Example: clip code 123 with
          // quantity 4 appends "GRAMPO123|4|".
          sRetorno = sRetorno + "GRAMPO" + MP_Grampo.Produto.Codigo_Resumido.ToString("N0") + "|";
          sRetorno = $"{sRetorno}{MP_Grampo.Quantidade}|";
        }
        else
        {
          sRetorno = sRetorno + "SEMGRAMPO|";
        }
        Util_MP_Item MP_Guia = this.Pegar_MP_Guia();
        if (MP_Guia != null)
        {
          sRetorno = sRetorno + "GUIA" + MP_Guia.Produto.Codigo_Resumido.ToString("N0") + "|";
          sRetorno = $"{sRetorno}{MP_Guia.Quantidade}|";
          // The guide fields go in a fixed order: lower right, lower left, upper right, upper
          // left, each with its setback, then the two centres. Booleans print as True or False.
          // Changing this order changes every new key, and they will no longer match the TAGs
          // already stored in HP_Gerador_Produto.
          sRetorno = $"{sRetorno}{MP_Guia.Guia_Inferior_Direita}|";
          sRetorno = $"{sRetorno}{MP_Guia.Guia_Inferior_Direita_Recuo}|";
          sRetorno = $"{sRetorno}{MP_Guia.Guia_Inferior_Esquerda}|";
          sRetorno = $"{sRetorno}{MP_Guia.Guia_Inferior_Esquerda_Recuo}|";
          sRetorno = $"{sRetorno}{MP_Guia.Guia_Superior_Direita}|";
          sRetorno = $"{sRetorno}{MP_Guia.Guia_Superior_Direita_Recuo}|";
          sRetorno = $"{sRetorno}{MP_Guia.Guia_Superior_Esquerda}|";
          sRetorno = $"{sRetorno}{MP_Guia.Guia_Superior_Esquerda_Recuo}|";
          sRetorno = $"{sRetorno}{MP_Guia.Guia_Inferior_Centro}|";
          sRetorno = $"{sRetorno}{MP_Guia.Guia_Superior_Centro}|";
        }
        else
        {
          sRetorno = sRetorno + "SEMGUIA|";
        }
        Util_MP_Item MP_Sanfona = this.Pegar_MP_Sanfona();
        if (MP_Sanfona != null)
        {
          sRetorno = sRetorno + "SANFONA" + MP_Sanfona.Produto.Codigo_Resumido.ToString("N0") + "|";
          // Gerar_Produto_Transporte calls Pegar_TAG after recomputing accessory quantities. The
          // guide, bellows and cleat Quantidade values in the key are therefore the metre values,
          // not what the caller typed.
          sRetorno = $"{sRetorno}{MP_Sanfona.Quantidade}|";
          sRetorno = $"{sRetorno}{MP_Sanfona.Sanfona_Esquerda}|";
          sRetorno = $"{sRetorno}{MP_Sanfona.Sanfona_Esquerda_Recuo}|";
          sRetorno = $"{sRetorno}{MP_Sanfona.Sanfona_Direita}|";
          sRetorno = $"{sRetorno}{MP_Sanfona.Sanfona_Direita_Recuo}|";
        }
        else
        {
          sRetorno = sRetorno + "SEMSANFONA|";
        }
        Util_MP_Item MP_Talisca = this.Pegar_MP_Talisca();
        if (MP_Talisca != null)
        {
          sRetorno = sRetorno + "TALISCA" + MP_Talisca.Produto.Codigo_Resumido.ToString("N0") + "|";
          // The pattern ID goes in as raw text. Talisca_Quantidade, Talisca_Passo and
          // Talisca_Observacoes are not written, so two conveyors that differ only in those values
          // produce the same key.
          sRetorno = sRetorno + MP_Talisca.Padrao_ID + "|";
          sRetorno = $"{sRetorno}{MP_Talisca.Quantidade}|";
          sRetorno = $"{sRetorno}{MP_Talisca.Talisca_Tamanho}|";
          sRetorno = $"{sRetorno}{MP_Talisca.Talisca_Esquerda_Recuo}|";
          sRetorno = $"{sRetorno}{MP_Talisca.Talisca_Direita_Recuo}|";
        }
        else
        {
          sRetorno = sRetorno + "SEMTALISCA|";
        }
        return sRetorno;
      }
      /// <summary>
      /// Builds a checklist for the shop floor. Each line starts with an empty "(  )" box, and the
      /// measured-size lines leave a REAL blank to fill in by hand. Accessory sections appear only
      /// when the matching item exists. Length and width use N0, so decimals are rounded away in
      /// the printed text.
      /// </summary>
      public string Pegar_Descricao_Tecnica(ConexaoSqlClient objConexao)
      {
        var sbAux = new StringBuilder();
        sbAux.AppendLine("CORREIA TRANSPORTADORA " + this.Materias_Prima[0].Comprimento.ToString("N0") + " X " + this.Materias_Prima[0].Largura.ToString("N0"));
        sbAux.AppendLine("(  )     COMPRIMENTO : " + this.Materias_Prima[0].Comprimento.ToString("N0") + " MM | REAL: ___________________");
        sbAux.AppendLine("(  )     LARGURA     : " + this.Materias_Prima[0].Largura.ToString("N0") + " MM | REAL: ___________________");
        sbAux.AppendLine("(  ) PRODUTO BASE          : " + this.Materias_Prima[0].Produto.Codigo + " - " + this.Materias_Prima[0].Produto.Descricao);
        sbAux.AppendLine($"(  ) TIPO DE FECHAMENTO    : {this.Tipo_Fechamento_Sigla} - {this.Tipo_Fechamento_Nome} - ADICIONAL COMPRIMENTO : {Tipo_Fechamento_Adicional_Comprimento} MM");
        Util_MP_Item MP_Grampo = this.Pegar_MP_Grampo();
        if (MP_Grampo != null)
        {
          sbAux.AppendLine("(  ) APLICAÇÃO DE GRAMPO   : " + MP_Grampo.Produto.Codigo + " - " + MP_Grampo.Produto.Descricao);
        }
        Util_MP_Item MP_Guia = this.Pegar_MP_Guia();
        if (MP_Guia != null)
        {
          sbAux.AppendLine("(  ) APLICAÇÃO DE GUIA     : " + MP_Guia.Produto.Codigo + " - " + MP_Guia.Produto.Descricao);
          sbAux.AppendLine($"(  )     MEDIDA BASE  : {MP_Guia.Guia_Medida_da_Base} MM");
          // Only the positions whose flag is true get a line, each with its setback in MM. The
          // centre positions have no setback.
          if (MP_Guia.Guia_Superior_Esquerda) sbAux.AppendLine($"(  )     SUPERIOR ESQUERDO : " + (MP_Guia.Guia_Superior_Esquerda ? $"SIM - RECUO: {MP_Guia.Guia_Superior_Esquerda_Recuo} MM" : "NÃO"));
          if (MP_Guia.Guia_Superior_Centro) sbAux.AppendLine($"(  )     SUPERIOR CENTRO   : " + (MP_Guia.Guia_Superior_Centro ? "SIM" : "NÃO"));
          if (MP_Guia.Guia_Superior_Direita) sbAux.AppendLine($"(  )     SUPERIOR DIREITO  : " + (MP_Guia.Guia_Superior_Direita ? $"SIM - RECUO: {MP_Guia.Guia_Superior_Direita_Recuo} MM" : "NÃO"));
          if (MP_Guia.Guia_Inferior_Esquerda) sbAux.AppendLine($"(  )     INFERIOR ESQUERDO : " + (MP_Guia.Guia_Inferior_Esquerda ? $"SIM - RECUO: {MP_Guia.Guia_Inferior_Esquerda_Recuo} MM" : "NÃO"));
          if (MP_Guia.Guia_Inferior_Centro) sbAux.AppendLine($"(  )     INFERIOR CENTRO   : " + (MP_Guia.Guia_Inferior_Centro ? "SIM" : "NÃO"));
          if (MP_Guia.Guia_Inferior_Direita) sbAux.AppendLine($"(  )     INFERIOR DIREITO  : " + (MP_Guia.Guia_Inferior_Direita ? $"SIM - RECUO: {MP_Guia.Guia_Inferior_Direita_Recuo} MM" : "NÃO"));
        }
        Util_MP_Item MP_Sanfona = this.Pegar_MP_Sanfona();
        if (MP_Sanfona != null)
        {
          sbAux.AppendLine("(  ) APLICAÇÃO DE SANFONA  : " + MP_Sanfona.Produto.Codigo + " - " + MP_Sanfona.Produto.Descricao);
          sbAux.AppendLine($"(  )     MEDIDA BASE  : {MP_Sanfona.Sanfona_Medida_da_Base} MM");
          // Unlike the guide, both bellows sides are always printed, with NÃO for a side that is
          // off.
          sbAux.AppendLine($"(  )     SUPERIOR ESQUERDO : " + (MP_Sanfona.Sanfona_Esquerda ? $"SIM - RECUO: {MP_Sanfona.Sanfona_Esquerda_Recuo} MM" : "NÃO"));
          sbAux.AppendLine($"(  )     SUPERIOR DIREITO  : " + (MP_Sanfona.Sanfona_Direita ? $"SIM - RECUO: {MP_Sanfona.Sanfona_Direita_Recuo} MM" : "NÃO"));
        }
        Util_MP_Item MP_Talisca = this.Pegar_MP_Talisca();
        // The cleat section is printed only when a pattern is chosen, and its name is read from
        // HP_Padrao_Talisca.
        if ((MP_Talisca != null) && MP_Talisca.Padrao_ID.IsNullOrWhiteSpace() == false)
        {
          sbAux.AppendLine("(  ) APLICAÇÃO DE TASLISCA : " + MP_Talisca.Produto.Codigo + " - " + MP_Talisca.Produto.Descricao);
          // Padrao_ID is converted with CALTARIX_ToInt32(0) before it is concatenated, so only an
          // integer reaches the query and non-numeric text looks up ID 0. This is the only step in
          // the description that uses objConexao.
          sbAux.AppendLine($"(  )     PADRÃO DE APLICAÇÃO : {objConexao.Pegar_Campo("SELECT hppdtl_nome FROM HP_Padrao_Talisca WHERE hppdtl_id = " + MP_Talisca.Padrao_ID.CALTARIX_ToInt32(0))}");
          sbAux.AppendLine($"(  )     TAMANHO : {MP_Talisca.Talisca_Tamanho} MM");
          sbAux.AppendLine($"(  )     PASSO : {MP_Talisca.Talisca_Passo}");
          sbAux.AppendLine($"(  )     QUANTIDADE : {MP_Talisca.Talisca_Quantidade}");
          sbAux.AppendLine($"(  )     ESQUERDO RECUO : {MP_Talisca.Talisca_Esquerda_Recuo} MM");
          sbAux.AppendLine($"(  )     DIREITO  RECUO : {MP_Talisca.Talisca_Direita_Recuo} MM");
          if (MP_Talisca.Talisca_Observacoes.IsNullOrWhiteSpace() == false) sbAux.AppendLine($"(  )    OBSERVAÇOES : " + MP_Talisca.Talisca_Observacoes);
        }
        // The fabrication notes come last, framed by "**". Whitespace-only notes are skipped.
        if (this.Observacoes_Fabricacao.IsNullOrWhiteSpace() == false)
        {
          sbAux.AppendLine("(  ) ** " + this.Observacoes_Fabricacao + " **");
        }

        return sbAux.ToString();
      }
    }

    /// <summary>
    /// Shows the generator dialog again each time it returns Retry. OK returns the generated
    /// product. Any other result returns null.
    /// </summary>
    public static clsProduto Novo(clsCliente cliente)
    {
      clsProduto retorno = null;
      var bRepetir = false;
      do
      {
        bRepetir = false;
        // A new form is built for every round, so a Retry starts from a freshly initialised
        // generator for the same customer and never reuses the previous form's state.
        var frm = new frmGerador_HP();
        frm.CALTARIX_Cliente = cliente;
        frm.Novo();
        var result = frm.ShowDialog();
        // Only OK copies the generated product. Retry clears it and loops. Any other result, such
        // as Cancel, leaves retorno as it was, and on the first pass that is null.
        if (result == DialogResult.OK)
          retorno = frm.CALTARIX_Produto_Gerado;
        else if (result == DialogResult.Retry)
        {
          retorno = null;
          bRepetir = true;
        }
        // The form is closed and disposed before the loop condition is tested, so at most one
        // generator dialog exists at a time.
        frm.Close();
        frm.Dispose();
      } while (bRepetir == true);
      return retorno;
    }

    /// <summary>
    /// Fills the combo with the closures linked to the material, keeping each DataRow with its
    /// item. The connection is closed before the UI is touched.
    /// </summary>
    public static void Carregar_Fechamentos(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, string sProd_Pkey)
    {
      var sb = new StringBuilder();
      sb.Append("SELECT ");
      sb.Append("    hpfch_id, ");
      sb.Append("    hpfch_sigla, ");
      sb.Append("    hpfch_nome, ");
      sb.Append("    hpfch_possui_grampo ");
      sb.Append("FROM HP_MP_Tipo_Fechamento ");
      sb.Append("INNER JOIN HP_Tipo_Fechamento ON hpmptf_hpfch_id = hpfch_id ");
      // The product key is escaped with _SQL_Texto before it is embedded, so a quote inside the
      // key cannot end the literal early.
      sb.Append("WHERE hpmptf_prod_fkey = '" + _SQL_Texto(sProd_Pkey) + "' ");
      sb.Append("ORDER BY hpfch_sigla");

      // Uses its own connection built from the logon string rather than a caller's connection, and
      // closes it before the DataSet is read. The rows are already in memory at that point.
      var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
      var Ds = objConexao.Carregar_DataSet(sb.ToString());
      objConexao.Fechar();

      // With the text editor disabled, the user can only pick one of the listed closures and
      // cannot type free text.
      comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      comboBoxEdit.Properties.BeginUpdate();
      // Items are added to whatever the combo already holds; it is not cleared here. BeginUpdate
      // and EndUpdate batch the additions into one repaint.
      foreach (DataRow item in Ds.Tables[0].Rows)
      {
        // The value is hpfch_id as text and the caption is "sigla - name". The whole DataRow,
        // including hpfch_possui_grampo, travels with each item.
        comboBoxEdit.CALTARIX_Adicionar_Item(item["hpfch_id"].ToString(), $"{item["hpfch_sigla"]} - {item["hpfch_nome"]}", item);
      }
      comboBoxEdit.Properties.EndUpdate();
    }

    /// <summary>
    /// Doubles single quotes so the value can sit inside a quoted SQL literal. Null becomes an
    /// empty string.
    /// </summary>
    private static string _SQL_Texto(string sValor)
    {
      // Example: "D'AGUA" becomes "D''AGUA", which SQL Server reads back as one quote inside a
      // quoted literal.
      return (sValor ?? string.Empty).Replace("'", "''");
    }
    /// <summary>
    /// Adds one bill-of-materials line that copies quantity, length and width from the item as they
    /// are at call time.
    /// </summary>
    private static void _Registrar_MP(ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica, Util_MP_Item item)
    {
      // The item is created on the caller's connection, so its Inserir runs inside whatever
      // transaction the generator has open.
      var cprdPrd = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, objConexao);
      cprdPrd.Produto_Ficha_Tecnica = Produto_Ficha_Tecnica;
      cprdPrd.Produto = item.Produto;
      // The quantity is copied when this runs. The generators recompute quantities before calling
      // it, so changes made to the item afterwards do not reach the bill of materials.
      cprdPrd.Quantidade = item.Quantidade;
      cprdPrd.Comprimento = item.Comprimento;
      cprdPrd.Largura = item.Largura;
      cprdPrd.Inserir();
    }
    /// <summary>
    /// Replaces any earlier creation record for the product, so there is at most one
    /// HP_Gerador_Produto row per product. The sTAG argument is written to hpgerador_tag.
    /// </summary>
    private static void _Registrar_Criacao(ConexaoSqlClient objConexao, eTipo tipo, clsProduto produto, string sTAG)
    {
      // The delete and the insert run on the same connection. Inside a generator's transaction
      // they commit or roll back together, so a product never ends up without its creation record.
      objConexao.Executar_Sql("DELETE FROM HP_Gerador_Produto WHERE hpgerador_prod_fkey = '" + _SQL_Texto(produto.Pkey) + "'");
      var obj = new SQLEdit();
      obj.AddNew("HP_Gerador_Produto", SQLEdit.eType.Inserir);
      obj.Fd("hpgerador_prod_fkey", produto.Pkey);
      obj.Fd("hpgerador_sessa_id", BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Inteiro);
      // The date is sent as the expression GETDATE(), so it is the database server's clock, not
      // the client's.
      obj.Fd("hpgerador_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Expressao);
      // The enum is stored as its number. Example: eTipo.Transporte is saved as 2.
      obj.Fd("hpgerador_tipo", System.Convert.ToInt16(tipo), SQLEdit.eSQLEdit_DataType.Inteiro);
      // Every generator calls this before Formar_Preco_*, because those helpers later update this
      // row by product key to add the memo.
      obj.Fd("hpgerador_tag", sTAG);
      obj.CreateSQL();
      objConexao.Executar_Sql(obj.SQL);
    }

    /// <summary>
    /// Makes the editor numeric and right-aligned, starting at 0. The whole text is selected on
    /// focus or click, and spin-wheel changes are blocked.
    /// </summary>
    public static void Ajustar_Campos_Numericos(DevExpress.XtraEditors.TextEdit textEdit, bool bReadOnly, string sMascara = "#,###,###,##0")
    {
      // With the default mask "#,###,###,##0" the editor accepts whole numbers shown with digit
      // grouping. A caller that needs decimals passes its own mask.
      textEdit.ReadOnly = bReadOnly;
      textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      textEdit.Properties.Mask.EditMask = sMascara;
      // The value is set to 0 after the mask, so it is shown in the masked format straight away.
      textEdit.EditValue = 0;
      // The handlers are added each time the method runs. Calling it twice on the same editor
      // attaches each handler twice.
      textEdit.GotFocus += (s, e) =>
      {
        textEdit.SelectAll();
      };
      textEdit.Click += (s, e) =>
      {
        textEdit.SelectAll();
      };
      textEdit.Spin += (s, e) =>
      {
        // Marking Spin as handled stops the mouse wheel and arrow keys from changing the number by
        // spin steps.
        e.Handled = true;
      };
    }

    /// <summary>
    /// Reads the closure price tier for a material and a reference value. If no tier exists, both
    /// outputs are zero, so nothing is added.
    /// </summary>
    public static void _Pegar_Faixa_HP_MP_Tipo_Fechamento_Preco(ConexaoSqlClient objConexao, string sMP_Prod_Pkey, int Tipo_Fechamento_ID, decimal dValor_Referencia, out decimal dAdicional_Fixo, out decimal dAdicional_Percentual)
    {
      // The procedure is expected to return the tier matching the reference value. Only the first
      // row is read. A DBNull in either column makes Convert.ToDecimal throw InvalidCastException.
      var spAux = new Stored_Procedure("sp_HP_Util_Gerador_Pegar_Faixa_HP_MP_Tipo_Fechamento_Preco");
      spAux.Adicionar_Parametro("@hpmptf_prod_fkey", System.Data.SqlDbType.Char, sMP_Prod_Pkey, false);
      spAux.Adicionar_Parametro("@hpmptf_hpfch_id", System.Data.SqlDbType.Int, Tipo_Fechamento_ID, false);
      // The reference is whatever the caller chooses. Redonda passes Quantidade × 1000 and the
      // conveyor pricing passes the width in mm, so the tiers must be set up in the unit each
      // caller uses.
      spAux.Adicionar_Parametro("@valor_referencia", System.Data.SqlDbType.Decimal, dValor_Referencia, false);
      objConexao.Carregar_Stored_Procedure(spAux);
      if (spAux.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        dAdicional_Fixo = Convert.ToDecimal(spAux.Retorno_DataSet.Tables[0].Rows[0]["hpmptfpr_adicional_fixo"]);
        dAdicional_Percentual = Convert.ToDecimal(spAux.Retorno_DataSet.Tables[0].Rows[0]["hpmptfpr_adicional_percentual"]);
      }
      else
      {
        dAdicional_Fixo = 0;
        dAdicional_Percentual = 0;
      }
    }
    /// <summary>
    /// If no tier exists, or the tier stores zeros, the effective quantity falls back to the
    /// reference value and the factor falls back to 1. The price then stays unchanged.
    /// </summary>
    public static void _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(ConexaoSqlClient objConexao, string sMP_Prod_Pkey, decimal dValor_Referencia, out decimal dQtde_efetiva, out decimal dFator)
    {
      // Looks up the quantity tier for one material. Callers pass area (base belts), width (OE),
      // metres (guide) or cleat length in metres as the reference.
      var spAux = new Stored_Procedure("sp_HP_Util_Gerador_HP_MP_Qtde_Precos_Efetivo");
      spAux.Adicionar_Parametro("@hpmpqtde_prod_fkey", System.Data.SqlDbType.Char, sMP_Prod_Pkey, false);
      spAux.Adicionar_Parametro("@valor_referencia", System.Data.SqlDbType.Decimal, dValor_Referencia, false);
      objConexao.Carregar_Stored_Procedure(spAux);
      if (spAux.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        dQtde_efetiva = Convert.ToDecimal(spAux.Retorno_DataSet.Tables[0].Rows[0]["hpmpqtde_qtde_efetiva"]);
        dFator = Convert.ToDecimal(spAux.Retorno_DataSet.Tables[0].Rows[0]["hpmpqtde_fator"]);
      }
      else
      {
        dQtde_efetiva = 0;
        dFator = 0;
      }
      // Example: reference 2.5 with no tier row gives effective quantity 2.5 and factor 1. A tier
      // row with quantity 3 and factor 1.2 gives 3 and 1.2.
      if (dQtde_efetiva == 0) dQtde_efetiva = dValor_Referencia;
      if (dFator == 0) dFator = 1;
    }
    /// <summary>
    /// The closure ID is an int, so it is written into the SQL without quotes. The material key is
    /// escaped with _SQL_Texto.
    /// </summary>
    public static decimal _Pegar_Preco_Adicional_MM_Largura(ConexaoSqlClient objConexao, string sMP_Prod_Pkey, int Tipo_Fechamento_ID)
    {
      // The per-mm width price defaults to 0 when the material has no row for this closure.
      return System.Convert.ToDecimal(objConexao.Pegar_Campo($"SELECT hpmptf_preco_adicional_mm_largura FROM HP_MP_Tipo_Fechamento WHERE hpmptf_prod_fkey = '{_SQL_Texto(sMP_Prod_Pkey)}' AND hpmptf_hpfch_id = {Tipo_Fechamento_ID}", 0.00m));
    }

    /// <summary>
    /// Returns an exception if the connector logon fails. Otherwise it returns null, and sProd_Pkey
    /// is empty when no product was generated.
    /// </summary>
    public static Exception Conector_Exibir_Gerador(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sCust_Pkey, out string sProd_Pkey)
    {
      // The logon is registered with the given server, database, user, password and user key
      // before the dialog opens, so the generator runs under that session.
      if (Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true) == false)
      {
        sProd_Pkey = string.Empty;
        return new Exception("Não foi possível registrar logon no conector.");
      }
      clsCliente cliente = null;
      // A blank customer key passes null to the generator. Otherwise a clsCliente is built with
      // only its ID set and nothing loaded.
      if (sCust_Pkey.IsNullOrWhiteSpace() == false)
      {
        cliente = new clsCliente(null)
        {
          ID = sCust_Pkey
        };
      }
      // The call blocks until the dialog loop in Novo ends; only a dialog closed with OK yields a
      // product key.
      clsProduto produto = Util_Gerador.Novo(cliente);
      if (produto != null) sProd_Pkey = produto.Pkey; else sProd_Pkey = string.Empty;
      return null;
    }

    /// <summary>
    /// Builds a product from a Definicao_Alreraizada, keeping the material quantity exactly as
    /// given. The unit is always PC, the creation record is stored with eTipo.Alreraizada and an
    /// empty TAG, and prices are the material's list prices times that quantity.
    /// </summary>
    public static void Gerar_Produto_Conjugada(ConexaoSqlClient objConexao, Definicao_Alreraizada def, out clsProduto objProduto)
    {
      //Extrair variaveis
      string sProd_Descricao = def.Descricao;
      // After [LARG] is substituted, every dot and comma in the whole description is removed. That
      // includes any in the template text itself.
      sProd_Descricao = sProd_Descricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
      // [DESC_MP] is substituted after the dots and commas have been removed, so the material
      // description keeps its punctuation. Example: template "CORREIA [LARG] [DESC_MP]", width
      // 1250 and material "PVC 2.0" give "CORREIA 1250 PVC 2.0".
      sProd_Descricao = sProd_Descricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);
      // Unlike the description, the code template gets no placeholder substitution here; it is
      // only cut at its SEQ marker.
      string sProd_Codigo = def.Codigo;
      // The code template is cut just before "SEQ(". If there is no "SEQ(", IndexOf returns -1,
      // and the result depends on how CALTARIX_Pegar_Esquerda handles -1.
      sProd_Codigo = sProd_Codigo.CALTARIX_Pegar_Esquerda(sProd_Codigo.IndexOf("SEQ("));

      //Criar/Carregar produto
      var cprcProd = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
      var sb = new StringBuilder();
      // Reuse matches on code prefix and exact description. Because of the LIKE prefix, a product
      // whose code only starts with this prefix can match.
      sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%' AND prod_desc = '" + _SQL_Texto(sProd_Descricao) + "'");
      // The lookup runs before any transaction is opened, so it sees only committed products.
      var Ds = objConexao.Carregar_DataSet(sb.ToString());
      if (Ds.Tables[0].Rows.Count > 0)
      {
        // If several products match, the first row returned is reused. The query has no ORDER BY,
        // so the server decides which row that is.
        cprcProd.Pkey = Ds.Tables[0].Rows[0]["prod_pkey"].ToString();
        // Carregar loads the stored product and the lines below overwrite its fields. Codigo is
        // not assigned in this branch, so a reused product keeps its existing code.
        cprcProd.Carregar();
        cprcProd.Descricao = sProd_Descricao;
        cprcProd.Descricao_Tecnica_PT = sProd_Descricao;
        cprcProd.Apelido = sProd_Descricao;
        // Both branches assign the same fixed values and copy the same fiscal fields from the
        // material. A change to one branch has to be repeated in the other, or reused and new
        // products will differ.
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
        cprcProd.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        // The fiscal classification and the ICMS, PIS, COFINS and IPI settings are copied from the
        // material product, so the generated product inherits its tax setup.
        cprcProd.NCM = def.Materia_Prima.Produto.NCM;
        cprcProd.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;
        // The transaction starts only after the reuse lookup. Product save, bill of materials and
        // creation record are committed together. Cost and prices are written after the commit,
        // outside the transaction.
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }
      else
      {
        cprcProd.Descricao = sProd_Descricao;
        cprcProd.Descricao_Tecnica_PT = sProd_Descricao;
        cprcProd.Apelido = sProd_Descricao;
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
        cprcProd.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materia_Prima.Produto.NCM;
        cprcProd.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;
        // The next sequence number is the count of codes with this prefix plus one. Example: 4
        // existing codes with SEQ(5) gives "00005". Codes that were deleted or that share the
        // prefix change the count.
        var sqlAux2 = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%')";
        // Pegar_Campo returns the count and one is added. The count and the later save are
        // separate statements, so two generations running at once can compute the same number.
        var iAux = System.Convert.ToInt32(objConexao.Pegar_Campo(sqlAux2)) + 1;
        var sAux = string.Empty;
        // If the template has no SEQ(4..8) marker, no sequence is appended. Two different products
        // can then end up with the same code.
        if (def.Codigo.IndexOf("SEQ(4)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(4);
        else if (def.Codigo.IndexOf("SEQ(5)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(5);
        else if (def.Codigo.IndexOf("SEQ(6)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(6);
        else if (def.Codigo.IndexOf("SEQ(7)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(7);
        else if (def.Codigo.IndexOf("SEQ(8)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(8);
        // The final code is the prefix followed by the padded number. Example: prefix "CJ" with
        // SEQ(4) and 12 existing codes gives "CJ0013".
        sProd_Codigo = sProd_Codigo + sAux;
        cprcProd.Codigo = sProd_Codigo;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }

      //Criar estrutura
      clsProduto_Ficha_Tecnica emstEst;
      // An existing bill of materials is emptied and refilled, so regenerating a product never
      // duplicates its items.
      if (cprcProd.Ficha_Tecnica != null)
      {
        emstEst = cprcProd.Ficha_Tecnica;
        emstEst.Conexao = objConexao;
        emstEst.Excluir_Itens();
      }
      else
      {
        // A new bill is inserted first and then linked to the product, all inside the transaction
        // opened in either branch above.
        emstEst = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
        emstEst.Fantasma = false;
        emstEst.Inserir();
        cprcProd.Associar_Ficha_Tecnica(emstEst);
      }
      //Adicionar itens na estrutura - MP
      _Registrar_MP(objConexao, emstEst, def.Materia_Prima);
      //Registra a criação do produto
      _Registrar_Criacao(objConexao, eTipo.Alreraizada, cprcProd, string.Empty);

      //Finalizar
      objConexao.Transacao_Commit();

      //Procedimentos extras
      decimal dPrecoProd = 0;

      //Atualiza o custo do produto final
      decimal dCustoReposicao = emstEst.Pegar_Custo_Reposicao_Itens();
      cprcProd.Atualizar_Custo_Reposicao(dCustoReposicao, "Util_Gerador.Gerar_Produto_Conjugada()", "HP Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);

      //Formar preços de venda
      def.Materia_Prima.Produto.Conexao = objConexao;
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
      // The material product is bound to this connection first, because Carregar_Atributo reads
      // through it. Each list price is quantity × the material's list price, rounded to cents.
      dPrecoProd = System.Math.Round((decimal)def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_02");
      var dPrecoVarejo = System.Math.Round((decimal)def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_02, 2, MidpointRounding.AwayFromZero);
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_03");
      var dPrecoAtacado = System.Math.Round((decimal)def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_03, 2, MidpointRounding.AwayFromZero);
      // Price list 4 is 95% of the replacement cost from the bill of materials. Example: 120.00
      // gives 114.0000.
      var dCustoReposicao_Preco_Venda = System.Math.Round(dCustoReposicao * 0.95m, 4, MidpointRounding.AwayFromZero);

      // Lists 1, 2 and 3 take the rounded material prices and list 4 takes the cost-based value.
      // Each call passes this method's name and a fixed label as its source text.
      cprcProd.Atualizar_Preco(1, dPrecoProd, "Util_Gerador.Gerar_Produto_Conjugada()", "HP Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(2, dPrecoVarejo, "Util_Gerador.Gerar_Produto_Conjugada()", "HP Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(3, dPrecoAtacado, "Util_Gerador.Gerar_Produto_Conjugada()", "HP Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(4, dCustoReposicao_Preco_Venda, "Util_Gerador.Gerar_Produto_Conjugada()", "HP Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);

      //Retorno
      objProduto = cprcProd;
    }

    /// <summary>
    /// Generates a round belt. Its quantity is the raw length, the closure's extra length is not
    /// added, and the creation record stores eTipo.Correia_Redonda with an empty TAG. Prices are
    /// material list prices times that length, raised by the closure tier's percentage.
    /// </summary>
    public static void Gerar_Produto_Redonda(ConexaoSqlClient objConexao, Definicao_Redonda def, out clsProduto objProduto)
    {
      //Pegar dados Fechamento
      var sb = new StringBuilder();
      // The WHERE clause tests hpmptf_prod_fkey from the joined table, so closures not linked to
      // this material are filtered out. When the link is missing no row comes back, and Rows[0]
      // throws before any transaction is opened.
      sb.Append("SELECT hpfch_sigla, hpfch_nome, hpmptf_adicao_comprimento ");
      sb.Append("FROM HP_Tipo_Fechamento ");
      sb.Append("LEFT JOIN HP_MP_Tipo_Fechamento ON hpfch_id = hpmptf_hpfch_id ");
      // The closure ID is converted with CALTARIX_ToInt32(0), so a non-numeric value searches for
      // closure 0.
      sb.Append("WHERE hpfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
      sb.Append("    AND hpmptf_prod_fkey = '" + _SQL_Texto(def.Materia_Prima.Produto.Pkey) + "'");
      var Ds1 = objConexao.Carregar_DataSet(sb.ToString());
      string sTFS = Ds1.Tables[0].Rows[0]["hpfch_sigla"].ToString().Trim();
      string sTFN = Ds1.Tables[0].Rows[0]["hpfch_nome"].ToString().Trim();
      var dTFAC = System.Convert.ToDecimal(Ds1.Tables[0].Rows[0]["hpmptf_adicao_comprimento"]);

      //Formatar quantidade - correia é vendida em metros, porem é controlada em MM no almoxarifado
      def.Materia_Prima.Quantidade = def.Materia_Prima.Comprimento;

      //Extrair variaveis
      string sProd_Descricao = def.Descricao;
      // [COMP] is formatted with 3 decimals and then all dots and commas are removed. Example:
      // 1.250 becomes "1250". This keeps separators out of the code and description, whatever the
      // culture.
      sProd_Descricao = sProd_Descricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N3")).Replace(".", "").Replace(",", "");
      // The sigla, name and material description are substituted after the dots and commas have
      // been removed, so any punctuation they contain is kept.
      sProd_Descricao = sProd_Descricao.Replace("[SIGLA_FECH]", sTFS);
      sProd_Descricao = sProd_Descricao.Replace("[NOME_FECH]", sTFN);
      sProd_Descricao = sProd_Descricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);
      string sProd_Codigo = def.Codigo;
      // The code template also receives [COMP], the sigla and the name. The dot and comma removal
      // runs on the whole code before the sigla and name are inserted.
      sProd_Codigo = sProd_Codigo.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N3")).Replace(".", "").Replace(",", "");
      sProd_Codigo = sProd_Codigo.Replace("[SIGLA_FECH]", sTFS);
      sProd_Codigo = sProd_Codigo.Replace("[NOME_FECH]", sTFN);
      sProd_Codigo = sProd_Codigo.CALTARIX_Pegar_Esquerda(sProd_Codigo.IndexOf("SEQ("));

      //Criar/Carregar produto
      var cprcProd = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
      sb = new StringBuilder();
      sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%' AND prod_desc = '" + _SQL_Texto(sProd_Descricao) + "'");
      var Ds = objConexao.Carregar_DataSet(sb.ToString());
      if (Ds.Tables[0].Rows.Count > 0)
      {
        cprcProd.Pkey = Ds.Tables[0].Rows[0]["prod_pkey"].ToString();
        cprcProd.Carregar();
        cprcProd.Descricao = sProd_Descricao;
        cprcProd.Descricao_Tecnica_PT = sProd_Descricao;
        cprcProd.Apelido = sProd_Descricao;
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
        cprcProd.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materia_Prima.Produto.NCM;
        cprcProd.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }
      else
      {
        cprcProd.Descricao = sProd_Descricao;
        cprcProd.Descricao_Tecnica_PT = sProd_Descricao;
        cprcProd.Apelido = sProd_Descricao;
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
        cprcProd.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materia_Prima.Produto.NCM;
        cprcProd.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;
        var sqlAux2 = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%')";
        var iAux = System.Convert.ToInt32(objConexao.Pegar_Campo(sqlAux2)) + 1;
        var sAux = string.Empty;
        if (def.Codigo.IndexOf("SEQ(4)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(4);
        else if (def.Codigo.IndexOf("SEQ(5)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(5);
        else if (def.Codigo.IndexOf("SEQ(6)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(6);
        else if (def.Codigo.IndexOf("SEQ(7)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(7);
        else if (def.Codigo.IndexOf("SEQ(8)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(8);
        sProd_Codigo = sProd_Codigo + sAux;
        cprcProd.Codigo = sProd_Codigo;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }

      //Criar estrutura
      clsProduto_Ficha_Tecnica emstEst;
      if (cprcProd.Ficha_Tecnica != null)
      {
        emstEst = cprcProd.Ficha_Tecnica;
        emstEst.Conexao = objConexao;
        emstEst.Excluir_Itens();
      }
      else
      {
        emstEst = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
        emstEst.Fantasma = false;
        emstEst.Inserir();
        cprcProd.Associar_Ficha_Tecnica(emstEst);
      }
      //Adicionar itens na estrutura - MP
      _Registrar_MP(objConexao, emstEst, def.Materia_Prima);
      //Registra a criação do produto
      _Registrar_Criacao(objConexao, eTipo.Correia_Redonda, cprcProd, def.Pegar_TAG());

      //Finalizar
      objConexao.Transacao_Commit();

      //Procedimentos extras
      decimal dPrecoProd = 0;

      //Atualiza o custo do produto final
      decimal dCustoReposicao = emstEst.Pegar_Custo_Reposicao_Itens();
      cprcProd.Atualizar_Custo_Reposicao(dCustoReposicao, "Util_Gerador.Gerar_Produto_Redonda()", "HP Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);

      //Formar preços de venda
      def.Materia_Prima.Produto.Conexao = objConexao;
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
      // Example: length 1.25 × Preco_01 40.00 = 50.00, which the closure percentage may raise
      // afterwards.
      dPrecoProd = System.Math.Round((decimal)def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_02");
      decimal dPrecoVarejo = System.Math.Round((decimal)def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_02, 2, MidpointRounding.AwayFromZero);
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_03");
      decimal dPrecoAtacado = System.Math.Round((decimal)def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_03, 2, MidpointRounding.AwayFromZero);

      // The tier reference is Quantidade × 1000. Only the percentage is applied, once to each of
      // the three list prices. Example: 50.00 at 10% = 55.00.
      _Pegar_Faixa_HP_MP_Tipo_Fechamento_Preco(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0), def.Materia_Prima.Quantidade * 1000m, out decimal dAdicional_Fixo, out decimal dAdicional_Percentual);
      if (dAdicional_Percentual > 0)
      {
        // The percentage is applied to the already rounded list prices and the result is rounded
        // to cents again. List 4 is not raised.
        dPrecoProd = System.Math.Round((decimal)dPrecoProd * (1 + dAdicional_Percentual / 100m), 2, MidpointRounding.AwayFromZero);
        dPrecoVarejo = System.Math.Round((decimal)dPrecoVarejo * (1 + dAdicional_Percentual / 100m), 2, MidpointRounding.AwayFromZero);
        dPrecoAtacado = System.Math.Round((decimal)dPrecoAtacado * (1 + dAdicional_Percentual / 100m), 2, MidpointRounding.AwayFromZero);
      }
      var dCustoReposicao_Preco_Venda = System.Math.Round(dCustoReposicao * 0.95m, 4, MidpointRounding.AwayFromZero);

      cprcProd.Atualizar_Preco(1, dPrecoProd, "Util_Gerador.Gerar_Produto_Redonda()", "HP Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(2, dPrecoVarejo, "Util_Gerador.Gerar_Produto_Redonda()", "HP Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(3, dPrecoAtacado, "Util_Gerador.Gerar_Produto_Redonda()", "HP Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(4, dCustoReposicao_Preco_Venda, "Util_Gerador.Gerar_Produto_Redonda()", "HP Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);

      //Retorno
      objProduto = cprcProd;
    }
    /// <summary>
    /// Generates a pieced belt from a Definicao_Alreraizada. The unit comes from def.UN, the
    /// quantity is rounded up to whole pieces, and prices are material list prices times that whole
    /// quantity.
    /// </summary>
    public static void Gerar_Produto_Alreraizada(ConexaoSqlClient objConexao, Definicao_Alreraizada def, out clsProduto objProduto)
    {
      //Extrair variaveis
      string sProd_Descricao = def.Descricao;
      // "#,##0.#" keeps one decimal, so 25.4 gives "25.4". Unlike the other generators, separators
      // are kept here.
      sProd_Descricao = sProd_Descricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("#,##0.#"));
      sProd_Descricao = sProd_Descricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);
      string sProd_Codigo = def.Codigo;
      sProd_Codigo = sProd_Codigo.CALTARIX_Pegar_Esquerda(sProd_Codigo.IndexOf("SEQ("));

      //Formatar quantidade - Correia alreraizada é vendida em peça inteira
      def.Materia_Prima.Quantidade = System.Math.Ceiling(def.Materia_Prima.Quantidade);

      //Criar/Carregar produto
      var cprcProd = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
      var sb = new StringBuilder();
      sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%' AND prod_desc = '" + _SQL_Texto(sProd_Descricao) + "'");
      var Ds = objConexao.Carregar_DataSet(sb.ToString());
      if (Ds.Tables[0].Rows.Count > 0)
      {
        cprcProd.Pkey = Ds.Tables[0].Rows[0]["prod_pkey"].ToString();
        cprcProd.Carregar();
        cprcProd.Descricao = sProd_Descricao;
        cprcProd.Descricao_Tecnica_PT = sProd_Descricao;
        cprcProd.Apelido = sProd_Descricao;
        // This is the only generator where the unit comes from the definition instead of the fixed
        // PC.
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = def.UN };
        cprcProd.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materia_Prima.Produto.NCM;
        cprcProd.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }
      else
      {
        cprcProd.Descricao = sProd_Descricao;
        cprcProd.Descricao_Tecnica_PT = sProd_Descricao;
        cprcProd.Apelido = sProd_Descricao;
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = def.UN };
        cprcProd.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materia_Prima.Produto.NCM;
        cprcProd.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;
        var sqlAux2 = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%')";
        var iAux = System.Convert.ToInt32(objConexao.Pegar_Campo(sqlAux2)) + 1;
        var sAux = string.Empty;
        if (def.Codigo.IndexOf("SEQ(4)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(4);
        else if (def.Codigo.IndexOf("SEQ(5)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(5);
        else if (def.Codigo.IndexOf("SEQ(6)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(6);
        else if (def.Codigo.IndexOf("SEQ(7)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(7);
        else if (def.Codigo.IndexOf("SEQ(8)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(8);
        sProd_Codigo = sProd_Codigo + sAux;
        cprcProd.Codigo = sProd_Codigo;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }

      //Criar estrutura
      clsProduto_Ficha_Tecnica emstEst;
      if (cprcProd.Ficha_Tecnica != null)
      {
        emstEst = cprcProd.Ficha_Tecnica;
        emstEst.Conexao = objConexao;
        emstEst.Excluir_Itens();
      }
      else
      {
        emstEst = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
        emstEst.Fantasma = false;
        emstEst.Inserir();
        cprcProd.Associar_Ficha_Tecnica(emstEst);
      }
      //Adicionar itens na estrutura - MP
      _Registrar_MP(objConexao, emstEst, def.Materia_Prima);
      //Registra a criação do produto
      _Registrar_Criacao(objConexao, eTipo.Alreraizada, cprcProd, string.Empty);

      //Finalizar
      objConexao.Transacao_Commit();

      //Procedimentos extras
      decimal dPrecoProd = 0;

      //Atualiza o custo do produto final
      decimal dCustoReposicao = emstEst.Pegar_Custo_Reposicao_Itens();
      cprcProd.Atualizar_Custo_Reposicao(dCustoReposicao, "Util_Gerador.Gerar_Produto_Alreraizada()", "HP Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);

      //Formar preços de venda
      def.Materia_Prima.Produto.Conexao = objConexao;
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
      dPrecoProd = System.Math.Round((decimal)def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_02");
      var dPrecoVarejo = System.Math.Round((decimal)def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_02, 2, MidpointRounding.AwayFromZero);
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_03");
      var dPrecoAtacado = System.Math.Round((decimal)def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_03, 2, MidpointRounding.AwayFromZero);
      var dCustoReposicao_Preco_Venda = System.Math.Round(dCustoReposicao * 0.95m, 4, MidpointRounding.AwayFromZero);

      cprcProd.Atualizar_Preco(1, dPrecoProd, "Util_Gerador.Gerar_Produto_Alreraizada()", "HP Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(2, dPrecoVarejo, "Util_Gerador.Gerar_Produto_Alreraizada()", "HP Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(3, dPrecoAtacado, "Util_Gerador.Gerar_Produto_Alreraizada()", "HP Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(4, dCustoReposicao_Preco_Venda, "Util_Gerador.Gerar_Produto_Alreraizada()", "HP Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);

      //Retorno
      objProduto = cprcProd;
    }
    /// <summary>
    /// Generates the OE variant. The bill quantity is the real area including the closure extra
    /// length, while the list prices use the area computed with the tier's effective width plus a
    /// per-mm width add-on. The creation record stores the definition's TAG.
    /// </summary>
    public static void Gerar_Produto_Alreraizada_OE(ConexaoSqlClient objConexao, Definicao_Alreraizada_OE def, out clsProduto objProduto)
    {
      //Pegar dados Fechamento
      var sb = new StringBuilder();
      sb.Append("SELECT hpfch_sigla, hpfch_nome, hpmptf_adicao_comprimento ");
      sb.Append("FROM HP_Tipo_Fechamento ");
      sb.Append("LEFT JOIN HP_MP_Tipo_Fechamento ON hpfch_id = hpmptf_hpfch_id ");
      sb.Append("WHERE hpfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
      sb.Append("    AND hpmptf_prod_fkey = '" + _SQL_Texto(def.Materia_Prima.Produto.Pkey) + "'");
      var Ds1 = objConexao.Carregar_DataSet(sb.ToString());
      // The closure values are written onto def because Pegar_Descricao_Tecnica reads them from
      // there when it builds the technical description below.
      def.Tipo_Fechamento_Sigla = Ds1.Tables[0].Rows[0]["hpfch_sigla"].ToString().Trim();
      def.Tipo_Fechamento_Nome = Ds1.Tables[0].Rows[0]["hpfch_nome"].ToString().Trim();
      def.Tipo_Fechamento_Adicional_Comprimento = System.Convert.ToDecimal(Ds1.Tables[0].Rows[0]["hpmptf_adicao_comprimento"]);

      //Recalcular quantidade - OE é vendido em metro quadrado
      def.Materia_Prima.Quantidade = System.Math.Round((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * def.Materia_Prima.Largura / 1000000m, 3, MidpointRounding.AwayFromZero);

      //Extrair variaveis
      string sProd_Descricao = def.Descricao;
      // N0 rounds away the decimals before the separators are removed. Example: width 1250.6
      // becomes "1,251" and then "1251".
      sProd_Descricao = sProd_Descricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Descricao = sProd_Descricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Descricao = sProd_Descricao.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
      sProd_Descricao = sProd_Descricao.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
      sProd_Descricao = sProd_Descricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);
      string sProd_Codigo = def.Codigo;
      sProd_Codigo = sProd_Codigo.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Codigo = sProd_Codigo.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Codigo = sProd_Codigo.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
      sProd_Codigo = sProd_Codigo.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
      sProd_Codigo = sProd_Codigo.CALTARIX_Pegar_Esquerda(sProd_Codigo.IndexOf("SEQ("));

      //Criar/Carregar produto
      var cprcProd = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
      sb = new StringBuilder();
      sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%' AND prod_desc = '" + _SQL_Texto(sProd_Descricao) + "'");
      var Ds = objConexao.Carregar_DataSet(sb.ToString());
      if (Ds.Tables[0].Rows.Count > 0)
      {
        cprcProd.Pkey = Ds.Tables[0].Rows[0]["prod_pkey"].ToString();
        cprcProd.Carregar();
        cprcProd.Descricao = sProd_Descricao;
        // The technical description is the final product description followed by the closure lines
        // from Pegar_Descricao_Tecnica.
        cprcProd.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sProd_Descricao);
        cprcProd.Apelido = sProd_Descricao;
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
        cprcProd.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materia_Prima.Produto.NCM;
        cprcProd.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }
      else
      {
        cprcProd.Descricao = sProd_Descricao;
        cprcProd.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sProd_Descricao);
        cprcProd.Apelido = sProd_Descricao;
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
        cprcProd.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materia_Prima.Produto.NCM;
        cprcProd.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;
        var sqlAux2 = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%')";
        var iAux = System.Convert.ToInt32(objConexao.Pegar_Campo(sqlAux2)) + 1;
        var sAux = string.Empty;
        if (def.Codigo.IndexOf("SEQ(4)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(4);
        else if (def.Codigo.IndexOf("SEQ(5)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(5);
        else if (def.Codigo.IndexOf("SEQ(6)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(6);
        else if (def.Codigo.IndexOf("SEQ(7)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(7);
        else if (def.Codigo.IndexOf("SEQ(8)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(8);
        sProd_Codigo = sProd_Codigo + sAux;
        cprcProd.Codigo = sProd_Codigo;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }

      //Criar estrutura
      clsProduto_Ficha_Tecnica emstEst;
      if (cprcProd.Ficha_Tecnica != null)
      {
        emstEst = cprcProd.Ficha_Tecnica;
        emstEst.Conexao = objConexao;
        emstEst.Excluir_Itens();
      }
      else
      {
        emstEst = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
        emstEst.Fantasma = false;
        emstEst.Inserir();
        cprcProd.Associar_Ficha_Tecnica(emstEst);
      }
      //Adicionar itens na estrutura - MP
      _Registrar_MP(objConexao, emstEst, def.Materia_Prima);
      //Registra a criação do produto
      _Registrar_Criacao(objConexao, eTipo.Alreraizada_OE, cprcProd, def.Pegar_TAG());

      //Finalizar
      objConexao.Transacao_Commit();

      //Atualiza o custo do produto final
      decimal dCustoReposicao = emstEst.Pegar_Custo_Reposicao_Itens();
      cprcProd.Atualizar_Custo_Reposicao(dCustoReposicao, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "HP Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);

      //Formar preços de venda
      def.Materia_Prima.Produto.Conexao = objConexao;
      // The material is bound to this connection first, and then all three list prices are loaded
      // before any price is computed.
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_02");
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_03");
      // The tier lookup uses width as the reference. Only the effective quantity is used and the
      // factor is dropped. The effective quantity replaces the width in the area, so the price
      // follows the tier's billed width.
      _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(objConexao, def.Materia_Prima.Produto.Pkey, def.Materia_Prima.Largura, out decimal dQtde_efetiva, out decimal dFator);
      //Fator ignorado pois OE é vendido pelo que tem de area, não por largura
      var dQual_Qtde = System.Math.Round((decimal)(def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * dQtde_efetiva / 1000000m, 3, MidpointRounding.AwayFromZero);
      // Each list price is this priced area times the material's list price, rounded to cents
      // before the width add-on.
      var dTotalMP = System.Math.Round(dQual_Qtde * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);
      var dTotalMP_Varejo = System.Math.Round(dQual_Qtde * def.Materia_Prima.Produto.Preco_02, 2, MidpointRounding.AwayFromZero);
      var dTotalMP_Atacado = System.Math.Round(dQual_Qtde * def.Materia_Prima.Produto.Preco_03, 2, MidpointRounding.AwayFromZero);
      //Buscar adicional por mm
      var dPreco_Adicional_MM_Largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
      // The width add-on is the same in all three price lists. Example: 25 mm × 0.20 = 5.00.
      var dPreco_Adicional_MM_Largura_Total = System.Math.Round((decimal)def.Materia_Prima.Largura * dPreco_Adicional_MM_Largura, 2, MidpointRounding.AwayFromZero);
      dTotalMP = dTotalMP + dPreco_Adicional_MM_Largura_Total;
      dTotalMP_Varejo = dTotalMP_Varejo + dPreco_Adicional_MM_Largura_Total;
      dTotalMP_Atacado = dTotalMP_Atacado + dPreco_Adicional_MM_Largura_Total;

      // List 4 comes from the bill's replacement cost, so it follows the real area, not the tier
      // width used for lists 1 to 3.
      var dCustoReposicao_Preco_Venda = System.Math.Round(dCustoReposicao * 0.95m, 4, MidpointRounding.AwayFromZero);
      cprcProd.Atualizar_Preco(1, dTotalMP, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "HP Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(2, dTotalMP_Varejo, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "HP Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(3, dTotalMP_Atacado, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "HP Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);
      cprcProd.Atualizar_Preco(4, dCustoReposicao_Preco_Venda, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "HP Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);

      //Retorno
      objProduto = cprcProd;
    }
    /// <summary>
    /// Generates a transmission belt. It fetches the closure data into def, computes the material
    /// area, saves the product with its technical description and the definition's TAG, and then
    /// hands pricing to Formar_Preco_Transmissao.
    /// </summary>
    public static void Gerar_Produto_Transmissao(ConexaoSqlClient objConexao, Definicao_Transmissao def, out clsProduto objProduto)
    {
      //Pegar dados Fechamento
      var sb = new StringBuilder();
      sb.Append("SELECT hpfch_sigla, hpfch_nome, hpmptf_adicao_comprimento ");
      sb.Append("FROM HP_Tipo_Fechamento ");
      sb.Append("LEFT JOIN HP_MP_Tipo_Fechamento ON hpfch_id = hpmptf_hpfch_id ");
      sb.Append("WHERE hpfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
      sb.Append("    AND hpmptf_prod_fkey = '" + _SQL_Texto(def.Materia_Prima.Produto.Pkey) + "'");
      var Ds1 = objConexao.Carregar_DataSet(sb.ToString());
      def.Tipo_Fechamento_Sigla = Ds1.Tables[0].Rows[0]["hpfch_sigla"].ToString().Trim();
      def.Tipo_Fechamento_Nome = Ds1.Tables[0].Rows[0]["hpfch_nome"].ToString().Trim();
      def.Tipo_Fechamento_Adicional_Comprimento = System.Convert.ToDecimal(Ds1.Tables[0].Rows[0]["hpmptf_adicao_comprimento"]);

      //Formatar quantidade - correia é vendida em m², porem é controlada em MM no almoxarifado
      def.Materia_Prima.Quantidade = System.Math.Round((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * def.Materia_Prima.Largura / 1000000m, 6, MidpointRounding.AwayFromZero);

      //Extrair variaveis
      string sProd_Descricao = def.Descricao;
      sProd_Descricao = sProd_Descricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Descricao = sProd_Descricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Descricao = sProd_Descricao.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
      sProd_Descricao = sProd_Descricao.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
      sProd_Descricao = sProd_Descricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);
      string sProd_Codigo = def.Codigo;
      sProd_Codigo = sProd_Codigo.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Codigo = sProd_Codigo.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Codigo = sProd_Codigo.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
      sProd_Codigo = sProd_Codigo.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
      sProd_Codigo = sProd_Codigo.CALTARIX_Pegar_Esquerda(sProd_Codigo.IndexOf("SEQ("));

      //Criar/Carregar produto
      var cprcProd = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
      sb = new StringBuilder();
      sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%' AND prod_desc = '" + _SQL_Texto(sProd_Descricao) + "'");
      var Ds = objConexao.Carregar_DataSet(sb.ToString());
      if (Ds.Tables[0].Rows.Count > 0)
      {
        cprcProd.Pkey = Ds.Tables[0].Rows[0]["prod_pkey"].ToString();
        cprcProd.Carregar();
        cprcProd.Descricao = sProd_Descricao;
        // The technical description is built after the closure fields were copied onto def, so it
        // prints the values read from the database.
        cprcProd.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sProd_Descricao);
        cprcProd.Apelido = sProd_Descricao;
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
        cprcProd.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materia_Prima.Produto.NCM;
        cprcProd.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }
      else
      {
        cprcProd.Descricao = sProd_Descricao;
        cprcProd.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sProd_Descricao);
        cprcProd.Apelido = sProd_Descricao;
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
        cprcProd.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materia_Prima.Produto.NCM;
        cprcProd.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;
        var sqlAux2 = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%')";
        var iAux = System.Convert.ToInt32(objConexao.Pegar_Campo(sqlAux2)) + 1;
        var sAux = string.Empty;
        if (def.Codigo.IndexOf("SEQ(4)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(4);
        else if (def.Codigo.IndexOf("SEQ(5)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(5);
        else if (def.Codigo.IndexOf("SEQ(6)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(6);
        else if (def.Codigo.IndexOf("SEQ(7)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(7);
        else if (def.Codigo.IndexOf("SEQ(8)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(8);
        sProd_Codigo = sProd_Codigo + sAux;
        cprcProd.Codigo = sProd_Codigo;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }

      //Criar estrutura
      clsProduto_Ficha_Tecnica emstEst;
      if (cprcProd.Ficha_Tecnica != null)
      {
        emstEst = cprcProd.Ficha_Tecnica;
        emstEst.Conexao = objConexao;
        emstEst.Excluir_Itens();
      }
      else
      {
        emstEst = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
        emstEst.Fantasma = false;
        emstEst.Inserir();
        cprcProd.Associar_Ficha_Tecnica(emstEst);
      }
      //Adicionar itens na estrutura - MP
      _Registrar_MP(objConexao, emstEst, def.Materia_Prima);
      //Registra a criação do produto
      _Registrar_Criacao(objConexao, eTipo.Transmissao, cprcProd, def.Pegar_TAG());

      //Finalizar
      objConexao.Transacao_Commit();

      //Atualiza o custo do produto final
      decimal dCustoReposicao = emstEst.Pegar_Custo_Reposicao_Itens();
      cprcProd.Atualizar_Custo_Reposicao(dCustoReposicao, "Util_Gerador.Gerar_Produto_Transmissao()", "HP Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);

      //Formar preço de venda
      Formar_Preco_Transmissao(objConexao, def, cprcProd, dCustoReposicao);

      //Retorno
      objProduto = cprcProd;
    }
    /// <summary>
    /// Prices a transmission belt as material area × list price × tier factor, plus a per-mm width
    /// add-on for the closure. The audit memo is written into the HP_Gerador_Produto row created
    /// during generation.
    /// </summary>
    private static void Formar_Preco_Transmissao(ConexaoSqlClient objConexao, Definicao_Transmissao def, clsProduto objProduto_Acabado, decimal dCusto_Reposicao)
    {
      //Carregar atributo rascunho
      if (def.Materia_Prima.Produto.Conexao.Conexao.State != System.Data.ConnectionState.Open)
        def.Materia_Prima.Produto.Conexao = objConexao;
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_02");
      def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_03");
      //Inicializar variavel Memo
      var sbMemo = new StringBuilder();
      //Precos efetivos no grid de quantidade
      _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(objConexao, def.Materia_Prima.Produto.Pkey, def.Materia_Prima.Quantidade, out decimal dPegar_MP_Qtde_Efetiva, out decimal dFator);
      //Custo de reposição mp
      var dCusto_Reposicao_MP_Total = System.Math.Round(def.Materia_Prima.Produto.Preco_01 * dFator * def.Materia_Prima.Quantidade, 2, MidpointRounding.AwayFromZero);
      // Keeps subtotal (A) before the width add-on is added, because the memo's TOTAL line prints
      // (A) and (B) separately.
      var dPrecoVenda = dCusto_Reposicao_MP_Total;
      var dTotalMP_Varejo = System.Math.Round(def.Materia_Prima.Produto.Preco_02 * dFator * def.Materia_Prima.Quantidade, 2, MidpointRounding.AwayFromZero);
      var dTotalMP_Atacado = System.Math.Round(def.Materia_Prima.Produto.Preco_03 * dFator * def.Materia_Prima.Quantidade, 2, MidpointRounding.AwayFromZero);
      //Memo-auditoria preco mp
      sbMemo.AppendLine("HP GERADOR DE PRODUTOS - FORMAÇÃO PREÇO TRANSMISSÃO");
      sbMemo.AppendLine("[MATÉRIA-PRIMA]");
      sbMemo.AppendLine($"QTDE: {def.Materia_Prima.Quantidade}");
      sbMemo.AppendLine($"FATOR: {dFator}");
      sbMemo.AppendLine("PREÇO: " + string.Format("{0:C4}", def.Materia_Prima.Produto.Preco_01));
      sbMemo.AppendLine($">>(A) SUBTOTAL: ({def.Materia_Prima.Produto.Preco_01.ToString("C4")} * {dFator}) * {def.Materia_Prima.Quantidade} = {dCusto_Reposicao_MP_Total.ToString("C4")}");
      //Precos adicionais - Aplicação
      var dPreco_Adicional_MM_Largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
      // Example: width 30 mm × 0.15 per mm = 4.50 for subtotal (B), added equally to lists 1, 2
      // and 3.
      var dPreco_Adicional_MM_Largura_Total = System.Math.Round(def.Materia_Prima.Largura * dPreco_Adicional_MM_Largura, 2, MidpointRounding.AwayFromZero);
      //Memo-auditoria preco largura - Aplicação
      sbMemo.AppendLine("PREÇO ADICIONAL POR LARGURA: " + string.Format("{0:C4}", dPreco_Adicional_MM_Largura));
      sbMemo.AppendLine($">>(B) SUBTOTAL ADICIONAL FECHAMENTO: {def.Materia_Prima.Largura} * {dPreco_Adicional_MM_Largura.ToString("C4")} = {dPreco_Adicional_MM_Largura_Total.ToString("C2")}");
      //Equalização Preco
      dCusto_Reposicao_MP_Total = System.Math.Round(dCusto_Reposicao_MP_Total + dPreco_Adicional_MM_Largura_Total, 2, MidpointRounding.AwayFromZero);
      dTotalMP_Varejo = System.Math.Round(dTotalMP_Varejo + dPreco_Adicional_MM_Largura_Total, 2, MidpointRounding.AwayFromZero);
      dTotalMP_Atacado = System.Math.Round(dTotalMP_Atacado + dPreco_Adicional_MM_Largura_Total, 2, MidpointRounding.AwayFromZero);
      //Memo-auditoria equalizacao preco
      sbMemo.AppendLine($"TOTAL: (A) {dPrecoVenda.ToString("C4")} + (B) {dPreco_Adicional_MM_Largura_Total.ToString("C4")} = {dCusto_Reposicao_MP_Total.ToString("C2")}");
      // List 4 is based on the bill's replacement cost passed in by the caller, not on the
      // material price computed above.
      var dCustoReposicao_Preco_Venda = System.Math.Round(dCusto_Reposicao * 0.95m, 4, MidpointRounding.AwayFromZero);
      objProduto_Acabado.Atualizar_Preco(1, dCusto_Reposicao_MP_Total, "Util_Gerador.Gerar_Produto_Transmissao()", "HP Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);
      objProduto_Acabado.Atualizar_Preco(2, dTotalMP_Varejo, "Util_Gerador.Gerar_Produto_Transmissao()", "HP Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);
      objProduto_Acabado.Atualizar_Preco(3, dTotalMP_Atacado, "Util_Gerador.Gerar_Produto_Transmissao()", "HP Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);
      objProduto_Acabado.Atualizar_Preco(4, dCustoReposicao_Preco_Venda, "Util_Gerador.Gerar_Produto_Transmissao()", "HP Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);
      var sqlMemoEdit = new SQLEdit();
      // Targets the HP_Gerador_Produto row for this product, which _Registrar_Criacao wrote inside
      // the generation transaction, and stores the memo in hpgerador_memo.
      sqlMemoEdit.Edit("HP_Gerador_Produto", "WHERE hpgerador_prod_fkey = '" + _SQL_Texto(objProduto_Acabado.Pkey) + "'", SQLEdit.eType.Inserir);
      sqlMemoEdit.Fd("hpgerador_memo", sbMemo.ToString(), SQLEdit.eSQLEdit_DataType.Texto);
      sqlMemoEdit.CreateSQL();
      objConexao.Executar_Sql(sqlMemoEdit.SQL);
    }

    /// <summary>
    /// Generates a conveyor belt from Materias_Prima. Index 0 must be the base material: it drives
    /// the closure lookup, the area, the name, the fiscal fields, the TAG and the pricing.
    /// Accessory quantities are recomputed here before the bill of materials is written.
    /// </summary>
    public static void Gerar_Produto_Transporte(ConexaoSqlClient objConexao, Definicao_Transporte def, out clsProduto objProduto)
    {
      //Pegar dados Fechamento
      var sb = new StringBuilder();
      sb.Append("SELECT hpfch_sigla, hpfch_nome, hpmptf_adicao_comprimento ");
      sb.Append("FROM HP_Tipo_Fechamento ");
      sb.Append("LEFT JOIN HP_MP_Tipo_Fechamento ON hpfch_id = hpmptf_hpfch_id ");
      sb.Append("WHERE hpfch_id = " + def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
      sb.Append("    AND hpmptf_prod_fkey = '" + _SQL_Texto(def.Materias_Prima[0].Produto.Pkey) + "'");
      var Ds1 = objConexao.Carregar_DataSet(sb.ToString());
      // Rows[0] is read with no empty check. If the closure is not linked to this material the
      // query returns no row and this line throws. That happens before any transaction is opened.
      var sTFSigla = Ds1.Tables[0].Rows[0]["hpfch_sigla"].ToString().Trim();
      var sTFNome = Ds1.Tables[0].Rows[0]["hpfch_nome"].ToString().Trim();
      var dTFACmpmtno = System.Convert.ToDecimal(Ds1.Tables[0].Rows[0]["hpmptf_adicao_comprimento"]);
      // The closure values are stored on def so that Pegar_Descricao_Tecnica prints them.
      def.Tipo_Fechamento_Sigla = sTFSigla;
      def.Tipo_Fechamento_Nome = sTFNome;
      def.Tipo_Fechamento_Adicional_Comprimento = dTFACmpmtno;

      //Re-Cálcular quantidade - Transporte é vendido em m², porem é controlado em MM no almoxarifado
      def.Materias_Prima[0].Quantidade = System.Math.Round((def.Materias_Prima[0].Comprimento + dTFACmpmtno) * def.Materias_Prima[0].Largura / 1000000m, 3, MidpointRounding.AwayFromZero);

      //Extrair variaveis
      string sProd_Descricao = def.Descricao;
      sProd_Descricao = sProd_Descricao.Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Descricao = sProd_Descricao.Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Descricao = sProd_Descricao.Replace("[SIGLA_FECH]", sTFSigla);
      sProd_Descricao = sProd_Descricao.Replace("[NOME_FECH]", sTFNome);
      sProd_Descricao = sProd_Descricao.Replace("[DESC_MP]", def.Materias_Prima[0].Produto.Descricao);
      // The suffix is added after all placeholders are filled, so it becomes part of the
      // description the reuse query compares. The code gets no suffix.
      if (def.Possui_Acessorios)
      {
        sProd_Descricao = sProd_Descricao + " COM ACESSÓRIOS";
      }

      string sProd_Codigo = def.Codigo;
      sProd_Codigo = sProd_Codigo.Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Codigo = sProd_Codigo.Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
      sProd_Codigo = sProd_Codigo.Replace("[SIGLA_FECH]", sTFSigla);
      sProd_Codigo = sProd_Codigo.Replace("[NOME_FECH]", sTFNome);
      sProd_Codigo = sProd_Codigo.CALTARIX_Pegar_Esquerda(sProd_Codigo.IndexOf("SEQ("));

      //Pegar quantidade Guia e Tamanho Talisca
      Util_MP_Item MP_Guia = def.Pegar_MP_Guia();
      if (MP_Guia != null)
      {
        // Counts the chosen guide positions. With none chosen the guide quantity becomes zero, but
        // the item still goes into the bill of materials.
        var iAux = 0;
        if (MP_Guia.Guia_Superior_Esquerda) iAux++;
        if (MP_Guia.Guia_Superior_Centro) iAux++;
        if (MP_Guia.Guia_Superior_Direita) iAux++;
        if (MP_Guia.Guia_Inferior_Esquerda) iAux++;
        if (MP_Guia.Guia_Inferior_Centro) iAux++;
        if (MP_Guia.Guia_Inferior_Direita) iAux++;
        // The guide length is (length + closure extra) times the number of guide positions chosen,
        // stored in metres. Example: (3000 + 100) mm × 2 positions = 6200 mm, giving 6.2.
        MP_Guia.Quantidade = (def.Materias_Prima[0].Comprimento + dTFACmpmtno) * iAux;
        MP_Guia.Quantidade = System.Math.Round(MP_Guia.Quantidade / 1000m, 3, MidpointRounding.AwayFromZero);
      }
      Util_MP_Item MP_Sanfona = def.Pegar_MP_Sanfona();
      if (MP_Sanfona != null)
      {
        // Each bellows side takes 500 mm beyond the belt length, and the closure extra is not
        // added. Example: 3000 mm with both sides = (3500 × 2) / 1000 = 7.0.
        var dSanfona_AcrescentaMM = 500;
        var iAux = 0;
        if (MP_Sanfona.Sanfona_Esquerda) iAux++;
        if (MP_Sanfona.Sanfona_Direita) iAux++;
        MP_Sanfona.Quantidade = (def.Materias_Prima[0].Comprimento + dSanfona_AcrescentaMM) * iAux;
        MP_Sanfona.Quantidade = System.Math.Round(MP_Sanfona.Quantidade / 1000m, 3, MidpointRounding.AwayFromZero);
      }
      Util_MP_Item MP_Talisca = def.Pegar_MP_Talisca();
      if (MP_Talisca != null)
      {
        // Before this line Quantidade holds the cleat count. After it, it holds total cleat length
        // in metres. Example: 20 cleats × 150 mm = 3000 mm, giving 3.0.
        MP_Talisca.Quantidade = MP_Talisca.Quantidade * MP_Talisca.Talisca_Tamanho;
        MP_Talisca.Quantidade = System.Math.Round(MP_Talisca.Quantidade / 1000m, 3, MidpointRounding.AwayFromZero);
      }

      //TAG
      var sEst_TAG = def.Pegar_TAG();

      //Criar/Carregar produto
      var cprcProd = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
      // An existing product is reused only if its code prefix, description and accessory TAG all
      // match. Two belts with the same name but different accessories stay separate products.
      sb = new StringBuilder();
      sb.Append("SELECT prod_pkey ");
      sb.Append("FROM HP_Gerador_Produto ");
      sb.Append("INNER JOIN Product ON hpgerador_prod_fkey = prod_pkey ");
      sb.Append("WHERE");
      sb.Append("    prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%'");
      sb.Append("    AND prod_desc = '" + _SQL_Texto(sProd_Descricao) + "'");
      sb.Append("    AND hpgerador_tag = '" + _SQL_Texto(sEst_TAG) + "'");
      sb.Append("");
      // The lookup joins the creation records, so a product with no HP_Gerador_Produto row is
      // never reused here. It also runs before the transaction is opened.
      var Ds = objConexao.Carregar_DataSet(sb.ToString());
      if (Ds.Tables[0].Rows.Count > 0)
      {
        cprcProd.Pkey = Ds.Tables[0].Rows[0]["prod_pkey"].ToString();
        cprcProd.Carregar();
        cprcProd.Descricao = sProd_Descricao;
        // Building the technical description may query HP_Padrao_Talisca on objConexao; this
        // happens before the transaction starts.
        cprcProd.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);
        cprcProd.Apelido = sProd_Descricao;
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
        cprcProd.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materias_Prima[0].Produto.NCM;
        cprcProd.CST_Origem = def.Materias_Prima[0].Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materias_Prima[0].Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materias_Prima[0].Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materias_Prima[0].Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materias_Prima[0].Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materias_Prima[0].Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materias_Prima[0].Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materias_Prima[0].Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materias_Prima[0].Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materias_Prima[0].Produto.IPI_Aliquota;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }
      else
      {
        cprcProd.Descricao = sProd_Descricao;
        cprcProd.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);
        cprcProd.Apelido = sProd_Descricao;
        cprcProd.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
        cprcProd.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
        cprcProd.Fabricante = new clsFabricante(null) { ID = "010074" };
        cprcProd.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" };
        cprcProd.Eh_Servico = false;
        cprcProd.Ativo = true;
        cprcProd.NCM = def.Materias_Prima[0].Produto.NCM;
        cprcProd.CST_Origem = def.Materias_Prima[0].Produto.CST_Origem;
        cprcProd.CST_ICMS = def.Materias_Prima[0].Produto.CST_ICMS;
        cprcProd.ICMS_Aliquota = def.Materias_Prima[0].Produto.ICMS_Aliquota;
        cprcProd.ICMS_Base_Calculo = def.Materias_Prima[0].Produto.ICMS_Base_Calculo;
        cprcProd.CST_PIS = def.Materias_Prima[0].Produto.CST_PIS;
        cprcProd.PIS_Aliquota = def.Materias_Prima[0].Produto.PIS_Aliquota;
        cprcProd.CST_COFINS = def.Materias_Prima[0].Produto.CST_COFINS;
        cprcProd.COFINS_Aliquota = def.Materias_Prima[0].Produto.COFINS_Aliquota;
        cprcProd.CST_IPI = def.Materias_Prima[0].Produto.CST_IPI;
        cprcProd.IPI_Aliquota = def.Materias_Prima[0].Produto.IPI_Aliquota;
        var sqlAux2 = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _SQL_Texto(sProd_Codigo) + "%')";
        var iAux = System.Convert.ToInt32(objConexao.Pegar_Campo(sqlAux2)) + 1;
        var sAux = string.Empty;
        if (def.Codigo.IndexOf("SEQ(4)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(4);
        else if (def.Codigo.IndexOf("SEQ(5)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(5);
        else if (def.Codigo.IndexOf("SEQ(6)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(6);
        else if (def.Codigo.IndexOf("SEQ(7)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(7);
        else if (def.Codigo.IndexOf("SEQ(8)") >= 0) sAux = iAux.ToString().CALTARIX_Preencher_Zeros(8);
        sProd_Codigo = sProd_Codigo + sAux;
        cprcProd.Codigo = sProd_Codigo;
        objConexao.Transacao_Begin();
        cprcProd.Salvar();
      }

      //Criar estrutura
      clsProduto_Ficha_Tecnica emstEst;
      if (cprcProd.Ficha_Tecnica != null)
      {
        emstEst = cprcProd.Ficha_Tecnica;
        emstEst.Conexao = objConexao;
        emstEst.Excluir_Itens();
      }
      else
      {
        emstEst = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
        emstEst.Fantasma = false;
        emstEst.Inserir();
        cprcProd.Associar_Ficha_Tecnica(emstEst);
      }
      //Adicionar itens na estrutura - MP
      foreach (var item in def.Materias_Prima)
      {
        _Registrar_MP(objConexao, emstEst, item);
      }
      //Registra a criação do produto
      _Registrar_Criacao(objConexao, eTipo.Transporte, cprcProd, sEst_TAG);

      //Finalizar
      objConexao.Transacao_Commit();

      //Atualiza o custo do produto final
      decimal dCustoReposicao = emstEst.Pegar_Custo_Reposicao_Itens();
      // The cost update is labelled with Formar_Preco_Transporte's name. It runs after the commit,
      // and pricing follows once the cost is known.
      cprcProd.Atualizar_Custo_Reposicao(dCustoReposicao, "Util_Gerador.Formar_Preco_Transporte()", "HP Gerador de Produtos - Transporte", Util.Sessao.Sessao_Atual.Build);
      Formar_Preco_Transporte(objConexao, cprcProd, def, dCustoReposicao);

      //Retorno
      objProduto = cprcProd;
    }
    /// <summary>
    /// Builds the conveyor prices as a sum of parts (A) to (G). Each subtotal is written to a memo,
    /// which goes both to every price update and to HP_Gerador_Produto. The memo update relies on
    /// the row _Registrar_Criacao has already inserted.
    /// </summary>
    private static void Formar_Preco_Transporte(ConexaoSqlClient objConexao, clsProduto objProduto_Acabado, Definicao_Transporte def, decimal dCusto_Reposicao)
    {
      //Carregar atributo rascunho
      var prodMP = def.Materias_Prima[0].Produto;
      // Only the base material is rebound here. The accessory products below load their prices
      // through whatever connection they already hold.
      if (prodMP.Conexao.Conexao.State != System.Data.ConnectionState.Open)
        prodMP.Conexao = objConexao;
      prodMP.Carregar_Atributo(prodMP, "Preco_01");
      prodMP.Carregar_Atributo(prodMP, "Preco_02");
      prodMP.Carregar_Atributo(prodMP, "Preco_03");

      //Inicializar variavel Memo
      var sbMemo = new StringBuilder();

      //Precos efetivos no grid de quantidade
      _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(objConexao, prodMP.Pkey, def.Materias_Prima[0].Quantidade, out decimal dPegar_MP_Qtde_Efetiva, out decimal dFator);
      //Custo de reposição mp
      var dCusto_Reposicao_MP_Total = System.Math.Round(prodMP.Preco_01 * dFator * def.Materias_Prima[0].Quantidade, 2, MidpointRounding.AwayFromZero);
      var dTotalMP_Varejo = System.Math.Round(prodMP.Preco_02 * dFator * def.Materias_Prima[0].Quantidade, 2, MidpointRounding.AwayFromZero);
      var dTotalMP_Atacado = System.Math.Round(prodMP.Preco_03 * dFator * def.Materias_Prima[0].Quantidade, 2, MidpointRounding.AwayFromZero);
      //Memo-auditoria preco mp
      sbMemo.AppendLine("HP GERADOR DE PRODUTOS - FORMAÇÃO PREÇO TRANSPORTE");
      sbMemo.AppendLine("[MATÉRIA-PRIMA]");
      sbMemo.AppendLine($"QTDE: {def.Materias_Prima[0].Quantidade}");
      sbMemo.AppendLine($"FATOR: {dFator}");
      sbMemo.AppendLine("PREÇO: " + string.Format("{0:C4}", prodMP.Preco_01));
      sbMemo.AppendLine($">>(A) SUBTOTAL: ({prodMP.Preco_01.ToString("C4")} * {dFator}) * {def.Materias_Prima[0].Quantidade} = {dCusto_Reposicao_MP_Total.ToString("C4")}");
      //Precos adicionais - Aplicação
      var dPreco_Adicional_MM_Largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, prodMP.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0));
      // The width add-on uses the base belt's width in mm. The same amount goes into lists 1, 2
      // and 3.
      var dPreco_Adicional_MM_Largura_Total = System.Math.Round(def.Materias_Prima[0].Largura * dPreco_Adicional_MM_Largura, 2, MidpointRounding.AwayFromZero);
      //Memo-auditoria preco largura - Aplicação
      sbMemo.AppendLine("PREÇO ADICIONAL POR LARGURA: " + string.Format("{0:C4}", dPreco_Adicional_MM_Largura));
      sbMemo.AppendLine($">>(B) SUBTOTAL ADICIONAL FECHAMENTO: {def.Materias_Prima[0].Largura} * {dPreco_Adicional_MM_Largura.ToString("C4")} = {dPreco_Adicional_MM_Largura_Total.ToString("C2")}");

      // Here the closure tier is looked up by width. Redonda looks it up by length × 1000 instead.
      // Only the fixed add-on is used here; the percentage is read but not applied.
      _Pegar_Faixa_HP_MP_Tipo_Fechamento_Preco(objConexao, prodMP.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0), def.Materias_Prima[0].Largura, out decimal dAdicional_Fixo, out decimal dAdicional_Percentual);
      //Memo-auditoria preco MO ADICIONAL - APLICAÇÃO
      sbMemo.AppendLine($">>(C) SUBTOTAL ADICIONAL MÃO-DE-OBRA FECHAMENTO: {dAdicional_Fixo.ToString("C4")}");
      sbMemo.AppendLine();
      //Mais Adicionais - Talisca
      decimal dTotalMP_Talisca = 0.00m;
      decimal dTotalMP_Talisca_Varejo = 0.00m;
      decimal dTotalMP_Talisca_Atacado = 0.00m;
      var MP_Talisca = def.Pegar_MP_Talisca();
      if (MP_Talisca != null)
      {
        //Carregar atributo rascunho talisca
        MP_Talisca.Produto.Carregar_Atributo(MP_Talisca.Produto, "Preco_01");
        MP_Talisca.Produto.Carregar_Atributo(MP_Talisca.Produto, "Preco_02");
        MP_Talisca.Produto.Carregar_Atributo(MP_Talisca.Produto, "Preco_03");
        // The tier lookup uses a single cleat length in metres. The subtotal then multiplies by
        // Talisca_Quantidade. It reads Talisca_Quantidade, not the Quantidade field that was
        // overwritten earlier.
        _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(objConexao, MP_Talisca.Produto.Pkey, MP_Talisca.Talisca_Tamanho / 1000, out decimal dPegar_MP_Qtde_Efetiva_Talisca, out decimal dFator_Talisca);
        // Example: 150 mm / 1000 × 10.00 × factor 1 × 20 cleats = 30.00. This value is not rounded
        // until the grand total.
        dTotalMP_Talisca = MP_Talisca.Talisca_Tamanho / 1000.0m * MP_Talisca.Produto.Preco_01 * dFator_Talisca * MP_Talisca.Talisca_Quantidade;
        dTotalMP_Talisca_Varejo = MP_Talisca.Talisca_Tamanho / 1000.0m * MP_Talisca.Produto.Preco_02 * dFator_Talisca * MP_Talisca.Talisca_Quantidade;
        dTotalMP_Talisca_Atacado = MP_Talisca.Talisca_Tamanho / 1000.0m * MP_Talisca.Produto.Preco_03 * dFator_Talisca * MP_Talisca.Talisca_Quantidade;
        //Memo-auditoria talisca
        sbMemo.AppendLine("[TALISCA]");
        sbMemo.AppendLine($"FATOR: {dFator_Talisca}");
        sbMemo.AppendLine("PREÇO: " + string.Format("{0:C4}", MP_Talisca.Produto.Preco_01));
        sbMemo.AppendLine($"TAMANHO: {MP_Talisca.Talisca_Tamanho}");
        sbMemo.AppendLine($"QUANTIDADE: {MP_Talisca.Talisca_Quantidade}");
        // The memo prints the cleat's Preco_01 unformatted here, while the other sections use
        // currency format.
        sbMemo.AppendLine($">>(D) SUBTOTAL: ({MP_Talisca.Talisca_Tamanho} / 1000) * {MP_Talisca.Produto.Preco_01} * {dFator_Talisca} * {MP_Talisca.Talisca_Quantidade} = {dTotalMP_Talisca.ToString("C4")}");
        sbMemo.AppendLine();
      }
      //Mais Adicionais - Guia
      decimal dTotalMP_Guia = 0.00m;
      decimal dTotalMP_Guia_Varejo = 0.00m;
      decimal dTotalMP_Guia_Atacado = 0.00m;
      var MP_Guia = def.Pegar_MP_Guia();
      if (MP_Guia != null)
      {
        //Carregar atributo rascunho guia
        MP_Guia.Produto.Carregar_Atributo(MP_Guia.Produto, "Preco_01");
        MP_Guia.Produto.Carregar_Atributo(MP_Guia.Produto, "Preco_02");
        MP_Guia.Produto.Carregar_Atributo(MP_Guia.Produto, "Preco_03");
        // The guide tier is looked up by the guide's length in metres. The effective quantity is
        // ignored and only the factor is applied.
        _Pegar_Faixa_HP_MP_Qtde_Precos_Efetivo(objConexao, MP_Guia.Produto.Pkey, MP_Guia.Quantidade, out decimal dPegar_MP_Qtde_Efetiva_Guia, out decimal dFator_Guia);
        // Guide and bellows quantities are already in metres from Gerar_Produto_Transporte.
        // Calling this on a Definicao_Transporte that has not passed through that method would
        // price the raw quantities.
        dTotalMP_Guia = MP_Guia.Quantidade * MP_Guia.Produto.Preco_01 * dFator_Guia;
        dTotalMP_Guia_Varejo = MP_Guia.Quantidade * MP_Guia.Produto.Preco_02 * dFator_Guia;
        dTotalMP_Guia_Atacado = MP_Guia.Quantidade * MP_Guia.Produto.Preco_03 * dFator_Guia;
        //Memo-auditoria guia
        sbMemo.AppendLine("[GUIA]");
        sbMemo.AppendLine($"FATOR: {dFator_Guia}");
        sbMemo.AppendLine("PREÇO: " + string.Format("{0:C4}", MP_Guia.Produto.Preco_01));
        sbMemo.AppendLine($"QUANTIDADE: {MP_Guia.Quantidade}");
        sbMemo.AppendLine($">>(E) SUBTOTAL: {MP_Guia.Quantidade} * {MP_Guia.Produto.Preco_01.ToString("C4")} * {dFator_Guia} = {dTotalMP_Guia.ToString("C4")}");
        sbMemo.AppendLine();
      }
      //Mais Adicionais - Grampo
      decimal dTotalMP_Grampo = 0.00m;
      decimal dTotalMP_Grampo_Varejo = 0.00m;
      decimal dTotalMP_Grampo_Atacado = 0.00m;
      var MP_Grampo = def.Pegar_MP_Grampo();
      if (MP_Grampo != null)
      {
        //Carregar atributo rascunho grampo
        MP_Grampo.Produto.Carregar_Atributo(MP_Grampo.Produto, "Preco_01");
        MP_Grampo.Produto.Carregar_Atributo(MP_Grampo.Produto, "Preco_02");
        MP_Grampo.Produto.Carregar_Atributo(MP_Grampo.Produto, "Preco_03");
        // Clips have no tier factor. They are priced as quantity × price.
        dTotalMP_Grampo = MP_Grampo.Quantidade * MP_Grampo.Produto.Preco_01;
        dTotalMP_Grampo_Varejo = MP_Grampo.Quantidade * MP_Grampo.Produto.Preco_02;
        dTotalMP_Grampo_Atacado = MP_Grampo.Quantidade * MP_Grampo.Produto.Preco_03;
        //Memo-auditoria grampo
        sbMemo.AppendLine("[GRAMPO]");
        sbMemo.AppendLine("PREÇO: " + string.Format("{0:C4}", MP_Grampo.Produto.Preco_01));
        sbMemo.AppendLine($"QUANTIDADE: {MP_Grampo.Quantidade}");
        sbMemo.AppendLine($">>(F) SUBTOTAL: {MP_Grampo.Quantidade} * {MP_Grampo.Produto.Preco_01.ToString("C4")} = {dTotalMP_Grampo.ToString("C4")}");
        sbMemo.AppendLine();
      }
      //Mais Adicionais - Sanfona
      decimal dTotalMP_Sanfona = 0.00m;
      decimal dTotalMP_Sanfona_Varejo = 0.00m;
      decimal dTotalMP_Sanfona_Atacado = 0.00m;
      var MP_Sanfona = def.Pegar_MP_Sanfona();
      if (MP_Sanfona != null)
      {
        //Carregar atributo rascunho sanfona
        MP_Sanfona.Produto.Carregar_Atributo(MP_Sanfona.Produto, "Preco_01");
        MP_Sanfona.Produto.Carregar_Atributo(MP_Sanfona.Produto, "Preco_02");
        MP_Sanfona.Produto.Carregar_Atributo(MP_Sanfona.Produto, "Preco_03");
        // Bellows, like clips, have no tier factor. Example: 7.0 m × 4.00 = 28.00 for subtotal
        // (G).
        dTotalMP_Sanfona = MP_Sanfona.Quantidade * MP_Sanfona.Produto.Preco_01;
        dTotalMP_Sanfona_Varejo = MP_Sanfona.Quantidade * MP_Sanfona.Produto.Preco_02;
        dTotalMP_Sanfona_Atacado = MP_Sanfona.Quantidade * MP_Sanfona.Produto.Preco_03;
        //Memo-auditoria sanfona
        sbMemo.AppendLine("[SANFONA]");
        sbMemo.AppendLine("PREÇO: " + string.Format("{0:C4}", MP_Sanfona.Produto.Preco_01));
        sbMemo.AppendLine($"QUANTIDADE: {MP_Sanfona.Quantidade}");
        sbMemo.AppendLine($">>(G) SUBTOTAL: {MP_Sanfona.Quantidade} * {MP_Sanfona.Produto.Preco_01.ToString("C4")} = {dTotalMP_Sanfona.ToString("C4")}");
        sbMemo.AppendLine();
      }
      //Equalização Preco
      var dCR_MP_Total = dCusto_Reposicao_MP_Total +
                                                        dPreco_Adicional_MM_Largura_Total +
                                                        dAdicional_Fixo +
                                                        dTotalMP_Talisca +
                                                        dTotalMP_Guia +
                                                        dTotalMP_Grampo +
                                                        dTotalMP_Sanfona;
      dCR_MP_Total = System.Math.Round(dCR_MP_Total, 2, MidpointRounding.AwayFromZero);
      // The retail and wholesale totals reuse the same width add-on (B) and fixed add-on (C) as
      // list 1. Only the material and accessory parts use Preco_02 or Preco_03.
      decimal dCR_MP_Total_Varejo = dTotalMP_Varejo +
                                                        dPreco_Adicional_MM_Largura_Total +
                                                        dAdicional_Fixo +
                                                        dTotalMP_Talisca_Varejo +
                                                        dTotalMP_Guia_Varejo +
                                                        dTotalMP_Grampo_Varejo +
                                                        dTotalMP_Sanfona_Varejo;
      dCR_MP_Total_Varejo = System.Math.Round(dCR_MP_Total_Varejo, 2, MidpointRounding.AwayFromZero);
      decimal dCR_MP_Total_Atacado = dTotalMP_Atacado +
                                                        dPreco_Adicional_MM_Largura_Total +
                                                        dAdicional_Fixo +
                                                        dTotalMP_Talisca_Atacado +
                                                        dTotalMP_Guia_Atacado +
                                                        dTotalMP_Grampo_Atacado +
                                                        dTotalMP_Sanfona_Atacado;
      dCR_MP_Total_Atacado = System.Math.Round(dCR_MP_Total_Atacado, 2, MidpointRounding.AwayFromZero);
      //Memo-auditoria equalizacao preco
      sbMemo.AppendLine($"TOTAL: (A) {dCusto_Reposicao_MP_Total.ToString("C4")} + (B) {dPreco_Adicional_MM_Largura_Total.ToString("C4")} + (C) {dAdicional_Fixo.ToString("C4")} + (D) {dTotalMP_Talisca.ToString("C4")} + (E) {dTotalMP_Guia.ToString("C4")} + (F) {dTotalMP_Grampo.ToString("C4")} + (G) {dTotalMP_Sanfona.ToString("C4")} = {dCR_MP_Total.ToString("C2")}");
      // Price list 4 is always 95% of the replacement cost, rounded to 4 places. Example: 200.00 ×
      // 0.95 = 190.0000.
      var dCustoReposicao_Preco_Venda = System.Math.Round(dCusto_Reposicao * 0.95m, 4, MidpointRounding.AwayFromZero);
      // Unlike the other generators, each price update receives the whole memo as its description,
      // so the breakdown is kept with every price change.
      objProduto_Acabado.Atualizar_Preco(1, dCR_MP_Total, "Util_Gerador.Formar_Preco_Transporte()", sbMemo.ToString(), Util.Sessao.Sessao_Atual.Build);
      objProduto_Acabado.Atualizar_Preco(2, dCR_MP_Total_Varejo, "Util_Gerador.Formar_Preco_Transporte()", sbMemo.ToString(), Util.Sessao.Sessao_Atual.Build);
      objProduto_Acabado.Atualizar_Preco(3, dCR_MP_Total_Atacado, "Util_Gerador.Formar_Preco_Transporte()", sbMemo.ToString(), Util.Sessao.Sessao_Atual.Build);
      objProduto_Acabado.Atualizar_Preco(4, dCustoReposicao_Preco_Venda, "Util_Gerador.Formar_Preco_Transporte()", sbMemo.ToString(), Util.Sessao.Sessao_Atual.Build);
      var sqlMemoEdit = new SQLEdit();
      // Updates the creation row that _Registrar_Criacao inserted for this product during the
      // transaction, storing the same memo in hpgerador_memo.
      sqlMemoEdit.Edit("HP_Gerador_Produto", "WHERE hpgerador_prod_fkey = '" + _SQL_Texto(objProduto_Acabado.Pkey) + "'", SQLEdit.eType.Inserir);
      sqlMemoEdit.Fd("hpgerador_memo", sbMemo.ToString(), SQLEdit.eSQLEdit_DataType.Texto);
      sqlMemoEdit.CreateSQL();
      objConexao.Executar_Sql(sqlMemoEdit.SQL);
    }
  }
}
