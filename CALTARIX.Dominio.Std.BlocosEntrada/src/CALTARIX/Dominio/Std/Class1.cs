/*
 * Writes a pipe-delimited text file from a tree of record objects rooted in Registro_0000, one
 * line per record, each line being that record's ToString(). BLC_Dominio owns the root.
 * GerarArquivo walks the tree in a fixed order, writing each record's children right after their
 * parent, and every write goes through _GravaLinha so that TotalLinhas counts the lines.
 * ValidarDados checks the root's company registration before writing. ObterEstatisticas summarises
 * list sizes together with the line count left by the last GerarArquivo call, so it gives a full
 * picture only after generation.
 */
using System;
using System.IO;
using System.Linq;
using CALTARIX.Dominio.Std.Blocos_Entrada;

namespace CALTARIX.Dominio.Std
{
    /// <summary>
    /// Classe base principal para geração de arquivos DOMINIO
    /// </summary>
    public class BLC_Dominio
    {

        #region "Variáveis Privadas"
        /// <summary>
        /// Lines written by the latest GerarArquivo call. It is reset to 0 at the start of each
        /// call and raised only by _GravaLinha, so after a failed run it holds how many lines
        /// reached the writer before the error.
        /// </summary>
        private int mvarTotalLinhas;
        /// <summary>
        /// Root of the record tree; every list that GerarArquivo and ObterEstatisticas read hangs
        /// from this object.
        /// </summary>
        private Registro_0000 mvarRegistro_0000;
        #endregion

      
        #region "Construtor"
        public BLC_Dominio()
        {
            // Starts with an empty root whose lists the Registro_0000 constructor creates, so
            // callers can add records right away without assigning a new root.
            mvarRegistro_0000 = new Registro_0000();
            mvarTotalLinhas = 0;
        }
        #endregion

        #region "Propriedades Públicas"
        /// <summary>
        /// Replacing the root swaps the whole data set read by the next GerarArquivo, ValidarDados
        /// or ObterEstatisticas call. A null root makes each of them fail on first access, and
        /// inside GerarArquivo that failure is rewrapped after the output file was already created.
        /// </summary>
        public Registro_0000 Registro_0000
        {
            get { return mvarRegistro_0000;}
            set { mvarRegistro_0000 = value;}
        }

        /// <summary>
        /// Read-only outside the class; 0 until GerarArquivo runs.
        /// </summary>
        public int TotalLinhas
        {
            get { return mvarTotalLinhas; }

        }

        #endregion

        #region "Função Privadas"
        /// <summary>
        /// Single point of output: writing with objStream.WriteLine directly would leave
        /// TotalLinhas lower than the real line count.
        /// </summary>
        private void _GravaLinha(ref StreamWriter objStream, string sLinha)
        {

            objStream.WriteLine(sLinha);
            mvarTotalLinhas++;
        }
        #endregion

        #region "Funções Públicas"

