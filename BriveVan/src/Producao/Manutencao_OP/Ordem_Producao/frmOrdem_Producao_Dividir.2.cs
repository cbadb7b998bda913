/*
 * Splits a production order: the user enters the quantity that goes to the new destination order
 * and can ask for that order to be scheduled. If the order has a unit map, the user must also pick
 * exactly that many positions in a map browser before saving. Carregar loads the order and then
 * shows or hides the map controls based on the count from Pegar_Quantidade_Aberta. That count and
 * the selected positions are form state shared by the map button, the quantity editor, the status
 * label and Salvar. Editing the quantity discards the selection, and Salvar validates, asks for
 * confirmation, sends the split parameters and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public class frmOrdem_Producao_Dividir : DevExpress.XtraEditors.XtraForm
    {
        #region Declarações

        /// <summary>
        /// Business object built in Carregar; the map and save methods dereference it, so Carregar
        /// must run before the user can press the map button or save.
        /// </summary>
        private BriveVan.Negocios.Producao.OP.Ordem_Producao myOrdem_Producao;

        /// <summary>
        /// Above zero turns on the map rules: the destination quantity must be whole and must match
        /// the number of selected positions. Zero or less hides the map controls and skips those
        /// checks.
        /// </summary>
        private int myPosicoes_Mapa = 0;
        /// <summary>
        /// Starts empty. It is replaced as a whole by a confirmed pick in the map browser and reset
        /// to a new empty list when the quantity changes, never appended to.
        /// </summary>
        private List<BriveVan.Producao.Manutencao_OP.Mapa.frmMapa_Browse.Posicao> myPosicoes_Selecionadas = new List<BriveVan.Producao.Manutencao_OP.Mapa.frmMapa_Browse.Posicao>();

        #endregion

        #region Inicialização

        public frmOrdem_Producao_Dividir()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it hooks events and formats controls that
            // InitializeComponent creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Connects the form's Save/Cancel buttons so that saving calls Salvar.
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Botoes_Salvar_Cancelar, Salvar, false);
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Quantidade, true, "#,###,###,##0.00");

            simpleButton_Mapa.Click += delegate { Selecionar_Posicoes_Mapa(); };
            // A selection made for one quantity no longer fits another, so any edit of the
            // quantity clears it and the user must pick again.
            textEdit_Quantidade.EditValueChanged += delegate { Limpar_Selecao_Mapa(); };
        }

        #endregion

        #region Métodos Públicos

        public void Carregar(BriveVan.Objetos.clsOrdem_Producao objOP)
        {
            myOrdem_Producao = new BriveVan.Negocios.Producao.OP.Ordem_Producao(objOP);
            Exception myErroNegocio = myOrdem_Producao.Carregar();

            // On a load error the error is reported and Ajustar_Tela_Mapa is not run, so the map
            // count stays at zero and Salvar applies no map checks.
            if (myErroNegocio != null)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro myErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                myErro.CALTARIX_Processar_Erro(myErroNegocio, this);
            }
            else
                Ajustar_Tela_Mapa();
        }

        #endregion

        #region Métodos Privados - Mapa

        private void Ajustar_Tela_Mapa()
        {
            myPosicoes_Mapa = 0;

            Exception err = BriveVan.Negocios.Producao.OP.Ordem_Producao_Mapa.Pegar_Quantidade_Aberta(myOrdem_Producao.Cabecalho.Ordem_Producao.ID, out myPosicoes_Mapa);

            // On error the method returns before the visibility and label updates, so they keep
            // their current state.
            if (err != null)
            {
                Util.Erros.Processar_Erro(err, null);
                return;
            }

            // The map button and its status label are shown or hidden together.
            LayoutVisibility vis = myPosicoes_Mapa > 0 ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControlItem_Mapa.Visibility = vis;
            layoutControlItem_Mapa_Situacao.Visibility = vis;

            Atualizar_Situacao_Mapa();
        }

        private void Selecionar_Posicoes_Mapa()
        {
            if (myPosicoes_Mapa <= 0)
                return;

            decimal dQuantidade_Destino;
            if (!Pegar_Quantidade_Destino(out dQuantidade_Destino))
                return;

            // A fractional quantity is refused; for example 2.5 truncates to 2, so it differs from
            // its truncated value and the warning is shown.
            if (dQuantidade_Destino != decimal.Truncate(dQuantidade_Destino))
            {
                Util.Mensagem.Exibir_Aviso(string.Format("Esta OP tem mapa de unidades, então a quantidade da OP de destino precisa ser inteira. Informado: {0}.", dQuantidade_Destino));
                return;
            }

            // Example: an origin quantity of 10 allows 1 to 9. A value of 10 would leave nothing
            // in the origin order, and the warning then shows 9 as the upper limit.
            if (dQuantidade_Destino <= decimal.Zero || dQuantidade_Destino >= myOrdem_Producao.Cabecalho.Ordem_Producao.Quantidade)
            {
                Util.Mensagem.Exibir_Aviso(string.Format(
                    "A quantidade da OP de destino precisa ficar entre 1 e {0}, " +
                    "para que sobre quantidade na OP de origem.",
                    myOrdem_Producao.Cabecalho.Ordem_Producao.Quantidade - 1));
                return;
            }

            bool bRecria_Sequencia;
            // The business call also returns a flag, which is passed unchanged to the map browser.
            Exception myErroNegocio = myOrdem_Producao.Divisao_Recria_Programacao_Origem(dQuantidade_Destino, out bRecria_Sequencia);

            if (myErroNegocio != null)
            {
                Util.Erros.Processar_Erro(myErroNegocio, null);
                return;
            }

            // The destination quantity is whole and below the origin quantity at this point, so
            // converting it to int does not lose any digits.
            BriveVan.Producao.Manutencao_OP.Mapa.frmMapa_Browse myFrmMapa = new BriveVan.Producao.Manutencao_OP.Mapa.frmMapa_Browse(
                myOrdem_Producao.Cabecalho.Ordem_Producao.ID,
                int.MinValue,
                Convert.ToInt32(dQuantidade_Destino),
                bRecria_Sequencia);

            // If the browser is not confirmed with OK, the earlier selection is kept unchanged.
            if (myFrmMapa.ShowDialog() != DialogResult.OK)
                return;

            myPosicoes_Selecionadas = myFrmMapa.Posicoes_Selecionadas;
            Atualizar_Situacao_Mapa();
        }

        private void Limpar_Selecao_Mapa()
        {
            // Returns early when nothing is selected, so the label is not rewritten needlessly.
            if (myPosicoes_Selecionadas.Count == 0)
                return;

            myPosicoes_Selecionadas = new List<BriveVan.Producao.Manutencao_OP.Mapa.frmMapa_Browse.Posicao>();
            Atualizar_Situacao_Mapa();
        }

        private void Atualizar_Situacao_Mapa()
        {
            if (myPosicoes_Mapa <= 0)
            {
                labelControl_Mapa.Text = string.Empty;
                return;
            }

            if (myPosicoes_Selecionadas.Count == 0)
            {
                labelControl_Mapa.Text = string.Format("Mapa com {0} posição(ões). Nenhuma selecionada.", myPosicoes_Mapa);
                return;
            }

            // Only the first 8 sequences are listed to keep the label short; with 10 selected, the
            // label shows 8 numbers followed by ", ...", while the count in front still says 10.
            string sSequencias = string.Join(", ", myPosicoes_Selecionadas.Take(8).Select(posicao => posicao.Sequencia.ToString()));

            if (myPosicoes_Selecionadas.Count > 8)
                sSequencias += ", ...";

            labelControl_Mapa.Text = string.Format("{0} posição(ões) para a nova OP: {1}", myPosicoes_Selecionadas.Count, sSequencias);
        }

        private bool Pegar_Quantidade_Destino(out decimal dQuantidade_Destino)
        {
            dQuantidade_Destino = 0;

            // Null, DBNull and blank text all count as no value and show a warning; this method
            // does no range check, which is left to the callers.
            if (textEdit_Quantidade.EditValue == null ||
                textEdit_Quantidade.EditValue == DBNull.Value ||
                string.IsNullOrWhiteSpace(textEdit_Quantidade.EditValue.ToString()))
            {
                Util.Mensagem.Exibir_Aviso("Informe a quantidade da OP de destino.");
                return false;
            }

            dQuantidade_Destino = Convert.ToDecimal(textEdit_Quantidade.EditValue);
            return true;
        }

        #endregion

        #region Métodos Privados - Salvar

        private void Salvar()
        {
            decimal dQuantidade_Destino;
            if (!Pegar_Quantidade_Destino(out dQuantidade_Destino))
                return;

            // The map check applies only when the order has map positions. Example: for a quantity
            // of 3, exactly 3 selected positions are needed, and 2 or 4 show the warning with both
            // numbers.
            if (myPosicoes_Mapa > 0 && myPosicoes_Selecionadas.Count != Convert.ToInt32(decimal.Truncate(dQuantidade_Destino)))
            {
                Util.Mensagem.Exibir_Aviso(
                    $"Esta OP tem mapa de unidades. Selecione no mapa exatamente as posições que vão para a OP de destino " +
                    $"antes de dividir — são necessárias {decimal.Truncate(dQuantidade_Destino)} e há {myPosicoes_Selecionadas.Count} selecionada(s).");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma divisão da Ordem de Produção?") == DialogResult.No)
                return;

            // Starts the busy indicator before the business call; Descansar ends it on both paths.
            Util.Trabalho.Iniciar(true);

            // The IDs sent are the Pomap_ID of each selected position, which is an empty list when
            // the order has no map. Route generation for the destination is always false here.
            BriveVan.Negocios.Producao.OP.Ordem_Producao.Dividir_Ordem_Producao_Param myParam = new BriveVan.Negocios.Producao.OP.Ordem_Producao.Dividir_Ordem_Producao_Param()
            {
                Quantidade_Destino = dQuantidade_Destino,
                Programar_OP_Destino = checkEdit_Gerar_Programacao.Checked,
                Gerar_Rota_OP_Destino = false,
                Posicoes_Mapa = myPosicoes_Selecionadas.Select(posicao => posicao.Pomap_ID).ToList()
            };

            // On failure the error is reported and the dialog closes with Cancel, so the user has
            // to reopen it to try again.
            Exception myErroNegocio = myOrdem_Producao.Dividir_Ordem_Producao(myParam);

            if (myErroNegocio != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(myErroNegocio, null);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

            Util.Trabalho.Descansar();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three rows: the quantity editor with its caption, the scheduling checkbox, and
        /// the map button next to its status label, which Ajustar_Tela_Mapa can hide.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Mapa = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Mapa = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Gerar_Programacao = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Mapa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mapa_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gerar_Programacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mapa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mapa_Situacao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Mapa);
            this.layoutControl1.Controls.Add(this.simpleButton_Mapa);
            this.layoutControl1.Controls.Add(this.checkEdit_Gerar_Programacao);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1137, 59, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(544, 96);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Mapa
            // 
            this.labelControl_Mapa.Location = new System.Drawing.Point(206, 60);
            this.labelControl_Mapa.Name = "labelControl_Mapa";
            this.labelControl_Mapa.Size = new System.Drawing.Size(326, 20);
            this.labelControl_Mapa.StyleController = this.layoutControl1;
            this.labelControl_Mapa.TabIndex = 7;
            // 
            // simpleButton_Mapa
            // 
            this.simpleButton_Mapa.Location = new System.Drawing.Point(12, 60);
            this.simpleButton_Mapa.Name = "simpleButton_Mapa";
            this.simpleButton_Mapa.Size = new System.Drawing.Size(190, 22);
            this.simpleButton_Mapa.StyleController = this.layoutControl1;
            this.simpleButton_Mapa.TabIndex = 6;
            this.simpleButton_Mapa.Text = "Posições do Mapa de Unidades...";
            // 
            // checkEdit_Gerar_Programacao
            // 
            this.checkEdit_Gerar_Programacao.Location = new System.Drawing.Point(12, 36);
            this.checkEdit_Gerar_Programacao.Name = "checkEdit_Gerar_Programacao";
            this.checkEdit_Gerar_Programacao.Properties.Caption = "Se a OP de origem estiver programada, a OP de destino também deve ser programada.";
            this.checkEdit_Gerar_Programacao.Size = new System.Drawing.Size(520, 20);
            this.checkEdit_Gerar_Programacao.StyleController = this.layoutControl1;
            this.checkEdit_Gerar_Programacao.TabIndex = 5;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(170, 12);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.layoutControlItem_Mapa,
            this.layoutControlItem_Mapa_Situacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
            this.Root.Size = new System.Drawing.Size(544, 96);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Mapa
            // 
            this.layoutControlItem_Mapa.Control = this.simpleButton_Mapa;
            this.layoutControlItem_Mapa.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Mapa.MaxSize = new System.Drawing.Size(194, 26);
            this.layoutControlItem_Mapa.MinSize = new System.Drawing.Size(194, 26);
            this.layoutControlItem_Mapa.Name = "layoutControlItem_Mapa";
            this.layoutControlItem_Mapa.Size = new System.Drawing.Size(194, 26);
            this.layoutControlItem_Mapa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Mapa.TextVisible = false;
            // 
            // layoutControlItem_Mapa_Situacao
            // 
            this.layoutControlItem_Mapa_Situacao.Control = this.labelControl_Mapa;
            this.layoutControlItem_Mapa_Situacao.Location = new System.Drawing.Point(194, 48);
            this.layoutControlItem_Mapa_Situacao.Name = "layoutControlItem_Mapa_Situacao";
            this.layoutControlItem_Mapa_Situacao.Size = new System.Drawing.Size(330, 26);
            this.layoutControlItem_Mapa_Situacao.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 74);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(524, 12);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Quantidade;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(262, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(262, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(262, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Quantidade da OP de Destino:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEdit_Gerar_Programacao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(524, 24);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(262, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(262, 24);
            // 
            // frmOrdem_Producao_Dividir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 96);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmOrdem_Producao_Dividir";
            this.Text = "Dividir Ordem de Produção";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gerar_Programacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mapa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mapa_Situacao)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Gerar_Programacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mapa;
        private DevExpress.XtraEditors.LabelControl labelControl_Mapa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mapa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mapa_Situacao;

        #endregion
    }
}
