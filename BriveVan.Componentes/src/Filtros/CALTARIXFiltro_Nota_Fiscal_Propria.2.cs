/*
 * Picks one outgoing fiscal note by series and number and shows its issue date and recipient. It
 * is filled three ways: CALTARIX_Carregar by ID or Pkey through clsNota_Fiscal_Propria, Enter in
 * the number box through a query on Fiscal_Document_Out, and the Buscar button through a search
 * form. The found note is exposed as CALTARIX_Fiou_ID and CALTARIX_Fiou_Pkey, with int.MinValue
 * and empty meaning none. Editing the series or number clears the held note, except while
 * myCarregando is true, which the fills set so their own text changes don't undo them.
 * CALTARIX_Carregar_Series must run before the user can edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXFormularios;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Nota_Fiscal_Propria : XtraUserControl
    {
        private const string cntNota_Nao_Encontrada = "Nota fiscal própria não encontrada.";

        /// <summary>
        /// Fixed height; the Resize handler restores it, so the control only changes width.
        /// </summary>
        private const int cntHeight = 36;

        #region Controles
        private LabelControl labelControl1;
        private TextEdit textEdit_Numero;
        private LabelControl labelControl2;
        private TextEdit textEdit_Emissao;
        private TextEdit textEdit_Destinatario;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private SimpleButton simpleButton_Buscar;
        private ComboBoxEdit comboBoxEdit_Serie;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Atributos
        /// <summary>
        /// The branch whose series fill the combo; null uses the series overload with no branch. It
        /// is also handed to the search form.
        /// </summary>
        private clsFilial myFilial = null;

        private bool myCarregando = false;
        #endregion

        #region Propriedades
        /// <summary>
        /// int.MinValue, together with an empty Pkey, means no note is held; _CALTARIX_Limpar tests
        /// both.
        /// </summary>
        public int CALTARIX_Fiou_ID { get; private set; } = int.MinValue;
        public string CALTARIX_Fiou_Pkey { get; private set; } = string.Empty;
        #endregion

        #region Construtor
        public CALTARIXFiltro_Nota_Fiscal_Propria()
        {
            InitializeComponent();
            Inicializar_Componentes();

            #region Form Events
            this.Resize += ((s, e) =>
            {
                this.Size = new System.Drawing.Size(this.Size.Width, cntHeight);
            });
            #endregion

            #region textEdit_Numero
            textEdit_Numero.TextChanged += ((s, e) =>
            {
                // Any typing drops the held note but keeps the typed text.
                _CALTARIX_Limpar(false);
            });
            textEdit_Numero.KeyDown += ((s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    // Normalises the number before the query, so the query and the box use the
                    // same text.
                    Ajustar_Numero();

                    // The Chave of the selected series item is compared with fiou_seri.
                    Localizar_Nota(BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Serie).Chave, textEdit_Numero.Text);
                }
            });
            // Leaving the box normalises it too, so the shown number looks the same with or
            // without Enter.
            textEdit_Numero.LostFocus += ((s, e) => Ajustar_Numero());
            #endregion

            #region comboBoxEdit_Serie
            comboBoxEdit_Serie.SelectedIndexChanged += ((s, e) =>
            {
                // When a note is held, a series change also clears the number, unlike typing.
                _CALTARIX_Limpar(true);
            });
            #endregion

            #region simpleButton_Buscar
            simpleButton_Buscar.Click += ((s, e) =>
            {
                List<clsNota_Fiscal_Propria> list;

                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios openForm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                if (openForm.CALTARIX_Exibir_Buscar_Notas_Fiscais_Proprias(out list, myFilial, false))
                {
                    // The flag stops the series reload and the text changes inside
                    // _CALTARIX_Carregar_NF from clearing the note being shown. Only the first
                    // returned note is used.
                    myCarregando = true;
                    _CALTARIX_Carregar_NF(list[0]);
                    myCarregando = false;
                }
            });
            #endregion
        }

        private void Inicializar_Componentes()
        {
            this.Size = new System.Drawing.Size(this.Size.Width, cntHeight);

            //Serie fiscal
            this.comboBoxEdit_Serie.TabIndex = 0;
            // Series and number stay read-only, and Buscar stays disabled, until
            // CALTARIX_Carregar_Series selects a series.
            this.comboBoxEdit_Serie.ReadOnly = true;

            //Numero
            this.textEdit_Numero.TabIndex = 1;
            this.textEdit_Numero.Text = string.Empty;
            this.textEdit_Numero.ReadOnly = true;
            // Ten characters, the same width Ajustar_Numero pads to.
            textEdit_Numero.Properties.MaxLength = 10;

            //Emissão
            this.textEdit_Emissao.Text = string.Empty;
            this.textEdit_Emissao.ReadOnly = true;
            this.textEdit_Emissao.TabStop = false;

            //Destinatário
            this.textEdit_Destinatario.Text = string.Empty;
            this.textEdit_Destinatario.ReadOnly = true;
            this.textEdit_Destinatario.TabStop = false;

            //Buscar
            this.simpleButton_Buscar.Enabled = false;
            this.simpleButton_Buscar.TabIndex = 2;
        }
        #endregion

        #region Métodos Públicos
        public void CALTARIX_Carregar_Series(BriveVan.Objetos.clsFilial filial_especifica = null)
        {
            this.myFilial = filial_especifica;

            // Cleared first so that repeated calls, one per loaded note, don't add items.
            comboBoxEdit_Serie.Properties.Items.Clear();

            ConexaoSqlClient con = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            if (myFilial != null)
                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(con, myFilial, false, "<NÃO DEFINIDO>");
            else
                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(con, false, "<NÃO DEFINIDO>");

            if (comboBoxEdit_Serie.Properties.Items.Count > 0)
                comboBoxEdit_Serie.SelectedIndex = 0;
            con.Fechar();

            // With no series selected nothing is unlocked; an earlier unlock is not undone here.
            if (comboBoxEdit_Serie.SelectedIndex != -1)
            {
                simpleButton_Buscar.Enabled = true;
                comboBoxEdit_Serie.ReadOnly = false;
                textEdit_Numero.ReadOnly = false;
                textEdit_Numero.Focus();
            }
        }
        public void CALTARIX_Carregar(int Fiou_ID, bool Somente_Leitura)
        {
            // The ID overload sends an empty Pkey and the Pkey overload sends int.MinValue as the
            // ID. Both pass show_msg false, so an unknown note just clears the control.
            _CALTARIX_Carregar(Fiou_ID, string.Empty, false, Somente_Leitura);
        }
        public void CALTARIX_Carregar(string Fiou_Pkey, bool Somente_Leitura)
        {
            _CALTARIX_Carregar(int.MinValue, Fiou_Pkey, false, Somente_Leitura);
        }
        private void _CALTARIX_Carregar(int Fiou_ID, string Fiou_Pkey, bool show_msg, bool Somente_Leitura)
        {
            // Held for the whole load, so the series reload and the text changes don't clear what
            // is being filled.
            myCarregando = true;
            ConexaoSqlClient con = null;
            try
            {
                con = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                clsNota_Fiscal_Propria NF = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual, con);
                NF.ID = Fiou_ID;
                NF.Pkey = Fiou_Pkey;

                if (NF.Carregar())
                {
                    _CALTARIX_Carregar_NF(NF);
                }
                else
                {
                    // Dropped first because _CALTARIX_Limpar returns at once while the flag is
                    // set.
                    myCarregando = false;
                    _CALTARIX_Limpar();
                    if (show_msg) GlobalUtil.Mensagem.Exibir_Aviso(cntNota_Nao_Encontrada);
                }
            }
            catch (Exception ex)
            { GlobalUtil.Erros.Processar_Erro(ex); }
            finally
            {
                if (con != null && con.Estado_Conexao == ConnectionState.Open) con.Fechar();
            }
            // Applied whether the note was found, missing or failed; false leaves editability as
            // CALTARIX_Carregar_Series left it.
            if (Somente_Leitura)
            {
                this.simpleButton_Buscar.Enabled = false;
                this.comboBoxEdit_Serie.ReadOnly = true;
                this.textEdit_Numero.ReadOnly = true;
            }
            // Reached even after an error, since the catch handles it and does not rethrow.
            myCarregando = false;
        }
        private void _CALTARIX_Carregar_NF(clsNota_Fiscal_Propria nf)
        {
            // Reloads the series for the note's branch, which clears the combo, so positioning on
            // the note's series must come after it.
            CALTARIX_Carregar_Series(nf.Filial);
            comboBoxEdit_Serie.CALTARIX_Posicionar_Item(nf.Serie_Fiscal_ID);

            CALTARIX_Fiou_ID = nf.ID;
            CALTARIX_Fiou_Pkey = nf.Pkey;
            // Setting the text fires TextChanged; only the caller's myCarregando flag keeps that
            // from clearing the ID just set above.
            textEdit_Numero.Text = nf.Numero;
            // A fixed pattern, the same one Localizar_Nota uses, so the box does not follow the
            // machine's culture.
            textEdit_Emissao.Text = nf.Data_Emissao.ToString("yyyy-MM-dd");
            textEdit_Destinatario.Text = nf.Destinatario.Razao_Social;
        }
        private void Ajustar_Numero()
        {
            textEdit_Numero.Text = textEdit_Numero.Text.Trim();
            // Pads only when the trimmed text is not blank and CALTARIX_Pegar_Numeros returns it
            // unchanged; any other text is left as typed.
            if (!textEdit_Numero.Text.IsNullOrWhiteSpace() && textEdit_Numero.Text.CALTARIX_Pegar_Numeros() == textEdit_Numero.Text)
            {
                textEdit_Numero.Text = textEdit_Numero.Text.CALTARIX_Preencher_Zeros(10);
            }
        }
        /// <summary>
        /// Limpa o filtro e seta o item atual para nulo.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            _CALTARIX_Limpar(true);
        }
        private void _CALTARIX_Limpar(bool limpar_numero = true)
        {
            if (myCarregando) return;
            // Nothing happens unless a note is held, so text typed with no note loaded is never
            // erased.
            if (CALTARIX_Fiou_ID != int.MinValue || !CALTARIX_Fiou_Pkey.IsNullOrWhiteSpace())
            {
                CALTARIX_Fiou_ID = int.MinValue;
                CALTARIX_Fiou_Pkey = string.Empty;

                // False keeps the number the user is typing.
                if (limpar_numero) this.textEdit_Numero.Text = string.Empty;
                this.textEdit_Emissao.Text = string.Empty;
                this.textEdit_Destinatario.Text = string.Empty;
            }
        }
        #endregion

        #region Métodos Privados
        private void Localizar_Nota(string sSeri_Pkey, string sFiou_Docu_Numb)
        {
            myCarregando = true;

            ConexaoSqlClient con = null;
            try
            {
                con = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                System.Text.StringBuilder sSQL = new System.Text.StringBuilder();

                sSQL.AppendLine("SELECT fiou_id, fiou_pkey, fiou_cust_desc, fiou_date");
                sSQL.AppendLine("FROM Fiscal_Document_Out");
                sSQL.AppendLine("WHERE");
                // Both values go through Escapar_Sql, which doubles single quotes so each value
                // stays inside its quoted literal.
                sSQL.AppendLine("    fiou_seri = '" + Escapar_Sql(sSeri_Pkey) + "'");
                sSQL.AppendLine("    AND fiou_docu_numb = '" + Escapar_Sql(sFiou_Docu_Numb) + "'");
                var ds = con.Carregar_DataSet(sSQL.ToString());

                // When several rows match, the first is taken.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    var row = ds.Tables[0].Rows[0];
                    // Only the held note, date and recipient change; series and number stay as
                    // typed.
                    CALTARIX_Fiou_ID = Convert.ToInt32(row["fiou_id"]);
                    CALTARIX_Fiou_Pkey = row["fiou_pkey"].ToString();
                    this.textEdit_Emissao.Text = Convert.ToDateTime(row["fiou_date"]).ToString("yyyy-MM-dd");
                    this.textEdit_Destinatario.Text = row["fiou_cust_desc"].ToString().Trim();
                }
                else
                {
                    // Not found: shows a warning and selects the number so it can be retyped.
                    GlobalUtil.Mensagem.Exibir_Aviso(cntNota_Nao_Encontrada);
                    this.textEdit_Numero.SelectAll();
                    this.textEdit_Numero.Focus();
                }
            }
            catch (Exception ex)
            { GlobalUtil.Erros.Processar_Erro(ex); }
            finally
            {
                if (con != null && con.Estado_Conexao == ConnectionState.Open) con.Fechar();
            }

            myCarregando = false;
        }
        private static string Escapar_Sql(string valor)
        {
            // Null becomes empty and each ' becomes ''; for example, a'b becomes a''b.
            return (valor ?? string.Empty).Replace("'", "''");
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab order, the placeholder texts such as "0000000000" and "dd/MM/yyyy", and the
        /// read-only states set here are overridden by Inicializar_Componentes, which the
        /// constructor calls right after.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Nota_Fiscal_Propria));
            this.labelControl1 = new LabelControl();
            this.textEdit_Numero = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.textEdit_Emissao = new TextEdit();
            this.textEdit_Destinatario = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.simpleButton_Buscar = new SimpleButton();
            this.comboBoxEdit_Serie = new ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Série:";
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.EditValue = "0000000000";
            this.textEdit_Numero.Location = new System.Drawing.Point(137, 15);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Numero.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Numero.Size = new System.Drawing.Size(86, 20);
            this.textEdit_Numero.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(138, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(41, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Número:";
            // 
            // textEdit_Emissao
            // 
            this.textEdit_Emissao.EditValue = "dd/MM/yyyy";
            this.textEdit_Emissao.Location = new System.Drawing.Point(226, 15);
            this.textEdit_Emissao.Name = "textEdit_Emissao";
            this.textEdit_Emissao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Emissao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Emissao.Size = new System.Drawing.Size(86, 20);
            this.textEdit_Emissao.TabIndex = 4;
            // 
            // textEdit_Destinatario
            // 
            this.textEdit_Destinatario.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.textEdit_Destinatario.Location = new System.Drawing.Point(315, 15);
            this.textEdit_Destinatario.Name = "textEdit_Destinatario";
            this.textEdit_Destinatario.Size = new System.Drawing.Size(262, 20);
            this.textEdit_Destinatario.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(228, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Emissão:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(316, 0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(62, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Destinatário:";
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.Dock = DockStyle.Right;
            this.simpleButton_Buscar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar.ImageOptions.SvgImage")));
            this.simpleButton_Buscar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Buscar.Location = new System.Drawing.Point(580, 0);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(87, cntHeight);
            this.simpleButton_Buscar.TabIndex = 8;
            this.simpleButton_Buscar.Text = "Buscar";
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(0, 15);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(134, 20);
            this.comboBoxEdit_Serie.TabIndex = 9;
            // 
            // CALTARIXFiltro_Nota_Fiscal_Propria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Serie);
            this.Controls.Add(this.simpleButton_Buscar);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textEdit_Destinatario);
            this.Controls.Add(this.textEdit_Emissao);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEdit_Numero);
            this.Controls.Add(this.labelControl1);
            this.Name = "CALTARIXFiltro_Nota_Fiscal_Propria";
            this.Size = new System.Drawing.Size(667, cntHeight);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
