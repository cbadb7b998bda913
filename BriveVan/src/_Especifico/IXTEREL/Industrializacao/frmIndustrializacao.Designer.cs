namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
  partial class frmIndustrializacao
  {
    private System.ComponentModel.IContainer components = null;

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
      this.groupControl_Cabecalho = new DevExpress.XtraEditors.GroupControl();
      this.labelControl_Numero = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Status = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Status = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Emissao = new DevExpress.XtraEditors.LabelControl();
      this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
      this.labelControl_Remessa = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Remessa = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Retorno = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Retorno = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Fornecedor = new DevExpress.XtraEditors.LabelControl();
      this.caltarixFiltro_Fornecedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
      this.labelControl_Previsao_Retorno = new DevExpress.XtraEditors.LabelControl();
      this.dateEdit_Previsao_Retorno = new DevExpress.XtraEditors.DateEdit();
      this.labelControl_Movimento_Saida = new DevExpress.XtraEditors.LabelControl();
      this.caltarixFiltro_Movimento_Saida = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
      this.labelControl_Movimento_Entrada = new DevExpress.XtraEditors.LabelControl();
      this.caltarixFiltro_Movimento_Entrada = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
      this.splitContainerControl_Itens = new DevExpress.XtraEditors.SplitContainerControl();
      this.groupControl_Itens = new DevExpress.XtraEditors.GroupControl();
      this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
      this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Item_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Item_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Item_Medida = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Item_Fisico = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Item_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Item_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemTextEdit_Item_Quantidade = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColumn_Item_Custo_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemTextEdit_Item_Custo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemTextEdit_Item_Texto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColumn_Item_Custo_Total = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Item_Peso_Total = new DevExpress.XtraGrid.Columns.GridColumn();
      this.panelControl_Itens_Adicionar = new DevExpress.XtraEditors.PanelControl();
      this.labelControl_Item_Produto = new DevExpress.XtraEditors.LabelControl();
      this.caltarixFiltro_Produto_Item = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
      this.labelControl_Item_Quantidade = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Item_Quantidade = new DevExpress.XtraEditors.TextEdit();
      this.simpleButton_Item_Adicionar = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButton_Item_Remover = new DevExpress.XtraEditors.SimpleButton();
      this.groupControl_Servicos = new DevExpress.XtraEditors.GroupControl();
      this.gridControl_Servicos = new DevExpress.XtraGrid.GridControl();
      this.gridView_Servicos = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Servico_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Servico_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Servico_Tratamento = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Servico_Peso = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Servico_Preco_Kg = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Servico_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Servico_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemTextEdit_Servico_Quantidade = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColumn_Servico_Custo_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemTextEdit_Servico_Custo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemTextEdit_Servico_Texto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemTextEdit_Servico_Peso = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemTextEdit_Servico_Preco_Kg = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColumn_Servico_Custo_Total = new DevExpress.XtraGrid.Columns.GridColumn();
      this.panelControl_Servicos_Adicionar = new DevExpress.XtraEditors.PanelControl();
      this.labelControl_Servico_Produto = new DevExpress.XtraEditors.LabelControl();
      this.caltarixFiltro_Produto_Servico = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
      this.labelControl_Servico_Custo = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Servico_Custo = new DevExpress.XtraEditors.TextEdit();
      this.simpleButton_Servico_Adicionar = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButton_Servico_Remover = new DevExpress.XtraEditors.SimpleButton();
      this.groupControl_Produto_Retorno = new DevExpress.XtraEditors.GroupControl();
      this.labelControl_Produto_Retorno = new DevExpress.XtraEditors.LabelControl();
      this.caltarixFiltro_Produto_Retorno = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
      this.labelControl_Quantidade_Prevista = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Quantidade_Prevista = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Peso_Total = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Peso_Total = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Custo_Total = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Custo_Total = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Custo_Unitario_Previsto = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Custo_Unitario_Previsto = new DevExpress.XtraEditors.TextEdit();
      this.groupControl_Resultado = new DevExpress.XtraEditors.GroupControl();
      this.labelControl_Quantidade_Retornada = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Quantidade_Retornada = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Quantidade_Cancelada = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Quantidade_Cancelada = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Custo_Unitario_Real = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Custo_Unitario_Real = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Usuario_Retorno = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Usuario_Retorno = new DevExpress.XtraEditors.TextEdit();
      this.labelControl_Observacao = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Observacao = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Cabecalho)).BeginInit();
      this.groupControl_Cabecalho.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Status.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Remessa.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao_Retorno.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao_Retorno.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens.Panel1)).BeginInit();
      this.splitContainerControl_Itens.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens.Panel2)).BeginInit();
      this.splitContainerControl_Itens.Panel2.SuspendLayout();
      this.splitContainerControl_Itens.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Itens)).BeginInit();
      this.groupControl_Itens.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Item_Quantidade)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Item_Custo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Item_Texto)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens_Adicionar)).BeginInit();
      this.panelControl_Itens_Adicionar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Item_Quantidade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Servicos)).BeginInit();
      this.groupControl_Servicos.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Servicos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Servicos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Servico_Quantidade)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Servico_Custo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Servico_Texto)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Servico_Peso)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Servico_Preco_Kg)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Servicos_Adicionar)).BeginInit();
      this.panelControl_Servicos_Adicionar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Servico_Custo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Produto_Retorno)).BeginInit();
      this.groupControl_Produto_Retorno.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Prevista.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso_Total.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo_Total.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo_Unitario_Previsto.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Resultado)).BeginInit();
      this.groupControl_Resultado.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Retornada.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Cancelada.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo_Unitario_Real.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario_Retorno.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacao.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // groupControl_Cabecalho
      // 
      this.groupControl_Cabecalho.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.groupControl_Cabecalho.AppearanceCaption.Options.UseFont = true;
      this.groupControl_Cabecalho.Controls.Add(this.labelControl_Numero);
      this.groupControl_Cabecalho.Controls.Add(this.textEdit_Numero);
      this.groupControl_Cabecalho.Controls.Add(this.labelControl_Status);
      this.groupControl_Cabecalho.Controls.Add(this.textEdit_Status);
      this.groupControl_Cabecalho.Controls.Add(this.labelControl_Emissao);
      this.groupControl_Cabecalho.Controls.Add(this.dateEdit_Emissao);
      this.groupControl_Cabecalho.Controls.Add(this.labelControl_Remessa);
      this.groupControl_Cabecalho.Controls.Add(this.textEdit_Remessa);
      this.groupControl_Cabecalho.Controls.Add(this.labelControl_Retorno);
      this.groupControl_Cabecalho.Controls.Add(this.textEdit_Retorno);
      this.groupControl_Cabecalho.Controls.Add(this.labelControl_Fornecedor);
      this.groupControl_Cabecalho.Controls.Add(this.caltarixFiltro_Fornecedor);
      this.groupControl_Cabecalho.Controls.Add(this.labelControl_Previsao_Retorno);
      this.groupControl_Cabecalho.Controls.Add(this.dateEdit_Previsao_Retorno);
      this.groupControl_Cabecalho.Controls.Add(this.labelControl_Movimento_Saida);
      this.groupControl_Cabecalho.Controls.Add(this.caltarixFiltro_Movimento_Saida);
      this.groupControl_Cabecalho.Controls.Add(this.labelControl_Movimento_Entrada);
      this.groupControl_Cabecalho.Controls.Add(this.caltarixFiltro_Movimento_Entrada);
      this.groupControl_Cabecalho.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupControl_Cabecalho.Location = new System.Drawing.Point(0, 0);
      this.groupControl_Cabecalho.Name = "groupControl_Cabecalho";
      this.groupControl_Cabecalho.Size = new System.Drawing.Size(1000, 112);
      this.groupControl_Cabecalho.TabIndex = 0;
      this.groupControl_Cabecalho.Text = "Processo";
      // 
      // labelControl_Numero
      // 
      this.labelControl_Numero.Location = new System.Drawing.Point(10, 31);
      this.labelControl_Numero.Name = "labelControl_Numero";
      this.labelControl_Numero.Size = new System.Drawing.Size(41, 13);
      this.labelControl_Numero.TabIndex = 0;
      this.labelControl_Numero.Text = "Número:";
      // 
      // textEdit_Numero
      // 
      this.textEdit_Numero.Location = new System.Drawing.Point(62, 28);
      this.textEdit_Numero.Name = "textEdit_Numero";
      this.textEdit_Numero.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
      this.textEdit_Numero.Properties.Appearance.Options.UseFont = true;
      this.textEdit_Numero.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
      this.textEdit_Numero.Properties.AppearanceReadOnly.Options.UseFont = true;
      this.textEdit_Numero.Size = new System.Drawing.Size(100, 20);
      this.textEdit_Numero.TabIndex = 1;
      // 
      // labelControl_Status
      // 
      this.labelControl_Status.Location = new System.Drawing.Point(178, 31);
      this.labelControl_Status.Name = "labelControl_Status";
      this.labelControl_Status.Size = new System.Drawing.Size(35, 13);
      this.labelControl_Status.TabIndex = 2;
      this.labelControl_Status.Text = "Status:";
      // 
      // textEdit_Status
      // 
      this.textEdit_Status.Location = new System.Drawing.Point(222, 28);
      this.textEdit_Status.Name = "textEdit_Status";
      this.textEdit_Status.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
      this.textEdit_Status.Properties.Appearance.Options.UseFont = true;
      this.textEdit_Status.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
      this.textEdit_Status.Properties.AppearanceReadOnly.Options.UseFont = true;
      this.textEdit_Status.Size = new System.Drawing.Size(201, 20);
      this.textEdit_Status.TabIndex = 3;
      // 
      // labelControl_Emissao
      // 
      this.labelControl_Emissao.Location = new System.Drawing.Point(437, 31);
      this.labelControl_Emissao.Name = "labelControl_Emissao";
      this.labelControl_Emissao.Size = new System.Drawing.Size(42, 13);
      this.labelControl_Emissao.TabIndex = 4;
      this.labelControl_Emissao.Text = "Emissão:";
      // 
      // dateEdit_Emissao
      // 
      this.dateEdit_Emissao.EditValue = null;
      this.dateEdit_Emissao.Location = new System.Drawing.Point(485, 30);
      this.dateEdit_Emissao.Name = "dateEdit_Emissao";
      this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit_Emissao.Size = new System.Drawing.Size(110, 20);
      this.dateEdit_Emissao.TabIndex = 5;
      // 
      // labelControl_Remessa
      // 
      this.labelControl_Remessa.Location = new System.Drawing.Point(612, 31);
      this.labelControl_Remessa.Name = "labelControl_Remessa";
      this.labelControl_Remessa.Size = new System.Drawing.Size(47, 13);
      this.labelControl_Remessa.TabIndex = 6;
      this.labelControl_Remessa.Text = "Remessa:";
      // 
      // textEdit_Remessa
      // 
      this.textEdit_Remessa.Location = new System.Drawing.Point(665, 30);
      this.textEdit_Remessa.Name = "textEdit_Remessa";
      this.textEdit_Remessa.Size = new System.Drawing.Size(120, 20);
      this.textEdit_Remessa.TabIndex = 7;
      // 
      // labelControl_Retorno
      // 
      this.labelControl_Retorno.Location = new System.Drawing.Point(805, 31);
      this.labelControl_Retorno.Name = "labelControl_Retorno";
      this.labelControl_Retorno.Size = new System.Drawing.Size(43, 13);
      this.labelControl_Retorno.TabIndex = 8;
      this.labelControl_Retorno.Text = "Retorno:";
      // 
      // textEdit_Retorno
      // 
      this.textEdit_Retorno.Location = new System.Drawing.Point(863, 28);
      this.textEdit_Retorno.Name = "textEdit_Retorno";
      this.textEdit_Retorno.Size = new System.Drawing.Size(132, 20);
      this.textEdit_Retorno.TabIndex = 9;
      // 
      // labelControl_Fornecedor
      // 
      this.labelControl_Fornecedor.Location = new System.Drawing.Point(10, 58);
      this.labelControl_Fornecedor.Name = "labelControl_Fornecedor";
      this.labelControl_Fornecedor.Size = new System.Drawing.Size(59, 13);
      this.labelControl_Fornecedor.TabIndex = 10;
      this.labelControl_Fornecedor.Text = "Fornecedor:";
      // 
      // caltarixFiltro_Fornecedor
      // 
      this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
      this.caltarixFiltro_Fornecedor.Location = new System.Drawing.Point(125, 55);
      this.caltarixFiltro_Fornecedor.Margin = new System.Windows.Forms.Padding(2);
      this.caltarixFiltro_Fornecedor.Name = "caltarixFiltro_Fornecedor";
      this.caltarixFiltro_Fornecedor.Size = new System.Drawing.Size(660, 20);
      this.caltarixFiltro_Fornecedor.TabIndex = 11;
      // 
      // labelControl_Previsao_Retorno
      // 
      this.labelControl_Previsao_Retorno.Location = new System.Drawing.Point(803, 57);
      this.labelControl_Previsao_Retorno.Name = "labelControl_Previsao_Retorno";
      this.labelControl_Previsao_Retorno.Size = new System.Drawing.Size(45, 13);
      this.labelControl_Previsao_Retorno.TabIndex = 16;
      this.labelControl_Previsao_Retorno.Text = "Previsão:";
      // 
      // dateEdit_Previsao_Retorno
      // 
      this.dateEdit_Previsao_Retorno.EditValue = null;
      this.dateEdit_Previsao_Retorno.Location = new System.Drawing.Point(863, 54);
      this.dateEdit_Previsao_Retorno.Name = "dateEdit_Previsao_Retorno";
      this.dateEdit_Previsao_Retorno.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit_Previsao_Retorno.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit_Previsao_Retorno.Size = new System.Drawing.Size(132, 20);
      this.dateEdit_Previsao_Retorno.TabIndex = 17;
      // 
      // labelControl_Movimento_Saida
      // 
      this.labelControl_Movimento_Saida.Location = new System.Drawing.Point(10, 85);
      this.labelControl_Movimento_Saida.Name = "labelControl_Movimento_Saida";
      this.labelControl_Movimento_Saida.Size = new System.Drawing.Size(99, 13);
      this.labelControl_Movimento_Saida.TabIndex = 12;
      this.labelControl_Movimento_Saida.Text = "Movimento de saída:";
      // 
      // caltarixFiltro_Movimento_Saida
      // 
      this.caltarixFiltro_Movimento_Saida.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Movimentos_Todos;
      this.caltarixFiltro_Movimento_Saida.CALTARIX_Permitir_Opcao_Buscar = true;
      this.caltarixFiltro_Movimento_Saida.CALTARIX_Permitir_Opcao_Todos = true;
      this.caltarixFiltro_Movimento_Saida.CALTARIX_ReadOnly = false;
      this.caltarixFiltro_Movimento_Saida.CALTARIX_Tipo_Movimento = null;
      this.caltarixFiltro_Movimento_Saida.Location = new System.Drawing.Point(125, 82);
      this.caltarixFiltro_Movimento_Saida.Margin = new System.Windows.Forms.Padding(2);
      this.caltarixFiltro_Movimento_Saida.Name = "caltarixFiltro_Movimento_Saida";
      this.caltarixFiltro_Movimento_Saida.Size = new System.Drawing.Size(372, 20);
      this.caltarixFiltro_Movimento_Saida.TabIndex = 13;
      // 
      // labelControl_Movimento_Entrada
      // 
      this.labelControl_Movimento_Entrada.Location = new System.Drawing.Point(502, 85);
      this.labelControl_Movimento_Entrada.Name = "labelControl_Movimento_Entrada";
      this.labelControl_Movimento_Entrada.Size = new System.Drawing.Size(112, 13);
      this.labelControl_Movimento_Entrada.TabIndex = 14;
      this.labelControl_Movimento_Entrada.Text = "Movimento de entrada:";
      // 
      // caltarixFiltro_Movimento_Entrada
      // 
      this.caltarixFiltro_Movimento_Entrada.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Movimentos_Todos;
      this.caltarixFiltro_Movimento_Entrada.CALTARIX_Permitir_Opcao_Buscar = true;
      this.caltarixFiltro_Movimento_Entrada.CALTARIX_Permitir_Opcao_Todos = true;
      this.caltarixFiltro_Movimento_Entrada.CALTARIX_ReadOnly = false;
      this.caltarixFiltro_Movimento_Entrada.CALTARIX_Tipo_Movimento = null;
      this.caltarixFiltro_Movimento_Entrada.Location = new System.Drawing.Point(619, 82);
      this.caltarixFiltro_Movimento_Entrada.Margin = new System.Windows.Forms.Padding(2);
      this.caltarixFiltro_Movimento_Entrada.Name = "caltarixFiltro_Movimento_Entrada";
      this.caltarixFiltro_Movimento_Entrada.Size = new System.Drawing.Size(376, 20);
      this.caltarixFiltro_Movimento_Entrada.TabIndex = 15;
      // 
      // splitContainerControl_Itens
      // 
      this.splitContainerControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerControl_Itens.Horizontal = false;
      this.splitContainerControl_Itens.Location = new System.Drawing.Point(0, 112);
      this.splitContainerControl_Itens.Name = "splitContainerControl_Itens";
      this.splitContainerControl_Itens.Panel1.Controls.Add(this.groupControl_Itens);
      this.splitContainerControl_Itens.Panel1.Text = "Panel1";
      this.splitContainerControl_Itens.Panel2.Controls.Add(this.groupControl_Servicos);
      this.splitContainerControl_Itens.Panel2.Text = "Panel2";
      this.splitContainerControl_Itens.Size = new System.Drawing.Size(1000, 360);
      this.splitContainerControl_Itens.SplitterPosition = 220;
      this.splitContainerControl_Itens.TabIndex = 1;
      this.splitContainerControl_Itens.Text = "splitContainerControl_Itens";
      // 
      // groupControl_Itens
      // 
      this.groupControl_Itens.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.groupControl_Itens.AppearanceCaption.Options.UseFont = true;
      this.groupControl_Itens.Controls.Add(this.gridControl_Itens);
      this.groupControl_Itens.Controls.Add(this.panelControl_Itens_Adicionar);
      this.groupControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl_Itens.Location = new System.Drawing.Point(0, 0);
      this.groupControl_Itens.Name = "groupControl_Itens";
      this.groupControl_Itens.Size = new System.Drawing.Size(1000, 220);
      this.groupControl_Itens.TabIndex = 0;
      this.groupControl_Itens.Text = "Itens Remetidos ao Fornecedor";
      // 
      // gridControl_Itens
      // 
      this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Itens.Location = new System.Drawing.Point(2, 57);
      this.gridControl_Itens.MainView = this.gridView_Itens;
      this.gridControl_Itens.Name = "gridControl_Itens";
      this.gridControl_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_Item_Quantidade,
            this.repositoryItemTextEdit_Item_Custo,
            this.repositoryItemTextEdit_Item_Texto});
      this.gridControl_Itens.Size = new System.Drawing.Size(996, 161);
      this.gridControl_Itens.TabIndex = 1;
      this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
      // 
      // gridView_Itens
      // 
      this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Item_Codigo,
            this.gridColumn_Item_Descricao,
            this.gridColumn_Item_Medida,
            this.gridColumn_Item_Fisico,
            this.gridColumn_Item_Unidade,
            this.gridColumn_Item_Quantidade,
            this.gridColumn_Item_Custo_Unitario,
            this.gridColumn_Item_Custo_Total,
            this.gridColumn_Item_Peso_Total});
      this.gridView_Itens.GridControl = this.gridControl_Itens;
      this.gridView_Itens.Name = "gridView_Itens";
      this.gridView_Itens.OptionsView.ShowFooter = true;
      this.gridView_Itens.OptionsView.ShowGroupPanel = false;
      // 
      // gridColumn_Item_Codigo
      // 
      this.gridColumn_Item_Codigo.Caption = "Código";
      this.gridColumn_Item_Codigo.FieldName = "Codigo";
      this.gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
      this.gridColumn_Item_Codigo.OptionsColumn.FixedWidth = true;
      this.gridColumn_Item_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Codigo", "{0:N0}")});
      this.gridColumn_Item_Codigo.Visible = true;
      this.gridColumn_Item_Codigo.VisibleIndex = 0;
      this.gridColumn_Item_Codigo.Width = 65;
      // 
      // gridColumn_Item_Descricao
      // 
      this.gridColumn_Item_Descricao.Caption = "Descrição";
      this.gridColumn_Item_Descricao.FieldName = "Descricao";
      this.gridColumn_Item_Descricao.Name = "gridColumn_Item_Descricao";
      this.gridColumn_Item_Descricao.Visible = true;
      this.gridColumn_Item_Descricao.VisibleIndex = 1;
      this.gridColumn_Item_Descricao.Width = 300;
      // 
      // gridColumn_Item_Medida
      // 
      this.gridColumn_Item_Medida.Caption = "Medida";
      this.gridColumn_Item_Medida.ColumnEdit = this.repositoryItemTextEdit_Item_Texto;
      this.gridColumn_Item_Medida.FieldName = "Medida";
      this.gridColumn_Item_Medida.Name = "gridColumn_Item_Medida";
      this.gridColumn_Item_Medida.Visible = true;
      this.gridColumn_Item_Medida.VisibleIndex = 2;
      this.gridColumn_Item_Medida.Width = 100;
      // 
      // gridColumn_Item_Fisico
      // 
      this.gridColumn_Item_Fisico.Caption = "Físico";
      this.gridColumn_Item_Fisico.ColumnEdit = this.repositoryItemTextEdit_Item_Texto;
      this.gridColumn_Item_Fisico.FieldName = "Fisico";
      this.gridColumn_Item_Fisico.Name = "gridColumn_Item_Fisico";
      this.gridColumn_Item_Fisico.Visible = true;
      this.gridColumn_Item_Fisico.VisibleIndex = 3;
      this.gridColumn_Item_Fisico.Width = 100;
      // 
      // repositoryItemTextEdit_Item_Texto
      // 
      this.repositoryItemTextEdit_Item_Texto.AutoHeight = false;
      this.repositoryItemTextEdit_Item_Texto.MaxLength = 50;
      this.repositoryItemTextEdit_Item_Texto.Name = "repositoryItemTextEdit_Item_Texto";
      // 
      // gridColumn_Item_Unidade
      // 
      this.gridColumn_Item_Unidade.Caption = "Un";
      this.gridColumn_Item_Unidade.FieldName = "Unidade";
      this.gridColumn_Item_Unidade.Name = "gridColumn_Item_Unidade";
      this.gridColumn_Item_Unidade.MinWidth = 50;
      this.gridColumn_Item_Unidade.OptionsColumn.FixedWidth = true;
      this.gridColumn_Item_Unidade.Visible = true;
      this.gridColumn_Item_Unidade.VisibleIndex = 4;
      this.gridColumn_Item_Unidade.Width = 50;
      // 
      // gridColumn_Item_Quantidade
      // 
      this.gridColumn_Item_Quantidade.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Item_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Item_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Item_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Item_Quantidade.Caption = "Qtde";
      this.gridColumn_Item_Quantidade.ColumnEdit = this.repositoryItemTextEdit_Item_Quantidade;
      this.gridColumn_Item_Quantidade.DisplayFormat.FormatString = "N3";
      this.gridColumn_Item_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Item_Quantidade.FieldName = "Quantidade";
      this.gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
      this.gridColumn_Item_Quantidade.OptionsColumn.FixedWidth = true;
      this.gridColumn_Item_Quantidade.Visible = true;
      this.gridColumn_Item_Quantidade.VisibleIndex = 5;
      this.gridColumn_Item_Quantidade.Width = 75;
      // 
      // repositoryItemTextEdit_Item_Quantidade
      // 
      this.repositoryItemTextEdit_Item_Quantidade.AutoHeight = false;
      this.repositoryItemTextEdit_Item_Quantidade.Name = "repositoryItemTextEdit_Item_Quantidade";
      // 
      // gridColumn_Item_Custo_Unitario
      // 
      this.gridColumn_Item_Custo_Unitario.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Item_Custo_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Item_Custo_Unitario.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Item_Custo_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Item_Custo_Unitario.Caption = "Custo Unitário";
      this.gridColumn_Item_Custo_Unitario.ColumnEdit = this.repositoryItemTextEdit_Item_Custo;
      this.gridColumn_Item_Custo_Unitario.DisplayFormat.FormatString = "N4";
      this.gridColumn_Item_Custo_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Item_Custo_Unitario.FieldName = "Custo_Unitario";
      this.gridColumn_Item_Custo_Unitario.Name = "gridColumn_Item_Custo_Unitario";
      this.gridColumn_Item_Custo_Unitario.OptionsColumn.FixedWidth = true;
      this.gridColumn_Item_Custo_Unitario.Visible = true;
      this.gridColumn_Item_Custo_Unitario.VisibleIndex = 6;
      this.gridColumn_Item_Custo_Unitario.Width = 85;
      // 
      // repositoryItemTextEdit_Item_Custo
      // 
      this.repositoryItemTextEdit_Item_Custo.AutoHeight = false;
      this.repositoryItemTextEdit_Item_Custo.Name = "repositoryItemTextEdit_Item_Custo";
      // 
      // gridColumn_Item_Custo_Total
      // 
      this.gridColumn_Item_Custo_Total.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Item_Custo_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Item_Custo_Total.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Item_Custo_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Item_Custo_Total.Caption = "Custo Total";
      this.gridColumn_Item_Custo_Total.DisplayFormat.FormatString = "{0:C2}";
      this.gridColumn_Item_Custo_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Item_Custo_Total.FieldName = "Custo_Total";
      this.gridColumn_Item_Custo_Total.Name = "gridColumn_Item_Custo_Total";
      this.gridColumn_Item_Custo_Total.OptionsColumn.FixedWidth = true;
      this.gridColumn_Item_Custo_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Total", "{0:C2}")});
      this.gridColumn_Item_Custo_Total.OptionsColumn.AllowEdit = false;
      this.gridColumn_Item_Custo_Total.Visible = true;
      this.gridColumn_Item_Custo_Total.VisibleIndex = 7;
      this.gridColumn_Item_Custo_Total.Width = 90;
      // 
      // gridColumn_Item_Peso_Total
      // 
      this.gridColumn_Item_Peso_Total.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Item_Peso_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Item_Peso_Total.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Item_Peso_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Item_Peso_Total.Caption = "Peso Líquido Total";
      this.gridColumn_Item_Peso_Total.DisplayFormat.FormatString = "{0:N3}";
      this.gridColumn_Item_Peso_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Item_Peso_Total.FieldName = "Peso_Liquido_Total";
      this.gridColumn_Item_Peso_Total.Name = "gridColumn_Item_Peso_Total";
      this.gridColumn_Item_Peso_Total.OptionsColumn.FixedWidth = true;
      this.gridColumn_Item_Peso_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Liquido_Total", "{0:N3}")});
      this.gridColumn_Item_Peso_Total.OptionsColumn.AllowEdit = false;
      this.gridColumn_Item_Peso_Total.Visible = true;
      this.gridColumn_Item_Peso_Total.VisibleIndex = 8;
      this.gridColumn_Item_Peso_Total.Width = 85;
      // 
      // panelControl_Itens_Adicionar
      // 
      this.panelControl_Itens_Adicionar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl_Itens_Adicionar.Controls.Add(this.labelControl_Item_Produto);
      this.panelControl_Itens_Adicionar.Controls.Add(this.caltarixFiltro_Produto_Item);
      this.panelControl_Itens_Adicionar.Controls.Add(this.labelControl_Item_Quantidade);
      this.panelControl_Itens_Adicionar.Controls.Add(this.textEdit_Item_Quantidade);
      this.panelControl_Itens_Adicionar.Controls.Add(this.simpleButton_Item_Adicionar);
      this.panelControl_Itens_Adicionar.Controls.Add(this.simpleButton_Item_Remover);
      this.panelControl_Itens_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl_Itens_Adicionar.Location = new System.Drawing.Point(2, 23);
      this.panelControl_Itens_Adicionar.Name = "panelControl_Itens_Adicionar";
      this.panelControl_Itens_Adicionar.Size = new System.Drawing.Size(996, 34);
      this.panelControl_Itens_Adicionar.TabIndex = 0;
      // 
      // labelControl_Item_Produto
      // 
      this.labelControl_Item_Produto.Location = new System.Drawing.Point(8, 10);
      this.labelControl_Item_Produto.Name = "labelControl_Item_Produto";
      this.labelControl_Item_Produto.Size = new System.Drawing.Size(42, 13);
      this.labelControl_Item_Produto.TabIndex = 0;
      this.labelControl_Item_Produto.Text = "Produto:";
      // 
      // caltarixFiltro_Produto_Item
      // 
      this.caltarixFiltro_Produto_Item.CALTARIX_Produto = null;
      this.caltarixFiltro_Produto_Item.CALTARIX_ReadOnly = false;
      this.caltarixFiltro_Produto_Item.Location = new System.Drawing.Point(60, 7);
      this.caltarixFiltro_Produto_Item.Name = "caltarixFiltro_Produto_Item";
      this.caltarixFiltro_Produto_Item.Size = new System.Drawing.Size(520, 21);
      this.caltarixFiltro_Produto_Item.TabIndex = 1;
      // 
      // labelControl_Item_Quantidade
      // 
      this.labelControl_Item_Quantidade.Location = new System.Drawing.Point(592, 10);
      this.labelControl_Item_Quantidade.Name = "labelControl_Item_Quantidade";
      this.labelControl_Item_Quantidade.Size = new System.Drawing.Size(28, 13);
      this.labelControl_Item_Quantidade.TabIndex = 2;
      this.labelControl_Item_Quantidade.Text = "Qtde:";
      // 
      // textEdit_Item_Quantidade
      // 
      this.textEdit_Item_Quantidade.Location = new System.Drawing.Point(628, 7);
      this.textEdit_Item_Quantidade.Name = "textEdit_Item_Quantidade";
      this.textEdit_Item_Quantidade.Size = new System.Drawing.Size(100, 20);
      this.textEdit_Item_Quantidade.TabIndex = 3;
      // 
      // simpleButton_Item_Adicionar
      // 
      this.simpleButton_Item_Adicionar.Location = new System.Drawing.Point(740, 5);
      this.simpleButton_Item_Adicionar.Name = "simpleButton_Item_Adicionar";
      this.simpleButton_Item_Adicionar.Size = new System.Drawing.Size(90, 24);
      this.simpleButton_Item_Adicionar.TabIndex = 4;
      this.simpleButton_Item_Adicionar.Text = "Adicionar";
      // 
      // simpleButton_Item_Remover
      // 
      this.simpleButton_Item_Remover.Location = new System.Drawing.Point(836, 5);
      this.simpleButton_Item_Remover.Name = "simpleButton_Item_Remover";
      this.simpleButton_Item_Remover.Size = new System.Drawing.Size(90, 24);
      this.simpleButton_Item_Remover.TabIndex = 5;
      this.simpleButton_Item_Remover.Text = "Remover";
      // 
      // groupControl_Servicos
      // 
      this.groupControl_Servicos.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.groupControl_Servicos.AppearanceCaption.Options.UseFont = true;
      this.groupControl_Servicos.Controls.Add(this.gridControl_Servicos);
      this.groupControl_Servicos.Controls.Add(this.panelControl_Servicos_Adicionar);
      this.groupControl_Servicos.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl_Servicos.Location = new System.Drawing.Point(0, 0);
      this.groupControl_Servicos.Name = "groupControl_Servicos";
      this.groupControl_Servicos.Size = new System.Drawing.Size(1000, 130);
      this.groupControl_Servicos.TabIndex = 0;
      this.groupControl_Servicos.Text = "Serviços Cobrados pelo Fornecedor";
      // 
      // gridControl_Servicos
      // 
      this.gridControl_Servicos.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Servicos.Location = new System.Drawing.Point(2, 57);
      this.gridControl_Servicos.MainView = this.gridView_Servicos;
      this.gridControl_Servicos.Name = "gridControl_Servicos";
      this.gridControl_Servicos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_Servico_Quantidade,
            this.repositoryItemTextEdit_Servico_Custo,
            this.repositoryItemTextEdit_Servico_Texto,
            this.repositoryItemTextEdit_Servico_Peso,
            this.repositoryItemTextEdit_Servico_Preco_Kg});
      this.gridControl_Servicos.Size = new System.Drawing.Size(996, 71);
      this.gridControl_Servicos.TabIndex = 1;
      this.gridControl_Servicos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Servicos});
      // 
      // gridView_Servicos
      // 
      this.gridView_Servicos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Servico_Codigo,
            this.gridColumn_Servico_Descricao,
            this.gridColumn_Servico_Tratamento,
            this.gridColumn_Servico_Unidade,
            this.gridColumn_Servico_Quantidade,
            this.gridColumn_Servico_Peso,
            this.gridColumn_Servico_Preco_Kg,
            this.gridColumn_Servico_Custo_Unitario,
            this.gridColumn_Servico_Custo_Total});
      this.gridView_Servicos.GridControl = this.gridControl_Servicos;
      this.gridView_Servicos.Name = "gridView_Servicos";
      this.gridView_Servicos.OptionsView.ShowFooter = true;
      this.gridView_Servicos.OptionsView.ShowGroupPanel = false;
      // 
      // gridColumn_Servico_Codigo
      // 
      this.gridColumn_Servico_Codigo.Caption = "Código";
      this.gridColumn_Servico_Codigo.FieldName = "Codigo";
      this.gridColumn_Servico_Codigo.Name = "gridColumn_Servico_Codigo";
      this.gridColumn_Servico_Codigo.OptionsColumn.FixedWidth = true;
      this.gridColumn_Servico_Codigo.Visible = true;
      this.gridColumn_Servico_Codigo.VisibleIndex = 0;
      this.gridColumn_Servico_Codigo.Width = 65;
      // 
      // gridColumn_Servico_Descricao
      // 
      this.gridColumn_Servico_Descricao.Caption = "Serviço";
      this.gridColumn_Servico_Descricao.FieldName = "Descricao";
      this.gridColumn_Servico_Descricao.Name = "gridColumn_Servico_Descricao";
      this.gridColumn_Servico_Descricao.Visible = true;
      this.gridColumn_Servico_Descricao.VisibleIndex = 1;
      this.gridColumn_Servico_Descricao.Width = 300;
      // 
      // gridColumn_Servico_Tratamento
      // 
      this.gridColumn_Servico_Tratamento.Caption = "Tratamento";
      this.gridColumn_Servico_Tratamento.ColumnEdit = this.repositoryItemTextEdit_Servico_Texto;
      this.gridColumn_Servico_Tratamento.FieldName = "Tratamento";
      this.gridColumn_Servico_Tratamento.Name = "gridColumn_Servico_Tratamento";
      this.gridColumn_Servico_Tratamento.Visible = true;
      this.gridColumn_Servico_Tratamento.VisibleIndex = 2;
      this.gridColumn_Servico_Tratamento.Width = 130;
      // 
      // repositoryItemTextEdit_Servico_Texto
      // 
      this.repositoryItemTextEdit_Servico_Texto.AutoHeight = false;
      this.repositoryItemTextEdit_Servico_Texto.MaxLength = 50;
      this.repositoryItemTextEdit_Servico_Texto.Name = "repositoryItemTextEdit_Servico_Texto";
      // 
      // gridColumn_Servico_Unidade
      // 
      this.gridColumn_Servico_Unidade.Caption = "Un";
      this.gridColumn_Servico_Unidade.FieldName = "Unidade";
      this.gridColumn_Servico_Unidade.Name = "gridColumn_Servico_Unidade";
      this.gridColumn_Servico_Unidade.MinWidth = 50;
      this.gridColumn_Servico_Unidade.OptionsColumn.FixedWidth = true;
      this.gridColumn_Servico_Unidade.Visible = true;
      this.gridColumn_Servico_Unidade.VisibleIndex = 3;
      this.gridColumn_Servico_Unidade.Width = 50;
      // 
      // gridColumn_Servico_Quantidade
      // 
      this.gridColumn_Servico_Quantidade.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Servico_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Servico_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Servico_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Servico_Quantidade.Caption = "Qtde";
      this.gridColumn_Servico_Quantidade.ColumnEdit = this.repositoryItemTextEdit_Servico_Quantidade;
      this.gridColumn_Servico_Quantidade.DisplayFormat.FormatString = "N3";
      this.gridColumn_Servico_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Servico_Quantidade.FieldName = "Quantidade";
      this.gridColumn_Servico_Quantidade.Name = "gridColumn_Servico_Quantidade";
      this.gridColumn_Servico_Quantidade.OptionsColumn.FixedWidth = true;
      this.gridColumn_Servico_Quantidade.Visible = true;
      this.gridColumn_Servico_Quantidade.VisibleIndex = 4;
      this.gridColumn_Servico_Quantidade.Width = 70;
      // 
      // repositoryItemTextEdit_Servico_Quantidade
      // 
      this.repositoryItemTextEdit_Servico_Quantidade.AutoHeight = false;
      this.repositoryItemTextEdit_Servico_Quantidade.Name = "repositoryItemTextEdit_Servico_Quantidade";
      // 
      // gridColumn_Servico_Peso
      // 
      this.gridColumn_Servico_Peso.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Servico_Peso.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Servico_Peso.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Servico_Peso.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Servico_Peso.Caption = "Peso (kg)";
      this.gridColumn_Servico_Peso.ColumnEdit = this.repositoryItemTextEdit_Servico_Peso;
      this.gridColumn_Servico_Peso.DisplayFormat.FormatString = "N3";
      this.gridColumn_Servico_Peso.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Servico_Peso.FieldName = "Peso";
      this.gridColumn_Servico_Peso.Name = "gridColumn_Servico_Peso";
      this.gridColumn_Servico_Peso.OptionsColumn.FixedWidth = true;
      this.gridColumn_Servico_Peso.Visible = true;
      this.gridColumn_Servico_Peso.VisibleIndex = 5;
      this.gridColumn_Servico_Peso.Width = 80;
      // 
      // repositoryItemTextEdit_Servico_Peso
      // 
      this.repositoryItemTextEdit_Servico_Peso.AutoHeight = false;
      this.repositoryItemTextEdit_Servico_Peso.Name = "repositoryItemTextEdit_Servico_Peso";
      // 
      // gridColumn_Servico_Preco_Kg
      // 
      this.gridColumn_Servico_Preco_Kg.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Servico_Preco_Kg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Servico_Preco_Kg.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Servico_Preco_Kg.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Servico_Preco_Kg.Caption = "Preço por kg";
      this.gridColumn_Servico_Preco_Kg.ColumnEdit = this.repositoryItemTextEdit_Servico_Preco_Kg;
      this.gridColumn_Servico_Preco_Kg.DisplayFormat.FormatString = "N4";
      this.gridColumn_Servico_Preco_Kg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Servico_Preco_Kg.FieldName = "Preco_Kg";
      this.gridColumn_Servico_Preco_Kg.Name = "gridColumn_Servico_Preco_Kg";
      this.gridColumn_Servico_Preco_Kg.OptionsColumn.FixedWidth = true;
      this.gridColumn_Servico_Preco_Kg.Visible = true;
      this.gridColumn_Servico_Preco_Kg.VisibleIndex = 6;
      this.gridColumn_Servico_Preco_Kg.Width = 80;
      // 
      // repositoryItemTextEdit_Servico_Preco_Kg
      // 
      this.repositoryItemTextEdit_Servico_Preco_Kg.AutoHeight = false;
      this.repositoryItemTextEdit_Servico_Preco_Kg.Name = "repositoryItemTextEdit_Servico_Preco_Kg";
      // 
      // gridColumn_Servico_Custo_Unitario
      // 
      this.gridColumn_Servico_Custo_Unitario.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Servico_Custo_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Servico_Custo_Unitario.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Servico_Custo_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Servico_Custo_Unitario.Caption = "Custo Unitário";
      this.gridColumn_Servico_Custo_Unitario.ColumnEdit = this.repositoryItemTextEdit_Servico_Custo;
      this.gridColumn_Servico_Custo_Unitario.DisplayFormat.FormatString = "N4";
      this.gridColumn_Servico_Custo_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Servico_Custo_Unitario.FieldName = "Custo_Unitario";
      this.gridColumn_Servico_Custo_Unitario.Name = "gridColumn_Servico_Custo_Unitario";
      this.gridColumn_Servico_Custo_Unitario.OptionsColumn.FixedWidth = true;
      this.gridColumn_Servico_Custo_Unitario.Visible = true;
      this.gridColumn_Servico_Custo_Unitario.VisibleIndex = 7;
      this.gridColumn_Servico_Custo_Unitario.Width = 85;
      // 
      // repositoryItemTextEdit_Servico_Custo
      // 
      this.repositoryItemTextEdit_Servico_Custo.AutoHeight = false;
      this.repositoryItemTextEdit_Servico_Custo.Name = "repositoryItemTextEdit_Servico_Custo";
      // 
      // gridColumn_Servico_Custo_Total
      // 
      this.gridColumn_Servico_Custo_Total.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Servico_Custo_Total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Servico_Custo_Total.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Servico_Custo_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn_Servico_Custo_Total.Caption = "Custo Total";
      this.gridColumn_Servico_Custo_Total.DisplayFormat.FormatString = "{0:C2}";
      this.gridColumn_Servico_Custo_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Servico_Custo_Total.FieldName = "Custo_Total";
      this.gridColumn_Servico_Custo_Total.Name = "gridColumn_Servico_Custo_Total";
      this.gridColumn_Servico_Custo_Total.OptionsColumn.FixedWidth = true;
      this.gridColumn_Servico_Custo_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Custo_Total", "{0:C2}")});
      this.gridColumn_Servico_Custo_Total.OptionsColumn.AllowEdit = false;
      this.gridColumn_Servico_Custo_Total.Visible = true;
      this.gridColumn_Servico_Custo_Total.VisibleIndex = 8;
      this.gridColumn_Servico_Custo_Total.Width = 90;
      // 
      // panelControl_Servicos_Adicionar
      // 
      this.panelControl_Servicos_Adicionar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl_Servicos_Adicionar.Controls.Add(this.labelControl_Servico_Produto);
      this.panelControl_Servicos_Adicionar.Controls.Add(this.caltarixFiltro_Produto_Servico);
      this.panelControl_Servicos_Adicionar.Controls.Add(this.labelControl_Servico_Custo);
      this.panelControl_Servicos_Adicionar.Controls.Add(this.textEdit_Servico_Custo);
      this.panelControl_Servicos_Adicionar.Controls.Add(this.simpleButton_Servico_Adicionar);
      this.panelControl_Servicos_Adicionar.Controls.Add(this.simpleButton_Servico_Remover);
      this.panelControl_Servicos_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl_Servicos_Adicionar.Location = new System.Drawing.Point(2, 23);
      this.panelControl_Servicos_Adicionar.Name = "panelControl_Servicos_Adicionar";
      this.panelControl_Servicos_Adicionar.Size = new System.Drawing.Size(996, 34);
      this.panelControl_Servicos_Adicionar.TabIndex = 0;
      // 
      // labelControl_Servico_Produto
      // 
      this.labelControl_Servico_Produto.Location = new System.Drawing.Point(8, 10);
      this.labelControl_Servico_Produto.Name = "labelControl_Servico_Produto";
      this.labelControl_Servico_Produto.Size = new System.Drawing.Size(39, 13);
      this.labelControl_Servico_Produto.TabIndex = 0;
      this.labelControl_Servico_Produto.Text = "Serviço:";
      // 
      // caltarixFiltro_Produto_Servico
      // 
      this.caltarixFiltro_Produto_Servico.CALTARIX_Produto = null;
      this.caltarixFiltro_Produto_Servico.CALTARIX_ReadOnly = false;
      this.caltarixFiltro_Produto_Servico.Location = new System.Drawing.Point(60, 7);
      this.caltarixFiltro_Produto_Servico.Name = "caltarixFiltro_Produto_Servico";
      this.caltarixFiltro_Produto_Servico.Size = new System.Drawing.Size(520, 21);
      this.caltarixFiltro_Produto_Servico.TabIndex = 1;
      // 
      // labelControl_Servico_Custo
      // 
      this.labelControl_Servico_Custo.Location = new System.Drawing.Point(592, 10);
      this.labelControl_Servico_Custo.Name = "labelControl_Servico_Custo";
      this.labelControl_Servico_Custo.Size = new System.Drawing.Size(32, 13);
      this.labelControl_Servico_Custo.TabIndex = 2;
      this.labelControl_Servico_Custo.Text = "Custo:";
      // 
      // textEdit_Servico_Custo
      // 
      this.textEdit_Servico_Custo.Location = new System.Drawing.Point(628, 7);
      this.textEdit_Servico_Custo.Name = "textEdit_Servico_Custo";
      this.textEdit_Servico_Custo.Size = new System.Drawing.Size(100, 20);
      this.textEdit_Servico_Custo.TabIndex = 3;
      // 
      // simpleButton_Servico_Adicionar
      // 
      this.simpleButton_Servico_Adicionar.Location = new System.Drawing.Point(740, 5);
      this.simpleButton_Servico_Adicionar.Name = "simpleButton_Servico_Adicionar";
      this.simpleButton_Servico_Adicionar.Size = new System.Drawing.Size(90, 24);
      this.simpleButton_Servico_Adicionar.TabIndex = 4;
      this.simpleButton_Servico_Adicionar.Text = "Adicionar";
      // 
      // simpleButton_Servico_Remover
      // 
      this.simpleButton_Servico_Remover.Location = new System.Drawing.Point(836, 5);
      this.simpleButton_Servico_Remover.Name = "simpleButton_Servico_Remover";
      this.simpleButton_Servico_Remover.Size = new System.Drawing.Size(90, 24);
      this.simpleButton_Servico_Remover.TabIndex = 5;
      this.simpleButton_Servico_Remover.Text = "Remover";
      // 
      // groupControl_Produto_Retorno
      // 
      this.groupControl_Produto_Retorno.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.groupControl_Produto_Retorno.AppearanceCaption.Options.UseFont = true;
      this.groupControl_Produto_Retorno.Controls.Add(this.labelControl_Produto_Retorno);
      this.groupControl_Produto_Retorno.Controls.Add(this.caltarixFiltro_Produto_Retorno);
      this.groupControl_Produto_Retorno.Controls.Add(this.labelControl_Quantidade_Prevista);
      this.groupControl_Produto_Retorno.Controls.Add(this.textEdit_Quantidade_Prevista);
      this.groupControl_Produto_Retorno.Controls.Add(this.labelControl_Peso_Total);
      this.groupControl_Produto_Retorno.Controls.Add(this.textEdit_Peso_Total);
      this.groupControl_Produto_Retorno.Controls.Add(this.labelControl_Custo_Total);
      this.groupControl_Produto_Retorno.Controls.Add(this.textEdit_Custo_Total);
      this.groupControl_Produto_Retorno.Controls.Add(this.labelControl_Custo_Unitario_Previsto);
      this.groupControl_Produto_Retorno.Controls.Add(this.textEdit_Custo_Unitario_Previsto);
      this.groupControl_Produto_Retorno.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.groupControl_Produto_Retorno.Location = new System.Drawing.Point(0, 472);
      this.groupControl_Produto_Retorno.Name = "groupControl_Produto_Retorno";
      this.groupControl_Produto_Retorno.Size = new System.Drawing.Size(1000, 86);
      this.groupControl_Produto_Retorno.TabIndex = 2;
      this.groupControl_Produto_Retorno.Text = "Produto que Retorna Industrializado";
      // 
      // labelControl_Produto_Retorno
      // 
      this.labelControl_Produto_Retorno.Location = new System.Drawing.Point(10, 31);
      this.labelControl_Produto_Retorno.Name = "labelControl_Produto_Retorno";
      this.labelControl_Produto_Retorno.Size = new System.Drawing.Size(42, 13);
      this.labelControl_Produto_Retorno.TabIndex = 0;
      this.labelControl_Produto_Retorno.Text = "Produto:";
      // 
      // caltarixFiltro_Produto_Retorno
      // 
      this.caltarixFiltro_Produto_Retorno.CALTARIX_Produto = null;
      this.caltarixFiltro_Produto_Retorno.CALTARIX_ReadOnly = false;
      this.caltarixFiltro_Produto_Retorno.Location = new System.Drawing.Point(62, 28);
      this.caltarixFiltro_Produto_Retorno.Name = "caltarixFiltro_Produto_Retorno";
      this.caltarixFiltro_Produto_Retorno.Size = new System.Drawing.Size(723, 21);
      this.caltarixFiltro_Produto_Retorno.TabIndex = 1;
      // 
      // labelControl_Quantidade_Prevista
      // 
      this.labelControl_Quantidade_Prevista.Location = new System.Drawing.Point(793, 31);
      this.labelControl_Quantidade_Prevista.Name = "labelControl_Quantidade_Prevista";
      this.labelControl_Quantidade_Prevista.Size = new System.Drawing.Size(70, 13);
      this.labelControl_Quantidade_Prevista.TabIndex = 2;
      this.labelControl_Quantidade_Prevista.Text = "Qtde prevista:";
      // 
      // textEdit_Quantidade_Prevista
      // 
      this.textEdit_Quantidade_Prevista.Location = new System.Drawing.Point(878, 28);
      this.textEdit_Quantidade_Prevista.Name = "textEdit_Quantidade_Prevista";
      this.textEdit_Quantidade_Prevista.Size = new System.Drawing.Size(110, 20);
      this.textEdit_Quantidade_Prevista.TabIndex = 3;
      // 
      // labelControl_Peso_Total
      // 
      this.labelControl_Peso_Total.Location = new System.Drawing.Point(10, 60);
      this.labelControl_Peso_Total.Name = "labelControl_Peso_Total";
      this.labelControl_Peso_Total.Size = new System.Drawing.Size(85, 13);
      this.labelControl_Peso_Total.TabIndex = 4;
      this.labelControl_Peso_Total.Text = "Peso líquido total:";
      // 
      // textEdit_Peso_Total
      // 
      this.textEdit_Peso_Total.Location = new System.Drawing.Point(112, 57);
      this.textEdit_Peso_Total.Name = "textEdit_Peso_Total";
      this.textEdit_Peso_Total.Size = new System.Drawing.Size(100, 20);
      this.textEdit_Peso_Total.TabIndex = 5;
      // 
      // labelControl_Custo_Total
      // 
      this.labelControl_Custo_Total.Location = new System.Drawing.Point(232, 60);
      this.labelControl_Custo_Total.Name = "labelControl_Custo_Total";
      this.labelControl_Custo_Total.Size = new System.Drawing.Size(99, 13);
      this.labelControl_Custo_Total.TabIndex = 6;
      this.labelControl_Custo_Total.Text = "Custo total previsto:";
      // 
      // textEdit_Custo_Total
      // 
      this.textEdit_Custo_Total.Location = new System.Drawing.Point(342, 57);
      this.textEdit_Custo_Total.Name = "textEdit_Custo_Total";
      this.textEdit_Custo_Total.Size = new System.Drawing.Size(110, 20);
      this.textEdit_Custo_Total.TabIndex = 7;
      // 
      // labelControl_Custo_Unitario_Previsto
      // 
      this.labelControl_Custo_Unitario_Previsto.Location = new System.Drawing.Point(472, 60);
      this.labelControl_Custo_Unitario_Previsto.Name = "labelControl_Custo_Unitario_Previsto";
      this.labelControl_Custo_Unitario_Previsto.Size = new System.Drawing.Size(113, 13);
      this.labelControl_Custo_Unitario_Previsto.TabIndex = 8;
      this.labelControl_Custo_Unitario_Previsto.Text = "Custo unitário previsto:";
      // 
      // textEdit_Custo_Unitario_Previsto
      // 
      this.textEdit_Custo_Unitario_Previsto.Location = new System.Drawing.Point(598, 57);
      this.textEdit_Custo_Unitario_Previsto.Name = "textEdit_Custo_Unitario_Previsto";
      this.textEdit_Custo_Unitario_Previsto.Size = new System.Drawing.Size(110, 20);
      this.textEdit_Custo_Unitario_Previsto.TabIndex = 9;
      // 
      // groupControl_Resultado
      // 
      this.groupControl_Resultado.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.groupControl_Resultado.AppearanceCaption.Options.UseFont = true;
      this.groupControl_Resultado.Controls.Add(this.labelControl_Quantidade_Retornada);
      this.groupControl_Resultado.Controls.Add(this.textEdit_Quantidade_Retornada);
      this.groupControl_Resultado.Controls.Add(this.labelControl_Quantidade_Cancelada);
      this.groupControl_Resultado.Controls.Add(this.textEdit_Quantidade_Cancelada);
      this.groupControl_Resultado.Controls.Add(this.labelControl_Custo_Unitario_Real);
      this.groupControl_Resultado.Controls.Add(this.textEdit_Custo_Unitario_Real);
      this.groupControl_Resultado.Controls.Add(this.labelControl_Usuario_Retorno);
      this.groupControl_Resultado.Controls.Add(this.textEdit_Usuario_Retorno);
      this.groupControl_Resultado.Controls.Add(this.labelControl_Observacao);
      this.groupControl_Resultado.Controls.Add(this.textEdit_Observacao);
      this.groupControl_Resultado.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.groupControl_Resultado.Location = new System.Drawing.Point(0, 558);
      this.groupControl_Resultado.Name = "groupControl_Resultado";
      this.groupControl_Resultado.Size = new System.Drawing.Size(1000, 86);
      this.groupControl_Resultado.TabIndex = 3;
      this.groupControl_Resultado.Text = "Retorno";
      // 
      // labelControl_Quantidade_Retornada
      // 
      this.labelControl_Quantidade_Retornada.Location = new System.Drawing.Point(10, 31);
      this.labelControl_Quantidade_Retornada.Name = "labelControl_Quantidade_Retornada";
      this.labelControl_Quantidade_Retornada.Size = new System.Drawing.Size(79, 13);
      this.labelControl_Quantidade_Retornada.TabIndex = 0;
      this.labelControl_Quantidade_Retornada.Text = "Qtde retornada:";
      // 
      // textEdit_Quantidade_Retornada
      // 
      this.textEdit_Quantidade_Retornada.Location = new System.Drawing.Point(112, 28);
      this.textEdit_Quantidade_Retornada.Name = "textEdit_Quantidade_Retornada";
      this.textEdit_Quantidade_Retornada.Size = new System.Drawing.Size(100, 20);
      this.textEdit_Quantidade_Retornada.TabIndex = 1;
      // 
      // labelControl_Quantidade_Cancelada
      // 
      this.labelControl_Quantidade_Cancelada.Location = new System.Drawing.Point(232, 31);
      this.labelControl_Quantidade_Cancelada.Name = "labelControl_Quantidade_Cancelada";
      this.labelControl_Quantidade_Cancelada.Size = new System.Drawing.Size(79, 13);
      this.labelControl_Quantidade_Cancelada.TabIndex = 2;
      this.labelControl_Quantidade_Cancelada.Text = "Qtde cancelada:";
      // 
      // textEdit_Quantidade_Cancelada
      // 
      this.textEdit_Quantidade_Cancelada.Location = new System.Drawing.Point(342, 28);
      this.textEdit_Quantidade_Cancelada.Name = "textEdit_Quantidade_Cancelada";
      this.textEdit_Quantidade_Cancelada.Size = new System.Drawing.Size(110, 20);
      this.textEdit_Quantidade_Cancelada.TabIndex = 3;
      // 
      // labelControl_Custo_Unitario_Real
      // 
      this.labelControl_Custo_Unitario_Real.Location = new System.Drawing.Point(472, 31);
      this.labelControl_Custo_Unitario_Real.Name = "labelControl_Custo_Unitario_Real";
      this.labelControl_Custo_Unitario_Real.Size = new System.Drawing.Size(92, 13);
      this.labelControl_Custo_Unitario_Real.TabIndex = 4;
      this.labelControl_Custo_Unitario_Real.Text = "Custo unitário real:";
      // 
      // textEdit_Custo_Unitario_Real
      // 
      this.textEdit_Custo_Unitario_Real.Location = new System.Drawing.Point(598, 28);
      this.textEdit_Custo_Unitario_Real.Name = "textEdit_Custo_Unitario_Real";
      this.textEdit_Custo_Unitario_Real.Size = new System.Drawing.Size(110, 20);
      this.textEdit_Custo_Unitario_Real.TabIndex = 5;
      // 
      // labelControl_Usuario_Retorno
      // 
      this.labelControl_Usuario_Retorno.Location = new System.Drawing.Point(728, 31);
      this.labelControl_Usuario_Retorno.Name = "labelControl_Usuario_Retorno";
      this.labelControl_Usuario_Retorno.Size = new System.Drawing.Size(40, 13);
      this.labelControl_Usuario_Retorno.TabIndex = 6;
      this.labelControl_Usuario_Retorno.Text = "Usuário:";
      // 
      // textEdit_Usuario_Retorno
      // 
      this.textEdit_Usuario_Retorno.Location = new System.Drawing.Point(778, 28);
      this.textEdit_Usuario_Retorno.Name = "textEdit_Usuario_Retorno";
      this.textEdit_Usuario_Retorno.Size = new System.Drawing.Size(210, 20);
      this.textEdit_Usuario_Retorno.TabIndex = 7;
      // 
      // labelControl_Observacao
      // 
      this.labelControl_Observacao.Location = new System.Drawing.Point(10, 60);
      this.labelControl_Observacao.Name = "labelControl_Observacao";
      this.labelControl_Observacao.Size = new System.Drawing.Size(62, 13);
      this.labelControl_Observacao.TabIndex = 8;
      this.labelControl_Observacao.Text = "Observação:";
      // 
      // textEdit_Observacao
      // 
      this.textEdit_Observacao.Location = new System.Drawing.Point(112, 57);
      this.textEdit_Observacao.Name = "textEdit_Observacao";
      this.textEdit_Observacao.Size = new System.Drawing.Size(876, 20);
      this.textEdit_Observacao.TabIndex = 9;
      // 
      // frmIndustrializacao
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1000, 644);
      this.Controls.Add(this.splitContainerControl_Itens);
      this.Controls.Add(this.groupControl_Produto_Retorno);
      this.Controls.Add(this.groupControl_Resultado);
      this.Controls.Add(this.groupControl_Cabecalho);
      this.Name = "frmIndustrializacao";
      this.Text = "Processo de Industrialização";
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Cabecalho)).EndInit();
      this.groupControl_Cabecalho.ResumeLayout(false);
      this.groupControl_Cabecalho.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Status.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Remessa.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Retorno.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao_Retorno.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao_Retorno.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens.Panel1)).EndInit();
      this.splitContainerControl_Itens.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens.Panel2)).EndInit();
      this.splitContainerControl_Itens.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Itens)).EndInit();
      this.splitContainerControl_Itens.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Itens)).EndInit();
      this.groupControl_Itens.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Item_Quantidade)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Item_Custo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Item_Texto)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Itens_Adicionar)).EndInit();
      this.panelControl_Itens_Adicionar.ResumeLayout(false);
      this.panelControl_Itens_Adicionar.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Item_Quantidade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Servicos)).EndInit();
      this.groupControl_Servicos.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Servicos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Servicos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Servico_Quantidade)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Servico_Custo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Servico_Texto)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Servico_Peso)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Servico_Preco_Kg)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Servicos_Adicionar)).EndInit();
      this.panelControl_Servicos_Adicionar.ResumeLayout(false);
      this.panelControl_Servicos_Adicionar.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Servico_Custo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Produto_Retorno)).EndInit();
      this.groupControl_Produto_Retorno.ResumeLayout(false);
      this.groupControl_Produto_Retorno.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Prevista.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso_Total.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo_Total.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo_Unitario_Previsto.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Resultado)).EndInit();
      this.groupControl_Resultado.ResumeLayout(false);
      this.groupControl_Resultado.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Retornada.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade_Cancelada.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo_Unitario_Real.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario_Retorno.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacao.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    private DevExpress.XtraEditors.GroupControl groupControl_Cabecalho;
    private DevExpress.XtraEditors.LabelControl labelControl_Numero;
    private DevExpress.XtraEditors.TextEdit textEdit_Numero;
    private DevExpress.XtraEditors.LabelControl labelControl_Status;
    private DevExpress.XtraEditors.TextEdit textEdit_Status;
    private DevExpress.XtraEditors.LabelControl labelControl_Emissao;
    private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
    private DevExpress.XtraEditors.LabelControl labelControl_Previsao_Retorno;
    private DevExpress.XtraEditors.DateEdit dateEdit_Previsao_Retorno;
    private DevExpress.XtraEditors.LabelControl labelControl_Remessa;
    private DevExpress.XtraEditors.TextEdit textEdit_Remessa;
    private DevExpress.XtraEditors.LabelControl labelControl_Retorno;
    private DevExpress.XtraEditors.TextEdit textEdit_Retorno;
    private DevExpress.XtraEditors.LabelControl labelControl_Fornecedor;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor;
    private DevExpress.XtraEditors.LabelControl labelControl_Movimento_Saida;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Movimento_Saida;
    private DevExpress.XtraEditors.LabelControl labelControl_Movimento_Entrada;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Movimento_Entrada;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Itens;
    private DevExpress.XtraEditors.GroupControl groupControl_Itens;
    private DevExpress.XtraGrid.GridControl gridControl_Itens;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Codigo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Descricao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Medida;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Fisico;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Unidade;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Quantidade;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Item_Quantidade;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Custo_Unitario;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Item_Custo;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Item_Texto;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Custo_Total;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Peso_Total;
    private DevExpress.XtraEditors.PanelControl panelControl_Itens_Adicionar;
    private DevExpress.XtraEditors.LabelControl labelControl_Item_Produto;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Item;
    private DevExpress.XtraEditors.LabelControl labelControl_Item_Quantidade;
    private DevExpress.XtraEditors.TextEdit textEdit_Item_Quantidade;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Item_Adicionar;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Item_Remover;
    private DevExpress.XtraEditors.GroupControl groupControl_Servicos;
    private DevExpress.XtraGrid.GridControl gridControl_Servicos;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Servicos;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servico_Codigo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servico_Descricao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servico_Tratamento;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servico_Peso;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servico_Preco_Kg;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servico_Unidade;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servico_Quantidade;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Servico_Quantidade;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servico_Custo_Unitario;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Servico_Custo;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Servico_Texto;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Servico_Peso;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Servico_Preco_Kg;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servico_Custo_Total;
    private DevExpress.XtraEditors.PanelControl panelControl_Servicos_Adicionar;
    private DevExpress.XtraEditors.LabelControl labelControl_Servico_Produto;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Servico;
    private DevExpress.XtraEditors.LabelControl labelControl_Servico_Custo;
    private DevExpress.XtraEditors.TextEdit textEdit_Servico_Custo;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Servico_Adicionar;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Servico_Remover;
    private DevExpress.XtraEditors.GroupControl groupControl_Produto_Retorno;
    private DevExpress.XtraEditors.LabelControl labelControl_Produto_Retorno;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Retorno;
    private DevExpress.XtraEditors.LabelControl labelControl_Quantidade_Prevista;
    private DevExpress.XtraEditors.TextEdit textEdit_Quantidade_Prevista;
    private DevExpress.XtraEditors.LabelControl labelControl_Peso_Total;
    private DevExpress.XtraEditors.TextEdit textEdit_Peso_Total;
    private DevExpress.XtraEditors.LabelControl labelControl_Custo_Total;
    private DevExpress.XtraEditors.TextEdit textEdit_Custo_Total;
    private DevExpress.XtraEditors.LabelControl labelControl_Custo_Unitario_Previsto;
    private DevExpress.XtraEditors.TextEdit textEdit_Custo_Unitario_Previsto;
    private DevExpress.XtraEditors.GroupControl groupControl_Resultado;
    private DevExpress.XtraEditors.LabelControl labelControl_Quantidade_Retornada;
    private DevExpress.XtraEditors.TextEdit textEdit_Quantidade_Retornada;
    private DevExpress.XtraEditors.LabelControl labelControl_Quantidade_Cancelada;
    private DevExpress.XtraEditors.TextEdit textEdit_Quantidade_Cancelada;
    private DevExpress.XtraEditors.LabelControl labelControl_Custo_Unitario_Real;
    private DevExpress.XtraEditors.TextEdit textEdit_Custo_Unitario_Real;
    private DevExpress.XtraEditors.LabelControl labelControl_Usuario_Retorno;
    private DevExpress.XtraEditors.TextEdit textEdit_Usuario_Retorno;
    private DevExpress.XtraEditors.LabelControl labelControl_Observacao;
    private DevExpress.XtraEditors.TextEdit textEdit_Observacao;
  }
}
