using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Cadastros.CRM.Manutencao_Ramos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The business sector dialog (frmRamo) saved with no SQL Server reachable: the program shows its error screen for
    /// the connection error and the dialog stays open, with no second error thrown from the save's cleanup.
    /// </summary>
    public class CadastrosRamoTests
    {
        [Fact]
        public void Salvar_sem_servidor_mostra_o_erro_e_o_dialogo_continua_aberto()
        {
            string sServidor = GlobalUtil.Logon.SQL_Servidor;
            GlobalUtil.Logon.SQL_Servidor = "localhost;Connect Timeout=1";
            List<string> telas = new List<string>();
            // The save question is answered Yes and the error screen is closed as they appear.
            Timer responder = new Timer { Interval = 200 };
            responder.Tick += (s, e) =>
            {
                foreach (Form aberto in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (aberto is frmRamo)
                        continue;
                    telas.Add(aberto.GetType().Name);
                    Button sim = aberto.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                    if (sim != null)
                        sim.PerformClick();
                    else
                        aberto.Close();
                }
            };
            try
            {
                using (frmRamo frm = new frmRamo())
                {
                    frm.Show();
                    Application.DoEvents();
                    ((TextEdit)typeof(frmRamo).GetField("textEdit_Descricao", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).Text = "Comércio";

                    responder.Start();
                    frm.CALTARIX_Pegar_Botao_Confirmacao().PerformClick();
                    responder.Stop();

                    Assert.Contains("frmErro", telas);
                    Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                }
            }
            finally
            {
                responder.Dispose();
                GlobalUtil.Logon.SQL_Servidor = sServidor;
            }
        }
    }
}
