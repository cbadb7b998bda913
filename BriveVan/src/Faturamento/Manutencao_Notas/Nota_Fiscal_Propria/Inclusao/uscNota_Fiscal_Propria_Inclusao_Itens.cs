/*
 * Hosts the note's item grid and turns its requests into changes on the note being entered: adding
 * products from the product search, removing, opening an item for editing, setting a unit mask on
 * one item and applying automatic masks by NCM. Carregar must be called with the note first; every
 * action returns at once while the note is null. Each action that changes the note raises
 * Itens_Alterados and then rebuilds the grid from the note's item table and totals, focusing the
 * item involved. Errors returned by the note go to the general error handler, and the note is left
 * as the failing call left it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao {
    public class uscNota_Fiscal_Propria_Inclusao_Itens : DevExpress.XtraEditors.XtraUserControl {
        private BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao myNota;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created with the control and docked into panelControl_Grade by the constructor; every
        /// item action arrives as one of its events.
        /// </summary>
        private uscNota_Fiscal_Propria_Itens_Grid myUscGrid = new uscNota_Fiscal_Propria_Itens_Grid();

        /// <summary>Conteúdo da aba Itens da Nota Fiscal de Produto no Cadastro de Nota Fiscal de Produto, com a grade dos itens.</summary>
        public uscNota_Fiscal_Propria_Inclusao_Itens() {
            InitializeComponent();
            myUscGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Grade.Controls.Add(myUscGrid);
            // The designer's button panel stays hidden; adding and removing start from the grid.
            panelControl_Botoes.Visible = false;
            myUscGrid.Adicionar_Item_Memoria += (s, e) => Adicionar();
            myUscGrid.Remover_Item_Memoria += (s, iSequencia) => Remover();
            // Inclusion starts enabled; Bloquear turns it off when the note is no longer in
            // editing.
            myUscGrid.Liberar_Inclusao(true);
            myUscGrid.Detalhar_Item_Memoria += (s, iSequencia) => Detalhar(iSequencia);
            myUscGrid.Mascara_Item_Memoria += (s, iSequencia) => Mascara(iSequencia);
            myUscGrid.Mascara_Automatica_Memoria += (s, e) => Mascara_Automatica();
        }

        /// <summary>Disparado quando os itens da nota são alterados.</summary>
        public event EventHandler Itens_Alterados;

        /// <summary>Passa a nota da inclusão à grade.</summary>
        public void Carregar(BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao objNota) {
            myNota = objNota;
            Recarregar(0);
        }

        /// <summary>Refaz a grade a partir dos itens da nota em memória e dos totais da barra.</summary>
        public void Recarregar(int iFocar_Sequencia = 0) {
            if (myNota == null) {
                return;
            }
            // The grid is rebuilt each time from the note's current item table and grid totals; 0
            // is passed when no particular item needs focus.
            myUscGrid.Carregar_Memoria(myNota.Tabela_Itens(), myNota.Total_Produtos_Grade, myNota.Total_Servicos_Grade, iFocar_Sequencia);
        }

        /// <summary>Bloqueia a grade quando a nota não está mais em edição.</summary>
        public void Bloquear(bool bBloquear) {
            myUscGrid.Liberar_Inclusao(!bBloquear);
        }

        /// <summary>Avisa a ficha, para ela refazer as abas que dependem dos itens.</summary>
        private void Avisar() {
            Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Busca os produtos do cadastro e entra cada um na nota. Com um produto só abre o Item; com vários a nota vai sem abrir nada.</summary>
        private void Adicionar() {
            if (myNota == null) {
                return;
            }
            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objTela = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // Cancelling the search or choosing nothing leaves the note unchanged.
            if (!objTela.CALTARIX_Exibir_Buscar_Produto(out List<BriveVan.Objetos.clsProduto> objEscolhidos) || objEscolhidos == null || objEscolhidos.Count == 0) {
                return;
            }
            BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Item_Nota objItem = null;
            // Null products and products without a key are skipped; each remaining one enters with
            // quantity 1 and unit price 0, then Sugerir_Preco_Item fills its price using the new
            // item's sequence.
            foreach (BriveVan.Objetos.clsProduto objProduto in objEscolhidos.Where(p => p != null && string.IsNullOrWhiteSpace(p.Pkey) == false)) {
                objItem = myNota.Adicionar_Item(objProduto.Pkey, 1M, 0M);
                myNota.Sugerir_Preco_Item(objItem.Sequencia);
            }
            // If every chosen product was skipped, nothing was added, so there is no notice and no
            // reload.
            if (objItem == null) {
                return;
            }
            // The count is taken from the search result; the return of Editar is not checked, so
            // the notice and reload below run whether or not the item was changed.
            if (objEscolhidos.Count == 1) {
                frmNota_Fiscal_Propria_Inclusao_Item.Editar(FindForm(), myNota, objItem.Sequencia);
            }
            Avisar();
            // Focus goes to the last product added.
            Recarregar(objItem.Sequencia);
        }

        /// <summary>Abre o item em edição e, se ele for alterado, avisa e recarrega a grade.</summary>
        private void Detalhar(int iSequencia) {
            if (myNota == null) {
                return;
            }
            // The notice and reload happen only when Editar returns true.
            if (frmNota_Fiscal_Propria_Inclusao_Item.Editar(FindForm(), myNota, iSequencia)) {
                Avisar();
                Recarregar(iSequencia);
            }
        }

        /// <summary>Abre a máscara de unidade do item: a unidade em que ele sai no XML da NF-e e as quantidades de origem e de destino. Cancelar descarta o que estava digitado.</summary>
        private void Mascara(int iSequencia) {
            if (myNota == null) {
                return;
            }
            // The item's current mask state is read and loaded into the editor; if the read fails,
            // the method stops before the window opens.
            System.Exception objErro = myNota.Situacao_Mascara(iSequencia, out BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Mascara.Situacao objSituacao);
            if (objErro != null) {
                Util.Erros.Processar_Erro(objErro);
                return;
            }
            bool bOk;
            bool bUsar;
            string sDestino;
            decimal dQtdeNota;
            decimal dQtdeComercial;
            using (uscNota_Fiscal_Propria_Itens_Mascara objMascara = new uscNota_Fiscal_Propria_Itens_Mascara()) {
                objMascara.Carregar(objSituacao, false);
                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objTela = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                // Conferir returns an empty string when the entries agree; any other text marks
                // the form as not filled and is passed on as its message.
                objTela.CALTARIX_Formulario_Generico_Validar += (s, e) => {
                    string sMensagem = objMascara.Conferir();
                    e.CALTARIX_Preenchido = sMensagem == string.Empty;
                    e.CALTARIX_Mensagem_Nao_Preenchimento = sMensagem;
                };
                bOk = objTela.CALTARIX_Exibir_Janela_UserControl("Máscara de Unidade", "A máscara faz o item sair no XML da NF-e em outra unidade (unidade tributável). Ela é gravada com a nota, no Salvar.", objMascara, new Size(600, 300), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));
                // The values are copied out inside the using block because the control is disposed
                // at its end; they are read even on cancel but applied only when bOk is true.
                bUsar = objMascara.Usar_Mascara;
                sDestino = objMascara.Destino;
                dQtdeNota = objMascara.Qtde_Origem;
                dQtdeComercial = objMascara.Qtde_Destino;
            }
            if (!bOk) {
                return;
            }
            // This changes only the note in memory; the window text says the mask is saved with
            // the note on Salvar.
            objErro = myNota.Definir_Mascara(iSequencia, bUsar, sDestino, dQtdeNota, dQtdeComercial);
            if (objErro != null) {
                Util.Erros.Processar_Erro(objErro);
                return;
            }
            Avisar();
            Recarregar(iSequencia);
        }

        /// <summary>Aplica a máscara de unidade automática pelo NCM dos itens da nota. Substitui a máscara que os itens encontrados já tinham; os outros itens ficam como estão.</summary>
        private void Mascara_Automatica() {
            // A note with no items has nothing to mask, so the question is not even asked.
            if (myNota == null || myNota.Itens.Count == 0) {
                return;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Aplicar a máscara de unidade automática pelo NCM dos itens?" + Environment.NewLine + Environment.NewLine + "Cada item cujo NCM indica uma unidade diferente da do item recebe a máscara para essa unidade: 1 para 1, ou 1 para o peso líquido do produto quando a unidade do NCM é KG. A máscara que esses itens já tinham é substituída. Os outros itens ficam como estão, com ou sem máscara.") == DialogResult.No) {
                return;
            }
            Util.Trabalho.Iniciar(true);
            System.Exception objErro = myNota.Aplicar_Mascara_Automatica(out List<BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Mascara.Item_Automatico> objAplicados);
            Util.Trabalho.Descansar();
            if (objErro != null) {
                Util.Erros.Processar_Erro(objErro);
                return;
            }
            // An empty result means no item qualified and the note is unchanged, so there is no
            // notice and no reload.
            if (objAplicados.Count == 0) {
                Util.Mensagem.Exibir_Informacao("Nenhum item foi alterado: nenhum NCM dos itens indica uma unidade diferente da do item, com peso líquido no cadastro quando a unidade do NCM é KG.");
                return;
            }
            Avisar();
            // Several items may have changed, so no single item is focused.
            Recarregar(0);
            System.Text.StringBuilder sLista = new System.Text.StringBuilder();
            foreach (BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Mascara.Item_Automatico objAplicado in objAplicados) {
                // Each line reads like "- Description: 1 UN = 2.5000 KG", with the destination
                // quantity always shown to four decimals in the current culture.
                sLista.AppendLine(string.Format("- {0}: 1 {1} = {2:N4} {3}", objAplicado.Descricao, objAplicado.Unidade, objAplicado.Qtde_Destino, objAplicado.Destino));
            }
            Util.Mensagem.Exibir_Informacao(string.Format("Máscara aplicada em {0} item(ns):", objAplicados.Count) + Environment.NewLine + Environment.NewLine + sLista.ToString());
        }

        /// <summary>Remove o item focado da nota e deixa a grade focada no item mais próximo.</summary>
        private void Remover() {
            if (myNota == null) {
                return;
            }
            // The item to remove is the grid's focused row, checked against the note, so an empty
            // grid or an outdated focus gets a warning instead of a removal.
            int iSequencia = myUscGrid.Sequencia_Focada;
            BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Item_Nota objItem = myNota.Itens.FirstOrDefault(i => i.Sequencia == iSequencia);
            if (objItem == null) {
                Util.Mensagem.Exibir_Aviso("Selecione um item na grade.");
                return;
            }
            // The description from the item's calculation is used when present; otherwise the
            // product key is used.
            string sDescricao = (objItem.Calculo?.Produto?.Descricao ?? objItem.Produto).Trim();
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Remover o item {0} ({1}) da nota?", iSequencia, sDescricao) + Environment.NewLine + Environment.NewLine + "Os itens seguintes são renumerados.") == DialogResult.No) {
                return;
            }
            System.Exception objErro = myNota.Remover_Item(iSequencia);
            if (objErro != null) {
                Util.Erros.Processar_Erro(objErro);
                return;
            }
            Avisar();
            // Removing an item renumbers the ones after it, so the same sequence now points at the
            // next item; Math.Min keeps focus in range when the last item was removed. Example:
            // with 5 items, removing item 2 focuses the new item 2 (the old item 3), removing item
            // 5 focuses 4, and removing the only item passes 0.
            Recarregar(Math.Min(iSequencia, myNota.Itens.Count));
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer

        private void InitializeComponent() {
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Grade = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Grade)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Remover);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(1000, 40);
            this.panelControl_Botoes.TabIndex = 0;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Location = new System.Drawing.Point(129, 4);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(120, 32);
            this.simpleButton_Remover.TabIndex = 1;
            this.simpleButton_Remover.Text = "&Remover Item";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Adicionar.Appearance.Options.UseFont = true;
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(5, 4);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(120, 32);
            this.simpleButton_Adicionar.TabIndex = 0;
            this.simpleButton_Adicionar.Text = "&Adicionar Item";
            // 
            // panelControl_Grade
            // 
            this.panelControl_Grade.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Grade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Grade.Location = new System.Drawing.Point(0, 40);
            this.panelControl_Grade.Name = "panelControl_Grade";
            this.panelControl_Grade.Size = new System.Drawing.Size(1000, 440);
            this.panelControl_Grade.TabIndex = 1;
            // 
            // uscNota_Fiscal_Propria_Inclusao_Itens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Grade);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "uscNota_Fiscal_Propria_Inclusao_Itens";
            this.Size = new System.Drawing.Size(1000, 480);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Grade)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.PanelControl panelControl_Grade;

        #endregion
    }
}
