/*
 * Represents the batch trailer record of a 240-position return file and renders it with ToString
 * as a single fixed-width line. It holds the record count, a count and total value for each of
 * four collection types, and a notice number. The control prefix comes from clsControle, and the
 * two filler fields have no properties, so they stay empty. Values are kept as decimal and only
 * turned into fixed-width digits when the line is built.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
  public class clsRetorno_Trailler_Lote : clsControle
  {

    // Alinhamento à esquerda, completar com brancos
    private string myCNAB_01 = string.Empty; // 9
    // Alinhamento à esquerda, completar com brancos
    private string myCNAB_02 = string.Empty; // 117
    // Alinhamento à direita, completar com ZEROS
    private decimal myQtde_Registros = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myTotalizacao_Cobranca_Simples_Valor = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myTotalizacao_Cobranca_Descontada_Valor = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myNumero_Aviso = 0;

    public clsRetorno_Trailler_Lote()
    {
    }

    /// <summary>
    /// The properties pass values through with no validation, so range and sign are left to the
    /// formatting helper.
    /// </summary>
    public decimal Qtde_Registros
    {
      
      get { return myQtde_Registros; }
      set { myQtde_Registros = value; }
    }

    public decimal Totalizacao_Cobranca_Simples_Qtd
    {
      
      get { return myTotalizacao_Cobranca_Simples_Qtd; }
      set { myTotalizacao_Cobranca_Simples_Qtd = value; }
    }

    public decimal Totalizacao_Cobranca_Simples_Valor
    {
      
      get { return myTotalizacao_Cobranca_Simples_Valor; }
      set { myTotalizacao_Cobranca_Simples_Valor = value; }
    }

    public decimal Totalizacao_Cobranca_Vinculada_Qtd
    {
      
      get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
      set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
    }

    public decimal Totalizacao_Cobranca_Vinculada_Valor
    {
      
      get { return myTotalizacao_Cobranca_Vinculada_Valor; }
      set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
    }

    public decimal Totalizacao_Cobranca_Caucionada_Qtd
    {
      
      get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
      set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
    }

    public decimal Totalizacao_Cobranca_Caucionada_Valor
    {
      
      get { return myTotalizacao_Cobranca_Caucionada_Valor; }
      set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
    }

    public decimal Totalizacao_Cobranca_Descontada_Qtd
    {
      
      get { return myTotalizacao_Cobranca_Descontada_Qtd; }
      set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
    }

    public decimal Totalizacao_Cobranca_Descontada_Valor
    {
      
      get { return myTotalizacao_Cobranca_Descontada_Valor; }
      set { myTotalizacao_Cobranca_Descontada_Valor = value; }
    }

    public decimal Numero_Aviso
    {
      
      get { return myNumero_Aviso; }
      set { myNumero_Aviso = value; }
    }

    public override string ToString()
    {
      string myResultado = "";

      // Prefix: 3-character code, 4-digit zero-filled batch number and 1-character record type,
      // all inherited from clsControle.
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
      // Positions add up as 3 + 4 + 1 + 9, then 6 for the record count, four pairs of 6 + 17, 8
      // for the notice number and 117 of trailing filler, 240 characters in all.
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);
      // The trailing 117 positions come from an unassigned filler string padded to that width.
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);

      // Accent removal runs once over the whole assembled line.
      return CALTARIX.Funcoes.Texto.Remover_Acentos(myResultado);
    }
  }
}
