/*
 * Lets the user pick a product, type a quantity and unit price, and see a read-only preview of how
 * the item would be calculated on an invoice. Carregar must come first: it stores the invoice, and
 * Calcular_Previa does nothing while that is null. Loading a product in the picker and validating
 * the quantity or price both lead to Calcular_Previa. It sends the current inputs to
 * Nota_Fiscal_Propria_Item_Inclusao.Calcular, keeps the result in myPrevia or the error text in
 * myPrevia_Problema, and remembers the inputs so the same ones are not sent twice. Conferir checks
 * the item before it is accepted.
 */
#region PelriNor Código de computador?>
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria {
  public partial class uscNota_Fiscal_Propria_Itens_Adicionar : DevExpress.XtraEditors.XtraUserControl {
    #region PelriNor Campos>
    BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;
    /// <summary>
    /// Holds the last successful calculation, and is null after a failure, after Limpar_Previa, or
    /// before any calculation has run.
    /// </summary>
    BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Inclusao.Previa myPrevia;
    string myProduto_Pkey = string.Empty;
    /// <summary>
    /// These three fields record the inputs of the last calculation attempt, whether it succeeded
    /// or failed; Previa_Atual compares the current inputs against them.
    /// </summary>
    string myPrevia_Produto;
    decimal myPrevia_Quantidade;
    decimal myPrevia_Unitario;
    /// <summary>
    /// Error text from the last failed calculation; Conferir returns it when no preview exists.
    /// </summary>
    string myPrevia_Problema = string.Empty;
    #endregion

    #region PelriNor Propriedades>
    /// <summary>
    /// Builds a new object from the current fields each time it is read, so it always reflects what
    /// is typed now.
    /// </summary>
    public BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Inclusao.Dados Dados {
      get
      => new BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Inclusao.Dados {
        Produto_Pkey = myProduto_Pkey,
        Quantidade = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Quantidade),
        Unitario = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Unitario)
      };
    }

    public BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Inclusao.Previa Previa {
      get
      => myPrevia;
    }
    #endregion


    #region PelriNor Construtores>
    public uscNota_Fiscal_Propria_Itens_Adicionar() {
      InitializeComponent();
      Inicializar_Componentes();
      caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => { Produto_Escolhido(); };
      // Clearing myPrevia_Produto as well as the key means that picking the same product again is
      // not treated as up to date, so it is recalculated.
      caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += delegate(
        object s,
        BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_DescarregarEventArgs e
      ) {
        myProduto_Pkey = string.Empty;
        myPrevia_Produto = null;
        Limpar_Previa();
      };
      // The total changes on every keystroke, while the preview, which calls Calcular, waits until
      // the field is validated.
      textEdit_Quantidade.EditValueChanged += (s, e) => { Atualizar_Total(); };
      textEdit_Unitario.EditValueChanged += (s, e) => { Atualizar_Total(); };
      textEdit_Quantidade.Validated += (s, e) => { Calcular_Previa(true); };
      textEdit_Unitario.Validated += (s, e) => { Calcular_Previa(true); };
    }
    #endregion

    #region PelriNor Eventos>
    void Inicializar_Componentes() {
      BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Quantidade, true, "#,###,###,##0.00####");
      BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Unitario, true, "#,###,###,##0.00########");
      foreach (
        DevExpress.XtraEditors.TextEdit campo in new DevExpress.XtraEditors.TextEdit [] {
          textEdit_Total,
          textEdit_ICMS_Base_Percentual,
          textEdit_ICMS_Aliquota,
          textEdit_ICMS_BC,
          textEdit_ICMS_Valor,
          textEdit_ICMS_ST_BC,
          textEdit_ICMS_ST_Valor,
          textEdit_IPI_Aliquota,
          textEdit_IPI_Valor,
          textEdit_PIS_Aliquota,
          textEdit_PIS_Valor,
          textEdit_COFINS_Aliquota,
          textEdit_COFINS_Valor,
          textEdit_ISS_Aliquota,
          textEdit_ISS_Valor,
          textEdit_IBS_Valor,
          textEdit_CBS_Valor
        }
      ) {
        BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(campo, true, "#,###,###,##0.00");
      }
      BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Mascarar_NCM(textEdit_NCM);
    }

    public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal) {
      myNota_Fiscal = objNota_Fiscal;
      // Defaults: a quantity of 1 and a price of 0 give a total of 0.00 until a price is entered.
      textEdit_Quantidade.EditValue = 1m;
      textEdit_Unitario.EditValue = 0m;
      Limpar_Previa();
    }

    void Produto_Escolhido() {
      // A missing product or a blank key becomes an empty string, which stops the method before
      // any calculation.
      string produto = (caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto?.Pkey ?? string.Empty).Trim();
      myProduto_Pkey = produto;
      if (myProduto_Pkey == string.Empty) return;
      Calcular_Previa(true);
      textEdit_Quantidade.Focus();
    }

    /// <summary>
    /// Rounds to two places with midpoint away from zero. For example, 3 × 0.835 = 2.505 becomes
    /// 2.51, where banker's rounding would give 2.50.
    /// </summary>
    void Atualizar_Total() {
      textEdit_Total.EditValue = System.Math.Round(
        UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Quantidade)
          * UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Unitario),
        2,
        System.MidpointRounding.AwayFromZero
      );
    }

    /// <summary>
    /// Because the stored inputs include failed attempts, inputs that fail are not retried until
    /// the product, quantity or price changes.
    /// </summary>
    bool Previa_Atual() {
      BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Inclusao.Dados d = Dados;
      return myPrevia_Produto == d.Produto_Pkey
        && myPrevia_Quantidade == d.Quantidade
        && myPrevia_Unitario == d.Unitario;
    }

    /// <summary>
    /// bAvisar is true from the UI events, so errors are shown through Tratar_Retorno. Conferir
    /// passes false and reads the message from myPrevia_Problema instead.
    /// </summary>
    void Calcular_Previa(bool bAvisar) {
      if (myNota_Fiscal == null || myProduto_Pkey == string.Empty) return;
      if (Previa_Atual()) return;
      BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Inclusao.Dados d = Dados;
      Util.Trabalho.Iniciar(true);
      BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Inclusao.Previa p;
      System.Exception erro = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Inclusao.Calcular(myNota_Fiscal, d, out p);
      Util.Trabalho.Descansar();
      // The inputs are recorded before the error is checked, so a failure also counts as the
      // current state for Previa_Atual.
      myPrevia_Produto = d.Produto_Pkey;
      myPrevia_Quantidade = d.Quantidade;
      myPrevia_Unitario = d.Unitario;
      if (erro != null) {
        // Limpar_Previa sets myPrevia to null, and Conferir relies on that to detect the failure.
        Limpar_Previa();
        myPrevia_Problema = erro.Message;
        if (bAvisar) UtilNota_Fiscal_Propria.Tratar_Retorno(erro);
        return;
      }
      myPrevia = p;
      myPrevia_Problema = string.Empty;
      Exibir_Previa(p);
    }

    /// <summary>
    /// Blanks the code fields and zeroes the numeric ones. The product, quantity, price and total
    /// are left as they are.
    /// </summary>
    void Limpar_Previa() {
      myPrevia = null;
      foreach (
        DevExpress.XtraEditors.TextEdit campo in new DevExpress.XtraEditors.TextEdit [] {
          textEdit_Unidade,
          textEdit_NCM,
          textEdit_CEST,
          textEdit_CFOP,
          textEdit_Origem,
          textEdit_CST_ICMS,
          textEdit_CSOSN,
          textEdit_IBSCBS_CST,
          textEdit_cClassTrib
        }
      ) {
        campo.Text = string.Empty;
      }
      foreach (
        DevExpress.XtraEditors.TextEdit campo in new DevExpress.XtraEditors.TextEdit [] {
          textEdit_ICMS_Base_Percentual,
          textEdit_ICMS_Aliquota,
          textEdit_ICMS_BC,
          textEdit_ICMS_Valor,
          textEdit_ICMS_ST_BC,
          textEdit_ICMS_ST_Valor,
          textEdit_IPI_Aliquota,
          textEdit_IPI_Valor,
          textEdit_PIS_Aliquota,
          textEdit_PIS_Valor,
          textEdit_COFINS_Aliquota,
          textEdit_COFINS_Valor,
          textEdit_ISS_Aliquota,
          textEdit_ISS_Valor,
          textEdit_IBS_Valor,
          textEdit_CBS_Valor
        }
      ) {
        campo.EditValue = 0m;
      }
    }

    void Exibir_Previa(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Inclusao.Previa p) {
      textEdit_Unidade.Text = p.Unidade;
      // For a service, the NCM field shows eight zeros instead of p.NCM.
      textEdit_NCM.Text = p.Eh_Servico ? "00000000" : p.NCM;
      textEdit_CEST.Text = p.CEST;
      textEdit_CFOP.Text = p.CFOP;
      textEdit_Origem.Text = p.CST_Origem;
      textEdit_CST_ICMS.Text = p.CST_ICMS;
      textEdit_CSOSN.Text = p.CSOSN;
      textEdit_ICMS_Base_Percentual.EditValue = p.ICMS_Base_Percentual;
      textEdit_ICMS_Aliquota.EditValue = p.ICMS_Aliquota;
      textEdit_ICMS_BC.EditValue = p.ICMS_BC_Valor;
      textEdit_ICMS_Valor.EditValue = p.ICMS_Valor;
      textEdit_ICMS_ST_BC.EditValue = p.ICMS_ST_BC_Valor;
      textEdit_ICMS_ST_Valor.EditValue = p.ICMS_ST_Valor;
      textEdit_IPI_Aliquota.EditValue = p.IPI_Aliquota;
      textEdit_IPI_Valor.EditValue = p.IPI_Valor;
      textEdit_PIS_Aliquota.EditValue = p.PIS_Aliquota;
      textEdit_PIS_Valor.EditValue = p.PIS_Valor;
      textEdit_COFINS_Aliquota.EditValue = p.COFINS_Aliquota;
      textEdit_COFINS_Valor.EditValue = p.COFINS_Valor;
      textEdit_ISS_Aliquota.EditValue = p.ISS_Aliquota;
      textEdit_ISS_Valor.EditValue = p.ISS_Valor;
      textEdit_IBSCBS_CST.Text = p.IBSCBS_CST;
      textEdit_cClassTrib.Text = p.IBSCBS_cClassTrib;
      textEdit_IBS_Valor.EditValue = p.IBS_Valor;
      textEdit_CBS_Valor.EditValue = p.CBS_Valor;
      // Replaces the locally rounded total with the calculated item total. The next quantity or
      // price edit overwrites it again.
      textEdit_Total.EditValue = p.Total_Item;
    }

    /// <summary>
    /// Returns an empty string when the item can be added, otherwise a message for the user. The
    /// silent recalculation covers inputs that changed without a Validated event having run.
    /// </summary>
    public string Conferir() {
      if (myProduto_Pkey == string.Empty) return "Escolha o produto ou serviço do item.";
      Calcular_Previa(false);
      if (myPrevia == null) {
        if (myPrevia_Problema != string.Empty) return myPrevia_Problema;
        return "Não foi possível calcular o item.";
      }
      return string.Empty;
    }
    #endregion
  }
}
#endregion
