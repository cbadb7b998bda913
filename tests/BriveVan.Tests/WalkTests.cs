using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BriveVan.Global;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The walk through every screen of BriveVan.exe, as the program opens them: a form by its namespace and name through
    /// Util.Abrir_Formulario_Filho, as an MDI child of the main window (a menu record names them so); a panel (UserControl)
    /// created by name from the program's assembly and docked in a suite panel of a window, as the screens that hold it do.
    /// With no SQL Server here a screen may end in the connection error, or read a part of the logon this walk does not
    /// fill: that counts as opened. A screen that throws for a missing resource, member, class or assembly fails the walk, and so does
    /// one whose controls still keep resizing when its turn ends (a layout that never settles).
    /// </summary>
    public class WalkTests
    {
        static readonly Type[] Faltas =
        {
            typeof(MissingManifestResourceException), typeof(TypeLoadException), typeof(MissingMemberException),
            typeof(FileNotFoundException), typeof(FileLoadException), typeof(BadImageFormatException), typeof(NotImplementedException),
        };

        static Exception Causa(Exception e)
        {
            while ((e is TargetInvocationException || e is TypeInitializationException) && e.InnerException != null)
                e = e.InnerException;
            return e;
        }

        [Fact]
        public void Cada_tela_abre_pelo_nome_como_o_programa_abre()
        {
            Assembly programa = typeof(mdiPrincipal).Assembly;
            List<Type> telas = programa.GetTypes()
                .Where(t => !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null)
                .Where(t => typeof(Form).IsAssignableFrom(t) || typeof(UserControl).IsAssignableFrom(t))
                .Where(t => t != typeof(mdiPrincipal) && t != typeof(frmLogin))
                .OrderBy(t => t.FullName).ToList();
            Assert.NotEmpty(telas);

            BriveVan.Objetos.clsUsuario usuario = new BriveVan.Objetos.clsUsuario { ID = "U1", Nome = "Usuário Teste", Nome_Login = "teste" };
            GlobalUtil.Logon.Usuario_Logado = usuario;
            GlobalUtil.Logon.Filial_Atual = new BriveVan.Objetos.clsFilial { ID = "F1", Fantasia = "Matriz" };
            GlobalUtil.Logon.Filiais = new List<BriveVan.Objetos.clsFilial> { GlobalUtil.Logon.Filial_Atual };
            GlobalUtil.Sessao.Sessao_Atual = new BriveVan.Objetos.clsSessao(usuario) { ID = "42" };
            // The logon points at this machine, where no SQL Server listens, with a short connect timeout: a screen that
            // reaches the server ends in the connection error within a second instead of the client's default 15 s.
            string sServidor = GlobalUtil.Logon.SQL_Servidor;
            GlobalUtil.Logon.SQL_Servidor = "localhost;Connect Timeout=1";

            List<string> falhas = new List<string>();
            Form atual = null;
            // Message boxes and windows a screen opens on its own are answered (closed) as they appear. A screen's turn
            // ends two seconds after it opened: one whose controls then still resize at every tick for a second has a
            // layout that never settles, and fails; it is hidden, which stops the resizing, so that the walk goes on.
            Timer fechar = new Timer { Interval = 200 };
            System.Diagnostics.Stopwatch relogio = new System.Diagnostics.Stopwatch();
            HashSet<Control> contados = new HashSet<Control>();
            int iRedimensionamentos = 0, iTiques_Redimensionando = 0;
            string sRedimensionado = null;
            bool bRedimensionando = false;
            Action<Control> contar = null;
            contar = c =>
            {
                if (contados.Add(c)) c.Resize += (s, e) => { iRedimensionamentos++; sRedimensionado = c.GetType().Name + " " + c.Name + " " + c.Size; };
                foreach (Control filho in c.Controls) contar(filho);
            };
            try
            {
                // The screens that list the databases read the settings file beside the program, as the login does.
                using (StartTests.Arquivo_Bancos_Na_Pasta_Do_Programa())
                using (mdiPrincipal principal = new mdiPrincipal())
                {
                    fechar.Tick += (s, e) =>
                    {
                        foreach (Form aberto in Application.OpenForms.Cast<Form>().ToList())
                            if (aberto != principal && aberto != atual && aberto.MdiParent != principal)
                                try { aberto.Close(); } catch { }
                        List<Form> telas_abertas = principal.MdiChildren.Concat(new[] { atual }).Where(f => f != null && f.Visible).ToList();
                        iTiques_Redimensionando = iRedimensionamentos > 0 ? iTiques_Redimensionando + 1 : 0;
                        iRedimensionamentos = 0;
                        telas_abertas.ForEach(contar);
                        if (relogio.ElapsedMilliseconds > 2000 && iTiques_Redimensionando >= 5)
                        {
                            bRedimensionando = true;
                            foreach (Form aberto in telas_abertas)
                                try { aberto.Hide(); } catch { }
                        }
                    };
                    principal.Show();
                    fechar.Start();
                    foreach (Type tela in telas)
                    {
                        relogio.Restart();
                        contados.Clear();
                        iRedimensionamentos = iTiques_Redimensionando = 0;
                        bRedimensionando = false;
                        try
                        {
                            if (typeof(Form).IsAssignableFrom(tela) && tela.Namespace != null && tela.Namespace.StartsWith("BriveVan"))
                            {
                                string sNamespace = tela.Namespace == "BriveVan" ? string.Empty : tela.Namespace.Substring("BriveVan.".Length);
                                Form[] antes = principal.MdiChildren;
                                Util.Abrir_Formulario_Filho(principal, sNamespace, tela.Name, true);
                                foreach (Form filho in principal.MdiChildren.Except(antes))
                                {
                                    Application.DoEvents();
                                    filho.Close();
                                    filho.Dispose();
                                }
                            }
                            else
                            {
                                object objeto = programa.CreateInstance(tela.FullName);
                                atual = objeto as Form ?? new Form();
                                if (!(objeto is Form))
                                {
                                    // Held as the navigation menu (uscMenu_Navegacao) holds the panel it opens: docked in its main panel.
                                    DevExpress.XtraEditors.PanelControl painel = new DevExpress.XtraEditors.PanelControl { Dock = DockStyle.Fill };
                                    ((Control)objeto).Dock = DockStyle.Fill;
                                    painel.Controls.Add((Control)objeto);
                                    atual.Controls.Add(painel);
                                }
                                atual.Show();
                                Application.DoEvents();
                                atual.Close();
                                atual.Dispose();
                            }
                        }
                        catch (Exception e)
                        {
                            Exception causa = Causa(e);
                            if (Faltas.Any(f => f.IsInstanceOfType(causa)))
                                falhas.Add(tela.FullName + ": " + causa.GetType().Name + ": " + causa.Message);
                        }
                        finally
                        {
                            if (bRedimensionando)
                                falhas.Add(tela.FullName + ": its controls still resize two seconds after it opened (last: " + sRedimensionado + ")");
                            atual = null;
                            foreach (Form filho in principal.MdiChildren)
                                try { filho.Close(); filho.Dispose(); } catch { }
                        }
                    }
                    fechar.Stop();
                }
            }
            finally
            {
                fechar.Dispose();
                Util.FormularioMDI = null;
                GlobalUtil.Logon.Usuario_Logado = null;
                GlobalUtil.Logon.Filial_Atual = null;
                GlobalUtil.Logon.Filiais = null;
                GlobalUtil.Sessao.Sessao_Atual = null;
                GlobalUtil.Logon.SQL_Servidor = sServidor;
            }
            Assert.True(falhas.Count == 0, string.Join(Environment.NewLine, falhas));
        }
    }
}
