/*
 * Runs the item-entry screen of a sales order: read-only header fields, an edit form for one item,
 * a preview and supply tab, a reduced grid of all items, and a ribbon of actions. Carregar must
 * run first. It stores the order in myPedido, fills the header, configures the form and draws the
 * grid. After that, form events flow through Campo_Mudou, Adicionar and Remover into the order
 * object. Field changes work on a draft item (myRascunho), while myItem holds the launched item
 * being altered, or null for a new one. Each action that changes the items redraws the grid and
 * total through Atualizar_Documento, resets the form with Novo_Item and raises Itens_Alterados.
 */
using CALTARIX;
using BriveVan.Cadastros.Materiais.Manutencao_Produtos.Produto_Descartavel;
using BriveVan.Cadastros.Materiais.Manutencao_Produtos.Produto_Grade;
using BriveVan.Componentes.Extensoes;
using BriveVan.Estoque.Resumo_Saldos;
using BriveVan.Negocios.Comum.Produto;
using BriveVan.Negocios.Estoque.Resumo_Saldos;
using BriveVan.Negocios.Gerador_Produto;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using BriveVan.Utilitario.Gerador_Produto;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using static BriveVan.Util;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
  /// <summary>
  /// Each method that reaches the database opens its own ConexaoSqlClient, hands it to the order
  /// and helper calls, and closes it in finally only if it is still open.
  /// </summary>
  public class uscPedido_Venda_Itens_Editor : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Null until Carregar assigns it. The grid-edit and factor objects are built before that and
    /// read it later through lambdas, so they see the order Carregar sets.
    /// </summary>
    private Negocios.Vendas.Pedidos.Pedido_Venda myPedido;
    private Venda_Itens_Fator_TALBELOR<BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Item> myFator_TALBELOR;
    /// <summary>
    /// Built in Inicializar_Componentes by myGrade.Ligar_Edicao, but only bound through its Ligar
    /// call inside Carregar, after the grid has been filled once.
    /// </summary>
    private Venda_Grade_Edicao<BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Item> myEdicao_Grade;
    /// <summary>
    /// The four child controls are created with the user control and docked into their panels in
    /// Inicializar_Componentes.
    /// </summary>
    private uscVenda_Item_Edicao myEdicao = new uscVenda_Item_Edicao();
    private uscVenda_Item_Previa myPrevia = new uscVenda_Item_Previa();
    private uscVenda_Itens_Grade_Reduzida myGrade = new uscVenda_Itens_Grade_Reduzida();
    private uscVenda_Item_Consulta myConsulta = new uscVenda_Item_Consulta();
    /// <summary>
    /// Backing field of myRascunho. Atualizar_Botoes_Item reads it directly, so it also works
    /// before any draft exists.
    /// </summary>
    private Pedido_Venda_Item myRascunho_Valor;
    /// <summary>
    /// Launched item open in the form, or null for a new item. Remover and Explodir_Estrutura
    /// prefer it over the grid's focused row, and the grid-edit lock compares rows against it.
    /// </summary>
    private Pedido_Venda_Item myItem;
    /// <summary>
    /// Raised by each action that changes the items, grid cell edits included. Nothing in this
    /// class sets it back to false, so the host can read it after the screen closes.
    /// </summary>
    public bool Itens_Alterados { get; private set; }

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Produto_Descartavel;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar_Produto;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Resumo_Tributos;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Central_Produto;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Explodir_Estrutura;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerador_Produto;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
    private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
    private DevExpress.XtraEditors.TextEdit textEdit_Condicao;
    private DevExpress.XtraEditors.TextEdit textEdit_Movimento;
    private DevExpress.XtraEditors.TextEdit textEdit_Total;
    private DevExpress.XtraEditors.PanelControl panelControl_Edicao;
    private DevExpress.XtraEditors.PanelControl panelControl_Previa;
    private DevExpress.XtraEditors.PanelControl panelControl_Grade;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Contexto;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicao;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Edicao;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grade;
    private DevExpress.XtraEditors.PanelControl panelControl_Fornecimentos;
    private DevExpress.XtraEditors.LabelControl labelControl_Toast;
    private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Previa;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Previa;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Fornecimentos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecimentos;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Resumo_Saldos;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Desconto_Lote;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Avancado;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Especifico_RalneRel_Formar_Preco;

    /// <summary>
    /// The designer layout must exist before Inicializar_Componentes docks the child controls into
    /// its panels and wires its buttons.
    /// </summary>
    public uscPedido_Venda_Itens_Editor()
    {
      InitializeComponent();
      Inicializar_Componentes();
    }

    private void Inicializar_Componentes()
    {
      // --- Base: edição + prévia + grade + consultas ---
      myEdicao.Dock = System.Windows.Forms.DockStyle.Fill;
      myEdicao.Entrega_Por_Data = true;
      panelControl_Edicao.Controls.Add(myEdicao);

      myPrevia.Dock = System.Windows.Forms.DockStyle.Fill;
      panelControl_Previa.Controls.Add(myPrevia);

      myGrade.Dock = System.Windows.Forms.DockStyle.Fill;
      panelControl_Grade.Controls.Add(myGrade);

      panelControl_Edicao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panelControl_Previa.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panelControl_Grade.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

      myConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
      panelControl_Fornecimentos.Controls.Add(myConsulta);

      // Aviso do rodapé: fundo âmbar, e um clique fecha.
      labelControl_Toast.Appearance.BackColor = Color.FromArgb(70, DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning);
      labelControl_Toast.Appearance.Options.UseBackColor = true;
      labelControl_Toast.Cursor = Cursors.Hand;
      labelControl_Toast.Click += (s, e) => Toast_Limpar();

      // Cabeçalho do pedido, em leitura
      foreach (TextEdit oTexto in new TextEdit[] { textEdit_Cliente, textEdit_Condicao, textEdit_Movimento, textEdit_Total })
      {
        oTexto.TabStop = false;
      }
      // The total shows two decimals (N2). Atualizar_Documento and the grid cell event write a
      // numeric EditValue into it.
      textEdit_Total.CALTARIX_Ajustar_Campo_Numerico(true, "N2");

      // --- Evento do formulário ---
      myEdicao.CALTARIX_Campo_Mudou += (s, e) => Campo_Mudou(e.Campo);
      // Novo clears the footer notice before emptying the form, so a warning about the previous
      // item does not stay on screen.
      myEdicao.CALTARIX_Novo += (s, e) =>
      {
        Toast_Limpar();
        Novo_Item();
      };
      myEdicao.CALTARIX_Adicionar += (s, e) => Adicionar();
      myEdicao.CALTARIX_Remover += (s, e) => Remover();
      myGrade.CALTARIX_Item_Escolhido += (s, e) => Editar(e.Origem as Pedido_Venda_Item);

      // Edição da grade, ligada à grade reduzida da base comum. A linha do item aberto no
      // formulário não é editada pela grade.
      myEdicao_Grade = myGrade.Ligar_Edicao<Pedido_Venda_Item>(() => myPedido, "Data_Entrega",
        linha => myItem != null && linha?.Origem == myItem
          ? "Este item está aberto no formulário acima. Altere por lá, ou clique em Novo para editar a linha na grade."
          : string.Empty);
      // A cell edit takes the total from the grid's own Total_Produtos instead of rebuilding the
      // whole document through Atualizar_Documento.
      myEdicao_Grade.CALTARIX_Celula_Alterada += (s, e) =>
      {
        Itens_Alterados = true;
        textEdit_Total.EditValue = myGrade.Total_Produtos;
      };

      // --- Ribbon ---
      barButtonItem_Produto_Descartavel.Enabled = true;
      barButtonItem_Produto_Descartavel.ItemClick += (s, e) => Produto_Descartavel();
      barButtonItem_Detalhar_Produto.Enabled = true;
      barButtonItem_Detalhar_Produto.ItemClick += (s, e) =>
      {
        // Uses the draft's product, so it acts on the item in the form, not on the grid focus.
        if (myRascunho != null) { Util.Navegacao_Rapida.Abrir_Cadastro_Produto(myRascunho.Item.Produto_ID); }
      };
      barButtonItem_Explodir_Estrutura.Enabled = true;
      barButtonItem_Explodir_Estrutura.ItemClick += (s, e) => Explodir_Estrutura();
      barButtonItem_Gerador_Produto.Enabled = true;
      // Stays hidden until Carregar finds at least one generator model, or until the Alrera flag
      // forces it visible.
      barButtonItem_Gerador_Produto.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      barButtonItem_Gerador_Produto.ItemClick += (s, e) => Gerador_Produto();

      // Formação de preço por empresa específica. Um botão só, e o formulário certo é
      // escolhido aqui, pela empresa da sessão. Quem não é das específicas não enxerga.
      bool bPribedex = Venda_Documento<Pedido_Venda_Item>.Especifico_Pribedex;
      bool bRenlatra = Venda_Documento<Pedido_Venda_Item>.Especifico_Renlatra;
      // Carregar can also turn this on later for an order whose price is locked, but it never
      // turns it off.
      myEdicao.Preco_Somente_Formacao = bRenlatra;
      bool bBRIRETO = Venda_Documento<Pedido_Venda_Item>.Especifico_BRIRETO;
      barButtonItem_Especifico_RalneRel_Formar_Preco.Visibility =
        (bPribedex || bRenlatra || bBRIRETO || Venda_Documento<Pedido_Venda_Item>.Especifico_RalneRel)
        ? BarItemVisibility.Always : BarItemVisibility.Never;
      barButtonItem_Especifico_RalneRel_Formar_Preco.Enabled = true;
      barButtonItem_Especifico_RalneRel_Formar_Preco.ItemClick += (s, e) =>
        {
          if (bRenlatra) { Renlatra_Formar_Preco(); }
          else if (bBRIRETO) { BRIRETO_Formar_Preco(); }
          else if (bPribedex) { Pribedex_Formar_Preco(); }
          else { RalneRel_Formar_Preco(); }
        };

      barButtonItem_Resumo_Saldos.Enabled = true;
      barButtonItem_Resumo_Saldos.ItemClick += (s, e) =>
      {
        if (myRascunho == null) { return; }
        // The modal summary is disposed on close. It is loaded with a product object that carries
        // only the key of the draft's product.
        using (frmResumo_Saldos oResumo = new frmResumo_Saldos())
        {
          oResumo.Carregar(new clsProduto() { Pkey = myRascunho.Item.Produto_ID });
          oResumo.ShowDialog();
        }
      };
      barButtonItem_Resumo_Tributos.Enabled = true;
      barButtonItem_Resumo_Tributos.ItemClick += (s, e) =>
      {
        // The tax summary covers the whole order, so it needs no draft, and Atualizar_Botoes_Item
        // does not toggle this button.
        if (myPedido != null) { frmVenda_Resumo_Tributos.Exibir(myPedido); }
      };

      // Central de Informações do produto do item em edição.
      barButtonItem_Central_Produto.Enabled = true;
      barButtonItem_Central_Produto.ItemClick += (s, e) =>
      {
        // A missing draft or item gives null here, and the whitespace check stops it along with an
        // empty ID.
        string sProdutoID = myRascunho?.Item?.Produto_ID;
        if (string.IsNullOrWhiteSpace(sProdutoID)) { return; }
        try
        {
          Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(sProdutoID, true);
        }
        catch (Exception exErro)
        {
          Util.Trabalho.Descansar();
          Util.Erros.Processar_Erro(exErro);
        }
      };

      // No draft exists yet, so this disables detail, balances, information centre and price
      // formation until a product is chosen.
      Atualizar_Botoes_Item();

      // Desconto_Lote is passed as the callback, and the bool it receives picks percentage or
      // value.
      frmVenda_Desconto_Lote.Ligar_Botao(barButtonItem_Desconto_Lote, ribbonControl1, components, Desconto_Lote);

      // "Mais", explícito no ribbon: o que poucos usam no dia a dia fica atrás dele para não
      // estorvar o principal.
      Venda_Itens_Avancado oMais = new Venda_Itens_Avancado(barButtonItem_Avancado, ribbonControl1, components);

      // Formação de preço em lote é por empresa, aparece só na Renlatra.
      if (Venda_Documento<Pedido_Venda_Item>.Especifico_Renlatra)
      {
        oMais.Adicionar("Formação de Preço em Lote", "barButtonItem_Renlatra_Formacao_Lote", Renlatra_Formacao_Lote);
      }

      // Formação de preço da BRIRETO para o documento inteiro.
      if (Venda_Documento<Pedido_Venda_Item>.Especifico_BRIRETO)
      {
        oMais.Adicionar("Formação de Preço", "barButtonItem_BRIRETO_Formacao", BRIRETO_Formacao_Documento);
      }

      // Fator de acréscimo da TALBELOR, só quando ativo.
      if (Venda_Itens_Fator_TALBELOR<Pedido_Venda_Item>.Ativo)
      {
        // The factor field goes just below the client field. When inactive, the field stays null,
        // and Atualizar_Documento and TALBELOR_Alterar_Fator check for that.
        myFator_TALBELOR = new Venda_Itens_Fator_TALBELOR<Pedido_Venda_Item>(layoutControl1, layoutControlItem_Cliente, DevExpress.XtraLayout.Utils.InsertType.Bottom, () => myPedido);
        oMais.Adicionar("Alterar Fator de Acréscimo", "barButtonItem_TALBELOR_Fator", TALBELOR_Alterar_Fator);
      }
    }

    /// <summary>
    /// Altera o fator de acréscimo e refaz o documento, como um lote.
    /// </summary>
    private void TALBELOR_Alterar_Fator()
    {
      Toast_Limpar();
      if (myPedido == null || myFator_TALBELOR == null) { return; }
      if (!myFator_TALBELOR.Alterar()) { return; }
      Depois_Do_Lote();
    }

    /// <summary>
    /// Aplica um desconto em lote aos itens, em percentual ou em valor, e refaz o documento.
    /// </summary>
    private void Desconto_Lote(bool bPercentual)
    {
      Toast_Limpar();
      if (myPedido == null) { return; }
      clsPedido_Venda oPedido = myPedido.Cabecalho.Pedido;
      // int.MinValue marks an unsaved order, which gives "Pedido novo" and an empty ID. For
      // example, ID 482 with Numero " 000482 " gives "Pedido 000482" and "482".
      bool bTemId = oPedido.ID != int.MinValue;
      string sDocumento = bTemId ? "Pedido " + oPedido.Numero.Trim() : "Pedido novo";
      if (!frmVenda_Desconto_Lote.Exibir<Pedido_Venda_Item>(FindForm(), myPedido, bPercentual,
        sDocumento, bTemId ? oPedido.ID.ToString() : string.Empty)) { return; }
      Depois_Do_Lote();
    }

    /// <summary>
    /// BRIRETO: formação de preço do documento inteiro, sem depender de item escolhido.
    /// </summary>
    private void BRIRETO_Formacao_Documento()
    {
      Toast_Limpar();
      if (myPedido == null) { return; }
      clsPedido_Venda oPedido = myPedido.Cabecalho.Pedido;
      bool bTemId = oPedido.ID != int.MinValue;
      string sDocumento = bTemId ? "Pedido " + oPedido.Numero.Trim() : "Pedido novo";
      if (!BriveVan._Especifico.BRIRETO.Formacao_Preco.frmFormacao_Preco_BRIRETO.Exibir<Pedido_Venda_Item>(FindForm(),
        myPedido, null, sDocumento, bTemId ? oPedido.ID.ToString() : string.Empty))
      {
        return;
      }
      Depois_Do_Lote();
    }

    /// <summary>
    /// BRIRETO: forma o preço do item em edição.
    /// </summary>
    private void BRIRETO_Formar_Preco()
    {
      // The draft check comes before Toast_Limpar, so the footer notice survives this warning.
      if (myRascunho == null)
      {
        Util.Mensagem.Exibir_Aviso("Escolha o produto do item antes de formar o preço.");
        return;
      }
      Toast_Limpar();
      clsPedido_Venda oPedido = myPedido.Cabecalho.Pedido;
      bool bTemId = oPedido.ID != int.MinValue;
      string sDocumento = bTemId ? "Pedido " + oPedido.Numero.Trim() : "Pedido novo";
      if (!BriveVan._Especifico.BRIRETO.Formacao_Preco.frmFormacao_Preco_BRIRETO.Exibir<Pedido_Venda_Item>(FindForm(),
        myPedido, new[] { myRascunho }, sDocumento, bTemId ? oPedido.ID.ToString() : string.Empty))
      {
        return;
      }
      myEdicao.Mostrar(Valores(myRascunho), false);
      Atualizar_Previa(null);
    }

    /// <summary>
    /// Renlatra: formação de preço de vários itens de uma vez.
    /// </summary>
    private void Renlatra_Formacao_Lote()
    {
      Toast_Limpar();
      if (myPedido == null) { return; }
      clsPedido_Venda oPedido = myPedido.Cabecalho.Pedido;
      bool bTemId = oPedido.ID != int.MinValue;
      string sDocumento = bTemId ? "Pedido " + oPedido.Numero.Trim() : "Pedido novo";
      if (!BriveVan._Especifico.Renlatra.Formacao_Preco.frmFormacao_Preco_Renlatra_Lote.Exibir<Pedido_Venda_Item>(FindForm(),
        myPedido, sDocumento, bTemId ? oPedido.ID.ToString() : string.Empty))
      {
        return;
      }
      Depois_Do_Lote();
    }

    /// <summary>
    /// Tudo que um lote pede de volta: redesenhar a grade e os totais, e limpar a edição.
    /// </summary>
    private void Depois_Do_Lote()
    {
      Itens_Alterados = true;
      ConexaoSqlClient oConexao = null;
      try
      {
        Util.Trabalho.Iniciar(true);
        oConexao = new ConexaoSqlClient(Logon.String_Conexao);
        Exception exAtualizar = Atualizar_Documento(oConexao, myItem);
        Util.Trabalho.Descansar();
        if (exAtualizar != null)
        {
          Util.Erros.Processar_Erro(exAtualizar);
        }
        Novo_Item();
      }
      catch (Exception exErro)
      {
        Util.Trabalho.Descansar();
        Util.Erros.Processar_Erro(exErro);
      }
      finally
      {
        Util.Trabalho.Descansar();
        if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) { oConexao.Fechar(); }
      }
    }

    /// <summary>
    /// Liga o formulário a um pedido. Vale para pedido novo ou aberto para edição.
    /// </summary>
    /// <param name="pedido">Pedido em edição.</param>
    /// <param name="item">Item a abrir na edição, se houver.</param>
    public Exception Carregar(Negocios.Vendas.Pedidos.Pedido_Venda pedido, Pedido_Venda_Item item = null)
    {
      ConexaoSqlClient oConexao = null;
      try
      {
        myPedido = pedido;
        oConexao = new ConexaoSqlClient(Logon.String_Conexao);

        // Cabeçalho em leitura: cliente, condição e movimento com código e descrição.
        clsPedido_Venda oCabecalho = pedido.Cabecalho.Pedido;
        // An empty client ID skips the query and leaves the field blank. Otherwise the field shows
        // the code and description text that the query returns.
        string sCliente = oCabecalho.Cliente_ID.Trim();
        if (sCliente != string.Empty)
        {
          // Single quotes in the ID are doubled so the value stays inside the SQL string literal.
          sCliente = Convert.ToString(oConexao.Pegar_Campo("SELECT ISNULL(LTRIM(RTRIM(cust_code)) + ' - ' + LTRIM(RTRIM(cust_desc)), '')" +
                                                           " FROM Customer WHERE cust_pkey = '" + sCliente.Replace("'", "''") + "'"));
        }
        textEdit_Cliente.Text = sCliente;
        string sCondicao = oCabecalho.Condicao_Pagamento_ID.Trim();
        if (sCondicao != string.Empty)
        {
          // Condition and movement keep their ID in front of the description. For example, ID "30"
          // with description "A PRAZO" shows "30 - A PRAZO".
          sCondicao = sCondicao + " - " + Convert.ToString(oConexao.Pegar_Campo("SELECT ISNULL(LTRIM(RTRIM(tall_desc)), '')" +
                                                        " FROM Installmenting WHERE tall_pkey = '" + sCondicao.Replace("'", "''") + "'"));
        }
        textEdit_Condicao.Text = sCondicao;
        string sMovimento = oCabecalho.Tipo_Movimento_ID.Trim();
        if (sMovimento != string.Empty)
        {
          sMovimento = sMovimento + " - " + Convert.ToString(oConexao.Pegar_Campo("SELECT ISNULL(LTRIM(RTRIM(moty_desc)), '')" +
                                                          " FROM Moviment_Type WHERE moty_pkey = '" + sMovimento.Replace("'", "''") + "'"));
        }
        textEdit_Movimento.Text = sMovimento;

        // Colunas que não se aplicam ao pedido saem da grade.
        myGrade.Ocultar_Colunas("Quantidade_Convertida", "Entrega_Dias");
        if (string.IsNullOrWhiteSpace(oCabecalho.Moeda_Estrangeira_ID))
        {
          myGrade.Ocultar_Colunas("Preco_Moeda_Estrangeira", "Cotacao_Moeda");
        }

        // Edição: moeda ligada aparece na linha do preço unitário.
        myEdicao.Moeda_Nome = pedido.Moeda_Ligada && oCabecalho.Moeda_Estrangeira != null
          ? oCabecalho.Moeda_Estrangeira.Descricao.Trim() : string.Empty;
        myEdicao.Cotacao = pedido.Cotacao;

        // Campos da AZ, listas de preço e almoxarifados da filial do documento.
        bool bAZ = Venda_Documento<Pedido_Venda_Item>.Especifico_AZ;
        // The AZ flag drives both the extra field set and the factory date. The net-entry setting
        // is read from the order over the open connection.
        myEdicao.Configurar_Campos(bAZ, pedido.Entrada_Liquida(oConexao), bAZ);
        myEdicao.Mostrar_Fabrica(bAZ);
        Exception exListas = pedido.Listas_Preco(out List<Venda_Lista_Preco> lstListas, oConexao);
        // A price-list failure stops loading before the grid is drawn or any item is opened.
        if (exListas != null) { return exListas; }
        myEdicao.Carregar_Listas(lstListas);
        myEdicao.Carregar_Almoxarifados(oConexao, new clsFilial() { ID = oCabecalho.Filial_ID });

        // Consulta de fornecimentos, pelo tipo de consumo de selo.
        myConsulta.Inicializar("AAAAAAAA-AAAA-AAAA-AAAA-000000000014", "SELO");

        // Gerador sem nenhum modelo fica de fora; no Alrera aparece sempre.
        try
        {
          DataTable dtGeradores;
          if (new Gerador(Sessao.Sessao_Atual.ID, Logon.String_Conexao).Pegar_Geradores(out dtGeradores, false) == null && dtGeradores != null && dtGeradores.Rows.Count > 0)
          {
            barButtonItem_Gerador_Produto.Visibility = BarItemVisibility.Always;
          }
        }
        catch
        {
          barButtonItem_Gerador_Produto.Visibility = BarItemVisibility.Never;
        }
        if (Venda_Documento<Pedido_Venda_Item>.Especifico_Alrera)
        {
          barButtonItem_Gerador_Produto.Visibility = BarItemVisibility.Always;
        }

        // Grade dos itens, com cálculo e imposto, e a edição pela grade.
        Exception ex = Atualizar_Documento(oConexao, item);
        if (ex != null) { return ex; }
        ex = myEdicao_Grade.Ligar();
        if (ex != null) { return ex; }

        // Preço travado da BRIRETO: o preço só vem da formação, e o desconto fica travado.
        ex = pedido.BRIRETO_Preco_Travado(out bool bTravado, oConexao);
        if (ex != null) { return ex; }
        if (bTravado)
        {
          myEdicao.Preco_Somente_Formacao = true;
          myEdicao.Desconto_Travado = true;
        }

        // Quem chegou por um item aberto mostra ele, com os botões de excluir e alterar.
        if (item != null)
        {
          Editar(item);
        }
        else
        {
          Novo_Item();
        }
        return null;
      }
      catch (Exception exErro)
      {
        return exErro;
      }
      finally
      {
        // Runs on every exit, including the early returns that hand an exception back.
        if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) { oConexao.Fechar(); }
      }
    }

    /// <summary>
    /// Redesenha a grade dos itens com o cálculo e o imposto, o total e o fator de acréscimo.
    /// </summary>
    /// <param name="objConexao">Conexão em uso por quem chama.</param>
    /// <param name="origem_foco">Item a focar na grade, se couber.</param>
    /// <returns>Exceção da falha que impediu o cálculo.</returns>
    private Exception Atualizar_Documento(ConexaoSqlClient objConexao, object origem_foco)
    {
      Exception ex = myPedido.Grade_Itens_Reduzida(out List<Venda_Grade_Item> lstGrade, objConexao);
      if (ex != null) { return ex; }
      myGrade.Carregar(lstGrade, origem_foco);
      textEdit_Total.EditValue = lstGrade.Sum(l => l.SubTotal);
      myFator_TALBELOR?.Atualizar();
      return null;
    }

    /// <summary>
    /// Every assignment, null included, goes through the setter and refreshes the item buttons, so
    /// their enabled state always matches whether a draft exists.
    /// </summary>
    private Pedido_Venda_Item myRascunho
    {
      get
      {
        return myRascunho_Valor;
      }
      set
      {
        myRascunho_Valor = value;
        Atualizar_Botoes_Item();
      }
    }

    /// <summary>
    /// Only these four buttons follow the draft. Descartável, explosion, generator, taxes and batch
    /// discount keep the state set at start.
    /// </summary>
    private void Atualizar_Botoes_Item()
    {
      Boolean oTem = myRascunho_Valor != null;
      barButtonItem_Detalhar_Produto.Enabled = oTem;
      barButtonItem_Resumo_Saldos.Enabled = oTem;
      barButtonItem_Central_Produto.Enabled = oTem;
      barButtonItem_Especifico_RalneRel_Formar_Preco.Enabled = oTem;
    }

    /// <summary>
    /// Limpa o formulário para digitar um item novo.
    /// </summary>
    private void Novo_Item()
    {
      myRascunho = null;
      myItem = null;
      myEdicao.Limpar();
      myPrevia.Limpar();
      myConsulta.Limpar();
    }

    /// <summary>
    /// Traz para a edição um item já lançado, com os botões de exclusão e alteração.
    /// </summary>
    /// <param name="item">Item lançado no pedido.</param>
    private void Editar(Pedido_Venda_Item item)
    {
      if (item == null) { return; }
      Toast_Limpar();
      // The form works on the draft returned by Editar_Item, while myItem keeps the launched item
      // that Adicionar later passes to Alterar_Item. On failure, neither field changes.
      Exception ex = myPedido.Editar_Item(item, out Pedido_Venda_Item rascunho);
      if (ex != null) { Util.Erros.Processar_Erro(ex); return; }
      myItem = item;
      myRascunho = rascunho;
      // Alteracao makes Campo_Mudou ignore product changes and makes Adicionar skip the grade and
      // repeated-product questions.
      myEdicao.Alteracao = true;
      myEdicao.Mostrar(Valores(rascunho), true);
      Atualizar_Previa(null);
      Atualizar_Consultas(null);
      myEdicao.Focar_Quantidade();
    }

    /// <summary>
    /// Reage a uma mudança vinda do formulário de edição.
    /// </summary>
    /// <param name="campo">Campo que mudou.</param>
    private void Campo_Mudou(uscVenda_Item_Edicao.eCampo campo)
    {
      ConexaoSqlClient oConexao = null;
      try
      {
        oConexao = new ConexaoSqlClient(Logon.String_Conexao);
        Exception ex = null;

        switch (campo)
        {
          case uscVenda_Item_Edicao.eCampo.Produto:
            // Na alteração de um item já lançado, o produto não troca por aqui.
            if (myEdicao.Alteracao) { return; }
            Toast_Limpar();
            // An emptied product field drops the draft and blanks the preview, supply query and
            // balances, without touching the order.
            if (myEdicao.Produto_ID == string.Empty)
            {
              myRascunho = null;
              myPrevia.Limpar();
              myConsulta.Limpar();
              myEdicao.Mostrar_Saldos(null, null);
              return;
            }
            Util.Trabalho.Iniciar(true);
            // The draft is assigned even when Novo_Item reports an error. That error then reaches
            // the tail through break, where the currency step is skipped.
            ex = myPedido.Novo_Item(myEdicao.Produto_ID, myEdicao.Lista, out Pedido_Venda_Item rascunho, oConexao);
            myRascunho = rascunho;
            Util.Trabalho.Descansar();
            if (ex != null) { break; }
            // The currency is fitted here, and the return below skips the tail, so this case never
            // fits it twice.
            ex = myPedido.Acertar_Moeda(myRascunho, oConexao);
            if (ex != null) { break; }
            myEdicao.Mostrar(Valores(myRascunho), false);
            Atualizar_Previa(oConexao);
            Atualizar_Consultas(oConexao);
            myEdicao.Focar_Quantidade();
            return;

          case uscVenda_Item_Edicao.eCampo.Almoxarifado:
            // Troca o saldo da coluna disponível; preço, impostos e totais não mudam.
            if (myRascunho != null) { Atualizar_Saldos(oConexao); }
            return;

          case uscVenda_Item_Edicao.eCampo.Lista:
            // A cleared list leaves the draft's price as it was.
            if (myRascunho == null || myEdicao.Lista == null) { return; }
            ex = myPedido.Aplicar_Preco(myRascunho, myEdicao.Lista, oConexao);
            break;

          case uscVenda_Item_Edicao.eCampo.Quantidade:
            if (myRascunho == null) { return; }
            // Em kit, a quantidade é a multiplicadora da explosão de cada componente.
            if (myRascunho.Item.Explosao_Chave.Trim() != string.Empty)
            {
              ex = myPedido.Definir_Quantidade_Kit(myRascunho, myEdicao.Quantidade, oConexao);
              break;
            }
            // Fora do kit, a quantidade só fica no item; a prévia recalcula em seguida.
            myRascunho.Item.Quantidade = myEdicao.Quantidade;
            // Quantidade_Total is kept equal to Quantidade; typing 5 sets both to 5.
            myRascunho.Item.Quantidade_Total = myEdicao.Quantidade;
            break;

          case uscVenda_Item_Edicao.eCampo.Desconto:
            if (myRascunho == null) { return; }
            // The literal 0 converts to the zero member of the discount-entry enum, as C# allows
            // for any enum.
            ex = myPedido.Definir_Desconto_Item(myRascunho, 0, myEdicao.Desconto_Percentual, oConexao);
            break;

          case uscVenda_Item_Edicao.eCampo.Unitario:
            if (myRascunho == null) { return; }
            // A typed unit price goes in as a discount entry in Unitario mode, and a typed
            // subtotal in Total mode. The order derives the discount from that value.
            ex = myPedido.Definir_Desconto_Item(myRascunho, Negocios.Vendas.Pedidos.Pedido_Venda.eEntrada_Desconto.Unitario, myEdicao.Unitario, oConexao);
            break;

          case uscVenda_Item_Edicao.eCampo.SubTotal:
            if (myRascunho == null) { return; }
            ex = myPedido.Definir_Desconto_Item(myRascunho, Negocios.Vendas.Pedidos.Pedido_Venda.eEntrada_Desconto.Total, myEdicao.SubTotal, oConexao);
            break;

          case uscVenda_Item_Edicao.eCampo.Preco_Moeda:
            // Preço em moeda estrangeira.
            if (myRascunho == null) { return; }
            ex = myPedido.Definir_Preco_Moeda(myRascunho, myEdicao.Preco_Moeda, oConexao);
            break;

          case uscVenda_Item_Edicao.eCampo.Pre_Preco:
          case uscVenda_Item_Edicao.eCampo.Ajuste:
            // AZ: pré-preço e ajuste.
            if (myRascunho == null) { return; }
            ex = myPedido.AZ_Definir_Pre_Preco_Rascunho(myRascunho, myItem, myEdicao.Pre_Preco, myEdicao.Ajuste, oConexao);
            break;

          case uscVenda_Item_Edicao.eCampo.Unitario_Liquido:
            // Unitário líquido, pelo fator de liquidez.
            if (myRascunho == null) { return; }
            // The net unit value also goes in as a Unitario entry, but it is taken from the net
            // field.
            ex = myPedido.Definir_Desconto_Item(myRascunho, Negocios.Vendas.Pedidos.Pedido_Venda.eEntrada_Desconto.Unitario, myEdicao.Unitario_Liquido, oConexao);
            break;
        }

        // Depois da troca, acerta a moeda e repõe o item na edição.
        if (ex == null && myRascunho != null && campo != uscVenda_Item_Edicao.eCampo.Preco_Moeda)
        {
          ex = myPedido.Acertar_Moeda(myRascunho, oConexao);
        }
        // The form is redrawn even on error, so it shows the draft as the order left it.
        if (myRascunho != null) { myEdicao.Mostrar(Valores(myRascunho), false); }
        if (ex != null)
        {
          Util.Trabalho.Descansar();
          Util.Erros.Processar_Erro(ex);
          return;
        }
        // The preview uses the same connection before finally closes it.
        Atualizar_Previa(oConexao);
      }
      catch (Exception exErro)
      {
        Util.Trabalho.Descansar();
        Util.Erros.Processar_Erro(exErro);
      }
      finally
      {
        if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) { oConexao.Fechar(); }
      }
    }

    /// <summary>
    /// Atualiza os saldos e a consulta de fornecimentos do produto.
    /// </summary>
    /// <param name="objConexao">Conexão em uso, ou nula.</param>
    private void Atualizar_Consultas(ConexaoSqlClient objConexao)
    {
      Atualizar_Saldos(objConexao);
      clsPedido_Venda oCabecalho = myPedido.Cabecalho.Pedido;
      myConsulta.Carregar(myRascunho?.Item.Produto_ID, oCabecalho.Cliente_ID,
        oCabecalho.Filial_ID, oCabecalho.ID == int.MinValue ? 0 : oCabecalho.ID);
    }

    /// <summary>
    /// Enche os saldos do produto e do almoxarifado escolhido no formulário.
    /// </summary>
    /// <param name="objConexao">Conexão aberta pelo chamador; se vier nula, abre e fecha uma.</param>
    private void Atualizar_Saldos(ConexaoSqlClient objConexao)
    {
      // Balances are blanked first, so a skipped or failed load leaves them empty instead of
      // showing the previous product's numbers.
      myEdicao.Mostrar_Saldos(null, null);
      if (myRascunho == null) { return; }
      bool oPropria = false;
      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(Logon.String_Conexao);
          oPropria = true;
        }
        Resumo_Saldos oSaldos = new Resumo_Saldos(Sessao.Sessao_Atual, objConexao, new clsProduto() { Pkey = myRascunho.Item.Produto_ID });
        string sAlmoxarifado = myEdicao.Almoxarifado_ID;
        // An empty store ID loads the product's stock across all stores; otherwise only that store
        // is loaded. A returned error leaves the balances blank.
        bool oOk = sAlmoxarifado == string.Empty ? oSaldos.Carregar_Saldo_Estoque() == null
                                                 : oSaldos.Carregar_Saldo_Estoque(new clsAlmoxarifado() { Pkey = sAlmoxarifado }) == null;
        if (oOk)
        {
          myEdicao.Mostrar_Saldos(oSaldos.Saldo_Disponivel, oSaldos.Saldo_Empenhado);
        }
      }
      catch
      {
        myEdicao.Mostrar_Saldos(null, null);
      }
      finally
      {
        // Only a connection opened here is closed. A caller's connection is left open for the
        // caller to use.
        if (oPropria && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
      }
    }

    /// <summary>
    /// Recalcula a prévia do rascunho e atualiza a área de resultado.
    /// </summary>
    /// <param name="objConexao">Conexão em uso, ou nula.</param>
    private void Atualizar_Previa(ConexaoSqlClient objConexao)
    {
      if (myRascunho == null)
      {
        myPrevia.Limpar();
        return;
      }
      Exception ex = myPedido.Previa_Item(myRascunho, out Venda_Calculo_Item previa, objConexao);
      // An error from Previa_Item clears the preview, because Carregar then receives null.
      myPrevia.Carregar(ex == null ? previa : null);
    }

    /// <summary>
    /// Joga o item do rascunho no documento e refaz o cálculo no fim.
    /// </summary>
    private void Adicionar()
    {
      Toast_Limpar();
      if (myRascunho == null)
      {
        Util.Mensagem.Exibir_Aviso("Informe o produto do item.");
        myEdicao.Focar_Produto();
        return;
      }

      // Campos complementares do rascunho, que a prévia não preenche.
      uscVenda_Item_Edicao.Valores_Item Valores_Formulario = new uscVenda_Item_Edicao.Valores_Item();
      myEdicao.Pegar_Complementos(Valores_Formulario);
      // An empty delivery date becomes DateTime.MinValue, which Valores turns back into null when
      // the item is shown.
      myRascunho.Item.Data_Entrega_Atual = Valores_Formulario.Entrega_Data ?? DateTime.MinValue;
      myRascunho.Item.Pedido_Cliente = Valores_Formulario.Pedido_Cliente;
      myRascunho.Item.Numero_Item_Pedido_Cliente = Valores_Formulario.Numero_Item_Pedido_Cliente;
      myRascunho.Item.Almoxarifado_ID = Valores_Formulario.Almoxarifado_ID;
      myRascunho.Item.Observacoes = Valores_Formulario.Observacoes;

      // Quem não é do caminho específico não ganha campo sem dono.
      if (Venda_Documento<Pedido_Venda_Item>.Especifico_AZ)
      {
        myRascunho.Item.Criticidade = Valores_Formulario.Criticidade;
        myRascunho.Item.Data_Entrega_Fabrica = Valores_Formulario.Fabrica_Data ?? DateTime.MinValue;
      }

      // Alterando item que já está no pedido, não tem o que perguntar aqui.
      if (!myEdicao.Alteracao)
      {
        // Produto com grade abre o desdobramento; sem grade, segue.
        Exception exGrade = Produto_Grade.Carregar(myRascunho.Item.Produto_ID, myRascunho.Item.Quantidade,
                                                   out Produto_Grade oProdutoGrade);
        if (exGrade != null) { Util.Erros.Processar_Erro(exGrade); return; }
        if (oProdutoGrade != null)
        {
          // OK inclui o desdobramento; cancelar não inclui nada.
          if (frmProduto_Grade_Desdobramento.Exibir(oProdutoGrade))
          {
            Incluir_Grade(oProdutoGrade);
          }
          // Returns either way. With OK the grade's items are added by Incluir_Grade, never the
          // draft itself.
          return;
        }
      }

      // Produto já lançado no pedido: pergunta se o novo substitui o outro, ou só duplica.
      Pedido_Venda_Item item_repetido = null;
      if (!myEdicao.Alteracao)
      {
        // Only the first existing item of the product is offered for replacement.
        Pedido_Venda_Item oExistente = myPedido.Itens_Do_Produto(myRascunho.Item.Produto_ID).FirstOrDefault();
        if (oExistente != null)
        {
          DialogResult Resposta = Util.Mensagem.Exibir_Pergunta_Sim_Nao_Cancelar_Longa(
            "Este item já foi lançado. Deseja substituí-lo?" + Environment.NewLine + Environment.NewLine +
            "SIM: o item repetido sai e este entra no lugar dele." + Environment.NewLine + Environment.NewLine +
            "NÃO: este item entra também, e o produto fica repetido." + Environment.NewLine + Environment.NewLine +
            "CANCELAR: nada muda.");
          if (Resposta == DialogResult.Cancel) { return; }
          // No keeps item_repetido null, so the draft enters beside the existing item.
          if (Resposta == DialogResult.Yes) { item_repetido = oExistente; }
        }
      }

      ConexaoSqlClient oConexao = null;
      try
      {
        Util.Trabalho.Iniciar(true);
        oConexao = new ConexaoSqlClient(Logon.String_Conexao);
        Exception ex;
        List<clsRestricoes_Item> objRestricoes;
        List<string> alertas;
        Pedido_Venda_Item novo_item;
        if (myEdicao.Alteracao)
        {
          // In alteration the launched item stays the same object, so it is also the row focused
          // afterwards.
          ex = myPedido.Alterar_Item(myItem, myRascunho, out objRestricoes, out alertas, oConexao);
          novo_item = myItem;
        }
        else
        {
          ex = myPedido.Incluir_Item(myRascunho, out novo_item, out objRestricoes, out alertas, oConexao);
          if (ex == null && item_repetido != null)
          {
            // The repeated item is removed only after the new one has entered, so a failed
            // inclusion leaves it in place.
            ex = myPedido.Remover_Item(item_repetido);
          }
        }
        if (ex != null)
        {
          Util.Trabalho.Descansar();
          Util.Erros.Processar_Erro(ex);
          return;
        }
        Itens_Alterados = true;

        // Um item mexe no total do documento, então a grade e o total são refeitos.
        // O lançado fica focado na grade.
        ex = Atualizar_Documento(oConexao, novo_item);
        Util.Trabalho.Descansar();
        if (ex != null) { Util.Erros.Processar_Erro(ex); }

        Novo_Item();
        Mostrar_Avisos(objRestricoes, alertas);
      }
      catch (Exception exErro)
      {
        Util.Trabalho.Descansar();
        Util.Erros.Processar_Erro(exErro);
      }
      finally
      {
        Util.Trabalho.Descansar();
        if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) { oConexao.Fechar(); }
      }
    }

    /// <summary>
    /// Exclui o item aberto na edição, ou o marcado na grade.
    /// </summary>
    private void Remover()
    {
      Toast_Limpar();
      Pedido_Venda_Item oItem = myItem ?? myGrade.Origem_Em_Foco as Pedido_Venda_Item;
      if (oItem == null) { return; }
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(oItem.Item.Explosao_Chave.Trim() != string.Empty
            ? "O item " + oItem.Item.Produto_Codigo.Trim() + " é componente de kit, e o kit inteiro sai do pedido. Confirma?"
            : "Confirma a remoção do item " + oItem.Item.Produto_Codigo.Trim() + " - " + oItem.Item.Descricao_Produto.Trim() + "?") != DialogResult.Yes)
      {
        return;
      }
      ConexaoSqlClient oConexao = null;
      try
      {
        // The removal call takes no connection, so one is opened only for the redraw afterwards.
        Exception ex = myPedido.Remover_Item(oItem);
        if (ex != null)
        {
          Util.Erros.Processar_Erro(ex);
          return;
        }
        Itens_Alterados = true;
        Util.Trabalho.Iniciar(true);
        oConexao = new ConexaoSqlClient(Logon.String_Conexao);
        // Focus is null because the removed row no longer exists.
        ex = Atualizar_Documento(oConexao, null);
        Util.Trabalho.Descansar();
        if (ex != null) { Util.Erros.Processar_Erro(ex); }
        Novo_Item();
      }
      catch (Exception exErro)
      {
        Util.Trabalho.Descansar();
        Util.Erros.Processar_Erro(exErro);
      }
      finally
      {
        if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) { oConexao.Fechar(); }
      }
    }

    /// <summary>
    /// Explode o item pela estrutura de produção.
    /// </summary>
    private void Explodir_Estrutura()
    {
      Toast_Limpar();
      // Item aberto na edição, ou o marcado na grade.
      Pedido_Venda_Item oItem = myItem ?? myGrade.Origem_Em_Foco as Pedido_Venda_Item;
      if (oItem == null)
      {
        Util.Mensagem.Exibir_Aviso("Selecione um item primeiro.");
        return;
      }
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a explosão da estrutura do item " + oItem.Item.Produto_Codigo.Trim() + " - " + oItem.Item.Descricao_Produto.Trim() + "?") != DialogResult.Yes)
      {
        return;
      }
      ConexaoSqlClient oConexao = null;
      try
      {
        Util.Trabalho.Iniciar(true);
        oConexao = new ConexaoSqlClient(Logon.String_Conexao);

        // Mudança no número dos itens só vale com confirmação, e fora do progresso de trabalho,
        // para a janela de aviso não ficar escondida atrás.
        Exception ex = myPedido.Aviso_Explosao_Renumera(oItem, out string sAviso, oConexao);
        if (ex != null)
        {
          Util.Trabalho.Descansar();
          Util.Erros.Processar_Erro(ex);
          return;
        }
        bool oRenumerou = false;
        // An empty notice asks nothing and leaves oRenumerou false. A No answer ends here and
        // changes nothing.
        if (sAviso != string.Empty)
        {
          Util.Trabalho.Descansar();
          if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sAviso) != DialogResult.Yes) { return; }
          oRenumerou = true;
          Util.Trabalho.Iniciar(true);
        }
        ex = myPedido.Explodir_Estrutura(oItem, out List<Pedido_Venda_Item> novos_itens, oConexao, oRenumerou);
        if (ex != null)
        {
          Util.Trabalho.Descansar();
          Util.Erros.Processar_Erro(ex);
          return;
        }
        Itens_Alterados = true;

        // A explosão troca uma linha pelos componentes; o primeiro fica em foco na grade.
        ex = Atualizar_Documento(oConexao, novos_itens.FirstOrDefault());
        Util.Trabalho.Descansar();
        if (ex != null) { Util.Erros.Processar_Erro(ex); }
        Novo_Item();
      }
      catch (Exception exErro)
      {
        Util.Trabalho.Descansar();
        Util.Erros.Processar_Erro(exErro);
      }
      finally
      {
        Util.Trabalho.Descansar();
        if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) { oConexao.Fechar(); }
      }
    }

    /// <summary>
    /// Inclui como itens as linhas à parte do Gerador de Produto.
    /// </summary>
    /// <param name="linhas">Linhas à parte do gerador.</param>
    private void Incluir_Linhas_Gerador(List<Gerador.clsApuracao.Item> linhas)
    {
      ConexaoSqlClient oConexao = null;
      try
      {
        Util.Trabalho.Iniciar(true);
        oConexao = new ConexaoSqlClient(Logon.String_Conexao);
        Exception ex = myPedido.Incluir_Linhas_Gerador(linhas, myEdicao.Lista, out List<Pedido_Venda_Item> novos_itens,
                                                       out List<clsRestricoes_Item> objRestricoes, out List<string> alertas, oConexao);
        if (ex != null)
        {
          Util.Trabalho.Descansar();
          Util.Erros.Processar_Erro(ex); return;
        }
        Itens_Alterados = true;

        // A primeira linha incluída fica em foco na grade.
        ex = Atualizar_Documento(oConexao, novos_itens.FirstOrDefault());
        Util.Trabalho.Descansar();
        if (ex != null) { Util.Erros.Processar_Erro(ex); }
        Novo_Item();
        Mostrar_Avisos(objRestricoes, alertas);
      }
      catch (Exception exErro)
      {
        Util.Trabalho.Descansar();
        Util.Erros.Processar_Erro(exErro);
      }
      finally
      {
        Util.Trabalho.Descansar();
        if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) { oConexao.Fechar(); }
      }
    }

    /// <summary>
    /// Expands the draft into the items chosen in the grade dialog. The draft itself is not added,
    /// and Novo_Item then clears it.
    /// </summary>
    private void Incluir_Grade(Produto_Grade grade)
    {
      ConexaoSqlClient oConexao = null;
      try
      {
        Util.Trabalho.Iniciar(true);
        oConexao = new ConexaoSqlClient(Logon.String_Conexao);
        Exception ex = myPedido.Incluir_Grade(myRascunho, grade, out List<Pedido_Venda_Item> novos_itens,
          out List<clsRestricoes_Item> objRestricoes, out List<string> alertas, oConexao);
        if (ex != null)
        {
          Util.Trabalho.Descansar();
          Util.Erros.Processar_Erro(ex); return;
        }
        Itens_Alterados = true;

        // O primeiro item da grade fica em foco.
        ex = Atualizar_Documento(oConexao, novos_itens.FirstOrDefault());
        Util.Trabalho.Descansar();
        if (ex != null) { Util.Erros.Processar_Erro(ex); }
        Novo_Item();
        Mostrar_Avisos(objRestricoes, alertas);
      }
      catch (Exception exErro)
      {
        Util.Trabalho.Descansar();
        Util.Erros.Processar_Erro(exErro);
      }
      finally
      {
        Util.Trabalho.Descansar();
        if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) { oConexao.Fechar(); }
      }
    }

    /// <summary>
    /// RalneRel: formação de preço do item em edição.
    /// </summary>
    private void RalneRel_Formar_Preco()
    {
      if (myRascunho == null)
      {
        Util.Mensagem.Exibir_Aviso("Escolha o produto do item antes de formar o preço.");
        return;
      }
      Toast_Limpar();
      using (BriveVan._Especifico.RalneRel.Formacao_Preco.frmFormacao_Preco_RalneRel oFormacao =
        new BriveVan._Especifico.RalneRel.Formacao_Preco.frmFormacao_Preco_RalneRel())
      {
        if (!oFormacao.Carregar(myPedido, myRascunho)) { return; }
        if (oFormacao.ShowDialog() != DialogResult.OK) { return; }
      }

      // Repõe o rascunho na tela e desenha a prévia.
      myEdicao.Mostrar(Valores(myRascunho), false);
      Atualizar_Previa(null);
    }

    /// <summary>
    /// Pribedex: formação de preço do item em edição.
    /// </summary>
    private void Pribedex_Formar_Preco()
    {
      if (myRascunho == null)
      {
        Util.Mensagem.Exibir_Aviso("Escolha o produto do item antes de formar o preço.");
        return;
      }
      Toast_Limpar();
      using (BriveVan._Especifico.Pribedex.Formacao_Preco.frmFormacao_Preco_Pribedex oFormacao =
        new BriveVan._Especifico.Pribedex.Formacao_Preco.frmFormacao_Preco_Pribedex())
      {
        if (!oFormacao.Carregar(myPedido, myRascunho)) { return; }
        if (oFormacao.ShowDialog() != DialogResult.OK) { return; }
      }

      // Repõe o rascunho na tela e desenha a prévia.
      myEdicao.Mostrar(Valores(myRascunho), false);
      Atualizar_Previa(null);
    }

    /// <summary>
    /// Renlatra: formação de preço do item em edição.
    /// </summary>
    private void Renlatra_Formar_Preco()
    {
      if (myRascunho == null)
      {
        Util.Mensagem.Exibir_Aviso("Escolha o produto do item antes de formar o preço.");
        return;
      }
      Toast_Limpar();
      clsPedido_Venda oPedido = myPedido.Cabecalho.Pedido;
      bool bTemId = oPedido.ID != int.MinValue;
      string sDocumento = bTemId ? "Pedido " + oPedido.Numero.Trim() : "Pedido novo";
      using (BriveVan._Especifico.Renlatra.Formacao_Preco.frmFormacao_Preco_Renlatra oFormacao =
        new BriveVan._Especifico.Renlatra.Formacao_Preco.frmFormacao_Preco_Renlatra())
      {
        if (!oFormacao.Carregar(myPedido, myRascunho, sDocumento,
                                bTemId ? oPedido.ID.ToString() : string.Empty))
        {
          return;
        }
        if (oFormacao.ShowDialog() != DialogResult.OK) { return; }
      }
      myEdicao.Mostrar(Valores(myRascunho), false);
      Atualizar_Previa(null);
    }

    /// <summary>
    /// Gerador de Produto: monta o código a partir de opções prontas e usa o produto escolhido.
    /// </summary>
    private void Gerador_Produto()
    {
      if (myEdicao.Alteracao) { return; }
      Toast_Limpar();
      // Alrera: gerador próprio, que também devolve a data de entrega.
      if (Venda_Documento<Pedido_Venda_Item>.Especifico_Alrera)
      {
        // The Alrera generator returns a product and a delivery date. A null product means nothing
        // was chosen.
        clsProduto oProduto = BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador.UtilGerador.Novo(out DateTime oNovaVersao);
        if (oProduto != null) { Usar_Produto(oProduto.Pkey, oNovaVersao); }
        return;
      }
      using (Utilitario.Gerador_Produto.frmGerador_Produto oGerador = new Utilitario.Gerador_Produto.frmGerador_Produto(int.MinValue, false))
      {
        // Cancel, or OK without a product, leaves the screen as it is.
        if (oGerador.ShowDialog() != DialogResult.OK || oGerador.Produto == null) { return; }
        // The extra lines are added before Usar_Produto, because Incluir_Linhas_Gerador ends in
        // Novo_Item, which would clear a draft made earlier.
        if (oGerador.Linhas_A_Parte.Count > 0)
        {
          Incluir_Linhas_Gerador(oGerador.Linhas_A_Parte);
        }
        Usar_Produto(oGerador.Produto.Pkey);
      }
    }

    /// <summary>
    /// Abre a consulta de produtos descartáveis e, se escolher um, já usa no campo produto.
    /// </summary>
    public void Produto_Descartavel()
    {
      Toast_Limpar();
      if (myRascunho != null)
      {
        // Alterando um descartável, o formulário reabre com os dados guardados no produto;
        // OK regrava no cadastro e, com item já no pedido, propaga para todos eles.
        if (myEdicao.Alteracao || frmProduto_Descartavel.Eh_Descartavel(myRascunho.Item.Produto_ID))
        {
          Alterar_Descartavel();
          return;
        }
      }
      if (myEdicao.Alteracao) { return; }
      using (frmProduto_Descartavel oDescartavel = new frmProduto_Descartavel())
      {
        if (oDescartavel.ShowDialog() != DialogResult.OK || oDescartavel.Produto == null) { return; }
        Usar_Produto(oDescartavel.Produto.Pkey);
      }
    }

    /// <summary>
    /// Altera o cadastro do descartável do item escolhido. Se o produto já está no pedido, os dados
    /// novos entram nos itens na hora e o documento é recalculado.
    /// </summary>
    private void Alterar_Descartavel()
    {
      clsProduto oProduto;
      // A cancelled alteration returns before anything changes.
      if (!frmProduto_Descartavel.Exibir_Alteracao(myRascunho.Item.Produto_ID, out oProduto)) { return; }
      List<Pedido_Venda_Item> oNoPedido = myPedido.Itens_Do_Produto(oProduto.Pkey);
      if (oNoPedido.Count > 0)
      {
        foreach (Pedido_Venda_Item oItem in oNoPedido)
        {
          frmProduto_Descartavel.Copiar_Para_Item(oProduto, oItem.Item);
        }
        Itens_Alterados = true;
        ConexaoSqlClient oConexao = null;
        try
        {
          oConexao = new ConexaoSqlClient(Logon.String_Conexao);
          Exception ex = Atualizar_Documento(oConexao, myItem);
          if (ex != null) { Util.Erros.Processar_Erro(ex); }
        }
        catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
        finally
        {
          if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) { oConexao.Fechar(); }
        }
      }
      if (!myEdicao.Alteracao)
      {
        Usar_Produto(oProduto.Pkey);
        return;
      }
      frmProduto_Descartavel.Copiar_Para_Item(oProduto, myRascunho.Item);
      myEdicao.Mostrar(Valores(myRascunho), false);
      Atualizar_Previa(null);
    }

    /// <summary>
    /// Usa um produto inicial no formulário, fora da alteração de um item.
    /// </summary>
    /// <param name="sProduto_ID">ID do produto.</param>
    public void Usar_Produto_Inicial(string sProduto_ID)
    {
      if (myEdicao.Alteracao) { return; }
      Toast_Limpar();
      Usar_Produto(sProduto_ID);
    }

    /// <summary>
    /// Monta o rascunho de um produto e devolve os valores para o formulário de edição.
    /// </summary>
    /// <param name="sProduto_ID">ID do produto.</param>
    /// <param name="dEntrega">Data de entrega do item, se houver.</param>
    private void Usar_Produto(string sProduto_ID, DateTime? dEntrega = null)
    {
      Exception ex = myPedido.Novo_Item(sProduto_ID, myEdicao.Lista, out Pedido_Venda_Item rascunho);
      if (ex != null)
      {
        Util.Erros.Processar_Erro(ex);
        return;
      }
      if (dEntrega != null && dEntrega.Value != DateTime.MinValue)
      {
        rascunho.Item.Data_Entrega_Atual = dEntrega.Value.Date;
      }
      myRascunho = rascunho;
      myEdicao.Mostrar(Valores(myRascunho), true);
      Atualizar_Previa(null);
      Atualizar_Consultas(null);
      myEdicao.Focar_Quantidade();
    }

    /// <summary>
    /// Mostra no aviso do rodapé as restrições e os alertas do item.
    /// </summary>
    /// <param name="restricoes">Restrições apuradas no item.</param>
    /// <param name="alertas">Alertas calculados.</param>
    private void Mostrar_Avisos(List<clsRestricoes_Item> restricoes, List<string> alertas)
    {
      List<string> linhas = new List<string>();
      if (restricoes.Count > 0)
      {
        linhas.Add("Entrou no pedido, e estas regras vão pedir autorização ao salvar:");
        linhas.AddRange(restricoes.Select(r => "- " + r.Descricao));
      }
      if (alertas.Count > 0)
      {
        if (linhas.Count > 0) { linhas.Add(string.Empty); }
        linhas.AddRange(alertas);
      }
      if (linhas.Count > 0) { Toast_Mostrar(string.Join(Environment.NewLine, linhas)); }
    }

    /// <summary>
    /// Mostra o aviso no rodapé do formulário até o operador fechar.
    /// </summary>
    /// <param name="sTexto">Texto do aviso.</param>
    private void Toast_Mostrar(string sTexto)
    {
      // The close hint is added to every notice. The label click wired in Inicializar_Componentes
      // calls Toast_Limpar.
      labelControl_Toast.Text = sTexto + Environment.NewLine + "(clique para fechar)";
      labelControl_Toast.Visible = true;
    }

    /// <summary>
    /// Esconde o aviso do rodapé.
    /// </summary>
    private void Toast_Limpar()
    {
      // The text is emptied as well, so the hidden label keeps no old notice.
      labelControl_Toast.Visible = false;
      labelControl_Toast.Text = string.Empty;
    }

    /// <summary>
    /// Empacota o item para o formulário de edição. O pré-preço e o ajuste vêm do item lançado,
    /// ou do rascunho quando o item ainda não está no pedido.
    /// </summary>
    /// <param name="oItem">Item a empacotar.</param>
    /// <returns>Valores do item para a edição.</returns>
    private uscVenda_Item_Edicao.Valores_Item Valores(Pedido_Venda_Item oItem)
    {
      clsPedido_Venda_Item oLinha = oItem.Item;
      decimal oPrePreco;
      decimal oAjuste;
      if (myPedido.Itens.Itens.Contains(oItem))
      {
        myPedido.AZ_Pre_Preco(oItem, out oPrePreco, out oAjuste);
      }
      else
      {
        myPedido.AZ_Pre_Preco_Rascunho_Ler(oItem, myItem, out oPrePreco, out oAjuste);
      }
      // SubTotal is recomputed as Quantidade times Unitario and passed through
      // Venda_Arredondamento.Valor; for example, 3 × 12.50 gives 37.50 before rounding. For a kit
      // it uses the line's own Quantidade, not the parent quantity shown.
      uscVenda_Item_Edicao.Valores_Item Valores = new uscVenda_Item_Edicao.Valores_Item
      {
        Pre_Preco = oPrePreco, Ajuste_Percentual = oAjuste,
        Unitario_Liquido = Venda_Preco_Liquido.Liquido(oLinha.Unitario, oLinha.Fator_Liquidez),
        Fator_Liquidez = oLinha.Fator_Liquidez, Criticidade = oLinha.Criticidade,
        Fabrica_Data = oLinha.Data_Entrega_Fabrica == DateTime.MinValue || oLinha.Data_Entrega_Fabrica.Year <= 1900
          ? null : (DateTime?)oLinha.Data_Entrega_Fabrica.Date,
        Produto_ID = oLinha.Produto_ID,
        Produto_Codigo = oLinha.Produto_Codigo,
        Produto_Descricao = oLinha.Descricao_Produto,
        Produto_Unidade = oLinha.Produto_Unidade,
        Lista = int.TryParse(oLinha.Lista_Preco.Trim(), out int _l) ? (int?)_l : null,
        Preco_Lista = oLinha.Preco_Original,
        Quantidade = oLinha.Explosao_Chave.Trim() != string.Empty ? oLinha.Explosao_Quantidade_Pai : oLinha.Quantidade,
        Desconto_Percentual = myPedido.Percentual_Desconto_Item(oItem),
        Unitario = oLinha.Unitario,
        SubTotal = Venda_Arredondamento.Valor(oLinha.Quantidade * oLinha.Unitario),
        Entrega_Data = oLinha.Data_Entrega_Atual == DateTime.MinValue || oLinha.Data_Entrega_Atual.Year <= 1900
          ? null : (DateTime?)oLinha.Data_Entrega_Atual.Date,
        Pedido_Cliente = oLinha.Pedido_Cliente,
        Numero_Item_Pedido_Cliente = oLinha.Numero_Item_Pedido_Cliente,
        Almoxarifado_ID = oLinha.Almoxarifado_ID,
        Observacoes = oLinha.Observacoes,
        Quantidade_Kit = oLinha.Explosao_Chave.Trim() != string.Empty,
        Preco_Moeda = oLinha.Preco_Moeda_Estrangeira
      };
      return Valores;
    }

    /// <summary>
    /// Disposes the component container only when disposing from code, then lets the base control
    /// release itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: the header group on top, the edit panel beside a tab group whose preview
    /// and supply pages share the same area, the item grid below, the ribbon at the top, and the
    /// hidden notice docked at the bottom. Most buttons start disabled and the formation button
    /// hidden; Inicializar_Componentes sets their real state afterwards.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscPedido_Venda_Itens_Editor));
      layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
      textEdit_Condicao = new DevExpress.XtraEditors.TextEdit();
      textEdit_Movimento = new DevExpress.XtraEditors.TextEdit();
      textEdit_Total = new DevExpress.XtraEditors.TextEdit();
      panelControl_Edicao = new DevExpress.XtraEditors.PanelControl();
      panelControl_Previa = new DevExpress.XtraEditors.PanelControl();
      panelControl_Grade = new DevExpress.XtraEditors.PanelControl();
      panelControl_Fornecimentos = new DevExpress.XtraEditors.PanelControl();
      Root = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlGroup_Contexto = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Condicao = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Edicao = new DevExpress.XtraLayout.LayoutControlItem();
      tabbedControlGroup_Previa = new DevExpress.XtraLayout.TabbedControlGroup();
      layoutControlGroup_Previa = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem_Previa = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlGroup_Fornecimentos = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem_Fornecimentos = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem_Grade = new DevExpress.XtraLayout.LayoutControlItem();
      labelControl_Toast = new DevExpress.XtraEditors.LabelControl();
      ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
      barButtonItem_Produto_Descartavel = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Detalhar_Produto = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Resumo_Tributos = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Central_Produto = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Explodir_Estrutura = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Gerador_Produto = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Resumo_Saldos = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Desconto_Lote = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Avancado = new DevExpress.XtraBars.BarButtonItem();
      barButtonItem_Especifico_RalneRel_Formar_Preco = new DevExpress.XtraBars.BarButtonItem();
      ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
      ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
      layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)textEdit_Cliente.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Condicao.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Movimento.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Total.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)panelControl_Edicao).BeginInit();
      ((System.ComponentModel.ISupportInitialize)panelControl_Previa).BeginInit();
      ((System.ComponentModel.ISupportInitialize)panelControl_Grade).BeginInit();
      ((System.ComponentModel.ISupportInitialize)panelControl_Fornecimentos).BeginInit();
      ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Contexto).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Condicao).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Movimento).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Edicao).BeginInit();
      ((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Previa).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Previa).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Previa).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Fornecimentos).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Fornecimentos).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Grade).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
      SuspendLayout();
      //
      // layoutControl1
      //
      layoutControl1.Controls.Add(textEdit_Cliente);
      layoutControl1.Controls.Add(textEdit_Condicao);
      layoutControl1.Controls.Add(textEdit_Movimento);
      layoutControl1.Controls.Add(textEdit_Total);
      layoutControl1.Controls.Add(panelControl_Edicao);
      layoutControl1.Controls.Add(panelControl_Previa);
      layoutControl1.Controls.Add(panelControl_Grade);
      layoutControl1.Controls.Add(panelControl_Fornecimentos);
      layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      layoutControl1.Location = new System.Drawing.Point(0, 109);
      layoutControl1.Name = "layoutControl1";
      layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(434, 445, 650, 400);
      layoutControl1.Root = Root;
      layoutControl1.Size = new System.Drawing.Size(1280, 564);
      layoutControl1.TabIndex = 0;
      layoutControl1.Text = "layoutControl1";
      //
      // textEdit_Cliente
      //
      textEdit_Cliente.Location = new System.Drawing.Point(49, 28);
      textEdit_Cliente.Name = "textEdit_Cliente";
      textEdit_Cliente.Properties.ReadOnly = true;
      textEdit_Cliente.Size = new System.Drawing.Size(514, 20);
      textEdit_Cliente.StyleController = layoutControl1;
      textEdit_Cliente.TabIndex = 4;
      textEdit_Cliente.TabStop = false;
      //
      // textEdit_Condicao
      //
      textEdit_Condicao.Location = new System.Drawing.Point(620, 28);
      textEdit_Condicao.Name = "textEdit_Condicao";
      textEdit_Condicao.Properties.ReadOnly = true;
      textEdit_Condicao.Size = new System.Drawing.Size(243, 20);
      textEdit_Condicao.StyleController = layoutControl1;
      textEdit_Condicao.TabIndex = 5;
      textEdit_Condicao.TabStop = false;
      //
      // textEdit_Movimento
      //
      textEdit_Movimento.Location = new System.Drawing.Point(928, 28);
      textEdit_Movimento.Name = "textEdit_Movimento";
      textEdit_Movimento.Properties.ReadOnly = true;
      textEdit_Movimento.Size = new System.Drawing.Size(155, 20);
      textEdit_Movimento.StyleController = layoutControl1;
      textEdit_Movimento.TabIndex = 6;
      textEdit_Movimento.TabStop = false;
      //
      // textEdit_Total
      //
      textEdit_Total.Location = new System.Drawing.Point(1120, 28);
      textEdit_Total.Name = "textEdit_Total";
      textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
      textEdit_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      textEdit_Total.Properties.ReadOnly = true;
      textEdit_Total.Size = new System.Drawing.Size(153, 20);
      textEdit_Total.StyleController = layoutControl1;
      textEdit_Total.TabIndex = 7;
      textEdit_Total.TabStop = false;
      //
      // panelControl_Edicao
      //
      panelControl_Edicao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panelControl_Edicao.Location = new System.Drawing.Point(2, 57);
      panelControl_Edicao.Name = "panelControl_Edicao";
      panelControl_Edicao.Size = new System.Drawing.Size(888, 274);
      panelControl_Edicao.TabIndex = 8;
      //
      // panelControl_Previa
      //
      panelControl_Previa.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panelControl_Previa.Location = new System.Drawing.Point(897, 90);
      panelControl_Previa.Name = "panelControl_Previa";
      panelControl_Previa.Size = new System.Drawing.Size(378, 245);
      panelControl_Previa.TabIndex = 9;
      //
      // panelControl_Grade
      //
      panelControl_Grade.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panelControl_Grade.Location = new System.Drawing.Point(2, 342);
      panelControl_Grade.Name = "panelControl_Grade";
      panelControl_Grade.Size = new System.Drawing.Size(1276, 220);
      panelControl_Grade.TabIndex = 10;
      //
      // panelControl_Fornecimentos
      //
      panelControl_Fornecimentos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panelControl_Fornecimentos.Location = new System.Drawing.Point(897, 90);
      panelControl_Fornecimentos.Name = "panelControl_Fornecimentos";
      panelControl_Fornecimentos.Size = new System.Drawing.Size(378, 245);
      panelControl_Fornecimentos.TabIndex = 11;
      //
      // Root
      //
      Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      Root.GroupBordersVisible = false;
      Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutControlGroup_Contexto,
        layoutControlItem_Edicao,
        tabbedControlGroup_Previa,
        layoutControlItem_Grade});
      Root.Name = "Root";
      Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      Root.Size = new System.Drawing.Size(1280, 564);
      Root.TextVisible = false;
      //
      // layoutControlGroup_Contexto
      //
      layoutControlGroup_Contexto.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      layoutControlGroup_Contexto.AppearanceGroup.Options.UseFont = true;
      layoutControlGroup_Contexto.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutControlItem_Cliente,
        layoutControlItem_Condicao,
        layoutControlItem_Movimento,
        layoutControlItem_Total});
      layoutControlGroup_Contexto.Location = new System.Drawing.Point(0, 0);
      layoutControlGroup_Contexto.Name = "layoutControlGroup_Contexto";
      layoutControlGroup_Contexto.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      layoutControlGroup_Contexto.Size = new System.Drawing.Size(1280, 55);
      layoutControlGroup_Contexto.Text = "Pedido de Venda";
      //
      // layoutControlItem_Cliente
      //
      layoutControlItem_Cliente.Control = textEdit_Cliente;
      layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 0);
      layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
      layoutControlItem_Cliente.Size = new System.Drawing.Size(560, 24);
      layoutControlItem_Cliente.Text = "Cliente:";
      layoutControlItem_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      layoutControlItem_Cliente.TextSize = new System.Drawing.Size(37, 13);
      layoutControlItem_Cliente.TextToControlDistance = 5;
      //
      // layoutControlItem_Condicao
      //
      layoutControlItem_Condicao.Control = textEdit_Condicao;
      layoutControlItem_Condicao.Location = new System.Drawing.Point(560, 0);
      layoutControlItem_Condicao.Name = "layoutControlItem_Condicao";
      layoutControlItem_Condicao.Size = new System.Drawing.Size(300, 24);
      layoutControlItem_Condicao.Text = "Condição:";
      layoutControlItem_Condicao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      layoutControlItem_Condicao.TextSize = new System.Drawing.Size(48, 13);
      layoutControlItem_Condicao.TextToControlDistance = 5;
      //
      // layoutControlItem_Movimento
      //
      layoutControlItem_Movimento.Control = textEdit_Movimento;
      layoutControlItem_Movimento.Location = new System.Drawing.Point(860, 0);
      layoutControlItem_Movimento.Name = "layoutControlItem_Movimento";
      layoutControlItem_Movimento.Size = new System.Drawing.Size(220, 24);
      layoutControlItem_Movimento.Text = "Movimento:";
      layoutControlItem_Movimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      layoutControlItem_Movimento.TextSize = new System.Drawing.Size(56, 13);
      layoutControlItem_Movimento.TextToControlDistance = 5;
      //
      // layoutControlItem_Total
      //
      layoutControlItem_Total.Control = textEdit_Total;
      layoutControlItem_Total.Location = new System.Drawing.Point(1080, 0);
      layoutControlItem_Total.Name = "layoutControlItem_Total";
      layoutControlItem_Total.Size = new System.Drawing.Size(190, 24);
      layoutControlItem_Total.Text = "Total Produtos:";
      layoutControlItem_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      layoutControlItem_Total.TextSize = new System.Drawing.Size(28, 13);
      layoutControlItem_Total.TextToControlDistance = 5;
      //
      // layoutControlItem_Edicao
      //
      layoutControlItem_Edicao.Control = panelControl_Edicao;
      layoutControlItem_Edicao.Location = new System.Drawing.Point(0, 55);
      layoutControlItem_Edicao.MaxSize = new System.Drawing.Size(0, 278);
      layoutControlItem_Edicao.MinSize = new System.Drawing.Size(5, 278);
      layoutControlItem_Edicao.Name = "layoutControlItem_Edicao";
      layoutControlItem_Edicao.Size = new System.Drawing.Size(892, 285);
      layoutControlItem_Edicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem_Edicao.TextVisible = false;
      //
      // tabbedControlGroup_Previa
      //
      tabbedControlGroup_Previa.Location = new System.Drawing.Point(892, 55);
      tabbedControlGroup_Previa.Name = "tabbedControlGroup_Previa";
      tabbedControlGroup_Previa.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      tabbedControlGroup_Previa.SelectedTabPage = layoutControlGroup_Previa;
      tabbedControlGroup_Previa.Size = new System.Drawing.Size(388, 285);
      tabbedControlGroup_Previa.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutControlGroup_Previa,
        layoutControlGroup_Fornecimentos});
      //
      // layoutControlGroup_Previa
      //
      layoutControlGroup_Previa.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Previa.CaptionImageOptions.SvgImage");
      layoutControlGroup_Previa.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
      layoutControlGroup_Previa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutControlItem_Previa});
      layoutControlGroup_Previa.Location = new System.Drawing.Point(0, 0);
      layoutControlGroup_Previa.Name = "layoutControlGroup_Previa";
      layoutControlGroup_Previa.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      layoutControlGroup_Previa.Size = new System.Drawing.Size(382, 249);
      layoutControlGroup_Previa.Text = "Prévia do Item";
      //
      // layoutControlItem_Previa
      //
      layoutControlItem_Previa.Control = panelControl_Previa;
      layoutControlItem_Previa.Location = new System.Drawing.Point(0, 0);
      layoutControlItem_Previa.MaxSize = new System.Drawing.Size(382, 249);
      layoutControlItem_Previa.MinSize = new System.Drawing.Size(382, 249);
      layoutControlItem_Previa.Name = "layoutControlItem_Previa";
      layoutControlItem_Previa.Size = new System.Drawing.Size(382, 249);
      layoutControlItem_Previa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem_Previa.TextVisible = false;
      //
      // layoutControlGroup_Fornecimentos
      //
      layoutControlGroup_Fornecimentos.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_Fornecimentos.CaptionImageOptions.SvgImage");
      layoutControlGroup_Fornecimentos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
      layoutControlGroup_Fornecimentos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutControlItem_Fornecimentos});
      layoutControlGroup_Fornecimentos.Location = new System.Drawing.Point(0, 0);
      layoutControlGroup_Fornecimentos.Name = "layoutControlGroup_Fornecimentos";
      layoutControlGroup_Fornecimentos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      layoutControlGroup_Fornecimentos.Size = new System.Drawing.Size(382, 249);
      layoutControlGroup_Fornecimentos.Text = "Fornecimentos";
      //
      // layoutControlItem_Fornecimentos
      //
      layoutControlItem_Fornecimentos.Control = panelControl_Fornecimentos;
      layoutControlItem_Fornecimentos.Location = new System.Drawing.Point(0, 0);
      layoutControlItem_Fornecimentos.MaxSize = new System.Drawing.Size(0, 249);
      layoutControlItem_Fornecimentos.MinSize = new System.Drawing.Size(5, 249);
      layoutControlItem_Fornecimentos.Name = "layoutControlItem_Fornecimentos";
      layoutControlItem_Fornecimentos.Size = new System.Drawing.Size(382, 249);
      layoutControlItem_Fornecimentos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem_Fornecimentos.TextVisible = false;
      //
      // layoutControlItem_Grade
      //
      layoutControlItem_Grade.Control = panelControl_Grade;
      layoutControlItem_Grade.Location = new System.Drawing.Point(0, 340);
      layoutControlItem_Grade.Name = "layoutControlItem_Grade";
      layoutControlItem_Grade.Size = new System.Drawing.Size(1280, 224);
      layoutControlItem_Grade.TextVisible = false;
      //
      // labelControl_Toast
      //
      labelControl_Toast.Appearance.Options.UseTextOptions = true;
      labelControl_Toast.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      labelControl_Toast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControl_Toast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      labelControl_Toast.Dock = System.Windows.Forms.DockStyle.Bottom;
      labelControl_Toast.Location = new System.Drawing.Point(0, 673);
      labelControl_Toast.Name = "labelControl_Toast";
      labelControl_Toast.Padding = new System.Windows.Forms.Padding(6);
      labelControl_Toast.Size = new System.Drawing.Size(1280, 27);
      labelControl_Toast.TabIndex = 2;
      labelControl_Toast.Text = "##";
      labelControl_Toast.Visible = false;
      //
      // ribbonControl1
      //
      ribbonControl1.AllowMinimizeRibbon = false;
      ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
      ribbonControl1.ExpandCollapseItem.Id = 0;
      ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        ribbonControl1.ExpandCollapseItem,
        barButtonItem_Produto_Descartavel,
        barButtonItem_Detalhar_Produto,
        barButtonItem_Resumo_Tributos,
        barButtonItem_Central_Produto,
        barButtonItem_Explodir_Estrutura,
        barButtonItem_Gerador_Produto,
        barButtonItem_Resumo_Saldos,
        barButtonItem_Desconto_Lote,
        barButtonItem_Avancado,
        barButtonItem_Especifico_RalneRel_Formar_Preco});
      ribbonControl1.Location = new System.Drawing.Point(0, 0);
      ribbonControl1.MaxItemId = 13;
      ribbonControl1.Name = "ribbonControl1";
      ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
        ribbonPage1});
      ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
      ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
      ribbonControl1.ShowQatLocationSelector = false;
      ribbonControl1.ShowToolbarCustomizeItem = false;
      ribbonControl1.Size = new System.Drawing.Size(1280, 109);
      ribbonControl1.Toolbar.ShowCustomizeItem = false;
      ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
      //
      // barButtonItem_Produto_Descartavel
      //
      barButtonItem_Produto_Descartavel.Caption = "Produto Descartável (F6)";
      barButtonItem_Produto_Descartavel.Enabled = false;
      barButtonItem_Produto_Descartavel.Id = 1;
      barButtonItem_Produto_Descartavel.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Produto_Descartavel.ImageOptions.SvgImage");
      barButtonItem_Produto_Descartavel.Name = "barButtonItem_Produto_Descartavel";
      //
      // barButtonItem_Detalhar_Produto
      //
      barButtonItem_Detalhar_Produto.Caption = "Detalhar Produto";
      barButtonItem_Detalhar_Produto.Enabled = false;
      barButtonItem_Detalhar_Produto.Id = 2;
      barButtonItem_Detalhar_Produto.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Detalhar_Produto.ImageOptions.SvgImage");
      barButtonItem_Detalhar_Produto.Name = "barButtonItem_Detalhar_Produto";
      //
      // barButtonItem_Resumo_Tributos
      //
      barButtonItem_Resumo_Tributos.Caption = "Resumo Tributos";
      barButtonItem_Resumo_Tributos.Enabled = false;
      barButtonItem_Resumo_Tributos.Id = 3;
      barButtonItem_Resumo_Tributos.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Resumo_Tributos.ImageOptions.SvgImage");
      barButtonItem_Resumo_Tributos.Name = "barButtonItem_Resumo_Tributos";
      //
      // barButtonItem_Central_Produto
      //
      barButtonItem_Central_Produto.Caption = "Central de Informações";
      barButtonItem_Central_Produto.Enabled = false;
      barButtonItem_Central_Produto.Id = 12;
      barButtonItem_Central_Produto.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Central_Produto.ImageOptions.SvgImage");
      barButtonItem_Central_Produto.Name = "barButtonItem_Central_Produto";
      //
      // barButtonItem_Explodir_Estrutura
      //
      barButtonItem_Explodir_Estrutura.Caption = "Explodir Estrutura";
      barButtonItem_Explodir_Estrutura.Enabled = false;
      barButtonItem_Explodir_Estrutura.Id = 4;
      barButtonItem_Explodir_Estrutura.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Explodir_Estrutura.ImageOptions.SvgImage");
      barButtonItem_Explodir_Estrutura.Name = "barButtonItem_Explodir_Estrutura";
      //
      // barButtonItem_Gerador_Produto
      //
      barButtonItem_Gerador_Produto.Caption = "Gerador de Produto";
      barButtonItem_Gerador_Produto.Enabled = false;
      barButtonItem_Gerador_Produto.Id = 5;
      barButtonItem_Gerador_Produto.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Gerador_Produto.ImageOptions.SvgImage");
      barButtonItem_Gerador_Produto.Name = "barButtonItem_Gerador_Produto";
      //
      // barButtonItem_Resumo_Saldos
      //
      barButtonItem_Resumo_Saldos.Caption = "Resumo de Saldos";
      barButtonItem_Resumo_Saldos.Enabled = false;
      barButtonItem_Resumo_Saldos.Id = 7;
      barButtonItem_Resumo_Saldos.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Resumo_Saldos.ImageOptions.SvgImage");
      barButtonItem_Resumo_Saldos.Name = "barButtonItem_Resumo_Saldos";
      //
      // barButtonItem_Desconto_Lote
      //
      barButtonItem_Desconto_Lote.Caption = "Desconto em Lote";
      barButtonItem_Desconto_Lote.Id = 11;
      barButtonItem_Desconto_Lote.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Desconto_Lote.ImageOptions.SvgImage");
      barButtonItem_Desconto_Lote.Name = "barButtonItem_Desconto_Lote";
      //
      // barButtonItem_Avancado
      //
      barButtonItem_Avancado.ActAsDropDown = true;
      barButtonItem_Avancado.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      barButtonItem_Avancado.Caption = "Avançado";
      barButtonItem_Avancado.Id = 10;
      barButtonItem_Avancado.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Avancado.ImageOptions.SvgImage");
      barButtonItem_Avancado.Name = "barButtonItem_Avancado";
      //
      // barButtonItem_Especifico_RalneRel_Formar_Preco
      //
      barButtonItem_Especifico_RalneRel_Formar_Preco.Caption = "Formar Preço";
      barButtonItem_Especifico_RalneRel_Formar_Preco.Enabled = false;
      barButtonItem_Especifico_RalneRel_Formar_Preco.Id = 8;
      barButtonItem_Especifico_RalneRel_Formar_Preco.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Especifico_RalneRel_Formar_Preco.ImageOptions.SvgImage");
      barButtonItem_Especifico_RalneRel_Formar_Preco.Name = "barButtonItem_Especifico_RalneRel_Formar_Preco";
      barButtonItem_Especifico_RalneRel_Formar_Preco.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      //
      // ribbonPage1
      //
      ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
        ribbonPageGroup1,
        ribbonPageGroup2});
      ribbonPage1.Name = "ribbonPage1";
      ribbonPage1.Text = "Principal";
      //
      // ribbonPageGroup1
      //
      ribbonPageGroup1.ItemLinks.Add(barButtonItem_Produto_Descartavel);
      ribbonPageGroup1.ItemLinks.Add(barButtonItem_Detalhar_Produto);
      ribbonPageGroup1.ItemLinks.Add(barButtonItem_Explodir_Estrutura);
      ribbonPageGroup1.ItemLinks.Add(barButtonItem_Gerador_Produto);
      ribbonPageGroup1.ItemLinks.Add(barButtonItem_Especifico_RalneRel_Formar_Preco);
      ribbonPageGroup1.Name = "ribbonPageGroup1";
      ribbonPageGroup1.Text = "ribbonPageGroup1";
      //
      // ribbonPageGroup2
      //
      ribbonPageGroup2.ItemLinks.Add(barButtonItem_Resumo_Tributos);
      ribbonPageGroup2.ItemLinks.Add(barButtonItem_Central_Produto);
      ribbonPageGroup2.ItemLinks.Add(barButtonItem_Resumo_Saldos);
      ribbonPageGroup2.ItemLinks.Add(barButtonItem_Desconto_Lote);
      ribbonPageGroup2.ItemLinks.Add(barButtonItem_Avancado);
      ribbonPageGroup2.Name = "ribbonPageGroup2";
      ribbonPageGroup2.Text = "ribbonPageGroup2";
      //
      // uscPedido_Venda_Itens_Editor
      //
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(layoutControl1);
      Controls.Add(labelControl_Toast);
      Controls.Add(ribbonControl1);
      Name = "uscPedido_Venda_Itens_Editor";
      Size = new System.Drawing.Size(1280, 700);
      ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
      layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)textEdit_Cliente.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Condicao.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Movimento.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Total.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)panelControl_Edicao).EndInit();
      ((System.ComponentModel.ISupportInitialize)panelControl_Previa).EndInit();
      ((System.ComponentModel.ISupportInitialize)panelControl_Grade).EndInit();
      ((System.ComponentModel.ISupportInitialize)panelControl_Fornecimentos).EndInit();
      ((System.ComponentModel.ISupportInitialize)Root).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Contexto).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Condicao).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Movimento).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Edicao).EndInit();
      ((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Previa).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Previa).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Previa).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Fornecimentos).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Fornecimentos).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Grade).EndInit();
      ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
