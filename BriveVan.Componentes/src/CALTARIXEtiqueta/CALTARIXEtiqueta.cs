using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using BriveVan.Global;
using BriveVan.Componentes.CALTARIXBarcode;
using BriveVan.Componentes.CALTARIXCrystalReports;

namespace BriveVan.Componentes.CALTARIXEtiqueta
{
    /// <summary>
    /// Component that turns one label model (CALTARIX_Etiqueta_ID) and a selection of records into
    /// label rows and barcode images in the database, then previews or prints the model's report
    /// over those rows. Each step returns its failure as an Exception instead of throwing it, and
    /// null means success.
    /// </summary>
    public class CALTARIXEtiqueta : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Uma mensagem para a exceção para avisar o usuário que a etiqueta ID esta inválida.
        ///     (0): Id da etiqueta
        /// </summary>
        private const string cntExceptionEtiquetaInvalida = "A etiqueta ID: {0} é inválida";

        #region Proriedades

        /// <summary>
        /// Capturar ou definir o ID da etiqueta a ser usado.
        /// </summary>
        public int CALTARIX_Etiqueta_ID { get; set; } = Int32.MinValue;

        #endregion

        /// <summary>
        /// Run-time constructor. The id is set before InitializeComponent, which only creates the
        /// components container.
        /// </summary>
        public CALTARIXEtiqueta(int cetqu_id)
        {
            this.CALTARIX_Etiqueta_ID = cetqu_id;
            InitializeComponent();
        }

        /// <summary>
        /// É necessário o construtor para que o componente funcione no designer do framework.
        /// </summary>
        /// <param name="container"></param>
        public CALTARIXEtiqueta(System.ComponentModel.IContainer container)
        {
            // This designer path leaves CALTARIX_Etiqueta_ID at Int32.MinValue, so processing
            // returns the invalid-label exception until the property is set.
            container.Add(this);

            this.InitializeComponent();
        }

        /// <summary>
        /// Gerar os dados da etiqueta.
        /// </summary>
        /// <returns></returns>
        public Exception CALTARIX_Gerar_Dados()
        {
            // Int32.MinValue is the "not set" marker from the property initializer. Only that
            // value is rejected here, so zero or negative ids go on to Processar_Etiqueta.
            if (this.CALTARIX_Etiqueta_ID == Int32.MinValue)
                return new Exception(string.Format(cntExceptionEtiquetaInvalida, this.CALTARIX_Etiqueta_ID));

            BriveVan.Negocios.Etiquetas.Etiqueta etiquetas = new BriveVan.Negocios.Etiquetas.Etiqueta(GlobalUtil.Sessao.Sessao_Atual.ID, GlobalUtil.Logon.String_Conexao);
            return etiquetas.Processar_Etiqueta(this.CALTARIX_Etiqueta_ID);
        }

