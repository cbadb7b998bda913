/*
 * Exercises the cash flow builders without a database. Montar_Consulta is fed one run and some
 * column metadata, and its stored-procedure parameters are compared as a name-to-value map. The
 * new-run dialog's controls are filled by name and Montar_Filtros is read back. One case calls the
 * financial calculation's drill-down handler with nothing focused, and passes if nothing is
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Financeiro.Fluxo_Caixa;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;
using Xunit;
using eTipoRow = BriveVan.Financeiro.Fluxo_Caixa.uscFluxo_Caixa_Detalhe_TreeList_Util.eTipoRow;

namespace BriveVan.Tests
{
    /// <summary>
    /// The cash flow's source rows of a cell (frmFluxo_Caixa_Fonte_Dados.Montar_Consulta) are asked with the column's cut:
    /// its days within the run's period, the actual side ending with the cut-off day (the run's creation) and the projected
    /// side starting on it; the overdue column with no dates, the totals over the whole period. A new run's dialog
    /// (frmFluxo_Caixa_Novo) hands Processar its values and refuses a backward period or no bank account.
    /// </summary>
    public class FluxoCaixaTests
    {
        [Fact]
        public void Apuracao_financeira_detalhar_sem_no_focado_na_aba_nao_quebra()
        {
            using (var frm = new BriveVan.Financeiro.frmApuracao_Financeira())
            {
                // Both tree tabs are selected in turn and the private handler is called with no
                // node focused; the test passes as long as no exception escapes.
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                var abas = (DevExpress.XtraTab.XtraTabControl)frm.GetType().GetField("xtraTabControl_Apuracao", flags).GetValue(frm);
                foreach (string sAba in new[] { "xtraTabPage_Centro_Plano", "xtraTabPage_Plano_Centro" })
                {
                    abas.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)frm.GetType().GetField(sAba, flags).GetValue(frm);
                    frm.GetType().GetMethod("barButtonItem_Detalhar_ItemClick", flags).Invoke(frm, new object[] { null, null });
                }
            }
        }

        static clsFluxo_Caixa Processo()
        {
            // The run every month case shares: a period from 15 January to 20 March, created at
            // 14:30 on 10 February. That creation day is the cut-off between actual and projected.
            var objFluxo = new clsFluxo_Caixa((clsSessao)null)
            {
                ID = "7",
                Periodo_Inicio = new DateTime(2027, 1, 15),
                Periodo_Fim = new DateTime(2027, 3, 20)
            };
            // Data_Criacao is written by reflection instead of in the initializer.
            typeof(clsFluxo_Caixa).GetProperty("Data_Criacao").SetValue(objFluxo, new DateTime(2027, 2, 10, 14, 30, 0));
            return objFluxo;
        }

        static Dictionary<string, object> Parametros(ColunaMetaDado objMeta, eTipoRow objTipo = eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo, string sChave = " 3.01 ")
        {
            // The procedure name is checked on every call, so each case also confirms that one
            // source procedure serves every column.
            Stored_Procedure objSP = frmFluxo_Caixa_Fonte_Dados.Montar_Consulta(Processo(), objMeta, objTipo, sChave);
            Assert.Equal("sp_frmFluxo_Caixa_Fonte_Dados_Carregar", objSP.Nome);
            // ToDictionary throws on a repeated parameter name, so a duplicate fails here.
            return objSP.Parametros.ToDictionary(p => p.Nome_Parametro, p => p.Valor);
        }

        static ColunaMetaDado Mes(ColunaMetaDado.eTipo eTipo, int iMes)
        {
            // A month column names only its first day and leaves Data_Fim unset, so the month's
            // end has to come from Montar_Consulta.
            return new ColunaMetaDado { Tipo = eTipo, Periodo = ColunaMetaDado.ePeriodo.Mes, Data = new DateTime(2027, iMes, 1) };
        }

        [Fact]
        public void Colunas_de_mes_cortam_no_periodo_e_na_data_de_corte()
        {
            // January actual starts on the 15th, the run's start, not on the 1st. It ends at .997
            // on the 31st, the last value before midnight that SQL Server's datetime keeps. The
            // key passed as " 3.01 " arrives trimmed.
            var objJaneiro = Parametros(Mes(ColunaMetaDado.eTipo.Dados_Realizado, 1));
            Assert.Equal(new DateTime(2027, 1, 15), objJaneiro["@Data_Inicio"]);
            Assert.Equal(new DateTime(2027, 1, 31, 23, 59, 59, 997), objJaneiro["@Data_Fim"]);
            Assert.Equal(true, objJaneiro["@Realizado"]);
            Assert.Equal(false, objJaneiro["@Vencido"]);
            Assert.Equal("3.01", objJaneiro["@Chave"]);
            Assert.Equal((int)eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo, objJaneiro["@Tipo_Row"]);

            // February splits at the cut-off. The actual side runs to the end of the 10th, and the
            // projected side starts at midnight on the 10th, dropping the 14:30, so the 10th is
            // asked on both sides.
            var objFevereiro_Realizado = Parametros(Mes(ColunaMetaDado.eTipo.Dados_Realizado, 2));
            Assert.Equal(new DateTime(2027, 2, 1), objFevereiro_Realizado["@Data_Inicio"]);
            Assert.Equal(new DateTime(2027, 2, 10, 23, 59, 59, 997), objFevereiro_Realizado["@Data_Fim"]);

            var objFevereiro_Previsto = Parametros(Mes(ColunaMetaDado.eTipo.Dados_Previsto, 2));
            Assert.Equal(new DateTime(2027, 2, 10), objFevereiro_Previsto["@Data_Inicio"]);
            Assert.Equal(new DateTime(2027, 2, 28, 23, 59, 59, 997), objFevereiro_Previsto["@Data_Fim"]);
            Assert.Equal(false, objFevereiro_Previsto["@Realizado"]);

            // March projected stops at the run's end on the 20th, not at the 31st.
            var objMarco = Parametros(Mes(ColunaMetaDado.eTipo.Dados_Previsto, 3));
            Assert.Equal(new DateTime(2027, 3, 1), objMarco["@Data_Inicio"]);
            Assert.Equal(new DateTime(2027, 3, 20, 23, 59, 59, 997), objMarco["@Data_Fim"]);

            // A week after the cut-off date has no actual side.
            Assert.Null(frmFluxo_Caixa_Fonte_Dados.Montar_Consulta(Processo(),
                new ColunaMetaDado { Tipo = ColunaMetaDado.eTipo.Dados_Realizado, Periodo = ColunaMetaDado.ePeriodo.Semana, Data = new DateTime(2027, 2, 15), Data_Fim = new DateTime(2027, 2, 21) },
                eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo, "3.01"));
        }

        [Fact]
        public void Vencidos_e_totais_pedem_o_periodo_todo_e_saldos_nao_tem_origem()
        {
            // An overdue column has no dates, and the empty key becomes DBNull; only Vencido is
            // true.
            var objVencidos = Parametros(new ColunaMetaDado { Tipo = ColunaMetaDado.eTipo.Dados_Vencidos }, eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto, "");
            Assert.Equal(true, objVencidos["@Vencido"]);
            Assert.Equal(false, objVencidos["@Realizado"]);
            Assert.Equal(DBNull.Value, objVencidos["@Data_Inicio"]);
            Assert.Equal(DBNull.Value, objVencidos["@Data_Fim"]);
            Assert.Equal(DBNull.Value, objVencidos["@Chave"]);

            // A subtotal covers the whole run with Realizado NULL, so both sides count. A total
            // also leaves Vencido NULL.
            var objSubTotal = Parametros(new ColunaMetaDado { Tipo = ColunaMetaDado.eTipo.SubTotal });
            Assert.Equal(DBNull.Value, objSubTotal["@Realizado"]);
            Assert.Equal(false, objSubTotal["@Vencido"]);
            Assert.Equal(new DateTime(2027, 1, 15), objSubTotal["@Data_Inicio"]);
            Assert.Equal(new DateTime(2027, 3, 20, 23, 59, 59, 997), objSubTotal["@Data_Fim"]);

            var objTotal = Parametros(new ColunaMetaDado { Tipo = ColunaMetaDado.eTipo.Total });
            Assert.Equal(DBNull.Value, objTotal["@Realizado"]);
            Assert.Equal(DBNull.Value, objTotal["@Vencido"]);

            // An opening-balance row, or no column at all, yields no query: null instead of a
            // procedure.
            Assert.Null(frmFluxo_Caixa_Fonte_Dados.Montar_Consulta(Processo(), Mes(ColunaMetaDado.eTipo.Dados_Realizado, 1), eTipoRow.PosicaoCaixaInicial_ContaBancaria, "12"));
            Assert.Null(frmFluxo_Caixa_Fonte_Dados.Montar_Consulta(Processo(), null, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo, "3.01"));
        }

        [Fact]
        public void Novo_fluxo_entrega_os_valores_ao_processo_e_recusa_periodo_invertido_ou_sem_conta()
        {
            using (var objForm = new frmFluxo_Caixa_Novo())
            {
                // Looks a control up by name and casts it to the expected editor; Single fails on
                // a missing name.
                T Controle<T>(string sNome) where T : Control { return (T)objForm.Controls.Find(sNome, true).Single(); }
                var objContas = Controle<CheckedListBoxControl>("checkedListBoxControl_Contas");
                var objMovimentos = Controle<CheckedListBoxControl>("checkedListBoxControl_Movimentos");
                // The 9:00 on the start date must be dropped from the filters.
                Controle<DateEdit>("dateEdit_Data_Inicial").DateTime = new DateTime(2027, 1, 15, 9, 0, 0);
                Controle<DateEdit>("dateEdit_Data_Final").DateTime = new DateTime(2027, 3, 20);

                // With no account checked, the filters are null and the message says why, even
                // though the period is valid.
                Assert.Null(objForm.Montar_Filtros(out string sErro));
                Assert.Equal("Marque ao menos uma conta bancária.", sErro);

                // Items are added with explicit check states. Only account 12 is checked, so 13
                // must not reach the filters.
                objContas.Items.Add("12", "Banco 1", CheckState.Checked, true);
                objContas.Items.Add("13", "Banco 2", CheckState.Unchecked, true);
                objMovimentos.Items.Add("05", "05 - Baixa", CheckState.Checked, true);
                Controle<RadioGroup>("radioGroup_Modo").EditValue = clsFluxo_Caixa.eModo.Previsto;
                // Five sales-order days are typed, but the sales-order box stays off, so the
                // filters carry false and 0. The purchase-order box is on, so its 3 days pass
                // through.
                Controle<SpinEdit>("spinEdit_PV_Dias").Value = 5;
                Controle<CheckEdit>("checkEdit_Pedido_Compra").Checked = true;
                Controle<SpinEdit>("spinEdit_PC_Dias").Value = 3;

                var objFiltros = objForm.Montar_Filtros(out sErro);
                Assert.Null(sErro);
                Assert.Equal(clsFluxo_Caixa.eModo.Previsto, objFiltros.Modo);
                Assert.Equal(new DateTime(2027, 1, 15), objFiltros.Data_Inicial);
                Assert.Equal(new DateTime(2027, 3, 20), objFiltros.Data_Final);
                Assert.False(objFiltros.Considerar_Pedido_Venda);
                Assert.Equal(0, objFiltros.PV_Entrega_Atrasada_Dias_Somados);
                Assert.Equal(3, objFiltros.PC_Entrega_Atrasada_Dias_Somados);
                // 90 is never typed; it is the dialog's default overdue window.
                Assert.Equal(90, objFiltros.Vencidos_Dias);
                Assert.Equal(new[] { "12" }, objFiltros.Contas_Bancarias.Select(c => c.Pkey));
                Assert.Equal(new[] { "05" }, objFiltros.Movimentos_Financeiros.Select(m => m.ID));

                // A final date one day before the start brings the backward-period message and no
                // filters.
                Controle<DateEdit>("dateEdit_Data_Final").DateTime = new DateTime(2027, 1, 14);
                Assert.Null(objForm.Montar_Filtros(out sErro));
                Assert.Equal("A data final é anterior à data inicial.", sErro);
            }
        }
    }
}
