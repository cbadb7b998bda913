/*
 * Gathers every criterion of the payable titles search: branch, text fragments, suppliers, the
 * period and which date it applies to, title position, portfolio, payment type, splitting, account
 * plan, cost centres and a value range. The constructor lays the controls out in titled groups
 * inside a flow panel hosted by the shared filter container. It then fills the fixed combos, loads
 * the database lookups on one connection, and sets the defaults through Limpar_Filtros. The
 * read-only properties turn the controls' current state into the types the search expects, and
 * CALTARIX_Atualizar_Grid tells the caller when to read them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Financeiro.Titulo_Pagar;
using BriveVan.Negocios.Idiomas;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    /// <summary>
    /// Written from its callers (frmManutencao_Titulos, whose Atualizar_Dados_Sintetico_Pagar copies each member into
    /// Manutencao_Titulo_Pagar_Sintetico's Titulo_Pagar_Filtro; the payable list and its pivot share it): the payable titles'
    /// filter, as its sibling uscManutencao_Titulos_Filtro_Hibrido holds it, with the suppliers and the cost centres the
    /// payable search also takes. Its filter container's "Atualizar" (and Enter in a text field) raises CALTARIX_Atualizar_Grid,
    /// "Limpar" resets the fields (branch: the user's; period: today, by due date).
    /// </summary>
    public class uscManutencao_Titulos_Filtro_Pagar : XtraUserControl
    {
        /// <summary>
        /// Raised by the container's refresh request and by Enter in a non-blank text field; the
        /// sender is always this control.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        private readonly CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container();
        private readonly FlowLayoutPanel flowLayoutPanel_Filtros = new FlowLayoutPanel { Dock = DockStyle.Fill, Name = "flowLayoutPanel_Filtros", AutoScroll = true };
        private readonly CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit = new CALTARIXFiltro_Filial_searchLookUpEdit { Name = "caltarixFiltro_Filial_searchLookUpEdit", Size = new Size(260, 20) };
        private readonly TextEdit textEdit_Documento = new TextEdit { Name = "textEdit_Documento", Size = new Size(120, 20) };
        private readonly TextEdit textEdit_Descricao = new TextEdit { Name = "textEdit_Descricao", Size = new Size(150, 20) };
        private readonly TextEdit textEdit_Observacoes = new TextEdit { Name = "textEdit_Observacoes", Size = new Size(150, 20) };
        private readonly TextEdit textEdit_Beneficiario = new TextEdit { Name = "textEdit_Beneficiario", Size = new Size(150, 20) };
        private readonly CALTARIXFiltro_Fornecedor_Persistencia_Multi caltarixFiltro_Fornecedor_Persistencia_Multi = new CALTARIXFiltro_Fornecedor_Persistencia_Multi { Name = "caltarixFiltro_Fornecedor_Persistencia_Multi", Size = new Size(260, 22) };
        private readonly RadioGroup radioGroup_Periodo_Tipo = new RadioGroup { Name = "radioGroup_Periodo_Tipo", Size = new Size(222, 24) };
        private readonly CALTARIXPeriodo caltarixPeriodo = new CALTARIXPeriodo { Name = "caltarixPeriodo", CALTARIX_Exibir_Atalho = true, Size = new Size(214, 43) };
        private readonly CheckEdit checkEdit_Posicao_Parcial = new CheckEdit { Name = "checkEdit_Posicao_Parcial", Size = new Size(240, 20) };
        private readonly CheckEdit checkEdit_Posicao_Pendentes = new CheckEdit { Name = "checkEdit_Posicao_Pendentes", Size = new Size(240, 20) };
        private readonly CheckEdit checkEdit_Posicao_Liquidado = new CheckEdit { Name = "checkEdit_Posicao_Liquidado", Size = new Size(240, 20) };
        private readonly ComboBoxEdit comboBoxEdit_Carteira = new ComboBoxEdit { Name = "comboBoxEdit_Carteira", Size = new Size(200, 20) };
        private readonly ComboBoxEdit comboBoxEdit_Tipo_Pagamento = new ComboBoxEdit { Name = "comboBoxEdit_Tipo_Pagamento", Size = new Size(200, 20) };
        private readonly ComboBoxEdit comboBoxEdit_Renegociacao = new ComboBoxEdit { Name = "comboBoxEdit_Renegociacao", Size = new Size(300, 20) };
        private readonly CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas_searchLookUpEdit = new CALTARIXFiltro_Plano_Contas_searchLookUpEdit { Name = "caltarixFiltro_Plano_Contas_searchLookUpEdit", Size = new Size(220, 20) };
        private readonly CALTARIXFiltro_CentroCustoReceita caltarixFiltro_CentroCustoReceita = new CALTARIXFiltro_CentroCustoReceita { Name = "caltarixFiltro_CentroCustoReceita", Size = new Size(260, 20) };
        private readonly ComboBoxEdit comboBoxEdit_Tipo_Variacao = new ComboBoxEdit { Name = "comboBoxEdit_Tipo_Variacao", Size = new Size(100, 20) };
        private readonly TextEdit textEdit_Faixa_Valor = new TextEdit { Name = "textEdit_Faixa_Valor", Size = new Size(80, 20) };
        private readonly TextEdit textEdit_Faixa_Variacao = new TextEdit { Name = "textEdit_Faixa_Variacao", Size = new Size(80, 20) };

        public clsFilial Filial => caltarixFiltro_Filial_searchLookUpEdit.Filial;
        /// <summary>
        /// Raw text as typed, not trimmed.
        /// </summary>
        public string Texto_Parcial_Documento => textEdit_Documento.Text;
        public string Texto_Parcial_Descricao => textEdit_Descricao.Text;
        public string Texto_Parcial_Observacoes => textEdit_Observacoes.Text;
        public string Texto_Parcial_Beneficiario => textEdit_Beneficiario.Text;
        /// <summary>
        /// An SQL IN list of the chosen suppliers, taken from the multi-select control.
        /// </summary>
        public string Fornecedores_SQL_IN => caltarixFiltro_Fornecedor_Persistencia_Multi.CALTARIX_Fornecedores_SQL_IN;

        /// <summary>The radio items' values are the enum's names; any other value falls back to Vencimento.</summary>
        public Titulo_Pagar_Filtro.eTipoData Tipo_Data =>
            Enum.TryParse(Convert.ToString(radioGroup_Periodo_Tipo.EditValue), out Titulo_Pagar_Filtro.eTipoData Tipo) ? Tipo : Titulo_Pagar_Filtro.eTipoData.Vencimento;
        public bool Data_Preenchida => caltarixPeriodo.CALTARIX_Data_Preenchida;
        public DateTime Data_Inicial => caltarixPeriodo.CALTARIX_Data_Inicial;
        public DateTime Data_Final => caltarixPeriodo.CALTARIX_Data_Final;

        /// <summary>
        /// The three position boxes are independent, so any mix may be checked; Limpar_Filtros
        /// clears all three.
        /// </summary>
        public bool Apenas_Posicao_Parcial => checkEdit_Posicao_Parcial.Checked;
        public bool Apenas_Posicao_Pendentes => checkEdit_Posicao_Pendentes.Checked;
        public bool Apenas_Posicao_Liquidado => checkEdit_Posicao_Liquidado.Checked;

        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa => caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa;
        /// <summary>
        /// Rebuilt on each read from the cost centre control's current selection.
        /// </summary>
        public string Centro_Custo_SQL_IN => caltarixFiltro_CentroCustoReceita.CALTARIX_Pegar_Centros_Custo_Receita_SQL_In();

        /// <summary>Index 0 is the "all" entry: no portfolio filter.</summary>
        public clsCarteira_Titulo Carteira =>
            comboBoxEdit_Carteira.SelectedIndex <= 0 ? null : new clsCarteira_Titulo(null) { ID = comboBoxEdit_Carteira.CALTARIX_Pegar_Item().Chave };

        /// <summary>Index 0 is the "all" entry: no payment type filter.</summary>
        public clsTipo_Pagamento Tipo_Pagamento =>
            comboBoxEdit_Tipo_Pagamento.SelectedIndex <= 0 ? null : new clsTipo_Pagamento(null) { ID = comboBoxEdit_Tipo_Pagamento.CALTARIX_Pegar_Item().Chave };

        /// <summary>The combo's keys ("-1", "1" to "4") are eDesdobramento's values.</summary>
        public Titulo_Pagar_Filtro.eDesdobramento Desdobramento => (Titulo_Pagar_Filtro.eDesdobramento)Convert.ToInt32(comboBoxEdit_Renegociacao.CALTARIX_Pegar_Item().Chave);

        /// <summary>
        /// Key of the chosen variation type, as the combo is filled below: 0 is net value, 1 is
        /// issue value and 2 is settled value.
        /// </summary>
        public int Faixa_Valor_Tipo => Convert.ToInt32(comboBoxEdit_Tipo_Variacao.CALTARIX_Pegar_Item().Chave);
        /// <summary>
        /// Convert.ToDecimal turns a null EditValue into 0, so an empty field reads as zero.
        /// </summary>
        public decimal Faixa_Valor => Convert.ToDecimal(textEdit_Faixa_Valor.EditValue);
        /// <summary>
        /// Same conversion, for the allowed variation around Faixa_Valor.
        /// </summary>
        public decimal Faixa_Valor_Variacao => Convert.ToDecimal(textEdit_Faixa_Variacao.EditValue);

        public uscManutencao_Titulos_Filtro_Pagar()
        {
            Name = "uscManutencao_Titulos_Filtro_Pagar";

            // Three columns put the three date kinds on one row. Each item's value is the enum
            // name, without the accent (Emissao, Quitacao), so Tipo_Data can parse it back; only
            // the caption carries the accent.
            radioGroup_Periodo_Tipo.Properties.Columns = 3;
            radioGroup_Periodo_Tipo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("Vencimento", "Vencimento"));
            radioGroup_Periodo_Tipo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("Emissao", "Emissão"));
            radioGroup_Periodo_Tipo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("Quitacao", "Quitação"));
            checkEdit_Posicao_Parcial.Properties.Caption = "Pendentes ou Liquidados PARCIALMENTE";
            checkEdit_Posicao_Pendentes.Properties.Caption = "Totalmente Pendentes";
            checkEdit_Posicao_Liquidado.Properties.Caption = "Totalmente Liquidados / Quitados";

            // The flow panel places the groups left to right and wraps them, in the order they are
            // added here.
            Adicionar("Filial", caltarixFiltro_Filial_searchLookUpEdit);
            Adicionar("Documento", textEdit_Documento);
            Adicionar("Descrição", textEdit_Descricao);
            Adicionar("Observações", textEdit_Observacoes);
            Adicionar("Beneficiário", textEdit_Beneficiario);
            Adicionar("Fornecedores", caltarixFiltro_Fornecedor_Persistencia_Multi);
            Adicionar("Período por", radioGroup_Periodo_Tipo);
            Adicionar("Período", caltarixPeriodo);
            // Passing three check boxes makes Adicionar stack them in one group.
            Adicionar("Posição dos Títulos", checkEdit_Posicao_Parcial, checkEdit_Posicao_Pendentes, checkEdit_Posicao_Liquidado);
            Adicionar("Carteira", comboBoxEdit_Carteira);
            Adicionar("Tipo de Pagamento", comboBoxEdit_Tipo_Pagamento);
            Adicionar("Desdobramento", comboBoxEdit_Renegociacao);
            Adicionar("Plano de Contas", caltarixFiltro_Plano_Contas_searchLookUpEdit);
            Adicionar("Centros de Custo", caltarixFiltro_CentroCustoReceita);
            // Combo, amount and variation sit side by side: x runs 5, then 110, 195 and 280, so
            // the group is 285 wide and 20 + 28 = 48 high.
            Adicionar("Faixa de Valor (+/- variação)", comboBoxEdit_Tipo_Variacao, textEdit_Faixa_Valor, textEdit_Faixa_Variacao);

            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(flowLayoutPanel_Filtros);
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);

            // Re-raised with this control as sender, so the inner container stays hidden from
            // handlers.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, e);
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

            // Enter in a filled text field refreshes, as in the sibling filter.
            foreach (TextEdit txtEdit in new[] { textEdit_Documento, textEdit_Descricao, textEdit_Observacoes, textEdit_Beneficiario })
            {
                // Only Enter in a field with non-whitespace text triggers a refresh; Enter in a
                // blank field passes through unchanged.
                txtEdit.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Return && ((TextEdit)s).Text.Trim() != string.Empty)
                    {
                        // Marking the key handled and suppressing the key press keeps this Enter
                        // from also reaching the editor or the form.
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty);
                    }
                };
            }

            // Text editing is disabled so only listed entries can be chosen, which keeps every key
            // a valid eDesdobramento value for Desdobramento.
            comboBoxEdit_Renegociacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // "-1" is the first entry, and Limpar_Filtros selects index 0, so by default no
            // splitting filter applies.
            comboBoxEdit_Renegociacao.CALTARIX_Adicionar_Item("-1", "<EXIBIR TODOS>");
            comboBoxEdit_Renegociacao.CALTARIX_Adicionar_Item("1", "1-Exibir APENAS TÍTULOS FINAIS (originais ou gerados a partir de outros)");
            comboBoxEdit_Renegociacao.CALTARIX_Adicionar_Item("2", "2-Exibir apenas os que FORAM DESDOBRADOS (geraram novos títulos a partir deles)");
            comboBoxEdit_Renegociacao.CALTARIX_Adicionar_Item("3", "3-Exibir apenas os ORIUNDOS DE DESDOBRAMENTO (gerados a partir de outros títulos)");
            comboBoxEdit_Renegociacao.CALTARIX_Adicionar_Item("4", "4-Exibir apenas os que NUNCA FORAM DESDOBRADOS (não geraram novos a partir deles e nem surgiram de desdobramento)");
            comboBoxEdit_Tipo_Variacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Keys 0 to 2 are read back by Faixa_Valor_Tipo; Limpar_Filtros selects 0, the net
            // value.
            comboBoxEdit_Tipo_Variacao.CALTARIX_Adicionar_Item("0", "Valor Líquido");
            comboBoxEdit_Tipo_Variacao.CALTARIX_Adicionar_Item("1", "Valor Emissão");
            comboBoxEdit_Tipo_Variacao.CALTARIX_Adicionar_Item("2", "Valor Quitado");
            // Both range fields are set up as numeric, with the two-decimal mask shown.
            textEdit_Faixa_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Faixa_Variacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // Cost centres allow the "all" option, like the branch and account plan lookups.
            caltarixFiltro_CentroCustoReceita.CALTARIX_Permitir_Opcao_Todos = true;

            // The lookups are loaded once, on one connection.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            // The account plan list is restricted to payable accounts.
            caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);
            // Both combos are loaded with the message text as their first entry, which is the
            // index 0 that Carteira and Tipo_Pagamento read as no filter.
            comboBoxEdit_Tipo_Pagamento.CALTARIX_Carregar_Tipo_Pagamento(objConexao, clsTipo_Pagamento.eCarregar_Uso.Tudo, true, Mensagens.Msg_00001, true);
            comboBoxEdit_Carteira.CALTARIX_Carregar_Carteira_Titulo(objConexao, true, Mensagens.Msg_00002);
            // Closed only after all four lookups, including the two combos, have loaded.
            objConexao.Fechar();

            // Defaults are set only after the lookups are filled, so the user's branch and index 0
            // of the loaded combos can be selected.
            Limpar_Filtros();
        }

        /// <summary>
        /// Puts the given controls in one titled group in the flow panel. Check boxes go one under
        /// another from y 23; other controls go left to right at y 23, with 5 pixels between them.
        /// The width is the running x position, at least the first control's width plus 10, plus 5.
        /// The height is the content height plus 28 for the caption. For the three 240 by 20
        /// position boxes: height 60 + 28 = 88, width max(5, 250) + 5 = 255.
        /// </summary>
        private void Adicionar(string sTitulo, params Control[] arrControles)
        {
            // Needs at least one control, since the first one's name names the group.
            GroupControl groupControl = new GroupControl { Text = sTitulo, Name = "groupControl_" + arrControles[0].Name };
            int iEsquerda = 5, iAltura = 0;
            foreach (Control objControle in arrControles)
            {
                // Check boxes stack; other controls sit side by side.
                bool bEmpilhar = objControle is CheckEdit;
                objControle.Location = bEmpilhar ? new Point(5, 23 + iAltura) : new Point(iEsquerda, 23);
                if (bEmpilhar) iAltura += objControle.Height; else { iEsquerda += objControle.Width + 5; iAltura = Math.Max(iAltura, objControle.Height); }
                groupControl.Controls.Add(objControle);
            }
            groupControl.Size = new Size(Math.Max(iEsquerda, arrControles[0].Width + 10) + 5, iAltura + 28);
            flowLayoutPanel_Filtros.Controls.Add(groupControl);
        }

        /// <summary>
        /// Restores the default search: the user's current branch and Vencimento from now to now.
        /// Text, suppliers, positions, account plan and cost centres are cleared, each combo goes
        /// to its first entry, and the value range goes to zero.
        /// </summary>
        private void Limpar_Filtros()
        {
            caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;
            textEdit_Documento.Text = string.Empty;
            textEdit_Descricao.Text = string.Empty;
            textEdit_Observacoes.Text = string.Empty;
            textEdit_Beneficiario.Text = string.Empty;
            caltarixFiltro_Fornecedor_Persistencia_Multi.CALTARIX_Limpar();
            // Stored as the enum's name, matching the radio items' values, so the matching item is
            // selected.
            radioGroup_Periodo_Tipo.EditValue = Titulo_Pagar_Filtro.eTipoData.Vencimento.ToString();
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now;
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
            checkEdit_Posicao_Parcial.Checked = false;
            checkEdit_Posicao_Pendentes.Checked = false;
            checkEdit_Posicao_Liquidado.Checked = false;
            // The loaded combos are guarded by their item count, since an empty list has no index
            // 0 to select; the fixed combos always have entries.
            if (comboBoxEdit_Carteira.Properties.Items.Count > 0) comboBoxEdit_Carteira.SelectedIndex = 0;
            if (comboBoxEdit_Tipo_Pagamento.Properties.Items.Count > 0) comboBoxEdit_Tipo_Pagamento.SelectedIndex = 0;
            comboBoxEdit_Renegociacao.SelectedIndex = 0;
            caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Limpar();
            caltarixFiltro_CentroCustoReceita.CALTARIX_Limpar();
            comboBoxEdit_Tipo_Variacao.SelectedIndex = 0;
            // Set as decimal zero, so Faixa_Valor and Faixa_Valor_Variacao read 0 until edited.
            textEdit_Faixa_Valor.EditValue = 0M;
            textEdit_Faixa_Variacao.EditValue = 0M;
        }
    }
}
