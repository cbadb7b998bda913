namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
   partial class uscInfo_Vendedor_Resumo_Faturamento
   {
      private DevExpress.XtraLayout.LayoutControl layoutControl_Faturamento;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Livre;
      private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Notas;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Notas;
      private DevExpress.XtraEditors.TextEdit textEdit_Valor_Total;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Total;
      private DevExpress.XtraEditors.TextEdit textEdit_Valor_Produtos;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Produtos;
      private DevExpress.XtraEditors.TextEdit textEdit_Ticket_Medio;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ticket_Medio;
      private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Clientes;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Clientes;
      private DevExpress.XtraEditors.TextEdit textEdit_Devolucoes;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Devolucoes;
      private DevExpress.XtraEditors.TextEdit textEdit_Valor_Liquido;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Liquido;
      private DevExpress.XtraEditors.TextEdit textEdit_Perc_Devolucao;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Perc_Devolucao;
      private DevExpress.XtraEditors.TextEdit textEdit_Valor_Anterior;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Anterior;
      private DevExpress.XtraEditors.TextEdit textEdit_Variacao;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Variacao;
      private DevExpress.XtraEditors.TextEdit textEdit_Valor_Ano_Anterior;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Ano_Anterior;
      private DevExpress.XtraEditors.TextEdit textEdit_Variacao_Ano;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Variacao_Ano;
      private DevExpress.XtraEditors.TextEdit textEdit_Primeira_Nota;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Primeira_Nota;
      private DevExpress.XtraEditors.TextEdit textEdit_Ultima_Nota;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ultima_Nota;
      private DevExpress.XtraEditors.TextEdit textEdit_Dias_Ultima_Nota;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dias_Ultima_Nota;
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
         this.layoutControl_Faturamento = new DevExpress.XtraLayout.LayoutControl();
         this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
         this.emptySpaceItem_Livre = new DevExpress.XtraLayout.EmptySpaceItem();
         this.textEdit_Qtde_Notas = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Qtde_Notas = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Valor_Total = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Valor_Total = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Valor_Produtos = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Valor_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Ticket_Medio = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Ticket_Medio = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Qtde_Clientes = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Qtde_Clientes = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Devolucoes = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Devolucoes = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Valor_Liquido = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Valor_Liquido = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Perc_Devolucao = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Perc_Devolucao = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Valor_Anterior = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Valor_Anterior = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Variacao = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Variacao = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Valor_Ano_Anterior = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Valor_Ano_Anterior = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Variacao_Ano = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Variacao_Ano = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Primeira_Nota = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Primeira_Nota = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Ultima_Nota = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Ultima_Nota = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEdit_Dias_Ultima_Nota = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem_Dias_Ultima_Nota = new DevExpress.XtraLayout.LayoutControlItem();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Faturamento)).BeginInit();
         this.layoutControl_Faturamento.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Livre)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Notas.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Notas)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Total.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Total)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Produtos.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Produtos)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Clientes.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Clientes)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Devolucoes.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Devolucoes)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Devolucao.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Devolucao)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Anterior.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Anterior)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Ano_Anterior.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Ano_Anterior)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao_Ano.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao_Ano)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Primeira_Nota.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Primeira_Nota)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultima_Nota.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultima_Nota)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias_Ultima_Nota.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dias_Ultima_Nota)).BeginInit();
         this.SuspendLayout();
         // 
         // layoutControl_Faturamento
         // 
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Qtde_Notas);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Valor_Total);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Valor_Produtos);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Ticket_Medio);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Qtde_Clientes);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Devolucoes);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Valor_Liquido);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Perc_Devolucao);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Valor_Anterior);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Variacao);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Valor_Ano_Anterior);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Variacao_Ano);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Primeira_Nota);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Ultima_Nota);
         this.layoutControl_Faturamento.Controls.Add(this.textEdit_Dias_Ultima_Nota);
         this.layoutControl_Faturamento.Dock = System.Windows.Forms.DockStyle.Fill;
         this.layoutControl_Faturamento.Location = new System.Drawing.Point(0, 0);
         this.layoutControl_Faturamento.Name = "layoutControl_Faturamento";
         this.layoutControl_Faturamento.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(889, 447, 650, 400);
         this.layoutControl_Faturamento.Root = this.Root;
         this.layoutControl_Faturamento.Size = new System.Drawing.Size(1100, 400);
         this.layoutControl_Faturamento.TabIndex = 0;
         this.layoutControl_Faturamento.Text = "layoutControl_Faturamento";
         // 
         // textEdit_Qtde_Notas
         // 
         this.textEdit_Qtde_Notas.Location = new System.Drawing.Point(2, 20);
         this.textEdit_Qtde_Notas.Name = "textEdit_Qtde_Notas";
         this.textEdit_Qtde_Notas.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
         this.textEdit_Qtde_Notas.Properties.Appearance.Options.UseFont = true;
         this.textEdit_Qtde_Notas.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Qtde_Notas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Qtde_Notas.Properties.ReadOnly = true;
         this.textEdit_Qtde_Notas.Size = new System.Drawing.Size(156, 20);
         this.textEdit_Qtde_Notas.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Qtde_Notas.TabIndex = 0;
         // 
         // textEdit_Valor_Total
         // 
         this.textEdit_Valor_Total.Location = new System.Drawing.Point(162, 20);
         this.textEdit_Valor_Total.Name = "textEdit_Valor_Total";
         this.textEdit_Valor_Total.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
         this.textEdit_Valor_Total.Properties.Appearance.Options.UseFont = true;
         this.textEdit_Valor_Total.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Valor_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Valor_Total.Properties.ReadOnly = true;
         this.textEdit_Valor_Total.Size = new System.Drawing.Size(236, 20);
         this.textEdit_Valor_Total.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Valor_Total.TabIndex = 0;
         // 
         // textEdit_Valor_Produtos
         // 
         this.textEdit_Valor_Produtos.Location = new System.Drawing.Point(402, 20);
         this.textEdit_Valor_Produtos.Name = "textEdit_Valor_Produtos";
         this.textEdit_Valor_Produtos.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Valor_Produtos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Valor_Produtos.Properties.ReadOnly = true;
         this.textEdit_Valor_Produtos.Size = new System.Drawing.Size(236, 20);
         this.textEdit_Valor_Produtos.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Valor_Produtos.TabIndex = 0;
         // 
         // textEdit_Ticket_Medio
         // 
         this.textEdit_Ticket_Medio.Location = new System.Drawing.Point(642, 20);
         this.textEdit_Ticket_Medio.Name = "textEdit_Ticket_Medio";
         this.textEdit_Ticket_Medio.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Ticket_Medio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Ticket_Medio.Properties.ReadOnly = true;
         this.textEdit_Ticket_Medio.Size = new System.Drawing.Size(216, 20);
         this.textEdit_Ticket_Medio.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Ticket_Medio.TabIndex = 0;
         // 
         // textEdit_Qtde_Clientes
         // 
         this.textEdit_Qtde_Clientes.Location = new System.Drawing.Point(862, 20);
         this.textEdit_Qtde_Clientes.Name = "textEdit_Qtde_Clientes";
         this.textEdit_Qtde_Clientes.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Qtde_Clientes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Qtde_Clientes.Properties.ReadOnly = true;
         this.textEdit_Qtde_Clientes.Size = new System.Drawing.Size(236, 20);
         this.textEdit_Qtde_Clientes.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Qtde_Clientes.TabIndex = 0;
         // 
         // textEdit_Devolucoes
         // 
         this.textEdit_Devolucoes.Location = new System.Drawing.Point(2, 66);
         this.textEdit_Devolucoes.Name = "textEdit_Devolucoes";
         this.textEdit_Devolucoes.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Devolucoes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Devolucoes.Properties.ReadOnly = true;
         this.textEdit_Devolucoes.Size = new System.Drawing.Size(363, 20);
         this.textEdit_Devolucoes.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Devolucoes.TabIndex = 0;
         // 
         // textEdit_Valor_Liquido
         // 
         this.textEdit_Valor_Liquido.Location = new System.Drawing.Point(369, 66);
         this.textEdit_Valor_Liquido.Name = "textEdit_Valor_Liquido";
         this.textEdit_Valor_Liquido.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
         this.textEdit_Valor_Liquido.Properties.Appearance.Options.UseFont = true;
         this.textEdit_Valor_Liquido.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Valor_Liquido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Valor_Liquido.Properties.ReadOnly = true;
         this.textEdit_Valor_Liquido.Size = new System.Drawing.Size(363, 20);
         this.textEdit_Valor_Liquido.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Valor_Liquido.TabIndex = 0;
         // 
         // textEdit_Perc_Devolucao
         // 
         this.textEdit_Perc_Devolucao.Location = new System.Drawing.Point(736, 66);
         this.textEdit_Perc_Devolucao.Name = "textEdit_Perc_Devolucao";
         this.textEdit_Perc_Devolucao.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Perc_Devolucao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Perc_Devolucao.Properties.ReadOnly = true;
         this.textEdit_Perc_Devolucao.Size = new System.Drawing.Size(362, 20);
         this.textEdit_Perc_Devolucao.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Perc_Devolucao.TabIndex = 0;
         // 
         // textEdit_Valor_Anterior
         // 
         this.textEdit_Valor_Anterior.Location = new System.Drawing.Point(2, 112);
         this.textEdit_Valor_Anterior.Name = "textEdit_Valor_Anterior";
         this.textEdit_Valor_Anterior.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Valor_Anterior.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Valor_Anterior.Properties.ReadOnly = true;
         this.textEdit_Valor_Anterior.Size = new System.Drawing.Size(271, 20);
         this.textEdit_Valor_Anterior.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Valor_Anterior.TabIndex = 0;
         // 
         // textEdit_Variacao
         // 
         this.textEdit_Variacao.Location = new System.Drawing.Point(277, 112);
         this.textEdit_Variacao.Name = "textEdit_Variacao";
         this.textEdit_Variacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
         this.textEdit_Variacao.Properties.Appearance.Options.UseFont = true;
         this.textEdit_Variacao.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Variacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Variacao.Properties.ReadOnly = true;
         this.textEdit_Variacao.Size = new System.Drawing.Size(271, 20);
         this.textEdit_Variacao.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Variacao.TabIndex = 0;
         // 
         // textEdit_Valor_Ano_Anterior
         // 
         this.textEdit_Valor_Ano_Anterior.Location = new System.Drawing.Point(552, 112);
         this.textEdit_Valor_Ano_Anterior.Name = "textEdit_Valor_Ano_Anterior";
         this.textEdit_Valor_Ano_Anterior.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Valor_Ano_Anterior.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Valor_Ano_Anterior.Properties.ReadOnly = true;
         this.textEdit_Valor_Ano_Anterior.Size = new System.Drawing.Size(271, 20);
         this.textEdit_Valor_Ano_Anterior.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Valor_Ano_Anterior.TabIndex = 0;
         // 
         // textEdit_Variacao_Ano
         // 
         this.textEdit_Variacao_Ano.Location = new System.Drawing.Point(827, 112);
         this.textEdit_Variacao_Ano.Name = "textEdit_Variacao_Ano";
         this.textEdit_Variacao_Ano.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
         this.textEdit_Variacao_Ano.Properties.Appearance.Options.UseFont = true;
         this.textEdit_Variacao_Ano.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Variacao_Ano.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Variacao_Ano.Properties.ReadOnly = true;
         this.textEdit_Variacao_Ano.Size = new System.Drawing.Size(271, 20);
         this.textEdit_Variacao_Ano.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Variacao_Ano.TabIndex = 0;
         // 
         // textEdit_Primeira_Nota
         // 
         this.textEdit_Primeira_Nota.Location = new System.Drawing.Point(2, 158);
         this.textEdit_Primeira_Nota.Name = "textEdit_Primeira_Nota";
         this.textEdit_Primeira_Nota.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Primeira_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
         this.textEdit_Primeira_Nota.Properties.ReadOnly = true;
         this.textEdit_Primeira_Nota.Size = new System.Drawing.Size(396, 20);
         this.textEdit_Primeira_Nota.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Primeira_Nota.TabIndex = 0;
         // 
         // textEdit_Ultima_Nota
         // 
         this.textEdit_Ultima_Nota.Location = new System.Drawing.Point(402, 158);
         this.textEdit_Ultima_Nota.Name = "textEdit_Ultima_Nota";
         this.textEdit_Ultima_Nota.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Ultima_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
         this.textEdit_Ultima_Nota.Properties.ReadOnly = true;
         this.textEdit_Ultima_Nota.Size = new System.Drawing.Size(396, 20);
         this.textEdit_Ultima_Nota.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Ultima_Nota.TabIndex = 0;
         // 
         // textEdit_Dias_Ultima_Nota
         // 
         this.textEdit_Dias_Ultima_Nota.Location = new System.Drawing.Point(802, 158);
         this.textEdit_Dias_Ultima_Nota.Name = "textEdit_Dias_Ultima_Nota";
         this.textEdit_Dias_Ultima_Nota.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Dias_Ultima_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Dias_Ultima_Nota.Properties.ReadOnly = true;
         this.textEdit_Dias_Ultima_Nota.Size = new System.Drawing.Size(296, 20);
         this.textEdit_Dias_Ultima_Nota.StyleController = this.layoutControl_Faturamento;
         this.textEdit_Dias_Ultima_Nota.TabIndex = 0;
         // 
         // Root
         // 
         this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         this.Root.GroupBordersVisible = false;
         this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Qtde_Notas,
            this.layoutControlItem_Valor_Total,
            this.layoutControlItem_Valor_Produtos,
            this.layoutControlItem_Ticket_Medio,
            this.layoutControlItem_Qtde_Clientes,
            this.layoutControlItem_Devolucoes,
            this.layoutControlItem_Valor_Liquido,
            this.layoutControlItem_Perc_Devolucao,
            this.layoutControlItem_Valor_Anterior,
            this.layoutControlItem_Variacao,
            this.layoutControlItem_Valor_Ano_Anterior,
            this.layoutControlItem_Variacao_Ano,
            this.layoutControlItem_Primeira_Nota,
            this.layoutControlItem_Ultima_Nota,
            this.layoutControlItem_Dias_Ultima_Nota,
            this.emptySpaceItem_Livre});
         this.Root.Name = "Root";
         this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.Root.Size = new System.Drawing.Size(1100, 400);
         this.Root.TextVisible = false;
         // 
         // layoutControlItem_Qtde_Notas
         // 
         this.layoutControlItem_Qtde_Notas.Control = this.textEdit_Qtde_Notas;
         this.layoutControlItem_Qtde_Notas.Location = new System.Drawing.Point(0, 0);
         this.layoutControlItem_Qtde_Notas.MaxSize = new System.Drawing.Size(160, 46);
         this.layoutControlItem_Qtde_Notas.MinSize = new System.Drawing.Size(160, 46);
         this.layoutControlItem_Qtde_Notas.Name = "layoutControlItem_Qtde_Notas";
         this.layoutControlItem_Qtde_Notas.Size = new System.Drawing.Size(160, 46);
         this.layoutControlItem_Qtde_Notas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Qtde_Notas.Text = "Notas emitidas:";
         this.layoutControlItem_Qtde_Notas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Qtde_Notas.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Qtde_Notas.TextSize = new System.Drawing.Size(80, 13);
         this.layoutControlItem_Qtde_Notas.TextToControlDistance = 5;
         // 
         // layoutControlItem_Valor_Total
         // 
         this.layoutControlItem_Valor_Total.Control = this.textEdit_Valor_Total;
         this.layoutControlItem_Valor_Total.Location = new System.Drawing.Point(160, 0);
         this.layoutControlItem_Valor_Total.MaxSize = new System.Drawing.Size(240, 46);
         this.layoutControlItem_Valor_Total.MinSize = new System.Drawing.Size(240, 46);
         this.layoutControlItem_Valor_Total.Name = "layoutControlItem_Valor_Total";
         this.layoutControlItem_Valor_Total.Size = new System.Drawing.Size(240, 46);
         this.layoutControlItem_Valor_Total.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Valor_Total.Text = "Valor faturado:";
         this.layoutControlItem_Valor_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Valor_Total.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Valor_Total.TextSize = new System.Drawing.Size(75, 13);
         this.layoutControlItem_Valor_Total.TextToControlDistance = 5;
         // 
         // layoutControlItem_Valor_Produtos
         // 
         this.layoutControlItem_Valor_Produtos.Control = this.textEdit_Valor_Produtos;
         this.layoutControlItem_Valor_Produtos.Location = new System.Drawing.Point(400, 0);
         this.layoutControlItem_Valor_Produtos.MaxSize = new System.Drawing.Size(240, 46);
         this.layoutControlItem_Valor_Produtos.MinSize = new System.Drawing.Size(240, 46);
         this.layoutControlItem_Valor_Produtos.Name = "layoutControlItem_Valor_Produtos";
         this.layoutControlItem_Valor_Produtos.Size = new System.Drawing.Size(240, 46);
         this.layoutControlItem_Valor_Produtos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Valor_Produtos.Text = "Total dos produtos:";
         this.layoutControlItem_Valor_Produtos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Valor_Produtos.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Valor_Produtos.TextSize = new System.Drawing.Size(95, 13);
         this.layoutControlItem_Valor_Produtos.TextToControlDistance = 5;
         // 
         // layoutControlItem_Ticket_Medio
         // 
         this.layoutControlItem_Ticket_Medio.Control = this.textEdit_Ticket_Medio;
         this.layoutControlItem_Ticket_Medio.Location = new System.Drawing.Point(640, 0);
         this.layoutControlItem_Ticket_Medio.MaxSize = new System.Drawing.Size(220, 46);
         this.layoutControlItem_Ticket_Medio.MinSize = new System.Drawing.Size(220, 46);
         this.layoutControlItem_Ticket_Medio.Name = "layoutControlItem_Ticket_Medio";
         this.layoutControlItem_Ticket_Medio.Size = new System.Drawing.Size(220, 46);
         this.layoutControlItem_Ticket_Medio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Ticket_Medio.Text = "Ticket médio da nota:";
         this.layoutControlItem_Ticket_Medio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Ticket_Medio.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Ticket_Medio.TextSize = new System.Drawing.Size(108, 13);
         this.layoutControlItem_Ticket_Medio.TextToControlDistance = 5;
         // 
         // layoutControlItem_Qtde_Clientes
         // 
         this.layoutControlItem_Qtde_Clientes.Control = this.textEdit_Qtde_Clientes;
         this.layoutControlItem_Qtde_Clientes.Location = new System.Drawing.Point(860, 0);
         this.layoutControlItem_Qtde_Clientes.MaxSize = new System.Drawing.Size(240, 46);
         this.layoutControlItem_Qtde_Clientes.MinSize = new System.Drawing.Size(240, 46);
         this.layoutControlItem_Qtde_Clientes.Name = "layoutControlItem_Qtde_Clientes";
         this.layoutControlItem_Qtde_Clientes.Size = new System.Drawing.Size(240, 46);
         this.layoutControlItem_Qtde_Clientes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Qtde_Clientes.Text = "Clientes faturados:";
         this.layoutControlItem_Qtde_Clientes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Qtde_Clientes.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Qtde_Clientes.TextSize = new System.Drawing.Size(92, 13);
         this.layoutControlItem_Qtde_Clientes.TextToControlDistance = 5;
         // 
         // layoutControlItem_Devolucoes
         // 
         this.layoutControlItem_Devolucoes.Control = this.textEdit_Devolucoes;
         this.layoutControlItem_Devolucoes.Location = new System.Drawing.Point(0, 46);
         this.layoutControlItem_Devolucoes.MaxSize = new System.Drawing.Size(367, 46);
         this.layoutControlItem_Devolucoes.MinSize = new System.Drawing.Size(367, 46);
         this.layoutControlItem_Devolucoes.Name = "layoutControlItem_Devolucoes";
         this.layoutControlItem_Devolucoes.Size = new System.Drawing.Size(367, 46);
         this.layoutControlItem_Devolucoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Devolucoes.Text = "Devoluções:";
         this.layoutControlItem_Devolucoes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Devolucoes.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Devolucoes.TextSize = new System.Drawing.Size(60, 13);
         this.layoutControlItem_Devolucoes.TextToControlDistance = 5;
         // 
         // layoutControlItem_Valor_Liquido
         // 
         this.layoutControlItem_Valor_Liquido.Control = this.textEdit_Valor_Liquido;
         this.layoutControlItem_Valor_Liquido.Location = new System.Drawing.Point(367, 46);
         this.layoutControlItem_Valor_Liquido.MaxSize = new System.Drawing.Size(367, 46);
         this.layoutControlItem_Valor_Liquido.MinSize = new System.Drawing.Size(367, 46);
         this.layoutControlItem_Valor_Liquido.Name = "layoutControlItem_Valor_Liquido";
         this.layoutControlItem_Valor_Liquido.Size = new System.Drawing.Size(367, 46);
         this.layoutControlItem_Valor_Liquido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Valor_Liquido.Text = "Faturamento líquido:";
         this.layoutControlItem_Valor_Liquido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Valor_Liquido.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Valor_Liquido.TextSize = new System.Drawing.Size(100, 13);
         this.layoutControlItem_Valor_Liquido.TextToControlDistance = 5;
         // 
         // layoutControlItem_Perc_Devolucao
         // 
         this.layoutControlItem_Perc_Devolucao.Control = this.textEdit_Perc_Devolucao;
         this.layoutControlItem_Perc_Devolucao.Location = new System.Drawing.Point(734, 46);
         this.layoutControlItem_Perc_Devolucao.MaxSize = new System.Drawing.Size(366, 46);
         this.layoutControlItem_Perc_Devolucao.MinSize = new System.Drawing.Size(366, 46);
         this.layoutControlItem_Perc_Devolucao.Name = "layoutControlItem_Perc_Devolucao";
         this.layoutControlItem_Perc_Devolucao.Size = new System.Drawing.Size(366, 46);
         this.layoutControlItem_Perc_Devolucao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Perc_Devolucao.Text = "Devolução sobre o faturado:";
         this.layoutControlItem_Perc_Devolucao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Perc_Devolucao.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Perc_Devolucao.TextSize = new System.Drawing.Size(135, 13);
         this.layoutControlItem_Perc_Devolucao.TextToControlDistance = 5;
         // 
         // layoutControlItem_Valor_Anterior
         // 
         this.layoutControlItem_Valor_Anterior.Control = this.textEdit_Valor_Anterior;
         this.layoutControlItem_Valor_Anterior.Location = new System.Drawing.Point(0, 92);
         this.layoutControlItem_Valor_Anterior.MaxSize = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Valor_Anterior.MinSize = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Valor_Anterior.Name = "layoutControlItem_Valor_Anterior";
         this.layoutControlItem_Valor_Anterior.Size = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Valor_Anterior.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Valor_Anterior.Text = "Período anterior:";
         this.layoutControlItem_Valor_Anterior.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Valor_Anterior.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Valor_Anterior.TextSize = new System.Drawing.Size(85, 13);
         this.layoutControlItem_Valor_Anterior.TextToControlDistance = 5;
         // 
         // layoutControlItem_Variacao
         // 
         this.layoutControlItem_Variacao.Control = this.textEdit_Variacao;
         this.layoutControlItem_Variacao.Location = new System.Drawing.Point(275, 92);
         this.layoutControlItem_Variacao.MaxSize = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Variacao.MinSize = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Variacao.Name = "layoutControlItem_Variacao";
         this.layoutControlItem_Variacao.Size = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Variacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Variacao.Text = "Variação:";
         this.layoutControlItem_Variacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Variacao.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Variacao.TextSize = new System.Drawing.Size(50, 13);
         this.layoutControlItem_Variacao.TextToControlDistance = 5;
         // 
         // layoutControlItem_Valor_Ano_Anterior
         // 
         this.layoutControlItem_Valor_Ano_Anterior.Control = this.textEdit_Valor_Ano_Anterior;
         this.layoutControlItem_Valor_Ano_Anterior.Location = new System.Drawing.Point(550, 92);
         this.layoutControlItem_Valor_Ano_Anterior.MaxSize = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Valor_Ano_Anterior.MinSize = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Valor_Ano_Anterior.Name = "layoutControlItem_Valor_Ano_Anterior";
         this.layoutControlItem_Valor_Ano_Anterior.Size = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Valor_Ano_Anterior.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Valor_Ano_Anterior.Text = "Mesmo período do ano anterior:";
         this.layoutControlItem_Valor_Ano_Anterior.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Valor_Ano_Anterior.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Valor_Ano_Anterior.TextSize = new System.Drawing.Size(150, 13);
         this.layoutControlItem_Valor_Ano_Anterior.TextToControlDistance = 5;
         // 
         // layoutControlItem_Variacao_Ano
         // 
         this.layoutControlItem_Variacao_Ano.Control = this.textEdit_Variacao_Ano;
         this.layoutControlItem_Variacao_Ano.Location = new System.Drawing.Point(825, 92);
         this.layoutControlItem_Variacao_Ano.MaxSize = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Variacao_Ano.MinSize = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Variacao_Ano.Name = "layoutControlItem_Variacao_Ano";
         this.layoutControlItem_Variacao_Ano.Size = new System.Drawing.Size(275, 46);
         this.layoutControlItem_Variacao_Ano.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Variacao_Ano.Text = "Variação anual:";
         this.layoutControlItem_Variacao_Ano.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Variacao_Ano.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Variacao_Ano.TextSize = new System.Drawing.Size(78, 13);
         this.layoutControlItem_Variacao_Ano.TextToControlDistance = 5;
         // 
         // layoutControlItem_Primeira_Nota
         // 
         this.layoutControlItem_Primeira_Nota.Control = this.textEdit_Primeira_Nota;
         this.layoutControlItem_Primeira_Nota.Location = new System.Drawing.Point(0, 138);
         this.layoutControlItem_Primeira_Nota.MaxSize = new System.Drawing.Size(400, 46);
         this.layoutControlItem_Primeira_Nota.MinSize = new System.Drawing.Size(400, 46);
         this.layoutControlItem_Primeira_Nota.Name = "layoutControlItem_Primeira_Nota";
         this.layoutControlItem_Primeira_Nota.Size = new System.Drawing.Size(400, 46);
         this.layoutControlItem_Primeira_Nota.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Primeira_Nota.Text = "Primeira nota do período:";
         this.layoutControlItem_Primeira_Nota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Primeira_Nota.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Primeira_Nota.TextSize = new System.Drawing.Size(128, 13);
         this.layoutControlItem_Primeira_Nota.TextToControlDistance = 5;
         // 
         // layoutControlItem_Ultima_Nota
         // 
         this.layoutControlItem_Ultima_Nota.Control = this.textEdit_Ultima_Nota;
         this.layoutControlItem_Ultima_Nota.Location = new System.Drawing.Point(400, 138);
         this.layoutControlItem_Ultima_Nota.MaxSize = new System.Drawing.Size(400, 46);
         this.layoutControlItem_Ultima_Nota.MinSize = new System.Drawing.Size(400, 46);
         this.layoutControlItem_Ultima_Nota.Name = "layoutControlItem_Ultima_Nota";
         this.layoutControlItem_Ultima_Nota.Size = new System.Drawing.Size(400, 46);
         this.layoutControlItem_Ultima_Nota.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Ultima_Nota.Text = "Última nota do período:";
         this.layoutControlItem_Ultima_Nota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Ultima_Nota.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Ultima_Nota.TextSize = new System.Drawing.Size(120, 13);
         this.layoutControlItem_Ultima_Nota.TextToControlDistance = 5;
         // 
         // layoutControlItem_Dias_Ultima_Nota
         // 
         this.layoutControlItem_Dias_Ultima_Nota.Control = this.textEdit_Dias_Ultima_Nota;
         this.layoutControlItem_Dias_Ultima_Nota.Location = new System.Drawing.Point(800, 138);
         this.layoutControlItem_Dias_Ultima_Nota.MaxSize = new System.Drawing.Size(300, 46);
         this.layoutControlItem_Dias_Ultima_Nota.MinSize = new System.Drawing.Size(300, 46);
         this.layoutControlItem_Dias_Ultima_Nota.Name = "layoutControlItem_Dias_Ultima_Nota";
         this.layoutControlItem_Dias_Ultima_Nota.Size = new System.Drawing.Size(300, 46);
         this.layoutControlItem_Dias_Ultima_Nota.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Dias_Ultima_Nota.Text = "Dias desde a última nota:";
         this.layoutControlItem_Dias_Ultima_Nota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
         this.layoutControlItem_Dias_Ultima_Nota.TextLocation = DevExpress.Utils.Locations.Top;
         this.layoutControlItem_Dias_Ultima_Nota.TextSize = new System.Drawing.Size(130, 13);
         this.layoutControlItem_Dias_Ultima_Nota.TextToControlDistance = 5;
         // 
         // emptySpaceItem_Livre
         // 
         this.emptySpaceItem_Livre.AllowHotTrack = false;
         this.emptySpaceItem_Livre.Location = new System.Drawing.Point(0, 184);
         this.emptySpaceItem_Livre.Name = "emptySpaceItem_Livre";
         this.emptySpaceItem_Livre.Size = new System.Drawing.Size(1100, 216);
         this.emptySpaceItem_Livre.TextSize = new System.Drawing.Size(0, 0);
         // 
         // uscInfo_Vendedor_Resumo_Faturamento
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.layoutControl_Faturamento);
         this.Name = "uscInfo_Vendedor_Resumo_Faturamento";
         this.Size = new System.Drawing.Size(1100, 400);
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Faturamento)).EndInit();
         this.layoutControl_Faturamento.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Livre)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Notas.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Notas)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Total.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Total)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Produtos.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Produtos)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Clientes.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Clientes)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Devolucoes.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Devolucoes)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Devolucao.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Devolucao)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Anterior.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Anterior)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Ano_Anterior.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Ano_Anterior)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao_Ano.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao_Ano)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Primeira_Nota.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Primeira_Nota)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultima_Nota.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultima_Nota)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias_Ultima_Nota.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dias_Ultima_Nota)).EndInit();
         this.ResumeLayout(false);

      }
   }
}
