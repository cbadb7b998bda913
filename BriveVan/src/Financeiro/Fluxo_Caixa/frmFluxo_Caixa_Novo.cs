// Written from its callers: Negocios' Fluxo_Caixa.Processar (which makes a cash-flow run from a Fluxo_Caixa_Filtros) and its
// filter class, whose ID-list adders (Adicionar_ID_Movimentos_Financeiros, Adicionar_ID_Contas_Bancarias) take what a screen
// checks; the list of runs (uscManutencao_Fluxo_Caixa_Sintetico, Novo) opens it. It asks each value of the filter, lists the
// settlement movement types (clsTipo_Movimento_Financeiro.Carregar_Todos) and the bank accounts (the procedure of the bank
// account filter, sp_uscFiltro_Conta_Bancaria_searchLookUpEdit), runs Processar and hands back the new run's ID.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Negocios.Financeiro.Fluxo_de_Caixa;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
    /// <summary>
    /// Modal dialog that collects the options of a new cash-flow run, validates them, runs the
    /// processing on its own connection and closes with DialogResult.OK only after the run
    /// succeeds. On Cancel, Esc or any failure, ID stays empty, so ID means something only after an
    /// OK result.
    /// </summary>
    public class frmFluxo_Caixa_Novo : XtraForm
    {
        /// <summary>
        /// Each item's value is a clsFluxo_Caixa.eModo member, not an index. That is why
        /// Montar_Filtros can cast EditValue straight back to the enum; an item holding another
        /// value type would make that cast throw.
        /// </summary>
        private readonly RadioGroup radioGroup_Modo = new RadioGroup { Name = "radioGroup_Modo" };
        private readonly DateEdit dateEdit_Data_Inicial = new DateEdit { Name = "dateEdit_Data_Inicial" };
        private readonly DateEdit dateEdit_Data_Final = new DateEdit { Name = "dateEdit_Data_Final" };
        /// <summary>
        /// The chosen branch is read from its Filial property when the filter is built. The
        /// control's own list is filled by its Carregar call during Load, so before Load it has
        /// nothing to offer.
        /// </summary>
        private readonly BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit { Name = "uscFiltro_Filial", Permitir_Opcao_Todos = true };
        private readonly CheckEdit checkEdit_Pedido_Venda = new CheckEdit { Name = "checkEdit_Pedido_Venda", Text = "Considerar pedidos de venda; dias somados à entrega atrasada:" };
        /// <summary>
        /// Its days value reaches the filter only while checkEdit_Pedido_Venda is checked;
        /// unchecked, the filter gets 0 whatever the spinner shows. The purchase pair,
        /// checkEdit_Pedido_Compra and spinEdit_PC_Dias, follows the same rule.
        /// </summary>
        private readonly SpinEdit spinEdit_PV_Dias = new SpinEdit { Name = "spinEdit_PV_Dias" };
        private readonly CheckEdit checkEdit_Pedido_Compra = new CheckEdit { Name = "checkEdit_Pedido_Compra", Text = "Considerar pedidos de compra; dias somados à entrega atrasada:" };
        private readonly SpinEdit spinEdit_PC_Dias = new SpinEdit { Name = "spinEdit_PC_Dias" };
        /// <summary>
        /// Sent to the filter whatever the two overdue check boxes say, so the day window is set
        /// even when neither payables nor receivables are projected.
        /// </summary>
        private readonly SpinEdit spinEdit_Vencidos_Dias = new SpinEdit { Name = "spinEdit_Vencidos_Dias" };
        private readonly CheckEdit checkEdit_Vencidos_Pagar = new CheckEdit { Name = "checkEdit_Vencidos_Pagar", Text = "Projetar vencidos a pagar" };
        private readonly CheckEdit checkEdit_Vencidos_Receber = new CheckEdit { Name = "checkEdit_Vencidos_Receber", Text = "Projetar vencidos a receber" };
        private readonly SpinEdit spinEdit_Compensacao_Dias = new SpinEdit { Name = "spinEdit_Compensacao_Dias" };
        private readonly CheckEdit checkEdit_Compensacao_Tipo_Pagamento = new CheckEdit { Name = "checkEdit_Compensacao_Tipo_Pagamento", Text = "Compensação pelo tipo de pagamento" };
        private readonly CheckEdit checkEdit_Dia_Util = new CheckEdit { Name = "checkEdit_Dia_Util", Text = "Forçar dia útil" };
        private readonly CheckEdit checkEdit_Duplicatas_Descontadas = new CheckEdit { Name = "checkEdit_Duplicatas_Descontadas", Text = "Seção de duplicatas descontadas" };
        /// <summary>
        /// Trimmed before it goes into the filter, so text made only of spaces becomes an empty
        /// string.
        /// </summary>
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Name = "memoEdit_Observacoes" };
        /// <summary>
        /// Item values are the trimmed keys and item texts are only for display. Montar_Filtros
        /// sends the checked values, so the keys, not the captions, reach the filter.
        /// </summary>
        private readonly CheckedListBoxControl checkedListBoxControl_Movimentos = new CheckedListBoxControl { Name = "checkedListBoxControl_Movimentos" };
        private readonly CheckedListBoxControl checkedListBoxControl_Contas = new CheckedListBoxControl { Name = "checkedListBoxControl_Contas" };

        /// <summary>The run made by Processar; empty until it succeeds.</summary>
        public string ID { get; private set; } = string.Empty;

        /// <summary>
        /// Builds the controls, sets the defaults and lays out the left column. No database access
        /// happens here; the lists are loaded on Load.
        /// </summary>
        public frmFluxo_Caixa_Novo()
        {
            Text = "Novo Fluxo de Caixa";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(760, 520);

            // The order of Add is the order the buttons appear. Ambos is selected afterwards, so
            // the dialog always opens in the combined mode.
            radioGroup_Modo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(clsFluxo_Caixa.eModo.Ambos, "Previsto e realizado"));
            radioGroup_Modo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(clsFluxo_Caixa.eModo.Previsto, "Previsto"));
            radioGroup_Modo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(clsFluxo_Caixa.eModo.Realizado, "Realizado"));
            radioGroup_Modo.EditValue = clsFluxo_Caixa.eModo.Ambos;
            // The default window runs from a month before today to three months after it.
            // AddMonths keeps the day of the month and clamps it to the last day of a shorter
            // month.
            dateEdit_Data_Inicial.DateTime = DateTime.Today.AddMonths(-1);
            dateEdit_Data_Final.DateTime = DateTime.Today.AddMonths(3);
            // The overdue window defaults to 90 days. Payables are projected by default;
            // receivables are not.
            spinEdit_Vencidos_Dias.Value = 90;
            checkEdit_Vencidos_Pagar.Checked = true;

            // Running top edge shared by every Adicionar call. Starting at 10, the 28-tall radio
            // group moves it to 44, and each following 22-tall row adds 28.
            int iTopo = 10;
            Adicionar("Modo:", radioGroup_Modo, ref iTopo, 360, 28);
            Adicionar("Data inicial:", dateEdit_Data_Inicial, ref iTopo, 120);
            Adicionar("Data final:", dateEdit_Data_Final, ref iTopo, 120);
            Adicionar("Filial:", uscFiltro_Filial, ref iTopo, 250);
            // Rows without a label keep the check box at x 120 and place the days spinner to its
            // right at 120 + 250 + 8 = 378.
            Adicionar(string.Empty, checkEdit_Pedido_Venda, ref iTopo, 250, 22, spinEdit_PV_Dias);
            Adicionar(string.Empty, checkEdit_Pedido_Compra, ref iTopo, 250, 22, spinEdit_PC_Dias);
            Adicionar("Vencidos (dias):", spinEdit_Vencidos_Dias, ref iTopo, 60);
            Adicionar(string.Empty, checkEdit_Vencidos_Pagar, ref iTopo, 250);
            Adicionar(string.Empty, checkEdit_Vencidos_Receber, ref iTopo, 250);
            Adicionar("Compensação (dias):", spinEdit_Compensacao_Dias, ref iTopo, 60);
            Adicionar(string.Empty, checkEdit_Compensacao_Tipo_Pagamento, ref iTopo, 250);
            Adicionar(string.Empty, checkEdit_Dia_Util, ref iTopo, 250);
            Adicionar(string.Empty, checkEdit_Duplicatas_Descontadas, ref iTopo, 250);
            // The memo is 50 tall, so it advances the top by 56.
            Adicionar("Observações:", memoEdit_Observacoes, ref iTopo, 360, 50);

            // The two check lists sit in a right-hand column at x 490. The widest left control
            // ends at 120 + 360 = 480, which leaves a 10-pixel gap.
            Controls.Add(new LabelControl { Text = "Movimentos financeiros:", Left = 490, Top = 12 });
            checkedListBoxControl_Movimentos.SetBounds(490, 30, 260, 200);
            Controls.Add(checkedListBoxControl_Movimentos);
            Controls.Add(new LabelControl { Text = "Contas bancárias:", Left = 490, Top = 240 });
            checkedListBoxControl_Contas.SetBounds(490, 258, 260, 200);
            Controls.Add(checkedListBoxControl_Contas);

            // Processar has no DialogResult of its own, so clicking it never closes the form by
            // itself. The form closes only when Processar sets DialogResult.OK after success.
            SimpleButton simpleButton_Processar = new SimpleButton { Text = "Processar", Left = 570, Top = 480, Width = 85 };
            // DialogResult.Cancel together with CancelButton means that both the click and Esc
            // close the dialog with Cancel, and nothing is processed.
            SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar", Left = 665, Top = 480, Width = 85, DialogResult = DialogResult.Cancel };
            simpleButton_Processar.Click += (s, e) => Processar();
            Controls.Add(simpleButton_Processar);
            Controls.Add(simpleButton_Cancelar);
            CancelButton = simpleButton_Cancelar;

            // The lists are loaded on Load rather than in the constructor, so a connection is
            // opened only when the dialog is actually shown.
            Load += (s, e) => Carregar_Listas();
        }

        /// <summary>
        /// Places an optional label at x 10, three pixels below the row top, and the control at x
        /// 120 with the given width and height. An optional 60-wide side control goes 8 pixels
        /// after it. The method then moves iTopo down by the height plus a 6-pixel gap. An empty
        /// label adds no label control.
        /// </summary>
        private void Adicionar(string sRotulo, Control objControle, ref int iTopo, int iLargura, int iAltura = 22, Control objAo_Lado = null)
        {
            if (sRotulo.Length > 0) Controls.Add(new LabelControl { Text = sRotulo, Left = 10, Top = iTopo + 3 });
            objControle.SetBounds(120, iTopo, iLargura, iAltura);
            Controls.Add(objControle);
            if (objAo_Lado != null)
            {
                objAo_Lado.SetBounds(120 + iLargura + 8, iTopo, 60, 22);
                Controls.Add(objAo_Lado);
            }
            iTopo += iAltura + 6;
        }

        private void Carregar_Listas()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // One connection serves the branch filter, the movement types and the bank
                // accounts. If any load throws, the lists after it stay empty and the error is
                // reported with this form as owner.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                uscFiltro_Filial.Carregar(objConexao);

                // Each row becomes an item that starts checked, valued by the trimmed mofi_pkey
                // and captioned with the code plus the description. A list left untouched
                // therefore sends every listed type.
                DataSet dsMovimentos = clsTipo_Movimento_Financeiro.Carregar_Todos(objConexao, new clsTipo_Movimento_Financeiro.FT { Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Sim });
                foreach (DataRow objLinha in dsMovimentos.Tables[0].Rows)
                    checkedListBoxControl_Movimentos.Items.Add(objLinha["mofi_pkey"].ToString().Trim(), objLinha["mofi_code"].ToString().Trim() + " - " + objLinha["mofi_desc"], CheckState.Checked, true);

                // The bank accounts come from the first table of the procedure's result. Every
                // account starts checked, so the at-least-one-account rule holds until the user
                // unchecks them all.
                Stored_Procedure objSP = new Stored_Procedure("sp_uscFiltro_Conta_Bancaria_searchLookUpEdit");
                objConexao.Carregar_Stored_Procedure(objSP);
                foreach (DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                    checkedListBoxControl_Contas.Items.Add(objLinha["bacc_pkey"].ToString().Trim(), objLinha["Conta_Completa"].ToString(), CheckState.Checked, true);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only when it exists and is still open. This covers a
                // failure while creating it as well as a normal end.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// The filter as the fields give it; null, with the reason in sErro, where a date is missing, the period runs
        /// backwards or no bank account is checked.
        /// </summary>
        public Fluxo_Caixa_Filtros Montar_Filtros(out string sErro)
        {
            // The checks run in order and only the first failure is reported. With a missing date
            // and no checked account, the message is about the period.
            sErro = null;
            // The dates are compared on their Date part, so equal start and end days pass, and
            // only a final day before the initial day fails.
            if (dateEdit_Data_Inicial.EditValue == null || dateEdit_Data_Final.EditValue == null)
                sErro = "Informe o período do fluxo de caixa.";
            else if (dateEdit_Data_Final.DateTime.Date < dateEdit_Data_Inicial.DateTime.Date)
                sErro = "A data final é anterior à data inicial.";
            else if (checkedListBoxControl_Contas.Items.GetCheckedValues().Count == 0)
                sErro = "Marque ao menos uma conta bancária.";
            // Nothing of the filter is built when a check fails: the caller gets null and the
            // message, never a partial filter.
            if (sErro != null) return null;

            // The day counts are decimal SpinEdit values converted with Convert.ToInt32, which
            // rounds to the nearest integer with ties to even, so 2.5 becomes 2 and 3.5 becomes 4.
            // No check requires a movement type to be checked, so an empty list is passed on as it
            // is.
            Fluxo_Caixa_Filtros objFiltros = new Fluxo_Caixa_Filtros
            {
                Modo = (clsFluxo_Caixa.eModo)radioGroup_Modo.EditValue,
                Data_Inicial = dateEdit_Data_Inicial.DateTime.Date,
                Data_Final = dateEdit_Data_Final.DateTime.Date,
                Observacoes = memoEdit_Observacoes.Text.Trim(),
                Considerar_Pedido_Venda = checkEdit_Pedido_Venda.Checked,
                PV_Entrega_Atrasada_Dias_Somados = checkEdit_Pedido_Venda.Checked ? Convert.ToInt32(spinEdit_PV_Dias.Value) : 0,
                Considerar_Pedido_Compra = checkEdit_Pedido_Compra.Checked,
                PC_Entrega_Atrasada_Dias_Somados = checkEdit_Pedido_Compra.Checked ? Convert.ToInt32(spinEdit_PC_Dias.Value) : 0,
                Vencidos_Dias = Convert.ToInt32(spinEdit_Vencidos_Dias.Value),
                Vencidos_Projetar_Pagar = checkEdit_Vencidos_Pagar.Checked,
                Vencidos_Projetar_Receber = checkEdit_Vencidos_Receber.Checked,
                Embutir_Compensacao_Dias = Convert.ToInt32(spinEdit_Compensacao_Dias.Value),
                Embutir_Compensacao_Tipo_Pagamento = checkEdit_Compensacao_Tipo_Pagamento.Checked,
                Forcar_Dia_Util = checkEdit_Dia_Util.Checked,
                Criar_Secao_Duplicatas_Descontada = checkEdit_Duplicatas_Descontadas.Checked
            };
            // Filial is assigned after the initializer has copied the validated fields.
            objFiltros.Filial = uscFiltro_Filial.Filial;
            // The checked keys are passed as strings. Items unchecked at the moment the button is
            // pressed are left out.
            objFiltros.Adicionar_ID_Movimentos_Financeiros(checkedListBoxControl_Movimentos.Items.GetCheckedValues().Select(v => v.ToString()).ToList());
            objFiltros.Adicionar_ID_Contas_Bancarias(checkedListBoxControl_Contas.Items.GetCheckedValues().Select(v => v.ToString()).ToList());
            return objFiltros;
        }

        private void Processar()
        {
            // Validation runs before any connection or busy state starts. A rejected filter only
            // shows a warning and leaves the dialog open for correction.
            Fluxo_Caixa_Filtros objFiltros = Montar_Filtros(out string sErro);
            if (objFiltros == null)
            {
                Util.Mensagem.Exibir_Aviso(sErro);
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                // Starts the busy state. The finally block always ends it, whether processing
                // succeeds or fails.
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The business object works with the current session and this connection, which
                // stays open until finally.
                Negocios.Financeiro.Fluxo_de_Caixa.Fluxo_Caixa objFluxo_Caixa = new Negocios.Financeiro.Fluxo_de_Caixa.Fluxo_Caixa(Util.Sessao.Sessao_Atual, objConexao);
                // Processar reports failure by returning the exception instead of throwing it.
                // Rethrowing sends it to the same catch as any other error, so the dialog stays
                // open and ID stays empty.
                Exception exErro = objFluxo_Caixa.Processar(objFiltros);
                if (exErro != null) throw exErro;
                // ID is copied from the run the business object created, and only then is
                // DialogResult set, which closes the modal dialog with OK.
                ID = objFluxo_Caixa.Processo_Fluxo_Caixa.ID;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Ends the busy state before the error is reported, so the message appears after
                // the busy state is over.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                // Closed on success and on failure alike; the null check skips a connection that
                // was never created.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
            }
        }
    }
}
