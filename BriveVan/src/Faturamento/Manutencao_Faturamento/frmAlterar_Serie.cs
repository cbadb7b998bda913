/*
 * Changes the fiscal series of one invoice or one sales order through a small modal form. The
 * caller first calls a Carregar overload, which loads the record into myNota or myPedido, fills
 * the series combo with the branch's series and positions it on the current series. The combo's
 * change handler then shows the model of whichever series is selected. Salvar is registered as the
 * save action: it reloads the chosen series, checks an invoice's items against the series model,
 * and updates the loaded record's series column. Each step opens its own connection and closes it
 * in a finally block, so no connection is held between calls.
 */
using System;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Dialog that changes the fiscal series of one invoice or one sales order. Call a Carregar
    /// overload before showing it; Salvar writes only to the record that Carregar loaded.
    /// </summary>
    public class frmAlterar_Serie : XtraForm
    {

        /// <summary>
        /// Set by Carregar from an order ID. Salvar uses it only when myNota is null.
        /// </summary>
        private clsPedido_Venda myPedido;
        /// <summary>
        /// Set by Carregar from an invoice ID and assigned before the status check, so it stays set
        /// even when Carregar returns false. Salvar checks it before myPedido and runs the item
        /// checks only when it is set.
        /// </summary>
        private clsNota_Fiscal_Propria myNota;

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private ComboBoxEdit comboBoxEdit_Serie;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private TextEdit textEdit_Modelo;
        private LayoutControlItem layoutControlItem2;
        private TextEdit textEdit_Destinatario;
        private TextEdit textEdit_Documento;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;

        #region Construtores

        public frmAlterar_Serie()
        {
            // Must run first, because Inicializar_Componentes and the handler below use controls
            // that are created here.
            InitializeComponent();
            Inicializar_Componentes();

            // Each change of selection loads the chosen series on its own connection, to show its
            // model. This handler is attached before Carregar runs, so positioning the combo
            // during loading can also fill the model box.
            comboBoxEdit_Serie.EditValueChanged += (s, e) =>
            {
                // The handler loads a series only when an item is selected. A combo with no
                // selection leaves the model box as it is.
                if (comboBoxEdit_Serie.SelectedIndex == -1)
                    return;

                ConexaoSqlClient myConexao = null;
                try
                {
                    myConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    clsSerie_Fiscal mySerie = new clsSerie_Fiscal(Sessao.Sessao_Atual, myConexao);

                    
                    // The selected item's Chave is taken as the series ID. It must be set before
                    // Carregar so the right series is loaded.
                    mySerie.ID = comboBoxEdit_Serie.CALTARIX_Pegar_Item().Chave;
                    mySerie.Carregar();

                    // For example, a model with ID 3 and name Modelo shows as "3 - Modelo".
                    textEdit_Modelo.Text = mySerie.Modelo.ID + " - " + mySerie.Modelo.Nome;
                }
                catch (Exception ex)
                {
                    // Errors here are reported without an owner form, unlike Carregar_Series,
                    // which passes this.
                    Erros.Processar_Erro(ex, null);
                }
                finally
                {
                    // The connection is closed only if it actually opened. A failed constructor
                    // leaves it null.
                    if (myConexao != null &&
                        myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myConexao.Fechar();
                    }
                }
            };

        }

        #endregion

        #region Classses Privadas

        private void Inicializar_Componentes()
        {
            // Registers Salvar as the save action, which is the only way Salvar is reached in this
            // class.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            // The three boxes are read-only, so tabbing skips them and stays on the series combo.
            textEdit_Documento.TabStop = false;
            textEdit_Destinatario.TabStop = false;
            textEdit_Modelo.TabStop = false;
        }

        /// <summary>
        /// Loads the series of the given branch into the combo, passing "&lt;NÃO DEFINIDO&gt;" as
        /// the text argument. Carregar calls it before positioning the combo, because positioning
        /// needs the items to be present.
        /// </summary>
        private void Carregar_Series(clsFilial filial)
        {
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Logon.String_Conexao);

                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(myConexao, filial, false, "<NÃO DEFINIDO>");
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (myConexao != null &&
                    myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. For example,
        /// O'Brien becomes O''Brien.
        /// </summary>
        private static string Escapar_Sql(object valor)
        {
            // Convert.ToString turns a null value into an empty string instead of throwing.
            return Convert.ToString(valor).Replace("'", "''");
        }

        #endregion

        #region Implementações Públicas

        public bool Carregar(clsPedido_Venda pedido)
        {
            // int.MinValue marks the invoice ID as not given, so only the order branch runs.
            return Carregar(int.MinValue, pedido.ID);
        }

        public bool Carregar(clsNota_Fiscal_Propria nota)
        {
            // int.MinValue marks the order ID as not given, so only the invoice branch runs.
            return Carregar(nota.ID, int.MinValue);
        }

        /// <summary>
        /// int.MinValue means "not given". If an invoice ID is given, it wins over the order ID. If
        /// neither is given, the method returns true with nothing loaded.
        /// </summary>
        private bool Carregar(int iFiou_ID, int iSelo_ID)
        {
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // The invoice branch is tested first. This is how an invoice ID wins when both IDs
                // are given.
                if (iFiou_ID != int.MinValue)
                {
                    myNota = new clsNota_Fiscal_Propria(Sessao.Sessao_Atual, myConexao);
                    myNota.ID = iFiou_ID;
                    myNota.Carregar();

                    // Only invoices not yet printed (Aguardando_Impressao) may change series.
                    // Returning false tells the caller not to show the dialog.
                    if (myNota.Situacao != clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao)
                    {
                        // Stops the wait indicator before the warning is shown.
                        Trabalho.Descansar();
                        Mensagem.Exibir_Aviso("A situação atual do documento não permite que sua série seja alterada.");
                        return false;
                    }

                    // The series list depends on the record's branch, so it can only be filled
                    // after the record has loaded.
                    Carregar_Series(myNota.Filial);

                    // Positioning on the stored series can change the edit value, which runs the
                    // handler and fills the model box.
                    comboBoxEdit_Serie.CALTARIX_Posicionar_Item(myNota.Serie_Fiscal_ID, -1);

                    textEdit_Documento.Text = myNota.Numero;
                    // Invoices show the recipient's Razao_Social, while orders show the customer's
                    // Fantasia.
                    textEdit_Destinatario.Text = myNota.Destinatario.Razao_Social;
                }
                else if (iSelo_ID != int.MinValue)
                {
                    myPedido = new clsPedido_Venda(Sessao.Sessao_Atual, myConexao);
                    myPedido.ID = iSelo_ID;
                    myPedido.Carregar();

                    Carregar_Series(myPedido.Filial);

                    comboBoxEdit_Serie.CALTARIX_Posicionar_Item(myPedido.Serie_Fiscal_ID, -1);

                    textEdit_Documento.Text = myPedido.Numero;
                    textEdit_Destinatario.Text = myPedido.Cliente.Fantasia;
                }

                // Also reached when neither ID is given, in which case no field or control has
                // been filled.
                return true;
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
                // A load error returns false, so the caller does not show a half-filled dialog.
                return false;
            }
            finally
            {
                // The finally block also runs on the early return false after the status warning,
                // so the connection is closed there too.
                if (myConexao != null &&
                    myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }
        }
        #endregion

        #region Temporários
        private void Salvar()
        {
            // With no series selected, nothing is saved and the dialog stays open.
            if (comboBoxEdit_Serie.SelectedIndex == -1)
                return;

            // Paired with Descansar in the finally block, so the wait indicator stops on every
            // exit path.
            Trabalho.Iniciar(true);

            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Logon.String_Conexao);
                clsSerie_Fiscal mySerie = new clsSerie_Fiscal(Sessao.Sessao_Atual, myConexao);


                mySerie.ID = comboBoxEdit_Serie.CALTARIX_Pegar_Item().Chave;
                // The series is loaded again here because the change handler keeps no reference to
                // the one it loaded.
                mySerie.Carregar();

                // Item checks apply only to invoices. Sales orders change series without them, and
                // models other than these four are not checked.
                if(myNota != null)
                {
                    // An NFSE series is refused if any item is a product (prod_service = 0).
                    if (mySerie.Modelo.Sigla == "NFSE")
                    {
                        // Counts the invoice's items whose product has prod_service = 0. For
                        // example, an invoice with two products and one service gives 2, so the
                        // NFSE series is refused.
                        var iTemProdutos = Convert.ToInt32(myConexao.Pegar_Campo("SELECT COUNT(0) FROM Fiscal_Document_Out_Item " +
                                                                                 "INNER JOIN Product ON fiot_prod_fkey = prod_pkey " +
                                                                                 "WHERE fiot_fiou_fkey = '" + Escapar_Sql(myNota.Pkey) + "' " +
                                                                                 "AND prod_service = 0", null));

                        if(iTemProdutos > 0)
                        {
                            // On refusal the method returns before any update, and the dialog
                            // stays open so another series can be picked.
                            Trabalho.Descansar();
                            Mensagem.Exibir_Aviso("Não é possível atribuir uma série de NFS-e a um documento que possui produtos.");
                            return;
                        }
                    }
                    else if(mySerie.Modelo.Sigla == "59" || mySerie.Modelo.Sigla == "55" || mySerie.Modelo.Sigla == "65")
                    {
                        // The mirror check counts service items (prod_service = 1). For example,
                        // an invoice with one service and three products gives 1, so the series is
                        // refused.
                        var iTemServicos = Convert.ToInt32(myConexao.Pegar_Campo("SELECT COUNT(0) FROM Fiscal_Document_Out_Item " +
                                                                                 "INNER JOIN Product ON fiot_prod_fkey = prod_pkey " +
                                                                                 "WHERE fiot_fiou_fkey = '" + Escapar_Sql(myNota.Pkey) + "' " +
                                                                                 "AND prod_service = 1", null));

                        if (iTemServicos > 0)
                        {
                            Trabalho.Descansar();
                            Mensagem.Exibir_Aviso("Não é possível atribuir esta série e a um documento que possui serviços.");
                            return;
                        }
                    }
                }
                

                // myNota is tested first, so an invoice takes precedence if both fields are set.
                if (myNota != null)
                {
                    SQLEdit updSql = new SQLEdit();
                    updSql.Edit("Fiscal_Document_Out", "WHERE fiou_pkey = '" + Escapar_Sql(myNota.Pkey) + "'", SQLEdit.eType.Alterar);
                    updSql.Fd("fiou_seri", mySerie.ID, SQLEdit.eSQLEdit_DataType.CALTARIXType_Integer);
                    updSql.CreateSQL();
                    // The series update runs before the model 65 update below, and both use the
                    // same connection.
                    myConexao.Executar_Sql(updSql.SQL);

                    //CONSUMIDOR S/E RAMO ATIVIDE TAB 22
                    if (mySerie.Modelo.Sigla == "65")
                    {
                        // Runs only for model 65 and only after fiou_seri has already changed. If
                        // it fails, the catch reports the error and DialogResult is not set to OK.
                        updSql = new SQLEdit();
                        updSql.Edit("Fiscal_Document_Out_Ex", "WHERE fiex_fiou_fkey = '" + Escapar_Sql(myNota.Pkey) + "'", SQLEdit.eType.Alterar);
                        updSql.Fd("fiex_nfe_indFinal", true, SQLEdit.eSQLEdit_DataType.CALTARIXType_Boolean);
                        updSql.Fd("fiex_nfe_indPres", "1"); //Presencial
                        updSql.CreateSQL();
                        myConexao.Executar_Sql(updSql.SQL);
                    }
                }
                else if (myPedido != null)
                {
                    // Sales orders get only the series update, with no item checks and no extra
                    // updates.
                    SQLEdit updSql = new SQLEdit();
                    updSql.Edit("Sell_Order", "WHERE selo_pkey = '" + Escapar_Sql(myPedido.Pkey) + "'", SQLEdit.eType.Alterar);
                    updSql.Fd("selo_seri", mySerie.ID, SQLEdit.eSQLEdit_DataType.CALTARIXType_Integer);
                    updSql.CreateSQL();
                    myConexao.Executar_Sql(updSql.SQL);
                }

                // OK is set only after the updates have run, so the caller can treat OK as "series
                // changed".
                DialogResult = DialogResult.OK;
                // Close runs after DialogResult is set, so ShowDialog returns OK to the caller.
                Close();
            }
            catch (Exception ex)
            {
                // On any error the dialog stays open with DialogResult unchanged, so the user can
                // retry or cancel.
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (myConexao != null &&
                              myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
                // Also runs after the refusal paths, which have already called Descansar once.
                Trabalho.Descansar();
            }
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the document number and recipient on the top row, the series combo in the
        /// middle and the model box at the bottom. The three text boxes are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.Root = new LayoutControlGroup();
            this.comboBoxEdit_Serie = new ComboBoxEdit();
            this.layoutControlItem1 = new LayoutControlItem();
            this.textEdit_Modelo = new TextEdit();
            this.layoutControlItem2 = new LayoutControlItem();
            this.textEdit_Documento = new TextEdit();
            this.layoutControlItem3 = new LayoutControlItem();
            this.textEdit_Destinatario = new TextEdit();
            this.layoutControlItem4 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Destinatario);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.textEdit_Modelo);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(626, 86);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
            this.Root.Size = new System.Drawing.Size(626, 86);
            this.Root.TextVisible = false;
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(82, 36);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(532, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl1;
            this.comboBoxEdit_Serie.TabIndex = 133;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(606, 24);
            this.layoutControlItem1.Text = "Série:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(58, 13);
            // 
            // textEdit_Modelo
            // 
            this.textEdit_Modelo.Location = new System.Drawing.Point(82, 60);
            this.textEdit_Modelo.Name = "textEdit_Modelo";
            this.textEdit_Modelo.Properties.ReadOnly = true;
            this.textEdit_Modelo.Size = new System.Drawing.Size(532, 20);
            this.textEdit_Modelo.StyleController = this.layoutControl1;
            this.textEdit_Modelo.TabIndex = 139;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Modelo;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(606, 28);
            this.layoutControlItem2.Text = "Modelo:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(58, 13);
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(82, 12);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(104, 20);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 140;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Documento;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(178, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(178, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(178, 24);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Documento:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(58, 13);
            // 
            // textEdit_Destinatario
            // 
            this.textEdit_Destinatario.Location = new System.Drawing.Point(190, 12);
            this.textEdit_Destinatario.Name = "textEdit_Destinatario";
            this.textEdit_Destinatario.Properties.ReadOnly = true;
            this.textEdit_Destinatario.Size = new System.Drawing.Size(424, 20);
            this.textEdit_Destinatario.StyleController = this.layoutControl1;
            this.textEdit_Destinatario.TabIndex = 141;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Destinatario;
            this.layoutControlItem4.Location = new System.Drawing.Point(178, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem4.TextVisible = false;
            // 
            // frmAlterar_Serie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 86);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmAlterar_Serie";
            this.Text = "Alterar Série Fiscal";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destinatario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
