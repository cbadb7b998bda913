/*
 * Creates a session that is not saved for the logged-in user, checks what it carries, and checks
 * that ending it clears the current session. Criar_Sessao takes the program title, the compile
 * date and the logged-in user from GlobalUtil, so those are set first.
 */
using System;
using BriveVan.Global;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Global.Tests
{
    public class SessaoTests
    {
        [Fact]
        public void Session_carries_user_program_build_and_station_and_an_unsaved_one_just_ends()
        {
            GlobalUtil.Titulo_Sistema = "BriveVan";
            GlobalUtil.Data_Compilacao = new DateTime(2026, 9, 28, 18, 0, 0);
            clsUsuario objUsuario = new clsUsuario() { ID = "42" };
            GlobalUtil.Logon.Usuario_Logado = objUsuario;

            // Not saved: the connectors' session, kept in memory without the server.
            GlobalUtil.Sessao.Criar_Sessao(null, null, false, "ESTACAO01");

            clsSessao objSessao = GlobalUtil.Sessao.Sessao_Atual;
            Assert.Same(objUsuario, objSessao.Usuario);
            Assert.Equal("BriveVan", objSessao.Modulo);
            // Build is the compile date after a "BUILD: " prefix, written as day/month/year and
            // hour:minute.
            Assert.Equal("BUILD: 28/09/2026 18:00", objSessao.Build);
            Assert.Equal("ESTACAO01", objSessao.Nome_Estacao);
            // A session that was never saved has no ID, and the ID reads as an empty string rather
            // than null.
            Assert.Equal(string.Empty, objSessao.ID);

            GlobalUtil.Sessao.Encerrar_Sessao();
            // After Encerrar_Sessao, Sessao_Atual is null, so code that runs after logout must
            // handle a missing session.
            Assert.Null(GlobalUtil.Sessao.Sessao_Atual);
        }
    }
}
