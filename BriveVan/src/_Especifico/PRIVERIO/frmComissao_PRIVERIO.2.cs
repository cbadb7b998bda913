/*
 * Works out sales commissions from released payments, shows them in a grid and turns a ticked set
 * of them into one payable title. The Apurar button runs Gerar_Lista_Comissao, which runs a
 * clearing procedure, fetches released payments and records each commission through
 * Gravar_Comissao. Atualizar_Grid then reloads the grid, filtered by release period and vendor,
 * where the designer groups and totals rows by vendor. The user ticks the Sel column, the only
 * editable one, and rows already linked to a title through cdmc_topa_fkey refuse the tick. Gerar
 * Financeiro checks that every ticked row has the same vendor, then Gerar_Financeiro saves one
 * title for their total and stamps each row with its key in one transaction before the grid
 * reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.PRIVERIO
{
  public partial class frmComissao_PRIVERIO : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    /// <summary>
    /// Created in the Load handler; kept as a field so the helper stays alive as long as the form
    /// does.
    /// </summary>
    CALTARIX.Winforms.Util.Funcoes_GridView.AutoHeightHelper objGridHelper;
    /// <summary>
    /// Created in Inicializar_Componentes with both the grid view and the ribbon.
    /// </summary>
    CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper objGridOpcoes;

    #region TELA

    public frmComissao_PRIVERIO()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Wires the handlers first and then builds the helpers and filters. The period defaults to the
    /// last month up to now. The grid stays empty until Apurar is clicked, the vendor filter
    /// changes or a title is generated.
    /// </summary>
    private void frmComissao_PRIVERIO_Load(object sender, EventArgs e)
    {
      objGridHelper = new CALTARIX.Winforms.Util.Funcoes_GridView.AutoHeightHelper(gridView_Consulta);
      objGridHelper.EnableColumnPanelAutoHeight();

      barButtonItem_Apurar.ItemClick += new ItemClickEventHandler(barButtonItem_Apurar_ItemClick);
      barButtonItem_Gerar_Financeiro.ItemClick += new ItemClickEventHandler(barButtonItem_Gerar_Financeiro_ItemClick);
      gridView_Consulta.ShowingEditor += new CancelEventHandler(gridView_Consulta_ShowingEditor);
      repositoryItemCheckEdit_Sel.EditValueChanged += new EventHandler(repositoryItemCheckEdit_Sel_EditValueChanged);
      repositoryItemCheckEdit_Sel.EditValueChanging += new ChangingEventHandler(repositoryItemCheckEdit_Sel_EditValueChanging);

      Inicializar_Componentes();

      // Turns editing on for the whole view; gridView_Consulta_ShowingEditor then narrows it to
      // the Sel column.
      gridView_Consulta.OptionsBehavior.Editable = true;
      evranoPeriodo_Comissao.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
      evranoPeriodo_Comissao.CALTARIX_Data_Final = DateTime.Now;
    }

    /// <summary>
    /// Refuses to tick or untick a row whose cdmc_topa_fkey is filled. Gerar_Financeiro fills that
    /// key, so a commission can be paid into only one title. A negative handle, such as the
    /// auto-filter or a group row, skips the check.
    /// </summary>
    void repositoryItemCheckEdit_Sel_EditValueChanging(object sender, ChangingEventArgs e)
    {
      if(gridView_Consulta.FocusedRowHandle >= 0)
      {
        if(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "cdmc_topa_fkey").ToString() != string.Empty)
        {
          Util.Mensagem.Exibir_Aviso("Essa comissão já foi fechada, não podendo ser fechada novamente.");
          e.Cancel = true;
        }
      }
    }

    /// <summary>
    /// Posts the check box value to the data source as soon as it changes. The loops in the Gerar
    /// Financeiro click handler and in Gerar_Financeiro read Sel with GetRowCellValue, and they
    /// would miss a tick that was still only in the open editor.
    /// </summary>
    void repositoryItemCheckEdit_Sel_EditValueChanged(object sender, EventArgs e)
    {
      DevExpress.XtraEditors.CheckEdit edit = gridControl_Consulta.FocusedView.ActiveEditor as DevExpress.XtraEditors.CheckEdit;

      if(edit != null)
      {
        gridControl_Consulta.FocusedView.PostEditor();
      }
    }

    /// <summary>
    /// Walks the data rows in view order and takes the first ticked row's trimmed vendor as the
    /// reference. For example, ticks on rows for vendors A, A and B stop at the B row with a
    /// warning, and nothing is generated.
    /// </summary>
    void barButtonItem_Gerar_Financeiro_ItemClick(object sender, ItemClickEventArgs e)
    {
      string strVendedorAtual = string.Empty;

      for(int i = 0; i <= gridView_Consulta.DataRowCount - 1; i++)
      {
        if((bool) gridView_Consulta.GetRowCellValue(i, "Sel"))
        {
          if(strVendedorAtual == string.Empty)
            strVendedorAtual = gridView_Consulta.GetRowCellValue(i, "Vendedor").ToString().Trim();
          else if(gridView_Consulta.GetRowCellValue(i, "Vendedor").ToString().Trim() != strVendedorAtual)
          {
            Util.Mensagem.Exibir_Aviso("Não é possível misturar vendedores no mesmo fechamento.");
            return;
          }
        }
      }

      // The grid is reloaded only when a title was saved, so the newly linked rows show their
      // cdmc_topa_fkey and become locked.
      if(Gerar_Financeiro())
      {
        Atualizar_Grid();
      }
    }

    /// <summary>
    /// Cancels the editor for every column whose field name is not in campos. The comparison
    /// ignores case, so "sel" would also match.
    /// </summary>
    void gridView_Consulta_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
    {
      GridView objView = (GridView) sender;
      string[] campos = { "Sel" };
      bool bol = false;

      foreach(string s in campos)
      {
        if(s.ToUpper() == objView.FocusedColumn.FieldName.ToUpper())
        {
          bol = true;
        }
      }

      if(!bol) e.Cancel = true;
    }

    /// <summary>
    /// Recomputes first and then reloads the grid, so the grid shows the records just written with
    /// the current period and vendor filters.
    /// </summary>
    void barButtonItem_Apurar_ItemClick(object sender, ItemClickEventArgs e)
    {
      Gerar_Lista_Comissao();
      Atualizar_Grid();
    }

    #endregion TELA

    #region EXCLUSIVO PRIVERIO

    /// <summary>
    /// Sets up the grid's ribbon helper, the button images, the close button and the vendor filter.
    /// The connection opened here is used only to fill the vendor filter and is closed right after.
    /// </summary>
    private void Inicializar_Componentes()
    {
      objGridOpcoes = new CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper(gridView_Consulta, ribbonControl_Comissao);
      objGridOpcoes.Iniciar(false);

      barButtonItem_Apurar.LargeImageIndex = 9;
      barButtonItem_Gerar_Financeiro.LargeImageIndex = 10;

      // Hooked before the filter is loaded; after that, every vendor change reloads the grid.
      uscFiltro_Vendedor_Consulta.Mudou_Vendedor += new EventHandler<EventArgs>(uscFiltro_Vendedor_Consulta_Mudou_Vendedor);

      // Cria botões da tela
      BarItem btnSair = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbonControl_Comissao.Pages[0]);
      btnSair.ItemClick += new ItemClickEventHandler(Fechar_ItemClick);

      // Carrega os filtros
      CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

      uscFiltro_Vendedor_Consulta.Carregar(objConexao);

      objConexao.Fechar();
    }

    void uscFiltro_Vendedor_Consulta_Mudou_Vendedor(object sender, EventArgs e)
    {
      Atualizar_Grid();
    }

    void Fechar_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Runs the clearing procedure before reading anything. The first call passes an empty grouping
    /// key and a null date to get the top-level released payments. A row with an empty
    /// tore_selo_fkey is looked up again with its own tore_pkey and Data_Liberacao, and each row
    /// that comes back is recorded. Any other row is recorded as it is. Progress advances once per
    /// top-level row, whichever path it takes.
    /// </summary>
    void Gerar_Lista_Comissao()
    {
      CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
      Util.Trabalho.Iniciar("Procurando liberações...");

      CALTARIX.Stored_Procedure objSP_Deleta = new CALTARIX.Stored_Procedure("sp_EVRANO_frmComissao_PRIVERIO_Limpar");
      objConexao.Executar_Stored_Procedure(objSP_Deleta);

      CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmComissao_PRIVERIO_Pegar_Comissoes_Liberadas");
      objSP.Adicionar_Parametro("@tore_pkey_agrupada", SqlDbType.Char, string.Empty);
      objSP.Adicionar_Parametro("@data_liberacao", SqlDbType.DateTime, DBNull.Value);
      objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_ADO_DataSet);

      if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        Util.Trabalho.Progresso.Iniciar(objSP.Retorno_DataSet.Tables[0].Rows.Count);

        for(int i = 0; i <= objSP.Retorno_DataSet.Tables[0].Rows.Count - 1; i++)
        {
          Util.Trabalho.Atualizar_Aviso(string.Format("Calculando liberação {0} de {1}", i + 1, objSP.Retorno_DataSet.Tables[0].Rows.Count));

          // checa se é uma liberação que consolida selo / se precisar buscar as outras
          if(objSP.Retorno_DataSet.Tables[0].Rows[i]["tore_selo_fkey"].ToString() == string.Empty)
          {
            CALTARIX.Stored_Procedure objSP_Parcelas = new CALTARIX.Stored_Procedure("sp_EVRANO_frmComissao_PRIVERIO_Pegar_Comissoes_Liberadas");
            objSP_Parcelas.Adicionar_Parametro("@tore_pkey_agrupada", SqlDbType.Char, objSP.Retorno_DataSet.Tables[0].Rows[i]["tore_pkey"].ToString());
            objSP_Parcelas.Adicionar_Parametro("@data_liberacao", SqlDbType.DateTime, objSP.Retorno_DataSet.Tables[0].Rows[i]["Data_Liberacao"]);
            objConexao.Carregar_Stored_Procedure(objSP_Parcelas, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_ADO_DataSet);

            foreach(DataRow dr in objSP_Parcelas.Retorno_DataSet.Tables[0].Rows)
            {
              Gravar_Comissao(objConexao, dr);
            }
          }
          else
          {
            Gravar_Comissao(objConexao, objSP.Retorno_DataSet.Tables[0].Rows[i]);
          }
          
          Util.Trabalho.Progresso.Incrementar();
        }
      }

      objConexao.Fechar();
      objSP = null;

      Util.Trabalho.Descansar();
    }

    /// <summary>
    /// Rows with zero or fewer installments are skipped, because the freight and ICMS-ST totals are
    /// split by the installment count. Example: Frete_Total "300", 3 installments, ICMS_ST_Total 60
    /// and remo_valu 1000 give freight 100 and ICMS 20. With the pallet share at its initial 0, the
    /// base is 880, and sell_rate 5 gives 44.00.
    /// </summary>
    void Gravar_Comissao(CALTARIX.ConexaoSqlClient objConexao, DataRow drRow)
    {
      decimal dcmValorQuitado = 0, dcmFreteParcial = 0, dcmICMS_ST_Parcial = 0, dcmPalletParcial = 0;
      decimal dcmFreteTotal = 0;
      string strFrete = string.Empty;
      int intParcelas = 0;

      // pega o total pago da comissão, desconta o frete e pallet
      intParcelas = (int) drRow["Numero_Parcelas"];

      // Só calcula comissão se número de parcelas > 0 -> já que não tem como rachar 0 parcelas
      if (intParcelas > 0)
      {
          // Freight arrives as text and may carry an "R$" prefix, which is removed before parsing.
          // When the text is empty or does not parse, the per-installment freight is 0, and
          // dcmFreteTotal is also 0 because TryParse sets it on failure.
          strFrete = drRow["Frete_Total"].ToString();

          if (strFrete == string.Empty)
              dcmFreteParcial = 0;
          else
          {
              strFrete = strFrete.Replace("R$", string.Empty);

              if (!decimal.TryParse(strFrete, out dcmFreteTotal))
                  dcmFreteParcial = 0;
              else
                  dcmFreteParcial = Math.Round(dcmFreteTotal / intParcelas, 2);
          }

          dcmICMS_ST_Parcial = Math.Round(Convert.ToDecimal(drRow["ICMS_ST_Total"]) / intParcelas, 2);

          dcmValorQuitado = Convert.ToDecimal(drRow["remo_valu"]); // ValorQuitado

          decimal dcm_A = dcmValorQuitado - dcmFreteParcial - dcmICMS_ST_Parcial - dcmPalletParcial;
          // The rate is a percentage, so it is divided by 100 and the result rounded to two
          // places. Only a positive commission is inserted.
          decimal dcm_B = dcm_A * Convert.ToDecimal(drRow["sell_rate"]) / 100m;
          dcm_B = Math.Round(dcm_B, 2);
          
          if (dcm_B > 0)
          {
              CALTARIX.Stored_Procedure objSP_Insert = new CALTARIX.Stored_Procedure("sp_EVRANO_frmComissao_PRIVERIO_Inserir_Comissao");
              objSP_Insert.Adicionar_Parametro("@cdmc_data_liberacao", SqlDbType.DateTime, drRow["Data_Liberacao"]);
              objSP_Insert.Adicionar_Parametro("@cdmc_selo_fkey", SqlDbType.UniqueIdentifier, drRow["tore_selo_fkey"]);
              objSP_Insert.Adicionar_Parametro("@cdmc_sell_fkey", SqlDbType.Char, drRow["selo_sell_fkey"].ToString());
              objSP_Insert.Adicionar_Parametro("@cdmc_remo_fkey", SqlDbType.Char, drRow["remo_pkey"].ToString());
              // New records start with no title link, so they can still be ticked and sent to
              // Gerar_Financeiro.
              objSP_Insert.Adicionar_Parametro("@cdmc_topa_fkey", SqlDbType.Char, DBNull.Value);
              objSP_Insert.Adicionar_Parametro("@cdmc_parcelas", SqlDbType.TinyInt, drRow["Numero_Parcelas"]);
              objSP_Insert.Adicionar_Parametro("@cdmc_total_frete", SqlDbType.Money, dcmFreteTotal);
              objSP_Insert.Adicionar_Parametro("@cdmc_total_icms_st", SqlDbType.Money, drRow["ICMS_ST_Total"]);
              objSP_Insert.Adicionar_Parametro("@cdmc_total_pallet", SqlDbType.Money, drRow["Pallet_Total"]);

              objSP_Insert.Adicionar_Parametro("@cdmc_valor_quitado", SqlDbType.Money, dcmValorQuitado);
              objSP_Insert.Adicionar_Parametro("@cdmc_frete_parcial", SqlDbType.Money, dcmFreteParcial);
              objSP_Insert.Adicionar_Parametro("@cdmc_icms_st_parcial", SqlDbType.Money, dcmICMS_ST_Parcial);
              objSP_Insert.Adicionar_Parametro("@cdmc_pallet_parcial", SqlDbType.Money, dcmPalletParcial);
              objSP_Insert.Adicionar_Parametro("@cdmc_base_calculo", SqlDbType.Money, dcm_A);
              objSP_Insert.Adicionar_Parametro("@cdmc_aliquota", SqlDbType.Decimal, drRow["sell_rate"]);
              objSP_Insert.Adicionar_Parametro("@cdmc_valor", SqlDbType.Money, dcm_B);

              objConexao.Executar_Stored_Procedure(objSP_Insert);
          }
      }
    }

    /// <summary>
    /// Each filter that is not filled in is sent as DBNull for the dates or as an empty string for
    /// the vendor. The procedure's first table replaces the grid's data source, which also drops
    /// any ticks.
    /// </summary>
    void Atualizar_Grid()
    {
      CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
      objConexao.CommandTimeout = 120;

      CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmComissao_PRIVERIO_Exibir_Comissoes");

      Util.Trabalho.Iniciar("Gerando listagem, pode demorar...", true);

      if (evranoPeriodo_Comissao.CALTARIX_Data_Inicial_Preenchida)
        objSP.Adicionar_Parametro("@Data_Liberacao_Inicial", SqlDbType.DateTime, evranoPeriodo_Comissao.CALTARIX_Data_Inicial.ToString());
      else
        objSP.Adicionar_Parametro("@Data_Liberacao_Inicial", SqlDbType.DateTime, DBNull.Value);

      if (evranoPeriodo_Comissao.CALTARIX_Data_Final_Preenchida)
        objSP.Adicionar_Parametro("@Data_Liberacao_Final", SqlDbType.DateTime, evranoPeriodo_Comissao.CALTARIX_Data_Final.ToString());
      else
        objSP.Adicionar_Parametro("@Data_Liberacao_Final", SqlDbType.DateTime, DBNull.Value);

      if (uscFiltro_Vendedor_Consulta.Vendedor != null)
        objSP.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, uscFiltro_Vendedor_Consulta.Vendedor.ID);
      else
        objSP.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, string.Empty);

      objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_ADO_DataSet);

      gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];

      objConexao.Fechar();
      objConexao = null;
      objSP = null;

      Util.Trabalho.Descansar();
    }

    /// <summary>
    /// Adds up Valor_Comissao over the ticked rows, collects their cdmc_pkey values and uses the
    /// first ticked vendor as the title description. The confirmation question is asked before the
    /// total is checked. A total of zero or less saves nothing and returns false.
    /// </summary>
    bool Gerar_Financeiro()
    {
      List<string> lstComissoes = new List<string>();
      decimal dcmComissaoSoma = 0;
      string strVendedor = string.Empty;

      #region SELECIONA COMISSÕES

      for (int i = 0; i <= gridView_Consulta.DataRowCount - 1; i++)
      {
        if ((bool)gridView_Consulta.GetRowCellValue(i, "Sel"))
        {
          string strComissao = gridView_Consulta.GetRowCellValue(i, "cdmc_pkey").ToString();
          lstComissoes.Add(strComissao);
          dcmComissaoSoma += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(i, "Valor_Comissao"));

          if (strVendedor == string.Empty)
            strVendedor = gridView_Consulta.GetRowCellValue(i, "Vendedor").ToString().Trim();
        }
      }

      #endregion SELECIONA COMISSÕES

      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do título a pagar?") == DialogResult.No)
        return false;

      if (dcmComissaoSoma > 0)
      {
        CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        try
        {
          BriveVan.Objetos.clsTitulo_Pagar objTitulo = new BriveVan.Objetos.clsTitulo_Pagar(null, objConexao);
          objTitulo.Auditado = false;
          objTitulo.Conta_Fluxo_Caixa = new BriveVan.Objetos.clsConta_Fluxo_Caixa(null);
          objTitulo.Conta_Fluxo_Caixa.ID = "010010081";
          objTitulo.Criado_Por_Funcionario = new BriveVan.Objetos.clsFuncionario(null);
          objTitulo.Criado_Por_Funcionario.ID = "010010000002";
          objTitulo.Data_Emissao = DateTime.Now;
          objTitulo.Data_Entrada_Carteira = DateTime.MinValue;
          objTitulo.Data_Exportacao_Registro = DateTime.MinValue;
          objTitulo.Descricao = strVendedor;
          objTitulo.Documento = "DOCUMENTO";
          objTitulo.Filial = new BriveVan.Objetos.clsFilial(null);
          objTitulo.Filial.ID = "001";
          objTitulo.Fornecedor = new BriveVan.Objetos.clsFornecedor(null);
          objTitulo.Fornecedor.ID = "01000037";
          objTitulo.Numero_Parcela = 1;
          objTitulo.Observacoes = "Gerado Automaticamente";
          objTitulo.Tipo_Movimento_Financeiro_Emissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(null, objConexao);
          objTitulo.Tipo_Movimento_Financeiro_Emissao.ID = "010001";
          objTitulo.Tipo_Movimento_Financeiro_Emissao.Carregar();
          objTitulo.Valor_Emissao = dcmComissaoSoma;
          objTitulo.Vencimento_Atual = DateTime.Now;
          // The transaction starts just before the title is saved, so the title and the links on
          // the commissions are committed together or not at all.
          objConexao.Transacao_Begin();
          objTitulo.Salvar();

          foreach (string s in lstComissoes)
          {
            CALTARIX.SQLEdit objSQL = new CALTARIX.SQLEdit();
            // Each key has its quotes doubled before it goes into the WHERE text. Setting
            // cdmc_topa_fkey on the row is what later makes
            // repositoryItemCheckEdit_Sel_EditValueChanging refuse it.
            objSQL.Edit("PRIVERIO_Comissao", string.Format("WHERE cdmc_pkey = '{0}'", s.Replace("'", "''")), CALTARIX.SQLEdit.eType.Alterar);
            objSQL.Fd("cdmc_topa_fkey", objTitulo.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.Text, 0, false);
            objSQL.CreateSQL();

            objConexao.Executar_Sql(objSQL.SQL);
          }

          objConexao.Transacao_Commit();

          // Returning true makes the click handler reload the grid.
          return true;
        }
        finally
        {
          // A transaction left open by a failure is rolled back before the connection is closed.
          objConexao.Fechar_e_Rollback();
        }
      }
      else
      {
        return false;
      }
    }

    #endregion EXCLUSIVO PRIVERIO
  }
}
