// Written from its callers (uscFicha_Circulante_Rotas_Ficha and uscOP_Atribuir_Rota): the dialog that asks for one new
// operation of a production order's route; no part holds it. It lists the operations and the equipment, takes the
// production and setup times and the fabrication note, and hands them back when the user confirms.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_OP.Ficha_Circulante
{
    public class frmFicha_Circulante_Nova_Operacao : XtraForm
    {
        /// <summary>
        /// Lookups for the operation and the equipment. Confirmar copies their current selection
        /// into Operacao_Fabril and Equipamento, so those two properties stay null until Confirmar
        /// has run at least once.
        /// </summary>
        private readonly CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit filtro_Operacao = new CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit();
        private readonly CALTARIXFiltro_Equipamento_searchLookUpEdit filtro_Equipamento = new CALTARIXFiltro_Equipamento_searchLookUpEdit();
        private readonly SpinEdit spinEdit_Tempo_Producao = new SpinEdit();
        private readonly SpinEdit spinEdit_Tempo_Setup = new SpinEdit();
        private readonly MemoEdit memoEdit_Orientacao = new MemoEdit();

        #region Propriedades

        public clsOperacao_Fabril Operacao_Fabril { get; private set; }
        public clsEquipamento Equipamento { get; private set; }
        /// <summary>
        /// The times are read live from the spin editors rather than stored, so they show what is
        /// in the editor when read. A null EditValue yields 0.
        /// </summary>
        public decimal Tempo_Producao => Convert.ToDecimal(spinEdit_Tempo_Producao.EditValue ?? 0M);
        public decimal Tempo_Setup => Convert.ToDecimal(spinEdit_Tempo_Setup.EditValue ?? 0M);
        /// <summary>
        /// A null text becomes an empty string, so callers never receive null here.
        /// </summary>
        public string Orientacao_Fabricacao => memoEdit_Orientacao.Text ?? string.Empty;

        #endregion

        public frmFicha_Circulante_Nova_Operacao()
        {
            Text = "Nova Operação";
            Width = 520;
            Height = 330;
            StartPosition = FormStartPosition.CenterParent;

            // The layout has two columns: a 140-pixel label column and a value column that takes
            // the rest of the width. Adicionar_Campo adds one row per field, in the order of the
            // calls below.
            TableLayoutPanel campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo(campos, "Operação", filtro_Operacao);
            Adicionar_Campo(campos, "Equipamento", filtro_Equipamento);
            Adicionar_Campo(campos, "Tempo de Produção", spinEdit_Tempo_Producao);
            Adicionar_Campo(campos, "Tempo de Setup", spinEdit_Tempo_Setup);
            Adicionar_Campo(campos, "Orientação", memoEdit_Orientacao);
            // The note is the only field given an explicit height, 80 pixels, so it can show
            // several lines.
            memoEdit_Orientacao.Height = 80;
            // Both times are limited to 0..999999 and start at 0M. Tempo_Producao and Tempo_Setup
            // therefore return 0 when the user leaves them untouched.
            spinEdit_Tempo_Producao.Properties.MinValue = 0;
            spinEdit_Tempo_Producao.Properties.MaxValue = 999999;
            spinEdit_Tempo_Producao.EditValue = 0M;
            spinEdit_Tempo_Setup.Properties.MinValue = 0;
            spinEdit_Tempo_Setup.Properties.MaxValue = 999999;
            spinEdit_Tempo_Setup.EditValue = 0M;
            Controls.Add(campos);

            // This ties the confirm button to Confirmar, which is the only place that sets
            // DialogResult to OK.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);

            // One connection fills both lookups. A load failure is reported and the dialog still
            // opens. If the connection constructor throws, conexao stays null, and the
            // null-conditional call skips closing it.
            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                filtro_Operacao.CALTARIX_Carregar(conexao);
                filtro_Equipamento.CALTARIX_Carregar(conexao);
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                conexao?.Fechar();
            }
        }

        /// <summary>
        /// Appends one row. RowCount++ returns the count before the increment, so the first call
        /// puts its label and editor in row 0, the second in row 1, and so on. The editor is docked
        /// to fill the value column.
        /// </summary>
        private static void Adicionar_Campo(TableLayoutPanel campos, string sRotulo, Control controle)
        {
            int iLinha = campos.RowCount++;
            campos.Controls.Add(new LabelControl { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left }, 0, iLinha);
            controle.Dock = DockStyle.Fill;
            campos.Controls.Add(controle, 1, iLinha);
        }

        /// <summary>
        /// Both the operation and the equipment must be chosen; then the dialog closes with OK.
        /// </summary>
        private void Confirmar()
        {
            // The selections are copied before they are checked, so after a rejected confirmation
            // the properties already hold the partial choice. An operation whose ID is
            // int.MinValue counts as not chosen, and so does an equipment whose ID is empty or
            // whitespace.
            Operacao_Fabril = filtro_Operacao.Operacao_Fabril;
            Equipamento = filtro_Equipamento.Equipamento;
            if (Operacao_Fabril == null || Operacao_Fabril.ID == int.MinValue)
            {
                Mensagem.Exibir_Aviso("Informe a operação.");
                return;
            }
            if (Equipamento == null || string.IsNullOrWhiteSpace(Equipamento.ID))
            {
                Mensagem.Exibir_Aviso("Informe o equipamento.");
                return;
            }
            // OK is set only after both checks have passed.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
