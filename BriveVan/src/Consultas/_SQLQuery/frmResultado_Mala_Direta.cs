// Written from its caller: frmSQL_Explorer's "Mala Direta" runs the chosen query, hands this form the query's e-mail template
// and account (CALTARIX_Email_Template, CALTARIX_Email_Conta) and its rows (Carregar), and shows it; no part holds it. It lists
// the rows; "Enviar" sends each row the template resolved with that row's columns (clsEmail_Template.Resolver_Template) from the
// account, to the address in the column the user picks, through clsEmail.Envia_Email (which keeps each e-mail and its error).
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan.Consultas._SQLQuery
{
    /// <summary>
    /// Shows recipient rows in a read-only grid and mails each row a message built from a template
    /// through an SMTP account. Carregar must run before the send button is pressed, because it
    /// stores the table the click handler walks and fills the column picker the handler reads. Both
    /// properties must also be set first, or the click only warns. Rows are sent one at a time
    /// inside the click handler, between Trabalho.Iniciar and Trabalho.Descansar, and the user sees
    /// only the sent and unsent totals.
    /// </summary>
    public class frmResultado_Mala_Direta : XtraForm
    {
        private readonly GridControl gridControl_Destinatarios = new GridControl();
        private readonly GridView gridView_Destinatarios = new GridView();
        private readonly PanelControl panelControl_Botoes = new PanelControl();
        private readonly ComboBoxEdit comboBoxEdit_Coluna_Email = new ComboBoxEdit();
        private readonly SimpleButton simpleButton_Enviar = new SimpleButton();
        /// <summary>
        /// Set only by Carregar and read by the click handler, so it stays null until Carregar
        /// runs.
        /// </summary>
        private DataTable myDestinatarios;

        public clsEmail_Template CALTARIX_Email_Template { get; set; }
        public clsEmail_Conta CALTARIX_Email_Conta { get; set; }

        public frmResultado_Mala_Direta()
        {
            Text = "Mala Direta";
            Size = new System.Drawing.Size(900, 560);
            StartPosition = FormStartPosition.CenterParent;
            // The view is registered both as the main view and in the collection, and it points
            // back to the control, so the grid shows rows through it.
            gridControl_Destinatarios.MainView = gridView_Destinatarios;
            gridControl_Destinatarios.ViewCollection.Add(gridView_Destinatarios);
            gridView_Destinatarios.GridControl = gridControl_Destinatarios;
            gridView_Destinatarios.OptionsBehavior.Editable = false;
            gridControl_Destinatarios.Dock = DockStyle.Fill;
            panelControl_Botoes.Dock = DockStyle.Bottom;
            panelControl_Botoes.Height = 38;
            LabelControl objLabel = new LabelControl();
            objLabel.Text = "Coluna do e-mail:";
            objLabel.Location = new System.Drawing.Point(6, 12);
            comboBoxEdit_Coluna_Email.Location = new System.Drawing.Point(110, 9);
            comboBoxEdit_Coluna_Email.Size = new System.Drawing.Size(200, 20);
            // The user can only pick a listed name, so the text later read as the column name is
            // always an existing column.
            comboBoxEdit_Coluna_Email.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            simpleButton_Enviar.Text = "Enviar";
            simpleButton_Enviar.Location = new System.Drawing.Point(330, 6);
            simpleButton_Enviar.Click += new EventHandler(simpleButton_Enviar_Click);
            panelControl_Botoes.Controls.AddRange(new Control[] { objLabel, comboBoxEdit_Coluna_Email, simpleButton_Enviar });
            // The fill grid is added before the bottom panel so the panel docks first and the grid
            // takes only the space left above it.
            Controls.Add(gridControl_Destinatarios);
            Controls.Add(panelControl_Botoes);
        }

        public void Carregar(DataTable dtDestinatarios)
        {
            myDestinatarios = dtDestinatarios;
            gridControl_Destinatarios.DataSource = dtDestinatarios;
            // The items are rebuilt in column order, so an item's index equals its column's
            // Ordinal, which the preselection below relies on.
            comboBoxEdit_Coluna_Email.Properties.Items.Clear();
            foreach (DataColumn objColuna in dtDestinatarios.Columns)
            {
                comboBoxEdit_Coluna_Email.Properties.Items.Add(objColuna.ColumnName);
                // Only the first matching column is preselected. For columns Nome, E_Mail and
                // Email2, E_Mail at index 1 is chosen, and Email2 is skipped because SelectedIndex
                // is already 1.
                if (objColuna.ColumnName.IndexOf("mail", StringComparison.OrdinalIgnoreCase) >= 0 && comboBoxEdit_Coluna_Email.SelectedIndex < 0)
                    comboBoxEdit_Coluna_Email.SelectedIndex = objColuna.Ordinal;
            }
        }

        private void simpleButton_Enviar_Click(object sender, EventArgs e)
        {
            if (CALTARIX_Email_Template == null || CALTARIX_Email_Conta == null)
            {
                Mensagem.Exibir_Aviso("A consulta não tem modelo e conta de e-mail.", this);
                return;
            }
            if (comboBoxEdit_Coluna_Email.SelectedIndex < 0)
            {
                Mensagem.Exibir_Aviso("Selecione a coluna do e-mail.", this);
                return;
            }

            // Because free text is disabled, Text holds the selected column name.
            string sColuna = comboBoxEdit_Coluna_Email.Text;
            int iEnviados = 0, iFalhas = 0;
            Trabalho.Iniciar(true);
            foreach (DataRow drDestinatario in myDestinatarios.Rows)
            {
                // A null or blank address counts as unsent, and the template is never resolved for
                // it. For 10 rows with 2 blank and 7 successful sends, the summary reports 7 sent
                // and 3 unsent.
                if (drDestinatario.IsNull(sColuna) || string.IsNullOrWhiteSpace(drDestinatario[sColuna].ToString()))
                {
                    iFalhas++;
                    continue;
                }
                // The template is resolved once per row so each message carries that row's values.
                // Destino is then set from the chosen column.
                clsEmail objEmail = CALTARIX_Email_Template.Resolver_Template(drDestinatario);
                objEmail.Destino = drDestinatario[sColuna].ToString().Trim();
                objEmail.Data = DateTime.Now;
                // The Boolean returned by Envia_Email alone decides which counter grows.
                if (objEmail.Envia_Email(CALTARIX_Email_Conta.From, CALTARIX_Email_Conta.User, CALTARIX_Email_Conta.Password, CALTARIX_Email_Conta.Host_SMTP, CALTARIX_Email_Conta.Porta_SMTP))
                    iEnviados++;
                else
                    iFalhas++;
            }
            Trabalho.Descansar();
            Mensagem.Exibir_Aviso(string.Format("{0} e-mail(s) enviado(s), {1} não enviado(s).", iEnviados, iFalhas), this);
        }
    }
}
