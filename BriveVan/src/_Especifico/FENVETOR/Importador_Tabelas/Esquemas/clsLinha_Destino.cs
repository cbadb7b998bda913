namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas {

  /// <summary>
  /// Uma linha pronta para a pre-importacao - 22 colunas. Nulo no numero e
  /// campo vazio.
  /// </summary>
  public class clsLinha_Destino {

    /// <summary>Codigo do fornecedor no CALTARIX.</summary>
    public string Codigo_Fornecedor { get; set; }

    /// <summary>
    /// Supplier name, column "Fornecedor".
    /// </summary>
    public string Fornecedor { get; set; }

    /// <summary>Tipo de item.</summary>
    public string Tipo_Produto { get; set; }

    /// <summary>Nome do produto.</summary>
    public string Nome_Produto { get; set; }

    public string Descricao_Acabamento { get; set; }

    public string Detalhamento_Acabamento { get; set; }

    public string Revestimento { get; set; }

    public string Detalhamento_Revestimento { get; set; }

    /// <summary>Coluna L da planilha de pre-importacao.</summary>
    public double? Largura { get; set; }

    /// <summary>
    /// Column P of the pre-import sheet.
    /// </summary>
    public double? Profundidade { get; set; }

    /// <summary>
    /// Column H of the pre-import sheet.
    /// </summary>
    public double? Altura { get; set; }

    public string Design { get; set; }

    public string Info_Adicionais { get; set; }

    public string Referencia_Fornecedor { get; set; }

    public string Linha_Produto { get; set; }

    /// <summary>Preco de custo.</summary>
    public double? Custo { get; set; }

    public string Unidade { get; set; }

    /// <summary>Prazo de entrega em dias.</summary>
    public string Prazo { get; set; }

    /// <summary>
    /// Mkt_Up, Desconto and IPI are text, so they reach the sheet exactly as the layout formats
    /// them.
    /// </summary>
    public string Mkt_Up { get; set; }

    public string Desconto { get; set; }

    public string IPI { get; set; }

    /// <summary>Conteudo da coluna FOTO.</summary>
    public string Foto { get; set; }
  }
}
