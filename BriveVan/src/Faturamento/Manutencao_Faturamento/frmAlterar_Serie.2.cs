/*
 * Lets the user change the fiscal series of either an own-issued fiscal note or a sales order. The
 * caller uses one of the public Carregar overloads, which both go through the private Carregar to
 * load the document, fill the series combo from the document's Filial, and position it on the
 * series already stored. Changing the combo reloads that series to show its model. Salvar, bound
 * to the save button, reloads the chosen series, applies model rules for notes, writes the new
 * series with an UPDATE and closes with DialogResult.OK. Each step opens its own connection and
 * closes it in finally.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using Util;

namespace BriveVan.Faturamento.Manutencao_Faturamento {

    public partial class frmAlterar_Serie : XtraForm {

        /// <summary>
        /// Set by Carregar for a sales order. Salvar checks myNota first, so this is used only
        /// while myNota is null.
        /// </summary>
        private clsPedido_Venda myPedido;
        /// <summary>
        /// Set as soon as a note ID is given, before its situation is checked.
        /// </summary>
        private clsNota_Fiscal_Propria myNota;

        /// <summary>
        /// Construtor.
        /// </summary>
        public frmAlterar_Serie() {
            
            this.InitializeComponent();

            Inicializar_Componentes();

            // Runs on each change of the combo's value. With no selection (-1) nothing is looked
            // up and the Modelo text keeps its previous content.
            comboBoxEdit_Serie.EditValueChanged += delegate {

                if (comboBoxEdit_Serie.SelectedIndex == -1)
                    return;

                ConexaoSqlClient oCon = null;

                try {

                    oCon = new ConexaoSqlClient(Logon.String_Conexao);

                    var oSerie = new clsSerie_Fiscal(Sessao.Sessao_Atual, oCon);
                    // The Chave of the picked item is used as the series ID.
                    oSerie.ID = comboBoxEdit_Serie.CALTARIX_Pegar_Item().Chave;
                    oSerie.Carregar();

                    textEdit_Modelo.Text = oSerie.Modelo.ID + " - " + oSerie.Modelo.Nome;

                } catch(Exception ex) {
                    // Errors are processed without passing the form, unlike in Carregar_Series.
                    Erros.Processar_Erro(ex);
                } finally {

                    if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                        oCon.Fechar();

                }

            };
        }

        /// <summary>
        /// CONFIGURAÇÕES DE INICIALIZAÇÃO LOCAIS DE CADA COMPONENTE
        /// </summary>
        private void Inicializar_Componentes() {
            
            // Sets up the Save/Cancel buttons with Salvar as the save action.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar_Cancelar, Salvar, false);

            // These fields are read-only, so they are taken out of the tab order and Tab moves to
            // the series combo.
            textEdit_Documento.TabStop = false;
            textEdit_Destinatario.TabStop = false;
            textEdit_Modelo.TabStop = false;

        }

        /// <summary>
        /// Preenche o combobox de séries da filial informada.
        /// </summary>
        /// <param name="oFilial">Filial para ter suas séries preenchidas.</param>
        private void Carregar_Series(clsFilial oFilial) {
            
            ConexaoSqlClient oCon = null;

            try {
                oCon = new ConexaoSqlClient(Logon.String_Conexao);
                // Fills the combo with the fiscal series of oFilial, using the connection opened
                // just above.
                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(oCon, oFilial, false, "<NÃO DEFINIDO>");
                // Returning inside try still runs finally, so the connection is closed on success
                // as well.
                return;
            } catch (Exception ex) {
                Erros.Processar_Erro(ex, this);
            } finally {
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                    oCon.Fechar();
            }
        }

        /// <summary>
        /// Carrega o frmAlterar_Serie.
        /// </summary>
        /// <param name="pedido">Propriedade IPK com chave pkey do Objeto.</param>
        public Boolean Carregar(clsPedido_Venda pedido) {
            
            // Int32.MinValue marks the note ID as absent, so the private overload takes the order
            // branch.
            return Carregar(Int32.MinValue, pedido.ID);
        }

        /// <summary>
        /// Carrega o frmAlterar_Serie.
        /// </summary>
        /// <param name="nota">Propriedade IPK com chave pkey do Objeto.</param>
        public Boolean Carregar(clsNota_Fiscal_Propria nota) {

            // Int32.MinValue marks the order ID as absent, so the note branch runs.
            return Carregar(nota.ID, Int32.MinValue);
        }

        /// <summary>
        /// Carrega o frmAlterar_Serie.
        /// </summary>
        /// <param name="iFiou_ID">ID da nota fiscal própria, ou Int32.MinValue.</param>
        /// <param name="iSelo_ID">ID do pedido de venda, ou Int32.MinValue.</param>
        private Boolean Carregar(Int32 iFiou_ID, Int32 iSelo_ID) {
            
            ConexaoSqlClient oCon = null;

            try {

                oCon = new ConexaoSqlClient(Logon.String_Conexao);

                // The note ID is tested first, so if both IDs are given only the note is loaded.
                // If both are Int32.MinValue nothing is loaded, yet true is still returned.
                if (iFiou_ID != Int32.MinValue) {

                    myNota = new clsNota_Fiscal_Propria(Sessao.Sessao_Atual, oCon);
                    myNota.ID = iFiou_ID;
                    myNota.Carregar();

                    // Only a pending note may change series. Any other situation shows a warning
                    // and returns false. Descansar is called before the message, as in Salvar's
                    // early returns.
                    if (myNota.Situacao != clsNota_Fiscal_Propria.eNota_Propria_Situacao.ENFS_ST_PENDENTE) {
                        Trabalho.Descansar();
                        Mensagem.Exibir_Aviso("A situação atual do documento não permite que sua série seja alterada.");
                        return false;
                    }

                    // The series list must be filled before positioning, otherwise the stored
                    // Serie_Fiscal_ID has no item to match.
                    Carregar_Series(myNota.Filial);
                    comboBoxEdit_Serie.CALTARIX_Posicionar_Item(myNota.Serie_Fiscal_ID);
                    textEdit_Documento.Text = myNota.Numero;
                    textEdit_Destinatario.Text = myNota.Destinatario.Razao_Social;

                } else if (iSelo_ID != Int32.MinValue) {

                    // Orders go through no situation check before their series is shown.
                    myPedido = new clsPedido_Venda(Sessao.Sessao_Atual, oCon);
                    myPedido.ID = iSelo_ID;
                    myPedido.Carregar();

                    Carregar_Series(myPedido.Filial);
                    comboBoxEdit_Serie.CALTARIX_Posicionar_Item(myPedido.Serie_Fiscal_ID);
                    textEdit_Documento.Text = myPedido.Numero;
                    // The name shown for an order is the client's Fantasia; for a note it is the
                    // recipient's Razao_Social.
                    textEdit_Destinatario.Text = myPedido.Cliente.Fantasia;

                    
                }

                return true;

            } catch (Exception ex) {
                // Any load failure is reported and returns false.
                Erros.Processar_Erro(ex);
                return false;
            } finally {
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                    oCon.Fechar();
            }
        }

        /// <summary>
        /// Escapa um valor para uso em literal de texto SQL.
        /// </summary>
        private static String Sql_Texto(Object valor) {
            // Doubles single quotes so the value stays inside a quoted SQL literal, e.g. O'Brien
            // becomes O''Brien.
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Grava a série selecionada no documento carregado.
        /// </summary>
        private void Salvar() {

            // With no series selected nothing is saved and the form stays open.
            if (comboBoxEdit_Serie.SelectedIndex == -1)
                return;

            Trabalho.Iniciar(true);
            ConexaoSqlClient oCon = null;

            try {
                
                oCon = new ConexaoSqlClient(Logon.String_Conexao);

                var oSerie = new clsSerie_Fiscal(Sessao.Sessao_Atual, oCon);
                oSerie.ID = comboBoxEdit_Serie.CALTARIX_Pegar_Item().Chave;
                // The series is reloaded here rather than reused from the combo handler, so the
                // rules below test its current model.
                oSerie.Carregar();

                //Regras para alteração da série em uma nota.
                if(myNota != null) {

                    //Não pode atribuir séries específicas em notas que possuem os modelos errados.
                    if(oSerie.Modelo.Sigla == "NFSE") {
                            
                        // For an NFSE series, counts the note's items whose product has
                        // prod_service = 0. Any such item blocks the change.
                        Double dblQtd = Convert.ToInt32(oCon.Pegar_Campo("SELECT COUNT(0) FROM Fiscal_Document_Out_Item INNER JOIN Product ON fiot_prod_fkey = prod_pkey WHERE fiot_fiou_fkey = '" + Sql_Texto(myNota.Pkey) + "' AND prod_service = 0"));

                        if (dblQtd > 0) {
                            Trabalho.Descansar();
                            Mensagem.Exibir_Aviso("Não é possível atribuir uma série de NFS-e a um documento que possui produtos.");
                            return;
                        }

                    } else if(oSerie.Modelo.Sigla == "59" || oSerie.Modelo.Sigla == "55" || oSerie.Modelo.Sigla == "65") {

                        // For models 59, 55 or 65, items whose product has prod_service = 1 block
                        // the change instead. Other models skip both checks.
                        Double dblQtd = Convert.ToInt32(oCon.Pegar_Campo("SELECT COUNT(0) FROM Fiscal_Document_Out_Item INNER JOIN Product ON fiot_prod_fkey = prod_pkey WHERE fiot_fiou_fkey = '" + Sql_Texto(myNota.Pkey) + "' AND prod_service = 1"));

                        if (dblQtd > 0) {
                            Trabalho.Descansar();
                            Mensagem.Exibir_Aviso("Não é possível atribuir esta série e a um documento que possui serviços.");
                            return;
                        }

                    }

                    var oSQL = new SQLEdit();
                    // Writes the new series to the note row matched by its Pkey.
                    oSQL.Edit("Fiscal_Document_Out", "WHERE fiou_pkey = '" + Sql_Texto(myNota.Pkey) + "'", SQLEdit.eType.SQL_UPDATE);
                    oSQL.Fd("fiou_seri", oSerie.ID);
                    oSQL.CreateSQL();
                    oCon.Executar_Sql(oSQL.SQL);

                    // Model 65 also sets fiex_nfe_indFinal to true and fiex_nfe_indPres to 1 in
                    // the note's extension row, after the series update.
                    if (oSerie.Modelo.Sigla == "65") {

                        oSQL = new SQLEdit();
                        oSQL.Edit("Fiscal_Document_Out_Ex", "WHERE fiex_fiou_fkey = '" + Sql_Texto(myNota.Pkey) + "'", SQLEdit.eType.SQL_UPDATE);
                        oSQL.Fd("fiex_nfe_indFinal", true, SQLEdit.eSQLEdit_DataType.SQL_BOOLEAN);
                        oSQL.Fd("fiex_nfe_indPres", "1", SQLEdit.eSQLEdit_DataType.SQL_NUMBER);
                        oSQL.CreateSQL();
                        oCon.Executar_Sql(oSQL.SQL);

                    }


                } else if(myPedido != null) {
                    
                    var oSQL = new SQLEdit();
                    // For an order only selo_seri is updated; no model rules apply.
                    oSQL.Edit("Sell_Order", "WHERE selo_pkey = '" + Sql_Texto(myPedido.Pkey) + "'", SQLEdit.eType.SQL_UPDATE);
                    oSQL.Fd("selo_seri", oSerie.ID);
                    oSQL.CreateSQL();
                    oCon.Executar_Sql(oSQL.SQL);

                }

                // Reached only after every write succeeded. On an exception the form stays open
                // with its result unset.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();

            } catch (Exception ex) {
                Erros.Processar_Erro(ex);
            } finally {

                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                    oCon.Fechar();

                // Ends the busy state on every path, including the early returns after warnings.
                Trabalho.Descansar();
            }
        }
    }
}
