using DevExpress.XtraEditors;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros;

/// <summary>
/// Componente para filtrar lotes.
/// </summary>
public partial class CALTARIXFiltro_Lotes : XtraUserControl
{
  /// <summary>
  /// Produto do lote.
  /// </summary>
  private clsProduto myProduto;

  /// <summary>
  /// Almoxarifado do lote.
  /// </summary>
  private clsAlmoxarifado myAlmoxarifado;

  /// <summary>
  /// Obtém o lote selecionado.
  /// </summary>
  public clsLote CALTARIX_Lote { get; private set; }

  /// <summary>
  /// Define o produto do lote.
  /// </summary>
  public clsProduto CALTARIX_Produto
  {
    set
    {
      myProduto = value;
      // The button is enabled only when both product and warehouse are set; this also overrides an
      // earlier CALTARIX_ReadOnly(true).
      simpleButton_Selecionar.Enabled = myProduto != null && myAlmoxarifado != null;
    }
  }

  /// <summary>
  /// Define o almoxarifado do produto.
  /// </summary>
  public clsAlmoxarifado CALTARIX_Almoxarifado
  {
    set
    {
      myAlmoxarifado = value;
      simpleButton_Selecionar.Enabled = myProduto != null && myAlmoxarifado != null;
    }
  }
  public CALTARIXFiltro_Lotes()
  {
    InitializeComponent();

    Inicializar_Componentes();

    // Eventos

    this.Resize += (s, e) =>
    {
      // Keeps the control one button high, whatever height the designer or parent gives it.
      this.Height = simpleButton_Selecionar.Height;
    };

    simpleButton_Selecionar.Click += (s, e) =>
    {
      var formularios = new CALTARIXFormularios.CALTARIXFormularios();

      // A cancelled search returns false and leaves the current lot and text untouched.
      if (!formularios.CALTARIX_Exibir_Buscar_Lotes(myAlmoxarifado, myProduto, false, out var lote))
        return;

      CALTARIX_Lote = lote;

      textEdit_Lote.Text = lote.Numero;
    };
  }

  /// <summary>
  /// Limpa os campos do lote.
  /// </summary>
  public void CALTARIX_Limpar()
  {
    textEdit_Lote.Text = string.Empty;

    CALTARIX_Lote = null;
  }

  /// <summary>
  /// Carrega o lote.
  /// </summary>
  /// <param name="lote"></param>
  public void CALTARIX_Carregar(clsLote lote, clsAlmoxarifado almoxarifado)
  {
    // A null or unloaded lot is ignored, keeping the previous selection.
    if (lote == null || !lote.Carregado)
      return;

    CALTARIX_Lote = lote;
    // The product comes from the lot and the warehouse from the caller; selection is enabled only
    // when both are non-null.
    CALTARIX_Produto = lote.Produto;
    CALTARIX_Almoxarifado = almoxarifado;

    textEdit_Lote.Text = lote.Numero;
  }

  /// <summary>
  /// Define se a seleção do lote fica bloqueada.
  /// </summary>
  public void CALTARIX_ReadOnly(bool reandonly)
  {
    if (reandonly)
    {
      simpleButton_Selecionar.Enabled = false;
    }
    else
    {
      simpleButton_Selecionar.Enabled = myProduto != null && myAlmoxarifado != null;
    }
  }

  /// <summary>
  /// Inicializa os componentes.
  /// </summary>
  private void Inicializar_Componentes()
  {
    simpleButton_Selecionar.Enabled = false;
  }
}
