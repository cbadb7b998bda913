using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Global;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The start's job through the program's own classes: the login screen offers the databases of the settings file
    /// shipped beside the program, a login with no server reachable ends in the program's own message, and the main
    /// window is built with its ribbon pages and menu entries.
    /// </summary>
    public class StartTests
    {
        static T Campo<T>(object objeto, string sNome)
        {
            return (T)objeto.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objeto);
        }

        /// <summary>
        /// The login reads the settings file from the program's start folder (Application.StartupPath); under the
        /// test host that is the host's folder, so the file shipped beside the program is put there for the test.
        /// </summary>
        sealed class Arquivo_Temporario : IDisposable
        {
            public string Caminho;
            public void Dispose() { if (Caminho != null) System.IO.File.Delete(Caminho); }
        }

        internal static IDisposable Arquivo_Bancos_Na_Pasta_Do_Programa()
        {
            string sDestino = System.IO.Path.Combine(Application.StartupPath, "databases.xml");
            if (System.IO.File.Exists(sDestino))
                return new Arquivo_Temporario();
            System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "databases.xml"), sDestino);
            return new Arquivo_Temporario { Caminho = sDestino };
        }

        [Fact]
        public void Login_oferece_os_bancos_do_arquivo_de_configuracao()
        {
            List<clsDatabase> esperados = GlobalUtil.Logon.Ler_XML(AppDomain.CurrentDomain.BaseDirectory);
            Assert.NotEmpty(esperados);

            using (Arquivo_Bancos_Na_Pasta_Do_Programa())
            using (frmLogin login = new frmLogin(null, string.Empty, string.Empty))
            {
                login.Show();
                Application.DoEvents();

                ComboBoxEdit empresas = Campo<ComboBoxEdit>(login, "comboBoxEdit_Empresa");
                Assert.Equal(esperados.Select(d => d.BancoDados), empresas.Properties.Items.Cast<clsDatabase>().Select(d => d.BancoDados));
                // The selected entry fills the connection fields the login uses.
                Assert.Equal(esperados[0].Servidor, Campo<TextEdit>(login, "textEdit_SQL_Server").Text);
                Assert.Equal(esperados[0].BancoDados, Campo<TextEdit>(login, "textEdit_SQL_Database").Text);
            }
        }

        [Fact]
        public void Login_sem_servidor_termina_na_mensagem_do_programa()
        {
            List<string> mensagens = new List<string>();
            // The program's message box is answered (closed) as it appears; its text is kept.
            Timer fechar = new Timer { Interval = 200 };
            fechar.Tick += (s, e) =>
            {
                foreach (Form aberto in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!aberto.GetType().FullName.Contains("MessageBox"))
                        continue;
                    FieldInfo texto = aberto.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    mensagens.Add(texto != null ? (string)texto.GetValue(aberto) : aberto.Text);
                    aberto.Close();
                }
            };

            using (Arquivo_Bancos_Na_Pasta_Do_Programa())
            using (frmLogin login = new frmLogin(null, string.Empty, string.Empty))
            {
                login.Show();
                Application.DoEvents();
                Assert.Equal("localhost", Campo<TextEdit>(login, "textEdit_SQL_Server").Text);
                Campo<TextEdit>(login, "textEdit_Usuario").Text = "usuario";
                Campo<TextEdit>(login, "textEdit_Senha").Text = "senha";

                fechar.Start();
                Campo<SimpleButton>(login, "simpleButton_Login").PerformClick();
                fechar.Stop();

                string mensagem = Assert.Single(mensagens);
                Assert.False(string.IsNullOrWhiteSpace(mensagem));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                Assert.Null(GlobalUtil.Logon.Usuario_Logado);
            }
        }

        [Fact]
        public void Janela_principal_tem_as_paginas_do_ribbon_e_os_itens_de_menu()
        {
            // The main window opens after a logon: the footer shows the branch, server and session of the logon.
            BriveVan.Objetos.clsUsuario usuario = new BriveVan.Objetos.clsUsuario { ID = "U1", Nome = "Usuário Teste", Nome_Login = "teste" };
            GlobalUtil.Logon.Usuario_Logado = usuario;
            GlobalUtil.Logon.Filial_Atual = new BriveVan.Objetos.clsFilial { ID = "F1", Fantasia = "Matriz" };
            GlobalUtil.Logon.Filiais = new List<BriveVan.Objetos.clsFilial> { GlobalUtil.Logon.Filial_Atual };
            GlobalUtil.Sessao.Sessao_Atual = new BriveVan.Objetos.clsSessao(usuario) { ID = "42" };
            try
            {
                using (mdiPrincipal principal = new mdiPrincipal())
                {
                    Assert.Same(principal, Util.FormularioMDI);

                    RibbonControl ribbon = Campo<RibbonControl>(principal, "ribbonPrincipal");
                    Assert.Contains(Campo<RibbonPage>(principal, "ribbonPage_Inicio"), ribbon.Pages.Cast<RibbonPage>());
                    Assert.Contains(Campo<RibbonPage>(principal, "ribbonPage_Tema"), ribbon.Pages.Cast<RibbonPage>());

                    // The menu entries stand in the start page's groups.
                    RibbonPageGroup menu = Campo<RibbonPageGroup>(principal, "ribbonPageGroup_Menu");
                    Assert.Contains(Campo<BarButtonItem>(principal, "barButtonItem_Menu"), menu.ItemLinks.Cast<BarItemLink>().Select(l => l.Item));
                    Assert.Contains(Campo<BarButtonItem>(principal, "barButtonItem_BI_Pivot"),
                                    Campo<RibbonPageGroup>(principal, "ribbonPageGroup_BI").ItemLinks.Cast<BarItemLink>().Select(l => l.Item));

                    Assert.Contains("teste", Campo<BarStaticItem>(principal, "barStaticItem_Usuario").Caption);
                    Assert.Contains("42", Campo<BarStaticItem>(principal, "barStaticItem_Usuario").Caption);
                }
            }
            finally
            {
                GlobalUtil.Logon.Usuario_Logado = null;
                GlobalUtil.Logon.Filial_Atual = null;
                GlobalUtil.Logon.Filiais = null;
                GlobalUtil.Sessao.Sessao_Atual = null;
                Util.FormularioMDI = null;
            }
        }
    }
}
