using System;
using System.Data;
using System.Collections.Generic;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    /// <summary>
    /// Rotina de Identificação – descobre qual padrão a planilha segue.
    ///   • Se o Detector achar um padrão, a planilha é lida com as regras dele.
    ///   • Se não achar, RODA TODOS OS ESQUEMAS sobre a planilha e classifica pelo
    ///     resultado – apenas um lendo linhas, casa; nenhum ou dois ou mais, na
    ///     dúvida deixa para trás.
    /// Somente para planilhas (Excel).
    /// </summary>
    public static class clsEsquema_Identificador
    {
        #region Métodos

        /// <summary>
        /// When the detector finds a pattern, its read result is returned as is, even if the read
        /// failed or found no rows. Reading with every pattern happens only when the detector
        /// returns null.
        /// </summary>
        public static clsEsquema_Identificacao Identificar ( IWorkbook objOrigem, DataTable objPadroes, string sArquivo_Origem )
        {
            #region Função

            clsEsquema_Identificacao objIdentificacao;
            DataRow objPadrao;
            string sErro;

            objIdentificacao = new clsEsquema_Identificacao();
            objPadrao = clsEsquema_Detector.Detectar ( objOrigem, objPadroes );

            if ( objPadrao != null )
            {
                objIdentificacao.Padrao = objPadrao;
                // Linhas is null when the read failed, and Erro then holds the reason.
                objIdentificacao.Linhas = Ler ( objOrigem, objPadrao, sArquivo_Origem, out sErro );
                objIdentificacao.Erro   = sErro;
                return objIdentificacao;
            }

            // Nenhum padrão detectado – rodar todos os esquemas e ver quem casa.
            return Identificar_Por_Leitura ( objOrigem, objPadroes, sArquivo_Origem );

            #endregion
        }

        /// <summary>
        /// Sem padrão detectado: roda todos os Esquemas sobre a planilha e classifica pelo resultado –
        /// só vale o padrão se exatamente um Esquema ler linhas.
        /// </summary>
        private static clsEsquema_Identificacao Identificar_Por_Leitura ( IWorkbook objOrigem, DataTable objPadroes, string sArquivo_Origem )
        {
            #region Função

            clsEsquema_Identificacao objIdentificacao;
            List<clsLinha_Destino> listLinhas;
            string               sErro;

            objIdentificacao = new clsEsquema_Identificacao();

            objIdentificacao.Por_Leitura = true;

            // Errors from individual patterns are dropped here, so Erro stays null on this path.
            // With no patterns, Leram is 0 and Padrao stays null.
            foreach ( DataRow objPadrao in objPadroes.Rows )
            {
                listLinhas = Ler ( objOrigem, objPadrao, sArquivo_Origem, out sErro );

                if ( ( listLinhas != null ) && ( listLinhas.Count > 0 ) )
                {
                    objIdentificacao.Leram++;

                    // Leram equals 1 only once, so after a second match the result stays cleared
                    // even if a third pattern also reads rows.
                    if ( objIdentificacao.Leram == 1 )
                    {
                        objIdentificacao.Padrao = objPadrao;
                        objIdentificacao.Linhas = listLinhas;
                    }
                    else
                    {
                        // Dois esquemas listariam esta planilha – na dúvida deixa para trás.
                        objIdentificacao.Padrao = null;
                        objIdentificacao.Linhas = null;
                    }
                }
            }

            return objIdentificacao;

            #endregion
        }

        /// <summary>Lê a planilha com as regras do padrão informado – é o caminho usado tanto pela identificação quanto pelo ajuste de Dados.</summary>
        public static List<clsLinha_Destino> Ler ( IWorkbook objOrigem, DataRow objPadrao, string sArquivo_Origem, out string sErro )
        {
            #region Função

            IEsquema objEsquema;
            clsEsquema_Contexto objContexto;

            sErro = null;

            // This lookup and the context creation sit outside the try, so their exceptions reach
            // the caller instead of sErro.
            objEsquema = clsEsquema_Fabrica.Criar ( objPadrao["fenvetor_iptbp_codigo"].ToString().Trim() );

            if ( objEsquema == null )
            {
                sErro = "o padrão ainda não possui rotina de leitura implementada.";
                return null;
            }

            objContexto = clsEsquema_Contexto.Criar ( objPadrao, sArquivo_Origem );

            try
            {
                // A successful read can still return an empty list, with sErro null.
                return clsEsquema_Processador.Processar ( objEsquema, objOrigem, objContexto );

            }
            catch ( Exception e )
            {
                sErro = e.Message;
            }

            return null;

            #endregion
        }

        #endregion
    }
}
