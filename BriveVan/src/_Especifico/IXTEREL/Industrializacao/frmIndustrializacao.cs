/*
 * Runs the screen for one industrialization process: it loads or creates a process object, shows
 * it on the form, lets the user edit it, and commits it through one of three actions. Each piece
 * of work (loading, adding a row, choosing the returned product, validating, saving) opens its own
 * SQL connection. That connection is lent to myProcesso only for the duration of the call and then
 * taken back. Process methods report failure by returning an Exception, which is either thrown
 * into the local catch or passed to Erros.Processar_Erro. The grids are bound directly to the
 * process's own lists, so the screen refreshes them rather than copying data. The myCarregando
 * flag mutes control events while the screen is being filled from code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

//-----------------------------------------------------------------------------
// P R O C E S S O    D E    I N D U S T R I A L I Z A C A O
//-----------------------------------------------------------------------------
// Abre um processo novo, um processo gravado (pelo ID) ou cria um processo
// a partir de uma remessa de pedidos. A remessa chega com os itens a remeter,
// o produto que retorna e a quantidade prevista ja definidos. As listas de
// movimentos sao carregadas, mas os filtros ficam vazios - o usuario escolhe
// o fornecedor e os dois movimentos aqui. Retorna o ID gravado em ID_Gravado.
//-----------------------------------------------------------------------------

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
  public partial class frmIndustrializacao : XtraForm
  {
    #region Propriedades

    /// <summary>
    /// Reads straight from the process, so after a successful save the caller gets the ID the save
    /// assigned. For a process that was never saved, it holds whatever Novo left there.
    /// </summary>
    public string ID_Gravado { get { return myProcesso.ID; } }

    #endregion

    #region Construtores

    public frmIndustrializacao(string sID)
    {
      // A null ID is turned into an empty string, and an empty ID later makes Carregar call Novo
      // instead of loading a record.
      myID_Inicial = sID ?? string.Empty;
      InitializeComponent();
      Inicializar_Componentes();
    }

    /// <summary>
    /// Chains to the empty-ID constructor, so the process always starts as new. The remessa is only
    /// stored here; it is applied later in Carregar, which runs from OnLoad after construction has
    /// finished.
    /// </summary>
    public frmIndustrializacao(clsIndustrializacao_Pedido_Item.Remessa objRemessa)
      : this(string.Empty)
    {
      myRemessa_Pedidos = objRemessa;
    }

    #endregion

    #region Eventos de formulario

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // The designer also runs OnLoad, and it must not open a database connection, so loading is
      // skipped in design mode.
      if (Program.IsInDesignMode(this)) return;
      Carregar();
    }

    #endregion

    #region Inicializar

    private void Inicializar_Componentes()
    {
      // Wires the confirmation button to Salvar. The extra buttons are created after this call
      // because they are placed relative to that confirmation button.
      this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, true);
      Criar_Botoes_Extras();

      textEdit_Item_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.000");
      textEdit_Servico_Custo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.0000");
      textEdit_Quantidade_Prevista.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.000");
      repositoryItemTextEdit_Item_Quantidade.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.000");
      repositoryItemTextEdit_Item_Custo.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.0000");
      repositoryItemTextEdit_Servico_Quantidade.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.000");
      repositoryItemTextEdit_Servico_Custo.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.0000");
      repositoryItemTextEdit_Servico_Peso.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.000");
      repositoryItemTextEdit_Servico_Preco_Kg.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.0000");

      // The names listed are the only grid fields the user may type into. Totals and the other
      // derived columns stay read-only.
      Ajustar_Grid(gridView_Itens, "Quantidade", "Custo_Unitario", "Medida", "Fisico");
      Ajustar_Grid(gridView_Servicos, "Quantidade", "Custo_Unitario", "Tratamento", "Peso", "Preco_Kg");

      // custo calculado nao se digita
      gridView_Servicos.ShowingEditor += delegate(object s, System.ComponentModel.CancelEventArgs e)
      {
        // Blocks editing only in the Custo_Unitario column, and only on service rows whose cost is
        // flagged as calculated.
        if (gridView_Servicos.FocusedColumn?.FieldName != "Custo_Unitario") return;
        clsIndustrializacao_Servico objItem = gridView_Servicos.GetRow(gridView_Servicos.FocusedRowHandle) as clsIndustrializacao_Servico;
        if (objItem != null && objItem.Custo_Calculado) e.Cancel = true;
      };
      gridView_Servicos.RowCellStyle += delegate(object s, RowCellStyleEventArgs e)
      {
        // For the same calculated-cost cells, clears the cell back colour, so they are drawn
        // differently from cost cells the user can type into.
        if (e.Column.FieldName != "Custo_Unitario") return;
        clsIndustrializacao_Servico objItem = gridView_Servicos.GetRow(e.RowHandle) as clsIndustrializacao_Servico;
        if (objItem != null && objItem.Custo_Calculado)
        {
          e.Appearance.BackColor = Color.Empty;
          e.Appearance.Options.UseBackColor = false;
        }
      };

      // as grades mostram as listas do processo
      gridControl_Itens.DataSource = myProcesso.Itens_Enviados;
      // myProcesso is created by its field initializer before the constructor body runs, so these
      // lists already exist here. Any code that changes them must call RefreshDataSource for the
      // grid to show it.
      gridControl_Servicos.DataSource = myProcesso.Servicos;

      // adicionar / remover itens
      simpleButton_Item_Adicionar.Click += delegate(object s, EventArgs e) { Adicionar_Item(); };
      simpleButton_Item_Remover.Click += delegate(object s, EventArgs e) { Remover_Linha(gridView_Itens); };
      simpleButton_Servico_Adicionar.Click += delegate(object s, EventArgs e) { Adicionar_Servico(); };
      simpleButton_Servico_Remover.Click += delegate(object s, EventArgs e) { Remover_Linha(gridView_Servicos); };

      // editar quantidade ou custo na grade atualiza os totais
      gridView_Itens.CellValueChanged += delegate(object s, CellValueChangedEventArgs e)
      {
        // RefreshRow redraws the row's derived columns, such as Custo_Total, after a quantity or
        // cost edit. Atualizar_Totais then recomputes the summary boxes.
        gridView_Itens.RefreshRow(e.RowHandle);
        Atualizar_Totais();
      };
      gridView_Servicos.CellValueChanged += delegate(object s, CellValueChangedEventArgs e)
      {
        gridView_Servicos.RefreshRow(e.RowHandle);
        Atualizar_Totais();
      };
      // Carregar sets this box's EditValue, and the guard stops that from triggering a
      // recalculation in the middle of loading.
      textEdit_Quantidade_Prevista.EditValueChanged += delegate(object s, EventArgs e) { if (!myCarregando) Atualizar_Totais(); };

      // ao escolher o produto, o cursor vai para a quantidade
      caltarixFiltro_Produto_Item.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += delegate(object s, EventArgs e) { if (!myCarregando) Focar_Campo(textEdit_Item_Quantidade); };
      caltarixFiltro_Produto_Servico.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += delegate(object s, EventArgs e) { if (!myCarregando) Focar_Campo(textEdit_Servico_Custo); };
      textEdit_Item_Quantidade.KeyDown += delegate(object s, KeyEventArgs e)
      {
        if (e.KeyCode == Keys.Return)
        {
          // Marking the key handled and suppressed keeps Enter from reaching the editor or the
          // form after the row is added.
          e.Handled = true;
          e.SuppressKeyPress = true;
          Adicionar_Item();
        }
      };
      textEdit_Servico_Custo.KeyDown += delegate(object s, KeyEventArgs e)
      {
        if (e.KeyCode == Keys.Return)
        {
          e.Handled = true;
          e.SuppressKeyPress = true;
          Adicionar_Servico();
        }
      };

      // produto que retorna
      caltarixFiltro_Produto_Retorno.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += delegate(object s, EventArgs e)
      {
        // While loading, the returned product is already set on the process, so calling
        // Definir_Produto_Retorno again is skipped.
        if (myCarregando) return;
        Escolher_Produto_Retorno();
        Focar_Campo(textEdit_Quantidade_Prevista);
      };
      caltarixFiltro_Produto_Retorno.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += delegate(object s, BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_DescarregarEventArgs e)
      {
        // Clearing the filter passes a null Pkey to Definir_Produto_Retorno, which is how the
        // returned product is removed from the process.
        if (!myCarregando) Escolher_Produto_Retorno();
      };

      // os filtros de movimento mostram so movimentos que geram nota:
      // saida no envio e entrada no retorno
      caltarixFiltro_Movimento_Saida.CALTARIX_Permitir_Opcao_Todos = false;
      // Removes the "all" option, then limits the exit filter to exit movements that issue an
      // invoice. The two lines below do the same for the entry filter with entry movements.
      caltarixFiltro_Movimento_Saida.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
      caltarixFiltro_Movimento_Saida.CALTARIX_Filtros.Gera_Nota = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
      caltarixFiltro_Movimento_Entrada.CALTARIX_Permitir_Opcao_Todos = false;
      caltarixFiltro_Movimento_Entrada.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada;
      caltarixFiltro_Movimento_Entrada.CALTARIX_Filtros.Gera_Nota = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;

      // campos calculados
      TextEdit[] arrReadOnly = { textEdit_Numero, textEdit_Status, textEdit_Remessa, textEdit_Retorno, textEdit_Peso_Total, textEdit_Custo_Total, textEdit_Custo_Unitario_Previsto, textEdit_Quantidade_Retornada, textEdit_Quantidade_Cancelada, textEdit_Custo_Unitario_Real, textEdit_Usuario_Retorno, textEdit_Observacao };
      // TabStop is switched off along with ReadOnly so the Tab key skips these display-only boxes.
      foreach (TextEdit objCampo in arrReadOnly)
      {
        objCampo.Properties.ReadOnly = true;
        objCampo.TabStop = false;
      }
    }

    // Salvar e Enviar e Enviar e Retornar entram no painel de botoes da tela.
    private void Criar_Botoes_Extras()
    {
      PanelControl objPanel = this.CALTARIX_Pegar_Panel_Botoes();
      SimpleButton objBotaoConfirmar = this.CALTARIX_Pegar_Botao_Confirmacao();
      // If the base form has no button panel or no confirmation button, neither extra button is
      // created. Both fields then stay null, which is why Ajustar_Estado checks them before use.
      if (objPanel == null || objBotaoConfirmar == null) return;

      mySimpleButton_Salvar_Enviar = _Criar_Botao(objPanel, objBotaoConfirmar, "Salvar e Enviar", "simpleButton_Salvar_Enviar", 1);
      mySimpleButton_Salvar_Enviar.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Seta_Direita;
      mySimpleButton_Salvar_Enviar.Click += delegate(object s, EventArgs e) { Salvar_e_Enviar(); };

      mySimpleButton_Enviar_Retornar = _Criar_Botao(objPanel, objBotaoConfirmar, "Enviar e Retornar", "simpleButton_Enviar_Retornar", 2);
      mySimpleButton_Enviar_Retornar.ImageOptions.Image = global::CALTARIX.Resources.Icones_16.Transferir_1;
      mySimpleButton_Enviar_Retornar.Click += delegate(object s, EventArgs e) { Enviar_e_Retornar(); };
    }

    /// <summary>
    /// Places the new button to the left of the reference button. The step is 136 px, which is the
    /// 130 px width plus a 6 px gap. Example: with the reference at Left 800, position 1 goes to
    /// 664 and position 2 to 528. The tab order follows the same positions.
    /// </summary>
    private SimpleButton _Criar_Botao(PanelControl panelControl_Botoes, SimpleButton simpleButton_Referencia, string sTexto, string sNome, int iPosicao)
    {
      SimpleButton objBotao = new SimpleButton();
      objBotao.Name = sNome;
      objBotao.Text = sTexto;
      objBotao.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      objBotao.Size = new Size(130, simpleButton_Referencia.Height);
      objBotao.Location = new Point(simpleButton_Referencia.Left - (136 * iPosicao), simpleButton_Referencia.Top);
      objBotao.TabIndex = simpleButton_Referencia.TabIndex + iPosicao;
      panelControl_Botoes.Controls.Add(objBotao);
      return objBotao;
    }

    private void Ajustar_Grid(DevExpress.XtraGrid.Views.Grid.GridView objGridView, params string[] arrCampos_Editaveis)
    {
      // Applies the same look to both grids. Editing is allowed at view level here, and
      // CALTARIX_Definir_Campos_Editaveis then narrows it to the listed fields.
      objGridView.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
      {
        Editavel = DevExpress.Utils.DefaultBoolean.True,
        Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Checkbox_Selecao = false,
        Exibir_Foco_Na_Selecao = true,
        Exibir_Painel_Busca = false
      });

      objGridView.CALTARIX_Definir_Campos_Editaveis(arrCampos_Editaveis);
    }

    private void Destacar_Status()
    {
      // Statuses not listed in the switch keep Color.Empty, which resets the status text to its
      // default colour.
      Color objCor = Color.Empty;
      switch (myProcesso.Status)
      {
        case clsIndustrializacao.eStatus.Envio_Pendente:
          objCor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
          break;
        case clsIndustrializacao.eStatus.Retorno_Pendente:
          objCor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Question;
          break;
        case clsIndustrializacao.eStatus.Concluido:
          objCor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
          break;
        case clsIndustrializacao.eStatus.Cancelado:
          objCor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
          break;
      }
      textEdit_Status.Properties.Appearance.ForeColor = objCor;
      textEdit_Status.Properties.AppearanceReadOnly.ForeColor = objCor;
    }
    #endregion

    #region Carregar e preencher a tela

    private void Carregar()
    {
      // Created outside the try block so that the finally block can close it when an exception is
      // thrown.
      ConexaoSqlClient objConexao = null;
      try
      {
        Trabalho.Iniciar();
        myCarregando = true;
        objConexao = new ConexaoSqlClient(Logon.String_Conexao);
        myProcesso.Conexao = objConexao;

        // almoxarifado da filial, usado no estoque do envio e do retorno
        myProcesso.Almoxarifado_ID = Logon.Filial_Atual?.Almoxarifado_Padrao_ID ?? string.Empty;

        // carrega as listas dos filtros de movimento
        caltarixFiltro_Movimento_Saida.CALTARIX_Carregar(objConexao, false);
        caltarixFiltro_Movimento_Entrada.CALTARIX_Carregar(objConexao, false);

        Exception objException = string.IsNullOrWhiteSpace(myID_Inicial) ? myProcesso.Novo() : myProcesso.Carregar(myID_Inicial);
        // A failure from Novo or Carregar jumps to the catch. That skips the remessa and
        // Preencher_Tela, so the form stays empty.
        if (objException != null) throw objException;

        // vindo de uma remessa de pedidos, os itens e o produto de retorno ja entram preenchidos
        if (myRemessa_Pedidos != null)
        {
          // Items are added in the remessa's order. The first item that fails stops the loop, and
          // the later items and the returned product are not applied.
          foreach (clsIndustrializacao_Pedido_Item.Remessa_Item objItem in myRemessa_Pedidos.Itens)
          {
            objException = myProcesso.Adicionar_Item_Enviado(objItem.Produto_C_ID, objItem.Quantidade);
            if (objException != null) throw objException;
          }

          objException = myProcesso.Definir_Produto_Retorno(myRemessa_Pedidos.Produto_Retorno_ID);
          if (objException != null) throw objException;

          // Set directly on the process. Preencher_Tela then copies it into the quantity box while
          // myCarregando is still true.
          myProcesso.Quantidade_Prevista = myRemessa_Pedidos.Quantidade_Prevista;
        }

        Preencher_Tela(objConexao);
      }
      catch (Exception objException_Std)
      {
        Trabalho.Descansar();
        Erros.Processar_Erro(objException_Std);
      }
      finally
      {
        // Whether loading succeeded or failed, the finally block takes the connection back from
        // the process, clears the loading flag and closes the connection if it is still open.
        myProcesso.Conexao = null;
        myCarregando = false;
        Trabalho.Descansar();
        if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
      }

      // Runs after the finally block, so myCarregando is already false here. It runs even after a
      // loading error, giving the totals and field states the values of whatever was loaded.
      Atualizar_Totais();
      Ajustar_Estado();
    }

    private void Preencher_Tela(ConexaoSqlClient objConexao)
    {
      // A new process has no number yet, so a placeholder is shown instead.
      textEdit_Numero.Text = myProcesso.Eh_Novo ? "(novo)" : myProcesso.Numero;
      textEdit_Status.Text = clsIndustrializacao.Texto_Status(myProcesso.Status);
      Destacar_Status();
      dateEdit_Emissao.DateTime = myProcesso.Emissao;
      dateEdit_Previsao_Retorno.EditValue = myProcesso.Data_Prevista_Retorno;
      // Optional dates are shown as day, month, year, hour and minute, or left blank when they
      // have no value.
      textEdit_Remessa.Text = myProcesso.Data_Remessa.HasValue ? myProcesso.Data_Remessa.Value.ToString("dd/MM/yyyy HH:mm") : string.Empty;
      textEdit_Retorno.Text = myProcesso.Data_Retorno.HasValue ? myProcesso.Data_Retorno.Value.ToString("dd/MM/yyyy HH:mm") : string.Empty;

      if (!string.IsNullOrWhiteSpace(myProcesso.Fornecedor_ID))
      {
        clsFornecedor objFornecedor = new clsFornecedor(Sessao.Sessao_Atual, objConexao);
        objFornecedor.ID = myProcesso.Fornecedor_ID;
        // If the supplier record cannot be loaded, the filter is left as it was rather than
        // cleared.
        if (objFornecedor.Carregar()) caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = objFornecedor;
      }
      else caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;

      // The movement filters get an object that carries only the key. The lists loaded in Carregar
      // are what the filters choose from.
      caltarixFiltro_Movimento_Saida.CALTARIX_Tipo_Movimento = string.IsNullOrWhiteSpace(myProcesso.Movimento_Saida_ID) ? null : new clsTipo_Movimento(null) { Pkey = myProcesso.Movimento_Saida_ID };
      caltarixFiltro_Movimento_Entrada.CALTARIX_Tipo_Movimento = string.IsNullOrWhiteSpace(myProcesso.Movimento_Entrada_ID) ? null : new clsTipo_Movimento(null) { Pkey = myProcesso.Movimento_Entrada_ID };

      if (!string.IsNullOrWhiteSpace(myProcesso.Produto_Retorno_ID))
      {
        clsProduto objProduto = new clsProduto(Sessao.Sessao_Atual, objConexao);
        objProduto.Pkey = myProcesso.Produto_Retorno_ID;
        if (objProduto.Carregar()) caltarixFiltro_Produto_Retorno.CALTARIX_Produto = objProduto;
      }
      else caltarixFiltro_Produto_Retorno.CALTARIX_Produto = null;

      textEdit_Quantidade_Prevista.EditValue = myProcesso.Quantidade_Prevista;

      // resultado so depois de concluido
      textEdit_Quantidade_Retornada.Text = myProcesso.Status == clsIndustrializacao.eStatus.Concluido ? myProcesso.Quantidade_Retornada.ToString("N3") : string.Empty;
      textEdit_Quantidade_Cancelada.Text = myProcesso.Status == clsIndustrializacao.eStatus.Concluido ? myProcesso.Quantidade_Cancelada.ToString("N3") : string.Empty;
      textEdit_Custo_Unitario_Real.Text = myProcesso.Status == clsIndustrializacao.eStatus.Concluido ? myProcesso.Custo_Unitario_Real.ToString("N4") : string.Empty;
      textEdit_Usuario_Retorno.Text = myProcesso.Usuario_Retorno;
      textEdit_Observacao.Text = myProcesso.Observacao;

      gridControl_Itens.RefreshDataSource();
      gridControl_Servicos.RefreshDataSource();
    }

    private void Ajustar_Estado()
    {
      // Permite_Edicao controls every editable part of the screen at once: the header fields, the
      // add panels, grid editing and the action buttons.
      bool bEdicao = myProcesso.Permite_Edicao;

      Text = myProcesso.Eh_Novo
        ? "Processo de Industrialização - Novo"
        : "Processo de Industrialização " + myProcesso.Numero + " - " + clsIndustrializacao.Texto_Status(myProcesso.Status);

      dateEdit_Emissao.Properties.ReadOnly = !bEdicao;
      dateEdit_Emissao.TabStop = bEdicao;
      dateEdit_Previsao_Retorno.Properties.ReadOnly = !bEdicao;
      dateEdit_Previsao_Retorno.TabStop = bEdicao;
      caltarixFiltro_Fornecedor.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = !bEdicao;
      caltarixFiltro_Movimento_Saida.CALTARIX_ReadOnly = !bEdicao;
      caltarixFiltro_Movimento_Entrada.CALTARIX_ReadOnly = !bEdicao;
      caltarixFiltro_Produto_Retorno.CALTARIX_ReadOnly = !bEdicao;
      textEdit_Quantidade_Prevista.Properties.ReadOnly = !bEdicao;
      textEdit_Quantidade_Prevista.TabStop = bEdicao;

      panelControl_Itens_Adicionar.Visible = bEdicao;
      panelControl_Servicos_Adicionar.Visible = bEdicao;
      gridView_Itens.OptionsBehavior.Editable = bEdicao;
      gridView_Servicos.OptionsBehavior.Editable = bEdicao;

      SimpleButton objBotaoConfirmar = this.CALTARIX_Pegar_Botao_Confirmacao();
      if (objBotaoConfirmar != null) objBotaoConfirmar.Visible = bEdicao;
      if (mySimpleButton_Salvar_Enviar != null) mySimpleButton_Salvar_Enviar.Visible = bEdicao;
      if (mySimpleButton_Enviar_Retornar != null) mySimpleButton_Enviar_Retornar.Visible = bEdicao;

      // The return group is shown only for a concluded process, matching the fields Preencher_Tela
      // fills in.
      groupControl_Resultado.Visible = myProcesso.Status == clsIndustrializacao.eStatus.Concluido;
    }

    private void Atualizar_Totais()
    {
      // Copies the typed quantity into the process before reading the derived totals, so they
      // reflect what is on screen. An empty box falls back to 0.
      myProcesso.Quantidade_Prevista = textEdit_Quantidade_Prevista.CALTARIX_ToDecimal(0);
      textEdit_Peso_Total.Text = myProcesso.Peso_Liquido_Total.ToString("N3");
      textEdit_Custo_Total.Text = myProcesso.Custo_Previsto_Total.ToString("N2");
      textEdit_Custo_Unitario_Previsto.Text = myProcesso.Custo_Unitario_Previsto.ToString("N4");
    }

    private void Focar_Campo(TextEdit objCampo)
    {
      // BeginInvoke needs a window handle, and a read-only box cannot take input, so in either
      // case nothing is done.
      if (objCampo.Properties.ReadOnly || !IsHandleCreated) return;
      // The focus change is posted so it runs after the current event, such as the filter's load
      // notification, has finished.
      BeginInvoke(new MethodInvoker(() =>
      {
        objCampo.Focus();
        objCampo.SelectAll();
      }));
    }

    #endregion

    #region Itens e servicos

    private void Adicionar_Item()
    {
      clsProduto objProduto = caltarixFiltro_Produto_Item.CALTARIX_Produto;
      decimal dQuantidade = textEdit_Item_Quantidade.CALTARIX_ToDecimal(0);
      // Runs without the busy indicator. If the process rejects the entry, for example because no
      // product is chosen, the error is shown and the inputs stay as typed so they can be
      // corrected.
      if (!_Executar(() => myProcesso.Adicionar_Item_Enviado(objProduto?.Pkey, dQuantidade), false)) return;

      // limpa o produto e deixa a quantidade pronta para o proximo item
      caltarixFiltro_Produto_Item.Limpar();
      // The quantity is reset to 0 rather than cleared, so the box still holds a number for the
      // next item.
      textEdit_Item_Quantidade.EditValue = 0m;
      gridControl_Itens.RefreshDataSource();
      Atualizar_Totais();
      Focar_Campo(caltarixFiltro_Produto_Item.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Codigo);
    }

    private void Adicionar_Servico()
    {
      clsProduto objProduto = caltarixFiltro_Produto_Servico.CALTARIX_Produto;
      decimal dCusto = textEdit_Servico_Custo.CALTARIX_ToDecimal(0);
      // Follows the same rules as Adicionar_Item, with the typed cost in place of a quantity.
      if (!_Executar(() => myProcesso.Adicionar_Servico(objProduto?.Pkey, dCusto), false)) return;

      caltarixFiltro_Produto_Servico.Limpar();
      textEdit_Servico_Custo.EditValue = 0m;
      gridControl_Servicos.RefreshDataSource();
      Atualizar_Totais();
      Focar_Campo(caltarixFiltro_Produto_Servico.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Codigo);
    }

    private void Remover_Linha(DevExpress.XtraGrid.Views.Grid.GridView objGridView)
    {
      // A negative row handle means no data row has focus, so there is nothing to delete. Deleting
      // the row removes it from the process list bound to the grid.
      if (!myProcesso.Permite_Edicao || objGridView.FocusedRowHandle < 0) return;
      objGridView.DeleteRow(objGridView.FocusedRowHandle);
      Atualizar_Totais();
    }

    private void Escolher_Produto_Retorno()
    {
      clsProduto objProduto = caltarixFiltro_Produto_Retorno.CALTARIX_Produto;
      // Any failure is reported, but the filter keeps its selection.
      _Executar(() => myProcesso.Definir_Produto_Retorno(objProduto?.Pkey), false);
    }

    #endregion

    #region Salvar, enviar, retornar

    private void Transferir_Campos()
    {
      // Closes any open cell editor and commits it to the bound objects, so a value still being
      // typed is included in validation and saving.
      gridView_Itens.CloseEditor();
      gridView_Itens.UpdateCurrentRow();
      gridView_Servicos.CloseEditor();
      gridView_Servicos.UpdateCurrentRow();

      // A cleared date becomes DateTime.MinValue. A new date gets the current time of day. An
      // unchanged date keeps its stored time. Example: stored 10/03 14:20 with 10/03 still picked
      // stays 14:20; picking 11/03 when the clock reads 09:05 gives 11/03 09:05.
      if (dateEdit_Emissao.EditValue == null) myProcesso.Emissao = DateTime.MinValue;
      else if (dateEdit_Emissao.DateTime.Date != myProcesso.Emissao.Date) myProcesso.Emissao = dateEdit_Emissao.DateTime.Date.Add(DateTime.Now.TimeOfDay);

      myProcesso.Data_Prevista_Retorno = dateEdit_Previsao_Retorno.EditValue != null ? (DateTime?)dateEdit_Previsao_Retorno.DateTime.Date : null;
      // An empty selection is stored as an empty string, never as null.
      myProcesso.Fornecedor_ID = caltarixFiltro_Fornecedor.CALTARIX_Fornecedor?.ID ?? string.Empty;
      myProcesso.Movimento_Saida_ID = caltarixFiltro_Movimento_Saida.CALTARIX_Tipo_Movimento?.Pkey ?? string.Empty;
      myProcesso.Movimento_Entrada_ID = caltarixFiltro_Movimento_Entrada.CALTARIX_Tipo_Movimento?.Pkey ?? string.Empty;
      myProcesso.Quantidade_Prevista = textEdit_Quantidade_Prevista.CALTARIX_ToDecimal(0);
    }

    private bool Validar()
    {
      // Screen values are copied into the process first, because myProcesso.Validar checks the
      // process and not the controls.
      Transferir_Campos();
      return _Executar(() => myProcesso.Validar());
    }

    private void Salvar()
    {
      // All three actions call Validar first, so each one works on the screen's current values.
      if (!Validar()) return;
      if (!_Executar(() => myProcesso.Salvar())) return;
      // A plain save closes the form without moving any stock.
      Mensagem.Exibir_Informacao("Processo " + myProcesso.Numero + " salvo. O estoque só é movimentado no envio.");
      Fechar_OK();
    }

    private void Salvar_e_Enviar()
    {
      if (!Validar()) return;

      System.Text.StringBuilder objSb = new System.Text.StringBuilder();
      // The count shown is the number of item rows, not the sum of their quantities. If no
      // supplier is chosen, its name is blank.
      objSb.AppendLine(string.Format("Os {0} itens remetidos saem do estoque agora, para o fornecedor {1}.",
        myProcesso.Itens_Enviados.Count, caltarixFiltro_Fornecedor.CALTARIX_Fornecedor?.Fantasia));
      objSb.AppendLine();
      objSb.Append("Confirma a remessa?");
      // Answering anything other than Yes leaves the process unsaved and the form open.
      if (Mensagem.Exibir_Pergunta_Sim_Nao(objSb.ToString()) != DialogResult.Yes) return;

      if (!_Executar(() => myProcesso.Salvar_e_Enviar())) return;
      Mensagem.Exibir_Informacao("Processo " + myProcesso.Numero + " salvo e enviado. Os itens saíram do estoque.");
      Fechar_OK();
    }

    private void Enviar_e_Retornar()
    {
      if (!Validar()) return;

      System.Text.StringBuilder objSb = new System.Text.StringBuilder();
      objSb.AppendLine(string.Format("Os {0} itens remetidos saem do estoque e entram {1:N3} {2} de {3} - {4}.",
        myProcesso.Itens_Enviados.Count, myProcesso.Quantidade_Prevista,
        myProcesso.Produto_Retorno_Unidade, myProcesso.Produto_Retorno_Codigo, myProcesso.Produto_Retorno_Descricao));
      // This summary shows the predicted figures, which are the values Atualizar_Totais last
      // computed.
      objSb.AppendLine(string.Format("Custo unitário do produto que retorna: {0:N4}.", myProcesso.Custo_Unitario_Previsto));
      objSb.AppendLine("O processo fica concluído, sem saldo cancelado.");
      objSb.AppendLine();
      objSb.Append("Confirma o envio e o retorno?");
      if (Mensagem.Exibir_Pergunta_Sim_Nao(objSb.ToString()) != DialogResult.Yes) return;

      // Only on success does the form close. On failure the error has already been reported and
      // the user can change the screen and try again.
      if (!_Executar(() => myProcesso.Enviar_e_Retornar())) return;
      Mensagem.Exibir_Informacao("Processo " + myProcesso.Numero + " enviado e retornado. O produto industrializado entrou no estoque.");
      Fechar_OK();
    }

    private void Fechar_OK()
    {
      // Closing with OK lets the caller know it should read ID_Gravado.
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Returns true only when the operation returns null and does not throw. A returned Exception
    /// and a thrown one are both passed to Erros.Processar_Erro. Passing bTrabalho false skips the
    /// busy indicator for quick row operations.
    /// </summary>
    private bool _Executar(Func<Exception> fOperacao, bool bTrabalho = true)
    {
      ConexaoSqlClient objConexao = null;
      try
      {
        if (bTrabalho) Trabalho.Iniciar();
        objConexao = new ConexaoSqlClient(Logon.String_Conexao);
        myProcesso.Conexao = objConexao;

        Exception objException = fOperacao();
        if (objException != null)
        {
          if (bTrabalho) Trabalho.Descansar();
          Erros.Processar_Erro(objException);
          return false;
        }
        return true;
      }
      catch (Exception objException_Std)
      {
        if (bTrabalho) Trabalho.Descansar();
        Erros.Processar_Erro(objException_Std);
        return false;
      }
      finally
      {
        if (bTrabalho) Trabalho.Descansar();
        // The connection is created for each call and closed here if it is still open. The process
        // never keeps it beyond the operation.
        if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
        myProcesso.Conexao = null;
      }
    }

    #endregion

    /// <summary>
    /// One process object for the form's lifetime. Every load and action works on this same
    /// instance, and the grids are bound to its lists.
    /// </summary>
    private clsIndustrializacao myProcesso = new clsIndustrializacao(Sessao.Sessao_Atual);
    private string myID_Inicial = string.Empty;
    // Remessa de pedidos (preenche os itens, o produto de retorno e a quantidade prevista)
    private clsIndustrializacao_Pedido_Item.Remessa myRemessa_Pedidos;
    /// <summary>
    /// True only while Carregar runs. The event handlers check it so that filling the screen from
    /// code does not act like user input.
    /// </summary>
    private bool myCarregando;

    // Botoes extras da tela: envio isolado ou envio + retorno.
    private SimpleButton mySimpleButton_Salvar_Enviar;
    private SimpleButton mySimpleButton_Enviar_Retornar;
  }
}
