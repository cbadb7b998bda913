/*
 * Adapts a CALTARIXPersistencia_Single field to incoming invoices. The field raises
 * CALTARIX_Procurar on Enter or F3; the handler looks the invoice up through a stored procedure,
 * optionally filtered by CALTARIX_Fornecedor_ID, and writes key, code and description back into
 * the event arguments. Enter searches by number, using the row directly when there is exactly one
 * match and opening the search form when there are several. F3 always opens the search form. Next
 * to the string primary key, the numeric fiin_id is kept in CALTARIX_Fiin_ID, which is reset on
 * every lookup, clear or unload.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Util;
using BriveVan.Global.GlobalUtil;
using System;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Filtro de persistência simples para notas fiscais de entrada.
    /// </summary>
    public class CALTARIXFiltro_Nota_Fiscal_Entrada_Persistencia_Single : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Used both as the field's maximum code length and as the zero-padding width, so a padded
        /// number always fits the field: "123" becomes "0000000123".
        /// </summary>
        const int cntTamanho_Numero = 10;

        private CALTARIXPersistencia_Single CALTARIXPersistencia_Single_Nota;
        private System.ComponentModel.IContainer components = null;

        #region Construtor

        /// <summary>
        /// Inicializa o controle do filtro.
        /// </summary>
        public CALTARIXFiltro_Nota_Fiscal_Entrada_Persistencia_Single()
        {
            InitializeComponent();

            Inicializar_Componentes();

            CALTARIXPersistencia_Single_Nota.CALTARIX_Procurar += CALTARIXPersistencia_Single_Nota_CALTARIX_Procurar;
            // Unloading the field resets the numeric ID so it never refers to an invoice that is
            // no longer shown.
            CALTARIXPersistencia_Single_Nota.CALTARIX_Descarregar += (s, e) => CALTARIX_Fiin_ID = Int32.MinValue;
        }
        #endregion

        #region Atributos

        public CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single { get { return CALTARIXPersistencia_Single_Nota; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CALTARIX_Nota_Fiscal_Entrada_ID
        {
            get
            {
                // At design time this returns an empty key without touching the inner control.
                if (DesignTimeHelper.IsInDesignMode(this)) return string.Empty;
                return CALTARIXPersistencia_Single_Nota.CALTARIX_Chave_Primaria;
            }
            set
            {
                if (DesignTimeHelper.IsInDesignMode(this)) return;
                // The reset comes before the lookup so that an empty value, a failed query or a
                // key with no match all leave Int32.MinValue.
                CALTARIX_Fiin_ID = Int32.MinValue;

                if (value.IsNullOrWhiteSpace())
                {
                    CALTARIXPersistencia_Single_Nota.CALTARIX_Carregar(string.Empty, string.Empty, string.Empty);
                    return;
                }

                // This searches by primary key only, so CALTARIX_Fornecedor_ID is not applied here.
                // Only the first row is used.
                DataTable dtNota = _Procurar(value.Trim(), string.Empty, string.Empty);
                if (dtNota != null && dtNota.Rows.Count > 0)
                {
                    // fiin_id must be convertible to int; a DBNull here throws.
                    CALTARIX_Fiin_ID = Convert.ToInt32(dtNota.Rows[0]["fiin_id"]);
                    CALTARIXPersistencia_Single_Nota.CALTARIX_Carregar(dtNota.Rows[0]["fiin_code"].ToString(), _Descricao(dtNota.Rows[0]), dtNota.Rows[0]["fiin_pkey"].ToString());
                }
                else
                    CALTARIXPersistencia_Single_Nota.CALTARIX_Limpar();
            }
        }

        public bool CALTARIX_Carregado { get { return CALTARIXPersistencia_Single_Nota.CALTARIX_Carregado; } }

        public bool CALTARIX_ReadOnly
        {
            get { return CALTARIXPersistencia_Single_Nota.CALTARIX_ReadOnly; }
            set
            {
                CALTARIXPersistencia_Single_Nota.CALTARIX_ReadOnly = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CALTARIX_Fornecedor_ID { get; set; } = string.Empty;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CALTARIX_Fiin_ID { get; private set; } = int.MinValue;
        #endregion

        #region Eventos
        private void CALTARIXPersistencia_Single_Nota_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {
            DataRow drNota = null;

            if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                string sNumero = e.Codigo.Trim();

                // Only all-digit input is padded; input such as "A12" is sent unchanged.
                if (Regex.IsMatch(sNumero, @"^\d+$"))
                    sNumero = sNumero.PadLeft(cntTamanho_Numero, '0');

                // Blank input skips the query and falls through to the clearing branch below.
                if (!sNumero.IsNullOrWhiteSpace())
                {
                    DataTable dtNota = _Procurar(string.Empty, sNumero, CALTARIX_Fornecedor_ID);
                    // A null table means _Procurar already reported an error, so none of the
                    // branches shows a message for it.
                    if (dtNota != null && dtNota.Rows.Count == 1)
                        drNota = dtNota.Rows[0];
                    else if (dtNota != null && dtNota.Rows.Count > 1)
                        drNota = _Exibir_Busca(sNumero);
                    else if (dtNota != null)
                        Mensagem.Exibir_Aviso("Nota fiscal de entrada " + sNumero + " não encontrada" + (!CALTARIX_Fornecedor_ID.IsNullOrWhiteSpace() ? " para o fornecedor do título" : string.Empty) + ".");
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                // F3 opens the search form with no number filter, whatever was typed.
                drNota = _Exibir_Busca(string.Empty);
            }

            // Any other origin, a blank code, a warning or a cancelled search leaves drNota null
            // and clears both the field and the numeric ID.
            if (drNota != null)
            {
                CALTARIX_Fiin_ID = Convert.ToInt32(drNota["fiin_id"]);
                e.Chave_Primaria = drNota["fiin_pkey"].ToString();
                e.Codigo = drNota["fiin_code"].ToString();
                e.Descricao = _Descricao(drNota);
            }
            else
            {
                CALTARIX_Fiin_ID = Int32.MinValue;
                CALTARIXPersistencia_Single_Nota.CALTARIX_Limpar();
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Example: fiin_type "1" with an empty emitente gives "Série 1, (sem emitente)".
        /// </summary>
        private static string _Descricao(DataRow drNota)
        {
            string sEmitente = drNota["emitente"].ToString().Trim();
            return "Série " + drNota["fiin_type"].ToString().Trim() + ", " + (!sEmitente.IsNullOrWhiteSpace() ? sEmitente : "(sem emitente)");
        }

        /// <summary>
        /// Exibe o MDI de busca das notas fiscais de entrada do componente e retorna a linha selecionada.
        /// </summary>
        private DataRow _Exibir_Busca(string sNumero)
        {
            string sRetorno;
            CALTARIXFormularios.CALTARIXFormularios objFormularios = new CALTARIXFormularios.CALTARIXFormularios();

            // Returns null when the form reports false or gives back no value; otherwise sRetorno
            // is used as the invoice's primary key.
            if (!objFormularios.CALTARIX_Exibir_Buscar_Nota_Fiscal_Entrada(out sRetorno, CALTARIX_Fornecedor_ID, sNumero, true) || sRetorno.IsNullOrWhiteSpace())
                return null;

            // The chosen key is queried again so the caller gets the same columns as a direct
            // lookup.
            DataTable dtNota = _Procurar(sRetorno, string.Empty, string.Empty);
            return (dtNota != null && dtNota.Rows.Count > 0 ? dtNota.Rows[0] : null);
        }

        /// <summary>
        /// Procura a nota fiscal de entrada, respeitando o filtro de fornecedor quando existir.
        /// </summary>
        private DataTable _Procurar(string sChave, string sNumero, string sFornecedor)
        {
            // Opens its own connection for each call and closes it in the finally block if it is
            // still open.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                Stored_Procedure spConsulta = new Stored_Procedure("sp_CALTARIXFiltro_Nota_Fiscal_Entrada_Carregar");
                // A non-blank key takes precedence, and then number and supplier are not sent;
                // otherwise both number and supplier parameters are always added, even when empty.
                if (!sChave.IsNullOrWhiteSpace())
                    spConsulta.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, sChave, false);
                else
                {
                    spConsulta.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, sNumero, false);
                    spConsulta.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, sFornecedor, false);
                }

                objConexao.Carregar_Stored_Procedure(spConsulta, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                return spConsulta.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // On any exception the error is handed to Erros.Processar_Erro and null is
                // returned, which callers tell apart from an empty table.
                Erros.Processar_Erro(ex);
                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        void Inicializar_Componentes()
        {
            // This runs after InitializeComponent and overrides its CALTARIX_Auto_Tab = true.
            CALTARIXPersistencia_Single_Nota.CALTARIX_Auto_Tab = false;
            CALTARIXPersistencia_Single_Nota.CALTARIX_Permitir_F3 = true;
            CALTARIXPersistencia_Single_Nota.CALTARIX_Completar_Zeros = false;
        }

        /// <summary>
        /// Limpa o controle.
        /// </summary>
        public void Limpar() {
            CALTARIXPersistencia_Single_Nota.CALTARIX_Limpar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CALTARIX_Codigo_MaxLength is tied to cntTamanho_Numero so typed codes never exceed the
        /// padding width.
        /// </summary>
        private void InitializeComponent()
        {
            this.CALTARIXPersistencia_Single_Nota = new CALTARIXPersistencia_Single();
            this.SuspendLayout();

            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Auto_Tab = true;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Chave_Primaria = "";
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Codigo = "";
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Codigo_MaxLength = cntTamanho_Numero;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Codigo_Size = 11;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Completar_Zeros = false;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Descricao = "";
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_Permitir_F3 = true;
            this.CALTARIXPersistencia_Single_Nota.CALTARIX_ReadOnly = false;
            this.CALTARIXPersistencia_Single_Nota.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CALTARIXPersistencia_Single_Nota.Location = new System.Drawing.Point(0, 0);
            this.CALTARIXPersistencia_Single_Nota.Name = "CALTARIXPersistencia_Single_Nota";
            this.CALTARIXPersistencia_Single_Nota.Size = new System.Drawing.Size(558, 25);
            this.CALTARIXPersistencia_Single_Nota.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Single_Nota);
            this.Name = "CALTARIXFiltro_Nota_Fiscal_Entrada_Persistencia_Single";
            this.Size = new System.Drawing.Size(558, 25);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
