/*
 * Lets the user cancel quantities of a vale's pending items. Carregar loads a Vale_Cancelamento on
 * a short-lived connection and hands it to the items control. Processar, bound to the confirmation
 * button, reads the grid rows, checks permission, asks for confirmation and calls Cancelar on a
 * new connection. Both methods share myCancelamento, so Carregar must return true before the form
 * is shown. On success the form closes with DialogResult.OK, which frmVale_Detalhe uses to reload.
 */
using CALTARIX;
using BriveVan;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento.Vale;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Vale
{
    // TELA DE CANCELAMENTO DE ITENS DO VALE. APENAS OS ITENS COM SALDO PENDENTE ABREM NA GRID; O USUÁRIO INFORMA A
    // QUANTIDADE A CANCELAR.
    public class frmVale_Cancelamento : XtraForm
    {
        private uscVale_Cancelamento_Itens myUscItens = new uscVale_Cancelamento_Itens();
        /// <summary>
        /// Set by Carregar and reused by Processar, which gives it a new connection because the one
        /// used for loading is already closed.
        /// </summary>
        private Vale_Cancelamento myCancelamento;
        private IContainer components;
        private PanelControl panelControl_Itens;

        public frmVale_Cancelamento()
        {
            InitializeComponent();
            // Binds the confirmation button to Processar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Processar, true);
            myUscItens.Dock = DockStyle.Fill;
            panelControl_Itens.Controls.Add(myUscItens);
        }

        /// <summary>
        /// Returns false after showing the error or an information message when loading fails or no
        /// item is pending; the caller must not show the form in that case.
        /// </summary>
        public bool Carregar(string sVale_Pkey, string sItem_Unico_Pkey = "")
        {
            ConexaoSqlClient myConexao = null;
            Exception myErro = null;
            try
            {
                Util.Trabalho.Iniciar();
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCancelamento = new Vale_Cancelamento(Util.Sessao.Sessao_Atual, myConexao);
                myErro = myCancelamento.Carregar(sVale_Pkey, sItem_Unico_Pkey);
            }
            catch (Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                // The connection is null when its constructor threw, and it is closed only while
                // open.
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    myConexao.Fechar();
                Util.Trabalho.Descansar();
            }
            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro);
                return false;
            }
            // A vale with no pending item is reported here rather than opening an empty grid.
            if (myCancelamento.Itens.Count == 0)
            {
                Util.Mensagem.Exibir_Informacao("O vale " + myCancelamento.Codigo + " não tem item pendente para cancelar.");
                return false;
            }
            this.Text = "Cancelar Vale " + myCancelamento.Codigo + " - " + myCancelamento.Cliente;
            myUscItens.Carregar(myCancelamento);
            return true;
        }

        private void Processar()
        {
            var listItens = myUscItens.Pegar_Itens();
            // Only rows with a positive GridCol_Cancelar count as selected; this filtered list
            // feeds the empty check and the confirmation text.
            var listCancelar = listItens.Where(x => x.GridCol_Cancelar > 0).ToList();
            if (listCancelar.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe a quantidade a cancelar de ao menos um item.");
                return;
            }

            // Identifies this method to the permission check and to Cancelar.
            var sClasse = this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
            var en = new clsRestricoes();
            en.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_VALE_CANCELAR");
            // Needs the DRTV_VALE_CANCELAR edit permission; if Validar returns false, nothing is
            // cancelled.
            if (!en.Validar(myCancelamento.Codigo, myCancelamento.Pkey, sClasse, myCancelamento.Cliente)) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Montar_Confirmacao(listCancelar)) != System.Windows.Forms.DialogResult.Yes) return;

            ConexaoSqlClient myConexao = null;
            Exception myErro = null;
            List<Vale_Cancelamento.Item_Cancelado> listCancelados = null;
            try
            {
                Util.Trabalho.Iniciar();
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCancelamento.Conexao = myConexao;
                // Receives the full grid list, not listCancelar. listCancelados returns the items
                // Cancelar actually processed, and the toast counts them.
                myErro = myCancelamento.Cancelar(listItens, sClasse, out listCancelados);
            }
            catch (Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    myConexao.Fechar();
            }
            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro);
                return;
            }
            this.CALTARIX_Exibir_Toast(string.Format("Vale {0}: {1} item(ns) cancelado(s).", myCancelamento.Codigo, listCancelados.Count), 2);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Builds the yes/no text with the vale, the item count and the summed
        /// GridCol_Valor_Cancelar formatted as pt-BR currency; for example, 12.5 becomes "R$
        /// 12,50".
        /// </summary>
        private string Montar_Confirmacao(List<Vale_Cancelamento_Item> listCancelar)
        {
            var ciPortugues = CultureInfo.GetCultureInfo("pt-BR");
            var sb = new StringBuilder();
            sb.AppendLine("Vale " + myCancelamento.Codigo + " - " + myCancelamento.Cliente);
            sb.AppendLine(string.Format("{0} item(ns) a cancelar, valor de {1}.", listCancelar.Count, listCancelar.Sum(x => x.GridCol_Valor_Cancelar).ToString("C2", ciPortugues)));

            // Items with Volta_Estoque false are listed by sequence and product, warning that only
            // their quantity is marked cancelled and no stock is returned.
            var listVende = listCancelar.Where(x => !x.Volta_Estoque).ToList();
            if (listVende.Count > 0)
            {
                sb.AppendLine();
                sb.AppendLine("Atenção: estes itens não voltam ao estoque, porque não houve saída de estoque na emissão do vale. Só a quantidade será marcada como cancelada:");
                foreach (var x in listVende)
                    sb.AppendLine(string.Format("• Item {0} - {1} - {2}", x.GridCol_Sequencia, x.GridCol_Produto_Codigo, x.GridCol_Produto));
            }
            sb.AppendLine();
            sb.AppendLine("O cancelamento não pode ser desfeito.");
            sb.AppendLine();
            sb.Append("Confirma o cancelamento?");
            return sb.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panelControl_Itens = new PanelControl();
            ((System.ComponentModel.ISupportInitialize)panelControl_Itens).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Itens
            // 
            panelControl_Itens.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Itens.Dock = DockStyle.Fill;
            panelControl_Itens.Location = new System.Drawing.Point(0, 0);
            panelControl_Itens.Name = "panelControl_Itens";
            panelControl_Itens.Size = new System.Drawing.Size(904, 401);
            panelControl_Itens.TabIndex = 0;
            // 
            // frmVale_Cancelamento
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(904, 401);
            Controls.Add(panelControl_Itens);
            Name = "frmVale_Cancelamento";
            Text = "Cancelar Vale";
            ((System.ComponentModel.ISupportInitialize)panelControl_Itens).EndInit();
            ResumeLayout(false);
        }
    }
}
