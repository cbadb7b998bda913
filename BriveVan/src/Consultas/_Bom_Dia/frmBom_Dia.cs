/*
 * Builds the greeting screen. The constructor wires the buttons and the navigation menu, then
 * Inicializar_Componentes loads every dashboard with the logged-in user's access count, fills the
 * menu and chooses a starting panel. It then sets the greeting, a random message and the avatar.
 * When a uscBom_Dia_Painel is selected in the menu, it builds its ribbon on the form's main page
 * and loads data for the period in caltarixPeriodo. Refresh and detach both read that period and
 * whatever control the menu currently has selected.
 */
using BriveVan._Util.Seguranca;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas._Bom_Dia
{
    public partial class frmBom_Dia : RibbonForm
    {
        public frmBom_Dia()
        {
            this.InitializeComponent();

            // Attached before Inicializar_Componentes runs, so any selection event raised while
            // the starting panel is chosen reaches this handler.
            this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Bom_Dia_CALTARIX_Selecionar;

            // The null-conditional cast skips the refresh when nothing is selected or the
            // selection is not a uscBom_Dia_Painel, such as the hidden message control.
            this.simpleButton_Atualizar.Click += (s, e) =>
            {
                (this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_UserControl_Selecionado as uscBom_Dia_Painel)?.Atualizar_Parametros_Periodo(this.caltarixPeriodo.CALTARIX_Data_Inicial, this.caltarixPeriodo.CALTARIX_Data_Final);
            };

            this.simpleButton_Fechar.Click += (s, e) =>
            {
                this.Close();
            };

            this.barButtonItem_Editar_Mensagens.ItemClick += BarButtonItem_Editar_Mensagens_ItemClick;
            this.simpleButton_Destacar.Click += (s, e) =>
            {
                if (this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_UserControl_Selecionado == null)
                    Util.Mensagem.Exibir_Aviso("Não há nenhum painel selecionado.");
                else
                {
                    // The busy indicator is ended on both the success and the error path, and the
                    // button stays disabled while the detached window loads.
                    Util.Trabalho.Iniciar();
                    this.simpleButton_Destacar.Enabled = false;

                    try
                    {
                        frmBom_Dia_Painel_TelaCheia frm = new frmBom_Dia_Painel_TelaCheia();
                        frm.Data_Inicial = this.caltarixPeriodo.CALTARIX_Data_Inicial;
                        frm.Data_Final = this.caltarixPeriodo.CALTARIX_Data_Final;
                        // The detached window receives only the dashboard id and the current
                        // period, and loads itself with Carregar before Show.
                        frm.Dashboard_ID = (this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_UserControl_Selecionado as uscBom_Dia_Painel).Dashboard.ID;
                        frm.Carregar();
                        frm.Show();
                        Util.Trabalho.Descansar();
                    }
                    catch (Exception ex)
                    {
                        Util.Trabalho.Descansar();
                        Util.Erros.Processar_Erro(ex);
                    }

                    // Reached after both the success path and the handled error path.
                    this.simpleButton_Destacar.Enabled = true;
                }
            };

            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // One connection serves the dashboard query, each clsDashboard load, the server time
            // and the message query, and it is closed at the end of the method.
            CALTARIX.ConexaoSqlClient banco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Carregando...

            string ch_Usuario_ID = Convert.ToString(Util.Logon.Usuario_Logado.ID).Replace("'", "''");

            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();

            strSQL.Append("SELECT");
            // Acesso adds the number of direct user links to the number of group links the user
            // has for each dashboard, so 0 means no link at all.
            strSQL.Append("	X.Acesso_Via_Usuario + X.Acesso_Via_Grupo AS Acesso,");
            strSQL.Append("	* ");
            strSQL.Append("FROM (");
            strSQL.Append("	SELECT");
            strSQL.Append("		(");
            strSQL.Append("			SELECT COUNT(0)");
            strSQL.Append("			FROM Dashboard_Usuario");
            strSQL.Append("			WHERE dasus_dashb_id = dashb_id");
            // The stored user key is decrypted with the dashboard id as passphrase and compared as
            // text with the user id.
            strSQL.Append("				AND CAST(DECRYPTBYPASSPHRASE(CAST(dasus_dashb_id AS VARCHAR(MAX)), dasus_cuse_fkey) AS VARCHAR(MAX)) = '" + ch_Usuario_ID + "'");
            strSQL.Append("		) AS Acesso_Via_Usuario,");
            strSQL.Append("		(");
            strSQL.Append("			SELECT COUNT(0)");
            strSQL.Append("			FROM Dashboard_Grupo");
            strSQL.Append("			WHERE dasgr_dashb_id = dashb_id");
            // The group key is decrypted the same way and cast to a uniqueidentifier, then matched
            // against the groups the user belongs to.
            strSQL.Append("				AND CAST(CAST(DECRYPTBYPASSPHRASE(CAST(dasgr_dashb_id AS VARCHAR(MAX)), dasgr_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) IN (");
            strSQL.Append("					SELECT cusg_cgrp_fkey");
            strSQL.Append("					FROM CALTARIX_Users_Groups");
            strSQL.Append("					WHERE cusg_cuse_fkey = '" + ch_Usuario_ID + "'");
            strSQL.Append("				)");
            strSQL.Append("		) AS Acesso_Via_Grupo,");
            strSQL.Append("		Dashboard.*");
            strSQL.Append("	FROM Dashboard ");
            strSQL.Append(") AS X ");
            // Descending Acesso puts linked dashboards first, so all rows with 0 come last and the
            // blocked group can be opened at the first of them.
            strSQL.Append("ORDER BY Acesso DESC, dashb_nome ASC");

            DataSet dts = banco.Carregar_DataSet(strSQL.ToString());

            // Painéis

            this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_BeginUpdate();

            // Meus Painéis
            this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_Adicionar_Grupo("Meus Painéis", null);

            // Once set, this stays set, so the first Acesso 0 row and every row after it are
            // disabled. Example: Acesso 1, 1, 0, 0 gives two enabled items under Meus Painéis,
            // with the first one kept as the starting panel, then the blocked group holding two
            // disabled items.
            bool bl_Travar_Grupo = false;
            uscBom_Dia_Painel uscPainel = null;

            foreach (DataRow dr in dts.Tables[0].Rows)
            {
                // Each row is loaded again by its id through clsDashboard, using the shared
                // connection.
                clsDashboard dsh = new clsDashboard(Util.Sessao.Sessao_Atual, banco);
                dsh.ID = Convert.ToInt32(dr["dashb_id"]);
                dsh.Carregar();

                uscBom_Dia_Painel uscAno = new uscBom_Dia_Painel();
                uscAno.Dashboard = dsh;

                if (Convert.ToInt32(dr["Acesso"]) == 1)
                {
                    // Only the first row with Acesso 1 becomes the starting panel.
                    if (uscPainel == null) uscPainel = uscAno;
                }
                else if (Convert.ToInt32(dr["Acesso"]) == 0 && bl_Travar_Grupo == false)
                {
                    this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_Adicionar_Grupo("Painéis Bloqueados", null);
                    bl_Travar_Grupo = true;
                }

                AccordionControlElement acontrol = this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_Adicionar_Item(dsh.Nome, uscAno, true);
                if (bl_Travar_Grupo) acontrol.Enabled = false;
            }

            this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_EndUpdate();

            // Período
            this.caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now;
            // The period is set to today before the starting selection, so the first panel loads
            // with today's dates rather than the designer's.
            this.caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;

            // Painel inicial
            if (uscPainel != null) this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_Selecionar_Item(uscPainel);
            else {
                // With no panel to open, a hidden message control is added and selected so that it
                // fills the content area instead.
                uscBom_Dia_Painel_Mensagem uscMensagem = new uscBom_Dia_Painel_Mensagem();
                AccordionControlElement acontrol = this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_Adicionar_Item("#", uscMensagem, true);
                acontrol.Visible = false;
                this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_Selecionar_Item(uscMensagem);
            }

            // Shows the menu, hides its title and hides the ribbon status bar.
            this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao_Bom_Dia.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;

            // Saudação

            DateTime dt_Data_Hora_Atual = banco.Pegar_Data_Servidor();

            string ch_Saudacao;

            // Server time, not local time, picks the greeting: before 12:00 it is Bom Dia, from
            // 12:00 up to 18:00 Boa Tarde, and later Boa Noite. A time of 14:30 gives Boa Tarde.
            if (dt_Data_Hora_Atual < Convert.ToDateTime(dt_Data_Hora_Atual.ToString("yyyy-MM-dd 12:00:00"))) ch_Saudacao = "Bom Dia";
            else if (dt_Data_Hora_Atual >= Convert.ToDateTime(dt_Data_Hora_Atual.ToString("yyyy-MM-dd 12:00:00")) && dt_Data_Hora_Atual < Convert.ToDateTime(dt_Data_Hora_Atual.ToString("yyyy-MM-dd 18:00:00"))) ch_Saudacao = "Boa Tarde";
            else ch_Saudacao = "Boa Noite";

            // Fills the designer's {0}, {1} pattern with the greeting and the user name.
            this.labelControl_Saudacao.Text = string.Format(this.labelControl_Saudacao.Text, ch_Saudacao, Util.Logon.Usuario_Logado.Nome);

            // Mensagem

            DataSet mensagens = banco.Carregar_DataSet("SELECT TOP 1 mens_desc, mens_autor FROM Mensagens ORDER BY NEWID()");

            // Ordering by NEWID picks one random message. When there are no rows, the label keeps
            // its designer pattern.
            if (mensagens.Tables.Count > 0 && mensagens.Tables[0].Rows.Count > 0)
            {
                string ch_Mensagem = mensagens.Tables[0].Rows[0]["mens_desc"].ToString();
                string ch_Autor = mensagens.Tables[0].Rows[0]["mens_autor"].ToString().Trim();

                // An author that is blank after trimming drops the part in parentheses, leaving
                // only the quoted message.
                if (ch_Autor == string.Empty) this.labelControl_Mensagem.Text = "\"" + ch_Mensagem + "\"";
                else this.labelControl_Mensagem.Text = string.Format(this.labelControl_Mensagem.Text, ch_Mensagem, ch_Autor);
            }

            // Avatar

            if (Util.Sessao.Sessao_Atual.Usuario.Funcionario.Foto == null) this.pictureBox_Avatar.Image = this.pictureBox_Avatar.Image.CALTARIX_FromSVG(CALTARIX.Resources.Icones_SVG.Bom_Dia, this.pictureBox_Avatar.Height, this.pictureBox_Avatar.Width);
            else
            {
                try
                {
                    // A photo that fails to resize falls back to the same SVG icon used when there
                    // is no photo.
                    this.pictureBox_Avatar.Image = CALTARIX.Funcoes.Imagens.Redimensionar_Total_e_Completar(Util.Sessao.Sessao_Atual.Usuario.Funcionario.Foto, this.pictureBox_Avatar.Width, this.pictureBox_Avatar.Height);
                }
                catch (Exception)
                {
                    this.pictureBox_Avatar.Image = this.pictureBox_Avatar.Image.CALTARIX_FromSVG(CALTARIX.Resources.Icones_SVG.Bom_Dia, this.pictureBox_Avatar.Height, this.pictureBox_Avatar.Width);
                }
            }

            banco.Fechar();
        }

        private void BarButtonItem_Editar_Mensagens_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsRestricoes regras = new clsRestricoes();
            // Editing messages requires the DRTV_BOM_DIA_EDITAR_MENSAGENS edit permission.
            regras.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_BOM_DIA_EDITAR_MENSAGENS");

            // Validar receives this method's full name as context. When it returns false, the
            // dialog is not opened.
            if (!regras.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null)) return;

            try
            {
                frmBom_Dia_Mensagens frm = new frmBom_Dia_Mensagens();
                // Modal, so the form waits until the message editor closes.
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        private void CaltarixMenu_Navegacao_Bom_Dia_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only panel controls react. The ribbon is built on the main page before the panel
            // loads data for the current period.
            if (e.Controle is uscBom_Dia_Painel)
            {
                ((uscBom_Dia_Painel)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscBom_Dia_Painel)e.Controle).Carregar(this.caltarixPeriodo.CALTARIX_Data_Inicial, this.caltarixPeriodo.CALTARIX_Data_Final);
            }
        }
    }
}
