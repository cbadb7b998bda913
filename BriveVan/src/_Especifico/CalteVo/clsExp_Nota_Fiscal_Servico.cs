/*
 * Builds one flat text record for a service invoice from typed values. Each string setter stores
 * its input only after passing it through Acerta_Tamnho with a fixed width. Dates and amounts are
 * kept raw and formatted only when ToString is called. ToString then joins every field in a fixed
 * order with no separators, so a field's position in the record depends on the order and width of
 * every field before it.
 */
#region #DLL's
using System;
using System.Windows.Forms;
using System.Xml.Schema;

using BriveVan.Global;
using EVRANO.Funcoes;
#endregion

namespace BriveVan._Especifico.CalteVo
{
  public class clsExp_Nota_Fiscal_Servico
  {
    /// <summary>
    /// Every money and rate value is formatted with this culture, so the decimal separator is
    /// always a period, whatever the culture of the machine running the export.
    /// </summary>
    private System.Globalization.CultureInfo US;

    public clsExp_Nota_Fiscal_Servico()
    {
      US = new System.Globalization.CultureInfo("en-US");
    }

    #region #Propriedades

    /// <summary>
    /// Each string property stores the result of Acerta_Tamnho, not the raw value, so reading it
    /// back returns the adjusted text. A property that is never assigned keeps string.Empty,
    /// because the initializer bypasses the setter. It then adds no characters to ToString, and
    /// every later field shifts left.
    /// </summary>
    private string myCodigo_Registro = string.Empty;
    public string Codigo_Registro
    {
      get { return myCodigo_Registro; }
      set { myCodigo_Registro = Acerta_Tamnho(value, 4); }
    }

    private string myEspecie_Documento_Fiscal = string.Empty;
    public string Especie_Documento_Fiscal
    {
      get { return myEspecie_Documento_Fiscal; }
      set { myEspecie_Documento_Fiscal = Acerta_Tamnho(value, 5); }
    }

    private string mySerie_Documento = string.Empty;
    public string Serie_Documento
    {
      get { return mySerie_Documento; }
      set { mySerie_Documento = Acerta_Tamnho(value, 5); }
    }

    private string myNumero_Inicial_Documento = string.Empty;
    public string Numero_Inicial_Documento
    {
      get { return myNumero_Inicial_Documento; }
      set { myNumero_Inicial_Documento = Acerta_Tamnho(value, 9); }
    }

    private string myNumero_Final_Documento = string.Empty;
    public string Numero_Final_Documento
    {
      get { return myNumero_Final_Documento; }
      set { myNumero_Final_Documento = Acerta_Tamnho(value, 9); }
    }

    /// <summary>
    /// If this is never set, ToString writes MinValue as "01010001".
    /// </summary>
    private DateTime myData_Emissao = DateTime.MinValue;
    public DateTime Data_Emissao
    {
      get { return myData_Emissao; }
      set { myData_Emissao = value; }
    }

    private string myCodigo_Integralizacao = string.Empty;
    public string Codigo_Integralizacao
    {
      get { return myCodigo_Integralizacao; }
      set { myCodigo_Integralizacao = Acerta_Tamnho(value, 3); }
    }

    private string myCodigo_Municipio = string.Empty;
    public string Codigo_Municipio
    {
      get { return myCodigo_Municipio; }
      set { myCodigo_Municipio = Acerta_Tamnho(value, 1); }
    }

    private string myCodigo_Servico = string.Empty;
    public string Codigo_Servico
    {
      get { return myCodigo_Servico; }
      set { myCodigo_Servico = Acerta_Tamnho(value, 5); }
    }
    
    private string myCNPJ_CPF = string.Empty;
    public string CNPJ_CPF
    {
      get { return myCNPJ_CPF; }
      set { myCNPJ_CPF = Acerta_Tamnho(value, 18); }
    }

    /// <summary>
    /// The amounts are stored unrounded and are formatted to two decimals only in ToString.
    /// </summary>
    private double myValor_Contabil = 0D;
    public double Valor_Contabil
    {
      get { return myValor_Contabil; }
      set { myValor_Contabil = value; }
    }

    private double myValor_Base_Calculo_Imposto = 0D;
    public double Valor_Base_Calculo_Imposto
    {
      get { return myValor_Base_Calculo_Imposto; }
      set { myValor_Base_Calculo_Imposto = value; }
    }

    private double myAliquota = 0D;
    public double Aliquota
    {
      get { return myAliquota; }
      set { myAliquota = value; }
    }

    private double myValor_Imposto = 0D;
    public double Valor_Imposto
    {
      get { return myValor_Imposto; }
      set { myValor_Imposto = value; }
    }

