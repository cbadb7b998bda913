/*
 * A user control that shows and edits one export record of an invoice item: drawback number,
 * registration number, access key and exported quantity. Carregar fills the editors and passes the
 * read-only flag to UtilNota_Fiscal_Propria.Travar. Dados reads the editors back into an
 * Exportacao, and Conferir validates that object through Conferir_Exportacao, returning the error
 * message or an empty string.
 */
using CALTARIX.Funcoes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using static BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior;
using System;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Item_Exportacao : DevExpress.XtraEditors.XtraUserControl
    {
        #region ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬  uscNota_Fiscal_Propria_Item_Exportacao - Campos e Propriedades  ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬

        #region Campos
        /// <summary>
        /// Record key stored by Carregar and copied unchanged into Dados; null until Carregar runs.
        /// </summary>
        private int? myID = null;

        /// <summary>
        /// Set by Carregar; when true, Conferir skips validation entirely.
        /// </summary>
        private bool myConsulta = false;
        #endregion

        public Exportacao Dados
        {
            get
            {
                // Builds a new object from the editors on every read. Drawback and Registro are
                // trimmed, and a null Chave text becomes empty before Texto.Pegar_Numeros.
                Exportacao dExportacao = new Exportacao()
                {
                    ID = myID,

                    //Dados
                    Drawback = textEdit_Drawback.Text.Trim(),
                    Registro = textEdit_Registro.Text.Trim(),
                    Chave = Texto.Pegar_Numeros(textEdit_Chave.Text ?? string.Empty),
                    Quantidade = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_Quantidade)
                };

                return dExportacao;
            }
        }
        #endregion

        #region ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬  uscNota_Fiscal_Propria_Item_Exportacao - Construtores  ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬

        public uscNota_Fiscal_Propria_Item_Exportacao()
        {
            InitializeComponent();

            textEdit_Drawback.Properties.MaxLength = 11;
            textEdit_Registro.Properties.MaxLength = 12;
            textEdit_Chave.Properties.MaxLength = 60;
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.00##");
        }
        #endregion

        #region ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬  uscNota_Fiscal_Propria_Item_Exportacao - Métodos  ▬▬▬▬▬▬▬▬▬▬▬▬▬▬▬

        #region Públicos
        public void Carregar(int? iID, string sDrawback, string sRegistro, string sChave, decimal dQuantidade, bool bConsulta)
        {
            myID = iID;
            myConsulta = bConsulta;

            textEdit_Drawback.Text = sDrawback ?? string.Empty;
            textEdit_Registro.Text = sRegistro ?? string.Empty;
            textEdit_Chave.Text = sChave ?? string.Empty;
            textEdit_Quantidade.EditValue = dQuantidade;

            UtilNota_Fiscal_Propria.Travar(bConsulta, textEdit_Drawback, textEdit_Registro, textEdit_Chave, textEdit_Quantidade);
        }

        public string Conferir()
        {
            // Records opened for consultation always pass.
            if (myConsulta) return string.Empty;

            // A returned exception is reported as its message, not thrown; null means the data
            // passed.
            Exception ex = Nota_Fiscal_Propria_Item_Comercio_Exterior.Conferir_Exportacao(Dados);
            if (ex is not null) return ex.Message;

            return string.Empty;
        }
        #endregion
        #endregion
    }
}
