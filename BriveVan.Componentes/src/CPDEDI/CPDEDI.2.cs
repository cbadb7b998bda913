#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;

using DevExpress.Spreadsheet;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.EDI;

#endregion //Usings

namespace BriveVan.Componentes.CPDEDI
{
    /// <summary>
    /// Classe de EDI
    /// Faz a integração utilizando uma estrutura de EDI
    /// </summary>
    public partial class CPDEDI : Component
    {
        public CPDEDI(){InitializeComponent();}
        public CPDEDI(IContainer container){container.Add(this);InitializeComponent();}

        #region >--------- MÉTODOS ----------<

        /// <summary>
        /// Faz a exportação do cliente EDI
        /// </summary>
        /// <param name="objEDI">Objeto EDI já carregado</param>
        /// <param name="Chaves">Listagem de registros a exportar</param>
        /// <param name="sCaminho">Pasta destino a exportar</param>
        /// <param name="sNome_Arquivo">Nome do arquivo a exportar</param>
        /// <returns></returns>
        public Exception Exportar(clsEDI objEDI, List<String> Chaves, string sCaminho, string sNome_Arquivo = "")
        {
            // The connection is opened here and closed in the finally block, so the export and the
            // transaction log share one connection.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // Failures are returned instead of thrown; a null result means the export finished and
            // the transaction was committed.
            try
            {
                //Carregar caso não tenha sido carregado
                if (!objEDI.Carregado) objEDI.Carregar();
                //Corrigindo caminho do destino
                if (sCaminho.CALTARIX_Pegar_Direita(1) != @"\") sCaminho += @"\";
                //Nome a ser utilizado no arquivo
                if (sNome_Arquivo.IsNullOrWhiteSpace()) sNome_Arquivo = "CALTARIX_SYNC_OUT_"+ objEDI.Nome.ToUpper()+"_"+DateTime.Now.ToString("yyyy_MM_dd_HHmmss");
                //Carregando registros para exportar
                StringBuilder sSQL = new StringBuilder();
                // The column list is built from the dictionary in dictionary order, and only
                // serializable fields that are not foreign keys are selected.
                sSQL.Append("SELECT ");
                //Campos
                for (int i = 0; i < objEDI.Dicionario.Count; i++)
                {
                    // Foreign key fields are left out of the query, so the row loop below must
                    // skip the same fields or the column lookup would fail.
                    if (objEDI.Dicionario[i].Serializavel && !objEDI.Dicionario[i].Chave_Estrangeira)
                    {
                        // The separator depends on the position in the whole dictionary, not on
                        // the number of selected fields.
                        if (i < objEDI.Dicionario.Count - 1) sSQL.AppendFormat("{0}, ", objEDI.Dicionario[i].Campo);
                        else sSQL.AppendFormat("{0} ", objEDI.Dicionario[i].Campo);
                    }
                }
                if (sSQL.ToString().EndsWith(", ")) sSQL[sSQL.Length - 2] = ' ';
                //Tabela
                sSQL.AppendFormat("FROM {0} ", objEDI.Tabela);
                //Where
                sSQL.AppendFormat("WHERE {0} IN (", objEDI.Pegar_Nome_Campo_Chave());
                // Keys become quoted string literals, for example "A'1" and "B" give IN ('A''1',
                // 'B').
                for (int i = 0; i < Chaves.Count; i++)
                {
                    // Single quotes are doubled so a key cannot end the literal early.
                    string sChave = Chaves[i] == null ? null : Chaves[i].Replace("'", "''");
                    if (i < Chaves.Count - 1) sSQL.AppendFormat("'{0}', ", sChave);
                    else sSQL.AppendFormat("'{0}')", sChave);
                }

                //Carregando dados
                DataSet dsDados = objConexao.Carregar_DataSet(sSQL.ToString());
                //Verificando formato de exportação
                //Excel
                return _Exportar_Excel(objConexao, objEDI, dsDados, sCaminho, sNome_Arquivo);
            }
            catch (Exception Ex)
            {
                // The caller receives the exception; the finally block still closes the
                // connection.
                return Ex;
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Faz a exportação em excel dos dados
        /// </summary>
        /// <param name="objConexao">Conexao com o banco</param>
        /// <param name="objEDI">Objeto EDI</param>
        /// <param name="dsDados">DataSet com os dados a serem exportados</param>
        /// <param name="sCaminho">Pasta</param>
        /// <param name="sNome_Arquivo">Nome do arquivo</param>
        /// <returns></returns>
        private Exception _Exportar_Excel(ConexaoSqlClient objConexao, clsEDI objEDI, DataSet dsDados, string sCaminho, string sNome_Arquivo = "")
        {
            //Completando o nome do arquivo
            sNome_Arquivo += ".xlsx";
            //Criando um componente de Excel e uma aba com o mesmo nome
            using (Workbook workbook = new Workbook())
            {
                // A new workbook has one sheet, which is renamed after the interchange table.
                Worksheet worksheet = workbook.Worksheets[0];
                worksheet.Name = objEDI.Nome;
                workbook.Unit = DevExpress.Office.DocumentUnit.Point;
                //Fazendo alteração de valores
                workbook.BeginUpdate();

                try
                {
                    //Colocando o cabeçalho nas colunas
                    Int32 nLinha = 0;
                    // Header row: each serializable field goes to column Ordem - 1, so Ordem is
                    // 1-based. Foreign keys also get a header here, although they get no values
                    // below.
                    foreach (clsEDI_Dicionario DicItem in objEDI.Dicionario)
                    {
                        if (DicItem.Serializavel)
                        {
                            // The field name is the fallback header when no friendly name is set.
                            if(DicItem.Nome_Amigavel.IsNullOrWhiteSpace())  worksheet.Rows[nLinha][DicItem.Ordem - 1].Value = DicItem.Campo;
                            else worksheet.Rows[nLinha][DicItem.Ordem - 1].Value = DicItem.Nome_Amigavel;

                            //Adicionando comentários
                            if (!DicItem.Comentarios.IsNullOrWhiteSpace())
                            {
                                // The dictionary comment is attached to the header cell of its
                                // column.
                                Cell ocell = worksheet.Rows[nLinha][DicItem.Ordem - 1];
                                var comment = worksheet.Comments.Add(ocell, "CALTARIX", DicItem.Comentarios);
                            }
                        }
                    }

                    //Add a linha na contabilização
                    nLinha += 1;

                    //Tipos
                    string[] sTipos_Texto = new string[] { "varchar", "char", "text" };
                    // Type names are compared after ToLower, so these lists must stay lowercase.
                    string[] sTipos_Numero_Inteiro = new string[] { "int", "tinyint" };
                    string[] sTipos_Data = new string[] { "date", "date2", "datetime", "smalldate", "smalldatetime" };
                    string[] sTipos_Numero_Decimal = new string[] { "decimal","numeric","float" };

                    //Carrega o nome do campo da chave
                    String sCampo_Chave = objEDI.Pegar_Nome_Campo_Chave();

                    //Grava a linha na transação
                    objConexao.Transacao_Begin();
                    // The transaction header is inserted inside the database transaction, so a
                    // rollback also removes it.
                    clsEDI_Transacao objEDI_Transacao = new clsEDI_Transacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objEDI_Transacao.EDI = objEDI;
                    // The stored path is the final .xlsx path, built from the folder that already
                    // ends in a backslash.
                    objEDI_Transacao.Arquivo = sCaminho + sNome_Arquivo;
                    objEDI_Transacao.Sentido = clsEDI_Transacao.eEDI_Transaco_Direcao.Envio;
                    objEDI_Transacao.Inserir();

                    //Agora as linhas
                    foreach (DataRow drRow in dsDados.Tables[0].Rows)
                    {
                        // Values go to the same column Ordem - 1 as their header.
                        foreach (clsEDI_Dicionario DicItem in objEDI.Dicionario)
                        {
                            //Se caso não for serializado, ignora
                            if (!DicItem.Serializavel || DicItem.Chave_Estrangeira) continue;
                            //Adiciona na linha e coluna
                            try
                            {
                                // If a conversion fails, for example on DBNull or an unparsable
                                // value, the cell stays empty. The row is still written and still
                                // logged as a success.
                                if (sTipos_Texto.Contains(DicItem.Tipo.ToLower())) worksheet.Rows[nLinha][DicItem.Ordem - 1].Value = drRow[DicItem.Campo].ToString();
                                else if (sTipos_Numero_Inteiro.Contains(DicItem.Tipo.ToLower())) worksheet.Rows[nLinha][DicItem.Ordem - 1].Value = Convert.ToInt32(drRow[DicItem.Campo]);
                                else if (DicItem.Tipo.ToLower() == "bit") worksheet.Rows[nLinha][DicItem.Ordem - 1].Value = Convert.ToBoolean(drRow[DicItem.Campo]);
                                else if (sTipos_Data.Contains(DicItem.Tipo.ToLower())) worksheet.Rows[nLinha][DicItem.Ordem - 1].Value = Convert.ToDateTime(drRow[DicItem.Campo]);
                                else if (sTipos_Numero_Decimal.Contains(DicItem.Tipo.ToLower())) worksheet.Rows[nLinha][DicItem.Ordem - 1].Value = Convert.ToDouble(drRow[DicItem.Campo]);
                                else worksheet.Rows[nLinha][DicItem.Ordem - 1].Value = drRow[DicItem.Campo].ToString();
                            }
                            catch
                            {
                                //Sem processamento
                            }
                        }

                        //Gravando a transação
                        objEDI_Transacao.Registrar_Sucesso(clsEDI_Transacao.eEDI_Transacao_Tipo.Gravacao, drRow[sCampo_Chave].ToString(), string.Empty);
                        //Próxima linha
                        nLinha += 1;
                    }

                    //Termina de alterar
                    workbook.EndUpdate();
                    //Gravando o arquivo
                    workbook.SaveDocument(sCaminho + sNome_Arquivo, DocumentFormat.OpenXml);

                    //Realiza a transação
                    objConexao.Transacao_Commit(false);

                    //sucesso
                    return null;
                }
                catch (Exception ex)
                {
                    //Cancela a transação
                    if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                    // The rollback runs only when a transaction was started, so a failure before
                    // Transacao_Begin does not roll back.
                    return ex;
                }
            }
        }

        #endregion //Métodos
    }
}
