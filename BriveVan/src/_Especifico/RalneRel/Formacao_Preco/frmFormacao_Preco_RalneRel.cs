/*
 * Shows the sale-price build-up of one quote or sales-order item in a DevExpress dialog and hands
 * the result back to that document. A Carregar overload binds three delegates to the document and
 * draft item, and _Carregar uses the first to obtain the formation object held in myFormacao.
 * Leaving Custo or Markup, or pressing Buscar Atual, changes that object, runs RalneRel_Calcular
 * and refills every editor through Mostrar. Confirming with Ok passes the object to the apply
 * delegate, and the window closes only when that succeeds. Carregar must run before any of these
 * handlers, since they all use the stored delegates and myFormacao.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Negocios.Vendas.Pedidos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.RalneRel.Formacao_Preco
{
    /// <summary>
    /// Price build-up window for one quote or order item. It opens through one of the Carregar
    /// overloads, which also decide which document the result is applied to.
    /// </summary>
    public class frmFormacao_Preco_RalneRel : XtraForm
    {
        #region Declarações Globais

        /// <summary>
        /// Invoked once, inside _Carregar, to produce the formation object; it is kept for symmetry
        /// with the other two operations.
        /// </summary>
        Func<Venda_RalneRel_Formacao_Preco> myAbrir;
        /// <summary>
        /// Signals failure by returning an Exception, with null meaning success. Buscar_Atual calls
        /// it with the current myFormacao.
        /// </summary>
        Func<Venda_RalneRel_Formacao_Preco, Exception> myBuscar_Custo;
        /// <summary>
        /// Returns null on success. Levar_Resultado closes the window only in that case.
        /// </summary>
        Func<Venda_RalneRel_Formacao_Preco, Exception> myAplicar;

        /// <summary>
        /// The single object that the editors are read from and written to. It stays null until an
        /// opening succeeds.
        /// </summary>
        Venda_RalneRel_Formacao_Preco myFormacao;
        /// <summary>
        /// True only while Mostrar is copying values into the editors.
        /// </summary>
        bool myCarregando;

        #endregion

        /// <summary>
        /// The order matters: Inicializar_Componentes configures editors that exist only after
        /// InitializeComponent has created them.
        /// </summary>
        public frmFormacao_Preco_RalneRel()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        void Inicializar_Componentes()
        {
            // Sets up the Ok confirmation through a project extension, with Levar_Resultado as the
            // action it runs.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16
            (
                ExtXtraForm.eTP_Conf.Ok,
                Levar_Resultado,
                false
            );

            // Cost shows at least 2 and at most 4 decimals: 12.5 displays as 12.50 and 12.34567 as
            // 12.3457.
            foreach (var textEdit in new[]
            {
                textEdit_Custo
            })
                textEdit.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00##");

            // Markup also shows 2 to 4 decimals. For example, 35 shows as 35.00 and 33.333333
            // shows as 33.3333.
            foreach (var textEdit in new[]
            {
                textEdit_Markup
            })
                textEdit.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.00##");

            foreach (var textEdit in new[]
            {
                textEdit_Preco_Liquido,
                textEdit_Preco_Venda
            })
            {
                // Prices always show exactly two decimals with group separators, so 1234.5 shows
                // as 1,234.50 under a culture that uses those separators.
                textEdit.CALTARIX_Ajustar_Campo_Numerico(false, "#,###,###,##0.00");
                // Only Custo and Markup take keyboard focus; results are read-only and skipped by
                // Tab.
                textEdit.TabStop = false;
            }

            foreach (var textEdit in new[]
            {
                textEdit_IPI,
                textEdit_ICMS_Base,
                textEdit_ICMS_Aliquota,
                textEdit_ICMS_Sobre_IPI,
                textEdit_ICMS_Efetivo,
                textEdit_ISS,
                textEdit_PIS_COFINS
            })
            {
                // Tax percentages keep up to 5 decimals so derived rates such as the effective
                // ICMS are not visibly rounded.
                textEdit.CALTARIX_Ajustar_Campo_Numerico(false, "#,##0.00###");
                textEdit.TabStop = false;
            }

            // Validated fires when focus leaves the field, so prices are recalculated once per
            // edit, not on every keystroke.
            textEdit_Custo.Validated += (s, e) => Recalcular();
            textEdit_Markup.Validated += (s, e) => Recalcular();
            // The button fetches a fresh cost through the stored delegate; it does not take the
            // value typed in the Custo field.
            simpleButton_Buscar_Atual.Click += (s, e) => Buscar_Atual();
        }

        #region Carregarço

        /// <summary>
        /// Binds opening, cost lookup and applying to this quote and its draft item. Returns true
        /// only when the formation opened.
        /// </summary>
        public bool Carregar(Orcamento orcamento, Orcamento_Item rascunho)
        {
            return _Carregar
            (
                abrir: () =>
                {
                    // The Abrir methods report failure as a returned Exception. Rethrowing it lets
                    // _Carregar handle it in the same catch as unexpected errors.
                    Exception vErro = orcamento.RalneRel_Abrir_Formacao(rascunho, out var vForm);
                    if (vErro != null)
                        throw vErro;
                    return vForm;
                },
                buscar_custo: pForm => orcamento.RalneRel_Buscar_Custo_Atual(pForm),
                aplicar: pForm => orcamento.RalneRel_Aplicar_Formacao(rascunho, pForm)
            );
        }

        /// <summary>
        /// Sales-order counterpart of the quote overload, with the same three bindings. Changes to
        /// one overload usually belong in both.
        /// </summary>
        public bool Carregar(Pedido_Venda pedido, Pedido_Venda_Item rascunho)
        {
            return _Carregar
            (
                abrir: () =>
                {
                    Exception vErro = pedido.RalneRel_Abrir_Formacao(rascunho, out var vForm);
                    if (vErro != null)
                        throw vErro;
                    return vForm;
                },
                buscar_custo: pForm => pedido.RalneRel_Buscar_Custo_Atual(pForm),
                aplicar: pForm => pedido.RalneRel_Aplicar_Formacao(rascunho, pForm)
            );
        }

        /// <summary>
        /// Common path for both overloads. It stores the delegates, opens the formation under a
        /// busy indicator, then adapts the captions and tax rows to the item's kind.
        /// </summary>
        bool _Carregar
        (
            Func<Venda_RalneRel_Formacao_Preco> abrir,
            Func<Venda_RalneRel_Formacao_Preco, Exception> buscar_custo,
            Func<Venda_RalneRel_Formacao_Preco, Exception> aplicar
        )
        {
            // The delegates capture the document and draft item, so later refreshes and the final
            // apply act on the same document this window was opened for.
            myAbrir = abrir;
            myBuscar_Custo = buscar_custo;
            myAplicar = aplicar;

            Exception vErro = null;
            // Iniciar and Descansar are paired in finally so the busy state always ends, even when
            // abrir throws.
            Util.Trabalho.Iniciar(true);
            try
            {
                myFormacao = myAbrir();
            }
            catch (Exception vEx)
            {
                vErro = vEx;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // On failure myFormacao stays null and false tells the caller not to show the window.
            // Recalcular and Buscar_Atual also return early on null.
            if (vErro != null)
            {
                Util.Erros.Processar_Erro(vErro);
                return false;
            }

            // Servico is read only here, so captions and row visibility stay as set at load for
            // the life of the window.
            bool vServico = myFormacao.Servico;
            Text = vServico
                ? "Formação de Preço de Venda - Serviço"
                : "Formação de Preço de Venda";
            layoutControlItem_Custo.Text = vServico
                ? "Custo de Reposição:"
                : "Custo Médio:";

            // Services hide the IPI and ICMS rows and show ISS instead; goods do the reverse.
            // PIS/COFINS is shown in both cases.
            LayoutVisibility vFiscalVisibility = vServico ? LayoutVisibility.Never : LayoutVisibility.Always;
            layoutControlItem_IPI.Visibility = vFiscalVisibility;
            layoutControlItem_ICMS_Base.Visibility = vFiscalVisibility;
            layoutControlItem_ICMS_Aliquota.Visibility = vFiscalVisibility;
            layoutControlItem_ICMS_Sobre_IPI.Visibility = vFiscalVisibility;
            layoutControlItem_ICMS_Efetivo.Visibility = vFiscalVisibility;
            layoutControlItem_ISS.Visibility = vServico ? LayoutVisibility.Always : LayoutVisibility.Never;

            // Fills the editors only after the layout is adjusted, so the first display already
            // shows the right rows.
            Mostrar();
            return true;
        }

        /// <summary>
        /// The only routine that fills the editors. It runs after loading, after each recalculation
        /// and after each cost refresh, and always copies every field, including those on hidden
        /// rows.
        /// </summary>
        void Mostrar()
        {
            // Recalcular returns early while this flag is set, so field events raised while the
            // editors are being refilled cannot write half-updated values back into myFormacao.
            myCarregando = true;
            textEdit_Custo.EditValue = myFormacao.Custo;
            textEdit_Markup.EditValue = myFormacao.Markup;
            textEdit_Preco_Liquido.EditValue = myFormacao.Preco_Liquido;
            textEdit_IPI.EditValue = myFormacao.IPI_Aliquota;
            textEdit_ICMS_Base.EditValue = myFormacao.ICMS_Base_Percentual;
            textEdit_ICMS_Aliquota.EditValue = myFormacao.ICMS_Aliquota;
            textEdit_ICMS_Sobre_IPI.EditValue = myFormacao.ICMS_Sobre_IPI;
            textEdit_ICMS_Efetivo.EditValue = myFormacao.ICMS_Efetivo;
            textEdit_ISS.EditValue = myFormacao.ISS_Aliquota;
            textEdit_PIS_COFINS.EditValue = myFormacao.PIS_COFINS;
            textEdit_Preco_Venda.EditValue = myFormacao.Preco_Venda;
            myCarregando = false;
        }
        #endregion

        #region Rotinas

        /// <summary>
        /// Takes only Custo and Markup from the screen. Every other field comes from
        /// RalneRel_Calcular and reaches the screen through Mostrar.
        /// </summary>
        void Recalcular()
        {
            if (myCarregando || myFormacao == null)
                return;
            // An empty editor counts as zero, so clearing Custo or Markup recalculates from 0
            // instead of failing.
            myFormacao.Custo = Convert.ToDecimal(textEdit_Custo.EditValue ?? 0m);
            myFormacao.Markup = Convert.ToDecimal(textEdit_Markup.EditValue ?? 0m);
            // The calculation takes only myFormacao, so this one routine serves both quotes and
            // sales orders whatever the generic argument.
            Venda_Documento<Orcamento_Item>.RalneRel_Calcular(myFormacao);
            // Refilling sets myCarregando, so any Validated raised during the refill returns at
            // once instead of recalculating again.
            Mostrar();
        }

        /// <summary>
        /// Does not read the editors. The fetched cost reaches the screen only through changes that
        /// buscar_custo makes to myFormacao, which is then recalculated and shown.
        /// </summary>
        void Buscar_Atual()
        {
            if (myFormacao == null)
                return;

            Exception vErro = null;
            Util.Trabalho.Iniciar(true);
            try
            {
                // buscar_custo may either return an Exception or throw one; both paths end in the
                // same error report and leave the screen unchanged.
                vErro = myBuscar_Custo(myFormacao);
            }
            catch (Exception vEx)
            {
                vErro = vEx;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (vErro != null)
            {
                Util.Erros.Processar_Erro(vErro);
                return;
            }

            // The recalculation runs only after a successful fetch, so a failed lookup leaves both
            // the object and the screen unchanged.
            Venda_Documento<Orcamento_Item>.RalneRel_Calcular(myFormacao);
            Mostrar();
        }

        /// <summary>
        /// Runs on the Ok confirmation set up in Inicializar_Componentes.
        /// </summary>
        void Levar_Resultado()
        {
            // Recalcular runs first so a Custo or Markup value that is still being edited
            // (Validated not yet fired) is included in what gets applied.
            Recalcular();

            Exception vErro = null;
            try
            {
                // aplicar receives the same object the screen shows, after the final recalculation
                // above.
                vErro = myAplicar(myFormacao);
            }
            catch (Exception vEx)
            {
                vErro = vEx;
            }

            if (vErro != null)
            {
                Util.Erros.Processar_Erro(vErro);
                return;
            }

            // OK is set only after aplicar succeeds; on failure the error is shown and the window
            // stays open with the values as they were.
            DialogResult = DialogResult.OK;
            // Closing after DialogResult is set lets a modal caller read OK as "the formation was
            // applied".
            Close();
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl_Principal;
        private TextEdit textEdit_Custo;
        private SimpleButton simpleButton_Buscar_Atual;
        private TextEdit textEdit_Markup;
        private TextEdit textEdit_Preco_Liquido;
        private TextEdit textEdit_IPI;
        private TextEdit textEdit_ICMS_Base;
        private TextEdit textEdit_ICMS_Aliquota;
        private TextEdit textEdit_ICMS_Sobre_IPI;
        private TextEdit textEdit_ICMS_Efetivo;
        private TextEdit textEdit_ISS;
        private TextEdit textEdit_PIS_COFINS;
        private TextEdit textEdit_Preco_Venda;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Custo;
        private LayoutControlItem layoutControlItem_Buscar_Atual;
        private LayoutControlItem layoutControlItem_Markup;
        private LayoutControlItem layoutControlItem_Preco_Liquido;
        private LayoutControlItem layoutControlItem_IPI;
        private LayoutControlItem layoutControlItem_ICMS_Base;
        private LayoutControlItem layoutControlItem_ICMS_Aliquota;
        private LayoutControlItem layoutControlItem_ICMS_Sobre_IPI;
        private LayoutControlItem layoutControlItem_ICMS_Efetivo;
        private LayoutControlItem layoutControlItem_ISS;
        private LayoutControlItem layoutControlItem_PIS_COFINS;
        private LayoutControlItem layoutControlItem_Preco_Venda;
        private EmptySpaceItem emptySpaceItem_Rodape;

        /// <summary>
        /// Releases the designer container when it exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one LayoutControlItem row per editor, and _Carregar later toggles their
        /// Visibility. Custo has TabIndex 0 and Markup 1, while the button and result fields have
        /// TabStop off, so Tab moves only between the two inputs.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new LayoutControl();
            this.textEdit_Custo = new TextEdit();
            this.simpleButton_Buscar_Atual = new SimpleButton();
            this.textEdit_Markup = new TextEdit();
            this.textEdit_Preco_Liquido = new TextEdit();
            this.textEdit_IPI = new TextEdit();
            this.textEdit_ICMS_Base = new TextEdit();
            this.textEdit_ICMS_Aliquota = new TextEdit();
            this.textEdit_ICMS_Sobre_IPI = new TextEdit();
            this.textEdit_ICMS_Efetivo = new TextEdit();
            this.textEdit_ISS = new TextEdit();
            this.textEdit_PIS_COFINS = new TextEdit();
            this.textEdit_Preco_Venda = new TextEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem_Custo = new LayoutControlItem();
            this.layoutControlItem_Buscar_Atual = new LayoutControlItem();
            this.layoutControlItem_Markup = new LayoutControlItem();
            this.layoutControlItem_Preco_Liquido = new LayoutControlItem();
            this.layoutControlItem_IPI = new LayoutControlItem();
            this.layoutControlItem_ICMS_Base = new LayoutControlItem();
            this.layoutControlItem_ICMS_Aliquota = new LayoutControlItem();
            this.layoutControlItem_ICMS_Sobre_IPI = new LayoutControlItem();
            this.layoutControlItem_ICMS_Efetivo = new LayoutControlItem();
            this.layoutControlItem_ISS = new LayoutControlItem();
            this.layoutControlItem_PIS_COFINS = new LayoutControlItem();
            this.layoutControlItem_Preco_Venda = new LayoutControlItem();
            this.emptySpaceItem_Rodape = new EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Markup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Sobre_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Efetivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Venda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Atual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Markup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Liquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Aliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Sobre_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Efetivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ISS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS_COFINS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Custo);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Buscar_Atual);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Markup);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Preco_Liquido);
            this.layoutControl_Principal.Controls.Add(this.textEdit_IPI);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ICMS_Base);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ICMS_Aliquota);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ICMS_Sobre_IPI);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ICMS_Efetivo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ISS);
            this.layoutControl_Principal.Controls.Add(this.textEdit_PIS_COFINS);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Preco_Venda);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new Size(460, 300);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Custo
            // 
            this.textEdit_Custo.Location = new Point(190, 4);
            this.textEdit_Custo.Name = "textEdit_Custo";
            this.textEdit_Custo.Size = new Size(150, 20);
            this.textEdit_Custo.StyleController = this.layoutControl_Principal;
            this.textEdit_Custo.TabIndex = 0;
            // 
            // simpleButton_Buscar_Atual
            // 
            this.simpleButton_Buscar_Atual.Location = new Point(344, 4);
            this.simpleButton_Buscar_Atual.Name = "simpleButton_Buscar_Atual";
            this.simpleButton_Buscar_Atual.Size = new Size(112, 22);
            this.simpleButton_Buscar_Atual.StyleController = this.layoutControl_Principal;
            this.simpleButton_Buscar_Atual.TabIndex = 2;
            this.simpleButton_Buscar_Atual.TabStop = false;
            this.simpleButton_Buscar_Atual.Text = "Buscar Atual";
            // 
            // textEdit_Markup
            // 
            this.textEdit_Markup.Location = new Point(190, 30);
            this.textEdit_Markup.Name = "textEdit_Markup";
            this.textEdit_Markup.Size = new Size(150, 20);
            this.textEdit_Markup.StyleController = this.layoutControl_Principal;
            this.textEdit_Markup.TabIndex = 1;
            // 
            // textEdit_Preco_Liquido
            // 
            this.textEdit_Preco_Liquido.Location = new Point(190, 54);
            this.textEdit_Preco_Liquido.Name = "textEdit_Preco_Liquido";
            this.textEdit_Preco_Liquido.Properties.ReadOnly = true;
            this.textEdit_Preco_Liquido.Size = new Size(150, 20);
            this.textEdit_Preco_Liquido.StyleController = this.layoutControl_Principal;
            this.textEdit_Preco_Liquido.TabIndex = 10;
            this.textEdit_Preco_Liquido.TabStop = false;
            // 
            // textEdit_IPI
            // 
            this.textEdit_IPI.Location = new Point(190, 78);
            this.textEdit_IPI.Name = "textEdit_IPI";
            this.textEdit_IPI.Properties.ReadOnly = true;
            this.textEdit_IPI.Size = new Size(150, 20);
            this.textEdit_IPI.StyleController = this.layoutControl_Principal;
            this.textEdit_IPI.TabIndex = 11;
            this.textEdit_IPI.TabStop = false;
            // 
            // textEdit_ICMS_Base
            // 
            this.textEdit_ICMS_Base.Location = new Point(190, 102);
            this.textEdit_ICMS_Base.Name = "textEdit_ICMS_Base";
            this.textEdit_ICMS_Base.Properties.ReadOnly = true;
            this.textEdit_ICMS_Base.Size = new Size(150, 20);
            this.textEdit_ICMS_Base.StyleController = this.layoutControl_Principal;
            this.textEdit_ICMS_Base.TabIndex = 12;
            this.textEdit_ICMS_Base.TabStop = false;
            // 
            // textEdit_ICMS_Aliquota
            // 
            this.textEdit_ICMS_Aliquota.Location = new Point(190, 126);
            this.textEdit_ICMS_Aliquota.Name = "textEdit_ICMS_Aliquota";
            this.textEdit_ICMS_Aliquota.Properties.ReadOnly = true;
            this.textEdit_ICMS_Aliquota.Size = new Size(150, 20);
            this.textEdit_ICMS_Aliquota.StyleController = this.layoutControl_Principal;
            this.textEdit_ICMS_Aliquota.TabIndex = 13;
            this.textEdit_ICMS_Aliquota.TabStop = false;
            // 
            // textEdit_ICMS_Sobre_IPI
            // 
            this.textEdit_ICMS_Sobre_IPI.Location = new Point(190, 150);
            this.textEdit_ICMS_Sobre_IPI.Name = "textEdit_ICMS_Sobre_IPI";
            this.textEdit_ICMS_Sobre_IPI.Properties.ReadOnly = true;
            this.textEdit_ICMS_Sobre_IPI.Size = new Size(150, 20);
            this.textEdit_ICMS_Sobre_IPI.StyleController = this.layoutControl_Principal;
            this.textEdit_ICMS_Sobre_IPI.TabIndex = 14;
            this.textEdit_ICMS_Sobre_IPI.TabStop = false;
            // 
            // textEdit_ICMS_Efetivo
            // 
            this.textEdit_ICMS_Efetivo.Location = new Point(190, 174);
            this.textEdit_ICMS_Efetivo.Name = "textEdit_ICMS_Efetivo";
            this.textEdit_ICMS_Efetivo.Properties.ReadOnly = true;
            this.textEdit_ICMS_Efetivo.Size = new Size(150, 20);
            this.textEdit_ICMS_Efetivo.StyleController = this.layoutControl_Principal;
            this.textEdit_ICMS_Efetivo.TabIndex = 15;
            this.textEdit_ICMS_Efetivo.TabStop = false;
            // 
            // textEdit_ISS
            // 
            this.textEdit_ISS.Location = new Point(190, 198);
            this.textEdit_ISS.Name = "textEdit_ISS";
            this.textEdit_ISS.Properties.ReadOnly = true;
            this.textEdit_ISS.Size = new Size(150, 20);
            this.textEdit_ISS.StyleController = this.layoutControl_Principal;
            this.textEdit_ISS.TabIndex = 16;
            this.textEdit_ISS.TabStop = false;
            // 
            // textEdit_PIS_COFINS
            // 
            this.textEdit_PIS_COFINS.Location = new Point(190, 222);
            this.textEdit_PIS_COFINS.Name = "textEdit_PIS_COFINS";
            this.textEdit_PIS_COFINS.Properties.ReadOnly = true;
            this.textEdit_PIS_COFINS.Size = new Size(150, 20);
            this.textEdit_PIS_COFINS.StyleController = this.layoutControl_Principal;
            this.textEdit_PIS_COFINS.TabIndex = 17;
            this.textEdit_PIS_COFINS.TabStop = false;
            // 
            // textEdit_Preco_Venda
            // 
            this.textEdit_Preco_Venda.Location = new Point(190, 246);
            this.textEdit_Preco_Venda.Name = "textEdit_Preco_Venda";
            this.textEdit_Preco_Venda.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.textEdit_Preco_Venda.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Preco_Venda.Properties.ReadOnly = true;
            this.textEdit_Preco_Venda.Size = new Size(150, 20);
            this.textEdit_Preco_Venda.StyleController = this.layoutControl_Principal;
            this.textEdit_Preco_Venda.TabIndex = 18;
            this.textEdit_Preco_Venda.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem_Custo,
                this.layoutControlItem_Buscar_Atual,
                this.layoutControlItem_Markup,
                this.layoutControlItem_Preco_Liquido,
                this.layoutControlItem_IPI,
                this.layoutControlItem_ICMS_Base,
                this.layoutControlItem_ICMS_Aliquota,
                this.layoutControlItem_ICMS_Sobre_IPI,
                this.layoutControlItem_ICMS_Efetivo,
                this.layoutControlItem_ISS,
                this.layoutControlItem_PIS_COFINS,
                this.layoutControlItem_Preco_Venda,
                this.emptySpaceItem_Rodape
            });
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new Size(460, 300);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Custo
            // 
            this.layoutControlItem_Custo.Control = this.textEdit_Custo;
            this.layoutControlItem_Custo.Location = new Point(0, 0);
            this.layoutControlItem_Custo.Name = "layoutControlItem_Custo";
            this.layoutControlItem_Custo.Size = new Size(340, 26);
            this.layoutControlItem_Custo.Text = "Custo Médio:";
            this.layoutControlItem_Custo.TextSize = new Size(182, 13);
            // 
            // layoutControlItem_Buscar_Atual
            // 
            this.layoutControlItem_Buscar_Atual.Control = this.simpleButton_Buscar_Atual;
            this.layoutControlItem_Buscar_Atual.Location = new Point(340, 0);
            this.layoutControlItem_Buscar_Atual.Name = "layoutControlItem_Buscar_Atual";
            this.layoutControlItem_Buscar_Atual.Size = new Size(116, 26);
            this.layoutControlItem_Buscar_Atual.TextVisible = false;
            // 
            // layoutControlItem_Markup
            // 
            this.layoutControlItem_Markup.Control = this.textEdit_Markup;
            this.layoutControlItem_Markup.Location = new Point(0, 26);
            this.layoutControlItem_Markup.Name = "layoutControlItem_Markup";
            this.layoutControlItem_Markup.Size = new Size(456, 24);
            this.layoutControlItem_Markup.Text = "Margem (%):";
            this.layoutControlItem_Markup.TextSize = new Size(182, 13);
            // 
            // layoutControlItem_Preco_Liquido
            // 
            this.layoutControlItem_Preco_Liquido.Control = this.textEdit_Preco_Liquido;
            this.layoutControlItem_Preco_Liquido.Location = new Point(0, 50);
            this.layoutControlItem_Preco_Liquido.Name = "layoutControlItem_Preco_Liquido";
            this.layoutControlItem_Preco_Liquido.Size = new Size(456, 24);
            this.layoutControlItem_Preco_Liquido.Text = "Preço Líquido:";
            this.layoutControlItem_Preco_Liquido.TextSize = new Size(182, 13);
            // 
            // layoutControlItem_IPI
            // 
            this.layoutControlItem_IPI.Control = this.textEdit_IPI;
            this.layoutControlItem_IPI.Location = new Point(0, 74);
            this.layoutControlItem_IPI.Name = "layoutControlItem_IPI";
            this.layoutControlItem_IPI.Size = new Size(456, 24);
            this.layoutControlItem_IPI.Text = "IPI (%):";
            this.layoutControlItem_IPI.TextSize = new Size(182, 13);
            // 
            // layoutControlItem_ICMS_Base
            // 
            this.layoutControlItem_ICMS_Base.Control = this.textEdit_ICMS_Base;
            this.layoutControlItem_ICMS_Base.Location = new Point(0, 98);
            this.layoutControlItem_ICMS_Base.Name = "layoutControlItem_ICMS_Base";
            this.layoutControlItem_ICMS_Base.Size = new Size(456, 24);
            this.layoutControlItem_ICMS_Base.Text = "ICMS - Base (%):";
            this.layoutControlItem_ICMS_Base.TextSize = new Size(182, 13);
            // 
            // layoutControlItem_ICMS_Aliquota
            // 
            this.layoutControlItem_ICMS_Aliquota.Control = this.textEdit_ICMS_Aliquota;
            this.layoutControlItem_ICMS_Aliquota.Location = new Point(0, 122);
            this.layoutControlItem_ICMS_Aliquota.Name = "layoutControlItem_ICMS_Aliquota";
            this.layoutControlItem_ICMS_Aliquota.Size = new Size(456, 24);
            this.layoutControlItem_ICMS_Aliquota.Text = "ICMS - Alíquota (%):";
            this.layoutControlItem_ICMS_Aliquota.TextSize = new Size(182, 13);
            // 
            // layoutControlItem_ICMS_Sobre_IPI
            // 
            this.layoutControlItem_ICMS_Sobre_IPI.Control = this.textEdit_ICMS_Sobre_IPI;
            this.layoutControlItem_ICMS_Sobre_IPI.Location = new Point(0, 146);
            this.layoutControlItem_ICMS_Sobre_IPI.Name = "layoutControlItem_ICMS_Sobre_IPI";
            this.layoutControlItem_ICMS_Sobre_IPI.Size = new Size(456, 24);
            this.layoutControlItem_ICMS_Sobre_IPI.Text = "ICMS sobre IPI (%):";
            this.layoutControlItem_ICMS_Sobre_IPI.TextSize = new Size(182, 13);
            // 
            // layoutControlItem_ICMS_Efetivo
            // 
            this.layoutControlItem_ICMS_Efetivo.Control = this.textEdit_ICMS_Efetivo;
            this.layoutControlItem_ICMS_Efetivo.Location = new Point(0, 170);
            this.layoutControlItem_ICMS_Efetivo.Name = "layoutControlItem_ICMS_Efetivo";
            this.layoutControlItem_ICMS_Efetivo.Size = new Size(456, 24);
            this.layoutControlItem_ICMS_Efetivo.Text = "ICMS - Alíquota Final Efetiva (%):";
            this.layoutControlItem_ICMS_Efetivo.TextSize = new Size(182, 13);
            // 
            // layoutControlItem_ISS
            // 
            this.layoutControlItem_ISS.Control = this.textEdit_ISS;
            this.layoutControlItem_ISS.Location = new Point(0, 194);
            this.layoutControlItem_ISS.Name = "layoutControlItem_ISS";
            this.layoutControlItem_ISS.Size = new Size(456, 24);
            this.layoutControlItem_ISS.Text = "ISS (%):";
            this.layoutControlItem_ISS.TextSize = new Size(182, 13);
            // 
            // layoutControlItem_PIS_COFINS
            // 
            this.layoutControlItem_PIS_COFINS.Control = this.textEdit_PIS_COFINS;
            this.layoutControlItem_PIS_COFINS.Location = new Point(0, 218);
            this.layoutControlItem_PIS_COFINS.Name = "layoutControlItem_PIS_COFINS";
            this.layoutControlItem_PIS_COFINS.Size = new Size(456, 24);
            this.layoutControlItem_PIS_COFINS.Text = "PIS (1,65%) / COFINS (7,60%):";
            this.layoutControlItem_PIS_COFINS.TextSize = new Size(182, 13);
            // 
            // layoutControlItem_Preco_Venda
            // 
            this.layoutControlItem_Preco_Venda.Control = this.textEdit_Preco_Venda;
            this.layoutControlItem_Preco_Venda.Location = new Point(0, 242);
            this.layoutControlItem_Preco_Venda.Name = "layoutControlItem_Preco_Venda";
            this.layoutControlItem_Preco_Venda.Size = new Size(456, 24);
            this.layoutControlItem_Preco_Venda.Text = "Preço de Venda:";
            this.layoutControlItem_Preco_Venda.TextSize = new Size(182, 13);
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new Point(0, 266);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new Size(456, 30);
            // 
            // frmFormacao_Preco_RalneRel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 300);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmFormacao_Preco_RalneRel";
            this.Text = "Formação de Preço de Venda";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Custo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Markup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Sobre_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Efetivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Venda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Custo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Atual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Markup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Liquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Aliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Sobre_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Efetivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ISS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS_COFINS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
