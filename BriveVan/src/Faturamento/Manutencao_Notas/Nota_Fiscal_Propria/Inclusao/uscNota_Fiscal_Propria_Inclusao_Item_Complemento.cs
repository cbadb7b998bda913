/*
 * A user control that shows the complementary data of one note item: two yes/no choices, a CEST
 * code with a lookup dialog, the cBenef code, the customer order number and item, and the
 * read-only transparency-law rate and value. Carregar fills the editors from an item object,
 * Atualizar_Dados copies the editable values back into a Dados object, and Movimenta_Estoque_Atual
 * exposes the stock choice. Buscar_CEST runs a stored procedure, shows the rows in a grid dialog
 * and writes the chosen key into the CEST editor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

using CALTARIX;

using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;


namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
  public partial class uscNota_Fiscal_Propria_Inclusao_Item_Complemento : XtraUserControl
  {
    #region [Private Fields]
    /// <summary>
    /// These two strings are the only items in both combos. Readers compare against cntNao alone,
    /// so any text other than exactly "NÃO", including the empty text before Carregar runs, counts
    /// as yes.
    /// </summary>
    private const string cntSim = "SIM";
    private const string cntNao = "NÃO";
    #endregion

    #region [Construtores]
    public uscNota_Fiscal_Propria_Inclusao_Item_Complemento() : base()
    {
      this.InitializeComponent();

      // Must run after InitializeComponent, because it configures controls that are created there.
      Inicializar_Componentes();
    }
    #endregion

    #region [Métodos Privados]
    private void Inicializar_Componentes()
    {
      textEdit_Lei_Transparencia_Aliquota.CALTARIX_Ajustar_Campo_Numerico();
      textEdit_Lei_Transparencia_Valor.CALTARIX_Ajustar_Campo_Numerico();

      UtilNota_Fiscal_Propria.Ligar_Destaque(textEdit_Lei_Transparencia_Aliquota, textEdit_Lei_Transparencia_Valor);

      foreach (ComboBoxEdit objComboBoxEdit_Atual in new ComboBoxEdit[] { comboBoxEdit_Entra_Total, comboBoxEdit_Movimentou_Estoque })
      {
        objComboBoxEdit_Atual.Properties.Items.AddRange(new string[] { cntSim, cntNao });

        // With the text editor disabled, the user can only pick a list item, so the combo text is
        // one of the two constants or empty.
        objComboBoxEdit_Atual.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      }

      // Replaces the caption set in the designer.
      this.layoutControlItem_Movimentou_Estoque.Text = "Movimenta Estoque:";

      this.textEdit_Pedido_Cliente.Properties.MaxLength = 15;
      this.textEdit_Item_Pedido.Properties.MaxLength = 6;

      this.buttonEdit_CEST.Properties.MaxLength = 9;

      this.textEdit_cBenef.Properties.MaxLength = 10;

      this.buttonEdit_CEST.Properties.Buttons[0].ToolTip = "Buscar CEST";

      this.buttonEdit_CEST.ButtonClick += (s, e) => { Buscar_CEST(); };

      UtilNota_Fiscal_Propria.Travar(false, comboBoxEdit_Entra_Total, comboBoxEdit_Movimentou_Estoque, buttonEdit_CEST, textEdit_cBenef, textEdit_Pedido_Cliente, textEdit_Item_Pedido);
      // Set after the Travar call, so that the call's handling of buttonEdit_CEST cannot override
      // it and the lookup button stays clickable.
      this.buttonEdit_CEST.Properties.Buttons[0].Enabled = true;

      UtilNota_Fiscal_Propria.Travar(true, textEdit_Lei_Transparencia_Aliquota, textEdit_Lei_Transparencia_Valor);
    }

    private void Buscar_CEST()
    {
      ConexaoSqlClient objConexaoSqlClient = null;

      try
      {
        Util.Trabalho.Iniciar(true);

        objConexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);

        Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Item_Complemento_Buscar_CEST");

        objConexaoSqlClient.Carregar_Stored_Procedure(objStored_Procedure);

        // The connection is closed as soon as the data is loaded, before the modal dialog waits on
        // the user. The finally block closes it only if an exception struck while it was still
        // open.
        objConexaoSqlClient.Fechar();

        frmGenerico_GridView objfrmGenerico_GridView = CALTARIXFormularios.CALTARIX_Pegar_Janela_GridView("CEST", "CEST", "CEST - Código Especificador da Substituição Tributária");

        objfrmGenerico_GridView.CALTARIX_Adicionar_Coluna("CEST", "CEST", 80, "", DevExpress.Utils.FormatType.Numeric, false);
        objfrmGenerico_GridView.CALTARIX_Adicionar_Coluna("NCM", "NCM", 90, "", DevExpress.Utils.FormatType.Numeric, false);
        objfrmGenerico_GridView.CALTARIX_Adicionar_Coluna("Descricao", "Descrição", "", DevExpress.Utils.FormatType.Numeric, false);

        objfrmGenerico_GridView.CALTARIX_Carregar(objStored_Procedure.Retorno_DataSet);

        // Ends the busy state before ShowDialog. The catch block ends it too, so a failure never
        // leaves it on.
        Util.Trabalho.Descansar();

        // Only OK replaces the CEST text, with the trimmed key; cancelling keeps the current
        // value.
        if (objfrmGenerico_GridView.ShowDialog().Equals(DialogResult.OK))
        {
          this.buttonEdit_CEST.Text = Convert.ToString(objfrmGenerico_GridView.CALTARIX_Chave).Trim();
        }

        objfrmGenerico_GridView.Dispose();
      }
      catch (Exception objException)
      {
        Util.Trabalho.Descansar();
        Util.Erros.Processar_Erro(objException);
      }
      finally
      {
        if (objConexaoSqlClient != null && objConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
        {
          objConexaoSqlClient.Fechar();
        }
      }
    }
    #endregion

    #region [Properties]
    public bool Movimenta_Estoque_Atual
    {
      // True unless the text is exactly cntNao, so an unloaded, empty combo reads as true.
      get { return this.comboBoxEdit_Movimentou_Estoque.Text != cntNao; }
    }
    #endregion

    #region [Métodos Públicos]
    /// <summary>
    /// Copies only the editable fields. The stock choice and the transparency fields are not
    /// written here.
    /// </summary>
    public void Atualizar_Dados(Nota_Fiscal_Propria_Item_Gravacao.Dados objDados)
    {
      objDados.Entra_Total_Nota = this.comboBoxEdit_Entra_Total.Text != cntNao;

      objDados.CEST = this.buttonEdit_CEST.Text;
      objDados.cBenef = this.textEdit_cBenef.Text;

      objDados.Pedido_Cliente = this.textEdit_Pedido_Cliente.Text;
      objDados.Item_Pedido_Cliente = this.textEdit_Item_Pedido.Text;
    }

    public void Carregar(Objetos.clsNota_Fiscal_Propria_Item objItem, bool bMovimenta_Estoque)
    {
      this.comboBoxEdit_Entra_Total.EditValue = objItem.Item_Entra_Total_Nota ? cntSim : cntNao;
      this.comboBoxEdit_Movimentou_Estoque.EditValue = bMovimenta_Estoque ? cntSim : cntNao;

      // CEST and cBenef are trimmed on load; the order fields are shown as stored.
      this.buttonEdit_CEST.Text = objItem.CEST.Trim();
      this.textEdit_cBenef.Text = objItem.cBenef.Trim();

      this.textEdit_Item_Pedido.Text = objItem.Posicao_Pedido_Compra_Cliente;
      this.textEdit_Pedido_Cliente.Text = objItem.Numero_Pedido_Cliente;

      // Shows the three rates as one total, for example 4.5 + 12 + 2 = 18.5.
      this.textEdit_Lei_Transparencia_Aliquota.EditValue = objItem.Lei_Transparencia_Aliquota_Federal + objItem.Lei_Transparencia_Aliquota_Estadual + objItem.Lei_Transparencia_Aliquota_Municipal;
      this.textEdit_Lei_Transparencia_Valor.EditValue = objItem.Lei_Transparencia_Valor_Total;
    }
    #endregion
  }
}
