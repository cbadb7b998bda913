/*
 * Shows a dialog where the user picks one active salesperson, enters a net value with discount,
 * participation and PLR percentages plus notes, and writes one row to AZ_Apuracao_Vendas_Iten. The
 * caller sets the public string fields, calls Carregar to prefill the editors when an item id is
 * given, then shows the form, and OK runs Salvar. Salvar reads the editors, derives the gross
 * price and the commission, and builds either an update keyed by item id or an insert under the
 * header id through SQLEdit, which it runs on a new connection. Each method that touches the
 * database opens its own connection and closes it at the end of its work. DialogResult becomes OK
 * only after the statement has run.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan._Especifico.AZ.Vendas.Apuracao
{
    /// <summary>
    /// Dialog that creates or edits one one-off settlement row, working out the gross price and the
    /// commission from the net value and the percentages.
    /// </summary>
    public class frmAZ_Apuracao_Vendas_Avulso_Novo : XtraForm
    {
        private LayoutControl layoutControl;
        private MemoEdit memoEdit_Observacoes;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlGroup layoutControlGroup2;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit;
        private LayoutControlItem layoutControlItem2;
        /// <summary>
        /// This editor holds the net value, as its layout label shows, and Salvar derives the gross
        /// price from it. On save its number goes unchanged into the unit price column.
        /// </summary>
        private TextEdit textEdit_Valor_Bruto;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private TextEdit textEdit_Desconto;
        private LayoutControlItem layoutControlItem3;
        private TextEdit textEdit_PLR;
        private TextEdit textEdit_Participacao;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem3;

        /// <summary>
        /// The designer layout has to exist before Inicializar_Componentes sets the numeric formats
        /// and fills the salesperson list, so the two calls must stay in this order.
        /// </summary>
        public frmAZ_Apuracao_Vendas_Avulso_Novo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs once from the constructor and queries the database for the salesperson list, so
        /// building the form already needs the connection string in Util.Logon.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // OK runs Salvar; Salvar closes the form itself on success.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);
            // Numeric editors show up to six decimals, and the calculations in Salvar keep that
            // precision.
            textEdit_Valor_Bruto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00####");
            textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00####");
            textEdit_Participacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00####");
            textEdit_PLR.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00####");

            // This connection is only used to fill the salesperson list and is closed right after.
            CALTARIX.ConexaoSqlClient mySQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The "all" option is turned off because each entry must belong to a single
            // salesperson.
            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Carregar(mySQL, BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);
            mySQL.Fechar();
        }

        bool myWorking = false;
        /// <summary>
        /// The caller fills these before calling Carregar. myID is written only on insert; myIDItem
        /// selects edit mode.
        /// </summary>
        public string myID = string.Empty;
        public string myIDItem = string.Empty;
        public string myVendedorID = string.Empty;
        /// <summary>
        /// These are plain strings, and Salvar never reads them back. It parses the editors
        /// instead, so whatever Carregar copied in is what gets saved.
        /// </summary>
        public string myValor = string.Empty;
        public string myDesconto = string.Empty;
        public string myParticipacao = string.Empty;
        public string myPLR = string.Empty;
        public string myObs = string.Empty;

        /// <summary>
        /// Call this after setting the public fields. With an empty myIDItem nothing is loaded and
        /// the form keeps its "new entry" title.
        /// </summary>
        public void Carregar()
        {
            if (!string.IsNullOrEmpty(myIDItem))
            {
                this.Text = "Editar Lançamento Avulso";

                CALTARIX.ConexaoSqlClient mySQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The salesperson is looked up by myVendedorID on the connection opened just
                // above. That connection is closed at the end of this block, after the editors are
                // filled.
                clsVendedor oVend = new clsVendedor(Util.Sessao.Sessao_Atual, mySQL);
                oVend.ID = myVendedorID;
                oVend.Carregar();

                if (oVend != null) caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = oVend;

                // Values are copied as text, so they must already be in a form the numeric editors
                // accept.
                textEdit_Valor_Bruto.Text = myValor;
                textEdit_Desconto.Text = myDesconto;
                textEdit_Participacao.Text = myParticipacao;
                textEdit_PLR.Text = myPLR;
                memoEdit_Observacoes.Text = myObs;

                mySQL.Fechar();
            }
        }

        private void Salvar()
        {
            // Marks the form as busy. Every way out of this method is paired with
            // CALTARIX_Trabalho_Descansar, both on the early return and after the catch.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                //Valida alguns campos

                if(caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor == null)
                {
                    Util.Mensagem.Exibir_Aviso("Selecione o vendedor");
                    // This early return skips the call after the catch, so the busy state is
                    // released here.
                    this.CALTARIX_Trabalho_Descansar();
                    return;
                }

                string id_vendedor = caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor.ID;
                decimal valor = textEdit_Valor_Bruto.CALTARIX_ToDecimal(0, "");
                decimal desconto = textEdit_Desconto.CALTARIX_ToDecimal(0, "");

                decimal participacao = textEdit_Participacao.CALTARIX_ToDecimal(0, "");
                decimal valor_plr = textEdit_PLR.CALTARIX_ToDecimal(0, "");


                decimal valorFinal = 0;
                if (desconto > 0 || desconto < 0) //Se for maior ou menor, calcula o valor líquido
                {
                    valorFinal = valor + (valorFinal * (desconto/100));
                }
                else
                {
                    valorFinal = valor;
                }

                string observacoes = memoEdit_Observacoes.Text;

                // The connection is opened only after every editor has been read, so a missing
                // salesperson returns before any connection exists.
                CALTARIX.ConexaoSqlClient mySQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                
                // A non-empty item id updates that row. An empty one inserts a new row under the
                // header myID.
                if (!string.IsNullOrEmpty(myIDItem))
                {
                    // Parsing to long and writing it back with the invariant culture leaves only
                    // digits in the WHERE clause. A non-numeric id throws here, before any SQL
                    // runs.
                    long idItem = long.Parse(myIDItem, CultureInfo.InvariantCulture);

                    CALTARIX.SQLEdit oSQL = new CALTARIX.SQLEdit();
                    oSQL.Edit("AZ_Apuracao_Vendas_Iten", "WHERE azavi_id = " + idItem.ToString(CultureInfo.InvariantCulture), SQLEdit.eType.eInsertOrUpdate);
                    // The edit path writes only the salesperson, prices, percentages, commission
                    // and notes. It leaves out the header id, product, quantity and tax columns
                    // that the insert path sets.
                    oSQL.Fd("azavi_sell_fkey", id_vendedor, SQLEdit.eSQLEdit_DataType.eString, 0, false);
                    if (desconto > 0 || desconto < 0) //Se for maior ou menor, calcula o valor líquido
                    {
                        // Turns the net value back into a gross price by undoing the discount,
                        // e.g. 90 net at 10% gives 90 / 0.90 = 100.00, rounded to 2 places. A
                        // discount of exactly 100 makes the divisor zero, so the exception goes to
                        // the catch below and the dialog stays open.
                        valorFinal = Math.Round(valor / (1 - (desconto / 100)), 2);
                        // Negative discounts take this branch too. For example, net 110 at -10%
                        // gives 110 / 1.10 = 100.00.
                        oSQL.Fd("azavi_seli_prod_sell_price", valorFinal, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    }
                    else
                    {
                        // With no discount the gross price column is stored as 0, not as the net
                        // value.
                        oSQL.Fd("azavi_seli_prod_sell_price", 0, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    }
                    // On both paths the net value itself is stored as the unit price, so each row
                    // holds the net and gross figures side by side.
                    oSQL.Fd("azavi_seli_unit_pric", valor, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    if (valor_plr > 0)
                    {
                        // Commission is the PLR percentage of the net value, e.g. 200 at 5% gives
                        // 10. Zero or negative PLR stores a commission of 0.
                        decimal valor_comissao = valor * (valor_plr / 100);
                        // Unlike the gross price, the commission is not rounded here. For example,
                        // 123.45 at 3% stores 3.7035.
                        oSQL.Fd("azavi_sell_comissao_valor", valor_comissao, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    }
                    else
                    {
                        oSQL.Fd("azavi_sell_comissao_valor", 0, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    }
                    oSQL.Fd("azavi_sell_participacao", participacao, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    oSQL.Fd("azavi_sell_comissao_perc", valor_plr, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    oSQL.Fd("azavi_observacoes", observacoes, SQLEdit.eSQLEdit_DataType.eString, 0, false);

                    // CreateSQL comes after the last Fd call and before oSQL.SQL is read, and the
                    // insert branch keeps the same order.
                    oSQL.CreateSQL();
                    mySQL.Executar_Sql(oSQL.SQL);
                }
                else
                {
                    CALTARIX.SQLEdit oSQL = new CALTARIX.SQLEdit();
                    oSQL.AddNew("AZ_Apuracao_Vendas_Iten", SQLEdit.eType.eInsertOrUpdate);
                    // myID goes in as a decimal value, so it must hold a numeric header id. Salvar
                    // does not parse or check it before the SQL is built.
                    oSQL.Fd("azavi_azavd_id", myID, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    oSQL.Fd("azavi_selo_fkey", null, SQLEdit.eSQLEdit_DataType.eString, 0, false);
                    oSQL.Fd("azavi_sell_fkey", id_vendedor, SQLEdit.eSQLEdit_DataType.eString, 0, false);
                    oSQL.Fd("azavi_sell_vposicao", 1, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false); //Habilitar
                    oSQL.Fd("azavi_sell_participacao", participacao, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    oSQL.Fd("azavi_sell_comissao_perc", valor_plr, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);

                    if (valor_plr > 0)
                    {
                        // Same commission rule as the edit path: 200 at 5% gives 10, and a PLR of
                        // zero or below stores 0.
                        decimal valor_comissao = valor * (valor_plr / 100);
                        oSQL.Fd("azavi_sell_comissao_valor", valor_comissao, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    }
                    else
                    {
                        oSQL.Fd("azavi_sell_comissao_valor", 0, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    }

                    // Entries made here have no source item or product, so these keys are written
                    // as null, the text columns as empty, and the quantity as 1 with nothing
                    // cancelled.
                    oSQL.Fd("azavi_seli_id", null, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    oSQL.Fd("azavi_nItem", 1, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    oSQL.Fd("azavi_prod_fkey", null, SQLEdit.eSQLEdit_DataType.eString, 0, false);
                    oSQL.Fd("azavi_codigo", string.Empty, SQLEdit.eSQLEdit_DataType.eString, 0, false);
                    oSQL.Fd("azavi_descricao", string.Empty, SQLEdit.eSQLEdit_DataType.eString, 0, false);
                    oSQL.Fd("azavi_seli_prod_desc_tecn", string.Empty, SQLEdit.eSQLEdit_DataType.eString, 0, false);
                    oSQL.Fd("azavi_seli_prod_desc_tecn_es", string.Empty, SQLEdit.eSQLEdit_DataType.eString, 0, false);
                    oSQL.Fd("azavi_seli_prod_desc_tecn_en", string.Empty, SQLEdit.eSQLEdit_DataType.eString, 0, false);
                    oSQL.Fd("azavi_seli_qty", 1, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    oSQL.Fd("azavi_seli_qty_cancelado", 0, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    if (desconto > 0 || desconto < 0) //Se for maior ou menor, calcula o valor líquido
                    {
                        // Same gross-price rule as the edit path: net 90 at 10% discount gives
                        // 100.00.
                        valorFinal = Math.Round(valor / (1 - (desconto / 100)), 2);
                        oSQL.Fd("azavi_seli_prod_sell_price", valorFinal, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    }
                    else
                    {
                        oSQL.Fd("azavi_seli_prod_sell_price", 0, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    }
                    oSQL.Fd("azavi_seli_unit_pric", valor, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    // A manual entry has factor 1 and no ICMS or PIS/COFINS amounts, so the row
                    // carries no tax values.
                    oSQL.Fd("azavi_seli_fator_liquidez", 1, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    oSQL.Fd("azavi_icms_valor", 0, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);
                    oSQL.Fd("azavi_pis_cofins_valor", 0, SQLEdit.eSQLEdit_DataType.eDecimal, 0, false);

                    oSQL.Fd("azavi_observacoes", observacoes, SQLEdit.eSQLEdit_DataType.eString, 0, false);
                    oSQL.CreateSQL();

                    mySQL.Executar_Sql(oSQL.SQL);
                }

                mySQL.Fechar();

                // OK is set only after the SQL has run, so the caller sees OK only for a saved
                // entry.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception erro)
            {
                // The error is reported and the form is not closed, so the dialog stays open with
                // the entered values and the user can correct them and press OK again.
                Util.Erros.Processar_Erro(erro, null);
            }
            // Runs after both success and a caught error, so the form never stays in the busy
            // state.
            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose only
        /// calls the base implementation.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out an 861 by 295 form. The salesperson group sits on top, the net value and
        /// discount share one row, participation and PLR sit below them, and the notes fill the
        /// rest. The BeginInit and EndInit pairs bracket the setup so the layout is applied once at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.textEdit_Valor_Bruto = new TextEdit();
            this.caltarixFiltro_Vendedor_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.memoEdit_Observacoes = new MemoEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.textEdit_Desconto = new TextEdit();
            this.layoutControlItem3 = new LayoutControlItem();
            this.textEdit_Participacao = new TextEdit();
            this.layoutControlItem5 = new LayoutControlItem();
            this.textEdit_PLR = new TextEdit();
            this.layoutControlItem6 = new LayoutControlItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Bruto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Participacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.textEdit_PLR);
            this.layoutControl.Controls.Add(this.textEdit_Participacao);
            this.layoutControl.Controls.Add(this.textEdit_Desconto);
            this.layoutControl.Controls.Add(this.textEdit_Valor_Bruto);
            this.layoutControl.Controls.Add(this.caltarixFiltro_Vendedor_searchLookUpEdit);
            this.layoutControl.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(499, 564, 650, 400);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new Size(861, 295);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // textEdit_Valor_Bruto
            // 
            this.textEdit_Valor_Bruto.Location = new Point(100, 78);
            this.textEdit_Valor_Bruto.Name = "textEdit_Valor_Bruto";
            this.textEdit_Valor_Bruto.Size = new Size(187, 20);
            this.textEdit_Valor_Bruto.StyleController = this.layoutControl;
            this.textEdit_Valor_Bruto.TabIndex = 181;
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit
            // 
            this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Location = new Point(15, 36);
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Name = "caltarixFiltro_Vendedor_searchLookUpEdit";
            this.caltarixFiltro_Vendedor_searchLookUpEdit.Size = new Size(831, 20);
            this.caltarixFiltro_Vendedor_searchLookUpEdit.TabIndex = 180;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new Point(84, 143);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new Size(765, 140);
            this.memoEdit_Observacoes.StyleController = this.layoutControl;
            this.memoEdit_Observacoes.TabIndex = 7;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlGroup2,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.emptySpaceItem3});
            this.Root.Name = "Root";
            this.Root.Size = new Size(861, 295);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.memoEdit_Observacoes;
            this.layoutControlItem4.Location = new Point(0, 131);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(841, 144);
            this.layoutControlItem4.Text = "Observações:";
            this.layoutControlItem4.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextSize = new Size(67, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2,
            this.emptySpaceItem4});
            this.layoutControlGroup2.Location = new Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new Size(841, 66);
            this.layoutControlGroup2.Text = "Vendedor";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixFiltro_Vendedor_searchLookUpEdit;
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(835, 24);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Valor_Bruto;
            this.layoutControlItem1.Location = new Point(0, 66);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(279, 24);
            this.layoutControlItem1.Text = "Valor Líquido:";
            this.layoutControlItem1.TextSize = new Size(76, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(555, 66);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(286, 48);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // textEdit_Desconto
            // 
            this.textEdit_Desconto.Location = new Point(379, 78);
            this.textEdit_Desconto.Name = "textEdit_Desconto";
            this.textEdit_Desconto.Size = new Size(184, 20);
            this.textEdit_Desconto.StyleController = this.layoutControl;
            this.textEdit_Desconto.TabIndex = 182;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Desconto;
            this.layoutControlItem3.Location = new Point(279, 66);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(276, 24);
            this.layoutControlItem3.Text = "% Desconto:";
            this.layoutControlItem3.TextSize = new Size(76, 13);
            // 
            // textEdit_Participacao
            // 
            this.textEdit_Participacao.Location = new Point(100, 102);
            this.textEdit_Participacao.Name = "textEdit_Participacao";
            this.textEdit_Participacao.Size = new Size(187, 20);
            this.textEdit_Participacao.StyleController = this.layoutControl;
            this.textEdit_Participacao.TabIndex = 183;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Participacao;
            this.layoutControlItem5.Location = new Point(0, 90);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(279, 24);
            this.layoutControlItem5.Text = "% Participação:";
            this.layoutControlItem5.TextSize = new Size(76, 13);
            // 
            // textEdit_PLR
            // 
            this.textEdit_PLR.Location = new Point(379, 102);
            this.textEdit_PLR.Name = "textEdit_PLR";
            this.textEdit_PLR.Size = new Size(184, 20);
            this.textEdit_PLR.StyleController = this.layoutControl;
            this.textEdit_PLR.TabIndex = 184;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_PLR;
            this.layoutControlItem6.Location = new Point(279, 90);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(276, 24);
            this.layoutControlItem6.Text = "% PLR:";
            this.layoutControlItem6.TextSize = new Size(76, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new Point(0, 114);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new Size(841, 17);
            this.emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new Point(0, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new Size(835, 15);
            this.emptySpaceItem4.TextSize = new Size(0, 0);
            // 
            // frmAZ_Apuracao_Vendas_Avulso_Novo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(861, 295);
            this.Controls.Add(this.layoutControl);
            this.Name = "frmAZ_Apuracao_Vendas_Avulso_Novo";
            this.Text = "Novo Lançamento Avulso";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Bruto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Participacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
