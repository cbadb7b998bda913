/*
 * Runs customer-specific rules with no database: an industrialisation process's cost totals, the
 * supplier price-sheet schemas that turn a DevExpress workbook into clsLinha_Destino rows, and the
 * processor that sets the lead time on those rows and appends its special line. The schema tests
 * build each sheet in memory from Nova_Planilha and give it a context from Novo_Contexto. The
 * screen tests host a control, trigger its button or private refresh, and let a WinForms timer
 * close or answer the modal boxes the click raises. Each such test checks that
 * Application.UseWaitCursor is false afterwards and resets it in a finally block so later tests
 * start clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas;
using BriveVan._Especifico.FENVETOR.Navegador_Imagens;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_001;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_003;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_052;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_057;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F016135.C016135_001;
using BriveVan._Especifico.FENVETOR.uMovMe;
using BriveVan._Especifico.IXTEREL.Industrializacao;
using BriveVan.Objetos;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The customer screens' rules that run without the server: the planned unit cost of an industrialisation
    /// process (items sent plus services, a service weighed on the scale costing weight x price per kg) and the
    /// supplier price-sheet layouts picked by their code and the rows they read from a sheet; the agenda summary
    /// refreshed with no date, which warns and ends the busy state, and the image index built from a folder that does
    /// not exist, which ends the busy state too; the shop export line, whose stock is written with a point under a
    /// comma culture, and the commission grid refreshed with no server, which ends the busy state.
    /// </summary>
    public class EspecificoIndustrializacaoTests
    {
        [Fact]
        public void Industrializacao_Custo_Unitario_Previsto_Soma_Itens_E_Servicos_Com_Custo_Da_Balanca()
        {
            // The process gets a session from a bare user, so all totals below are computed in
            // memory.
            var objProcesso = new clsIndustrializacao(new clsSessao(new clsUsuario()));
            // Items sent: 3 x 50 + 2 x 25 = 200, which is the Custo_Enviado asserted below.
            objProcesso.Itens_Enviados.Add(new clsIndustrializacao_Item_Enviado { Quantidade = 3, Custo_Unitario = 50 });
            objProcesso.Itens_Enviados.Add(new clsIndustrializacao_Item_Enviado { Quantidade = 2, Custo_Unitario = 25 });
            // weighed: 10 kg at 5.00 costs 50.00, whatever unit cost was typed before the weight
            var objPesado = new clsIndustrializacao_Servico { Quantidade = 1, Custo_Unitario = 999, Peso = 10, Preco_Kg = 5 };
            objProcesso.Servicos.Add(objPesado);
            // Services while weighed: 10 x 5 = 50 plus 1 x 30 = 80, the Custo_Servicos asserted
            // below.
            objProcesso.Servicos.Add(new clsIndustrializacao_Servico { Quantidade = 1, Custo_Unitario = 30 });

            Assert.True(objPesado.Custo_Calculado);
            Assert.Equal(200m, objProcesso.Custo_Enviado);
            Assert.Equal(80m, objProcesso.Custo_Servicos);
            objProcesso.Quantidade_Prevista = 6;
            // (200 + 80) / 6 = 46.666…, which the property gives rounded to four places.
            Assert.Equal(46.6667m, objProcesso.Custo_Unitario_Previsto);
            objProcesso.Quantidade_Prevista = 0;
            // A planned quantity of zero yields 0 rather than a division by zero.
            Assert.Equal(0m, objProcesso.Custo_Unitario_Previsto);

            // weight back to zero: the typed cost stands again
            objPesado.Peso = 0;
            Assert.False(objPesado.Custo_Calculado);
            // With the weight at zero the typed costs add up: 1 x 999 + 1 x 30 = 1029.
            Assert.Equal(1029m, objProcesso.Custo_Servicos);
        }

        [Fact]
        public void Esquema_Escolhido_Pelo_Codigo_Sem_Completar_Zeros()
        {
            // Surrounding spaces are trimmed before the code is matched.
            Assert.IsType<clsEsquema_C000966_001>(clsEsquema_Fabrica.Criar(" 000966_001 "));
            Assert.IsType<clsEsquema_C016135_001>(clsEsquema_Fabrica.Criar("016135_001"));
            // A short code is not padded with zeros to "000966_001", so it matches no schema and
            // the factory returns null; null input returns null as well.
            Assert.Null(clsEsquema_Fabrica.Criar("966_001"));
            Assert.Null(clsEsquema_Fabrica.Criar(null));
        }

        [Fact]
        public void Esquema_000966_003_Le_Centimetros_E_Leva_O_Pe_Para_A_Descricao()
        {
            Workbook objOrigem = Nova_Planilha();
            Worksheet objPlanilha = objOrigem.Worksheets[0];
            // Row 0 holds the product name, row 1 the size header beside the finish column
            // "DECOR", and row 2 a size text with its price under that finish.
            objPlanilha.Cells[0, 0].Value = "SOPHIE";
            objPlanilha.Cells[1, 0].Value = "MEDIDAS";
            objPlanilha.Cells[1, 1].Value = "DECOR";
            objPlanilha.Cells[2, 0].Value = "180 a 200x100 mm / Ped. 70x110 Cub. (15x15x80)";
            objPlanilha.Cells[2, 1].Value = 5000;

            List<clsLinha_Destino> listLinhas = new clsEsquema_C000966_003().Processar(objOrigem, Novo_Contexto("000966_003"));

            // one row per width of the range, every 10 cm; the pedestal text is no size of its own
            Assert.Equal(new double?[] { 180, 190, 200 }, listLinhas.Select(obj => obj.Largura));
            Assert.All(listLinhas, obj => Assert.Equal(100, obj.Profundidade));
            Assert.All(listLinhas, obj => Assert.Equal(75, obj.Altura));
            // The description joins the finish header with the pedestal part of the size text,
            // uppercased.
            Assert.All(listLinhas, obj => Assert.Equal("TAMPO DECOR / PED. 70X110 CUB. (15X15X80)", obj.Descricao_Acabamento));
        }

        [Fact]
        public void Esquema_000966_052_Preco_Ao_Lado_De_Um_NC_Pega_O_Rotulo_Da_Linha()
        {
            Workbook objOrigem = Nova_Planilha();
            Worksheet objPlanilha = objOrigem.Worksheets[0];
            // Row 1 names the mattress size of each price column; rows 2 and 3 label the bed
            // parts, and the "N/C" cell stands where a price would be.
            objPlanilha.Cells[0, 0].Value = "CAMAS ESPECIAIS \"RIVALE\"";
            objPlanilha.Cells[1, 1].Value = "Colchão Solteiro";
            objPlanilha.Cells[1, 3].Value = "Colchão Casal";
            objPlanilha.Cells[2, 0].Value = "Cama Completa";
            objPlanilha.Cells[2, 1].Value = "N/C";
            objPlanilha.Cells[2, 3].Value = 7416;
            objPlanilha.Cells[3, 0].Value = "Cabeceira";
            objPlanilha.Cells[3, 1].Value = 1200;
            objPlanilha.Cells[3, 3].Value = 1500;

            List<clsLinha_Destino> listLinhas = new clsEsquema_C000966_052().Processar(objOrigem, Novo_Contexto("000966_052"));

            // The "N/C" cell yields no row; the rows come column by column, and the label of a
            // price's row goes into its description.
            Assert.Equal(new[] { "P/ CAMA SOLTEIRO", "COMPLETA, CASAL", "P/ CAMA CASAL" }, listLinhas.Select(obj => obj.Descricao_Acabamento));
            Assert.Equal(new double?[] { 1200, 7416, 1500 }, listLinhas.Select(obj => obj.Custo));
        }

        [Fact]
        public void Esquema_000966_052_Le_Cama_E_Cama_Com_Cabeceira_Do_Bloco()
        {
            Workbook objOrigem = Nova_Planilha();
            Worksheet objPlanilha = objOrigem.Worksheets[0];
            // Text after the quoted model name in the title cell ends up in every description of
            // the block.
            objPlanilha.Cells[0, 0].Value = "CAMAS ESPECIAIS \"RIVALE\" ESTRUTURA FRENTE/COSTAS";
            objPlanilha.Cells[1, 1].Value = "Colchão Queen";
            objPlanilha.Cells[2, 0].Value = "Cama";
            objPlanilha.Cells[2, 1].Value = 5000;
            objPlanilha.Cells[3, 0].Value = "Cama com Cabeceira";
            objPlanilha.Cells[3, 1].Value = 7416;

            List<clsLinha_Destino> listLinhas = new clsEsquema_C000966_052().Processar(objOrigem, Novo_Contexto("000966_052"));

            Assert.Equal(new[] { "ESTRUTURA FRENTE/COSTAS, QUEEN", "COMPLETA, ESTRUTURA FRENTE/COSTAS, QUEEN" }, listLinhas.Select(obj => obj.Descricao_Acabamento));
            // Both "Cama" and "Cama com Cabeceira" rows are typed as CAMA; only the second carries
            // "COMPLETA".
            Assert.All(listLinhas, obj => Assert.Equal("CAMA", obj.Tipo_Produto));
        }

        [Fact]
        public void Esquema_000966_057_Guarda_A_Segunda_Medida_Como_Altura()
        {
            Workbook objOrigem = Nova_Planilha();
            Worksheet objPlanilha = objOrigem.Worksheets[0];
            objPlanilha.Cells[0, 0].Value = "\"ALBA\" com moldura";
            objPlanilha.Cells[1, 0].Value = "Bronze";
            // The size is given in metres with comma decimals; "1,20 x 0,80" comes back as 120 and
            // 80.
            objPlanilha.Cells[1, 1].Value = "1,20 x 0,80";
            objPlanilha.Cells[1, 2].Value = 1500;

            clsLinha_Destino objLinha = Assert.Single(new clsEsquema_C000966_057().Processar(objOrigem, Novo_Contexto("000966_057")));

            Assert.Equal(120, objLinha.Largura);
            Assert.Equal(80, objLinha.Altura);
            // With only two measures the second is kept as height and depth stays null.
            Assert.Null(objLinha.Profundidade);
        }

        [Fact]
        public void Processador_Da_O_Prazo_Tambem_A_Linha_Especial()
        {
            // lead time 20 with the own carrier 0189: 30 days
            clsEsquema_Contexto objContexto = clsEsquema_Contexto.Criar("000966_003", "FENVETOR", null, 20, "0189");

            // The processor runs the given schema, so a stub schema isolates what the processor
            // itself adds.
            List<clsLinha_Destino> listLinhas = clsEsquema_Processador.Processar(new clsEsquema_Uma_Linha(), Nova_Planilha(), objContexto);

            // The schema's single row is followed by the processor's special line, and both get
            // the lead time.
            Assert.Equal(new[] { "TAMPO DECOR", clsEsquema_Processador.cntDescricao_Especial }, listLinhas.Select(obj => obj.Descricao_Acabamento));
            Assert.All(listLinhas, obj => Assert.Equal("30", obj.Prazo));
        }

        private static Workbook Nova_Planilha()
        {
            Workbook objOrigem = new Workbook();
            // Every schema test starts from a workbook whose first sheet bears this name.
            objOrigem.Worksheets[0].Name = "PreçosFabrica";
            return objOrigem;
        }

        private static clsEsquema_Contexto Novo_Contexto(string sCodigo)
        {
            // No lead time and no carrier, unlike the processor test, so these rows leave the lead
            // time unset.
            return clsEsquema_Contexto.Criar(sCodigo, "FENVETOR", null, null, null);
        }

        private class clsEsquema_Uma_Linha : IEsquema
        {
            /// <summary>
            /// Ignores the workbook and returns one fixed row.
            /// </summary>
            public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
            {
                return new List<clsLinha_Destino> { new clsLinha_Destino { Tipo_Produto = "MESA JANTAR", Nome_Produto = "SOPHIE", Descricao_Acabamento = "TAMPO DECOR" } };
            }
        }

        [Fact]
        public void Resumo_Da_Agenda_Sem_Data_Avisa_E_Encerra_O_Trabalho()
        {
            // The "Data Inválida" warning is closed as it appears.
            Timer fechar = new Timer { Interval = 200 };
            // The click runs synchronously, but the warning box pumps messages, so this tick still
            // fires while the box is open and closes it.
            fechar.Tick += (s, e) =>
            {
                foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    aberto.Close();
            };
            try
            {
                using (var frm = new Form())
                using (var usc = new uscManutencao_Agenda_Resumo { Dock = DockStyle.Fill })
                {
                    frm.Controls.Add(usc);
                    frm.Show();
                    Application.DoEvents();
                    // Private fields are read by name; if a field is renamed, GetField returns
                    // null and the cast or the call on it fails.
                    T Campo<T>(string sNome) { return (T)typeof(uscManutencao_Agenda_Resumo).GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(usc); }
                    // A null date is the invalid input that makes the refresh warn instead of
                    // querying.
                    Campo<DateEdit>("dateEdit_Dia").EditValue = null;

                    fechar.Start();
                    Campo<SimpleButton>("simpleButton_Atualizar").PerformClick();
                    fechar.Stop();

                    Assert.False(Application.UseWaitCursor);
                }
            }
            finally
            {
                fechar.Dispose();
                // Resetting here keeps a failed assertion from leaving the wait cursor on for the
                // tests that follow.
                Application.UseWaitCursor = false;
            }
        }

        [Fact]
        public void Indexar_Imagens_De_Pasta_Inexistente_Encerra_O_Trabalho()
        {
            // The confirmation is answered Yes as it appears.
            Timer responder = new Timer { Interval = 200 };
            // The box is answered by clicking its Yes button if it has one, else closed.
            responder.Tick += (s, e) =>
            {
                foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Button sim = aberto.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                    if (sim != null)
                        sim.PerformClick();
                    else
                        aberto.Close();
                }
            };
            try
            {
                using (var frm = new Form())
                using (var usc = new uscNavegador_Imagens_Config { Dock = DockStyle.Fill })
                {
                    frm.Controls.Add(usc);
                    frm.Show();
                    Application.DoEvents();
                    T Campo<T>(string sNome) { return (T)typeof(uscNavegador_Imagens_Config).GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(usc); }
                    // A fresh GUID under the temp folder gives a path that cannot exist yet.
                    Campo<TextEdit>("textEdit_Caminho").Text = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));

                    responder.Start();
                    // PerformClick is called directly, so the IOException from the missing folder
                    // (or a subclass such as DirectoryNotFoundException) reaches the test
                    // unwrapped.
                    Assert.ThrowsAny<System.IO.IOException>(() => Campo<SimpleButton>("simpleButton_Indexar").PerformClick());
                    responder.Stop();

                    Assert.False(Application.UseWaitCursor);
                    // The progress item's caption is set back to its idle text after the failure.
                    Assert.Equal("Aguardando", Campo<DevExpress.XtraLayout.LayoutControlItem>("layoutControlItem_Progresso").Text);
                }
            }
            finally
            {
                responder.Dispose();
                Application.UseWaitCursor = false;
            }
        }

        [Fact]
        public void Produto_NuvemShop_Escreve_O_Estoque_Com_Ponto_Em_Cultura_De_Virgula()
        {
            var culturaAnterior = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // pt-BR writes 1.5 as "1,5", so the assertion shows that the stock field ignores
                // the thread culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
                var objProduto = new BriveVan._Especifico.Lanvoro.clsLanvoro_NuvemShop_Produtos(new clsSessao(new clsUsuario())) { Estoque = 1.5m };

                // The export line separates its fields with semicolons, so the stock is matched
                // with its delimiters.
                Assert.Contains(";1.5;", objProduto.ToString());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culturaAnterior;
            }
        }

        [Fact]
        public void Apuracao_Comissao_Pedidos_Sem_Servidor_Encerra_O_Trabalho()
        {
            try
            {
                using (var usc = new BriveVan._Especifico.Nornevo.Comissao.uscApuracao_Comissao_Pedidos())
                {
                    // The private overload taking a string is picked by its exact parameter list.
                    MethodInfo atualizar = typeof(BriveVan._Especifico.Nornevo.Comissao.uscApuracao_Comissao_Pedidos)
                        .GetMethod("Atualizar_Grid", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);

                    // Invoke wraps the connection failure in a TargetInvocationException, which
                    // ThrowsAny<Exception> accepts.
                    Assert.ThrowsAny<Exception>(() => atualizar.Invoke(usc, new object[] { string.Empty }));

                    Assert.False(Application.UseWaitCursor);
                }
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }
    }
}
