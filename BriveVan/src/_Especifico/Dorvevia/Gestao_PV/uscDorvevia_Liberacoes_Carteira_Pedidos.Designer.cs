using System;
using System.Collections.Generic;
using System.Linq;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriveVan._Especifico.Dorvevia.Gestao_PV
{
  [global::System.ComponentModel.ToolboxItem(false)]
  public class uscDorvevia_Liberacoes_Carteira_Pedidos : System.Windows.Forms.UserControl
  {
    private System.Windows.Forms.Form myOwner;
    private const string myGrid_Layout_ID = "30946C40-86F5-4A3C-A033-736C6F2431FD";
    private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
    private bool myCarregado;

    private System.ComponentModel.IContainer components = null;
    private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
    private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
    private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
    private DevExpress.XtraLayout.LayoutControl layoutControl_Filtros;
    private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.Utils.SvgImageCollection svgImageCollection;
    private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
    private DevExpress.XtraLayout.LayoutControl layoutControl_Grid;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.SplitterItem splitterItem1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_OP;
    private DevExpress.XtraEditors.CheckButton checkButton_OP_Detalhe;
    private DevExpress.XtraEditors.XtraUserControl xtraUserControl_OP;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;

    public event System.EventHandler<System.EventArgs> CALTARIX_Lista_Consolidada_Gerada;

    public bool CALTARIX_Trabalhando // Obter Status do Trabalho Corrente
    {
      get
      {
        return this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
      }
      set
      {
        if (value)
        {
          this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(Componentes.Extensoes.ExtControl.eTransparencia.Transparente_0);
        } 
        else
        {
          this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
        }
      }
    }

    public uscDorvevia_Liberacoes_Carteira_Pedidos(System.Windows.Forms.Form owner)
    {
      myOwner = owner;

      this.InitializeComponent();
      this.checkButton_OP_Detalhe.CheckedChanged += delegate
      {
        if (this.checkButton_OP_Detalhe.Checked)
        {
          this.splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
          this.layoutControlGroup_OP.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }
        else
        {
          this.splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
          this.layoutControlGroup_OP.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
      };

      this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += async delegate (object s, EventArgs e)
      { await this.Atualizar_Grid(); };
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += delegate (object s, EventArgs e)
      { this.Limpar_Filtros(); };

      this.gridView_Sintetico.DoubleClick += delegate (object s, EventArgs ee)
      { this.ObjBotao_Alterar_Posicao_ItemClick(s, null); };

      this.gridView_Sintetico.FocusedRowChanged += delegate (object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
      { this.Gerenciar_Ribbon(); };

      this.gridView_Sintetico.SelectionChanged += delegate (object s, DevExpress.Data.SelectionChangedEventArgs e)
      { this.Gerenciar_Ribbon(); };

      this.gridView_Sintetico.ColumnFilterChanged += delegate (object s, EventArgs e)
      { this.Gerenciar_Ribbon(); };

      this.gridView_Sintetico.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(GridView_Sintetico_RowStyle);

      this.gridView_Sintetico.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(GridView_Sintetico_RowCellStyle);


      this.gridView_Sintetico.CellValueChanged += GridView_Sintetico_CellValueChanged;

    }



    private void GridView_Sintetico_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
      var objGridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;

      if (e.Column == objGridView.Columns["seli_memo"])
      {
        // Pegar a conexão em um objeto local de trabalho
        var objCALTARIXConexao_localhost = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        new BriveVan.Objetos.clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objCALTARIXConexao_localhost)
        { Pkey = objGridView.GetRowCellValue(e.RowHandle, objGridView.Columns["seli_pkey"]).ToString() }.
        Alterar_Observacoes(e.Value.ToString());

        objCALTARIXConexao_localhost.Fechar();
      }

      if (e.Column == objGridView.Columns["seli_fatu_date"])
      {
        // Pegar a conexão em um objeto local de trabalho
        var objCALTARIXConexao_localhost = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        var objPedido_Venda_Item = new BriveVan.Objetos.clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objCALTARIXConexao_localhost);
        {
          objPedido_Venda_Item.Pkey = objGridView.GetRowCellValue(e.RowHandle, objGridView.Columns["seli_pkey"]).ToString();
        }

        // Pegar data e hora do 'Servidor'
        var objHoraServidor = objCALTARIXConexao_localhost.Pegar_Data_Servidor().TimeOfDay;
        {
          DateTime dataObservacao = Convert.ToDateTime(e.Value.ToString()).Date + objHoraServidor;
          objPedido_Venda_Item.Alterar_Data_Faturamento(dataObservacao);

          string txtObservacao = string.Format("ALTERAÇÃO - DATA A FATURAR: {0:dd/MM/yyyy HH:mm}", dataObservacao);

          var objLigacaoSql = new CALTARIX.SQLEdit();
          objLigacaoSql.AddNew("Sell_Order_Iten_Position_Log", CALTARIX.SQLEdit.eType.Insert);
          objLigacaoSql.Fd("soipl_data", objCALTARIXConexao_localhost.Pegar_Data_Servidor(), CALTARIX.SQLEdit.eSQLEdit_DataType.Data);
          objLigacaoSql.Fd("soipl_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.String);
          objLigacaoSql.Fd("soipl_observacoes", txtObservacao, CALTARIX.SQLEdit.eSQLEdit_DataType.String);
          objLigacaoSql.Fd("soipl_seli_fkey", objPedido_Venda_Item.Pkey.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
          objLigacaoSql.Fd("soipl_selip_id", null, CALTARIX.SQLEdit.eSQLEdit_DataType.Int);
          objLigacaoSql.CreateSQL();

          objCALTARIXConexao_localhost.Executar_Sql(objLigacaoSql.SQL);
        }

        objCALTARIXConexao_localhost.Fechar();
      }
    }

    private void GridView_Sintetico_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
    {
      if (e.RowHandle >= 0)
      {
        var valorAlocado = Convert.ToDecimal(this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "Qtde_Alocada"));
        var valorPendenteAlocar = Convert.ToDecimal(this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "Qtde_Pendente_Alocacao"));

        if (this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "selo_poped_id").ToString() == "1")
        {
          e.Appearance.BackColor = System.Drawing.Color.LightYellow;
        }
        else if (this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "selo_poped_id").ToString() == "2")
        {
          e.Appearance.BackColor = System.Drawing.Color.LightBlue;
        }
        else if (this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "selo_poped_id").ToString() == "3")
        {
          e.Appearance.BackColor = System.Drawing.Color.LightPink;
        }
        else if (this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "selo_poped_id").ToString() == "4")
        {
          e.Appearance.BackColor = System.Drawing.Color.LightGreen;
        }
      };
    }

    private void GridView_Sintetico_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
    {
      try
      {
        object oCor = this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "selip_cor_win32");
        object oCorLinha = this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "Posicao_Cor");
        object oCorStatus = this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "slost_cor_argb");
        int iCor = (oCor == null || oCor == DBNull.Value) ? 0 : Convert.ToInt32(oCor);
        int iCorLinha = (oCorLinha == null || oCorLinha == DBNull.Value) ? 0 : Convert.ToInt32(oCorLinha);
        int iCorStatus = (oCorStatus == null || oCorStatus == DBNull.Value) ? 0 : Convert.ToInt32(oCorStatus);

        if (e.Column.FieldName == "selip_nome")
        {
          if (iCor > 0)
          {
            e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(iCor);
          }

        }

      }
      catch (Exception ex)
      {
        Util.Erros.Processar_Erro(ex);
      }

    }

    private void Limpar_Filtros()
    {

      this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
      this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;

    }

    private void Inicializar_Componentes()
    {

      this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
      this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);


      var objGridView = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
      {
        Editavel = DefaultBoolean.True,
        Quebrar_Linha_Header = DefaultBoolean.True,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DefaultBoolean.True,
        Exibir_Indicador_Registro = DefaultBoolean.True,
        Exibir_Linhas_Horizontais = DefaultBoolean.True,
        Exibir_Linhas_Verticais = DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DefaultBoolean.False,
        Exibir_Rodape = DefaultBoolean.True,
        Exibir_Painel_Agrupamento = DefaultBoolean.False,
        Exibir_Checkbox_Selecao = true,
        Exibir_Foco_Na_Selecao = true,
        Exibir_Painel_Busca = true
      };
      BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, objGridView);

      //# Editar observações
      Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Sintetico, false, "seli_memo");
      Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Sintetico, false, "seli_fatu_date");

      this.splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      this.layoutControlGroup_OP.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

      //# Gerenciar Ribbon de Menu
      Gerenciar_Ribbon();

      //# Limpar filtros da tela
      Limpar_Filtros();
    }

    public void Carregar()
    {
      if (!this.myCarregado)
      {
        this.Inicializar_Componentes();
      }
      this.myCarregado = true;
    }

    private async System.Threading.Tasks.Task Atualizar_Grid()
    {
      await this.Atualizar_Grid(string.Empty);
    }
    private async System.Threading.Tasks.Task Atualizar_Grid(string sID_Item_Selecionado)
    {

      if (this.CALTARIX_Trabalhando)
      {
        return;
      }

      var objSP = new CALTARIX.Stored_Procedure("sp_DORVEVIA_uscManutencao_Liberacoes_Carteira_Pedidos_Atualizar_Grid");

      // Adicionar parâmetros
      if (this.caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
      {
        objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial);
        objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, this.caltarixPeriodo_Emissao.CALTARIX_Data_Final);
      }
      else
      {
        objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value);
        objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value);
      }


      //# Adicionar Parâmetros
      if (this.radioGroup_Situacao.EditValue.ToString() == "Todos")
      {
        objSP.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.Int, 0);
      }
      else if (this.radioGroup_Situacao.EditValue.ToString() == "Pendentes")
      {
        objSP.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.Int, 1);
      }
      else
      {
        objSP.Adicionar_Parametro("@Situacao", System.Data.SqlDbType.Int, 12);
      }


      this.CALTARIX_Trabalhando = true;
      try
      {
        var objErro = await System.Threading.Tasks.Task.Run(() => this.Carregar_Stored_Procedure(objSP));
        if (objErro == null)
        {
          // Pegar pk do
          if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sID_Item_Selecionado) && (this.gridView_Sintetico.FocusedRowHandle >= 0))
          {
            try
            {
              sID_Item_Selecionado = this.gridView_Sintetico.GetFocusedRowCellValue("seli_pkey").ToString();
            }
            catch
            {
              sID_Item_Selecionado = string.Empty;
            }
          }

          this.gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

          if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
          {
            // Tentar encontrar ordem no grid
            for (int r = 0; r < this.gridView_Sintetico.RowCount; r++)
            {
              if (this.gridView_Sintetico.GetRowCellValue(r, "seli_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
              {
                // Grid posiciona na row que contem o PKey equivalente ao da ordem
                this.gridView_Sintetico.FocusedRowHandle = r;
                break;
              }
            }
          }
        }
        else
        {
          Util.Erros.Processar_Erro(objErro, null);
        }
      }
      catch (Exception e)
      {
        Util.Erros.Processar_Erro(e);
      }
      finally
      {
        this.Gerenciar_Ribbon();
        this.CALTARIX_Trabalhando = false;
      }
    }

    private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
    {
      CALTARIX.ConexaoSqlClient objConexaoSqlClient = null;
      try
      {
        objConexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        objConexaoSqlClient.Carregar_Stored_Procedure(objSP);

        return null;
      }
      catch (Exception exx)
      {
        return exx;
      }
      finally
      {
        if (objConexaoSqlClient != null && objConexaoSqlClient.Estado_Conexao == System.Data.ConnectionState.Open)
        {
          objConexaoSqlClient.Fechar();
        }
      }
    }


    async public void Gerenciar_Ribbon()
    {
      try
      {
        var chaves = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("selo_pkey");
        this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alocar").Enabled = chaves.Count == 1;
        this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Saldos").Enabled = chaves.Count == 1;
        this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Posicao").Enabled = chaves.Count >= 1;
        this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_PV").Enabled = chaves.Count == 1;
        this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Consolidado").Enabled = this.radioGroup_Situacao.EditValue.ToString() == "Pendentes" && this.caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida;
        this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Info_Prod").Enabled = chaves.Count == 1;
        this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Kardex").Enabled = chaves.Count == 1;

        // Exibição da OP (Item Selecionado)
        if (chaves.Count == 1)
        {
          string sOP_PKey = this.gridView_Sintetico.GetFocusedRowCellValue("pror_pkey").ToString();

          this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_OP").Enabled = !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sOP_PKey);

          if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sOP_PKey))
          {
            var objDorvevia_OP_Componentes = new uscDorvevia_OP_Componentes
            {
              Dock = System.Windows.Forms.DockStyle.Fill
            };
            this.Limpar_Painel_OP();

            this.xtraUserControl_OP.Controls.Add(objDorvevia_OP_Componentes);

            await objDorvevia_OP_Componentes.Carregar(sOP_PKey);
          }
          else
          {
            this.Limpar_Painel_OP();
          }
        }
        else
        {
          this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_OP").Enabled = false;
          this.Limpar_Painel_OP();
        }
      }
      catch
      {
        try
        {
          this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alocar").Enabled = false;
          this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Saldos").Enabled = false;
          this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar_Posicao").Enabled = false;
          this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_PV").Enabled = false;
          this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_OP").Enabled = false;
        }
        catch
        {
          // Nao faz nada
        }
      }
    }

    private void Limpar_Painel_OP()
    {
      var lstControles = this.xtraUserControl_OP.Controls.Cast<System.Windows.Forms.Control>().ToList();
      this.xtraUserControl_OP.Controls.Clear();
      foreach (var objControle in lstControles)
      {
        objControle.Dispose();
      }
    }

    public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
    {
      this.myRibbonControl = objRibbonPage.Ribbon;
      // Menu principal

      // Grupo NEW
      DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
      objRibbonPageGroup.Tag = "##";

      // Alocar
      var objBotao_OP_Componentes = objRibbonPageGroup.CALTARIX_Criar_Botao("Liberar por Código de Barras",
                                                           "barButtonItem_Alocar", CALTARIX.Resources.Icones_SVG.Barcode_1, null);
      objBotao_OP_Componentes.ItemClick += this.ObjBotao_Alocar_ItemClick;

      // Alterar posição
      var objBotao_Altera_Posicao = objRibbonPageGroup.CALTARIX_Criar_Botao("Alterar Posição\r\n(Item do PV)",
                                                           "barButtonItem_Alterar_Posicao", CALTARIX.Resources.Icones_16.Transferir_1, CALTARIX.Resources.Icones_32.Transferir_1);
      objBotao_Altera_Posicao.ItemClick += this.ObjBotao_Alterar_Posicao_ItemClick;

      // Saldo
      var objBotao_Saldo = objRibbonPageGroup.CALTARIX_Criar_Botao("Posição de Saldos",
                                                           "barButtonItem_Saldos", CALTARIX.Resources.Icones_16.Buscar, CALTARIX.Resources.Icones_32.Buscar);
      objBotao_Saldo.ItemClick += this.ObjBotao_Saldos_ItemClick;

      // Consolidado
      var objBotao_Consolidado = objRibbonPageGroup.CALTARIX_Criar_Botao("Gerar Lista Consolidada",
                                                           "barButtonItem_Consolidado", svgImageCollection["group"], null);
      objBotao_Consolidado.ItemClick += this.ObjBotao_Lista_Consolidada_ItemClick;

      // Impressões       
      var objRibbonPageGroup_Impressao = objRibbonPage.CALTARIX_Criar_Grupo("Impressões", "ribbonPageGroup_Impressao");
      objRibbonPageGroup_Impressao.Tag = "##";

      var objBotao_Imp_Relatorio_Somente_Itens_Sel = objRibbonPageGroup_Impressao.CALTARIX_Criar_Botao("Somente Itens Marcados", "barButtonItem_Impressao_Relatorio_Sel", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
      objBotao_Imp_Relatorio_Somente_Itens_Sel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        Imprimir_Relatorio_Grid("Manutencao_Liberacoes_Carteira_Pedidos_Mod1.rpt", true);
      });

      var objBotao_Imp_Relatorio_Itens_Todos = objRibbonPageGroup_Impressao.CALTARIX_Criar_Botao("Todos os Itens", "barButtonItem_Impressao_Relatorio_Full", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
      objBotao_Imp_Relatorio_Itens_Todos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        Imprimir_Relatorio_Grid("Manutencao_Liberacoes_Carteira_Pedidos_Mod1.rpt", false);
      });



      var objBotao_Imp_Grid_Somente_Itens_Sel = objRibbonPageGroup_Impressao.CALTARIX_Criar_Botao("Somente Itens Marcados", "barButtonItem_Impressao_Relatorio_Full", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
      objBotao_Imp_Grid_Somente_Itens_Sel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        this.gridView_Sintetico.OptionsPrint.PrintSelectedRowsOnly = true;
        this.gridView_Sintetico.ShowRibbonPrintPreview();
        this.gridView_Sintetico.OptionsPrint.PrintSelectedRowsOnly = false;
      });

      var objBotao_Imp_Grid_Itens_Todos = objRibbonPageGroup_Impressao.CALTARIX_Criar_Botao("Todos os Itens", "barButtonItem_Impressao_Relatorio_Full", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
      objBotao_Imp_Grid_Itens_Todos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        this.gridView_Sintetico.ShowRibbonPrintPreview();
      });


      var objBotao_IMpressao = objRibbonPageGroup_Impressao.CALTARIX_Criar_BarSubItem("Impressão do Grid", "barSubItem_Impressoes", CALTARIX.Resources.Icones_16.Imprimir, CALTARIX.Resources.Icones_32.Imprimir);
      DevExpress.XtraBars.BarHeaderItem objBuBarHeaderItem = new DevExpress.XtraBars.BarHeaderItem();
      objBuBarHeaderItem.Caption = "Formato Gráfico";
      objBotao_IMpressao.AddItem(objBuBarHeaderItem);
      objBotao_IMpressao.AddItem(objBotao_Imp_Relatorio_Somente_Itens_Sel);
      objBotao_IMpressao.AddItem(objBotao_Imp_Relatorio_Itens_Todos);


      DevExpress.XtraBars.BarHeaderItem objBuBarHeaderItem_grid = new DevExpress.XtraBars.BarHeaderItem();
      objBuBarHeaderItem_grid.Caption = "Formato de Grid";
      objBotao_IMpressao.AddItem(objBuBarHeaderItem_grid);
      objBotao_IMpressao.AddItem(objBotao_Imp_Grid_Somente_Itens_Sel);
      objBotao_IMpressao.AddItem(objBotao_Imp_Grid_Itens_Todos);


      var objBotao_Imp_PV_Preview = objRibbonPageGroup_Impressao.CALTARIX_Criar_Botao("Pedido de Venda", "barButtonItem_Impressao_PV_Preview", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
      objBotao_Imp_PV_Preview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        Imprimir_Relatorio_PV("Seller_Sell_Order.rpt");
      });

      var objBotao_Imp_PV_Preview_Separacao = objRibbonPageGroup_Impressao.CALTARIX_Criar_Botao("Pedido de Separação", "barButtonItem_Impressao_PV_Sep_Preview", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
      objBotao_Imp_PV_Preview_Separacao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        Imprimir_Relatorio_PV("Seller_Sell_Order_Separation.rpt");
      });


      var objBotao_Imp_Preview_OutrosImpr = objRibbonPageGroup_Impressao.CALTARIX_Criar_BarSubItem("Outras Impressões", "barSubItem_Impressoes_Outros", CALTARIX.Resources.Icones_16.Imprimir, CALTARIX.Resources.Icones_32.Imprimir);

      objBotao_Imp_Preview_OutrosImpr.AddItem(objBotao_Imp_PV_Preview);
      objBotao_Imp_Preview_OutrosImpr.AddItem(objBotao_Imp_PV_Preview_Separacao);


      // Menu consultar

      // Grupo NEW
      DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Consultar = objRibbonPage.CALTARIX_Criar_Grupo("Consultas", "ribbonPageGroup_Consultas");
      objRibbonPageGroup_Consultar.Tag = "##";

      var objBotao_DetalharPV = objRibbonPageGroup_Consultar.CALTARIX_Criar_Botao("Detalhar PV",
                                                           "barButtonItem_Detalhar_PV", svgImageCollection["detailed"], null);
      objBotao_DetalharPV.ItemClick += this.ObjBotao_Detalhar_PV_ItemClick;

      var objBotao_DetalharOP = objRibbonPageGroup_Consultar.CALTARIX_Criar_Botao("Detalhar OP",
                                                           "barButtonItem_Detalhar_OP", svgImageCollection["detailed"], null);
      objBotao_DetalharOP.ItemClick += this.ObjBotao_Detalhar_OP_ItemClick;

      var objBotao_DetalharInfoKardex = objRibbonPageGroup_Consultar.CALTARIX_Criar_Botao("Ficha Kardex",
                                                           "barButtonItem_Kardex", svgImageCollection["detailed"], null);
      objBotao_DetalharInfoKardex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        if (this.gridView_Sintetico.FocusedRowHandle >= 0)
        {
          string sItemSelecionado = this.gridView_Sintetico.GetFocusedRowCellValue("seli_prod_fkey").ToString();
          Util.Navegacao_Rapida.Abrir_Ficha_Kardex(sItemSelecionado);
        }
      });


      var objBotao_DetalharInfoProd = objRibbonPageGroup_Consultar.CALTARIX_Criar_Botao("Centro de Informações",
                                                           "barButtonItem_Info_Prod", svgImageCollection["bo_mydetails"], null);
      objBotao_DetalharInfoProd.ItemClick += this.ObjBotao_Info_Prod_ItemClick;


      // Fechar
      DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
      objRibbonPageGroup_Fechar.Tag = "##";

      objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(delegate (object e, DevExpress.XtraBars.ItemClickEventArgs s)
      {
        this.ParentForm.Close();
      });

    }

    private void ObjBotao_Info_Prod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (this.gridView_Sintetico.FocusedRowHandle >= 0)
      {
        Util.Trabalho.Iniciar(true);
        string sProd_PKey = this.gridView_Sintetico.GetFocusedRowCellValue("seli_prod_fkey").ToString();
        var objProduto = new BriveVan.Objetos.clsProduto(null);
        objProduto.Pkey = sProd_PKey;
        var frm = new Consultas.Central_Informacoes.Produtos.frmInfo_Produto(objProduto);
        frm.Carregar();

        Util.Trabalho.Descansar();
        frm.ShowDialog();
      }
    }

    private void ObjBotao_Lista_Consolidada_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Confirmar se deseja realizar a geração
      var objStatus = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração da lista consolidada?");

      // Se confirmar, gerar a lista
      if (objStatus == System.Windows.Forms.DialogResult.No) return;

      Util.Trabalho.Iniciar(true);

      var objMRP = new Negocios._Especifico.DORVEVIA.Dorvevia_MRP(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);

      var objErro = objMRP.Processar(caltarixPeriodo_Emissao.CALTARIX_Data_Inicial, caltarixPeriodo_Emissao.CALTARIX_Data_Final, 1);

      Util.Trabalho.Descansar();

      if (objErro != null)
      {
        Util.Erros.Processar_Erro(objErro);
      }
      else
      {
        Util.Mensagem.Exibir_Informacao("Lista consolidada gerada com sucesso!");
      }

      // Notificar processo externo (se houver) que a lista foi gerada
      this.CALTARIX_Lista_Consolidada_Gerada?.Invoke(this, new System.EventArgs());


    }

    private void ObjBotao_Detalhar_OP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (this.gridView_Sintetico.FocusedRowHandle >= 0)
      {
        Util.Trabalho.Iniciar(true);


        int iID_OP = Convert.ToInt32(this.gridView_Sintetico.GetFocusedRowCellValue("pror_id"));

        // Instanciar Objeto de Negócios
        var objOrdem_Producao = new BriveVan.Objetos.clsOrdem_Producao(null);
        objOrdem_Producao.ID = iID_OP;
        var objRegistro = new BriveVan.Producao.Manutencao_OP.Ordem_Producao.frmOrdem_Producao(true);
        objRegistro.Carregar(objOrdem_Producao);
        Util.Trabalho.Descansar();
        objRegistro.ShowDialog();
        Util.Trabalho.Descansar();
      }
    }

    private void ObjBotao_Detalhar_PV_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (this.gridView_Sintetico.FocusedRowHandle >= 0)
      {
        string sID_Pedido = this.gridView_Sintetico.GetFocusedRowCellValue("selo_pkey").ToString();

        Util.Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(this.myOwner, sID_Pedido, false, out bool ErroDetalhar);

      }
    }

    async private void ObjBotao_OP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      var chaves = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("seli_pkey");
      var sPosicaoItemPV = this.gridView_Sintetico.GetFocusedRowCellValue("seli_selip_id").ToString();

      if (chaves.Count > 0)
      {
        var sOPPkey = this.gridView_Sintetico.GetFocusedRowCellValue("pror_pkey").ToString();

        if (string.IsNullOrEmpty(sOPPkey))
        {
          Util.Mensagem.Exibir_Aviso("Pedido de Venda sem Ordem de Produção associada!");
          return;
        }

        if (sPosicaoItemPV != "7")
        {
          Util.Mensagem.Exibir_Aviso("Pedido de Venda deve estar no status => [ EM PRODUÇÃO ]");
          return;
        }

        var frm = new frmDorvevia_Ordem_Producao(chaves)
        {
          myItens = chaves,
          ID = sOPPkey
        };

        var dResult = frm.ShowDialog();

        if (dResult == System.Windows.Forms.DialogResult.Yes)
        {
          Util.Trabalho.Iniciar(true);
          await this.Atualizar_Grid(chaves.ElementAt(0));
          Util.Trabalho.Descansar();
        }
      }
    }

    async private void ObjBotao_Alterar_Posicao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      var chaves = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("seli_pkey");

      if (chaves.Count > 0)
      {
        var sPosicaoItemPV = this.gridView_Sintetico.GetFocusedRowCellValue("seli_selip_id")?.ToString();
        var frm = new frmPosicao_Item_Pedido_Venda(chaves)
        {
          myItens = chaves,
          mySelip_ID = sPosicaoItemPV
        };
        var dResult = frm.ShowDialog();
        if (dResult == System.Windows.Forms.DialogResult.OK)
        {
          Util.Trabalho.Iniciar(true);
          await this.Atualizar_Grid(chaves.ElementAt(0));
          Util.Trabalho.Descansar();
        }
      }
    }

    private void ObjBotao_Saldos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (this.gridView_Sintetico.FocusedRowHandle >= 0)
      {
        var objProdutoNegocios = new BriveVan.Objetos.clsProduto(null);
        objProdutoNegocios.Pkey = this.gridView_Sintetico.GetFocusedRowCellValue("seli_prod_fkey").ToString();

        var frmSaldos = new BriveVan.Estoque.Resumo_Saldos.frmResumo_Saldos();
        frmSaldos.Carregar(objProdutoNegocios);
        frmSaldos.ShowDialog();
      }

    }

    async private void ObjBotao_Alocar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (this.gridView_Sintetico.FocusedRowHandle >= 0)
      {
        Util.Trabalho.Iniciar(true);

        var objPedido_Venda = new BriveVan.Objetos.clsPedido_Venda(null);
        objPedido_Venda.Pkey = this.gridView_Sintetico.GetFocusedRowCellValue("selo_pkey").ToString();

        var objForm = new BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira.frmLiberacao_Codigo_Barra()
        {
          Pedido_Venda = objPedido_Venda
        };
        objForm.Carregar();

        Util.Trabalho.Descansar();
        objForm.ShowDialog();
        await this.Atualizar_Grid();
      }

    }

    void Imprimir_Relatorio_Grid(String sRPT, bool bSelected)
    {
      bool bSelectedRows = bSelected;

      Util.Trabalho.Iniciar(true);

      var lstPKeys = new List<string>();

      //Verifica as linhas selecionadas
      if (bSelectedRows)
      {
        lstPKeys = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("seli_pkey", bSelectedRows);
      }
      else
      {
        lstPKeys = new List<string>();
        int iTotalLinhas = (this.gridView_Sintetico.DataRowCount - 1);
        for (int k = 0; k <= iTotalLinhas; k++)
        {
          lstPKeys.Add(this.gridView_Sintetico.GetRowCellValue(k, "seli_pkey").ToString());
        }
      }

      var objConnection = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
      string sTag = Guid.NewGuid().ToString();

      foreach (string sPKey in lstPKeys)
      {
        objConnection.Executar_Sql("UPDATE Sell_Order_Iten SET seli_selected_tag = '" +
                                   sTag + "'" + " WHERE seli_pkey = '" + sPKey.Replace("'", "''") + "'");
      }
      objConnection.Fechar();

      Exception objErro = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports
      {
        CALTARIX_SelectionFormula = "{Sell_Order_Iten.seli_selected_tag}='" + sTag + "'"
      }.CALTARIX_Renderizar_e_Exibir(sRPT);

      Util.Trabalho.Descansar();

      if (objErro != null)
      {
        Util.Erros.Processar_Erro(objErro);
      }

    }
    void Imprimir_Relatorio_PV(string sRPT)
    {

      // Obter PKeys
      var lstPK = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("selo_pkey");
      var lstPKeys = lstPK.Distinct().ToList();

      if (lstPKeys.Count == 0)
      {
        return;
      }

      if (lstPKeys.Count == 1)
      {
        Util.Trabalho.Iniciar(true);

        //Exibir e imprimir
        Exception objErro = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports
        {
          CALTARIX_SelectionFormula = "{Sell_Order.selo_pkey}='" + lstPKeys[0].ToUpper() + "'"
        }.CALTARIX_Renderizar_e_Exibir(sRPT);
        if (objErro != null)
        {
          Util.Erros.Processar_Erro(objErro);
        }
      }
      else
      {
        List<string> lstPDF = new List<string>();

        // Chaves em string
        string sDiretorioTemporario = System.IO.Path.GetTempPath();

        Util.Trabalho.Progresso.Iniciar(lstPKeys.Count, true);

        int c = 1;
        foreach (var sPK in lstPKeys)
        {
          Util.Trabalho.Progresso.Atualizar(string.Format("Renderizando Relatório {0} de {1}", c, lstPKeys.Count));

          var opt = new BriveVan.Componentes.CALTARIXCrystalReports.OpcoesExportacao
          {
            Arquivo_Nome_Sem_Extensao = string.Format("CALTARIX_Export_{0:yyyy_MM_dd_HHmmss_fff}_{1}", DateTime.Now, c),
            Formato = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat,
            Caminho = sDiretorioTemporario
          };

          Exception objErro = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports
          {
            CALTARIX_SelectionFormula = "{Sell_Order.selo_pkey}='" + sPK.ToUpper() + "'"
          }.CALTARIX_Renderizar_e_Exportar(sRPT, opt);

          if (objErro == null)
          {
            lstPDF.Add(sDiretorioTemporario + opt.Arquivo_Nome_Com_Extensao);
          }
          else
          {
            lstPDF.Clear();
            break;
          }

          c++;
          Util.Trabalho.Progresso.Incrementar();
        }

        if (lstPDF.Count > 0)
        {
          var sNomeArquivoFinal = sDiretorioTemporario + System.IO.Path.GetFileNameWithoutExtension(sRPT) + "_" + Util.Sessao.Sessao_Atual.ID + "_" + System.DateTime.Now.ToString("yyyy_MM_dd_HHmmss") + ".PDF";
          using (var processor = new DevExpress.Pdf.PdfDocumentProcessor())
          {
            bool bPrimeiroPDF = false;
            foreach (string sOutraPagina in lstPDF)
            {
              if (!bPrimeiroPDF)
              {
                processor.LoadDocument(sOutraPagina);
                bPrimeiroPDF = true;
              }
              else
              {
                processor.AppendDocument(sOutraPagina);
              }
            }

            processor.SaveDocument(sNomeArquivoFinal);
          }

          new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Abrir_Visualizador_PDF(sNomeArquivoFinal, false);
        }
      }
      Util.Trabalho.Descansar();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscDorvevia_Liberacoes_Carteira_Pedidos));
      this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
      this.layoutControl_Filtros = new DevExpress.XtraLayout.LayoutControl();
      this.radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
      this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
      this.checkButton_OP_Detalhe = new DevExpress.XtraEditors.CheckButton();
      this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
      this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
      this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
      this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.layoutControl_Grid = new DevExpress.XtraLayout.LayoutControl();
      this.xtraUserControl_OP = new DevExpress.XtraEditors.XtraUserControl();
      this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
      this.layoutControlGroup_OP = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtros)).BeginInit();
      this.layoutControl_Filtros.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
      this.panelControl_Opcoes_Grid.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Grid)).BeginInit();
      this.layoutControl_Grid.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_OP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      this.SuspendLayout();
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Filtros);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Margin = new System.Windows.Forms.Padding(6);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(813, 92);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Margin = new System.Windows.Forms.Padding(6);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(912, 96);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Margin = new System.Windows.Forms.Padding(6);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(813, 92);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Margin = new System.Windows.Forms.Padding(6);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(912, 96);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
      // 
      // layoutControl_Filtros
      // 
      this.layoutControl_Filtros.Controls.Add(this.radioGroup_Situacao);
      this.layoutControl_Filtros.Controls.Add(this.caltarixPeriodo_Emissao);
      this.layoutControl_Filtros.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl_Filtros.Location = new System.Drawing.Point(0, 0);
      this.layoutControl_Filtros.Name = "layoutControl_Filtros";
      this.layoutControl_Filtros.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(955, 0, 650, 400);
      this.layoutControl_Filtros.Root = this.Root;
      this.layoutControl_Filtros.Size = new System.Drawing.Size(813, 92);
      this.layoutControl_Filtros.TabIndex = 0;
      this.layoutControl_Filtros.Text = "layoutControl1";
      // 
      // radioGroup_Situacao
      // 
      this.radioGroup_Situacao.EditValue = "Pendentes";
      this.radioGroup_Situacao.Location = new System.Drawing.Point(247, 37);
      this.radioGroup_Situacao.Name = "radioGroup_Situacao";
      this.radioGroup_Situacao.Properties.Columns = 3;
      this.radioGroup_Situacao.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
      this.radioGroup_Situacao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
      this.radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Todos", "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Pendentes", "Pendentes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Finalizados", "Finalizados")});
      this.radioGroup_Situacao.Size = new System.Drawing.Size(217, 39);
      this.radioGroup_Situacao.StyleController = this.layoutControl_Filtros;
      this.radioGroup_Situacao.TabIndex = 8;
      // 
      // caltarixPeriodo_Emissao
      // 
      this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
      this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
      this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
      this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(7, 28);
      this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
      this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
      this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(221, 45);
      this.caltarixPeriodo_Emissao.TabIndex = 4;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlGroup1,
            this.layoutControlGroup2});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.Root.Size = new System.Drawing.Size(813, 92);
      this.Root.TextVisible = false;
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.Location = new System.Drawing.Point(476, 0);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(333, 88);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "layoutControlGroup1";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup1.Size = new System.Drawing.Size(231, 88);
      this.layoutControlGroup1.Text = "Emissão";
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.caltarixPeriodo_Emissao;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.MaxSize = new System.Drawing.Size(225, 49);
      this.layoutControlItem1.MinSize = new System.Drawing.Size(225, 49);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(225, 61);
      this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlGroup2
      // 
      this.layoutControlGroup2.CustomizationFormText = "Posição dos Itens";
      this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
      this.layoutControlGroup2.Location = new System.Drawing.Point(231, 0);
      this.layoutControlGroup2.Name = "layoutControlGroup2";
      this.layoutControlGroup2.Size = new System.Drawing.Size(245, 88);
      this.layoutControlGroup2.Text = "Posição dos Itens";
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.radioGroup_Situacao;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem2.MaxSize = new System.Drawing.Size(221, 0);
      this.layoutControlItem2.MinSize = new System.Drawing.Size(221, 38);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(221, 43);
      this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem2.TextVisible = false;
      // 
      // panelControl_Opcoes_Grid
      // 
      this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_OP_Detalhe);
      this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
      this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
      this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
      this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(912, 36);
      this.panelControl_Opcoes_Grid.TabIndex = 5;
      // 
      // checkButton_OP_Detalhe
      // 
      this.checkButton_OP_Detalhe.Dock = System.Windows.Forms.DockStyle.Right;
      this.checkButton_OP_Detalhe.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.checkButton_OP_Detalhe.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_OP_Detalhe.ImageOptions.SvgImage")));
      this.checkButton_OP_Detalhe.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
      this.checkButton_OP_Detalhe.Location = new System.Drawing.Point(415, 2);
      this.checkButton_OP_Detalhe.Name = "checkButton_OP_Detalhe";
      this.checkButton_OP_Detalhe.Size = new System.Drawing.Size(128, 32);
      this.checkButton_OP_Detalhe.TabIndex = 1;
      this.checkButton_OP_Detalhe.Text = "Exibir Painel de OP";
      // 
      // caltarixOpcoesGridView_Principal
      // 
      this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
      this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
      this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
      this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
      this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(543, 2);
      this.caltarixOpcoesGridView_Principal.Margin = new System.Windows.Forms.Padding(6);
      this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
      this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
      this.caltarixOpcoesGridView_Principal.TabIndex = 0;
      // 
      // svgImageCollection
      // 
      this.svgImageCollection.Add("detailed", "image://svgimages/outlook inspired/detailed.svg");
      this.svgImageCollection.Add("group", "image://svgimages/dashboards/group.svg");
      this.svgImageCollection.Add("bo_mydetails", "image://svgimages/business objects/bo_mydetails.svg");
      // 
      // gridControl_Sintetico
      // 
      this.gridControl_Sintetico.Location = new System.Drawing.Point(2, 2);
      this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
      this.gridControl_Sintetico.Name = "gridControl_Sintetico";
      this.gridControl_Sintetico.Size = new System.Drawing.Size(645, 352);
      this.gridControl_Sintetico.TabIndex = 7;
      this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
      // 
      // gridView_Sintetico
      // 
      this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
      this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn1,
            this.gridColumn7,
            this.gridColumn34,
            this.gridColumn4,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn33,
            this.gridColumn25,
            this.gridColumn35,
            this.gridColumn31,
            this.gridColumn23,
            this.gridColumn32,
            this.gridColumn36,
            this.gridColumn13,
            this.gridColumn19,
            this.gridColumn18,
            this.gridColumn14,
            this.gridColumn17,
            this.gridColumn16,
            this.gridColumn22,
            this.gridColumn21,
            this.gridColumn20,
            this.gridColumn27,
            this.gridColumn26,
            this.gridColumn24,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn15,
            this.gridColumn28,
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn40,
            this.gridColumn37,
            this.gridColumn38,
            this.gridColumn39,
            this.gridColumn41});
      this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
      this.gridView_Sintetico.Name = "gridView_Sintetico";
      this.gridView_Sintetico.OptionsView.ColumnAutoWidth = false;
      this.gridView_Sintetico.OptionsView.ShowFooter = true;
      // 
      // gridColumn2
      // 
      this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn2.Caption = "Pedido";
      this.gridColumn2.FieldName = "selo_docu_numb";
      this.gridColumn2.Name = "gridColumn2";
      this.gridColumn2.OptionsColumn.FixedWidth = true;
      this.gridColumn2.Visible = true;
      this.gridColumn2.VisibleIndex = 0;
      // 
      // gridColumn3
      // 
      this.gridColumn3.Caption = "Cliente";
      this.gridColumn3.FieldName = "cust_alia";
      this.gridColumn3.Name = "gridColumn3";
      this.gridColumn3.OptionsColumn.FixedWidth = true;
      this.gridColumn3.Visible = true;
      this.gridColumn3.VisibleIndex = 1;
      this.gridColumn3.Width = 160;
      // 
      // gridColumn5
      // 
      this.gridColumn5.Caption = "Código";
      this.gridColumn5.FieldName = "prod_bar__code";
      this.gridColumn5.Name = "gridColumn5";
      this.gridColumn5.OptionsColumn.FixedWidth = true;
      this.gridColumn5.Visible = true;
      this.gridColumn5.VisibleIndex = 2;
      // 
      // gridColumn6
      // 
      this.gridColumn6.Caption = "Produto";
      this.gridColumn6.FieldName = "prod_desc";
      this.gridColumn6.Name = "gridColumn6";
      this.gridColumn6.OptionsColumn.FixedWidth = true;
      this.gridColumn6.Visible = true;
      this.gridColumn6.VisibleIndex = 3;
      this.gridColumn6.Width = 180;
      // 
      // gridColumn1
      // 
      this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn1.Caption = "Data Emissão";
      this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn1.FieldName = "selo_regi_date";
      this.gridColumn1.Name = "gridColumn1";
      this.gridColumn1.OptionsColumn.FixedWidth = true;
      this.gridColumn1.Visible = true;
      this.gridColumn1.VisibleIndex = 4;
      this.gridColumn1.Width = 80;
      // 
      // gridColumn7
      // 
      this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn7.Caption = "Data Entrega";
      this.gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn7.FieldName = "seli_deli_date";
      this.gridColumn7.Name = "gridColumn7";
      this.gridColumn7.OptionsColumn.FixedWidth = true;
      this.gridColumn7.Visible = true;
      this.gridColumn7.VisibleIndex = 5;
      this.gridColumn7.Width = 80;
      // 
      // gridColumn34
      // 
      this.gridColumn34.Caption = "Data Ult. Faturamento";
      this.gridColumn34.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn34.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn34.FieldName = "fiou_date";
      this.gridColumn34.Name = "gridColumn34";
      this.gridColumn34.OptionsColumn.FixedWidth = true;
      this.gridColumn34.Visible = true;
      this.gridColumn34.VisibleIndex = 6;
      this.gridColumn34.Width = 90;
      // 
      // gridColumn4
      // 
      this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn4.Caption = "Qtde Solicitada";
      this.gridColumn4.FieldName = "seli_qty";
      this.gridColumn4.GroupFormat.FormatString = "{0:N2}";
      this.gridColumn4.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn4.Name = "gridColumn4";
      this.gridColumn4.OptionsColumn.FixedWidth = true;
      this.gridColumn4.Visible = true;
      this.gridColumn4.VisibleIndex = 7;
      this.gridColumn4.Width = 70;
      // 
      // gridColumn8
      // 
      this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn8.Caption = "Qtde Pendente Faturamento";
      this.gridColumn8.FieldName = "Qtde_Pendente";
      this.gridColumn8.GroupFormat.FormatString = "{0:N2}";
      this.gridColumn8.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn8.Name = "gridColumn8";
      this.gridColumn8.OptionsColumn.FixedWidth = true;
      this.gridColumn8.Visible = true;
      this.gridColumn8.VisibleIndex = 8;
      this.gridColumn8.Width = 70;
      // 
      // gridColumn9
      // 
      this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn9.Caption = "Qtde Liberada";
      this.gridColumn9.FieldName = "Qtde_Alocada";
      this.gridColumn9.GroupFormat.FormatString = "{0:N2}";
      this.gridColumn9.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn9.Name = "gridColumn9";
      this.gridColumn9.OptionsColumn.FixedWidth = true;
      this.gridColumn9.Visible = true;
      this.gridColumn9.VisibleIndex = 9;
      this.gridColumn9.Width = 70;
      // 
      // gridColumn10
      // 
      this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn10.Caption = "Qtde Pendente Liberação";
      this.gridColumn10.FieldName = "Qtde_Pendente_Alocacao";
      this.gridColumn10.GroupFormat.FormatString = "{0:N2}";
      this.gridColumn10.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn10.Name = "gridColumn10";
      this.gridColumn10.OptionsColumn.FixedWidth = true;
      this.gridColumn10.Visible = true;
      this.gridColumn10.VisibleIndex = 10;
      this.gridColumn10.Width = 70;
      // 
      // gridColumn33
      // 
      this.gridColumn33.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn33.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn33.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn33.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn33.Caption = "Qtde a Faturar";
      this.gridColumn33.FieldName = "seli_qty_faturar";
      this.gridColumn33.Name = "gridColumn33";
      this.gridColumn33.OptionsColumn.FixedWidth = true;
      this.gridColumn33.Visible = true;
      this.gridColumn33.VisibleIndex = 11;
      this.gridColumn33.Width = 70;
      // 
      // gridColumn25
      // 
      this.gridColumn25.Caption = "Pedido de Compra";
      this.gridColumn25.FieldName = "buyo_docu_numb";
      this.gridColumn25.Name = "gridColumn25";
      this.gridColumn25.OptionsColumn.FixedWidth = true;
      this.gridColumn25.Visible = true;
      this.gridColumn25.VisibleIndex = 12;
      this.gridColumn25.Width = 80;
      // 
      // gridColumn35
      // 
      this.gridColumn35.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn35.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn35.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn35.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn35.Caption = "Posição Pedido";
      this.gridColumn35.FieldName = "poped_descricao";
      this.gridColumn35.Name = "gridColumn35";
      this.gridColumn35.OptionsColumn.FixedWidth = true;
      this.gridColumn35.Visible = true;
      this.gridColumn35.VisibleIndex = 13;
      this.gridColumn35.Width = 60;
      // 
      // gridColumn31
      // 
      this.gridColumn31.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn31.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn31.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn31.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn31.Caption = "Posição Item";
      this.gridColumn31.FieldName = "selip_nome";
      this.gridColumn31.MinWidth = 50;
      this.gridColumn31.Name = "gridColumn31";
      this.gridColumn31.OptionsColumn.FixedWidth = true;
      this.gridColumn31.Visible = true;
      this.gridColumn31.VisibleIndex = 14;
      this.gridColumn31.Width = 160;
      // 
      // gridColumn23
      // 
      this.gridColumn23.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn23.Caption = "Ordem Produção";
      this.gridColumn23.FieldName = "pror_docu_numb";
      this.gridColumn23.Name = "gridColumn23";
      this.gridColumn23.OptionsColumn.FixedWidth = true;
      this.gridColumn23.Visible = true;
      this.gridColumn23.VisibleIndex = 15;
      this.gridColumn23.Width = 80;
      // 
      // gridColumn32
      // 
      this.gridColumn32.Caption = "Data a Faturar";
      this.gridColumn32.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn32.FieldName = "seli_fatu_date";
      this.gridColumn32.MinWidth = 19;
      this.gridColumn32.Name = "gridColumn32";
      this.gridColumn32.OptionsColumn.FixedWidth = true;
      this.gridColumn32.UnboundDataType = typeof(System.DateTime);
      this.gridColumn32.Visible = true;
      this.gridColumn32.VisibleIndex = 16;
      this.gridColumn32.Width = 80;
      // 
      // gridColumn36
      // 
      this.gridColumn36.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn36.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn36.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn36.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn36.Caption = "Saída Real";
      this.gridColumn36.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn36.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn36.FieldName = "fiex_data_saida_real";
      this.gridColumn36.Name = "gridColumn36";
      this.gridColumn36.OptionsColumn.FixedWidth = true;
      this.gridColumn36.Visible = true;
      this.gridColumn36.VisibleIndex = 17;
      this.gridColumn36.Width = 80;
      // 
      // gridColumn13
      // 
      this.gridColumn13.Caption = "Filial";
      this.gridColumn13.FieldName = "site_alia";
      this.gridColumn13.Name = "gridColumn13";
      this.gridColumn13.OptionsColumn.FixedWidth = true;
      // 
      // gridColumn19
      // 
      this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn19.Caption = "Total Solicitado";
      this.gridColumn19.DisplayFormat.FormatString = "{0:C2}";
      this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn19.FieldName = "Valor_Total_Qtde_Solicitada";
      this.gridColumn19.Name = "gridColumn19";
      this.gridColumn19.OptionsColumn.FixedWidth = true;
      this.gridColumn19.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Total_Qtde_Solicitada", "{0:C2}")});
      this.gridColumn19.Width = 90;
      // 
      // gridColumn18
      // 
      this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn18.Caption = "Total Pendente Faturamento";
      this.gridColumn18.DisplayFormat.FormatString = "{0:C2}";
      this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn18.FieldName = "Valor_Total_Qtde_Pendente";
      this.gridColumn18.Name = "gridColumn18";
      this.gridColumn18.OptionsColumn.FixedWidth = true;
      this.gridColumn18.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Total_Qtde_Pendente", "{0:C2}")});
      this.gridColumn18.Width = 90;
      // 
      // gridColumn14
      // 
      this.gridColumn14.Caption = "Obs de Item";
      this.gridColumn14.FieldName = "seli_memo";
      this.gridColumn14.Name = "gridColumn14";
      this.gridColumn14.OptionsColumn.FixedWidth = true;
      this.gridColumn14.Width = 200;
      // 
      // gridColumn17
      // 
      this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn17.Caption = "Total Liberado";
      this.gridColumn17.DisplayFormat.FormatString = "{0:C2}";
      this.gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn17.FieldName = "Valor_Total_Qtde_Alocada";
      this.gridColumn17.Name = "gridColumn17";
      this.gridColumn17.OptionsColumn.FixedWidth = true;
      this.gridColumn17.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Total_Qtde_Alocada", "{0:C2}")});
      this.gridColumn17.Width = 90;
      // 
      // gridColumn16
      // 
      this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn16.Caption = "Total Pendente Liberação";
      this.gridColumn16.DisplayFormat.FormatString = "{0:C2}";
      this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn16.FieldName = "Valor_Total_Qtde_Pendente_Alocacao";
      this.gridColumn16.Name = "gridColumn16";
      this.gridColumn16.OptionsColumn.FixedWidth = true;
      this.gridColumn16.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Total_Qtde_Pendente_Alocacao", "{0:C2}")});
      this.gridColumn16.Width = 90;
      // 
      // gridColumn22
      // 
      this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn22.Caption = "Saldo Disponível";
      this.gridColumn22.DisplayFormat.FormatString = "{0:N2}";
      this.gridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn22.FieldName = "stoc_actu_qty";
      this.gridColumn22.Name = "gridColumn22";
      this.gridColumn22.OptionsColumn.FixedWidth = true;
      this.gridColumn22.Width = 90;
      // 
      // gridColumn21
      // 
      this.gridColumn21.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn21.Caption = "Saldo Empenhado";
      this.gridColumn21.DisplayFormat.FormatString = "{0:N2}";
      this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn21.FieldName = "stoc_lock_qty";
      this.gridColumn21.Name = "gridColumn21";
      this.gridColumn21.OptionsColumn.FixedWidth = true;
      this.gridColumn21.Width = 90;
      // 
      // gridColumn20
      // 
      this.gridColumn20.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn20.Caption = "Saldo Físico";
      this.gridColumn20.DisplayFormat.FormatString = "{0:N2}";
      this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn20.FieldName = "Saldo_Fisico";
      this.gridColumn20.Name = "gridColumn20";
      this.gridColumn20.OptionsColumn.FixedWidth = true;
      this.gridColumn20.Width = 90;
      // 
      // gridColumn27
      // 
      this.gridColumn27.Caption = "Localizacão";
      this.gridColumn27.FieldName = "prod_localizacao";
      this.gridColumn27.Name = "gridColumn27";
      this.gridColumn27.OptionsColumn.FixedWidth = true;
      this.gridColumn27.Width = 85;
      // 
      // gridColumn26
      // 
      this.gridColumn26.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn26.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn26.Caption = "PC Entrega";
      this.gridColumn26.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn26.FieldName = "buoi_deli_date";
      this.gridColumn26.Name = "gridColumn26";
      this.gridColumn26.OptionsColumn.FixedWidth = true;
      this.gridColumn26.Width = 85;
      // 
      // gridColumn24
      // 
      this.gridColumn24.Caption = "PC Fornecedor";
      this.gridColumn24.FieldName = "dist_alia";
      this.gridColumn24.Name = "gridColumn24";
      this.gridColumn24.OptionsColumn.FixedWidth = true;
      this.gridColumn24.Width = 20;
      // 
      // gridColumn11
      // 
      this.gridColumn11.Caption = "Seli Pkey";
      this.gridColumn11.FieldName = "seli_pkey";
      this.gridColumn11.Name = "gridColumn11";
      this.gridColumn11.OptionsColumn.FixedWidth = true;
      // 
      // gridColumn12
      // 
      this.gridColumn12.Caption = "Selo Pkey";
      this.gridColumn12.FieldName = "selo_pkey";
      this.gridColumn12.Name = "gridColumn12";
      this.gridColumn12.OptionsColumn.FixedWidth = true;
      // 
      // gridColumn15
      // 
      this.gridColumn15.Caption = "Prod Pkey";
      this.gridColumn15.FieldName = "seli_prod_fkey";
      this.gridColumn15.Name = "gridColumn15";
      this.gridColumn15.OptionsColumn.FixedWidth = true;
      // 
      // gridColumn28
      // 
      this.gridColumn28.Caption = "Obs. Interna";
      this.gridColumn28.FieldName = "selo_memo_interno";
      this.gridColumn28.Name = "gridColumn28";
      this.gridColumn28.OptionsColumn.FixedWidth = true;
      this.gridColumn28.Width = 200;
      // 
      // gridColumn29
      // 
      this.gridColumn29.Caption = "Obs. Gerais";
      this.gridColumn29.FieldName = "selo_memo";
      this.gridColumn29.Name = "gridColumn29";
      this.gridColumn29.OptionsColumn.FixedWidth = true;
      this.gridColumn29.Width = 200;
      // 
      // gridColumn30
      // 
      this.gridColumn30.Caption = "Local de Separação";
      this.gridColumn30.FieldName = "Local_Separacao";
      this.gridColumn30.Name = "gridColumn30";
      this.gridColumn30.OptionsColumn.FixedWidth = true;
      this.gridColumn30.Width = 100;
      // 
      // gridColumn40
      // 
      this.gridColumn40.Caption = "PV Canal";
      this.gridColumn40.FieldName = "cana_desc";
      this.gridColumn40.Name = "gridColumn40";
      // 
      // gridColumn37
      // 
      this.gridColumn37.Caption = "Selo ID";
      this.gridColumn37.FieldName = "selo_id";
      this.gridColumn37.Name = "gridColumn37";
      // 
      // gridColumn38
      // 
      this.gridColumn38.Caption = "Pror Pkey";
      this.gridColumn38.FieldName = "pror_pkey";
      this.gridColumn38.Name = "gridColumn38";
      // 
      // gridColumn39
      // 
      this.gridColumn39.Caption = "Pror ID";
      this.gridColumn39.FieldName = "pror_id";
      this.gridColumn39.Name = "gridColumn39";
      // 
      // gridColumn41
      // 
      this.gridColumn41.Caption = "Seli ID";
      this.gridColumn41.FieldName = "seli_id";
      this.gridColumn41.Name = "gridColumn41";
      // 
      // layoutControl_Grid
      // 
      this.layoutControl_Grid.Controls.Add(this.xtraUserControl_OP);
      this.layoutControl_Grid.Controls.Add(this.gridControl_Sintetico);
      this.layoutControl_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl_Grid.Location = new System.Drawing.Point(0, 132);
      this.layoutControl_Grid.Name = "layoutControl_Grid";
      this.layoutControl_Grid.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1386, 130, 650, 681);
      this.layoutControl_Grid.Root = this.layoutControlGroup3;
      this.layoutControl_Grid.Size = new System.Drawing.Size(912, 356);
      this.layoutControl_Grid.TabIndex = 8;
      this.layoutControl_Grid.Text = "layoutControl1";
      // 
      // xtraUserControl_OP
      // 
      this.xtraUserControl_OP.Location = new System.Drawing.Point(664, 26);
      this.xtraUserControl_OP.Name = "xtraUserControl_OP";
      this.xtraUserControl_OP.Size = new System.Drawing.Size(243, 325);
      this.xtraUserControl_OP.TabIndex = 10;
      // 
      // layoutControlGroup3
      // 
      this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup3.GroupBordersVisible = false;
      this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.splitterItem1,
            this.layoutControlGroup_OP});
      this.layoutControlGroup3.Name = "Root";
      this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup3.Size = new System.Drawing.Size(912, 356);
      this.layoutControlGroup3.TextVisible = false;
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.gridControl_Sintetico;
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(649, 356);
      this.layoutControlItem3.TextVisible = false;
      // 
      // splitterItem1
      // 
      this.splitterItem1.Location = new System.Drawing.Point(649, 0);
      this.splitterItem1.Name = "splitterItem1";
      this.splitterItem1.Size = new System.Drawing.Size(10, 356);
      // 
      // layoutControlGroup_OP
      // 
      this.layoutControlGroup_OP.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
      this.layoutControlGroup_OP.Location = new System.Drawing.Point(659, 0);
      this.layoutControlGroup_OP.Name = "layoutControlGroup_OP";
      this.layoutControlGroup_OP.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup_OP.Size = new System.Drawing.Size(253, 356);
      this.layoutControlGroup_OP.Text = "Componentes da OP Selecionada";
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.xtraUserControl_OP;
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(247, 329);
      this.layoutControlItem5.TextVisible = false;
      // 
      // uscDorvevia_Liberacoes_Carteira_Pedidos
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl_Grid);
      this.Controls.Add(this.panelControl_Opcoes_Grid);
      this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
      this.Name = "uscDorvevia_Liberacoes_Carteira_Pedidos";
      this.Size = new System.Drawing.Size(912, 488);
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtros)).EndInit();
      this.layoutControl_Filtros.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
      this.panelControl_Opcoes_Grid.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Grid)).EndInit();
      this.layoutControl_Grid.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_OP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
