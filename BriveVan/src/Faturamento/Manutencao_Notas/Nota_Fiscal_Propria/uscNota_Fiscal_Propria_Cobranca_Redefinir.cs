/*
 * Lets the user replace the collection installments of an own-issued invoice. It lists the current
 * duplicates that will be dropped and hosts an installment grid whose commands are forwarded to
 * the Parcelado object of a Redefinicao. Carregar must run first. Every recalculating grid event
 * goes through Executar, which commits the pending edit, attaches a fresh SQL connection, runs the
 * action and reloads grid and totals. The host calls Conferir as the final check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;
using static BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Duplicatas;
using BriveVan.Financeiro.Manutencao_Titulos.Comum;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Tela de redefinição de cobrança (duplicatas/parcelas) da nota própria.
    /// </summary>
    public class uscNota_Fiscal_Propria_Cobranca_Redefinir : XtraUserControl
    {
        /// <summary>
        /// Set by Carregar; every handler and Conferir read its Parcelado, so none of them may run
        /// before Carregar.
        /// </summary>
        private Redefinicao myRedefinicao;
        private uscTitulo_Parcelado_Parcelas uscParcelas;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Atuais;
        private DevExpress.XtraEditors.PanelControl panelControl_Parcelas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atuais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcelas;

        public uscNota_Fiscal_Propria_Cobranca_Redefinir()
        {
            InitializeComponent();
        }

        public Exception Carregar(Redefinicao objRedefinicao)
        {
            myRedefinicao = objRedefinicao;

            uscParcelas = new uscTitulo_Parcelado_Parcelas { Dock = DockStyle.Fill };
            panelControl_Parcelas.Controls.Add(uscParcelas);
            Exception retorno = uscParcelas.Configurar();
            // On a configuration failure the error is returned before any event is wired or data
            // is loaded, leaving an empty grid in the panel.
            if (retorno != null) return retorno;
            uscParcelas.Fixar_Emissao();

            // Each command reads the grid's current parameters at the moment the event fires, not
            // when it was wired.
            uscParcelas.Aplicar_Condicao += (s, e) => Executar(() => myRedefinicao.Parcelado.Parcelas_Por_Condicao(uscParcelas.Condicao_ID, uscParcelas.Ajuste_Dia_Util));
            uscParcelas.Dividir += (s, e) => Executar(() => myRedefinicao.Parcelado.Parcelas_Divididas(uscParcelas.Quantidade, uscParcelas.Primeiro_Vencimento, uscParcelas.Intervalo, uscParcelas.Unidade_Intervalo, uscParcelas.Ajuste_Dia_Util));
            uscParcelas.Nova_Linha += (s, e) => Executar(() => myRedefinicao.Parcelado.Adicionar_Parcela());
            uscParcelas.Excluir_Linha += (s, e) => Executar(() => myRedefinicao.Parcelado.Remover_Parcela(uscParcelas.Parcela_Focada));
            uscParcelas.Data_Alterada += (s, e) => Executar(() => myRedefinicao.Parcelado.Atualizar());
            // A value edit only refreshes the display and totals; it opens no connection and does
            // not reload the installment list.
            uscParcelas.Valor_Alterado += (s, e) => Mostrar();

            memoEdit_Atuais.Text = string.Join(Environment.NewLine, myRedefinicao.Atuais)
                + Environment.NewLine + string.Format("Total das duplicatas atuais: {0:N2}. Total da nota: {1:N2}.", myRedefinicao.Total_Atuais, myRedefinicao.Total);

            // The default first due date is one month after emission; for an emission on 31
            // January, AddMonths yields the last day of February.
            uscParcelas.Sugerir_Primeiro_Vencimento(myRedefinicao.Emissao.AddMonths(1));
            uscParcelas.Carregar(myRedefinicao.Parcelado.Parcelas);

            Mostrar();
            return null;
        }

        private void Executar(Func<Exception> Acao)
        {
            Exception retorno = null;
            ConexaoSqlClient conexao = null;

            try
            {
                // Entra o que estava sendo editado na grade antes de recalcular.
                uscParcelas.Confirmar_Edicao();

                // Set to false before every action, as in Conferir, so Parcelado always runs with
                // this flag off on this screen.
                myRedefinicao.Parcelado.Emissao_Acompanha = false;

                // Each action gets its own connection, closed below only if it ended up open.
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myRedefinicao.Parcelado.Conexao = conexao;

                retorno = Acao();
            }
            catch (Exception ex)
            {
                retorno = ex;
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                {
                    conexao.Fechar();
                }
            }

            // The grid is reloaded and totals redrawn even when the action failed, so the screen
            // shows the state Parcelado was left in before the error is reported.
            uscParcelas.Carregar(myRedefinicao.Parcelado.Parcelas);
            Mostrar();

            if (retorno != null) UtilNota_Fiscal_Propria.Tratar_Retorno(retorno);
        }

        private void Mostrar()
        {
            uscParcelas.Atualizar();
            uscParcelas.Mostrar_Totais(myRedefinicao.Parcelado.Total_Lancado, myRedefinicao.Parcelado.Total_Pendente);
        }

        /// <summary>
        /// Returns an empty string when Parcelado.Validar reports no error, otherwise that error's
        /// message for the host to display.
        /// </summary>
        public string Conferir()
        {
            // Entra o que estava sendo editado na grade antes de validar.
            uscParcelas.Confirmar_Edicao();
            myRedefinicao.Parcelado.Emissao_Acompanha = false;

            Exception retorno = myRedefinicao.Parcelado.Validar();
            return retorno == null ? string.Empty : retorno.Message;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            memoEdit_Atuais = new DevExpress.XtraEditors.MemoEdit();
            panelControl_Parcelas = new DevExpress.XtraEditors.PanelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Atuais = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Atuais.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Parcelas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Atuais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Parcelas).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(memoEdit_Atuais);
            layoutControl1.Controls.Add(panelControl_Parcelas);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(960, 500);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_Atuais
            // 
            memoEdit_Atuais.Location = new Point(2, 18);
            memoEdit_Atuais.Name = "memoEdit_Atuais";
            memoEdit_Atuais.Properties.ReadOnly = true;
            memoEdit_Atuais.Size = new Size(956, 80);
            memoEdit_Atuais.StyleController = layoutControl1;
            memoEdit_Atuais.TabIndex = 4;
            memoEdit_Atuais.TabStop = false;
            // 
            // panelControl_Parcelas
            // 
            panelControl_Parcelas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Parcelas.Location = new Point(2, 102);
            panelControl_Parcelas.Name = "panelControl_Parcelas";
            panelControl_Parcelas.Size = new Size(956, 396);
            panelControl_Parcelas.TabIndex = 5;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Atuais, layoutControlItem_Parcelas });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(960, 500);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Atuais
            // 
            layoutControlItem_Atuais.Control = memoEdit_Atuais;
            layoutControlItem_Atuais.Location = new Point(0, 0);
            layoutControlItem_Atuais.Name = "layoutControlItem_Atuais";
            layoutControlItem_Atuais.Size = new Size(960, 100);
            layoutControlItem_Atuais.Text = "Duplicatas atuais, que serão excluídas:";
            layoutControlItem_Atuais.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem_Parcelas
            // 
            layoutControlItem_Parcelas.Control = panelControl_Parcelas;
            layoutControlItem_Parcelas.Location = new Point(0, 100);
            layoutControlItem_Parcelas.Name = "layoutControlItem_Parcelas";
            layoutControlItem_Parcelas.Size = new Size(960, 400);
            layoutControlItem_Parcelas.TextSize = new Size(0, 0);
            layoutControlItem_Parcelas.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Cobranca_Redefinir
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Cobranca_Redefinir";
            Size = new Size(960, 500);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)memoEdit_Atuais.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Parcelas).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Atuais).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Parcelas).EndInit();
            ResumeLayout(false);
        }
    }
}
