using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using ValroZa.Login;

// Missing from the first commit (written from its callers, 20 files with `using Util;`): the tool's
// message boxes, the rights of the user logged on (set by frmPrincipal from uscLogin's
// Direitos_EventArgs) beside the logon values kept by BriveVan.Global, and the session lock.
namespace Util
{
    internal static class Mensagem
    {
        public static void Exibir_Aviso(string sMensagem, Control parent = null) => Exibir(sMensagem, parent, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        public static void Exibir_Erro(string sMensagem, Control parent = null) => Exibir(sMensagem, parent, MessageBoxButtons.OK, MessageBoxIcon.Error);

        public static void Exibir_Informacao(string sMensagem, Control parent = null) => Exibir(sMensagem, parent, MessageBoxButtons.OK, MessageBoxIcon.Information);

        public static DialogResult Exibir_Pergunta_Sim_Nao(string sMensagem, Control parent = null) => Exibir(sMensagem, parent, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        // The same boxes for long texts (lists of bases and results).
        public static void Exibir_Aviso_Longo(string sMensagem, Control parent = null) => Exibir_Aviso(sMensagem, parent);

        public static void Exibir_Informacao_Longa(string sMensagem, Control parent = null) => Exibir_Informacao(sMensagem, parent);

        public static DialogResult Exibir_Pergunta_Sim_Nao_Longa(string sMensagem, Control parent = null) => Exibir_Pergunta_Sim_Nao(sMensagem, parent);

        private static DialogResult Exibir(string sMensagem, Control parent, MessageBoxButtons botoes, MessageBoxIcon icone)
        {
            return XtraMessageBox.Show(parent?.FindForm(), sMensagem, GlobalUtil.Titulo_Sistema, botoes, icone);
        }
    }

    internal static class Logon
    {
        public static bool Acesso_Atalhos { get; set; }
        public static bool Acesso_FTP { get; set; }
        public static bool Acesso_Dicionario { get; set; }
        public static bool Acesso_TSQL { get; set; }
        public static bool Acesso_Teste_Email { get; set; }
        public static bool Acesso_Explorer { get; set; }
        public static bool Acesso_Ocorrencias { get; set; }
        public static bool Acesso_Updater { get; set; }
        public static bool Acesso_Updater_Pacotes { get; set; }
        public static bool Acesso_Menus { get; set; }
        public static bool Acesso_Release { get; set; }
        public static bool Acesso_Licencas { get; set; }
        public static bool Acesso_Maquinas_Seguras { get; set; }
        public static bool Acesso_Colaborador { get; set; }
        public static bool Acesso_Alreraismo { get; set; }
        public static bool Acesso_Alreraismo_Configurar { get; set; }
        public static bool Acesso_Versoes_Liberado { get; set; }
        public static bool Maquina_Segura { get; set; }
        public static int? Pedido_Emergencia_ID { get; set; }

        // The logon values themselves are BriveVan.Global's.
        public static string SQL_Servidor { get => GlobalUtil.Logon.SQL_Servidor; set => GlobalUtil.Logon.SQL_Servidor = value; }
        public static string SQL_Banco_Dados { get => GlobalUtil.Logon.SQL_Banco_Dados; set => GlobalUtil.Logon.SQL_Banco_Dados = value; }
        public static string SQL_Usuario { get => GlobalUtil.Logon.SQL_Usuario; set => GlobalUtil.Logon.SQL_Usuario = value; }
        public static string SQL_Senha { get => GlobalUtil.Logon.SQL_Senha; set => GlobalUtil.Logon.SQL_Senha = value; }
        public static string String_Conexao => GlobalUtil.Logon.String_Conexao;
        public static string String_Conexao_Master => GlobalUtil.Logon.String_Conexao_Master;
        public static clsUsuario Usuario_Logado { get => GlobalUtil.Logon.Usuario_Logado; set => GlobalUtil.Logon.Usuario_Logado = value; }
        public static clsContato Contato_Logado { get => GlobalUtil.Logon.Contato_Logado; set => GlobalUtil.Logon.Contato_Logado = value; }
        public static string Criptografar(string sTexto) => GlobalUtil.Logon.Criptografar(sTexto);
        public static List<clsDatabase> Ler_XML(string sPasta) => GlobalUtil.Logon.Ler_XML(sPasta);

        /// <summary>Each area of the tool is a directive of the admin base: DRTV_CPDADMIN_TOOLS_ + the right's name.</summary>
        public const string cntPrefixo_Diretiva = "DRTV_CPDADMIN_TOOLS_";

        /// <summary>
        /// The filter of the logon, applied again when the locked session is opened: empty when the
        /// user may use the tool, else the reason. objUsuario is loaded on the admin connection.
        /// </summary>
        public static string Verificar_Acesso(clsUsuario objUsuario)
        {
            if (objUsuario.Inativo)
                return $"O usuário {objUsuario.Nome_Login} está inativo.\n\nProcure um administrador.";

            Direitos_EventArgs objDireitos = Pegar_Direitos(objUsuario);
            foreach (PropertyInfo objDireito in Propriedades_Direitos())
                if ((bool)objDireito.GetValue(objDireitos)) return string.Empty;

            return $"O usuário {objUsuario.Nome_Login} não tem acesso a nenhuma área do BrinoBex.\n\nPeça uma diretiva {cntPrefixo_Diretiva} a um administrador.";
        }

        /// <summary>The rights of objUsuario, one directive each (Acesso_Updater = DRTV_CPDADMIN_TOOLS_ACESSO_UPDATER).</summary>
        public static Direitos_EventArgs Pegar_Direitos(clsUsuario objUsuario)
        {
            Direitos_EventArgs objDireitos = new Direitos_EventArgs();
            foreach (PropertyInfo objDireito in Propriedades_Direitos())
            {
                clsDiretiva objDiretiva = new clsDiretiva(null) { ID = cntPrefixo_Diretiva + objDireito.Name.ToUpperInvariant() };
                objDireito.SetValue(objDireitos, objUsuario.Possui_Acesso(objDiretiva));
            }
            return objDireitos;
        }

        private static IEnumerable<PropertyInfo> Propriedades_Direitos()
        {
            return typeof(Direitos_EventArgs).GetProperties().Where(x => x.Name.StartsWith("Acesso_") && x.PropertyType == typeof(bool));
        }
    }

    internal static class Global
    {
        /// <summary>A long step counts as activity: the session lock countdown starts again.</summary>
        public static void Prorrogar_Bloqueio() => ValroZa.Sessao.clsBloqueio_Sessao.Registrar_Atividade();
    }

    internal static class UtilTools
    {
        /// <summary>
        /// Opens the terminal (JalvoTra.exe, installed beside this program). The error comes back
        /// instead of being thrown; null when it started.
        /// </summary>
        public static System.Exception Run_JalvoTra()
        {
            try
            {
                System.Diagnostics.Process.Start(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "JalvoTra.exe"));
                return null;
            }
            catch (System.Exception ex)
            {
                return ex;
            }
        }
    }
}
