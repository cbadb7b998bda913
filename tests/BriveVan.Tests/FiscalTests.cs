/*
 * Drives the Fiscal screens directly, mostly with no database behind them. Panels build their
 * stored-procedure calls, forms compute conversions or parse an XML file, and private handlers are
 * invoked through reflection. Cases that change shared state (the thread culture, the logon's SQL
 * server, the busy flag, a temp file) put it back in finally blocks, so later tests find the
 * process as before. Modal dialogs raised in the middle of a call are answered by a WinForms timer
 * that keeps ticking inside their message loop.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Fiscal.Pre_DFe.Manutencao_NFe;
using CALTARIX;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// Fiscal's pre-registered NF-e stages list their notes through the procedure each stage's panel names, with the
    /// period filter (whole days, or NULL when the period is off) and the pending-only flag; and the pre-note item's unit
    /// conversion shows the quantity times the factor and the unit price divided by it.
    /// </summary>
    public class FiscalTests
    {
        /// <summary>
        /// Returns the value of the single parameter with exactly that name. Single throws when the
        /// procedure has none or two, so a renamed or duplicated parameter fails here instead of
        /// comparing the wrong value.
        /// </summary>
        static object Valor(Stored_Procedure objSP, string sNome) => objSP.Parametros.Single(p => p.Nome_Parametro == sNome).Valor;

        [Fact]
        public void Etapas_da_pre_nota_listam_pelo_procedimento_da_etapa_com_o_periodo_e_as_pendentes()
        {
            // The culture in force is kept so the finally can restore it. The panels then build
            // their procedures under pt-BR, whatever culture the test runner uses.
            CultureInfo objCultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                // The base panel and its two stage panels share Montar_Procedimento. The expected
                // name is built from each runtime type, so a stage that answered with the base
                // procedure's name would fail.
                foreach (uscManutencao_Pre_NFe objPainel in new uscManutencao_Pre_NFe[] { new uscManutencao_Pre_NFe(), new uscManutencao_Pre_NFe_Portaria(), new uscManutencao_Pre_NFe_Recebimento() })
                {
                    // The controls are found by name anywhere in the panel's control tree; Single
                    // makes a missing or repeated name fail.
                    var objPeriodo = (CALTARIXPeriodo)objPainel.Controls.Find("caltarixPeriodo", true).Single();
                    var objPendentes = (CheckEdit)objPainel.Controls.Find("checkEdit_Pendentes", true).Single();
                    // Times inside the days are given so the trimming can be seen: 10:30 on the
                    // 5th must come back as midnight, and 8:00 on the 7th as 23:59:59 that day,
                    // covering both days whole.
                    objPeriodo.CALTARIX_Data_Inicial = new DateTime(2024, 3, 5, 10, 30, 0);
                    objPeriodo.CALTARIX_Data_Final = new DateTime(2024, 3, 7, 8, 0, 0);

                    Stored_Procedure objSP = objPainel.Montar_Procedimento();
                    Assert.Equal("sp_" + objPainel.GetType().Name + "_Carregar", objSP.Nome);
                    Assert.Equal(new DateTime(2024, 3, 5, 0, 0, 0), Valor(objSP, "@Data_Inicial"));
                    Assert.Equal(new DateTime(2024, 3, 7, 23, 59, 59), Valor(objSP, "@Data_Final"));
                    // The pending box is never set before this point, so true is what a fresh
                    // panel sends.
                    Assert.Equal(true, Valor(objSP, "@Pendentes"));

                    // Turning the period off and unchecking pending must send NULL dates (DBNull,
                    // as ADO.NET parameters expect) and false, not the dates the control still
                    // holds.
                    objPeriodo.CALTARIX_Data_Preenchida = false;
                    objPendentes.Checked = false;
                    objSP = objPainel.Montar_Procedimento();
                    Assert.Equal(DBNull.Value, Valor(objSP, "@Data_Inicial"));
                    Assert.Equal(DBNull.Value, Valor(objSP, "@Data_Final"));
                    Assert.Equal(false, Valor(objSP, "@Pendentes"));
                    objPainel.Dispose();
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = objCultura;
            }
        }

        [Fact]
        public void Conversao_de_unidade_do_item_multiplica_a_quantidade_e_divide_o_unitario_pelo_fator()
        {
            // A box of 10 at 60 each, to be counted locally in UN; no factor has been typed yet,
            // so it starts at 1.
            using (frmPre_NFe_Itens_Mascara_Unidade objFrm = new frmPre_NFe_Itens_Mascara_Unidade { qCom = 10m, uCom = "CX", vUnCom = 60m, UN_Local = "UN" })
            {
                Assert.Equal(1m, objFrm.Fator_Conversao);
                // With 12 per box: 10 × 12 = 120 units and 60 / 12 = 5 each, keeping the total at
                // 600.
                objFrm.Fator_Conversao = 12m;
                Assert.Equal(120m, objFrm.Quantidade_Local);
                Assert.Equal(5m, objFrm.Valor_Unitario_Local);

                // A zero factor does not divide: the local unit price stays at the note's 60.
                objFrm.Fator_Conversao = 0m;
                Assert.Equal(60m, objFrm.Valor_Unitario_Local);
            }
        }

        [Fact]
        public void Impostos_da_entrada_nova_depois_de_um_XML_voltam_ao_rateio_automatico_e_o_frete_gravado_volta_igual()
        {
            using (var objImpostos = new BriveVan.Fiscal.Entrada_Documentos.uscEntrada_Documentos_Impostos())
            {
                var objEntrada = new BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento();
                // Aplicar_XML followed by Novo checks that starting a new entry drops what the XML
                // set, so Descarregar writes automatic apportionment again.
                objImpostos.Aplicar_XML(new BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_XML());
                objImpostos.Novo();
                objImpostos.Descarregar(objEntrada);
                Assert.True(objEntrada.Ratear_Automatico);

                // A stored third-party note with embedded freight, built without a session, is
                // loaded and written back into the same entry, which must then come out with
                // Frete_Destacado_na_Nota true.
                objImpostos.Carregar(new BriveVan.Objetos.clsNota_Fiscal_Terceiros((BriveVan.Objetos.clsSessao)null) { Frete_Embutido = true });
                objImpostos.Descarregar(objEntrada);
                Assert.True(objEntrada.Frete_Destacado_na_Nota);
            }
        }

        [Fact]
        public void Repositorio_XML_le_o_protocolo_da_NFe_autorizada_que_abre_na_primeira_leitura()
        {
            // A GUID in the name keeps repeated or parallel runs from sharing the file. The
            // content is one nfeProc holding both the note and its protocol.
            string sArquivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-procNFe.xml");
            System.IO.File.WriteAllText(sArquivo,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><NFe>" +
                "<infNFe Id=\"NFe35240312345678000195550010000012341000012345\" versao=\"4.00\"><ide><serie>1</serie><nNF>1234</nNF></ide>" +
                "<emit><CNPJ>12345678000195</CNPJ></emit><total><ICMSTot><vNF>1500.50</vNF></ICMSTot></total></infNFe></NFe>" +
                "<protNFe versao=\"4.00\"><infProt><nProt>135240000012345</nProt></infProt></protNFe></nfeProc>");
            try
            {
                // The full-screen importer and the panel's importer read the same file; both attach only with a protocol.
                foreach (System.Windows.Forms.Control objTela in new System.Windows.Forms.Control[] { new BriveVan.Fiscal.frmRepositorio_XML(), new BriveVan.Fiscal.Repositorio_XML.uscRepositorio_XML_NF_Terceiros() })
                {
                    // Importar_XML_V4 is private, so it is looked up with NonPublic; if it were
                    // not found, the next line would throw.
                    System.Reflection.MethodInfo objImportar = objTela.GetType().GetMethod("Importar_XML_V4", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    // The argument array is sized to the method's parameter count and only the
                    // path is filled. Invoke copies out and ref results back into this array,
                    // which is how the note number at index 2 and the protocol at index 6 are
                    // read.
                    object[] parametros = new object[objImportar.GetParameters().Length];
                    parametros[0] = sArquivo;
                    // True means the file was accepted on this first read.
                    Assert.True((bool)objImportar.Invoke(objTela, parametros));
                    Assert.Equal("1234", parametros[2]);
                    Assert.Equal("135240000012345", parametros[6]);
                    objTela.Dispose();
                }
            }
            finally
            {
                // Deleted even when an assert fails, so no temp files pile up.
                System.IO.File.Delete(sArquivo);
            }
        }

        [Fact]
        public void Contribuicoes_sem_servidor_avisa_a_falha_e_encerra_o_trabalho()
        {
            string sServidor = BriveVan.Global.GlobalUtil.Logon.SQL_Servidor;
            // Appending Connect Timeout=1 to the server value makes the connection attempt give up
            // after about a second instead of the default wait.
            BriveVan.Global.GlobalUtil.Logon.SQL_Servidor = "localhost;Connect Timeout=1";
            int iMensagens = 0;
            // The confirmation is answered Yes, and the message that follows is closed the same way.
            var responder = new System.Windows.Forms.Timer { Interval = 200 };
            // WinForms timers tick on the UI thread, and a modal dialog runs its own message loop,
            // so this handler still fires while the button's code waits in a dialog.
            responder.Tick += (s, e) =>
            {
                // The form under test is skipped. Every other modal form gets Yes, which closes
                // it, and is counted. ToList takes a copy of OpenForms before the loop.
                foreach (System.Windows.Forms.Form aberto in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal && !(f is BriveVan.Fiscal.frmContribuicoes)).ToList())
                {
                    iMensagens++;
                    aberto.DialogResult = System.Windows.Forms.DialogResult.Yes;
                }
            };
            try
            {
                using (var frm = new BriveVan.Fiscal.frmContribuicoes())
                {
                    var objFilial = (BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit)frm.Controls.Find("uscFiltro_Filial_searchLookUpEdit_Filial", true).Single();
                    objFilial.Controle_SearchLookUpEdit.EditValue = "F1";
                    frm.Controls.Find("textEdit_Local", true).Single().Text = System.IO.Path.GetTempPath();

                    // The connection error ends in the failure message, not in an exception out of the button.
                    responder.Start();
                    // The private click handler is called directly with a null sender and null
                    // args; it returns only after the timer has closed its dialogs.
                    typeof(BriveVan.Fiscal.frmContribuicoes).GetMethod("barButtonItem_Gerar_ItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(frm, new object[] { null, null });
                    responder.Stop();

                    // The busy state must be off after the failure, and exactly two modal forms
                    // must have been seen: the confirmation and the failure message.
                    Assert.False(BriveVan.Global.GlobalUtil.Trabalho.Trabalhando);
                    Assert.Equal(2, iMensagens);
                }
            }
            finally
            {
                responder.Dispose();
                // Descansar clears the busy state even if an assert failed, so the next test does
                // not start inside a job.
                BriveVan.Global.GlobalUtil.Trabalho.Descansar();
                BriveVan.Global.GlobalUtil.Logon.SQL_Servidor = sServidor;
            }
        }

        [Fact]
        public void Duplicar_NCM_colado_guarda_so_codigos_de_oito_digitos_sem_repetir()
        {
            using (var frm = new BriveVan.Fiscal.frmMapa_Fiscal_Duplicar_NCM())
            {
                // The form is shown and pumped once so its controls exist with handles before the
                // key handler runs.
                frm.Show();
                System.Windows.Forms.Application.DoEvents();
                var objLista = (ListBoxControl)frm.Controls.Find("listBoxControl_NCM", true).Single();

                // Four pasted lines: the code with punctuation, a header word, the same code as
                // eight plain digits, and a four-digit code.
                System.Windows.Forms.Clipboard.SetText("8471.30-12\r\nNCM\r\n84713012\r\n0402\r\n");
                typeof(BriveVan.Fiscal.frmMapa_Fiscal_Duplicar_NCM).GetMethod("ListBoxControl_NCM_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { objLista, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V) });

                // Only one 84713012 must remain. The header and the four-digit code are left out,
                // and the punctuated line and the plain line end as a single entry.
                Assert.Equal(new object[] { "84713012" }, objLista.Items.Cast<object>().ToArray());
            }
        }
    }
}
