/*
 * Lets the user edit up to five barcode setups for one label record, each paired with a combo that
 * picks where its data comes from. The constructor gathers the designer controls into two parallel
 * arrays, so slot i holds barcode position i+1. Carregar fills the slots from the database for the
 * current ID. Salvar is the save action: it checks each pair, then in one transaction rewrites the
 * label's barcode rows and stamps the label's change session and date. ID must hold an integer
 * string before either runs, since both convert it with Convert.ToInt32.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using CALTARIX;
using static BriveVan.Util;
using BriveVan.Componentes.CALTARIXBarcode;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Painel_Controle.Etiquetas
{
    public partial class frmEtiqueta_Barcodes : XtraForm
    {
        /// <summary>
        /// Kept parallel with myOrigens: index i in both arrays is the same slot, stored as
        /// position i+1.
        /// </summary>
        private CALTARIXBarcode_Setup[] myBarcodes;
        private ComboBoxEdit[] myOrigens;

        /// <summary>
        /// The empty default fails Convert.ToInt32, so callers must set this before Carregar or
        /// Salvar.
        /// </summary>
        public String ID { get; set; } = String.Empty;

        public frmEtiqueta_Barcodes()
        {
            InitializeComponent();
            // The arrays are built after InitializeComponent because the designer fields are null
            // until it runs.
            myBarcodes = new CALTARIXBarcode_Setup[5] { caltarixBarcode_Setup_01, caltarixBarcode_Setup_02,
                                                   caltarixBarcode_Setup_03, caltarixBarcode_Setup_04,
                                                   caltarixBarcode_Setup_05 };
            myOrigens = new ComboBoxEdit[] { comboBoxEdit_Origem_01, comboBoxEdit_Origem_02, comboBoxEdit_Origem_03,
                                             comboBoxEdit_Origem_04, comboBoxEdit_Origem_05 };
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Passes Salvar as the handler for the save configuration.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
            foreach (ComboBoxEdit myOrigem in myOrigens)
            {
                // Every combo gets the same origin list. Index 0 acts as "no origin": Carregar
                // selects it for empty slots, and Salvar treats only indexes above 0 as chosen.
                UtilBarcode.Carregar_Combo(myOrigem, UtilBarcode.eTipoCombo.Origem);
            }
        }

        public void Carregar()
        {
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Logon.String_Conexao);
                for (Int32 i = 0; i < 5; i++)
                {
                    // A null result means nothing is stored at that position, so the slot is
                    // cleared and its origin reset to index 0.
                    Barcode_Setup barcode = Barcode_Setup.Carregar_Setup(myConexao, Convert.ToInt32(ID),
                                                                         i + 1, String.Empty);
                    myBarcodes[i].CALTARIX_Barcode = barcode;
                    if (barcode == null)
                    {
                        myOrigens[i].SelectedIndex = 0;
                    }
                    else
                    {
                        // Selects the combo item that matches the stored origin.
                        myOrigens[i].CALTARIX_Posicionar_Item(barcode.Origem);
                    }
                }
            }
            catch (Exception ex)
            {
                var myFrmErro = new caltarixErro();
                myFrmErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }
        }

        private void Salvar()
        {
            // Checks every slot before any database work. A slot passes only when the barcode and
            // the origin are both set or both unset. For example, if slot 3 has a configured
            // barcode but origin index 0, the user is warned about "03", that combo gets focus,
            // and nothing is saved.
            for (Int32 i = 0; i < 5; i++)
            {
                Boolean temBarcode = myBarcodes[i].CALTARIX_Barcode != null;
                Boolean origemEscolhida = myOrigens[i].SelectedIndex > 0;
                if (temBarcode && !origemEscolhida)
                {
                    Mensagem.Exibir_Aviso($"Escolha a origem dos dados do código de barras {i + 1:D2}.");
                    myOrigens[i].Focus();
                    return;
                }
                else if (!temBarcode && origemEscolhida)
                {
                    Mensagem.Exibir_Aviso($"O código de barras {i + 1:D2} tem origem, mas ainda não foi configurado. " +
                                          "Clique em Configurar ou deixe a origem sem definir.");
                    myOrigens[i].Focus();
                    return;
                }
            }
            Trabalho.Iniciar(true);
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Logon.String_Conexao);
                myConexao.Transacao_Begin();
                // All of the label's rows are deleted and only configured slots are re-inserted,
                // so a slot cleared in the form disappears. The transaction makes a failure
                // part-way leave the old rows in place.
                myConexao.Executar_Sql($"DELETE FROM CALTARIX_Etiquetas_Barcode WHERE cetbc_cetqu_id = {Convert.ToInt32(ID)}");
                for (Int32 i = 0; i < 5; i++)
                {
                    if (myBarcodes[i].CALTARIX_Barcode != null)
                    {
                        // Each row is written with its position (i+1) and the key of the origin
                        // item selected in the matching combo.
                        myBarcodes[i].CALTARIX_Barcode.Gravar(myConexao,
                                                         Convert.ToInt32(ID),
                                                         i + 1,
                                                         myOrigens[i].CALTARIX_Pegar_Item().Chave);
                    }
                }
                var mySQLEdit = new SQLEdit();
                // Marks the label as changed by the current session. GETDATE() is passed as a SQL
                // function, so the server's clock supplies the time.
                mySQLEdit.Edit("CALTARIX_Etiquetas", $"WHERE cetqu_id = {Convert.ToInt32(ID)}", SQLEdit.eType.Update);
                mySQLEdit.Fd("cetqu_alteracao_sessa_id", Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Inteiro);
                mySQLEdit.Fd("cetqu_data_alteracao", "GETDATE()", SQLEdit.eSQLEdit_DataType.SqlFunction);
                mySQLEdit.CreateSQL();
                myConexao.Executar_Sql(mySQLEdit.SQL);
                myConexao.Transacao_Commit(false);
                Trabalho.Descansar();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Rolls back only while a transaction is still open, for example when the failure
                // came before the commit.
                if (myConexao != null && myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Rollback();
                }
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
                Trabalho.Descansar();
            }
        }
    }
}
