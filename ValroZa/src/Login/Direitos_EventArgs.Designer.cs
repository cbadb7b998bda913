using BriveVan.Controles;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using System;

namespace ValroZa.Login
{
    public class Direitos_EventArgs : EventArgs
    {
        public bool Acesso_Atalhos { get; set; } = false;
        public bool Acesso_FTP { get; set; } = false;
        public bool Acesso_Dicionario { get; set; } = false;
        public bool Acesso_TSQL { get; set; } = false;
        public bool Acesso_Teste_Email { get; set; } = false;
        public bool Acesso_Explorer { get; set; } = false;
        public bool Acesso_Ocorrencias { get; set; } = false;
        public bool Acesso_Updater { get; set; } = false;
        public bool Acesso_Updater_Pacotes { get; set; } = false;
        public bool Acesso_Maquinas_Seguras { get; set; } = false;
        public bool Maquina_Segura { get; set; } = false;
    }
}