        /// <summary>
        /// Gera o arquivo DOMINIO com todos os registros configurados
        /// </summary>
        /// <param name="sCaminhoArquivo">Caminho onde o arquivo será gerado</param>
        /// <returns>True se o arquivo foi gerado com sucesso</returns>
        public bool GerarArquivo(string sCaminhoArquivo)
        {
            // Declared outside the try so the catch block can close whatever was opened before the
            // failure.
            StreamWriter streamWriter = null;
            try
            {
                // Resetting here keeps counts from a previous run out of this one; for example,
                // two runs of 5 lines each report 5, not 10.
                mvarTotalLinhas = 0;
                // The file name is appended to the path as given, with no separator added, so the
                // path must end in one: "/saida/" gives "/saida/DOMINIO_ENTRADA.TXT", while
                // "/saida" gives "/saidaDOMINIO_ENTRADA.TXT". File.CreateText replaces any
                // existing file of that name.
                streamWriter = File.CreateText(sCaminhoArquivo + "DOMINIO_ENTRADA.TXT");

                // The header is always the first line, even when every list is empty, so a
                // successful run writes at least 1 line. Its text is "|0000|" followed by
                // Inscricao_Empresa and a closing pipe.
                _GravaLinha(ref streamWriter, Registro_0000.ToString());

                //gravar Informações sobre Terceiros e Pessoas Vinculadas (Registro 0020 e 0021)
                if (Registro_0000.Registros_0020 != null && Registro_0000.Registros_0020.Count > 0)
                {
                    // Each 0020 line is followed at once by its own 0021 lines before the next
                    // 0020. Two 0020s with 2 and 1 children produce 0020, 0021, 0021, 0020, 0021,
                    // so with the header TotalLinhas is 6.
                    foreach (var reg0020 in Registro_0000.Registros_0020)
                    {
                        _GravaLinha(ref streamWriter, reg0020.ToString());
                        // Null or empty child lists are skipped and write nothing; the same guard
                        // pattern repeats for every list below.
                        if (reg0020.Registros_0021 != null && reg0020.Registros_0021.Count > 0)
                        {
                            foreach (var reg0021 in reg0020.Registros_0021)
                            {
                                _GravaLinha(ref streamWriter, reg0021.ToString());
                            }
                        }
                    }
                }

                //gravar Informações sobre Pessoas Físicas Vinculadas (Registro 0030)
                if (Registro_0000.Registros_0030 != null && Registro_0000.Registros_0030.Count > 0)
                {
                    foreach (var reg0030 in Registro_0000.Registros_0030)
                    {
                        _GravaLinha(ref streamWriter, reg0030.ToString());
                    }
                }

                //gravar Informações sobra Produtos e Serviços (Registro 0100, 0110, 0120 e 0130)
                if (Registro_0000.Registros_0100 != null && Registro_0000.Registros_0100.Count > 0)
                {
                    // For each product the order is its 0110 lines (each followed by its own 0115
                    // lines), then its 0120 lines, then its 0130 lines, whatever order the caller
                    // filled the lists in.
                    foreach (var reg0100 in Registro_0000.Registros_0100)
                    {
                        _GravaLinha(ref streamWriter, reg0100.ToString());
                        if (reg0100.Registros_0110 != null && reg0100.Registros_0110.Count > 0)
                        {
                            foreach (var reg0110 in reg0100.Registros_0110)
                            {
                                _GravaLinha(ref streamWriter, reg0110.ToString());
                                if (reg0110.Registros_0115 != null && reg0110.Registros_0115.Count > 0)
                                {
                                    foreach (var reg0115 in reg0110.Registros_0115)
                                    {
                                        _GravaLinha(ref streamWriter, reg0115.ToString());
                                    }
                                }
                            }
                        }
                        if (reg0100.Registros_0120 != null && reg0100.Registros_0120.Count > 0)
                        {
                            foreach (var reg0120 in reg0100.Registros_0120)
                            {
                                _GravaLinha(ref streamWriter, reg0120.ToString());
                            }
                        }
                        if (reg0100.Registros_0130 != null && reg0100.Registros_0130.Count > 0)
                        {
                            foreach (var reg0130 in reg0100.Registros_0130)
                            {
                                _GravaLinha(ref streamWriter, reg0130.ToString());
                            }
                        }
                    }
                }

                //gravar Informações sobre Grupos de Produtos e Serviços (Registro 0160)
                if (Registro_0000.Registros_0160 != null && Registro_0000.Registros_0160.Count > 0)
                {
                    foreach (var reg0160 in Registro_0000.Registros_0160)
                    {
                        _GravaLinha(ref streamWriter, reg0160.ToString());
                    }
                }

                //gravar Informações sobre Plano de Contas (Registro 0200)
                if (Registro_0000.Registros_0200 != null && Registro_0000.Registros_0200.Count > 0)
                {
                    foreach (var reg0200 in Registro_0000.Registros_0200)
                    {
                        _GravaLinha(ref streamWriter, reg0200.ToString());
                    }
                }

                //gravar Informações sobre Históricos Contábeis (Registro 0220)
                if (Registro_0000.Registros_0220 != null && Registro_0000.Registros_0220.Count > 0)
                {
                    foreach (var reg0220 in Registro_0000.Registros_0220)
                    {
                        _GravaLinha(ref streamWriter, reg0220.ToString());
                    }
                }

                //gravar Informações sobre Departamentos (Registro 0230)
                if (Registro_0000.Registros_0230 != null && Registro_0000.Registros_0230.Count > 0)
                {
                    foreach (var reg0230 in Registro_0000.Registros_0230)
                    {
                        _GravaLinha(ref streamWriter, reg0230.ToString());
                    }
                }

                //gravar Informações sobre Centros de Custos (Registro 0240)
                if (Registro_0000.Registros_0240 != null && Registro_0000.Registros_0240.Count > 0)
                {
                    foreach (var reg0240 in Registro_0000.Registros_0240)
                    {
                        _GravaLinha(ref streamWriter, reg0240.ToString());
                    }
                }

                //gravar Informações sobre Notas Fiscais de Entrada e Saída (Registros de 1000 a 1500)
                if (Registro_0000.Registros_1000 != null && Registro_0000.Registros_1000.Count > 0)
                {
                    // Each document line is followed by its children, grouped by type in the fixed
                    // sequence 1010, 1015, 1020, 1030, 1040, 1060, 1070, 1081, 1082, 1083, 1084,
                    // 1090, 1097, 1200, 1300, 1500. All children of one document come before the
                    // next 1000 line.
                    foreach (var reg1000 in Registro_0000.Registros_1000)
                    {
                        _GravaLinha(ref streamWriter, reg1000.ToString());

                        if (reg1000.Registros_1010 != null && reg1000.Registros_1010.Count > 0)
                        {
                            foreach (var reg1010 in reg1000.Registros_1010)
                            {
                                _GravaLinha(ref streamWriter, reg1010.ToString());
                            }
                        }

                        if (reg1000.Registros_1015 != null && reg1000.Registros_1015.Count > 0)
                        {
                            foreach (var reg1015 in reg1000.Registros_1015)
                            {
                                _GravaLinha(ref streamWriter, reg1015.ToString());
                            }
                        }

                        if (reg1000.Registros_1020 != null && reg1000.Registros_1020.Count > 0)
                        {
                            foreach (var reg1020 in reg1000.Registros_1020)
                            {
                                _GravaLinha(ref streamWriter, reg1020.ToString());
                            }
                        }

                        if (reg1000.Registros_1030 != null && reg1000.Registros_1030.Count > 0)
                        {
                            foreach (var reg1030 in reg1000.Registros_1030)
                            {
                                _GravaLinha(ref streamWriter, reg1030.ToString());
                            }
                        }

                        if (reg1000.Registros_1040 != null && reg1000.Registros_1040.Count > 0)
                        {
                            foreach (var reg1040 in reg1000.Registros_1040)
                            {
                                _GravaLinha(ref streamWriter, reg1040.ToString());
                            }
                        }

                        if (reg1000.Registros_1060 != null && reg1000.Registros_1060.Count > 0)
                        {
                            foreach (var reg1060 in reg1000.Registros_1060)
                            {
                                _GravaLinha(ref streamWriter, reg1060.ToString());
                            }
                        }

                        if (reg1000.Registros_1070 != null && reg1000.Registros_1070.Count > 0)
                        {
                            foreach (var reg1070 in reg1000.Registros_1070)
                            {
                                _GravaLinha(ref streamWriter, reg1070.ToString());
                            }
                        }
                        if (reg1000.Registros_1081 != null && reg1000.Registros_1081.Count > 0)
                        {
                            foreach (var reg1081 in reg1000.Registros_1081)
                            {
                                _GravaLinha(ref streamWriter, reg1081.ToString());
                            }
                        }

                        if (reg1000.Registros_1082 != null && reg1000.Registros_1082.Count > 0)
                        {
                            foreach (var reg1082 in reg1000.Registros_1082)
                            {
                                _GravaLinha(ref streamWriter, reg1082.ToString());
                            }
                        }

                        if (reg1000.Registros_1083 != null && reg1000.Registros_1083.Count > 0)
                        {
                            foreach (var reg1083 in reg1000.Registros_1083)
                            {
                                _GravaLinha(ref streamWriter, reg1083.ToString());
                            }
                        }

                        if (reg1000.Registros_1084 != null && reg1000.Registros_1084.Count > 0)
                        {
                            foreach (var reg1084 in reg1000.Registros_1084)
                            {
                                _GravaLinha(ref streamWriter, reg1084.ToString());
                            }
                        }
                        if (reg1000.Registros_1090 != null && reg1000.Registros_1090.Count > 0)
                        {
                            foreach (var reg1090 in reg1000.Registros_1090)
                            {
                                _GravaLinha(ref streamWriter, reg1090.ToString());
                            }
                        }
                        if (reg1000.Registros_1097 != null && reg1000.Registros_1097.Count > 0)
                        {
                            foreach (var reg1097 in reg1000.Registros_1097)
                            {
                                _GravaLinha(ref streamWriter, reg1097.ToString());
                            }
                        }
                        if (reg1000.Registros_1200 != null && reg1000.Registros_1200.Count > 0)
                        {
                            foreach (var reg1200 in reg1000.Registros_1200)
                            {
                                _GravaLinha(ref streamWriter, reg1200.ToString());
                            }
                        }
                        if (reg1000.Registros_1300 != null && reg1000.Registros_1300.Count > 0)
                        {
                            foreach (var reg1300 in reg1000.Registros_1300)
                            {
                                _GravaLinha(ref streamWriter, reg1300.ToString());
                                // 1310 lines nest one level deeper: each is written right after
                                // the 1300 it belongs to and before the next 1300.
                                if (reg1300.Registros_1310 != null && reg1300.Registros_1310.Count > 0)
                                {
                                    foreach (var reg1310 in reg1300.Registros_1310)
                                    {
                                        _GravaLinha(ref streamWriter, reg1310.ToString());
                                    }
                                }
                            }
                        }
                        if (reg1000.Registros_1500 != null && reg1000.Registros_1500.Count > 0)
                        {
                            foreach (var reg1500 in reg1000.Registros_1500)
                            {
                                _GravaLinha(ref streamWriter, reg1500.ToString());
                            }
                        }
                    }
                }

                // Closing flushes the buffered text to disk. True is returned only after that
                // succeeds, so a completed call never returns false.
                streamWriter.Close();
                return true;
            }
            catch (Exception ex)
            {
                // The writer is null when File.CreateText itself failed, so there is nothing to
                // close.
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
                // Closing first releases the file handle and keeps on disk the lines written
                // before the failure. Every error, including I/O and null-reference errors from
                // the tree, leaves as a plain Exception whose message carries the original text
                // and whose InnerException holds the original exception.
                throw new Exception("Erro ao gerar arquivo DOMINIO: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Valida os dados antes da geração do arquivo
        /// </summary>
        /// <returns>True se os dados são válidos</returns>
        public bool ValidarDados()
        {
            // Valida dados obrigatórios do Registro 0000
            if (string.IsNullOrEmpty(Registro_0000.Inscricao_Empresa))
                throw new ArgumentException("Inscrição da empresa (CNPJ/CPF) é obrigatória no registro 0000");

            // Reaching here means the only check passed; failure is reported by throwing
            // ArgumentException, never by returning false. A null Registro_0000 makes the check
            // itself throw NullReferenceException.
            return true;
        }

        /// <summary>
        /// Retorna informações estatísticas sobre o arquivo gerado
        /// </summary>
        /// <returns>String com estatísticas</returns>
        public string ObterEstatisticas()
        {
            // Builds a multi-line text report from the current tree and TotalLinhas without
            // writing anything. If lists were changed after the last GerarArquivo, their counts
            // may not match the line total.
            var stats = new System.Text.StringBuilder();
            stats.AppendLine("=== ESTATÍSTICAS DO ARQUIVO DOMINIO ===");
            stats.AppendLine($"CNPJ/CPF da Empresa: {Registro_0000.Inscricao_Empresa}");
            
            // The null-conditional with ?? 0 prints 0 for a null list instead of throwing.
            stats.AppendLine($"Fornecedores (0020): {Registro_0000.Registros_0020?.Count ?? 0}");
            stats.AppendLine($"Produtos (0100): {Registro_0000.Registros_0100?.Count ?? 0}");
            stats.AppendLine($"Grupos de Produtos (0160): {Registro_0000.Registros_0160?.Count ?? 0}");
            stats.AppendLine($"Contas Contábeis (0200): {Registro_0000.Registros_0200?.Count ?? 0}");
            stats.AppendLine($"Históricos Contábeis (0220): {Registro_0000.Registros_0220?.Count ?? 0}");
            stats.AppendLine($"Departamentos (0230): {Registro_0000.Registros_0230?.Count ?? 0}");
            stats.AppendLine($"Centros de Custos (0240): {Registro_0000.Registros_0240?.Count ?? 0}");

            stats.AppendLine("");
            stats.AppendLine("=== BLOCO 1 - DOCUMENTOS FISCAIS ===");
            stats.AppendLine($"Notas Fiscais de Entrada (1000): {Registro_0000.Registros_1000?.Count ?? 0}");
            // Adds up the 1300 children of every document, treating null lists as 0: documents
            // with 3, 0 and 2 entries give 5. The 1310 lines under them are not counted.
            int iCountRegistros_1300 = Registro_0000.Registros_1000?.Sum(r => r.Registros_1300?.Count ?? 0) ?? 0;
            stats.AppendLine($"Lançamentos Contábeis (1300): {iCountRegistros_1300}");
            // Shows the count left by the most recent GerarArquivo call, or 0 if it was never
            // called.
            stats.AppendLine($"Total de Linhas Gravadas: {TotalLinhas}");

            return stats.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Has only an empty parameterless constructor and no members that interact with BLC_Dominio.
    /// </summary>
    public class Class1
    {
        public Class1()
        {
        }
    }
}
