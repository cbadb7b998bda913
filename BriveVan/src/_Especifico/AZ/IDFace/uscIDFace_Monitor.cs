/*
 * An access-event monitor. Carregar builds the history table once, binds it to the grid and shows
 * the waiting placeholder, then syncs the ribbon's open-door button with IsConnected.
 * Exibir_Evento can be called from any thread. It moves to the UI thread, fills the highlight
 * panel with name, time, identification type, a green or red badge and the photo, then puts a row
 * at the top of the history, which keeps ten rows. The ribbon buttons exist only after
 * Criar_Ribbon. The open-door click is passed on to subscribers through OnAbrirPorta.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace BriveVan._Especifico.AZ.IDFace
{
    /// <summary>
    /// Painel de monitoramento de eventos de acesso do dispositivo IDFace.
    /// Exibe o último evento em destaque (foto, nome, tipo, autorização) e
    /// mantém um histórico recente em grid.
    /// </summary>
    [ToolboxItem(false)]
    public partial class uscIDFace_Monitor : UserControl
    {
        /// <summary>
        /// Ribbon that holds the buttons. It stays null until Criar_Ribbon, and every method that
        /// touches a button checks it first.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Guards Inicializar_Componentes, so repeated Carregar calls don't rebuild the table or
        /// attach the RowCellStyle handler a second time.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Null until the first Carregar, so Adicionar_Historico skips events that arrive earlier,
        /// while the highlight panel still updates.
        /// </summary>
        private DataTable _dtHistorico;

        public clsIDFace_Service Service { get; set; }
        /// <summary>
        /// Only Gerenciar_Ribbon reads this. Setting it doesn't change the button until
        /// Gerenciar_Ribbon or Carregar runs.
        /// </summary>
        public bool IsConnected { get; set; }

        /// <summary>Disparado quando o usuário clica em "Abrir Porta" na ribbon.</summary>
        public event EventHandler OnAbrirPorta;

        public uscIDFace_Monitor()
        {
            InitializeComponent();
        }

        public void Carregar()
        {
            // Setup runs on the first call only, but the ribbon sync below runs on every call.
            if (!myCarregado) Inicializar_Componentes();
            myCarregado = true;
            Gerenciar_Ribbon();
        }

        private void Inicializar_Componentes()
        {
            // Configurar grid de histórico
            _dtHistorico = new DataTable();
            // These names match the FieldName values of the designer's grid columns. IsGranted is
            // typed bool so the cell-style handler can convert it.
            _dtHistorico.Columns.Add("Data_Hora", typeof(string));
            _dtHistorico.Columns.Add("Usuario", typeof(string));
            _dtHistorico.Columns.Add("Tipo", typeof(string));
            _dtHistorico.Columns.Add("Status", typeof(string));
            _dtHistorico.Columns.Add("IsGranted", typeof(bool));

            this.gridControl_Historico.DataSource = _dtHistorico;

            ExtGridView.GridView_Atributos cgv_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Historico, cgv_Atributos);

            // Esconder coluna IsGranted (usada apenas para colorir)
            if (this.gridView_Historico.Columns["IsGranted"] != null)
                this.gridView_Historico.Columns["IsGranted"].Visible = false;

            // Colorir coluna Status conforme autorização
            this.gridView_Historico.RowCellStyle += (s, e) =>
            {
                // Only Status cells are recolored; every other column keeps the view's default
                // appearance.
                if (e.Column.FieldName != "Status") return;

                // Reads the hidden IsGranted value of the same row to choose green for granted or
                // red for denied.
                bool granted = Convert.ToBoolean(this.gridView_Historico.GetRowCellValue(e.RowHandle, "IsGranted"));
                if (granted)
                {
                    e.Appearance.BackColor = Color.FromArgb(212, 237, 218);
                    e.Appearance.ForeColor = Color.FromArgb(21, 87, 36);
                }
                else
                {
                    e.Appearance.BackColor = Color.FromArgb(248, 215, 218);
                    e.Appearance.ForeColor = Color.FromArgb(114, 28, 36);
                }
                // Builds a bold font from the cell's current font each time the cell is styled.
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            };

            // Placeholder inicial no painel de evento
            Exibir_Estado_Aguardando();
        }

        /// <summary>
        /// Atualiza o painel em destaque e insere o item correspondente no topo
        /// da grid de histórico. Quando chamada fora da thread da UI, repassa a
        /// chamada via Invoke.
        /// </summary>
        public void Exibir_Evento(clsIDFace_AccessEvent ev, byte[] photoBytes)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has run the call, which re-enters
                // with InvokeRequired false.
                this.Invoke(new Action(() => Exibir_Evento(ev, photoBytes)));
                return;
            }

            // Dados textuais
            this.labelControl_NomeUsuario.Text = ev.UserName;
            // Five spaces separate date and time here, matching the placeholder layout; the
            // history rows use two.
            this.labelControl_DataHora.Text = ev.DateTime.ToString("dd/MM/yyyy     HH:mm:ss");
            this.labelControl_TipoIdentificacao.Text = ev.IdentifyTypeName;

            // Badge de status
            bool granted = ev.IsGranted;
            this.panelControl_StatusBadge.Appearance.BackColor = granted
                ? Color.FromArgb(39, 174, 96)
                : Color.FromArgb(192, 57, 43);
            this.labelControl_StatusBadge.Text = granted ? "✔   LIBERADO" : "✘   NEGADO";
            this.labelControl_StatusBadge.Appearance.ForeColor = Color.White;

            // Foto
            Image oldImage = this.pictureEdit_Foto.Image;
            if (photoBytes != null && photoBytes.Length > 0)
            {
                try
                {
                    using (var ms = new MemoryStream(photoBytes))
                    using (var img = Image.FromStream(ms))
                    {
                        // Copying into a new Bitmap lets the stream and decoded image be disposed,
                        // since an Image loaded from a stream needs that stream kept open.
                        this.pictureEdit_Foto.Image = new Bitmap(img);
                    }
                }
                catch
                {
                    // Bytes that can't be decoded just clear the photo, so the exception doesn't
                    // escape and the history row is still added.
                    this.pictureEdit_Foto.Image = null;
                }
            }
            else
            {
                this.pictureEdit_Foto.Image = null;
            }
            oldImage?.Dispose();

            // Grid de histórico
            Adicionar_Historico(ev);
        }

        private void Adicionar_Historico(clsIDFace_AccessEvent ev)
        {
            // Before the first Carregar there is no table, so the event is shown in the panel but
            // not recorded.
            if (_dtHistorico == null) return;

            var row = _dtHistorico.NewRow();
            row["Data_Hora"] = ev.DateTime.ToString("dd/MM/yyyy  HH:mm:ss");
            row["Usuario"] = ev.UserName;
            row["Tipo"] = ev.IdentifyTypeName;
            row["Status"] = ev.StatusText;
            row["IsGranted"] = ev.IsGranted;
            // The newest event goes to index 0, so the grid lists events newest first.
            _dtHistorico.Rows.InsertAt(row, 0);

            // Mantém apenas os 10 eventos mais recentes
            while (_dtHistorico.Rows.Count > 10)
                _dtHistorico.Rows.RemoveAt(_dtHistorico.Rows.Count - 1);

            // Focuses the newest row; the eleventh insert has already dropped the oldest row at
            // the bottom.
            this.gridView_Historico.FocusedRowHandle = 0;
        }

        private void Exibir_Estado_Aguardando()
        {
            this.labelControl_NomeUsuario.Text = "Aguardando eventos…";
            this.labelControl_DataHora.Text = "--/--/----     --:--:--";
            this.labelControl_TipoIdentificacao.Text = "";
            this.panelControl_StatusBadge.Appearance.BackColor = Color.FromArgb(108, 117, 125);
            this.labelControl_StatusBadge.Text = "—";
            this.labelControl_StatusBadge.Appearance.ForeColor = Color.White;
            // In the shown code this runs only from Inicializar_Componentes, restoring the
            // designer's initial texts and grey badge.
            this.pictureEdit_Foto.Image = null;
        }

        /// <summary>Habilita/desabilita o botão "Abrir Porta" da ribbon com base no estado da conexão.</summary>
        public void Definir_Botao_Porta_Habilitado(bool habilitado)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => Definir_Botao_Porta_Habilitado(habilitado)));
                return;
            }

            // Before Criar_Ribbon the request is dropped, not stored. The next Gerenciar_Ribbon
            // sets the button from IsConnected instead.
            if (myRibbonControl != null)
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_AbrirPorta").Enabled = habilitado;
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept so the buttons can later be found by name in Gerenciar_Ribbon and
            // Definir_Botao_Porta_Habilitado.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup ogrUsuario = objRibbonPage.CALTARIX_Criar_Grupo("Monitor", "ribbonPageGroup_Monitor");
            ogrUsuario.Tag = "##";
            {
                var btnAbrirPorta = ogrUsuario.CALTARIX_Criar_Botao("Abrir Porta", "barButtonItem_AbrirPorta", Icones_16.Atmos_1, Icones_32.Atmos_1, null);
                // The control doesn't open the door itself; it only raises OnAbrirPorta for
                // whoever subscribed.
                btnAbrirPorta.ItemClick += (s, e) => OnAbrirPorta?.Invoke(this, EventArgs.Empty);

                var btnVerLog = ogrUsuario.CALTARIX_Criar_Botao("Ver Log", "barButtonItem_VerLog", Icones_16.Atmos_1, Icones_32.Atmos_1, null);
                btnVerLog.ItemClick += BtnVerLog_ItemClick;
            }

            RibbonPageGroup ogrFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ogrFechar.Tag = "##";
            {
                var btnFechar = ogrFechar.CALTARIX_Criar_Botao_Fechar(null);
                // Closes the hosting form, if there is one; with no parent form the click does
                // nothing.
                btnFechar.ItemClick += (s, e) => this.ParentForm?.Close();
            }

            // Sets the new button's initial enabled state from IsConnected.
            Gerenciar_Ribbon();
        }

        public void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            // This lookup depends on the button name given in Criar_Ribbon.
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_AbrirPorta").Enabled = this.IsConnected;
        }

        private void BtnVerLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Looks for the log next to the executable. It opens in Notepad if present; otherwise
            // an info message is shown.
            var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "idface-debug.log");
            if (File.Exists(log))
                System.Diagnostics.Process.Start("notepad.exe", log);
            else
                XtraMessageBox.Show("Arquivo de log ainda não foi criado.", "Log", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
