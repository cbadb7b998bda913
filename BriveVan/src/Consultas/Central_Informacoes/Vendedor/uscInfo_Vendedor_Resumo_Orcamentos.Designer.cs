namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public partial class uscInfo_Vendedor_Resumo_Orcamentos : DevExpress.XtraEditors.XtraUserControl
    {
        // Preenche o quadro com o resumo de orçamentos do período e a lista de posições. A lista de posições pode vir vazia; nesse caso o quadro fica limpo.
        public void Carregar(BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos.DadoOrcamentos dado, System.Collections.Generic.List<BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos.DadoOrcamentoPosicao> posicoes)
        {
            Limpar();

            this.gridControl_Posicoes.DataSource = posicoes;

            if (dado == null) return;

            this.textEdit_Qtde_Orcamentos.Text = this.Formatar_Orcamentos(dado.Col_Qtde_Orcamentos);
            this.textEdit_Valor_Orcado.Text = dado.Col_Valor_Orcado.ToString("C2");

            this.textEdit_Ticket_Medio.Text = dado.Col_Ticket_Medio.ToString("C2");
            this.textEdit_Qtde_Clientes.Text = string.Format("{0:N0} {1}", dado.Col_Qtde_Clientes, dado.Col_Qtde_Clientes == 1 ? "cliente" : "clientes");

            this.textEdit_Qtde_Convertidos.Text = this.Formatar_Orcamentos(dado.Col_Qtde_Convertidos);
            this.textEdit_Taxa_Conversao_Qtde.Text = string.Format("{0:N2} %", dado.Col_Taxa_Conversao_Qtde);
            this.textEdit_Valor_Orcado_Convertido.Text = dado.Col_Valor_Orcado_Convertido.ToString("C2");
            this.textEdit_Taxa_Conversao_Valor.Text = string.Format("{0:N2} %", dado.Col_Taxa_Conversao_Valor);
            this.textEdit_Valor_Pedido_Convertido.Text = dado.Col_Valor_Pedido_Convertido.ToString("C2");

            this.textEdit_Aberto.Text = this.Formatar_Situacao(dado.Col_Qtde_Aberto, dado.Col_Valor_Aberto);
            this.textEdit_Fechado.Text = this.Formatar_Situacao(dado.Col_Qtde_Fechado, dado.Col_Valor_Fechado);
            this.textEdit_Parcial.Text = this.Formatar_Situacao(dado.Col_Qtde_Parcial, dado.Col_Valor_Parcial);
            this.textEdit_Outras.Text = this.Formatar_Situacao(dado.Col_Qtde_Outras, dado.Col_Valor_Outras);

            this.Aplicar_Aviso(dado);
        }

        // Mostra o aviso quando o vínculo entre pedido e orçamento não é confiável; a mensagem depende de haver ou não data de corte.
        private void Aplicar_Aviso(BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos.DadoOrcamentos dado)
        {
            if (dado.Col_Vinculo_Confiavel)
            {
                this.layoutControlItem_Aviso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                this.layoutControlItem_Aviso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                if (dado.Col_Data_Corte_Vinculo.HasValue)
                    this.labelControl_Aviso.Text = string.Format("O vínculo entre o pedido e o orçamento que o originou passou a ser gravado em {0:dd/MM/yyyy}. ", dado.Col_Data_Corte_Vinculo.Value) + "Orçamentos anteriores a essa data não têm como ser apurados como convertidos, então a conversão do período está subestimada. Para esses períodos, a leitura possível é a posição de cada orçamento, no quadro abaixo.";
                else
                    this.labelControl_Aviso.Text = "Nenhum pedido desta base guarda o vínculo com o orçamento que o originou, recurso das versões mais recentes. Sem ele não há como apurar conversão, e a leitura possível é a posição de cada orçamento, no quadro abaixo.";
            }
        }

        private string Formatar_Orcamentos(int iQtde)
        {
            return string.Format("{0:N0} {1}", iQtde, iQtde == 1 ? "orçamento" : "orçamentos");
        }

        // Quantidade e valor numa caixa, para os quatro quadros de carteira ficarem leves; quadro zerado não mostra tracinho solto, mostra "Nenhum".
        private string Formatar_Situacao(int iQtde, decimal dValor)
        {
            if (iQtde == 0) return "Nenhum";
            return string.Format("{0}  ·  {1:C2}", this.Formatar_Orcamentos(iQtde), dValor);
        }

        private void Limpar()
        {
            this.textEdit_Qtde_Orcamentos.Text = string.Empty;
            this.textEdit_Valor_Orcado.Text = string.Empty;
            this.textEdit_Ticket_Medio.Text = string.Empty;
            this.textEdit_Qtde_Clientes.Text = string.Empty;
            this.textEdit_Qtde_Convertidos.Text = string.Empty;
            this.textEdit_Taxa_Conversao_Qtde.Text = string.Empty;
            this.textEdit_Valor_Orcado_Convertido.Text = string.Empty;
            this.textEdit_Taxa_Conversao_Valor.Text = string.Empty;
            this.textEdit_Valor_Pedido_Convertido.Text = string.Empty;
            this.textEdit_Aberto.Text = string.Empty;
            this.textEdit_Fechado.Text = string.Empty;
            this.textEdit_Parcial.Text = string.Empty;
            this.textEdit_Outras.Text = string.Empty;

            this.layoutControlItem_Aviso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.labelControl_Aviso.Text = string.Empty;
        }
        private DevExpress.XtraLayout.LayoutControl layoutControl_Orcamentos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
        private DevExpress.XtraGrid.GridControl gridControl_Posicoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Posicoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Posicoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Livre;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Posicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Classificacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Convertidos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Convertido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Taxa;
        private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Orcamentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Orcamentos;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Orcado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Orcado;
        private DevExpress.XtraEditors.TextEdit textEdit_Ticket_Medio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ticket_Medio;
        private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Clientes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Clientes;
        private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Convertidos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Convertidos;
        private DevExpress.XtraEditors.TextEdit textEdit_Taxa_Conversao_Qtde;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Taxa_Conversao_Qtde;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Orcado_Convertido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Orcado_Convertido;
        private DevExpress.XtraEditors.TextEdit textEdit_Taxa_Conversao_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Taxa_Conversao_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Pedido_Convertido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Pedido_Convertido;
        private DevExpress.XtraEditors.TextEdit textEdit_Aberto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aberto;
        private DevExpress.XtraEditors.TextEdit textEdit_Fechado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fechado;
        private DevExpress.XtraEditors.TextEdit textEdit_Parcial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcial;
        private DevExpress.XtraEditors.TextEdit textEdit_Outras;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Outras;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Orcamentos = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl_Posicoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Posicoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem_Posicoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Livre = new DevExpress.XtraLayout.EmptySpaceItem();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Posicao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Classificacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Convertidos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Convertido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Taxa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Qtde_Orcamentos = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Qtde_Orcamentos = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Valor_Orcado = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Valor_Orcado = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Ticket_Medio = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Ticket_Medio = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Qtde_Clientes = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Qtde_Clientes = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Qtde_Convertidos = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Qtde_Convertidos = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Taxa_Conversao_Qtde = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Taxa_Conversao_Qtde = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Valor_Orcado_Convertido = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Valor_Orcado_Convertido = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Taxa_Conversao_Valor = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Taxa_Conversao_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Valor_Pedido_Convertido = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Valor_Pedido_Convertido = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Aberto = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Aberto = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Fechado = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Fechado = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Parcial = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Parcial = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Outras = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Outras = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Orcamentos)).BeginInit();
            this.layoutControl_Orcamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Posicoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Posicoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Livre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Orcamentos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Orcamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Orcado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Orcado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Clientes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Clientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Convertidos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Convertidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Taxa_Conversao_Qtde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa_Conversao_Qtde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Orcado_Convertido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Orcado_Convertido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Taxa_Conversao_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa_Conversao_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Pedido_Convertido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Pedido_Convertido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Aberto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fechado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fechado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parcial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Outras.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Outras)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Orcamentos
            // 
            this.layoutControl_Orcamentos.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Orcamentos.Controls.Add(this.gridControl_Posicoes);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Qtde_Orcamentos);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Valor_Orcado);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Ticket_Medio);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Qtde_Clientes);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Qtde_Convertidos);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Taxa_Conversao_Qtde);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Valor_Orcado_Convertido);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Taxa_Conversao_Valor);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Valor_Pedido_Convertido);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Aberto);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Fechado);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Parcial);
            this.layoutControl_Orcamentos.Controls.Add(this.textEdit_Outras);
            this.layoutControl_Orcamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Orcamentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Orcamentos.Name = "layoutControl_Orcamentos";
            this.layoutControl_Orcamentos.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(889, 447, 650, 400);
            this.layoutControl_Orcamentos.Root = this.Root;
            this.layoutControl_Orcamentos.Size = new System.Drawing.Size(1100, 400);
            this.layoutControl_Orcamentos.TabIndex = 0;
            this.layoutControl_Orcamentos.Text = "layoutControl_Orcamentos";
            // 
            // textEdit_Qtde_Orcamentos
            // 
            this.textEdit_Qtde_Orcamentos.Location = new System.Drawing.Point(2, 20);
            this.textEdit_Qtde_Orcamentos.Name = "textEdit_Qtde_Orcamentos";
            this.textEdit_Qtde_Orcamentos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Qtde_Orcamentos.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Qtde_Orcamentos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Orcamentos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Orcamentos.Properties.ReadOnly = true;
            this.textEdit_Qtde_Orcamentos.Size = new System.Drawing.Size(176, 20);
            this.textEdit_Qtde_Orcamentos.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Qtde_Orcamentos.TabIndex = 0;
            // 
            // textEdit_Valor_Orcado
            // 
            this.textEdit_Valor_Orcado.Location = new System.Drawing.Point(182, 20);
            this.textEdit_Valor_Orcado.Name = "textEdit_Valor_Orcado";
            this.textEdit_Valor_Orcado.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Valor_Orcado.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor_Orcado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Orcado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Orcado.Properties.ReadOnly = true;
            this.textEdit_Valor_Orcado.Size = new System.Drawing.Size(246, 20);
            this.textEdit_Valor_Orcado.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Valor_Orcado.TabIndex = 0;
            // 
            // textEdit_Ticket_Medio
            // 
            this.textEdit_Ticket_Medio.Location = new System.Drawing.Point(432, 20);
            this.textEdit_Ticket_Medio.Name = "textEdit_Ticket_Medio";
            this.textEdit_Ticket_Medio.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ticket_Medio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Ticket_Medio.Properties.ReadOnly = true;
            this.textEdit_Ticket_Medio.Size = new System.Drawing.Size(216, 20);
            this.textEdit_Ticket_Medio.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Ticket_Medio.TabIndex = 0;
            // 
            // textEdit_Qtde_Clientes
            // 
            this.textEdit_Qtde_Clientes.Location = new System.Drawing.Point(652, 20);
            this.textEdit_Qtde_Clientes.Name = "textEdit_Qtde_Clientes";
            this.textEdit_Qtde_Clientes.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Clientes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Clientes.Properties.ReadOnly = true;
            this.textEdit_Qtde_Clientes.Size = new System.Drawing.Size(186, 20);
            this.textEdit_Qtde_Clientes.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Qtde_Clientes.TabIndex = 0;
            // 
            // textEdit_Qtde_Convertidos
            // 
            this.textEdit_Qtde_Convertidos.Location = new System.Drawing.Point(2, 66);
            this.textEdit_Qtde_Convertidos.Name = "textEdit_Qtde_Convertidos";
            this.textEdit_Qtde_Convertidos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Qtde_Convertidos.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Qtde_Convertidos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Convertidos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Convertidos.Properties.ReadOnly = true;
            this.textEdit_Qtde_Convertidos.Size = new System.Drawing.Size(206, 20);
            this.textEdit_Qtde_Convertidos.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Qtde_Convertidos.TabIndex = 0;
            // 
            // textEdit_Taxa_Conversao_Qtde
            // 
            this.textEdit_Taxa_Conversao_Qtde.Location = new System.Drawing.Point(212, 66);
            this.textEdit_Taxa_Conversao_Qtde.Name = "textEdit_Taxa_Conversao_Qtde";
            this.textEdit_Taxa_Conversao_Qtde.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Taxa_Conversao_Qtde.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Taxa_Conversao_Qtde.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Taxa_Conversao_Qtde.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Taxa_Conversao_Qtde.Properties.ReadOnly = true;
            this.textEdit_Taxa_Conversao_Qtde.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Taxa_Conversao_Qtde.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Taxa_Conversao_Qtde.TabIndex = 0;
            // 
            // textEdit_Valor_Orcado_Convertido
            // 
            this.textEdit_Valor_Orcado_Convertido.Location = new System.Drawing.Point(412, 66);
            this.textEdit_Valor_Orcado_Convertido.Name = "textEdit_Valor_Orcado_Convertido";
            this.textEdit_Valor_Orcado_Convertido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Orcado_Convertido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Orcado_Convertido.Properties.ReadOnly = true;
            this.textEdit_Valor_Orcado_Convertido.Size = new System.Drawing.Size(266, 20);
            this.textEdit_Valor_Orcado_Convertido.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Valor_Orcado_Convertido.TabIndex = 0;
            // 
            // textEdit_Taxa_Conversao_Valor
            // 
            this.textEdit_Taxa_Conversao_Valor.Location = new System.Drawing.Point(682, 66);
            this.textEdit_Taxa_Conversao_Valor.Name = "textEdit_Taxa_Conversao_Valor";
            this.textEdit_Taxa_Conversao_Valor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Taxa_Conversao_Valor.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Taxa_Conversao_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Taxa_Conversao_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Taxa_Conversao_Valor.Properties.ReadOnly = true;
            this.textEdit_Taxa_Conversao_Valor.Size = new System.Drawing.Size(186, 20);
            this.textEdit_Taxa_Conversao_Valor.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Taxa_Conversao_Valor.TabIndex = 0;
            // 
            // textEdit_Valor_Pedido_Convertido
            // 
            this.textEdit_Valor_Pedido_Convertido.Location = new System.Drawing.Point(872, 66);
            this.textEdit_Valor_Pedido_Convertido.Name = "textEdit_Valor_Pedido_Convertido";
            this.textEdit_Valor_Pedido_Convertido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Pedido_Convertido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Pedido_Convertido.Properties.ReadOnly = true;
            this.textEdit_Valor_Pedido_Convertido.Size = new System.Drawing.Size(226, 20);
            this.textEdit_Valor_Pedido_Convertido.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Valor_Pedido_Convertido.TabIndex = 0;
            // 
            // textEdit_Aberto
            // 
            this.textEdit_Aberto.Location = new System.Drawing.Point(2, 112);
            this.textEdit_Aberto.Name = "textEdit_Aberto";
            this.textEdit_Aberto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Aberto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Aberto.Properties.ReadOnly = true;
            this.textEdit_Aberto.Size = new System.Drawing.Size(271, 20);
            this.textEdit_Aberto.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Aberto.TabIndex = 0;
            // 
            // textEdit_Fechado
            // 
            this.textEdit_Fechado.Location = new System.Drawing.Point(277, 112);
            this.textEdit_Fechado.Name = "textEdit_Fechado";
            this.textEdit_Fechado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Fechado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Fechado.Properties.ReadOnly = true;
            this.textEdit_Fechado.Size = new System.Drawing.Size(271, 20);
            this.textEdit_Fechado.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Fechado.TabIndex = 0;
            // 
            // textEdit_Parcial
            // 
            this.textEdit_Parcial.Location = new System.Drawing.Point(552, 112);
            this.textEdit_Parcial.Name = "textEdit_Parcial";
            this.textEdit_Parcial.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Parcial.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Parcial.Properties.ReadOnly = true;
            this.textEdit_Parcial.Size = new System.Drawing.Size(271, 20);
            this.textEdit_Parcial.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Parcial.TabIndex = 0;
            // 
            // textEdit_Outras
            // 
            this.textEdit_Outras.Location = new System.Drawing.Point(827, 112);
            this.textEdit_Outras.Name = "textEdit_Outras";
            this.textEdit_Outras.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Outras.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Outras.Properties.ReadOnly = true;
            this.textEdit_Outras.Size = new System.Drawing.Size(271, 20);
            this.textEdit_Outras.StyleController = this.layoutControl_Orcamentos;
            this.textEdit_Outras.TabIndex = 0;
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Aviso.Appearance.Options.UseBackColor = true;
            this.labelControl_Aviso.Appearance.Options.UseTextOptions = true;
            this.labelControl_Aviso.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Aviso.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Aviso.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Aviso.Location = new System.Drawing.Point(2, 140);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelControl_Aviso.Size = new System.Drawing.Size(1096, 30);
            this.labelControl_Aviso.StyleController = this.layoutControl_Orcamentos;
            this.labelControl_Aviso.TabIndex = 0;
            this.labelControl_Aviso.Text = "labelControl_Aviso";
            // 
            // gridControl_Posicoes
            // 
            this.gridControl_Posicoes.Location = new System.Drawing.Point(2, 174);
            this.gridControl_Posicoes.MainView = this.gridView_Posicoes;
            this.gridControl_Posicoes.Name = "gridControl_Posicoes";
            this.gridControl_Posicoes.Size = new System.Drawing.Size(1096, 224);
            this.gridControl_Posicoes.TabIndex = 0;
            this.gridControl_Posicoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Posicoes});
            // 
            // gridView_Posicoes
            // 
            this.gridView_Posicoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Posicao,
            this.gridColumn_Classificacao,
            this.gridColumn_Qtde,
            this.gridColumn_Valor,
            this.gridColumn_Qtde_Convertidos,
            this.gridColumn_Valor_Convertido,
            this.gridColumn_Taxa});
            this.gridView_Posicoes.GridControl = this.gridControl_Posicoes;
            this.gridView_Posicoes.Name = "gridView_Posicoes";
            this.gridView_Posicoes.OptionsView.ShowFooter = true;
            this.gridView_Posicoes.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Col_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 70;
            // 
            // gridColumn_Posicao
            // 
            this.gridColumn_Posicao.Caption = "Posição do orçamento";
            this.gridColumn_Posicao.FieldName = "Col_Posicao";
            this.gridColumn_Posicao.Name = "gridColumn_Posicao";
            this.gridColumn_Posicao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Posicao.Visible = true;
            this.gridColumn_Posicao.VisibleIndex = 1;
            this.gridColumn_Posicao.Width = 260;
            // 
            // gridColumn_Classificacao
            // 
            this.gridColumn_Classificacao.Caption = "Classificação";
            this.gridColumn_Classificacao.FieldName = "Col_Classificacao";
            this.gridColumn_Classificacao.Name = "gridColumn_Classificacao";
            this.gridColumn_Classificacao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Classificacao.Visible = true;
            this.gridColumn_Classificacao.VisibleIndex = 2;
            this.gridColumn_Classificacao.Width = 110;
            // 
            // gridColumn_Qtde
            // 
            this.gridColumn_Qtde.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde.Caption = "Orçamentos";
            this.gridColumn_Qtde.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde.FieldName = "Col_Qtde";
            this.gridColumn_Qtde.Name = "gridColumn_Qtde";
            this.gridColumn_Qtde.OptionsColumn.AllowEdit = false;
            this.gridColumn_Qtde.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Qtde", "{0:N0}")});
            this.gridColumn_Qtde.Visible = true;
            this.gridColumn_Qtde.VisibleIndex = 3;
            this.gridColumn_Qtde.Width = 100;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor orçado";
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "Col_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Valor", "{0:C2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 4;
            this.gridColumn_Valor.Width = 150;
            // 
            // gridColumn_Qtde_Convertidos
            // 
            this.gridColumn_Qtde_Convertidos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Convertidos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Convertidos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Convertidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Convertidos.Caption = "Convertidos";
            this.gridColumn_Qtde_Convertidos.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Convertidos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Convertidos.FieldName = "Col_Qtde_Convertidos";
            this.gridColumn_Qtde_Convertidos.Name = "gridColumn_Qtde_Convertidos";
            this.gridColumn_Qtde_Convertidos.OptionsColumn.AllowEdit = false;
            this.gridColumn_Qtde_Convertidos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Qtde_Convertidos", "{0:N0}")});
            this.gridColumn_Qtde_Convertidos.Visible = true;
            this.gridColumn_Qtde_Convertidos.VisibleIndex = 5;
            this.gridColumn_Qtde_Convertidos.Width = 110;
            // 
            // gridColumn_Valor_Convertido
            // 
            this.gridColumn_Valor_Convertido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Convertido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Convertido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Convertido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Convertido.Caption = "Valor convertido";
            this.gridColumn_Valor_Convertido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Convertido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Convertido.FieldName = "Col_Valor_Convertido";
            this.gridColumn_Valor_Convertido.Name = "gridColumn_Valor_Convertido";
            this.gridColumn_Valor_Convertido.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Convertido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Col_Valor_Convertido", "{0:C2}")});
            this.gridColumn_Valor_Convertido.Visible = true;
            this.gridColumn_Valor_Convertido.VisibleIndex = 6;
            this.gridColumn_Valor_Convertido.Width = 150;
            // 
            // gridColumn_Taxa
            // 
            this.gridColumn_Taxa.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Taxa.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Taxa.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Taxa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Taxa.Caption = "Taxa de conversão";
            this.gridColumn_Taxa.DisplayFormat.FormatString = "{0:N2} %";
            this.gridColumn_Taxa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Taxa.FieldName = "Col_Taxa_Conversao";
            this.gridColumn_Taxa.Name = "gridColumn_Taxa";
            this.gridColumn_Taxa.OptionsColumn.AllowEdit = false;
            this.gridColumn_Taxa.Visible = true;
            this.gridColumn_Taxa.VisibleIndex = 7;
            this.gridColumn_Taxa.Width = 130;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Qtde_Orcamentos,
            this.layoutControlItem_Valor_Orcado,
            this.layoutControlItem_Ticket_Medio,
            this.layoutControlItem_Qtde_Clientes,
            this.layoutControlItem_Qtde_Convertidos,
            this.layoutControlItem_Taxa_Conversao_Qtde,
            this.layoutControlItem_Valor_Orcado_Convertido,
            this.layoutControlItem_Taxa_Conversao_Valor,
            this.layoutControlItem_Valor_Pedido_Convertido,
            this.layoutControlItem_Aberto,
            this.layoutControlItem_Fechado,
            this.layoutControlItem_Parcial,
            this.layoutControlItem_Outras,
            this.layoutControlItem_Aviso,
            this.layoutControlItem_Posicoes,
            this.emptySpaceItem_Livre});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1100, 400);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Qtde_Orcamentos
            // 
            this.layoutControlItem_Qtde_Orcamentos.Control = this.textEdit_Qtde_Orcamentos;
            this.layoutControlItem_Qtde_Orcamentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Qtde_Orcamentos.MaxSize = new System.Drawing.Size(180, 46);
            this.layoutControlItem_Qtde_Orcamentos.MinSize = new System.Drawing.Size(180, 46);
            this.layoutControlItem_Qtde_Orcamentos.Name = "layoutControlItem_Qtde_Orcamentos";
            this.layoutControlItem_Qtde_Orcamentos.Size = new System.Drawing.Size(180, 46);
            this.layoutControlItem_Qtde_Orcamentos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Orcamentos.Text = "Orçamentos:";
            this.layoutControlItem_Qtde_Orcamentos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Orcamentos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Orcamentos.TextSize = new System.Drawing.Size(68, 13);
            this.layoutControlItem_Qtde_Orcamentos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Orcado
            // 
            this.layoutControlItem_Valor_Orcado.Control = this.textEdit_Valor_Orcado;
            this.layoutControlItem_Valor_Orcado.Location = new System.Drawing.Point(180, 0);
            this.layoutControlItem_Valor_Orcado.MaxSize = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Valor_Orcado.MinSize = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Valor_Orcado.Name = "layoutControlItem_Valor_Orcado";
            this.layoutControlItem_Valor_Orcado.Size = new System.Drawing.Size(250, 46);
            this.layoutControlItem_Valor_Orcado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Orcado.Text = "Valor orçado:";
            this.layoutControlItem_Valor_Orcado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Orcado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Orcado.TextSize = new System.Drawing.Size(72, 13);
            this.layoutControlItem_Valor_Orcado.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ticket_Medio
            // 
            this.layoutControlItem_Ticket_Medio.Control = this.textEdit_Ticket_Medio;
            this.layoutControlItem_Ticket_Medio.Location = new System.Drawing.Point(430, 0);
            this.layoutControlItem_Ticket_Medio.MaxSize = new System.Drawing.Size(220, 46);
            this.layoutControlItem_Ticket_Medio.MinSize = new System.Drawing.Size(220, 46);
            this.layoutControlItem_Ticket_Medio.Name = "layoutControlItem_Ticket_Medio";
            this.layoutControlItem_Ticket_Medio.Size = new System.Drawing.Size(220, 46);
            this.layoutControlItem_Ticket_Medio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ticket_Medio.Text = "Ticket médio:";
            this.layoutControlItem_Ticket_Medio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ticket_Medio.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ticket_Medio.TextSize = new System.Drawing.Size(72, 13);
            this.layoutControlItem_Ticket_Medio.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Clientes
            // 
            this.layoutControlItem_Qtde_Clientes.Control = this.textEdit_Qtde_Clientes;
            this.layoutControlItem_Qtde_Clientes.Location = new System.Drawing.Point(650, 0);
            this.layoutControlItem_Qtde_Clientes.MaxSize = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Qtde_Clientes.MinSize = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Qtde_Clientes.Name = "layoutControlItem_Qtde_Clientes";
            this.layoutControlItem_Qtde_Clientes.Size = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Qtde_Clientes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Clientes.Text = "Clientes:";
            this.layoutControlItem_Qtde_Clientes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Clientes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Clientes.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem_Qtde_Clientes.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Convertidos
            // 
            this.layoutControlItem_Qtde_Convertidos.Control = this.textEdit_Qtde_Convertidos;
            this.layoutControlItem_Qtde_Convertidos.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem_Qtde_Convertidos.MaxSize = new System.Drawing.Size(210, 46);
            this.layoutControlItem_Qtde_Convertidos.MinSize = new System.Drawing.Size(210, 46);
            this.layoutControlItem_Qtde_Convertidos.Name = "layoutControlItem_Qtde_Convertidos";
            this.layoutControlItem_Qtde_Convertidos.Size = new System.Drawing.Size(210, 46);
            this.layoutControlItem_Qtde_Convertidos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Convertidos.Text = "Convertidos em pedido:";
            this.layoutControlItem_Qtde_Convertidos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Convertidos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Convertidos.TextSize = new System.Drawing.Size(115, 13);
            this.layoutControlItem_Qtde_Convertidos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Taxa_Conversao_Qtde
            // 
            this.layoutControlItem_Taxa_Conversao_Qtde.Control = this.textEdit_Taxa_Conversao_Qtde;
            this.layoutControlItem_Taxa_Conversao_Qtde.Location = new System.Drawing.Point(210, 46);
            this.layoutControlItem_Taxa_Conversao_Qtde.MaxSize = new System.Drawing.Size(200, 46);
            this.layoutControlItem_Taxa_Conversao_Qtde.MinSize = new System.Drawing.Size(200, 46);
            this.layoutControlItem_Taxa_Conversao_Qtde.Name = "layoutControlItem_Taxa_Conversao_Qtde";
            this.layoutControlItem_Taxa_Conversao_Qtde.Size = new System.Drawing.Size(200, 46);
            this.layoutControlItem_Taxa_Conversao_Qtde.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Taxa_Conversao_Qtde.Text = "Taxa por quantidade:";
            this.layoutControlItem_Taxa_Conversao_Qtde.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Taxa_Conversao_Qtde.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Taxa_Conversao_Qtde.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem_Taxa_Conversao_Qtde.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Orcado_Convertido
            // 
            this.layoutControlItem_Valor_Orcado_Convertido.Control = this.textEdit_Valor_Orcado_Convertido;
            this.layoutControlItem_Valor_Orcado_Convertido.Location = new System.Drawing.Point(410, 46);
            this.layoutControlItem_Valor_Orcado_Convertido.MaxSize = new System.Drawing.Size(270, 46);
            this.layoutControlItem_Valor_Orcado_Convertido.MinSize = new System.Drawing.Size(270, 46);
            this.layoutControlItem_Valor_Orcado_Convertido.Name = "layoutControlItem_Valor_Orcado_Convertido";
            this.layoutControlItem_Valor_Orcado_Convertido.Size = new System.Drawing.Size(270, 46);
            this.layoutControlItem_Valor_Orcado_Convertido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Orcado_Convertido.Text = "Valor orçado convertido:";
            this.layoutControlItem_Valor_Orcado_Convertido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Orcado_Convertido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Orcado_Convertido.TextSize = new System.Drawing.Size(130, 13);
            this.layoutControlItem_Valor_Orcado_Convertido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Taxa_Conversao_Valor
            // 
            this.layoutControlItem_Taxa_Conversao_Valor.Control = this.textEdit_Taxa_Conversao_Valor;
            this.layoutControlItem_Taxa_Conversao_Valor.Location = new System.Drawing.Point(680, 46);
            this.layoutControlItem_Taxa_Conversao_Valor.MaxSize = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Taxa_Conversao_Valor.MinSize = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Taxa_Conversao_Valor.Name = "layoutControlItem_Taxa_Conversao_Valor";
            this.layoutControlItem_Taxa_Conversao_Valor.Size = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Taxa_Conversao_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Taxa_Conversao_Valor.Text = "Taxa por valor:";
            this.layoutControlItem_Taxa_Conversao_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Taxa_Conversao_Valor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Taxa_Conversao_Valor.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem_Taxa_Conversao_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Pedido_Convertido
            // 
            this.layoutControlItem_Valor_Pedido_Convertido.Control = this.textEdit_Valor_Pedido_Convertido;
            this.layoutControlItem_Valor_Pedido_Convertido.Location = new System.Drawing.Point(870, 46);
            this.layoutControlItem_Valor_Pedido_Convertido.MaxSize = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Pedido_Convertido.MinSize = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Pedido_Convertido.Name = "layoutControlItem_Valor_Pedido_Convertido";
            this.layoutControlItem_Valor_Pedido_Convertido.Size = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Pedido_Convertido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Pedido_Convertido.Text = "Virou pedido de:";
            this.layoutControlItem_Valor_Pedido_Convertido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Pedido_Convertido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Pedido_Convertido.TextSize = new System.Drawing.Size(85, 13);
            this.layoutControlItem_Valor_Pedido_Convertido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Aberto
            // 
            this.layoutControlItem_Aberto.Control = this.textEdit_Aberto;
            this.layoutControlItem_Aberto.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem_Aberto.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Aberto.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Aberto.Name = "layoutControlItem_Aberto";
            this.layoutControlItem_Aberto.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Aberto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Aberto.Text = "Em aberto:";
            this.layoutControlItem_Aberto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Aberto.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Aberto.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem_Aberto.TextToControlDistance = 5;
            // 
            // layoutControlItem_Fechado
            // 
            this.layoutControlItem_Fechado.Control = this.textEdit_Fechado;
            this.layoutControlItem_Fechado.Location = new System.Drawing.Point(275, 92);
            this.layoutControlItem_Fechado.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Fechado.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Fechado.Name = "layoutControlItem_Fechado";
            this.layoutControlItem_Fechado.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Fechado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Fechado.Text = "Fechados:";
            this.layoutControlItem_Fechado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Fechado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Fechado.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem_Fechado.TextToControlDistance = 5;
            // 
            // layoutControlItem_Parcial
            // 
            this.layoutControlItem_Parcial.Control = this.textEdit_Parcial;
            this.layoutControlItem_Parcial.Location = new System.Drawing.Point(550, 92);
            this.layoutControlItem_Parcial.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Parcial.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Parcial.Name = "layoutControlItem_Parcial";
            this.layoutControlItem_Parcial.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Parcial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Parcial.Text = "Parciais:";
            this.layoutControlItem_Parcial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Parcial.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Parcial.TextSize = new System.Drawing.Size(48, 13);
            this.layoutControlItem_Parcial.TextToControlDistance = 5;
            // 
            // layoutControlItem_Outras
            // 
            this.layoutControlItem_Outras.Control = this.textEdit_Outras;
            this.layoutControlItem_Outras.Location = new System.Drawing.Point(825, 92);
            this.layoutControlItem_Outras.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Outras.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Outras.Name = "layoutControlItem_Outras";
            this.layoutControlItem_Outras.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Outras.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Outras.Text = "Outras posições:";
            this.layoutControlItem_Outras.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Outras.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Outras.TextSize = new System.Drawing.Size(88, 13);
            this.layoutControlItem_Outras.TextToControlDistance = 5;
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem_Aviso.MaxSize = new System.Drawing.Size(0, 34);
            this.layoutControlItem_Aviso.MinSize = new System.Drawing.Size(104, 34);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(1100, 34);
            this.layoutControlItem_Aviso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Aviso.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // layoutControlItem_Posicoes
            // 
            this.layoutControlItem_Posicoes.Control = this.gridControl_Posicoes;
            this.layoutControlItem_Posicoes.Location = new System.Drawing.Point(0, 172);
            this.layoutControlItem_Posicoes.Name = "layoutControlItem_Posicoes";
            this.layoutControlItem_Posicoes.Size = new System.Drawing.Size(1100, 228);
            this.layoutControlItem_Posicoes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Posicoes.TextVisible = false;
            // 
            // emptySpaceItem_Livre
            // 
            this.emptySpaceItem_Livre.AllowHotTrack = false;
            this.emptySpaceItem_Livre.Location = new System.Drawing.Point(840, 0);
            this.emptySpaceItem_Livre.Name = "emptySpaceItem_Livre";
            this.emptySpaceItem_Livre.Size = new System.Drawing.Size(260, 46);
            this.emptySpaceItem_Livre.TextSize = new System.Drawing.Size(0, 0);
            // 
            // uscInfo_Vendedor_Resumo_Orcamentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Orcamentos);
            this.Name = "uscInfo_Vendedor_Resumo_Orcamentos";
            this.Size = new System.Drawing.Size(1100, 400);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Orcamentos)).EndInit();
            this.layoutControl_Orcamentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Posicoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Posicoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Livre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Orcamentos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Orcamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Orcado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Orcado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Clientes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Clientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Convertidos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Convertidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Taxa_Conversao_Qtde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa_Conversao_Qtde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Orcado_Convertido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Orcado_Convertido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Taxa_Conversao_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa_Conversao_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Pedido_Convertido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Pedido_Convertido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Aberto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fechado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fechado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parcial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Outras.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Outras)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
