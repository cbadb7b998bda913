/*
 * Searches for a sale's source document. The user either picks an internal series and types a note
 * number, or types an access key, then starts the search with a button or the Enter key. Every one
 * of these paths calls Localizar, which passes the criteria to
 * Venda_Importacao_Documento.Localizar_Nota_Propria. On success it raises Localizou with the found
 * Documento; an informational failure shows a warning, and any other failure goes to the error
 * handler.
 */
using DevExpress.XtraEditors.Controls;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using System;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Negocios.Vendas.Venda_Importacao_Documento;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscVenda_Origem_Nota_Propria : DevExpress.XtraEditors.XtraUserControl, IVenda_Origem_Itens
    {
        /// <summary>
        /// Raised only when the lookup returns no exception; handlers receive the document that was
        /// found.
        /// </summary>
        public event Action<Documento> Localizou;

        public uscVenda_Origem_Nota_Propria()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.comboBoxEdit_Serie.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.textEdit_Numero.Properties.MaxLength = 10;
            this.textEdit_Chave.Properties.MaxLength = 60;

            // This connection is used only to fill the series list; the finally block closes it if
            // it is still open, even when loading throws.
            var cmConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                this.comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(cmConexao, false, "<NÃO DEFINIDO>");
            }
            finally
            {
                if (cmConexao.Estado_Conexao == ConnectionState.Open)
                {
                    cmConexao.Fechar();
                }
            }

            this.simpleButton_Localizar_Numero.Click += (s, e) => this.Localizar(false);
            this.simpleButton_Localizar_Chave.Click += (s, e) => this.Localizar(true);

            this.Ligar_Enter(this.textEdit_Numero, () => this.Localizar(false));
            this.Ligar_Enter(this.textEdit_Chave, () => this.Localizar(true));
        }

        private void Ligar_Enter(DevExpress.XtraEditors.TextEdit objCampo, Action actLocalizar)
        {
            objCampo.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Marking the key handled and suppressed stops the editor from processing the
                    // Enter press any further.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    actLocalizar();
                }
            };
        }

        private void Localizar(bool bChave)
        {
            // With no series selected, an empty string is sent as the series.
            var strSerie = this.comboBoxEdit_Serie.SelectedIndex >= 0 ? this.comboBoxEdit_Serie.CALTARIX_Pegar_Item().Chave : string.Empty;

            Util.Trabalho.Iniciar(true);
            // Only one criterion set is sent. A key search passes (null, null, key text), and a
            // number search passes (series, number text, null).
            var excRetorno = Venda_Importacao_Documento.Localizar_Nota_Propria(bChave ? null : strSerie, bChave ? null : this.textEdit_Numero.Text, bChave ? this.textEdit_Chave.Text : null, out Documento objDocumento, null);
            Util.Trabalho.Descansar();

            // This check comes before the general null check so that informational results show a
            // warning instead of being processed as errors.
            if (excRetorno is MensagemInformativa_Exception)
            {
                Util.Mensagem.Exibir_Aviso(excRetorno.Message);
                return;
            }

            if (excRetorno != null)
            {
                Util.Erros.Processar_Erro(excRetorno, null);
                return;
            }

            this.Localizou?.Invoke(objDocumento);
        }
    }
}
