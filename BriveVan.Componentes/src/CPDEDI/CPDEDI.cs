/*
 * Exports selected records of an EDI definition to an .xlsx spreadsheet and logs the export as an
 * outgoing file transaction. Exportar loads the definition if needed, fixes up the folder and file
 * name, and builds a SELECT over the serializable, non-foreign-key fields filtered by the given
 * keys. It then passes the DataSet and its open connection to _Exportar_Excel, which writes a
 * header row and one row per record, logs each row, saves and commits. Failures come back as the
 * returned Exception, with null meaning success.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan.Global;
using BriveVan.Objetos.EDI;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Componentes.CPDEDI
{
    public class CPDEDI : System.ComponentModel.Component
    {
        public CPDEDI()
        {
            InitializeComponent();
        }
        public CPDEDI(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        public Exception Exportar(clsEDI objEDI, List<String> Chaves , String sCaminho, String sNome_Arquivo = "")
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            try
            {
                if (!objEDI.Carregado)
                {
                    objEDI.Carregar();
                }

                // Ensures the folder ends in a backslash because the full path is later built by
                // plain concatenation of folder and file name.
                if (sCaminho.CALTARIX_Pegar_Direita(1) != "\\")
                {
                    sCaminho += "\\";
                }

                if (sNome_Arquivo.IsNullOrWhiteSpace())
                {
                    // The default name is the EDI name in upper case plus a timestamp down to
                    // seconds. The .xlsx extension is added in _Exportar_Excel, so a
                    // caller-supplied name is expected without it.
                    sNome_Arquivo = "CALTARIX_SYNC_OUT_" + objEDI.Nome.ToUpper() + "_" + DateTime.Now.ToString("yyyy_MM_dd_HHmmss");
                }

                StringBuilder sSQL = new StringBuilder();

                sSQL.Append("SELECT ");
                List<String> lstCampos = new List<String>();
                for (int i = 0; i < objEDI.Dicionario.Count; i++)
                {
                    // Uses the same filter as the data cells below, so every column read from a
                    // row is present in the result set.
                    if (objEDI.Dicionario[i].Serializavel && !objEDI.Dicionario[i].Chave_Estrangeira)
                    { 
                        lstCampos.Add(objEDI.Dicionario[i].Campo);
                    }
                }
                sSQL.AppendFormat("{0} ", String.Join(", ", lstCampos));
                sSQL.AppendFormat("FROM {0} ", objEDI.Tabela);
                sSQL.AppendFormat("WHERE {0} IN (", objEDI.Pegar_Nome_Campo_Chave());

                for (int c = 0; c < Chaves.Count; c++)
                {
                    // Null keys become empty strings and single quotes are doubled, so AB'C
                    // becomes 'AB''C' and stays one literal. The last key closes the list, e.g.
                    // keys A and B give IN ('A', 'B').
                    String sChave = (Chaves[c] ?? String.Empty).Replace("'", "''");
                    if (c < Chaves.Count - 1)
                    {
                        sSQL.AppendFormat("'{0}', ", sChave);
                    }
                    else
                    {
                        sSQL.AppendFormat("'{0}')", sChave);
                    }
                }
                

                DataSet dsDados = objConexao.Carregar_DataSet(sSQL.ToString());

                // The helper reuses this open connection for its transaction and log writes; the
                // finally block closes it only after the helper returns.
                return this._Exportar_Excel(objConexao, objEDI, dsDados, sCaminho, sNome_Arquivo);
                
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                objConexao.Fechar();
            }
        }
        private Exception _Exportar_Excel(ConexaoSqlClient objConexao, clsEDI objEDI, DataSet dsDados, String sCaminho, String sNome_Arquivo = "")
        {
            sNome_Arquivo += ".xlsx";
             
            using (Workbook objWorkbook = new Workbook())
            {
                Worksheet objSheet = objWorkbook.Worksheets[0];
                objSheet.Name = objEDI.Nome;

                

                objWorkbook.Unit = DevExpress.Office.DocumentUnit.Document;

                objWorkbook.BeginUpdate();
                try
                {
                    int iRow = 0;
                    foreach (clsEDI_Dicionario objCampo in objEDI.Dicionario)
                    {
                        if (objCampo.Serializavel)
                        {
                            if (objCampo.Nome_Amigavel.IsNullOrWhiteSpace())
                            {
                                // Ordem is a 1-based column position: Ordem 1 writes to index 0,
                                // column A. Headers use Nome_Amigavel when set, else the raw field
                                // name, and include foreign-key fields whose data cells are never
                                // written.
                                objSheet.Rows[iRow][objCampo.Ordem - 1].Value = objCampo.Campo;
                            }
                            else
                            {
                                objSheet.Rows[iRow][objCampo.Ordem - 1].Value = objCampo.Nome_Amigavel;
                            }

                            if (!objCampo.Comentarios.IsNullOrWhiteSpace())
                            {
                                Cell cellP = objSheet.Rows[iRow][objCampo.Ordem - 1];
                                objSheet.Comments.Add(cellP, "CALTARIX", objCampo.Comentarios);
                            }
                        }
                    }
                    // Row 0 holds the header; data starts at row 1, and iRow advances once per
                    // record.
                    iRow++;

                    // Dictionary type names are lower-cased and matched against these lists to
                    // choose how a cell value is converted; "bit" becomes a boolean and any
                    // unlisted type is written as text.
                    String[] sTiposString = new string[] { "varchar", "char", "text" };
                    String[] sTiposInt = new string[] { "int", "tinyint" };
                    String[] sTiposDateTime = new string[] { "date", "date2", "datetime", "smalldate", "smalldatetime" };
                    String[] sTiposDecimal = new string[] { "decimal", "numeric", "float" };

                    String sCampo_ID = objEDI.Pegar_Nome_Campo_Chave();

                    //Trasanção de controle de arquivo
                    objConexao.Transacao_Begin();
                    // The transaction record carries the full output path and the outgoing
                    // direction and is inserted before any row is logged, so the rollback below
                    // also removes it if a later step fails.
                    clsEDI_Transacao objEDI_Transacao = new clsEDI_Transacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objEDI_Transacao.EDI = objEDI;
                    objEDI_Transacao.Arquivo = sCaminho + sNome_Arquivo;
                    objEDI_Transacao.Sentido = clsEDI_Transacao.eEDI_Transaco_Direcao.Saida;
                    objEDI_Transacao.Inserir();

                    //Percorrer dados 
                    foreach (DataRow objRow in dsDados.Tables[0].Rows)
                    {
                        foreach (clsEDI_Dicionario objCampo in objEDI.Dicionario)
                        {
                            if (objCampo.Serializavel && !objCampo.Chave_Estrangeira)
                            {
                                try
                                {
                                    // For example "VARCHAR" is written as text, "int" through
                                    // Convert.ToInt32, and "datetime" through Convert.ToDateTime.
                                    // A conversion that throws, such as a database NULL passed to
                                    // Convert.ToInt32, is caught so that cell stays empty while
                                    // the rest of the row is still written.
                                    if (sTiposString.Contains(objCampo.Tipo.ToLower()))
                                    {
                                        objSheet.Rows[iRow][objCampo.Ordem - 1].Value = objRow[objCampo.Campo].ToString();
                                    }
                                    else if (sTiposInt.Contains(objCampo.Tipo.ToLower()))
                                    {
                                        objSheet.Rows[iRow][objCampo.Ordem - 1].Value = Convert.ToInt32(objRow[objCampo.Campo]);
                                    }
                                    else if (objCampo.Tipo.ToLower() == "bit")
                                    {
                                        objSheet.Rows[iRow][objCampo.Ordem - 1].Value = Convert.ToBoolean(objRow[objCampo.Campo]);
                                    }
                                    else if (sTiposDateTime.Contains(objCampo.Tipo.ToLower()))
                                    {
                                        objSheet.Rows[iRow][objCampo.Ordem - 1].Value = Convert.ToDateTime(objRow[objCampo.Campo]);
                                    }
                                    else if (sTiposDecimal.Contains(objCampo.Tipo.ToLower()))
                                    {
                                        objSheet.Rows[iRow][objCampo.Ordem - 1].Value = Convert.ToDouble(objRow[objCampo.Campo]);
                                    }
                                    else
                                    {
                                        objSheet.Rows[iRow][objCampo.Ordem - 1].Value = objRow[objCampo.Campo].ToString();
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }

                        // One Criacao success entry is logged per exported row, keyed by the value
                        // of the key field; it is logged even if some of that row's cells failed
                        // to convert.
                        objEDI_Transacao.Registrar_Sucesso(clsEDI_Transacao.eEDI_Transacao_Tipo.Criacao, objRow[sCampo_ID].ToString(), String.Empty);

                        iRow++;
                    }
                    objWorkbook.EndUpdate();

                    // Saving comes before the commit, so an exception while writing the file rolls
                    // back the transaction and every logged row.
                    objWorkbook.SaveDocument(sCaminho + sNome_Arquivo, DevExpress.Spreadsheet.DocumentFormat.OpenXml);

                    objConexao.Transacao_Commit(false);
                }
                catch (Exception exRotina)
                {
                    // Checked because the exception may come from header writing, before the
                    // transaction was opened.
                    if (objConexao.Em_Transacao)
                    {
                        objConexao.Transacao_Rollback();
                    }         
                    return exRotina;
                }                
            }
            return null;
        }



        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
