/*
 * Shows and edits the recipient of an invoice in a WinForms panel. A type combo chooses between a
 * client filter and a supplier filter. Text editors hold the recipient data as recorded on the
 * invoice, which can differ from the current registry. Carregar builds the UF and presence lists
 * on the first call, then copies the invoice into the controls with myCarregando set, so no change
 * notifications fire. Atualizar_Objeto reads the controls back into the same invoice object.
 * Bloquear switches editability, and the refresh button can overwrite the recorded fields from a
 * stored procedure.
 */
#region Using Directives

using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

#endregion

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{

    /// <summary>
    /// Panel for the recipient of an invoice. Carregar fills it from a clsNota_Fiscal_Propria and
    /// Atualizar_Objeto writes it back. The chosen type ("C" or "F") decides which of the two
    /// registry filters is shown and used.
    /// </summary>
    public class uscNota_Fiscal_Propria_Geral_Destinatario : XtraUserControl
    {

        #region Campos

        /// <summary>
        /// Guards Carregar_Listas so the UF and presence items are added only once. It becomes true
        /// only after both lists are filled.
        /// </summary>
        private bool myListas_Carregadas;
        /// <summary>
        /// True only while Carregar fills the controls. It stops the handlers wired in
        /// Inicializar_Componentes from raising Destinatario_Alterado during a load.
        /// </summary>
        private bool myCarregando;

        #endregion

        #region Propriedades

        /// <summary>
        /// Raised when the type changes or when either filter loads or unloads a record. It is
        /// never raised during Carregar.
        /// </summary>
        public event EventHandler Destinatario_Alterado;

        /// <summary>
        /// SelectedIndex is checked before CALTARIX_Pegar_Item, so with no type chosen the recipient
        /// counts as a client.
        /// </summary>
        public bool Eh_Fornecedor => comboBoxEdit_Tipo.SelectedIndex >= 0 && comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave == "F";

        /// <summary>
        /// Empty string, not null, when the active filter has no record.
        /// </summary>
        public string Destinatario_Pkey
        {
            get
            {
                // Uses the same type test as Eh_Fornecedor. Ajustar_Tipo only hides the other
                // filter, so after the user switches type that filter may still hold a record,
                // which this getter ignores.
                return Eh_Fornecedor 
                    ? caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor?.ID ?? string.Empty
                    : caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente?.ID ?? string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes sets properties and
        /// handlers on the controls it creates. Reversing the two calls would touch null fields.
        /// </summary>
        public uscNota_Fiscal_Propria_Geral_Destinatario()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        #region Métodos

        /// <summary>
        /// Every handler in Inicializar_Componentes raises the event through this method, so the
        /// myCarregando check applies to all of them. The null-conditional call does nothing when
        /// there are no subscribers.
        /// </summary>
        private void Avisar_Destinatario_Alterado()
        {
            if (!myCarregando)
            {
                Destinatario_Alterado?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The filters start read-only and out of the tab order, as the designer editors do, until
        /// Bloquear(false) unlocks them.
        /// </summary>
        private void Inicializar_Componentes()
        {

            // CALTARIX_ReadOnly goes on the inner persistence control and TabStop on the filter
            // itself. Bloquear toggles this same pair of properties.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
            caltarixFiltro_Cliente_Persistencia_Single.TabStop = false;

            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
            caltarixFiltro_Fornecedor_Persistencia_Single.TabStop = false;

            // Text typing is disabled, so the only values are the "C" and "F" keys added below.
            comboBoxEdit_Tipo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The type list is filled once, at construction. The UF and presence lists wait for
            // the first Carregar because the UF list needs a database connection.
            comboBoxEdit_Tipo.CALTARIX_Adicionar_Item("C", "Cliente");
            comboBoxEdit_Tipo.CALTARIX_Adicionar_Item("F", "Fornecedor");
            // This also fires when _Carregar repositions the combo. Ajustar_Tipo still runs then,
            // but the notification is suppressed by myCarregando.
            comboBoxEdit_Tipo.SelectedIndexChanged += (s, e) =>
            {
                // Visibility is adjusted before notifying, so subscribers run with the matching
                // filter already shown.
                Ajustar_Tipo();
                Avisar_Destinatario_Alterado();
            };

            // These four handlers share one body. A load or unload in the hidden filter also
            // notifies, because no handler checks which type is selected.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                Avisar_Destinatario_Alterado();
            };
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                Avisar_Destinatario_Alterado();
            };
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                Avisar_Destinatario_Alterado();
            };
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                Avisar_Destinatario_Alterado();
            };

            // Overrides the designer's Enabled = false. Bloquear never touches this button, so it
            // stays usable on a locked invoice.
            simpleButton_Detalhes.Enabled = true;
            
            // The target depends on the type selected when the button is clicked, not on the
            // filter that was last edited.
            simpleButton_Detalhes.Click += (s, e) =>
            {
                Abrir_Cadastro();
            };
            
            // This button starts disabled in the designer and only becomes usable after
            // Bloquear(false).
            simpleButton_Atualizar_Cadastro.Click += (s, e) =>
            {
                Atualizar_Do_Cadastro();
            };

            // Atualizar_Objeto copies each editor's Text with no further length check, so these
            // editor limits are the only bound this control applies. For example, the company name
            // is capped at 100 characters and the CEP at 10.
            textEdit_Razao_Social.Properties.MaxLength = 100;
            textEdit_Documento_1.Properties.MaxLength = 20;
            textEdit_IE.Properties.MaxLength = 20;
            textEdit_IP.Properties.MaxLength = 20;
            textEdit_SUFRAMA.Properties.MaxLength = 20;
            textEdit_Endereco.Properties.MaxLength = 120;
            textEdit_Numero.Properties.MaxLength = 10;
            textEdit_Complemento.Properties.MaxLength = 30;
            textEdit_Bairro.Properties.MaxLength = 60;
            textEdit_CEP.Properties.MaxLength = 10;
            textEdit_Cidade.Properties.MaxLength = 40;
            textEdit_Fone.Properties.MaxLength = 20;
            textEdit_Pais.Properties.MaxLength = 40;
        }

        /// <summary>
        /// Does nothing when the active filter has no record.
        /// </summary>
        private void Abrir_Cadastro()
        {
            // With no type selected this takes the client branch, which matches Ajustar_Tipo
            // showing the client filter in that case.
            if (comboBoxEdit_Tipo.SelectedIndex >= 0 && comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave == "F")
            {
                clsFornecedor objFornecedor = caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor;

                if (objFornecedor != null)
                {
                    // Only the record's ID is passed on, and the registry screen looks up the
                    // rest.
                    Navegacao_Rapida.Abrir_Cadastro_Fornecedor(objFornecedor.ID);
                }
            }
            else
            {
                clsCliente objCliente = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente;

                if (objCliente != null)
                {
                    Navegacao_Rapida.Abrir_Cadastro_Cliente(objCliente.ID);
                }
            }
        }

        /// <summary>
        /// Exactly one of the two filters is visible. With no type selected the client filter is
        /// shown.
        /// </summary>
        private void Ajustar_Tipo()
        {
            bool bFornecedor = comboBoxEdit_Tipo.SelectedIndex >= 0 && comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave == "F";

            // LayoutVisibility.Never removes the item from the layout, but the filter keeps
            // whatever record it holds.
            layoutControlItem_Cliente.Visibility = bFornecedor ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Fornecedor.Visibility = bFornecedor ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// If CALTARIX_Carregar_UF throws, the exception leaves Carregar and the flag stays false. The
        /// presence items have not been added yet, so the next call retries without duplicating
        /// them.
        /// </summary>
        private void Carregar_Listas()
        {
            // Makes repeated Carregar calls cheap, because each later call returns here without
            // touching the database.
            if (myListas_Carregadas)
            {
                return;
            }

            // A connection is opened only for the UF list. The presence list is built from
            // constants and needs no database.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            try
            {
                // The UF combo is filled from the database through this connection. Any exception
                // skips the presence setup and the flag.
                comboBoxEdit_UF.CALTARIX_Carregar_UF(objConexao);
            }
            finally
            {
                // The connection is closed only if it ended up open.
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // With typing disabled, the presence value can only be a listed code or a code that
            // Posicionar_Ou_Incluir adds during _Carregar.
            comboBoxEdit_Presenca.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Codes in display order. A stored code outside this list is added later by
            // Posicionar_Ou_Incluir with the invalid-code text.
            foreach (string sCodigo in new[] { "0", "1", "2", "3", "4", "5", "9" })
            {
                // The key is the bare code and the text comes from Pegar_Texto_Presenca. For
                // example, key "1" gets the text "1 - Operação presencial". Atualizar_Objeto
                // stores only the key.
                comboBoxEdit_Presenca.CALTARIX_Adicionar_Item(sCodigo, Pegar_Texto_Presenca(sCodigo));
            }

            // Set last, so the flag is true only when both lists are complete.
            myListas_Carregadas = true;
        }

        /// <summary>
        /// Locks or unlocks every editable field, both filters and the refresh button. The Detalhes
        /// button is left as it is.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            // The type combo is in this list, so a locked invoice cannot switch between client and
            // supplier.
            UtilNota_Fiscal_Propria.Travar(bBloquear, new BaseEdit[] {
                comboBoxEdit_Tipo,
                textEdit_Razao_Social,
                checkEdit_Consumidor_Final,
                comboBoxEdit_Presenca,
                textEdit_Documento_1,
                textEdit_IE,
                textEdit_IP,
                textEdit_SUFRAMA,
                textEdit_Endereco,
                textEdit_Numero,
                textEdit_Bairro,
                textEdit_Complemento,
                textEdit_CEP,
                textEdit_Cidade,
                comboBoxEdit_UF,
                textEdit_Fone,
                textEdit_Pais });

            // The filters are not in the Travar list and are handled here with the same pair of
            // properties that Inicializar_Componentes sets.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = bBloquear;
            caltarixFiltro_Cliente_Persistencia_Single.TabStop = !bBloquear;

            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = bBloquear;
            caltarixFiltro_Fornecedor_Persistencia_Single.TabStop = !bBloquear;

            // Enabled is the inverse of the lock, so the refresh button works only on an unlocked
            // invoice.
            simpleButton_Atualizar_Cadastro.Enabled = !bBloquear;
        }

        /// <summary>
        /// Empty when the type is supplier or no client is loaded. It never returns a supplier ID.
        /// </summary>
        public string Cliente_Pkey
        {
            get
            {
                // && binds tighter than ||, so this reads as (type is "F") || (no client) ? empty
                // : client ID. A client left in the hidden filter after switching to "F" is not
                // returned.
                return comboBoxEdit_Tipo.SelectedIndex >= 0 && comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave == "F"
                    || caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null ? string.Empty : caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID;
            }
        }

        /// <summary>
        /// Overwrites the recipient fields with the registry data of the selected client or
        /// supplier, after asking the user. SUFRAMA, the consumer flag, the presence code and the
        /// document label are not touched.
        /// </summary>
        private void Atualizar_Do_Cadastro()
        {
            // The type is read once here, and both the key lookup and the procedure parameter use
            // that same value.
            bool bFornecedor = comboBoxEdit_Tipo.SelectedIndex >= 0 && comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave == "F";
            string sPkey = bFornecedor 
                ? caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor?.ID ?? string.Empty
                : caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente?.ID ?? string.Empty;

            // Stops before the question or any database call when the active filter has no record.
            if (sPkey == string.Empty)
            {
                // This is an information message only, and the method returns without changing
                // anything.
                Mensagem.Exibir_Informacao("Escolha o destinatário primeiro.");
                return;
            }

            // Any answer other than No continues with the refresh.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Deseja atualizar as informações cadastrais da nota fiscal baseado no cadastro do destinatário?") == DialogResult.No)
            {
                return;
            }

            // A new connection is created for each refresh, and the finally block below closes it.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            try
            {
                // The procedure receives the registry kind and the key, and returns the registry
                // data of that one record.
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Geral_Destinatario_Cadastro");
                // @fornecedor takes the bool type flag as a bit, telling the procedure which
                // registry to read. @pkey is the ID from the active filter, sent as char.
                objStored_Procedure.Adicionar_Parametro("@fornecedor", SqlDbType.Bit, bFornecedor, false);
                objStored_Procedure.Adicionar_Parametro("@pkey", SqlDbType.Char, sPkey, false);

                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                // An empty result leaves every field unchanged and shows no message.
                if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                // Only the first row is used, and any extra rows are ignored.
                DataRow dr = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                // Fields are assigned one by one. An error partway leaves the earlier ones already
                // replaced.
                textEdit_Razao_Social.Text = dr["Razao_Social"].ToString().Trim();
                // The UF is kept in a variable because it feeds both Eh_Estrangeiro and the UF
                // combo below.
                string sUF = dr["UF"].ToString().Trim();
                // The foreign flag comes from the UF and the country together, and decides how
                // Formatar_Documento treats Documento_1.
                bool bEstrangeiro = UtilNota_Fiscal_Propria.Eh_Estrangeiro(sUF, dr["Pais"].ToString());
                textEdit_Documento_1.Text = UtilNota_Fiscal_Propria.Formatar_Documento(dr["Documento_1"].ToString().Trim(), bEstrangeiro);
                textEdit_IE.Text = dr["Documento_2"].ToString().Trim();
                textEdit_IP.Text = dr["Documento_3"].ToString().Trim();
                textEdit_Endereco.Text = dr["Endereco"].ToString().Trim();
                textEdit_Numero.Text = dr["Numero"].ToString().Trim();
                textEdit_Complemento.Text = dr["Complemento"].ToString().Trim();
                textEdit_CEP.Text = dr["CEP"].ToString().Trim();
                textEdit_Bairro.Text = dr["Bairro"].ToString().Trim();
                textEdit_Cidade.Text = dr["Cidade"].ToString().Trim();
                textEdit_Pais.Text = dr["Pais"].ToString().Trim();
                // The UF is used as both key and text, so a value not in the list is added rather
                // than dropped.
                UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(comboBoxEdit_UF, sUF, sUF);
                // The phone is assigned after the UF combo, so a failure in Posicionar_Ou_Incluir
                // leaves the old phone in place.
                textEdit_Fone.Text = dr["Fone"].ToString().Trim();
            }
            catch (Exception ex)
            {
                // Errors are reported here and not rethrown, so the caller never sees a failed
                // refresh.
                Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // Runs after both success and a reported error, including the early return on
                    // an empty result.
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Copies the screen into the invoice. Only the record matching the type is kept, and the
        /// other reference is set to null. Documento_1 is stored as displayed, including any
        /// CNPJ/CPF formatting applied in _Carregar.
        /// </summary>
        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // Writes into the invoice's existing Destinatario and Destinatario_Gravado objects and
            // creates no new ones.
            clsNota_Fiscal_Propria_Destinatario_Gravado objGravado = objNota_Fiscal_Propria.Destinatario_Gravado;
            bool bFornecedor = comboBoxEdit_Tipo.SelectedIndex >= 0 && comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave == "F";

            // The two flags are always set as opposites, so the invoice is never saved as both a
            // client and a supplier.
            objNota_Fiscal_Propria.Destinatario.Eh_Fornecedor = bFornecedor;
            objNota_Fiscal_Propria.Destinatario.Eh_Cliente = !bFornecedor;
            // A record left in the hidden filter is dropped here, because only the filter that
            // matches the type is read.
            objNota_Fiscal_Propria.Destinatario.Fornecedor = bFornecedor ? caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor : null;
            objNota_Fiscal_Propria.Destinatario.Cliente = bFornecedor ? null : caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente;
            objGravado.Razao_Social = textEdit_Razao_Social.Text;
            objGravado.Documento_1 = textEdit_Documento_1.Text;
            objGravado.Documento_2 = textEdit_IE.Text;
            objGravado.Documento_3 = textEdit_IP.Text;
            objGravado.SUFRAMA = textEdit_SUFRAMA.Text;
            objGravado.Logradouro = textEdit_Endereco.Text;
            objGravado.Numero = textEdit_Numero.Text;
            objGravado.Bairro = textEdit_Bairro.Text;
            objGravado.Complemento = textEdit_Complemento.Text;
            objGravado.CEP = textEdit_CEP.Text;
            objGravado.Cidade = textEdit_Cidade.Text;
            // No UF selected is stored as an empty string.
            objGravado.UF = comboBoxEdit_UF.SelectedIndex >= 0 ? comboBoxEdit_UF.CALTARIX_Pegar_Item().Chave : string.Empty;
            objGravado.Telefone = textEdit_Fone.Text;
            objGravado.Pais = textEdit_Pais.Text;
            // The checkbox maps onto just two indicator values. An invoice loaded with any other
            // value comes back as Normal.
            objNota_Fiscal_Propria.Nota_Fiscal_Eletronica.Indicador_Consumidor = checkEdit_Consumidor_Final.Checked 
                ? clsNota_Fiscal_Eletronica.eindFinal.Consumidor_Final 
                : clsNota_Fiscal_Eletronica.eindFinal.Normal;
            // No presence selected is stored as an empty string.
            objNota_Fiscal_Propria.Presenca_Comprador_Gravado = comboBoxEdit_Presenca.SelectedIndex >= 0 ? comboBoxEdit_Presenca.CALTARIX_Pegar_Item().Chave : string.Empty;
        }

        /// <summary>
        /// The lists must exist before _Carregar positions the UF and presence combos. The finally
        /// block clears myCarregando even if loading throws, so later changes still notify.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // The objects are read before any control changes, so a null Destinatario or
            // Destinatario_Gravado throws before the lists load.
            clsNota_Fiscal_Propria_Destinatario objDestinatario = objNota_Fiscal_Propria.Destinatario;
            clsNota_Fiscal_Propria_Destinatario_Gravado objGravado = objNota_Fiscal_Propria.Destinatario_Gravado;

            // Runs before myCarregando is set. A failure here leaves the flag false and _Carregar
            // never runs.
            Carregar_Listas();

            // Set only after the lists are ready, so filling the lists never mutes a notification.
            myCarregando = true;

            try
            {
                _Carregar(objNota_Fiscal_Propria, objDestinatario, objGravado);
            }
            finally
            {
                // Only this finally block clears the flag. _Carregar itself never touches it.
                myCarregando = false;
            }
        }

        /// <summary>
        /// Every field is overwritten, whether or not it is empty, so no value from a previously
        /// loaded invoice survives.
        /// </summary>
        private void _Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria, clsNota_Fiscal_Propria_Destinatario objDestinatario, clsNota_Fiscal_Propria_Destinatario_Gravado objGravado)
        {
            // A supplier flag without a supplier object falls back to the client branch.
            bool bFornecedor = objDestinatario.Eh_Fornecedor && objDestinatario.Fornecedor != null;

            // With neither record present, the current type selection is kept. If nothing is
            // selected, it defaults to "C".
            string sTipo = bFornecedor ? "F" : objDestinatario.Cliente != null ? "C" : string.Empty;
            // Example: Eh_Fornecedor is true but Fornecedor is null, and Cliente is null. sTipo
            // then becomes empty, and a combo still showing "F" from the previous invoice stays on
            // "F". The supplier filter is still cleared below, because bFornecedor is false.
            if (sTipo == string.Empty)
            {
                sTipo = comboBoxEdit_Tipo.SelectedIndex >= 0 ? comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave : "C";
            }
            // If the position changes, SelectedIndexChanged runs Ajustar_Tipo, but its
            // notification is muted.
            comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(sTipo);

            // Called directly because SelectedIndexChanged does not fire when the type stays the
            // same. Without this call the filter visibility could stay wrong.
            Ajustar_Tipo();

            // The filter of the other type is cleared, so a record from a previously loaded
            // invoice cannot linger.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = bFornecedor ? null : objDestinatario.Cliente;
            // Exactly one filter can receive a record here, and only the one that matches
            // bFornecedor.
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = bFornecedor ? objDestinatario.Fornecedor : null;

            // The recorded company name is shown as stored, not refreshed from the registry.
            textEdit_Razao_Social.Text = objGravado.Razao_Social;
            // Only Consumidor_Final ticks the box. Every other indicator value leaves it clear.
            checkEdit_Consumidor_Final.Checked = objNota_Fiscal_Propria.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Consumidor_Final;
            // An empty stored code is positioned with empty text. An unknown code is added with
            // the invalid-code text, for example "7" becomes "7 - código inválido".
            UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(comboBoxEdit_Presenca, objNota_Fiscal_Propria.Presenca_Comprador_Gravado, Pegar_Texto_Presenca(objNota_Fiscal_Propria.Presenca_Comprador_Gravado));
            // Only Juridica and Fisica get a CNPJ/CPF label and formatting. Any other type shows
            // the stored document as it is.
            if (objDestinatario.Tipo_Pessoa == clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Juridica)
            {
                // The label is set on each load, so it always follows the current invoice's person
                // type and not the designer's "CNPJ:".
                layoutControlItem_Documento_1.Text = "CNPJ:";
                textEdit_Documento_1.Text = objGravado.Documento_1.CALTARIX_Formatar_CNPJ_CPF();
            }
            else if (objDestinatario.Tipo_Pessoa == clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Fisica)
            {
                layoutControlItem_Documento_1.Text = "CPF:";
                textEdit_Documento_1.Text = objGravado.Documento_1.CALTARIX_Formatar_CNPJ_CPF();
            }
            else
            {
                layoutControlItem_Documento_1.Text = "Documento:";
                // The raw stored text is kept, so a foreign document is not forced into CNPJ or
                // CPF format.
                textEdit_Documento_1.Text = objGravado.Documento_1;
            }
            textEdit_IE.Text = objGravado.Documento_2;
            textEdit_IP.Text = objGravado.Documento_3;
            textEdit_SUFRAMA.Text = objGravado.SUFRAMA;
            textEdit_Endereco.Text = objGravado.Logradouro;
            textEdit_Numero.Text = objGravado.Numero;
            textEdit_Bairro.Text = objGravado.Bairro;
            textEdit_Complemento.Text = objGravado.Complemento;
            textEdit_CEP.Text = objGravado.CEP;
            textEdit_Cidade.Text = objGravado.Cidade;
            // The UF is passed as both key and text, so a stored UF missing from the list is added
            // under its own code.
            UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(comboBoxEdit_UF, objGravado.UF, objGravado.UF);
            textEdit_Fone.Text = objGravado.Telefone;
            // The country is shown as stored. The foreign check is applied only during a refresh
            // from the registry.
            textEdit_Pais.Text = objGravado.Pais;
        }

        /// <summary>
        /// Display text for a presence code. The empty string maps to empty text, and any code not
        /// listed below is echoed back followed by " - código inválido".
        /// </summary>
        private string Pegar_Texto_Presenca(string sCodigo)
        {
            // The codes here match the list built in Carregar_Listas. A code added to one without
            // the other shows the invalid-code text.
            switch (sCodigo)
            {

                case "":
                    return string.Empty;
                case "0":
                    return "0 - Não se aplica (por exemplo, nota fiscal complementar ou de ajuste)";
                case "1":
                    return "1 - Operação presencial";
                case "2":
                    return "2 - Operação não presencial, pela Internet";
                case "3":
                    return "3 - Operação não presencial, teleatendimento";
                case "4":
                    return "4 - NFC-e em operação com entrega a domicílio";
                case "5":
                    return "5 - Operação presencial, fora do estabelecimento";
                case "9":
                    return "9 - Operação não presencial, outros";

                default:
                    // Example: "7" returns "7 - código inválido". The empty string never reaches
                    // this line because the first case catches it.
                    return sCodigo + " - código inválido";

            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// The designer container, which Dispose releases together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo;
        /// <summary>
        /// Each filter holds at most one linked record. Ajustar_Tipo keeps only one of them
        /// visible.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor_Persistencia_Single;
        private DevExpress.XtraEditors.TextEdit textEdit_Razao_Social;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Cadastro;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Consumidor_Final;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Presenca;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento_1;
        private DevExpress.XtraEditors.TextEdit textEdit_IE;
        private DevExpress.XtraEditors.TextEdit textEdit_IP;
        private DevExpress.XtraEditors.TextEdit textEdit_SUFRAMA;
        private DevExpress.XtraEditors.TextEdit textEdit_Endereco;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Bairro;
        private DevExpress.XtraEditors.TextEdit textEdit_Complemento;
        private DevExpress.XtraEditors.TextEdit textEdit_CEP;
        private DevExpress.XtraEditors.TextEdit textEdit_Cidade;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF;
        private DevExpress.XtraEditors.TextEdit textEdit_Fone;
        private DevExpress.XtraEditors.TextEdit textEdit_Pais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
        /// <summary>
        /// Ajustar_Tipo toggles the Visibility of this item and the next one according to the type.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atualizar_Cadastro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Razao_Social;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Consumidor_Final;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Presenca;
        /// <summary>
        /// _Carregar rewrites this item's Text for each invoice, replacing the designer's "CNPJ:".
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SUFRAMA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Endereco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bairro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Complemento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CEP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pais;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Pais;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Sobra;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Disposes the container only on explicit disposal. Base disposal runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, with every editor created read-only, TabStop false and both buttons
        /// disabled, so the panel starts locked until Inicializar_Componentes and Bloquear adjust
        /// it. The client and supplier filters sit side by side at x 180 and 460 in the first row.
        /// The address rows follow on a 980 by 280 surface, with a spacer item filling the
        /// remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Geral_Destinatario));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
            caltarixFiltro_Cliente_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            caltarixFiltro_Fornecedor_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            textEdit_Razao_Social = new DevExpress.XtraEditors.TextEdit();
            simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Atualizar_Cadastro = new DevExpress.XtraEditors.SimpleButton();
            checkEdit_Consumidor_Final = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEdit_Presenca = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit_Documento_1 = new DevExpress.XtraEditors.TextEdit();
            textEdit_IE = new DevExpress.XtraEditors.TextEdit();
            textEdit_IP = new DevExpress.XtraEditors.TextEdit();
            textEdit_SUFRAMA = new DevExpress.XtraEditors.TextEdit();
            textEdit_Endereco = new DevExpress.XtraEditors.TextEdit();
            textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            textEdit_Bairro = new DevExpress.XtraEditors.TextEdit();
            textEdit_Complemento = new DevExpress.XtraEditors.TextEdit();
            textEdit_CEP = new DevExpress.XtraEditors.TextEdit();
            textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit_Fone = new DevExpress.XtraEditors.TextEdit();
            textEdit_Pais = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Detalhes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Atualizar_Cadastro = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Razao_Social = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Consumidor_Final = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Presenca = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Documento_1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_IE = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_IP = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_SUFRAMA = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Endereco = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Bairro = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_CEP = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Fone = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Pais = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Pais = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem_Sobra = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Razao_Social.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Consumidor_Final.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Presenca.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Documento_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_IE.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_IP.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_SUFRAMA.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Endereco.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Bairro.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Complemento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_CEP.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cidade.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_UF.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Fone.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Pais.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Fornecedor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Detalhes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Atualizar_Cadastro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Razao_Social).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Consumidor_Final).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Presenca).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Documento_1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_IE).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_IP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_SUFRAMA).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Endereco).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Numero).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Bairro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Complemento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_CEP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cidade).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_UF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Fone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Pais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Pais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Sobra).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(comboBoxEdit_Tipo);
            layoutControl1.Controls.Add(caltarixFiltro_Cliente_Persistencia_Single);
            layoutControl1.Controls.Add(caltarixFiltro_Fornecedor_Persistencia_Single);
            layoutControl1.Controls.Add(textEdit_Razao_Social);
            layoutControl1.Controls.Add(simpleButton_Detalhes);
            layoutControl1.Controls.Add(simpleButton_Atualizar_Cadastro);
            layoutControl1.Controls.Add(checkEdit_Consumidor_Final);
            layoutControl1.Controls.Add(comboBoxEdit_Presenca);
            layoutControl1.Controls.Add(textEdit_Documento_1);
            layoutControl1.Controls.Add(textEdit_IE);
            layoutControl1.Controls.Add(textEdit_IP);
            layoutControl1.Controls.Add(textEdit_SUFRAMA);
            layoutControl1.Controls.Add(textEdit_Endereco);
            layoutControl1.Controls.Add(textEdit_Numero);
            layoutControl1.Controls.Add(textEdit_Bairro);
            layoutControl1.Controls.Add(textEdit_Complemento);
            layoutControl1.Controls.Add(textEdit_CEP);
            layoutControl1.Controls.Add(textEdit_Cidade);
            layoutControl1.Controls.Add(comboBoxEdit_UF);
            layoutControl1.Controls.Add(textEdit_Fone);
            layoutControl1.Controls.Add(textEdit_Pais);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(980, 280);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Tipo
            // 
            comboBoxEdit_Tipo.Location = new System.Drawing.Point(119, 2);
            comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
            comboBoxEdit_Tipo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEdit_Tipo.Properties.ReadOnly = true;
            comboBoxEdit_Tipo.Size = new System.Drawing.Size(59, 20);
            comboBoxEdit_Tipo.StyleController = layoutControl1;
            comboBoxEdit_Tipo.TabIndex = 4;
            comboBoxEdit_Tipo.TabStop = false;
            // 
            // caltarixFiltro_Cliente_Persistencia_Single
            // 
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = null;
            caltarixFiltro_Cliente_Persistencia_Single.Location = new System.Drawing.Point(182, 2);
            caltarixFiltro_Cliente_Persistencia_Single.Margin = new Padding(2);
            caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
            caltarixFiltro_Cliente_Persistencia_Single.Size = new System.Drawing.Size(276, 22);
            caltarixFiltro_Cliente_Persistencia_Single.TabIndex = 5;
            // 
            // caltarixFiltro_Fornecedor_Persistencia_Single
            // 
            caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor = null;
            caltarixFiltro_Fornecedor_Persistencia_Single.Location = new System.Drawing.Point(462, 2);
            caltarixFiltro_Fornecedor_Persistencia_Single.Margin = new Padding(2);
            caltarixFiltro_Fornecedor_Persistencia_Single.Name = "caltarixFiltro_Fornecedor_Persistencia_Single";
            caltarixFiltro_Fornecedor_Persistencia_Single.Size = new System.Drawing.Size(276, 22);
            caltarixFiltro_Fornecedor_Persistencia_Single.TabIndex = 6;
            // 
            // textEdit_Razao_Social
            // 
            textEdit_Razao_Social.Location = new System.Drawing.Point(119, 28);
            textEdit_Razao_Social.Name = "textEdit_Razao_Social";
            textEdit_Razao_Social.Properties.ReadOnly = true;
            textEdit_Razao_Social.Size = new System.Drawing.Size(859, 20);
            textEdit_Razao_Social.StyleController = layoutControl1;
            textEdit_Razao_Social.TabIndex = 7;
            textEdit_Razao_Social.TabStop = false;
            // 
            // simpleButton_Detalhes
            // 
            simpleButton_Detalhes.Enabled = false;
            simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Detalhes.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage");
            simpleButton_Detalhes.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Detalhes.Location = new System.Drawing.Point(742, 2);
            simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            simpleButton_Detalhes.Size = new System.Drawing.Size(86, 22);
            simpleButton_Detalhes.StyleController = layoutControl1;
            simpleButton_Detalhes.TabIndex = 8;
            simpleButton_Detalhes.Text = "Detalhes";
            // 
            // simpleButton_Atualizar_Cadastro
            // 
            simpleButton_Atualizar_Cadastro.Enabled = false;
            simpleButton_Atualizar_Cadastro.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Atualizar_Cadastro.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Atualizar_Cadastro.ImageOptions.SvgImage");
            simpleButton_Atualizar_Cadastro.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Atualizar_Cadastro.Location = new System.Drawing.Point(832, 2);
            simpleButton_Atualizar_Cadastro.Name = "simpleButton_Atualizar_Cadastro";
            simpleButton_Atualizar_Cadastro.Size = new System.Drawing.Size(146, 22);
            simpleButton_Atualizar_Cadastro.StyleController = layoutControl1;
            simpleButton_Atualizar_Cadastro.TabIndex = 9;
            simpleButton_Atualizar_Cadastro.Text = "Atualizar do Cadastro";
            // 
            // checkEdit_Consumidor_Final
            // 
            checkEdit_Consumidor_Final.Location = new System.Drawing.Point(2, 52);
            checkEdit_Consumidor_Final.Name = "checkEdit_Consumidor_Final";
            checkEdit_Consumidor_Final.Properties.Caption = "Operação realizada com consumidor final (indFinal)";
            checkEdit_Consumidor_Final.Properties.ReadOnly = true;
            checkEdit_Consumidor_Final.Size = new System.Drawing.Size(476, 20);
            checkEdit_Consumidor_Final.StyleController = layoutControl1;
            checkEdit_Consumidor_Final.TabIndex = 10;
            checkEdit_Consumidor_Final.TabStop = false;
            // 
            // comboBoxEdit_Presenca
            // 
            comboBoxEdit_Presenca.Location = new System.Drawing.Point(598, 52);
            comboBoxEdit_Presenca.Name = "comboBoxEdit_Presenca";
            comboBoxEdit_Presenca.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEdit_Presenca.Properties.ReadOnly = true;
            comboBoxEdit_Presenca.Size = new System.Drawing.Size(380, 20);
            comboBoxEdit_Presenca.StyleController = layoutControl1;
            comboBoxEdit_Presenca.TabIndex = 11;
            comboBoxEdit_Presenca.TabStop = false;
            // 
            // textEdit_Documento_1
            // 
            textEdit_Documento_1.Location = new System.Drawing.Point(62, 76);
            textEdit_Documento_1.Name = "textEdit_Documento_1";
            textEdit_Documento_1.Properties.ReadOnly = true;
            textEdit_Documento_1.Size = new System.Drawing.Size(211, 20);
            textEdit_Documento_1.StyleController = layoutControl1;
            textEdit_Documento_1.TabIndex = 12;
            textEdit_Documento_1.TabStop = false;
            // 
            // textEdit_IE
            // 
            textEdit_IE.Location = new System.Drawing.Point(296, 76);
            textEdit_IE.Name = "textEdit_IE";
            textEdit_IE.Properties.ReadOnly = true;
            textEdit_IE.Size = new System.Drawing.Size(182, 20);
            textEdit_IE.StyleController = layoutControl1;
            textEdit_IE.TabIndex = 13;
            textEdit_IE.TabStop = false;
            // 
            // textEdit_IP
            // 
            textEdit_IP.Location = new System.Drawing.Point(501, 76);
            textEdit_IP.Name = "textEdit_IP";
            textEdit_IP.Properties.ReadOnly = true;
            textEdit_IP.Size = new System.Drawing.Size(154, 20);
            textEdit_IP.StyleController = layoutControl1;
            textEdit_IP.TabIndex = 14;
            textEdit_IP.TabStop = false;
            // 
            // textEdit_SUFRAMA
            // 
            textEdit_SUFRAMA.Location = new System.Drawing.Point(716, 76);
            textEdit_SUFRAMA.Name = "textEdit_SUFRAMA";
            textEdit_SUFRAMA.Properties.ReadOnly = true;
            textEdit_SUFRAMA.Size = new System.Drawing.Size(129, 20);
            textEdit_SUFRAMA.StyleController = layoutControl1;
            textEdit_SUFRAMA.TabIndex = 15;
            textEdit_SUFRAMA.TabStop = false;
            // 
            // textEdit_Endereco
            // 
            textEdit_Endereco.Location = new System.Drawing.Point(62, 100);
            textEdit_Endereco.Name = "textEdit_Endereco";
            textEdit_Endereco.Properties.ReadOnly = true;
            textEdit_Endereco.Size = new System.Drawing.Size(716, 20);
            textEdit_Endereco.StyleController = layoutControl1;
            textEdit_Endereco.TabIndex = 16;
            textEdit_Endereco.TabStop = false;
            // 
            // textEdit_Numero
            // 
            textEdit_Numero.Location = new System.Drawing.Point(827, 100);
            textEdit_Numero.Name = "textEdit_Numero";
            textEdit_Numero.Properties.ReadOnly = true;
            textEdit_Numero.Size = new System.Drawing.Size(151, 20);
            textEdit_Numero.StyleController = layoutControl1;
            textEdit_Numero.TabIndex = 17;
            textEdit_Numero.TabStop = false;
            // 
            // textEdit_Bairro
            // 
            textEdit_Bairro.Location = new System.Drawing.Point(62, 124);
            textEdit_Bairro.Name = "textEdit_Bairro";
            textEdit_Bairro.Properties.ReadOnly = true;
            textEdit_Bairro.Size = new System.Drawing.Size(316, 20);
            textEdit_Bairro.StyleController = layoutControl1;
            textEdit_Bairro.TabIndex = 18;
            textEdit_Bairro.TabStop = false;
            // 
            // textEdit_Complemento
            // 
            textEdit_Complemento.Location = new System.Drawing.Point(456, 124);
            textEdit_Complemento.Name = "textEdit_Complemento";
            textEdit_Complemento.Properties.ReadOnly = true;
            textEdit_Complemento.Size = new System.Drawing.Size(322, 20);
            textEdit_Complemento.StyleController = layoutControl1;
            textEdit_Complemento.TabIndex = 19;
            textEdit_Complemento.TabStop = false;
            // 
            // textEdit_CEP
            // 
            textEdit_CEP.Location = new System.Drawing.Point(827, 124);
            textEdit_CEP.Name = "textEdit_CEP";
            textEdit_CEP.Properties.ReadOnly = true;
            textEdit_CEP.Size = new System.Drawing.Size(151, 20);
            textEdit_CEP.StyleController = layoutControl1;
            textEdit_CEP.TabIndex = 20;
            textEdit_CEP.TabStop = false;
            // 
            // textEdit_Cidade
            // 
            textEdit_Cidade.Location = new System.Drawing.Point(62, 148);
            textEdit_Cidade.Name = "textEdit_Cidade";
            textEdit_Cidade.Properties.ReadOnly = true;
            textEdit_Cidade.Size = new System.Drawing.Size(416, 20);
            textEdit_Cidade.StyleController = layoutControl1;
            textEdit_Cidade.TabIndex = 21;
            textEdit_Cidade.TabStop = false;
            // 
            // comboBoxEdit_UF
            // 
            comboBoxEdit_UF.Location = new System.Drawing.Point(504, 148);
            comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            comboBoxEdit_UF.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEdit_UF.Properties.ReadOnly = true;
            comboBoxEdit_UF.Size = new System.Drawing.Size(191, 20);
            comboBoxEdit_UF.StyleController = layoutControl1;
            comboBoxEdit_UF.TabIndex = 22;
            comboBoxEdit_UF.TabStop = false;
            // 
            // textEdit_Fone
            // 
            textEdit_Fone.Location = new System.Drawing.Point(732, 148);
            textEdit_Fone.Name = "textEdit_Fone";
            textEdit_Fone.Properties.ReadOnly = true;
            textEdit_Fone.Size = new System.Drawing.Size(246, 20);
            textEdit_Fone.StyleController = layoutControl1;
            textEdit_Fone.TabIndex = 23;
            textEdit_Fone.TabStop = false;
            // 
            // textEdit_Pais
            // 
            textEdit_Pais.Location = new System.Drawing.Point(62, 172);
            textEdit_Pais.Name = "textEdit_Pais";
            textEdit_Pais.Properties.ReadOnly = true;
            textEdit_Pais.Size = new System.Drawing.Size(416, 20);
            textEdit_Pais.StyleController = layoutControl1;
            textEdit_Pais.TabIndex = 24;
            textEdit_Pais.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem_Tipo,
                layoutControlItem_Cliente,
                layoutControlItem_Fornecedor,
                layoutControlItem_Detalhes,
                layoutControlItem_Atualizar_Cadastro,
                layoutControlItem_Razao_Social,
                layoutControlItem_Consumidor_Final,
                layoutControlItem_Presenca,
                layoutControlItem_Documento_1,
                layoutControlItem_IE,
                layoutControlItem_IP,
                layoutControlItem_SUFRAMA,
                layoutControlItem_Endereco,
                layoutControlItem_Numero,
                layoutControlItem_Bairro,
                layoutControlItem_Complemento,
                layoutControlItem_CEP,
                layoutControlItem_Cidade,
                layoutControlItem_UF,
                layoutControlItem_Fone,
                layoutControlItem_Pais,
                emptySpaceItem_Pais,
                emptySpaceItem_Sobra,
                emptySpaceItem1});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(980, 280);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Tipo
            // 
            layoutControlItem_Tipo.Control = comboBoxEdit_Tipo;
            layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            layoutControlItem_Tipo.Size = new System.Drawing.Size(180, 26);
            layoutControlItem_Tipo.Text = "Tipo:";
            layoutControlItem_Tipo.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem_Cliente
            // 
            layoutControlItem_Cliente.Control = caltarixFiltro_Cliente_Persistencia_Single;
            layoutControlItem_Cliente.Location = new System.Drawing.Point(180, 0);
            layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            layoutControlItem_Cliente.Size = new System.Drawing.Size(280, 26);
            layoutControlItem_Cliente.Text = "Cliente:";
            layoutControlItem_Cliente.TextVisible = false;
            // 
            // layoutControlItem_Fornecedor
            // 
            layoutControlItem_Fornecedor.Control = caltarixFiltro_Fornecedor_Persistencia_Single;
            layoutControlItem_Fornecedor.Location = new System.Drawing.Point(460, 0);
            layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            layoutControlItem_Fornecedor.Size = new System.Drawing.Size(280, 26);
            layoutControlItem_Fornecedor.Text = "Fornecedor:";
            layoutControlItem_Fornecedor.TextVisible = false;
            // 
            // layoutControlItem_Detalhes
            // 
            layoutControlItem_Detalhes.Control = simpleButton_Detalhes;
            layoutControlItem_Detalhes.Location = new System.Drawing.Point(740, 0);
            layoutControlItem_Detalhes.MaxSize = new System.Drawing.Size(90, 26);
            layoutControlItem_Detalhes.MinSize = new System.Drawing.Size(90, 26);
            layoutControlItem_Detalhes.Name = "layoutControlItem_Detalhes";
            layoutControlItem_Detalhes.Size = new System.Drawing.Size(90, 26);
            layoutControlItem_Detalhes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Detalhes.TextVisible = false;
            // 
            // layoutControlItem_Atualizar_Cadastro
            // 
            layoutControlItem_Atualizar_Cadastro.Control = simpleButton_Atualizar_Cadastro;
            layoutControlItem_Atualizar_Cadastro.Location = new System.Drawing.Point(830, 0);
            layoutControlItem_Atualizar_Cadastro.MaxSize = new System.Drawing.Size(150, 26);
            layoutControlItem_Atualizar_Cadastro.MinSize = new System.Drawing.Size(150, 26);
            layoutControlItem_Atualizar_Cadastro.Name = "layoutControlItem_Atualizar_Cadastro";
            layoutControlItem_Atualizar_Cadastro.Size = new System.Drawing.Size(150, 26);
            layoutControlItem_Atualizar_Cadastro.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Atualizar_Cadastro.TextVisible = false;
            // 
            // layoutControlItem_Razao_Social
            // 
            layoutControlItem_Razao_Social.Control = textEdit_Razao_Social;
            layoutControlItem_Razao_Social.Location = new System.Drawing.Point(0, 26);
            layoutControlItem_Razao_Social.Name = "layoutControlItem_Razao_Social";
            layoutControlItem_Razao_Social.Size = new System.Drawing.Size(980, 24);
            layoutControlItem_Razao_Social.Text = "Razão Social na Nota:";
            layoutControlItem_Razao_Social.TextSize = new System.Drawing.Size(105, 13);
            // 
            // layoutControlItem_Consumidor_Final
            // 
            layoutControlItem_Consumidor_Final.Control = checkEdit_Consumidor_Final;
            layoutControlItem_Consumidor_Final.Location = new System.Drawing.Point(0, 50);
            layoutControlItem_Consumidor_Final.Name = "layoutControlItem_Consumidor_Final";
            layoutControlItem_Consumidor_Final.Size = new System.Drawing.Size(480, 24);
            layoutControlItem_Consumidor_Final.TextVisible = false;
            // 
            // layoutControlItem_Presenca
            // 
            layoutControlItem_Presenca.Control = comboBoxEdit_Presenca;
            layoutControlItem_Presenca.Location = new System.Drawing.Point(480, 50);
            layoutControlItem_Presenca.Name = "layoutControlItem_Presenca";
            layoutControlItem_Presenca.Size = new System.Drawing.Size(500, 24);
            layoutControlItem_Presenca.Text = "Indicador de Presença:";
            layoutControlItem_Presenca.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Presenca.TextSize = new System.Drawing.Size(111, 13);
            layoutControlItem_Presenca.TextToControlDistance = 5;
            // 
            // layoutControlItem_Documento_1
            // 
            layoutControlItem_Documento_1.Control = textEdit_Documento_1;
            layoutControlItem_Documento_1.Location = new System.Drawing.Point(0, 74);
            layoutControlItem_Documento_1.Name = "layoutControlItem_Documento_1";
            layoutControlItem_Documento_1.Size = new System.Drawing.Size(275, 24);
            layoutControlItem_Documento_1.Text = "CNPJ:";
            layoutControlItem_Documento_1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Documento_1.TextSize = new System.Drawing.Size(55, 20);
            layoutControlItem_Documento_1.TextToControlDistance = 5;
            // 
            // layoutControlItem_IE
            // 
            layoutControlItem_IE.Control = textEdit_IE;
            layoutControlItem_IE.Location = new System.Drawing.Point(275, 74);
            layoutControlItem_IE.Name = "layoutControlItem_IE";
            layoutControlItem_IE.Size = new System.Drawing.Size(205, 24);
            layoutControlItem_IE.Text = "IE:";
            layoutControlItem_IE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_IE.TextSize = new System.Drawing.Size(14, 13);
            layoutControlItem_IE.TextToControlDistance = 5;
            // 
            // layoutControlItem_IP
            // 
            layoutControlItem_IP.Control = textEdit_IP;
            layoutControlItem_IP.Location = new System.Drawing.Point(480, 74);
            layoutControlItem_IP.Name = "layoutControlItem_IP";
            layoutControlItem_IP.Size = new System.Drawing.Size(177, 24);
            layoutControlItem_IP.Text = "IP:";
            layoutControlItem_IP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_IP.TextSize = new System.Drawing.Size(14, 13);
            layoutControlItem_IP.TextToControlDistance = 5;
            // 
            // layoutControlItem_SUFRAMA
            // 
            layoutControlItem_SUFRAMA.Control = textEdit_SUFRAMA;
            layoutControlItem_SUFRAMA.Location = new System.Drawing.Point(657, 74);
            layoutControlItem_SUFRAMA.Name = "layoutControlItem_SUFRAMA";
            layoutControlItem_SUFRAMA.Size = new System.Drawing.Size(190, 24);
            layoutControlItem_SUFRAMA.Text = "SUFRAMA:";
            layoutControlItem_SUFRAMA.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_SUFRAMA.TextSize = new System.Drawing.Size(52, 13);
            layoutControlItem_SUFRAMA.TextToControlDistance = 5;
            // 
            // layoutControlItem_Endereco
            // 
            layoutControlItem_Endereco.Control = textEdit_Endereco;
            layoutControlItem_Endereco.Location = new System.Drawing.Point(0, 98);
            layoutControlItem_Endereco.Name = "layoutControlItem_Endereco";
            layoutControlItem_Endereco.Size = new System.Drawing.Size(780, 24);
            layoutControlItem_Endereco.Text = "Endereço:";
            layoutControlItem_Endereco.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Endereco.TextSize = new System.Drawing.Size(55, 20);
            layoutControlItem_Endereco.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero
            // 
            layoutControlItem_Numero.Control = textEdit_Numero;
            layoutControlItem_Numero.Location = new System.Drawing.Point(780, 98);
            layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            layoutControlItem_Numero.Size = new System.Drawing.Size(200, 24);
            layoutControlItem_Numero.Text = "Nº:";
            layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Numero.TextSize = new System.Drawing.Size(40, 20);
            layoutControlItem_Numero.TextToControlDistance = 5;
            // 
            // layoutControlItem_Bairro
            // 
            layoutControlItem_Bairro.Control = textEdit_Bairro;
            layoutControlItem_Bairro.Location = new System.Drawing.Point(0, 122);
            layoutControlItem_Bairro.Name = "layoutControlItem_Bairro";
            layoutControlItem_Bairro.Size = new System.Drawing.Size(380, 24);
            layoutControlItem_Bairro.Text = "Bairro:";
            layoutControlItem_Bairro.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Bairro.TextSize = new System.Drawing.Size(55, 20);
            layoutControlItem_Bairro.TextToControlDistance = 5;
            // 
            // layoutControlItem_Complemento
            // 
            layoutControlItem_Complemento.Control = textEdit_Complemento;
            layoutControlItem_Complemento.Location = new System.Drawing.Point(380, 122);
            layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            layoutControlItem_Complemento.Size = new System.Drawing.Size(400, 24);
            layoutControlItem_Complemento.Text = "Complemento:";
            layoutControlItem_Complemento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Complemento.TextSize = new System.Drawing.Size(69, 13);
            layoutControlItem_Complemento.TextToControlDistance = 5;
            // 
            // layoutControlItem_CEP
            // 
            layoutControlItem_CEP.Control = textEdit_CEP;
            layoutControlItem_CEP.Location = new System.Drawing.Point(780, 122);
            layoutControlItem_CEP.Name = "layoutControlItem_CEP";
            layoutControlItem_CEP.Size = new System.Drawing.Size(200, 24);
            layoutControlItem_CEP.Text = "CEP:";
            layoutControlItem_CEP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_CEP.TextSize = new System.Drawing.Size(40, 20);
            layoutControlItem_CEP.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cidade
            // 
            layoutControlItem_Cidade.Control = textEdit_Cidade;
            layoutControlItem_Cidade.Location = new System.Drawing.Point(0, 146);
            layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            layoutControlItem_Cidade.Size = new System.Drawing.Size(480, 24);
            layoutControlItem_Cidade.Text = "Cidade:";
            layoutControlItem_Cidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Cidade.TextSize = new System.Drawing.Size(55, 20);
            layoutControlItem_Cidade.TextToControlDistance = 5;
            // 
            // layoutControlItem_UF
            // 
            layoutControlItem_UF.Control = comboBoxEdit_UF;
            layoutControlItem_UF.Location = new System.Drawing.Point(480, 146);
            layoutControlItem_UF.Name = "layoutControlItem_UF";
            layoutControlItem_UF.Size = new System.Drawing.Size(217, 24);
            layoutControlItem_UF.Text = "UF:";
            layoutControlItem_UF.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_UF.TextSize = new System.Drawing.Size(17, 13);
            layoutControlItem_UF.TextToControlDistance = 5;
            // 
            // layoutControlItem_Fone
            // 
            layoutControlItem_Fone.Control = textEdit_Fone;
            layoutControlItem_Fone.Location = new System.Drawing.Point(697, 146);
            layoutControlItem_Fone.Name = "layoutControlItem_Fone";
            layoutControlItem_Fone.Size = new System.Drawing.Size(283, 24);
            layoutControlItem_Fone.Text = "Fone:";
            layoutControlItem_Fone.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Fone.TextSize = new System.Drawing.Size(28, 13);
            layoutControlItem_Fone.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pais
            // 
            layoutControlItem_Pais.Control = textEdit_Pais;
            layoutControlItem_Pais.Location = new System.Drawing.Point(0, 170);
            layoutControlItem_Pais.Name = "layoutControlItem_Pais";
            layoutControlItem_Pais.Size = new System.Drawing.Size(480, 24);
            layoutControlItem_Pais.Text = "País:";
            layoutControlItem_Pais.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Pais.TextSize = new System.Drawing.Size(55, 20);
            layoutControlItem_Pais.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Pais
            // 
            emptySpaceItem_Pais.Location = new System.Drawing.Point(480, 170);
            emptySpaceItem_Pais.Name = "emptySpaceItem_Pais";
            emptySpaceItem_Pais.Size = new System.Drawing.Size(500, 24);
            // 
            // emptySpaceItem_Sobra
            // 
            emptySpaceItem_Sobra.Location = new System.Drawing.Point(0, 194);
            emptySpaceItem_Sobra.Name = "emptySpaceItem_Sobra";
            emptySpaceItem_Sobra.Size = new System.Drawing.Size(980, 86);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(847, 74);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(133, 24);
            // 
            // uscNota_Fiscal_Propria_Geral_Destinatario
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Geral_Destinatario";
            Size = new System.Drawing.Size(980, 280);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Razao_Social.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Consumidor_Final.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Presenca.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Documento_1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_IE.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_IP.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_SUFRAMA.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Endereco.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Bairro.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Complemento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_CEP.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cidade.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_UF.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Fone.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Pais.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Fornecedor).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Detalhes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Atualizar_Cadastro).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Razao_Social).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Consumidor_Final).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Presenca).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Documento_1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_IE).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_IP).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_SUFRAMA).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Endereco).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Numero).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Bairro).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Complemento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_CEP).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cidade).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_UF).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Fone).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Pais).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Pais).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Sobra).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }

}
