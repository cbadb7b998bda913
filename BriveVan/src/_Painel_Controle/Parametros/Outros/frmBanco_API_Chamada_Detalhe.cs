/*
 * Shows the stored record of one bank API call, picked by its ID, in read-only fields and lets the
 * user copy it. The constructor keeps the ID, locks the text fields and wires the two copy
 * buttons. Loading waits for the Shown event, so the window appears first and the database read
 * happens afterwards. Carregar fills every field from one DataRow. The copy text is then rebuilt
 * from those on-screen fields rather than from the row, so it matches whatever the form displays.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan._Painel_Controle.Parametros.Outros
{
    /// <summary>
    /// Mostra o conteudo guardado de uma chamada a API do banco: o que foi
    /// enviado e o que voltou, com URL, escopos, erro e duracao.
    /// </summary>
    public partial class frmBanco_API_Chamada_Detalhe : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set once in the constructor; Carregar uses it both as the query key and as the text of
        /// the ID field.
        /// </summary>
        private readonly int myChamada_ID;

        public frmBanco_API_Chamada_Detalhe(int iChamada_ID)
        {
            myChamada_ID = iChamada_ID;

            InitializeComponent();

            // Runs after InitializeComponent, because it works on the controls that method
            // creates.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);

            // campos informativos nao se editam
            foreach (var textEdit in layoutControl_Principal.Controls.OfType<DevExpress.XtraEditors.TextEdit>())
            {
                textEdit.Properties.ReadOnly = true;
                textEdit.TabStop = false;
            }

            // The full text is built at click time, so clicking before loading finishes copies
            // only labels and empty values.
            simpleButton_Copiar_Tudo.Click += (s, e) => Copiar(Texto_Completo());
            simpleButton_Copiar_Recebido.Click += (s, e) => Copiar(memoEdit_Recebido.Text);

            // If the query fails or finds nothing, the form stays open with blank fields.
            this.Shown += (s, e) => Carregar();
        }

        //--------------------------------------------------------------------------------------
        private void Carregar()
        {
            DataRow linha = null;
            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // A null row here is treated below as a call that was not found.
                linha = clsBanco_API_Chamada.Carregar_Detalhe(myConexao, myChamada_ID);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
                // Returning skips filling the fields; the finally block still runs and closes the
                // connection.
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
                // The connection is closed only if it was created and is still open, so a failure
                // in the constructor call needs no close.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            }

            if (linha == null)
            {
                Util.Mensagem.Exibir_Aviso("A chamada não foi localizada.");
                return;
            }

            textEdit_ID.Text = myChamada_ID.ToString();
            textEdit_Data.Text = Convert.ToDateTime(linha["Data"]).ToString("dd/MM/yyyy HH:mm:ss");
            // A DBNull column turns into an empty string through ToString, so missing values show
            // as blank fields.
            textEdit_Usuario.Text = linha["Usuario"].ToString();
            textEdit_Filial.Text = linha["Filial"].ToString();
            textEdit_Banco.Text = linha["Banco"].ToString();
            textEdit_Ambiente.Text = linha["Ambiente"].ToString();
            textEdit_Origem.Text = linha["Origem"].ToString();
            textEdit_Documento.Text = linha["Documento"].ToString();
            textEdit_Metodo.Text = linha["Metodo"].ToString();
            textEdit_HTTP.Text = linha["HTTP"].ToString();
            textEdit_Duracao.Text = linha["Duracao"].ToString();
            textEdit_Ocorrencia.Text = linha["Ocorrencia"].ToString();
            memoEdit_Url.Text = linha["Url"].ToString();
            memoEdit_Escopos.Text = linha["Escopos"].ToString();
            memoEdit_Erro.Text = linha["Erro"].ToString();
            memoEdit_Falha.Text = linha["Falha"].ToString();
            memoEdit_Enviado.Text = linha["Corpo_Enviado"].ToString();
            memoEdit_Recebido.Text = linha["Corpo_Recebido"].ToString();
        }

        //--------------------------------------------------------------------------------------
        private string Texto_Completo()
        {
            var myTexto = new System.Text.StringBuilder();

            // Each line joins several fields with " | ", and the two bodies follow under their own
            // header lines.
            myTexto.AppendLine($"Chamada {textEdit_ID.Text} | {textEdit_Data.Text} | {textEdit_Usuario.Text}");
            myTexto.AppendLine($"Filial {textEdit_Filial.Text} | banco {textEdit_Banco.Text} | {textEdit_Ambiente.Text}");
            myTexto.AppendLine($"Origem {textEdit_Origem.Text} | documento {textEdit_Documento.Text}");
            myTexto.AppendLine($"{textEdit_Metodo.Text} {memoEdit_Url.Text}");
            myTexto.AppendLine($"Escopos: {memoEdit_Escopos.Text}");
            myTexto.AppendLine($"HTTP {textEdit_HTTP.Text} em {textEdit_Duracao.Text} ms | ocorrência {textEdit_Ocorrencia.Text}");
            myTexto.AppendLine($"Erro: {memoEdit_Erro.Text}");
            myTexto.AppendLine($"Falha: {memoEdit_Falha.Text}");
            myTexto.AppendLine("-- enviado:").AppendLine(memoEdit_Enviado.Text);
            myTexto.AppendLine("-- recebido:").AppendLine(memoEdit_Recebido.Text);

            return myTexto.ToString();
        }

        //--------------------------------------------------------------------------------------
        private static void Copiar(string sTexto)
        {
            // Clipboard.SetText throws on null or empty text, so an empty value copies nothing and
            // leaves the clipboard unchanged.
            if (!string.IsNullOrEmpty(sTexto))
                Clipboard.SetText(sTexto);
        }
    }
}
