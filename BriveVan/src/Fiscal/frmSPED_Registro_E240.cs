/*
 * Edits one row of SPED_Registro_E240, an adjustment value tied to an item of either an own-issued
 * invoice or a third-party invoice. Load attaches the handlers and prepares the ribbon and
 * validator. If an ID was given, Shown then fills the form from the database. Buscar lets the user
 * pick an invoice item and fills the read-only display fields. Salvar validates the form, writes
 * an UPDATE or INSERT through SQLEdit and closes with OK. The two key fields are shared by all
 * these paths, and each assignment fills at most one of them and empties the other.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Resources;
using CALTARIX.Winforms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Fiscal
{
    public partial class frmSPED_Registro_E240 : RibbonForm
    {
        #region Atributos

        /// <summary>
        /// Key of the row being edited; empty means Salvar inserts a new row instead of updating
        /// one.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Parent id, written only when inserting; callers set it through the write-only property
        /// before the form is shown.
        /// </summary>
        private string mySe240_se220_id = string.Empty;
        /// <summary>
        /// Own-invoice item key; it and the third-party item key below are never both non-empty,
        /// because each branch that sets one clears the other.
        /// </summary>
        private string mySe240_fiot_fkey = string.Empty;
        private string mySe240_fiit_fkey = string.Empty;

        #endregion

        #region Construtor

        public frmSPED_Registro_E240()
        {
            InitializeComponent();
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Write-only; an update never rewrites the parent id, so this matters only for new rows.
        /// </summary>
        public string Se240_se220_id
        {
            set { mySe240_se220_id = value; }
        }

        /// <summary>
        /// Setting this before showing the form opens an existing row; Shown reads it to decide
        /// whether to load.
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Shown is subscribed here, before it fires, so loading an existing row always happens
        /// after Inicializar_Componentes has prepared the ribbon and validator.
        /// </summary>
        private void frmSPED_Registro_E240_Load(object sender, EventArgs e)
        {
            this.Shown += new EventHandler(this.frmSPED_Registro_E240_Shown);
            this.simpleButton_Buscar.Click += new EventHandler(this.simpleButton_Buscar_Click);
            this.barButtonItem_Salvar.ItemClick += new ItemClickEventHandler(this.barButtonItem_Salvar_ItemClick);

            this.Inicializar_Componentes();
        }

        private void frmSPED_Registro_E240_Shown(object sender, EventArgs e)
        {
            // Empty ID means a new record, so the fields stay blank.
            if (!string.IsNullOrWhiteSpace(this.myID))
                this._Carregar();
        }

        private void barButtonItem_Salvar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing is written unless the validator accepts the form.
            if (this.evranoCadastro_Validacao.Executar_Validar_Cadastro(true))
            {
                SQLEdit sql = new SQLEdit();

                // With an ID the existing row is updated by se240_id; without one a new row is
                // added and gets the parent id.
                if (!string.IsNullOrWhiteSpace(this.myID))
                {
                    int id;
                    int.TryParse(this.myID, out id);
                    sql.Edit("SPED_Registro_E240", string.Format("WHERE se240_id = {0}", id), SQLEdit.eType.Update_sem_Cod);
                }
                else
                {
                    sql.AddNew("SPED_Registro_E240", SQLEdit.eType.Update_sem_Cod);
                    sql.Fd("se240_se220_id", this.mySe240_se220_id, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);
                }

                // An empty key is written as the SQL literal NULL rather than as empty text; e.g.
                // after picking a third-party item, se240_fiot_fkey becomes NULL and
                // se240_fiit_fkey gets that item's Pkey.
                if (!string.IsNullOrWhiteSpace(mySe240_fiot_fkey))
                    sql.Fd("se240_fiot_fkey", this.mySe240_fiot_fkey, SQLEdit.eSQLEdit_DataType.Texto);
                else
                    sql.Fd("se240_fiot_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SQL);

                if (!string.IsNullOrWhiteSpace(mySe240_fiit_fkey))
                    sql.Fd("se240_fiit_fkey", this.mySe240_fiit_fkey, SQLEdit.eSQLEdit_DataType.Texto);
                else
                    sql.Fd("se240_fiit_fkey", "NULL", SQLEdit.eSQLEdit_DataType.SQL);

                sql.Fd("se240_valor", this.evranoTextEditNumero_Valor.Valor, SQLEdit.eSQLEdit_DataType.Numero_Inteiro);

                // Must run after every Fd call, since the SQL property read below is built from
                // the fields added so far.
                sql.CreateSQL();

                // A connection is opened for this one statement and closed right after it runs.
                ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Conexao.Executar_Sql(sql.SQL);
                Conexao.Fechar();
                Conexao = null;

                // OK tells the caller a row was written; closing through the ribbon close button
                // leaves DialogResult unset.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// The search dialog returns either own-invoice objects or third-party objects; the own
        /// branch is chosen when nota_Fiscal_Propria is non-null.
        /// </summary>
        private void simpleButton_Buscar_Click(object sender, EventArgs e)
        {
            clsNota_Fiscal_Propria nota_Fiscal_Propria;
            clsNota_Fiscal_Propria_Item notaPropria_item;
            clsNota_Fiscal_Terceiros notaFiscal_Terceiros;
            clsNota_Fiscal_Terceiros_Item notaTerceiros_item;

            // On cancel the else branch clears every display field and both keys, so a following
            // save writes NULL for both links.
            if (Util.Formularios.Exibir_Buscar_Nota_Fiscal(out nota_Fiscal_Propria, out notaPropria_item, out notaFiscal_Terceiros, out notaTerceiros_item))
            {
                ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The header and item are loaded on the same connection, which is closed after
                // either branch finishes.
                if (nota_Fiscal_Propria != null)
                {
                    nota_Fiscal_Propria.Conexao = Conexao;
                    nota_Fiscal_Propria.Carregar();

                    notaPropria_item.Conexao = Conexao;
                    notaPropria_item.Carregar();

                    this.textEdit_Codigo.Text = notaPropria_item.Codigo;
                    // Own item key kept, third-party key cleared, keeping the two links exclusive.
                    this.mySe240_fiot_fkey = notaPropria_item.Pkey;
                    this.mySe240_fiit_fkey = string.Empty;
                    this.textEdit_Descricao.Text = notaPropria_item.Descricao;
                    this.textEdit_Destinatario.Text = nota_Fiscal_Propria.Destinatario.Razao_Social;
                    this.textEdit_Emissao.Text = nota_Fiscal_Propria.Data_Emissao.ToString("dd/MM/yyyy");
                    this.textEdit_Nota_Fiscal.Text = nota_Fiscal_Propria.Numero;
                    // Tag keeps the invoice key next to the displayed invoice number.
                    this.textEdit_Nota_Fiscal.Tag = nota_Fiscal_Propria.Pkey;
                    this.textEdit_Tipo.Text = "Nota Fiscal Própria";
                    this.textEdit_Total.Text = nota_Fiscal_Propria.Total_Nota.ToString();
                }
                else
                {
                    notaFiscal_Terceiros.Conexao = Conexao;
                    notaFiscal_Terceiros.Carregar();

                    notaTerceiros_item.Conexao = Conexao;
                    notaTerceiros_item.Carregar();

                    this.textEdit_Codigo.Text = notaTerceiros_item.Codigo;
                    this.mySe240_fiot_fkey = string.Empty;
                    this.mySe240_fiit_fkey = notaTerceiros_item.Pkey;
                    this.textEdit_Descricao.Text = notaTerceiros_item.Descricao;
                    // A third-party issuer is either a client or a supplier, and the name comes
                    // from whichever one it is.
                    if (notaFiscal_Terceiros.Emitente.Eh_Cliente)
                        this.textEdit_Destinatario.Text = notaFiscal_Terceiros.Emitente.Cliente.Razao_Social;
                    else
                        this.textEdit_Destinatario.Text = notaFiscal_Terceiros.Emitente.Fornecedor.Razao_Social;
                    this.textEdit_Emissao.Text = notaFiscal_Terceiros.Data_Emissao.ToString("dd/MM/yyyy");
                    this.textEdit_Nota_Fiscal.Text = notaFiscal_Terceiros.Numero;
                    this.textEdit_Nota_Fiscal.Tag = notaFiscal_Terceiros.Pkey;
                    this.textEdit_Tipo.Text = "Nota Fiscal Terceiros";
                    this.textEdit_Total.Text = notaFiscal_Terceiros.Total_Nota.ToString();
                }

                Conexao.Fechar();
                Conexao = null;
            }
            else
            {
                this.textEdit_Codigo.Text = string.Empty;
                this.mySe240_fiot_fkey = string.Empty;
                this.mySe240_fiit_fkey = string.Empty;
                this.textEdit_Descricao.Text = string.Empty;
                this.textEdit_Destinatario.Text = string.Empty;
                this.textEdit_Emissao.Text = string.Empty;
                this.textEdit_Nota_Fiscal.Text = string.Empty;
                this.textEdit_Nota_Fiscal.Tag = string.Empty;
                this.textEdit_Tipo.Text = string.Empty;
                this.textEdit_Total.Text = string.Empty;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// The image collections are assigned before the Salvar image indexes, since those indexes
        /// point into them.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Imagens
            this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            //Forms
            this.simpleButton_Buscar.Image = Icones_16.Buscar;

            //Adicionar ItemClick
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Principal.Pages[0]).ItemClick += new ItemClickEventHandler(this.frmSPED_Registro_E240_ItemClick);
            this.barButtonItem_Salvar.ImageIndex = 4;
            this.barButtonItem_Salvar.LargeImageIndex = 4;

            // The validator is bound to this form first; the call after it then runs validation
            // with false.
            this.evranoCadastro_Validacao.Setar_Form_Controlado(this);
            this.evranoCadastro_Validacao.Executar_Validar_Cadastro(false);
        }

        /// <summary>
        /// Handler for the close button made in Inicializar_Componentes; it closes without setting
        /// DialogResult.
        /// </summary>
        private void frmSPED_Registro_E240_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the row for myID through a stored procedure; if no row comes back, the fields stay
        /// as they are and the connection is still closed.
        /// </summary>
        private void _Carregar()
        {
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure stored_Procedure = new Stored_Procedure("sp_EVRANO_frmSPED_Registro_E240_Carregar");
            stored_Procedure.Adicionar_Parametro("@se240_id", SqlDbType.Int, this.myID, false);

            Conexao.Carregar_Stored_Procedure(stored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Carregar);

            if (stored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsNota_Fiscal_Propria_Item nota_Propria_Item;
                clsNota_Fiscal_Terceiros_Item nota_Terceior_Item;

                // A non-empty se240_fiot_fkey picks the own-invoice branch; otherwise
                // se240_fiit_fkey is used. Only the item is loaded by key, and the invoice header
                // is reached through the item.
                if (stored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["se240_fiot_fkey"].ToString() != string.Empty)
                {
                    nota_Propria_Item = new clsNota_Fiscal_Propria_Item(Util.Sessao.Sessao_Atual, Conexao);
                    nota_Propria_Item.Pkey = stored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["se240_fiot_fkey"].ToString();
                    nota_Propria_Item.Carregar();

                    this.textEdit_Codigo.Text = nota_Propria_Item.Codigo;
                    this.mySe240_fiot_fkey = nota_Propria_Item.Pkey;
                    this.mySe240_fiit_fkey = string.Empty;
                    this.textEdit_Descricao.Text = nota_Propria_Item.Descricao;
                    this.textEdit_Destinatario.Text = nota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Razao_Social;
                    this.textEdit_Emissao.Text = nota_Propria_Item.Nota_Fiscal_Propria.Data_Emissao.ToString("dd/MM/yyyy");
                    this.textEdit_Nota_Fiscal.Text = nota_Propria_Item.Nota_Fiscal_Propria.Numero;
                    this.textEdit_Nota_Fiscal.Tag = nota_Propria_Item.Nota_Fiscal_Propria.Pkey;
                    this.textEdit_Tipo.Text = "Nota Fiscal Própria";
                    this.textEdit_Total.Text = nota_Propria_Item.Nota_Fiscal_Propria.Total_Nota.ToString();

                    // The stored value is converted to decimal for the numeric editor, which then
                    // shows it with its mask.
                    this.evranoTextEditNumero_Valor.Valor = Convert.ToDecimal(stored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["se240_valor"]);

                    nota_Propria_Item = null;
                }
                else
                {
                    // The third-party item is created on the same session and connection, and its
                    // invoice header is reached through it.
                    nota_Terceior_Item = new clsNota_Fiscal_Terceiros_Item(Util.Sessao.Sessao_Atual, Conexao);
                    nota_Terceior_Item.Pkey = stored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["se240_fiit_fkey"].ToString();
                    nota_Terceior_Item.Carregar();

                    this.textEdit_Codigo.Text = nota_Terceior_Item.Codigo;
                    this.mySe240_fiot_fkey = string.Empty;
                    this.mySe240_fiit_fkey = nota_Terceior_Item.Pkey;
                    this.textEdit_Descricao.Text = nota_Terceior_Item.Descricao;
                    if (nota_Terceior_Item.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                        this.textEdit_Destinatario.Text = nota_Terceior_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;
                    else
                        this.textEdit_Destinatario.Text = nota_Terceior_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;
                    this.textEdit_Emissao.Text = nota_Terceior_Item.Nota_Fiscal_Terceiros.Data_Emissao.ToString("dd/MM/yyyy");
                    this.textEdit_Nota_Fiscal.Text = nota_Terceior_Item.Nota_Fiscal_Terceiros.Numero;
                    this.textEdit_Nota_Fiscal.Tag = nota_Terceior_Item.Nota_Fiscal_Terceiros.Pkey;
                    this.textEdit_Tipo.Text = "Nota Fiscal Terceiros";
                    this.textEdit_Total.Text = nota_Terceior_Item.Nota_Fiscal_Terceiros.Total_Nota.ToString();

                    this.evranoTextEditNumero_Valor.Valor = Convert.ToDecimal(stored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["se240_valor"]);

                    nota_Terceior_Item = null;
                }
            }

            // Runs on both the found and not-found paths.
            Conexao.Fechar();
            Conexao = null;
        }

        #endregion
    }
}
