/*
 * A panel that shows how a quote's commission is split among up to three sellers. For each seller
 * it shows the name, the base rate, an editable share and the resulting rate, and below them the
 * totals and a band table with the band in use shown in bold. The constructor fixes whether shares
 * can be edited. Carregar copies the quote's header into the fields and runs AZ_Calcular_Comissao
 * to fill the results. Leaving a share field calls Aplicar_Participacao, which sends the three
 * shares to the quote and then calls Carregar again. The two methods share myOrcamento and the
 * myCarregando flag.
 */
namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento {
    //
    // CLASS: BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento.uscOrcamento_Comissao_AZ
    //
    using static CALTARIX.Extensions.Extensoes;
    using static CALTARIX.Winforms.Util;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Negocios.Vendas;
    using BriveVan.Objetos;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public class uscOrcamento_Comissao_AZ : XtraUserControl
    {
        /// <summary>
        /// The quote last passed to Carregar. It is set even when that load fails, and
        /// Aplicar_Participacao does nothing while it is null.
        /// </summary>
        private IVenda_AZ_Comissao myOrcamento;
        /// <summary>
        /// Set only in the constructor. Inicializar_Componentes reads it to lock or unlock the
        /// share fields, and Aplicar_Participacao reads it again as a guard.
        /// </summary>
        private bool myEditavel;
        /// <summary>
        /// True only while Carregar runs. It stops Aplicar_Participacao from treating values
        /// written by a load as user input.
        /// </summary>
        private bool myCarregando;
        private IContainer components;
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private LayoutControlGroup layoutControlGroup_Vendedores;
        private LayoutControlGroup layoutControlGroup_Projetada;
        private LayoutControlGroup layoutControlGroup_Faixas;
        private TextEdit textEdit_Vendedor_1;
        private LayoutControlItem layoutControlItem_Vendedor_1;
        private TextEdit textEdit_Base_V1;
        private LayoutControlItem layoutControlItem_Base_V1;
        private TextEdit textEdit_Participacao_V1;
        private LayoutControlItem layoutControlItem_Participacao_V1;
        private TextEdit textEdit_Apurada_V1;
        private LayoutControlItem layoutControlItem_Apurada_V1;
        private TextEdit textEdit_Vendedor_2;
        private LayoutControlItem layoutControlItem_Vendedor_2;
        private TextEdit textEdit_Base_V2;
        private LayoutControlItem layoutControlItem_Base_V2;
        private TextEdit textEdit_Participacao_V2;
        private LayoutControlItem layoutControlItem_Participacao_V2;
        private TextEdit textEdit_Apurada_V2;
        private LayoutControlItem layoutControlItem_Apurada_V2;
        private TextEdit textEdit_Vendedor_3;
        private LayoutControlItem layoutControlItem_Vendedor_3;
        private TextEdit textEdit_Base_V3;
        private LayoutControlItem layoutControlItem_Base_V3;
        private TextEdit textEdit_Participacao_V3;
        private LayoutControlItem layoutControlItem_Participacao_V3;
        private TextEdit textEdit_Apurada_V3;
        private LayoutControlItem layoutControlItem_Apurada_V3;
        private TextEdit textEdit_Valor_Liquido;
        private LayoutControlItem layoutControlItem_Valor_Liquido;
        private TextEdit textEdit_Desconto_Medio;
        private LayoutControlItem layoutControlItem_Desconto_Medio;
        private TextEdit textEdit_Base_Real;
        private LayoutControlItem layoutControlItem_Base_Real;
        private TextEdit textEdit_Etiqueta;
        private LayoutControlItem layoutControlItem_Etiqueta;
        private GridControl gridControl_Faixas;
        private GridView gridView_Faixas;
        private GridColumn gridColumn_Desconto_Ate;
        private GridColumn gridColumn_Base_Percentual;
        private LayoutControlItem layoutControlItem_Faixas;
        private EmptySpaceItem emptySpaceItem_Rodape;

        /// <summary>
        /// myEditavel must be set before Inicializar_Componentes, which reads it for the share
        /// fields.
        /// </summary>
        public uscOrcamento_Comissao_AZ(bool bEditavel)
        {
            this.myEditavel = bEditavel;
            // InitializeComponent must come first because Inicializar_Componentes dereferences the
            // edits it creates; in the other order it would throw on null fields.
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Each helper builds a new array in row order 1 to 3; Carregar and Aplicar_Participacao
        /// index them by seller position.
        /// </summary>
        private TextEdit[] Vendedores()
        {
            return new TextEdit[] { this.textEdit_Vendedor_1, this.textEdit_Vendedor_2, this.textEdit_Vendedor_3 };
        }

        private TextEdit[] Bases()
        {
            return new TextEdit[] { this.textEdit_Base_V1, this.textEdit_Base_V2, this.textEdit_Base_V3 };
        }

        private TextEdit[] Participacoes()
        {
            return new TextEdit[] { this.textEdit_Participacao_V1, this.textEdit_Participacao_V2, this.textEdit_Participacao_V3 };
        }

        private TextEdit[] Apuradas()
        {
            return new TextEdit[] { this.textEdit_Apurada_V1, this.textEdit_Apurada_V2, this.textEdit_Apurada_V3 };
        }

        /// <summary>
        /// Runs once per instance. Running it again would attach a second Leave handler to each
        /// share field, so each exit would recalculate twice.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Every percentage and rate field gets a two-decimal numeric format with group
            // separators, so 1234.5 shows as 1,234.50 under the current culture.
            foreach (TextEdit edit in (from c in ((IEnumerable<TextEdit>) this.Bases()).Concat<TextEdit>(this.Participacoes()).Concat<TextEdit>(this.Apuradas()).Concat<TextEdit>(new TextEdit[] { this.textEdit_Desconto_Medio, this.textEdit_Base_Real }) select c)) {
                edit.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.00");
            }
            // The net value uses the standard N2 format, which also gives two decimals with group
            // separators.
            this.textEdit_Valor_Liquido.CALTARIX_Ajustar_Campo_Numerico(true, "N2");
            // Every field except the shares is display only and skipped by Tab.
            foreach (TextEdit edit2 in from c in ((IEnumerable<TextEdit>) this.Vendedores()).Concat<TextEdit>(this.Bases()).Concat<TextEdit>(this.Apuradas()).Concat<TextEdit>(new TextEdit[] { this.textEdit_Valor_Liquido, this.textEdit_Desconto_Medio, this.textEdit_Base_Real, this.textEdit_Etiqueta }) select c) {
                edit2.Properties.ReadOnly = true;
                edit2.TabStop = false;
            }
            foreach (TextEdit edit3 in this.Participacoes()) {
                // The shares are the only fields the user can edit, and only when the panel was
                // built as editable.
                edit3.Properties.ReadOnly = !this.myEditavel;
                edit3.TabStop = this.myEditavel;
                // Recalculates when focus leaves a share field, not on each keystroke.
                edit3.Leave += delegate (object s, EventArgs e) {
                    this.Aplicar_Participacao();
                };
            }
            // Makes the band grid read-only and hides the auto-filter row, the row indicator and
            // the group panel, so it works only as a reference table.
            this.gridView_Faixas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DefaultBoolean.False, Exibir_Auto_Filtro = DefaultBoolean.False, Exibir_Indicador_Registro = DefaultBoolean.False, Exibir_Painel_Agrupamento = DefaultBoolean.False });
            // With sorting off, the bands stay in the order of the list from the calculation.
            this.gridView_Faixas.OptionsCustomization.AllowSort = false;
            this.gridView_Faixas.RowStyle += delegate (object s, RowStyleEventArgs e) {
                Venda_AZ_Faixa_Comissao row;
                // Negative handles are not data rows, so only real bands are looked up.
                if (e.RowHandle >= 0)
                {
                    // GetRow returns the bound list item, and the cast yields null for anything
                    // that is not a band, which the next check handles.
                    row = this.gridView_Faixas.GetRow(e.RowHandle) as Venda_AZ_Faixa_Comissao;
                    if ((row != null) && row.Usada)
                    {
                        // The bold font is built from the row's current font, so the family and
                        // size stay the same.
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                        // HighPriority lets the bold font override other appearance settings on
                        // the row.
                        e.HighPriority = true;
                    }
                }
            };
        }

        //
        // Carrega no tela a simulação/resultado atual do orçamento
        //
        public Exception Carregar(IVenda_AZ_Comissao orcamento)
        {
            // Set before anything else and cleared in finally, so it is reset on success, early
            // return and exception alike. Errors are returned, never thrown; null means success.
            this.myCarregando = true;
            try {
                // Stored before any other step, so a later share edit targets this quote even if
                // the load below fails.
                this.myOrcamento = orcamento;
                // A null quote or header throws here. The catch below turns that into the returned
                // exception.
                IVenda_Cabecalho cabecalho = orcamento.AZ_Cabecalho;
                clsVendedor[] vendedores = new clsVendedor[] { cabecalho.Vendedor_1, cabecalho.Vendedor_2, cabecalho.Vendedor_3 };
                // Both arrays must stay in seller order 1 to 3, matching the edit arrays, because
                // index i ties each value to its row.
                decimal[] _bases = new decimal[] { cabecalho.Comissao_Base_Percentual_V1, cabecalho.Comissao_Base_Percentual_V2, cabecalho.Comissao_Base_Percentual_V3 };
                for (int i = 0; i < 3; i++) {
                    clsVendedor vendedor = vendedores[i];
                    // A seller with no ID gives an empty field. Otherwise ID and trade name are
                    // trimmed and joined, so " 12 " and "Loja " show as "12 - Loja".
                    this.Vendedores()[i].Text = (((vendedor == null) || vendedor.ID.IsNullOrWhiteSpace()) ? string.Empty : (vendedor.ID.Trim() + " - " + vendedor.Fantasia.Trim()));
                    this.Bases()[i].EditValue = _bases[i];
                    // AZ_Participacao numbers sellers from 1 while the loop index starts at 0.
                    this.Participacoes()[i].EditValue = orcamento.AZ_Participacao(i + 1);
                }
                // On failure this returns early. Names, base rates and shares are already filled,
                // but the resulting rates, totals and band table keep their previous values.
                Exception exception = orcamento.AZ_Calcular_Comissao(out Venda_AZ_Comissao comissao, null);
                if (exception != null)
                {
                    return exception;
                }
                // These values come from the calculation result, not from the header, so they show
                // the outcome of the current shares.
                this.textEdit_Apurada_V1.EditValue = comissao.Base_Apurada_V1;
                this.textEdit_Apurada_V2.EditValue = comissao.Base_Apurada_V2;
                this.textEdit_Apurada_V3.EditValue = comissao.Base_Apurada_V3;
                this.textEdit_Valor_Liquido.EditValue = comissao.Base_Valor;
                // Rounded half away from zero, so 12.345 shows as 12.35 where the default banker's
                // rounding would give 12.34.
                this.textEdit_Desconto_Medio.EditValue = Math.Round(comissao.Desconto_Medio, 2, MidpointRounding.AwayFromZero);
                this.textEdit_Base_Real.EditValue = comissao.Base_Real_Percentual;
                this.textEdit_Etiqueta.Text = comissao.Etiqueta_Descricao;
                // Replacing the data source rebinds the grid to the new band list. RowStyle then
                // reads Usada on each band to decide which row is bold.
                this.gridControl_Faixas.DataSource = comissao.Faixas;
            }
            catch (Exception exception2) {
                return exception2;
            }
            finally {
                this.myCarregando = false;
            }
            // Null means every field and the grid were refreshed.
            return null;
        }

        //
        // Aplica as porcentagens de participação e recarrega a comissão com os novos percentuais
        //
        private void Aplicar_Participacao()
        {
            // Skips while Carregar is filling the fields, so values written by a load are not read
            // back as user edits and the reload done below cannot re-enter here.
            if ((this.myCarregando || !this.myEditavel) || (this.myOrcamento == null)) {
                return;
            }
            // 0M is passed as the fallback for each share field.
            decimal[] nova = (from c in this.Participacoes() select c.CALTARIX_ToDecimal(0M, "")).ToArray<decimal>();
            // Leaving a share field without changing any value does nothing, so tabbing through
            // the fields never triggers a recalculation.
            if ((from i in Enumerable.Range(0, 3) select (nova[i] == this.myOrcamento.AZ_Participacao(i + 1))).All<bool>(delegate (bool x) {
                return x;
            })) {
                return;
            }
            try {
                // The shares go in seller order 1 to 3. The quote may reject them by returning an
                // exception instead of throwing.
                Exception exception = this.myOrcamento.AZ_Definir_Participacao(nova[0], nova[1], nova[2]);
                if (exception == null) {
                    // Reloads after a successful change so the resulting rates and band reflect
                    // the new shares.
                    exception = this.Carregar(this.myOrcamento);
                }
                if (exception != null) {
                    Util.Trabalho.Descansar();
                    // Exceptions of the informative type appear as a plain information message.
                    // Any other exception goes to the general error handler.
                    if (exception is CALTARIX.Exceptions.MensagemInformativa_Exception) {
                        Util.Mensagem.Exibir_Informacao(exception.Message);
                    }
                    else {
                        Util.Erros.Processar_Erro(exception, null);
                    }
                    // After a rejected share or failed load, reloads so the fields show what the
                    // quote now holds instead of the typed values; this second result is not
                    // checked.
                    this.Carregar(this.myOrcamento);
                }
            }
            catch (Exception exception2) {
                // An exception thrown, rather than returned, by the quote or by Carregar ends up
                // here. In that case no reload runs, so the share fields may still show the typed
                // values.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exception2, null);
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base
        /// control release its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three stacked layout groups and a footer spacer. The first group holds the seller
        /// rows (name, base, share, resulting rate). The second holds the projected totals, and the
        /// third holds the band grid. Tab indexes go 10 to 13, 20 to 23 and 30 to 33 per seller
        /// row, then 40s for the totals and 50 for the grid. The Begin and End init calls around
        /// the setup let the layout be calculated once at the end. Both grid columns use "{0:N2}%",
        /// so a band value of 7.5 shows as 7.50%.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new LayoutControl();
            this.textEdit_Vendedor_1 = new TextEdit();
            this.textEdit_Base_V1 = new TextEdit();
            this.textEdit_Participacao_V1 = new TextEdit();
            this.textEdit_Apurada_V1 = new TextEdit();
            this.textEdit_Vendedor_2 = new TextEdit();
            this.textEdit_Base_V2 = new TextEdit();
            this.textEdit_Participacao_V2 = new TextEdit();
            this.textEdit_Apurada_V2 = new TextEdit();
            this.textEdit_Vendedor_3 = new TextEdit();
            this.textEdit_Base_V3 = new TextEdit();
            this.textEdit_Participacao_V3 = new TextEdit();
            this.textEdit_Apurada_V3 = new TextEdit();
            this.textEdit_Valor_Liquido = new TextEdit();
            this.textEdit_Desconto_Medio = new TextEdit();
            this.textEdit_Base_Real = new TextEdit();
            this.textEdit_Etiqueta = new TextEdit();
            this.gridControl_Faixas = new GridControl();
            this.gridView_Faixas = new GridView();
            this.gridColumn_Desconto_Ate = new GridColumn();
            this.gridColumn_Base_Percentual = new GridColumn();
            this.Root = new LayoutControlGroup();
            this.layoutControlGroup_Vendedores = new LayoutControlGroup();
            this.layoutControlGroup_Projetada = new LayoutControlGroup();
            this.layoutControlGroup_Faixas = new LayoutControlGroup();
            this.layoutControlItem_Vendedor_1 = new LayoutControlItem();
            this.layoutControlItem_Base_V1 = new LayoutControlItem();
            this.layoutControlItem_Participacao_V1 = new LayoutControlItem();
            this.layoutControlItem_Apurada_V1 = new LayoutControlItem();
            this.layoutControlItem_Vendedor_2 = new LayoutControlItem();
            this.layoutControlItem_Base_V2 = new LayoutControlItem();
            this.layoutControlItem_Participacao_V2 = new LayoutControlItem();
            this.layoutControlItem_Apurada_V2 = new LayoutControlItem();
            this.layoutControlItem_Vendedor_3 = new LayoutControlItem();
            this.layoutControlItem_Base_V3 = new LayoutControlItem();
            this.layoutControlItem_Participacao_V3 = new LayoutControlItem();
            this.layoutControlItem_Apurada_V3 = new LayoutControlItem();
            this.layoutControlItem_Valor_Liquido = new LayoutControlItem();
            this.layoutControlItem_Desconto_Medio = new LayoutControlItem();
            this.layoutControlItem_Base_Real = new LayoutControlItem();
            this.layoutControlItem_Etiqueta = new LayoutControlItem();
            this.layoutControlItem_Faixas = new LayoutControlItem();
            this.emptySpaceItem_Rodape = new EmptySpaceItem();
            this.layoutControl_Principal.BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            this.textEdit_Vendedor_1.Properties.BeginInit();
            this.textEdit_Base_V1.Properties.BeginInit();
            this.textEdit_Participacao_V1.Properties.BeginInit();
            this.textEdit_Apurada_V1.Properties.BeginInit();
            this.textEdit_Vendedor_2.Properties.BeginInit();
            this.textEdit_Base_V2.Properties.BeginInit();
            this.textEdit_Participacao_V2.Properties.BeginInit();
            this.textEdit_Apurada_V2.Properties.BeginInit();
            this.textEdit_Vendedor_3.Properties.BeginInit();
            this.textEdit_Base_V3.Properties.BeginInit();
            this.textEdit_Participacao_V3.Properties.BeginInit();
            this.textEdit_Apurada_V3.Properties.BeginInit();
            this.textEdit_Valor_Liquido.Properties.BeginInit();
            this.textEdit_Desconto_Medio.Properties.BeginInit();
            this.textEdit_Base_Real.Properties.BeginInit();
            this.textEdit_Etiqueta.Properties.BeginInit();
            this.gridControl_Faixas.BeginInit();
            this.gridView_Faixas.BeginInit();
            this.Root.BeginInit();
            this.layoutControlGroup_Vendedores.BeginInit();
            this.layoutControlGroup_Projetada.BeginInit();
            this.layoutControlGroup_Faixas.BeginInit();
            this.layoutControlItem_Vendedor_1.BeginInit();
            this.layoutControlItem_Base_V1.BeginInit();
            this.layoutControlItem_Participacao_V1.BeginInit();
            this.layoutControlItem_Apurada_V1.BeginInit();
            this.layoutControlItem_Vendedor_2.BeginInit();
            this.layoutControlItem_Base_V2.BeginInit();
            this.layoutControlItem_Participacao_V2.BeginInit();
            this.layoutControlItem_Apurada_V2.BeginInit();
            this.layoutControlItem_Vendedor_3.BeginInit();
            this.layoutControlItem_Base_V3.BeginInit();
            this.layoutControlItem_Participacao_V3.BeginInit();
            this.layoutControlItem_Apurada_V3.BeginInit();
            this.layoutControlItem_Valor_Liquido.BeginInit();
            this.layoutControlItem_Desconto_Medio.BeginInit();
            this.layoutControlItem_Base_Real.BeginInit();
            this.layoutControlItem_Etiqueta.BeginInit();
            this.layoutControlItem_Faixas.BeginInit();
            this.emptySpaceItem_Rodape.BeginInit();
            base.SuspendLayout();
            this.layoutControl_Principal.Controls.Add(this.textEdit_Vendedor_1);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Base_V1);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Participacao_V1);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Apurada_V1);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Vendedor_2);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Base_V2);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Participacao_V2);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Apurada_V2);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Vendedor_3);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Base_V3);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Participacao_V3);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Apurada_V3);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Valor_Liquido);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Desconto_Medio);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Base_Real);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Etiqueta);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Faixas);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(900, 480);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            this.textEdit_Vendedor_1.Location = new System.Drawing.Point(97, 31);
            this.textEdit_Vendedor_1.Name = "textEdit_Vendedor_1";
            this.textEdit_Vendedor_1.Size = new System.Drawing.Size(340, 20);
            this.textEdit_Vendedor_1.StyleController = this.layoutControl_Principal;
            this.textEdit_Vendedor_1.TabIndex = 10;
            this.textEdit_Base_V1.Location = new System.Drawing.Point(487, 31);
            this.textEdit_Base_V1.Name = "textEdit_Base_V1";
            this.textEdit_Base_V1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Base_V1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Base_V1.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Base_V1.StyleController = this.layoutControl_Principal;
            this.textEdit_Base_V1.TabIndex = 11;
            this.textEdit_Participacao_V1.Location = new System.Drawing.Point(675, 31);
            this.textEdit_Participacao_V1.Name = "textEdit_Participacao_V1";
            this.textEdit_Participacao_V1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Participacao_V1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Participacao_V1.Size = new System.Drawing.Size(82, 20);
            this.textEdit_Participacao_V1.StyleController = this.layoutControl_Principal;
            this.textEdit_Participacao_V1.TabIndex = 12;
            this.textEdit_Apurada_V1.Location = new System.Drawing.Point(823, 31);
            this.textEdit_Apurada_V1.Name = "textEdit_Apurada_V1";
            this.textEdit_Apurada_V1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Apurada_V1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Apurada_V1.Size = new System.Drawing.Size(74, 20);
            this.textEdit_Apurada_V1.StyleController = this.layoutControl_Principal;
            this.textEdit_Apurada_V1.TabIndex = 13;
            this.textEdit_Vendedor_2.Location = new System.Drawing.Point(97, 55);
            this.textEdit_Vendedor_2.Name = "textEdit_Vendedor_2";
            this.textEdit_Vendedor_2.Size = new System.Drawing.Size(340, 20);
            this.textEdit_Vendedor_2.StyleController = this.layoutControl_Principal;
            this.textEdit_Vendedor_2.TabIndex = 20;
            this.textEdit_Base_V2.Location = new System.Drawing.Point(487, 55);
            this.textEdit_Base_V2.Name = "textEdit_Base_V2";
            this.textEdit_Base_V2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Base_V2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Base_V2.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Base_V2.StyleController = this.layoutControl_Principal;
            this.textEdit_Base_V2.TabIndex = 21;
            this.textEdit_Participacao_V2.Location = new System.Drawing.Point(675, 55);
            this.textEdit_Participacao_V2.Name = "textEdit_Participacao_V2";
            this.textEdit_Participacao_V2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Participacao_V2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Participacao_V2.Size = new System.Drawing.Size(82, 20);
            this.textEdit_Participacao_V2.StyleController = this.layoutControl_Principal;
            this.textEdit_Participacao_V2.TabIndex = 22;
            this.textEdit_Apurada_V2.Location = new System.Drawing.Point(823, 55);
            this.textEdit_Apurada_V2.Name = "textEdit_Apurada_V2";
            this.textEdit_Apurada_V2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Apurada_V2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Apurada_V2.Size = new System.Drawing.Size(74, 20);
            this.textEdit_Apurada_V2.StyleController = this.layoutControl_Principal;
            this.textEdit_Apurada_V2.TabIndex = 23;
            this.textEdit_Vendedor_3.Location = new System.Drawing.Point(97, 79);
            this.textEdit_Vendedor_3.Name = "textEdit_Vendedor_3";
            this.textEdit_Vendedor_3.Size = new System.Drawing.Size(340, 20);
            this.textEdit_Vendedor_3.StyleController = this.layoutControl_Principal;
            this.textEdit_Vendedor_3.TabIndex = 30;
            this.textEdit_Base_V3.Location = new System.Drawing.Point(487, 79);
            this.textEdit_Base_V3.Name = "textEdit_Base_V3";
            this.textEdit_Base_V3.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Base_V3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Base_V3.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Base_V3.StyleController = this.layoutControl_Principal;
            this.textEdit_Base_V3.TabIndex = 31;
            this.textEdit_Participacao_V3.Location = new System.Drawing.Point(675, 79);
            this.textEdit_Participacao_V3.Name = "textEdit_Participacao_V3";
            this.textEdit_Participacao_V3.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Participacao_V3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Participacao_V3.Size = new System.Drawing.Size(82, 20);
            this.textEdit_Participacao_V3.StyleController = this.layoutControl_Principal;
            this.textEdit_Participacao_V3.TabIndex = 32;
            this.textEdit_Apurada_V3.Location = new System.Drawing.Point(823, 79);
            this.textEdit_Apurada_V3.Name = "textEdit_Apurada_V3";
            this.textEdit_Apurada_V3.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Apurada_V3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Apurada_V3.Size = new System.Drawing.Size(74, 20);
            this.textEdit_Apurada_V3.StyleController = this.layoutControl_Principal;
            this.textEdit_Apurada_V3.TabIndex = 33;
            this.textEdit_Valor_Liquido.Location = new System.Drawing.Point(89, 134);
            this.textEdit_Valor_Liquido.Name = "textEdit_Valor_Liquido";
            this.textEdit_Valor_Liquido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Liquido.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Valor_Liquido.Size = new System.Drawing.Size(143, 20);
            this.textEdit_Valor_Liquido.StyleController = this.layoutControl_Principal;
            this.textEdit_Valor_Liquido.TabIndex = 40;
            this.textEdit_Desconto_Medio.Location = new System.Drawing.Point(322, 134);
            this.textEdit_Desconto_Medio.Name = "textEdit_Desconto_Medio";
            this.textEdit_Desconto_Medio.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto_Medio.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Desconto_Medio.Size = new System.Drawing.Size(135, 20);
            this.textEdit_Desconto_Medio.StyleController = this.layoutControl_Principal;
            this.textEdit_Desconto_Medio.TabIndex = 41;
            this.textEdit_Base_Real.Location = new System.Drawing.Point(521, 134);
            this.textEdit_Base_Real.Name = "textEdit_Base_Real";
            this.textEdit_Base_Real.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Base_Real.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.textEdit_Base_Real.Size = new System.Drawing.Size(146, 20);
            this.textEdit_Base_Real.StyleController = this.layoutControl_Principal;
            this.textEdit_Base_Real.TabIndex = 42;
            this.textEdit_Etiqueta.Location = new System.Drawing.Point(723, 134);
            this.textEdit_Etiqueta.Name = "textEdit_Etiqueta";
            this.textEdit_Etiqueta.Size = new System.Drawing.Size(174, 20);
            this.textEdit_Etiqueta.StyleController = this.layoutControl_Principal;
            this.textEdit_Etiqueta.TabIndex = 43;
            this.gridControl_Faixas.Location = new System.Drawing.Point(12, 188);
            this.gridControl_Faixas.MainView = this.gridView_Faixas;
            this.gridControl_Faixas.Name = "gridControl_Faixas";
            this.gridControl_Faixas.Size = new System.Drawing.Size(876, 220);
            this.gridControl_Faixas.TabIndex = 50;
            this.gridControl_Faixas.ViewCollection.AddRange(new BaseView[] { this.gridView_Faixas });
            this.gridView_Faixas.Columns.AddRange(new GridColumn[] { this.gridColumn_Desconto_Ate, this.gridColumn_Base_Percentual });
            this.gridView_Faixas.GridControl = this.gridControl_Faixas;
            this.gridView_Faixas.Name = "gridView_Faixas";
            this.gridColumn_Desconto_Ate.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Desconto_Ate.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Desconto_Ate.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Desconto_Ate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Desconto_Ate.Caption = "A partir de % Desconto Médio";
            this.gridColumn_Desconto_Ate.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Desconto_Ate.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Desconto_Ate.FieldName = "Desconto_Ate";
            this.gridColumn_Desconto_Ate.Name = "gridColumn_Desconto_Ate";
            this.gridColumn_Desconto_Ate.Visible = true;
            this.gridColumn_Desconto_Ate.VisibleIndex = 0;
            this.gridColumn_Desconto_Ate.Width = 180;
            this.gridColumn_Base_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Base_Percentual.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Base_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_Percentual.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Base_Percentual.Caption = "% da Base Aproveitado";
            this.gridColumn_Base_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Base_Percentual.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Base_Percentual.FieldName = "Base_Percentual";
            this.gridColumn_Base_Percentual.Name = "gridColumn_Base_Percentual";
            this.gridColumn_Base_Percentual.Visible = true;
            this.gridColumn_Base_Percentual.VisibleIndex = 1;
            this.gridColumn_Base_Percentual.Width = 180;
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] { this.layoutControlGroup_Vendedores, this.layoutControlGroup_Projetada, this.layoutControlGroup_Faixas, this.emptySpaceItem_Rodape });
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(900, 480);
            this.Root.TextVisible = false;
            this.layoutControlGroup_Vendedores.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem_Vendedor_1, this.layoutControlItem_Base_V1, this.layoutControlItem_Participacao_V1, this.layoutControlItem_Apurada_V1, this.layoutControlItem_Vendedor_2, this.layoutControlItem_Base_V2, this.layoutControlItem_Participacao_V2, this.layoutControlItem_Apurada_V2, this.layoutControlItem_Vendedor_3, this.layoutControlItem_Base_V3, this.layoutControlItem_Participacao_V3, this.layoutControlItem_Apurada_V3 });
            this.layoutControlGroup_Vendedores.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Vendedores.Name = "layoutControlGroup_Vendedores";
            this.layoutControlGroup_Vendedores.Size = new System.Drawing.Size(900, 103);
            this.layoutControlGroup_Vendedores.Text = "Vendedores e Comissão";
            this.layoutControlGroup_Projetada.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem_Valor_Liquido, this.layoutControlItem_Desconto_Medio, this.layoutControlItem_Base_Real, this.layoutControlItem_Etiqueta });
            this.layoutControlGroup_Projetada.Location = new System.Drawing.Point(0, 103);
            this.layoutControlGroup_Projetada.Name = "layoutControlGroup_Projetada";
            this.layoutControlGroup_Projetada.Size = new System.Drawing.Size(900, 55);
            this.layoutControlGroup_Projetada.Text = "Comissão Projetada";
            this.layoutControlGroup_Faixas.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem_Faixas });
            this.layoutControlGroup_Faixas.Location = new System.Drawing.Point(0, 158);
            this.layoutControlGroup_Faixas.Name = "layoutControlGroup_Faixas";
            this.layoutControlGroup_Faixas.Size = new System.Drawing.Size(900, 255);
            this.layoutControlGroup_Faixas.Text = "Tabela de Faixas de Desconto (a faixa usada fica destacada)";
            this.layoutControlItem_Vendedor_1.Control = this.textEdit_Vendedor_1;
            this.layoutControlItem_Vendedor_1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Vendedor_1.Name = "layoutControlItem_Vendedor_1";
            this.layoutControlItem_Vendedor_1.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem_Vendedor_1.Text = "Vendedor 1:";
            this.layoutControlItem_Vendedor_1.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Vendedor_1.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem_Vendedor_1.TextToControlDistance = 5;
            this.layoutControlItem_Base_V1.Control = this.textEdit_Base_V1;
            this.layoutControlItem_Base_V1.Location = new System.Drawing.Point(430, 0);
            this.layoutControlItem_Base_V1.Name = "layoutControlItem_Base_V1";
            this.layoutControlItem_Base_V1.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Base_V1.Text = "% Base:";
            this.layoutControlItem_Base_V1.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Base_V1.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem_Base_V1.TextToControlDistance = 5;
            this.layoutControlItem_Participacao_V1.Control = this.textEdit_Participacao_V1;
            this.layoutControlItem_Participacao_V1.Location = new System.Drawing.Point(580, 0);
            this.layoutControlItem_Participacao_V1.Name = "layoutControlItem_Participacao_V1";
            this.layoutControlItem_Participacao_V1.Size = new System.Drawing.Size(170, 24);
            this.layoutControlItem_Participacao_V1.Text = "% Participação:";
            this.layoutControlItem_Participacao_V1.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Participacao_V1.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem_Participacao_V1.TextToControlDistance = 5;
            this.layoutControlItem_Apurada_V1.Control = this.textEdit_Apurada_V1;
            this.layoutControlItem_Apurada_V1.Location = new System.Drawing.Point(750, 0);
            this.layoutControlItem_Apurada_V1.Name = "layoutControlItem_Apurada_V1";
            this.layoutControlItem_Apurada_V1.Size = new System.Drawing.Size(130, 24);
            this.layoutControlItem_Apurada_V1.Text = "% Apurada:";
            this.layoutControlItem_Apurada_V1.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Apurada_V1.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem_Apurada_V1.TextToControlDistance = 5;
            this.layoutControlItem_Vendedor_2.Control = this.textEdit_Vendedor_2;
            this.layoutControlItem_Vendedor_2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Vendedor_2.Name = "layoutControlItem_Vendedor_2";
            this.layoutControlItem_Vendedor_2.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem_Vendedor_2.Text = "Vendedor 2:";
            this.layoutControlItem_Vendedor_2.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Vendedor_2.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem_Vendedor_2.TextToControlDistance = 5;
            this.layoutControlItem_Base_V2.Control = this.textEdit_Base_V2;
            this.layoutControlItem_Base_V2.Location = new System.Drawing.Point(430, 24);
            this.layoutControlItem_Base_V2.Name = "layoutControlItem_Base_V2";
            this.layoutControlItem_Base_V2.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Base_V2.Text = "% Base:";
            this.layoutControlItem_Base_V2.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Base_V2.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem_Base_V2.TextToControlDistance = 5;
            this.layoutControlItem_Participacao_V2.Control = this.textEdit_Participacao_V2;
            this.layoutControlItem_Participacao_V2.Location = new System.Drawing.Point(580, 24);
            this.layoutControlItem_Participacao_V2.Name = "layoutControlItem_Participacao_V2";
            this.layoutControlItem_Participacao_V2.Size = new System.Drawing.Size(170, 24);
            this.layoutControlItem_Participacao_V2.Text = "% Participação:";
            this.layoutControlItem_Participacao_V2.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Participacao_V2.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem_Participacao_V2.TextToControlDistance = 5;
            this.layoutControlItem_Apurada_V2.Control = this.textEdit_Apurada_V2;
            this.layoutControlItem_Apurada_V2.Location = new System.Drawing.Point(750, 24);
            this.layoutControlItem_Apurada_V2.Name = "layoutControlItem_Apurada_V2";
            this.layoutControlItem_Apurada_V2.Size = new System.Drawing.Size(130, 24);
            this.layoutControlItem_Apurada_V2.Text = "% Apurada:";
            this.layoutControlItem_Apurada_V2.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Apurada_V2.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem_Apurada_V2.TextToControlDistance = 5;
            this.layoutControlItem_Vendedor_3.Control = this.textEdit_Vendedor_3;
            this.layoutControlItem_Vendedor_3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Vendedor_3.Name = "layoutControlItem_Vendedor_3";
            this.layoutControlItem_Vendedor_3.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem_Vendedor_3.Text = "Vendedor 3:";
            this.layoutControlItem_Vendedor_3.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Vendedor_3.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem_Vendedor_3.TextToControlDistance = 5;
            this.layoutControlItem_Base_V3.Control = this.textEdit_Base_V3;
            this.layoutControlItem_Base_V3.Location = new System.Drawing.Point(430, 48);
            this.layoutControlItem_Base_V3.Name = "layoutControlItem_Base_V3";
            this.layoutControlItem_Base_V3.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Base_V3.Text = "% Base:";
            this.layoutControlItem_Base_V3.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Base_V3.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem_Base_V3.TextToControlDistance = 5;
            this.layoutControlItem_Participacao_V3.Control = this.textEdit_Participacao_V3;
            this.layoutControlItem_Participacao_V3.Location = new System.Drawing.Point(580, 48);
            this.layoutControlItem_Participacao_V3.Name = "layoutControlItem_Participacao_V3";
            this.layoutControlItem_Participacao_V3.Size = new System.Drawing.Size(170, 24);
            this.layoutControlItem_Participacao_V3.Text = "% Participação:";
            this.layoutControlItem_Participacao_V3.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Participacao_V3.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem_Participacao_V3.TextToControlDistance = 5;
            this.layoutControlItem_Apurada_V3.Control = this.textEdit_Apurada_V3;
            this.layoutControlItem_Apurada_V3.Location = new System.Drawing.Point(750, 48);
            this.layoutControlItem_Apurada_V3.Name = "layoutControlItem_Apurada_V3";
            this.layoutControlItem_Apurada_V3.Size = new System.Drawing.Size(130, 24);
            this.layoutControlItem_Apurada_V3.Text = "% Apurada:";
            this.layoutControlItem_Apurada_V3.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Apurada_V3.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem_Apurada_V3.TextToControlDistance = 5;
            this.layoutControlItem_Valor_Liquido.Control = this.textEdit_Valor_Liquido;
            this.layoutControlItem_Valor_Liquido.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Valor_Liquido.Name = "layoutControlItem_Valor_Liquido";
            this.layoutControlItem_Valor_Liquido.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem_Valor_Liquido.Text = "Valor Líquido:";
            this.layoutControlItem_Valor_Liquido.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Valor_Liquido.TextSize = new System.Drawing.Size(72, 13);
            this.layoutControlItem_Valor_Liquido.TextToControlDistance = 5;
            this.layoutControlItem_Desconto_Medio.Control = this.textEdit_Desconto_Medio;
            this.layoutControlItem_Desconto_Medio.Location = new System.Drawing.Point(225, 0);
            this.layoutControlItem_Desconto_Medio.Name = "layoutControlItem_Desconto_Medio";
            this.layoutControlItem_Desconto_Medio.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem_Desconto_Medio.Text = "Desconto Médio:";
            this.layoutControlItem_Desconto_Medio.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Desconto_Medio.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem_Desconto_Medio.TextToControlDistance = 5;
            this.layoutControlItem_Base_Real.Control = this.textEdit_Base_Real;
            this.layoutControlItem_Base_Real.Location = new System.Drawing.Point(450, 0);
            this.layoutControlItem_Base_Real.Name = "layoutControlItem_Base_Real";
            this.layoutControlItem_Base_Real.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem_Base_Real.Text = "Base Real:";
            this.layoutControlItem_Base_Real.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Base_Real.TextSize = new System.Drawing.Size(54, 13);
            this.layoutControlItem_Base_Real.TextToControlDistance = 5;
            this.layoutControlItem_Etiqueta.Control = this.textEdit_Etiqueta;
            this.layoutControlItem_Etiqueta.Location = new System.Drawing.Point(660, 0);
            this.layoutControlItem_Etiqueta.Name = "layoutControlItem_Etiqueta";
            this.layoutControlItem_Etiqueta.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem_Etiqueta.Text = "Etiqueta:";
            this.layoutControlItem_Etiqueta.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Etiqueta.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem_Etiqueta.TextToControlDistance = 5;
            this.layoutControlItem_Faixas.Control = this.gridControl_Faixas;
            this.layoutControlItem_Faixas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Faixas.Name = "layoutControlItem_Faixas";
            this.layoutControlItem_Faixas.Size = new System.Drawing.Size(880, 224);
            this.layoutControlItem_Faixas.TextVisible = false;
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 413);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(900, 67);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.layoutControl_Principal);
            base.Name = "uscOrcamento_Comissao_AZ";
            base.Size = new System.Drawing.Size(900, 480);
            this.layoutControl_Principal.EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.textEdit_Vendedor_1.Properties.EndInit();
            this.textEdit_Base_V1.Properties.EndInit();
            this.textEdit_Participacao_V1.Properties.EndInit();
            this.textEdit_Apurada_V1.Properties.EndInit();
            this.textEdit_Vendedor_2.Properties.EndInit();
            this.textEdit_Base_V2.Properties.EndInit();
            this.textEdit_Participacao_V2.Properties.EndInit();
            this.textEdit_Apurada_V2.Properties.EndInit();
            this.textEdit_Vendedor_3.Properties.EndInit();
            this.textEdit_Base_V3.Properties.EndInit();
            this.textEdit_Participacao_V3.Properties.EndInit();
            this.textEdit_Apurada_V3.Properties.EndInit();
            this.textEdit_Valor_Liquido.Properties.EndInit();
            this.textEdit_Desconto_Medio.Properties.EndInit();
            this.textEdit_Base_Real.Properties.EndInit();
            this.textEdit_Etiqueta.Properties.EndInit();
            this.gridControl_Faixas.EndInit();
            this.gridView_Faixas.EndInit();
            this.Root.EndInit();
            this.layoutControlGroup_Vendedores.EndInit();
            this.layoutControlGroup_Projetada.EndInit();
            this.layoutControlGroup_Faixas.EndInit();
            this.layoutControlItem_Vendedor_1.EndInit();
            this.layoutControlItem_Base_V1.EndInit();
            this.layoutControlItem_Participacao_V1.EndInit();
            this.layoutControlItem_Apurada_V1.EndInit();
            this.layoutControlItem_Vendedor_2.EndInit();
            this.layoutControlItem_Base_V2.EndInit();
            this.layoutControlItem_Participacao_V2.EndInit();
            this.layoutControlItem_Apurada_V2.EndInit();
            this.layoutControlItem_Vendedor_3.EndInit();
            this.layoutControlItem_Base_V3.EndInit();
            this.layoutControlItem_Participacao_V3.EndInit();
            this.layoutControlItem_Apurada_V3.EndInit();
            this.layoutControlItem_Valor_Liquido.EndInit();
            this.layoutControlItem_Desconto_Medio.EndInit();
            this.layoutControlItem_Base_Real.EndInit();
            this.layoutControlItem_Etiqueta.EndInit();
            this.layoutControlItem_Faixas.EndInit();
            this.emptySpaceItem_Rodape.EndInit();
            base.ResumeLayout(false);
        }
    }
}
