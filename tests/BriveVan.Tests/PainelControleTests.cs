/*
 * Tests two parts of the control panel with in-memory data. The AI laboratory's plan type is
 * internal, so it is found once by name and its static Ler, and then its Conferir and Executar,
 * are called through reflection on a small sales table; Ler gives the plan, Conferir checks it
 * against the table, and Executar gives a result table. The other tests build a bare form to drive
 * the error panel and a validator, and open the labels' barcode screen to check its origin combo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The control panel's screens validate their fields in their constructor, after a failed load may have let the error panel
    /// take over the form (caltarixErro clears the form and docks itself); and the control panel's AI laboratory (_Painel_Controle/IA/Laboratorio): the model answers a plan, never SQL; Lab_Plano
    /// reads it from the answer, checks it against the source table and runs it in memory. Lab_Plano is internal to the
    /// program, so it is reached by name, as the laboratory's tabs reach it.
    /// </summary>
    public class PainelControleTests
    {
        /// <summary>
        /// Passing true makes GetType throw when the type is not found, so a renamed class fails
        /// the whole class at once instead of each test with a null.
        /// </summary>
        static readonly Type tPlano = typeof(BriveVan._Painel_Controle.IA.Laboratorio.uscLab_Barra).Assembly
            .GetType("BriveVan._Painel_Controle.IA.Laboratorio.Lab_Plano", true);

        static object Ler(string sTexto, out string sErro)
        {
            // The second slot receives the out parameter: reflection writes the error text back
            // into args[1] after the call.
            object[] args = { sTexto, null };
            object objPlano = tPlano.GetMethod("Ler", BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
            sErro = (string)args[1];
            return objPlano;
        }

        /// <summary>
        /// Only public instance fields are found this way, since GetField is called without binding
        /// flags.
        /// </summary>
        static object Campo(object obj, string sNome) { return tPlano.GetField(sNome).GetValue(obj); }

        static string Conferir(object objPlano, DataTable dt) { return (string)tPlano.GetMethod("Conferir").Invoke(objPlano, new object[] { dt }); }

        /// <summary>
        /// Customer A has 10 and 30 and customer B has 5 and 50, which gives totals of 40 and 85
        /// with no filter, or 40 and 50 when values above 8 are kept.
        /// </summary>
        static DataTable Vendas()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("cliente", typeof(string));
            dt.Columns.Add("valor", typeof(decimal));
            dt.Rows.Add("A", 10m);
            dt.Rows.Add("A", 30m);
            dt.Rows.Add("B", 5m);
            dt.Rows.Add("B", 50m);
            return dt;
        }

        [Fact]
        public void Ler_Tira_O_Json_Da_Resposta_E_Descarta_O_Que_Nao_Tem_Campo()
        {
            // The JSON is surrounded by prose, so Ler has to cut the object out of the answer
            // before parsing it.
            object objPlano = Ler("Segue o plano: {\"possivel\": \"nao\", \"filtros\": [{\"campo\": \"\", \"operador\": \"igual\"}],"
                + " \"valores\": [{\"funcao\": \"contagem\"}, {\"funcao\": \"soma\"}],"
                + " \"calculos\": [{\"tipo\": \"CLASSE_ABC\", \"valor\": \"x\", \"faixas\": [\"95\", 80, 120, 0]}], \"limite\": -3} fim.", out string sErro);

            Assert.Equal(string.Empty, sErro);
            // The text "nao" does not turn Possivel off; only a value Ler accepts would.
            Assert.True((bool)Campo(objPlano, "Possivel"));
            // The one filter has an empty field, so it is dropped and the list ends up empty.
            Assert.Empty((System.Collections.IList)Campo(objPlano, "Filtros"));
            // Only one of the two value entries survives, and neither of them names a field.
            Assert.Single((System.Collections.IList)Campo(objPlano, "Valores"));
            object objCalculo = ((System.Collections.IList)Campo(objPlano, "Calculos"))[0];
            Assert.Equal("classe_abc", objCalculo.GetType().GetField("Tipo").GetValue(objCalculo));
            // The string "95" is read as a number, 120 and 0 are dropped, and what is left is
            // sorted ascending into 80 and 95.
            Assert.Equal(new List<decimal> { 80m, 95m }, objCalculo.GetType().GetField("Faixas").GetValue(objCalculo));
            // A negative limit such as -3 becomes 0.
            Assert.Equal(0, Campo(objPlano, "Limite"));

            // Text with no JSON object gives a null plan and a non-empty error.
            Assert.Null(Ler("sem objeto", out sErro));
            Assert.NotEqual(string.Empty, sErro);
        }

        [Fact]
        public void Conferir_Recusa_Campo_Operador_E_Soma_De_Texto()
        {
            object objPlano = Ler("{\"filtros\": [{\"campo\": \"regiao\", \"operador\": \"igual\"}, {\"campo\": \"valor\", \"operador\": \"parecido\"}],"
                + " \"agrupar\": [{\"campo\": \"cliente\"}], \"valores\": [{\"campo\": \"cliente\", \"funcao\": \"soma\"}]}", out _);

            // All problems are gathered into one string, so one plan reports its unknown field,
            // its unknown operator and its sum over text together.
            string sProblemas = Conferir(objPlano, Vendas());
            Assert.Contains("Campo inexistente no filtro: \"regiao\"", sProblemas);
            Assert.Contains("Operador desconhecido no filtro de valor: parecido", sProblemas);
            Assert.Contains("soma só vale para número, e cliente não é número", sProblemas);

            // A plan that sums the decimal column grouped by an existing column gives an empty
            // string, which is how a passing check is reported.
            Assert.Equal(string.Empty, Conferir(Ler("{\"agrupar\": [{\"campo\": \"cliente\"}], \"valores\": [{\"campo\": \"valor\", \"funcao\": \"soma\", \"titulo\": \"Total\"}]}", out _), Vendas()));
        }

        [Fact]
        public void Executar_Filtra_Agrupa_E_Soma_Em_Memoria()
        {
            object objPlano = Ler("{\"filtros\": [{\"campo\": \"valor\", \"operador\": \"maior\", \"valor\": \"8\"}],"
                + " \"agrupar\": [{\"campo\": \"cliente\"}], \"valores\": [{\"campo\": \"valor\", \"funcao\": \"soma\", \"titulo\": \"Total\"}]}", out _);
            DataTable dtOrigem = Vendas();

            // The third argument receives an output count; after the call, args[2] holds the
            // number of rows that passed the filter.
            object[] args = { dtOrigem, dtOrigem.Rows.Cast<DataRow>().ToList(), 0 };
            DataTable dtResultado = (DataTable)tPlano.GetMethod("Executar").Invoke(objPlano, args);

            // Three rows pass "valor maior 8": 10, 30 and 50, while B's 5 is filtered out.
            Assert.Equal(3, args[2]);
            Assert.Equal(string.Empty, Campo(objPlano, "Erro_Execucao"));
            Dictionary<string, decimal> dicTotais = dtResultado.Rows.Cast<DataRow>().ToDictionary(r => r["cliente"].ToString(), r => Convert.ToDecimal(r["Total"]));
            // With 5 gone, A sums 10 + 30 = 40 and B keeps only 50.
            Assert.Equal(new Dictionary<string, decimal> { { "A", 40m }, { "B", 50m } }, dicTotais);
        }

        [Fact]
        public void Executar_Cruzado_Com_Rotulo_Em_Branco_Nao_Soma_Duas_Vezes_No_Total()
        {
            // A blank text in the cross column is its own column, never the group's total.
            object objPlano = Ler("{\"agrupar\": [{\"campo\": \"cliente\"}], \"colunas\": [{\"campo\": \"regiao\"}],"
                + " \"valores\": [{\"campo\": \"valor\", \"funcao\": \"soma\", \"titulo\": \"Total\"}]}", out _);
            DataTable dtOrigem = new DataTable();
            dtOrigem.Columns.Add("cliente", typeof(string));
            dtOrigem.Columns.Add("regiao", typeof(string));
            dtOrigem.Columns.Add("valor", typeof(decimal));
            dtOrigem.Rows.Add("A", "Sul", 10m);
            // An empty region string is used here, not DBNull.
            dtOrigem.Rows.Add("A", "", 5m);

            object[] args = { dtOrigem, dtOrigem.Rows.Cast<DataRow>().ToList(), 0 };
            DataTable dtResultado = (DataTable)tPlano.GetMethod("Executar").Invoke(objPlano, args);

            Assert.Equal(string.Empty, Campo(objPlano, "Erro_Execucao"));
            // The group's total column, named "Total Total" here, holds 10 + 5 = 15, so the
            // blank-region cell is counted once.
            Assert.Equal(15m, Convert.ToDecimal(dtResultado.Rows[0]["Total Total"]));
        }

        [Fact]
        public void Validacao_Apos_O_Erro_Tomar_A_Tela_Nao_Quebra()
        {
            using (System.Windows.Forms.Form frm = new System.Windows.Forms.Form())
            {
                DevExpress.XtraEditors.ComboBoxEdit objCombo = new DevExpress.XtraEditors.ComboBoxEdit();
                System.Windows.Forms.Panel objLayout = new System.Windows.Forms.Panel();
                objLayout.Controls.Add(objCombo);
                frm.Controls.Add(objLayout);

                BriveVan.Componentes.CALTARIXValidacao objValidacao = new BriveVan.Componentes.CALTARIXValidacao();
                objValidacao.CALTARIX_Adicionar_Controle(objCombo, "Modelo");
                // The exception is processed against the bare form, just as after a failed load,
                // before the validator is used.
                new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(new Exception("sem servidor"), frm);

                // The panel holding the combo is no longer on the form, but the combo is still
                // registered with the validator.
                Assert.Null(objLayout.Parent);
                // With its control cut off from the form, the validation returns false instead of
                // throwing.
                Assert.False(objValidacao.CALTARIX_Executar_Validacao(false));
            }
        }

        [Fact]
        public void Barcodes_Da_Etiqueta_Origem_E_Nenhuma_Ou_Uma_Coluna_Dos_Dados_Da_Etiqueta()
        {
            // The origin is the column of CALTARIX_Etiquetas_Dados the bar code reads its text from; index 0 is "none".
            using (var frm = new BriveVan._Painel_Controle.Etiquetas.frmEtiqueta_Barcodes())
            {
                var cbo = (DevExpress.XtraEditors.ComboBoxEdit)typeof(BriveVan._Painel_Controle.Etiquetas.frmEtiqueta_Barcodes)
                    .GetField("comboBoxEdit_Origem_05", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                // Entry 0 is "none", and the other 50 are the data columns the origin can read.
                Assert.Equal(51, cbo.Properties.Items.Count);
                cbo.SelectedIndex = 0;
                Assert.Equal(string.Empty, BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(cbo).Chave);
                // Positioning is done by key, not by index; the key given is the last column, so
                // it lands on index 50.
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(cbo, "cetqd_datetime_10");
                Assert.Equal(50, cbo.SelectedIndex);
            }
        }
    }
}
