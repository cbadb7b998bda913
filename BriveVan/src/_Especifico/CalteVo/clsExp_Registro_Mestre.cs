/*
 * Builds the master (header) record of the export. Each setter stores its input only after passing
 * it through Acerta_Tamnho with a fixed width. ToString joins the seven stored strings in a fixed
 * order with no separators.
 */
#region #DLL's
using System.Windows.Forms;
using System.Xml.Schema;

using BriveVan.Global;
using EVRANO.Funcoes;
#endregion

namespace BriveVan._Especifico.CalteVo
{
  public class clsExp_Registro_Mestre
  {
    public clsExp_Registro_Mestre()
    {

    }

    #region #Propriedades

    /// <summary>
    /// Each setter stores the width-adjusted result, not the raw value. A property that is never
    /// assigned stays string.Empty and adds nothing to ToString, which shifts the later fields.
    /// </summary>
    private string myCodigo_Registro = string.Empty;
    public string Codigo_Registro
    {
      get { return myCodigo_Registro; }
      set { myCodigo_Registro = Acerta_Tamnho(value, 4); }
    }

    private string myCodigo_Empresa = string.Empty;
    public string Codigo_Empresa
    {
      get { return myCodigo_Empresa; }
      set { myCodigo_Empresa = Acerta_Tamnho(value, 8); }
    }

    private string myCodigo_Filial = string.Empty;
    public string Codigo_Filial
    {
      get { return myCodigo_Filial; }
      set { myCodigo_Filial = Acerta_Tamnho(value, 8); }
    }

    private string myCNPJ_CPF_Empresa = string.Empty;
    public string CNPJ_CPF_Empresa
    {
      get { return myCNPJ_CPF_Empresa; }
      set { myCNPJ_CPF_Empresa = Acerta_Tamnho(value, 18); }
    }

    private string myMes_Ano_Referencia = string.Empty;
    public string Mes_Ano_Referencia
    {
      get { return myMes_Ano_Referencia; }
      set { myMes_Ano_Referencia = Acerta_Tamnho(value, 7); }
    }

    private string myVersao_Layout = string.Empty;
    public string Versao_Layout
    {
      get { return myVersao_Layout; }
      set { myVersao_Layout = Acerta_Tamnho(value, 7); }
    }

    private string myOrigem_Lancamentos = string.Empty;
    public string Origem_Lancamentos
    {
      get { return myOrigem_Lancamentos; }
      set { myOrigem_Lancamentos = Acerta_Tamnho(value, 3); }
    }

    #endregion

    /// <summary>
    /// The fields are concatenated in the order of the layout, with no delimiter. If every field
    /// was set and keeps its width, the record is 55 characters: 4+8+8+18+7+7+3.
    /// </summary>
    public override string ToString()
    {
      string sRetorno = "";

      sRetorno += myCodigo_Registro;
      sRetorno += myCodigo_Empresa;
      sRetorno += myCodigo_Filial;
      sRetorno += myCNPJ_CPF_Empresa;
      sRetorno += myMes_Ano_Referencia;
      sRetorno += myVersao_Layout;
      sRetorno += myOrigem_Lancamentos;

      return sRetorno;
    }

    /// <summary>
    /// Identical to the helper in clsExp_Nota_Fiscal_Servico: it applies Texto.Pegar_Esquerda, then
    /// Texto.Preencher_String with a space fill and the Direita option.
    /// </summary>
    private string Acerta_Tamnho(string value, int Tamanho)
    {
      return Texto.Preencher_String(Texto.Pegar_Esquerda(value, Tamanho),
                                    Tamanho, ' ', Texto.eGet_CompleteString.Direita);
    }

  }
}
