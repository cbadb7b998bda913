/*
 * Shows the price band of one note item: a price list choice, a read-only list price, a discount
 * percentage and a button that brings in the average cost. Carregar must run first, because it
 * supplies the note and product that every handler reads; until then the handlers return at once.
 * Choosing a list, leaving the discount field or fetching the cost works out a new unit price and
 * raises Unitario_Definido. The owner pushes unit prices typed elsewhere back through
 * Atualizar_Desconto. The myOcupado flag marks writes made by the code, so filling the editors
 * does not re-enter these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao {
    public class uscNota_Fiscal_Propria_Inclusao_Item_Preco : DevExpress.XtraEditors.XtraUserControl {
        private BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao myNota;
        /// <summary>
        /// Set while the code itself writes to the editors; Lista_Escolhida, Desconto_Digitado and
        /// Atualizar_Desconto return at once while it is true.
        /// </summary>
        private bool myOcupado;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Product key of the item being edited, passed to Formar_Preco and Custo_Medio; empty
        /// until Carregar.
        /// </summary>
        private string myProduto = string.Empty;

        /// <summary>Disparado quando a faixa define um novo preço unitário para o item.</summary>
        public event EventHandler<decimal> Unitario_Definido;

        /// <summary>Faixa de preço da aba Item: lista de preço com o preço de lista, o desconto e o botão que traz o custo médio.</summary>
        public uscNota_Fiscal_Propria_Inclusao_Item_Preco() {
            InitializeComponent();
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Preco_Lista, true, "#,###,###,##0.00####");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Desconto, true, "##0.00##");
            // With the text editor disabled, the combo takes only items from its list, so
            // SelectedItem is a Venda_Lista_Preco or null.
            comboBoxEdit_Lista.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The list price is for display only; only Carregar and Lista_Escolhida write to it.
            UtilNota_Fiscal_Propria.Travar(true, textEdit_Preco_Lista);
            comboBoxEdit_Lista.SelectedIndexChanged += (s, e) => Lista_Escolhida();
            textEdit_Desconto.Validated += (s, e) => Desconto_Digitado();
            simpleButton_Custo_Medio.Click += (s, e) => Trazer_Custo_Medio();
        }

        /// <summary>Número da lista de preço escolhida, ou nulo se nenhuma estiver escolhida.</summary>
        public int? Lista_Atual => (comboBoxEdit_Lista.SelectedItem as BriveVan.Negocios.Vendas.Venda_Lista_Preco)?.Numero;

        /// <summary>Preço de lista do item, só leitura.</summary>
        public decimal Preco_Lista_Atual => UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Preco_Lista);

        /// <summary>Percentual de desconto digitado.</summary>
        public decimal Desconto_Atual => UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Desconto);

        /// <summary>Preenche a faixa com o item em edição. Chame ao abrir o item na ficha.</summary>
        public void Carregar(BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao objNota, BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Item_Nota item) {
            // The flag covers the whole load, so setting SelectedItem below does not fire
            // Lista_Escolhida and replace the stored list price and discount with a fresh lookup.
            myOcupado = true;
            try {
                myNota = objNota;
                myProduto = item.Produto;
                List<BriveVan.Negocios.Vendas.Venda_Lista_Preco> objListas;
                System.Exception objErro = myNota.Listas_Preco(out objListas);
                comboBoxEdit_Lista.Properties.Items.Clear();
                // When Listas_Preco fails, the combo stays empty and the error is not shown here.
                if (objErro == null) {
                    comboBoxEdit_Lista.Properties.Items.AddRange(objListas.Cast<object>().ToArray());
                }
                // An item with no list, or with a list number not among those returned, ends up
                // with no selection, and Lista_Atual is then null.
                comboBoxEdit_Lista.SelectedItem = item.Lista_Preco.HasValue ? objListas?.FirstOrDefault(l => l.Numero == item.Lista_Preco.Value) : null;
                textEdit_Preco_Lista.EditValue = item.Preco_Lista;
                textEdit_Desconto.EditValue = item.Desconto_Percentual;
            } finally {
                myOcupado = false;
            }
        }

        /// <summary>Acerta o desconto para o unitário digitado na aba Item, sem avisar nada.</summary>
        public void Atualizar_Desconto(decimal dUnitario) {
            if (myOcupado) {
                return;
            }
            myOcupado = true;
            try {
                // Only the discount changes, and no event is raised, so a caller can feed back a
                // unit price it has just received without starting another round.
                textEdit_Desconto.EditValue = BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Desconto_Pelo_Unitario(Preco_Lista_Atual, dUnitario);
            } finally {
                myOcupado = false;
            }
        }

        /// <summary>Ao escolher a lista de preço, traz o preço de lista do produto e recalcula o unitário mantendo o desconto.</summary>
        private void Lista_Escolhida() {
            if (myOcupado || myNota == null || Lista_Atual.HasValue == false) {
                return;
            }
            System.Exception objErro = myNota.Formar_Preco(myProduto, Lista_Atual, out BriveVan.Negocios.Vendas.Venda_Preco_Formado objPreco);
            // On a lookup error, an informative message is shown as a warning and any other error
            // goes to the general handler; the editors stay untouched.
            if (objErro != null) {
                if (objErro is CALTARIX.Exceptions.MensagemInformativa_Exception) {
                    Util.Mensagem.Exibir_Aviso(objErro.Message);
                } else {
                    Util.Erros.Processar_Erro(objErro);
                }
                return;
            }
            myOcupado = true;
            try {
                textEdit_Preco_Lista.EditValue = objPreco.Preco;
            } finally {
                myOcupado = false;
            }
            // A zero or negative list price means the list has no price for the product: the zero
            // stays on screen, no unit price is raised, and the user must type the unit price.
            if (objPreco.Preco <= 0M) {
                Util.Mensagem.Exibir_Aviso(string.Format("O produto não tem preço na lista {0}. Digite o preço unitário.", objPreco.Lista));
                return;
            }
            // The discount already on screen is kept and applied to the new list price to give the
            // unit price.
            Unitario_Definido?.Invoke(this, myNota.Unitario_Pelo_Desconto(objPreco.Preco, Desconto_Atual));
        }

        /// <summary>Recalcula o unitário pelo desconto digitado.</summary>
        private void Desconto_Digitado() {
            // With no positive list price there is no base for the discount, so a typed discount
            // changes nothing.
            if (myOcupado || myNota == null || Preco_Lista_Atual <= 0M) {
                return;
            }
            Unitario_Definido?.Invoke(this, myNota.Unitario_Pelo_Desconto(Preco_Lista_Atual, Desconto_Atual));
        }

        /// <summary>Traz o custo médio atual do produto no almoxarifado da nota. Se o custo sair negativo, avisa e o preço não é alterado.</summary>
        private void Trazer_Custo_Medio() {
            if (myNota == null) {
                return;
            }
            // Iniciar and Descansar enclose only the cost lookup, and every message comes after
            // Descansar.
            Util.Trabalho.Iniciar(true);
            System.Exception objErro = myNota.Custo_Medio(myProduto, out decimal dCusto);
            Util.Trabalho.Descansar();
            if (objErro != null) {
                if (objErro is CALTARIX.Exceptions.MensagemInformativa_Exception) {
                    Util.Mensagem.Exibir_Aviso(objErro.Message);
                } else {
                    Util.Erros.Processar_Erro(objErro);
                }
                return;
            }
            // Only a negative cost is refused; a zero cost passes and becomes the unit price.
            if (dCusto < 0M) {
                Util.Mensagem.Exibir_Aviso(string.Format("O custo médio atual do produto no almoxarifado da nota está negativo ({0:#,##0.00####}). Confira o estoque do produto. O preço não foi alterado.", dCusto));
                return;
            }
            // The unit price is raised first, and then the discount is worked out again against
            // the list price, which is unchanged; with no list price loaded,
            // Desconto_Pelo_Unitario gets zero as its base.
            Unitario_Definido?.Invoke(this, dCusto);
            Atualizar_Desconto(dCusto);
        }

        #region Código gerado pelo Designer

        /// <inheritdoc />
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelControl_Lista = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Lista = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Preco_Lista = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Preco_Lista = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Desconto = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Desconto = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Custo_Medio = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Lista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Lista
            // 
            this.labelControl_Lista.Location = new System.Drawing.Point(8, 7);
            this.labelControl_Lista.Name = "labelControl_Lista";
            this.labelControl_Lista.Size = new System.Drawing.Size(76, 13);
            this.labelControl_Lista.TabIndex = 0;
            this.labelControl_Lista.Text = "Lista de Preço:";
            // 
            // comboBoxEdit_Lista
            // 
            this.comboBoxEdit_Lista.Location = new System.Drawing.Point(90, 4);
            this.comboBoxEdit_Lista.Name = "comboBoxEdit_Lista";
            this.comboBoxEdit_Lista.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Lista.Size = new System.Drawing.Size(260, 20);
            this.comboBoxEdit_Lista.TabIndex = 1;
            // 
            // labelControl_Preco_Lista
            // 
            this.labelControl_Preco_Lista.Location = new System.Drawing.Point(364, 7);
            this.labelControl_Preco_Lista.Name = "labelControl_Preco_Lista";
            this.labelControl_Preco_Lista.Size = new System.Drawing.Size(77, 13);
            this.labelControl_Preco_Lista.TabIndex = 2;
            this.labelControl_Preco_Lista.Text = "Preço de Lista:";
            // 
            // textEdit_Preco_Lista
            // 
            this.textEdit_Preco_Lista.Location = new System.Drawing.Point(446, 4);
            this.textEdit_Preco_Lista.Name = "textEdit_Preco_Lista";
            this.textEdit_Preco_Lista.Size = new System.Drawing.Size(130, 20);
            this.textEdit_Preco_Lista.TabIndex = 3;
            this.textEdit_Preco_Lista.TabStop = false;
            // 
            // labelControl_Desconto
            // 
            this.labelControl_Desconto.Location = new System.Drawing.Point(590, 7);
            this.labelControl_Desconto.Name = "labelControl_Desconto";
            this.labelControl_Desconto.Size = new System.Drawing.Size(66, 13);
            this.labelControl_Desconto.TabIndex = 4;
            this.labelControl_Desconto.Text = "% Desconto:";
            // 
            // textEdit_Desconto
            // 
            this.textEdit_Desconto.Location = new System.Drawing.Point(660, 4);
            this.textEdit_Desconto.Name = "textEdit_Desconto";
            this.textEdit_Desconto.Size = new System.Drawing.Size(90, 20);
            this.textEdit_Desconto.TabIndex = 5;
            // 
            // simpleButton_Custo_Medio
            // 
            this.simpleButton_Custo_Medio.Location = new System.Drawing.Point(762, 2);
            this.simpleButton_Custo_Medio.Name = "simpleButton_Custo_Medio";
            this.simpleButton_Custo_Medio.Size = new System.Drawing.Size(170, 26);
            this.simpleButton_Custo_Medio.TabIndex = 6;
            this.simpleButton_Custo_Medio.Text = "Trazer Custo &Médio Atual";
            // 
            // uscNota_Fiscal_Propria_Inclusao_Item_Preco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton_Custo_Medio);
            this.Controls.Add(this.textEdit_Desconto);
            this.Controls.Add(this.labelControl_Desconto);
            this.Controls.Add(this.textEdit_Preco_Lista);
            this.Controls.Add(this.labelControl_Preco_Lista);
            this.Controls.Add(this.comboBoxEdit_Lista);
            this.Controls.Add(this.labelControl_Lista);
            this.Name = "uscNota_Fiscal_Propria_Inclusao_Item_Preco";
            this.Size = new System.Drawing.Size(1010, 28);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Preco_Lista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl_Lista;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Lista;
        private DevExpress.XtraEditors.LabelControl labelControl_Preco_Lista;
        private DevExpress.XtraEditors.TextEdit textEdit_Preco_Lista;
        private DevExpress.XtraEditors.LabelControl labelControl_Desconto;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Custo_Medio;

        #endregion
    }
}
