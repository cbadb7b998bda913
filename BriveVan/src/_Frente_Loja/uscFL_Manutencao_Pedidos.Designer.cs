namespace BriveVan._Frente_Loja
{
    partial class uscFL_Manutencao_Pedidos
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.radioGroup_Documento = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixFiltro_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.caltarixFiltro_Tipo_Movimento = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.caltarixFiltro_Vendedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.caltarixFiltro_Condicao = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
            this.caltarixFiltro_Clientes = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Multi();
            this.checkEdit_Pendentes = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButton_Listagem = new DevExpress.XtraEditors.DropDownButton();
            this.dropDownButton_Etiquetas = new DevExpress.XtraEditors.DropDownButton();
            this.simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Excluir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Vendedor = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Observacao_Interna = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Gerar_Pedido = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Faturar = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButton_Imprimir_Pedido = new DevExpress.XtraEditors.DropDownButton();
            this.dropDownButton_Imprimir_Orcamento = new DevExpress.XtraEditors.DropDownButton();
            this.labelControl_Situacao = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Documentos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Documentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Acerto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duplicatas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Faturado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Cancelado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit_Observacoes_Internas = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Observacoes_Cliente = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Periodo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vendedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Condicao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Clientes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pendentes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atualizar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Limpar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Listagem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Etiquetas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Detalhes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Excluir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cancelar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Trocar_Vendedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacao_Interna = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Gerar_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Faturar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Imprimir_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Imprimir_Orcamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documentos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes_Internas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pendentes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Documentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Documentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes_Internas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Clientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendentes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Listagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Etiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Excluir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Trocar_Vendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao_Interna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gerar_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faturar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Imprimir_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Imprimir_Orcamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Internas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Cliente)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Documento);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Filial);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Tipo_Movimento);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Numero);
            this.layoutControl_Principal.Controls.Add(this.caltarixPeriodo);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Vendedor);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Condicao);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Clientes);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Pendentes);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Atualizar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Limpar);
            this.layoutControl_Principal.Controls.Add(this.dropDownButton_Listagem);
            this.layoutControl_Principal.Controls.Add(this.dropDownButton_Etiquetas);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Detalhes);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Excluir);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Cancelar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Vendedor);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Observacao_Interna);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Gerar_Pedido);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Faturar);
            this.layoutControl_Principal.Controls.Add(this.dropDownButton_Imprimir_Pedido);
            this.layoutControl_Principal.Controls.Add(this.dropDownButton_Imprimir_Orcamento);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Situacao);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Documentos);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes_Internas);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes_Cliente);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1000, 700);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // radioGroup_Documento
            // 
            this.radioGroup_Documento.Location = new System.Drawing.Point(2, 19);
            this.radioGroup_Documento.Name = "radioGroup_Documento";
            this.radioGroup_Documento.EditValue = "PEDIDOS";
            this.radioGroup_Documento.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PEDIDOS", "Pedidos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ORCAMENTOS", "Orçamentos")});
            this.radioGroup_Documento.Size = new System.Drawing.Size(196, 21);
            this.radioGroup_Documento.StyleController = this.layoutControl_Principal;
            this.radioGroup_Documento.TabIndex = 1;
            // 
            // caltarixFiltro_Filial
            // 
            this.caltarixFiltro_Filial.Filial = null;
            this.caltarixFiltro_Filial.Location = new System.Drawing.Point(202, 19);
            this.caltarixFiltro_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial.Name = "caltarixFiltro_Filial";
            this.caltarixFiltro_Filial.Size = new System.Drawing.Size(216, 20);
            this.caltarixFiltro_Filial.TabIndex = 2;
            // 
            // caltarixFiltro_Tipo_Movimento
            // 
            this.caltarixFiltro_Tipo_Movimento.Location = new System.Drawing.Point(422, 19);
            this.caltarixFiltro_Tipo_Movimento.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento.Name = "caltarixFiltro_Tipo_Movimento";
            this.caltarixFiltro_Tipo_Movimento.Size = new System.Drawing.Size(276, 20);
            this.caltarixFiltro_Tipo_Movimento.TabIndex = 3;
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(702, 19);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(146, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Serie.TabIndex = 4;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(852, 19);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Size = new System.Drawing.Size(146, 20);
            this.textEdit_Numero.StyleController = this.layoutControl_Principal;
            this.textEdit_Numero.TabIndex = 5;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.Location = new System.Drawing.Point(2, 61);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(256, 43);
            this.caltarixPeriodo.TabIndex = 6;
            // 
            // caltarixFiltro_Vendedor
            // 
            this.caltarixFiltro_Vendedor.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor.Location = new System.Drawing.Point(262, 61);
            this.caltarixFiltro_Vendedor.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor.Name = "caltarixFiltro_Vendedor";
            this.caltarixFiltro_Vendedor.Size = new System.Drawing.Size(236, 20);
            this.caltarixFiltro_Vendedor.TabIndex = 7;
            // 
            // caltarixFiltro_Condicao
            // 
            this.caltarixFiltro_Condicao.Location = new System.Drawing.Point(502, 61);
            this.caltarixFiltro_Condicao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Condicao.Name = "caltarixFiltro_Condicao";
            this.caltarixFiltro_Condicao.Size = new System.Drawing.Size(236, 20);
            this.caltarixFiltro_Condicao.TabIndex = 8;
            // 
            // caltarixFiltro_Clientes
            // 
            this.caltarixFiltro_Clientes.Location = new System.Drawing.Point(742, 61);
            this.caltarixFiltro_Clientes.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Clientes.Name = "caltarixFiltro_Clientes";
            this.caltarixFiltro_Clientes.Size = new System.Drawing.Size(256, 43);
            this.caltarixFiltro_Clientes.TabIndex = 9;
            // 
            // checkEdit_Pendentes
            // 
            this.checkEdit_Pendentes.Location = new System.Drawing.Point(2, 110);
            this.checkEdit_Pendentes.Name = "checkEdit_Pendentes";
            this.checkEdit_Pendentes.Properties.Caption = "Exibir somente pedidos pendentes (que não tenham sido faturados)";
            this.checkEdit_Pendentes.Size = new System.Drawing.Size(396, 20);
            this.checkEdit_Pendentes.StyleController = this.layoutControl_Principal;
            this.checkEdit_Pendentes.TabIndex = 10;
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(402, 110);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(146, 26);
            this.simpleButton_Atualizar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Atualizar.TabIndex = 11;
            this.simpleButton_Atualizar.Text = "Atualizar";
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Location = new System.Drawing.Point(552, 110);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(146, 26);
            this.simpleButton_Limpar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Limpar.TabIndex = 12;
            this.simpleButton_Limpar.Text = "Limpar Filtros";
            // 
            // dropDownButton_Listagem
            // 
            this.dropDownButton_Listagem.Location = new System.Drawing.Point(702, 110);
            this.dropDownButton_Listagem.Name = "dropDownButton_Listagem";
            this.dropDownButton_Listagem.Size = new System.Drawing.Size(146, 26);
            this.dropDownButton_Listagem.StyleController = this.layoutControl_Principal;
            this.dropDownButton_Listagem.TabIndex = 13;
            this.dropDownButton_Listagem.Text = "Listagem";
            // 
            // dropDownButton_Etiquetas
            // 
            this.dropDownButton_Etiquetas.Location = new System.Drawing.Point(852, 110);
            this.dropDownButton_Etiquetas.Name = "dropDownButton_Etiquetas";
            this.dropDownButton_Etiquetas.Size = new System.Drawing.Size(146, 26);
            this.dropDownButton_Etiquetas.StyleController = this.layoutControl_Principal;
            this.dropDownButton_Etiquetas.TabIndex = 14;
            this.dropDownButton_Etiquetas.Text = "Etiquetas";
            // 
            // simpleButton_Detalhes
            // 
            this.simpleButton_Detalhes.Location = new System.Drawing.Point(2, 140);
            this.simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            this.simpleButton_Detalhes.Size = new System.Drawing.Size(96, 32);
            this.simpleButton_Detalhes.StyleController = this.layoutControl_Principal;
            this.simpleButton_Detalhes.TabIndex = 15;
            this.simpleButton_Detalhes.Text = "Detalhes";
            // 
            // simpleButton_Excluir
            // 
            this.simpleButton_Excluir.Location = new System.Drawing.Point(102, 140);
            this.simpleButton_Excluir.Name = "simpleButton_Excluir";
            this.simpleButton_Excluir.Size = new System.Drawing.Size(86, 32);
            this.simpleButton_Excluir.StyleController = this.layoutControl_Principal;
            this.simpleButton_Excluir.TabIndex = 16;
            this.simpleButton_Excluir.Text = "Excluir";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(192, 140);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(86, 32);
            this.simpleButton_Cancelar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Cancelar.TabIndex = 17;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // simpleButton_Vendedor
            // 
            this.simpleButton_Vendedor.Location = new System.Drawing.Point(282, 140);
            this.simpleButton_Vendedor.Name = "simpleButton_Vendedor";
            this.simpleButton_Vendedor.Size = new System.Drawing.Size(86, 32);
            this.simpleButton_Vendedor.StyleController = this.layoutControl_Principal;
            this.simpleButton_Vendedor.TabIndex = 18;
            this.simpleButton_Vendedor.Text = "Vendedor";
            // 
            // simpleButton_Observacao_Interna
            // 
            this.simpleButton_Observacao_Interna.Location = new System.Drawing.Point(372, 140);
            this.simpleButton_Observacao_Interna.Name = "simpleButton_Observacao_Interna";
            this.simpleButton_Observacao_Interna.Size = new System.Drawing.Size(126, 32);
            this.simpleButton_Observacao_Interna.StyleController = this.layoutControl_Principal;
            this.simpleButton_Observacao_Interna.TabIndex = 19;
            this.simpleButton_Observacao_Interna.Text = "Observação Interna";
            // 
            // simpleButton_Gerar_Pedido
            // 
            this.simpleButton_Gerar_Pedido.Location = new System.Drawing.Point(502, 140);
            this.simpleButton_Gerar_Pedido.Name = "simpleButton_Gerar_Pedido";
            this.simpleButton_Gerar_Pedido.Size = new System.Drawing.Size(96, 32);
            this.simpleButton_Gerar_Pedido.StyleController = this.layoutControl_Principal;
            this.simpleButton_Gerar_Pedido.TabIndex = 20;
            this.simpleButton_Gerar_Pedido.Text = "Gerar Pedido";
            // 
            // simpleButton_Faturar
            // 
            this.simpleButton_Faturar.Location = new System.Drawing.Point(602, 140);
            this.simpleButton_Faturar.Name = "simpleButton_Faturar";
            this.simpleButton_Faturar.Size = new System.Drawing.Size(106, 32);
            this.simpleButton_Faturar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Faturar.TabIndex = 21;
            this.simpleButton_Faturar.Text = "Faturar Pedido";
            // 
            // dropDownButton_Imprimir_Pedido
            // 
            this.dropDownButton_Imprimir_Pedido.Location = new System.Drawing.Point(712, 140);
            this.dropDownButton_Imprimir_Pedido.Name = "dropDownButton_Imprimir_Pedido";
            this.dropDownButton_Imprimir_Pedido.Size = new System.Drawing.Size(106, 32);
            this.dropDownButton_Imprimir_Pedido.StyleController = this.layoutControl_Principal;
            this.dropDownButton_Imprimir_Pedido.TabIndex = 22;
            this.dropDownButton_Imprimir_Pedido.Text = "Imprimir";
            // 
            // dropDownButton_Imprimir_Orcamento
            // 
            this.dropDownButton_Imprimir_Orcamento.Location = new System.Drawing.Point(822, 140);
            this.dropDownButton_Imprimir_Orcamento.Name = "dropDownButton_Imprimir_Orcamento";
            this.dropDownButton_Imprimir_Orcamento.Size = new System.Drawing.Size(106, 32);
            this.dropDownButton_Imprimir_Orcamento.StyleController = this.layoutControl_Principal;
            this.dropDownButton_Imprimir_Orcamento.TabIndex = 23;
            this.dropDownButton_Imprimir_Orcamento.Text = "Imprimir";
            // 
            // labelControl_Situacao
            // 
            this.labelControl_Situacao.Location = new System.Drawing.Point(932, 140);
            this.labelControl_Situacao.Name = "labelControl_Situacao";
            this.labelControl_Situacao.Size = new System.Drawing.Size(66, 20);
            this.labelControl_Situacao.StyleController = this.layoutControl_Principal;
            this.labelControl_Situacao.TabIndex = 24;
            this.labelControl_Situacao.Text = "";
            // 
            // gridControl_Documentos
            // 
            this.gridControl_Documentos.Location = new System.Drawing.Point(2, 191);
            this.gridControl_Documentos.MainView = this.gridView_Documentos;
            this.gridControl_Documentos.Name = "gridControl_Documentos";
            this.gridControl_Documentos.Size = new System.Drawing.Size(996, 297);
            this.gridControl_Documentos.TabIndex = 25;
            this.gridControl_Documentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Documentos});
            // 
            // gridView_Documentos
            // 
            this.gridView_Documentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_Numero,
            this.gridColumn_Emissao,
            this.gridColumn_Cliente,
            this.gridColumn_Vendedor,
            this.gridColumn_Total,
            this.gridColumn_Acerto,
            this.gridColumn_Duplicatas});
            this.gridView_Documentos.GridControl = this.gridControl_Documentos;
            this.gridView_Documentos.Name = "gridView_Documentos";
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.Width = 80;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 0;
            this.gridColumn_Numero.Width = 100;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.FieldName = "Emissao";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 1;
            this.gridColumn_Emissao.Width = 80;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 2;
            this.gridColumn_Cliente.Width = 320;
            // 
            // gridColumn_Vendedor
            // 
            this.gridColumn_Vendedor.Caption = "Vendedor";
            this.gridColumn_Vendedor.FieldName = "Vendedor";
            this.gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            this.gridColumn_Vendedor.Visible = true;
            this.gridColumn_Vendedor.VisibleIndex = 3;
            this.gridColumn_Vendedor.Width = 180;
            // 
            // gridColumn_Total
            // 
            this.gridColumn_Total.Caption = "Total";
            this.gridColumn_Total.FieldName = "Total";
            this.gridColumn_Total.DisplayFormat.FormatString = "N2";
            this.gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total.Name = "gridColumn_Total";
            this.gridColumn_Total.Visible = true;
            this.gridColumn_Total.VisibleIndex = 4;
            this.gridColumn_Total.Width = 100;
            // 
            // gridColumn_Acerto
            // 
            this.gridColumn_Acerto.Caption = "Acerto";
            this.gridColumn_Acerto.FieldName = "Acerto";
            this.gridColumn_Acerto.Name = "gridColumn_Acerto";
            this.gridColumn_Acerto.Width = 90;
            // 
            // gridColumn_Duplicatas
            // 
            this.gridColumn_Duplicatas.Caption = "Duplicatas";
            this.gridColumn_Duplicatas.FieldName = "Duplicatas";
            this.gridColumn_Duplicatas.DisplayFormat.FormatString = "N2";
            this.gridColumn_Duplicatas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Duplicatas.Name = "gridColumn_Duplicatas";
            this.gridColumn_Duplicatas.Width = 100;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 509);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(596, 189);
            this.gridControl_Itens.TabIndex = 26;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Item_Codigo,
            this.gridColumn_Item_Descricao,
            this.gridColumn_Item_Unidade,
            this.gridColumn_Item_Quantidade,
            this.gridColumn_Item_Unitario,
            this.gridColumn_Item_Total,
            this.gridColumn_Item_Faturado,
            this.gridColumn_Item_Cancelado});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn_Item_Codigo
            // 
            this.gridColumn_Item_Codigo.Caption = "Código";
            this.gridColumn_Item_Codigo.FieldName = "Codigo";
            this.gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
            this.gridColumn_Item_Codigo.Visible = true;
            this.gridColumn_Item_Codigo.VisibleIndex = 0;
            this.gridColumn_Item_Codigo.Width = 90;
            // 
            // gridColumn_Item_Descricao
            // 
            this.gridColumn_Item_Descricao.Caption = "Produto ou Serviço";
            this.gridColumn_Item_Descricao.FieldName = "Descricao";
            this.gridColumn_Item_Descricao.Name = "gridColumn_Item_Descricao";
            this.gridColumn_Item_Descricao.Visible = true;
            this.gridColumn_Item_Descricao.VisibleIndex = 1;
            this.gridColumn_Item_Descricao.Width = 230;
            // 
            // gridColumn_Item_Unidade
            // 
            this.gridColumn_Item_Unidade.Caption = "UN";
            this.gridColumn_Item_Unidade.FieldName = "Unidade";
            this.gridColumn_Item_Unidade.Name = "gridColumn_Item_Unidade";
            this.gridColumn_Item_Unidade.Visible = true;
            this.gridColumn_Item_Unidade.VisibleIndex = 2;
            this.gridColumn_Item_Unidade.Width = 40;
            // 
            // gridColumn_Item_Quantidade
            // 
            this.gridColumn_Item_Quantidade.Caption = "Quantidade";
            this.gridColumn_Item_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Item_Quantidade.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Item_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
            this.gridColumn_Item_Quantidade.Visible = true;
            this.gridColumn_Item_Quantidade.VisibleIndex = 3;
            this.gridColumn_Item_Quantidade.Width = 70;
            // 
            // gridColumn_Item_Unitario
            // 
            this.gridColumn_Item_Unitario.Caption = "Unitário";
            this.gridColumn_Item_Unitario.FieldName = "Unitario";
            this.gridColumn_Item_Unitario.DisplayFormat.FormatString = "#,##0.00####";
            this.gridColumn_Item_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Item_Unitario.Name = "gridColumn_Item_Unitario";
            this.gridColumn_Item_Unitario.Visible = true;
            this.gridColumn_Item_Unitario.VisibleIndex = 4;
            this.gridColumn_Item_Unitario.Width = 80;
            // 
            // gridColumn_Item_Total
            // 
            this.gridColumn_Item_Total.Caption = "Total";
            this.gridColumn_Item_Total.FieldName = "Total";
            this.gridColumn_Item_Total.DisplayFormat.FormatString = "N2";
            this.gridColumn_Item_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Item_Total.Name = "gridColumn_Item_Total";
            this.gridColumn_Item_Total.Visible = true;
            this.gridColumn_Item_Total.VisibleIndex = 5;
            this.gridColumn_Item_Total.Width = 80;
            // 
            // gridColumn_Item_Faturado
            // 
            this.gridColumn_Item_Faturado.Caption = "Faturado";
            this.gridColumn_Item_Faturado.FieldName = "Faturado";
            this.gridColumn_Item_Faturado.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Item_Faturado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Item_Faturado.Name = "gridColumn_Item_Faturado";
            this.gridColumn_Item_Faturado.Visible = true;
            this.gridColumn_Item_Faturado.VisibleIndex = 6;
            this.gridColumn_Item_Faturado.Width = 70;
            // 
            // gridColumn_Item_Cancelado
            // 
            this.gridColumn_Item_Cancelado.Caption = "Cancelado";
            this.gridColumn_Item_Cancelado.FieldName = "Cancelado";
            this.gridColumn_Item_Cancelado.DisplayFormat.FormatString = "#,##0.00##";
            this.gridColumn_Item_Cancelado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Item_Cancelado.Name = "gridColumn_Item_Cancelado";
            this.gridColumn_Item_Cancelado.Visible = true;
            this.gridColumn_Item_Cancelado.VisibleIndex = 7;
            this.gridColumn_Item_Cancelado.Width = 70;
            // 
            // memoEdit_Observacoes_Internas
            // 
            this.memoEdit_Observacoes_Internas.Location = new System.Drawing.Point(602, 509);
            this.memoEdit_Observacoes_Internas.Name = "memoEdit_Observacoes_Internas";
            this.memoEdit_Observacoes_Internas.Size = new System.Drawing.Size(396, 84);
            this.memoEdit_Observacoes_Internas.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes_Internas.TabIndex = 27;
            // 
            // memoEdit_Observacoes_Cliente
            // 
            this.memoEdit_Observacoes_Cliente.Location = new System.Drawing.Point(602, 614);
            this.memoEdit_Observacoes_Cliente.Name = "memoEdit_Observacoes_Cliente";
            this.memoEdit_Observacoes_Cliente.Size = new System.Drawing.Size(396, 84);
            this.memoEdit_Observacoes_Cliente.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes_Cliente.TabIndex = 28;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Documento,
            this.layoutControlItem_Filial,
            this.layoutControlItem_Tipo_Movimento,
            this.layoutControlItem_Serie,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Periodo,
            this.layoutControlItem_Vendedor,
            this.layoutControlItem_Condicao,
            this.layoutControlItem_Clientes,
            this.layoutControlItem_Pendentes,
            this.layoutControlItem_Atualizar,
            this.layoutControlItem_Limpar,
            this.layoutControlItem_Listagem,
            this.layoutControlItem_Etiquetas,
            this.layoutControlItem_Detalhes,
            this.layoutControlItem_Excluir,
            this.layoutControlItem_Cancelar,
            this.layoutControlItem_Trocar_Vendedor,
            this.layoutControlItem_Observacao_Interna,
            this.layoutControlItem_Gerar_Pedido,
            this.layoutControlItem_Faturar,
            this.layoutControlItem_Imprimir_Pedido,
            this.layoutControlItem_Imprimir_Orcamento,
            this.layoutControlItem_Situacao,
            this.layoutControlItem_Documentos,
            this.layoutControlItem_Itens,
            this.layoutControlItem_Observacoes_Internas,
            this.layoutControlItem_Observacoes_Cliente});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 700);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.radioGroup_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Documento.MaxSize = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Documento.MinSize = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Documento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Documento.Text = "Mostrar";
            this.layoutControlItem_Documento.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.caltarixFiltro_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem_Filial.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Filial.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(220, 42);
            this.layoutControlItem_Filial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Filial.Text = "Filial";
            this.layoutControlItem_Filial.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Tipo_Movimento
            // 
            this.layoutControlItem_Tipo_Movimento.Control = this.caltarixFiltro_Tipo_Movimento;
            this.layoutControlItem_Tipo_Movimento.Location = new System.Drawing.Point(420, 0);
            this.layoutControlItem_Tipo_Movimento.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Tipo_Movimento.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
            this.layoutControlItem_Tipo_Movimento.Size = new System.Drawing.Size(280, 42);
            this.layoutControlItem_Tipo_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo_Movimento.Text = "Tipo de Movimento";
            this.layoutControlItem_Tipo_Movimento.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Tipo_Movimento.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem_Serie.Location = new System.Drawing.Point(700, 0);
            this.layoutControlItem_Serie.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Serie.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new System.Drawing.Size(150, 42);
            this.layoutControlItem_Serie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Serie.Text = "Série";
            this.layoutControlItem_Serie.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Serie.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(850, 0);
            this.layoutControlItem_Numero.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem_Numero.MinSize = new System.Drawing.Size(50, 42);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(150, 42);
            this.layoutControlItem_Numero.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero.Text = "Número (contém)";
            this.layoutControlItem_Numero.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Periodo
            // 
            this.layoutControlItem_Periodo.Control = this.caltarixPeriodo;
            this.layoutControlItem_Periodo.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem_Periodo.MaxSize = new System.Drawing.Size(0, 64);
            this.layoutControlItem_Periodo.MinSize = new System.Drawing.Size(50, 64);
            this.layoutControlItem_Periodo.Name = "layoutControlItem_Periodo";
            this.layoutControlItem_Periodo.Size = new System.Drawing.Size(260, 64);
            this.layoutControlItem_Periodo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Periodo.Text = "Emissão";
            this.layoutControlItem_Periodo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Periodo.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Vendedor
            // 
            this.layoutControlItem_Vendedor.Control = this.caltarixFiltro_Vendedor;
            this.layoutControlItem_Vendedor.Location = new System.Drawing.Point(260, 42);
            this.layoutControlItem_Vendedor.MaxSize = new System.Drawing.Size(0, 64);
            this.layoutControlItem_Vendedor.MinSize = new System.Drawing.Size(50, 64);
            this.layoutControlItem_Vendedor.Name = "layoutControlItem_Vendedor";
            this.layoutControlItem_Vendedor.Size = new System.Drawing.Size(240, 64);
            this.layoutControlItem_Vendedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vendedor.Text = "Vendedor";
            this.layoutControlItem_Vendedor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Vendedor.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Condicao
            // 
            this.layoutControlItem_Condicao.Control = this.caltarixFiltro_Condicao;
            this.layoutControlItem_Condicao.Location = new System.Drawing.Point(500, 42);
            this.layoutControlItem_Condicao.MaxSize = new System.Drawing.Size(0, 64);
            this.layoutControlItem_Condicao.MinSize = new System.Drawing.Size(50, 64);
            this.layoutControlItem_Condicao.Name = "layoutControlItem_Condicao";
            this.layoutControlItem_Condicao.Size = new System.Drawing.Size(240, 64);
            this.layoutControlItem_Condicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Condicao.Text = "Condição de Pagamento";
            this.layoutControlItem_Condicao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Condicao.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Clientes
            // 
            this.layoutControlItem_Clientes.Control = this.caltarixFiltro_Clientes;
            this.layoutControlItem_Clientes.Location = new System.Drawing.Point(740, 42);
            this.layoutControlItem_Clientes.MaxSize = new System.Drawing.Size(0, 64);
            this.layoutControlItem_Clientes.MinSize = new System.Drawing.Size(50, 64);
            this.layoutControlItem_Clientes.Name = "layoutControlItem_Clientes";
            this.layoutControlItem_Clientes.Size = new System.Drawing.Size(260, 64);
            this.layoutControlItem_Clientes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Clientes.Text = "Clientes";
            this.layoutControlItem_Clientes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Clientes.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Pendentes
            // 
            this.layoutControlItem_Pendentes.Control = this.checkEdit_Pendentes;
            this.layoutControlItem_Pendentes.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItem_Pendentes.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Pendentes.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Pendentes.Name = "layoutControlItem_Pendentes";
            this.layoutControlItem_Pendentes.Size = new System.Drawing.Size(400, 30);
            this.layoutControlItem_Pendentes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Pendentes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Pendentes.TextVisible = false;
            // 
            // layoutControlItem_Atualizar
            // 
            this.layoutControlItem_Atualizar.Control = this.simpleButton_Atualizar;
            this.layoutControlItem_Atualizar.Location = new System.Drawing.Point(400, 106);
            this.layoutControlItem_Atualizar.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Atualizar.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Atualizar.Name = "layoutControlItem_Atualizar";
            this.layoutControlItem_Atualizar.Size = new System.Drawing.Size(150, 30);
            this.layoutControlItem_Atualizar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Atualizar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Atualizar.TextVisible = false;
            // 
            // layoutControlItem_Limpar
            // 
            this.layoutControlItem_Limpar.Control = this.simpleButton_Limpar;
            this.layoutControlItem_Limpar.Location = new System.Drawing.Point(550, 106);
            this.layoutControlItem_Limpar.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Limpar.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Limpar.Name = "layoutControlItem_Limpar";
            this.layoutControlItem_Limpar.Size = new System.Drawing.Size(150, 30);
            this.layoutControlItem_Limpar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Limpar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Limpar.TextVisible = false;
            // 
            // layoutControlItem_Listagem
            // 
            this.layoutControlItem_Listagem.Control = this.dropDownButton_Listagem;
            this.layoutControlItem_Listagem.Location = new System.Drawing.Point(700, 106);
            this.layoutControlItem_Listagem.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Listagem.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Listagem.Name = "layoutControlItem_Listagem";
            this.layoutControlItem_Listagem.Size = new System.Drawing.Size(150, 30);
            this.layoutControlItem_Listagem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Listagem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Listagem.TextVisible = false;
            // 
            // layoutControlItem_Etiquetas
            // 
            this.layoutControlItem_Etiquetas.Control = this.dropDownButton_Etiquetas;
            this.layoutControlItem_Etiquetas.Location = new System.Drawing.Point(850, 106);
            this.layoutControlItem_Etiquetas.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem_Etiquetas.MinSize = new System.Drawing.Size(50, 30);
            this.layoutControlItem_Etiquetas.Name = "layoutControlItem_Etiquetas";
            this.layoutControlItem_Etiquetas.Size = new System.Drawing.Size(150, 30);
            this.layoutControlItem_Etiquetas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Etiquetas.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Etiquetas.TextVisible = false;
            // 
            // layoutControlItem_Detalhes
            // 
            this.layoutControlItem_Detalhes.Control = this.simpleButton_Detalhes;
            this.layoutControlItem_Detalhes.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem_Detalhes.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Detalhes.MinSize = new System.Drawing.Size(50, 36);
            this.layoutControlItem_Detalhes.Name = "layoutControlItem_Detalhes";
            this.layoutControlItem_Detalhes.Size = new System.Drawing.Size(100, 36);
            this.layoutControlItem_Detalhes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Detalhes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Detalhes.TextVisible = false;
            // 
            // layoutControlItem_Excluir
            // 
            this.layoutControlItem_Excluir.Control = this.simpleButton_Excluir;
            this.layoutControlItem_Excluir.Location = new System.Drawing.Point(100, 136);
            this.layoutControlItem_Excluir.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Excluir.MinSize = new System.Drawing.Size(50, 36);
            this.layoutControlItem_Excluir.Name = "layoutControlItem_Excluir";
            this.layoutControlItem_Excluir.Size = new System.Drawing.Size(90, 36);
            this.layoutControlItem_Excluir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Excluir.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Excluir.TextVisible = false;
            // 
            // layoutControlItem_Cancelar
            // 
            this.layoutControlItem_Cancelar.Control = this.simpleButton_Cancelar;
            this.layoutControlItem_Cancelar.Location = new System.Drawing.Point(190, 136);
            this.layoutControlItem_Cancelar.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Cancelar.MinSize = new System.Drawing.Size(50, 36);
            this.layoutControlItem_Cancelar.Name = "layoutControlItem_Cancelar";
            this.layoutControlItem_Cancelar.Size = new System.Drawing.Size(90, 36);
            this.layoutControlItem_Cancelar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cancelar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Cancelar.TextVisible = false;
            // 
            // layoutControlItem_Trocar_Vendedor
            // 
            this.layoutControlItem_Trocar_Vendedor.Control = this.simpleButton_Vendedor;
            this.layoutControlItem_Trocar_Vendedor.Location = new System.Drawing.Point(280, 136);
            this.layoutControlItem_Trocar_Vendedor.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Trocar_Vendedor.MinSize = new System.Drawing.Size(50, 36);
            this.layoutControlItem_Trocar_Vendedor.Name = "layoutControlItem_Trocar_Vendedor";
            this.layoutControlItem_Trocar_Vendedor.Size = new System.Drawing.Size(90, 36);
            this.layoutControlItem_Trocar_Vendedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Trocar_Vendedor.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Trocar_Vendedor.TextVisible = false;
            // 
            // layoutControlItem_Observacao_Interna
            // 
            this.layoutControlItem_Observacao_Interna.Control = this.simpleButton_Observacao_Interna;
            this.layoutControlItem_Observacao_Interna.Location = new System.Drawing.Point(370, 136);
            this.layoutControlItem_Observacao_Interna.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Observacao_Interna.MinSize = new System.Drawing.Size(50, 36);
            this.layoutControlItem_Observacao_Interna.Name = "layoutControlItem_Observacao_Interna";
            this.layoutControlItem_Observacao_Interna.Size = new System.Drawing.Size(130, 36);
            this.layoutControlItem_Observacao_Interna.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Observacao_Interna.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Observacao_Interna.TextVisible = false;
            // 
            // layoutControlItem_Gerar_Pedido
            // 
            this.layoutControlItem_Gerar_Pedido.Control = this.simpleButton_Gerar_Pedido;
            this.layoutControlItem_Gerar_Pedido.Location = new System.Drawing.Point(500, 136);
            this.layoutControlItem_Gerar_Pedido.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Gerar_Pedido.MinSize = new System.Drawing.Size(50, 36);
            this.layoutControlItem_Gerar_Pedido.Name = "layoutControlItem_Gerar_Pedido";
            this.layoutControlItem_Gerar_Pedido.Size = new System.Drawing.Size(100, 36);
            this.layoutControlItem_Gerar_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Gerar_Pedido.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Gerar_Pedido.TextVisible = false;
            // 
            // layoutControlItem_Faturar
            // 
            this.layoutControlItem_Faturar.Control = this.simpleButton_Faturar;
            this.layoutControlItem_Faturar.Location = new System.Drawing.Point(600, 136);
            this.layoutControlItem_Faturar.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Faturar.MinSize = new System.Drawing.Size(50, 36);
            this.layoutControlItem_Faturar.Name = "layoutControlItem_Faturar";
            this.layoutControlItem_Faturar.Size = new System.Drawing.Size(110, 36);
            this.layoutControlItem_Faturar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Faturar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Faturar.TextVisible = false;
            // 
            // layoutControlItem_Imprimir_Pedido
            // 
            this.layoutControlItem_Imprimir_Pedido.Control = this.dropDownButton_Imprimir_Pedido;
            this.layoutControlItem_Imprimir_Pedido.Location = new System.Drawing.Point(710, 136);
            this.layoutControlItem_Imprimir_Pedido.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Imprimir_Pedido.MinSize = new System.Drawing.Size(50, 36);
            this.layoutControlItem_Imprimir_Pedido.Name = "layoutControlItem_Imprimir_Pedido";
            this.layoutControlItem_Imprimir_Pedido.Size = new System.Drawing.Size(110, 36);
            this.layoutControlItem_Imprimir_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Imprimir_Pedido.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Imprimir_Pedido.TextVisible = false;
            // 
            // layoutControlItem_Imprimir_Orcamento
            // 
            this.layoutControlItem_Imprimir_Orcamento.Control = this.dropDownButton_Imprimir_Orcamento;
            this.layoutControlItem_Imprimir_Orcamento.Location = new System.Drawing.Point(820, 136);
            this.layoutControlItem_Imprimir_Orcamento.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Imprimir_Orcamento.MinSize = new System.Drawing.Size(50, 36);
            this.layoutControlItem_Imprimir_Orcamento.Name = "layoutControlItem_Imprimir_Orcamento";
            this.layoutControlItem_Imprimir_Orcamento.Size = new System.Drawing.Size(110, 36);
            this.layoutControlItem_Imprimir_Orcamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Imprimir_Orcamento.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Imprimir_Orcamento.TextVisible = false;
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.labelControl_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(930, 136);
            this.layoutControlItem_Situacao.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem_Situacao.MinSize = new System.Drawing.Size(50, 36);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(70, 36);
            this.layoutControlItem_Situacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Situacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Situacao.TextVisible = false;
            // 
            // layoutControlItem_Documentos
            // 
            this.layoutControlItem_Documentos.Control = this.gridControl_Documentos;
            this.layoutControlItem_Documentos.Location = new System.Drawing.Point(0, 172);
            this.layoutControlItem_Documentos.Name = "layoutControlItem_Documentos";
            this.layoutControlItem_Documentos.Size = new System.Drawing.Size(1000, 318);
            this.layoutControlItem_Documentos.Text = "Documentos (Enter ou duplo clique abre os detalhes, marque vários para trocar o ve" +
    "ndedor de todos)";
            this.layoutControlItem_Documentos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Documentos.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 490);
            this.layoutControlItem_Itens.MaxSize = new System.Drawing.Size(0, 210);
            this.layoutControlItem_Itens.MinSize = new System.Drawing.Size(50, 210);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(600, 210);
            this.layoutControlItem_Itens.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Itens.Text = "Itens do documento selecionado";
            this.layoutControlItem_Itens.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Itens.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Observacoes_Internas
            // 
            this.layoutControlItem_Observacoes_Internas.Control = this.memoEdit_Observacoes_Internas;
            this.layoutControlItem_Observacoes_Internas.Location = new System.Drawing.Point(600, 490);
            this.layoutControlItem_Observacoes_Internas.MaxSize = new System.Drawing.Size(0, 105);
            this.layoutControlItem_Observacoes_Internas.MinSize = new System.Drawing.Size(50, 105);
            this.layoutControlItem_Observacoes_Internas.Name = "layoutControlItem_Observacoes_Internas";
            this.layoutControlItem_Observacoes_Internas.Size = new System.Drawing.Size(400, 105);
            this.layoutControlItem_Observacoes_Internas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Observacoes_Internas.Text = "Observações Internas";
            this.layoutControlItem_Observacoes_Internas.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacoes_Internas.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem_Observacoes_Cliente
            // 
            this.layoutControlItem_Observacoes_Cliente.Control = this.memoEdit_Observacoes_Cliente;
            this.layoutControlItem_Observacoes_Cliente.Location = new System.Drawing.Point(600, 595);
            this.layoutControlItem_Observacoes_Cliente.MaxSize = new System.Drawing.Size(0, 105);
            this.layoutControlItem_Observacoes_Cliente.MinSize = new System.Drawing.Size(50, 105);
            this.layoutControlItem_Observacoes_Cliente.Name = "layoutControlItem_Observacoes_Cliente";
            this.layoutControlItem_Observacoes_Cliente.Size = new System.Drawing.Size(400, 105);
            this.layoutControlItem_Observacoes_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Observacoes_Cliente.Text = "Observações do Cliente (cadastro)";
            this.layoutControlItem_Observacoes_Cliente.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacoes_Cliente.TextSize = new System.Drawing.Size(150, 13);
            // 
            // uscFL_Manutencao_Pedidos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscFL_Manutencao_Pedidos";
            this.Size = new System.Drawing.Size(1000, 700);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pendentes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Documentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Documentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes_Internas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Clientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendentes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Listagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Etiquetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Excluir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Trocar_Vendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao_Interna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Gerar_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faturar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Imprimir_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Imprimir_Orcamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Internas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Cliente)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraEditors.RadioGroup radioGroup_Documento;

        private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial;
        private Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento;

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;

        private Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor;
        private Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit caltarixFiltro_Condicao;
        private Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Multi caltarixFiltro_Clientes;

        private DevExpress.XtraEditors.CheckEdit checkEdit_Pendentes;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;

        private DevExpress.XtraEditors.DropDownButton dropDownButton_Listagem;
        private DevExpress.XtraEditors.DropDownButton dropDownButton_Etiquetas;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Vendedor;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Observacao_Interna;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Gerar_Pedido;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Faturar;

        private DevExpress.XtraEditors.DropDownButton dropDownButton_Imprimir_Pedido;
        private DevExpress.XtraEditors.DropDownButton dropDownButton_Imprimir_Orcamento;

        private DevExpress.XtraEditors.LabelControl labelControl_Situacao;

        private DevExpress.XtraGrid.GridControl gridControl_Documentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Documentos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acerto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duplicatas;

        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Faturado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Cancelado;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes_Internas;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes_Cliente;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Periodo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Clientes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pendentes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atualizar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Limpar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Listagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Etiquetas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Excluir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Trocar_Vendedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacao_Interna;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Gerar_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Faturar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imprimir_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imprimir_Orcamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes_Internas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes_Cliente;
    }
}