    private double myValor_Isentas_Nao_Tributadas_ISSQN = 0D;
    public double Valor_Isentas_Nao_Tributadas_ISSQN
    {
      get { return myValor_Isentas_Nao_Tributadas_ISSQN; }
      set { myValor_Isentas_Nao_Tributadas_ISSQN = value; }
    }

    private double myValor_Materiais_Aplicados = 0D;
    public double Valor_Materiais_Aplicados
    {
      get { return myValor_Materiais_Aplicados; }
      set { myValor_Materiais_Aplicados = value; }
    }

    private double myValor_Subempreitadas = 0D;
    public double Valor_Subempreitadas
    {
      get { return myValor_Subempreitadas; }
      set { myValor_Subempreitadas = value; }
    }

    private double myValor_Auxiliar_ISSQN = 0D;
    public double Valor_Auxiliar_ISSQN
    {
      get { return myValor_Auxiliar_ISSQN; }
      set { myValor_Auxiliar_ISSQN = value; }
    }

    private string mySituacao_Documento_Fiscal = string.Empty;
    public string Situacao_Documento_Fiscal
    {
      get { return mySituacao_Documento_Fiscal; }
      set { mySituacao_Documento_Fiscal = Acerta_Tamnho(value, 15); }
    }

    private string myTipo_Documento_Fiscal = string.Empty;
    public string Tipo_Documento_Fiscal
    {
      get { return myTipo_Documento_Fiscal; }
      set { myTipo_Documento_Fiscal = Acerta_Tamnho(value, 10); }
    }

    private string myCodigo_Observacao = string.Empty;
    public string Codigo_Observacao
    {
      get { return myCodigo_Observacao; }
      set { myCodigo_Observacao = Acerta_Tamnho(value, 2); }
    }

    private string myObservacao = string.Empty;
    public string Observacao
    {
      get { return myObservacao; }
      set { myObservacao = Acerta_Tamnho(value, 160); }
    }

    #endregion

    /// <summary>
    /// Cuts the value to Tamanho with Texto.Pegar_Esquerda, then passes the result to
    /// Texto.Preencher_String with the same width, a space as the fill character and the Direita
    /// option. clsExp_Registro_Mestre has an identical copy of this helper, so a change here does
    /// not reach it.
    /// </summary>
    private string Acerta_Tamnho(string value, int Tamanho)
    {
      return Texto.Preencher_String(Texto.Pegar_Esquerda(value, Tamanho),
                                    Tamanho, ' ', Texto.eGet_CompleteString.Direita);
    }

    /// <summary>
    /// The fields are concatenated in the order of the layout, with no delimiter. If every string
    /// field was set and keeps its width, and every number fits its mask, a record is 343
    /// characters: 67 before the amounts, seven 12-character amounts, the 5-character rate, then
    /// 187 characters of status, type and note fields.
    /// </summary>
    public override string ToString()
    {
      string sRetorno = "";
      sRetorno += myCodigo_Registro;
      sRetorno += myEspecie_Documento_Fiscal;
      sRetorno += mySerie_Documento;
      sRetorno += myNumero_Inicial_Documento;
      sRetorno += myNumero_Final_Documento;
      // Gives an eight-character date: two-digit day, two-digit month and four-digit year, with no
      // separators.
      sRetorno += myData_Emissao.ToString("ddMMyyyy");
      sRetorno += myCodigo_Integralizacao;
      sRetorno += myCodigo_Municipio;
      sRetorno += myCodigo_Servico;
      sRetorno += myCNPJ_CPF;
      // For example, 1234.5 becomes "000001234.50", rounded to two decimals and zero-filled to 12
      // characters. A value of one billion or more gains extra integer digits, and a negative
      // value gains a leading minus. Either one makes the field wider than 12 characters and
      // shifts every field after it.
      sRetorno += myValor_Contabil.ToString("000000000.00", US);
      sRetorno += myValor_Base_Calculo_Imposto.ToString("000000000.00", US);
      // The rate uses a shorter mask, so 7.5 becomes "07.50" (five characters). A rate of 100 or
      // more produces six characters.
      sRetorno += myAliquota.ToString("00.00", US);
      sRetorno += myValor_Imposto.ToString("000000000.00", US);
      sRetorno += myValor_Isentas_Nao_Tributadas_ISSQN.ToString("000000000.00", US);
      sRetorno += myValor_Materiais_Aplicados.ToString("000000000.00", US);
      sRetorno += myValor_Subempreitadas.ToString("000000000.00", US);
      sRetorno += myValor_Auxiliar_ISSQN.ToString("000000000.00", US);
      // The text fields close the record, and the 160-character Observacao is the last field.
      sRetorno += mySituacao_Documento_Fiscal;
      sRetorno += myTipo_Documento_Fiscal;
      sRetorno += myCodigo_Observacao;
      sRetorno += myObservacao;
      return sRetorno;
    }

  }
}
