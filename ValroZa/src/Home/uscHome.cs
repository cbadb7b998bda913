/*
 * Builds a home screen whose ribbon shortcut buttons raise CALTARIX_Abrir_Atalho with an eAtalho
 * value, so the subscriber decides what each shortcut opens. The constructor wires the clicks and
 * then fills the Systeminfo and Ipconfig tabs with uscHome_Output panels. Ajustar_Acesso is not
 * called here; the host calls it to apply the Util.Logon values to the buttons.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace ValroZa.Home
{
    public partial class uscHome : UserControl
    {
        /// <summary>
        /// Raised once per shortcut click with this control as sender; with no subscriber a click
        /// does nothing.
        /// </summary>
        public event EventHandler<eAtalho> CALTARIX_Abrir_Atalho;

        public uscHome()
        {
            InitializeComponent();

            {
                barButtonItem_Updater.ItemClick += (s, e) => { CALTARIX_Abrir_Atalho?.Invoke(this, eAtalho.Updater); };
                barButtonItem_Task.ItemClick += (s, e) => { CALTARIX_Abrir_Atalho?.Invoke(this, eAtalho.Ocorrencias); };
                barButtonItem_TSQL.ItemClick += (s, e) => { CALTARIX_Abrir_Atalho?.Invoke(this, eAtalho.TSQL); };
                barButtonItem_Storage.ItemClick += (s, e) => { CALTARIX_Abrir_Atalho?.Invoke(this, eAtalho.Storage); };
                barButtonItem_Upload_Backup.ItemClick += (s, e) => { CALTARIX_Abrir_Atalho?.Invoke(this, eAtalho.Upload_Backup); };
                barButtonItem_Minha_Area.ItemClick += (s, e) => { CALTARIX_Abrir_Atalho?.Invoke(this, eAtalho.Minha_Area); };
            }

            // Must follow InitializeComponent, because the panels are added into the tab
            // containers it creates.
            Inicializar_Componentes();
        }

        public void Ajustar_Acesso()
        {
            barButtonItem_Updater.Enabled = Util.Logon.Acesso_Updater;
            barButtonItem_Task.Enabled = Util.Logon.Acesso_Ocorrencias;
            barButtonItem_TSQL.Enabled = Util.Logon.Acesso_TSQL;
            // Storage and Upload_Backup read the same Acesso_FTP flag, so they are always enabled
            // or disabled together.
            barButtonItem_Storage.Enabled = Util.Logon.Acesso_FTP;
            barButtonItem_Upload_Backup.Enabled = Util.Logon.Acesso_FTP;

            // Maquina_Segura sets visibility only for Task, Storage and Minha_Area; a hidden
            // button stays hidden even when enabled.
            var eVisibility = (Util.Logon.Maquina_Segura) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem_Task.Visibility = eVisibility;
            barButtonItem_Storage.Visibility = eVisibility;
            barButtonItem_Minha_Area.Enabled = Colaborador.uscColaborador.Possui_Acesso();
            barButtonItem_Minha_Area.Visibility = eVisibility;
        }

        /// <summary>
        /// Each panel starts its command on its own BackgroundWorker, so building the control does
        /// not wait for the output.
        /// </summary>
        private void Inicializar_Componentes()
        {
            {
                var oHome_Systeminfo = new uscHome_Output();
                oHome_Systeminfo.Dock = DockStyle.Fill;
                oHome_Systeminfo.Carregar_Via_CMD("systeminfo");
                xtraUserControl_Systeminfo.Controls.Add(oHome_Systeminfo);
            }

            {
                var oHome_Ipconfig = new uscHome_Output();
                oHome_Ipconfig.Dock = DockStyle.Fill;
                oHome_Ipconfig.Carregar_Via_CMD("ipconfig");
                xtraUserControl_Ipconfig.Controls.Add(oHome_Ipconfig);
            }
        }

        /// <summary>
        /// Ocorrencias is raised by the Task button; the other values match their button names.
        /// </summary>
        public enum eAtalho
        {
            Updater,
            Ocorrencias,
            TSQL,
            Storage,
            Upload_Backup,
            Minha_Area
        }
    }
}
