using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Cheques
{
    /// <summary>
    /// Conferência e confirmação da devolução de um cheque.
    ///
    /// Antes de confirmar, a tela mostra o que a devolução desfaz: cada operação com a data, a
    /// conta e o valor a estornar. O operador confere e confirma.
    ///
    /// Quando a devolução permite, oferece a conta do estorno (opcional); a coluna «Vai para a
    /// conta do estorno» do grid mostra as operações que podem ir para ela. O que impedir a
    /// devolução aparece abaixo do grid, com o botão de confirmar desabilitado.
    /// A data do estorno pode ser escolhida aqui. Depois de confirmar, DialogResult = OK.
    /// </summary>
    public partial class frmDevolucao_Cheque : DevExpress.XtraEditors.XtraForm
    {
        private Devolucao_Cheque myDevolucao;
        private string myPkey = string.Empty;

        public frmDevolucao_Cheque()
        {
            InitializeComponent();
        }

        /// <summary>
        /// pKey do cheque.
        /// </summary>
        public frmDevolucao_Cheque(string sPkey): this()
        {
            myPkey = sPkey;
            myDevolucao = new Devolucao_Cheque(Util.Sessao.Sessao_Atual);
            Inicializar_Componentes();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // The parameterless constructor, used by the designer, leaves myDevolucao null.
            // Loading only happens when the form was opened with a cheque pKey and is not in
            // design mode.
            if (Program.IsInDesignMode(this) || myDevolucao == null) return;
            Carregar();
        }

        private void Inicializar_Componentes()
        {
            // Devolver is the action behind the form's confirm button. It is the only path that
            // runs the return.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Devolver, true);
            //O operador escolhe uma conta do estorno ou nenhuma; a opção «Todos» não se aplica.
            caltarixFiltro_Conta_Estorno.CALTARIX_Permitir_Opcao_Todos = false;
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Operacoes, new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });
        }

        #region Mover

        private void Carregar()
        {
            CALTARIX.ConexaoSqlClient Conexao_Local = null;
            Exception erro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                Conexao_Local = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Conta_Estorno.CALTARIX_Carregar(Conexao_Local, Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente, null);
                myDevolucao.Conexao = Conexao_Local;
                erro = myDevolucao.Carregar(myPkey);
            }
            catch (Exception ex) { erro = ex; }
            finally
            {
                Util.Trabalho.Descansar();
                // The connection is closed only if it got as far as opening. A failure while it
                // was being created leaves it null or not open.
                if (Conexao_Local != null && Conexao_Local.Estado_Conexao == ConnectionState.Open) Conexao_Local.Fechar();
                // The connection belongs to this method alone. Clearing it keeps myDevolucao from
                // holding a closed connection between load, validation and the return, since each
                // one opens its own.
                myDevolucao.Conexao = null;
            }

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro, null);
                // Without a loaded cheque the screen has nothing to show or confirm, so any load
                // error closes it.
                Close();
                return;
            }

            Text = "Devolução do Cheque " + myDevolucao.Numero;

            //Onde o dinheiro do cheque está hoje: na custódia ou já fora dela. Isso governa os
            //textos e o desvio do estorno, abaixo.
            string Aviso_Movimento;
            // The check on the custody balance comes first. While the cheque is still in custody,
            // the custody text wins even if Permite_Conta_Estorno is true.
            if (myDevolucao.Saldo_Custodia > 0) Aviso_Movimento = "O cheque ainda está na custódia: o estorno sai da conta de cheques onde ele está.";
            else if (myDevolucao.Permite_Conta_Estorno) Aviso_Movimento = "O cheque já saiu da custódia. Os estornos marcados abaixo podem ir para a conta do estorno; com ela vazia, cada um volta para a conta original.";
            else Aviso_Movimento = string.Empty;

            labelControl_Cheque.Text = string.Format("Cheque {0}, banco {1}, agência {2}, {3}, {4:C2}",
                myDevolucao.Numero, myDevolucao.Banco_Codigo, myDevolucao.Agencia,
                myDevolucao.Emitente, myDevolucao.Valor)
                + (myDevolucao.Proprio ? " (emitido pela empresa)" : string.Empty)
                + (Aviso_Movimento.Length > 0 ? Environment.NewLine + Aviso_Movimento : string.Empty);

            gridControl_Operacoes.DataSource = myDevolucao.Operacoes;

            // Only the date part is used. The return date carries no time, and Devolver also takes
            // .Date.
            dateEdit_Data.DateTime = myDevolucao.Data.Date;

            //O campo de conta do estorno aparece só quando há o que desviar; a coluna «Vai para a
            //conta do estorno» do grid também.
            layoutControlItem_Conta_Estorno.Visibility = myDevolucao.Permite_Conta_Estorno ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Column and field are hidden together when the return cannot be redirected, so the
            // grid never marks operations for an account the user cannot choose.
            gridColumn_Conta_Estorno.Visible = myDevolucao.Permite_Conta_Estorno;

            //Reabrir com a conta do estorno já definida.
            if (myDevolucao.Permite_Conta_Estorno && myDevolucao.Conta_Estorno_ID != int.MinValue)
            {
                var Conta_Local = new clsConta_Bancaria(Util.Sessao.Sessao_Atual);
                Conta_Local.ID = myDevolucao.Conta_Estorno_ID;
                caltarixFiltro_Conta_Estorno.Conta_Bancaria = Conta_Local;
            }

            //O que impede a confirmação aparece abaixo do grid e desabilita o botão de confirmar.
            string Impedimento = myDevolucao.Impedimento;
            labelControl_Aviso.Text = Impedimento;
            layoutControlItem_Aviso.Visibility = string.IsNullOrWhiteSpace(Impedimento) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // Any impediment text blocks the return. The date becomes read-only, and the account
            // field and confirm button are disabled. Whitespace alone counts as no impediment.
            dateEdit_Data.Properties.ReadOnly = !string.IsNullOrWhiteSpace(Impedimento);
            caltarixFiltro_Conta_Estorno.Enabled = string.IsNullOrWhiteSpace(Impedimento);
            var myBotao_Confirmacao = this.CALTARIX_Pegar_Botao_Confirmacao();
            // The confirm button may be missing, so it is only touched when found.
            if (myBotao_Confirmacao != null) myBotao_Confirmacao.Enabled = string.IsNullOrWhiteSpace(Impedimento);
        }

        private void Devolver()
        {
            //Data escolhida pelo operador.
            myDevolucao.Data = dateEdit_Data.EditValue == null ? DateTime.MinValue : dateEdit_Data.DateTime.Date;

            //Conta do estorno escolhida pelo operador; sem conta, int.MinValue.
            var Conta_Local = caltarixFiltro_Conta_Estorno.Conta_Bancaria;
            // The same int.MinValue marker as on load means the reversals stay with their original
            // accounts.
            myDevolucao.Conta_Estorno_ID = Conta_Local == null ? int.MinValue : Conta_Local.ID;

            // Validation runs before the question. The user is never asked to confirm values that
            // the database would reject.
            if (!Conferir()) return;

            // Operations of type "R" or "P" are counted as the new receivables or payables the
            // return creates. For example, with 3 operations of which 1 is "R", the message reads
            // 3 reversals and 1 new title.
            int Qtd_Titulos = myDevolucao.Operacoes.Count(x => x.Tipo == "R" || x.Tipo == "P");

            string Mensagem = string.Format("Devolver o cheque {0}, de {1}, no valor de {2:C2}, em {3:dd/MM/yyyy}?", myDevolucao.Numero, myDevolucao.Emitente, myDevolucao.Valor, myDevolucao.Data) + Environment.NewLine
                            + string.Format("Serão feitos {0} lançamento(s) de estorno e {1} título(s) novo(s). A devolução não pode ser desfeita por aqui.", myDevolucao.Operacoes.Count, Qtd_Titulos);

            // Answering no leaves the form open with nothing saved.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Mensagem) != DialogResult.Yes) return;

            CALTARIX.ConexaoSqlClient Conexao_Local = null;
            Exception erro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                Conexao_Local = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myDevolucao.Conexao = Conexao_Local;
                erro = myDevolucao.Devolver();
            }
            catch (Exception ex) { erro = ex; }
            finally
            {
                Util.Trabalho.Descansar();
                if (Conexao_Local != null && Conexao_Local.Estado_Conexao == ConnectionState.Open) Conexao_Local.Fechar();
                myDevolucao.Conexao = null;
            }

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro, null);
                // After a failed return the form stays open, so the user can change the date or
                // account and confirm again.
                return;
            }

            //Os títulos gerados são exibidos ao operador.
            string Detalhe = myDevolucao.Titulos_Gerados.Count == 0 ? string.Empty : Environment.NewLine + "Títulos gerados:" + Environment.NewLine + string.Join(Environment.NewLine, myDevolucao.Titulos_Gerados);
            // Titulos_Gerados is filled by Devolver. When it is empty, only the short confirmation
            // is shown.
            Util.Mensagem.Exibir_Informacao("Cheque " + myDevolucao.Numero + " devolvido." + Detalhe);

            // DialogResult is OK only after Devolver has succeeded. Callers can rely on it to
            // refresh.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Valida no banco (Devolucao_Cheque.Validar) com conexão própria.
        /// </summary>
        private bool Conferir()
        {
            CALTARIX.ConexaoSqlClient Conexao_Local = null;
            Exception erro = null;
            try
            {
                // Validation uses a separate connection, closed again before Devolver opens its
                // own.
                Conexao_Local = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myDevolucao.Conexao = Conexao_Local;
                erro = myDevolucao.Validar();
            }
            catch (Exception ex) { erro = ex; }
            finally
            {
                if (Conexao_Local != null && Conexao_Local.Estado_Conexao == ConnectionState.Open) Conexao_Local.Fechar();
                myDevolucao.Conexao = null;
            }
            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro, null);
                return false;
            }
            return true;
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Objetos principais
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraEditors.LabelControl labelControl_Cheque;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cheque;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Operacoes;

        private DevExpress.XtraGrid.GridControl gridControl_Operacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Operacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Operacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Efeito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Estorno;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Devolucao;

        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Estorno;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Estorno;

        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
