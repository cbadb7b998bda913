/*
 * Loads three panel settings (a message text, a text-transition interval and a block-transition
 * interval) from the parameter store into a form, and writes them back as SQL updates. The
 * constructor fills the controls once, and Salvar and Fechar are handed to the shared UI routine
 * as the confirm and give-up actions. Each combo holds key/label pairs, and only the key is read
 * on load and written on save. Loading and saving each open their own connection and close it at
 * the end.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Producao.Painel_OS_Interna
{
    public partial class frmPainel_Configuracoes : DevExpress.XtraEditors.XtraForm
    {
        public frmPainel_Configuracoes()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it fills controls that the designer
            // creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Salvar and Fechar are passed as delegates, so the buttons this routine sets up call
            // them.
            Guidelines.Ajustar_UI_Tela_Alreraa(this, Guidelines.eTamanho_Imagem_Botao.Imagem_16, Guidelines.eTipo_Acao_Confirmacao.Salvar, Guidelines.eTipo_Acao_Desistencia.Fechar, Salvar, Fechar);

            // One connection serves all three reads and is closed at the end of this method.
            CALTARIX.ConexaoSqlClient Cnx_Aux = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            textEdit_Mensagem.Text = BriveVan.Objetos.clsParametro.Pegar(Cnx_Aux, "ERP_PAINEL_OSIN_MSG", "").Valor.Trim();

            comboBoxEdit_Intervalo_Msg.Properties.BeginUpdate();
            comboBoxEdit_Intervalo_Msg.Properties.Items.Add(new CALTARIX.Dicionario("50", "50 Milissegundos"));
            comboBoxEdit_Intervalo_Msg.Properties.Items.Add(new CALTARIX.Dicionario("70", "70 Milissegundos"));
            comboBoxEdit_Intervalo_Msg.Properties.Items.Add(new CALTARIX.Dicionario("100", "100 Milissegundos"));
            comboBoxEdit_Intervalo_Msg.Properties.Items.Add(new CALTARIX.Dicionario("120", "120 Milissegundos"));
            comboBoxEdit_Intervalo_Msg.Properties.Items.Add(new CALTARIX.Dicionario("140", "140 Milissegundos"));
            comboBoxEdit_Intervalo_Msg.Properties.EndUpdate();
            // Index 1 (70 ms) is the fallback, and it stays selected when the stored value matches
            // no key.
            comboBoxEdit_Intervalo_Msg.SelectedIndex = 1;
            // Tag keeps the stored value as text for the match below, so an empty or unknown value
            // leaves the fallback in place.
            comboBoxEdit_Intervalo_Msg.Tag = BriveVan.Objetos.clsParametro.Pegar(Cnx_Aux, "ERP_PAINEL_OSIN_MSG_TEMPO", "").Valor.Trim();

            // Compares each item's key with the stored value. For example, a stored "100" matches
            // the third item and selects index 2, while "90" matches nothing and keeps 70 ms.
            for (int i = 0; i < comboBoxEdit_Intervalo_Msg.Properties.Items.Count; i++)
                if (CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Intervalo_Msg.Properties.Items[i]) == comboBoxEdit_Intervalo_Msg.Tag.ToString())
                {
                    comboBoxEdit_Intervalo_Msg.SelectedIndex = i;
                    break;
                }

            comboBoxEdit_Intervalo_Frames.Properties.BeginUpdate();
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("0", "Padrão do Sistema"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("500", "0,5 Segundo"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("1000", "1,0 Segundo"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("1500", "1,5 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("2000", "2,0 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("2500", "2,5 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("3000", "3,0 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("3500", "3,5 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("4000", "4,0 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("4500", "4,5 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("5000", "5,0 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("6000", "6,0 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("7000", "7,0 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("8000", "8,0 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.Items.Add(new CALTARIX.Dicionario("9000", "9,0 Segundos"));
            comboBoxEdit_Intervalo_Frames.Properties.EndUpdate();
            // Index 0, with key "0", is the fallback here, so a missing or unrecognised stored
            // value shows "Padrão do Sistema".
            comboBoxEdit_Intervalo_Frames.SelectedIndex = 0;
            comboBoxEdit_Intervalo_Frames.Tag = BriveVan.Objetos.clsParametro.Pegar(Cnx_Aux, "ERP_PAINEL_OSIN_TILE_FRAME_INTERVAL", "").Valor.Trim();
            for (int i = 0; i < comboBoxEdit_Intervalo_Frames.Properties.Items.Count; i++)
                if (CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Intervalo_Frames.Properties.Items[i]) == comboBoxEdit_Intervalo_Frames.Tag.ToString())
                {
                    comboBoxEdit_Intervalo_Frames.SelectedIndex = i;
                    break;
                }

            Cnx_Aux.Fechar();
        }

        private void Salvar()
        {
            // Answering No returns before any connection is opened and leaves the form open with
            // its edits.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma alteração?") == DialogResult.No) return;

            CALTARIX.ConexaoSqlClient Cnx_Aux = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            CALTARIX.SQLEdit se = new CALTARIX.SQLEdit();
            // Each setting is an UPDATE on an existing row, so a key absent from CALTARIX_Setting is
            // not created here.
            se.Edit("CALTARIX_Setting", "WHERE sett_pkey = 'ERP_PAINEL_OSIN_MSG'", CALTARIX.SQLEdit.eType.Update);
            se.Fd("sett_valu", textEdit_Mensagem.Text.Trim());
            se.CreateSQL();
            Cnx_Aux.Executar_Sql(se.SQL);

            // Uses a fresh SQLEdit for each setting, so fields from the previous statement are not
            // carried over.
            se = new CALTARIX.SQLEdit();
            se.Edit("CALTARIX_Setting", "WHERE sett_pkey = 'ERP_PAINEL_OSIN_MSG_TEMPO'", CALTARIX.SQLEdit.eType.Update);
            // Writes the key, not the label, so the value read back on load matches the same item.
            se.Fd("sett_valu", CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Intervalo_Msg.SelectedItem));
            se.CreateSQL();
            Cnx_Aux.Executar_Sql(se.SQL);

            se = new CALTARIX.SQLEdit();
            se.Edit("CALTARIX_Setting", "WHERE sett_pkey = 'ERP_PAINEL_OSIN_TILE_FRAME_INTERVAL'", CALTARIX.SQLEdit.eType.Update);
            se.Fd("sett_valu", CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Intervalo_Frames.SelectedItem));
            se.CreateSQL();
            Cnx_Aux.Executar_Sql(se.SQL);

            Cnx_Aux.Fechar();

            // Setting DialogResult closes the form when it was shown with ShowDialog, and it tells
            // the caller the settings were saved.
            this.DialogResult = DialogResult.OK;
        }

        private void Fechar()
        {
            // Cancel tells the caller that this form wrote nothing.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
