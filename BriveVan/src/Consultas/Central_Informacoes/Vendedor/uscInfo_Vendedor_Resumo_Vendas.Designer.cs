using DevExpress.XtraLayout;
using DevExpress.Utils;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public class uscInfo_Vendedor_Resumo_Vendas: XtraUserControl
    {
        private LayoutControl layoutControl_Vendas;
        private LayoutControlGroup Root;
        private EmptySpaceItem emptySpaceItem_Livre;
        private TextEdit textEdit_Qtde_Pedidos;
        private LayoutControlItem layoutControlItem_Qtde_Pedidos;
        private TextEdit textEdit_Valor_Total;
        private LayoutControlItem layoutControlItem_Valor_Total;
        private TextEdit textEdit_Ticket_Medio;
        private LayoutControlItem layoutControlItem_Ticket_Medio;
        private TextEdit textEdit_Saldo_A_Faturar;
        private LayoutControlItem layoutControlItem_Saldo_A_Faturar;
        private TextEdit textEdit_Qtde_Clientes;
        private LayoutControlItem layoutControlItem_Qtde_Clientes;
        private TextEdit textEdit_Valor_Anterior;
        private LayoutControlItem layoutControlItem_Valor_Anterior;
        private TextEdit textEdit_Qtde_Anterior;
        private LayoutControlItem layoutControlItem_Qtde_Anterior;
        private TextEdit textEdit_Variacao;
        private LayoutControlItem layoutControlItem_Variacao;
        private TextEdit textEdit_Valor_Medio_Cliente;
        private LayoutControlItem layoutControlItem_Valor_Medio_Cliente;
        private TextEdit textEdit_Desconto;
        private LayoutControlItem layoutControlItem_Desconto;
        private TextEdit textEdit_Faturados;
        private LayoutControlItem layoutControlItem_Faturados;
        private TextEdit textEdit_Parciais;
        private LayoutControlItem layoutControlItem_Parciais;
        private TextEdit textEdit_Pendentes;
        private LayoutControlItem layoutControlItem_Pendentes;
        private TextEdit textEdit_Cancelados;
        private LayoutControlItem layoutControlItem_Cancelados;
        private TextEdit textEdit_Primeiro_Pedido;
        private LayoutControlItem layoutControlItem_Primeiro_Pedido;
        private TextEdit textEdit_Ultimo_Pedido;
        private LayoutControlItem layoutControlItem_Ultimo_Pedido;
        private TextEdit textEdit_Dias_Ultimo_Pedido;
        private LayoutControlItem layoutControlItem_Dias_Ultimo_Pedido;
        private System.ComponentModel.IContainer components = null;

        public uscInfo_Vendedor_Resumo_Vendas()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            textEdit_Saldo_A_Faturar.CALTARIX_Criar_SuperToolTip("Saldo a faturar", null,
                "Quantidade ainda em aberto dos pedidos do período multiplicada pelo preço unitário do item.\r\n" +
                "Pedido totalmente cancelado não entra. O cálculo é feito no item, então esta base não inclui IPI, frete e despesas, ao contrário do valor total dos pedidos.");

            textEdit_Desconto.CALTARIX_Criar_SuperToolTip("Desconto médio", null,
                "Comparação entre o preço de origem e o preço praticado no item, ponderada por valor.\r\n" +
                "Considera apenas os itens em que houve desconto de fato; item vendido acima do preço de origem não entra na média.\r\n" +
                "Compare com o limite de desconto do vendedor, no cabeçalho.");

            textEdit_Variacao.CALTARIX_Criar_SuperToolTip("Variação sobre o período anterior", null,
                "Compara o valor do período com o da janela imediatamente anterior, de mesmo número de dias.\r\n" +
                "Fica em branco quando não houve venda no período anterior.");

            textEdit_Dias_Ultimo_Pedido.CALTARIX_Criar_SuperToolTip("Dias desde o último pedido", null,
                "Contado até hoje, não até o fim do período selecionado.");

            textEdit_Faturados.CALTARIX_Criar_SuperToolTip("Pedidos faturados", null,
                "Situação apurada pelas quantidades do item: pedido sem saldo em aberto.\r\n" +
                "Saldo = quantidade pedida menos faturada menos cancelada.");

            textEdit_Parciais.CALTARIX_Criar_SuperToolTip("Pedidos parciais", null,
                "Pedido que já teve faturamento mas ainda tem saldo em aberto.");

            textEdit_Pendentes.CALTARIX_Criar_SuperToolTip("Pedidos pendentes", null,
                "Pedido com saldo em aberto e nenhum faturamento.");

            textEdit_Cancelados.CALTARIX_Criar_SuperToolTip("Pedidos cancelados", null,
                "Pedido cuja quantidade cancelada cobre a quantidade pedida.");
        }

        public void Carregar(Negocios.Comum.Vendedor.Resumo_Movimentos.DadoVendas dado)
        {
            Limpar();

            if (dado == null)
                return;

            textEdit_Qtde_Pedidos.Text = Formatar_Pedidos(dado.Col_Qtde_Pedidos);
            textEdit_Valor_Total.Text = dado.Col_Valor_Total.ToString("C2");
            textEdit_Ticket_Medio.Text = dado.Col_Ticket_Medio.ToString("C2");
            textEdit_Saldo_A_Faturar.Text = dado.Col_Saldo_A_Faturar.ToString("C2");
            textEdit_Qtde_Clientes.Text = $"{dado.Col_Qtde_Clientes_Atendidos:N0} {(dado.Col_Qtde_Clientes_Atendidos == 1 ? "cliente" : "clientes")}";

            textEdit_Valor_Anterior.Text = dado.Col_Valor_Total_Anterior.ToString("C2");
            textEdit_Qtde_Anterior.Text = Formatar_Pedidos(dado.Col_Qtde_Pedidos_Anterior);
            textEdit_Variacao.Text = dado.Col_Variacao_Perc.HasValue
                ? string.Format("{0:N2} %", dado.Col_Variacao_Perc.Value)
                : "N/A";
            textEdit_Valor_Medio_Cliente.Text = dado.Col_Valor_Medio_Por_Cliente.ToString("C2");
            textEdit_Desconto.Text = dado.Col_Qtde_Pedidos_Com_Desconto > 0
                ? string.Format("{0:N2} % em {1}", dado.Col_Desconto_Medio_Perc, Formatar_Pedidos(dado.Col_Qtde_Pedidos_Com_Desconto))
                : "Nenhum pedido com desconto";

            textEdit_Faturados.Text = Formatar_Situacao(dado.Col_Qtde_Faturados, dado.Col_Valor_Faturados);
            textEdit_Parciais.Text = Formatar_Situacao(dado.Col_Qtde_Parciais, dado.Col_Valor_Parciais);
            textEdit_Pendentes.Text = Formatar_Situacao(dado.Col_Qtde_Pendentes, dado.Col_Valor_Pendentes);
            textEdit_Cancelados.Text = Formatar_Situacao(dado.Col_Qtde_Cancelados, dado.Col_Valor_Cancelados);

            textEdit_Primeiro_Pedido.Text = Formatar_Marco(dado.Col_Data_Primeiro_Pedido, dado.Col_Numero_Primeiro_Pedido, dado.Col_Valor_Primeiro_Pedido);
            textEdit_Ultimo_Pedido.Text = Formatar_Marco(dado.Col_Data_Ultimo_Pedido, dado.Col_Numero_Ultimo_Pedido, dado.Col_Valor_Ultimo_Pedido);
            textEdit_Dias_Ultimo_Pedido.Text = dado.Col_Dias_Desde_Ultimo_Pedido.HasValue
                ? string.Format("{0:N0} {1}", dado.Col_Dias_Desde_Ultimo_Pedido.Value, dado.Col_Dias_Desde_Ultimo_Pedido.Value == 1 ? "dia" : "dias")
                : "N/A";
        }

        private string Formatar_Pedidos(int iQtde)
        {
            return $"{iQtde:N0} {(iQtde == 1 ? "pedido" : "pedidos")}";
        }

        private string Formatar_Situacao(int iQtde, decimal dValor)
        {
            if (iQtde == 0)
                return "Nenhum";

            return $"{Formatar_Pedidos(iQtde)}  ·  {dValor:C2}";
        }

        private string Formatar_Marco(DateTime? dtData, string sNumero, decimal? dValor)
        {
            if (!dtData.HasValue)
                return "N/A";

            return $"{dtData.Value:dd/MM/yyyy}  ·  {sNumero}  ·  {(dValor.HasValue ? dValor.Value.ToString("C2") : string.Empty)}";
        }

        private void Limpar()
        {
            textEdit_Qtde_Pedidos.Text = string.Empty;
            textEdit_Valor_Total.Text = string.Empty;
            textEdit_Ticket_Medio.Text = string.Empty;
            textEdit_Saldo_A_Faturar.Text = string.Empty;
            textEdit_Qtde_Clientes.Text = string.Empty;

            textEdit_Valor_Anterior.Text = string.Empty;
            textEdit_Qtde_Anterior.Text = string.Empty;
            textEdit_Variacao.Text = string.Empty;
            textEdit_Valor_Medio_Cliente.Text = string.Empty;
            textEdit_Desconto.Text = string.Empty;

            textEdit_Faturados.Text = string.Empty;
            textEdit_Parciais.Text = string.Empty;
            textEdit_Pendentes.Text = string.Empty;
            textEdit_Cancelados.Text = string.Empty;

            textEdit_Primeiro_Pedido.Text = string.Empty;
            textEdit_Ultimo_Pedido.Text = string.Empty;
            textEdit_Dias_Ultimo_Pedido.Text = string.Empty;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.layoutControl_Vendas = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem_Livre = new DevExpress.XtraLayout.EmptySpaceItem();
            this.textEdit_Qtde_Pedidos = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Qtde_Pedidos = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Valor_Total = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Valor_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Ticket_Medio = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Ticket_Medio = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Saldo_A_Faturar = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Saldo_A_Faturar = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Qtde_Clientes = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Qtde_Clientes = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Valor_Anterior = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Valor_Anterior = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Qtde_Anterior = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Qtde_Anterior = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Variacao = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Variacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Valor_Medio_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Valor_Medio_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Desconto = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Faturados = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Faturados = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Parciais = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Parciais = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Pendentes = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Pendentes = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Cancelados = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Cancelados = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Primeiro_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Primeiro_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Ultimo_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Ultimo_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Dias_Ultimo_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Dias_Ultimo_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Vendas)).BeginInit();
            this.layoutControl_Vendas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Livre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Pedidos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_A_Faturar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_A_Faturar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Clientes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Clientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Anterior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Anterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Anterior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Anterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Medio_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Medio_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Faturados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faturados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parciais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parciais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendentes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendentes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Primeiro_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Primeiro_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultimo_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultimo_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias_Ultimo_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dias_Ultimo_Pedido)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Vendas
            // 
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Qtde_Pedidos);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Valor_Total);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Ticket_Medio);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Saldo_A_Faturar);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Qtde_Clientes);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Valor_Anterior);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Qtde_Anterior);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Variacao);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Valor_Medio_Cliente);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Desconto);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Faturados);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Parciais);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Pendentes);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Cancelados);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Primeiro_Pedido);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Ultimo_Pedido);
            this.layoutControl_Vendas.Controls.Add(this.textEdit_Dias_Ultimo_Pedido);
            this.layoutControl_Vendas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Vendas.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Vendas.Name = "layoutControl_Vendas";
            this.layoutControl_Vendas.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(889, 447, 650, 400);
            this.layoutControl_Vendas.Root = this.Root;
            this.layoutControl_Vendas.Size = new System.Drawing.Size(1100, 400);
            this.layoutControl_Vendas.TabIndex = 0;
            this.layoutControl_Vendas.Text = "layoutControl_Vendas";
            // 
            // textEdit_Qtde_Pedidos
            // 
            this.textEdit_Qtde_Pedidos.Location = new System.Drawing.Point(2, 20);
            this.textEdit_Qtde_Pedidos.Name = "textEdit_Qtde_Pedidos";
            this.textEdit_Qtde_Pedidos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Qtde_Pedidos.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Qtde_Pedidos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Pedidos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Pedidos.Properties.ReadOnly = true;
            this.textEdit_Qtde_Pedidos.Size = new System.Drawing.Size(156, 20);
            this.textEdit_Qtde_Pedidos.StyleController = this.layoutControl_Vendas;
            this.textEdit_Qtde_Pedidos.TabIndex = 0;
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
            this.textEdit_Valor_Total.StyleController = this.layoutControl_Vendas;
            this.textEdit_Valor_Total.TabIndex = 0;
            // 
            // textEdit_Ticket_Medio
            // 
            this.textEdit_Ticket_Medio.Location = new System.Drawing.Point(402, 20);
            this.textEdit_Ticket_Medio.Name = "textEdit_Ticket_Medio";
            this.textEdit_Ticket_Medio.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ticket_Medio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Ticket_Medio.Properties.ReadOnly = true;
            this.textEdit_Ticket_Medio.Size = new System.Drawing.Size(216, 20);
            this.textEdit_Ticket_Medio.StyleController = this.layoutControl_Vendas;
            this.textEdit_Ticket_Medio.TabIndex = 0;
            // 
            // textEdit_Saldo_A_Faturar
            // 
            this.textEdit_Saldo_A_Faturar.Location = new System.Drawing.Point(622, 20);
            this.textEdit_Saldo_A_Faturar.Name = "textEdit_Saldo_A_Faturar";
            this.textEdit_Saldo_A_Faturar.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Saldo_A_Faturar.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Saldo_A_Faturar.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Saldo_A_Faturar.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Saldo_A_Faturar.Properties.ReadOnly = true;
            this.textEdit_Saldo_A_Faturar.Size = new System.Drawing.Size(236, 20);
            this.textEdit_Saldo_A_Faturar.StyleController = this.layoutControl_Vendas;
            this.textEdit_Saldo_A_Faturar.TabIndex = 0;
            // 
            // textEdit_Qtde_Clientes
            // 
            this.textEdit_Qtde_Clientes.Location = new System.Drawing.Point(862, 20);
            this.textEdit_Qtde_Clientes.Name = "textEdit_Qtde_Clientes";
            this.textEdit_Qtde_Clientes.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Clientes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Clientes.Properties.ReadOnly = true;
            this.textEdit_Qtde_Clientes.Size = new System.Drawing.Size(236, 20);
            this.textEdit_Qtde_Clientes.StyleController = this.layoutControl_Vendas;
            this.textEdit_Qtde_Clientes.TabIndex = 0;
            // 
            // textEdit_Valor_Anterior
            // 
            this.textEdit_Valor_Anterior.Location = new System.Drawing.Point(2, 66);
            this.textEdit_Valor_Anterior.Name = "textEdit_Valor_Anterior";
            this.textEdit_Valor_Anterior.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Anterior.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Anterior.Properties.ReadOnly = true;
            this.textEdit_Valor_Anterior.Size = new System.Drawing.Size(226, 20);
            this.textEdit_Valor_Anterior.StyleController = this.layoutControl_Vendas;
            this.textEdit_Valor_Anterior.TabIndex = 0;
            // 
            // textEdit_Qtde_Anterior
            // 
            this.textEdit_Qtde_Anterior.Location = new System.Drawing.Point(232, 66);
            this.textEdit_Qtde_Anterior.Name = "textEdit_Qtde_Anterior";
            this.textEdit_Qtde_Anterior.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Anterior.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Anterior.Properties.ReadOnly = true;
            this.textEdit_Qtde_Anterior.Size = new System.Drawing.Size(186, 20);
            this.textEdit_Qtde_Anterior.StyleController = this.layoutControl_Vendas;
            this.textEdit_Qtde_Anterior.TabIndex = 0;
            // 
            // textEdit_Variacao
            // 
            this.textEdit_Variacao.Location = new System.Drawing.Point(422, 66);
            this.textEdit_Variacao.Name = "textEdit_Variacao";
            this.textEdit_Variacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Variacao.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Variacao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Variacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Variacao.Properties.ReadOnly = true;
            this.textEdit_Variacao.Size = new System.Drawing.Size(146, 20);
            this.textEdit_Variacao.StyleController = this.layoutControl_Vendas;
            this.textEdit_Variacao.TabIndex = 0;
            // 
            // textEdit_Valor_Medio_Cliente
            // 
            this.textEdit_Valor_Medio_Cliente.Location = new System.Drawing.Point(572, 66);
            this.textEdit_Valor_Medio_Cliente.Name = "textEdit_Valor_Medio_Cliente";
            this.textEdit_Valor_Medio_Cliente.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Medio_Cliente.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Medio_Cliente.Properties.ReadOnly = true;
            this.textEdit_Valor_Medio_Cliente.Size = new System.Drawing.Size(226, 20);
            this.textEdit_Valor_Medio_Cliente.StyleController = this.layoutControl_Vendas;
            this.textEdit_Valor_Medio_Cliente.TabIndex = 0;
            // 
            // textEdit_Desconto
            // 
            this.textEdit_Desconto.Location = new System.Drawing.Point(802, 66);
            this.textEdit_Desconto.Name = "textEdit_Desconto";
            this.textEdit_Desconto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Desconto.Properties.ReadOnly = true;
            this.textEdit_Desconto.Size = new System.Drawing.Size(296, 20);
            this.textEdit_Desconto.StyleController = this.layoutControl_Vendas;
            this.textEdit_Desconto.TabIndex = 0;
            // 
            // textEdit_Faturados
            // 
            this.textEdit_Faturados.Location = new System.Drawing.Point(2, 112);
            this.textEdit_Faturados.Name = "textEdit_Faturados";
            this.textEdit_Faturados.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Faturados.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Faturados.Properties.ReadOnly = true;
            this.textEdit_Faturados.Size = new System.Drawing.Size(271, 20);
            this.textEdit_Faturados.StyleController = this.layoutControl_Vendas;
            this.textEdit_Faturados.TabIndex = 0;
            // 
            // textEdit_Parciais
            // 
            this.textEdit_Parciais.Location = new System.Drawing.Point(277, 112);
            this.textEdit_Parciais.Name = "textEdit_Parciais";
            this.textEdit_Parciais.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Parciais.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Parciais.Properties.ReadOnly = true;
            this.textEdit_Parciais.Size = new System.Drawing.Size(271, 20);
            this.textEdit_Parciais.StyleController = this.layoutControl_Vendas;
            this.textEdit_Parciais.TabIndex = 0;
            // 
            // textEdit_Pendentes
            // 
            this.textEdit_Pendentes.Location = new System.Drawing.Point(552, 112);
            this.textEdit_Pendentes.Name = "textEdit_Pendentes";
            this.textEdit_Pendentes.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Pendentes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Pendentes.Properties.ReadOnly = true;
            this.textEdit_Pendentes.Size = new System.Drawing.Size(271, 20);
            this.textEdit_Pendentes.StyleController = this.layoutControl_Vendas;
            this.textEdit_Pendentes.TabIndex = 0;
            // 
            // textEdit_Cancelados
            // 
            this.textEdit_Cancelados.Location = new System.Drawing.Point(827, 112);
            this.textEdit_Cancelados.Name = "textEdit_Cancelados";
            this.textEdit_Cancelados.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Cancelados.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Cancelados.Properties.ReadOnly = true;
            this.textEdit_Cancelados.Size = new System.Drawing.Size(271, 20);
            this.textEdit_Cancelados.StyleController = this.layoutControl_Vendas;
            this.textEdit_Cancelados.TabIndex = 0;
            // 
            // textEdit_Primeiro_Pedido
            // 
            this.textEdit_Primeiro_Pedido.Location = new System.Drawing.Point(2, 158);
            this.textEdit_Primeiro_Pedido.Name = "textEdit_Primeiro_Pedido";
            this.textEdit_Primeiro_Pedido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Primeiro_Pedido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Primeiro_Pedido.Properties.ReadOnly = true;
            this.textEdit_Primeiro_Pedido.Size = new System.Drawing.Size(396, 20);
            this.textEdit_Primeiro_Pedido.StyleController = this.layoutControl_Vendas;
            this.textEdit_Primeiro_Pedido.TabIndex = 0;
            // 
            // textEdit_Ultimo_Pedido
            // 
            this.textEdit_Ultimo_Pedido.Location = new System.Drawing.Point(402, 158);
            this.textEdit_Ultimo_Pedido.Name = "textEdit_Ultimo_Pedido";
            this.textEdit_Ultimo_Pedido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ultimo_Pedido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Ultimo_Pedido.Properties.ReadOnly = true;
            this.textEdit_Ultimo_Pedido.Size = new System.Drawing.Size(396, 20);
            this.textEdit_Ultimo_Pedido.StyleController = this.layoutControl_Vendas;
            this.textEdit_Ultimo_Pedido.TabIndex = 0;
            // 
            // textEdit_Dias_Ultimo_Pedido
            // 
            this.textEdit_Dias_Ultimo_Pedido.Location = new System.Drawing.Point(802, 158);
            this.textEdit_Dias_Ultimo_Pedido.Name = "textEdit_Dias_Ultimo_Pedido";
            this.textEdit_Dias_Ultimo_Pedido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Dias_Ultimo_Pedido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Dias_Ultimo_Pedido.Properties.ReadOnly = true;
            this.textEdit_Dias_Ultimo_Pedido.Size = new System.Drawing.Size(296, 20);
            this.textEdit_Dias_Ultimo_Pedido.StyleController = this.layoutControl_Vendas;
            this.textEdit_Dias_Ultimo_Pedido.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Qtde_Pedidos,
            this.layoutControlItem_Valor_Total,
            this.layoutControlItem_Ticket_Medio,
            this.layoutControlItem_Saldo_A_Faturar,
            this.layoutControlItem_Qtde_Clientes,
            this.layoutControlItem_Valor_Anterior,
            this.layoutControlItem_Qtde_Anterior,
            this.layoutControlItem_Variacao,
            this.layoutControlItem_Valor_Medio_Cliente,
            this.layoutControlItem_Desconto,
            this.layoutControlItem_Faturados,
            this.layoutControlItem_Parciais,
            this.layoutControlItem_Pendentes,
            this.layoutControlItem_Cancelados,
            this.layoutControlItem_Primeiro_Pedido,
            this.layoutControlItem_Ultimo_Pedido,
            this.layoutControlItem_Dias_Ultimo_Pedido,
            this.emptySpaceItem_Livre});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1100, 400);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Qtde_Pedidos
            // 
            this.layoutControlItem_Qtde_Pedidos.Control = this.textEdit_Qtde_Pedidos;
            this.layoutControlItem_Qtde_Pedidos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Qtde_Pedidos.MaxSize = new System.Drawing.Size(160, 46);
            this.layoutControlItem_Qtde_Pedidos.MinSize = new System.Drawing.Size(160, 46);
            this.layoutControlItem_Qtde_Pedidos.Name = "layoutControlItem_Qtde_Pedidos";
            this.layoutControlItem_Qtde_Pedidos.Size = new System.Drawing.Size(160, 46);
            this.layoutControlItem_Qtde_Pedidos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Pedidos.Text = "Pedidos:";
            this.layoutControlItem_Qtde_Pedidos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Pedidos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Pedidos.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem_Qtde_Pedidos.TextToControlDistance = 5;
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
            this.layoutControlItem_Valor_Total.Text = "Valor total:";
            this.layoutControlItem_Valor_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Total.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Total.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Valor_Total.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ticket_Medio
            // 
            this.layoutControlItem_Ticket_Medio.Control = this.textEdit_Ticket_Medio;
            this.layoutControlItem_Ticket_Medio.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItem_Ticket_Medio.MaxSize = new System.Drawing.Size(220, 46);
            this.layoutControlItem_Ticket_Medio.MinSize = new System.Drawing.Size(220, 46);
            this.layoutControlItem_Ticket_Medio.Name = "layoutControlItem_Ticket_Medio";
            this.layoutControlItem_Ticket_Medio.Size = new System.Drawing.Size(220, 46);
            this.layoutControlItem_Ticket_Medio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ticket_Medio.Text = "Ticket médio:";
            this.layoutControlItem_Ticket_Medio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ticket_Medio.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ticket_Medio.TextSize = new System.Drawing.Size(68, 13);
            this.layoutControlItem_Ticket_Medio.TextToControlDistance = 5;
            // 
            // layoutControlItem_Saldo_A_Faturar
            // 
            this.layoutControlItem_Saldo_A_Faturar.Control = this.textEdit_Saldo_A_Faturar;
            this.layoutControlItem_Saldo_A_Faturar.Location = new System.Drawing.Point(620, 0);
            this.layoutControlItem_Saldo_A_Faturar.MaxSize = new System.Drawing.Size(240, 46);
            this.layoutControlItem_Saldo_A_Faturar.MinSize = new System.Drawing.Size(240, 46);
            this.layoutControlItem_Saldo_A_Faturar.Name = "layoutControlItem_Saldo_A_Faturar";
            this.layoutControlItem_Saldo_A_Faturar.Size = new System.Drawing.Size(240, 46);
            this.layoutControlItem_Saldo_A_Faturar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saldo_A_Faturar.Text = "Saldo a faturar:";
            this.layoutControlItem_Saldo_A_Faturar.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Saldo_A_Faturar.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Saldo_A_Faturar.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem_Saldo_A_Faturar.TextToControlDistance = 5;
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
            this.layoutControlItem_Qtde_Clientes.Text = "Clientes atendidos:";
            this.layoutControlItem_Qtde_Clientes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Clientes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Clientes.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem_Qtde_Clientes.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Anterior
            // 
            this.layoutControlItem_Valor_Anterior.Control = this.textEdit_Valor_Anterior;
            this.layoutControlItem_Valor_Anterior.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem_Valor_Anterior.MaxSize = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Anterior.MinSize = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Anterior.Name = "layoutControlItem_Valor_Anterior";
            this.layoutControlItem_Valor_Anterior.Size = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Anterior.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Anterior.Text = "Valor do período anterior:";
            this.layoutControlItem_Valor_Anterior.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Anterior.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Anterior.TextSize = new System.Drawing.Size(128, 13);
            this.layoutControlItem_Valor_Anterior.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Anterior
            // 
            this.layoutControlItem_Qtde_Anterior.Control = this.textEdit_Qtde_Anterior;
            this.layoutControlItem_Qtde_Anterior.Location = new System.Drawing.Point(230, 46);
            this.layoutControlItem_Qtde_Anterior.MaxSize = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Qtde_Anterior.MinSize = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Qtde_Anterior.Name = "layoutControlItem_Qtde_Anterior";
            this.layoutControlItem_Qtde_Anterior.Size = new System.Drawing.Size(190, 46);
            this.layoutControlItem_Qtde_Anterior.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Qtde_Anterior.Text = "Pedidos no período anterior:";
            this.layoutControlItem_Qtde_Anterior.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Anterior.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Anterior.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem_Qtde_Anterior.TextToControlDistance = 5;
            // 
            // layoutControlItem_Variacao
            // 
            this.layoutControlItem_Variacao.Control = this.textEdit_Variacao;
            this.layoutControlItem_Variacao.Location = new System.Drawing.Point(420, 46);
            this.layoutControlItem_Variacao.MaxSize = new System.Drawing.Size(150, 46);
            this.layoutControlItem_Variacao.MinSize = new System.Drawing.Size(150, 46);
            this.layoutControlItem_Variacao.Name = "layoutControlItem_Variacao";
            this.layoutControlItem_Variacao.Size = new System.Drawing.Size(150, 46);
            this.layoutControlItem_Variacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Variacao.Text = "Variação:";
            this.layoutControlItem_Variacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Variacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Variacao.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem_Variacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Medio_Cliente
            // 
            this.layoutControlItem_Valor_Medio_Cliente.Control = this.textEdit_Valor_Medio_Cliente;
            this.layoutControlItem_Valor_Medio_Cliente.Location = new System.Drawing.Point(570, 46);
            this.layoutControlItem_Valor_Medio_Cliente.MaxSize = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Medio_Cliente.MinSize = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Medio_Cliente.Name = "layoutControlItem_Valor_Medio_Cliente";
            this.layoutControlItem_Valor_Medio_Cliente.Size = new System.Drawing.Size(230, 46);
            this.layoutControlItem_Valor_Medio_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor_Medio_Cliente.Text = "Valor médio por cliente:";
            this.layoutControlItem_Valor_Medio_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Medio_Cliente.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Medio_Cliente.TextSize = new System.Drawing.Size(120, 13);
            this.layoutControlItem_Valor_Medio_Cliente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Desconto
            // 
            this.layoutControlItem_Desconto.Control = this.textEdit_Desconto;
            this.layoutControlItem_Desconto.Location = new System.Drawing.Point(800, 46);
            this.layoutControlItem_Desconto.MaxSize = new System.Drawing.Size(300, 46);
            this.layoutControlItem_Desconto.MinSize = new System.Drawing.Size(300, 46);
            this.layoutControlItem_Desconto.Name = "layoutControlItem_Desconto";
            this.layoutControlItem_Desconto.Size = new System.Drawing.Size(300, 46);
            this.layoutControlItem_Desconto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desconto.Text = "Desconto médio:";
            this.layoutControlItem_Desconto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Desconto.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Desconto.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem_Desconto.TextToControlDistance = 5;
            // 
            // layoutControlItem_Faturados
            // 
            this.layoutControlItem_Faturados.Control = this.textEdit_Faturados;
            this.layoutControlItem_Faturados.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem_Faturados.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Faturados.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Faturados.Name = "layoutControlItem_Faturados";
            this.layoutControlItem_Faturados.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Faturados.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Faturados.Text = "Faturados:";
            this.layoutControlItem_Faturados.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Faturados.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Faturados.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem_Faturados.TextToControlDistance = 5;
            // 
            // layoutControlItem_Parciais
            // 
            this.layoutControlItem_Parciais.Control = this.textEdit_Parciais;
            this.layoutControlItem_Parciais.Location = new System.Drawing.Point(275, 92);
            this.layoutControlItem_Parciais.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Parciais.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Parciais.Name = "layoutControlItem_Parciais";
            this.layoutControlItem_Parciais.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Parciais.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Parciais.Text = "Parciais:";
            this.layoutControlItem_Parciais.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Parciais.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Parciais.TextSize = new System.Drawing.Size(48, 13);
            this.layoutControlItem_Parciais.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pendentes
            // 
            this.layoutControlItem_Pendentes.Control = this.textEdit_Pendentes;
            this.layoutControlItem_Pendentes.Location = new System.Drawing.Point(550, 92);
            this.layoutControlItem_Pendentes.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Pendentes.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Pendentes.Name = "layoutControlItem_Pendentes";
            this.layoutControlItem_Pendentes.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Pendentes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Pendentes.Text = "Pendentes:";
            this.layoutControlItem_Pendentes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Pendentes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Pendentes.TextSize = new System.Drawing.Size(57, 13);
            this.layoutControlItem_Pendentes.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cancelados
            // 
            this.layoutControlItem_Cancelados.Control = this.textEdit_Cancelados;
            this.layoutControlItem_Cancelados.Location = new System.Drawing.Point(825, 92);
            this.layoutControlItem_Cancelados.MaxSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Cancelados.MinSize = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Cancelados.Name = "layoutControlItem_Cancelados";
            this.layoutControlItem_Cancelados.Size = new System.Drawing.Size(275, 46);
            this.layoutControlItem_Cancelados.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cancelados.Text = "Cancelados:";
            this.layoutControlItem_Cancelados.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cancelados.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Cancelados.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Cancelados.TextToControlDistance = 5;
            // 
            // layoutControlItem_Primeiro_Pedido
            // 
            this.layoutControlItem_Primeiro_Pedido.Control = this.textEdit_Primeiro_Pedido;
            this.layoutControlItem_Primeiro_Pedido.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem_Primeiro_Pedido.MaxSize = new System.Drawing.Size(400, 46);
            this.layoutControlItem_Primeiro_Pedido.MinSize = new System.Drawing.Size(400, 46);
            this.layoutControlItem_Primeiro_Pedido.Name = "layoutControlItem_Primeiro_Pedido";
            this.layoutControlItem_Primeiro_Pedido.Size = new System.Drawing.Size(400, 46);
            this.layoutControlItem_Primeiro_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Primeiro_Pedido.Text = "Primeiro pedido do período:";
            this.layoutControlItem_Primeiro_Pedido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Primeiro_Pedido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Primeiro_Pedido.TextSize = new System.Drawing.Size(135, 13);
            this.layoutControlItem_Primeiro_Pedido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ultimo_Pedido
            // 
            this.layoutControlItem_Ultimo_Pedido.Control = this.textEdit_Ultimo_Pedido;
            this.layoutControlItem_Ultimo_Pedido.Location = new System.Drawing.Point(400, 138);
            this.layoutControlItem_Ultimo_Pedido.MaxSize = new System.Drawing.Size(400, 46);
            this.layoutControlItem_Ultimo_Pedido.MinSize = new System.Drawing.Size(400, 46);
            this.layoutControlItem_Ultimo_Pedido.Name = "layoutControlItem_Ultimo_Pedido";
            this.layoutControlItem_Ultimo_Pedido.Size = new System.Drawing.Size(400, 46);
            this.layoutControlItem_Ultimo_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ultimo_Pedido.Text = "Último pedido do período:";
            this.layoutControlItem_Ultimo_Pedido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ultimo_Pedido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ultimo_Pedido.TextSize = new System.Drawing.Size(130, 13);
            this.layoutControlItem_Ultimo_Pedido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Dias_Ultimo_Pedido
            // 
            this.layoutControlItem_Dias_Ultimo_Pedido.Control = this.textEdit_Dias_Ultimo_Pedido;
            this.layoutControlItem_Dias_Ultimo_Pedido.Location = new System.Drawing.Point(800, 138);
            this.layoutControlItem_Dias_Ultimo_Pedido.MaxSize = new System.Drawing.Size(300, 46);
            this.layoutControlItem_Dias_Ultimo_Pedido.MinSize = new System.Drawing.Size(300, 46);
            this.layoutControlItem_Dias_Ultimo_Pedido.Name = "layoutControlItem_Dias_Ultimo_Pedido";
            this.layoutControlItem_Dias_Ultimo_Pedido.Size = new System.Drawing.Size(300, 46);
            this.layoutControlItem_Dias_Ultimo_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Dias_Ultimo_Pedido.Text = "Dias desde o último pedido:";
            this.layoutControlItem_Dias_Ultimo_Pedido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Dias_Ultimo_Pedido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Dias_Ultimo_Pedido.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem_Dias_Ultimo_Pedido.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Livre
            // 
            this.emptySpaceItem_Livre.AllowHotTrack = false;
            this.emptySpaceItem_Livre.Location = new System.Drawing.Point(0, 184);
            this.emptySpaceItem_Livre.Name = "emptySpaceItem_Livre";
            this.emptySpaceItem_Livre.Size = new System.Drawing.Size(1100, 216);
            this.emptySpaceItem_Livre.TextSize = new System.Drawing.Size(0, 0);
            // 
            // uscInfo_Vendedor_Resumo_Vendas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Vendas);
            this.Name = "uscInfo_Vendedor_Resumo_Vendas";
            this.Size = new System.Drawing.Size(1100, 400);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Vendas)).EndInit();
            this.layoutControl_Vendas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Livre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Pedidos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_A_Faturar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_A_Faturar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Clientes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Clientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Anterior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Anterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Anterior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Anterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Medio_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Medio_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Faturados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faturados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parciais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parciais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendentes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendentes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Primeiro_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Primeiro_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultimo_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultimo_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias_Ultimo_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dias_Ultimo_Pedido)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
