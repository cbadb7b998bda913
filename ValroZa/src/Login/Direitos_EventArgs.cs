/*
 * Carries one boolean flag per access right, plus a Maquina_Segura flag, as event data derived
 * from System.EventArgs. It holds values only and has no logic, so whoever raises the event must
 * fill in every flag the handlers read.
 */
using System;

namespace ValroZa.Login
{
    public class Direitos_EventArgs : System.EventArgs
    {
        /// <summary>
        /// Each flag is an auto-property that starts as false, so any flag the raiser never sets
        /// reads as false.
        /// </summary>
        public bool Acesso_Atalhos { get; set; }
        public bool Acesso_FTP { get; set; }
        public bool Acesso_Dicionario { get; set; }
        public bool Acesso_TSQL { get; set; }
        public bool Acesso_Teste_Email { get; set; }
        public bool Acesso_Explorer { get; set; }
        public bool Acesso_Ocorrencias { get; set; }
        public bool Acesso_Updater { get; set; }
        public bool Acesso_Updater_Pacotes { get; set; }
        public bool Acesso_Menus { get; set; }
        public bool Acesso_Release { get; set; }
        public bool Acesso_Licencas { get; set; }
        public bool Acesso_Maquinas_Seguras { get; set; }
        public bool Acesso_Colaborador { get; set; }
        public bool Acesso_Alreraismo { get; set; }
        public bool Acesso_Alreraismo_Configurar { get; set; }
        public bool Acesso_Versoes_Liberado { get; set; }
        /// <summary>
        /// Unlike the others, this flag has no Acesso_ prefix, but it is set and read the same way.
        /// </summary>
        public bool Maquina_Segura { get; set; }
    }
}
