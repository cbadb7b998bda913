// Written from its caller (clsOrdem_Producao_Programacao_Acoes.Baixar): the dialog of a schedule's output; no part
// holds it. It shows the finishing parameters that the business layer prepared, lets the user set the quantities,
// the completion date and the cost type, loads the raw materials for them (ParametrosBaixa.Carregar_Itens) and closes
// with OK only when ParametrosBaixa.Validar finds nothing wrong; the caller then posts them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP_Programacao;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public class frmOrdem_Producao_Programacao_Baixa : XtraForm
    {
        /// <summary>
        /// Holds the parameters given to Carregar and is null until then. Atualizar_Itens returns
        /// early while it is null. Passar_Valores writes the editors back into this object.
        /// </summary>
        private Ordem_Producao_Programacao.ParametrosBaixa myParametros;

        private readonly TextEdit textEdit_Item = new TextEdit();
        /// <summary>
        /// Display only. Carregar fills it with the pending quantity formatted to four decimals.
        /// </summary>
        private readonly TextEdit textEdit_Pendente = new TextEdit();
        private readonly SpinEdit spinEdit_Qtde_a_Produzir = new SpinEdit();
        private readonly SpinEdit spinEdit_Qtde_Perdida = new SpinEdit();
        private readonly DateEdit dateEdit_Conclusao = new DateEdit();
        private readonly ComboBoxEdit comboBoxEdit_Tipo_Custo = new ComboBoxEdit();
        private readonly SpinEdit spinEdit_Custo_Manual = new SpinEdit();
        private readonly GridControl gridControl_MP = new GridControl();

        public frmOrdem_Producao_Programacao_Baixa()
        {
            Text = "Baixa da Programação";
            Width = 760;
            Height = 520;
            StartPosition = FormStartPosition.CenterParent;

            TableLayoutPanel campos = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo(campos, "Item Fabricado", textEdit_Item);
            Adicionar_Campo(campos, "Qtde. Pendente", textEdit_Pendente);
            Adicionar_Campo(campos, "Qtde. a Produzir", spinEdit_Qtde_a_Produzir);
            Adicionar_Campo(campos, "Qtde. Perdida", spinEdit_Qtde_Perdida);
            Adicionar_Campo(campos, "Data de Conclusão", dateEdit_Conclusao);
            Adicionar_Campo(campos, "Tipo de Custo", comboBoxEdit_Tipo_Custo);
            Adicionar_Campo(campos, "Custo Unitário Manual", spinEdit_Custo_Manual);
            textEdit_Item.Properties.ReadOnly = true;
            textEdit_Pendente.Properties.ReadOnly = true;
            // The three numeric inputs share the range 0..999999999 and start at 0M until Carregar
            // copies the prepared values in.
            foreach (SpinEdit spin in new[] { spinEdit_Qtde_a_Produzir, spinEdit_Qtde_Perdida, spinEdit_Custo_Manual })
            {
                spin.Properties.MinValue = 0;
                spin.Properties.MaxValue = 999999999;
                spin.EditValue = 0M;
            }
            // Typing is disabled, so the cost type can only be one of the listed items. Those
            // items are enum values themselves, which lets Passar_Valores read EditValue back as
            // eTipo_Baixa. Indefinido is never offered.
            comboBoxEdit_Tipo_Custo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (Ordem_Producao_Programacao.ParametrosBaixa.eTipo_Baixa tipo in Enum.GetValues(typeof(Ordem_Producao_Programacao.ParametrosBaixa.eTipo_Baixa)))
            {
                if (tipo != Ordem_Producao_Programacao.ParametrosBaixa.eTipo_Baixa.Indefinido)
                    comboBoxEdit_Tipo_Custo.Properties.Items.Add(tipo);
            }
            // Changing the cost type or the completion date reloads the raw materials, because the
            // list depends on both.
            comboBoxEdit_Tipo_Custo.SelectedIndexChanged += (s, e) => Atualizar_Itens();
            dateEdit_Conclusao.EditValueChanged += (s, e) => Atualizar_Itens();

            // The grid is added before the fields panel. The panel, added last, is docked to the
            // top first, and the grid fills what is left below it.
            gridControl_MP.Dock = DockStyle.Fill;
            Controls.Add(gridControl_MP);
            Controls.Add(campos);

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Confirmar, true);
        }

        /// <summary>
        /// Same row-appending helper as in the other dialogs. Each call takes the next row index
        /// from RowCount++ and docks the editor to fill its cell.
        /// </summary>
        private static void Adicionar_Campo(TableLayoutPanel campos, string sRotulo, Control controle)
        {
            int iLinha = campos.RowCount++;
            campos.Controls.Add(new LabelControl { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left }, 0, iLinha);
            controle.Dock = DockStyle.Fill;
            campos.Controls.Add(controle, 1, iLinha);
        }

        /// <summary>
        /// Shows the parameters; the cost type can only be changed when the business layer allows the user to choose it.
        /// </summary>
        public void Carregar(ref Ordem_Producao_Programacao.ParametrosBaixa objParametros)
        {
            // myParametros is assigned before any editor value. The cost type and date assignments
            // below can raise the change handlers, and those handlers do nothing while it is null.
            myParametros = objParametros;
            textEdit_Item.Text = $"{objParametros.Item_Fabricado_Codigo} - {objParametros.Item_Fabricado_Descricao} ({objParametros.Item_Fabricado_UN})";
            textEdit_Pendente.Text = objParametros.Qtde_Pendente.ToString("N4");
            spinEdit_Qtde_a_Produzir.EditValue = objParametros.Qtde_a_Produzir;
            spinEdit_Qtde_Perdida.EditValue = objParametros.Qtde_Perdida;
            spinEdit_Custo_Manual.EditValue = objParametros.Custo_Unitario_Manual;
            // When the business layer does not let the user choose, the combo is disabled but
            // still shows the prepared type. The one exception is Indefinido, which leaves the
            // combo blank.
            comboBoxEdit_Tipo_Custo.Enabled = objParametros.Usuario_Pode_Escolher_Custo;
            if (objParametros.Tipo_Custo != Ordem_Producao_Programacao.ParametrosBaixa.eTipo_Baixa.Indefinido)
                comboBoxEdit_Tipo_Custo.EditValue = objParametros.Tipo_Custo;
            // DateTime.MinValue means no date was prepared, so today's date is shown instead.
            // Changing the date's EditValue raises the date handler, which loads the raw materials
            // for that date.
            dateEdit_Conclusao.EditValue = objParametros.Data_Conclusao == DateTime.MinValue ? DateTime.Today : objParametros.Data_Conclusao;
        }

        /// <summary>
        /// Copies the editors into the parameters before every load and every validation, so
        /// Carregar_Itens and Validar work on what is on screen. A null editor value becomes 0. A
        /// blank cost type leaves the previous Tipo_Custo unchanged.
        /// </summary>
        private void Passar_Valores()
        {
            myParametros.Qtde_a_Produzir = Convert.ToDecimal(spinEdit_Qtde_a_Produzir.EditValue ?? 0M);
            myParametros.Qtde_Perdida = Convert.ToDecimal(spinEdit_Qtde_Perdida.EditValue ?? 0M);
            myParametros.Custo_Unitario_Manual = Convert.ToDecimal(spinEdit_Custo_Manual.EditValue ?? 0M);
            if (comboBoxEdit_Tipo_Custo.EditValue is Ordem_Producao_Programacao.ParametrosBaixa.eTipo_Baixa tipo)
                myParametros.Tipo_Custo = tipo;
        }

        /// <summary>
        /// The raw materials depend on the completion date and the cost type, so they are loaded again when either changes.
        /// </summary>
        private void Atualizar_Itens()
        {
            // Without parameters or a date there is nothing to load from, so the handler does
            // nothing.
            if (myParametros == null || dateEdit_Conclusao.EditValue == null)
                return;
            ConexaoSqlClient conexao = null;
            try
            {
                Passar_Valores();
                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                myParametros.Carregar_Itens(Convert.ToDateTime(dateEdit_Conclusao.EditValue), conexao);
                // The grid is rebound to Materias_Prima after each load, and RefreshDataSource
                // redraws its rows.
                gridControl_MP.DataSource = myParametros.Materias_Prima;
                gridControl_MP.RefreshDataSource();
            }
            catch (Exception ex)
            {
                // A failed load is reported, and the grid keeps the rows it had before.
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                conexao?.Fechar();
            }
        }

        /// <summary>
        /// The raw materials are reloaded for the on-screen values just before Validar runs, so
        /// validation always uses the current date and cost type. An empty date is passed as
        /// DateTime.MinValue.
        /// </summary>
        private void Confirmar()
        {
            ConexaoSqlClient conexao = null;
            try
            {
                Passar_Valores();
                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                myParametros.Carregar_Itens(Convert.ToDateTime(dateEdit_Conclusao.EditValue ?? DateTime.MinValue), conexao);
                List<Exception> erros = myParametros.Validar(conexao);
                // OK requires both an empty error list and Baixa_Validada. Otherwise the error
                // messages are shown one per line and the dialog stays open.
                if (erros.Count > 0 || !myParametros.Baixa_Validada)
                {
                    Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, erros.Select(e => e.Message)));
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception is reported without closing the dialog. The connection is closed
                // in every case.
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                conexao?.Fechar();
            }
        }
    }
}
