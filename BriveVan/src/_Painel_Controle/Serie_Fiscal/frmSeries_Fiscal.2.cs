/*
 * Edits one row of Fiscal_Series through a form whose combos and lookups are filled once by
 * Inicializar_Componentes, partly from the database. Carregar reads an existing row into the
 * controls and stores its key in myID. Salvar writes the controls back, updating when myID is set
 * and inserting under a newly found short key when it is not. The myCarrebando flag, raised only
 * while Carregar runs, stops the NFS-e standard handler from overwriting the URL that was just
 * loaded. Each method opens its own connection and closes it in finally.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;

namespace BriveVan._Painel_Controle.Serie_Fiscal {
    public partial class frmSeries_Fiscal : DevExpress.XtraEditors.XtraForm {

        /// <summary>
        /// Key of the row being edited; null or blank makes Salvar insert a new row instead of
        /// updating, and only Carregar sets it.
        /// </summary>
        string myID;

        /// <summary>
        /// Candidate primary keys by position, filled by Inicializar_Componentes with 35 entries:
        /// 1..9 as digits and 10..35 as letters A..Z.
        /// </summary>
        Dictionary<int, string> chaves = new Dictionary<int, string>();

        /// <summary>
        /// True only while Carregar fills the controls, so the change handler of the NFS-e standard
        /// combo does nothing during a load.
        /// </summary>
        bool myCarrebando = false;

        /// <summary>
        /// Inicializar_Componentes runs before the handler below is attached, so the SelectedIndex
        /// = 0 it sets on the NFS-e combo does not fire the handler.
        /// </summary>
        public frmSeries_Fiscal() {
            InitializeComponent();

            Inicializar_Componentes();

            comboBoxEdit_Padrao_NFSe.SelectedIndexChanged += (s, e) => {

                // Skipped during Carregar so a stored URL is kept rather than replaced by the
                // default one.
                if (myCarrebando) return;

                if (comboBoxEdit_Padrao_NFSe.SelectedIndex == -1) return;

                // Only this standard has a default URL; picking any other standard leaves the memo
                // text unchanged.
                if (comboBoxEdit_Padrao_NFSe.Text == "SIGISSWEB_VALINHOS") {
                    memoEdit_URL.Text = "https://valinhos.sigissweb.com/validarnfe?codigo=@fiou_nfe_protocolo";
                }

            };
        }



        /// <summary>
        /// Fills the fixed combos, builds the key table, loads branch, financial-movement and email
        /// lookups over one connection, then registers the required controls for validation.
        /// </summary>
        private void Inicializar_Componentes() {
            // Passes Salvar as a delegate to the screen setup extension, which ties the form's
            // add/confirm action to saving.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(eTP_Conf.Adicionar, Salvar, false);

            // Blocking typing keeps the model a choice among the four keyed items, whose keys (1,
            // 55, 65, NFSE) are what Salvar writes.
            comboBoxEdit_Modelo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Modelo.Properties.BeginUpdate();
            comboBoxEdit_Modelo.CALTARIX_Adicionar_Item("1", "Modelo 1 ou Livre");
            comboBoxEdit_Modelo.CALTARIX_Adicionar_Item("55", "Modelo 55 - NF-e (Nota Fiscal Eletrônica)");
            comboBoxEdit_Modelo.CALTARIX_Adicionar_Item("65", "Modelo 65 - NFC-e (Nota Fiscal Eletrônica do Consumidor)");
            comboBoxEdit_Modelo.CALTARIX_Adicionar_Item("NFSE", "NFS-e Municipal");
            comboBoxEdit_Modelo.Properties.EndUpdate();

            // This combo keeps its text editor, so a series outside 000..005 can be typed; Salvar
            // and Carregar use the Text rather than a key.
            comboBoxEdit_Serie.Properties.BeginUpdate();
            comboBoxEdit_Serie.Properties.Items.Add("000");
            comboBoxEdit_Serie.Properties.Items.Add("001");
            comboBoxEdit_Serie.Properties.Items.Add("002");
            comboBoxEdit_Serie.Properties.Items.Add("003");
            comboBoxEdit_Serie.Properties.Items.Add("004");
            comboBoxEdit_Serie.Properties.Items.Add("005");
            comboBoxEdit_Serie.Properties.EndUpdate();

            comboBoxEdit_Padrao_NFSe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Padrao_NFSe.Properties.BeginUpdate();
            // Index 0 is the placeholder; Salvar treats index 0 as no standard and writes an empty
            // string, and Carregar maps an empty stored value back to index 0.
            comboBoxEdit_Padrao_NFSe.CALTARIX_Adicionar_Item("-1", "<NÃO ESPECIFICADO>");
            comboBoxEdit_Padrao_NFSe.Properties.Items.Add("NACIONAL");
            comboBoxEdit_Padrao_NFSe.Properties.Items.Add("GINFES");
            comboBoxEdit_Padrao_NFSe.Properties.Items.Add("TIPLAN");
            comboBoxEdit_Padrao_NFSe.Properties.Items.Add("DSF_v203");
            comboBoxEdit_Padrao_NFSe.Properties.Items.Add("DSF");
            comboBoxEdit_Padrao_NFSe.Properties.Items.Add("VINHEDO");
            comboBoxEdit_Padrao_NFSe.Properties.Items.Add("VALINHOS");
            comboBoxEdit_Padrao_NFSe.Properties.Items.Add("CHAPECO");
            comboBoxEdit_Padrao_NFSe.Properties.Items.Add("SIGISSWEB_VALINHOS");
            comboBoxEdit_Padrao_NFSe.Properties.EndUpdate();
            comboBoxEdit_Padrao_NFSe.SelectedIndex = 0;

            // Only the portrait option is offered, so a stored orientation of 1 is the only one
            // Carregar can position on.
            comboBoxEdit_Orientacao_Danfe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Orientacao_Danfe.Properties.BeginUpdate();
            comboBoxEdit_Orientacao_Danfe.CALTARIX_Adicionar_Item("1", "1 - Impressão em Retrato");
            comboBoxEdit_Orientacao_Danfe.Properties.EndUpdate();
            comboBoxEdit_Orientacao_Danfe.SelectedIndex = 0;

            // Example: i = 7 stores "7" under key 7.
            for (int i = 1; i <= 9; i++) {
                chaves[i] = i.ToString();
            }

            // 10..35 -> 'A'..'Z'
            for (int i = 10; i <= 35; i++) {
                // Example: i = 12 gives 'A' + 2 = 'C'; i = 35 gives 'Z'.
                char c = (char)('A' + (i - 10));
                chaves[i] = c.ToString();
            }

            CALTARIX.ConexaoSqlClient con = null;
            try {
                con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The branch lookup is loaded before any record, so Carregar can later position it
                // by ID alone.
                caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(con);

                comboBoxEdit_Mofi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                comboBoxEdit_Mofi.Properties.BeginUpdate();
                // Placeholder at index 0 with key -1; Salvar saves index 0 as NULL instead of this
                // key.
                comboBoxEdit_Mofi.CALTARIX_Adicionar_Item("-1", "<NÃO ESPECIFICADO>");

                // Only movement types flagged mofi_quit = 1 are offered, ordered by code but shown
                // by description, with mofi_pkey as the item key.
                string sql = "SELECT mofi_pkey, mofi_code, mofi_desc FROM Moviment_Finance_Type WHERE mofi_quit = 1 ORDER BY mofi_code";
                DataSet ds = con.Carregar_DataSet(sql);

                // Each row becomes an item whose key is the movement's primary key, the value
                // later written to seri_cash_mofi_fkey.
                foreach (DataRow row in ds.Tables[0].Rows) {
                    comboBoxEdit_Mofi.CALTARIX_Adicionar_Item(row["mofi_pkey"].ToString(), row["mofi_desc"].ToString());
                }

                comboBoxEdit_Mofi.Properties.EndUpdate();
                comboBoxEdit_Mofi.SelectedIndex = 0;

                // Carregar filtros de email
                caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // With the all-option disabled, the lookup either holds one account or nothing,
                // which Salvar saves as an ID or NULL.
                caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Carregar(con);

                caltarixFiltro_Email_Template_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Email_Template_searchLookUpEdit.CALTARIX_Carregar(con);

                // Combo de Anexar Boletos
                comboBoxEdit_Anexar_Boletos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                comboBoxEdit_Anexar_Boletos.Properties.BeginUpdate();
                // The keys 0, 1 and 2 are stored as an integer in seri_send_boleto and matched
                // back by Carregar.
                comboBoxEdit_Anexar_Boletos.CALTARIX_Adicionar_Item("0", "Não Anexar");
                comboBoxEdit_Anexar_Boletos.CALTARIX_Adicionar_Item("1", "Anexar - PDF separado");
                comboBoxEdit_Anexar_Boletos.CALTARIX_Adicionar_Item("2", "Anexar - PDF único");
                comboBoxEdit_Anexar_Boletos.Properties.EndUpdate();
                comboBoxEdit_Anexar_Boletos.SelectedIndex = 0;

            } catch (Exception ex) {
                // Load failures are reported through the error component with this form as owner;
                // the remaining setup below still runs.
                BriveVan.Componentes.CALTARIXErro.caltarixErro erro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                erro.CALTARIX_Processar_Erro(ex, this);
            } finally {
                // The connection is closed only when it reached the open state.
                if (con != null && con.Estado_Conexao == ConnectionState.Open) con.Fechar();
            }


            // Adicionar controles para validação
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Modelo, "");
            // Model and series are the fields checked before Salvar proceeds; the first run with
            // false establishes their initial state.
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Serie, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Validation gates the whole save; after a successful execution the form returns
        /// DialogResult.OK and closes, while on any exception it stays open.
        /// </summary>
        private void Salvar() {

            //Valida os controles
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            // Declared outside the try so finally can close it whether the statement succeeds or
            // throws.
            CALTARIX.ConexaoSqlClient con = null;

            try {
                con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.SQLEdit editor = new CALTARIX.SQLEdit();

                // No key loaded means a new row; the insert branch also supplies the ECF and SAT
                // columns this form does not edit.
                if (myID.IsNullOrWhiteSpace()) {
                    // Novo registro: gerar PK curta

                    // Busca a próxima chave disponível no padrão 1..9 e A..Z
                    int idx = 1;
                    // Checks candidates in table order and stops at the first key with no row.
                    // Example: with "1" and "2" taken, counts are 1, 1, 0, so idx ends at 3 and
                    // the key is "3".
                    for (int tentativa = 0; tentativa < chaves.Count; tentativa++) {
                        if (Convert.ToInt16(con.Pegar_Campo("SELECT COUNT(0) FROM Fiscal_Series WHERE seri_pkey = '" + chaves[idx] + "'")) == 0) {
                            break;
                        }
                        idx++;
                    }

                    editor.AddNew("Fiscal_Series", CALTARIX.SQLEdit.eType.SQLServer);
                    // The new row's key is the free candidate found above.
                    editor.Fd("seri_Pkey", chaves[idx], CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);

                    editor.Fd("seri_ecf", false, CALTARIX.SQLEdit.eSQLEdit_DataType.TBoleano, 0, false);
                    editor.Fd("seri_sat_cloud", false, CALTARIX.SQLEdit.eSQLEdit_DataType.TBoleano, 0, false);
                    editor.Fd("seri_sat_cnpj_sh", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);
                    editor.Fd("seri_sat_versao_xml", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);
                    editor.Fd("seri_sat_signac", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);
                } else {
                    // Quotes in the key are doubled so the update's WHERE clause stays a single
                    // string literal.
                    editor.Edit("Fiscal_Series", "WHERE seri_pkey = '" + myID.Replace("'", "''") + "'", CALTARIX.SQLEdit.eType.SQLServer);
                }


                // No branch is saved as a SQL NULL expression rather than as text.
                if (caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial == null)
                    editor.Fd("seri_filial", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.TExpressao, 0, false);
                else
                    editor.Fd("seri_filial", caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);

                editor.Fd("seri_name", textEdit_Nome.Text.Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);
                editor.Fd("seri_inativo", checkEdit_Inativo.Checked, CALTARIX.SQLEdit.eSQLEdit_DataType.TBoleano, 0, false);
                editor.Fd("seri_default", checkEdit_Padrao.Checked, CALTARIX.SQLEdit.eSQLEdit_DataType.TBoleano, 0, false);
                editor.Fd("seri_serie", comboBoxEdit_Serie.Text.Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);
                // Model and orientation save the item key, not the shown caption, e.g. "55" for
                // the NF-e entry.
                editor.Fd("seri_modelo", comboBoxEdit_Modelo.CALTARIX_Pegar_Item().Chave, CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);
                editor.Fd("seri_orientacao_danfe", comboBoxEdit_Orientacao_Danfe.CALTARIX_Pegar_Item().Chave, CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);

                // Standards other than the placeholder have no separate key, so their visible text
                // is stored.
                if (comboBoxEdit_Padrao_NFSe.SelectedIndex == 0)
                    editor.Fd("seri_padrao_nfse", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);
                else
                    editor.Fd("seri_padrao_nfse", comboBoxEdit_Padrao_NFSe.Text.Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);

                editor.Fd("seri_url_nfse", memoEdit_URL.Text.Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);

                // The placeholder maps to NULL; otherwise the movement's primary key is saved.
                if (comboBoxEdit_Mofi.SelectedIndex == 0)
                    editor.Fd("seri_cash_mofi_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.TExpressao, 0, false);
                else
                    editor.Fd("seri_cash_mofi_fkey", comboBoxEdit_Mofi.CALTARIX_Pegar_Item().Chave, CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);

                editor.Fd("seri_show_print", checkEdit_Show_Print.Checked, CALTARIX.SQLEdit.eSQLEdit_DataType.TBoleano, 0, false);
                editor.Fd("seri_print_auto", checkEdit_Print_Auto.Checked, CALTARIX.SQLEdit.eSQLEdit_DataType.TBoleano, 0, false);
                editor.Fd("seri_print_selo_number", checkEdit_Print_Selo_Number.Checked, CALTARIX.SQLEdit.eSQLEdit_DataType.TBoleano, 0, false);


                editor.Fd("seri_rpt", textEdit_RPT.Text.Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);

                // Campos de Email
                if (caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta != null)
                    editor.Fd("seri_emcon_id", caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);
                else
                    editor.Fd("seri_emcon_id", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.TExpressao, 0, false);

                if (caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template != null)
                    editor.Fd("seri_emtpl_id", caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.TTexto, 0, false);
                else
                    editor.Fd("seri_emtpl_id", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.TExpressao, 0, false);

                editor.Fd("seri_send_xml", checkEdit_Anexar_XML.Checked, CALTARIX.SQLEdit.eSQLEdit_DataType.TBoleano, 0, false);
                editor.Fd("seri_send_pdf", checkEdit_Anexar_PDF.Checked, CALTARIX.SQLEdit.eSQLEdit_DataType.TBoleano, 0, false);

                // Campo de Anexar Boletos
                editor.Fd("seri_send_boleto", comboBoxEdit_Anexar_Boletos.CALTARIX_Pegar_Item().Chave, CALTARIX.SQLEdit.eSQLEdit_DataType.TInteiro, 0, false);


                // The statement is built only after every field is set, then executed in one call.
                editor.CreateSQL();
                con.Executar_Sql(editor.SQL);

                this.DialogResult = DialogResult.OK;
                this.Close();

            } catch (Exception ex) {
                // Save errors go to the shared error handler without an owner form.
                Util.Erros.Processar_Erro(ex, null);
            } finally {
                if (con != null && con.Estado_Conexao == ConnectionState.Open) con.Fechar();
            }
        }

        /// <summary>
        /// Loads the row whose key is sSeri_Pkey into every control and remembers the key so the
        /// next Salvar updates that row. A missing row makes Rows[0] throw, which the catch
        /// reports.
        /// </summary>
        public void Carregar(string sSeri_Pkey) {
            // Raised before any control changes so the NFS-e handler keeps the stored URL; finally
            // lowers it even after an error.
            myCarrebando = true;
            myID = sSeri_Pkey;
            CALTARIX.ConexaoSqlClient con = null;

            try {
                con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // A null key is treated as empty, and quotes are doubled as in Salvar.
                string sql = "SELECT * FROM Fiscal_Series WHERE seri_pkey = '" + (myID ?? string.Empty).Replace("'", "''") + "'";

                DataSet ds = con.Carregar_DataSet(sql);

                DataRow row = ds.Tables[0].Rows[0];

                // The lookup receives an object carrying only the ID; DBNull clears it.
                if (row["seri_filial"].Equals(DBNull.Value)) caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
                else caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = new clsFilial(null) { ID = row["seri_filial"].ToString() };

                textEdit_Nome.Text = row["seri_name"].ToString();
                checkEdit_Inativo.Checked = Convert.ToBoolean(row["seri_inativo"]);
                checkEdit_Padrao.Checked = Convert.ToBoolean((row["seri_default"]));
                comboBoxEdit_Serie.Text = row["seri_serie"].ToString();
                comboBoxEdit_Modelo.CALTARIX_Posicionar_Item(row["seri_modelo"].ToString());
                comboBoxEdit_Orientacao_Danfe.CALTARIX_Posicionar_Item(row["seri_orientacao_danfe"].ToString());

                // An empty stored standard selects the placeholder; any other value is matched by
                // text.
                if (row["seri_padrao_nfse"].ToString().IsNullOrWhiteSpace()) comboBoxEdit_Padrao_NFSe.SelectedIndex = 0;
                else comboBoxEdit_Padrao_NFSe.Text = row["seri_padrao_nfse"].ToString();

                memoEdit_URL.Text = row["seri_url_nfse"].ToString();

                // A NULL foreign key selects the placeholder at index 0, mirroring how Salvar
                // writes it.
                if (row["seri_cash_mofi_fkey"].Equals(DBNull.Value)) comboBoxEdit_Mofi.SelectedIndex = 0;
                else comboBoxEdit_Mofi.CALTARIX_Posicionar_Item(row["seri_cash_mofi_fkey"].ToString());

                checkEdit_Show_Print.Checked = Convert.ToBoolean(row["seri_show_print"]);
                checkEdit_Print_Auto.Checked = Convert.ToBoolean(row["seri_print_auto"]);
                checkEdit_Print_Selo_Number.Checked = Convert.ToBoolean(row["seri_print_selo_number"]);

                textEdit_RPT.Text = row["seri_rpt"].ToString();


                // Campos de Email
                if (row["seri_emcon_id"] != DBNull.Value)
                    caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = new clsEmail_Conta(null) { ID = row["seri_emcon_id"].ToString() };
                else
                    caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = null;

                if (row["seri_emtpl_id"] != DBNull.Value)
                    caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template = new clsEmail_Template(null) { ID = row["seri_emtpl_id"].ToString() };
                else
                    caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template = null;

                checkEdit_Anexar_XML.Checked = Convert.ToBoolean(row["seri_send_xml"]);
                checkEdit_Anexar_PDF.Checked = Convert.ToBoolean(row["seri_send_pdf"]);

                // Campo de Anexar Boletos
                comboBoxEdit_Anexar_Boletos.CALTARIX_Posicionar_Item(row["seri_send_boleto"].ToString());

                // Re-run after filling so the validated fields reflect the loaded values.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);

            } catch (Exception ex) {
                BriveVan.Componentes.CALTARIXErro.caltarixErro erro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                erro.CALTARIX_Processar_Erro(ex, this);
            } finally {
                if (con != null && con.Estado_Conexao == ConnectionState.Open) con.Fechar();
                myCarrebando = false;
            }
        }
    }
} // end namespace BriveVan._Painel_Controle.Serie_Fiscal
