// Written from its caller (Manutencao_OP/uscManutencao_OP_Apontamentos.cs, "Detalhar" of the focused appointment): the
// detail form of one production appointment. The caller sets ID and calls Carregar, which loads the appointment
// through clsApontamento.Carregar (sp_clsApontamento_Carregar_ID) and shows its fields and its detail periods
// (Apontamento_Detalhe); the caller reloads its grid when the form closes. clsApontamento has no update, so the
// fields are read-only.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Manutencao_Apontamentos
{
    /// <summary>
    /// Shows one appointment read-only. Carregar builds a clsApontamento from the ID property. On a
    /// successful load it fills a four-column panel with label and text-box pairs and binds a grid
    /// of detail periods. ID must be set before Carregar runs. Carregar appends controls without
    /// removing earlier ones, so each call adds another full set of fields. The connection held by
    /// clsApontamento is closed in a finally block whether the load succeeds, returns false or
    /// throws.
    /// </summary>
    public class frmApontamento : XtraForm
    {
        /// <summary>
        /// With four columns each row holds two label and value pairs. Adicionar_Campo adds a label
        /// and then a text box, and the panel starts a new row after every fourth control, so the
        /// 16 fields give 8 rows. AutoSize with Dock Top lets the panel grow to fit them.
        /// </summary>
        private readonly TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 4, AutoSize = true, Padding = new Padding(8) };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Detalhes = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhes = new DevExpress.XtraGrid.Views.Grid.GridView();

        public string ID { get; set; } = string.Empty;

        public frmApontamento()
        {
            Text = "Apontamento";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(760, 480);
            gridControl_Detalhes.MainView = gridView_Detalhes;
            gridControl_Detalhes.ViewCollection.Add(gridView_Detalhes);
            gridView_Detalhes.GridControl = gridControl_Detalhes;
            gridView_Detalhes.OptionsBehavior.Editable = false;
            // Docking runs from the last-added control to the first. The Top panel therefore
            // claims its height before the Fill grid takes what remains. If these two Adds were
            // swapped, the grid would take the whole client area and the panel would cover part of
            // it.
            Controls.Add(gridControl_Detalhes);
            Controls.Add(tableLayoutPanel_Campos);
            // The OK action sets DialogResult and closes the form itself.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, () => { DialogResult = DialogResult.OK; Close(); }, true);
        }

        public void Carregar()
        {
            clsApontamento objApontamento = new clsApontamento(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = ID };
            try
            {
                // A failed load leaves the form with no fields and an empty grid, and the finally
                // block still closes the connection.
                if (!objApontamento.Carregar())
                    return;

                // The format uses a 24-hour clock, so 2:05 PM on 3 March 2024 shows as 03/03/2024
                // 14:05.
                Adicionar_Campo("Data do apontamento", objApontamento.Data_Apotamento.ToString("dd/MM/yyyy HH:mm"));
                Adicionar_Campo("Data de registro", objApontamento.Data_Registro.ToString("dd/MM/yyyy HH:mm"));
                Adicionar_Campo("Ordem de produção", objApontamento.Ordem_Producao_ID.ToString());
                // A missing product gives an empty field. Otherwise the trimmed code and the
                // description are joined, so code " A10 " with description "Eixo" shows "A10 -
                // Eixo".
                Adicionar_Campo("Produto", objApontamento.Produto == null ? string.Empty : objApontamento.Produto.Codigo.Trim() + " - " + objApontamento.Produto.Descricao);
                Adicionar_Campo("Operador", objApontamento.Operador?.Apelido ?? string.Empty);
                Adicionar_Campo("Equipamento", objApontamento.Equipamento?.Nome ?? string.Empty);
                Adicionar_Campo("Operação", objApontamento.Operacao_Fabril?.Nome ?? string.Empty);
                Adicionar_Campo("Atividade da rota", objApontamento.Codigo_Atividade_Rota);
                Adicionar_Campo("Sequência da rota", objApontamento.Sequencia_Rota.ToString());
                // N3 and N2 follow the current culture's separators. For example, 1234.5 shows as
                // 1,234.500 under en-US and as 1.234,500 under pt-BR.
                Adicionar_Campo("Quantidade", objApontamento.Quantidade.ToString("N3"));
                Adicionar_Campo("Tempo de produção padrão", objApontamento.Tempo_Producao_Padrao.ToString("N2"));
                Adicionar_Campo("Tempo de produção", objApontamento.Tempo_Producao.ToString("N2"));
                Adicionar_Campo("Tempo de setup", objApontamento.Tempo_Setup.ToString("N2"));
                Adicionar_Campo("Tempo de retrabalho", objApontamento.Tempo_Retrabalho.ToString("N2"));
                Adicionar_Campo("Tempo não produtivo", objApontamento.Tempo_Nao_Produtivo.ToString("N2"));
                Adicionar_Campo("Concluído", objApontamento.Concluido ? "Sim" : "Não");

                // Typed columns let the grid sort dates, minutes and flags by value rather than as
                // text. The values in each Rows.Add call must follow these six columns in order.
                DataTable dtDetalhes = new DataTable();
                dtDetalhes.Columns.Add("Início", typeof(DateTime));
                dtDetalhes.Columns.Add("Fim", typeof(DateTime));
                dtDetalhes.Columns.Add("Minutos", typeof(int));
                dtDetalhes.Columns.Add("Setup", typeof(bool));
                dtDetalhes.Columns.Add("Retrabalho", typeof(bool));
                dtDetalhes.Columns.Add("Motivo da interrupção", typeof(string));
                // A period with no interruption reason gets an empty reason cell.
                foreach (clsApontamento_Detalhe objDetalhe in objApontamento.Apontamento_Detalhe)
                    dtDetalhes.Rows.Add(objDetalhe.Data_Inicio, objDetalhe.Data_Fim, objDetalhe.Total_Minutos, objDetalhe.Eh_Setup, objDetalhe.Eh_Retrabalho, objDetalhe.Motivo_Interrupcao?.Nome ?? string.Empty);
                // The table is bound only after every row is in it.
                gridControl_Detalhes.DataSource = dtDetalhes;
            }
            finally
            {
                objApontamento.Conexao.Fechar();
            }
        }

        private void Adicionar_Campo(string sRotulo, string sValor)
        {
            // The label's top margin of 6 lines its text up with the text box next to it.
            tableLayoutPanel_Campos.Controls.Add(new LabelControl { Text = sRotulo, AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
            TextEdit objCampo = new TextEdit { Width = 220, Text = sValor };
            objCampo.Properties.ReadOnly = true;
            tableLayoutPanel_Campos.Controls.Add(objCampo);
        }
    }
}
