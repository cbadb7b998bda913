/*
 * Shows a read-only header strip for one seller: status, type, group, linked collaborator,
 * commission rate, maximum discount and four client counts. Carregar clears every field, runs a
 * stored procedure keyed by the seller ID and fills the editors from the first returned row.
 * Carregar_Comissao sets the commission text and its tooltip, and Formatar_Clientes turns the raw
 * counts into text. The count tooltips are set once in the constructor, after InitializeComponent
 * has created the editors. Errors during loading go to the caltarixErro handler and are not
 * rethrown.
 */
namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    using CALTARIX;
    using BriveVan.Componentes.CALTARIXErro;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class uscInfo_Vendedor_Cabecalho : XtraUserControl
    {
        private LayoutControl layoutControl_Cabecalho;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Situacao;
        private TextEdit textEdit_Tipo;
        private TextEdit textEdit_Grupo;
        private TextEdit textEdit_Colaborador;
        private TextEdit textEdit_Comissao;
        private TextEdit textEdit_Desconto_Maximo;
        private TextEdit textEdit_Clientes_Carteira;
        private TextEdit textEdit_Clientes_Ativos;
        private TextEdit textEdit_Clientes_Restritos;
        private TextEdit textEdit_Clientes_Inativos;
        private LayoutControlItem layoutControlItem_Situacao;
        private LayoutControlItem layoutControlItem_Tipo;
        private LayoutControlItem layoutControlItem_Grupo;
        private LayoutControlItem layoutControlItem_Colaborador;
        private LayoutControlItem layoutControlItem_Comissao;
        private LayoutControlItem layoutControlItem_Desconto_Maximo;
        private LayoutControlItem layoutControlItem_Clientes_Carteira;
        private LayoutControlItem layoutControlItem_Clientes_Ativos;
        private LayoutControlItem layoutControlItem_Clientes_Restritos;
        private LayoutControlItem layoutControlItem_Clientes_Inativos;
        private System.ComponentModel.IContainer components = null;

        public uscInfo_Vendedor_Cabecalho()
        {
            this.InitializeComponent();
            // This call must come after InitializeComponent, because the editors it gives tooltips
            // to are null until then.
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.textEdit_Clientes_Carteira.CALTARIX_Criar_SuperToolTip("Carteira de clientes", null, "Total de clientes que têm este vendedor como vendedor principal no cadastro, somando todas as situações.");
            this.textEdit_Clientes_Ativos.CALTARIX_Criar_SuperToolTip("Clientes ativos", null, "Clientes da carteira na situação Ativo, sem restrição no cadastro.");
            this.textEdit_Clientes_Restritos.CALTARIX_Criar_SuperToolTip("Clientes restritos", null,
                "Clientes da carteira inativados em situação específica: Em Débito ou Em Protesto." + Environment.NewLine
                + "Continuam vinculados ao vendedor, mas com restrição comercial.");
            this.textEdit_Clientes_Inativos.CALTARIX_Criar_SuperToolTip("Clientes inativos", null, "Clientes da carteira na situação Inativo, sem indicação de débito ou protesto.");
        }

        #region "Carregar_Cabecalho"

        /// <summary>
        /// Limpar runs first, so a null seller, a blank ID or an empty result leaves every field
        /// blank instead of keeping the previous seller's values. Only Tables[0].Rows[0] is read,
        /// and any further rows are ignored.
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao, clsVendedor vendedor)
        {
            try
            {
                this.Limpar();

                if (vendedor == null || string.IsNullOrWhiteSpace(vendedor.ID))
                {
                    return;
                }

                Stored_Procedure objStore = new Stored_Procedure("sp_uscInfo_Vendedor_Cabecalho_Carregar");
                objStore.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, vendedor.ID, false);
                objConexao.Carregar_Stored_Procedure(objStore);

                if (objStore.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                DataRow dr = objStore.Retorno_DataSet.Tables[0].Rows[0];

                // Fields are filled in order. If a conversion throws, such as Convert.ToBoolean on
                // DBNull, the fields already set keep their values and the exception goes to the
                // catch block.
                this.textEdit_Situacao.Text = Convert.ToBoolean(dr["sell_inativo"]) ? "INATIVO" : "ATIVO";
                // The trimmed code "4" shows EXTERNO. Any other value, including an empty one,
                // shows INTERNO.
                this.textEdit_Tipo.Text = dr["sell_type"].ToString().Trim() == "4" ? "EXTERNO" : "INTERNO";
                this.textEdit_Grupo.Text = dr["sell_grupo"].ToString().Trim();
                this.textEdit_Colaborador.Text = dr["Colaborador"].ToString().Trim();
                // N2 gives two decimals with the current culture's separators, so 15 is shown as
                // 15 followed by two zero decimals and " %".
                this.textEdit_Desconto_Maximo.Text = string.Format("{0:N2} %", Convert.ToDecimal(dr["sell_max__disc_rate"]));

                this.Carregar_Comissao(dr);

                this.textEdit_Clientes_Carteira.Text = this.Formatar_Clientes(dr["Qtde_Clientes_Carteira"]);
                this.textEdit_Clientes_Ativos.Text = this.Formatar_Clientes(dr["Qtde_Clientes_Ativos"]);
                this.textEdit_Clientes_Restritos.Text = this.Formatar_Clientes(dr["Qtde_Clientes_Restritos"]);
                this.textEdit_Clientes_Inativos.Text = this.Formatar_Clientes(dr["Qtde_Clientes_Inativos"]);

                // The result DataSet is disposed only on this success path. The early return on
                // zero rows and the catch block skip it.
                objStore.Retorno_DataSet.Dispose();
            }
            catch (Exception ex)
            {
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
        }

        /// <summary>
        /// The field always shows Comissao_Aliquota, and only the tooltip depends on the origin.
        /// The origin must equal "VIGENCIA" exactly, with no trimming. Any other value, including
        /// DBNull, falls into the default-rate branch, which reads no date columns.
        /// </summary>
        private void Carregar_Comissao(DataRow dr)
        {
            this.textEdit_Comissao.Text = string.Format("{0:N2} %", Convert.ToDecimal(dr["Comissao_Aliquota"]));

            string descricao;

            if (dr["Comissao_Origem"].ToString() == "VIGENCIA")
            {
                descricao = string.Format("Alíquota da vigência de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.",
                    Convert.ToDateTime(dr["Comissao_Vigencia_Inicio"]),
                    Convert.ToDateTime(dr["Comissao_Vigencia_Fim"]))
                    + Environment.NewLine + string.Format("Alíquota padrão do cadastro: {0:N2} %.", Convert.ToDecimal(dr["sell_rate"]));

                // The note is added only when this count is above 1. For example, 2 appends "Há 2
                // vigências ativas hoje; vale a de início mais recente."
                int visQtde = Convert.ToInt32(dr["Comissao_Vigencias_Hoje"]);
                if (visQtde > 1)
                {
                    descricao = descricao + Environment.NewLine + string.Format("Há {0} vigências ativas hoje; vale a de início mais recente.", visQtde);
                }
            }
            else
            {
                descricao = "Alíquota padrão do cadastro do vendedor." + Environment.NewLine + "Não há vigência de comissão configurada para hoje.";
            }

            this.textEdit_Comissao.CALTARIX_Criar_SuperToolTip("Alíquota de comissão", null, descricao);
        }

        /// <summary>
        /// The singular form is used only for exactly 1. So 0 gives "0 clientes", and 1500 gets the
        /// culture's thousands separator. A DBNull value throws.
        /// </summary>
        private string Formatar_Clientes(object oQtde)
        {
            int visQtde = Convert.ToInt32(oQtde);
            return string.Format("{0:N0} {1}", visQtde, visQtde == 1 ? "cliente" : "clientes");
        }

        /// <summary>
        /// Only the Text values are reset. The commission tooltip from an earlier load stays until
        /// Carregar_Comissao runs again.
        /// </summary>
        private void Limpar()
        {
            this.textEdit_Situacao.Text = string.Empty;
            this.textEdit_Tipo.Text = string.Empty;
            this.textEdit_Grupo.Text = string.Empty;
            this.textEdit_Colaborador.Text = string.Empty;
            this.textEdit_Comissao.Text = string.Empty;
            this.textEdit_Desconto_Maximo.Text = string.Empty;
            this.textEdit_Clientes_Carteira.Text = string.Empty;
            this.textEdit_Clientes_Ativos.Text = string.Empty;
            this.textEdit_Clientes_Restritos.Text = string.Empty;
            this.textEdit_Clientes_Inativos.Text = string.Empty;
        }
        #endregion

        #region "Designer"

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places ten read-only editors in one row, each with its caption above it. Every layout
        /// item except Colaborador's has the same MinSize and MaxSize width. This keeps those
        /// columns at a fixed width and lets only the Colaborador column stretch with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Cabecalho = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Situacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Tipo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Grupo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Colaborador = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Comissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desconto_Maximo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Clientes_Carteira = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Clientes_Ativos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Clientes_Restritos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Clientes_Inativos = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grupo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Colaborador = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto_Maximo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Clientes_Carteira = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Clientes_Ativos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Clientes_Restritos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Clientes_Inativos = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Cabecalho)).BeginInit();
            this.layoutControl_Cabecalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Colaborador.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto_Maximo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Clientes_Carteira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Clientes_Ativos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Clientes_Restritos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Clientes_Inativos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Colaborador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Maximo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Clientes_Carteira)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Clientes_Ativos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Clientes_Restritos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Clientes_Inativos)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Cabecalho
            // 
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Situacao);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Tipo);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Grupo);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Colaborador);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Comissao);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Desconto_Maximo);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Clientes_Carteira);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Clientes_Ativos);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Clientes_Restritos);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Clientes_Inativos);
            this.layoutControl_Cabecalho.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Cabecalho.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Cabecalho.Name = "layoutControl_Cabecalho";
            this.layoutControl_Cabecalho.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(889, 447, 650, 400);
            this.layoutControl_Cabecalho.Root = this.Root;
            this.layoutControl_Cabecalho.Size = new System.Drawing.Size(1100, 92);
            this.layoutControl_Cabecalho.TabIndex = 0;
            this.layoutControl_Cabecalho.Text = "layoutControl_Cabecalho";
            // 
            // textEdit_Situacao
            // 
            this.textEdit_Situacao.Location = new System.Drawing.Point(247, 20);
            this.textEdit_Situacao.Name = "textEdit_Situacao";
            this.textEdit_Situacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Situacao.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Situacao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Situacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Situacao.Properties.ReadOnly = true;
            this.textEdit_Situacao.Size = new System.Drawing.Size(81, 20);
            this.textEdit_Situacao.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Situacao.TabIndex = 2;
            // 
            // textEdit_Tipo
            // 
            this.textEdit_Tipo.Location = new System.Drawing.Point(332, 20);
            this.textEdit_Tipo.Name = "textEdit_Tipo";
            this.textEdit_Tipo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Tipo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Tipo.Properties.ReadOnly = true;
            this.textEdit_Tipo.Size = new System.Drawing.Size(96, 20);
            this.textEdit_Tipo.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Tipo.TabIndex = 3;
            // 
            // textEdit_Grupo
            // 
            this.textEdit_Grupo.Location = new System.Drawing.Point(432, 20);
            this.textEdit_Grupo.Name = "textEdit_Grupo";
            this.textEdit_Grupo.Properties.ReadOnly = true;
            this.textEdit_Grupo.Size = new System.Drawing.Size(116, 20);
            this.textEdit_Grupo.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Grupo.TabIndex = 4;
            // 
            // textEdit_Colaborador
            // 
            this.textEdit_Colaborador.Location = new System.Drawing.Point(2, 20);
            this.textEdit_Colaborador.Name = "textEdit_Colaborador";
            this.textEdit_Colaborador.Properties.ReadOnly = true;
            this.textEdit_Colaborador.Size = new System.Drawing.Size(241, 20);
            this.textEdit_Colaborador.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Colaborador.TabIndex = 5;
            // 
            // textEdit_Comissao
            // 
            this.textEdit_Comissao.Location = new System.Drawing.Point(552, 20);
            this.textEdit_Comissao.Name = "textEdit_Comissao";
            this.textEdit_Comissao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Comissao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Comissao.Properties.ReadOnly = true;
            this.textEdit_Comissao.Size = new System.Drawing.Size(86, 20);
            this.textEdit_Comissao.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Comissao.TabIndex = 6;
            // 
            // textEdit_Desconto_Maximo
            // 
            this.textEdit_Desconto_Maximo.Location = new System.Drawing.Point(642, 20);
            this.textEdit_Desconto_Maximo.Name = "textEdit_Desconto_Maximo";
            this.textEdit_Desconto_Maximo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto_Maximo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Desconto_Maximo.Properties.ReadOnly = true;
            this.textEdit_Desconto_Maximo.Size = new System.Drawing.Size(96, 20);
            this.textEdit_Desconto_Maximo.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Desconto_Maximo.TabIndex = 7;
            // 
            // textEdit_Clientes_Carteira
            // 
            this.textEdit_Clientes_Carteira.Location = new System.Drawing.Point(742, 20);
            this.textEdit_Clientes_Carteira.Name = "textEdit_Clientes_Carteira";
            this.textEdit_Clientes_Carteira.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Clientes_Carteira.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Clientes_Carteira.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Clientes_Carteira.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Clientes_Carteira.Properties.ReadOnly = true;
            this.textEdit_Clientes_Carteira.Size = new System.Drawing.Size(86, 20);
            this.textEdit_Clientes_Carteira.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Clientes_Carteira.TabIndex = 8;
            // 
            // textEdit_Clientes_Ativos
            // 
            this.textEdit_Clientes_Ativos.Location = new System.Drawing.Point(832, 20);
            this.textEdit_Clientes_Ativos.Name = "textEdit_Clientes_Ativos";
            this.textEdit_Clientes_Ativos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Clientes_Ativos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Clientes_Ativos.Properties.ReadOnly = true;
            this.textEdit_Clientes_Ativos.Size = new System.Drawing.Size(86, 20);
            this.textEdit_Clientes_Ativos.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Clientes_Ativos.TabIndex = 9;
            // 
            // textEdit_Clientes_Restritos
            // 
            this.textEdit_Clientes_Restritos.Location = new System.Drawing.Point(922, 20);
            this.textEdit_Clientes_Restritos.Name = "textEdit_Clientes_Restritos";
            this.textEdit_Clientes_Restritos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Clientes_Restritos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Clientes_Restritos.Properties.ReadOnly = true;
            this.textEdit_Clientes_Restritos.Size = new System.Drawing.Size(86, 20);
            this.textEdit_Clientes_Restritos.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Clientes_Restritos.TabIndex = 10;
            // 
            // textEdit_Clientes_Inativos
            // 
            this.textEdit_Clientes_Inativos.Location = new System.Drawing.Point(1012, 20);
            this.textEdit_Clientes_Inativos.Name = "textEdit_Clientes_Inativos";
            this.textEdit_Clientes_Inativos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Clientes_Inativos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Clientes_Inativos.Properties.ReadOnly = true;
            this.textEdit_Clientes_Inativos.Size = new System.Drawing.Size(86, 20);
            this.textEdit_Clientes_Inativos.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Clientes_Inativos.TabIndex = 11;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Colaborador,
            this.layoutControlItem_Comissao,
            this.layoutControlItem_Desconto_Maximo,
            this.layoutControlItem_Clientes_Carteira,
            this.layoutControlItem_Clientes_Ativos,
            this.layoutControlItem_Clientes_Restritos,
            this.layoutControlItem_Clientes_Inativos,
            this.layoutControlItem_Grupo,
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Situacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1100, 92);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.textEdit_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(245, 0);
            this.layoutControlItem_Situacao.MaxSize = new System.Drawing.Size(85, 0);
            this.layoutControlItem_Situacao.MinSize = new System.Drawing.Size(85, 42);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(85, 92);
            this.layoutControlItem_Situacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Situacao.Text = "Situação:";
            this.layoutControlItem_Situacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Situacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Situacao.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem_Situacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.textEdit_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(330, 0);
            this.layoutControlItem_Tipo.MaxSize = new System.Drawing.Size(100, 0);
            this.layoutControlItem_Tipo.MinSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(100, 92);
            this.layoutControlItem_Tipo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo.Text = "Tipo:";
            this.layoutControlItem_Tipo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Tipo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(24, 13);
            this.layoutControlItem_Tipo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Grupo
            // 
            this.layoutControlItem_Grupo.Control = this.textEdit_Grupo;
            this.layoutControlItem_Grupo.Location = new System.Drawing.Point(430, 0);
            this.layoutControlItem_Grupo.MaxSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem_Grupo.MinSize = new System.Drawing.Size(120, 42);
            this.layoutControlItem_Grupo.Name = "layoutControlItem_Grupo";
            this.layoutControlItem_Grupo.Size = new System.Drawing.Size(120, 92);
            this.layoutControlItem_Grupo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Grupo.Text = "Grupo:";
            this.layoutControlItem_Grupo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Grupo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Grupo.TextSize = new System.Drawing.Size(33, 13);
            this.layoutControlItem_Grupo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Colaborador
            // 
            this.layoutControlItem_Colaborador.Control = this.textEdit_Colaborador;
            this.layoutControlItem_Colaborador.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Colaborador.MinSize = new System.Drawing.Size(68, 42);
            this.layoutControlItem_Colaborador.Name = "layoutControlItem_Colaborador";
            this.layoutControlItem_Colaborador.Size = new System.Drawing.Size(245, 92);
            this.layoutControlItem_Colaborador.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Colaborador.Text = "Colaborador:";
            this.layoutControlItem_Colaborador.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Colaborador.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Colaborador.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem_Colaborador.TextToControlDistance = 5;
            // 
            // layoutControlItem_Comissao
            // 
            this.layoutControlItem_Comissao.Control = this.textEdit_Comissao;
            this.layoutControlItem_Comissao.Location = new System.Drawing.Point(550, 0);
            this.layoutControlItem_Comissao.MaxSize = new System.Drawing.Size(90, 0);
            this.layoutControlItem_Comissao.MinSize = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Comissao.Name = "layoutControlItem_Comissao";
            this.layoutControlItem_Comissao.Size = new System.Drawing.Size(90, 92);
            this.layoutControlItem_Comissao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Comissao.Text = "Comissão:";
            this.layoutControlItem_Comissao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Comissao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Comissao.TextSize = new System.Drawing.Size(49, 13);
            this.layoutControlItem_Comissao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Desconto_Maximo
            // 
            this.layoutControlItem_Desconto_Maximo.Control = this.textEdit_Desconto_Maximo;
            this.layoutControlItem_Desconto_Maximo.Location = new System.Drawing.Point(640, 0);
            this.layoutControlItem_Desconto_Maximo.MaxSize = new System.Drawing.Size(100, 0);
            this.layoutControlItem_Desconto_Maximo.MinSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem_Desconto_Maximo.Name = "layoutControlItem_Desconto_Maximo";
            this.layoutControlItem_Desconto_Maximo.Size = new System.Drawing.Size(100, 92);
            this.layoutControlItem_Desconto_Maximo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desconto_Maximo.Text = "Desc. Máximo:";
            this.layoutControlItem_Desconto_Maximo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Desconto_Maximo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Desconto_Maximo.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem_Desconto_Maximo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Clientes_Carteira
            // 
            this.layoutControlItem_Clientes_Carteira.Control = this.textEdit_Clientes_Carteira;
            this.layoutControlItem_Clientes_Carteira.Location = new System.Drawing.Point(740, 0);
            this.layoutControlItem_Clientes_Carteira.MaxSize = new System.Drawing.Size(90, 0);
            this.layoutControlItem_Clientes_Carteira.MinSize = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Clientes_Carteira.Name = "layoutControlItem_Clientes_Carteira";
            this.layoutControlItem_Clientes_Carteira.Size = new System.Drawing.Size(90, 92);
            this.layoutControlItem_Clientes_Carteira.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Clientes_Carteira.Text = "Carteira:";
            this.layoutControlItem_Clientes_Carteira.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Clientes_Carteira.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Clientes_Carteira.TextSize = new System.Drawing.Size(43, 13);
            this.layoutControlItem_Clientes_Carteira.TextToControlDistance = 5;
            // 
            // layoutControlItem_Clientes_Ativos
            // 
            this.layoutControlItem_Clientes_Ativos.Control = this.textEdit_Clientes_Ativos;
            this.layoutControlItem_Clientes_Ativos.Location = new System.Drawing.Point(830, 0);
            this.layoutControlItem_Clientes_Ativos.MaxSize = new System.Drawing.Size(90, 0);
            this.layoutControlItem_Clientes_Ativos.MinSize = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Clientes_Ativos.Name = "layoutControlItem_Clientes_Ativos";
            this.layoutControlItem_Clientes_Ativos.Size = new System.Drawing.Size(90, 92);
            this.layoutControlItem_Clientes_Ativos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Clientes_Ativos.Text = "Ativos:";
            this.layoutControlItem_Clientes_Ativos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Clientes_Ativos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Clientes_Ativos.TextSize = new System.Drawing.Size(34, 13);
            this.layoutControlItem_Clientes_Ativos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Clientes_Restritos
            // 
            this.layoutControlItem_Clientes_Restritos.Control = this.textEdit_Clientes_Restritos;
            this.layoutControlItem_Clientes_Restritos.Location = new System.Drawing.Point(920, 0);
            this.layoutControlItem_Clientes_Restritos.MaxSize = new System.Drawing.Size(90, 0);
            this.layoutControlItem_Clientes_Restritos.MinSize = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Clientes_Restritos.Name = "layoutControlItem_Clientes_Restritos";
            this.layoutControlItem_Clientes_Restritos.Size = new System.Drawing.Size(90, 92);
            this.layoutControlItem_Clientes_Restritos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Clientes_Restritos.Text = "Restritos:";
            this.layoutControlItem_Clientes_Restritos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Clientes_Restritos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Clientes_Restritos.TextSize = new System.Drawing.Size(47, 13);
            this.layoutControlItem_Clientes_Restritos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Clientes_Inativos
            // 
            this.layoutControlItem_Clientes_Inativos.Control = this.textEdit_Clientes_Inativos;
            this.layoutControlItem_Clientes_Inativos.Location = new System.Drawing.Point(1010, 0);
            this.layoutControlItem_Clientes_Inativos.MaxSize = new System.Drawing.Size(90, 0);
            this.layoutControlItem_Clientes_Inativos.MinSize = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Clientes_Inativos.Name = "layoutControlItem_Clientes_Inativos";
            this.layoutControlItem_Clientes_Inativos.Size = new System.Drawing.Size(90, 92);
            this.layoutControlItem_Clientes_Inativos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Clientes_Inativos.Text = "Inativos:";
            this.layoutControlItem_Clientes_Inativos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Clientes_Inativos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Clientes_Inativos.TextSize = new System.Drawing.Size(43, 13);
            this.layoutControlItem_Clientes_Inativos.TextToControlDistance = 5;
            // 
            // uscInfo_Vendedor_Cabecalho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Cabecalho);
            this.Name = "uscInfo_Vendedor_Cabecalho";
            this.Size = new System.Drawing.Size(1100, 92);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Cabecalho)).EndInit();
            this.layoutControl_Cabecalho.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Grupo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Colaborador.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto_Maximo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Clientes_Carteira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Clientes_Ativos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Clientes_Restritos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Clientes_Inativos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Colaborador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Maximo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Clientes_Carteira)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Clientes_Ativos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Clientes_Restritos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Clientes_Inativos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
