/*
 * Manages a product price screen with two ribbon actions. Importar CSV writes a dollar cost for
 * each manufacturer code in a semicolon-separated file. Atualizar Preço recomputes price list 01
 * for every product returned by a cost procedure, using that cost, the row's exchange rate and its
 * NCM tax rates, and logs each new price. Criar_Ribbon wires both actions onto a ribbon page
 * supplied by the host form. Carregar_Grid fills the product grid on Load, on the filter
 * container's refresh event and after an import, but not after repricing, and every operation
 * opens its own connection inside the wait indicator.
 */
using static CALTARIX.Winforms.Util;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BriveVan.Global;

namespace BriveVan._Especifico.Lanvoro.Lista_Preco_Venda
{
    /// <summary>
    /// Kept out of the designer toolbox. The host form supplies the ribbon page passed to
    /// Criar_Ribbon.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class uscImportacao_Preco : UserControl
    {
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Produto;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Produto;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Produtos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        /// <summary>
        /// Set by the first Carregar call, so the grid options are applied only once.
        /// </summary>
        private bool myCarregado = false;
        private String sCaminho_Pasta = string.Empty;
        /// <summary>
        /// Path read by Importar_Arquivo. Both file dialogs set it, and it is empty until a file is
        /// first chosen.
        /// </summary>
        private String sCaminho_Arquivo = string.Empty;
        private System.ComponentModel.IContainer components = null;


        #region Inicialização
        public uscImportacao_Preco()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event handlers are attached on Load, so a second Load would subscribe them twice and
        /// reload the grid twice per refresh.
        /// </summary>
        private void uscImportacao_Preco_Custo_Load(object sender, EventArgs e)
        {
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid +=
               new EventHandler<EventArgs>(UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid);
                     uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros +=
              new EventHandler<EventArgs>(UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros);
            // The grid is filled on Load rather than in the constructor, so the database is
            // queried only when the control is about to be shown.
            Carregar_Grid();
        }

        /// <summary>
        /// Clearing filters leaves the grid alone, because the grid's load procedure takes no
        /// filter values and its result would not change.
        /// </summary>
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {
        }

        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e)
        {
            Carregar_Grid();

        }

