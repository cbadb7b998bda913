/*
 * Fills a read-only panel of electronic invoice identification data from a note's saved record.
 * Carregar first loads the four combo lists from the database, once per control instance, and only
 * then positions each combo on its saved code. It also maps the environment code to a label,
 * formats the dates and shows the XML file only when one is attached. Posicionar turns an empty
 * code into the "-1" item code before positioning.
 */
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_NFe_Identificacao : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Item code passed to CALTARIX_Posicionar_Item in place of an empty saved code.
        /// </summary>
        private const string cntItem_Vazio = "-1";
        private const string cntTexto_Nao_Se_Aplica = "<NÃO SE APLICA>";
        private const string cntFormato_Data_Hora = "dd/MM/yyyy HH:mm:ss";
        /// <summary>
        /// Set only after all four lists load, so a failed load is retried on the next Carregar.
        /// </summary>
        private bool myListas_Carregadas = false;

        public uscNota_Fiscal_Propria_NFe_Identificacao()
        {
            InitializeComponent();
        }

        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            BriveVan.Objetos.clsNota_Fiscal_Propria_NFe_Gravado objNFe_Gravado = objNota_Fiscal_Propria.NFe_Gravado;

            // Must run before the Posicionar calls, which look up items by code among the loaded
            // entries.
            Carregar_Listas();

            textEdit_Ambiente.Text = Pegar_Texto_Ambiente(objNFe_Gravado.Ambiente);
            Posicionar(comboBoxEdit_Tipo_Emissao, objNFe_Gravado.Tipo_Emissao);
            Posicionar(comboBoxEdit_tpNFDebito, objNFe_Gravado.tpNFDebito);
            Posicionar(comboBoxEdit_tpNFCredito, objNFe_Gravado.tpNFCredito);
            // Finalidade skips Posicionar, so an empty code is passed as is, not mapped to "-1".
            comboBoxEdit_Finalidade.CALTARIX_Posicionar_Item(objNFe_Gravado.Finalidade, -1);

            textEdit_Chave_Acesso.Text = objNFe_Gravado.Chave_Acesso;
            textEdit_Lote_Numero.Text = objNFe_Gravado.Lote_Numero;
            textEdit_Lote_Recibo.Text = objNFe_Gravado.Lote_Recibo;
            textEdit_Lote_Data.Text = Formatar_Data(objNFe_Gravado.Lote_Data);
            textEdit_Protocolo.Text = objNFe_Gravado.Protocolo;
            textEdit_Protocolo_Data.Text = Formatar_Data(objNFe_Gravado.Protocolo_Data);
            textEdit_Protocolo_Denegacao.Text = objNFe_Gravado.Protocolo_Denegacao;
            textEdit_Protocolo_Denegacao_Data.Text = Formatar_Data(objNFe_Gravado.Protocolo_Denegacao_Data);
            // The file name stays blank unless XML_Anexado is set, even when XML_Arquivo holds a
            // value.
            textEdit_XML_Arquivo.Text = objNFe_Gravado.XML_Anexado
                                      ? objNFe_Gravado.XML_Arquivo
                                      : string.Empty;
            memoEdit_Situacao.Text = objNFe_Gravado.Situacao;
        }

        private void Carregar_Listas()
        {
            if (myListas_Carregadas)
                return;

            // The finally block closes this connection whether or not a list load throws, but only
            // if it is still open.
            CALTARIX.ConexaoSqlClient objDb_Lista = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                comboBoxEdit_Tipo_Emissao.CALTARIX_Carregar_SPED_NFe_tpEmis(
                    objDb_Lista,
                    BriveVan.Componentes.Extensoes.ExtComboBoxEdit.SPED_NFe_tpEmis_Modelo.Modelo_55,
                    true,
                    cntTexto_Nao_Se_Aplica);

                comboBoxEdit_Finalidade.CALTARIX_Carregar_SPED_NFe_finNFe(
                    objDb_Lista,
                    false,
                    "<NÃO DEFINIDO>");

                comboBoxEdit_tpNFDebito.CALTARIX_Carregar_SPED_NFe_tpNFDebito(
                    objDb_Lista,
                    true,
                    cntTexto_Nao_Se_Aplica);

                comboBoxEdit_tpNFCredito.CALTARIX_Carregar_SPED_NFe_tpNFCredito(
                    objDb_Lista,
                    true,
                    cntTexto_Nao_Se_Aplica);

                myListas_Carregadas = true;
            }
            finally
            {
                if (objDb_Lista.Estado_Conexao == System.Data.ConnectionState.Open)
                    objDb_Lista.Fechar();
            }
        }

        private void Posicionar(
            DevExpress.XtraEditors.ComboBoxEdit objComboBoxEdit,
            string sCodigo)
        {
            // Only an exact empty string is remapped; a null code passes through unchanged.
            if (sCodigo == string.Empty)
                objComboBoxEdit.CALTARIX_Posicionar_Item(cntItem_Vazio, -1);
            else
                objComboBoxEdit.CALTARIX_Posicionar_Item(sCodigo, -1);
        }

        private string Pegar_Texto_Ambiente(string sAmbiente)
        {
            // Any code other than "1" or "2", including empty or null, gives an empty label.
            if (sAmbiente == "1")
                return "EM PRODUÇÃO";

            if (sAmbiente == "2")
                return "EM HOMOLOGAÇÃO";

            return string.Empty;
        }

        private string Formatar_Data(System.DateTime dtData)
        {
            // MinValue stands for "no date" and shows blank; otherwise the date shows as
            // day/month/four-digit year and 24-hour time, with the current culture's date and time
            // separators.
            return dtData == System.DateTime.MinValue
                   ? string.Empty
                   : dtData.ToString(cntFormato_Data_Hora);
        }
    }
}