        /// <summary>
        /// Gerar os codigos de barra da etiqueta.
        /// Este método é interno.
        /// </summary>
        /// <returns></returns>
        public Exception _Gerar_Codigos_de_Barra()
        {
            // Reads the current session's label rows and saves one JPEG barcode per row and per
            // configured position. It needs CALTARIX_Gerar_Dados to have filled
            // CALTARIX_Etiquetas_Dados first. When the label has no barcode setups it does nothing
            // and returns null.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                List<Barcode_Setup> listBarcodesSetups = Barcode_Setup.Carregar_Setups_Etiqueta(objConexao, this.CALTARIX_Etiqueta_ID);
                if (listBarcodesSetups.Count > 0)
                {
                    // Only rows of the current session are read, so label rows of other sessions
                    // in the same table are not touched.
                    string sSQL = "SELECT * FROM CALTARIX_Etiquetas_Dados WHERE cetqd_sessa_id = " + GlobalUtil.Sessao.Sessao_Atual.ID;
                    DataSet dataSet = objConexao.Carregar_DataSet(sSQL);
                    // Validar se todas as origens dos códigos de barra da etiqueta são colunas do DataSet
                    foreach (Barcode_Setup codigoBarraSetup in listBarcodesSetups)
                    {
                        // Every origin is checked before any image is saved. A bad setup therefore
                        // fails before any row gets a barcode.
                        if (dataSet.Tables[0].Columns.Contains(codigoBarraSetup.Origem) == false)
                            return new Exception(string.Format("O código de barras {0:D2} desta etiqueta usa a origem \"{1}\", que não é uma coluna de CALTARIX_Etiquetas_Dados.", codigoBarraSetup.Posicao, codigoBarraSetup.Origem));
                    }

                    // Fazer um loop nos dados da etiqueta e nos codigos de barra para gerar os codigos de barra de cada registro da etiqueta separadamente
                    // Os codigos de barra de um registro, se publicados em uma única imagem, serão lidos como se fosse apenas um código de barra
                    foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                    {
                        foreach (Barcode_Setup codigoBarraSetup in listBarcodesSetups)
                        {
                            // A blank or empty source value saves no image for that position on
                            // that row.
                            if (dataRow[codigoBarraSetup.Origem].ToString().IsNullOrWhiteSpace() == false)
                            {
                                // The same Barcode_Setup instance is reused for every row, and
                                // Text is overwritten on each pass.
                                codigoBarraSetup.Text = dataRow[codigoBarraSetup.Origem].ToString();
                                var imagemBarcode = UtilBarcode.Gerar_Imagem(codigoBarraSetup);
                                Stored_Procedure spSalvarImagem = new Stored_Procedure("sp_Componentes_CALTARIXEtiqueta_Dados_Salvar_Barcode");
                                spSalvarImagem.Adicionar_Parametro("@cetqd_id", SqlDbType.BigInt, dataRow["cetqd_id"], false);
                                spSalvarImagem.Adicionar_Parametro("@barcode", SqlDbType.VarBinary, Imagens.Converter(imagemBarcode, ImageFormat.Jpeg), false);
                                // The parameter is declared TinyInt, so positions are expected
                                // within 0 to 255.
                                spSalvarImagem.Adicionar_Parametro("@posicao", SqlDbType.TinyInt, Convert.ToInt16(codigoBarraSetup.Posicao), false);
                                objConexao.Executar_Stored_Procedure(spSalvarImagem);
                            }
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only while it is open, so a failure before opening does
                // not raise a second error from finally.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

        }

        /// <summary>
        /// Processar a etiqueta: gerar os dados e os códigos de barra.
        /// </summary>
        /// <returns></returns>
        public Exception CALTARIX_Processar_Etiqueta()
        {
            // Order matters: the barcodes are generated from columns of the rows that Gerar_Dados
            // writes. The first error stops the chain.
            Exception errGerarIndividuais = this.CALTARIX_Gerar_Dados();
            if (errGerarIndividuais != null)
                return errGerarIndividuais;

            Exception errGerarCodigosBarra = this._Gerar_Codigos_de_Barra();
            if (errGerarCodigosBarra != null)
                return errGerarCodigosBarra;

            return null;
        }

        /// <summary>
        /// Gravar a seleção e processar a etiqueta.
        /// </summary>
        /// <param name="listChaves">Chaves que representam o conjunto de itens a serem impressos na etiqueta.</param>
        /// <returns></returns>
        public Exception CALTARIX_Processar_Etiqueta(System.Collections.Generic.IEnumerable<string> listChaves)
        {
            // The id is checked before Gravar_Selecao, so an unset id never records a selection.
            if (this.CALTARIX_Etiqueta_ID == Int32.MinValue)
                return new Exception(string.Format(cntExceptionEtiquetaInvalida, this.CALTARIX_Etiqueta_ID));

            // The selection is stored under the current session. The parameterless overload then
            // builds data and barcodes from it.
            Exception errGravarSelecao = new BriveVan.Negocios.Etiquetas.Etiqueta(GlobalUtil.Sessao.Sessao_Atual.ID, GlobalUtil.Logon.String_Conexao).Gravar_Selecao(this.CALTARIX_Etiqueta_ID, listChaves);
            if (errGravarSelecao != null)
                return errGravarSelecao;

            return this.CALTARIX_Processar_Etiqueta();
        }

        /// <summary>
        /// Gravar a seleção e processar a etiqueta.
        /// </summary>
        /// <param name="itens">Itens da etiqueta: cada um com quer registro e quantas etiquetas sair.</param>
        /// <returns></returns>
        public Exception CALTARIX_Processar_Etiqueta(System.Collections.Generic.IEnumerable<BriveVan.Negocios.Etiquetas.Etiqueta_Item> itens)
        {
            if (this.CALTARIX_Etiqueta_ID == Int32.MinValue)
                return new Exception(string.Format(cntExceptionEtiquetaInvalida, this.CALTARIX_Etiqueta_ID));

            // Same flow as the key-list overload, except that each item carries how many labels it
            // gets.
            Exception errGravarSelecao = new BriveVan.Negocios.Etiquetas.Etiqueta(GlobalUtil.Sessao.Sessao_Atual.ID, GlobalUtil.Logon.String_Conexao).Gravar_Selecao(this.CALTARIX_Etiqueta_ID, itens);
            if (errGravarSelecao != null)
                return errGravarSelecao;

            return this.CALTARIX_Processar_Etiqueta();
        }

        /// <summary>
        /// Visualizar a etiqueta, em papel, na tela.
        /// Chame CALTARIX_Processar_Etiqueta antes.
        /// </summary>
        /// <param name="sTitulo_Janela">Título a aparecer na janela de visualização.</param>
        /// <returns></returns>
        public Exception CALTARIX_Visualizar(string sTitulo_Janela = "")
        {
            // Shows only rows already generated for this session, so CALTARIX_Processar_Etiqueta
            // must run first.
            string sRpt;
            Exception exPegar = this.Pegar_RPT(out sRpt);
            if (exPegar != null)
                return exPegar;

            return this.Montar_Crystal().CALTARIX_Renderizar_e_Exibir(sRpt, sTitulo_Janela);
        }

        /// <summary>
        /// Imprimir as etiquetas, recém geradas com CALTARIX_Processar_Etiqueta, em uma impressora.
        /// </summary>
        /// <param name="printerSettings">Configurações de impressão, inclusive a impressora escolhida na tela do Windows.</param>
        public Exception CALTARIX_Imprimir(PrinterSettings printerSettings)
        {
            string sRpt;
            Exception exPegar = this.Pegar_RPT(out sRpt);
            if (exPegar != null)
                return exPegar;

            return this.Montar_Crystal().CALTARIX_Renderizar_e_Imprimir(sRpt, printerSettings);
        }

        /// <summary>
        /// Montar o CALTARIXCrystalReports que busca as etiquetas geradas nesta sessão.
        /// </summary>
        private CALTARIXCrystalReports.CALTARIXCrystalReports Montar_Crystal()
        {
            // The selection formula limits the report to the current session's rows, the same
            // filter used when generating barcodes.
            return new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports()
            {
                CALTARIX_SelectionFormula = "{CALTARIX_Etiquetas_Dados.cetqd_sessa_id} = " + GlobalUtil.Sessao.Sessao_Atual.ID
            };
        }

        /// <summary>
        /// Pegar a rotina (.rpt) associada a etiqueta.
        /// </summary>
        /// <param name="sRpt">Rotina da etiqueta.</param>
        private Exception Pegar_RPT(out string sRpt)
        {
            // Assigned up front so the out value is defined on every path, including the catch.
            sRpt = string.Empty;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // A null or whitespace cetqu_rpt ends up as an empty string and triggers the
                // informative message below.
                sRpt = Convert.ToString(objConexao.Pegar_Campo(string.Format("SELECT ISNULL(cetqu_rpt, '') FROM CALTARIX_Etiquetas WHERE cetqu_id = {0}", this.CALTARIX_Etiqueta_ID))).Trim();
                if (sRpt.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("Esta etiqueta está sem relatório (RPT) no cadastro de etiquetas do Painel de Controle.");

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Solicitar, ao usuário, a etiqueta e emitir usando o conjunto de CALTARIX_Etiqueta_Chave informado.
        /// </summary>
        /// <param name="cetus_id">USO da etiqueta. Eg. 1-Produtos.</param>
        /// <param name="listChaves">Chaves do registro.</param>
        public static void CALTARIX_Emitir(int cetus_id, List<string> listChaves)
        {
            _Emitir(new frmCALTARIXEtiqueta_Emitir(cetus_id, listChaves));
        }

        /// <summary>
        /// Solicitar, ao usuário, a etiqueta e emitir os itens informados.
        /// Neste modo o usuário informa quantas etiquetas sair de cada item.
        /// </summary>
        /// <param name="cetus_id">USO da etiqueta. Eg. 1-Produtos.</param>
        /// <param name="itens">Itens da etiqueta: cada um com quer registro e quantas etiquetas sair.</param>
        public static void CALTARIX_Emitir(int cetus_id, List<BriveVan.Negocios.Etiquetas.Etiqueta_Item> itens)
        {
            _Emitir(new frmCALTARIXEtiqueta_Emitir(cetus_id, itens));
        }

        /// <summary>
        /// Execução comum a CALTARIX_Emitir: carrega o formulário, deixa o usuário escolher a etiqueta e processa.
        /// </summary>
        /// <param name="frmEmitir">Formulário da emissão, já preenchido com os registros a imprimir.</param>
        private static void _Emitir(frmCALTARIXEtiqueta_Emitir frmEmitir)
        {
            // The form is disposed when the using block ends, so the component and title are
            // copied out inside it. The preview opens only after the dialog has closed.
            CALTARIXEtiqueta objCALTARIXEtiqueta;
            string sTitulo;
            using (frmEmitir)
            {
                // A false return means the user was already warned (no records or no models), so
                // nothing else is shown.
                if (frmEmitir.CALTARIX_Carregar() == false)
                    return;
                if (frmEmitir.ShowDialog() != DialogResult.OK)
                    return;
                objCALTARIXEtiqueta = frmEmitir.CALTARIX_Etiqueta_Visualizar;
                sTitulo = frmEmitir.CALTARIX_Titulo_Visualizacao;
            }

            // Null after direct printing, because the form already printed and there is nothing to
            // preview.
            if (objCALTARIXEtiqueta != null)
            {
                Exception errImprimir = objCALTARIXEtiqueta.CALTARIX_Visualizar(sTitulo);
                if (errImprimir != null)
                    GlobalUtil.Erros.Processar_Erro(errImprimir);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Componente

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
