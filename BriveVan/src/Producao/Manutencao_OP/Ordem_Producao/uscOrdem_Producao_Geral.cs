/*
 * The hosting form calls Novo for a new order or Carregar for an existing one. Both remember the
 * order and refill the three stock location lookups from the database before setting the fields.
 * Validar adds the registered control checks and the product check to the restrictions the form
 * gathers, and Salvar copies the fields into the order's header record. The constructor runs
 * InitializeComponent, which builds the labelled rows and the dependents grid. It then runs
 * Inicializar_Componentes, which sets formats, validation and read-only state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Global;
using BriveVan.Negocios.Producao.OP;
using BriveVan._Util.Seguranca;
using CALTARIX;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    /// <summary>
    /// "Geral" tab of frmOrdem_Producao: number, product, quantity, dates, lead time and the three
    /// stock locations (raw material, work in progress, finished product) of the production order,
    /// with the documents that depend on it (Cabecalho.Dependentes). Validar checks the required
    /// fields; Salvar writes the fields into the order, which the form then saves.
    /// </summary>
    public class uscOrdem_Producao_Geral : XtraUserControl
    {
        private BriveVan.Negocios.Producao.OP.Ordem_Producao myOrdem_Producao;
        private bool myEditavel = false;

        private TextEdit textEdit_Numero = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Numero" };
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single { Dock = DockStyle.Fill, Name = "caltarixFiltro_Produto" };
        private TextEdit textEdit_Quantidade = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Quantidade" };
        private DateEdit dateEdit_Emissao = new DateEdit { Dock = DockStyle.Fill, Name = "dateEdit_Emissao" };
        private DateEdit dateEdit_Final = new DateEdit { Dock = DockStyle.Fill, Name = "dateEdit_Final" };
        private TextEdit textEdit_Lead_Time = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Lead_Time" };
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_MP = new CALTARIXFiltro_Almoxarifado_searchLookUpEdit { Dock = DockStyle.Fill, Name = "caltarixFiltro_Almoxarifado_MP" };
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_WIP = new CALTARIXFiltro_Almoxarifado_searchLookUpEdit { Dock = DockStyle.Fill, Name = "caltarixFiltro_Almoxarifado_WIP" };
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_PA = new CALTARIXFiltro_Almoxarifado_searchLookUpEdit { Dock = DockStyle.Fill, Name = "caltarixFiltro_Almoxarifado_PA" };
        private GridControl gridControl_Dependentes = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Dependentes" };
        private GridView gridView_Dependentes = new GridView { Name = "gridView_Dependentes" };
        private CALTARIXValidacao caltarixValidacao = new CALTARIXValidacao();

        public uscOrdem_Producao_Geral(bool Editavel)
        {
            myEditavel = Editavel;
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The number is always read-only, and Salvar never writes it back, so the order keeps
            // its own Numero.
            textEdit_Numero.Properties.ReadOnly = true;
            // Quantity is shown with four decimals and lead time as a whole number. Salvar
            // converts them with Convert.ToDecimal and Convert.ToInt32.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.0000");
            textEdit_Lead_Time.CALTARIX_Ajustar_Campo_Numerico(true, "###0");

            // These controls are the ones Validar checks through caltarixValidacao. Quantity must
            // be greater than zero, and the dates and the three stock locations get the default
            // check. The product lookup is not registered here; Validar tests it separately.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Quantidade, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Emissao);
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Final);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Almoxarifado_MP.Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Almoxarifado_WIP.Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Almoxarifado_PA.Controle_SearchLookUpEdit);

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Dependentes, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Painel_Busca = false
            });

            // Read-only state is set only here, from the Editavel passed to the constructor.
            caltarixFiltro_Produto.CALTARIX_ReadOnly = !myEditavel;
            textEdit_Quantidade.Properties.ReadOnly = !myEditavel;
            dateEdit_Emissao.Properties.ReadOnly = !myEditavel;
            dateEdit_Final.Properties.ReadOnly = !myEditavel;
            textEdit_Lead_Time.Properties.ReadOnly = !myEditavel;
            caltarixFiltro_Almoxarifado_MP.CALTARIX_ReadOnly = !myEditavel;
            caltarixFiltro_Almoxarifado_WIP.CALTARIX_ReadOnly = !myEditavel;
            caltarixFiltro_Almoxarifado_PA.CALTARIX_ReadOnly = !myEditavel;
        }

        /// <summary>
        /// Fills the stock location lists; a failure is shown and the lists stay empty.
        /// </summary>
        private void Carregar_Listas()
        {
            // Reloads all three stock location lookups over one connection each time Novo or
            // Carregar runs.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                caltarixFiltro_Almoxarifado_MP.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Almoxarifado_WIP.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Almoxarifado_PA.CALTARIX_Carregar(objConexao);
            }
            catch (Exception ex)
            {
                new caltarixErro().CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        public void Novo(BriveVan.Negocios.Producao.OP.Ordem_Producao objOrdem_Producao)
        {
            myOrdem_Producao = objOrdem_Producao;
            Carregar_Listas();

            textEdit_Numero.Text = string.Empty;
            caltarixFiltro_Produto.CALTARIX_Produto = null;
            textEdit_Quantidade.EditValue = 0m;
            dateEdit_Emissao.DateTime = DateTime.Today;
            dateEdit_Final.EditValue = null;
            textEdit_Lead_Time.EditValue = 0;
            gridControl_Dependentes.DataSource = null;
        }

        public void Carregar(BriveVan.Negocios.Producao.OP.Ordem_Producao objOrdem_Producao)
        {
            myOrdem_Producao = objOrdem_Producao;
            // The lists are loaded before the stock locations are selected below, so the
            // selections have rows to match.
            Carregar_Listas();

            BriveVan.Objetos.clsOrdem_Producao objOP = myOrdem_Producao.Cabecalho.Ordem_Producao;
            textEdit_Numero.Text = objOP.Numero;
            caltarixFiltro_Produto.CALTARIX_Produto = objOP.Produto;
            textEdit_Quantidade.EditValue = objOP.Quantidade;
            dateEdit_Emissao.DateTime = objOP.Data_Emissao;
            dateEdit_Final.DateTime = objOP.Data_Final;
            textEdit_Lead_Time.EditValue = objOP.Lead_Time_Previsto;
            caltarixFiltro_Almoxarifado_MP.Almoxarifado = objOP.Almoxarifado_MP;
            caltarixFiltro_Almoxarifado_WIP.Almoxarifado = objOP.Almoxarifado_WIP;
            caltarixFiltro_Almoxarifado_PA.Almoxarifado = objOP.Almoxarifado_PA;
            // The dependents feed the read-only grid, whose columns read the GridCol_ properties
            // of Ordem_Producao_Cabecalho.Dep.
            gridControl_Dependentes.DataSource = myOrdem_Producao.Cabecalho.Dependentes;
        }

        /// <summary>
        /// Runs the registered control checks and hands their outcome to objRestricoes. It then
        /// adds its own entry when no product is selected, because the product lookup is not among
        /// the registered controls.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes)
        {
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            objRestricoes.Adicionar(caltarixValidacao);

            if (caltarixFiltro_Produto.CALTARIX_Produto == null)
                objRestricoes.Adicionar("Produto não informado.", false);
        }

        /// <summary>
        /// Copies the fields into the order set by Novo or Carregar; errors are returned.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                // Requires Novo or Carregar to have set the order. The fields are written in
                // order, so if a conversion fails, the exception is returned and the fields before
                // it have already been written into the order.
                BriveVan.Objetos.clsOrdem_Producao objOP = myOrdem_Producao.Cabecalho.Ordem_Producao;
                objOP.Produto = caltarixFiltro_Produto.CALTARIX_Produto;
                objOP.Quantidade = Convert.ToDecimal(textEdit_Quantidade.EditValue);
                objOP.Data_Emissao = dateEdit_Emissao.DateTime;
                objOP.Data_Final = dateEdit_Final.DateTime;
                objOP.Lead_Time_Previsto = Convert.ToInt32(textEdit_Lead_Time.EditValue);
                objOP.Almoxarifado_MP = caltarixFiltro_Almoxarifado_MP.Almoxarifado;
                objOP.Almoxarifado_WIP = caltarixFiltro_Almoxarifado_WIP.Almoxarifado;
                objOP.Almoxarifado_PA = caltarixFiltro_Almoxarifado_PA.Almoxarifado;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Rows are 26 pixels high with a 130-pixel label docked left. The editor is added first,
        /// so the label takes its width before the editor fills the rest.
        /// </summary>
        private void Criar_Linha(Control objPai, string sTexto, Control objControle)
        {
            Panel objLinha = new Panel { Dock = DockStyle.Top, Height = 26, Padding = new Padding(5, 3, 5, 3) };
            objLinha.Controls.Add(objControle);
            objLinha.Controls.Add(new LabelControl { Text = sTexto, Dock = DockStyle.Left, AutoSizeMode = LabelAutoSizeMode.None, Width = 130 });
            objPai.Controls.Add(objLinha);
        }

        /// <summary>
        /// The fields panel is 9 * 26 + 6 = 240 pixels high: nine 26-pixel rows plus 6. Rows are
        /// added bottom-up because each docks to the top and the last one added lands highest, so
        /// Número shows first and Almoxarifado PA last. The dependents group is added before the
        /// panel, so the panel docks to the top first and the group fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            gridView_Dependentes.Columns.AddRange(new GridColumn[]
            {
                new GridColumn { FieldName = nameof(Ordem_Producao_Cabecalho.Dep.GridCol_Entidade), Caption = "Origem", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Cabecalho.Dep.GridCol_Documento), Caption = "Documento", Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Cabecalho.Dep.GridCol_Cliente), Caption = "Cliente", Visible = true, VisibleIndex = 2 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Cabecalho.Dep.GridCol_Emissao), Caption = "Emissão", Visible = true, VisibleIndex = 3 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Cabecalho.Dep.GridCol_Entrega), Caption = "Entrega", Visible = true, VisibleIndex = 4 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Cabecalho.Dep.GridCol_Entrega_Fabrica), Caption = "Entrega Fábrica", Visible = true, VisibleIndex = 5 },
                new GridColumn { FieldName = nameof(Ordem_Producao_Cabecalho.Dep.GridCol_Usuario), Caption = "Usuário", Visible = true, VisibleIndex = 6 }
            });
            gridView_Dependentes.GridControl = gridControl_Dependentes;
            gridControl_Dependentes.MainView = gridView_Dependentes;
            gridControl_Dependentes.ViewCollection.Add(gridView_Dependentes);

            Panel panel_Campos = new Panel { Dock = DockStyle.Top, Height = 9 * 26 + 6, Name = "panel_Campos" };
            Criar_Linha(panel_Campos, "Almoxarifado PA:", caltarixFiltro_Almoxarifado_PA);
            Criar_Linha(panel_Campos, "Almoxarifado WIP:", caltarixFiltro_Almoxarifado_WIP);
            Criar_Linha(panel_Campos, "Almoxarifado MP:", caltarixFiltro_Almoxarifado_MP);
            Criar_Linha(panel_Campos, "Lead Time Previsto:", textEdit_Lead_Time);
            Criar_Linha(panel_Campos, "Previsão de Conclusão:", dateEdit_Final);
            Criar_Linha(panel_Campos, "Emissão:", dateEdit_Emissao);
            Criar_Linha(panel_Campos, "Quantidade:", textEdit_Quantidade);
            Criar_Linha(panel_Campos, "Produto:", caltarixFiltro_Produto);
            Criar_Linha(panel_Campos, "Número:", textEdit_Numero);

            GroupControl groupControl_Dependentes = new GroupControl { Dock = DockStyle.Fill, Text = "Dependentes", Name = "groupControl_Dependentes" };
            groupControl_Dependentes.Controls.Add(gridControl_Dependentes);

            Controls.Add(groupControl_Dependentes);
            Controls.Add(panel_Campos);
            Name = "uscOrdem_Producao_Geral";
            ResumeLayout(false);
        }
    }
}
