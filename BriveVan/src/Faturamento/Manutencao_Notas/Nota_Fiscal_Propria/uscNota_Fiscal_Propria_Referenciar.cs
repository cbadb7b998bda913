/*
 * Finds one fiscal document in one of three ways and shows it in read-only fields, then uses it
 * according to how the control was loaded. The three ways are an internal series and number, a
 * third-party issuer with a number and an optional series, or a 44-digit access key. Every search
 * goes through Buscar, which calls one stored procedure and passes the first row found to
 * Exibir_Documento. That method fills the shown fields and one of two ID fields, and
 * Limpar_Documento resets all of this state and disables the action button. Carregar, or one of
 * its two variants, stores the invoice and reference group and fills the series list. The mode
 * flags it leaves then decide whether Referenciar inserts the reference itself or only raises
 * Referenciou for the caller to read the Selecao_ properties.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Finds one invoice by internal series and number, by third-party issuer and number, or by
    /// access key, and shows it. Carregar inserts the reference into the invoice. Carregar_Selecao
    /// and Carregar_Memoria return the choice to the caller through Referenciou and the Selecao_
    /// properties.
    /// </summary>
    public class uscNota_Fiscal_Propria_Referenciar : XtraUserControl
    {
        // ---------- contexto ----------
        private Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;
        /// <summary>
        /// Reference group passed to Referenciada_Adicionar. In selection mode it is always
        /// DevolucaoVenda.
        /// </summary>
        private Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo myGrupo;

        // ---------- documento localizado ----------
        private int? myRef_Fiou_ID;
        /// <summary>
        /// ID of a found third-party invoice, set by Exibir_Documento when the row's Origem is
        /// anything other than "PROPRIA"; null otherwise.
        /// </summary>
        private int? myRef_Fiin_ID;
        /// <summary>
        /// Access key accepted by hand in Localizar_Chave. The empty string means no manual key,
        /// and Referenciar tests for exactly that value.
        /// </summary>
        private string myChave_Avulsa = string.Empty;
        /// <summary>
        /// Built by Exibir_Documento from the shown fields and exposed through Selecao_Descricao.
        /// </summary>
        private string mySelecao_Descricao = string.Empty;

        // ---------- emitente de terceiros ----------
        private const string cntEmitente_Cliente = "C";
        /// <summary>
        /// Item keys of the issuer combo. Exibir_Emitente and Localizar_Terceiros compare the
        /// selected item's key with the client key, so the supplier is whatever is not the client.
        /// </summary>
        private const string cntEmitente_Fornecedor = "F";

        /// <summary>
        /// Selection mode: only invoices found in the system can be returned, never a manual key.
        /// </summary>
        private bool mySelecao;

        // Modo memória: a referência não é gravada aqui; é devolvida ao chamador
        // pelo evento Referenciou.
        private bool myMemoria;

        // ---------- controles ----------
        private IContainer components;
        /// <summary>
        /// Designer-created controls, built and placed in InitializeComponent.
        /// </summary>
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private ComboBoxEdit comboBoxEdit_Serie;
        private TextEdit textEdit_Numero_Propria;
        private SimpleButton simpleButton_Localizar_Propria;
        private ComboBoxEdit comboBoxEdit_Emitente;
        private CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
        private CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor_Persistencia_Single;
        private TextEdit textEdit_Serie_Terceiros;
        private TextEdit textEdit_Numero_Terceiros;
        private SimpleButton simpleButton_Localizar_Terceiros;
        private TextEdit textEdit_Chave;
        private SimpleButton simpleButton_Localizar_Chave;
        private TextEdit textEdit_Sel_Origem;
        private TextEdit textEdit_Sel_Modelo;
        private TextEdit textEdit_Sel_Numero;
        private TextEdit textEdit_Sel_Chave;
        private TextEdit textEdit_Sel_Destinatario;
        private TextEdit textEdit_Sel_Emissao;
        private TextEdit textEdit_Sel_Total;
        private TextEdit textEdit_Sel_UF;
        private SimpleButton simpleButton_Referenciar;
        private SimpleButton simpleButton_Fechar;
        private LayoutControlGroup layoutControlGroup_Propria;
        private LayoutControlItem layoutControlItem_Serie;
        private LayoutControlItem layoutControlItem_Numero_Propria;
        private LayoutControlItem layoutControlItem_Localizar_Propria;
        private EmptySpaceItem emptySpaceItem_Propria;
        private LayoutControlGroup layoutControlGroup_Terceiros;
        private LayoutControlItem layoutControlItem_Emitente;
        private LayoutControlItem layoutControlItem_Cliente;
        private LayoutControlItem layoutControlItem_Fornecedor;
        private LayoutControlItem layoutControlItem_Serie_Terceiros;
        private LayoutControlItem layoutControlItem_Numero_Terceiros;
        private LayoutControlItem layoutControlItem_Localizar_Terceiros;
        private EmptySpaceItem emptySpaceItem_Terceiros;
        private LayoutControlGroup layoutControlGroup_Chave;
        private LayoutControlItem layoutControlItem_Chave;
        private LayoutControlItem layoutControlItem_Localizar_Chave;
        private EmptySpaceItem emptySpaceItem_Chave;
        private LayoutControlGroup layoutControlGroup_Selecionada;
        private LayoutControlItem layoutControlItem_Sel_Origem;
        private LayoutControlItem layoutControlItem_Sel_Modelo;
        private LayoutControlItem layoutControlItem_Sel_Numero;
        private LayoutControlItem layoutControlItem_Sel_Chave;
        private LayoutControlItem layoutControlItem_Sel_Destinatario;
        private LayoutControlItem layoutControlItem_Sel_Emissao;
        private LayoutControlItem layoutControlItem_Sel_Total;
        private LayoutControlItem layoutControlItem_Sel_UF;
        private EmptySpaceItem emptySpaceItem_Botoes;
        private LayoutControlItem layoutControlItem_Referenciar;
        private LayoutControlItem layoutControlItem_Fechar;

        // ---------- eventos ----------
        public event EventHandler Referenciou;
        /// <summary>
        /// Raised only by the close button; Referenciou is raised from Referenciar.
        /// </summary>
        public event EventHandler Fechou;

        /// <summary>
        /// Non-empty only after a manual key was accepted; any found invoice or any reload empties
        /// it.
        /// </summary>
        public string Selecao_Chave_Avulsa
        {
            get { return myChave_Avulsa; }
        }

        /// <summary>
        /// Shows "Nota Própria", "Nota de Terceiros", "Chave Avulsa" or nothing, which is the
        /// display text rather than the code given by Selecao_Origem.
        /// </summary>
        public string Selecao_Origem_Texto
        {
            get { return textEdit_Sel_Origem.Text; }
        }

        /// <summary>
        /// Read back from the shown field. For a manual key this is the 9 digits cut from the key,
        /// leading zeros kept.
        /// </summary>
        public string Selecao_Numero
        {
            get { return textEdit_Sel_Numero.Text; }
        }

        public DateTime? Selecao_Emissao
        {
            get
            {
                DateTime vDt;

                // Returns null for the empty text of a null date and for the "DESCONHECIDO" text
                // of a manual key.
                return DateTime.TryParseExact(textEdit_Sel_Emissao.Text, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out vDt) ? (DateTime?)vDt : null;
            }
        }

        /// <summary>
        /// Gives a code, "PROPRIA" or "TERCEIROS", taken from which ID field is set, not from the
        /// displayed text.
        /// </summary>
        public string Selecao_Origem
        {
            get
            {
                // Only one ID can be set at a time. Both are null for a manual key, which gives an
                // empty string here.
                return myRef_Fiou_ID.HasValue ? "PROPRIA" : myRef_Fiin_ID.HasValue ? "TERCEIROS" : string.Empty;
            }
        }

        public int Selecao_ID
        {
            // Returns 0 when nothing was found or when a manual key was chosen.
            get { return myRef_Fiou_ID ?? myRef_Fiin_ID ?? 0; }
        }

        public string Selecao_Descricao
        {
            get { return mySelecao_Descricao; }
        }

        // =====================================================================
        // Construtor / inicialização
        // =====================================================================
        public uscNota_Fiscal_Propria_Referenciar() : base()
        {
            // Must run first, because Inicializar_Componentes configures controls that
            // InitializeComponent creates.
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // As séries internas e os emitentes só aceitam valores da lista
            // (o usuário nunca inventa uma série).
            comboBoxEdit_Serie.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit_Emitente.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // Items are added by key with a caption, and the rest of the code finds them by key,
            // not by index.
            comboBoxEdit_Emitente.CALTARIX_Adicionar_Item(cntEmitente_Fornecedor, "Fornecedor");
            comboBoxEdit_Emitente.CALTARIX_Adicionar_Item(cntEmitente_Cliente, "Cliente");
            // Supplier is preselected, so Localizar_Terceiros always finds an item in the combo.
            comboBoxEdit_Emitente.CALTARIX_Posicionar_Item(cntEmitente_Fornecedor);

            // Called once by hand because the SelectedIndexChanged handler is attached further
            // down, after the preselection. Without this call both issuer filters would stay
            // visible until the issuer changes.
            Exibir_Emitente();

            // Own and third-party numbers are limited to 10 characters and the third-party series
            // to 6.
            textEdit_Numero_Propria.Properties.MaxLength = 10;
            textEdit_Numero_Terceiros.Properties.MaxLength = 10;
            textEdit_Serie_Terceiros.Properties.MaxLength = 6;
            // Allows 60 characters, more than the 44 needed. Length is checked after
            // Texto.Pegar_Numeros, not on the raw text.
            textEdit_Chave.Properties.MaxLength = 60;

            comboBoxEdit_Emitente.SelectedIndexChanged += delegate { Exibir_Emitente(); };

            // Each search can be started either by its button or by Enter in its number or key
            // field, and both run the same method.
            simpleButton_Localizar_Propria.Click += delegate { Localizar_Propria(); };
            simpleButton_Localizar_Terceiros.Click += delegate { Localizar_Terceiros(); };
            simpleButton_Localizar_Chave.Click += delegate { Localizar_Chave(); };

            Ligar_Enter(textEdit_Numero_Propria, Localizar_Propria);
            Ligar_Enter(textEdit_Numero_Terceiros, Localizar_Terceiros);
            Ligar_Enter(textEdit_Chave, Localizar_Chave);

            // This button starts disabled in the designer and is enabled only when a document or a
            // manual key is shown.
            simpleButton_Referenciar.Click += delegate { Referenciar(); };
            // Raises Fechou only. Closing the screen is left to whoever handles it.
            simpleButton_Fechar.Click += delegate { Fechou?.Invoke(this, EventArgs.Empty); };
        }

        /// <summary>
        /// Makes Enter in the given field run the given search.
        /// </summary>
        private void Ligar_Enter(TextEdit objCampo, Action actLocalizar)
        {
            // KeyDown evita o "ding" padrão do Enter e o processamento posterior pelo form.
            objCampo.KeyDown += delegate (object s, KeyEventArgs e)
            {
                // Only Return is handled; every other key reaches the editor normally.
                if (e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;

                    actLocalizar();
                }
            };
        }

        /// <summary>
        /// Shows exactly one of the two issuer filters, chosen by the selected combo item.
        /// </summary>
        private void Exibir_Emitente()
        {
            // With no item selected, the supplier filter is shown.
            bool vCliente = comboBoxEdit_Emitente.SelectedIndex >= 0 && comboBoxEdit_Emitente.CALTARIX_Pegar_Item().Chave == cntEmitente_Cliente;

            layoutControlItem_Cliente.Visibility = vCliente ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Fornecedor.Visibility = vCliente ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        // =====================================================================
        // Carregar
        // =====================================================================
        public void Carregar(Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal, Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo eGrupo_Referencia)
        {
            // Null here is expected only from Carregar_Memoria; Referenciar rejects a null invoice
            // in any other mode.
            myNota_Fiscal = objNota_Fiscal;
            myGrupo = eGrupo_Referencia;

            // Used only to fill the internal series list. It is closed only if it ended up open.
            ConexaoSqlClient vConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(vConexao, false, "<NÃO DEFINIDO>");
            }
            finally
            {
                // Closed only if it is open, so a connection the series loader never opened is
                // left alone.
                if (vConexao.Estado_Conexao == ConnectionState.Open)
                {
                    vConexao.Fechar();
                }
            }

            // Clears any choice from a previous load, which also disables Referenciar again.
            Limpar_Documento();
        }

        public void Carregar_Selecao(Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            // Modo seleção: localiza a nota de origem dos itens sem inserir referência;
            // o resultado é devolvido ao chamador pelo evento Referenciou.
            Carregar(objNota_Fiscal, Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo.NFref);

            // Set after Carregar, which does not reset it. The group is fixed to NFref (the return's
            // reference to its source note) in this mode; nothing is inserted, so it is not read.
            mySelecao = true;

            // Only the captions change in selection mode; the search fields and layout stay the
            // same.
            simpleButton_Referenciar.Text = "Selecionar";
            layoutControlGroup_Selecionada.Text = "Nota de Origem dos Itens";
        }

        public void Carregar_Memoria(Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo eGrupo_Referencia)
        {
            // Memory mode has no invoice. Referenciar lets the null through only because myMemoria
            // is set.
            Carregar(null, eGrupo_Referencia);

            // Set after Carregar, like mySelecao.
            myMemoria = true;
        }

        // =====================================================================
        // Localização de documentos
        // =====================================================================
        private void Localizar_Propria()
        {
            // Rejects a blank or whitespace-only number and a missing series before querying.
            if (comboBoxEdit_Serie.SelectedIndex < 0 || textEdit_Numero_Propria.Text.Trim() == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Informe a série interna e o número da nota fiscal.");
                return;
            }

            // The series key comes from the selected item. The number is sent as typed, so " 123"
            // passes the trimmed check and is sent with its space.
            Buscar("PROPRIA", comboBoxEdit_Serie.CALTARIX_Pegar_Item().Chave, textEdit_Numero_Propria.Text, null, null, null, null);
        }

        private void Localizar_Terceiros()
        {
            // The flag is true when the combo is on Cliente. Then only the client filter's ID is
            // sent. Otherwise only the supplier filter's ID is sent, and the other stays null.
            bool vFornecedor = comboBoxEdit_Emitente.CALTARIX_Pegar_Item().Chave == cntEmitente_Cliente;

            // Example: with the combo on Fornecedor and no supplier picked, both IDs are null and
            // the warning below is shown.
            string vCliente = vFornecedor && caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null ? caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID : null;
            string vFornecedorId = !vFornecedor && caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor != null ? caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor.ID : null;

            if (vCliente == null && vFornecedorId == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o emitente da nota fiscal.");
                return;
            }

            // Checked only after an issuer is known, so a missing issuer is reported first.
            if (textEdit_Numero_Terceiros.Text.Trim() == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Informe o número da nota fiscal.");
                return;
            }

            // The third-party series is optional and is passed as typed, even when empty.
            Buscar("TERCEIROS", null, textEdit_Numero_Terceiros.Text, vCliente, vFornecedorId, textEdit_Serie_Terceiros.Text, null);
        }

        private void Localizar_Chave()
        {
            string vChave = Texto.Pegar_Numeros(textEdit_Chave.Text ?? string.Empty);

            // Any count other than 44 is rejected before the database is queried.
            if (vChave.Length != 44)
            {
                Util.Mensagem.Exibir_Aviso("A chave de acesso informada não tem 44 números.");
                return;
            }

            // True means the invoice was shown, or the search failed and the error was already
            // reported. Either way the manual key is not offered.
            if (Buscar("CHAVE", null, null, null, null, null, vChave))
            {
                return;
            }

            // Antes de aceitar uma chave fora do sistema, avisa a pessoa e exige confirmação.
            if (mySelecao)
            {
                // In selection mode a key that is not found ends here, and the question about a
                // manual key is never asked.
                Util.Mensagem.Exibir_Aviso("A chave de acesso não foi encontrada nas notas do sistema.");
                return;
            }

            // Any answer other than No accepts the key. The key is only checked for a length of
            // 44. Nothing else about it is validated.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("A chave de acesso não foi encontrada nas notas do sistema. Confirma a referência a uma chave informada manualmente?" + Environment.NewLine + Environment.NewLine + "ATENÇÃO: use esta opção só para notas que não constam no sistema. Como a chave não é validada, confira se os números estão corretos e dê preferência à leitura pelo código de barras do DANFE.") != DialogResult.No)
            {
                // Drops any invoice shown from an earlier search, so the manual key becomes the
                // only choice.
                Limpar_Documento();

                // Set after Limpar_Documento, which empties it. With no ID set, Referenciar passes
                // this key on its own.
                myChave_Avulsa = vChave;

                textEdit_Sel_Origem.Text = "Chave Avulsa";
                // The model is the 2 digits at index 20 and the number is the 9 digits at index 25
                // of the 44-digit key. Index 20 follows 2 UF, 4 year-month and 14 CNPJ digits. The
                // 3 series digits at 22 to 24 are skipped.
                textEdit_Sel_Modelo.Text = vChave.Substring(20, 2);
                textEdit_Sel_Numero.Text = vChave.Substring(25, 9);
                textEdit_Sel_Chave.Text = vChave;
                // The three unknown fields show "DESCONHECIDO", while UF stays empty from
                // Limpar_Documento.
                textEdit_Sel_Destinatario.Text = "DESCONHECIDO";
                textEdit_Sel_Emissao.Text = "DESCONHECIDO";
                textEdit_Sel_Total.Text = "DESCONHECIDO";

                // No description is built here, so Selecao_Descricao stays empty for a manual key.
                simpleButton_Referenciar.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the search procedure with all seven parameters. It returns true when a document was
        /// shown or the search failed, and false when nothing was found.
        /// </summary>
        private bool Buscar(string sOrigem, string sSerie, string sNumero, string sCliente, string sFornecedor, string sSerie_Terceiros, string sChave)
        {
            DataRow drDocumento = null;

            // The busy indicator is cleared in the catch or after the finally, depending on the
            // path taken.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient vConexao = null;

            try
            {
                // Created inside the try so that a failure here is handled by the catch. In that
                // case vConexao stays null and the finally skips closing it.
                vConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure vSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Referenciar_Buscar");

                vSP.Adicionar_Parametro("@Origem", SqlDbType.VarChar, sOrigem, false);
                // Null arguments go as DBNull, so the procedure receives only the fields of the
                // chosen search mode.
                vSP.Adicionar_Parametro("@seri_pkey", SqlDbType.Char, (object)sSerie ?? DBNull.Value, false);
                vSP.Adicionar_Parametro("@numero", SqlDbType.VarChar, (object)sNumero ?? DBNull.Value, false);
                vSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, (object)sCliente ?? DBNull.Value, false);
                vSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, (object)sFornecedor ?? DBNull.Value, false);
                vSP.Adicionar_Parametro("@fiin_type", SqlDbType.VarChar, (object)sSerie_Terceiros ?? DBNull.Value, false);
                vSP.Adicionar_Parametro("@chave", SqlDbType.VarChar, (object)sChave ?? DBNull.Value, false);

                // The results are read as a DataSet so that every returned table can be scanned
                // below.
                vConexao.Carregar_Stored_Procedure(vSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Only the first row of the first non-empty result table is used. Further matches
                // are ignored.
                foreach (DataTable vTabela in vSP.Retorno_DataSet.Tables)
                {
                    // Example: if the first table is empty and the second has rows, row 0 of the
                    // second table is used.
                    if (vTabela.Rows.Count > 0)
                    {
                        drDocumento = vTabela.Rows[0];
                        break;
                    }
                }
            }
            catch (Exception vException)
            {
                // The busy indicator is cleared before the error is shown, so the message is not
                // left behind the wait state.
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(vException);

                // Returning true on an error makes Localizar_Chave stop instead of offering a
                // manual key for a search that never ran.
                return true;
            }
            finally
            {
                if (vConexao != null && vConexao.Estado_Conexao == ConnectionState.Open)
                {
                    vConexao.Fechar();
                }
            }

            // On the normal path the indicator is cleared after the connection is closed and
            // before any message.
            Util.Trabalho.Descansar();

            if (drDocumento == null)
            {
                // For a key search the caller shows its own message or question, so none is shown
                // here.
                if (sOrigem != "CHAVE")
                {
                    Util.Mensagem.Exibir_Aviso("A nota fiscal não foi encontrada. Confira se os dados foram digitados corretamente.");
                }

                return false;
            }

            // Fills the fields and the matching ID, and enables the action button.
            Exibir_Documento(drDocumento);

            return true;
        }

        private void Exibir_Documento(DataRow drDocumento)
        {
            // Clears the previous choice first, so at most one of the two IDs is ever set.
            // Selecao_Origem and Selecao_ID rely on this.
            Limpar_Documento();

            // Any Origem other than exactly "PROPRIA" is treated as a third-party invoice.
            bool vPropria = drDocumento["Origem"].ToString() == "PROPRIA";

            if (vPropria)
            {
                myRef_Fiou_ID = Convert.ToInt32(drDocumento["ID"]);
            }
            else
            {
                myRef_Fiin_ID = Convert.ToInt32(drDocumento["ID"]);
            }

            // These texts are what Selecao_Origem_Texto returns.
            textEdit_Sel_Origem.Text = vPropria ? "Nota Própria" : "Nota de Terceiros";
            textEdit_Sel_Modelo.Text = drDocumento["Modelo"].ToString();
            textEdit_Sel_Numero.Text = drDocumento["Numero"].ToString();
            textEdit_Sel_Chave.Text = drDocumento["Chave"].ToString();
            textEdit_Sel_Destinatario.Text = drDocumento["Destinatario"].ToString();
            // A null issue date shows as empty. Selecao_Emissao reads this text back with the same
            // format.
            textEdit_Sel_Emissao.Text = drDocumento["Emissao"] == DBNull.Value ? string.Empty : Convert.ToDateTime(drDocumento["Emissao"]).ToString("dd/MM/yyyy HH:mm");
            // Uses the current culture. For example, 1234.5 shows as 1.234,50 under pt-BR.
            textEdit_Sel_Total.Text = Convert.ToDecimal(drDocumento["Total"]).ToString("N2");
            // UF is shown as returned. Only documents found in the database fill this field.
            textEdit_Sel_UF.Text = drDocumento["UF"].ToString();

            // Re-enabled here because Limpar_Documento above disabled it.
            simpleButton_Referenciar.Enabled = true;

            // Only a found invoice gets a description. For a manual key it stays empty.
            mySelecao_Descricao = textEdit_Sel_Origem.Text + " " + textEdit_Sel_Numero.Text + " - " + textEdit_Sel_Destinatario.Text + " - " + textEdit_Sel_Emissao.Text + " - Total " + textEdit_Sel_Total.Text;
        }

        private void Limpar_Documento()
        {
            // Clearing both IDs and the manual key is what makes Referenciar refuse until a new
            // search succeeds.
            myRef_Fiou_ID = null;
            myRef_Fiin_ID = null;
            myChave_Avulsa = string.Empty;
            mySelecao_Descricao = string.Empty;

            // All eight display fields are emptied, including UF, which the manual key path does
            // not fill.
            TextEdit[] objCampos = new TextEdit[] { textEdit_Sel_Origem, textEdit_Sel_Modelo, textEdit_Sel_Numero, textEdit_Sel_Chave, textEdit_Sel_Destinatario, textEdit_Sel_Emissao, textEdit_Sel_Total, textEdit_Sel_UF };

            foreach (TextEdit objCampo in objCampos)
            {
                objCampo.Text = string.Empty;
            }

            // Stays disabled until Exibir_Documento or an accepted manual key enables it again.
            simpleButton_Referenciar.Enabled = false;
        }

        // =====================================================================
        // Referenciar
        // =====================================================================
        private void Referenciar()
        {
            // A null invoice is allowed only in memory mode. A found ID or a manual key is
            // required in every mode.
            if ((myNota_Fiscal == null && !myMemoria) || (!myRef_Fiou_ID.HasValue && !myRef_Fiin_ID.HasValue && myChave_Avulsa == string.Empty))
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma nota fiscal foi localizada.");
                return;
            }

            // Selection mode is checked before memory mode, so if both flags are set, the
            // selection rules apply.
            if (mySelecao)
            {
                // Selection mode accepts only an invoice found in the system, never a manual key.
                if (!myRef_Fiou_ID.HasValue && !myRef_Fiin_ID.HasValue)
                {
                    // Reached when only a manual key is held, which the first check accepts but
                    // selection mode does not.
                    Util.Mensagem.Exibir_Aviso("Nenhuma nota fiscal foi localizada.");
                    return;
                }

                Referenciou?.Invoke(this, EventArgs.Empty);
                return;
            }

            // Memory mode inserts nothing. The caller reads the choice through the Selecao_
            // properties, including Selecao_Chave_Avulsa for a manual key.
            if (myMemoria)
            {
                Referenciou?.Invoke(this, EventArgs.Empty);
                return;
            }

            // Starts the busy indicator before the insert, and the insert's result is then passed
            // to Tratar_Retorno.
            Util.Trabalho.Iniciar(true);

            // Referenciou fires only when the insert is reported as successful.
            if (UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Referencias.Referenciada_Adicionar(myNota_Fiscal, myGrupo, myRef_Fiou_ID, myRef_Fiin_ID, myChave_Avulsa)))
            {
                // Outside both special modes, the reference is added to the stored invoice under
                // myGrupo, with at most one ID set and the manual key empty whenever an ID is set.
                Referenciou?.Invoke(this, EventArgs.Empty);
            }
        }

        // =====================================================================
        // Designer
        // =====================================================================
        protected override void Dispose(bool disposing)
        {
            // The base disposal below runs in every case, whether or not components exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks four groups from top to bottom: own invoice, third-party invoice, access key and
        /// the shown document, with the two buttons at the bottom right. The two issuer filters sit
        /// side by side, and Exibir_Emitente hides one of them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Referenciar));
            this.layoutControl1 = new LayoutControl();
            this.comboBoxEdit_Serie = new ComboBoxEdit();
            this.textEdit_Numero_Propria = new TextEdit();
            this.simpleButton_Localizar_Propria = new SimpleButton();
            this.comboBoxEdit_Emitente = new ComboBoxEdit();
            this.caltarixFiltro_Cliente_Persistencia_Single = new CALTARIXFiltro_Cliente_Persistencia_Single();
            this.caltarixFiltro_Fornecedor_Persistencia_Single = new CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.textEdit_Serie_Terceiros = new TextEdit();
            this.textEdit_Numero_Terceiros = new TextEdit();
            this.simpleButton_Localizar_Terceiros = new SimpleButton();
            this.textEdit_Chave = new TextEdit();
            this.simpleButton_Localizar_Chave = new SimpleButton();
            this.textEdit_Sel_Origem = new TextEdit();
            this.textEdit_Sel_Modelo = new TextEdit();
            this.textEdit_Sel_Numero = new TextEdit();
            this.textEdit_Sel_Chave = new TextEdit();
            this.textEdit_Sel_Destinatario = new TextEdit();
            this.textEdit_Sel_Emissao = new TextEdit();
            this.textEdit_Sel_Total = new TextEdit();
            this.textEdit_Sel_UF = new TextEdit();
            this.simpleButton_Referenciar = new SimpleButton();
            this.simpleButton_Fechar = new SimpleButton();
            this.Root = new LayoutControlGroup();
            this.layoutControlGroup_Propria = new LayoutControlGroup();
            this.layoutControlItem_Serie = new LayoutControlItem();
            this.layoutControlItem_Numero_Propria = new LayoutControlItem();
            this.layoutControlItem_Localizar_Propria = new LayoutControlItem();
            this.emptySpaceItem_Propria = new EmptySpaceItem();
            this.layoutControlGroup_Terceiros = new LayoutControlGroup();
            this.layoutControlItem_Emitente = new LayoutControlItem();
            this.layoutControlItem_Cliente = new LayoutControlItem();
            this.layoutControlItem_Fornecedor = new LayoutControlItem();
            this.layoutControlItem_Serie_Terceiros = new LayoutControlItem();
            this.layoutControlItem_Numero_Terceiros = new LayoutControlItem();
            this.layoutControlItem_Localizar_Terceiros = new LayoutControlItem();
            this.emptySpaceItem_Terceiros = new EmptySpaceItem();
            this.layoutControlGroup_Chave = new LayoutControlGroup();
            this.layoutControlItem_Chave = new LayoutControlItem();
            this.layoutControlItem_Localizar_Chave = new LayoutControlItem();
            this.emptySpaceItem_Chave = new EmptySpaceItem();
            this.layoutControlGroup_Selecionada = new LayoutControlGroup();
            this.layoutControlItem_Sel_Origem = new LayoutControlItem();
            this.layoutControlItem_Sel_Modelo = new LayoutControlItem();
            this.layoutControlItem_Sel_Numero = new LayoutControlItem();
            this.layoutControlItem_Sel_Chave = new LayoutControlItem();
            this.layoutControlItem_Sel_Destinatario = new LayoutControlItem();
            this.layoutControlItem_Sel_Emissao = new LayoutControlItem();
            this.layoutControlItem_Sel_Total = new LayoutControlItem();
            this.layoutControlItem_Sel_UF = new LayoutControlItem();
            this.emptySpaceItem_Botoes = new EmptySpaceItem();
            this.layoutControlItem_Referenciar = new LayoutControlItem();
            this.layoutControlItem_Fechar = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Numero_Propria.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEdit_Emitente.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Serie_Terceiros.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Numero_Terceiros.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Chave.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Sel_Origem.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Sel_Modelo.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Sel_Numero.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Sel_Chave.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Sel_Destinatario.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Sel_Emissao.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Sel_Total.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Sel_UF.Properties)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup_Propria)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Numero_Propria)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Localizar_Propria)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem_Propria)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup_Terceiros)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Emitente)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Serie_Terceiros)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Numero_Terceiros)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Localizar_Terceiros)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem_Terceiros)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup_Chave)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Chave)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Localizar_Chave)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem_Chave)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup_Selecionada)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Origem)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Modelo)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Numero)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Chave)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Destinatario)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Emissao)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Total)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_UF)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem_Botoes)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Referenciar)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Fechar)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl1.Controls.Add(this.textEdit_Numero_Propria);
            this.layoutControl1.Controls.Add(this.simpleButton_Localizar_Propria);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Emitente);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Cliente_Persistencia_Single);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Fornecedor_Persistencia_Single);
            this.layoutControl1.Controls.Add(this.textEdit_Serie_Terceiros);
            this.layoutControl1.Controls.Add(this.textEdit_Numero_Terceiros);
            this.layoutControl1.Controls.Add(this.simpleButton_Localizar_Terceiros);
            this.layoutControl1.Controls.Add(this.textEdit_Chave);
            this.layoutControl1.Controls.Add(this.simpleButton_Localizar_Chave);
            this.layoutControl1.Controls.Add(this.textEdit_Sel_Origem);
            this.layoutControl1.Controls.Add(this.textEdit_Sel_Modelo);
            this.layoutControl1.Controls.Add(this.textEdit_Sel_Numero);
            this.layoutControl1.Controls.Add(this.textEdit_Sel_Chave);
            this.layoutControl1.Controls.Add(this.textEdit_Sel_Destinatario);
            this.layoutControl1.Controls.Add(this.textEdit_Sel_Emissao);
            this.layoutControl1.Controls.Add(this.textEdit_Sel_Total);
            this.layoutControl1.Controls.Add(this.textEdit_Sel_UF);
            this.layoutControl1.Controls.Add(this.simpleButton_Referenciar);
            this.layoutControl1.Controls.Add(this.simpleButton_Fechar);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(760, 379);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new Point(79, 28);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboBoxEdit_Serie.Size = new Size(224, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl1;
            this.comboBoxEdit_Serie.TabIndex = 4;
            // 
            // textEdit_Numero_Propria
            // 
            this.textEdit_Numero_Propria.Location = new Point(328, 28);
            this.textEdit_Numero_Propria.Name = "textEdit_Numero_Propria";
            this.textEdit_Numero_Propria.Size = new Size(225, 20);
            this.textEdit_Numero_Propria.StyleController = this.layoutControl1;
            this.textEdit_Numero_Propria.TabIndex = 5;
            // 
            // simpleButton_Localizar_Propria
            // 
            this.simpleButton_Localizar_Propria.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Localizar_Propria.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Localizar_Propria.ImageOptions.SvgImage")));
            this.simpleButton_Localizar_Propria.ImageOptions.SvgImageSize = new Size(16, 16);
            this.simpleButton_Localizar_Propria.Location = new Point(557, 28);
            this.simpleButton_Localizar_Propria.Name = "simpleButton_Localizar_Propria";
            this.simpleButton_Localizar_Propria.Size = new Size(146, 20);
            this.simpleButton_Localizar_Propria.StyleController = this.layoutControl1;
            this.simpleButton_Localizar_Propria.TabIndex = 6;
            this.simpleButton_Localizar_Propria.Text = "Localizar";
            // 
            // comboBoxEdit_Emitente
            // 
            this.comboBoxEdit_Emitente.Location = new Point(58, 83);
            this.comboBoxEdit_Emitente.Name = "comboBoxEdit_Emitente";
            this.comboBoxEdit_Emitente.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboBoxEdit_Emitente.Size = new Size(165, 20);
            this.comboBoxEdit_Emitente.StyleController = this.layoutControl1;
            this.comboBoxEdit_Emitente.TabIndex = 7;
            // 
            // caltarixFiltro_Cliente_Persistencia_Single
            // 
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = null;
            this.caltarixFiltro_Cliente_Persistencia_Single.Location = new Point(269, 83);
            this.caltarixFiltro_Cliente_Persistencia_Single.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
            this.caltarixFiltro_Cliente_Persistencia_Single.Size = new Size(219, 20);
            this.caltarixFiltro_Cliente_Persistencia_Single.TabIndex = 8;
            // 
            // caltarixFiltro_Fornecedor_Persistencia_Single
            // 
            this.caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Location = new Point(556, 83);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Name = "caltarixFiltro_Fornecedor_Persistencia_Single";
            this.caltarixFiltro_Fornecedor_Persistencia_Single.Size = new Size(197, 20);
            this.caltarixFiltro_Fornecedor_Persistencia_Single.TabIndex = 9;
            // 
            // textEdit_Serie_Terceiros
            // 
            this.textEdit_Serie_Terceiros.Location = new Point(40, 107);
            this.textEdit_Serie_Terceiros.Name = "textEdit_Serie_Terceiros";
            this.textEdit_Serie_Terceiros.Size = new Size(183, 20);
            this.textEdit_Serie_Terceiros.StyleController = this.layoutControl1;
            this.textEdit_Serie_Terceiros.TabIndex = 10;
            // 
            // textEdit_Numero_Terceiros
            // 
            this.textEdit_Numero_Terceiros.Location = new Point(248, 107);
            this.textEdit_Numero_Terceiros.Name = "textEdit_Numero_Terceiros";
            this.textEdit_Numero_Terceiros.Size = new Size(305, 20);
            this.textEdit_Numero_Terceiros.StyleController = this.layoutControl1;
            this.textEdit_Numero_Terceiros.TabIndex = 11;
            // 
            // simpleButton_Localizar_Terceiros
            // 
            this.simpleButton_Localizar_Terceiros.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Localizar_Terceiros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Localizar_Terceiros.ImageOptions.SvgImage")));
            this.simpleButton_Localizar_Terceiros.ImageOptions.SvgImageSize = new Size(16, 16);
            this.simpleButton_Localizar_Terceiros.Location = new Point(557, 107);
            this.simpleButton_Localizar_Terceiros.Name = "simpleButton_Localizar_Terceiros";
            this.simpleButton_Localizar_Terceiros.Size = new Size(146, 20);
            this.simpleButton_Localizar_Terceiros.StyleController = this.layoutControl1;
            this.simpleButton_Localizar_Terceiros.TabIndex = 12;
            this.simpleButton_Localizar_Terceiros.Text = "Localizar";
            // 
            // textEdit_Chave
            // 
            this.textEdit_Chave.Location = new Point(99, 162);
            this.textEdit_Chave.Name = "textEdit_Chave";
            this.textEdit_Chave.Size = new Size(454, 20);
            this.textEdit_Chave.StyleController = this.layoutControl1;
            this.textEdit_Chave.TabIndex = 13;
            // 
            // simpleButton_Localizar_Chave
            // 
            this.simpleButton_Localizar_Chave.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Localizar_Chave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Localizar_Chave.ImageOptions.SvgImage")));
            this.simpleButton_Localizar_Chave.ImageOptions.SvgImageSize = new Size(16, 16);
            this.simpleButton_Localizar_Chave.Location = new Point(557, 162);
            this.simpleButton_Localizar_Chave.Name = "simpleButton_Localizar_Chave";
            this.simpleButton_Localizar_Chave.Size = new Size(146, 20);
            this.simpleButton_Localizar_Chave.StyleController = this.layoutControl1;
            this.simpleButton_Localizar_Chave.TabIndex = 14;
            this.simpleButton_Localizar_Chave.Text = "Localizar";
            // 
            // textEdit_Sel_Origem
            // 
            this.textEdit_Sel_Origem.Location = new Point(102, 217);
            this.textEdit_Sel_Origem.Name = "textEdit_Sel_Origem";
            this.textEdit_Sel_Origem.Properties.ReadOnly = true;
            this.textEdit_Sel_Origem.Size = new Size(151, 20);
            this.textEdit_Sel_Origem.StyleController = this.layoutControl1;
            this.textEdit_Sel_Origem.TabIndex = 15;
            this.textEdit_Sel_Origem.TabStop = false;
            // 
            // textEdit_Sel_Modelo
            // 
            this.textEdit_Sel_Modelo.Location = new Point(300, 217);
            this.textEdit_Sel_Modelo.Name = "textEdit_Sel_Modelo";
            this.textEdit_Sel_Modelo.Properties.ReadOnly = true;
            this.textEdit_Sel_Modelo.Size = new Size(103, 20);
            this.textEdit_Sel_Modelo.StyleController = this.layoutControl1;
            this.textEdit_Sel_Modelo.TabIndex = 16;
            this.textEdit_Sel_Modelo.TabStop = false;
            // 
            // textEdit_Sel_Numero
            // 
            this.textEdit_Sel_Numero.Location = new Point(428, 217);
            this.textEdit_Sel_Numero.Name = "textEdit_Sel_Numero";
            this.textEdit_Sel_Numero.Properties.ReadOnly = true;
            this.textEdit_Sel_Numero.Size = new Size(325, 20);
            this.textEdit_Sel_Numero.StyleController = this.layoutControl1;
            this.textEdit_Sel_Numero.TabIndex = 17;
            this.textEdit_Sel_Numero.TabStop = false;
            // 
            // textEdit_Sel_Chave
            // 
            this.textEdit_Sel_Chave.Location = new Point(102, 241);
            this.textEdit_Sel_Chave.Name = "textEdit_Sel_Chave";
            this.textEdit_Sel_Chave.Properties.ReadOnly = true;
            this.textEdit_Sel_Chave.Size = new Size(651, 20);
            this.textEdit_Sel_Chave.StyleController = this.layoutControl1;
            this.textEdit_Sel_Chave.TabIndex = 18;
            this.textEdit_Sel_Chave.TabStop = false;
            // 
            // textEdit_Sel_Destinatario
            // 
            this.textEdit_Sel_Destinatario.Location = new Point(102, 265);
            this.textEdit_Sel_Destinatario.Name = "textEdit_Sel_Destinatario";
            this.textEdit_Sel_Destinatario.Properties.ReadOnly = true;
            this.textEdit_Sel_Destinatario.Size = new Size(651, 20);
            this.textEdit_Sel_Destinatario.StyleController = this.layoutControl1;
            this.textEdit_Sel_Destinatario.TabIndex = 19;
            this.textEdit_Sel_Destinatario.TabStop = false;
            // 
            // textEdit_Sel_Emissao
            // 
            this.textEdit_Sel_Emissao.Location = new Point(102, 289);
            this.textEdit_Sel_Emissao.Name = "textEdit_Sel_Emissao";
            this.textEdit_Sel_Emissao.Properties.ReadOnly = true;
            this.textEdit_Sel_Emissao.Size = new Size(151, 20);
            this.textEdit_Sel_Emissao.StyleController = this.layoutControl1;
            this.textEdit_Sel_Emissao.TabIndex = 20;
            this.textEdit_Sel_Emissao.TabStop = false;
            // 
            // textEdit_Sel_Total
            // 
            this.textEdit_Sel_Total.Location = new Point(331, 289);
            this.textEdit_Sel_Total.Name = "textEdit_Sel_Total";
            this.textEdit_Sel_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Sel_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Sel_Total.Properties.ReadOnly = true;
            this.textEdit_Sel_Total.Size = new Size(171, 20);
            this.textEdit_Sel_Total.StyleController = this.layoutControl1;
            this.textEdit_Sel_Total.TabIndex = 21;
            this.textEdit_Sel_Total.TabStop = false;
            // 
            // textEdit_Sel_UF
            // 
            this.textEdit_Sel_UF.Location = new Point(528, 289);
            this.textEdit_Sel_UF.Name = "textEdit_Sel_UF";
            this.textEdit_Sel_UF.Properties.ReadOnly = true;
            this.textEdit_Sel_UF.Size = new Size(225, 20);
            this.textEdit_Sel_UF.StyleController = this.layoutControl1;
            this.textEdit_Sel_UF.TabIndex = 22;
            this.textEdit_Sel_UF.TabStop = false;
            // 
            // simpleButton_Referenciar
            // 
            this.simpleButton_Referenciar.Enabled = false;
            this.simpleButton_Referenciar.Location = new Point(462, 318);
            this.simpleButton_Referenciar.Name = "simpleButton_Referenciar";
            this.simpleButton_Referenciar.Size = new Size(146, 28);
            this.simpleButton_Referenciar.StyleController = this.layoutControl1;
            this.simpleButton_Referenciar.TabIndex = 23;
            this.simpleButton_Referenciar.Text = "Referenciar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Location = new Point(612, 318);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new Size(146, 28);
            this.simpleButton_Fechar.StyleController = this.layoutControl1;
            this.simpleButton_Fechar.TabIndex = 24;
            this.simpleButton_Fechar.Text = "Fechar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup_Propria,
            this.layoutControlGroup_Terceiros,
            this.layoutControlGroup_Chave,
            this.layoutControlGroup_Selecionada,
            this.emptySpaceItem_Botoes,
            this.layoutControlItem_Referenciar,
            this.layoutControlItem_Fechar});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new Size(760, 379);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Propria
            // 
            this.layoutControlGroup_Propria.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.layoutControlGroup_Propria.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Propria.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Serie,
            this.layoutControlItem_Numero_Propria,
            this.layoutControlItem_Localizar_Propria,
            this.emptySpaceItem_Propria});
            this.layoutControlGroup_Propria.Location = new Point(0, 0);
            this.layoutControlGroup_Propria.Name = "layoutControlGroup_Propria";
            this.layoutControlGroup_Propria.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Propria.Size = new Size(760, 55);
            this.layoutControlGroup_Propria.Text = "Nota Fiscal Própria (emissão própria)";
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem_Serie.Location = new Point(0, 0);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new Size(300, 24);
            this.layoutControlItem_Serie.Text = "Série Interna:";
            this.layoutControlItem_Serie.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Serie.TextSize = new Size(67, 13);
            this.layoutControlItem_Serie.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero_Propria
            // 
            this.layoutControlItem_Numero_Propria.Control = this.textEdit_Numero_Propria;
            this.layoutControlItem_Numero_Propria.Location = new Point(300, 0);
            this.layoutControlItem_Numero_Propria.Name = "layoutControlItem_Numero_Propria";
            this.layoutControlItem_Numero_Propria.Size = new Size(250, 24);
            this.layoutControlItem_Numero_Propria.Text = "Nº:";
            this.layoutControlItem_Numero_Propria.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Numero_Propria.TextSize = new Size(16, 13);
            this.layoutControlItem_Numero_Propria.TextToControlDistance = 5;
            // 
            // layoutControlItem_Localizar_Propria
            // 
            this.layoutControlItem_Localizar_Propria.Control = this.simpleButton_Localizar_Propria;
            this.layoutControlItem_Localizar_Propria.Location = new Point(550, 0);
            this.layoutControlItem_Localizar_Propria.MaxSize = new Size(150, 24);
            this.layoutControlItem_Localizar_Propria.MinSize = new Size(150, 24);
            this.layoutControlItem_Localizar_Propria.Name = "layoutControlItem_Localizar_Propria";
            this.layoutControlItem_Localizar_Propria.Size = new Size(150, 24);
            this.layoutControlItem_Localizar_Propria.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Localizar_Propria.TextVisible = false;
            // 
            // emptySpaceItem_Propria
            // 
            this.emptySpaceItem_Propria.Location = new Point(700, 0);
            this.emptySpaceItem_Propria.Name = "emptySpaceItem_Propria";
            this.emptySpaceItem_Propria.Size = new Size(50, 24);
            // 
            // layoutControlGroup_Terceiros
            // 
            this.layoutControlGroup_Terceiros.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.layoutControlGroup_Terceiros.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Terceiros.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Emitente,
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem_Serie_Terceiros,
            this.layoutControlItem_Numero_Terceiros,
            this.layoutControlItem_Localizar_Terceiros,
            this.emptySpaceItem_Terceiros});
            this.layoutControlGroup_Terceiros.Location = new Point(0, 55);
            this.layoutControlGroup_Terceiros.Name = "layoutControlGroup_Terceiros";
            this.layoutControlGroup_Terceiros.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Terceiros.Size = new Size(760, 79);
            this.layoutControlGroup_Terceiros.Text = "Nota Fiscal de Terceiros (emitida por outra empresa)";
            // 
            // layoutControlItem_Emitente
            // 
            this.layoutControlItem_Emitente.Control = this.comboBoxEdit_Emitente;
            this.layoutControlItem_Emitente.Location = new Point(0, 0);
            this.layoutControlItem_Emitente.Name = "layoutControlItem_Emitente";
            this.layoutControlItem_Emitente.Size = new Size(220, 24);
            this.layoutControlItem_Emitente.Text = "Emitente:";
            this.layoutControlItem_Emitente.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Emitente.TextSize = new Size(46, 13);
            this.layoutControlItem_Emitente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente_Persistencia_Single;
            this.layoutControlItem_Cliente.Location = new Point(220, 0);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new Size(265, 24);
            this.layoutControlItem_Cliente.Text = "Cliente:";
            this.layoutControlItem_Cliente.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cliente.TextSize = new Size(37, 13);
            this.layoutControlItem_Cliente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.caltarixFiltro_Fornecedor_Persistencia_Single;
            this.layoutControlItem_Fornecedor.Location = new Point(485, 0);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new Size(265, 24);
            this.layoutControlItem_Fornecedor.Text = "Fornecedor:";
            this.layoutControlItem_Fornecedor.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Fornecedor.TextSize = new Size(59, 13);
            this.layoutControlItem_Fornecedor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Serie_Terceiros
            // 
            this.layoutControlItem_Serie_Terceiros.Control = this.textEdit_Serie_Terceiros;
            this.layoutControlItem_Serie_Terceiros.Location = new Point(0, 24);
            this.layoutControlItem_Serie_Terceiros.Name = "layoutControlItem_Serie_Terceiros";
            this.layoutControlItem_Serie_Terceiros.Size = new Size(220, 24);
            this.layoutControlItem_Serie_Terceiros.Text = "Série:";
            this.layoutControlItem_Serie_Terceiros.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Serie_Terceiros.TextSize = new Size(28, 13);
            this.layoutControlItem_Serie_Terceiros.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero_Terceiros
            // 
            this.layoutControlItem_Numero_Terceiros.Control = this.textEdit_Numero_Terceiros;
            this.layoutControlItem_Numero_Terceiros.Location = new Point(220, 24);
            this.layoutControlItem_Numero_Terceiros.Name = "layoutControlItem_Numero_Terceiros";
            this.layoutControlItem_Numero_Terceiros.Size = new Size(330, 24);
            this.layoutControlItem_Numero_Terceiros.Text = "Nº:";
            this.layoutControlItem_Numero_Terceiros.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Numero_Terceiros.TextSize = new Size(16, 13);
            this.layoutControlItem_Numero_Terceiros.TextToControlDistance = 5;
            // 
            // layoutControlItem_Localizar_Terceiros
            // 
            this.layoutControlItem_Localizar_Terceiros.Control = this.simpleButton_Localizar_Terceiros;
            this.layoutControlItem_Localizar_Terceiros.Location = new Point(550, 24);
            this.layoutControlItem_Localizar_Terceiros.MaxSize = new Size(150, 24);
            this.layoutControlItem_Localizar_Terceiros.MinSize = new Size(150, 24);
            this.layoutControlItem_Localizar_Terceiros.Name = "layoutControlItem_Localizar_Terceiros";
            this.layoutControlItem_Localizar_Terceiros.Size = new Size(150, 24);
            this.layoutControlItem_Localizar_Terceiros.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Localizar_Terceiros.TextVisible = false;
            // 
            // emptySpaceItem_Terceiros
            // 
            this.emptySpaceItem_Terceiros.Location = new Point(700, 24);
            this.emptySpaceItem_Terceiros.Name = "emptySpaceItem_Terceiros";
            this.emptySpaceItem_Terceiros.Size = new Size(50, 24);
            // 
            // layoutControlGroup_Chave
            // 
            this.layoutControlGroup_Chave.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.layoutControlGroup_Chave.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Chave.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Chave,
            this.layoutControlItem_Localizar_Chave,
            this.emptySpaceItem_Chave});
            this.layoutControlGroup_Chave.Location = new Point(0, 134);
            this.layoutControlGroup_Chave.Name = "layoutControlGroup_Chave";
            this.layoutControlGroup_Chave.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Chave.Size = new Size(760, 55);
            this.layoutControlGroup_Chave.Text = "Chave de Acesso (lida pelo código de barras do DANFE ou digitada)";
            // 
            // layoutControlItem_Chave
            // 
            this.layoutControlItem_Chave.Control = this.textEdit_Chave;
            this.layoutControlItem_Chave.Location = new Point(0, 0);
            this.layoutControlItem_Chave.Name = "layoutControlItem_Chave";
            this.layoutControlItem_Chave.Size = new Size(550, 24);
            this.layoutControlItem_Chave.Text = "Chave de Acesso:";
            this.layoutControlItem_Chave.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Chave.TextSize = new Size(87, 13);
            this.layoutControlItem_Chave.TextToControlDistance = 5;
            // 
            // layoutControlItem_Localizar_Chave
            // 
            this.layoutControlItem_Localizar_Chave.Control = this.simpleButton_Localizar_Chave;
            this.layoutControlItem_Localizar_Chave.Location = new Point(550, 0);
            this.layoutControlItem_Localizar_Chave.MaxSize = new Size(150, 24);
            this.layoutControlItem_Localizar_Chave.MinSize = new Size(150, 24);
            this.layoutControlItem_Localizar_Chave.Name = "layoutControlItem_Localizar_Chave";
            this.layoutControlItem_Localizar_Chave.Size = new Size(150, 24);
            this.layoutControlItem_Localizar_Chave.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Localizar_Chave.TextVisible = false;
            // 
            // emptySpaceItem_Chave
            // 
            this.emptySpaceItem_Chave.Location = new Point(700, 0);
            this.emptySpaceItem_Chave.Name = "emptySpaceItem_Chave";
            this.emptySpaceItem_Chave.Size = new Size(50, 24);
            // 
            // layoutControlGroup_Selecionada
            // 
            this.layoutControlGroup_Selecionada.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.layoutControlGroup_Selecionada.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Selecionada.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Sel_Origem,
            this.layoutControlItem_Sel_Modelo,
            this.layoutControlItem_Sel_Numero,
            this.layoutControlItem_Sel_Chave,
            this.layoutControlItem_Sel_Destinatario,
            this.layoutControlItem_Sel_Emissao,
            this.layoutControlItem_Sel_Total,
            this.layoutControlItem_Sel_UF});
            this.layoutControlGroup_Selecionada.Location = new Point(0, 189);
            this.layoutControlGroup_Selecionada.Name = "layoutControlGroup_Selecionada";
            this.layoutControlGroup_Selecionada.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Selecionada.Size = new Size(760, 127);
            this.layoutControlGroup_Selecionada.Text = "Documento a Referenciar";
            // 
            // layoutControlItem_Sel_Origem
            // 
            this.layoutControlItem_Sel_Origem.Control = this.textEdit_Sel_Origem;
            this.layoutControlItem_Sel_Origem.Location = new Point(0, 0);
            this.layoutControlItem_Sel_Origem.Name = "layoutControlItem_Sel_Origem";
            this.layoutControlItem_Sel_Origem.Size = new Size(250, 24);
            this.layoutControlItem_Sel_Origem.Text = "Origem:";
            this.layoutControlItem_Sel_Origem.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Sel_Origem.TextSize = new Size(90, 20);
            this.layoutControlItem_Sel_Origem.TextToControlDistance = 5;
            // 
            // layoutControlItem_Sel_Modelo
            // 
            this.layoutControlItem_Sel_Modelo.Control = this.textEdit_Sel_Modelo;
            this.layoutControlItem_Sel_Modelo.Location = new Point(250, 0);
            this.layoutControlItem_Sel_Modelo.Name = "layoutControlItem_Sel_Modelo";
            this.layoutControlItem_Sel_Modelo.Size = new Size(150, 24);
            this.layoutControlItem_Sel_Modelo.Text = "Modelo:";
            this.layoutControlItem_Sel_Modelo.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Sel_Modelo.TextSize = new Size(38, 13);
            this.layoutControlItem_Sel_Modelo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Sel_Numero
            // 
            this.layoutControlItem_Sel_Numero.Control = this.textEdit_Sel_Numero;
            this.layoutControlItem_Sel_Numero.Location = new Point(400, 0);
            this.layoutControlItem_Sel_Numero.Name = "layoutControlItem_Sel_Numero";
            this.layoutControlItem_Sel_Numero.Size = new Size(350, 24);
            this.layoutControlItem_Sel_Numero.Text = "Nº:";
            this.layoutControlItem_Sel_Numero.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Sel_Numero.TextSize = new Size(16, 13);
            this.layoutControlItem_Sel_Numero.TextToControlDistance = 5;
            // 
            // layoutControlItem_Sel_Chave
            // 
            this.layoutControlItem_Sel_Chave.Control = this.textEdit_Sel_Chave;
            this.layoutControlItem_Sel_Chave.Location = new Point(0, 24);
            this.layoutControlItem_Sel_Chave.Name = "layoutControlItem_Sel_Chave";
            this.layoutControlItem_Sel_Chave.Size = new Size(750, 24);
            this.layoutControlItem_Sel_Chave.Text = "Chave de Acesso:";
            this.layoutControlItem_Sel_Chave.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Sel_Chave.TextSize = new Size(90, 20);
            this.layoutControlItem_Sel_Chave.TextToControlDistance = 5;
            // 
            // layoutControlItem_Sel_Destinatario
            // 
            this.layoutControlItem_Sel_Destinatario.Control = this.textEdit_Sel_Destinatario;
            this.layoutControlItem_Sel_Destinatario.Location = new Point(0, 48);
            this.layoutControlItem_Sel_Destinatario.Name = "layoutControlItem_Sel_Destinatario";
            this.layoutControlItem_Sel_Destinatario.Size = new Size(750, 24);
            this.layoutControlItem_Sel_Destinatario.Text = "Destinatário:";
            this.layoutControlItem_Sel_Destinatario.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Sel_Destinatario.TextSize = new Size(90, 20);
            this.layoutControlItem_Sel_Destinatario.TextToControlDistance = 5;
            // 
            // layoutControlItem_Sel_Emissao
            // 
            this.layoutControlItem_Sel_Emissao.Control = this.textEdit_Sel_Emissao;
            this.layoutControlItem_Sel_Emissao.Location = new Point(0, 72);
            this.layoutControlItem_Sel_Emissao.Name = "layoutControlItem_Sel_Emissao";
            this.layoutControlItem_Sel_Emissao.Size = new Size(250, 24);
            this.layoutControlItem_Sel_Emissao.Text = "Emissão:";
            this.layoutControlItem_Sel_Emissao.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem_Sel_Emissao.TextSize = new Size(90, 20);
            this.layoutControlItem_Sel_Emissao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Sel_Total
            // 
            this.layoutControlItem_Sel_Total.Control = this.textEdit_Sel_Total;
            this.layoutControlItem_Sel_Total.Location = new Point(250, 72);
            this.layoutControlItem_Sel_Total.Name = "layoutControlItem_Sel_Total";
            this.layoutControlItem_Sel_Total.Size = new Size(249, 24);
            this.layoutControlItem_Sel_Total.Text = "Total da Nota:";
            this.layoutControlItem_Sel_Total.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Sel_Total.TextSize = new Size(69, 13);
            this.layoutControlItem_Sel_Total.TextToControlDistance = 5;
            // 
            // layoutControlItem_Sel_UF
            // 
            this.layoutControlItem_Sel_UF.Control = this.textEdit_Sel_UF;
            this.layoutControlItem_Sel_UF.Location = new Point(499, 72);
            this.layoutControlItem_Sel_UF.Name = "layoutControlItem_Sel_UF";
            this.layoutControlItem_Sel_UF.Size = new Size(251, 24);
            this.layoutControlItem_Sel_UF.Text = "UF:";
            this.layoutControlItem_Sel_UF.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Sel_UF.TextSize = new Size(17, 13);
            this.layoutControlItem_Sel_UF.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Botoes
            // 
            this.emptySpaceItem_Botoes.Location = new Point(0, 316);
            this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            this.emptySpaceItem_Botoes.Size = new Size(460, 63);
            // 
            // layoutControlItem_Referenciar
            // 
            this.layoutControlItem_Referenciar.Control = this.simpleButton_Referenciar;
            this.layoutControlItem_Referenciar.Location = new Point(460, 316);
            this.layoutControlItem_Referenciar.MaxSize = new Size(150, 32);
            this.layoutControlItem_Referenciar.MinSize = new Size(150, 32);
            this.layoutControlItem_Referenciar.Name = "layoutControlItem_Referenciar";
            this.layoutControlItem_Referenciar.Size = new Size(150, 63);
            this.layoutControlItem_Referenciar.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Referenciar.TextVisible = false;
            // 
            // layoutControlItem_Fechar
            // 
            this.layoutControlItem_Fechar.Control = this.simpleButton_Fechar;
            this.layoutControlItem_Fechar.Location = new Point(610, 316);
            this.layoutControlItem_Fechar.MaxSize = new Size(150, 32);
            this.layoutControlItem_Fechar.MinSize = new Size(150, 32);
            this.layoutControlItem_Fechar.Name = "layoutControlItem_Fechar";
            this.layoutControlItem_Fechar.Size = new Size(150, 63);
            this.layoutControlItem_Fechar.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Fechar.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Referenciar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Referenciar";
            this.Size = new Size(760, 379);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Numero_Propria.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEdit_Emitente.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Serie_Terceiros.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Numero_Terceiros.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Chave.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Sel_Origem.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Sel_Modelo.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Sel_Numero.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Sel_Chave.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Sel_Destinatario.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Sel_Emissao.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Sel_Total.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Sel_UF.Properties)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup_Propria)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Numero_Propria)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Localizar_Propria)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem_Propria)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup_Terceiros)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Emitente)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Serie_Terceiros)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Numero_Terceiros)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Localizar_Terceiros)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem_Terceiros)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup_Chave)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Chave)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Localizar_Chave)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem_Chave)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup_Selecionada)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Origem)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Modelo)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Numero)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Chave)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Destinatario)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Emissao)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_Total)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Sel_UF)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem_Botoes)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Referenciar)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Fechar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
