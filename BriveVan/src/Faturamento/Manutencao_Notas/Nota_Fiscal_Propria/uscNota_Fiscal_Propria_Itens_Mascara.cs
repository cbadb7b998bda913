/*
 * Lets the user replace an item's unit with another unit in the NF-e taxable fields, stating how
 * many item units equal how many destination units, and shows a live preview of uTrib, qTrib and
 * vUnTrib. Carregar must run first: it stores the item's Situacao and the consult flag, fills the
 * destination list, and restores the saved mapping or defaults to one for one. The checkbox, the
 * destination list and both quantities all lead to Atualizar_Previa. The public properties read
 * the editors back, and Conferir validates them.
 */
using System;

using CALTARIX.WSUTIL;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
  public partial class uscNota_Fiscal_Propria_Itens_Mascara : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Stays null until Carregar runs, and while it is null both the preview and Conferir do
    /// nothing.
    /// </summary>
    BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Mascara.Situacao mySituacao;
    /// <summary>
    /// When true, the mask editors stay locked whatever the checkbox says.
    /// </summary>
    bool myConsulta;

    public Boolean Usar_Mascara
    {
      get { return checkEdit_Usar.Checked; }
    }

    public String Destino
    {
      get { return UtilNota_Fiscal_Propria.Chave_Lista(comboBoxEdit_Destino); }
    }

    public Decimal Qtde_Origem
    {
      get { return UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Qtde_Origem); }
    }

    public Decimal Qtde_Destino
    {
      get { return UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Qtde_Destino); }
    }

    public uscNota_Fiscal_Propria_Itens_Mascara()
    {
      // vai...
      InitializeComponent();

      // inicializar os componentes
      Inicializar_Componentes();

      // These handlers are attached after the numeric setup, so formatting the editors does not
      // start a preview.
      checkEdit_Usar.CheckedChanged += (s, e) => { Ajustar_Campos(); };
      comboBoxEdit_Destino.SelectedIndexChanged += (s, e) => { Atualizar_Previa(); };
      textEdit_Qtde_Origem.EditValueChanged += (s, e) => { Atualizar_Previa(); };
      textEdit_Qtde_Destino.EditValueChanged += (s, e) => { Atualizar_Previa(); };
    }

    void Inicializar_Componentes()
    {
      textEdit_Qtde_Origem.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.00##");
      textEdit_Qtde_Destino.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.00##");
      textEdit_qTrib.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.00##");
      textEdit_vUnTrib.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.00########");
    }

    public void Carregar(
      BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Mascara.Situacao objSituacao,
      Boolean bConsulta)
    {
      // guardar...
      mySituacao = objSituacao;
      myConsulta = bConsulta;

      // situação...
      textEdit_Origem.Text = objSituacao.Unidade_Descricao == String.Empty ? objSituacao.Unidade : objSituacao.Unidade + " - " + objSituacao.Unidade_Descricao;

      // The connection is closed in finally only if it is open, whether or not the list loads.
      CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
      try
      {
        comboBoxEdit_Destino.CALTARIX_Carregar_Unidade_Medida(objConexao, true, "<NÃO SELECIONADO>");
      }
      finally
      {
        if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
          objConexao.Fechar();
      }
      // Removes the item's own unit from the list, so it cannot be chosen as its destination.
      comboBoxEdit_Destino.CALTARIX_Remover_Item(objSituacao.Unidade);

      if (objSituacao.Tem_Mascara)
      {
        comboBoxEdit_Destino.CALTARIX_Posicionar_Item(objSituacao.Destino, 0);
        textEdit_Qtde_Origem.EditValue = objSituacao.Qtde_Origem;
        textEdit_Qtde_Destino.EditValue = objSituacao.Qtde_Destino;
      }
      else
      {
        comboBoxEdit_Destino.SelectedIndex = 0;
        // The quantities default to 1 and 1, a one-to-one ratio.
        textEdit_Qtde_Origem.EditValue = Decimal.One;
        textEdit_Qtde_Destino.EditValue = Decimal.One;
      }

      checkEdit_Usar.Checked = objSituacao.Tem_Mascara;
      checkEdit_Usar.Properties.ReadOnly = bConsulta;
      checkEdit_Usar.TabStop = !bConsulta;

      // Called explicitly because setting Checked to the value it already has does not fire
      // CheckedChanged.
      Ajustar_Campos();
    }

    void Ajustar_Campos()
    {
      // The editors are locked in consult mode or when the mask is off.
      UtilNota_Fiscal_Propria.Travar(myConsulta || !checkEdit_Usar.Checked,
        comboBoxEdit_Destino, textEdit_Qtde_Origem, textEdit_Qtde_Destino);
      Atualizar_Previa();
    }

    void Atualizar_Previa()
    {
      if (mySituacao == null)
        return;

      if (!checkEdit_Usar.Checked)
      {
        // sem máscara: mostra os valores originais
        textEdit_uTrib.Text = mySituacao.Unidade;
        textEdit_qTrib.EditValue = mySituacao.Quantidade;
        // Without a mask the unit value is Total / Quantidade rounded to 10 places. For example,
        // 100 / 3 gives 33.3333333333. A zero quantity shows 0 instead of dividing.
        textEdit_vUnTrib.EditValue = mySituacao.Quantidade > 0 ? Math.Round(mySituacao.Total / mySituacao.Quantidade, 10, MidpointRounding.AwayFromZero) : 0;
      }
      else
      {
        Decimal qTrib;
        Decimal vUnTrib;

        BriveVan.Negocios.Fiscal.Mascara_Unidade.Calcular_Tributavel(Qtde_Origem, Qtde_Destino, mySituacao.Quantidade, mySituacao.Total, out qTrib, out vUnTrib);

        textEdit_uTrib.Text = Destino;
        textEdit_qTrib.EditValue = qTrib;
        textEdit_vUnTrib.EditValue = vUnTrib;
      }
    }

    public String Conferir()
    {
      // An empty string means there is nothing to report; otherwise the message of the returned
      // exception is passed back.
      if (myConsulta || !checkEdit_Usar.Checked || mySituacao == null)
        return String.Empty;

      Exception objErro = BriveVan.Negocios.Fiscal.Mascara_Unidade.Conferir(
        mySituacao.Unidade, Qtde_Origem, Destino, Qtde_Destino);

      return objErro == null ? String.Empty : objErro.Message;
    }
  }
}