        /// <summary>
        /// Points the options bar at the product grid and shows only its column, expand, collapse,
        /// export and print buttons, then applies the grid look. It runs through Carregar, not from
        /// the constructor or Load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Produto;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            var gridConfig = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Produto, gridConfig);
        }
        #endregion
        /// <summary>
        /// Only records the chosen path. Unlike the ribbon import handler, it starts no import.
        /// </summary>
        private void SimpleButton_Busca_Arquivo_Click(object sender, EventArgs e)
        {
            xtraOpenFileDialog1.Filter = "Arquivo CSV|*.CSV";
            xtraOpenFileDialog1.FilterIndex = 1;
            xtraOpenFileDialog1.InitialDirectory = Application.ExecutablePath;
            xtraOpenFileDialog1.Title = "Abrir CSV";
            // With CheckFileExists off, the dialog accepts the typed name of a missing file. The
            // trial open in Importar_Arquivo then fails, and the user gets the file-still-open
            // message instead.
            xtraOpenFileDialog1.CheckFileExists = false;
            if (xtraOpenFileDialog1.ShowDialog() == (System.Windows.Forms.DialogResult.OK))
            {
                sCaminho_Arquivo = xtraOpenFileDialog1.FileName;
            }
        }
        /// <summary>
        /// Sends one update per CSV line over a single connection with no transaction. Lines sent
        /// before a failure stay written, and only the trial open is guarded by a try.
        /// </summary>
        private void Importar_Arquivo()
        {
            string sProduto = string.Empty;
            decimal cust_mes = 0;
            string sLinha = "";
            string[] arquivo = null;
            // The confirmation comes before the file is touched, so declining changes nothing.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Importação?") == System.Windows.Forms.DialogResult.No)
                return;

            StreamReader objStreamReader;
            try
            {
                // This trial open-and-close exists only to catch a file locked by another program,
                // for example one still open in a spreadsheet, before the wait indicator starts.
                // Its first line is read and then discarded.
                objStreamReader = new StreamReader(sCaminho_Arquivo, Encoding.UTF8, true);
                string line = objStreamReader.ReadLine();
                objStreamReader.Close();
            }
            catch (Exception)
            {
                Util.Mensagem.Exibir_Informacao("Não é possivel Seguir, Verifique se o arquivo não ficou aberto!");
                return;
            }

            Util.Trabalho.Iniciar(true);
            int icont = 0;
            // The file is reopened from the start, so the line read by the trial open is processed
            // here too. With detection on, a byte-order mark in the file overrides the UTF-8
            // default.
            objStreamReader = new StreamReader(sCaminho_Arquivo, Encoding.UTF8, true);
            CALTARIX.ConexaoSqlClient Connection = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            while ((sLinha = objStreamReader.ReadLine()) != null)
            {
                // Fields are separated by ';'. Column 0 is the manufacturer code and column 1 is
                // the dollar cost. A line without a ';' throws at arquivo[1] outside the try
                // block.
                arquivo = sLinha.Split(';');
                // The code is trimmed before it is sent, so " ABC ;" and "ABC;" pass the same code
                // to the procedure.
                sProduto = arquivo[0].ToString().Trim();
                try
                {
                    // An optional "R$" prefix is stripped. Conversion uses the current culture, so
                    // the decimal separator must match the machine's locale. Any line that fails
                    // to convert, such as a header row, is skipped silently and not counted.
                    cust_mes = Convert.ToDecimal(arquivo[1].ToString().Replace("R$ ", "").Replace("R$", "").Trim());
                }
                catch (Exception)
                {
                    continue;
                }
                CALTARIX.Stored_Procedure spCusto_Update = new CALTARIX.Stored_Procedure("sp_Peltedor_UcsImportacao_Preco_Custo_Update");
                spCusto_Update.Adicionar_Parametro("@prod_codigo_fabricante", SqlDbType.VarChar, sProduto);
                spCusto_Update.Adicionar_Parametro("@custo_dolar", SqlDbType.Decimal, cust_mes);
                // The same 240 timeout is set again on every pass. It applies to each procedure
                // call, not to the whole file.
                Connection.CommandTimeout = 240;
                Connection.Executar_Stored_Procedure(spCusto_Update);
                // icont counts only the lines sent to the database, so a file with nothing but a
                // header reports "Nenhum registro localizado!".
                icont++;
            }
            Connection.Fechar();
            Util.Trabalho.Descansar();
            if (icont > 0)
                Util.Mensagem.Exibir_Informacao("Arquivo importado com sucesso!");
            else
                Util.Mensagem.Exibir_Aviso("Nenhum registro localizado!");
            // The reader is closed only on the normal path. If a stored procedure call throws, the
            // file stays open.
            objStreamReader.Close();
            // The grid is reloaded only after a normal finish. Declining the prompt or failing the
            // trial open returns before this point.
            Carregar_Grid();
        }
        public void Carregar()
        {
            // Grid options are applied only on the first call. Later calls are no-ops.
            if (!myCarregado)
                Inicializar_Componentes();
            myCarregado = true;
        }
        private void Carregar_Grid()
        {
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient Connection = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
         

            // The procedure gets no parameters, so every load returns the full list whatever the
            // filter container shows.
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_Lanvoro_UscImportacao_Preco_Carregar");

            
            Connection.Carregar_Stored_Procedure(spCarregar);
            // The grid is bound to the first result table. Its column names must match the
            // FieldName values set in InitializeComponent.
            gridControl_Produto.DataSource = spCarregar.Retorno_DataSet.Tables[0];
            Connection.Fechar();
            Connection = null;
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Adds a Principal group with the import and repricing buttons, and a Fechar group, to the
        /// given page. Each call creates new groups, buttons and handlers, so calling it again on
        /// the same page duplicates them.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup rpg_Principal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            // "##" tags the created ribbon groups for the host ribbon code.
            rpg_Principal.Tag = "##";

            BarButtonItem obj_Importar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(rpg_Principal, "Importar CSV", "barButtonItem_Importar", eIcones_ImageIndex_16_32.Exportar_CSV, eIcones_ImageIndex_16_32.Exportar_CSV, null, true, false);
            obj_Importar.ItemClick += ObjBotao_Importar_ItemClick;

            // Named barButtonItem_Processar but labelled Atualizar Preço. It starts the repricing,
            // not an import.
            BarButtonItem obj_atualizar_preco = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(rpg_Principal, "Atualizar Preço", "barButtonItem_Processar", eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM, null, true, false);
            obj_atualizar_preco.ItemClick += ObjBotao_Processar_ItemClick;

            RibbonPageGroup rpg_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            rpg_Fechar.Tag = "##";

            BarButtonItem obj_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(rpg_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            // Closes the whole hosting form, not just this control.
            obj_Fechar.ItemClick += (s, e) => { this.ParentForm.Close(); };
        }

        /// <summary>
        /// Reprices list 01 of each product returned by
        /// sp_Peltedor_UcsImportacao_Preco_Custo_Carregar, with one update and one log insert per
        /// row. The rows come from that procedure and not from the grid, so grid filters and ticked
        /// rows do not limit which products change.
        /// </summary>
        private void ObjBotao_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This confirmation guards the repricing of every row the load procedure returns, not
            // a file import.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Importação?") == System.Windows.Forms.DialogResult.No)
                return;

            decimal dToDolar = 0;
            decimal dIcmsFecp = 0;
            decimal dValorImposto = 0;
            decimal dIPI = 0;
            decimal dPIS = 0;
            decimal dCOFINS = 0;
            decimal dImpostoZero = 0;
            decimal dIcmsReal = 0;
            decimal dSt = 0;
            decimal dValorAdicionar = 0;
            decimal dTotalImposto = 0;
            decimal valorFinalProduto = 0;

            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient Connection = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {

            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_Peltedor_UcsImportacao_Preco_Custo_Carregar");
            Connection.Carregar_Stored_Procedure(spCarregar);
            DataTable dtbImposto = spCarregar.Retorno_DataSet.Tables[0];


            // Each row is updated and logged one at a time with no transaction. An exception
            // partway through leaves the earlier products repriced and logged.
            foreach (DataRow drResultado in dtbImposto.Rows)
            {
                // A blank ICMS counts as 0%. That makes the gross-up divisor (100 - 0) / 100 = 1
                // and the ICMS term dSt zero.
                dIcmsReal = string.IsNullOrWhiteSpace(drResultado["ncmp_icms"].ToString()) ? 0 : Convert.ToDecimal(drResultado["ncmp_icms"]);
                dToDolar = Convert.ToDecimal(drResultado["moqu_valu"].ToString());
                // Cost in reais is the imported dollar cost times the exchange rate of the same
                // row. Both columns are converted without a blank check, so an empty value throws
                // here, unlike the tax columns below.
                decimal precoCusto = Convert.ToDecimal(drResultado["prod_cust_exte"].ToString()) * dToDolar;
                dIcmsFecp = 0;
                // Import duty is charged on the converted cost alone. A blank ncmp_ii counts as a
                // 0% rate.
                dValorImposto = precoCusto * (string.IsNullOrWhiteSpace(drResultado["ncmp_ii"].ToString()) ? 0 : Convert.ToDecimal(drResultado["ncmp_ii"])) / 100;
                // IPI is charged on cost plus import duty, so it compounds on the duty. Example:
                // cost 100, II 10% and IPI 5% give (100 + 10) * 0.05 = 5.5.
                dIPI = (precoCusto + dValorImposto) * (string.IsNullOrWhiteSpace(drResultado["ncmp_ipi"].ToString()) ? 0 : Convert.ToDecimal(drResultado["ncmp_ipi"])) / 100;
                // PIS and COFINS are charged on the bare cost, without duty or IPI. Any text that
                // does not parse, and not only a blank one, counts as a 0% rate.
                dPIS =  precoCusto * (decimal.TryParse(drResultado["ncmp_pis"].ToString(), out decimal valor) ? valor : 0) / 100;
                dCOFINS =  precoCusto * (decimal.TryParse(drResultado["ncmp_cofins"].ToString(), out decimal valor2) ? valor2 : 0) / 100;
                dImpostoZero = 0;
                // Gross-up step: the pre-tax sum is divided by (100 - ICMS)/100 so the tax is
                // included in its own base, and that grossed-up base is then multiplied by the
                // ICMS rate. Example: base 100 and ICMS 18 give 100 / 0.82 ≈ 121.95, and 121.95 *
                // 0.18 ≈ 21.95. An ICMS of exactly 100 divides by zero and throws out of the loop,
                // which leaves the rows already updated committed.
                dSt = (precoCusto + dValorImposto + dIPI + dPIS + dCOFINS + dImpostoZero) / ((100 - dIcmsReal) / 100) * dIcmsReal / 100;

                dValorAdicionar = 0;

                // The zero-valued terms (FECP, imposto zero, valor adicionar) are kept in the sum
                // so a nonzero value assigned above would flow into the final price without
                // changing this line.
                valorFinalProduto = precoCusto + dIcmsFecp + dValorImposto + dIPI + dPIS + dCOFINS + dImpostoZero + dSt + dValorAdicionar;

                CALTARIX.Stored_Procedure spAlterar = new CALTARIX.Stored_Procedure("sp_Peltedor_UcsImportacao_Preco_Update");
                // prod_pkey keys the update and is also written as prplg_prod_fkey in the log, so
                // each log row matches the product just updated.
                spAlterar.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, drResultado["prod_pkey"].ToString());
                // Only prod_sell_price (shown as "Lista 01") is written. The other four price
                // lists in the grid are never touched here.
                spAlterar.Adicionar_Parametro("@prod_sell_price", SqlDbType.Decimal, valorFinalProduto);
                Connection.CommandTimeout = 240;
                Connection.Executar_Stored_Procedure(spAlterar);

                /// Inserir em Log
                CALTARIX.SQLEdit SQLEdit_Principal = new CALTARIX.SQLEdit();

                // A fresh SQLEdit per row builds one INSERT into Produto_Preco_Log, and the fields
                // set through Fd below become its columns and values.
                SQLEdit_Principal.AddNew("Produto_Preco_Log", CALTARIX.SQLEdit.eType.INSERT);

                SQLEdit_Principal.Fd("prplg_prod_fkey", drResultado["prod_pkey"].ToString());
                SQLEdit_Principal.Fd("prplg_data", Util.Logon.Pegar_Data_Hora_Servidor(), CALTARIX.SQLEdit.eSQLEdit_DataType.TIME);
                SQLEdit_Principal.Fd("prplg_cuse_fkey", Util.Logon.Usuario_Logado.ID);
                SQLEdit_Principal.Fd("prplg_preco", valorFinalProduto, CALTARIX.SQLEdit.eSQLEdit_DataType.NUMERIC);
                // prplg_lista is 1 because only list 01 is changed by this routine.
                SQLEdit_Principal.Fd("prplg_lista", 1);
                // Records the calling class and method name so a log row can be traced back to the
                // screen that wrote it.
                SQLEdit_Principal.Fd("prplg_fonte", this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
                // Stores the program title and build label, so each logged price records which
                // build computed it.
                SQLEdit_Principal.Fd("prplg_build", GlobalUtil.Titulo_Sistema + " - " + GlobalUtil.Compilacao);
                // The exchange rate used goes into the observation field, so a logged price can be
                // recomputed later from the cost.
                SQLEdit_Principal.Fd("prplg_observacoes", "Dolar | " + dToDolar.ToString());
                // CreateSQL turns the queued fields into SQL text and must run before SQL is read.
                // The insert runs after the update on the same connection with no transaction, so
                // a failing insert leaves that product repriced but not logged.
                SQLEdit_Principal.CreateSQL();

                Connection.Executar_Sql(SQLEdit_Principal.SQL);
            }
            }
            finally
            {
            // The connection is closed and the wait indicator stopped even when a row throws. The
            // exception then leaves the method, so the message below appears only after every row
            // has gone through.
            Connection.Fechar();
            Connection = null;
            Util.Trabalho.Descansar();
            }
            // The grid is not reloaded here, so Lista 01 shows the old prices until the next
            // refresh.
            Util.Mensagem.Exibir_Informacao("Lista de Preço Atualizada!");
        }

        private void ObjBotao_Importar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Uses the same dialog setup as SimpleButton_Busca_Arquivo_Click.
            xtraOpenFileDialog1.Filter = "Arquivo CSV|*.CSV";
            xtraOpenFileDialog1.FilterIndex = 1;
            xtraOpenFileDialog1.InitialDirectory = Application.ExecutablePath;
            xtraOpenFileDialog1.Title = "Abrir CSV";
            xtraOpenFileDialog1.CheckFileExists = false;
            if (xtraOpenFileDialog1.ShowDialog() == (System.Windows.Forms.DialogResult.OK))
            {
                sCaminho_Arquivo = xtraOpenFileDialog1.FileName;
            }
            // sCaminho_Arquivo keeps the last chosen path. Cancelling the dialog therefore
            // re-imports the previous file rather than warning, and the warning appears only when
            // no file has ever been chosen.
            if (sCaminho_Arquivo == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum arquivo carregado!");
            }
            else
            {
                Importar_Arquivo();
            }
        }



        #region Métodos Padrão

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only what InitializeComponent created with it, here the open-file
            // dialog. The child controls are disposed by base.Dispose through the control tree.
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
            this.components = new System.ComponentModel.Container();
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.gridControl_Produto = new DevExpress.XtraGrid.GridControl();
            this.gridView_Produto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.xtraOpenFileDialog1 = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Produtos = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage_Produtos.SuspendLayout();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Margin = new System.Windows.Forms.Padding(6);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(730, 94);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Margin = new System.Windows.Forms.Padding(6);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(846, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Margin = new System.Windows.Forms.Padding(6);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(747, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Margin = new System.Windows.Forms.Padding(6);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(846, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 1;
            // 
            // gridControl_Produto
            // 
            this.gridControl_Produto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Produto.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Produto.MainView = this.gridView_Produto;
            this.gridControl_Produto.Name = "gridControl_Produto";
            this.gridControl_Produto.Size = new System.Drawing.Size(844, 291);
            this.gridControl_Produto.TabIndex = 3;
            this.gridControl_Produto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Produto});
            // 
            // gridView_Produto
            // 
            this.gridView_Produto.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Produto.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Produto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn6,
            this.gridColumn11,
            this.gridColumn10,
            this.gridColumn12});
            this.gridView_Produto.GridControl = this.gridControl_Produto;
            this.gridView_Produto.Name = "gridView_Produto";
            this.gridView_Produto.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Produto";
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descrição";
            this.gridColumn3.FieldName = "prod_desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 20;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "NCM";
            this.gridColumn4.FieldName = "prod_fisc_clas";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 150;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Data Atualização";
            this.gridColumn21.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn21.FieldName = "data_log";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 3;
            this.gridColumn21.Width = 100;
            // 
            // gridColumn22
            // 
            this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn22.Caption = "Lista 01";
            this.gridColumn22.FieldName = "prod_sell_price";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 8;
            this.gridColumn22.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Lista 02";
            this.gridColumn6.FieldName = "prod_sell_pric2";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 4;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn11.Caption = "Lista 03";
            this.gridColumn11.FieldName = "prod_sell_pric3";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 5;
            this.gridColumn11.Width = 100;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "Lista 04";
            this.gridColumn10.FieldName = "prod_sell_pric4";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 6;
            this.gridColumn10.Width = 100;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Lista 05";
            this.gridColumn12.FieldName = "prod_sell_pric5";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 7;
            this.gridColumn12.Width = 100;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 96);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(846, 36);
            this.panelControl1.TabIndex = 4;
            // 
            // evranoOpcoesGridView_Principal
            // 
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(477, 2);
            this.evranoOpcoesGridView_Principal.Margin = new System.Windows.Forms.Padding(6);
            this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(35, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // xtraOpenFileDialog1
            // 
            this.xtraOpenFileDialog1.FileName = "xtraOpenFileDialog1";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 132);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Produtos;
            this.xtraTabControl1.Size = new System.Drawing.Size(846, 316);
            this.xtraTabControl1.TabIndex = 5;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Produtos});
            // 
            // xtraTabPage_Produtos
            // 
            this.xtraTabPage_Produtos.Controls.Add(this.gridControl_Produto);
            this.xtraTabPage_Produtos.Name = "xtraTabPage_Produtos";
            this.xtraTabPage_Produtos.Size = new System.Drawing.Size(844, 291);
            this.xtraTabPage_Produtos.Text = "Produtos";
            // 
            // uscImportacao_Preco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscImportacao_Preco";
            this.Size = new System.Drawing.Size(846, 448);
            this.Load += new System.EventHandler(this.uscImportacao_Preco_Custo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage_Produtos.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
