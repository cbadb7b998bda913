// Written from its callers (frmRota_Fabricacao and uscFicha_Tecnica_Rota_Detalhe): the dialog for one operation of a
// manufacturing route; no part holds it. The callers fill its values before showing it (edit) or only the suggested
// sequence (new) and read them back when it closes with OK: operation, equipment, sequence, priority, production,
// setup and idle times, fabrication guidance and the "ignore work centre" flag.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Producao
{
    public class frmRota_Fabricacao_Item : XtraForm
    {
        /// <summary>
        /// The operation and equipment lookups hold the chosen objects themselves. The
        /// Operacao_Fabril and Equipamento properties read and write straight through them, so this
        /// form keeps no copy of its own.
        /// </summary>
        private readonly CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit filtro_Operacao = new CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit();
        private readonly CALTARIXFiltro_Equipamento_searchLookUpEdit filtro_Equipamento = new CALTARIXFiltro_Equipamento_searchLookUpEdit();
        private readonly SpinEdit spinEdit_Sequencia = new SpinEdit();
        private readonly SpinEdit spinEdit_Prioridade = new SpinEdit();
        private readonly SpinEdit spinEdit_Tempo_Producao = new SpinEdit();
        private readonly SpinEdit spinEdit_Tempo_Setup = new SpinEdit();
        private readonly SpinEdit spinEdit_Tempo_Ociosidade = new SpinEdit();
        private readonly MemoEdit memoEdit_Orientacoes = new MemoEdit();
        private readonly CheckEdit checkEdit_Ignorar_Centro_Trabalho = new CheckEdit { Text = "Ignorar centro de trabalho" };

        #region Propriedades

        /// <summary>
        /// Every property passes straight through to its editor. Values a caller sets before
        /// showing the dialog are what the user sees, and after an OK close the getters return
        /// whatever the editors then hold.
        /// </summary>
        public clsOperacao_Fabril Operacao_Fabril { get => filtro_Operacao.Operacao_Fabril; set => filtro_Operacao.Operacao_Fabril = value; }
        public clsEquipamento Equipamento { get => filtro_Equipamento.Equipamento; set => filtro_Equipamento.Equipamento = value; }
        /// <summary>
        /// A cleared spin edit gives a null EditValue, and the ?? 0 fallback makes the getter
        /// return 0 instead of failing. Convert.ToInt32 rounds a decimal value to the nearest even
        /// integer, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public int Sequencia { get => Convert.ToInt32(spinEdit_Sequencia.EditValue ?? 0); set => spinEdit_Sequencia.EditValue = value; }
        public int Prioridade { get => Convert.ToInt32(spinEdit_Prioridade.EditValue ?? 0); set => spinEdit_Prioridade.EditValue = value; }
        /// <summary>
        /// The same null fallback applies to the three time fields. 0M keeps the fallback a
        /// decimal, as the spin edits hold decimals.
        /// </summary>
        public decimal Tempo_Producao { get => Convert.ToDecimal(spinEdit_Tempo_Producao.EditValue ?? 0M); set => spinEdit_Tempo_Producao.EditValue = value; }
        public decimal Tempo_Setup { get => Convert.ToDecimal(spinEdit_Tempo_Setup.EditValue ?? 0M); set => spinEdit_Tempo_Setup.EditValue = value; }
        public decimal Tempo_Ociosidade { get => Convert.ToDecimal(spinEdit_Tempo_Ociosidade.EditValue ?? 0M); set => spinEdit_Tempo_Ociosidade.EditValue = value; }
        /// <summary>
        /// The getter never returns null, so callers can store the text without a null check.
        /// </summary>
        public string Orientacoes_Fabricacao { get => memoEdit_Orientacoes.Text ?? string.Empty; set => memoEdit_Orientacoes.Text = value; }
        public bool Ignorar_Centro_Trabalho { get => checkEdit_Ignorar_Centro_Trabalho.Checked; set => checkEdit_Ignorar_Centro_Trabalho.Checked = value; }

        #endregion

        public frmRota_Fabricacao_Item()
        {
            Text = "Operação da Rota";
            Width = 540;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;

            // There are two columns: a fixed 150-pixel column for the labels and a column that
            // takes all the remaining width for the editors.
            TableLayoutPanel campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo(campos, "Operação", filtro_Operacao);
            Adicionar_Campo(campos, "Equipamento", filtro_Equipamento);
            Adicionar_Campo(campos, "Sequência", spinEdit_Sequencia);
            Adicionar_Campo(campos, "Prioridade", spinEdit_Prioridade);
            Adicionar_Campo(campos, "Tempo de Produção", spinEdit_Tempo_Producao);
            Adicionar_Campo(campos, "Tempo de Setup", spinEdit_Tempo_Setup);
            Adicionar_Campo(campos, "Tempo de Ociosidade", spinEdit_Tempo_Ociosidade);
            Adicionar_Campo(campos, "Orientações", memoEdit_Orientacoes);
            // The empty label keeps the check box in the editor column, lined up with the fields
            // above it.
            Adicionar_Campo(campos, string.Empty, checkEdit_Ignorar_Centro_Trabalho);
            memoEdit_Orientacoes.Height = 80;
            // All five numbers share the range 0 to 999999 and start at 0M. A caller that sets a
            // property after construction replaces this 0.
            foreach (SpinEdit spin in new[] { spinEdit_Sequencia, spinEdit_Prioridade, spinEdit_Tempo_Producao, spinEdit_Tempo_Setup, spinEdit_Tempo_Ociosidade })
            {
                spin.Properties.MinValue = 0;
                spin.Properties.MaxValue = 999999;
                spin.EditValue = 0M;
            }
            Controls.Add(campos);

            // Confirmar is handed over together with eTP_Conf.Ok. Confirmar sets DialogResult.OK
            // itself, so the callers see OK only once its checks pass.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);

            // One connection fills both lookups. If it fails, the error is reported and the dialog
            // still opens with whatever lists were loaded. The finally block closes the connection
            // only if it was created.
            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                filtro_Operacao.CALTARIX_Carregar(conexao);
                filtro_Equipamento.CALTARIX_Carregar(conexao);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                conexao?.Fechar();
            }
        }

        private static void Adicionar_Campo(TableLayoutPanel campos, string sRotulo, Control controle)
        {
            // RowCount++ returns the old count, so the first call places its field in row 0, the
            // next in row 1, and so on. The call order in the constructor is therefore the order
            // on screen.
            int iLinha = campos.RowCount++;
            campos.Controls.Add(new LabelControl { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left }, 0, iLinha);
            controle.Dock = DockStyle.Fill;
            campos.Controls.Add(controle, 1, iLinha);
        }

        /// <summary>Both the operation and the equipment must be chosen; then the dialog closes with OK.</summary>
        private void Confirmar()
        {
            // Either null or an ID of int.MinValue counts as no operation chosen.
            if (Operacao_Fabril == null || Operacao_Fabril.ID == int.MinValue)
            {
                Util.Mensagem.Exibir_Aviso("Informe a operação.");
                return;
            }
            // The equipment key is a string, and a blank or whitespace key counts as not chosen.
            // The operation is checked first, so only one warning shows at a time and the dialog
            // stays open.
            if (Equipamento == null || string.IsNullOrWhiteSpace(Equipamento.ID))
            {
                Util.Mensagem.Exibir_Aviso("Informe o equipamento.");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
