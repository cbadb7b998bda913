/*
 * Runs a dialog that builds a parcelled title, either receivable or payable, from a header control
 * and an installment grid, then saves all its installments as one lot. A single Titulo_Parcelado
 * instance holds every piece of state, and the two user controls only show it or write into it.
 * Each grid or header event goes through Executar: it commits the pending grid edit, copies the
 * header into the model, runs the action on a fresh connection, then reloads the grid and totals.
 * Novo must succeed before the form is shown, and Abrir enforces that after a permission check.
 * Gerar validates, asks for confirmation, saves and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Titulo_Parcelado;
using static BriveVan.Util;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    public class frmTitulo_Parcelado : XtraForm
    {
        private uscTitulo_Parcelado_Cabecalho uscCabecalho;
        private uscTitulo_Parcelado_Parcelas uscParcelas;

        /// <summary>
        /// The only copy of the title and its installments; every handler below reads from or
        /// writes to this object.
        /// </summary>
        private Titulo_Parcelado myParcelado = new Titulo_Parcelado(Sessao.Sessao_Atual);
        /// <summary>
        /// Emission date last applied to the installments, kept so Cabecalho_Alterado can tell an
        /// emission change from other header edits; MinValue until Novo sets it.
        /// </summary>
        private DateTime myUltima_Emissao = DateTime.MinValue;

        /// <summary>
        /// Passes through the lot number held by myParcelado, the same value Gerar reports in its
        /// message after saving.
        /// </summary>
        public int Lote { get { return myParcelado.Lote; } }

        public frmTitulo_Parcelado()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Focus is set on Shown rather than here because the controls are not yet visible
            // while the constructor runs.
            Shown += (s, e) => uscCabecalho.Focar();
        }

        private void Inicializar_Componentes()
        {
            uscCabecalho = new uscTitulo_Parcelado_Cabecalho { Dock = DockStyle.Fill };
            panelControl_Cabecalho.Controls.Add(uscCabecalho);

            uscParcelas = new uscTitulo_Parcelado_Parcelas { Dock = DockStyle.Fill };
            panelControl_Parcelas.Controls.Add(uscParcelas);

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                ExtXtraForm.eTP_Des.Cancelar, Cancelar,
                ExtXtraForm.eTP_Conf.Ok, Gerar);

            // Header edits go through Cabecalho_Alterado, which chooses between reapplying
            // emission dates and a plain recalculation.
            uscCabecalho.Cabecalho_Alterado += (s, e) => Executar(Cabecalho_Alterado);

            // Grid commands are wrapped in Executar so the model holds the committed grid values
            // and current header fields before the action runs.
            uscParcelas.Aplicar_Condicao += (s, e) => Executar(() =>
                myParcelado.Parcelas_Por_Condicao(uscParcelas.Condicao_ID, uscParcelas.Ajuste_Dia_Util));

            uscParcelas.Dividir += (s, e) => Executar(() =>
                myParcelado.Parcelas_Divididas(uscParcelas.Quantidade, uscParcelas.Primeiro_Vencimento,
                    uscParcelas.Intervalo, uscParcelas.Unidade_Intervalo, uscParcelas.Ajuste_Dia_Util));

            uscParcelas.Nova_Linha += (s, e) => Executar(myParcelado.Adicionar_Parcela);
            uscParcelas.Excluir_Linha += (s, e) => Executar(() => myParcelado.Remover_Parcela(uscParcelas.Parcela_Focada));
            uscParcelas.Emissao_Alterada += (s, e) => Executar(myParcelado.Aplicar_Emissoes);
            uscParcelas.Data_Alterada += (s, e) => Executar(myParcelado.Atualizar);
            // A value edit only redraws totals and legends; it opens no connection and does not
            // reload the grid.
            uscParcelas.Valor_Alterado += (s, e) => Mostrar();
        }

        /// <summary>
        /// Returns false without showing the form when the directive refuses or Novo fails. It
        /// returns true only on DialogResult.OK, which in this form only Gerar sets. The using
        /// block disposes the form after the modal loop ends.
        /// </summary>
        public static bool Abrir(IWin32Window owner, eNatureza_Titulo Natureza, string sChamador)
        {
            if (!Diretiva_Titulo_Novo.Permitir(Natureza, sChamador))
            {
                return false;
            }

            using (frmTitulo_Parcelado frm = new frmTitulo_Parcelado())
            {
                if (!frm.Novo(Natureza))
                {
                    return false;
                }

                return frm.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Loads defaults for the given nature under the busy indicator, then configures the header
        /// and then the grid, each step running only if the previous one produced no error.
        /// Exceptions are folded into the same error path, and Descansar runs on both outcomes
        /// before any error is shown.
        /// </summary>
        public bool Novo(eNatureza_Titulo Natureza)
        {
            Exception Erro = null;
            ConexaoSqlClient conexao = null;

            try
            {
                Trabalho.Iniciar();
                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                myParcelado.Conexao = conexao;
                Erro = myParcelado.Novo(Natureza);
            }
            catch (Exception exc)
            {
                Erro = exc;
            }
            finally
            {
                // The connection is closed in finally, so it is released even when Novo throws.
                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    conexao.Fechar();
                }
            }

            if (Erro == null)
            {
                Erro = uscCabecalho.Configurar(Natureza, false);
            }

            if (Erro == null)
            {
                Erro = uscParcelas.Configurar();
            }

            Trabalho.Descansar();

            if (Erro != null)
            {
                Erros.Processar_Erro(Erro);
                return false;
            }

            Text = Natureza == eNatureza_Titulo.Receber ? "Título Parcelado a Receber" : "Título Parcelado a Pagar";
            // Sets the baseline that Cabecalho_Alterado compares against, so the first header
            // event does not count as an emission change.
            myUltima_Emissao = myParcelado.Emissao;

            uscCabecalho.Novo(myParcelado.Emissao);
            // AddMonths keeps the day when it can and clamps it otherwise: an emission on 15/01
            // suggests 15/02, and 31/01 suggests the last day of February.
            uscParcelas.Sugerir_Primeiro_Vencimento(myParcelado.Emissao.AddMonths(1));
            uscParcelas.Carregar(myParcelado.Parcelas);
            Mostrar();
            return true;
        }

        /// <summary>
        /// Confirmar_Edicao must come first; otherwise a cell still being edited would be missing
        /// from the model when Ler and the action run. The grid is reloaded and redrawn even after
        /// an error, so it always shows the state the action left.
        /// </summary>
        private void Executar(Func<Exception> Acao)
        {
            Exception Erro = null;
            ConexaoSqlClient conexao = null;

            try
            {
                uscParcelas.Confirmar_Edicao();
                uscCabecalho.Ler(myParcelado);
                myParcelado.Emissao_Acompanha = uscParcelas.Emissao_Acompanha;

                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                myParcelado.Conexao = conexao;
                Erro = Acao();
            }
            catch (Exception exc)
            {
                Erro = exc;
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    conexao.Fechar();
                }
            }

            uscParcelas.Carregar(myParcelado.Parcelas);
            Mostrar();

            if (Erro != null)
            {
                Erros.Processar_Erro(Erro);
            }
        }

        /// <summary>
        /// Compares only the date part, so a change to the time alone falls through to Atualizar.
        /// For example, changing 10/03 to 12/03 updates the baseline and reapplies the emissions to
        /// the installments.
        /// </summary>
        private Exception Cabecalho_Alterado()
        {
            if (myParcelado.Emissao.Date != myUltima_Emissao.Date)
            {
                myUltima_Emissao = myParcelado.Emissao;
                return myParcelado.Aplicar_Emissoes();
            }
            return myParcelado.Atualizar();
        }
        private void Mostrar()
        {
            uscParcelas.Atualizar();
            uscParcelas.Mostrar_Totais(myParcelado.Total_Lancado, myParcelado.Total_Pendente);
            uscCabecalho.Total_Parcelas_Legendas = myParcelado.Parcelas.Count;
            // Legend reference date: the first installment's emission when set, otherwise the
            // header emission, otherwise today.
            uscCabecalho.Data_Referencia_Legendas = myParcelado.Parcelas.Count > 0 && myParcelado.Parcelas[0].Emissao != DateTime.MinValue
                ? myParcelado.Parcelas[0].Emissao
                : (myParcelado.Emissao != DateTime.MinValue ? myParcelado.Emissao : DateTime.Today);
        }
        /// <summary>
        /// Builds the summary from a single pass that finds the earliest and latest due dates.
        /// Gerar calls this only after Validar has returned no error.
        /// </summary>
        private bool Confirmar()
        {
            string sNatureza = myParcelado.Natureza == eNatureza_Titulo.Receber ? "a receber" : "a pagar";
            string sParticipante = myParcelado.Natureza == eNatureza_Titulo.Receber ? "Cliente" : "Fornecedor";
            DateTime MenorVencimento = DateTime.MaxValue;
            DateTime MaiorVencimento = DateTime.MinValue;
            foreach (Titulo_Parcelado_Parcela parcela in myParcelado.Parcelas)
            {
                if (parcela.Vencimento < MenorVencimento)
                {
                    MenorVencimento = parcela.Vencimento;
                }
                if (parcela.Vencimento > MaiorVencimento)
                {
                    MaiorVencimento = parcela.Vencimento;
                }
            }
            // C2 formats the total as currency in the current culture; the document number is
            // taken from the first installment.
            string Pergunta = string.Format("{0} títulos {1} serão gerados no total de {2:C2}, ",
                myParcelado.Parcelas.Count, sNatureza, myParcelado.Valor_Total) +
                string.Format("com vencimentos de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}. {2} {3}, ",
                MenorVencimento, MaiorVencimento, sParticipante, Nome_Participante()) +
                "documento " + myParcelado.Parcelas[0].Documento + ". " +
                "Depois de gerados, cada título é alterado ou excluído pela Manutenção de Títulos.";
            CALTARIXFormularios frm = new CALTARIXFormularios();
            return frm.CALTARIX_Exibir_Confirmacao_Critica(Text, Pergunta);
        }

        /// <summary>
        /// Uses the client or supplier company name according to the nature, with the
        /// null-conditional covering an unset participant. When that name is blank, it falls back
        /// to the trimmed participant ID.
        /// </summary>
        private string Nome_Participante()
        {
            string Nome = myParcelado.Natureza == eNatureza_Titulo.Receber
                ? myParcelado.Modelo_Receber.Cliente?.Razao_Social
                : myParcelado.Modelo_Pagar.Fornecedor?.Razao_Social;
            return !string.IsNullOrWhiteSpace(Nome)
                ? Nome.Trim()
                : myParcelado.Participante_ID.Trim();
        }
        private void Cancelar()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Repeats the same synchronisation steps as Executar, then validates before asking for
        /// confirmation so the user is never asked about data that will be rejected. Gravar
        /// receives the form's Name.
        /// </summary>
        private void Gerar()
        {
            uscParcelas.Confirmar_Edicao();
            uscCabecalho.Ler(myParcelado);
            myParcelado.Emissao_Acompanha = uscParcelas.Emissao_Acompanha;

            Exception Erro = myParcelado.Validar();
            if (Erro != null)
            {
                Erros.Processar_Erro(Erro);
                return;
            }

            if (!Confirmar())
            {
                return;
            }

            ConexaoSqlClient conexao = null;

            try
            {
                Trabalho.Iniciar();
                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                myParcelado.Conexao = conexao;
                Erro = myParcelado.Gravar(Name);
            }
            catch (Exception exc)
            {
                Erro = exc;
            }
            finally
            {
                // Descansar sits in finally so the busy indicator stops even if Gravar throws.
                Trabalho.Descansar();
                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    conexao.Fechar();
                }
            }

            if (Erro != null)
            {
                Erros.Processar_Erro(Erro);
                return;
            }

            // Reports how many IDs were generated and the lot they share, then sets OK, which
            // makes Abrir return true.
            this.CALTARIX_Exibir_Toast(string.Format("{0} título(s) gerado(s) no lote {1}.",
                myParcelado.IDs_Gerados.Count, myParcelado.Lote));
            DialogResult = DialogResult.OK;
            Close();
        }

        //--------------------------------------- Designer generated -------
        private IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private PanelControl panelControl_Cabecalho;
        private PanelControl panelControl_Parcelas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Parcelas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cabecalho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcelas;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header item is fixed at 248 pixels high by equal custom minimum and maximum heights,
        /// and the Parcelas group takes the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            panelControl_Cabecalho = new DevExpress.XtraEditors.PanelControl();
            panelControl_Parcelas = new DevExpress.XtraEditors.PanelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Cabecalho = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Parcelas = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Cabecalho).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Parcelas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cabecalho).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Parcelas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Parcelas).BeginInit();
            SuspendLayout();
            //
            // layoutControl1
            //
            layoutControl1.Controls.Add(panelControl_Cabecalho);
            layoutControl1.Controls.Add(panelControl_Parcelas);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(980, 572);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            //
            // panelControl_Cabecalho
            //
            panelControl_Cabecalho.BorderStyle = BorderStyles.NoBorder;
            panelControl_Cabecalho.Location = new Point(4, 4);
            panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            panelControl_Cabecalho.Size = new Size(972, 300);
            panelControl_Cabecalho.TabIndex = 0;
            //
            // panelControl_Parcelas
            //
            panelControl_Parcelas.BorderStyle = BorderStyles.NoBorder;
            panelControl_Parcelas.Location = new Point(7, 332);
            panelControl_Parcelas.Name = "panelControl_Parcelas";
            panelControl_Parcelas.Size = new Size(966, 289);
            panelControl_Parcelas.TabIndex = 1;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Cabecalho, layoutControlGroup_Parcelas });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new Size(980, 572);
            Root.TextVisible = false;
            //
            // layoutControlItem_Cabecalho
            //
            layoutControlItem_Cabecalho.Control = panelControl_Cabecalho;
            layoutControlItem_Cabecalho.Location = new Point(0, 0);
            layoutControlItem_Cabecalho.MaxSize = new Size(0, 248);
            layoutControlItem_Cabecalho.MinSize = new Size(104, 248);
            layoutControlItem_Cabecalho.Name = "layoutControlItem_Cabecalho";
            layoutControlItem_Cabecalho.Size = new Size(976, 248);
            layoutControlItem_Cabecalho.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Cabecalho.TextVisible = false;
            //
            // layoutControlGroup_Parcelas
            //
            layoutControlGroup_Parcelas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Parcelas });
            layoutControlGroup_Parcelas.Location = new Point(0, 248);
            layoutControlGroup_Parcelas.Name = "layoutControlGroup_Parcelas";
            layoutControlGroup_Parcelas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Parcelas.Size = new Size(976, 320);
            layoutControlGroup_Parcelas.Text = "Parcelas";
            //
            // layoutControlItem_Parcelas
            //
            layoutControlItem_Parcelas.Control = panelControl_Parcelas;
            layoutControlItem_Parcelas.Location = new Point(0, 0);
            layoutControlItem_Parcelas.Name = "layoutControlItem_Parcelas";
            layoutControlItem_Parcelas.Size = new Size(970, 293);
            layoutControlItem_Parcelas.TextVisible = false;
            //
            // frmTitulo_Parcelado
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(980, 572);
            Controls.Add(layoutControl1);
            Name = "frmTitulo_Parcelado";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Título Parcelado";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Cabecalho).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Parcelas).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cabecalho).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Parcelas).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Parcelas).EndInit();
            ResumeLayout(false);
        }
    }
}
