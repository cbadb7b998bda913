// CALTARIXImportador: the spreadsheet importer that the import screens of the main program dock
// (sales, purchase order and contract items, bills, products, stock adjustment, card expenses,
// messages). It was missing from the tree and is written from those callers.
// The field map of a layout is taken from the spreadsheet's header row, because no part holds the
// layout's field table: EDI_Esquema is read here only for the layout's name, which is shown.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Global;
using CALTARIX;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;

namespace BriveVan.Componentes.CALTARIXImportador
{
    public partial class CALTARIXImportador : XtraUserControl
    {
        #region Tipos

        /// <summary>
        /// Layouts (edies_id of EDI_Esquema) that the screens name; the combos hand in any other
        /// edies_id cast to this type.
        /// </summary>
        public enum eLayout
        {
            // Both names stand for the same "Transação Manual de Estoque - Layout 1" of the stock
            // adjustment import (frmImportacao_Excel_Ajuste_Saldo and its .2 copy); "_10" gives the number.
            MicroSiga_Dominio_Transacao_Manual_Estoque_Layout1 = 10,
            _10 = MicroSiga_Dominio_Transacao_Manual_Estoque_Layout1,
        }

        /// <summary>
        /// One field of a spreadsheet row: the header text, the column of its first cell and the
        /// text of its cells (more than one when the header repeats). An empty cell gives "".
        /// </summary>
        public class EDI_Dado
        {
            public string Fieldname { get; set; } = string.Empty;
            public string XLXS_Coluna { get; set; } = string.Empty;
            public List<string> XLXS_Valor { get; set; } = new List<string>();
        }

        /// <summary>
        /// A spreadsheet row: Numero is its 0-based row in the sheet (the header is row 0), so
        /// Numero + 1 is the row the user sees.
        /// </summary>
        public class EDI_Linha
        {
            public int Numero { get; set; }
            public List<EDI_Dado> Registro { get; set; } = new List<EDI_Dado>();
        }

        /// <summary>
        /// Raised once per row. The handler answers with Sucesso and Mensagem_Erro, and sets
        /// Encerrar to stop the reading.
        /// </summary>
        public class EDI_Validar_EventArgs : EventArgs
        {
            public EDI_Linha Linha { get; private set; }
            public bool Sucesso { get; set; }
            public bool Encerrar { get; set; }
            public string Mensagem_Erro { get; set; } = string.Empty;

            public EDI_Validar_EventArgs(EDI_Linha objLinha)
            {
                Linha = objLinha;
            }
        }

        #endregion Tipos

        #region Campos

        private int myEsquema_EDI;

        #endregion Campos

        #region Eventos

        public event EventHandler<EventArgs> CALTARIX_Iniciar;
        public event EventHandler<EventArgs> CALTARIX_Terminar;
        public event EventHandler<EDI_Validar_EventArgs> CALTARIX_Validar;

        #endregion Eventos

        public CALTARIXImportador()
        {
            InitializeComponent();

            buttonEdit_Arquivo.ButtonClick += (s, e) =>
            {
                using (OpenFileDialog objDialogo = new OpenFileDialog { Filter = "Planilha Excel (*.xlsx)|*.xlsx", CheckFileExists = true })
                {
                    if (objDialogo.ShowDialog(this) == DialogResult.OK) buttonEdit_Arquivo.Text = objDialogo.FileName;
                }
            };

            simpleButton_Importar.Click += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(buttonEdit_Arquivo.Text) || !File.Exists(buttonEdit_Arquivo.Text))
                {
                    GlobalUtil.Mensagem.Exibir_Aviso("Escolha a planilha (.xlsx) a importar.", this);
                    return;
                }

                try
                {
                    Importar(buttonEdit_Arquivo.Text);
                }
                catch (Exception ex)
                {
                    GlobalUtil.Erros.Processar_Erro(ex, this);
                }
            };
        }

        #region Métodos

        /// <summary>
        /// Keeps the chosen layout and shows its name, read from EDI_Esquema.
        /// </summary>
        public void Carregar(int iEsquema_EDI)
        {
            myEsquema_EDI = iEsquema_EDI;
            memoEdit_Resultado.Clear();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            try
            {
                using (SqlCommand objComando = new SqlCommand("SELECT edies_nome FROM EDI_Esquema WHERE edies_id = @edies_id", objConexao.Conexao))
                {
                    objComando.Parameters.Add("@edies_id", SqlDbType.Int).Value = myEsquema_EDI;
                    labelControl_Layout.Text = "Layout: " + Convert.ToString(objComando.ExecuteScalar());
                }
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        public void Carregar(eLayout eEsquema_EDI)
        {
            Carregar((int)eEsquema_EDI);
        }

        /// <summary>
        /// Reads the first sheet of the file: the first row names the fields, and every later row
        /// that is not empty is handed to CALTARIX_Validar, until a handler sets Encerrar.
        /// </summary>
        public void Importar(string sArquivo)
        {
            int iLidas = 0;
            int iErros = 0;

            memoEdit_Resultado.Clear();
            CALTARIX_Iniciar?.Invoke(this, EventArgs.Empty);
            try
            {
                using (XLWorkbook objPlanilha = new XLWorkbook(sArquivo))
                {
                    IXLWorksheet objAba = objPlanilha.Worksheet(1);
                    IXLRow objCabecalho = objAba.Row(1);
                    int iUltima_Coluna = objAba.LastColumnUsed()?.ColumnNumber() ?? 0;
                    int iUltima_Linha = objAba.LastRowUsed()?.RowNumber() ?? 0;

                    for (int iLinha = 2; iLinha <= iUltima_Linha; iLinha++)
                    {
                        IXLRow objLinha_Planilha = objAba.Row(iLinha);
                        EDI_Linha objLinha = new EDI_Linha { Numero = iLinha - 1 };
                        bool bVazia = true;

                        for (int iColuna = 1; iColuna <= iUltima_Coluna; iColuna++)
                        {
                            string sCampo = objCabecalho.Cell(iColuna).GetFormattedString().Trim();
                            if (sCampo == string.Empty) continue;

                            string sValor = objLinha_Planilha.Cell(iColuna).GetFormattedString();
                            if (!string.IsNullOrWhiteSpace(sValor)) bVazia = false;

                            EDI_Dado objDado = objLinha.Registro.FirstOrDefault(d => string.Equals(d.Fieldname, sCampo, StringComparison.OrdinalIgnoreCase));
                            if (objDado == null)
                            {
                                objDado = new EDI_Dado { Fieldname = sCampo, XLXS_Coluna = objCabecalho.Cell(iColuna).Address.ColumnLetter };
                                objLinha.Registro.Add(objDado);
                            }
                            objDado.XLXS_Valor.Add(sValor);
                        }

                        if (bVazia) continue;

                        EDI_Validar_EventArgs objArgs = new EDI_Validar_EventArgs(objLinha);
                        CALTARIX_Validar?.Invoke(this, objArgs);
                        iLidas++;

                        if (!objArgs.Sucesso)
                        {
                            iErros++;
                            memoEdit_Resultado.AppendLine(objArgs.Mensagem_Erro);
                        }

                        if (objArgs.Encerrar) break;
                    }
                }
            }
            finally
            {
                memoEdit_Resultado.AppendLine(string.Format("{0} linha(s) lida(s), {1} com erro.", iLidas, iErros));
                CALTARIX_Terminar?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion Métodos
    }
}
